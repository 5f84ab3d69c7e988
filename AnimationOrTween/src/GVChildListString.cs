/*
 * Builds the list window for the strings of extra event skills, with item sizes from
 * GVSelItemString. MakeSelectList creates a list at full height for all items and limits the
 * visible area to m_nItemShow rows. MakeScroll asks the base class for a bar only when the items
 * overflow that area.
 */
using UnityEngine;

////-------------------------------------------------------------------
/** イベント追加スキル文字列用リスト */
public class GVChildListString : ChildListBase
{
	/// <summary>
	/// These values are returned only by ITEM_WIDTH and ITEM_HEIGHT; the layout methods in this
	/// class take their sizes from GVSelItemString instead.
	/// </summary>
	protected int m_nWidth = 390;
	protected int m_nHeight = 20;


	public int ITEM_WIDTH
	{
		get { return m_nWidth; }
	}

	public int ITEM_HEIGHT
	{
		get { return m_nHeight; }
	}


	////---------------------------------------------------------
	public GVChildListString()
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
		GVSPListString pSPList = GetParam<GVSPListString>();

		int nX = 0;
		int nY = 0;

		int nWidth = CalcItemWidth();
		int nHeight = CalcItemHeight() * m_nItemNum;

		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, nX, nY, nWidth, nHeight, this);

		pInfoWnd.PARAM = pSPList;
		// The visible height is the item height times the number of rows shown.
		pInfoWnd.PARAM_SUBUI = new WndParamSubUI(nX, nY, nWidth, CalcItemHeight() * m_nItemShow, this, false);

		MgrWnd.CreateSubUI<GVSelListString>(pInfoWnd, 2);
	}

	////---------------------------------------------------------
	/** 表示するアイテムの横幅を算出 */
	protected override int CalcItemWidth()
	{
		return GVSelItemString.CalcWidth();
	}

	////---------------------------------------------------------
	/** 表示するアイテムの縦幅を算出 */
	protected override int CalcItemHeight()
	{
		return GVSelItemString.CalcHeight();
	}

	////---------------------------------------------------------
	/** 幅の算出 */
	public static int CalcWidth()
	{
		// Width adds WndBase.MHX plus 2 rather than the scroll-bar width that the other lists add.
		return GVSelItemString.CalcWidth() + WndBase.MHX + 2;
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight( int _show )
	{
		return GVSelItemString.CalcHeight() * _show;
	}

	// スクロールバーが必要な時だけ作成.
	protected override void MakeScroll()
	{
		// A bar is made only when the items overflow the visible rows. For example, 6 items with 5
		// shown get a bar, and 5 items with 5 shown do not.
		if( m_nItemShow < m_nItemNum )
		{
			base.MakeScroll();
		}
	}
}
