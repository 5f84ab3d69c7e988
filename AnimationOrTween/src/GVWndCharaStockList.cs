/*
 * Builds the reverse screen: the player picks characters from the stock list and moves them back
 * with OFFICER_MOVE and STATE 0. The window is built from a five-entry filter combo and a sort
 * combo that starts at CAPTAIN, plus the list, the labels, the call button and the page buttons.
 * Combo changes reapply the filter and sort and reset the page. Yes on the confirmation sends the
 * selected UIDs, and success rebuilds the card data and sets m_bInvalidateList for the next
 * Update. MakeCountText shows two totals. The card total plus the selection is checked against
 * CARD_MAX and controls the button. The stock total minus the selection is shown for information
 * only.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// WI_008_08在庫官呼び出し
/// </summary>
public class GVWndCharaStockList : WndBase
{
    // カットイントランジション
    private const float CUTIN_TIME = 0.5f;

    // リストのポジション
    private const int LIST_X = 60;
    private const int LIST_Y = 107;

    // コンボのポジション
    private const int FILTER_X = 60;
    private const int SORT_X = 226;
    /// <summary>
    /// Both combos share this y position, and the list sits below them at LIST_Y.
    /// </summary>
    private const int COMBO_Y = 65;

    // ラベルのポジション
    private const int LBL_SELECT_X = 710;
    private const int LBL_SELECT_Y = 82;
    private const int LBL_SELECT_CNT_X = 840;
    private const int LBL_SELECT_CNT_Y = 82;
    private const int LBL_STOCK_X = 650;
    private const int LBL_STOCK_Y = 49;
    private const int LBL_STOCK_CNT_X = 840;
    private const int LBL_STOCK_CNT_Y = 49;
    private const int LBL_COM_X = 422;
    private const int LBL_COM_Y = 49;
    private const int LBL_COM_CNT_X = 632;
    private const int LBL_COM_CNT_Y = 49;

    // ボタンポジション
    private const int BTN_CALL_X = 675;
    private const int BTN_CALL_Y = 373;

    // ページ送りポジション
    private const int PAGE_X = 229;
    private const int PAGE_Y = 360;


    // ウィンドウID
    private int ID_CHILD_STOCK        = MgrWnd.GetNewWindowID();
    private int ID_COMBO_SORT         = MgrWnd.GetNewWindowID();
    private int ID_COMBO_TYPE_FILTER  = MgrWnd.GetNewWindowID();
    private int ID_LBL_COUNT          = MgrWnd.GetNewWindowID();
    private int ID_LBL_STOCK_COUNT    = MgrWnd.GetNewWindowID();
    private int ID_LBL_COMMISSION_COUNT = MgrWnd.GetNewWindowID();
    private int ID_BTN_CALL           = MgrWnd.GetNewWindowID();
    private int ID_CHILD_PAGE_BTNS    = MgrWnd.GetNewWindowID();

    // 並び順
    private S_LIST_CARD.E_FILTER m_eFilter;
    /// <summary>
    /// The sort starts at CAPTAIN. The filter has no initializer, so it starts at E_FILTER's
    /// default value.
    /// </summary>
    private S_LIST_CARD.E_SORTING m_eSorting = S_LIST_CARD.E_SORTING.CAPTAIN;

    /// <summary>
    /// These five filters are the choices offered by the filter combo. The combo handler casts the
    /// parsed value directly to E_FILTER.
    /// </summary>
    private static readonly List<S_LIST_CARD.E_FILTER> LIST_FILTER = new List<S_LIST_CARD.E_FILTER>()
    {
        S_LIST_CARD.E_FILTER.ALL,
        S_LIST_CARD.E_FILTER.AP,
        S_LIST_CARD.E_FILTER.BP,
        S_LIST_CARD.E_FILTER.CP,
        S_LIST_CARD.E_FILTER.EV,
    };
    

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

        // CB_CALL_S sets this flag, and the list is recreated here on the next Update. The flag is
        // cleared first, so each success triggers a single rebuild.
        if(m_bInvalidateList==true)
        {
            m_bInvalidateList = false;

            MakeList();
            MakeCountText();
            MakePageButton();
        }
    }

    //--------------------------------------------------
    // OnCreate
    //--------------------------------------------------
    public override void OnCreate()
    {

        // ソート＆フィルタ作成
        GVWndUtilCombo.CreateLinage(ID_COMBO_TYPE_FILTER, LIST_FILTER, FILTER_X, COMBO_Y, this, (int)m_eFilter);
        // Unlike GVWndCharaStock, both combos are given their current value as an extra argument.
        GVWndUtilCombo.CreateSort(ID_COMBO_SORT,SORT_X, COMBO_Y, this, (int)m_eSorting);

        // MakeList must come before MakeCountText, because the count text returns early without
        // the list. MakeParts must also come first, because it creates the call button that
        // UpdateBtn enables or disables.
        MakeList();
        MakeParts();
        MakeCountText();
        MakePageButton();

        // コマンド登録
        RegCommand(ID_CHILD_STOCK, new CmdTable(FUNC_CHILD_STOCK));
        RegCommand(ID_COMBO_TYPE_FILTER, new CmdTable(FUNC_COMBO_TYPE_FILTER));
        RegCommand(ID_COMBO_SORT, new CmdTable(FUNC_COMBO_SORTING));
        RegCommand(ID_BTN_CALL, new CmdTable(FUNC_BTN_CALL));
        RegCommand(ID_CHILD_PAGE_BTNS, new CmdTable(FUNC_CHILD_PAGEBTNS));

        // コールバック登録
        MgrGVProtcol.RegCallBack(
            E_PROTO.OFFICER_MOVE,
            CB_CALL_S,
            CB_CALL_F
        );

        // The footer is found by the fixed ID 16, and its guide text is set here instead of in
        // MakeParts.
        GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
        footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_10));

        base.OnCreate();
    }

    //--------------------------------------------------
    // 再構築1
    //--------------------------------------------------
    public  override void Rebuild()
    {
        // A rebuild refreshes only the labels and the button, not the list.
        MakeCountText();

        base.Rebuild();
    }
    


    #region イベント

    //--------------------------------------------------
    // コンボ表示
    //--------------------------------------------------
    protected bool FUNC_COMBO_SORTING(int _type, object _param)
    {
        // Only _type 15 is handled. The value is converted to text and parsed, so a non-numeric
        // value makes int.Parse throw.
        if (_type == 15)
        {
            // パラメータ反映
            int i = int.Parse(_param.ToString());
            m_eSorting = (S_LIST_CARD.E_SORTING)i;

            GVChildCharaList list = MgrWnd.Find(ID_CHILD_STOCK) as GVChildCharaList;
            if (list != null)
            {
                // The filter and sort are reapplied together, and the page returns to 0 because
                // the contents change.
                list.SetSorting(m_eFilter, m_eSorting);
                list.CUR_PAGE_NUM = 0;
                list.Refresh();

                MakeCountText();
                MakePageButton();
            }
        }

        // The method returns true whether or not _type was 15.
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
            // The parsed number is cast straight to E_FILTER, so it must match that enum's
            // numbering.
            m_eFilter = (S_LIST_CARD.E_FILTER)i;

            GVChildCharaList list = MgrWnd.Find(ID_CHILD_STOCK) as GVChildCharaList;
            if (list != null)
            {
                list.SetSorting(m_eFilter, m_eSorting);
                list.CUR_PAGE_NUM = 0;
                list.Refresh();

                MakeCountText();
                MakePageButton();
            }
        }

        return true;
    }

    //--------------------------------------------------
    // 子ウィンドウリスト
    //--------------------------------------------------
    protected bool FUNC_CHILD_STOCK(int _type, object _param)
    {
        switch (_type)
        {
            // Type 11 from the list sets the base class flag m_bInvalidate. Every other type
            // returns false.
            case 11:
                m_bInvalidate = true;
                return true;
        }
        return false;
    }

    //--------------------------------------------------
    // ボタン
    //--------------------------------------------------
    protected bool FUNC_BTN_CALL(int _type, object _param)
    {
        // Only _type 0 opens the confirmation window, and the request itself is sent from
        // CB_CALL_YES.
        if (_type == 0)
        {
            // 確認ウィンドウ表示
            string MSG = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_14);
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, MSG, DefsCol.UI), CB_CALL_YES, CB_CALL_NO);

            return true;
        }
        return false;
    }

    //--------------------------------------------------
    // YESの場所
    //--------------------------------------------------
    protected void CB_CALL_YES(object _param)
    {
        // 出向リストの取得
        GVChildCharaList list = MgrWnd.Find(ID_CHILD_STOCK) as GVChildCharaList;
        // With nothing selected, no request is sent.
        List<S_INFO_UID> lSelect = list.GetSelectedList();

        if (lSelect.Count == 0)
        {
            return;
        }

        S_SEND_OFFICER_MOVE_DATA Send = new S_SEND_OFFICER_MOVE_DATA();
        // This screen sends STATE 0, while GVWndCharaStock sends STATE 1 over the same protocol
        // and reply handling.
        Send.STATE = 0;
        Send.UID   = new ulong[lSelect.Count];

        // The UIDs are copied in list order into an array sized to the selection. For example, two
        // selected entries fill UID[0] and UID[1].
        int n = 0;
        foreach( S_INFO_UID IDs in lSelect)
        {
            Send.UID[n++] = IDs.ID;
        }

        // 送信
        MgrGVProtcol.Send(E_PROTO.OFFICER_MOVE, Send);
    }

    /// <summary>
    /// Choosing no leaves everything unchanged.
    /// </summary>
    protected void CB_CALL_NO(object _param)
    {
    }


    //--------------------------------------------------
    // 送信：成功
    //--------------------------------------------------
    protected bool CB_CALL_S(E_PROTO _proto, object _param)
    {
        // The card list is reinitialised from the response, skill cards are added, and AddNPCard
        // receives LOTTERY_POINT/100 with integer division, so 399 adds 3. The status window is
        // notified, and both flags are set to redraw the screen.
        S_RECV_OFFICER_MOVE_DATA Recv = _param as S_RECV_OFFICER_MOVE_DATA;

        // カードの再初期化
        MgrGVPlayer.CARD_LIST.Init(Recv.GET_CARD());

        // スキルカードの反映
        for (int i = 0; i < Recv.SKILL_CARD_ID.Length; ++i )
        {
            // Entries with a zero ID or a zero count are skipped. Only entries with both values
            // non-zero are added.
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
    protected bool CB_CALL_F(E_PROTO _proto, object _param)
    {
        // On failure, the data and the list are left as they were.
        return true;
    }

    //--------------------------------------------------
    // ページ送りに反応
    //--------------------------------------------------
    protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param)
    {
        switch (_type)
        {
            // For type 23, _param is unboxed as the new page number. Only the counts are
            // refreshed, and the page buttons are not rebuilt.
            case 23:
                {
                    // リストの更新
                    GVChildCharaList cList = MgrWnd.Find(ID_CHILD_STOCK) as GVChildCharaList;
                    // If the list is missing, the handler returns true. After a page change it
                    // ends with false.
                    if (cList == null) return true;
                    cList.CUR_PAGE_NUM = (int)_param;
                    cList.Refresh();

                    MakeCountText();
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
    // 呼び出し官リスト
    //--------------------------------------------------
    protected void MakeList()
    {
        // 削除
        MgrWnd.FindDestroy(ID_CHILD_STOCK);

        int x = GVChildCharaList.CalcWidth();
        int y = GVChildCharaList.CalcHeight();

        InfoWnd info = new InfoWnd(ID_CHILD_STOCK, LIST_X, LIST_Y, x, y, this);
        // The list is created in STOCK mode with the current filter and sort. They are also
        // applied again through SetSorting once the window exists.
        info.PARAM = new GVCPCharaList(GVCPCharaList.E_MODE.STOCK,m_eFilter,m_eSorting);

        GVChildCharaList wnd = MgrWnd.CreateWindow<GVChildCharaList>(info);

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
        // 在庫官ラベル
        string MSG = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_04);
        InfoWndLbl stockLbl = new InfoWndLbl(MSG, DefsCol.UI, LBL_STOCK_X, LBL_STOCK_Y,MgrSystem.FS_W16, this);
        // The static labels here have no ID, so they are never updated after creation.
        MgrWnd.CreateLbl(stockLbl);

        // 出向官ラベル
        MSG = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_05);
        InfoWndLbl comLbl = new InfoWndLbl(MSG, DefsCol.UI, LBL_COM_X, LBL_COM_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(comLbl);

        // 選択中ラベル
        MSG = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_012);
        InfoWndLbl SelectLbl = new InfoWndLbl(MSG, DefsCol.UI, LBL_SELECT_X, LBL_SELECT_Y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(SelectLbl);


        // 呼び出しボタン
        InfoWnd btnInfo = new InfoWnd(ID_BTN_CALL, BTN_CALL_X, BTN_CALL_Y, 0, 0, this);
        string mes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_03);
        btnInfo.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, mes);
        // This button is created with ID_BTN_CALL, the ID that UpdateBtn later looks up.
        GVWndComBtn.CreateFunc(btnInfo);
    }

    //--------------------------------------------------
    // カード枚数反映
    //--------------------------------------------------
    protected void MakeCountText()
    {
        // If the list is missing, all three labels and the button keep their previous state.
        GVChildCharaList charaList = MgrWnd.Find<GVChildCharaList>(ID_CHILD_STOCK);
        if(charaList==null)
        {
            return;
        }

        List<S_INFO_UID> lSelect = charaList.GetSelectedList();
        
        // 枚数
        int iSelectCnt = lSelect.Count;
        // The first total is the card count plus the selection, checked against CARD_MAX. For
        // example, GetNum 95, 3 selected and CARD_MAX 100 give " 98/100", and the button is
        // enabled. With GetNum 99 the total becomes 102, so the label turns TWEET_MANAGE and the
        // button is disabled.
        int iNumNow    = MgrGVPlayer.CARD_LIST.GetNum() + iSelectCnt;
        int iNumMax    = MgrGVPlayer.STATUS.CARD_MAX;

        string cntText = string.Format("{0,3}/{1,3}", iNumNow, iNumMax);

        // カード枚数からファンタジックに色を決める
        Color col = DefsCol.UI;
        // The button depends only on this first total and on there being at least one selected
        // entry.
        bool bBtnEnable = iSelectCnt > 0?true:false;
        if (iNumNow > iNumMax)
        {
            col = DefsCol.TWEET_MANAGE;
            bBtnEnable = false;
        }
        UpdateBtn(bBtnEnable);

        // 出向候補官枚数
        WndLbl lbl = MgrWnd.Find<WndLbl>(ID_LBL_COMMISSION_COUNT);
        // Each label is created on the first call and updated in place afterwards. Only this first
        // one also gets its colour refreshed.
        if (lbl == null)
        {
            InfoWndLbl info = new InfoWndLbl(ID_LBL_COMMISSION_COUNT, cntText, col, LBL_COM_CNT_X, LBL_COM_CNT_Y, MgrSystem.FS_W16,this,MgrWnd.E_INNER_PIVOT.RIGHT);
            lbl = MgrWnd.CreateLbl(info);
        }
        else
        {
            lbl.SetText(cntText);
            lbl.SetColor(col, true);
        }

        // 在庫官の便宜枚数
        iNumNow = MgrGVPlayer.CARD_LIST.STOCK_NUM-iSelectCnt;
        iNumMax = MgrGVPlayer.STATUS.GetMaxCardStock();
        cntText = string.Format("{0,3}/{1,3}", iNumNow, iNumMax);
        
        lbl = MgrWnd.Find<WndLbl>(ID_LBL_STOCK_COUNT);
        if (lbl == null)
        {
            InfoWndLbl info = new InfoWndLbl(ID_LBL_STOCK_COUNT, cntText, DefsCol.UI, LBL_STOCK_CNT_X, LBL_STOCK_CNT_Y,MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
            lbl = MgrWnd.CreateLbl(info);
        }
        else
        {
            lbl.SetText(cntText);
        }

        // 選択数
        lbl = MgrWnd.Find<WndLbl>(ID_LBL_COUNT);
        // The selection count label is right-aligned at its position and shows the plain number.
        if (lbl == null)
        {
            InfoWndLbl info = new InfoWndLbl(ID_LBL_COUNT, iSelectCnt.ToString(), DefsCol.UI, LBL_SELECT_CNT_X, LBL_SELECT_CNT_Y,MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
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
        GVChildPageButtons.MakePageButton(ID_CHILD_PAGE_BTNS, ID_CHILD_STOCK,
                                          PAGE_X, PAGE_Y, this);
    }

    #endregion

    #region 更新処理

    //--------------------------------------------------
    // ボタン活性
    //--------------------------------------------------
    protected void UpdateBtn(bool bEnable)
    {
        // If the button has not been created, this does nothing.
        GVWndComBtn cBtn = MgrWnd.Find<GVWndComBtn>(ID_BTN_CALL);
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
        // The size is fixed at 902 by 430.
        return 902;
    }
    
    //--------------------------------------------------
    // MakeWnd用高さ計算
    //--------------------------------------------------
    public static int CalcHeight()
    {
        return 430; 
    }
}
