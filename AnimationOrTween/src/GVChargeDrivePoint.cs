/// <summary>
/// A modal for recovering drive points. It has two states: a TOP grid of point-count buttons and a
/// CONFIRM summary of the items that will be spent. Create opens it, or only shows a message when
/// points are already full. OnCreate allocates window IDs, builds TOP and registers button commands
/// and protocol callbacks. Button handlers set m_eState, the selection fields and m_bInvalidate,
/// and Rebuild uses m_eState to pick the layout. Confirming sends USE_RECOVER_VITAL_ITEM.
/// CB_CHARGE_S then copies the server's player status, item list and event limited-item count into
/// MgrGVPlayer before calling the charge callback.
/// </summary>
public class GVChargeDrivePoint : GVChargeBase
{
    /// <summary>
    /// Selects which layout Rebuild draws into ID_WND_MAIN: TOP is the recovery-amount button grid
    /// and CONFIRM is the before/after summary with yes/no buttons.
    /// </summary>
    enum E_STATE
    {
        TOP,
        CONFIRM,
    }

    /// <summary>
    /// Starts as TOP, the enum's first value. Only button handlers and FUNC_BACK_CALLBACK change
    /// it.
    /// </summary>
    E_STATE m_eState;

    /// <summary>
    /// Item ID sent to the server. MakeConfirm resets it to 39 on every build and switches it to 37
    /// when more than 6 items would be used.
    /// </summary>
    int m_nSelectID;
    /// <summary>
    /// Count of item m_nSelectID to spend, beyond what the event's limited items cover.
    /// CalcUsePoint sets it and MakeConfirm may rewrite it.
    /// </summary>
    int m_nSelectNum;
    /// <summary>
    /// Count of the event's limited items to spend. CalcUsePoint fills it, and MakeConfirm zeroes
    /// it when it switches to item 37.
    /// </summary>
    int m_nUseLimitedItemNum;

    /// <summary>
    /// Window IDs of the 7 TOP buttons. Indexes 0 to PLAYER_MAX_DRIVE_POINT-1 are point buttons,
    /// and index PLAYER_MAX_DRIVE_POINT is the full-recovery button. OnCreate allocates them before
    /// MakeTop.
    /// </summary>
    int[] ID_BTN_LIST;

    /// <summary>
    /// Field initializers take fresh IDs for each instance, so Rebuild can find and destroy the
    /// same windows again by ID.
    /// </summary>
    int ID_WND_MAIN = MgrWnd.GetNewWindowID();
    int ID_CHILD_EV_POINT = MgrWnd.GetNewWindowID();
    int ID_LBL_UPDATE_TIME = MgrWnd.GetNewWindowID();
    int ID_BTN_BACK = MgrWnd.GetNewWindowID();
#region MonoBehaviour methods
    public void Start()
    {
    }

    /// <summary>
    /// Polls the child point window every frame, so the TOP buttons are rebuilt when the child
    /// raises its UPDATE flag.
    /// </summary>
    public void Update()
    {
        base.Update();
        UpdateTopButton();
    }
#endregion

    /// <summary>
    /// The order matters. Button IDs must exist before MakeTop, because MakeTopButton destroys and
    /// creates windows by those IDs. Commands are registered only after the windows exist.
    /// </summary>
    public override void OnCreate()
    {
        const int BTN_NUM = 7;

        // Unity's InvokeRepeating calls UpdateTimer by name every second, starting one second from
        // now.
        InvokeRepeating("UpdateTimer", 1.0f, 1.0f);

        ID_BTN_LIST = new int[BTN_NUM];
        for (int i = 0; i < BTN_NUM; ++i)
        {
            ID_BTN_LIST[i] = MgrWnd.GetNewWindowID();
        }

        // Builds the first layout while m_eState is still TOP.
        MakeTop();

        // 管理アクション追加
        for (int i = 0; i < BTN_NUM; ++i)
        {
            RegCommand(ID_BTN_LIST[i], FUNC_BTN_SELECT);
        }
        RegCommand(ID_BTN_BACK, FUNC_BTN_BACK);
        RegCommand(ID_BTN_CHARGE, FUNC_BTN_CHARGE);
        RegCommand(ID_BTN_CANCEL, FUNC_BTN_CANCEL);

        // The success and failure handlers of the recovery request are set here, and
        // FUNC_BTN_CHARGE only sends.
        MgrGVProtcol.RegCallBack(E_PROTO.USE_RECOVER_VITAL_ITEM, CB_CHARGE_S, CB_CHARGE_F);
        MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY, CB_SHOP_READY_S, null);

