/*
 * Builds and drives one row of a fleet-organization list: a ship still with an attribute icon,
 * durability and crew bars, an order combo box, and three officer slots (AP, BP, CP) laid out by a
 * WndSizer. All row data lives in the GVSPItemOrgShip param from GetParam, and each child window
 * uses an ID reserved per instance from MgrWnd. Because of that, rebuilding destroys the old child
 * by ID before recreating it. Officer buttons route through FUNC_BTN_OFFICER, which forwards press
 * events upward or, on SWAP, writes the new UID into the param and calls ChangeOrg on window 20
 * when it is a GVWndOrganize. A row whose SHIP is null shows only a level-limit label.
 */
using UnityEngine;

// FlexE側のパーティ情報アイテム
public class GVSelItemOrgShip : SelItemBase
{
	// 船画像のフレーム幅
	public const int DIFF_SHIP_FACE		  = 8;
	/// <summary>
	/// Side of the square ship still and of the transparent ship button laid over it.
	/// </summary>
	public const int SHIP_ICON_WIDTH	  = 80;
	/// <summary>
	/// ATTR_X and ATTR_Y place the attribute icon relative to this row, not to the ship still.
	/// </summary>
	public const int ATTR_X				  = 18;
	public const int ATTR_Y				  = 58;

	/// <summary>
	/// Chooses which part SetCursor frames; NONE only removes the existing frame.
	/// </summary>
	public enum E_CURSOR_TGT
	{
		NONE,
		SHIP,
		AP,
		BP,
		CP
	};
	
	// ☆=====================================================================☆
private		int		ID_CHILD_ORDER			= MgrWnd.GetNewWindowID();
			/// <summary>
			/// These IDs are taken once when the instance is built and reused on every rebuild, so
			/// FindDestroy can find and remove the previous child before a new one takes the same
			/// ID.
			/// </summary>
			int		ID_SPR_SHIP				= MgrWnd.GetNewWindowID();
			int		ID_SPR_ATTR				= MgrWnd.GetNewWindowID();
			int		ID_BTN_SHIP				= MgrWnd.GetNewWindowID();
			int		ID_BTN_OFFICER_AP		= MgrWnd.GetNewWindowID();
			int		ID_BTN_OFFICER_CP		= MgrWnd.GetNewWindowID();
			int		ID_BTN_OFFICER_BP		= MgrWnd.GetNewWindowID();

			//赤枠
			int		ID_SPR_CURSOR			= MgrWnd.GetNewWindowID();
	// ☆=====================================================================☆
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemOrgShip()
	{
	}
		
	/// <summary>
	/// Start this instance.
	/// </summary>
	public void Start()
	{
	}
	
    /// <summary>
	/// Update this instance.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 再生成します。
	/// </summary>
	public override void Rebuild()
	{
		// The ship sprite, bars and officer buttons are recreated from the current param before
		// the base rebuild runs.
		MakeParts();
		base.Rebuild();
	}

	/// <summary>
	/// 船データを取得
	/// </summary>
	/// <returns></returns>
	public S_INFO_UID GetShipUID()
	{
		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();
		// SHIP can be null for an empty row; MakeContents and MakeLayerButton test for that case.
		return param.SHIP;
	}

	/// <summary>
	/// 士官データを取得
	/// </summary>
	/// <returns></returns>
	public S_INFO_UID GetOfficerUID( E_OFFICER_POW_KIND eKind )
	{
		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();

		switch ( eKind ) {
		case E_OFFICER_POW_KIND.AP:	return param.AP;
		case E_OFFICER_POW_KIND.CP:	return param.CP;
		case E_OFFICER_POW_KIND.BP:	return param.BP;
		}

		// Any kind other than AP, CP or BP yields a UID built from 0 rather than null.
		return new S_INFO_UID(0);
	}

