/*
 * Displays one trade-goods slot, filled either from a market listing or from the fleet's own
 * cargo, and turns presses on it into commands that a parent receives through PostCommand.
 * OnCreate reads the GVCPMarketTradeGoods parameter and builds the market or cargo layout from
 * name, price, image, quotation and overlay parts. It then creates a hidden selection frame and
 * registers the press handlers. The build step stores an S_CAPTURE_TRADE_INFO on the slot's
 * buttons, and each handler reads it back to choose which E_COM value to post. Blink, BlinkEnd and
 * Update show and hide the selection frame.
 */
using UnityEngine;

/// <summary>
/// 交易物品ボタン
/// </summary>
public class GVChildMarketTradeGoods : ChildBase
{
	//コマンド
	public enum E_COM : int
	{
		/// <summary>
		/// The handlers cast these values to int for PostCommand, so the receiver depends on BUY
		/// being 0 and on the order of the values that follow.
		/// </summary>
		BUY = 0,	//購入
		SELL,		//売却
		RETURN,		//返品
		DETAIL,		//詳細
		BUY_ALL,	//全て購入
	}

	/// <summary>
	/// These layout positions and sizes are passed together with this window as the parent of each
	/// part that is created.
	/// </summary>
	private const int X_NAME		= 10;
	private const int X_PRICE		= 26;
	private const int XR_PRICE		= 74;
	private const int X_BENEFIT		= 101;
	public const int X_STILL		= 10;
	private const int X_QUOTATION	= 85;
	private const int X_SALE_ICON	= 85;
	private const int X_BTN_ALL		= 27;
	private const int X_GOLD_ICON	= 6;

	private const int Y_NAME		= 8;
	private const int YR_PRICE		= 109;
	private const int Y_BENEFIT		= 64;
	public const int Y_STILL		= 32;
	private const int Y_QUOTATION	= 56;
	private const int Y_SALE_ICON	= 36;
	private const int Y_BTN_ALL		= 139;
	private const int Y_GOLD_ICON	= 108;

	private const int GOLD_ICON_W	= 16;
	private const int GOLD_ICON_H	= 16;
	
	private const int SIZE_STILL    = 62;

	private const int W_BTN_ALL		= 110;
	private const int H_BTN_ALL		= 36;
	//---------------------------------------------------
	//ウインドウID

	private int ID_BTN_LAYER		= MgrWnd.GetNewWindowID();
	private int ID_BTN_NO_SALE		= MgrWnd.GetNewWindowID();

	private int ID_SPR_STILL		= MgrWnd.GetNewWindowID();
	private int ID_SPR_GOLD_ICON	= MgrWnd.GetNewWindowID();
	private int ID_LBL_NAME			= MgrWnd.GetNewWindowID();
	private int ID_LBL_PRICE		= MgrWnd.GetNewWindowID();
	private int ID_LBL_BENEFIT		= MgrWnd.GetNewWindowID();
	private int ID_LBL_NUM			= MgrWnd.GetNewWindowID();
	private int ID_LBL_QUOTATION	= MgrWnd.GetNewWindowID();

    private int ID_WND_SELECT       = MgrWnd.GetNewWindowID();

	private int ID_BTN_ALL			= MgrWnd.GetNewWindowID();

	//---------------------------------------------------

	private S_CAPTURE_TRADE_INFO	m_rCaptureInfo = null;

	//---------------------------------------------------
	// プロパティ
	//---------------------------------------------------
	public GVChildMarketTradeGoods()
	{
	}


	//---------------------------------------------------
	// オーバーライド関数
	//---------------------------------------------------
	// 初期化
	public void Start()
	{
		base.Start();
	}

	// 更新
	public void Update()
    {
        // Once a blink started by Blink has stopped, the selection frame is hidden here, so it
        // does not stay visible.
        base.Update();

        //選択ウィンドウが点滅していないなら非表示
        var select = MgrWnd.Find( ID_WND_SELECT );
        if( select != null && !select.IsBlink() )
        {
            select.Hide();
        }
    }

