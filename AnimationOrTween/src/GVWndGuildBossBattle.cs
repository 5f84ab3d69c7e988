/// <summary>
/// Drives a guild boss battle panel that moves through the stages BEFORE, BATTLING and AFTER,
/// picked by comparing the server time and the boss HP against a one-hour challenge window that
/// starts at the guild's appointment time. OnCreate and Rebuild call CheckStage first and then
/// MakeGuildInfo and MakeBossInfo; MakeBossInfo chains into MakeBossCard and MakeBossRound, and
/// every stage-dependent label, button state and command follows from m_eStage. Button handlers
/// open sub-windows or send protocol requests. The response callbacks write the new state into
/// MgrGVPlayer.GUILD_BOSS and call Rebuild to redraw. During BATTLING, a repeating UpdateTimer
/// refreshes the countdown and triggers Rebuild once the window closes.
/// </summary>
public class GVWndGuildBossBattle : GVChargeBase
{
    public enum E_STAGE
    {
        COOL_DOWN = 0,
        BEFORE,
        BATTLING,
        AFTER,
    }

    /// <summary>
    /// Each widget ID comes from MgrWnd.GetNewWindowID when the instance is built. The Make*
    /// methods use these IDs to find and destroy their old widgets before they create new ones, so
    /// a rebuild does not stack duplicate widgets.
    /// </summary>
    private int ID_WND_GUILD = MgrWnd.GetNewWindowID();

    private int ID_LBL_CHALLENGE_TIME = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Sets the number of energy-point sprites that MakeBossRound draws and sizes ID_POINT_ARRAY.
    /// MakeBossRound gives every slot a fresh window ID on each build.
    /// </summary>
    static private int s_nMaxPoint = 6;
    private int[] ID_POINT_ARRAY = new int[s_nMaxPoint];
    private int ID_LBL_UPDATE_TIME = MgrWnd.GetNewWindowID();

    private int ID_BTN_APPOINT = MgrWnd.GetNewWindowID();
    private int ID_WND_APPOINT = MgrWnd.GetNewWindowID();

    private int ID_LBL_EXPLAIN = MgrWnd.GetNewWindowID();

    private int ID_WND_BOSS = MgrWnd.GetNewWindowID(); // カード
    private int ID_SPR_BOSS_HP = MgrWnd.GetNewWindowID(); // HP表示
    private int ID_BAR_BOSS_HP = MgrWnd.GetNewWindowID(); // HP表示
    private int ID_LBL_BOSS_ROUND = MgrWnd.GetNewWindowID(); // 回戦関連
    private int ID_LBL_BOSS_NAME = MgrWnd.GetNewWindowID();
    private int ID_LBL_BOSS_AREA = MgrWnd.GetNewWindowID();
    private int ID_LBL_BOSS_DIFFICULT = MgrWnd.GetNewWindowID();
    private int ID_LBL_BOSS_KILLER = MgrWnd.GetNewWindowID();
    private int ID_BTN_KILLER_DETAIL = MgrWnd.GetNewWindowID();

    private int ID_LBL_ENERGY = MgrWnd.GetNewWindowID();
    private int ID_BTN_RECOVER = MgrWnd.GetNewWindowID();
    private int ID_SPR_ENERGY = MgrWnd.GetNewWindowID();

    private int ID_BTN_BATTLE_START = MgrWnd.GetNewWindowID();
    private int ID_LBL_BATTLE_START = MgrWnd.GetNewWindowID();
    private int ID_BTN_RECHALLENGE = MgrWnd.GetNewWindowID();

    private int ID_WND_ENEMY = MgrWnd.GetNewWindowID();
    private int ID_WND_BATTLE_RESULT = MgrWnd.GetNewWindowID();

    private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();

    private int POS_DP_X = 647;
    private int POS_DP_Y = 310;
    private int POS_DP_Span = 32;
    private int POS_DP_TSpan = 125;

    /// <summary>
    /// Holds the IDs of the digit sprites that show the boss HP. MakeHP destroys them and
    /// reallocates them so the count matches the digits of the current HP, the max HP and the mark
    /// between them.
    /// </summary>
    private int[] ID_WND_NUM;

    private int m_nUsePoint = 0;

    /// <summary>
    /// Starts as BEFORE and is reassigned only by CheckStage. When none of CheckStage's conditions
    /// match, the previous value stays.
    /// </summary>
    private E_STAGE m_eStage = E_STAGE.BEFORE;

    private const int GUILD_X = 30;
    private const int GUILD_Y = 40;

    private const int CHALLENGE_TIME_X = 410;
    private const int CHALLENGE_TIME_Y = 36;

    private const int UPDATE_XR = 10;
    private const int UPDATE_Y = 10;

    private const int APPOINT_X_R = 30;
    private const int APPOINT_Y = 40;
    private const int APPOINT_W = 80;
    private const int APPOINT_H = 40;

    private const int EXPLAIN_X = 410;
    private const int EXPLAIN_Y = 84;

    private const int BOSS_CARD_X = 410;
    private const int BOSS_CARD_Y = 120;
    private const int BOSS_CARD_W = 220;
    private const int BOSS_CARD_H = 300;

    private const int STAR_X = 710;
    private const int STAR_Y = 191;

    private const int BATTLE_X = 647;
    private const int BATTLE_Y = 350;
    private const int BATTLE_W = 218;
    private const int BATTLE_H = 78;

    /// <summary>
    /// These cache the event, the day and the boss chosen for that day. OnCreate and
    /// CB_GUILD_BOSS_READY_S set them. m_nBossID selects the fixed boss and ship data used by the
    /// card, the info column and the battle confirm dialog.
    /// </summary>
    private int m_nEventID = 0;
    private int m_nDay = 0;
    private int m_nBossID = 0;

    /// <summary>
    /// Running x position for the HP digit sprites. MakeHP resets it to 5 and each PrintNum call
    /// advances it by the width of the icon just drawn.
    /// </summary>
    private int m_nCountX = 0;

    //-----------------------------------------

    public void Start()
    {
        // Passes through to GVChargeBase.Start.
        base.Start();
    }

    //-----------------------------------------

    public void Update()
    {
    }

    //-----------------------------------------

