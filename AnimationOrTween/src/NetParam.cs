/// <summary>
/// Holds the flat, prefix-named fields of three receive packets and regroups them into S_UT_
/// objects on request. Each class keeps its values as public fields whose prefix, such as
/// HOMEBASE_, PLAYER_, CARD_ or SHIP_, names a group. Each GET_ method builds a new S_UT_ object by
/// dropping that prefix, so HOMEBASE_FACILITY_LV becomes LV. The getters only read fields, so they
/// can run in any order and more than once. They give meaningful values only after the fields are
/// filled, since unfilled fields hold zero or null. The card mapping is written out in full in all
/// three classes.
/// </summary>
public class S_RECV_HOMEBASE_ACTION_DATA : JSONPack
{
    /// <summary>
    /// The constructor sets nothing, so every field starts at its C# default until it is assigned
    /// from outside this class: 0 for the numeric fields and null for the strings and arrays.
    /// </summary>
    public S_RECV_HOMEBASE_ACTION_DATA()
    {
    }

    /// <summary>
    /// RESULT stays on the packet: none of the GET_ methods below copies it into a grouped object,
    /// so callers that need it read this field directly.
    /// </summary>
    public byte RESULT;
    public ulong HOMEBASE_UID;
    public ushort HOMEBASE_POINT_BASE_ID;
    public ushort HOMEBASE_RELOCATE_POINT_BASE_ID;
    public byte HOMEBASE_LV;
    public ushort HOMEBASE_COST;
    /// <summary>
    /// MAX_COST and ADDITIONAL_MAX_COST travel as two separate ushort values, each limited to 0 to
    /// 65535. GET_HOMEBASE does not add them, so 100 and 20 arrive as 100 and 20 rather than 120.
    /// </summary>
    public ushort HOMEBASE_MAX_COST;
    public ushort HOMEBASE_ADDITIONAL_MAX_COST;
    public byte HOMEBASE_FACTORY_NUM;
    public byte HOMEBASE_MAX_FACTORY_NUM;
    /// <summary>
    /// Dates here and below are kept as raw strings and no field in this file is parsed. A badly
    /// formed date therefore passes through every GET_ method without error and surfaces only where
    /// a caller interprets it.
    /// </summary>
    public string HOMEBASE_UPDATE_END_DATE;
    public string HOMEBASE_LAST_LOGIN_DATE;
    public byte HOMEBASE_STATE;
    public byte HOMEBASE_FACILITY_NUM;
    public byte HOMEBASE_MAX_FACILITY_NUM;
    public byte HOMEBASE_ADDITIONAL_MAX_FACILITY_NUM;
    /// <summary>
    /// Unlike the scalar HOMEBASE_ fields above, the facility values are arrays.
    /// GET_HOMEBASE_FACILITY strips the whole HOMEBASE_FACILITY_ prefix, which is why
    /// HOMEBASE_FACILITY_FACILITY_TYPE maps to FACILITY_TYPE and HOMEBASE_FACILITY_LV maps to LV.
    /// </summary>
    public byte[] HOMEBASE_FACILITY_FACILITY_TYPE;
    public int[] HOMEBASE_FACILITY_FACILITY_VALUE;
    public byte[] HOMEBASE_FACILITY_FACILITY_STATUS;
    public byte[] HOMEBASE_FACILITY_LV;
    public string[] HOMEBASE_FACILITY_UPDATE_START_DATE;
    public string[] HOMEBASE_FACILITY_UPDATE_END_DATE;
    public byte HOMEBASE_CONQUEST_CATEGORY;
    public ushort HOMEBASE_CONQUEST_AREA_ID;
    public ushort HOMEBASE_CONQUEST_POINT_ID;
    public ulong HOMEBASE_CONQUEST_SHIP_UID;
    /// <summary>
    /// The five conquest officer slots are separate scalar fields rather than an array.
    /// GET_HOMEBASE_CONQUEST maps each one by its numeric suffix, from
    /// HOMEBASE_CONQUEST_OFFICER_UID1 to OFFICER_UID1 through UID5 to OFFICER_UID5.
    /// </summary>
    public ulong HOMEBASE_CONQUEST_OFFICER_UID1;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID2;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID3;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID4;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID5;
    public string HOMEBASE_CONQUEST_BEGIN_DATE;
    public string HOMEBASE_CONQUEST_END_DATE;
    public byte HOMEBASE_CONQUEST_STATE;
    public string PLAYER_NAME;
    public string PLAYER_SELF_INTRODUCTION;
    /// <summary>
    /// PLAYER_ fields mix widths: the water values are ushort (0 to 65535) while the food values
    /// are byte (0 to 255), so PLAYER_FOOD_NOW cannot hold 256. GET_PLAYER copies each field into
    /// the member of the same name without the PLAYER_ prefix.
    /// </summary>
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
    /// <summary>
    /// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are three
    /// independent arrays with different element types. Nothing in this class compares their
    /// lengths or ties an index in one to an index in another.
    /// </summary>
    public ulong[] PLAYER_BLUE_PRINT_UID;
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
    public byte PLAYER_KEYMAP_COMMAND_STEP;
    public int PLAYER_BEGINNER_CHALLENGE_FLAG;
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    /// <summary>
    /// Free and purchased jewels are kept as two ushort counts and copied separately, and no total
    /// is formed in this class.
    /// </summary>
    public ushort PLAYER_JEWEL_FREE;
    public ushort PLAYER_JEWEL_PURCHASED;
    public byte PLAYER_SHOW_DLG;
    /// <summary>
    /// ITEM_ID and ITEM_NUM are read only by GET_ITEM, which places them side by side in S_UT_ITEM
    /// without checking that they are non-null or of equal length.
    /// </summary>
    public ushort[] ITEM_ID;
    public ushort[] ITEM_NUM;
    /// <summary>
    /// The server time arrives as a string and reaches S_UT_SYSTEM unparsed, together with the two
    /// byte flags that follow.
    /// </summary>
    public string SYSTEM_SERVER_TIME;
    public byte SYSTEM_SERIAL_ENABLE;
    public byte SYSTEM_CPU_32BIT_LIMIT;
    /// <summary>
    /// The five TRADE_ arrays use different element types: ushort for ids, counts and capacity, and
    /// int for the sell and purchase values. GET_TRADE keeps those types unchanged.
    /// </summary>
    public ushort[] TRADE_ID;
    public ushort[] TRADE_NUM;
    public int[] TRADE_SELL;
    public int[] TRADE_PURCHASE;
    public ushort[] TRADE_MAX_CAPACITY;
    /// <summary>
    /// The HOMEBASE_OFFICER_ arrays also appear with the same names and types in
    /// S_RECV_HOMEBASE_OFFICER_SETTING_DATA, and both classes map them the same way in
    /// GET_HOMEBASE_OFFICER.
    /// </summary>
    public byte[] HOMEBASE_OFFICER_CATEGORY;
    public ulong[] HOMEBASE_OFFICER_UID;
    public ushort[] HOMEBASE_OFFICER_CARD_ID;
    public byte[] HOMEBASE_OFFICER_BONUS_TYPE;
    public ulong[] HOMEBASE_OFFICER_BONUS_VALUE;
    /// <summary>
    /// This CARD_ block is repeated field for field in the two classes below. Adding or renaming a
    /// card field means changing all three blocks and all three GET_CARD methods so that S_UT_CARD
    /// is filled the same way from each packet.
    /// </summary>
    public ulong[] CARD_UID;
    public int[] CARD_ID;
    public byte[] CARD_LV;
    public byte[] CARD_BREAK_COUNT;
    public byte[] CARD_DEEDS;
    public ushort[] CARD_EXP;
    public ushort[] CARD_SKILL;
    public byte[] CARD_SKILL_LV;
    public byte[] CARD_FLAG;
    public byte[] CARD_BONUS;
    public byte[] CARD_BRING_COST;
    public int[] CARD_AWAKE_COST;
    public ushort[] CARD_FIRE_NP;
    public byte[] CARD_LOCK_FLAG;
    public byte[] CARD_SKILL_POINT;
    public byte[] CARD_PRESET_FLAG;
    public int[] CARD_TMSTAMP;
    /// <summary>
    /// RECIPE_ID is a single byte, so recipe ids held here run from 0 to 255. GET_RECIPE carries it
    /// together with the start and end time strings and RECIPE_RECV.
    /// </summary>
    public byte RECIPE_ID;
    public string RECIPE_START_TIME;
    public string RECIPE_END_TIME;
    public byte RECIPE_RECV;
    public byte[] RECIPE_LIST;
    /// <summary>
    /// The QUEST_ arrays go to GET_QUEST, which drops the QUEST_ prefix, so QUEST_CLEAR_ID becomes
    /// CLEAR_ID and QUEST_ACCEPT_DATE becomes ACCEPT_DATE.
    /// </summary>
    public int[] QUEST_ID;
    public byte[] QUEST_PROC;
    public byte[] QUEST_RESULT;
    public ushort[] QUEST_PARAM;
    public int[] QUEST_CLEAR_ID;
    public string[] QUEST_ACCEPT_DATE;
    public int[] CANCEL_ID;