	/// <summary>
	/// 士官データをセット
	/// </summary>
	/// <returns></returns>
	public void SetOfficerUID( E_OFFICER_POW_KIND eKind, S_INFO_UID rUID )
	{
		// Reuses the SWAP path of the button handlers, so the param update and the ChangeOrg call
		// happen exactly as for a swap sent by a button.
		switch ( eKind ) {
		case E_OFFICER_POW_KIND.AP:	FUNC_BTN_OFFICER_AP( (int)GVWndOrganize.E_COM.SWAP, rUID );	break;
		case E_OFFICER_POW_KIND.BP:	FUNC_BTN_OFFICER_BP( (int)GVWndOrganize.E_COM.SWAP, rUID );	break;
		case E_OFFICER_POW_KIND.CP:	FUNC_BTN_OFFICER_CP( (int)GVWndOrganize.E_COM.SWAP, rUID );	break;
		}

		// Sets the base flag m_bInvalidate after the param change.
		m_bInvalidate = true;
	}

	public void SetIndex(int nIndex)
	{
		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();
		
		// The raw index is stored as the item ID; the background parity is taken from the
		// converted index.
		param.ID = (ulong)nIndex;
		int nIdx = Util.IDtoIDX((int)nIndex);
		// Util.IDtoIDX gives the index; an even index maps to shift 1 and an odd one to 0, e.g.
		// index 2 gives 1.
		SelParamItemBase.E_SHIFT eShift = (SelParamItemBase.E_SHIFT)((Util.IDtoIDX((int)nIndex) % 2 == 0) ? 1 : 0);
		// SetShift and ChangeBack run only when the computed shift differs from the stored one, so
		// repeated calls with the same parity do not redraw the background.
		if ( param.SHIFT != eShift ) {
			param.SetShift(nIdx % 2);
			ChangeBack();
		}
		
		SetParam(nIndex);
	}

	public void SetOrder(int nOrder)
	{
		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();
		
		param.ORDER = nOrder;
		// RefreshCombo looks up the combo and uses it without a null check, so call this only
		// after MakeContents has created the combo.
		RefreshCombo();
	}

	public static int CalcWidth()
	{
		// Fixed row size of 485 by 104, matching the layout constants used when the parts are
		// built.
		return 485;
	}

	public static int CalcHeight()
	{
		return 104;
	}

	public void SetArrow( E_OFFICER_POW_KIND _eKind )
	{
		// Only AP, BP and CP have buttons; any other kind is logged and ignored.
		int _btnId = 0;
		switch( _eKind ) {
		case E_OFFICER_POW_KIND.AP:	_btnId = ID_BTN_OFFICER_AP;	break;
		case E_OFFICER_POW_KIND.BP:	_btnId = ID_BTN_OFFICER_BP;	break;
		case E_OFFICER_POW_KIND.CP:	_btnId = ID_BTN_OFFICER_CP;	break;
		default:
			Debug.Log("unkhown_type.");
			return;
		}
		// The tutorial pointer is attached only if that officer button currently exists.
		WndBase wnd = MgrWnd.Find( _btnId );
		if( wnd != null ) {
			// 指差しマーク
			TBL_TUTORIAL.SetArrow( wnd, true, 0 );
		}
	}

	public void SetCursor( E_CURSOR_TGT eTgt, S_INFO_UID rUID )
	{
		// Removing the old frame first keeps at most one cursor per row, even when the new target
		// is not found.
		MgrWnd.FindDestroy( ID_SPR_CURSOR );
		WndBase parent = GetCursorParent( eTgt, rUID );
		if ( parent == null ) {
			return;
		}

		int nOffset = 0;
		// The frame is 104 square; for the ship it is shifted to (-4,-4) so it surrounds the
		// still.
		int nW = 104;
		if ( eTgt == E_CURSOR_TGT.SHIP ) {
			nOffset = 4;
		}

		InfoWndC pCursor = new InfoWndC( ID_SPR_CURSOR, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_CURSOR, -nOffset, -nOffset, nW, nW, parent );
		// As a SLAVE child of the chosen ship or officer window.
		pCursor.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase child = MgrWnd.CreateWindow<WndBase>( pCursor );
		child.SetColTransparent(false);
	}

