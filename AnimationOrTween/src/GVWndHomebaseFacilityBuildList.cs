/*
 * Builds a facility-build screen from two child windows, a list of buildable facilities padded to
 * five rows and a detail panel for the selected entry, plus a quit button. MakeContents runs from
 * both OnCreate and Rebuild. It destroys and recreates both children, takes the item list from the
 * window parameter or builds it from the player's homebase build list, and writes the padded list
 * into m_infoInit.PARAM. Selecting a row reaches FUNC_CHILD_FACILITY_LIST, which rebuilds the
 * detail panel for that facility's ID through CreateFacilityInfo.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndHomebaseFacilityBuildList : WndBase
{
	public enum E_COM
	{
		INVALID	 = 22
	   ,CLOSE
	}
	const int X_LIST	= 48;
	const int X_INFO	= 436;
	const int Y_LIST	= 18;
	const int Y_INFO	= Y_LIST;
	/// <summary>
	/// Used both as the list's visible row count and as the length the item list is padded to.
	/// </summary>
	const int NUM_FACILITY = 5;
	/// <summary>
	/// UpdateGuideMsg picks the report guide text only while this is true.
	/// </summary>
	bool m_bExistComplete = false;

	int ID_CHILD_FACILITY_LIST			= MgrWnd.GetNewWindowID();
	int ID_CHILD_FACILITY_INFO			= MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE					= MgrWnd.GetNewWindowID();

	public GVWndHomebaseFacilityBuildList()
	{
	}
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		base.Update ();
	}
	// Create events.
	public override void OnCreate()
	{
		MakeContents();
		int posX = 480;// 765 - 285;
		int posY = 389;
		string functionStr = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_QUIT);
		GVWPComBtn info_Close = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, functionStr );
		GVWndComBtn.CreateFunc( new InfoWnd( this.ID_BTN_CLOSE, posX, posY, 0,0, this ) { PARAM = info_Close } );

		// command func registration.
		RegCommand( ID_CHILD_FACILITY_LIST	, new WndBase.CmdTable( this.FUNC_CHILD_FACILITY_LIST ) );
		RegCommand( ID_CHILD_FACILITY_INFO	, new WndBase.CmdTable( this.FUNC_CHILD_FACILITY_INFO ) );
		RegCommand( ID_BTN_CLOSE			, new WndBase.CmdTable( this.FUNC_BTN_CLOSE ) );

		GVWndFooter Footer = MgrWnd.Find( 16 ) as GVWndFooter;
		Footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_EQUIP_03));

		base.OnCreate();
	}
	//***********************************************
	// rebuild.
	//***********************************************
	public override void Rebuild()
	{
		MakeContents();
		base.Rebuild ();
	}

	//***********************************************
	// create window
	//***********************************************
	public static int CalcWidth()
	{
		return 891;// 765 + 126;
	}
	public static int CalcHeight()
	{
		return 450;
	}
	public void MakeContents()
	{
		// Both children are removed first, so each call starts with neither child present.
		MgrWnd.FindDestroy(ID_CHILD_FACILITY_LIST);
		MgrWnd.FindDestroy(ID_CHILD_FACILITY_INFO);

		UpdateGuideMsg();

		List<GVSPItemHomebaseFacilityBuild> itemList = GetParam<List<GVSPItemHomebaseFacilityBuild>>();
		// A null or empty parameter makes the list come from GetFacilityBuildList, with item IDs
		// numbered 0, 1, 2 in order.
		if( itemList == null || itemList.Count == 0 )
		{
			itemList = new List<GVSPItemHomebaseFacilityBuild>();
			List<S_FIX_HOMEBASE_FACILITY> buildList = new List<S_FIX_HOMEBASE_FACILITY>();
			MgrGVPlayer.HOMEBASE.GetFacilityBuildList( ref buildList );
			int id = 0;
			for (int i = 0; i < buildList.Count; i++)
			{
				GVSPItemHomebaseFacilityBuild facility = new GVSPItemHomebaseFacilityBuild( id++, buildList[i] );
				itemList.Add( facility );
			}
		}
		// Pads the list with disabled empty items up to NUM_FACILITY: 3 facilities get 2 padding
		// rows, while 7 facilities get none.
		for (int i = itemList.Count; i < NUM_FACILITY; i++)
		{
			GVSPItemHomebaseFacilityBuild item = new GVSPItemHomebaseFacilityBuild(0,null);
			item.SetEnable(false);
			itemList.Add( item );
		}
		m_infoInit.PARAM = itemList;

		GVChildListHomebaseFacilityBuild t_list = MgrWnd.CreateWindow<GVChildListHomebaseFacilityBuild>( new InfoWnd( ID_CHILD_FACILITY_LIST, X_LIST, Y_LIST, GVChildListHomebaseFacilityBuild.CalcWidth(), GVChildListHomebaseFacilityBuild.CalcHeight(NUM_FACILITY), this ) { PARAM = new GVSPListHomebaseFacilityBuild(NUM_FACILITY, itemList.Count, itemList ) } );
		
		// An argument of 0 makes CreateFacilityInfo select the first row.
		CreateFacilityInfo(0);
	}
	protected void CreateFacilityInfo( int nFixID )
	{
		MgrWnd.FindDestroy(ID_CHILD_FACILITY_INFO);
		GVChildListHomebaseFacilityBuild childList = MgrWnd.Find(ID_CHILD_FACILITY_LIST) as GVChildListHomebaseFacilityBuild;
		if( childList == null )
		{
			return;
		}
		int checkFixID = nFixID;
		// 0 stands for "no choice yet", so the first row's fix ID is used; Check then marks the
		// resolved row in the list.
		if( nFixID == 0 )
		{
			GVSelItemHomebaseFacilityBuild defaultItem = childList.GetItem(0) as GVSelItemHomebaseFacilityBuild;
			checkFixID = defaultItem.GetFixID();
		}
		childList.Check(checkFixID);


		// The detail panel receives the ID both through its init parameter and through SetParam.
		GVChildHomebaseFacilityBuildDetail t_info = MgrWnd.CreateWindow<GVChildHomebaseFacilityBuildDetail>( new InfoWnd( ID_CHILD_FACILITY_INFO, X_INFO, Y_INFO, GVChildHomebaseFacilityBuildDetail.CalcWidth(), GVChildHomebaseFacilityBuildDetail.CalcHeight(), this ) { PARAM = new GVCPHomebaseFacilityBuildDetail(checkFixID) } );
		if( t_info != null )
		{
			t_info.SetParam( checkFixID );
		}
	}
	protected void UpdateGuideMsg()
	{
		GVWndFooter Footer = MgrWnd.Find( 16 ) as GVWndFooter;
		string message = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_EQUIP_03);
		if( m_bExistComplete )
		{
			message = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUESTLIST_GUIDE_WITH_REPORT);
		}
		Footer.ChangeGuideMsg( message );
	}


	//-------------------------------------------
	// command handler
	//-------------------------------------------
	protected bool FUNC_CHILD_FACILITY_LIST( int _type,object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.LIST_SELECT )
		{
			// The selected item's FACILITY.ID drives the detail panel; an ID of 0 would select the
			// first row instead.
			GVSPItemHomebaseFacilityBuild t_info = (GVSPItemHomebaseFacilityBuild)_param;

			CreateFacilityInfo( t_info.FACILITY.ID );
			return( true );
		}

		return( false );
	}
	/// <summary>
	/// Reports every command from the detail panel as unhandled.
	/// </summary>
	protected bool FUNC_CHILD_FACILITY_INFO( int _type,object _param )
	{
		return( false );
	}
	protected bool FUNC_BTN_CLOSE( int _type,object _param )
	{
		if( _type == ((int)E_COMMAND_TYPE.COMMAND) )
		{
			PostCommand( this.m_nID,(int)E_COM.CLOSE,_param );
			return( true );
		}
		return( false );
	}
}
