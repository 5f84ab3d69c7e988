/*
 * Pairs received PVP competition data with a selected index. It returns the match target, or the
 * target force ID at that index, and gives null or 0 when the data or the ID array is null.
 */
using UnityEngine;

public class GVWPCompetitionPVPConfirm
{
    private int m_nSelectIndex;
    private S_RECV_COMPETITION_PVP_DATA m_rRecv;

    public GVWPCompetitionPVPConfirm( S_RECV_COMPETITION_PVP_DATA rRecv, int nID )
    {
        m_rRecv = rRecv;
        m_nSelectIndex = nID;
    }

    public int INDEX
    {
        get{ return m_nSelectIndex; }
    }

    public S_UT_MATCH_TARGET GetCompetitionPVPData()
    {
        if( m_rRecv == null )return null;
        return m_rRecv.GET_MATCH_TARGET();
    }

    public int GetTargetForceID()
    {
        if( m_rRecv == null )return 0;
        if( m_rRecv.TARGET_FORCE_ID == null )return 0;
        // The index must lie within TARGET_FORCE_ID, or the array access throws.
        return m_rRecv.TARGET_FORCE_ID[ m_nSelectIndex ];
    }
}
