/*
 * Draws one 290 x 104 ship row. A row with no ship shows at most a level-limit message. Otherwise
 * it shows a read-only order combo, or a rental mark for rental ships, an 80 px ship face in a
 * frame with durability and crew bars, an invisible button over the face, and a trade-goods child.
 * The button posts a list-launch or info-dialog command on tap, begins capture on long press and
 * ends it on release. Trade-goods commands are relayed as this row's SAVE, GET and RESERVE. Blink
 * and BlinkEnd reach the child through ID_BTN_LAYER.
 */
using UnityEngine;


//=========================================================
/*!@class GVSelItemCateShip
	@brief 商品リストアイテム*/
//=========================================================

public class GVSelItemCateShip : SelItemBase
{
	/*===============================================*/
	//	ENUM /DEFINE
	
	public enum E_COM : int
	{
		SAVE = 0,
		GET,
		RESERVE,
	};

	public const int DIFF_SHIP_FACE		= 8;
	
	/// <summary>
	/// Used as both width and height of the ship face and of the button laid over it.
	/// </summary>
	public const int SHIP_ICON_WIDTH	= 80;							//!< 船アイコンのサイズ（正方形）を指定

	public const int ATTR_X				= 18;							//!< 船属性アイコンの座標
	public const int ATTR_Y				= 58;

	public const int X_TRADEGOOD		= 189;	// 必要な商品
	public const int Y_TRADEGOOD		= 12;	// 必要な商品

	/*===============================================*/
	//	MEMBER

	int				ID_CHILD_ORDER		= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance reserves its own IDs when constructed, so rows never share child IDs.
	/// MakeCombo and MakeParts destroy by these IDs before they recreate.
	/// </summary>
	int				ID_SPR_SHIP			= MgrWnd.GetNewWindowID();
	int				ID_SPR_ATTR			= MgrWnd.GetNewWindowID();

	int				ID_BTN_SHIP			= MgrWnd.GetNewWindowID();
	int				ID_BTN_LAYER		= MgrWnd.GetNewWindowID();

	/*===============================================*/
	//	Public METHOD
	public GVSelItemCateShip() : base() {}
	public void Start(){    }
	public void Update(){ base.Update(); }
	public override void Rebuild()
	{
		MakeParts();
		base.Rebuild();
	}
	/// <summary>
	/// Fixed row size used by list layout.
	/// </summary>
	public static int CalcWidth()	{ return( 290 ); }
	public static int CalcHeight()	{ return( 104 ); }

	/*===============================================*/
	//	オーバーライド
	protected override void MakeContents()
	{
		GVSPItemCateShip rParam = GetParam< GVSPItemCateShip >();
		
		// No ship means a placeholder row. LIMIT_LV 0 creates no label. A non-zero limit still
		// gives an empty label when GetLimitMes returns empty.
		if( rParam.SHIP == null )
		{
			if( rParam.LIMIT_LV != 0 )
			{
				string mes_txt = GetLimitMes( rParam.LIMIT_LV );

				InfoWndLblC rInfoText = new InfoWndLblC( mes_txt, DefsCol.UI, 0, 0, MgrSystem.FS_W16, this );
				MgrWnd.CreateLbl( rInfoText );	//レジストしないと消える
			}
			return;
		}
		
		// ボタンアクション用セット
		SetParam( rParam.ID );

		// The order combo is built before the ship parts.
		MakeCombo();

		MakeParts();
	}

	protected override void	MakeLayerButton() {}

	/*===============================================*/
	//	独自メソッド

