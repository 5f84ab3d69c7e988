/*
 * Drives the login screen. It builds an IP entry field and a login button, then starts a
 * connection at once, using the entered dotted address packed into a 32-bit number. On a
 * successful login reply it stores the received data in the player managers and then steps through
 * a fixed sequence: the terms window if any, each login bonus window in turn, and each premium
 * service window not yet shown. After that it requests a full sync and moves to the port scene.
 * Each popup reports its close through a registered command handler, which advances either the
 * bonus index or the state; a failed login logs out and returns to the title scene.
 */
using UnityEngine;
using System;

//------------------------------------------------------------------------------
// GVWndLogin.
//------------------------------------------------------------------------------
public class GVWndLogin : WndBase {
    //==========================================================================
    // define.
    //==========================================================================
    public enum E_COM {
        /// <summary>
        /// CLOSE_CHILD takes the value 23, the number that the child-window handlers below compare
        /// _type against.
        /// </summary>
        INVALID       = 22,
        CLOSE_CHILD,
    }


    /// <summary>
    /// ChangeNextState advances by adding 1 to the numeric value, so the order of these members is
    /// the order of the login steps; INVALID (0) is the starting point before any step.
    /// </summary>
    private enum E_STATE {
        INVALID = 0,
        INCENTIVE_NEW,
        PREMIUM_SERVICE,
        SYNC_ALL,
    }

    //==========================================================================
    // 変数.
    //==========================================================================
    private E_STATE m_eState;
    /// <summary>
    /// Index into the parallel ID and CNT arrays of MgrGVPlayer.LOGIN_BONUS. It starts at 0 and
    /// moves up by one each time a bonus window closes.
    /// </summary>
    private int m_nBonusIndex;

    /// <summary>
    /// Each field gets its ID from MgrWnd.GetNewWindowID() when the instance is built. The same
    /// value is used for RegCommand, for creating the window and for Find/FindDestroy, so all three
    /// must refer to the same field.
    /// </summary>
    private int     ID_WND_REGULATION       = MgrWnd.GetNewWindowID();
    private int     ID_WND_LOGIN_BONUS      = MgrWnd.GetNewWindowID();
    private int     ID_WND_PREMIUM_SERVICE  = MgrWnd.GetNewWindowID();

    private int ID_CHILD_INPUT_IP = MgrWnd.GetNewWindowID();
    private int ID_BTN_LOGIN = MgrWnd.GetNewWindowID();

    //==========================================================================
    // メソッド.
    //==========================================================================
    public GVWndLogin() {
    }

    void Start () {
        base.Start();
    }
    void Update () {
        base.Update();
    }

