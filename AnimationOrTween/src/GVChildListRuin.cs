/*
 * Builds the list window for ruins; the item width and height depend on the FLAG value in the list
 * parameter. Both the instance and the static size methods pass that flag to GVSelItemRuin. The
 * static width adds no scroll-bar space, and MakeScroll is overridden with an empty body, so this
 * list never builds a scroll bar.
 */
using UnityEngine;

////-------------------------------------------------------------------
/** 廃墟一覧用リスト */
public class GVChildListRuin : ChildListBase
{
	////---------------------------------------------------------
	public GVChildListRuin()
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
		GVSPListRuin pSPList = GetParam<GVSPListRuin>();

		int nAnkPntX = 0;
		int nAnkPntY = 0;

		int nWidth = CalcItemWidth();
		int nHeight = CalcItemHeight() * m_nItemNum;

		//※アイテム表示用のウィンドウ作成
		InfoWnd pInfoWnd = new InfoWnd(ID_LIST, nAnkPntX, nAnkPntY, nWidth, nHeight, this);
		pInfoWnd.PARAM = pSPList;
		// The visible height covers m_nItemShow rows, while the list itself covers m_nItemNum
		// rows.
		pInfoWnd.PARAM_SUBUI = new WndParamSubUI(nAnkPntX, nAnkPntY, nWidth, CalcItemHeight() * m_nItemShow, this, false);

		MgrWnd.CreateSubUI<GVSelListRuin>(pInfoWnd, 2);
	}

	////---------------------------------------------------------
	protected override int CalcItemWidth()
	{
		GVSPListRuin pSPList = GetParam<GVSPListRuin>();
		// The parameter is read again on each call, so the size always follows the current FLAG.
		return GVSelItemRuin.CalcWidth(pSPList.FLAG);
	}

	////---------------------------------------------------------
	protected override int CalcItemHeight()
	{
		GVSPListRuin pSPList = GetParam<GVSPListRuin>();
		return GVSelItemRuin.CalcHeight(pSPList.FLAG);
	}

	////---------------------------------------------------------
	/** 幅の算出 */
	public static int CalcWidth(int nFlag)
	{
		return GVSelItemRuin.CalcWidth(nFlag);
	}

	////---------------------------------------------------------
	/** 高さの算出 */
	public static int CalcHeight(int _show, int nFlag)
	{
		return GVSelItemRuin.CalcHeight(nFlag) * _show;
	}

	/// <summary>
	/// The empty override replaces the base scroll-bar creation, so no bar is added however many
	/// items there are.
	/// </summary>
	protected override void MakeScroll()
	{
	}

}
