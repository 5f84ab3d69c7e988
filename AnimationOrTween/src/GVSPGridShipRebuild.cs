/*
 * Carries the grid size for SelParamGridBase and a GVSPItemShipRebuild list, and reports that
 * list's length as its count.
 */
using UnityEngine;

public class GVSPGridShipRebuild : SelParamGridBase
{
	//ここにパラメータを入れる
	protected System.Collections.Generic.List<GVSPItemShipRebuild>	m_arParam;

	public GVSPGridShipRebuild(int nCol, int nColMax, int nRow, int nRowMax, System.Collections.Generic.List<GVSPItemShipRebuild> _list)
	:base(nCol, nColMax, nRow, nRowMax)
	{
		m_arParam = _list;
	}

	public System.Collections.Generic.List<GVSPItemShipRebuild> PARAM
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

	public override int GetCount()
	{
		// Throws NullReferenceException if PARAM is null.
		return PARAM.Count;
	}
}
