/*
 * Builds the competition ranking list. MakeSelectList creates a GVSelListCompetitionRanking
 * sub-window under ID_LIST. Its content is tall enough for every entry, while its visible area
 * fits m_nItemShow entries. Item sizes come from GVSelItemCompetitionRanking for the list
 * parameter's FLAG. The static CalcWidth and CalcHeight let a caller size the outer window before
 * it exists, and Check later marks one entry in the created list.
 */
using UnityEngine;

/*==============================================================*/
//! 最強決定戦 一覧
/*==============================================================*/
public class GVChildListCompetitionRanking : ChildListBase
{
	public GVChildListCompetitionRanking()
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
		GVSPListCompetitionRanking sp = GetParam<GVSPListCompetitionRanking>();

		int		w		= this.CalcItemWidth();
		// Full content height uses the entry count, e.g. items 50 high with 12 entries give 600,
		// while the visible area below uses m_nItemShow instead.
		int		h		= this.CalcItemHeight() * (int)m_nItemNum;
		InfoWnd	info	= new InfoWnd(ID_LIST, 0, 0, w, h, this);

		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(0, 0, w, this.CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListCompetitionRanking>(info, 2);
	}

	// 選択アイテムの横幅計算
	protected override int	CalcItemWidth()
	{
		GVSPListCompetitionRanking sp = GetParam<GVSPListCompetitionRanking>();

		return GVSelItemCompetitionRanking.CalcWidth(sp.FLAG);
	}

	// 選択アイテムの高さ計算
	protected override int	CalcItemHeight()
	{
		GVSPListCompetitionRanking sp = GetParam<GVSPListCompetitionRanking>();

		return GVSelItemCompetitionRanking.CalcHeight(sp.FLAG);
	}

	// リスト全体の横幅計算
	public static int	CalcWidth(int nFlag)
	{
		// Adds the scroll bar width so the bar sits beside the items instead of over them.
		return GVSelItemCompetitionRanking.CalcWidth(nFlag) + WndBase.SCR_W;
	}

	// リスト全体の高さ計算
	public static int	CalcHeight(int nFlag, int nShow)
	{
		return GVSelItemCompetitionRanking.CalcHeight(nFlag) * nShow;
	}

	// 選択更新
	public void Check(int nIdentify)
	{
		GVSelListCompetitionRanking list = MgrWnd.Find(ID_LIST) as GVSelListCompetitionRanking;
		if(list == null) {return;}

		// アイテムが生成しているものだけ回す
		for(int i=0; i<list.NUM_ITEM; i++)
		{
			GVSelItemCompetitionRanking item = list.GetItem(i) as GVSelItemCompetitionRanking;
			if(item == null) {continue;}

			// Every created item is set, not only the match, so a previous selection is cleared;
			// an identify that no item has turns all of them off.
			item.Check(item.GetIdentify() == nIdentify);	// 選択したIdentifyのみON判定
		}
	}
}
