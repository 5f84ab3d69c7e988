/*
 * Shows the player's PvP battle points as a row of six icons, with an optional frame, title,
 * recover button, fever banner and recovery countdown, each picked by an E_DISP_MENU bit in the
 * init parameter. OnCreate builds the parts once and lays them out left to right and top to bottom
 * by moving the shared position fields. Update then polls the point count and fever state every
 * frame through UpdateValue, which refreshes the icons and sets the UPDATE flag when either
 * changes. A repeating once-per-second invoke keeps the countdown label current. The recover
 * button opens either a leave-event confirmation that sends a request to the server, or the charge
 * dialog.
 */
using UnityEngine;

public class GVChildPVPPoint : ChildBase {
    //-----------------------------------------------------------
    // メンバ変数
    private int m_nDispMenu;
    /// <summary>
    /// Y of the point icon row, fixed in OnCreate after any title row has pushed posY down.
    /// </summary>
    private int m_nPointY;

    /// <summary>
    /// Last point count seen; UpdateValue compares the freshly refreshed count with it to detect a
    /// change.
    /// </summary>
    private int m_nBtlPointPrev;
    /// <summary>
    /// Whether a fever was active at the last check; UpdateValue acts only when this goes from true
    /// to false.
    /// </summary>
    private bool m_bBtlFeverPrev;
    /// <summary>
    /// This class only ever sets the flag, on a point or fever change; clearing it is left to
    /// callers through the UPDATE setter.
    /// </summary>
    private bool m_bUpdate;
    /// <summary>
    /// Owned points to be drawn as about to be spent; SetUsePoint keeps it at 0 or above.
    /// </summary>
    private int m_nUsePoint;
    /// <summary>
    /// Banner position saved in OnCreate so UpdateFeverDisp can recreate the banner in the same
    /// place.
    /// </summary>
    private int m_nFeverX;
    private int m_nFeverY;
    /// <summary>
    /// Number of point icons and the full count that IsNeedLeftTime checks against.
    /// </summary>
    private static int s_nMaxPoint = 6;
    //-----------------------------------------------------------
    // プロパティ
    public bool UPDATE {
        get { return m_bUpdate; }
        set { m_bUpdate = value; }
    }
    public bool FEVER_PREV {
        get { return m_bBtlFeverPrev; }
    }
    //-----------------------------------------------------------
    // 関数
    private int ID_WND_BASE = MgrWnd.GetNewWindowID();
    /// <summary>
    /// One window ID per point icon, filled in OnCreate and used by UpdatePointParts to find the
    /// sprites again.
    /// </summary>
    private int[] ID_POINT_ARRAY = new int[s_nMaxPoint];
    private int ID_TIMER = MgrWnd.GetNewWindowID();
    private int ID_SPR_FEVER = MgrWnd.GetNewWindowID();
    private int ID_BTN_RECOVER = MgrWnd.GetNewWindowID();

    private int POS_TITLE_X = 15;
    private int POS_TITLE_LY = 8;
    private int POS_TIMER_X = 30;
    private int POS_TIMER_X2;
    /// <summary>
    /// Running X for the icons: it starts at the left margin, moves past a left title by
    /// POS_DP_TSpan, then steps by POS_DP_Span per icon.
    /// </summary>
    private int POS_DP_X = 27;
    private int POS_DP_Span = 32;
    private int POS_DP_TSpan = 125;
    private int POS_RECOVER_W = 100;
    private int POS_RECOVER_H = 32;

    //-----------------------------------------------------------
    // １つ分のタイマー更新を行うには
    // ・前回更新値を保持しておき、更新毎に番号を増やす
    //-----------------------------------------------------------
    public void Start() {
        base.Start();
    }
    public void Update() {
        // The per-frame value check runs after the base update.
        base.Update();

        // 値更新チェック
        UpdateValue();
    }

