/*
 * Lets the player pick a fleet ship, start a ship skill reset on it, or view that ship's skill
 * probability list. The grid, ship views and buttons are built only when
 * GVChildShipSkillProb.IsEnableCityLevel passes; otherwise a warning dialog posts
 * COM_BACK_TO_REPAIR to the parent. The grid, the detail and model views and the decide button all
 * read the selection from m_rSelectedUID. The decide button hands the UID to the parent with
 * COM_SKILL_RESET_EXEC. The probability button asks the server for data and shows the reply in a
 * modal.
 */
using UnityEngine;

public class GVWndDockyardSkillReset : WndBase {
	const int	COL_NUM				= 2;
	const int	ROW_NUM				= 3;	// グリッド行・列.
	const int	X_GRID				= 25;
	const int	Y_GRID				= 61;
	const int	X_SHIP_INFO			= 314;
	const int	Y_SHIP_INFO			= 19;
	const int	X_SHIP_MODEL		= 672;
	const int	Y_SHIP_MODEL		= 18;
	/// <summary>
	/// Command codes this window posts to its parent through PostCommand with its own ID.
	/// </summary>
	const int	COM_SKILL_RESET_EXEC	= 24;
	const int	COM_BACK_TO_REPAIR		= 25;

	public enum E_COM : int {
		/// <summary>
		/// CLOSE_SHIP_SKILL_PROB follows INVALID, so it equals 23; FUNC_WND_PROB_LIST waits for
		/// this value to close the list.
		/// </summary>
		INVALID = 22,
		CLOSE_SHIP_SKILL_PROB,
	}
	
	/// <summary>
	/// Set by Reflesh. The next Update clears it and rebuilds the buttons, grid and ship info once.
	/// </summary>
	bool m_bInvalidateList;
	/// <summary>
	/// The ship that is shown and acted on. Zero means no selection, and MakeShipList then fills in
	/// the first eligible ship.
	/// </summary>
	S_INFO_UID	m_rSelectedUID = new S_INFO_UID(0);

	int ID_WND_SHIP_INFO	= MgrWnd.GetNewWindowID();
	int ID_WND_SHIP_LIST	= MgrWnd.GetNewWindowID();
	int ID_WND_SHIP_MODEL	= MgrWnd.GetNewWindowID();
	int ID_WND_PROB_LIST	= MgrWnd.GetNewWindowID();
	int ID_BTN_DECIDE		= MgrWnd.GetNewWindowID();
	int ID_BTN_DISP_PROB	= MgrWnd.GetNewWindowID();

	public override void Start() {
		base.Start();
	}

	public override void Update() {
		if( m_bInvalidateList ) {
			m_bInvalidateList	= false;
			MakeParts();
			MakeShipList();
			UpdateShipInfo();
		}
		base.Update ();
	}

	public void Reflesh () {
		m_bInvalidateList = true;
	}

