//=============================================================================
//	ギャラクシーギア用 箱抽選リスト子ウィンドウ.
//=============================================================================
using UnityEngine;

public class GVChildListBoxLot : ChildListBase
{
	public GVChildListBoxLot()
	{
	}

	/**
    　* 開始.
    　*/
	public void Start()
	{
		base.Start();
	}

	/**
	 * 更新.
	 */
	public void Update()
	{
		base.Update();
	}

	/**
	 * セレクトリスト作成.
	 */
	protected override void MakeSelectList()
	{
		GVSPListBoxLot rInParam = GetParam<GVSPListBoxLot>();
		
		int nX = 0;
		int nY = 0;
		int nW = CalcItemWidth();
		int nH = CalcItemHeight() * m_nItemNum;

		MgrWnd.CreateSubUI<GVSelListBoxLot>
		(
			new InfoWnd(ID_LIST, 0, 0, nW, nH, this)
			{
				PARAM = rInParam,
				PARAM_SUBUI = new WndParamSubUI(nX, nY, nW, CalcItemHeight() * m_nItemShow, this, false),
			},
			2
		);
	}

	/**
	 * リストを置き替え.
	 */
	public void Replace( GVSPListBoxLot rParam )
	{
		GVSelListBoxLot lst = MgrWnd.Find( ID_LIST ) as GVSelListBoxLot;
		if( lst == null )	return;

		lst.Replace( rParam );
		m_infoInit.PARAM = rParam;
		// The item count is updated before MakeScroll, which reads m_nItemNum to decide whether a
		// scroll bar is needed and to compute its rate.
		m_nItemNum = rParam.MAX_ITEM;

		MakeScroll();
	}

	/** Scroll */
	protected override void MakeScroll()
	{
		// The threshold is GVChildBoxLot.SHOW_CNT rather than m_nItemShow; at or below it, any
		// existing scroll bar is removed and none is built.
		if( m_nItemNum <= GVChildBoxLot.SHOW_CNT )	{ MgrWnd.FindDestroy(ID_SCROLL); return; }

		// The bar's x is the window width minus SCR_W plus 4.
		int nX = m_infoInit.WIDTH - SCR_W + 4;
		int nY = 0;
		int nW = SCR_W;
		int nH = CalcItemHeight() * m_nItemShow;

		// Ratio of shown to total items, clamped to 0..1; e.g. 4 shown of 10 gives 0.4.
		float fRate = Mathf.Clamp01((float)m_nItemShow / (float)m_nItemNum);

		ChildParamScrollBarV param = new ChildParamScrollBarV(fRate);

		// The old bar is destroyed first, so repeated Replace calls do not leave an older bar
		// under the same ID.
		MgrWnd.FindDestroy(ID_SCROLL);
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, nX, nY, nW, nH, this) {
			PARAM = param,
		});
	}

	protected			override int CalcItemWidth(){ return GVSelItemBoxLot.CalcWidth(); }

	protected			override int CalcItemHeight(){ return GVSelItemBoxLot.CalcHeight(); }

	static public int CalcWidth(){ return GVSelItemBoxLot.CalcWidth() + SCR_W; }

	static public int CalcHeight(int _show){ return GVSelItemBoxLot.CalcHeight() * _show; }
}
