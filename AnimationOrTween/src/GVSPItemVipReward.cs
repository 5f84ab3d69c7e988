/// <summary>
/// Selection item for one reward tier. It holds a level cost, an archive value, three int arrays
/// for reward types, IDs and counts, an index and a four-way state. Every value is read-only after
/// construction. The arrays are stored as passed, not copied, so later changes the caller makes to
/// them show through. The ID-only constructor leaves the arrays null and the state DISABLE.
/// </summary>
public class GVSPItemVipReward : SelParamItemBase
{
    public enum E_STATE
    {
        DISABLE,     
        ENABLE,
        RECVED,
        NO_USE,
    }

    private int m_nLevelCost = 0;
    private int m_nArchive = 0;
    private int[] m_nRewardType;
    private int[] m_nRewardID;
    private int[] m_nRewardNum;
    private int m_nIndex = 0;
    private E_STATE m_eState = E_STATE.DISABLE;

    public GVSPItemVipReward(int nID) : base(nID)
    {
    }

    public GVSPItemVipReward(int nID, int nLvCost, int[] nRewardType, int[] nRewardID, int[] nRewardNum, int nIndex, E_STATE eState, int nArchive ) : base(nID)
    {
        m_nLevelCost = nLvCost;
        m_nRewardType = nRewardType;
        m_nRewardID = nRewardID;
        m_nRewardNum = nRewardNum;
        m_nIndex = nIndex;
        m_eState = eState;
        m_nArchive = nArchive;
    }

    public int LEVEL_COST
    {
        get { return m_nLevelCost; }
    }

    public int ARCHIVE
    {
        get { return m_nArchive; }
    }

    public int[] REWARD_TYPE
    {
        get { return m_nRewardType; }
    }

    public int[] REWARD_ID
    {
        get { return m_nRewardID; }
    }

    public int[] REWARD_NUM
    {
        get { return m_nRewardNum; }
    }

    public int INDEX
    {
        get { return m_nIndex; }
    }

    public E_STATE STATE
    {
        get { return m_eState; }
    }
}
