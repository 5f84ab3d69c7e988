/*
 * Carries excursion reward items for a selection list, with the show and max counts going to the
 * base. The list is read-only after construction.
 */
using System.Collections.Generic;

public class GVSPListExcursionReward : SelParamListBase 
{
    protected List<GVSPItemExcursionReward> m_arParam = null;

    public GVSPListExcursionReward(int _show, int _max, List<GVSPItemExcursionReward> _list) : base(_show, _max)
    {
        m_arParam = _list;
    }
    
    //------------------------------------------------
    public List<GVSPItemExcursionReward> PARAM
    { 
        get { return m_arParam; }
    }    
}
