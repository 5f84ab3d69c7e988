/*
 * Lets the player pick a fleet ship for enhancement or enhance reset. It shows a two-column ship
 * grid, a 3D model and a detail panel for the selected ship, plus decide and back buttons.
 * m_rSelectedUID is the shared state: OnCreate starts it at fleet order 1, and a grid pick
 * replaces it and sets m_bInvalidate. Rebuild then recreates the model and detail through
 * MakeShipInfo, which also refreshes the grid highlight and the decide button. The window mode in
 * GVWPDockyardSelectShipEnhance picks the footer guide and which check enables the decide button.
 * Button presses are passed on with PostCommand as GVWndDockyardShipEnhance.E_COM commands.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndDockyardSelectShip : WndBase {
	// ==================================================
	//		PRIVATE
	// ==================================================
	private	const int COL_NUM		= 2;
	private	const int ROW_NUM		= 4;
	private const int PARTS_COL		= 4;
	private const int PARTS_ROW		= 2;

	private	const int KIND_COL		= 2;
	private	const int KIND_ROW		= 5;

	private	const int X_MODEL		= 672;
	private	const int X_SHIP_INFO	= 307;
	private	const int Y_SHIP_INFO	= 17;

	private	const	int	WIDTH		= 951;
	private	const	int	HEIGHT		= 430;
	
	private	const	int	X_GRID		= 22;
	private	const	int	Y_GRID		= 17;

	/// <summary>
	/// This placeholder UID 0 is replaced in OnCreate before any child reads it.
	/// </summary>
	private S_INFO_UID	m_rSelectedUID = new S_INFO_UID( 0 );

	// ----------------------------
	// ID
	// ----------------------------
	private int ID_WND_SHIP_LIST			= MgrWnd.GetNewWindowID();
	private int ID_WND_SHIP_MODEL			= MgrWnd.GetNewWindowID();
	private int ID_WND_SHIP_DETAIL			= MgrWnd.GetNewWindowID();
	private int ID_BTN_SELECT_SHIP			= MgrWnd.GetNewWindowID();
	private int ID_BTN_BACK_TO_LIST			= MgrWnd.GetNewWindowID();

	/// <summary>
	/// The decide button position comes from the static window size, so it is fixed per instance.
	/// </summary>
	private	int		X_BTN		= GVWndComBtnFlex.ComX( CalcWidth(), E_SYS_BTN.GENERIC_DECO, 0);
	private	int		Y_BTN		= GVWndComBtnFlex.ComY( CalcHeight() );

	// ==================================================
	//		PUBLIC
	// ==================================================
	public GVWndDockyardSelectShip(){}

	// ==================================================
	//		PROTECTED
	// ==================================================
	//Start
	void Start () { base.Start(); }
	// Update is called once per frame
	void Update () { base.Update(); }

	public override void OnCreate(){
		// The fleet's order-1 ship is selected before InitSelectShip, because the list highlight
		// and the detail panel both read it.
		m_rSelectedUID			= MgrGVPlayer.FLEET.GetShipUIDbyOrder(1);

		InitSelectShip();

		RegCommand( ID_WND_SHIP_LIST,	new CmdTable(FUNC_WND_SHIP_LIST) );
		RegCommand( ID_BTN_BACK_TO_LIST,new CmdTable(FUNC_BTN_BACK_TO_LIST) );
		RegCommand( ID_BTN_SELECT_SHIP,	new CmdTable(FUNC_BTN_SELECT_SHIP) );

		base.OnCreate();
	}
	
	public override void Rebuild(){
		// MakeShipInfo runs before base.Rebuild, rebuilding the model, detail, list and button
		// from the current selection.
		MakeShipInfo();

		base.Rebuild();
	}

	public static int CalcWidth()
		{ return WIDTH; }

	public static int CalcHeight()
		{ return HEIGHT; }
		

	protected void InitSelectShip(){
		// MakeShipInfo calls UpdateShipList again; by then the grid exists, so the second call
		// refreshes it instead of creating it.
		MakeSelectShip();
		MakeShipInfo();
	}

	protected void MakeSelectShip( ){
		UpdateShipList();

		// decide
		string	sDecide	= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_SHIP_DECISION );
		GVWndComBtn wndBtn	= GVWndComBtn.CreateFunc( 
			new InfoWnd( ID_BTN_SELECT_SHIP, X_BTN, Y_BTN, 0, 0, this ){
				PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, sDecide, GVWPComBtnFlex.E_SIZE.SP),
		});

		// This first enable state always uses the enhance check; UpdateBtnState, called from
		// MakeShipInfo right after, sets it again according to the window mode.
		wndBtn.SetEnable( IsEnableEnhance(), true );

		// cancel
		string	sCancel	= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COMMAND_RETURN );
		// The back button sits one GENERIC_DECO button width to the left of the decide button, on
		// the same row.
		int		xCancel	= X_BTN - GVWPComBtnFlex.WidthBtn( E_SYS_BTN.GENERIC_DECO );
		GVWndComBtn.CreateFunc( 
			new InfoWnd( ID_BTN_BACK_TO_LIST, xCancel, Y_BTN, 0, 0, this ){
				PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, sCancel, GVWPComBtnFlex.E_SIZE.SP),
		});

		GVWPDockyardSelectShipEnhance param = GetParam<GVWPDockyardSelectShipEnhance>();
		// Without the mode parameter, the footer guide is left unchanged.
		if( param == null ) return;

		string sGuide = string.Empty;
		switch( param.WND_MODE ){
		case GVWndDockyardSelectShipEnhance.E_WND_MODE.ENHANCE:	
			sGuide = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_REINFORCEMENT_CHOICE );
			break;
		case GVWndDockyardSelectShipEnhance.E_WND_MODE.RESET:	
			sGuide = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_CLEAR_REINFORCEMENT_CHOICE );
			break;
		default:
			Debug.LogError( "Add case ... : " + param.WND_MODE );
			break;
		}
		
		GVWndFooter footer = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
		footer.ChangeGuideMsg( sGuide );

	}

	protected void UpdateShipList( ){
		int mode = 32;	// GVSelItemShip: SELECT_VIEW_R (GVWndDockyardSkillReset と同じ)

		List<GVSPItemShip> arList = new List<GVSPItemShip>();
		// Fleet UIDs with no matching ship are skipped and get no row.
		foreach( S_INFO_UID uid in MgrGVPlayer.FLEET.SHIP_ARRAY ){
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID( uid );
			if( info == null ) continue;

			GVSPItemShip pItem = new GVSPItemShip( info.KIND_ID, info.UID, mode, 0, 0, 0 );
			// Only the row whose UID equals m_rSelectedUID is drawn as selected.
			if( info.UID == this.m_rSelectedUID ){
				pItem.SELECTED = true;
			}

			arList.Add( pItem );
		}

		// The grid always has at least 8 slots: for a max-ship value of 5 it pads to 8, and for 10
		// it pads to 10. Filler slots are disabled, with UID 0.
		int maxShip = MgrGVPlayer.STATUS.GetMaxShip( 0 ) < 8 ? 8 : MgrGVPlayer.STATUS.GetMaxShip( 0 );
		while( arList.Count < maxShip ){
			GVSPItemShip param = new GVSPItemShip( 0, new S_INFO_UID( 0 ), mode, 0,0,0 );
			param.SetEnable( false );
			arList.Add( param );
		}

		// Rounds up to whole two-item rows: 8 slots give 4 rows and 9 give 5.
		int items	= Mathf.CeilToInt( (float)arList.Count/(float)2f );

		GVChildGridShip child = MgrWnd.Find<GVChildGridShip>( ID_WND_SHIP_LIST );
		// The grid is created once with its size from items; later calls only pass the new list to
		// Refresh.
		if( child == null ){
			int width	= GVChildGridShip.CalcWidth( 2, 4, items, mode );
			int height	= GVChildGridShip.CalcHeight( 4, 2, 2, mode );

			InfoWnd info = new InfoWnd( ID_WND_SHIP_LIST, X_GRID, Y_GRID, width, height, this ); 
			GVSPGridShip param = new GVSPGridShip(
								2,
								2,
								4,
								items, 
								mode, arList );
			info.PARAM = param;

			MgrWnd.CreateWindow<GVChildGridShip>( info );
		}else{
			child.Refresh( arList );
		}
	}

	protected void MakeShipInfo() {
		GVCPShipInfo stShip = new GVCPShipInfo( GVCPShipInfo.E_MODE.NORMAL, m_rSelectedUID );

		// The model and detail windows are destroyed before they are recreated, so repeated calls
		// from Rebuild never stack copies.
		MgrWnd.FindDestroy( ID_WND_SHIP_MODEL );
		int	yShip	= 17;
		int width	= GVWndShipModel.CalcWidth();
		int height	= GVWndShipModel.CalcHeight();

		InfoWnd info = new InfoWndR( ID_WND_SHIP_MODEL, 0, 0, width, height, this ); 
		info.PARAM = stShip;
		info.PARAM_SUBUI = new WndParamSubUI( X_MODEL, yShip, width, height, this, false ); 

		MgrWnd.CreateSubUI<GVWndShipModel>( info, 2 );

		MgrWnd.FindDestroy( ID_WND_SHIP_DETAIL );
		int xDetail		= GVChildShipDetail.CalcWidth();
		int yDetail		= GVChildShipDetail.CalcRemodelHeight();

		InfoWnd info2	= new InfoWnd( ID_WND_SHIP_DETAIL, X_SHIP_INFO, 17, xDetail, yDetail, this ); 
		// The same GVCPShipInfo object, switched to ENHANCE parameters, feeds the detail panel.
		stShip.SetParamMode( GVCPShipInfo.E_PARAM.ENHANCE );
		info2.PARAM		= stShip;
		MgrWnd.CreateWindow<GVChildShipDetail>( info2 );

		// The list is refreshed to move the selection highlight, then the decide button is updated
		// for the new ship.
		UpdateShipList();
		UpdateBtnState();
	}

	protected bool IsEnableEnhance(){
		bool flag = false;
		// The ship is looked up with GetShipByUIDFromAll, unlike the fleet-only GetShipByUID used
		// for the list; an unknown UID disables the button.
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll( m_rSelectedUID );
		if( info == null )	return false;

		// Enhancement is allowed only while slots remain: 2 of 3 used gives true, 3 of 3 gives
		// false.
		if( info.MAX_ENHANCE_NUM > info.ENHANCE_NUM ){ flag = true; }
		return flag;
	}
	
	protected bool IsEnableReset(){
		bool flag = false;
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll( m_rSelectedUID );
		if( info == null )	return false;

		// A reset needs at least one enhancement already applied.
		if( info.ENHANCE_NUM > 0 ){ flag = true; }
		return flag;
	}

	protected void UpdateBtnState() {
		GVWndComBtn wndBtn				= MgrWnd.Find<GVWndComBtn>( ID_BTN_SELECT_SHIP );
		if( wndBtn == null ) return;

		GVWPDockyardSelectShipEnhance param = GetParam<GVWPDockyardSelectShipEnhance>();
		if( param == null ) return;

		bool flag	= false;
		// Any mode other than ENHANCE or RESET leaves flag false, so the button is disabled.
		if( param.WND_MODE == GVWndDockyardSelectShipEnhance.E_WND_MODE.ENHANCE ){
			flag = IsEnableEnhance();
		}else if( param.WND_MODE == GVWndDockyardSelectShipEnhance.E_WND_MODE.RESET ){
			flag = IsEnableReset();
		}

		wndBtn.SetEnable( flag, true );
	}

	protected bool FUNC_WND_SHIP_LIST( int _type, object _param ){
		if( _type == (int)E_COMMAND_TYPE.GRID_SELECT ){		// _param ... S_INFO_UID
			// GRID_SELECT passes the picked ship's S_INFO_UID, and the selection takes effect
			// through the invalidate and Rebuild path.
			S_INFO_UID ui = (S_INFO_UID)_param;

			m_rSelectedUID	= ui;
			m_bInvalidate	= true;
		}
		// Every command type is reported as handled, not only GRID_SELECT.
		return true;
	}

	protected bool FUNC_BTN_SELECT_SHIP( int _type, object _param ){
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			// The chosen UID is posted under this window's ID as SELECT_SHIP.
			PostCommand(ID, (int)GVWndDockyardShipEnhance.E_COM.SELECT_SHIP, m_rSelectedUID ); 
		}
		return true;
	}

	protected bool FUNC_BTN_BACK_TO_LIST( int _type, object _param ){
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			// Back passes the received _param on unchanged with BACK_TO_LIST.
			PostCommand(ID, (int)GVWndDockyardShipEnhance.E_COM.BACK_TO_LIST, _param ); 
		}
		return true;
	}
}
