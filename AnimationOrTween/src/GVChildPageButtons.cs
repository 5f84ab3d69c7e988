/*
 * Provides a pager widget made of first, back, one numbered page, forward and last buttons. It
 * keeps a zero-based current page, an item count and a page size, which it reads from its creation
 * parameter. Every button handler updates the current page, tears down and redraws all the
 * buttons, and posts REFRESH with the new page to this widget's own ID. The static MakePageButton
 * reads the count and page size from a character list window and recreates the pager for it. When
 * everything fits on one page, all the buttons are disabled.
 */
using UnityEngine;
using System;

public class GVChildPageButtons : ChildBase
{
	//
	// Enum
	//
	public enum E_COM : int
	{
		/// <summary>
		/// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
		/// </summary>
		INVALID = 22,

		REFRESH,		// param int : current_page
	};

	//
	// Const
	//

	private const int MAX_PAGE_BTN_NUM = 1;

	//
	// Field
	//
	private int ID_BTN_PAGE_FIRST = MgrWnd.GetNewWindowID();
	private int ID_BTN_PAGE_BACKWARD = MgrWnd.GetNewWindowID();
	private int ID_BTN_PAGE_FORWARD = MgrWnd.GetNewWindowID();
	private int ID_BTN_PAGE_LAST = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Holds the numbered-button IDs. They are filled in OnCreate, so MakePageBtns must not run
	/// before that.
	/// </summary>
	private int[] ID_BTN_PAGE = new int[MAX_PAGE_BTN_NUM];

	private const int PAGE_BTN_WIDTH = 78;
	private const int PAGE_BTN_HEIGHT = 55;

	/// <summary>
	/// Zero-based page index. The numbered button shows it plus one.
	/// </summary>
	private int m_nCurPage = 0;
	private int m_nItemCount = 0;
	private int m_nMaxPageViewNum = 0;


	//
	// Constructor
	//
	public GVChildPageButtons()	{}


	//
	// Property
	//
	public int CUR_PAGE {
		get { return m_nCurPage; }
	}
	public int MAX_PAGE_VIEW_NUM {
		get { return m_nMaxPageViewNum; }
		set { m_nMaxPageViewNum = value; }
	}
	public int TOTAL_ITEM_COUNT {
		get { return m_nItemCount; }
		set { m_nItemCount = value; }
	}


	//
	// 2DDisplay Life-Cycle
	//
	void Start()
	{
	}

	void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		GVCPPageButtons rParam = GetParam<GVCPPageButtons>();
		// The page size must be non-zero, because every page calculation divides by it.
		m_nMaxPageViewNum = rParam.VIEW_NUM;
		m_nItemCount = rParam.ITEM_CNT;

		// The IDs and handlers are set up before MakePageBtns so that the numbered buttons are
		// created under real IDs.
		for (int i = 0; i < MAX_PAGE_BTN_NUM; ++i)
		{
			ID_BTN_PAGE[i] = MgrWnd.GetNewWindowID();
			RegCommand(ID_BTN_PAGE[i], FUNC_BTN_PAGE);
		}

		MakePageBtns();

		RegCommand(ID_BTN_PAGE_FIRST, FUNC_BTN_PAGE_FIRST);
		RegCommand(ID_BTN_PAGE_FORWARD, FUNC_BTN_PAGE_FORWARD);
		RegCommand(ID_BTN_PAGE_BACKWARD, FUNC_BTN_PAGE_BACKWARD);
		RegCommand(ID_BTN_PAGE_LAST, FUNC_BTN_PAGE_LAST);

