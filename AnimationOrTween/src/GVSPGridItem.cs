/*
 * Carries the grid size for SelParamGridBase, a list of GVSPItemItem entries, a flag fixed at
 * construction, and a slide-bar switch that defaults to on.
 */
using UnityEngine;

public class GVSPGridItem : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemItem>		m_arParam;
  	protected bool												m_bSlideBar = true;
	/// <summary>
	/// The constructor always overwrites this with nFlag, and FLAG exposes it read-only, so the
	/// default of 1 is never what FLAG returns right after construction.
	/// </summary>
	protected int												m_nFlag = 1;
  //------------------------------------------------------------
  public GVSPGridItem(int _col, int _colmax, int _row, int _rowmax, int nFlag, System.Collections.Generic.List<GVSPItemItem> _list)
  :base(_col, _colmax, _row, _rowmax)
  {
    m_nFlag = nFlag;
    m_arParam = _list;
  }
  //------------------------------------------------------------
  public int FLAG
  {
    get{return m_nFlag;}
  }
  //------------------------------------------------------------
  public System.Collections.Generic.List<GVSPItemItem> PARAM
  {
    get
    {
      return m_arParam;
    }
    set
    {
      m_arParam = value;
    }
  }
  //-------------------------------------------
  public bool SLIDE_BAR
  {
    get
    {
      return m_bSlideBar;
    }
  }
  //-------------------------------------------
  public void SetSliderBar( bool _set )
  {
    m_bSlideBar = _set;
  }
	//------------------------------------------------------------
}
