/*
 * Holds one score reward row: table ID, score and a single reward of type, ID and count, read from
 * columns 0 to 5. S_FIX_ARRAY_MATCH_SCORE_REWARD stores the rows and looks them up by ID only.
 */
using UnityEngine;

public class S_FIX_MATCH_SCORE_REWARD : S_FIX_BASE
{
    protected int m_nTableID        = 0;
    protected int m_nScore          = 0;

    protected int m_nRewardType     = 0;
    protected int m_nRewardID       = 0;
    protected int m_nRewardNum      = 0;

    public S_FIX_MATCH_SCORE_REWARD(string _line, string _line_local)
    {
        // A null line leaves every field 0; the localized line is not read.
        if ( _line != null )
        {
            string[] aryToken	= _line.Split(',');

            m_nID				= ParseINT(aryToken, 0);
            m_nTableID			= ParseINT(aryToken, 1);
            m_nScore			= ParseINT(aryToken, 2);

            m_nRewardType		= ParseINT(aryToken, 3);
            m_nRewardID			= ParseINT(aryToken, 4);
            m_nRewardNum		= ParseINT(aryToken, 5);
        }
    }

    public int TABLE_ID     { get { return m_nTableID; } }
    public int SCORE        { get { return m_nScore; } }

    public int REWARD_TYPE  { get { return m_nRewardType; } }
    public int REWARD_ID    { get { return m_nRewardID; } }
    public int REWARD_NUM   { get { return m_nRewardNum; } }
}

public class S_FIX_ARRAY_MATCH_SCORE_REWARD : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_MATCH_SCORE_REWARD()				: base() { }

    /// <summary>
    /// Returns null for an unknown ID or for an entry of another type.
    /// </summary>
    public S_FIX_MATCH_SCORE_REWARD FindByID(int _id)
    {
        if ( m_htData.ContainsKey(_id) )
            return m_htData[_id] as S_FIX_MATCH_SCORE_REWARD;

        return null;
    }

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_MATCH_SCORE_REWARD(_line, _line_local);
    }
}
