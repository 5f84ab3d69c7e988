/*
 * Holds ranking rows: the grid size for SelParamGridBase, a GVSPItemMatchRanking list, and a mode
 * and a type taken from GVCPMatchRankingList.
 */
using UnityEngine;

public class GVSPGridMatchRanking : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemMatchRanking> m_arParam;
	/// <summary>
	/// Set by the constructor, but it can be changed later through MODE.
	/// </summary>
	protected GVCPMatchRankingList.E_MODE						m_eMode;
	/// <summary>
	/// No constructor sets this, so it holds default(GVCPMatchRankingList.E_TYPE) until TYPE is
	/// assigned.
	/// </summary>
	protected GVCPMatchRankingList.E_TYPE						m_eType;

	//------------------------------------------------------------
	public GVSPGridMatchRanking(int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemMatchRanking> _list, GVCPMatchRankingList.E_MODE _mode)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_arParam = _list;
		m_eMode = _mode;
	}
	//------------------------------------------------------------
	public System.Collections.Generic.List<GVSPItemMatchRanking> PARAM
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
	//------------------------------------------------------------
	public GVCPMatchRankingList.E_MODE MODE
	{
		get
		{
			return m_eMode;
		}
		set
		{
			m_eMode = value;			
		}
	}
	//------------------------------------------------------------
	public GVCPMatchRankingList.E_TYPE TYPE
	{
		get
		{
			return m_eType;
		}
		set
		{
			m_eType = value;
		}
	}
}
