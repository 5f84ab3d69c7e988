/*
 * Grid description for the other-items shop menu: it passes the column and row counts to the base
 * constructor and holds the caller's list of items to show.
 */
using UnityEngine;
using System.Collections.Generic;	// List<> を使うのに必要


/*
	GridShopOther
		その他メニュー用アイテム
*/
public class GVSPGridShopOthers : SelParamGridBase
{
	protected List<GVSPItemShopOthers>	m_arParam;		// Gridに表示するパラメータ

	// コンスタラクタ
	public GVSPGridShopOthers( int _col, int _colmax, int _row, int _rowmax, List<GVSPItemShopOthers> _list )
	:base(_col,_colmax,_row,_rowmax)
	{
		// The list reference itself is stored, so later changes the caller makes to that list show
		// through PARAM.
		m_arParam = _list;
	}

	// プロパティ
	public List<GVSPItemShopOthers> PARAM
	{
		get { return( m_arParam ); }
		set { m_arParam = value; }
	}
}
