/*
 * Builds and drives the guild organize menu: a guild detail panel plus a button list chosen by the
 * player's membership, role and pending requests. OnCreate pairs every button ID and sub-window ID
 * with a command handler and registers the reply handlers for the GUILD_ORGANIZE and GUILD_SEARCH
 * protocols. Button handlers open input, search, approval or member-list windows, and the submit
 * handlers of those windows send organize or search requests. Replies update the player's guild,
 * status and item data and then call PostUpdate. m_htMenuButton and the MgrWnd lock count are
 * shared across these steps: OpenInputWindow adds a lock, and a later close, no-change submit or
 * successful reply releases it.
 */
using UnityEngine;
using System.Collections.Generic;


//! Guild - Organize menu
public class GVWndGuildOrgMenu : GVWndGuildMenuBase
{
	/// <summary>
	/// Each instance draws fresh IDs from MgrWnd.GetNewWindowID when it is constructed. The button
	/// IDs become keys of the menu dictionary and of the command table.
	/// </summary>
	private int ID_BTN_SEARCH       = MgrWnd.GetNewWindowID();
	private int ID_BTN_CREATE       = MgrWnd.GetNewWindowID();
	private int ID_BTN_APPROVAL       = MgrWnd.GetNewWindowID();
	private int ID_BTN_APPROVAL_OFFER = MgrWnd.GetNewWindowID();
	private int ID_BTN_MEMBER_LIST  = MgrWnd.GetNewWindowID();
	private int ID_BTN_CHANGE_NAME  = MgrWnd.GetNewWindowID();
	private int ID_BTN_CHANGE_POLICY  = MgrWnd.GetNewWindowID();
	private int ID_BTN_DESTROY  = MgrWnd.GetNewWindowID();
	private int ID_BTN_LEAVE  = MgrWnd.GetNewWindowID();
	private int ID_BTN_APPROVAL_CANCEL   = MgrWnd.GetNewWindowID();
	
	private int ID_BTN_SUBLEADER_ASSIGN       = MgrWnd.GetNewWindowID();
	private int ID_BTN_SUBLEADER_RESIGN       = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Sub-window IDs let the handlers find, query and destroy the window they opened. One ID per
	/// purpose means reopening a window replaces only that window.
	/// </summary>
	private int ID_WND_CREATE       = MgrWnd.GetNewWindowID();
	private int ID_WND_CHANGE_NAME  = MgrWnd.GetNewWindowID();
	private int ID_WND_CHANGE_POLICY= MgrWnd.GetNewWindowID();
	private int ID_WND_DESTROY      = MgrWnd.GetNewWindowID();
	private int ID_WND_LEAVE        = MgrWnd.GetNewWindowID();
	private int ID_WND_GUILD_MEMBER_LIST = MgrWnd.GetNewWindowID();
	
	private int ID_WND_SEARCH   = MgrWnd.GetNewWindowID();
	private int ID_WND_APPROVAL = MgrWnd.GetNewWindowID();

	// ギルド詳細の位置 (GVWndGuildInfoMenu と同じ)
	private const int LOC_X = 26;
	private const int LOC_Y = 118;

	/// <summary>
	/// Holds the dictionary last given to MakeMenuButton, so SetEnableMenu can walk the same
	/// buttons later. It stays null when OnCreate takes the notice-dialog path.
	/// </summary>
	private	Dictionary<int, string> m_htMenuButton;

	/// <summary>
	/// Set by the member-list and sub-leader buttons before the list opens. Until then it holds the
	/// enum's default value, and it is read through LIST_MODE.
	/// </summary>
	private GVCPGuildMemberList.E_MODE		m_eListMode;

	public GVCPGuildMemberList.E_MODE	LIST_MODE
	{
		get {return m_eListMode;}
	}

