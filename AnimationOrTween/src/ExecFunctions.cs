// 体力回復アイテム使用処理の結果
public class S_RECV_USE_RECOVER_VITAL_ITEM_DATA : JSONPack
{
    /// <summary>
    /// Fields in this class are flat and named GROUP_MEMBER. The GET_ methods below regroup the
    /// PLAYER_, ITEM_, SYNC_DP_, MATCH_BASIC_ and PVP_BASIC_INFO_ runs into one object each by
    /// dropping the prefix. A new member therefore needs a field here and a matching line in its
    /// getter.
    /// </summary>
    public string PLAYER_NAME;
    public string PLAYER_SELF_INTRODUCTION;
    /// <summary>
    /// The water counters are ushort, so each holds 0 to 65535, while PLAYER_WATER_TO_RECOVER below
    /// is an int. The values are only copied here, never compared or clamped against each other.
    /// </summary>
    public ushort PLAYER_WATER_NOW;
    public ushort PLAYER_WATER_MAX;
    /// <summary>
    /// The food counters are byte, so they hold 0 to 255, a narrower range than the water pair
    /// above.
    /// </summary>
    public byte PLAYER_FOOD_NOW;
    public byte PLAYER_FOOD_MAX;
    public int PLAYER_SILVER;
    public ushort PLAYER_MILEAGE;
    public int PLAYER_WATER_TO_RECOVER;
    public int PLAYER_LOTTERY_POINT;
    public int PLAYER_CARD_MAX_NUM;
    public int PLAYER_CARD_MAX;
    /// <summary>
    /// Level and level cap are both bytes, so neither can hold a value above 255. Nothing here
    /// checks that LEVEL stays at or below MAX_LEVEL.
    /// </summary>
    public byte PLAYER_LEVEL;
    public byte PLAYER_MAX_LEVEL;
    public int PLAYER_EXP;
    public int PLAYER_EXP_ADD;
    /// <summary>
    /// Array fields go to the regrouped object as they are. This class does no null or length
    /// check, so a null array stays null in the result.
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
    /// <summary>
    /// PLAYER_FEVER_END_DATE is kept as a string and nothing here parses it, so its format is
    /// whatever the sender wrote.
    /// </summary>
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
    /// PLAYER_BLUE_PRINT_UID and PLAYER_BLUE_PRINT_LOCKFLAG are separate arrays next to
    /// PLAYER_BLUE_PRINT. Nothing here checks that the three lengths agree.
    /// </summary>
    public ulong[] PLAYER_BLUE_PRINT_UID;
    public byte[] PLAYER_BLUE_PRINT_LOCKFLAG;
    public byte PLAYER_KEYMAP_COMMAND_STEP;
    public int PLAYER_BEGINNER_CHALLENGE_FLAG;
    public byte PLAYER_SHIP_PART_STOCK_MAX_NUM;
    public byte PLAYER_BLUEPRINT_STOCK_MAX_NUM;
    /// <summary>
    /// Free and purchased jewel counts are separate ushort fields, each 0 to 65535. No total is
    /// computed from them here.
    /// </summary>
    public ushort PLAYER_JEWEL_FREE;
    public ushort PLAYER_JEWEL_PURCHASED;
    public byte PLAYER_SHOW_DLG;
    /// <summary>
    /// ITEM_ID and ITEM_NUM are parallel arrays that GET_ITEM reads together. Matching entries by
    /// index relies on whoever fills both arrays.
    /// </summary>
    public ushort[] ITEM_ID;
    public ushort[] ITEM_NUM;
    /// <summary>
    /// SYNC_DP_NOW is a byte (0 to 255), while its recovery value SYNC_DP_TO_RECOVER is an int.
    /// </summary>
    public byte SYNC_DP_NOW;
    public int SYNC_DP_TO_RECOVER;
    /// <summary>
    /// The MATCH_BASIC_ fields feed GET_MATCH_BASIC. FERVER is spelled this way both here and in
    /// the target member names, so a rename must change both sides.
    /// </summary>
    public byte MATCH_BASIC_BTL_PT;
    public int MATCH_BASIC_BTL_PT_RECOVER;
    public int MATCH_BASIC_RATING;
    public byte MATCH_BASIC_FERVER_KIND;
    public int MATCH_BASIC_FERVER_END;
    public int MATCH_BASIC_BTL_SCORE;
    public int MATCH_BASIC_BTL_COUNT;
    public int MATCH_BASIC_BTL_WIN;
    public int MATCH_BASIC_BTL_LOSE;
    public ushort LIMITED_ITEM_NUM;
    public string FEVER_TIME;
    public byte FEVER_COUNTER;
    /// <summary>
    /// The PVP_BASIC_INFO_ fields pair a player value with a target value for rating, rank and
    /// ranking. Ranks are bytes (0 to 255), while ratings and rankings are ints.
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
    public byte GUILD_BOSS_ENERGY;

