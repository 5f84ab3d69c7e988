/// <summary>
/// Holds two server payloads as flat public fields whose names start with a group prefix, and
/// regroups them on request into smaller S_UT_ objects. Each GET_ method builds a new object and
/// copies one prefixed group into it under the name without the prefix, so TREASURE_MAP_GRADE
/// becomes GRADE; no value is converted, parsed or checked. The treasure-map and sea-search groups
/// appear in both classes with the same fields and mappings, so either payload yields the same
/// shape. The getters only read fields, so they can be called in any order and reflect the fields
/// at the time of the call.
/// </summary>
public class S_RECV_TREASURE_MAP_READY_DATA : JSONPack
{
    /// <summary>
    /// The TREASURE_MAP_ arrays from here through TREASURE_MAP_QUEST_ID are handed to
    /// GET_TREASURE_MAP as they are; nothing in this class compares their lengths, so reading them
    /// together by index relies on the sender keeping them aligned.
    /// </summary>
    public ushort[] TREASURE_MAP_ID;
    public ushort[] TREASURE_MAP_CHART_ID;
    public byte[] TREASURE_MAP_GRADE;
    public byte[] TREASURE_MAP_TREASURE_KIND;
    /// <summary>
    /// Five separate arrays rather than one two-dimensional array; GET_TREASURE_MAP assigns each to
    /// the TREASURE_ID slot with the same number.
    /// </summary>
    public ushort[] TREASURE_MAP_TREASURE_ID1;
    public ushort[] TREASURE_MAP_TREASURE_ID2;
    public ushort[] TREASURE_MAP_TREASURE_ID3;
    public ushort[] TREASURE_MAP_TREASURE_ID4;
    public ushort[] TREASURE_MAP_TREASURE_ID5;
    public byte[] TREASURE_MAP_FAKE_FLAG;
    public byte[] TREASURE_MAP_STATUS;
    /// <summary>
    /// The date is kept as a string, and no parsing happens in this class.
    /// </summary>
    public string[] TREASURE_MAP_FIND_DATE;
    public ushort[] TREASURE_MAP_POINT_ID;
    public byte[] TREASURE_MAP_SALVAGE_PROGRESS;
    public byte[] TREASURE_MAP_OBTAIN_REASON_ID;
    public byte[] TREASURE_MAP_LATEST_FLAG;
    /// <summary>
    /// Unlike the ushort ID arrays above, which hold values from 0 to 65535, quest IDs are int and
    /// reach 2147483647.
    /// </summary>
    public int[] TREASURE_MAP_QUEST_ID;
    /// <summary>
    /// These scalar fields describe one state rather than one entry per map; GET_SEA_SEARCH copies
    /// all eleven from here through SEA_SEARCH_FISH_CHARACTER.
    /// </summary>
    public int SEA_SEARCH_SALVAGE_POINT;
    public ushort SEA_SEARCH_TOWING_STATUS;
    public ushort SEA_SEARCH_FISHING_TARGET_ID;
    /// <summary>
    /// As a byte, progress holds only 0 to 255.
    /// </summary>
    public byte SEA_SEARCH_FISHING_PROGRESS;
    public string SEA_SEARCH_FISHING_START_DATE;
    public ushort SEA_SEARCH_UNLOCK_CNT;
    public byte SEA_SEARCH_DAILY_FISHING_TREASURE_CNT;
    public string SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE;
    public byte SEA_SEARCH_LENGTH_RATIO;
    public byte SEA_SEARCH_WEIGHT_RATIO;
    public byte SEA_SEARCH_FISH_CHARACTER;

    /// <summary>
    /// Assigns nothing. Until the fields are set, number fields read 0 and arrays and strings read
    /// null, and the getters pass those defaults through as they are.
    /// </summary>
    public S_RECV_TREASURE_MAP_READY_DATA() { }

