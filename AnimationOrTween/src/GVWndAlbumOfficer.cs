
/*
 * Drives an officer album screen with filter and sort combos, a paged officer list, a detail modal
 * opened from list selections, a bonus list modal, and an anecdote window requested through
 * MgrGVProtcol. Either GVChildCharaList or GVChildAllCharaList fills the list slot, and
 * m_eAlbumAll records which one currently exists. Every handler that touches the list, as well as
 * MakePageButton, branches on that flag. m_eFilter and m_eSorting are kept here and reapplied
 * whenever the list is swapped or re-sorted. The bonus and anecdote windows hide this screen while
 * open; their close handlers show it again and restore the footer guide message.
 */
using UnityEngine;

public class GVWndAlbumOfficer : WndBase
{
    const int X_FILTER  = 40;
    const int Y_FILTER  = 25;

    const int X_SORT    = 132;

    const int PAGE_X    = 209;
    const int PAGE_Y    = 390;
    const int X_LIST    = 40;
    const int Y_LIST    = 67;

    private int m_ID_COMBO_SORT             = MgrWnd.GetNewWindowID ();
    private int m_ID_COMBO_TYPE_FILTER      = MgrWnd.GetNewWindowID ();
    private int m_ID_CHILD_LIST             = MgrWnd.GetNewWindowID ();
    private int m_ID_CHILD_DETAIL           = MgrWnd.GetNewWindowID ();
    private int m_ID_BTN_ALBUM_BONUS        = MgrWnd.GetNewWindowID ();
    private int m_ID_LIST_ALBUM_BONUS       = MgrWnd.GetNewWindowID ();
    private int m_ID_BTN_ANECDOTE           = MgrWnd.GetNewWindowID ();
    private int m_ID_LIST_ANECDOTE          = MgrWnd.GetNewWindowID ();
    private int m_ID_CHILD_PAGE_BTNS        = MgrWnd.GetNewWindowID();
    private int m_ID_BTN_ALBUM_ALL          = MgrWnd.GetNewWindowID();
    private int m_ID_CHILD_ALL_LIST         = MgrWnd.GetNewWindowID();
    private int m_ID_LBL_ALBUM_ALL          = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Left at the enum's default until the filter combo reports a selection; passed with
    /// m_eSorting to every list created or refreshed.
    /// </summary>
    private S_LIST_CARD.E_FILTER  m_eFilter;
    private S_LIST_CARD.E_SORTING m_eSorting = S_LIST_CARD.E_SORTING.NAME;
    /// <summary>
    /// Used as a two-state flag rather than a command: ALBUM_ALL means the GVChildAllCharaList
    /// under m_ID_CHILD_ALL_LIST exists, and INVALID means the GVChildCharaList under
    /// m_ID_CHILD_LIST exists.
    /// </summary>
    private GVWndAlbumOfficer.E_COM m_eAlbumAll = GVWndAlbumOfficer.E_COM.ALBUM_ALL;

    //-------------------------------------------------------------------------
    // メンバ変数
    //-------------------------------------------------------------------------
    public enum E_COM
    {
        INVALID,                // 無効
        ALBUM_ALL,            // 全
    }

    //=========================================================
    // フレームワーク
    //=========================================================
    //---------------------------------------------------------
    // 生成
    public  GVWndAlbumOfficer() {
    }

    public void Start() {
        base.Start ();
    }

    public void Update () {
        base.Update ();
    }

