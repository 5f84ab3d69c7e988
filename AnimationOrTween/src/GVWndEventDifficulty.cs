/*
 * Builds the event difficulty selection screen: a level list from the received difficulty data and
 * the fixed step info, a right-hand pane that is either a difficulty detail or a raid boss
 * selection list, a drive point panel with a recovery button, and a decide button. Clicking a list
 * entry stores its 1-based position in m_nIdentify and raises m_bInvalidateDetail, so Update
 * rebuilds the right-hand pane on the next frame. A normal difficulty is sent with
 * EVENT_DIFFICULTY_EXEC, and its reply loads fleet, event, quest and sea map state before changing
 * scene. A raid boss goes through the info window, the battle setting window and a yes/no
 * confirmation, then EVENT_RAID_BOSS_START, with MgrWnd.LockAdd and LockDel calls spread across
 * these handlers.
 */
using UnityEngine;
using System;
using System.Collections.Generic;



//==================================================
//!	イベント 難易度選択
//==================================================
public class GVWndEventDifficulty : WndBase {
	/// <summary>
	/// Number of visible rows in the level list; MakeLevelList pads shorter lists with disabled
	/// dummy entries up to this count.
	/// </summary>
	public const int SHOW_MAX = 3;	// 表示最大回数
	const int RAID_LOG_SHOW_MAX = 3;	//! 待機ログ 最大表示
	const int RAID_SELECT_SHOW_MAX = 3;	//! 選択リスト 最大表示
	/// <summary>
	/// The info window is created at this x with y 0, while its sub UI parameter gets both this x
	/// and RAIDBOSS_INFO_Y.
	/// </summary>
	const int RAIDBOSS_INFO_X = 0;		//! レイドボス情報 x
	const int RAIDBOSS_INFO_Y = 19;		//! レイドボス情報 y

	/// <summary>
	/// Each instance takes fresh IDs from MgrWnd.GetNewWindowID, and the child windows and
	/// registered commands are looked up by these IDs.
	/// </summary>
	int ID_CHILD_LIST = MgrWnd.GetNewWindowID();           // レベルリスト
	int ID_CHILD_DETAIL = MgrWnd.GetNewWindowID();         // 詳細
	int ID_CHILD_DP = MgrWnd.GetNewWindowID();            // ドライブポイント
	int ID_CHILD_RAID_SELECT = MgrWnd.GetNewWindowID();	//! レイドボス選択リスト
	int ID_CHILD_BTL_SETTING = MgrWnd.GetNewWindowID();	//! レイドボス選択時の戦闘選択ウィンドウ
	int ID_WND_RAIDBOSS_INFO = MgrWnd.GetNewWindowID();	//! レイドボス情報ウィンドウ

	int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();        // 選択ボタン
	int ID_BTN_RECOVERY = MgrWnd.GetNewWindowID();      // 回復ボタン

