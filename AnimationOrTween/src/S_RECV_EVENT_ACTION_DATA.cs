/// <summary>
/// Holds one received packet as a flat set of public fields grouped by name prefix, and offers GET_
/// methods that regroup each prefix into its own S_UT_ object. Each getter builds a new object with
/// an object initializer and copies the fields of one prefix under the same name minus the prefix,
/// so FLEET_STAY_X becomes STAY_X. Nothing is validated, parsed or converted on the way: strings
/// that carry times stay strings, and arrays are handed over without cloning or length checks. The
/// getters share no state beyond these fields and can be called in any order, any number of times.
/// A few fields belong to no getter and are read directly.
/// </summary>
public class S_RECV_EVENT_ACTION_DATA : JSONPack
{
    /// <summary>
    /// The fifteen EVENT_LIST_ arrays are read only by GET_EVENT_LIST, and all fifteen are copied
    /// there. This class never compares their lengths, so any agreement between the index of an ID
    /// and the index of its NAME or BEGIN is up to whoever fills the arrays.
    /// </summary>
    public ushort[] EVENT_LIST_ID;
    public string[] EVENT_LIST_NAME;
    public string[] EVENT_LIST_NOTICE;
    /// <summary>
    /// BEGIN, END, FINAL and the other time-like members are plain strings here, and no code in
    /// this class parses them.
    /// </summary>
    public string[] EVENT_LIST_BEGIN;
    public string[] EVENT_LIST_END;
    public string[] EVENT_LIST_FINAL;
    public byte[] EVENT_LIST_TYPE;
    public byte[] EVENT_LIST_IMAGE;
    public byte[] EVENT_LIST_REWARD_OPEN;
    public string[] EVENT_LIST_COOLDOWN_BEGIN;
    public string[] EVENT_LIST_COOLDOWN_END;
    public byte[] EVENT_LIST_GUILD_REWARD_OPEN;
    public string[] EVENT_LIST_NEXT_ROUND;
    public string[] EVENT_LIST_END_TIME_CURRENT_ROUND;
    public byte[] EVENT_LIST_RESTRICTION;
    /// <summary>
    /// GET_FLEET copies every FLEET_ field: six scalars, then the ship and captain UID arrays, then
    /// morale, last point, sneak flag and the officer collection IDs.
    /// </summary>
    public int FLEET_POINT_ID;
    public byte FLEET_SEAMAP_ID;
    public ushort FLEET_STAY_X;
    public ushort FLEET_STAY_Y;
    public byte FLEET_FORMATION;
    public byte FLEET_ACTIVE;
    /// <summary>
    /// The four UID arrays are ulong. FLEET_SHIP_UID and the three FLEET_CAP_UID_ arrays are
    /// separate arrays, and nothing here checks them against each other.
    /// </summary>
    public ulong[] FLEET_SHIP_UID;
    public ulong[] FLEET_CAP_UID_AP;
    public ulong[] FLEET_CAP_UID_CP;
    public ulong[] FLEET_CAP_UID_BP;
    public byte FLEET_MORAL;
    /// <summary>
    /// The name is spelled LAST_PONT here and on the S_UT_FLEET side, and GET_FLEET maps one to the
    /// other under that spelling.
    /// </summary>
    public int FLEET_LAST_PONT_ID;
    public byte FLEET_SNEAK_FLAG;
    public int[] FLEET_OFFICER_COLLECTION_ID;
    /// <summary>
    /// EVENT_ID and ACTION_ID are read by no getter in this class, so callers read them straight
    /// from the packet. EVENT_ID is a separate field from EVENT_STATE_EVENT_ID, and the two are
    /// never compared or synced here.
    /// </summary>
    public ushort EVENT_ID;
    public byte ACTION_ID;
    /// <summary>
    /// GET_PLAYER copies every PLAYER_ field, from NAME to SHOW_DLG, in declaration order. A new
    /// PLAYER_ field needs a matching line there, or it is silently left out of the returned
    /// object.
    /// </summary>
    public string PLAYER_NAME;
    public string PLAYER_SELF_INTRODUCTION;
    public ushort PLAYER_WATER_NOW;
    /// <summary>
    /// Byte fields such as FOOD_NOW hold only 0 to 255, and ushort fields such as WATER_NOW hold
    /// only 0 to 65535. The getters pass each value through at its declared width.
    /// </summary>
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
    /// PLAYER_BLUE_PRINT (ushort[]), PLAYER_BLUE_PRINT_UID (ulong[]) and PLAYER_BLUE_PRINT_LOCKFLAG
    /// (byte[]) are three separate arrays, and no code in this class pairs them by index.
    /// </summary>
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
    /// <summary>
    /// Although its name contains SYSTEM, this field has the PLAYER_ prefix. GET_PLAYER copies it
    /// as SYSTEM_LEVEL_CAP, and GET_SYSTEM never reads it.
    /// </summary>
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
    /// <summary>
    /// Spelled BLUEPRINT with no underscore, unlike the BLUE_PRINT fields above. GET_PLAYER keeps
    /// each spelling as it stands.
    /// </summary>
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    public ushort PLAYER_JEWEL_FREE;
    public ushort PLAYER_JEWEL_PURCHASED;
    public byte PLAYER_SHOW_DLG;
    /// <summary>
    /// BONUS_COUNTER, REWARD_ID, PRESENT_NUM and VICTORY_CHANCE_TIME belong to no getter and are
    /// read directly from the packet.
    /// </summary>
    public byte BONUS_COUNTER;
    public int REWARD_ID;
    public int PRESENT_NUM;
    public string VICTORY_CHANCE_TIME;
    /// <summary>
    /// Only these three SYSTEM_ fields feed GET_SYSTEM. The server time stays a raw string.
    /// </summary>
    public string SYSTEM_SERVER_TIME;
    public byte SYSTEM_SERIAL_ENABLE;
    public byte SYSTEM_CPU_32BIT_LIMIT;
    /// <summary>
    /// GET_EVENT_STATE copies all twenty-three EVENT_STATE_ fields, with RANK_, POINT_ and REWARD_
    /// each split over the same four categories: DEFEAT, TREASURE, INVEST and CATE.
    /// </summary>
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
    /// <summary>
    /// CLEAR_STEP (ushort[]) and CLEAR_DEGREE (byte[]) are two arrays that are passed on unchanged,
    /// and their lengths are not checked against each other.
    /// </summary>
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
    /// Read only by GET_POINT_BASE. INTIMACY is the one array among its five fields.
    /// </summary>
    public byte POINT_BASE_CITY_LV;
    public ushort POINT_BASE_INVESTMENT;
    public byte POINT_BASE_ALLIANCE_PORT;
    public byte[] POINT_BASE_INTIMACY;
    public ushort POINT_BASE_INVEST_UNIT;
    /// <summary>
    /// The five TRADE_ arrays go to GET_TRADE as they are. SELL and PURCHASE are int[], while ID,
    /// NUM and MAX_CAPACITY are ushort[].
    /// </summary>
    public ushort[] TRADE_ID;
    public ushort[] TRADE_NUM;
    public int[] TRADE_SELL;
    public int[] TRADE_PURCHASE;
    public ushort[] TRADE_MAX_CAPACITY;
    /// <summary>
    /// FEVER_TYPE belongs to no getter. It is separate from PLAYER_FEVER_RUIN_ID and
    /// PLAYER_FEVER_END_DATE, which go through GET_PLAYER.
    /// </summary>
    public byte FEVER_TYPE;
    /// <summary>
    /// SYNC_DP_NOW is a byte (0 to 255), while SYNC_DP_TO_RECOVER is an int. Only GET_SYNC_DP reads
    /// them.
    /// </summary>
    public byte SYNC_DP_NOW;
    public int SYNC_DP_TO_RECOVER;
    /// <summary>
    /// GET_PVP_BASIC_INFO copies all fifteen PVP_BASIC_INFO_ fields. Each PLAYER_/TARGET_ pair
    /// holds two separate values that are never compared here.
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
    /// <summary>
    /// PORTINFO_TRADE_ID is a separate array from TRADE_ID above. GET_PORTINFO copies this one, and
    /// GET_TRADE copies the other.
    /// </summary>
    public ushort[] PORTINFO_TRADE_ID;
    public byte PORTINFO_ALLY_NATION_ID;
    public byte PORTINFO_ENEMY_NATION_ID;
    public byte PORTINFO_SEA_DANGER;
    public ushort PORTINFO_FASHION_ID;
    public byte PORTINFO_FIRST_ENTER;
    public byte PORTINFO_PERMIT_ENTER;
    public byte PORTINFO_NEED_PEERAGE;
    public byte PORTINFO_ENABLE_WARP;
    /// <summary>
    /// The four EXCURSION_SPECIAL_ fields feed GET_EXCURSION_SPECIAL. BEGIN, END and IMAGE_URL are
    /// kept as raw strings.
    /// </summary>
    public byte EXCURSION_SPECIAL_ID;
    public string EXCURSION_SPECIAL_BEGIN;
    public string EXCURSION_SPECIAL_END;
    public string EXCURSION_SPECIAL_IMAGE_URL;

