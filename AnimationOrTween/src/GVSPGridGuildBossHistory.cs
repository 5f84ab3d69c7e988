/*
 * Holds GVSPItemGuildBossHistory rows: the size values go to SelParamGridBase, and the list is
 * kept by reference and can be replaced at any time through PARAM.
 */
using UnityEngine;

public class GVSPGridGuildBossHistory : SelParamGridBase
{
	protected System.Collections.Generic.List<GVSPItemGuildBossHistory> m_arParam;

	public GVSPGridGuildBossHistory(int _col, int _colmax, int _row, int _rowmax, System.Collections.Generic.List<GVSPItemGuildBossHistory> _list)
	:base(_col, _colmax, _row, _rowmax)
	{
		m_arParam = _list;
	}
	//------------------------------------------------------------
	public System.Collections.Generic.List<GVSPItemGuildBossHistory> PARAM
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