    /// <summary>
    /// Builds an S_UT_TREASURE_MAP from the seventeen TREASURE_MAP_ arrays. Each array goes to the
    /// member with the same name minus the prefix, for example TREASURE_MAP_STATUS to STATUS.
    /// </summary>
    public S_UT_TREASURE_MAP GET_TREASURE_MAP()
    {
        // Each call returns a separate object, so callers that want one instance should call once
        // and keep the result.
        return new S_UT_TREASURE_MAP()
        {
            ID = TREASURE_MAP_ID,
            CHART_ID = TREASURE_MAP_CHART_ID,
            GRADE = TREASURE_MAP_GRADE,
            TREASURE_KIND = TREASURE_MAP_TREASURE_KIND,
            TREASURE_ID1 = TREASURE_MAP_TREASURE_ID1,
            TREASURE_ID2 = TREASURE_MAP_TREASURE_ID2,
            TREASURE_ID3 = TREASURE_MAP_TREASURE_ID3,
            TREASURE_ID4 = TREASURE_MAP_TREASURE_ID4,
            TREASURE_ID5 = TREASURE_MAP_TREASURE_ID5,
            FAKE_FLAG = TREASURE_MAP_FAKE_FLAG,
            STATUS = TREASURE_MAP_STATUS,
            FIND_DATE = TREASURE_MAP_FIND_DATE,
            POINT_ID = TREASURE_MAP_POINT_ID,
            SALVAGE_PROGRESS = TREASURE_MAP_SALVAGE_PROGRESS,
            OBTAIN_REASON_ID = TREASURE_MAP_OBTAIN_REASON_ID,
            LATEST_FLAG = TREASURE_MAP_LATEST_FLAG,
            QUEST_ID = TREASURE_MAP_QUEST_ID,
        };
    }

    /// <summary>
    /// Copies the eleven SEA_SEARCH_ scalars into a new S_UT_SEA_SEARCH. The mapping matches the
    /// one in S_RECV_SEA_SEARCH_DATA field for field, so both payloads produce the same result
    /// type.
    /// </summary>
    public S_UT_SEA_SEARCH GET_SEA_SEARCH()
    {
        return new S_UT_SEA_SEARCH()
        {
            SALVAGE_POINT = SEA_SEARCH_SALVAGE_POINT,
            TOWING_STATUS = SEA_SEARCH_TOWING_STATUS,
            FISHING_TARGET_ID = SEA_SEARCH_FISHING_TARGET_ID,
            FISHING_PROGRESS = SEA_SEARCH_FISHING_PROGRESS,
            FISHING_START_DATE = SEA_SEARCH_FISHING_START_DATE,
            UNLOCK_CNT = SEA_SEARCH_UNLOCK_CNT,
            DAILY_FISHING_TREASURE_CNT = SEA_SEARCH_DAILY_FISHING_TREASURE_CNT,
            LAST_FISHING_TREASURE_GET_DATE = SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE,
            LENGTH_RATIO = SEA_SEARCH_LENGTH_RATIO,
            WEIGHT_RATIO = SEA_SEARCH_WEIGHT_RATIO,
            FISH_CHARACTER = SEA_SEARCH_FISH_CHARACTER,
        };
    }

}

