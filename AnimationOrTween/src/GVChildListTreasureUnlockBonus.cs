/*
 * Shows treasure-unlock bonus rewards in a scrolling list. MakeSelectList creates a
 * GVSelListTreasureUnlockBonus sub UI that is tall enough for m_nItemNum items and has a viewport
 * of m_nItemShow rows. Item sizes come from GVSelItemTreasureUnlockBonus. Refresh hands a new item
 * list to the already created sub UI. The static CalcWidth and CalcHeight derive the outer size
 * from item sizes.
 */
using System.Collections.Generic;
using UnityEngine;

////-------------------------------------------------------------------
/** 宝箱開放ボーナス報酬一覧用リスト  */
public class GVChildListTreasureUnlockBonus : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListTreasureUnlockBonus()
	{
	}

	////---------------------------------------------------------
	public override void Start()
	{
		base.Start();
	}

	////---------------------------------------------------------
	public override void Update()
	{
		base.Update();
	}

	////---------------------------------------------------------
	protected override void MakeSelectList()
	{
		GVSPListTreasureUnlockBonus pSPList = GetParam<GVSPListTreasureUnlockBonus>();

		int x = 0;
		int y = 0;

		int w = CalcItemWidth();
		// The height is for every item, not only the visible rows.
		int h = CalcItemHeight() * m_nItemNum;

		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, x, y, w, h, this);

		pInfoWnd.PARAM = pSPList;
		// The viewport height is the shown rows times the item height, for example 3 rows of 50
		// give 150.
		pInfoWnd.PARAM_SUBUI = new WndParamSubUI(x, y, w, CalcItemHeight() * m_nItemShow, this, false);

		MgrWnd.CreateSubUI<GVSelListTreasureUnlockBonus>(pInfoWnd, 2);
	}


	////---------------------------------------------------------
	/** リストを更新する */
	public void Refresh( List<GVSPItemTreasureUnlockBonus> arList )
	{
		// This is null when the list has not been created yet or when ID_LIST is another type, and
		// then the new items are dropped.
		GVSelListTreasureUnlockBonus Select = MgrWnd.Find( ID_LIST ) as GVSelListTreasureUnlockBonus;
		
		if( Select == null )
		{
			return;
		}
		
		// Only the item list is refreshed; the item count and scroll bar stay sized for the old
		// list.
		Select.Refresh( arList );
	}

	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected override int CalcItemWidth()
	{
		return GVSelItemTreasureUnlockBonus.CalcWidth();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected override int CalcItemHeight()
	{
		return GVSelItemTreasureUnlockBonus.CalcHeight();
	}

	////---------------------------------------------------------
	/** 幅の算出 */
	public static int CalcWidth()
	{
		// Width adds WndBase.MHX plus 2 rather than the scroll bar width.
		return GVSelItemTreasureUnlockBonus.CalcWidth() + WndBase.MHX + 2;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight(int _show)
	{
		// For example, 4 visible rows of height 50 give 200.
		return GVSelItemTreasureUnlockBonus.CalcHeight() * _show;
	}
}
