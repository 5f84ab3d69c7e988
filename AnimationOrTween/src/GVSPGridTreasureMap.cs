/*
 * Grid description for the treasure map detail list, holding the items to show plus a slider bar
 * switch that starts on.
 */
using UnityEngine;
using System.Collections.Generic;	// List<> を使うのに必要


/*
	GridTreasureMap
		トレジャーマップ詳細用アイテム
*/
public class GVSPGridTreasureMap : SelParamGridBase
{
	protected List<GVSPItemTreasureMap>	m_arParam;		// Gridに表示するパラメータ
	protected bool m_bSlideBar = true;					// スライダーバーの使用設定
	
	// コンスタラクタ
	public GVSPGridTreasureMap( int _col, int _colmax, int _row, int _rowmax, List<GVSPItemTreasureMap> _list )
	:base(_col,_colmax,_row,_rowmax)
	{
		m_arParam = _list;
	}

	// プロパティ
	public List<GVSPItemTreasureMap> PARAM
	{
		get { return( m_arParam ); }
		set { m_arParam = value; }
	}
	
	public bool SLIDE_BAR
	{
		get { return( m_bSlideBar ); }
	}
	
	// スライバーバー使用設定権利
	public void SetSliderBar( bool _set )
	{
		// SLIDE_BAR has no setter, so this is the only way to turn the slider bar off or back on.
		m_bSlideBar = _set;
	}
}