	public override void OnCreate() {
		// The grid, buttons, commands and protocol callback exist only on this branch; the warning
		// branch creates none of them.
		if( GVChildShipSkillProb.IsEnableCityLevel() ) {
			MakeShipList();
			UpdateShipInfo();
			MakeParts();
			RegCommand( ID_WND_SHIP_LIST,			new CmdTable( FUNC_WND_SHIP_LIST ));
			RegCommand( ID_BTN_DECIDE,				new CmdTable( FUNC_BTN_DECIDE ));
			RegCommand( ID_BTN_DISP_PROB,			new CmdTable( FUNC_BTN_DISP_PROB ));
			RegCommand( ID_WND_PROB_LIST,			new CmdTable( FUNC_WND_PROB_LIST ));

			// Both callbacks release the window lock taken in FUNC_BTN_DISP_PROB.
			MgrGVProtcol.RegCallBack( E_PROTO.GET_SHIP_SKILL_PROB, new MgrGVProtcol.CallBackProtocol( CB_GET_SHIP_SKILL_PROB_S ), new MgrGVProtcol.CallBackProtocol( CB_GET_SHIP_SKILL_PROB_F ) );
		} else {
			MakeWarning();
		}
		// The footer is looked up by a fixed window ID and given this screen's guide text.
		GVWndFooter rFooter = MgrWnd.Find(16) as GVWndFooter;
		rFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_GUIDE));
		base.OnCreate();
	}

	public static int	CalcWidth()
	{
		return MgrSystem.FLEX_PAGE_WIDTH;
	}

	public static int	CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT;
	}

	/// ============================================================================================================
	/// 艦船リスト.
	/// ============================================================================================================
	protected void MakeShipList () {
		const int	nIconSize		= 32;

		System.Collections.Generic.List<GVSPItemShip> rlItem	= new System.Collections.Generic.List<GVSPItemShip>();
		foreach( S_INFO_UID rUID in MgrGVPlayer.FLEET.SHIP_ARRAY ) {
			S_INFO_SHIP rInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(rUID);
			if (rInfo == null) continue;
			S_FIX_SHIP_BASE shipBase = MgrGVFix.FindDataShipBase(rInfo.KIND_ID);
			if (shipBase==null) continue;
			// Ships whose size is below 2 are left out; IsEnableSkillReset applies the same rule.
			if (shipBase.SIZE<2) continue;
			// When nothing is selected, the first eligible ship becomes the selection, and the
			// check below marks it selected.
			if (m_rSelectedUID.IsZero()) {
				m_rSelectedUID = rInfo.UID;
			}
			GVSPItemShip		rItem			= new GVSPItemShip( rInfo.KIND_ID, rInfo.UID, nIconSize );
			if (rInfo.UID == m_rSelectedUID) {
				rItem.SELECTED = true;
			}
			rlItem.Add( rItem );
		}

		// With no eligible ship, no grid is created or refreshed, and the warning with the
		// empty-list message is shown.
		if (rlItem.Count==0) {
			MakeWarning(true);
			return;
		}

		const int MAX_GRID_LIST_ITEM = 12;
		// Pads with disabled blanks up to 12 cells: 4 ships get 8 blanks. With more than 12 ships
		// idx is negative, so nothing is added.
		int idx = MAX_GRID_LIST_ITEM-rlItem.Count;
		for (int i = 0; i < idx; ++i) {
			GVSPItemShip	wk	= new GVSPItemShip( 0, new S_INFO_UID(0), nIconSize );
			wk.SetEnable(false);
			rlItem.Add( wk );
		}
		GVChildGridShip	rChild = MgrWnd.Find(ID_WND_SHIP_LIST) as GVChildGridShip;
		// The grid is created once. Later calls pass the new item list to the existing grid, which
		// moves the selection highlight without recreating the grid.
		if( rChild == null ){
			// Items divided by COL_NUM, rounded up: 12 items give 6, and 13 give 7.
			int nCol				= Mathf.CeilToInt( rlItem.Count / (float)COL_NUM );
			int nWidth				= GVChildGridShip.CalcWidth( COL_NUM, ROW_NUM, nCol, nIconSize );
			int nHeight				= GVChildGridShip.CalcHeight( ROW_NUM, COL_NUM, 2, nIconSize );
			InfoWnd					rInfo	= new InfoWnd( ID_WND_SHIP_LIST, X_GRID, Y_GRID, nWidth, nHeight, this );
			GVSPGridShip			rParam	= new GVSPGridShip( COL_NUM, 2, ROW_NUM, nCol, nIconSize, rlItem );
			rInfo.PARAM				= rParam;
			MgrWnd.CreateWindow<GVChildGridShip>( rInfo );
		} else {
			rChild.Refresh( rlItem );
		}
	}

	/// ============================================================================================================
	///  艦船情報.
	/// ============================================================================================================
	protected void UpdateShipInfo () {
		// Both views are destroyed and rebuilt on each call; with no selection they stay absent.
		MgrWnd.FindDestroy( ID_WND_SHIP_INFO );
		MgrWnd.FindDestroy( ID_WND_SHIP_MODEL );

		if( m_rSelectedUID.IsZero() ) return;

		GVCPShipInfo		rParam	= new GVCPShipInfo( GVCPShipInfo.E_MODE.NORMAL, m_rSelectedUID );
		rParam.SetOpenSubInfo(true);
		InfoWnd				rInfo	= new InfoWnd( ID_WND_SHIP_INFO, X_SHIP_INFO, Y_SHIP_INFO, GVChildShipDetail.CalcWidth(), GVChildShipDetail.CalcSellHeight(), this );
		rInfo.PARAM					= rParam;
		MgrWnd.CreateWindow<GVChildShipDetail>( rInfo );

		int nWidth = GVWndShipModel.CalcWidth();
		int nHeight = GVWndShipModel.CalcHeight();
		// The detail view and the model sub UI share one GVCPShipInfo parameter. The model is
		// placed through PARAM_SUBUI while its own position is zero.
		InfoWnd				rInfo2	= new InfoWndR( ID_WND_SHIP_MODEL, 0, 0, nWidth, nHeight, this );
		rInfo2.PARAM					= rParam;
		rInfo2.PARAM_SUBUI				= new WndParamSubUI( X_SHIP_MODEL, Y_SHIP_MODEL, nWidth, nHeight, this );
		MgrWnd.CreateSubUI<GVWndShipModel>( rInfo2, 2 );
	}

	protected void MakeParts () {
		GVWndComBtn	rDecide = MgrWnd.Find<GVWndComBtn>( ID_BTN_DECIDE );
		// Each button is created only once, but the decide button's enable state is recomputed on
		// every call.
		if( rDecide == null ) {
			int x	= GVWndComBtnFlex.ComX( CalcWidth(), E_SYS_BTN.GENERIC_DECO );
			int y	= GVWndComBtnFlex.ComY( CalcHeight() );
			rDecide = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_DECIDE, x, y, 0, 0, this ){ PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_04 ), GVWPComBtnFlex.E_SIZE.SP ) } );
		}
		rDecide.SetEnable( IsEnableSkillReset() );

		GVWndComBtn	rProb = MgrWnd.Find<GVWndComBtn>( ID_BTN_DISP_PROB );
		if( rProb == null ) {
			// Placed one button width to the left of the decide button, on the same row.
			int x	= GVWndComBtnFlex.ComX( CalcWidth(), E_SYS_BTN.GENERIC_DECO ) - GVWPComBtnFlex.WidthBtn( E_SYS_BTN.GENERIC_DECO );
			int y	= GVWndComBtnFlex.ComY( CalcHeight() );
			rProb = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_DISP_PROB, x, y, 0, 0, this ){ PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROBBOTTON ), GVWPComBtnFlex.E_SIZE.SP ) } );
		}
	}

	protected void UpdateDecideBtn () {
		GVWndComBtn	rDecide = MgrWnd.Find<GVWndComBtn>( ID_BTN_DECIDE );
		if( rDecide != null ) {
			rDecide.SetEnable( IsEnableSkillReset() );
		}
	}

	protected void MakeWarning ( bool isEmpty=false ) {
		E_SYS_MES sysMES = E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_05;
		// isEmpty picks the empty-list message used by MakeShipList. The default message is the
		// one OnCreate shows when the city level check fails.
		if (isEmpty) {
			sysMES = E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_06;
		}
		string strMES = MgrGVFix.GetMes(sysMES);
		// Confirm-only dialog; closing it calls FUNC_BACK_TO_REPAIR.
		GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,strMES,DefsCol.UI),FUNC_BACK_TO_REPAIR,null,true,true);
	}

	protected bool IsEnableSkillReset () {
		// Requires the city level check, a selection, an existing ship, its base data, and a size
		// of at least 2, matching the grid filter.
		if (!GVChildShipSkillProb.IsEnableCityLevel()) {
			return false;
		}

		if (m_rSelectedUID.IsZero()) {
			return false;
		}
		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rSelectedUID );
		if( rShip == null ) {
			return false;
		}
		S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase( rShip.KIND_ID );
		if( rShipBase == null ) {
			return false;
		}
		if (rShipBase.SIZE<2) {
			return false;
		}
		return true;
	}

	protected int GetShipSkillProbability () {
		int nSkillProb = 0;
		if (m_rSelectedUID.IsZero()) {
			return nSkillProb;
		}
		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rSelectedUID );
		if (rShip==null) {
			return nSkillProb;
		}
		S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase( rShip.KIND_ID );
		if( rShipBase == null ) {
			return nSkillProb;
		}
		S_INFO_POINT_BASE	rPointBase	= MgrGVPlayer.POINT_BASE_LIST.FindFromPoint(MgrGVPlayer.FLEET.POINT_ID);
		if( rPointBase.CITY_LV < 15 ) {
			return nSkillProb;
		}
		S_FIX_POINT_BASE rPointData	= MgrGVFix.FindDataPointBase( MgrGVPlayer.FLEET.POINT_ID );
		if( rPointData == null ) {
			return nSkillProb;
		}
		byte nCultureType = MgrGVFix.GetArrayShipSkillCityBonus().GetBonusType( (E_CULTURE_CITY_KIND)rPointData.TYPE, rShipBase.GetKind() );
		int nCityBonus = 0;
		if( nCultureType == rPointData.TYPE ) {
			nCityBonus = 15;
		}
		int nProbOffset = rShipBase.GetMaxShipSkillProbOffset();
		nSkillProb = rPointBase.CITY_LV + nCityBonus + nProbOffset;

		S_FIX_SHIP_SKILL_PROBABILITY_EX rProbability = MgrGVFix.GetArrayShipSkillProbabilityEx().GetData( rPointBase.POINT_ID );
		if( rProbability != null ) {
			nSkillProb = Mathf.Max( nSkillProb, rProbability.PROBABILITY );			
		}
		nSkillProb= Mathf.Clamp( nSkillProb, 0, 100 );
		return nSkillProb;
	}

	//--------------------------------------------------
	/// ============================================================================================================
	///  送受信.
	/// ============================================================================================================
	//--------------------------------------------------
	protected bool FUNC_WND_SHIP_LIST( int _type, object _param ) {
		if (_type == (int) E_COMMAND_TYPE.GRID_SELECT) {
			// The grid passes the chosen UID as the parameter. The info views are rebuilt first,
			// then the list, so the SELECTED flag follows the new UID.
			S_INFO_UID rSelectedUID = _param as S_INFO_UID;
			m_rSelectedUID = rSelectedUID;
			UpdateShipInfo();
			MakeShipList();
		}
		// Returns true for every event type.
		return true;
	}

	protected bool FUNC_BTN_DECIDE( int _type, object _param ) {
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// Clicks while a tween is running are ignored.
			if (IsActiveTween()) return true;

			GVWndComBtn	rDecide = MgrWnd.Find<GVWndComBtn>( ID_BTN_DECIDE );
			if( rDecide == null ) return true;
			// Disabled before any branch, so a second click cannot post twice. It is enabled again
			// only when MakeParts runs, for example after Reflesh.
			rDecide.SetEnable( false );

			// Fewer than 6 jewels opens the payment prompt instead of continuing: yes sends
			// SHOP_READY, and no does nothing.
			if (MgrGVPlayer.STATUS.JEWEL_TOTAL < 6) {
				string strMes = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004 );
				string strBtnL = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001 );
				string strBtnR = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002 );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CUSTOM_WITH_PAYMENT, strMes, strBtnL, strBtnR, DefsCol.UI ), CB_CHARGE_YES, CB_CHARGE_NO, false, true );
				return true;
			}

			// Passes the reset to the parent with the selected UID instead of performing it here.
			PostCommand( ID, COM_SKILL_RESET_EXEC, m_rSelectedUID );
			return true;
		}
		return false;
	}

	protected void CB_CHARGE_YES( object _param ) {
		MgrGVProtcol.Send( E_PROTO.SHOP_READY, new JSONPack() );
	}

	protected  void CB_CHARGE_NO( object _param ) {
	}

	/// ============================================================================================================
	///  共通処理.
	/// ============================================================================================================

	protected void FUNC_BACK_TO_REPAIR (object _param) {
		// Forwards the dialog parameter to the parent as COM_BACK_TO_REPAIR.
		PostCommand( ID, COM_BACK_TO_REPAIR, _param );
	}

	protected bool FUNC_BTN_DISP_PROB( int _type, object _param ) {
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {
			// This method releases the lock only when the ship is missing. Otherwise a protocol
			// callback registered in OnCreate releases it.
			MgrWnd.LockAdd();
			S_SEND_GET_SHIP_SKILL_PROB_DATA rSend = new S_SEND_GET_SHIP_SKILL_PROB_DATA();
			S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rSelectedUID );
			if( rShip == null ) {
				MgrWnd.LockDel();
				return true;
			}
			// The request carries only the ship kind, narrowed to ushort.
			rSend.SHIP_KIND_ID = (ushort)rShip.KIND_ID;
			MgrGVProtcol.Send( E_PROTO.GET_SHIP_SKILL_PROB, rSend );
			return true;
		}
		return false;
	}

	protected void OpenSkillProbList() {
		int nWidth	= GVChildShipSkillProb.CalcWidth();
		int nHeight	= GVChildShipSkillProb.CalcHeight();
		MgrWnd.CreateModal<GVChildShipSkillProb>( new InfoWndC(	ID_WND_PROB_LIST, 0, 80, nWidth, nHeight, this ) { PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null ) }, null, true );
	}

	protected bool CB_GET_SHIP_SKILL_PROB_S( E_PROTO _proto, object _param ) {
		MgrWnd.LockDel();
		// The received data is stored before the modal opens.
		MgrGVRecv.SetData( _proto, _param );
		OpenSkillProbList();
		return true;
	}

	protected bool CB_GET_SHIP_SKILL_PROB_F( E_PROTO _proto, object _param ) {
		MgrWnd.LockDel();
		return true;
	}

	protected bool FUNC_WND_PROB_LIST( int _type, object _param ) {
		// Closes the modal, destroys the list window, then rebuilds the ship info views.
		if( _type == (int)E_COM.CLOSE_SHIP_SKILL_PROB ) {
			MgrWnd.CloseModal( true );
			MgrWnd.FindDestroy( ID_WND_PROB_LIST );
			UpdateShipInfo();
			return true;
		}
		return false;
	}

}