	// member functions --------------------------------------------
	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// With a pending guild notice only the notice dialog is built, with no detail panel or menu.
	/// Commands and protocol callbacks are registered on both paths, before base.OnCreate runs.
	/// </summary>
	public override void OnCreate()
	{
		SetColTransparent( false );

		if ( MgrGVPlayer.GUILD.IsNotice() )
		{
			GVWndGuildView.MakeNoticeDialog();
		}
		else
		{
			MakeDetail();
			MakeMenu();
		}

		RegCommand( ID_BTN_CREATE        , FUNC_BTN_CREATE );
		RegCommand( ID_BTN_CHANGE_NAME   , FUNC_BTN_CHANGE_NAME );
		RegCommand( ID_BTN_CHANGE_POLICY , FUNC_BTN_CHANGE_POLICY );
		RegCommand( ID_BTN_DESTROY       , FUNC_BTN_DESTROY );
		RegCommand( ID_BTN_MEMBER_LIST   , FUNC_BTN_MEMBER_LIST );
		RegCommand( ID_BTN_SEARCH        , FUNC_BTN_SEARCH );
		RegCommand( ID_BTN_APPROVAL      , FUNC_BTN_APPROVAL );
		RegCommand( ID_BTN_APPROVAL_OFFER, FUNC_BTN_APPROVAL_OFFER );
		RegCommand( ID_BTN_LEAVE         , FUNC_BTN_LEAVE );
		RegCommand( ID_BTN_APPROVAL_CANCEL, FUNC_BTN_APPROVAL_CANCEL );
		
		RegCommand( ID_BTN_SUBLEADER_ASSIGN, FUNC_BTN_SUBLEADER );
		RegCommand( ID_BTN_SUBLEADER_RESIGN, FUNC_BTN_SUBLEADER_RESIGN );
		RegCommand( ID_WND_CREATE        , FUNC_WND_CREATE );
		RegCommand( ID_WND_CHANGE_NAME   , FUNC_WND_CHANGE_NAME );
		RegCommand( ID_WND_CHANGE_POLICY , FUNC_WND_CHANGE_POLICY );
		RegCommand( ID_WND_DESTROY       , FUNC_WND_DESTROY );
		RegCommand( ID_WND_LEAVE         , FUNC_WND_LEAVE );
		RegCommand( ID_WND_GUILD_MEMBER_LIST, FUNC_WND_GUILD_MEMBER );
		RegCommand( ID_WND_SEARCH        , FUNC_WND_SEARCH );
		RegCommand( ID_WND_APPROVAL      , FUNC_WND_APPROVAL );

		// Routes server replies for organize and search requests to this instance.
		// FUNC_WND_APPROVAL registers the organize handler again after the approval window closes.
		MgrGVProtcol.RegCallBack( E_PROTO.GUILD_ORGANIZE, CB_GUILD_ORGANIZE_S );
		MgrGVProtcol.RegCallBack( E_PROTO.GUILD_SEARCH  , CB_GUILD_SEARCH_S );

		base.OnCreate();
	}

	//! Set enable Menu.
	public void SetEnableMenu( bool bEnable )
	{
		// Enabling rebuilds the detail panel, and MakeDetail does nothing for non-members.
		// Disabling destroys that panel. Buttons are only hidden or shown, never destroyed, so the
		// menu returns unchanged.
		if ( bEnable ) { MakeDetail(); }
		else           { MgrWnd.FindDestroy( (int)E_USER_CTRL.WND_GUILD_COMMON ); }

		if ( m_htMenuButton != null )
		{
			foreach( KeyValuePair<int, string> curPair in m_htMenuButton )
			{
				// An ID whose window is gone or is not a GVWndComBtn is skipped silently.
				GVWndComBtn wndBtn = MgrWnd.Find( curPair.Key ) as GVWndComBtn;
				if ( wndBtn != null )
				{
					if ( bEnable ) { wndBtn.Show(); }
					else           {  wndBtn.Hide(); }
				}
			}
		}
	}

	/// <summary>
	/// The list opens as a modal at a fixed position. Its sub-UI area is sized to the menu base
	/// window, and the default mode is MEMBER_LIST.
	/// </summary>
	public void OpenGuildMemberList( GVCPGuildMemberList.E_MODE _eMode=GVCPGuildMemberList.E_MODE.MEMBER_LIST )
	{
		int nWidth  = GVWndGuildMemberList.CalcWidth();
		int nHeight = GVWndGuildMemberList.CalcHeight();

		const int START_X = 74;
		const int START_Y = 113;

		// Destroys any earlier list first, so only one window with this ID exists.
		MgrWnd.FindDestroy( ID_WND_GUILD_MEMBER_LIST );
		MgrWnd.CreateModal<GVWndGuildMemberList>( new InfoWnd( ID_WND_GUILD_MEMBER_LIST, START_X, START_Y, nWidth, nHeight, this ) {
			PARAM = new GVCPGuildMemberList( _eMode )
			, PARAM_SUBUI = new WndParamSubUI( 0, 0, GVWndGuildMenuBase.CalcWidth(), GVWndGuildMenuBase.CalcHeight(), this, false )
			, ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND }, null, true );

		// The menu stays hidden while the list is open. FUNC_WND_GUILD_MEMBER re-enables it on
		// CLOSE.
		SetEnableMenu( false );
	}