	/// <summary>
	/// 1-based position of the selected list entry, with 0 meaning no selection; it doubles as the
	/// difficulty byte sent on decide, and the raid boss entry takes DIFFICULTY + 1.
	/// </summary>
	int m_nIdentify;
	/// <summary>
	/// First set to the first active raid boss in MakeLevelList, then replaced by the clicked boss;
	/// this is the ID sent in the start request.
	/// </summary>
	ulong m_nRaidBossID;	//! レイドボスID
	int m_nRaidBossIndex;	//! レイドボス配列番号
	/// <summary>
	/// These three values are copied from the battle setting window and sent unchanged in the raid
	/// boss start request.
	/// </summary>
	byte m_nRaidBossUsePoint;	//! レイドボス 使用ポイント
	byte m_nRaidBossGuildBonus;	//! レイドボス バトルボーナス
	byte m_nRaidBossUseItem;	//! レイドボス アイテム使用
	/// <summary>
	/// Chooses between the raid selection list and the detail pane in MakeDetail, and makes the
	/// decide button send nothing.
	/// </summary>
	bool m_bRaidBoss;				//! レイドボスウィンドウ表示中
	bool m_bInvalidateDetail = false;	//! 詳細再取得中
	/// <summary>
	/// Left empty when the boss's find flag is 1; an empty name picks the nameless confirmation
	/// message in FUNC_CHILD_BTL_SETTING.
	/// </summary>
	string m_strFindPlayerName = string.Empty;	//! 発見者名
//--------------------------------------------------
	public GVWndEventDifficulty() {
	}
//--------------------------------------------------
	public void Start() {
		base.Start();
	}
//--------------------------------------------------
	public void Update() {
		base.Update();

		// The list handler only raises the flag; the pane rebuild happens here on the next Update,
		// and the flag is cleared afterwards.
		if( m_bInvalidateDetail ){
			MakeDetail();
			m_bInvalidateDetail = false;
		}
	}
//--------------------------------------------------
	public override void OnCreate() {
		// The layout is built before the command tables are registered, and both server reply
		// handlers are registered before base.OnCreate runs.
		MakeDifficultyLayout();

		RegCommand( ID_BTN_DECIDE, new CmdTable(FUNC_BTN_DECIDE) );
		RegCommand( ID_BTN_RECOVERY, new CmdTable(FUNC_BTN_RECOVERY) );
		RegCommand( ID_CHILD_RAID_SELECT, new CmdTable(FUNC_CHILD_RAID_SELECT) );

		MgrGVProtcol.RegCallBack( E_PROTO.EVENT_DIFFICULTY_EXEC, CB_EVENT_DIFFICULTY_EXEC_S, null );
		MgrGVProtcol.RegCallBack( E_PROTO.EVENT_RAID_BOSS_START, CB_EVENT_RAID_BOSS_START_S, null );

		base.OnCreate();
	}
//--------------------------------------------------
	public static int CalcWidth() {
		return 951;
	}
//--------------------------------------------------
	public static int CalcHeight() {
		return 430;
	}
//--------------------------------------------------
	protected void MakeLevelList(){
		// If the current event has no step info, the method returns before creating the list, so
		// later lookups of ID_CHILD_LIST find nothing.
		S_RECV_EVENT_DIFFICULTY_DATA stRecvData = MgrGVRecv.GetEventDifficultyData();
		int nEventID = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
		S_FIX_EVENT_STEP_INFO stStepInfo = MgrGVFix.FindDataEventStepInfo(nEventID);
		if( stStepInfo == null ){
			return;
		}

		// The same column count of 8 is used for the list size and for every entry.
		int nBtnColum = 8;
		int nWidth = GVChildListEvent.CalcWidth( nBtnColum );
		int nHeight = GVChildListEvent.CalcHeight( nBtnColum, SHOW_MAX );
		InfoWnd stInfo = new InfoWnd( ID_CHILD_LIST, 21, 21, nWidth, nHeight, this );

		List<GVSPItemEvent> stBtnParamList = new List<GVSPItemEvent>();

		for( int i=0; i<stRecvData.DIFFICULTY; ++i ){
			GVSPItemEvent stParam = new GVSPItemEvent( i+1, nBtnColum );
			int nStep = stRecvData.EVENT_STATE_CLEAR_STEP[i];
			ulong nDegree = stRecvData.EVENT_STATE_CLEAR_DEGREE[i];
			int nProb = stRecvData.BOSS_PROB[i];
			bool bExist = false;
			if( stRecvData.BOSS_EXIST[i] != 0 ){
				bExist = true;
			}
			// Picks the first difficulty whose clear degree is below 100 as the default selection,
			// and only when nothing is selected yet; for example, degrees 100, 100, 40 with
			// m_nIdentify 0 give m_nIdentify 3.
			if( m_nIdentify == 0 && nDegree < 100 ){
				m_nIdentify = i + 1;
			}

			int nLevel = (int)stStepInfo.DIFFICULTY[i];
			// Label and level come from the fixed step info by the same index i, so that data
			// needs at least DIFFICULTY entries.
			stParam.SetLevel( stStepInfo.LABEL[i], (int)nLevel, nStep, nDegree, nProb, bExist );
			stBtnParamList.Add( stParam );

			//! レイドボスのボタンを作成
			if (i == stRecvData.DIFFICULTY - 1 && stRecvData.RAID_BOSS_ACTIVE_RAID_BOSS_ID.Length != 0)
			{
				// When active raid bosses exist, one extra entry is appended after the last
				// difficulty with ID i + 2; with DIFFICULTY 3, entries 1 to 3 are levels and 4 is
				// the raid boss. Its count is the number of bosses whose find flag is 0.
				m_nRaidBossID = stRecvData.RAID_BOSS_ACTIVE_RAID_BOSS_ID[0];
				int findCount = 0;
				for (int j = 0; j < stRecvData.RAID_BOSS_ACTIVE_FIND_FLAG.Length; ++j)
				{
					if (stRecvData.RAID_BOSS_ACTIVE_FIND_FLAG[j] == 0)
					{
						findCount++;
					}
				}
				GVSPItemEvent raidStepParam = new GVSPItemEvent(i + 2, nBtnColum);
				raidStepParam.SetRaidBoss(stRecvData.RAID_BOSS_ACTIVE_FIX_ID[0], findCount);
				stBtnParamList.Add(raidStepParam);
			}
		}

		//! 空ボタンの追加
		for( int i = stBtnParamList.Count; i<SHOW_MAX; ++i ){
			// For example, 2 entries get one dummy with ID 0, disabled; lists already at or above
			// SHOW_MAX get no padding and pass their full count.
			GVSPItemEvent stDummyParam = new GVSPItemEvent( 0, nBtnColum );
			stDummyParam.SetEnable( false );
			stBtnParamList.Add( stDummyParam );
		}

		stInfo.PARAM = new GVSPListEvent( SHOW_MAX, stBtnParamList.Count, stBtnParamList, nBtnColum );
		MgrWnd.CreateWindow<GVChildListEvent>( stInfo );
		RegCommand( ID_CHILD_LIST, new CmdTable(FUNC_CHILD_LEVEL_LIST) );
	}
//--------------------------------------------------
	protected void MakeDetail(){
		// Both possible panes are destroyed first, so afterwards only the one matching m_bRaidBoss
		// exists.
		MgrWnd.FindDestroy( ID_CHILD_DETAIL );
		MgrWnd.FindDestroy(ID_CHILD_RAID_SELECT);

		//! レイドボス選択リストを表示
		if (m_bRaidBoss)
		{
			MakeRaidSelectList();
		}
		else
		{
			int nWidth = GVChildEventDifficulty.CalcWidth();
			int nHeight = GVChildEventDifficulty.CalcHeight();
			// The selected 1-based index is passed to the detail pane as its parameter.
			MgrWnd.CreateWindow<GVChildEventDifficulty>(new InfoWnd(ID_CHILD_DETAIL, 488, 22, nWidth, nHeight, this) { PARAM = m_nIdentify });
		}

		GVChildListEvent stList = MgrWnd.Find( ID_CHILD_LIST ) as GVChildListEvent;
		// The list is missing when MakeLevelList returned early, and then no entry is checked.
		if( stList == null ){ return; }
		stList.Check( m_nIdentify );
	}
//---------------------------------------------------
	protected void MakeDrivePoint(){
		MgrWnd.FindDestroy( ID_CHILD_DP );

		int nWidth = GVChildDrivePoint.CalcWidth();
		int nHeight = GVChildDrivePoint.CalcHeight();
		InfoWnd stInfo = new InfoWnd( ID_CHILD_DP, 488, 343, nWidth, nHeight, this );
		stInfo.PARAM = 12;
		stInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateWindow<GVChildDrivePoint>( stInfo );
	}
//---------------------------------------------------
	protected void MakeButton(){
		// 決定
		int nX = GVWndComBtn.ComX( CalcWidth(), 7, 0 );
		int nY = GVWndComBtn.ComY( CalcHeight() );
		// The decide button's position is derived from this window's size through ComX and ComY,
		// while the recovery button uses fixed coordinates.
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_DECIDE, nX, nY, 0, 0, this ){ PARAM=new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SELECT_BUTTON)) } );

		// 回復
		GVWndIconLblBtn.CreateFunc(
		new IWBtnBtn( ID_BTN_RECOVERY, (int)E_SYS_BTN.RECOVERY, 809, 348, 115, 52, this ){ PARAM= (int)E_SYS_ICON.GEN_ACTION, TITLE=MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER) } );
	}
