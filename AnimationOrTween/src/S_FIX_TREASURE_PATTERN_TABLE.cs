/*
 * Reads a treasure reward pattern row: an ID, a rank, three reward triples and fifteen
 * per-platform byte flags, all taken in column order. The array class builds entries through
 * CreateData and returns them by ID, or null when the ID is absent or the entry is of another
 * type.
 */
using UnityEngine;

#region S_FIX
public class S_FIX_TREASURE_PATTERN_TABLE : S_FIX_BASE
{
    /// <summary>
    /// Each extra reward adds three columns and pushes every flag column right by three.
    /// </summary>
    public const int NUM_REWARD = 3; // 報酬数
    
    protected byte m_nRank;					// 報酬ランク
    /// <summary>
    /// Parallel with m_nRewardID and m_nRewardNum: the same index names one reward's type, ID and
    /// count.
    /// </summary>
    protected int[] m_nRewardType;				// プレゼントの種類
    protected int[] m_nRewardID;
    protected int[] m_nRewardNum;
    protected byte m_nFlagGC;
    protected byte m_nFlagNICO;
    protected byte m_nFlagMOBA;
    protected byte m_nFlagANDROID;
    protected byte m_nFlagIOS;
    protected byte m_nFlagHAN;			// NHN_CHINA
    protected byte m_nFlagSC_WEB;		// SC_CHINA
    protected byte m_nFlagSC_ANDROID;	// SC_CHINA
    protected byte m_nFlagSC_IOS;		// SC_CHINA
    protected byte m_nFlagTC_WEB;		// TC_CHINA
    protected byte m_nFlagTC_ANDROID;	// TC_CHINA
    protected byte m_nFlagTC_IOS;		// TC_CHINA
    protected byte m_nFlagKR_WEB;		// KR
    protected byte m_nFlagKR_ANDROID;	// KR
    protected byte m_nFlagKR_IOS;		// KR

    public S_FIX_TREASURE_PATTERN_TABLE(string _line, string _line_local)
    {
        if (_line != null)
        {
            int cnt = 0;
            // Layout: 0 ID, 1 rank, 2 to 10 the rewards, 11 to 25 the flags.
            string[] values = _line.Split(','); // コンマ区切りで分割

            // ID
            m_nID = ParseINT(values, cnt++);
            // The rank is stored as a byte, 0 to 255.
            m_nRank = ParseBYTE(values, cnt++);
            
            // Allocated only for a non-null row; otherwise the reward properties return null.
            m_nRewardType = new int[NUM_REWARD];
            m_nRewardID = new int[NUM_REWARD];
            m_nRewardNum = new int[NUM_REWARD];
            // Triples are interleaved per reward, so reward i sits at columns 2+3i to 4+3i; reward
            // 2 uses columns 8, 9 and 10.
            for (int i = 0; i < NUM_REWARD; i++)
            {
                m_nRewardType[i] = ParseINT(values, cnt++);
                m_nRewardID[i] = ParseINT(values, cnt++);
                m_nRewardNum[i] = ParseINT(values, cnt++);
            }
            
            // The flag lines must keep the column order: FLAG_GC comes from column 11 and
            // FLAG_KR_IOS from column 25.
            m_nFlagGC = ParseBYTE(values, cnt++);
            m_nFlagNICO = ParseBYTE(values, cnt++);
            m_nFlagMOBA = ParseBYTE(values, cnt++);
            m_nFlagANDROID = ParseBYTE(values, cnt++);
            m_nFlagIOS = ParseBYTE(values, cnt++);
            m_nFlagHAN = ParseBYTE(values, cnt++);				// NHN_CHINA
            m_nFlagSC_WEB = ParseBYTE(values, cnt++);			// SC_CHINA
            m_nFlagSC_ANDROID = ParseBYTE(values, cnt++);		// SC_CHINA
            m_nFlagSC_IOS = ParseBYTE(values, cnt++);			// SC_CHINA
            m_nFlagTC_WEB = ParseBYTE(values, cnt++);			// TC_CHINA
            m_nFlagTC_ANDROID = ParseBYTE(values, cnt++);		// TC_CHINA
            m_nFlagTC_IOS = ParseBYTE(values, cnt++);			// TC_CHINA
            m_nFlagKR_WEB = ParseBYTE(values, cnt++);			// KR
            m_nFlagKR_ANDROID = ParseBYTE(values, cnt++);		// KR
            m_nFlagKR_IOS = ParseBYTE(values, cnt++);			// KR
        }
    }

    public byte RANK { get { return m_nRank; } }
    /// <summary>
    /// The arrays are handed out directly, so a caller writing into them changes this entry.
    /// </summary>
    public int[] REWARD_TYPE { get { return m_nRewardType; } }
    public int[] REWARD_ID { get { return m_nRewardID; } }
    public int[] REWARD_NUM { get { return m_nRewardNum; } }
    public byte FLAG_GC { get { return m_nFlagGC; } }
    public byte FLAG_NICO { get { return m_nFlagNICO; } }
    public byte FLAG_MOBA { get { return m_nFlagMOBA; } }
    public byte FLAG_ANDROID { get { return m_nFlagANDROID; } }
    public byte FLAG_IOS { get { return m_nFlagIOS; } }
    public byte FLAG_HAN { get { return m_nFlagHAN; } }						// NHN_CHINA
    public byte FLAG_SC_WEB { get { return m_nFlagSC_WEB; } }					// SC_CHINA
    public byte FLAG_SC_ANDROID { get { return m_nFlagSC_ANDROID; } }		// SC_CHINA
    public byte FLAG_SC_IOS { get { return m_nFlagSC_IOS; } }				// SC_CHINA
    public byte FLAG_TC_WEB { get { return m_nFlagTC_WEB; } }				// TC_CHINA
    public byte FLAG_TC_ANDROID { get { return m_nFlagTC_ANDROID; } }		// TC_CHINA
    public byte FLAG_TC_IOS { get { return m_nFlagTC_IOS; } }				// TC_CHINA
    public byte FLAG_KR_WEB { get { return m_nFlagKR_WEB; } }				// KR
    public byte FLAG_KR_ANDROID { get { return m_nFlagKR_ANDROID; } }		// KR
    public byte FLAG_KR_IOS { get { return m_nFlagKR_IOS; } }				// KR
    public string GetRewardStr()
    {
        string sPresent = string.Empty;
        
        return sPresent;
    }
}
#endregion

#region S_FIX_ARRAY
public class S_FIX_ARRAY_TREASURE_PATTERN_TABLE : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_PATTERN_TABLE FindByID(int _id)
    {
        // Checking the key first makes an unknown ID return null; an entry of another type also
        // yields null through the as cast.
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_TREASURE_PATTERN_TABLE;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_PATTERN_TABLE(_line, _line_local);
    }
}
#endregion