	/// <summary>
	/// Tears the list down in three steps: destroy the window, close the modal layer, then release
	/// one window lock.
	/// </summary>
	public void CloseGuildMemberList()
	{		
		MgrWnd.FindDestroy( ID_WND_GUILD_MEMBER_LIST );
		MgrWnd.CloseModal();
		MgrWnd.LockDel();
	}

	protected void MakeDetail()
	{
		// Players outside a guild get no detail panel.
		if ( ! MgrGVPlayer.GUILD.IsJoin() ) { return; }

		// Removes the old panel first, so repeated calls such as SetEnableMenu(true) replace it
		// instead of stacking copies.
		MgrWnd.FindDestroy( (int)E_USER_CTRL.WND_GUILD_COMMON );

		int nWidth  = GVWndGuildCommonInfo.CalcWidth();
		int nHeight = GVWndGuildCommonInfo.CalcHeight();
		// Level and member count are cast to byte, so they show unchanged only within 0 to 255.
		MgrWnd.CreateWindow<GVWndGuildCommonInfo>( new InfoWnd( (int)E_USER_CTRL.WND_GUILD_COMMON, LOC_X, LOC_Y, nWidth, nHeight, this ) {
			PARAM = new GVWGCommonInfo( MgrGVPlayer.GUILD.ID
		                              , MgrGVPlayer.GUILD.NAME
		                              , MgrGVPlayer.GUILD.LEADER_NAME
		                              , (byte)MgrGVPlayer.GUILD.LEVEL
		                              , MgrGVPlayer.GUILD.POLICY
		                              , (byte)MgrGVPlayer.GUILD.GetMemberNum()
		                              , MgrGVPlayer.GUILD.DONATION_TOTAL
			                          , GVWGCommonInfo.E_DISP.MYSELF
			                          , MgrGVPlayer.GUILD.PROFILE
			                          , MgrGVPlayer.GUILD.CUR_RANK
			                          , MgrGVPlayer.GUILD.BEFORE_RANK
			                          , MgrGVPlayer.GUILD.HOUR_UPDATE_DATE
			                          , MgrGVPlayer.GUILD.REWARD_FLAG
		                              )
		} );
	}

	//! Make menu.
	protected void MakeMenu()
	{
		// Joined players get search, member list, rename and motto entries, plus role-dependent
		// entries.
		if ( MgrGVPlayer.GUILD.IsJoin() )
		{
			//! Joining.
			Dictionary<int, string> htMenu = new Dictionary<int, string>();
			htMenu.Add( ID_BTN_SEARCH, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_SEARCH ) );

			// The approval entry needs both approval authority and at least one pending request or
			// invite. With authority but nothing pending, the entry is left out.
			bool is_enable_approval = MgrGVPlayer.GUILD.IsRequest() || MgrGVPlayer.GUILD.IsInvite();
			if ( MgrGVPlayer.GUILD.IsApprovalAuth() && is_enable_approval ) { htMenu.Add( ID_BTN_APPROVAL, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_JOIN ) ); }

