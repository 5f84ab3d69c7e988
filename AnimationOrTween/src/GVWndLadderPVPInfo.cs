/*
 * Builds the ladder PVP info screen: a ranking list, the player's record, a battle point widget
 * with a charge button, and buttons for matching, history and formation. Pressing match sends a
 * use-point request. Its reply refreshes the points, hides this window, locks input and opens a
 * target sub-window, which reports type 23 (start), 24 (close) or 25 (reroll) back through
 * FUNC_WND_MATCH_TARGET. A start sends the target ID, and that reply sends a manual battle start.
 * Its reply stores fleet, ship, card and report data and switches to the battle scene. Every
 * frame, Update watches the point widget's UPDATE flag to re-evaluate the buttons, and OnCreate
 * may first play a promotion or demotion animation under an input lock.
 */
using UnityEngine;

/// <summary>
/// PVP情報ウィンドウ
/// </summary>
public class GVWndLadderPVPInfo : WndBase
{
	#region メンバ変数
	/// <summary>
	/// FUNC_BTN_CHARGE_PVP_POINT compares this to JEWEL_TOTAL. With fewer than 2 jewels the
	/// shortage message is shown instead of the charge dialog.
	/// </summary>
	private const int JEWEL_ONE_POINT = 2;
	private const int LIST_X = 46;
	private const int LIST_Y = 29;
	/// <summary>
	/// Only FUNC_WND_MATCH_TARGET reads or sets this flag in this class.
	/// </summary>
	private bool m_bRecvProto;

	/// <summary>
	/// Copy of the shared rank flag taken in OnCreate. FUNC_WND_PRODUCT picks the promotion or
	/// demotion message from it and then resets it.
	/// </summary>
	private E_BATTLE_PVP_RANK m_eRankFlag;

	/// <summary>
	/// IDs are taken once per instance. MakeRanking and MakeMatchPoint destroy and recreate widgets
	/// under these same IDs, so lookups by ID keep working after a rebuild.
	/// </summary>
	private int ID_CHILD_BTL_POINT = MgrWnd.GetNewWindowID();
	private int ID_BTN_CHARGE_BP = MgrWnd.GetNewWindowID();
	private int ID_BTN_MATCH = MgrWnd.GetNewWindowID();
	private int ID_BTN_HISTORY = MgrWnd.GetNewWindowID();
	private int ID_BTN_ORGANIZE = MgrWnd.GetNewWindowID();

	private int ID_WND_MATCHINFO = MgrWnd.GetNewWindowID();
	private int ID_WND_LIST = MgrWnd.GetNewWindowID();
	private int ID_PRODUCT_RANK = MgrWnd.GetNewWindowID();
	#endregion

