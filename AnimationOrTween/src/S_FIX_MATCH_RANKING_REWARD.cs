/*
 * Holds one ranking reward row: a table ID, a rank bound and three reward triples of type, ID and
 * count. S_FIX_ARRAY_MATCH_RANKING_REWARD finds the row covering a given rank within one reward
 * table.
 */
using UnityEngine;

public class S_FIX_MATCH_RANKING_REWARD : S_FIX_BASE
{
    public const int NUM_REWARD = 3;

    protected int m_nTableID        = 0;
    protected int m_nRank           = 0;
    protected int[] m_nRewardType   = new int[NUM_REWARD];
    protected int[] m_nRewardID     = new int[NUM_REWARD];
    protected int[] m_nRewardNum    = new int[NUM_REWARD];

    public S_FIX_MATCH_RANKING_REWARD(string _line, string _line_local)
	{
		if ( _line != null )
		{
			string[] aryToken   = _line.Split(',');

            m_nID               = ParseINT(aryToken, 0);
            m_nTableID          = ParseINT(aryToken, 1);
            m_nRank             = ParseINT(aryToken, 2);
            // Reward i reads type, ID and count from columns 3+3i, 4+3i and 5+3i, so the third
            // reward uses columns 9, 10 and 11.
            for ( int i = 0; i < NUM_REWARD; ++i )
            {
                m_nRewardType[i]= ParseINT(aryToken, 3 + (3 * i));
                m_nRewardID[i]  = ParseINT(aryToken, 4 + (3 * i));
                m_nRewardNum[i] = ParseINT(aryToken, 5 + (3 * i));
            }
		}
    }

    public int TABLE_ID             { get { return m_nTableID; } }
    public int RANK                 { get { return m_nRank; } }

    /// <summary>
    /// These return the stored arrays themselves, so writing into them changes the row for every
    /// later reader.
    /// </summary>
    public int[] REWARD_TYPE        { get { return m_nRewardType; } }
    public int[] REWARD_ID          { get { return m_nRewardID; } }
    public int[] REWARD_NUM         { get { return m_nRewardNum; } }
}

public class S_FIX_ARRAY_MATCH_RANKING_REWARD : S_FIX_ARRAY_BASE
{
	public	S_FIX_ARRAY_MATCH_RANKING_REWARD() : base() { }

    public S_FIX_MATCH_RANKING_REWARD FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id))
            return m_htData[_id] as S_FIX_MATCH_RANKING_REWARD;

        return null;
    }
    public S_FIX_MATCH_RANKING_REWARD FindByRankAndKind(int _nRank, int _nKind)
    {
        // Rank 0 returns null without scanning.
        if ( _nRank == 0 )
        {
            return null;
        }

        foreach ( System.Collections.Generic.KeyValuePair<int, S_FIX_BASE> kvp in m_htData )
        {
            S_FIX_MATCH_RANKING_REWARD rData = kvp.Value as S_FIX_MATCH_RANKING_REWARD;

            if ( _nKind != rData.TABLE_ID ) continue;

            // RANK works as a bracket's upper limit: the first row in enumeration order with RANK
            // at least _nRank wins, so rows with RANK 1, 3 and 10 give the row for 3 when _nRank
            // is 2, provided they are enumerated in ascending rank. A rank above every bound
            // returns null.
            if ( _nRank <= rData.RANK )
            {
                return rData;
            }
        }

        return null;
    }
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_MATCH_RANKING_REWARD(_line, _line_local);
    }
}