    /// <summary>
    /// Builds a new S_UT_HOMEBASE from the scalar HOMEBASE_ fields only, leaving facility, conquest
    /// and officer values to their own GET_ methods. Each call creates a fresh object, so two calls
    /// give two distinct instances.
    /// </summary>
    public S_UT_HOMEBASE GET_HOMEBASE()
    {
        return new S_UT_HOMEBASE
        {
            UID = this.HOMEBASE_UID,
            POINT_BASE_ID = this.HOMEBASE_POINT_BASE_ID,
            RELOCATE_POINT_BASE_ID = this.HOMEBASE_RELOCATE_POINT_BASE_ID,
            LV = this.HOMEBASE_LV,
            COST = this.HOMEBASE_COST,
            MAX_COST = this.HOMEBASE_MAX_COST,
            ADDITIONAL_MAX_COST = this.HOMEBASE_ADDITIONAL_MAX_COST,
            FACTORY_NUM = this.HOMEBASE_FACTORY_NUM,
            MAX_FACTORY_NUM = this.HOMEBASE_MAX_FACTORY_NUM,
            UPDATE_END_DATE = this.HOMEBASE_UPDATE_END_DATE,
            LAST_LOGIN_DATE = this.HOMEBASE_LAST_LOGIN_DATE,
            STATE = this.HOMEBASE_STATE,
            FACILITY_NUM = this.HOMEBASE_FACILITY_NUM,
            MAX_FACILITY_NUM = this.HOMEBASE_MAX_FACILITY_NUM,
            ADDITIONAL_MAX_FACILITY_NUM = this.HOMEBASE_ADDITIONAL_MAX_FACILITY_NUM,
        };
    }
    /// <summary>
    /// Builds S_UT_HOMEBASE_FACILITY from the six facility arrays. No element is read and no length
    /// or null is checked, so an array the packet never received is passed on as null.
    /// </summary>
    public S_UT_HOMEBASE_FACILITY GET_HOMEBASE_FACILITY()
    {
        return new S_UT_HOMEBASE_FACILITY
        {
            FACILITY_TYPE = this.HOMEBASE_FACILITY_FACILITY_TYPE,
            FACILITY_VALUE = this.HOMEBASE_FACILITY_FACILITY_VALUE,
            FACILITY_STATUS = this.HOMEBASE_FACILITY_FACILITY_STATUS,
            LV = this.HOMEBASE_FACILITY_LV,
            UPDATE_START_DATE = this.HOMEBASE_FACILITY_UPDATE_START_DATE,
            UPDATE_END_DATE = this.HOMEBASE_FACILITY_UPDATE_END_DATE,
        };
    }
    /// <summary>
    /// Builds S_UT_HOMEBASE_CONQUEST from the conquest scalars.
    /// S_RECV_HOMEBASE_CONQUEST_SETTING_DATA has a method of the same name with the same mappings,
    /// so the two must change together.
    /// </summary>
    public S_UT_HOMEBASE_CONQUEST GET_HOMEBASE_CONQUEST()
    {
        return new S_UT_HOMEBASE_CONQUEST
        {
            CATEGORY = this.HOMEBASE_CONQUEST_CATEGORY,
            AREA_ID = this.HOMEBASE_CONQUEST_AREA_ID,
            POINT_ID = this.HOMEBASE_CONQUEST_POINT_ID,
            SHIP_UID = this.HOMEBASE_CONQUEST_SHIP_UID,
            OFFICER_UID1 = this.HOMEBASE_CONQUEST_OFFICER_UID1,
            OFFICER_UID2 = this.HOMEBASE_CONQUEST_OFFICER_UID2,
            OFFICER_UID3 = this.HOMEBASE_CONQUEST_OFFICER_UID3,
            OFFICER_UID4 = this.HOMEBASE_CONQUEST_OFFICER_UID4,
            OFFICER_UID5 = this.HOMEBASE_CONQUEST_OFFICER_UID5,
            BEGIN_DATE = this.HOMEBASE_CONQUEST_BEGIN_DATE,
            END_DATE = this.HOMEBASE_CONQUEST_END_DATE,
            STATE = this.HOMEBASE_CONQUEST_STATE,
        };
    }
    /// <summary>
    /// Maps each PLAYER_ field declared above onto S_UT_PLAYER by removing the PLAYER_ prefix, for
    /// example PLAYER_VIP_LEVEL to VIP_LEVEL. A new PLAYER_ field must be added both to the field
    /// list and to this initializer, or its value never reaches S_UT_PLAYER.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        return new S_UT_PLAYER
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
    /// Pairs ITEM_ID with ITEM_NUM in a new S_UT_ITEM. When the fields were never set, both members
    /// receive null.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
    {
        return new S_UT_ITEM
        {
            ID = this.ITEM_ID,
            NUM = this.ITEM_NUM,
        };
    }
    /// <summary>
    /// Builds S_UT_SYSTEM from the SYSTEM_ fields. SERVER_TIME stays a string, so any clock
    /// comparison has to parse it outside this class.
    /// </summary>
    public S_UT_SYSTEM GET_SYSTEM()
    {
        return new S_UT_SYSTEM
        {
            SERVER_TIME = this.SYSTEM_SERVER_TIME,
            SERIAL_ENABLE = this.SYSTEM_SERIAL_ENABLE,
            CPU_32BIT_LIMIT = this.SYSTEM_CPU_32BIT_LIMIT,
        };
    }
    /// <summary>
    /// Builds S_UT_TRADE from the five TRADE_ arrays by matching names after the TRADE_ prefix, for
    /// example TRADE_MAX_CAPACITY to MAX_CAPACITY.
    /// </summary>
    public S_UT_TRADE GET_TRADE()
    {
        return new S_UT_TRADE
        {
            ID = this.TRADE_ID,
            NUM = this.TRADE_NUM,
            SELL = this.TRADE_SELL,
            PURCHASE = this.TRADE_PURCHASE,
            MAX_CAPACITY = this.TRADE_MAX_CAPACITY,
        };
    }
    /// <summary>
    /// Builds S_UT_HOMEBASE_OFFICER from the officer arrays. HOMEBASE_OFFICER_CARD_ID holds ushort
    /// values while CARD_ID in the card block holds int, so the two id arrays are not
    /// interchangeable without conversion.
    /// </summary>
    public S_UT_HOMEBASE_OFFICER GET_HOMEBASE_OFFICER()
    {
        return new S_UT_HOMEBASE_OFFICER
        {
            CATEGORY = this.HOMEBASE_OFFICER_CATEGORY,
            UID = this.HOMEBASE_OFFICER_UID,
            CARD_ID = this.HOMEBASE_OFFICER_CARD_ID,
            BONUS_TYPE = this.HOMEBASE_OFFICER_BONUS_TYPE,
            BONUS_VALUE = this.HOMEBASE_OFFICER_BONUS_VALUE,
        };
    }
    /// <summary>
    /// Builds S_UT_CARD by copying all seventeen CARD_ arrays under their unprefixed names. Like
    /// the other getters it reads the fields at call time, so a call made before the packet is
    /// filled yields nulls.
    /// </summary>
    public S_UT_CARD GET_CARD()
    {
        return new S_UT_CARD
        {
            UID = this.CARD_UID,
            ID = this.CARD_ID,
            LV = this.CARD_LV,
            BREAK_COUNT = this.CARD_BREAK_COUNT,
            DEEDS = this.CARD_DEEDS,
            EXP = this.CARD_EXP,
            SKILL = this.CARD_SKILL,
            SKILL_LV = this.CARD_SKILL_LV,
            FLAG = this.CARD_FLAG,
            BONUS = this.CARD_BONUS,
            BRING_COST = this.CARD_BRING_COST,
            AWAKE_COST = this.CARD_AWAKE_COST,
            FIRE_NP = this.CARD_FIRE_NP,
            LOCK_FLAG = this.CARD_LOCK_FLAG,
            SKILL_POINT = this.CARD_SKILL_POINT,
            PRESET_FLAG = this.CARD_PRESET_FLAG,
            TMSTAMP = this.CARD_TMSTAMP,
        };
    }
    /// <summary>
    /// Builds S_UT_RECIPE from four scalar RECIPE_ values: a byte id, the start and end time
    /// strings, and the RECV byte.
    /// </summary>
    public S_UT_RECIPE GET_RECIPE()
    {
        return new S_UT_RECIPE
        {
            ID = this.RECIPE_ID,
            START_TIME = this.RECIPE_START_TIME,
            END_TIME = this.RECIPE_END_TIME,
            RECV = this.RECIPE_RECV,
        };
    }
    /// <summary>
    /// Builds S_UT_QUEST from six QUEST_ arrays. QUEST_PARAM is ushort while the id arrays are int,
    /// and these types pass through unchanged.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        return new S_UT_QUEST
        {
            ID = this.QUEST_ID,
            PROC = this.QUEST_PROC,
            RESULT = this.QUEST_RESULT,
            PARAM = this.QUEST_PARAM,
            CLEAR_ID = this.QUEST_CLEAR_ID,
            ACCEPT_DATE = this.QUEST_ACCEPT_DATE,
        };
    }
}