//---------------------------------------------------
	protected void CheckDifficulty() {
		S_RECV_EVENT_DIFFICULTY_DATA stRecvData = MgrGVRecv.GetEventDifficultyData();
		// m_nIdentify is 1-based, so it is shifted to a 0-based index. A value of 0, with nothing
		// selected, leaves the decide button disabled.
		int nIndex = m_nIdentify - 1;

		// The button is enabled only when an entry is selected and its clear degree is under 100,
		// the same threshold used for the default selection; a degree of 100 disables it.
		GVWndComBtn stBtnSelect = MgrWnd.Find( ID_BTN_DECIDE ) as GVWndComBtn;

		bool bActive = false;
		if( nIndex < 0 || stRecvData.EVENT_STATE_CLEAR_DEGREE[nIndex] >= 100 ) {
			bActive = false;
		} else {
			bActive = true;
		}

		stBtnSelect.SetEnable( bActive, true );
	}
//--------------------------------------------------
	protected void MakeDifficultyLayout(){
		// The decide button must exist before CheckDifficulty looks it up, and the list must exist
		// before MakeDetail checks its entry.
		MakeButton();
		MakeLevelList();
		MakeDetail();
		MakeDrivePoint();
		CheckDifficulty();
	}
//--------------------------------------------------
	//! レイドボス選択リスト表示
	protected void MakeRaidSelectList()
	{
		//! レイドボスデータを取得
		S_RECV_EVENT_DIFFICULTY_DATA stRecvData = MgrGVRecv.GetEventDifficultyData();

		//! GVSPList にする
		List<GVSPItemRaidBossInfo> stBtnParamList = new List<GVSPItemRaidBossInfo>();
		// One entry per active raid boss, whose position i is the index later used in
		// FUNC_CHILD_RAID_SELECT; the list is then padded with empty UIDs up to
		// RAID_SELECT_SHOW_MAX.
		for (int i = 0; i < stRecvData.RAID_BOSS_ACTIVE_RAID_BOSS_ID.Length; ++i)
		{
			GVSPItemRaidBossInfo stParam = new GVSPItemRaidBossInfo(i, new S_INFO_UID(stRecvData.RAID_BOSS_ACTIVE_RAID_BOSS_ID[i]), GVSPItemRaidBossInfo.E_MODE.TARGET);
			stParam.SetBossData(stRecvData.RAID_BOSS_ACTIVE_FIX_ID[i], stRecvData.RAID_BOSS_ACTIVE_BOSS_LV[i], stRecvData.RAID_BOSS_ACTIVE_BOSS_HP[i], stRecvData.RAID_BOSS_ACTIVE_BOSS_HP_MAX[i], stRecvData.RAID_BOSS_ACTIVE_FIND_PLAYER_NAME[i]);
			stParam.SetEndDate(stRecvData.RAID_BOSS_ACTIVE_END_DATE[i]);

			stBtnParamList.Add(stParam);
		}

		//! 空ボタンの追加
		int nActiveRaidBossCount = stBtnParamList.Count;
		for (int i = nActiveRaidBossCount; i < RAID_SELECT_SHOW_MAX; ++i)
		{
			GVSPItemRaidBossInfo stDummyParam = new GVSPItemRaidBossInfo(i, new S_INFO_UID(), GVSPItemRaidBossInfo.E_MODE.TARGET);
			stBtnParamList.Add(stDummyParam);
		}

		GVSPListRaidBossInfo stSubParam = new GVSPListRaidBossInfo( 3, stBtnParamList.Count, stBtnParamList, GVSPListRaidBossInfo.E_MODE.TARGET );

		// The window is created only when none exists; when called from MakeDetail, it has just
		// been destroyed, so it is rebuilt each time.
		GVChildListRaidBossInfo stList = MgrWnd.Find<GVChildListRaidBossInfo>(ID_CHILD_RAID_SELECT);
		if (stList == null)
		{
			int nX = 498;
			int nY = 21;
			int nWidth = GVChildListRaidBossInfo.CalcWidth(GVSPListRaidBossInfo.E_MODE.TARGET);
			int nHeight = GVChildListRaidBossInfo.CalcHeight(RAID_SELECT_SHOW_MAX, GVSPListRaidBossInfo.E_MODE.TARGET);
			MgrWnd.CreateWindow<GVChildListRaidBossInfo>(new InfoWnd(ID_CHILD_RAID_SELECT, nX, nY, nWidth, nHeight, this) { PARAM = stSubParam });
		}
	}