    /// <summary>
    /// Builds a new S_UT_PLAYER on each call from the fields as they are at that moment. Each
    /// PLAYER_ field, in declaration order, goes to the member with the same name minus the prefix,
    /// so PLAYER_WATER_NOW goes to WATER_NOW.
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
    /// Passes the two item arrays through unchanged and does not replace a null field with an empty
    /// array.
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
    /// Regroups the two SYNC_DP_ fields, keeping the byte current value and the int recovery value
    /// in their own types.
    /// </summary>
    public S_UT_SYNC_DP GET_SYNC_DP()
    {
        return new S_UT_SYNC_DP
        {
            NOW = this.SYNC_DP_NOW,
            TO_RECOVER = this.SYNC_DP_TO_RECOVER,
        };
    }

    /// <summary>
    /// Copies the nine MATCH_BASIC_ fields one to one. Battle count, wins and losses are copied as
    /// they are, and nothing checks that wins plus losses fit within the count.
    /// </summary>
    public S_UT_MATCH_BASIC GET_MATCH_BASIC()
    {
        return new S_UT_MATCH_BASIC
        {
            BTL_PT = this.MATCH_BASIC_BTL_PT,
            BTL_PT_RECOVER = this.MATCH_BASIC_BTL_PT_RECOVER,
            RATING = this.MATCH_BASIC_RATING,
            FERVER_KIND = this.MATCH_BASIC_FERVER_KIND,
            FERVER_END = this.MATCH_BASIC_FERVER_END,
            BTL_SCORE = this.MATCH_BASIC_BTL_SCORE,
            BTL_COUNT = this.MATCH_BASIC_BTL_COUNT,
            BTL_WIN = this.MATCH_BASIC_BTL_WIN,
            BTL_LOSE = this.MATCH_BASIC_BTL_LOSE,
        };
    }

    /// <summary>
    /// Copies the fifteen PVP_BASIC_INFO_ fields one to one. Unlike the match group, this group
    /// carries a draw count, BTL_DRAW.
    /// </summary>
    public S_UT_PVP_BASIC_INFO GET_PVP_BASIC_INFO()
    {
        return new S_UT_PVP_BASIC_INFO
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
}

// ファッションシステム起動処理の結果
public class S_RECV_FASHION_READY_DATA : JSONPack
{
    /// <summary>
    /// The fields come in two triples, FASHION_ and DISREPUTE_, each with goods, city and end-date
    /// arrays. GET_FASHION strips only the leading FASHION_, so FASHION_FASHION_GOODS becomes
    /// FASHION_GOODS and FASHION_DISREPUTE_GOODS becomes DISREPUTE_GOODS.
    /// </summary>
    public ushort[] FASHION_FASHION_GOODS;
    public ushort[] FASHION_FASHION_CITY;
    /// <summary>
    /// End dates stay strings and are not parsed here. Pairing each one with its goods and city
    /// entry by index depends on the arrays being filled in step.
    /// </summary>
    public string[] FASHION_FASHION_END_DATE;
    public ushort[] FASHION_DISREPUTE_GOODS;
    public ushort[] FASHION_DISREPUTE_CITY;
    public string[] FASHION_DISREPUTE_END_DATE;

