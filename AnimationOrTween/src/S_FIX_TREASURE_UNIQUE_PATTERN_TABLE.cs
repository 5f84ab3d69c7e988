/*
 * Reads a unique treasure reward row: an ID followed by five reward triples of type, ID and count.
 * The triples are stored in three parallel arrays, and rows are kept for lookup by ID.
 */
using UnityEngine;

#region S_FIX
public class S_FIX_TREASURE_UNIQUE_PATTERN_TABLE : S_FIX_BASE
{
    /// <summary>
    /// Five rewards take columns 1 to 15 after the ID.
    /// </summary>
    public const int NUM_REWARD = 5; // 報酬数
    
    protected int[] m_nRewardType;				// プレゼントの種類
    protected int[] m_nRewardID;
    protected int[] m_nRewardNum;

    public S_FIX_TREASURE_UNIQUE_PATTERN_TABLE(string _line, string _line_local)
    {
        if (_line != null)
        {
            int cnt = 0;
            string[] values = _line.Split(','); // コンマ区切りで分割

            // ID
            m_nID = ParseINT(values, cnt++);
            
            // The arrays exist only when a data row was given; with a null row the properties
            // return null.
            m_nRewardType = new int[NUM_REWARD];
            m_nRewardID = new int[NUM_REWARD];
            m_nRewardNum = new int[NUM_REWARD];
            // Reward i is read from columns 1+3i to 3+3i, so reward 4 uses columns 13, 14 and 15.
            for (int i = 0; i < NUM_REWARD; i++)
            {
                m_nRewardType[i] = ParseINT(values, cnt++);
                m_nRewardID[i] = ParseINT(values, cnt++);
                m_nRewardNum[i] = ParseINT(values, cnt++);
            }
        }
    }
    

    /// <summary>
    /// The stored arrays are returned as they are, so callers share them with this entry.
    /// </summary>
    public int[] REWARD_TYPE { get { return m_nRewardType; } }
    public int[] REWARD_ID { get { return m_nRewardID; } }
    public int[] REWARD_NUM { get { return m_nRewardNum; } }
    public string GetRewardStr()
    {
        string sPresent = string.Empty;
        
        return sPresent;
    }
}
#endregion

#region S_FIX_ARRAY
public class S_FIX_ARRAY_TREASURE_UNIQUE_PATTERN_TABLE : S_FIX_ARRAY_BASE
{
    public S_FIX_TREASURE_UNIQUE_PATTERN_TABLE FindByID(int _id)
    {
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_TREASURE_UNIQUE_PATTERN_TABLE;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_TREASURE_UNIQUE_PATTERN_TABLE(_line, _line_local);
    }
}
#endregion