//--------------------------------------------------
	protected void ChangeDispDriveInfo( bool bShow=true ){
		// Shows or hides the drive point panel and the recovery button together, skipping
		// whichever is not found.
		int[] IDs = new int[]{
			ID_CHILD_DP,
			ID_BTN_RECOVERY,
		};
		foreach( int id in IDs ){
			WndBase parent = MgrWnd.Find( id );
			if( parent != null ){
				if( bShow ){
					parent.Show();
				}else{
					parent.Hide();
				}
			}
		}
	}
//--------------------------------------------------
	protected bool FUNC_CHILD_LEVEL_LIST( int _type, object _param ) {
		switch( _type ){
		// For a raid boss entry, this hides the drive info and disables decide. For any other
		// entry, it shows the drive info and enables decide, then CheckDifficulty disables it
		// again if the clear degree is 100 or more. If the parameter is not an entry, it returns
		// false.
		case 10:{	//	ON_ITEM_BUTTON
			GVSPItemEvent stParam = _param as GVSPItemEvent;
			if( stParam == null ){ return false; }
			m_nIdentify = (int)stParam.ID;
			m_bInvalidateDetail = true;

			WndBase buttonParent = MgrWnd.Find( ID_BTN_DECIDE );
			if (stParam.RAIDBOSS == true)
			{
				m_bRaidBoss = true;
				ChangeDispDriveInfo(false);
				if (buttonParent != null)
				{
					buttonParent.SetEnable(false, true);
				}
			}
			else
			{
				m_bRaidBoss = false;
				ChangeDispDriveInfo(true);
				if (buttonParent != null)
				{
					buttonParent.SetEnable(true, true);
				}
				CheckDifficulty();
			}
			}return true;
		}
		return false;
	}
