/*
 * Holds the list of event-crafting history entries that fills one grid, and passes the column and
 * row counts on to SelParamGridBase. The list reference is kept as given, and PARAM can swap it
 * later; GVSelListCateEventHistory.Refresh does this.
 */
using UnityEngine;
using System.Collections.Generic;


//=========================================================
/*!@class GVSPGridCateEventHistory
	@brief アイテム図鑑イベント合成履歴アイテムリスト情報 */
//=========================================================
public class GVSPGridCateEventHistory : SelParamGridBase
{
	/*===============================================*/
	//	MEMBER

	// 履歴情報
	protected List< GVSPItemCateEventHistory > m_arParam;

	/*===============================================*/
	//	INTERFACE

	public GVSPGridCateEventHistory( int _col, int _colmax, int _row, int _rowmax, List< GVSPItemCateEventHistory > _list )
	:base( _col, _colmax, _row, _rowmax )
	{
		m_arParam = _list;
	}

	public List< GVSPItemCateEventHistory >	PARAM { get { return(m_arParam);} set { m_arParam = value; } }

}