    //-----------------------------------------------------------
    // コールバック
    // 
    public override void OnCreate() {

        // 初回値を用意
        m_nBtlPointPrev = MgrGVPlayer.PVP.BTL_POINT;
        // Refreshes the stored count so it can be compared with the value read just before,
        // catching a change that happened while the view was closed.
        MgrGVPlayer.PVP.UpdateBtlPoint();
        if (m_nBtlPointPrev != MgrGVPlayer.PVP.BTL_POINT) {
            m_bUpdate = true;
        }
        m_nBtlPointPrev = MgrGVPlayer.PVP.BTL_POINT;

        m_bBtlFeverPrev = MgrGVPlayer.STATUS.IsVictoryChance();
        if (m_bBtlFeverPrev != MgrGVPlayer.STATUS.IsVictoryChance()) {
            m_bUpdate = true;
        }
        m_bBtlFeverPrev = MgrGVPlayer.STATUS.IsVictoryChance();

        //---------------------------------------------------
        // 1秒ごとにタイマー更新を行うよう登録する

        // Invokeは、ローカル変数ではなく関数のポインタなどを設定する。引数は指定できない
        InvokeRepeating("UpdateTimer", 1, 1);   // (関数名, 最初に呼出すまでの時間[s], 呼出し間隔[s])
        //---------------------------------------------------

        // ウィンドウ表示
        if (INIT_INFO.PARAM != null) {
            // PARAM holds the E_DISP_MENU bits. Without it the mask stays 0, which still takes the
            // frameless branch and draws the icons alone.
            m_nDispMenu = (int)INIT_INFO.PARAM;
        }

        int posY = 6;
        WndBase parent = null;
        // ウィンドウ
        if ((m_nDispMenu & (int)E_DISP_MENU.WINDOW) != 0) {
            // With WINDOW set, a framed window of the fixed CalcWidth by CalcHeight size becomes
            // the parent of the labels and icons.
            InfoWnd wp = new InfoWnd(ID_WND_BASE, 0, 0, CalcWidth(), CalcHeight(), this);
            // 計算式
            parent = MgrWnd.CreateWindow<WndBase>(wp);
        } else {
            // Without the frame, parts are drawn on this component from the top, and the 27 margin
            // is taken off each X: the title moves from 15 to -12 and the timer from 30 to 3.
            parent = this;
            posY = 0;
            POS_TITLE_X -= POS_DP_X;
            POS_TIMER_X -= POS_DP_X;
            POS_DP_X = 0;
        }
        // タイトル
        if ((m_nDispMenu & (int)E_DISP_MENU.TITLE) != 0) {
            string auto = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSPOWER);
            InfoWndLbl lblInfo = new InfoWndLbl(MgrWnd.GetNewWindowID(), auto, DefsCol.UI, POS_TITLE_X, posY, MgrSystem.FS_W20, parent);
            MgrWnd.CreateLbl(lblInfo);

            // The recover button sits POS_DP_TSpan plus WndBase.MHX to the right, 2 above the
            // title line, and its presses go to FUNC_BTN_RECOVER.
            MgrWnd.CreateWindow<GVWndIconLblBtn>(
                new IWBtnBtn(ID_BTN_RECOVER, 
                             1, 
                             POS_DP_TSpan + WndBase.MHX, 
                             posY - 2, 
                             POS_RECOVER_W, 
                             POS_RECOVER_H, 
                             parent) {PARAM = 47, TITLE = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER)});
            RegCommand(ID_BTN_RECOVER, FUNC_BTN_RECOVER);
            // Pushes the icon row 25 below the title line.
            posY += 25;
        }
        // 左タイトル
        if ((m_nDispMenu & (int)E_DISP_MENU.TITLE_L) != 0) {
            string auto = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSPOWER);
            InfoWndLbl lblInfo = new InfoWndLbl(MgrWnd.GetNewWindowID(), auto, DefsCol.UI, POS_DP_X, posY + POS_TITLE_LY, MgrSystem.FS_W20, parent);
            MgrWnd.CreateLbl(lblInfo);

            POS_TIMER_X += POS_TIMER_X2;
            // Moves the icons 125 to the right, past the left title.
            POS_DP_X += POS_DP_TSpan;
        }
        m_nPointY = posY;
        // 値
        for (int i = 0; i < s_nMaxPoint; ++i, POS_DP_X += POS_DP_Span) {
            ID_POINT_ARRAY[i] = MgrWnd.GetNewWindowID();
            // Slots below the current point count use sprite 283 and the rest use 284; with 4
            // points, icons 0 to 3 get 283 and icons 4 and 5 get 284.
            int nAtlasSprite = 284;
            if (i < MgrGVPlayer.PVP.BTL_POINT) {
                nAtlasSprite = 283;
            } else {
                // なし
            }
            IWIconSpr wpc = new IWIconSpr(
                                ID_POINT_ARRAY[i], 
                                nAtlasSprite, 
                                POS_DP_X, 
                                m_nPointY, 
                                36, 36, 
                                parent);
            MgrWnd.CreateSpr(wpc);
        }
        // フィーバー
        if ((m_nDispMenu & (int)E_DISP_MENU.FEVER) != 0) {
            // フィーバー
            m_nFeverX = POS_DP_X + MHX;
            // The banner X was taken from POS_DP_X after the loop added six steps of 32, so it
            // starts past the last icon (27 + 192 = 219, plus MHX, in the framed layout). Its Y is
            // 4 above the icon row.
            m_nFeverY = posY - 4;
            UpdateFeverDisp();
        } else {

        }
        // The timer row goes 48 below the top of the icon row.
        posY += 48;
        // タイマー
        if ((m_nDispMenu & (int)E_DISP_MENU.TIMER) != 0) {
            // タイマー
            string auto_strDate = string.Empty;
            // The countdown is filled in only while points are below the maximum; at full points
            // the label starts empty, and UpdateTimer can fill it later.
            if (IsNeedLeftTime()) {
                auto_strDate = GetLeftTime();
            } else {

            }
            // The timer label is parented to this component, not the framed window, under the
            // fixed ID_TIMER that UpdateTimer looks up.
            InfoWndLbl lblInfoDate = new InfoWndLbl(ID_TIMER, auto_strDate, DefsCol.UI, POS_TIMER_X, posY, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(lblInfoDate);
        } else {

        }

        base.OnCreate();
    }

    //-----------------------------------------------------------
    // メニュー表示メニュー
    public enum E_DISP_MENU : int {
        /// <summary>
        /// Bit flags combined into the init parameter; each bit turns on one optional part.
        /// </summary>
        WINDOW = (1 << 0),
        TITLE = (1 << 1),
        TITLE_L = (1 << 2),
        TIMER = (1 << 3),
        FEVER = (1 << 4),
    }
    //-----------------------------------------------------------
    // ウィンドウのサイズ計算
    public static int CalcWidth() {
        // Fixed size of the framed window created when the WINDOW bit is set.
        return 253;
    }
    public static int CalcHeight() {
        return 111;
    }
    public void SetUsePoint(int _nUsePoint) {
        m_nUsePoint = _nUsePoint;
        // A negative count becomes 0, so no icon is drawn as spent.
        if (m_nUsePoint < 0) {
            m_nUsePoint = 0;
        } else {

        }
        UpdatePointParts();
    }

    //-----------------------------------------------------------
    protected void UpdatePointParts() {
        // Owned icons from index nNotUse upward are the ones about to be used. With 5 points and 2
        // in use, nNotUse is 3: icons 0 to 2 use 283, icons 3 and 4 use 285, and icon 5 uses 284.
        // If the use count exceeds the points, nNotUse is negative and every owned icon uses 285.
        int nNotUse = MgrGVPlayer.PVP.BTL_POINT - m_nUsePoint;
        for (int i = 0; i < s_nMaxPoint; ++i, POS_DP_X += POS_DP_Span) {
            int nAtlasSprite = 284;
            if (i < MgrGVPlayer.PVP.BTL_POINT) {
                nAtlasSprite = 283;
                if (i >= nNotUse) {
                    nAtlasSprite = 285;
                } else {
                    // なし
                }
            } else {
                // なし
            }

            // Icons are found by the IDs stored in OnCreate; any that cannot be found are skipped.
            WndSprite wsIcon = MgrWnd.Find(ID_POINT_ARRAY[i]) as WndSprite;
            if(wsIcon != null) {
                wsIcon.ChangeSprite(MgrGVAtlas.AtlasIcon(nAtlasSprite), MgrGVAtlas.PathIcon(nAtlasSprite));
            } else {
                // ない
            }
        }
    }
    //-----------------------------------------------------------
    protected void UpdateFeverDisp() {
        // Removes any earlier banner first so repeated calls do not stack sprites, and leaves none
        // when no victory chance is active.
        MgrWnd.FindDestroy(ID_SPR_FEVER);
        if(MgrGVPlayer.STATUS.IsVictoryChance() == false) {
            return;
        } else {
            // なし
        }
        E_SYS_TEXTCG eCG = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
        // Each fever type maps to its own text graphic; an unlisted type returns without drawing,
        // so the banner stays removed.
        switch(MgrGVPlayer.STATUS.EVENT_MATCH_FERVER) {
        case E_EVENT_MATCH_FEVER.ECONOMY_CHANCE:
            eCG = E_SYS_TEXTCG.EVENT_ECONOMY_CHANCE_S;
            break;
        case E_EVENT_MATCH_FEVER.SKILL_CHANCE:
            eCG = E_SYS_TEXTCG.EVENT_SKILL_CHANCE_S;
            break;
        case E_EVENT_MATCH_FEVER.ASTRAL_CHANCE:
            eCG = E_SYS_TEXTCG.EVENT_ASTRAL_CHANCE_S;
            break;
        case E_EVENT_MATCH_FEVER.DOUBLE_CHANCE:
            eCG = E_SYS_TEXTCG.EVENT_W_CHANCE_S;
            break;
        case E_EVENT_MATCH_FEVER.GUILD_CHANCE:
            eCG = E_SYS_TEXTCG.EVENT_GUILD_CHANCE_S;
            break;
        default:
            // 処理なし
            return;
        }

        // The new banner is parented to this component at the position saved in OnCreate.
        IWTextCGSpr textFever = new IWTextCGSpr(ID_SPR_FEVER, (int)eCG, m_nFeverX, m_nFeverY, this);
        MgrWnd.CreateSpr(textFever);
    }
    //-----------------------------------------------------------
    // 常に動かす必要があるか。ポイント全回復あるかで判定
    protected bool IsNeedLeftTime() {
        // True while points are below six, meaning the countdown should show; at six it is hidden.
        return MgrGVPlayer.PVP.BTL_POINT < s_nMaxPoint;
    }
    protected string GetLeftTime() {
        // Takes the remainder modulo 1800 seconds and shows it as two-digit minutes and seconds
        // after the message; 2000 gives 200, shown as 03:20.
        int nLeftSec = MgrGVPlayer.PVP.BTL_POINT_TO_RECOVER % 1800;
        int nMinute = nLeftSec / 60;
        int nSecond = nLeftSec % 60;
        return string.Format("{0} {1:D2}:{2:D2}", MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_RECOVER_TIME),nMinute, nSecond);
    }

    //-----------------------------------------------------------
    // 値更新チェック
    protected void UpdateValue() {
        // ポイント
        MgrGVPlayer.PVP.UpdateBtlPoint();
        // On a change the icons and countdown are redrawn at once, without waiting for the next
        // one-second tick.
        if(m_nBtlPointPrev != MgrGVPlayer.PVP.BTL_POINT) {
            m_nBtlPointPrev = MgrGVPlayer.PVP.BTL_POINT;
            UpdatePointParts();

            UpdateTimer();

            m_bUpdate = true;
        }
        // フィーバー
        if(m_bBtlFeverPrev && !MgrGVPlayer.STATUS.IsVictoryChance()) {
            m_bBtlFeverPrev = false;
            MgrWnd.FindDestroy(ID_SPR_FEVER);

            m_bUpdate = true;
        } else {
            // 処理なし
        }
    }

    //---------------------------------------------------
    protected void UpdateTimer() {
        // Runs each second through InvokeRepeating and on every point change; it returns early
        // when the timer part was never created.
        WndLbl wndLbl = MgrWnd.Find(ID_TIMER) as WndLbl;
        if (wndLbl == null) {
            return;
        }

        if (IsNeedLeftTime()) {
            wndLbl.SetText(GetLeftTime());
        } else {
            wndLbl.SetText(string.Empty);
        }
    }

    //-----------------------------------------------------------
    // リカバー
    protected bool FUNC_BTN_RECOVER(int _type, object _param) {
        // Type 0 is handled as the press; any other type returns false.
        if (_type == 0) {
            if (MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true)
            {
                // In a match event that is outside its term or in cool-down, a confirmation opens
                // instead of the charge dialog; the cool-down message replaces the kick-out one
                // when both conditions hold.
                if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsEventTerm() == false ||
                    MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime() == true)
                {
                    string mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_KICKOUT);
                    if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime() == true)
                    {
                        mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_OTHER);
                    }
                    WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
                    GVWndYesNo.Create(param, CB_CONFIRM_EVENT_GAME_END);
                    return true;
                }
            }

            // Otherwise opens the battle point charge dialog in match-event mode with
            // CallbackCharge as its callback.
            GVChargeBP.Create(CallbackCharge, null, this, GVChargeBP.E_MODE.MATCH_EVENT);
            return true;
        } else {
            // なし
        }
        return false;
    }

    protected void CB_CONFIRM_EVENT_GAME_END(object _param)
    {
        //! 現在のイベント(どんなモードでも)取得
        int eventId = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
        // An event ID of 0 means there is no current event, so the modal is closed and no request
        // is sent.
        if (eventId == 0)
        {
            Debug.LogError("critical_error.");
            MgrWnd.CloseModal(true);
            return;
        }

        // The reply handler is registered before the send so that the response reaches
        // CB_EVENT_ACTION_S; the event ID is narrowed to ushort for the packet.
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION, CB_EVENT_ACTION_S);
        S_SEND_EVENT_ACTION_DATA rSend = new S_SEND_EVENT_ACTION_DATA();
        rSend.ACTION = (byte)E_EVENT_ACTION.BACK;
        rSend.EVENT_ID = (ushort)eventId;
        MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, rSend);
    }

    protected bool CB_EVENT_ACTION_S(E_PROTO eProto, object rParam)
    {
        // Refreshes event, excursion, fleet and drive point data from the reply, and clears the
        // current event with InitCurrent(0).
        S_RECV_EVENT_ACTION_DATA rRecv = rParam as S_RECV_EVENT_ACTION_DATA;
        //! イベント系情報更新
        MgrGVPlayer.EVENT_LIST.Init(rRecv.GET_EVENT_LIST(), true);
        MgrGVPlayer.EXCURSION_SPECIAL.Init(rRecv.GET_EXCURSION_SPECIAL());
        MgrGVPlayer.EVENT_LIST.InitCurrent(0);

        //! イベント終了につきロビーへリロード
        MgrGVPlayer.FLEET.Init(rRecv.GET_FLEET());
        MgrGVPlayer.STATUS.SetDrivePoint(rRecv.GET_SYNC_DP());
        if (rRecv.ACTION_ID == (int)E_EVENT_ACTION.BACK)
        {
            // Only a confirmed BACK (leave) reloads the scene; other replies just update the stored data.
            MgrScene.SetNextReload(6);
        }

        return true;
    }

    //--------------------------------------------
    // コールバック
    protected void CallbackCharge() { }

}
