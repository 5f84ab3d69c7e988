/*
 * Builds one event's main screen. OnCreate loads the server's event-ready reply into the
 * MgrGVPlayer stores. For a single event it then draws the banner, period and countdown labels and
 * a row of buttons, and registers command handlers and protocol callbacks. Button handlers either
 * open modal sub-windows (info, ranking, rewards, trials) or send protocol requests whose reply
 * callbacks load data and change scene. Ranking tab commands store the chosen tab in m_eNext,
 * which Rebuild reads when it reopens the ranking modal. Entering the event passes cooldown, fleet
 * restriction and carried-goods checks, and may play a sub-event scenario first.
 */
using System;
using UnityEngine;

public class GVWndEvent : WndBase
{
    /// <summary>
    /// Vertical step in pixels between labels stacked under the period label. OpenEventRewardWnd
    /// also uses it as the reward modal's X position.
    /// </summary>
    private const int OFFSET_Y = 32;
    private S_INFO_EVENT m_rEvent;
    /// <summary>
    /// Each ID is taken from MgrWnd.GetNewWindowID when the instance is constructed. The same value
    /// registers a command handler in OnCreate and finds or destroys the child window later.
    /// </summary>
    private int ID_BTN_ACTION = MgrWnd.GetNewWindowID();
    private int ID_BTN_EXP = MgrWnd.GetNewWindowID();
    private int ID_BTN_RANKING = MgrWnd.GetNewWindowID();
    private int ID_BTN_REWARD = MgrWnd.GetNewWindowID();
    private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    private int ID_BTN_SCOUT = MgrWnd.GetNewWindowID();
    private int ID_BTN_TRIAL = MgrWnd.GetNewWindowID();
    /// <summary>
    /// IDs of labels that UpdateAstralLabel and UpdateEventConditionLabel destroy and recreate, so
    /// each update leaves only one copy.
    /// </summary>
    private int ID_LBL_AS_POINT = MgrWnd.GetNewWindowID();
    private int ID_LBL_EVENT_CONDITION = MgrWnd.GetNewWindowID();
    private int ID_WND_EVENT = MgrWnd.GetNewWindowID();
    private int ID_WND_REWARD = MgrWnd.GetNewWindowID();
    private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Size of the small round buttons in the bottom row. The main action button uses the larger
    /// W_MAIN_BTN by H_MAIN_BTN size.
    /// </summary>
    private int W_BTN = 162;
    private int H_BTN = 50;
    private int W_MAIN_BTN = 265;
    private int H_MAIN_BTN = 101;
    private int MAIN_BTN_FONT_SIZE = MgrSystem.FS_W20;

    /// <summary>
    /// All bottom-row buttons share Y_BTN. X_BTN_5 is the leftmost slot, holding either the scout
    /// button or, for category events, the trial button.
    /// </summary>
    private int Y_BTN = 524;
    private int X_BTN_1 = 229;
    private int X_BTN_2 = 398;
    private int X_BTN_3 = 569;
    private int X_BTN_4 = 739;
    private int X_BTN_5 = 60;

    /// <summary>
    /// Offsets of the astral-point label relative to the scout button it is parented to.
    /// </summary>
    private int X_LBL_ASTRAL;
    private int Y_LBL_ASTRAL = 36;

    /// <summary>
    /// Offsets of the event-condition label relative to the close button it is parented to.
    /// </summary>
    private int X_LBL_EVENT_CONDITION;
    private int Y_LBL_EVENT_CONDITION = 54;

    private int X_RANKING = 20;
    private int Y_RANKING = 14;

    /// <summary>
    /// Ranking tab that Rebuild opens. FUNC_WND_EVENT sets it when a tab command arrives.
    /// </summary>
    private GVWndEventRanking.E_TYPE m_eNext;
    /// <summary>
    /// Makes Rebuild do its work only on every second call: 0 means the next call just counts up
    /// and returns.
    /// </summary>
    private int m_nRebuildCounter;

    // カテゴリイベント中のみ
    private int[] m_arTrialID;
    /// <summary>
    /// Filled by CB_TRIAL_READY_S and passed to GVWndCateTrial. They stay null until a reply with
    /// at least one trial ID arrives.
    /// </summary>
    private int[] m_arTrialProgress;
    private int[] m_arTrialRewardFlag;


    public GVWndEvent() : base()
    {
    }

    /// <summary>
    /// Not assigned on the multi-event path of OnCreate, so it returns the field's default there.
    /// </summary>
    public S_INFO_EVENT EVENT
    {
        get
        {
            return m_rEvent;
        }
    }

    /// <summary>
    /// Only forwards to the base class.
    /// </summary>
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        // Every branch below starts from this creation parameter.
        S_RECV_EVENT_READY_DATA rRecv = GetParam<S_RECV_EVENT_READY_DATA>();
        // These store initializations run for both single and multi-event replies, before the
        // branch below.
        MgrGVPlayer.SYSTEM.Init(rRecv.GET_SYSTEM());
        MgrGVPlayer.EVENT_LIST.Init(rRecv.GET_EVENT_LIST(), true);
        MgrGVPlayer.EVENT_LIST.InitState(rRecv.GET_EVENT_STATE());
        MgrGVPlayer.EVENT_LIST.SetTopPlayerInfo(rRecv.TOP_NAME, rRecv.TOP_POINT);
        MgrGVPlayer.EVENT_LIST.InitDaily(rRecv.GET_EVENT_DAILY());
        MgrGVPlayer.EVENT_LIST.InitGuildRank(rRecv.GET_EVENT_GUILD());
        MgrGVPlayer.EVENT_LIST.InitFriendRank(rRecv.GET_EVENT_FRIEND());
        MgrGVPlayer.EVENT_ENHANCE.Init(rRecv.GET_EVENT_ENHANCE());
        MgrGVPlayer.EXCURSION_SPECIAL.Init(rRecv.GET_EXCURSION_SPECIAL());
        MgrGVUpdateTime.Inst.Init(rRecv.GET_RANKING_UPDATE_TIME());