	public void SetBlink( bool isBlink )
	{
		// Applies the same blink state to all three officer slots.
		SetBlink( ID_BTN_OFFICER_AP, isBlink );
		SetBlink( ID_BTN_OFFICER_BP, isBlink );
		SetBlink( ID_BTN_OFFICER_CP, isBlink );
	}

	private WndBase GetCursorParent( E_CURSOR_TGT eTgt, S_INFO_UID rUID )
	{
		switch ( eTgt ) {
		case E_CURSOR_TGT.NONE:
			return null;
			
		case E_CURSOR_TGT.SHIP:
			// The ship is framed only if rUID is this row's ship.
			if ( GetShipUID() != rUID ) {
				return null;
			}
			return MgrWnd.Find( ID_SPR_SHIP );

		case E_CURSOR_TGT.AP:
		case E_CURSOR_TGT.BP:
		case E_CURSOR_TGT.CP:
			// The UID is matched against AP, then BP, then CP, whichever of the three targets was
			// passed; if none match, nBtn_ID stays 0 and the lookup is done for ID 0.
			int nBtn_ID = 0;
			if ( GetOfficerUID( E_OFFICER_POW_KIND.AP ) == rUID ) {
				nBtn_ID = ID_BTN_OFFICER_AP;
			}
			else if ( GetOfficerUID( E_OFFICER_POW_KIND.BP ) == rUID ) {
				nBtn_ID = ID_BTN_OFFICER_BP;
			}
			else if ( GetOfficerUID( E_OFFICER_POW_KIND.CP ) == rUID ) {
				nBtn_ID = ID_BTN_OFFICER_CP;
			}
			return MgrWnd.Find( nBtn_ID );
		}
		return null;
	}

	// BlinkをON/OFFする
	public void SetBlink( int btn_id, bool isBlink )
	{
		// Windows that are missing or are not GVWndOfficerSmall are skipped silently.
		GVWndOfficerSmall wnd = MgrWnd.Find( btn_id ) as GVWndOfficerSmall;
		if( null != wnd ) {
			wnd.SetBlink( isBlink );
		}
	}

	// ☆=====================================================================☆
	/// <summary>
	/// 生成時に一度だけ呼び出されます
	/// </summary>
	protected override void		MakeContents()
	{
		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();
		// Empty slot: a label is made only when LIMIT_LV is non-zero, and GetLimitMes may still
		// return an empty text.
		if ( param.SHIP == null ) {
			if ( param.LIMIT_LV != 0 ) {
				string sMes = GetLimitMes( param.LIMIT_LV );
				InfoWndLblC info = new InfoWndLblC( sMes, DefsCol.UI, 0, 0, MgrSystem.FS_W16, this );
				MgrWnd.CreateLbl( info );
			}
			return;
		}

		// The ID stored by SetIndex is fed back to SetParam.
		SetParam(param.ID);

		// The combo first, then the ship and officers; the handlers below are registered for the
		// IDs MakeParts has just used.
		MakeCombo();
		MakeParts();

		
		// 士官ボタン
		RegCommand( ID_BTN_OFFICER_AP, new CmdTable( this.FUNC_BTN_OFFICER_AP ) );
		RegCommand( ID_BTN_OFFICER_CP, new CmdTable( this.FUNC_BTN_OFFICER_CP ) );
		RegCommand( ID_BTN_OFFICER_BP, new CmdTable( this.FUNC_BTN_OFFICER_BP ) );
	}
	
