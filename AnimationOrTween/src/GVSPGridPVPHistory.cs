/*
 * Holds the grid size for SelParamGridBase, a list of GVSPItemPVPHistory entries, and a PvP type
 * from GVCPPVPHistoryList.
 */
using UnityEngine;

public class GVSPGridPVPHistory : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemPVPHistory>	m_arParam;
	/// <summary>
	/// TYPE is get-only, so this keeps the constructor's value; an object built with the first
	/// constructor keeps default(GVCPPVPHistoryList.E_PVP_TYPE).
	/// </summary>
	protected GVCPPVPHistoryList.E_PVP_TYPE							m_eType;

	//------------------------------------------------------------
	public GVSPGridPVPHistory(int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemPVPHistory> _list)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_arParam = _list;
	}
	//------------------------------------------------------------
	public GVSPGridPVPHistory(int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemPVPHistory> _list, GVCPPVPHistoryList.E_PVP_TYPE _type)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_arParam = _list;
		m_eType = _type;
	}
	/// <summary>
	/// Unlike the type, the list can be replaced after construction.
	/// </summary>
	public System.Collections.Generic.List<GVSPItemPVPHistory> PARAM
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
	public GVCPPVPHistoryList.E_PVP_TYPE TYPE
	{
		get{return m_eType;}
	}
	//------------------------------------------------------------
}
