/*
 * Runs the pier screen, which has three tabs: departure, fleet organization and treasure map.
 * Pressing a tab button sends a request to the server. The matching callback stores the reply in
 * MgrGVRecv and calls ChangeTransit, which records the new tab in m_eTransit, locks the tabs and
 * sets m_bInvalidate. Rebuild tears down the tab windows and calls OpenTransit. OpenTransit reads
 * the stored reply, fills the MgrGVPlayer lists and creates that tab's content window, so the
 * reply must be stored before the tab opens.
 */
using UnityEngine;
using LitJson;

public class GVWndPierView : GVWndViewBase {

	/// <summary>
	/// The integer values of these members are also what the departure window passes as its command
	/// parameter in FUNC_WND_DEPARTURE.
	/// </summary>
	public enum E_TRANSIT {
		DEPARTURE,
		ORGANIZATION,
		TREASURE_MAP,
		
	}

	/// <summary>
	/// The tab currently shown. As a field it starts at DEPARTURE (0) unless OnCreate finds a
	/// pending reserve.
	/// </summary>
	E_TRANSIT m_eTransit;
	/// <summary>
	/// Reset to null each time the treasure map opens, and passed to GVWPTreasureMap in that state.
	/// </summary>
	GVWPTreasureMapDetail m_rTreasureMapParam;

	/// <summary>
	/// Each ID is fetched once, when the instance is built. It serves both as a window ID and as
	/// the key for the commands registered in OnCreate.
	/// </summary>
	private int		ID_BTN_DEPARTURE				= MgrWnd.GetNewWindowID();
	private int		ID_BTN_ORGANIZATION				= MgrWnd.GetNewWindowID();
	private int		ID_BTN_TREASURE_MAP				= MgrWnd.GetNewWindowID();
	private int		ID_WND_DEPARTURE				= MgrWnd.GetNewWindowID();

	public GVWndPierView() {
	}

	public new void Start() {
		base.Start();
	}

	public new void Update() {
		base.Update();
	}

