/*
 * Shows the daily login list as one tall GVSelListEventDaily page instead of uniform rows. The
 * content height is the parameter's DAILY_HEIGHT, and the visible height is this window's own
 * initial height. The scroll bar is therefore sized from those two heights, not from item counts.
 */
using UnityEngine;

/*==============================================================*/
//! デイリーログイン一覧
//! ※画面一気に貼り付けタイプ
/*==============================================================*/
public class GVChildListEventDaily : ChildListBase
{
	public GVChildListEventDaily()
	{
	}

	public override void Start()
	{
		base.Start();
	}

	public override void Update()
	{
		base.Update();
	}

	// 選択リスト初期化
	protected override void	MakeSelectList()
	{
		GVSPListEvent sp = GetParam<GVSPListEvent>();

		int		w		= this.CalcItemWidth();
		// The page height comes straight from the parameter, so m_nItemNum plays no part in the
		// layout.
		int		h		= sp.DAILY_HEIGHT;
		InfoWnd	info	= new InfoWnd(ID_LIST, 0, 0, w, h, this);

		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(0, 0, w, m_infoInit.HEIGHT, this);

		MgrWnd.CreateSubUI<GVSelListEventDaily>(info, 2);
	}

	// 選択アイテムの横幅計算
	protected override int	CalcItemWidth()
	{
		GVSPListEvent sp = GetParam<GVSPListEvent>();

		return GVSelItemEvent.CalcWidth(sp.FLAG);
	}

	// 選択アイテムの高さ計算
	protected override int	CalcItemHeight()
	{
		GVSPListEvent sp = GetParam<GVSPListEvent>();

		return GVSelItemEvent.CalcHeight(sp.FLAG, false);
	}

	// リスト全体の横幅計算
	public static int	CalcWidth(int nFlag)
	{
		return GVSelItemEvent.CalcWidth(nFlag) + WndBase.SCR_W;
	}

	// リスト全体の高さ計算
	public static int	CalcHeight(int nFlag, int nShow)
	{
		return GVSelItemEvent.CalcHeight(nFlag, false) * nShow;
	}

	// スクロール作成 ※表示領域と全体領域の比較じゃなくてアイテムの相対比較になるよ
	protected override void MakeScroll()
	{
		GVSPListEvent sp = GetParam<GVSPListEvent>();

		// Puts the bar at the right edge, shifted 4 pixels past the window width minus the bar
		// width.
		int x = m_infoInit.WIDTH - WndBase.SCR_W + 4;
		int y = 0;
		int w = WndBase.SCR_W;
		int h = m_infoInit.HEIGHT;
		// Visible share of the page, e.g. 300 over 600 gives 0.5; a page shorter than the window
		// is clamped to 1.
		float fRatio = Mathf.Clamp01((float)h / sp.DAILY_HEIGHT);
		ChildParamScrollBarV param = new ChildParamScrollBarV(fRatio);
		
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL, x, y, w, h, this) { PARAM = param });
	}

}
