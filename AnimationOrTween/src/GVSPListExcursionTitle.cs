/*
 * Carries excursion title items for a selection list, with the show and max counts going to the
 * base. The list is read-only after construction.
 */
using System.Collections.Generic;

public class GVSPListExcursionTitle : SelParamListBase 
{
    protected List<GVSPItemExcursionTitle> m_arParam = null;

    public GVSPListExcursionTitle(int _show, int _max, List<GVSPItemExcursionTitle> _list) : base(_show, _max)
    {
        m_arParam = _list;
    }
    
    //------------------------------------------------
    public List<GVSPItemExcursionTitle> PARAM
    { 
        get { return m_arParam; }
    }    
}
