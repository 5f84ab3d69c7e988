/*
 * Builds a screen where the player picks characters from a paged list and moves them with one
 * OFFICER_MOVE request. OnCreate creates the filter and sort combos, the list child, the labels,
 * the stock button and the page buttons, then registers the command handlers and the protocol
 * callbacks. A combo change reapplies the filter and sort to the list and returns it to page 0.
 * The button asks for confirmation, and a yes sends the selected UIDs with STATE 1. On success the
 * callback rebuilds the player's card data and sets m_bInvalidateList, so the list is recreated on
 * the next Update. The stock count label turns red and the button is disabled when the current
 * stock plus the selection would exceed the stock limit.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// WI_008_06キャラステータス・在庫官
///
/// </summary>
public class GVWndCharaStock : WndBase
{
    // カットイントランジション
    private const float CUTIN_TIME = 0.5f;

    // フォント
    private const int FONT_SIZE = 20;

    // コンボのポジション
    private const int FILTER_X = 60;
    private const int SORT_X = 226;

    // リストのポジション
    private const int LIST_X = 60;
    private const int LIST_Y = 42;

    // ラベルのポジション
    private const int LBL_SELECT_X = 710;
    private const int LBL_SELECT_Y = 17;
    private const int LBL_SELECT_CNT_X = 840;
    private const int LBL_SELECT_CNT_Y = 17;
    private const int LBL_STOCK_X = 500;
    private const int LBL_STOCK_Y = 17;
    private const int LBL_STOCK_CNT_X = 690;
    private const int LBL_STOCK_CNT_Y = 17;

    // ボタンポジション
    private const int BTN_STOCK_X = 675;
    private const int BTN_STOCK_Y = 308;

    // ページ送りポジション
    private const int PAGE_X = 209;
    private const int PAGE_Y = 295;

    // ウィンドウID
    private int ID_CHILD_COMMISSION = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each instance takes its own IDs from MgrWnd.GetNewWindowID when it is constructed.
    /// RegCommand and every MgrWnd.Find lookup in this class use these IDs, so the child controls
    /// are reached only through them.
    /// </summary>
    private int ID_BTN_STOCK = MgrWnd.GetNewWindowID();
    private int ID_COMBO_SORT = MgrWnd.GetNewWindowID();
    private int ID_COMBO_TYPE_FILTER = MgrWnd.GetNewWindowID();
    private int ID_LBL_STOCK_COUNT = MgrWnd.GetNewWindowID();
    private int ID_LBL_SELECT_COUNT = MgrWnd.GetNewWindowID();
    private int ID_CHILD_PAGE_BTNS = MgrWnd.GetNewWindowID();

    // リスト並び順
    private S_LIST_CARD.E_FILTER m_eFilter;
    /// <summary>
    /// Neither field has an initializer, so both start at their enum's default value. The combo
    /// handlers overwrite them, and they are passed to the list on every rebuild.
    /// </summary>
    private S_LIST_CARD.E_SORTING m_eSorting;

    // リスト更新フラグ
    private bool m_bInvalidateList = false;

    //--------------------------------------------------
    // Start
    //--------------------------------------------------
    private void Start()
    {
        base.Start();
    }

    //--------------------------------------------------
    // Update
    //--------------------------------------------------
    private void Update()
    {
        base.Update();

        // CB_STOCK_S sets this flag, and the rebuild runs here on the following Update. The flag
        // is cleared first, so one success leads to one rebuild.
        if(m_bInvalidateList==true)
        {
            m_bInvalidateList = false;

            // リスト更新
            MakeList();
            // These run after MakeList because both work on the newly created list. The count text
            // reads its selection, and the page buttons are bound to its ID.
            MakeStockCountText();
            MakePageButton();
        }
    }

    //--------------------------------------------------
    // OnCreate
    //--------------------------------------------------
    public override void OnCreate()
    {

        // ソート＆フィルタ作成
        GVWndUtilCombo.CreateLinage(ID_COMBO_TYPE_FILTER, GVWndUtilCombo.LIST_DEFAULT_FILTER, FILTER_X, 0, this);
        // The sort combo gets m_eSorting as its extra argument. The filter combo is built from
        // GVWndUtilCombo.LIST_DEFAULT_FILTER with no such argument.
        GVWndUtilCombo.CreateSort(ID_COMBO_SORT,SORT_X, 0, this, (int)m_eSorting);

        // The order matters. MakeStockCountText returns early if the list is not found, and
        // UpdateBtn does nothing until MakeParts has created the stock button. Running this
        // sequence in any other order leaves the count labels or the button state unset.
        MakeList();
        MakeParts();
        MakeStockCountText();
        MakePageButton();

        // コマンド登録
        RegCommand(ID_COMBO_TYPE_FILTER, new CmdTable(FUNC_COMBO_TYPE_FILTER));
        RegCommand(ID_COMBO_SORT, new CmdTable(FUNC_COMBO_SORTING));
        RegCommand(ID_BTN_STOCK, new CmdTable(FUNC_BTN_STOCK));
        RegCommand(ID_CHILD_COMMISSION, new CmdTable(FUNC_CHILD_COMMISSION));
        RegCommand(ID_CHILD_PAGE_BTNS,new CmdTable(FUNC_CHILD_PAGEBTNS));

        // コールバック登録
        MgrGVProtcol.RegCallBack(
            E_PROTO.OFFICER_MOVE,
            CB_STOCK_S,
            CB_STOCK_F
        );
        
        // The base OnCreate is called last, after all children and handlers exist.
        base.OnCreate();
    }



    //--------------------------------------------------
    // 再構築1
    //--------------------------------------------------
    public  override void Rebuild()
    {
        // A rebuild refreshes only the counts and the button state. The list itself is recreated
        // only through m_bInvalidateList.
        MakeStockCountText();

        base.Rebuild();
    }
    
    
    
    #region イベント

    //--------------------------------------------------
    // コンボ表示
    //--------------------------------------------------
    protected bool FUNC_COMBO_SORTING(int _type, object _param)
    {
        // Only _type 15 is handled. The selected value arrives as an object and is turned into
        // text and then into an int, so a non-numeric value makes int.Parse throw a
        // FormatException.
        if (_type == 15)
        {
            // パラメータ反映
            int i = int.Parse(_param.ToString());
            m_eSorting = (S_LIST_CARD.E_SORTING)i;

            GVChildCharaList list = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
            if (list != null)
            {
                // Both the filter and the sort are reapplied together. The page resets to 0
                // because the list contents change, and an earlier page number may no longer
                // exist.
                list.SetSorting(m_eFilter, m_eSorting);
                list.CUR_PAGE_NUM = 0;
                list.Refresh();

                // The counts and page buttons are rebuilt only when the list was found. The method
                // returns true for every _type.
                MakeStockCountText();
                MakePageButton();
            }
        }

        return true;
    }
    
    //--------------------------------------------------
    // コンボ表示
    //--------------------------------------------------
    protected bool FUNC_COMBO_TYPE_FILTER(int _type, object _param)
    {
        if (_type == 15)
        {
            // パラメータ反映
            int i = int.Parse(_param.ToString());
            // The parsed number is cast straight to E_FILTER, so the combo's value must match that
            // enum's numbering.
            m_eFilter = (S_LIST_CARD.E_FILTER)i;

            GVChildCharaList list = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
            if (list != null)
            {
                list.SetSorting(m_eFilter, m_eSorting);
                list.CUR_PAGE_NUM = 0;
                list.Refresh();

                MakeStockCountText();
                MakePageButton();
            }
        }

        return true;
    }

    //--------------------------------------------------
    // ボタン
    //--------------------------------------------------
    protected bool FUNC_BTN_STOCK(int _type, object _param)
    {
        // Only _type 0 opens the yes/no window, and the move itself happens later in CB_STOCK_YES.
        // Any other type returns false.
        if (_type == 0)
        {
            // 確認ウィンドウ表示
            string MSG = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_13);
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, MSG, DefsCol.UI), CB_STOCK_YES, CB_STOCK_NO);

            return true;
        }
        return false;
    }


    //--------------------------------------------------
    // 子ウィンドウリスト
    //--------------------------------------------------
    protected bool FUNC_CHILD_COMMISSION(int _type, object _param)
    {
        switch (_type)
        {
            // Type 11 from the list child sets the base class flag m_bInvalidate. Every other type
            // returns false.
            case 11:
                m_bInvalidate = true;
                return true;
        }
        return false;
    }


    //--------------------------------------------------
    // YESの場所
    //--------------------------------------------------
    protected void CB_STOCK_YES(object _param)
    {
        // 出向リストの取得
        GVChildCharaList list = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
        // With nothing selected, the method returns without sending a request.
        List<S_INFO_UID> lSelect = list.GetSelectedList();

        if (lSelect.Count == 0)
        {
            return;
        }

        S_SEND_OFFICER_MOVE_DATA Send = new S_SEND_OFFICER_MOVE_DATA();
        // This screen sends STATE 1, while GVWndCharaStockList sends the same protocol with STATE
        // 0.
        Send.STATE = 1;
        Send.UID   = new ulong[lSelect.Count];

        // The UID array is sized to the selection count and filled in list order. For example,
        // three selected entries fill UID[0] to UID[2].
        int n = 0;
        foreach( S_INFO_UID IDs in lSelect)
        {
            Send.UID[n++] = IDs.ID;
        }

        // 送信
        MgrGVProtcol.Send(E_PROTO.OFFICER_MOVE, Send);
    }

    /// <summary>
    /// Choosing no does nothing, and the selection stays as it was.
    /// </summary>
    protected void CB_STOCK_NO(object _param)
    {
    }


    //--------------------------------------------------
    // 送信：成功
    //--------------------------------------------------
    protected bool CB_STOCK_S(E_PROTO _proto, object _param)
    {
        // The card list is reinitialised from the response, then skill cards are added, then
        // AddNPCard receives LOTTERY_POINT/100. That is integer division, so 250 adds 2. Finally
        // the status window is notified, and both flags are set so the list and this window are
        // redrawn.
        S_RECV_OFFICER_MOVE_DATA Recv = _param as S_RECV_OFFICER_MOVE_DATA;

        // カードの再初期化
        MgrGVPlayer.CARD_LIST.Init(Recv.GET_CARD());

        // スキルカードの反映
        for (int i = 0; i < Recv.SKILL_CARD_ID.Length; ++i )
        {
            // An entry is added only when both its ID and its count are non-zero. An ID of 5 with
            // a count of 0 is skipped.
            if( Recv.SKILL_CARD_ID[i]!=0 && Recv.SKILL_CARD_NUM[i]!=0 )
            {
                Debug.Log("SkillCard[" + i + "]:" + Recv.SKILL_CARD_ID[i] + "," + Recv.SKILL_CARD_NUM[i]);
                MgrGVPlayer.CARD_LIST.AddSkillCard(Recv.SKILL_CARD_ID[i], Recv.SKILL_CARD_NUM[i]);
            }
        }

        // 待機料をNPカードリストに反映
        MgrGVPlayer.CARD_LIST.AddNPCard(1348,MgrGVPlayer.STATUS.LOTTERY_POINT/100);

        // プレイヤーレートを更新
        GVWndPlayerStatus.NotifyUpdate();

        // リスト更新
        m_bInvalidateList = true;

        // 自分を更新
        m_bInvalidate = true;

        return true;
    }

    //--------------------------------------------------
    // 送信：失敗
    //--------------------------------------------------
    protected bool CB_STOCK_F(E_PROTO _proto, object _param)
    {
        // On failure, nothing changes: the card data, the list and the selection keep their
        // current state.
        return true;
    }

    //--------------------------------------------------
    // ページ送りに反応
    //--------------------------------------------------
    protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param)
    {
        switch (_type)
        {
            // For type 23, _param is unboxed as an int page number. Only the count text is
            // refreshed afterwards, and the page buttons are not rebuilt.
            case 23:
                {
                    // リストの更新
                    GVChildCharaList cList = MgrWnd.Find(ID_CHILD_COMMISSION) as GVChildCharaList;
                    // When the list is missing, the handler returns true. After a page change it
                    // falls through to return false.
                    if (cList == null) return true;
                    cList.CUR_PAGE_NUM = (int)_param;
                    cList.Refresh();

                    MakeStockCountText();
                }
                break;

            default:
                break;
        }
        return false;
    }
    #endregion

    #region 生成処理
    //--------------------------------------------------
    //  在庫官リスト
    //--------------------------------------------------
    protected void MakeList()
    {
        // 削除
        MgrWnd.FindDestroy(ID_CHILD_COMMISSION);

        // Any existing list with this ID is destroyed first, so repeated calls replace the list
        // instead of stacking copies. Its size comes from GVChildCharaList.
        int x = GVChildCharaList.CalcWidth();
        int y = GVChildCharaList.CalcHeight();

        InfoWnd info = new InfoWnd(ID_CHILD_COMMISSION, LIST_X, LIST_Y, x, y, this);
        // The list is created in SELECT_STOCK mode.
        info.PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.SELECT_STOCK, 0);

        GVChildCharaList wnd = MgrWnd.CreateWindow<GVChildCharaList>(info);

        // The current filter and sort are applied only if the window was actually created.
        if (wnd != null)
        {
            wnd.SetSorting(m_eFilter, m_eSorting);
            wnd.Refresh();
        }
    }

    //--------------------------------------------------
    // パーツ
    //--------------------------------------------------
    protected void MakeParts()
    {
        // 選択中ラベル
        InfoWndLbl SelectLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_012), DefsCol.UI, LBL_SELECT_X, LBL_SELECT_Y, MgrSystem.FS_W16, this);
        // These two labels have no ID, so they are never looked up or updated after creation.
        MgrWnd.CreateLbl(SelectLbl);

        // 在庫官ラベル
        InfoWndLbl ComLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_04), DefsCol.UI, LBL_STOCK_X, LBL_STOCK_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(ComLbl);

        // 在庫ボタン
        GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_STOCK, BTN_STOCK_X, BTN_STOCK_Y, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_02)) });

        // ガイド文を設定
        GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
        // The footer is looked up by the fixed ID 16, and its guide text is replaced with this
        // screen's message.
        footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_09));
    }

    //--------------------------------------------------
    // カード枚数反映
    //--------------------------------------------------
    protected void MakeStockCountText()
    {
        // If the list is missing, the labels and the button state are left untouched.
        GVChildCharaList charaList = MgrWnd.Find<GVChildCharaList>(ID_CHILD_COMMISSION);
        if(charaList==null)
        {
            return;
        }

        List<S_INFO_UID> lSelect = charaList.GetSelectedList();
        
        // 枚数
        int iSelectCnt = lSelect.Count;
        // The shown total is the current stock plus the selection. For example, STOCK_NUM 18, 3
        // selected and a limit of 20 gives " 21/ 20", because {0,3} right-aligns each number to
        // width 3. That value exceeds the limit, so it is coloured with TWEET_MANAGE and the
        // button is disabled.
        int iNumNow    = MgrGVPlayer.CARD_LIST.STOCK_NUM+iSelectCnt;
        int iNumMax    = MgrGVPlayer.STATUS.GetMaxCardStock();

        string cntText = string.Format("{0,3}/{1,3}", iNumNow, iNumMax);

        // カード枚数からファンタジックに色を決める
        Color col = DefsCol.UI;
        // The button is enabled only when at least one entry is selected and the total is at or
        // below the limit.
        bool bBtnEnable = iSelectCnt > 0 ? true : false;
        if (iNumNow > iNumMax)
        {
            col = DefsCol.TWEET_MANAGE;
            bBtnEnable = false;
        }
        UpdateBtn(bBtnEnable);

        // カード枚数
        WndLbl lbl = MgrWnd.Find<WndLbl>(ID_LBL_STOCK_COUNT);
        // Each label is created on the first call and updated in place after that. The stock label
        // also gets its colour updated, while the selection label gets only its text.
        if (lbl == null)
        {
            InfoWndLbl info = new InfoWndLbl(ID_LBL_STOCK_COUNT, cntText, col, LBL_STOCK_CNT_X, LBL_STOCK_CNT_Y,MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
            lbl = MgrWnd.CreateLbl(info);
        }
        else
        {
            lbl.SetText(cntText);
            lbl.SetColor(col, true);
        }

        // 選択数
        lbl = MgrWnd.Find<WndLbl>(ID_LBL_SELECT_COUNT);
        if (lbl == null)
        {
            InfoWndLbl info = new InfoWndLbl(ID_LBL_SELECT_COUNT, iSelectCnt.ToString(), DefsCol.UI, LBL_SELECT_CNT_X, LBL_SELECT_CNT_Y,MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
            lbl = MgrWnd.CreateLbl(info);
        }
        else
        {
            lbl.SetText(iSelectCnt.ToString());
        }
    }

    //--------------------------------------------------
    // ページボタン生成
    //--------------------------------------------------
    protected void MakePageButton()
    {
        GVChildPageButtons.MakePageButton(ID_CHILD_PAGE_BTNS, ID_CHILD_COMMISSION,
                                          PAGE_X, PAGE_Y, this);
    }

    #endregion

    #region 更新処理

    //--------------------------------------------------
    // ボタン活性
    //--------------------------------------------------
    protected void UpdateBtn(bool bEnable)
    {
        // If the button has not been created yet, this does nothing.
        GVWndComBtn cBtn = MgrWnd.Find<GVWndComBtn>(ID_BTN_STOCK);
        if (cBtn == null)
        {
            return;
        }

        cBtn.SetEnable(bEnable, true);
    }

    #endregion

    //--------------------------------------------------
    // MakeWnd用幅計算
    //--------------------------------------------------
    public static int CalcWidth()
    {
        // The width is a fixed 902, and the height comes from MgrSystem.PAGE_HEIGHT.
        return 902;
    }
    
    //--------------------------------------------------
    // MakeWnd用高さ計算
    //--------------------------------------------------
    public static int CalcHeight()
    {
        return MgrSystem.PAGE_HEIGHT; 
    }
}
