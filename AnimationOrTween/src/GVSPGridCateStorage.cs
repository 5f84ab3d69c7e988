/*
 * Holds the storage items that fill one grid of GVSelGridCateStorage, and passes the column and
 * row counts to SelParamGridBase. The list is stored by reference, so changes the caller makes to
 * it show on the next build.
 */
using UnityEngine;
using System.Collections.Generic;

//=========================================================
/*!@class GVSPGridCateStorage
	@brief アイテムリストアイテムリスト */
//=========================================================
public class GVSPGridCateStorage : SelParamGridBase
{
	/*===============================================*/
	//	MEMBER

	// アイテム情報
	protected List< GVSPItemCateStorage > m_arParam;

	/*===============================================*/
	//	INTERFACE

	public GVSPGridCateStorage( int _col, int _colmax, int _row, int _rowmax, List< GVSPItemCateStorage > _list )
	:base( _col, _colmax, _row, _rowmax )
	{
		m_arParam = _list;
	}

	public List< GVSPItemCateStorage >	PARAM { get { return(m_arParam);} set { m_arParam = value; } }

}