	//重複のためここにまとめる
	protected void	MakeCombo()
	{
		// Removes any earlier order combo so repeated calls don't stack.
		MgrWnd.FindDestroy( ID_CHILD_ORDER );

		GVSPItemCateShip rParam	= GetParam<GVSPItemCateShip>();

		// リスト順序
		//※本来ない順番で0が入ってくる場合もあるので暫定処理
		int value = 4;
		// For owned ships the shown order is ORDER - 1, capped at 4. ORDER 1 gives 0, ORDER 4
		// gives 3, and ORDER 7 gives 4. Rental ships skip the combo and get the rental button and
		// mark instead.
		if (!rParam.RENTAL_FLAG)
		{
			value = rParam.ORDER > 4 ? 
				4 : rParam.ORDER - 1;
			int PANEL_CLAER		= 8;	//パネルの位置調整
			int BTN_Y		= 4;

			GVComboBtnText combo = GVWndUtilCombo.CreateOrder( ID_CHILD_ORDER, BTN_Y, PANEL_CLAER, this, value );
			// Disabled, so the order is only displayed.
			combo.SetEnable( false, true );		// 順位表示は触れない
			return;
		}
		//傭兵
		//交換所のレンタルマーク
		const int RENTAL_X = 19;
		const int RENTAL_Y = 8;

		// Rental button at (19,8); the mark is its child, offset (-2,-2) from it.
		IWBtnSprFlex rSprRentalBtn = 
					new IWBtnSprFlex(E_SYS_BTN.RENTAL_NUM, RENTAL_X, 
														RENTAL_Y, this);
		WndBase rRentalBase = MgrWnd.CreateSpr(rSprRentalBtn);		
		//クリエイション対象物は右上前提
		const int RENTAL_MARK_X = -2;
		const int RENTAL_MARK_Y = -2;
		IWIconSprC rSprRentalMark = new IWIconSprC(((int)E_SYS_ICON.MENU_RENTAL),
														RENTAL_MARK_X, 
														RENTAL_MARK_Y, rRentalBase);
		MgrWnd.CreateSpr(rSprRentalMark);
	}

	protected void	MakeParts()
	{
		GVSPItemCateShip rParam	= GetParam<GVSPItemCateShip>();

		const int TRADEGOODS_X = X_TRADEGOOD; //必要な商品アイコンの横座標
		const int TRADEGOODS_Y = Y_TRADEGOOD; //必要な商品アイコンの縦座標
		
		// 生成済みならば削除
		MgrWnd.FindDestroy( ID_SPR_SHIP );

		// 先に、現在船の個数を数えるための船アイコンを生成
		IWShipSpr rFaceShip = null;
		
		// Owned ships are looked up by UID in the player's list; rental rows use the current
		// rental ship.
		S_INFO_SHIP rInfoShip = new S_INFO_SHIP();
		if(!rParam.RENTAL_FLAG)
		{
			rInfoShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( rParam.SHIP );
		}
		else
		{
			rInfoShip = MgrGVPlayer.RENTAL.SHIP;
		}

		// If the lookup fails, nothing else is built: no face, bars, button or trade-goods child.
		if( rInfoShip	== null )	return;

		// The sprite is only described here. PutShipIcon hands it to a sizer with
		// GVWndFStill.CreateFunc, and the window later found under ID_SPR_SHIP becomes the parent
		// of the bars and the button.
		rFaceShip = new IWShipSpr(
				ID_SPR_SHIP
			,rInfoShip.STILL_ID
			,0, 0
			,SHIP_ICON_WIDTH							// 船アイコンの正方形サイズを指定
			,SHIP_ICON_WIDTH
			,this
		);
			
		rFaceShip.PARAM
			= new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ALLY, true, 0 );

		// Attribute icon at (18,58), created before the framed face.
		IWIconSpr rFaceAttrSpr = new IWIconSprFlex( ID_SPR_ATTR
												 ,(E_SYS_ICON)rInfoShip.GetAttrIcon()
												 ,ATTR_X, ATTR_Y
												 ,this );
		MgrWnd.CreateSpr( rFaceAttrSpr );

		
		
		// 船生成、船用枠生成、さらに、枠上に船耐久値を生成
		PutShipIcon( m_Sizer, rFaceShip );

		// 船枠アイコンを、ボタン用情報に使用
		WndBase rFaceBase = MgrWnd.Find( ID_SPR_SHIP );

		// 船耐久情報パラメータ枠
		PutDurabilityAndCrewBar( rFaceBase, rInfoShip );

		// 船の上にボタンを貼り付け
		MgrWnd.CreateBtn( new InfoWndC( ID_BTN_SHIP
									, MgrWnd.Inst.ATLAS
									, MgrWnd.Inst.PATH_FRAME_NULL	// 選択時用のボタンフレーム無し
									, 0, 0							// 位置はSLAVE(親に合わせられる)指定なので不要
									, SHIP_ICON_WIDTH				// 横幅は船アイコンの正方形サイズと同一
									, SHIP_ICON_WIDTH
									, rFaceBase
									, ( UIAtlas )null, ( string ) null
								){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		} );
		