	//------------------------------------
	//生成時(もう一度生成されると呼ばれません)
	//------------------------------------
	public override void OnCreate()
	{
		// A KIND that is neither MARKET nor HAVE builds no content. The selection frame and the
		// handlers below are still set up.
		GVCPMarketTradeGoods param = GetParam<GVCPMarketTradeGoods>();
		switch( param.KIND )
		{
		//市場
		///////////////////////////
		case GVCPMarketTradeGoods.E_KIND.MARKET:
			BuildMarketData();
			break;


		//今積んでるやつ
		///////////////////////////
		case GVCPMarketTradeGoods.E_KIND.HAVE:
			BuildHaveData();
			break;

		}


        //選択ウィンドウ
        {
            // The frame has the same size as this child, from m_infoInit.WIDTH and HEIGHT. It is
            // created hidden, and Blink is what shows it.
            InfoWnd init = new InfoWnd(
                ID_WND_SELECT
                ,MgrWnd.Inst.ATLAS
                ,MgrWnd.PATH_SELECT
                ,0
                ,0
                ,m_infoInit.WIDTH
                ,m_infoInit.HEIGHT
                ,this
                ,null
                ,null );
            WndBase select = MgrWnd.CreateWindow<WndBase>( init );
            select.Hide();
        }


		// Handlers are registered even for buttons that may never be created, such as ID_BTN_ALL
		// in a cargo slot.
		RegCommand( ID_BTN_LAYER , FUNC_BTN_LAYER );
		RegCommand( ID_BTN_ALL , FUNC_BTN_ALL );
		RegCommand( ID_BTN_NO_SALE , FUNC_BTN_NO_SALE );
		base.OnCreate();
	}

    /// <summary>
    /// スキル判定で点滅させる
    /// </summary>
    public void Blink()
    {
        // The check on IsBlink means that a repeated call during a blink neither restarts it nor
        // changes its colour.
        WndBase select = MgrWnd.Find( ID_WND_SELECT );
        if( select != null && !select.IsBlink() )
        {
            select.BlinkWindow( E_BLINK_TYPE.SIN, 0.5f, 0.5f, new Color(1.0f,0.5882353f,0) ); //オレンジ
            select.Show();
        }
    }

    public void BlinkEnd()
    {
        // Unlike Blink, this uses the result of Find without a null check, so it must only be
        // called after OnCreate has created the frame.
        WndBase select = MgrWnd.Find( ID_WND_SELECT );
        select.BlinkEnd();
        select.Hide();

    }

    /// <summary>
    /// This fixed size is also used for the no-sale button, which covers the whole slot.
    /// </summary>
    public static int CalcWidth()
    {
        return 160;
    }

    public static int CalcHeight()
    {
        return 135;
    }



    /// <summary>
    /// 全て購入ボタンに矢印を付ける
    /// </summary>
    public void SetAllBtnArrow()
    {
        // This does nothing when the buy-all button was not built: on a cargo slot, a sold-out
        // slot, or a slot where the commerce check failed.
        GVWndIconLblBtn    allBtn    = MgrWnd.Find( ID_BTN_ALL ) as GVWndIconLblBtn;
        if( allBtn != null )
        {
            TBL_TUTORIAL.SetArrow( allBtn , true , 0 );
        }
    }

