/*
 * Builds and runs a profile window that switches between a main page and a ranking page. It also
 * opens reward windows and reports how much a player still needs to level up. OnCreate takes the
 * S_RECV_PROFILE_READY_DATA parameter and gives it to the main child page, which is created at
 * once, and to the ranking child page, which is created the first time the player switches pages.
 * The page arrows show one child and hide the other, and they do nothing while either child is
 * tweening. The VIP and level-reward flows send a protocol request, and their success callbacks
 * hide this window and open a child window with this window as parent. When that child posts
 * E_COM.CLOSE, a handler shows this window again on its main page and destroys the child.
 */
using UnityEngine;

public class GVWndProfile : WndBase
{
    const int BAR_WIDTH = 147;
    const int BAR_HEIGHT = 14;


    const int PAGE_2_X = 400;
    //겉꾸리기 버튼 추가
    const int EDIT_BTN_X = 730;
    const int EDIT_BTN_Y = 15;
    const int EDIT_BTN_W = 80;
    const int EDIT_BTN_H = 28;

	//겉꾸리기 유료 하우징 补丁
    const int BTN_PREMIUM_X = 745;
	const int BTN_PREMIUM_Y = 373;
	const int BTN_PREMIUM_W = 97;
	const int BTN_PREMIUM_H = 29;
    const int WND_PREMIUM_X = 76;
	
    //채팅명 바꾸기
    const int X_RENAME = 294;
    const int Y_RENAME = 7;
    const int H_RENAME = 35;
    const int W_RENAME = 35;
    const int PLAYER_RENAME_COST = 100;

    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    /// <summary>
    /// Numbering starts at 22, so CLOSE is 23; FUNC_WND_REWARD and FUNC_LEVEL_REWARD react only to
    /// this value.
    /// </summary>
    public enum E_COM
    {
        INVALID = 22,
        CLOSE,
    };

    /// <summary>
    /// IDs come from MgrWnd when the instance is built, so every profile window gets its own button
    /// and child IDs.
    /// </summary>
    int ID_BTN_L = MgrWnd.GetNewWindowID();
    int ID_BTN_R = MgrWnd.GetNewWindowID();
    int ID_CHILD_MAIN = MgrWnd.GetNewWindowID();
    int ID_CHILD_RANKING = MgrWnd.GetNewWindowID();

    public GVWndProfile()
    {

    }

    public void Start()
    {

    }

    public void Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        S_RECV_PROFILE_READY_DATA recvData = GetParam<S_RECV_PROFILE_READY_DATA>();

