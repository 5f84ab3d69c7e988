/*
 * Builds one page of the officer album grid and hosts it in a child grid window. OnCreate reads
 * filter and sort from the GVCPCharaList parameter, and GetAllListData walks the whole sorted
 * album, keeping at most MAX_PAGE_VIEW_NUM officers from the current page and padding with
 * disabled blanks. That list sizes and fills the grid window. Grid notifications of type 11 are
 * re-posted under this window's ID. SetSorting only stores conditions; Refresh rebuilds the page
 * and pushes it into the existing grid, and m_listGridData keeps the last list sent so
 * GetSelectedList can read check marks from it.
 */
using System.Collections.Generic;
using UnityEngine;


public class GVChildAllCharaList : ChildBase
{
	// 表示列
	private const int NUM_COL = 4;
	// 表示行
	private const int NUM_ROW = 3;
	// フィルター条件
	private S_LIST_CARD.E_FILTER	m_eFilter;
	// ソート条件
	private S_LIST_CARD.E_SORTING	m_eSorting;
	// カレントページ
	private int m_nCurPageNum;
	// ページ最大許容数
	private int m_nMaxPageViewNum;
	// 枚数カウント
	private int m_nCategoryCount;

	// setter/getter------------------------.
	public int CUR_PAGE_NUM         { get { return m_nCurPageNum; } set { m_nCurPageNum = value; } }
	public int MAX_PAGE_VIEW_NUM    { get { return m_nMaxPageViewNum; } set { m_nMaxPageViewNum = value; } }
	public int CATEGORY_COUNT       { get { return m_nCategoryCount; } set { m_nCategoryCount = value; } }
	//---------------------------------------.

	// 兵士図鑑一枚絵リストID.
	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();
	// グリッドへ渡した一覧.
	private List<GVSPItemOfficer> m_listGridData;

	// 初期化イベント
	public GVChildAllCharaList() { }
	// Use this for initialization
	void Start() { base.Start(); }
	// Update is called once per frame
	void Update() { base.Update(); }

	/*===================================================*/
	/*  Callback functions.
	/*===================================================*/
	/*!----------------------------------------------------------

		@brief	作成イベント

		@param  none

		@retval none
	----------------------------------------------------------*/
	public override void OnCreate()
	{
		// 一枚絵リストを作成.-------------------------------------------------------------------.
		GVCPCharaList param = GetParam<GVCPCharaList>();
		m_eFilter = param.FILTER;
		m_eSorting = param.SORT;

		// Page size: GetAllListData uses it as both the per-page cap and the padded minimum
		// length, so the grid always receives at least 28 entries.
		m_nMaxPageViewNum = 28;

		System.Collections.Generic.List<GVSPItemOfficer> cardListData = this.GetListData();
		System.Collections.Generic.List<GVSPItemOfficer> allCardListData = this.GetAllListData();
		m_listGridData = allCardListData;

		int colNum, colMax, rowNum;
		this.SetGridListNum(out colMax, out colNum, out rowNum);

		int arrange = this.GetFlag();

		// Number of column groups of colMax items; the padded 28 items with colMax 4 give 7.
		// SetGridListNum yields 4 for colMax in every mode.
		int nWidth = UnityEngine.Mathf.CeilToInt((float)(allCardListData.Count) / colMax);
		int nWndWidth = GVChildGridAllOfficer.CalcWidth(colMax, rowNum, nWidth, arrange);
		int nWndHeight = GVChildGridAllOfficer.CalcHeight(rowNum, colMax, colNum, arrange);

		nWndHeight -= 52;

		MgrWnd.CreateWindow<GVChildGridAllOfficer>(
			new InfoWnd(ID_CHILD_GRID, 0, 0, nWndWidth, nWndHeight, this)
			{
				PARAM = new GVSPGridOfficer(colMax, colNum, rowNum, nWidth, arrange, allCardListData)
			}
		);
		RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);

