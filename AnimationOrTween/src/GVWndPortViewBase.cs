/*
 * Runs the 960×600 port screen and the chain of presentations shown on entry: login bonuses one at
 * a time, then any unseen premium service, then a first-arrival or new-officer window, then the
 * enter-permission check. Finishing most of these calls MakeProduct again, so the chain moves on
 * step by step until m_bReady is set. Update then builds the status, talk and footer parts on the
 * next frame and registers the button and protocol callbacks. The depart button sends a request
 * that depends on the active event type. A battle-event reply opens a tabbed sub-UI (difficulty,
 * fleet organization, raid boss log); m_eTransitEvent holds the current tab, and Rebuild reopens
 * it.
 */
using System;
using UnityEngine;
using LitJson;

public class GVWndPortViewBase : GVWndViewBase {
	// ##### 変数実装 #####
	// ##### メソッド実装 #####

	// 基本変数
	private const int X_CAP = 112;
	/// <summary>
	/// Position (x, y) of the talk window (ID 46) that MakeBasicParts creates.
	/// </summary>
	private const int Y_CAP = 117;

	/// <summary>
	/// Classification returned by GetPortKind; MakeCommonParts and JudgeEnterAbility choose their
	/// parts and dialog types from it.
	/// </summary>
	public enum E_PORT_VIEW_KIND {
		INVALID		= 0,
		SEA,
		PORT,
		RUIN,
		EVENT_PORT,
		EVENT_RUIN,
		DEPOT,
	}
	/// <summary>
	/// Set when the presentation chain has finished. Update reads it once, calls MakeBasicParts and
	/// clears it, so each time it is set the basic parts are built exactly once more.
	/// </summary>
	protected	bool m_bReady		= false;
	/// <summary>
	/// Reported by IsBuild; it only turns true at the very end of MakeBasicParts, after every
	/// command and protocol callback is registered.
	/// </summary>
	protected	bool m_bFinishBuild	= false;

	/// <summary>
	/// Each instance asks MgrWnd for fresh window IDs when its fields are initialized, so two port
	/// views never share these IDs.
	/// </summary>
	protected int ID_WND_INFO		= MgrWnd.GetNewWindowID();
	protected int ID_BTN_MENU		= MgrWnd.GetNewWindowID();
	protected int ID_BTN_DEPT		= MgrWnd.GetNewWindowID();

	// イベント画面遷移用定数
	protected int ID_BTN_DIFFICULTY		= MgrWnd.GetNewWindowID();
	protected int ID_BTN_RAID_BOSS_LOG	= MgrWnd.GetNewWindowID();
	protected int ID_BTN_ORGANIZE		= MgrWnd.GetNewWindowID();
	protected int ID_BTN_RETURN_EVENT	= MgrWnd.GetNewWindowID();

	protected int ID_WND_PRODUCT_ARRIVAL	= MgrWnd.GetNewWindowID();
	protected int ID_WND_PRODUCT_OFFICER	= MgrWnd.GetNewWindowID();
	protected int ID_WND_DISABLE			= MgrWnd.GetNewWindowID();
	protected int ID_WND_RAID_BOSS_LOG		= MgrWnd.GetNewWindowID();
	protected int ID_WND_LOGIN_BONUS		= MgrWnd.GetNewWindowID();
	protected int ID_WND_PREMIUM_SERVICE	= MgrWnd.GetNewWindowID();
	protected int ID_WND_PRODUCT_LVUP		= MgrWnd.GetNewWindowID();


	/// <summary>
	/// Index into LOGIN_BONUS.ID and LOGIN_BONUS.CNT of the bonus currently shown.
	/// FUNC_WND_LOGIN_BONUS advances it and DispNextBonus compares it with the array length.
	/// </summary>
	protected	int				m_nBonusIndex	= 0;

	/*==========================================*/

	// 港内SubUIの種類
	public enum E_TRANSIT_EVENT {
		DIFFICULTY		= 0,	// 難易度選択
		ORGANIZE,				// 編成
		RAID_LOG,				// レイドボスログ
	}
	/// <summary>
	/// Set by MakeCommonParts from the fleet's current point ID.
	/// </summary>
	private	E_PORT_VIEW_KIND	m_eKind			= E_PORT_VIEW_KIND.INVALID;
	/// <summary>
	/// Currently selected event tab. ChangeTransitEvent compares against it and the tab buttons
	/// read it, so it must change only through ChangeTransitEvent or CB_EVENT_DIFFICULTY_S.
	/// </summary>
	private	E_TRANSIT_EVENT		m_eTransitEvent	= E_TRANSIT_EVENT.DIFFICULTY;

	/// <summary>
	/// 港画面(通常港・廃墟港・イベント)かどうか
	/// </summary>
	/// <param name="nPointID"></param>
	/// <returns></returns>
	public static E_PORT_VIEW_KIND GetPortKind(int nPointID) {

		// 海上は港ではない
		if (nPointID == 0) {
			// Point ID 0 means the fleet is at sea, so no fixed data is looked up.
			return E_PORT_VIEW_KIND.SEA;
		}

		// イベント港は画面演出を変える
		S_FIX_POINT rData = MgrGVFix.FindDataPoint(nPointID);

		// Event ports use IDs above 10000. With no fixed data they count as EVENT_PORT. A KIND
		// other than 1 or 2 logs an error and drops through to the normal checks, so for example
		// 10005 with KIND 6 ends up as DEPOT.
		if (nPointID > 10000) {
			if (rData == null) {
				return E_PORT_VIEW_KIND.EVENT_PORT;
			}

			switch (rData.KIND) {
			  case 1:
				return E_PORT_VIEW_KIND.EVENT_PORT;	// イベント港
			  case 2:
				return E_PORT_VIEW_KIND.EVENT_RUIN;	// イベント廃墟港
			  default:
				Debug.LogError("イベント港以外の対応が必要");
				break;
			}
		}

		// 不明
		if (rData == null) {
			// Normal IDs with no fixed data, and any KIND other than 1, 2 or 6, return INVALID.
			// Negative IDs also take this path.
			return E_PORT_VIEW_KIND.INVALID;
		}

		// 通常港
		if (rData.KIND == 1) {
			return E_PORT_VIEW_KIND.PORT;
		}

		// 廃墟港
		if (rData.KIND == 2) {
			return E_PORT_VIEW_KIND.RUIN;
		}

		// 補給デポ
		if (rData.KIND == 6) {
			return E_PORT_VIEW_KIND.DEPOT;
		}

		// ここには来ない
		return E_PORT_VIEW_KIND.INVALID;
	}


	/// <summary>
	/// Matches the viewport size that OnCreate sets.
	/// </summary>
	public static int CalcWidth()
	{
		return 960;
	}
	public static int CalcHeight()
	{
		return 600;
	}

	/*==========================================*/

	public void Start () {
		base.Start();
	}

	/// <summary>
	/// base.Update runs first so the base view has handled its frame before the basic parts are
	/// built on top of it.
	/// </summary>
	public void Update() {
		base.Update();
		if (m_bReady) {
			MakeBasicParts();
			m_bReady = false;
		}
	}

	// 生成
	public override void OnCreate()
	{
		// 本体ウインドウ生成
		m_nViewX		= 0;
		// The viewport covers the whole 960×600 screen at the origin.
		m_nViewY		= 0;
		m_nViewWidth	= 960;
		m_nViewHeight	= 600;

		// MakeProduct runs before base.OnCreate, so the first presentation window or the ready
		// flag already exists when the base creation finishes.
		MakeViewPort( new Rect(m_nViewX, m_nViewY, m_nViewWidth, m_nViewHeight) );

		// 遷移コールバック登録
		MakeProduct();

		base.OnCreate();
	}

	// 再生成
	public override void Rebuild()
	{
		// Only battle events have the tabbed sub-UI. Other events and the plain port stop after
		// the base rebuild.
		base.Rebuild();

		if (MgrGVPlayer.EVENT_LIST.IsBattleEvent() == false) {
			return;
		}

		// ベースウィンドウにRebuildが来てしまうので
		// 削除タイミング指定
		MgrWnd.FindDestroyWithAnime(13, InfoWnd.E_OPEN_ANIME.DELAY);			// イベント難易度選択
		MgrWnd.FindDestroyWithAnime(20, InfoWnd.E_OPEN_ANIME.DELAY);			// 編成情報
		// The tab windows are destroyed with the DELAY animation so the old content can fade while
		// the header and the current tab are recreated just below.
		MgrWnd.FindDestroyWithAnime(ID_WND_RAID_BOSS_LOG, InfoWnd.E_OPEN_ANIME.DELAY);	// レイドボスログ表示ウィンドウ

		// ここで次へ
		MakeHeaderEvent();
		OpenTransitEvent(m_eTransitEvent);
	}

