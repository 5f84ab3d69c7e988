/*
 * Builds the 960x48 footer bar, whose contents depend on the view type passed as the window
 * parameter. Port, ruin and sea views and their event variants get an animated tweet ticker, plus
 * a tweet button and a chat button once the TWEET tutorial is open. SEA3D gets the ticker alone,
 * and most other views get one guide label that ChangeGuideMsg can rewrite later. Tapping the
 * ticker opens a friend/block sub-window under a window lock, and that window's CLOSE command
 * destroys it and releases the lock. Static Visible, TempHide and TempRestore find the footer by
 * its WND_FOOTER ID, and the friend-request callbacks update player data or show an error.
 */
using UnityEngine;

//==============================================================
// Footer Window
// ダメージ表示を見やすくするためにすべての共通ウインドウより下に敷く
//==============================================================
public class GVWndFooter : WndBase
{
    /// <summary>
    /// This is set only by TempHide. TempRestore shows the footer only while the flag is set, so a
    /// plain Hide is never undone by TempRestore. TempRestore clears the flag.
    /// </summary>
    public bool m_bTempHide = false;

    /// <summary>
    /// Each ID is drawn from MgrWnd when the footer is constructed. Find and FindDestroy use these
    /// IDs later to reach the children, so they must stay the ones passed at creation.
    /// </summary>
    private int ID_BTN_TWEET = MgrWnd.GetNewWindowID();
    private int ID_CHILD_TWEET = MgrWnd.GetNewWindowID();
    private int ID_LBL_GUIDE = MgrWnd.GetNewWindowID();

    private int ID_WND_FRIEND_BLOCK = MgrWnd.GetNewWindowID();
    private int ID_BTN_CHAT_SYSTEM = MgrWnd.GetNewWindowID();

    //---------------------------------------------------
    // 生成 後 1回だけ呼ばれる
    //---------------------------------------------------
    public void Start()
    {
        base.Start();
    }

    //---------------------------------------------------
    /// <summary>
    /// 更新
    /// </summary>
    //---------------------------------------------------
    public void Update()
    {
        base.Update();
    }

    //---------------------------------------------------
    /// <summary>
    /// ウインドウ構築
    /// </summary>
    //---------------------------------------------------
    public override void OnCreate()
    {
        // PARAM must hold a boxed int or an enum backed by int; a null or any other type throws
        // when unboxed.
        GVWndViewBase.E_VIEW_TYPE view_type = (GVWndViewBase.E_VIEW_TYPE)(int)m_infoInit.PARAM;

        // The first switch builds the ticker or the guide label. The second switch, after it, adds
        // the chat button or the GUILD_BOSS label. A view in neither switch gets no guide label,
        // so ChangeGuideMsg then does nothing.
        switch (view_type)
        {
            case GVWndViewBase.E_VIEW_TYPE.PORT:
            case GVWndViewBase.E_VIEW_TYPE.RUIN:
            case GVWndViewBase.E_VIEW_TYPE.SEA:

            case GVWndViewBase.E_VIEW_TYPE.EVENT_PORT:
            case GVWndViewBase.E_VIEW_TYPE.EVENT_RUIN:
            case GVWndViewBase.E_VIEW_TYPE.EVENT_SEA:

                if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.TWEET))
                {
                    // Any existing tweet button is destroyed first, so running OnCreate again does
                    // not leave two buttons with the same ID.
                    MgrWnd.FindDestroy(ID_BTN_TWEET);
                    MgrWnd.CreateBtn(new IWBtnBtn(ID_BTN_TWEET, (int)E_SYS_BTN.CHAT_SP, 10, -33, this)
                    {
                        LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT,
                    });
                    RegCommand(ID_BTN_TWEET, new CmdTable(FUNC_BTN_TWEET));
                }
                // The ticker fills the footer below a 16-pixel top offset: 960-0=960 wide and
                // 48-16=32 high.
                int child_x = 0;
                int child_y = 16;
                int child_w = CalcWidth() - child_x;
                int child_h = CalcHeight() - child_y;
                InfoWnd TWEET_INFO = new InfoWnd(ID_CHILD_TWEET, 0, 0, child_w, child_h, this);
                //つぶやき表示アニメ
                string _msg = string.Empty;
                Color _c = DefsCol.HEADER;
                // A negative index is clamped to 0. When no message exists at that index, the
                // ticker starts with empty text in the HEADER color.
                int _idx = MgrGVTweet.Inst.ARRAY_INDEX;
                if( _idx < 0 )
                {
                    _idx = 0;
                }
                S_MESSAGE _inf = MgrGVTweet.Inst.GetTweetMsg( _idx );
                if (_inf != null)
                {
                    _msg = _inf.m_strMessage;
                    _c = _inf.GetLabelColor();
                }
                TWEET_INFO.PARAM = new ChildParamAnimeLabel(
                    MgrSystem.FS_W16, _msg,
                    _c,
                    WndLbl.E_TYPE.ANIME_ARRAY_LABEL, // 複数件の現在のテロップ更新
                    true
                );
                TWEET_INFO.PARAM_SUBUI = new WndParamSubUI(child_x, child_y, child_w, child_h, this, false);
                MgrWnd.CreateSubUI<ChildAnimeLbl>(TWEET_INFO, 2);
                
