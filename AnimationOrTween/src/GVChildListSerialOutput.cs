/*
 * Builds a scrolling list of serial-code titles. MakeSelectList creates a GVSelListSerialOutput
 * sub UI that holds every item, but only m_nItemShow rows are visible at once. Item sizes come
 * from GVSelItemSerialOutput. Check walks the created list and marks the item with a given title
 * ID. The static CalcWidth and CalcHeight give the outer size from item sizes without needing an
 * instance.
 */
using UnityEngine;

////-------------------------------------------------------------------
/** シリアルコード称号一覧用リスト */
public class GVChildListSerialOutput : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListSerialOutput()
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
		// This parameter is handed to the sub UI as its PARAM.
		GVSPListSerialOutput pSPList = GetParam<GVSPListSerialOutput>();

		int nAnkPntX = 0;
		int nAnkPntY = 0;

		int nWidth = CalcItemWidth();
		// The full list height covers every item, for example 10 items of height 30 give 300.
		int nHeight = CalcItemHeight() * m_nItemNum;

		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, nAnkPntX, nAnkPntY, nWidth, nHeight, this);

		pInfoWnd.PARAM = pSPList;
		// The visible viewport height covers only the shown rows, for example 4 shown rows of
		// height 30 give 120.
		pInfoWnd.PARAM_SUBUI = new WndParamSubUI(nAnkPntX, nAnkPntY, nWidth, CalcItemHeight() * m_nItemShow, this, false);

		MgrWnd.CreateSubUI<GVSelListSerialOutput>(pInfoWnd, 2);
	}

	////---------------------------------------------------------
	/** 表示してる称号IDを選択状態にする */
	public void Check(int nTitleID)
	{
		// Check does nothing if the list window has not been created yet or ID_LIST holds a
		// different type.
		GVSelListSerialOutput pList = MgrWnd.Find(ID_LIST) as GVSelListSerialOutput;
		if(pList == null)
		{
			return;
		}

		for(int i = 0; i < pList.NUM_ITEM; i++)
		{
			GVSelItemSerialOutput pSelItem = pList.GetItem(i) as GVSelItemSerialOutput;
			// Entries that are not GVSelItemSerialOutput are skipped and keep their current
			// checked state.
			if( pSelItem == null ){ continue; }
			// Only the matching title stays checked; all others are cleared.
			pSelItem.Check( pSelItem.GetTitleID() == nTitleID);
		}	
	}

	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected override int CalcItemWidth()
	{
		return GVSelItemSerialOutput.CalcWidth();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected override int CalcItemHeight()
	{
		return GVSelItemSerialOutput.CalcHeight();
	}

	////---------------------------------------------------------
	/** 幅の算出 */
	public static int CalcWidth()
	{
		// The extra 8 pixels are spacing in addition to the scroll bar width.
		return GVSelItemSerialOutput.CalcWidth() + 8 + WndBase.SCR_W;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight( int _show )
	{
		// Height covers _show rows only, not the whole list.
		return GVSelItemSerialOutput.CalcHeight() * _show;
	}
}
