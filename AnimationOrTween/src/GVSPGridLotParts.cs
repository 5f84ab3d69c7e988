/*
 * Holds GVSPItemLotParts entries together with an optional display mode and a slide-bar switch.
 * Both constructors pass the size values to SelParamGridBase and keep the list by reference; only
 * the second one sets the mode.
 */
using UnityEngine;

public class GVSPGridLotParts : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemLotParts>		m_arParam;
	/// <summary>
	/// Private and read-only through MODE, so it keeps whatever the constructor gave it; the first
	/// constructor leaves it at default(GVSPItemLotParts.E_MODE).
	/// </summary>
	private GVSPItemLotParts.E_MODE									m_eMode;
	protected bool													m_bSlideBar = true;

	//------------------------------------------------------------
	public GVSPGridLotParts(int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemLotParts> _list)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_arParam = _list;
	}
	//------------------------------------------------------------
	public GVSPGridLotParts(int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemLotParts> _list, GVSPItemLotParts.E_MODE eMode)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_arParam = _list;
		m_eMode = eMode;
	}
	//------------------------------------------------------------
	public System.Collections.Generic.List<GVSPItemLotParts> PARAM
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
	public GVSPItemLotParts.E_MODE MODE
	{
		get
		{
			return m_eMode;
		}
	}

	//-------------------------------------------
	public void SetSliderBar(bool _set)
	{
		m_bSlideBar = _set;
	}
	//------------------------------------------------------------
}
