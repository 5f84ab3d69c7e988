/*
 * Shows the high PVP ranking received by MgrGVRecv as a paged list of ten rows, with a name-prefix
 * search and a rank-number search above it. m_arDispIndexList holds the ranking indices currently
 * on display. OnCreate fills it with every index, and each successful search replaces it. MakeList
 * cuts the current page out of that list and stores its length in m_nCategoryCount, which
 * MakePageBtns then reads, so MakeList must run first. A page change comes back through
 * FUNC_CHILD_PAGEBTNS and rebuilds only the list, while a search resets to page zero and rebuilds
 * both the list and the page buttons.
 */
using UnityEngine;
using System.Collections.Generic;

//----------------------------------------------------------
// GVWndPVPRanking
//----------------------------------------------------------
public class GVWndPVPRanking : WndBase {

	//----------------------------------------------------------
	// private-properties
	//----------------------------------------------------------
    private const int MAX_PAGE_VIEW_NUM = 10;

    /// <summary>
    /// Top-left position of the ranking list child inside this window.
    /// </summary>
    private const int LIST_X = 46;
    private const int LIST_Y = 59;

    /// <summary>
    /// Position of the page button strip below the list.
    /// </summary>
    private const int PAGE_X = 234;
    private const int PAGE_Y = 381;

    // Seach
    private const int X_LBL_SEARCH_NAME = 54;
    private const int X_LBL_SEARCH_RANKING = 494;
    private const int Y_LBL_SEARCH = 21;

    private const int X_EDIT_SEARCH_NAME = 117;
    private const int X_EDIT_SEARCH_RANKING = 537;
    private const int Y_EDIT_SEARCH = 11;
    private const int W_EDIT_SEARCH = 201;
    private const int H_EDIT_SEARCH = 40;

    private const int X_BTN_SEARCH_NAME = 323;
    private const int X_BTN_SEARCH_RANKING = 743;
    private const int Y_BTN_SEARCH = 14;
    private const int W_BTN_SEARCH = 108;
    private const int H_BTN_SEARCH = 36;

    /// <summary>
    /// Window IDs are drawn from MgrWnd for each instance when the object is constructed, so each
    /// open ranking window addresses its own children.
    /// </summary>
    private int ID_WND_LIST = MgrWnd.GetNewWindowID();

    private int ID_BTN_SEARCH_NAME = MgrWnd.GetNewWindowID();
    private int ID_BTN_SEARCH_RANKING = MgrWnd.GetNewWindowID();
    private int ID_EDIT_NAME = MgrWnd.GetNewWindowID();
    private int ID_EDIT_RANKING = MgrWnd.GetNewWindowID();

    private int ID_CHILD_PAGE_BTNS = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Indices into PVP_RANKING_NAME of the rows to show, in display order; a search replaces the
    /// whole list rather than filtering it in place.
    /// </summary>
    private List<int> m_arDispIndexList;
    /// <summary>
    /// Row count copied in MakeList and handed to the page buttons as the total to page over.
    /// </summary>
    private int m_nCategoryCount;

#region CREATE
    //----------------------------------------------------------
	// Unity標準関数.
	//----------------------------------------------------------
	public void Start() {
        base.Start();
	}

	//-------------------------------------------------------------
	public void Update() {
        base.Update();
	}

	//-------------------------------------------------------------
	public override void OnCreate() {

        // Starts with every ranking index, 0 to Length-1; if no ranking result has been received
        // the list stays empty and the window opens with no rows.
        m_arDispIndexList = new List<int>();
        S_RECV_PVP_RANKING_HIGH_DATA ptr = MgrGVRecv.GetPVPRankingHighResult();
        if (ptr != null) {
            for (int i = 0; i < ptr.PVP_RANKING_NAME.Length; i++) {
                m_arDispIndexList.Add(i);
            }
        }

        // ガイドメッセージ更新
        UpdateGuideMsg();

        // No page button child exists yet here, so MakeList shows page 0; MakePageBtns must follow
        // because it reads the count MakeList stores.
        MakeList();
        MakePageBtns();
        MakeSearch();

        // Page buttons report changes through this command, and MakeList then rereads the current
        // page.
        RegCommand(ID_CHILD_PAGE_BTNS, FUNC_CHILD_PAGEBTNS);

        base.OnCreate();
    }

    public void RefreshList() {
        // Does nothing when no window has the list ID or that window is not a GVChildFriendList.
        GVChildFriendList pWnd = MgrWnd.Find(ID_WND_LIST) as GVChildFriendList;
        if (pWnd != null) {
            pWnd.Refresh();
        }
    }

    //-------------------------------------------------------------
    public static new int CalcWidth() {
        return 915;
    }

    //-------------------------------------------------------------
    public static new int CalcHeight() {
        return 461;
    }
#endregion

