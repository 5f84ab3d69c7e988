/*
 * Builds the list window for rental applicants, with fixed item sizes taken from GVSelItemRental.
 * MakeSelectList creates the select list at full height for all items and limits the visible area
 * to m_nItemShow rows. Check marks the items whose player ID matches and unchecks the rest. Start
 * is overridden with an empty body, so the base Start logic does not run for this class.
 */
using UnityEngine;



////-------------------------------------------------------------------
/** レンタル申請者一覧用リスト */
public class GVChildListRental : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListRental()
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

	protected override void MakeSelectList()
	{
		GVSPListRental pSPListRental = GetParam<GVSPListRental>();

		int nAnkPntX = 0;
		int nAnkPntY = 0;

		int nWidth = CalcItemWidth();
		int nHeight = CalcItemHeight() * m_nItemNum;

		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, nAnkPntX, nAnkPntY, nWidth, nHeight, this);

		pInfoWnd.PARAM = pSPListRental;
		// The visible height is the item height times m_nItemShow. For example, a 40-pixel item
		// with 5 rows shown gives 200.
		pInfoWnd.PARAM_SUBUI = new WndParamSubUI(nAnkPntX, nAnkPntY, nWidth, CalcItemHeight() * m_nItemShow, this, false);

		MgrWnd.CreateSubUI<GVSelListRental>(pInfoWnd, 2);
	}

	////---------------------------------------------------------
	/** 表示してるプレイヤーを選択状態にする */
	public void Check( ulong nPlayerID )
	{
		// Check does nothing if the list has not been created yet.
		GVSelListRental pList = MgrWnd.Find( ID_LIST ) as GVSelListRental;
		if( pList == null )
		{
			return;
		}

		for( int i = 0; i < pList.NUM_ITEM; i++ )
		{
			GVSelItemRental pSelItem = pList.GetItem( i ) as GVSelItemRental;
			if( pSelItem == null){	continue;	}
			// A matching ID checks the item and any other ID unchecks it, so each call replaces
			// the previous selection.
			pSelItem.Check( pSelItem.GetPlayerID() == nPlayerID );
		}
	}

	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected override int CalcItemWidth()
	{
		return GVSelItemRental.CalcWidth();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected override int CalcItemHeight()
	{
		return GVSelItemRental.CalcHeight();
	}

	////---------------------------------------------------------
	/** 幅の算出 */
	public static int CalcWidth()
	{
		// The outer width adds WndBase.SCR_W to the item width, which leaves room for a scroll
		// bar.
		return GVSelItemRental.CalcWidth() + WndBase.SCR_W;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight( int _show )
	{
		return GVSelItemRental.CalcHeight() * _show;
	}
}
