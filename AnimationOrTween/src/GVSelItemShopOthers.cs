/*
 * Builds the "other shop" purchase prompt: one message item whose body and buy button depend on
 * the mode chosen in the GVSPItemShopOthers parameter. MakeLayerChild and MakeContents both read
 * that parameter and switch on its MODE. The first picks this mode's button ID, registers its
 * click callback under that ID and creates a purchase button carrying COMMON_ID. The second calls
 * one of six builders that lay out the icon and labels through m_Sizer. A click of type 0 posts
 * the mode's E_COM command to this window; unknown modes get only the base behaviour plus a debug
 * log.
 */
using UnityEngine;

// -----------------------------------
// その他ショップでのアイテム選択登録メッセージ
// -----------------------------------
public class GVSelItemShopOthers : SelItemBase
{
	//ボタンID
	private int ID_BTN_OFFICER_LIMIT				= MgrWnd.GetNewWindowID();
	/// <summary>
	/// These IDs come from MgrWnd.GetNewWindowID in field initializers, so each instance draws its
	/// own set when constructed. MakeLayerChild uses the one matching the mode both as the purchase
	/// button's window ID and as the key of its callback.
	/// </summary>
	private int ID_BTN_STOCK_LIMIT					= MgrWnd.GetNewWindowID();
	private int ID_BTN_SHIP_STOCK_LIMIT				= MgrWnd.GetNewWindowID();
	private int ID_BTN_SHIP_PART_STOCK_LIMIT		= MgrWnd.GetNewWindowID();
	private int ID_BTN_BLUEPRINT_STOCK_LIMIT		= MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Used only in PREMIUM_SERVICE mode, where it also keys the FUNC_BTN_BUY_PREMIUM_SERVICE
	/// callback.
	/// </summary>
	private int ID_BTN_BUY_PREMIUM_SERVICE			= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Read from param.MODE by both MakeLayerChild and MakeContents. INVALID, or any value not
	/// listed in their switches, reaches their default branches: a debug log and no purchase button
	/// or body.
	/// </summary>
	public enum E_MODE
	{
		INVALID,	// 不正な値

		PREMIUM_SERVICE,						// プレミアムサービス契約

		OFFICER_MAX_LIMIT,						// 将官の最大人数増加
		OFFICER_STOCK_MAX_LIMIT,				// 将官の最大待機数増加

		SHIP_STOCK_MAX_LIMIT,					// 艦魂の保持数増加

		SHIP_PART_STOCK_MAX_LIMIT,				// 艤装の保持数増加

		BLUEPRINT_STOCK_MAX_LIMIT,				// 船図の保持数増加
	};


	// コマンド
	public enum E_COM
	{
		/// <summary>
		/// Counting on from 22, the button commands take 23 (officer limit), 24 (officer stock), 25
		/// (ship stock), 26 (ship part stock), 27 (blueprint stock) and 28 (premium service). These
		/// are the values posted by the FUNC_BTN_ callbacks.
		/// </summary>
		INVALID			= 22,		// 不正な値

	
		COMMAND_OFFICER_LIMIT_BTN,			// 将官の最大人数増加ボタン
		COMMAND_OFFICER_STOCK_BTN,			// 将官の最大待機数増加ボタン

		COMMAND_SHIP_STOCK_BTN,				// 艦魂の保持数増加ボタン

		COMMAND_SHIP_PART_STOCK_BTN,		// 艤装の保持数増加ボタン

		COMMAND_BLUEPRINT_STOCK_BTN,		// 船図の保持数増加ボタン
		
		COMMAND_PREMIUM_SERVICE_BTN,		// プレミアムサービス契約ボタン
	};


	//定義.
	const int ICON_SIZE_S					  = 62;
	
	/// <summary>
	/// Size of the gem icon drawn beside the price or count in every layout.
	/// </summary>
	const int ICON_JEWEL_SIZE				  = 30;
	/// <summary>
	/// Passed to InsertFlexHBlank between the title label and the gem icon in the header row.
	/// </summary>
	const int JEWEL_ICON_X					  = 279;


	/// <summary>
	/// The purchase button spans 360..457 horizontally and 32..88 vertically, inside the fixed 461
	/// x 115 area from CalcWidth and CalcHeight.
	/// </summary>
	const int BTN_POS_X						  = 360;		// ボタン座標X
	const int BTN_POS_Y						  = 32;			// ボタン座標Y

	const int BTN_SIZE_X					  = 97;			// ボタンサイズX
	const int BTN_SIZE_Y					  = 56;			// ボタンサイズY