/// <summary>
/// Packet that carries only officer assignment and card arrays. Its two getters repeat the officer
/// and card mappings of S_RECV_HOMEBASE_ACTION_DATA field for field, with no homebase, player or
/// other groups.
/// </summary>
public class S_RECV_HOMEBASE_OFFICER_SETTING_DATA : JSONPack
{
    /// <summary>
    /// Empty constructor, as in the other packets, so every array starts null and RESULT starts at
    /// 0.
    /// </summary>
    public S_RECV_HOMEBASE_OFFICER_SETTING_DATA()
    {
    }

    /// <summary>
    /// RESULT is a byte left on the packet and not copied by either getter.
    /// </summary>
    public byte RESULT;
    public byte[] HOMEBASE_OFFICER_CATEGORY;
    public ulong[] HOMEBASE_OFFICER_UID;
    public ushort[] HOMEBASE_OFFICER_CARD_ID;
    public byte[] HOMEBASE_OFFICER_BONUS_TYPE;
    public ulong[] HOMEBASE_OFFICER_BONUS_VALUE;
    public ulong[] CARD_UID;
    public int[] CARD_ID;
    public byte[] CARD_LV;
    public byte[] CARD_BREAK_COUNT;
    public byte[] CARD_DEEDS;
    public ushort[] CARD_EXP;
    public ushort[] CARD_SKILL;
    public byte[] CARD_SKILL_LV;
    public byte[] CARD_FLAG;
    public byte[] CARD_BONUS;
    public byte[] CARD_BRING_COST;
    public int[] CARD_AWAKE_COST;
    public ushort[] CARD_FIRE_NP;
    public byte[] CARD_LOCK_FLAG;
    public byte[] CARD_SKILL_POINT;
    public byte[] CARD_PRESET_FLAG;
    public int[] CARD_TMSTAMP;

