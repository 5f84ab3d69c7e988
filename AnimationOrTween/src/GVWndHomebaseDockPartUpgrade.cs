/*
 * Lets the player put one ship part in a base slot and up to three parts in material slots, then
 * pay silver or jewels to send an upgrade request for them. InitData copies the player's parts
 * with STATE 0 into m_arPlayerParts. m_arBaseParts holds the four slots: index 0 is the base and
 * 1–3 are materials. Clicks and drags on the three grids all reach FUNC_GRID_SWAP, which moves
 * entries between the list and the slot array; RefreshParts then redraws the child windows from
 * both. The upgrade buttons lead through confirmation dialogs to a protocol send, and the server
 * reply resets and rebuilds everything before showing a result panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVWndHomebaseDockPartUpgrade : WndBase
{
	/// <summary>
	/// Size of the possession grid; GetPossessionPartList pads its result to PARTS_COL * PARTS_ROW
	/// = 10 entries so the grid never shows fewer than ten cells.
	/// </summary>
	private const int PARTS_COL = 5;
	private const int PARTS_ROW = 2;
	
	/// <summary>
	/// Layout positions handed to the labels, buttons and child windows created with this window as
	/// parent.
	/// </summary>
	private const int X_TITLE = 33;
	private const int Y_TITLE = 24;
	
	private const int X_POSSESS_PARTS = 33;
	private const int Y_POSSESS_PARTS = 208;
	
	private const int X_FILTER = 33;
	private const int Y_FILTER = 149;
	
	private const int X_BASE_PARTS = 280;
	private const int Y_BASE_PARTS = 44;
	
	private const int X_UPGRADE_GOLD = 570;
	private const int Y_UPGRADE_GOLD = 380;
	
	private const int X_UPGRADE_JEWEL = 730;
	private const int Y_UPGRADE_JEWEL = 380;
	
	
	/// <summary>
	/// CLOSE follows INVALID and so equals 23; FUNC_RETURN posts it under this window's own ID.
	/// </summary>
	public enum E_COM
	{
		INVALID = 22,
		CLOSE,
	}

	/// <summary>
	/// Each ID is drawn from MgrWnd when the window is constructed. Each is used both to find or
	/// destroy the child window and, in OnCreate, to register the command handler that receives
	/// that child's commands.
	/// </summary>
	protected int ID_BASE_SLOT = MgrWnd.GetNewWindowID();
	protected int ID_WND_ORG_PART_GRID = MgrWnd.GetNewWindowID();
	protected int ID_WND_ORG_BASE_GRID = MgrWnd.GetNewWindowID();
	protected int ID_WND_ORG_MATERIAL_GRID = MgrWnd.GetNewWindowID();
	
	protected int ID_WND_PARTS_FILTER = MgrWnd.GetNewWindowID();
	protected int ID_MOVE = MgrWnd.GetNewWindowID();
	protected int ID_MOVE_BACK = MgrWnd.GetNewWindowID();
	protected int ID_WND_UPGRADE_INFO = MgrWnd.GetNewWindowID();
	
	protected int ID_BTN_RETURN = MgrWnd.GetNewWindowID();
	
	protected int ID_BTN_UPGRADE_JEWEL = MgrWnd.GetNewWindowID();
	protected int ID_BTN_UPGRADE_GOLD = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Facility whose player-side level is read; that level selects the fixed facility row holding
	/// the rarity cap and the explanation values.
	/// </summary>
	protected E_HOMEBASE_FACILITY_TYPE m_eType = E_HOMEBASE_FACILITY_TYPE.DOCK;
	/// <summary>
	/// Reset to 0 by InitData; a listed part whose UID equals this value is drawn with SELECTED
	/// set.
	/// </summary>
	protected ulong m_nSelectPartUID = 0;

	/// <summary>
	/// Zero keeps every part; a positive value keeps only parts whose fixed KIND equals it, e.g. 3
	/// keeps only KIND 3 parts.
	/// </summary>
	protected int m_nFilterOption = 0;	//0:All

	protected bool m_bPossessionSelected = false;
	
	/// <summary>
	/// Parts the player can still place. An entry is removed when it goes into a slot and added
	/// back when it leaves one. Entries with ID 0 can appear here after a swap with an empty slot,
	/// and GetPossessionPartList skips them.
	/// </summary>
	protected List<S_INFO_SHIP_PART.SHIP_PART> m_arPlayerParts = new List<S_INFO_SHIP_PART.SHIP_PART>();
	/// <summary>
	/// Upgrade slots: index 0 is the base part, 1–3 are materials. An empty slot holds a SHIP_PART
	/// built with its parameterless constructor, and every check here treats UID 0 as empty.
	/// </summary>
	protected S_INFO_SHIP_PART.SHIP_PART[] m_arBaseParts = new S_INFO_SHIP_PART.SHIP_PART[ 4 ];
	
	
	public GVWndHomebaseDockPartUpgrade()
	{
		
	}
	
	public new void Start()
	{
		base.Start();
	}
	
	public new void Update()
	{
		base.Update();
		
		// A capture ID together with a capture parameter means a drag is under way, so the
		// floating icon follows the pointer every frame; it is destroyed once the capture ends.
		if ( MgrWnd.CAPTURE_ID != 0 && MgrWnd.CAPTURE_PARAM != null )
		{
			DrawMoveIcon();
		}
		else
		{
			MgrWnd.FindDestroy( ID_MOVE );
		}
		
		// Also removes the icon once PRE_DESTROY is set, even if a capture is still held.
		if ( PRE_DESTROY == true )
		{
			MgrWnd.FindDestroy( ID_MOVE );
		}
	}
	
	public override void Rebuild()
	{
		base.Rebuild();
	}
	
	public override void OnCreate()
	{
		base.OnCreate();
		
		// The facility level selects the fixed row. EFFECTIVE_VAL[0] and [2] fill the explanation
		// text, and element 0 is the same rarity cap GetPossessionPartList enforces.
		S_INFO_HOMEBASE_FACILITY rInfoFacility = MgrGVPlayer.HOMEBASE.GetFacilityByType( m_eType );
		S_FIX_HOMEBASE_FACILITY rFixFacility = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv( E_HOMEBASE_FACILITY_TYPE.DOCK, rInfoFacility.LV );
		
		// InitData has to run before MakeParts, because MakeParts builds the possession grid from
		// m_arPlayerParts.
		InitData();
		MakeParts();
		
		string sInfo = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_TITLE_03, MgrGVPlayer.HOMEBASE.GetFacilityByType( m_eType ).LV );
		
		InfoWndLbl rInfoWndLbl = new InfoWndLbl( sInfo, DefsCol.UI, X_TITLE, Y_TITLE, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( rInfoWndLbl );
		
		string sExplan = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_EXPLAIN, rFixFacility.EFFECTIVE_VAL[0], rFixFacility.EFFECTIVE_VAL[2] );
		InfoWndLbl rInfoWndLblExplan = new InfoWndLbl( sExplan, DefsCol.UI, X_TITLE, 59, MgrSystem.FS_W16, this );
		rInfoWndLblExplan.PARAM = new GVWPTextArea( 12, -20 );
		GVWndTextArea.CreateFunc( rInfoWndLblExplan );
		
		
		string s1 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_TITLE_01 );
		InfoWndLbl r1 = new InfoWndLbl( s1, DefsCol.UI, X_BASE_PARTS, Y_TITLE, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( r1 );
		
		string s2 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_TITLE_02 );
		InfoWndLbl r2 = new InfoWndLbl( s2, DefsCol.UI, X_UPGRADE_GOLD+10, Y_TITLE, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( r2 );
			
		int nMarginX = 21;
		IWBtnBtnR rBtn = new IWBtnBtnR( ID_BTN_RETURN, nMarginX, -24, -27, 57, 60, this );
		
		MgrWnd.CreateBtn( rBtn );
		
		// Commands are dispatched by sender ID. All three grids share FUNC_GRID_SWAP, which tells
		// them apart by the MODE on the item parameter rather than by the ID.
		RegCommand( ID_BTN_RETURN, new CmdTable( FUNC_RETURN ) );
		RegCommand( ID_WND_PARTS_FILTER, new CmdTable( FUNC_WND_FILTER ) );
		RegCommand( ID_WND_ORG_PART_GRID, new CmdTable( FUNC_GRID_SWAP ) );
		RegCommand( ID_WND_ORG_BASE_GRID, new CmdTable( FUNC_GRID_SWAP ) );
		RegCommand( ID_WND_ORG_MATERIAL_GRID, new CmdTable( FUNC_GRID_SWAP ) );
		RegCommand( ID_BTN_UPGRADE_JEWEL, new CmdTable( FUNC_BTN_UPGRADE_JEWEL ) );
		RegCommand( ID_BTN_UPGRADE_GOLD, new CmdTable( FUNC_BTN_UPGRADE_GOLD ) );

		RegCommand( ID_WND_UPGRADE_INFO, new CmdTable( FUNC_WND_UPGRADE_INFO ) );
		

		// Server replies to SHIP_PARTS_UPGRADE come back through CB_SHIP_PARTS_UPGRADE_S, which
		// rebuilds the whole window from the returned data.
		MgrGVProtcol.RegCallBack( E_PROTO.SHIP_PARTS_UPGRADE, new MgrGVProtcol.CallBackProtocol( CB_SHIP_PARTS_UPGRADE_S ), null );
	}
	
	public static int CalcWidth()
	{
		return MgrSystem.FLEX_PAGE_WIDTH - 50;
	}
	
	public static int CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT + 25;
		
	}
	
	
	protected void MakeParts()
	{
		// Full rebuild: existing children are destroyed before being created again, so calling
		// this twice never leaves duplicate windows under the same ID.
		MgrWnd.FindDestroy( ID_WND_ORG_BASE_GRID );
		MgrWnd.FindDestroy( ID_WND_ORG_PART_GRID );
		MgrWnd.FindDestroy( ID_WND_PARTS_FILTER );
		MgrWnd.FindDestroy( ID_BTN_UPGRADE_GOLD );
		MgrWnd.FindDestroy( ID_BTN_UPGRADE_JEWEL );

		MakeBaseSlot();
		MakeMaterialSlot();
		
		GVWndUtilCombo.CreateShipPartFilter( ID_WND_PARTS_FILTER, X_FILTER, Y_FILTER, this, m_nFilterOption );
		
		MakePossessionParts();
		
				
		string s1 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_BTN_01 );
		GVWndComBtn b1 = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_UPGRADE_GOLD, X_UPGRADE_GOLD, Y_UPGRADE_GOLD, 0, 0, this )
		{
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , s1 ),
		}	);
		
		string s2 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_BTN_02 );
		GVWndComBtn b2 = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_UPGRADE_JEWEL, X_UPGRADE_JEWEL, Y_UPGRADE_JEWEL, 0, 0, this )
		{
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU , s2 ),
		}	);
		
		// Upgrading needs a base part and at least one material. Base UID 0 disables both buttons.
		// A base with slots 1–3 all 0 also disables them. A base with only slot 2 filled leaves
		// them as created. This path only disables; RefreshParts also re-enables.
		if ( m_arBaseParts[ 0 ].UID == 0 || ( m_arBaseParts[ 1 ].UID == 0 && m_arBaseParts[ 2 ].UID == 0 && m_arBaseParts[ 3 ].UID == 0 ) )
		{
			b1.SetEnable( false, true );
			b2.SetEnable( false, true );
		}
	}
	
	protected void InitData()
	{
		m_nSelectPartUID = 0;

		// Appends without clearing first, so any caller that reloads must replace m_arPlayerParts
		// beforehand, as CB_SHIP_PARTS_UPGRADE_S does.
		for ( int i = 0; i < MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY.Count; i++ )
		{
			if ( MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY[ i].STATE == 0 )
			{
				m_arPlayerParts.Add( new S_INFO_SHIP_PART.SHIP_PART( MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY[ i].UID.ID
				                                                   , MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY[ i].FIX_ID
				                                                   , MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY[ i].UPGRADE_BONUS
				                                                   , MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY[ i].UPGRADE_COUNT ) );
			}
		}
	}
	
	protected void RefreshParts()
	{
		// In-place update of the existing windows, so MakeParts must have run first. The slot
		// windows and buttons are looked up by ID and used directly, and the grid is only replaced
		// if it exists.
		MgrWnd.FindDestroy( ID_WND_PARTS_FILTER );
		RefreshBaseSlot();
		RefreshMaterialSlot();
		
		GVWndUtilCombo.CreateShipPartFilter( ID_WND_PARTS_FILTER, X_FILTER, Y_FILTER, this, m_nFilterOption );
		
		RefreshPossesionParts();
		
		WndBase rBtn1 = MgrWnd.Find( ID_BTN_UPGRADE_GOLD );
		WndBase rBtn2 = MgrWnd.Find( ID_BTN_UPGRADE_JEWEL );
		
		if ( m_arBaseParts[ 0 ].UID == 0 || ( m_arBaseParts[ 1 ].UID == 0 && m_arBaseParts[ 2 ].UID == 0 && m_arBaseParts[ 3 ].UID == 0 ) )
		{
			rBtn1.SetEnable( false, true );
			rBtn2.SetEnable( false, true );
		}
		else
		{
			rBtn1.SetEnable( true, true );
			rBtn2.SetEnable( true, true );
		}
	}
	
	/// <summary>
	/// Slot 0 is wrapped in a one-element array. SLOT and MODE are stored on the item because
	/// FUNC_GRID_SWAP reads them back to learn which slot a clicked or dragged item belongs to.
	/// </summary>
	protected void MakeBaseSlot()
	{
		MgrWnd.FindDestroy( ID_WND_ORG_BASE_GRID );
		
		GVSPItemShipPart[] arTemp = new GVSPItemShipPart[ 1 ];
		GVSPItemShipPart rTemp;
		
		rTemp = new GVSPItemShipPart( m_arBaseParts[ 0 ].UID, m_arBaseParts[ 0 ].ID, 0, m_arBaseParts[ 0 ].UPGRADE_BONUS, m_arBaseParts[ 0 ].UPGRADE_COUNT );
		rTemp.SLOT = 0;
		rTemp.MODE = GVChildGridShipPart.E_MODE.BASE_SLOT;
		arTemp[ 0 ] = rTemp;
		
		MgrWnd.CreateWindow<GVChildHomebaseFacilityDockBaseSlot>( new InfoWnd( ID_WND_ORG_BASE_GRID, X_BASE_PARTS, Y_BASE_PARTS, GVChildHomebaseFacilityDockBaseSlot.CalcWidth(), GVChildHomebaseFacilityDockBaseSlot.CalcHeight(), this )
		{
			PARAM = arTemp
		} );
	}
	
	/// <summary>
	/// Builds the same item as MakeBaseSlot but hands it to the existing window's ResetData instead
	/// of creating a new window.
	/// </summary>
	protected void RefreshBaseSlot()
	{
		GVSPItemShipPart[] arTemp = new GVSPItemShipPart[ 1 ];
		GVSPItemShipPart rTemp;
		
		rTemp = new GVSPItemShipPart( m_arBaseParts[ 0 ].UID, m_arBaseParts[ 0 ].ID, 0, m_arBaseParts[ 0 ].UPGRADE_BONUS, m_arBaseParts[ 0 ].UPGRADE_COUNT );
		rTemp.SLOT = 0;
		rTemp.MODE = GVChildGridShipPart.E_MODE.BASE_SLOT;
		arTemp[ 0 ] = rTemp;
		
		GVChildHomebaseFacilityDockBaseSlot rDockBaseSlotObj  = MgrWnd.Find( ID_WND_ORG_BASE_GRID ) as GVChildHomebaseFacilityDockBaseSlot;
		rDockBaseSlotObj.ResetData( arTemp );
	}
	
	protected void MakeMaterialSlot()
	{
		MgrWnd.FindDestroy( ID_WND_ORG_MATERIAL_GRID );

		GVSPItemShipPart[] arTemp = new GVSPItemShipPart[ 3 ];
		GVSPItemShipPart rTemp;

		// Slot indexes 1–3 map to array positions 0–2. SLOT keeps the m_arBaseParts index, so
		// arTemp[1] carries SLOT 2.
		for ( int i = 1; i < 4; i++ )
		{
			rTemp = new GVSPItemShipPart( m_arBaseParts[ i ].UID, m_arBaseParts[ i ].ID, 0, m_arBaseParts[ i ].UPGRADE_BONUS, m_arBaseParts[ i ].UPGRADE_COUNT );
			rTemp.SLOT = i;
			rTemp.MODE = GVChildGridShipPart.E_MODE.MATERIAL_SLOT;
			arTemp[ i-1 ] = rTemp;
		}	
		
		MgrWnd.CreateWindow<GVChildHomebaseFacilityDockMaterialSlot>( new InfoWnd( ID_WND_ORG_MATERIAL_GRID, X_UPGRADE_GOLD+10, Y_BASE_PARTS, GVChildHomebaseFacilityDockMaterialSlot.CalcWidth(), GVChildHomebaseFacilityDockMaterialSlot.CalcHeight(), this )
		{
			PARAM = arTemp,
		} );
	}
	
	/// <summary>
	/// Same items as MakeMaterialSlot, pushed into the existing material window through ResetData.
	/// </summary>
	protected void RefreshMaterialSlot()
	{
		GVSPItemShipPart[] arTemp = new GVSPItemShipPart[ 3 ];
		GVSPItemShipPart rTemp;
		
		for ( int i = 1; i < 4; i++ )
		{
			rTemp = new GVSPItemShipPart( m_arBaseParts[ i ].UID, m_arBaseParts[ i ].ID, 0, m_arBaseParts[ i ].UPGRADE_BONUS, m_arBaseParts[ i ].UPGRADE_COUNT );
			rTemp.SLOT = i;
			rTemp.MODE = GVChildGridShipPart.E_MODE.MATERIAL_SLOT;
			arTemp[ i-1 ] = rTemp;
		}	
		
		GVChildHomebaseFacilityDockMaterialSlot rMaterialSlotObj  = MgrWnd.Find( ID_WND_ORG_MATERIAL_GRID ) as GVChildHomebaseFacilityDockMaterialSlot;
		rMaterialSlotObj.ResetData( arTemp );
	}
	
	protected void MakePossessionParts()
	{
		MakePossessionParts( true );
	}
	
	protected void RefreshPossesionParts()
	{
		MakePossessionParts( false );
	}
	
	/// <summary>
	/// With isCreate true the grid window is destroyed and created fresh at a size computed from
	/// the row count. With false only the content of an existing grid is replaced; if none exists,
	/// nothing happens.
	/// </summary>
	protected void MakePossessionParts( bool isCreate )
	{
		List<GVSPItemShipPart> arParts = GetPossessionPartList();

		// Rows needed at five per row: 12 entries give ceil(2.4) = 3. The padded list has at least
		// ten entries, so this is at least 2.
		int nGridColLen = Mathf.CeilToInt(arParts.Count / 5f);

		GVSPGridShipPart rTemp = new GVSPGridShipPart( PARTS_COL, 5, PARTS_ROW, nGridColLen, arParts );
		rTemp.MODE = GVChildGridShipPart.E_MODE.PART_SLOT;
		
		
		GVChildGridShipPart rGridPartObj = MgrWnd.Find( ID_WND_ORG_PART_GRID ) as GVChildGridShipPart;
		
		if ( rGridPartObj != null && !isCreate )
		{
			rGridPartObj.Replace( rTemp );
		}
		else if ( isCreate == true )
		{
			MgrWnd.FindDestroy( ID_WND_ORG_PART_GRID );

			int nWidth = GVChildGridShipPart.CalcWidth( PARTS_COL, PARTS_ROW, nGridColLen, GVChildGridShipPart.E_MODE.PART_SLOT );
			// Height is computed from the fixed row and column counts, not from nGridColLen, so it
			// does not grow with the part count.
			int nHeight = GVChildGridShipPart.CalcHeight( PARTS_ROW, PARTS_COL, 5, GVChildGridShipPart.E_MODE.PART_SLOT );
			
			MgrWnd.CreateWindow<GVChildGridShipPart>( new InfoWnd( ID_WND_ORG_PART_GRID, X_POSSESS_PARTS, Y_POSSESS_PARTS, nWidth, nHeight, this )
			{
				PARAM = rTemp,
			});

		}
	}
	
	protected List<GVSPItemShipPart> GetPossessionPartList()
	{
		List<GVSPItemShipPart> arReturn = new List<GVSPItemShipPart>();
		
		List<S_INFO_SHIP_PART> arFilterTemp = new List<S_INFO_SHIP_PART>();
		for(int i=0; i<m_arPlayerParts.Count; i++)
		{
			// Skips ID 0 entries; the entry shown is the player's full record found by UID, which
			// supplies STATE and the lock flag.
			if(m_arPlayerParts[i].ID > 0)
			{
				arFilterTemp.Add(MgrGVPlayer.SHIP_PARTS_LIST.Find(m_arPlayerParts[i].UID));
			}
				
		}
		// Parts are ordered by S_INFO_SHIP_PART.OrderBy before filtering, so the grid order comes
		// from that method, not from insertion order in m_arPlayerParts.
		arFilterTemp = S_INFO_SHIP_PART.OrderBy( arFilterTemp );
		
		GVSPItemShipPart rTemp;
		
		for ( int i = 0; i < arFilterTemp.Count; i++ )
		{
			S_FIX_SHIP_PARTS rFixShipParts = MgrGVFix.FindDataShipParts(arFilterTemp[i].FIX_ID);
			// Parts with no fixed data and parts outside the chosen KIND filter are left out of
			// the grid entirely.
			if(rFixShipParts == null)
				continue;
			
			if ( m_nFilterOption > 0 && rFixShipParts.KIND != m_nFilterOption )
			{
				continue;
			}
			
			rTemp = new GVSPItemShipPart( arFilterTemp[ i ].UID, arFilterTemp[ i ].FIX_ID, arFilterTemp[ i ].STATE, arFilterTemp[ i ].UPGRADE_BONUS, arFilterTemp[ i ].UPGRADE_COUNT );
			rTemp.MODE = GVChildGridShipPart.E_MODE.PART_SLOT;
			
			if ( arFilterTemp[ i ].UID == m_nSelectPartUID )
			{
				rTemp.SELECTED = true;
			}

			S_INFO_HOMEBASE_FACILITY rHomebaseFacility = MgrGVPlayer.HOMEBASE.GetFacilityByType( m_eType );
			S_FIX_HOMEBASE_FACILITY rFix = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv( E_HOMEBASE_FACILITY_TYPE.DOCK, rHomebaseFacility.LV );
			// The three checks below keep a part visible but disabled: rarity above the facility's
			// EFFECTIVE_VAL[0], KIND 2, or locked. AddParts1 then refuses such parts. Example: cap
			// 3, rarity 4 is greyed out.
			if ( rFixShipParts.RARITY > rFix.EFFECTIVE_VAL[ 0 ] )
			{
				rTemp.SetEnable( false );
			}
			if(rFixShipParts.KIND == 2)
			{
				rTemp.SetEnable( false );
			}
			if(arFilterTemp[i].IsLock())
			{
				rTemp.SetEnable(false);
			}
			
			
			
			arReturn.Add( rTemp );
		}
		
		// Pads with blank disabled items up to ten: three real parts get seven blanks, and
		// fourteen get none.
		for ( int i = arReturn.Count; i < (PARTS_COL * PARTS_ROW); i++ )
		{
			rTemp = new GVSPItemShipPart();
			rTemp.SetEnable( false );
			arReturn.Add( rTemp );
		}
		
		return arReturn;
	}
	
	protected void DrawMoveIcon()
	{
		// The icon is 64 by 64 and is centred on the pointer by subtracting half its size from the
		// position.
		int nW = 64;
		int nH = 64;
		
		float fHW = nW / 2;
		float fHH = nH / 2;
		
		Vector3 rMousePos = MgrInput.Inst.GetMousePos();
		
		// Clamping keeps the whole icon inside 0–960 by 0–600: a pointer x of 10 becomes 32, so
		// the icon's left edge sits at 0 before the window offset is taken away.
		rMousePos.x = Mathf.Clamp( rMousePos.x, fHW, 960f - fHW );
		rMousePos.y = Mathf.Clamp( rMousePos.y, fHH, 600f - fHH );
		
		Vector3 rTopLeft = GetTopLeft();
		// Converts the pointer position to coordinates relative to this window's top-left, which
		// SetPos and InfoWnd take.
		Vector3 rResult = rMousePos - rTopLeft;
		
		WndBase rWndMove = MgrWnd.Find( ID_MOVE );
		
		// First frame of a drag: creates a frameless holder window plus a GVChildShipPartMove
		// sub-UI showing the captured part. Later frames only move the holder.
		if ( rWndMove == null )
		{
			InfoWnd rInfo = new InfoWnd( ID_MOVE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, ( int ) ( rResult.x - fHW ), ( int ) ( rResult.y - fHH ), nW, nH, this );
			rWndMove = MgrWnd.CreateWindow<WndBase>( rInfo );
			
			GVSPItemShipPart rSrcShipPart = MgrWnd.CAPTURE_PARAM as GVSPItemShipPart;
			MgrWnd.CreateSubUI<GVChildShipPartMove>( new InfoWnd( ID_MOVE_BACK, 0, 0, nW, nH, rWndMove )
			{
				PARAM = rSrcShipPart,
				PARAM_SUBUI = new WndParamSubUI( ( int ) ( rResult.x - fHW ), ( int ) ( rResult.y - fHH ), nW, nH, this, false ),
			}, 2 );
			
		}
		else
		{
			rWndMove.SetPos( new Vector2( rResult.x - fHW, rResult.y - fHH ) );
		}
	}
	
	protected void DropParts()
	{
		// Runs when a drag is released anywhere but a base slot, with the dragged item taken from
		// MgrWnd.CAPTURE_PARAM. A part dragged out of a slot goes back to the player list and the
		// slot is emptied. A part from the grid only causes a grid rebuild, which puts it back in
		// place.
		GVSPItemShipPart rPart = MgrWnd.CAPTURE_PARAM as GVSPItemShipPart;

		if ( rPart.MODE == GVChildGridShipPart.E_MODE.BASE_SLOT )
		{
			// Clears the slot the part came from, using the SLOT index stored on the item when the
			// slot window was built.
			m_arBaseParts[ rPart.SLOT ] = new S_INFO_SHIP_PART.SHIP_PART();
			m_arPlayerParts.Add( new S_INFO_SHIP_PART.SHIP_PART( rPart.UID, rPart.FIX_ID, rPart.UPGRADE_BONUS, rPart.UPGRADE_COUNT ) );
			
			if ( !MgrGVSE.IsPlay( E_SE.SWIPE ) )
			{
				MgrGVSE.Play( E_SE.SWIPE, 1 );
			}
		}
		else if ( rPart.MODE == GVChildGridShipPart.E_MODE.MATERIAL_SLOT )
		{
			m_arBaseParts[ rPart.SLOT ] = new S_INFO_SHIP_PART.SHIP_PART();
			m_arPlayerParts.Add( new S_INFO_SHIP_PART.SHIP_PART( rPart.UID, rPart.FIX_ID, rPart.UPGRADE_BONUS, rPart.UPGRADE_COUNT ) );
			
			if ( !MgrGVSE.IsPlay( E_SE.SWIPE ) )
			{
				MgrGVSE.Play( E_SE.SWIPE, 1 );
			}
		}
		else
		{
			MgrWnd.FindDestroy( ID_WND_ORG_PART_GRID );
			MakePossessionParts();
			return;
		}
		
		RefreshParts();
	}
	
	/// <summary>
	/// Same handling as DropParts for an item passed in directly; FUNC_GRID_SWAP uses it when a
	/// filled base or material slot is clicked.
	/// </summary>
	protected void DropParts1( GVSPItemShipPart rPart )
	{
		if ( rPart.MODE == GVChildGridShipPart.E_MODE.BASE_SLOT )
		{
			m_arBaseParts[ rPart.SLOT ] = new S_INFO_SHIP_PART.SHIP_PART();
			m_arPlayerParts.Add( new S_INFO_SHIP_PART.SHIP_PART( rPart.UID, rPart.FIX_ID, rPart.UPGRADE_BONUS, rPart.UPGRADE_COUNT ) );
	
			if ( !MgrGVSE.IsPlay( E_SE.SWIPE ) )
			{
				MgrGVSE.Play( E_SE.SWIPE, 1 );
			}
		}
		else if ( rPart.MODE == GVChildGridShipPart.E_MODE.MATERIAL_SLOT )
		{
			m_arBaseParts[ rPart.SLOT ] = new S_INFO_SHIP_PART.SHIP_PART();
			m_arPlayerParts.Add( new S_INFO_SHIP_PART.SHIP_PART( rPart.UID, rPart.FIX_ID, rPart.UPGRADE_BONUS, rPart.UPGRADE_COUNT ) );
			
			if ( !MgrGVSE.IsPlay( E_SE.SWIPE ) )
			{
				MgrGVSE.Play( E_SE.SWIPE, 1 );
			}
		}
		else
		{
			MgrWnd.FindDestroy( ID_WND_ORG_PART_GRID );
			MakePossessionParts();
			return;
		}
		
		RefreshParts();
	}
	
	/// <summary>
	/// Puts an enabled grid part into the first empty slot, scanning 0 to 3, so the first pick
	/// becomes the base. Example: slot 0 full, 1 empty, 2 full puts it in slot 1. isInsert stays
	/// true only when no slot was empty; the method then returns false without redrawing. A
	/// disabled part also returns false.
	/// </summary>
	protected bool AddParts1( GVSPItemShipPart rPart )
	{
		if ( rPart.ENABLE == false )
		{
			return false;
		}
		
		if ( rPart.MODE == GVChildGridShipPart.E_MODE.PART_SLOT && rPart.ENABLE == true )
		{
			bool isInsert = true;
			
			for ( int i = 0; i < 4; i++ )
			{
				if ( m_arBaseParts[ i ].UID == 0 )
				{
					m_arBaseParts[ i ] = new S_INFO_SHIP_PART.SHIP_PART( rPart.UID, rPart.FIX_ID, rPart.UPGRADE_BONUS, rPart.UPGRADE_COUNT );
					
					isInsert = false;
					
					break;
				}
			}
			
			if ( isInsert == true )
			{
				return false;
			}
			else
			{
				// Removes the placed part from the available list by UID so it leaves the
				// possession grid on the following refresh.
				S_INFO_SHIP_PART.SHIP_PART rItem = m_arPlayerParts.Find(delegate( S_INFO_SHIP_PART.SHIP_PART rFind )
				{
					return rFind.UID == rPart.UID;
				});
				m_arPlayerParts.Remove(rItem);

				if ( !MgrGVSE.IsPlay( E_SE.SWIPE ) )
				{
					MgrGVSE.Play( E_SE.SWIPE, 1 );
				}
			}
		}
		else
		{
			MgrWnd.FindDestroy( ID_WND_ORG_PART_GRID );
			MakePossessionParts();
		}

		RefreshParts();
		
		return true;
	}
	
	
	protected int GetGoldCost()
	{
		// Silver price by the base part's rarity: rarity 3 reads arCost[2] = 15000. Zero or below
		// costs 0, and above 8 costs 200000, the last entry. The base part must have fixed data,
		// since rTemp is dereferenced.
		int[] arCost = { 5000, 10000, 15000, 20000, 30000, 50000, 100000, 200000 };
		
		int nBaseID = m_arBaseParts[ 0 ].ID;
		S_FIX_SHIP_PARTS rTemp = MgrGVFix.FindDataShipParts( nBaseID );
		
		if ( rTemp.RARITY <= 0 )
		{
			return 0;
		}
		else if ( rTemp.RARITY > 8 )
		{
			return 200000;
		}
		
		return arCost[ rTemp.RARITY - 1 ];
	}
	
	protected int GetJewelCost()
	{
		// Jewel price follows the same rule: rarity 5 reads arCost[4] = 15, zero or below costs 0,
		// and above 8 costs 100.
		int[] arCost = { 3, 5, 8, 10, 15, 25, 50, 100 };
		
		int nBaseID = m_arBaseParts[ 0 ].ID;
		S_FIX_SHIP_PARTS rTemp = MgrGVFix.FindDataShipParts( nBaseID );
		
		if ( rTemp.RARITY <= 0 )
		{
			return 0;
		}
		else if ( rTemp.RARITY > 8 )
		{
			return 100;
		}
		
		return arCost[ rTemp.RARITY - 1 ];
	}
	
	
	#region FUNCTION
	
	private bool FUNC_WND_FILTER( int _type, object _param )
	{
		if ( _type == ( int ) E_COMMAND_TYPE.COMBO_CHANGE )
		{
			// The combo parameter's text must parse as an integer, or int.Parse throws. The new
			// filter then takes effect through a full grid rebuild.
			m_nFilterOption = int.Parse( _param.ToString() );
			
			MakePossessionParts();

			return true;
		}
		
		return false;
	}
	
	private bool FUNC_GRID_SWAP( int _type, object _param )
	{
		switch ( _type )
		{
			case ( int ) E_COMMAND_TYPE.OVER_ON:
			case ( int ) E_COMMAND_TYPE.COMMAND:
	
				// The swipe sound plays only when neither SELECT nor SWIPE is already playing, so
				// quick repeated events don't stack sounds.
				if ( MgrGVSE.IsPlay( E_SE.SELECT ) == false && MgrGVSE.IsPlay( E_SE.SWIPE ) == false )
				{
					MgrGVSE.Play( E_SE.SWIPE, 1 );
				}

				GVSPItemShipPart rPart = _param as GVSPItemShipPart;
				
				// Click or hover on a filled slot takes its part out; on a filled grid cell it
				// places the part. Empty items (UID 0) do nothing.
				if ( rPart.UID > 0 )
				{
					if ( rPart.MODE == GVChildGridShipPart.E_MODE.BASE_SLOT || rPart.MODE == GVChildGridShipPart.E_MODE.MATERIAL_SLOT  )
					{
						DropParts1( rPart );
					}
				}

				if ( rPart.UID > 0 && rPart.MODE == GVChildGridShipPart.E_MODE.PART_SLOT )
				{
					Debug.Log(rPart.UID);
					AddParts1( rPart );
				}

				
				return true;
			
			// A drop onto an item, with the source taken from the capture. Drops within the grid,
			// or from a base slot onto a base slot, are ignored. Material onto material still
			// swaps.
			case ( int ) E_COMMAND_TYPE.RECEIVE:
				
				if ( MgrGVSE.IsPlay( E_SE.SWIPE ) == false )
				{
					MgrGVSE.Play( E_SE.SWIPE, 1 );
				}
				
				GVSPItemShipPart rFromParam = MgrWnd.CAPTURE_PARAM as GVSPItemShipPart;
				GVSPItemShipPart rToParam = _param as GVSPItemShipPart;
				
				if ( rFromParam == null || rToParam == null )
				{
					return true;
				}
				
				if ( rFromParam.MODE == rToParam.MODE && rFromParam.MODE != GVChildGridShipPart.E_MODE.MATERIAL_SLOT )
				{
					return true;
				}
				
				S_FIX_SHIP_PARTS rFixShipParts = MgrGVFix.FindDataShipParts(rFromParam.FIX_ID);
				
				// Grid to slot: the dragged part takes the target slot and leaves the available
				// list, and the slot's previous occupant is added back. An empty occupant is added
				// back with ID 0, which GetPossessionPartList later skips.
				if ( rFromParam.MODE == GVChildGridShipPart.E_MODE.PART_SLOT )
				{
					if ( rFixShipParts == null )
					{
						return false;
					}

					int index = rToParam.SLOT;
						
					ulong nMateUID = m_arBaseParts[ index ].UID;
					int nMateID = m_arBaseParts[ index ].ID;
					int nMateBonus = m_arBaseParts[ index ].UPGRADE_BONUS;
					int nMateCount = m_arBaseParts[ index ].UPGRADE_COUNT;
						
					m_arBaseParts[ index ] = new S_INFO_SHIP_PART.SHIP_PART(rFromParam.UID, rFromParam.FIX_ID, rFromParam.UPGRADE_BONUS, rFromParam.UPGRADE_COUNT );

					S_INFO_SHIP_PART.SHIP_PART rItem = m_arPlayerParts.Find(delegate( S_INFO_SHIP_PART.SHIP_PART rFind )
					{
						return rFind.UID == rFromParam.UID;
					});
					if(rItem.UID > 0)
					{
						m_arPlayerParts.Remove(rItem);
					}
					
					m_arPlayerParts.Add( new S_INFO_SHIP_PART.SHIP_PART(nMateUID, nMateID, nMateBonus, nMateCount) );
					
					RefreshParts();

					return true;
				}
				else if ( rFromParam.MODE != GVChildGridShipPart.E_MODE.PART_SLOT && rToParam.MODE != GVChildGridShipPart.E_MODE.PART_SLOT )
				{
					int toIndex = rToParam.SLOT;
					int fromIndex = rFromParam.SLOT;
					S_INFO_SHIP_PART.SHIP_PART temp = m_arBaseParts[toIndex];
					m_arBaseParts[toIndex] = m_arBaseParts[fromIndex];
					m_arBaseParts[fromIndex] = temp;
					RefreshParts();
				}

				return true;
				
			
			case ( int ) E_COMMAND_TYPE.DRAG_RELEASE:

				// Looks up the window under the pointer by attribute 16. When that window holds a
				// base-slot item, the release only rebuilds the grid. Any other release falls
				// through to DropParts, which empties the source slot if the drag started at a
				// slot.
				WndBase rWallWnd = MgrWnd.FindAttr( MgrInput.Inst.GetMousePos(), 16 );
				
				if ( rWallWnd != null && rWallWnd.PARAM.GetType() == typeof( GVSPItemShipPart ) )
				{
					GVSPItemShipPart rItemPart = rWallWnd.PARAM as GVSPItemShipPart;
		
					if ( rItemPart.MODE == GVChildGridShipPart.E_MODE.BASE_SLOT )
					{
						MgrWnd.FindDestroy( ID_WND_ORG_PART_GRID );
						MakePossessionParts();
						return true;
					}
				}
				
				DropParts();
				return true;
		}

		return false;
	}
	

	private bool FUNC_BTN_UPGRADE_JEWEL( int _type, object _param )
	{
		// Needs fixed data for the base part. The buttons are only enabled with slot 0 filled,
		// which is how this handler is normally reached.
		S_FIX_SHIP_PARTS rFixShipParts = MgrGVFix.FindDataShipParts(m_arBaseParts[ 0 ].ID);

		if ( _type == ( int ) E_COMMAND_TYPE.COMMAND )
		{
			// A base part already upgraded before gets an extra confirmation first. Its yes
			// callback then shows the same cost prompt that fresh parts reach directly.
			if ( m_arBaseParts[ 0 ].UPGRADE_COUNT > 0 )
			{
				string sInfo = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_RETRY, rFixShipParts.NAME );
				
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, sInfo, DefsCol.UI ),
					new WndYesNo.YesNoCallBack( CB_UPGRADE_BONUS_JEWEL_YES ) );
				
				return true;
			}
			
			string s = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_COST_COMFIRM_01, rFixShipParts.NAME, GetJewelCost().ToString() );

			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, s, DefsCol.UI ),
				new WndYesNo.YesNoCallBack( CB_UPGRADE_JEWEL_YES ) );
			
			return true;
		}
		
		return false;
	}
	
	private bool FUNC_BTN_UPGRADE_GOLD( int _type, object _param )
	{
		S_FIX_SHIP_PARTS rFixShipParts = MgrGVFix.FindDataShipParts( m_arBaseParts[ 0 ].ID );

		if ( _type == ( int ) E_COMMAND_TYPE.COMMAND )
		{
			if ( m_arBaseParts[ 0 ].UPGRADE_COUNT > 0 )
			{
				string sInfo = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_RETRY, rFixShipParts.NAME );
				
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, sInfo, DefsCol.UI ),
					new WndYesNo.YesNoCallBack( CB_UPGRADE_BONUS_GOLD_YES ) );
				
				return true;
			}
			
			string s = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_COST_COMFIRM_02, rFixShipParts.NAME, GetGoldCost().ToString() );

			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, s, DefsCol.UI )
				, new WndYesNo.YesNoCallBack( CB_UPGRADE_GOLD_YES ) );
			
			return true;
		}
		
		return false;
	}
	
	#endregion
	
	#region FUNCTION PROTOCOL
	
	/// <summary>
	/// Server reply: refreshes player status and the part list, notifies the status panel, then
	/// replaces both collections before InitData and MakeParts. InitData appends, so the list must
	/// be new. MgrWnd.LockAdd stays in effect until FUNC_WND_UPGRADE_INFO calls LockDel when the
	/// result panel closes.
	/// </summary>
	protected bool CB_SHIP_PARTS_UPGRADE_S( E_PROTO _proto, object _param )
	{
		S_RECV_SHIP_PARTS_UPGRADE_DATA rRecvData = _param as S_RECV_SHIP_PARTS_UPGRADE_DATA;

		MgrGVPlayer.STATUS.Init( rRecvData.GET_PLAYER() );
		MgrGVPlayer.SHIP_PARTS_LIST.Init(rRecvData.GET_SHIP_PARTS() );
		GVWndPlayerStatus.NotifyUpdate();
		
		m_arBaseParts = new S_INFO_SHIP_PART.SHIP_PART[ 4 ];
		m_arPlayerParts = new List<S_INFO_SHIP_PART.SHIP_PART>();
		
		InitData();
		MakeParts();
		
		MgrWnd.LockAdd();
		
		int nWidth = GVWndHomebaseDockPartsUpgradeInfo.CalcWidth();
		int nHeight = GVWndHomebaseDockPartsUpgradeInfo.CalcHeight();
		
		// Centres the result panel in 960 by 600: a width of 400 gives x = 480 - 200 = 280.
		int nMarginX = 480 - nWidth / 2;
		int nMarginY = 300 - nHeight / 2;
		
		MgrWnd.CreateSubUI<GVWndHomebaseDockPartsUpgradeInfo>(
			new InfoWnd( ID_WND_UPGRADE_INFO, nMarginX, nMarginY, nWidth, nHeight, this )
			{
				PARAM = rRecvData,
				PARAM_SUBUI = new WndParamSubUIC( 0, 0, 960, 600 ),
			}, 2 );
		
		return true;

	}
	
	protected bool FUNC_RETURN( int _type, object _param )
	{
		// Only COMMAND closes the window, by posting CLOSE under this window's ID so the owner can
		// close it.
		if ( _type == ( int ) E_COMMAND_TYPE.COMMAND )
		{
			PostCommand( this.ID, ( int ) E_COM.CLOSE, _param );
			return true;
		}
		return false;
	}
	
	protected bool FUNC_WND_UPGRADE_INFO( int _type, object _param )
	{
		// Destroying the result panel and calling LockDel pairs with the LockAdd in
		// CB_SHIP_PARTS_UPGRADE_S.
		if ( _type == ( int ) GVWndHomebaseDockPartsUpgradeInfo.E_COM.CLOSE )
		{			
			MgrWnd.FindDestroy( ID_WND_UPGRADE_INFO );

			MgrWnd.LockDel();

			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Callback for the not-enough-silver notice, which needs no action on confirm.
	/// </summary>
	protected void FUNC_BTN_CONFRIM(object _param)
	{

	}

	/// <summary>
	/// Second step of the retry chain: shows the jewel cost prompt, recomputed from the current
	/// base part.
	/// </summary>
	protected void CB_UPGRADE_BONUS_JEWEL_YES( object _param )
	{
		S_FIX_SHIP_PARTS rFixShipParts = MgrGVFix.FindDataShipParts(m_arBaseParts[ 0 ].ID);

		string s = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_COST_COMFIRM_01, rFixShipParts.NAME, GetJewelCost().ToString() );

		GVWndYesNo.Create(
			new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, s, DefsCol.UI ),
			new WndYesNo.YesNoCallBack( CB_UPGRADE_JEWEL_YES ) );
	}
	
	/// <summary>
	/// Second step of the retry chain for silver, computed the same way as the direct gold prompt.
	/// </summary>
	protected void CB_UPGRADE_BONUS_GOLD_YES( object _param )
	{
		S_FIX_SHIP_PARTS rFixShipParts = MgrGVFix.FindDataShipParts( m_arBaseParts[ 0 ].ID );
		
		string s = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_COST_COMFIRM_02, rFixShipParts.NAME, GetGoldCost().ToString() );
		
		GVWndYesNo.Create(
			new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, s, DefsCol.UI ),
			new WndYesNo.YesNoCallBack( CB_UPGRADE_GOLD_YES ) );
	}

	protected void CB_UPGRADE_JEWEL_YES( object _param )
	{
		// Too few jewels opens a custom dialog whose yes leads to the shop instead of sending the
		// upgrade.
		if(MgrGVPlayer.STATUS.JEWEL_TOTAL < GetJewelCost())
		{
			string s1 = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004 );
			GVWndYesNo.Create(
				new WndParamYesNo( 
				                  WndParamYesNo.E_TYPE.CUSTOM
				                  , s1
				                  , MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001 )
				                  , MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002 )
				                  , DefsCol.UI )
				, new WndYesNo.YesNoCallBack( CB_SHOP_CONFIRM_YES ), null, false, true );
			return;
		}
		
		S_SEND_SHIP_PARTS_UPGRADE_DATA rUpgradePartsData = new S_SEND_SHIP_PARTS_UPGRADE_DATA ();
		int[] arShipPartUID = new int[ 4 ];
		// The request carries all four slot UIDs in slot order, with 0 for each empty material
		// slot.
		for ( int i = 0; i < 4; i++ )
		{
			arShipPartUID[ i ] = ( int ) ( m_arBaseParts[ i ].UID );
		}
		rUpgradePartsData.SHIP_PART_UID = arShipPartUID;
		rUpgradePartsData.UPGRADE_TYPE = 1; // 0 is silver, 1 is jewel

		MgrGVProtcol.Send( E_PROTO.SHIP_PARTS_UPGRADE, rUpgradePartsData );
	}
	
	protected void CB_UPGRADE_GOLD_YES( object _param )
	{
		// Silver is checked against the same GetGoldCost figure shown in the prompt; too little
		// shows an OK-only notice and sends nothing.
		if(MgrGVPlayer.STATUS.SILVER < GetGoldCost())
		{
			string s = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_COST_NG );
			WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, s, DefsCol.UI );
			GVWndYesNo.Create( rParam, new WndYesNo.YesNoCallBack( FUNC_BTN_CONFRIM ), null, false, true );
			return;
		}
		
		S_SEND_SHIP_PARTS_UPGRADE_DATA rUpgradePartsData = new S_SEND_SHIP_PARTS_UPGRADE_DATA ();
		int[] arShipPartUID = new int[ 4 ];
		for ( int i = 0; i < 4; i++ )
		{
			arShipPartUID[ i ] = ( int ) ( m_arBaseParts[ i ].UID );
		}
		rUpgradePartsData.SHIP_PART_UID = arShipPartUID;
		rUpgradePartsData.UPGRADE_TYPE = 0; // 0 is silver, 1 is jewel

		MgrGVProtcol.Send( E_PROTO.SHIP_PARTS_UPGRADE, rUpgradePartsData );
	}
	//SHOP으로 이동
	protected void CB_SHOP_CONFIRM_YES(object _param)
	{
		// Sends the shop-ready request with an empty JSON body.
		MgrGVProtcol.Send( E_PROTO.SHOP_READY, new JSONPack() );
	}
	#endregion
}