	/// <summary>
	/// Both sizer origins use this value: m_Sizer.Create(10, 10).
	/// </summary>
	const int SIZER_START_POS				  = 10;			// サイザーの開始位置


	/// <summary>
	/// Inserted negated as a vertical blank of -4 above the gem icon, which shifts it up relative
	/// to the text beside it.
	/// </summary>
	const int BLANK_EXP						  = 4;			// 空白(ヘッダー)
	/// <summary>
	/// Vertical gap between the explanation text area and the blue info line at the bottom.
	/// </summary>
	const int BLANK_HAVE					  = 18;			// 所有数

	//---------------------------------------------------
	//! @brief 作成
	//---------------------------------------------------
	public GVSelItemShopOthers()
	{

	}

	//---------------------------------------------------
	//! @brief 開始
	//---------------------------------------------------
	public void Start()
	{

	}

	//---------------------------------------------------
	//! @brief 更新
	//---------------------------------------------------
	public void Update()
	{
		// Delegates all per-frame work to SelItemBase.
		base.Update();


	}

	//---------------------------------------------------
	//! @brief 幅調整
	//---------------------------------------------------
	public static int CalcWidth()
	{
		// Fixed width for every mode; the purchase button's right edge at 360 + 97 = 457 stays
		// inside it.
		return 461;
	}

	//---------------------------------------------------
	//! @brief 高さ調整
	//---------------------------------------------------
	public static int CalcHeight()
	{
		// Fixed height for every mode; the button's bottom edge at 32 + 56 = 88 stays inside it.
		return 115;
	}

	//---------------------------------------------------
	//! @briefビットマップのメニュー作成
	//---------------------------------------------------
	protected override void MakeLayerChild()
	{
		// Without a parameter no mode is known, so only the common message buttons from the base
		// class are made.
		GVSPItemShopOthers param = GetParam<GVSPItemShopOthers>();
		if (param == null)
		{
			base.MakeLayerChild();
			return;
		}

		int nWindowId = MgrWnd.GetNewWindowID();
		switch( param.MODE )
		{
		// Each handled case sets the button ID and registers a callback under that same ID. The
		// button created below is then wired to the matching FUNC_BTN_ method.
		case E_MODE.PREMIUM_SERVICE:
			{
				nWindowId = ID_BTN_BUY_PREMIUM_SERVICE;

				// コールバックテーブル
				RegCommand( ID_BTN_BUY_PREMIUM_SERVICE, 		new CmdTable( FUNC_BTN_BUY_PREMIUM_SERVICE ) );
			}
			break;

		case E_MODE.OFFICER_MAX_LIMIT:
			{
				nWindowId = ID_BTN_OFFICER_LIMIT;

				// コールバックテーブル
				RegCommand( ID_BTN_OFFICER_LIMIT, 		    new CmdTable( FUNC_BTN_OFFICER_LIMIT ) );
			}
			break;

		// This mode is wired to FUNC_BTN_BUY_CARD_STOCK, which posts COMMAND_OFFICER_STOCK_BTN.
		case E_MODE.OFFICER_STOCK_MAX_LIMIT:
			{
				nWindowId = ID_BTN_STOCK_LIMIT;
				//コールバックテーブル
				RegCommand( ID_BTN_STOCK_LIMIT,				new CmdTable( FUNC_BTN_BUY_CARD_STOCK ) );
			}
			break;

		case E_MODE.SHIP_STOCK_MAX_LIMIT:
			{
				nWindowId = ID_BTN_SHIP_STOCK_LIMIT;

				// コールバックテーブル
				RegCommand( ID_BTN_SHIP_STOCK_LIMIT,		new CmdTable( FUNC_BTN_BUY_SHIP_STOCK ) );
			}
			break;

		case E_MODE.SHIP_PART_STOCK_MAX_LIMIT:
			{
				nWindowId = ID_BTN_SHIP_PART_STOCK_LIMIT;

				// コールバックテーブル
				RegCommand( ID_BTN_SHIP_PART_STOCK_LIMIT,	new CmdTable( FUNC_BTN_BUY_SHIP_PART ) );
			}
			break;

		case E_MODE.BLUEPRINT_STOCK_MAX_LIMIT:
			{
				nWindowId = ID_BTN_BLUEPRINT_STOCK_LIMIT;

				// コールバックテーブル
				RegCommand( ID_BTN_BLUEPRINT_STOCK_LIMIT,	new CmdTable( FUNC_BTN_BUY_BLUEPRINT ) );
			}
			break;

		// Returns before the purchase button is created, so an unknown mode shows only the common
		// buttons and has no registered callback.
		default:
			Debug.Log( "INVALID TYPE:" + param.MODE );
			base.MakeLayerChild();	// 共通メッセージボタン
			return;
		}

		// The purchase button is parented to the base class's button layer window.
		WndBase pBack = MgrWnd.Find( ID_LAYER_BUTTON );

		// 購入ボタン
		GVWndIconLblBtn pBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>( new IWBtnBtn( nWindowId, 1,
										BTN_POS_X, BTN_POS_Y, BTN_SIZE_X, BTN_SIZE_Y,
										pBack)
										{
											PARAM  = 0,
											TITLE  = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PURCHASE ),
										});

