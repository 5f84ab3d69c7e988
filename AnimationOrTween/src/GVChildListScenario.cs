/*
 * Builds the list window for scenarios and can rebuild its contents later with a new item list.
 * Refresh hands the new list to the existing select list, then updates the item count the scroll
 * logic depends on. It resets the scroll position, rebuilds the bar and recomputes the ratio, in
 * that order. MakeScroll destroys the old bar and only asks the base class for a new one when the
 * items do not all fit.
 */
using System.Collections.Generic;
using UnityEngine;

////-------------------------------------------------------------------
/** シナリオ用リスト  */
public class GVChildListScenario : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListScenario()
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
	/** 幅の算出 */
	public static int CalcWidth()
	{
		return GVSelItemScenario.CalcWidth() + WndBase.SCR_W;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight(int _show)
	{
		return GVSelItemScenario.CalcHeight() * _show;
	}

	////---------------------------------------------------------
	/** リストを更新する */
	public void Refresh(List<GVSPItemScenario> arList)
	{
		GVSelListScenario Select = MgrWnd.Find(ID_LIST) as GVSelListScenario;

		if (Select == null)
		{
			return;
		}
		
		// The select list is refreshed first, so the count and scroll steps below work on the new
		// contents.
		Select.Refresh(arList);
		
		// The scroll bar is rebuilt after the count is updated, because MakeScroll reads
		// m_nItemNum.
		m_nItemNum = arList.Count;
		// The scroll position goes back to the top before the bar is rebuilt, so no old offset
		// carries past the end of a shorter list.
		SetScroll(0);
		MakeScroll();
		CalcScrollRatio();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected override int CalcItemWidth()
	{
		return GVSelItemScenario.CalcWidth();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected override int CalcItemHeight()
	{
		return GVSelItemScenario.CalcHeight();
	}

	protected override void MakeScroll()
	{
		
		// The old bar is destroyed every time, so a shorter list loses a bar it no longer needs.
		MgrWnd.FindDestroy( ID_SCROLL );
		
		GVSPListScenario pSPList = GetParam<GVSPListScenario>();
		
		// With <= a bar appears only when there are more items than SHOW_ITEM. For example, 5
		// items with SHOW_ITEM 5 get no bar.
		if ( m_nItemNum <= pSPList.SHOW_ITEM )
		{
			return;
		}

		base.MakeScroll();
	}

	protected override void MakeSelectList()
	{
		//パラメーター.
		GVSPListScenario pSPList = GetParam<GVSPListScenario>();

		//位置アンカー設定.
		int nAnkPntX = 0;
		int nAnkPntY = 0;

		//アイテム幅高さ設定.
		int nWidth  = CalcItemWidth();
		int nHeight = CalcItemHeight() * m_nItemNum;

		int fsizeH = CalcHeight(m_nItemShow);
		
		//ChildSelList作成.
		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, nAnkPntX, nAnkPntY, nWidth, nHeight, this);

		pInfoWnd.PARAM         = pSPList;
		// The sub-UI height is the height of the m_nItemShow rows from CalcHeight.
		pInfoWnd.PARAM_SUBUI   = new WndParamSubUI( nAnkPntX, nAnkPntY, nWidth, fsizeH, this, false );
		MgrWnd.CreateSubUI<GVSelListScenario>(pInfoWnd, 2);
	}
}
