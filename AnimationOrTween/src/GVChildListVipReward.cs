/*
 * Shows VIP rewards in a scrolling list. MakeSelectList builds a GVSelListVipReward sub UI sized
 * for every item, with a viewport of m_nItemShow rows. Item sizes come from GVSelItemVipReward.
 * The static CalcWidth and CalcHeight compute the outer size from those item sizes.
 */
using UnityEngine;

////-------------------------------------------------------------------
/** VIP報酬一覧用リスト  */
public class GVChildListVipReward : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListVipReward()
	{
	}

	////---------------------------------------------------------
	public override void Start()
	{
	}

	////---------------------------------------------------------
	public override void Update()
	{
		base.Update();
	}

	////---------------------------------------------------------
	protected override void MakeSelectList()
	{
		GVSPListVipReward pSPList = GetParam<GVSPListVipReward>();

		int nAnkPntX = 0;
		int nAnkPntY = 0;

		int nWidth = CalcItemWidth();
		// The sub UI is tall enough for all items, for example 8 items of height 60 give 480.
		int nHeight = CalcItemHeight() * m_nItemNum;

		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, nAnkPntX, nAnkPntY, nWidth, nHeight, this);

		pInfoWnd.PARAM = pSPList;
		// The viewport limits what is visible, for example 3 shown rows of height 60 give 180.
		pInfoWnd.PARAM_SUBUI = new WndParamSubUI(nAnkPntX, nAnkPntY, nWidth, CalcItemHeight() * m_nItemShow, this, false);

		MgrWnd.CreateSubUI<GVSelListVipReward>(pInfoWnd, 2);
	}

	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected override int CalcItemWidth()
	{
		return GVSelItemVipReward.CalcWidth();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected override int CalcItemHeight()
	{
		return GVSelItemVipReward.CalcHeight();
	}

	////---------------------------------------------------------
	/** 幅の算出 */
	public static int CalcWidth()
	{
		// Extra 8 pixels of spacing plus the scroll bar width.
		return GVSelItemVipReward.CalcWidth() + 8 + WndBase.SCR_W;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight( int _show )
	{
		// The result covers _show rows, so passing 0 gives height 0.
		return GVSelItemVipReward.CalcHeight() * _show;
	}
}