			htMenu.Add( ID_BTN_MEMBER_LIST  , MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_MEMBER ) );
			htMenu.Add( ID_BTN_CHANGE_NAME  , MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_CHANGE_NAME ) );
			htMenu.Add( ID_BTN_CHANGE_POLICY, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_CHANGE_MOTTO ) );

			// Exactly one branch adds the role entries. A leader gets personnel and dissolve, a
			// sub-leader gets resign, and any other member gets withdraw.
			if ( MgrGVPlayer.GUILD.IsLeader() )
			{
				htMenu.Add( ID_BTN_SUBLEADER_ASSIGN, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_PERSONNEL ) );
				htMenu.Add( ID_BTN_DESTROY, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_DISSOLVE ) );
			}
			else if ( MgrGVPlayer.GUILD.IsSubLeader() )
			{			
				htMenu.Add( ID_BTN_SUBLEADER_RESIGN, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_RESIGN ) );
			}
			else
			{
				htMenu.Add( ID_BTN_LEAVE       , MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_WITHDRAW ) );
			}

			MakeMenuButton( htMenu );

			//! Button control. (guild authority)
			SetButtonEnable( ID_BTN_CHANGE_NAME  , MgrGVPlayer.GUILD.IsLeader() );
			SetButtonEnable( ID_BTN_CHANGE_POLICY, MgrGVPlayer.GUILD.IsLeader() );
			SetButtonEnable( ID_BTN_DESTROY      , MgrGVPlayer.GUILD.IsLeader() );
			SetButtonEnable( ID_BTN_LEAVE        , ! MgrGVPlayer.GUILD.IsLeader() );

			// ギルドボス開催中はギルド脱退とギルド解散は出来ない
			S_INFO_CAMPAIGN info = MgrGVPlayer.CAMPAIGN_LIST.GetGuildBossActiveInfo();
			if( info != null && info.IsBetweenBeginAndFinal() == true )
			{
				WndBase wnd;
				
				wnd = MgrWnd.Find( ID_BTN_LEAVE );
				if( wnd != null )
				{
					wnd.SetEnable( false, true );
				}

				wnd = MgrWnd.Find( ID_BTN_DESTROY );
				if( wnd != null )
				{
					wnd.SetEnable( false, true );
				}
			}
		}
		else
		{
			//! Unattached.
			Dictionary<int, string> htMenu = new Dictionary<int, string>();

			//! Set approval window.
			if ( MgrGVPlayer.GUILD.ID != 0 && MgrGVPlayer.GUILD.STATE == E_GUILD_PLAYER_STATE.WAIT ) { htMenu.Add( ID_BTN_APPROVAL_CANCEL, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_ENTRY_CANCEL ) ); }
			if ( MgrGVPlayer.GUILD.IsOffer() ) { htMenu.Add( ID_BTN_APPROVAL_OFFER, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_INVITE ) ); }

			htMenu.Add( ID_BTN_SEARCH, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_SEARCH )  );			
			htMenu.Add( ID_BTN_CREATE, MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_BUTTON_CREATE )  );


			MakeMenuButton( htMenu );
		}
	}

	/// <summary>
	/// Stores the dictionary before the base class builds the buttons, so SetEnableMenu can later
	/// find every button by its key.
	/// </summary>
	protected override void MakeMenuButton( Dictionary<int, string> htButton )
	{
		m_htMenuButton = htButton;
		base.MakeMenuButton( htButton );
	}

	/// <summary>
	/// One GVWndGuildCreate class serves create, rename, policy change, dissolve and leave. E_INPUT
	/// selects its content and its size. A lock is added here, and each input window's CLOSE path,
	/// a no-change submit, or a successful organize reply releases it.
	/// </summary>
	protected void OpenInputWindow( int nWndID, GVWndGuildCreate.E_INPUT eInput )
	{
		MgrWnd.LockAdd();

		int nWidth  = GVWndGuildCreate.CalcWidth(  eInput );
		int nHeight = GVWndGuildCreate.CalcHeight( eInput );

		MgrWnd.CreateSubUI<GVWndGuildCreate>( new InfoWndC( nWndID, 0, 0, nWidth, nHeight, this ) {
			PARAM = eInput
			, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			, PARAM_SUBUI = new WndParamSubUIC( 0, 0, GVWndGuildMenuBase.CalcWidth(), GVWndGuildMenuBase.CalcHeight(), this )
		}, 2 );
	}

	// callback ----------------------------------------------------



	// 作成
	protected bool FUNC_BTN_CREATE( int _type, object _param )
	{
		// Only the COMMAND type is handled. Other types return false, so the caller sees them as
		// not consumed.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Guild creation is refused during the cooldown and refused again if the player holds
			// fewer guild items than GUILD_CREATE_LAPIS_NUM. Both cases only show a message.
			if ( MgrGVPlayer.GUILD.IsCoolDown() ) {
				string strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CREATE_ERROR_FAST );
				// CB_GUILD_CREATE is given as both dialog results, so dismissing the message does
				// nothing further.
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strText, DefsCol.UI, null ), CB_GUILD_CREATE, CB_GUILD_CREATE, true, true );
				return true; 
			}

			if ( MgrGVPlayer.ITEM_LIST.GetItemCount( (int)E_ITEM_ID.LAPIS ) < DefsLimit.GUILD_CREATE_LAPIS_NUM ) {
				string strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_CREATE_ERROR_SHORT );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strText, DefsCol.UI, null ), CB_GUILD_CREATE, CB_GUILD_CREATE, true, true );
				return true;
			}

			OpenInputWindow( ID_WND_CREATE, GVWndGuildCreate.E_INPUT.CREATE );
			return true;
		}
		return false;
	}
	/// <summary>
	/// Empty callbacks give the message dialogs a close target with no follow-up action.
	/// </summary>
	protected static void CB_GUILD_CREATE( object _param ) {}
	protected static void CB_GUILD_DESTORY_NG( object _param ) {}

	/// <summary>
	/// SUBMIT sends a CREATE request with the entered name and the policy as an int. The input
	/// window and its lock stay in place until the reply arrives. A missing window consumes the
	/// command without sending anything.
	/// </summary>
	protected bool FUNC_WND_CREATE( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)GVWndGuildCreate.E_COM.SUBMIT:
		{
			GVWndGuildCreate wndOrg = MgrWnd.Find<GVWndGuildCreate>( ID_WND_CREATE );
			if ( wndOrg == null ) { return true; }

			S_SEND_GUILD_ORGANIZE_DATA data = new S_SEND_GUILD_ORGANIZE_DATA();
			data.COMMAND = (int)E_GUILD_ORGANIZE_COM.CREATE;
			data.STR = wndOrg.GetGuildName();
			data.PARAM = (int)wndOrg.GetPolicy();
			MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, data );
			return true;
		}
		
		case (int)GVWndGuildCreate.E_COM.CLOSE:
			// The lock is released before the window is destroyed, matching the LockAdd in
			// OpenInputWindow.
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_CREATE );
			return true;
	}
	return false;
	}


	// 名前の変更
	protected bool FUNC_BTN_CHANGE_NAME( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			OpenInputWindow( ID_WND_CHANGE_NAME, GVWndGuildCreate.E_INPUT.CHANGE_NAME );
			return true;
		}
		return false;
	}

	protected bool FUNC_WND_CHANGE_NAME( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)GVWndGuildCreate.E_COM.SUBMIT:
		{
			GVWndGuildCreate wndOrg = MgrWnd.Find<GVWndGuildCreate>( ID_WND_CHANGE_NAME );
			if ( wndOrg == null ) { return true; }

			// When neither name nor policy changed, the window closes exactly as on CLOSE and no
			// request is sent.
			if ( ! wndOrg.IsNeedUpdate() )
			{
				//! No need to update.
				MgrWnd.LockDel();
				MgrWnd.FindDestroy( ID_WND_CHANGE_NAME );
				return true;
			}

			S_SEND_GUILD_ORGANIZE_DATA data = new S_SEND_GUILD_ORGANIZE_DATA();
			data.COMMAND = (int)E_GUILD_ORGANIZE_COM.CHANGE_NAME;
			// Rename sends both the name and the current policy in one CHANGE_NAME request.
			data.STR = wndOrg.GetGuildName();
			data.PARAM = (int)wndOrg.GetPolicy();
			MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, data );
			return true;
		}
		
		case (int)GVWndGuildCreate.E_COM.CLOSE:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_CHANGE_NAME );
			return true;
	}
	return false;
	}

	// ポリシーの変更
	protected bool FUNC_BTN_CHANGE_POLICY( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			OpenInputWindow( ID_WND_CHANGE_POLICY, GVWndGuildCreate.E_INPUT.CHANGE_POLICY );
			return true;
		}
		return false;
	}
	protected bool FUNC_WND_CHANGE_POLICY( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)GVWndGuildCreate.E_COM.SUBMIT:
		{
			// Looks the window up with an as-cast instead of the generic Find. A wrong type yields
			// null, the same as a missing window.
			GVWndGuildCreate wndOrg = MgrWnd.Find( ID_WND_CHANGE_POLICY ) as GVWndGuildCreate;
			if ( wndOrg == null ) { return true; }

			if ( ! wndOrg.IsNeedUpdate() )
			{
				//! No need to update.
				MgrWnd.LockDel();
				MgrWnd.FindDestroy( ID_WND_CHANGE_POLICY );
				return true;
			}

			S_SEND_GUILD_ORGANIZE_DATA data = new S_SEND_GUILD_ORGANIZE_DATA();
			data.COMMAND = (int)E_GUILD_ORGANIZE_COM.CHANGE_POLICY;
			// The policy request also carries the guild name, mirroring the rename request.
			data.STR = wndOrg.GetGuildName();
			data.PARAM = (int)wndOrg.GetPolicy();
			MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, data );
			return true;
		}
		
		case (int)GVWndGuildCreate.E_COM.CLOSE:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_CHANGE_POLICY );
			return true;
	}
		return false;
	}

	// 解散
	protected bool FUNC_BTN_DESTROY( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// A guild that IsOld does not accept cannot be dissolved. A message is shown with a
			// no-op yes callback and no no callback.
			if ( ! MgrGVPlayer.GUILD.IsOld() ) {
				string strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_DISSOLVE_NG );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strText, DefsCol.UI, null ), new WndYesNo.YesNoCallBack(CB_GUILD_DESTORY_NG), null, true, true );
				return true; 
			}

			OpenInputWindow( ID_WND_DESTROY, GVWndGuildCreate.E_INPUT.DESSOLVE );
			return true;
		}
		return false;
	}

	protected bool FUNC_WND_DESTROY( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)GVWndGuildCreate.E_COM.SUBMIT:
		{
			GVWndGuildCreate wndOrg = MgrWnd.Find<GVWndGuildCreate>( ID_WND_DESTROY );
			if ( wndOrg == null ) { return true; }

			// Dissolve sends only the command and name, and PARAM keeps the struct's default.
			S_SEND_GUILD_ORGANIZE_DATA data = new S_SEND_GUILD_ORGANIZE_DATA();
			data.COMMAND = (int)E_GUILD_ORGANIZE_COM.DESTROY;
			data.STR = wndOrg.GetGuildName();
			MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, data );
			return true;
		}
		
		case (int)GVWndGuildCreate.E_COM.CLOSE:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_DESTROY );
			return true;
	}

		return false;
	}

	protected bool FUNC_BTN_LEAVE( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			OpenInputWindow( ID_WND_LEAVE, GVWndGuildCreate.E_INPUT.LEAVE );
			return true;
		}
		return false;
	}

	protected bool FUNC_WND_LEAVE( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)GVWndGuildCreate.E_COM.SUBMIT:
		{
			GVWndGuildCreate wndOrg = MgrWnd.Find<GVWndGuildCreate>( ID_WND_LEAVE );
			if ( wndOrg == null ) { return true; }

			// LEAVE with PARAM 0 means withdrawing as a member. CB_YN_GUILD_AP_CANCEL_Y sends the
			// same command with PARAM 1 to cancel a pending application.
			S_SEND_GUILD_ORGANIZE_DATA data = new S_SEND_GUILD_ORGANIZE_DATA();
			data.COMMAND = (int)E_GUILD_ORGANIZE_COM.LEAVE;
			data.PARAM = 0;
			data.STR = wndOrg.GetGuildName();
			MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, data );
			return true;
		}
		
		case (int)GVWndGuildCreate.E_COM.CLOSE:
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_LEAVE );
			return true;
	}

		return false;
	}

	// ギルドメンバー
	protected bool FUNC_BTN_MEMBER_LIST( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// The mode is stored before opening, so LIST_MODE reflects the list that is currently
			// shown.
			m_eListMode = GVCPGuildMemberList.E_MODE.MEMBER_LIST;
			OpenGuildMemberList( m_eListMode );
			return true;
		}
		return false;
	}

	protected bool FUNC_WND_GUILD_MEMBER( int _type, object _param )
	{
		switch ( _type )
		{
		// Only CLOSE is handled. It releases the lock and shows the menu again, reversing
		// OpenGuildMemberList.
		case (int)GVWndGuildMemberList.E_COM.CLOSE:
			MgrWnd.FindDestroy( ID_WND_GUILD_MEMBER_LIST );
			MgrWnd.LockDel();
			SetEnableMenu( true );			
			return true;
		}
		return false;
	}

	// ギルド検索
	protected bool FUNC_BTN_SEARCH( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Members open the search form directly. Unattached players send an empty search
			// request, and the reply opens the window in result mode through CB_GUILD_SEARCH_S.
			if ( MgrGVPlayer.GUILD.IsJoin() ) {
				OpenGuildSearchWindow( GVWndGuildSearch.E_MODE.SEARCH );
			}
			else {
				S_SEND_GUILD_SEARCH_DATA data = new S_SEND_GUILD_SEARCH_DATA();
				MgrGVProtcol.Send( E_PROTO.GUILD_SEARCH, data );
			}
			return true;
		}
		return false;
	}

	protected bool CB_GUILD_ORGANIZE_S( E_PROTO _proto, object _param )
	{
		// The reply is cast without a null check, so it must be a S_RECV_GUILD_ORGANIZE_DATA.
		// Guild, ranking, player and item data are stored before the result is even checked.
		S_RECV_GUILD_ORGANIZE_DATA	data			= _param as S_RECV_GUILD_ORGANIZE_DATA;
		MgrGVPlayer.GUILD.InitSTD( data.GET_GUILD_STD() );
		MgrGVPlayer.GUILD.InitRanking( data.GET_GUILD_RANKING() );
		MgrGVPlayer.STATUS.Init( data.GET_PLAYER() );
		MgrGVPlayer.ITEM_LIST.Init( data.GET_ITEM() );
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag( data.BEGINNER_CHALLENGE_NINA_FLAG );
		MgrGVPlayer.STATUS.SetPresentNum( data.PRESENT_NUM );

		GVWndPlayerStatus.NotifyUpdate();

		GVWndGuildCommonInfo wndOrg = MgrWnd.Find( (int)E_USER_CTRL.WND_GUILD_COMMON ) as GVWndGuildCommonInfo;
		// The common-info panel gets the reply first. If it consumes the reply, nothing below
		// runs.
		if ( wndOrg != null && wndOrg.CallbackCommonInfo( _proto, _param ) ) { return true; }

		// On a non-success result the error is shown and the method returns before LockDel and
		// PostUpdate.
		if ( data.RESULT != (int)E_GUILD_RESULT.SUCCESS )
		{
			GVWndGuildView.ErrorHandle( (E_GUILD_RESULT)data.RESULT );
			return true;
		}

		// Success releases the lock taken when the input window opened, then refreshes through
		// PostUpdate.
		MgrWnd.LockDel();
		PostUpdate();

		return true;
	}
	protected static void FUNC_YESNO_CONFIRM( object _param ) {}


	// ギルド検索結果
	protected bool CB_GUILD_SEARCH_S( E_PROTO _proto, object _param )
	{
		// The raw reply is stored under GUILD_SEARCH before the window is opened or switched to
		// result mode.
		MgrGVRecv.SetData( E_PROTO.GUILD_SEARCH, _param );

		OpenGuildSearchWindow( GVWndGuildSearch.E_MODE.SEARCH_RESULT );
		return true;
	}

	protected void OpenGuildSearchWindow( GVWndGuildSearch.E_MODE eMode )
	{
		// An open search window is reused by changing its mode. The menu is hidden only when the
		// window is first created.
		GVWndGuildSearch wndGuildSearch = MgrWnd.Find<GVWndGuildSearch>( ID_WND_SEARCH );
		if ( wndGuildSearch == null ) {
			int nWidth  = GVWndGuildSearch.CalcWidth();
			int nHeight = GVWndGuildSearch.CalcHeight();
			MgrWnd.CreateWindow<GVWndGuildSearch>( new InfoWnd( ID_WND_SEARCH, 0, 0, nWidth, nHeight, this ) {
				PARAM = eMode
				, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			} );			
			SetEnableMenu( false );
		}
		else {
			wndGuildSearch.ChangeMode( eMode );
		}
	}

	protected bool FUNC_WND_SEARCH( int _type, object _param )
	{
		switch ( _type )
		{
		// CLOSE shows the menu again. UPDATE destroys the window and calls PostUpdate instead,
		// without SetEnableMenu.
		case (int)GVWndGuildSearch.E_COM.CLOSE:
			MgrWnd.FindDestroy( ID_WND_SEARCH );
			SetEnableMenu( true );
			return true;

		case (int)GVWndGuildSearch.E_COM.UPDATE:
			MgrWnd.FindDestroy( ID_WND_SEARCH );
			PostUpdate();
			return true;

		case (int)GVWndGuildSearch.E_COM.SEARCH:

			// Search criteria come from the search window's child control. Either window missing
			// consumes the command without sending.
			GVWndGuildSearch wnd = MgrWnd.Find<GVWndGuildSearch>( ID_WND_SEARCH );
			if ( wnd == null ) { return true; }

			GVChildGuildSearch child = MgrWnd.Find<GVChildGuildSearch>( wnd.ID_CHILD );
			if ( child == null ) { return true; }

			//! Search for guild.
			S_SEND_GUILD_SEARCH_DATA data = new S_SEND_GUILD_SEARCH_DATA();
			// Level and policy travel as bytes, so values above 255 wrap.
			data.LEVEL  = (byte)child.GetSearchLv();
			data.POLICY = (byte)child.GetSearchPolicy();
			data.NAME   = child.GetGuildName();
			MgrGVProtcol.Send( E_PROTO.GUILD_SEARCH, data );
			return true;
		}

		return false;
	}

	// ギルド申請確認
	protected bool FUNC_BTN_APPROVAL( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			OpenGuildApprovalWindow( GVWndGuildApproval.E_APPROVAL.REQUEST );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_APPROVAL_OFFER( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			OpenGuildApprovalWindow( GVWndGuildApproval.E_APPROVAL.OFFER );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_APPROVAL_CANCEL( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Cancelling an application asks first. Only a yes answer sends the request.
			string strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ENTRY_ABANDON );
			GVWndYesNo.Create( 
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strText, DefsCol.UI, null ),
				CB_YN_GUILD_AP_CANCEL_Y );

			return true;
		}
		return false;
	}

	protected void CB_YN_GUILD_AP_CANCEL_Y( object _param )
	{
		S_SEND_GUILD_ORGANIZE_DATA data = new S_SEND_GUILD_ORGANIZE_DATA();
		data.COMMAND = (int)E_GUILD_ORGANIZE_COM.LEAVE;
		// PARAM 1 with LEAVE distinguishes an application cancel from withdrawing, and no guild
		// name is sent.
		data.PARAM = 1;
		MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, data );
	}

	protected void OpenGuildApprovalWindow( GVWndGuildApproval.E_APPROVAL eApproval )
	{
		// The approval window opens as a modal at a fixed spot, with its sub-UI sized to the menu
		// base. REQUEST or OFFER selects what it lists.
		int nStartX = 60;
		int nStartY = 108;
		int nWidth  = GVWndGuildApproval.CalcWidth();
		int nHeight = GVWndGuildApproval.CalcHeight();

		MgrWnd.CreateModal<GVWndGuildApproval>( new InfoWnd( ID_WND_APPROVAL, nStartX, nStartY, nWidth, nHeight, this ) {
			PARAM = eApproval
			, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			, PARAM_SUBUI = new WndParamSubUI( 0, 0, GVWndGuildMenuBase.CalcWidth(), GVWndGuildMenuBase.CalcHeight(), this, false )
			, ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND
		}, null, true );

		// The menu stays hidden until FUNC_WND_APPROVAL handles CLOSE. On UPDATE, PostUpdate runs
		// instead of SetEnableMenu.
		SetEnableMenu( false );
	}

	protected bool FUNC_WND_APPROVAL( int _type, object _param )
	{
		switch ( _type )
		{
		// Closing undoes the modal in the same order as CloseGuildMemberList: destroy, close
		// modal, release lock.
		case (int)GVWndGuildApproval.E_COM.CLOSE:
			MgrWnd.FindDestroy( ID_WND_APPROVAL );
			MgrWnd.CloseModal();
			MgrWnd.LockDel();

			MgrGVProtcol.RegCallBack( E_PROTO.GUILD_ORGANIZE, CB_GUILD_ORGANIZE_S );
			SetEnableMenu( true );
			return true;

		case (int)GVWndGuildApproval.E_COM.UPDATE:
			MgrWnd.FindDestroy( ID_WND_APPROVAL );
			MgrWnd.CloseModal();
			MgrWnd.LockDel();

			// Same re-registration as on CLOSE; both paths that close the approval window
			// must restore this handler.
			MgrGVProtcol.RegCallBack( E_PROTO.GUILD_ORGANIZE, CB_GUILD_ORGANIZE_S );

			//! Guild - Profile and Ranking Update.
			PostUpdate();
			return true;
		}
		return false;
	}


	protected bool FUNC_BTN_SUBLEADER( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// The same member-list window opens in SUBLEADER mode for assigning sub-leaders. This
			// button only exists for the leader.
			m_eListMode = GVCPGuildMemberList.E_MODE.SUBLEADER;
			OpenGuildMemberList( m_eListMode );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_SUBLEADER_RESIGN( int _type, object _param )
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Resigning needs confirmation. Only a yes callback is given, so declining sends
			// nothing.
			string strText = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_ORG_RESIGN_YN );
			GVWndYesNo.Create( 
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strText, DefsCol.UI, null ),
				CB_SUBLEADER_RESIGN_Y );
			return true;
		}
		return false;
	}

	/// <summary>
	/// Static, because it needs no instance state. The request carries only the command, and the
	/// reply arrives through CB_GUILD_ORGANIZE_S.
	/// </summary>
	protected static void CB_SUBLEADER_RESIGN_Y( object _param )
	{
		S_SEND_GUILD_ORGANIZE_DATA data = new S_SEND_GUILD_ORGANIZE_DATA();
		data.COMMAND = (int)E_GUILD_ORGANIZE_COM.SUBLEADER_RESIGN;
		MgrGVProtcol.Send( E_PROTO.GUILD_ORGANIZE, data );
	}
}