	/// <summary>
	/// Lets the window manager wait until MakeBasicParts has completed.
	/// </summary>
	public override bool IsBuild()
	{
		return m_bFinishBuild;
	}



	// 演出Product
	protected void MakeProduct()
	{
		// Login bonuses win over every later stage. The lock added here is held for the whole
		// bonus sequence and released once in DispNextBonus, when the last bonus has been shown or
		// data is missing.
		if (MgrGVPlayer.LOGIN_BONUS != null &&
			MgrGVPlayer.LOGIN_BONUS.ID != null &&
			MgrGVPlayer.LOGIN_BONUS.ID.Length > 0
		) {
			// ログインボーナスコマンド登録
			RegCommand(ID_WND_LOGIN_BONUS, new WndBase.CmdTable(FUNC_WND_LOGIN_BONUS));

			// ロック
			MgrWnd.LockAdd();

			// ログインボーナスの演出から
			DispNextBonus();

			return;
		}

		// 初回プレミアムサービス演出(ログイン扱い)
		S_INFO_PREMIUM_SERVICE rPremium = MgrGVPlayer.PREMIUM_SERVICE.GetNotYetShowed();
		// The premium window adds no lock, so FUNC_WND_PREMIUM_SERVICE only destroys it and reruns
		// MakeProduct.
		if (rPremium != null) {
			// ログインボーナスコマンド登録
			RegCommand(ID_WND_PREMIUM_SERVICE, new WndBase.CmdTable(FUNC_WND_PREMIUM_SERVICE));

			OpenPremiumBonus(rPremium);
			return;
		}
		

		// Without fixed data for the current point, neither the arrival window nor the officer
		// window can run, and the chain falls to JudgeEnterAbility.
		Int32 nFixID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT rData = MgrGVFix.FindDataPoint(nFixID);

		// 初入港ダイアログ展開
		if (rData != null && MgrGVPlayer.PORTINFO.FIRST_ENTER == true) {
			// The point's base name is passed to the arrival window as its parameter.
			String stName = rData.GetBaseName();

			// ロック
			MgrWnd.LockAdd();

			// 来訪ウィンドウ生成
			int nW = GVProductTownArrival.CalcWidth();
			int nH = GVProductTownArrival.CalcHeight();
			MgrWnd.CreateSubUI<GVProductTownArrival>(
				new InfoWnd(ID_WND_PRODUCT_ARRIVAL, 0, 0, nW, nH, this){
					PARAM = stName,
					PARAM_SUBUI = new WndParamSubUIC(0, 0, nW, nH),
				},
				2
			);

			// コマンド登録
			RegCommand(ID_WND_PRODUCT_ARRIVAL, new WndBase.CmdTable(FUNC_WND_PRODUCT_ARRIVAL));

			// 背景非表示
			WndBase rCard = MgrWnd.Find(5);
			// Window 5 is the player status window (OpenOrganization casts it to
			// GVWndPlayerStatus). Its tween is turned off while the arrival window covers the
			// screen, and MakeBasicParts turns it back on.
			if (rCard != null) {
				rCard.SetTweenActive(false);
			}

			// 初見フラグ落とす
			MgrGVPlayer.PORTINFO.FIRST_ENTER = false;
		}
		else if (MgrGVPlayer.CARD_LIST.REWARD_CARD_ID != 0) {
			// BeginOfficerEvent clears the reward card ID, so the next MakeProduct pass reaches
			// the final branch.
			BeginOfficerEvent();
		}
		else {
			JudgeEnterAbility();
		}
	}