//--------------------------------------------------
	protected void FUNC_EVENT_CALLBACK( object _param ){ }
//--------------------------------------------------
	protected bool FUNC_BTN_DECIDE( int _type, object _param ){
		switch( _type ){
		case 0 :{
			//! 出発前チェック
			if( MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null && MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.BTL ){
				//! ドライブポイントがないなら警告
				if( MgrGVPlayer.STATUS.DRIVE_POINT == 0 ){
					string strMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_NO_ATRACK_POINT);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_EVENT_CALLBACK, null, false, true);
					return true;
				}
			}

			try{
				// With a raid boss selected, the click does nothing here; raid bosses start from
				// the selection list.
				if( !m_bRaidBoss ){
					S_SEND_EVENT_DIFFICULTY_EXEC_DATA stSendData = new S_SEND_EVENT_DIFFICULTY_EXEC_DATA();
					stSendData.DIFFICULTY = (byte)m_nIdentify;
					S_RECV_EVENT_DIFFICULTY_DATA stRecvData = MgrGVRecv.GetEventDifficultyData();
					// The boss probability of the chosen difficulty is stored on the player's
					// event enemy data before the request goes out.
					MgrGVPlayer.EVENT_ENEMY.SetBossProb( stRecvData.BOSS_PROB[m_nIdentify-1] );

					MgrGVProtcol.Send( E_PROTO.EVENT_DIFFICULTY_EXEC, stSendData );
				}
			}catch{
				return true;
			}
			}return true;
		}
		return false;
	}
//--------------------------------------------------
	protected static void FUNC_CONFIRM_CALLBACK( object _param ){ }
//--------------------------------------------------
	protected bool FUNC_BTN_RECOVERY( int _type, object _param ){
		switch( _type ){
		case 0 :	//	ON_CLICK
			GVChargeDrivePoint.Create( CallbackCharge, null, this );
			return true;
		}
		return false;
	}
//-----------------------------------------------------
	protected void CallbackCharge(){
		// After a drive point charge, this only sets the base class's invalidate flag.
		m_bInvalidate = true;
	}
