/*
 * Reads a treasure kind row: an ID, a kind ID, a fixed number of reward triples and a block of
 * per-platform byte flags, then takes a display name from an optional localized row. The array
 * class creates each entry through CreateData and returns it by ID, or null when the ID is absent
 * or the stored entry is of another type.
 */
using UnityEngine;

#region S_FIX
//----------リソース生成用固定データ定義---------------
public class S_FIX_TREASURE_KIND : S_FIX_BASE
{
    //----------データ---------------
    protected int m_nKindID;
    protected int m_nFixID;
    /// <summary>
    /// Sets how many reward triples each row carries; changing it shifts every flag column that
    /// follows the rewards.
    /// </summary>
    public const int NUM_REWARD = 1; // 報酬数
    /// <summary>
    /// Parallel with m_nRewardID and m_nRewardNum: the same index describes one reward's type, ID
    /// and count.
    /// </summary>
    protected int[] m_nRewardType;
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
    protected string m_strKind = string.Empty;
    
    public S_FIX_TREASURE_KIND(string _line, string _line_local)
    {
        if (_line != null)
        {
            int cnt = 0;
            // Columns are consumed in order through cnt, so the layout is 0 ID, 1 kind ID, 2 to 4
            // the reward triple, then 5 to 19 the fifteen flags.
            string[] values = _line.Split(','); // コンマ区切りで分割

            // ID
            m_nID = ParseINT(values, cnt++);
            
            m_nKindID = ParseINT(values, cnt++);
            
            // The arrays are created only for a non-null data row; otherwise the reward properties
            // return null.
            m_nRewardType = new int[NUM_REWARD];
            m_nRewardID = new int[NUM_REWARD];
            m_nRewardNum = new int[NUM_REWARD];
            // Each pass consumes three columns, type then ID then count; with NUM_REWARD at 1 that
            // is columns 2, 3 and 4.
            for (int i = 0; i < NUM_REWARD; i++)
            {
                m_nRewardType[i] = ParseINT(values, cnt++);
                m_nRewardID[i] = ParseINT(values, cnt++);
                m_nRewardNum[i] = ParseINT(values, cnt++);
            }
            
            // The flag lines must follow the data's column order, since swapping two lines swaps
            // the platforms they apply to.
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

        // The localized row is read even when the data row was null, and CheckLocalizeIndex then
        // receives whatever m_nID holds from the base class.
        if (_line_local != null && _line_local != string.Empty)
        {
            string[] values = _line_local.Split(','); // コンマ区切りで分割
            // Column 0 of the localized row must be an integer or int.Parse throws; it is checked
            // against this row's ID.
            CheckLocalizeIndex(m_nID, int.Parse(values[0]));
            // The name ends at the next comma, and a localized row with no comma throws
            // IndexOutOfRangeException.
            m_strKind = values[1];
        }
    }
    
    // 宝ランクID
    public int KIND_ID { get { return m_nKindID; } }
    // 一時保存IDリスト作成用のFIX_ID
    public int FIX_ID { get { return m_nFixID; } }
    /// <summary>
    /// Returns the internal array itself, so a caller writing into it changes this entry.
    /// </summary>
    public int[] REWARD_TYPE { get { return m_nRewardType; } }
    public int[] REWARD_ID { get { return m_nRewardID; } }
    public int[] REWARD_NUM { get { return m_nRewardNum; } }
    public string NAME { get { return m_strKind; } }								// 表示名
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
}
#endregion

#region S_FIX_ARRAY
//----------リソース生成用FIXデータ配列定義---------------
public class S_FIX_ARRAY_TREASURE_KIND : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_KIND FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_TREASURE_KIND;
        }
        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_KIND(_line, _line_local);
    }
}
#endregion