                // Only these field views register the ticker tap and the friend/block close
                // command; the SEA3D case builds the same ticker without registering either.
                RegCommand(ID_CHILD_TWEET, new CmdTable(FUNC_CHILD_TWEET)); //tweet本文クリックでつぶやき
                RegCommand(ID_WND_FRIEND_BLOCK, new CmdTable(FUNC_WND_FRIEND_BLOCK)); //closeボタン
               
                break;

            // Same ticker as above without the tweet button: 960 wide and 48-16=32 high.
            case GVWndViewBase.E_VIEW_TYPE.SEA3D:
                int child_x_ = 0;
                int child_y_ = 16;
                int child_w_ = CalcWidth();
                int child_h_ = CalcHeight() - 16;
                InfoWnd TWEET_INFO_ = new InfoWnd(ID_CHILD_TWEET, 0, 0, child_w_, child_h_, this);
                //つぶやき表示アニメ
                string _msg_ = string.Empty;
                Color _c_ = DefsCol.HEADER;
                int _idx_ = MgrGVTweet.Inst.ARRAY_INDEX;
                if( _idx_ < 0 )
                {
                    _idx_ = 0;
                }
                S_MESSAGE _inf_ = MgrGVTweet.Inst.GetTweetMsg( _idx_ );
                if (_inf_ != null)
                {
                    _msg_ = _inf_.m_strMessage;
                    _c_ = _inf_.GetLabelColor();
                }
                TWEET_INFO_.PARAM = new ChildParamAnimeLabel(
                    MgrSystem.FS_W16, _msg_,
                    _c_,
                    WndLbl.E_TYPE.ANIME_ARRAY_LABEL, // 複数件の現在のテロップ更新
                    true
                );
                TWEET_INFO_.PARAM_SUBUI = new WndParamSubUI(child_x_, child_y_, child_w_, child_h_, this, false);
                MgrWnd.CreateSubUI<ChildAnimeLbl>(TWEET_INFO_, 2);

                break;

