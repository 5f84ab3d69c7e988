/*
 * Runs the dock screen: a footer of four tabs (manage, build, enhance, sell), each opening one
 * child window at a fixed position. OnCreate builds the view, registers tab and child-window
 * commands plus server replies, then either shows an NPC message first or opens the current tab at
 * once. Build and sell tabs do not switch directly: they send a ready request, and the reply
 * callback stores the received data and calls ChangeTransit. Rebuild destroys every child window
 * and reopens the one chosen by m_eTransit. Manage and skill-reset windows swap places by sliding
 * 960 pixels sideways.
 */
using System.Collections.Generic;
using UnityEngine;


//----ドック入り口-----
public class GVWndFleetView : GVWndViewBase
{

	const int X_REPAIR = 36;
	const int X_BUILD = 36;
	const int X_REMODEL = 6;
	const int X_MANAGE = 6;
	const int X_SELL = 6;
	const int Y_REPAIR = 114;
	const int Y_BUILD = 114;
	const int Y_REMODEL = 114;
	const int Y_SELL = 114;
	const int Y_MANAGE = 114;
    const int m_nNPCID = 2054;       //アントニオ・ウードラASW

	/// <summary>
	/// Declared in the same left-to-right order as the footer tabs, so ChangeTransit can compare
	/// the numbers to pick the slide direction.
	/// </summary>
	protected enum E_TRANSIT
	{
		MANAGE_SHIP,
		BUILD_SHIP,
		ENHANCE,
		SELL_SHIP,
	};
	/// <summary>
	/// Current tab; it starts as MANAGE_SHIP, the first member, unless the build tutorial is
	/// running.
	/// </summary>
	private E_TRANSIT m_eTransit;
	