    /// <summary>
    /// Builds a new S_UT_FASHION from the six arrays. The getter does no null or length check.
    /// </summary>
    public S_UT_FASHION GET_FASHION()
    {
        return new S_UT_FASHION
        {
            FASHION_GOODS = this.FASHION_FASHION_GOODS,
            FASHION_CITY = this.FASHION_FASHION_CITY,
            FASHION_END_DATE = this.FASHION_FASHION_END_DATE,
            DISREPUTE_GOODS = this.FASHION_DISREPUTE_GOODS,
            DISREPUTE_CITY = this.FASHION_DISREPUTE_CITY,
            DISREPUTE_END_DATE = this.FASHION_DISREPUTE_END_DATE,
        };
    }
}

// ショップシステム起動処理の結果
public class S_RECV_SHOP_READY_DATA : JSONPack
{
    /// <summary>
    /// This class carries the same ITEM_ pair as the vital-recovery result, and its GET_ITEM below
    /// is written the same way, so both results give an S_UT_ITEM built from identically named
    /// fields.
    /// </summary>
    public ushort[] ITEM_ID;
    public ushort[] ITEM_NUM;
    /// <summary>
    /// JEWEL is a uint, while JEWEL_FREE and JEWEL_PURCHASED at the end of the class are ushort and
    /// fall under no prefix group. This class does not relate the three values.
    /// </summary>
    public uint JEWEL;
    public int MONTH_FEE;
    public int LIMIT_FEE;
    public int PORTAL_POINT;
    /// <summary>
    /// The three SYSTEM_ fields go through GET_SYSTEM. The server time stays a string, and the two
    /// flags are bytes.
    /// </summary>
    public string SYSTEM_SERVER_TIME;
    public byte SYSTEM_SERIAL_ENABLE;
    public byte SYSTEM_CPU_32BIT_LIMIT;
    public byte[] SALE_ID;
    /// <summary>
    /// The four JEWEL_SHOP_ int arrays (ID, NUM, BONUS, PRICE) sit beside three scalar counters,
    /// and GET_JEWEL_SHOP forwards all seven together.
    /// </summary>
    public int[] JEWEL_SHOP_ID;
    public int[] JEWEL_SHOP_NUM;
    public int[] JEWEL_SHOP_BONUS;
    public int[] JEWEL_SHOP_PRICE;
    public int JEWEL_SHOP_FIRST_CHARGE_FLAG;
    public byte JEWEL_SHOP_JEWEL_BONUS_CNT;
    public byte JEWEL_SHOP_JEWEL_BONUS_LIMIT;
    public int JEWELPACK_REMAIN_DAYS;
    public int JEWPACK_STATUS;
    /// <summary>
    /// All TOOLCAMPAIGN_ fields are arrays, and GET_TOOLCAMPAIGN forwards each one unchanged.
    /// Entries across them line up only by position, and no length check is made.
    /// </summary>
    public int[] TOOLCAMPAIGN_ID;
    public byte[] TOOLCAMPAIGN_TYPE;
    public string[] TOOLCAMPAIGN_TITLE;
    public string[] TOOLCAMPAIGN_EXPLAIN;
    public int[] TOOLCAMPAIGN_SPECIAL_IMAGE_ID;
    public string[] TOOLCAMPAIGN_DATE_NOTICE;
    public string[] TOOLCAMPAIGN_DATE_BEGIN;
    public string[] TOOLCAMPAIGN_DATE_END;
    public string[] TOOLCAMPAIGN_DATE_FINAL;
    public string[] TOOLCAMPAIGN_DATE_UPDATE;
    public int[] TOOLCAMPAIGN_SPECIAL_NOTICE;
    public int[] TOOLCAMPAIGN_GROUP_ID;
    public int[] TOOLCAMPAIGN_PRIORITY;
    public int[] TOOLCAMPAIGN_ITEM_PRIORITY;
    /// <summary>
    /// There are eight numbered TARGET arrays. Each goes to the member with the same digit, so
    /// TOOLCAMPAIGN_TARGET3 becomes TARGET3.
    /// </summary>
    public int[] TOOLCAMPAIGN_TARGET1;
    public int[] TOOLCAMPAIGN_TARGET2;
    public int[] TOOLCAMPAIGN_TARGET3;
    public int[] TOOLCAMPAIGN_TARGET4;
    public int[] TOOLCAMPAIGN_TARGET5;
    public int[] TOOLCAMPAIGN_TARGET6;
    public int[] TOOLCAMPAIGN_TARGET7;
    public int[] TOOLCAMPAIGN_TARGET8;
    /// <summary>
    /// Reward slots 1 to 8 each have four arrays: a byte type, a ushort ID, an int count and a
    /// ushort probability (0 to 65535). The digit in the field name is the digit of the member it
    /// fills.
    /// </summary>
    public byte[] TOOLCAMPAIGN_REWARD_TYPE1;
    public ushort[] TOOLCAMPAIGN_REWARD_ID1;
    public int[] TOOLCAMPAIGN_REWARD_NUM1;
    public ushort[] TOOLCAMPAIGN_REWARD_PROB1;
    public byte[] TOOLCAMPAIGN_REWARD_TYPE2;
    public ushort[] TOOLCAMPAIGN_REWARD_ID2;
    public int[] TOOLCAMPAIGN_REWARD_NUM2;
    public ushort[] TOOLCAMPAIGN_REWARD_PROB2;
    public byte[] TOOLCAMPAIGN_REWARD_TYPE3;
    public ushort[] TOOLCAMPAIGN_REWARD_ID3;
    public int[] TOOLCAMPAIGN_REWARD_NUM3;
    public ushort[] TOOLCAMPAIGN_REWARD_PROB3;
    public byte[] TOOLCAMPAIGN_REWARD_TYPE4;
    public ushort[] TOOLCAMPAIGN_REWARD_ID4;
    public int[] TOOLCAMPAIGN_REWARD_NUM4;
    public ushort[] TOOLCAMPAIGN_REWARD_PROB4;
    public byte[] TOOLCAMPAIGN_REWARD_TYPE5;
    public ushort[] TOOLCAMPAIGN_REWARD_ID5;
    public int[] TOOLCAMPAIGN_REWARD_NUM5;
    public ushort[] TOOLCAMPAIGN_REWARD_PROB5;
    public byte[] TOOLCAMPAIGN_REWARD_TYPE6;
    public ushort[] TOOLCAMPAIGN_REWARD_ID6;
    public int[] TOOLCAMPAIGN_REWARD_NUM6;
    public ushort[] TOOLCAMPAIGN_REWARD_PROB6;
    public byte[] TOOLCAMPAIGN_REWARD_TYPE7;
    public ushort[] TOOLCAMPAIGN_REWARD_ID7;
    public int[] TOOLCAMPAIGN_REWARD_NUM7;
    public ushort[] TOOLCAMPAIGN_REWARD_PROB7;
    public byte[] TOOLCAMPAIGN_REWARD_TYPE8;
    public ushort[] TOOLCAMPAIGN_REWARD_ID8;
    public int[] TOOLCAMPAIGN_REWARD_NUM8;
    public ushort[] TOOLCAMPAIGN_REWARD_PROB8;
    /// <summary>
    /// The direct transit flag and the three button transit flags are byte arrays forwarded with
    /// the rest of the TOOLCAMPAIGN_ group.
    /// </summary>
    public byte[] TOOLCAMPAIGN_DIRECT_TRANSIT;
    public byte[] TOOLCAMPAIGN_BTN_TRANSIT1;
    public byte[] TOOLCAMPAIGN_BTN_TRANSIT2;
    public byte[] TOOLCAMPAIGN_BTN_TRANSIT3;
    public string ACCOUNT_CREATE_DATE;
    public int JEWPACK_TYPE;
    /// <summary>
    /// The POINTMALL_ group is four int arrays plus one scalar, POINTMALL_SALVAGE_PT, and
    /// GET_POINTMALL forwards all five.
    /// </summary>
    public int[] POINTMALL_ID;
    public int[] POINTMALL_INDEX;
    public int[] POINTMALL_TYPE;
    public int[] POINTMALL_FIX_ID;
    public int POINTMALL_SALVAGE_PT;
    /// <summary>
    /// The REWARD_INFO_ group is six parallel int arrays (type, ID, count and three VARs) forwarded
    /// by GET_REWARD_INFO.
    /// </summary>
    public int[] REWARD_INFO_TYPE;
    public int[] REWARD_INFO_ID;
    public int[] REWARD_INFO_NUM;
    public int[] REWARD_INFO_VAR1;
    public int[] REWARD_INFO_VAR2;
    public int[] REWARD_INFO_VAR3;
    public int[] LIMIT_ITEM_LIST;
    public int[] LIMIT_ITEM_COUNT;
    public ushort JEWEL_FREE;
    public ushort JEWEL_PURCHASED;