		// スパーク商法リストウィンドウ
		S_INFO_TRADE_HAVE rInfoItem	= rParam.TRADE;

		// 表示位置＆情報
		int cx = GVChildCateTradeGoods.CalcWidth();
		int cy = GVChildCateTradeGoods.CalcHeight();

		// The trade-goods child is kind HAVE at (189,12). Its ID_BTN_LAYER is what Blink and
		// BlinkEnd look up.
		MgrWnd.CreateWindow< GVChildCateTradeGoods >(
			new InfoWnd( ID_BTN_LAYER, 
						 TRADEGOODS_X, TRADEGOODS_Y, cx, cy, this
					) {
						PARAM = new GVCPCateTradeGoods( GVCPCateTradeGoods.E_KIND.HAVE, true, rInfoItem ),
					}
		);
		
		// コマンド追加
		RegCommand( ID_BTN_SHIP,	new CmdTable( FUNC_BTN_SHIP ) );
		// Both handlers are registered only after their windows exist.
		RegCommand( ID_BTN_LAYER,	new CmdTable( FUNC_CHILD_TRADEGOODS ) );
	}

	//*******************************
	// 船と同じことをする
	public static void PutShipIcon( WndSizer m_Sizer,
									IWShipSpr infoShip )
	{
		// The frame sits 8 px below the top of a vertical group inside a horizontal group, created
		// 82 wide.
		const int YOFS_FRAME = 8;	// フレーム表示位置
		
		// The m_Sizer argument is replaced at once, so the caller's sizer is neither used nor
		// changed.
		m_Sizer = new WndSizer();

													//
		m_Sizer.BeginHorizontal();					// ＜-----------------＞
			m_Sizer.BeginVertical();				// ｜
				m_Sizer.InsertVBlank( YOFS_FRAME );	// ｜調整用のスペース
				m_Sizer.Insert( GVWndFStill.CreateFunc, infoShip );			//船アイコン用のフレーム挿入
			m_Sizer.EndVertical();					// ｜
		m_Sizer.EndHorizontal();					// ＜-----------------＞
													//ｳｨﾝﾄﾞｳ幅あわせない
		m_Sizer.Create( 82, 0 );
	}

	// 船体の耐久情報、乗員数情報
	public static void PutDurabilityAndCrewBar( WndBase wndStill, S_INFO_SHIP rInfoShip )
	{
		// 船体耐久値
		GVWndBarSmall.CreateFunc( new InfoWndBar(
									  MgrWnd.GetNewWindowID(),	//!< 識別子
									  6, 69,					//!< バー表示位置
									  75,						//!< 横幅は生成側で指定
									  7,						//!< 縦幅は指定するが…
									  0,
									  rInfoShip.DURABILITY,		//!< 初期現在値
									  rInfoShip.MAX_DURABILITY,	//!< 初期最大値
									  wndStill					//!< 親ウィンドウ
									){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE },
									DefsCol.SHIP_HP
								);

		// 乗員数
		GVWndBarSmall.CreateFunc( new InfoWndBar(
									  MgrWnd.GetNewWindowID(),	//!< 識別子
									  6, 75,					//!< バー表示位置
									  75,						//!< 横幅は生成側で指定
									  7,						//!< 縦幅は指定するが…
									  0,
									  (int)rInfoShip.CREW,		//!< 初期現在値
									  rInfoShip.MAX_CREW,		//!< 初期最大値
									  wndStill					//!< 親ウィンドウ
									){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE },
									DefsCol.SHIP_SAILOR
								);
	}

	// 限界レベルの文字列取得
	protected string GetLimitMes( int nLimitLv )
	{
		// Empty when the limit is below 10 or not above the player level. A limit of 20 gives the
		// message at level 15 and an empty string at level 25; a limit of 5 is always empty.
		int nLevel = MgrGVPlayer.STATUS.LEVEL;
		
		if( nLimitLv < 10 )
			return string.Empty;

		// 上限以下ならば空文字
		if( nLimitLv <= nLevel )
			return string.Empty;
	
		return MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_SHIP_NUM, nLimitLv );
	}

	// 船交換
	protected void Receive( int nReceiveID )
	{
		// 前提の相手はキャプチャ状態の船リスト１項目のはず
		if( nReceiveID == MgrWnd.CAPTURE_ID ) return;
		
		// 相手ウィンドウ(キャプチや更新ではない、受ける側の船情報)
		WndBase rReceive = MgrWnd.Find( nReceiveID );
		// Both windows must exist and carry S_INFO_UID params; if any check fails, it returns with
		// no post.
		if( rReceive == null )	return;
		
		// 受ける側について
		S_INFO_UID rInfoReceive = rReceive.PARAM as S_INFO_UID;
		if( rInfoReceive == null )	return;
		
		// 以下の通りに入力すると、ドロップ先の船に、キャプチャをした船の情報を入れることも可能になる
		WndBase rCapture = MgrWnd.Find( MgrWnd.CAPTURE_ID );
		if( rCapture == null )	return;
		
		
		// キャプチャ側の船情報
		S_INFO_UID rInfoCapture = rCapture.PARAM as S_INFO_UID;
		if( rInfoCapture == null )	return;
		
		
		// パネル交換。ここでは絵フェイスのみ。
		rCapture.DirectPost(rCapture.ID
							, 23
							, rInfoReceive
						);
		
		// Symmetric with the post above: each side receives the other's UID with command 23.
		rReceive.DirectPost(rReceive.ID
							, 23
							, rInfoCapture
						);
	}

	/*===============================================*/
	//	コールバック
	
	protected bool	FUNC_BTN_SHIP( int _type, object _param )
	{
		// On COMMAND a long press first offers COM_LISTLNCH; if that post is not accepted, it
		// falls through to COM_OPENDLG. LONG_PRESS and RELEASE only start or end capture and
		// return false.
		const int COM_LISTLNCH	= 21;	// 長押し時の通知
		const int COM_OPENDLG	= 24;	// 船情報表示の通知

		switch( _type )
		{	// ドロップならば当該の箇所に船フェイスを差し替える
		case (int)E_COMMAND_TYPE.COMMAND:
			GVSPItemCateShip paramShip = GetParam<GVSPItemCateShip>();
			// dragアロケートを抑制
			bool bLong = MgrInput.Inst.IsLongPress( this );
			if( bLong )
			{
				// A fresh item with ID 0 that carries just the ship UID; its other fields stay at
				// their defaults.
				GVSPItemCateShip sendParam = new GVSPItemCateShip( 0 );
				sendParam.SHIP = paramShip.SHIP;
				if( PostCommand( ID, COM_LISTLNCH, sendParam ) )
					return( true );
			}
			
			// 船情報表示
			PostCommand( ID, COM_OPENDLG, paramShip.SHIP );

	  		return( true );
			
		case (int)E_COMMAND_TYPE.LONG_PRESS:
			BeginCapture();
			break;

		case (int)E_COMMAND_TYPE.RELEASE:
			EndCapture(); // 既にドロップしていても、なんらかの原因で掴んだままであればボタンを離して取得させる
			break;
		}
		return( false );
	}

	/// <summary>
	/// Same relay as the storage cell, posted under this row's ID.
	/// </summary>
	protected bool FUNC_CHILD_TRADEGOODS( int _type, object _param )
	{
		switch( _type ){
			case (int)GVChildCateTradeGoods.E_COM.SAVE:
				PostCommand(ID, (int)E_COM.SAVE, _param );
				return( true );
			case (int)GVChildCateTradeGoods.E_COM.GET:
				PostCommand( ID, (int)E_COM.GET, _param );
				return( true );
			case (int)GVChildCateTradeGoods.E_COM.RESERVE:
				PostCommand( ID, (int)E_COM.RESERVE, _param );
				return( true );
			default:
				return( false );
		}
	}
	/*===============================================*/
	//	Public METHOD
	public void Blink()
	{
		// The child is looked up each time, so this does nothing on placeholder rows or when
		// MakeParts stopped early.
		GVChildCateTradeGoods rInfo = MgrWnd.Find( ID_BTN_LAYER ) as GVChildCateTradeGoods;
		if( rInfo != null ){
			rInfo.Blink();
		}
	}

	public void BlinkEnd()
	{
		GVChildCateTradeGoods rInfo = MgrWnd.Find( ID_BTN_LAYER ) as GVChildCateTradeGoods;
		if( rInfo != null ){
			rInfo.BlinkEnd();
		}
	}
}
