/*
 * Chat window with world, guild and private tabs. OnCreate reads the requested channel from its
 * S_UI_CHAT_SYSTEM parameter, builds the close and refresh buttons, registers command handlers and
 * the chat callbacks, then sends a reload request for that channel. Server responses arrive
 * through the CB_ methods, which work out the tab from m_eChatType and rebuild the tabs, input
 * area and log list through ChangeTransit. Tab and refresh buttons only send reload requests; the
 * shown channel changes only when CB_CHAT_RELOAD_S copies the channel reported by MgrGVChatSystem.
 * World and guild text passes length, separator and cooldown checks before sending, while private
 * messages go through a modal opened by selecting a log row.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndChatSystem : GVWndViewBase
{
	/// <summary>
	/// Input must be longer than this to be sent: FUNC_BTN_SEND_YES drops text of length 2 or less,
	/// so the shortest message sent has 3 characters.
	/// </summary>
	const ushort CHAT_MIN_LENGTH = 2;
	/// <summary>
	/// Character limit applied to the edit field in createEditSendArea.
	/// </summary>
	const ushort CHAT_MAX_LENGTH = 32;

	/// <summary>
	/// Shown tab, derived from m_eChatType by SetTransit; it sets the tab button states and hides
	/// the input area on the private tab.
	/// </summary>
	protected enum E_TRANSIT
	{
		WORLD,
		GUILD,
		PRIVATE,
	}

	/// <summary>
	/// Window IDs are taken from MgrWnd for each instance; each control and the private-send modal
	/// is found, destroyed and routed to its handler through these IDs.
	/// </summary>
	int ID_BTN_WORLD = MgrWnd.GetNewWindowID();
	int ID_BTN_GUILD = MgrWnd.GetNewWindowID();
	int ID_BTN_PRIVATE = MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	int ID_LBL_MSG = MgrWnd.GetNewWindowID();
	int ID_EDIT_CHAT = MgrWnd.GetNewWindowID();
	int ID_BTN_SEND = MgrWnd.GetNewWindowID();
	int ID_BTN_REFRESH = MgrWnd.GetNewWindowID();
	int ID_LIST_CHAT = MgrWnd.GetNewWindowID();
	int ID_WND_PRIVATE_SEND = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Rows of the log list, rebuilt by MakeChatLogList from the manager's array for the current
	/// channel.
	/// </summary>
	List<GVSPItemChatSystem> m_arChatList;

	/// <summary>
	/// Left edge of the first tab; CaclButtonPositionTabX adds 142 for each later tab.
	/// </summary>
	const int TAB_START_X = 30;
	const int TAB_Y = 10;

	const int BTN_CLOSE_W = 60;
	const int BTN_CLOSE_H = 60;

	const int MESSAGE_X = 30;
	const int MESSAGE_Y = 410;

	const int EDIT_X = 30;
	const int EDIT_Y = 435;
	const int EDIT_W = 664;
	const int EDIT_H = 40;

	const int BTN_SEND_X = 710;
	const int BTN_SEND_Y = 435;

	const int BTN_REFRESH_X = 660;
	const int BTN_REFRESH_Y = 10;

	/// <summary>
	/// Visible rows in the log list; GetChatList pads with blank items up to this count.
	/// </summary>
	const int LIST_NUM = 5;

	const int CHAT_LIST_X = 40;
	const int CHAT_LIST_Y = 65;

	const int WIN_PRIVATE_X = 118;
	const int WIN_PRIVATE_Y = 300;

	E_TRANSIT m_eTransit;
	E_CHATSYSTEM_TYPE m_eChatType;
	/// <summary>
	/// Time of the last world or guild send; these are static, so they are shared by every instance
	/// of this window, and they start at the same date that CB_CHAT_ADD_F writes back.
	/// </summary>
	static System.DateTime s_lastWorldTime = System.DateTime.Parse( "2000/01/01" );
	static System.DateTime s_lastGuildTime = System.DateTime.Parse( "2000/01/01" );
	/// <summary>
	/// Minute thresholds read by IsCoolTime; both start at 0 and no code in this class assigns
	/// them.
	/// </summary>
	static int nLastMinuteWorld = 0;
	static int nLastMinuteGuild = 0;


	private void Start()
	{
		
	}

	private void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		// The channel in the parameter decides the first tab and the first reload request.
		S_UI_CHAT_SYSTEM param = GetParam<S_UI_CHAT_SYSTEM>();
		m_eChatType = param.m_eChatSystemType;

		// Runs before anything reads m_eTransit.
		SetTransit();

		IWBtnBtnR btnClose = new IWBtnBtnR( ID_BTN_CLOSE, 21, 0, 0,
										    BTN_CLOSE_W, BTN_CLOSE_H, this );
		MgrWnd.CreateBtn( btnClose );

		InfoWnd btnRefresh = new InfoWnd( ID_BTN_REFRESH, BTN_REFRESH_X, BTN_REFRESH_Y, 0, 0, this );
		
		GVWPComBtn wpc_Refresh =
			new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU,
								MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CHAT_SYSTEM_BTN_REFRESH ),
			                    GVWPComBtnFlex.E_SIZE.SP );
		btnRefresh.PARAM = wpc_Refresh;
		
		GVWndComBtn.CreateFunc( btnRefresh );

		// ID_BTN_SEND is registered here, and createEditSendArea registers it again when it
		// creates the send button.
		RegCommand( ID_BTN_SEND, new CmdTable( FUNC_BTN_SEND_YES ) );
		RegCommand( ID_BTN_CLOSE, new CmdTable( FUNC_BTN_CLOSE ) );
		RegCommand( ID_BTN_WORLD, new CmdTable( FUNC_BTN_WORLD ) );
		RegCommand( ID_BTN_GUILD, new CmdTable( FUNC_BTN_GUILD ) );
		RegCommand( ID_BTN_PRIVATE, new CmdTable( FUNC_BTN_PRIVATE ) );
		RegCommand( ID_BTN_REFRESH, new CmdTable( FUNC_BTN_REFRESH ) );
		RegCommand( ID_LIST_CHAT, new CmdTable( FUNC_LIST_CHAT ) );
		RegCommand( ID_WND_PRIVATE_SEND, new CmdTable( FUNC_WND_PRIVATE_SEND ) );

		// Registered before the reload request that ends OnCreate.
		MgrGVChatSystem.Inst.RegCallBackChat();
		MgrGVChatSystem.Inst.RegCallBackChatReload();

		base.OnCreate();
		
		// OnCreate does not build the tabs, input area or log list itself; ChangeTransit builds
		// them from the reload callbacks.
		CallReloadProtocal( m_eChatType );
	}

	/// <summary>
	/// The three arrays are parallel: index i pairs a window ID, its channel and its label, so
	/// their order must match.
	/// </summary>
	protected void MakeTab()
	{
		int[] arIDList =
		{
			ID_BTN_WORLD,
			ID_BTN_GUILD,
			ID_BTN_PRIVATE
		};

		E_TRANSIT[] arTransitList =
		{			
			E_TRANSIT.WORLD,
			E_TRANSIT.GUILD,
			E_TRANSIT.PRIVATE
		};

		string[] arLabel =
		{
			MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CHAT_SYSTEM_TAB_WORLD ),
			MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CHAT_SYSTEM_TAB_GUILD ),
			MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CHAT_SYSTEM_TAB_PRIVATE ),
		};

		for( int i = 0; i < arIDList.Length; i++ )
		{
			GVWndComBtn btn = CreateChannel( arIDList, arLabel, i );
			ChangeTabState( btn, arTransitList, i );
		}
	}

	/// <summary>
	/// The first test already catches the current tab, so IsEnableBtn returns true for the other
	/// tabs and they end up normal.
	/// </summary>
	protected void ChangeTabState( GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex )
	{
		if( m_eTransit == arTransit[nIndex] )
		{
			wndBtn.SetSelected();
		}
		else if( !IsEnableBtn( arTransit[nIndex] ) )
		{
			wndBtn.SetEnable( false );
		}
		else
		{
			wndBtn.SetNormal();
		}
	}

	/// <summary>
	/// Returns false for the tab equal to m_eTransit and for any value outside the three cases.
	/// </summary>
	protected bool IsEnableBtn( E_TRANSIT eTransit )
	{
		switch( eTransit )
		{
			case E_TRANSIT.WORLD:
			{
				return (m_eTransit == E_TRANSIT.WORLD) ? false : true;
			}
			case E_TRANSIT.GUILD:
			{
				return (m_eTransit == E_TRANSIT.GUILD) ? false : true;
			}
			case E_TRANSIT.PRIVATE:
			{
				return (m_eTransit == E_TRANSIT.PRIVATE) ? false : true;
			}
			default:
				break;
		}

		return false;
	}

	
	/// <summary>
	/// Copies the manager's messages for m_eChatType into list items, then pads with blank items;
	/// for example 2 messages give 2 filled rows and 3 blank ones, while 8 messages give 8 rows and
	/// no padding.
	/// </summary>
	protected List<GVSPItemChatSystem> GetChatList()
	{
		List<GVSPItemChatSystem> chatList = new List<GVSPItemChatSystem>();

		// Stays empty for an unknown channel, which then yields LIST_NUM blank rows.
		List<S_CHAT_MESSAGE> list = new List<S_CHAT_MESSAGE>();
		switch( m_eChatType )
		{
			case E_CHATSYSTEM_TYPE.CHAT_WORLD:
			{
				list = MgrGVChatSystem.Inst.ARRAY_WORLD;
			}
				break;
			case E_CHATSYSTEM_TYPE.CHAT_GUILD:
			{
				list = MgrGVChatSystem.Inst.ARRAY_GUILD;
			}
 				break;
			case E_CHATSYSTEM_TYPE.CHAT_PRIVATE:
			{
				list = MgrGVChatSystem.Inst.ARRAY_PRIVATE;
			}
 				break;
			default:
				break;
		}
		
		if( list.Count > 0 )
		{
			int nCount = list.Count;
			for( int i = 0; i < nCount; i++ )
			{
				GVSPItemChatSystem chat = new GVSPItemChatSystem();
				chat.TARGET_ID			= list[i].m_TargetID;
				chat.NAME				= list[i].m_strName;
				chat.TARGET_NAME		= list[i].m_strTargetName;
				chat.MESSAGE			= list[i].m_strMessage;
				chat.END_TIME			= list[i].m_strEndTime;
				chat.READ_FLAG			= list[i].m_byReadFlag;
				chat.SOURCE_FLAG		= list[i].m_bySourceFlag;
				
				chatList.Add( chat );
			}
		}
				
		while( chatList.Count < LIST_NUM )
		{
			chatList.Add( new GVSPItemChatSystem() );
		}
		
		return chatList;
	}

	/// <summary>
	/// Channel to tab mapping; an unknown channel falls back to the world tab.
	/// </summary>
	protected void SetTransit()
	{
		switch( m_eChatType )
		{
			case E_CHATSYSTEM_TYPE.CHAT_WORLD:
			{
				m_eTransit = E_TRANSIT.WORLD;
			}
				break;
			case E_CHATSYSTEM_TYPE.CHAT_GUILD:
			{
				m_eTransit = E_TRANSIT.GUILD;
			}
				break;
			case E_CHATSYSTEM_TYPE.CHAT_PRIVATE:
			{
				m_eTransit = E_TRANSIT.PRIVATE;
			}
				break;
			default:
			{
				m_eTransit = E_TRANSIT.WORLD;
			}
				break;
		}
	}
	
	/// <summary>
	/// Destroys the label, edit field and send button first so repeated calls do not stack them;
	/// they are recreated only off the private tab, so the private tab has no input area.
	/// </summary>
	protected void createEditSendArea()
	{
		MgrWnd.FindDestroy( ID_LBL_MSG );
		MgrWnd.FindDestroy( ID_EDIT_CHAT );
		MgrWnd.FindDestroy( ID_BTN_SEND );

		if( m_eTransit != E_TRANSIT.PRIVATE )
		{
			string str = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CHAT_SYSTEM_INFO_MSG );
			InfoWndLbl lblMsg = new InfoWndLbl( ID_LBL_MSG, str, DefsCol.UI,
				                                MESSAGE_X, MESSAGE_Y, MgrSystem.FS_W14,this );
			
			MgrWnd.CreateLbl( lblMsg );
			
			InfoWnd editInput = new InfoWnd( ID_EDIT_CHAT, EDIT_X, EDIT_Y, EDIT_W, EDIT_H, this );
			
			editInput.PARAM = new ChildParamEdit( MgrSystem.FS_W14, string.Empty, 6, -2 );
			
			ChildEdit editCtrl = MgrWnd.CreateEdit( editInput );
			editCtrl.SetMaxChars( CHAT_MAX_LENGTH );
			// Input is capped at CHAT_MAX_LENGTH characters and checked in the Name mode of
			// UIInputValidator.
			editCtrl.SetValidator( UIInputValidator.Validation.Name );

			InfoWnd btnSend = new InfoWnd( ID_BTN_SEND, BTN_SEND_X, BTN_SEND_Y, 0, 0, this );
			
			GVWPComBtn wpcSend =
				new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU,
				MgrGVFix.GetMes( E_SYS_MES.Others_MSG_CHAT_SYSTEM_BTN_SEND ),
				GVWPComBtnFlex.E_SIZE.SP );
			btnSend.PARAM = wpcSend;
			
			GVWndComBtn.CreateFunc( btnSend );
			RegCommand( ID_BTN_SEND, new CmdTable( FUNC_BTN_SEND_YES ) );
		}
	}
	
	/// <summary>
	/// Rebuilds the tabs, then the input area, then the log list, and finally sets m_bInvalidate.
	/// </summary>
	protected void ChangeTransit()
	{
		MakeTab();
		createEditSendArea();
		MakeChatLogList();
		
		m_bInvalidate = true;
	}
	
	/// <summary>
	/// Index 0, 1 and 2 give x = 30, 172 and 314.
	/// </summary>
	protected int CaclButtonPositionTabX( int index )
	{
		return TAB_START_X + ( index * 142 );
	}
	
	/// <summary>
	/// Returns null if either array is null or i is past the end of either; otherwise it destroys
	/// any button with that ID before creating the new one.
	/// </summary>
	protected GVWndComBtn CreateChannel( int[] arID, string[] arLabel, int i )
	{
		if( arID == null || arLabel == null )
			return null;
		
		if( i >= arID.Length || i >= arLabel.Length )
			return null;
		
		MgrWnd.FindDestroy( arID[i] );
		
		int x = CaclButtonPositionTabX( i );
		string label = arLabel[i];
		
		InfoWnd infoWnd = new InfoWnd( arID[i], x,TAB_Y, 0, 0, this );
		
		GVWPComBtn wpc = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_CIR, label, GVWPComBtnFlex.E_SIZE.SP );
		infoWnd.PARAM = wpc;
		
		GVWndComBtn wndBtn = GVWndComBtn.CreateFunc( infoWnd );
		wndBtn.ExpandColSize(1.0f, 1.5f);
		
		return wndBtn;
	}
	
	/// <summary>
	/// The old item list is cleared and the old list window destroyed before a new window with the
	/// same ID is created.
	/// </summary>
	protected void MakeChatLogList()
	{
		if( m_arChatList != null )
		{
			m_arChatList.Clear();
		}
		
		m_arChatList = GetChatList();
		
		GVSPListChatSystem chatList = new GVSPListChatSystem( LIST_NUM, m_arChatList.Count, m_arChatList );
		
		MgrWnd.FindDestroy( ID_LIST_CHAT );
		int Width = GVChildListChatSystem.CalcWidth();
		int Height = GVChildListChatSystem.CalcHeight( LIST_NUM );
		
		InfoWnd infoWnd = new InfoWnd( ID_LIST_CHAT, CHAT_LIST_X, CHAT_LIST_Y, Width, Height, this );
		infoWnd.PARAM = chatList;
		
		GVChildListChatSystem child = MgrWnd.CreateWindow< GVChildListChatSystem >( infoWnd );
		child.SetScroll( 1.0f );
		
	}
	
	/// <summary>
	/// True while the minutes part of the time since the channel's last send is below its
	/// threshold; TimeSpan.Minutes is only the 0 to 59 part, so 1 hour 5 minutes gives 5, not 65.
	/// The private channel always returns false.
	/// </summary>
	protected bool IsCoolTime()
	{
		switch( m_eChatType )
		{
			case E_CHATSYSTEM_TYPE.CHAT_WORLD:
			{
				return ( System.DateTime.Now - s_lastWorldTime ).Minutes < nLastMinuteWorld; 
			}
			case E_CHATSYSTEM_TYPE.CHAT_GUILD:
			{
				return ( System.DateTime.Now - s_lastGuildTime ).Minutes < nLastMinuteGuild;
			}
			case E_CHATSYSTEM_TYPE.CHAT_PRIVATE:
			{
			}
			break;
		}
		
		return false;
	}

	/// <summary>
	/// Stamps world or guild only; private and other channels keep no send time.
	/// </summary>
	protected void SetCoolTime( System.DateTime dateTime )
	{
		switch( m_eChatType )
		{
			case E_CHATSYSTEM_TYPE.CHAT_WORLD:
			{
				s_lastWorldTime = dateTime;
			}
				break;
			case E_CHATSYSTEM_TYPE.CHAT_GUILD:
			{
				s_lastGuildTime = dateTime;
			}
				break;
			case E_CHATSYSTEM_TYPE.CHAT_PRIVATE:

				break;
			default:

				break;
		}
	}
	
	/// <summary>
	/// The channel value is sent as a single byte.
	/// </summary>
	protected void CallReloadProtocal( E_CHATSYSTEM_TYPE eType )
	{
		S_SEND_CHAT_RELOAD_DATA sendData = new S_SEND_CHAT_RELOAD_DATA();
		sendData.TYPE = (byte)eType;

		MgrGVProtcol.Send( E_PROTO.CHAT_RELOAD, sendData );
	}

	public static int CalcWidth()
	{
		return 900;
	}

	public static int CalcHeight()
	{
		return 495;
	}
	
	/// <summary>
	/// Type 0 is the click; while IsTabLock is true the click is consumed with no request. The tab
	/// itself changes only when the reload callback reports the new channel.
	/// </summary>
	protected bool FUNC_BTN_WORLD( int _type, object _param )
	{
		if( _type == 0 )
		{
			if( IsTabLock() )
			{
				return true;
			}

			CallReloadProtocal( E_CHATSYSTEM_TYPE.CHAT_WORLD );
			
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Same flow as FUNC_BTN_WORLD, for the guild channel.
	/// </summary>
	protected bool FUNC_BTN_GUILD( int _type, object _param )
	{
		if( _type == 0 )
		{
			if( IsTabLock() )
			{
				return true;
			}

			CallReloadProtocal( E_CHATSYSTEM_TYPE.CHAT_GUILD );
			
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Same flow as FUNC_BTN_WORLD, for the private channel.
	/// </summary>
	protected bool FUNC_BTN_PRIVATE( int _type, object _param )
	{
		if( _type == 0 )
		{
			if( IsTabLock() )
			{
				return true;
			}

			CallReloadProtocal( E_CHATSYSTEM_TYPE.CHAT_PRIVATE );
			
			return true;
		}

		return false;
	}

	/// <summary>
	/// Reloads the current channel and, unlike the tab buttons, does not check IsTabLock.
	/// </summary>
	protected bool FUNC_BTN_REFRESH( int _type, object _param )
	{
		if( _type == 0 )
		{
			CallReloadProtocal( m_eChatType );
			return true;
		}

		return false;
	}

	/// <summary>
	/// Casts _param to GVSPItemChatSystem and opens the private-chat modal for a row whose
	/// TARGET_ID is above 10000 and differs from the player's own ID; the modal's commands come
	/// back through FUNC_WND_PRIVATE_SEND. Returns false for every type.
	/// </summary>
	protected bool FUNC_LIST_CHAT( int _type, object _param )
	{
		//選択した場合
		if( _type == ( int )E_COMMAND_TYPE.LIST_SELECT )
		{
			//自分以外の個別チャットだった場合
			if( ( ( GVSPItemChatSystem )_param ).TARGET_ID > 10000 &&
			    ( ( GVSPItemChatSystem )_param ).TARGET_ID != MgrGVChatSystem.Inst.PLAYER_ID )
			{
				S_UI_CHAT_PRIVATE chatPrivate = new S_UI_CHAT_PRIVATE();
				chatPrivate.m_TargetID = ( ( GVSPItemChatSystem )_param ).TARGET_ID;
				chatPrivate.m_strName = ( ( GVSPItemChatSystem )_param ).NAME;
				chatPrivate.m_bChatOpen = true;
				MgrWnd.CreateModal< GVWndChatPrivate >( new InfoWnd( ID_WND_PRIVATE_SEND, WIN_PRIVATE_X, WIN_PRIVATE_Y,
				                                                     GVWndChatPrivate.CalcWidth(), GVWndChatPrivate.CalcHeight(),
				                                                     this ) { PARAM = chatPrivate, 
																			  PARAM_SUBUI = new WndParamSubUI( 0, 0, 
				                                                        960, 600,
				                                                        null ) } );
			} 
		}

		return false;
	}
	
	/// <summary>
	/// Closes through DestroyUnlock.
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == 0 )
		{
			DestroyUnlock();
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Order of checks: cooldown first, with an error message; then null, empty or short text,
	/// which only logs; then '@' and its full-width form, with an error; only then the CHAT_ADD
	/// request and the cooldown stamp. "hi" has length 2, is not above 2 and is dropped, while
	/// "hey" is sent.
	/// </summary>
	protected bool FUNC_BTN_SEND_YES( int _type, object _param )
	{
		if( _type != 0 )
		{
			return false;
		}

		// Relies on the edit field from createEditSendArea, which is created only off the private
		// tab.
		ChildEdit editCtrl = MgrWnd.Find( ID_EDIT_CHAT ) as ChildEdit;
		string inputText = editCtrl.GetText();
		
		bool bSend = true;
		if( IsCoolTime() )
		{
			MgrGVChatSystem.Inst.PrintErrorMessage( 0, true, 0, 0 );
			return true;
		}
		else if( string.IsNullOrEmpty( inputText ) || inputText.Length <= CHAT_MIN_LENGTH )
		{
			Debug.Log( "Message is EMPTY or SHORT" );
			bSend = false;
		}
		
		if( bSend )
		{
			// Split returns one piece only when the character is absent, so any '@' or '＠' gives a
			// length other than 1.
			string[] oldStrings = inputText.Split( new char[]{ '@' } );
			string[] newStrings = inputText.Split( new char[]{ '＠' } );
			
			if( ( newStrings.Length != 1 || oldStrings.Length != 1 ) )
			{
				MgrGVChatSystem.Inst.PrintErrorMessage( 12, false, 0, 0 );
				return true;
			}
			
			//通常送信
			S_SEND_CHAT_ADD_DATA sendData = new S_SEND_CHAT_ADD_DATA();
			sendData.TYPE = ( byte )m_eChatType;
			// Sender and receiver channel are both the current channel; RID and RNAME are left
			// unset for world and guild.
			sendData.RECVTYPE = ( byte )m_eChatType;
			sendData.MSG = inputText;
			sendData.NAME = MgrGVPlayer.STATUS.NAME;
				
			MgrGVProtcol.Send( E_PROTO.CHAT_ADD, sendData );
			
			// Stamped when the request is sent; CB_CHAT_ADD_S stamps again and CB_CHAT_ADD_F
			// writes back the starting date.
			SetCoolTime( System.DateTime.Now );
		}

		return true;
	}

	/// <summary>
	/// The private check reads the manager's CHAT_TYPE, while SetCoolTime writes the slot for
	/// m_eChatType.
	/// </summary>
	public bool CB_CHAT_ADD_S()
	{
		if( MgrGVChatSystem.Inst.CHAT_TYPE != ( int )E_CHATSYSTEM_TYPE.CHAT_PRIVATE )
		{
			SetCoolTime( System.DateTime.Now );
		}

		SetTransit();
		ChangeTransit();

		return true;
	}

	/// <summary>
	/// Writes back the same date the static send times start with, then rebuilds the view.
	/// </summary>
	public bool CB_CHAT_ADD_F()
	{
		if( MgrGVChatSystem.Inst.CHAT_TYPE != ( int )E_CHATSYSTEM_TYPE.CHAT_PRIVATE )
		{
			SetCoolTime( System.DateTime.Parse( "2000/01/01" ) );
		}
		
		SetTransit();
		ChangeTransit();
		
		return true;
	}

	/// <summary>
	/// Only the success path adopts the channel reported by the manager; the failure path below
	/// rebuilds the current one.
	/// </summary>
	public bool CB_CHAT_RELOAD_S()
	{
		m_eChatType = ( E_CHATSYSTEM_TYPE )( MgrGVChatSystem.Inst.WIN_CHAT_TYPE );

		SetTransit();
		ChangeTransit();
		
		return true;
	}

	public bool CB_CHAT_RELOAD_F()
	{
		SetTransit();
		ChangeTransit();
		
		return true;
	}

	/// <summary>
	/// CLOSE closes and destroys the modal. SUBMIT reads the text, target ID and target name from
	/// the modal and sends a private CHAT_ADD, but closes without sending if any of them is empty.
	/// Other types return false.
	/// </summary>
	protected bool FUNC_WND_PRIVATE_SEND( int _type, object _param )
	{
		switch( ( GVWndChatPrivate.E_COM )_type )
		{
			case GVWndChatPrivate.E_COM.CLOSE:
			{
				Debug.Log("GVWndChatPrivate.E_COM.CLOSE");
				MgrWnd.CloseModal( true );
				MgrWnd.FindDestroy( ID_WND_PRIVATE_SEND );
			}
			return true;
			
			case GVWndChatPrivate.E_COM.SUBMIT:
			{
				Debug.Log("GVWndChatPrivate.E_COM.SUBMIT");
				GVWndChatPrivate wnd = MgrWnd.Find< GVWndChatPrivate >( ID_WND_PRIVATE_SEND );
				// If the modal is no longer found, the command is consumed with no action.
				if(  wnd == null ) return true;
				string msg			= wnd.GetInputText();
				ulong  nToPlayerID	= wnd.GetTargetID();
				string targetName 	= wnd.GetTargetName();

				if( msg.Length == 0 || nToPlayerID == 0 || targetName.Length == 0 )
				{
					MgrWnd.CloseModal( true );
					MgrWnd.FindDestroy( ID_WND_PRIVATE_SEND );
					return true;
				}
				
				S_SEND_CHAT_ADD_DATA sendData = new S_SEND_CHAT_ADD_DATA();
				sendData.TYPE = ( byte )E_CHATSYSTEM_TYPE.CHAT_PRIVATE;
				sendData.RECVTYPE = ( byte )E_CHATSYSTEM_TYPE.CHAT_PRIVATE;
				sendData.RID = nToPlayerID;
				sendData.MSG = msg;
				sendData.NAME = MgrGVPlayer.STATUS.NAME;
				sendData.RNAME = targetName;
				
				MgrGVProtcol.Send( E_PROTO.CHAT_ADD, sendData );
				
				MgrWnd.CloseModal( true );
				MgrWnd.FindDestroy( ID_WND_PRIVATE_SEND );
			}
			return true;

			default:
				break;
		}
		
		return false;
	}

	/// <summary>
	/// Closes with false, while the private modal is closed with true.
	/// </summary>
	protected void DestroyUnlock()
	{
		MgrWnd.CloseModal( false );
	}
}
