// *****************************************************
// [マスターデータ]拠点開拓報酬
// 
// Filename : S_FIX_IDLE_REWARD.cs
// *****************************************************
public class S_FIX_IDLE_REWARD : S_FIX_BASE
{
    /// <summary>
    /// Both counts size the arrays when each record is created. They are mutable statics, yet the
    /// constructor hard-codes the random block to start at column 10, which fits only when
    /// MAX_IDLE_REWARD is 3.
    /// </summary>
    public static int MAX_IDLE_REWARD = 3;   //報酬の種類
    public static int RAND_IDLE_REWARD = 10;  //報酬の種類
    
    //---------------------------------
    // Private Member
    //---------------------------------
    // 獲得確率.
    protected byte[] m_nMaxKind = new byte[MAX_IDLE_REWARD];
    /// <summary>
    /// The three max reward slots are parallel arrays: index i of kind, ID and count describes the
    /// same reward.
    /// </summary>
    protected ushort[] m_nMaxID = new ushort[MAX_IDLE_REWARD];
    protected ushort[] m_nMaxNum = new ushort[MAX_IDLE_REWARD];
    
    /// <summary>
    /// The ten random reward slots follow the same parallel layout.
    /// </summary>
    protected byte[] m_nRandKind = new byte[RAND_IDLE_REWARD];
    protected ushort[] m_nRandID = new ushort[RAND_IDLE_REWARD];
    protected ushort[] m_nRandNum = new ushort[RAND_IDLE_REWARD];
    

    // <summary>
    // Constructor
    // </summary>
    public S_FIX_IDLE_REWARD(string _line, string _line_local)
    {
        // A null data line leaves every slot at 0.
        if (_line != null)
        {
            string[] allData = _line.Split(',');

            m_nID = ParseINT(allData, 0);
            // Max slot i reads kind, ID and count from columns 1 + 3i to 3 + 3i, so slot 2 uses
            // columns 7, 8 and 9.
            for (int i = 0; i < MAX_IDLE_REWARD; i++)
            {
                m_nMaxKind[i] = ParseBYTE(allData, 1 + (3 * i));   // 報酬種類.
                m_nMaxID[i] = ParseUSHORT(allData, 2 + (3 * i));     // 報酬ID.
                m_nMaxNum[i] = ParseUSHORT(allData, 3 + (3 * i));    // 報酬数.
            }
            // Random slot i starts at column 10 + 3i. The last slot, 9, reads columns 37 to 39, so
            // a full line has 40 columns.
            for (int i = 0; i < RAND_IDLE_REWARD; i++)
            {
                m_nRandKind[i] = ParseBYTE(allData, 10 + (3 * i));   // 報酬種類.
                m_nRandID[i] = ParseUSHORT(allData, 11 + (3 * i));     // 報酬ID.
                m_nRandNum[i] = ParseUSHORT(allData, 12 + (3 * i));    // 報酬数.
            }
        }
    }

    // ------------------------------.
    // MAX報酬.
    // ------------------------------.
    // <summary>
    // MAX報酬種別.
    // </summary>
    public byte GetMaxRewardKind(int nIndex)
    {
        // An index outside 0 to 2 returns 0 instead of throwing, so it reads the same as an empty
        // slot. The other max and random getters follow the same rule against their own sizes.
        if (nIndex < 0 || nIndex >= MAX_IDLE_REWARD)
        {
            return 0;
        }
        return m_nMaxKind[nIndex];
    }
    // <summary>
    // MAX報酬ID.
    // </summary>
    public ushort GetMaxRewardID(int nIndex)
    {
        if (nIndex < 0 || nIndex >= MAX_IDLE_REWARD)
        {
            return 0;
        }
        return m_nMaxID[nIndex];
    }
    // <summary>
    // MAX報酬個数.
    // </summary>
    public ushort GetMaxRewardNum(int nIndex)
    {
        if (nIndex < 0 || nIndex >= MAX_IDLE_REWARD)
        {
            return 0;
        }
        return m_nMaxNum[nIndex];
    }
    
    // ------------------------------.
    // RAND報酬.
    // ------------------------------.
    // <summary>
    // RAND報酬種別.
    // </summary>
    public byte GetRandRewardKind(int nIndex)
    {
        if (nIndex < 0 || nIndex >= RAND_IDLE_REWARD)
        {
            return 0;
        }
        return m_nRandKind[nIndex];
    }
    // <summary>
    // RAND報酬ID.
    // </summary>
    public ushort GetRandRewardID(int nIndex)
    {
        if (nIndex < 0 || nIndex >= RAND_IDLE_REWARD)
        {
            return 0;
        }
        return m_nRandID[nIndex];
    }
    // <summary>
    // RAND報酬個数.
    // </summary>
    public ushort GetRandRewardNum(int nIndex)
    {
        if (nIndex < 0 || nIndex >= RAND_IDLE_REWARD)
        {
            return 0;
        }
        return m_nRandNum[nIndex];
    }
}

public class S_FIX_ARRAY_IDLE_REWARD : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_IDLE_REWARD()
    {
    }

    /// -------------------------------------------------.
    /// ID指定でiDをもつSourceData要素を返す
    /// -------------------------------------------------.
    public S_FIX_IDLE_REWARD FindByID(int _id)
    {
        // Returns null for an unknown ID or for a record of another type.
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_IDLE_REWARD;
        }
        return null;
    }

    /// --------------------------------------------------
    /// SourceData要素を保持するクラスを生成し返す
    /// -------------------------------------------------.
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        // The localized line passed here is never read by the record.
        return new S_FIX_IDLE_REWARD(_line, _line_local);
    }
}
