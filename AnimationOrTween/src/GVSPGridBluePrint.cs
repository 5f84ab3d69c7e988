/*
 * Bundles the grid size for SelParamGridBase with a list of GVSPItemBuildShip entries and a
 * slide-bar flag.
 */
using UnityEngine;

public class GVSPGridBluePrint : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemBuildShip> m_arParam;
	/// <summary>
	/// Starts true; SLIDE_BAR has no setter, so SetSliderBar is the only public way to turn it off.
	/// </summary>
	protected bool m_bSlideBar = true;

	public GVSPGridBluePrint( int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemBuildShip> _list )
	: base( _col, _colmax, _row, _rowmax )
	{
		m_arParam = _list;
	}

	//------------------------------------------------------------
	public System.Collections.Generic.List<GVSPItemBuildShip> PARAM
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

	public bool SLIDE_BAR
	{
		get
		{
			return m_bSlideBar;
		}
	}

	public void SetSliderBar( bool _set )
	{
		m_bSlideBar = _set;
	}
}
