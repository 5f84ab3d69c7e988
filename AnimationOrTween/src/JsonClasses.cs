/*
 * Defines JSONPack subclasses that hold data in flat public fields, grouped by name prefixes such
 * as PROFILE_, RENTAL_, FLEET_ or PLAYER_. Each GET_ method builds a new S_UT_ object from one
 * prefix group, assigning each field to the member with the prefix removed, and does no conversion
 * or checking. Scalars and strings are assigned as values, but array fields are assigned by
 * reference, so the returned object and this pack share the same arrays. Call a GET_ method only
 * after the fields are filled: it reads their current values, and a null field stays null in the
 * result.
 */
using UnityEngine;

/// <summary>
/// Holds four groups of data, for profile, rental, ranking and guild search, side by side in one
/// flat object. Each group has its own GET_ method, and those methods can be called in any order or
/// more than once. Each call returns a separate object, but every such object refers to the same
/// arrays.
/// </summary>
public class S_RECV_OTHER_PROFILE_READY_DATA : JSONPack
{
    public string PROFILE_NAME;
    public ushort PROFILE_WORLD_ID;
    public byte PROFILE_LEVEL;
    public int[] PROFILE_BTL_RECORD;
    public int PROFILE_TOTAL_LOGIN_DAY;
    public byte PROFILE_CHART_DOMINATE_NUM;
    public string PROFILE_SELF_INTRODUCE;
    public byte PROFILE_NATION;
    public byte PROFILE_GUILD_FLAG;
    /// <summary>
    /// The RENTAL_ fields are all arrays. Nothing in this class checks that they have equal
    /// lengths, so code that reads them together by index cannot count on this class for matching
    /// sizes.
    /// </summary>
    public int[] RENTAL_PLAYER_ID;
    public string[] RENTAL_NAME;
    public byte[] RENTAL_SHIP_ID;
    public string[] RENTAL_SHIP_NAME;
    public string[] RENTAL_PLAYER_NAME;
    public byte[] RENTAL_PLAYER_LV;
    public ushort[] RENTAL_MAX_DURABILITY;
    public ushort[] RENTAL_MAX_CREW;
    public byte[] RENTAL_MAX_CARGO;
    public byte[] RENTAL_MAX_CRUSE_RANGE;
    public ushort[] RENTAL_ATTACK;
    public byte[] RENTAL_DEFENSE;
    public byte[] RENTAL_ATTR;
    public int[] RENTAL_SYMBOL_COLOR;
    public int[] RENTAL_SAIL_COLOR;
    public int[] RENTAL_BODY_COLOR;
    public ushort[] RENTAL_PARTS1;
    public ushort[] RENTAL_PARTS2;
    public ushort[] RENTAL_PARTS3;
    public ushort[] RENTAL_PARTS4;
    public ushort[] RENTAL_PARTS5;
    public ushort[] RENTAL_PARTS6;
    public ushort[] RENTAL_PARTS7;
    public ushort[] RENTAL_PARTS8;
    public ushort[] RENTAL_AP_ID;
    public byte[] RENTAL_AP_DEEDS;
    public byte[] RENTAL_AP_LV;
    public ushort[] RENTAL_AP_SKILL_ID;
    public byte[] RENTAL_AP_SKILL_LV;
    public byte[] RENTAL_AP_BONUS;
    public byte[] RENTAL_AP_SHIP_SKILL_POINT;
    public ushort[] RENTAL_AP_HIDDEN_SKILL_ID;
    public byte[] RENTAL_AP_BREAK_COUNT;
    public ushort[] RENTAL_BP_ID;
    public byte[] RENTAL_BP_DEEDS;
    public byte[] RENTAL_BP_LV;
    public ushort[] RENTAL_BP_SKILL_ID;
    public byte[] RENTAL_BP_SKILL_LV;
    public byte[] RENTAL_BP_BONUS;
    public byte[] RENTAL_BP_SHIP_SKILL_POINT;
    public ushort[] RENTAL_BP_HIDDEN_SKILL_ID;
    public byte[] RENTAL_BP_BREAK_COUNT;
    public ushort[] RENTAL_CP_ID;
    public byte[] RENTAL_CP_DEEDS;
    public byte[] RENTAL_CP_LV;
    public ushort[] RENTAL_CP_SKILL_ID;
    public byte[] RENTAL_CP_SKILL_LV;
    public byte[] RENTAL_CP_BONUS;
    public byte[] RENTAL_CP_SHIP_SKILL_POINT;
    public ushort[] RENTAL_CP_HIDDEN_SKILL_ID;
    public byte[] RENTAL_CP_BREAK_COUNT;
    public byte[] RENTAL_FRIEND;
    public ushort[] RENTAL_SKILL_ID1;
    public ushort[] RENTAL_SKILL_ID2;
    public ushort[] RENTAL_SKILL_ID3;
    public int[] RENTAL_EMBLEM_ID;
    public int[] RENTAL_ENHANCE_NUM;
    public int[] RENTAL_ENHANCE_DUR;
    public int[] RENTAL_ENHANCE_CRUISE;
    public int[] RENTAL_ENHANCE_CARGO;
    public int[] RENTAL_ENHANCE_CREW;
    public int[] RENTAL_ENHANCE_ATTACK;
    public int[] RENTAL_ENHANCE_DEFENCE;
    public int[] RENTAL_ENHANCE_DEF_SHORT;
    public int[] RENTAL_ENHANCE_DEF_MIDDLE;
    public int[] RENTAL_ENHANCE_DEF_LONG;
    public int[] RENTAL_PARTS1_ADDITION;
    public int[] RENTAL_PARTS2_ADDITION;
    public int[] RENTAL_PARTS3_ADDITION;
    public int[] RENTAL_PARTS4_ADDITION;
    public int[] RENTAL_PARTS5_ADDITION;
    public int[] RENTAL_PARTS6_ADDITION;
    public int[] RENTAL_PARTS7_ADDITION;
    public int[] RENTAL_PARTS8_ADDITION;
    /// <summary>
    /// RANKING_CUR_POINT is a ulong array while the rank arrays are int, so a point value above int
    /// range fits here but not in the rank fields.
    /// </summary>
    public int[] RANKING_CUR_RANK;
    public int[] RANKING_BEFORE_RANK;
    public byte[] RANKING_REWARD_FLAG;
    public ulong[] RANKING_CUR_POINT;
    /// <summary>
    /// Both update dates stay as strings. Nothing here parses them, so their format is whatever was
    /// stored in the field.
    /// </summary>
    public string RANKING_HOUR_UPDATE_DATE;
    public string RANKING_WEEK_UPDATE_DATE;
    /// <summary>
    /// The GUILD_SEARCH_ arrays feed GET_GUILD_SEARCH. As with the rental group, nothing here
    /// checks that their lengths match.
    /// </summary>
    public int[] GUILD_SEARCH_ID;
    public string[] GUILD_SEARCH_NAME;
    public byte[] GUILD_SEARCH_POLICY;
    public byte[] GUILD_SEARCH_LEVEL;
    public byte[] GUILD_SEARCH_MEMBER_NUM;
    public int[] GUILD_SEARCH_DONATION;
    public string[] GUILD_SEARCH_LEADER;
    public string[] GUILD_SEARCH_PROFILE;
    /// <summary>
    /// Builds a new S_UT_PROFILE from the eight scalar PROFILE_ fields and the one array field. An
    /// unfilled PROFILE_NAME yields a null NAME, and unfilled numeric fields yield zero.
    /// </summary>
    public S_UT_PROFILE GET_PROFILE()
    {
        S_UT_PROFILE ret = new S_UT_PROFILE();
        ret.NAME = PROFILE_NAME;
        ret.WORLD_ID = PROFILE_WORLD_ID;
        ret.LEVEL = PROFILE_LEVEL;
        // Only the reference to the array is assigned. If ret.BTL_RECORD[0] is later set to 5,
        // PROFILE_BTL_RECORD[0] also reads 5.
        ret.BTL_RECORD = PROFILE_BTL_RECORD;
        ret.TOTAL_LOGIN_DAY = PROFILE_TOTAL_LOGIN_DAY;
        ret.CHART_DOMINATE_NUM = PROFILE_CHART_DOMINATE_NUM;
        ret.SELF_INTRODUCE = PROFILE_SELF_INTRODUCE;
        ret.NATION = PROFILE_NATION;
        ret.GUILD_FLAG = PROFILE_GUILD_FLAG;
        return ret;
    }
    /// <summary>
    /// Assigns every RENTAL_ array to the matching S_UT_RENTAL member, for example RENTAL_PARTS3 to
    /// PARTS3 and RENTAL_CP_BREAK_COUNT to CP_BREAK_COUNT. If RENTAL_PLAYER_ID holds three entries,
    /// ret.PLAYER_ID is that same three-entry array, not a copy.
    /// </summary>
    public S_UT_RENTAL GET_RENTAL()
    {
        S_UT_RENTAL ret = new S_UT_RENTAL();
        ret.PLAYER_ID = RENTAL_PLAYER_ID;
        ret.NAME = RENTAL_NAME;
        ret.SHIP_ID = RENTAL_SHIP_ID;
        ret.SHIP_NAME = RENTAL_SHIP_NAME;
        ret.PLAYER_NAME = RENTAL_PLAYER_NAME;
        ret.PLAYER_LV = RENTAL_PLAYER_LV;
        ret.MAX_DURABILITY = RENTAL_MAX_DURABILITY;
        ret.MAX_CREW = RENTAL_MAX_CREW;
        ret.MAX_CARGO = RENTAL_MAX_CARGO;
        ret.MAX_CRUSE_RANGE = RENTAL_MAX_CRUSE_RANGE;
        ret.ATTACK = RENTAL_ATTACK;
        ret.DEFENSE = RENTAL_DEFENSE;
        ret.ATTR = RENTAL_ATTR;
        ret.SYMBOL_COLOR = RENTAL_SYMBOL_COLOR;
        ret.SAIL_COLOR = RENTAL_SAIL_COLOR;
        ret.BODY_COLOR = RENTAL_BODY_COLOR;
        ret.PARTS1 = RENTAL_PARTS1;
        ret.PARTS2 = RENTAL_PARTS2;
        ret.PARTS3 = RENTAL_PARTS3;
        ret.PARTS4 = RENTAL_PARTS4;
        ret.PARTS5 = RENTAL_PARTS5;
        ret.PARTS6 = RENTAL_PARTS6;
        ret.PARTS7 = RENTAL_PARTS7;
        ret.PARTS8 = RENTAL_PARTS8;
        ret.AP_ID = RENTAL_AP_ID;
        ret.AP_DEEDS = RENTAL_AP_DEEDS;
        ret.AP_LV = RENTAL_AP_LV;
        ret.AP_SKILL_ID = RENTAL_AP_SKILL_ID;
        ret.AP_SKILL_LV = RENTAL_AP_SKILL_LV;
        ret.AP_BONUS = RENTAL_AP_BONUS;
        ret.AP_SHIP_SKILL_POINT = RENTAL_AP_SHIP_SKILL_POINT;
        ret.AP_HIDDEN_SKILL_ID = RENTAL_AP_HIDDEN_SKILL_ID;
        ret.AP_BREAK_COUNT = RENTAL_AP_BREAK_COUNT;
        ret.BP_ID = RENTAL_BP_ID;
        ret.BP_DEEDS = RENTAL_BP_DEEDS;
        ret.BP_LV = RENTAL_BP_LV;
        ret.BP_SKILL_ID = RENTAL_BP_SKILL_ID;
        ret.BP_SKILL_LV = RENTAL_BP_SKILL_LV;
        ret.BP_BONUS = RENTAL_BP_BONUS;
        ret.BP_SHIP_SKILL_POINT = RENTAL_BP_SHIP_SKILL_POINT;
        ret.BP_HIDDEN_SKILL_ID = RENTAL_BP_HIDDEN_SKILL_ID;
        ret.BP_BREAK_COUNT = RENTAL_BP_BREAK_COUNT;
        ret.CP_ID = RENTAL_CP_ID;
        ret.CP_DEEDS = RENTAL_CP_DEEDS;
        ret.CP_LV = RENTAL_CP_LV;
        ret.CP_SKILL_ID = RENTAL_CP_SKILL_ID;
        ret.CP_SKILL_LV = RENTAL_CP_SKILL_LV;
        ret.CP_BONUS = RENTAL_CP_BONUS;
        ret.CP_SHIP_SKILL_POINT = RENTAL_CP_SHIP_SKILL_POINT;
        ret.CP_HIDDEN_SKILL_ID = RENTAL_CP_HIDDEN_SKILL_ID;
        ret.CP_BREAK_COUNT = RENTAL_CP_BREAK_COUNT;
        ret.FRIEND = RENTAL_FRIEND;
        ret.SKILL_ID1 = RENTAL_SKILL_ID1;
        ret.SKILL_ID2 = RENTAL_SKILL_ID2;
        ret.SKILL_ID3 = RENTAL_SKILL_ID3;
        ret.EMBLEM_ID = RENTAL_EMBLEM_ID;
        ret.ENHANCE_NUM = RENTAL_ENHANCE_NUM;
        ret.ENHANCE_DUR = RENTAL_ENHANCE_DUR;
        ret.ENHANCE_CRUISE = RENTAL_ENHANCE_CRUISE;
        ret.ENHANCE_CARGO = RENTAL_ENHANCE_CARGO;
        ret.ENHANCE_CREW = RENTAL_ENHANCE_CREW;
        ret.ENHANCE_ATTACK = RENTAL_ENHANCE_ATTACK;
        ret.ENHANCE_DEFENCE = RENTAL_ENHANCE_DEFENCE;
        ret.ENHANCE_DEF_SHORT = RENTAL_ENHANCE_DEF_SHORT;
        ret.ENHANCE_DEF_MIDDLE = RENTAL_ENHANCE_DEF_MIDDLE;
        ret.ENHANCE_DEF_LONG = RENTAL_ENHANCE_DEF_LONG;
        ret.PARTS1_ADDITION = RENTAL_PARTS1_ADDITION;
        ret.PARTS2_ADDITION = RENTAL_PARTS2_ADDITION;
        ret.PARTS3_ADDITION = RENTAL_PARTS3_ADDITION;
        ret.PARTS4_ADDITION = RENTAL_PARTS4_ADDITION;
        ret.PARTS5_ADDITION = RENTAL_PARTS5_ADDITION;
        ret.PARTS6_ADDITION = RENTAL_PARTS6_ADDITION;
        ret.PARTS7_ADDITION = RENTAL_PARTS7_ADDITION;
        ret.PARTS8_ADDITION = RENTAL_PARTS8_ADDITION;
        return ret;
    }
    /// <summary>
    /// Builds an S_UT_RANKING from the four ranking arrays and the two date strings. The arrays are
    /// shared with this pack, and the strings are passed through unchanged.
    /// </summary>
    public S_UT_RANKING GET_RANKING()
    {
        S_UT_RANKING ret = new S_UT_RANKING();
        ret.CUR_RANK = RANKING_CUR_RANK;
        ret.BEFORE_RANK = RANKING_BEFORE_RANK;
        ret.REWARD_FLAG = RANKING_REWARD_FLAG;
        ret.CUR_POINT = RANKING_CUR_POINT;
        ret.HOUR_UPDATE_DATE = RANKING_HOUR_UPDATE_DATE;
        ret.WEEK_UPDATE_DATE = RANKING_WEEK_UPDATE_DATE;
        return ret;
    }
    /// <summary>
    /// Builds an S_UT_GUILD_SEARCH by assigning all eight GUILD_SEARCH_ arrays. A null array in the
    /// pack gives a null member in the result.
    /// </summary>
    public S_UT_GUILD_SEARCH GET_GUILD_SEARCH()
    {
        S_UT_GUILD_SEARCH ret = new S_UT_GUILD_SEARCH();
        ret.ID = GUILD_SEARCH_ID;
        ret.NAME = GUILD_SEARCH_NAME;
        ret.POLICY = GUILD_SEARCH_POLICY;
        ret.LEVEL = GUILD_SEARCH_LEVEL;
        ret.MEMBER_NUM = GUILD_SEARCH_MEMBER_NUM;
        ret.DONATION = GUILD_SEARCH_DONATION;
        ret.LEADER = GUILD_SEARCH_LEADER;
        ret.PROFILE = GUILD_SEARCH_PROFILE;
        return ret;
    }
}

