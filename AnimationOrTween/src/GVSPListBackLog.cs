/*
 * Hands back-log items to a selection list along with the show and max counts given to the base.
 * The list cannot be replaced after construction.
 */
using System.Collections.Generic;

public class GVSPListBackLog : SelParamListBase 
{
    protected  List<GVSPItemBackLog> m_arParam = null;
    
    public GVSPListBackLog( int nShow, int nMax, List<GVSPItemBackLog> arInfo ) : base( nShow, nMax )
    {
        m_arParam = arInfo;
    }
    
    //------------------------------------------------
    public List<GVSPItemBackLog> PARAM
    { 
        get {return m_arParam;}
    }    
}