	/// <summary>
	/// Values continue from 22, so OPEN_MANAGE is 23, OPEN_SKILL_RESET_EXEC is 24 and OPEN_REPAIR
	/// is 25; child windows send these as the command type.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		OPEN_MANAGE,
		OPEN_SKILL_RESET_EXEC,
		OPEN_REPAIR,
	};


    GVChildNPCTop m_rNPCTop;			// 担当妖精
    
	/// <summary>
	/// Field initializers run once per instance, so each dock view gets its own fresh window IDs
	/// for its buttons and child windows.
	/// </summary>
	int ID_BTN_MANAGE_SHIP = MgrWnd.GetNewWindowID();
	int ID_BTN_ENHANCE = MgrWnd.GetNewWindowID();
	int ID_BTN_BUILD_SHIP = MgrWnd.GetNewWindowID();
	int ID_BTN_SELL = MgrWnd.GetNewWindowID();
    int ID_WND_ENHANCE = MgrWnd.GetNewWindowID();
	int ID_WND_BUILD_SHIP = MgrWnd.GetNewWindowID();
	int ID_WND_SELL = MgrWnd.GetNewWindowID();
	int ID_WND_MANAGE_SHIP = MgrWnd.GetNewWindowID();
	int ID_WND_SHIP_SKILL_EXEC = MgrWnd.GetNewWindowID();
	
	public GVWndFleetView()
	{

	}

    //------------------------------------------------------
    // 基本処理
    //------------------------------------------------------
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
		int x = 0;
		int y = 0;
		int width = GVWndViewBase.CalcWidth();
		int height = GVWndViewBase.CalcHeight();

		MakeView( E_VIEW_TYPE.FLEET, new Rect( x, y, width, height ) );


		// The build tutorial forces the build tab to be the first one opened.
		if ( TBL_TUTORIAL.IsBuildTutorial() ) {
			m_eTransit = E_TRANSIT.BUILD_SHIP;
		}

		if ( TBL_TUTORIAL.IsRepairTutorial() ) {
			WndBase rBack = MgrWnd.Find( ID_BTN_RETURN );
			if ( rBack != null ) {
				rBack.SetEnable(false);
			}
		}

		RegCommand( ID_BTN_MANAGE_SHIP,			(WndBase.CmdTable) FUNC_BTN_MANAGE_SHIP );
		RegCommand( ID_BTN_ENHANCE,				(WndBase.CmdTable) FUNC_BTN_REMODEL_SHIP );
		RegCommand( ID_BTN_SELL,				(WndBase.CmdTable) FUNC_BTN_SELL );

		RegCommand( ID_BTN_BUILD_SHIP,			(WndBase.CmdTable) FUNC_BTN_BUILD );

		// During the build tutorial the normal BUILD_READY reply is not handled here, so
		// CB_BUILD_S cannot switch tabs then.
		if ( !TBL_TUTORIAL.IsBuildTutorial() ) {
			MgrGVProtcol.RegCallBack( E_PROTO.BUILD_READY,		new MgrGVProtcol.CallBackProtocol( CB_BUILD_S ), null );
		}
		RegCommand( ID_WND_MANAGE_SHIP,			(WndBase.CmdTable) FUNC_WND_MANAGE_SHIP );
		RegCommand( ID_WND_SHIP_SKILL_EXEC,		(WndBase.CmdTable) FUNC_WND_SHIP_SKILL_RESET_EXEC );
		MgrGVProtcol.RegCallBack( E_PROTO.SHIP_SELL_READY,		new MgrGVProtcol.CallBackProtocol( CB_SELL_S ), null );


        // InitInternal may open a child window or the NPC message before base.OnCreate runs.
        InitInternal();
		base.OnCreate();
	}

	override public void Rebuild()
	{
		base.Rebuild();
		// Old child windows are removed first so the newly opened view never stacks on top of the
		// previous tab's window.
		MgrWnd.FindDestroyWithAnime( ID_WND_ENHANCE,		GetHideAnime() );
		MgrWnd.FindDestroyWithAnime( ID_WND_BUILD_SHIP,		GetHideAnime() );
		MgrWnd.FindDestroyWithAnime( ID_WND_SELL,			GetHideAnime() );
		MgrWnd.FindDestroyWithAnime( ID_WND_MANAGE_SHIP,	GetHideAnime() );
		MgrWnd.FindDestroyWithAnime( ID_WND_SHIP_SKILL_EXEC,GetHideAnime() );
        MakeFooter();
		MakeCommonFooter();
		OpenTransit( m_eTransit );
	}

	static public int CalcWidth()
	{
		return 960;
	}

	static public int CalcHeight()
	{
		return 600;		//ドックのonlyメニュー
	}

	//---------------------------------------------------------
	//Internal
	//---------------------------------------------------------

	protected void InitInternal()
	{

		// When the carpenter is in port, the footer and first view are delayed until
		// CB_INITIAL_TALK runs after the message closes.
		if ( MgrGVPlayer.STATUS.IsCarpenterStayPort() ) {
			OpenCarpenter();
		}
		else {
			//普通にOpen
            MakeFooter();
			MakeCommonFooter();
			OpenTransit( m_eTransit );

		}

	}

    //---------------------------------------------------------
    //大工が港にいればNPCで一言メッセージを出す
    //---------------------------------------------------------
    protected void OpenCarpenter()
    {
        
        m_rNPCTop = GVChildNPCTop.Create( m_nNPCID, null, GVCPNPCTop.E_MODE.NPC ,false);
        string szMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_00 );
        List<string> rTalkList = new List<string>();  // 会話するすべての文章".
        rTalkList.Add( @szMes );
        m_rNPCTop.SetMessage( rTalkList );
        m_rNPCTop.SetCallBack( CB_INITIAL_TALK);
    }

	//---------------------------------------------------------
	//ボタンを作る
	//---------------------------------------------------------
	protected void MakeFooter()
	{
		int[] list = { ID_BTN_MANAGE_SHIP,				ID_BTN_BUILD_SHIP,					ID_BTN_ENHANCE,					ID_BTN_SELL };
		E_TRANSIT[] transitList = { E_TRANSIT.MANAGE_SHIP,		E_TRANSIT.BUILD_SHIP,					E_TRANSIT.ENHANCE,				E_TRANSIT.SELL_SHIP };
		string[] szList = { MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPDOCK_01 ),MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COMMAND_BUILD ), MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COMMAND_RENOVATION ), MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COMMAND_SELL ) };
		
		for ( int i = 0; i < list.Length; i++ ) {
			// Each button's state depends on m_eTransit, so this must run after the current tab is
			// set.
			GVWndComBtn rBtn = CreateTab( list, szList, i );
			
			ChangeTabState( rBtn, transitList, i );
		}
	}
	
	protected void ChangeTabState( GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex )
	{
		// Selection is checked first because IsEnableBtn returns false for the current tab, which
		// would otherwise grey it out.
		if ( m_eTransit == arTransit[nIndex] ) {
			wndBtn.SetSelected();
		} else if ( !IsEnableBtn( arTransit[nIndex] ) ) {
			wndBtn.SetEnable(false);
		} else {
			wndBtn.SetNormal();
		}
	}
	
	protected void ChangeTransit( E_TRANSIT eTransit )
	{
		// Ignored while tabs are locked or when the tab is already current, so a repeated tap does
		// not restart the transition.
		if ( IsTabLock() ) { return; }
		if ( m_eTransit == eTransit )	{ return; }
		
		LockTab();

		// Example: going from MANAGE_SHIP (0) to SELL_SHIP (3) gives 3 > 0, so the new view comes
		// from the right.
		m_eNext = (int) eTransit > (int) m_eTransit ? E_NEXT.RIGHT : E_NEXT.LEFT;
	
		m_eTransit = eTransit;
		// The view itself is not opened here; this only records the new tab and sets m_bInvalidate
		// for the base class to act on.
		m_bInvalidate = true;
	}

	protected void OpenTransit( E_TRANSIT eTransit ) 
	{
		switch ( eTransit ) {
			case E_TRANSIT.MANAGE_SHIP:
				OpenManageView();
				break;
			case E_TRANSIT.ENHANCE:
				OpenEnhanceView();
				break;
			case E_TRANSIT.BUILD_SHIP:
				OpenBuildShip();
				break;
			case E_TRANSIT.SELL_SHIP:
				OpenSellShip();
				break;
		}

		// 担当妖精は最初に開いたとき一度だけ
 		if ( m_rNPCTop != null ) {
				m_rNPCTop.Destroy();
 		}

	}
	
	//--------------------------------
	//艦の建造画面表示
	//--------------------------------
	protected void OpenBuildShip()
	{
		S_RECV_BUILD_READY_DATA rData = MgrGVRecv.GetBuildReady();
		// Without BUILD_READY data stored by a reply callback, no build window opens and the
		// screen stays empty.
		if ( rData == null ) {
			Debug.LogError( "No Recv Data." );
			return;
		}
		
		Dictionary<int,int> param = new Dictionary<int,int>();

		// Blueprint IDs are deduplicated, keeping the first cost: IDs [5,7,5] with costs
		// [100,200,300] give {5:100, 7:200}. COST is indexed in parallel, so it must be at least
		// as long as PLAYER_BLUE_PRINT.
		for ( int i = 0; i < rData.PLAYER_BLUE_PRINT.Length; i++ ) {
			if ( param.ContainsKey( (int) rData.PLAYER_BLUE_PRINT[i] ) ) {
				continue;
			}
			param.Add( (int) rData.PLAYER_BLUE_PRINT[i], rData.COST[i] );
		}


        MgrGVPlayer.STATUS.Init(rData.GET_PLAYER());

		MgrWnd.CreateWindow<GVWndDockyardBuildShip>( new InfoWnd( ID_WND_BUILD_SHIP,	X_BUILD, Y_BUILD, GVWndDockyardBuildShip.CalcWidth(), GVWndDockyardBuildShip.CalcHeight(), this ) 
			{ PARAM = param,ANIME_TYPE = GetShowAnime() } );
	}


	//--------------------------------
	//艦の改装画面表示
	//--------------------------------
	protected void OpenEnhanceView()
	{
		MgrWnd.CreateWindow<GVWndDockyardEnhanceView>( 
			new InfoWnd( ID_WND_ENHANCE,	X_REMODEL,	Y_REMODEL,	GVWndDockyardEnhanceView.CalcWidth(), GVWndDockyardEnhanceView.CalcHeight(),	this ){
				ANIME_TYPE = GetShowAnime()} );
	}
	

	//--------------------------------
	//艦の売却開く
	//--------------------------------
	protected void OpenSellShip()
	{
		S_RECV_SHIP_SELL_READY_DATA rData = MgrGVRecv.GetShipSellReady();
		if ( rData == null ) {
			Debug.LogError( "No Recv Data." );
			return;
		}

		// Ship and parts lists are refreshed from the sell reply before the window opens, so the
		// window shows the server's current state.
		MgrGVPlayer.SHIP_PARTS_LIST.Init( rData.GET_SHIP_PARTS() );
		MgrGVPlayer.SHIP_LIST.Init( rData.GET_SHIP() );

		MgrWnd.CreateWindow<GVWndDockyardSell>( 
			new InfoWnd( ID_WND_SELL,	X_SELL, 	Y_SELL,		GVWndDockyardSell.CalcWidth(), GVWndDockyardSell.CalcHeight(),	this ) 
			{ PARAM = (object)rData,ANIME_TYPE = GetShowAnime() } );
	}

	//--------------------------------
	//艦の管理開く
	//--------------------------------
	protected void OpenManageView()
	{
		MgrWnd.CreateWindow<GVWndDockyardManageView>( 
			new InfoWnd( ID_WND_MANAGE_SHIP,	X_MANAGE, 	Y_MANAGE,	GVWndDockyardManageShip.CalcWidth(), GVWndDockyardManageShip.CalcHeight(),	this ) {
				ANIME_TYPE = GetShowAnime()} );

	}




	//--------------------------------
	//艦のスキルリセット実行するウィンドウ
	//--------------------------------
	protected void OpenShipSkillResetExecWindow( S_INFO_UID _rUID )
	{
		// The reset window is created 960 pixels to the right, at X_MANAGE + 960 = 966, then
		// tweened by -960 to land at 6, where the manage window was.
		int x = 960;
		GVWndDockyardSkillResetExec rWnd = MgrWnd.Find<GVWndDockyardSkillResetExec>( ID_WND_SHIP_SKILL_EXEC );
		if ( rWnd == null ) {
			rWnd = MgrWnd.CreateWindow<GVWndDockyardSkillResetExec>( 
			new InfoWnd( ID_WND_SHIP_SKILL_EXEC,( X_MANAGE + x ), Y_MANAGE, GVWndDockyardSkillResetExec.CalcWidth(), GVWndDockyardSkillResetExec.CalcHeight(),	this) {
				PARAM = _rUID,} );
		}
		else {
			// An existing window is reused with the new ship UID and slid in again rather than
			// created twice.
			rWnd.Reflesh( _rUID );
		}
		rWnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -x, 0.0f ), 0.5f );

	}



	//---------------------------------------------------------
	//ボタンを作ったり表示してよいかの判定
	//---------------------------------------------------------
	protected bool IsEnableBtn( E_TRANSIT eTransit )
	{
		// Every case returns false for the current tab, and the build tab is also hidden with no
		// blueprints, at a depot port, during the repair tutorial or while an event is active.
		switch ( eTransit ) {

			case E_TRANSIT.MANAGE_SHIP:
				if ( !TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.REPAIR ) ) { return false; }
				if ( TBL_TUTORIAL.IsBuildTutorial() ) { return false; }

				return m_eTransit != E_TRANSIT.MANAGE_SHIP;
			case E_TRANSIT.ENHANCE:
				if ( !TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.REBUILD ) ) { return false; }
				if ( TBL_TUTORIAL.IsRepairTutorial() ) { return false; }
				if ( TBL_TUTORIAL.IsBuildTutorial() ) { return false; }

				return m_eTransit != E_TRANSIT.ENHANCE;
			case E_TRANSIT.BUILD_SHIP:
				if ( m_eTransit == E_TRANSIT.BUILD_SHIP ) { return false; }
				if ( MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum() == 0 ) { return false; }
				if ( GVWndPortViewBase.GetPortKind( MgrGVPlayer.FLEET.POINT_ID ) == GVWndPortViewBase.E_PORT_VIEW_KIND.DEPOT ) { return false; }
				if ( !TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.BUILD ) ) { return false; }
				if ( TBL_TUTORIAL.IsRepairTutorial() ) { return false; }
				if ( MgrGVPlayer.EVENT_LIST.IsActive() ) { return false; }	// 建造はイベントでは出来ないので非表示

				return m_eTransit != E_TRANSIT.BUILD_SHIP;
			case E_TRANSIT.SELL_SHIP:
				if ( !TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.SHIP_SELL ) ) { return false; }
				if ( TBL_TUTORIAL.IsRepairTutorial() ) { return false; }
				if ( TBL_TUTORIAL.IsBuildTutorial() ) { return false; }

				return m_eTransit != E_TRANSIT.SELL_SHIP;
		}
		
		// Reached only for a value outside the four tabs.
		return false;
	}

	//--------------------------------
	//艦の管理画面
	//--------------------------------
	protected bool FUNC_BTN_MANAGE_SHIP( int _type, object _param )
	{
		// While tabs are locked the command is still reported as handled (true) so it goes no
		// further, but nothing changes.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			if ( IsTabLock() ) { return true; }
			ChangeTransit( E_TRANSIT.MANAGE_SHIP );
			return true;		}
		return false;
	}

	protected bool FUNC_WND_MANAGE_SHIP( int _type, object _param )
	{
		if ( _type == (int) E_COM.OPEN_SKILL_RESET_EXEC ) {
			//Upがでてる間にスキルリセット画面出すので外側へ
			int x = 960;
			// The manage window slides left by 960 out of view while the reset window slides in
			// from the right to take its place.
			GVWndDockyardManageView rWnd = MgrWnd.Find<GVWndDockyardManageView>( ID_WND_MANAGE_SHIP );
			if ( rWnd != null ) {
				rWnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -x, 0.0f ), 0.5f );
			}

			// A param that is not an S_INFO_UID becomes null here and is passed on as is.
			S_INFO_UID rUID = _param as S_INFO_UID;
			OpenShipSkillResetExecWindow( rUID );
			return true;
		}

		return false;
	}




	protected bool FUNC_WND_SHIP_SKILL_RESET_EXEC( int _type, object _param )
	{
		if ( _type == (int) E_COM.OPEN_MANAGE ) {
			int x = 960;
			GVWndDockyardManageView rWnd = MgrWnd.Find<GVWndDockyardManageView>( ID_WND_MANAGE_SHIP );
			if ( rWnd != null ) {
				// The manage window is updated before it slides back, so it shows the result of
				// the reset when it returns.
				rWnd.UpdateWndSkillReset();
				rWnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( x, 0.0f ), 0.5f );

			}
			// Both windows move +960 together, reversing the slide made in FUNC_WND_MANAGE_SHIP.
			GVWndDockyardSkillResetExec rExWnd = MgrWnd.Find<GVWndDockyardSkillResetExec>( ID_WND_SHIP_SKILL_EXEC );
			if ( rExWnd != null ) {				
				rExWnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( x, 0.0f ), 0.5f );
			}

			return true;
		}
		
		return false;
	}



	//--------------------------------
	//艦の改装画面
	//--------------------------------
	protected bool FUNC_BTN_REMODEL_SHIP( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			if ( IsTabLock() ) { return true; }
			ChangeTransit( E_TRANSIT.ENHANCE );
			return true;		}
		return false;
	}
	

	protected bool FUNC_BTN_BUILD( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			if ( IsTabLock() ) { return true; }
			// The build tab only changes once the BUILD_READY reply reaches CB_BUILD_S.
			MgrGVProtcol.Send( E_PROTO.BUILD_READY, new JSONPack() );
			return true;
		}
		return false;
	}
	

	protected bool FUNC_BTN_SELL( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			if ( IsTabLock() ) { return true; }
			// As with build, the tab switch waits for the SHIP_SELL_READY reply handled by
			// CB_SELL_S.
			MgrGVProtcol.Send( E_PROTO.SHIP_SELL_READY, new JSONPack() );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_BUILD_TUTORIAL( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			if ( IsTabLock() ) { return true; }
			MgrGVProtcol.Send( E_PROTO.BUILD_READY_TUTORIAL, new JSONPack() );
			return true;		}
		return false;
	}
	

	protected bool CB_BUILD_S( E_PROTO _proto, object _param )
	{
		// The data must be stored before the tab change, because OpenBuildShip later reads it back
		// through MgrGVRecv.GetBuildReady.
		MgrGVRecv.SetData( _proto, _param );
		ChangeTransit( E_TRANSIT.BUILD_SHIP );
		return true;
	}
	
	protected bool CB_BUILD_TUTORIAL_S( E_PROTO _proto, object _param )
	{
		// The raw last JSON is parsed into build-ready data and stored under BUILD_READY, so
		// OpenBuildShip reads it exactly as it would a normal reply.
		string szData = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_BUILD_READY_DATA rData = LitJson.JsonMapper.ToObject< S_RECV_BUILD_READY_DATA >( szData );
		MgrGVRecv.SetData( E_PROTO.BUILD_READY, rData );
		ChangeTransit( E_TRANSIT.BUILD_SHIP );
		return true;
	}
	
	protected bool CB_SELL_S( E_PROTO _proto, object _param )
	{
		// Stored for OpenSellShip, which reads it back through MgrGVRecv.GetShipSellReady.
		MgrGVRecv.SetData( _proto, _param );
		ChangeTransit( E_TRANSIT.SELL_SHIP );
		return true;
	}
	
	protected bool CB_MOVE_S( E_PROTO _proto, object _param )
	{
		// Refreshes the player's fleet and ship list from a move reply; a param of another type
		// becomes null here.
		S_RECV_SHIP_MOVE_DATA rData = _param as S_RECV_SHIP_MOVE_DATA;
		MgrGVPlayer.FLEET.Init( rData.GET_FLEET() );
		MgrGVPlayer.SHIP_LIST.Init( rData.GET_SHIP() );
		return true;
	}



    protected void CB_INITIAL_TALK()
    {
        // Repeats the non-carpenter branch of InitInternal; OpenTransit then destroys the NPC
        // window.
        MakeFooter();
        MakeCommonFooter();
        OpenTransit(m_eTransit);
    }

}
