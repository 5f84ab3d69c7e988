/*
 * Lists ship skill trigger rates. MakeSelectList builds a GVSelListShipSkillProb sub UI whose full
 * height spans all items while its viewport spans m_nItemShow rows. MakeScroll builds a bar only
 * when there are more items than SHOW_ITEM. Replace swaps in a new GVSPListShipSkillProb, then
 * resets the stored parameter, the item count and the scroll position, and rebuilds the bar. Item
 * sizes come from GVSelItemShipSkillProb and do not depend on any mode.
 */
using System;
using UnityEngine;

////-------------------------------------------------------------------
/** 艦スキル発動率情報用リスト  */
public class GVChildListShipSkillProb : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListShipSkillProb()
	{
	}

	// ---------------------------------------------------------.
	void Start()
	{
		base.Start();
	}

	// ---------------------------------------------------------.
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
	/** 幅の算出 */
	public static int CalcWidth()
	{
		return GVSelItemShipSkillProb.CalcWidth() + WndBase.SCR_W;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight(int _show)
	{
		return GVSelItemShipSkillProb.CalcHeight() * _show;
	}

	////---------------------------------------------------------
	/** 内容の差し替え */
	public void Replace(GVSPListShipSkillProb param)
	{
		// If the list does not exist yet, Replace returns before storing param, so
		// m_infoInit.PARAM and m_nItemNum keep their old values.
		GVSelListShipSkillProb Select = MgrWnd.Find(ID_LIST) as GVSelListShipSkillProb;
		if(Select == null)
		{
			return;
		}

		// 内容差し替え
		Select.Replace(param);

		// 必要な情報も差し替え
		m_infoInit.PARAM = param;
		// The item count comes from MAX_ITEM of the new parameter, not from the count shown.
		m_nItemNum = param.MAX_ITEM;
		// スクロールも再設定
		SetScroll(0);
		// MakeScroll compares the m_nItemNum assigned above, so the count must be set before this
		// call.
		MakeScroll();
		CalcScrollRatio();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected override int CalcItemWidth()
	{
		return GVSelItemShipSkillProb.CalcWidth();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected override int CalcItemHeight()
	{
		return GVSelItemShipSkillProb.CalcHeight();
	}

	////---------------------------------------------------------
	/** 選択系リストの作成 */
	protected override void MakeSelectList()
	{
		// 表示情報
		GVSPListShipSkillProb pSPList = GetParam<GVSPListShipSkillProb>();

		int x = 0;
		int y = 0;
		int w = CalcItemWidth();
		// The full height spans all items, for example 12 items of height 40 give 480, while
		// fsizeH with 5 shown gives 200.
		int h = CalcItemHeight() * m_nItemNum;
		int fsizeH = CalcItemHeight() * m_nItemShow;

		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, x, y, w, h, this);

		pInfoWnd.PARAM = pSPList;
		pInfoWnd.PARAM_SUBUI = new WndParamSubUI(x, y, w, fsizeH, this, false);

		MgrWnd.CreateSubUI<GVSelListShipSkillProb>(pInfoWnd, 2);
	}

	////---------------------------------------------------------
	/** スクロールバーの作成 */
	protected override void MakeScroll()
	{
		// The bar is removed before the size check, so a list that Replace shortens to SHOW_ITEM
		// or fewer loses its old bar.
		MgrWnd.FindDestroy(ID_SCROLL);
		GVSPListShipSkillProb pSPList = GetParam<GVSPListShipSkillProb>();

		// スクロールバーサイズ
		if(m_nItemNum <= pSPList.SHOW_ITEM)
		{
			// There is no bar when the item count equals SHOW_ITEM, because every row already
			// fits.
			return;
		}

		// 作成
		base.MakeScroll();
	}
}
