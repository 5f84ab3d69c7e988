/// <summary>
/// Holds one decoded voyage-finish reply as a flat set of public fields, derived from JSONPack, and
/// regroups them on request. Fields are named by group prefix, such as PLAYER_, SHIP_ or
/// TOOLCAMPAIGN_. Each GET_ method builds a fresh S_UT_ object for one prefix and copies every
/// field of that group into the member whose name is the field name without the prefix. Many groups
/// are parallel arrays where one index describes one entry. The class only reads these fields and
/// never checks them. A getter therefore returns whatever the fields hold at call time, including
/// nulls and zeros for anything never assigned, so any code that fills the fields must run before
/// the getters are called.
/// </summary>
public class S_RECV_VOYAGE_RESULT_FINISH_DATA : JSONPack {
    /// <summary>
    /// Start of the LOG_RESULT group, which GET_LOG_RESULT copies. The arrays use different element
    /// types: LEVEL is byte[], so each entry is limited to 0–255, while EXP and LOT_POINT are
    /// int[].
    /// </summary>
    public byte [] LOG_RESULT_LEVEL;
    public int [] LOG_RESULT_EXP;
    public int [] LOG_RESULT_LOT_POINT;
    public int [] LOG_RESULT_MATERIAL;
    public int [] LOG_RESULT_DIG_POINT;
    public ushort [] LOG_RESULT_EQUIP_BEFORE;
    public ushort [] LOG_RESULT_EQUIP_AFTER;
    public ushort [] LOG_RESULT_ITEM_ID_GET;
    public ushort [] LOG_RESULT_ITEM_NUM_GET;
    public ushort [] LOG_RESULT_ITEM_ID_USE;
    /// <summary>
    /// POINT_ID, QUEST_ID, PRESENT and REWARD_CARD are single values inside the otherwise
    /// array-based LOG_RESULT group. GET_LOG_RESULT copies them as plain values next to the array
    /// references.
    /// </summary>
    public int LOG_RESULT_POINT_ID;
    public int LOG_RESULT_QUEST_ID;
    public int [] LOG_RESULT_FIND_POINT;
    public byte LOG_RESULT_PRESENT;
    public byte [] LOG_RESULT_FOOD;
    public byte [] LOG_RESULT_SHIP_HP;
    public ushort [] LOG_RESULT_SHIP_SAILOR;
    public ushort LOG_RESULT_REWARD_CARD;
    /// <summary>
    /// QUEST_ fields are parallel arrays of mixed element types: int, byte, ushort and string.
    /// Nothing in this class compares their lengths, so code reading QUEST_PROC[i] beside
    /// QUEST_ID[i] relies on the sender keeping them aligned.
    /// </summary>
    public int [] QUEST_ID;
    public byte [] QUEST_PROC;
    public byte [] QUEST_RESULT;
    public ushort [] QUEST_PARAM;
    public int [] QUEST_CLEAR_ID;
    /// <summary>
    /// Accept dates arrive as strings and are passed on unparsed. Any date handling happens
    /// wherever S_UT_QUEST.ACCEPT_DATE is read.
    /// </summary>
    public string [] QUEST_ACCEPT_DATE;
    /// <summary>
    /// LV_UP_ values are single numbers, not arrays. WATER_NOW, WATER_MAX and WATER_TO_RECOVER here
    /// are int, while the PLAYER_ counterparts are ushort or int, so the two groups do not share
    /// one range.
    /// </summary>
    public byte LV_UP_LEVEL;
    public int LV_UP_WATER_NOW;
    public int LV_UP_WATER_MAX;
    public int LV_UP_WATER_TO_RECOVER;
    public byte LV_UP_FOOD_NOW;
    public byte LV_UP_FOOD_MAX;
    public ushort LV_UP_DIG_POINT;
    /// <summary>
    /// Start of the largest scalar group, copied whole by GET_PLAYER. Byte-typed members such as
    /// PLAYER_LEVEL and PLAYER_MAX_LEVEL can hold 0–255. Ushort ones such as PLAYER_WATER_NOW and
    /// PLAYER_MILEAGE can hold 0–65535.
    /// </summary>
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
    /// <summary>
    /// PLAYER_BLUE_PRINT is one of the few arrays in the PLAYER_ group. It is copied by reference
    /// along with the scalars.
    /// </summary>
    public ushort [] PLAYER_BLUE_PRINT;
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
    /// <summary>
    /// The fever end date stays a string here, just like the other date fields in this class.
    /// </summary>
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
    /// <summary>
    /// PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are arrays beside PLAYER_BLUE_PRINT.
    /// GET_PLAYER copies all three without relating them to each other.
    /// </summary>
    public ulong [] PLAYER_BLUE_PRINT_UID;
    public byte [] PLAYER_BLUE_PRINT_LOCKFLAG;
    public byte PLAYER_KEYMAP_COMMAND_STEP;
    public int PLAYER_BEGINNER_CHALLENGE_FLAG;
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    public ushort PLAYER_JEWEL_FREE;
    public ushort PLAYER_JEWEL_PURCHASED;
    public byte PLAYER_SHOW_DLG;
    /// <summary>
    /// TREASURE_BOX_TYPE and TREASURE_BOX_VALUE are a parallel pair: a byte type and a ushort value
    /// for each index.
    /// </summary>
    public byte [] TREASURE_BOX_TYPE;
    public ushort [] TREASURE_BOX_VALUE;
    /// <summary>
    /// ALBUM_DISCOVER_ arrays are parallel per discovery. WEIGHT is uint[], the widest type in the
    /// group, while TOTAL_LENGTH and FISHING_CNT are ushort[] and top out at 65535.
    /// </summary>
    public ushort [] ALBUM_DISCOVER_DISCOVER_ID;
    public byte [] ALBUM_DISCOVER_REPORT;
    public ushort [] ALBUM_DISCOVER_FISHING_CNT;
    public ushort [] ALBUM_DISCOVER_TOTAL_LENGTH;
    public uint [] ALBUM_DISCOVER_WEIGHT;
    public ushort [] ALBUM_DISCOVER_CHART_ID;
    /// <summary>
    /// RUIN_ID, RUIN_PROGRESS and RUIN_STATE are parallel arrays. GET_RUIN forwards all three
    /// together.
    /// </summary>
    public ushort [] RUIN_ID;
    public byte [] RUIN_PROGRESS;
    public byte [] RUIN_STATE;
    /// <summary>
    /// FLEET_ mixes scalars describing the fleet's position, formation and state with arrays of
    /// ship and captain UIDs. Both kinds go through GET_FLEET into one S_UT_FLEET.
    /// </summary>
    public int FLEET_POINT_ID;
    public byte FLEET_SEAMAP_ID;
    public ushort FLEET_STAY_X;
    public ushort FLEET_STAY_Y;
    public byte FLEET_FORMATION;
    public byte FLEET_ACTIVE;
    /// <summary>
    /// Three captain UID arrays, suffixed AP, CP and BP, sit beside FLEET_SHIP_UID. This class
    /// copies each one separately and does not relate their indices.
    /// </summary>
    public ulong [] FLEET_SHIP_UID;
    public ulong [] FLEET_CAP_UID_AP;
    public ulong [] FLEET_CAP_UID_CP;
    public ulong [] FLEET_CAP_UID_BP;
    public byte FLEET_MORAL;
    /// <summary>
    /// The field name is kept exactly as spelled. GET_FLEET maps it to S_UT_FLEET.LAST_PONT_ID, so
    /// renaming either side breaks the copy.
    /// </summary>
    public int FLEET_LAST_PONT_ID;
    public byte FLEET_SNEAK_FLAG;
    public int [] FLEET_OFFICER_COLLECTION_ID;
    /// <summary>
    /// PORTINFO_TRADE_ID is the group's only array. The rest are byte or ushort scalars describing
    /// one port.
    /// </summary>
    public ushort [] PORTINFO_TRADE_ID;
    public byte PORTINFO_ALLY_NATION_ID;
    public byte PORTINFO_ENEMY_NATION_ID;
    public byte PORTINFO_SEA_DANGER;
    public ushort PORTINFO_FASHION_ID;
    public byte PORTINFO_FIRST_ENTER;
    public byte PORTINFO_PERMIT_ENTER;
    public byte PORTINFO_NEED_PEERAGE;
    public byte PORTINFO_ENABLE_WARP;
    /// <summary>
    /// SHIP_ fields are parallel arrays with one index per ship. The member fields of S_UT_SHIP
    /// keep the same names without the prefix.
    /// </summary>
    public ulong [] SHIP_UID;
    public ushort [] SHIP_KIND_ID;
    public string [] SHIP_NAME;
    public byte [] SHIP_CONDITION;
    public ushort [] SHIP_CREW;
    public byte [] SHIP_STATE;
    public byte [] SHIP_PRESET_FLAG;
    /// <summary>
    /// The double underscore is part of the name on both sides: GET_SHIP assigns it to
    /// tmp.MAX__PARTS.
    /// </summary>
    public byte [] SHIP_MAX__PARTS;
    /// <summary>
    /// Eight numbered part-UID arrays follow. GET_SHIP copies PARTS1UID through PARTS8UID one to
    /// one, so adding a slot means adding both a field here and a line in GET_SHIP.
    /// </summary>
    public ulong [] SHIP_PARTS1UID;
    public ulong [] SHIP_PARTS2UID;
    public ulong [] SHIP_PARTS3UID;
    public ulong [] SHIP_PARTS4UID;
    public ulong [] SHIP_PARTS5UID;
    public ulong [] SHIP_PARTS6UID;
    public ulong [] SHIP_PARTS7UID;
    public ulong [] SHIP_PARTS8UID;
    public int [] SHIP_SYMBOL_COL;
    public int [] SHIP_SAIL_COL;
    public int [] SHIP_BODY_COL;
    public ushort [] SHIP_MAX_CARGO;
    public ushort [] SHIP_MAX_DURABILITY;
    public ushort [] SHIP_MAX_CREW;
    public byte [] SHIP_MAX_CRUSERANGE;
    public ushort [] SHIP_ATTACK;
    public byte [] SHIP_DEFENSE;
    public byte [] SHIP_ATTR;
    public ushort [] SHIP_CARGO;
    public ushort [] SHIP_CRUSERANGE;
    public byte [] SHIP_WAVE_RESIST_VAL;
    public ushort [] SHIP_SKILL_ID1;
    public ushort [] SHIP_SKILL_ID2;
    public ushort [] SHIP_SKILL_ID3;
    public ulong [] SHIP_EMBLEM_UID;
    /// <summary>
    /// The SHIP_ENHANCE_ arrays are all int[], while the base stats above them are byte or ushort.
    /// </summary>
    public int [] SHIP_ENHANCE_NUM;
    public int [] SHIP_ENHANCE_DUR;
    public int [] SHIP_ENHANCE_CRUISE;
    public int [] SHIP_ENHANCE_CARGO;
    public int [] SHIP_ENHANCE_CREW;
    public int [] SHIP_ENHANCE_ATTACK;
    public int [] SHIP_ENHANCE_DEFENCE;
    public int [] SHIP_ENHANCE_DEF_SHORT;
    public int [] SHIP_ENHANCE_DEF_MIDDLE;
    public int [] SHIP_ENHANCE_DEF_LONG;
    /// <summary>
    /// SHIP_REBUILD_LIMIT is a single int among the per-ship arrays. It is copied once into
    /// S_UT_SHIP.REBUILD_LIMIT, not once per ship.
    /// </summary>
    public int SHIP_REBUILD_LIMIT;
    /// <summary>
    /// TWEET_TARGET_ID and TWEET_CONTENT are a parallel pair of ulong and string arrays.
    /// </summary>
    public ulong [] TWEET_TARGET_ID;
    public string [] TWEET_CONTENT;
    /// <summary>
    /// CARD_ fields are parallel arrays with one index per card. CARD_ID is int[] while CARD_UID is
    /// ulong[], so the two are different keys. CARD_TMSTAMP is held as int[].
    /// </summary>
    public ulong [] CARD_UID;
    public int [] CARD_ID;
    public byte [] CARD_LV;
    public byte [] CARD_BREAK_COUNT;
    public byte [] CARD_DEEDS;
    public ushort [] CARD_EXP;
    public ushort [] CARD_SKILL;
    public byte [] CARD_SKILL_LV;
    public byte [] CARD_FLAG;
    public byte [] CARD_BONUS;
    public byte [] CARD_BRING_COST;
    public int [] CARD_AWAKE_COST;
    public ushort [] CARD_FIRE_NP;
    public byte [] CARD_LOCK_FLAG;
    public byte [] CARD_SKILL_POINT;
    public byte [] CARD_PRESET_FLAG;
    public int [] CARD_TMSTAMP;
    /// <summary>
    /// CANCEL_ID, SKILL_OFFICER_UID, SKILL_ID, SUBEVENT, CHAT_PRIVATE_NUM and the fields from
    /// BEGINNER_CHALLENGE_NINA_FLAG onward that lack a GET_ method are not grouped by any getter.
    /// They are read straight from this object.
    /// </summary>
    public int [] CANCEL_ID;
    /// <summary>
    /// POINT_BASE_ is mostly scalar. POINT_BASE_INTIMACY is the one array and is forwarded by
    /// reference.
    /// </summary>
    public byte POINT_BASE_CITY_LV;
    public ushort POINT_BASE_INVESTMENT;
    public byte POINT_BASE_ALLIANCE_PORT;
    public byte [] POINT_BASE_INTIMACY;
    public ushort POINT_BASE_INVEST_UNIT;
    /// <summary>
    /// IDLE_ is a small scalar group: one ushort ID and three byte values, each 0–255.
    /// </summary>
    public ushort IDLE_ID;
    public byte IDLE_INTIMACY;
    public byte IDLE_JEALOUSY;
    public byte IDLE_ENCOUNTER;
    /// <summary>
    /// NOTICE_TWEET_CONTENT and NOTICE_TWEET_END_DATE are parallel string arrays. The end dates are
    /// not parsed here.
    /// </summary>
    public string [] NOTICE_TWEET_CONTENT;
    public string [] NOTICE_TWEET_END_DATE;
    public ulong SKILL_OFFICER_UID;
    public ushort SKILL_ID;
    /// <summary>
    /// TOOLCAMPAIGN_ fields are parallel arrays with one index per campaign. The four DATE_ arrays
    /// stay strings, and TARGET1–TARGET8 are eight separate int arrays.
    /// </summary>
    public int [] TOOLCAMPAIGN_ID;
    public byte [] TOOLCAMPAIGN_TYPE;
    public string [] TOOLCAMPAIGN_TITLE;
    public string [] TOOLCAMPAIGN_EXPLAIN;
    public int [] TOOLCAMPAIGN_SPECIAL_IMAGE_ID;
    public string [] TOOLCAMPAIGN_DATE_NOTICE;
    public string [] TOOLCAMPAIGN_DATE_BEGIN;
    public string [] TOOLCAMPAIGN_DATE_END;
    public string [] TOOLCAMPAIGN_DATE_FINAL;
    public string [] TOOLCAMPAIGN_DATE_UPDATE;
    public int [] TOOLCAMPAIGN_SPECIAL_NOTICE;
    public int [] TOOLCAMPAIGN_GROUP_ID;
    public int [] TOOLCAMPAIGN_PRIORITY;
    public int [] TOOLCAMPAIGN_ITEM_PRIORITY;
    public int [] TOOLCAMPAIGN_TARGET1;
    public int [] TOOLCAMPAIGN_TARGET2;
    public int [] TOOLCAMPAIGN_TARGET3;
    public int [] TOOLCAMPAIGN_TARGET4;
    public int [] TOOLCAMPAIGN_TARGET5;
    public int [] TOOLCAMPAIGN_TARGET6;
    public int [] TOOLCAMPAIGN_TARGET7;
    public int [] TOOLCAMPAIGN_TARGET8;
    /// <summary>
    /// Reward slots 1–8 each have four arrays: TYPE (byte), ID (ushort), NUM (int) and PROB
    /// (ushort). A campaign's slot n reward is read at the same index across REWARD_TYPEn,
    /// REWARD_IDn, REWARD_NUMn and REWARD_PROBn.
    /// </summary>
    public byte [] TOOLCAMPAIGN_REWARD_TYPE1;
    public ushort [] TOOLCAMPAIGN_REWARD_ID1;
    public int [] TOOLCAMPAIGN_REWARD_NUM1;
    public ushort [] TOOLCAMPAIGN_REWARD_PROB1;
    public byte [] TOOLCAMPAIGN_REWARD_TYPE2;
    public ushort [] TOOLCAMPAIGN_REWARD_ID2;
    public int [] TOOLCAMPAIGN_REWARD_NUM2;
    public ushort [] TOOLCAMPAIGN_REWARD_PROB2;
    public byte [] TOOLCAMPAIGN_REWARD_TYPE3;
    public ushort [] TOOLCAMPAIGN_REWARD_ID3;
    public int [] TOOLCAMPAIGN_REWARD_NUM3;
    public ushort [] TOOLCAMPAIGN_REWARD_PROB3;
    public byte [] TOOLCAMPAIGN_REWARD_TYPE4;
    public ushort [] TOOLCAMPAIGN_REWARD_ID4;
    public int [] TOOLCAMPAIGN_REWARD_NUM4;
    public ushort [] TOOLCAMPAIGN_REWARD_PROB4;
    public byte [] TOOLCAMPAIGN_REWARD_TYPE5;
    public ushort [] TOOLCAMPAIGN_REWARD_ID5;
    public int [] TOOLCAMPAIGN_REWARD_NUM5;
    public ushort [] TOOLCAMPAIGN_REWARD_PROB5;
    public byte [] TOOLCAMPAIGN_REWARD_TYPE6;
    public ushort [] TOOLCAMPAIGN_REWARD_ID6;
    public int [] TOOLCAMPAIGN_REWARD_NUM6;
    public ushort [] TOOLCAMPAIGN_REWARD_PROB6;
    public byte [] TOOLCAMPAIGN_REWARD_TYPE7;
    public ushort [] TOOLCAMPAIGN_REWARD_ID7;
    public int [] TOOLCAMPAIGN_REWARD_NUM7;
    public ushort [] TOOLCAMPAIGN_REWARD_PROB7;
    public byte [] TOOLCAMPAIGN_REWARD_TYPE8;
    public ushort [] TOOLCAMPAIGN_REWARD_ID8;
    public int [] TOOLCAMPAIGN_REWARD_NUM8;
    public ushort [] TOOLCAMPAIGN_REWARD_PROB8;
    /// <summary>
    /// The transit arrays are byte-typed, so each entry is limited to 0–255.
    /// </summary>
    public byte [] TOOLCAMPAIGN_DIRECT_TRANSIT;
    public byte [] TOOLCAMPAIGN_BTN_TRANSIT1;
    public byte [] TOOLCAMPAIGN_BTN_TRANSIT2;
    public byte [] TOOLCAMPAIGN_BTN_TRANSIT3;
    /// <summary>
    /// MATCH_BASIC_ is all scalars. Compared with PVP_BASIC_INFO_ below, it has a single RATING and
    /// no draw count.
    /// </summary>
    public byte MATCH_BASIC_BTL_PT;
    public int MATCH_BASIC_BTL_PT_RECOVER;
    public int MATCH_BASIC_RATING;
    /// <summary>
    /// FERVER_KIND and FERVER_END keep this spelling. GET_MATCH_BASIC maps them to members with the
    /// same spelling.
    /// </summary>
    public byte MATCH_BASIC_FERVER_KIND;
    public int MATCH_BASIC_FERVER_END;
    public int MATCH_BASIC_BTL_SCORE;
    public int MATCH_BASIC_BTL_COUNT;
    public int MATCH_BASIC_BTL_WIN;
    public int MATCH_BASIC_BTL_LOSE;
    /// <summary>
    /// ITEM_ID and ITEM_NUM are a parallel ushort pair: item n has ID ITEM_ID[n] and count
    /// ITEM_NUM[n], each at most 65535.
    /// </summary>
    public ushort [] ITEM_ID;
    public ushort [] ITEM_NUM;
    public int CHAT_PRIVATE_NUM;
    /// <summary>
    /// PVP_BASIC_INFO_ holds paired PLAYER_ and TARGET_ values for rating, rank and ranking. The
    /// ranks are byte, while ratings and rankings are int.
    /// </summary>
    public int PVP_BASIC_INFO_PLAYER_RATING;
    public int PVP_BASIC_INFO_TARGET_RATING;
    public byte PVP_BASIC_INFO_PLAYER_RANK;
    public byte PVP_BASIC_INFO_TARGET_RANK;
    public byte PVP_BASIC_INFO_CHANGE_CNT;
    public int PVP_BASIC_INFO_PLAYER_RANKING;
    public int PVP_BASIC_INFO_TARGET_RANKING;
    public byte PVP_BASIC_INFO_BTL_PT;
    public int PVP_BASIC_INFO_BTL_PT_RECOVER;
    public int PVP_BASIC_INFO_BTL_COUNT;
    public int PVP_BASIC_INFO_BTL_WIN;
    public int PVP_BASIC_INFO_BTL_LOSE;
    public int PVP_BASIC_INFO_BTL_DRAW;
    public byte PVP_BASIC_INFO_HINT_FLAG;
    public int PVP_BASIC_INFO_CHANGE_DAILY_LIMIT;
    public int [] SUBEVENT;
    /// <summary>
    /// PL_KINGDOM_ID is a single byte, while INTIMACY, CONTRIBUTION and PEERAGE are arrays.
    /// GET_PL_KINGDOM forwards the ID and the three arrays side by side.
    /// </summary>
    public byte PL_KINGDOM_ID;
    public byte [] PL_KINGDOM_INTIMACY;
    public ushort [] PL_KINGDOM_CONTRIBUTION;
    public byte [] PL_KINGDOM_PEERAGE;
    public int BEGINNER_CHALLENGE_NINA_FLAG;
    /// <summary>
    /// LOGIN_BONUS_ID (int[]) and LOGIN_BONUS_CNT (byte[]) are parallel. Each count is limited to
    /// 0–255.
    /// </summary>
    public int [] LOGIN_BONUS_ID;
    public byte [] LOGIN_BONUS_CNT;
    /// <summary>
    /// PREMIUM_SERVICE_ arrays are parallel per service. The start and end times stay strings and
    /// are not compared here.
    /// </summary>
    public byte [] PREMIUM_SERVICE_ID;
    public byte [] PREMIUM_SERVICE_COUNT;
    public string [] PREMIUM_SERVICE_START_TIME;
    public string [] PREMIUM_SERVICE_END_TIME;
    public byte [] PREMIUM_SERVICE_BONUS_RECV;
    public int BEGINNER_INVITE_SUPPORT_RECV_FLAG;
    public string BEGINNER_INVITE_SUPPORT_RECV_NAME;
    public string [] CLEAR_TIME;
    /// <summary>
    /// SEA_SEARCH_ is a scalar group copied by GET_SEA_SEARCH. Its two dates are strings, and its
    /// ratios are bytes in 0–255.
    /// </summary>
    public int SEA_SEARCH_SALVAGE_POINT;
    public ushort SEA_SEARCH_TOWING_STATUS;
    public ushort SEA_SEARCH_FISHING_TARGET_ID;
    public byte SEA_SEARCH_FISHING_PROGRESS;
    public string SEA_SEARCH_FISHING_START_DATE;
    public ushort SEA_SEARCH_UNLOCK_CNT;
    public byte SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
    public string SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
    public byte SEA_SEARCH_LENGTH_RATIO;
    public byte SEA_SEARCH_WEIGHT_RATIO;
    public byte SEA_SEARCH_FISH_CHARACTER;
    /// <summary>
    /// TOW_FINISHED_MAP, SALVAGE_PT, SKILL_OFFICER_UID_TOW and SKILL_ID_TOW are not part of
    /// GET_SEA_SEARCH. SALVAGE_PT is a separate field from SEA_SEARCH_SALVAGE_POINT, which is the
    /// one the getter copies.
    /// </summary>
    public ushort TOW_FINISHED_MAP;
    public int SALVAGE_PT;
    public ulong SKILL_OFFICER_UID_TOW;
    public ushort SKILL_ID_TOW;