//--------------------------------------------------
	//! 難易度決定時コールバック
	protected bool CB_EVENT_DIFFICULTY_EXEC_S( E_PROTO eProto, object rParam ){
		//! 開始レスポンスを取得
		S_RECV_EVENT_DIFFICULTY_EXEC_DATA stRecvExec = rParam as S_RECV_EVENT_DIFFICULTY_EXEC_DATA;
		// The reply is applied to player state in this order: fleet, crew count, event state, lose
		// count, counter, enemy.
		MgrGVPlayer.FLEET.Init( stRecvExec.GET_FLEET() );
		MgrGVPlayer.FLEET.SetCrewNum( stRecvExec.CREW_NUM );
		MgrGVPlayer.EVENT_LIST.InitState( stRecvExec.GET_EVENT_STATE() );
		MgrGVPlayer.EVENT_LIST.SetConsecutiveLose( stRecvExec.CONSECUTIVE_LOSE );
		MgrGVPlayer.EVENT_LIST.SetVCounter( stRecvExec.V_COUNTER );
		MgrGVPlayer.EVENT_ENEMY.Init( stRecvExec.GET_EVENT_ENEMY() );

		//! GameDataをもとにDEPT_READYResponseを吹く
		string strData = MgrGVProtcol.Inst.LAST_JSON;
		// The raw JSON of the same reply is parsed again as DEPT_READY data, which feeds the quest
		// list and the stored sea map data.
		S_RECV_DEPT_READY_DATA stReadyData = LitJson.JsonMapper.ToObject<S_RECV_DEPT_READY_DATA>(strData);
		// Only the first 89 sea map slots are checked; the first nonzero slot stores m_nIdentify
		// as event progress and ends the scan.
		for( int i = 0 ; i < 89 ; i++ ){
			byte nState = stReadyData.SEAMAP_SLOT[i];
			if (nState != 0)
			{
				//! イベント進行状況を更新
				MgrGVPlayer.EVENT_LIST.SetIdentify(m_nIdentify);
				break;
			}
		}

		//! クエスト情報を反映
		MgrGVPlayer.QUEST_LIST.Init( stReadyData.GET_QUEST(), false );

		//! 海図情報を反映
		MgrGVRecv.SetData( E_PROTO.DEPT_READY, stReadyData );

		//! 派遣シーンへ
		MgrScene.SetNext( 10 );
		return true;
	}
//--------------------------------------------------
	//! レイドボス戦開始時コールバック
	protected bool CB_EVENT_RAID_BOSS_START_S(E_PROTO eProto, object rParam)
	{
		//! 戦闘開始データを取得
		S_RECV_EVENT_RAID_BOSS_START_DATA stRecvData = rParam as S_RECV_EVENT_RAID_BOSS_START_DATA;
		// Fleet, cards and ships are updated before the state check, so they change even when the
		// battle is refused.
		MgrGVPlayer.FLEET.Init(stRecvData.GET_FLEET());
		MgrGVPlayer.CARD_LIST.Init(stRecvData.GET_CARD());
		MgrGVPlayer.SHIP_LIST.Init(stRecvData.GET_SHIP());

		//! 待機状態はだめ
		string strMes = string.Empty;
		// Only the first active raid boss's state is checked; states 2 and 3 each show their own
		// message, and its close handler releases the lock taken in FUNC_BTN_RAIDBOSS_START_YES.
		if (stRecvData.RAID_BOSS_ACTIVE_STATE[0] == 2)
		{
			strMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_SORTIE03);
		}
		else if (stRecvData.RAID_BOSS_ACTIVE_STATE[0] == 3)
		{
			strMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_SORTIE04);
		}
		if (strMes != string.Empty)
		{
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI, null);
			GVWndYesNo.Create(param, FUNC_BTN_CANNOT_CHALLENGE, null, true, true);
			return true;
		}

		//! イベントのレイドボス情報に反映
		MgrGVPlayer.EVENT_RAIDBOSS.Init(stRecvData.GET_RAID_BOSS_ACTIVE());

		//! マスターに使用ポイント、ギルドボーナスの情報を渡す
		MgrGVBattle2.Inst.DRIVE_POINT = stRecvData.USE_DRIVE_POINT;
		MgrGVBattle2.Inst.GUILD_BONUS = stRecvData.GUILD_BONUS;

		//! 隊列シーンに移る
		Debug.Log("レイドボス戦開始");
		MgrGVBattle2.Inst.RAID_BOSS_BATTLE = true;
		MgrScene.SetNext(15);

		return true;
	}