    //-------------------------------------------------------------
    protected void MakeList() {
        
        // The previous list is destroyed first so a rebuild after paging or searching does not
        // leave a second list under the same ID.
        MgrWnd.FindDestroy(ID_WND_LIST);

        GVCPMatchRankingList.E_MODE eMode = GVCPMatchRankingList.E_MODE.RANKING_HIGH;

        InfoWnd cInfo = new InfoWnd(ID_WND_LIST, LIST_X, LIST_Y,
                                   GVChildMatchRankingList.CalcWidth(eMode),
                                   GVChildMatchRankingList.CalcHeight(eMode), this);
        m_nCategoryCount = m_arDispIndexList.Count;
        int nPageNo = 0;

        // The page number comes from the live page buttons; when they do not exist yet, page 0 is
        // used.
        GVChildPageButtons ptr = MgrWnd.Find(ID_CHILD_PAGE_BTNS) as GVChildPageButtons;
        if (ptr != null) {
            nPageNo = ptr.CUR_PAGE;
        }
        // Slice from page*10 up to (page+1)*10, both clamped to the list length: with 23 rows,
        // page 2 gives nFrom 20 and nTo 23, three rows; a page past the end gives an empty slice.
        int nFrom = Mathf.Min(nPageNo * MAX_PAGE_VIEW_NUM, m_arDispIndexList.Count);
        int nTo = Mathf.Min((nPageNo+1) * MAX_PAGE_VIEW_NUM, m_arDispIndexList.Count);
        List<int> arNumbers = new List<int>();
        for (int i = nFrom; i < nTo; i++) {
            arNumbers.Add(m_arDispIndexList[i]);
        }
        // The list child receives ranking indices, the same numbering the rank search derives as
        // rank minus one.
        cInfo.PARAM = new GVCPMatchRankingList(GVCPMatchRankingList.E_MODE.RANKING_HIGH, arNumbers);
        MgrWnd.CreateWindow<GVChildMatchRankingList>(cInfo);
        RegCommand(ID_WND_LIST, FUNC_WND_LIST);
    }

    //-------------------------------------------------------------
    protected void MakePageBtns() {
        
        // Old buttons are destroyed and rebuilt with the row count from the last MakeList, so the
        // page total follows a search result.
        MgrWnd.FindDestroy(ID_CHILD_PAGE_BTNS);

        InfoWnd cPageInfo = new InfoWnd(ID_CHILD_PAGE_BTNS, PAGE_X, PAGE_Y,
                                       GVChildPageButtons.CalcWidth(), GVChildPageButtons.CalcHeight(), this);
        cPageInfo.PARAM = new GVCPPageButtons(
            m_nCategoryCount,
            MAX_PAGE_VIEW_NUM
            );
        MgrWnd.CreateWindow<GVChildPageButtons>(cPageInfo);
    }

    //-------------------------------------------------------------
    protected void MakeSearch() {
        
        // NAME検索
        InfoWndLbl cLblName = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05),
                                             DefsCol.UI, X_LBL_SEARCH_NAME, Y_LBL_SEARCH,
                                             MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(cLblName);

