/*
 * Wraps a list of anecdote items for a selection list. The show and max counts go to the base, and
 * the item also keeps a slide-bar flag.
 */
using System.Collections.Generic;

public class GVSPListAnecdote : SelParamListBase 
{
    protected List<GVSPItemAnecdote> m_arParam = null;
    /// <summary>
    /// Starts true; only SetSliderBar changes it.
    /// </summary>
    protected bool m_bSlideBar = true;
    
    public GVSPListAnecdote( int _show, int _max, List<GVSPItemAnecdote> _list ) : base(_show, _max)
    {
        m_arParam = _list;
    }
    
    //------------------------------------------------
    public List<GVSPItemAnecdote> PARAM
    { 
        get {return m_arParam;}
        set { m_arParam = value; }
    }

    public bool SLIDE_BAR
    {
        get { return m_bSlideBar; }
    }

    public void SetSliderBar(bool _set)
    {
        m_bSlideBar = _set;
    }
}
