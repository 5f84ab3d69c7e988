/*
 * Builds a scrollable list window of raid-boss entries whose item size depends on the MODE in the
 * list parameter. MakeSelectList creates a child select list tall enough for every item, but its
 * sub-UI rectangle only spans the rows to be shown. MakeScroll then puts a vertical bar at the
 * right edge, with a thumb ratio of visible height over total height. Check walks the created list
 * and sets each item's check state by comparing its boss ID. The static CalcWidth and CalcHeight
 * let a caller size the window before creating it.
 */
using UnityEngine;

////-------------------------------------------------------------------
/**<  レイドボス情報用リスト  */
public class GVChildListRaidBossInfo : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListRaidBossInfo()
	{
	}

	////---------------------------------------------------------
	void Start()
	{
		base.Start();
	}

	////---------------------------------------------------------
	void Update()
	{
		base.Update();
	}

	////---------------------------------------------------------
	/** 作成時処理 */
	public override void OnCreate()
	{
		base.OnCreate();
	}

	////---------------------------------------------------------
	/** 選択リストに載せるスクロールバーの作成 */
	protected override void MakeScroll()
	{
		// Any earlier scroll bar is removed first, so a rebuild does not leave an old bar next to
		// the new one.
		MgrWnd.FindDestroy(ID_SCROLL);
		GVSPListRaidBossInfo pSPListRaidBossInfo = GetParam<GVSPListRaidBossInfo>();

		// A bar is made once the item count reaches SHOW_ITEM, so a count exactly equal to
		// SHOW_ITEM still gets one.
		if (m_nItemNum < pSPListRaidBossInfo.SHOW_ITEM)
		{
			return;
		}

		// The bar sits flush with the right edge, pushed 4 pixels further out. For example, WIDTH
		// 400 and SCR_W 20 give x = 384.
		int nScrPntX = m_infoInit.WIDTH - WndBase.SCR_W + 4;
		int nScrPntY = 0;
		int nScrWidth = WndBase.SCR_W;

		int nTotalHeight = CalcHeight(m_nItemNum, pSPListRaidBossInfo.MODE);
		int nShowHeight = CalcHeight(m_nItemShow, pSPListRaidBossInfo.MODE);

		// This is the visible share of the content, kept within 0..1. For example, 5 shown rows of
		// 20 at the same row height give 0.25.
		float fduty = Mathf.Clamp01((float)nShowHeight / (float)nTotalHeight);

		//スクロールバーの作成
		InfoWnd pInfoWnd = new InfoWnd(ID_SCROLL, nScrPntX, nScrPntY, nScrWidth, nShowHeight, this);

		pInfoWnd.PARAM = new ChildParamScrollBarV(fduty);

		MgrWnd.CreateScr(pInfoWnd);
	}

	////---------------------------------------------------------
	/** 幅の算出 */
	public static int CalcWidth(GVSPListRaidBossInfo.E_MODE eMode)
	{
		// Scroll-bar width is always added to the item width, so the window reserves room for a
		// bar even when MakeScroll creates none.
		return GVSelItemRaidBossInfo.CalcWidth(eMode) + WndBase.SCR_W;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight(int _show, GVSPListRaidBossInfo.E_MODE eMode)
	{
		// Height grows linearly with the row count; a count of 0 gives 0.
		return GVSelItemRaidBossInfo.CalcHeight(eMode) * _show;
	}


	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected int CalcItemWidth(GVSPListRaidBossInfo.E_MODE eMode)
	{
		return GVSelItemRaidBossInfo.CalcWidth(eMode);
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected int CalcItemHeight(GVSPListRaidBossInfo.E_MODE eMode)
	{
		// 戻り値はアイテム高さ
		return GVSelItemRaidBossInfo.CalcHeight(eMode);
	}

	////---------------------------------------------------------
	/** 選択系リストの作成 */
	protected override void MakeSelectList()
	{
		GVSPListRaidBossInfo pSPListRaidBossInfo = GetParam<GVSPListRaidBossInfo>();

		int nAnkPntX = 0;
		int nAnkPntY = 0;

		int nWidth = CalcItemWidth(pSPListRaidBossInfo.MODE);
		// The list spans all items, while fsizeH below is the height of the visible rows only.
		int nHeight = CalcItemHeight(pSPListRaidBossInfo.MODE) * m_nItemNum;

		int fsizeH = CalcHeight(m_nItemShow, pSPListRaidBossInfo.MODE);

		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, nAnkPntX, nAnkPntY, nWidth, nHeight, this);

		pInfoWnd.PARAM = pSPListRaidBossInfo;
		// The sub-UI rectangle limits the drawn area to m_nItemShow rows of the taller list.
		pInfoWnd.PARAM_SUBUI = new WndParamSubUI(nAnkPntX, nAnkPntY, nWidth, fsizeH, this, false);
		
		MgrWnd.CreateSubUI<GVSelListRaidBossInfo>(pInfoWnd, 2);
	}

	////---------------------------------------------------------
	/** 選択状態にする */
	public void Check(S_INFO_UID rUID)
	{
		// Nothing happens if the list has not been created yet.
		GVSelListRaidBossInfo pList = MgrWnd.Find(ID_LIST) as GVSelListRaidBossInfo;
		if(pList == null)
		{
			return;
		}

		for(int i = 0; i < pList.NUM_ITEM; i++)
		{
			GVSelItemRaidBossInfo pSelItem = pList.GetItem(i) as GVSelItemRaidBossInfo;
			if( pSelItem == null ){ continue; }
			// Every item is set to checked or unchecked, so any earlier selection is cleared in
			// the same pass.
			pSelItem.Check( pSelItem.GetRaidBossID() == rUID );
		}	
	}
}
