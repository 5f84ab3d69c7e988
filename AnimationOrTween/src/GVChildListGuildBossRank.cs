/*
 * Shows the guild boss ranking using the same parameter, item and list types as the notice list.
 * Sizes come from GVSelItemEvent for GVSPListEvent's FLAG, and the sub-window is a GVSelListEvent.
 * Check marks the created entry whose identify matches.
 */
using UnityEngine;

/*==============================================================*/
//! ギルドボスランキング
/*==============================================================*/
public class GVChildListGuildBossRank : ChildListBase
{
	public GVChildListGuildBossRank()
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
		// Content height covers every entry, e.g. items 60 high with 10 entries give 600.
		int		h		= this.CalcItemHeight() * (int)m_nItemNum;
		InfoWnd	info	= new InfoWnd(ID_LIST, 0, 0, w, h, this);

		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(0, 0, w, this.CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListEvent>(info, 2);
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
		// Item width plus the scroll bar width.
		return GVSelItemEvent.CalcWidth(nFlag) + WndBase.SCR_W;
	}

	// リスト全体の高さ計算
	public static int	CalcHeight(int nFlag, int nShow)
	{
		return GVSelItemEvent.CalcHeight(nFlag, false) * nShow;
	}

	// 選択更新
	public void	Check(int nIdentify)
	{
		GVSelListEvent list = MgrWnd.Find(ID_LIST) as GVSelListEvent;
		if(list == null) {return;}

		// アイテムが生成しているものだけ回す
		for(int i=0; i<list.NUM_ITEM; i++)
		{
			GVSelItemEvent item = list.GetItem(i) as GVSelItemEvent;
			if(item == null) {continue;}

			// Each created item is set, so an earlier selection is cleared.
			item.Check(item.GetIdentify() == nIdentify);	// 選択したIdentifyのみON判定
		}
	}
	
}
