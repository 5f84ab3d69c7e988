/// <summary>
/// Holds a second received packet as flat, prefix-grouped public fields, and offers GET_ methods
/// that each gather one prefix into a new S_UT_ object under the unprefixed names. The EVENT_LIST_,
/// EVENT_STATE_, SYSTEM_ and EXCURSION_SPECIAL_ groups and their getters match
/// S_RECV_EVENT_ACTION_DATA field for field. The daily, guild, ranking-time, enhance and friend
/// groups appear only here. As in the other class, values are copied unchanged, arrays are not
/// cloned, and the getters share no state and need no calling order.
/// </summary>
public class S_RECV_EVENT_READY_DATA : JSONPack
{
    /// <summary>
    /// These fifteen EVENT_LIST_ arrays match those in S_RECV_EVENT_ACTION_DATA and feed
    /// GET_EVENT_LIST. Their lengths are never checked against each other.
    /// </summary>
    public ushort[] EVENT_LIST_ID;
    public string[] EVENT_LIST_NAME;
    public string[] EVENT_LIST_NOTICE;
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
    /// These fields feed GET_EVENT_STATE and mirror the EVENT_STATE_ block of
    /// S_RECV_EVENT_ACTION_DATA with the same types.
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
    /// Read only by GET_SYSTEM. The server time stays a string.
    /// </summary>
    public string SYSTEM_SERVER_TIME;
    public byte SYSTEM_SERIAL_ENABLE;
    public byte SYSTEM_CPU_32BIT_LIMIT;
    /// <summary>
    /// TOP_NAME and TOP_POINT belong to no getter and are read directly.
    /// </summary>
    public string TOP_NAME;
    public int TOP_POINT;
    /// <summary>
    /// The EVENT_DAILY_ group feeds GET_EVENT_DAILY. The today and previous name/point arrays are
    /// separate arrays with unchecked lengths. SELF_RANK_TODAY and SELF_RANK_PREV are bytes, so
    /// they only hold 0 to 255.
    /// </summary>
    public string[] EVENT_DAILY_TODAY_NAME;
    public int[] EVENT_DAILY_TODAY_POINT;
    public string[] EVENT_DAILY_PREV_NAME;
    public int[] EVENT_DAILY_PREV_POINT;
    public byte[] EVENT_DAILY_REWARD_FLAG;
    public byte[] EVENT_DAILY_DAILY_RANKING;
    public byte EVENT_DAILY_SELF_RANK_TODAY;
    public byte EVENT_DAILY_SELF_RANK_PREV;
    public byte EVENT_DAILY_TODAY_LEAGUE;
    public byte[] EVENT_DAILY_PREV_LEAGUE;
    public byte[] EVENT_DAILY_RANK_UP_TABLE;
    public byte[] EVENT_DAILY_RANK_DOWN_TABLE;
    /// <summary>
    /// EVENT_GUILD_POINT is ulong[], while the friend points further down are int[].
    /// GET_EVENT_GUILD passes both arrays and both scalars on unchanged.
    /// </summary>
    public string[] EVENT_GUILD_GUILD_NAME;
    public ulong[] EVENT_GUILD_POINT;
    public int[] EVENT_GUILD_RANKING;
    public int EVENT_GUILD_SELF_RANKING;
    public byte EVENT_GUILD_REWARD_GET_FLAG;
    /// <summary>
    /// RANKING_TYPE and UPDATE_TIME are two separate arrays, with the update times kept as raw
    /// strings. GET_RANKING_UPDATE_TIME does not pair or check them.
    /// </summary>
    public byte[] RANKING_UPDATE_TIME_RANKING_TYPE;
    public string[] RANKING_UPDATE_TIME_UPDATE_TIME;
    /// <summary>
    /// RANKING_BTN_CLOSED and SUBEVENT belong to no getter and are read directly.
    /// </summary>
    public byte RANKING_BTN_CLOSED;
    public int[] SUBEVENT;
    /// <summary>
    /// GROUP_ID and STEP are separate int arrays, handed to GET_EVENT_ENHANCE without length
    /// checks.
    /// </summary>
    public int[] EVENT_ENHANCE_GROUP_ID;
    public int[] EVENT_ENHANCE_STEP;
    public byte EXCURSION_SPECIAL_ID;
    public string EXCURSION_SPECIAL_BEGIN;
    public string EXCURSION_SPECIAL_END;
    public string EXCURSION_SPECIAL_IMAGE_URL;

    /// <summary>
    /// The EVENT_FRIEND_ group is read only by GET_EVENT_FRIEND. SELF_RANK is a plain int beside
    /// the three arrays.
    /// </summary>
    public string[] EVENT_FRIEND_NAME;
    public int[] EVENT_FRIEND_POINT;
    public int[] EVENT_FRIEND_RANKING;
    public int EVENT_FRIEND_SELF_RANK;

