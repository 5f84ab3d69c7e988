/*
 * Runs the detail window for one homebase facility, or for the homebase itself, from a
 * GVSPItemHomebaseFacilityInfo parameter. OnCreate reads that parameter, opens a detail child
 * window, lays out action buttons by facility type and status, and registers a command handler for
 * each button and sub-window ID. Button handlers either hide this window and open a use, recipe or
 * dock window, or open yes/no dialogs whose callbacks send HOMEBASE_ACTION requests to the server.
 * Sub-windows and the detail child report back with command type Y_CHILD; this window then shows
 * itself again, or swaps in the update button once a build has expired.
 */
using UnityEngine;

public class GVWndHomebaseFacilityDetail : GVWndHomebaseFacilityDetailBase
{
	////////////////////////////////////////////////////////// define

	private int			ID_WND_FACILITY_USE			= MgrWnd.GetNewWindowID();
	private int			ID_WND_RECIPE				= MgrWnd.GetNewWindowID();
	private int			ID_WND_RECIPE_DETAIL		= MgrWnd.GetNewWindowID();

	private int			ID_BTN_FACILITY_USE			= MgrWnd.GetNewWindowID();
	private int			ID_BTN_HOMEBASE_RELOCATE	= MgrWnd.GetNewWindowID();
	private int			ID_BTN_HOMEBASE_UPGRADE		= MgrWnd.GetNewWindowID();
	private int			ID_BTN_HOMEBASE_UPGRADE_CANCEL= MgrWnd.GetNewWindowID();
	private int			ID_WND_DOCK					= MgrWnd.GetNewWindowID();



	/// <summary>
	/// Position of the detail child inside this window. Y_CHILD (23) is also the command type that
	/// the child-window handlers below react to.
	/// </summary>
	private const int		X_CHILD				= 87;
	private const int		Y_CHILD				= 23;

	/// <summary>
	/// Three button slots on one row at y 394: left (56), middle (224) and right (390). Layouts
	/// with a single button use the middle or right slot.
	/// </summary>
	private const int		BTN_X_1				= 56;
	private const int		BTN_X_2				= 224;
	private const int		BTN_X_3				= 390;
	private const int		BTN_Y				= 394;




	////////////////////////////////////////////////////////// override
	void Start()
	{
		base.Start();

	}
	
	void Update()
	{
		base.Update();

	}