    override public void OnCreate()
    {
        // The stage must be known before MakeBossInfo runs, because every label and button choice
        // branches on m_eStage.
        CheckStage();

        m_nEventID = MgrGVPlayer.GUILD_BOSS.EVENT_ID;
        m_nDay = MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY;

        S_FIX_GUILD_BOSS_EVENT_INFO EventInfo = MgrGVFix.FindDataGuildBossEventInfo(m_nEventID);
        // If the event has no fixed data, the method returns here. No widgets, commands or
        // protocol callbacks are registered, and base.OnCreate is never reached.
        if (EventInfo == null)
        {
            return;
        }

        m_nBossID = EventInfo.GetRoundBossID(m_nDay);

        MakeGuildInfo();
        MakeBossInfo();

        // These commands are bound once for the window's lifetime. The battle start button is
        // bound in MakeBossRound instead, because its handler depends on the stage.
        RegCommand(ID_BTN_KILLER_DETAIL, FUNC_BTN_KILLER_DETAIL);

        RegCommand(ID_BTN_APPOINT, FUNC_BTN_APPOINT);
        RegCommand(ID_WND_APPOINT, FUNC_WND_APPOINT);
        RegCommand(ID_WND_ENEMY, FUNC_WND_ENEMY);
        RegCommand(ID_WND_BATTLE_RESULT, FUNC_WND_BATTLE_RESULT);
        RegCommand(ID_BTN_RECOVER, FUNC_BTN_RECOVER);

        RegCommand(ID_BTN_UPDATE, FUNC_BTN_UPDATE);

        // The energy charge dialog reports under this control ID, so its close command lands in
        // FUNC_WND_CHARGE_ENERGY.
        RegCommand((int)E_USER_CTRL.CHARGE_GUILD_BOSS_ENERGY, FUNC_WND_CHARGE_ENERGY);

        // Battle results come back to CB_GUILD_BOSS_BATTLE_S or CB_GUILD_BOSS_BATTLE_F. The
        // refresh request, sent after a rechallenge is confirmed, has only a success handler.
        MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_BATTLE, CB_GUILD_BOSS_BATTLE_S, CB_GUILD_BOSS_BATTLE_F);
        MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_REFRESH, CB_GUILD_BOSS_REFRESH_S, null);
		
		GVWndFooter IWFooter = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		IWFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUIDE_CHALLENGE));

		base.OnCreate();
    }

	override public void Rebuild()
	{
		// Re-evaluates the stage against the current server time before redrawing. It does not
		// re-read the event or the day, so m_nBossID changes only when CB_GUILD_BOSS_READY_S has
		// updated it first.
		CheckStage();

		MakeGuildInfo();
		MakeBossInfo();

        base.Rebuild();
    }

    //-----------------------------------------

    static public int CalcWidth()
    {
        // Fixed panel size of 951 by 450.
        return 951;
    }

    static public int CalcHeight()
    {
        return 450;
    }

    //-----------------------------------------

    public void Hide()
    {
        // Forwards to the active guild boss view and does nothing when no view exists. Hide passes
        // false, the same value the dialog-close handlers here use to restore the view.
        GVWndViewBase viewBase = MgrGVApp.GetView();
        if (viewBase == null)
        {
            return;
        }
        GVWndGuildBossView guildBossView = viewBase as GVWndGuildBossView;
        guildBossView.HideBattle(false);
    }

    //-----------------------------------------

    public void Show()
    {
        // Passes true to HideBattle, the same call made when the battle confirm dialog opens.
        GVWndViewBase viewBase = MgrGVApp.GetView();
        if (viewBase == null)
        {
            return;
        }
        GVWndGuildBossView guildBossView = viewBase as GVWndGuildBossView;
        guildBossView.HideBattle(true);
    }

    //-----------------------------------------

    protected void MakeGuildInfo()
    {
        // Destroying the guild info child first lets this method run again on every Rebuild. The
        // refresh button is parented to the new child and bound to FUNC_BTN_UPDATE.
        MgrWnd.FindDestroy(ID_WND_GUILD);

        InfoWnd guildBossInfoInfo = new InfoWnd(ID_WND_GUILD, GUILD_X, GUILD_Y, GVChildGuildBossInfo.CalcWidth(), GVChildGuildBossInfo.CalcHeight(), this);
        WndBase pGuildBossInfo = MgrWnd.CreateWindow<GVChildGuildBossInfo>(guildBossInfoInfo);

        string strInfo = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_CHAT_SYSTEM_BTN_REFRESH);
        WndBase pIWUpdate = GVWndIconLblBtn.CreateFunc(new IWBtnBtnR(ID_BTN_UPDATE, 1, UPDATE_XR, UPDATE_Y, APPOINT_W, APPOINT_H, pGuildBossInfo) { TITLE = strInfo });
    }

    /// <summary>
    /// Builds the challenge-time line and the explanation text for the current stage, then always
    /// builds the boss card and the info column.
    /// </summary>
    protected void MakeBossInfo()
    {
        MgrWnd.FindDestroy(ID_LBL_CHALLENGE_TIME);
        MgrWnd.FindDestroy(ID_BTN_APPOINT);
        MgrWnd.FindDestroy(ID_LBL_EXPLAIN);

        // The challenge window is the appointment time plus one hour. Convert.ToDateTime parses
        // the string with the current culture and throws FormatException on text it cannot read.
        string appointTime = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;
        System.DateTime tmpAppointTime = System.Convert.ToDateTime(appointTime);
        System.DateTime tmpChallengeEndTime = tmpAppointTime.AddHours(1);

        int nFontSize = MgrSystem.FS_W16;

        if (m_eStage == E_STAGE.BEFORE)
        {
            //挑戦予定時間
            int ST_HOURS_A = tmpAppointTime.Hour;
            int ED_HOURS_A = tmpChallengeEndTime.Hour;
            int ST_MINUTES_A = tmpAppointTime.Minute;
            int ED_MINUTES_A = tmpChallengeEndTime.Minute;
            // When the window ends in hour 14, the end minutes are shown as 00. For example, an
            // appointment at 13:30 ends at 14:30 but is displayed as ending at 14:00.
            if (ED_HOURS_A == 14) {
                ED_MINUTES_A = 0;    
            }
            // For an appointment at 08:00 the message receives "08", "00", "09", "00" as start
            // hour, start minute, end hour and end minute.
            string strHoursA = string.Format("{0:00}", ST_HOURS_A);
            string stredHoursA = string.Format("{0:00}", ED_HOURS_A);
            string strMinutesA = string.Format("{0:00}", ST_MINUTES_A);
            string strEdminutesA = string.Format("{0:00}", ED_MINUTES_A);

			InfoWndLbl pIWChallengeTime = new InfoWndLbl(ID_LBL_CHALLENGE_TIME, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_TIME, strHoursA, strMinutesA, stredHoursA, strEdminutesA), DefsCol.UI, CHALLENGE_TIME_X, CHALLENGE_TIME_Y, MgrSystem.FS_W26, this);
			WndLbl.CreateFunc(pIWChallengeTime);
            //委任ボタン
            string strAppointBtn = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_BUTTON);
            WndBase pIWAppointBtn = GVWndIconLblBtn.CreateFunc(new IWBtnBtnR(ID_BTN_APPOINT, 1, APPOINT_X_R, APPOINT_Y, APPOINT_W, APPOINT_H, this){ TITLE = strAppointBtn });
            // The appoint button is enabled only for the guild leader, and only while the
            // appointment is still at exactly 08:00.
            if (MgrGVPlayer.GUILD.IsLeader() == false) 
			{
                pIWAppointBtn.SetEnable(false, true);
            }
            InfoWndLbl pIWExplain = new InfoWndLbl(ID_LBL_EXPLAIN, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_EXPLAIN_BEFORE), DefsCol.UI, EXPLAIN_X, EXPLAIN_Y, nFontSize, this);
            // Any appointment other than 08:00 switches the explanation to the AFTER text and
            // disables the appoint button, even for the leader.
            if (ST_HOURS_A != 8 || ST_MINUTES_A != 0)
            {
                pIWExplain = new InfoWndLbl(ID_LBL_EXPLAIN, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_EXPLAIN_AFTER), DefsCol.UI, EXPLAIN_X, EXPLAIN_Y, nFontSize, this);
                pIWAppointBtn.SetEnable(false, true);
            }
			
			WndLbl.CreateFunc(pIWExplain);
        }
        else if (m_eStage == E_STAGE.BATTLING)
        {  
            //残り時間計算
            System.TimeSpan span = tmpChallengeEndTime - MgrGVPlayer.SYSTEM.SERVER_TIME;
            // TimeSpan.Minutes and TimeSpan.Seconds are components, not totals. This works because
            // the window is under an hour; for example, 08:42:15 against an end of 09:00:00 gives
            // "17" and "45".
            int nMinutes = span.Minutes;
            int nSeconds = span.Seconds;
            string strMinutes = string.Format("{0:00}", nMinutes);
            string strSeconds = string.Format("{0:00}", nSeconds);

			InfoWndLbl pIWChallengeTime = new InfoWndLbl(ID_LBL_CHALLENGE_TIME, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REMAINING_TIME, strMinutes, strSeconds), DefsCol.UI, CHALLENGE_TIME_X, CHALLENGE_TIME_Y, MgrSystem.FS_W26, this);
			WndLbl.CreateFunc(pIWChallengeTime);
			
            // Unity calls UpdateTimer by name every second after a one-second delay. Renaming that
            // method stops the countdown with no compile error.
            InvokeRepeating("UpdateTimer", 1.0f, 1.0f);

			InfoWndLbl pIWExplain = new InfoWndLbl(ID_LBL_EXPLAIN, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_EXPLAIN_START), DefsCol.UI, EXPLAIN_X, EXPLAIN_Y, nFontSize, this);
            WndLbl.CreateFunc(pIWExplain);
        }
        else if (m_eStage == E_STAGE.AFTER)
        {
            // Stops every pending Invoke on this component, including the UpdateTimer repeat
            // started in BATTLING, so the countdown halts once the stage is AFTER.
            CancelInvoke();
            //挑戦結果
            int nTime = MgrGVPlayer.GUILD_BOSS.DEFEAT_TIME;
            // DEFEAT_TIME is split with division and remainder by 60. For example, 75 gives "01"
            // and "15". A value of zero or less shows the failure message instead.
            if (nTime > 0) {
                int hour = nTime / 60;
                int minute = nTime % 60;
                string ret_hour = string.Format("{0:00}", hour);
                string ret_minute = string.Format("{0:00}", minute);
				InfoWndLbl pIWChallengeTime = new InfoWndLbl(ID_LBL_CHALLENGE_TIME, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_RESULT_SUCCESS, ret_hour, ret_minute), DefsCol.UI, CHALLENGE_TIME_X, CHALLENGE_TIME_Y, MgrSystem.FS_W26, this);
				WndLbl.CreateFunc(pIWChallengeTime);
            } else {
				InfoWndLbl pIWChallengeTime = new InfoWndLbl(ID_LBL_CHALLENGE_TIME, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_RESULT_FAIL), DefsCol.UI, CHALLENGE_TIME_X, CHALLENGE_TIME_Y, MgrSystem.FS_W26, this);
				WndLbl.CreateFunc(pIWChallengeTime);
            }
            InfoWndLbl pIWExplain = new InfoWndLbl(ID_LBL_EXPLAIN, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_APPOINT_EXPLAIN_BEFORE_RECHALLENGE), DefsCol.UI, EXPLAIN_X, EXPLAIN_Y, nFontSize, this);
			WndLbl.CreateFunc(pIWExplain);
        }

        MakeBossCard();
        MakeBossRound();
    }

    /// <summary>
    /// Draws the boss officer card with an HP readout and bar laid over it. It returns without
    /// drawing when either the boss or its ship data is missing.
    /// </summary>
    protected void MakeBossCard()
    {
        MgrWnd.FindDestroy(ID_WND_BOSS);
        MgrWnd.FindDestroy(ID_BAR_BOSS_HP);

        S_FIX_GUILD_BOSS_BOSS fixDataBoss = MgrGVFix.FindDataGuildBossBoss(m_nBossID);
        S_FIX_GUILD_BOSS_SHIP fixDataShip = (fixDataBoss == null) ? null : MgrGVFix.FindDataGuildBossShip(fixDataBoss.SHIP_ID);
        if (fixDataBoss == null || fixDataShip == null)
        {
            return;
        }

        int nOfficerID = fixDataBoss.OFFICER_ID;

        // ボスカード
        InfoWnd OfificerInfo = new InfoWnd(ID_WND_BOSS, BOSS_CARD_X, BOSS_CARD_Y, BOSS_CARD_W, BOSS_CARD_H, this);

        // The officer card takes its look from the boss's OFFICER_ID, set through SetScoutInfo and
        // passed as the window parameter.
        GVWPOfficer PrifOfficer = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        PrifOfficer.SetScoutInfo(nOfficerID);
        OfificerInfo.PARAM = PrifOfficer;

        WndBase pBossFrame = MgrWnd.CreateWindow<GVWndOfficer>(OfificerInfo);

        // A second window with the card's bounds, on the FRONT layer and built from
        // PATH_FRAME_NULL frames. It is disabled and serves only as the parent for the HP digits
        // and bar, so they draw above the card.
        InfoWnd BossInfo = new InfoWnd(MgrWnd.GetNewWindowID(),
            MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, BOSS_CARD_X, BOSS_CARD_Y, BOSS_CARD_W, BOSS_CARD_H, this,
            MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL);

        BossInfo.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT;

        WndBtn pIconSpr = MgrWnd.CreateBtn(BossInfo);
        pIconSpr.SetEnable(false, false);

        //ボスHP表示
        int nBarWidth = 166;
        // The bar sits at the bottom of the card: y = 300 - 20 = 280, spanning 166 of the card's
        // 220 pixels of width.
        int nBarHeight = 20;

        int nBossHP = MgrGVPlayer.GUILD_BOSS.BOSS_HP;
        int nMaxHP = fixDataShip.MAX_DURABILITY;

        MakeHP(nBossHP, nMaxHP, pIconSpr);

        // The bar's range runs from 0 to the ship's MAX_DURABILITY, and its current value is the
        // server-reported BOSS_HP.
        InfoWndBar pBossHP = new InfoWndBar(ID_BAR_BOSS_HP, 0, BOSS_CARD_H - nBarHeight, nBarWidth, nBarHeight, 0, nBossHP, nMaxHP, pIconSpr);
        GVWndBarLarge pIWBossHP = GVWndBarLarge.CreateFunc(pBossHP);
    }

    //-----------------------------------------
    protected void MakeBossRound()
    {
        // Every widget this method lays out is destroyed first, so Rebuild and the close handlers
        // can call it repeatedly.
        MgrWnd.FindDestroy(ID_LBL_BOSS_ROUND);
        MgrWnd.FindDestroy(ID_LBL_BOSS_NAME);
        MgrWnd.FindDestroy(ID_LBL_BOSS_AREA);
        MgrWnd.FindDestroy(ID_LBL_BOSS_DIFFICULT);
        MgrWnd.FindDestroy(ID_BTN_BATTLE_START);
		MgrWnd.FindDestroy(ID_LBL_BATTLE_START);
        MgrWnd.FindDestroy(ID_BTN_RECOVER);
		
        //戦回
        InfoWndLbl pIWBossRound = new InfoWndLbl(ID_LBL_BOSS_ROUND, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_ROUND, m_nDay), DefsCol.UI, MgrSystem.FS_W16, this);

        // A missing boss, card or area record returns before the sizer is built, so none of the
        // column below appears and the battle start button is not made.
        S_FIX_GUILD_BOSS_BOSS fixDataBoss = MgrGVFix.FindDataGuildBossBoss(m_nBossID);
        if (fixDataBoss == null)
        {
            return;
        }

        int nOfficerID = fixDataBoss.OFFICER_ID;
        S_FIX_CARD fixDataCard = MgrGVFix.FindDataCard(nOfficerID);
        if (fixDataCard == null)
        {
            return;
        }

        InfoWndLbl pIWBossName = new InfoWndLbl(ID_LBL_BOSS_NAME, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BOSS_NAME) + fixDataCard.GetName(), DefsCol.UI, MgrSystem.FS_W16, this);
        
        int nAreaID = fixDataBoss.AREA_ID;
        S_FIX_GUILD_BOSS_AREA fixDataArea = MgrGVFix.FindDataGuildBossArea(nAreaID);
        if (fixDataArea == null)
        {
            return;
        }

        InfoWndLbl pIWBossArea = new InfoWndLbl(ID_LBL_BOSS_AREA, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BOSS_SEA) + fixDataArea.AREA_NAME, DefsCol.UI, MgrSystem.FS_W16, this);
        InfoWndLbl pIWBossDifficult = new InfoWndLbl(ID_LBL_BOSS_DIFFICULT, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BOSS_DIFFICULTY), DefsCol.UI, MgrSystem.FS_W16, this);

        //討伐将官と詳細
        int nDifficult = fixDataBoss.DIFFICULT;
        // Difficulty is drawn as DIFFICULT star icons of 18 by 18 pixels in the same row as the
        // label. For example, a value of 3 draws three stars.
        int nIconSize = 18;

        InfoWndLbl pIWKiller = new InfoWndLbl(ID_LBL_BOSS_KILLER, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_KILLER_OFFICER), DefsCol.UI, MgrSystem.FS_W16, this);
        string strDetail = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_KILLER_OFFICER_DETAIL_BUTTON);
        var pIWKillerBtn = new IWBtnBtnR(ID_BTN_KILLER_DETAIL, 1, 0, 0, APPOINT_W, APPOINT_H, this);
        pIWKillerBtn.TITLE = strDetail;

        //攻略に必要な気力
        InfoWndLbl pIWEnergy = new InfoWndLbl(ID_LBL_ENERGY, MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_POWER), DefsCol.UI, MgrSystem.FS_W16, this);
        string strEnergyBtn = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_RECOVERY_BUTTON);
        var pIWEnergyBtn = new IWBtnBtnR(ID_BTN_RECOVER, 1, 0, 0, APPOINT_W, APPOINT_H, this);
        pIWEnergyBtn.TITLE = strEnergyBtn;

        // The sizer stacks rows vertically and places each row's widgets left to right. It creates
        // them all in one pass at Create, anchored at x 647 and the card's top y of 120.
        m_Sizer = new WndSizer();
        m_Sizer.BeginVertical();

        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(WndLbl.CreateFunc, pIWBossRound);
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(WndLbl.CreateFunc, pIWBossName);
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(WndLbl.CreateFunc, pIWBossArea);
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(WndLbl.CreateFunc, pIWBossDifficult);
        for (int i = 0; i < nDifficult; i++)
        {
            IWIconSpr pIWIconSpr = new IWIconSpr((int)E_SYS_ICON.GEN_STAR, 0, 0, nIconSize, nIconSize, this);
            m_Sizer.Insert(MgrWnd.CreateSpr, pIWIconSpr);
        }
        m_Sizer.EndHorizontal();

        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(WndLbl.CreateFunc, pIWKiller);
        m_Sizer.InsertHBlank(10);
        m_Sizer.Insert(GVWndIconLblBtn.CreateFunc, pIWKillerBtn);
        m_Sizer.EndHorizontal();

        m_Sizer.InsertVBlank(6);

        m_Sizer.BeginHorizontal();
        m_Sizer.Insert(WndLbl.CreateFunc, pIWEnergy);
        m_Sizer.InsertHBlank(32);
        m_Sizer.Insert(GVWndIconLblBtn.CreateFunc, pIWEnergyBtn);
        m_Sizer.EndHorizontal();
     
        m_Sizer.EndVertical();

        m_Sizer.Create(BATTLE_X, BOSS_CARD_Y);

        // The recovery button exists only after m_Sizer.Create, so this lookup must follow it. The
        // button is enabled only while BATTLING.
        WndBase ge = MgrWnd.Find(ID_BTN_RECOVER);
        if (m_eStage != E_STAGE.BATTLING)
        {
            ge.SetEnable(false, true);
        }

        //必要気力
        int nXP = POS_DP_X;
        // The first ENERGY_NUM icons use texture 283 and the rest use 284. For example, ENERGY_NUM
        // 4 draws four of the first and two of the second.
        int nUsePoint = MgrGVPlayer.GUILD_BOSS.ENERGY_NUM;

        // Old point sprites are destroyed by their previous IDs before new IDs overwrite the
        // array.
        foreach (int nID in ID_POINT_ARRAY)
        {
            MgrWnd.FindDestroy(nID);
        }

        for (int i = 0; i < s_nMaxPoint; i++)
        {
            ID_POINT_ARRAY[i] = MgrWnd.GetNewWindowID();
            int nTexID = 284;
            if (i < nUsePoint)
            {
                nTexID = 283;
            }

            // Each icon is 36 by 36, reusing CHALLENGE_TIME_Y for both sides. Icons step 32 to the
            // right, so the six sit at x 647, 679, 711, 743, 775 and 807, all at y 310.
            IWIconSpr pIWIconSpr = new IWIconSpr(ID_POINT_ARRAY[i], nTexID, nXP, POS_DP_Y, CHALLENGE_TIME_Y, CHALLENGE_TIME_Y, this);
            MgrWnd.CreateSpr(pIWIconSpr);

            nXP = nXP + POS_DP_Span;
        }
        // The battle button is always created, but its label, its command handler and whether it
        // is enabled all depend on the stage below.
        IWBtnBtn pIWBattleBtn = new IWBtnBtn(ID_BTN_BATTLE_START, 23, BATTLE_X, BATTLE_Y, BATTLE_W, BATTLE_H, this);
        WndBase pIWBattleStartBtn = MgrWnd.CreateBtn(pIWBattleBtn);
        
        string appointTime = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;
        System.DateTime tmpAppointTime = System.Convert.ToDateTime(appointTime);
        System.DateTime tmpChallengeEndTime = tmpAppointTime.AddHours(1);
        // Before the window opens, the button shows the start text but stays disabled, and no
        // command is bound to it in this branch.
        if (m_eStage == E_STAGE.BEFORE) {
            string strStartBattle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_START_BUTTON);
            InfoWndLblC pIWBattleStart = new InfoWndLblC(ID_LBL_BATTLE_START, strStartBattle, DefsCol.UI, 0, -4, MgrSystem.FS_W24, pIWBattleStartBtn);
            WndLbl.CreateFunc(pIWBattleStart);
            pIWBattleStartBtn.SetEnable(false, true);
        }
        // Only during BATTLING does the button start the battle flow through
        // FUNC_BTN_BATTLE_START.
        if (m_eStage == E_STAGE.BATTLING) {
            string strStartBattle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_CHALLENGE_PERIOD_BUTTON);
            InfoWndLblC pIWBattleStart = new InfoWndLblC(ID_LBL_BATTLE_START, strStartBattle, DefsCol.UI, 0, -4, MgrSystem.FS_W24, pIWBattleStartBtn);
            WndLbl.CreateFunc(pIWBattleStart);
            RegCommand(ID_BTN_BATTLE_START, FUNC_BTN_BATTLE_START);
        }
        
        // After the window, the same button ID is rebound to the rechallenge flow. It is disabled
        // for non-leaders or when GOLDENLEAF is below 5.
        if (m_eStage == E_STAGE.AFTER) {
            string strStartBattle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RECHALLENGE_BUTTON);
            InfoWndLblC pIWBattleStart = new InfoWndLblC(ID_LBL_BATTLE_START, strStartBattle, DefsCol.UI, 0, -4, MgrSystem.FS_W24, pIWBattleStartBtn);
            WndLbl.CreateFunc(pIWBattleStart);
            RegCommand(ID_BTN_BATTLE_START, FUNC_BTN_RECHALLENGE);
            if (MgrGVPlayer.GUILD.IsLeader() == false) 
			{
                pIWBattleStartBtn.SetEnable(false, true);
            }
            if (MgrGVPlayer.GUILD_BOSS.GOLDENLEAF < 5) {
                pIWBattleStartBtn.SetEnable(false, true);
            }
        }
    }

    /// <summary>
    /// Classifies the current moment against the window [appointment, appointment + 1h). Before the
    /// window gives BEFORE, inside the window with HP above 0 gives BATTLING, and at or past the
    /// end or with HP exactly 0 gives AFTER. For example, with an appointment at 08:00, 08:30 and
    /// HP 500 is BATTLING, while 08:30 and HP 0 is AFTER.
    /// </summary>
    private void CheckStage()
    {
        System.DateTime nowTime = MgrGVPlayer.SYSTEM.SERVER_TIME;

        string appointTime = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;
        System.DateTime tmpAppointTime = System.Convert.ToDateTime(appointTime);
        System.DateTime tmpChallengeEndTime = tmpAppointTime.AddHours(1);

        if (nowTime < tmpAppointTime)
        {
            //挑戦開始前
            m_eStage = E_STAGE.BEFORE;
        }
        else if (nowTime >= tmpAppointTime && nowTime < tmpChallengeEndTime && MgrGVPlayer.GUILD_BOSS.BOSS_HP > 0)
        {
            //挑戦中
            m_eStage = E_STAGE.BATTLING;
        }
        else if (nowTime >= tmpChallengeEndTime || MgrGVPlayer.GUILD_BOSS.BOSS_HP == 0)
        {
            //挑戦終了後
            m_eStage = E_STAGE.AFTER;
        }
    }

    /// <summary>
    /// Draws the current and maximum HP as digit sprites on wndParent. The current HP comes first,
    /// then a mark, then the maximum.
    /// </summary>
    private void MakeHP(int nHP, int nMaxHP, WndBase wndParent)
    {
        int nNowHPDigit = 0;
        int nMaxHPDigit = 0;

        if (ID_WND_NUM != null)
        {
            foreach (int nWndID in ID_WND_NUM)
            {
                MgrWnd.FindDestroy(nWndID);
            }
        }
        ID_WND_NUM = null;

        // カウントを5からスタート図柄の小さい数字
        m_nCountX = 5;

        // A zero HP still needs one digit so that "0" is drawn. The same holds for the maximum
        // below.
        if (nHP > 0)
        {
            nNowHPDigit = GetHPDigit(nHP);
        }
        else
        {
            nNowHPDigit = 1;
        }
        if (nMaxHP > 0)
        {
            nMaxHPDigit = GetHPDigit(nMaxHP);
        }
        else
        {
            nMaxHPDigit = 1;
        }

        // The slot count is the current digits plus the max digits plus one for the mark. For HP
        // 250 of 1000 that is 3 + 4 + 1 = 8.
        ID_WND_NUM = new int[nNowHPDigit + nMaxHPDigit + 1];

        for (int i = 0; i < nNowHPDigit + nMaxHPDigit + 1; i++)
        {
            ID_WND_NUM[i] = MgrWnd.GetNewWindowID();
        }

        // The max HP fills slots from index 0 upward with the least significant digit first, the
        // mark -1 takes index nMaxHPDigit, and the current HP fills the slots above that, also
        // least significant first. For 250 of 1000 this gives 0,0,0,1,-1,0,5,2.
        int[] nInfo = new int[nNowHPDigit + nMaxHPDigit + 1];
        for (int i = 0; i < nMaxHPDigit; i++)
        {
            nInfo[i] = nMaxHP % 10;
            nMaxHP /= 10;
            if (nMaxHP == 0)
            {
                break;
            }
        }

        nInfo[nMaxHPDigit] = -1;

        for (int i = nMaxHPDigit + 1; i < nNowHPDigit + nMaxHPDigit + 1; i++)
        {
            nInfo[i] = nHP % 10;
            nHP /= 10;
            if (nHP == 0)
            {
                break;
            }
        }

        // Printing from the top index down to 0 reverses both numbers into reading order. The 250
        // of 1000 example draws 2,5,0, the mark, then 1,0,0,0.
        for (int i = nNowHPDigit + nMaxHPDigit; i >= 0; i--)
        {
            PrintNum(ID_WND_NUM[i], nInfo[i], wndParent);
        }
    }

    /// <summary>
    /// Maps each slot value to an icon ID and draws it at the running x position, 265 pixels down
    /// inside the parent. Zero maps to 16, -1 maps to 17, and 1 to 9 map to 7 to 15; for example, 5
    /// becomes 7 + 5 - 1 = 11.
    /// </summary>
    private void PrintNum(int nWindowID, int nValue, WndBase wndParent)
    {
        int nID = 0;
        if (nValue == 0)
        {
            nID = 16;
        }
        else if (nValue == -1)
        {
            nID = 17;
        }
        else
        {
            nID = 7 + nValue - 1;
        }

        int nWidthSpace = MgrGVAtlas.WidthIcon(nID);
        IWIconSpr_SP pIWIconSpr = new IWIconSpr_SP(nWindowID, nID, m_nCountX, 265, wndParent);
        MgrWnd.CreateSpr(pIWIconSpr);

        m_nCountX += nWidthSpace;
    }

    /// <summary>
    /// Builds the countdown text for the challenge window. Once the end time is in the past it
    /// shows 00:00 instead of the negative components of the span.
    /// </summary>
    protected string GetRestTime()
    {
        string appointTime = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;
        System.DateTime tmpAppointTime = System.Convert.ToDateTime(appointTime);
        System.DateTime tmpChallengeEndTime = tmpAppointTime.AddHours(1);

        System.TimeSpan span = tmpChallengeEndTime - MgrGVPlayer.SYSTEM.SERVER_TIME;
        int nMinutes = span.Minutes;
        int nSeconds = span.Seconds;

        if (tmpChallengeEndTime < MgrGVPlayer.SYSTEM.SERVER_TIME)
        {
            nMinutes = 0;
            nSeconds = 0;
        }

        string strMinutes = string.Format("{0:D2}", nMinutes);
        string strSeconds = string.Format("{0:D2}", nSeconds);

        return MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REMAINING_TIME, strMinutes, strSeconds);
    }

    /// <summary>
    /// UpdateTimer is the target of the InvokeRepeating set up in MakeBossInfo and runs once a
    /// second while BATTLING. It does nothing when the time label is missing.
    /// </summary>
    protected void UpdateTimer()
    {
        WndLbl pIWUpdateTime = MgrWnd.Find(ID_LBL_CHALLENGE_TIME) as WndLbl;
        if (pIWUpdateTime == null)
        {
            return;
        }

        string appointTime = MgrGVPlayer.GUILD_BOSS.APPOINT_TIME;
        System.DateTime tmpAppointTime = System.Convert.ToDateTime(appointTime);
        System.DateTime tmpChallengeEndTime = tmpAppointTime.AddHours(1);
        // Redraws the whole screen once the server time reaches or passes the end time.
        // Otherwise it just updates the remaining-time text.
        if (tmpChallengeEndTime <= MgrGVPlayer.SYSTEM.SERVER_TIME)
        {
            // Rebuild runs CheckStage, which moves to AFTER once the end time is reached.
            // MakeBossInfo then calls CancelInvoke and this repeat stops.
            Rebuild();
            return;
        }
        pIWUpdateTime.SetText(GetRestTime());
    }

    /// <summary>
    /// Counts decimal digits by repeated division. For example, 1000 needs four divisions and
    /// returns 4, and 0 returns 1 so that a zero still takes one slot.
    /// </summary>
    protected int GetHPDigit(int nHP)
    {
        int nDigit = 0;
        if (nHP == 0)
        {
            return 1;
        }

        while (nHP != 0)
        {
            nHP /= 10;
            nDigit++;
        }

        return nDigit;
    }

    //-----------------------------------------

    protected bool FUNC_BTN_KILLER_DETAIL(int _type, object _param)
    {
        // Opens the killer-officer sub UI at layer 75 with the current GUILD_BOSS_DAY as its
        // parameter. LockAdd runs before the sub UI is created.
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    MgrWnd.LockAdd();

                    int x = 30;
                    int y = 50;
                    int w = GVChildGuildBossKillerCard.CalcWidth();
                    int h = GVChildGuildBossKillerCard.CalcHeight();

                    InfoWndC pInfo = new InfoWndC(MgrWnd.GetNewWindowID(), x, y, w, h, this);
                    int nDay = MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY;
                    S_FIX_GUILD_BOSS_EVENT_INFO EventInfo = MgrGVFix.FindDataGuildBossEventInfo(MgrGVPlayer.GUILD_BOSS.EVENT_ID);

                    pInfo.PARAM = nDay;

                    pInfo.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);

                    MgrWnd.CreateSubUI<GVChildGuildBossKillerCard>(pInfo, 75);
                    return true;
                }
        }

        return false;
    }

    //-----------------------------------------
    protected bool FUNC_BTN_APPOINT(int _type, object _param)
    {
        // The sub UI is created with ID_WND_APPOINT, so its close command is routed to
        // FUNC_WND_APPOINT, which was registered under that ID.
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    MgrWnd.LockAdd();

                    int x = 20;
                    int y = 50;
                    int w = GVChildGuildBossAppoint.CalcWidth();
                    int h = GVChildGuildBossAppoint.CalcHeight();

                    InfoWndC pInfo = new InfoWndC(ID_WND_APPOINT, x, y, w, h, this);
                    pInfo.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);

                    MgrWnd.CreateSubUI<GVChildGuildBossAppoint>(pInfo, 75);
                    return true;
                }
        }

        return false;
    }

    /// <summary>
    /// When the appoint dialog closes, the info area is rebuilt to show the possibly changed
    /// appointment time. The stage is not re-evaluated here.
    /// </summary>
    protected bool FUNC_WND_APPOINT(int _type, object _param)
    {
        switch (_type)
        {
            case (int)GVChildGuildBossAppoint.E_COM.CLOSE:
                {
                    MakeBossInfo();
                    return true;
                }
        }
        return false;
    }

    //-----------------------------------------

    protected bool FUNC_BTN_BATTLE_START(int _type, object _param)
    {
        // Without energy, or with WATER below 5, only a confirm message is shown. Its callback is
        // empty, so the window stays as it is with no lock taken.
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    if (MgrGVPlayer.GUILD_BOSS.ENERGY_NUM == 0 || MgrGVPlayer.STATUS.WATER < 5) 
                    {
                        string strEnoughEnergy = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_SHOP_EXCHANGE_FAIL);
                        WndParamYesNo stParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strEnoughEnergy, DefsCol.UI);

                        GVWndYesNo.Create(stParam, FUNC_ENOUGH_CHARGE_CALLBACK, null, false, true);
                        return true;
                    }
                    GVWndViewBase viewBase = MgrGVApp.GetView();
                    if (viewBase == null)
                    {
                        return true;
                    }
                    // The lock and the hidden view set here stay in place until FUNC_WND_ENEMY's
                    // cancel path, FUNC_BATTLE_COOL_DOWN_CALLBACK, FUNC_BATTLE_END_CALLBACK or
                    // FUNC_WND_BATTLE_RESULT releases them.
                    MgrWnd.LockAdd();
                    GVWndGuildBossView guildBossView = viewBase as GVWndGuildBossView;
                    guildBossView.HideBattle(true);

                    S_FIX_GUILD_BOSS_BOSS fixDataBoss = MgrGVFix.FindDataGuildBossBoss(m_nBossID);
                    S_FIX_GUILD_BOSS_SHIP fixDataShip = (fixDataBoss == null) ? null : MgrGVFix.FindDataGuildBossShip(fixDataBoss.SHIP_ID);

                    if (fixDataBoss == null || fixDataShip == null)
                    {
                        return false;
                    }

                    // The confirm dialog is given ID_WND_ENEMY so that its depart and cancel
                    // commands reach FUNC_WND_ENEMY. The ship's MAX_CREW is passed for both crew
                    // arguments.
                    MgrWnd.CreateSubUI<GVWndBtlConfirm>(
                        new InfoWnd(
                            ID_WND_ENEMY,
                            0, 0, GVWndBtlConfirm.CalcWidth(), GVWndBtlConfirm.CalcGuildBossHeight(), this)
                        {
                            ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
                            PARAM = new GVWPBtlConfirm(m_nBossID, (int)fixDataShip.MAX_CREW, (int)fixDataShip.MAX_CREW),
                            PARAM_SUBUI = new WndParamSubUIC(0, 40, GVWndBtlConfirm.CalcWidth(), GVWndBtlConfirm.CalcHeight())
                        },
                        75);
                    return true;
                }
        }
        return false;
    }

    /// <summary>
    /// Asks for a yes/no confirmation. Yes sends GUILD_BOSS_REFRESH, which leads to
    /// CB_GUILD_BOSS_REFRESH_S and a Rebuild. No does nothing.
    /// </summary>
    protected bool FUNC_BTN_RECHALLENGE(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    string strInitAnnounce = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_RECHALLENGE_CONFIRM);
                    WndParamYesNo stParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strInitAnnounce, DefsCol.UI);

                    GVWndYesNo.Create(stParam, FUNC_RECHALLENGE_CALLBACK_S, FUNC_RECHALLENGE_CALLBACK_F, false, true);
                    return true;
                }
        }

        return false;
    }

    //-----------------------------------------

    protected bool FUNC_WND_ENEMY(int _type, object _param)
    {
        // Cancel undoes the battle start: it closes the confirm dialog, drops the lock and shows
        // the view again.
        if (_type == (int)GVWndBtlConfirm.E_COM.DEPT_CANCEL)
        {
            MgrWnd.FindDestroy(ID_WND_ENEMY);
            MgrWnd.LockDel();

            GVWndViewBase viewBase = MgrGVApp.GetView();
            if (viewBase == null)
            {
                return true;
            }
            GVWndGuildBossView iGuildBossView = viewBase as GVWndGuildBossView;
            iGuildBossView.HideBattle(false);

            return true;
        }

        // Depart sends the battle request for the current ROUND and returns false. The confirm
        // dialog stays open until a battle callback destroys it.
        if (_type == (int)GVWndBtlConfirm.E_COM.DEPT_GO)
        {
            S_SEND_GUILD_BOSS_BATTLE_DATA param = new S_SEND_GUILD_BOSS_BATTLE_DATA();
            param.BATTLE_ROUND = MgrGVPlayer.GUILD_BOSS.ROUND;

            MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_BATTLE, param);
        }

        return false;
    }

    /// <summary>
    /// Yes-branch of the rechallenge dialog; the reply arrives at CB_GUILD_BOSS_REFRESH_S.
    /// </summary>
    protected void FUNC_RECHALLENGE_CALLBACK_S(object _param)
    {
        MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_REFRESH, new JSONPack());
    }

    protected void FUNC_RECHALLENGE_CALLBACK_F(object _param)
    {
        
    }

    //-----------------------------------------

    protected bool FUNC_BTN_RECOVER(int _type, object _param)
    {
        // Opens the energy charge dialog with this window as the third argument. Its close command
        // returns through FUNC_WND_CHARGE_ENERGY.
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    GVChargeGuildBossEnergy.Create(null, null, this);
                    return true;
                }
        }

        return false;
    }

	/// <summary>
	/// After charging, the info area is rebuilt so that the energy point icons reflect the new
	/// ENERGY_NUM.
	/// </summary>
	protected bool FUNC_WND_CHARGE_ENERGY(int _type, object _param)
	{
		switch (_type)
		{
		case (int)GVChargeGuildBossEnergy.E_COM.CLOSE:
			MakeBossInfo();
			return true;
		}
		return false;
	}
	
    /// <summary>
    /// The ready callback is registered right before the request is sent, and its handler reloads
    /// all guild boss state and rebuilds the panel.
    /// </summary>
    protected bool FUNC_BTN_UPDATE(int _type, object _param)
    {
        switch (_type)
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_READY, CB_GUILD_BOSS_READY_S, null);
                    MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_READY, new JSONPack());
                    return true;
                }
        }
        return false;
    }

    protected void FUNC_GOTO_SHOP_CALLBACK(object _param)
    {
        MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
    }

    protected void FUNC_ENOUGH_CHARGE_CALLBACK(object _param)
    {

    }

    /// <summary>
    /// On a successful battle, this closes the confirm dialog, stores the new boss state, water and
    /// defeat time, and opens the result window. The lock from the battle start stays held until
    /// that window closes.
    /// </summary>
    protected bool CB_GUILD_BOSS_BATTLE_S(E_PROTO _proto, object _param)
    {
        MgrWnd.FindDestroy(ID_WND_ENEMY);

        S_RECV_GUILD_BOSS_BATTLE_DATA recv = _param as S_RECV_GUILD_BOSS_BATTLE_DATA;

        MgrGVPlayer.GUILD_BOSS.Init(recv.GET_GUILD_BOSS());
        MgrGVPlayer.STATUS.SetVital(recv.GET_SYNC_WATER());
        MgrGVPlayer.GUILD_BOSS.SetDefeatTime(recv.GUILD_BOSS_DEFEAT_TIME);

        int nBlowW = GVChildGuildBossBattleResultMain.CalcWidth();
        int nBlowH = GVChildGuildBossBattleResultMain.CalcHeight();

        // The result sub UI's frame is taller than the window by the height of the GENERIC_DECO
        // button plus 5 pixels.
        int nStampH = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.GENERIC_DECO) + 5;            //ハンコを押下するボタンのサイズ
        int nStampX = 0;
        int nStampY = 0;

        MgrWnd.CreateSubUI<GVChildGuildBossBattleResultMain>(
            new InfoWnd(ID_WND_BATTLE_RESULT,
                nStampX, nStampY, nBlowW, nBlowH, this)
            {
                CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,

                PARAM = recv,
                PARAM_SUBUI = new WndParamSubUIC(nStampX, nStampY, nBlowW, nBlowH + nStampH, this)
            },
            75);
        return true;
    }

    /// <summary>
    /// Only result codes 45 and 46 produce a message. Any other failure code returns true with no
    /// dialog, leaving the confirm dialog and the lock in place.
    /// </summary>
    protected bool CB_GUILD_BOSS_BATTLE_F(E_PROTO _proto, object _param)
    {
        S_RECV_GUILD_BOSS_BATTLE_DATA recv = _param as S_RECV_GUILD_BOSS_BATTLE_DATA;

        if (recv.PROTO_RESULT == 45) { //まだ挑戦できません サーバーの時間が採用
            string strBattleColddown = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BATTLE_WAITINGTIME);
            WndParamYesNo stParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strBattleColddown, DefsCol.UI);
            GVWndYesNo.Create(stParam, FUNC_BATTLE_COOL_DOWN_CALLBACK, null, false, true);
        }

        // For code 46 the response's boss state is stored first. The dialog's callback then closes
        // the confirm and requests fresh data.
        if (recv.PROTO_RESULT == 46) { //戦闘開始できません　ボスが居ません

        MgrGVPlayer.GUILD_BOSS.Init(recv.GET_GUILD_BOSS()); //guildBossを渡してるから
            string strBattleColddown = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_BATTLE_ERROR);
            WndParamYesNo stParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strBattleColddown, DefsCol.UI);
            GVWndYesNo.Create(stParam, FUNC_BATTLE_END_CALLBACK, null, false, true);
        }

        return true;
    }

    /// <summary>
    /// Closes the confirm dialog and releases the lock taken at battle start, then shows the battle
    /// view again.
    /// </summary>
    protected void FUNC_BATTLE_COOL_DOWN_CALLBACK(object _param)
    {
        MgrWnd.FindDestroy(ID_WND_ENEMY);
        MgrWnd.LockDel();

        GVWndViewBase viewBase = MgrGVApp.GetView();
        if (viewBase == null)
        {
            return;
        }
        GVWndGuildBossView guildBossView = viewBase as GVWndGuildBossView;
        guildBossView.HideBattle(false);
    }

    /// <summary>
    /// Does the same cleanup as the cool-down callback, then re-requests ready data so that
    /// CB_GUILD_BOSS_READY_S reloads the state and rebuilds. With no active view, it returns before
    /// that request.
    /// </summary>
    protected void FUNC_BATTLE_END_CALLBACK(object _param)
    {
        MgrWnd.FindDestroy(ID_WND_ENEMY);
        MgrWnd.LockDel();


        GVWndViewBase viewBase = MgrGVApp.GetView();
        if (viewBase == null)
        {
            return;
        }
        GVWndGuildBossView guildBossView = viewBase as GVWndGuildBossView;
        guildBossView.HideBattle(false);
		
        MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_READY, CB_GUILD_BOSS_READY_S, null);
        MgrGVProtcol.Send(E_PROTO.GUILD_BOSS_READY, new JSONPack());
    }

    /// <summary>
    /// Reloads the full guild boss state and the system data that holds SERVER_TIME, and keeps the
    /// raw response in MgrGVRecv. It recomputes the event, day and boss before Rebuild; if the
    /// event has no fixed data, m_nBossID keeps its old value.
    /// </summary>
    protected bool CB_GUILD_BOSS_READY_S(E_PROTO _proto, object _param)
    {
        S_RECV_GUILD_BOSS_READY_DATA recv = _param as S_RECV_GUILD_BOSS_READY_DATA;

        MgrGVRecv.SetData(E_PROTO.GUILD_BOSS_READY, _param);

        MgrGVPlayer.GUILD_BOSS.Init(recv.GET_GUILD_BOSS());
        MgrGVPlayer.GUILD_BOSS.SetData(recv.EVENT_ID, recv.GUILD_BOSS_DAY, recv.GUILD_TOTAL_POINT);
        MgrGVPlayer.GUILD_BOSS.SetAppointTime(recv.GUILD_APPOINT_TIME);
        MgrGVPlayer.GUILD_BOSS.SetGoldenLeaf(recv.GUILD_GOLDEN_LEAF);
        MgrGVPlayer.GUILD_BOSS.SetDefeatTime(recv.GUILD_BOSS_DEFEAT_TIME);
        MgrGVPlayer.SYSTEM.Init(recv.GET_SYSTEM());

        m_nEventID = MgrGVPlayer.GUILD_BOSS.EVENT_ID;
        m_nDay = MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY;
        S_FIX_GUILD_BOSS_EVENT_INFO EventInfo = MgrGVFix.FindDataGuildBossEventInfo(m_nEventID);
        if (EventInfo != null)
        {
            m_nBossID = EventInfo.GetRoundBossID(m_nDay);
        }

        Rebuild();
        return true;
    }
    protected void FUNC_GUILD_BOSS_COOL_DOWN_CALLBACK(object _param)
    {
        MgrScene.SetNext(6);
    }

    /// <summary>
    /// Applies the result of a rechallenge refresh: the boss state, appointment time, golden leaf
    /// and system data, then Rebuild re-derives the stage. The event, day and boss ID are
    /// unchanged.
    /// </summary>
    protected bool CB_GUILD_BOSS_REFRESH_S(E_PROTO _proto, object _param)
    {
        S_RECV_GUILD_BOSS_REFRESH_DATA recv = _param as S_RECV_GUILD_BOSS_REFRESH_DATA;

        MgrGVPlayer.GUILD_BOSS.Init(recv.GET_GUILD_BOSS());
        MgrGVPlayer.GUILD_BOSS.SetAppointTime(recv.APOINT_TIME);
        MgrGVPlayer.GUILD_BOSS.SetGoldenLeaf(recv.GUILD_GOLDEN_LEAF);
        MgrGVPlayer.SYSTEM.Init(recv.GET_SYSTEM());

        Rebuild();
        return true;
    }

	/// <summary>
	/// Closing the result window releases the lock held since the battle started, restores the view
	/// and rebuilds with the updated HP and defeat time. With no active view it returns before
	/// Rebuild.
	/// </summary>
	protected bool FUNC_WND_BATTLE_RESULT(int _type, object _param)
	{
		if (_type == (int)GVChildGuildBossBattleResultMain.E_COM.CLOSE)
		{
			MgrWnd.FindDestroy(ID_WND_BATTLE_RESULT);
			MgrWnd.LockDel();

			GVWndViewBase viewBase = MgrGVApp.GetView();
			if (viewBase == null)
			{
				return true;
			}
			GVWndGuildBossView guildBossView = viewBase as GVWndGuildBossView;
			guildBossView.HideBattle(false);
			
			Rebuild();
			return true;
		}
		return false;
	}
}
