/*
 * Builds a one-column list child whose item sizes come from GVSelItemDockyardEnhanceView. Its
 * width always reserves SCR_W for a scroll bar, and its height is the item height times a row
 * count. MakeSelectList creates the inner list under ID_LIST: the full height holds all m_nItemNum
 * items, while the viewport shows m_nItemShow. MakeScroll rebuilds the scroll bar only when the
 * items outnumber SHOW_ITEM.
 */
using UnityEngine;

public class GVChildListDockyardEnhanceView : ChildListBase {
	// ==================================================
	//		PUBLIC
	// ==================================================
	public GVChildListDockyardEnhanceView() {}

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
	public static new int CalcWidth() {
		// The scroll bar width is always added, whether or not MakeScroll later creates a bar.
		return GVSelItemDockyardEnhanceView.CalcWidth() + WndBase.SCR_W;
	}

	// 画面の高さを得る
	public static new int CalcHeight(int _show) 
		{ return GVSelItemDockyardEnhanceView.CalcHeight() * _show; }

	// ----------------------------
	// 1項目当たりの幅を計算
	// ----------------------------
	protected override int CalcItemWidth() 
		{ return GVSelItemDockyardEnhanceView.CalcWidth(); }

	// ----------------------------
	// 1項目当たりの高さを計算
	// ----------------------------
	protected override int CalcItemHeight() 
		{ return GVSelItemDockyardEnhanceView.CalcHeight(); }

	// ----------------------------
	// スクロールバーを作成
	// ----------------------------
	protected override void MakeScroll() {
		// 生成されているスクロールバーを削除
		MgrWnd.FindDestroy( ID_SCROLL );

		// 表示最大以上はスクロールを出さない
		GVSPListDockyardEnhanceView param = GetParam<GVSPListDockyardEnhanceView>();
		// Any existing bar has already been destroyed above, so a repeated call never leaves two
		// bars. Example: with 6 items and SHOW_ITEM 6, the list ends up with none.
		if( m_nItemNum <= param.SHOW_ITEM ) return;

		// 親処理
		base.MakeScroll();
	}

	// ----------------------------
	// リストウィンドウを作成
	// ----------------------------
	protected override void MakeSelectList() {
		GVSPListDockyardEnhanceView param = GetParam<GVSPListDockyardEnhanceView>();

		// 位置、サイズ
		int width	= CalcWidth();
		// The full list height covers every item so it can scroll; for 10 items and 6 shown, the
		// height is ten item heights against a six-item viewport.
		int height	= CalcHeight(m_nItemNum);

		// 表示領域
		int show_w	= width;
		// The viewport height uses the shown count, not the total.
		int show_h	= CalcHeight( m_nItemShow );
		int show_x	= 0;
		int show_y	= 0;

		MgrWnd.CreateSubUI<GVSelListDockyardEnhanceView>(
			new InfoWnd( ID_LIST, 0, 0, width, height, this ){
				PARAM			= param,
				PARAM_SUBUI		= new WndParamSubUI( show_x, show_y, show_w, show_h, this, false),
			}, 
			2
		);
	}
}
