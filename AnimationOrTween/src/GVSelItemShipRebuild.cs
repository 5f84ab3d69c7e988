/// <summary>
/// Shows one owned ship as a 400×148 selectable rebuild row, looked up by the param's UID in the
/// player's ship list. MakeContents draws the ship image, name, rebuild cost and stats through
/// MakeParts, then the check mark through MakeCheck. Check toggles CHECK when given this cell's UID
/// while the ship still exists, and ClearCheck clears it. Both only raise m_bInvalidateCheck, and
/// the next Update redraws the check sprite once, so changes made from outside show up in the frame
/// loop. A ship at fleet order 1 to 4 also gets a numbered badge on its image.
/// </summary>
internal class GVSelItemShipRebuild : SelItemBase
{
	public void Start(){}
	/// <summary>
	/// The flag is cleared before MakeCheck runs, so several toggles between frames lead to a
	/// single redraw.
	/// </summary>
	public void Update()
	{
		base.Update();
		
		if( m_bInvalidateCheck )
		{
			m_bInvalidateCheck = false;
			MakeCheck();
		}
	}

	public static int CalcWidth()
	{
		return 400;
	}
	public static int CalcHeight()
	{
		return 148;
	}

	protected override void MakeContents()
	{
		GVSPItemShipRebuild rParam = GetParam<GVSPItemShipRebuild>();
		
		// パーツ
		MakeParts();
		
		// チェック
		MakeCheck();

		SetParam( rParam.UID );
	}


