/*
 * Declares plain data records for server replies, each deriving from JSONPack, and methods that
 * regroup their flat fields into the grouped S_UT_ types. Every class lists its values as public
 * fields with a shared prefix such as PLAYER_ or QUEST_, and a matching GET_ method copies each
 * prefixed field into the same-named member of a new object without the prefix. The classes hold
 * no logic beyond that mapping. Each GET_ call builds a fresh object from the fields as they are
 * at that moment, so a caller should fill the fields before asking for the grouped view.
 */
using UnityEngine;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using Ionic.Zlib;

/// <summary>
/// Reply record that carries album bonus lists next to a full set of player fields, exposed as two
/// grouped objects through GET_ALBUM_BONUS and GET_PLAYER.
/// </summary>
public class S_RECV_ALBUMBONUS_RECV_DATA : JSONPack {
    public int BONUS_ID;
    /// <summary>
    /// Read together with ALBUM_BONUS_FLAG by index: entry i of the ids pairs with entry i of the
    /// flags. Nothing here checks that the two arrays have the same length or are non-null.
    /// </summary>
    public int[] ALBUM_BONUS_ID;
    public byte[] ALBUM_BONUS_FLAG;
    public string PLAYER_NAME;
    public string PLAYER_SELF_INTRODUCTION;
    /// <summary>
    /// Stored as ushort, so the current and maximum values each range from 0 to 65535. GET_PLAYER
    /// copies them unchanged.
    /// </summary>
    public ushort PLAYER_WATER_NOW;
    public ushort PLAYER_WATER_MAX;
    /// <summary>
    /// byte fields such as these hold only 0 to 255, which is narrower than the int fields beside
    /// them.
    /// </summary>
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
    /// Three player arrays go together by index: entry i here, entry i of PLAYER_BLUE_PRINT_UID and
    /// entry i of PLAYER_BLUE_PRINT_LOCKFLAG. No code in this class checks that they line up.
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
    /// <summary>
    /// Held as a raw string. No date parsing is done here, so any format checks fall to whoever
    /// reads S_UT_PLAYER.FEVER_END_DATE.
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
    /// Returns a new S_UT_ALBUM_BONUS whose ID and FLAG take the two album arrays. The method makes
    /// no copy of the arrays and does no length or null checks, so a null field reaches the result
    /// as null.
    /// </summary>
    public S_UT_ALBUM_BONUS GET_ALBUM_BONUS()
    {
        return new S_UT_ALBUM_BONUS() {
            ID = ALBUM_BONUS_ID,
            FLAG = ALBUM_BONUS_FLAG
        };
    }
    /// <summary>
    /// Builds a new S_UT_PLAYER from the PLAYER_ fields, one member per field, dropping the prefix.
    /// A field left unset reaches the result as its default: zero for numbers, null for strings and
    /// arrays.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        // Each value goes across with no cast. The matching S_UT_PLAYER members must therefore
        // take the same type or a wider one, or this line stops compiling. For example,
        // PLAYER_LEVEL is a byte and fits a byte or int LEVEL, but an int field would not fit a
        // byte member.
        return new S_UT_PLAYER() {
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
            SHOW_DLG = PLAYER_SHOW_DLG
        };
    }
}

/// <summary>
/// Reply record for one chart, pairing its CHART_ID with a byte per target in TARGET_RESULT. It has
/// no GET_ method and is read field by field.
/// </summary>
public class S_RECV_CHART_MISSION_INFO_DATA : JSONPack {
    public int CHART_ID;
    /// <summary>
    /// One byte per entry, so each result holds a value from 0 to 255.
    /// </summary>
    public byte[] TARGET_RESULT;
}

/// <summary>
/// Declares no fields or methods of its own. Everything it carries comes from JSONPack.
/// </summary>
public class S_RECV_ADDICTION_STATUS_DATA : JSONPack {
}