		base.OnCreate();
	}


	//
	// WndBase
	//
	public override void Rebuild()
	{
		// Redraws the buttons from the current fields. The setters and SetCurPage do not redraw,
		// so callers change state first and then call this.
		MakePageBtns();

		base.Rebuild();
	}


	//
	// Public Method
	//
	public void SetCurPage(int nPage)
	{
		// The value is stored as given, with no range check and no redraw.
		m_nCurPage = nPage;
	}

	/// <summary>
	/// Finds the list window by ID as either of two character-list types and takes its category
	/// count and page size. If neither type matches, it returns before destroying anything, so an
	/// existing pager is left as it is.
	/// </summary>
	public static void MakePageButton(int nBtnID, int nListID, int nX, int nY, WndBase wndParent)
	{
		int nCount = 0;
		int nViewNum = 0;

		GVChildCharaList wndUI = MgrWnd.Find(nListID) as GVChildCharaList;
		if (wndUI != null)
		{
			nCount = wndUI.CATEGORY_COUNT;
			nViewNum = wndUI.MAX_PAGE_VIEW_NUM;
		}
		else
		{
			GVChildAllCharaList wndUI2 = MgrWnd.Find(nListID) as GVChildAllCharaList;
			if (wndUI2 != null)
			{
				nCount = wndUI2.CATEGORY_COUNT;
				nViewNum = wndUI2.MAX_PAGE_VIEW_NUM;
			}
			else
			{
				return;
			}
		}

		MgrWnd.FindDestroy(nBtnID);
		// The new pager always starts at page 0, because OnCreate does not set the current page.
		MgrWnd.CreateWindow<GVChildPageButtons>(new InfoWnd(nBtnID, nX, nY, CalcWidth(), CalcHeight(), wndParent)
		{
			PARAM = new GVCPPageButtons(nCount, nViewNum)
		});
	}


	//
	// Static Method
	//
	public static int CalcWidth()
	{
		return PAGE_BTN_WIDTH;
	}
	public static int CalcHeight()
	{
		return PAGE_BTN_HEIGHT;
	}


	//
	// WndEvent Callback
	//
	protected bool FUNC_BTN_PAGE_FIRST(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Already on the first page, so there is no redraw and no REFRESH.
			if (m_nCurPage == 0)
			{
				return true;
			}

			m_nCurPage = 0;
			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPage);
			return true;
		}

		return false;
	}
	protected bool FUNC_BTN_PAGE_BACKWARD(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Stepping back from page 0 clamps to 0 and returns without a redraw or REFRESH.
			m_nCurPage--;
			if (m_nCurPage < 0)
			{
				m_nCurPage = 0;
				return true;
			}

			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPage);

			return true;
		}

		return false;
	}
	protected bool FUNC_BTN_PAGE_FORWARD(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Finds the last zero-based page the same way MakePageBtns does. At the last page, the
			// increment is undone and no REFRESH is posted.
			int nMaxPage = TOTAL_ITEM_COUNT / MAX_PAGE_VIEW_NUM;
			int nRemain = TOTAL_ITEM_COUNT % MAX_PAGE_VIEW_NUM;

			if (nMaxPage != 0 && nRemain == 0)
			{
				nMaxPage--;
			}

			m_nCurPage++;
			if (m_nCurPage > nMaxPage)
			{
				m_nCurPage = nMaxPage;
				return true;
			}

			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPage);

			return true;
		}

		return false;
	}
	protected bool FUNC_BTN_PAGE_LAST(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			int nMaxPage = TOTAL_ITEM_COUNT / MAX_PAGE_VIEW_NUM;
			int nRemain = TOTAL_ITEM_COUNT % MAX_PAGE_VIEW_NUM;

			if (nMaxPage != 0 && nRemain == 0)
			{
				nMaxPage--;
			}
			// Already on the last page, so nothing is posted.
			if (m_nCurPage == nMaxPage)
			{
				return true;
			}

			m_nCurPage = nMaxPage;
			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPage);

			return true;
		}

		return false;
	}
	protected bool FUNC_BTN_PAGE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Expects _param to be the zero-based page stored on the button by SetParam in
			// MakePageBtns.
			int nPage = (int)_param;
			m_nCurPage = nPage;
			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPage);

			return true;
		}

		return false;
	}


	//
	// Private Method
	//
	protected void MakePageBtns()
	{
		// All buttons are destroyed and recreated on every redraw, so their enabled states and
		// positions always match the current page.
		for (int i = 0; i < MAX_PAGE_BTN_NUM; ++i)
		{
			MgrWnd.FindDestroy(ID_BTN_PAGE[i]);
		}

		MgrWnd.FindDestroy(ID_BTN_PAGE_FIRST);
		MgrWnd.FindDestroy(ID_BTN_PAGE_BACKWARD);
		MgrWnd.FindDestroy(ID_BTN_PAGE_FORWARD);
		MgrWnd.FindDestroy(ID_BTN_PAGE_LAST);

		// nMaxPage is the last zero-based page index. For example, 10 items with 5 per page gives
		// 2, then 1 because the division is exact. 11 items gives 2. 0 items gives 0.
		int nMaxPage = TOTAL_ITEM_COUNT / MAX_PAGE_VIEW_NUM;
		int nRemain = TOTAL_ITEM_COUNT % MAX_PAGE_VIEW_NUM;

		if (nMaxPage != 0 && nRemain == 0)
		{
			nMaxPage--;
		}

		// nStartPage is the one-based page shown on the first numbered button. With one button per
		// group, page 2 gives nRate 2 and a start of 3, titled "3" with param 2.
		int nStartPage = 1;
		if (nMaxPage >= MAX_PAGE_BTN_NUM && m_nCurPage >= MAX_PAGE_BTN_NUM)
		{
			int nRate = m_nCurPage / MAX_PAGE_BTN_NUM;
			for (int i = 0; i < nRate; ++i)
			{
				nStartPage += MAX_PAGE_BTN_NUM;
			}
		}

		int nBtnStartX = 0;
		int nBtnStartY = 0;
		// Buttons sit 88 px apart (78 px wide plus a 10 px gap), starting at x 0. CalcWidth
		// reports only the width of one button.
		int nBtnBetweenX = PAGE_BTN_WIDTH + 10;

		// @Note. page forward, page backward.
		MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_FIRST, (int)E_SYS_BTN.GENERIC_BLOCK, nBtnStartX, nBtnStartY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this)
		{
			PARAM = (int)E_SYS_ICON.PAGE_LL,
			TITLE = string.Empty
		});

		nBtnStartX += nBtnBetweenX;

		MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_BACKWARD, (int)E_SYS_BTN.GENERIC_BLOCK, nBtnStartX, nBtnStartY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this)
		{
			PARAM = (int)E_SYS_ICON.PAGE_L,
			TITLE = string.Empty
		});

		// @Note. buttons.
		for (int i = 0; i < MAX_PAGE_BTN_NUM; ++i)
		{
			// A numbered button beyond the last page is skipped. In that case the forward and last
			// buttons move one slot to the left.
			if (nStartPage + i > nMaxPage + 1)
			{
				continue;
			}

			int nBtnIdx = i % MAX_PAGE_BTN_NUM;
			nBtnStartX += nBtnBetweenX;
			IWBtnBtn wndInfo = new IWBtnBtn(ID_BTN_PAGE[nBtnIdx], (int)E_SYS_BTN.GENERIC_BLOCK, nBtnStartX, nBtnStartY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this);
			wndInfo.PARAM = 0;
			wndInfo.TITLE = (nStartPage + i).ToString();
			WndBase wnd = MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(wndInfo);
			wnd.SetParam(nStartPage - 1 + i);
		}

		// @Note. page forward, page backward.
		nBtnStartX += nBtnBetweenX;

		MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_FORWARD, (int)E_SYS_BTN.GENERIC_BLOCK, nBtnStartX, nBtnStartY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this)
		{
			PARAM = (int)E_SYS_ICON.PAGE_R,
			TITLE = string.Empty
		});

		nBtnStartX += nBtnBetweenX;

		MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_LAST, (int)E_SYS_BTN.GENERIC_BLOCK, nBtnStartX, nBtnStartY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this)
		{
			PARAM = (int)E_SYS_ICON.PAGE_RR,
			TITLE = string.Empty
		});


		// When every item fits on one page, every button is shown but disabled, including the
		// numbered one.
		if (TOTAL_ITEM_COUNT <= MAX_PAGE_VIEW_NUM)
		{
			WndBase wnd = MgrWnd.Find(ID_BTN_PAGE_FIRST);
			wnd.SetEnable(false, true);

			wnd = MgrWnd.Find(ID_BTN_PAGE_BACKWARD);
			wnd.SetEnable(false, true);

			wnd = MgrWnd.Find(ID_BTN_PAGE_FORWARD);
			wnd.SetEnable(false, true);

			wnd = MgrWnd.Find(ID_BTN_PAGE_LAST);
			wnd.SetEnable(false, true);

			wnd = MgrWnd.Find(ID_BTN_PAGE[0]);
			wnd.SetEnable(false, true);
		}
	}
}
