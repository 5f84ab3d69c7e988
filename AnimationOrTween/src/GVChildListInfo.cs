/*
 * Lays out the guild notice list as a GVSelListInfo sub-window with fixed item sizes from
 * GVSelItemInfo; its full height covers every entry and its visible height covers m_nItemShow of
 * them.
 */
using UnityEngine;

/*==============================================================*/
// ギルドお知らせ一覧用
/*==============================================================*/
public class GVChildListInfo : ChildListBase
{
	public GVChildListInfo()
	{
	}

	public override void Start()
	{
	}

	public override void Update()
	{
		base.Update();
	}

	// 選択リスト初期化
	protected override void	MakeSelectList()
	{
		GVSPListInfo sp = GetParam<GVSPListInfo>();

		int		w		= this.CalcItemWidth();
		int		h		= this.CalcItemHeight() * (int)m_nItemNum;
		InfoWnd	info	= new InfoWnd(ID_LIST, 0, 0, w, h, this);

		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(0, 0, w, this.CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListInfo>(info, 2);
	}


	// 選択アイテムの横幅計算
	protected override int	CalcItemWidth()
	{
		return GVSelItemInfo.CalcWidth();
	}

	// 選択アイテムの高さ計算
	protected override int	CalcItemHeight()
	{
		return GVSelItemInfo.CalcHeight();
	}

	// リスト全体の横幅計算
	public static int	CalcWidth()
	{
		// Item width plus the scroll bar width.
		return GVSelItemInfo.CalcWidth() + WndBase.SCR_W;
	}

	// リスト全体の高さ計算
	public static int	CalcHeight(int _show)
	{
		// e.g. items 50 high with _show 6 give 300.
		return GVSelItemInfo.CalcHeight() * _show;
	}
}
