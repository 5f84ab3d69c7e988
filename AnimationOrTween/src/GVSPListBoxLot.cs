/*
 * Carries box lot items for a selection list, with the show and max counts going to the base.
 * PARAM has a setter, so the list can be swapped later.
 */
using System.Collections.Generic;

public class GVSPListBoxLot : SelParamListBase 
{
    protected List<GVSPItemBoxLot> m_arParam = null;
    
    public GVSPListBoxLot( int nShow, int nMax, List<GVSPItemBoxLot> arInfo ) : base( nShow, nMax )
    {
        m_arParam = arInfo;
    }
    
    //------------------------------------------------
    public List<GVSPItemBoxLot> PARAM
    { 
        get {return m_arParam;}
        set {m_arParam = value;}
    }    
}
