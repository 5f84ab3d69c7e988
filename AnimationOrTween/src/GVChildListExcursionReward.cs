/*
 * Lays out the excursion reward list as a GVSelListExcursionReward sub-window sized from
 * GVSelItemExcursionReward. Check marks the item whose title ID matches.
 */
using UnityEngine;

/*==============================================================*/
//! 旅の軌跡 報酬内容
/*==============================================================*/
public class GVChildListExcursionReward : ChildListBase
{
	public GVChildListExcursionReward()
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
		GVSPListExcursionReward sp = GetParam<GVSPListExcursionReward>();

		int		w		= this.CalcItemWidth();
		int		h		= this.CalcItemHeight() * (int)m_nItemNum;
		InfoWnd	info	= new InfoWnd(ID_LIST, 0, 0, w, h, this);

		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(0, 0, w, this.CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListExcursionReward>(info, 2);
	}

	// 選択更新
	public void	Check(int nTitleID)
	{
		GVSelListExcursionReward list = MgrWnd.Find(ID_LIST) as GVSelListExcursionReward;
		if(list == null) {return;}

		// アイテムが生成しているものだけ回す
		for(int i=0; i<list.NUM_ITEM; i++)
		{
			GVSelItemExcursionReward item = list.GetItem(i) as GVSelItemExcursionReward;
			if(item == null) {continue;}

			// Matching is by title ID, not position; uncreated slots are skipped, so they get no
			// state from this call.
			item.Check(item.GetTitleID() == nTitleID);	// 選択したTitleIDのみON判定
		}
	}

	// 選択アイテムの横幅計算
	protected override int	CalcItemWidth()
	{
		return GVSelItemExcursionReward.CalcWidth();
	}

	// 選択アイテムの高さ計算
	protected override int	CalcItemHeight()
	{
		return GVSelItemExcursionReward.CalcHeight();
	}

	// リスト全体の横幅計算
	public static int	CalcWidth()
	{
		// Item width, an 8-pixel margin and the scroll bar width.
		return GVSelItemExcursionReward.CalcWidth() + 8 + WndBase.SCR_W;
	}

	// リスト全体の高さ計算
	public static int	CalcHeight(int _show)
	{
		// e.g. items 48 high with _show 5 give 240.
		return GVSelItemExcursionReward.CalcHeight() * _show;
	}
}
