/*
 * Runs a homebase conquest menu window. It builds its buttons from the player's conquest status
 * and opens child windows for unit organizing, ship supply, unit selection and result reports.
 * Button handlers call MgrWnd.LockAdd and send a protocol request; the matching CB_ callback calls
 * LockDel, reloads player data from the reply, and either opens the next window or posts an UPDATE
 * command to this window's ID. While a child window is open, SetEnableMenu hides the buttons and
 * the info panel, and they come back when the child reports close or return. m_eConquestMode
 * carries the pressed mission button across the asynchronous ready request.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndHomebaseConquestMenu : GVWndHomebaseMenuBase
{
    /// <summary>
    /// Each X/Y pair is the position given to InfoWnd for the child window of the same name.
    /// </summary>
    private const int X_ORGANIZE = 16;
    private const int Y_ORGANIZE = 114;

    /// <summary>
    /// The ship window is created at X_ORGANIZE_SHIP plus 960, which is 966, and then tweened by
    /// -960 back to 6.
    /// </summary>
    private const int X_ORGANIZE_SHIP = 6;
    private const int Y_ORGANIZE_SHIP = 114;

    private const int X_REPORT = 16;
    private const int Y_REPORT = 34;

    private const int X_CONQUEST_INFO = 36;
    private const int Y_CONQUEST_INFO = 114;

    private const int X_DEPT = 184;
    private const int Y_DEPT = 118;

    /// <summary>
    /// Holds the last button map given to MakeMenuButton, so SetEnableMenu can find the buttons. It
    /// stays null until the first MakeMenu.
    /// </summary>
    private Dictionary<int, string> m_htMenuButton;

    /// <summary>
    /// IDs come from MgrWnd.GetNewWindowID when each instance is built. OnCreate registers the
    /// command handlers under these IDs, and the child windows are created with them.
    /// </summary>
    private int ID_BTN_ORGANIZE = MgrWnd.GetNewWindowID();
    private int ID_BTN_CONQUEST_AP = MgrWnd.GetNewWindowID();
    private int ID_BTN_CONQUEST_BP = MgrWnd.GetNewWindowID();
    private int ID_BTN_CONQUEST_CP = MgrWnd.GetNewWindowID();
    private int ID_BTN_CONQUEST_CANCEL = MgrWnd.GetNewWindowID();
    private int ID_BTN_CONQUEST_REPORT = MgrWnd.GetNewWindowID();

    private int ID_WND_ORGANIZE = MgrWnd.GetNewWindowID();
    private int ID_WND_ORGANIZE_SHIP = MgrWnd.GetNewWindowID();
    private int ID_WND_CONQUEST_REPORT = MgrWnd.GetNewWindowID();
    private int ID_WND_CONQUEST_INFO = MgrWnd.GetNewWindowID();

    private int ID_WND_DEPT_CONQUEST = MgrWnd.GetNewWindowID();
    private int ID_WND_DEPT_MAIN = MgrWnd.GetNewWindowID();

    /// <summary>
    /// The AP, BP and CP handlers set this before sending DEPT_READY, and CB_DEPT_CONQUEST_READY_S
    /// reads it. It stays INVALID until a mission button is pressed and is never reset afterwards.
    /// </summary>
    private E_COM m_eConquestMode = E_COM.INVALID;


    private void Start()
    {
        base.Start();
    }

    private void Update()
    {
        base.Update();
        // Only a running conquest is checked. Compare returns <= 0 when END_DATE is at or before
        // server time. For example, an end of 12:00 against a server time of 12:00 gives 0, so the
        // status becomes WAIT_RESULT and the window is marked invalid.
        S_INFO_HOMEBASE_CONQUEST homebaseConquest = MgrGVPlayer.HOMEBASE.CONQUEST;
        if (homebaseConquest.STATUS == (int)E_HOMEBASE_CONQUEST_STATUS.CONQUEST)
        {
            System.DateTime endedDT = System.DateTime.Parse(homebaseConquest.END_DATE);
            if (System.DateTime.Compare(endedDT, MgrGVPlayer.SYSTEM.SERVER_TIME) <= 0)
            {
                homebaseConquest.SetConquestStatus((int)E_HOMEBASE_CONQUEST_STATUS.WAIT_RESULT);
                m_bInvalidate = true;
            }
        }
    }

    // リソース初期化
    public override void OnCreate()
    {
        // Menu and info panel are built before the handlers for their IDs are registered, and
        // base.OnCreate runs last.
        SetColTransparent(false);

        MakeMenu();
        MakeInfo();

        RegCommand(ID_BTN_ORGANIZE, FUNC_BTN_ORGANIZE);
        RegCommand(ID_BTN_CONQUEST_AP, FUNC_BTN_CONQUEST_AP);
        RegCommand(ID_BTN_CONQUEST_BP, FUNC_BTN_CONQUEST_BP);
        RegCommand(ID_BTN_CONQUEST_CP, FUNC_BTN_CONQUEST_CP);
        RegCommand(ID_BTN_CONQUEST_CANCEL, FUNC_BTN_CONQUEST_CANCEL);
        RegCommand(ID_BTN_CONQUEST_REPORT, FUNC_BTN_CONQUEST_REPORT);

        RegCommand(ID_WND_ORGANIZE, FUNC_WND_ORGANIZE);
        RegCommand(ID_WND_ORGANIZE_SHIP, FUNC_WND_ORGANIZE_SHIP);

        RegCommand(ID_WND_DEPT_CONQUEST, FUNC_WND_DEPT_CONQUEST);
        RegCommand(ID_WND_CONQUEST_REPORT, FUNC_WND_CONQUEST_REPORT);
        
        // プロトコル設定
        MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_CONQUEST_DEPT_READY, CB_DEPT_CONQUEST_READY_S, null);

        // Cancel replies arrive at CB_CONQUEST_S, and report replies arrive at
        // CB_CONQUEST_RESULT_S.
        MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_CONQUEST, CB_CONQUEST_S, null);

        MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_CONQUEST_RESULT, CB_CONQUEST_RESULT_S, null);

        // ガイドを初期化
        GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
        footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_01));

        base.OnCreate();
    }

    public override void Rebuild()
    {
        // Rebuilds the buttons and the info panel from the current status, so a status change in
        // Update or a server reply shows up in the menu.
        MakeMenu();
        MakeInfo();
        base.Rebuild();
    }

    /// <summary>
    /// MenuButtonを作る
    /// </summary>
    protected override void MakeMenuButton(Dictionary<int, string> htButton)
    {
        // Keeps the map before the base builds the buttons.
        m_htMenuButton = htButton;

        base.MakeMenuButton(htButton);
    }

    protected void MakeMenu()
    {
        // Existing buttons are destroyed first so rebuilt buttons with the same IDs do not pile
        // up.
        MgrWnd.FindDestroy(ID_BTN_ORGANIZE);
        MgrWnd.FindDestroy(ID_BTN_CONQUEST_BP);
        MgrWnd.FindDestroy(ID_BTN_CONQUEST_CP);
        MgrWnd.FindDestroy(ID_BTN_CONQUEST_AP);
        MgrWnd.FindDestroy(ID_BTN_CONQUEST_CANCEL);
        MgrWnd.FindDestroy(ID_BTN_CONQUEST_REPORT);
        
        Dictionary<int, string> htMenu = new Dictionary<int, string>();
        // Which buttons appear depends only on the status. INVALID and WAIT_CONQUEST show organize and
        // the three mission buttons, CONQUEST shows only cancel, and WAIT_RESULT shows only the
        // report button. Any other status gives an empty menu.
        switch (MgrGVPlayer.HOMEBASE.CONQUEST.STATUS)
        {
            case (int)E_HOMEBASE_CONQUEST_STATUS.INVALID:
            case (int)E_HOMEBASE_CONQUEST_STATUS.WAIT_CONQUEST:
                htMenu.Add(ID_BTN_ORGANIZE, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXPEND_FORMATION));
                htMenu.Add(ID_BTN_CONQUEST_BP, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXPEND_BP));
                htMenu.Add(ID_BTN_CONQUEST_CP, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXPEND_CP));
                htMenu.Add(ID_BTN_CONQUEST_AP, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXPEND_AP));
                break;
            case (int)E_HOMEBASE_CONQUEST_STATUS.CONQUEST:
                htMenu.Add(ID_BTN_CONQUEST_CANCEL, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXPEND_STOP));
                break;
            case (int)E_HOMEBASE_CONQUEST_STATUS.WAIT_RESULT:
                htMenu.Add(ID_BTN_CONQUEST_REPORT, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_GET_REPORT));
                break;
        }
        MakeMenuButton(htMenu);

        // Organize and cancel are always enabled, and each mission button follows IsValidMember.
        // These calls are made even when the status left an ID out of the map. The report button
        // gets no call here.
        SetButtonEnable(ID_BTN_ORGANIZE, true);
        SetButtonEnable(ID_BTN_CONQUEST_AP, IsEnableAP());
        SetButtonEnable(ID_BTN_CONQUEST_BP, IsEnableBP());
        SetButtonEnable(ID_BTN_CONQUEST_CP, IsEnableCP());
        SetButtonEnable(ID_BTN_CONQUEST_CANCEL, true);
    }

    protected void MakeInfo()
    {
        // The info panel is destroyed and recreated at a fixed position on every build.
        MgrWnd.FindDestroy(ID_WND_CONQUEST_INFO);
        int cx = GVChildHomebaseConquestInfo.CalcWidth();
        int cy = GVChildHomebaseConquestInfo.CalcHeight();

        InfoWnd conquestInfo = new InfoWnd(ID_WND_CONQUEST_INFO, X_CONQUEST_INFO, Y_CONQUEST_INFO, cx, cy, this);
        MgrWnd.CreateWindow<GVChildHomebaseConquestInfo>(conquestInfo);
    }

    protected bool IsEnableAP()
    {
        // AP, BP and CP all reduce to the same common check.
        if (IsEnableConquestCommon() == false) { return false; }

        return true;
    }

    protected bool IsEnableBP()
    {
        if (IsEnableConquestCommon() == false) { return false; }

        return true;
    }

    protected bool IsEnableCP()
    {
        if (IsEnableConquestCommon() == false) { return false; }

        return true;
    }

    /// <summary>
    /// 部隊の総数が０以上
    /// </summary>
    protected bool IsEnableConquestCommon()
    {
        if (MgrGVPlayer.HOMEBASE.CONQUEST.IsValidMember() == false) { return false; }

        return true;
    }

    /// <summary>
    /// ボタンを表示する。
    /// </summary>
    public void SetEnableMenu(bool bEnable)
    {
        // Before the first MakeMenu there is no map, so nothing is toggled.
        if (m_htMenuButton == null) { return; }

        foreach (KeyValuePair<int, string> kvp in m_htMenuButton)
        {
            GVWndComBtn btn = MgrWnd.Find(kvp.Key) as GVWndComBtn;

            // Map entries whose button window is not found are skipped.
            if (btn == null) { continue; }

            if (bEnable) { btn.Show(); }
            else { btn.Hide(); }
        }

        // The info panel is shown or hidden together with the buttons.
        WndBase wnd = MgrWnd.Find(ID_WND_CONQUEST_INFO);
        if (wnd != null)
        {
            if (bEnable) { wnd.Show(); }
            else { wnd.Hide(); }
        }
    }


    // -----------------------------------------------------
    // 編成
    // -----------------------------------------------------

    protected void OpenOrganize()
    {
        ////////////////////////////////////////////////
        // 探索隊・戦闘隊・招聘員選択ウィンドウを開く
        GVWndHomebaseConquestOrganize wndOrag = MgrWnd.Find<GVWndHomebaseConquestOrganize>(ID_WND_ORGANIZE);
        // An existing organize window is reused rather than created again. The menu is hidden
        // either way.
        if (wndOrag == null)
        {
            int cx = GVWndHomebaseConquestOrganize.CalcWidth();
            int cy = GVWndHomebaseConquestOrganize.CalcHeight();

            InfoWnd organizeInfo = new InfoWnd(ID_WND_ORGANIZE, X_ORGANIZE, Y_ORGANIZE, cx, cy, this);

            MgrWnd.CreateWindow<GVWndHomebaseConquestOrganize>(organizeInfo);
        }

        SetEnableMenu(false);
    }

    protected void OpenOrganizeShip()
    {
        // Horizontal slide distance. The window is created this far to the right and tweened back
        // by the same amount.
        int MOVE_X = 960;

        ////////////////////////////////////////////////
        // 乗船補給設定ウィンドウを開く
        GVChildHomebaseConquestOrganizeShip ship = MgrWnd.Find<GVChildHomebaseConquestOrganizeShip>(ID_WND_ORGANIZE_SHIP);
        if (ship == null)
        {
            int cx = GVChildHomebaseConquestOrganizeShip.CalcWidth();
            int cy = GVChildHomebaseConquestOrganizeShip.CalcHeight();

            InfoWnd organizeShipInfo = new InfoWnd(ID_WND_ORGANIZE_SHIP, X_ORGANIZE_SHIP + MOVE_X, Y_ORGANIZE_SHIP, cx, cy, this);

            // CreateWindow's result is kept so the tween below works on a new or a reused window
            // alike.
            ship = MgrWnd.CreateWindow<GVChildHomebaseConquestOrganizeShip>(organizeShipInfo);
        }

        SetEnableMenu(false);
        // The slide-in runs on every call. The window left off screen by ChangeOrganize is
        // therefore brought back by the same -960 move.
        ship.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-MOVE_X, 0.0f), 0.5f);
    }

    // -----------------------------------------------------
    // 探索隊・戦闘隊・招聘員共通
    // -----------------------------------------------------

    protected void OpenHomeBaseDeptConquest(E_COM eCom, object _param)
    {
        // Both the backdrop and the selection window are destroyed first, so a second request
        // replaces them.
        MgrWnd.FindDestroy(ID_WND_DEPT_MAIN);
        MgrWnd.FindDestroy(ID_WND_DEPT_CONQUEST);
        
        GVCPHomebaseDeptConquest.E_MODE eMode = GVCPHomebaseDeptConquest.E_MODE.INVALID;
        // <- 外見
        InfoWnd wndMainInfo = new InfoWnd(ID_WND_DEPT_MAIN, X_DEPT, Y_DEPT, GVWndHomeBaseDeptConquest.CalcWidth(), GVWndHomeBaseDeptConquest.CalcHeight(), this);
        MgrWnd.CreateWindow<WndBase>(wndMainInfo);
        
        // Maps the button's E_COM to the selection window's mode. Any other value leaves the mode
        // INVALID.
        switch (eCom)
        {
            case E_COM.EXPLORE:
                eMode = GVCPHomebaseDeptConquest.E_MODE.EXPLORE;
                break;
            case E_COM.BATTLE:
                eMode = GVCPHomebaseDeptConquest.E_MODE.BATTLE;
                break;
            case E_COM.INVIEST:
                eMode = GVCPHomebaseDeptConquest.E_MODE.INVITE;
                break;
            default:
                break;
        }
        // 部隊選択
        GVWndHomeBaseDeptConquest wnd = MgrWnd.CreateWindow<GVWndHomeBaseDeptConquest>(new InfoWnd(ID_WND_DEPT_CONQUEST, X_DEPT, Y_DEPT, GVWndHomeBaseDeptConquest.CalcWidth(), GVWndHomeBaseDeptConquest.CalcHeight(), this) { PARAM = new GVCPHomebaseDeptConquest(eMode, _param as S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA) });

        // Only battle mode gets a zero-offset linear tween lasting CUTIN_TIME. Its end callback,
        // MakeHomebaseConquestBattle, then runs once that time has passed. Explore and invite get
        // no tween.
        if (eCom == E_COM.BATTLE)
        {
            wnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, Vector2.zero, GVWndViewBase.CUTIN_TIME, new S_INFO_TWEEN_BASE.END_FUNCTON(wnd.MakeHomebaseConquestBattle), 0.0f);
        }

        SetEnableMenu(false);
    }

    // -----------------------------------------------------
    // ボタン
    // -----------------------------------------------------

    #region ボタン

    protected bool FUNC_BTN_ORGANIZE(int _type, object _param)
    {
        // Every button handler acts only on COMMAND and returns false for any other type.
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND: OpenOrganize(); return true;
        }
        return false;
    }

    protected bool FUNC_BTN_CONQUEST_AP(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // This LockAdd is paired with the LockDel in CB_DEPT_CONQUEST_READY_S. The request
                // body is empty, so the stored mode is what tells the callback which button was
                // pressed: AP is EXPLORE, BP is BATTLE, and CP is INVIEST.
                MgrWnd.LockAdd();
                m_eConquestMode = E_COM.EXPLORE;
                MgrGVProtcol.Send(E_PROTO.HOMEBASE_CONQUEST_DEPT_READY, new JSONPack());
                return true;
        }
        return false;
    }

    protected bool FUNC_BTN_CONQUEST_BP(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                MgrWnd.LockAdd();
                m_eConquestMode = E_COM.BATTLE;
                MgrGVProtcol.Send(E_PROTO.HOMEBASE_CONQUEST_DEPT_READY, new JSONPack());
                return true;
        }
        return false;
    }

    protected bool FUNC_BTN_CONQUEST_CP(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                MgrWnd.LockAdd();
                m_eConquestMode = E_COM.INVIEST;
                MgrGVProtcol.Send(E_PROTO.HOMEBASE_CONQUEST_DEPT_READY, new JSONPack());
                return true;
        }
        return false;
    }

    protected bool FUNC_BTN_CONQUEST_CANCEL(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // Nothing is sent yet. The request goes out only from CB_CONFIRM_CONQUEST_CANCEL
                // after the yes/no dialog.
                string mes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_CANCEL);
                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, null), CB_CONFIRM_CONQUEST_CANCEL, null, false, true);
                return true;
        }
        return false;
    }

    protected bool FUNC_BTN_CONQUEST_REPORT(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                // The lock is released in CB_CONQUEST_RESULT_S. The request carries only the
                // conquest CATEGORY.
                MgrWnd.LockAdd();
                S_SEND_HOMEBASE_CONQUEST_RESULT_DATA sendData = new S_SEND_HOMEBASE_CONQUEST_RESULT_DATA();
                S_INFO_HOMEBASE_CONQUEST homebaseConquest = MgrGVPlayer.HOMEBASE.CONQUEST;
                sendData.CATEGORY = homebaseConquest.CATEGORY;
                MgrGVProtcol.Send(E_PROTO.HOMEBASE_CONQUEST_RESULT, sendData);
                return true;
        }
        return false;
    }
    #endregion

    // -----------------------------------------------------
    // ウィンドウ
    // -----------------------------------------------------
    #region ウィンドウ
    
    protected bool FUNC_WND_ORGANIZE(int _type, object _param)
    {
        // _type is read as the organize window's own command enum, not as E_COMMAND_TYPE.
        GVWndHomebaseConquestOrganize.E_COM eCom = (GVWndHomebaseConquestOrganize.E_COM)_type;
        switch (eCom)
        {
            case GVWndHomebaseConquestOrganize.E_COM.CLOSE:
                // Closing destroys the organize window, shows the menu again and resets the guide
                // to its first message.
                MgrWnd.FindDestroy(ID_WND_ORGANIZE);

                SetEnableMenu(true);

                // ガイドを初期化
                GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
                footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_01));
                return true;
            case GVWndHomebaseConquestOrganize.E_COM.UPDATE:
                PostUpdate();
                return true;

            // The organize window slides 960 to the left off screen while the ship window slides
            // in. This case breaks and returns false, unlike CLOSE and UPDATE.
            case GVWndHomebaseConquestOrganize.E_COM.OPEN_SHIP_EDIT:
                // 消す
                GVWndHomebaseConquestOrganize orag = MgrWnd.Find<GVWndHomebaseConquestOrganize>(ID_WND_ORGANIZE);
                if (orag != null)
                {
                    int MOVE_X = 960;
                    orag.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-MOVE_X, 0.0f), 0.5f);
                }
                OpenOrganizeShip();
                break;
        }
        return false;
    }

    protected bool FUNC_WND_ORGANIZE_SHIP(int _type, object _param)
    {
        // Both outcomes slide the organize screen back through ChangeOrganize. Only DECIDE_SHIP
        // passes the chosen UID on to the organize window. This handler returns false in all
        // cases.
        GVChildHomebaseConquestOrganizeShip.E_COM eCom = (GVChildHomebaseConquestOrganizeShip.E_COM)_type;
        switch (eCom)
        {
            case GVChildHomebaseConquestOrganizeShip.E_COM.DECIDE_SHIP:
                ChangeOrganize();

                // パラメーターをつめなおす
                S_INFO_UID uid = (S_INFO_UID)_param;
                GVWndHomebaseConquestOrganize orag = MgrWnd.Find<GVWndHomebaseConquestOrganize>(ID_WND_ORGANIZE);
                if (orag != null)
                {
                    orag.RefreshShip(uid); // パラメーター作り直し
                }
                break;
            case GVChildHomebaseConquestOrganizeShip.E_COM.CANCEL:
                ChangeOrganize();
                break;

        }
        return false;
    }

    /// <summary>
    /// 部隊編成画面にチェンジ
    /// </summary>
    protected void ChangeOrganize()
    {
        // Reverses the OPEN_SHIP_EDIT slide: both windows move by +960, so organize returns from
        // -944 to 16 and ship moves from 6 to 966. The ship window is not destroyed, so
        // OpenOrganizeShip finds it and reuses it.
        int MOVE_X = 960;

        // 消す
        GVWndHomebaseConquestOrganize orag = MgrWnd.Find<GVWndHomebaseConquestOrganize>(ID_WND_ORGANIZE);
        if (orag != null)
        {
            orag.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(MOVE_X, 0.0f), 0.5f);
        }
        // 消す
        GVChildHomebaseConquestOrganizeShip ship = MgrWnd.Find<GVChildHomebaseConquestOrganizeShip>(ID_WND_ORGANIZE_SHIP);
        if (ship != null)
        {
            ship.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(MOVE_X, 0.0f), 0.5f);
        }
        // ガイドを初期化
        GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
        footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_02));
    }

    protected bool FUNC_WND_DEPT_CONQUEST(int _type, object _param)
    {
        switch (_type)
        {
            // After an update, both selection windows are destroyed and UPDATE is posted with the
            // reply. The menu is not shown again here.
            case (int)GVWndHomeBaseDeptConquest.E_COM.UPDATED:
                MgrWnd.FindDestroy(ID_WND_DEPT_MAIN);
                MgrWnd.FindDestroy(ID_WND_DEPT_CONQUEST);

                PostCommand(ID, (int)GVWndHomebaseMenuBase.E_COM.UPDATE, _param);
                return true;
            // Returning without a change shows the menu again and switches the guide to the second
            // message.
            case (int)GVWndHomeBaseDeptConquest.E_COM.RETURN:
                MgrWnd.FindDestroy(ID_WND_DEPT_MAIN);
                MgrWnd.FindDestroy(ID_WND_DEPT_CONQUEST);
                SetEnableMenu(true);

                // ガイドを初期化
                GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
                footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CONQ_02));
                return true;
        }
        return false;
    }
    protected bool FUNC_WND_CONQUEST_REPORT(int _type, object _param)
    {
        // Only type 1023 from the report window is handled. It posts UPDATE with that window's
        // param.
        if (_type == 1023)
        {
            PostCommand(ID, (int)GVWndHomebaseMenuBase.E_COM.UPDATE, _param);
            return true;
        }
        return false;
    }
    #endregion

    // -----------------------------------------------------
    // プロトコル
    // -----------------------------------------------------
    #region プロトコル

    protected bool CB_DEPT_CONQUEST_READY_S(E_PROTO _proto, object _param)
    {
        // LockDel comes first, so the lock taken by the mission button is released even on the
        // early return below.
        MgrWnd.LockDel();

        S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA recvData = _param as S_RECV_HOMEBASE_CONQUEST_DEPT_READY_DATA;
        if (m_eConquestMode == E_COM.INVALID)
        {
            // ココはありえないＮＯＴＥ
            return false;
        }

        MgrGVPlayer.RUIN_LIST.Init(recvData.GET_RUIN());

        if (recvData != null)
        {
            // Opens the selection window in the mode that the pressed button stored.
            OpenHomeBaseDeptConquest(m_eConquestMode, _param);
        }
        return true;
    }

    protected bool CB_CONQUEST_S(E_PROTO _proto, object _param)
    {
        // Answers the cancel request sent from CB_CONFIRM_CONQUEST_CANCEL and releases its lock.
        MgrWnd.LockDel();

        S_RECV_HOMEBASE_CONQUEST_DATA recvData = _param as S_RECV_HOMEBASE_CONQUEST_DATA;

        //直轄資源基地データ更新
        MgrGVPlayer.HOMEBASE.InitHomebaseConquest(recvData.GET_HOMEBASE_CONQUEST());

        //兵糧を配っていることがある為
        if (MgrGVPlayer.STATUS.PRESENT_NUM < recvData.PLAYER_NOTICE_PRESENT_NUM)
        {
            // Opens when the count in the reply is greater than the locally held present count.
            GVWndPresentAdd.Create(false);
        }

        //プレイヤー情報更新
        MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();

        //終わっていた
        if (recvData.RESULT == (int)E_HOMEBASE_RESULT.FAILED_CANCEL_CONQUEST)
        {
            string mes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONQ_ALREADY_FINISH);
            // If the conquest had already ended, UPDATE is posted from CB_FAILED_CONQUEST_CANCEL
            // once the confirm dialog is closed. Otherwise it is posted at once.
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI, null), CB_FAILED_CONQUEST_CANCEL, null, false, true);
        }
        else
        {
            PostCommand(ID, (int)GVWndHomebaseMenuBase.E_COM.UPDATE, _param);
        }

        return true;
    }

    protected void CB_FAILED_CONQUEST_CANCEL(object _param)
    {
        // Posts UPDATE with the dialog's param after the already-finished message is closed.
        PostCommand(ID, (int)GVWndHomebaseMenuBase.E_COM.UPDATE, _param);
    }

    protected void CB_CONFIRM_CONQUEST_CANCEL(object _param)
    {
        // The lock is taken before the null check. The null path therefore calls LockDel itself so
        // the lock count stays balanced.
        MgrWnd.LockAdd();
        S_SEND_HOMEBASE_CONQUEST_DATA sendData = new S_SEND_HOMEBASE_CONQUEST_DATA();
        S_INFO_HOMEBASE_CONQUEST homebaseConquest = MgrGVPlayer.HOMEBASE.CONQUEST;
        if (homebaseConquest == null) {
            MgrWnd.LockDel();
            return;
        }
        sendData.POINT_ID = homebaseConquest.POINT_ID;
        sendData.AREA_ID = homebaseConquest.AREA_ID;
        sendData.CATEGORY = homebaseConquest.CATEGORY;
        // Sends the current conquest's point, area and category with command code 10 on the
        // HOMEBASE_CONQUEST protocol.
        sendData.COMMAND = 10;

        MgrGVProtcol.Send(E_PROTO.HOMEBASE_CONQUEST, sendData);
    }

    protected bool CB_CONQUEST_RESULT_S(E_PROTO _proto, object _param)
    {
        // Releases the lock from the report button, then reloads conquest, item and player data
        // from the reply.
        MgrWnd.LockDel();
        S_RECV_HOMEBASE_CONQUEST_RESULT_DATA recvData = _param as S_RECV_HOMEBASE_CONQUEST_RESULT_DATA;

        //直轄資源基地データ更新
        MgrGVPlayer.HOMEBASE.InitHomebaseConquest(recvData.GET_HOMEBASE_CONQUEST());
        //所持アイテムリスト更新
        MgrGVPlayer.ITEM_LIST.Init(recvData.GET_ITEM());
        //プレイヤー情報更新
        MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
        GVWndPlayerStatus.NotifyUpdate();
        
        // The reply is stored through MgrGVRecv.SetData under its protocol before the result
        // window is created.
        MgrGVRecv.SetData(_proto, _param);
        this.OpenConquestResultWindow();
        return true;
    }
    #endregion

    protected void OpenConquestResultWindow()
    {
        // The result window is created at 0,0 with its computed size. The menu and the footer are
        // hidden first, and any earlier report window is destroyed.
        SetEnableMenu(false);
        GVWndFooter.Visible(false);

        MgrWnd.FindDestroy(ID_WND_CONQUEST_REPORT);
        int cx = GVWndHomebaseConquestResult.CalcWidth();
        int cy = GVWndHomebaseConquestResult.CalcHeight();

        InfoWnd reportInfo = new InfoWnd(ID_WND_CONQUEST_REPORT, 0, 0, cx, cy, this);
        MgrWnd.CreateWindow<GVWndHomebaseConquestResult>(reportInfo);

    }
}