    /// <summary>
    /// Builds a new S_UT_EVENT_LIST exactly as the method of the same name in
    /// S_RECV_EVENT_ACTION_DATA does, assigning each array without cloning it.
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
    /// Builds a new S_UT_EVENT_STATE from every EVENT_STATE_ field. For example, an
    /// EVENT_STATE_BOX_STEP of 4 returns BOX_STEP 4.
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
    /// Builds a new S_UT_SYSTEM from the three SYSTEM_ fields. A string never assigned stays null
    /// and is passed through as null.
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
    /// Builds a new S_UT_EVENT_DAILY from all twelve EVENT_DAILY_ fields. EVENT_DAILY_DAILY_RANKING
    /// becomes DAILY_RANKING, because only the first prefix is dropped.
    /// </summary>
    public S_UT_EVENT_DAILY GET_EVENT_DAILY()
        {
            return new S_UT_EVENT_DAILY()
            {
                TODAY_NAME = this.EVENT_DAILY_TODAY_NAME,
                TODAY_POINT = this.EVENT_DAILY_TODAY_POINT,
                PREV_NAME = this.EVENT_DAILY_PREV_NAME,
                PREV_POINT = this.EVENT_DAILY_PREV_POINT,
                REWARD_FLAG = this.EVENT_DAILY_REWARD_FLAG,
                DAILY_RANKING = this.EVENT_DAILY_DAILY_RANKING,
                SELF_RANK_TODAY = this.EVENT_DAILY_SELF_RANK_TODAY,
                SELF_RANK_PREV = this.EVENT_DAILY_SELF_RANK_PREV,
                TODAY_LEAGUE = this.EVENT_DAILY_TODAY_LEAGUE,
                PREV_LEAGUE = this.EVENT_DAILY_PREV_LEAGUE,
                RANK_UP_TABLE = this.EVENT_DAILY_RANK_UP_TABLE,
                RANK_DOWN_TABLE = this.EVENT_DAILY_RANK_DOWN_TABLE,
            };
        }
    /// <summary>
    /// Builds a new S_UT_EVENT_GUILD. EVENT_GUILD_GUILD_NAME becomes GUILD_NAME, because only the
    /// group prefix is dropped.
    /// </summary>
    public S_UT_EVENT_GUILD GET_EVENT_GUILD()
        {
            return new S_UT_EVENT_GUILD()
            {
                GUILD_NAME = this.EVENT_GUILD_GUILD_NAME,
                POINT = this.EVENT_GUILD_POINT,
                RANKING = this.EVENT_GUILD_RANKING,
                SELF_RANKING = this.EVENT_GUILD_SELF_RANKING,
                REWARD_GET_FLAG = this.EVENT_GUILD_REWARD_GET_FLAG
            };
        }
    /// <summary>
    /// Builds a new S_UT_RANKING_UPDATE_TIME from the two RANKING_UPDATE_TIME_ arrays, assigned as
    /// they are.
    /// </summary>
    public S_UT_RANKING_UPDATE_TIME GET_RANKING_UPDATE_TIME()
        {
            return new S_UT_RANKING_UPDATE_TIME()
            {
                RANKING_TYPE = this.RANKING_UPDATE_TIME_RANKING_TYPE,
                UPDATE_TIME = this.RANKING_UPDATE_TIME_UPDATE_TIME,
            };
        }

    /// <summary>
    /// Builds a new S_UT_EVENT_ENHANCE from the GROUP_ID and STEP arrays, without cloning them.
    /// </summary>
    public S_UT_EVENT_ENHANCE GET_EVENT_ENHANCE()
        {
            return new S_UT_EVENT_ENHANCE()
            {
                GROUP_ID = this.EVENT_ENHANCE_GROUP_ID,
                STEP = this.EVENT_ENHANCE_STEP,
            };
        }
    /// <summary>
    /// Builds a new S_UT_EXCURSION_SPECIAL the same way as in S_RECV_EVENT_ACTION_DATA.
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
    /// <summary>
    /// Builds a new S_UT_EVENT_FRIEND. The fields are written without this., but they are the same
    /// instance fields the other getters reach through this., so the result is the same.
    /// </summary>
    public S_UT_EVENT_FRIEND GET_EVENT_FRIEND()
        {
            return new S_UT_EVENT_FRIEND()
            {
                NAME = EVENT_FRIEND_NAME,
                POINT = EVENT_FRIEND_POINT,
                RANKING = EVENT_FRIEND_RANKING,
                SELF_RANK = EVENT_FRIEND_SELF_RANK,
            };
        }
}
