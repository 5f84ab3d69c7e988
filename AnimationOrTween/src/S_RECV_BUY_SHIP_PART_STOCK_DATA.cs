//////////////////////////////////////////////////
////船体の在庫購入完了レスポンスクラス
public class S_RECV_BUY_SHIP_PART_STOCK_DATA : JSONPack {
    //プレイヤー基本情報
    public string PLAYER_NAME;
    public string PLAYER_SELF_INTRODUCTION;
    /// <summary>
    /// Stored as ushort, so water values run from 0 to 65535; GET_PLAYER hands both to the matching
    /// S_UT_PLAYER members.
    /// </summary>
    public ushort PLAYER_WATER_NOW;
    public ushort PLAYER_WATER_MAX;
    /// <summary>
    /// Stored as byte, so food values run only from 0 to 255, a narrower range than water above.
    /// </summary>
    public byte PLAYER_FOOD_NOW;
    public byte PLAYER_FOOD_MAX;
    public int PLAYER_SILVER;
    /// <summary>
    /// Mileage is a ushort (0 to 65535) while silver above is an int, so the two currencies have
    /// different limits.
    /// </summary>
    public ushort PLAYER_MILEAGE;
    public int PLAYER_WATER_TO_RECOVER;
    public int PLAYER_LOTTERY_POINT;
    public int PLAYER_CARD_MAX_NUM;
    public int PLAYER_CARD_MAX;
    /// <summary>
    /// Level and max level are bytes, capping each at 255.
    /// </summary>
    public byte PLAYER_LEVEL;
    public byte PLAYER_MAX_LEVEL;
    public int PLAYER_EXP;
    public int PLAYER_EXP_ADD;
    /// <summary>
    /// Blueprint data is spread over this ushort[] and the ulong[] and byte[] arrays further down;
    /// nothing here checks their lengths against each other.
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
    /// The end date arrives as a string and is not parsed in this class, so its format is left to
    /// readers.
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
    /// This ulong array uses the widest integer type in this class and holds 64-bit unsigned
    /// values.
    /// </summary>
    public ulong[] PLAYER_BLUE_PRINT_UID;
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
    public byte PLAYER_KEYMAP_COMMAND_STEP;
    public int PLAYER_BEGINNER_CHALLENGE_FLAG;
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    /// <summary>
    /// Free and purchased jewels are kept as two separate ushort counts, each limited to 0 to
    /// 65535.
    /// </summary>
    public ushort PLAYER_JEWEL_FREE;
    public ushort PLAYER_JEWEL_PURCHASED;
    /// <summary>
    /// Last player field; GET_PLAYER copies the fields in this same order.
    /// </summary>
    public byte PLAYER_SHOW_DLG;

    //コンストラクタ
    public S_RECV_BUY_SHIP_PART_STOCK_DATA(){

	}

