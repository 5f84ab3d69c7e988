/*
 * Shows one guild's information in a window with two pages: PROFILE (header, an info frame, the
 * introduction text and join, member and close buttons) and DETAIL (level bonuses and a weekly
 * ranking table with a reward button). OnCreate reads the GVWGCommonInfo parameter, opens PROFILE,
 * then registers button commands and protocol callbacks. ChangeInfo destroys every page widget by
 * ID, flips m_eMode and rebuilds through OpenInfo. GUILD_ORGANIZE requests record their kind in
 * m_eReq before sending, and CallbackCommonInfo consumes it when the reply arrives. Ranking data
 * is fetched on first use: MakeRanking sends a request, and CB_GUILD_RANKING_S stores the reply
 * and calls MakeRanking again to build the table.
 */
using UnityEngine;

public class GVWndGuildCommonInfo : WndBase
{
	/// <summary>
	/// Command codes posted to this window's own ID through PostCommand. INVALID starts at 22, so
	/// CLOSE is 23, UPDATE 24 and MEMBER 25.
	/// </summary>
	public enum E_COM
	{
        INVALID = 22,
		CLOSE,
		UPDATE,
		MEMBER,
	}
	
	/// <summary>
	/// Selects which page OpenInfo builds; ChangeInfo swaps between the two values.
	/// </summary>
	public enum E_MODE
	{
		PROFILE,
		DETAIL,
	}

	/// <summary>
	/// Maximum introduction length. It is applied both as the edit field's character cap and as a
	/// recheck in FUNC_BTN_EDIT_INTRODUCE_CONFIRM before sending.
	/// </summary>
	protected const int m_nProfileLimit = 132;

    /// <summary>
    /// Pixel layout. The info frame is 410x116 at (30,47), and its four text lines sit at x 16 and
    /// y 8, 32, 56, 80 inside it, 24 apart. Bottom buttons are 148x52 at y 376, with the left slot
    /// at x 30 and the right slot at x 292.
    /// </summary>
    const	int		W_CHILD_WIN			= 410;
    const	int		H_CHILD_WIN			= 116;
    const	int		X_TOP_1				= 23;
    const	int		X_TOP_R				= 80;
    const	int		Y_TOP				= 15;
    const	int		X_CHILD_WIN			= 30;
    const	int		Y_CHILD_WIN			= 47;
    const	int		X_CHILD_MENU		= 16;
    const	int		Y_CHILD_MENU_1		= 8;
    const	int		Y_CHILD_MENU_2		= 32;
    const	int		Y_CHILD_MENU_3		= 56;
    const	int		Y_CHILD_MENU_4		= 80;
    const	int		W_BTN				= 148;
    const	int		H_BTN				= 52;
    const	int		X_BTN1				= 30;
    const	int		X_BTN2				= 292;
    const	int		Y_BTN				= 376;
    const	int		X_BTN3				= 254;
    const	int		Y_BTN3				= 29;

    /// <summary>
    /// Every widget is created, found and destroyed through these per-instance IDs, drawn once from
    /// MgrWnd when the window object is built. ChangeInfo can therefore tear down either page by
    /// ID, and it also calls FindDestroy on IDs the current page never created.
    /// </summary>
    int ID_BTN_GUILD_ENTER = MgrWnd.GetNewWindowID();
    int ID_BTN_GUILD_REWARD = MgrWnd.GetNewWindowID();
    int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
    int ID_BTN_MEMBER = MgrWnd.GetNewWindowID();
    int ID_BTN_SUB_INFO = MgrWnd.GetNewWindowID();
    int ID_EDIT_INTRODUCE = MgrWnd.GetNewWindowID();
    int ID_BTN_EDIT_INTRODUCE = MgrWnd.GetNewWindowID();
    int ID_BTN_EDIT_CONFIRM = MgrWnd.GetNewWindowID();
    int ID_BTN_BADGE_DETAIL = MgrWnd.GetNewWindowID();

    int ID_WND_RANKING = MgrWnd.GetNewWindowID();
    int ID_WND_GUILD_INFO = MgrWnd.GetNewWindowID();
    int ID_WND_BADGE_DETAIL = MgrWnd.GetNewWindowID();

    int ID_LBL_UPDATE = MgrWnd.GetNewWindowID();
    int ID_LBL_LINE_1 = MgrWnd.GetNewWindowID();
    int ID_LBL_LINE_2 = MgrWnd.GetNewWindowID();
    int ID_LBL_LINE_3 = MgrWnd.GetNewWindowID();
    int ID_LBL_LINE_4 = MgrWnd.GetNewWindowID();
    int ID_LBL_GUILD_NAME = MgrWnd.GetNewWindowID();
    int ID_LBL_GUILD_LEVEL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Kind of GUILD_ORGANIZE request awaiting a reply. It is set just before each Send, and
	/// CallbackCommonInfo reads it and resets it to INVALID.
	/// </summary>
	protected E_GUILD_ORGANIZE_COM	m_eReq;
	protected E_MODE	m_eMode;

    public	void		Start()
    {
        base.Start();
    }
    
    public	void		Update()
    {
        base.Update();
    }