    /// <summary>
    /// The constructor sets nothing. Until something assigns the fields, every array and string is
    /// null and every number is 0. For example, GET_ITEM on a fresh instance returns an S_UT_ITEM
    /// whose ID and NUM receive null.
    /// </summary>
    public S_RECV_VOYAGE_RESULT_FINISH_DATA(){
        // default
    }

    /// <summary>
    /// Builds a new S_UT_LOG_RESULT on each call, so two calls give two distinct objects. Array
    /// fields are handed over as references and are not cloned by this method. Unless those members
    /// copy on assignment, a change made through the result also shows here.
    /// </summary>
    public S_UT_LOG_RESULT GET_LOG_RESULT()
    {
        S_UT_LOG_RESULT tmp = new S_UT_LOG_RESULT();
        {
            // The bare braces around these assignments only form a statement block. Dropping them
            // would not change behavior, and the same layout repeats in every getter below.
            tmp.LEVEL = LOG_RESULT_LEVEL;
            tmp.EXP = LOG_RESULT_EXP;
            tmp.LOT_POINT = LOG_RESULT_LOT_POINT;
            tmp.MATERIAL = LOG_RESULT_MATERIAL;
            tmp.DIG_POINT = LOG_RESULT_DIG_POINT;
            tmp.EQUIP_BEFORE = LOG_RESULT_EQUIP_BEFORE;
            tmp.EQUIP_AFTER = LOG_RESULT_EQUIP_AFTER;
            tmp.ITEM_ID_GET = LOG_RESULT_ITEM_ID_GET;
            tmp.ITEM_NUM_GET = LOG_RESULT_ITEM_NUM_GET;
            tmp.ITEM_ID_USE = LOG_RESULT_ITEM_ID_USE;
            tmp.POINT_ID = LOG_RESULT_POINT_ID;
            tmp.QUEST_ID = LOG_RESULT_QUEST_ID;
            tmp.FIND_POINT = LOG_RESULT_FIND_POINT;
            tmp.PRESENT = LOG_RESULT_PRESENT;
            tmp.FOOD = LOG_RESULT_FOOD;
            tmp.SHIP_HP = LOG_RESULT_SHIP_HP;
            tmp.SHIP_SAILOR = LOG_RESULT_SHIP_SAILOR;
            tmp.REWARD_CARD = LOG_RESULT_REWARD_CARD;
        }
        return tmp;
    }