        // マルチイベントはここまで。以下シングルのみ
        if (rRecv.EVENT_LIST_ID.Length != 1)
        {
            base.OnCreate();
            return;
        }

        // Index 0 selects the single event in the reply's list.
        m_rEvent = new S_INFO_EVENT(rRecv.GET_EVENT_LIST(), rRecv.GET_EVENT_STATE(), 0);

        // イメージ
        IWEvent iW = new IWEvent(m_rEvent.IMAGE_ID, this);
        // pImage is the parent of every label and of each bottom-row button. The action button is
        // parented to this window instead.
        WndBase pImage = MgrWnd.CreateSpr(iW);

        // イベント期間
        var currentTime = MgrGVPlayer.SYSTEM.SERVER_TIME;
        string eventSpanText = string.Empty;
        // An ended event shows the general end message in place of its term string.
        if (m_rEvent.GetState() == E_EVENT_STATE.END){
            eventSpanText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_END);
        }else{
            eventSpanText = m_rEvent.GetTerm();
        }

        GVWndDecoLbl.CreateFunc(new InfoWndLbl(eventSpanText, DefsCol.SYS, 480, 195, MgrSystem.FS_W20, pImage, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
                { PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black) });


        // 次回開催時間・残り時間
        if(m_rEvent.GetState() != E_EVENT_STATE.END){
            // DIG events count down either to the next round's start or to the current round's
            // end. Other types count down to the event's END while IsEventTerm holds.
            if ( m_rEvent.TYPE == E_EVENT_TYPE.DIG ) {
                if( m_rEvent.IsNextRound() ) {
                    // Example: a span of 2 h 5 min 40 s gives TotalMinutes 125.67, so hh = 2 and
                    // mm = 5; seconds are dropped.
                    var sa = m_rEvent.NEXT_ROUND - currentTime;
                    int hh = (int)(sa.TotalMinutes / 60);
                    int mm = (int)(sa.TotalMinutes % 60);        //分(小数点以下切り捨て)

                    // A span under one minute would show 0 and 0, so it is raised to 1 minute.
                    if( hh == 0 && mm == 0 ) {mm = 1;}
                    string lbl = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_TOP_2, hh.ToString(), mm.ToString());
                    GVWndDecoLbl.CreateFunc(new InfoWndLbl(lbl, DefsCol.SYS, 480, 227, MgrSystem.FS_W20, pImage, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
                            { PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black) });

                }
                else if( m_rEvent.IsEndTimeCurrentRound() ) {
                    // Same hour and minute split as above, but against the current round's end and
                    // with the TOP_1 message.
                    var sa = m_rEvent.END_TIME_CURRENT_ROUND - currentTime;
                    int hh = (int)(sa.TotalMinutes / 60);
                    int mm = (int)(sa.TotalMinutes % 60);        //分(小数点以下切り捨て)

                    if( hh == 0 && mm == 0 ) {mm = 1;}
                    string lbl = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_TOP_1, hh.ToString(), mm.ToString());
                    GVWndDecoLbl.CreateFunc(new InfoWndLbl(lbl, DefsCol.SYS, 480, 227, MgrSystem.FS_W20, pImage, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
                            { PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black) });
                }
            }else{
                if(m_rEvent.IsEventTerm()){
                    // デジ以外は現在日時とイベント終了までの比較で
                    var sa = m_rEvent.END - currentTime;
                    int hh = (int)(sa.TotalMinutes / 60);
                    int mm = (int)(sa.TotalMinutes % 60);        //分(小数点以下切り捨て)

                    if( hh == 0 && mm == 0 ) {mm = 1;}
                    string lbl = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_TOP_1, hh.ToString(), mm.ToString());
                    GVWndDecoLbl.CreateFunc(new InfoWndLbl(lbl, DefsCol.SYS, 480, 227, MgrSystem.FS_W20, pImage, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
                            { PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black) });
                }
            }
        }

        // Each extra label goes OFFSET_Y below the previous one, starting at 227. That is the
        // countdown's Y, which is free because no countdown is drawn for an ended event.
        int offsetY = 0;
        // ランキングボタン非表示 or 報酬配布情報
        if (m_rEvent.GetState() == E_EVENT_STATE.END)
        {
            // A value of 1 shows the "counting" message here and also leaves the ranking button
            // disabled further down.
            if (rRecv.RANKING_BTN_CLOSED == 1)
            {
                offsetY += OFFSET_Y;
                string labelTmp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_RANKRESULT_COUNTNOW);
                GVWndDecoLbl.CreateFunc(new InfoWndLbl(labelTmp, DefsCol.SYS, 480, 195 + offsetY, MgrSystem.FS_W20, pImage, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
                        { PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black) });
            }
            else if( m_rEvent.IsShowReward())
            {
                // The end time is formatted with a date pattern read from the message table.
                string strTimeFormat = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_YMDHMS);
                string labelTmp = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ENDING_REWARD, m_rEvent.FINAL.ToString(strTimeFormat));
                // The message stores line breaks as the two characters backslash and n. They
                // become real newlines, and each line becomes its own label; for example, two
                // lines land at Y 227 and 259.
                labelTmp = labelTmp.Replace("\\n", "\n");
                string[] arrayResearchLabel = labelTmp.Split('\n');
                foreach (string strTemp in arrayResearchLabel)
                {
                    offsetY += OFFSET_Y;
                    GVWndDecoLbl.CreateFunc(new InfoWndLbl(strTemp, DefsCol.SYS, 480, 195 + offsetY, MgrSystem.FS_W20, pImage, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
                            { PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black) });
                }
            }
        }

        // 「接続」
        if (!MgrGVPlayer.EVENT_LIST.IsActive())
        {
            // Shown only while EVENT_LIST.IsActive() is false. It is placed at fixed coordinates
            // on this window, not on the image.
            InfoWnd action = new InfoWnd(ID_BTN_ACTION, 348, 424 , 0, 0, this);
            E_SYS_MES sysMes = (m_rEvent.GetState() == E_EVENT_STATE.END ? E_SYS_MES.Event_MSG_EVENT_BTN_END : E_SYS_MES.Event_MSG_EVENT_BTN_START);// ボタン
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.EVENTSTART, MgrGVFix.GetMes(sysMes));
            param.SetFontSize(MAIN_BTN_FONT_SIZE);
            param.SetSize(W_MAIN_BTN, H_MAIN_BTN);
            action.PARAM = param;
            GVWndComBtn btnAction = GVWndComBtn.CreateFunc(action);
            // Enabled when moving into the event is allowed or when the reply carries sub-event
            // IDs.
            btnAction.SetEnable(MgrGVPlayer.EVENT_LIST.IsEnableMove(m_rEvent.EVENT_ID) || rRecv.SUBEVENT.Length > 0, true);
            if (rRecv.SUBEVENT.Length > 0)
            {
                // FUNC_BTN_ACTION checks whether its param is an Int32[] to decide between
                // scenario playback and direct entry.
                btnAction.SetParam(rRecv.SUBEVENT);
            }
        }

        // 「探索」 or 「課題」
        if (m_rEvent.TYPE == E_EVENT_TYPE.GLOBAL_CATE)
        {
            // Only one of the trial and scout buttons exists. For category events
            // UpdateAstralLabel therefore finds no scout button and draws nothing.
            InfoWnd kadai = new InfoWnd(ID_BTN_TRIAL, X_BTN_5, Y_BTN, 0, 0, pImage);
            string buttonLabel = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_MAIN_BUTTON_TASK);
            GVWPComBtn btnParam = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, buttonLabel);
            btnParam.SetSize(W_BTN, H_BTN);
            kadai.PARAM = btnParam;
            GVWndComBtn.CreateFunc(kadai);
        }else
        {
            InfoWnd scout = new InfoWnd(ID_BTN_SCOUT, X_BTN_5, Y_BTN, 0, 0, pImage);
            string str = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_NAME_SCOUT_BTN);
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, str);
            param.SetSize(W_BTN, H_BTN);
            scout.PARAM = param;
            GVWndComBtn.CreateFunc(scout);
        }

        // アストラル
        UpdateAstralLabel();

        // 「情報」
        InfoWnd exp = new InfoWnd(ID_BTN_EXP, X_BTN_1, Y_BTN, 0, 0, pImage);
        string str1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_INFO);
        GVWPComBtn param1 = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, str1);
        param1.SetSize(W_BTN, H_BTN);
        exp.PARAM = param1;
        GVWndComBtn.CreateFunc(exp);

        // 「ランキング」
        InfoWnd ranking = new InfoWnd(ID_BTN_RANKING, X_BTN_2, Y_BTN, 0, 0, pImage);
        string str2 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANKING);
        GVWPComBtn param2 = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, str2);
        param2.SetSize(W_BTN, H_BTN);
        ranking.PARAM = param2;
        GVWndComBtn btnRanking = GVWndComBtn.CreateFunc(ranking);
        // Enabled only when RANKING_BTN_CLOSED is exactly 0.
        btnRanking.SetEnable(rRecv.RANKING_BTN_CLOSED == 0, true);

        // 「全報酬」
        InfoWnd reward = new InfoWnd(ID_BTN_REWARD, X_BTN_3, Y_BTN, 0, 0, pImage);
        string str3 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARDALL);
        GVWPComBtn param3 = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, str3);
        param3.SetSize(W_BTN, H_BTN);
        reward.PARAM = param3;
        GVWndComBtn.CreateFunc(reward);

        // 「戻る」
        InfoWnd ret = new InfoWnd(ID_BTN_CLOSE, X_BTN_4, Y_BTN, 0, 0, pImage);
        string str4 = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
        GVWPComBtn param4 = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, str4);
        param4.SetSize(W_BTN, H_BTN);
        ret.PARAM = param4;
        GVWndComBtn.CreateFunc(ret);

        // イベント条件
        UpdateEventConditionLabel();

        // Commands from the ranking modal and reward modal arrive under ID_WND_EVENT and
        // ID_WND_REWARD, because those IDs are given to the modals when they are created.
        RegCommand(ID_BTN_ACTION, FUNC_BTN_ACTION);
        RegCommand(ID_BTN_EXP, FUNC_BTN_EXP);
        RegCommand(ID_BTN_RANKING, FUNC_BTN_RANKING);
        RegCommand(ID_BTN_REWARD, FUNC_BTN_REWARD);
        RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
        RegCommand(ID_BTN_SCOUT, FUNC_BTN_SCOUT);
        RegCommand(ID_BTN_TRIAL, FUNC_BTN_TRIAL);
        RegCommand(ID_WND_EVENT, FUNC_WND_EVENT);
        RegCommand(ID_WND_REWARD, FUNC_WND_REWARD);
        // These callbacks are registered once here. BOX_LOT_READY and EVENT_CATE_TRIAL_READY are
        // registered only when their buttons are clicked.
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION, CB_EVENT_ACTION_S);
        MgrGVProtcol.RegCallBack(E_PROTO.EVENT_SUB_EVENT_SAVE, CB_EVENT_SUB_EVENT_SAVE_S);
        MgrGVProtcol.RegCallBack(E_PROTO.FLEET_UPDATE_READY, CB_FLEET_UPDATE_READY_S);
        base.OnCreate();
    }// OnCreate()


    /// <summary>
    /// Example: the first call moves the counter from 0 to 1 and returns. The next call reopens the
    /// ranking modal on tab m_eNext, resets the counter and runs base.Rebuild.
    /// </summary>
    public override void Rebuild()
    {
        if (m_nRebuildCounter == 0)
        {
            m_nRebuildCounter++;
            return;
        }

        int w = GVWndEventRanking.CalcWidth();
        int h = GVWndEventRanking.CalcHeight();
        // Reuses ID_WND_EVENT so tab commands from the reopened modal still reach FUNC_WND_EVENT.
        MgrWnd.CreateModal<GVWndEventRanking>(new InfoWnd(ID_WND_EVENT, 0, 0, w, h, this) {
            PARAM = new GVWPEventRanking(MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent(), m_eNext),
            PARAM_SUBUI = new WndParamSubUI(X_RANKING, Y_RANKING, w, h + GVWndComBtn.SpanSubY(7))
        });
        m_nRebuildCounter = 0;
        base.Rebuild();
    }

    /// <summary>
    /// Fixed screen size of 960 by 600.
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    public static int CalcHeight()
    {
        return 600;
    }

    public void UpdateAstralLabel()
    {
        // The old label is removed before lookup, so even when no scout button exists no stale
        // label remains.
        MgrWnd.FindDestroy(ID_LBL_AS_POINT);
        // Must run after the scout button is created. OnCreate calls it after building that
        // button, and FUNC_WND_REWARD calls it again after rewards are received.
        WndBase btn = MgrWnd.Find(ID_BTN_SCOUT);
        if (null == btn)
        {
            return;
        }

        // Reads the point from the first event in EVENT_LIST, not from m_rEvent.
        int point = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_LOT_POINT;
        string strMes= MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_POINT_01, point);
        GVWndDecoLbl.CreateFunc(new InfoWndLblC(ID_LBL_AS_POINT, strMes, DefsCol.SYS, X_LBL_ASTRAL, Y_LBL_ASTRAL, MgrSystem.FS_W16, btn)
                { PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black) });
    }

    public void UpdateEventConditionLabel()
    {
        // Same destroy-then-recreate pattern as UpdateAstralLabel. It needs the close button to
        // exist, so OnCreate calls it after creating that button.
        MgrWnd.FindDestroy(ID_LBL_EVENT_CONDITION);
        WndBase btn = MgrWnd.Find(ID_BTN_CLOSE);
        if (null == btn)
        {
            return;
        }

        GVWndDecoLbl.CreateFunc(new InfoWndLblR(ID_LBL_EVENT_CONDITION, m_rEvent.GetEventCondition(), DefsCol.SYS, X_LBL_EVENT_CONDITION, Y_LBL_EVENT_CONDITION, MgrSystem.FS_W16, btn)
                { PARAM = new GVWPDecoLbl(DefsCol.SYS, Color.black) });
    }


    /// <summary>
    /// Handles an EVENT_ACTION reply whose action was accepted: it refills the event, fleet, port
    /// and player stores and picks the next scene to reload.
    /// </summary>
    protected void MoveToEventArea(S_RECV_EVENT_ACTION_DATA rRecv)
    {
        if (rRecv == null) return;

        MgrGVPlayer.EVENT_LIST.Init(rRecv.GET_EVENT_LIST(), true);
        MgrGVPlayer.EXCURSION_SPECIAL.Init(rRecv.GET_EXCURSION_SPECIAL());
        MgrGVPlayer.FLEET.Init(rRecv.GET_FLEET());
        MgrGVPlayer.PORTINFO.Init(rRecv.GET_PORTINFO());

        int nEventId = rRecv.EVENT_ID;
        // Sets the current event before the EVENT_LIST type queries below.
        MgrGVPlayer.EVENT_LIST.InitCurrent(nEventId);
        MgrGVPlayer.EVENT_LIST.SetEnterCounter(rRecv.BONUS_COUNTER);
        MgrGVPlayer.EVENT_LIST.InitState(rRecv.GET_EVENT_STATE());
        MgrGVPlayer.STATUS.Init(rRecv.GET_PLAYER());

        // 現在の状態を反映する
        if (MgrGVPlayer.EVENT_LIST.IsTradeEvent() || MgrGVPlayer.EVENT_LIST.IsCateEvent()) {
            MgrGVPlayer.TRADEGOODS_LIST.Init(rRecv.GET_TRADE());
        } else if (MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.BTL) {
            MgrGVPlayer.STATUS.SetDrivePoint(rRecv.GET_SYNC_DP());
        }

        // A non-zero bonus counter sends the player to the briefing (the event's login bonus)
        // first. Otherwise the pier reloads.
        if (rRecv.BONUS_COUNTER != 0)
        {
            MgrScene.SetNextReload((int)E_SYS_SCENE.BRIEFING);
        }
        else
        {
            MgrScene.SetNextReload((int)E_SYS_SCENE.PIER);
        }

        // 期間限定の勝利数上昇チャンスの有効期限
        if (rRecv.VICTORY_CHANCE_TIME != string.Empty)
        {
            // One raw FEVER_TYPE value is cast to a different fever enum for each event type. An
            // unhandled type only logs an error and keeps the parsed end date.
            MgrGVPlayer.STATUS.VICTORY_END_DATE = Util.StrToDate(rRecv.VICTORY_CHANCE_TIME);

            switch(MgrGVPlayer.EVENT_LIST.CURRENT_TYPE)
            {
                case E_EVENT_TYPE.BTL:
                    MgrGVPlayer.STATUS.SetBtlEventFerver((E_EVENT_BTL_FEVER)rRecv.FEVER_TYPE);
                    break;
                case E_EVENT_TYPE.MATCH:
                    MgrGVPlayer.STATUS.SetMatchEventFerver((E_EVENT_MATCH_FEVER)rRecv.FEVER_TYPE);
                    break;
                case E_EVENT_TYPE.INVEST:
                case E_EVENT_TYPE.BTL_INVEST:
                    MgrGVPlayer.STATUS.SetInvestEventFerver((E_EVENT_INVEST_FEVER)rRecv.FEVER_TYPE);
                    break;
                case E_EVENT_TYPE.DIG:
                    MgrGVPlayer.STATUS.SetDigEventFerver((E_EVENT_DIG_FEVER)rRecv.FEVER_TYPE);
                    break;
                case E_EVENT_TYPE.GLOBAL_CATE:
                    MgrGVPlayer.STATUS.SetCateEventFerver((E_EVENT_CATE_FEVER)rRecv.FEVER_TYPE);
                    break;
                default:
                    Debug.LogError("イベントタイプ定義に対応してください");
                    break;
            }
        }
        // Match events always sync drive points and basic PVP info, whether or not a victory
        // chance was sent.
        if (MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.MATCH)
        {
            MgrGVPlayer.STATUS.SetDrivePoint(rRecv.GET_SYNC_DP());
            MgrGVPlayer.PVP.InitBasic(rRecv.GET_PVP_BASIC_INFO());

        }

        // Last step: records the point base under the fleet's point ID.
        MgrGVPlayer.POINT_BASE_LIST.Add(rRecv.GET_POINT_BASE(), rRecv.FLEET_POINT_ID);
    }

    #region ランキング
    /// <summary>
    /// Runs the entry checks in order. A missing event or a non-START state returns silently.
    /// Cooldown and an unmet fleet restriction show a message. Invest, battle-invest and category
    /// events prompt when trade goods are carried. Every other path sends EVENT_ACTION at once.
    /// </summary>
    private void EnterEvent()
    {
        S_INFO_EVENT rIE = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
        if (rIE == null)
        {
            return;
        }
        if (rIE.GetState() != E_EVENT_STATE.START)
        {
            return;
        }

        if (rIE.IsCoolDownTime())
        {
            string beginTime = rIE.GetCoolDownBeginLabel();
            string endTime = rIE.GetCoolDownEndLabel();
            var label = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_WITHIN, beginTime, endTime);
            WndParamYesNo yesno = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, label, DefsCol.UI);
            GVWndYesNo.Create(yesno, FUNC_ACTION_EXEC_NO);
            return;
        }

        // A RESTRICTION above INVALID means the event restricts fleets, and the current fleet is
        // then checked against it.
        if (rIE.RESTRICTION > E_EVENT_BONUS_CONDITION.INVALID && !MgrGVPlayer.FLEET.ChkCurFleetRestriction(rIE.RESTRICTION))
        {
            WndParamYesNo rYesno = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_SATISFY_HEAD), DefsCol.UI);
            GVWndYesNo.Create(rYesno, FUNC_ACTION_EXEC_NO);
            return;
        }

        if (rIE.TYPE == E_EVENT_TYPE.INVEST || rIE.TYPE == E_EVENT_TYPE.BTL_INVEST || rIE.TYPE == E_EVENT_TYPE.GLOBAL_CATE)
        {
            // For category events the prompt uses the "carry NG" message, but it is still a yes/no
            // dialog. Yes sends the request and No does nothing.
            if (MgrGVPlayer.TRADEGOODS_LIST.IsHave()) {
                string message = string.Empty;
                if(rIE.TYPE == E_EVENT_TYPE.GLOBAL_CATE){
                    message = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_ENTER_CARRY_NG);
                }else{
                    message = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_ENTER_CARRY_BUY_YN);
                }
                WndParamYesNo rYesno = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, message, DefsCol.UI);
                GVWndYesNo.Create(rYesno, FUNC_ACTION_EXEC_YES, FUNC_ACTION_EXEC_NO);
            }else{
                FUNC_ACTION_EXEC_YES( null );
            }
        } else
        {
            FUNC_ACTION_EXEC_YES( null );
        }
    }

    // 本イベント接続
    private void SubeventCB()
    {
        GVWndPortView portWnd = MgrGVApp.GetView() as GVWndPortView;
        if (portWnd == null)
        {
            return;
        }

        portWnd.Show();

        // FlashBackの描画後にプレイヤーステータスを再表示
        GVWndPlayerStatus rWndPlayerStatus = MgrWnd.Find<GVWndPlayerStatus>((int)E_USER_CTRL.WND_PLAYER_STATUS);
        if (rWndPlayerStatus != null && !rWndPlayerStatus.IsShow())
        {
            rWndPlayerStatus.Show();
        }

        // FlashBackのspriteにフェードイン
        MgrScene.Inst.FADE.In();

        // フッターを非表示にする
        GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
        if (footer != null)
        {
            footer.Hide();
        }

        S_SEND_EVENT_SUB_EVENT_SAVE_DATA rSend = new S_SEND_EVENT_SUB_EVENT_SAVE_DATA();
        rSend.EVENT_ID = (ushort)m_rEvent.EVENT_ID;
        MgrGVProtcol.Send(E_PROTO.EVENT_SUB_EVENT_SAVE, rSend);
    }

    protected bool FUNC_BTN_ACTION(int _type, object _param)
    {
        // Non-COMMAND notifications are ignored and return false.
        if (_type != Convert.ToInt32(E_COMMAND_TYPE.COMMAND))
        {
            return false;
        }

        S_INFO_EVENT rIE = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
        if (rIE == null)
        {
            return false;
        }

        // The cooldown check here applies only in the START state. An ended event falls through to
        // EnterEvent, which then returns without doing anything.
        if ((rIE.GetState() == E_EVENT_STATE.START) && rIE.IsCoolDownTime())
        {
            string beginTime = rIE.GetCoolDownBeginLabel();
            string endTime = rIE.GetCoolDownEndLabel();
            var label = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_WITHIN, beginTime, endTime);
            WndParamYesNo yesno = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, label, DefsCol.UI);
            GVWndYesNo.Create(yesno, FUNC_ACTION_EXEC_NO);
            return false;
        }

        // The dialog's first button, FUNC_BTN_ORGANIZATION, requests fleet set-up. Its reply jumps
        // to the port's organization screen.
        if (rIE.RESTRICTION > E_EVENT_BONUS_CONDITION.INVALID && !MgrGVPlayer.FLEET.ChkCurFleetRestriction(rIE.RESTRICTION))
        {
            string title = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_GUIDE);
            string no = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
            string label = rIE.GetEventConditionEnterHint();
            WndParamYesNo yesno = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, label, title, no, DefsCol.UI);
            GVWndYesNo.Create(yesno, FUNC_BTN_ORGANIZATION, FUNC_ACTION_EXEC_NO);
            return false;
        }

        // 本イベントに接続
        if (_param is Int32[])
        {
            GVWndPortView portWnd = MgrGVApp.GetView() as GVWndPortView;
            if (portWnd == null)
            {
                return false;
            }

            MgrWnd.LockDel();

            // FlashBack描画時にプレイヤーステータスが見えないように非表示にする
            GVWndPlayerStatus rWndPlayerStatus = MgrWnd.Find<GVWndPlayerStatus>((int)E_USER_CTRL.WND_PLAYER_STATUS);
            if (rWndPlayerStatus != null)
            {
                // SubeventCB shows the status window again after playback.
                rWndPlayerStatus.Hide();
            }

            portWnd.PlayEventScenario((Int32[])_param, SubeventCB);
        }
        else
        {
            EnterEvent();
        }

        return true;
    }

    /// <summary>
    /// ACTION 1 is sent with the event ID. The reply goes to CB_EVENT_ACTION_S, and an ACTION_ID of
    /// 1 there leads to MoveToEventArea. The param is ignored, which is why EnterEvent passes null.
    /// </summary>
    protected void FUNC_ACTION_EXEC_YES(object _param)
    {
        S_SEND_EVENT_ACTION_DATA rSend = new S_SEND_EVENT_ACTION_DATA();
        rSend.EVENT_ID = (ushort)m_rEvent.EVENT_ID;
        rSend.ACTION = (byte)1;
        MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, rSend);
    }

    /// <summary>
    /// Empty handler used as the dismiss or No callback of dialogs.
    /// </summary>
    protected void FUNC_ACTION_EXEC_NO(object _param)
    {
    }

    protected void FUNC_BTN_ORGANIZATION(object _param)
    {
        // 「編成する」ボタン
        JSONPack rSend = new JSONPack();
        MgrGVProtcol.Send(E_PROTO.FLEET_UPDATE_READY, rSend);
    }

    /// <summary>
    /// Stores the reply through MgrGVRecv, reserves the organization command and moves to the PORT
    /// scene.
    /// </summary>
    protected bool CB_FLEET_UPDATE_READY_S(E_PROTO _proto, object _param)
    {
        MgrGVRecv.SetData(_proto, _param);
        MgrGVApp.ReserveCom(E_COM_RESERVE.PIER_ORGANIZATION);
        MgrScene.SetNext((int)E_SYS_SCENE.PORT);
        return true;
    }

    protected bool FUNC_BTN_EXP(int _type, object _param)
    {
        if (_type != Convert.ToInt32(E_COMMAND_TYPE.COMMAND))
        {
            return false;
        }

        int w = GVWndEventExp.CalcWidth();
        int h = GVWndEventExp.CalcHeight();
        // Opens the info modal in EVENT_MAIN mode for this screen's event.
        MgrWnd.CreateModal<GVWndEventExp>(new InfoWnd(0, 0, w, h, this) {
            PARAM = new GVWPEventExp(m_rEvent, GVWndEventExp.E_TYPE.EVENT_MAIN),
            PARAM_SUBUI = new WndParamSubUI(20, 74, w, h + GVWndComBtn.SpanSubY(7))
        });

        return true;
    }

    protected bool FUNC_BTN_RANKING(int _type, object _param)
    {
        if (_type != Convert.ToInt32(E_COMMAND_TYPE.COMMAND))
        {
            return false;
        }

        int w = GVWndEventRanking.CalcWidth();
        int h = GVWndEventRanking.CalcHeight();
        // The button always opens the NORMAL tab. Other tabs are reached through FUNC_WND_EVENT
        // and Rebuild.
        MgrWnd.CreateModal<GVWndEventRanking>(new InfoWnd(ID_WND_EVENT, 0, 0, w, h, this) {
            PARAM = new GVWPEventRanking(MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent(), GVWndEventRanking.E_TYPE.NORMAL),
            PARAM_SUBUI = new WndParamSubUI(X_RANKING, Y_RANKING, w, h + GVWndComBtn.SpanSubY(7))
        });
        return true;
    }

    protected bool FUNC_BTN_SCOUT(int _type, object _param)
    {
        if (_type == Convert.ToInt32(E_COMMAND_TYPE.COMMAND))
        {
            // Sends BOX_LOT_TYPE 1 with the event ID. CB_LOTTERY_READY_S loads the reply and
            // switches to the BOX scene.
            S_SEND_BOX_LOT_READY_DATA rSend = new S_SEND_BOX_LOT_READY_DATA();
            rSend.BOX_LOT_TYPE = (byte)1;
            rSend.EVENT_ID = (ushort)m_rEvent.EVENT_ID;
            MgrGVProtcol.RegCallBack(E_PROTO.BOX_LOT_READY, CB_LOTTERY_READY_S);
            MgrGVProtcol.Send(E_PROTO.BOX_LOT_READY, rSend);
        }
        return false;
    }

    protected bool FUNC_BTN_TRIAL(int _type, object _param)
    {
        if (_type == Convert.ToInt32(E_COMMAND_TYPE.COMMAND)) {
            // The request carries an empty JSONPack. CB_TRIAL_READY_S fills the trial arrays and
            // opens the trial modal.
            MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_TRIAL_READY, CB_TRIAL_READY_S);
            MgrGVProtcol.Send(E_PROTO.EVENT_CATE_TRIAL_READY, new JSONPack());
            return true;
        }
        return false;
    }

    protected bool FUNC_WND_EVENT(int _type, object _param)
    {
        // Each tab command closes the open modal, records the tab in m_eNext and sets
        // m_bInvalidate. Unknown commands are still reported as handled.
        switch ((GVWndEventRanking.E_COM)_type)
        {
            case GVWndEventRanking.E_COM.NORMAL:
                MgrWnd.CloseModal();
                m_eNext = GVWndEventRanking.E_TYPE.NORMAL;
                m_bInvalidate = true;
                return true;
            case GVWndEventRanking.E_COM.TODAY:
                MgrWnd.CloseModal();
                m_eNext = GVWndEventRanking.E_TYPE.TODAY;
                m_bInvalidate = true;
                return true;
            case GVWndEventRanking.E_COM.PREVIOS:
                MgrWnd.CloseModal();
                m_eNext = GVWndEventRanking.E_TYPE.PREVIOUS;
                m_bInvalidate = true;
                return true;
            case GVWndEventRanking.E_COM.GUILD_RANK:
                MgrWnd.CloseModal();
                m_eNext = GVWndEventRanking.E_TYPE.GUILD_RANK;
                m_bInvalidate = true;
                return true;
            case GVWndEventRanking.E_COM.GUILD_REWARD:
                MgrWnd.CloseModal();
                m_eNext = GVWndEventRanking.E_TYPE.GUILD_REWARD;
                m_bInvalidate = true;
                return true;
            case GVWndEventRanking.E_COM.FRIEND:
                MgrWnd.CloseModal();
                m_eNext = GVWndEventRanking.E_TYPE.FRIEND;
                m_bInvalidate = true;
                return true;
            default:
                return true;
        }
    }
    #endregion


    #region 全報酬
    protected bool FUNC_BTN_REWARD(int _type, object _param)
    {
        if (_type != Convert.ToInt32(E_COMMAND_TYPE.COMMAND))
        {
            return false;
        }

        OpenEventRewardWnd();
        return true;
    }

    protected bool FUNC_WND_REWARD(int _type, object _param)
    {
        // After rewards are received, m_rEvent is refreshed from the list's first event; the old
        // value is kept if there is none. The reward modal is reopened with it, the astral label
        // is redrawn, and the current event is reset with InitCurrent(0).
        if (_type == Convert.ToInt32(GVWndEventReward.E_COM.RECV_RAID_REWARD))
        {
            // 報酬取得
            S_INFO_EVENT ie = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
            if (ie != null)
            {
                m_rEvent = ie;
            }

            MgrWnd.CloseModal();
            OpenEventRewardWnd();

            UpdateAstralLabel();

            MgrGVPlayer.EVENT_LIST.InitCurrent(0);
            return true;
        }

        // Other reward-modal commands are left unhandled.
        return false;
    }

    protected void OpenEventRewardWnd()
    {
        int X = OFFSET_Y;
        int Y = 14;
        int w = GVWndEventReward.CalcWidth();
        int h = GVWndEventReward.CalcHeight();
        // Passes m_rEvent itself as the modal's parameter.
        MgrWnd.CreateModal<GVWndEventReward>(new InfoWnd(ID_WND_REWARD, 0, 0, w, h, this) {
            PARAM = m_rEvent,
            PARAM_SUBUI = new WndParamSubUI(X, Y, w, h + GVWndComBtn.SpanSubY(7))
        });
    }

    #endregion

    #region 勲章ステージ / 課題（カテゴリイベントのみ）
    protected void OpenEventCateTrialWnd()
    {
        int width = GVWndCateTrial.CalcWidth();
        int height = GVWndCateTrial.CalcHeight();
        // If no trial reply has filled the arrays, they are passed as null or with their earlier
        // contents.
        var param = new GVWPCateTrial(m_rEvent.EVENT_ID, m_arTrialID, m_arTrialProgress, m_arTrialRewardFlag);
        MgrWnd.CreateModal<GVWndCateTrial>(
            new InfoWnd(0, 0, width, height, this) {
                PARAM_SUBUI = new WndParamSubUI(20, 74, width, height + GVWndComBtn.SpanSubY(7)),
                PARAM = param
        });
    }
    #endregion

    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == Convert.ToInt32(E_COMMAND_TYPE.COMMAND))
        {
            // Posts a NORMAL ranking command to this window's own ID before closing the modal.
            PostCommand(ID, (int)GVWndEventRanking.E_COM.NORMAL, _param);
            MgrWnd.CloseModal();
            return true;
        }
        return false;
    }

    protected bool CB_EVENT_ACTION_S(E_PROTO eProto, object rParam)
    {
        S_RECV_EVENT_ACTION_DATA rRecv = rParam as S_RECV_EVENT_ACTION_DATA;
        // Only ACTION_ID 1 moves into the event area; every other value is ignored, and the
        // callback always returns true.
        switch (rRecv.ACTION_ID)
        {
            case 1:
                // イベント領域への移動が有効になった
                MoveToEventArea(rRecv);
                break;
            case 2:
                break;
            default:
                break;
        }

        return true;
    }

    protected bool CB_LOTTERY_READY_S(E_PROTO _proto, object _param)
    {
        // Loads the box lottery reply, event state and enhancement data before switching to the
        // BOX scene.
        S_RECV_BOX_LOT_READY_DATA rRecv = _param as S_RECV_BOX_LOT_READY_DATA;
        MgrGVPlayer.BOX_LOT.BOX_TOTAL_ASTRAL_POINT = rRecv.BOX_TOTAL_LOT_POINT;
        MgrGVPlayer.BOX_LOT.InitBoxLot(rRecv.GET_BOX_LOT_LIST());
        MgrGVPlayer.EVENT_LIST.InitState(rRecv.GET_EVENT_STATE());
        MgrGVPlayer.EVENT_ENHANCE.Init(rRecv.GET_EVENT_ENHANCE());

        MgrScene.SetNext((int)E_SYS_SCENE.BOX);
        return true;
    }

    protected bool CB_EVENT_SUB_EVENT_SAVE_S(E_PROTO eProto, object rParam)
    {
        EnterEvent();
        return true;
    }

    protected bool CB_TRIAL_READY_S(E_PROTO _proto, object _param)
    {
        S_RECV_EVENT_CATE_TRIAL_READY_DATA rRecv = _param as S_RECV_EVENT_CATE_TRIAL_READY_DATA;
        // A null or empty TRIAL_ID list keeps the old arrays, and the modal still opens. The loop
        // runs over TRIAL_ID's length, so TRIAL_PROCESS and TRIAL_REWARD_FLAG must be at least as
        // long or indexing throws.
        if (rRecv.TRIAL_ID != null && rRecv.TRIAL_ID.Length > 0)
        {
            m_arTrialID = new int[rRecv.TRIAL_ID.Length];
            m_arTrialProgress = new int[rRecv.TRIAL_PROCESS.Length];
            m_arTrialRewardFlag = new int[rRecv.TRIAL_REWARD_FLAG.Length];
            for (int i = 0; i < rRecv.TRIAL_ID.Length; i ++) {
                m_arTrialID[i] = rRecv.TRIAL_ID[i];
                m_arTrialProgress[i] = rRecv.TRIAL_PROCESS[i];
                m_arTrialRewardFlag[i] = rRecv.TRIAL_REWARD_FLAG[i];
            }
        }
        OpenEventCateTrialWnd();
        return true;
    }
}
