/*
 * Lays out the daily quest reward list as a GVSelListDailyQuestReward sub-window sized from
 * GVSelItemDailyQuestReward. A scroll bar is added only when the rewards outnumber the visible
 * rows.
 */
using UnityEngine;

/*==============================================================*/
//! デイリークエスト 報酬
/*==============================================================*/
public class GVChildListDailyQuestReward : ChildListBase
{
	/// <summary>
	/// Fixed size exposed through ITEM_WIDTH and ITEM_HEIGHT; the layout methods in this class take
	/// their sizes from GVSelItemDailyQuestReward instead.
	/// </summary>
	protected int m_nWidth = 390;
	protected int m_nHeight = 20;

	public int ITEM_WIDTH { get { return m_nWidth; } }
	public int ITEM_HEIGHT { get { return m_nHeight; } }

	public GVChildListDailyQuestReward()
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
		GVSPListDailyQuestReward sp = GetParam<GVSPListDailyQuestReward>();
		
		int		w		= this.CalcItemWidth();
		int		h		= this.CalcItemHeight() * (int)m_nItemNum;
		InfoWnd	info	= new InfoWnd(ID_LIST, 0, 0, w, h, this);
		
		info.PARAM			= sp;
		info.PARAM_SUBUI	= new WndParamSubUI(0, 0, w, this.CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListDailyQuestReward>(info, 2);
	}

	// 選択アイテムの横幅計算
	protected override int	CalcItemWidth()
	{
		return GVSelItemDailyQuestReward.CalcWidth();
	}

	// 選択アイテムの高さ計算
	protected override int	CalcItemHeight()
	{
		return GVSelItemDailyQuestReward.CalcHeight();
	}

	// リスト全体の横幅計算
	public static int CalcWidth()
	{	
		// Item width plus WndBase.MHX and a further 2 pixels.
		return GVSelItemDailyQuestReward.CalcWidth() + WndBase.MHX + 2;
	}

	// リスト全体の高さ計算
	public static int CalcHeight(int _show)
	{	
		// e.g. items 40 high with _show 3 give 120.
		return GVSelItemDailyQuestReward.CalcHeight() * _show;
	}

	// スクロール作成
	protected override void MakeScroll()
	{
		// No bar when everything fits, e.g. 5 rows shown for 3 rewards.
		if(m_nItemShow >= m_nItemNum) {return;}

		base.MakeScroll();
	}
	

}