    /// <summary>
    /// Pairs the QUEST_ arrays into one S_UT_QUEST, passing each array reference as is. A null
    /// array here stays null in the result.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        S_UT_QUEST tmp = new S_UT_QUEST();
        {
            tmp.ID = QUEST_ID;
            tmp.PROC = QUEST_PROC;
            tmp.RESULT = QUEST_RESULT;
            tmp.PARAM = QUEST_PARAM;
            tmp.CLEAR_ID = QUEST_CLEAR_ID;
            tmp.ACCEPT_DATE = QUEST_ACCEPT_DATE;
        }
        return tmp;
    }

    /// <summary>
    /// Copies seven LV_UP_ scalars by value, so later edits to these fields do not affect an
    /// S_UT_LV_UP already returned.
    /// </summary>
    public S_UT_LV_UP GET_LV_UP()
    {
        S_UT_LV_UP tmp = new S_UT_LV_UP();
        {
            tmp.LEVEL = LV_UP_LEVEL;
            tmp.WATER_NOW = LV_UP_WATER_NOW;
            tmp.WATER_MAX = LV_UP_WATER_MAX;
            tmp.WATER_TO_RECOVER = LV_UP_WATER_TO_RECOVER;
            tmp.FOOD_NOW = LV_UP_FOOD_NOW;
            tmp.FOOD_MAX = LV_UP_FOOD_MAX;
            tmp.DIG_POINT = LV_UP_DIG_POINT;
        }
        return tmp;
    }

    /// <summary>
    /// Copies every PLAYER_ field into a new S_UT_PLAYER. The scalars are copied by value and the
    /// three blueprint arrays by reference. A field added to the PLAYER_ group needs its own line
    /// here, or the getter silently omits it.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        S_UT_PLAYER tmp = new S_UT_PLAYER();
        {
            tmp.NAME = PLAYER_NAME;
            tmp.SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION;
            tmp.WATER_NOW = PLAYER_WATER_NOW;
            tmp.WATER_MAX = PLAYER_WATER_MAX;
            tmp.FOOD_NOW = PLAYER_FOOD_NOW;
            tmp.FOOD_MAX = PLAYER_FOOD_MAX;
            tmp.SILVER = PLAYER_SILVER;
            tmp.MILEAGE = PLAYER_MILEAGE;
            tmp.WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER;
            tmp.LOTTERY_POINT = PLAYER_LOTTERY_POINT;
            tmp.CARD_MAX_NUM = PLAYER_CARD_MAX_NUM;
            tmp.CARD_MAX = PLAYER_CARD_MAX;
            tmp.LEVEL = PLAYER_LEVEL;
            tmp.MAX_LEVEL = PLAYER_MAX_LEVEL;
            tmp.EXP = PLAYER_EXP;
            tmp.EXP_ADD = PLAYER_EXP_ADD;
            tmp.BLUE_PRINT = PLAYER_BLUE_PRINT;
            tmp.MATERIAL_SHIP = PLAYER_MATERIAL_SHIP;
            tmp.MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX;
            tmp.MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR;
            tmp.DIG_POINT = PLAYER_DIG_POINT;
            tmp.EXEC_FLAG = PLAYER_EXEC_FLAG;
            tmp.NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT;
            tmp.NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM;
            tmp.NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM;
            tmp.NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN;
            tmp.NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST;
            tmp.NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM;
            tmp.NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET;
            tmp.FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID;
            tmp.FEVER_END_DATE = PLAYER_FEVER_END_DATE;
            tmp.TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY;
            tmp.CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM;
            tmp.SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM;
            tmp.CARPENTER_POSITION = PLAYER_CARPENTER_POSITION;
            tmp.TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG;
            tmp.SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP;
            tmp.LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT;
            tmp.VIP_LEVEL = PLAYER_VIP_LEVEL;
            tmp.VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG;
            tmp.FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM;
            tmp.FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM;
            tmp.FREE_DIG_NUM = PLAYER_FREE_DIG_NUM;
            tmp.FREE_PVP_NUM = PLAYER_FREE_PVP_NUM;
            tmp.FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG;
            tmp.BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID;
            tmp.BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG;
            tmp.KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP;
            tmp.BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG;
            tmp.SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM;
            tmp.BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM;
            tmp.JEWEL_FREE = PLAYER_JEWEL_FREE;
            tmp.JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED;
            tmp.SHOW_DLG = PLAYER_SHOW_DLG;
        }
        return tmp;
    }

    /// <summary>
    /// Returns the TREASURE_BOX_ pair without checking it. If TYPE has 3 entries and VALUE has 2,
    /// the result carries exactly those arrays.
    /// </summary>
    public S_UT_TREASURE_BOX GET_TREASURE_BOX()
    {
        S_UT_TREASURE_BOX tmp = new S_UT_TREASURE_BOX();
        {
            tmp.TYPE = TREASURE_BOX_TYPE;
            tmp.VALUE = TREASURE_BOX_VALUE;
        }
        return tmp;
    }

    /// <summary>
    /// Forwards the six ALBUM_DISCOVER_ arrays. The source field ALBUM_DISCOVER_DISCOVER_ID loses
    /// only its group prefix and lands in DISCOVER_ID.
    /// </summary>
    public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER()
    {
        S_UT_ALBUM_DISCOVER tmp = new S_UT_ALBUM_DISCOVER();
        {
            tmp.DISCOVER_ID = ALBUM_DISCOVER_DISCOVER_ID;
            tmp.REPORT = ALBUM_DISCOVER_REPORT;
            tmp.FISHING_CNT = ALBUM_DISCOVER_FISHING_CNT;
            tmp.TOTAL_LENGTH = ALBUM_DISCOVER_TOTAL_LENGTH;
            tmp.WEIGHT = ALBUM_DISCOVER_WEIGHT;
            tmp.CHART_ID = ALBUM_DISCOVER_CHART_ID;
        }
        return tmp;
    }

    /// <summary>
    /// Wraps the three RUIN_ arrays in a new S_UT_RUIN, each by reference.
    /// </summary>
    public S_UT_RUIN GET_RUIN()
    {
        S_UT_RUIN tmp = new S_UT_RUIN();
        {
            tmp.ID = RUIN_ID;
            tmp.PROGRESS = RUIN_PROGRESS;
            tmp.STATE = RUIN_STATE;
        }
        return tmp;
    }

    /// <summary>
    /// Combines the fleet's scalar position and state with its UID arrays in one S_UT_FLEET. STAY_X
    /// and STAY_Y are ushort, so each coordinate is within 0–65535.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
    {
        S_UT_FLEET tmp = new S_UT_FLEET();
        {
            tmp.POINT_ID = FLEET_POINT_ID;
            tmp.SEAMAP_ID = FLEET_SEAMAP_ID;
            tmp.STAY_X = FLEET_STAY_X;
            tmp.STAY_Y = FLEET_STAY_Y;
            tmp.FORMATION = FLEET_FORMATION;
            tmp.ACTIVE = FLEET_ACTIVE;
            tmp.SHIP_UID = FLEET_SHIP_UID;
            tmp.CAP_UID_AP = FLEET_CAP_UID_AP;
            tmp.CAP_UID_CP = FLEET_CAP_UID_CP;
            tmp.CAP_UID_BP = FLEET_CAP_UID_BP;
            tmp.MORAL = FLEET_MORAL;
            tmp.LAST_PONT_ID = FLEET_LAST_PONT_ID;
            tmp.SNEAK_FLAG = FLEET_SNEAK_FLAG;
            tmp.OFFICER_COLLECTION_ID = FLEET_OFFICER_COLLECTION_ID;
        }
        return tmp;
    }

    /// <summary>
    /// Copies the port details. TRADE_ID is the only reference here, and the other members get
    /// their values copied.
    /// </summary>
    public S_UT_PORTINFO GET_PORTINFO()
    {
        S_UT_PORTINFO tmp = new S_UT_PORTINFO();
        {
            tmp.TRADE_ID = PORTINFO_TRADE_ID;
            tmp.ALLY_NATION_ID = PORTINFO_ALLY_NATION_ID;
            tmp.ENEMY_NATION_ID = PORTINFO_ENEMY_NATION_ID;
            tmp.SEA_DANGER = PORTINFO_SEA_DANGER;
            tmp.FASHION_ID = PORTINFO_FASHION_ID;
            tmp.FIRST_ENTER = PORTINFO_FIRST_ENTER;
            tmp.PERMIT_ENTER = PORTINFO_PERMIT_ENTER;
            tmp.NEED_PEERAGE = PORTINFO_NEED_PEERAGE;
            tmp.ENABLE_WARP = PORTINFO_ENABLE_WARP;
        }
        return tmp;
    }

    /// <summary>
    /// Moves all SHIP_ arrays plus the single REBUILD_LIMIT into one S_UT_SHIP. Per-ship data keeps
    /// its index in every array, so ship i's second part is PARTS2UID[i] and its attack is
    /// ATTACK[i], provided the arrays arrived aligned.
    /// </summary>
    public S_UT_SHIP GET_SHIP()
    {
        S_UT_SHIP tmp = new S_UT_SHIP();
        {
            tmp.UID = SHIP_UID;
            tmp.KIND_ID = SHIP_KIND_ID;
            tmp.NAME = SHIP_NAME;
            tmp.CONDITION = SHIP_CONDITION;
            tmp.CREW = SHIP_CREW;
            tmp.STATE = SHIP_STATE;
            tmp.PRESET_FLAG = SHIP_PRESET_FLAG;
            tmp.MAX__PARTS = SHIP_MAX__PARTS;
            tmp.PARTS1UID = SHIP_PARTS1UID;
            tmp.PARTS2UID = SHIP_PARTS2UID;
            tmp.PARTS3UID = SHIP_PARTS3UID;
            tmp.PARTS4UID = SHIP_PARTS4UID;
            tmp.PARTS5UID = SHIP_PARTS5UID;
            tmp.PARTS6UID = SHIP_PARTS6UID;
            tmp.PARTS7UID = SHIP_PARTS7UID;
            tmp.PARTS8UID = SHIP_PARTS8UID;
            tmp.SYMBOL_COL = SHIP_SYMBOL_COL;
            tmp.SAIL_COL = SHIP_SAIL_COL;
            tmp.BODY_COL = SHIP_BODY_COL;
            tmp.MAX_CARGO = SHIP_MAX_CARGO;
            tmp.MAX_DURABILITY = SHIP_MAX_DURABILITY;
            tmp.MAX_CREW = SHIP_MAX_CREW;
            tmp.MAX_CRUSERANGE = SHIP_MAX_CRUSERANGE;
            tmp.ATTACK = SHIP_ATTACK;
            tmp.DEFENSE = SHIP_DEFENSE;
            tmp.ATTR = SHIP_ATTR;
            tmp.CARGO = SHIP_CARGO;
            tmp.CRUSERANGE = SHIP_CRUSERANGE;
            tmp.WAVE_RESIST_VAL = SHIP_WAVE_RESIST_VAL;
            tmp.SKILL_ID1 = SHIP_SKILL_ID1;
            tmp.SKILL_ID2 = SHIP_SKILL_ID2;
            tmp.SKILL_ID3 = SHIP_SKILL_ID3;
            tmp.EMBLEM_UID = SHIP_EMBLEM_UID;
            tmp.ENHANCE_NUM = SHIP_ENHANCE_NUM;
            tmp.ENHANCE_DUR = SHIP_ENHANCE_DUR;
            tmp.ENHANCE_CRUISE = SHIP_ENHANCE_CRUISE;
            tmp.ENHANCE_CARGO = SHIP_ENHANCE_CARGO;
            tmp.ENHANCE_CREW = SHIP_ENHANCE_CREW;
            tmp.ENHANCE_ATTACK = SHIP_ENHANCE_ATTACK;
            tmp.ENHANCE_DEFENCE = SHIP_ENHANCE_DEFENCE;
            tmp.ENHANCE_DEF_SHORT = SHIP_ENHANCE_DEF_SHORT;
            tmp.ENHANCE_DEF_MIDDLE = SHIP_ENHANCE_DEF_MIDDLE;
            tmp.ENHANCE_DEF_LONG = SHIP_ENHANCE_DEF_LONG;
            tmp.REBUILD_LIMIT = SHIP_REBUILD_LIMIT;
        }
        return tmp;
    }

    /// <summary>
    /// Wraps the TWEET_ pair in a new S_UT_TWEET.
    /// </summary>
    public S_UT_TWEET GET_TWEET()
    {
        S_UT_TWEET tmp = new S_UT_TWEET();
        {
            tmp.TARGET_ID = TWEET_TARGET_ID;
            tmp.CONTENT = TWEET_CONTENT;
        }
        return tmp;
    }

    /// <summary>
    /// Gathers the CARD_ parallel arrays into one S_UT_CARD, each by reference and without
    /// reordering, so index i still refers to the same card in every member.
    /// </summary>
    public S_UT_CARD GET_CARD()
    {
        S_UT_CARD tmp = new S_UT_CARD();
        {
            tmp.UID = CARD_UID;
            tmp.ID = CARD_ID;
            tmp.LV = CARD_LV;
            tmp.BREAK_COUNT = CARD_BREAK_COUNT;
            tmp.DEEDS = CARD_DEEDS;
            tmp.EXP = CARD_EXP;
            tmp.SKILL = CARD_SKILL;
            tmp.SKILL_LV = CARD_SKILL_LV;
            tmp.FLAG = CARD_FLAG;
            tmp.BONUS = CARD_BONUS;
            tmp.BRING_COST = CARD_BRING_COST;
            tmp.AWAKE_COST = CARD_AWAKE_COST;
            tmp.FIRE_NP = CARD_FIRE_NP;
            tmp.LOCK_FLAG = CARD_LOCK_FLAG;
            tmp.SKILL_POINT = CARD_SKILL_POINT;
            tmp.PRESET_FLAG = CARD_PRESET_FLAG;
            tmp.TMSTAMP = CARD_TMSTAMP;
        }
        return tmp;
    }

    /// <summary>
    /// Copies four POINT_BASE_ scalars by value and the INTIMACY array by reference.
    /// </summary>
    public S_UT_POINT_BASE GET_POINT_BASE()
    {
        S_UT_POINT_BASE tmp = new S_UT_POINT_BASE();
        {
            tmp.CITY_LV = POINT_BASE_CITY_LV;
            tmp.INVESTMENT = POINT_BASE_INVESTMENT;
            tmp.ALLIANCE_PORT = POINT_BASE_ALLIANCE_PORT;
            tmp.INTIMACY = POINT_BASE_INTIMACY;
            tmp.INVEST_UNIT = POINT_BASE_INVEST_UNIT;
        }
        return tmp;
    }

    /// <summary>
    /// Copies the four IDLE_ scalars. Every member receives a value copy.
    /// </summary>
    public S_UT_IDLE GET_IDLE()
    {
        S_UT_IDLE tmp = new S_UT_IDLE();
        {
            tmp.ID = IDLE_ID;
            tmp.INTIMACY = IDLE_INTIMACY;
            tmp.JEALOUSY = IDLE_JEALOUSY;
            tmp.ENCOUNTER = IDLE_ENCOUNTER;
        }
        return tmp;
    }

    /// <summary>
    /// Forwards the NOTICE_TWEET_ content and end-date string arrays unchanged.
    /// </summary>
    public S_UT_NOTICE_TWEET GET_NOTICE_TWEET()
    {
        S_UT_NOTICE_TWEET tmp = new S_UT_NOTICE_TWEET();
        {
            tmp.CONTENT = NOTICE_TWEET_CONTENT;
            tmp.END_DATE = NOTICE_TWEET_END_DATE;
        }
        return tmp;
    }

    /// <summary>
    /// Copies every TOOLCAMPAIGN_ array, slot by slot for the eight targets and eight reward
    /// quadruples. Adding a ninth slot would need new fields and matching lines here.
    /// </summary>
    public S_UT_TOOLCAMPAIGN GET_TOOLCAMPAIGN()
    {
        S_UT_TOOLCAMPAIGN tmp = new S_UT_TOOLCAMPAIGN();
        {
            tmp.ID = TOOLCAMPAIGN_ID;
            tmp.TYPE = TOOLCAMPAIGN_TYPE;
            tmp.TITLE = TOOLCAMPAIGN_TITLE;
            tmp.EXPLAIN = TOOLCAMPAIGN_EXPLAIN;
            tmp.SPECIAL_IMAGE_ID = TOOLCAMPAIGN_SPECIAL_IMAGE_ID;
            tmp.DATE_NOTICE = TOOLCAMPAIGN_DATE_NOTICE;
            tmp.DATE_BEGIN = TOOLCAMPAIGN_DATE_BEGIN;
            tmp.DATE_END = TOOLCAMPAIGN_DATE_END;
            tmp.DATE_FINAL = TOOLCAMPAIGN_DATE_FINAL;
            tmp.DATE_UPDATE = TOOLCAMPAIGN_DATE_UPDATE;
            tmp.SPECIAL_NOTICE = TOOLCAMPAIGN_SPECIAL_NOTICE;
            tmp.GROUP_ID = TOOLCAMPAIGN_GROUP_ID;
            tmp.PRIORITY = TOOLCAMPAIGN_PRIORITY;
            tmp.ITEM_PRIORITY = TOOLCAMPAIGN_ITEM_PRIORITY;
            tmp.TARGET1 = TOOLCAMPAIGN_TARGET1;
            tmp.TARGET2 = TOOLCAMPAIGN_TARGET2;
            tmp.TARGET3 = TOOLCAMPAIGN_TARGET3;
            tmp.TARGET4 = TOOLCAMPAIGN_TARGET4;
            tmp.TARGET5 = TOOLCAMPAIGN_TARGET5;
            tmp.TARGET6 = TOOLCAMPAIGN_TARGET6;
            tmp.TARGET7 = TOOLCAMPAIGN_TARGET7;
            tmp.TARGET8 = TOOLCAMPAIGN_TARGET8;
            tmp.REWARD_TYPE1 = TOOLCAMPAIGN_REWARD_TYPE1;
            tmp.REWARD_ID1 = TOOLCAMPAIGN_REWARD_ID1;
            tmp.REWARD_NUM1 = TOOLCAMPAIGN_REWARD_NUM1;
            tmp.REWARD_PROB1 = TOOLCAMPAIGN_REWARD_PROB1;
            tmp.REWARD_TYPE2 = TOOLCAMPAIGN_REWARD_TYPE2;
            tmp.REWARD_ID2 = TOOLCAMPAIGN_REWARD_ID2;
            tmp.REWARD_NUM2 = TOOLCAMPAIGN_REWARD_NUM2;
            tmp.REWARD_PROB2 = TOOLCAMPAIGN_REWARD_PROB2;
            tmp.REWARD_TYPE3 = TOOLCAMPAIGN_REWARD_TYPE3;
            tmp.REWARD_ID3 = TOOLCAMPAIGN_REWARD_ID3;
            tmp.REWARD_NUM3 = TOOLCAMPAIGN_REWARD_NUM3;
            tmp.REWARD_PROB3 = TOOLCAMPAIGN_REWARD_PROB3;
            tmp.REWARD_TYPE4 = TOOLCAMPAIGN_REWARD_TYPE4;
            tmp.REWARD_ID4 = TOOLCAMPAIGN_REWARD_ID4;
            tmp.REWARD_NUM4 = TOOLCAMPAIGN_REWARD_NUM4;
            tmp.REWARD_PROB4 = TOOLCAMPAIGN_REWARD_PROB4;
            tmp.REWARD_TYPE5 = TOOLCAMPAIGN_REWARD_TYPE5;
            tmp.REWARD_ID5 = TOOLCAMPAIGN_REWARD_ID5;
            tmp.REWARD_NUM5 = TOOLCAMPAIGN_REWARD_NUM5;
            tmp.REWARD_PROB5 = TOOLCAMPAIGN_REWARD_PROB5;
            tmp.REWARD_TYPE6 = TOOLCAMPAIGN_REWARD_TYPE6;
            tmp.REWARD_ID6 = TOOLCAMPAIGN_REWARD_ID6;
            tmp.REWARD_NUM6 = TOOLCAMPAIGN_REWARD_NUM6;
            tmp.REWARD_PROB6 = TOOLCAMPAIGN_REWARD_PROB6;
            tmp.REWARD_TYPE7 = TOOLCAMPAIGN_REWARD_TYPE7;
            tmp.REWARD_ID7 = TOOLCAMPAIGN_REWARD_ID7;
            tmp.REWARD_NUM7 = TOOLCAMPAIGN_REWARD_NUM7;
            tmp.REWARD_PROB7 = TOOLCAMPAIGN_REWARD_PROB7;
            tmp.REWARD_TYPE8 = TOOLCAMPAIGN_REWARD_TYPE8;
            tmp.REWARD_ID8 = TOOLCAMPAIGN_REWARD_ID8;
            tmp.REWARD_NUM8 = TOOLCAMPAIGN_REWARD_NUM8;
            tmp.REWARD_PROB8 = TOOLCAMPAIGN_REWARD_PROB8;
            tmp.DIRECT_TRANSIT = TOOLCAMPAIGN_DIRECT_TRANSIT;
            tmp.BTN_TRANSIT1 = TOOLCAMPAIGN_BTN_TRANSIT1;
            tmp.BTN_TRANSIT2 = TOOLCAMPAIGN_BTN_TRANSIT2;
            tmp.BTN_TRANSIT3 = TOOLCAMPAIGN_BTN_TRANSIT3;
        }
        return tmp;
    }

    /// <summary>
    /// Copies the MATCH_BASIC_ scalars by value into a new S_UT_MATCH_BASIC.
    /// </summary>
    public S_UT_MATCH_BASIC GET_MATCH_BASIC()
    {
        S_UT_MATCH_BASIC tmp = new S_UT_MATCH_BASIC();
        {
            tmp.BTL_PT = MATCH_BASIC_BTL_PT;
            tmp.BTL_PT_RECOVER = MATCH_BASIC_BTL_PT_RECOVER;
            tmp.RATING = MATCH_BASIC_RATING;
            tmp.FERVER_KIND = MATCH_BASIC_FERVER_KIND;
            tmp.FERVER_END = MATCH_BASIC_FERVER_END;
            tmp.BTL_SCORE = MATCH_BASIC_BTL_SCORE;
            tmp.BTL_COUNT = MATCH_BASIC_BTL_COUNT;
            tmp.BTL_WIN = MATCH_BASIC_BTL_WIN;
            tmp.BTL_LOSE = MATCH_BASIC_BTL_LOSE;
        }
        return tmp;
    }

    /// <summary>
    /// Returns the ITEM_ pair as one S_UT_ITEM. The length of NUM is not compared with the length
    /// of ID.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
    {
        S_UT_ITEM tmp = new S_UT_ITEM();
        {
            tmp.ID = ITEM_ID;
            tmp.NUM = ITEM_NUM;
        }
        return tmp;
    }

    /// <summary>
    /// Copies the PVP_BASIC_INFO_ scalars, keeping the PLAYER_ and TARGET_ prefixes that remain
    /// after the group prefix is removed.
    /// </summary>
    public S_UT_PVP_BASIC_INFO GET_PVP_BASIC_INFO()
    {
        S_UT_PVP_BASIC_INFO tmp = new S_UT_PVP_BASIC_INFO();
        {
            tmp.PLAYER_RATING = PVP_BASIC_INFO_PLAYER_RATING;
            tmp.TARGET_RATING = PVP_BASIC_INFO_TARGET_RATING;
            tmp.PLAYER_RANK = PVP_BASIC_INFO_PLAYER_RANK;
            tmp.TARGET_RANK = PVP_BASIC_INFO_TARGET_RANK;
            tmp.CHANGE_CNT = PVP_BASIC_INFO_CHANGE_CNT;
            tmp.PLAYER_RANKING = PVP_BASIC_INFO_PLAYER_RANKING;
            tmp.TARGET_RANKING = PVP_BASIC_INFO_TARGET_RANKING;
            tmp.BTL_PT = PVP_BASIC_INFO_BTL_PT;
            tmp.BTL_PT_RECOVER = PVP_BASIC_INFO_BTL_PT_RECOVER;
            tmp.BTL_COUNT = PVP_BASIC_INFO_BTL_COUNT;
            tmp.BTL_WIN = PVP_BASIC_INFO_BTL_WIN;
            tmp.BTL_LOSE = PVP_BASIC_INFO_BTL_LOSE;
            tmp.BTL_DRAW = PVP_BASIC_INFO_BTL_DRAW;
            tmp.HINT_FLAG = PVP_BASIC_INFO_HINT_FLAG;
            tmp.CHANGE_DAILY_LIMIT = PVP_BASIC_INFO_CHANGE_DAILY_LIMIT;
        }
        return tmp;
    }

    /// <summary>
    /// Puts the single kingdom ID beside the three kingdom arrays. The ID is a value copy, and the
    /// arrays are passed as references.
    /// </summary>
    public S_UT_PL_KINGDOM GET_PL_KINGDOM()
    {
        S_UT_PL_KINGDOM tmp = new S_UT_PL_KINGDOM();
        {
            tmp.ID = PL_KINGDOM_ID;
            tmp.INTIMACY = PL_KINGDOM_INTIMACY;
            tmp.CONTRIBUTION = PL_KINGDOM_CONTRIBUTION;
            tmp.PEERAGE = PL_KINGDOM_PEERAGE;
        }
        return tmp;
    }

    /// <summary>
    /// Wraps the LOGIN_BONUS_ pair in a new S_UT_LOGIN_BONUS.
    /// </summary>
    public S_UT_LOGIN_BONUS GET_LOGIN_BONUS()
    {
        S_UT_LOGIN_BONUS tmp = new S_UT_LOGIN_BONUS();
        {
            tmp.ID = LOGIN_BONUS_ID;
            tmp.CNT = LOGIN_BONUS_CNT;
        }
        return tmp;
    }

    /// <summary>
    /// Forwards all five PREMIUM_SERVICE_ arrays. The string times pass through unparsed.
    /// </summary>
    public S_UT_PREMIUM_SERVICE GET_PREMIUM_SERVICE()
    {
        S_UT_PREMIUM_SERVICE tmp = new S_UT_PREMIUM_SERVICE();
        {
            tmp.ID = PREMIUM_SERVICE_ID;
            tmp.COUNT = PREMIUM_SERVICE_COUNT;
            tmp.START_TIME = PREMIUM_SERVICE_START_TIME;
            tmp.END_TIME = PREMIUM_SERVICE_END_TIME;
            tmp.BONUS_RECV = PREMIUM_SERVICE_BONUS_RECV;
        }
        return tmp;
    }

    /// <summary>
    /// Copies the eleven SEA_SEARCH_ scalars, strings included. The tow and salvage fields that
    /// follow the group are not among them.
    /// </summary>
    public S_UT_SEA_SEARCH GET_SEA_SEARCH()
    {
        S_UT_SEA_SEARCH tmp = new S_UT_SEA_SEARCH();
        {
            tmp.SALVAGE_POINT = SEA_SEARCH_SALVAGE_POINT;
            tmp.TOWING_STATUS = SEA_SEARCH_TOWING_STATUS;
            tmp.FISHING_TARGET_ID = SEA_SEARCH_FISHING_TARGET_ID;
            tmp.FISHING_PROGRESS = SEA_SEARCH_FISHING_PROGRESS;
            tmp.FISHING_START_DATE = SEA_SEARCH_FISHING_START_DATE;
            tmp.UNLOCK_CNT = SEA_SEARCH_UNLOCK_CNT;
            tmp.DAILY_FISHING_TREASURE_CNT = SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
            tmp.LAST_FISHING_TREASURE_GET_DATE = SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
            tmp.LENGTH_RATIO = SEA_SEARCH_LENGTH_RATIO;
            tmp.WEIGHT_RATIO = SEA_SEARCH_WEIGHT_RATIO;
            tmp.FISH_CHARACTER = SEA_SEARCH_FISH_CHARACTER;
        }
        return tmp;
    }
}
