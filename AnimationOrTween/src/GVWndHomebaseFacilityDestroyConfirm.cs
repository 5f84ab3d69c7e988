/*
 * Confirmation dialog offering downgrade, destroy or cancel for the player's homebase facility
 * whose type is the window's init parameter. OnCreate finds that facility and the fixed data for
 * its current level to build the title, then creates three buttons. Each button's handler posts
 * the matching E_COM code to this window's ID. If the player has no facility of that type,
 * OnCreate returns before creating buttons, registering commands or calling base.OnCreate.
 */
using UnityEngine;

public class GVWndHomebaseFacilityDestroyConfirm : WndBase
{
	public enum E_COM
	{
		/// <summary>
		/// The codes follow from 22: DOWNGRADE 23, DESTROY 24, CANCEL 25.
		/// </summary>
		INVALID	 = 22
	   ,DOWNGRADE
	   ,DESTROY
	   ,CANCEL
	}
	E_HOMEBASE_FACILITY_TYPE	m_eType;
	int		ID_BTN_DOWNGRADE	= MgrWnd.GetNewWindowID();
	int		ID_BTN_DESTROY		= MgrWnd.GetNewWindowID();
	int		ID_BTN_CANCEL		= MgrWnd.GetNewWindowID();
	const int TITLE_X	= 22;
	const int TITLE_Y	= 14;
	/// <summary>
	/// The three buttons sit 160 apart at x 62, 222 and 382 on y 120 in the 600 x 200 window.
	/// </summary>
	const int BTN1_X	= 62;
	const int BTN2_X	= 222;
	const int BTN3_X	= 382;
	const int BTN_Y		= 120;

	private void Start()
	{
	}
	private void Update()
	{
		base.Update ();
	}
	public override void OnCreate()
	{
		// PARAM must hold a boxed E_HOMEBASE_FACILITY_TYPE; the unboxing cast throws
		// InvalidCastException for any other type.
		m_eType = (E_HOMEBASE_FACILITY_TYPE)INIT_INFO.PARAM;
		S_INFO_HOMEBASE_FACILITY facilityInfo = MgrGVPlayer.HOMEBASE.GetFacilityByType( m_eType );
		if( facilityInfo == null )
		{
			return;
		}
		S_FIX_HOMEBASE_FACILITY facilityFix = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv( m_eType , facilityInfo.LV );
		string facilityName = facilityFix.FACILITY_NAME;
		string titleStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DO_LV_DWN,facilityName);
		// Centred horizontally at 0, with y at minus half the height (-100) plus two font sizes.
		InfoWndLblC title = new InfoWndLblC( titleStr,DefsCol.UI ,0 ,-CalcHeight()/2 + MgrSystem.FS_W16*2,MgrSystem.FS_W16,this );
		MgrWnd.CreateLbl(title);

		InfoWnd downgrade = new InfoWnd( ID_BTN_DOWNGRADE ,BTN1_X,BTN_Y, 0, 0 ,this);
		string downgradeStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEGRADATION);
		downgrade.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, downgradeStr ,GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn created = GVWndComBtn.CreateFunc( downgrade );
		// A level 1 facility cannot be lowered, so its downgrade button is disabled.
		if( facilityInfo.LV == 1 )
		{
			created.SetEnable(false , true);
		}

		InfoWnd destroy = new InfoWnd( ID_BTN_DESTROY ,BTN2_X,BTN_Y, 0, 0 ,this);
		string destroyStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EQUIP_DESTORY);
		destroy.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, destroyStr ,GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn.CreateFunc( destroy );

		InfoWnd cancel = new InfoWnd( ID_BTN_CANCEL,BTN3_X,BTN_Y, 0, 0 ,this);
		string cancelStr = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_QUIT);
		cancel.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, cancelStr,GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn.CreateFunc( cancel );

		RegCommand( this.ID_BTN_DOWNGRADE , new WndBase.CmdTable( this.FUNC_BTN_DOWNGRADE ) );
		RegCommand( this.ID_BTN_DESTROY , new WndBase.CmdTable( this.FUNC_BTN_DESTROY ) );
		RegCommand( this.ID_BTN_CANCEL , new WndBase.CmdTable( this.FUNC_BTN_CANCEL ) );

		base.OnCreate();
	}
	//***********************************************
	// create window
	//***********************************************
	public static int CalcWidth()
	{
		return 600;
	}
	public static int CalcHeight()
	{
		return 200;
	}

	//================================================
	// 降格
	//================================================
	protected bool FUNC_BTN_DOWNGRADE( int _type , object _param )
	{
		// Each handler reacts only to COMMAND, forwarding its parameter unchanged, and returns
		// true only when it posted.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 降格コマンドを送る.
			PostCommand( this.ID , (int)E_COM.DOWNGRADE , _param );
			return( true );
		}
		return( false );
	}

	//================================================
	// 廃棄
	//================================================
	protected bool FUNC_BTN_DESTROY( int _type , object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 廃棄コマンドを送る.
			PostCommand( this.ID , (int)E_COM.DESTROY , _param );
			return( true );
		}
		return( false );
	}

	//================================================
	// キャンセル
	//================================================
	protected bool FUNC_BTN_CANCEL( int _type , object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// キャンセルコマンドを送る.
			PostCommand( this.ID , (int)E_COM.CANCEL , _param );
			return( true );
		}
		return( false );
	}
}
