/*
 * Runs a port market screen where the player reserves purchases into ship hold slots and sales of
 * held cargo, sees each move as a flying icon, and sends all reservations to the server once the
 * decide button is confirmed. Two default lists mirror the server's market and hold, and two
 * reserve lists indexed by hold slot record the pending buys and sales; RefleshChild merges them
 * into what the market and hold child windows display. Each trade method writes a reservation,
 * starts a tween that sets m_bInAnimation to block input, and schedules CoDelayedRefresh, which
 * rebuilds the views after the tween and clears the flag. Server replies arrive in protocol
 * callbacks that replace the default lists, empty the reservations and chain the skill, result,
 * level-up and fever effects, each under a MgrWnd lock that the matching close handler releases.
 * On creation a coroutine plays a start skill effect, or else offers a fashion or disrepute
 * intervention, or else shows a plain port dialogue.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reservations reach the server only through CB_BTN_DECIDE_YES and the two tutorial decide
/// handlers, which copy the reserve lists slot by slot into the request. Every other method only
/// edits local lists and the child windows' displayed data.
/// </summary>
public class GVWndMarket : WndBase {
    // windowの固定点
    private const int X_BUY = 95;					// 購入
    /// <summary>
    /// X_HAVE has the same value as X_BUY, but only AnimationReturn reads it, as the horizontal
    /// offset of a returned icon's end point.
    /// </summary>
    private const int X_HAVE = 95;					// 所有
    /// <summary>
    /// X_SYSTEM also serves as the screen width: the chat, result and detail sub UIs all receive a
    /// 960 by 600 area built from it and the literal 600.
    /// </summary>
    private const int X_SYSTEM = 960;				// システム
    /// <summary>
    /// Y_BUY and Y_HAVE are the tops of the market and hold windows, so an icon's Y inside either
    /// child plus the matching value gives its Y in this window.
    /// </summary>
    private const int Y_BUY = 8;					// 購入
    private const int Y_HAVE = 204;				// 所有
    private const int Y_SYSTEM = 540;				// システム

    // アニメーションの位置
    private const int X_SELL_POINT = 220;			// 売却地点　横
    /// <summary>
    /// Sold goods fly to this point. A cancelled buy also ends at X_SELL_POINT, at its own starting
    /// height, when the market list has no entry with the same goods.
    /// </summary>
    private const int Y_SELL_POINT = 420;			// 売却地点　縦

    // 計算ボタン
    private const int X_DETAIL_BTN = 418;			// 詳細ボタン　横
    /// <summary>
    /// Top-left of the trade detail button. The attention mark is created as a child of that
    /// button, so it follows wherever the button is placed.
    /// </summary>
    private const int Y_DETAIL_BTN = 408;			// 詳細ボタン　縦

    // 所持金
    private const int X_LBL_MONEY = 195;			// 文字　横
    private const int Y_LBL_MONEY = 417;			// 文字　縦
    /// <summary>
    /// The money value label has a right pivot, so this X is its right edge and longer numbers
    /// extend to the left of it.
    /// </summary>
    private const int XR_LBL_MONEY_VAL = 388;		// 数値　横

    // アイコンのサイズ
    private const int SIZE_STILL = 62;				// 品物　縦横

    // 積み荷回復
    private const int X_BTN_RECOVER = 21;		// 積み荷回復ボタン横
    /// <summary>
    /// Rectangle of the cargo recovery button, which OnCreate creates only while a category event
    /// is active.
    /// </summary>
    private const int Y_BTN_RECOVER = 130;		// 積み荷回復ボタン縦
    private const int W_BTN_RECOVER = 70;		// 積み荷回復ボタン横サイズ
    private const int H_BTN_RECOVER = 51;		// 積み荷回復ボタン縦サイズ
    /// <summary>
    /// Duration of the buy tween and of the CoDelayedRefresh wait. The sell and return tweens pass
    /// a literal 0.5f, which equals this value, so the one wait covers all three kinds of move.
    /// </summary>
    private const float ANIMATION_SPEED = 0.5f;     // アニメーション速度
    // 商品リスト
    private List<S_INFO_TRADE_MARKET> m_arDefaultMarket = null;
    /// <summary>
    /// This list and the market list above are the server's snapshot of the hold and the market,
    /// replaced only by SetDefaultListPlayer and SetDefaultListMarket. Each hold entry's INDEX is
    /// its slot number, and MakeMergeListPlayer and TradeSell look up slots through it.
    /// </summary>
    private List<S_INFO_TRADE_HAVE> m_arDefaultPlayer = null;
    /// <summary>
    /// Pending buys, indexed by destination hold slot rather than by market position. An entry with
    /// goods ID 0 means no buy for that slot; otherwise it carries the market INDEX, goods, price
    /// and count that the decide handlers send.
    /// </summary>
    private List<S_INFO_TRADE_MARKET> m_arReserveMarket = null;
    /// <summary>
    /// Pending sales, indexed by hold slot. A reserved entry is the default hold entry object
    /// itself, so it holds the server's goods, count, sale price and cost for that slot, and its
    /// goods ID becomes the SELL_ID sent for the slot.
    /// </summary>
    private List<S_INFO_TRADE_HAVE> m_arReservePlayer = null;
    /// <summary>
    /// Per-slot capacity read by TradeBuy and TradeBuyAll. OnCreate fills it from the creation
    /// parameter, and CB_TRADE_PROC_S overwrites its entries in place after each trade.
    /// </summary>
    private List<ushort> m_arCapacity = null;
    /// <summary>
    /// Window IDs of the flying icons made by the three animation methods. RefleshChild destroys
    /// every listed window and empties the list, so an icon stays on screen until the next refresh.
    /// </summary>
    private List<int> m_arMovingIconID = null;

    // ダイアログ
    private enum E_FASHION_TYPE {
        /// <summary>
        /// InterventionDialogue records here which offer it opened, and FUNC_CHAT_FASHION_INTRO and
        /// FUNC_CHAT_FASHION_EXE read it to pick the messages and the goods field.
        /// </summary>
        INVALID = 0,
        FASHION,
        DISREPUTE,
        FASHION_QUEST,
        DISREPUTE_QUEST,
    }
    private enum E_TYPE {
        MARKET = 0,
        POSSESS,
    }
    /// <summary>
    /// Stays INVALID until InterventionDialogue chooses an offer. With INVALID,
    /// FUNC_CHAT_FASHION_EXE matches neither branch for type 1 and returns false.
    /// </summary>
    private E_FASHION_TYPE m_eFashionType = E_FASHION_TYPE.INVALID;
    /// <summary>
    /// Set by InterventionDialogue only when a matching unfinished fashion or disrepute quest is
    /// found; otherwise it keeps its earlier value, 0 at first, and FUNC_CHAT_FASHION_SEND sends
    /// whatever it holds.
    /// </summary>
    private int m_nExecQuestID = 0;
    /// <summary>
    /// Last TRADE_PROCESS reply, stored by CB_TRADE_PROC_S. ShowResult and CheckChance read its
    /// fields, so they can run only after that callback; the tutorial reply callbacks do not set
    /// it.
    /// </summary>
    private S_RECV_TRADE_PROCESS_DATA m_rTradeRecv = null;
    /// <summary>
    /// The field initializers take fresh IDs from MgrWnd when the window is constructed, so each
    /// instance finds its child windows, chats and effects through its own set of IDs.
    /// </summary>
    protected int ID_SPR_MOVE = MgrWnd.GetNewWindowID();
    protected int ID_SPR_MOVE_SUB = MgrWnd.GetNewWindowID();
    protected int ID_WND_SYSTEM = MgrWnd.GetNewWindowID();
    protected int ID_WND_BUY = MgrWnd.GetNewWindowID();
    protected int ID_WND_POSSESS = MgrWnd.GetNewWindowID();
    protected int ID_WND_FASHION = MgrWnd.GetNewWindowID();
    protected int ID_WND_RESULT = MgrWnd.GetNewWindowID();
    protected int ID_CHAT_FASHION_INTRO = MgrWnd.GetNewWindowID();
    protected int ID_CHAT_FASHION_EXE = MgrWnd.GetNewWindowID();
    protected int ID_CHAT_FASHION_SEND = MgrWnd.GetNewWindowID();
    protected int ID_CHAT_FASHION_RESULT = MgrWnd.GetNewWindowID();
    protected int ID_WND_PRODUCT_START = MgrWnd.GetNewWindowID();
    protected int ID_WND_PRODUCT_FASHION = MgrWnd.GetNewWindowID();
    protected int ID_WND_PRODUCT_LVUP = MgrWnd.GetNewWindowID();
    protected int ID_WND_PRODUCT_SKILL = MgrWnd.GetNewWindowID();
    protected int ID_WND_PRODUCT_FEVER = MgrWnd.GetNewWindowID();
    protected int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
    protected int ID_BTN_RECOVER = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Mirrors the decide button's enabled state as last set by UpdateDecideButton or
    /// DisableDecideButton. CheckTutorialMarker reads it to place the tutorial arrow.
    /// </summary>
    private bool m_bDecideStatus = false;

    // 売買中のアイコン
    private bool m_bBuying = false;
    /// <summary>
    /// m_bBuying is true while a market entry is selected and waiting for a hold slot. This field
    /// holds that entry: FUNC_WND_MARKET replaces it with the clicked capture object, and
    /// FUNC_WND_SHIP writes the clicked slot into its TARGET_INDEX before calling TradeBuy. Its
    /// initial value has TRADE_ID 0.
    /// </summary>
    private S_CAPTURE_TRADE_INFO m_rBuyingGood = new S_CAPTURE_TRADE_INFO( 0, S_CAPTURE_TRADE_INFO.E_MODE.MARKET, 0 );

    // スキル使用
    private bool m_bChangeShipSkill = true;

    /// <summary>
    /// When true, the recover button only shows a notice. It starts from the server's
    /// FULL_TRADE_FLAG in OnCreate and becomes true after a recovery reply.
    /// </summary>
    private bool m_bFullTradeFlag = false;
    protected int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();
    protected int ID_WND_DETAIL = MgrWnd.GetNewWindowID();
    protected int ID_LBL_MONEY = MgrWnd.GetNewWindowID();
    protected int ID_LBL_MONEY_VAL = MgrWnd.GetNewWindowID();
    protected int ID_BTN_ATENTION = MgrWnd.GetNewWindowID();

    /// <summary>
    /// アニメーション中かどうか
    /// </summary>
    private bool m_bInAnimation = false;
    // ----------------------------------------
    // 共通処理
    // ----------------------------------------

    public 	GVWndMarket() 							{}
    new public void Start() 						{ base.Start();   }
    /// <summary>
    /// Each frame, while a selection is pending, both child windows are told to blink the selected
    /// entry; nothing happens for a child that cannot be found, and m_bChangeShipSkill is cleared
    /// only once the hold window exists.
    /// </summary>
    new public void Update() {
        base.Update();
        {
            // 購入中の点滅
            if( m_bBuying ) {
                GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
                if( rPosess != null ) { 
                    // Blinking runs every frame while buying, but the skill icon changes only once
                    // per selection.
                    rPosess.BlinkShip( m_rBuyingGood.TRADE_ID );
                    // 売買船スキルに変更
                    if( m_bChangeShipSkill ) {
                        rPosess.ChangeShipSkillIcon( m_rBuyingGood.TRADE_ID, true );
                        m_bChangeShipSkill = false;
                    }
                }

                GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
                if( rBuy != null ) {
                    rBuy.BlinkMarket( m_rBuyingGood.INDEX );
                }
            }
        }
    }
    // 初期化
    public override void OnCreate() 
    {
        // キャパシティリスト
        {
            // The lists are built here rather than in field initializers, so SetDefaultListMarket,
            // SetDefaultListPlayer and every trade method can be used only after OnCreate has run.
            m_arDefaultMarket = new List<S_INFO_TRADE_MARKET>();
            m_arDefaultPlayer = new List<S_INFO_TRADE_HAVE>();
            m_arReserveMarket = new List<S_INFO_TRADE_MARKET>();
            m_arReservePlayer = new List<S_INFO_TRADE_HAVE>();
            m_arMovingIconID = new List<int>();
            // These five entries are placeholders. The lists are replaced or rebuilt before use,
            // but the reserve lists must have one entry per hold slot.
            for( int i = 0; i < 5; ++i ) {
                m_arDefaultMarket.Add( new S_INFO_TRADE_MARKET() );
            }
            for( int i = 0; i < 5; ++i ) {
                m_arDefaultPlayer.Add( new S_INFO_TRADE_HAVE() );
                m_arReserveMarket.Add( new S_INFO_TRADE_MARKET() );
                m_arReservePlayer.Add( new S_INFO_TRADE_HAVE() );
            }
        }

        // キャパシティの設定
        {
            // The capacity array is the window's creation parameter. For example, a three-entry
            // parameter gives those three capacities and then 0 for every remaining slot up to
            // TRADE_BUY_AREA.
            ushort[] arCapacity = GetParam<ushort[]>();
            m_arCapacity = new List<ushort>();

            // キャパシティエリア
            for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) {
                // The capacity list always has TRADE_BUY_AREA entries. Slots missing from the
                // parameter get 0, so nothing can be loaded into them.
                if( i < arCapacity.Length ) {
                    m_arCapacity.Add( arCapacity[ i ] );
                } else {
                    m_arCapacity.Add( 0 );
                }
            }
        }

        // サブUI生成
        {
            // The market window takes its size from its own class and sits at X_BUY, Y_BUY inside
            // this window; the animation offsets depend on that placement.
            int nWidth = GVChildMarketBuy.CalcWidth();
            int nHeight = GVChildMarketBuy.CalcHeight();

            {
                MgrWnd.CreateWindow<GVChildMarketBuy>( new InfoWnd(ID_WND_BUY, X_BUY, Y_BUY, nWidth, nHeight, this ) );
            }
            {
                // The hold window receives the capacity list object itself as PARAM, and
                // CB_TRADE_PROC_S later writes new capacities into that same list instead of
                // creating a new one.
                MgrWnd.CreateWindow<GVChildMarketPosess>( new InfoWnd(ID_WND_POSSESS, X_BUY, Y_HAVE, GVChildMarketPosess.CalcWidth(), GVChildMarketPosess.CalcHeight(), this ){ PARAM = m_arCapacity } );
            }

            if (MgrGVPlayer.EVENT_LIST.IsCateEvent()) {
                // FULL_TRADE_FLAG is read from the cached market data only here; after creation,
                // only CB_EVENT_CATE_TRADE_RECOVER_S changes the flag, setting it to true.
                m_bFullTradeFlag = MgrGVRecv.GetTradeMarket().FULL_TRADE_FLAG > 0 ? true : false;
                WndBase recover_base = GVWndIconLblBtn.CreateFunc(
                    new IWBtnBtn(ID_BTN_RECOVER, 1, X_BTN_RECOVER, Y_BTN_RECOVER, W_BTN_RECOVER, H_BTN_RECOVER, this) {
                        PARAM = 0,
                        TITLE = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_RECOVERY_BUTTON ),
                    }
                );
                // Clicks on the recover button arrive at FUNC_BTN_RECOVER with type 0.
                RegCommand(ID_BTN_RECOVER, FUNC_BTN_RECOVER);
            }

            // The recovery reply callback is registered even outside category events, when no
            // recover button exists to send the request.
            MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_TRADE_RECOVER, CB_EVENT_CATE_TRADE_RECOVER_S, null);

            {
                int x = 748, y = 404;
                // The decide button is placed at the fixed point 748, 404 and sized 188 by 55.
                // UpdateDecideButton runs right after creation because it returns early while the
                // button cannot be found.
                InfoWnd rInfo = new InfoWnd(ID_BTN_DECIDE, x, y, 0, 0 , this);
                GVWPComBtn rParam = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_TRADE_DEAL_CONFIRMED ) );
                rParam.SetSize( 188, 55 );
                rInfo.PARAM = rParam;
                GVWndComBtn.CreateFunc(rInfo);
                // This sets the button's first enabled state from the placeholder reserve lists
                // and also places the tutorial arrow if a market tutorial is running.
                UpdateDecideButton();
            }
            {
                // Clicks on this button arrive at FUNC_BTN_DETAIL with type 0 and open the detail
                // modal.
                int x = X_DETAIL_BTN, y = Y_DETAIL_BTN;
                InfoWnd rInfo = new InfoWnd(ID_BTN_DETAIL, x, y, 0, 0 , this);
                string s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_TRADE_INFO_SP );
                GVWPComBtn rParam = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, s );
                rParam.SetSize( 165, 47 );
                rInfo.PARAM = rParam;
                GVWndComBtn.CreateFunc(rInfo);

                // The attention mark depends on the fleet's current port as recorded in the
                // player's fashion data; FUNC_CHAT_FASHION_RESULT can add it later after an
                // intervention succeeds.
                int pt_id = MgrGVPlayer.FLEET.POINT_ID;
                // The attention mark shows when the current port has fashion goods.
                if( MgrGVPlayer.FASHION.GetFashionGood( pt_id ) > 0 ) {
                    CreateAtentionIcon();
                }
            }

            {
                InfoWndLbl rInfo = new InfoWndLbl(ID_LBL_MONEY, MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_TRADE_RESULT_MONEY ), DefsCol.UI, X_LBL_MONEY, Y_LBL_MONEY, MgrSystem.FS_W16, this);
                // The value label starts with the raw silver. RefleshChild later replaces it with
                // GetResultMoney, which counts reserved buys and sales.
                string s = Util.NumToFormatedString( MgrGVPlayer.STATUS.SILVER );
                InfoWndLbl info = new InfoWndLbl(ID_LBL_MONEY_VAL, s, DefsCol.UI, XR_LBL_MONEY_VAL, Y_LBL_MONEY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
                WndLbl.CreateFunc( rInfo );
                WndLbl.CreateFunc( info );
            }

            // The guide text is set once at creation and is not changed by the trade handlers.
            UpdateGuideMsg();
        }
        // コマンド登録
        RegCommand( ID_WND_BUY, FUNC_WND_MARKET );
        // Child windows and dialogs report their commands to these handlers by the IDs they were
        // created with, so each child must be created with the matching ID.
        RegCommand( ID_WND_POSSESS, FUNC_WND_SHIP );
        RegCommand( ID_WND_SYSTEM, FUNC_WND_SYSTEM );
        RegCommand( ID_CHAT_FASHION_INTRO, FUNC_CHAT_FASHION_INTRO);
        RegCommand( ID_CHAT_FASHION_EXE, FUNC_CHAT_FASHION_EXE );
        RegCommand( ID_CHAT_FASHION_SEND, FUNC_CHAT_FASHION_SEND );
        RegCommand( ID_CHAT_FASHION_RESULT, FUNC_CHAT_FASHION_RESULT );
        RegCommand( ID_WND_PRODUCT_FASHION, FUNC_WND_PRODUCT_FASHION );
        RegCommand( ID_WND_PRODUCT_SKILL, FUNC_WND_PRODUCT_SKILL );
        RegCommand( ID_WND_PRODUCT_START, FUNC_WND_PRODUCT_START );
        RegCommand( ID_BTN_DETAIL, FUNC_BTN_DETAIL );
        // The result, decide and process handlers must use the same tutorial branch, so each
        // request gets the matching reply handler.
        if (TBL_TUTORIAL.IsMarketDecideTutorialBuy()) {
            RegCommand(ID_WND_RESULT, FUNC_WND_RESULT_TUTORIAL_BUY);
        } else if (TBL_TUTORIAL.IsMarketDecideTutorialSell()) {
            RegCommand(ID_WND_RESULT, FUNC_WND_RESULT_TUTORIAL_SELL);
        } else {
            RegCommand(ID_WND_RESULT, FUNC_WND_RESULT);
        }
        if (TBL_TUTORIAL.IsMarketDecideTutorialBuy()) {
			RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE_TUTORIAL_BUY);
        } else if (TBL_TUTORIAL.IsMarketDecideTutorialSell()) {
			RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE_TUTORIAL_SELL);
        } else {
			RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE);
        }
		if (TBL_TUTORIAL.IsMarketDecideTutorialBuy()) {
			MgrGVProtcol.RegCallBack(E_PROTO.TRADE_PROCESS_TUTORIAL_BUY, CB_TRADE_PROC_TUTORIAL_BUY_S, null);
		} else if (TBL_TUTORIAL.IsMarketDecideTutorialSell()) {
			MgrGVProtcol.RegCallBack(E_PROTO.TRADE_PROCESS_TUTORIAL_SELL, CB_TRADE_PROC_TUTORIAL_SELL_S, null);
		} else {
			MgrGVProtcol.RegCallBack(E_PROTO.TRADE_PROCESS, CB_TRADE_PROC_S, null);
		}
        // SHOP_READY is sent only from the recover flow's shop prompt; its reply loads the shop
        // data and changes scene.
        MgrGVProtcol.RegCallBack( E_PROTO.SHOP_READY, CB_SHOP_READY_S, null );
        // The intervention reply arrives here after FUNC_CHAT_FASHION_SEND sends the request.
        MgrGVProtcol.RegCallBack( E_PROTO.FASHION_INTERVENTION, CB_FASHION_INTERVENTION_S, null );

        // The dialogue logic runs in a coroutine about half a second after this point, when
        // OnCreate and base.OnCreate have both finished.
        StartCoroutine("CoDelayedDialogue");
        base.OnCreate();
    }

    public override void Rebuild() {
        base.Rebuild();
    }

    /// <summary>
    /// Fixed size of this window; the child positions and constants above assume it.
    /// </summary>
    public static int 	CalcWidth()						{ return 951; }
    public static int	CalcHeight()					{ return 460; }

    /// 商品リストを設定
    public void SetDefaultListMarket( List< S_INFO_TRADE_MARKET > rList ) {
        // Replaces the market snapshot with a copy of the given list and shows it in the market
        // window. Reservations are not touched here, so callers that change the market clear them
        // afterwards themselves.
        m_arDefaultMarket.Clear();
        // The list is copied, so later changes to the caller's list do not alter the defaults.
        m_arDefaultMarket = new List<S_INFO_TRADE_MARKET>(rList);
        GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
        if( rBuy != null ) {
            // The market window gets the unmerged list, without reserved counts subtracted,
            // together with the money left after the current reservations.
            rBuy.SetMarketDataList(m_arDefaultMarket, GetResultMoney());
        }
    }

    /// 商品リストを設定
    public void SetDefaultListPlayer( S_LIST_TRADEGOODS _list ) {
        // Replaces the hold snapshot with a copy of the player's trade goods array and hands it,
        // unmerged, to the hold window.
        m_arDefaultPlayer.Clear();
        m_arDefaultPlayer = new List<S_INFO_TRADE_HAVE>( _list.TRADEGOODS_ARRAY );
        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
        if( rPosess != null ) {
            rPosess.SetTradeGoodsList( m_arDefaultPlayer );
            // Passing 0 clears any ship skill icon left from an earlier selection.
            rPosess.ChangeShipSkillIcon( 0, false );
        }
    }

    // 動いているアイコンを表示
    protected void DrawMoveIcon() {
        // Draws the icon that follows the cursor while trade goods are being dragged. The icon is
        // a 64 by 64 window whose centre is kept on the clamped cursor position.
        int x_wk = 64;
        int y_wk = 64;
        // Integer division gives 32, half the icon size, which is subtracted below so the icon is
        // centred on the cursor.
        float fCenterX = x_wk / 2;
        float fCenterY = y_wk / 2;

        // 座標調整
        // カーソル位置
        Vector3 rPos = MgrInput.Inst.GetMousePos();
        // 補正
        rPos.x = Mathf.Clamp( rPos.x, fCenterX, 960f - fCenterX );
        // This keeps the 64-pixel icon fully inside the 960x600 screen. For example, x 10 becomes
        // 32 and x 950 becomes 928.
        rPos.y = Mathf.Clamp( rPos.y, fCenterY, 600f - fCenterY );
        // ボタンの座標を計算
        Vector3 rTopLeft = GetTopLeft();
        // This converts the screen position to window-local coordinates.
        Vector3 rPosA = rPos - rTopLeft;

        // アイコンの情報
        S_CAPTURE_TRADE_INFO rInfo = MgrWnd.CAPTURE_PARAM as S_CAPTURE_TRADE_INFO;
        // A capture parameter that is not trade capture info draws nothing and leaves any existing
        // icon window where it was.
        if( rInfo == null ) {
            return;
        }
        // TRADE_ID 0 means no goods are being dragged, so no icon is drawn.
        if( rInfo.TRADE_ID == 0 ) {
            return;
        }

        // IDから情報を引く
        WndBase rSprMove = MgrWnd.Find( ID_SPR_MOVE );

        // The first call creates the icon window and its sub UI. Later calls only move it and make
        // the receiving list blink, so nothing blinks on the first call.
        if( rSprMove == null ) {
            {
                // ウィンドウを生成
                InfoWnd rSprMoveInfo = new InfoWnd( ID_SPR_MOVE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, (int)(rPosA.x - fCenterX), (int)(rPosA.y - fCenterY), x_wk, y_wk, this, null, null );
                // The sub UI below gets the dragged goods' TRADE_ID once, at creation; while the
                // icon window exists no new sub UI is made, so the goods shown stay the same for
                // later calls.
                rSprMove = MgrWnd.CreateWindow<WndBase>( rSprMoveInfo );
            }

            // サブUIを生成
            MgrWnd.CreateSubUI<GVChildMarketMove>(
                new InfoWnd( ID_SPR_MOVE_SUB, 0, 0, x_wk, y_wk, rSprMove ){ 
                    PARAM = rInfo.TRADE_ID, PARAM_SUBUI = new WndParamSubUI( (int)(rPosA.x - fCenterX), (int)(rPosA.y - fCenterY), x_wk, y_wk, (WndBase)this, false )
                }, 2
            );
        } else {
            {
                // 座標を再設定
                rSprMove.SetPos( new Vector2( rPosA.x - fCenterX, rPosA.y - fCenterY ) );
            }

            // 引数リストによって挙動を変化させる
            if( rInfo.MODE == S_CAPTURE_TRADE_INFO.E_MODE.HAVE ) {
                // 所持品の場合、商品リスト
                GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
                // Held goods being dragged make the market window blink; market goods being
                // dragged make the hold blink.
                if( rBuy != null ) rBuy.BrinkVendor();
            } else if( rInfo.MODE == S_CAPTURE_TRADE_INFO.E_MODE.MARKET ) {
                GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
                if( rPosess != null ) rPosess.BlinkShip();
            }
        }
    }

    // ----------------------------------------
    // 業務処理
    // ----------------------------------------
    protected int GetNPCID() {
        // Picks the NPC that speaks in the chats from the region of the fleet's current port. The
        // checks run in this order and the first match wins.
        S_FIX_POINT rPoint = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );

        if( rPoint != null ) {
            if( rPoint.IsIslam() )  return 2022;
            if( rPoint.IsIndia() )  return 2033;
            if( rPoint.IsChina() )  return 2057;
            if( rPoint.IsTaiwan() )  return 2060;
            if( rPoint.IsKorea() )  return 2064;
            if( rPoint.IsJapan() )  return 2066;
        }

        // An unknown port, or one that matches none of the checks above, gets this fallback ID.
        return 2006;
    }

    /// <summary>
    /// Sets the footer's guide text to the sale guide message. It is called once from OnCreate,
    /// after the child windows exist.
    /// </summary>
    protected void UpdateGuideMsg()
    {
        // The footer is looked up by a fixed window ID.
        GVWndFooter rFooter = MgrWnd.Find( 16 ) as GVWndFooter;
        string msg = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_SHOP_GUIDE_SALE );
        rFooter.ChangeGuideMsg( msg );
    }

    // 確定ボタン有効・無効切り替え
    protected void UpdateDecideButton() {
        // Recomputes the decide button from the reserve lists and then refreshes the tutorial
        // arrow. RefleshChild calls it after every rebuild, and the child handlers call it for
        // their refresh commands.
        GVWndComBtn rBtn = MgrWnd.Find( ID_BTN_DECIDE ) as GVWndComBtn;
        if( rBtn == null ) {
            return;
        }

        bool bMarketEntry = false;

        // The decide button is enabled if any reservation has a positive count.
        // CheckDecidePossible tests goods IDs instead.
        for( int i = 0; i < m_arReservePlayer.Count; ++i ) {
            if( m_arReservePlayer[ i ].NUM > 0 ) {
                bMarketEntry = true;
                break;
            }
        }
        for( int i = 0; i < m_arReserveMarket.Count; ++i ) {
            if( m_arReserveMarket[ i ].NUM > 0 ) {
                bMarketEntry = true;
                break;
            }
        }
        // The status is stored before the button changes, so CheckTutorialMarker, called last,
        // sees the new value.
        m_bDecideStatus = bMarketEntry;
        if( bMarketEntry ) {
            rBtn.SetEnable( true, true );
        } else {
            rBtn.SetEnable( false, true );
        }
        CheckTutorialMarker();
    }

    // 確定ボタン無効
    protected void DisableDecideButton() {
        // Forces the button off whatever the reserve lists hold. TradeReset calls it after
        // RefleshChild has already recomputed the state from the emptied lists.
        WndBase rBtn = MgrWnd.Find( ID_BTN_DECIDE );
        if( rBtn == null ) {
            return;
        }

        m_bDecideStatus = false;
        rBtn.SetEnable( false, true );
        CheckTutorialMarker();
    }

    /// 初期化時にデフォルトの値から容量を計算
    protected ushort CalcDefaultCapacity() {
        // Adds each default hold entry's WEIGHT, cast to ushort, into a ushort sum; an empty hold
        // gives 0, and with C#'s default unchecked arithmetic a total above 65535 wraps around.
        ushort ushortCapacity = 0;

        foreach( S_INFO_TRADE_HAVE rHave in m_arDefaultPlayer ) {
            ushortCapacity += (ushort)rHave.WEIGHT;
        }

        return ushortCapacity;
    }

    /// マスターの商品リストから予約リストをマージしたリストを作成
    protected List< S_INFO_TRADE_HAVE > MakeMergeListPlayer() {
        // Builds the hold view from the defaults and both reserve lists. For example, a slot
        // holding 10 of goods A that is reserved for sale, with a buy of 5 of goods B reserved for
        // the same slot, shows B with count 5; an unsold slot holding 10 of A with a buy of 5 of A
        // shows A with count 15, sale 0 and cost 0.
        var rMerge = new List< S_INFO_TRADE_HAVE >();

        // Each default entry's INDEX is used to index both reserve lists, so it must be a valid
        // slot number below their length.
        foreach( S_INFO_TRADE_HAVE rHave in m_arDefaultPlayer ) {
            S_INFO_TRADE_HAVE rNewHave = new S_INFO_TRADE_HAVE();

            // A slot reserved for sale is shown emptied (goods 0, count 0) rather than with its
            // current cargo.
            if( m_arReservePlayer[ rHave.INDEX ].TRADE_GOODS_ID != 0 ) {
                {
                    // 発注品があるならそれを優先する
                    rNewHave.Init( rHave.UID, rHave.INDEX, 0, 0, 0, 0 );
                }
            } else {
                {
                    // 無いならそのまま代入
                    rNewHave.Init( rHave.UID, rHave.INDEX, rHave.TRADE_GOODS_ID, rHave.NUM, rHave.SALE, rHave.COST );
                }
            }

            S_INFO_TRADE_MARKET rMarket = m_arReserveMarket[ rHave.INDEX ];
            // A reserved buy is then laid over the slot. Its count is added to whatever the slot
            // still shows, and sale and cost are zeroed because the goods are not yet owned.
            if( rMarket.TRADE_GOODS_ID != 0 ) {
                {
                    // 購入品すべて置き換えて足し算
                    rNewHave.Init( rHave.UID, rHave.INDEX, rMarket.TRADE_GOODS_ID, rNewHave.NUM + rMarket.NUM, 0, 0 );
                }
            }

            rMerge.Add( rNewHave );
        }

        return rMerge;
    }

    /// マスターの商品リストから予約リストをマージしたリストを作成
    protected List< S_INFO_TRADE_MARKET > MakeMergeListMarket() {
        // Builds the market view: every default entry is copied into a new object first, so
        // subtracting reserved counts never changes the defaults.
        var rMerge = new List< S_INFO_TRADE_MARKET >();
        foreach( S_INFO_TRADE_MARKET rMarket in m_arDefaultMarket ) {
            S_INFO_TRADE_MARKET rNewMarket = new S_INFO_TRADE_MARKET();
            // コピー
            rNewMarket.Init( rMarket.INDEX, rMarket.TRADE_GOODS_ID, rMarket.PRICE, rMarket.NUM );
            rMerge.Add( rNewMarket );
        }
        
        // ここで売買で扱った個数の減算
        foreach( S_INFO_TRADE_MARKET marketMerge in rMerge ) {
            // Each reservation with the same goods ID passes its count to Decl, so two hold slots
            // buying the same goods both count against that market entry.
            foreach( S_INFO_TRADE_MARKET marketReserve in m_arReserveMarket ) {
                if( marketReserve.TRADE_GOODS_ID == marketMerge.TRADE_GOODS_ID ) {
                    marketMerge.Decl( marketReserve.NUM );
                }
            }
        }

        return rMerge;
    }

    /// 子ウィンドウの再配置
    protected void RefleshChild() {
        // The flying icons from the last animations are destroyed here, once their tween has had
        // time to finish.
        if( m_arMovingIconID != null ) {
            foreach( int val in m_arMovingIconID ) {
                MgrWnd.FindDestroy(val);
            }
            m_arMovingIconID.Clear();
        }

        // 購入品リスト
        List< S_INFO_TRADE_MARKET > rMergeMarket = null;
        {
            // The market view is rebuilt only when the market window exists; the merged list is
            // not kept after this method.
            GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
            if( rBuy != null ) {
                // マージリストを作成
                rMergeMarket = MakeMergeListMarket();
                rBuy.SetMarketDataList( rMergeMarket, GetResultMoney() );
                // The market window also receives the sale reservations, which it uses to rebuild
                // its vendor part.
                rBuy.RebuildVendor(m_arReservePlayer);
            }
        }
        // 所持品リスト
        List< S_INFO_TRADE_HAVE > rMergePlayer = null;
        {
            GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
            if( rPosess != null ) {
                // マージリストを作成
                rMergePlayer = MakeMergeListPlayer();
                // The hold window gets the merged list, so after a refresh it shows reserved buys
                // and hides reserved sales.
                rPosess.SetTradeGoodsList( rMergePlayer );

                // 売買船移動中
                rPosess.ChangeShipSkillIcon( m_rBuyingGood.TRADE_ID, m_bBuying );
            }
        }
        // フェイリングショップの表示更新
        {
            GVChildMarketFashion rFashion = MgrWnd.Find( ID_WND_FASHION ) as GVChildMarketFashion;
            if( rFashion != null ) {
                // The fashion window is refreshed only if one exists under ID_WND_FASHION.
                rFashion.Refresh();
            }
        }

        // 決定ボタン有効化チェック
        UpdateDecideButton();
        // 所持金計算
        {
            // The money label shows the clamped money after reservations, so an overspend appears
            // as 0 here even though CheckEnoughMoney still rejects it.
            WndLbl rLbl = MgrWnd.Find( ID_LBL_MONEY_VAL ) as WndLbl;
            string s = Util.NumToFormatedString( GetResultMoney() );
            rLbl.SetText( s );
        }
        // Clearing the flag re-enables market, ship and decide input, which the handlers ignore
        // while an animation is running.
        m_bInAnimation = false;
    }

    // ----------------------------------------
    // 商品交易
    // ----------------------------------------

    /// 指定ユニットの商品を積み過ぎ状態にならない範囲で購入
    protected bool TradeBuy( S_CAPTURE_TRADE_INFO rInfo ) {
        // Reserves as many units of one market entry as fit into one hold slot and as the player
        // can pay for, then animates the move. The result goes into m_arReserveMarket at the
        // target slot; the views update only when CoDelayedRefresh runs.
        int nIndexSrc = rInfo.INDEX;
        int nIndexDst = rInfo.TARGET_INDEX;

        GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
        if( rBuy == null || rPosess == null ) {
            Debug.Log(" Child buy is null.");
            // Without both child windows nothing is reserved and false is returned, so a caller
            // such as FUNC_WND_SHIP type 24 falls back to selling the slot.
            return false;
        }

        S_INFO_TRADE_MARKET rSrcGood = rBuy.GetMarketTrade( nIndexSrc );
        S_INFO_TRADE_HAVE rDstGood = rPosess.GetHaveTrade( nIndexDst );
        if( rSrcGood == null || rDstGood == null ) {
            return false;
        }

        // An entry with no stock left is rejected before any slot or money check.
        if( rSrcGood.NUM == 0 ) {
            return false;
        }

        // 交換先と交換元が一致しているかどうか
        if( rDstGood.TRADE_GOODS_ID != 0 && rDstGood.TRADE_GOODS_ID != rSrcGood.TRADE_GOODS_ID ) {
            return false;
        }

        // 交換先で残り何個取引可能かを取得//積み荷振り分け
        int dwMyWeight = rDstGood.GetTotalWeight();
        // Capacity is looked up by the target slot, so TARGET_INDEX must be below TRADE_BUY_AREA.
        int nMyCapa = m_arCapacity[ nIndexDst ];
        // Free capacity is the slot's capacity minus the weight already loaded. For example,
        // capacity 50 with 30 loaded leaves 20.
        int nAvailableWeight = nMyCapa - dwMyWeight;

        int nNewNumRaw = nAvailableWeight;
        // The amount is capped to the range 0 to the market's stock. For example, 20 free with 12
        // in stock gives 12, and a full or overloaded slot gives 0.
        int nNewNum = Mathf.Clamp( nNewNumRaw, 0, rSrcGood.NUM );

        // 取引可能な範囲で移動（購入のみ）
        // 予約リスト以外の購入品をカウントしておく
        int dwCurMoney = MgrGVPlayer.STATUS.SILVER;
        // Money is the current silver minus every reserved buy, including any earlier buy for this
        // same slot, plus every reserved sale. For example, silver 1000 with 300 in reserved buys
        // and 200 in reserved sales leaves 900.
        foreach( S_INFO_TRADE_MARKET rReserved in m_arReserveMarket ) {
            dwCurMoney -= ( rReserved.PRICE * rReserved.NUM );
        }
        foreach( S_INFO_TRADE_HAVE rReserved in m_arReservePlayer ) {
            dwCurMoney += rReserved.SALE * rReserved.NUM;
        }

        // 予約リストの現在地が売却で、所持金が足りなさそうなら売却も気にする
        int nCanBuyNum = dwCurMoney / rSrcGood.PRICE;
        nNewNum = Mathf.Min( nNewNum, nCanBuyNum );
        // ここまで来たら残りを移動先で商品を更新
        if( nNewNum > 0 ) {
            // An earlier reservation of the same goods for this slot is kept and increased. For
            // example, 4 already reserved plus 3 newly allowed gives 7; a reservation of different
            // goods is simply replaced.
            S_INFO_TRADE_MARKET rOldReserved = m_arReserveMarket[ nIndexDst ];
            if( rOldReserved.TRADE_GOODS_ID == rSrcGood.TRADE_GOODS_ID ) {
                nNewNum += rOldReserved.NUM;
            }
            S_INFO_TRADE_MARKET rDstNew = new S_INFO_TRADE_MARKET();
            rDstNew.Init( rSrcGood.INDEX, rSrcGood.TRADE_GOODS_ID, rSrcGood.PRICE, nNewNum );
            // Buy reservations are keyed by destination hold slot, not by market position. A new
            // buy into a slot adds to any earlier buy reserved for that slot.
            m_arReserveMarket[ nIndexDst ] = rDstNew;

            // The icon flies from the market entry to TARGET_INDEX, and the views rebuild only
            // after the wait in CoDelayedRefresh.
            AnimationBuy( rInfo );
            StartCoroutine( "CoDelayedRefresh" );
        }
        // This returns true even when nothing could be bought (nNewNum 0). Callers use false only
        // for an invalid source or target, or a goods mismatch.
        return true;
    }

    /// 指定ユニットの商品を積み過ぎ状態にならない範囲で購入
    protected bool TradeBuyAll( S_CAPTURE_TRADE_INFO rInfo ) {
        // Spreads one market entry across the hold slots in slot order. Slots holding other goods
        // or already holding a buy reservation are skipped.
        int nIndexSrc = rInfo.INDEX;

        GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
        S_INFO_TRADE_MARKET rSrcGood = rBuy.GetMarketTrade( nIndexSrc );

        // The market stock is spread across hold slots in slot order. Each slot takes what fits
        // until the stock runs out.
        int nMarketRemain = rSrcGood.NUM;
        // For example, stock 30 with slots 0 and 1 each having 20 free gives slot 0 up to 20 and
        // slot 1 up to 10, before the money limit is applied.
        for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) {
            int nIndexDst = i;

            GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
            if( rBuy == null || rPosess == null ) {
                continue;
            }

            S_INFO_TRADE_HAVE rDstGood = rPosess.GetHaveTrade( nIndexDst );
            if( rSrcGood == null || rDstGood == null ) {
                continue;
            }

            S_INFO_TRADE_MARKET rDstReserved = m_arReserveMarket[ nIndexDst ];

            // The loop stops once the whole stock has been given out.
            if( nMarketRemain == 0 ) {
                break;
            }
            // Slots that already have a buy reservation are skipped, so a buy-all never overwrites
            // an existing buy.
            if( rDstReserved != null && rDstReserved.TRADE_GOODS_ID != 0 ) {
                continue;
            }

            // 交換先と交換元が一致しているかどうか
            if( rDstGood != null && rDstGood.TRADE_GOODS_ID != 0 && rDstGood.TRADE_GOODS_ID != rSrcGood.TRADE_GOODS_ID ) {
                continue;
            }

            // 交換先で残り何個取引可能かを取得//積み荷振り分け
            int dwMyWeight = rDstGood.GetTotalWeight();
            int nMyCapa = m_arCapacity[ nIndexDst ];
            int nAvailableWeight = nMyCapa - dwMyWeight;

            int nNewNumRaw = nAvailableWeight;
            int nNewNum = Mathf.Clamp( nNewNumRaw, 0, nMarketRemain );

            // The remaining stock is reduced by the capacity-limited amount, before the money
            // limit below can lower it further.
            nMarketRemain -= nNewNum;

            // 取引可能な範囲で移動（購入のみ）
            // 予約リスト以外の購入品をカウントしておく
            int dwCurMoney = MgrGVPlayer.STATUS.SILVER;
            // Reservations written in earlier passes are already in m_arReserveMarket, so the
            // silver limit applies to the total bought across all slots.
            foreach( S_INFO_TRADE_MARKET rReserved in m_arReserveMarket ) {
                dwCurMoney -= ( rReserved.PRICE * rReserved.NUM );
            }
            foreach( S_INFO_TRADE_HAVE rReserved in m_arReservePlayer ) {
                dwCurMoney += rReserved.SALE * rReserved.NUM;
            }

            // 予約リストの現在地が指定地点で、所持金が足りなさそうなら売却も気にする
            int nCanBuyNum = dwCurMoney / rSrcGood.PRICE;
            nNewNum = Mathf.Min( nNewNum, nCanBuyNum );
            
            // ここまで来たら残りを移動先で商品を更新
            if( nNewNum > 0 ) {
                S_INFO_TRADE_MARKET rDstNew = new S_INFO_TRADE_MARKET();
                rDstNew.Init( rSrcGood.INDEX, rSrcGood.TRADE_GOODS_ID, rSrcGood.PRICE, nNewNum );
                // The market entry's INDEX, goods and price are copied into the slot's
                // reservation, with that slot's own count.
                m_arReserveMarket[ nIndexDst ] = rDstNew;

                // rMove refers to the same object as rInfo, and TARGET_INDEX is overwritten on
                // each pass. AnimationBuy reads it straight away, so each animation targets the
                // current slot.
                S_CAPTURE_TRADE_INFO rMove = rInfo;
                rMove.TARGET_INDEX = nIndexDst;
                AnimationBuy( rMove );
            }

        }
        // 移動開始
        StartCoroutine( "CoDelayedRefresh" );
        // True is returned even when no slot could take anything; a refresh is still scheduled and
        // clears m_bInAnimation.
        return true;
    }

    // 売りに出す
    protected bool TradeSell( int nIndex ) {
        // Reserves one hold slot for sale. The slot must exist in the hold window, and the
        // reserved entry is taken from the defaults rather than from the merged view.
        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
        if( rPosess == null ) {
            return false;
        }

        S_INFO_TRADE_HAVE rHave = rPosess.GetHaveTrade( nIndex );
        if( rHave == null ) {
            return false;
        }
        // Looking the slot up in the defaults means the sale reservation carries the server's
        // cargo values, not a merged entry that may show a reserved buy.
        rHave = m_arDefaultPlayer.Find( item => item.INDEX == nIndex );
        if( rHave == null ) {
            return false;
        }

        // そのままデータを代入して落とす
        m_arReservePlayer[ nIndex ] = rHave;

        // A buy reserved for the same slot is kept, so the merged hold view then shows only the
        // bought goods in that slot.
        AnimationSell( nIndex, rHave.TRADE_GOODS_ID );
        StartCoroutine( "CoDelayedRefresh" );
        return true;
    }

    // 売りに出す
    protected bool TradeSellAll() {
        // 所持リストを捨てて購入済みタブを初期化
        foreach( S_INFO_TRADE_HAVE rHave in m_arDefaultPlayer ) {
            // Reserves every default hold slot for sale, including empty ones, whose entries carry
            // goods ID 0 and get no animation.
            S_INFO_TRADE_HAVE haveTemp = rHave;
            // Slots already reserved for sale with a positive count are left alone, so their
            // entries and animations are not duplicated.
            bool bEntry = m_arReservePlayer.Exists( item => ( item.INDEX == haveTemp.INDEX && item.NUM > 0 ) );
            if( bEntry == false ) {
                // そのままデータを代入して落とす
                m_arReservePlayer[ rHave.INDEX ] = rHave;

                // アニメーション
                if( rHave.TRADE_GOODS_ID > 0 ) {
                    // Only slots with goods get a flying icon, but every reserved slot is written
                    // above.
                    AnimationSell( rHave.INDEX, rHave.TRADE_GOODS_ID );
                }
            }
        }
        // Selling all also cancels every buy reservation, animating the goods back to the market.
        for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) {
            if( m_arReserveMarket[ i ].TRADE_GOODS_ID > 0 ) {
                AnimationReturn( i, m_arReserveMarket[ i ].TRADE_GOODS_ID );
            }
            // Each slot's buy reservation is replaced with an empty entry, whether or not it held
            // goods.
            m_arReserveMarket[ i ] = new S_INFO_TRADE_MARKET();
        }
        // 移動開始
        StartCoroutine( "CoDelayedRefresh" );
        return true;
    }

    /// 商品の予約を取り消す
    protected bool TradeReturn( int nIndex ) {
        // Cancels the buy reserved for one hold slot. Any sale reserved for that slot stays.
        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
        if( rPosess == null ) {
            return false;
        }

        S_INFO_TRADE_HAVE rHave = rPosess.GetHaveTrade( nIndex );
        if( rHave == null ) {
            return false;
        }

        // 空のデータを代入して落とす
        m_arReserveMarket[ nIndex ] = new S_INFO_TRADE_MARKET();

        // The goods ID comes from the hold window's entry for the slot, which after a refresh is
        // built from the merged list and so shows the reserved goods.
        AnimationReturn( nIndex, rHave.TRADE_GOODS_ID );
        StartCoroutine( "CoDelayedRefresh" );
        return true;
    }

    /// 商品の予約を取り消す
    protected bool TradeReset() {
        // Both reserve lists are rebuilt with TRADE_BUY_AREA empty entries, because other code
        // indexes them by hold slot.
        m_arReserveMarket.Clear();
        // Clears every reservation and rebuilds the views at once, with no animation or delay.
        m_arReservePlayer.Clear();
        for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) {
            m_arReserveMarket.Add( new S_INFO_TRADE_MARKET() );
            m_arReservePlayer.Add( new S_INFO_TRADE_HAVE() );
        }
        // RefleshChild also destroys any remaining flying icons and clears m_bInAnimation, so a
        // reset during an animation ends it immediately.
        RefleshChild();
        // 決定ボタン無効化
        DisableDecideButton();

        return true;
    }

    // ----------------------------------------
    // アニメーション制御
    // ----------------------------------------

    /// 購入
    protected void AnimationBuy( S_CAPTURE_TRADE_INFO rInfo ) {
        // Creates one icon that flies from a market entry to a hold slot. The market icon position
        // is looked up through the entry's display index, while the hold slot position comes
        // straight from TARGET_INDEX.
        GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
		// This blocks further trade input until CoDelayedRefresh calls RefleshChild.
		m_bInAnimation = true;

        int NUM_OFFSET_X = 10;
        int NUM_OFFSET_Y = 32;

        // 出発地点の算出
        int s_x = GVChildMarketBuy.GetIconX( rBuy.GetDisplayIndex( rInfo.INDEX ) );		//ベース位置
        // For example, a market icon at X 0 in the child starts at 0 + 95 + 10 = 105, and its Y
        // starts at the icon's Y + 8 + 32.
        s_x += X_BUY + NUM_OFFSET_X;													// ベース分のオフセット
        int s_y = GVChildMarketBuy.GetIconY( rBuy.GetDisplayIndex( rInfo.INDEX ) );		//ベース位置
        s_y += Y_BUY + NUM_OFFSET_Y;													// ベース分のオフセット
                                                                                        // 到着地点の算出
        int e_x = GVChildMarketPosess.GetIconX( rInfo.TARGET_INDEX );	//ベース位置
        // The end point uses the hold window's offsets: icon X + 95 + 10 and icon Y + 204 + 32.
        e_x += X_BUY + NUM_OFFSET_X;													// ベース分のオフセット
        int e_y = GVChildMarketPosess.GetIconY( rInfo.TARGET_INDEX );	//ベース位置
        e_y += Y_HAVE + NUM_OFFSET_Y;													// ベース分のオフセット

        // 生成
        int nID = MgrWnd.GetNewWindowID();
        // The icon's ID is recorded before creation, so RefleshChild can destroy it once the tween
        // is done.
        m_arMovingIconID.Add(nID);
        IWTradeBtn rInfoTrade = new IWTradeBtn(
            nID,
            rInfo.TRADE_ID,
            s_x, s_y,
            SIZE_STILL, SIZE_STILL,
            this
        );
        {
            rInfoTrade.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.TRADE, true, 0 );
            rInfoTrade.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        }
        // The icon window shows the goods given by TRADE_ID and starts at the computed start
        // point.
        WndBase rStill = GVWndFStill.CreateFunc(rInfoTrade);
        {
            // The tween takes a displacement relative to the start point, not an absolute end
            // position.
            rStill.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( e_x - s_x, e_y - s_y ), ANIMATION_SPEED );
        }
    }

    /// 商品の売却
    protected void AnimationSell( int nIndex, int nGoodID ) {
		// Creates one icon that flies from a hold slot to the sell point. Callers schedule
		// CoDelayedRefresh themselves, and it clears the flag set here.
		m_bInAnimation = true;

        int NUM_OFFSET_X = 10;
        int NUM_OFFSET_Y = 32;

        // 出発地点の算出
        int s_x = GVChildMarketPosess.GetIconX( nIndex );	//ベース位置
        s_x += X_BUY + NUM_OFFSET_X;													// ベース分のオフセット
        int s_y = GVChildMarketPosess.GetIconY( nIndex );	//ベース位置
        s_y += Y_HAVE + NUM_OFFSET_Y;													// ベース分のオフセット												
                                                                                        // 到着地点の算出
        int e_x = X_SELL_POINT;															// 地点
        // The end point is fixed, so every sold icon converges on the same spot whichever slot it
        // leaves.
        int e_y = Y_SELL_POINT;															// 地点

        // 生成
        int nID = MgrWnd.GetNewWindowID();
        m_arMovingIconID.Add(nID);
        IWTradeBtn rInfoTrade = new IWTradeBtn(
            nID,
            nGoodID,
            s_x, s_y,
            SIZE_STILL, SIZE_STILL,
            this
        );
        rInfoTrade.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.TRADE, true, 0 );
        rInfoTrade.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        WndBase rStill = GVWndFStill.CreateFunc(rInfoTrade);
        {
            // The tween takes a displacement from the start point. For example, a start of (105,
            // 300) gives (115, 120) to reach (220, 420).
            rStill.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( e_x - s_x, e_y - s_y ), 0.5f );
            // Sold goods shrink to half size while flying to the sell point.
            rStill.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0.5f, 0.5f ), 0.5f );
        }
    }

    /// 商品の返品
    protected void AnimationReturn( int nIndex, int nGoodID ) {
		// Creates one icon that flies from a hold slot back to the market entry with the same
		// goods, shrinking on the way. TradeReturn and TradeSellAll call it.
		m_bInAnimation = true;

        int NUM_OFFSET_X = 10;
        int NUM_OFFSET_Y = 32;

        // 出発地点の算出
        int s_x = GVChildMarketPosess.GetIconX( nIndex );	//ベース位置
        s_x += X_BUY + NUM_OFFSET_X;													// ベース分のオフセット
        int s_y = GVChildMarketPosess.GetIconY( nIndex );	//ベース位置
        s_y += Y_HAVE + NUM_OFFSET_Y;													// ベース分のオフセット												
                                                                                        // 到着地点の算出
        int e_x = X_SELL_POINT;															// 地点
        // With no matching market entry the end point keeps the start height, so the icon slides
        // horizontally to X_SELL_POINT.
        int e_y = s_y;																	// 地点

        GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;

        // The loop scans the defaults, so entries whose stock is fully reserved still serve as
        // targets.
        for( int i = 0; i < m_arDefaultMarket.Count; ++i ) {
            S_INFO_TRADE_MARKET rMarket = m_arDefaultMarket[ i ];
            // The return icon flies back to the market icon of the same goods. If several entries
            // match, the last one wins. With no match it slides horizontally to X_SELL_POINT at
            // its starting height.
            if( ( nGoodID == rMarket.TRADE_GOODS_ID ) && ( null != rBuy ) ) {
                // rMarket.INDEX は表示位置であり、
                // Market自身のindexとは違います。
                e_x = GVChildMarketBuy.GetIconX( rBuy.GetDisplayIndex( rMarket.INDEX ) ) + X_HAVE;
                // The end point is the market icon position plus X_HAVE horizontally and
                // NUM_OFFSET_Y vertically.
                e_y = GVChildMarketBuy.GetIconY( rBuy.GetDisplayIndex( rMarket.INDEX ) ) + NUM_OFFSET_Y;
            }
        }

        // 生成
        int nID = MgrWnd.GetNewWindowID();
        m_arMovingIconID.Add(nID);
        IWTradeBtn rInfoTrade = new IWTradeBtn(
            nID,
            nGoodID,
            s_x, s_y,
            SIZE_STILL, SIZE_STILL,
            this
        );
        rInfoTrade.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.TRADE, true, 0 );
        rInfoTrade.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        WndBase rStill = GVWndFStill.CreateFunc(rInfoTrade);
        {
            rStill.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( e_x - s_x, e_y - s_y ), 0.5f );
            rStill.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( 0.5f, 0.5f ), 0.5f );
        }
    }

    // ----------------------------------------
    // ダイアログ
    // ----------------------------------------

    /// ダイアログから繰り出される混線を処理
    protected bool EventFashionDialogue() {
        // During a trade event this announces the event's fashion or disrepute goods as a plain
        // chat instead of offering an intervention.
        if (MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
            string s = string.Empty;

            S_RECV_TRADE_MARKET_DATA rTrade = MgrGVRecv.GetTradeMarket();
            // Fashion goods are checked first; disrepute goods are announced only when there are
            // no fashion goods.
            if( rTrade.FASHION_INTERVENTION_GOODS_ID > 0 ) {
                S_FIX_TRADE_GOODS rTradeGoods = MgrGVFix.FindDataTradeGoods( rTrade.FASHION_INTERVENTION_GOODS_ID );
                S_FIX_POINT rPoint = MgrGVFix.FindDataPoint( rTrade.FASHION_POINT_ID );
                s = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_START_FASHION, rPoint.GetBaseName(), rTradeGoods.NAME );
            } else if( rTrade.DISREPUTE_INTERVENTION_GOODS_ID > 0 ) {
                S_FIX_TRADE_GOODS rTradeGoods = MgrGVFix.FindDataTradeGoods( rTrade.DISREPUTE_INTERVENTION_GOODS_ID );
                S_FIX_POINT rPoint = MgrGVFix.FindDataPoint( rTrade.DISREPUTE_POINT_ID );
                s = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_START_BARGAIN, rPoint.GetBaseName(), rTradeGoods.NAME );
            }

            // True is returned whenever a trade event is active, even with no message, so callers
            // skip every other dialogue.
            if( s != string.Empty ) {
                List< string > rMessageList = new List<string>();
                rMessageList.Add(s);
                MgrGVChat.Inst.SetChatMessage( E_CHAT_TYPE.MENU, 0, GetNPCID(), 0, rMessageList );
            }
            return true;
        }

        return false;
    }

    /// ダイアログから繰り出される混線を処理
    protected bool InterventionDialogue() {
        // Opens the yes/no offer to start fashion or disrepute at the current port, and returns
        // true only when an offer chat was opened or a trade event handled the dialogue.
        if (MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
            return EventFashionDialogue();
        }

        // The port comes from the cached market data, not from the fleet, unlike OpenDialogue and
        // FUNC_CHAT_FASHION_RESULT.
        int idPort = MgrGVRecv.GetTradeMarket().PORT_ID;
        S_FIX_POINT rPoint = MgrGVFix.FindDataPoint( idPort );

        if( rPoint == null )
        {
            Debug.LogError("POINT is null");
            return false;
        }

        S_RECV_TRADE_MARKET_DATA rTrade = MgrGVRecv.GetTradeMarket();
        // The vital and silver costs come from the market data and are checked before any offer
        // text is built.
        int vital = rTrade.FASHION_VITAL;
        int silver = rTrade.FASHION_SILVER;

        // 体力が足りない場合
        if( GVWndPlayerStatus.GetPlayerStatusCurVital() < vital ) {
            // Too little vital means no offer; the caller then falls back to OpenDialogue.
            return false;
        }

        //お金が足りない場合
        if( MgrGVPlayer.STATUS.SILVER < silver ) {
            // The same fallback happens when silver is below the cost.
            return false;
        }

        // 薦めている商品名を調べる
        string s = string.Empty;
        // Checks later in this method override earlier ones. Disrepute replaces a fashion offer,
        // and a matching incomplete quest replaces both, with the last matching quest winning.
        if( MgrGVPlayer.FASHION.GetFashionGood( idPort ) == 0 ) {
            // A fashion offer appears only while the port has no fashion goods and the market data
            // names goods to offer.
            if( rTrade.FASHION_INTERVENTION_GOODS_ID > 0 ) {
                S_FIX_TRADE_GOODS rGoodsFixed = MgrGVFix.FindDataTradeGoods( rTrade.FASHION_INTERVENTION_GOODS_ID );
                s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_INTRODUCTION_VOL, rGoodsFixed.NAME );
                m_eFashionType = E_FASHION_TYPE.FASHION;
            }
        }
        // A disrepute offer needs the port to have no disrepute goods; when both offers qualify,
        // this one is the one shown.
        if( MgrGVPlayer.FASHION.GetDisreputeGood( idPort ) == 0 ) {
            if( rTrade.DISREPUTE_INTERVENTION_GOODS_ID > 0 ) {
                S_FIX_TRADE_GOODS rGoodsFixed = MgrGVFix.FindDataTradeGoods( rTrade.DISREPUTE_INTERVENTION_GOODS_ID );
                s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_BARGAIN_INTRODUCTION, rGoodsFixed.NAME );
                m_eFashionType = E_FASHION_TYPE.DISREPUTE;
            }
        }
        // Only incomplete quests are considered, and one matching the port replaces any offer
        // chosen above.
        foreach( S_INFO_QUEST rQuest in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY )
        {
            if( rQuest.KIND == E_QUEST_KIND.FASHION && !rQuest.IsComplete() )
            {
                S_FIX_QUEST rQuestFixed = MgrGVFix.FindDataQuest( rQuest.ID );
                // TARGET_A is compared with the port's base ID and TARGET_B is read as the goods,
                // so a quest for another port is skipped.
                if( rQuestFixed.TARGET_A != rPoint.POINT_BASE_ID ) continue;
                S_FIX_TRADE_GOODS rGoodsFixed = MgrGVFix.FindDataTradeGoods( rQuestFixed.TARGET_B );
                // The quest's target goods are written into the cached market data, because
                // FUNC_CHAT_FASHION_INTRO reads the goods from there.
                rTrade.FASHION_INTERVENTION_GOODS_ID = rGoodsFixed.ID;
                s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_INTRODUCTION, rGoodsFixed.NAME );
                m_eFashionType = E_FASHION_TYPE.FASHION_QUEST;
                m_nExecQuestID = rQuest.ID;
            }
            if( rQuest.KIND == E_QUEST_KIND.BAD_REPTATION && !rQuest.IsComplete() )
            {
                S_FIX_QUEST rQuestFixed = MgrGVFix.FindDataQuest( rQuest.ID );
                if( rQuestFixed.TARGET_A != rPoint.POINT_BASE_ID ) continue;
                S_FIX_TRADE_GOODS rGoodsFixed = MgrGVFix.FindDataTradeGoods( rQuestFixed.TARGET_B );
                // The disrepute goods are written into the cached market data, where
                // FUNC_CHAT_FASHION_INTRO reads them for the confirmation text.
                rTrade.DISREPUTE_INTERVENTION_GOODS_ID = rGoodsFixed.ID;
                s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_UNPOPULAR_INTRODUCTION, rGoodsFixed.NAME );
                m_eFashionType = E_FASHION_TYPE.DISREPUTE_QUEST;
                m_nExecQuestID = rQuest.ID;
            }
        }

        // 薦めている商品がある場合
        if( s != string.Empty ) {
            // The offer chat fills the 960 by 600 screen, and its answers arrive at
            // FUNC_CHAT_FASHION_INTRO, which proceeds on type 1.
            InfoWnd info = new InfoWnd(ID_CHAT_FASHION_INTRO, 0, 0, X_SYSTEM, 600, this);
            info.PARAM_SUBUI = new WndParamSubUIC( 0, 0, X_SYSTEM, 600 );
            GVChildChatSys rChat = MgrWnd.CreateSubUI< GVChildChatSys >(info, 2);
            {
                List< string > rMessageList = new List<string>();
                rMessageList.Add(s);
                string sAns = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_BARGAIN_FASHION_INTRODUCTION_YN );
                // The chat carries a yes/no answer line built from a separate message.
                rChat.SetChatInfo( E_CHAT_TYPE.FASHION_INTERVENTION, 0, GetNPCID(), 0, rMessageList, true, sAns );
            }
            return true;
        } else {
            return false;
        }
    }

    /// ダイアログから繰り出される 
    protected void OpenDialogue() {
        // このポートが提携ポートになっているかどうかを探す
        int idPort = MgrGVPlayer.FLEET.POINT_ID;

        // 本日自分の提携ポートになっているならスルー
        if( MgrGVPlayer.PORTINFO.FASHION_ID == MgrGVPlayer.FASHION.GetFashionGood( idPort ) ) {
            // Shows a plain chat about the port's fashion or disrepute goods. It returns here when
            // the stored port fashion ID equals the port's current fashion goods; for example,
            // FASHION_ID 0 with no fashion goods at the port (0) also returns here.
            return;
        }

        // 流行ポートのダイアログが出るなら流行
        string s = string.Empty;
        // Fashion goods take precedence; the disrepute message appears only when the port has no
        // fashion goods.
        if( MgrGVPlayer.FASHION.GetFashionGood( idPort ) > 0 ) {
            S_FIX_TRADE_GOODS rGoodsFixed = MgrGVFix.FindDataTradeGoods( MgrGVPlayer.FASHION.GetFashionGood( idPort ) );
            s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_INTRODUCTION, rGoodsFixed.NAME );
        } else if( MgrGVPlayer.FASHION.GetDisreputeGood( idPort ) > 0 ) {
            // 不人気ポートのダイアログが出るならここ
            S_FIX_TRADE_GOODS rGoodsFixed = MgrGVFix.FindDataTradeGoods( MgrGVPlayer.FASHION.GetDisreputeGood( idPort ) );
            s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_UNPOPULAR_INTRODUCTION, rGoodsFixed.NAME );
        }

        // ダイアログアクセス
        if( s != string.Empty ) {
            List< string > rMessageList = new List<string>();
            rMessageList.Add(s);
            // This is a plain menu chat with no yes/no answer, so no handler follows it.
            MgrGVChat.Inst.SetChatMessage( E_CHAT_TYPE.MENU, 0, GetNPCID(), 0, rMessageList );
        }
    }

    /// 結果を表示
    protected void ShowResult() {
        // ShowResult takes a window lock that FUNC_WND_RESULT releases before changing scene.
        Hide();
        // Hiding the window and taking a lock keep trade input blocked while the result and its
        // follow-up effects are shown.
        MgrWnd.LockAdd();

        // 決算ウィンドウ
        GVWPTradeResult rExRsltParam = new GVWPTradeResult(
            m_rTradeRecv.TOTAL_COST,
            m_rTradeRecv.TOTAL_SALE,
            m_rTradeRecv.TOTAL_PROFIT
        );
		// Each skill detail is passed to the result only when the server sent a positive value, so
		// a zero field leaves that part of the result unset.
		if( m_rTradeRecv.SKILL_ID > 0 ) {
			rExRsltParam.SetSkillID(m_rTradeRecv.SKILL_ID);
		}
        if (m_rTradeRecv.SKILL_OFFICER_UID > 0) {
            rExRsltParam.SetSkillOfficerUID( new S_INFO_UID( m_rTradeRecv.SKILL_OFFICER_UID ) );
        }
        if (m_rTradeRecv.SKILL_CARD_ID > 0) {
            rExRsltParam.SetSkillCardID(m_rTradeRecv.SKILL_CARD_ID);
        }
        if (m_rTradeRecv.SKILL_LV > 0) {
            rExRsltParam.SetSkillLv(m_rTradeRecv.SKILL_LV);
        }
        if (m_rTradeRecv.IS_RENTAL_OFFICER > 0) {
            rExRsltParam.SetIsRentalOfficer(true);
        }
        // The competition point info is passed on every time, with no check like the skill fields
        // above.
        rExRsltParam.SetCompetitionPtInfo(m_rTradeRecv.GET_COMPETITION_POINT());
        int wk_w = GVChildTradeResult.CalcWidth();
        int wk_h = GVChildTradeResult.CalcHeight();
        // The result window sits at 236, 224 over a full 960 by 600 area, and its close reaches
        // FUNC_WND_RESULT or a tutorial variant.
        MgrWnd.CreateSubUI<GVChildTradeResult>(
            new InfoWnd( ID_WND_RESULT, 236, 224, wk_w, wk_h, this ) {
                PARAM = rExRsltParam,
                PARAM_SUBUI = new WndParamSubUI(0, 0, X_SYSTEM, 600, (WndBase)null, false),
            }, 2
        );

        // 経験値等
        int oldLevel = m_rTradeRecv.LOG_RESULT_LEVEL[ 0 ];
        // Index 0 of each log array is the value before the trade and index 1 the value after.
        int newLevel = m_rTradeRecv.LOG_RESULT_LEVEL[ 1 ];
        int oldExp = m_rTradeRecv.LOG_RESULT_EXP[ 0 ];
        int newExp = m_rTradeRecv.LOG_RESULT_EXP[ 1 ];

        // レベルアップに必要なステータス情報
        int vitalAfterLevelup = m_rTradeRecv.LV_UP_WATER_NOW;
        int vitalMaxAfterLevelup = m_rTradeRecv.LV_UP_WATER_MAX;
        int foodAfterLevelup = m_rTradeRecv.LV_UP_FOOD_NOW;
        int foodMaxAfterLevelup = m_rTradeRecv.LV_UP_FOOD_MAX;
        int plusVital = m_rTradeRecv.LV_UP_WATER_TO_RECOVER;

        // The exp notice uses the old values, so it must run before SetLevel overwrites them.
        if( newExp != oldExp ) {
            // For example, an old exp of 120 and a new exp of 150 notifies a gain of 30 at the old
            // level.
            GVWndExp.Notify( oldLevel, newExp - oldExp, oldExp );
        }

        // The player's level and exp are taken from the reply here, before the level comparison
        // below.
        MgrGVPlayer.STATUS.SetLevel( newLevel, newExp, 0 );
        if (MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
            int victory = m_rTradeRecv.VICTORY_CHANCE_COUNTER;
            // The chance counter shows only when the server's counter differs from the event's
            // stored one.
            if (victory != MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER) {
                // The second argument is true when this trade changed the exp.
                GVWndChanceCounter.Create(victory, !(newExp == oldExp));
            }
        }
        // On level-up, the effect's lock is released in FUNC_WND_PRODUCT_LVUP, which then calls
        // CheckChance. The fever effect therefore follows the level-up instead of overlapping it.
        if( newLevel != oldLevel ) {
            // A level-up also refills vital and food from the reply's post-level values before the
            // effect is shown.
            MgrGVPlayer.STATUS.SetVital( vitalAfterLevelup, vitalMaxAfterLevelup, plusVital );
            MgrGVPlayer.STATUS.SetFood( foodAfterLevelup, foodMaxAfterLevelup );
            // This second lock is taken on top of the result lock and is released when the
            // level-up effect closes.
            MgrWnd.LockAdd();
            int w = GVProductLevelUp.CalcWidth();
            int h = GVProductLevelUp.CalcHeight();
            MgrWnd.CreateSubUI<GVProductLevelUp>(
                new InfoWnd( ID_WND_PRODUCT_LVUP, 0, 0, w, h, this ){ 
                    PARAM = new GVPPLvUp(
                        MgrGVPlayer.STATUS.LEVEL,
                        MgrGVPlayer.STATUS.WATER_MAX
                    ),
                    PARAM_SUBUI = new WndParamSubUIC(0, 0, w, h ),
                }, 2
            );
            GVWndPlayerStatus.NotifyUpdate();
            // The handler is registered after the effect window is created; it releases this lock
            // and then runs CheckChance.
            RegCommand( ID_WND_PRODUCT_LVUP, FUNC_WND_PRODUCT_LVUP );
        } else {
            // Without a level-up the fever check runs at once.
            CheckChance();
        }
    }
    //=============================================================================================================
    /// <summary>
    /// 購入合計値を返す
    /// </summary>
    //=============================================================================================================
    public int		GetBuyTotal()					{
        // Sums each slot's buy reservation total; empty slots add whatever GetTotalBuy gives for
        // an empty entry.
        int nTotal = 0;
        foreach( S_INFO_TRADE_MARKET rBuy in m_arReserveMarket ) {
            nTotal += rBuy.GetTotalBuy();
        }
        return nTotal;
    }
    //=============================================================================================================
    /// <summary>
    /// 売却合計値を返す
    /// </summary>
    //=============================================================================================================
    public int		GetSellTotal() {
        // Sums each slot's sale reservation total through GetTotalSale.
        int nTotal = 0;
        foreach( S_INFO_TRADE_HAVE rBuy in m_arReservePlayer ) {
            nTotal += rBuy.GetTotalSale();
        }
        return nTotal;
    }
    //=============================================================================================================
    /// <summary>
    /// 利益合計値を返す。売却歩合は情報バーにあるため、売却品にはボーナスの付与を行わない。
    /// </summary>
    //=============================================================================================================
    public int		GetBenefitTotal() {
        int nTotal = 0;
        // For example, a sold slot with a sale total of 1500 and a cost total of 1000 adds 500;
        // reserved buys do not change the result.
        foreach( S_INFO_TRADE_HAVE rSale in m_arReservePlayer ) {
            // Profit counts only sold goods: sale value minus what those goods cost to buy.
            nTotal += rSale.GetTotalSale() - rSale.GetTotalCost();
        }
        return nTotal;
    }
    //=============================================================================================================
    /// <summary>
    /// 交易を予約している状況下での所持金を返す
    /// </summary>
    //=============================================================================================================
    public int		GetResultMoney() {
        // For example, silver 5000 with buys of 1200 and sales of 300 gives 4100, while silver
        // 1000 with buys of 1500 and sales of 200 gives -300, which the clamp shows as 0.
        int nMoney = MgrGVPlayer.STATUS.SILVER;

        // 購入分を引く
        nMoney -= GetBuyTotal();
        nMoney += GetSellTotal();

        // The displayed money is clamped to 0..9999999. A shortfall shows as 0 here, which is why
        // CheckEnoughMoney compares unclamped totals.
        nMoney = Mathf.Clamp( nMoney, 0, 9999999 );
        return nMoney;
    }
    //=============================================================================================================
    /// <summary>
    /// 交易を予約している状況下での所持金が足りているか確認
    /// </summary>
    //=============================================================================================================
    public bool		CheckEnoughMoney() {
        // The check fails only when buys exceed current silver plus sale proceeds. For example,
        // buys 1200, silver 1000 and sales 300 is allowed.
        if( GetBuyTotal() > ( MgrGVPlayer.STATUS.SILVER + GetSellTotal() ) ) {
            return false;
        }
        return true;
    }

    /// 交易後、
    protected void CheckChance() {
        // Starts the fever effect when the trade reply reports a victory chance during a trade
        // event. It runs after the result, from ShowResult or after the level-up effect.
        if (!MgrGVPlayer.EVENT_LIST.IsTradeEvent()) {
            return;
        }

        int nType = m_rTradeRecv.VICTORY_CHANCE_TYPE;
        // 交易勝利なし
        if (nType == 0) {
            return;
        }

        // Typeはイベントドキュメントを参考に
        int cgreID = 0;
        // Types 1 to 4 each select a fixed effect ID; any other nonzero type keeps cgreID 0 and
        // still reaches the emit call.
        switch (nType) {
        case 2:
            cgreID = 113;
            break;
        case 3:
            cgreID = 115;
            break;
        case 4:
            cgreID = 117;
            break;
        case 1:
            cgreID = 111;
            break;
        }

        // The fever state and its end time are stored even though the effect is shown afterwards.
        MgrGVPlayer.STATUS.SetInvestEventFerver((E_EVENT_INVEST_FEVER)m_rTradeRecv.VICTORY_CHANCE_TYPE);
        // The end time is parsed from the reply's string by Util.StrToDate.
        MgrGVPlayer.STATUS.VICTORY_END_DATE = Util.StrToDate(m_rTradeRecv.VICTORY_CHANCE_TIME);

        // This lock is released when the fever effect reports close (case 23 in
        // FUNC_WND_PRODUCT_FEVER).
        MgrWnd.LockAdd();
        // The close handler is registered before the effect is emitted, so its close command has a
        // handler waiting.
        RegCommand(ID_WND_PRODUCT_FEVER, FUNC_WND_PRODUCT_FEVER);

        // The effect reports under ID_WND_PRODUCT_FEVER, whose handler releases the lock taken
        // above.
        GVProductTextRainbow.Emit(ID_WND_PRODUCT_FEVER, this, cgreID);
    }

    // ----------------------------------------
    // ソケット通信
    // ----------------------------------------

    // コールバック関数

    /// ダイアログ　薦めている商品あり
    protected bool FUNC_CHAT_FASHION_INTRO( int _type, object _param ) {
        // On type 1 the offer chat is replaced with a confirmation chat that shows the vital cost,
        // silver cost and success chance.
        switch( _type ) {
            case 1:
                {
                    // ウィンドウクローズ
                    MgrWnd.FindDestroy( ID_CHAT_FASHION_INTRO );

                    // 執行確認の作成
                    GVChildChatSys rChat = MgrWnd.CreateSubUI<GVChildChatSys>(
                        new InfoWnd( ID_CHAT_FASHION_EXE, 0, 0, X_SYSTEM, 600, this ){ 
                            PARAM_SUBUI = new WndParamSubUIC(0, 0, X_SYSTEM, 600 )
                        }, 2
                    );

                    // 結果取得
                    S_RECV_TRADE_MARKET_DATA rTrade = MgrGVRecv.GetTradeMarket();
                    string sExecute = string.Empty;
                    string sAnswer = string.Empty;
                    // Costs are formatted with digit separators and the chance is shown as a plain
                    // integer.
                    string sVital = Util.NumToFormatedString( rTrade.FASHION_VITAL );
                    string sSilver = Util.NumToFormatedString( rTrade.FASHION_SILVER );
                    int nProb = rTrade.FASHION_PROB;
                    // Fashion offers, whether quest-driven or not, read
                    // FASHION_INTERVENTION_GOODS_ID, which InterventionDialogue may have
                    // overwritten for a quest.
                    if( m_eFashionType == E_FASHION_TYPE.FASHION || m_eFashionType == E_FASHION_TYPE.FASHION_QUEST ) {
                        S_FIX_TRADE_GOODS rGoodsFixed = MgrGVFix.FindDataTradeGoods( rTrade.FASHION_INTERVENTION_GOODS_ID );
                        sExecute = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_EXECUTE_VOL, rGoodsFixed.NAME, sVital, sSilver );
                        sAnswer = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_EXECUTE_VOL_YN, nProb.ToString() );

                        List< string > rMessageList = new List<string>();
                        rMessageList.Add(sExecute);
                        rMessageList.Add(sAnswer);

                        string sAns = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_BARGAIN_FASHION_EXECUTE_YN );
                        rChat.SetChatInfo( E_CHAT_TYPE.FASHION_INTERVENTION, 0, GetNPCID(), 0, rMessageList, true, sAns );
                    } else if( m_eFashionType == E_FASHION_TYPE.DISREPUTE || m_eFashionType == E_FASHION_TYPE.DISREPUTE_QUEST ) {
                        S_FIX_TRADE_GOODS rGoodsFixed = MgrGVFix.FindDataTradeGoods( rTrade.DISREPUTE_INTERVENTION_GOODS_ID );
                        // Plain disrepute shows two lines; a disrepute quest shows one combined
                        // line, so the answer line below is added only when set.
                        if( m_eFashionType == E_FASHION_TYPE.DISREPUTE ) {
                            sExecute = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_BARGAIN_EXECUTE_VOL, rGoodsFixed.NAME, sVital, sSilver );
                            sAnswer = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_BARGAIN_EXECUTE_VOL_YN, nProb.ToString() );
                        } else {
                            sExecute = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_EXECUTE_YN, sVital, sSilver, nProb.ToString() );
                        }

                        List< string > rMessageList = new List<string>();
                        rMessageList.Add(sExecute);
                        // sAnswer stays empty on the quest path, so only one message is sent
                        // there.
                        if (sAnswer != string.Empty) {
                            rMessageList.Add(sAnswer);
                        }
                        
                        string sAns = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_BARGAIN_FASHION_EXECUTE_YN );
                        rChat.SetChatInfo( E_CHAT_TYPE.FASHION_INTERVENTION, 0, GetNPCID(), 0, rMessageList, true, sAns );
                    }
                }
                return true;
        }
        return false;
    }

    // いらない時のチャットメッセージ
    protected void CB_INTERVENTION_DIALOGE_N( object _param ) {
        // Shows a plain menu chat saying the intervention is declined; no request is sent.
        string s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_EXECUTE_NO_VOL );

        List< string > rMessageList = new List<string>();
        rMessageList.Add(s);
        MgrGVChat.Inst.SetChatMessage( E_CHAT_TYPE.MENU, 0, GetNPCID(), 0, rMessageList );
    }

    /// 執行確認後
    protected bool FUNC_CHAT_FASHION_EXE( int _type, object _param ) {
        // Type 1 opens a closing chat under ID_CHAT_FASHION_SEND, whose handler sends the request;
        // type 2 declines.
        switch( _type ) {
            case 1:
                { 
                    // 交換成功への返事の作成
                    if( m_eFashionType == E_FASHION_TYPE.FASHION || m_eFashionType == E_FASHION_TYPE.FASHION_QUEST ) {
                        InfoWnd info = new InfoWnd(ID_CHAT_FASHION_SEND, 0, 0, X_SYSTEM, 600, this);
                        info.PARAM_SUBUI = new WndParamSubUIC( 0, 0, X_SYSTEM, 600 );
                        GVChildChatSys rChat = MgrWnd.CreateSubUI< GVChildChatSys >(info, 2);

                        string s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_EXECUTE_YES );

                        List< string > rMessageList = new List<string>();
                        rMessageList.Add(s);
                        rChat.SetChatInfo( E_CHAT_TYPE.MENU, 0, GetNPCID(), 0, rMessageList );
                        return true;
                    }
                    else if (m_eFashionType == E_FASHION_TYPE.DISREPUTE || m_eFashionType == E_FASHION_TYPE.DISREPUTE_QUEST) {
                        InfoWnd info = new InfoWnd(ID_CHAT_FASHION_SEND, 0, 0, X_SYSTEM, 600, this);
                        info.PARAM_SUBUI = new WndParamSubUIC(0, 0, X_SYSTEM, 600);
                        GVChildChatSys rChat = MgrWnd.CreateSubUI<GVChildChatSys>(info, 2);
                        string s = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_BARGAIN_EXECUTE_YES);

                        List<string> rMessageList = new List<string>();
                        rMessageList.Add(s);
                        rChat.SetChatInfo( E_CHAT_TYPE.MENU, 0, GetNPCID(), 0, rMessageList );
                        return true;
                    }
                }
                // With m_eFashionType INVALID neither branch runs and false is returned.
                break;
            // Type 2 shows the decline chat and ends the intervention flow.
            case 2:
                CB_INTERVENTION_DIALOGE_N( _param );
                return true;
        }
        return false;
    }

    /// 現在の
    protected bool FUNC_CHAT_FASHION_SEND( int _type, object _param ) {
        // 推せ
        S_SEND_FASHION_INTERVENTION_DATA rSend = new S_SEND_FASHION_INTERVENTION_DATA();
        // This sends the last quest ID set by InterventionDialogue, or 0 if none was set.
        rSend.QUEST_ID = m_nExecQuestID;
        // Whatever the command type, the request is sent; the reply reaches
        // CB_FASHION_INTERVENTION_S, which destroys this chat.
        MgrGVProtcol.Send( E_PROTO.FASHION_INTERVENTION, rSend );

        // False is returned even though the request was sent.
        return false;
    }

    /// 執行成功時
    protected bool FUNC_WND_PRODUCT_FASHION( int _type, object _param ) {
        // Type 23 closes a fashion or disrepute effect emitted by FUNC_CHAT_FASHION_RESULT and
        // releases one lock taken there.
        switch( _type ) {
            case 23: {
                    // ロック解除
                    MgrWnd.LockDel();
                    // 演出ウィンドウクローズ
                    MgrWnd.FindDestroy( ID_WND_PRODUCT_FASHION );

                    // The quest clear chat is started after the effect closes.
                    MgrGVChat.Inst.CallQuestClearChat();
                }
                return true;
        }
        return false;
    }

    /// レベルアップ時
    protected bool FUNC_WND_PRODUCT_LVUP( int _type, object _param ) {
        // Type 23 closes the level-up effect from ShowResult and releases the lock taken for it.
        switch( _type ) {
            case 23: {
                    // ロック解除
                    MgrWnd.LockDel();
                    // 演出ウィンドウクローズ
                    MgrWnd.FindDestroy( ID_WND_PRODUCT_LVUP );
                    // CheckChance runs only after the level-up effect closes, so the fever effect
                    // follows it.
                    CheckChance();
                }
                return true;
        }
        return false;
    }

    /// 流行開始演出
    protected bool FUNC_WND_PRODUCT_START( int _type, object _param ) {
        // Type 23 closes the start skill effect from TradeStartSkillEmit and releases its lock.
        switch( _type ) {
            case 23: {
                    // ロック解除
                    MgrWnd.LockDel();

                    // 演出ウィンドウクローズ
                    MgrWnd.FindDestroy( ID_WND_PRODUCT_START );

                    // This is the same fallback as in CoDelayedDialogue, run once the skill effect
                    // window closes.
                    if( InterventionDialogue() == false )
                    {
                        // The plain port dialogue appears only when no intervention offer was
                        // opened.
                        OpenDialogue();
                    }
                }
                return true;
        }
        return false;
    }

    /// 決算スキル発動
    protected bool FUNC_WND_PRODUCT_SKILL( int _type, object _param ) {
        // Type 23 closes the settlement skill effect from CB_TRADE_PROC_S, releases its lock and
        // then shows the result.
        switch( _type ) {
            case 23: {
                    // ロック解除
                    MgrWnd.LockDel();
                    // 演出ウィンドウクローズ
                    MgrWnd.FindDestroy( ID_WND_PRODUCT_SKILL );
                    // 終了
                    ShowResult();
                }
                return true;
        }
        return false;
    }
    
    /// フィーバー演出
    protected bool FUNC_WND_PRODUCT_FEVER( int _type, object _param )
    {
        // Type 23 closes the fever effect from CheckChance and releases its lock; no further step
        // follows.
        switch (_type) {
            case 23: {
                MgrWnd.LockDel();

                // 演出ウィンドウクローズ
                MgrWnd.FindDestroy(ID_WND_PRODUCT_FEVER);

                return true;
            }
        }
        return false;
    }

    /// ウィンドウ　マーケット
    protected bool FUNC_WND_MARKET( int _type, object _param ) {
        // Handles market window commands. While icons are flying every command, including the
        // refresh, is refused with false.
        if (m_bInAnimation) {
            return false;
        }
        switch( _type ) {
            case 27:
                // Type 27 only refreshes the decide button and then returns true.
                UpdateDecideButton();
                break;
            case 23: {
                    S_CAPTURE_TRADE_INFO rInfo = _param as S_CAPTURE_TRADE_INFO;
                    if( rInfo == null ) { return false; }
                    GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
                    if( rBuy == null ) { return false; }

                    // The clicked market index is logged.
                    Debug.Log( rInfo.INDEX );

                    S_INFO_TRADE_MARKET rMarket = rBuy.GetMarketTrade( rInfo.INDEX );
                    // Entries whose displayed stock is 0 cannot be selected; any current selection
                    // is left as it was.
                    if( rMarket.NUM <= 0 ) {
                        return false;
                    }

                    // 売買中なら終了
                    if( m_bBuying && m_rBuyingGood == rInfo ){
                        // Clicking the already selected entry clears the selection and resets both
                        // blinks and the ship skill icon.
                        m_bBuying = false;
                        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
                        if( rPosess != null ) {
                            rPosess.StopBlinkShip();
                            rPosess.ChangeShipSkillIcon( 0, false );
                            // The flag is reset so Update swaps the ship skill icon again on the
                            // next selection.
                            m_bChangeShipSkill = true;
                        }
                        rBuy.StopBlinkMarket();
                    } else {
                        // Any other entry becomes the new selection; blinks are restarted so only
                        // this entry blinks, and Update will switch the ship skill icon again.
                        m_rBuyingGood = rInfo;
                        m_bBuying = true;
                        rBuy.StopBlinkMarket();
                        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
                        if( rPosess != null ) {
                            rPosess.StopBlinkShip();
                            m_bChangeShipSkill = true;
                        }
                        // The hold slot click that completes the purchase arrives at FUNC_WND_SHIP
                        // type 23 or 24.
                        rBuy.BlinkMarket( rInfo.INDEX );
                    }

                    return true;
                }
            case 24: {
                    S_CAPTURE_TRADE_INFO rInfo = _param as S_CAPTURE_TRADE_INFO;
                    // A missing capture object is treated as handled without buying.
                    if( rInfo == null ) { return true; }

                    // 売買オフ
                    if( m_bBuying ) {
                        m_bBuying = false;
                        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
                        if( rPosess != null ) {
                            rPosess.StopBlinkShip();
                            m_bChangeShipSkill = true;
                        }
                        GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
                        if( rBuy == null ) { return false; }
                        rBuy.StopBlinkMarket();
                    }

                    // Type 24 drops any pending selection and buys the given entry into every free
                    // slot through TradeBuyAll.
                    TradeBuyAll( rInfo );

                    return true;
                }
        }
        // Commands of any other type are accepted without action.
        return true;
    }

    /// ウィンドウ　ポゼス
    protected bool FUNC_WND_SHIP( int _type, object _param ) {
        // Handles hold window commands. While icons are flying every command is refused with
        // false.
        if (m_bInAnimation) {
            return false;
        }
        switch( _type ) {
            case 29:
                // Type 29 only refreshes the decide button.
                UpdateDecideButton();
                return true;
            case 23: {
                    // 売買中なら行う
                    if( m_bBuying ) {
                        S_CAPTURE_TRADE_INFO rInfo = _param as S_CAPTURE_TRADE_INFO;
                        if( rInfo == null ) { return true; }

                        // The clicked hold slot becomes the destination of the pending market
                        // selection.
                        m_rBuyingGood.TARGET_INDEX = rInfo.INDEX;
                        m_bBuying = false;
                        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
                        if( rPosess != null ) {
                            rPosess.StopBlinkShip();
                            m_bChangeShipSkill = true;
                        }
                        GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
                        if( rBuy == null ) { return false; }
                        rBuy.StopBlinkMarket();

                        // The selection is cleared before the purchase, so a rejected buy still
                        // ends the selection.
                        return TradeBuy( m_rBuyingGood );
                    }
                }
                // A type 23 click on the hold with no pending selection does nothing.
                return true;
            case 24: {
                    S_CAPTURE_TRADE_INFO rInfo = _param as S_CAPTURE_TRADE_INFO;
                    if( rInfo == null ) { return true; }

                    // 売買中なら行う
                    if( m_bBuying ) {
                        S_CAPTURE_TRADE_INFO rInfoB = _param as S_CAPTURE_TRADE_INFO;
                        if( rInfoB == null ) { return true; }

                        m_rBuyingGood.TARGET_INDEX = rInfoB.INDEX;

                        // まずはちゃんと買えるかどうかを確認
                        if( !TradeBuy( m_rBuyingGood ) ) {
                            // When the buy is rejected the clicked slot is sold instead, and the
                            // selection stays pending.
                            return TradeSell( rInfo.INDEX );
                        }

                        m_bBuying = false;
                        GVChildMarketPosess rPosess = MgrWnd.Find( ID_WND_POSSESS ) as GVChildMarketPosess;
                        if( rPosess != null ) {
                            rPosess.StopBlinkShip();
                            rPosess.ChangeShipSkillIcon( 0, false );
                            m_bChangeShipSkill = true;
                        }
                        GVChildMarketBuy rBuy = MgrWnd.Find( ID_WND_BUY ) as GVChildMarketBuy;
                        if( rBuy == null ) { return false; }
                        rBuy.StopBlinkMarket();
                        return true;
                    } else {
                        // With no pending selection, type 24 reserves the clicked slot for sale.
                        return TradeSell( rInfo.INDEX );
                    }
                }
            case 26: {
                    S_CAPTURE_TRADE_INFO rInfo = _param as S_CAPTURE_TRADE_INFO;
                    if( rInfo == null ) { return true; }
                    // Type 26 cancels the buy reserved for the given slot.
                    return TradeReturn( rInfo.INDEX );
                }
            case 27: {
                    // Type 27 clears every reservation.
                    return TradeReset();
                }
            case 25: {
                    // Type 25 sells every slot and cancels every buy.
                    return TradeSellAll();
                }
        }
        // Other command types are refused with false.
        return false;
    }

    /// ウィンドウ　システム
    protected bool FUNC_WND_SYSTEM( int _type, object _param ) {
        // Commands from the system window are accepted without action.
        return true;
    }

    // 確定ボタン
    /// コールバック
    protected bool FUNC_BTN_DECIDE( int _type, object _param ) {
        // Type 0 is a click on the decide button; while icons are flying the click is refused.
        if (m_bInAnimation) {
            return false;
        }
        switch( _type ) {
            case 0: {
                    // 取引無しならメッセージ表示
                    if( !CheckDecidePossible() ) {
                        // CheckDecidePossible shows its own prompt when it fails, so the click is
                        // still reported as handled.
                        return true;
                    }

                    // イベント発動中の条件
                    if( MgrGVPlayer.EVENT_LIST.IsActive() ) {

                        // During an active event its fleet restriction is checked before the
                        // confirmation.
                        E_EVENT_BONUS_CONDITION condition
                            = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().RESTRICTION;

                        //条件があれば抜けるなの確認ダイアログを表示
                        if((int)condition > 0) {
                            // If the current event's fleet restriction is not met, only a notice
                            // is shown and the trade is not confirmed.
                            if(MgrGVPlayer.FLEET.ChkCurFleetRestriction( condition ) == false) {
                                WndParamYesNo rInfo = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES,MgrGVFix.GetMes(  E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_LEAVING01 ), DefsCol.UI );
                                GVWndYesNo.Create(rInfo, FUNC_CONFIRM_CALLBACK, null, false, true );
                                // The notice's callback does nothing, so the player stays on the
                                // screen with all reservations kept.
                                return true;
                            }
                        }

						//判断が済んだら、Yes/No ダイアログ呼びだし
                        string s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_TRADE_SHOP_TRADE_DECIDE );
                        WndParamYesNo ryn = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, s, DefsCol.UI );
                        // Answering yes calls CB_BTN_DECIDE_YES, which sends the reservations.
                        GVWndYesNo.Create(ryn, CB_BTN_DECIDE_YES, null, false, true );
						return true;

                    }

					//イベント発動していない場合は、普通にYesNoダイアログ
					{
	                    // Without an active event the same confirmation is shown with no
	                    // restriction check.
	                    string s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_TRADE_SHOP_TRADE_DECIDE );
						WndParamYesNo ryn = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, s, DefsCol.UI );
	                    GVWndYesNo.Create( ryn, CB_BTN_DECIDE_YES, null, false, true );
						return true;
					}
                }
        }
        return false;
    }

    // 確定できない
    private bool CheckDecidePossible() {
        // Checks that at least one reservation exists and that the player can pay, showing a
        // prompt and returning false when either fails.
        bool bMarketEntry = false;

        for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) { 

            S_INFO_TRADE_MARKET rMarket = m_arReserveMarket[ i ];
            S_INFO_TRADE_HAVE rHave = m_arReservePlayer[ i ];
            // A reservation counts if it has any goods ID in either list. If none exists, a prompt
            // is shown and nothing is sent.
            if( rMarket.TRADE_GOODS_ID != 0 ) {
                bMarketEntry = true;
                break;
            } else if( rHave.TRADE_GOODS_ID != 0 ) {
                bMarketEntry = true;
                break;
            }
        }

        if( !bMarketEntry ) {
            string s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_TRADE_SHOP_TRADE_NO_SELECT );
            // Answering this prompt leaves the scene through CB_BTN_CANCLE_YES.
            GVWndYesNo.Create(new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, s, DefsCol.UI ), CB_BTN_CANCLE_YES, null, false, true );
            // Nothing is sent when there is no reservation.
            return false;
        }

        // The money check runs only after a reservation was found, and its notice uses the same
        // callback as the empty prompt above.
        if( !CheckEnoughMoney() ) {
            string s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_TRADE_SHOP_TRADE_MONEY_NOT_ENOUGH );
            GVWndYesNo.Create(new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, s, DefsCol.UI ), CB_BTN_CANCLE_YES, null, false, true );
            return false;
        }
        return true;
    }

    /// <summary>
    /// Callback for notices that need no follow-up; closing the notice leaves the screen as it was.
    /// </summary>
    protected static void FUNC_CONFIRM_CALLBACK( object _param )
    {
        return;
    }

    /// <summary>
    /// Changes to scene 6, the same scene FUNC_WND_RESULT goes to after a trade.
    /// </summary>
    protected void CB_BTN_CANCLE_YES( object _param ) {
        MgrScene.SetNext( 6 );
    }

    // 通常交易
    protected void CB_BTN_DECIDE_YES( object _param ) {
        // Sends the reservations for the normal trade. BUY_INDEX holds the market INDEX plus 1, so
        // 0 marks a slot with no buy.
        S_SEND_TRADE_PROCESS_DATA rSend = new S_SEND_TRADE_PROCESS_DATA();

        // The request always carries five entries per array, one per hold slot, whether or not a
        // slot has a reservation.
        rSend.BUY_INDEX = new byte[5];
        rSend.BUY_NUM   = new byte[5];
        rSend.SELL_ID   = new ushort[5];

        // 空っぽ(11)と
        for( int j = 0; j < 5; ++j ) {

            S_INFO_TRADE_MARKET rMarket = m_arReserveMarket[ j ];
            if( rMarket.TRADE_GOODS_ID != 0 ) { 
                // 入ってるのは書く
                rSend.BUY_INDEX[j] = (byte)( rMarket.INDEX + 1 );
                // For example, a reservation in slot 2 for market INDEX 0 with count 12 sends
                // BUY_INDEX[2] = 1 and BUY_NUM[2] = 12; each value must fit in a byte (0 to 255).
                rSend.BUY_NUM[j] = (byte)( rMarket.NUM );
            } else {
                rSend.BUY_INDEX[j] = 0;
                rSend.BUY_NUM[j] = 0;
            }
        }

        // かっからに
        for( int j = 0; j < 5; ++j ) {

            // SELL_ID carries the goods ID of each slot's sale reservation.
            S_INFO_TRADE_HAVE rHave = m_arReservePlayer[ j ];

            // A hold slot with no sale reservation holds an empty entry with TRADE_GOODS_ID 0, so
            // the server gets 0 for that slot.
            rSend.SELL_ID[j] = (ushort)( rHave.TRADE_GOODS_ID );
        }
        // なくてもこう
        MgrGVProtcol.Send(
            E_PROTO.TRADE_PROCESS, rSend );
    }

    // 購入のみ用チュートリアル
    protected bool FUNC_BTN_DECIDE_TUTORIAL_BUY( int _type, object _param ) {
        // Tutorial buy version of the decide click: the same checks and payload as the normal
        // trade, sent straight away without the event check or the confirmation dialog.
        switch (_type) {
            case 0: {
                    // 取引無しならメッセージ表示
                    if( !CheckDecidePossible() ) {
                        return true;
                    }

                    // The request type differs from the normal trade, and its reply goes to
                    // CB_TRADE_PROC_TUTORIAL_BUY_S.
                    S_SEND_TRADE_PROCESS_TUTORIAL_BUY_DATA rSend = new S_SEND_TRADE_PROCESS_TUTORIAL_BUY_DATA();

                    rSend.BUY_INDEX = new byte[5];
                    rSend.BUY_NUM = new byte[5];
                    rSend.SELL_ID = new ushort[5];

                    // 空っぽ(11)と
                    for( int j = 0; j < 5; ++j ) {

                        S_INFO_TRADE_MARKET rMarket = m_arReserveMarket[ j ];
                        if( rMarket.TRADE_GOODS_ID != 0 ) { 
                            // 入ってるのは書く
                            rSend.BUY_INDEX[j] = ( byte )( rMarket.INDEX + 1 );
                            rSend.BUY_NUM[j] = ( byte )( rMarket.NUM );
                        } else {
                            rSend.BUY_INDEX[j] = 0;
                            rSend.BUY_NUM[j] = 0;
                        }
                    }

                    // かっからに
                    for( int j = 0; j < 5; ++j ) {

                        S_INFO_TRADE_HAVE rHave = m_arReservePlayer[ j ];

                        rSend.SELL_ID[j] = (ushort)( rHave.TRADE_GOODS_ID );
                    }
                    // なくてもこう
                    MgrGVProtcol.Send(
                        E_PROTO.TRADE_PROCESS_TUTORIAL_BUY, rSend );
                }return true;
        }
        return false;
    }

    // 販売のみ用チュートリアル
    protected bool FUNC_BTN_DECIDE_TUTORIAL_SELL( int _type, object _param ) {
        // Tutorial sell version of the decide click, identical to the buy tutorial apart from the
        // request type, whose reply goes to CB_TRADE_PROC_TUTORIAL_SELL_S.
        switch (_type) {
            case 0: {
                    // 取引無しならメッセージ表示
                    if( !CheckDecidePossible() ) {
                        return true;
                    }

                    S_SEND_TRADE_PROCESS_TUTORIAL_SELL_DATA rSend = new S_SEND_TRADE_PROCESS_TUTORIAL_SELL_DATA();

                    rSend.BUY_INDEX = new byte[5];
                    rSend.BUY_NUM = new byte[5];
                    rSend.SELL_ID = new ushort[5];

                    // 空っぽ(11)と
                    for( int j = 0; j < 5; ++j ) {

                        S_INFO_TRADE_MARKET rMarket = m_arReserveMarket[ j ];
                        if( rMarket.TRADE_GOODS_ID != 0 ) { 
                            // 入ってるのは書く
                            rSend.BUY_INDEX[j] = ( byte )( rMarket.INDEX + 1 );
                            rSend.BUY_NUM[j] = ( byte )( rMarket.NUM );
                        } else {
                            rSend.BUY_INDEX[j] = 0;
                            rSend.BUY_NUM[j] = 0;
                        }
                    }

                    // かっからに
                    for( int j = 0; j < 5; ++j ) {

                        S_INFO_TRADE_HAVE rHave = m_arReservePlayer[ j ];

                        rSend.SELL_ID[j] = (ushort)( rHave.TRADE_GOODS_ID );
                    }
                    // なくてもこう
                    MgrGVProtcol.Send(
                        E_PROTO.TRADE_PROCESS_TUTORIAL_SELL, rSend );
                }return true;
        }
        return false;
    }
    
    // 積み荷回復
    protected bool FUNC_BTN_RECOVER( int _type, object _param ) {
        // Type 0 is a click on the recover button, and the checks run in order: recovery already
        // unavailable, no recovery item held, then confirmation.
        switch( _type ) {
            case 0: {
                    // Once the flag is set, recovery only shows a notice and no request can be
                    // sent.
                    if( m_bFullTradeFlag )
                    {
                        WndParamYesNo rInfo = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TRADEGOOD_RENEW_NO_USE ), DefsCol.UI );
                        GVWndYesNo.Create(rInfo, FUNC_CONFIRM_CALLBACK, null, false, true );
                        return true;
                    }
                    // The count of item 217 decides between the shop prompt and the confirmation.
                    int nItemCount = MgrGVPlayer.ITEM_LIST.GetItemCount( 217 );
                    // If none of the item is held, the player is offered a trip to the shop.
                    // SHOP_READY is sent, and its reply changes scene.
                    if( nItemCount == 0 )
                    {
                        string s_event = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TRADEGOOD_RENEW_FAIL );
                        GVWndYesNo.Create(
                            new WndParamYesNo( WndParamYesNo.E_TYPE.CUSTOM, s_event, MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP ), MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002 ), DefsCol.UI ), CB_SHOP_CONFIRM_YES, null, false, true );
                        return true;
                    }
                    // The confirmation shows the item count, and yes sends the request through
                    // CB_BTN_RECOVER_YES.
                    string s = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TRADEGOOD_RENEW_CONFIRM, nItemCount );
                    GVWndYesNo.Create(new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, s, DefsCol.UI ), CB_BTN_RECOVER_YES, null, false, true );
                    return true;
                }
        }
        return false;
    }

    /// <summary>
    /// Sends SHOP_READY with an empty payload; CB_SHOP_READY_S handles the reply.
    /// </summary>
    protected void CB_SHOP_CONFIRM_YES( object _param )
    {
        MgrGVProtcol.Send( E_PROTO.SHOP_READY, new JSONPack() );
    }

    // 確定した場合、積み荷回復
    protected void CB_BTN_RECOVER_YES( object _param ) {
        // Sends the recovery request with an empty payload; its reply arrives at
        // CB_EVENT_CATE_TRADE_RECOVER_S.
        MgrGVProtcol.Send( E_PROTO.EVENT_CATE_TRADE_RECOVER, new JSONPack() );
    }

    // 積み荷回復結果受信
    protected bool CB_EVENT_CATE_TRADE_RECOVER_S( E_PROTO _proto, object _param ) {
        // Applies a recovery reply: the item list, a new market from the server arrays, the hold
        // from the player's stored goods list, and emptied reservations.
        S_RECV_EVENT_CATE_TRADE_RECOVER_DATA rRecv = _param as S_RECV_EVENT_CATE_TRADE_RECOVER_DATA;

        // アイテム反映
        MgrGVPlayer.ITEM_LIST.Init( rRecv.ITEM_ID, rRecv.ITEM_NUM );

        // マーケット差し替え
        List< S_INFO_TRADE_MARKET > rMarketList = new List<S_INFO_TRADE_MARKET>();
        // The array position becomes the market INDEX and non-positive IDs are skipped, so server
        // positions survive gaps. For example, IDs 5, 0, 7 give entries with INDEX 0 and 2, and
        // the decide handlers send INDEX plus 1 back.
        for( int i = 0; i < rRecv.MARKET_ID.Length; ++i ) {
            if( rRecv.MARKET_ID[ i ] <= 0 ) {
                continue;
            }
            S_INFO_TRADE_MARKET rTemp = new S_INFO_TRADE_MARKET();
            rTemp.Init( i, rRecv.MARKET_ID[ i ], rRecv.MARKET_BUY[ i ], rRecv.MARKET_NUM[ i ] );
            rMarketList.Add( rTemp );
        }
        // The market window receives the new list straight away, while reservations are still the
        // old ones; GetResultMoney is read here before they are cleared.
        SetDefaultListMarket( rMarketList );
        // 予約も含めた再計算
        // プレイヤーリストは印邪魔な購入品はないので、単純リスト

        SetDefaultListPlayer( MgrGVPlayer.TRADEGOODS_LIST );

        // Recovery replaces the market, so all reservations are dropped along with it.
        m_arReserveMarket.Clear();
        m_arReservePlayer.Clear();
        // 商品リスト
        for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) {
            m_arReserveMarket.Add( new S_INFO_TRADE_MARKET() );
            m_arReservePlayer.Add( new S_INFO_TRADE_HAVE() );
        }

        // 反映
        GVChildMarketSystem rSystem = MgrWnd.Find( ID_WND_SYSTEM ) as GVChildMarketSystem;
        if( rSystem != null ) {
            // The system window, if present, receives the newly emptied reserve lists.
            rSystem.SetReserveList( m_arReserveMarket, m_arReservePlayer );
        }

        // After one recovery, the button only shows a notice, so recovery runs at most once until
        // the screen is recreated.
        m_bFullTradeFlag = true;

        return true;
    }
    /// 結果を表示
    protected bool FUNC_WND_RESULT( int _type, object _param ) {
        // Type 0 closes the result window, releases the lock from ShowResult and leaves the market
        // scene.
        switch( _type ) {
            case 0: {
                    MgrWnd.FindDestroy( ID_WND_RESULT );
                    MgrWnd.LockDel();
                    // The scene changes after the lock is released.
                    MgrScene.SetNext( 6 );
                }return true;
        }
        return false;
    }
    //チュートリアルチェック用
    protected bool FUNC_WND_RESULT_TUTORIAL_BUY( int _type, object _param ) {
        // Type 0 releases the lock from CB_TRADE_PROC_TUTORIAL_BUY_S and, when a scenario is
        // active, moves to it.
        switch( _type ) {
            case 0: {
                // ロック解除
                MgrWnd.LockDel();

                // Without an active scenario the lock is still released and true is returned.
                if (MgrGVQuest.GetActiveScenario() != null) {
                    //アクティブなシナリオの場所へ移動
                    MgrGVQuest.MoveToScenario();
                    return true;
                }
            }return true;
        }
        return false;
    }

    /// 結果を表示
    protected bool FUNC_CHAT_FASHION_RESULT( int _type, object _param ) {
        // Type 0 closes the success chat and plays effects for a fashion or disrepute now recorded
        // at the fleet's port.
        switch( _type ) {
            case 0: {
                    MgrWnd.FindDestroy( ID_CHAT_FASHION_RESULT );

                    S_RECV_TRADE_MARKET_DATA rFashion = MgrGVRecv.GetTradeMarket();
                    // The port comes from the fleet, while the goods IDs checked below come from
                    // the cached market data.
                    int idPort = MgrGVPlayer.FLEET.POINT_ID;
                    // 流行発生？
                    if( rFashion.FASHION_INTERVENTION_GOODS_ID > 0 ) {
                        S_FASHION rFashionAnnotation = MgrGVPlayer.FASHION.GetFashionData( idPort );
                        if( rFashionAnnotation != null ) {
                            // Each effect's lock is released in FUNC_WND_PRODUCT_FASHION. If both
                            // fashion and disrepute fire, the second effect replaces the first
                            // window.
                            MgrWnd.LockAdd();
                            MgrWnd.FindDestroy( ID_WND_PRODUCT_FASHION );
                            GVProductTextRainbow.Emit(ID_WND_PRODUCT_FASHION, this, 99);
                            CreateAtentionIcon();
                        }
                    }

                    // 不名誉発生？
                    if( rFashion.DISREPUTE_INTERVENTION_GOODS_ID > 0 ) {
                        // Disrepute is checked after fashion, so when both exist its effect is
                        // emitted last.
                        S_FASHION rFashionDisrepute = MgrGVPlayer.FASHION.GetDisreputeData( idPort );
                        if( rFashionDisrepute != null ) {
                            MgrWnd.LockAdd();
                            MgrWnd.FindDestroy( ID_WND_PRODUCT_FASHION );
                            GVProductTextRainbow.Emit(ID_WND_PRODUCT_FASHION, this, 94);
                            CreateAtentionIcon();
                        }
                    }
                    return true;
                }
        }
        return false;
    }
    //チュートリアルチェック用
    protected bool FUNC_WND_RESULT_TUTORIAL_SELL( int _type, object _param ) {
        // Type 0 releases the lock from CB_TRADE_PROC_TUTORIAL_SELL_S and, when a scenario is
        // active, moves to it.
        switch( _type ) {
            case 0: {
                // ロック解除
                MgrWnd.LockDel();

                if (MgrGVQuest.GetActiveScenario() != null) {
                    //アクティブなシナリオの場所へ移動
                    MgrGVQuest.MoveToScenario();
                    return true;
                }
            }return true;
        }
        return false;
    }


    /// 取引情報詳細画面
    protected bool FUNC_BTN_DETAIL( int _type, object _param ) {
        // Type 0 opens the detail screen as a modal, passing this window's ID as its parameter;
        // its close callback does nothing.
        switch( _type ) {
            case 0: {
                    // 画面を生成
                    MgrWnd.CreateModal<GVChildMarketDetail>(
                        new InfoWnd( ID_WND_DETAIL, 355, 87, GVChildMarketDetail.CalcWidth(), GVChildMarketDetail.CalcHeight(), this ){
                            PARAM_SUBUI = new WndParamSubUI(0, 0, X_SYSTEM, 600, (WndBase)null, false),
                            PARAM = ID,
                        }, CB_WND_DETAIL_CLOSE, false );
                } return true;
        }
        return false;
    }

    /// <summary>
    /// Close callback for the detail modal; closing it changes nothing on this screen.
    /// </summary>
    protected void CB_WND_DETAIL_CLOSE( object _param ) {
        //なんもせん
    }

    // ----------------------------------------
    // TCP通信
    // ----------------------------------------

    /// 取引結果 (購入と売却を同時に行った場合)
    protected bool CB_TRADE_PROC_S( E_PROTO _proto, object _param ) {
        // Applies a normal trade reply. The player data, hold, market, quests, reservations and
        // capacities are all replaced before the skill effect or the result is shown.
        S_RECV_TRADE_PROCESS_DATA rRecv = _param as S_RECV_TRADE_PROCESS_DATA;
        // The reply is stored first, because ShowResult and CheckChance read it later, possibly
        // after effects have closed.
        m_rTradeRecv = rRecv;

        // 金額反映
        MgrGVPlayer.STATUS.SetSilver( rRecv.SILVER );

        // お知らせ
        MgrGVPlayer.STATUS.SetBundleRewardNum(rRecv.NOTICE_BUNDLE_REWARD_NUM);

        // 初心者復活チャレンジ通知
        MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(rRecv.BEGINNER_CHALLENGE_NINA_FLAG);

        // ステータス表示も更新
        GVWndPlayerStatus.NotifyUpdate();

        // 所持品
        MgrGVPlayer.TRADEGOODS_LIST.Clear();
        // The hold list is rebuilt from the server arrays, one entry per slot. Empty slots get
        // zeroed entries with fresh UIDs.
        for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) {
            // ものがないなら以下の処理でゴミを突っ込まれるので、何もしない
            if( rRecv.TRADE_ID[ i ] == 0 ) {
                // An empty slot still gets an entry, so the hold list keeps one entry per slot and
                // every INDEX matches its position.
                S_INFO_TRADE_HAVE rTemp = new S_INFO_TRADE_HAVE();
                rTemp.Init( S_INFO_TRADE_HAVE.GetNewUID(), i, 0, 0, 0, 0 );
                MgrGVPlayer.TRADEGOODS_LIST.Add( rTemp );
            } else {
                S_INFO_TRADE_HAVE rTemp = new S_INFO_TRADE_HAVE();
                // Each occupied slot gets a new UID with the server's goods, count, sale price and
                // purchase cost.
                rTemp.Init( S_INFO_TRADE_HAVE.GetNewUID(), i, rRecv.TRADE_ID[ i ], rRecv.TRADE_NUM[ i ], rRecv.TRADE_SELL[ i ], rRecv.TRADE_PURCHASE[ i ] );
                MgrGVPlayer.TRADEGOODS_LIST.Add( rTemp );
            }
        }
        // The child windows receive the new hold from this call; RefleshChild is not run here.
        SetDefaultListPlayer( MgrGVPlayer.TRADEGOODS_LIST );

        // マーケット差し替え
        List< S_INFO_TRADE_MARKET > rMarketList = new List<S_INFO_TRADE_MARKET>();
        // The market is rebuilt the same way as in the recovery reply, with array positions as
        // INDEX.
        for( int i = 0; i < rRecv.MARKET_ID.Length; ++i ) {
            if( rRecv.MARKET_ID[ i ] <= 0 ) {
                continue;
            }
            S_INFO_TRADE_MARKET rTemp = new S_INFO_TRADE_MARKET();
            rTemp.Init( i, rRecv.MARKET_ID[ i ], rRecv.MARKET_BUY[ i ], rRecv.MARKET_NUM[ i ] );
            rMarketList.Add( rTemp );
        }
        SetDefaultListMarket( rMarketList );
        // Quests are refreshed before the result is shown.
        MgrGVPlayer.QUEST_LIST.Init( rRecv.GET_QUEST(), false );
        // 予約も含めた再計算
        // プレイヤーリストは印邪魔な購入品はないので、単純リスト

        m_arReserveMarket.Clear();
        // Reservations are emptied after the lists above were sent to the children, so the views
        // show the new server data with nothing reserved.
        m_arReservePlayer.Clear();
        // 商品リスト
        for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) {
            m_arReserveMarket.Add( new S_INFO_TRADE_MARKET() );
            m_arReservePlayer.Add( new S_INFO_TRADE_HAVE() );
        }

        // キャパシティリストの年日
        for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i ) {
            // Capacities are written into the same list the hold window received, with 0 for slots
            // the reply does not cover.
            if( i >= rRecv.TRADE_MAX_CAPACITY.Length ) {
                m_arCapacity[ i ] = 0;
            } else {
                m_arCapacity[ i ] = rRecv.TRADE_MAX_CAPACITY[ i ];
            }
        }

        // アルバム更新
        if( rRecv.ALBUM_TRADE_ID.Length > 0 ) {
            // The album is updated only when the reply lists trade goods for it.
            MgrGVPlayer.ALBUM_LIST.InitTradeGoods( rRecv.ALBUM_TRADE_ID );
        }

        Debug.Log( rRecv.SKILL_ID );
        // When a settlement skill fired, its effect plays first and ShowResult runs from
        // FUNC_WND_PRODUCT_SKILL after the player closes it.
        if( rRecv.SKILL_ID > 0 ) {
            // 演出用のウィンドウ
            MgrWnd.LockAdd();
            // Any earlier skill window is destroyed first, so only one effect exists under this
            // ID.
            MgrWnd.FindDestroy( ID_WND_PRODUCT_SKILL );
            int w = GVProductSkillEmit.CalcWidth();
            int h = GVProductSkillEmit.CalcHeight();
            MgrWnd.CreateSubUI<GVProductSkillEmit>(
                new InfoWnd( ID_WND_PRODUCT_SKILL, 0, 0, w, h, this ){ 
                    PARAM = new GVPPSkillEmit(
                        new S_INFO_UID( rRecv.SKILL_OFFICER_UID ),
                        rRecv.SKILL_ID
                    ),
                    PARAM_SUBUI = new WndParamSubUIC(0, 0, w, h ),
                }, 2
            );
        } else {
            // 無ければ直接結果表示
            ShowResult();
        }

        return true;
    }

    //チュートリアルチェック用
    protected bool  CB_TRADE_PROC_TUTORIAL_BUY_S( E_PROTO _proto, object _param ) {
        
        // The tutorial replies are parsed again from the last raw JSON rather than taken from
        // _param.
        string json = MgrGVProtcol.Inst.LAST_JSON;
        // The reply is parsed from LAST_JSON. Only silver and quests are applied; the hold,
        // market, reservations and capacities stay as they were.
        S_RECV_TRADE_PROCESS_DATA rRecv = LitJson.JsonMapper.ToObject<S_RECV_TRADE_PROCESS_DATA>(json);

        // 金額反映
        MgrGVPlayer.STATUS.SetSilver( rRecv.SILVER );
        // Quests are refreshed so the tutorial can find the next scenario in
        // FUNC_WND_RESULT_TUTORIAL_BUY.
        MgrGVPlayer.QUEST_LIST.Init( rRecv.GET_QUEST(), false );

        // 演出用のウィンドウ
        MgrWnd.LockAdd();
        // Only the buy cost is shown; the sale and profit totals are passed as 0.
        GVWPTradeResult rExRsltParam = new GVWPTradeResult(
            rRecv.TOTAL_COST,
            0,
            0
        );
        InfoWnd rInfo = new InfoWnd( ID_WND_RESULT, 0, 0, GVChildTradeResult.CalcWidth(), GVChildTradeResult.CalcHeight(), this );
        rInfo.PARAM = rExRsltParam;
        // The sub UI area is placed at 236, 224 and is 100 larger than the result window in each
        // direction.
        rInfo.PARAM_SUBUI = new WndParamSubUI(236, 224, GVChildTradeResult.CalcWidth() + 100, GVChildTradeResult.CalcHeight() + 100, (WndBase)null, false);
        GVChildTradeResult rResult = MgrWnd.CreateSubUI<GVChildTradeResult>(
            rInfo, 2
        );

        // The result window shows the tutorial arrow, and its close reaches
        // FUNC_WND_RESULT_TUTORIAL_BUY, which releases the lock above.
        rResult.SetArrow();
        return true;
    }
    //チュートリアルチェック用
    protected bool  CB_TRADE_PROC_TUTORIAL_SELL_S( E_PROTO _proto, object _param ) {
        
        string json = MgrGVProtcol.Inst.LAST_JSON;
        // Same handling as the buy tutorial reply, except that the sale and profit totals are
        // shown too.
        S_RECV_TRADE_PROCESS_DATA rRecv = LitJson.JsonMapper.ToObject<S_RECV_TRADE_PROCESS_DATA>(json);

        // 金額反映
        MgrGVPlayer.STATUS.SetSilver( rRecv.SILVER );
        MgrGVPlayer.QUEST_LIST.Init( rRecv.GET_QUEST(), false );

        // 演出用のウィンドウ
        MgrWnd.LockAdd();
        // All three totals from the reply are shown.
        GVWPTradeResult rExRsltParam = new GVWPTradeResult(
            rRecv.TOTAL_COST,
            rRecv.TOTAL_SALE,
            rRecv.TOTAL_PROFIT
        );
        InfoWnd rInfo = new InfoWnd( ID_WND_RESULT, 0, 0, GVChildTradeResult.CalcWidth(), GVChildTradeResult.CalcHeight(), this );
        rInfo.PARAM = rExRsltParam;
        rInfo.PARAM_SUBUI = new WndParamSubUI(236, 224, GVChildTradeResult.CalcWidth() + 100, GVChildTradeResult.CalcHeight() + 100, (WndBase)null, false);
        GVChildTradeResult rResult = MgrWnd.CreateSubUI<GVChildTradeResult>(
            rInfo, 2
        );
        

        rResult.SetArrow();
        return true;
    }

    /// 混線を実行し成功した場合。
    protected bool CB_FASHION_INTERVENTION_S( E_PROTO _proto, object _param )
    {
        // ダイアログを閉じる
        MgrWnd.FindDestroy( ID_CHAT_FASHION_SEND );

        // おぼえがき
        // １．商品を更新
        // ２．提携ポートを更新
        S_RECV_FASHION_INTERVENTION_DATA rRecv = _param as S_RECV_FASHION_INTERVENTION_DATA;

        // 体力を反映
        MgrGVPlayer.STATUS.SetVital(
            rRecv.GET_SYNC_WATER()
        );

        // お金を反映
        MgrGVPlayer.STATUS.SetSilver( rRecv.SILVER );
        // Applies an intervention reply. The send chat is closed and vital, silver and fashion
        // data are updated whether or not it succeeded; only success replaces the hold, market and
        // reservations.
        GVWndPlayerStatus.NotifyUpdate();

        // 提携ポートのリストを作成
        MgrGVPlayer.FASHION.Init( rRecv.GET_FASHION() );
        // The port is the fleet's current one.
        int idPort = MgrGVPlayer.FLEET.POINT_ID;
        // The port's fashion ID is refreshed from the new data that OpenDialogue compares against.
        MgrGVPlayer.PORTINFO.SetFashionID( MgrGVPlayer.FASHION.GetFashionGood( idPort ) );

        // 薦めている商品名を調べる
        string s = string.Empty;

        // A positive SUCCESS takes the success path.
        if( rRecv.SUCCESS > 0 ) {

            MgrGVSE.Play( E_SE.GOOD );

            // 所持品
            MgrGVPlayer.TRADEGOODS_LIST.Clear();
            // The hold is rebuilt with one entry per slot up to TRADE_BUY_AREA.
            for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i )
            {
                // If the server sends fewer slots than TRADE_BUY_AREA, the remaining slots are
                // filled as empty.
                if( rRecv.TRADE_ID.Length <= i )
                {
                    // Slots beyond the reply's arrays get empty entries with fresh UIDs.
                    S_INFO_TRADE_HAVE rTrade = new S_INFO_TRADE_HAVE();
                    rTrade.Init( S_INFO_TRADE_HAVE.GetNewUID(), i, 0, 0, 0, 0 );
                    MgrGVPlayer.TRADEGOODS_LIST.Add( rTrade );
                }
                else
                {
                    // ものがないなら以下の処理でゴミを突っ込まれるので、何もしない
                    if( rRecv.TRADE_ID[ i ] == 0 ) {
                        S_INFO_TRADE_HAVE rTrade = new S_INFO_TRADE_HAVE();
                        rTrade.Init( S_INFO_TRADE_HAVE.GetNewUID(), i, 0, 0, 0, 0 );
                        MgrGVPlayer.TRADEGOODS_LIST.Add( rTrade );
                    } else {
                        S_INFO_TRADE_HAVE rTrade = new S_INFO_TRADE_HAVE();
                        rTrade.Init( S_INFO_TRADE_HAVE.GetNewUID(), i, rRecv.TRADE_ID[ i ], rRecv.TRADE_NUM[ i ], rRecv.TRADE_SELL[ i ], rRecv.TRADE_PURCHASE[ i ] );
                        MgrGVPlayer.TRADEGOODS_LIST.Add( rTrade );
                    }
                }
            }
            // The new hold goes to the hold window; RefleshChild below rebuilds the views again
            // with the emptied reservations.
            SetDefaultListPlayer( MgrGVPlayer.TRADEGOODS_LIST );

            // マーケット差し替え
            List< S_INFO_TRADE_MARKET > rMarketList = new List<S_INFO_TRADE_MARKET>();
            for( int i = 0; i < rRecv.MARKET_ID.Length; ++i ) {
                if( rRecv.MARKET_ID[ i ] <= 0 ) {
                    continue;
                }
                S_INFO_TRADE_MARKET rTemp = new S_INFO_TRADE_MARKET();
                rTemp.Init( i, rRecv.MARKET_ID[ i ], rRecv.MARKET_BUY[ i ], rRecv.MARKET_NUM[ i ] );
                rMarketList.Add( rTemp );
            }
            // The market is rebuilt with array positions as INDEX, as in the trade reply.
            SetDefaultListMarket( rMarketList );

            // 予約済み商品をクリア
            m_arReserveMarket.Clear();
            // Any pending reservations are dropped because the market and hold were replaced.
            m_arReservePlayer.Clear();
            for( int i = 0; i < MgrGVProtcol.TRADE_BUY_AREA; ++i )
            {
                m_arReserveMarket.Add( new S_INFO_TRADE_MARKET() );
                m_arReservePlayer.Add( new S_INFO_TRADE_HAVE() );
            }

            MgrGVPlayer.QUEST_LIST.Init( rRecv.GET_QUEST(), false );
            if (rRecv.QUEST_CLEAR_ID.Length > 0) {
                // Cleared quest IDs are passed on only when the reply lists any.
                MgrGVQuest.Inst.SetClearQuestID(rRecv.QUEST_CLEAR_ID);
            }

            // 表示
            RefleshChild();


            // The success chat's close reaches FUNC_CHAT_FASHION_RESULT, which plays the fashion
            // or disrepute effect.
            GVChildChatSys rChat = MgrWnd.CreateSubUI< GVChildChatSys >(
                new InfoWnd( ID_CHAT_FASHION_RESULT, 0, 0, X_SYSTEM, 600, this ){ 
                    PARAM_SUBUI = new WndParamSubUIC(0, 0, X_SYSTEM, 600)
                }, 2
            );
            {
                // A fashion now recorded at the port gives the success text with its goods name.
                S_FASHION rFashion = MgrGVPlayer.FASHION.GetFashionData( idPort );
                if( rFashion != null ) {

                    S_FIX_TRADE_GOODS rTradeGoods = MgrGVFix.FindDataTradeGoods( rFashion.nGoodsID );
                    string s1 = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_SUCCESS, rTradeGoods.NAME );

                    List< string > rMessageList = new List<string>();
                    rMessageList.Add(s1);
                    rChat.SetChatInfo( E_CHAT_TYPE.FREE_TALK, 0, GetNPCID(), 0, rMessageList );
                }

                // A disrepute recorded at the port sets its text as a second SetChatInfo call on
                // the same chat.
                S_FASHION rDisrepute = MgrGVPlayer.FASHION.GetDisreputeData( idPort );
                if( rDisrepute != null ) {
                    S_FIX_TRADE_GOODS rTradeGoods = MgrGVFix.FindDataTradeGoods( rDisrepute.nGoodsID );
                    string s2 = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_INPOPULAR_SUCCESS,rTradeGoods.NAME );

                    List< string > rMessageList = new List<string>();
                    rMessageList.Add(s2);
                    rChat.SetChatInfo( E_CHAT_TYPE.FREE_TALK, 0, GetNPCID(), 0, rMessageList );
                }
            }
            return true;
        } else {
            // On failure no lists change; only a failure sound and chat follow.
            MgrGVSE.Play( E_SE.BAD );

            // 失敗メッセージ
            s = MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_FASHION_FAILED );

            // ダイアログアクセス
            List< string > rMessageList = new List<string>();
            rMessageList.Add(s);
            // This chat is sent through MgrGVChat rather than as a sub UI, so
            // FUNC_CHAT_FASHION_RESULT does not run after it.
            MgrGVChat.Inst.SetChatMessage( E_CHAT_TYPE.FASHION_INTERVENTION, 0, GetNPCID(), 0, rMessageList );
            return true;
        }
    }

    // 許可なしでいけると思われる更新
    protected bool CB_SHOP_READY_S( E_PROTO _proto, object _param ) {

        // Loads the shop data from the SHOP_READY reply into the player's payment, jewel, item,
        // system, campaign, account and point mall state, then changes to the shop scene.
        S_RECV_SHOP_READY_DATA rRecv = _param as S_RECV_SHOP_READY_DATA;

        // 金券金庫反映
        MgrGVPlayer.PAYMENT.Init(
            rRecv.LIMIT_FEE,
            rRecv.MONTH_FEE,
            rRecv.PORTAL_POINT,
            rRecv.SALE_ID,
            rRecv.JEWELPACK_REMAIN_DAYS,
            rRecv.JEWPACK_STATUS,
            rRecv.JEWPACK_TYPE
        );
        // Free and purchased jewels are set separately from the payment data above.
        MgrGVPlayer.STATUS.SetJewel( rRecv.JEWEL_FREE, rRecv.JEWEL_PURCHASED );

        // アイテム？
        MgrGVPlayer.ITEM_LIST.Clear();
        // The item list is cleared before it is refilled from the reply.
        MgrGVPlayer.ITEM_LIST.Init( rRecv.ITEM_ID, rRecv.ITEM_NUM );

        // システム設定
        MgrGVPlayer.SYSTEM.Init( rRecv.GET_SYSTEM() );

        // 有料サポートアイテム
        MgrGVPlayer.PAYMENT.InitJewel( rRecv.GET_JEWEL_SHOP() );

        // 限定品
        MgrGVPlayer.PAYMENT.InitLimitItem( rRecv.LIMIT_ITEM_LIST, rRecv.LIMIT_ITEM_COUNT );
        // Campaign data is refreshed along with the limited items.
        MgrGVPlayer.CAMPAIGN_LIST.Init( rRecv.GET_TOOLCAMPAIGN() );

        // アカウント情報
        MgrGVPlayer.ACCOUNT.Init( rRecv.GET_ACCOUNT() );

        // ポイントモールの情報
        MgrGVPlayer.PAYMENT.InitPointMall( rRecv.GET_POINTMALL(), rRecv.GET_REWARD_INFO() );
        // The salvage points are stored directly on the player status.
        MgrGVPlayer.STATUS.SALVAGE_PT = rRecv.POINTMALL_SALVAGE_PT;

        // ステータス表示も更新
        GVWndPlayerStatus.NotifyUpdate();

        // 予約
        MgrGVApp.ReserveCom( E_COM_RESERVE.SHOP_ITEM );

        // ショップへ移動
        MgrScene.SetNext(22);

        // The shop item command is reserved before the scene change to scene 22.
        return true;
    }

    /// <summary>
    /// Places the tutorial arrow during the market tutorials: on the decide button while it is
    /// enabled, otherwise on the market list for the buy tutorial or on the hold for the sell
    /// tutorial.
    /// </summary>
    protected void CheckTutorialMarker() {
        WndBase rBtn = MgrWnd.Find( ID_BTN_DECIDE );
        if ( rBtn == null ) {
            return;
        }
        // In the buy tutorial, a disabled decide button points the player at the market list.
        if( TBL_TUTORIAL.IsMarketDecideTutorialBuy() ) {
            if (m_bDecideStatus) {
                TBL_TUTORIAL.SetArrow(rBtn, true, 0);
            } else {
                GVChildMarketBuy rBuy = MgrWnd.Find(ID_WND_BUY) as GVChildMarketBuy;
                if (rBuy != null) {
                    rBuy.SetArrow();
                }
            }
        }
        // In the sell tutorial, a disabled decide button points the player at the hold.
        if( TBL_TUTORIAL.IsMarketDecideTutorialSell() ) {
            if (m_bDecideStatus) {
                TBL_TUTORIAL.SetArrow(rBtn, true, 0);
            } else {
                GVChildMarketPosess rPosess = MgrWnd.Find(ID_WND_POSSESS) as GVChildMarketPosess;
                if (rPosess != null) {
                    rPosess.SetArrow();
                }
            }
        }
    }

    /// <summary>
    /// The wait matches ANIMATION_SPEED, so the lists rebuild only after the icon tween ends.
    /// Rebuilding earlier would redraw the slots under a still-moving icon.
    /// </summary>
    private IEnumerator CoDelayedRefresh() {
        // Every trade method that animates starts this coroutine, and TradeBuyAll starts it once
        // for all its icons.
        yield return new WaitForSeconds( ANIMATION_SPEED );
        RefleshChild();
    }

    // ダイアログ制御
    private IEnumerator CoDelayedDialogue() 
    {
        // Commands are locked slightly longer than the wait, so no input reaches the screen before
        // the dialogue logic runs.
        MgrWnd.LockCommand( 0.6f );
        // The wait lets this window and its children finish creation before any dialogue or effect
        // opens.
        yield return new WaitForSeconds( 0.5f );

        // スキル使用して何も起こらなかったら、ダイアログ
        if( !TradeStartSkillEmit() && !InterventionDialogue() ) {
            // The checks short-circuit: the intervention offer is tried only when no start skill
            // effect ran, and the plain dialogue only when neither did; after a skill effect the
            // same fallback runs in FUNC_WND_PRODUCT_START.
            OpenDialogue();
        }
    }

    // ----------------------------------------
    // 交易時のスキル検知
    // ----------------------------------------

    /// スキル使用時のエフェクト
    protected bool TradeStartSkillEmit() {
        // Plays the effect of a skill used when the market opened, reading the skill from the
        // stored TRADE_MARKET reply.
        S_RECV_TRADE_MARKET_DATA rRecv = MgrGVRecv.GetData( E_PROTO.TRADE_MARKET ) as S_RECV_TRADE_MARKET_DATA;
        if( rRecv.SKILL_ID > 0 ) {
            // 演出用のウィンドウ
            MgrWnd.LockAdd();
            // Any earlier start effect is destroyed first, and the lock taken above is released by
            // FUNC_WND_PRODUCT_START.
            MgrWnd.FindDestroy( ID_WND_PRODUCT_START );
            int w = GVProductSkillEmit.CalcWidth();
            int h = GVProductSkillEmit.CalcHeight();
            MgrWnd.CreateSubUI<GVProductSkillEmit>(
                new InfoWnd( ID_WND_PRODUCT_START, 0, 0, w, h, this ){ 
                    PARAM = new GVPPSkillEmit(
                        new S_INFO_UID( rRecv.SKILL_OFFICER_UID ),
                        rRecv.SKILL_ID
                    ),
                    PARAM_SUBUI = new WndParamSubUIC(0, 0, w, h ),
                }, 2
            );
            // True tells CoDelayedDialogue to leave the dialogues to the effect's close handler.
            return true;
        } else {
            return false;
        }
    }

    // 添付マーク作成
    protected void CreateAtentionIcon() {
        // Adds the attention mark to the detail button. Nothing happens when the button is
        // missing.
        GVWndComBtn rBtn = MgrWnd.Find( ID_BTN_DETAIL ) as GVWndComBtn;
        if( rBtn != null ) {
            WndBtn rIcon = MgrWnd.Find( ID_BTN_ATENTION ) as WndBtn;
            // The mark is created once and disabled, so it only marks the button.
            if( rIcon == null ) {
                // The mark is created as a child of the detail button, offset 10 pixels above it.
                IWBtnBtnR rInfo = new IWBtnBtnR( ID_BTN_ATENTION, 31, 0, -10, rBtn ){ 
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
                };
                WndBase rBtnIcon = MgrWnd.CreateBtn( rInfo );
                // Calling this again once the mark exists does nothing, so
                // FUNC_CHAT_FASHION_RESULT can call it for both fashion and disrepute.
                rBtnIcon.SetEnable( false, false );
            }
        }
    }
}
