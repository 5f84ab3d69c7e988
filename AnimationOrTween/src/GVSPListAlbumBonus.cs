/*
 * Wraps a list of album bonus items for a selection list. The show and max counts go to the base,
 * and the item also keeps a slide-bar flag.
 */
using System.Collections.Generic;

public class GVSPListAlbumBonus : SelParamListBase
{
    protected List<GVSPItemAlbumBonus> m_arParam = null;
    /// <summary>
    /// Starts true; only SetSliderBar changes it.
    /// </summary>
    protected bool m_bSlideBar = true;

    //------------------------------------------------
    public GVSPListAlbumBonus(int _show, int _max, List<GVSPItemAlbumBonus> _list) : base(_show, _max)
    {
        // The list is stored by reference, so later edits by the caller show through PARAM.
        m_arParam = _list;
    }

    public List<GVSPItemAlbumBonus> PARAM
    {
        get { return m_arParam; }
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