    public override void OnCreate()
    {
        // Without a parameter, OnCreate returns before building widgets, registering commands or
        // calling base.OnCreate.
        GVWGCommonInfo param = GetParam<GVWGCommonInfo>();
		if( param == null ) return;
		
		// PROFILE is set before OpenInfo so the first page shown is the profile.
		// ID_BTN_GUILD_ENTER and ID_BTN_MEMBER are registered inside MakeCloseBtn, and only when
		// those buttons are created.
		m_eMode	= GVWndGuildCommonInfo.E_MODE.PROFILE;
		OpenInfo();
        
        RegCommand( ID_BTN_SUB_INFO, FUNC_BTN_SUB_INFO );
		RegCommand( ID_BTN_EDIT_INTRODUCE, FUNC_BTN_EDIT_INTRODUCE );
        RegCommand( ID_BTN_EDIT_CONFIRM, FUNC_BTN_EDIT_INTRODUCE_CONFIRM );
        RegCommand( ID_BTN_GUILD_REWARD, FUNC_BTN_GUILD_REWARD );
        RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );
        RegCommand(ID_BTN_BADGE_DETAIL, FUNC_BTN_BADGE_DETAIL);
        RegCommand(ID_WND_BADGE_DETAIL, FUNC_WND_BADGE_DETAIL);

