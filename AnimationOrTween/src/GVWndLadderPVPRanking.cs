/*
 * Lists the received high-ranking data one page at a time and rebuilds the list and page-button
 * row whenever the page or the search changes. Two fields carry the state between handlers:
 * m_arDispIndexList holds indices into the received arrays, and m_nCurPage picks the 10-entry
 * slice of it. Every handler that changes either field then calls MakeList and MakePageBtns in
 * that order, because MakePageBtns reads the count that MakeList stores. Both searches build a new
 * index list from the full received data and reset to page 0. A click in the list hides this
 * window and may open a profile on the ladder view.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Paged top-ranking list, 10 rows per page with up to 5 numbered page buttons, filtered by a
/// name-prefix search or a single-ranking search.
/// </summary>
public class GVWndLadderPVPRanking : WndBase
{
    /// <summary>
    /// Numbered buttons shown at once; it also sizes ID_BTN_PAGE and sets the block size for
    /// iStart.
    /// </summary>
    private const int MAX_PAGE_BTN_NUM = 5;
    /// <summary>
    /// Rows per page; every page and last-page calculation divides by it.
    /// </summary>
    private const int MAX_PAGE_VIEW_NUM = 10;
    private const int PAGE_BTN_WIDTH = 78;
    private const int PAGE_BTN_HEIGHT = 55;

    /// <summary>
    /// Top-left corner of the list child inside this window.
    /// </summary>
    private const int LIST_X = 46;
    private const int LIST_Y = 59;

    /// <summary>
    /// Layout of the two search groups, name on the left and ranking on the right, each with a
    /// label, an edit field and a button.
    /// </summary>
    private const int X_LBL_SEARCH_NAME = 50;
    private const int X_LBL_SEARCH_RANKING = 490;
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
    /// The list child is destroyed and recreated under this same ID, so FUNC_WND_LIST stays bound
    /// to whichever list is current.
    /// </summary>
    private int ID_WND_LIST = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Fixed IDs for the first, backward, forward and last arrow buttons; MakePageBtns destroys and
    /// recreates the buttons under them.
    /// </summary>
    private int ID_BTN_PAGE_FIRST = MgrWnd.GetNewWindowID();
    private int ID_BTN_PAGE_BACKWARD = MgrWnd.GetNewWindowID();
    private int ID_BTN_PAGE_FORWARD = MgrWnd.GetNewWindowID();
    private int ID_BTN_PAGE_LAST = MgrWnd.GetNewWindowID();
    private int ID_BTN_SEARCH_NAME = MgrWnd.GetNewWindowID();
    private int ID_BTN_SEARCH_RANKING = MgrWnd.GetNewWindowID();

    private int ID_EDIT_NAME = MgrWnd.GetNewWindowID();
    private int ID_EDIT_RANKING = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Filled in OnCreate. All five slots share FUNC_BTN_PAGE and are told apart only by the page
    /// index set with SetParam.
    /// </summary>
    private int[] ID_BTN_PAGE = new int[MAX_PAGE_BTN_NUM];

    /// <summary>
    /// 0-based page index. It starts at the int default of 0, so the window opens on the first
    /// page.
    /// </summary>
    private int m_nCurPage;
    /// <summary>
    /// Copy of the index-list size taken in MakeList and read by MakePageBtns to count pages.
    /// </summary>
    private int m_nCategoryCount;
    /// <summary>
    /// Indices into the received ranking arrays for the rows currently listed; a search replaces
    /// it, and paging reads from it.
    /// </summary>
    private List<int> m_arDispIndexList;


    public GVWndLadderPVPRanking()
        : base()
    {
    }

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// The order matters. IDs and handlers come first, then the index list, then the list and
    /// buttons that read it, and finally the search controls.
    /// </summary>
    public override void OnCreate()
    {
        // Page button IDs are allocated here rather than in the field initializer, so each button
        // gets its own ID and handler before the buttons are built.
        for (int i = 0; i < MAX_PAGE_BTN_NUM; i++)
        {
            ID_BTN_PAGE[i] = MgrWnd.GetNewWindowID();
            RegCommand(ID_BTN_PAGE[i], new CmdTable(this.FUNC_BTN_PAGE));
        }

        m_arDispIndexList = new List<int>();

        // With no ranking data received the list stays empty and every page button is disabled.
        S_RECV_LADDER_PVP_RANKING_HIGH_DATA ranking = MgrGVRecv.GetLadderPVPRankingHighResult();
        if ( ranking != null )
        {
            // The name array's length defines how many rows exist, so each name gets the index of
            // its row.
            for (int i = 0; i < ranking.PVP_RANKING_NAME.Length; i++)
            {
                m_arDispIndexList.Add(i);
            }
        }

        // Replaces the text of the footer window found under ID 16 with the ranking guide.
        UpdateGuideMsg();

        // MakeList runs first because it sets m_nCategoryCount, which MakePageBtns uses to count
        // pages.
        MakeList();
        MakePageBtns();
        MakeSearch();

        // The arrow handlers are registered once by ID, so they keep working after MakePageBtns
        // recreates the buttons.
        RegCommand(ID_BTN_PAGE_FIRST, new CmdTable(this.FUNC_BTN_PAGE_FIRST));
        RegCommand(ID_BTN_PAGE_FORWARD, new CmdTable(this.FUNC_BTN_PAGE_FORWARD));
        RegCommand(ID_BTN_PAGE_BACKWARD, new CmdTable(this.FUNC_BTN_PAGE_BACKWARD));
        RegCommand(ID_BTN_PAGE_LAST, new CmdTable(this.FUNC_BTN_PAGE_LAST));

        base.OnCreate();
    }

    /// <summary>
    /// Refreshes the list child in place. The as-cast makes this do nothing when the window under
    /// ID_WND_LIST is not a GVChildFriendList.
    /// </summary>
    public void RefreshList()
    {
        GVChildFriendList child = MgrWnd.Find(ID_WND_LIST) as GVChildFriendList;
        if (null != child)
        {
            child.Refresh();
        }
    }

    /// <summary>
    /// Fixed window size, presumably used by whoever opens it.
    /// </summary>
    public static int CalcWidth()	{	return 915;	    }
    public static int CalcHeight() { return 461; }

    /// <summary>
    /// Destroys the old list child first, so each call leaves exactly one list showing the page at
    /// m_nCurPage.
    /// </summary>
    protected void MakeList()
    {
        MgrWnd.FindDestroy(ID_WND_LIST);

        GVCPMatchRankingList.E_MODE enmListMode = GVCPMatchRankingList.E_MODE.RANKING_HIGH;

        InfoWnd iw = new InfoWnd(ID_WND_LIST, LIST_X, LIST_Y
												, GVChildLadderPVPRankingList.CalcWidth(enmListMode), GVChildLadderPVPRankingList.CalcHeight(enmListMode)
												, this);

        m_nCategoryCount = m_arDispIndexList.Count;

        // Both bounds are clamped to the list size: with 23 rows, page 2 covers indices 20 to 22,
        // and a page past the end yields no rows instead of throwing.
        int iCurrentBeginIndex = Mathf.Min(m_nCurPage * MAX_PAGE_VIEW_NUM, m_arDispIndexList.Count);
        int iCurrentFinishIndex = Mathf.Min((m_nCurPage + 1) * MAX_PAGE_VIEW_NUM, m_arDispIndexList.Count);

        // Holds indices into the received arrays rather than ranks; after a ranking search it
        // holds a single index.
        List<int> arDispRanking = new List<int>();
        for (int i = iCurrentBeginIndex; i < iCurrentFinishIndex; i++)
        {
            arDispRanking.Add(m_arDispIndexList[i]);
        }

        // The child gets only this page's indices, so it never sees rows outside the slice.
        iw.PARAM = new GVCPLadderPVPRankingList(GVCPMatchRankingList.E_MODE.RANKING_HIGH, arDispRanking, GVCPMatchRankingList.E_TYPE.LADDER);

        MgrWnd.CreateWindow<GVChildLadderPVPRankingList>(iw);


        // Re-registered on every rebuild so the new child's commands reach FUNC_WND_LIST.
        RegCommand(ID_WND_LIST, new CmdTable(this.FUNC_WND_LIST));
    }

    /// <summary>
    /// Every old numbered and arrow button is destroyed first, so repeated calls never stack
    /// buttons.
    /// </summary>
    protected void MakePageBtns()
    {
        for (int i = 0; i < MAX_PAGE_BTN_NUM; i++)
        {
            MgrWnd.FindDestroy(ID_BTN_PAGE[i]);
        }

        MgrWnd.FindDestroy(ID_BTN_PAGE_FIRST);
        MgrWnd.FindDestroy(ID_BTN_PAGE_BACKWARD);
        MgrWnd.FindDestroy(ID_BTN_PAGE_FORWARD);
        MgrWnd.FindDestroy(ID_BTN_PAGE_LAST);

        // 総ページ数を取得
        int categoryPageCount = m_nCategoryCount / MAX_PAGE_VIEW_NUM;
        int categoryPageSurplus = m_nCategoryCount % MAX_PAGE_VIEW_NUM;
        // This leaves categoryPageCount as the 0-based last page index. With 23 rows it is 2 with
        // remainder 3, so it stays 2. With 20 rows it is 2 with remainder 0, so it drops to 1.
        // With 0 rows it stays 0.
        if (categoryPageCount != 0 && categoryPageSurplus == 0)
        {
            categoryPageCount--;
        }


        // 表示開始するページ数を取得
        int iStart = 1;
        // Numbered buttons advance in blocks of five: page index 7 gives iStart 6, so the buttons
        // read 6 to 10.
        if (categoryPageCount >= MAX_PAGE_BTN_NUM && m_nCurPage >= MAX_PAGE_BTN_NUM)
        {
            // The loop gives iStart = 1 + 5 * (m_nCurPage / 5), the 1-based number shown on the
            // first button.
            int move = m_nCurPage / MAX_PAGE_BTN_NUM;
            for (int i = 0; i < move; i++)
            {
                iStart += MAX_PAGE_BTN_NUM;
            }
        }

        // The start x depends on how many numbered buttons will be visible, so the row stays
        // centred.
        int iPosX = GetButtonPosX(iStart, categoryPageCount);
        int iPosY = 381;

        // 88 is the 78-pixel button width plus a 10-pixel gap.
        int iAddPosX = 88;

        // First and backward sit left of the numbers. Each later button moves right by iAddPosX
        // from here.
        MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_FIRST, 1, iPosX, iPosY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this) { PARAM = 67, TITLE = string.Empty });
        iPosX += iAddPosX;
        MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_BACKWARD, 1, iPosX, iPosY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this) { PARAM = 66, TITLE = string.Empty });

        for (int i = 0; i < MAX_PAGE_BTN_NUM; i++)
        {
            // Numbers past the last page are not built; last page index 6 with iStart 6 leaves
            // only the buttons 6 and 7.
            if (iStart + i > categoryPageCount + 1)
            {
                continue;
            }
            // i never reaches 5, so idx always equals i and slot i holds the i-th visible number.
            int idx = i % MAX_PAGE_BTN_NUM;

            // x advances only for buttons that are built, so skipped numbers leave no gap before
            // the forward button.
            iPosX += iAddPosX;
            IWBtnBtn btn = new IWBtnBtn(ID_BTN_PAGE[idx], 1, iPosX, iPosY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this);
            btn.PARAM = 0;
            btn.TITLE = (iStart + i).ToString();
            WndBase wnd = MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(btn);
            // The button's parameter is the 0-based page index that FUNC_BTN_PAGE receives.
            wnd.SetParam(iStart - 1 + i);
        }

        // Forward and last follow directly after the last numbered button that was built.
        iPosX += iAddPosX;
        MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_FORWARD, 1, iPosX, iPosY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this) { PARAM = 68, TITLE = string.Empty });

        iPosX += iAddPosX;
        MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_LAST, 1, iPosX, iPosY, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this) { PARAM = 69, TITLE = string.Empty });

        // A single page disables the navigation buttons and the only numbered button, so nothing
        // can change the page.
        if (m_arDispIndexList.Count <= MAX_PAGE_VIEW_NUM)
        {
            // Every Find here succeeds. With at most 10 rows the last page index is 0 and iStart
            // is 1, so number 1 is always built into slot 0.
            WndBase wb = MgrWnd.Find(ID_BTN_PAGE_FIRST);
            wb.SetEnable(false, true);
            wb = MgrWnd.Find(ID_BTN_PAGE_BACKWARD);
            wb.SetEnable(false, true);
            wb = MgrWnd.Find(ID_BTN_PAGE_FORWARD);
            wb.SetEnable(false, true);
            wb = MgrWnd.Find(ID_BTN_PAGE_LAST);
            wb.SetEnable(false, true);
            wb = MgrWnd.Find(ID_BTN_PAGE[0]);
            wb.SetEnable(false, true);
        }
    }

    /// <summary>
    /// Builds the name and ranking search groups. Each edit field is read only when its button's
    /// handler runs.
    /// </summary>
    protected void MakeSearch()
    {
        InfoWndLbl name = new InfoWndLbl(
                                MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05),
								DefsCol.UI,
								X_LBL_SEARCH_NAME,
								Y_LBL_SEARCH,
								MgrSystem.FS_W16,
								this
                            );
        MgrWnd.CreateLbl(name);

        InfoWndLbl ranking = new InfoWndLbl(
                                MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER),
								DefsCol.UI,
								X_LBL_SEARCH_RANKING,
								Y_LBL_SEARCH,
								MgrSystem.FS_W16,
								this
                            );
        MgrWnd.CreateLbl(ranking);

        // 「名前」入力欄
        InfoWnd editName = new InfoWnd(
                    ID_EDIT_NAME
                ,	X_EDIT_SEARCH_NAME
                , Y_EDIT_SEARCH
                , W_EDIT_SEARCH
                , H_EDIT_SEARCH
                , this
            );
        // The edit field starts empty.
        editName.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, 6, -2);
        ChildEdit wndEditName = MgrWnd.CreateEdit(editName);
        wndEditName.SetMaxChars(Util.MAX_NAME_LENGTH);
        wndEditName.SetValidator(UIInputValidator.Validation.Name);

        // 「順位」入力欄
        InfoWnd editRanking = new InfoWnd(
            ID_EDIT_RANKING
            , X_EDIT_SEARCH_RANKING
            , Y_EDIT_SEARCH
            , W_EDIT_SEARCH
            , H_EDIT_SEARCH
            , this
        );
        editRanking.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, 6, -2);
        ChildEdit wndEditRanking = MgrWnd.CreateEdit(editRanking);
        // The ranking field's text is checked as a number only when searching, by
        // FUNC_BTN_SEARCH_RANKING.
        wndEditRanking.SetMaxChars(Util.MAX_NAME_LENGTH);
        wndEditRanking.SetValidator(UIInputValidator.Validation.Name);

        GVWndIconLblBtn.CreateFunc(
                      new IWBtnBtn(
                                ID_BTN_SEARCH_NAME
                                , 1
                                , X_BTN_SEARCH_NAME
                                , Y_BTN_SEARCH
                                , W_BTN_SEARCH
                                , H_BTN_SEARCH
                                , this
                    ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SEARCH) }
        );

        GVWndIconLblBtn.CreateFunc(
                         new IWBtnBtn(
                                    ID_BTN_SEARCH_RANKING
                                    , 1
                                    , X_BTN_SEARCH_RANKING
                                    , Y_BTN_SEARCH
                                    , W_BTN_SEARCH
                                    , H_BTN_SEARCH
                                    , this
                        ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SEARCH) }
        );

        // The handlers are bound by ID after both buttons exist.
        RegCommand(ID_BTN_SEARCH_NAME, new CmdTable(this.FUNC_BTN_SEARCH_NAME));
        RegCommand(ID_BTN_SEARCH_RANKING, new CmdTable(this.FUNC_BTN_SEARCH_RANKING));
    }

    /// <summary>
    /// Returns the start x for the button row so that fewer visible page numbers still centre it;
    /// each missing button shifts the row 44 pixels right, half of the 88-pixel spacing.
    /// </summary>
    protected int GetButtonPosX(int nStartIdx, int nPageCNT)
    {
        // Example: iStart 6 with last page index 6 passes i 0 and 1 and skips the rest. nValidNum
        // ends at 1, which returns 190.
        int nValidNum = 0;
        for (int i = 0; i < MAX_PAGE_BTN_NUM; i++)
        {
            if (nStartIdx + i > nPageCNT + 1)
            {
                continue;
            }
            // Ends as the index of the last visible button, so it is one less than the number of
            // visible buttons.
            nValidNum = i % MAX_PAGE_BTN_NUM;
        }

        // Each extra visible button moves the start 44 pixels left: 234, 190, 146, 102, 58.
        switch (nValidNum)
        {
            case 0:
                return 234;
            case 1:
                return 190;
            case 2:
                return 146;
            case 3:
                return 102;
            case 4:
                return 58;
        }

        // nValidNum can only be 0 to 4, and this fallback equals the single-button case.
        return 234;
    }

    protected void UpdateGuideMsg()
    {
        // Looks up the footer by the fixed window ID 16 and calls it without checking the cast.
        GVWndFooter win = MgrWnd.Find(16) as GVWndFooter;

        string guideMsg = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_FOOTER_RANKING);

        
        win.ChangeGuideMsg(guideMsg);
    }

    /// <summary>
    /// Returns false for command types other than COMMAND, like the other page handlers.
    /// </summary>
    protected bool FUNC_BTN_PAGE_FIRST(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // ２回クリックした時用
                if (m_nCurPage == 0)
                {
                    return true;
                }
                // Rebuilding only on a real change avoids recreating the same page.
                m_nCurPage = 0;
                MakeList();
                MakePageBtns();
                return true;
        }

        return false;
    }

    protected bool FUNC_BTN_PAGE_BACKWARD(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // The index is decremented before the check, so the guard below must restore 0.
                m_nCurPage--;
                // At page 0 the decrement is undone and nothing is rebuilt.
                if (m_nCurPage < 0)
                {
                    m_nCurPage = 0;
                    return true;
                }
                // The rebuild shows the new slice and moves the button block if the page crossed a
                // five-page boundary.
                MakeList();
                MakePageBtns();
                return true;
        }
        return false;
    }

    protected bool FUNC_BTN_PAGE_FORWARD(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // The last page index is recomputed from the current list, so it follows the
                // latest search.
                int iCategoryPageCount = m_arDispIndexList.Count / MAX_PAGE_VIEW_NUM;
                int iCategoryPageSurplus = m_arDispIndexList.Count % MAX_PAGE_VIEW_NUM;
                if (iCategoryPageCount != 0 && iCategoryPageSurplus == 0)
                {
                    iCategoryPageCount--;
                }


                // Example: 23 rows give last index 2. From page 2 this becomes 3, which the guard
                // puts back to 2.
                m_nCurPage++;
                // Past the last page the index is clamped back and nothing is rebuilt.
                if (m_nCurPage > iCategoryPageCount)
                {
                    m_nCurPage = iCategoryPageCount;
                    return true;
                }
                MakeList();
                MakePageBtns();
                return true;
        }
        return false;
    }

    protected bool FUNC_BTN_PAGE_LAST(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // This is the same last-page formula as in MakePageBtns, here read straight from
                // m_arDispIndexList.
                int iCategoryPageCount = m_arDispIndexList.Count / MAX_PAGE_VIEW_NUM;
                int iCategoryPageSurplus = m_arDispIndexList.Count % MAX_PAGE_VIEW_NUM;
                if (iCategoryPageCount != 0 && iCategoryPageSurplus == 0)
                {
                    iCategoryPageCount--;
                }

                // Already on the last page, so nothing is rebuilt.
                if (m_nCurPage == iCategoryPageCount)
                {
                    return true;
                }

                m_nCurPage = iCategoryPageCount;
                MakeList();
                MakePageBtns();

                return true;
        }
        return false;
    }

    // ページクリック
    protected bool FUNC_BTN_PAGE(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // The parameter is the 0-based page index stored on the button by MakePageBtns.
                int iKey = (int)_param;

                // Numbered buttons exist only for pages up to the last one, so iKey is in range.
                // Clicking the current page still rebuilds it.
                m_nCurPage = iKey;
                MakeList();
                MakePageBtns();
                return true;

        }
        return false;
    }

    protected bool FUNC_BTN_SEARCH_NAME(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // Returns false only when the edit field is missing. Every other path reports the
                // command as handled.
                ChildEdit edit = MgrWnd.Find(ID_EDIT_NAME) as ChildEdit;
                if (edit == null)
                {
                    return false;
                }

                string strSearchName = edit.GetText();

                // The match runs over the full received data, not the current filtered list, so
                // each name search starts fresh.
                List<int> arSearchData = new List<int>();
                S_RECV_LADDER_PVP_RANKING_HIGH_DATA data = MgrGVRecv.GetLadderPVPRankingHighResult();
                if ( data != null )
                {
                    for (int i = 0; i < data.PVP_RANKING_NAME.Length; i++)
                    {
                        // Matches names that begin with the entered text, case-sensitive; empty
                        // text matches every name, which restores the full list.
                        if (data.PVP_RANKING_NAME[i].IndexOf(strSearchName) == 0)
                        {
                            arSearchData.Add(i);
                        }
                    }
                }

                // With no match, the current list and page are kept and only a message is shown.
                if (arSearchData.Count == 0)
                {
                    string strMessage = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_NO_USER);
                    // FUNC_CONFIRM_YES is empty, so confirming the message only closes it.
                    GVWndYesNo.Create(
                                new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI)
                                , this.FUNC_CONFIRM_YES
                                , null
                                , false
                                , true
                            );
                    return true;
                }

                // The filtered indices replace the list, and paging restarts at page 0.
                m_arDispIndexList = arSearchData;
                m_nCurPage = 0;
                MakeList();
                MakePageBtns();

                // Break falls through to return true, the same result as the early returns.
                break;
        }

        return true;
    }

    protected bool FUNC_BTN_SEARCH_RANKING(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                ChildEdit edit = MgrWnd.Find(ID_EDIT_RANKING) as ChildEdit;
                if (edit == null)
                {
                    return false;
                }

                string strSearchRanking = edit.GetText();

                // 数値化
                int iRanking = 0;
                bool bSuccess = true;
                try
                {
                    // int.Parse throws on empty, non-numeric or out-of-range text, and the bare
                    // catch turns any of these into a failed parse.
                    iRanking = int.Parse(strSearchRanking);
                }
                catch
                {
                    bSuccess = false;
                }

                if (bSuccess)
                {
                    // Only 1 to 100 is accepted; non-numeric, empty, zero, negative or larger
                    // input shows the number-request message.
                    if (iRanking <= 0 || iRanking > 100)
                    {
                        bSuccess = false;
                    }
                }

                if ( bSuccess == false)
                {
                    string strMessage = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_REQUEST_NUMBER);
                    GVWndYesNo.Create(
                                new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI)
                                , this.FUNC_CONFIRM_YES
                                , null
                                , false
                                , true
                            );
                    return true;
                }

                System.Collections.Generic.List<int> arSearchData = new System.Collections.Generic.List<int>();
                S_RECV_LADDER_PVP_RANKING_HIGH_DATA data = MgrGVRecv.GetLadderPVPRankingHighResult();
                // The length check makes index iRanking - 1 exist. With 5 names, ranking 5 shows
                // index 4, while ranking 6 adds nothing.
                if ( data != null 
                        && data.PVP_RANKING_NAME.Length >= iRanking )
                {
                    // Rankings are 1-based and indices 0-based, so ranking 1 shows row 0.
                    arSearchData.Add(iRanking - 1);
                }

                // A ranking past the received rows keeps the current list and page and shows no
                // message.
                if (arSearchData.Count == 0)
                {
                    return true;
                }

                // The list now has one row, so MakePageBtns disables every page button.
                m_arDispIndexList = arSearchData;
                m_nCurPage = 0;
                MakeList();
                MakePageBtns();

                break;
        }

        return true;
    }

    /// <summary>
    /// Callback for both message dialogs. It does nothing, so closing a message leaves the window
    /// unchanged.
    /// </summary>
    protected void FUNC_CONFIRM_YES( object _param )
    {
    }

	/// <summary>
	/// Handles command type 1 from the list child, whose parameter carries another player's profile
	/// data.
	/// </summary>
	protected bool FUNC_WND_LIST(int _type, object _param)
	{
		switch( _type )
		{
            case 1:
                // The as-cast yields null for any other parameter type, and that null is passed on
                // to ShowProfileWnd.
                S_RECV_OTHER_PROFILE_READY_DATA data = _param as S_RECV_OTHER_PROFILE_READY_DATA;

				// Without a GVWndViewBase as the current view, the window stays visible and
				// nothing opens.
				GVWndViewBase view = MgrGVApp.GetView() as GVWndViewBase;
				if( null == view ) return true;

				// The profile opens only when the current view is the ladder view; the ranking
				// window hides either way.
				if(view.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.LADDER)
				{
					GVWndLadderPVPView ladderView = view as GVWndLadderPVPView;
					ladderView.ShowProfileWnd(data);
				}

                // Hide keeps the window and its state, so the list and page are unchanged if it is
                // shown again.
                Hide();

                break;
        }
		
		// Every command type, including ones not handled above, is reported as handled.
		return true;
	}
}