	#region メソッド
	public GVWndLadderPVPInfo()
		: base()
	{
	}

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		// Runs before base.Update, so a point change flagged by the widget is reflected in the
		// buttons within the same frame.
		UpdateMatchButton();
		base.Update();
	}

	#region ウィンドウ生成
	public override void OnCreate()
	{
		// 履歴ボタン
		int BIG_BTN_X = 95;
		int BIG_BTN_Y = 39;
		int BTN_X = 80;
		int BTN_Y = 402;
		IWBtnBtn info_rank = new IWBtnBtn(
			ID_BTN_HISTORY,
			1,
			BTN_X + 160,
			BTN_Y,
			BIG_BTN_X,
			BIG_BTN_Y,
			this);
		info_rank.TITLE = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_HISTORY);
		GVWndIconLblBtn.CreateFunc(info_rank);

		// 編成ボタン
		IWBtnBtn info_matched = new IWBtnBtn(
			ID_BTN_ORGANIZE,
			1,
			BTN_X,
			BTN_Y,
			BIG_BTN_X,
			BIG_BTN_Y,
			this);
		info_matched.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_FORMATION);
		GVWndIconLblBtn.CreateFunc(info_matched);

		// 背景表示
		InfoWnd back_left = new InfoWnd(
			MgrWnd.GetNewWindowID(),
			MgrWnd.Inst.ATLAS,
			MgrWnd.Inst.PATH_FRAME_CHILD,
			387,
			LIST_X,
			290 + 8,
			289 - 9,
			this);
		MgrWnd.CreateWindow<WndColNull>(back_left);

		// Rebuild calls only MakeRanking and MakeMatchPoint again. The profile and win/lose labels
		// from MakeMatchInfo are created once here and are not refreshed.
		MakeRanking();
		MakeMatchInfo();
		MakeMatchPoint();

		UpdateGuideMsg();

		int BTN_BIG_X = 430;
		int BTN_BIG_Y = 240;
		int BIG_X = 218;
		int BIG_Y = 78;
		// 空襲ボタン
		IWBtnBtn info_attack = new IWBtnBtn(
			ID_BTN_MATCH,
			23,
			BTN_BIG_X,
			BTN_BIG_Y,
			BIG_X,
			BIG_Y,
			this);
		// The returned button is the parent of the centred label below, so the start text sits on
		// the button, offset 4 up.
		WndBase attack_btn = MgrWnd.CreateBtn(info_attack);

		// テキスト
		string mes_attack = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSSTART);
		InfoWndLblC info_mes_attack = new InfoWndLblC(
			mes_attack,
			DefsCol.UI,
			0,
			-4,
			MgrSystem.FS_W24,
			attack_btn);
		WndLbl.CreateFunc(info_mes_attack);

		// Must follow CreateBtn, because UpdateMatchButtonState looks the button up by ID and
		// returns without effect if it is missing.
		UpdateMatchButtonState();

		RegCommand(ID_BTN_MATCH, FUNC_BTN_MATCH);
		RegCommand(ID_BTN_HISTORY, FUNC_BTN_HISTORY);
		RegCommand(ID_BTN_ORGANIZE, FUNC_BTN_ORGANIZE);
		RegCommand(ID_WND_MATCHINFO, FUNC_WND_MATCH_TARGET);
		RegCommand(ID_BTN_CHARGE_BP, FUNC_BTN_CHARGE_PVP_POINT);
		RegCommand(ID_PRODUCT_RANK, FUNC_WND_PRODUCT);

		// These six handlers form the reply side of the chain: use point opens the target window,
		// ladder start sends the manual battle start, and manual start switches scenes.
		MgrGVProtcol.RegCallBack(E_PROTO.BATTLE_MANUAL_START, CB_MATCH_RESULT_MANUAL_S);
		MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_START, CB_LADDER_PVP_START_S);
		MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_RECOVERY_POINT, CB_LADDER_PVP_RECOVERY_S);
		MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_USE_POINT, CB_LADDER_PVP_USE_POINT_S);
		MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_HISTORY, CB_LADDER_PVP_HISTORY_S);
		MgrGVProtcol.RegCallBack(E_PROTO.FLEET_UPDATE_READY, CB_FLEET_UPDATE_READY_S);

		// 昇格／降格処理
		m_eRankFlag = MgrGVPlayer.LADDER_PVP.RANK_FLAG;
		// When a rank change is pending, this locks input and starts the rank animation.
		// FUNC_WND_PRODUCT releases the lock.
		CreateChanceProduct(m_eRankFlag);

		base.OnCreate();
	}

	/// <summary>
	/// 再描画処理
	/// </summary>
	public override void Rebuild()
	{
		// Recreates the ranking list and the point widgets, then re-applies the match button rules
		// to the current data.
		MakeRanking();
		MakeMatchPoint();
		UpdateMatchButtonState();

		base.Rebuild();
	}

	public static int CalcWidth() { return 735; }
	public static int CalcHeight() { return 451; }
	#endregion

	#region ランキング作成
	protected void MakeRanking()
	{
		// The list is destroyed first because Rebuild calls this again with the same ID.
		MgrWnd.FindDestroy(ID_WND_LIST);

		// The mode sizes the list through CalcWidth and CalcHeight and is also passed to the list
		// as its parameter.
		GVCPMatchRankingList.E_MODE mode = GVCPMatchRankingList.E_MODE.RANKING_CLOSE;
		GVChildLadderPVPRankingList info_ranking = MgrWnd.CreateWindow<GVChildLadderPVPRankingList>(new InfoWnd(
			ID_WND_LIST,
			LIST_X,
			LIST_Y,
			GVChildLadderPVPRankingList.CalcWidth(mode),
			GVChildLadderPVPRankingList.CalcHeight(mode),
			this)
		{
			PARAM = new GVCPLadderPVPRankingList(mode)
		}
		);
	}
	#endregion

	#region 情報作成
	protected void MakeMatchInfo()
	{
		// 情報
		int INFO_NAME_X = 401;
		// INFO_NAME_Y is passed as the x position of every value label, so values form a column at
		// x 489, right of the captions at x 401. Rows start at y 57 and step by 30: 57, 87, 117,
		// 147, 177.
		int INFO_NAME_Y = 489;
		int INFO_HEAD_Y = 57;
		int INFO_ADD_Y = 30;
		int font_size = MgrSystem.FS_W20;
		// Every value label is prefixed with this colon text.
		string mes_split = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COLON);

		// プロフィール
		InfoWndLbl line001 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05),
			DefsCol.UI,
			INFO_NAME_X,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line001);

		InfoWndLbl line002 = new InfoWndLbl(
			mes_split + MgrGVPlayer.STATUS.NAME,
			DefsCol.UI,
			INFO_NAME_Y,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line002);

		INFO_HEAD_Y += INFO_ADD_Y;
		InfoWndLbl line003 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE),
			DefsCol.UI,
			INFO_NAME_X,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line003);

		string rank_title = MgrGVPlayer.LADDER_PVP.GetRankTitle(MgrGVPlayer.LADDER_PVP.PLAYER_RANK);
		InfoWndLbl line004 = new InfoWndLbl(
			mes_split + rank_title,
			DefsCol.UI,
			INFO_NAME_Y,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line004);

		INFO_HEAD_Y += INFO_ADD_Y;
		InfoWndLbl line005 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_NUM_WIN),
			DefsCol.UI,
			INFO_NAME_X,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line005);

		InfoWndLbl line006 = new InfoWndLbl(
			mes_split + MgrGVPlayer.LADDER_PVP.BTL_WIN.ToString(),
			DefsCol.UI,
			INFO_NAME_Y,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line006);

		INFO_HEAD_Y += INFO_ADD_Y;
		InfoWndLbl line007 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_NUM_LOSE),
			DefsCol.UI,
			INFO_NAME_X,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line007);

		InfoWndLbl line008 = new InfoWndLbl(
			mes_split + MgrGVPlayer.LADDER_PVP.BTL_LOSE.ToString(),
			DefsCol.UI,
			INFO_NAME_Y,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line008);

		INFO_HEAD_Y += INFO_ADD_Y;
		InfoWndLbl line009 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_NUM_DRAW),
			DefsCol.UI,
			INFO_NAME_X,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line009);

		InfoWndLbl line010 = new InfoWndLbl(
			mes_split + MgrGVPlayer.LADDER_PVP.BTL_DRAW.ToString(),
			DefsCol.UI,
			INFO_NAME_Y,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line010);

		INFO_HEAD_Y += INFO_ADD_Y;
		InfoWndLbl line011 = new InfoWndLbl(
			MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_WINNING_PERCENTAGE),
			DefsCol.UI,
			INFO_NAME_X,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line011);


		// No battles, or no wins, shows 0%.
		int win_per = 0;
		// Example: 7 wins in 12 battles gives 7 / 12 * 100 = 58.33, which the int cast truncates
		// to 58.
		if(MgrGVPlayer.LADDER_PVP.BTL_COUNT != 0 &&
			MgrGVPlayer.LADDER_PVP.BTL_WIN != 0)
		{
			// XX%に整形
			win_per = (int)((float)MgrGVPlayer.LADDER_PVP.BTL_WIN / (float)MgrGVPlayer.LADDER_PVP.BTL_COUNT * 100.0f);
		}

		InfoWndLbl line012 = new InfoWndLbl(
			mes_split + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT, win_per),
			DefsCol.UI,
			INFO_NAME_Y,
			INFO_HEAD_Y,
			font_size,
			this);
		MgrWnd.CreateLbl(line012);
	}
	#endregion

	#region ポイント作成
	protected void MakeMatchPoint()
	{
		// Old point and charge widgets are destroyed before they are recreated, so repeat calls
		// from Rebuild or the use-point callback never stack duplicates.
		MgrWnd.FindDestroy(ID_CHILD_BTL_POINT);
		MgrWnd.FindDestroy(ID_BTN_CHARGE_BP);

		// The charge button sits at (593, 339) at 115 by 52. The point widget is placed 210 to its
		// left and 7 lower, at (383, 346).
		int BTN_WIDTH = 115;
		int BTN_HEIGHT = 52;

		int BTN_X = 593;
		int BTN_Y = 339;

		// バトルポイントのパーツ追加
		int POINT_X = BTN_X - 210;
		int POINT_Y = BTN_Y + 7;
		MgrWnd.CreateWindow<GVChildLadderPVPPoint>(new InfoWnd(
			ID_CHILD_BTL_POINT,
			POINT_X,
			POINT_Y,
			GVChildLadderPVPPoint.CalcWidth(),
			GVChildLadderPVPPoint.CalcHeight(),
			this)
		{
			PARAM = 8
		});
		
		// チャージボタン
		WndBase charge = GVWndIconLblBtn.CreateFunc(new IWBtnBtn(
			ID_BTN_CHARGE_BP,
			1,
			BTN_X,
			BTN_Y,
			BTN_WIDTH,
			BTN_HEIGHT,
			this)
		{
			PARAM = 0,
			TITLE = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER),
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		});

		// バトルポイントがMAXだった場合はボタンを無効にする.
		if(MgrGVPlayer.LADDER_PVP.BTL_POINT >= 6)
		{
			// The same threshold of 6 is checked again in UpdateMatchButton when the widget
			// reports a change.
			charge.SetEnable(false, true);
		}

	}
	#endregion

	#region 編成バナーの更新
	/// <summary>
	/// This runs every frame. It acts only when the point widget raises UPDATE, and it clears the
	/// flag so the refresh happens once per change.
	/// </summary>
	protected void UpdateMatchButton()
	{
		// バトルポイントの更新
		GVChildLadderPVPPoint point_win = MgrWnd.Find(ID_CHILD_BTL_POINT) as GVChildLadderPVPPoint;
		if(point_win != null &&
			point_win.UPDATE)
		{
			point_win.UPDATE = false;
			UpdateMatchButtonState();

			// バトルポイントがMAXだった場合はボタンを無効にする.
			WndBase charge = MgrWnd.Find<WndBase>(ID_BTN_CHARGE_BP);
			// Only disabling happens here. A charge button becomes enabled again only when
			// MakeMatchPoint recreates it.
			if(charge != null &&
				MgrGVPlayer.LADDER_PVP.BTL_POINT >= 6)
			{
				charge.SetEnable(false, true);
			}
		}
	}

	/// <summary>
	/// The match button ends up enabled only when the reward period is not active, PLAYER_ID has at
	/// least one entry and BTL_POINT is above 0. Enabling first clears any disabled state left by
	/// an earlier call. Example: reward inactive, one ID, BTL_POINT 0 leaves it disabled.
	/// </summary>
	protected void UpdateMatchButtonState()
	{
		// 開始アニメなどに影響が出ないようにその他のフローがあるので有効化/無効化のみ.
		WndBtn btn = MgrWnd.Find(ID_BTN_MATCH) as WndBtn;
		if(btn == null)
		{
			return;
		}

		// 一通りに有効化する
		btn.SetEnable(true, true);

		// ペア結果を受け取り期間が終わった場合はマッチ出来ないようにする
		if (MgrGVPlayer.CAMPAIGN_LIST.IsLadderPVPRewardActive())
		{
			btn.SetEnable(false, true);
			return;
		}

		// IDが無かったら編成不可
		if(MgrGVPlayer.LADDER_PVP.UT_PVP.PLAYER_ID.Length == 0)
		{
			// FUNC_WND_MATCH_TARGET later reads PLAYER_ID[0] as the battle target.
			btn.SetEnable(false, true);
		}

		// BPが0以下なら編成不可
		if(MgrGVPlayer.LADDER_PVP.BTL_POINT <= 0)
		{
			btn.SetEnable(false, true);
		}
	}
	#endregion

	#region 編成バナーの機能
	/// <summary>
	/// 空襲ボタンを押しました.
	/// </summary>
	protected bool FUNC_BTN_MATCH(int _type, object _param)
	{
		switch(_type)
		{
			// Type 0 is handled as a press. It sends an empty request, and the point is spent
			// before any target is chosen; CB_LADDER_PVP_USE_POINT_S handles the reply.
			case 0:
				{
					JSONPack json_info = new JSONPack();
					MgrGVProtcol.Send(E_PROTO.LADDER_PVP_USE_POINT, json_info);
				}
				return true;
		}

		// Returning false for other types leaves the event unhandled.
		return false;
	}

	/// <summary>
	/// 履歴ボタンを押しました.
	/// </summary>
	protected bool FUNC_BTN_HISTORY(int _type, object _param)
	{
		switch(_type)
		{
			// The reply goes to CB_LADDER_PVP_HISTORY_S, which stores the data and asks the
			// current view to show the history window.
			case 0:
				{
					JSONPack json_info = new JSONPack();
					MgrGVProtcol.Send(E_PROTO.LADDER_PVP_HISTORY, json_info);
				}
				return true;
		}

		return false;
	}

	/// <summary>
	/// 編成ボタンを押しました.
	/// </summary>
	protected bool FUNC_BTN_ORGANIZE(int _type, object _param)
	{
		switch(_type)
		{
			// The reply goes to CB_FLEET_UPDATE_READY_S, which stores the data and asks the
			// current view to show the formation window.
			case 0:
				{
					JSONPack json_info = new JSONPack();
					MgrGVProtcol.Send(E_PROTO.FLEET_UPDATE_READY, json_info);
				}
				return true;
		}

		return false;
	}

	/// <summary>
	/// 対戦情報の処理
	/// </summary>
	protected bool FUNC_WND_MATCH_TARGET(int _type, object _param)
	{
		switch(_type)
		{
			// 空襲開始
			case 23:
				// m_bRecvProto blocks repeat start requests, so the start is sent at most once.
				// Nothing shown here resets the flag.
				if(m_bRecvProto)
				{
					return true;
				}
				m_bRecvProto = true;

				// 対象のIDを送る
				S_SEND_LADDER_PVP_START_DATA json_info = new S_SEND_LADDER_PVP_START_DATA();
				// The first player ID is always the target sent.
				json_info.TARGET_ID = MgrGVPlayer.LADDER_PVP.UT_PVP.PLAYER_ID[0];
				MgrGVProtcol.Send(E_PROTO.LADDER_PVP_START, json_info);
				break;

			// Type 24 closes the target window. It releases the lock taken in
			// CB_LADDER_PVP_USE_POINT_S and shows this window again.
			case 24:
				{
					MgrWnd.FindDestroy(ID_WND_MATCHINFO);
					MgrWnd.LockDel();

					Show();
				}
				break;

			// リロール
			case 25:
				{
					// Destroys and recreates the target sub-window under the same ID and layout as
					// CB_LADDER_PVP_USE_POINT_S. The input lock and this window's hidden state are
					// left as they are.
					MgrWnd.FindDestroy(ID_WND_MATCHINFO);

					// ウィンドウ追加
					int x = (0);
					int y = 19;
					MgrWnd.CreateSubUI<GVWndLadderPVPTarget>(new InfoWnd(
						ID_WND_MATCHINFO,
						0,
						0,
						GVWndLadderPVPTarget.CalcWidth(),
						GVWndLadderPVPTarget.CalcHeight(),
						this)
					{
						ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
						PARAM_SUBUI = new WndParamSubUIC(x, y, GVWndLadderPVPTarget.CalcWidth(), GVWndLadderPVPTarget.CalcHeight())
					}, 2);
				}
				break;

			// Unknown types return false so they stay unhandled.
			default:
				return false;
		}

		return true;
	}
	#endregion

	#region コールバック
	/// <summary>
	/// PVP出撃確認
	/// </summary>
	protected bool CB_LADDER_PVP_START_S(E_PROTO eProto, System.Object rParam)
	{
		S_RECV_LADDER_PVP_START_DATA recvInfo = rParam as S_RECV_LADDER_PVP_START_DATA;

		// 基本情報を更新
		MgrGVPlayer.LADDER_PVP.InitBasic(recvInfo.GET_PVP_BASIC_INFO());

		// Second step of the start chain: basic info from the start reply is stored first, then
		// the manual battle start is requested.
		S_SEND_BATTLE_MANUAL_START_DATA sendInfo = new S_SEND_BATTLE_MANUAL_START_DATA();
		// The battle type sent here is 7. CB_MATCH_RESULT_MANUAL_S uses report kind 7 to decide
		// whether to keep the drive point.
		sendInfo.BATTLE_TYPE = 7;		// ペア戦の種類
		MgrGVProtcol.Send(E_PROTO.BATTLE_MANUAL_START, sendInfo);

		return true;
	}

	/// <summary>
	/// バトル受信します.
	/// </summary>
	protected bool CB_MATCH_RESULT_MANUAL_S(E_PROTO _proto, System.Object _param)
	{
		S_RECV_BATTLE_MANUAL_START_DATA recvInfo = _param as S_RECV_BATTLE_MANUAL_START_DATA;

		// Fleet, ship and card lists are replaced wholesale with the data from the battle start
		// reply.
		MgrGVPlayer.FLEET.Init(recvInfo.GET_FLEET());
		MgrGVPlayer.SHIP_LIST.Init(recvInfo.GET_SHIP());
		MgrGVPlayer.CARD_LIST.Init(recvInfo.GET_CARD());

		// 戦闘報告書
		S_INFO_BATTLE_REPORT report = new S_INFO_BATTLE_REPORT();
		report.SetData(recvInfo.GET_BATTLE_REPORT());
		MgrGVPlayer.BATTLEREPORT_LIST.Init(report);

		// ドロップを保存
		MgrGVPlayer.EVENT_ENEMY.Init(recvInfo.GET_EVENT_ENEMY());

		// ペア戦だけの条件設定.
		if (recvInfo.BATTLE_REPORT_KIND == 7)
		{
			// 疲労ポイントを保持しておく
			MgrGVBattle2.Inst.DRIVE_POINT = recvInfo.USE_DRIVE_POINT;
		}

		// ギルドボーナスを保持しておく
		MgrGVBattle2.Inst.GUILD_BONUS = recvInfo.GUILD_BONUS;

		// Player fleet, ship, card and report data are stored before the scene switches, so the
		// battle scene can read them.
		MgrScene.SetNext((int)E_SYS_SCENE.BATTLE);

		return true;
	}

	/// <summary>
	/// バトルポイント時間回復
	/// </summary>
	protected bool CB_LADDER_PVP_RECOVERY_S(E_PROTO eProto, System.Object rParam)
	{
		S_RECV_LADDER_PVP_RECOVERY_POINT_DATA recvInfo = rParam as S_RECV_LADDER_PVP_RECOVERY_POINT_DATA;

		// Refreshes battle points first, then jewel counts and the status display, because a
		// charge costs jewels.
		MgrGVPlayer.LADDER_PVP.InitBasic(recvInfo.GET_PVP_BASIC_INFO());

		// チャージは有料なので最新の情報に更新しておく
		MgrGVPlayer.STATUS.SetJewel(recvInfo.JEWEL_FREE, recvInfo.JEWEL_PURCHASED);
		GVWndPlayerStatus.NotifyUpdate();

		// 再描画
		m_bInvalidate = true;

		return true;
	}

	/// <summary>
	/// バトルポイント使用 結果項目
	/// </summary>
	protected bool CB_LADDER_PVP_USE_POINT_S(E_PROTO eProto, System.Object rParam)
	{
		S_RECV_LADDER_PVP_USE_POINT_DATA recvInfo = rParam as S_RECV_LADDER_PVP_USE_POINT_DATA;

		// InitBasic must come before MakeMatchPoint so the recreated widget shows the reduced
		// point count.
		MgrGVPlayer.LADDER_PVP.InitBasic(recvInfo.GET_PVP_BASIC_INFO());
		// ポイントが減ったので表示を更新する
		MakeMatchPoint();

		// ウィンドウ表示
		Hide();
		// Paired with LockDel in the type 24 branch of FUNC_WND_MATCH_TARGET, which also calls
		// Show.
		MgrWnd.LockAdd();

		int x = (0);
		int y = 19;
		MgrWnd.CreateSubUI<GVWndLadderPVPTarget>(new InfoWnd(
			ID_WND_MATCHINFO,
			0,
			0,
			GVWndLadderPVPTarget.CalcWidth(),
			GVWndLadderPVPTarget.CalcHeight(),
			this)
		{
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM_SUBUI = new WndParamSubUIC(x, y, GVWndLadderPVPTarget.CalcWidth(), GVWndLadderPVPTarget.CalcHeight())
		}, 2);

		return true;
	}

	/// <summary>
	/// PVPの対戦履歴
	/// </summary>
	protected bool CB_LADDER_PVP_HISTORY_S(E_PROTO eProto, System.Object rParam)
	{
		// The reply is stored in MgrGVRecv before the view is asked to open the history window.
		MgrGVRecv.SetData(eProto, rParam);

		GVWndViewBase view = MgrGVApp.GetView();
		if(view == null)
		{
			return true;
		}

		// If the current view is not a GVWndLadderPVPView, the cast yields null and the next call
		// throws.
		GVWndLadderPVPView ladder_view = view as GVWndLadderPVPView;
		ladder_view.ShowHistoryWnd();

		return true;
	}

	/// <summary>
	/// 編成準備受信
	/// </summary>
	protected bool CB_FLEET_UPDATE_READY_S(E_PROTO eProto, System.Object rParam)
	{
		// Same pattern as the history reply: store the data, then ask the view to open the
		// formation window.
		MgrGVRecv.SetData(eProto, rParam);

		GVWndViewBase view = MgrGVApp.GetView();
		if(view == null)
		{
			return true;
		}

		GVWndLadderPVPView ladder_view = view as GVWndLadderPVPView;
		ladder_view.ShowOrganizeWnd();

		return true;
	}

	/// <summary>
	/// チャージボタンを押しました.
	/// </summary>
	protected bool FUNC_BTN_CHARGE_PVP_POINT(int _type , System.Object _param)
	{
		switch (_type)
		{
		case 0:
			// 消費プレミアムを比較.
			if (MgrGVPlayer.STATUS.JEWEL_TOTAL < JEWEL_ONE_POINT)
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_WATER_RECOVER_SHORT);
				GVWndYesNo.Create(new WndParamYesNo(
					WndParamYesNo.E_TYPE.CONFIRM_MES,
					mes,
					DefsCol.UI,
					_param), FUNC_CONFIRM_PRODUCT);
			}
			else
			{
				// CallbackCharge is handed to the charge dialog, which lets it flag this window
				// for redraw.
				GVChargeBP info_charge = GVChargeBP.Create(CallbackCharge, null, this, GVChargeBP.E_MODE.LADDER);
				info_charge.setMode(GVChargeBP.E_MODE.LADDER);
			}
			return true;
		}

		return false;
	}

	/// <summary>
	/// 表示更新
	/// </summary>
	protected void CallbackCharge()
	{
		// Sets the same redraw flag as CB_LADDER_PVP_RECOVERY_S.
		m_bInvalidate = true;
	}
	#endregion

	#region 指示テキスト
	/// <summary>
	/// ガイドメッセージを更新します。
	/// </summary>
	protected void UpdateGuideMsg()
	{
		// Window 16 is treated as the shared footer, as in the explain window; only the message
		// key differs.
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;

		string mes = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_FOOTER_INFO);
		footer.ChangeGuideMsg(mes);
	}
	#endregion


	#region 降格／昇格判定報告

	/// <summary>
	/// 前回の結果を報告します
	/// </summary>
	/// <param name="eRankFlag">昇格判定</param>
	protected void CreateChanceProduct(E_BATTLE_PVP_RANK eRankFlag)
	{
		// 昇格降格が発生していない場合は何もしない
		if(eRankFlag == E_BATTLE_PVP_RANK.INVALID)
		{
			// INVALID means no promotion or demotion happened, so no lock is taken and no
			// animation plays.
			return;
		}

		// Input stays locked until the rank animation reports type 23 to FUNC_WND_PRODUCT.
		MgrWnd.LockAdd();

		// ID_PRODUCT_RANK is registered to FUNC_WND_PRODUCT in OnCreate, so the animation's
		// completion event arrives there.
		GVProductPVPRank.Emit(ID_PRODUCT_RANK, this, eRankFlag);
	}

	/// <summary>
	/// 報酬演出が終わったときの動作処理
	/// </summary>
	protected bool FUNC_WND_PRODUCT(int _type, System.Object _param)
	{
		switch (_type)
		{
		case 23:
			{
				// Removes the animation and releases the lock taken in CreateChanceProduct before
				// the report dialog opens.
				MgrWnd.FindDestroy(ID_PRODUCT_RANK);
				MgrWnd.LockDel();

				string mes = string.Empty;
				var ladderpvp = MgrGVPlayer.LADDER_PVP;
				// The title comes from the current PLAYER_RANK, which is the rank after the
				// change.
				string title = ladderpvp.GetRankTitle(ladderpvp.PLAYER_RANK);
				// Any flag other than UP gets the demotion message. INVALID never reaches this
				// point, because CreateChanceProduct returns early for it.
				if (m_eRankFlag == E_BATTLE_PVP_RANK.UP)
				{
					mes = MgrGVFix.GetMes( E_SYS_MES.Kr_Msg_MSG_PVP_PROMOTION_REPORT, title );
				}
				else
				{
					mes = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_DEMOTION_REPORT, title);
				}
				
				// 昇格／降格報告
				WndParamYesNo param = new WndParamYesNo(
					WndParamYesNo.E_TYPE.CONFIRM_MES,
					mes,
					DefsCol.UI);
				GVWndYesNo.Create(param, FUNC_CONFIRM_PRODUCT);
				// Both the local and the shared rank flags are cleared, so the notice is not shown
				// again the next time this window is created.
				m_eRankFlag = E_BATTLE_PVP_RANK.INVALID;
				ladderpvp.SetRankFlag(E_BATTLE_PVP_RANK.INVALID);
			}
			break;

		default:
			return false;
		}

		return true;
	}

	/// <summary>
	/// 昇格降格の結果を報告した場合が呼ばれます
	/// </summary>
	protected void FUNC_CONFIRM_PRODUCT(object param)
	{

	}
	#endregion
	#endregion
}