	public override void OnCreate() {

		// A pending reserve picks the starting tab, and ClearReserve is called once it has been
		// acted on. If neither reserve matches, the view opens on DEPARTURE.
		if( MgrGVApp.RESERVE_COM == E_COM_RESERVE.PIER_ORGANIZATION )
		{
			m_eTransit = E_TRANSIT.ORGANIZATION;
			MgrGVApp.ClearReserve();
		}

		if( MgrGVApp.RESERVE_COM == E_COM_RESERVE.TREASURE_MAP )
		{
			m_eTransit = E_TRANSIT.TREASURE_MAP;
			MgrGVApp.ClearReserve();
		}

		int x	= 0;
		int y	= 0;
		int w	= GVWndViewBase.CalcWidth();
		int h	= GVWndViewBase.CalcHeight();
		MakeViewPier( new Rect( x , y , w , h ) );

		// If a departure reply is already cached, the treasure map and sea search lists are
		// refreshed from it before any tab is drawn.
		S_RECV_DEPT_READY_DATA rRecv = MgrGVRecv.GetDeptReady() as S_RECV_DEPT_READY_DATA;

		if( null != rRecv )
		{
			// 宝地図一覧と深海探査の情報を取得する
			MgrGVPlayer.TREASURE_MAP_LIST.Init( rRecv.GET_TREASURE_MAP() );
			MgrGVPlayer.SEA_SEARCH.Init( rRecv.GET_SEA_SEARCH() );
		}
		
		MgrWnd.FindDestroy( 16 );

		// TAB機能を作る
		CreateFooter( E_VIEW_TYPE.PIER , this );

		// During the fleet tutorial the organization button uses the tutorial handler. The
		// callbacks below make the same tutorial checks, so each request is paired with a callback
		// for its own protocol.
		RegCommand( ID_WND_DEPARTURE		, FUNC_WND_DEPARTURE		);

		RegCommand( ID_BTN_DEPARTURE		, FUNC_BTN_DEPARTURE		);
		if( TBL_TUTORIAL.IsFleetTutorial() ) {
			RegCommand( ID_BTN_ORGANIZATION	, FUNC_BTN_ORGANIZATION_TUTORIAL );
		}else {
			RegCommand( ID_BTN_ORGANIZATION	, FUNC_BTN_ORGANIZATION	    );
		}
		RegCommand( ID_BTN_TREASURE_MAP		, FUNC_BTN_TREASURE_MAP	    );

		if( TBL_TUTORIAL.IsDeptTutorial() ) {
			MgrGVProtcol.RegCallBack( E_PROTO.DEPT_READY_TUTORIAL , CB_DEPT_READY_TUTORIAL_S );
		}else {
			MgrGVProtcol.RegCallBack( E_PROTO.DEPT_READY , CB_DEPT_READY_S );
		}
		MgrGVProtcol.RegCallBack( E_PROTO.EVENT_DIFFICULTY_EXEC , CB_EVENT_DIFFICULTY_EXEC_S );
		if( TBL_TUTORIAL.IsFleetTutorial() ) {
			MgrGVProtcol.RegCallBack( E_PROTO.FLEET_UPDATE_READY_TUTORIAL , CB_FLEET_UPDATE_READY_TUTORIAL_S );
		}else {
			MgrGVProtcol.RegCallBack( E_PROTO.FLEET_UPDATE_READY , CB_FLEET_UPDATE_READY_S );
		}
		MgrGVProtcol.RegCallBack( E_PROTO.TREASURE_MAP_READY , CB_TREASURE_MAP_READY_S );

		// Opens the starting tab directly, without going through ChangeTransit.
		OpenTransit( m_eTransit );

		//	艦隊チュートリアル後なら遷移する
		if( TBL_TUTORIAL.IsFleetUpdateTutorial() ) {
			S_RECV_FLEET_UPDATE_READY_DATA rRecvFleetUpdate = MgrGVRecv.GetFleetUpdateReady() as S_RECV_FLEET_UPDATE_READY_DATA;
			if( null != rRecvFleetUpdate ) {
				ChangeTransit( E_TRANSIT.ORGANIZATION );
			}
		}
		base.OnCreate();
	}

	public override void Rebuild() {
		base.Rebuild();

		// Removes the content window of every tab (departure, the window created as 20 for
		// organization, and 83 for the treasure map) before the current tab is reopened.
		MgrWnd.FindDestroyWithAnime( ID_WND_DEPARTURE			, GetHideAnime() );
		MgrWnd.FindDestroyWithAnime( 20	, GetHideAnime() );
		MgrWnd.FindDestroyWithAnime( 83	, GetHideAnime() );
		MgrWnd.FindDestroy( 16 );

		// TAB機能を作る
		CreateFooter( E_VIEW_TYPE.PIER , this );

		OpenTransit( m_eTransit );
	}

	/// <summary>
	/// These static methods hide the base versions, but OnCreate calls GVWndViewBase.CalcWidth and
	/// CalcHeight explicitly, so the pier rectangle does not use 960x600.
	/// </summary>
	public static int CalcWidth() { return 960; }
	public static int CalcHeight() { return 600; }

