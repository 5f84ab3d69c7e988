/*
 * Carries build-ship items for a selection list, with the show and max counts going to the base.
 * The list is stored as given and is read-only afterwards.
 */
using System.Collections.Generic;

public class GVSPListBuildShip : SelParamListBase 
{
    protected List<GVSPItemBuildShip> m_arParam = null;

    public GVSPListBuildShip( int _show, int _max, List<GVSPItemBuildShip> _list ) : base(_show, _max)
    {
        m_arParam = _list;
    }

    
    //------------------------------------------------
    public List<GVSPItemBuildShip> PARAM
    { 
        get {return m_arParam;}
    }    
}