            case GVWndViewBase.E_VIEW_TYPE.PIER: //係留
                {
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    string _msg_TWEET_TEXT = string.Empty;
                    // フリート把握
                    if( MgrGVPlayer.FLEET.IsFleetOnTheSea() )
                    {
                        _msg_TWEET_TEXT = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_OCEAN);
                    }
                    else
                    {
                        _msg_TWEET_TEXT = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ROUTE_GUIDE_CITY_SP);
                    }

                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    _msg_TWEET_TEXT, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;

            //市街
            //商品売却
            case GVWndViewBase.E_VIEW_TYPE.MARKET:
                {
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    // Each of these single-label cases places the text at 10,2 under ID_LBL_GUIDE,
                    // so ChangeGuideMsg can later replace it.
                    string _msg_TWEET_TEXT =  MgrGVFix.GetMes( E_SYS_MES.Tradeshop_MSG_SHOP_GUIDE_SALE );
                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    _msg_TWEET_TEXT, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;

            //市街
            //ジュエルショップ
            case GVWndViewBase.E_VIEW_TYPE.SHOP:
                {
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    string _msg_TWEET_TEXT =  MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SHOP_GUIDE );
                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    _msg_TWEET_TEXT, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;

            //市街
            //アイテム　インベントリ
            case GVWndViewBase.E_VIEW_TYPE.ITEM:
                {
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    string _msg_TWEET_TEXT =  MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_INVENTORY_GUIDE );
                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    _msg_TWEET_TEXT, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;

            //艦隊・抽選等
            case GVWndViewBase.E_VIEW_TYPE.FLEET:
            // All of these views share the same generic guide message.
            case GVWndViewBase.E_VIEW_TYPE.REQUEST:
            case GVWndViewBase.E_VIEW_TYPE.CHARACTER:
            case GVWndViewBase.E_VIEW_TYPE.ALBUM:
            case GVWndViewBase.E_VIEW_TYPE.LOT:
            case GVWndViewBase.E_VIEW_TYPE.FRIEND:
            case GVWndViewBase.E_VIEW_TYPE.LOGIN:
            case GVWndViewBase.E_VIEW_TYPE.SERIAL:
            case GVWndViewBase.E_VIEW_TYPE.PVP:
            case GVWndViewBase.E_VIEW_TYPE.HOMEBASE:
            case GVWndViewBase.E_VIEW_TYPE.LADDER:
            case GVWndViewBase.E_VIEW_TYPE.INVITE:
            case GVWndViewBase.E_VIEW_TYPE.CATE_STORAGE:
                {
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    //通常案内
                    string _msg_TWEET_TEXT =  MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DISP_GUIDE_MSG );
                    
                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    _msg_TWEET_TEXT, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;

            //艦隊メニュー
            case GVWndViewBase.E_VIEW_TYPE.MENU:
                {
                    int LBL_X = 10;
                    int LBL_Y = 4;

                    // The menu label starts empty and sits 2 pixels lower than the others; its
                    // text comes from a later ChangeGuideMsg call.
                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    string.Empty, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;

            //トレジャーハンター イベント特設                
            case GVWndViewBase.E_VIEW_TYPE.MILLIONAIRE:
                {
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    string _msg_TWEET_TEXT =  MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_GUIDE_TREAURE_SUBJECT);

                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    _msg_TWEET_TEXT, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;

            //艦隊司令部 期間限定強襲艦隊
            case GVWndViewBase.E_VIEW_TYPE.COMPETITION:
                {
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    string _msg_TWEET_TEXT =  MgrGVFix.GetMes( E_SYS_MES.Competition_MSG_COMPETITION_GUIDE_FORCEINFORMATION );
                   
                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    _msg_TWEET_TEXT, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;
            //UR SCOUT
            case GVWndViewBase.E_VIEW_TYPE.UR_SCOUT:
                {
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    string _msg_TWEET_TEXT =  string.Empty;
                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    _msg_TWEET_TEXT, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;
        }

        //ring button
        MgrWnd.FindDestroy(ID_BTN_CHAT_SYSTEM);
        switch (view_type)
        {
            case GVWndViewBase.E_VIEW_TYPE.EVENT_PORT:
            case GVWndViewBase.E_VIEW_TYPE.EVENT_RUIN:
            case GVWndViewBase.E_VIEW_TYPE.EVENT_SEA:

            case GVWndViewBase.E_VIEW_TYPE.PORT:
            case GVWndViewBase.E_VIEW_TYPE.RUIN:
            case GVWndViewBase.E_VIEW_TYPE.SEA:
                if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.TWEET))
                {
                    // The chat button sits at y -88, above the tweet button at -33, and both are
                    // placed on the front layer.
                    WndBtn BTN_RING = MgrWnd.CreateBtn(new IWBtnBtn(ID_BTN_CHAT_SYSTEM, (int)E_SYS_BTN.CHAT, 10, -88, this)
                    {
                        LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT,
                    });
                    RegCommand(ID_BTN_CHAT_SYSTEM, new CmdTable(FUNC_BTN_CHAT_SYSTEM));
                }
                break;

            //ギルドボス
            case GVWndViewBase.E_VIEW_TYPE.GUILD_BOSS:
                {
                    // GUILD_BOSS has no case in the first switch, so its only guide label is made
                    // here, with empty text.
                    int LBL_X = 10;
                    int LBL_Y = 2;

                    InfoWndLblB LBL_TWEET_TEXT = new InfoWndLblB(
                    ID_LBL_GUIDE,
                    string.Empty, DefsCol.SYS,
                    LBL_X, LBL_Y, MgrSystem.FS_W16,
                    this
                    );
                    MgrWnd.CreateLbl(LBL_TWEET_TEXT);
                }
                break;
            default:
                break;
        }

        // The friend-request callbacks are registered for every view type, not only for those that
        // show the ticker.
        MgrGVProtcol.RegCallBack( E_PROTO.FRIEND_REQUEST, new MgrGVProtcol.CallBackProtocol(CB_FRIEND_REQUEST_S), new MgrGVProtcol.CallBackProtocol(CB_FRIEND_REQUEST_F) );

        base.OnCreate();
    }

    //---------------------------------------------------
    //---------------------------------------------------
    //更新処理
    //---------------------------------------------------
    public void ChangeTweetMsg(string _mes)
    {
        // Does nothing when no ticker was created, as in the views that only have a guide label.
        ChildAnimeLbl child_anime = MgrWnd.Find( ID_CHILD_TWEET ) as ChildAnimeLbl;
        if( null != child_anime )
        {
            child_anime.ChangeLabelMsg(_mes);
        }
    }

    //---------------------------------------------------
    //---------------------------------------------------
    //ガイド文
    //---------------------------------------------------
    public void ChangeGuideMsg(string _mes)
    {
        // Resets the color to SYS on each call, undoing any color set by the two-argument
        // overload.
        WndLbl guide_lbl = MgrWnd.Find( ID_LBL_GUIDE ) as WndLbl;
        if( null != guide_lbl )
        {
            guide_lbl.SetText( _mes );
            guide_lbl.SetColor( DefsCol.SYS );
        }
    }

    //---------------------------------------------------
    //---------------------------------------------------
    //ガイド文 色付き
    //---------------------------------------------------
    public void ChangeGuideMsg(string _mes, Color rCol)
    {
        // Same lookup as the one-argument overload, but keeps the caller's color instead of SYS.
        WndLbl guide_lbl = MgrWnd.Find( ID_LBL_GUIDE ) as WndLbl;
        if( null != guide_lbl )
        {
            guide_lbl.SetText( _mes );
            guide_lbl.SetColor( rCol );
        }
    }

    //---------------------------------------------------
    /// <summary>
    /// ビジブル
    /// </summary>
    //---------------------------------------------------
    public static void Visible(bool bVisible)
    {
        // Show or Hide is called only when the state must change; with no footer, nothing happens.
        GVWndFooter ROOT = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
        if( null != ROOT )
        {
            if( bVisible && !ROOT.IsShow() )
            {
                ROOT.Show();
            }
            else if( !bVisible && ROOT.IsShow() )
            {
                ROOT.Hide();
            }
        }
    }

    //---------------------------------------------------
    /// <summary>
    /// 一時的に非表示
    /// </summary>
    //---------------------------------------------------
    public static void TempHide()
    {
        GVWndFooter ROOT = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
        // Only a footer that is shown is hidden and flagged. Calling TempHide on a hidden footer
        // therefore leaves the flag false, and a later TempRestore keeps it hidden.
        if( null != ROOT && ROOT.IsShow() )
        {
            ROOT.Hide();
            ROOT.m_bTempHide = true;
        }
    }

    //---------------------------------------------------
    /// <summary>
    /// 一時的に非表示を戻す
    /// </summary>
    //---------------------------------------------------
    public static void TempRestore()
    {
        GVWndFooter ROOT = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
        if( null != ROOT && ROOT.m_bTempHide && !ROOT.IsShow() )
        {
            ROOT.Show();
        }
        // The flag is cleared even when the footer was not shown again, so one TempRestore
        // consumes one TempHide.
        if( null != ROOT )
        {
            ROOT.m_bTempHide = false;
        }
    }

    //---------------------------------------------------
    /// <summary>
    /// 幅を取得
    /// </summary>
    //---------------------------------------------------
    public static int CalcWidth()
    {
        // The footer spans the full 960-wide view, and the ticker width is taken from this value.
        return 960;
    }

    //---------------------------------------------------
    /// <summary>
    /// 高さを取得
    /// </summary>
    //---------------------------------------------------
    public static int CalcHeight()
    {
        // The ticker children subtract their 16-pixel top offset from this height.
        return 48;
    }

    //------------------------------------------
    // Tweetウインドウ表示
    //------------------------------------------
    protected bool FUNC_BTN_TWEET( int _type, object _param )
    {
        switch( _type )
        {
        case (int)E_COMMAND_TYPE.COMMAND:
        {
            {
                WndBase ROOT = MgrGVApp.GetView();
                if( null == ROOT )
                {
                    return true;
                }
                // The tweet window opens as an EXPAND-animated modal at 97,319 under the current
                // view, with a 960x600 sub-UI area. With no view, the handler returns true and
                // opens nothing.
                InfoWnd T_INFO = new InfoWnd( MgrWnd.GetNewWindowID(), 97, 319, GVWndTweet.CalcWidth(), GVWndTweet.CalcHeight(), ROOT )
                {
                    PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, false ),
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
                    ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
                };
                MgrWnd.CreateModal<GVWndTweet>( T_INFO, null, false );
            }
        }
        // Returns false after opening the window, the same as for other command types.
        return false;
        }
        return false;
    }

    //------------------------------------------
    // チャット：Radio
    //------------------------------------------
    protected bool FUNC_BTN_CHAT_SYSTEM( int _type, object _param )
    {
        switch( _type )
        {
            case (int)E_COMMAND_TYPE.COMMAND:
            {
                // Opens the world chat; the handler returns false for every command type.
                MgrGVChatSystem.Inst.CallChatSystemWindow(E_CHATSYSTEM_TYPE.CHAT_WORLD);
            }
            break;
        }

        return false;
    }

    //------------------------------------------
    // ツイート追加アクション
    //------------------------------------------
    protected bool FUNC_CHILD_TWEET( int _type, object _param )
    {
        switch( _type )
        {
            case (int)E_COMMAND_TYPE.COMMAND:
            {
                {
                    // A tap proceeds only for a current tweet from a user that is not blocked, has
                    // a user tweet type, has the TWEET_FRIEND tutorial open, and has an ID above
                    // 0, the ID system messages carry. Every other case returns true and opens nothing.
                    S_MESSAGE tweet = MgrGVTweet.Inst.GetCurTweet();
                    if( null == tweet )
                    {
                        return true;
                    }

                    if (MgrGVPlayer.BLOCK_LIST.IsBlock((int)tweet.m_TargetID))
                    {
                        return true;
                    }

                    switch (tweet.m_eType)
                    {
                    case E_TWEET_MES_TYPE.USER_TWEET_A:
                    case E_TWEET_MES_TYPE.USER_TWEET_B:
                    case E_TWEET_MES_TYPE.USER_TWEET_C:
                        break;

                    default:
                        return true;
                    }

                    if( !TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.TWEET_FRIEND) )
                    {
                        Debug.Log("calleed");
                        return true;
                    }

                    if( tweet.m_TargetID <= 0 )
                    {
                        return true;
                    }

                    //m_strMessageを検索して最後の'@'から先が人名
                    //先にID照合かけてしまうと重いのでまず名前引いてから
                    int idx = tweet.m_strMessage.LastIndexOf("@");
                    string frd_name = tweet.m_strMessage.Substring(idx + 1);

                    // Despite its name, this holds a friend status: 0 maps to FRIEND_REQUEST, 1 to
                    // FRIEND_REMOVE, 2 to ACCEPT and 3 to CANCLE_REQUEST. Any other value leaves
                    // INVALID.
                    int frd_id = MgrGVPlayer.FRIEND_LIST.GetFriendStatus(tweet.m_TargetID);
					E_FRIEND_REQUEST frd_req = E_FRIEND_REQUEST.INVALID;
					switch (frd_id)
					{
						case 0:
							frd_req = E_FRIEND_REQUEST.FRIEND_REQUEST;
							break;

						case 3:
							frd_req = E_FRIEND_REQUEST.CANCLE_REQUEST;
							break;

						case 1:
							frd_req = E_FRIEND_REQUEST.FRIEND_REMOVE;
							break;

						case 2:
							frd_req = E_FRIEND_REQUEST.ACCEPT;
							break;
					}

                    // The lock added here is released by FUNC_WND_FRIEND_BLOCK when the sub-window
                    // posts CLOSE.
                    MgrWnd.LockAdd();
                    int WND_W = GVWndTweetFriendAndBlock.CalcWidth();
                    string MES_BLOCK = MgrGVFix.GetMes( E_SYS_MES.General_MSG_BLOCK_12, frd_name );
                    // The height depends on the block message, which includes the parsed name, so
                    // a longer name can give a taller window.
                    int WND_H = GVWndTweetFriendAndBlock.CalcHeight( MES_BLOCK );
                    int WND_X = 0;
                    // 600-324=276, so the window's top is 324 above the bottom of the 600-high
                    // sub-UI area it is placed in.
                    int WND_Y = 600 - 324;
                    GVTPFriendBtn _frdParam = new GVTPFriendBtn(frd_req, (int)tweet.m_TargetID, frd_name);
                    MgrWnd.CreateSubUI< GVWndTweetFriendAndBlock >( new InfoWndC( ID_WND_FRIEND_BLOCK, WND_X, WND_Y, WND_W, WND_H, this )
                    {
                        PARAM = _frdParam,
                        PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600),
                        ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
                    }, 2 );
                }
                // After the window is created the tap returns true; other command types return
                // false.
                return true;
            }
        }
        return false;
    }

    //------------------------------------------
    // フレンド申請
    //------------------------------------------
    protected static void FUNC_FRIEND_REQ( object _param )
    {
        // A null parameter, or one that is not a GVTPFriendBtn, returns without sending.
        GVTPFriendBtn gvtparam = _param as GVTPFriendBtn;

        if (gvtparam == null)
        {
            return;
        }

        S_SEND_FRIEND_REQUEST_DATA data = new S_SEND_FRIEND_REQUEST_DATA();
        // The request kind is narrowed to a byte for the send data; the target is the player ID
        // carried by the parameter.
        data.REQUEST = (byte)gvtparam.REQUEST;
        data.TARGET_PLAYER = gvtparam.TARGET;

        MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, data);
    }

    //------------------------------------------
    // ツイート追加ウィンドウの閉じる
    //------------------------------------------
    protected bool FUNC_WND_FRIEND_BLOCK(int _type, object _param)
    {
        switch (_type)
        {
            case (int)GVWndTweetFriendAndBlock.E_COM.CLOSE:
            {
                // Destroys the sub-window and releases the lock taken in FUNC_CHILD_TWEET; other
                // command types return false.
                MgrWnd.FindDestroy( ID_WND_FRIEND_BLOCK );
                //ウィンドウロック解除
                MgrWnd.LockDel();
            }
            return true;
        }

        return false;
    }

    //---------------------------------------------------
    // フレンド申請成功
    //---------------------------------------------------
    protected bool CB_FRIEND_REQUEST_S( E_PROTO _proto, object _param )
    {
        S_RECV_FRIEND_REQUEST_DATA _data = _param as S_RECV_FRIEND_REQUEST_DATA;
		// On success, the friend list and the player status are replaced from the reply, and then
		// the status window is refreshed.
		MgrGVPlayer.FRIEND_LIST.Init(_data.GET_FRIEND());

		//ステータスを更新
		MgrGVPlayer.STATUS.Init( _data.GET_PLAYER() );
		//ステータスウィンドウ更新
		GVWndPlayerStatus.NotifyUpdate();
        return true;
    }

    //---------------------------------------------------
    // フレンド申請失敗
    //---------------------------------------------------
    protected bool CB_FRIEND_REQUEST_F( E_PROTO _proto, object _param )
    {
        S_RECV_FRIEND_REQUEST_DATA _data = _param as S_RECV_FRIEND_REQUEST_DATA;

        // The protocol result selects the error text, which is shown in a confirm dialog whose
        // callback, FUNC_BTN_CONFIRM, does nothing.
        string Mes = MgrGVPlayer.FRIEND_LIST.GetErrorMsg((E_PROTO_RESULT)_data.PROTO_RESULT);
        WndParamYesNo WP = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, Mes, DefsCol.UI);
        GVWndYesNo.Create( WP, FUNC_BTN_CONFIRM, null, false, true );
        return true;
    }

    //------------------------------------------
    // 確認ボタン
    //------------------------------------------
    protected void FUNC_BTN_CONFIRM( object _param )
    {
    }
}