/// <summary>
/// A single byte field with no accessor, so STATE ranges from 0 to 255 and callers read it
/// directly.
/// </summary>
public class S_RECV_HEART_BEAT_DATA : JSONPack
{
    public byte STATE;
}

/// <summary>
/// EVENT_STATE_ fields map to S_UT_EVENT_STATE through GET_EVENT_STATE. RANKING and BOSS_EXIST
/// belong to no group and are read straight from this object.
/// </summary>
public class S_RECV_EDIT_SHIP_READY_DATA : JSONPack
{
    /// <summary>
    /// GET_EVENT_STATE does not copy this field, so callers reading the event state object will not
    /// find it there.
    /// </summary>
    public int[] RANKING;
    public ushort EVENT_STATE_EVENT_ID;
    public int EVENT_STATE_RANK_TOTAL;
    public int EVENT_STATE_RANK_DEFEAT;
    public int EVENT_STATE_RANK_TREASURE;
    public int EVENT_STATE_RANK_INVEST;
    public int EVENT_STATE_RANK_CATE;
    public int EVENT_STATE_POINT_DEFEAT;
    public int EVENT_STATE_POINT_TREASURE;
    public int EVENT_STATE_POINT_INVEST;
    public int EVENT_STATE_POINT_CATE;
    public byte EVENT_STATE_REWARD_DEFEAT;
    public byte EVENT_STATE_REWARD_TREASURE;
    public byte EVENT_STATE_REWARD_INVEST;
    public byte EVENT_STATE_REWARD_CATE;
    public ushort[] EVENT_STATE_CLEAR_STEP;
    public byte[] EVENT_STATE_CLEAR_DEGREE;
    public byte EVENT_STATE_REWARD_RANKING;
    public byte EVENT_STATE_V_COUNTER;
    public ushort EVENT_STATE_EVENT_LOT_POINT;
    public byte EVENT_STATE_BOX_STEP;
    public ushort EVENT_STATE_LIMITED_ITEM_NUM;
    public byte EVENT_STATE_RAID_BOSS_REWARD;
    public byte EVENT_STATE_ENHANCE_FLAG;
    /// <summary>
    /// GET_EVENT_STATE does not copy this field either; it stays reachable only on the pack itself.
    /// </summary>
    public byte[] BOSS_EXIST;
    /// <summary>
    /// Copies the twenty-one EVENT_STATE_ scalar fields by value and shares the CLEAR_STEP and
    /// CLEAR_DEGREE arrays by reference. Changing a rank on the result leaves the pack unchanged,
    /// but changing an element of CLEAR_STEP changes it in both.
    /// </summary>
    public S_UT_EVENT_STATE GET_EVENT_STATE()
    {
        S_UT_EVENT_STATE ret = new S_UT_EVENT_STATE();
        ret.EVENT_ID = EVENT_STATE_EVENT_ID;
        ret.RANK_TOTAL = EVENT_STATE_RANK_TOTAL;
        ret.RANK_DEFEAT = EVENT_STATE_RANK_DEFEAT;
        ret.RANK_TREASURE = EVENT_STATE_RANK_TREASURE;
        ret.RANK_INVEST = EVENT_STATE_RANK_INVEST;
        ret.RANK_CATE = EVENT_STATE_RANK_CATE;
        ret.POINT_DEFEAT = EVENT_STATE_POINT_DEFEAT;
        ret.POINT_TREASURE = EVENT_STATE_POINT_TREASURE;
        ret.POINT_INVEST = EVENT_STATE_POINT_INVEST;
        ret.POINT_CATE = EVENT_STATE_POINT_CATE;
        ret.REWARD_DEFEAT = EVENT_STATE_REWARD_DEFEAT;
        ret.REWARD_TREASURE = EVENT_STATE_REWARD_TREASURE;
        ret.REWARD_INVEST = EVENT_STATE_REWARD_INVEST;
        ret.REWARD_CATE = EVENT_STATE_REWARD_CATE;
        ret.CLEAR_STEP = EVENT_STATE_CLEAR_STEP;
        ret.CLEAR_DEGREE = EVENT_STATE_CLEAR_DEGREE;
        ret.REWARD_RANKING = EVENT_STATE_REWARD_RANKING;
        ret.V_COUNTER = EVENT_STATE_V_COUNTER;
        ret.EVENT_LOT_POINT = EVENT_STATE_EVENT_LOT_POINT;
        ret.BOX_STEP = EVENT_STATE_BOX_STEP;
        ret.LIMITED_ITEM_NUM = EVENT_STATE_LIMITED_ITEM_NUM;
        ret.RAID_BOSS_REWARD = EVENT_STATE_RAID_BOSS_REWARD;
        ret.ENHANCE_FLAG = EVENT_STATE_ENHANCE_FLAG;
        return ret;
    }
}