        // 親クラスの処理を呼ぶ
        base.OnCreate();
    }

    // 再構築
    public override void Rebuild()
    {
        // ウィンドウ削除
        MgrWnd.FindDestroy(ID_WND_MAIN);

        // 再構築
        switch (m_eState)
        {
            // MakeConfirm rereads m_nSelectNum and m_nUseLimitedItemNum and may rewrite them, so
            // rebuilding in CONFIRM shows the already adjusted values.
            case E_STATE.TOP: MakeTop(); break;
            case E_STATE.CONFIRM: MakeConfirm(); break;
        }

        base.Rebuild();
    }

#region static methods
    public static int CalcWidth()
    {
        return 960;
    }

    public static int CalcHeight()
    {
        return 600;
    }
#endregion

    /// <summary>
    /// Returns null without opening anything when DRIVE_POINT equals the maximum; callers must
    /// handle that. Otherwise any earlier instance is destroyed first, so only one of these windows
    /// exists under the CHARGE_DRIVE_POINT ID.
    /// </summary>
    public static GVChargeDrivePoint Create(ChargeCallBack _charge, ChargeCallBack _cancel, WndBase _parent)
    {
        // 以前のウィンドウを削除
        MgrWnd.FindDestroy((int)E_USER_CTRL.CHARGE_DRIVE_POINT);

        // 満タンの場合
        if (MgrGVPlayer.STATUS.DRIVE_POINT == DefsLimit.PLAYER_MAX_DRIVE_POINT)
        {
            // イベントポイントが満タンです
            string mes_enough = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_FULL);
            WndParamYesNo param_enough = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes_enough, DefsCol.UI);
            // The dismiss callback is empty, so this message only informs the player.
            GVWndYesNo.Create(param_enough, FUNC_ENOUGH_CHARGE_CALLBACK, null, false);
            return null;
        }

        // ウィンドウ作成
        InfoWnd wnd_info = new InfoWnd((int)E_USER_CTRL.CHARGE_DRIVE_POINT, 0, 0, CalcWidth(), CalcHeight());
        wnd_info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
        wnd_info.PARAM_SUBUI = new WndParamSubUIC(0, 0, CalcWidth(), CalcHeight());

        // The callbacks are stored after the modal exists. CB_CHARGE_S later calls m_FuncCharge,
        // and FUNC_BTN_BACK calls m_FuncCancel.
        GVChargeDrivePoint instance = MgrWnd.CreateModal<GVChargeDrivePoint>(wnd_info);
        instance.SetOnCharge(_charge);
        instance.SetOnCancel(_cancel);

        return instance;
    }

    /// <summary>
    /// Builds the TOP layout into a new ID_WND_MAIN: the child point window, a separator, the usage
    /// message with the recovery time label, the point buttons and a back button.
    /// </summary>
    protected void MakeTop()
    {
        const int MAIN_WIDTH = 502;
        const int MAIN_HEIGHT = 346;
        const int BORDER = 20;

        const int CHILD_X = 40;
        const int CHILD_Y = 20;

        const int SEPARATER_X = 20;
        const int SEPARATER_Y = 66;

        const int CLOSE_DX = 40;
        const int CLOSE_DY = 20;

        // ベースウィンドウ作成
        WndBase wnd_main = MgrWnd.CreateWindow<WndBase>(new InfoWndC(ID_WND_MAIN, 0, 0, MAIN_WIDTH, MAIN_HEIGHT, this));

        // 子ウィンドウ作成
        {
            MgrWnd.CreateWindow<GVChildDrivePoint>(new InfoWnd(ID_CHILD_EV_POINT, CHILD_X, CHILD_Y, GVChildDrivePoint.CalcWidth(), GVChildDrivePoint.CalcHeight(), wnd_main)
            {
                PARAM = 4
            });
        }

        // 区切り線作成
        {
            InfoWnd wnd_info_sep_line = new InfoWnd(SEPARATER_X, SEPARATER_Y, MAIN_WIDTH - SEPARATER_X * 2, 10, wnd_main);
            GVWndHLine.CreateFunc(wnd_info_sep_line);

            // Creates a frameless strip from SEPARATER_Y. Its two labels sit BORDER pixels above
            // and below its origin.
            InfoWnd wnd_info_sep_line_num = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, SEPARATER_Y, MAIN_WIDTH, 80, wnd_main, null, null);

            WndBase wnd_baseline = MgrWnd.CreateWindow<WndBase>(wnd_info_sep_line_num);

            string mes_point = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_USE_SOMA);      // イベントポイントを使用します
            string mes_charge_time = GetBtlPointFullRecoverTime();              // イベントポイント完全回復時間

            WndLbl.CreateFunc(new InfoWndLblC(mes_point, DefsCol.UI, 0, -BORDER, MgrSystem.FS_W16, wnd_baseline));
            // The label gets ID_LBL_UPDATE_TIME so UpdateTimer can find it each second and rewrite
            // the time.
            WndLbl.CreateFunc(new InfoWndLblC(ID_LBL_UPDATE_TIME, mes_charge_time, DefsCol.UI, 0, BORDER, MgrSystem.FS_W16, wnd_baseline));
        }

        {
            MakeTopButton();
        }

        {
            // Places the back button CLOSE_DX/CLOSE_DY in from the bottom-right corner: x =
            // 502-132-40 = 330 and y = 346-38-20 = 288.
            int deltax = MAIN_WIDTH - 132 - CLOSE_DX;   // button_width = 132
            int deltay = MAIN_HEIGHT - 38 - CLOSE_DY;    // button_height = 38

            GVWndComBtn.CreateFunc
            (new InfoWnd(ID_BTN_BACK, deltax, deltay, 0, 0, wnd_main)
            { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME)) }
            );
        }
    }

    /// <summary>
    /// Three columns, filled left to right. For index 4 and width 115, the column is 4 % 3 = 1, so
    /// x = 69 + 1*(115+10) = 194.
    /// </summary>
    protected int GetBtnX(int nIndex, int nWidth)
    {
        const int BTN_X = 69;
        const int BTN_INDENT = 10;
        const int BTN_COLUMN = 3;

        return BTN_X + ((nIndex % BTN_COLUMN) * (nWidth + BTN_INDENT));
    }

    /// <summary>
    /// Rows advance every three buttons. For index 4 and height 52, the row is 4 / 3 = 1, so y =
    /// 150 + 1*(52+10) = 212. Index 6 starts row 2 at y = 274.
    /// </summary>
    protected int GetBtnY(int nIndex, int nHeight)
    {
        const int BTN_Y = 150;
        const int BTN_INDENT = 10;
        const int BTN_COLUMN = 3;

        return BTN_Y + ((nIndex / BTN_COLUMN) * (nHeight + BTN_INDENT));
    }

    /// <summary>
    /// Rebuilds the buttons only once per UPDATE signal, because it clears the flag before calling
    /// MakeTopButton.
    /// </summary>
    protected void UpdateTopButton()
    {
        // TOP以外では何もしない
        if (m_eState != E_STATE.TOP) { return; }

        GVChildDrivePoint child_point = (MgrWnd.Find(ID_CHILD_EV_POINT) as GVChildDrivePoint);
        if (child_point != null && child_point.UPDATE)
        {
            child_point.UPDATE = false;
            MakeTopButton();
        }
    }

    /// <summary>
    /// Can run repeatedly. Each button is destroyed by ID before it is recreated, so refreshing
    /// replaces the buttons instead of stacking copies.
    /// </summary>
    protected void MakeTopButton()
    {
        // TOP以外では何もしない
        if (m_eState != E_STATE.TOP) { return; }

        WndBase wnd_main = MgrWnd.Find(ID_WND_MAIN);
        int x, y;
        int BTN_WIDTH = 115;
        int BTN_HEIGHT = 52;

        const int ONE_ITEM_ID = 39;       // 1イベントポイント回復

        // Usable items are the owned item 39 plus the current event's limited items.
        int num = MgrGVPlayer.ITEM_LIST.GetItemCount(ONE_ITEM_ID) + MgrGVPlayer.EVENT_LIST.GetCurrentEvent().LIMITED_ITEM_NUM;
        int able_num = DefsLimit.PLAYER_MAX_DRIVE_POINT - MgrGVPlayer.STATUS.DRIVE_POINT;
        // Buttons are capped by both the missing points and the items on hand. With max 6, 2
        // points held and 3 usable items, able_num = min(4, 3) = 3, so buttons 1 to 3 are enabled
        // and 4 to 6 are disabled.
        able_num = UnityEngine.Mathf.Min(able_num, num);
        
        // The loop indexes ID_BTN_LIST up to PLAYER_MAX_DRIVE_POINT, so the 7 allocated IDs cover
        // it only while that limit is at most 6.
        for (int i = 0; i < DefsLimit.PLAYER_MAX_DRIVE_POINT; ++i)
        {
            MgrWnd.FindDestroy(ID_BTN_LIST[i]);

            x = GetBtnX(i, BTN_WIDTH);
            y = GetBtnY(i, BTN_HEIGHT);

            IWBtnBtn instanceBtn = new IWBtnBtn(ID_BTN_LIST[i], 1, x, y, BTN_WIDTH, BTN_HEIGHT, wnd_main);
            instanceBtn.PARAM = 0;
            
            string title = (i+1) + MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER); 
            instanceBtn.TITLE = title;
            instanceBtn.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

            WndBase wnd_btn = GVWndIconLblBtn.CreateFunc(instanceBtn);

            // The parameter is the point count, i + 1. FUNC_BTN_SELECT receives it as _param.
            wnd_btn.SetParam(i + 1);

            // 使用可能な数以上なら使用不可にする
            if (i >= able_num) { wnd_btn.SetEnable(false); }
        }


        // HPが全回復できるか
        {
            const int HPMAX_ITEM_ID = 47;     // 体力全回復
            int now = MgrGVPlayer.STATUS.DRIVE_POINT;
            // This button is enabled whenever points are below the maximum, whatever the item
            // count. FUNC_BTN_SELECT decides later whether the shop dialog is needed.
            int loop = DefsLimit.PLAYER_MAX_DRIVE_POINT;
            bool enable = false;
            if (now < loop)
            {
                enable = true;
            }

            // The full-recovery button takes the slot after the last point button, so it lands on
            // the next grid position.
            int i = DefsLimit.PLAYER_MAX_DRIVE_POINT;
            MgrWnd.FindDestroy(ID_BTN_LIST[i]);

            x = GetBtnX(i, BTN_WIDTH);
            y = GetBtnY(i, BTN_HEIGHT);

            IWBtnBtn instanceBtn = new IWBtnBtn(ID_BTN_LIST[i], 1, x, y, BTN_WIDTH, BTN_HEIGHT, wnd_main);
            instanceBtn.PARAM = HPMAX_ITEM_ID;

            string title = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_ALLRECOVER);

            instanceBtn.TITLE = title;
            instanceBtn.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

            WndBase wnd_btn = GVWndIconLblBtn.CreateFunc(instanceBtn);

            // Its parameter, PLAYER_MAX_DRIVE_POINT+1, is larger than the maximum. This is how
            // FUNC_BTN_SELECT tells it apart from the point buttons.
            wnd_btn.SetParam(i + 1);

            // 全回復しない場合はできなくする
            if (!enable) { wnd_btn.SetEnable(false); }
        }
    }

    /// <summary>
    /// Builds the CONFIRM layout: before and after rows for the event's limited items, the selected
    /// item and drive points, then the question text with yes/no buttons.
    /// </summary>
    protected void MakeConfirm()
    {
        const int MAIN_WIDTH = 404;
        const int MAIN_HEIGHT = 286;

        WndBase wnd_main = MgrWnd.CreateWindow<WndBase>(new InfoWndC(ID_WND_MAIN, 0, 0, MAIN_WIDTH, MAIN_HEIGHT, this));

        // 後ろボタンの名前を取得する
        string mes_line = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);

        // IDは初期値で
        m_nSelectID = 39;
        // Total items to spend. The same value is shown in the question text and used for the
        // predicted drive points.
        int sum_nuse = m_nSelectNum + m_nUseLimitedItemNum;

        // エナジーゲット分も使用するなら使用数を再計算
        if (sum_nuse > 6)
        {
            // When more than 6 would be spent, the request switches to one of item 37. For
            // example, selecting 7 with 2 limited items gives limited 2 and select 5, so the sum
            // is 7. That becomes item 37 with count 1, limited 0 and sum 6.
            m_nSelectID = 37;
            sum_nuse = 6;
            m_nSelectNum = 1;
            m_nUseLimitedItemNum = 0;
        }

        // アイテムの名前を取得する(１アイテムのみ使用）
        string item_name = string.Empty;
        S_FIX_ITEM fix_item = MgrGVFix.FindDataItem(m_nSelectID);
        if (fix_item != null)
        {
            item_name = fix_item.NAME;
        }

        // Labels use the first-index event, which is the same event CalcUsePoint and CB_CHARGE_S
        // read.
        int event_limit_itemnum = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().LIMITED_ITEM_NUM;

        // 持ち数
        InfoWndLbl info_lbl_beforetitle_energy1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_LIMITED_SOMA_NAME), DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        InfoWndLbl info_lbl_before_energy1 = new InfoWndLbl(event_limit_itemnum.ToString(), DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        // 後タイトル
        InfoWndLbl info_lbl_titleline_energy1 = new InfoWndLbl(mes_line, DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        // 残り数
        InfoWndLbl info_lbl_after_energy1 = new InfoWndLbl((event_limit_itemnum - m_nUseLimitedItemNum).ToString(), DefsCol.UI, MgrSystem.FS_W16, wnd_main);

        // 持ち数
        InfoWndLbl info_lbl_beforetitle_jewel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_NUMBER), DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        int firstjewel = MgrGVPlayer.ITEM_LIST.GetItemCount(m_nSelectID);
        InfoWndLbl info_lbl_before_jewel = new InfoWndLbl(firstjewel.ToString(), DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        // 後タイトル
        InfoWndLbl info_lbl_titleline_jewel = new InfoWndLbl(mes_line, DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        // 残り数
        InfoWndLbl info_lbl_after_jewel = new InfoWndLbl((firstjewel - m_nSelectNum).ToString(), DefsCol.UI, MgrSystem.FS_W16, wnd_main);


        // 体力
        InfoWndLbl info_lbl_beforetitle_hp = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT), DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        int hp_a = MgrGVPlayer.STATUS.DRIVE_POINT;
        // The predicted points are capped at the maximum. With 4 points held and sum 6, hp_b =
        // min(max, 10).
        int hp_b = UnityEngine.Mathf.Min(DefsLimit.PLAYER_MAX_DRIVE_POINT, sum_nuse + hp_a);
        InfoWndLbl info_lbl_before_hp = new InfoWndLbl(hp_a.ToString(), DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        // 後タイトル
        InfoWndLbl info_lbl_titleline_hp = new InfoWndLbl(mes_line, DefsCol.UI, MgrSystem.FS_W16, wnd_main);
        // 残り数
        InfoWndLbl info_lbl_after_hp = new InfoWndLbl(hp_b.ToString(), DefsCol.UI, MgrSystem.FS_W16, wnd_main);

        
        InfoWnd wnd_info_line_sep = new InfoWnd(340, 10, wnd_main);

        InfoWndLbl info_lbl_title_confirm = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_USE_ITEM_YN, item_name, sum_nuse), DefsCol.UI, MgrSystem.FS_W16, wnd_main, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        /*--- ウィンドウ生成 ---*/
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();

        m_Sizer.BeginHorizontal();
        {
            m_Sizer.InsertHBlank(48);
            
            // イベントストア選択中は二つ目を表示しない
            if (m_nSelectID == 39)
            {
                // The limited-item row is added only for item 39. With item 37 the row stays empty
                // and only the item and point rows show.
                m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_beforetitle_energy1);
                m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_before_energy1, 231);
                m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_titleline_energy1);
                m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_after_energy1, 293);
            }
        }
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        {
            m_Sizer.InsertHBlank(48);
            m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_beforetitle_jewel);
            m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_before_jewel, 231);
            m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_titleline_jewel);
            m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_after_jewel, 293);
        }
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        {
            m_Sizer.InsertHBlank(48);
            m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_beforetitle_hp);
            m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_before_hp, 231);
            m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_titleline_hp);
            m_Sizer.InsertFlexR(WndLbl.CreateFunc, info_lbl_after_hp, 293);
        }
        m_Sizer.EndHorizontal();


        m_Sizer.InsertVBlank(5);
        m_Sizer.BeginHorizontal();
        {
            m_Sizer.InsertHBlank(31);
            m_Sizer.Insert(GVWndHLine.CreateFunc, wnd_info_line_sep);
        }
        m_Sizer.EndHorizontal();
        m_Sizer.InsertVBlank(11);

        {
            m_Sizer.BeginHorizontal();
            m_Sizer.InsertHBlank(201);
            m_Sizer.Insert(WndLbl.CreateFunc, info_lbl_title_confirm);
            m_Sizer.EndHorizontal();
        }

        m_Sizer.EndVertical();
        // 上部余白
        m_Sizer.Create(0, 24);

        int x, y;

        {
            x = 36;
            y = 225;

            InfoWnd info_btn_next = new InfoWnd(ID_BTN_CHARGE, x, y, 0, 0, wnd_main);
            GVWPComBtn info_com_btn_next = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES), GVWPComBtnFlex.E_SIZE.SP);
            info_btn_next.PARAM = info_com_btn_next;
            GVWndComBtn btn_next = GVWndComBtn.CreateFunc(info_btn_next);
            BtnCommonSetting(btn_next);
        }

        {
            x = 202;
            y = 225;

            InfoWnd info_btn_back = new InfoWnd(ID_BTN_CANCEL, x, y, 0, 0, wnd_main);
            GVWPComBtn info_com_btn_back = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO), GVWPComBtnFlex.E_SIZE.SP);
            info_btn_back.PARAM = info_com_btn_back;
            GVWndComBtn btn_back = GVWndComBtn.CreateFunc(info_btn_back);
            BtnCommonSetting(btn_back);
        }

    }

    /// <summary>
    /// Shown when the full-recovery button is chosen while no item 37 is held. The return button
    /// goes to FUNC_BACK_CALLBACK, which restores TOP.
    /// </summary>
    protected void CreateShopDialog()
    {
        string shop_line = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP);
        string back_line = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);

        // IDは初期値で
        string item_name = string.Empty;
        S_FIX_ITEM fix_item = MgrGVFix.FindDataItem(37);
        if (fix_item != null)
        {
            item_name = fix_item.NAME;
        }

        //「{0}がありません。ショップに移動しますか？」（「ソーマの実」がありません。ショップに移動しますか？）
        string mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_DIALOG_POWER_BUY_YN, item_name);

        WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, mes, shop_line, back_line, DefsCol.UI);
        GVWndYesNo.Create(param, FUNC_GOTO_SHOP_CALLBACK, FUNC_BACK_CALLBACK, false);
    }

    protected string GetBtlPointFullRecoverTime()
    {
        // Only the remainder modulo 1200 is shown, split into minutes and seconds. A value of 1500
        // gives 300 seconds, shown as 05:00 after the label.
        int sec = MgrGVPlayer.STATUS.DP_RECOVER_TIME % 1200;
        int min = sec / 60;
        sec %= 60;
        return string.Format("{0} {1:D2}:{2:D2}", MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_RECOVER_TIME), min, sec);
    }

    /// <summary>
    /// Runs once a second from InvokeRepeating. It returns without changes while the TOP label is
    /// absent, for example in CONFIRM.
    /// </summary>
    protected void UpdateTimer()
    {
        WndLbl wnd_lbl = MgrWnd.Find(ID_LBL_UPDATE_TIME) as WndLbl;

        // The label is cleared once points are full, so no countdown is shown.
        if (wnd_lbl == null) { return; }

        if (IsNeedLeftTime())
        {
            wnd_lbl.SetText(GetBtlPointFullRecoverTime());
        }
        else
        {
            wnd_lbl.SetText(string.Empty);
        }
    }

    protected bool IsNeedLeftTime()
    {
        return MgrGVPlayer.STATUS.DRIVE_POINT < DefsLimit.PLAYER_MAX_DRIVE_POINT;
    }

    /// <summary>
    /// 消費数からイベント保有イベントストアとトレード用のストアを計算する
    /// </summary>
    /// <param name="_nUseNum"></param>
    protected void CalcUsePoint(int _nUseNum)
    {
        // Spends the event's limited items first and the rest from the selected item. With 2
        // limited items, using 5 gives limited 2 and select 3, and using 1 gives limited 1 and
        // select 0.
        int event_limit_itemnum = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().LIMITED_ITEM_NUM;
        if (_nUseNum < event_limit_itemnum)
        {
            m_nUseLimitedItemNum = _nUseNum;
            m_nSelectNum = 0;
        }
        else
        {
            m_nUseLimitedItemNum = event_limit_itemnum;
            m_nSelectNum = _nUseNum - event_limit_itemnum;
        }
    }

    protected static void FUNC_ENOUGH_CHARGE_CALLBACK(object _param)
    {
    }

    /// <summary>
    /// FUNC_BTN_SELECT destroyed the main window before showing the shop dialog. Flagging
    /// m_bInvalidate together with TOP lets Rebuild recreate the button grid.
    /// </summary>
    protected void FUNC_BACK_CALLBACK(object _param)
    {
        m_eState = E_STATE.TOP;
        m_bInvalidate = true;
    }

