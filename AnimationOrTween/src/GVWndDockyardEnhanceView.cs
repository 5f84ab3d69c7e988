/*
 * Hosts the shipyard enhance screens and switches between them as a small state machine held in
 * m_eTransit. LIST shows the GVWndDockyardEnhanceContents menu; REMODEL opens
 * GVWndDockyardRemodel; the three enhance states open GVWndDockyardShipEnhance with different mode
 * parameters. Child commands only record a new state through ChangeTransit and set m_bInvalidate.
 * Rebuild then destroys every child and reopens the one for the current state. The three enhance
 * states share ID_WND_SHIP_ENHANCE, so one handler covers their return to the list.
 */
using UnityEngine;

public class GVWndDockyardEnhanceView : WndBase {
	// ==================================================
	//		PRIVATE
	// ==================================================
	protected enum E_TRANSIT{
		/// <summary>
		/// LIST is the initial state, so the menu is what OnCreate first opens.
		/// </summary>
		LIST	= 0,
		REMODEL,
		ENHANCE_SHIP,
		ENHANCE_SHIP_SP,
		ENHANCE_RESET,
	};

	public enum E_COM{
		/// <summary>
		/// Commands start at 22, after the codes WndBase itself sends (0-21), so they cannot clash.
		/// </summary>
		INVALID = 22,
		/// <summary>
		/// Child windows post these values through PostCommand, and the FUNC_WND_* handlers below
		/// compare _type against them.
		/// </summary>
		OPEN_LIST,
		OPEN_REMODEL,
		OPEN_ENHANCE_SHIP,
		OPEN_ENHANCE_SHIP_SP,
		OPEN_ENHANCE_RESET,
	};

	private	const int	WIDTH		= 862;
	private	const int	HEIGHT		= 460;
	private const int	LIST_SHOW_NUM = 6;
	
	private	const	int	X_WINDOW		= 0;
	private	const	int	Y_WINDOW		= 0;
	
	private	const	int	X_WINDOW_LIST	= 51;

	private	const	int	X_LIST		= 48;
	private	const	int	Y_LIST		= 18;

	// ==================================================
	//		PROTECTED
	// ==================================================
	private E_TRANSIT	m_eTransit	= E_TRANSIT.LIST;

	// ----------------------------
	// ID
	// ----------------------------
	private int ID_WND_LIST			= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Remodel and all three enhance variants get separate IDs, and the enhance variants reuse one.
	/// </summary>
	private int ID_WND_REMODEL		= MgrWnd.GetNewWindowID();

	private int ID_WND_SHIP_ENHANCE	= MgrWnd.GetNewWindowID();

	// ==================================================
	//		PUBLIC
	// ==================================================
	public GVWndDockyardEnhanceView(){}

	// ==================================================
	//		PROTECTED
	// ==================================================
	//Start
	void Start () { base.Start(); }
	// Update is called once per frame
	void Update () { base.Update(); }

	public override void OnCreate(){
		// The first child is opened before the handlers are registered.
		OpenTransit( m_eTransit );

		RegCommand( ID_WND_LIST,		new CmdTable(FUNC_WND_LIST) );
		RegCommand( ID_WND_SHIP_ENHANCE,new CmdTable(FUNC_WND_ENHANCE) );
		RegCommand( ID_WND_REMODEL,		new CmdTable(FUNC_WND_REMODEL) );

		base.OnCreate();
	}

	/// <summary>
	/// Rebuild reads m_eTransit, so it is the step that carries out a change recorded by
	/// ChangeTransit.
	/// </summary>
	public override void Rebuild(){
		base.Rebuild();

		// All three IDs are destroyed whatever the current state is, so no old child survives a
		// switch.
		MgrWnd.FindDestroy( ID_WND_LIST );
		MgrWnd.FindDestroy( ID_WND_REMODEL );
		MgrWnd.FindDestroy( ID_WND_SHIP_ENHANCE );

		OpenTransit( m_eTransit );
	} 
	
	public static int CalcWidth()
		{ return WIDTH; }

	public static int CalcHeight()
		{ return HEIGHT; }
		
	protected void ChangeTransit( E_TRANSIT eTransit ){
		// Requesting the current state does nothing and does not invalidate, so no needless
		// rebuild happens.
		if( m_eTransit == eTransit ) return;
		m_eTransit		= eTransit;

		m_bInvalidate	= true;
	}

	protected void OpenTransit( E_TRANSIT eTransit ){
		switch( eTransit ){
		case E_TRANSIT.LIST:	OpenList();	break;;
		case E_TRANSIT.REMODEL:	OpenRemodel();	break;;
		case E_TRANSIT.ENHANCE_SHIP:	OpenEnhanceShip();	break;;
		case E_TRANSIT.ENHANCE_SHIP_SP:	OpenEnhanceShipSP();	break;;
		case E_TRANSIT.ENHANCE_RESET:	OpenEnhanceReset();	break;;
		// An unmapped state is logged and no child is opened.
		default:		Debug.LogError( "Add case ... :" + eTransit );	return;
		}
	}