		// COMMON_ID is attached to the button. In PREMIUM_SERVICE mode the same value is the shop
		// item ID that MakeContents passes to MakePremiumService.
		if( pBtn != null )
		{
			pBtn.SetParam( param.COMMON_ID );
		}

		// The common message buttons are added after the purchase button on every handled path.
		base.MakeLayerChild();	// 共通メッセージボタン
	}

	//---------------------------------------------------
	//! @brief 中身の作成
	//---------------------------------------------------
	protected override void MakeContents()
	{
		// A missing parameter leaves the item with no body, matching the early return in
		// MakeLayerChild.
		GVSPItemShopOthers param = GetParam<GVSPItemShopOthers>();
		if (param == null)
		{
			return;
		}

		switch( param.MODE )
		{
		case E_MODE.PREMIUM_SERVICE:
			{
				// Only the premium service body depends on a data ID; the other five builders use
				// fixed message IDs and player status values.
				MakePremiumService( param.COMMON_ID );
			}
			break;

		case E_MODE.OFFICER_MAX_LIMIT:
			{
				MakeOfficerLimit();
			}
			break;

		case E_MODE.OFFICER_STOCK_MAX_LIMIT:
			{
				MakeOfficerStock();
			}
			break;

		case E_MODE.SHIP_STOCK_MAX_LIMIT:
			{
				MakeShipStock();
			}
			break;

		case E_MODE.SHIP_PART_STOCK_MAX_LIMIT:
			{
				MakeShipPartStock();
			}
			break;

		case E_MODE.BLUEPRINT_STOCK_MAX_LIMIT:
			{
				MakeBluePrintStock();
			}
			break;

		default:
			Debug.Log( "INVALID TYPE:" + param.MODE );
			break;
		}
	}


	/**
	 * プレミアム・サービスメッセージの作成
	 */
	protected void MakePremiumService( int nShopItemID )
	{
		// The shop entry, its item record and a PREMIUM_SEVICE category are all required. Any
		// failed check returns before m_Sizer is assigned, so no body is built.
		S_FIX_ITEM_SHOP_ITEM pShopData = MgrGVFix.FindDataItemShopItem( nShopItemID );
		if( pShopData == null ){ return; }

		S_FIX_ITEM pItemData = MgrGVFix.FindDataItem( pShopData.ITEM_ID );
		if( pItemData == null ){ return; }

		if( pItemData.CATEGORY != (int)E_ITEM_KIND.PREMIUM_SEVICE ){ return; }


		InfoWndLbl pItemNameLbl				= new InfoWndLbl( pShopData.NAME, DefsCol.UI, MgrSystem.FS_W16, this);
		

		InfoWndLbl pExplainLbl				= new InfoWndLbl( pShopData.EXPLAIN, DefsCol.UI, MgrSystem.FS_W16, this);
		// Gives the explanation label the GVWPTextArea parameter so it is created through
		// GVWndTextArea.CreateFunc in the layout below.
		pExplainLbl.PARAM					= new GVWPTextArea(13,-20);


		InfoWnd pIconSpr					= new IWItemSpr( pItemData.IMAGE_ID,
															0, 0, ICON_SIZE_S, ICON_SIZE_S,
															this );
		// Frame parameter for the item icon, which is created through GVWndFStill.CreateFunc.
		pIconSpr.PARAM						= new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );

		// The gem icon takes a fresh window ID from MgrWnd rather than one of the button IDs.
		IWIconSpr pJewelIconSpr				= new IWIconSpr( MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.GEN_GEM,
															0, 0, ICON_JEWEL_SIZE, ICON_JEWEL_SIZE,
															this );

		int nPrice							= pShopData.PRICE_GC;
		    // The price that is shown and discounted is PRICE_TW; this assignment replaces the
		    // PRICE_GC value.
		    nPrice							= pShopData.PRICE_TW;	// 契約料は創魔のクリスタルも兼用

		  
		int nDiscountValue					= 0;															// 割引率
		// With no active premium service discount campaign, the price text is just the plain price
		// and no discount line is offered.
		S_INFO_CAMPAIGN pCampInfo			= MgrGVPlayer.CAMPAIGN_LIST.GetActivePremiumServiceDiscountCampaign();
		// The text starts from the undiscounted price, so a campaign turns it into "original,
		// space, arrow, space, discounted".
		string szPrice					    = nPrice.ToString();

		// Worked example: price 500 and TARGET_ARRAY[0] = 20 give 500 * 80 / 100 = 400, shown as
		// 500 → 400. Integer division truncates, so 333 at 15% gives 28305 / 100 = 283. The Clamp
		// keeps the result between 0 and the original price: a rate over 100 shows 0, and a
		// negative rate shows no increase. The campaign's TARGET_ARRAY must have at least one
		// element.
		if( pCampInfo != null )
		{
			// x % OFF 表示用
			nDiscountValue					= pCampInfo.TARGET_ARRAY[0];

			// ディスカウント後の値段計算
			nPrice 							= Mathf.Clamp( nPrice * ( 100 - nDiscountValue ) / 100, 0, nPrice );

			szPrice							+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SPACE ); 			
			szPrice							+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_R_ARROW ); 		
			szPrice							+= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SPACE ); 			
			szPrice							+= nPrice.ToString();	
		}

		InfoWndLbl pPriceValLbl				= new InfoWndLbl( szPrice, DefsCol.UI, MgrSystem.FS_W16, this);


		string szLabel						= string.Empty;

		// Priority for the blue info line: an active premium service for this item's POWER comes
		// first, then the discount message with the rate. Otherwise the label is empty but still
		// placed.
		if( MgrGVPlayer.PREMIUM_SERVICE.IsValidPremiumService( pItemData.POWER ) == true )
		{
			szLabel							= MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_EFFECTIVE_PERIOD_IN );
		}
		else if( pCampInfo != null )
		{
			szLabel							= MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_PREMIUMSERVICE_DISCOUNT, nDiscountValue.ToString() );
		}

		InfoWndLbl pOtherInfoLbl			= new InfoWndLbl( szLabel, DefsCol.UI_BLUE, MgrSystem.FS_W16, this);


		// サイザー
		m_Sizer							= new WndSizer();
		// Layout: the icon sits left of a column. The column's top row holds the name, a flex gap,
		// the raised gem icon, a 2 px gap and the price. Below come a 4 px gap, the explanation
		// area, a BLANK_HAVE gap and the info line. Every Begin must have its matching End before
		// Create.
		m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert( GVWndFStill.CreateFunc,		pIconSpr );
				m_Sizer.BeginVertical();
					m_Sizer.BeginHorizontal();
						m_Sizer.Insert( WndLbl.CreateFunc,			pItemNameLbl );
						m_Sizer.InsertFlexHBlank( JEWEL_ICON_X );
						m_Sizer.BeginVertical();
							m_Sizer.InsertVBlank( -BLANK_EXP );
							m_Sizer.Insert( MgrWnd.CreateSpr,			pJewelIconSpr );
						m_Sizer.EndVertical();
						m_Sizer.InsertHBlank(2);
						m_Sizer.Insert( WndLbl.CreateFunc,			pPriceValLbl );
					m_Sizer.EndHorizontal();
					m_Sizer.InsertVBlank( 4 );
					m_Sizer.Insert( GVWndTextArea.CreateFunc ,	pExplainLbl );
					m_Sizer.InsertVBlank( BLANK_HAVE );
					m_Sizer.Insert( WndLbl.CreateFunc, 			pOtherInfoLbl );
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		// Create builds the windows from the recorded tree at (10, 10).
		m_Sizer.Create( SIZER_START_POS, SIZER_START_POS);
	}


	/**
	 * 将官の最大人数拡張メッセージの作成
	 */
	protected void MakeOfficerLimit()
	{
		// Same layout as the premium service body. Title, explanation and the after-expansion text
		// come from fixed system messages, not from shop data.
		InfoWndLbl pLabel = new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_EXPANSION_01 ),
										DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl pExpLabel = new InfoWndLbl(
												MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_EXPANSION_02 ),
												DefsCol.UI, MgrSystem.FS_W16, this);
		// Makes the explanation label a text area, as in the other builders.
		pExpLabel.PARAM = new GVWPTextArea( 13, -20 );
		// 将官拡大アイコン
		IWIconSpr pCardExpandSpr = new IWIconSpr( (int)E_SYS_ICON.AWARD_EXPANSION3,
													 0, 0, ICON_SIZE_S, ICON_SIZE_S,
													this);
		// Frame parameter for the 62 px expansion icon, created through GVWndFStill.CreateFunc.
		pCardExpandSpr.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );
		IWIconSpr pCrystalSpr = new IWIconSpr( MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.GEN_GEM,
													  0, 0, ICON_JEWEL_SIZE, ICON_JEWEL_SIZE,
													this);
		//所持数
		//現在は１８固定
		int nHave = 18;
		// The fixed 18 fills the slot beside the gem icon where the premium layout shows its
		// price.
		InfoWndLbl pHaveLbl = new InfoWndLbl( nHave.ToString(), DefsCol.UI,
												MgrSystem.FS_W16, this);
		//現在の上限数
		int nCurr = MgrGVPlayer.STATUS.CARD_MAX_NUM;
		//変更後の上限数
		int nAfter = nHave;
		// The "after" value ends up as the constant 28 whatever CARD_MAX_NUM holds, and the
		// assignment from nHave is replaced.
		nAfter = 28;

		// Formats the blue line with the player's current CARD_MAX_NUM and the constant 28.
		InfoWndLbl pAfterInfoLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_EXPANSION_03, nCurr, nAfter ),
													DefsCol.UI_BLUE,
													MgrSystem.FS_W16, this);
		//サイザー
		m_Sizer										= new WndSizer();
		// Identical tree to MakePremiumService, with the expansion icon and the fixed count in
		// place of the item icon and price.
		m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert( GVWndFStill.CreateFunc,		pCardExpandSpr);
				m_Sizer.BeginVertical();
					m_Sizer.BeginHorizontal();
						m_Sizer.Insert( WndLbl.CreateFunc,			pLabel);
						m_Sizer.InsertFlexHBlank( JEWEL_ICON_X );						
						m_Sizer.BeginVertical();
							m_Sizer.InsertVBlank( -BLANK_EXP );
							m_Sizer.Insert( MgrWnd.CreateSpr,			pCrystalSpr );
						m_Sizer.EndVertical();
						m_Sizer.InsertHBlank(2);
						m_Sizer.Insert( WndLbl.CreateFunc,			pHaveLbl);
					m_Sizer.EndHorizontal();
					m_Sizer.InsertVBlank( 4 );
					m_Sizer.Insert( GVWndTextArea.CreateFunc,			pExpLabel);	
					m_Sizer.InsertVBlank( BLANK_HAVE);
					m_Sizer.Insert( WndLbl.CreateFunc, 			pAfterInfoLbl );
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		m_Sizer.Create( SIZER_START_POS, SIZER_START_POS );
	}

	/**
	 * 将官のガチャ所持最大数拡張メッセージの作成
	 */
	protected void MakeOfficerStock()
	{
		// Officer stock variant: same layout, with its own message set, icon and status field.
		InfoWndLbl pLabel = new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_OFFICERSTANDBY_01 ),
										DefsCol.UI, MgrSystem.FS_W16, this);

		InfoWndLbl pExpLabel = new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_OFFICERSTANDBY_02 ),
										DefsCol.UI, MgrSystem.FS_W16, this);
		pExpLabel.PARAM = new GVWPTextArea( 13, -20 );
		// 将官拡大アイコン
		IWIconSpr pStockExpandSpr = new IWIconSpr( (int)E_SYS_ICON.AWARD_EXPANSION2,
													 0, 0, ICON_SIZE_S, ICON_SIZE_S,
													this);
		pStockExpandSpr.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );

		IWIconSpr pCrystalSpr = new IWIconSpr( MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.GEN_GEM,
													  0, 0, ICON_JEWEL_SIZE, ICON_JEWEL_SIZE,
													this);
		//所持数
		//現在は１２固定
		int nHave = 12;
		// Fixed 12 shown beside the gem icon.
		InfoWndLbl pHaveLbl = new InfoWndLbl( nHave.ToString(), DefsCol.UI,
												MgrSystem.FS_W16, this);
		//現在の上限数
		int nCurr = MgrGVPlayer.STATUS.CARD_STOCK_MAX_NUM;
		//変更後の上限数
		int nAfter = 28;

		// Current value from CARD_STOCK_MAX_NUM; the after value is the constant 28, independent
		// of it.
		InfoWndLbl pAfterInfoLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_OFFICERSTANDBY_03, nCurr, nAfter ),
													DefsCol.UI_BLUE,
													MgrSystem.FS_W16, this);
		//サイザー
		m_Sizer										= new WndSizer();
		// Same tree as the other builders; only the widgets differ.
		m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert( GVWndFStill.CreateFunc,		pStockExpandSpr);
				m_Sizer.BeginVertical();
					m_Sizer.BeginHorizontal();
						m_Sizer.Insert( WndLbl.CreateFunc,			pLabel);
						m_Sizer.InsertFlexHBlank( JEWEL_ICON_X );						
						m_Sizer.BeginVertical();
							m_Sizer.InsertVBlank( -BLANK_EXP );
							m_Sizer.Insert( MgrWnd.CreateSpr,			pCrystalSpr );
						m_Sizer.EndVertical();
						m_Sizer.InsertHBlank(2);
						m_Sizer.Insert( WndLbl.CreateFunc,			pHaveLbl);
					m_Sizer.EndHorizontal();
					m_Sizer.InsertVBlank( 4 );
					m_Sizer.Insert( GVWndTextArea.CreateFunc,			pExpLabel);	
					m_Sizer.InsertVBlank( BLANK_HAVE);
					m_Sizer.Insert( WndLbl.CreateFunc, 			pAfterInfoLbl );
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		m_Sizer.Create( SIZER_START_POS, SIZER_START_POS );
	}

	/**
	 * 艦魂の所持最大数拡張メッセージの作成
	 */
	protected void MakeShipStock()
	{
		// Ship stock variant: same layout, with its own message set, icon and status field.
		InfoWndLbl pLabel = new InfoWndLbl(
										 MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPDOCK_01 ),
										 DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl pExpLabel = new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPDOCK_02 ),
										 DefsCol.UI, MgrSystem.FS_W16, this);
		pExpLabel.PARAM = new GVWPTextArea( 13, -20 );
		// 艦魂拡張アイコン
		IWIconSpr pShipExpandSpr = new IWIconSpr( (int)E_SYS_ICON.AWARD_EXPANSION,
													 0, 0, ICON_SIZE_S, ICON_SIZE_S,
													this);
		pShipExpandSpr.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );

		IWIconSpr pCrystalSpr = new IWIconSpr( MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.GEN_GEM,
													  0, 0, ICON_JEWEL_SIZE, ICON_JEWEL_SIZE,
													this);

		//現在は20固定
		int nHave = 20;
		// Fixed 20 shown beside the gem icon.
		InfoWndLbl pHaveLbl = new InfoWndLbl( nHave.ToString(), DefsCol.UI,
												MgrSystem.FS_W16, this);
		//現在の上限数
		int nCurr = MgrGVPlayer.STATUS.SHIP_STOCK_MAX_NUM;
		//変更後の上限数
		int nAfter = 27;

		// Current value from SHIP_STOCK_MAX_NUM; the after value is the constant 27.
		InfoWndLbl pAfterInfoLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPDOCK_03, nCurr, nAfter ),
													DefsCol.UI_BLUE,
													MgrSystem.FS_W16, this);

		//サイザー
		m_Sizer										= new WndSizer();
		// Same tree as the other builders.
		m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert( GVWndFStill.CreateFunc,		pShipExpandSpr);
				m_Sizer.BeginVertical();
					m_Sizer.BeginHorizontal();
						m_Sizer.Insert( WndLbl.CreateFunc,			pLabel);
						m_Sizer.InsertFlexHBlank( JEWEL_ICON_X );						
						m_Sizer.BeginVertical();
							m_Sizer.InsertVBlank( -BLANK_EXP );
							m_Sizer.Insert( MgrWnd.CreateSpr,			pCrystalSpr );
						m_Sizer.EndVertical();
						m_Sizer.InsertHBlank(2);
						m_Sizer.Insert( WndLbl.CreateFunc,			pHaveLbl);
					m_Sizer.EndHorizontal();
					m_Sizer.InsertVBlank( 4 );
					m_Sizer.Insert( GVWndTextArea.CreateFunc,			pExpLabel);
                    m_Sizer.InsertVBlank(BLANK_HAVE);
					m_Sizer.Insert( WndLbl.CreateFunc, 			pAfterInfoLbl );
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		m_Sizer.Create( SIZER_START_POS, SIZER_START_POS );
	}

	/**
	 * 艤装の所持最大数拡張メッセージの作成
	 */
	protected void MakeShipPartStock()
	{
		// Ship part stock variant: same layout, with its own message set, icon and status field.
		InfoWndLbl pLabel = new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPPARTDOCK_01 ),
										DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl pExpLabel = new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPPARTDOCK_02 ),
										DefsCol.UI, MgrSystem.FS_W16, this);
		pExpLabel.PARAM = new GVWPTextArea( 13, -20 );
		// 艤装拡張アイコン
		IWIconSpr pPartExpandSpr = new IWIconSpr( (int)E_SYS_ICON.AWARD_MATERIAL,
													 0, 0, ICON_SIZE_S, ICON_SIZE_S,
													this);
		pPartExpandSpr.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );

		IWIconSpr pCrystalSpr = new IWIconSpr( MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.GEN_GEM,
													  0, 0, ICON_JEWEL_SIZE, ICON_JEWEL_SIZE,
													this);

		//現在は20固定
		int nHave = 20;
		// Fixed 20 shown beside the gem icon.
		InfoWndLbl pHaveLbl = new InfoWndLbl( nHave.ToString(), DefsCol.UI,
												MgrSystem.FS_W16, this);
		//現在の上限数
		int nCurr = MgrGVPlayer.STATUS.SHIP_PART_STOCK_MAX_NUM;
		//変更後の上限数
		int nAfter = 20;

		// Current value from SHIP_PART_STOCK_MAX_NUM; the after value is the constant 20.
		InfoWndLbl pAfterInfoLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPPARTDOCK_03, nCurr, nAfter ),
													DefsCol.UI_BLUE,
													MgrSystem.FS_W16, this);

		//サイザー
		m_Sizer										= new WndSizer();
		// Same tree as the other builders.
		m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert( GVWndFStill.CreateFunc,		pPartExpandSpr);
				m_Sizer.BeginVertical();
					m_Sizer.BeginHorizontal();
						m_Sizer.Insert( WndLbl.CreateFunc,			pLabel);
						m_Sizer.InsertFlexHBlank( JEWEL_ICON_X );						
						m_Sizer.BeginVertical();
							m_Sizer.InsertVBlank( -BLANK_EXP );
							m_Sizer.Insert( MgrWnd.CreateSpr,			pCrystalSpr );
						m_Sizer.EndVertical();
						m_Sizer.InsertHBlank(2);
						m_Sizer.Insert( WndLbl.CreateFunc,			pHaveLbl);
					m_Sizer.EndHorizontal();
					m_Sizer.InsertVBlank( 4 );
					m_Sizer.Insert( GVWndTextArea.CreateFunc,			pExpLabel);
                    m_Sizer.InsertVBlank(BLANK_HAVE);
					m_Sizer.Insert( WndLbl.CreateFunc, 			pAfterInfoLbl );
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		m_Sizer.Create( SIZER_START_POS, SIZER_START_POS );
	}

	/**
	 * 船図の所持最大数拡張メッセージの作成
	 */
	protected void MakeBluePrintStock()
	{
		// Blueprint stock variant: same layout, with its own message set, icon and status field.
		InfoWndLbl pLabel = new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPBLUEPRINTDOCK_01 ),
										DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl pExpLabel = new InfoWndLbl(
										MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPBLUEPRINTDOCK_02 ),
										DefsCol.UI, MgrSystem.FS_W16, this);
		pExpLabel.PARAM = new GVWPTextArea( 13, -20 );
		// 船図拡張アイコン
		IWIconSpr pBluePrintExpandSpr = new IWIconSpr( (int)E_SYS_ICON.AWARD_PLAN,
													 0, 0, ICON_SIZE_S, ICON_SIZE_S,
													this);
		pBluePrintExpandSpr.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 );

		IWIconSpr pCrystalSpr = new IWIconSpr( MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.GEN_GEM,
													  0, 0, ICON_JEWEL_SIZE, ICON_JEWEL_SIZE,
													this);

		//現在は20固定
		int nHave = 20;
		// Fixed 20 shown beside the gem icon.
		InfoWndLbl pHaveLbl = new InfoWndLbl( nHave.ToString(), DefsCol.UI,
												MgrSystem.FS_W16, this);
		//現在の上限数
		int nCurr = MgrGVPlayer.STATUS.BLUEPRINT_STOCK_MAX_NUM;
		//変更後の上限数
		int nAfter = 20;

		// Current value from BLUEPRINT_STOCK_MAX_NUM; the after value is the constant 20.
		InfoWndLbl pAfterInfoLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_SHIPBLUEPRINTDOCK_03, nCurr, nAfter ),
													DefsCol.UI_BLUE,
													MgrSystem.FS_W16, this);

		//サイザー
		m_Sizer										= new WndSizer();
		// Same tree as the other builders.
		m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert( GVWndFStill.CreateFunc,		pBluePrintExpandSpr);
				m_Sizer.BeginVertical();
					m_Sizer.BeginHorizontal();
						m_Sizer.Insert( WndLbl.CreateFunc,			pLabel);
						m_Sizer.InsertFlexHBlank( JEWEL_ICON_X );						
						m_Sizer.BeginVertical();
							m_Sizer.InsertVBlank( -BLANK_EXP );
							m_Sizer.Insert( MgrWnd.CreateSpr,			pCrystalSpr );
						m_Sizer.EndVertical();
						m_Sizer.InsertHBlank(2);
						m_Sizer.Insert( WndLbl.CreateFunc,			pHaveLbl);
					m_Sizer.EndHorizontal();
					m_Sizer.InsertVBlank( 4 );
					m_Sizer.Insert( GVWndTextArea.CreateFunc,			pExpLabel);
                    m_Sizer.InsertVBlank(BLANK_HAVE);
					m_Sizer.Insert( WndLbl.CreateFunc, 			pAfterInfoLbl );
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		m_Sizer.Create( SIZER_START_POS, SIZER_START_POS );
	}


	//---------------------------------------------------
	//! @brief 将官最大数ボタン
	//---------------------------------------------------
	protected bool FUNC_BTN_OFFICER_LIMIT( int _type, object _param )
	{

		// 送信先とタイプでいろいろな処理をやる
		switch( _type )
		{

		// Type 0 posts COMMAND_OFFICER_LIMIT_BTN (23) to this window's ID with the button's
		// parameter and reports the event handled. Every other type returns false.
		case 0: // クリックしたとき、このウィンドウの命令を発行する
			PostCommand( ID, (int)E_COM.COMMAND_OFFICER_LIMIT_BTN, _param );
			return true;

		default:
			break;
		}
		return false;
	}

	//---------------------------------------------------
	//! @brief 将官召喚上限数ボタン
	//---------------------------------------------------
	protected bool FUNC_BTN_BUY_CARD_STOCK( int _type, object _param )
	{

		// 送信先とタイプでいろいろな処理をやる
		switch( _type )
		{

		// Type 0 posts COMMAND_OFFICER_STOCK_BTN (24). Registered for OFFICER_STOCK_MAX_LIMIT
		// mode, despite the method name.
		case 0: // クリックしたとき、このウィンドウの命令を発行する
			PostCommand( ID, (int)E_COM.COMMAND_OFFICER_STOCK_BTN, _param );
			return true;

		default:
			break;
		}
		return false;
	}
	//---------------------------------------------------
	//! @brief 艦魂召喚上限数ボタン
	//---------------------------------------------------
	protected bool FUNC_BTN_BUY_SHIP_STOCK( int _type, object _param )
	{

		// 送信先とタイプでいろいろな処理をやる
		switch( _type )
		{

		// Type 0 posts COMMAND_SHIP_STOCK_BTN (25); other types are not handled.
		case 0: // クリックしたとき、このウィンドウの命令を発行する
			PostCommand( ID, (int)E_COM.COMMAND_SHIP_STOCK_BTN, _param );
			return true;

		default:
			break;
		}
		return false;
	}

	//---------------------------------------------------
	//! @brief 艤装召喚上限数ボタン
	//---------------------------------------------------
	protected bool FUNC_BTN_BUY_SHIP_PART( int _type, object _param )
	{

		// 送信先とタイプでいろいろな処理をやる
		switch( _type )
		{

		// Type 0 posts COMMAND_SHIP_PART_STOCK_BTN (26); other types are not handled.
		case 0: // クリックしたとき、このウィンドウの命令を発行する
			PostCommand( ID, (int)E_COM.COMMAND_SHIP_PART_STOCK_BTN, _param );
			return true;

		default:
			break;
		}
		return false;
	}

	//---------------------------------------------------
	//! @brief 船図召喚上限数ボタン
	//---------------------------------------------------
	protected bool FUNC_BTN_BUY_BLUEPRINT( int _type, object _param )
	{

		// 送信先とタイプでいろいろな処理をやる
		switch( _type )
		{

		// Type 0 posts COMMAND_BLUEPRINT_STOCK_BTN (27); other types are not handled.
		case 0: // クリックしたとき、このウィンドウの命令を発行する
			PostCommand( ID, (int)E_COM.COMMAND_BLUEPRINT_STOCK_BTN, _param );
			return true;

		default:
			break;
		}
		return false;
	}

	// プレミアム・サービス契約ボタン
	protected bool FUNC_BTN_BUY_PREMIUM_SERVICE( int _type, object _param )
	{
		// 送信先とタイプでいろいろな処理をやる
		switch( _type )
		{

		// Type 0 posts COMMAND_PREMIUM_SERVICE_BTN (28); other types are not handled.
		case 0: // クリックしたとき、このウィンドウの命令を発行する
			PostCommand( ID, (int)E_COM.COMMAND_PREMIUM_SERVICE_BTN, _param );
			return true;

		default:
			break;
		}
		return false;
	}
}
