/*
 * Holds a list of GVSPItemDiscover entries, a flag and a slide-bar switch. The size values go to
 * SelParamGridBase, while the flag and the switch are kept here for code that reads them.
 */
using UnityEngine;

public class GVSPGridDiscover : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemDiscover>	m_arParam;
  /// <summary>
  /// The default of 1 is always replaced by the constructor's nFlag, and FLAG has no setter, so
  /// outside code only ever sees the constructor value.
  /// </summary>
  protected int														m_nFlag = 1;
  protected bool									m_bSlideBar = true;
  //------------------------------------------------------------
  public GVSPGridDiscover(int _col, int _colmax, int _row, int _rowmax, int nFlag, System.Collections.Generic.List<GVSPItemDiscover> _list)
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
  public System.Collections.Generic.List<GVSPItemDiscover> PARAM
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
