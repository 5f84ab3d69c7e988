//=============================================================================
//	ギャラクシーギア用 チャットシステムメッセージリスト子ウィンドウ.
//=============================================================================
using UnityEngine;
using System.Collections.Generic;

public class GVChildListChatSystem : ChildListBase {
	public GVChildListChatSystem() {
	}

	/**
	　* 開始.
	　*/
	public override void Start()
	{
	}

	/**
	 * 更新.
	 */
	public override void Update()
	{
		base.Update();
	}

	/**
	 * セレクトリスト作成.
	 */
	protected override void MakeSelectList() {
		GVSPListChatSystem rInParam = GetParam<GVSPListChatSystem>();

		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		// Content height spans all items; the sub UI viewport below spans m_nItemShow.
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListChatSystem>(
			new InfoWnd(ID_LIST, nX, nY, nW, nH, this) {
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(nX, nY, nW, CalcItemHeight() * m_nItemShow, this, false),
			},
			2);
	}

	/** アイテムの横幅取得 */
	protected override int CalcItemWidth(){ return GVSelItemChatSystem.CalcWidth(); }

	/** アイテムの縦幅取得 */
	protected override int CalcItemHeight(){ return GVSelItemChatSystem.CalcHeight(); }

	/**
	 * 横幅算出.
	 */
	static public int CalcWidth(){ return GVSelItemChatSystem.CalcWidth() + WndBase.MHX + 2; }

	/**
	 * 縦幅算出.
	 */
	static public int CalcHeight(int _show){ return GVSelItemChatSystem.CalcHeight() * _show; }

	/**
	 * リフレッシュ.
	 */
	public void Refresh( List<GVSPItemChatSystem> arList ) {
		GVSelListChatSystem lst = MgrWnd.Find( ID_LIST ) as GVSelListChatSystem;
		// A Refresh before the list exists does nothing.
		if( lst == null )	return;
		lst.Refresh( arList );
	}

	/**
	 * リストを置き替え.
	 */
	public void Replace(GVSPListChatSystem paramList){
		GVSelListChatSystem lst = MgrWnd.Find( ID_LIST ) as GVSelListChatSystem;
		if( lst == null )	return;

		lst.Replace( paramList );
		m_infoInit.PARAM = paramList;
		// The item count is set before MakeScroll because the bar's rate is computed from it.
		m_nItemNum = paramList.MAX_ITEM;

		MakeScroll();
	}

	/** Scroll */
	protected override void MakeScroll() {
		// This MakeScroll has no item-count check: it always builds a bar, placed at the window
		// width minus SCR_W plus 4.
		int nX = m_infoInit.WIDTH - SCR_W + 4;
		int nY = 0;
		int nW = SCR_W;
		int nH = CalcItemHeight() * m_nItemShow;
		
		// Float division clamped to 0..1: 3 shown of 12 gives 0.25, and 12 shown of 3 gives 1.
		// With zero items and a positive show count the quotient is infinity, which clamps to 1.
		float fRate = Mathf.Clamp01((float)m_nItemShow / (float)m_nItemNum);

		ChildParamScrollBarV param = new ChildParamScrollBarV( fRate );

		// Destroying the old bar first keeps a single bar under ID_SCROLL across repeated Replace
		// calls.
		MgrWnd.FindDestroy(ID_SCROLL);
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, nX, nY, nW, nH, this) {
			PARAM = param,
		});
	}
}
