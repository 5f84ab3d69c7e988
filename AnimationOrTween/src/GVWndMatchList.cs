/*
 * Runs the screen for picking a match opponent. It shows a five-row opponent list, a detail panel
 * for the chosen row, a battle-point panel with a recover button, and a bottom row of reward,
 * start and close buttons. OnCreate builds the child windows and registers one command handler per
 * window ID plus three protocol callbacks. A list click stores m_nSelectedIndex and sets
 * m_bInvalidate, which leads Rebuild to remake the detail and point panels. Confirming a start
 * sends MATCH_START or EVENT_DIG_PLUNDER. That response sends BATTLE_MANUAL_START, whose response
 * loads fleet, ship, card and report data and moves to the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//マッチ画面--------------------------------------------------------------
public class GVWndMatchList : WndBase
{
    /// <summary>
    /// Number of rows the list always shows; MakeMatchList pads with disabled rows up to this
    /// count.
    /// </summary>
    public const int MAX_VIEW_PVP_COUNT = 5;

    /// <summary>
    /// Offsets passed as PARAM_SUBUI for the start-confirmation sub-UI.
    /// </summary>
    const int BTL_INFO_X = 0;
    const int BTL_INFO_Y = 19;

    /// <summary>
    /// Position of the reward sub-UI, given through PARAM_SUBUI rather than the InfoWnd
    /// coordinates.
    /// </summary>
    const int X_WND_REWARD = 26;
    const int Y_WND_REWARD = 114;

    /// <summary>
    /// Each instance takes its window IDs when its fields initialise. The same ID names the created
    /// window for Find and FindDestroy, and also keys its command handler in OnCreate.
    /// </summary>
    int ID_BTN_REWARD = MgrWnd.GetNewWindowID();
    int ID_BTN_MATCH = MgrWnd.GetNewWindowID();
    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

    int ID_CHILD_MATCH_LIST = MgrWnd.GetNewWindowID();
    int ID_CHILD_MATCH_DETAIL = MgrWnd.GetNewWindowID();
    int ID_CHILD_BTL_POINT = MgrWnd.GetNewWindowID();
    int ID_WND_MATCHINFO = MgrWnd.GetNewWindowID();
    int ID_WND_MATCHREWARD = MgrWnd.GetNewWindowID();
    int ID_BTN_CHARGE_BP = MgrWnd.GetNewWindowID();

    int ID_WND_PRODUCT_TRAP = MgrWnd.GetNewWindowID();

    /// <summary>
    /// CLOSE is posted to this window's own ID by the close button and after the trap dialog; its
    /// value matches the literal case 23 the sub-window handlers test.
    /// </summary>
    public enum E_COM
    {
        INVALID		= 22,
        CLOSE		= 23,
    }

    /// <summary>
    /// Left edge and top of the right-hand column that holds the detail panel, with the point panel
    /// stacked below it.
    /// </summary>
    int X_CHILD = 474;
    int Y_CHILD = 7;

    int X_LIST = 50;
    int Y_LIST = 27;


    /// <summary>
    /// Set once a start request is sent, so a repeated confirm from the confirmation window cannot
    /// send a second request.
    /// </summary>
    bool m_bRecvProto		= false;
    /// <summary>
    /// Zero-based index into the target's PLAYER_ID array; it starts at 0 and is set from a list
    /// click as the row number minus one.
    /// </summary>
    int m_nSelectedIndex;

    public GVWndMatchList()
    {
    }

    public void Start()
    {
    }

    public void Update()
    {
        // 基底
        base.Update();

        // Runs after the base update each frame, polling the battle-point panel's UPDATE flag.
        UpdateMatchButton();
    }

    //-----------------------------------
    //  継承
    //-----------------------------------
    public override void OnCreate()
    {
        GVWPMatchList param = GetParam<GVWPMatchList>();

        // The list must exist before MakeMatchDetail runs, because that method finds the list
        // child to check the selected row and returns early without it.
        MakeMatchList();
        MakeMatchDetail();
        MakeMatchPoint();
        MakeMatchFeverInfo();

        // Event-dig screens get no reward button, though FUNC_BTN_REWARD is still registered
        // below.
        if( param.TYPE != GVWPMatchList.E_TYPE.EVENT_DIG )
        {
            // 報酬
            int rewardX = GVWndComBtn.ComX(CalcWidth(), 7, 2);
            int rewardY = GVWndComBtn.ComY(CalcHeight());
            string rewardStr = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REWARD);
            GVWndComBtn.CreateFunc(new IWBtnBtn(ID_BTN_REWARD, 7, rewardX, rewardY, this)
            {
                PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, rewardStr)
            });
        }

        // 出撃
        int matchX = GVWndComBtn.ComX(CalcWidth(), 7, 1);
        int matchY = GVWndComBtn.ComY(CalcHeight());
        string matchStr = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSSTART);
        GVWndComBtn.CreateFunc(new IWBtnBtn(ID_BTN_MATCH, 3, matchX, matchY, this)
        {
            PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO , matchStr)
        });
        // Must follow creating the start button, since the state update looks it up by ID and does
        // nothing if it is absent.
        UpdateMatchButtonState();
        
        // ホームへ戻るボタン
        int closeX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
        int closeY = GVWndComBtn.ComY(CalcHeight());
        string closeStr = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME);
        GVWndComBtn.CreateFunc(new IWBtnBtn(ID_BTN_CLOSE, 3, closeX, closeY, this)
        {
            PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, closeStr)
        });

        RegCommand(ID_BTN_REWARD, new CmdTable(FUNC_BTN_REWARD));
        RegCommand(ID_BTN_MATCH,  new CmdTable(FUNC_BTN_MATCH));
        RegCommand(ID_BTN_CLOSE,  new CmdTable(FUNC_BTN_CLOSE));

        RegCommand(ID_CHILD_MATCH_LIST, new CmdTable(FUNC_CHILD_MATCH_LIST));
        RegCommand(ID_WND_MATCHREWARD,  new CmdTable(FUNC_WND_MATCHREWARD));
        RegCommand(ID_WND_MATCHINFO,    new CmdTable(FUNC_WND_MATCHINFO));

        RegCommand(ID_BTN_CHARGE_BP, new CmdTable(FUNC_BTN_CHARGE_BP));
        RegCommand(ID_WND_PRODUCT_TRAP,    new CmdTable(FUNC_WND_TRAP));
        

        // Responses for all three requests this screen can trigger arrive through these callbacks.
        MgrGVProtcol.RegCallBack(E_PROTO.BATTLE_MANUAL_START, CB_MATCH_RESULT_MANUAL_S, null);
        MgrGVProtcol.RegCallBack(E_PROTO.MATCH_START,         CB_MATCH_START_S        , null);
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIG_PLUNDER,   CB_EVENT_DIG_PLUNDER_S  , null);

        base.OnCreate();
    }

    /// <summary>
    /// The list is not remade here, so its rows stay as built. Only the detail, point panel and
    /// start-button state are refreshed.
    /// </summary>
    public override void Rebuild()
    {
        //リストクリック時もこっちから処理する
        MakeMatchDetail();
        MakeMatchPoint();

        UpdateMatchButtonState();

        base.Rebuild();
    }

    //-----------------------------------
    //  ユーティリティ
    //-----------------------------------
    public static int CalcWidth()
    {
        // Fixed size, used to place the bottom buttons and as the y position of the fever sprite.
        return 891;
    }

    public static int CalcHeight()
    {
        return 521;
    }

    //-----------------------------------
    //  View
    //-----------------------------------
    protected void MakeMatchList()
    {
        GVWPMatchList param = GetParam<GVWPMatchList>();

        // Destroying first lets this run again, as CallbackCharge does, without leaving a
        // duplicate list.
        MgrWnd.FindDestroy(ID_CHILD_MATCH_LIST);

        //リスト生成
        System.Collections.Generic.List<GVSPItemMatch> list = new System.Collections.Generic.List<GVSPItemMatch>();
        // Rows are numbered from 1. With three targets, items 1 to 3 carry player data and the
        // padding loop adds disabled items 4 and 5.
        for (int n = 0; n < param.GetMatchTarget().PLAYER_ID.Length; n++)
        {
            GVSPItemMatch item = new GVSPItemMatch(n + 1);
            item.SetPlayerInfo(param.GetMatchTarget(), n);
            list.Add(item);
        }

        // MatchListには5つ必要なので、足りない箇所を埋める
        for (int n = list.Count; n < MAX_VIEW_PVP_COUNT; n++)
        {
            GVSPItemMatch item = new GVSPItemMatch(n + 1);
            item.SetEnable(false);
            list.Add(item);
        }

        // The height is sized for five rows, while the item count passed in is the list's actual
        // length.
        MgrWnd.CreateWindow<GVChildListMatch>(new InfoWnd(ID_CHILD_MATCH_LIST, X_LIST, Y_LIST, GVChildListMatch.CalcWidth(), GVChildListMatch.CalcHeight(MAX_VIEW_PVP_COUNT), this)
        {
            PARAM = new GVSPListMatch(MAX_VIEW_PVP_COUNT, list.Count, list)
        });     
    }

    //プレイヤー詳細生成
    protected void MakeMatchDetail()
    {
        GVWPMatchList param = GetParam<GVWPMatchList>();

        MgrWnd.FindDestroy(ID_CHILD_MATCH_DETAIL);

        // The list row is checked by the player ID at the selected index, not by the row number.
        // With no targets the check is skipped and a detail panel is still created for index 0.
        if( param.GetMatchTarget().PLAYER_ID.Length > m_nSelectedIndex )
        {
            GVChildListMatch childWnd = MgrWnd.Find(ID_CHILD_MATCH_LIST) as GVChildListMatch;
            if (childWnd != null)
            {
                int selectIndex = param.GetMatchTarget().PLAYER_ID[m_nSelectedIndex];
                childWnd.Check(selectIndex);
            }
            else
            {
                // Without the list child, no detail panel is created.
                return;
            }
        }

        int dataIndex = m_nSelectedIndex;

        MgrWnd.CreateWindow<GVChildMatchDetail>(new InfoWnd(ID_CHILD_MATCH_DETAIL, X_CHILD, Y_CHILD, GVChildMatchDetail.CalcWidth(), GVChildMatchDetail.CalcHeight(), this)
        {
            PARAM = new GVCPMatchDetail(param.GetMatchTarget(), dataIndex)
        });
    }

    protected void MakeMatchPoint()
    {
        MgrWnd.FindDestroy(ID_CHILD_BTL_POINT);
        MgrWnd.FindDestroy(ID_BTN_CHARGE_BP);

        int x = X_CHILD;
        // Places the point panel 10 pixels below the detail panel.
        int y = Y_CHILD + GVChildMatchDetail.CalcHeight() + 10;

        int btnw = 115;
        int btnh = 52;

        // Right-aligns the recover button with the detail panel: x = 474 + detail width - 115, on
        // the same row as the point panel.
        int btnx = X_CHILD + GVChildMatchDetail.CalcWidth() - btnw;
        int btny = Y_CHILD + GVChildMatchDetail.CalcHeight() + 10;

        MgrWnd.CreateWindow<GVChildBtlPoint>(new InfoWnd(ID_CHILD_BTL_POINT, x, y, GVChildBtlPoint.CalcWidth(), GVChildBtlPoint.CalcHeight(), this)
        {
            PARAM = 8
        });

        // 回復ボタン
        WndBase chargeWnd = GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_CHARGE_BP, 1, btnx, btny, btnw, btnh, this)
        {
            PARAM = 47,
            TITLE = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER),
            CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
        });

        // バトルポイントが最大なら回復ボタンをグレーに
        if (MgrGVPlayer.MATCH.BTL_POINT >= 6)
        {
            chargeWnd.SetEnable(false, true);
        }
    }

    //マッチボタン状態更新
    protected void UpdateMatchButton()
    {
        GVChildBtlPoint childWnd = MgrWnd.Find(ID_CHILD_BTL_POINT) as GVChildBtlPoint;
        // The flag is cleared before the state update, so each change on the panel triggers one
        // refresh.
        if (childWnd != null && childWnd.UPDATE == true)
        {
            childWnd.UPDATE = false;

            UpdateMatchButtonState();
        }
    }

    protected void UpdateMatchButtonState()
    {
        GVWPMatchList param = GetParam<GVWPMatchList>();

        GVWndComBtn target = MgrWnd.Find(ID_BTN_MATCH) as GVWndComBtn;
        if (target == null)
        {
            return;
        }
        // Enabled first, then each failing condition greys it. With two targets and a battle-point
        // value of 0, the button ends disabled.
        target.SetEnable(true, true);

        // プレイヤーが居ない場合でるグレーに
        if (param.GetMatchTarget().PLAYER_ID.Length == 0)
        {
            target.SetEnable(false, true);
        }

        // バトルポイントが0以下ならグレーに
        if (MgrGVPlayer.MATCH.BTL_POINT <= 0)
        {
            target.SetEnable(false, true);
        }
    }

    protected void MakeMatchFeverInfo()
    {
        GVWPMatchList param = GetParam<GVWPMatchList>();

        // Fever text is shown only on match-type screens with a non-zero FERVER_KIND.
        if( param.TYPE == GVWPMatchList.E_TYPE.EVENT_DIG )
        {
            return;
        }

        byte type = param.GetMatchBasic().FERVER_KIND;
        if (type == 0)
        {
            return;
        }

        E_SYS_TEXTCG memID = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
        switch (type)
        {
        case 1:
            memID = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE_S;
            break;

        case 2:
            memID = E_SYS_TEXTCG.MATCH_STRIKE_CHANCE_S;
            break;

        case 3:
            memID = E_SYS_TEXTCG.MATCH_NP_CHANCE_S;
            break;

        case 4:
            memID = E_SYS_TEXTCG.MATCH_DOUBLE_CHANCE_S;
            break;

        case 5:
            memID = E_SYS_TEXTCG.MATCH_DEEDS_CHANCE_S;
            break;

        // An unknown kind logs an error and keeps the initial MATCH_ECHONOMY_CHANCE text, so a
        // sprite is still created.
        default:
            Debug.LogError("undifined_type:" + type);
            break;
        }

        // The sprite sits at x 0 and y = CalcHeight() = 521.
        IWTextCGSpr spr = new IWTextCGSpr((int) memID, 0, CalcHeight(), this);
        MgrWnd.CreateSpr(spr);
    }
    //-----------------------------------
    //  Callback
    //-----------------------------------

    //チャージコールバック
    protected bool FUNC_BTN_CHARGE_BP(int _type, object _param)
    {
        // Only command type 0 is acted on, as in the other button handlers.
        if (_type == 0)
        {
            GVChargeBP.Create(CallbackCharge, null, this, GVChargeBP.E_MODE.MATCH);
            return true;
        }
        return false;
    }

    //チャージ画面から戻る
    protected void CallbackCharge()
    {
        // Flags a rebuild and remakes the list after the charge screen returns.
        m_bInvalidate = true;

        MakeMatchList();
    }

    //報酬ボタン
    protected bool FUNC_BTN_REWARD(int _type, object _param)
    {
        if (_type == 0)
        {
            // Hide and LockAdd are undone in FUNC_WND_MATCHREWARD when the reward window sends 23.
            Hide();
            MgrWnd.LockAdd();

            int x = X_WND_REWARD;
            int y = Y_WND_REWARD;

            int width = GVWndMatchScoreReward.CalcWidth();
            int height = GVWndMatchScoreReward.CalcHeight();

            InfoWnd infoWnd = new InfoWnd(ID_WND_MATCHREWARD, 0, 0, width, height, this);
            infoWnd.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

            GVWPMatchList param = GetParam<GVWPMatchList>();
            infoWnd.PARAM = param.GetRaw();

            // The sub-UI is 40 pixels taller than the reward window's own height.
            infoWnd.PARAM_SUBUI = new WndParamSubUI(x, y, width, height + 40, null, false);
            MgrWnd.CreateSubUI<GVWndMatchScoreReward>(infoWnd, 2);
            return true;
        }
        return false;
    }

    //スタートボタン
    protected bool FUNC_BTN_MATCH(int _type, object _param)
    {
        if (_type == 0)
        {
            Hide();
            MgrWnd.LockAdd();

            InfoWnd infoWnd = new InfoWnd(ID_WND_MATCHINFO, 0, 0, GVWndBtlConfirm.CalcWidth(), GVWndBtlConfirm.CalcHeight(), this);
            infoWnd.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

            GVWPMatchList param = GetParam<GVWPMatchList>();
            // The confirmation receives the raw match data, the selected row and the screen type,
            // which decides the request sent on confirm.
            infoWnd.PARAM = new GVWPMatchConfirm(param.RAW, m_nSelectedIndex, param.TYPE);

            infoWnd.PARAM_SUBUI = new WndParamSubUIC(BTL_INFO_X, BTL_INFO_Y, GVWndBtlConfirm.CalcWidth(), GVWndBtlConfirm.CalcHeight());
            MgrWnd.CreateSubUI<GVWndMatchConfirm>(infoWnd, 2);
            return true;
        }
        return false;
    }

    //報酬ウィンドウコールバック
    protected bool FUNC_WND_MATCHREWARD(int _type, object _param)
    {
        switch (_type)
        {
        case 23:
                MgrWnd.FindDestroy(ID_WND_MATCHREWARD);
                MgrWnd.LockDel();
                Show();
                return true;
        }
        return false;
    }

    //情報ウィンドウコールバック
    protected bool FUNC_WND_MATCHINFO(int _type, object _param)
    {
        GVWPMatchList param = GetParam<GVWPMatchList>();

        switch (_type)
        {
        // Code 23 from the confirmation proceeds to send a request; code 24 closes it and restores
        // this screen.
        case 23:
            switch (param.TYPE)
            {
            case GVWPMatchList.E_TYPE.MATCH:
                // マニュアルバトル
                S_SEND_MATCH_START_DATA sendData = new S_SEND_MATCH_START_DATA();

                if (m_bRecvProto == true)
                {
                    Debug.LogError("既にプロトコル送信済み");
                    return true;
                }
                // This second lock adds to the one taken in FUNC_BTN_MATCH. The screen stays
                // hidden while the request is pending.
                MgrWnd.LockAdd();
                m_bRecvProto = true;

                // The index is truncated to a byte for the request.
                sendData.INDEX = (byte) m_nSelectedIndex;
                MgrGVProtcol.Send(E_PROTO.MATCH_START, sendData);
                return true;

            case GVWPMatchList.E_TYPE.EVENT_DIG:
                // マニュアルバトル
                S_SEND_EVENT_DIG_PLUNDER_DATA sendData2 = new S_SEND_EVENT_DIG_PLUNDER_DATA();

                if (m_bRecvProto == true)
                {
                    Debug.LogError("既にプロトコル送信済み");
                    return true;
                }
                MgrWnd.LockAdd();
                m_bRecvProto = true;

                sendData2.INDEX       = (byte) m_nSelectedIndex;
                sendData2.TREASURE_ID = (byte) param.TREASURE_ID;
                
                MgrGVProtcol.Send(E_PROTO.EVENT_DIG_PLUNDER, sendData2);
                return true;
            }

            // Screen types other than MATCH and EVENT_DIG close nothing and send nothing.
            return true;

        case 24:
            MgrWnd.FindDestroy(ID_WND_MATCHINFO);
            MgrWnd.LockDel();
            Show();
            return true;
        }

        return false;
    }

    //閉じるボタンを押した
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == 0)
        {
            // Closing is left to whatever handles CLOSE for this window's own ID.
            PostCommand(ID, (int)E_COM.CLOSE, _param);
            return true;
        }
        return false;
    }

    //リストクリック
    protected bool FUNC_CHILD_MATCH_LIST(int _type, object _param)
    {
        if (_type == 10)
        {
            // The row number arrives as the parameter's string form. A parameter of "3" selects
            // index 2, and non-numeric text makes int.Parse throw FormatException.
            int i = int.Parse(_param.ToString()) - 1;
            m_nSelectedIndex = i;
            m_bInvalidate = true;
            return true;
        }
        return false;
    }
    
    //プロトコール

    //出撃サーバー応答
    protected bool CB_MATCH_START_S(E_PROTO eProto, object rParam)
    {
        S_RECV_MATCH_START_DATA recvData = rParam as S_RECV_MATCH_START_DATA;

        // Match data is stored before the battle request, so the battle scene can read it once the
        // next response arrives.
        MgrGVPlayer.MATCH.Init(recvData.GET_MATCH_TARGET(), recvData.GET_MATCH_BASIC(), recvData.WAVE_RESIST_VAL);

        // マニュアルバトル
        S_SEND_BATTLE_MANUAL_START_DATA sendData = new S_SEND_BATTLE_MANUAL_START_DATA();

        // The match path sends type 3 and the dig path sends 6. Both responses are handled by
        // CB_MATCH_RESULT_MANUAL_S.
        sendData.BATTLE_TYPE = 3;
        MgrGVProtcol.Send(E_PROTO.BATTLE_MANUAL_START, sendData);

        return true;
    }

    protected bool CB_EVENT_DIG_PLUNDER_S(E_PROTO eProto, object rParam)
    {
        S_RECV_EVENT_DIG_PLUNDER_DATA recvData = rParam as S_RECV_EVENT_DIG_PLUNDER_DATA;

        //罠結果
        if (recvData.DIGEVENT_RESULT == 3)
        {
            // On a trap no battle starts. This lock release balances the one taken when the
            // request was sent, and the FUNC_BTN_MATCH lock stays until FUNC_TRAP_Y.
            Hide();
            GVProductStillEvent.Emit(ID_WND_PRODUCT_TRAP, this, 6);

            MgrGVSE.Play(E_SE.BTL_FIRE_CAN_IMP_L, 1.0f);
            MgrWnd.LockDel();
            return true;
        }

        MgrGVPlayer.MATCH.Init(recvData.GET_MATCH_TARGET(), recvData.GET_MATCH_BASIC(), recvData.WAVE_RESIST_VAL);

        // マニュアルバトル
        S_SEND_BATTLE_MANUAL_START_DATA sendData = new S_SEND_BATTLE_MANUAL_START_DATA();

        sendData.BATTLE_TYPE = 6;
        MgrGVProtcol.Send(E_PROTO.BATTLE_MANUAL_START, sendData);

        return true;
    }

    protected bool FUNC_WND_TRAP(int _type, object _param)
    {
        // Code 23 here comes from the trap production window created under ID_WND_PRODUCT_TRAP.
        if (_type == 23)
        {
            MgrWnd.FindDestroy(ID_WND_PRODUCT_TRAP);

            GVWPMatchList param = GetParam<GVWPMatchList>();
            if (param == null)
            {
                return true;
            }

            // Builds the failure message from the treasure's name and colour strings for
            // TREASURE_ID.
            string no   = MgrGVPlayer.EVENT_DIG.GetNameStr(param.TREASURE_ID, false);
            string mojo = MgrGVPlayer.EVENT_DIG.GetColorStr(param.TREASURE_ID, true);

            string infoStr = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_FAIL_TRAP, no, mojo);

            WndParamYesNo yesno = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, infoStr, DefsCol.UI);
            GVWndYesNo.Create(yesno, FUNC_TRAP_Y, null, true, true);

            return true;
        }

        return false;
    }

    protected void FUNC_TRAP_Y(object rParam)
    {
        // Releases the last lock. The count runs 1 in FUNC_BTN_MATCH, 2 on sending, 1 on the trap
        // result and 0 here, before the screen closes.
        MgrWnd.LockDel();
        PostCommand(ID, (int)E_COM.CLOSE, rParam);
    }

    //サーバーからのマニュアルバトル開始
    protected bool CB_MATCH_RESULT_MANUAL_S( E_PROTO _proto, object _param)
    {
        S_RECV_BATTLE_MANUAL_START_DATA recv = _param as S_RECV_BATTLE_MANUAL_START_DATA;

        // All player, fleet and report data is loaded before SetNext, so the next scene starts
        // with it in place.
        MgrGVPlayer.FLEET.Init(recv.GET_FLEET());
        MgrGVPlayer.SHIP_LIST.Init(recv.GET_SHIP());
        MgrGVPlayer.CARD_LIST.Init(recv.GET_CARD());

        S_INFO_BATTLE_REPORT info = new S_INFO_BATTLE_REPORT();
        info.SetData(recv.GET_BATTLE_REPORT());

        MgrGVPlayer.BATTLEREPORT_LIST.Init(info);

        MgrGVPlayer.EVENT_ENEMY.Init(recv.GET_EVENT_ENEMY());

        if (recv.BATTLE_REPORT_KIND == 3) //マッチ戦
        {
            // For other report kinds DRIVE_POINT keeps whatever value it already held.
            MgrGVBattle2.Inst.DRIVE_POINT = recv.USE_DRIVE_POINT;
        }

        MgrGVBattle2.Inst.GUILD_BONUS = recv.GUILD_BONUS;

        MgrScene.SetNext(15);

        return true;
    }
}