/// <summary>
/// Carries three groups (FLEET_, LOG_ and SYNC_WATER_), each exposed through its own GET_ method.
/// No field here is left out of every group.
/// </summary>
public class S_RECV_DEPT_EXEC_EVENT_DATA : JSONPack
{
    public int FLEET_POINT_ID;
    public byte FLEET_SEAMAP_ID;
    public ushort FLEET_STAY_X;
    public ushort FLEET_STAY_Y;
    public byte FLEET_FORMATION;
    public byte FLEET_ACTIVE;
    /// <summary>
    /// These uid arrays are ulong, and GET_FLEET passes them on as the same array objects.
    /// </summary>
    public ulong[] FLEET_SHIP_UID;
    public ulong[] FLEET_CAP_UID_AP;
    public ulong[] FLEET_CAP_UID_CP;
    public ulong[] FLEET_CAP_UID_BP;
    public byte FLEET_MORAL;
    public int FLEET_LAST_PONT_ID;
    public byte FLEET_SNEAK_FLAG;
    public int[] FLEET_OFFICER_COLLECTION_ID;
    /// <summary>
    /// The LOG_ arrays hold one entry per index; LOG_NUM is a plain byte alongside them. Nothing
    /// here ties LOG_NUM to the lengths of those arrays.
    /// </summary>
    public string LOG_HEADER_DATE;
    public byte LOG_KIND;
    public byte LOG_NUM;
    public byte LOG_TREASURE_BOX_DEFAULT_NUM;
    public byte[] LOG_SEAMAP_START_ID;
    public byte[] LOG_SEAMAP_END_ID;
    public ushort[] LOG_BEGIN_X;
    public ushort[] LOG_BEGIN_Y;
    public ushort[] LOG_END_X;
    public ushort[] LOG_END_Y;
    public byte[] LOG_REPORT_KIND;
    public ushort[] LOG_REPORT_ID;
    public ushort[] LOG_REPORT_NUM;
    public byte[] LOG_REPORT_BATTLE;
    public byte[] LOG_REPORT_READ;
    public byte[] LOG_REPORT_DAY;
    public byte[] LOG_REPORT_FOOD;
    public ushort[] LOG_SKILL_ID;
    public byte[] LOG_SKILL_ORDER;
    /// <summary>
    /// SYNC_WATER_TO_RECOVER is an int while NOW and MAX are ushort, so the two counts cannot
    /// exceed 65535.
    /// </summary>
    public ushort SYNC_WATER_NOW;
    public ushort SYNC_WATER_MAX;
    public int SYNC_WATER_TO_RECOVER;
    /// <summary>
    /// Builds an S_UT_FLEET by assigning each FLEET_ field to the member with the prefix removed,
    /// keeping names as they stand (FLEET_LAST_PONT_ID becomes LAST_PONT_ID). The four uid arrays
    /// and the officer collection array are shared by reference.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
    {
        S_UT_FLEET ret = new S_UT_FLEET();
        ret.POINT_ID = FLEET_POINT_ID;
        ret.SEAMAP_ID = FLEET_SEAMAP_ID;
        ret.STAY_X = FLEET_STAY_X;
        ret.STAY_Y = FLEET_STAY_Y;
        ret.FORMATION = FLEET_FORMATION;
        ret.ACTIVE = FLEET_ACTIVE;
        ret.SHIP_UID = FLEET_SHIP_UID;
        ret.CAP_UID_AP = FLEET_CAP_UID_AP;
        ret.CAP_UID_CP = FLEET_CAP_UID_CP;
        ret.CAP_UID_BP = FLEET_CAP_UID_BP;
        ret.MORAL = FLEET_MORAL;
        ret.LAST_PONT_ID = FLEET_LAST_PONT_ID;
        ret.SNEAK_FLAG = FLEET_SNEAK_FLAG;
        ret.OFFICER_COLLECTION_ID = FLEET_OFFICER_COLLECTION_ID;
        return ret;
    }
    /// <summary>
    /// Builds an S_UT_LOG from the LOG_ fields. The four scalars are copied by value, and the
    /// fifteen arrays are shared with this pack.
    /// </summary>
    public S_UT_LOG GET_LOG()
    {
        S_UT_LOG ret = new S_UT_LOG();
        ret.HEADER_DATE = LOG_HEADER_DATE;
        ret.KIND = LOG_KIND;
        ret.NUM = LOG_NUM;
        ret.TREASURE_BOX_DEFAULT_NUM = LOG_TREASURE_BOX_DEFAULT_NUM;
        ret.SEAMAP_START_ID = LOG_SEAMAP_START_ID;
        ret.SEAMAP_END_ID = LOG_SEAMAP_END_ID;
        ret.BEGIN_X = LOG_BEGIN_X;
        ret.BEGIN_Y = LOG_BEGIN_Y;
        ret.END_X = LOG_END_X;
        ret.END_Y = LOG_END_Y;
        ret.REPORT_KIND = LOG_REPORT_KIND;
        ret.REPORT_ID = LOG_REPORT_ID;
        ret.REPORT_NUM = LOG_REPORT_NUM;
        ret.REPORT_BATTLE = LOG_REPORT_BATTLE;
        ret.REPORT_READ = LOG_REPORT_READ;
        ret.REPORT_DAY = LOG_REPORT_DAY;
        ret.REPORT_FOOD = LOG_REPORT_FOOD;
        ret.SKILL_ID = LOG_SKILL_ID;
        ret.SKILL_ORDER = LOG_SKILL_ORDER;
        return ret;
    }
    /// <summary>
    /// No arithmetic is done here: with NOW 30, MAX 50 and TO_RECOVER 600, the result holds exactly
    /// 30, 50 and 600.
    /// </summary>
    public S_UT_SYNC_WATER GET_SYNC_WATER()
    {
        S_UT_SYNC_WATER ret = new S_UT_SYNC_WATER();
        ret.NOW = SYNC_WATER_NOW;
        ret.MAX = SYNC_WATER_MAX;
        ret.TO_RECOVER = SYNC_WATER_TO_RECOVER;
        return ret;
    }
}