    //プレイヤー情報取得用
    public S_UT_PLAYER GET_PLAYER(){
        // Builds a new S_UT_PLAYER on every call and assigns each PLAYER_ field to the member of
        // the same name without the prefix, with no checks. A field added above without a matching
        // line here never reaches the returned object. S_RECV_FREE_RECOVER_DATA repeats this field
        // list and mapping, so a change to the player fields belongs in both.
        S_UT_PLAYER player_data=new S_UT_PLAYER();
        player_data.NAME=PLAYER_NAME;
        player_data.SELF_INTRODUCTION=PLAYER_SELF_INTRODUCTION;
        player_data.WATER_NOW=PLAYER_WATER_NOW;
        player_data.WATER_MAX=PLAYER_WATER_MAX;
        player_data.FOOD_NOW=PLAYER_FOOD_NOW;
        player_data.FOOD_MAX=PLAYER_FOOD_MAX;
        player_data.SILVER=PLAYER_SILVER;
        player_data.MILEAGE=PLAYER_MILEAGE;
        player_data.WATER_TO_RECOVER=PLAYER_WATER_TO_RECOVER;
        player_data.LOTTERY_POINT=PLAYER_LOTTERY_POINT;
        player_data.CARD_MAX_NUM=PLAYER_CARD_MAX_NUM;
        player_data.CARD_MAX=PLAYER_CARD_MAX;
        player_data.LEVEL=PLAYER_LEVEL;
        player_data.MAX_LEVEL=PLAYER_MAX_LEVEL;
        player_data.EXP=PLAYER_EXP;
        player_data.EXP_ADD=PLAYER_EXP_ADD;
        // This line assigns the array itself rather than looping over its elements.
        player_data.BLUE_PRINT=PLAYER_BLUE_PRINT;
        player_data.MATERIAL_SHIP=PLAYER_MATERIAL_SHIP;
        player_data.MATERIAL_SHIP_MAX=PLAYER_MATERIAL_SHIP_MAX;
        player_data.MATERIAL_REPAIR=PLAYER_MATERIAL_REPAIR;
        player_data.DIG_POINT=PLAYER_DIG_POINT;
        player_data.EXEC_FLAG=PLAYER_EXEC_FLAG;
        player_data.NOTICE_FREE_LOT=PLAYER_NOTICE_FREE_LOT;
        player_data.NOTICE_FRIEND_NUM=PLAYER_NOTICE_FRIEND_NUM;
        player_data.NOTICE_PRESENT_NUM=PLAYER_NOTICE_PRESENT_NUM;
        player_data.NOTICE_RENTAL_RETURN=PLAYER_NOTICE_RENTAL_RETURN;
        player_data.NOTICE_DAILY_QUEST=PLAYER_NOTICE_DAILY_QUEST;
        player_data.NOTICE_BUNDLE_REWARD_NUM=PLAYER_NOTICE_BUNDLE_REWARD_NUM;
        player_data.NOTICE_SALVAGE_SHOP_RESET=PLAYER_NOTICE_SALVAGE_SHOP_RESET;
        player_data.FEVER_RUIN_ID=PLAYER_FEVER_RUIN_ID;
        // The date string is passed along as is, still unparsed.
        player_data.FEVER_END_DATE=PLAYER_FEVER_END_DATE;
        player_data.TOTAL_LOGIN_DAY=PLAYER_TOTAL_LOGIN_DAY;
        player_data.CARD_STOCK_MAX_NUM=PLAYER_CARD_STOCK_MAX_NUM;
        player_data.SHIP_STOCK_MAX_NUM=PLAYER_SHIP_STOCK_MAX_NUM;
        player_data.CARPENTER_POSITION=PLAYER_CARPENTER_POSITION;
        player_data.TUTORIAL_FLAG=PLAYER_TUTORIAL_FLAG;
        player_data.SYSTEM_LEVEL_CAP=PLAYER_SYSTEM_LEVEL_CAP;
        player_data.LADDER_PVP_HINT=PLAYER_LADDER_PVP_HINT;
        player_data.VIP_LEVEL=PLAYER_VIP_LEVEL;
        player_data.VIP_FREE_FLAG=PLAYER_VIP_FREE_FLAG;
        player_data.FREE_VITAL_NUM=PLAYER_FREE_VITAL_NUM;
        player_data.FREE_GACHA_NUM=PLAYER_FREE_GACHA_NUM;
        player_data.FREE_DIG_NUM=PLAYER_FREE_DIG_NUM;
        player_data.FREE_PVP_NUM=PLAYER_FREE_PVP_NUM;
        player_data.FIRST_CHARGE_FLAG=PLAYER_FIRST_CHARGE_FLAG;
        // The two blueprint arrays are assigned the same way as PLAYER_BLUE_PRINT, with no length
        // check between them.
        player_data.BLUE_PRINT_UID=PLAYER_BLUE_PRINT_UID;
        player_data.BLUE_PRINT_LOCKFLAG=PLAYER_BLUE_PRINT_LOCKFLAG;
        player_data.KEYMAP_COMMAND_STEP=PLAYER_KEYMAP_COMMAND_STEP;
        player_data.BEGINNER_CHALLENGE_FLAG=PLAYER_BEGINNER_CHALLENGE_FLAG;
        player_data.SHIP_PART_STOCK_MAX_NUM=PLAYER_SHIP_PART_STOCK_MAX_NUM;
        player_data.BLUEPRINT_STOCK_MAX_NUM=PLAYER_BLUEPRINT_STOCK_MAX_NUM;
        player_data.JEWEL_FREE=PLAYER_JEWEL_FREE;
        player_data.JEWEL_PURCHASED=PLAYER_JEWEL_PURCHASED;
        player_data.SHOW_DLG=PLAYER_SHOW_DLG;
        // Each call returns a fresh instance, so callers holding an earlier result do not see it
        // replaced.
        return player_data;
    }
}
