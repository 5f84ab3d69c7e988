/*
 * Carries competition ranking items and one flag that covers the whole list. Both are fixed at
 * construction, and the show and max counts go to the base.
 */
using System.Collections.Generic;

public class GVSPListCompetitionRanking : SelParamListBase 
{
    protected int m_nFlag = 0;
    protected List<GVSPItemCompetitionRanking> m_arParam = null;
    
    public GVSPListCompetitionRanking( int nShow, int nMax, List<GVSPItemCompetitionRanking> arList, int nFlag ) : base( nShow, nMax )
    {
        m_nFlag = nFlag;
        m_arParam = arList;
    }
    
    //------------------------------------------------
    public int FLAG
    {
        get { return m_nFlag; }
    }
    
    public List<GVSPItemCompetitionRanking> PARAM
    {
        get { return m_arParam; }
    }
}