	// 基本パーツ作成
	protected virtual void MakeBasicParts()
	{
		// The status window is destroyed and created again, so the port always starts with a fresh
		// window 5 whose tween is active.
		MgrWnd.FindDestroy(5);
		GVWndPlayerStatus.Create();
		WndBase rCard = MgrWnd.Find(5);
		if (rCard != null) {
			rCard.SetTweenActive(true);
		}

		// カピタンコムウィンドウ作成
		Int32 nX = X_CAP;
		Int32 nY = Y_CAP;
		// Both branches use window ID 46 at the same position; only the talk window type and size
		// depend on the tutorial state.
		if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.CHILD_OFFICER_TALK) == true) {
			InfoWnd cInfoW = new InfoWnd(
				46,
				nX,
				nY,
				GVWndCaptainTalk.CalcWidth(),
				GVWndCaptainTalk.CalcHeight(),
				this);
			MgrWnd.CreateWindow<GVWndCaptainTalk>(cInfoW);
		}
		else {
			InfoWnd cInfoW = new InfoWnd(
				46,
				nX,
				nY,
				GVWndNinaTalk.CalcWidth(),
				GVWndNinaTalk.CalcHeight(),
				this);
			MgrWnd.CreateWindow<GVWndNinaTalk>(cInfoW);
		}

		MakeFooter();
		MakeCommonFooter();

		// 前面ログ生成
		m_nFrontLayer = MgrWnd.Inst.FindFrontLayer();

		// コマンド登録
		if (TBL_TUTORIAL.IsDeptTutorial()) {
			// The button command and the protocol callback registered a few lines below both test
			// IsDeptTutorial, so the request that is sent always has a matching reply handler.
			RegCommand(ID_BTN_DEPT,			new WndBase.CmdTable(FUNC_BTN_DEPT_TUTORIAL));
		}
		else {
			RegCommand(ID_BTN_DEPT,			new WndBase.CmdTable(FUNC_BTN_DEPT));
		}

		RegCommand(ID_BTN_BACKLOG,		new WndBase.CmdTable(FUNC_BTN_BACKLOG));
		RegCommand(ID_BTN_EVENTEXIT,	new WndBase.CmdTable(FUNC_BTN_EVENTEXIT));
		RegCommand(ID_BTN_VILLAGE,		new WndBase.CmdTable(FUNC_BTN_VILLAGE));

		// ガチャコマンド登録
		RegCommand(10, new WndBase.CmdTable(FUNC_WND_LOTTERY));

		// メニューコマンド登録
		RegCommand(12, new WndBase.CmdTable(FUNC_WND_MENU));
		RegCommand(17, new WndBase.CmdTable(FUNC_WND_QUEST_LIST));
		RegCommand(24, new WndBase.CmdTable(FUNC_WND_PRESENT_BOX));

		// レベルアップ演出コマンド登録
		RegCommand(57, new WndBase.CmdTable(FUNC_WND_PRODUCT_LVUP));

		// Registered on every build so that the reply from the beginner invite support flow is
		// handled on this screen.
		MgrGVProtcol.RegCallBack(E_PROTO.BEGINNER_INVITE_SUPPORT_RECV, CB_BEGINNER_INVITE_SUPPORT_RECV_S);

		//------------------------------
		// フッター作成後
		//------------------------------
		if (TBL_TUTORIAL.IsDeptTutorial()) {
			MgrGVProtcol.RegCallBack(E_PROTO.DEPT_READY_TUTORIAL,		CB_DEPT_READY_TUTORIAL_S);
		}
		else {
			MgrGVProtcol.RegCallBack(E_PROTO.DEPT_READY,		CB_DEPT_READY_S);
		}
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION,			CB_EVENT_ACTION_S);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIFFICULTY,		CB_EVENT_DIFFICULTY_S);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIFFICULTY_EXEC,	CB_EVENT_DIFFICULTY_EXEC_S);

		// アイドル用設定チェック
		if (MgrGVPlayer.IDLE.APPEAR != 0) {
			if (MgrGVPlayer.IDLE.UpdateNowPortIdle(MgrGVPlayer.FLEET.POINT_ID) == false) {
				MgrGVPlayer.IDLE.APPEAR = 0;
			}
			if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.IDLE_APPEAR) == false) {
				MgrGVPlayer.IDLE.APPEAR = 0;
			}
			if (MgrGVPlayer.PORTINFO.PERMIT_ENTER == false) {
				MgrGVPlayer.IDLE.APPEAR = 0;
			}
		}

		// 進行中のキャンペーンに来訪メッセージがあるなら先にそっちやる
		bool bCampaignFlag = false;
		if (MgrGVPlayer.CAMPAIGN_LIST.ACTIVE_TALK == true) {
			S_INFO_CAMPAIGN rCampaign = MgrGVPlayer.CAMPAIGN_LIST.FindLoginConversation();
			if (rCampaign != null) {
				bCampaignFlag = true;
			}
		}

		// クエストリリース情報があればリリース表示
		if (MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0 ||
			MgrGVQuest.Inst.CANCEL_QUEST_ID.Count > 0 ||
			MgrGVPlayer.IDLE.APPEAR != 0 ||
			MgrGVPlayer.STATUS.RENTAL_RETURN ||
			MgrGVPlayer.STATUS.SALVAGE_SHOP_RESET ||
			MgrGVPlayer.STATUS.LADDER_PVP_HINT == 1 ||
			bCampaignFlag ||
			MgrGVPlayer.STATUS.BEGINNER_CHALLENGE_NINA_FLAG > 0 ||
			MgrGVPlayer.STATUS.BEGINNER_INVITE_SUPPORT_RECV_FLAG == 0
		) {
			MgrGVChat.Inst.CallQuestClearChat();
		}


		// Marks the build complete for IsBuild.
		m_bFinishBuild = true;
	}

	// 共通パーツ作成
	protected void MakeCommonParts()
	{
		// バックログボタン
		if (MgrGVPlayer.EVENT_LIST.IsActive() == false) {
			// The back-log button exists only when no event is active. Like the other side buttons
			// it starts one button-width right of x 863 and slides left by that width. For
			// example, a width of 80 starts at 943 and ends at 863.
			MgrWnd.FindDestroy(ID_BTN_BACKLOG);
			int nWBL = MgrGVAtlas.WidthBtn(139);
			IWBtnBtn btnBL = new IWBtnBtn(ID_BTN_BACKLOG, 139, 863 + nWBL, 509, this);
			btnBL.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase rBackLogBtn = MgrWnd.CreateBtn(btnBL);
			rBackLogBtn.SetTweenTrans(
				S_INFO_TWEEN_BASE.E_TWEEN.SIN,
				new Vector2(-nWBL, 0),
				CUTIN_TIME,
				null,
				0.0f
			);
		}


		//------------------------------
		// 情報ウィンドウ
		//------------------------------
		int nPointID = MgrGVPlayer.FLEET.POINT_ID;
		// The port kind decides which info window and side button appear. SEA and INVALID match no
		// case and add nothing, and RUIN adds nothing either.
		m_eKind = GetPortKind( nPointID );
		switch (m_eKind) {
		  //////////////////////////////
		  // 通常港
		  //////////////////////////////
		  case E_PORT_VIEW_KIND.PORT:
		  case E_PORT_VIEW_KIND.DEPOT:
			// Window 50 is destroyed first so that calling this again replaces the info window
			// instead of adding a second one.
			MgrWnd.FindDestroy(50);
			int nW = GVWndEventInfo.CalcWidth();
			int nH = GVWndEventInfo.CalcHeight();
			// Normal ports place the info window at y 0xB8 (184), 20 pixels above the event-port
			// layout at 204.
			InfoWnd cRe = new InfoWndR(
				50,
				0,
				0xB8,
				nW,
				nH,
				this);
			cRe.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateWindow<GVWndEventInfo>(cRe);

			// 村ボタン (FUNC_BTN_VILLAGE), where the village view keeps its own
			MgrWnd.FindDestroy(ID_BTN_VILLAGE);
			// The village button shares y 458 with the event-exit button. The two never appear
			// together because they belong to different port kinds.
			int nWVL = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.VILLAGE);
			IWBtnBtn btnVL = new IWBtnBtn(ID_BTN_VILLAGE, (int)E_SYS_BTN.VILLAGE, 863 + nWVL, 458, this);
			btnVL.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateBtn(btnVL).SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-nWVL, 0), CUTIN_TIME, null, 0.0f);
			break;
		  //////////////////////////////
		  // 通常廃墟港
		  //////////////////////////////
		  case E_PORT_VIEW_KIND.RUIN:

			break;
		  //////////////////////////////
		  // イベント港
		  //////////////////////////////
		  case E_PORT_VIEW_KIND.EVENT_PORT:
		  case E_PORT_VIEW_KIND.EVENT_RUIN:
			// Event ports and event ruins share the info window type but replace the village
			// button with the event-exit button.
			MgrWnd.FindDestroy(50);
			int nW_ev = GVWndEventInfo.CalcWidth();
			int nH_ev = GVWndEventInfo.CalcHeight();
			InfoWnd cRe_ev = new InfoWndR(
				50,
				0,
				204,
				nW_ev,
				nH_ev,
				this);
			cRe_ev.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

			WndBase rInfo_ev = MgrWnd.CreateWindow<GVWndEventInfo>(cRe_ev);

			// 戦果受取ボタン
			MgrWnd.FindDestroy(ID_BTN_EVENTEXIT);
			int nWEV = MgrGVAtlas.WidthBtn(127);
			IWBtnBtn btnEV = new IWBtnBtn(ID_BTN_EVENTEXIT, 127, 863 + nWEV, 458, this);
			btnEV.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase rEventExitBtn = MgrWnd.CreateBtn(btnEV);
			rEventExitBtn.SetTweenTrans(
				S_INFO_TWEEN_BASE.E_TWEEN.SIN,
				new Vector2(-nWEV, 0),
				CUTIN_TIME,
				null,
				0.0f
			);
			break;
		}
	}

	// フッター作成
	protected void MakeFooter()
	{
	}

	/// <summary>
	/// 乗務員の搭乗不可判定
	/// ここで搭乗不可と判定した場合、UI処理できる環境でのみ搭乗不可が表示される
	/// </summary>
	protected void JudgeEnterAbility() {

		// Starts as THREATEN, which never shows the dialog. Only PORT and DEPOT switch to a type
		// that can show it.
		GVChildPortDisableEnter.E_TYPE eType = GVChildPortDisableEnter.E_TYPE.THREATEN;

		switch (GetPortKind(MgrGVPlayer.FLEET.POINT_ID)) {
		  case GVWndPortViewBase.E_PORT_VIEW_KIND.PORT:
			eType = GVChildPortDisableEnter.E_TYPE.DISABLE;
			break;
		  case GVWndPortViewBase.E_PORT_VIEW_KIND.DEPOT:
			eType = GVChildPortDisableEnter.E_TYPE.DEPOT;
			break;
		}
		
		// The dialog is shown only when entry is not permitted, the kind is PORT or DEPOT, and the
		// previous scene is 5, 14 or 17. In every other case the chain ends and the basic parts
		// are built.
		if (MgrGVPlayer.PORTINFO.PERMIT_ENTER == false && eType != GVChildPortDisableEnter.E_TYPE.THREATEN) {

			//UI描画できる環境を調べる為に戦闘終了かタイトルからの来訪かチェック
			if (MgrScene.Inst.PREV == 5 || MgrScene.Inst.PREV == 14 || MgrScene.Inst.PREV == 17) {

				// m_bReady stays false until the dialog reports back, either through
				// FUNC_WND_DISABLE with type 1 or through the DISABLE_ENTER chat callback.
				RegCommand(48, new WndBase.CmdTable(FUNC_WND_DISABLE));

				InfoWnd rInfW = new InfoWnd(
					48,
					0,
					0,
					GVChildPortDisableEnter.CalcWidth(),
					GVChildPortDisableEnter.CalcHeight(),
					this);
				GVChildPortDisableEnter.Create(rInfW, eType);

				// これ以上処理しない
				return;
			}
		}

		m_bReady = true;
	}

	/// <summary>
	/// Shows the reward officer, held as a card ID, that the player received. If either the point
	/// data or the reward ID is missing, it goes straight to the enter check.
	/// </summary>
	protected void BeginOfficerEvent() {
		
		Int32 nFixID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT rData = MgrGVFix.FindDataPoint(nFixID);
		if (rData == null || MgrGVPlayer.CARD_LIST.REWARD_CARD_ID == 0) {
			JudgeEnterAbility();
			return;
		}

		// ロック
		MgrWnd.LockAdd();

		// ウィンドウ生成
		int nW = GVProductAddOfficer.CalcWidth();
		int nH = GVProductAddOfficer.CalcHeight();

		MgrWnd.CreateSubUI<GVProductAddOfficer>(
			new InfoWnd(ID_WND_PRODUCT_OFFICER, 0, 0, nW, nH, this) {
				PARAM = new GVPPAddOfficer(
						MgrGVPlayer.CARD_LIST.REWARD_CARD_ID,
						GVPPAddOfficer.E_MODE.SHOW_HEADER),
				PARAM_SUBUI = new WndParamSubUIC(0, 0, nW, nH),
			},
			2
		);

		// コマンド登録
		RegCommand(ID_WND_PRODUCT_OFFICER, new WndBase.CmdTable(FUNC_WND_PRODUCT_OFFICER));

		// 背景非表示
		WndBase rCard = MgrWnd.Find(5);
		// As with the arrival window, the status window's tween is paused while this presentation
		// is on screen.
		if (rCard != null) {
			rCard.SetTweenActive(false);
		}

		// 報酬カードIDを落とす
		MgrGVPlayer.CARD_LIST.ClearRewardCardID();
	}


	//==========================================
	//
	//==========================================
	// 搭乗不可
	protected bool FUNC_WND_DISABLE(int _type, System.Object _param)
	{
		// Type 1 ends the enter-not-permitted dialog. The lock is released and the basic parts are
		// built on the next Update. Other types are left unhandled.
		if(_type==1){

			MgrWnd.LockDel();

			// これ以降の処理呼出
			m_bReady = true;

			return true;
		}

		return false;
	}

	// 来訪
	protected bool FUNC_WND_PRODUCT_ARRIVAL(int _type, System.Object _param)
	{
		
		// Type 23 closes the arrival presentation. The status window is rebuilt and MakeProduct
		// runs again; because FIRST_ENTER is now false, it continues to the officer or enter
		// check.
		if (_type == 23) {
			// ウインドウ破棄
			MgrWnd.FindDestroy(ID_WND_PRODUCT_ARRIVAL);

			// ロック解除
			MgrWnd.LockDel();

			// 背景非表示
			MgrWnd.FindDestroy(5);
			GVWndPlayerStatus.Create();

			MakeProduct();
			return true;
		}
		return false;
	}

	// 進化、改造
	protected bool FUNC_WND_PRODUCT_OFFICER(int _type, System.Object _param)
	{
		
		// Closing the officer presentation reruns MakeProduct, which now sees the cleared reward
		// card ID.
		if (_type == 23) {
			// ウインドウ破棄
			MgrWnd.FindDestroy(ID_WND_PRODUCT_OFFICER);

			// ロック解除
			MgrWnd.LockDel();

			MakeProduct();
			return true;
		}
		return false;
	}

	// 出撃
	protected bool FUNC_BTN_DEPT(int _type, System.Object _param)
	{
		
		// The request depends on the event type. A battle event at sea (point 0) departs directly
		// with the event's identifier as difficulty; the explicit Byte cast keeps only its low 8
		// bits. A battle event in port sends EVENT_DIFFICULTY to open the tab UI. Trade, cate,
		// match and dig events depart with fixed difficulty 1, and with no event a plain
		// DEPT_READY is sent.
		if (_type == 0) {
			if (MgrGVPlayer.EVENT_LIST.IsBattleEvent()) {
				Int32 nFixID = MgrGVPlayer.FLEET.POINT_ID;
				if (nFixID == 0) {
					S_SEND_EVENT_DIFFICULTY_EXEC_DATA rSend = new S_SEND_EVENT_DIFFICULTY_EXEC_DATA();
					rSend.DIFFICULTY = (Byte)(MgrGVPlayer.EVENT_LIST.GetIdentify());
					Debug.LogError( "rSend.DIFFICULTY => " + rSend.DIFFICULTY );
					MgrGVProtcol.Send(E_PROTO.EVENT_DIFFICULTY_EXEC,rSend);
				}
				else {
					MgrGVProtcol.Send(E_PROTO.EVENT_DIFFICULTY,new JSONPack());
				}
			}
			else if (MgrGVPlayer.EVENT_LIST.IsTradeEvent() || MgrGVPlayer.EVENT_LIST.IsCateEvent()) {
				S_SEND_EVENT_DIFFICULTY_EXEC_DATA rSend = new S_SEND_EVENT_DIFFICULTY_EXEC_DATA();
				rSend.DIFFICULTY = 1;
				MgrGVProtcol.Send(E_PROTO.EVENT_DIFFICULTY_EXEC,rSend);
			}
			else if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
				// Event mode
				if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime() == false) {
					// Outside the cool-down time, a match event with zero battle points only shows
					// a message. Both buttons do nothing, and no request is sent.
					int nPoint = MgrGVPlayer.PVP.BTL_POINT;
					if (nPoint == 0) {
						String proStr = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_NOPOINT);
						WndParamYesNo param = new WndParamYesNo(
													WndParamYesNo.E_TYPE.CONFIRM_MES,
													proStr,
													DefsCol.UI
													);
						GVWndYesNo.Create(param, FUNC_EVENTEXIT_NO, FUNC_EVENTEXIT_NO, false, true);

						return true;
					}
				}

				S_SEND_EVENT_DIFFICULTY_EXEC_DATA rSend = new S_SEND_EVENT_DIFFICULTY_EXEC_DATA();
				rSend.DIFFICULTY = 1;
				MgrGVProtcol.Send(E_PROTO.EVENT_DIFFICULTY_EXEC, rSend);
			}
			else if (MgrGVPlayer.EVENT_LIST.IsDigEvent()) {
				// 発掘作業中は難易度固定に
				// Event mode
				S_SEND_EVENT_DIFFICULTY_EXEC_DATA rSend = new S_SEND_EVENT_DIFFICULTY_EXEC_DATA();
				rSend.DIFFICULTY = 1;
				MgrGVProtcol.Send(E_PROTO.EVENT_DIFFICULTY_EXEC, rSend);
			}
			else {
				MgrGVProtcol.Send(E_PROTO.DEPT_READY,new JSONPack());
			}

			return true;
		}
		return false;
	}

	// 出撃
	protected bool FUNC_BTN_DEPT_TUTORIAL(int _type, System.Object _param)
	{
		
		// Registered instead of FUNC_BTN_DEPT while the depart tutorial is active. Its reply goes
		// to CB_DEPT_READY_TUTORIAL_S.
		if (_type == 0) {
			MgrGVProtcol.Send(E_PROTO.DEPT_READY_TUTORIAL,new JSONPack());
			return true;
		}
		return false;
	}

	// 通常戻る
	protected bool FUNC_BTN_BACKLOG(int _type, System.Object _param)
	{
		
		// The back-log screen is opened over this view.
		if (_type == 0) {
			GVWndBackLog.OpenBacklogModeal(this);
			return true;
		}
		return false;
	}

	// 戦果受取
	protected bool FUNC_BTN_EVENTEXIT(int _type, System.Object _param)
	{

		// Trade and cate events ask for confirmation while the player still holds trade goods. The
		// message differs between the two, and only Yes sends the action. Otherwise the action is
		// sent straight away.
		if (_type == 0) {
			// 交易品か補給の確認
			if (MgrGVPlayer.EVENT_LIST.IsTradeEvent() || MgrGVPlayer.EVENT_LIST.IsCateEvent()) {
				if (MgrGVPlayer.TRADEGOODS_LIST.IsHave()) {
					string proStr = String.Empty;
					if (MgrGVPlayer.EVENT_LIST.IsCateEvent()) {
						proStr = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_ENTER_CARRY_NG);
					}
					else {
						proStr = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_ENTER_CARRY_BUY_YN);
					}
					WndParamYesNo param = new WndParamYesNo(
													WndParamYesNo.E_TYPE.YN_MES,
													proStr,
													DefsCol.UI
													);
					GVWndYesNo.Create(param, FUNC_EVENTEXIT_YES, FUNC_EVENTEXIT_NO, false, true);

					return true;
				}
			}

			FUNC_EVENTEXIT_YES(_param);

			return true;
		}
		return false;
	}

	// 戦果受取
	protected void FUNC_EVENTEXIT_YES(System.Object _param)
	{
		// Registers the EVENT_ACTION callback again before sending, so the reply is handled even
		// if this runs outside MakeBasicParts. Action 3 is sent with the current event ID cast to
		// UInt16; the reply for action 3 reloads the scene in CB_EVENT_ACTION_S.
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION,CB_EVENT_ACTION_S);
		S_SEND_EVENT_ACTION_DATA rSend = new S_SEND_EVENT_ACTION_DATA();
		rSend.ACTION = 3;
		rSend.EVENT_ID = (UInt16)(MgrGVPlayer.EVENT_LIST.CURRENT_ID);
		MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, rSend);
	}

	// なにもしない
	protected void FUNC_EVENTEXIT_NO(System.Object _param)
	{

	}

	// 村へ戻る
	protected bool FUNC_BTN_VILLAGE(int _type, System.Object _param)
	{
		// The reply goes to CB_VILLAGE_MOVE_S, which changes scene only when the returned action
		// is also 1.
		if (_type == 0) {
			MgrGVProtcol.RegCallBack(E_PROTO.VILLAGE_MOVE, CB_VILLAGE_MOVE_S);
			S_SEND_VILLAGE_MOVE_DATA rSend = new S_SEND_VILLAGE_MOVE_DATA();
			rSend.ACTION	= 1;		// 1の時は移動
			MgrGVProtcol.Send(E_PROTO.VILLAGE_MOVE,rSend);
			return true;
		}
		return false;
	}

	// メニュー
	protected bool FUNC_WND_MENU(int _type, System.Object _param)
	{
		// When the menu (window 12) closes, the port parts are shown again. Some tutorials rebuild
		// the status window, and the footers are recreated.
		if (_type == 23) {
			// OFF通信後に呼ばれる
			MgrWnd.FindDestroyWithAnime(12);

			GVWndViewBase rView = MgrGVApp.GetView();
			if ((rView != null)) {
				rView.ShowPortParts();
			}

			if(TBL_TUTORIAL.IsRentalTutorial() ||

				TBL_TUTORIAL.IsHistoryTutorial() ||
				TBL_TUTORIAL.IsChartUpdateTutorial())
			{
				GVWndPlayerStatus pStatus = GVWndPlayerStatus.Find();
				if (pStatus != null){
					pStatus.Rebuild();
				}
			}
			

			MakeFooter();
			MakeCommonFooter();

			return true;
		}

		return false;
	}

	// 音設定
	protected override bool FUNC_WND_VOLUME_CTRL(int _type, System.Object _param)
	{
		// Same restore sequence as the menu, for window 32. This handler also releases a window
		// lock.
		if (_type == 23) {
			MgrWnd.FindDestroy( 32 );
			MgrWnd.LockDel();

			GVWndViewBase rView = MgrGVApp.GetView();
			if ((rView != null)) {
				rView.ShowPortParts();
			}

			if(TBL_TUTORIAL.IsRentalTutorial() ||

				TBL_TUTORIAL.IsHistoryTutorial() ||
				TBL_TUTORIAL.IsChartUpdateTutorial())
			{
				GVWndPlayerStatus pStatus = GVWndPlayerStatus.Find();
				if (pStatus != null){
					pStatus.Rebuild();
				}
			}
			

			MakeFooter();
			MakeCommonFooter();

			return true;
		}

		return false;
	}

	// クエスト一覧
	protected bool FUNC_WND_QUEST_LIST(int _type, System.Object _param)
	{
		// The quest list (window 17) closes with a slide animation before the port parts and
		// footers are restored.
		if (_type == 23) {
			MgrWnd.FindDestroyWithAnime( 17, InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA);

			GVWndViewBase rView = MgrGVApp.GetView();
			if ((rView != null)) {
				rView.ShowPortParts();
			}

			MakeFooter();
			MakeCommonFooter();

			return true;
		}

		return false;
	}

	// プレゼントボックス
	protected bool FUNC_WND_PRESENT_BOX(int _type, System.Object _param)
	{
		// Closing the present box (window 24) restores the port parts and footers without
		// releasing a lock.
		if (_type == 23) {
			// OFF通信後に呼ばれる
			MgrWnd.FindDestroy( 24 );

			GVWndViewBase rView = MgrGVApp.GetView();
			if ((rView != null)) {
				rView.ShowPortParts();
			}

			MakeFooter();
			MakeCommonFooter();

			return true;
		}

		return false;
	}

	// ガチャ
	protected bool FUNC_WND_LOTTERY(int _type, System.Object _param)
	{
		// Closing the lottery window (10) releases one lock and restores nothing else.
		if (_type == 23) {
			// LOT一覧->終了
			MgrWnd.FindDestroy(10);

			// ロック解除
			MgrWnd.LockDel();

			return true;
		}

		return false;
	}



	/// <summary>
	/// The reply is stored for the next scene before the scene change is requested.
	/// </summary>
	protected bool CB_DEPT_READY_S(
		E_PROTO _proto,
		System.Object _param)
	{
		MgrGVRecv.SetData(_proto, _param);
		
		MgrScene.SetNext (10);	// クエスト最終確認へ行く
		return true;
	}

	/// <summary>
	/// The tutorial reply is parsed from LAST_JSON into DEPT_READY data and stored as a DEPT_READY
	/// reply. An active scenario takes precedence over the scene change.
	/// </summary>
	protected bool CB_DEPT_READY_TUTORIAL_S(
		E_PROTO _proto,
		System.Object _param)
	{
		// NOTE: MgrScene.SetNext(_param)は送信データから受信結果を取れるか前提で動いている為
		//       正しく画面遷移させる為にrRecvのみ作成しrDataを用いて後処理を行うチュートリアル専用処理を作成
		string packTutorial = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_DEPT_READY_DATA rData = LitJson.JsonMapper.ToObject<S_RECV_DEPT_READY_DATA>(packTutorial);
		MgrGVPlayer.QUEST_LIST.Init(rData.GET_QUEST(), false);
		MgrGVRecv.SetData(E_PROTO.DEPT_READY, rData);
		
		if (MgrGVQuest.GetActiveScenario() != null) {
			MgrGVQuest.MoveToScenario();
			return true;
		}
		
		MgrScene.SetNext (10);	// クエスト最終確認へ行く
		return true;
	}

	// イベントアクション終了
	protected bool CB_EVENT_ACTION_S(
		E_PROTO	eProto,
		System.Object	rParam)
	{
		// The reply refreshes the event list, fleet, trade goods, player, port info and drive
		// points. For a match event it also clears the stored match view data before the current
		// event is set.
		S_RECV_EVENT_ACTION_DATA rRecv = rParam as S_RECV_EVENT_ACTION_DATA;

		MgrGVPlayer.EVENT_LIST.Init(rRecv.GET_EVENT_LIST(), true);
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
			MgrGVPlayer.MATCH.Clear();	// 対戦が存在してたら閲覧クリア
		}
		MgrGVPlayer.EVENT_LIST.InitCurrent();
		MgrGVPlayer.EXCURSION_SPECIAL.Init(rRecv.GET_EXCURSION_SPECIAL());
		MgrGVPlayer.FLEET.Init(rRecv.GET_FLEET());
		MgrGVPlayer.TRADEGOODS_LIST.Init(rRecv.GET_TRADE());
		MgrGVPlayer.STATUS.Init(rRecv.GET_PLAYER());
		MgrGVPlayer.PORTINFO.Init(rRecv.GET_PORTINFO());
		MgrGVPlayer.STATUS.SetDrivePoint(rRecv.GET_SYNC_DP());

		if (rRecv.ACTION_ID == 3) {
			// 戦果受取はゲームの進行状況が変わっているのでリロード
			MgrScene.SetNextReload(6);
		}
		
		return true;
	}

	// 村へ戻る
	protected bool CB_VILLAGE_MOVE_S(
		E_PROTO	eProto,
		System.Object	rParam)
	{
		// Scene 30 is requested only when the reply's action is 1. Any other value leaves the view
		// where it is.
		S_RECV_VILLAGE_MOVE_DATA rRecv = rParam as S_RECV_VILLAGE_MOVE_DATA;

		// 島移動に成功
		if (rRecv.ACTION == 1) {
			MgrGVPlayer.SYSTEM.Init(rRecv.GET_SYSTEM());
			MgrGVPlayer.VILLAGE.Init(rRecv.GET_VILLAGE());
			MgrScene.SetNext (30);	// イベント中の通常港は村港へ行く
		}

		return true;
	}



	// イベント難易度選択完了
	protected bool CB_EVENT_DIFFICULTY_S(
		E_PROTO				eProto,
		System.Object		rParam)
	{
		// The port parts and footer are hidden first because the event tab UI takes their place.
		HidePortParts();
		GVWndFooter.Visible(false);

		MgrGVRecv.SetData(eProto, rParam);


		MakeHeaderEvent();

		// The player status and raid boss log come from the same reply. The status window is
		// notified so it shows the new values.
		S_RECV_EVENT_DIFFICULTY_DATA rRecv = rParam as S_RECV_EVENT_DIFFICULTY_DATA;
		MgrGVPlayer.STATUS.Init(rRecv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVPlayer.RAID_BOSS_LOG.Init(rRecv.GET_RAID_BOSS_LOG());
		
		m_eTransitEvent = E_TRANSIT_EVENT.DIFFICULTY;
		// ここで帰ってくるフラグにより難易度選択を即開く必要がある
		MakeHeaderEvent();
		OpenWndEventDifficulty(false);

		// コマンド登録
		RegCommand(ID_BTN_DIFFICULTY,	new WndBase.CmdTable(FUNC_BTN_DIFFICULTY));
		RegCommand(ID_BTN_ORGANIZE,		new WndBase.CmdTable(FUNC_BTN_ORGANIZE));
		RegCommand(ID_BTN_RAID_BOSS_LOG,new WndBase.CmdTable(FUNC_BTN_RAID_BOSS_LOG));
		RegCommand(ID_BTN_RETURN_EVENT,	new WndBase.CmdTable(FUNC_BTN_RETURN_EVENT));

		// The tab commands and the two protocol callbacks are registered here rather than in
		// MakeBasicParts because they exist only while the event tab UI is open.
		RegCommand(13,	new WndBase.CmdTable(FUNC_WND_EVENT_DIFF));

		MgrGVProtcol.RegCallBack(E_PROTO.FLEET_UPDATE_READY, CB_FLEET_UPDATE_READY_S);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_RAID_BOSS_LOG, CB_EVENT_RAID_BOSS_LOG_S);

		return true;
	}

	// イベント難易度選択完了後の出撃
	protected bool CB_EVENT_DIFFICULTY_EXEC_S(
		E_PROTO		eProto,
		System.Object	rParam)
	{
		// Match events with zero battle points stop at a message before any reply data is applied.
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
			int nPoint = MgrGVPlayer.PVP.BTL_POINT;
			if (nPoint == 0) {
				String proStr = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_NOPOINT);
				WndParamYesNo param = new WndParamYesNo(
											WndParamYesNo.E_TYPE.CONFIRM_MES,
											proStr,
											DefsCol.UI
											);
				GVWndYesNo.Create(param, FUNC_EVENTEXIT_NO, FUNC_EVENTEXIT_NO, false, true);

				return true;
			}
		}

		// The event-specific parts of the reply (fleet, crew count, event state, losing streak,
		// enemies) are applied first. The same raw JSON is then read again as a DEPT_READY reply
		// below.
		S_RECV_EVENT_DIFFICULTY_EXEC_DATA rRecv = rParam as S_RECV_EVENT_DIFFICULTY_EXEC_DATA;
		MgrGVPlayer.FLEET.Init(rRecv.GET_FLEET());
		MgrGVPlayer.FLEET.SetCrewNum(rRecv.CREW_NUM);
		MgrGVPlayer.EVENT_LIST.InitState(rRecv.GET_EVENT_STATE());
		MgrGVPlayer.EVENT_LIST.SetConsecutiveLose(rRecv.CONSECUTIVE_LOSE);
		MgrGVPlayer.EVENT_ENEMY.Init(rRecv.GET_EVENT_ENEMY());

		// JSONを除いて、JSONはDEPT_READY扱いになる
		// NOTE: MgrScene.SetNext(_param)は送信データから受信結果を取れるか前提で動いている為
		//       正しく画面遷移させる為にrRecvのみ作成し生データを用いて後処理を行うイベント専用処理を作成
		string packReadyJson = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_DEPT_READY_DATA rData = LitJson.JsonMapper.ToObject<S_RECV_DEPT_READY_DATA>(packReadyJson);
		MgrGVPlayer.QUEST_LIST.Init(rData.GET_QUEST(), false);
		MgrGVRecv.SetData(E_PROTO.DEPT_READY, rData);

		MgrScene.SetNext(10);
		
		// The match target and boss data are stored after the scene change has been requested.
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent()) {
			MgrGVPlayer.MATCH.Init(rRecv.GET_MATCH_TARGET(), rRecv.GET_MATCH_BASIC());
			// ボスの存在を判定
			MgrGVPlayer.EVENT_ENEMY.SetBossProb(rRecv.MATCH_EVENT_BASIC_BOSS_PROB);
			MgrGVPlayer.EVENT_ENEMY.SetMatchEventInfo(rRecv.MATCH_EVENT_BASIC_LEAGUE, rRecv.MATCH_EVENT_BASIC_RANK);
		}

		return true;
	}

	//---------------------------------
	// ゲーム側メッセージコールバック
	//---------------------------------
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
		// クエスト中断Yes
		if (_chat == E_CHAT_TYPE.QOEST_CANCEL_YES) {
			// Cancelling a quest with a non-zero menu ID replaces the quest list with the quest
			// window under the current view and restores the menu footer. Without a view, it stops
			// after removing the list.
			if (_menu_id != 0) {
				// クエスト一覧を破棄
				MgrWnd.FindDestroy(17);

				// クエストシーン復旧
				WndBase rWnd = MgrGVApp.GetView();
				if (rWnd == null) {
					return;
				}
				GVWndQuest.Create(rWnd);

				// メニュー破棄
				MgrWnd.FindDestroy(16);
				GVWndViewBase.CreateFooter(GVWndViewBase.E_VIEW_TYPE.MENU, null);
			}
		}
		else if (_chat == E_CHAT_TYPE.DISABLE_ENTER) {
			// 港搭乗不可
			GVChildPortDisableEnter rGV = MgrWnd.Find(48) as GVChildPortDisableEnter;
			// If the enter-not-permitted dialog (48) is gone, the chain simply finishes.
			if (rGV == null) {
				// 搭乗不可表示できない
				// 後続処理
				m_bReady = true;
				return;
			}
			// 先に消しておく
			MgrWnd.FindDestroy(48);
			// The dialog and its lock are removed before the follow-up is decided, so a new dialog
			// can reuse ID 48.
			MgrWnd.LockDel();

			// 港判定
			int nPointID = MgrGVPlayer.FLEET.POINT_ID;
			S_FIX_POINT data = MgrGVFix.FindDataPoint(nPointID);
			// 不明
			if (data == null) {
				// 後続処理
				m_bReady = true;
				return;
			}
			// 港でないので演出しない
			if (data.KIND != 1) {
				// 後続処理
				m_bReady = true;
				return;
			}

			// A DISABLE dialog on a port reached by SNEAK reopens 48 as a SELECT dialog, and
			// m_bReady waits for that one. Every other case finishes the chain.
			if (rGV.TYPE == GVChildPortDisableEnter.E_TYPE.DISABLE &&
				MgrGVPlayer.PORTINFO.SNEAK == true) {
				// 転移してきた時は、選択を表示
					InfoWnd rInfW = new InfoWnd(
						48,
						0,
						0,
						GVChildPortDisableEnter.CalcWidth(),
						GVChildPortDisableEnter.CalcHeight(),
						this);
					GVChildPortDisableEnter.Create(rInfW, GVChildPortDisableEnter.E_TYPE.SELECT);
			}
			else{
				// 後続処理
				m_bReady = true;
			}
		}
	}

	/*==========================================*/

	
	public void DeleteEventParts(){
		// Removes every window and button of the event tab UI. Both the return button and the
		// difficulty window's own callback use this before showing the port parts again.
		MgrWnd.FindDestroy(13);	// 編成難易度
		MgrWnd.FindDestroy(20);	// 編成情報

		MgrWnd.FindDestroy(ID_WND_RAID_BOSS_LOG);	// レイドボスログ表示ウィンドウ

		MgrWnd.FindDestroy(ID_BTN_DIFFICULTY);
		MgrWnd.FindDestroy(ID_BTN_ORGANIZE);
		MgrWnd.FindDestroy(ID_BTN_RAID_BOSS_LOG);
		MgrWnd.FindDestroy(ID_BTN_RETURN_EVENT);
	}

	// イベント
	protected void MakeHeaderEvent()
	{
		// フィルタ共通ボタン
		MgrWnd.FindDestroy(ID_BTN_DIFFICULTY);
		// The buttons are destroyed before being created, so repeated calls from Rebuild and
		// CB_EVENT_DIFFICULTY_S never duplicate them.
		MgrWnd.FindDestroy(ID_BTN_ORGANIZE);
		MgrWnd.FindDestroy(ID_BTN_RAID_BOSS_LOG);
		// 戻るボタン
		MgrWnd.FindDestroy(ID_BTN_RETURN_EVENT);

		// These three arrays are read in parallel by index i, so their lengths and order must stay
		// the same. The order also defines the tab order used for the slide direction.
		int[] arIDs = new int[]{
			ID_BTN_DIFFICULTY,
			ID_BTN_ORGANIZE,
			ID_BTN_RAID_BOSS_LOG,
		};
		E_TRANSIT_EVENT[] arTransit = new E_TRANSIT_EVENT[]{
			E_TRANSIT_EVENT.DIFFICULTY,
			E_TRANSIT_EVENT.ORGANIZE,
			E_TRANSIT_EVENT.RAID_LOG,
		};
		String[] arStr = new String[]{
			MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_AREA_SELECT),
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_FORMATION),
			MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_REWARD),
		};
		// Button生成 ダミーにコメントつけるため
		for (int i = 0; i < arIDs.Length; i++) {
			GVWndComBtn wndBtn	= CreateTab(arIDs, arStr, i);
			ChangeTabStateEvent(wndBtn, arTransit, i);
		}

		// 戻る
		int nBackPosX		= CalcButtonPositionX();
		String proStr = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);

		// 基本位置はリストの表示位置になる
		InfoWnd btnPram = new InfoWnd(ID_BTN_RETURN_EVENT, nBackPosX, 65, 0, 0, this);
		btnPram.PARAM	= new GVWPComBtnFlex( E_SYS_BTN.GENERIC_CIR, proStr, GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn wndBack	= GVWndComBtn.CreateFunc(btnPram);
		// 通常より横に広げておく
		wndBack.ExpandColSize(1.0f, 1.5f);
	}

	// イベント難易度
	protected bool FUNC_BTN_DIFFICULTY(int _type, System.Object _param) {
		// Switches to the difficulty tab; no request is needed.
		if (_type == 0) {
			ChangeTransitEvent(E_TRANSIT_EVENT.DIFFICULTY);
		}
		return false;
	}

	// 編成
	protected bool FUNC_BTN_ORGANIZE(int _type, System.Object _param) {
		// Asks the server for organization data first. The lock is released in
		// CB_FLEET_UPDATE_READY_S, which then switches the tab.
		if (_type == 0) {
			// OFF通信後に呼ばれる
			MgrWnd.LockAdd();
			MgrGVProtcol.Send(E_PROTO.FLEET_UPDATE_READY, new JSONPack());

			return true;
		}
		return false;
	}

	// レイドボスログ
	protected bool FUNC_BTN_RAID_BOSS_LOG(int _type, System.Object _param) {
		// Requests the raid boss log for the current event. The lock and the tab switch are
		// handled in CB_EVENT_RAID_BOSS_LOG_S.
		if (_type == 0) {
			// OFF通信後に呼ばれる
			MgrWnd.LockAdd();

			S_SEND_EVENT_RAID_BOSS_LOG_DATA rSend = new S_SEND_EVENT_RAID_BOSS_LOG_DATA();
			rSend.EVENT_ID= (UInt16)(MgrGVPlayer.EVENT_LIST.GetCurrentEvent().EVENT_ID);
			MgrGVProtcol.Send(E_PROTO.EVENT_RAID_BOSS_LOG, rSend);
			return true;
		}

		return false;
	}

	// 戻る
	protected bool FUNC_BTN_RETURN_EVENT(int _type, System.Object _param) {
		// Leaves the event tab UI and brings back the normal port parts and footer.
		if (_type == 0) {
			// 削除
			DeleteEventParts();

			// 元に戻す
			ShowPortParts();
			// footer
			GVWndFooter.Visible(true);

			return true;
		}

		return false;
	}


	/// <summary>
	/// Tab表示状態更新
	/// </summary>
	/// <param name="wndBtn">btn set</param>
	/// <param name="arTransit">list</param>
	/// <param name="nIndex">set index</param>
	protected void ChangeTabStateEvent(GVWndComBtn wndBtn, E_TRANSIT_EVENT[] arTransit, int nIndex) {
		// 現在位置をタップ済みに
		if (m_eTransitEvent == arTransit[nIndex]) {
			// The current tab is shown as selected. Any tab that IsEnableBtnEvent rejects is
			// disabled, and the rest are shown as normal.
			wndBtn.SetSelected();
		}
		// タップ不能にする
		else if (IsEnableBtnEvent(arTransit[nIndex]) == false) {
			wndBtn.SetEnable(false, true);
		}
		// 上記以外は未タップ
		else {
			wndBtn.SetNormal();
		}
	}


	/// <summary>
	/// タップ不能判定
	/// </summary>
	/// <param name="eTransit"></param>
	/// <returns></returns>
	protected bool IsEnableBtnEvent(E_TRANSIT_EVENT eTransit) {
		// A tab counts as enabled when it is not the current one. Values outside the enum are
		// treated as disabled.
		switch (eTransit) {
		  case E_TRANSIT_EVENT.DIFFICULTY:	// 難易度選択
			return m_eTransitEvent != E_TRANSIT_EVENT.DIFFICULTY;
		  case E_TRANSIT_EVENT.ORGANIZE:	// 編成
			return m_eTransitEvent != E_TRANSIT_EVENT.ORGANIZE;
		  case E_TRANSIT_EVENT.RAID_LOG:	// レイドボスログ
			return m_eTransitEvent != E_TRANSIT_EVENT.RAID_LOG;
		  default:
			return false;
		}
	}

	/// <summary>
	/// 次の画面状態を送信
	/// </summary>
	/// <param name="eTransit"></param>
	protected void ChangeTransitEvent(E_TRANSIT_EVENT eTransit) {
		// ロック中は処理しない
		if(IsTabLock() == true) {
			// While the tabs are locked during a change, further requests are ignored.
			return;
		}

		// 既に同じイベントなら処理しない
		if (m_eTransitEvent == eTransit) {
			// Choosing the tab that is already shown is ignored, so it is not rebuilt.
			return;
		}

		// ロックしてチェンジ
		LockTab();
		// The direction follows the enum order. For example, going from DIFFICULTY (0) to RAID_LOG
		// (2) gives RIGHT, and going back gives LEFT.
		m_eNext = (eTransit > m_eTransitEvent ? E_NEXT.RIGHT : E_NEXT.LEFT);
		m_eTransitEvent = eTransit;
		m_bInvalidate = true;
	}

	/// <summary>
	/// イベントサブUI展開
	/// </summary>
	/// <param name="eTransit"></param>
	protected void OpenTransitEvent(E_TRANSIT_EVENT eTransit) {
		// Opens the content window for the given tab. Rebuild calls this with m_eTransitEvent.
		switch (eTransit) {
		  case E_TRANSIT_EVENT.DIFFICULTY:	// 難易度選択
			OpenWndEventDifficulty(true);
			break;
		  case E_TRANSIT_EVENT.ORGANIZE:	// 編成
			OpenOrganization();
			break;
		  case E_TRANSIT_EVENT.RAID_LOG:	// レイドボスログ
			OpenWndRaidBossLog();
			break;
		}
	}

	/// <summary>
	/// イベント難易度選択
	/// </summary>
	protected void OpenWndEventDifficulty(bool bNeedAnime = true)
	{
		// WND1の位置合わせ
		Int32 nX = 6;
		// Difficulty, organization and raid log windows share position (6, 114). The first open
		// from CB_EVENT_DIFFICULTY_S passes false and skips the show animation.
		Int32 nY = 114;

		int nW = GVWndEventDifficulty.CalcWidth();
		int nH = GVWndEventDifficulty.CalcHeight();

		// 中身ウィンドウ作成
		InfoWnd cInfoW = new InfoWnd(13, nX, nY, nW, nH, this);
		if (bNeedAnime) {
			cInfoW.ANIME_TYPE = GetShowAnime();
		}
		MgrWnd.CreateWindow<GVWndEventDifficulty>(cInfoW);
	}

	// イベント難易度
	protected bool FUNC_WND_EVENT_DIFF(int _type, System.Object _param) {
		// Type 0 from the difficulty window leaves the event tab UI in the same way as the return
		// button.
		if (_type == 0) {
			// 削除
			DeleteEventParts();

			// 戻す
			ShowPortParts();
			// footer
			GVWndFooter.Visible(true);

			return true;
		}

		return false;
	}

	/// <summary>
	/// 保存された難易度を元に編成画面を開く
	/// 戻る処理で編成設定データが飛んでいるので再取得要求
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_FLEET_UPDATE_READY_S(E_PROTO _proto, System.Object _param) {
		// Stores the reply so that OpenOrganization can read it back through GetFleetUpdateReady.
		MgrWnd.LockDel();
		MgrGVRecv.SetData(_proto, _param);
		ChangeTransitEvent(E_TRANSIT_EVENT.ORGANIZE);

		return true;
	}

	/// <summary>
	/// 編成画面展開処理
	/// </summary>
	protected void OpenOrganization() {
		// Shows window 5 again, which the organization screen uses alongside it.
		GVWndPlayerStatus rCardList = MgrWnd.Find(5) as GVWndPlayerStatus;
		if (rCardList != null) {
			rCardList.Show();
		}

		// 編成winで必要なデータセット
		S_RECV_FLEET_UPDATE_READY_DATA rRecv = MgrGVRecv.GetFleetUpdateReady() as S_RECV_FLEET_UPDATE_READY_DATA;
		// Without a stored reply, it only logs an error and opens no window.
		if (rRecv == null) {
			Debug.LogError("No Recv Data.");
			return;
		}

		// 艦隊情報
		MgrGVPlayer.CARD_LIST.Init(rRecv.GET_CARD());
		MgrGVPlayer.FLEET.Init(rRecv.GET_FLEET());
		MgrGVPlayer.PRESET.Init(rRecv.GET_PRESET());
		MgrGVPlayer.SHIP_LIST.Init(rRecv.GET_SHIP());
		MgrGVPlayer.TRADEGOODS_LIST.Init(rRecv.GET_TRADE());

		MgrWnd.CreateWindow<GVWndOrganize>(
			new InfoWnd(
				20,
				6,
				114,
				GVWndOrganize.CalcWidth(),
				GVWndOrganize.CalcHeight(),
				this){
				ANIME_TYPE = GetShowAnime(),
			}
		);
	}

	/// <summary>
	/// レイドボスログから帰ってきたときのチェーン処理
	/// </summary>
	/// <param name="eProto"></param>
	/// <param name="rParam"></param>
	/// <returns></returns>
	protected bool CB_EVENT_RAID_BOSS_LOG_S(E_PROTO eProto, System.Object rParam) {
		// Releases the lock from FUNC_BTN_RAID_BOSS_LOG and stores the new log before switching
		// the tab, so the window opens with current data.
		MgrWnd.LockDel();
		S_RECV_EVENT_RAID_BOSS_LOG_DATA rRecv = rParam as S_RECV_EVENT_RAID_BOSS_LOG_DATA;
		MgrGVPlayer.RAID_BOSS_LOG.Init(rRecv.GET_RAID_BOSS_LOG());
		ChangeTransitEvent(E_TRANSIT_EVENT.RAID_LOG);

		return true;
	}

	/// <summary>
	/// レイドボスログサブUI展開
	/// </summary>
	protected void OpenWndRaidBossLog() {
		// WND1の位置合わせ
		Int32 nX = 6;
		// IN_EVENT mode tells the log window it was opened from the event tab UI.
		Int32 nY = 114;
		int nW = GVWndRaidBossLog.CalcWidth();
		int nH = GVWndRaidBossLog.CalcHeight();

		MgrWnd.CreateWindow<GVWndRaidBossLog>(
			new InfoWnd(
				ID_WND_RAID_BOSS_LOG,
				nX,
				nY,
				nW,
				nH,
				this){
					ANIME_TYPE = GetShowAnime(),
					PARAM = GVWndRaidBossLog.E_MODE.IN_EVENT
				}
		);
	}


	/*========================================*/
	// ログインボーナス
	/*========================================*/

	// 次のボーナスを表示させる
	protected void DispNextBonus()
	{
		// With two bonuses, index 0 and index 1 each open a window. After the second one closes
		// the index is 2, which is not below the length 2, so the list is cleared, the lock is
		// released and MakeProduct runs again.
		S_UT_LOGIN_BONUS rBonus = MgrGVPlayer.LOGIN_BONUS;

		// ボーナスを全部表示し終わったら
		if (rBonus.ID.Length <= m_nBonusIndex) {
			// 配列clear
			MgrGVPlayer.ClearLoginBonus();

			//　ロック解除
			MgrWnd.LockDel();

			// 次の演出へ
			MakeProduct();
			return;
		}

		OpenLoginBonus();
	}

	// ログインボーナス
	protected void OpenLoginBonus()
	{
		// CNT is read with the same index as ID, so the two arrays must match in length.
		S_UT_LOGIN_BONUS rBonus = MgrGVPlayer.LOGIN_BONUS;

		S_FIX_LOGIN_BONUS rData = MgrGVFix.FindDataLoginBonus(rBonus.ID[m_nBonusIndex]);

		// データが見つからなくないハズ
		if (rData == null) {
			// 配列clear
			MgrGVPlayer.ClearLoginBonus();

			//　ロック解除
			MgrWnd.LockDel();

			// 次の演出へ
			MakeProduct();
			return;
		}


		// The bonus type from fixed data selects both the window size and the display type.
		GVWPLoginBonus gvPram = new GVWPLoginBonus(
			rBonus.ID[m_nBonusIndex],
			rBonus.CNT[m_nBonusIndex],
			(E_SYS_LOGIN_BONUS)rData.TYPE,
			true);

		// ウィンドウ生成
		int nW = GVWndLoginBonus.CalcWidth((E_SYS_LOGIN_BONUS)rData.TYPE);
		int nH = GVWndLoginBonus.CalcHeight((E_SYS_LOGIN_BONUS)rData.TYPE);
		// The sub-UI covers the full 960×600 screen and opens with the EXPAND animation.
		MgrWnd.CreateSubUI<GVWndLoginBonus>(
			new InfoWndC(ID_WND_LOGIN_BONUS,
				0,
				0,
				nW,
				nH,
				this){
				CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE,
				ANIME_TYPE		= InfoWnd.E_OPEN_ANIME.EXPAND,

				PARAM = gvPram,
				PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false),
			},
			2
		);

	}


	/// <summary>
	/// Each close moves on to the next bonus. The handler returns false even after handling type
	/// 23.
	/// </summary>
	protected bool FUNC_WND_LOGIN_BONUS(int _type, System.Object _param)
	{
		if (_type == 23) {
			// ウインドウ破棄
			MgrWnd.FindDestroy(ID_WND_LOGIN_BONUS);

			//　次のログインボーナス表示へ
			m_nBonusIndex++;
			DispNextBonus();
		}
		
		return false;
	}

	/*========================================*/
	// プレミアムサービス
	/*========================================*/
	// サービス一覧、ガイド転移
	protected void OpenPremiumBonus(S_INFO_PREMIUM_SERVICE rService)
	{
		// With no service to show, MakeProduct runs again at once.
		if (rService == null) {
			MakeProduct();
			return;
		}

		// ウィンドウ生成
		int nW = GVWndPremiumService.CalcWidth();
		int nH = GVWndPremiumService.CalcHeight();
		// Centers the window on the 960×600 screen and shifts it 26 down. For example, 600×400
		// gives (180, 126).
		int nX = 480 - nW / 2;
		int nY = 300 - nH / 2 + 26;

		MgrWnd.CreateSubUI<GVWndPremiumService>(
			new InfoWnd(ID_WND_PREMIUM_SERVICE,
				nX,
				nY,
				nW,
				nH,
				this){
					PARAM = new GVWPPremiumService (
						GVWPPremiumService.E_MODE.LOGIN,
						rService.PREMIUM_SERVICE_ID,
						0),
					PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600),
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
				},
			2
			);


	}

	// プレミアムサービス
	protected bool FUNC_WND_PREMIUM_SERVICE(int _type, System.Object _param)
	{
		// Closing the premium window reruns MakeProduct. No lock is released because
		// OpenPremiumBonus adds none.
		if (_type == 23) {
			// ウインドウ破棄
			MgrWnd.FindDestroy(ID_WND_PREMIUM_SERVICE);

			//　次のログインボーナス表示へ
			MakeProduct();
			return true;
		}
		return false;
	}


	/*========================================*/


	/// <summary>
	/// 新規参戦サポートの報酬回収を受け取ってブラウザに戻った時に処理を実行
	/// </summary>
	/// <param name="eProto"></param>
	/// <param name="rParam"></param>
	/// <returns></returns>
	protected bool CB_BEGINNER_INVITE_SUPPORT_RECV_S(E_PROTO eProto, System.Object rParam)
	{
		// Updates the flag and player data first, so the status window's refresh shows the new
		// values.
		S_RECV_BEGINNER_INVITE_SUPPORT_RECV_DATA rRecv = rParam as S_RECV_BEGINNER_INVITE_SUPPORT_RECV_DATA;

		// フラグとプレイヤー情報更新
		MgrGVPlayer.STATUS.SetBeginnerInviteSupportRecvFlag(rRecv.BEGINNER_INVITE_SUPPORT_RECV_FLAG);
		MgrGVPlayer.STATUS.Init(rRecv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();


		// 報酬配布で増えた経験値
		Int32 nLevel = rRecv.LOG_RESULT_LEVEL[0];
		// LOG_RESULT_EXP holds the experience before and after. For example, 1200 and 1500 report
		// a gain of 300 starting from 1200, and equal values report nothing.
		Int32 nEXP1 = rRecv.LOG_RESULT_EXP[0];	// 処理前経験値
		Int32 nEXP2 = rRecv.LOG_RESULT_EXP[1];	// 処理後経験値
		// ログ送信
		if (nEXP2 != nEXP1) {
			GVWndExp.Notify(nLevel, nEXP2 - nEXP1, nEXP1);
		}

		// On a level-up the lock is held until FUNC_WND_PRODUCT_LVUP, registered under 57, closes
		// the presentation.
		if (rRecv.LV_UP_LEVEL != 0) {
			//提督レベルが上がった場合
			MgrWnd.LockAdd();
			GVProductLevelUp.Emit(this);
		}


		
		MgrGVChat.Inst.CallQuestClearChat();


		return true;
	}


	/// <summary>
	/// レベルアップ演出完了時のコールバック
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_WND_PRODUCT_LVUP(int _type, System.Object _param)
	{
		// Releases the level-up lock and removes window 57, then checks for quest-clear chats that
		// may have been waiting behind the presentation.
		if (_type == 23) {

			// ロック解除
			MgrWnd.LockDel();

			// ウインドウ破棄
			MgrWnd.FindDestroy(57);

			// クエスト達成確認
			MgrGVChat.Inst.CallQuestClearChat();

			return true;
		}
		return false;
	}


}
