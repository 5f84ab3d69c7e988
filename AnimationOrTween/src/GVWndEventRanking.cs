/*
 * Builds a 923×515 event ranking window that shows one of six views: the overall player ranking,
 * today's or earlier daily rankings, guild rank, guild reward or friend ranking, picked by the
 * TYPE in the GVWPEventRanking parameter. OnCreate stores that type in m_eType, draws the shared
 * tab row and back button through MakeCommonBtn, then calls one Make* builder. Each builder lays
 * out labels and a background frame and hands a padded list of GVSPItemEvent rows to a child list
 * window. Tab handlers post E_COM commands to this window's ID. Reward buttons send an
 * EVENT_ACTION request whose success callback updates player state and opens a completion modal.
 */
using UnityEngine;
using System.Collections.Generic;

// REVIEW:CONST_ON_GUI:INNER_SIZE

// イベント用ランキング画面
public class GVWndEventRanking : WndBase
{
    // 表示する勢力の順位
    public const int SHOW_TODAY = 7;
    public const int SHOW_PREVIOUS = 4;
    /// <summary>
    /// SHOW_MAX is both the visible row count passed to the player reward list and the minimum
    /// number of rows MakeRankingRewardList fills, so a short reward table is padded with blank
    /// rows up to 3.
    /// </summary>
    public const int SHOW_MAX = 3;
    public const int SHOW_GUILDRANK = 3;
    /// <summary>
    /// SHOW_GUILDREWARD plays the same role for the guild reward list in
    /// MakeGuildRankingRewardList: 3 visible rows, with blank rows padded in when fewer rewards
    /// exist.
    /// </summary>
    public const int SHOW_GUILDREWARD = 3;

    // 各ボタン
    public enum E_COM
    {
        /// <summary>
        /// Values here are command codes sent with PostCommand to this window's ID. Because INVALID
        /// is 22, the members that follow count up from it: NORMAL is 23, TODAY 24, PREVIOS 25,
        /// GUILD_RANK 26, GUILD_REWARD 27 and FRIEND 28.
        /// </summary>
        INVALID       = 22,                               // 無効

        NORMAL,                                           // イベント総合ランキングに移行
        TODAY,                                            // 本日のイベントランキングに移行
        PREVIOS,                                          // 前日以前のイベントランキングに移行
        GUILD_RANK,                                       // 勢力順位
        GUILD_REWARD,                                     // 勢力報酬


        FRIEND,
    };


    // コンストラクタ
    public GVWndEventRanking()
    {

    }

	// 初期化
	public void Start()
    {
        base.Start();
    }

	// 更新
	public void Update()
    {
        base.Update();
    }

    // 生成
    public override void OnCreate()
    {
        // The parameter supplies both the view type and the event being shown; later builders and
        // the reward handlers read it again through GetParam.
        GVWPEventRanking work = GetParam<GVWPEventRanking>();

        // タイプ保存
        m_eType = work.TYPE;

        // 共通ボタン
        MakeCommonBtn();

        // 表示内容
        switch (m_eType)
        {
            case E_TYPE.NORMAL:
                MakeNormal();
                break;
            case E_TYPE.TODAY:
                MakeToday();
                break;
            case E_TYPE.PREVIOUS:
                MakePrevious();
                break;
            case E_TYPE.GUILD_RANK:
                MakeGuildRank();
                break;
            case E_TYPE.GUILD_REWARD:
                MakeGuildReward();
                break;
            case E_TYPE.FRIEND:
                MakeFriendList();
                break;
        }

        // The base class is called only after all child labels, frames and lists exist.
        base.OnCreate();
    }

	// ウインドウ幅計算
	public static int CalcWidth()
	{
		// A fixed width, also used by MakeCommonBtn to place the back button through
		// GVWndComBtn.ComX.
		return 923;
	}
    
	// ウインドウ高さ計算
	public static int CalcHeight()
	{
		// A fixed height, used with CalcWidth to place the back button through GVWndComBtn.ComY.
		return 515;
	}

    // -------------------------------------------------------