    public override void OnCreate() {
        // フィルター
        GVWndUtilCombo.CreateLinage(m_ID_COMBO_TYPE_FILTER, GVWndUtilCombo.LIST_DEFAULT_FILTER, X_FILTER, Y_FILTER, this, 0, 82, 42);

        // ソート
        GVWndUtilCombo.CreateAlbumSort(m_ID_COMBO_SORT, X_SORT, Y_FILTER, this, 16);

        // Outside the history tutorial the all-officer list is shown and m_eAlbumAll keeps its
        // initial ALBUM_ALL; inside it the plain list is used and the flag is switched to INVALID.
        if(!TBL_TUTORIAL.IsHistoryTutorial())
        {
            // リスト(全武将)
            int nLCW = GVChildCharaList.CalcWidth();
            // Both list kinds are sized from GVChildCharaList, so swapping them keeps the same
            // rectangle.
            int nLCH = GVChildCharaList.CalcHeight();
            nLCH -= 52; // 下のコンボボタン分
            MgrWnd.CreateWindow<GVChildAllCharaList>(new InfoWnd(m_ID_CHILD_ALL_LIST, X_LIST, Y_LIST, nLCW, nLCH, this){
            PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.ALBUM, m_eFilter, m_eSorting)});
        }
        else
        {
            // リスト
            int nLCW = GVChildCharaList.CalcWidth();
            int nLCH = GVChildCharaList.CalcHeight();
            nLCH -= 52; // 下のコンボボタン分
            MgrWnd.CreateWindow<GVChildCharaList>(new InfoWnd(m_ID_CHILD_LIST, X_LIST, Y_LIST, nLCW, nLCH, this){
            PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.ALBUM, m_eFilter, m_eSorting)});
            m_eAlbumAll = E_COM.INVALID;
        }

        // The bonus button and the list toggle exist only outside the history tutorial, so during
        // it the plain list cannot be swapped.
        if(!TBL_TUTORIAL.IsHistoryTutorial())
        {
            // 取得ボーナス一覧ボタン
            int nBonusBtnPX = 670 - 15;
            int nBonusBtnPY = 15;
            GVWndComBtn.CreateFunc(new InfoWnd(m_ID_BTN_ALBUM_BONUS, nBonusBtnPX, nBonusBtnPY, 0, 0, this){
                PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU,MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BONUS))});

            // 全武将一覧ボタン
            int nAlbumBtnPX = 345 - 15;
            int nAlbumBtnPY = 30;
            GVWndCheck cBtnAlbumAll = GVWndCheck.CreateFunc(new InfoWnd (m_ID_BTN_ALBUM_ALL, nAlbumBtnPX, nAlbumBtnPY, 32, 32, this));
            cBtnAlbumAll.SetScale(0.8f, 0.8f);
            // The checked state is tied to INVALID; on this path the flag is still ALBUM_ALL, so
            // the box starts unchecked.
            cBtnAlbumAll.Check(m_eAlbumAll == E_COM.INVALID);
            cBtnAlbumAll.SetAutoChk(true);

            // 全武将一覧テキスト
            string strAlbumAll = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_OFFICER_DICTIONARY_GOT);
            // The text sits 38 to the right of the check box and 7 below its top.
            int nAlbumLblPX = nAlbumBtnPX + 38;
            int nAlbumLblPY = nAlbumBtnPY + 2 + 5;
            InfoWndLbl infoLabelAlbumAll = new InfoWndLbl(m_ID_LBL_ALBUM_ALL, strAlbumAll, DefsCol.UI, nAlbumLblPX, nAlbumLblPY, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(infoLabelAlbumAll);
        }

        // Runs after the list is created, since the page buttons are bound to the ID of whichever
        // list m_eAlbumAll names.
        MakePageButton();

        // フッタメッセージ
        GVWndFooter wndFooter   = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
        // The same guide message is restored by both close handlers after a sub-window has hidden
        // this screen.
        wndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_01));

         // コマンド登録テーブル
        RegCommand(m_ID_CHILD_LIST        , new CmdTable(FUNC_CHILD_LIST));
        // Both list IDs are registered even though only one list window exists at a time, so
        // selections from either reach OpenDetail.
        RegCommand(m_ID_CHILD_DETAIL      , new CmdTable(FUNC_CHILD_DETAIL));
        RegCommand(m_ID_COMBO_TYPE_FILTER , new CmdTable(FUNC_COMBO_TYPE_FILTER));
        RegCommand(m_ID_COMBO_SORT        , new CmdTable(FUNC_COMBO_SORTING));
        RegCommand(m_ID_BTN_ALBUM_BONUS   , new CmdTable(FUNC_ALBUM_BONUS));
        RegCommand(m_ID_BTN_ANECDOTE      , new CmdTable(FUNC_OFFICER_ANECDOTE));
        RegCommand(m_ID_LIST_ALBUM_BONUS  , new CmdTable(FUNC_ALBUM_BONUS_CLOSE));
        RegCommand(m_ID_LIST_ANECDOTE     , new CmdTable(FUNC_ANECDOTE_CLOSE));
        RegCommand(m_ID_CHILD_PAGE_BTNS   , new CmdTable(FUNC_CHILD_PAGEBTNS));
        RegCommand(m_ID_BTN_ALBUM_ALL     , new CmdTable(FUNC_BTN_ALBUM_ALL));
        RegCommand(m_ID_CHILD_ALL_LIST    , new CmdTable(FUNC_CHILD_ALL_LIST));

        base.OnCreate ();
    }

    public static int CalcWidth()
    {
        return 862;
    }

    public static int CalcHeight()
    {
        return 460;
    }

    //=========================================================
    // コマンド
    //=========================================================

    /// <summary>トグル:全武将一覧</summary>
    protected bool FUNC_BTN_ALBUM_ALL(int _type, object _param)
    {
        // Each COMMAND swaps the lists: the current one is destroyed by ID, the other is created
        // in the same rectangle with the current filter and sorting, the flag flips and the page
        // buttons are rebuilt for the new list.
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            if (m_eAlbumAll == GVWndAlbumOfficer.E_COM.INVALID)
            {
                MgrWnd.FindDestroy(m_ID_CHILD_LIST);

                int nLCW = GVChildCharaList.CalcWidth();
                int nLCH = GVChildCharaList.CalcHeight();
                nLCH -= 52; // 下のコンボボタン分
                MgrWnd.CreateWindow<GVChildAllCharaList>(new InfoWnd(m_ID_CHILD_ALL_LIST, X_LIST, Y_LIST, nLCW, nLCH, this){
                PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.ALBUM, m_eFilter, m_eSorting)});

                m_eAlbumAll = E_COM.ALBUM_ALL;
                MakePageButton();
            }
            else if(m_eAlbumAll == E_COM.ALBUM_ALL)
            {
                MgrWnd.FindDestroy(m_ID_CHILD_ALL_LIST);

                // リスト
                int nLCW = GVChildCharaList.CalcWidth();
                int nLCH = GVChildCharaList.CalcHeight();
                nLCH -= 52; // 下のコンボボタン分
                MgrWnd.CreateWindow<GVChildCharaList>(new InfoWnd(m_ID_CHILD_LIST, X_LIST, Y_LIST, nLCW, nLCH, this){
                PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.ALBUM, m_eFilter, m_eSorting)});

                m_eAlbumAll = E_COM.INVALID;
                MakePageButton();
            }

            return true;
        }
        return false;
    }

    /// <summary>武将詳細オープン</summary>
    /// <param name="nGroupID">武将情報グループID</param>
    protected void OpenDetail(int nGroupID)
    {
        // Any earlier detail is destroyed first, even when a lookup below then fails and no new
        // one opens.
        MgrWnd.FindDestroy(m_ID_CHILD_DETAIL);

        S_INFO_ALBUM_OFFICER rAlbumOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer(nGroupID);
        if (rAlbumOfficer == null)
        {
            return;
        }

        // Starts from a base flag set and ORs in further bits; e.g. an officer with the ex skill
        // learned whose key-map quest is not cleared gets 0x10000002 | 0x400 | 0x4000 =
        // 0x10004402.
        int nFlag = 0x10000002;
        // The ex-skill bit takes precedence: the history quest check runs only when IsLearnExSkill
        // is false.
        if (rAlbumOfficer.IsLearnExSkill())
        {
            nFlag |= 0x400;
        }
        else if (rAlbumOfficer.HISTORY_QUEST_ID > 0)
        {
            S_FIX_CARD_GROUP rGroup = MgrGVFix.FindDataCardGroup(rAlbumOfficer.GROUP_ID);
            // A history officer with no card group record ends the call here, so no detail window
            // opens.
            if (rGroup == null) return;
            // The group maps the officer's HISTORY_QUEST_ID to a quest ID; 0x80 is set when the
            // player's quest list lacks that quest and 0x100 when it has it.
            int nQID = rGroup.GetQuestID(rAlbumOfficer.HISTORY_QUEST_ID);
            if (MgrGVPlayer.QUEST_LIST.Find(nQID) == null)   nFlag |= 0x80;
            else                                        nFlag |= 0x100;
        }

        S_FIX_KEYMAP_SUBJECT pDataKeyMap = MgrGVFix.GetArrayKeyMapSubject().FindByOfficerGID(nGroupID);
        if (pDataKeyMap != null)
        {
            // A nonzero PURPOSE_ID is resolved through the quest guide and its END_ID is tested; a
            // zero one tests the key map's own QUEST_ID. Either way 0x4000 is set only for an
            // uncleared quest, and a missing guide sets nothing.
            if (pDataKeyMap.PURPOSE_ID != 0)
            {
                S_FIX_QUEST_GUIDE pDataQGuide = MgrGVFix.GetArrayQuestGuide().FindByMiddleID(pDataKeyMap.PURPOSE_ID);
                if (pDataQGuide != null && !MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(pDataQGuide.END_ID))
                {
                    nFlag |= 0x4000;
                }
            }
            else
            {
                if (!MgrGVPlayer.CLEARED_QUEST_LIST.IsQuestClear(pDataKeyMap.QUEST_ID))
                {
                    nFlag |= 0x4000;
                }
            }
        }

        int nW = GVChildOfficerDetail.CalcWidth();
        int nH = GVChildOfficerDetail.CalcHeight();
        InfoWnd   infoChildDetail = new InfoWnd(m_ID_CHILD_DETAIL, 130, 69, nW, nH, this);
        GVCPOfficerDetail wpChildDetail = new GVCPOfficerDetail(nFlag);
        // The parameter carries both the computed flags and the group ID.
        wpChildDetail.SetAlbumData(nGroupID);
        infoChildDetail.PARAM = wpChildDetail;
        // The modal's sub-UI area is 960 by 600 at the origin, while the detail itself sits at
        // 130,69.
        infoChildDetail.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null, true);
        MgrWnd.CreateModal<GVChildOfficerDetail>(infoChildDetail, null, false);
    }

    /// <summary>ページボタン生成</summary>
    protected void MakePageButton()
    {
        // The page buttons always use m_ID_CHILD_PAGE_BTNS; only the list ID they drive changes
        // with the flag.
        if(m_eAlbumAll == E_COM.ALBUM_ALL)
        {
            GVChildPageButtons.MakePageButton(m_ID_CHILD_PAGE_BTNS, m_ID_CHILD_ALL_LIST, PAGE_X, PAGE_Y, this);
        }
        else
        {
            GVChildPageButtons.MakePageButton(m_ID_CHILD_PAGE_BTNS, m_ID_CHILD_LIST, PAGE_X, PAGE_Y, this);
        }
    }

    /// <summary>子画面(武将リスト)＜＝＝collback関数</summary>
    protected bool FUNC_CHILD_LIST(int _type, object _param)
    {
        // GRID_SELECT carries the officer group ID, read through ToString and int.Parse, so a
        // non-numeric value throws.
        if (_type == (int)E_COMMAND_TYPE.GRID_SELECT)
        {
            // 選択
            int nOfficerGroupID = int.Parse(_param.ToString());
            OpenDetail(nOfficerGroupID);
            return true;
        }
        return false;
    }

    /// <summary>子画面(武将リスト)＜＝＝collback関数</summary>
    protected bool FUNC_CHILD_ALL_LIST(int _type, object _param)
    {
        // Same handling as FUNC_CHILD_LIST, so both lists open details the same way.
        if (_type == (int)E_COMMAND_TYPE.GRID_SELECT)
        {
            // 選択
            int nOfficerGroupID = int.Parse(_param.ToString());
            OpenDetail(nOfficerGroupID);
            return true;
        }
        return false;
    }

    /// <summary>子画面（武将詳細）＜＝＝collback関数</summary>
    protected bool FUNC_CHILD_DETAIL(int _type, object _param)
    {
        switch (_type)
        {
        // Only HISTORY_DETAIL is handled: its parameter is parsed as a skill ID and opened in a
        // GVWndHistoryDetail modal at 121,27; any other type returns false.
        case (int)GVChildOfficerDetail.E_COM.HISTORY_DETAIL:
            {
                int nPX = 121;
                int nPY = 27;
                int nW = GVWndHistoryDetail.CalcWidth();
                int nH = GVWndHistoryDetail.CalcHeight();
                int nSkillID = int.Parse(_param.ToString());
                MgrWnd.CreateModal<GVWndHistoryDetail>(new InfoWnd(nPX, nPY, nW, nH, this){PARAM = nSkillID, PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true)}, null, false);
                return true;
            }
        }

        return false;
    }

    /// <summary>コンボ：武将ソート</summary>
    protected bool FUNC_COMBO_SORTING(int _type, object _param)
    {
        // The combo index is cast straight to S_LIST_CARD.E_SORTING, so the combo entries must
        // follow the enum order.
        if (_type == (int)GVWndUtilCombo.E_COM.CHANGE_SEL)
        {
            int nSortingIndex = int.Parse(_param.ToString());
            m_eSorting = (S_LIST_CARD.E_SORTING)nSortingIndex;

            // The active list gets both filter and sorting, goes back to page 0 and is refreshed
            // before the page buttons are rebuilt.
            if (m_eAlbumAll == GVWndAlbumOfficer.E_COM.INVALID)
            {
                GVChildCharaList wndCharaList = MgrWnd.Find(m_ID_CHILD_LIST) as GVChildCharaList;

                wndCharaList.SetSorting(m_eFilter, m_eSorting);
                wndCharaList.CUR_PAGE_NUM = 0;
                wndCharaList.Refresh();

                MakePageButton();
            }
            else
            {
                GVChildAllCharaList wndCharaList = MgrWnd.Find(m_ID_CHILD_ALL_LIST) as GVChildAllCharaList;

                wndCharaList.SetSorting(m_eFilter, m_eSorting);
                wndCharaList.CUR_PAGE_NUM = 0;
                wndCharaList.Refresh();

                MakePageButton();
            }
        }
        // Returns true for every command type, including ones other than CHANGE_SEL.
        return true;
    }

    /// <summary>コンボ：フィルター状態変更</summary>
    protected bool FUNC_COMBO_TYPE_FILTER(int _type, object _param)
    {
        if (_type == (int)GVWndUtilCombo.E_COM.CHANGE_SEL)
        {
            int nFilterIndex = int.Parse(_param.ToString());
            // Same flow as FUNC_COMBO_SORTING; the current m_eSorting is passed again so a filter
            // change keeps the chosen order.
            m_eFilter = (S_LIST_CARD.E_FILTER)nFilterIndex;

            if (m_eAlbumAll == GVWndAlbumOfficer.E_COM.INVALID)
            {
                GVChildCharaList wndCharaList = MgrWnd.Find(m_ID_CHILD_LIST) as GVChildCharaList;

                wndCharaList.SetSorting(m_eFilter, m_eSorting);
                wndCharaList.CUR_PAGE_NUM = 0;
                wndCharaList.Refresh();
                MakePageButton();
            }
            else
            {
                GVChildAllCharaList wndCharaList = MgrWnd.Find(m_ID_CHILD_ALL_LIST) as GVChildAllCharaList;

                wndCharaList.SetSorting(m_eFilter, m_eSorting);
                wndCharaList.CUR_PAGE_NUM = 0;
                wndCharaList.Refresh();
                MakePageButton();
            }
        }
        return true;
    }

    /// <summary>ボタン：取得ボーナス一覧</summary>
    protected bool FUNC_ALBUM_BONUS(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Find(ID) looks up this screen, which stays hidden while the bonus modal is open and
            // is shown again by FUNC_ALBUM_BONUS_CLOSE.
            WndBase wndOfficer = MgrWnd.Find(ID);
            if (wndOfficer != null)
                wndOfficer.Hide();

            int nPX = 145;
            int nPY = 50;
            int nW  = GVChildAlbumBonus.CalcWidth();
            int nH  = GVChildAlbumBonus.CalcHeight();
            // Created under m_ID_LIST_ALBUM_BONUS so that its CLOSE command reaches
            // FUNC_ALBUM_BONUS_CLOSE; it is given E_ALBUM_TYPE.OFFICER.
            MgrWnd.CreateModal<GVChildAlbumBonus>(new InfoWnd(m_ID_LIST_ALBUM_BONUS, nPX, nPY, nW, nH, this){
                PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true), PARAM = E_ALBUM_TYPE.OFFICER}, null, true);
            return true;
        }
        return false;
    }

    // テキスト一覧ボタン
    protected bool FUNC_OFFICER_ANECDOTE(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // The callback is registered before the request is sent, so the ANECDOTE_READY reply
            // is routed to CB_ANECDOTE_READY_S; the request body is an empty JSONPack.
            MgrGVProtcol.RegCallBack(E_PROTO.ANECDOTE_READY, CB_ANECDOTE_READY_S, null);
            MgrGVProtcol.Send(E_PROTO.ANECDOTE_READY, new JSONPack());
            return true;
        }
        return false;
    }

    /// <summary>生成(broadcast対象)</summary>
    /// <param name="_proto">セッションプロトコル</param>
    /// <param name="_param">振り分けられたデータ</param>
    protected bool CB_ANECDOTE_READY_S(E_PROTO _proto, object _param)
    {
        S_RECV_ANECDOTE_READY_DATA data = _param as S_RECV_ANECDOTE_READY_DATA;

        // This screen is hidden only when the reply arrives, not when the button is pressed.
        WndBase wndOfficer = MgrWnd.Find(ID);
        if (wndOfficer != null)
            wndOfficer.Hide();

        // The lock taken here is released by LockDel in FUNC_ANECDOTE_CLOSE.
        MgrWnd.LockAdd();

        // REWARD_FLAG from the reply is handed to the anecdote window, which is created under
        // m_ID_LIST_ANECDOTE so its CLOSE reaches FUNC_ANECDOTE_CLOSE.
        GVChildAnecdote.Create(m_ID_LIST_ANECDOTE, data.REWARD_FLAG, this);

        return true;
    }

    /// <summary>取得ボーナス一覧ウィンドウを閉じる</summary>
    protected bool FUNC_ALBUM_BONUS_CLOSE(int _type, object _param)
    {
        if (_type == (int)GVChildAlbumBonus.E_COM.CLOSE)
        {
            // The modal is closed, the bonus window destroyed, then this screen shown and the
            // footer message reset to the one set in OnCreate. The handler returns false even
            // after handling CLOSE.
            MgrWnd.CloseModal(true);
            WndBase wndAlbumBonus = MgrWnd.Find(m_ID_LIST_ALBUM_BONUS);
            if (wndAlbumBonus != null)
                wndAlbumBonus.Destroy();
            WndBase wndOfficer = MgrWnd.Find(ID);
            if (wndOfficer != null)
            {
                wndOfficer.Show();
                GVWndFooter wndFooter   = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
                wndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_01));
            }
        }

        return false;
    }

    /// <summary>テキスト一覧ウィンドウを閉じる</summary>
    protected bool FUNC_ANECDOTE_CLOSE(int _type, object _param)
    {
        // Mirrors the bonus close, but releases the lock taken in CB_ANECDOTE_READY_S instead of
        // closing a modal; returns false in every case.
        if (_type == (int)GVChildAnecdote.E_COM.CLOSE)
        {
            // ロック解除
            MgrWnd.LockDel();

            WndBase wndAlbumItem = MgrWnd.Find(m_ID_LIST_ANECDOTE);
            if (wndAlbumItem != null)
                wndAlbumItem.Destroy();

            WndBase wndOfficer = MgrWnd.Find(ID);
            if (wndOfficer != null)
            {
                wndOfficer.Show();
                GVWndFooter wndFooter   = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
                wndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_01));
            }
        }

        return false;
    }

    /// <summary>子画面：ページボタン</summary>
    protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param)
    {
        // REFRESH carries the new page number as a boxed int, which is written to the active list
        // before it refreshes.
        if (_type == (int)GVChildPageButtons.E_COM.REFRESH)
        {
            if (m_eAlbumAll == E_COM.INVALID)
            {
                // リスト更新
                GVChildCharaList wndList = MgrWnd.Find(m_ID_CHILD_LIST) as GVChildCharaList;
                // A missing list ends the call with true; otherwise the handler falls through to
                // false.
                if (wndList == null) return true;
                wndList.CUR_PAGE_NUM = (int)_param;
                wndList.Refresh();
            }
            else
            {
                GVChildAllCharaList wndList = MgrWnd.Find(m_ID_CHILD_ALL_LIST) as GVChildAllCharaList;
                if (wndList == null) return true;
                wndList.CUR_PAGE_NUM = (int)_param;
                wndList.Refresh();
            }
        }
        return false;
    }
}