	/// <summary>
	/// ボタンを生成する際に呼びだされます
	/// </summary>
	protected override void MakeLayerButton()
	{
		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();
		// Only a level-locked empty slot gets the base layer button; filled rows rely on their own
		// ship and officer buttons.
		if ( param.SHIP == null ) {
			if ( param.LIMIT_LV != 0 ) {
				base.MakeLayerButton();
			}
		}
	}

	/// <summary>
	/// コンボボックスを生成します。
	/// </summary>
	protected void MakeCombo()
	{
		// Destroyed first so that the combo can be rebuilt under the same ID.
		MgrWnd.FindDestroy( ID_CHILD_ORDER );

		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();

		// ORDER above 4 maps to index 4, otherwise to ORDER-1, e.g. 1 gives 0, 4 gives 3, 5 gives
		// 4 and 0 gives -1.
		int nOrder = (param.ORDER > 4) ? 4 : param.ORDER-1;
		GVWndUtilCombo.CreateOrder( ID_CHILD_ORDER, 4, DIFF_SHIP_FACE, this, nOrder );

		RegCommand( ID_CHILD_ORDER, new CmdTable( this.FUNC_CHILD_ORDER ) );
	}

	/// <summary>
	/// 順番/艦種類のコンボボックスを再生成します。
	/// </summary>
	protected void RefreshCombo()
	{
		GVComboBtnText wnd = MgrWnd.Find( ID_CHILD_ORDER ) as GVComboBtnText;

		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();
		// Same mapping as MakeCombo; the two must stay in step.
		int nOrder = (param.ORDER > 4) ? 4 : param.ORDER-1;
		wnd.RefreshIndex( nOrder );
	}
	
	/// <summary>
	/// 艦船画像を作成します
	/// </summary>
	protected void MakeParts()
	{
		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();
		// The old ship still is removed before the ship lookup, so a row whose ship is no longer
		// in the list loses its image.
		MgrWnd.FindDestroy( ID_SPR_SHIP );

		IWShipSpr pIW_Ship = null;

		// 艦を表示します
		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( param.SHIP );
		// Without a ship entry nothing below is built: no officers, bars or ship button.
		if ( rShip == null ) {
			return;
		}
		// Only described here; the sizer creates the still window.
		pIW_Ship = new IWShipSpr( ID_SPR_SHIP, rShip.STILL_ID, 0, 0, SHIP_ICON_WIDTH, SHIP_ICON_WIDTH, this );
	    pIW_Ship.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ALLY, true, 0 );
	    
	    // The attribute icon is created directly, outside the sizer layout.
	    IWIconSpr pIW_Attr = new IWIconSprFlex( ID_SPR_ATTR, (E_SYS_ICON)rShip.GetAttrIcon(), ATTR_X, ATTR_Y, this );
		MgrWnd.CreateSpr( pIW_Attr );