	protected void MakeFooter() {

		// arBtnIDs holds all three tabs and arBtnIds only the first two. Both are indexed with the
		// same i as arTransits and arTitles, so all four arrays must keep the same order.
		int[]			arBtnIDs					= new int[] {
			ID_BTN_DEPARTURE,
			ID_BTN_ORGANIZATION,
			ID_BTN_TREASURE_MAP,
		};

		int[]			arBtnIds					= new int[] {
			ID_BTN_DEPARTURE,
			ID_BTN_ORGANIZATION,
		};
		E_TRANSIT[] arTransits = new E_TRANSIT[] {
			E_TRANSIT.DEPARTURE,
			E_TRANSIT.ORGANIZATION,
			E_TRANSIT.TREASURE_MAP,
		};
		string[] arTitles = new string[] {
			MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_DEPARTURE ),		// 出航
			MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_FORMATION ),		// 編成
			MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP ),			// 宝地図
		};

		// 「宝地図」がオープンしてるかチェックする
		if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.EVENT_INFO ) && MgrGVPlayer.EVENT_LIST.IsActive() == false )
		{
			// The treasure map tab is shown only when EVENT_INFO is open and no event is active.
			// Otherwise the loop stops after departure and organization.
			for( int i = 0; i < arBtnIDs.Length; ++i )
			{
				// タブで使うコンポーネントを作る
				GVWndComBtn wndBtn = CreateTab( arBtnIDs , arTitles , i );

				// タブの状態を整える
				ChangeTabState( wndBtn , arTransits , i );

				// 編成タブが表示され、出撃ボタンがマーカーされてる場合は矢印を表示する
				if( (arBtnIDs[i] == ID_BTN_ORGANIZATION) && (m_eTransit != E_TRANSIT.ORGANIZATION) && TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT_FLEET) ) {
					// Points the tutorial arrow at the organization tab while the fleet marker is
					// set and another tab is showing.
					TBL_TUTORIAL.SetArrow( wndBtn , true );
				}
			}
		}else
		{
			for( int i = 0; i < arBtnIds.Length; ++i ) {
				// タブで使うコンポーネントを作る
				GVWndComBtn wndBtn = CreateTab( arBtnIds , arTitles , i );

				// タブの状態を整える
				ChangeTabState( wndBtn , arTransits , i );

				// 編成タブが表示され、出撃ボタンがマーカーされてる場合は矢印を表示する
				if( ( arBtnIds[i] == ID_BTN_ORGANIZATION ) && ( m_eTransit != E_TRANSIT.ORGANIZATION ) && TBL_TUTORIAL.IsMarker( TBL_TUTORIAL.E_COM_TBL.DEPT_FLEET ) ) {
					TBL_TUTORIAL.SetArrow( wndBtn , true );
				}
			}
		}
	}

	/// <summary>
	/// Precedence matters here. The current tab is always shown as selected, before IsEnableBtn is
	/// asked, because IsEnableBtn returns false for the current tab.
	/// </summary>
	protected void ChangeTabState( GVWndComBtn wndBtn , E_TRANSIT[] arTransit , int nIndex ) {

		if( m_eTransit == arTransit[nIndex] ) {
			wndBtn.SetSelected();
		}
		else
		if( !IsEnableBtn( arTransit[nIndex] ) ) {
			wndBtn.SetEnable( false , true );
		}
		else {
			wndBtn.SetNormal();
		}
	}

	/// <summary>
	/// Presses while the tabs are locked, and requests for the tab already shown, are ignored.
	/// </summary>
	protected void ChangeTransit( E_TRANSIT eTransit ) {
		if( IsTabLock() ) {
			return;
		}

		if( m_eTransit == eTransit ) {
			return;
		}

		LockTab();

		// The slide direction comes from the enum order. Moving to a later tab (DEPARTURE 0 to
		// TREASURE_MAP 2) slides LEFT, and moving to an earlier one slides RIGHT. Reordering
		// E_TRANSIT therefore reverses these animations.
		m_eNext			= (int)eTransit > (int)m_eTransit ? E_NEXT.LEFT : E_NEXT.RIGHT;
		m_eTransit		= eTransit;
		// The actual window swap is deferred through this flag rather than done here.
		m_bInvalidate	= true;
	}

	protected void OpenTransit( E_TRANSIT eTransit ) {
		switch( eTransit ) {
		case E_TRANSIT.DEPARTURE		: OpenDeparture();		break;
		case E_TRANSIT.ORGANIZATION		: OpenOrganization();	break;
		case E_TRANSIT.TREASURE_MAP		: OpenTreasureMap();	break;
		}
	}

	/// <summary>
	/// Departure removes the tab and return buttons and hides the player status, so it has no
	/// footer tabs. It needs a cached DEPT_READY reply. Without one it logs an error and creates no
	/// content window.
	/// </summary>
	protected void OpenDeparture() {
		MgrWnd.FindDestroy( ID_BTN_DEPARTURE );
		MgrWnd.FindDestroy( ID_BTN_ORGANIZATION );
		MgrWnd.FindDestroy( ID_BTN_TREASURE_MAP );
		MgrWnd.FindDestroy( ID_BTN_RETURN );

		// プレイヤーステータスを非表示にする
		GVWndPlayerStatus wndPlayerStatus = MgrWnd.Find( 5 ) as GVWndPlayerStatus;
		if( null != wndPlayerStatus ) {
			wndPlayerStatus.Hide();
		}

		S_RECV_DEPT_READY_DATA rRecv = MgrGVRecv.GetDeptReady() as S_RECV_DEPT_READY_DATA;

		if( null == rRecv ) {
			Debug.LogError( "No Recv Data." );
			return;
		}

		// 宝地図一覧と深海探査の情報を取得する
		MgrGVPlayer.TREASURE_MAP_LIST.Init( rRecv.GET_TREASURE_MAP() );
		MgrGVPlayer.SEA_SEARCH.Init( rRecv.GET_SEA_SEARCH() );

		// 海図情報を取得する
		MgrGVPlayer.CHART.SetSeaMap( rRecv.SEAMAP_SLOT );
		MgrGVPlayer.CHART.SetChartData( rRecv.GET_CHARTDATA() );

		MgrGVPlayer.FLEET.SetCrewNum( rRecv.CREW_NUM );
		MgrGVPlayer.FLEET.SetCrewQuality( rRecv.CREW_QUALITY );

		// The whole departure reply is handed to GVWndDeptLarge as its parameter.
		InfoWnd rWndInfo = new InfoWnd( ID_WND_DEPARTURE , 6 , 4 , GVWndDeptLarge.CalcWidth() , GVWndDeptLarge.CalcHeight() , this );
		rWndInfo.PARAM		= rRecv;
		rWndInfo.ANIME_TYPE	= GetShowAnime();
		MgrWnd.CreateWindow<GVWndDeptLarge>( rWndInfo );

		//	海域表示をする
		GVWndPortInfo window = MgrWnd.Find( 6 ) as GVWndPortInfo;
		window.Change( GVWndPortInfo.E_INFO_TYPE.PIER );
	}

	/// <summary>
	/// The footer is built first, then the card, fleet, preset, ship and trade-goods lists are
	/// filled from the cached FLEET_UPDATE_READY reply, and only then is the organize window
	/// created.
	/// </summary>
	protected void OpenOrganization() {

		// TAB機能を作る
		MakeFooter();

		MakeCommonFooter();

		// プレイヤーステータスを表示状態にしておく
		GVWndPlayerStatus wndPlayerStatus = MgrWnd.Find( 5 ) as GVWndPlayerStatus;
		if( null != wndPlayerStatus ) {
			wndPlayerStatus.Show();
		}

		S_RECV_FLEET_UPDATE_READY_DATA rRecv = MgrGVRecv.GetFleetUpdateReady() as S_RECV_FLEET_UPDATE_READY_DATA;

		if( null == rRecv ) {
			Debug.LogError( "No Recv Data." );
			return;
		}

		MgrGVPlayer.CARD_LIST.Init			(	rRecv.GET_CARD()			);
		MgrGVPlayer.FLEET.Init				(	rRecv.GET_FLEET()			);
		MgrGVPlayer.PRESET.Init				(	rRecv.GET_PRESET()			);
		MgrGVPlayer.SHIP_LIST.Init			(	rRecv.GET_SHIP()			);
		MgrGVPlayer.TRADEGOODS_LIST.Init	(	rRecv.GET_TRADE()			);

		InfoWnd rWndInfo = new InfoWnd( 20 , 6 , 114 , GVWndOrganize.CalcWidth() , GVWndOrganize.CalcHeight() , this );
		rWndInfo.ANIME_TYPE = GetShowAnime();

		MgrWnd.CreateWindow<GVWndOrganize>( rWndInfo );

		//	海域表示をする
		GVWndPortInfo window = MgrWnd.Find( 6 ) as GVWndPortInfo;
		window.Change( GVWndPortInfo.E_INFO_TYPE.ORGANIZE );
	}

	/// <summary>
	/// Shows the player status and fills the treasure map and sea search lists from the cached
	/// TREASURE_MAP_READY reply. If there is no reply, it logs an error and stops.
	/// </summary>
	protected void OpenTreasureMap() {

		// TAB機能を作る
		MakeFooter();

		MakeCommonFooter();

		GVWndPlayerStatus wndPlayerStatus = MgrWnd.Find( 5 ) as GVWndPlayerStatus;
		if( null != wndPlayerStatus )
		{
			wndPlayerStatus.Show();
		}

		S_RECV_TREASURE_MAP_READY_DATA rRecv = MgrGVRecv.GetTreasureMapReady() as S_RECV_TREASURE_MAP_READY_DATA;

		if( null == rRecv )
		{
			Debug.LogError( "No Recv Data." );
			return;
		}

		MgrGVPlayer.TREASURE_MAP_LIST.Init( rRecv.GET_TREASURE_MAP() );
		MgrGVPlayer.SEA_SEARCH.Init( rRecv.GET_SEA_SEARCH() );

		m_rTreasureMapParam = null;
		int nDetinationID = 0;

		// Any existing treasure map window (83) is destroyed first, so reopening this tab does not
		// leave two of them.
		MgrWnd.FindDestroy( 83 );

		InfoWnd rWndInfo = new InfoWnd( 83 , 26 , 114 , GVWndTreasureMap.CalcWidth() , GVWndTreasureMap.CalcHeight() , this );
		rWndInfo.ANIME_TYPE = GetShowAnime();
		// Opens in TREASURE_MAP mode with no detail parameter and destination 0.
		rWndInfo.PARAM = new GVWPTreasureMap( m_rTreasureMapParam , nDetinationID , GVWPTreasureMap.E_MODE.TREASURE_MAP );
		WndBase wndTarget = MgrWnd.CreateWindow<GVWndTreasureMap>( rWndInfo );

		//	海域表示をする
		GVWndPortInfo window = MgrWnd.Find( 6 ) as GVWndPortInfo;
		window.Change( GVWndPortInfo.E_INFO_TYPE.TREASURE_MAP );
	}

	/// <summary>
	/// Tells whether a tab button can be pressed. Departure is blocked until DEPT is open or when
	/// the fleet's current point has DEPT_DISABLE set. Organization is blocked while
	/// SEA_SEARCH.TOWING_STATUS is above 0. Each tab also returns false while it is the current
	/// one.
	/// </summary>
	protected bool IsEnableBtn( E_TRANSIT eTransit ) {
		//各場所での禁止判定
		switch( eTransit ) {
		case E_TRANSIT.DEPARTURE:
			if( !TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.DEPT ) ) {
				return false;
			}
			int nPoint_id = MgrGVPlayer.FLEET.POINT_ID;
			S_FIX_POINT norPoint = MgrGVFix.FindDataPoint( nPoint_id );

			//出航アイコンを制御
			if( norPoint != null && norPoint.DEPT_DISABLE ) {
				return false;
			}
			return (m_eTransit != E_TRANSIT.DEPARTURE);
		case E_TRANSIT.ORGANIZATION:
			//UGSの曳航中はボタンを押せないようにする
			if( MgrGVPlayer.SEA_SEARCH.TOWING_STATUS > 0 ) {
				return false;
			}
			return (m_eTransit != E_TRANSIT.ORGANIZATION);
		case E_TRANSIT.TREASURE_MAP:
			return (m_eTransit != E_TRANSIT.TREASURE_MAP);
		default:
			return false;
		}
	}

	#region Commands

	/// <summary>
	/// Returns true for any COMMAND, including one swallowed while the tabs are locked, and false
	/// for other command types. A battle event sends its identifier as a byte difficulty. Trade,
	/// match, dig and cate events send difficulty 1. Both replies arrive at
	/// CB_EVENT_DIFFICULTY_EXEC_S rather than at a departure callback.
	/// </summary>
	protected bool FUNC_BTN_DEPARTURE	( int _type , object _param ) {
		if( (int)E_COMMAND_TYPE.COMMAND == _type ) {
			if( IsTabLock() ) {
				return true;
			}

			//イベント識別
			if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() ) {
				S_SEND_EVENT_DIFFICULTY_EXEC_DATA rReq = new S_SEND_EVENT_DIFFICULTY_EXEC_DATA();
				rReq.DIFFICULTY = (byte)MgrGVPlayer.EVENT_LIST.GetIdentify();
				MgrGVProtcol.Send( E_PROTO.EVENT_DIFFICULTY_EXEC , rReq );
				return true;
			}
			if( MgrGVPlayer.EVENT_LIST.IsTradeEvent() ||
				MgrGVPlayer.EVENT_LIST.IsMatchEvent() ||
				MgrGVPlayer.EVENT_LIST.IsDigEvent()	||
				MgrGVPlayer.EVENT_LIST.IsCateEvent()
				) {
				S_SEND_EVENT_DIFFICULTY_EXEC_DATA rReq = new S_SEND_EVENT_DIFFICULTY_EXEC_DATA();
				rReq.DIFFICULTY = 1;
				MgrGVProtcol.Send( E_PROTO.EVENT_DIFFICULTY_EXEC , rReq );
				return true;
			}


			//通常の航海
			if( TBL_TUTORIAL.IsDeptTutorial() ) {
				MgrGVProtcol.Send( E_PROTO.DEPT_READY_TUTORIAL , new JSONPack() );
			}else {
				MgrGVProtcol.Send( E_PROTO.DEPT_READY , new JSONPack() );
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Sends a request only. The tab changes when CB_FLEET_UPDATE_READY_S receives the reply.
	/// </summary>
	protected bool FUNC_BTN_ORGANIZATION	( int _type , object _param ) {
		if( (int)E_COMMAND_TYPE.COMMAND == _type ) {
			if( IsTabLock() ) {
				return true;
			}
			MgrGVProtcol.Send( E_PROTO.FLEET_UPDATE_READY , new JSONPack() );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_ORGANIZATION_TUTORIAL	( int _type , object _param ) {
		if( (int)E_COMMAND_TYPE.COMMAND == _type ) {
			if( IsTabLock() ) {
				return true;
			}
			MgrGVProtcol.Send( E_PROTO.FLEET_UPDATE_READY_TUTORIAL , new JSONPack() );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_TREASURE_MAP	( int _type , object _param ) {
		if( (int)E_COMMAND_TYPE.COMMAND == _type ) {
			if( IsTabLock() ) {
				return true;
			}
			MgrGVProtcol.Send( E_PROTO.TREASURE_MAP_READY , new JSONPack() );
			return true;
		}
		return false;
	}

	#endregion

	#region Callbacks

	/// <summary>
	/// The reply is stored under its own protocol so that OpenDeparture finds it through
	/// GetDeptReady.
	/// </summary>
	protected bool CB_DEPT_READY_S( E_PROTO _proto , object _param ) {
		MgrGVRecv.SetData( _proto , _param );
		ChangeTransit( E_TRANSIT.DEPARTURE );
		return true;
	}

	//	出航する
	protected bool CB_DEPT_READY_TUTORIAL_S( E_PROTO _proto , object _param ) {
		// The tutorial reply is parsed from the raw LAST_JSON and stored under DEPT_READY, not
		// under the tutorial protocol, so OpenDeparture reads it the normal way.
		string strRecv = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_DEPT_READY_DATA rRecvParam = JsonMapper.ToObject<S_RECV_DEPT_READY_DATA>( strRecv );
		MgrGVPlayer.QUEST_LIST.Init( rRecvParam.GET_QUEST(), false );

		MgrGVRecv.SetData( E_PROTO.DEPT_READY , rRecvParam );
		ChangeTransit( E_TRANSIT.DEPARTURE );
		return true;
	}
	
	protected bool CB_EVENT_DIFFICULTY_EXEC_S( E_PROTO eProto , object _param ) {

		//イベントの結果を応答する
		S_RECV_EVENT_DIFFICULTY_EXEC_DATA rRecvParam = _param as S_RECV_EVENT_DIFFICULTY_EXEC_DATA;

		//情報更新
		MgrGVPlayer.FLEET.Init( rRecvParam.GET_FLEET() );
		MgrGVPlayer.FLEET.SetCrewNum( rRecvParam.CREW_NUM );
		MgrGVPlayer.EVENT_LIST.InitState( rRecvParam.GET_EVENT_STATE() );
		MgrGVPlayer.EVENT_LIST.SetConsecutiveLose( rRecvParam.CONSECUTIVE_LOSE );
		
		string strRecv = MgrGVProtcol.Inst.LAST_JSON;
		// The same JSON is parsed again as departure data and stored under DEPT_READY, so the
		// departure tab opens from this reply.
		S_RECV_DEPT_READY_DATA rRecvDept = JsonMapper.ToObject<S_RECV_DEPT_READY_DATA>( strRecv );
		MgrGVRecv.SetData( E_PROTO.DEPT_READY , rRecvDept );
		
		ChangeTransit( E_TRANSIT.DEPARTURE );
		return true;
	}

	//	艦隊編成画面用
	protected bool CB_FLEET_UPDATE_READY_S( E_PROTO _proto , object _param ) {

		MgrGVRecv.SetData( _proto , _param );
		ChangeTransit( E_TRANSIT.ORGANIZATION );
		return true;
	}

	//	艦隊編成画面用
	protected bool CB_FLEET_UPDATE_READY_TUTORIAL_S( E_PROTO _proto , object _param ) {

		//*********************
		//	任務情報を更新
		//*********************
		string strRecv = MgrGVProtcol.Inst.LAST_JSON;
		// Quests are updated from the raw JSON before the data is stored under FLEET_UPDATE_READY
		// for OpenOrganization.
		S_RECV_FLEET_UPDATE_READY_DATA rRecvParam = JsonMapper.ToObject<S_RECV_FLEET_UPDATE_READY_DATA>( strRecv );
		MgrGVPlayer.QUEST_LIST.Init( rRecvParam.GET_QUEST(), false );


		//*********************
		//	艦隊編成画面遷移
		//*********************
		MgrGVRecv.SetData( E_PROTO.FLEET_UPDATE_READY , rRecvParam );

		//***********************************
		//	発生した任務の攻略シナリオへ遷移
		//***********************************
		if( null != MgrGVQuest.GetActiveScenario() ) {
			MgrGVQuest.MoveToScenario();
			return true;
		}
		ChangeTransit( E_TRANSIT.ORGANIZATION );
		return true;
	}

	//	宝地図画面用
	protected bool CB_TREASURE_MAP_READY_S( E_PROTO _proto , object _param ) {

		// Stores the reply before switching, so OpenTreasureMap can read it through
		// GetTreasureMapReady.
		MgrGVRecv.SetData( _proto , _param );
		ChangeTransit( E_TRANSIT.TREASURE_MAP );
		return true;
	}

	#endregion
	/// <summary>
	/// Handles commands from the departure window, whose parameter is an E_TRANSIT value. DEPARTURE
	/// acts as a press of the organization button, and TREASURE_MAP acts as a press of the treasure
	/// map button. Any other value is accepted and does nothing.
	/// </summary>
	protected bool FUNC_WND_DEPARTURE( int _type , object _param ) {

		if( (int)E_COMMAND_TYPE.COMMAND == _type ) {

			E_TRANSIT eTransit = (E_TRANSIT)((int)_param);

			switch( eTransit ) {
			case E_TRANSIT.DEPARTURE		: OnCommand( ID_BTN_ORGANIZATION , (int)E_COMMAND_TYPE.COMMAND , _param ); break;
			case E_TRANSIT.TREASURE_MAP		: OnCommand( ID_BTN_TREASURE_MAP , (int)E_COMMAND_TYPE.COMMAND , _param ); break;
			default:
				break;
			}
			return true;
		}
		
		return false;
	}
	
}