    /// <summary>
    /// 価格を点滅する
    /// </summary>
	public void BlinkPrice()
	{
		// No price label exists for an empty slot, or for a cargo slot whose COST is 0.
		WndLbl price   = MgrWnd.Find( ID_LBL_PRICE ) as WndLbl;
		if( price == null )
		{
			return;
		}

		float basic_scale = 2.0f;
		float END_SCALE = 0.5f;
		price.SetColor( DefsCol.UI_RED , true );
		price.SetScale(basic_scale,basic_scale);
		// The old scale tween is cleared before a new one is set. A call made during a running
		// tween therefore starts again from scale 2.0 in red and tweens toward 0.5.
		price.ClearTweenScale();
		price.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR , new Vector2(END_SCALE,END_SCALE) , 1.0f , null , 0.0f ); 
	}

	//---------------------------------------------------
	// 市場データ構築
	//---------------------------------------------------
	protected void BuildMarketData()
	{
		// The parameter is cast with as, so it must hold an S_INFO_TRADE_MARKET.
		GVCPMarketTradeGoods		param	= GetParam<GVCPMarketTradeGoods>();
		S_INFO_TRADE_MARKET			data	= param.PARAM as S_INFO_TRADE_MARKET;

        // A TRADE_GOODS_ID of 0 marks an empty slot. Nothing is built for it, and m_rCaptureInfo
        // stays null.
        if( data.TRADE_GOODS_ID != 0 )
        {
		    MakeName( data.NAME );
		    MakePrice( data.PRICE );
		    MakeStill( data.TRADE_GOODS_ID , data.NUM );
		    MakeQuotation();

		    m_rCaptureInfo = new S_CAPTURE_TRADE_INFO(
			    this.ID
			    ,S_CAPTURE_TRADE_INFO.E_MODE.MARKET
			    ,data.INDEX );
		    m_rCaptureInfo.TRADE_ID = data.TRADE_GOODS_ID;

            // キャプチャ
		    {
			    // This press area covers only the image square at X_STILL and Y_STILL, not the
			    // whole slot.
			    InfoWnd init = new InfoWnd(
				     ID_BTN_LAYER
				    ,MgrWnd.Inst.ATLAS
				    ,MgrWnd.Inst.PATH_FRAME_NULL
				    ,X_STILL
				    ,Y_STILL
				    ,SIZE_STILL
				    ,SIZE_STILL
				    ,this
				    ,null
				    ,null );
                init.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			    WndBase win = MgrWnd.CreateBtn( init );
			    win.SetParam( m_rCaptureInfo );
		    }
		    // 売り切れ
		    MakeMarketOverlay();
        }
	}

	//---------------------------------------------------
	// 今積んでるやつ構築
	//---------------------------------------------------
	protected void BuildHaveData()
	{
		GVCPMarketTradeGoods		param	= GetParam<GVCPMarketTradeGoods>();
		S_INFO_TRADE_HAVE			data	= param.PARAM as S_INFO_TRADE_HAVE;

        if( data.TRADE_GOODS_ID != 0 )
        {
		    MakeName( data.NAME );
		    // The price shown is SALE, and it is shown only when COST is not 0.
		    if( data.COST != 0 )
		    {
			    MakePrice( data.SALE );
		    }
		    MakeQuotation();
        }

		// The image and the press area are built whenever SHIP_ACTIVE is true, even for an empty
		// slot. In that case MakeStill draws a blank placeholder and the press area carries
		// TRADE_ID 0, which FUNC_BTN_LAYER turns into BUY.
		if( param.SHIP_ACTIVE )
		{
			MakeStill( data.TRADE_GOODS_ID , data.NUM );

            // キャプチャ
		    {
			    S_CAPTURE_TRADE_INFO.E_MODE eMode	= S_CAPTURE_TRADE_INFO.E_MODE.HAVE;
                // Goods that are present but have both SALE and COST equal to 0 get RESERVE mode.
                // For example, ID 5 with SALE 0 and COST 0 becomes RESERVE, and a press on it
                // posts RETURN.
                if( data.TRADE_GOODS_ID != 0 && data.SALE == 0 && data.COST == 0 )
                {
                    eMode = S_CAPTURE_TRADE_INFO.E_MODE.RESERVE;
                }


			    m_rCaptureInfo = new S_CAPTURE_TRADE_INFO(
				    this.ID
				    ,eMode
				    ,data.INDEX );
			    m_rCaptureInfo.TRADE_ID = data.TRADE_GOODS_ID;

			    // Unlike the market press area, this one spans the whole slot, from (0,0) to WIDTH
			    // by HEIGHT.
			    InfoWnd init = new InfoWndC(
				     ID_BTN_LAYER
				    ,MgrWnd.Inst.ATLAS
				    ,MgrWnd.Inst.PATH_FRAME_NULL
				    ,0
				    ,0
				    ,m_infoInit.WIDTH
				    ,m_infoInit.HEIGHT
				    ,this
				    ,null
				    ,null );
                init.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			    WndBase win = MgrWnd.CreateBtn( init );
			    win.SetParam( m_rCaptureInfo );
            }
		}
	}

	//---------------------------------------------------
	// 名前をつくる
	//---------------------------------------------------
	protected void MakeName( string strName )
	{
		// The old label is destroyed first, so a second call replaces it instead of creating a
		// second window with the same ID.
		MgrWnd.FindDestroy( ID_LBL_NAME );
		InfoWndLbl init = new InfoWndLbl(
			 ID_LBL_NAME
			,strName
			,DefsCol.UI
			,X_NAME
			,Y_NAME
			,MgrSystem.FS_W16
			,this );
		MgrWnd.CreateLbl( init );
	}

	//---------------------------------------------------
	// 値段をつくる
	//---------------------------------------------------
	protected void MakePrice( int nPrice )
	{
		// Both the gold icon and the label are destroyed first, so a repeated call replaces both
		// of them.
		MgrWnd.FindDestroy( ID_LBL_PRICE );
        MgrWnd.FindDestroy( ID_SPR_GOLD_ICON );
		//ゴールドアイコン
		{
			IWIconSpr iwSpr = new IWIconSpr(
                ID_SPR_GOLD_ICON
                , 48
				, X_GOLD_ICON
				, Y_GOLD_ICON
				, GOLD_ICON_W
				, GOLD_ICON_H
				, this );
			MgrWnd.CreateSpr( iwSpr );
		}


		string str = Util.NumToFormatedString(nPrice);

		InfoWndLbl init = new InfoWndLbl(
			 ID_LBL_PRICE
			,str
			,DefsCol.UI
			,XR_PRICE
			,YR_PRICE
			,MgrSystem.FS_W12
			,this
			,MgrWnd.E_INNER_PIVOT.RIGHT );

		// Prices below 10000 are right-aligned at XR_PRICE, and prices from 10000 up are
		// left-aligned from X_PRICE. For example, 9999 is anchored on the right at 74, while 10000
		// is anchored on the left at 26.
		if( nPrice >= 10000 )
		{
			init = new InfoWndLbl(
				 ID_LBL_PRICE
				,str
				,DefsCol.UI
				,X_PRICE
				,YR_PRICE
				,MgrSystem.FS_W12
				,this
				,MgrWnd.E_INNER_PIVOT.LEFT );
		}

		MgrWnd.CreateLbl( init );
	}

	//---------------------------------------------------
	// 静止画
	//---------------------------------------------------
	protected void MakeStill( int nID , int nNum )
	{
		GVCPMarketTradeGoods param = GetParam<GVCPMarketTradeGoods>();

        // The old image and count are always destroyed. The placeholder in the else branch uses
        // the same ID_SPR_STILL, so a later call removes it as well.
        MgrWnd.FindDestroy( ID_SPR_STILL );
        MgrWnd.FindDestroy( ID_LBL_NUM );

        if( nID != 0 )
        {
            IWTradeBtn iwSpr = new IWTradeBtn(
                 ID_SPR_STILL
			    ,nID
			    ,X_STILL
			    ,Y_STILL
			    ,SIZE_STILL
			    ,SIZE_STILL
			    ,this );

            iwSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.TRADE,true,0);
			WndBase wndTrade = GVWndFStill.CreateFunc( iwSpr );

			Color numColor = DefsCol.SYS;
			// When the stock is 0 or less, the image is disabled and the count is drawn in red.
			// For example, nNum 0 shows a red "0" on a disabled image.
			if( nNum <= 0 )
			{
                wndTrade.SetEnable( false , true );
				numColor = Color.red;
			}
			{
				// The count label is parented to the image window, not to this child, so its
				// position (13, 14) is relative to the image.
				InfoWndLblRB init = new InfoWndLblRB(
					 ID_LBL_NUM
					,nNum.ToString()
					,numColor
					,13
					,14
					,MgrSystem.FS_W12
					,wndTrade);
				init.PARAM = new GVWPDecoLbl(numColor,DefsCol.UI);
				MgrWnd.CreateWindow<GVWndDecoLbl>( init );
			}

            //アルバム取引が成立していないなら「！」を表示
            //  イベント時はアルバム取引が関係ないので判定はしない
            if( !MgrGVPlayer.EVENT_LIST.IsTradeEvent() && param.DISPLAY_FLAG )
            {
                ushort index = MgrGVPlayer.ALBUM_LIST.FindAlbumTrade( (ushort)nID );
                // An index of 0 from FindAlbumTrade is taken to mean that no album trade exists
                // for this goods ID.
                if( index == 0 )
                {
                    int view_x   = 65;
                    int view_y   = -29;
                    int size     = -7;
                    // The icon is parented to the image, and its alpha keeps looping for as long
                    // as the image exists.
                    IWIconSpr init   = new IWIconSpr(view_x,view_y,size,wndTrade);
                    init.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
                    WndBase spr  = MgrWnd.CreateSpr( init );
                    spr.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP , 0.2f , 1.0f );
                }
            }



		}
		else//データひとつもない
		{
            InfoWnd init = new InfoWnd(
				 ID_SPR_STILL
                ,MgrWnd.Inst.ATLAS
                ,MgrWnd.PATH_BLANK
				,X_STILL
				,Y_STILL
				,76
				,76
				,this);
			MgrWnd.CreateWindow<WndBase>( init );
		}
	}

	//---------------------------------------------------
	// 全て購入ボタン
	//---------------------------------------------------
	protected void MakeBuyAllBtn( int nNum )
	{
		// This attaches m_rCaptureInfo, so it must run after the build step has set that field.
		// The button is disabled when nNum is 0 or less.
		MgrWnd.FindDestroy( ID_BTN_ALL );
		IWBtnBtn init = new IWBtnBtn(
			 ID_BTN_ALL
			,1
			,X_BTN_ALL
			,Y_BTN_ALL
			,W_BTN_ALL
			,H_BTN_ALL
			,this );

		init.PARAM	= 0;
		init.TITLE	= MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_BUY_ALL);

		GVWndIconLblBtn win = GVWndIconLblBtn.CreateFunc( init ) as GVWndIconLblBtn;
		win.SetParam( m_rCaptureInfo );

		if( nNum <= 0 )
		{
			win.SetEnable( false , true );
		}
	}

	//---------------------------------------------------
	// 数字
	//---------------------------------------------------
	protected void MakeQuotation()
	{
		// In a market slot this shows an icon when the goods match GetDisreputeGood for the
		// fleet's current POINT_ID. In a cargo slot it shows the profit ratio.
		MgrWnd.FindDestroy( ID_LBL_QUOTATION );

		GVCPMarketTradeGoods param = GetParam<GVCPMarketTradeGoods>();
		switch( param.KIND )
		{
		//市場
		///////////////////////////
		case GVCPMarketTradeGoods.E_KIND.MARKET:
			{
				int pointID = MgrGVPlayer.FLEET.POINT_ID;
				S_INFO_TRADE_MARKET			data		= param.PARAM as S_INFO_TRADE_MARKET;
				int tradeGoodsID = data.TRADE_GOODS_ID;
				int discredit = MgrGVPlayer.FASHION.GetDisreputeGood(pointID);
				if( discredit == tradeGoodsID )
				{
					IWIconSpr_SP init = new IWIconSpr_SP(
						ID_LBL_QUOTATION
						,169
						,X_SALE_ICON
						,Y_SALE_ICON
						,this );

					MgrWnd.CreateSpr(init);
				}
			}
			break;

		//今積んでるやつ
		///////////////////////////
		case GVCPMarketTradeGoods.E_KIND.HAVE:
			{
				MgrWnd.FindDestroy( ID_LBL_BENEFIT );

				int				nY		= 0;
				Color			col		= Color.blue;
				S_INFO_TRADE_HAVE	data	= param.PARAM as S_INFO_TRADE_HAVE;

				// With a COST of 0 no ratio can be computed, so neither the icon nor the benefit
				// label is created.
				if( data.COST == 0 )
				{
					return;
				}

                //利益率
                int rn_Profit =( (int)( (float)data.SALE / (float)data.COST *100.0f -100.0f));
                rn_Profit = Mathf.Min( rn_Profit , 999 );

				if( rn_Profit > 0 )
				{
					nY		= 56;
					col		= DefsCol.RATIO_UP;
				}
				else if( rn_Profit < 0 )
				{
					nY		= 57;
					col		= DefsCol.RATIO_DOWN;
					rn_Profit		*= -1;
				}

				// A ratio of exactly 0, such as SALE 1005 and COST 1000 truncating to 0, shows
				// neither the icon nor the label.
				if( rn_Profit != 0 )
				{
					//文
					{
						IWIconSpr init = new IWIconSpr(
							ID_LBL_QUOTATION
							,nY
							,X_QUOTATION
							,Y_QUOTATION
							,this );

						WndSprite win = MgrWnd.CreateSpr( init );
						win.SetColor( col , true );

						// The message receives the magnitude only. The direction is carried by the
						// icon choice in nY and by the colour.
						string str			= MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PERCENT ,rn_Profit.ToString() );
						InfoWndLbl init2 = new InfoWndLbl(
							 ID_LBL_BENEFIT
							,str
							,col
							,X_BENEFIT
							,Y_BENEFIT
							,MgrSystem.FS_W12
							,this );
						MgrWnd.CreateLbl( init2 );
					}
				}
			}
			break;
		}
		
	}

	//---------------------------------------------------
	//市場限定　売り切れ表示・全て購入ボタン
	//---------------------------------------------------
	protected void MakeMarketOverlay()
	{
		GVCPMarketTradeGoods		param		= GetParam<GVCPMarketTradeGoods>();
		S_INFO_TRADE_MARKET			data		= param.PARAM as S_INFO_TRADE_MARKET;

		// A sold-out slot gets an overlay icon and returns early. It gets no buy-all button and
		// skips the commerce check.
		if( data.NUM <= 0 )
		{
			IWIconSpr_SP init = new IWIconSpr_SP(
				 170
				,3
				,24
				,this );
			init.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateSpr(
				init );
			return;
		}

		// While a trade event is running, the buy-all button is built without comparing commerce
		// power.
		if( MgrGVPlayer.EVENT_LIST.IsTradeEvent() )
		{
			//トレードイベント開催中は判定なし
			MakeBuyAllBtn( data.NUM );
		}
		else
		{
			//商業力を参照
			{
				S_FIX_TRADE_GOODS	stData	= MgrGVFix.FindDataTradeGoods( data.TRADE_GOODS_ID );
				int power			 = MgrGVPlayer.FLEET.GetTotalPower( E_OFFICER_POW_KIND.CP , true );

				// When the fleet's CP total is below the goods' required CP, a button covering the
				// whole slot replaces the buy-all button. It carries the required CP as its
				// parameter, and that value is also drawn as a label.
				if( power < stData.CP )
				{
					//判定用ボタン
					IWBtnBtn ib = new IWBtnBtn(
						ID_BTN_NO_SALE
						,109
						,0
						,0
						,CalcWidth()
						,CalcHeight()
						,this);
					ib.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
					WndBtn btn = MgrWnd.CreateBtn( ib );
					btn.SetParam( stData.CP );

					int fsize = MgrSystem.FS_W16;
					InfoWndLblR init = new InfoWndLblR(
						 stData.CP.ToString()
						,DefsCol.UI
						,32
						,47
						,fsize
						,btn );
					WndLbl.CreateFunc( init );
				}
                else
                {
				    //全て購入ボタン
				    MakeBuyAllBtn( data.NUM );
                }
			}
		}

	}


	//---------------------------------------------------
	// コマンド処理
	//---------------------------------------------------
	//押した時
	protected bool FUNC_BTN_LAYER( int _type , object _param )
	{
		// Type 0 is a press. A null parameter or an unknown mode still returns true, but nothing
		// is posted. Any other type returns false.
		S_CAPTURE_TRADE_INFO	captureInfo	= null;
		switch( _type )
		{
		case 0:
			captureInfo	= _param as S_CAPTURE_TRADE_INFO;
			if( captureInfo == null )
			{
				return true;
			}

			// For a cargo slot, TRADE_ID 0 means an empty hold slot, so BUY is posted. If goods
			// are present, SELL is posted.
			if( captureInfo.MODE == S_CAPTURE_TRADE_INFO.E_MODE.HAVE )
			{
				if( captureInfo.TRADE_ID == 0 )
				{
					PostCommand( ID , (int)GVChildMarketTradeGoods.E_COM.BUY , captureInfo );
				}
				else
				{
					PostCommand( ID , (int)GVChildMarketTradeGoods.E_COM.SELL , captureInfo );
				}
			}
			else if( captureInfo.MODE == S_CAPTURE_TRADE_INFO.E_MODE.MARKET )
			{
				if( captureInfo.TRADE_ID == 0 )
				{
					return true;
				}
				
				PostCommand( ID , (int)GVChildMarketTradeGoods.E_COM.BUY , captureInfo );
			}
            else if( captureInfo.MODE == S_CAPTURE_TRADE_INFO.E_MODE.RESERVE )
			{
				if( captureInfo.TRADE_ID == 0 )
				{
					return true;
				}

				PostCommand( ID , (int)GVChildMarketTradeGoods.E_COM.RETURN , captureInfo );
            }
			return true;
		}
		return false;
	}


	//全て購入ボタン
	protected bool FUNC_BTN_ALL( int _type , object _param )
	{
		if( _type == 0 )
		{
			S_CAPTURE_TRADE_INFO	captureInfo	= _param as S_CAPTURE_TRADE_INFO;
			if( captureInfo == null )
			{
				return true;
			}

			// Only MARKET mode with goods present posts BUY_ALL.
			if( captureInfo.MODE == S_CAPTURE_TRADE_INFO.E_MODE.MARKET )
			{
				if( captureInfo.TRADE_ID == 0 )
				{
					return true;
				}

				PostCommand( ID , (int)GVChildMarketTradeGoods.E_COM.BUY_ALL , captureInfo );
			}
			return true;
		}
		return false;
	}

	//市場で判定落ち
	protected bool FUNC_BTN_NO_SALE( int _type , object _param )
	{
		if( _type == 0 )
		{
			// The parameter is unboxed as an int. It comes from btn.SetParam(stData.CP) in
			// MakeMarketOverlay, so it must be an int.
			string str = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_CANNOT_UNDER_COMMERCE_POINT,((int)_param).ToString());

			// This opens a confirmation dialog showing the required CP. CB_IDLE does nothing when
			// the dialog closes.
			GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES , str,DefsCol.UI ) , CB_IDLE , null );
			return true;
		}
		return false;
	}

	protected void CB_IDLE( object _param )
	{
	}
}