	public override void OnCreate()
	{
		GVSPItemHomebaseFacilityInfo	cSP;
	
		// With no parameter, only base.OnCreate runs, so no child window, buttons or command
		// handlers are set up.
		cSP = GetParam<GVSPItemHomebaseFacilityInfo>();
		
		if(cSP == null)
		{
			base.OnCreate();
			return;
		}
		
		// m_eType must be set here, because the choice of use-button handler further down reads
		// it.
		m_eType = cSP.FACILITY_TYPE;

		MgrWnd.CreateWindow<GVChildHomebaseFacilityDetail>( new InfoWnd( ID_CHILD_DETAL , X_CHILD , Y_CHILD , 
					GVChildHomebaseFacilityDetail.CalcWidth() , GVChildHomebaseFacilityDetail.CalcHeight() , this )
		{ PARAM = cSP });

		

		// INVALID type takes the homebase path. A RELOCATE status gets only the relocate button;
		// any other status gets the homebase upgrade/cancel/update buttons.
		if(cSP.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.INVALID)
		{
			if(cSP.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.RELOCATE)
			{
				MakeButtonHomebaseRelocate();
			}else
			{
				MakeButtonHomebase();
			}
		}else
		if(IsSubHomebase(cSP.FACILITY_TYPE))
		{
			MakeButtonsSubHomebase(cSP.FACILITY_STATUS);
		}else
		{
			MakeButtonsFacility(cSP.FACILITY_STATUS);
		}

		// These registrations run for every type, even when the matching button or window was
		// never created.
		RegCommand( ID_BTN_HOMEBASE_RELOCATE			, FUNC_BTN_HOMEBASE_RELOCATE );
		RegCommand( ID_BTN_HOMEBASE_UPGRADE				, FUNC_BTN_HOMEBASE_UPGRADE );
		RegCommand( ID_BTN_HOMEBASE_UPGRADE_CANCEL		, FUNC_BTN_HOMEBASE_UPGRADE_CANCEL );
		RegCommand( ID_CHILD_DETAL						, FUNC_CHILD_DETAIL	);
		
		RegCommand( ID_WND_FACILITY_USE		, FUNC_WND_FACILITY_USE	);
		RegCommand( ID_WND_RECIPE			, FUNC_WND_RECIPE );
		RegCommand( ID_WND_RECIPE_DETAIL	, FUNC_WND_RECIPE_DETAIL );
		RegCommand( ID_WND_DOCK				, FUNC_WND_DOCK );
	

		// The same use-button ID is bound to exactly one handler: FACTORY opens recipes, DOCK
		// opens part upgrade, and every other type opens the generic use menu.
		if(m_eType == E_HOMEBASE_FACILITY_TYPE.FACTORY)
		{
			RegCommand( ID_BTN_FACILITY_USE	, FUNC_BTN_FACILITY_USE_FACTORY );
		}else
		if(m_eType == E_HOMEBASE_FACILITY_TYPE.DOCK)
		{
			RegCommand( ID_BTN_FACILITY_USE , FUNC_BTN_FACILITY_USE_DOCK );
		}else
		{
			RegCommand( ID_BTN_FACILITY_USE	, FUNC_BTN_FACILITY_USE );
		}


		// Replaces the guide message of the footer window registered under ID 16.
		GVWndFooter		cWndFooter = MgrWnd.Find(16) as GVWndFooter;
		cWndFooter.ChangeGuideMsg(  MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_EQUIP_02 ) );


		
		// base.OnCreate runs last, after the child window, buttons and handlers exist.
		base.OnCreate();
	}


	/// <summary>
	/// Creates buttons for a normal facility, one branch per status; any status not listed creates
	/// no buttons. READY fills all three slots: level-down on the left, use in the middle, and
	/// extend on the right.
	/// </summary>
	protected void MakeButtonsFacility( GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS eStatus)
	{
		if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING)
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_EXTEND_STOP );
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_FACILITY_UPGRADE_CANCEL	, BTN_X_3	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );
		}else
		if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY)
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_LV_DOWN );
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_FACILITY_DESTROY	, BTN_X_1	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );
	
			strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_FUNCTION );
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_FACILITY_USE	, BTN_X_2	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );

			strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_EXTEND );
			GVWndComBtn cWnd = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_FACILITY_UPGRADE		, BTN_X_3	, BTN_Y	, 0 , 0 , this )
			{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes )  } );

			// The extend button is still created when upgrading is not allowed; it is only
			// disabled, as IsEnableExecButton_Facility decides.
			cWnd.SetEnable( IsEnableExecButton_Facility() , true );
		}else
		if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE)
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONFIRM );
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_UPDATE, BTN_X_2	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );
		}else
		if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.WORKING)
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_FUNCTION );
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_FACILITY_USE	, BTN_X_2	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );
		}
	}


	/// <summary>
	/// Sub-homebase types get the same layout as facilities but without level-down or use buttons,
	/// and a WORKING status creates no buttons at all.
	/// </summary>
	protected void MakeButtonsSubHomebase( GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS eStatus)
	{
		if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING)
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_EXTEND_STOP );
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_FACILITY_UPGRADE_CANCEL	, BTN_X_3	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );
		}else
		if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY)
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_EXTEND );
			GVWndComBtn cWnd = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_FACILITY_UPGRADE	, BTN_X_3	, BTN_Y	, 0 , 0 , this )
			{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes )  } );
			cWnd.SetEnable( IsEnableExecButton_Facility() , true );
		}else
		if(eStatus == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE)
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONFIRM );
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_UPDATE, BTN_X_2	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );
		}
	}



	/// <summary>
	/// The parameter is read again without a null check; this is only reached after OnCreate has
	/// returned early on a null parameter.
	/// </summary>
	protected void MakeButtonHomebase()
	{
        GVSPItemHomebaseFacilityInfo	cSP = GetParam<GVSPItemHomebaseFacilityInfo>();

		if(cSP.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY)
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DO_EXTEND);
            // Homebase buttons use the ID_BTN_HOMEBASE_* IDs, so the homebase handlers registered
            // in OnCreate handle them instead of the facility ones.
            GVWndComBtn cWnd = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_HOMEBASE_UPGRADE, BTN_X_3, BTN_Y, 0, 0, this)
                { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMes)});

            cWnd.SetEnable(IsEnableExecButton_Homebase(), true);
        }else
        if(cSP.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING)
        {
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXTEND_STOP);
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_HOMEBASE_UPGRADE_CANCEL	, BTN_X_3, BTN_Y, 0, 0, this ){ PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMes ) } );
        }else
		if(cSP.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE)
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONFIRM );
			GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_UPDATE, BTN_X_2	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );
		}


	}

	protected void MakeButtonHomebaseRelocate()
	{
		string strMes = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_MOVE_FIRM );
		GVWndComBtn cWnd = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_HOMEBASE_RELOCATE, BTN_X_2	, BTN_Y	, 0 , 0 , this )
		{ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) });

		// Only this creation result is null-checked before the enable state is applied.
		if(cWnd != null)
		{
			cWnd.SetEnable( IsEnableExecButton_HomebaseRelocate() , true );
		}
	}






	/// <summary>
	/// Command type 0 is the case handled for button presses here. This window hides itself while
	/// the use menu is open, and FUNC_WND_FACILITY_USE later restores it.
	/// </summary>
	protected bool FUNC_BTN_FACILITY_USE(int _type , object _param )
	{
		if(_type == 0)
		{
			Hide();

			// Menu position is an offset of (-180, -100) given together with this window as the
			// InfoWnd owner.
			int		iX = -180;
			int		iY = -100;
			int		iW = GVWndHomebaseMenuBase.CalcWidth();
			int		iH = GVWndHomebaseMenuBase.CalcHeight();
			MgrWnd.CreateWindow<GVWndHomebaseFacilityUseMenu>( 
				new InfoWnd( ID_WND_FACILITY_USE	, iX	, iY	, iW , iH , this ){ PARAM = (int)m_eType } );

			return true;
		}

		return false;
	}


	/// <summary>
	/// When the use menu reports back with Y_CHILD, the menu is destroyed and this window is shown
	/// again.
	/// </summary>
	protected bool FUNC_WND_FACILITY_USE( int _type , object _param )
	{
		if( _type == Y_CHILD)
		{
			MgrWnd.FindDestroy( this.ID_WND_FACILITY_USE );
			Show();
			return true;
		}

		return false;
	}

	protected bool FUNC_BTN_FACILITY_USE_FACTORY(int _type , object _param )
	{
		if(_type == 0)
		{
			// A missing parameter still counts as handled (returns true), but this window stays
			// visible.
			GVSPItemHomebaseFacilityInfo	cSP = GetParam<GVSPItemHomebaseFacilityInfo>();
			if(cSP == null) return true;

			Hide();
		
			if(cSP.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.WORKING)
			{
				// While the factory is WORKING, the currently working recipe ID is passed in, and
				// the recipe detail opens directly at (0, 15) with an expand animation.
				int	iPlanetID = MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_RECIPE_ID;
				GVSPItemHomebaseFacilityFactoryRecipe	cRecipe = new GVSPItemHomebaseFacilityFactoryRecipe( 0 , iPlanetID , GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.FACILITY_DETAIL );

				int		posX = 0;
				int		posY = 15;
				int 	sizeX	= GVWndHomebaseFacilityFactoryRecipe.CalcWidth();
				int 	sizeY	= GVWndHomebaseFacilityFactoryRecipe.CalcHeight();

				MgrWnd.CreateWindow<GVWndHomebaseFacilityFactoryRecipe>( new InfoWnd(ID_WND_RECIPE_DETAIL	, posX	, posY	, sizeX , sizeY	, this)
					{ PARAM = cRecipe , ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND } );

			}else
			{
				// The recipe selection window is kept hidden rather than destroyed, so a second
				// press shows the existing one instead of creating another under the same ID.
				WndBase		cWnd = MgrWnd.Find( ID_WND_RECIPE );
				if(cWnd != null)
				{
					cWnd.Show();
					return true;
				}

				int 	sizeX	= GVWndHomebaseFacilityFactoryRecipeSelect.CalcWidth();
				int 	sizeY	= GVWndHomebaseFacilityFactoryRecipeSelect.CalcHeight();
	
				MgrWnd.CreateWindow<GVWndHomebaseFacilityFactoryRecipeSelect>( 
					new InfoWndC( ID_WND_RECIPE	, 0	, 0	, sizeX , sizeY	, this)
						{ ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND , PARAM = 2 } );
			}

			return true;
		}

		return false;
	}

	protected bool FUNC_BTN_FACILITY_USE_DOCK(int _type , object _param )
	{
		if(_type == 0)
		{
			GVSPItemHomebaseFacilityInfo	cSP = GetParam<GVSPItemHomebaseFacilityInfo>();
			if(cSP == null) return true;

			Hide();
		
			// A dock window that already exists is shown again instead of being created twice
			// under ID_WND_DOCK.
			WndBase		cWnd = MgrWnd.Find( ID_WND_DOCK );
			if(cWnd != null)
			{
				cWnd.Show();
				return true;
			}


			int 	sizeX	= GVWndHomebaseDockPartUpgrade.CalcWidth();
			int 	sizeY	= GVWndHomebaseDockPartUpgrade.CalcHeight();
	
			InfoWnd	cInfo = new InfoWndC( ID_WND_DOCK	, 0	, 0	, sizeX , sizeY	, this);
			MgrWnd.CreateWindow<GVWndHomebaseDockPartUpgrade>( cInfo );

			return true;
		}

		return false;
	}



	/// <summary>
	/// On Y_CHILD from the recipe selection, this window comes back, the selection is hidden for
	/// reuse, and any recipe detail window is destroyed.
	/// </summary>
	protected bool FUNC_WND_RECIPE( int _type , object _param )
	{
		if( _type == Y_CHILD)
		{
			Show();
			
			WndBase		cWnd = MgrWnd.Find( ID_WND_RECIPE );
			if(cWnd != null)
			{
				cWnd.Hide();
			}

			MgrWnd.FindDestroy(ID_WND_RECIPE_DETAIL);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Handles Y_CHILD from the recipe detail window exactly as the selection handler does: show
	/// this window, hide the selection, destroy the detail.
	/// </summary>
	protected bool FUNC_WND_RECIPE_DETAIL( int _type , object _param )
	{
		if( _type == Y_CHILD)
		{
			Show();
			
			WndBase		cWnd = MgrWnd.Find( ID_WND_RECIPE );
			if(cWnd != null)
			{
				cWnd.Hide();
			}

			MgrWnd.FindDestroy(ID_WND_RECIPE_DETAIL);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Unlike the recipe windows, the dock window is destroyed on Y_CHILD rather than hidden, so
	/// the next use press builds a new one.
	/// </summary>
	protected bool FUNC_WND_DOCK( int _type , object _param )
	{
		if( _type == Y_CHILD)
		{
			Show();

			WndBase		cWnd = MgrWnd.Find( ID_WND_DOCK );
			if(cWnd != null)
			{
				cWnd.Destroy();
			}

			MgrWnd.FindDestroy(ID_WND_DOCK);

			// Forwards the same Y_CHILD command and parameter to this window's own ID, so whatever
			// is registered for ID handles it next.
			PostCommand( ID , Y_CHILD , _param );
			return true;
		}

		return false;
	}

	protected bool FUNC_BTN_HOMEBASE_RELOCATE( int _type , object _param )
	{
		if(_type == 0)
		{
			// The relocate target is the point the fleet currently sits at. If that point has no
			// fix data, the press is consumed and no dialog opens.
			S_FIX_POINT	cPoint = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
			if(cPoint == null) return true;

            string msg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_MOVE_FIRM_YN, cPoint.GetBaseName());
            // The dialog carries the point's POINT_BASE_ID as its value; CB_CONFIRM_RELOCATE casts
            // its parameter to int and sends it.
            GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, msg, DefsCol.UI, cPoint.POINT_BASE_ID),
				CB_CONFIRM_RELOCATE , null ,false , true );

            return true;
		}

		return false;
	}


	/// <summary>
	/// Sends RELOCATE with a single VALUE entry. The (int) cast throws unless _param is a boxed
	/// int.
	/// </summary>
	protected void CB_CONFIRM_RELOCATE( object _param )
	{
		S_SEND_HOMEBASE_ACTION_DATA	sendData = new S_SEND_HOMEBASE_ACTION_DATA();
		sendData.ACTION_TYPE = (int)E_HOMEBASE_ACTION_TYPE.RELOCATE;
		sendData.VALUE = new int[1];
		sendData.VALUE[0] = (int)_param;
		MgrGVProtcol.Send(  E_PROTO.HOMEBASE_ACTION, sendData );
	}


	protected bool FUNC_BTN_HOMEBASE_UPGRADE( int _type , object _param )
	{
		if(_type == 0)
		{
			// If the homebase is already extending or any facility is building, only a confirm
			// message appears and no upgrade request can be made.
			if(MgrGVPlayer.HOMEBASE.IsExtensionStatusHomebase() || MgrGVPlayer.HOMEBASE.IsExistBuildingFacility())
			{
				string msg = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_BUILDING );
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI, _param)
					, CB_CONFIRM , null ,false , true );

				return true;
			}


			GVSPItemHomebaseFacilityInfo	cSP;
	
			cSP = GetParam<GVSPItemHomebaseFacilityInfo>();
			// The target level is the current one plus one; for example, FACILITY_LEVEL 3 looks up
			// fix data for level 4. If that level has no data, the press is consumed silently and
			// no dialog opens.
			int iNextLv = cSP.FACILITY_LEVEL+1;

			S_FIX_HOMEBASE	cFix = MgrGVFix.GetArrayHomebase().FindByLv( iNextLv );
			if(cFix == null) return true;
				
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_YN, iNextLv);

			GVWndYesNo.Create(new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES , strMes , DefsCol.UI , _param )
			    		, CB_UPGRADE_HOMEBASE_Y , null ,false , true );
			return true;
		}


		return false;
	}


	/// <summary>
	/// The EXTENSION request carries only the action type and no VALUE array.
	/// </summary>
	protected void CB_UPGRADE_HOMEBASE_Y( object _param )
	{
		S_SEND_HOMEBASE_ACTION_DATA	sendData = new S_SEND_HOMEBASE_ACTION_DATA();
		sendData.ACTION_TYPE = (int)E_HOMEBASE_ACTION_TYPE.EXTENSION;
		MgrGVProtcol.Send(  E_PROTO.HOMEBASE_ACTION, sendData );

	}

	/// <summary>
	/// Cancel always asks for confirmation first, and only the yes callback sends EXTENSION_CANCEL.
	/// </summary>
	protected bool FUNC_BTN_HOMEBASE_UPGRADE_CANCEL( int _type , object _param )
	{
		if(_type == 0)
		{
            string strMes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_CANCEL);
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI, _param)
				, CB_UPGRADE_CANCEL_HOMEBASE_Y , null ,false , true );

			return true;
		}

		return false;
	}


	protected void CB_UPGRADE_CANCEL_HOMEBASE_Y( object _param )
	{
		S_SEND_HOMEBASE_ACTION_DATA	sendData = new S_SEND_HOMEBASE_ACTION_DATA();
		sendData.ACTION_TYPE = (int)E_HOMEBASE_ACTION_TYPE.EXTENSION_CANCEL;
		MgrGVProtcol.Send(  E_PROTO.HOMEBASE_ACTION, sendData );
	}


	/// <summary>
	/// The detail child sends Y_CHILD. Only a BUILDING facility whose UPDATE_END_DATE lies before
	/// the server time reacts; every other case returns false.
	/// </summary>
	protected bool FUNC_CHILD_DETAIL(int _type , object _param )
	{
		if(_type == Y_CHILD)
		{
			GVSPItemHomebaseFacilityInfo	cSP;
			cSP = GetParam<GVSPItemHomebaseFacilityInfo>();
			if(cSP == null) return false;
	
			if(cSP.FACILITY_STATUS != GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) return false;

			// DateTime.Parse throws if UPDATE_END_DATE is not a parseable date string.
			System.DateTime		cTime = System.DateTime.Parse( cSP.UPDATE_END_DATE );
			if(cTime < MgrGVPlayer.SYSTEM.SERVER_TIME)
			{
				// The shared parameter object's status is changed in place, so later reads of
				// GetParam see NEED_UPDATE.
				cSP.FACILITY_STATUS = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE;

				// The cancel button to disable depends on which path created it: the homebase path
				// (INVALID type) used ID_BTN_HOMEBASE_UPGRADE_CANCEL, and facilities used
				// ID_BTN_FACILITY_UPGRADE_CANCEL.
				int			iOldBtnID = ID_BTN_FACILITY_UPGRADE_CANCEL;
				if(cSP.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.INVALID)
				{
					iOldBtnID = ID_BTN_HOMEBASE_UPGRADE_CANCEL;
				}

				WndBase	cWnd = MgrWnd.Find( iOldBtnID );
				if(cWnd != null)
				{
					cWnd.SetEnable( false , true );
				}

                string strMes = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CONFIRM);
				// The update button goes in the middle slot. The disabled cancel button stays in
				// the right slot.
				GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_UPDATE, BTN_X_2	, BTN_Y	, 0 , 0 , this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , strMes ) } );
				return true;
			}

		}

		return false;
	}


	/// <summary>
	/// Only PAVILION counts as a sub-homebase; every other type returns false.
	/// </summary>
	protected bool IsSubHomebase( E_HOMEBASE_FACILITY_TYPE _eType )
	{
		switch(_eType)
		{
		case E_HOMEBASE_FACILITY_TYPE.PAVILION:	return true;
		}
		return false;
	}

}