    // 共通ボタン
    protected void MakeCommonBtn()
    {
        // ラベル
        string[] names = new string[]
		{
            // REVIEW:TEXT:イベント総合
            MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_OVERALL),
            // REVIEW:TEXT:本日
            MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_TODAY),
            // REVIEW:TEXT:前日以前
            MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_BEFORE),
            // REVIEW:TEXT:イベント順位
            MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GUILDRANK_GUILDORDER),
            // REVIEW:TEXT:イベント報酬
            MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GUILDRANK_GUILDREWARD),
            // REVIEW:TEXT:友達ランキング
            MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RANKING_FRIEND),

		};

        // ID
        int[] ids = new int[]
		{
            ID_TAB_NORMAL,
            ID_TAB_TODAY,
            ID_TAB_PREVIOUS,
            ID_TAB_GUILD_RANK,
            ID_TAB_GUILD_REWARD,
            ID_TAB_FRIEND
		};

        // コールバック
		CmdTable[] cmds = new CmdTable[]
		{
            new CmdTable( FUNC_BTN_NORMAL ),
            new CmdTable( FUNC_BTN_TODAY ),
            new CmdTable( FUNC_BTN_PREVIOUS ),
            new CmdTable( FUNC_BTN_GUILD_RANK ),
            new CmdTable( FUNC_BTN_GUILD_REWARD ),
            new CmdTable( FUNC_BTN_FRIEND ),
        };

        // X座標
        int[] coms_x = new int[]
		{
			17,
			195,
			372,
			549,
			726,
            549,
        };

        // Y座標
        int coms_y = 8;
        
        // The names, ids, cmds and coms_x arrays are parallel and ordered like E_TYPE (NORMAL=0 …
        // FRIEND=5), so index i is both an array slot and a view type that can be compared with
        // (int)m_eType.
        GVWPEventRanking work = GetParam<GVWPEventRanking>();
        for (int i = 0; i < ids.Length; ++i)
        {
            // GLOBAL_CATE events drop the guild rank and guild reward tabs (indices 3 and 4), and
            // all other events drop the friend tab (index 5). Because both cases never show
            // together, the friend tab reuses x=549, the slot the guild rank tab would use.
            if (work.EVENT.TYPE == E_EVENT_TYPE.GLOBAL_CATE)
            {
                if (i == (int)E_TYPE.GUILD_RANK || i == (int)E_TYPE.GUILD_REWARD) continue;
            }
            else
            {
                if (i == (int)E_TYPE.FRIEND) continue;
            }
            

            // Any window still holding this tab's ID is destroyed before the tab is rebuilt, so
            // calling this method again does not stack duplicate buttons.
            MgrWnd.FindDestroy(ids[i]);

            // フレームボタン
            string name = names[i];
            InfoWnd infoCommon = new InfoWnd(ids[i], coms_x[i], coms_y, 0, 0, this);
            // The tab is created as a SLAVE child of this window with a 175×50 generic tab button
            // and an 18-point font label.
            infoCommon.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, name, MgrSystem.FS_W18);
            param.SetSize(175, 50);
            infoCommon.PARAM = param;

            // フレームボタン
            GVWndComBtn btnCommon = GVWndComBtn.CreateFunc(infoCommon);
            // The collider is widened on one axis only: the x scale is 1 and the y scale is 1.5.
            btnCommon.ExpandColSize(1f, 1.5f);

            // The branches are checked in order, so the tab for the current view is always
            // disabled, even when its own data checks would pass. Tabs for the other views are
            // disabled only when their data is missing.
            if (i == (int)m_eType)
            {
                btnCommon.SetEnable(false, true);
            }
            else if (i == (int)E_TYPE.TODAY)
            {
                // The today tab is disabled when there are no names for today or when the first
                // event in EVENT_LIST, not necessarily the parameter's EVENT, is outside its term.
                if (MgrGVPlayer.EVENT_LIST.NAME_TODAY.Count == 0 || !MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().IsEventTerm())
                {
                    btnCommon.SetEnable(false, true);
                }
            }
            else if (i == (int)E_TYPE.PREVIOUS)
            {
                // The earlier-days tab needs at least one previous-day name and the first listed
                // event to have begun.
                if (MgrGVPlayer.EVENT_LIST.NAME_PREV.Count == 0 || !MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().IsAfterBegin())
                {
                    btnCommon.SetEnable(false, true);
                }
            }
            else if (i == (int)E_TYPE.GUILD_RANK)
            {
                // The guild rank tab also requires the player to be in a guild. The guild reward
                // tab (index 4) has no data check, so it is disabled only when it is the current
                // view.
                if (!MgrGVPlayer.GUILD.IsJoin() || MgrGVPlayer.EVENT_LIST.GUILDRANK_NAME.Count == 0 || !MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().IsAfterBegin())
                {
                    btnCommon.SetEnable(false, true);
                }
            }

            // The command is registered even for disabled tabs, so the handler stays bound to the
            // ID whatever state the tab is in.
            RegCommand(ids[i], cmds[i]);
        }

        // 戻る
        int x = GVWndComBtn.ComX( CalcWidth(), 7 , 0 );
		// The back button's position is derived from the fixed window size, so changing CalcWidth
		// or CalcHeight moves it too.
		int y = GVWndComBtn.ComY( CalcHeight() );      // 戻る
		InfoWnd btnclose = new InfoWnd(ID_BTN_CLOSE, x, y, 0, 0, this);
        // REVIEW:TEXT:戻る
        string ret = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
        btnclose.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, ret);
        GVWndComBtn.CreateFunc(btnclose);

        // The back button closes the modal directly through FUNC_BTN_CLOSE instead of posting an
        // E_COM command.
        RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
    }
    
    // 通常
    protected void MakeNormal()
    {
        // パラメータ
        GVWPEventRanking work = GetParam<GVWPEventRanking>();
        // The overall view reads rank, score and reward state from the parameter's EVENT, while
        // the top-player row below reads from MgrGVPlayer.EVENT_LIST.
        S_INFO_EVENT ev = work.EVENT;

        // タイトル
        // REVIEW:TEXT:スコア合計
        string title = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_TOTALPOINT);
        // REVIEW:CONST_ON_GUI:Y_TITLE
        InfoWndLbl info_title = new InfoWndLbl(title, DefsCol.UI, 462, Y_TITLE, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        // The title is centered on x=462 with a 24-point font, the same as in every other view.
        MgrWnd.CreateLbl(info_title);

        // 報酬ボタン
        string label;
        // REWARD_RANKING_TAKEN sets both the button text here and, below, whether the button is
        // disabled, so a claimed reward shows as "received" and cannot be pressed again.
        if (ev.REWARD_RANKING_TAKEN) {
            // REVIEW:TEXT:報酬受取済
            label = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_GOTREWARD);
        } else {
            // REVIEW:TEXT:報酬受取
            label = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON);
        }
        int btn_x = 771;
        int btn_y = 98;
        int btn_width = 128;
        int btn_height = 45;
        // The reward button uses ID_BTN_REWARD_GET, which CB_REWARD_S looks up with MgrWnd.Find to
        // disable it after a successful claim.
        GVWndIconLblBtn btn_reward = GVWndIconLblBtn.CreateFunc( new IWBtnBtn( ID_BTN_REWARD_GET, 1, btn_x, btn_y, btn_width, btn_height, this ){TITLE=label, PARAM=0} ) as GVWndIconLblBtn;
        if (ev.REWARD_RANKING_TAKEN) {
            btn_reward.SetEnable(false, true);
        }
        // Hiding is separate from disabling, so an event that should not show its reward hides the
        // button whether or not it was taken.
        if (!ev.IsShowReward()) {
            btn_reward.Hide();
        }

        // REVIEW:TINKERER
        btn_x = X_DETAIL_BTN;
        // The reward detail button takes its size and position from fields instead of locals; its
        // handler opens the officer reward list.
        btn_y = Y_DETAIL_BTN;
        btn_width = W_DETAIL_BTN;
        btn_height = H_DETAIL_BTN;
        // REVIEW:TEXT:報酬国家
        GVWndIconLblBtn detail = (GVWndIconLblBtn)GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_REWARD_DETAIL, 1, btn_x, btn_y, btn_width, btn_height, this) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANKING_REWARD_OFFICER), PARAM = 0 });

        // 総合順位
        int rank = ev.RANK_TOTAL;

        // 総合スコア
        int point = ev.POINT_TOTAL;
        
        // REVIEW:TEXT:現在の順位：
        string rank_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_3);     // ランキング文字
        // REVIEW:TEXT:{0} 位
        string rank_label2 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, rank); // ランキング数値
        // A rank of 0 is shown as "-" rather than as a zero rank.
        if (rank == 0) rank_label2 = "-";

        // REVIEW:TEXT:獲得スコア： 
        string point_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(point));// ランキングスコア

        // 総合順位更新時間(毎時　x時00分00秒更新)
        string time_update = MgrGVUpdateTime.Inst.GetUpdateTime(E_SYS_TIME_MANAGE.EVENT_PLAYER_HOURLY).m_rUpdateTime.ToString("HH:mm:ss"); 
        // REVIEW:TEXT: x時00分00秒更新
        string label1_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, time_update); // 総合順位更新時間ラベル

        // ポイント集計時間(0時0分0秒開始)
        string time_calc = MgrGVUpdateTime.Inst.GetInitTime().ToString("HH:mm:ss");
        // REVIEW:TEXT: 0時0分0秒開始
        string label2_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, time_calc); // ポイント集計時間ラベル

        // 1位集計スコア更新時間0時0分0秒更新
        string time_calc_same = MgrGVUpdateTime.Inst.GetInitTime().ToString("HH:mm:ss");
        // REVIEW:TEXT: 0時0分0秒更新
        string label3_label1 = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, time_calc_same ); // 集計時間ラベル
        
        // REVIEW:CONST_ON_GUI:X
        int x1 = 43;
        // x2 and x4 are right-aligned anchors (pivot RIGHT) for the rank number and the score. x1,
        // x3 and x5 are left edges for the texts that precede or follow them.
        int x2 = 233;
        int x3 = 237;    // NOTE : かなり適当
        int x4 = 599;
        int x5 = 602;

        // REVIEW:CONST_ON_GUI:Y
        int y = 110;
        
        // X座標：ラベル１
        InfoWndLbl info_rank1 = new InfoWndLbl(rank_label1, DefsCol.UI, x1, y, MgrSystem.FS_W16, this);
        // X座標：ラベル２
        InfoWndLbl info_rank2 = new InfoWndLbl(rank_label2, DefsCol.UI, x2, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        // X座標：ラベル３
        InfoWndLbl info_label1 = new InfoWndLbl(label1_label1, DefsCol.UI, x3, y, MgrSystem.FS_W16, this);
        // X座標：ラベル４
        InfoWndLbl info_point = new InfoWndLbl(point_label1, DefsCol.UI, x4, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        // X座標：ラベル５
        InfoWndLbl info_label3 = new InfoWndLbl(label2_label1, DefsCol.UI, x5, y, MgrSystem.FS_W16, this);

        // The five labels in the player's row are created together after all their texts and
        // positions are set, all on y=110.
        MgrWnd.CreateLbl(info_rank1);
        MgrWnd.CreateLbl(info_rank2);
        MgrWnd.CreateLbl(info_label1);
        MgrWnd.CreateLbl(info_point);
        MgrWnd.CreateLbl(info_label3);
        
        // 背景フレーム
        int frame_x = 27;
        int frame_y = 99;
        int frame_w = 739;
        int frame_h = 38;
        InfoWnd infoFrameLrg = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, frame_x, frame_y, frame_w, frame_h, this);
        // This 739×38 frame at (27, 99) sits behind the row of labels at y=110.
        MgrWnd.CreateWindow<WndColNull>(infoFrameLrg);

        // トップ順位保持時　「NN位：　xxxxxx」(xhh:mm:ss更新)
        if (MgrGVPlayer.EVENT_LIST.TOP_PLAYER_POINT > 0) {
            // REVIEW:TEXT:現在1位!：
            string highest_rank_label_rank = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_COMEVENT_CURRENT_RANK, 1);  // 最高順位ラベル
            // REVIEW:CONST_ON_GUI:Y
            InfoWndLbl info_highest_rank_rank = new InfoWndLbl(highest_rank_label_rank, DefsCol.UI, X_TOP_LBL, Y_TOP_INFO, MgrSystem.FS_W16, this);
            // The top-player row appears only while TOP_PLAYER_POINT is above zero. Its rank text
            // is formatted with 1, and its name and score come from EVENT_LIST.
            InfoWndLbl info_highest_rank_name = new InfoWndLbl(MgrGVPlayer.EVENT_LIST.TOP_PLAYER_NAME, DefsCol.UI, X_TOP_NAME, Y_TOP_INFO, MgrSystem.FS_W16, this);
            InfoWndLbl info_highest_rank_point = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(MgrGVPlayer.EVENT_LIST.TOP_PLAYER_POINT)), DefsCol.UI, XR_TOP_POINT, Y_TOP_INFO, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
            InfoWndLbl info_highest_rank_label = new InfoWndLbl(label3_label1, DefsCol.UI, XR_CALC_DATE_TOP_POINT, Y_TOP_INFO, MgrSystem.FS_W16, this);
            MgrWnd.CreateLbl(info_highest_rank_rank);
            MgrWnd.CreateLbl(info_highest_rank_name);
            MgrWnd.CreateLbl(info_highest_rank_point);
            MgrWnd.CreateLbl(info_highest_rank_label);

            // 背景フレーム
            InfoWnd infoFrameHighest = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 27, 141, 739, 38, this);
            // A second frame of the same size is placed 42 px lower, at y=141, behind the
            // top-player row at y=152.
            MgrWnd.CreateWindow<WndColNull>(infoFrameHighest);
        }

        // 順位報酬一覧
        MakeRankingRewardList();

        // 各プロトコル
        RegCommand(ID_BTN_REWARD_GET, new CmdTable(FUNC_BTN_REWARD_GET));
        // Both reward buttons are bound here, so they exist only in the overall view;
        // MakeGuildReward registers ID_BTN_REWARD_GET again with the guild reward handler.
        RegCommand(ID_BTN_REWARD_DETAIL, new CmdTable(FUNC_BTN_REWARD_DETAIL));
    }

    // 本日
    protected void MakeToday()
    {
        // タイトル
        // REVIEW:TEXT:本日のスコア集計
        string title = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_TODAY_TITLE);
        // REVIEW:CONST_ON_GUI:Y_TITLE
        InfoWndLbl info_title = new InfoWndLbl(title, DefsCol.UI, 462, Y_TITLE, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        // The today view reads its rank, score and league from the static EVENT_LIST rather than
        // from the parameter.
        MgrWnd.CreateLbl(info_title);

        // 本日のランキングを取得
        int rank = MgrGVPlayer.EVENT_LIST.RANK_TODAY;

        // 本日のスコアを計算して獲得
        int point = MgrGVPlayer.EVENT_LIST.GetDailyPointToday();
        // The league picks the ranker title message below and is also passed to each row and to
        // the trailing alert in MakeDailyRankingList.
        int league = MgrGVPlayer.EVENT_LIST.LEAGUE_TODAY;

        // REVIEW:TEXT:現在の順位：
        string rank_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_3);     // ランキング文字
        // REVIEW:TEXT:{0} 位
        string rank_label2 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, rank); // ランキング数値
        // REVIEW:TEXT:UI_TEXT_0045 0025 {0} ランカー
		string league_label = MgrGVFix.GetMes((E_SYS_MES.Event_MSG_EVENT_DAIRY_RANKER_IX - Mathf.Max (league - 1, 0)));
        // Here the rank shows "-" when today's score is 0, regardless of the rank value, whereas
        // the overall view tests the rank itself.
        if (point == 0) rank_label2 = "-";
        
        // REVIEW:TEXT:獲得スコア： 
        string point_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(point));// ランキングスコア

        // ポイント集計時間(0時0分0秒開始)
        string time_calc = MgrGVUpdateTime.Inst.GetInitTime().ToString("HH:mm:ss");
        // REVIEW:TEXT: 0時0分0秒開始
        string label1_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, time_calc); // ポイント集計時間ラベル

        // REVIEW:CONST_ON_GUI:X
        int x1 = X_RANKING_LBL_TODAY;
        int x2 = XR_RANKING_TODAY;
		// The today row uses field-defined anchors; XR_POINT_TODAY and XR_CALC_DATE_TODAY are both
		// 632, so the score ends where the time text starts.
		int x3 = X_LEAGUE_TODAY;
        int x4 = XR_POINT_TODAY;
        int x5 = XR_CALC_DATE_TODAY;
        // REVIEW:CONST_ON_GUI:Y
        int y = Y_SELF_INFO;

        // X座標：ラベル１
        InfoWndLbl info_rank1 = new InfoWndLbl(rank_label1, DefsCol.UI, x1, y, MgrSystem.FS_W16, this);
        // X座標：ラベル２
        InfoWndLbl info_rank2 = new InfoWndLbl(rank_label2, DefsCol.UI, x2, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		// The ranker title message is chosen by offsetting the E_SYS_MES value: league 0 or 1
		// gives Event_MSG_EVENT_DAIRY_RANKER_IX itself, while league 3 gives the member two places
		// before it. League values therefore map to messages that sit directly below RANKER_IX in
		// the enum.
		InfoWndLbl info_league = new InfoWndLbl(league_label, DefsCol.UI, x3, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        // X座標：ラベル３
        InfoWndLbl info_point = new InfoWndLbl(point_label1, DefsCol.UI, x4, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        // X座標：ラベル４
        InfoWndLbl info_label1 = new InfoWndLbl(label1_label1, DefsCol.UI, x5, y, MgrSystem.FS_W16, this);

        MgrWnd.CreateLbl(info_rank1);
        MgrWnd.CreateLbl(info_rank2);
		MgrWnd.CreateLbl(info_league);
        MgrWnd.CreateLbl(info_point);
        MgrWnd.CreateLbl(info_label1);

        // 背景フレーム
        // REVIEW:CONST_ON_GUI:FRAME
        int frame_x = 108;
        int frame_y = 99;
        int frame_w = 703;
        int frame_h = 40;
        // This frame is narrower and further right than the overall view's (108, 703 wide) to
        // match the today label anchors.
        InfoWnd infoFrameLrg = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, frame_x, frame_y, frame_w, frame_h, this);
        MgrWnd.CreateWindow<WndColNull>(infoFrameLrg);

        // 総合順位リスト
        MakeDailyRankingList();
    }

    // 前日以前
    protected void MakePrevious()
    {
        // タイトル
        // REVIEW:TEXT:前日以前のスコア集計
        string title = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_DAIRY_BEFORE_TITLE);           // 前日以前のスコア集計ラベル
        // REVIEW:CONST_ON_GUI:Y_TITLE
        InfoWndLbl info_title = new InfoWndLbl(title, DefsCol.UI, 462, Y_TITLE, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        // The earlier-days view has no personal score row; instead it shows one daily reward slot
        // per REWARD_FLAG entry, then the previous-day ranking.
        MgrWnd.CreateLbl(info_title);

        // 前日以前ランキング
        for (int i = 0, cnt = MgrGVPlayer.EVENT_LIST.REWARD_FLAG.Length; i < cnt; ++i)
        {
            // Slots are spaced 102 px apart, starting 51*cnt left of 464. With cnt=3 they start at
            // 311, 413 and 515, so the row spans 311 to 617, centered on 464 when each slot is 102
            // wide. PARAM is the 1-based day index.
            MgrWnd.CreateWindow<GVChildEventRankingRewardDaily>(new InfoWnd(464 - (cnt * 51) + (i * 102), 101, GVChildEventRankingRewardDaily.CalcWidth(), GVChildEventRankingRewardDaily.CalcHeight(), this) { PARAM = i + 1 });
        }

        // 総合順位リスト
        MakeDailyRankingList();
    }

    // 順位報酬リスト
    protected void MakeRankingRewardList()
    {
        // パラメータ
        GVWPEventRanking work = GetParam<GVWPEventRanking>();
        // The reward table is built from fixed data filtered by the parameter event's EVENT_ID.
        S_INFO_EVENT ev = work.EVENT;

        // ラベル
        // REVIEW:CONST_ON_GUI:X,Y ラベル
        InfoWndLbl info_reward = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER), DefsCol.UI, XM_REWARD_RANKING, Y_REWARD, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        // Column headers for rank and reward are centered on x=142 and x=543 above the list at
        // y=234.
        InfoWndLbl info_articles = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD), DefsCol.UI, XM_REWARD, Y_REWARD, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl(info_reward);
        MgrWnd.CreateLbl(info_articles);

        // リスト
        int list_width = 257;

        int list_x = X_REWARD_LIST;
        int list_y = Y_REWARD_LIST;
        // LIM_MAX = INFO_SELITEM_ON_LIST	3つ表示
        int list_con_width = GVChildListEvent.CalcWidth(list_width);
        // The child list's outer size comes from the row width 257 and the 3 visible rows in
        // SHOW_MAX.
        int list_con_height = GVChildListEvent.CalcHeight(list_width, SHOW_MAX);
        InfoWnd infoList = new InfoWnd(ID_CHILD_LIST, list_x, list_y, list_con_width, list_con_height, this);

        // CHILD_LIST作成
        List<GVSPItemEvent> itemList = new List<GVSPItemEvent>();

        // 幅いっぱいの枠に入る
        List<S_FIX_EVENT_RANKING_REWARD> data = new List<S_FIX_EVENT_RANKING_REWARD>();
        // GetEventArray fills data through the ref argument; each reward record becomes one
        // non-interactive row keyed by its ID.
        MgrGVFix.GetArrayEventRankingReward().GetEventArray( ev.EVENT_ID, ref data );
        foreach (S_FIX_EVENT_RANKING_REWARD a in data) {
            GVSPItemEvent item = new GVSPItemEvent( a.ID, list_width );
            item.SetEnable( false );
            itemList.Add( item );
        }


        // テーブル埋め
        for (int j = itemList.Count; j < SHOW_MAX; j++)
        {
            // Blank rows with ID 0 pad the table up to SHOW_MAX. With one reward record, two blank
            // rows are added; with three or more, none are added and the list can scroll.
            GVSPItemEvent item = new GVSPItemEvent(0, list_width);
            item.SetEnable(false);
            itemList.Add(item);
        }

        // CHILD_LIST設定
        infoList.PARAM = new GVSPListEvent(SHOW_MAX, itemList.Count, itemList, list_width);

        // CHILD_LIST表示
        MgrWnd.CreateWindow<GVChildListEvent>(infoList);
    }

    // 本日ランキングリスト
    protected void MakeDailyRankingList()
    {
        // The same method serves both the today and earlier-days views; every list, rank and alert
        // source below switches on this flag.
        bool today = (m_eType == E_TYPE.TODAY);

        // リスト
        int list_y = 24;

        // 各タイトルのラベル
        int label_X = 53;
        // The headers sit 34 px higher for today, because the earlier-days view uses the space
        // above for the daily reward slots.
        int label_y = today ? 181 : 215;

        int label_x1 = 178;
        int label_x2 = 358;
        int label_x3 = 673;

		//ランキング
		// REVIEW:TEXT:ランキング
		string ranking = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER);
        InfoWndLbl info_rank = new InfoWndLbl(ranking, DefsCol.UI, label_X, label_y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(info_rank);

		//プレイヤー名
		// REVIEW:TEXT:プレイヤー名
		string uname = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05);
		InfoWndLbl info_uname = new InfoWndLbl(uname, DefsCol.UI, label_x1, label_y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(info_uname);

		//獲得ポイント
		// REVIEW:TEXT:獲得スコア
		string point = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT,string.Empty);
		InfoWndLbl info_point = new InfoWndLbl(point, DefsCol.UI, label_x2, label_y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(info_point);

		//報酬
		// REVIEW:TEXT:報酬
		string result = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD);
		InfoWndLbl info_result = new InfoWndLbl(result, DefsCol.UI, label_x3, label_y, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(info_result);


        // These are the visible row counts passed to the list: 7 for today and 4 for earlier days,
        // the same values as SHOW_TODAY and SHOW_PREVIOUS.
        int label2_height = today ? 7 : 4;
        int label2_width = 513;
        int label2_x = 23;


		int list2_width = GVChildListEventDaily.CalcWidth(label2_width);
        // The container is 286 px tall for today and 252 px for earlier days, one pixel less than
        // the listed round figures.
        int list2_height = today ? (287 - 1) : (253 - 1);    // TODAYなら下に一行空きをつくりたい　T_T

        // InfoWndB is used here instead of InfoWnd, unlike the other child lists in this window.
        InfoWnd infoList = new InfoWndB(ID_CHILD_LIST, label2_x, list_y, list2_width, list2_height, this);

        // CHILD_LIST作成
        List<GVSPItemEvent> itemList = new List<GVSPItemEvent>();

        // ランキング情報をアイテムリストにして入れ込む
        List<string> name_list = today ? MgrGVPlayer.EVENT_LIST.NAME_TODAY : MgrGVPlayer.EVENT_LIST.NAME_PREV;
        // The name and point lists must be parallel; point_list needs at least as many entries as
        // name_list, since it is indexed by the same n.
        List<int> point_list = today ? MgrGVPlayer.EVENT_LIST.POINT_TODAY : MgrGVPlayer.EVENT_LIST.POINT_PREV;
		int pt = today ? MgrGVPlayer.EVENT_LIST.RANK_TODAY : MgrGVPlayer.EVENT_LIST.RANK_PREV;
		int rank_up = today ? MgrGVPlayer.EVENT_LIST.GetRankUpNumToday() : MgrGVPlayer.EVENT_LIST.GetRankUpNumPrev();
		int rank_down = today ? MgrGVPlayer.EVENT_LIST.GetRankDownNumToday() : MgrGVPlayer.EVENT_LIST.GetRankDownNumPrev();
		// rank_up and rank_down are row counts from the top and bottom of the list, used to place
		// the promotion and demotion alert rows.
		int league = today ? MgrGVPlayer.EVENT_LIST.LEAGUE_TODAY : MgrGVPlayer.EVENT_LIST.GetLeaguePrev();
		// _height adds up the height of every row actually added, alert and padding rows included,
		// and is handed to the list through SetDailyHeight.
		int _height = 0;
        for (int n = 0; n < name_list.Count; ++n)
        {
			// A promotion alert is inserted before the row at index rank_up. With rank_up 5, it
			// goes between the 5th and 6th players. rank_up 0 adds nothing, because of the n != 0
			// test.
			if (n == rank_up && n != 0) {
				GVSPItemEvent item2 = new GVSPItemEvent(0, label2_width);
                item2.SetRankingAlert(GVSPItemEvent.E_RANKING_ALERT.RANK_UP, rank_up);
                item2.SetEnable(false);
				_height += GVSelItemEvent.CalcHeight(512, true);
                itemList.Add(item2);
			} else if (name_list.Count >= 10 && n == name_list.Count - rank_down) {
				GVSPItemEvent item2 = new GVSPItemEvent(0, label2_width);
                item2.SetRankingAlert(GVSPItemEvent.E_RANKING_ALERT.RANK_DOWN, rank_down);
                item2.SetEnable(false);
				_height += GVSelItemEvent.CalcHeight(512, true);
                itemList.Add(item2);
			}
            GVSPItemEvent item = new GVSPItemEvent(n + 1, label2_width);
            // Each player row gets its 1-based rank as its ID, and is marked as the player's own
            // when pt equals that rank.
            item.SetName(name_list[n], (ulong)point_list[n], pt == n + 1);
			item.SetLeague(league);
			item.SetEnable(false);
			_height += GVSelItemEvent.CalcHeight(512, false);
            itemList.Add(item);
        }
		// When the league is above 1, a zero-count demotion alert row is appended after every
		// player row.
		if (league > 1) {
			GVSPItemEvent item2 = new GVSPItemEvent(0, label2_width);
			item2.SetRankingAlert(GVSPItemEvent.E_RANKING_ALERT.RANK_DOWN_ZERO, 0);
			item2.SetEnable(false);
			_height += GVSelItemEvent.CalcHeight(512, true);
			itemList.Add(item2);
		}

        // テーブル埋め
        for (int j = itemList.Count; j < label2_height; j++)
        {
            GVSPItemEvent item = new GVSPItemEvent(0, label2_width);
            item.SetEnable(false);
            _height += GVSelItemEvent.CalcHeight(512, true);
            itemList.Add(item);
        }

        // CHILD_LIST設定
        GVSPListEvent param = new GVSPListEvent(label2_height, itemList.Count, itemList, label2_width);
        // The summed height is set before the parameter is attached to the window info, so the
        // list sees it when it is created.
        param.SetDailyHeight(_height);
        infoList.PARAM = param;

        // CHILD_LIST表示
        MgrWnd.CreateWindow<GVChildListEventDaily>(infoList);
    }

    // 勢力順位リスト
    protected void MakeGuildRankingList()
    {
        // タイトル
        // REVIEW:TEXT:順位
        string rank = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER);
        // REVIEW:CONST_ON_GUI:X_GUILD_RANK_RANK
        InfoWndLbl info_rank = new InfoWndLbl(rank, DefsCol.UI, X_GUILD_RANK_RANK, Y_GUILD_RANK, MgrSystem.FS_W16, this);
        // The column headers for rank, guild name, score and reward share Y_GUILD_RANK=190, above
        // the list at y=214.
        MgrWnd.CreateLbl( info_rank );
        
        // REVIEW:TEXT:勢力名
        string name = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GUILDRANK_NAME);
        // REVIEW:CONST_ON_GUI:X_GUILD_RANK_GUILDNAME
        InfoWndLbl info_name = new InfoWndLbl(name, DefsCol.UI, X_GUILD_RANK_GUILDNAME, Y_GUILD_RANK, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl( info_name );
        
        // REVIEW:TEXT:スコア
        string point = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT,string.Empty);
        // REVIEW:CONST_ON_GUI:X_GUILD_RANK_POINT
        InfoWndLbl info_point = new InfoWndLbl(point, DefsCol.UI, X_GUILD_RANK_POINT, Y_GUILD_RANK, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl( info_point );
        
        // REVIEW:TEXT:報酬
        string reward = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD);
        // REVIEW:CONST_ON_GUI:X_GUILD_RANK_REWARD
        InfoWndLbl info_reward = new InfoWndLbl(reward, DefsCol.UI, X_GUILD_RANK_REWARD, Y_GUILD_RANK, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl( info_reward );

        // リスト
        int list_height = 3;
        int list_width = 32;
        // REVIEW:CONST_ON_GUI:X,Y
        int list_x = X_GUILD_RANK_LIST;
        int list_y = Y_GUILD_RANK_LIST;
        int list_con_width = GVChildListEvent.CalcWidth(list_width);
        // This list shows 3 visible rows with row width 32; the same width is passed to each row
        // item.
        int list_con_height = GVChildListEvent.CalcHeight(list_width, list_height);
        InfoWnd infoList = new InfoWnd(ID_CHILD_LIST, list_x, list_y, list_con_width, list_con_height, this);

        // CHILD_LIST作成
        List<GVSPItemEvent> itemList = new List<GVSPItemEvent>();

        // ランキングをアイテムリストにして入れ込む
		List<string> guild_list = MgrGVPlayer.EVENT_LIST.GUILDRANK_NAME;
        List<ulong> point_list = MgrGVPlayer.EVENT_LIST.GUILDRANK_POINT;
        List<int> rank_list = MgrGVPlayer.EVENT_LIST.GUILDRANK_RANK;
		// The player's guild is highlighted by comparing GUILDRANK_MYRANK with each entry's rank
		// value, not with its position, so the row follows the rank data even when positions and
		// ranks differ.
		int pt = MgrGVPlayer.EVENT_LIST.GUILDRANK_MYRANK;
		for (int n = 0; n < guild_list.Count; ++n)
        {
            // Guild rows use the three-argument constructor: position n+1 plus the rank taken from
            // rank_list. rank_list and point_list must be at least as long as guild_list.
            GVSPItemEvent item = new GVSPItemEvent(n + 1, rank_list[n], list_width);
            item.SetName(guild_list[n], point_list[n], pt == rank_list[n]);
            item.SetEnable(false);
            itemList.Add(item);
        }

        // テーブル埋め
        for (int j = itemList.Count; j < list_height; j++)
        {
            // Blank rows pad the guild table up to 3 rows when fewer guilds are listed.
            GVSPItemEvent item = new GVSPItemEvent(0, list_width);
            item.SetEnable(false);
            itemList.Add(item);
        }

        // CHILD_LIST設定
        infoList.PARAM = new GVSPListEvent(list_height, itemList.Count, itemList, list_width);

        // CHILD_LIST表示
        MgrWnd.CreateWindow<GVChildListEvent>(infoList);
    }


    // 勢力順位
    protected void MakeGuildRank()
    {
        // タイトル
        string title = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GUILDRANK_RANKING);
        InfoWndLbl info_title = new InfoWndLbl(title, DefsCol.UI, 462, Y_TITLE, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        // The guild rank view shows the player's guild rank, score and hourly update time, then
        // the guild ranking list.
        MgrWnd.CreateLbl( info_title );

        int rank = MgrGVPlayer.EVENT_LIST.GUILDRANK_MYRANK;
            ulong point = MgrGVPlayer.EVENT_LIST.GUILDRANK_MYPOINT;

            // REVIEW:TEXT:現在の勢力順位：
            string rank_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GUILDRANK_NOW_GUILDORDER_SP); // ランキング文字
            // REVIEW:TEXT:{0} 位
            string rank_label2 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, rank); // ランキング数値
            // An unranked guild is recognized by a score of 0 and shown as "-".
            if (point == 0) rank_label2 = "-";

            // REVIEW:TEXT:獲得スコア：
            string point_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(point));// ランキングスコア

            // 総合順位更新時間(毎時　x時00分00秒更新)
            string time_update = MgrGVUpdateTime.Inst.GetUpdateTime( E_SYS_TIME_MANAGE.EVENT_GUILD_HOURLY ).m_rUpdateTime.ToString("HH:mm:ss"); 
            // REVIEW:TEXT: x時00分00秒更新
            string label1_label1 = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, time_update ); // 勢力順位更新時間ラベル

        // REVIEW:CONST_ON_GUI:X
        int x1 = 97;
        int x2 = 352;
        int x3 = 701;
        // Three of the four labels are right-aligned to these anchors, so x3=701 and x4=856 mark
        // the right ends of the score and the update-time text.
        int x4 = 856;

        // REVIEW:CONST_ON_GUI: Y
        int y = Y_SELF_INFO;

        // X座標：ラベル１
        InfoWndLbl info_rank1 = new InfoWndLbl(rank_label1, DefsCol.UI, x1, y, MgrSystem.FS_W16, this);
        // X座標：ラベル２
        InfoWndLbl info_rank2 = new InfoWndLbl(rank_label2, DefsCol.UI, x2, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        // X座標：ラベル３
        InfoWndLbl info_point = new InfoWndLbl(point_label1, DefsCol.UI, x3, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        // X座標：ラベル４
        InfoWndLbl info_label = new InfoWndLbl(label1_label1, DefsCol.UI, x4, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);


        MgrWnd.CreateLbl(info_rank1);
        MgrWnd.CreateLbl(info_rank2);
        MgrWnd.CreateLbl(info_point);
        MgrWnd.CreateLbl(info_label);
        
        // 背景フレーム
        int frame_x = 92;
        int frame_y = 99;
        int frame_w = 773;
        int frame_h = 40;
        InfoWnd infoFrameLrg = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, frame_x, frame_y, frame_w, frame_h, this);
        // This 773 px frame behind the row is wider than the overall view's frame, to hold the
        // labels that reach x=856.
        MgrWnd.CreateWindow<WndColNull>(infoFrameLrg);

        // 総合順位リスト
        MakeGuildRankingList();
    }

    // 勢力順位報酬リスト
    protected void MakeGuildRankingRewardList()
    {
        // パラメータ
        GVWPEventRanking work = GetParam<GVWPEventRanking>();
        // Guild reward records are filtered by the parameter event's EVENT_ID in the same way as
        // the player reward table.
        S_INFO_EVENT ev = work.EVENT;

        // タイトル
        // REVIEW:CONST_ON_GUI:X_CONST, Y
        InfoWndLbl info_rank = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER), DefsCol.UI, X_GUILD_RERARD_RANK, Y_GUILD_REWARD, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl( info_rank );
        
        // REVIEW:CONST_ON_GUI:X_GUILD_REWARD_REWARD
        InfoWndLbl info_reward = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD ), DefsCol.UI, X_GUILD_REWARD_REWARD, Y_GUILD_REWARD, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl( info_reward );
        
        // リスト
        int list_width = 64;

        // REVIEW:CONST_ON_GUI:
        int list_x = X_GUILD_REWARD_LIST;
        int list_y = Y_GUILD_REWARD_LIST;
        // LIM_MAX = INFO_SELITEM_ON_LIST	3つ表示
        int list_con_width = GVChildListEvent.CalcWidth(list_width);
        // The reward list shows SHOW_GUILDREWARD (3) rows with row width 64.
        int list_con_height = GVChildListEvent.CalcHeight(list_width, SHOW_GUILDREWARD);
        InfoWnd infoList = new InfoWnd(ID_CHILD_LIST, list_x, list_y, list_con_width, list_con_height, this);

        // CHILD_LIST作成
        List<GVSPItemEvent> itemList = new List<GVSPItemEvent>();


        // 幅いっぱいの枠に入る
        List<S_FIX_EVENT_GUILD_RANKING_REWARD> data = new List<S_FIX_EVENT_GUILD_RANKING_REWARD>();
        // Each guild reward record becomes one disabled row keyed by its ID; blank rows then pad
        // the table to 3.
        MgrGVFix.GetArrayEventGuildRankingReward().GetEventArray( ev.EVENT_ID, ref data );
        foreach (S_FIX_EVENT_GUILD_RANKING_REWARD a in data) {
            GVSPItemEvent item = new GVSPItemEvent( a.ID, list_width );
            item.SetEnable( false );
            itemList.Add( item );
        }
        
        // テーブル埋め
        for (int j = itemList.Count; j < SHOW_GUILDREWARD; j++)
        {
            GVSPItemEvent item = new GVSPItemEvent(0, list_width);
            item.SetEnable(false);
            itemList.Add(item);
        }

        // CHILD_LIST設定
        infoList.PARAM = new GVSPListEvent(SHOW_GUILDREWARD, itemList.Count, itemList, list_width);

        // CHILD_LIST表示
        MgrWnd.CreateWindow<GVChildListEvent>(infoList);
    }


    // 勢力順位報酬
    protected void MakeGuildReward()
    {
        // パラメータ
        GVWPEventRanking work = GetParam<GVWPEventRanking>();
        // The event is needed only for IsShowGuildReward when deciding whether the claim button is
        // visible.
        S_INFO_EVENT ev = work.EVENT;
        
        int rank = MgrGVPlayer.EVENT_LIST.GUILDRANK_MYRANK;
            ulong point = MgrGVPlayer.EVENT_LIST.GUILDRANK_MYPOINT;

        // タイトル
        // REVIEW:TEXT:順位
        string title1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GUILDRANK_RANKING);
        // REVIEW:CONST_ON_GUI:Y
        InfoWndLbl info_title = new InfoWndLbl(title1, DefsCol.UI, 462, Y_TITLE, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
        MgrWnd.CreateLbl( info_title );
        
        // TURN取得
         // REVIEW:TEXT:報酬取得
            string button_txt = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON);
        // GUILDRANK_REWARD_TAKEN is 2 once claimed; CB_REWARD_S sets that value after a successful
        // guild reward claim. At 2 the label switches to "received".
        if ( MgrGVPlayer.EVENT_LIST.GUILDRANK_REWARD_TAKEN == 2 ) {
            // REVIEW:TEXT:報酬受取済
            button_txt = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_GOTREWARD);
        }
        

        // REVIEW:CONST_ON_GUI:BUTTON
        int btn_x = 743;
        int btn_y = 163;
        int btn_width = 128;
        int btn_height = 45;
        GVWndIconLblBtn btncomlarge = GVWndIconLblBtn.CreateFunc( new IWBtnBtn( ID_BTN_REWARD_GET, 1, btn_x, btn_y, btn_width, btn_height, this ){TITLE=button_txt, PARAM=0} ) as GVWndIconLblBtn;
        // At 2 the button stays visible but disabled. At 0, or when the event hides guild rewards,
        // it is hidden. Any other value leaves it visible and enabled.
        if (MgrGVPlayer.EVENT_LIST.GUILDRANK_REWARD_TAKEN == 2) {
            btncomlarge.SetEnable(false, true);
        } else if (MgrGVPlayer.EVENT_LIST.GUILDRANK_REWARD_TAKEN == 0 || !ev.IsShowGuildReward()) {
            btncomlarge.SetVisible(false);
        }

        // REVIEW:TEXT:勢力順位：
            string total_rank_label = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GUILDRANK_NOW_GUILDORDER_SP);// 総合順位ラベル
        // REVIEW:TEXT:{0}位
            string now_rank_label = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, rank);  // 現在の順位ラベル

        // You haven't yet joined a Guild.
        if (!MgrGVPlayer.GUILD.IsJoin()) {
            // Without a guild, the score is forced to 0, so the point label shows zero and the
            // rank check below also yields "-".
            now_rank_label = "-";
            point = 0;
        }
            // 未ランキングは「-位」と表示する
        if (point == 0) now_rank_label = "-";

            // REVIEW:TEXT: xxxxxx
            string today_point_label = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(point)); // 現在の得点ラベル

            // 総合順位更新時間(毎時　x時00分00秒更新)
            string time_update = MgrGVUpdateTime.Inst.GetUpdateTime( E_SYS_TIME_MANAGE.EVENT_GUILD_HOURLY ).m_rUpdateTime.ToString("HH:mm:ss"); 
            // REVIEW:TEXT: x時00分00秒更新
            string label1_label1 = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_2, time_update ); // 集計時間ラベル
            
        // REVIEW:CONST_ON_GUI
        int x1 = 98;
        int x2 = 354;
        int x3 = 702;
        int x4 = 857;
            // These anchors sit one pixel to the right of MakeGuildRank's, and the row again uses
            // Y_SELF_INFO=110.
            int y = Y_SELF_INFO;

        // X座標：ラベル１
        InfoWndLbl info_label1 = new InfoWndLbl(total_rank_label, DefsCol.UI, x1, y, MgrSystem.FS_W16, this);
        // X座標：ラベル２
        InfoWndLbl info_rank = new InfoWndLbl(now_rank_label, DefsCol.UI, x2, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
            // X座標：ラベル３
            InfoWndLbl info_point = new InfoWndLbl(today_point_label, DefsCol.UI, x3, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        // X座標：ラベル４
        InfoWndLbl info_label2 = new InfoWndLbl(label1_label1, DefsCol.UI, x4, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);


        MgrWnd.CreateLbl(info_label1);
        MgrWnd.CreateLbl(info_rank);
            MgrWnd.CreateLbl(info_point);
        MgrWnd.CreateLbl(info_label2);


        

            // 背景フレーム
        int frame_x = 93;
        int frame_y = 99;
        int frame_w = 773;
        int frame_h = 40;
        InfoWnd infoFrameLrg = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, frame_x, frame_y, frame_w, frame_h, this);
        // This frame is at x=93, one pixel to the right of MakeGuildRank's, matching the shifted
        // label anchors.
        MgrWnd.CreateWindow<WndColNull>(infoFrameLrg);

        // 順位報酬リスト
        MakeGuildRankingRewardList();

        // 各プロトコル
        RegCommand(ID_BTN_REWARD_GET, new CmdTable(FUNC_BTN_GUILD_REWARD_GET));

    }

        // 友達のみ順位

        protected void MakeFriendList()
        {

        // タイトル
        // REVIEW:TEXT:友達ランキング順位
        string title = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RANKING_FRIEND_RANK);
        // REVIEW:CONST_ON_GUI:Y_TITLE
            InfoWndLbl info_title = new InfoWndLbl(title, DefsCol.UI, 462, Y_TITLE, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
            // The friend view shows only the player's rank and score among friends, with no
            // update-time label, followed by the friend ranking list.
            MgrWnd.CreateLbl(info_title);

		int rank = MgrGVPlayer.EVENT_LIST.FRIENDRANK_SELFRANK;
			// An unranked player is recognized by a score of 0, and the rank is then shown as "-".
			ulong point = MgrGVPlayer.EVENT_LIST.FRIENDRANK_SELFPOINT;

			// REVIEW:TEXT:現在の順位：
		string rank_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_NOWRANK); // ランキング文字
			// REVIEW:TEXT:{0} 位
			string rank_label2 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, rank); // ランキング数値
			if (point == 0) rank_label2 = "-";

			// REVIEW:TEXT:獲得スコア：

			string point_label1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, Util.NumToFormatedString(point));// ランキングスコア

            

        // REVIEW:CONST_ON_GUI:X
        int x1 = 97;
        int x2 = 352;
            // The score is right-aligned at 701, the same anchor as in the guild rank view.
            int x3 = 701;

			// REVIEW:CONST_ON_GUI: Y
			int y = Y_SELF_INFO;

			// X座標：ラベル１
			InfoWndLbl info_rank1 = new InfoWndLbl(rank_label1, DefsCol.UI, x1, y, MgrSystem.FS_W16, this);
			// X座標：ラベル２
			InfoWndLbl info_rank2 = new InfoWndLbl(rank_label2, DefsCol.UI, x2, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			// X座標：ラベル３
			InfoWndLbl info_point = new InfoWndLbl(point_label1, DefsCol.UI, x3, y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);


			MgrWnd.CreateLbl(info_rank1);
			MgrWnd.CreateLbl(info_rank2);
			MgrWnd.CreateLbl(info_point);
			

			// 背景フレーム
            int frame_x = 92;
            int frame_y = 99;
            int frame_w = 773;
            int frame_h = 40;
            InfoWnd infoFrameLrg = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, frame_x, frame_y, frame_w, frame_h, this);
            // The frame uses the same position and size as the guild rank view's frame.
            MgrWnd.CreateWindow<WndColNull>(infoFrameLrg);

            // 総合順位リスト
            MakeFriendRankingList();
        }

    // 友達順位リスト
    protected void MakeFriendRankingList()
    {
        // タイトル
        // REVIEW:TEXT:順位
        string rank = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER);
        // REVIEW:CONST_ON_GUI:X_GUILD_RANK_RANK
        InfoWndLbl info_rank = new InfoWndLbl(rank, DefsCol.UI, X_FRIEND_RANK_RANK, Y_FRIEND_RANK, MgrSystem.FS_W16, this);
        // The friend column headers share Y_FRIEND_RANK=172; the list below starts at y=214.
        MgrWnd.CreateLbl(info_rank);
        
        // REVIEW:TEXT:フレンド名
        string name = "好友名称";
        // REVIEW:CONST_ON_GUI:X_GUILD_RANK_GUILDNAME
        InfoWndLbl info_name = new InfoWndLbl(name, DefsCol.UI, X_FRIEND_RANK_NAME, Y_FRIEND_RANK, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(info_name);
        
        // REVIEW:TEXT:スコア
        string point = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_POINT, string.Empty);
        // REVIEW:CONST_ON_GUI:X_GUILD_RANK_POINT
        InfoWndLbl info_point = new InfoWndLbl(point, DefsCol.UI, X_FRIEND_RANK_POINT, Y_FRIEND_RANK, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(info_point);

        // リスト

        int list_height = 3;
        // The friend list shows 3 visible rows with row width 128.
        int list_width = 128;

        // REVIEW:CONST_ON_GUI:X,Y
        int list_x = X_FRIEND_RANK_LIST;
        int list_y = Y_FRIEND_RANK_LIST;
        int list_con_width = GVChildListEvent.CalcWidth(list_width);
        int list_con_height = GVChildListEvent.CalcHeight(list_width, list_height);
        InfoWnd infoList = new InfoWnd(ID_CHILD_LIST, list_x, list_y, list_con_width, list_con_height, this);

        // CHILD_LIST作成
        List<GVSPItemEvent> itemList = new List<GVSPItemEvent>();

        // ランキングをアイテムリストにして入れ込む
        List<string> guild_list = MgrGVPlayer.EVENT_LIST.FRIENDRANK_NAME;
        List<ulong> point_list = MgrGVPlayer.EVENT_LIST.FRIENDRANK_POINT;
        List<int> rank_list = MgrGVPlayer.EVENT_LIST.FRIENDRANK_RANK;
        // The player's own row is found by comparing FRIENDRANK_SELFRANK with each entry's rank
        // value; the point and rank lists must be at least as long as the name list.
        int pt = MgrGVPlayer.EVENT_LIST.FRIENDRANK_SELFRANK;
        for (int n = 0; n < guild_list.Count; ++n)
        {
            // Each row gets its 1-based position and its rank from rank_list, as in the guild
            // ranking list.
            GVSPItemEvent item = new GVSPItemEvent(n + 1, rank_list[n], list_width);
            item.SetName(guild_list[n], point_list[n], pt == rank_list[n]);
            item.SetEnable(false);
            itemList.Add(item);
        }

        // テーブル埋め
        for (int j = itemList.Count; j < list_height; j++)
        {
            // Blank rows pad the friend table to 3 when fewer friends are listed.
            GVSPItemEvent item = new GVSPItemEvent(0, list_width);
            item.SetEnable(false);
            itemList.Add(item);
        }

        // CHILD_LIST設定
        infoList.PARAM = new GVSPListEvent(list_height, itemList.Count, itemList, list_width);

        // CHILD_LIST表示
        MgrWnd.CreateWindow<GVChildListEvent>(infoList);
    }


    // 登録（通常）
    protected bool FUNC_BTN_NORMAL(int _type, object _param)
    {
        // Every handler here acts only when _type is 0 and returns false otherwise. This one posts
        // NORMAL to this window's ID and leaves m_eType unchanged.
        if (_type == 0)
        {
            PostCommand(ID, (int)E_COM.NORMAL, _param);
            return true;
        }
        return false;
    }

    // 本日
    protected bool FUNC_BTN_TODAY(int _type, object _param)
    {
        if (_type == 0)
        {
            // Posts TODAY to this window's ID; m_eType is not changed here.
            PostCommand(ID, (int)E_COM.TODAY, _param);
            return true;
        }
        return false;
    }

    // 前日以前
    protected bool FUNC_BTN_PREVIOUS(int _type, object _param)
    {
        if (_type == 0)
        {
            // m_eType is set before the command is posted, so anything that handles the command
            // and reads the type already sees PREVIOUS.
            m_eType = E_TYPE.PREVIOUS;
            PostCommand(ID, (int)E_COM.PREVIOS, _param);
            return true;
        }
        return false;
    }

    // 勢力順位
    protected bool FUNC_BTN_GUILD_RANK(int _type, object _param)
    {
        if (_type == 0)
        {
            // Records GUILD_RANK as the current type, then posts the matching command.
            m_eType = E_TYPE.GUILD_RANK;
            PostCommand(ID, (int)E_COM.GUILD_RANK, _param);
            return true;
        }
        return false;
    }

    // 勢力報酬
    protected bool FUNC_BTN_GUILD_REWARD(int _type, object _param)
    {
        if (_type == 0)
        {
            // Records GUILD_REWARD as the current type, then posts the matching command.
            m_eType = E_TYPE.GUILD_REWARD;
            PostCommand(ID, (int)E_COM.GUILD_REWARD, _param);
            return true;
        }
        return false;
    }

        // 友達のみ
        protected bool FUNC_BTN_FRIEND(int _type, object _param)
        {
            if (_type == 0)
            {
                // Records FRIEND as the current type, then posts the matching command.
                m_eType = E_TYPE.FRIEND;
                PostCommand(ID, (int)E_COM.FRIEND, _param);
                return true;
            }
            return false;
        }

    // 閉じる
    protected bool FUNC_BTN_CLOSE(int _type, object _param)
    {
        if (_type == 0)
        {
            // The back button closes the current modal with true and does not post any command.
            MgrWnd.CloseModal(true);
            return true;
        }
        return false;
    }

    // 報酬
    protected bool FUNC_BTN_REWARD_GET(int _type, object _param)
    {
        if (_type == 0)
        {
            // Builds the claim request for the player ranking reward of the event in the window
            // parameter.
            S_SEND_EVENT_ACTION_DATA param = new S_SEND_EVENT_ACTION_DATA();

            GVWPEventRanking work = GetParam<GVWPEventRanking>();
            S_INFO_EVENT ev = work.EVENT;

            // 取得イベント
            param.EVENT_ID = (ushort)ev.EVENT_ID;
            // 受取アクション
            param.ACTION = (byte)E_EVENT_ACTION.REWARD;

            // The callbacks are registered before sending, so the response for EVENT_ACTION is
            // routed to CB_REWARD_S or CB_REWARD_F.
            MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION, CB_REWARD_S, CB_REWARD_F);
            MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, param);
            return true;
        }
        return false;
    }


    // 勢力順位報酬受取
    protected bool FUNC_BTN_GUILD_REWARD_GET(int _type, object _param)
    {
        if (_type == 0)
        {
            // Same request shape as FUNC_BTN_REWARD_GET, but the action is GUILD_REWARD;
            // CB_REWARD_S tells the two apart by ACTION_ID.
            S_SEND_EVENT_ACTION_DATA param = new S_SEND_EVENT_ACTION_DATA();

            GVWPEventRanking work = GetParam<GVWPEventRanking>();
            S_INFO_EVENT ev = work.EVENT;

            // 取得イベント
            param.EVENT_ID = (ushort)ev.EVENT_ID;
            // 受取アクション
            param.ACTION = (byte)E_EVENT_ACTION.GUILD_REWARD;

            // Both claim handlers share the same success and failure callbacks.
            MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION, CB_REWARD_S, CB_REWARD_F);
            MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, param);
            return true;
        }
        return false;
    }

    // 報酬一覧
    protected bool FUNC_BTN_REWARD_DETAIL(int _type, object _param)
    {
        if (_type == 0)
        {
            // The window manager is locked and the current modal is closed before the officer
            // reward list is opened as a sub-UI.
            MgrWnd.LockAdd();
            MgrWnd.CloseModal(true);

            int x = 20;
            int y = 50;
            int w = GVChildEventRankingOfficerList.CalcWidth();
            int h = GVChildEventRankingOfficerList.CalcHeight();
            // The reward list is placed at (20, 50) with its own size, receives the whole event as
            // its parameter, and is created at layer 2 inside a 960×600 sub-UI area.
            InfoWnd childModal = new InfoWndC(MgrWnd.GetNewWindowID(), x, y, w, h, this);

            GVWPEventRanking work = GetParam<GVWPEventRanking>();
            S_INFO_EVENT ev = work.EVENT;

            // 報酬内容
            childModal.PARAM = ev;
            // サブUI
            childModal.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);
            // モーダル作成
            MgrWnd.CreateSubUI<GVChildEventRankingOfficerList>(childModal, 2);

            return true;
        }
        return false;
    }


    // 報酬受取成功
    protected bool CB_REWARD_S(E_PROTO eProto, object rParam)
    {
        // The response carries the present count, the event ID, the action, the reward ID and sync
        // data used below.
        S_RECV_EVENT_ACTION_DATA rRecv = rParam as S_RECV_EVENT_ACTION_DATA;

        // 所持数更新
        MgrGVPlayer.STATUS.SetPresentNum(rRecv.PRESENT_NUM);
        // The player status window is notified right after the present count changes, so its
        // display refreshes.
        GVWndPlayerStatus.NotifyUpdate();

        // 報酬受取フラグを立てる
        S_INFO_EVENT ev = MgrGVPlayer.EVENT_LIST.LIST.Find(info => { return info.EVENT_ID == rRecv.EVENT_ID; } );
        // A REWARD action sets the event's taken flag. Any other action is treated as a guild
        // reward and sets GUILDRANK_REWARD_TAKEN to 2, the value MakeGuildReward reads as claimed.
        if ( rRecv.ACTION_ID == (int)E_EVENT_ACTION.REWARD ) {
            ev.SetRewardTakenFlag(true);
        } else {
            MgrGVPlayer.EVENT_LIST.GUILDRANK_REWARD_TAKEN = 2;
        }

        // The claim button is found by its ID and disabled at once, so it cannot be pressed again
        // while this window stays open.
        GVWndIconLblBtn btn_info = MgrWnd.Find( ID_BTN_REWARD_GET ) as GVWndIconLblBtn;
        btn_info.SetEnable( false, true );

        // ドライブポイント更新
        MgrGVPlayer.STATUS.SetDrivePoint( rRecv.GET_SYNC_DP() );
        
        // The lot point is copied and the label refreshed only when this window's parent is a
        // GVWndEvent.
        GVWndEvent parent = PARENT as GVWndEvent;
        if(parent != null)
        {
            ev.EVENT_LOT_POINT = rRecv.EVENT_STATE_EVENT_LOT_POINT;
            parent.UpdateAstralLabel();
        }

        // 完了画面
        MgrWnd.CreateModal<GVChildEventRankingReward>(
            new InfoWndC(MgrWnd.GetNewWindowID(), 0, 50, GVChildEventRankingReward.CalcWidth(), GVChildEventRankingReward.CalcHeight(), this)
            {
                PARAM = new GVCPEventRankingReward((E_EVENT_ACTION)rRecv.ACTION_ID, rRecv.REWARD_ID),
                PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false)
            }
            );

        // REVIEW:EVENT_STATE
        return true;
    }

    // 失敗
    protected bool CB_REWARD_F(E_PROTO eProto, object rParam)
    {
        // A failed claim is acknowledged with true and changes no state, so the button remains
        // enabled.
        return true;
    }

    // ---------------------------------------------------

    public enum E_TYPE
    {
        /// <summary>
        /// The order here is relied on: MakeCommonBtn compares these values with tab array indices,
        /// so NORMAL=0 through FRIEND=5 must match the order of names, ids, cmds and coms_x.
        /// </summary>
        NORMAL = 0,
        TODAY,
        PREVIOUS,
        GUILD_RANK,
        GUILD_REWARD,
        FRIEND,
    };


    // ---------------------------------------------------
    // メンバ変数

    // 表示タイプ
    E_TYPE m_eType;
    

    // ---------------------------------------------------

    // ID
    int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Each window instance draws its own IDs when its fields are initialized, so two instances
    /// never share child IDs. MakeCommonBtn's FindDestroy relies on the tab IDs staying fixed for
    /// the life of the instance.
    /// </summary>
    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    int ID_BTN_REWARD_GET = MgrWnd.GetNewWindowID();
    int ID_BTN_REWARD_DETAIL = MgrWnd.GetNewWindowID();

    /// <summary>
    /// The six tab IDs are listed in E_TYPE order in MakeCommonBtn's ids array.
    /// </summary>
    int ID_TAB_NORMAL = MgrWnd.GetNewWindowID();
    int ID_TAB_TODAY = MgrWnd.GetNewWindowID();
    int ID_TAB_PREVIOUS = MgrWnd.GetNewWindowID();
    int ID_TAB_GUILD_RANK = MgrWnd.GetNewWindowID();
    int ID_TAB_GUILD_REWARD = MgrWnd.GetNewWindowID();
    int ID_TAB_FRIEND = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Layout positions in window pixels; names starting with XR are right-alignment anchors used
    /// with the RIGHT pivot, and XM names are centers used with CENTER_LR_LBL.
    /// </summary>
    int Y_TITLE = 65;                       //! タイトルのY位置
    int X_DETAIL_BTN = 759;                 //! 報酬一覧ボタンのX値
    int Y_DETAIL_BTN = 183;                 //! 報酬一覧ボタンのY値
    int W_DETAIL_BTN = 128;                 //! 報酬一覧ボタンの幅
    int H_DETAIL_BTN = 45;	                //! 報酬一覧ボタンの高さ

    /// <summary>
    /// Y_SELF_INFO is the row of the player's own rank and score in the today, guild and friend
    /// views.
    /// </summary>
    int Y_SELF_INFO = 110;                  //! 自分情報の行数値
    int X_RANKING_LBL_TODAY = 123;          //! 本日のランキングラベルのラベルのX値
    int XR_RANKING_TODAY = 294;             //! 本日のランキングラベルの値のXの右寄せ値
    int X_LEAGUE_TODAY = 391;               //! ランカー称号値
    int XR_POINT_TODAY = 632;               //! 本日のポイントの値のXの右寄せ値
    int XR_CALC_DATE_TODAY = 632;           //! 本日のポイントの時刻値のX値

    int X_TOP_LBL = 43;                     //! トップ順位の値のXの左寄せ値
    int X_TOP_NAME = 134;                   //! トップ順位の名前のXの左寄せ値
    int XR_TOP_POINT = 599;                 //! トップ順位の得点のXの右寄せ値
    int XR_CALC_DATE_TOP_POINT = 602;       //! トップ順位の得点時刻のX値
    /// <summary>
    /// The top-player row sits 42 px below the player's row at 110, inside the second frame that
    /// starts at y=141.
    /// </summary>
    int Y_TOP_INFO = 152;                   //! トップ順位のYの値

    int XM_REWARD_RANKING = 142;            //! 順位報酬の顕彰順位タイトルのX値
    int XM_REWARD = 543;                    //! 順位報酬の報酬タイトルのX値
    int Y_REWARD = 210;                     //! 順位報酬のタイトルのY値

    int X_REWARD_LIST = 23;                 //! 順位報酬のリストのX値
    /// <summary>
    /// The player reward list starts 24 px below its headers at Y_REWARD=210.
    /// </summary>
    int Y_REWARD_LIST = 234;                //! 順位報酬のリストのY値

    int X_GUILD_RANK_RANK = 60;             //! 勢力順位ランクのX値
    int X_GUILD_RANK_GUILDNAME = 188;       //! 勢力順位勢力名のX値
    int X_GUILD_RANK_POINT = 448;           //! 勢力順位スコアのX値
    int X_GUILD_RANK_REWARD = 733;          //! 勢力順位報酬のX値
    int Y_GUILD_RANK = 190;                 //! 勢力順位のY値

    int X_GUILD_RANK_LIST = 23;             //! 勢力順位リストのX値
    /// <summary>
    /// The guild ranking list starts 24 px below its headers at Y_GUILD_RANK=190.
    /// </summary>
    int Y_GUILD_RANK_LIST = 214;            //! 勢力順位リストのY値

    int X_GUILD_RERARD_RANK = 122;          //! 勢力順位報酬顕彰のX値
    int X_GUILD_REWARD_REWARD = 523;        //! 勢力順位報酬報酬のX値
    int Y_GUILD_REWARD = 190;               //! 勢力順位報酬のY値

    int X_GUILD_REWARD_LIST = 23;           //! 勢力順位リストのX値
    /// <summary>
    /// The guild reward list uses the same origin as the guild ranking list, since only one of the
    /// two views is built at a time.
    /// </summary>
    int Y_GUILD_REWARD_LIST = 214;          //! 勢力順位リストのY値

        int X_FRIEND_RANK_RANK = 59;            //! 友達ランキングランクのX値
        int X_FRIEND_RANK_NAME = 296;           //! 友達ランキング名前のX値
        int X_FRIEND_RANK_POINT = 600;          //! 友達ランキングスコアのX値
        /// <summary>
        /// The friend headers sit at 172, higher than the guild headers at 190, above a list that
        /// starts at the same y=214.
        /// </summary>
        int Y_FRIEND_RANK = 172;                 //! 友達ランキングのY値

        int X_FRIEND_RANK_LIST = 23;             //! 友達ランキングリストのX値
        /// <summary>
        /// The friend list shares its origin (23, 214) with both guild lists.
        /// </summary>
        int Y_FRIEND_RANK_LIST = 214;            //! 友達ランキングリストのY値
}
