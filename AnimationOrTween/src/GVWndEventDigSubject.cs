/*
 * Shows the dig event's current subject, a treasure grid and three buttons, and runs the server
 * round trips started from them. Picking a treasure opens an action modal. Plunder sends a ready
 * request whose reply opens a match list, while trap opens a trap sub-window whose decision is
 * sent as a trap request. The update and report buttons each ask for a yes/no confirmation before
 * sending, and their replies refresh the shared MgrGVPlayer state and set m_bInvalidate. Each
 * child is made by ID after FindDestroy, so the Make methods can be rerun from Rebuild, and child
 * results come back through commands registered with RegCommand.
 */
using UnityEngine;

public class GVWndEventDigSubject : WndBase
{
	//============================================================
	private const int X_TITLE           = 24;
	private const int X_TITLE_BACK      = 152;
	private const int X_TREASURE_LIST   = 25;
	private const int X_TIPS            = 24;

	private const int Y_TITLE           = 23;
	private const int Y_TITLE_BACK      = 23;
	private const int Y_TIPS            = 364;
	
	private const int W_TITLE_BACK      = 600;
	
	private const int H_TITLE_BACK      = 23;
	
	private const int X_BTN_UPDATE      = 341;
	private const int X_BTN_REPORT      = 475;
	private const int X_BTN_HISTORY     = 610;
	
	private const int Y_TREASURE_LIST   = 61;
	private const int Y_BTN_UPDATE      = 355;
	private const int Y_BTN_REPORT      = 355;
	private const int Y_BTN_HISTORY     = 351;

	private const int W_BTN_UPDATE      = 131;
	private const int W_BTN_REPORT      = 131;
	private const int W_BTN_HISTORY     = 164;
	
	private const int H_BTN_UPDATE      = 38;
	private const int H_BTN_REPORT      = 38;
	private const int H_BTN_HISTORY     = 48;
	
	private const int X_PLUNDER_LIST    = 36;
	private const int Y_PLUNDER_LIST    = 24;

	//============================================================
	private int ID_LBL_SUBJECT_TITLE	= MgrWnd.GetNewWindowID();

	private int ID_WND_SUBJECT_BACK		= MgrWnd.GetNewWindowID();
	private int ID_LBL_SUBJECT			= MgrWnd.GetNewWindowID();

	private int ID_CHILD_TREASURE		= MgrWnd.GetNewWindowID();

	private int ID_WND_TREASURE_ACTION	= MgrWnd.GetNewWindowID();
	private int ID_WND_TRAP_ACTION		= MgrWnd.GetNewWindowID();
	private int ID_WND_PLUNDER_LIST		= MgrWnd.GetNewWindowID();
	private int ID_WND_REPORT			= MgrWnd.GetNewWindowID();

	private int ID_BTN_REPORT			= MgrWnd.GetNewWindowID();
	private int ID_BTN_UPDATE			= MgrWnd.GetNewWindowID();
	private int ID_BTN_HISTORY			= MgrWnd.GetNewWindowID();
	
	private int ID_LBL_TIPS             = MgrWnd.GetNewWindowID();

	//============================================================
	private int m_nTreasureID;