        // RANKING検索
        InfoWndLbl cLblRanking = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER),
                                             DefsCol.UI, X_LBL_SEARCH_RANKING, Y_LBL_SEARCH,
                                             MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(cLblRanking);

        InfoWnd cInfoName = new InfoWnd(ID_EDIT_NAME, X_EDIT_SEARCH_NAME, Y_EDIT_SEARCH, W_EDIT_SEARCH, H_EDIT_SEARCH, this);
        cInfoName.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, 6, -2);
        ChildEdit cEditName = MgrWnd.CreateEdit(cInfoName);
        cEditName.SetMaxChars(Util.MAX_NAME_LENGTH);
        cEditName.SetValidator(UIInputValidator.Validation.Name);

        InfoWnd cInfoRanking = new InfoWnd(ID_EDIT_RANKING, X_EDIT_SEARCH_RANKING, Y_EDIT_SEARCH, W_EDIT_SEARCH, H_EDIT_SEARCH, this);
        cInfoRanking.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, 6, -2);
        ChildEdit cEditRanking = MgrWnd.CreateEdit(cInfoRanking);
        // The rank box uses the same length limit and name validator as the name box, so digits
        // are not enforced here; FUNC_BTN_SEARCH_RANKING rejects non-numeric text itself.
        cEditRanking.SetMaxChars(Util.MAX_NAME_LENGTH);
        cEditRanking.SetValidator(UIInputValidator.Validation.Name);

        GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_SEARCH_NAME,
                                                1, X_BTN_SEARCH_NAME, 
                                                Y_BTN_SEARCH, W_BTN_SEARCH, H_BTN_SEARCH, this) {
            TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SEARCH),
        });

        GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_SEARCH_RANKING,
                                                1, X_BTN_SEARCH_RANKING,
                                                Y_BTN_SEARCH, W_BTN_SEARCH, H_BTN_SEARCH, this) {
                                                    TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SEARCH),
        });

        // Both search buttons route their presses (type 0) to these handlers.
        RegCommand(ID_BTN_SEARCH_NAME, FUNC_BTN_SEARCH_NAME);
        RegCommand(ID_BTN_SEARCH_RANKING, FUNC_BTN_SEARCH_RANKING);
    }

    //-------------------------------------------------------------
    protected void UpdateGuideMsg() {
        // ガイドメッセージ
        GVWndFooter cFooter = MgrWnd.Find(16) as GVWndFooter;
        // The footer is looked up by a fixed window ID and its guide text is replaced with the PVP
        // ranking guide message.
        string strMes = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_GUIDE_RANKING_01);
        cFooter.ChangeGuideMsg(strMes);
    }

    //-------------------------------------------------------------
    protected void InitListAndPageBtns() {

        // The page is reset before MakeList because MakeList reads CUR_PAGE from these buttons,
        // and an old page number could lie past the end of a shorter search result and show
        // nothing.
        GVChildPageButtons cThis = MgrWnd.Find(ID_CHILD_PAGE_BTNS) as GVChildPageButtons;
        if (cThis != null) {
            cThis.SetCurPage(0);
        }

        MakeList();
        // Rebuilt after the list so the page count matches the new m_nCategoryCount.
        MakePageBtns();
    }

    //-------------------------------------------------------------
    protected bool FUNC_BTN_SEARCH_NAME(int _type, object _param) {

        // Type 0 is the button press; any other type does nothing and reports handled.
        if (_type == 0) {

            ChildEdit pEdit = MgrWnd.Find(ID_EDIT_NAME) as ChildEdit;
            if (pEdit == null) {
                return false;
            }

            string strName = pEdit.GetText();
            List<int> arNums = new List<int>();
            S_RECV_PVP_RANKING_HIGH_DATA ptr = MgrGVRecv.GetPVPRankingHighResult();
            if (ptr != null) {
                for (int i = 0; i < ptr.PVP_RANKING_NAME.Length; i++) {
                    // Prefix match: a name qualifies only when the search text occurs at position
                    // 0. Empty search text matches every name, since IndexOf of an empty string
                    // returns 0, which restores the full list.
                    if (ptr.PVP_RANKING_NAME[i].IndexOf(strName) == 0) {
                        arNums.Add(i);
                    }
                }
            }
            // With no match a notice is shown and the current list and page stay as they were.
            if (arNums.Count == 0) {
                string strMes = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_NO_USER);
                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
                                                   strMes, DefsCol.UI),
                                                   FUNC_CONFIRM_YES, null, false, true);

                return true;
            }
            m_arDispIndexList = arNums;
            InitListAndPageBtns();
        }

        return true;
    }

    //-------------------------------------------------------------
    protected bool FUNC_BTN_SEARCH_RANKING(int _type, object _param) {

        if (_type == 0) {

            ChildEdit pEdit = MgrWnd.Find(ID_EDIT_RANKING) as ChildEdit;
            if (pEdit == null) {
                return false;
            }

            string strNum = pEdit.GetText();
            int nNum = 0;
            // bError holds true while the input is acceptable. It turns false when int.Parse
            // throws (on empty, non-numeric or out-of-int-range text) or when the number falls
            // outside 1 to 100; false shows the request-number notice.
            bool bError = true;
            try {
                nNum = int.Parse(strNum);
            }
            catch  {
                bError = false;
            }
            if (bError) {
                if (nNum <= 0 || nNum > 100) {
                    bError = false;
                }
            }
            if (!bError) {
                string strMes = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_REQUEST_NUMBER);
                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
                                                     strMes, DefsCol.UI), 
                                                     FUNC_CONFIRM_YES, null, false, true);
                return true;
            }

            List<int> arNums = new List<int>();
            S_RECV_PVP_RANKING_HIGH_DATA ptr = MgrGVRecv.GetPVPRankingHighResult();
            if (ptr != null) {
                // Rank n maps to index n-1: entering 5 shows index 4 when at least five names were
                // received. A rank beyond the received count leaves arNums empty.
                if (ptr.PVP_RANKING_NAME.Length >= nNum) {
                    arNums.Add(nNum-1);
                }
            }
            // An in-range rank with no matching entry returns with no notice and no list change.
            if (arNums.Count == 0) {
                return true;
            }
            m_arDispIndexList = arNums;
            InitListAndPageBtns();
        }

        return true;
    }

    //-------------------------------------------------------------
    protected void FUNC_CONFIRM_YES(object _param) {
    }

    //-------------------------------------------------------------
    protected bool FUNC_WND_LIST(int _type, object _param) {

        // Type 1 carries the other player's profile data from the list. It is handed to the PVP
        // view and this ranking window hides; if there is no current view, the window stays open.
        if (_type == 1) {

            S_RECV_OTHER_PROFILE_READY_DATA ptr = _param as S_RECV_OTHER_PROFILE_READY_DATA; 
            GVWndViewBase cThis = MgrGVApp.GetView();
            if (cThis == null) {
                return true;
            }
            // Only a PVP view gets the profile; for any other view type the ranking window still
            // hides without showing it.
            if (cThis.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.PVP) {
                GVWndPVPView cView = cThis as GVWndPVPView;
                cView.ShowProfileWnd(ptr);
            }
            Hide();
        }

        return true;
    }

    //-------------------------------------------------------------
    protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param) {
        
        // Type 23 signals a page change. Only the list is rebuilt because the page buttons keep
        // their own page; other types return false.
        if (_type == 23) {
            MakeList();
            return true;
        }

        return false;
    }
}