/// <summary>
/// Carries a larger payload that mixes player, sea-search, treasure-detail, album, treasure-map,
/// system and skill fields. Six getters each gather one prefixed group into its own S_UT_ object.
/// </summary>
public class S_RECV_SEA_SEARCH_DATA : JSONPack
{
    /// <summary>
    /// This unprefixed int is a separate field from the ushort SEA_SEARCH_FISHING_TARGET_ID below,
    /// and GET_SEA_SEARCH reads only the ushort one.
    /// </summary>
    public int FISHING_TARGET_ID;
    public string PLAYER_NAME;
    public string PLAYER_SELF_INTRODUCTION;
    /// <summary>
    /// Water values are ushort, 0 to 65535, while the food values below are byte, 0 to 255, so the
    /// two stats have different ceilings.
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
    /// <summary>
    /// The blueprint data is split over three arrays with different element types: ushort here,
    /// then ulong for UIDs and byte for lock flags. GET_PLAYER copies all three.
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
    /// Despite the SYSTEM in its name, this is a PLAYER_ field. GET_PLAYER maps it to
    /// SYSTEM_LEVEL_CAP, and it is not part of GET_SYSTEM.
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
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    /// <summary>
    /// Free and purchased jewels stay as two ushort counts, each up to 65535. This class computes
    /// no total, so 100 free and 50 purchased remain 100 and 50 in the S_UT_PLAYER.
    /// </summary>
    public ushort PLAYER_JEWEL_FREE;
    public ushort PLAYER_JEWEL_PURCHASED;
    public byte PLAYER_SHOW_DLG;
    /// <summary>
    /// These are the same eleven SEA_SEARCH_ fields, with the same types, as in
    /// S_RECV_TREASURE_MAP_READY_DATA.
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
    /// GET_TREASURE_DETAIL copies the nineteen scalar TREASURE_DETAIL_ fields from here through
    /// TREASURE_DETAIL_IS_SEABIO_FEAR.
    /// </summary>
    public int TREASURE_DETAIL_LOT_POINT;
    public int TREASURE_DETAIL_MATERIAL;
    public int TREASURE_DETAIL_MONEY;
    public int TREASURE_DETAIL_FOOD;
    public int TREASURE_DETAIL_DICOVERY_ID;
    public byte TREASURE_DETAIL_BLANK;
    public byte TREASURE_DETAIL_TREASURE_TYPE;
    public byte TREASURE_DETAIL_FAKE_FLAG;
    public int TREASURE_DETAIL_ADD_SALVAGE_POINT;
    public byte TREASURE_DETAIL_FISHING_STATE;
    /// <summary>
    /// This single byte becomes TREASURE_MAP_GRADE on the detail object. It is separate from the
    /// per-map TREASURE_MAP_GRADE array further down, which GET_TREASURE_MAP maps to GRADE.
    /// </summary>
    public byte TREASURE_DETAIL_TREASURE_MAP_GRADE;
    public byte TREASURE_DETAIL_GAIN_PROGRESS;
    public ushort TREASURE_DETAIL_TARGET_TREASURE_MAP_ID;
    public byte TREASURE_DETAIL_SALVAGE_STATE;
    public byte TREASURE_DETAIL_SALVAGE_GAIN_PROGRESS;
    public ushort TREASURE_DETAIL_TARGET_CHART_ID;
    public byte TREASURE_DETAIL_FISHING_REWARD_ID;
    /// <summary>
    /// The IS_ flags are bytes rather than bools, so any value from 0 to 255 passes through
    /// unchanged.
    /// </summary>
    public byte TREASURE_DETAIL_IS_FISHING_DATA_UPDATE;
    public byte TREASURE_DETAIL_IS_SEABIO_FEAR;
    /// <summary>
    /// Six album arrays go to GET_ALBUM_DISCOVER. Weights are uint, up to 4294967295, while
    /// TOTAL_LENGTH is ushort and capped at 65535.
    /// </summary>
    public ushort[] ALBUM_DISCOVER_DISCOVER_ID;
    public byte[] ALBUM_DISCOVER_REPORT;
    public ushort[] ALBUM_DISCOVER_FISHING_CNT;
    public ushort[] ALBUM_DISCOVER_TOTAL_LENGTH;
    public uint[] ALBUM_DISCOVER_WEIGHT;
    public ushort[] ALBUM_DISCOVER_CHART_ID;
    /// <summary>
    /// This treasure-map block repeats the one in S_RECV_TREASURE_MAP_READY_DATA, with the same
    /// names, types and getter mapping.
    /// </summary>
    public ushort[] TREASURE_MAP_ID;
    public ushort[] TREASURE_MAP_CHART_ID;
    public byte[] TREASURE_MAP_GRADE;
    public byte[] TREASURE_MAP_TREASURE_KIND;
    public ushort[] TREASURE_MAP_TREASURE_ID1;
    public ushort[] TREASURE_MAP_TREASURE_ID2;
    public ushort[] TREASURE_MAP_TREASURE_ID3;
    public ushort[] TREASURE_MAP_TREASURE_ID4;
    public ushort[] TREASURE_MAP_TREASURE_ID5;
    public byte[] TREASURE_MAP_FAKE_FLAG;
    public byte[] TREASURE_MAP_STATUS;
    public string[] TREASURE_MAP_FIND_DATE;
    public ushort[] TREASURE_MAP_POINT_ID;
    public byte[] TREASURE_MAP_SALVAGE_PROGRESS;
    public byte[] TREASURE_MAP_OBTAIN_REASON_ID;
    public byte[] TREASURE_MAP_LATEST_FLAG;
    public int[] TREASURE_MAP_QUEST_ID;
    /// <summary>
    /// Server time is kept as a raw string, and no conversion to a date type happens here.
    /// </summary>
    public string SYSTEM_SERVER_TIME;
    public byte SYSTEM_SERIAL_ENABLE;
    public byte SYSTEM_CPU_32BIT_LIMIT;
    public ulong SKILL_OFFICER_UID;
    public ushort SKILL_ID;

