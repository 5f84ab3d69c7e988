/*
 * Builds a column of event, campaign and offer banners as child windows, shows at most MAX_SHOW of
 * them at once, and turns a tap on a banner into a server request or a scene change. OnCreate
 * registers the shared protocol callbacks and calls MakeParts. MakeParts rebuilds m_arList through
 * BuildEventList and places the slice that starts at BUNNER_LOOP_INDEX. When the list is longer
 * than MAX_SHOW, a switch button and a repeating timer both go through FUNC_BUNNER_SWITCH, which
 * advances the index and asks for a rebuild. FUNC_CHILD_BUNNER dispatches on the banner type to an
 * Exec method, which either changes scene or sends a protocol whose CB_*_S handler opens a window
 * or a scene.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// イベントお知らせ
/// </summary>
public class GVWndEventInfo : WndBase {
	/// <summary>
	/// 同時最大表示
	/// </summary>
	public const int MAX_SHOW = 3;

	/// <summary>
	/// 切り替え秒数
	/// </summary>
	public const int BUNNER_SWITCH = 10;

	/// <summary>
	/// The X value is used only as the sub-UI X of the tool campaign modal. The Y value is also
	/// reused as the window Y of the first-charge and daily quest windows.
	/// </summary>
	private const int X_TOOLCAMPAIGN = 36;

	private const int Y_TOOLCAMPAIGN = 114;

	/// <summary>
	/// シーズンCPはちょっと大きい
	/// </summary>
	private const int X_SEASON_CP = 25;
	private const int Y_SEASON_CP = 60;

	/// <summary>
	/// スペシャル遠征と遠征が領域がかぶるのでここで補正
	/// </summary>
	private const int X_SP_EXCURSION = 4;
	/// <summary>
	/// Used as the sub-UI Y of both the SP excursion and season CP modals, and, minus 10, as their
	/// window Y.
	/// </summary>
	private const int Y_SP_EXCURSION = 60;

	/// <summary>
	/// Values start at 22, so CLOSE is 23 and BANNER_JUMP is 24. ExecToolCampaign posts BANNER_JUMP
	/// to this window together with a campaign's jump target.
	/// </summary>
	public enum E_COM : int {

		INVALID = 22,

		CLOSE,

		BANNER_JUMP,
	}

	/// <summary>
	/// 再開位置
	/// </summary>
	private int BUNNER_LOOP_INDEX = 0;

	/// <summary>
	/// このウインドウのID
	/// </summary>
	private int ID_WND_EVENT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 切り替えボタン
	/// </summary>
	private int ID_BTN_BUNNER_SWITCH = MgrWnd.GetNewWindowID();

	/// <summary>
	/// イベントリスト
	/// </summary>
	private List<S_INFO_EVENT> m_arList;

	/// <summary>
	/// 時間
	/// </summary>
	private System.DateTime m_dtTime = System.DateTime.Now;

	/// <summary>
	/// バナー時間
	/// </summary>
	private System.DateTime m_dtBunner = System.DateTime.Now;

	/// <summary>
	/// WWW待ち数
	/// </summary>
	private int m_nBannerWWWCount = 0;

	/// <summary>
	/// 抽選の遷移種類
	/// </summary>
	private E_LOT_TRANSIT m_eLotTransit;

	public void Start() {
		base.Start();
	}

	public void Update() {
		base.Update();
	}

	/// <summary>
	/// 生成時
	/// </summary>
	public override void OnCreate() {

		// 初期化
		m_arList = new List<S_INFO_EVENT>();

		// m_arList must exist before MakeParts, because MakeParts first walks the old list to
		// destroy its windows. BunnerSwitch runs afterwards so that it sees the freshly built
		// count.
		MakeParts();
		
		// 切り替え
		BunnerSwitch();

		////////////////////////////////////////////
		// サーバプロトコル受信時の登録
		////////////////////////////////////////////
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_READY		, new MgrGVProtcol.CallBackProtocol( CB_EVENT_READY_S		), null );
		// These callbacks are registered once for the window's lifetime. The lottery, chara bring,
		// excursion and competition callbacks are instead registered each time their Exec method
		// sends a request.
		MgrGVProtcol.RegCallBack(E_PROTO.DAILY_QUEST_READY	, new MgrGVProtcol.CallBackProtocol( CB_DAILY_QUEST_READY_S	), null );
		MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_READY, new MgrGVProtcol.CallBackProtocol(CB_LADDER_PVP_READY_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_RANKING_HIGH, new MgrGVProtcol.CallBackProtocol(CB_LADDER_PVP_RANKING_HIGH_S), null);

		// シーズンCP
		MgrGVProtcol.RegCallBack(E_PROTO.SEASON_CP_READY	, new MgrGVProtcol.CallBackProtocol( CB_SEASON_CP_READY_S	), null );

		////////////////////////////////////////////
		
		RegCommand(ID_WND_EVENT, new CmdTable(FUNC_WND_EVENT));

		base.OnCreate();
	}

	/// <summary>
	/// 再生成
	/// </summary>
	public override void Rebuild() {

		// BUNNER_LOOP_INDEX is not reset here, so a rebuild keeps the current rotation position
		// unless the list has shrunk below it.
		MakeParts();

		base.Rebuild();
	}

	/// <summary>
	/// 更新を通知
	/// </summary>
	public void NotifyRebuild() {
		// Only raises the inherited m_bInvalidate flag and does no work at once. Callers use it to
		// get the banners rebuilt later.
		m_bInvalidate = true;
	}

	/// <summary>
	/// 幅サイズの計算
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth() {
		// This fixed width also serves as the banners' X position and as the tween offset in
		// InsertBunner and FUNC_BUNNER_SWITCH.
		int nWidth = 256;

		return nWidth;
	}

	/// <summary>
	/// 高さサイズの計算
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight() {
		int nHeight = 288;

		return nHeight;
	}
		
	/// <summary>
	/// パーツの作成
	/// </summary>
	protected void MakeParts() {
		
		// BuildEventList increments this once for each banner it holds back while atlas downloads
		// are still pending.
		m_nBannerWWWCount = 0;

		// 一旦消す
		foreach( S_INFO_EVENT rInfo in m_arList ) {
			int nID = rInfo.WINDOW_ID;
			// Destroys every window of the previous list first, so banners that dropped out of the
			// new list do not linger on screen.
			MgrWnd.FindDestroy(nID);
		}
		
		// 初期化
		m_arList.Clear();

		// リストを作る
		BuildEventList();

		// Index超えを補正
		if( m_arList.Count <= BUNNER_LOOP_INDEX ) {
			// The index can point past the end after the list shrinks. For example, index 3 with a
			// new count of 3 goes back to 0.
			BUNNER_LOOP_INDEX = 0;
		}
		
		// 表示
		int j = 0;
		// With 7 entries and index 3, entries 3, 4 and 5 go to slots 0, 1 and 2. With index 6,
		// only entry 6 is shown, in slot 0.
		for (int i = BUNNER_LOOP_INDEX; i < m_arList.Count; i++ ) {

			if( j >= MAX_SHOW ) {
				break;
			}

			S_INFO_EVENT rInfo = m_arList[i] as S_INFO_EVENT;

			// ID作る
			if( rInfo.WINDOW_ID == 0 ) {
				// Entries built without an ID get one the first time they are shown. Server
				// entries are the same objects as in EVENT_LIST.LIST, so the ID they receive stays
				// with them across rebuilds.
				rInfo.WINDOW_ID = MgrWnd.GetNewWindowID();
			}

			InsertBunner(rInfo , j );

			++j;
		}

		// Adds or removes the switch button to match the new count, and enables it again after a
		// switch.
		BunnerSwitchUpdate();
	}

	/// <summary>
	/// イベントリストを作る
	/// </summary>
	protected void BuildEventList() {

		// 初期化
		m_arList.Clear();

		// チュートリアルが終わってない
		if( TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.EVENT_INFO ) == false ) {
			// Before this tutorial step the list stays empty, so no banners and no switch button
			// appear.
			return;
		}

		// ファーストチャージ
		if( IsFirstCharge() ) {
			// The order of the additions below sets the display order: first charge, beginner
			// pack, season CP, guild boss, server events, campaigns, competition, SP excursion,
			// daily mission, free lot.
			S_INFO_EVENT rInfo = new S_INFO_EVENT();
			rInfo.SetInfo(E_EVENT_TYPE.FIRST_CHARGE , E_EVENT_STATE.START, 0, 6 );
			rInfo.WINDOW_ID = MgrWnd.GetNewWindowID();
			m_arList.Add( rInfo);
		}

		// Unlike its neighbours, this entry gets no WINDOW_ID here. MakeParts assigns one if the
		// entry falls in the visible slice.
		if (IsNeedBeginnerPackBanner())
		{
			S_INFO_EVENT rInfo = new S_INFO_EVENT();
			rInfo.SetInfo(E_EVENT_TYPE.BEGINNER_PACK, E_EVENT_STATE.START, 0, 25);
			m_arList.Add(rInfo);
		}

		// シーズンCP
		if (IsSeasonCP()) {
			S_INFO_EVENT rInfo = new S_INFO_EVENT();
			rInfo.SetInfo(E_EVENT_TYPE.SEASON_CP, E_EVENT_STATE.START, 0, 7);
			rInfo.SetDateInfo(MgrGVPlayer.SEASON_CP.BEGIN, MgrGVPlayer.SEASON_CP.END);
			rInfo.WINDOW_ID = MgrWnd.GetNewWindowID();
			m_arList.Add(rInfo);
		}

		// ギルドボス
		if( IsGuildBoss() ) {
			S_INFO_EVENT rInfo = new S_INFO_EVENT();
			rInfo.SetInfo(E_EVENT_TYPE.GUILD_BOSS, E_EVENT_STATE.START, 0, 1001);
			rInfo.WINDOW_ID = MgrWnd.GetNewWindowID();
			// The guild boss banner carries the active guild boss campaign info along with it.
			S_INFO_CAMPAIGN rCampaignInfo = MgrGVPlayer.CAMPAIGN_LIST.GetGuildBossActiveInfo();
			rInfo.SetToolCampaignInfo(rCampaignInfo);
			m_arList.Add(rInfo);
		}

		//----------------------------

		// サーバデータ
		foreach( S_INFO_EVENT rInfo in MgrGVPlayer.EVENT_LIST.LIST ) {

			// 開催中
			if( MgrGVPlayer.EVENT_LIST.IsActive() ) {

				// 同じじゃないとだめ
				if( rInfo.EVENT_ID != MgrGVPlayer.EVENT_LIST.CURRENT_ID ) {
					// While an event is running, only the server entry whose EVENT_ID matches
					// CURRENT_ID is added. Every other entry is skipped, whatever its state.
					continue;
				}

				m_arList.Add( rInfo);

				continue;
			}

			// With no event running, every server entry whose state is not INVALID is added.
			if( rInfo.GetState() == E_EVENT_STATE.INVALID ) {
				continue;
			}
			
			// 表示タイミングじゃないもの以外
			m_arList.Add( rInfo);
		}

		//----------------------------

		// キャンペーン
		// サーバデータ
		if( IsNeedCampaign() ) {

			// The campaigns are sorted first, so the first notice-active campaign of each GROUP_ID
			// in sorted order decides that group's banner.
			List<S_INFO_CAMPAIGN> arSort = S_LIST_CAMPAIGN.GetSortedList(MgrGVPlayer.CAMPAIGN_LIST.LIST );
			List<int> arFindID = new List<int>();
			// Removes duplicate groups. For example, sorted active campaigns with groups 5, 5 and
			// 8 produce two banners, for groups 5 and 8.
			bool bFindID = false;
			foreach( S_INFO_CAMPAIGN rInfo in arSort ) {

				// 表示タイミングじゃないもの以外は除外
				if( rInfo.IsNoticeActive() == false ) {
					continue;
				}

				bFindID = false;

				// まだ追加されていないキャンペーンか調べる
				if( arFindID.Count > 0 ) {
					foreach( int nFindID in arFindID ) {

						// 登録してあるか照合
						if( nFindID == rInfo.GROUP_ID ) {
							bFindID = true;
							break;
						}
					}
				}
				if( bFindID ) {
					continue;
				}

				int nImgId = rInfo.SPECIAL_ID;
				if( nImgId == 0 ) {
					// A campaign with SPECIAL_ID 0 passes 12 as the last SetInfo argument instead.
					nImgId = 12;
				}
				
				S_INFO_EVENT rEvent = new S_INFO_EVENT();
				rEvent.SetInfo(E_EVENT_TYPE.TOOLCAMPAIGN , E_EVENT_STATE.START, 0, nImgId );
				// The group ID is stored so that a tap can call ExecToolCampaign with it.
				rEvent.TOOL_CAMPAIGN_GROUP = rInfo.GROUP_ID;
				m_arList.Add(rEvent);

				// 同時に複数受けられないので調べておく
				arFindID.Add( rInfo.GROUP_ID );
			}
		}

		// イベント情報は全部だめ
		if( MgrGVPlayer.EVENT_LIST.IsActive() == false ) {
			// A competition banner needs three things: no active event, a non-zero competition ID,
			// and the competition's show term.
			if( MgrGVPlayer.COMPETITION.COMPETITON_ID != 0 ) {			// コンペティションが登録されている
				if( MgrGVPlayer.COMPETITION.IsCompetitionShowTerm() ) {	// 開催中
					S_INFO_EVENT rEvent = new S_INFO_EVENT();
					rEvent.SetCompetitionInfo();
					m_arList.Add(rEvent);
				}
			}
		}

		//----------------------------

		// 特別遠征
		// フリー確認が必要
		if( MgrGVPlayer.STATUS.IsPlatformMemberGradeRegular() ) {
			// The SP excursion banner is considered only when the platform member grade is
			// regular.
			if( IsNeedExcursionSpecial() ) {

				// WWWダウンロード待ちが終わっていないときは表示しない
				if( MgrGVAtlas.Inst.bWWWDownloadEnd == false ) {
					// While the atlas download is unfinished, the banner is held back and counted.
					// BunnerSwitch then starts the repeating timer, and INVOKE_REPEAT_BUNNER
					// rebuilds once the download ends.
					m_nBannerWWWCount++;
				}else{
					S_INFO_EVENT rInfo = new S_INFO_EVENT();
					rInfo.SetInfo(E_EVENT_TYPE.SP_EXCURSION, E_EVENT_STATE.START , 0, 0 );
					m_arList.Add( rInfo);
				}
			}
		}

		// デイリークエスト
		if( IsNeedDailyMission()) {
			// The daily mission and free lot banners depend on their predicates only, and both are
			// hidden while an event is active.
			S_INFO_EVENT rInfo = new S_INFO_EVENT();
			rInfo.SetInfo(E_EVENT_TYPE.DAILY_MISSION , E_EVENT_STATE.START, 0, 3 );
			m_arList.Add( rInfo);
		}

		// フリー
		if( IsNeedFree() ) {
			S_INFO_EVENT rInfo = new S_INFO_EVENT();
			rInfo.SetInfo(E_EVENT_TYPE.FREE_LOT , E_EVENT_STATE.START, 0, 1 );
			m_arList.Add( rInfo);
		}
	}

	/// <summary>
	/// バナー切り替え作成
	/// </summary>
	protected void BunnerSwitch() {
	
		// Index超えを補正
		if( m_arList.Count <= BUNNER_LOOP_INDEX ) {
			// BunnerSwitch runs the same index clamp as MakeParts, so it is correct even when
			// called on its own.
			BUNNER_LOOP_INDEX = 0;
		}

		// With MAX_SHOW or fewer entries there is nothing to rotate, so the button is removed.
		if( m_arList.Count <= MAX_SHOW ) {
			// 消す
			MgrWnd.FindDestroy(ID_BTN_BUNNER_SWITCH);

			// WWWダウンロード待ちがいたら管理開始
			if( m_nBannerWWWCount > 0 ) {
				// The first call comes after BUNNER_SWITCH seconds, then one call every second.
				// Here it serves only to watch the pending downloads.
				InvokeRepeating("INVOKE_REPEAT_BUNNER",BUNNER_SWITCH , 1.0f );
			}
			return;
		}

		// 作られている
		if( MgrWnd.Find(ID_BTN_BUNNER_SWITCH) != null ) {
			return;
		}

		// 作られている
		if( MgrWnd.Find(ID_BTN_BUNNER_SWITCH) != null ) {
			return;
		}

		// X minus the button width places the button's left edge nW pixels left of X, and the
		// tween is given an offset of -nW horizontally.
		const float X = 2;
		const float Y = 286;
				
		// 幅取得
		int nW = MgrGVAtlas.WidthBtn( (int)E_SYS_BTN.GENERIC_ALLOW_R );

		// ボタン作る
		IWBtnBtnR param = 
			new IWBtnBtnR( ID_BTN_BUNNER_SWITCH, (int)E_SYS_BTN.GENERIC_ALLOW_R,	
							(int)(X - nW), (int)(Y), this );
							
		var wndBtn = MgrWnd.CreateCircleBtn( param );
		wndBtn.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN , new Vector2( -nW ,0 ) ,
								GVWndViewBase.CUTIN_TIME );

		// 登録しておく
		RegCommand(ID_BTN_BUNNER_SWITCH, new CmdTable(FUNC_BUNNER_SWITCH));

		// 一定時間で勝手に変わる
		InvokeRepeating("INVOKE_REPEAT_BUNNER" , BUNNER_SWITCH , 1.0f );
	}

	/// <summary>
	/// バナー切り替え更新
	/// </summary>
	protected void BunnerSwitchUpdate() {

		// Index超えを補正
		if( m_arList.Count <= BUNNER_LOOP_INDEX ) {
			BUNNER_LOOP_INDEX = 0;
		}

		// The same threshold as BunnerSwitch: the button goes away when the list fits, and is
		// created only if it is missing.
		if( m_arList.Count <= MAX_SHOW ) {
			// 消す
			MgrWnd.FindDestroy(ID_BTN_BUNNER_SWITCH);
		}else {
			if( MgrWnd.Find( ID_BTN_BUNNER_SWITCH ) == null ) {
				BunnerSwitch();
			}
		}

		// スイッチ表示
		WndBase wndBtnPrizeGet = MgrWnd.Find(ID_BTN_BUNNER_SWITCH );
		if( wndBtnPrizeGet != null ) {
			// FUNC_BUNNER_SWITCH disables the button during a switch to ignore repeated clicks.
			// This re-enables it after the rebuild.
			wndBtnPrizeGet.enabled = true;
		}
	}

	/// <summary>
	/// キャンペーン画像
	/// </summary>
	/// <returns></returns>
	protected int GetCampaignImage() {
		return MgrGVPlayer.CAMPAIGN_LIST.GetSpecialImageID();
	}

	/// <summary>
	/// 初プレイヤーパック
	/// </summary>
	/// <returns></returns>
	protected bool IsNeedBeginnerPackBanner()
	{
		// Both times are converted to seconds and compared. An account created on the 1st at 12:00
		// stops seeing the banner once it is later than the 8th at 12:00.
		int curSecond = Util.DateToSecond(System.DateTime.Now);
		int createDateSecond = Util.DateToSecond(MgrGVPlayer.ACCOUNT.CREATE_DATE.AddDays(7));
		UnityEngine.Debug.Log("CREATE:" + MgrGVPlayer.ACCOUNT.CREATE_DATE);
		// 作成より1週間以上
		if (curSecond > createDateSecond)
		{
			return false;
		}

		// イベント開催中はだめ
		if (MgrGVPlayer.EVENT_LIST.IsActive())
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// フリーが必要か
	/// </summary>
	/// <returns></returns>
	protected bool IsNeedFree() {

		// だめ
		if( MgrGVPlayer.STATUS.IsEnableFreeLot() == false ) {
			// Like the other Is* predicates below, this returns false whenever an event is active,
			// whatever its own condition.
			return false;
		}

		// イベント開催中はだめ
		if( MgrGVPlayer.EVENT_LIST.IsActive() ) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// ファーストチャージが必要か
	/// </summary>
	/// <returns></returns>
	protected bool IsFirstCharge() {

		// だめ
		if(MgrGVPlayer.STATUS.IsFirstCharge() == false && MgrGVPlayer.STATUS.IsBeginnerChallenge() == false) {
			// Passes if either the first-charge or the beginner-challenge status holds.
			return false;
		}

		// イベント開催中はだめ
		if( MgrGVPlayer.EVENT_LIST.IsActive() ) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// デイリークエストが必要か
	/// </summary>
	/// <returns></returns>
	protected bool IsNeedDailyMission() {

		// イベント開催中はだめ
		if( MgrGVPlayer.EVENT_LIST.IsActive() ) {
			// Depends only on the absence of an active event.
			return false;
		}

		return true;
	}

	/// <summary>
	/// 期限のあるキャンペーンがあるかどうか
	/// </summary>
	/// <returns></returns>
	protected bool IsNeedCampaign() {

		// 通知中のキャンペーンがないとき表示しない
		if( MgrGVPlayer.CAMPAIGN_LIST.IsNoticeActive() == false ) {
			// Both the campaign list's notice flag and the absence of an event are required.
			return false;
		}

		// イベント開催中はだめ
		if( MgrGVPlayer.EVENT_LIST.IsActive() ) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// SP遠征が必要か
	/// </summary>
	/// <returns></returns>
	protected bool IsNeedExcursionSpecial() {

		// だめ
		if( MgrGVPlayer.EXCURSION_SPECIAL.IsExcursionTerm() == false ) {
			return false;
		}

		// イベント開催中はだめ
		if( MgrGVPlayer.EVENT_LIST.IsActive() ) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// シーズンCPが有効かどうか
	/// </summary>
	/// <returns></returns>
	protected bool IsSeasonCP() {
		if (MgrGVPlayer.CAMPAIGN_LIST.IsSeasonCPActive() == false) {
			return false;
		}
		// イベント開催中はだめ
		if (MgrGVPlayer.EVENT_LIST.IsActive()) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// ギルドボスが有効かどうか
	/// </summary>
	/// <returns></returns>
	protected bool IsGuildBoss() {
		if (MgrGVPlayer.CAMPAIGN_LIST.IsGuildBossActive() == false) {
			return false;
		}
		// イベント開催中はだめ
		if (MgrGVPlayer.EVENT_LIST.IsActive()) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// ランキングPVPが有効かどうか
	/// </summary>
	/// <returns></returns>
	protected bool IsNeedLadderPVP() {
		// Same pattern as the other predicates, keyed on the ladder PVP campaign being active.
		if (MgrGVPlayer.CAMPAIGN_LIST.IsLadderPVPActive() == false) {
			return false;
		}
		// イベント開催中はだめ
		if (MgrGVPlayer.EVENT_LIST.IsActive()) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// バナーを追加
	/// </summary>
	/// <param name="rInfo"></param>
	/// <param name="nIndex"></param>
	protected void InsertBunner( S_INFO_EVENT rInfo, int nIndex ) {

		// The banner size comes from GVChildEventInfo. Slot n is placed at y = n * 100, so the
		// three slots sit at 0, 100 and 200.
		int nW = GVChildEventInfo.CalcWidth();
		int nH = GVChildEventInfo.CalcHeight();

		// 消す
		MgrWnd.FindDestroy(rInfo.WINDOW_ID);
		
		InfoWnd param = new InfoWnd(
			rInfo.WINDOW_ID		,	// ID
			CalcWidth()			,	// X
			nIndex * 100		,	// Y
			nW					,	// W
			nH					,	// H
			this
		);
		// The entry travels as the window's PARAM. FUNC_CHILD_BUNNER expects an S_INFO_EVENT as
		// its command parameter.
		param.PARAM = rInfo;

		// Created at x = CalcWidth() with a SIN tween of (-CalcWidth(), 0). FUNC_BUNNER_SWITCH
		// later gives the opposite vector to move it out.
		WndBase wndBunner = MgrWnd.CreateWindow<GVChildEventInfo>(param);
		wndBunner.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN , new Vector2( -CalcWidth() ,0 ) ,
								GVWndViewBase.CUTIN_TIME  );

		// 登録しておく
		RegCommand(rInfo.WINDOW_ID, new CmdTable(FUNC_CHILD_BUNNER));
	}

	/// <summary>
	/// ファーストチャージ
	/// </summary>
	/// <returns></returns>
	protected bool ExecFirstCharge() {

		// Opens the first-charge window at once without a server request. Its parent is the view
		// controller, which may be null.
		var ctrl = MgrGVApp.GetView();
		if (ctrl != null)
		{
			ctrl.HidePortParts();
		}

		// 直接おこす
		const int nPosX = 6;
		const int nPosY = Y_TOOLCAMPAIGN;

		int nW = GVWndBeginnerEventView.CalcWidth();
		int nH = GVWndBeginnerEventView.CalcHeight();

		InfoWnd rInfo = new InfoWnd((int)E_USER_CTRL.WND_FIRST_CHARGE, nPosX, nPosY, nW, nH, ctrl);
		MgrWnd.CreateWindow<GVWndBeginnerEventView>(rInfo);

		return true;
	}

	/// <summary>
	/// フリー
	/// </summary>
	/// <returns></returns>
	protected bool ExecFreeLot() {

		// Set before sending so that CB_LOTTERY_READY_S knows this was the free flow. ExecFirstLot
		// sets CHARGE instead.
		m_eLotTransit = E_LOT_TRANSIT.FREE;

		// The callback is registered right before each send, because OnCreate does not register
		// LOTTERY_READY.
		MgrGVProtcol.RegCallBack(E_PROTO.LOTTERY_READY, new MgrGVProtcol.CallBackProtocol(CB_LOTTERY_READY_S), null);

		S_SEND_LOTTERY_READY_DATA sendParam = new S_SEND_LOTTERY_READY_DATA();
		sendParam.EVENT_ID = 0;
		MgrGVProtcol.Send(E_PROTO.LOTTERY_READY, sendParam);

		return true;
	}

	/// <summary>
	/// 通信：抽選情報
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_LOTTERY_READY_S( E_PROTO _proto, object _param ) {

		// Refreshes the player's holdings, sale info and status from the reply, then moves to the
		// LOT scene. The same handler serves both the free and the charge flow.
		S_RECV_LOTTERY_READY_DATA rData = _param as S_RECV_LOTTERY_READY_DATA;

		// 所持数更新
		MgrGVPlayer.STATUS.SetJewel( rData.JEWEL_FREE, rData.JEWEL_PURCHASED );
		MgrGVPlayer.STATUS.SetLottery( rData.LOTTERY_POINT );
		MgrGVPlayer.STATUS.SetPresentNum( rData.PRESENT_NUM );
		MgrGVPlayer.SHIP_PARTS_LIST.SetNum( rData.SHIP_PARTS_NUM );
		MgrGVPlayer.SHIP_BLUEPRINT_LIST.SetNum( rData.BLUEPRINTS_NUM );
		MgrGVPlayer.CARD_LIST.SetNum( rData.CARD_NUM );

		// セール情報
		MgrGVPlayer.PAYMENT.InitSale( rData.SCOUT_SALE, rData.SCOUT_SALE_PRICE, rData.LOT_SALE, rData.LOT_SALE_PRICE, rData.PRIVILEGE_SCOUT, rData.PRIVILEGE_SCOUT_PRICE );

		GVWndPlayerStatus.NotifyUpdate();

		MgrGVPlayer.STATUS.Init( rData.GET_PLAYER() );
		MgrGVPlayer.SYSTEM.Init( rData.GET_SYSTEM() );
		MgrGVPlayer.ITEM_LIST.Init( rData.GET_ITEM() );

		// The full reply is passed to MgrGVRecv under LOTTERY_READY before the scene changes.
		MgrGVRecv.SetData( E_PROTO.LOTTERY_READY, rData );

		// 課金抽選はセールがあればそちらを予約
		if( m_eLotTransit == E_LOT_TRANSIT.CHARGE ) {
			if( MgrGVPlayer.PAYMENT.IsExistSaleScout() ) {
				MgrGVApp.ReserveCom( E_COM_RESERVE.OFFICER_LOTTERY_PREMIUM );
			}else if( MgrGVPlayer.PAYMENT.IsExistSaleLot() ) {
				MgrGVApp.ReserveCom( E_COM_RESERVE.PARTS_LOTTERY_PREMIUM );
			}
		}

		MgrGVPlayer.CHARGE_SCOUT.Init( rData.GET_CHARGE_SCOUT() );

		MgrScene.SetNext((int)E_SYS_SCENE.LOT);

		return true;
	}

	/// <summary>
	/// デイリークエスト
	/// </summary>
	/// <returns></returns>
	protected bool ExecDailyQuest() {

		// 日付判定用にサーバ時間を覚えておく
		m_dtTime = MgrGVPlayer.SYSTEM.SERVER_TIME;

		// m_dtTime holds the server time taken just before sending. CB_DAILY_QUEST_READY_S
		// compares its Day with the server time that follows the reply.
		MgrGVProtcol.Send(E_PROTO.DAILY_QUEST_READY, new JSONPack());

		return true;
	}

	/// <summary>
	/// キャラ持ち込み
	/// </summary>
	/// <returns></returns>
	protected bool ExecCharaBring() {

		MgrGVProtcol.RegCallBack(E_PROTO.CHARA_BRING_READY, new MgrGVProtcol.CallBackProtocol(CB_CHARA_BRING_READY_S), null);

		MgrGVProtcol.Send(E_PROTO.CHARA_BRING_READY, new JSONPack());

		return true;
	}

	/// <summary>
	/// 通信：キャラ持ち込み
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_CHARA_BRING_READY_S( E_PROTO _proto, object _param ) {

		S_RECV_CHARA_BRING_READY_DATA rData = _param as S_RECV_CHARA_BRING_READY_DATA;

		// Card and item lists are replaced from the reply before the skill cards are added on top
		// of them.
		MgrGVPlayer.CARD_LIST.Init( rData.GET_CARD() );
		MgrGVPlayer.ITEM_LIST.Init( rData.GET_ITEM() );
		MgrGVPlayer.CARD_LIST.SetBringRatio( rData.CP_RATIO );

		// スキルカード
		for( int i = 0; i < rData.SKILL_CARD_ID.Length; i++ ) {
			// SKILL_CARD_NUM is indexed with the same i as SKILL_CARD_ID, pairing the two arrays
			// by position. Pairs with a zero ID or a zero count are skipped.
			if( rData.SKILL_CARD_ID[i] != 0 && rData.SKILL_CARD_NUM[i] != 0 ) {
				MgrGVPlayer.CARD_LIST.AddSkillCard( rData.SKILL_CARD_ID[i], rData.SKILL_CARD_NUM[i] );
			}
		}

		// Integer division sets the count, so 250 lottery points add 2, and fewer than 100 add 0.
		MgrGVPlayer.CARD_LIST.AddNPCard( 1348, MgrGVPlayer.STATUS.LOTTERY_POINT / 100 );

		MgrGVPlayer.STATUS.SetSilver( rData.SILVER );

		// The scene changes only if the current scene is not already CHARACTER.
		if( MgrScene.Inst.NOW != (int)E_SYS_SCENE.CHARACTER ) {
			MgrScene.SetNext((int)E_SYS_SCENE.CHARACTER);
		}

		return true;
	}

	/// <summary>
	/// アイテムボーナス
	/// </summary>
	/// <returns></returns>
	protected bool ExecItemBonus() {

		// Sends SHOP_READY without registering a handler here.
		MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());

		return true;
	}

	/// <summary>
	/// 初心者パック
	/// </summary>
	/// <returns></returns>
	protected bool ExecBeginnerPack() {

		// Same request as ExecItemBonus, plus a SHOP_ITEM reservation through MgrGVApp.
		MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());

		// ショップのアイテムを予約
		MgrGVApp.ReserveCom(E_COM_RESERVE.SHOP_ITEM);

		return true;
	}

	/// <summary>
	/// 初回抽選
	/// </summary>
	/// <returns></returns>
	protected bool ExecFirstLot() {

		// Marks the charge flow, so CB_LOTTERY_READY_S may reserve a sale screen.
		m_eLotTransit = E_LOT_TRANSIT.CHARGE;

		MgrGVProtcol.RegCallBack(E_PROTO.LOTTERY_READY, new MgrGVProtcol.CallBackProtocol(CB_LOTTERY_READY_S), null);

		S_SEND_LOTTERY_READY_DATA sendParam = new S_SEND_LOTTERY_READY_DATA();
		sendParam.EVENT_ID = 0;
		MgrGVProtcol.Send(E_PROTO.LOTTERY_READY, sendParam);

		return true;
	}

	/// <summary>
	/// 初抽選無料で11連のため、
	/// スカウト予約をつい数しなくても大丈夫なようにTOPに飛ばす
	/// </summary>
	protected bool ExecLot11() {
		// Goes straight to the LOT scene without any request.
		MgrScene.SetNext((int)E_SYS_SCENE.LOT);
		return true;
	}

	/// <summary>
	/// ツールキャンペーン
	/// </summary>
	/// <returns></returns>
	protected bool ExecToolCampaign( int nGroupID ) {
	
		// 該当IDのinfo取得
		List<GVSPItemCampaign> rList = MgrGVPlayer.CAMPAIGN_LIST.GetSameGroupNoticeActiveList( nGroupID ) ;
		// With no notice-active campaign left in the group, nothing opens. A rebuild is requested,
		// which drops the banner.
		if( rList.Count == 0 ) {
			NotifyRebuild();
			return true;
		}

		// The first ID of the group decides whether a jump target exists.
		S_INFO_CAMPAIGN rInfo = 
			MgrGVPlayer.CAMPAIGN_LIST.FindDataByID(
					MgrGVPlayer.CAMPAIGN_LIST.FindFirstIDSameGroup( nGroupID )
			) as S_INFO_CAMPAIGN;

		// 遷移命令あり
		if( rInfo != null ) {
			// When the campaign names a jump target, BANNER_JUMP is posted with it, and no tool
			// campaign window opens.
			if( rInfo.JUMP_DIRECT != E_EVENT_BANNER_JUMP.INVALID ) {

				// 遷移命令
				PostCommand( ID , (int)E_COM.BANNER_JUMP, rInfo.JUMP_DIRECT );

				return true;
			}
		}

		var ctrl = MgrGVApp.GetView();
		if (ctrl != null)
		{
			ctrl.HidePortParts();
		}
		
		// 位置補正
		int nPosX = X_TOOLCAMPAIGN;
		int nPosY = Y_TOOLCAMPAIGN;

		int nW = GVWndToolCampaign.CalcWidth();
		int nH = GVWndToolCampaign.CalcHeight();

		// The modal is created at 0,0. Its sub-UI sits at X_TOOLCAMPAIGN, Y_TOOLCAMPAIGN and is 40
		// taller than the window.
		InfoWnd rInfoWnd = new InfoWnd((int)E_USER_CTRL.WND_TOOLCAMPAIGN, 0 , 0 , nW, nH , ctrl );
		rInfoWnd.PARAM = nGroupID;
		rInfoWnd.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		rInfoWnd.PARAM_SUBUI = new WndParamSubUI(nPosX, nPosY, nW , nH + 40, null);

		MgrWnd.CreateModal<GVWndToolCampaign>(rInfoWnd);

		// A rebuild is requested after opening, so the banner list reflects the campaign state.
		NotifyRebuild();

		return true;
	}

	/// <summary>
	/// 特別遠征へ飛ぶ
	/// </summary>
	/// <param name="nSpID"></param>
	/// <returns></returns>
	protected bool ExecSpecialExcursion(int nSpID) {

		MgrGVProtcol.RegCallBack(E_PROTO.EXCURSION_TITLE_READY, new MgrGVProtcol.CallBackProtocol(CB_EXCURSION_TITLE_READY_S), null);

		S_SEND_EXCURSION_TITLE_READY_DATA rSendParam = new S_SEND_EXCURSION_TITLE_READY_DATA();
		// The cast keeps only the low 8 bits in the default unchecked context. For example, 300
		// becomes 44.
		rSendParam.SPECIAL_ID = (byte) nSpID;
		MgrGVProtcol.Send(E_PROTO.EXCURSION_TITLE_READY, rSendParam);

		return true;
	}

	/// <summary>
	/// イベントページ
	/// </summary>
	/// <param name="nEventID"></param>
	/// <returns></returns>
	protected bool ExecEventPage(int nEventID) {

		S_SEND_EVENT_READY_DATA sendParam = new S_SEND_EVENT_READY_DATA();
		// The same narrowing applies here at 16 bits. For example, 70000 becomes 4464.
		sendParam.EVENT_ID = (ushort)nEventID;
		MgrGVProtcol.Send(E_PROTO.EVENT_READY, sendParam);

		return true;
	}

	/// <summary>
	/// ランキングPVP遷移
	/// </summary>
	/// <returns></returns>
	protected bool ExecLadderPVP()
	{
		// A positive hint count goes through LADDER_PVP_READY, and anything else through
		// LADDER_PVP_RANKING_HIGH. OnCreate registered both callbacks.
		if (MgrGVPlayer.STATUS.LADDER_PVP_HINT > 0)
		{
			//ポイントに１以上の場合イベント画面へ
			MgrGVProtcol.Send(E_PROTO.LADDER_PVP_READY, new JSONPack());
		}else
		{
			//ポイントに０の場合直接ランキングPVPへ
			MgrGVProtcol.Send(E_PROTO.LADDER_PVP_RANKING_HIGH, new JSONPack());
		}

		return true;
	}

	/// <summary>
	/// バナー子処理
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_CHILD_BUNNER( int _type , object _param ) {
		switch (_type)
		{
		// Only the COMMAND type from a child banner is handled. Its parameter is the entry
		// InsertBunner stored as PARAM.
		case (int)GVChildEventInfo.E_COM.COMMAND:
			{
				S_INFO_EVENT rInfo = _param as S_INFO_EVENT;
				if (rInfo == null)
				{
					// A parameter that is not an S_INFO_EVENT is reported as handled and does
					// nothing.
					return true;
				}

				// 種類で分岐
				switch (rInfo.TYPE)
				{

				case E_EVENT_TYPE.FIRST_CHARGE: return ExecFirstCharge();
				case E_EVENT_TYPE.FREE_LOT: return ExecFreeLot();
				case E_EVENT_TYPE.DAILY_MISSION: return ExecDailyQuest();
				case E_EVENT_TYPE.CHARA_BRING: return ExecCharaBring();
				case E_EVENT_TYPE.ITEM_BONUS: return ExecItemBonus();
				case E_EVENT_TYPE.FIRST_LOT: return ExecFirstLot();
				case E_EVENT_TYPE.LOT11: return ExecLot11();
				case E_EVENT_TYPE.TOOLCAMPAIGN: return ExecToolCampaign(rInfo.TOOL_CAMPAIGN_GROUP);
				case E_EVENT_TYPE.SP_EXCURSION: return ExecSpecialExcursion(MgrGVPlayer.EXCURSION_SPECIAL.SPECIAL_ID);
				case E_EVENT_TYPE.LADDER_PVP: return ExecLadderPVP();
				case E_EVENT_TYPE.COMPETITION: return ExecCompetition();
				case E_EVENT_TYPE.BEGINNER_PACK: return ExecBeginnerPack();
				case E_EVENT_TYPE.SEASON_CP: return ExecSeasonCP();
				case E_EVENT_TYPE.GUILD_BOSS: return ExecGuildBoss();

				// Any type not listed above, such as a server event entry, opens its event page by
				// EVENT_ID.
				default: return ExecEventPage(rInfo.EVENT_ID);

				}
			}
	}
	// Every other command type is reported as not handled.
	return false;
}
		
	/// <summary>
	/// 通信：イベント情報
	/// </summary>
	/// <param name="eProto"></param>
	/// <param name="rParam"></param>
	/// <returns></returns>
	protected bool CB_EVENT_READY_S( E_PROTO eProto, object rParam ) {

		// The footer is hidden while the event modal is open. FUNC_WND_EVENT shows it again.
		ChangeFooter(false);

		S_RECV_EVENT_READY_DATA rData = rParam as S_RECV_EVENT_READY_DATA;

		int nW = GVWndEvent.CalcWidth();
		int nH = GVWndEvent.CalcHeight();

		// The modal takes ID_WND_EVENT, the ID whose commands OnCreate routed to FUNC_WND_EVENT.
		InfoWnd rInfoWnd = new InfoWnd(ID_WND_EVENT ,0 , 0 ,
		                               GVWndEvent.CalcWidth(), GVWndEvent.CalcHeight(), this );
		rInfoWnd.PARAM_SUBUI = new WndParamSubUI(0, 0, nW , nH , null);
		rInfoWnd.PARAM = rData;
		MgrWnd.CreateModal<GVWndEvent>(rInfoWnd);

		return true;
	}

	/// <summary>
	/// 通信：デイリークエスト情報
	/// </summary>
	/// <param name="eProto"></param>
	/// <param name="rParam"></param>
	/// <returns></returns>
	protected bool CB_DAILY_QUEST_READY_S( E_PROTO eProto, object rParam ) {

		S_RECV_DAILY_QUEST_READY_DATA rData = rParam as S_RECV_DAILY_QUEST_READY_DATA;

		// クエスト登録
		MgrGVPlayer.QUEST_LIST.Init( rData.GET_QUEST() , false );

		// スタンプ登録
		MgrGVPlayer.QUEST_LIST.SetDailyStamp(rData.DAILY_STAMP, rData.STAMP_FIX_ID);

		// プレイヤー更新
		MgrGVPlayer.STATUS.Init( rData.GET_PLAYER() );		
		GVWndPlayerStatus.NotifyUpdate();

		// 日付が変わっていたらアナウンス画面へ飛ぶ
		if( m_dtTime.Day != MgrGVPlayer.SYSTEM.SERVER_TIME.Day ) {
			GVWndDailyQuest.ChangetDailyQuest( m_dtTime );
			return true;
		}

		// 直接表示
		var ctrl = MgrGVApp.GetView();
		if (ctrl != null)
		{
			ctrl.HidePortParts();
		}

		// 直接おこす
		int nInitPosX, nInitPosY;
		{
			nInitPosX = 6;
			nInitPosY = Y_TOOLCAMPAIGN;

			int nW = GVWndDailyQuestInfo.CalcWidth();
			int nH = GVWndDailyQuestInfo.CalcHeight();

			InfoWnd rInfo = new InfoWnd((int)E_USER_CTRL.WND_DAILY_QUEST, nInitPosX, nInitPosY, nW, nH, ctrl);

			// The reply arrays are copied into new lists for the quest window's parameter.
			List<int> listId = new List<int>(rData.ID);
			List<byte> listReward = new List<byte>(rData.DAILY_REWARD_ID);
			bool flag = rData.FIRST_FLAG;
			rInfo.PARAM = new GVWPDailyQuest(listId, listReward, flag, m_dtTime);

			MgrWnd.CreateWindow<GVWndDailyQuestInfo>(rInfo);
			
			// ウインドが移動するのでフッターの方もおとす。
			MgrWnd.FindDestroy( 16 );		
			
			// フッタ再生成
			GVWndViewBase.CreateFooter( GVWndViewBase.E_VIEW_TYPE.MENU );
		}

		return true;
	}

	/// <summary>
	/// 通信：SP遠征
	/// </summary>
	/// <param name="eProto"></param>
	/// <param name="rParam"></param>
	/// <returns></returns>
	protected bool CB_EXCURSION_TITLE_READY_S( E_PROTO eProto, object rParam ) {

		// The raw reply is stored under its protocol before it is cast for local use.
		MgrGVRecv.SetData( eProto, rParam);

		S_RECV_EXCURSION_TITLE_READY_DATA rData = rParam as S_RECV_EXCURSION_TITLE_READY_DATA;

		var ctrl = MgrGVApp.GetView();
		if (ctrl != null)
		{
			ctrl.HidePortParts();
		}

		// 位置補正
		int nPosX = 5;
		// The window sits at (5, 50). The sub-UI sits at (4, 60) and is BUNNER_SWITCH (10) wider
		// and 100 taller than the window.
		int nPosY = Y_SP_EXCURSION - 10;

		int nPosX2 = X_SP_EXCURSION;
		int nPosY2 = Y_SP_EXCURSION;

		int nX = BUNNER_SWITCH;
		int nY = 100;

		int nW = GVWndExcursionTitle.CalcWidth();
		int nH = GVWndExcursionTitle.CalcHeight();

		// The parent here is this window, whereas the season CP modal uses the view controller.
		InfoWnd rInfo = new InfoWnd((int)E_USER_CTRL.WND_EXCURSION_TITLE, nPosX, nPosY, nW, nH, this);
		rInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

		rInfo.PARAM = rData;

		rInfo.PARAM_SUBUI = new WndParamSubUI(nPosX2, nPosY2 , nW + nX , nH + nY , null);

		MgrWnd.CreateModal<GVWndExcursionTitle>(rInfo);

		return true;
	}

	/// <summary>
	/// 通信：ランキングPVP
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_LADDER_PVP_READY_S(E_PROTO _proto, object _param)
	{
		S_RECV_LADDER_PVP_READY_DATA rData = _param as S_RECV_LADDER_PVP_READY_DATA;

		//ヒント0の場合、ランキングPVPへ
		if (rData.GET_PVP_BASIC_INFO().HINT_FLAG == 0)
		{
			// With a hint flag of 0, only the basic info is stored before going to the LADDER
			// scene.
			MgrGVPlayer.LADDER_PVP.InitBasic(rData.GET_PVP_BASIC_INFO());
			MgrScene.SetNext((int)E_SYS_SCENE.LADDER);
			return true;
		}

		// The full path stores the basic info, the match targets and the ranking, then resets the
		// rank flag to INVALID.
		MgrGVPlayer.LADDER_PVP.Init(rData.GET_PVP_BASIC_INFO(), rData.GET_MATCH_TARGET(),rData.WAVE_RESIST_VAL);

		//マッチング対象リスト化PVPランキング画面へ遷移。表示
		MgrGVPlayer.LADDER_PVP.Init(rData.GET_PVP_RANKING());
		MgrGVPlayer.LADDER_PVP.SetRankFlag(E_BATTLE_PVP_RANK.INVALID);

		// The reward flag is set only when REWARD_FLAG is 1 and is never cleared here.
		if (rData.REWARD_FLAG == 1)
		{
			MgrGVPlayer.LADDER_PVP.SetRewardFlag(true);
		}

		MgrScene.SetNext((int)E_SYS_SCENE.LADDER);
		
		return true;
	}

	/// <summary>
	/// 通信：ランキングPVP上位
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_LADDER_PVP_RANKING_HIGH_S(E_PROTO _proto, object _param)
	{
		MgrGVRecv.SetData(_proto, _param);
		// The ranking path stores the reply and a fresh, empty basic info record.
		MgrGVPlayer.LADDER_PVP.InitBasic(new S_UT_PVP_BASIC_INFO());
		MgrScene.SetNext((int)E_SYS_SCENE.LADDER);
		return true;
	}

	/// <summary>
	/// バナー切り替えボタン
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_BUNNER_SWITCH( int _type , object _param ) {
		switch( _type ) {
		// Both button clicks and INVOKE_REPEAT_BUNNER arrive here with type 0.
		case 0:// クリック
			{
				// ウインドウを取得
				WndBase wnd = MgrWnd.Find(ID_BTN_BUNNER_SWITCH);
				if( wnd != null ) {
					// A disabled button means a switch is already under way, so the call is
					// ignored until BunnerSwitchUpdate enables it again.
					if( wnd.enabled == false ) {
						return true;
					}

					// 消し
					wnd.enabled = false;
				}

				// 一度消す
				for (int i = BUNNER_LOOP_INDEX; i < m_arList.Count; i++ ) {

					// Only the slice that is currently shown is moved out, with the reverse of the
					// InsertBunner tween.
					if( (i - BUNNER_LOOP_INDEX) >= MAX_SHOW) {
						break;
					}

					S_INFO_EVENT rInfo = m_arList[i] as S_INFO_EVENT;
					WndBase wndBunner = MgrWnd.Find( rInfo.WINDOW_ID );
					if( wndBunner != null )
					{
						wndBunner.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN , new Vector2( CalcWidth() ,0 ) ,
							GVWndViewBase.CUTIN_TIME );
						
						// コマンドをここで抜けないと次の同じIDを持ったやつが動いてやばい
						// 解除
						ReleaseCommand( rInfo.WINDOW_ID );
					}
				}

				// 切り替え
				if( m_arList != null ) {
					// The index advances by MAX_SHOW. With 7 entries it goes 0, 3, 6, and then 9,
					// which wraps to 0.
					if( ( BUNNER_LOOP_INDEX ) < m_arList.Count )
					{
						BUNNER_LOOP_INDEX += MAX_SHOW;
					}
				}
				if( BUNNER_LOOP_INDEX >= m_arList.Count ) {
					BUNNER_LOOP_INDEX = 0;
				}

				// 終わったころに再生成
				Invoke( "END_FUNCTON" , 0.5f );
				
				// END_FUNCTON runs 0.5 s later, after the slide-out, and requests the rebuild that
				// shows the new slice.
				return true;
			}
	}
	
	return false;
}

	/// <summary>
	/// SWITCH終わり
	/// </summary>
	protected void END_FUNCTON() {
		// Resetting the time makes the timer wait a full BUNNER_SWITCH seconds after each switch,
		// whether manual or automatic.
		m_dtBunner = System.DateTime.Now;
		NotifyRebuild();
	}

	/// <summary>
	/// 一定時間おきに変更
	/// </summary>
	protected void INVOKE_REPEAT_BUNNER() {

		// WWWダウンロード終わったら動かす
		if( m_nBannerWWWCount > 0 ) {
			// Once the pending downloads finish, a rebuild recounts the held-back banners. No
			// switch happens on that tick.
			if( MgrGVAtlas.Inst.bWWWDownloadEnd ) {
				NotifyRebuild();
				return;
			}
		}

		// 3つ以下のときはやらない
		if( m_arList.Count <= MAX_SHOW ) {
			// Short lists never rotate, even though the timer keeps running.
			return;
		}

		// バナースイッチ
		if( System.DateTime.Compare( m_dtBunner.AddSeconds( (double) BUNNER_SWITCH ) , System.DateTime.Now ) <= 0 ) {
			// The one-second tick switches once BUNNER_SWITCH seconds have passed since
			// m_dtBunner, for example at 10 s.
			FUNC_BUNNER_SWITCH( 0 , null );
		}
	}

	/// <summary>
	/// フッタ
	/// </summary>
	/// <param name="bShow"></param>
	protected void ChangeFooter( bool bShow ) {
		// Window 16 is looked up as a GVWndFooter. If it is absent or of another type, nothing
		// happens.
		GVWndFooter rFooter = MgrWnd.Find( 16 ) as GVWndFooter;

		if( rFooter != null ) {

			if( bShow == false ) {
				rFooter.Hide();
			}else {
				rFooter.Show();
			}
		}
	}

	/// <summary>
	/// イベントウインドウ処理
	/// </summary>
	/// <param name="_nType"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_WND_EVENT( int _nType, object _param ) {

		switch( _nType ) {
		// When this value comes back from the event window, the banners are rebuilt and the footer
		// that CB_EVENT_READY_S hid is shown again.
		case (int)GVWndEventRanking.E_COM.NORMAL:// 子ウィンドウを破棄し、フォーカスが戻った時
			NotifyRebuild();

			ChangeFooter( true );
			return true;
		}

		return false;
	}

	/// <summary>
	/// コンペティション
	/// </summary>
	/// <returns></returns>
	protected bool ExecCompetition() {

		// プロトコル受信
		MgrGVProtcol.RegCallBack(E_PROTO.COMPETITION_READY, new MgrGVProtcol.CallBackProtocol(CB_COMPETITION_READY_S), null );

		// リクエスト送信
		MgrGVProtcol.Send(E_PROTO.COMPETITION_READY, new JSONPack());

		// The callback is registered right before sending, like the lottery flow.
		return true;
	}

	/// <summary>
	/// 通信：コンペティション
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_COMPETITION_READY_S( E_PROTO _proto, object _param ) {

		S_RECV_COMPETITION_READY_DATA rData = _param as S_RECV_COMPETITION_READY_DATA;
		// A reply of the wrong type returns false without touching any state.
		if( rData == null ) {
			return false;
		}

		// マスタ
		MgrGVPlayer.COMPETITION.Init( rData.GET_COMPETITION() );

		// プレイヤー情報
		MgrGVPlayer.COMPETITION_PLAYER.Init( rData.GET_COMPETITION_PLAYER() );

		// 陣営情報
		MgrGVPlayer.COMPETITION_FORCE.Init( rData.GET_COMPETITION_FORCE() );

		// ランキング
		MgrGVPlayer.COMPETITION_RANKING.Init( rData.GET_COMPETITION_RANKING() );

		// サーバー時間
		MgrGVPlayer.SYSTEM.Init( rData.GET_SYSTEM() );

		// シーン遷移
		MgrScene.SetNext((int)E_SYS_SCENE.COMPETITION);

		return true;
	}

	/// <summary>
	/// シーズンCP受信
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_SEASON_CP_READY_S(E_PROTO _proto, object _param)
	{
		S_RECV_SEASON_CP_READY_DATA rData = _param as S_RECV_SEASON_CP_READY_DATA;

		// The season CP data is stored before its modal opens.
		MgrGVPlayer.SEASON_CP.Init( rData.GET_SEASON_CP() );

		// 直接表示
		var ctrl = MgrGVApp.GetView();
		if (ctrl != null)
		{
			ctrl.HidePortParts();
		}

		// 位置補正
		int nPosX = 5;
		int nPosY = Y_SP_EXCURSION - 10;

		// The layout matches the SP excursion modal except for the sub-UI X, which is X_SEASON_CP.
		// The Y stays Y_SP_EXCURSION.
		int nPosX2 = X_SEASON_CP;
		int nPosY2 = Y_SP_EXCURSION;

		int nX = BUNNER_SWITCH;
		int nY = 100;

		int nW = GVWndSeasonCP.CalcWidth();
		int nH = GVWndSeasonCP.CalcHeight();

		InfoWnd rInfo = new InfoWnd((int)E_USER_CTRL.WND_SEASON_CP, nPosX, nPosY, nW, nH, ctrl);
		rInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

		rInfo.PARAM = rData;

		rInfo.PARAM_SUBUI = new WndParamSubUI(nPosX2, nPosY2, nW + nX, nH + nY, null);
		MgrWnd.CreateModal<GVWndSeasonCP>(rInfo);

		return true;
	}

	/// <summary>
	/// シーズンCPへ飛ぶ
	/// </summary>
	/// <returns></returns>
	protected bool ExecSeasonCP() {

		// 開始日の後、終了日の前に開いたら期間外かどうかを振り分けてもらえるように
		MgrGVProtcol.Send(E_PROTO.SEASON_CP_READY, new JSONPack());

		// No callback is registered here, because OnCreate already registered SEASON_CP_READY.
		return true;
	}

	/// <summary>
	/// ギルドボスへ移動
	/// </summary>
	/// <returns></returns>
	protected bool ExecGuildBoss() {
		// A player with no guild, or one not in the JOINED state, gets a confirm message and no
		// scene change.
		if (MgrGVPlayer.GUILD.ID == 0 || MgrGVPlayer.GUILD.STATE != E_GUILD_PLAYER_STATE.JOINED) {
			string message = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_NO_GUILD);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);
			// FUNC_TIPS is passed for both buttons, so either button just closes the message.
			GVWndYesNo.Create(MgrWnd.GetNewWindowID(), null, param, FUNC_TIPS, FUNC_TIPS, true, true);
			return false;
		}

		S_INFO_CAMPAIGN rInfo = MgrGVPlayer.CAMPAIGN_LIST.GetGuildBossActiveInfo();
		// With no active guild boss campaign, the method returns false and shows nothing.
		if (rInfo == null) {
			return false;
		}

		// 14時台は入れない。（請求処理、乱入ボスのセットアップがあるため。）
		if (MgrGVPlayer.SYSTEM.SERVER_TIME.Hour == 14) {
			if (rInfo.BEGIN <= MgrGVPlayer.SYSTEM.SERVER_TIME && rInfo.END >= MgrGVPlayer.SYSTEM.SERVER_TIME) {
				string message = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EVENT_COLDDOWN_TIME);
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);
				GVWndYesNo.Create(MgrWnd.GetNewWindowID(), null, param, FUNC_TIPS, FUNC_TIPS, true, true);
				return false;
			}
		}

		MgrScene.SetNext((int)E_SYS_SCENE.GUILD_BOSS);
		return true;
	}

	/// <summary>
	/// ギルド無所属通知ウインドウ
	/// </summary>
	/// <param name="_param"></param>
	protected void FUNC_TIPS( object _param ) {
		// no action
	}

	/// <summary>
	/// 抽選の遷移種類
	/// </summary>
	public enum E_LOT_TRANSIT {

		/// <summary>
		/// FREE is 0, so m_eLotTransit reads as FREE until ExecFirstLot sets CHARGE.
		/// </summary>
		FREE = 0,

		CHARGE,
	};
}