    /// <summary>
    /// Same construction as the GET_ITEM of the vital-recovery result, reading this class's own
    /// ITEM_ fields.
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
    /// Copies the three SYSTEM_ fields into a new S_UT_SYSTEM, stripping the prefix.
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
    /// Combines the four JEWEL_SHOP_ arrays with the first-charge flag and the two bonus counters.
    /// All seven are copied and none are computed.
    /// </summary>
    public S_UT_JEWEL_SHOP GET_JEWEL_SHOP()
    {
        return new S_UT_JEWEL_SHOP
        {
            ID = this.JEWEL_SHOP_ID,
            NUM = this.JEWEL_SHOP_NUM,
            BONUS = this.JEWEL_SHOP_BONUS,
            PRICE = this.JEWEL_SHOP_PRICE,
            FIRST_CHARGE_FLAG = this.JEWEL_SHOP_FIRST_CHARGE_FLAG,
            JEWEL_BONUS_CNT = this.JEWEL_SHOP_JEWEL_BONUS_CNT,
            JEWEL_BONUS_LIMIT = this.JEWEL_SHOP_JEWEL_BONUS_LIMIT,
        };
    }

    /// <summary>
    /// Copies all TOOLCAMPAIGN_ fields in their declaration order. Adding a campaign field means
    /// adding the field, a line here and the member on S_UT_TOOLCAMPAIGN.
    /// </summary>
    public S_UT_TOOLCAMPAIGN GET_TOOLCAMPAIGN()
    {
        return new S_UT_TOOLCAMPAIGN
        {
            ID = this.TOOLCAMPAIGN_ID,
            TYPE = this.TOOLCAMPAIGN_TYPE,
            TITLE = this.TOOLCAMPAIGN_TITLE,
            EXPLAIN = this.TOOLCAMPAIGN_EXPLAIN,
            SPECIAL_IMAGE_ID = this.TOOLCAMPAIGN_SPECIAL_IMAGE_ID,
            DATE_NOTICE = this.TOOLCAMPAIGN_DATE_NOTICE,
            DATE_BEGIN = this.TOOLCAMPAIGN_DATE_BEGIN,
            DATE_END = this.TOOLCAMPAIGN_DATE_END,
            DATE_FINAL = this.TOOLCAMPAIGN_DATE_FINAL,
            DATE_UPDATE = this.TOOLCAMPAIGN_DATE_UPDATE,
            SPECIAL_NOTICE = this.TOOLCAMPAIGN_SPECIAL_NOTICE,
            GROUP_ID = this.TOOLCAMPAIGN_GROUP_ID,
            PRIORITY = this.TOOLCAMPAIGN_PRIORITY,
            ITEM_PRIORITY = this.TOOLCAMPAIGN_ITEM_PRIORITY,
            TARGET1 = this.TOOLCAMPAIGN_TARGET1,
            TARGET2 = this.TOOLCAMPAIGN_TARGET2,
            TARGET3 = this.TOOLCAMPAIGN_TARGET3,
            TARGET4 = this.TOOLCAMPAIGN_TARGET4,
            TARGET5 = this.TOOLCAMPAIGN_TARGET5,
            TARGET6 = this.TOOLCAMPAIGN_TARGET6,
            TARGET7 = this.TOOLCAMPAIGN_TARGET7,
            TARGET8 = this.TOOLCAMPAIGN_TARGET8,
            REWARD_TYPE1 = this.TOOLCAMPAIGN_REWARD_TYPE1,
            REWARD_ID1 = this.TOOLCAMPAIGN_REWARD_ID1,
            REWARD_NUM1 = this.TOOLCAMPAIGN_REWARD_NUM1,
            REWARD_PROB1 = this.TOOLCAMPAIGN_REWARD_PROB1,
            REWARD_TYPE2 = this.TOOLCAMPAIGN_REWARD_TYPE2,
            REWARD_ID2 = this.TOOLCAMPAIGN_REWARD_ID2,
            REWARD_NUM2 = this.TOOLCAMPAIGN_REWARD_NUM2,
            REWARD_PROB2 = this.TOOLCAMPAIGN_REWARD_PROB2,
            REWARD_TYPE3 = this.TOOLCAMPAIGN_REWARD_TYPE3,
            REWARD_ID3 = this.TOOLCAMPAIGN_REWARD_ID3,
            REWARD_NUM3 = this.TOOLCAMPAIGN_REWARD_NUM3,
            REWARD_PROB3 = this.TOOLCAMPAIGN_REWARD_PROB3,
            REWARD_TYPE4 = this.TOOLCAMPAIGN_REWARD_TYPE4,
            REWARD_ID4 = this.TOOLCAMPAIGN_REWARD_ID4,
            REWARD_NUM4 = this.TOOLCAMPAIGN_REWARD_NUM4,
            REWARD_PROB4 = this.TOOLCAMPAIGN_REWARD_PROB4,
            REWARD_TYPE5 = this.TOOLCAMPAIGN_REWARD_TYPE5,
            REWARD_ID5 = this.TOOLCAMPAIGN_REWARD_ID5,
            REWARD_NUM5 = this.TOOLCAMPAIGN_REWARD_NUM5,
            REWARD_PROB5 = this.TOOLCAMPAIGN_REWARD_PROB5,
            REWARD_TYPE6 = this.TOOLCAMPAIGN_REWARD_TYPE6,
            REWARD_ID6 = this.TOOLCAMPAIGN_REWARD_ID6,
            REWARD_NUM6 = this.TOOLCAMPAIGN_REWARD_NUM6,
            REWARD_PROB6 = this.TOOLCAMPAIGN_REWARD_PROB6,
            REWARD_TYPE7 = this.TOOLCAMPAIGN_REWARD_TYPE7,
            REWARD_ID7 = this.TOOLCAMPAIGN_REWARD_ID7,
            REWARD_NUM7 = this.TOOLCAMPAIGN_REWARD_NUM7,
            REWARD_PROB7 = this.TOOLCAMPAIGN_REWARD_PROB7,
            REWARD_TYPE8 = this.TOOLCAMPAIGN_REWARD_TYPE8,
            REWARD_ID8 = this.TOOLCAMPAIGN_REWARD_ID8,
            REWARD_NUM8 = this.TOOLCAMPAIGN_REWARD_NUM8,
            REWARD_PROB8 = this.TOOLCAMPAIGN_REWARD_PROB8,
            DIRECT_TRANSIT = this.TOOLCAMPAIGN_DIRECT_TRANSIT,
            BTN_TRANSIT1 = this.TOOLCAMPAIGN_BTN_TRANSIT1,
            BTN_TRANSIT2 = this.TOOLCAMPAIGN_BTN_TRANSIT2,
            BTN_TRANSIT3 = this.TOOLCAMPAIGN_BTN_TRANSIT3,
        };
    }