    //--------------------------------------------------------------------------
    // ウィンドウ作成.
    //--------------------------------------------------------------------------
    public override void OnCreate() {
        // プロトコル受信時.
        MgrGVConnection.Inst.RegCallBack(E_CONNECT.LOGIN, new MgrGVConnection.CallBackConnection(this.CB_LOGIN_S), new MgrGVConnection.CallBackConnection(this.CB_LOGIN_FAILED));

        // コマンド参照先登録.
        RegCommand(ID_WND_REGULATION        , this.FUNC_WND_REGULATION  );
        // These handlers receive the close command of the popups opened during the post-login
        // sequence and decide which step comes next.
        RegCommand(ID_WND_LOGIN_BONUS       , this.FUNC_WND_LOGINBONUS_NEW  );
        RegCommand(ID_WND_PREMIUM_SERVICE   , this.FUNC_WND_PREMIUM_SERVICE );

        string txt = string.Format("{0}:", MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_IP));
        InfoWndLbl infoLbl = new InfoWndLbl(txt, DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(infoLbl);

        // The edit box sits on the label's row, 80 units to the right, and is given
        // MgrGVNet.CLIENT_IP in its parameters. GetInputID later reads this window's text by
        // ID_CHILD_INPUT_IP.
        InfoWnd infoEdit = new InfoWnd(ID_CHILD_INPUT_IP, MX + 80, MY, 300, 40, this);
        infoEdit.PARAM = new ChildParamEdit(MgrSystem.FS_W16, MgrGVNet.CLIENT_IP, 6, -2);
        MgrWnd.CreateWindow<ChildEdit>(infoEdit);

        string[] strTexts = new string[]{
            MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGIN_PUSH), 
            MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGIN_RECORD_IP_ADDRESS)
        };
        for (int i = 0; i < strTexts.Length; i++) {
            // Each text is placed one FS_W16 font height below the previous one, starting 60 units
            // below the top row.
            InfoWndLbl wndLbl = new InfoWndLbl(strTexts[i], DefsCol.UI, MX, MY + 60 + i * (MgrSystem.FS_W16), MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(wndLbl);
        }

        // The button width is derived from CalcWidth(), so changing CalcWidth() also resizes the
        // button.
        InfoWndLblBtnB wndLblBtn = new InfoWndLblBtnB(ID_BTN_LOGIN, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_LOGIN), DefsCol.UI, MX, MY, CalcWidth() - MX * 2, 100, this);
        MgrWnd.CreateLblBtn(wndLblBtn);
        RegCommand(ID_BTN_LOGIN, this.FUNC_BTN_LOGIN);

        //ウィンドウを閉じる
        Hide();

        // Called with type 0, the click code (E_COMMAND_TYPE.COMMAND), so it starts the login at once. It
        // comes after Hide() and before base.OnCreate().
        FUNC_BTN_LOGIN(0, null);
        base.OnCreate();
    }

    /// <summary>
    /// Fixed window size. It is static so callers can size the window before an instance exists.
    /// </summary>
    public static int CalcWidth() {
        return 500;
    }

    public static int CalcHeight() {
        return 260;
    }

    //--------------------------------------------------------------------------
    // ゲームIDと同じ値を持つ数値を作成.
    //--------------------------------------------------------------------------
    public static System.UInt32 GetIDFromStr(string strSaveID) {
        // Expects exactly four dot-separated decimal parts; any other count returns 0.
        // An empty or non-numeric part also returns 0.
        string[] para = strSaveID.Split( '.' );
        if( para.Length == 4) {
            try {
            System.UInt32 value = 0;
            value += System.Convert.ToUInt32(para[0]) * (256*256*256);
            value += System.Convert.ToUInt32(para[1]) * (256*256);
            value += System.Convert.ToUInt32(para[2]) * (256);
            value += System.Convert.ToUInt32(para[3]);
            return value;
            } catch (FormatException) {
                return 0;
            }
        }
        return 0;
    }

    /// <summary>
    /// If the edit window is not found, this returns an empty string, which GetIDFromStr turns into
    /// 0.
    /// </summary>
    protected string GetInputID() {
        ChildEdit wndChildEdit = MgrWnd.Find(ID_CHILD_INPUT_IP) as ChildEdit;
        if (wndChildEdit == null) {
            return string.Empty;
        }
        return wndChildEdit.GetText();
    }

    /// <summary>
    /// Returns true when the command is handled. Any type other than COMMAND is left to other
    /// handlers.
    /// </summary>
    protected bool FUNC_BTN_LOGIN(int _type, System.Object _param) {
        if (_type == (int)E_COMMAND_TYPE.COMMAND) {
            string strInputData = GetInputID();
            // An empty or unparsable input gives 0 here, and that 0 is still passed to Login
            // below.
            uint nIGOLIUSERid = GetIDFromStr(strInputData);
            if (nIGOLIUSERid < 0) {
                return true;
            }

            // The window is hidden before the connection starts, so the form is never visible
            // while the login is pending.
            Hide();

            // Login is sent only when no connection exists. If one already exists, nothing is sent
            // and the window just stays hidden.
            if (MgrGVConnection.Inst.IsConnect() == false) {
                //通信開始.
                MgrGVConnection.Inst.Login(nIGOLIUSERid);
            }

            return true;
        }
        return false;
    }

    //--------------------------------------------------------------------------
    // ログイン受信時.
    //--------------------------------------------------------------------------
    protected bool CB_LOGIN_S(E_CONNECT _connect, System.Object _param) {
        // During maintenance the reply data is not stored and the post-login sequence does not
        // start; only the connection is restarted.
        if (MgrGVProtcol.Inst.IS_MAINTENANCE) {
            // メンテナンス中.

            //通信再起動
            MgrGVProtcol.Inst.Restart();

            return true;
        }

        S_RECV_LOGIN_DATA data = _param as S_RECV_LOGIN_DATA;
        if (data == null) {
            // With no data the flow ends here: no state change and no window opens, while the
            // login window stays hidden.
            Debug.LogError("CB_LOGIN_S : Protocol is null.");
        } else {
            // The data must be stored first, because OpenRegulation and ChangeNextState read it
            // back through MgrGVRecv.GetLogin().
            MgrGVRecv.SetData(E_PROTO.LOGIN, data);
            MgrGVPlayer.InitLoginBonus(data.GET_LOGIN_BONUS());
            MgrGVPlayer.STATUS.PLATFORM_MEMBER_GRADE = data.PLATFORM_MEMBER_GRADE;
            MgrGVConnection.Inst.SESSION_TOKEN       = data.SESSION_TOKEN;
            MgrGVPlayer.STATUS.SetInviteCode(data.INVITE_CODE);

            // A null or empty name leaves the player's current name unchanged.
            if (data.LOGIN_NAME != null && data.LOGIN_NAME != string.Empty) {
                MgrGVPlayer.STATUS.SetName(data.LOGIN_NAME);
            }
            MgrGVPlayer.PREMIUM_SERVICE.InitPremiumService(data.GET_PREMIUM_SERVICE());

            MgrGVPlayer.ACCOUNT.Init( data.GET_ACCOUNT() );
            // When terms are present, the sequence waits for the terms window to close
            // (FUNC_WND_REGULATION) before advancing the state.
            if (data.REGULATION.Length != 0) {
                OpenRegulation();
            } else {
                ChangeNextState();
            }
        }

        return true;
    }

    //--------------------------------------------------------------------------
    // 状態に応じて規約を開く.
    //--------------------------------------------------------------------------
    protected void OpenRegulation() {
        int wndW = GVWndRegulation.CalcWidth();
        int wndH = GVWndRegulation.CalcHeight();
        InfoWnd infoWnd = new InfoWnd(ID_WND_REGULATION, 0, 0, wndW, wndH, this);
        // The terms window receives the login data stored a moment earlier in CB_LOGIN_S.
        infoWnd.PARAM = MgrGVRecv.GetLogin();
        infoWnd.PARAM_SUBUI = new WndParamSubUI(20, 74, wndW, wndH + GVWndComBtn.SpanSubY(7), null); 
        MgrWnd.CreateModal<GVWndRegulation>(infoWnd);
    }

    //--------------------------------------------------------------------------
    // お得情報を開く.
    //--------------------------------------------------------------------------
    protected void OpenIncentiveNew() {
        S_UT_LOGIN_BONUS loginBonus = MgrGVPlayer.LOGIN_BONUS;
        if ( loginBonus == null ) {
            ChangeNextState();
            return;
        }

        // If the master data has no entry for the current bonus ID, ChangeNextState moves past the
        // whole bonus stage, so any remaining bonuses are not shown.
        S_FIX_LOGIN_BONUS fixLoginBonus = MgrGVFix.FindDataLoginBonus(loginBonus.ID[m_nBonusIndex]);
        if ( fixLoginBonus == null ) {
            ChangeNextState();
            return;
        }

        // ID and CNT are read with the same index, so the two arrays must line up entry by entry.
        GVWPLoginBonus wp = new GVWPLoginBonus(
                                                   loginBonus.ID[m_nBonusIndex],
                                                   loginBonus.CNT[m_nBonusIndex],
                                                   (E_SYS_LOGIN_BONUS)fixLoginBonus.TYPE,
                                                   true
                                                  );
        int w = GVWndLoginBonus.CalcWidth((E_SYS_LOGIN_BONUS)fixLoginBonus.TYPE);
        int h = GVWndLoginBonus.CalcHeight((E_SYS_LOGIN_BONUS)fixLoginBonus.TYPE);
        InfoWndC infoWndLoginBonus = new InfoWndC(
                                                  ID_WND_LOGIN_BONUS, 
                                                  0, 
                                                  0, 
                                                  w, 
                                                  h, 
                                                  this
                                                 );
        // Opened as a slave child of this window. Its close command (23) comes back to
        // FUNC_WND_LOGINBONUS_NEW.
        infoWndLoginBonus.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        infoWndLoginBonus.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
        infoWndLoginBonus.PARAM = wp;

        MgrWnd.CreateWindow<GVWndLoginBonus>( infoWndLoginBonus );
    }

    //--------------------------------------------------------------------------
    // プレミアムサービス獲得ウィンドウを開く.
    //--------------------------------------------------------------------------
    protected void OpenPremiumService() {
        S_INFO_PREMIUM_SERVICE infoPremiumService = MgrGVPlayer.PREMIUM_SERVICE.GetNotYetShowed();
        if ( infoPremiumService == null ) {
            // プレミアムサービス獲得していないから、次に.
            ChangeNextState();
            return;
        }
        
        //packet をwindowに渡す.
        int w = GVWndPremiumService.CalcWidth();
        int h = GVWndPremiumService.CalcHeight();
        // Centers the window on a 960x600 area (the sub UI size below), shifted 26 down. For
        // example, w = 400 gives x = 480 - 200 = 280.
        int x = 480 - (w / 2);
        int y = 300 - (h / 2) + 26;
        MgrWnd.CreateSubUI<GVWndPremiumService>(new InfoWnd(ID_WND_PREMIUM_SERVICE, x, y, w, h, this){PARAM = new GVWPPremiumService(GVWPPremiumService.E_MODE.LOGIN, infoPremiumService.PREMIUM_SERVICE_ID, 0), PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600), ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND}, 2);
    }

    //--------------------------------------------------------------------------
    // 次の状態に移行.
    //--------------------------------------------------------------------------
    protected void ChangeNextState() {
        // From INVALID, the increment below gives INCENTIVE_NEW, then PREMIUM_SERVICE, then
        // SYNC_ALL on later calls.
        if ( (int)m_eState > (int)E_STATE.SYNC_ALL) {
            ExecSyncAll();
            return;
        }
        m_eState = (E_STATE)((int)m_eState + 1);

        switch(m_eState) {
            case E_STATE.INCENTIVE_NEW:{
                S_RECV_LOGIN_DATA data = MgrGVRecv.GetLogin();
                // With no bonus IDs, the recursive call advances to PREMIUM_SERVICE and opens that
                // window itself, so this call returns without reaching OpenWindow.
                if (data == null || data.LOGIN_BONUS_ID.Length == 0) {
                    // ログインボーナスが無いから、次に.
                    ChangeNextState();
                    return;
                }
            } break;
        }

        OpenWindow();
    }

    //--------------------------------------------------------------------------
    // ウィンドウを開く.
    //--------------------------------------------------------------------------
    protected void OpenWindow() {
        // Dispatches on the state just set. The bonus stage goes through ChangeNextBonus so that
        // an exhausted bonus list moves straight on.
        switch(m_eState) {
            case E_STATE.INCENTIVE_NEW:     ChangeNextBonus(); break;
            case E_STATE.PREMIUM_SERVICE:   OpenPremiumService();   break;
            case E_STATE.SYNC_ALL:          ExecSyncAll();          break;
            default: {
                Debug.LogError("Fail OpenWindow. State:" + m_eState);
                ExecSyncAll();
            } break;
        }
    }

    //--------------------------------------------------------------------------
    // 同期情報の要求.
    //--------------------------------------------------------------------------
    protected void ExecSyncAll() {
        // Clears the stored login data and login bonuses before the sync. This must come last,
        // after the bonus and premium steps that read them. CB_SYNC_ALL_S runs when the sync
        // completes.
        MgrGVRecv.InitializeLogin();
        MgrGVPlayer.ClearLoginBonus();
        MgrGVPlayer.Inst.SyncAll(this.CB_SYNC_ALL_S);
    }

    //--------------------------------------------------------------------------
    // 規約.
    //--------------------------------------------------------------------------
    protected bool FUNC_WND_REGULATION(int _type, System.Object _param) {
        // The terms window's close command (23) continues the flow. Without stored login data it jumps
        // straight to sync.
        if (_type == 23) {
            // The terms window may have run after the stored data was cleared. Without it, the
            // state is forced to SYNC_ALL so the flow still finishes.
            S_RECV_LOGIN_DATA data = MgrGVRecv.GetLogin();
            if (data == null) {
                Debug.LogError("CB_LOGIN_S : Protocol is null.");
                m_eState = E_STATE.SYNC_ALL;
                OpenWindow();
            } else {
                ChangeNextState();
            }
            return true;
        }
        return false;
    }

    //--------------------------------------------------------------------------
    // ログインボーナス.
    //--------------------------------------------------------------------------
    protected bool FUNC_WND_LOGINBONUS_NEW(int _type, System.Object _param) {
        if (_type == 23) {
            // The closed bonus window is destroyed before the next one opens with the same
            // ID_WND_LOGIN_BONUS.
            MgrWnd.FindDestroy(ID_WND_LOGIN_BONUS);
            // 次のボーナス.
            ++m_nBonusIndex;
            ChangeNextBonus();
        }
        return false;
    }

    //--------------------------------------------------------------------------
    // プレミアムサービス獲得.
    //--------------------------------------------------------------------------
    protected bool FUNC_WND_PREMIUM_SERVICE(int _type, System.Object _param) {

        if (_type == 23) {
            // After each close, the next premium service not yet shown is opened. When
            // GetNotYetShowed returns null, OpenPremiumService advances to the sync.
            MgrWnd.FindDestroy(ID_WND_PREMIUM_SERVICE);
            OpenPremiumService();
            return true;
        }

        return false;
    }
    

    //--------------------------------------------------------------------------
    // 次のお得情報.
    //--------------------------------------------------------------------------
    protected void ChangeNextBonus() {
        S_UT_LOGIN_BONUS loginBonus = MgrGVPlayer.LOGIN_BONUS;
        // ログインボーナス無し.
        if ( loginBonus == null ) {
            ChangeNextState();
            return;
        }
        // ボーナス全て受け取り終わっている.
        if (loginBonus.ID.Length <= m_nBonusIndex) {
            ChangeNextState();
            return;
        }

        OpenIncentiveNew();
    }

    //--------------------------------------------------------------------------
    // ログイン失敗時.
    //--------------------------------------------------------------------------
    protected bool CB_LOGIN_FAILED(E_CONNECT _connect, System.Object _param) {
        // On failure the connection is logged out before the scene change, and the post-login
        // sequence never starts.
        MgrGVConnection.Inst.LogOut();
        MgrScene.SetNext( (int)E_SYS_SCENE.TITLE );
        return true;
    }

    //--------------------------------------------------------------------------
    // 同期情報受信時.
    //--------------------------------------------------------------------------
    protected void CB_SYNC_ALL_S() {
        // This is the end of the login flow and is reached only through ExecSyncAll's sync
        // request.
        MgrScene.SetNext((int)E_SYS_SCENE.PORT);
    }
}