    /// <summary>
    /// Same mapping as GET_HOMEBASE_OFFICER in S_RECV_HOMEBASE_ACTION_DATA, producing a new
    /// S_UT_HOMEBASE_OFFICER on each call.
    /// </summary>
    public S_UT_HOMEBASE_OFFICER GET_HOMEBASE_OFFICER()
    {
        return new S_UT_HOMEBASE_OFFICER
        {
            CATEGORY = this.HOMEBASE_OFFICER_CATEGORY,
            UID = this.HOMEBASE_OFFICER_UID,
            CARD_ID = this.HOMEBASE_OFFICER_CARD_ID,
            BONUS_TYPE = this.HOMEBASE_OFFICER_BONUS_TYPE,
            BONUS_VALUE = this.HOMEBASE_OFFICER_BONUS_VALUE,
        };
    }
    /// <summary>
    /// Same seventeen-field mapping as the other GET_CARD methods, so keep all three copies in step
    /// when S_UT_CARD changes.
    /// </summary>
    public S_UT_CARD GET_CARD()
    {
        return new S_UT_CARD
        {
            UID = this.CARD_UID,
            ID = this.CARD_ID,
            LV = this.CARD_LV,
            BREAK_COUNT = this.CARD_BREAK_COUNT,
            DEEDS = this.CARD_DEEDS,
            EXP = this.CARD_EXP,
            SKILL = this.CARD_SKILL,
            SKILL_LV = this.CARD_SKILL_LV,
            FLAG = this.CARD_FLAG,
            BONUS = this.CARD_BONUS,
            BRING_COST = this.CARD_BRING_COST,
            AWAKE_COST = this.CARD_AWAKE_COST,
            FIRE_NP = this.CARD_FIRE_NP,
            LOCK_FLAG = this.CARD_LOCK_FLAG,
            SKILL_POINT = this.CARD_SKILL_POINT,
            PRESET_FLAG = this.CARD_PRESET_FLAG,
            TMSTAMP = this.CARD_TMSTAMP,
        };
    }
}