		// The ranking reply has only a success handler, which builds the table. A guild-info
		// success posts MEMBER, and a guild-info failure is swallowed.
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_GET_RANKING, CB_GUILD_RANKING_S, null);
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_INFO, CB_GUILD_INFO_S, CB_GUILD_INFO_F);
		base.OnCreate();
    }

    /// <summary>
    /// Fixed window size of 472x448 pixels, independent of content.
    /// </summary>
    public static int       CalcWidth()
    {
        return 472;
    }

    public static int       CalcHeight()
    {
        return 448;
    }

    /// <summary>
    /// Returns false when no request is pending. The pending kind is copied and cleared before
    /// RESULT is checked, so a failed reply also leaves m_eReq at INVALID.
    /// </summary>
    public bool		CallbackCommonInfo( E_PROTO _proto, object _param )
    {
        S_RECV_GUILD_ORGANIZE_DATA data = _param as S_RECV_GUILD_ORGANIZE_DATA;
        if( m_eReq == E_GUILD_ORGANIZE_COM.INVALID ) return false;
        
        E_GUILD_ORGANIZE_COM eReq	= m_eReq;
        m_eReq						= E_GUILD_ORGANIZE_COM.INVALID;

        // RESULT 1 counts as success; any other value returns false with the pending state already
        // cleared.
        if( data.RESULT != 1 ) return false;
        // After a successful profile change, the new text is stored in the parameter, which
        // MakeProfile reads when the page is rebuilt. The edit field is then returned to read-only
        // with the Edit button back in the right slot, reversing FUNC_BTN_EDIT_INTRODUCE.
        if( eReq == E_GUILD_ORGANIZE_COM.CHANGE_PROFILE )
        {
            GVWGCommonInfo info = GetParam<GVWGCommonInfo>();
            info.UpdateProfile( data.GUILD_STD_PROFILE );
            SetParam( info );
            
            ChildEdit profile = MgrWnd.Find( ID_EDIT_INTRODUCE ) as ChildEdit;
            // If the field is gone, for example because the DETAIL page is open, only the stored
            // parameter is updated.
            if( null == profile ) return true;
            
			MgrWnd.FindDestroy( ID_BTN_EDIT_CONFIRM );
			MgrWnd.CreateWindow<GVWndIconLblBtn>       ( new IWBtnBtn( ID_BTN_EDIT_INTRODUCE, 1, X_BTN2, Y_BTN, W_BTN, H_BTN, this ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EDIT_BUTTON) });
            
            profile.SetEnableEdit( false );
            profile.ChangeBackground( MgrWnd.Inst.PATH_FRAME_CHILD );
            profile.SetSelected( false );
            return true;
        }
        else if( eReq == E_GUILD_ORGANIZE_COM.REQUEST )
        {
            // A successful join request is forwarded as the UPDATE command together with the reply
            // object.
            PostCommand( ID, ( int )E_COM.UPDATE, _param );
            return true;
        }
        return false;
    }

    protected void OpenInfo()
    {
        // The default branch only logs; both defined modes have a case.
        switch( m_eMode )
        {
        case E_MODE.DETAIL:
            OpenDetailInfo();
            break;
        case E_MODE.PROFILE:
            OpenProfileInfo();
            break;
        default:
            Debug.Log( "Add case : " + m_eMode );
            break;
        }
    }
    
    protected void OpenDetailInfo()
    {
        // MakeRanking may only send a request and return here. The table then appears later, from
        // CB_GUILD_RANKING_S.
        MakeBonusInfo();
        MakeRanking();
    }

    protected void OpenProfileInfo()
    {
        // MakeInfo must run before MakeCloseBtn, because MakeCloseBtn looks up ID_WND_GUILD_INFO
        // as the parent of the member button.
        MakeInfo();
        MakeProfile();
        MakeCloseBtn();
    }

    /// <summary>
    /// Besides the close button, this creates the join and member buttons, depending on the display
    /// kind and on the player's own guild state.
    /// </summary>
    protected void MakeCloseBtn()
    {
        GVWGCommonInfo info = GetParam<GVWGCommonInfo>();
        if( info == null ) return;
        
        // In MYSELF display (the player's own guild view) there is no join, member or close
        // button.
        if( info.DISP == GVWGCommonInfo.E_DISP.MYSELF ) return;
        
		// The join button appears only in the SEARCH view, and only while the player's guild state
		// is INVALID, LIMIT_OFFER or EXPULSION.
		if( info.DISP == GVWGCommonInfo.E_DISP.SEARCH )
        {
        	if( MgrGVPlayer.GUILD.STATE == E_GUILD_PLAYER_STATE.INVALID
        	 || MgrGVPlayer.GUILD.STATE == E_GUILD_PLAYER_STATE.LIMIT_OFFER
        	 || MgrGVPlayer.GUILD.STATE == E_GUILD_PLAYER_STATE.EXPULSION )
        	{
				MgrWnd.CreateWindow<GVWndIconLblBtn>
					( new IWBtnBtn( ID_BTN_GUILD_ENTER, 1, X_BTN2, Y_BTN, W_BTN, H_BTN, this ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_ENTRY) } );
				RegCommand( ID_BTN_GUILD_ENTER, FUNC_BTN_GUILD_ENTER );
        	}
        }

		// The member button appears unless the player belongs to the guild being shown. With the
		// player in guild 7, viewing guild 7 gives no button and viewing guild 9 gives one.
		if( MgrGVPlayer.GUILD.ID == 0
		 || MgrGVPlayer.GUILD.ID != info.GUILD_ID )
		{
			MgrWnd.CreateWindow<GVWndIconLblBtn>
				( new IWBtnBtn( ID_BTN_MEMBER, 1, X_BTN3, Y_BTN3, W_BTN, H_BTN, MgrWnd.Find(ID_WND_GUILD_INFO) ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_MEMBER) } );
			RegCommand( ID_BTN_MEMBER, FUNC_BTN_GUILD_MEMBER );
		}
		
		// ChangeInfo never destroys ID_BTN_CLOSE and the DETAIL page never calls this, so the
		// close button persists across page switches. The Find check keeps it from being created
		// twice.
		WndBtn btn = MgrWnd.Find<WndBtn>( ID_BTN_CLOSE );
		if( null == btn )
		{
            const	int		W	    = 57;
            const	int		H	    = 60;
            const	int     X_R     = 20;
            // Centers the 57x60 button on the origin. Integer division gives x = -(57/2) = -28 and
            // y = -30.
            int		x	            = 0 - ( W / 2 );
            int		y	            = 0 - ( H / 2 );
			
            IWBtnBtnR mi            = new IWBtnBtnR( ID_BTN_CLOSE, X_R + 1, x, y, W, H, this );
		
            MgrWnd.CreateBtn( mi );
		}
	}

    protected void MakeInfo()
    {
        // The four info lines use child as their parent, so their coordinates are relative to the
        // info frame, not to this window.
        GVWGCommonInfo info = GetParam<GVWGCommonInfo>();

        WndLbl.CreateFunc
        (
            new InfoWndLbl( ID_LBL_GUILD_NAME, info.GUILD_NAME, DefsCol.UI, X_TOP_1, Y_TOP, MgrSystem.FS_W20, this )
        );

        string mess = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LEVEL );
        // The level value is appended directly to the message text, for example the level prefix
        // followed by 12.
        mess += info.GUILD_LEVEL;

        WndLbl.CreateFunc
        (
            new InfoWndLblR( ID_LBL_GUILD_LEVEL, mess, DefsCol.UI, X_TOP_R, Y_TOP, MgrSystem.FS_W20, this )
        );

        string path = MgrWnd.Inst.PATH_FRAME_CHILD;
        WndBase child = MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_GUILD_INFO, MgrWnd.Inst.ATLAS, path, X_CHILD_WIN, Y_CHILD_WIN, W_CHILD_WIN, H_CHILD_WIN, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
        
        string str_com = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COLON );
        WndLbl.CreateFunc
        (
            new InfoWndLbl( ID_LBL_LINE_1, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INFO_INFOTITLE ), DefsCol.UI, X_CHILD_MENU, Y_CHILD_MENU_1, MgrSystem.FS_W16, child )
        );

		string leader = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INFO_MASTER );
		leader += str_com;
		leader += info.GUILD_LEADER;
		WndLbl.CreateFunc
		(
		    new InfoWndLbl( ID_LBL_LINE_2, leader, DefsCol.UI, X_CHILD_MENU, Y_CHILD_MENU_2, MgrSystem.FS_W16, child )
		);
		
		string dir = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INFO_MOTTO );
		dir += str_com;
		dir += MgrGVPlayer.GUILD.GetPolicyMsg( info.GUILD_DIR );
		WndLbl.CreateFunc
		(
		    new InfoWndLbl( ID_LBL_LINE_3, dir, DefsCol.UI, X_CHILD_MENU, Y_CHILD_MENU_3, MgrSystem.FS_W16, child )
		);
		
        string members = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INFO_MEMBER );
        members += str_com;
        // Shows current members over the maximum for this guild's level, for example "12/30" when
        // GetMaxMemberNum returns 30.
        members += string.Format( "{0}/{1}", info.GUILD_NUM, MgrGVPlayer.GUILD.GetMaxMemberNum(info.GUILD_LEVEL) );
        WndLbl.CreateFunc
        (
            new InfoWndLbl( ID_LBL_LINE_4, members, DefsCol.UI, X_CHILD_MENU, Y_CHILD_MENU_4, MgrSystem.FS_W16, child )
        );

        // The boss badge area is shown only in the MYSELF view, for a joined player, while the
        // boss effect is active.
        if( info.DISP == GVWGCommonInfo.E_DISP.MYSELF )
        {
            if( MgrGVPlayer.GUILD.STATE == E_GUILD_PLAYER_STATE.JOINED )
            {
                if( MgrGVPlayer.GUILD.IsGuildBossEffect() )
                {
                    const int badge_width = 80;
                    const int badge_height = 80;
                    const int badge_x = 312;

                    int badge_detail_y = 78;
                    const int badge_detail_width = 80;
                    const int badge_detail_height = 40;
                    const int badge_detail_y_only = 54;

                    int badge_num = MgrGVPlayer.GUILD.GetGuildBossBadge();
                    // With at least one badge, an 80x80 sprite at (312,3) carries the count, and
                    // the detail button sits below it at y 78. With none, there is no sprite and
                    // the button moves up to y 54.
                    if( badge_num > 0 )
                    {
                        IWIconSpr info_icon_spr = new IWIconSpr(362, badge_x, 3, badge_width, badge_height, child);
                        WndBase sprite = WndSprite.CreateFunc(info_icon_spr);
                        
                        InfoWndLblC icon_num = new InfoWndLblC(badge_num.ToString(), DefsCol.UI, 0, 4, MgrSystem.FS_W24, sprite);
                        WndLbl.CreateFunc(icon_num);
                    }
                    else
                    {
                        badge_detail_y = badge_detail_y_only;
                    }
                    
                    string main_mes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_BADGE_SEA_BONUS);

                    GVWndIconLblBtn.CreateFunc
                    (
                        new IWBtnBtn( ID_BTN_BADGE_DETAIL, 1, badge_x, badge_detail_y, badge_detail_width, badge_detail_height, child ) { TITLE = main_mes }
                    );
                }
            }
        }
    }

    /// <summary>
    /// Both pages reuse the header, frame and line IDs, so all of them are removed before OpenInfo
    /// creates the other page. The close button is left in place.
    /// </summary>
    protected void ChangeInfo()
    {
        MgrWnd.FindDestroy( ID_BTN_SUB_INFO );
        
        MgrWnd.FindDestroy( ID_EDIT_INTRODUCE );
        MgrWnd.FindDestroy( ID_BTN_EDIT_INTRODUCE );
        MgrWnd.FindDestroy( ID_BTN_EDIT_CONFIRM );

        MgrWnd.FindDestroy( ID_WND_RANKING );
        MgrWnd.FindDestroy( ID_BTN_GUILD_REWARD );
		MgrWnd.FindDestroy( ID_LBL_UPDATE );
		
		MgrWnd.FindDestroy( ID_LBL_GUILD_NAME );
		MgrWnd.FindDestroy( ID_LBL_GUILD_LEVEL );
        MgrWnd.FindDestroy( ID_WND_GUILD_INFO );

        MgrWnd.FindDestroy( ID_LBL_LINE_1 );
        MgrWnd.FindDestroy( ID_LBL_LINE_2 );
        MgrWnd.FindDestroy( ID_LBL_LINE_3 );
        MgrWnd.FindDestroy( ID_LBL_LINE_4 );
        MgrWnd.FindDestroy( ID_BTN_MEMBER );
        MgrWnd.FindDestroy( ID_BTN_GUILD_ENTER );
        switch( m_eMode )
        {
        case E_MODE.DETAIL:
            m_eMode = GVWndGuildCommonInfo.E_MODE.PROFILE;
            break;
        case E_MODE.PROFILE:
            m_eMode = GVWndGuildCommonInfo.E_MODE.DETAIL;
            break;
        default:
            Debug.Log( "Add case : " + m_eMode );
            break;
        }
        OpenInfo();
    }
    
    protected void MakeProfile()
    {
        GVWGCommonInfo param = GetParam<GVWGCommonInfo>();
        
        // The left slot holds the page-switch button on both pages. MakeRanking creates the same
        // ID, and ChangeInfo destroys it.
        GVWndIconLblBtn win = MgrWnd.CreateWindow<GVWndIconLblBtn>       ( new IWBtnBtn( ID_BTN_SUB_INFO, 1, X_BTN1, Y_BTN, W_BTN, H_BTN, this ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_CHANGE) });

        if( param.DISP == GVWGCommonInfo.E_DISP.MYSELF )
        {
        	// A notice sprite is attached to the switch button when the reward is unclaimed and
        	// IsRanking finds a qualifying rank. This is the inverse of the condition that
        	// disables the reward button in MakeRanking.
        	if( param.REWARD_FLAG == 0 && IsRanking() )
        	{
        	    int _y  = -12;
        	    int _sc = 4;
        	    IWIconSprR info_icon_spr = new IWIconSprR( 151, _y, _sc, win );
				WndSprite.CreateFunc( info_icon_spr );
        	}
        }
        
        int x               = X_CHILD_WIN;
        int y               = 183;
        int w               = W_CHILD_WIN;
        int h               = 180;
        const int rows      = 6;
        
        // A six-row field of 410x180 at (30,183). It starts read-only with the frame background;
        // FUNC_BTN_EDIT_INTRODUCE makes it editable.
        ChildEdit profile   = MgrWnd.CreateEdit
                            (
										new InfoWnd( ID_EDIT_INTRODUCE, x, y, w, h, this ){ PARAM = new ChildParamEdit( MgrSystem.FS_W14, param.PROFILE, rows, -2 ) }
                            );

        // Caps input at m_nProfileLimit, which is 132 characters.
        profile.SetMaxChars( m_nProfileLimit );
        profile.SetMultiLine( rows, 400 );
        profile.SetEnableEdit( false );
        profile.ChangeBackground( MgrWnd.Inst.PATH_FRAME_CHILD );
        profile.SetText( param.PROFILE );
        
        // Only the leader viewing their own guild gets the Edit button, in the right slot.
        if( param.DISP == GVWGCommonInfo.E_DISP.MYSELF && MgrGVPlayer.GUILD.IsLeader() )
        {
			MgrWnd.CreateWindow<GVWndIconLblBtn>       ( new IWBtnBtn( ID_BTN_EDIT_INTRODUCE, 1, X_BTN2, Y_BTN, W_BTN, H_BTN, this ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EDIT_BUTTON) });
        }
    }

    protected void   MakeRanking()
    {
        GVWGCommonInfo param = GetParam<GVWGCommonInfo>();
        // First phase: with no ranking yet, this sends the request and returns without building
        // anything. In the APPROVAL view it also adds a lock, which CB_GUILD_RANKING_S releases.
        if( !param.INIT_RANKING )
        {
        	S_SEND_GUILD_GET_RANKING_DATA data = new S_SEND_GUILD_GET_RANKING_DATA();
        	data.GUILD_ID = param.GUILD_ID;
        	MgrGVProtcol.Send( E_PROTO.GUILD_GET_RANKING, data );
        	if( param.DISP == GVWGCommonInfo.E_DISP.APPROVAL ) MgrWnd.LockAdd();
            return;
        }
        
        MgrWnd.CreateWindow<GVWndIconLblBtn>       ( new IWBtnBtn( ID_BTN_SUB_INFO, 1, X_BTN1, Y_BTN, W_BTN, H_BTN, this ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_BUTTON_CHANGE) });

        string path	                    = MgrWnd.Inst.PATH_FRAME_NULL;
        // A 1x1 container with the null frame, used only as a parent so that destroying
        // ID_WND_RANKING removes every ranking row at once.
        WndBase window                  = MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_RANKING, MgrWnd.Inst.ATLAS, path, 0, 0, 1, 1, this ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
        
        // Order 0 with the INVALID kind produces the heading; orders 1 to 4 are the ranked
        // categories.
        CreateRankingLabel(window, E_RANKING_RANKING_KIND.INVALID				, 0);
        CreateRankingLabel(window, E_RANKING_RANKING_KIND.RANKING_MATCH_POINT	, 1);
        CreateRankingLabel(window, E_RANKING_RANKING_KIND.RANKING_BATTLE_POINT	, 2);
        CreateRankingLabel(window, E_RANKING_RANKING_KIND.RANKING_TRADE			, 3);
        CreateRankingLabel(window, E_RANKING_RANKING_KIND.RANKING_HELP_POINT	, 4);

        if( param.DISP == GVWGCommonInfo.E_DISP.MYSELF )
        {
			GVWndIconLblBtn receive = MgrWnd.CreateWindow<GVWndIconLblBtn>       ( new IWBtnBtn( ID_BTN_GUILD_REWARD, 1, X_BTN2, Y_BTN, W_BTN, H_BTN, this ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REMUNERATION_RECEIVED) });
        	// The reward button stays visible but is disabled once the reward is claimed, or when
        	// no category ranks within 1..1000.
        	if( param.REWARD_FLAG != 0 || !IsRanking() )
        	{
				receive.SetEnable( false, true );
        	}
        }
    }

    /// <summary>
    /// Converts each listed ID with Util.IDtoIDX and skips indices past the end of GUILD_RANKING.
    /// The result is true as soon as one rank lies in 1..1000. With values 0, 1500, 0 and 800, only
    /// 800 qualifies, so it returns true; 0 never counts.
    /// </summary>
    protected bool IsRanking()
    {
        GVWGCommonInfo param = GetParam<GVWGCommonInfo>();
		int[] ids = new int[]{ 5, 2, 3, 4 };
		for( int i  = 0; i < ids.Length; i++ )
		{
		    int n	    = Util.IDtoIDX( ids[ i ] );
			if( param.GUILD_RANKING.Length <= n ) continue;
			
			int Rank    = param.GUILD_RANKING[ n ];
			if( Rank > 0 && Rank <= 1000 ) return true;
		}
        return false;
    }

    protected void   MakeBonusInfo()
    {
        GVWGCommonInfo info = GetParam<GVWGCommonInfo>();
        // With no parameter, or no level-up table row for this level, the method returns before
        // creating anything, and the DETAIL page then has no header or bonus lines.
        if( info == null ) return ;

        S_FIX_GUILD_LV_UP info_guild_upper = MgrGVFix.FindDataGuildLvUp(info.GUILD_LEVEL);
        if (info_guild_upper == null) return ;

        // Reuses the header, frame and line IDs and the positions from MakeInfo, so the DETAIL
        // page swaps text in the same places.
        WndLbl.CreateFunc
        (
            new InfoWndLbl( ID_LBL_GUILD_NAME, info.GUILD_NAME, DefsCol.UI, X_TOP_1, Y_TOP, MgrSystem.FS_W20, this )
        );

        string mess = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LEVEL );
        mess = mess + info.GUILD_LEVEL;

        WndLbl.CreateFunc
        (
            new InfoWndLblR( ID_LBL_GUILD_LEVEL, mess, DefsCol.UI, X_TOP_R, Y_TOP, MgrSystem.FS_W20, this )
        );

        string path = MgrWnd.Inst.PATH_FRAME_CHILD;
        WndBase child = MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_GUILD_INFO, MgrWnd.Inst.ATLAS, path, X_CHILD_WIN, Y_CHILD_WIN, W_CHILD_WIN, H_CHILD_WIN, this ) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );

        WndLbl.CreateFunc
        (
            new InfoWndLbl( ID_LBL_LINE_1, MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INFO_BONUSTITLE), DefsCol.UI, X_CHILD_MENU, Y_CHILD_MENU_1, MgrSystem.FS_W16, child )
        );

        // Each bonus line is a message formatted with one value from the level-up row: maximum
        // members, stamina bonus or material bonus.
        string bonus_member = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INFO_MAX_MEMBER, info_guild_upper.MAX_MEMBER);
        WndLbl.CreateFunc
        (
            new InfoWndLbl(ID_LBL_LINE_2, bonus_member, DefsCol.UI, X_CHILD_MENU, Y_CHILD_MENU_2, MgrSystem.FS_W16, child)
        );

        string bonus_stamina = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INFO_STAMINA_BONUS, info_guild_upper.BONUS_VITAL);
        WndLbl.CreateFunc
        (
            new InfoWndLbl(ID_LBL_LINE_3, bonus_stamina, DefsCol.UI, X_CHILD_MENU, Y_CHILD_MENU_3, MgrSystem.FS_W16, child)
        );

        string bonus_material = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INFO_MATERIAL_BONUS, info_guild_upper.BONUS_MATERIAL);
        WndLbl.CreateFunc
        (
            new InfoWndLbl(ID_LBL_LINE_4, bonus_material, DefsCol.UI, X_CHILD_MENU, Y_CHILD_MENU_4, MgrSystem.FS_W16, child)
        );
    }

    /// <summary>
    /// Row geometry: x_name = 489 - 459 = 30 and x_score = 30 + 205 = 235. Row y = 118 + order*40 +
    /// 46, so order 1 sits at 204 and order 4 at 324. The heading for order 0 is drawn at 164 + 10
    /// = 174.
    /// </summary>
    protected void   CreateRankingLabel(WndBase rParent, E_RANKING_RANKING_KIND eKind, int nOrder)
    {
        GVWGCommonInfo param = GetParam<GVWGCommonInfo>();
        
        const int SPACE_COM_X   =   -459;
        const int Y_DOWN        = 46;
        const int Y_SPACE       = 40;
        
        const int W_NAME        = 205;
        const int W_SCORE       = 205;

        int r_order = nOrder;
        int idx = Util.IDtoIDX((int)eKind);
        int x_name      = 489 + SPACE_COM_X;
        int x_score     = x_name + W_NAME;
        int y           = 118 + r_order * Y_SPACE + Y_DOWN;
        int fs_LARGE    = MgrSystem.FS_W20;
        int fs_MIDDLE   = MgrSystem.FS_W18;
        
        const int HIT_INGORE_X  = 5;
        const int HIT_INGORE_Y  = 13;
        
        // The heading row returns before GUILD_RANKING is read.
        if( eKind == E_RANKING_RANKING_KIND.INVALID )
        {
        	string head_mes = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INFO_WEEK_RANKING);
	        InfoWndLbl update	= new InfoWndLbl( head_mes, DefsCol.UI, x_name, y + 10, MgrSystem.FS_W20, rParent ) ;
        	MgrWnd.CreateLbl(update);
        	return;
        }


        InfoWnd base_name               = new InfoWnd       ( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, x_name, y, W_NAME, Y_SPACE, rParent );
        InfoWnd base_score              = new InfoWnd       ( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, x_score, y, W_SCORE, Y_SPACE, rParent );
        
        // The window held in win_score is the left cell at x_name and receives the category label.
        // win_name is the right cell at x_score and receives the rank text.
        WndBase win_score               = MgrWnd.CreateWindow<WndBase>( base_name );
        WndBase win_name                = MgrWnd.CreateWindow<WndBase>( base_score );

        // Rows alternate colors by order: orders 2 and 4 get SEL_EVEN, orders 1 and 3 get SEL_ODD.
        if( r_order % 2 == 0 )
        {
            win_score.SetColor( DefsCol.SEL_EVEN );
            win_name.SetColor( DefsCol.SEL_EVEN );
        }
        else
        {
            win_score.SetColor( DefsCol.SEL_ODD );
            win_name.SetColor( DefsCol.SEL_ODD );
        }


		string main_mes                 = string.Empty;
		string sub_mes                  = string.Empty;
        // A rank of 0 is shown as a padded dash; any other rank is formatted with separators and
        // inserted into a message.
        if( param.GUILD_RANKING[ idx ] == 0 )
        {
	        sub_mes                     = "-         ";
		}
		else
		{
        	string num                  = Util.NumToFormatedString( param.GUILD_RANKING[ idx ] );
        	sub_mes                     = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_24, num );
		}

        // A kind with no case here leaves the category label empty.
        switch( eKind )
        {
        case E_RANKING_RANKING_KIND.RANKING_MATCH_POINT:
            main_mes                    = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_29 );
            break;
        case E_RANKING_RANKING_KIND.RANKING_BATTLE_POINT:
            main_mes                    = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_19 );
            break;
        case E_RANKING_RANKING_KIND.RANKING_TRADE:
            main_mes                    = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_20 );
            break;
        case E_RANKING_RANKING_KIND.RANKING_HELP_POINT:
            main_mes                    = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_21 );
            break;
        case E_RANKING_RANKING_KIND.RANKING_SAILLENGTH:
            main_mes                    = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_18 );
            break;
        }

        const int LEFT_MARGIN_X         = 0;
        const int LEFT_MARGIN_Y         = 0;
        InfoWndLblC lbl_left            = new InfoWndLblC       ( main_mes, DefsCol.UI, LEFT_MARGIN_X, LEFT_MARGIN_Y, fs_LARGE, win_score );
        InfoWndLblR lbl_right           = new InfoWndLblR       ( sub_mes, DefsCol.UI, HIT_INGORE_X, HIT_INGORE_Y, fs_MIDDLE, win_name );
        
        WndLbl.CreateFunc( lbl_left );
        WndLbl.CreateFunc( lbl_right );
    }

	protected bool         FUNC_BTN_CLOSE( int _type, object _param )
	{
        // Type 0 is treated as the click. The window posts CLOSE to itself rather than closing
        // directly.
        if( _type == 0 )
        {
            PostCommand( ID, (int)E_COM.CLOSE, _param );
        	return true;
        }
    
		return false;
	}
	
	protected bool         FUNC_BTN_SUB_INFO( int _type, object _param )
	{
        if( _type == 0 )
        {
            // Switches between PROFILE and DETAIL by rebuilding the page.
            ChangeInfo();
        	return true;
        }
    
		return false;
	}

	protected bool         FUNC_BTN_GUILD_ENTER( int _type, object _param )
	{
        if( _type == 0 )
        {
        	// During cooldown, only a message dialog is shown and nothing is sent; CB_GUILD_CREATE
        	// does nothing on either answer.
        	if( MgrGVPlayer.GUILD.IsCoolDown() )
        	{
				string main_mes = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CREATE_ERROR_FAST );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, main_mes, DefsCol.UI ), CB_GUILD_CREATE, CB_GUILD_CREATE, true, true );
        		return true;
        	}
        	GVWGCommonInfo param = GetParam<GVWGCommonInfo>();
			string mess = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_ENTRY_YN, param.GUILD_NAME);
			// Confirmation names the guild. Yes runs CB_YN_GUILD_Y; no has no callback.
			GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, mess, DefsCol.UI ), CB_YN_GUILD_Y, null, false, true );
        	return true;
        }
    
		return false;
	}
	
	protected bool         FUNC_BTN_GUILD_MEMBER( int _type, object _param )
	{
        if( _type == 0 )
        {
        	// Requests member info for the displayed guild. The reply reaches CB_GUILD_INFO_S,
        	// which posts MEMBER.
        	GVWGCommonInfo param = GetParam<GVWGCommonInfo>();
			S_SEND_GUILD_INFO_DATA data = new S_SEND_GUILD_INFO_DATA();
			data.GUILD_ID = param.GUILD_ID;
			MgrGVProtcol.Send( E_PROTO.GUILD_INFO, data );
        	return true;
        }
    
		return false;
	}

	protected bool			CB_GUILD_INFO_S( E_PROTO _proto, object _param )
    {
        PostCommand( ID, (int)E_COM.MEMBER, _param );
        return true;
    }

	/// <summary>
	/// A failed member request is consumed with no message.
	/// </summary>
	protected bool			CB_GUILD_INFO_F( E_PROTO _proto, object _param )
    {
        return true;
    }

	protected static void		CB_GUILD_CREATE( object _param )
	{
	}

	/// <summary>
	/// Records REQUEST before sending so that CallbackCommonInfo can match the reply and post
	/// UPDATE.
	/// </summary>
	protected void		CB_YN_GUILD_Y( object _param )
	{
        GVWGCommonInfo param = GetParam<GVWGCommonInfo>();
        S_SEND_GUILD_ORGANIZE_DATA protocol = new S_SEND_GUILD_ORGANIZE_DATA();
		m_eReq = E_GUILD_ORGANIZE_COM.REQUEST;
        protocol.COMMAND = (int)E_GUILD_ORGANIZE_COM.REQUEST;
        protocol.PARAM = param.GUILD_ID;
        MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, protocol );
	}
	
	protected bool         FUNC_BTN_EDIT_INTRODUCE( int _type, object _param )
	{
        if( _type == 0 )
        {
            // Makes the field editable with the input frame, then replaces Edit with Complete in
            // the same right slot.
            ChildEdit profile   = MgrWnd.Find( ID_EDIT_INTRODUCE ) as ChildEdit;
            if( null != profile )
            {
                profile.SetEnableEdit( true );
                profile.ChangeBackground( MgrWnd.PATH_FRAME_INPUT );
                profile.SetSelected( true );
            }
            
			MgrWnd.FindDestroy( ID_BTN_EDIT_INTRODUCE );
			MgrWnd.CreateWindow<GVWndIconLblBtn>       ( new IWBtnBtn( ID_BTN_EDIT_CONFIRM, 1, X_BTN2, Y_BTN, W_BTN, H_BTN, this ) { TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_COMPLETE_BUTTON) });
        	return true;
        }
    
		return false;
	}
	
	/// <summary>
	/// Rechecks the length against the same limit. Over-length text shows a message, sends nothing
	/// and leaves the field editable.
	/// </summary>
	protected bool         FUNC_BTN_EDIT_INTRODUCE_CONFIRM( int _type, object _param )
	{
        if( _type == 0 )
        {
            ChildEdit profile   = MgrWnd.Find( ID_EDIT_INTRODUCE ) as ChildEdit;
            if( null == profile ) return true;
            
            string send_text    = profile.GetText();

            if( send_text.Length > m_nProfileLimit )
            {
				string mess = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_01 );
				WndParamYesNo info = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, mess, DefsCol.UI );
				GVWndYesNo.Create( info, FUNC_YESNO_CONFIRM, null );	
            	return true;
            }
            
            S_SEND_GUILD_ORGANIZE_DATA protocol = new S_SEND_GUILD_ORGANIZE_DATA();
			// The field stays editable until CallbackCommonInfo sees a successful CHANGE_PROFILE
			// reply.
			m_eReq = E_GUILD_ORGANIZE_COM.CHANGE_PROFILE;
            protocol.COMMAND = (int)E_GUILD_ORGANIZE_COM.CHANGE_PROFILE;
            protocol.STR = send_text;
            MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, protocol );
        	return true;
        }
    
		return false;
	}
	
	protected static void FUNC_YESNO_CONFIRM( object _param )
    {
    }

	/// <summary>
	/// Sends the reward claim with REWARD_RECEIVE recorded. Unlike the other click handlers, it
	/// returns false after sending.
	/// </summary>
	protected bool         FUNC_BTN_GUILD_REWARD( int _type, object _param )
	{
        if( _type == 0 )
        {
            S_SEND_GUILD_ORGANIZE_DATA protocol = new S_SEND_GUILD_ORGANIZE_DATA();
			m_eReq = E_GUILD_ORGANIZE_COM.REWARD_RECEIVE;
            protocol.COMMAND = (int)E_GUILD_ORGANIZE_COM.REWARD_RECEIVE;
			MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, protocol );
        }
    	return false;
	}

    protected bool CB_GUILD_RANKING_S( E_PROTO _proto, object _param )
    {
        S_RECV_GUILD_GET_RANKING_DATA recv_data	= _param as S_RECV_GUILD_GET_RANKING_DATA;
		GVWGCommonInfo param					= GetParam<GVWGCommonInfo>();
       
		// Stores the current rank, previous rank and update time in the parameter, and writes it
		// back before the rebuild reads it.
		param.SetRanking( recv_data.GUILD_RANKING_CUR_RANK, recv_data.GUILD_RANKING_BEFORE_RANK, recv_data.GUILD_RANKING_HOUR_UPDATE_DATE );
		SetParam( param );
        // Releases the lock that MakeRanking adds for the APPROVAL view only.
        if( param.DISP == GVWGCommonInfo.E_DISP.APPROVAL ) MgrWnd.LockDel();
		
		// Second call into MakeRanking, now building the table from the stored data.
		MakeRanking();
        return true;
    }

	protected bool		    FUNC_BTN_BADGE_DETAIL(int _type, object _param)
	{
		if (_type == 0)
		{
			// The lock added here is released in FUNC_WND_BADGE_DETAIL when the panel closes.
			MgrWnd.LockAdd();
            int badge_num = MgrGVPlayer.GUILD.GetGuildBossBadge();
            GVChildGuildBossBadgeDetail.E_TYPE nType = GVChildGuildBossBadgeDetail.E_TYPE.EFFECT;
            // With badges, the panel uses type ALL; otherwise EFFECT. The type changes its height.
            if (badge_num != 0)
            {
                nType = GVChildGuildBossBadgeDetail.E_TYPE.ALL;
            }
			// Centers the panel on a 960x600 area. A 600-wide panel, for example, gets x = (960 -
			// 600) / 2 = 180.
			MgrWnd.CreateSubUI<GVChildGuildBossBadgeDetail>( new InfoWnd( ID_WND_BADGE_DETAIL, ( ( 960 - GVChildGuildBossBadgeDetail.CalcWidth() ) / 2 ), ( ( 600 - GVChildGuildBossBadgeDetail.CalcHeight(nType) ) / 2 ), GVChildGuildBossBadgeDetail.CalcWidth(), GVChildGuildBossBadgeDetail.CalcHeight(nType), this ) { PARAM_SUBUI = new WndParamSubUIC( 0, 0, 960, 600 ) }, 2 );
		}
		return false;
	}

	protected bool FUNC_WND_BADGE_DETAIL(  int _type,	object _param )
	{
		// 23 has the same value as E_COM.CLOSE. Receiving it destroys the badge panel and releases
		// its lock.
		if( _type == 23 )
		{
			MgrWnd.FindDestroy( ID_WND_BADGE_DETAIL );
			MgrWnd.LockDel();
			return true;
		}
	
		return false;
	}
}