        //back button
        int x = CalcWidth() - ( 121 + 22 );
        InfoWnd wnd_btn_close = new InfoWnd( ID_BTN_CLOSE, x, -49, 0, 0, this );
        GVWPComBtn wpg_btn_close = new GVWPComBtn( E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_RETURN_HOME ) );
        wnd_btn_close.PARAM = wpg_btn_close;
        GVWndComBtn.CreateFunc( wnd_btn_close );

        // The main page gets the same received data that OnCreate read; the ranking page gets it
        // later, in FUNC_BTN_CHANGE_PAGE.
        MgrWnd.CreateWindow<GVChildProfileSP>( new InfoWnd( ID_CHILD_MAIN, 0, 0, GVChildProfileSP.CalcWidth(), GVChildProfileSP.CalcHeight(), this ) { PARAM = recvData } );

        //left button
        int btnx = 10;
        int btny = 152;
        IWBtnBtn wbtn_btn_l = new IWBtnBtn( ID_BTN_L, 75, btnx, btny, this );
        WndBase wnd_btn_l = MgrWnd.CreateBtn( wbtn_btn_l );
        // The arrow loops a scale tween toward 1.2 times its size; the right arrow below uses the
        // same settings at x 898.
        wnd_btn_l.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.2f, 1.2f ), 1f );

        //right button
        btnx = 898;
        btny = 152;
        IWBtnBtn wbtn_btn_r = new IWBtnBtn( ID_BTN_R, 73, btnx, btny, this );
        WndBase wnd_btn_r = MgrWnd.CreateBtn( wbtn_btn_r );
        wnd_btn_r.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.2f, 1.2f ), 1f );

        // The footer is looked up by the fixed ID 16, and its guide text is set to a message that
        // includes the player's name.
        GVWndFooter GVWndFooter = MgrWnd.Find( 16 ) as GVWndFooter;
        GVWndFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_04, MgrGVPlayer.STATUS.NAME ) );

        RegCommand( ID_BTN_L, new CmdTable( FUNC_BTN_CHANGE_PAGE ) );
        RegCommand( ID_BTN_R, new CmdTable( FUNC_BTN_CHANGE_PAGE ) );

        //구입/수정 창에서 버튼을 눌렀을 떄
        RegCommand( EDIT_BTN_H, new CmdTable( FUNC_WND_REWARD ) );
        RegCommand( (int)E_USER_CTRL.WND_LEVEL_REWARD, new CmdTable( FUNC_LEVEL_REWARD ) );
        RegCommand( ID_BTN_CLOSE, new CmdTable( FUNC_BTN_CLOSE ) );


        // The base OnCreate runs last, after the child windows, buttons and commands above are in
        // place.
        base.OnCreate();
    }


    public static int CalcWidth()
    {
        return 951;
    }

    public static int CalcHeight()
    {
        return 460;
    }

    /// <summary>
    /// Returns an empty string when the level equals the system cap. At levels 75 to 110, in steps
    /// of 5, a branch applies only when both LEVEL and MAX_LEVEL equal that level, and each branch
    /// sets a chart-count threshold: 10, 20, 30 and so on up to 60. Below the threshold, the text
    /// reports the remaining count; for example, level 105 with 45 charts gives 60 - 45 = 15. At 95
    /// and 110, when the count has reached the threshold, a fixed message is shown instead. Every
    /// other case falls through to the EXP gap.
    /// </summary>
    public static string GetNextInfo( int nChartNum )
    {
        if( MgrGVPlayer.STATUS.SYSTEM_LEVEL_CAP == MgrGVPlayer.STATUS.LEVEL )
        {
            return string.Empty;
        }

        string _info = string.Empty;

        if( nChartNum >= 60 && ( MgrGVPlayer.STATUS.LEVEL == 110 ) && MgrGVPlayer.STATUS.MAX_LEVEL == 110 )
        {
            _info = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PROFILE_REST_TO_LEVELUP6 );
        }
        else if( nChartNum < 60 && ( MgrGVPlayer.STATUS.LEVEL == 105 ) && MgrGVPlayer.STATUS.MAX_LEVEL == 105 )
        {
            int nRemainChart = 60 - nChartNum;
            _info = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PROFILE_REST_TO_LEVELUP2, nRemainChart );
        }
        else if( nChartNum < 50 && ( MgrGVPlayer.STATUS.LEVEL == PLAYER_RENAME_COST ) && MgrGVPlayer.STATUS.MAX_LEVEL == PLAYER_RENAME_COST )
        {
            int nRemainChart = 50 - nChartNum;
            _info = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PROFILE_REST_TO_LEVELUP2, nRemainChart );
        }
        else if( nChartNum >= 40 && ( MgrGVPlayer.STATUS.LEVEL == 95 ) && MgrGVPlayer.STATUS.MAX_LEVEL == 95 )
        {
            _info = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PROFILE_REST_TO_LEVELUP3 );
        }
        else if( nChartNum < 40 && ( MgrGVPlayer.STATUS.LEVEL == 90 ) && MgrGVPlayer.STATUS.MAX_LEVEL == 90 )
        {
            int nRemainChart = 40 - nChartNum;
            _info = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PROFILE_REST_TO_LEVELUP2, nRemainChart );
        }
       else if( nChartNum < 30 && ( MgrGVPlayer.STATUS.LEVEL == 85 ) && MgrGVPlayer.STATUS.MAX_LEVEL == 85 )
        {
            int nRemainChart = 30 - nChartNum;
            _info = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PROFILE_REST_TO_LEVELUP2, nRemainChart );
        }
        else if( nChartNum < 20 && ( MgrGVPlayer.STATUS.LEVEL == EDIT_BTN_W ) && MgrGVPlayer.STATUS.MAX_LEVEL == EDIT_BTN_W )
        {
            int nRemainChart = 20 - nChartNum;
            _info = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PROFILE_REST_TO_LEVELUP2, nRemainChart );
        }
        else if( nChartNum < 10 && ( MgrGVPlayer.STATUS.LEVEL == 75 ) && MgrGVPlayer.STATUS.MAX_LEVEL == 75 )
        {
            int nRemainChart = 10 - nChartNum;
            _info = MgrGVFix.GetMes( E_SYS_MES.General_MSG_PROFILE_REST_TO_LEVELUP2, nRemainChart );
        }
        else
        {
            Vector2 vCurMax = MgrGVFix.GetArrayLvUpTable().GetMinMaxPlayerEXP( MgrGVPlayer.STATUS.LEVEL );
            int nMinNeedExp = (int)vCurMax.x;
            int nMaxNeedExp = (int)vCurMax.y;
            // Despite its name, this holds the EXP earned inside the current level, counted from
            // the level's minimum.
            int nMissingExp = MgrGVPlayer.STATUS.EXP - nMinNeedExp;

            // This works out to max minus current EXP, floored at 0. With min 1000, max 1500 and
            // EXP 1200: progress is 200, and the gap is 1500 - 1000 - 200 = 300.
            int nGap = Mathf.Max( 0, nMaxNeedExp - nMinNeedExp - nMissingExp );
            _info = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_REST_TO_LEVELUP, nGap );
        }

        return _info;
    }


    /// <summary>
    /// Null checks are needed because the ranking page exists only after the first page switch.
    /// </summary>
    public void ShowWithMainPage()
    {
        Show();

        WndBase wndMain = MgrWnd.Find( ID_CHILD_MAIN );
        WndBase wndRanking = MgrWnd.Find( ID_CHILD_RANKING );

        if( wndMain != null )
        {
            wndMain.Show();
        }
        if( wndRanking != null )
        {
            wndRanking.Hide();
        }
    }

    #region [callback func]

    #region [[PageButton Change]]

    /// <summary>
    /// A page switch is treated as still running while either child has an active tween; this stops
    /// rapid clicks from starting overlapping transitions.
    /// </summary>
    protected bool IsChanging()
    {
        WndBase wndMain = MgrWnd.Find( ID_CHILD_MAIN );
        WndBase wndRanking = MgrWnd.Find( ID_CHILD_RANKING );

        if( wndMain != null && wndMain.IsActiveTween() )
        {
            return true;
        }

        if( wndRanking != null && wndRanking.IsActiveTween() )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Type 0 is the button action. Any other type, or a click during a tween, returns false. When
    /// the main page is visible, the ranking page is created on first use with the same received
    /// data, or shown if it already exists. Otherwise the main page is shown and the ranking page
    /// hidden.
    /// </summary>
    protected bool FUNC_BTN_CHANGE_PAGE( int _type, object _param )
    {
        if( _type == 0 )
        {
            if( IsChanging() )
            {
                return false;
            }

            WndBase wndMain = MgrWnd.Find( ID_CHILD_MAIN );
            WndBase wndRanking = MgrWnd.Find( ID_CHILD_RANKING );

            if( wndMain.IsShow() )
            {
                wndMain.Hide();

                if( wndRanking == null )
                {
                    MgrWnd.CreateWindow<GVChildProfileRankingSP>( new InfoWnd( ID_CHILD_RANKING, 0, 0, GVChildProfileSP.CalcWidth(), GVChildProfileSP.CalcHeight(), this ) { PARAM = GetParam<S_RECV_PROFILE_READY_DATA>() } );
                }
                else
                {
                    wndRanking.Show();
                }
            }
            else
            {
                wndMain.Show();
                wndRanking.Hide();
            }

            return true;
        }

        return false;
    }

    #endregion [[PageButton Change]]

    #region [FUNC_BTN_CLOSE]
    protected bool FUNC_BTN_CLOSE( int _type, object _param )
    {
        if( _type == 0 )
        {

            // The close request is posted as E_COM.CLOSE to this window's own ID, passing the
            // original parameter through.
            PostCommand( ID, (int)E_COM.CLOSE, _param );
            

            return true;
        }
        return false;
    }
    #endregion

    #region [FUNC_BTN_VIP_DETAIL]
    protected bool FUNC_BTN_VIP_DETAIL( int _type, object _param )
    {
        if( _type == 0 )
        {
            // The request carries an empty pack; the reply is handled by CB_VIP_DETAIL_S or
            // CB_VIP_DETAIL_F.
            MgrGVProtcol.Send( E_PROTO.VIP_DETAIL_READY, new JSONPack() );

            return true;
        }
        return false;
    }
    #endregion

    #region [CB_VIP_DETAIL_S]
    protected bool CB_VIP_DETAIL_S( E_PROTO _proto, object _param )
    {
        Hide();

        S_RECV_VIP_DETAIL_READY_DATA recvData = _param as S_RECV_VIP_DETAIL_READY_DATA;

        GVWndPlayerStatus.NotifyUpdate();

        // The VIP index is reset to 0 before the reward window opens; the player status view is
        // told to refresh just before.
        MgrGVPlayer.STATUS.SetVipIndex( 0 );

        // The reward window opens at x -30 with an expanding animation, takes the received VIP
        // data as its parameter, and has this window as its parent.
        MgrWnd.CreateWindow<GVWndVipReward>( new InfoWnd( EDIT_BTN_H, -30, 0, GVWndVipReward.CalcWidth(), GVWndVipReward.CalcHeight(), this ) { ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, PARAM = recvData } );
        return true;
    }
    #endregion

    #region [CB_VIP_DETAIL_F]
    protected bool CB_VIP_DETAIL_F( E_PROTO _proto, object _param )
    {
        return true;
    }
    #endregion

    /// <summary>
    /// Restores the profile on its main page and destroys the VIP reward window by the same ID it
    /// was created with. The ranking page is hidden only if it has been created.
    /// </summary>
    protected bool FUNC_WND_REWARD( int _type, object _param )
    {
        //window is closed
        if( _type == (int)E_COM.CLOSE )
        {
            Show();

            WndBase wndMain = MgrWnd.Find( ID_CHILD_MAIN );
            WndBase wndRanking = MgrWnd.Find( ID_CHILD_RANKING );
            wndMain.Show();

            if( wndRanking != null )
            {
                wndRanking.Hide();
            }

            MgrWnd.FindDestroy( EDIT_BTN_H );

            return true;
        }
        return false;
    }

    #endregion

    #region [FUNC_BTN_LEVEL_REWARD]
    protected bool FUNC_BTN_LEVEL_REWARD( int _type, object _param )
    {
        if( _type == 0 )
        {
            MgrGVProtcol.Send( E_PROTO.LEVEL_REWARD_READY, new JSONPack() );

            return true;
        }
        return false;
    }
    #endregion

    #region [CB_LEVEL_REWARD_READY_S]
    protected bool CB_LEVEL_REWARD_READY_S( E_PROTO _proto, object _param )
    {
        Hide();
        
        
        // The window registered as WND_INFO is hidden if shown, so it does not sit over the level
        // reward window.
        WndBase wnd = MgrWnd.Find((int)E_USER_CTRL.WND_INFO);
        if (wnd.IsShow())
            wnd.Hide();
        

        S_RECV_LEVEL_REWARD_READY_DATA recvData = _param as S_RECV_LEVEL_REWARD_READY_DATA;

        GVWndPlayerStatus.NotifyUpdate();

        
        // The window is built with InfoWndC, and its ID matches the command FUNC_LEVEL_REWARD is
        // registered under in OnCreate.
        InfoWnd levelrewardwnd = new InfoWndC( (int)E_USER_CTRL.WND_LEVEL_REWARD, 0, 0, GVWndLevelReward.CalcWidth(), GVWndLevelReward.CalcHeight(), this ) { ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, PARAM = recvData };
        MgrWnd.CreateWindow<GVWndLevelReward>( levelrewardwnd );

        return true;
    }
    #endregion

    #region [FUNC_LEVEL_REWARD]
    /// <summary>
    /// Mirrors FUNC_WND_REWARD for the level reward window: on CLOSE, it shows the profile with the
    /// main page, hides the ranking page if present, and destroys the reward window.
    /// </summary>
    protected bool FUNC_LEVEL_REWARD( int _type, object _param )
    {
        if( _type == (int)E_COM.CLOSE )
        {
            Show();

            WndBase wndMain = MgrWnd.Find( ID_CHILD_MAIN );
            WndBase wndRanking = MgrWnd.Find( ID_CHILD_RANKING );
            wndMain.Show();

            if( wndRanking != null )
            {
                wndRanking.Hide();
            }

            MgrWnd.FindDestroy( (int)E_USER_CTRL.WND_LEVEL_REWARD );

            return true;
        }
        return false;
    }
    #endregion





}
