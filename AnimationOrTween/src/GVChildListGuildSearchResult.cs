/*
 * Lays out guild search results as a GVSelListGuildSearch sub-window with fixed item sizes from
 * GVSelItemGuildSearch. The content height covers every result, and the visible height covers
 * m_nItemShow of them.
 */
using UnityEngine;

/*==============================================================*/
/*! ギルド検索結果一覧
/*==============================================================*/
public class GVChildListGuildSearchResult : ChildListBase
{
	/*-----------------------------------------*/
	/*!> Public 関数群
	*/
	public GVChildListGuildSearchResult() { }

	public void Start()
	{
	}


	public void Update()
	{
	}


	//!> 選択リストを生成
	protected override void MakeSelectList()
	{
		GVSPListGuildSearch paramSearch = GetParam<GVSPListGuildSearch>();

		int w = CalcItemWidth();
		// e.g. items 70 high with 8 results give 560.
		int h = CalcItemHeight() * (int)m_nItemNum;

		InfoWnd infoSel = new InfoWnd(ID_LIST, 0, 0, w, h, this);
		infoSel.PARAM			= paramSearch;
		infoSel.PARAM_SUBUI		= new WndParamSubUI(0, 0, w, CalcItemHeight() * m_nItemShow, this);

		MgrWnd.CreateSubUI<GVSelListGuildSearch>(infoSel, 2);
	}

	//!> 選択アイテムの横幅
	protected override int CalcItemWidth()
	{
		return GVSelItemGuildSearch.CalcWidth();
	}

	//!> 選択アイテムの高さ
	protected override int CalcItemHeight()
	{
		return GVSelItemGuildSearch.CalcHeight();
	}

	/*-----------------------------------------*/
	/*!> Public Static 関数群
	*/

	//!> リスト全体の横幅
	public static int CalcWidth()
	{
		// Item width plus the scroll bar width.
		return GVSelItemGuildSearch.CalcWidth() + WndBase.SCR_W;
	}

	//!> リスト全体の高さ
	public static int CalcHeight(int _show)
	{
		// e.g. items 70 high with _show 4 give 280.
		return GVSelItemGuildSearch.CalcHeight() * _show;
	}
}
