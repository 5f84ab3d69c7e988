/// <summary>
/// Carries a box-lot readiness reply as flat public fields, grouped by the name prefixes
/// BOX_LOT_LIST_, EVENT_ENHANCE_ and EVENT_STATE_. Each GET method reads only the fields of one
/// prefix and packs them into a new S_UT object, matching each field to the member with the same
/// name minus the prefix. TYPE, BOX_LOT_POINT and BOX_TOTAL_LOT_POINT belong to no group and are
/// read directly. The GET methods keep no state and need no call order, so calling one twice gives
/// two separate objects built from whatever the fields hold at that moment.
/// </summary>
public class S_RECV_BOX_LOT_READY_DATA : JSONPack
{
    public S_RECV_BOX_LOT_READY_DATA()
    {
    }

    /// <summary>
    /// Makes the same three-field copy as the execution reply's GET_BOX_LOT_LIST, with no null or
    /// length check on the two byte arrays.
    /// </summary>
    public S_UT_BOX_LOT_LIST GET_BOX_LOT_LIST()
    {
        return new S_UT_BOX_LOT_LIST { 
            BOX_NO = this.BOX_LOT_LIST_BOX_NO, 
            IN_BOX_NO = this.BOX_LOT_LIST_IN_BOX_NO, 
            COUNT = this.BOX_LOT_LIST_COUNT
        };
    }

    /// <summary>
    /// Pairs the two EVENT_ENHANCE_ arrays in one object without checking that their lengths match.
    /// </summary>
    public S_UT_EVENT_ENHANCE GET_EVENT_ENHANCE()
    {
        return new S_UT_EVENT_ENHANCE { 
            GROUP_ID = this.EVENT_ENHANCE_GROUP_ID, 
            STEP = this.EVENT_ENHANCE_STEP
        };
    }

    /// <summary>
    /// Copies all 23 EVENT_STATE_ fields one-to-one by name. A state field added to the reply must
    /// also be added here, or it stays out of the grouped object.
    /// </summary>
    public S_UT_EVENT_STATE GET_EVENT_STATE()
    {
        return new S_UT_EVENT_STATE { 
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
            ENHANCE_FLAG = this.EVENT_STATE_ENHANCE_FLAG
        };
    }

    public ushort TYPE;

    public ushort BOX_LOT_LIST_BOX_NO;

    public byte[] BOX_LOT_LIST_IN_BOX_NO;

    public byte[] BOX_LOT_LIST_COUNT;

    public ushort BOX_LOT_POINT;

    public int BOX_TOTAL_LOT_POINT;

    public int[] EVENT_ENHANCE_GROUP_ID;

    public int[] EVENT_ENHANCE_STEP;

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
    /// CLEAR_STEP and CLEAR_DEGREE are separate arrays of different element types, ushort and byte,
    /// and nothing here ties their lengths together.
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
}