/// <summary>
/// Two token strings with no accessor method. A missing value leaves the field null.
/// </summary>
public class S_RECV_REQUEST_TEMP_CREDENTIALS_DATA : JSONPack
{
    public string SESSION_TOKEN;
    public string OAUTH_TOKEN;
}

/// <summary>
/// Only a status code is kept. It defaults to zero when the field is never set.
/// </summary>
public class S_RECV_REQUEST_TOKEN_CREDENTIALS_DATA : JSONPack
{
    public int STATUS_CODE;
}

/// <summary>
/// The transaction id is kept as an opaque string with no parsing.
/// </summary>
public class S_RECV_CREATE_TRANSACTION_DATA : JSONPack
{
    public string TRANSACTION_ID;
}

/// <summary>
/// Holds one int status code with no derived view.
/// </summary>
public class S_RECV_START_TRANSACTIOON_DATA : JSONPack
{
    public int STATUS_CODE;
}

/// <summary>
/// PLAYER_ fields map to S_UT_PLAYER through GET_PLAYER. SUCCESS, COST_TYPE and
/// PREMIUM_SERVICE_FLAG stay outside that group.
/// </summary>
public class S_RECV_UPGRADE_BLUEPRINT_DATA : JSONPack
{
    /// <summary>
    /// GET_PLAYER does not copy SUCCESS, so it must be read from this object directly.
    /// </summary>
    public ushort SUCCESS;
    public string PLAYER_NAME;
    public string PLAYER_SELF_INTRODUCTION;
    public ushort PLAYER_WATER_NOW;
    public ushort PLAYER_WATER_MAX;
    public byte PLAYER_FOOD_NOW;
    public byte PLAYER_FOOD_MAX;
    public int PLAYER_SILVER;
    public ushort PLAYER_MILEAGE;
    public int PLAYER_WATER_TO_RECOVER;
    public int PLAYER_LOTTERY_POINT;
    public int PLAYER_CARD_MAX_NUM;
    public int PLAYER_CARD_MAX;
    public byte PLAYER_LEVEL;
    public byte PLAYER_MAX_LEVEL;
    public int PLAYER_EXP;
    public int PLAYER_EXP_ADD;
    public ushort[] PLAYER_BLUE_PRINT;
    public int PLAYER_MATERIAL_SHIP;
    public int PLAYER_MATERIAL_SHIP_MAX;
    public byte PLAYER_MATERIAL_REPAIR;
    public ushort PLAYER_DIG_POINT;
    public byte PLAYER_EXEC_FLAG;
    public byte PLAYER_NOTICE_FREE_LOT;
    public ushort PLAYER_NOTICE_FRIEND_NUM;
    public ushort PLAYER_NOTICE_PRESENT_NUM;
    public byte PLAYER_NOTICE_RENTAL_RETURN;
    public byte PLAYER_NOTICE_DAILY_QUEST;
    public int PLAYER_NOTICE_BUNDLE_REWARD_NUM;
    public byte PLAYER_NOTICE_SALVAGE_SHOP_RESET;
    public int PLAYER_FEVER_RUIN_ID;
    public string PLAYER_FEVER_END_DATE;
    public int PLAYER_TOTAL_LOGIN_DAY;
    public byte PLAYER_CARD_STOCK_MAX_NUM;
    public byte PLAYER_SHIP_STOCK_MAX_NUM;
    public int PLAYER_CARPENTER_POSITION;
    public byte PLAYER_TUTORIAL_FLAG;
    public byte PLAYER_SYSTEM_LEVEL_CAP;
    public byte PLAYER_LADDER_PVP_HINT;
    public int PLAYER_VIP_LEVEL;
    public byte PLAYER_VIP_FREE_FLAG;
    public int PLAYER_FREE_VITAL_NUM;
    public int PLAYER_FREE_GACHA_NUM;
    public int PLAYER_FREE_DIG_NUM;
    public int PLAYER_FREE_PVP_NUM;
    public int PLAYER_FIRST_CHARGE_FLAG;
    public ulong[] PLAYER_BLUE_PRINT_UID;
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
    public byte PLAYER_KEYMAP_COMMAND_STEP;
    public int PLAYER_BEGINNER_CHALLENGE_FLAG;
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    public ushort PLAYER_JEWEL_FREE;
    public ushort PLAYER_JEWEL_PURCHASED;
    public byte PLAYER_SHOW_DLG;
    /// <summary>
    /// Neither COST_TYPE nor PREMIUM_SERVICE_FLAG reaches the player object, so callers read both
    /// directly.
    /// </summary>
    public int COST_TYPE;
    public byte PREMIUM_SERVICE_FLAG;
    /// <summary>
    /// Copies every PLAYER_ field into a new S_UT_PLAYER under the unprefixed name. Each call makes
    /// a new object, and its scalar values stay fixed even if this pack changes afterwards.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        S_UT_PLAYER ret = new S_UT_PLAYER();
        ret.NAME = PLAYER_NAME;
        ret.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
        ret.WATER_NOW = PLAYER_WATER_NOW;
        ret.WATER_MAX = PLAYER_WATER_MAX;
        ret.FOOD_NOW = PLAYER_FOOD_NOW;
        ret.FOOD_MAX = PLAYER_FOOD_MAX;
        ret.SILVER = PLAYER_SILVER;
        ret.MILEAGE = PLAYER_MILEAGE;
        ret.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
        ret.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
        ret.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
        ret.CARD_MAX = PLAYER_CARD_MAX;
        ret.LEVEL = PLAYER_LEVEL;
        ret.MAX_LEVEL = PLAYER_MAX_LEVEL;
        ret.EXP = PLAYER_EXP;
        ret.EXP_ADD = PLAYER_EXP_ADD;
        ret.BLUE_PRINT = PLAYER_BLUE_PRINT;
        ret.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
        ret.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
        ret.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
        ret.DIG_POINT = PLAYER_DIG_POINT;
        ret.EXEC_FLAG = PLAYER_EXEC_FLAG;
        ret.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
        ret.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
        ret.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
        ret.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
        ret.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
        ret.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
        ret.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
        ret.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
        ret.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
        ret.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
        ret.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
        ret.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
        ret.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
        ret.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
        ret.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
        ret.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
        ret.VIP_LEVEL = PLAYER_VIP_LEVEL;
        ret.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
        ret.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
        ret.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
        ret.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
        ret.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
        ret.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
        // These two arrays, like BLUE_PRINT, are assigned by reference, so a change to an element
        // through the player object shows up in this pack too.
        ret.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
        ret.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
        ret.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
        ret.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
        ret.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
        ret.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
        ret.JEWEL_FREE = PLAYER_JEWEL_FREE;
        ret.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
        ret.SHOW_DLG = PLAYER_SHOW_DLG;
        return ret;
    }
}
