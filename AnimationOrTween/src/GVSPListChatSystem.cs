/*
 * Carries chat system items for a selection list, with the show and max counts going to the base.
 * PARAM has a setter, so the list can be replaced later.
 */
using System.Collections.Generic;

public class GVSPListChatSystem : SelParamListBase 
{
    protected List<GVSPItemChatSystem> m_arParam = null;

    public GVSPListChatSystem( int nShow, int nMax, List<GVSPItemChatSystem> arInfo ) : base( nShow, nMax )
    {
        m_arParam = arInfo;
    }
    
    //------------------------------------------------
    public List<GVSPItemChatSystem> PARAM
    { 
        get {return m_arParam;}
        set {m_arParam = value;}
    }    
}