	//============================================================
	public GVWndEventDigSubject()
	{
	}
	//============================================================
	// 初期化.
	//============================================================
	public void Start()
	{
		base.Start ();
	}
	//============================================================
	// 更新.
	//============================================================
	public void Update()
	{
		base.Update ();
	}
	//============================================================
	public override void OnCreate()
	{
		// The buttons, subject and treasure grid are built before the commands and protocol
		// callbacks are registered.
		this.MakeButtons();
		this.MakeSubject();
		this.MakeTreasureList();
		
		// Recreates the three buttons. FindDestroy inside MakeButtons removes the ones from the
		// first call, so only one set remains.
		this.MakeButtons();

		this.RegCommand( this.ID_BTN_REPORT, this.FUNC_BTN_REPORT );
		this.RegCommand( this.ID_BTN_UPDATE, this.FUNC_BTN_UPDATE );
		this.RegCommand( this.ID_BTN_HISTORY, this.FUNC_BTN_HISTORY );

		// Replies for trap, plunder ready, subject update and report go to the matching CB_
		// methods. Each of these requests is sent by a method of this class.
		MgrGVProtcol.RegCallBack( E_PROTO.EVENT_DIG_TRAP,			this.CB_TRAP_S, null );
		MgrGVProtcol.RegCallBack( E_PROTO.EVENT_DIG_PLUNDER_READY,	this.CB_PLUNDER_S, null );
		MgrGVProtcol.RegCallBack( E_PROTO.EVENT_DIG_SUBJECT_UPDATE, this.CB_SUBJECT_UPDATE_S, null );
		MgrGVProtcol.RegCallBack( E_PROTO.EVENT_DIG_SUBJECT_REPORT, this.CB_SUBJECT_REPORT_S, null );
		
		// The red tips label is built only here and not in Rebuild, so it stays unchanged across
		// rebuilds.
		string rMes = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_DIG__TOPLIMIT_TIPS );
		InfoWndLbl rInfo = new InfoWndLbl( this.ID_LBL_TIPS, rMes, DefsCol.UI_RED, X_TIPS, Y_TIPS, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( rInfo );

		base.OnCreate ();
	}
	//============================================================
	public override void Rebuild()
	{
		// Reruns the three makers. Each one removes its old windows by ID first, so a rebuild
		// swaps in fresh content read from MgrGVPlayer.EVENT_DIG.
		this.MakeButtons();
		this.MakeSubject();
		this.MakeTreasureList();
		
		base.Rebuild ();
	}
	//============================================================
	public static int CalcWidth()
	{
		// The window has a fixed size of 807 by 415, with no layout calculation.
		return 807;
	}
	//============================================================
	public static int CalcHeight()
	{
		return 415;
	}
	//============================================================
	// お題.
	//============================================================
	protected void MakeSubject()
	{
		// Rebuilds the title label, then a child frame at (152,23) sized 600 by 23, then the
		// subject text. The subject label is parented to the frame, so its (0,0) is taken from the
		// frame, and the frame must exist first.
		MgrWnd.FindDestroy( this.ID_LBL_SUBJECT_TITLE );
		
		string rMes = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_PROCESS_DIALOG_TITLE );
		InfoWndLbl infoOrigin = new InfoWndLbl( this.ID_LBL_SUBJECT_TITLE, rMes, DefsCol.UI, X_TITLE, Y_TITLE, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( infoOrigin );

		MgrWnd.FindDestroy( this.ID_WND_SUBJECT_BACK );

		InfoWnd rInfoBack = new InfoWnd( this.ID_WND_SUBJECT_BACK, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, X_TITLE_BACK, Y_TITLE_BACK, W_TITLE_BACK, H_TITLE_BACK, this );
		WndBase rWndBack = MgrWnd.CreateWindow<WndColNull>( rInfoBack );

		MgrWnd.FindDestroy( this.ID_LBL_SUBJECT );

		string str = MgrGVPlayer.EVENT_DIG.GetSubjectStr();
		InfoWndLblC rInfo = new InfoWndLblC( this.ID_LBL_SUBJECT, str, DefsCol.UI, 0, 0, MgrSystem.FS_W14, rWndBack );
		MgrWnd.CreateLbl( rInfo );

	}
	//============================================================
	protected void MakeTreasureList()
	{
		// The grid is a GVChildEventDigTreasure of kind SUBJECT at (25,61), using the child's own
		// size. Its command handler is registered again on every rebuild because the child ID is
		// reused.
		MgrWnd.FindDestroy( this.ID_CHILD_TREASURE );
		
		int sx = X_TREASURE_LIST;
		int sy = Y_TREASURE_LIST;
		int w = GVChildEventDigTreasure.CalcWidth();
		int h = GVChildEventDigTreasure.CalcHeight();
		
		GVCPEventDigTreasure rParam = new GVCPEventDigTreasure( GVCPEventDigTreasure.E_KIND.SUBJECT );
		MgrWnd.CreateWindow<GVChildEventDigTreasure>( new InfoWnd( this.ID_CHILD_TREASURE, sx, sy, w, h, this ){ PARAM = rParam } );

		this.RegCommand( this.ID_CHILD_TREASURE, this.FUNC_CHILD_TREASURE );
	}
	//============================================================
	// ボタン.
	//============================================================
	protected void MakeButtons()
	{
		// Each button gets zero width and height in InfoWnd and takes its real size from SetSize
		// on its GVWPComBtn param, for example 131 by 38 for update.
		MgrWnd.FindDestroy( this.ID_BTN_UPDATE );
		InfoWnd rInfoUpd = new InfoWnd( this.ID_BTN_UPDATE, X_BTN_UPDATE, Y_BTN_UPDATE, 0, 0, this );
		string rMesUpd = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_BUTTON_CHANGE_SUBJECT );
		rInfoUpd.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, rMesUpd );
		( rInfoUpd.PARAM as GVWPComBtn ).SetSize( W_BTN_UPDATE, H_BTN_UPDATE );
		GVWndComBtn rWndUpd = GVWndComBtn.CreateFunc( rInfoUpd );
		if( rWndUpd != null )
		{
			// The enable state comes from EVENT_DIG flags and is applied again on each rebuild, so
			// the button follows the latest stored state.
			rWndUpd.SetEnable( MgrGVPlayer.EVENT_DIG.ENABLE_SUBJECT_UPDATE, true );
		}

		MgrWnd.FindDestroy( this.ID_BTN_REPORT );
		InfoWnd rInfoReport = new InfoWnd( this.ID_BTN_REPORT, X_BTN_REPORT, Y_BTN_REPORT, 0, 0, this );
		string rMesReport = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_BUTTON_REPORT_RESULT );
		rInfoReport.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, rMesReport );
		( rInfoReport.PARAM as GVWPComBtn ).SetSize( W_BTN_REPORT, H_BTN_REPORT );
		GVWndComBtn rWndReport = GVWndComBtn.CreateFunc( rInfoReport );
		if( rWndReport != null )
		{
			rWndReport.SetEnable( MgrGVPlayer.EVENT_DIG.ENABLE_REPORT, true );
		}

		MgrWnd.FindDestroy( this.ID_BTN_HISTORY );
		InfoWnd rInfoHis = new InfoWnd( this.ID_BTN_HISTORY, X_BTN_HISTORY, Y_BTN_HISTORY, 0, 0, this );
		string rMesHis = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_PROCESS_LOG_BUTTON );
		rInfoHis.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, rMesHis );
		( rInfoHis.PARAM as GVWPComBtn ).SetSize( W_BTN_HISTORY, H_BTN_HISTORY );
		// The history button gets no enable check here, unlike update and report.
		GVWndComBtn rWndHis = GVWndComBtn.CreateFunc( rInfoHis );
	}
	//============================================================
	// トレジャー選択.
	//============================================================
	protected void OpenActionWindow( GVSPItemEventDigTreasure rParam )
	{
		// Opens a modal at the size reported by GVWndEventDigTreasureAction and passes it the
		// chosen treasure. FUNC_WND_TREASURE_ACTION reads that treasure back from the command
		// param.
		int sx = GVWndEventDigTreasureAction.CalcWidth();
		int sy = GVWndEventDigTreasureAction.CalcHeight();
		MgrWnd.CreateModal<GVWndEventDigTreasureAction>( new InfoWnd( this.ID_WND_TREASURE_ACTION, 0, 0, sx, sy, this ) 
		{
			PARAM = rParam,
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM_SUBUI = new WndParamSubUIC(0,0, sx, sy, null, true)
		}, null, false );

		this.RegCommand( this.ID_WND_TREASURE_ACTION, this.FUNC_WND_TREASURE_ACTION );
	}
	//============================================================
	// トラップ配置.
	//============================================================
	protected void OpenTrapWindow( GVSPItemEventDigTreasure rParam )
	{
		// This window is hidden while the trap sub-window is open. FUNC_WND_TRAP_ACTION shows it
		// again on DECIDE or CLOSE.
		this.Hide();
		int sx = GVWndEventDigTrapAction.CalcWidth();
		int sy = GVWndEventDigTrapAction.CalcHeight();
		MgrWnd.CreateSubUI<GVWndEventDigTrapAction>( new InfoWnd( this.ID_WND_TRAP_ACTION, 0, 0, sx, sy, this ) 
		{
			PARAM = rParam,
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM_SUBUI = new WndParamSubUIC(0,0, sx, sy, null, true)
		}, 2 );

		this.RegCommand( this.ID_WND_TRAP_ACTION, this.FUNC_WND_TRAP_ACTION );
	}
	//============================================================
	// 強奪.
	//============================================================
	protected void ExecPlunderReady( GVSPItemEventDigTreasure rItem )
	{
		// A null item sends nothing and leaves m_nTreasureID as it was.
		if( rItem == null ){	return;	}

		S_SEND_EVENT_DIG_PLUNDER_READY_DATA send = new S_SEND_EVENT_DIG_PLUNDER_READY_DATA();
		// The cast to byte keeps only the low eight bits of TREASURE_ID.
		send.TREASURE_ID = (byte)( rItem.TREASURE_ID );

		// CB_PLUNDER_S receives only the reply, so it reads the treasure ID from this field when
		// it builds the match list.
		this.m_nTreasureID = rItem.TREASURE_ID;

		MgrGVProtcol.Send( E_PROTO.EVENT_DIG_PLUNDER_READY, send );
	}
	//============================================================
	protected bool FUNC_CHILD_TREASURE( int nType, object rParam )
	{
		// Only SELITEM is acted on. A param that is not a treasure returns false, and any other
		// command type returns true with no action.
		if( nType == (int)GVChildEventDigTreasure.E_COM.SELITEM )
		{
			GVSPItemEventDigTreasure rTreasure = rParam as GVSPItemEventDigTreasure;
			if( rTreasure == null ){	return false;	}
			this.OpenActionWindow( rTreasure );
			return true;
		}
		return true;
	}
	//============================================================
	protected bool FUNC_WND_TREASURE_ACTION( int nType, object rParam )
	{
		// PLUNDER sends the request before closing the modal, while TRAP closes the modal before
		// opening the trap sub-window. Every path returns false.
		if( nType == (int)GVWndEventDigTreasureAction.E_COM.PLUNDER )
		{
			this.ExecPlunderReady( rParam as GVSPItemEventDigTreasure );
			MgrWnd.CloseModal( true );
		}
		else if( nType == (int)GVWndEventDigTreasureAction.E_COM.TRAP )
		{
			MgrWnd.CloseModal( true );
			this.OpenTrapWindow( rParam as GVSPItemEventDigTreasure );
		}
		return false;
	}
	//============================================================
	protected bool FUNC_WND_TRAP_ACTION( int nType, object rParam )
	{
		// DECIDE sends the trap request using the count the trap window stored in the param, then
		// removes that window and shows this one. CLOSE does the same without sending.
		if( nType == (int)GVWndEventDigTrapAction.E_COM.DECIDE )
		{
			GVSPItemEventDigTreasure r = rParam as GVSPItemEventDigTreasure;
			this.ExecTrap( r );
			MgrWnd.FindDestroy( this.ID_WND_TRAP_ACTION );
			this.Show();
			return true;
		}
		else if( nType == (int)GVWndEventDigTrapAction.E_COM.CLOSE )
		{
			MgrWnd.FindDestroy( this.ID_WND_TRAP_ACTION );
			this.Show();
			return true;
		}
		
		return true;
	}
	//============================================================
	protected bool CB_PLUNDER_S( E_PROTO eProto, object rParam )
	{
		S_RECV_EVENT_DIG_PLUNDER_READY_DATA recv = rParam as S_RECV_EVENT_DIG_PLUNDER_READY_DATA;
		
		// Match basics are stored before the result check, so they are updated even when no target
		// is found.
		MgrGVPlayer.MATCH.InitBasic( recv.GET_MATCH_BASIC() );
		// A DIGEVENT_RESULT of 2 only shows the no-target message and returns, leaving EVENT_DIG
		// and this window untouched.
		if( recv.DIGEVENT_RESULT == 2 )
		{
			string str = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_STEAL_NO_TARGET );
			WndParamYesNo rParamWindow = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, str, DefsCol.UI );
			GVWndYesNo.Create( rParamWindow, this.FUNC_NO_TARGET_Y, null );

			return true;
		}

		MgrGVPlayer.EVENT_DIG.Init( recv.GET_EVENT_DIG_STD() );

		this.Hide();

		Vector3 rPos = this.GetTopLeftGlobal();

		// Subtracting this window's global top-left turns the fixed point (36,24) into an offset
		// from this window. For example, a top-left of (100,50) gives (-64,-26).
		int rsx = X_PLUNDER_LIST - (int)rPos.x;
		int rsy = Y_PLUNDER_LIST - (int)rPos.y;

		int w = GVWndMatchList.CalcWidth();
		int h = GVWndMatchList.CalcHeight();

		InfoWnd rBoardInfo = new InfoWnd( this.ID_WND_PLUNDER_LIST, 0,0, w, h, this );
		rBoardInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		rBoardInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

		// The sub-UI height is 12 times 48, which is 576, rather than the list's own height h.
		int rsh = 12*48;

		rBoardInfo.PARAM_SUBUI = new WndParamSubUI(rsx, rsy, w, rsh, this, false);
		// The list receives the whole reply plus the treasure ID remembered in ExecPlunderReady.
		rBoardInfo.PARAM = new GVWPMatchList( recv, this.m_nTreasureID );

		// Created as a SLAVE child modal. FUNC_WND_PLUNDER_LIST closes it and shows this window on
		// CLOSE.
		MgrWnd.CreateModal<GVWndMatchList>( rBoardInfo, null, true );

		this.RegCommand( this.ID_WND_PLUNDER_LIST, this.FUNC_WND_PLUNDER_LIST );

		return true;
	}
	//============================================================
	protected void FUNC_NO_TARGET_Y( object rParam )
	{
	}
	//============================================================
	// 罠セット.
	//============================================================
	protected void ExecTrap( GVSPItemEventDigTreasure rItem )
	{
		if( rItem == null ){	return;	}

		S_SEND_EVENT_DIG_TRAP_DATA send = new S_SEND_EVENT_DIG_TRAP_DATA();

		// TRAP_NUM is sent as ADD_TRAP, which the trap window's FUNC_YES_DECIDE sets from its
		// combo before posting DECIDE. Both values are cast to byte.
		send.TREASURE_ID = (byte)( rItem.TREASURE_ID );
		send.TRAP_NUM = (byte)( rItem.ADD_TRAP );

		MgrGVProtcol.Send( E_PROTO.EVENT_DIG_TRAP, send );
	}
	//============================================================
	protected bool CB_TRAP_S( E_PROTO eProto, object rParam )
	{
		S_RECV_EVENT_DIG_TRAP_DATA recv = rParam as S_RECV_EVENT_DIG_TRAP_DATA;
		// The reply refreshes the dig state and the player's item list, so trap counts shown after
		// the next rebuild come from the server.
		MgrGVPlayer.EVENT_DIG.Init( recv.GET_EVENT_DIG_STD() );

		MgrGVPlayer.ITEM_LIST.Init( recv.GET_ITEM() );

		this.m_bInvalidate = true;

		return true;
	}
	//============================================================
	protected bool FUNC_WND_PLUNDER_LIST( int nType, object rParam )
	{
		// Only CLOSE is handled; every other type returns false.
		if( nType == (int)GVWndMatchList.E_COM.CLOSE )
		{
			MgrWnd.CloseModal( true );
			this.Show();
			return true;
		}
		return false;
	}
	//============================================================
	// 更新ボタン.
	//============================================================
	protected bool FUNC_BTN_UPDATE( int nType, object rParam )
	{
		if( nType == (int)E_COMMAND_TYPE.COMMAND )
		{
			// The confirmation text includes RESET_JEWEL from the current dig state. Only a yes
			// answer reaches FUNC_UPDATE_YES.
			string str = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_CHANGE_PROBLEM_YN, MgrGVPlayer.EVENT_DIG.RESET_JEWEL );
			WndParamYesNo rParamWindow = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, str, DefsCol.UI );
			GVWndYesNo.Create( rParamWindow, this.FUNC_UPDATE_YES, null );
			return true;
		}
		return false;
	}
	//============================================================
	protected void FUNC_UPDATE_YES( object rParam )
	{
		// The subject update request carries an empty JSON pack.
		JSONPack pack = new JSONPack();
		MgrGVProtcol.Send( E_PROTO.EVENT_DIG_SUBJECT_UPDATE, pack );
	}
	//============================================================
	protected bool CB_SUBJECT_UPDATE_S( E_PROTO eProto, object rParam )
	{
		this.m_bInvalidate = true;
		S_RECV_EVENT_DIG_SUBJECT_UPDATE_DATA recv = rParam as S_RECV_EVENT_DIG_SUBJECT_UPDATE_DATA;
		// The present check runs before STATUS.Init, so it compares the count held before this
		// reply with the reply's notice count. The present popup opens only when the reply's count
		// is larger.
		if( MgrGVPlayer.STATUS.PRESENT_NUM < recv.PLAYER_NOTICE_PRESENT_NUM )
		{
			GVWndPresentAdd.Create( false );
		}
		
		MgrGVPlayer.STATUS.Init( recv.GET_PLAYER() );
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVPlayer.EVENT_DIG.Init( recv.GET_EVENT_DIG_STD() );

		return true;
	}
	//============================================================
	// 報告ボタン.
	//============================================================
	protected bool FUNC_BTN_REPORT( int nType, object rParam )
	{
		if( nType == (int)E_COMMAND_TYPE.COMMAND )
		{
			string str = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_COMMAND_REPORT_YN );
			WndParamYesNo rParamWindow = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, str, DefsCol.UI );
			GVWndYesNo.Create( rParamWindow, this.FUNC_REPORT_YES, null );
			return true;
		}
		return false;
	}
	//============================================================
	protected void FUNC_REPORT_YES( object rParam )
	{
		JSONPack pack = new JSONPack();
		MgrGVProtcol.Send( E_PROTO.EVENT_DIG_SUBJECT_REPORT, pack );
	}
	//============================================================
	protected bool CB_SUBJECT_REPORT_S( E_PROTO eProto, object rParam )
	{
		S_RECV_EVENT_DIG_SUBJECT_REPORT_DATA recv = rParam as S_RECV_EVENT_DIG_SUBJECT_REPORT_DATA;

		// The raw reply is stored in MgrGVRecv. After the report window closes, FUNC_WND_REPORT
		// reads the SUBEVENT list from there.
		MgrGVRecv.SetData( eProto, rParam );

		MgrGVPlayer.EVENT_DIG.Init( recv.GET_EVENT_DIG_STD() );
		MgrGVPlayer.EVENT_REWARD.Init( recv.GET_EVENT_REWARD() );
		
		// Sets the current event's treasure point total from the reply.
		MgrGVPlayer.EVENT_LIST.GetCurrentEvent().SetPointTreasure( recv.EVENT_TOTAL_POINT );
		
		// Fever data is applied only when FEVER_TYPE is above INVALID; otherwise the fever end
		// date and type are left as they were.
		if( recv.FEVER_TYPE > (int)E_EVENT_DIG_FEVER.INVALID )
		{
			MgrGVPlayer.STATUS.VICTORY_END_DATE = Util.StrToDate( recv.FEVER_TIME );
			MgrGVPlayer.STATUS.SetDigEventFerver( (E_EVENT_DIG_FEVER)recv.FEVER_TYPE );
			GVWndPlayerStatus.Find().RefreshSpecialInfo();
		}
		MgrGVPlayer.STATUS.SetPresentNum( recv.PRESENT_NUM );
		GVWndPlayerStatus.NotifyUpdate();

		this.Hide();

		GVWPEventDigReport rParamReport = new GVWPEventDigReport();
		
		rParamReport.SetPoint( recv.EVENT_POINT, recv.EVENT_TOTAL_POINT, recv.GAIN_ASTRAL_POINT );
		// The fever gauge runs from the counter before this report to the counter after it. For
		// example, a counter of 70 with a gain of 20 gives 50 to 70.
		rParamReport.SetFeverPoint( recv.FEVER_COUNTER - recv.FEVER_GAIN, recv.FEVER_COUNTER );
		rParamReport.SetFever( recv.FEVER_TYPE );
		rParamReport.SetSkill( recv.SKILL_CARD_UID, recv.SKILL_ID, recv.SKILL_LV );

		int sx = GVWndEventDigReport.CalcWidth();
		int sy = GVWndEventDigReport.CalcHeight();
		// The report modal is placed at the fixed sub-UI point (422,184) while this window is
		// hidden.
		MgrWnd.CreateModal<GVWndEventDigReport>( new InfoWnd( this.ID_WND_REPORT, 0, 0, sx, sy, this ) 
		{
			PARAM = rParamReport,
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM_SUBUI = new WndParamSubUI(422,184, sx, sy, null, true)
		}, null, true );

		this.RegCommand( this.ID_WND_REPORT, this.FUNC_WND_REPORT );

		return true;
	}
	//============================================================
	// 履歴ボタン.
	//============================================================
	protected bool FUNC_BTN_HISTORY( int nType, object rParam )
	{
		if( nType == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Opens the history backlog with this window as its owner.
			GVWndEventDigHistory.OpenBacklogModeal( this );
			return true;
		}
		return false;
	}
	//============================================================
	// 報告結果.
	//============================================================
	protected bool FUNC_WND_REPORT( int nType, object rParam )
	{
		if( nType == (int)GVWndEventDigReport.E_COM.CLOSE )
		{
			// The teardown runs in this order: destroy the report window, show this window, close
			// the modal, then run LockDel before any scenario starts.
			MgrWnd.FindDestroy( this.ID_WND_REPORT );
			
			this.Show();
			MgrWnd.CloseModal( true );

			MgrWnd.LockDel();

			// The sub-event IDs come from the reply stored in CB_SUBJECT_REPORT_S. A scenario
			// plays only when the view is a GVWndMillionaireView and the list holds at least one
			// ID.
			int[] subEvtIDs = MgrGVRecv.GetEventDigSubjectReport().SUBEVENT;
			GVWndMillionaireView view = MgrGVApp.GetView() as GVWndMillionaireView;
			if( view != null && subEvtIDs != null && subEvtIDs.Length > 0 )
			{
				view.PlayEventScenario( subEvtIDs, this.PlayEventScenario_CB );
			}
			
			// Set whether or not a scenario plays.
			this.m_bInvalidate = true;
			return true;
		}
		return true;
	}
	//============================================================
	private void PlayEventScenario_CB()
	{
		// Runs when the scenario ends. It shows the main view again, shows the player status
		// window if it is hidden, then fades the scene in.
		GVWndMillionaireView view = MgrGVApp.GetView() as GVWndMillionaireView;
		if( view != null )
		{
			view.Show();
		}

		GVWndPlayerStatus rStatus = MgrWnd.Find<GVWndPlayerStatus>( 5 );
		if( rStatus != null && rStatus.IsShow() == false )
		{
			rStatus.Show();
		}

		MgrScene.Inst.FADE.In();
	}
	//============================================================
}
