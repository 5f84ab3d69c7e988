/*
 * Lays out the excursion title list as a GVSelListExcursionTitle sub-window sized from
 * GVSelItemExcursionTitle. Check marks the created item whose title ID matches and clears the
 * rest.
 */
using UnityEngine;

/*==============================================================*/
//! 旅の軌跡 称号一覧
/*==============================================================*/
public class GVChildListExcursionTitle : ChildListBase
{
	public GVChildListExcursionTitle()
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
		GVSPListExcursionTitle sp = GetParam<GVSPListExcursionTitle>();

		int		w		= this.CalcItemWidth();
		int		h		= this.CalcItemHeight() * (int)m_nItemNum;
		InfoWnd	info	= new InfoWnd(ID_LIST, 0, 0, w, h, this);

		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(0, 0, w, this.CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListExcursionTitle>(info, 2);
	}

	// 選択更新
	public void	Check(int nTitleID)
	{
		GVSelListExcursionTitle list = MgrWnd.Find(ID_LIST) as GVSelListExcursionTitle;
		if(list == null) {return;}

		// アイテムが生成しているものだけ回す
		for(int i=0; i<list.NUM_ITEM; i++)
		{
			GVSelItemExcursionTitle item = list.GetItem(i) as GVSelItemExcursionTitle;
			if(item == null) {continue;}

			// Each created item is set, so only items carrying nTitleID end up on; an unknown ID
			// turns all of them off.
			item.Check(item.GetTitleID() == nTitleID);	// 選択したTitleIDのみON判定
		}
	}

	// 選択アイテムの横幅計算
	protected override int	CalcItemWidth()
	{
		return GVSelItemExcursionTitle.CalcWidth();
	}

	// 選択アイテムの高さ計算
	protected override int	CalcItemHeight()
	{
		return GVSelItemExcursionTitle.CalcHeight();
	}

	// リスト全体の横幅計算
	public static int	CalcWidth()
	{
		// Item width, a 2-pixel margin and the scroll bar width.
		return GVSelItemExcursionTitle.CalcWidth() + 2 + WndBase.SCR_W;
	}

	// リスト全体の高さ計算
	public static int	CalcHeight(int _show)
	{
		// e.g. items 30 high with _show 6 give 180.
		return GVSelItemExcursionTitle.CalcHeight() * _show;
	}

	// 称号一覧に並べる最大数
	public const int LIST_MAX = 20;
}
