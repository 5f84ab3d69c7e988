/*
 * Pairs the grid size handed to SelParamGridBase with a list of GVSPItemBeginnerChallenge entries.
 * The list is stored by reference, so later changes to the caller's list show through PARAM.
 */
using UnityEngine;

public class GVSPGridBeginnerChallenge : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemBeginnerChallenge> m_arParam;

	public GVSPGridBeginnerChallenge( int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemBeginnerChallenge> _list )
	: base( _col, _colmax, _row, _rowmax )
	{
		m_arParam = _list;
	}
	//------------------------------------------------------------
	public System.Collections.Generic.List<GVSPItemBeginnerChallenge> PARAM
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