/// <summary>
/// キャプチャ情報
/// </summary>
public class S_CAPTURE_TRADE_INFO
{
	/// <summary>
	/// This file creates capture info only in MARKET, HAVE and RESERVE modes.
	/// </summary>
	public enum E_MODE
	{
		MARKET		= 0			//市場
		,HAVE					//自分が積んでる物のリスト
		,STORAGE					//集積地の交易店で買う物のリスト
		,VENDOR					//商業地の交易店で売る物のリスト
		,RESERVE					//商業地の交易店で予約品
	}
	//---------------------------------------------------
	private int				m_nWindowID;
	private E_MODE			m_eMode;
	private int				m_nIndex		= 0;
	//つくもの
	private int				m_nTradeID		= 0;

	/// <summary>
	/// This defaults to 0 and changes only through TARGET_INDEX or SetCaptureTradeInfo.
	/// </summary>
	private int				m_nTargetIndex;
	//---------------------------------------------------
	public S_CAPTURE_TRADE_INFO( int nID , E_MODE eMode , int nIndex )
	{
		m_nWindowID	= nID;
		m_eMode		= eMode;
		m_nIndex	= nIndex;
	}

	/// <summary>
	/// ウィンドウのID
	/// </summary>
	public int WINDOW_ID
	{
		get{ return m_nWindowID; }
	}
	/// <summary>
	/// 何モード？
	/// </summary>
	public E_MODE MODE
	{
		get{ return m_eMode; }
	}
	/// <summary>
	/// 船内インデックス　集積地と商業地では使いません
	/// </summary>
	public int INDEX
	{
		get{ return m_nIndex; }
	}
	/// <summary>
	/// 取引ID
	/// </summary>
	public int TRADE_ID
	{
		get{ return m_nTradeID; }
		set{ m_nTradeID = value; }
	}
	/// <summary>
	/// ターゲットのインデックス
	/// </summary>
	public int TARGET_INDEX
	{
		get{ return m_nTargetIndex; }
		set{ m_nTargetIndex = value; }
	}

	/// <summary>
	/// This sets the trade ID and the target index together in one call.
	/// </summary>
	public void SetCaptureTradeInfo( int nTradeID , int nTargetIndex )
	{
		m_nTradeID			= nTradeID;
		m_nTargetIndex		= nTargetIndex;
	}
}