    /// <summary>
    /// Assigns nothing, so every field keeps its default of 0 or null until it is set.
    /// </summary>
    public S_RECV_SEA_SEARCH_DATA() { }

    /// <summary>
    /// Copies the fifty-four PLAYER_ fields into a new S_UT_PLAYER, dropping the PLAYER_ prefix
    /// from each name. No counts are combined and no limits are checked; WATER_NOW can exceed
    /// WATER_MAX if the payload says so.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        return new S_UT_PLAYER()
        {
            NAME = PLAYER_NAME,
            SELF_INTRODUCTION = PLAYER_SELF_INTRODUCTION,
            WATER_NOW = PLAYER_WATER_NOW,
            WATER_MAX = PLAYER_WATER_MAX,
            FOOD_NOW = PLAYER_FOOD_NOW,
            FOOD_MAX = PLAYER_FOOD_MAX,
            SILVER = PLAYER_SILVER,
            MILEAGE = PLAYER_MILEAGE,
            WATER_TO_RECOVER = PLAYER_WATER_TO_RECOVER,
            LOTTERY_POINT = PLAYER_LOTTERY_POINT,
            CARD_MAX_NUM = PLAYER_CARD_MAX_NUM,
            CARD_MAX = PLAYER_CARD_MAX,
            LEVEL = PLAYER_LEVEL,
            MAX_LEVEL = PLAYER_MAX_LEVEL,
            EXP = PLAYER_EXP,
            EXP_ADD = PLAYER_EXP_ADD,
            BLUE_PRINT = PLAYER_BLUE_PRINT,
            MATERIAL_SHIP = PLAYER_MATERIAL_SHIP,
            MATERIAL_SHIP_MAX = PLAYER_MATERIAL_SHIP_MAX,
            MATERIAL_REPAIR = PLAYER_MATERIAL_REPAIR,
            DIG_POINT = PLAYER_DIG_POINT,
            EXEC_FLAG = PLAYER_EXEC_FLAG,
            NOTICE_FREE_LOT = PLAYER_NOTICE_FREE_LOT,
            NOTICE_FRIEND_NUM = PLAYER_NOTICE_FRIEND_NUM,
            NOTICE_PRESENT_NUM = PLAYER_NOTICE_PRESENT_NUM,
            NOTICE_RENTAL_RETURN = PLAYER_NOTICE_RENTAL_RETURN,
            NOTICE_DAILY_QUEST = PLAYER_NOTICE_DAILY_QUEST,
            NOTICE_BUNDLE_REWARD_NUM = PLAYER_NOTICE_BUNDLE_REWARD_NUM,
            NOTICE_SALVAGE_SHOP_RESET = PLAYER_NOTICE_SALVAGE_SHOP_RESET,
            FEVER_RUIN_ID = PLAYER_FEVER_RUIN_ID,
            FEVER_END_DATE = PLAYER_FEVER_END_DATE,
            TOTAL_LOGIN_DAY = PLAYER_TOTAL_LOGIN_DAY,
            CARD_STOCK_MAX_NUM = PLAYER_CARD_STOCK_MAX_NUM,
            SHIP_STOCK_MAX_NUM = PLAYER_SHIP_STOCK_MAX_NUM,
            CARPENTER_POSITION = PLAYER_CARPENTER_POSITION,
            TUTORIAL_FLAG = PLAYER_TUTORIAL_FLAG,
            SYSTEM_LEVEL_CAP = PLAYER_SYSTEM_LEVEL_CAP,
            LADDER_PVP_HINT = PLAYER_LADDER_PVP_HINT,
            VIP_LEVEL = PLAYER_VIP_LEVEL,
            VIP_FREE_FLAG = PLAYER_VIP_FREE_FLAG,
            FREE_VITAL_NUM = PLAYER_FREE_VITAL_NUM,
            FREE_GACHA_NUM = PLAYER_FREE_GACHA_NUM,
            FREE_DIG_NUM = PLAYER_FREE_DIG_NUM,
            FREE_PVP_NUM = PLAYER_FREE_PVP_NUM,
            FIRST_CHARGE_FLAG = PLAYER_FIRST_CHARGE_FLAG,
            BLUE_PRINT_UID = PLAYER_BLUE_PRINT_UID,
            BLUE_PRINT_LOCKFLAG = PLAYER_BLUE_PRINT_LOCKFLAG,
            KEYMAP_COMMAND_STEP = PLAYER_KEYMAP_COMMAND_STEP,
            BEGINNER_CHALLENGE_FLAG = PLAYER_BEGINNER_CHALLENGE_FLAG,
            SHIP_PART_STOCK_MAX_NUM = PLAYER_SHIP_PART_STOCK_MAX_NUM,
            BLUEPRINT_STOCK_MAX_NUM = PLAYER_BLUEPRINT_STOCK_MAX_NUM,
            JEWEL_FREE = PLAYER_JEWEL_FREE,
            JEWEL_PURCHASED = PLAYER_JEWEL_PURCHASED,
            SHOW_DLG = PLAYER_SHOW_DLG,
        };
    }

    /// <summary>
    /// This is the same mapping as GET_SEA_SEARCH in S_RECV_TREASURE_MAP_READY_DATA, so a change to
    /// one usually needs the matching change in the other.
    /// </summary>
    public S_UT_SEA_SEARCH GET_SEA_SEARCH()
    {
        return new S_UT_SEA_SEARCH()
        {
            SALVAGE_POINT = SEA_SEARCH_SALVAGE_POINT,
            TOWING_STATUS = SEA_SEARCH_TOWING_STATUS,
            FISHING_TARGET_ID = SEA_SEARCH_FISHING_TARGET_ID,
            FISHING_PROGRESS = SEA_SEARCH_FISHING_PROGRESS,
            FISHING_START_DATE = SEA_SEARCH_FISHING_START_DATE,
            UNLOCK_CNT = SEA_SEARCH_UNLOCK_CNT,
            DAILY_FISHING_TREASURE_CNT = SEA_SEARCH_DAILY_FISHING_TREASURE_CNT,
            LAST_FISHING_TREASURE_GET_DATE = SEA_SEARCH_LAST_FISHING_TREASURE_GET_DATE,
            LENGTH_RATIO = SEA_SEARCH_LENGTH_RATIO,
            WEIGHT_RATIO = SEA_SEARCH_WEIGHT_RATIO,
            FISH_CHARACTER = SEA_SEARCH_FISH_CHARACTER,
        };
    }

    /// <summary>
    /// Builds an S_UT_TREASURE_DETAIL from the nineteen TREASURE_DETAIL_ fields. Names are kept as
    /// they stand after the prefix, including DICOVERY_ID.
    /// </summary>
    public S_UT_TREASURE_DETAIL GET_TREASURE_DETAIL()
    {
        return new S_UT_TREASURE_DETAIL()
        {
            LOT_POINT = TREASURE_DETAIL_LOT_POINT,
            MATERIAL = TREASURE_DETAIL_MATERIAL,
            MONEY = TREASURE_DETAIL_MONEY,
            FOOD = TREASURE_DETAIL_FOOD,
            DICOVERY_ID = TREASURE_DETAIL_DICOVERY_ID,
            BLANK = TREASURE_DETAIL_BLANK,
            TREASURE_TYPE = TREASURE_DETAIL_TREASURE_TYPE,
            FAKE_FLAG = TREASURE_DETAIL_FAKE_FLAG,
            ADD_SALVAGE_POINT = TREASURE_DETAIL_ADD_SALVAGE_POINT,
            FISHING_STATE = TREASURE_DETAIL_FISHING_STATE,
            TREASURE_MAP_GRADE = TREASURE_DETAIL_TREASURE_MAP_GRADE,
            GAIN_PROGRESS = TREASURE_DETAIL_GAIN_PROGRESS,
            TARGET_TREASURE_MAP_ID = TREASURE_DETAIL_TARGET_TREASURE_MAP_ID,
            SALVAGE_STATE = TREASURE_DETAIL_SALVAGE_STATE,
            SALVAGE_GAIN_PROGRESS = TREASURE_DETAIL_SALVAGE_GAIN_PROGRESS,
            TARGET_CHART_ID = TREASURE_DETAIL_TARGET_CHART_ID,
            FISHING_REWARD_ID = TREASURE_DETAIL_FISHING_REWARD_ID,
            IS_FISHING_DATA_UPDATE = TREASURE_DETAIL_IS_FISHING_DATA_UPDATE,
            IS_SEABIO_FEAR = TREASURE_DETAIL_IS_SEABIO_FEAR,
        };
    }

    /// <summary>
    /// Groups the six ALBUM_DISCOVER_ arrays under their unprefixed names; the repeated word in
    /// ALBUM_DISCOVER_DISCOVER_ID leaves DISCOVER_ID.
    /// </summary>
    public S_UT_ALBUM_DISCOVER GET_ALBUM_DISCOVER()
    {
        return new S_UT_ALBUM_DISCOVER()
        {
            DISCOVER_ID = ALBUM_DISCOVER_DISCOVER_ID,
            REPORT = ALBUM_DISCOVER_REPORT,
            FISHING_CNT = ALBUM_DISCOVER_FISHING_CNT,
            TOTAL_LENGTH = ALBUM_DISCOVER_TOTAL_LENGTH,
            WEIGHT = ALBUM_DISCOVER_WEIGHT,
            CHART_ID = ALBUM_DISCOVER_CHART_ID,
        };
    }

    /// <summary>
    /// This is the same seventeen-array mapping as in S_RECV_TREASURE_MAP_READY_DATA, and it must
    /// stay in step with it for consumers to treat both payloads alike.
    /// </summary>
    public S_UT_TREASURE_MAP GET_TREASURE_MAP()
    {
        return new S_UT_TREASURE_MAP()
        {
            ID = TREASURE_MAP_ID,
            CHART_ID = TREASURE_MAP_CHART_ID,
            GRADE = TREASURE_MAP_GRADE,
            TREASURE_KIND = TREASURE_MAP_TREASURE_KIND,
            TREASURE_ID1 = TREASURE_MAP_TREASURE_ID1,
            TREASURE_ID2 = TREASURE_MAP_TREASURE_ID2,
            TREASURE_ID3 = TREASURE_MAP_TREASURE_ID3,
            TREASURE_ID4 = TREASURE_MAP_TREASURE_ID4,
            TREASURE_ID5 = TREASURE_MAP_TREASURE_ID5,
            FAKE_FLAG = TREASURE_MAP_FAKE_FLAG,
            STATUS = TREASURE_MAP_STATUS,
            FIND_DATE = TREASURE_MAP_FIND_DATE,
            POINT_ID = TREASURE_MAP_POINT_ID,
            SALVAGE_PROGRESS = TREASURE_MAP_SALVAGE_PROGRESS,
            OBTAIN_REASON_ID = TREASURE_MAP_OBTAIN_REASON_ID,
            LATEST_FLAG = TREASURE_MAP_LATEST_FLAG,
            QUEST_ID = TREASURE_MAP_QUEST_ID,
        };
    }

    /// <summary>
    /// Copies only the three SYSTEM_ fields. PLAYER_SYSTEM_LEVEL_CAP belongs to GET_PLAYER, not
    /// here.
    /// </summary>
    public S_UT_SYSTEM GET_SYSTEM()
    {
        return new S_UT_SYSTEM()
        {
            SERVER_TIME = SYSTEM_SERVER_TIME,
            SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE,
            CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT,
        };
    }
}