    /// <summary>
    /// Builds a new S_UT_EVENT_LIST by assigning each EVENT_LIST_ array to the member of the same
    /// name minus the prefix. Arrays are not cloned, and null arrays go through as null.
    /// </summary>
    public S_UT_EVENT_LIST GET_EVENT_LIST()
        {
            return new S_UT_EVENT_LIST()
            {
                ID = this.EVENT_LIST_ID,
                NAME = this.EVENT_LIST_NAME,
                NOTICE = this.EVENT_LIST_NOTICE,
                BEGIN = this.EVENT_LIST_BEGIN,
                END = this.EVENT_LIST_END,
                FINAL = this.EVENT_LIST_FINAL,
                TYPE = this.EVENT_LIST_TYPE,
                IMAGE = this.EVENT_LIST_IMAGE,
                REWARD_OPEN = this.EVENT_LIST_REWARD_OPEN,
                COOLDOWN_BEGIN = this.EVENT_LIST_COOLDOWN_BEGIN,
                COOLDOWN_END = this.EVENT_LIST_COOLDOWN_END,
                GUILD_REWARD_OPEN = this.EVENT_LIST_GUILD_REWARD_OPEN,
                NEXT_ROUND = this.EVENT_LIST_NEXT_ROUND,
                END_TIME_CURRENT_ROUND = this.EVENT_LIST_END_TIME_CURRENT_ROUND,
                RESTRICTION = this.EVENT_LIST_RESTRICTION,
            };
        }
    /// <summary>
    /// Builds a new S_UT_FLEET from the FLEET_ fields. Scalars are copied by value at call time, so
    /// for example a FLEET_MORAL of 80 returns MORAL 80 even if the field changes afterwards.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
        {
            return new S_UT_FLEET()
            {
                POINT_ID = this.FLEET_POINT_ID,
                SEAMAP_ID = this.FLEET_SEAMAP_ID,
                STAY_X = this.FLEET_STAY_X,
                STAY_Y = this.FLEET_STAY_Y,
                FORMATION = this.FLEET_FORMATION,
                ACTIVE = this.FLEET_ACTIVE,
                SHIP_UID = this.FLEET_SHIP_UID,
                CAP_UID_AP = this.FLEET_CAP_UID_AP,
                CAP_UID_CP = this.FLEET_CAP_UID_CP,
                CAP_UID_BP = this.FLEET_CAP_UID_BP,
                MORAL = this.FLEET_MORAL,
                LAST_PONT_ID = this.FLEET_LAST_PONT_ID,
                SNEAK_FLAG = this.FLEET_SNEAK_FLAG,
                OFFICER_COLLECTION_ID = this.FLEET_OFFICER_COLLECTION_ID,
            };
        }
    /// <summary>
    /// Builds a new S_UT_PLAYER by copying each PLAYER_ field under its unprefixed name, for
    /// example PLAYER_JEWEL_FREE of 120 returns JEWEL_FREE 120. No totals or other derived values
    /// are computed here.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
        {
            return new S_UT_PLAYER()
            {
                NAME = this.PLAYER_NAME,
                SELF_INTRODUCTION = this.PLAYER_SELF_INTRODUCTION,
                WATER_NOW = this.PLAYER_WATER_NOW,
                WATER_MAX = this.PLAYER_WATER_MAX,
                FOOD_NOW = this.PLAYER_FOOD_NOW,
                FOOD_MAX = this.PLAYER_FOOD_MAX,
                SILVER = this.PLAYER_SILVER,
                MILEAGE = this.PLAYER_MILEAGE,
                WATER_TO_RECOVER = this.PLAYER_WATER_TO_RECOVER,
                LOTTERY_POINT = this.PLAYER_LOTTERY_POINT,
                CARD_MAX_NUM = this.PLAYER_CARD_MAX_NUM,
                CARD_MAX = this.PLAYER_CARD_MAX,
                LEVEL = this.PLAYER_LEVEL,
                MAX_LEVEL = this.PLAYER_MAX_LEVEL,
                EXP = this.PLAYER_EXP,
                EXP_ADD = this.PLAYER_EXP_ADD,
                BLUE_PRINT = this.PLAYER_BLUE_PRINT,
                MATERIAL_SHIP = this.PLAYER_MATERIAL_SHIP,
                MATERIAL_SHIP_MAX = this.PLAYER_MATERIAL_SHIP_MAX,
                MATERIAL_REPAIR = this.PLAYER_MATERIAL_REPAIR,
                DIG_POINT = this.PLAYER_DIG_POINT,
                EXEC_FLAG = this.PLAYER_EXEC_FLAG,
                NOTICE_FREE_LOT = this.PLAYER_NOTICE_FREE_LOT,
                NOTICE_FRIEND_NUM = this.PLAYER_NOTICE_FRIEND_NUM,
                NOTICE_PRESENT_NUM = this.PLAYER_NOTICE_PRESENT_NUM,
                NOTICE_RENTAL_RETURN = this.PLAYER_NOTICE_RENTAL_RETURN,
                NOTICE_DAILY_QUEST = this.PLAYER_NOTICE_DAILY_QUEST,
                NOTICE_BUNDLE_REWARD_NUM = this.PLAYER_NOTICE_BUNDLE_REWARD_NUM,
                NOTICE_SALVAGE_SHOP_RESET = this.PLAYER_NOTICE_SALVAGE_SHOP_RESET,
                FEVER_RUIN_ID = this.PLAYER_FEVER_RUIN_ID,
                FEVER_END_DATE = this.PLAYER_FEVER_END_DATE,
                TOTAL_LOGIN_DAY = this.PLAYER_TOTAL_LOGIN_DAY,
                CARD_STOCK_MAX_NUM = this.PLAYER_CARD_STOCK_MAX_NUM,
                SHIP_STOCK_MAX_NUM = this.PLAYER_SHIP_STOCK_MAX_NUM,
                CARPENTER_POSITION = this.PLAYER_CARPENTER_POSITION,
                TUTORIAL_FLAG = this.PLAYER_TUTORIAL_FLAG,
                SYSTEM_LEVEL_CAP = this.PLAYER_SYSTEM_LEVEL_CAP,
                LADDER_PVP_HINT = this.PLAYER_LADDER_PVP_HINT,
                VIP_LEVEL = this.PLAYER_VIP_LEVEL,
                VIP_FREE_FLAG = this.PLAYER_VIP_FREE_FLAG,
                FREE_VITAL_NUM = this.PLAYER_FREE_VITAL_NUM,
                FREE_GACHA_NUM = this.PLAYER_FREE_GACHA_NUM,
                FREE_DIG_NUM = this.PLAYER_FREE_DIG_NUM,
                FREE_PVP_NUM = this.PLAYER_FREE_PVP_NUM,
                FIRST_CHARGE_FLAG = this.PLAYER_FIRST_CHARGE_FLAG,
                BLUE_PRINT_UID = this.PLAYER_BLUE_PRINT_UID,
                BLUE_PRINT_LOCKFLAG = this.PLAYER_BLUE_PRINT_LOCKFLAG,
                KEYMAP_COMMAND_STEP = this.PLAYER_KEYMAP_COMMAND_STEP,
                BEGINNER_CHALLENGE_FLAG = this.PLAYER_BEGINNER_CHALLENGE_FLAG,
                SHIP_PART_STOCK_MAX_NUM = this.PLAYER_SHIP_PART_STOCK_MAX_NUM,
                BLUEPRINT_STOCK_MAX_NUM = this.PLAYER_BLUEPRINT_STOCK_MAX_NUM,
                JEWEL_FREE = this.PLAYER_JEWEL_FREE,
                JEWEL_PURCHASED = this.PLAYER_JEWEL_PURCHASED,
                SHOW_DLG = this.PLAYER_SHOW_DLG,
            };
        }
    /// <summary>
    /// Builds a new S_UT_SYSTEM from the three SYSTEM_ fields. A string field never assigned stays
    /// at the C# default, null, and is passed through that way.
    /// </summary>
    public S_UT_SYSTEM GET_SYSTEM()
        {
            return new S_UT_SYSTEM()
            {
                SERVER_TIME = this.SYSTEM_SERVER_TIME,
                SERIAL_ENABLE = this.SYSTEM_SERIAL_ENABLE,
                CPU_32BIT_LIMIT = this.SYSTEM_CPU_32BIT_LIMIT,
            };
        }
    /// <summary>
    /// Builds a new S_UT_EVENT_STATE from every EVENT_STATE_ field. For example, an
    /// EVENT_STATE_RANK_TOTAL of 5 and an EVENT_STATE_POINT_DEFEAT of 300 return RANK_TOTAL 5 and
    /// POINT_DEFEAT 300.
    /// </summary>
    public S_UT_EVENT_STATE GET_EVENT_STATE()
        {
            return new S_UT_EVENT_STATE()
            {
                EVENT_ID = this.EVENT_STATE_EVENT_ID,
                RANK_TOTAL = this.EVENT_STATE_RANK_TOTAL,
                RANK_DEFEAT = this.EVENT_STATE_RANK_DEFEAT,
                RANK_TREASURE = this.EVENT_STATE_RANK_TREASURE,
                RANK_INVEST = this.EVENT_STATE_RANK_INVEST,
                RANK_CATE = this.EVENT_STATE_RANK_CATE,
                POINT_DEFEAT = this.EVENT_STATE_POINT_DEFEAT,
                POINT_TREASURE = this.EVENT_STATE_POINT_TREASURE,
                POINT_INVEST = this.EVENT_STATE_POINT_INVEST,
                POINT_CATE = this.EVENT_STATE_POINT_CATE,
                REWARD_DEFEAT = this.EVENT_STATE_REWARD_DEFEAT,
                REWARD_TREASURE = this.EVENT_STATE_REWARD_TREASURE,
                REWARD_INVEST = this.EVENT_STATE_REWARD_INVEST,
                REWARD_CATE = this.EVENT_STATE_REWARD_CATE,
                CLEAR_STEP = this.EVENT_STATE_CLEAR_STEP,
                CLEAR_DEGREE = this.EVENT_STATE_CLEAR_DEGREE,
                REWARD_RANKING = this.EVENT_STATE_REWARD_RANKING,
                V_COUNTER = this.EVENT_STATE_V_COUNTER,
                EVENT_LOT_POINT = this.EVENT_STATE_EVENT_LOT_POINT,
                BOX_STEP = this.EVENT_STATE_BOX_STEP,
                LIMITED_ITEM_NUM = this.EVENT_STATE_LIMITED_ITEM_NUM,
                RAID_BOSS_REWARD = this.EVENT_STATE_RAID_BOSS_REWARD,
                ENHANCE_FLAG = this.EVENT_STATE_ENHANCE_FLAG,
            };
        }
    /// <summary>
    /// Builds a new S_UT_POINT_BASE from the five POINT_BASE_ fields, copied unchanged.
    /// </summary>
    public S_UT_POINT_BASE GET_POINT_BASE()
        {
            return new S_UT_POINT_BASE()
            {
                CITY_LV = this.POINT_BASE_CITY_LV,
                INVESTMENT = this.POINT_BASE_INVESTMENT,
                ALLIANCE_PORT = this.POINT_BASE_ALLIANCE_PORT,
                INTIMACY = this.POINT_BASE_INTIMACY,
                INVEST_UNIT = this.POINT_BASE_INVEST_UNIT,
            };
        }
    /// <summary>
    /// Builds a new S_UT_TRADE from the five TRADE_ arrays, assigned without cloning or any check
    /// that their lengths match.
    /// </summary>
    public S_UT_TRADE GET_TRADE()
        {
            return new S_UT_TRADE()
            {
                ID = this.TRADE_ID,
                NUM = this.TRADE_NUM,
                SELL = this.TRADE_SELL,
                PURCHASE = this.TRADE_PURCHASE,
                MAX_CAPACITY = this.TRADE_MAX_CAPACITY,
            };
        }
    /// <summary>
    /// Builds a new S_UT_SYNC_DP from NOW and TO_RECOVER. A SYNC_DP_NOW of 3 with a
    /// SYNC_DP_TO_RECOVER of 120 returns NOW 3 and TO_RECOVER 120.
    /// </summary>
    public S_UT_SYNC_DP GET_SYNC_DP()
        {
            return new S_UT_SYNC_DP()
            {
                NOW = this.SYNC_DP_NOW,
                TO_RECOVER = this.SYNC_DP_TO_RECOVER,
            };
        }
    /// <summary>
    /// Builds a new S_UT_PVP_BASIC_INFO. The win, loss and draw counts are copied as given, and
    /// nothing checks them against BTL_COUNT.
    /// </summary>
    public S_UT_PVP_BASIC_INFO GET_PVP_BASIC_INFO()
        {
            return new S_UT_PVP_BASIC_INFO()
            {
                PLAYER_RATING = this.PVP_BASIC_INFO_PLAYER_RATING,
                TARGET_RATING = this.PVP_BASIC_INFO_TARGET_RATING,
                PLAYER_RANK = this.PVP_BASIC_INFO_PLAYER_RANK,
                TARGET_RANK = this.PVP_BASIC_INFO_TARGET_RANK,
                CHANGE_CNT = this.PVP_BASIC_INFO_CHANGE_CNT,
                PLAYER_RANKING = this.PVP_BASIC_INFO_PLAYER_RANKING,
                TARGET_RANKING = this.PVP_BASIC_INFO_TARGET_RANKING,
                BTL_PT = this.PVP_BASIC_INFO_BTL_PT,
                BTL_PT_RECOVER = this.PVP_BASIC_INFO_BTL_PT_RECOVER,
                BTL_COUNT = this.PVP_BASIC_INFO_BTL_COUNT,
                BTL_WIN = this.PVP_BASIC_INFO_BTL_WIN,
                BTL_LOSE = this.PVP_BASIC_INFO_BTL_LOSE,
                BTL_DRAW = this.PVP_BASIC_INFO_BTL_DRAW,
                HINT_FLAG = this.PVP_BASIC_INFO_HINT_FLAG,
                CHANGE_DAILY_LIMIT = this.PVP_BASIC_INFO_CHANGE_DAILY_LIMIT,
            };
        }
    /// <summary>
    /// Builds a new S_UT_PORTINFO from the PORTINFO_ fields, with its TRADE_ID taken from
    /// PORTINFO_TRADE_ID, not from TRADE_ID.
    /// </summary>
    public S_UT_PORTINFO GET_PORTINFO()
        {
            return new S_UT_PORTINFO()
            {
                TRADE_ID = this.PORTINFO_TRADE_ID,
                ALLY_NATION_ID = this.PORTINFO_ALLY_NATION_ID,
                ENEMY_NATION_ID = this.PORTINFO_ENEMY_NATION_ID,
                SEA_DANGER = this.PORTINFO_SEA_DANGER,
                FASHION_ID = this.PORTINFO_FASHION_ID,
                FIRST_ENTER = this.PORTINFO_FIRST_ENTER,
                PERMIT_ENTER = this.PORTINFO_PERMIT_ENTER,
                NEED_PEERAGE = this.PORTINFO_NEED_PEERAGE,
                ENABLE_WARP = this.PORTINFO_ENABLE_WARP,
            };
        }
    /// <summary>
    /// Builds a new S_UT_EXCURSION_SPECIAL from the four EXCURSION_SPECIAL_ fields. The same method
    /// and fields appear in S_RECV_EVENT_READY_DATA.
    /// </summary>
    public S_UT_EXCURSION_SPECIAL GET_EXCURSION_SPECIAL()
        {
            return new S_UT_EXCURSION_SPECIAL()
            {
                ID = this.EXCURSION_SPECIAL_ID,
                BEGIN = this.EXCURSION_SPECIAL_BEGIN,
                END = this.EXCURSION_SPECIAL_END,
                IMAGE_URL = this.EXCURSION_SPECIAL_IMAGE_URL,
            };
        }
}
