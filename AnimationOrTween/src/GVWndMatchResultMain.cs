/*
 * Builds and runs the battle-result window shown after a match. OnCreate takes the server's battle
 * reply for the current mode and writes its side effects into player status. It then lays out the
 * enemy view and plays a queue of follow-up popups. Most child windows it draws are recorded in
 * ID_LIST, so Rebuild can destroy them and redraw the view for the current E_STATE. DispNextEmit
 * drains the popup queue m_arFlash one entry at a time; each popup's close callback,
 * FUNC_CONFIRM_PRODUCT, calls it again, and m_bNeedDelLock keeps one window-manager lock held from
 * the first popup until the queue is empty. The confirm button leaves for another scene, except in
 * the dig event, where the first press switches from the enemy view to the ally view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Layout comes from fixed pixel fields, and each instance takes its own window IDs when its fields
/// are set up; m_eState is never assigned before Rebuild or the confirm button reads it, so it
/// starts as ENEMY, the enum's first member.
/// </summary>
public class GVWndMatchResultMain : GVWndViewBase
{
	/// <summary>画面上部戦闘結果タイトル帯横位置</summary>
	private int WING_L_X = 278;

	/// <summary>画面上部戦闘結果タイトル位置横位置</summary>
	private int TITLE_X = 414;

	/// <summary>画面上部戦闘結果タイトル帯横位置</summary>
	private int WING_R_X = 542;

	/// <summary>画面上部戦闘結果タイトル帯縦位置</summary>
	private int WING_Y = 19;

	/// <summary>名声ポイント</summary>
	private int FAME_X = 164;

	/// <summary>名声ポイント</summary>
	private int FAME_Y = 85;

	/// <summary>成績アイコン中央横位置</summary>
	private int GRADE_X = 480;

	/// <summary>成績アイコン中央縦位置</summary>
	private int GRADE_Y = 88;

	/// <summary>1ライン横位置</summary>
	private int LINE1_X = 84;

	/// <summary>1ライン縦位置</summary>
	private int LINE1_Y = 116;

	/// <summary>1ライン幅</summary>
	private int LINE1_W = 780;

	/// <summary>国旗横位置</summary>
	private int FLAG_X = 161;

	/// <summary>国旗縦位置</summary>
	private int FLAG_Y = 129;

	/// <summary>国旗サイズ</summary>
	private int FLAG_SIZE = 30;

	/// <summary>艦隊名横位置</summary>
	private int FLEET_NAME_X = 196;

	/// <summary>艦隊名縦位置</summary>
	private int FLEET_NAME_Y = 134;

	/// <summary>艦アイコン横間隔</summary>
	private int ICON_SHIP_X = 140;

	/// <summary>艦アイコン縦位置</summary>
	private int ICON_SHIP_Y = 162;

	/// <summary>２ライン横位置</summary>
	private int LINE2_X = 82;

	/// <summary>２ライン縦位置</summary>
	private int LINE2_Y = 314;

	/// <summary>２ライン幅</summary>
	private int LINE2_W = 780;

	/// <summary>３ライン横位置</summary>
	private int LINE3_X = 82;

	/// <summary>３ライン縦位置</summary>
	private int LINE3_Y = 409;

	/// <summary>３ライン幅</summary>
	private int LINE3_W = 780;

	/// <summary>報酬</summary>
	private int GAIN_X = 3;

	/// <summary>報酬</summary>
	private int GAIN_Y = 327;

	/// <summary>報酬</summary>
	private int GAIN_W = 101;

	/// <summary>報酬</summary>
	private int GAIN_H = 45;

	/// <summary>確認ボタンID</summary>
	private int ID_BTN_BTL_RESULT_CLOSE = MgrWnd.GetNewWindowID();

	/// <summary>報酬グリッドID</summary>
	private int ID_GRID_REWARD = MgrWnd.GetNewWindowID();

	/// <summary>演出ID</summary>
	private int ID_PRODUCT_V_CHANCE = MgrWnd.GetNewWindowID();

	/// <summary>報酬ウィンドウID</summary>
	private int ID_WND_REWARD = MgrWnd.GetNewWindowID();

	/// <summary>IDリスト</summary>
	private List<int> ID_LIST;

	/// <summary>現在ステータス</summary>
	private GVWndMatchResultMain.E_STATE m_eState;

	/// <summary>スコア</summary>
	private int m_nScore;

	/// <summary>スコア：合計</summary>
	private int m_nScoreTotal;

	/// <summary>フィーバーNOW</summary>
	private int m_nFeverNow;

	/// <summary>フィーバー発生</summary>
	private int m_nFeverOccur;

	/// <summary>イベントスコア</summary>
	private int m_nEventScore;

	/// <summary>イベントスコア：合計</summary>
	private int m_nEventScoreTotal;

	/// <summary>イベント抽選ポイント</summary>
	private int m_nEventLotPoint;

	/// <summary>イベント抽選ポイント：合計</summary>
	private int m_nEventLotPointTotal;

	/// <summary>演出キュー</summary>
	private Queue<GVWndMatchResultMain.E_FLASH> m_arFlash;

	/// <summary>ロック解除する必要があるか</summary>
	private bool m_bNeedDelLock;

	/// <summary>対象名</summary>
	private string m_strTargetName = string.Empty;

	/// <summary>シーズンCP_アイテム獲得</summary>
	private int m_nSeason_CP_Item_Gain;

	/// <summary>
	/// Now
	/// </summary>
	public int FERVER_NOW
	{
		get
		{
			// Filled from the reply in OnCreate only in MANUAL and the two event modes; AUTO and
			// PLUNDER leave it at 0.
			return this.m_nFeverNow;
		}
	}

	/// <summary>
	/// Occur
	/// </summary>
	public int FERVER_OCCUR
	{
		get
		{
			// Same source as FERVER_NOW; a non-zero value outside the event modes and PLUNDER
			// queues the chance popup in OnCreate and chooses its art and message.
			return this.m_nFeverOccur;
		}
	}

	/// <summary>
	/// Only forwards to the base Start; Update below does the same for Update.
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成時処理
	/// </summary>
	public override void OnCreate()
	{
		// ID_LIST must exist before any Make method adds to it. Every counter is zeroed so that
		// modes which don't fill them show 0: AUTO leaves fever and scores at 0, MANUAL leaves the
		// event values at 0 and PLUNDER leaves all of them at 0.
		this.ID_LIST = new List<int>();
		GVWPMatchResultMain gvwpmatchResultMain = this.GetParam<GVWPMatchResultMain>();
		this.m_nFeverNow = 0;
		this.m_nFeverOccur = 0;
		this.m_nScore = 0;
		this.m_nScoreTotal = 0;
		this.m_nEventScore = 0;
		this.m_nEventScoreTotal = 0;
		this.m_nEventLotPoint = 0;
		this.m_nEventLotPointTotal = 0;
		// These three locals are filled only in the event modes; otherwise they stay false, empty
		// and 0, and only the event branch below reads the flag and the time.
		bool bossAppear = false;
		string victoryChanceTime = string.Empty;
		byte victoryChanceFlag = 0;
		// The battle fever is reset to INVALID before any mode is handled; the event modes set the
		// separate match fever further down.
		MgrGVPlayer.STATUS.SetBtlEventFerver(E_EVENT_BTL_FEVER.INVALID);
		this.m_nSeason_CP_Item_Gain = 0;
		// Each case takes the pending reply from MgrGVApp.ExtratRecv and casts it: AUTO and
		// EVENT_AUTO expect auto-start data, the other three expect manual-end data.
		switch (gvwpmatchResultMain.MODE)
		{
		case GVWPMatchResultMain.E_MODE.AUTO:
		{
			S_RECV_BATTLE_AUTO_START_DATA s_RECV_BATTLE_AUTO_START_DATA = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_AUTO_START_DATA;
			// If the reply is missing or of the other type, the as-cast gives null and the window
			// is created empty: no layout, no close button, no commands registered, and m_arFlash
			// stays null.
			if (s_RECV_BATTLE_AUTO_START_DATA == null)
			{
				base.OnCreate();
				return;
			}
			// A larger present count from the server only raises the quest manager's present flag;
			// the popup for it is created once, after the switch, whichever case raised it.
			if (MgrGVPlayer.STATUS.PRESENT_NUM < s_RECV_BATTLE_AUTO_START_DATA.PRESENT_NUM)
			{
				MgrGVQuest.Inst.InPBFlagOn();
			}
			MgrGVPlayer.STATUS.SetPresentNum(s_RECV_BATTLE_AUTO_START_DATA.PRESENT_NUM);
			// The lottery total is updated locally by adding the received battle NP to the cached
			// LOTTERY_POINT (1200 + 30 gives 1230), and the status display is then told to
			// refresh.
			int battleResultNp = (int)s_RECV_BATTLE_AUTO_START_DATA.BATTLE_RESULT_NP;
			int lotteryPoint = MgrGVPlayer.STATUS.LOTTERY_POINT + battleResultNp;
			MgrGVPlayer.STATUS.SetLottery(lotteryPoint);
			GVWndPlayerStatus.NotifyUpdate();
			// Cleared quest IDs are passed on only when the array is non-empty; DispNextEmit
			// starts the quest-clear chat at the end if the quest manager holds any.
			if (s_RECV_BATTLE_AUTO_START_DATA.CLEAR_QUEST_ID.Length > 0)
			{
				MgrGVQuest.Inst.SetClearQuestID(s_RECV_BATTLE_AUTO_START_DATA.CLEAR_QUEST_ID);
			}
			// The season CP flag only marks that one extra season CP reward tile should be added
			// in MakeEnemyInfo.
			if (s_RECV_BATTLE_AUTO_START_DATA.SEASON_CP_FLAG > 0)
			{
				this.m_nSeason_CP_Item_Gain = 1;
			}
			break;
		}
		case GVWPMatchResultMain.E_MODE.MANUAL:
		{
			S_RECV_BATTLE_MANUAL_END_DATA s_RECV_BATTLE_MANUAL_END_DATA = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_MANUAL_END_DATA;
			if (s_RECV_BATTLE_MANUAL_END_DATA == null)
			{
				base.OnCreate();
				return;
			}
			if (MgrGVPlayer.STATUS.PRESENT_NUM < s_RECV_BATTLE_MANUAL_END_DATA.PRESENT_NUM)
			{
				MgrGVQuest.Inst.InPBFlagOn();
			}
			MgrGVPlayer.STATUS.SetPresentNum(s_RECV_BATTLE_MANUAL_END_DATA.PRESENT_NUM);
			int battleResultNp = (int)s_RECV_BATTLE_MANUAL_END_DATA.BATTLE_RESULT_NP;
			int lotteryPoint = MgrGVPlayer.STATUS.LOTTERY_POINT + battleResultNp;
			MgrGVPlayer.STATUS.SetLottery(lotteryPoint);
			GVWndPlayerStatus.NotifyUpdate();
			if (s_RECV_BATTLE_MANUAL_END_DATA.CLEAR_QUEST_ID.Length > 0)
			{
				MgrGVQuest.Inst.SetClearQuestID(s_RECV_BATTLE_MANUAL_END_DATA.CLEAR_QUEST_ID);
			}
			if (s_RECV_BATTLE_MANUAL_END_DATA.SEASON_CP_FLAG > 0)
			{
				this.m_nSeason_CP_Item_Gain = 1;
			}
			// Only the manual and event modes carry fever values; the score read here is what
			// makes MakeEnemyInfo draw its score rows.
			this.m_nFeverNow = s_RECV_BATTLE_MANUAL_END_DATA.MATCH_RESULT_FERVER_NOW;
			this.m_nFeverOccur = s_RECV_BATTLE_MANUAL_END_DATA.MATCH_RESULT_FERVER_OCCUR;
			this.m_nScore = s_RECV_BATTLE_MANUAL_END_DATA.MATCH_RESULT_SCORE_GET;
			this.m_nScoreTotal = s_RECV_BATTLE_MANUAL_END_DATA.MATCH_RESULT_SCORE_TOTAL;
			break;
		}
		// The event modes skip the lottery update and take event points, lot points, boss,
		// victory-chance and drive-point data from the reply.
		case GVWPMatchResultMain.E_MODE.EVENT_AUTO:
		{
			S_RECV_BATTLE_AUTO_START_DATA s_RECV_BATTLE_AUTO_START_DATA = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_AUTO_START_DATA;
			if (s_RECV_BATTLE_AUTO_START_DATA == null)
			{
				base.OnCreate();
				return;
			}
			if (s_RECV_BATTLE_AUTO_START_DATA.SEASON_CP_FLAG > 0)
			{
				this.m_nSeason_CP_Item_Gain = 1;
			}
			if (MgrGVPlayer.STATUS.PRESENT_NUM < s_RECV_BATTLE_AUTO_START_DATA.PRESENT_NUM)
			{
				MgrGVQuest.Inst.InPBFlagOn();
			}
			MgrGVPlayer.STATUS.SetPresentNum(s_RECV_BATTLE_AUTO_START_DATA.PRESENT_NUM);
			this.m_nFeverNow = s_RECV_BATTLE_AUTO_START_DATA.MATCH_RESULT_FERVER_NOW;
			this.m_nFeverOccur = s_RECV_BATTLE_AUTO_START_DATA.MATCH_RESULT_FERVER_OCCUR;
			this.m_nEventScore = s_RECV_BATTLE_AUTO_START_DATA.EVENT_BATTLE_RESULT_GAIN_POINT;
			this.m_nEventScoreTotal = s_RECV_BATTLE_AUTO_START_DATA.EVENT_BATTLE_RESULT_TOTAL_POINT;
			this.m_nEventLotPoint = s_RECV_BATTLE_AUTO_START_DATA.EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT;
			this.m_nEventLotPointTotal = s_RECV_BATTLE_AUTO_START_DATA.EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT;
			// Any non-zero boss value counts as an appearance and later queues the boss notice.
			bossAppear = (s_RECV_BATTLE_AUTO_START_DATA.EVENT_BOSS_APPEAR != 0);
			victoryChanceTime = s_RECV_BATTLE_AUTO_START_DATA.VICTORY_CHANCE_TIME;
			victoryChanceFlag = s_RECV_BATTLE_AUTO_START_DATA.VICTORY_CHANCE_FLAG;
			// The received chance type is stored as the match fever. MakeEnemyInfoForEvent reads
			// it for the x 2 and x 1.5 multipliers, and the event chance popup takes its art and
			// message from it.
			MgrGVPlayer.STATUS.SetMatchEventFerver((E_EVENT_MATCH_FEVER)s_RECV_BATTLE_AUTO_START_DATA.VICTORY_CHANCE_TYPE);
			// The limited item count is written into the first event of the player's event list.
			MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().LIMITED_ITEM_NUM = s_RECV_BATTLE_AUTO_START_DATA.EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM;
			MgrGVPlayer.STATUS.SetDrivePoint(s_RECV_BATTLE_AUTO_START_DATA.GET_SYNC_DP());
			break;
		}
		// Mirrors EVENT_AUTO field by field, reading the manual-end reply instead.
		case GVWPMatchResultMain.E_MODE.EVENT_MANUAL:
		{
			S_RECV_BATTLE_MANUAL_END_DATA s_RECV_BATTLE_MANUAL_END_DATA = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_MANUAL_END_DATA;
			if (s_RECV_BATTLE_MANUAL_END_DATA == null)
			{
				base.OnCreate();
				return;
			}
			if (s_RECV_BATTLE_MANUAL_END_DATA.SEASON_CP_FLAG > 0)
			{
				this.m_nSeason_CP_Item_Gain = 1;
			}
			if (MgrGVPlayer.STATUS.PRESENT_NUM < s_RECV_BATTLE_MANUAL_END_DATA.PRESENT_NUM)
			{
				MgrGVQuest.Inst.InPBFlagOn();
			}
			MgrGVPlayer.STATUS.SetPresentNum(s_RECV_BATTLE_MANUAL_END_DATA.PRESENT_NUM);
			this.m_nFeverNow = s_RECV_BATTLE_MANUAL_END_DATA.MATCH_RESULT_FERVER_NOW;
			this.m_nFeverOccur = s_RECV_BATTLE_MANUAL_END_DATA.MATCH_RESULT_FERVER_OCCUR;
			this.m_nEventScore = s_RECV_BATTLE_MANUAL_END_DATA.EVENT_BATTLE_RESULT_GAIN_POINT;
			this.m_nEventScoreTotal = s_RECV_BATTLE_MANUAL_END_DATA.EVENT_BATTLE_RESULT_TOTAL_POINT;
			this.m_nEventLotPoint = s_RECV_BATTLE_MANUAL_END_DATA.EVENT_BATTLE_RESULT_GAIN_ASTRAL_POINT;
			this.m_nEventLotPointTotal = s_RECV_BATTLE_MANUAL_END_DATA.EVENT_BATTLE_RESULT_TOTAL_ASTRAL_POINT;
			bossAppear = (s_RECV_BATTLE_MANUAL_END_DATA.EVENT_BOSS_APPEAR != 0);
			victoryChanceTime = s_RECV_BATTLE_MANUAL_END_DATA.VICTORY_CHANCE_TIME;
			victoryChanceFlag = s_RECV_BATTLE_MANUAL_END_DATA.VICTORY_CHANCE_FLAG;
			MgrGVPlayer.STATUS.SetMatchEventFerver((E_EVENT_MATCH_FEVER)s_RECV_BATTLE_MANUAL_END_DATA.VICTORY_CHANCE_TYPE);
			MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().LIMITED_ITEM_NUM = s_RECV_BATTLE_MANUAL_END_DATA.EVENT_BATTLE_RESULT_LIMITED_ITEM_NUM;
			MgrGVPlayer.STATUS.SetDrivePoint(s_RECV_BATTLE_MANUAL_END_DATA.GET_SYNC_DP());
			break;
		}
		// Plunder uses only the season CP flag; the present count, lottery, fever and scores are
		// left untouched.
		case GVWPMatchResultMain.E_MODE.PLUNDER:
		{
			S_RECV_BATTLE_MANUAL_END_DATA s_RECV_BATTLE_MANUAL_END_DATA = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_MANUAL_END_DATA;
			if (s_RECV_BATTLE_MANUAL_END_DATA == null)
			{
				base.OnCreate();
				return;
			}
			if (s_RECV_BATTLE_MANUAL_END_DATA.SEASON_CP_FLAG > 0)
			{
				this.m_nSeason_CP_Item_Gain = 1;
			}
			break;
		}
		}
		// The present popup is raised here once, and the flag is cleared so a later pass does not
		// raise it again.
		if (MgrGVQuest.Inst.IN_PB_FLAG)
		{
			GVWndPresentAdd.Create(true);
			MgrGVQuest.Inst.InPBFlagOff();
		}
		// The event modes use the event layout with point rows; every other mode, PLUNDER
		// included, uses MakeEnemyInfo.
		if (gvwpmatchResultMain.MODE == GVWPMatchResultMain.E_MODE.EVENT_MANUAL || gvwpmatchResultMain.MODE == GVWPMatchResultMain.E_MODE.EVENT_AUTO)
		{
			this.MakeEnemyInfoForEvent();
			// victoryChanceTime is the victory-chance time string received in the event modes. In other modes
			// it stays empty and this line is not reached.
			MgrGVPlayer.STATUS.VICTORY_END_DATE = Util.StrToDate(victoryChanceTime);
		}
		else
		{
			this.MakeEnemyInfo();
		}
		// The close button is placed by the shared button helpers from the fixed 951 x 530 size,
		// so its place does not depend on content; presses reach FUNC_BTN_CONFIRM through the
		// command registered below.
		int x = GVWndComBtn.ComX(GVWndMatchResultMain.CalcWidth(), 7, 0);
		int y = GVWndComBtn.ComY(GVWndMatchResultMain.CalcHeight());
		GVWndComBtn.CreateFunc(new IWBtnBtn(this.ID_BTN_BTL_RESULT_CLOSE, 7, x, y, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE))
		});
		// The queue is filled in a fixed order (clear rewards, then the boss notice, then the
		// chance notice), and DispNextEmit plays it front to back.
		this.m_arFlash = new Queue<GVWndMatchResultMain.E_FLASH>();
		// One reward popup is queued per entry in DEFEAT_FIX_ARRAY; with two entries and a boss
		// the queue is reward, reward, boss.
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			int count = MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY.Count;
			for (int i = 0; i < count; i++)
			{
				this.m_arFlash.Enqueue(GVWndMatchResultMain.E_FLASH.EVENT_CLEAR_REWARD);
			}
		}
		if (bossAppear)
		{
			this.m_arFlash.Enqueue(GVWndMatchResultMain.E_FLASH.EVENT_BOSS_APPEAR);
		}
		// In the event modes the chance notice needs the received flag to be exactly 1. Elsewhere
		// it needs a non-zero fever occur outside PLUNDER, which only MANUAL can supply because
		// AUTO leaves it at 0.
		if (gvwpmatchResultMain.MODE == GVWPMatchResultMain.E_MODE.EVENT_MANUAL || gvwpmatchResultMain.MODE == GVWPMatchResultMain.E_MODE.EVENT_AUTO)
		{
			if (victoryChanceFlag == 1)
			{
				this.m_arFlash.Enqueue(GVWndMatchResultMain.E_FLASH.EVENT_VICTORY_CHANCE);
			}
		}
		else if (gvwpmatchResultMain.MODE != GVWPMatchResultMain.E_MODE.PLUNDER && this.m_nFeverOccur != 0)
		{
			this.m_arFlash.Enqueue(GVWndMatchResultMain.E_FLASH.EVENT_VICTORY_CHANCE);
		}
		// The first popup is started before the command handlers below are registered, and this
		// call takes the lock that stays held until the queue is empty.
		this.DispNextEmit();
		// The product handler is chosen by the same IsMatchEvent test that DispNextEmit uses to
		// pick the chance art, so the art and the follow-up message read the same fever source.
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			base.RegCommand(this.ID_PRODUCT_V_CHANCE, new WndBase.CmdTable(this.FUNC_WND_PRODUCT_EVENT));
		}
		else
		{
			base.RegCommand(this.ID_PRODUCT_V_CHANCE, new WndBase.CmdTable(this.FUNC_WND_PRODUCT));
		}
		base.RegCommand(this.ID_BTN_BTL_RESULT_CLOSE, new WndBase.CmdTable(this.FUNC_BTN_CONFIRM));
		// Base creation runs last, after the children, the button and the commands exist.
		base.OnCreate();
	}

	/// <summary>
	/// 再配置
	/// </summary>
	public override void Rebuild()
	{
		// Destroys every window recorded by the previous layout pass so a redraw does not stack
		// duplicates; windows whose IDs were not recorded, such as the close button, survive.
		using (List<int>.Enumerator enumerator = this.ID_LIST.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				int lid = enumerator.Current;
				MgrWnd.FindDestroy(lid);
			}
		}
		this.ID_LIST.Clear();
		// Only the state picks the layout here: ENEMY redraws with MakeEnemyInfo and ALLY with
		// MakeAllyInfo.
		switch (this.m_eState)
		{
		case GVWndMatchResultMain.E_STATE.ENEMY:
			this.MakeEnemyInfo();
			break;
		case GVWndMatchResultMain.E_STATE.ALLY:
			this.MakeAllyInfo();
			break;
		}
		base.Rebuild();
	}

	/// <summary>
	/// 幅計算
	/// </summary>
	public static int CalcWidth()
	{
		// Fixed width, also used to centre the plunder message (951 / 2 = 475 with integer
		// division).
		return 951;
	}

	/// <summary>
	/// 高さ計算
	/// </summary>
	public static int CalcHeight()
	{
		// Fixed height, used only for the close button's Y.
		return 530;
	}

	/// <summary>
	/// 敵情報作成
	/// </summary>
	protected void MakeEnemyInfo()
	{
		// Without the window parameter nothing at all is drawn.
		GVWPMatchResultMain gvwpmatchResultMain = this.GetParam<GVWPMatchResultMain>();
		if (gvwpmatchResultMain == null)
		{
			return;
		}
		// Every number shown comes from the cached battle result in MgrGVPlayer, not from the
		// reply read in OnCreate.
		S_INFO_BATTLE_RESULT battleResult = MgrGVPlayer.BATTLE_RESULT;
		// The title band is two icon sprites at WING_L_X and WING_R_X, with the title label
		// between them on the same row.
		IWIconSpr wingLeft = new IWIconSpr(58, this.WING_L_X, this.WING_Y, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(wingLeft).ID);
		IWIconSpr wingRight = new IWIconSpr(59, this.WING_R_X, this.WING_Y, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(wingRight).ID);
		string title = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
		int titleFontSize = MgrSystem.FS_W26;
		InfoWndLbl titleLabel = new InfoWndLbl(title, DefsCol.UI, this.TITLE_X, this.WING_Y, titleFontSize, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(titleLabel).ID);
		string fameText;
		// Players with VIP above 0 below level 40, or VIP above 4 below level 60, see fame scaled
		// by 1.5 and rounded down, so a FAME of 7 shows as 10 (10.5 floored). The same test is
		// repeated below for the extra label.
		if ((MgrGVPlayer.STATUS.VIP_LEVEL > 0 && MgrGVPlayer.STATUS.LEVEL < 40) || (MgrGVPlayer.STATUS.VIP_LEVEL > 4 && MgrGVPlayer.STATUS.LEVEL < 60))
		{
			fameText = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_FAME) + " + " + Math.Floor(battleResult.FAME * 1.5);
		}
		else
		{
			fameText = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_FAME) + " + " + battleResult.FAME;
		}
		InfoWndLbl fameLabel = new InfoWndLbl(fameText, DefsCol.UI, this.FAME_X, this.FAME_Y, MgrSystem.FS_W16, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(fameLabel).ID);
		if ((MgrGVPlayer.STATUS.VIP_LEVEL > 0 && MgrGVPlayer.STATUS.LEVEL < 40) || (MgrGVPlayer.STATUS.VIP_LEVEL > 4 && MgrGVPlayer.STATUS.LEVEL < 60))
		{
			string vipExpUpText = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_EXP_UP);
			// The VIP label's X follows the length of the boosted fame text: 12 pixels per digit
			// after a 65-pixel offset, so a boosted fame of 10 (two digits) puts it at 164 + 65 +
			// 24 = 253.
			InfoWndLbl vipExpUpLabel = new InfoWndLbl(vipExpUpText, DefsCol.UI, this.FAME_X + 65 + Math.Floor(battleResult.FAME * 1.5).ToString().Length * 12, this.FAME_Y, MgrSystem.FS_W16, this);
			this.ID_LIST.Add(MgrWnd.CreateLbl(vipExpUpLabel).ID);
		}
		// The result art is scaled to a fixed height of 55, keeping its aspect ratio, and centred
		// on GRADE_X, GRADE_Y. A 200 x 110 image gives scale 0.5 and width 100, so X = 480 - 50 =
		// 430 and Y = 88 - 27 = 61, with integer division dropping the half pixel.
		E_SYS_TEXTCG textCG_ID = this.GetTextCG_ID(battleResult.RESULT);
		int width = MgrGVAtlas.WidthTextCG((int)textCG_ID);
		int height = MgrGVAtlas.HeightTextCG((int)textCG_ID);
		int resultHeight = 55;
		float resultScale = resultHeight / (float)height;
		float resultWidth = width * resultScale;
		int size = (int)resultWidth;
		IWTextCGSpr iWTextCGSpr = new IWTextCGSpr((int)textCG_ID, this.GRADE_X - size / 2, this.GRADE_Y - resultHeight / 2, size, resultHeight, this);
		// MANUAL child type, and a Z three above the window's current highest.
		iWTextCGSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		iWTextCGSpr.Z = this.GetHighestZ() + 3;
		WndSprite wndSprite = MgrWnd.CreateSpr(iWTextCGSpr);
		// Only PERFECT and WIN art gets the font effect. The effect window is a child of the
		// result sprite with a Z one below the sprite's highest, and its ID is not put in ID_LIST.
		if (textCG_ID == E_SYS_TEXTCG.WIN || textCG_ID == E_SYS_TEXTCG.PERFECT)
		{
			InfoWnd infoWnd = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndSprite);
			infoWnd.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0f, 0f);
			infoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			infoWnd.Z = wndSprite.GetHighestZ() - 1;
			MgrWnd.CreateWindow<GVWnd2DEffect>(infoWnd);
		}
		this.ID_LIST.Add(wndSprite.ID);
		InfoWnd line1Info = new InfoWnd(this.LINE1_X, this.LINE1_Y, this.LINE1_W, 10, this);
		this.ID_LIST.Add(GVWndHLine.CreateFunc(line1Info).ID);
		// Enemy ships are laid out from X 161 in ICON_SHIP_X steps, so slot j sits at 161 + 140 *
		// j.
		int shipStartX = 161;
		int playerIndex = 0;
		// The enemy is found by matching the battle result's deck ID against the match's player
		// IDs; if none matches, index 0 is used and the first player's name and ships are shown.
		for (int i = 0; i < MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID.Length; i++)
		{
			if (MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[i] == battleResult.NPC_DECK_ID)
			{
				playerIndex = i;
				break;
			}
		}
		string playerName = string.Empty;
		// The name stays empty when the match holds no names at all.
		if (MgrGVPlayer.MATCH.UT_MATCH.PLAYER_NAME.Length > 0)
		{
			playerName = MgrGVPlayer.MATCH.UT_MATCH.PLAYER_NAME[playerIndex];
		}
		InfoWndLbl playerNameLabel = new InfoWndLbl(playerName, DefsCol.UI, this.FLEET_NAME_X, this.FLEET_NAME_Y, MgrSystem.FS_W16, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(playerNameLabel).ID);
		// Five slots are walked, but the switch reads ship arrays only for the first four; for j =
		// 4, and for any slot whose array is empty, the kind stays 0, and an icon is drawn only if
		// a ship base is found for it.
		for (int j = 0; j < 5; j++)
		{
			int shipKind = 0;
			int maxDurability = 0;
			int maxCrew = 0;
			switch (j)
			{
			case 0:
				if (MgrGVPlayer.MATCH.UT_MATCH.SHIP1_KIND.Length > 0)
				{
					shipKind = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP1_KIND[playerIndex];
					maxDurability = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP1_MAX_DURABILITY[playerIndex];
					maxCrew = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP1_MAX_CREW[playerIndex];
				}
				break;
			case 1:
				if (MgrGVPlayer.MATCH.UT_MATCH.SHIP2_KIND.Length > 0)
				{
					shipKind = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP2_KIND[playerIndex];
					maxDurability = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP2_MAX_DURABILITY[playerIndex];
					maxCrew = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP2_MAX_CREW[playerIndex];
				}
				break;
			case 2:
				if (MgrGVPlayer.MATCH.UT_MATCH.SHIP3_KIND.Length > 0)
				{
					shipKind = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP3_KIND[playerIndex];
					maxDurability = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP3_MAX_DURABILITY[playerIndex];
					maxCrew = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP3_MAX_CREW[playerIndex];
				}
				break;
			case 3:
				if (MgrGVPlayer.MATCH.UT_MATCH.SHIP4_KIND.Length > 0)
				{
					shipKind = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP4_KIND[playerIndex];
					maxDurability = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP4_MAX_DURABILITY[playerIndex];
					maxCrew = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP4_MAX_CREW[playerIndex];
				}
				break;
			}
			// A slot without a ship base is skipped and leaves nothing in its place; X still
			// depends on j, so the later ships keep their columns.
			S_FIX_SHIP_BASE shipBase = MgrGVFix.FindDataShipBase(shipKind);
			if (shipBase != null)
			{
				int shipWidth = GVChildBtlResultShip.CalcWidth();
				int shipHeight = GVChildBtlResultShip.CalcHeight();
				InfoWnd shipInfo = new InfoWnd(MgrWnd.GetNewWindowID(), shipStartX + j * this.ICON_SHIP_X, this.ICON_SHIP_Y, shipWidth, shipHeight, this);
				// Condition and crew come from the battle result's enemy arrays indexed by slot,
				// while the max values come from the match arrays, cast to ushort.
				shipInfo.PARAM = new GVCPBtlResultShip(j + 1, shipBase, battleResult.ENEMY_CONDITION_ARRAY[j], (ushort)maxDurability, battleResult.ENEMY_CREW_ARRAY[j], (ushort)maxCrew, E_BATTLE_SIDE.ENEMY, 0);
				this.ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>(shipInfo).ID);
			}
		}
		InfoWnd line2Info = new InfoWnd(this.LINE2_X, this.LINE2_Y, this.LINE2_W, 10, this);
		this.ID_LIST.Add(GVWndHLine.CreateFunc(line2Info).ID);
		// In PLUNDER one message replaces the reward block, chosen by result: a win names the
		// player, the treasure name, its colour string and the count; a draw omits the player; a
		// loss takes no arguments.
		if (gvwpmatchResultMain.MODE == GVWPMatchResultMain.E_MODE.PLUNDER)
		{
			string plunderMes = string.Empty;
			switch (battleResult.RESULT)
			{
			case E_BATTLE_RESULT.WIN_COMPLETE:
			case E_BATTLE_RESULT.WIN_SUPERIORITY:
				plunderMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_SUCCESS, new object[]
				{
					playerName,
					MgrGVPlayer.EVENT_DIG.GetNameStr(gvwpmatchResultMain.TREASURE_ID, false),
					MgrGVPlayer.EVENT_DIG.GetColorStr(gvwpmatchResultMain.TREASURE_ID, true),
					gvwpmatchResultMain.TREASURE_NUM
				});
				break;
			case E_BATTLE_RESULT.DRAW:
				plunderMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_DRAW, new object[]
				{
					MgrGVPlayer.EVENT_DIG.GetNameStr(gvwpmatchResultMain.TREASURE_ID, false),
					MgrGVPlayer.EVENT_DIG.GetColorStr(gvwpmatchResultMain.TREASURE_ID, true),
					gvwpmatchResultMain.TREASURE_NUM
				});
				break;
			case E_BATTLE_RESULT.LOSE_INFERIORITY:
			case E_BATTLE_RESULT.LOSE_COMPLETE:
				plunderMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_FAIL_DEFEAT);
				break;
			}
			int plunderX = GVWndMatchResultMain.CalcWidth() / 2;
			int plunderY = 352;
			// Nothing is shown when the result matches none of the cases or the treasure is not
			// active.
			if (plunderMes != string.Empty && gvwpmatchResultMain.IsTreasureActive())
			{
				InfoWndLbl plunderLabel = new InfoWndLbl(plunderMes, DefsCol.UI, plunderX, plunderY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
				this.ID_LIST.Add(MgrWnd.CreateLbl(plunderLabel).ID);
			}
			// The name is kept on the instance because MakeAllyInfo reads it instead of match
			// data, and the confirm button clears the match data before switching to that view.
			this.m_strTargetName = playerName;
		}
		else
		{
			// Rewards are listed in a fixed order: silver, material, food, NP, each non-zero part
			// ID, then the season CP item.
			IWTextCGSpr gainSpr = new IWTextCGSpr(22, this.GAIN_X, this.GAIN_Y, this.GAIN_W, this.GAIN_H, this);
			this.ID_LIST.Add(MgrWnd.CreateSpr(gainSpr).ID);
			// Each real reward takes the next shift index and a delay 0.5 s after the one before,
			// starting at 0.5 s. Silver alone gets shift 0 at 0.5 s; silver plus one part gives
			// the part shift 1 at 1.0 s.
			List<GVSPItemReward> rewardList = new List<GVSPItemReward>();
			int rewardCount = 0;
			float rewardDelay = 0.5f;
			if (battleResult.SILVER > 0)
			{
				GVSPItemReward silverReward = new GVSPItemReward(1, battleResult.SILVER);
				silverReward.SetShift(rewardCount);
				silverReward.SetDelay(rewardDelay);
				rewardDelay += 0.5f;
				rewardList.Add(silverReward);
				rewardCount++;
			}
			if (battleResult.MATERIAL > 0u)
			{
				GVSPItemReward materialReward = new GVSPItemReward(2, (int)battleResult.MATERIAL);
				materialReward.SetShift(rewardCount);
				materialReward.SetDelay(rewardDelay);
				rewardDelay += 0.5f;
				rewardList.Add(materialReward);
				rewardCount++;
			}
			if (battleResult.FOOD > 0u)
			{
				GVSPItemReward foodReward = new GVSPItemReward(4, (int)battleResult.FOOD);
				foodReward.SetShift(rewardCount);
				foodReward.SetDelay(rewardDelay);
				rewardDelay += 0.5f;
				rewardList.Add(foodReward);
				rewardCount++;
			}
			if (battleResult.NP > 0u)
			{
				GVSPItemReward npReward = new GVSPItemReward(8, (int)battleResult.NP);
				npReward.SetShift(rewardCount);
				npReward.SetDelay(rewardDelay);
				rewardDelay += 0.5f;
				rewardList.Add(npReward);
				rewardCount++;
			}
			// Zero part IDs are skipped and use no slot.
			for (int k = 0; k < battleResult.PARTS_ID.Length; k++)
			{
				if (battleResult.PARTS_ID[k] != 0)
				{
					GVSPItemReward partsReward = new GVSPItemReward(16, (int)battleResult.PARTS_ID[k]);
					partsReward.SetShift(rewardCount);
					partsReward.SetDelay(rewardDelay);
					rewardDelay += 0.5f;
					rewardList.Add(partsReward);
					rewardCount++;
				}
			}
			if (this.m_nSeason_CP_Item_Gain > 0)
			{
				// The season CP item has its own reward kind, with a count of 1.
				GVSPItemReward seasonCpReward = new GVSPItemReward((int)E_FLAG_GR.SEASON_CP_ITEM, 1);
				seasonCpReward.SetShift(rewardCount);
				seasonCpReward.SetDelay(rewardDelay);
				rewardDelay += 0.5f;
				rewardList.Add(seasonCpReward);
				rewardCount++;
			}
			// The list is padded with empty (0, 0) rewards up to six entries; padding gets shifts
			// but no delay. With two real rewards, four empties with shifts 2 to 5 are added, and
			// seven or more real rewards get no padding.
			for (int l = rewardCount; l < 6; l++)
			{
				GVSPItemReward emptyReward = new GVSPItemReward(0, 0);
				emptyReward.SetShift(rewardCount);
				rewardList.Add(emptyReward);
				rewardCount++;
			}
			int x = 102;
			int y = this.GAIN_Y;
			// The grid uses the fixed ID_GRID_REWARD, so that ID itself is recorded in ID_LIST
			// rather than one read from the created window.
			int gridWidth = GVChildGridReward.CalcWidth(3, 1, 1);
			int gridHeight = GVChildGridReward.CalcHeight(1, 3, 3);
			MgrWnd.CreateWindow<GVChildGridReward>(new InfoWnd(this.ID_GRID_REWARD, x, y, gridWidth, gridHeight, this)
			{
				PARAM = new GVSPGridReward(3, 3, 1, 1, rewardList)
			});
			this.ID_LIST.Add(this.ID_GRID_REWARD);
			// The score rows appear only for a positive score, which only MANUAL sets. CeilToInt
			// on an int returns the same value, so the total row repeats the gained score.
			if (this.m_nScore > 0)
			{
				int totalScore = Mathf.CeilToInt(this.m_nScore);
				string scoreText = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_29);
				string totalPointText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_TOTALPOINT);
				string grandTotalText = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_TOTAL);
				InfoWndLbl scoreLabel = new InfoWndLbl(scoreText, DefsCol.UI, 211, 427, MgrSystem.FS_W16, this);
				InfoWndLblR scoreValue = new InfoWndLblR(Util.NumToFormatedString(this.m_nScore), DefsCol.UI, 515, 427, MgrSystem.FS_W16, this);
				InfoWndLbl totalPointLabel = new InfoWndLbl(totalPointText, DefsCol.UI, 211, 477, MgrSystem.FS_W16, this);
				InfoWndLblR totalPointValue = new InfoWndLblR(Util.NumToFormatedString(totalScore), DefsCol.UI, 515, 477, MgrSystem.FS_W16, this);
				// The grand total label and its value sit on the same row as the total point row,
				// to its right.
				InfoWndLbl grandTotalLabel = new InfoWndLbl(grandTotalText, DefsCol.UI, 496, 477, MgrSystem.FS_W16, this);
				InfoWndLbl grandTotalValue = new InfoWndLbl(Util.NumToFormatedString(this.m_nScoreTotal), DefsCol.UI, 661, 477, MgrSystem.FS_W16, this);
				this.ID_LIST.Add(MgrWnd.CreateLbl(scoreLabel).ID);
				this.ID_LIST.Add(MgrWnd.CreateLbl(scoreValue).ID);
				this.ID_LIST.Add(MgrWnd.CreateLbl(totalPointLabel).ID);
				this.ID_LIST.Add(MgrWnd.CreateLbl(totalPointValue).ID);
				this.ID_LIST.Add(MgrWnd.CreateLbl(grandTotalLabel).ID);
				this.ID_LIST.Add(MgrWnd.CreateLbl(grandTotalValue).ID);
			}
		}
	}

	/// <summary>
	/// 自軍情報作成
	/// </summary>
	protected void MakeAllyInfo()
	{
		// Without the window parameter nothing is drawn.
		GVWPMatchResultMain gvwpmatchResultMain = this.GetParam<GVWPMatchResultMain>();
		if (gvwpmatchResultMain == null)
		{
			return;
		}
		S_INFO_BATTLE_RESULT battleResult = MgrGVPlayer.BATTLE_RESULT;
		IWIconSpr wingLeft = new IWIconSpr(58, this.WING_L_X, this.WING_Y, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(wingLeft).ID);
		IWIconSpr wingRight = new IWIconSpr(59, this.WING_R_X, this.WING_Y, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(wingRight).ID);
		string title = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
		int titleFontSize = MgrSystem.FS_W26;
		InfoWndLbl titleLabel = new InfoWndLbl(title, DefsCol.UI, this.TITLE_X, this.WING_Y, titleFontSize, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(titleLabel).ID);
		// Unlike the enemy view, fame is shown unscaled and there is no VIP label.
		string fameText = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_FAME) + " + " + battleResult.FAME;
		InfoWndLbl fameLabel = new InfoWndLbl(fameText, DefsCol.UI, this.FAME_X, this.FAME_Y, MgrSystem.FS_W16, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(fameLabel).ID);
		E_SYS_TEXTCG textCG_ID = this.GetTextCG_ID(battleResult.RESULT);
		int width = MgrGVAtlas.WidthTextCG((int)textCG_ID);
		int height = MgrGVAtlas.HeightTextCG((int)textCG_ID);
		int resultHeight = 55;
		float resultScale = resultHeight / (float)height;
		float resultWidth = width * resultScale;
		int size = (int)resultWidth;
		// Scaled and centred as in MakeEnemyInfo, but with no font effect and with the default
		// child type and Z.
		IWTextCGSpr resultSpr = new IWTextCGSpr((int)textCG_ID, this.GRADE_X - size / 2, this.GRADE_Y - resultHeight / 2, size, resultHeight, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(resultSpr).ID);
		InfoWnd line1Info = new InfoWnd(this.LINE1_X, this.LINE1_Y, this.LINE1_W, 10, this);
		this.ID_LIST.Add(GVWndHLine.CreateFunc(line1Info).ID);
		// The player's own nation flag is looked up from the kingdom ID and drawn as a square
		// FLAG_SIZE icon before the player's name.
		int kingdom = MgrGVPlayer.KINGDOM.ID;
		int iconID = S_FIX_NATION.GetIconID(kingdom);
		IWIconSpr flagIcon = new IWIconSpr(iconID, this.FLAG_X, this.FLAG_Y, this.FLAG_SIZE, this.FLAG_SIZE, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(flagIcon).ID);
		InfoWndLbl fleetNameLabel = new InfoWndLbl(MgrGVPlayer.STATUS.NAME, DefsCol.UI, this.FLEET_NAME_X, this.FLEET_NAME_Y, MgrSystem.FS_W16, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(fleetNameLabel).ID);
		InfoWnd line2Info = new InfoWnd(this.LINE2_X, this.LINE2_Y, this.LINE2_W, 10, this);
		line2Info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		this.ID_LIST.Add(GVWndHLine.CreateFunc(line2Info).ID);
		int baseStartX = 131;
		int baseWidth = 140;
		int baseHeight = 151;
		// Four fleet slots, each a 140 x 151 selection-base panel at X 131 + 140 * i, with colours
		// alternating: slots 0 and 2 use SEL_ODD, slots 1 and 3 use SEL_EVEN. The panel is drawn
		// even when the slot holds no ship.
		for (int i = 0; i < 4; i++)
		{
			Color col = (i % 2 == 0) ? DefsCol.SEL_ODD : DefsCol.SEL_EVEN;
			InfoWnd baseInfo = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT_BASE, baseStartX + baseWidth * i, this.ICON_SHIP_Y, baseWidth, baseHeight, this, null, null);
			WndBase wndBase = MgrWnd.CreateWindow<WndBase>(baseInfo);
			wndBase.SetColor(col, true);
			this.ID_LIST.Add(wndBase.ID);
			// Fleet order is 1-based, so slot i reads order i + 1.
			S_INFO_UID shipUIDbyOrder = MgrGVPlayer.FLEET.GetShipUIDbyOrder(i + 1);
			S_INFO_SHIP shipByUID = MgrGVPlayer.SHIP_LIST.GetShipByUID(shipUIDbyOrder);
			if (shipByUID != null)
			{
				S_FIX_SHIP_BASE s_FIX_SHIP_BASE = MgrGVFix.FindDataShipBase(shipByUID.KIND_ID);
				if (s_FIX_SHIP_BASE != null)
				{
					int shipWidth = GVChildBtlResultShip.CalcWidth();
					int shipHeight = GVChildBtlResultShip.CalcHeight();
					// The shown condition and crew add the repair amounts to the battle values and
					// then clamp: condition 80 + 30 = 110 becomes 100, and crew is kept between 0
					// and the ship's max crew.
					int condition = battleResult.SHIP_CONDITION_ARRAY[i] + battleResult.CONDIRION_REPAIR_ARRAY[i];
					int crew = (int)battleResult.CREW_NUM_ARRAY[i] + (int)battleResult.CREW_REPAIR_ARRAY[i];
					condition = Mathf.Clamp(condition, 0, 100);
					crew = Mathf.Clamp(crew, 0, (int)(ushort)shipByUID.MAX_CREW);
					byte defeatFlag = battleResult.DEFEAT_FLAG[i];
					// The ship card is a child of the panel, offset 30, 9 inside it, whereas the
					// enemy cards are placed on the main window.
					int parent_x = 30;
					int parent_y = 9;
					InfoWnd shipInfo = new InfoWnd(MgrWnd.GetNewWindowID(), parent_x, parent_y, shipWidth, shipHeight, wndBase);
					shipInfo.PARAM = new GVCPBtlResultShip(i + 1, s_FIX_SHIP_BASE, (byte)condition, (ushort)shipByUID.MAX_DURABILITY, (ushort)crew, (ushort)shipByUID.MAX_CREW, E_BATTLE_SIDE.ALLY, defeatFlag);
					this.ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>(shipInfo).ID);
				}
			}
		}
		// Same plunder message as the enemy view, but the player name comes from m_strTargetName;
		// it stays empty unless MakeEnemyInfo ran in PLUNDER first.
		if (gvwpmatchResultMain.MODE == GVWPMatchResultMain.E_MODE.PLUNDER)
		{
			string plunderMes = string.Empty;
			switch (battleResult.RESULT)
			{
			case E_BATTLE_RESULT.WIN_COMPLETE:
			case E_BATTLE_RESULT.WIN_SUPERIORITY:
				plunderMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_SUCCESS, new object[]
				{
					this.m_strTargetName,
					MgrGVPlayer.EVENT_DIG.GetNameStr(gvwpmatchResultMain.TREASURE_ID, false),
					MgrGVPlayer.EVENT_DIG.GetColorStr(gvwpmatchResultMain.TREASURE_ID, true),
					gvwpmatchResultMain.TREASURE_NUM
				});
				break;
			case E_BATTLE_RESULT.DRAW:
				plunderMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_DRAW, new object[]
				{
					MgrGVPlayer.EVENT_DIG.GetNameStr(gvwpmatchResultMain.TREASURE_ID, false),
					MgrGVPlayer.EVENT_DIG.GetColorStr(gvwpmatchResultMain.TREASURE_ID, true),
					gvwpmatchResultMain.TREASURE_NUM
				});
				break;
			case E_BATTLE_RESULT.LOSE_INFERIORITY:
			case E_BATTLE_RESULT.LOSE_COMPLETE:
				plunderMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_FAIL_DEFEAT);
				break;
			}
			int plunderX = GVWndMatchResultMain.CalcWidth() / 2;
			int plunderY = 352;
			if (plunderMes != string.Empty && gvwpmatchResultMain.IsTreasureActive())
			{
				InfoWndLbl plunderLabel = new InfoWndLbl(plunderMes, DefsCol.UI, plunderX, plunderY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
				this.ID_LIST.Add(MgrWnd.CreateLbl(plunderLabel).ID);
			}
		}
	}

	/// <summary>
	/// イベント用敵情報作成
	/// </summary>
	protected void MakeEnemyInfoForEvent()
	{
		// There is no parameter check here; the title, the unscaled fame and the result art with
		// its effect are built as in the enemy view.
		S_INFO_BATTLE_RESULT battleResult = MgrGVPlayer.BATTLE_RESULT;
		IWIconSpr wingLeft = new IWIconSpr(58, this.WING_L_X, this.WING_Y, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(wingLeft).ID);
		IWIconSpr wingRight = new IWIconSpr(59, this.WING_R_X, this.WING_Y, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(wingRight).ID);
		string title = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
		int titleFontSize = MgrSystem.FS_W26;
		InfoWndLbl titleLabel = new InfoWndLbl(title, DefsCol.UI, this.TITLE_X, this.WING_Y, titleFontSize, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(titleLabel).ID);
		string fameText = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_FAME) + " + " + battleResult.FAME;
		InfoWndLbl fameLabel = new InfoWndLbl(fameText, DefsCol.UI, this.FAME_X, this.FAME_Y, MgrSystem.FS_W16, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(fameLabel).ID);
		E_SYS_TEXTCG textCG_ID = this.GetTextCG_ID(battleResult.RESULT);
		int width = MgrGVAtlas.WidthTextCG((int)textCG_ID);
		int height = MgrGVAtlas.HeightTextCG((int)textCG_ID);
		int resultHeight = 55;
		float resultScale = resultHeight / (float)height;
		float resultWidth = width * resultScale;
		int size = (int)resultWidth;
		IWTextCGSpr iWTextCGSpr = new IWTextCGSpr((int)textCG_ID, this.GRADE_X - size / 2, this.GRADE_Y - resultHeight / 2, size, resultHeight, this);
		iWTextCGSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		iWTextCGSpr.Z = this.GetHighestZ() + 3;
		WndSprite wndSprite = MgrWnd.CreateSpr(iWTextCGSpr);
		if (textCG_ID == E_SYS_TEXTCG.WIN || textCG_ID == E_SYS_TEXTCG.PERFECT)
		{
			InfoWnd infoWnd = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndSprite);
			infoWnd.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0f, 0f);
			infoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			infoWnd.Z = wndSprite.GetHighestZ() - 1;
			MgrWnd.CreateWindow<GVWnd2DEffect>(infoWnd);
		}
		this.ID_LIST.Add(wndSprite.ID);
		InfoWnd line1Info = new InfoWnd(this.LINE1_X, this.LINE1_Y, this.LINE1_W, 10, this);
		this.ID_LIST.Add(GVWndHLine.CreateFunc(line1Info).ID);
		int shipStartX = 161;
		bool useNpcDeck = false;
		int playerIndex = 0;
		S_FIX_NPC_DECK npc_DECK = null;
		// Deck IDs below 10000 are looked up as NPC decks, and a missing deck returns here,
		// leaving the fleet name, ships and point rows undrawn. Only deck types 6 and 7 take the
		// name and ships from the NPC deck; any other found deck falls back to match player 0.
		if (battleResult.NPC_DECK_ID < 10000)
		{
			npc_DECK = MgrGVFix.FindDataNPCDeck((int)battleResult.NPC_DECK_ID);
			if (npc_DECK == null)
			{
				return;
			}
			if (npc_DECK.TYPE == 7 || npc_DECK.TYPE == 6)
			{
				useNpcDeck = true;
			}
		}
		else
		{
			// Larger IDs are searched in the match's player list, defaulting to index 0 when none
			// matches.
			for (int i = 0; i < MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID.Length; i++)
			{
				if (MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[i] == battleResult.NPC_DECK_ID)
				{
					playerIndex = i;
					break;
				}
			}
		}
		string fleetName = string.Empty;
		if (useNpcDeck)
		{
			fleetName = npc_DECK.FLEET_NAME;
		}
		else if (MgrGVPlayer.MATCH.UT_MATCH.PLAYER_NAME.Length > 0)
		{
			fleetName = MgrGVPlayer.MATCH.UT_MATCH.PLAYER_NAME[playerIndex];
		}
		InfoWndLbl fleetNameLabel = new InfoWndLbl(fleetName, DefsCol.UI, this.FLEET_NAME_X, this.FLEET_NAME_Y, MgrSystem.FS_W16, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(fleetNameLabel).ID);
		for (int j = 0; j < 5; j++)
		{
			int shipKind = 0;
			int maxDurability = 0;
			int maxCrew = 0;
			// For NPC decks each slot asks the deck for its ship ID, and a slot whose NPC ship is
			// not found is skipped entirely.
			if (useNpcDeck)
			{
				int npcShipId = npc_DECK.GetShip(j);
				S_FIX_NPC_SHIP s_FIX_NPC_SHIP = MgrGVFix.FindDataNPCShip(npcShipId);
				if (s_FIX_NPC_SHIP == null)
				{
					continue;
				}
				shipKind = (int)s_FIX_NPC_SHIP.SHIP_KIND;
				maxDurability = (int)s_FIX_NPC_SHIP.MAX_DURABILITY;
				maxCrew = (int)s_FIX_NPC_SHIP.MAX_CREW;
			}
			else
			{
				switch (j)
				{
				case 0:
					if (MgrGVPlayer.MATCH.UT_MATCH.SHIP1_KIND.Length > 0)
					{
						shipKind = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP1_KIND[playerIndex];
						maxDurability = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP1_MAX_DURABILITY[playerIndex];
						maxCrew = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP1_MAX_CREW[playerIndex];
					}
					break;
				case 1:
					if (MgrGVPlayer.MATCH.UT_MATCH.SHIP2_KIND.Length > 0)
					{
						shipKind = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP2_KIND[playerIndex];
						maxDurability = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP2_MAX_DURABILITY[playerIndex];
						maxCrew = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP2_MAX_CREW[playerIndex];
					}
					break;
				case 2:
					if (MgrGVPlayer.MATCH.UT_MATCH.SHIP3_KIND.Length > 0)
					{
						shipKind = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP3_KIND[playerIndex];
						maxDurability = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP3_MAX_DURABILITY[playerIndex];
						maxCrew = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP3_MAX_CREW[playerIndex];
					}
					break;
				case 3:
					if (MgrGVPlayer.MATCH.UT_MATCH.SHIP4_KIND.Length > 0)
					{
						shipKind = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP4_KIND[playerIndex];
						maxDurability = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP4_MAX_DURABILITY[playerIndex];
						maxCrew = (int)MgrGVPlayer.MATCH.UT_MATCH.SHIP4_MAX_CREW[playerIndex];
					}
					break;
				}
			}
			S_FIX_SHIP_BASE s_FIX_SHIP_BASE = MgrGVFix.FindDataShipBase(shipKind);
			if (s_FIX_SHIP_BASE != null)
			{
				int shipWidth = GVChildBtlResultShip.CalcWidth();
				int shipHeight = GVChildBtlResultShip.CalcHeight();
				InfoWnd shipInfo = new InfoWnd(MgrWnd.GetNewWindowID(), shipStartX + j * this.ICON_SHIP_X, this.ICON_SHIP_Y, shipWidth, shipHeight, this);
				shipInfo.PARAM = new GVCPBtlResultShip(j + 1, s_FIX_SHIP_BASE, battleResult.ENEMY_CONDITION_ARRAY[j], (ushort)maxDurability, battleResult.ENEMY_CREW_ARRAY[j], (ushort)maxCrew, E_BATTLE_SIDE.ENEMY, 0);
				this.ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>(shipInfo).ID);
			}
		}
		InfoWnd line2Info = new InfoWnd(this.LINE2_X, this.LINE2_Y, this.LINE2_W, 10, this);
		this.ID_LIST.Add(GVWndHLine.CreateFunc(line2Info).ID);
		IWTextCGSpr gainSpr = new IWTextCGSpr(22, this.GAIN_X, this.GAIN_Y, this.GAIN_W, this.GAIN_H, this);
		this.ID_LIST.Add(MgrWnd.CreateSpr(gainSpr).ID);
		// Event points: the gained value is shown as received, and under DOUBLE_CHANCE the total
		// row shows it doubled with an x 2 mark between them, so 120 gained shows 120, x 2 and
		// 240.
		int displayPoint = Mathf.CeilToInt(this.m_nEventScore);
		if (MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.DOUBLE_CHANCE)
		{
			displayPoint = Mathf.CeilToInt(this.m_nEventScore * 2);
		}
		string pointText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_TAIPOINT);
		string totalPointText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_TOTALPOINT);
		string grandTotalText = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_TOTAL);
		InfoWndLbl pointLabel = new InfoWndLbl(pointText, DefsCol.UI, 211, 330, MgrSystem.FS_W16, this);
		InfoWndLblR pointValue = new InfoWndLblR(Util.NumToFormatedString(this.m_nEventScore), DefsCol.UI, 515, 330, MgrSystem.FS_W16, this);
		// The mark is built and registered only under the same DOUBLE_CHANCE test, so CreateLbl is
		// never given null.
		InfoWndLblR doubleMark = null;
		if (MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.DOUBLE_CHANCE)
		{
			doubleMark = new InfoWndLblR("x 2", DefsCol.RATIO_UP, 515, 352, MgrSystem.FS_W16, this);
		}
		InfoWndLbl totalPointLabel = new InfoWndLbl(totalPointText, DefsCol.UI, 211, 374, MgrSystem.FS_W16, this);
		InfoWndLblR totalPointValue = new InfoWndLblR(Util.NumToFormatedString(displayPoint), DefsCol.UI, 515, 374, MgrSystem.FS_W16, this);
		InfoWndLbl grandTotalLabel = new InfoWndLbl(grandTotalText, DefsCol.UI, 496, 374, MgrSystem.FS_W16, this);
		InfoWndLbl grandTotalValue = new InfoWndLbl(Util.NumToFormatedString(this.m_nEventScoreTotal), DefsCol.UI, 661, 374, MgrSystem.FS_W16, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(pointLabel).ID);
		this.ID_LIST.Add(MgrWnd.CreateLbl(pointValue).ID);
		this.ID_LIST.Add(MgrWnd.CreateLbl(totalPointLabel).ID);
		this.ID_LIST.Add(MgrWnd.CreateLbl(totalPointValue).ID);
		if (MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.DOUBLE_CHANCE)
		{
			this.ID_LIST.Add(MgrWnd.CreateLbl(doubleMark).ID);
		}
		this.ID_LIST.Add(MgrWnd.CreateLbl(grandTotalLabel).ID);
		this.ID_LIST.Add(MgrWnd.CreateLbl(grandTotalValue).ID);
		// A positive POINT_UP enhancement adds a note with its value beside the point row, at 436,
		// 330.
		int effectValue = MgrGVPlayer.EVENT_ENHANCE.GetEffectValue(E_EVENT_ENHANCE_CATEGORY.POINT_UP);
		if (effectValue > 0)
		{
			int parent_x = 436;
			int parent_y = 330;
			string pointUpText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_POINTUP_NOW, new object[]
			{
				effectValue
			});
			InfoWndLbl pointUpLabel = new InfoWndLbl(pointUpText, DefsCol.RATIO_UP, parent_x, parent_y, MgrSystem.FS_W16, this);
			this.ID_LIST.Add(MgrWnd.CreateLbl(pointUpLabel).ID);
		}
		InfoWnd line3Info = new InfoWnd(this.LINE3_X, this.LINE3_Y, this.LINE3_W, 10, this);
		this.ID_LIST.Add(GVWndHLine.CreateFunc(line3Info).ID);
		// Lot points work the same way with ASTRAL_CHANCE and 1.5, but the int cast truncates
		// instead of rounding up, so 15 shows a total of 22 (22.5 truncated).
		displayPoint = 0;
		displayPoint = Mathf.CeilToInt(this.m_nEventLotPoint);
		if (MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.ASTRAL_CHANCE)
		{
			displayPoint = (int)(this.m_nEventLotPoint * 1.5f);
		}
		pointText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_POINT_00);
		totalPointText = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_TOTALPOINT);
		grandTotalText = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_INVEST_TOTAL);
		// These rows reuse the Y positions 427 and 477 that MakeEnemyInfo uses for its score rows.
		InfoWndLbl lotPointLabel = new InfoWndLbl(pointText, DefsCol.UI, 211, 427, MgrSystem.FS_W16, this);
		InfoWndLblR lotPointValue = new InfoWndLblR(Util.NumToFormatedString(this.m_nEventLotPoint), DefsCol.UI, 515, 427, MgrSystem.FS_W16, this);
		InfoWndLblR astralMark = null;
		if (MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.ASTRAL_CHANCE)
		{
			astralMark = new InfoWndLblR("x 1.5", DefsCol.RATIO_UP, 515, 453, MgrSystem.FS_W16, this);
		}
		InfoWndLbl lotTotalLabel = new InfoWndLbl(totalPointText, DefsCol.UI, 211, 477, MgrSystem.FS_W16, this);
		InfoWndLblR lotTotalValue = new InfoWndLblR(Util.NumToFormatedString(displayPoint), DefsCol.UI, 515, 477, MgrSystem.FS_W16, this);
		InfoWndLbl lotGrandTotalLabel = new InfoWndLbl(grandTotalText, DefsCol.UI, 496, 477, MgrSystem.FS_W16, this);
		InfoWndLbl lotGrandTotalValue = new InfoWndLbl(Util.NumToFormatedString(this.m_nEventLotPointTotal), DefsCol.UI, 661, 477, MgrSystem.FS_W16, this);
		this.ID_LIST.Add(MgrWnd.CreateLbl(lotPointLabel).ID);
		this.ID_LIST.Add(MgrWnd.CreateLbl(lotPointValue).ID);
		this.ID_LIST.Add(MgrWnd.CreateLbl(lotTotalLabel).ID);
		this.ID_LIST.Add(MgrWnd.CreateLbl(lotTotalValue).ID);
		if (MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.ASTRAL_CHANCE)
		{
			this.ID_LIST.Add(MgrWnd.CreateLbl(astralMark).ID);
		}
		this.ID_LIST.Add(MgrWnd.CreateLbl(lotGrandTotalLabel).ID);
		this.ID_LIST.Add(MgrWnd.CreateLbl(lotGrandTotalValue).ID);
	}

	/// <summary>
	/// スプライト番号取得
	/// </summary>
	protected E_SYS_TEXTCG GetTextCG_ID(E_BATTLE_RESULT eResult)
	{
		// A complete win maps to PERFECT and a superior win to WIN; both loss kinds share LOSE;
		// DRAW and any other value give DRAW.
		switch (eResult)
		{
		case E_BATTLE_RESULT.WIN_COMPLETE:
			return E_SYS_TEXTCG.PERFECT;
		case E_BATTLE_RESULT.WIN_SUPERIORITY:
			return E_SYS_TEXTCG.WIN;
		case E_BATTLE_RESULT.LOSE_COMPLETE:
		case E_BATTLE_RESULT.LOSE_INFERIORITY:
			return E_SYS_TEXTCG.LOSE;
		case E_BATTLE_RESULT.DRAW:
			return E_SYS_TEXTCG.DRAW;
		default:
			return E_SYS_TEXTCG.DRAW;
		}
	}

	/// <summary>
	/// チャンス演出 案内
	/// </summary>
	protected void CreateChanceProduct()
	{
		// Takes an extra lock on top of the sequence lock; FUNC_WND_PRODUCT releases it when the
		// product reports back.
		MgrWnd.LockAdd();
		E_SYS_TEXTCG lflashID = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
		int feverOccur = this.m_nFeverOccur;
		// Fever occur 1 to 5 picks the art; any other value logs an error and keeps the economy
		// art set above.
		switch (feverOccur)
		{
		case 1:
			lflashID = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
			break;
		case 2:
			lflashID = E_SYS_TEXTCG.MATCH_STRIKE_CHANCE;
			break;
		case 3:
			lflashID = E_SYS_TEXTCG.MATCH_NP_CHANCE;
			break;
		case 4:
			lflashID = E_SYS_TEXTCG.MATCH_DOUBLE_CHANCE;
			break;
		case 5:
			lflashID = E_SYS_TEXTCG.MATCH_DEEDS_CHANCE;
			break;
		default:
			Debug.LogError("undifined_type:" + this.m_nFeverOccur);
			break;
		}
		// Emitted under ID_PRODUCT_V_CHANCE, the ID whose command OnCreate routes to the product
		// handler.
		GVProductTextRainbow.Emit(this.ID_PRODUCT_V_CHANCE, this, (int)lflashID);
	}

	/// <summary>
	/// イベントのマッチ時のチャンス演出 案内
	/// </summary>
	protected void CreateMatchEventChanceProduct()
	{
		// Works as CreateChanceProduct, but the art comes from the stored match fever; values not
		// listed log an error and keep EVENT_V_CHANCE.
		MgrWnd.LockAdd();
		E_SYS_TEXTCG lflashID = E_SYS_TEXTCG.EVENT_V_CHANCE;
		E_EVENT_MATCH_FEVER matchFever = MgrGVPlayer.STATUS.EVENT_MATCH_FERVER;
		switch (matchFever)
		{
		case E_EVENT_MATCH_FEVER.ECONOMY_CHANCE:
			lflashID = E_SYS_TEXTCG.EVENT_ECONOMY_CHANCE;
			break;
		case E_EVENT_MATCH_FEVER.SKILL_CHANCE:
			lflashID = E_SYS_TEXTCG.EVENT_SKILL_CHANCE;
			break;
		case E_EVENT_MATCH_FEVER.ASTRAL_CHANCE:
			lflashID = E_SYS_TEXTCG.EVENT_ASTRAL_CHANCE;
			break;
		case E_EVENT_MATCH_FEVER.DOUBLE_CHANCE:
			lflashID = E_SYS_TEXTCG.EVENT_W_CHANCE;
			break;
		case E_EVENT_MATCH_FEVER.GUILD_CHANCE:
			lflashID = E_SYS_TEXTCG.EVENT_GUILD_CHANCE;
			break;
		default:
			Debug.LogError("undifined_type:" + MgrGVPlayer.STATUS.EVENT_BTL_FERVER);
			break;
		}
		GVProductTextRainbow.Emit(this.ID_PRODUCT_V_CHANCE, this, (int)lflashID);
	}

	/// <summary>
	/// 演出得ウィンドウ
	/// </summary>
	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		// Only command type 23 is handled; any other type returns false.
		if (_type != 23)
		{
			return false;
		}
		// The product window is destroyed and the lock taken in CreateChanceProduct is released
		// before the message box opens.
		MgrWnd.FindDestroy(this.ID_PRODUCT_V_CHANCE);
		MgrWnd.LockDel();
		string confirmMes = string.Empty;
		int feverOccur = this.m_nFeverOccur;
		// The message follows the same 1 to 5 fever mapping as the art; an unknown value leaves it
		// empty.
		switch (feverOccur)
		{
		case 1:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_ECONOMY);
			break;
		case 2:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_STRIKE);
			break;
		case 3:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_NP);
			break;
		case 4:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_DOUBLE);
			break;
		case 5:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_FAME);
			break;
		default:
			Debug.LogError("undifined_type:" + this.m_nFeverOccur);
			break;
		}
		WndParamYesNo parameter = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, confirmMes, DefsCol.UI, null);
		// FUNC_CONFIRM_PRODUCT is passed as both callbacks, so whichever button closes the box,
		// the queue moves on.
		GVWndYesNo.Create(parameter, new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM_PRODUCT), new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM_PRODUCT), false, true);
		return true;
	}

	/// <summary>
	/// 演出得ウィンドウ マッチイベント用
	/// </summary>
	protected bool FUNC_WND_PRODUCT_EVENT(int _type, object _param)
	{
		if (_type != 23)
		{
			return false;
		}
		MgrWnd.FindDestroy(this.ID_PRODUCT_V_CHANCE);
		MgrWnd.LockDel();
		string confirmMes = string.Empty;
		E_EVENT_MATCH_FEVER matchFever = MgrGVPlayer.STATUS.EVENT_MATCH_FERVER;
		// The message is chosen from the match fever, matching the art that
		// CreateMatchEventChanceProduct picked.
		switch (matchFever)
		{
		case E_EVENT_MATCH_FEVER.ECONOMY_CHANCE:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_FEVERTIME_EVECONOMY);
			break;
		case E_EVENT_MATCH_FEVER.SKILL_CHANCE:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_FEVERTIME_SKILL);
			break;
		case E_EVENT_MATCH_FEVER.ASTRAL_CHANCE:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_FEVERTIME_ASTRAL);
			break;
		case E_EVENT_MATCH_FEVER.DOUBLE_CHANCE:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_FEVERTIME_VSDOUBLE);
			break;
		case E_EVENT_MATCH_FEVER.GUILD_CHANCE:
			confirmMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_FEVERTIME_GUILD);
			break;
		default:
			Debug.LogError("undifined_type:" + this.m_nFeverOccur);
			break;
		}
		WndParamYesNo parameter = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, confirmMes, DefsCol.UI, null);
		GVWndYesNo.Create(parameter, new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM_PRODUCT), new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM_PRODUCT), false, true);
		return true;
	}

	/// <summary>
	/// 案内終了処理
	/// </summary>
	protected void FUNC_CONFIRM_PRODUCT(object _param)
	{
		// Every queued popup ends here. The flag tells DispNextEmit that the sequence lock is
		// already held, so the next call does not add a second one.
		this.m_bNeedDelLock = true;
		this.DispNextEmit();
	}

	/// <summary>
	/// コールされるかも削除
	/// </summary>
	protected void DeleteCall()
	{
		// Clears any leftover reward window, chance product and window 57 before the next popup,
		// so the fixed IDs are free when they are reused.
		int[] destroyIds = new int[]
		{
			this.ID_WND_REWARD,
			this.ID_PRODUCT_V_CHANCE,
			57
		};
		foreach (int lid in destroyIds)
		{
			MgrWnd.FindDestroy(lid);
		}
	}

	/// <summary>
	/// 次の演出を再生
	/// </summary>
	protected void DispNextEmit()
	{
		// While the window manager reports a pending sub-UI refresh, the method reschedules itself
		// by name with Unity's Invoke every 0.2 s, and neither the lock nor the queue is touched
		// until the refresh is done.
		this.DeleteCall();
		if (MgrWnd.Inst.NEED_REFRESH_SUBUI)
		{
			base.Invoke("DispNextEmit", 0.2f);
			return;
		}
		// Lock bookkeeping, traced with one chance entry: the first call adds a lock (1),
		// CreateChanceProduct adds another (2), FUNC_WND_PRODUCT releases one (1), and the confirm
		// callback clears this flag, finds the queue empty and releases the last (0).
		if (this.m_bNeedDelLock)
		{
			this.m_bNeedDelLock = false;
		}
		else
		{
			MgrWnd.LockAdd();
		}
		// Each call shows one queued popup and returns with the lock still held; the next call
		// comes only from that popup's close callback.
		if (this.m_arFlash != null && this.m_arFlash.Count > 0)
		{
			GVWndMatchResultMain.E_FLASH lflash = this.m_arFlash.Dequeue();
			switch (lflash)
			{
			case GVWndMatchResultMain.E_FLASH.EVENT_CLEAR_REWARD:
				this.MakeEventRewardWnd();
				// The reward index moves on as soon as the window is opened, so the next
				// EVENT_CLEAR_REWARD entry shows the following reward.
				MgrGVPlayer.EVENT_REWARD.SetNextIndex();
				return;
			case GVWndMatchResultMain.E_FLASH.EVENT_BOSS_APPEAR:
			{
				string bossEntryMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_BOSS_ENTRY);
				WndParamYesNo parameter = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, bossEntryMes, DefsCol.UI, null);
				// The boss notice has only a yes callback and is created with different flags from
				// the chance confirmation.
				GVWndYesNo.Create(parameter, new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM_PRODUCT), null, true, true);
				return;
			}
			case GVWndMatchResultMain.E_FLASH.EVENT_VICTORY_CHANCE:
				// The art source follows IsMatchEvent, as does the product handler registered in
				// OnCreate.
				if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
				{
					this.CreateMatchEventChanceProduct();
				}
				else
				{
					this.CreateChanceProduct();
				}
				return;
			default:
				// An unknown kind only logs, then falls through to release the lock.
				Debug.LogError("Add case ...");
				break;
			}
		}
		// Reached when the queue is empty or was never created: the sequence lock is released, and
		// if any quests were cleared the quest-clear chat starts.
		MgrWnd.LockDel();
		if (MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0)
		{
			MgrGVChat.Inst.CallQuestClearChat();
		}
	}

	/// <summary>
	/// イベント報酬作成
	/// </summary>
	protected void MakeEventRewardWnd()
	{
		// Opens the reward popup as a modal under the fixed ID_WND_REWARD, placed at 166, 76
		// through its sub-UI parameter; its close callback, FUNC_CONFIRM_PRODUCT, continues the
		// queue.
		int x = 166;
		int y = 76;
		int width = GVWndEventRewardGet.CalcWidth();
		int height = GVWndEventRewardGet.CalcHeight();
		MgrWnd.CreateModal<GVWndEventRewardGet>(new InfoWnd(this.ID_WND_REWARD, 0, 0, width, height, this)
		{
			PARAM_SUBUI = new WndParamSubUI(x, y, width, height, null, true)
		}, new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM_PRODUCT), false);
	}

	/// <summary>
	/// 確認ボタン
	/// </summary>
	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		// Only command type 0 from the close button is handled.
		if (_type != 0)
		{
			return false;
		}
		// Match data is cleared on every press, before the scene choice, including the dig-event
		// press that only switches the view.
		MgrGVPlayer.MATCH.Clear();
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			MgrScene.SetNext(14);
		}
		else if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			// In the dig event the first press flips ENEMY to ALLY and sets the base's invalidate
			// flag, and Rebuild then draws MakeAllyInfo for that state; a press while in ALLY
			// leaves the scene.
			switch (this.m_eState)
			{
			case GVWndMatchResultMain.E_STATE.ENEMY:
				this.m_eState = GVWndMatchResultMain.E_STATE.ALLY;
				this.m_bInvalidate = true;
				break;
			case GVWndMatchResultMain.E_STATE.ALLY:
				MgrScene.SetNext(29);
				break;
			}
		}
		else
		{
			// Outside events the request view's transit is set to BAR before the scene change.
			MgrGVPlayer.CACHE.REQUEST_TRANSIT = GVWndRequestView.E_TRANSIT.BAR;
			MgrScene.SetNext(11);
		}
		return true;
	}

	/// <summary>
	/// 状態
	/// </summary>
	public enum E_STATE
	{
		/// <summary>敵</summary>
		ENEMY,
		/// <summary>自軍</summary>
		ALLY
	}

	/// <summary>
	/// 演出の種類
	/// </summary>
	public enum E_FLASH
	{
		/// <summary>イベントクリア報酬</summary>
		EVENT_CLEAR_REWARD,
		/// <summary>イベントのHAPPYチャンス</summary>
		EVENT_VICTORY_CHANCE,
		/// <summary>イベントのボス急襲</summary>
		EVENT_BOSS_APPEAR
	}
}