	/*--------------------------------------------------------------
	外部処理用
	--------------------------------------------------------------*/
	public override bool Check( object rParam )
	{
		// Returns true only after a toggle. The object, cast with as (another type becomes null),
		// must match this cell's UID, and the ship must still be in the player's list; otherwise
		// it returns false and CHECK is unchanged.
		GVSPItemShipRebuild rPrm = GetParam<GVSPItemShipRebuild>();
		
		S_INFO_UID work = rParam as S_INFO_UID;
		if( rPrm.UID != work )
		{
			return false;
		}

		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( rPrm.UID );
		if( rShip == null )
		{
			return false;
		}
		
		if( rPrm.UID == work )
		{
			rPrm.CHECK = !rPrm.CHECK;
			m_bInvalidateCheck = true;
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Always unchecks, even if CHECK is already false, and leaves the redraw to Update.
	/// </summary>
	public void ClearCheck()
	{
		var rPrm = this.GetParam<GVSPItemShipRebuild>();
		rPrm.CHECK = false;
		m_bInvalidateCheck = true;
	}


	/*---------------------------------------------------------
	レイヤーボタンの作成
	---------------------------------------------------------*/
	protected override void MakeLayerChild()
	{
		GVSPItemShipRebuild rPrm = GetParam<GVSPItemShipRebuild>();
		
		// レイヤーボタンの取得
		WndBase layBtn = MgrWnd.Find( ID_LAYER_BUTTON );
		
		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( rPrm.UID );
		if( rShip == null )
		{
			return;
		}
	}

	/*--------------------------------------------------------------
	中身の作成
	--------------------------------------------------------------*/
	protected void MakeParts()
	{
		// If the ship is not in the player's list, only ChangeBack runs. Otherwise stats go in two
		// columns on four rows 25 apart.
		GVSPItemShipRebuild rPrm = GetParam<GVSPItemShipRebuild>();
		
		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( rPrm.UID );
		if( rShip == null )
		{
			ChangeBack();
			return;
		}
		
		GVWndFStill.CreateFunc( new IWShipSpr( ID_STILL_SHIP, (int)rShip.STILL_ID, X_STILL, Y_STILL, W_STILL, H_STILL, this ){ PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ALLY, true, 0 )} );
		
		
		InfoWndLbl name = new InfoWndLbl( rShip.NAME, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( name );
		
		// 宝石表示
		IWIconSpr cImgj = new IWIconSpr(MgrWnd.GetNewWindowID(), 47,X_JEWEL_ICON,4,30,30,this);
		MgrWnd.CreateSpr(cImgj);
		
		// The rebuild cost comes from the ship's base data found by KIND_ID and is drawn to the
		// right of the icon at X_JEWEL_NUM.
		S_FIX_SHIP_BASE rShipBase = MgrGVFix.FindDataShipBase( rShip.KIND_ID );
		
		InfoWndLbl decj = new InfoWndLbl( rShipBase.REBUILD_COST.ToString(), DefsCol.UI, X_JEWEL_NUM, Y_NAME, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl(decj);

		// 耐久力
		string wStr = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_SHIP_LIFE_MAX );
		InfoWndLbl wLblDurability = new InfoWndLbl( wStr, DefsCol.UI, 121, Y_DURABILITY, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wLblDurability );
		
		// Left value x is (400 - 109 + 12) / 2 = 151; the right-column captions use (400 + 109 +
		// 12) / 2 = 260.
		InfoWndLblR wvLblDurability = new InfoWndLblR( rShip.DURABILITY.ToString(), DefsCol.UI, (CalcWidth()-X_NAME+Y_STILL)/2, Y_DURABILITY, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wvLblDurability );
		

		// 攻撃力
		wStr = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_ATTACK );
		wLblDurability = new InfoWndLbl( wStr, DefsCol.UI, (CalcWidth()+X_NAME+Y_STILL)/2, Y_DURABILITY, MgrSystem.FS_W16, this );
		   
		WndLbl.CreateFunc( wLblDurability );
		
		wvLblDurability = new InfoWndLblR( rShip.ATTACK.ToString(), DefsCol.UI, Y_STILL, Y_DURABILITY, MgrSystem.FS_W16, this );
		
		WndLbl.CreateFunc( wvLblDurability );
		
		
		
		// 航行距離
		wStr = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE );
		wLblDurability = new InfoWndLbl( wStr, DefsCol.UI, 121, Y_CRUISE, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wLblDurability );
		wvLblDurability = new InfoWndLblR( rShip.CRUSE_RANGE.ToString(), DefsCol.UI, (CalcWidth()-X_NAME+Y_STILL)/2, Y_CRUISE, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wvLblDurability );

		// 防御力
		wStr = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_ARMOR );
		wLblDurability = new InfoWndLbl( wStr, DefsCol.UI, (CalcWidth()+X_NAME+Y_STILL)/2, Y_CRUISE, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wLblDurability );
		wvLblDurability = new InfoWndLblR( rShip.DEFENSE.ToString(), DefsCol.UI, Y_STILL, Y_CRUISE, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wvLblDurability );

		
		// 積載量
		wStr = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_LOADAGE );
		wLblDurability = new InfoWndLbl( wStr, DefsCol.UI, 121, Y_CARGO, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wLblDurability );
		wvLblDurability = new InfoWndLblR( rShip.CARGO.ToString(), DefsCol.UI, (CalcWidth()-X_NAME+Y_STILL)/2, Y_CARGO, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wvLblDurability );

		// 索敵
		wStr = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_SCOUT );
		wLblDurability = new InfoWndLbl( wStr, DefsCol.UI, (CalcWidth()+X_NAME+Y_STILL)/2, Y_CARGO, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wLblDurability );
		wvLblDurability = new InfoWndLblR( rShip.MAX_PARTS.ToString(), DefsCol.UI, Y_STILL, Y_CARGO, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wvLblDurability );

		// 定員数
		wStr = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_CREW_NUM );
		wLblDurability = new InfoWndLbl( wStr, DefsCol.UI, 121, Y_EQUIP, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wLblDurability );
		wvLblDurability = new InfoWndLblR( rShip.MAX_CREW.ToString(), DefsCol.UI, (CalcWidth()-X_NAME+Y_STILL)/2, Y_EQUIP, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( wvLblDurability );
		
		// 艦隊にいたら、左下に艦隊番号
		WndBase wndStill = MgrWnd.Find( ID_STILL_SHIP );
		if( wndStill != null )
		{
			// Orders of 0 or above 4 show no badge. The badge is a button sprite made from the
			// W_BTN_DETAIL value and parented to the ship image at (-17,-5). Its number icon is 30
			// + order - 1, so order 3 gives 32.
			int nOrder = MgrGVPlayer.FLEET.GetShipOrderByUID( rShip.UID );
			if( 0 != nOrder && nOrder<=4 )
			{
				int btn = W_BTN_DETAIL;
				WndBase detailBtn = MgrWnd.CreateSpr( new IWBtnSpr( btn, X_ORDER, Y_ORDER, W_ORDER, H_ORDER, wndStill ){CHILD_TYPE=InfoWnd.E_CHILD_TYPE.SLAVE} );
				
				int nIconOrder = 30 + nOrder - 1;
				IWIconSpr orderIcon = new IWIconSpr( nIconOrder, X_ORDER_NUM, Y_ORDER_NUM, W_ORDER_NUM, H_ORDER_NUM, detailBtn );
				MgrWnd.CreateSpr( orderIcon );
			}
		}
		
		ChangeBack();
	}


	protected void MakeCheck()
	{
		GVSPItemShipRebuild rPrm = GetParam<GVSPItemShipRebuild>();
		
		S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( rPrm.UID );
		if( rShip == null )
		{
			return;
		}
		
		// The old sprite is destroyed first, so unchecking removes it and checking never stacks
		// two. A missing ship leaves any existing sprite in place.
		MgrWnd.FindDestroy( ID_SPR_CHECK );
		if( rPrm.CHECK )
		{
			MgrWnd.CreateSpr( new IWIconSpr( ID_SPR_CHECK, 60, X_CHECK, Y_CHECK, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
		}
	}


	/*---------------------------------------------------------
	閉じる
	---------------------------------------------------------*/
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		// A COMMAND closes the current modal with false; any other type returns false.
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			MgrWnd.CloseModal( false );
			return true;
		}
		
		return false;
	}


	// 窓ID
	private int ID_STILL_SHIP = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Per-instance IDs let MakeParts and MakeCheck find this cell's own ship image and check
	/// sprite.
	/// </summary>
	private int ID_SPR_CHECK = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Set by Check and ClearCheck and cleared by Update.
	/// </summary>
	private bool m_bInvalidateCheck = false;
	
	public const int H_FULL_SP = 44;

	/*------------------------------------------------------------------------------
	定数
	------------------------------------------------------------------------------*/

	// Layer
	private const int X_SIZER = 25;
	private const int X_STILL = 30;
	private const int X_NAME = 109;
	private const int X_CHECK = 67;
	
	private const int X_ORDER = -17;
	private const int X_ORDER_NUM = 8;

	private const int X_JEWEL_ICON=297;
	private const int X_JEWEL_NUM=332;
	private const int SIZE_JEWEL = 30;
	
	private const int Y_SIZER = 7;
	private const int Y_STILL = 12;
	private const int Y_NAME = 10;
	private const int Y_CHECK = 1;
	
	private const int Y_ORDER = -5;
	private const int Y_ORDER_NUM = 8;	

	private const int W_STILL = 64;
	private const int W_ORDER = 36;
	private const int W_ORDER_NUM = 17;
	private const int H_STILL = 64;
	
	private const int H_BAR = 6;
	private const int H_FULL = 44;

	private const int H_ORDER = 36;
	private const int H_ORDER_NUM = 17;
	
	private const int W_SELECT_FRAME = 88;
	private const int H_SELECT_FRAME = 88;
	
	/// <summary>
	/// Stat rows sit 25 apart: 49, 74, 99 and 124.
	/// </summary>
	private const int Y_DURABILITY = 49;
	private const int Y_CRUISE = 74;
	private const int Y_CARGO = 99;
	private const int Y_EQUIP = 124;
	
	// 詳細ボタン
	private const int X_BTN_DETAIL = 224;
	private const int Y_BTN_DETAIL = 34;
	private const int W_BTN_DETAIL = 85;
	private const int H_BTN_DETAIL = 48;
}
