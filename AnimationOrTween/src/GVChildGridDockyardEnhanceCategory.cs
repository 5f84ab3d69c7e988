/*
 * Lays out the category grid as a scrollable child window and forwards refreshed item lists to it.
 * Static CalcWidth and CalcHeight give the outer size a parent must reserve, including room for
 * scroll bars. MakeGridList creates the inner grid under ID_LIST: its full area holds every item,
 * and its visible area comes from CalcGridShowWidth and CalcGridShowHeight. Refresh finds that
 * grid by ID_LIST, so it only has an effect after MakeGridList has run. Scroll bars are created
 * only when there are more columns or rows than are shown.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildGridDockyardEnhanceCategory : ChildGridBase {
	// ==================================================
	//		PUBLIC
	// ==================================================
	public GVChildGridDockyardEnhanceCategory() {}

	// ==================================================
	//		PROTECTED
	// ==================================================
	//Start
	void Start () { base.Start(); }
	// Update is called once per frame
	void Update () { base.Update(); }

	// OnCreate
	public override void OnCreate() { base.OnCreate(); }
	
	// 画面の幅を得る
	public static int CalcWidth(int _col, int _row, int _row_max){
		// Example: _col 3, _row 2, _row_max 4 gives 3 item widths + SCR_W + 46, because rows
		// overflow and add a vertical bar, and two 23-pixel gaps sit between the three columns.
		int width	= GVSelItemDockyardEnhanceCategory.CalcWidth() * _col;

		// 縦に見切れている場合
		if( _row_max > _row ){
			// A vertical scroll bar is needed only when more rows exist than are shown; it widens
			// the area by SCR_W.
			width	+= WndBase.SCR_W;	// スクロールバーの分
		}
		// Adds a 23-pixel gap between neighbouring columns, so a single column gets no gap.
		width	+= 23* (_col - 1);

		return width;
	}
	
	// 画面の高さを得る
	public static int CalcHeight(int _row, int _col, int _col_max){
		// Height mirrors CalcWidth, but it is extra columns, and so a horizontal bar, that add
		// SCR_W here.
		int height	= GVSelItemDockyardEnhanceCategory.CalcHeight() * _row;

		// 横に見切れている場合
		if( _col_max > _col ){
			height	+= WndBase.SCR_W;	// スクロールバーの分
		}
		// A fixed 17 pixels is added, unlike width, with no per-row gap.
		height += 17;

		return height;
	}

	// ----------------------------------------
	// リストの更新を行う
	// ----------------------------------------
	public void Refresh( List<GVSPItemDockyardEnhanceCategory> arList ){
		// Returns quietly when the grid has not been created yet, so a refresh before MakeGridList
		// is dropped.
		GVSelGridDockyardEnhanceCategory wnd = MgrWnd.Find( ID_LIST ) as GVSelGridDockyardEnhanceCategory;
		if( wnd == null ) return;

		wnd.Refresh( arList );
	}

	// ==================================================
	//		PROTECTED
	// ==================================================
	// ----------------------------------------
	// リスト項目を生成
	// ----------------------------------------
	protected override void MakeGridList(){
		GVSPGridDockyardEnhanceCategory param = GetParam<GVSPGridDockyardEnhanceCategory>();

		int x		= 0;
		int y		= 0;
		// The full grid area is item size times the total columns and rows, with no gaps; the gaps
		// are counted only in the visible area below.
		int width	= CalcItemWidth()* m_nColMax;
		int height	= CalcItemHeight()* m_nRowMax;

		// The visible viewport starts at the same 0,0 as the grid and is sized by
		// CalcGridShowWidth and CalcGridShowHeight.
		MgrWnd.CreateSubUI<GVSelGridDockyardEnhanceCategory>(
			new InfoWnd( ID_LIST, x, y, width, height, this ){
				PARAM			= param,
				PARAM_SUBUI		= new WndParamSubUI( x, y, 
													CalcGridShowWidth(), CalcGridShowHeight(),
													this, false),
			}, 
			2
		);
	}

	// ----------------------------
	// 表示領域の幅を計算
	// ----------------------------
	protected override int CalcGridShowWidth() {
		// Visible width counts only m_nColShow columns plus the same 23-pixel gaps as CalcWidth,
		// but no scroll bar.
		int width	= GVSelItemDockyardEnhanceCategory.CalcWidth() * m_nColShow;
		width	+= 23* (m_nColShow - 1);
		return width;
	}

	// ----------------------------
	// 表示領域の高さを計算
	// ----------------------------
	protected override int CalcGridShowHeight() {
		int height = GVSelItemDockyardEnhanceCategory.CalcHeight() * m_nRowShow;
		// Same fixed 17 pixels as CalcHeight, so the two stay consistent.
		height	+= 17;
		return height;
	}

	// ----------------------------
	// 1項目当たりの幅を計算
	// ----------------------------
	protected override int CalcItemWidth() {
		return GVSelItemDockyardEnhanceCategory.CalcWidth();
	}

	// ----------------------------
	// 1項目当たりの高さを計算
	// ----------------------------
	protected override int CalcItemHeight() {
		return GVSelItemDockyardEnhanceCategory.CalcHeight();
	}

	// ----------------------------
	// スクロールバー作成
	// ----------------------------
	// 横
	protected override void MakeHScroll() 
		{ if( m_nColMax > m_nColShow ){ base.MakeHScroll(); } }
	// 縦
	protected override void MakeVScroll() 
		{ if( m_nRowMax > m_nRowShow ){ base.MakeVScroll(); } }
}