//--------------------------------------------------
	//! レイドボス選択
	protected bool FUNC_CHILD_RAID_SELECT(int _type, object _param)
	{
		switch (_type)
		{
		case 1:	//	ON_CLICK_IN
		{
			// Checks run only during an active battle event, in order: 10 or more receivable
			// reward logs, zero drive points, then vital below 15. The first failure shows its
			// message and stops.
			if (MgrGVPlayer.EVENT_LIST.IsActive() && MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null && MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.BTL)
			{
				//! ログの受取が10個あるなら進めない
				if (MgrGVPlayer.RAID_BOSS_LOG.GetEnableRecvRewardNum() >= 10)
				{
					string strMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_SORTIE05);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_EVENT_CALLBACK, null, false, true);
					return true;
				}

				//! ドライブポイントがないなら警告
				if (MgrGVPlayer.STATUS.DRIVE_POINT == 0)
				{
					string strMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_NO_ATRACK_POINT);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_EVENT_CALLBACK, null, false, true);
					return true;
				}

				//! スタミナが足りないなら警告
				if (GVWndPlayerStatus.GetPlayerStatusCurVital() < 15) {
					string strMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_SORTIE07);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_EVENT_CALLBACK, null, false, true);
					return true;
				}
			}

            // This window is hidden and the lock taken here is released by either button of the
            // info window.
            Hide();
			MgrWnd.LockAdd();

			//! レイドボスデータを取得
			S_RECV_EVENT_DIFFICULTY_DATA stRecvData = MgrGVRecv.GetEventDifficultyData();
			// The parameter is read through its string form, so it must print as an integer index
			// into the active raid boss arrays.
			m_nRaidBossIndex = int.Parse(_param.ToString());
			m_nRaidBossID = stRecvData.RAID_BOSS_ACTIVE_RAID_BOSS_ID[m_nRaidBossIndex];
			if (stRecvData.RAID_BOSS_ACTIVE_FIND_FLAG[m_nRaidBossIndex] == 1)
			{
				m_strFindPlayerName = string.Empty;
			}
			else
			{
				m_strFindPlayerName = stRecvData.RAID_BOSS_ACTIVE_FIND_PLAYER_NAME[m_nRaidBossIndex];
			}

			//! レイドボス情報表示
			GVWPBtlConfirm stSubParam = new GVWPBtlConfirm((int)stRecvData.RAID_BOSS_ACTIVE_FIX_ID[m_nRaidBossIndex], (int)stRecvData.RAID_BOSS_ACTIVE_BOSS_LV[m_nRaidBossIndex], stRecvData.RAID_BOSS_ACTIVE_BOSS_HP[m_nRaidBossIndex], stRecvData.RAID_BOSS_ACTIVE_BOSS_HP_MAX[m_nRaidBossIndex]);
			int nWidth = GVWndBtlConfirm.CalcWidth();
			int nHeight = GVWndBtlConfirm.CalcHeight();
			// The battle info window opens with an expand animation as a sub UI, and its sortie
			// and back buttons arrive in FUNC_WND_RAIDBOSS_INFO.
			InfoWnd stInfo = new InfoWnd(ID_WND_RAIDBOSS_INFO, RAIDBOSS_INFO_X, 0, nWidth, nHeight, this);
			stInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
			stInfo.PARAM = stSubParam;
			stInfo.PARAM_SUBUI = new WndParamSubUIC(RAIDBOSS_INFO_X, RAIDBOSS_INFO_Y, nWidth, nHeight);

			MgrWnd.CreateSubUI<GVWndBtlConfirm>(stInfo, 2);
			RegCommand( ID_WND_RAIDBOSS_INFO, new CmdTable(FUNC_WND_RAIDBOSS_INFO) );
			
		}return true;
		}
		return false;
	}
//--------------------------------------------------
	//! レイドボス戦闘設定ウィンドウの処理
	protected bool FUNC_CHILD_BTL_SETTING(int _type, object _param)
	{
		switch (_type)
		{
		case 0:	//	ON_SELECT
		{
			GVCPBtlSetting stSetting = _param as GVCPBtlSetting;
			// Settings are narrowed to bytes because that is how they are sent in the start
			// request.
			m_nRaidBossUsePoint = (byte)(stSetting.USE_POINT);
			m_nRaidBossGuildBonus = (byte)(stSetting.GUILD_BONUS);
			m_nRaidBossUseItem = (byte)(stSetting.USE_ITEM);

			//! 確認
			string strMes = string.Empty;
			// An empty finder name picks the message without a name; otherwise the finder name is
			// passed as a third argument.
			if (m_strFindPlayerName == string.Empty)	//! 無名ボス
			{
				strMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_SORTIE06, stSetting.USE_VITAL, stSetting.USE_POINT);
			}
			else	//! 名付き
			{
				strMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_SORTIE02, stSetting.USE_VITAL, stSetting.USE_POINT, m_strFindPlayerName);
			}
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI);
			// Yes sends the start request, and No rebuilds the setting window.
			GVWndYesNo.Create(param, FUNC_BTN_RAIDBOSS_START_YES, FUNC_BTN_RAIDBOSS_START_NO, true, true);
		}return true;
		case 17:	//! のこす戻る
		{
			// Going back restores this window and removes a lock; drive info stays hidden because
			// the raid boss entry is still selected.
			MgrWnd.FindDestroy(ID_CHILD_BTL_SETTING);
            Show();
			MgrWnd.LockDel();
			ChangeDispDriveInfo(false);
		}return true;
		}
		return false;
	}