#region アクション関数
    /*-- 選択ボタン --*/
    protected bool FUNC_BTN_SELECT(int _type, object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // _param is the integer set with SetParam on the button, which is the point count or
            // PLAYER_MAX_DRIVE_POINT+1.
            int num = (int)_param;

            // ストア交換が優先表示なので項目数が設定数を超える場合、選択項目のソーマアイテム持ち数が最大値でないと、ストアショップに遷移する
            if ((num > DefsLimit.PLAYER_MAX_DRIVE_POINT) && (MgrGVPlayer.ITEM_LIST.GetItemCount(37) <= 0))
            {
                // The main window is removed so that only the shop dialog stays on screen.
                // m_eState stays TOP for the rebuild afterwards.
                MgrWnd.FindDestroy(ID_WND_MAIN);
                CreateShopDialog();

                return true;
            }
             
            // ポイントを計算する
            CalcUsePoint(num);

            // 確認へ
            m_eState = E_STATE.CONFIRM;
            // The state change takes effect through Rebuild, which now builds MakeConfirm from the
            // values CalcUsePoint just set.
            m_bInvalidate = true;

            return true;
        }

        return false;
    }


    /*-- 戻るボタン --*/
    protected bool FUNC_BTN_BACK(int _type, object _param)
    {
        // Closes before calling the cancel callback. The callback runs after the window is gone.
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                Close();
                if (m_FuncCancel != null)
                {
                    m_FuncCancel();
                }
                return true;
        }

        return false;
    }

    /*-- 回復するボタン --*/
    protected bool FUNC_BTN_CHARGE(int _type, object _param)
    {

        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            int sum_nuse = DefsLimit.PLAYER_MAX_DRIVE_POINT - MgrGVPlayer.STATUS.DRIVE_POINT;
            // Points are already full, so nothing is sent. The command still counts as handled.
            if (sum_nuse == 0)
            {
                return true;
            }

            {
                S_SEND_USE_RECOVER_VITAL_ITEM_DATA sending = new S_SEND_USE_RECOVER_VITAL_ITEM_DATA();
                sending.ITEM_ID = (ushort)m_nSelectID;
                // The count sent is the combined total that MakeConfirm settled on, which is 6 or
                // less.
                sending.ITEM_CNT = (ushort)(m_nSelectNum + m_nUseLimitedItemNum);

                MgrGVProtcol.Send(E_PROTO.USE_RECOVER_VITAL_ITEM, sending);                
            }

            return true;
        }

        return false;
    }


    /*-- キャンセルボタン --*/
    protected bool FUNC_BTN_CANCEL(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                m_eState = E_STATE.TOP;
                m_bInvalidate = true;
                return true;
        }

        return false;
    }



    // イベンポイント回復
    protected bool CB_CHARGE_S(E_PROTO _proto, object _param)
    {
        // Closes first and then applies the response. The rest of this handler does not depend on
        // the window.
        Close();

        S_RECV_USE_RECOVER_VITAL_ITEM_DATA recv_data = _param as S_RECV_USE_RECOVER_VITAL_ITEM_DATA;

        // The whole status is reinitialised from the player data in the response, and then the
        // drive point is overwritten with the separate sync value.
        MgrGVPlayer.STATUS.Init(recv_data.GET_PLAYER());

        MgrGVPlayer.ITEM_LIST.Clear();
        // The local item list is cleared and refilled from the response's parallel ID and count
        // arrays, so it matches the server after items are spent.
        MgrGVPlayer.ITEM_LIST.Init(recv_data.ITEM_ID, recv_data.ITEM_NUM);

        MgrGVPlayer.STATUS.SetDrivePoint(recv_data.GET_SYNC_DP());

        // 持っているイベントの先頭に計算させる
        // ※引数で渡すよりもパラメーター計算した方が精度がわずかばかり高いので
        S_INFO_EVENT chkevent = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
        // The limited-item count is taken from the response and written into the first-index
        // event, which CalcUsePoint and MakeConfirm read later.
        chkevent.LIMITED_ITEM_NUM = recv_data.LIMITED_ITEM_NUM;

        // Runs only after player, item and event data are updated, so the callback sees the new
        // values.
        if (m_FuncCharge != null)
        {
            m_FuncCharge();
        }

        return true; 
    }

    protected bool CB_CHARGE_F(E_PROTO _proto, object _param)
    {
        Close();
        return true;
    }

#endregion


}
