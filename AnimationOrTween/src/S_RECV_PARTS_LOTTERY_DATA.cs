/// <summary>
/// Holds LOT_ fields, several counts, PLAYER_ fields, ITEM_ arrays and sale and daily values, all
/// as public fields set from outside. GET_LOT, GET_PLAYER and GET_ITEM each build a fresh S_UT_
/// object from one prefix group by stripping the prefix. The getters only read fields and can run
/// in any order. Several fields belong to no group and can be read only as fields.
/// </summary>
public class S_RECV_PARTS_LOTTERY_DATA : JSONPack
{
    /// <summary>
    /// LOT_TYPE is the one LOT_ field that GET_LOT does not read, so it never reaches S_UT_LOT.
    /// </summary>
    public int LOT_TYPE;
    public int[] LOT_CARD_ID;
    public byte[] LOT_PARTS_KIND;
    public byte[] LOT_NEW_FLAG;
    /// <summary>
    /// LOT_RETRY_LEFT and LOT_ID are scalars among the LOT_ arrays, and they pass to RETRY_LEFT and
    /// ID unchanged.
    /// </summary>
    public byte LOT_RETRY_LEFT;
    public int LOT_ID;
    public byte[] LOT_UR_FLAG;
    /// <summary>
    /// No getter reads the fields from CARD_NUM through PRESENT_NUM.
    /// </summary>
    public int CARD_NUM;
    public int BLUEPRINTS_NUM;
    public int SHIP_PARTS_NUM;
    public int PRESENT_NUM;
    /// <summary>
    /// GET_PLAYER assigns every field from PLAYER_NAME to PLAYER_SHOW_DLG, 54 in all, to the
    /// S_UT_PLAYER member of the same name without the prefix. Adding a PLAYER_ field therefore
    /// needs a matching line there.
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
    /// PLAYER_BLUE_PRINT, PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are the only arrays
    /// in the PLAYER_ group, and GET_PLAYER passes them on as they are, null included.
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
    /// PLAYER_FEVER_END_DATE stays a string through GET_PLAYER, and no parsing happens in this
    /// class.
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
    /// ITEM_ID and ITEM_NUM are the pair that GET_ITEM carries, and nothing here checks that their
    /// lengths agree.
    /// </summary>
    public ushort[] ITEM_ID;
    public ushort[] ITEM_NUM;
    /// <summary>
    /// No getter reads the fields from SCOUT_SALE to BEGINNER_CHALLENGE_NINA_FLAG, so they are
    /// available only directly.
    /// </summary>
    public ushort[] SCOUT_SALE;
    public ushort[] LOT_SALE;
    public int[] SCOUT_SALE_PRICE;
    public int[] LOT_SALE_PRICE;
    public int DAILY_COUNT;
    public int DAILY_LIMIT;
    public int BEGINNER_CHALLENGE_NINA_FLAG;

    /// <summary>
    /// The constructor leaves arrays and strings null and numbers at zero until the fields are
    /// assigned.
    /// </summary>
    public S_RECV_PARTS_LOTTERY_DATA()
    {
    }

    /// <summary>
    /// Builds a new S_UT_LOT from six of the seven LOT_ fields on each call.
    /// </summary>
    public S_UT_LOT GET_LOT()
    {
        return new S_UT_LOT
        {
            CARD_ID = LOT_CARD_ID,
            PARTS_KIND = LOT_PARTS_KIND,
            NEW_FLAG = LOT_NEW_FLAG,
            RETRY_LEFT = LOT_RETRY_LEFT,
            ID = LOT_ID,
            UR_FLAG = LOT_UR_FLAG
        };
    }

    /// <summary>
    /// Builds a new S_UT_PLAYER on each call. Numbers are assigned by value, so later changes to
    /// scalar fields here do not alter an S_UT_PLAYER already returned.
    /// </summary>
    public S_UT_PLAYER GET_PLAYER()
    {
        return new S_UT_PLAYER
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
            SHOW_DLG = PLAYER_SHOW_DLG
        };
    }

    /// <summary>
    /// Builds a new S_UT_ITEM from the two ITEM_ arrays on each call.
    /// </summary>
    public S_UT_ITEM GET_ITEM()
    {
        return new S_UT_ITEM
        {
            ID = ITEM_ID,
            NUM = ITEM_NUM
        };
    }
}