	protected void OpenRemodel(){
		int width	= GVWndDockyardRemodel.CalcWidth();
		int height	= GVWndDockyardRemodel.CalcHeight();

		InfoWnd info = new InfoWnd( ID_WND_REMODEL, 0, 0, width, height, this );
		MgrWnd.CreateWindow<GVWndDockyardRemodel>( info );
	}

	protected void OpenEnhanceShip(){
		int width	= GVWndDockyardShipEnhance.CalcWidth();
		int height	= GVWndDockyardShipEnhance.CalcHeight();

		// ENHANCE_SHIP uses SILVER with the ENHANCE window mode.
		MgrWnd.CreateWindow<GVWndDockyardShipEnhance>(
			new InfoWnd( ID_WND_SHIP_ENHANCE, 0, 0, width, height, this ){
				PARAM = new GVWPDockyardShipEnhance( E_SHIP_ENHANCE_MODE.SILVER, 
													GVWndDockyardSelectShipEnhance.E_WND_MODE.ENHANCE ),
		});
	}

	protected void OpenEnhanceShipSP(){
		int width	= GVWndDockyardShipEnhance.CalcWidth();
		int height	= GVWndDockyardShipEnhance.CalcHeight();

		// ENHANCE_SHIP_SP uses JEWEL with ENHANCE; this is the state the contents menu's enhance
		// row leads to.
		MgrWnd.CreateWindow<GVWndDockyardShipEnhance>(
			new InfoWnd( ID_WND_SHIP_ENHANCE, 0, 0, width, height, this ){
				PARAM = new GVWPDockyardShipEnhance( E_SHIP_ENHANCE_MODE.JEWEL, 
													GVWndDockyardSelectShipEnhance.E_WND_MODE.ENHANCE ),
		});
	}
	
	protected void OpenEnhanceReset(){
		int width	= GVWndDockyardShipEnhance.CalcWidth();
		int height	= GVWndDockyardShipEnhance.CalcHeight();

		// ENHANCE_RESET uses JEWEL with the RESET window mode.
		MgrWnd.CreateWindow<GVWndDockyardShipEnhance>(
			new InfoWnd( ID_WND_SHIP_ENHANCE, 0, 0, width, height, this ){
			PARAM = new GVWPDockyardShipEnhance( E_SHIP_ENHANCE_MODE.JEWEL, 
												GVWndDockyardSelectShipEnhance.E_WND_MODE.RESET ),
		});
	}
	
	protected void OpenList(){
		int width	= GVWndDockyardEnhanceContents.CalcWidth();
		int height	= GVWndDockyardEnhanceContents.CalcHeight();

		// The menu is placed at X_WINDOW_LIST, unlike the other children at 0,0.
		InfoWnd info = new InfoWnd( ID_WND_LIST, X_WINDOW_LIST, 0, width, height, this );
		MgrWnd.CreateWindow<GVWndDockyardEnhanceContents>( info );
	}

	/// <summary>
	/// Handles commands from the menu: each OPEN_* value becomes the matching transition, and
	/// anything else returns false.
	/// </summary>
	protected bool FUNC_WND_LIST( int _type, object _param ){
		if( _type == (int)E_COM.OPEN_REMODEL){
			ChangeTransit( E_TRANSIT.REMODEL );
			return true;	
		}
		
		if( _type == (int)E_COM.OPEN_ENHANCE_SHIP){
			ChangeTransit( E_TRANSIT.ENHANCE_SHIP );
			return true;	
		}
		
		if( _type == (int)E_COM.OPEN_ENHANCE_SHIP_SP){
			ChangeTransit( E_TRANSIT.ENHANCE_SHIP_SP );
			return true;	
		}
		
		if( _type == (int)E_COM.OPEN_ENHANCE_RESET){
			ChangeTransit( E_TRANSIT.ENHANCE_RESET );
			return true;	
		}

			
		return false;
	}

	/// <summary>
	/// The enhance window, in any of its three modes, can only send the screen back to the list.
	/// </summary>
	protected bool FUNC_WND_ENHANCE( int _type, object _param ){
		if( _type == (int)E_COM.OPEN_LIST){
			ChangeTransit( E_TRANSIT.LIST );
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// The remodel window likewise only returns to the list.
	/// </summary>
	protected bool FUNC_WND_REMODEL( int _type, object _param ){
		if( _type == (int)E_COM.OPEN_LIST){
			ChangeTransit( E_TRANSIT.LIST );
			return true;
		}
		return false;
	}
}
