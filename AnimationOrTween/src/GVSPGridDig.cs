/*
 * Holds the four size values for SelParamGridBase, a list of GVSPItemDig entries kept by
 * reference, and a slide-bar flag read through SLIDE_BAR.
 */
using UnityEngine;

public class GVSPGridDig : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemDig> m_arParam;
  /// <summary>
  /// Defaults to true and the constructor leaves it alone; only SetSliderBar changes it from
  /// outside.
  /// </summary>
  protected bool			m_bSlideBar = true;

	//------------------------------------------------------------
	public GVSPGridDig(int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemDig> _list)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_arParam = _list;
	}
	//------------------------------------------------------------
	public System.Collections.Generic.List<GVSPItemDig> PARAM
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
  public void SetSliderBar(bool _set)
  {
    m_bSlideBar = _set;
  }
	//------------------------------------------------------------
}