/// <summary>
/// Packet that carries conquest settings together with card, ship and fleet data. Besides the
/// shared conquest and card getters, it is the only class here with GET_SHIP and GET_FLEET.
/// </summary>
public class S_RECV_HOMEBASE_CONQUEST_SETTING_DATA : JSONPack
{
    public S_RECV_HOMEBASE_CONQUEST_SETTING_DATA()
    {
    }

    /// <summary>
    /// As in the other packets, RESULT is not passed to any S_UT_ object by this class's getters.
    /// </summary>
    public byte RESULT;
    public byte HOMEBASE_CONQUEST_CATEGORY;
    public ushort HOMEBASE_CONQUEST_AREA_ID;
    public ushort HOMEBASE_CONQUEST_POINT_ID;
    public ulong HOMEBASE_CONQUEST_SHIP_UID;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID1;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID2;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID3;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID4;
    public ulong HOMEBASE_CONQUEST_OFFICER_UID5;
    public string HOMEBASE_CONQUEST_BEGIN_DATE;
    public string HOMEBASE_CONQUEST_END_DATE;
    public byte HOMEBASE_CONQUEST_STATE;
    public ulong[] CARD_UID;
    public int[] CARD_ID;
    public byte[] CARD_LV;
    public byte[] CARD_BREAK_COUNT;
    public byte[] CARD_DEEDS;
    public ushort[] CARD_EXP;
    public ushort[] CARD_SKILL;
    public byte[] CARD_SKILL_LV;
    public byte[] CARD_FLAG;
    public byte[] CARD_BONUS;
    public byte[] CARD_BRING_COST;
    public int[] CARD_AWAKE_COST;
    public ushort[] CARD_FIRE_NP;
    public byte[] CARD_LOCK_FLAG;
    public byte[] CARD_SKILL_POINT;
    public byte[] CARD_PRESET_FLAG;
    public int[] CARD_TMSTAMP;
    /// <summary>
    /// SHIP_ fields are arrays of mixed widths: byte, ushort, int and ulong. GET_SHIP keeps each
    /// array's element type, so a value in SHIP_DEFENSE stays within 0 to 255 while SHIP_ATTACK
    /// allows up to 65535.
    /// </summary>
    public ulong[] SHIP_UID;
    public ushort[] SHIP_KIND_ID;
    public string[] SHIP_NAME;
    public byte[] SHIP_CONDITION;
    public ushort[] SHIP_CREW;
    public byte[] SHIP_STATE;
    public byte[] SHIP_PRESET_FLAG;
    /// <summary>
    /// SHIP_MAX__PARTS and the eight SHIP_PARTSnUID arrays map to MAX__PARTS and PARTS1UID through
    /// PARTS8UID, keeping the double underscore and the numeric suffixes exactly as written.
    /// </summary>
    public byte[] SHIP_MAX__PARTS;
    public ulong[] SHIP_PARTS1UID;
    public ulong[] SHIP_PARTS2UID;
    public ulong[] SHIP_PARTS3UID;
    public ulong[] SHIP_PARTS4UID;
    public ulong[] SHIP_PARTS5UID;
    public ulong[] SHIP_PARTS6UID;
    public ulong[] SHIP_PARTS7UID;
    public ulong[] SHIP_PARTS8UID;
    public int[] SHIP_SYMBOL_COL;
    public int[] SHIP_SAIL_COL;
    public int[] SHIP_BODY_COL;
    public ushort[] SHIP_MAX_CARGO;
    public ushort[] SHIP_MAX_DURABILITY;
    public ushort[] SHIP_MAX_CREW;
    public byte[] SHIP_MAX_CRUSERANGE;
    public ushort[] SHIP_ATTACK;
    public byte[] SHIP_DEFENSE;
    public byte[] SHIP_ATTR;
    public ushort[] SHIP_CARGO;
    public ushort[] SHIP_CRUSERANGE;
    public byte[] SHIP_WAVE_RESIST_VAL;
    public ushort[] SHIP_SKILL_ID1;
    public ushort[] SHIP_SKILL_ID2;
    public ushort[] SHIP_SKILL_ID3;
    public ulong[] SHIP_EMBLEM_UID;
    public int[] SHIP_ENHANCE_NUM;
    public int[] SHIP_ENHANCE_DUR;
    public int[] SHIP_ENHANCE_CRUISE;
    public int[] SHIP_ENHANCE_CARGO;
    public int[] SHIP_ENHANCE_CREW;
    public int[] SHIP_ENHANCE_ATTACK;
    public int[] SHIP_ENHANCE_DEFENCE;
    public int[] SHIP_ENHANCE_DEF_SHORT;
    public int[] SHIP_ENHANCE_DEF_MIDDLE;
    public int[] SHIP_ENHANCE_DEF_LONG;
    /// <summary>
    /// SHIP_REBUILD_LIMIT is a single int, not an array like the other SHIP_ fields, and GET_SHIP
    /// copies it as one value into REBUILD_LIMIT.
    /// </summary>
    public int SHIP_REBUILD_LIMIT;
    /// <summary>
    /// The FLEET_ group mixes scalars for position, formation and state with arrays of ship and
    /// captain uids. FLEET_STAY_X and FLEET_STAY_Y are ushort, so each coordinate held here lies in
    /// 0 to 65535.
    /// </summary>
    public int FLEET_POINT_ID;
    public byte FLEET_SEAMAP_ID;
    public ushort FLEET_STAY_X;
    public ushort FLEET_STAY_Y;
    public byte FLEET_FORMATION;
    public byte FLEET_ACTIVE;
    public ulong[] FLEET_SHIP_UID;
    public ulong[] FLEET_CAP_UID_AP;
    public ulong[] FLEET_CAP_UID_CP;
    public ulong[] FLEET_CAP_UID_BP;
    public byte FLEET_MORAL;
    public int FLEET_LAST_PONT_ID;
    public byte FLEET_SNEAK_FLAG;
    public int[] FLEET_OFFICER_COLLECTION_ID;