		// 艦長と副長を表示します
		MgrWnd.FindDestroy( ID_BTN_OFFICER_AP );
		// Each officer slot is sized by GVWndOfficerSmall for 36 and marked swappable; cpInfo
		// carries the BP slot and pbpInfo the CP slot.
		InfoWnd apInfo = new InfoWnd( ID_BTN_OFFICER_AP, 0, 0, GVWndOfficerSmall.CalcWidth(36), GVWndOfficerSmall.CalcHeight(36), this );
		GVWPOfficer apParam = new GVWPOfficer( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
		apParam.SetOrganizeInfo( param.AP, 1, 1, GVWPOfficer.E_OFFICER_TYPE.AP );
		apParam.SWAPPABLE = true;
		apInfo.PARAM = apParam;

		MgrWnd.FindDestroy( ID_BTN_OFFICER_BP );
		InfoWnd cpInfo = new InfoWnd( ID_BTN_OFFICER_BP, 0, 0, GVWndOfficerSmall.CalcWidth(36), GVWndOfficerSmall.CalcHeight(36), this );
		GVWPOfficer cpParam = new GVWPOfficer( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
		cpParam.SetOrganizeInfo( param.BP, 1, 1, GVWPOfficer.E_OFFICER_TYPE.BP );
		cpParam.SWAPPABLE = true;
		cpInfo.PARAM = cpParam;
		
		MgrWnd.FindDestroy( ID_BTN_OFFICER_CP );
		InfoWnd pbpInfo = new InfoWnd( ID_BTN_OFFICER_CP, 0, 0, GVWndOfficerSmall.CalcWidth(36), GVWndOfficerSmall.CalcHeight(36), this );
		GVWPOfficer pbpParam = new GVWPOfficer( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
		pbpParam.SetOrganizeInfo(param.CP, 1, 1, GVWPOfficer.E_OFFICER_TYPE.CP);
		pbpParam.SWAPPABLE = true;
		pbpInfo.PARAM = pbpParam;

		// The ship still and officer windows come into existence only inside this call, so the
		// Find below must follow it.
		PutShipAndOfficerIcon( m_Sizer, pIW_Ship,
								new WndSizer.InsertParam( GVWndOfficerSmall.CreateFunc, apInfo, param.AP ),
								new WndSizer.InsertParam( GVWndOfficerSmall.CreateFunc, cpInfo, param.BP ),
								new WndSizer.InsertParam( GVWndOfficerSmall.CreateFunc, pbpInfo, param.CP) );

		WndBase pWndStill = MgrWnd.Find( ID_SPR_SHIP );

		// The bars are children of the still, so they are positioned relative to it.
		PutDurabilityAndCrewBar( pWndStill, rShip );

		// A transparent null-frame button over the still takes the ship taps handled by
		// FUNC_BTN_SHIP.
		MgrWnd.CreateBtn( new InfoWndC( ID_BTN_SHIP, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, SHIP_ICON_WIDTH, SHIP_ICON_WIDTH, pWndStill ){
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		});
		RegCommand( ID_BTN_SHIP, new CmdTable( this.FUNC_BTN_SHIP ) );
	}

	// 共用
	public static void PutShipAndOfficerIcon( WndSizer m_Sizer, IWShipSpr infoShip,
		WndSizer.InsertParam ap, WndSizer.InsertParam bp, WndSizer.InsertParam cp )
	{
		m_Sizer = new WndSizer();
		// One horizontal row of four columns: ship, a flexible blank of 99, then AP, BP and CP
		// with 12-pixel gaps between them; each column starts DIFF_SHIP_FACE (8) pixels down.
		m_Sizer.BeginHorizontal();
		{
			// 船
			m_Sizer.BeginVertical();
			{
				m_Sizer.InsertVBlank( DIFF_SHIP_FACE );
				m_Sizer.Insert( GVWndFStill.CreateFunc, infoShip );
			}
			m_Sizer.EndVertical();
			
			m_Sizer.InsertFlexHBlank( 99 );
			
			// AP
			m_Sizer.BeginVertical();
			{
				m_Sizer.InsertVBlank( DIFF_SHIP_FACE );
				m_Sizer.Insert( ap );
			}
			m_Sizer.EndVertical();
			m_Sizer.InsertHBlank( 12 );

			// BP
			m_Sizer.BeginVertical();
			{
				m_Sizer.InsertVBlank( DIFF_SHIP_FACE );
				m_Sizer.Insert( bp );
			}
			m_Sizer.EndVertical();
			m_Sizer.InsertHBlank( 12 );

			// CP
			m_Sizer.BeginVertical();
			{
				m_Sizer.InsertVBlank( DIFF_SHIP_FACE );
				m_Sizer.Insert( cp );
			}
			m_Sizer.EndVertical();
		}
		m_Sizer.EndHorizontal();
		// Create receives SHIP_ICON_WIDTH+2, i.e. 82.
		m_Sizer.Create( SHIP_ICON_WIDTH+2 );
	}

	// 共用
	public static void PutDurabilityAndCrewBar( WndBase wndStill, S_INFO_SHIP rInfoShip )
	{
		// Both bars start at x=6, are 75 wide and 7 high; durability sits at y=69 and crew at
		// y=75.
		int nY = 69;
		int nW = 75;
		int nH = 7;

		// 耐久表示
		InfoWndBar pDurability = new InfoWndBar( MgrWnd.GetNewWindowID(), 6, nY, nW, nH, 0, rInfoShip.DURABILITY, rInfoShip.MAX_DURABILITY, wndStill );
		pDurability.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		GVWndBarSmall.CreateFunc( pDurability, DefsCol.SHIP_HP );

		// 船員表示
		nY += 6;
		InfoWndBar pCrew = new InfoWndBar( MgrWnd.GetNewWindowID(), 6, nY, nW, nH, 0, (int)rInfoShip.CREW, rInfoShip.MAX_CREW, wndStill );
		pCrew.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		GVWndBarSmall.CreateFunc( pCrew, DefsCol.SHIP_SAILOR );
	}
	
	protected string GetOrderLabel()
	{
		GVSPItemOrgShip param = this.GetParam<GVSPItemOrgShip>();
		// 0 or anything above 4 shows "--"; otherwise the number itself, e.g. 3 gives "3".
		if(param.ORDER == 0 || param.ORDER > 4)
		{
			return "--";
		}
		return param.ORDER.ToString();
	}
	
	protected string	GetLimitMes( int nLimitLv )
	{
		// No message below level 10 or once the player's level reaches the limit; e.g. limit 20 at
		// player level 15 gives the formatted message, and at level 25 it gives an empty string.
		if ( nLimitLv < 10 ) {
			return string.Empty;
		}
		if ( nLimitLv <= MgrGVPlayer.STATUS.LEVEL ) {
			return string.Empty;
		}
		return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_SHIP_NUM, nLimitLv );
	}
	
	/// <summary>
	/// 隣接アイコンの入れ替え
	/// </summary>
	protected void Receive( int nReceiveID )
	{
		// 自分と同じなら何もしない
		if ( nReceiveID == MgrWnd.CAPTURE_ID ) {
			return;
		}

		// Swaps UIDs between the captured window and the receiving one; each must exist and carry
		// an S_INFO_UID param, or nothing changes.
		WndBase rRecv = MgrWnd.Find( nReceiveID );
		if ( rRecv == null ) {
			return;
		}

		S_INFO_UID _param = rRecv.PARAM as S_INFO_UID;
		if ( _param == null ) {
			return;
		}

		WndBase rLink = MgrWnd.Find( MgrWnd.CAPTURE_ID );
		if ( rLink == null ) {
			return;
		}

		S_INFO_UID _param2 = rLink.PARAM as S_INFO_UID;
		if ( _param2 == null ) {
			return;
		}

		// 情報を入れ替える
		rLink.DirectPost( rLink.ID, (int)GVWndOrganize.E_COM.SWAP, _param );
		rRecv.DirectPost( rRecv.ID, (int)GVWndOrganize.E_COM.SWAP, _param2 );
	}

	// コンボボックス選択
	protected bool FUNC_CHILD_ORDER( int _type, object _param )
	{
		switch( _type ) {
		case (int)E_COMMAND_TYPE.COMBO_CHANGE:
			// The row's own param and the chosen combo value must both print as integers, or
			// int.Parse throws.
			int post = int.Parse( m_objParam.ToString() );
			int link = int.Parse( _param.ToString() );
				
			Vector2 v = new Vector2( post, link );
			// The pair goes upward as a Vector2 (row, choice) with the ORDER command.
			PostCommand( ID, (int)GVWndOrganize.E_COM.ORDER, v );
			return true;
		}
		return false;
	}

	// 船ボタン
	protected bool FUNC_BTN_SHIP( int _type, object _param )
	{
		switch( _type ) {
		case (int)E_COMMAND_TYPE.COMMAND:
			GVSPItemOrgShip cParamItem	= this.GetParam<GVSPItemOrgShip>();
			// 一定時間、長押し
			if ( MgrInput.Inst.IsLongPress(this) ) {
				GVSPItemOrgShip cParam		= new GVSPItemOrgShip(0);
				cParam.SHIP					= cParamItem.SHIP;

				if ( PostCommand( ID, (int)E_COMMAND_TYPE.LONG_PRESS, cParam ) ) {
					return true;
				}
			}

			PostCommand( ID, (int)GVWndOrganize.E_COM.SELSHIP, cParamItem.SHIP );
			return true;

		// These two cases return false after starting or ending capture.
		case (int)E_COMMAND_TYPE.LONG_PRESS:	BeginCapture();	break;
		case (int)E_COMMAND_TYPE.RELEASE:		EndCapture();	break;
		}
		return false;
	}
	
	protected bool FUNC_BTN_OFFICER_AP( int _type, object _param	)
	{
		return FUNC_BTN_OFFICER( E_OFFICER_POW_KIND.AP, _type, _param );
	}

	protected bool FUNC_BTN_OFFICER_CP( int _type, object _param )
	{
		return FUNC_BTN_OFFICER( E_OFFICER_POW_KIND.CP, _type, _param );
	}
	
	protected bool FUNC_BTN_OFFICER_BP( int _type, object _param )
	{
		return FUNC_BTN_OFFICER( E_OFFICER_POW_KIND.BP, _type, _param );
	}
	
	private bool FUNC_BTN_OFFICER( E_OFFICER_POW_KIND eKind,  int _type, object _param )
	{
		switch( _type ) {
		case (int)E_COMMAND_TYPE.PRESS:
			// Press and release are passed up to the parent unchanged.
			PostCommand( m_nID, (int)E_COMMAND_TYPE.PRESS, _param );
			return true;

		case (int)E_COMMAND_TYPE.RELEASE:

			PostCommand( m_nID, (int)E_COMMAND_TYPE.RELEASE, _param );
			return true;

		case (int)E_COMMAND_TYPE.LONG_PRESS:
			
			// 自分のボタンの情報から自分のShip_ID
			GVSPItemOrgShip post = new GVSPItemOrgShip(0);
			// A fresh param with only this slot's UID set is posted up, so the receiver learns
			// which officer was picked.
			ChangeOfficer( post, eKind, _param as S_INFO_UID );

			// 【送信】「まとめ情報を更新してください」
			PostCommand( m_nID, (int)_type, post );
			return true;
		
		case (int)E_COMMAND_TYPE.COMMAND:
			// 長押し
			PostCommand( m_nID, (int)_type, _param );
			// The command is forwarded, but this case still returns false.
			break;

		case (int)GVWndOrganize.E_COM.SWAP:
			S_INFO_UID rUid = _param as S_INFO_UID;

			// 士官のUIDの入れ替え
			GVSPItemOrgShip cParam = this.GetParam<GVSPItemOrgShip>();
			// Writes the new UID into this row's own param, then asks window 20, when it is a
			// GVWndOrganize, to apply the change.
			ChangeOfficer( cParam, eKind, rUid );

			GVWndOrganize pOrg = MgrWnd.Find( 20 ) as GVWndOrganize;
			if ( pOrg != null ) {
				pOrg.ChangeOrg();
			}
			return true;
		}
		return false;
	}

	protected void ChangeOfficer( GVSPItemOrgShip objParam, E_OFFICER_POW_KIND eKind, S_INFO_UID rUID )
	{
		// Kinds other than AP, BP and CP leave objParam unchanged.
		switch ( eKind ) {
		case E_OFFICER_POW_KIND.AP:	objParam.AP = rUID;	break;
		case E_OFFICER_POW_KIND.BP:	objParam.BP = rUID;	break;
		case E_OFFICER_POW_KIND.CP:	objParam.CP = rUID;	break;
		}
	}
}