    /// <summary>
    /// Wraps the single ACCOUNT_CREATE_DATE string into an S_UT_ACCOUNT and does not parse the
    /// date.
    /// </summary>
    public S_UT_ACCOUNT GET_ACCOUNT()
    {
        return new S_UT_ACCOUNT
        {
            CREATE_DATE = this.ACCOUNT_CREATE_DATE,
        };
    }

    /// <summary>
    /// Copies the four POINTMALL_ arrays and the scalar salvage points into a new S_UT_POINTMALL.
    /// </summary>
    public S_UT_POINTMALL GET_POINTMALL()
    {
        return new S_UT_POINTMALL
        {
            ID = this.POINTMALL_ID,
            INDEX = this.POINTMALL_INDEX,
            TYPE = this.POINTMALL_TYPE,
            FIX_ID = this.POINTMALL_FIX_ID,
            SALVAGE_PT = this.POINTMALL_SALVAGE_PT,
        };
    }

    /// <summary>
    /// Copies the six REWARD_INFO_ arrays into a new S_UT_REWARD_INFO, each to the member named
    /// without the prefix.
    /// </summary>
    public S_UT_REWARD_INFO GET_REWARD_INFO()
    {
        return new S_UT_REWARD_INFO
        {
            TYPE = this.REWARD_INFO_TYPE,
            ID = this.REWARD_INFO_ID,
            NUM = this.REWARD_INFO_NUM,
            VAR1 = this.REWARD_INFO_VAR1,
            VAR2 = this.REWARD_INFO_VAR2,
            VAR3 = this.REWARD_INFO_VAR3,
        };
    }
}

// 自己紹介文送信処理の結果
public class S_RECV_INPUT_SELF_INTRODUCTION_DATA : JSONPack
{
}

// つぶやき再取得処理の結果
public class S_RECV_TWEET_RELOAD_DATA : JSONPack
{
    /// <summary>
    /// TWEET_TARGET_ID is a ulong array, giving each entry 64 bits. GET_TWEET pairs it with
    /// TWEET_CONTENT only by position.
    /// </summary>
    public ulong[] TWEET_TARGET_ID;
    public string[] TWEET_CONTENT;
    /// <summary>
    /// The NOTICE_TWEET_ content and end-date arrays form a second group, separate from the TWEET_
    /// pair above, read by GET_NOTICE_TWEET.
    /// </summary>
    public string[] NOTICE_TWEET_CONTENT;
    public string[] NOTICE_TWEET_END_DATE;

    /// <summary>
    /// Builds a new S_UT_TWEET from the target IDs and contents. The NOTICE_TWEET_ fields are not
    /// included here.
    /// </summary>
    public S_UT_TWEET GET_TWEET()
    {
        return new S_UT_TWEET
        {
            TARGET_ID = this.TWEET_TARGET_ID,
            CONTENT = this.TWEET_CONTENT,
        };
    }

    /// <summary>
    /// Builds a new S_UT_NOTICE_TWEET from the notice contents and end-date strings, with no
    /// parsing or length check.
    /// </summary>
    public S_UT_NOTICE_TWEET GET_NOTICE_TWEET()
    {
        return new S_UT_NOTICE_TWEET
        {
            CONTENT = this.NOTICE_TWEET_CONTENT,
            END_DATE = this.NOTICE_TWEET_END_DATE,
        };
    }
}