    /// <summary>
    /// Identical to GET_HOMEBASE_CONQUEST in S_RECV_HOMEBASE_ACTION_DATA, so both yield equal
    /// member values whenever their HOMEBASE_CONQUEST_ fields match.
    /// </summary>
    public S_UT_HOMEBASE_CONQUEST GET_HOMEBASE_CONQUEST()
    {
        return new S_UT_HOMEBASE_CONQUEST
        {
            CATEGORY = this.HOMEBASE_CONQUEST_CATEGORY,
            AREA_ID = this.HOMEBASE_CONQUEST_AREA_ID,
            POINT_ID = this.HOMEBASE_CONQUEST_POINT_ID,
            SHIP_UID = this.HOMEBASE_CONQUEST_SHIP_UID,
            OFFICER_UID1 = this.HOMEBASE_CONQUEST_OFFICER_UID1,
            OFFICER_UID2 = this.HOMEBASE_CONQUEST_OFFICER_UID2,
            OFFICER_UID3 = this.HOMEBASE_CONQUEST_OFFICER_UID3,
            OFFICER_UID4 = this.HOMEBASE_CONQUEST_OFFICER_UID4,
            OFFICER_UID5 = this.HOMEBASE_CONQUEST_OFFICER_UID5,
            BEGIN_DATE = this.HOMEBASE_CONQUEST_BEGIN_DATE,
            END_DATE = this.HOMEBASE_CONQUEST_END_DATE,
            STATE = this.HOMEBASE_CONQUEST_STATE,
        };
    }
    /// <summary>
    /// Third copy of the card mapping, reading only this packet's CARD_ arrays.
    /// </summary>
    public S_UT_CARD GET_CARD()
    {
        return new S_UT_CARD
        {
            UID = this.CARD_UID,
            ID = this.CARD_ID,
            LV = this.CARD_LV,
            BREAK_COUNT = this.CARD_BREAK_COUNT,
            DEEDS = this.CARD_DEEDS,
            EXP = this.CARD_EXP,
            SKILL = this.CARD_SKILL,
            SKILL_LV = this.CARD_SKILL_LV,
            FLAG = this.CARD_FLAG,
            BONUS = this.CARD_BONUS,
            BRING_COST = this.CARD_BRING_COST,
            AWAKE_COST = this.CARD_AWAKE_COST,
            FIRE_NP = this.CARD_FIRE_NP,
            LOCK_FLAG = this.CARD_LOCK_FLAG,
            SKILL_POINT = this.CARD_SKILL_POINT,
            PRESET_FLAG = this.CARD_PRESET_FLAG,
            TMSTAMP = this.CARD_TMSTAMP,
        };
    }
    /// <summary>
    /// Builds S_UT_SHIP from the SHIP_ fields by dropping the SHIP_ prefix, so
    /// SHIP_ENHANCE_DEF_LONG becomes ENHANCE_DEF_LONG. The scalar SHIP_REBUILD_LIMIT is included
    /// alongside the arrays, and no array is indexed or checked.
    /// </summary>
    public S_UT_SHIP GET_SHIP()
    {
        return new S_UT_SHIP
        {
            UID = this.SHIP_UID,
            KIND_ID = this.SHIP_KIND_ID,
            NAME = this.SHIP_NAME,
            CONDITION = this.SHIP_CONDITION,
            CREW = this.SHIP_CREW,
            STATE = this.SHIP_STATE,
            PRESET_FLAG = this.SHIP_PRESET_FLAG,
            MAX__PARTS = this.SHIP_MAX__PARTS,
            PARTS1UID = this.SHIP_PARTS1UID,
            PARTS2UID = this.SHIP_PARTS2UID,
            PARTS3UID = this.SHIP_PARTS3UID,
            PARTS4UID = this.SHIP_PARTS4UID,
            PARTS5UID = this.SHIP_PARTS5UID,
            PARTS6UID = this.SHIP_PARTS6UID,
            PARTS7UID = this.SHIP_PARTS7UID,
            PARTS8UID = this.SHIP_PARTS8UID,
            SYMBOL_COL = this.SHIP_SYMBOL_COL,
            SAIL_COL = this.SHIP_SAIL_COL,
            BODY_COL = this.SHIP_BODY_COL,
            MAX_CARGO = this.SHIP_MAX_CARGO,
            MAX_DURABILITY = this.SHIP_MAX_DURABILITY,
            MAX_CREW = this.SHIP_MAX_CREW,
            MAX_CRUSERANGE = this.SHIP_MAX_CRUSERANGE,
            ATTACK = this.SHIP_ATTACK,
            DEFENSE = this.SHIP_DEFENSE,
            ATTR = this.SHIP_ATTR,
            CARGO = this.SHIP_CARGO,
            CRUSERANGE = this.SHIP_CRUSERANGE,
            WAVE_RESIST_VAL = this.SHIP_WAVE_RESIST_VAL,
            SKILL_ID1 = this.SHIP_SKILL_ID1,
            SKILL_ID2 = this.SHIP_SKILL_ID2,
            SKILL_ID3 = this.SHIP_SKILL_ID3,
            EMBLEM_UID = this.SHIP_EMBLEM_UID,
            ENHANCE_NUM = this.SHIP_ENHANCE_NUM,
            ENHANCE_DUR = this.SHIP_ENHANCE_DUR,
            ENHANCE_CRUISE = this.SHIP_ENHANCE_CRUISE,
            ENHANCE_CARGO = this.SHIP_ENHANCE_CARGO,
            ENHANCE_CREW = this.SHIP_ENHANCE_CREW,
            ENHANCE_ATTACK = this.SHIP_ENHANCE_ATTACK,
            ENHANCE_DEFENCE = this.SHIP_ENHANCE_DEFENCE,
            ENHANCE_DEF_SHORT = this.SHIP_ENHANCE_DEF_SHORT,
            ENHANCE_DEF_MIDDLE = this.SHIP_ENHANCE_DEF_MIDDLE,
            ENHANCE_DEF_LONG = this.SHIP_ENHANCE_DEF_LONG,
            REBUILD_LIMIT = this.SHIP_REBUILD_LIMIT,
        };
    }
    /// <summary>
    /// Builds S_UT_FLEET from the FLEET_ fields under their unprefixed names. Spellings are kept
    /// exactly as written, so FLEET_LAST_PONT_ID maps to LAST_PONT_ID, the target member of the
    /// same name.
    /// </summary>
    public S_UT_FLEET GET_FLEET()
    {
        return new S_UT_FLEET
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
}
