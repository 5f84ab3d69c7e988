/*
 * Pairs the grid size for SelParamGridBase with a list of S_INFO_POINT_MALL records, kept by
 * reference and replaceable through PARAM.
 */
using UnityEngine;

public class GVSPGridPointMall : SelParamGridBase
{
	protected System.Collections.Generic.List<S_INFO_POINT_MALL> m_arParam;

	public GVSPGridPointMall( int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<S_INFO_POINT_MALL> _list )
	: base( _col, _colmax, _row, _rowmax )
	{
		m_arParam = _list;
	}

	public System.Collections.Generic.List<S_INFO_POINT_MALL> PARAM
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
}