		base.OnCreate();
	}

	/*!----------------------------------------------------------

		@brief	兵士一覧を更新

		@param  none

		@retval none
	----------------------------------------------------------*/
	public void Refresh()
	{
		GVChildGridAllOfficer grid = MgrWnd.Find(ID_CHILD_GRID) as GVChildGridAllOfficer;
		// Returns without effect when the grid window does not exist, for example before OnCreate
		// has run.
		if (grid == null) { return; }

		System.Collections.Generic.List<GVSPItemOfficer> allCardListData = this.GetAllListData();
		m_listGridData = allCardListData;

		grid.SetVScrollPos(0.0f);
		grid.Refresh(allCardListData);
	}

	/*!----------------------------------------------------------

		@brief	ソーティング条件をセットする.

		@param  _filter		フィルター条件
		@param  _sorting	ソーティング条件

		@retval none
	----------------------------------------------------------*/
	public void SetSorting (S_LIST_CARD.E_FILTER _filter, S_LIST_CARD.E_SORTING _sorting)
	{
		// Only stores the conditions; nothing changes on screen until GetAllListData runs again,
		// for example through Refresh.
		m_eFilter = _filter;
		m_eSorting = _sorting;
	}

	/*!----------------------------------------------------------

		@brief   メンバーで選択されている一覧を取得

		@param  none

		@retval none
	----------------------------------------------------------*/
	public List<S_INFO_UID> GetSelectedList()
	{
		// Collects UIDs from the list last handed to the grid, which holds the current page only.
		// Entries on other pages are never included.
		List<S_INFO_UID> infoList = new List<S_INFO_UID>();

		// Falls back to a freshly built page when nothing has been sent to the grid yet; that call
		// also resets and recounts m_nCategoryCount.
		List<GVSPItemOfficer> spList = m_listGridData ?? GetAllListData();
		foreach (GVSPItemOfficer spCard in spList)
		{
			if (spCard.CHECK)
			{
				infoList.Add(new S_INFO_UID(spCard.UID));
			}
		}
		return infoList;
	}

	/// <summary>
	/// Width of one type-2 small officer cell times the four columns of NUM_COL; CalcHeight
	/// likewise uses NUM_ROW's three rows.
	/// </summary>
	public static int CalcWidth()
	{
		// テスト用.
		int type = 2;
		//--------.
		return GVWndOfficerSmall.CalcWidth(type) * NUM_COL;
	}

	public static int CalcHeight()
	{
		// テスト用.
		int type = 2;
		//--------.
		return GVWndOfficerSmall.CalcHeight(type) * NUM_ROW;
	}

	/*!----------------------------------------------------------

		@brief   ページごとの写真を全取得

		@param  none

		@retval 写真リスト
	----------------------------------------------------------*/
	public System.Collections.Generic.List<GVSPItemOfficer> GetAllListData()
	{
		int nStartCnt = 0;
		int nCnt = 0;

		// Index of the first officer on the current page: page 0 starts at 0, page 2 at 56.
		int nStartIdx = this.MAX_PAGE_VIEW_NUM * this.CUR_PAGE_NUM;

		m_nCategoryCount = 0;
		int arrange = GetFlag();

		System.Collections.Generic.List<GVSPItemOfficer> returnList = new System.Collections.Generic.List<GVSPItemOfficer>();

		System.Collections.Generic.List<GVSPItemOfficer> listData = this.GetListData();
		// Every officer walked is counted into m_nCategoryCount, so it ends as the album total.
		// With 70 officers on page 1, the first 28 are skipped while nStartCnt climbs to 28,
		// officers 28 to 55 are added, the last 14 are skipped by the cap, and the count ends at
		// 70.
		foreach (S_INFO_ALBUM_OFFICER officer in MgrGVPlayer.ALBUM_LIST.GetAllOfficer(m_eFilter, m_eSorting))
		{
			// ページ先頭のindexまで、continueする.---.
			if (this.PageBtnSkip(nStartIdx, nCnt, ref nStartCnt))
			{
				continue;
			}
			//-----------------------------------------.

			GVSPItemOfficer item = new GVSPItemOfficer(arrange);

			// officerが備考、小隊内情報を持つならば、セットする.
			foreach (GVSPItemOfficer listItem in listData) {
				// A GROUP_ID match copies that entry's data marked true and stops; each non-match
				// writes the officer's own data marked false, so that data remains when nothing
				// matches. listData always ends with GetListData's extra entry, so the loop runs
				// at least once and every item gets album data.
				if (listItem.GROUP_ID == officer.GROUP_ID)
				{
					item.SetAlbumData(listItem.GROUP_ID, listItem.AWAKE, listItem.QUEST_ID, true);
					break;
				}
				else
				{
					item.SetAlbumData(officer.GROUP_ID, officer.AWAKE, officer.HISTORY_QUEST_ID, false);
				}
			}
			
			// GVWPOfficerにセットしたinfoを登録
			returnList.Add(item);

			// Counts the officer as placed; once MAX_PAGE_VIEW_NUM are placed, PageBtnSkip skips
			// the rest.
			this.PageBtnProcess(ref nCnt);
		}


		int colNum, colMax, rowNum;
		this.SetGridListNum(out colNum, out colMax, out rowNum);

		// 写真が一枚も登録されていないなら、空白の枠を表示する、.
		for (int i = returnList.Count; i < MAX_PAGE_VIEW_NUM; i++)
		{
			// Pads to MAX_PAGE_VIEW_NUM with disabled blank cells: 10 officers on a page get 18
			// blanks, an empty album 28.
			GVSPItemOfficer item = new GVSPItemOfficer(arrange);
			item.SetAlbumData(0, 0, 0, true);
			item.SetEnable(false);

			returnList.Add(item);
		}

		// Blanks needed to complete the last group of colNum, e.g. 30 items with colNum 4 need 2.
		// The list is exactly 28 at this point, so with colNum 4 none are added.
		int oneOfColEmpryNum = returnList.Count % colNum;
		oneOfColEmpryNum = (oneOfColEmpryNum == 0) ? 0 : (colNum - oneOfColEmpryNum);

		for (int i = 0; i < oneOfColEmpryNum; i++)
		{
			GVSPItemOfficer item = new GVSPItemOfficer(arrange);
			item.SetAlbumData(0, 0, 0, true);
			item.SetEnable(false);

			returnList.Add(item);
		}
		return returnList;
	}

	/*!----------------------------------------------------------

		@brief   ページごとの写真一覧を取得.

		@param  none

		@retval 兵士写真一覧
	----------------------------------------------------------*/
    protected System.Collections.Generic.List<GVSPItemOfficer> GetListData()
    {
        System.Collections.Generic.List<GVSPItemOfficer> returnList = new System.Collections.Generic.List<GVSPItemOfficer>();

		int arrange = GetFlag();

		// One item per officer, each marked true; GetAllListData matches against this list by
		// GROUP_ID.
		foreach (S_INFO_ALBUM_OFFICER officer in MgrGVPlayer.ALBUM_LIST.GetSortedOfficer(m_eFilter, m_eSorting))
        {
			GVSPItemOfficer item = new GVSPItemOfficer(arrange);
			item.SetAlbumData(officer.GROUP_ID, officer.AWAKE, officer.HISTORY_QUEST_ID, true);
            returnList.Add(item);
        }


		int colNum, colMax, rowNum;
		this.SetGridListNum(out colNum, out colMax, out rowNum);

		// A disabled extra item with a zero UID is always appended, so the list holds one more
		// entry than there are officers.
		GVSPItemOfficer guildBtn = new GVSPItemOfficer(arrange);
		guildBtn.SetCommissionData(S_INFO_UID.ZERO, 0, 0, 0);
        guildBtn.SetEnable(false);
        returnList.Add(guildBtn);
        return returnList;
    }

	/*!----------------------------------------------------------

		@brief   表示属性のフラグを取得

		@param  none

		@retval フラグ値
	----------------------------------------------------------*/
	protected int GetFlag()
	{
		int nRet = 0;
		// The same fixed value on every call; item construction and grid sizing in this class all
		// take it, so changing it changes them together.
		nRet = 66;

		return nRet;
	}

	/*!----------------------------------------------------------

		@brief   グリッドリストからの通知を親へ渡す.

		@param  _type		通知の種類
		@param  _param		パラメータ

		@retval true
	----------------------------------------------------------*/
	protected bool FUNC_CHILD_GRID(int _type, object _param)
	{
		// Only type 11 is re-posted, under this window's ID with the same parameter; every type
		// returns true, including ignored ones.
		if (_type == 11)
		{
			PostCommand(ID, 11, _param);
		}
		return true;
	}

	/*!----------------------------------------------------------

		@brief   グリッドリストのアイテム配分を変更する.

		@param  _nColNum	[out] 当画面のリスト一行数.
		@param  _nColMax    [out] グリッドリストの一行アイテム数.
		@param  _nRowNum	[out] グリッドリストの一列アイテム数.

		@retval none
	----------------------------------------------------------*/
	protected void SetGridListNum(out int _nColNum, out int _nColMax, out int _nRowNum)
	{
		GVCPCharaList param = GetParam<GVCPCharaList>();
		// Four modes lay out 4 by 2 and ALBUM 4 by 3; unlisted modes log an error and fall back to
		// 4 by 3.
		switch (param.MODE)
		{
		case GVCPCharaList.E_MODE.COMMISSION:
		case GVCPCharaList.E_MODE.FIRING:
		case GVCPCharaList.E_MODE.STOCK:
		case GVCPCharaList.E_MODE.SELECT_STOCK:
			_nColNum = 4;
			_nColMax = 4;
			_nRowNum = 2;
			break;

        case GVCPCharaList.E_MODE.ALBUM:
            _nColNum = 4;
            _nColMax = 4;
            _nRowNum = 3;
            break;

        default:
			UnityEngine.Debug.LogError("Add case here ...");

			_nColNum = 4;
			_nColMax = 4;
			_nRowNum = 3;
			break;
		}
	}

	protected bool PageBtnSkip(int nStartIdx, int nCnt, ref int nStartCnt)
	{
		// Skips officers before the page start, advancing nStartCnt once per skip until it reaches
		// nStartIdx; skipped officers still count toward m_nCategoryCount.
		if (nStartIdx > nStartCnt)
		{
			nStartCnt++;
			m_nCategoryCount++;
			return true;
		}
		else if (nCnt >= MAX_PAGE_VIEW_NUM)
		{
			// After the page is full, remaining officers are skipped but still counted.
			m_nCategoryCount++;
			return true;
		}
		return false;
	}

	protected void PageBtnProcess(ref int nCnt)
	{
		m_nCategoryCount++;
		nCnt++;
	}

}