/// <summary>
/// Reply record for the daily quest screen. It holds reward lists, a first-time flag, the full
/// player field set, the quest arrays and stamp data, and regroups them through GET_PLAYER and
/// GET_QUEST.
/// </summary>
public class S_RECV_DAILY_QUEST_READY_DATA : JSONPack {
    /// <summary>
    /// ID is an int array, while DAILY_REWARD_ID holds bytes, so each reward id there is limited to
    /// 0 to 255. No code here ties the two arrays together.
    /// </summary>
    public int[] ID;
    public byte[] DAILY_REWARD_ID;
    /// <summary>
    /// Unlike the byte flag fields below, this one is a bool. It stays false unless it is set.
    /// </summary>
    public bool FIRST_FLAG;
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
    /// The six QUEST_ arrays are parallel by index, and GET_QUEST passes them on together. For
    /// example, QUEST_ID[2], QUEST_PROC[2] and QUEST_ACCEPT_DATE[2] describe the same quest. No
    /// length checks are made.
    /// </summary>
    public int[] QUEST_ID;
    public byte[] QUEST_PROC;
    public byte[] QUEST_RESULT;
    public ushort[] QUEST_PARAM;
    public int[] QUEST_CLEAR_ID;
    /// <summary>
    /// Dates stay as strings, one per quest entry, and are not parsed here.
    /// </summary>
    public string[] QUEST_ACCEPT_DATE;
    /// <summary>
    /// DAILY_STAMP and STAMP_FIX_ID are not part of GET_PLAYER or GET_QUEST and are read straight
    /// from this record.
    /// </summary>
    public byte DAILY_STAMP;
    public ushort[] STAMP_FIX_ID;
    /// <summary>
    /// Has the same field-by-field mapping as S_RECV_ALBUMBONUS_RECV_DATA.GET_PLAYER. Any member
    /// added to S_UT_PLAYER must be added to every copy of this method, or that reply leaves it at
    /// its default.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        return new S_UT_PLAYER() {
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
            SHOW_DLG = PLAYER_SHOW_DLG
        };
    }
    /// <summary>
    /// Returns a new S_UT_QUEST built from the six QUEST_ arrays. The arrays are passed without
    /// copying and without checks for null or length.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        // ID and CLEAR_ID take int arrays, PROC and RESULT take byte arrays, PARAM takes a ushort
        // array and ACCEPT_DATE takes a string array. The S_UT_QUEST members must accept these
        // element types as they are.
        return new S_UT_QUEST() {
            ID = QUEST_ID,
            PROC = QUEST_PROC,
            RESULT = QUEST_RESULT,
            PARAM = QUEST_PARAM,
            CLEAR_ID = QUEST_CLEAR_ID,
            ACCEPT_DATE = QUEST_ACCEPT_DATE
        };
    }
}

/// <summary>
/// Reply record for accepting a daily quest. Here ID is a single int, not an array, and the record
/// repeats the player and quest field sets with the same GET_PLAYER and GET_QUEST mapping.
/// </summary>
public class S_RECV_ACCEPT_DAILY_QUEST_DATA : JSONPack {
    /// <summary>
    /// A scalar int. Elsewhere in this file, the daily-quest-ready record uses an int array under
    /// the same name.
    /// </summary>
    public int ID;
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
    /// These quest arrays match those in the daily-quest-ready record and are handed to S_UT_QUEST
    /// the same way.
    /// </summary>
    public int[] QUEST_ID;
    public byte[] QUEST_PROC;
    public byte[] QUEST_RESULT;
    public ushort[] QUEST_PARAM;
    public int[] QUEST_CLEAR_ID;
    public string[] QUEST_ACCEPT_DATE;
    /// <summary>
    /// Has the same mapping as the other GET_PLAYER methods: every PLAYER_ field goes to the
    /// S_UT_PLAYER member of the same name without the prefix, and unset fields come through as
    /// defaults.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        return new S_UT_PLAYER() {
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
            SHOW_DLG = PLAYER_SHOW_DLG
        };
    }
    /// <summary>
    /// Has the same mapping as the other GET_QUEST method. It returns a new S_UT_QUEST on each
    /// call, and that object holds these array references.
    /// </summary>
    public S_UT_QUEST GET_QUEST()
    {
        // Keeping PROC, RESULT, PARAM, CLEAR_ID and ACCEPT_DATE in step with ID is up to whoever
        // fills this record. Nothing here enforces it.
        return new S_UT_QUEST() {
            ID = QUEST_ID,
            PROC = QUEST_PROC,
            RESULT = QUEST_RESULT,
            PARAM = QUEST_PARAM,
            CLEAR_ID = QUEST_CLEAR_ID,
            ACCEPT_DATE = QUEST_ACCEPT_DATE
        };
    }
}