//--------------------------------------------------
	//! 情報&出撃ウィンドウの処理
	protected bool FUNC_WND_RAIDBOSS_INFO(int _type, object _param)
	{
		switch (_type)
		{
			// Sortie re-reads the boss ID and finder name for the stored index, then opens the
			// battle setting window and registers its handler.
			case 26:	//! 出撃
				MgrWnd.LockDel();
				MgrWnd.FindDestroy(ID_WND_RAIDBOSS_INFO);
				ChangeDispDriveInfo(false);

				//! レイドボスデータを取得
				S_RECV_EVENT_DIFFICULTY_DATA stRecvData = MgrGVRecv.GetEventDifficultyData();
				m_nRaidBossID = stRecvData.RAID_BOSS_ACTIVE_RAID_BOSS_ID[m_nRaidBossIndex];
				if (stRecvData.RAID_BOSS_ACTIVE_FIND_FLAG[m_nRaidBossIndex] == 1)
				{
					m_strFindPlayerName = string.Empty;
				}
				else
				{
					m_strFindPlayerName = stRecvData.RAID_BOSS_ACTIVE_FIND_PLAYER_NAME[m_nRaidBossIndex];
				}

				GVChildBtlSetting.CreateBtlSetting(ID_CHILD_BTL_SETTING, GVCPBtlSetting.E_BTL_TYPE.RAIDBOSS, 1, 1, this);
				RegCommand(ID_CHILD_BTL_SETTING, new CmdTable(FUNC_CHILD_BTL_SETTING));
			break;
			// Back only closes the info window and shows this screen again, with drive info still
			// hidden.
			case 27:	//! 戻る
				MgrWnd.LockDel();
				MgrWnd.FindDestroy(ID_WND_RAIDBOSS_INFO);
                Show();
				ChangeDispDriveInfo(false);
			break;
			default: return false;
		}
		return true;
	}
//--------------------------------------------------
	//! 出撃確認
	protected void FUNC_BTN_RAIDBOSS_START_YES(object _param)
	{
		// The lock is held while the request is pending; it is released in
		// FUNC_BTN_CANNOT_CHALLENGE if the server refuses, and otherwise the scene changes.
		MgrWnd.LockAdd();

		//! レイドボス戦開始リクエスト送信
		S_SEND_EVENT_RAID_BOSS_START_DATA stSendData = new S_SEND_EVENT_RAID_BOSS_START_DATA();
		stSendData.RAID_BOSS_ID = m_nRaidBossID;
		stSendData.USE_DRIVE_POINT = m_nRaidBossUsePoint;
		stSendData.GUILD_BONUS = m_nRaidBossGuildBonus;
		stSendData.USE_ITEM = m_nRaidBossUseItem;
		MgrGVProtcol.Send(E_PROTO.EVENT_RAID_BOSS_START, stSendData);
	}
//--------------------------------------------------
	//! 出撃確認
	protected void FUNC_BTN_RAIDBOSS_START_NO(object _param)
	{
		//! 再描画
		MgrWnd.FindDestroy(ID_CHILD_BTL_SETTING);
		// The setting window is destroyed and recreated with the same arguments, so the player
		// picks settings again; its handler stays registered under the same ID.
		GVChildBtlSetting.CreateBtlSetting(ID_CHILD_BTL_SETTING, GVCPBtlSetting.E_BTL_TYPE.RAIDBOSS, 1, 1, this);
	}
//--------------------------------------------------
	//! 出発しないエラーを出す
	protected void FUNC_BTN_CANNOT_CHALLENGE(object _param)
	{
		// Releases the lock taken by the start request, then posts a type 0 command to this
		// window's own ID with the dialog's parameter.
		MgrWnd.LockDel();
		PostCommand(ID, 0, _param);
	}
}
