/*
 * Shows the beginner-invite window: an info board with the player's invite code, a list of invite
 * subjects with progress, and buttons that open reward and support sub-windows. OnCreate builds
 * the board and list from the cached invite-ready data, adds the buttons and registers command and
 * protocol handlers. The reward and support buttons each send a request, and each response
 * callback hides this window, adds a lock and opens a sub-window. Closing a sub-window shows this
 * window again, removes the lock and destroys the sub-window, so each open must be matched by a
 * close.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVWndBeginnerInvite : WndBase
{
	//============================================================
	// 定数
	//============================================================
	private const int NUM_SUBJECT = 6; // 課題個数

	//============================================================
	// ボタン
	//============================================================
	public enum E_COM{
		/// <summary>
		/// FRIEND is 23 and CLOSE is 24, following INVALID.
		/// </summary>
		INVALID	= 22, ///< 無効.
		FRIEND,
		CLOSE,
	};

	//============================================================
	// コマンド
	//============================================================
	private int ID_BTN_REWARD	= MgrWnd.GetNewWindowID();
	private int ID_BTN_SUPPORT	= MgrWnd.GetNewWindowID();
	private int ID_WND_TARGET	= MgrWnd.GetNewWindowID();
	private int ID_WND_REWARD	= MgrWnd.GetNewWindowID();
	private int ID_WND_SUPPORT	= MgrWnd.GetNewWindowID();
	private int ID_LBL_TITLE	= MgrWnd.GetNewWindowID();
	private int ID_LBL_INFO		= MgrWnd.GetNewWindowID();
	private int ID_LBL_TIPS		= MgrWnd.GetNewWindowID();
	private int ID_BTN_COPY	= MgrWnd.GetNewWindowID();
	private int ID_BTN_FRIEND		= MgrWnd.GetNewWindowID();

	//============================================================
	// 定数
	//============================================================
	private int X_TITLE_C = -221;
	private int Y_TITLE_C = -173;
	private int X_INFO_1 = 51;
	private int Y_INFO_1 = 93;
	private int X_CODE = 66;
	private int Y_CODE = 250;
	private int Y_INFO_2 = 300;
	private int X_LIST_R = 20;
	private int Y_LIST = 30;
	private int X_REWARD_R = 205;	
	private int Y_REWARD = 357;	
	private int X_SUPPORT_R = 385;	
	
	private int X_FRIEND_R = 205;	
	private int Y_FRIEND = 405;	

	private int X_COPY = 300;
	
	private Texture2D m_bgTexture;

	/// <summary>
	/// Invite code copied from the cached ready data by MakeRewardList, and later sent with the
	/// support request.
	/// </summary>
	private string m_strInviteCode = string.Empty;
	//============================================================
	// 標準
	//============================================================
	public GVWndBeginnerInvite()
	{
	}

	//------------------------------------------------------------
	// Start
	//------------------------------------------------------------
	public void Start()
	{
		base.Start();
	}

	//------------------------------------------------------------
	// Update
	//------------------------------------------------------------
	public void Update()
	{
		base.Update();
	}

	//============================================================
	// 機能
	//============================================================

	//------------------------------------------------------------
	// 作成.
	//------------------------------------------------------------
	public override void OnCreate()
	{
		// ボード情報
		MakeRewardInfo();

		// 報酬一覧
		MakeRewardList();
		
		string mes_friend = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_FRIEND );
		GVWndComBtn W_BTN_FRIEND = GVWndComBtn.CreateFunc( new InfoWndR( ID_BTN_FRIEND ,X_FRIEND_R ,Y_FRIEND, 0, 0, this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, mes_friend ) } );

		string mes_reward = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_REWARD );
		GVWndComBtn W_BTN_REWARD = GVWndComBtn.CreateFunc( new InfoWndR( ID_BTN_REWARD ,X_REWARD_R ,Y_REWARD, 0, 0, this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, mes_reward ) } );

		string mes_support = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_HELP );
		GVWndComBtn W_BTN_SUPPORT = GVWndComBtn.CreateFunc( new InfoWndR( ID_BTN_SUPPORT ,X_SUPPORT_R ,Y_REWARD, 0, 0, this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, mes_support ) } );

		RegCommand( ID_BTN_REWARD,	FUNC_BTN_REWARD );
		RegCommand( ID_WND_REWARD,	FUNC_WND_REWARD );
		RegCommand( ID_BTN_SUPPORT,	FUNC_BTN_SUPPORT );
		RegCommand( ID_WND_SUPPORT,	FUNC_WND_SUPPORT );
		RegCommand( ID_BTN_COPY,	FUNC_BTN_COPY );
		RegCommand( ID_BTN_FRIEND,	FUNC_BTN_FRIEND );

		// Response handlers for the two requests this window sends: the support list and the
		// reward list.
		MgrGVProtcol.RegCallBack( E_PROTO.BEGINNER_INVITE_LIST, CB_BEGINNER_INVITE_LIST_S, null );
		MgrGVProtcol.RegCallBack( E_PROTO.BEGINNER_INVITE_READY, CB_BEGINNER_INVITE_READY_S, null );

		m_bgTexture = Resources.Load("DataAtlas/ATLAS/ATLAS_FACILITY_036", typeof(Texture2D)) as Texture2D;
		
		base.OnCreate();
	}
	
	
	//-------------------------------------------------f-----------
	// 更新
	//------------------------------------------------------------
	public override void Rebuild()
	{
		base.Rebuild();
	}


	//------------------------------------------------------------
	// ウインドウ長さ計算.
	//------------------------------------------------------------
	public static int CalcWidth()
	{
		return 951;
	}

	//------------------------------------------------------------
	// ウインドウ高さ計算.
	//------------------------------------------------------------
	public static int CalcHeight()
	{
		return 460;
	}

	//------------------------------------------------------------
	// ボード情報
	//------------------------------------------------------------
	protected void MakeRewardInfo()
	{
		S_RECV_BEGINNER_INVITE_READY_DATA recv = MgrGVRecv.GetBeginnerInviteReady();

		// Title and both info texts are fixed-data entries looked up with key 1.
		string texttitle = MgrGVFix.FindDataBeginnerInviteTitle( 1 ).TITLE;
		InfoWndLblC iTitle = new InfoWndLblC( texttitle, DefsCol.UI, X_TITLE_C, Y_TITLE_C, MgrSystem.FS_W26, this  );
		WndLbl.CreateFunc( iTitle );

		string textinfo1 = MgrGVFix.FindDataBeginnerInviteInfo1( 1 ).INFO;
		// Both info texts pass through Util.ReplaceMsg before display, while the title is used as
		// stored.
		textinfo1 = Util.ReplaceMsg( textinfo1 );
		GVWndTextArea.CreateFunc( new InfoWndLbl( textinfo1, DefsCol.UI, X_INFO_1, Y_INFO_1, MgrSystem.FS_W18, this ){ PARAM = new GVWPTextArea( 18, MgrWnd.E_INNER_PIVOT.LEFT ) } );

		// The code label is the fixed prefix message followed by the player's invite code.
		string textcode = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_INVITE_CODE ) + recv.INVITE_CODE;
		InfoWndLbl iCode = new InfoWndLbl( textcode, DefsCol.UI, X_CODE, Y_CODE, MgrSystem.FS_W22, this  );
		WndLbl.CreateFunc( iCode );

		string textinfo2 = MgrGVFix.FindDataBeginnerInviteInfo2( 1 ).INFO;
		textinfo2 = Util.ReplaceMsg( textinfo2 );
		GVWndTextArea.CreateFunc( new InfoWndLbl( textinfo2, DefsCol.UI, X_INFO_1, Y_INFO_2, MgrSystem.FS_W18, this ){ PARAM = new GVWPTextArea( 18, MgrWnd.E_INNER_PIVOT.LEFT ) } );
	}

	//------------------------------------------------------------
	// 報酬一覧
	//------------------------------------------------------------
	protected void MakeRewardList()
	{
		S_RECV_BEGINNER_INVITE_READY_DATA recv = MgrGVRecv.GetBeginnerInviteReady();
		
		m_strInviteCode = recv.INVITE_CODE;

		// リストアイテムを作る
		List<GVSPItemBeginnerInviteTargetInfo> arItem = new List<GVSPItemBeginnerInviteTargetInfo>();
		// Subjects are listed in ascending sorted order. Each subject's ID picks its entries in
		// the server arrays.
		List<S_FIX_BEGINNER_INVITE> arSubject = MgrGVFix.GetArrayBeginnerInvite().SortAsc();
		int arSubjectLen			= arSubject.Count;
		for( int i=0; i<arSubjectLen; ++i )
		{
			GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE ctAlreadyIf	= GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_INFO;
			int nId				= arSubject[i].ID;
			// IDs are 1-based, so ID 1 reads element 0 of COMPLETE_NUM and RECV_FLAG, and both
			// arrays must be at least as long as the largest ID.
			int nCompleteNum 	= recv.COMPLETE_NUM[ nId - 1 ];
			int nRecvFlag 		= recv.RECV_FLAG[nId - 1];

			GVSPItemBeginnerInviteTargetInfo item	= new GVSPItemBeginnerInviteTargetInfo( nId, nCompleteNum, nRecvFlag, nId, ctAlreadyIf );
			arItem.Add(item);
		}
		
		// Pads the list to NUM_SUBJECT with disabled ID-0 rows; 4 subjects get 2 blank rows. With
		// six or more subjects nothing is added.
		for( int i=arItem.Count; i<NUM_SUBJECT; ++i )
		{
			GVSPItemBeginnerInviteTargetInfo item	= new GVSPItemBeginnerInviteTargetInfo( 0 );
			item.SetEnable( false );
			arItem.Add(item);
		}
		
		// リストを作る
		WndBase W =	MgrWnd.CreateWindow<GVChildListBeginnerInviteTargetInfo>( new InfoWndR( ID_WND_TARGET ,X_LIST_R ,Y_LIST, GVChildListBeginnerInviteTargetInfo.CalcWidth(GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_INFO), GVChildListBeginnerInviteTargetInfo.CalcHeight(NUM_SUBJECT,GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_INFO), this )
			{
				PARAM = new GVSPListBeginnerInviteTargetInfo( NUM_SUBJECT, arItem.Count, arItem, GVSPItemBeginnerInviteTargetInfo.CONTENT_TYPE.TARGET_INFO )
			} 
		);
	}

	//------------------------------------------------------------
	// 報酬ボタンを押した
	//------------------------------------------------------------
	protected bool FUNC_BTN_REWARD( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 報酬一覧を送信
			MgrGVProtcol.Send( E_PROTO.BEGINNER_INVITE_READY, new JSONPack() );
			return true;
		}
		return false;
	}

	//------------------------------------------------------------
	// 報酬を閉じた
	//------------------------------------------------------------
	protected bool FUNC_WND_REWARD( int _type, object _param )
	{
		if( _type == (int)GVWndBeginnerInviteReward.E_COM.CLOSE ) // 終了
		{
			// Undoes CB_BEGINNER_INVITE_READY_S: it shows this window again, removes the lock that
			// callback added, then destroys the reward sub-window.
			Show();
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_REWARD );
			
			return true;
		}
		return false;
	}

	//------------------------------------------------------------
	// サポートボタンを押した
	//------------------------------------------------------------
	protected bool FUNC_BTN_SUPPORT( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// サポートリストを送信
			S_SEND_BEGINNER_INVITE_LIST_DATA send = new S_SEND_BEGINNER_INVITE_LIST_DATA();
			// Sends the code captured in MakeRewardList, so it must already have run, as it does
			// in OnCreate.
			send.INVITE_CODE = m_strInviteCode;
			MgrGVProtcol.Send( E_PROTO.BEGINNER_INVITE_LIST, send );
		}
		return false;
	}

	//------------------------------------------------------------
	// サポートを閉じた
	//------------------------------------------------------------
	protected bool FUNC_WND_SUPPORT( int _type, object _param )
	{
		if( _type == (int)GVWndBeginnerInviteSupport.E_COM.CLOSE ) // 終了
		{
			// Undoes CB_BEGINNER_INVITE_LIST_S in the same way as the reward close: show, remove
			// lock, destroy.
			Show();
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_SUPPORT );
			
			return true;
		}
		return false;
	}

	//------------------------------------------------------------
	// サポートリスト受信コールバック
	//------------------------------------------------------------
	protected bool CB_BEGINNER_INVITE_LIST_S( E_PROTO _proto, object _param ){
		// This window is hidden while the support sub-window is open; FUNC_WND_SUPPORT shows it
		// again.
		Hide();
		S_RECV_BEGINNER_INVITE_LIST_DATA recv =	_param as  S_RECV_BEGINNER_INVITE_LIST_DATA;
		
		// サポート情報
		int w		= GVWndBeginnerInviteSupport.CalcWidth();
		int h		= GVWndBeginnerInviteSupport.CalcHeight();
		int x		= 138;
		int y		= 114;
		
		InfoWnd iCW				= new InfoWnd( ID_WND_SUPPORT, x, y, w, h, this );
		iCW.ANIME_TYPE			= InfoWnd.E_OPEN_ANIME.EXPAND;
		iCW.PARAM_SUBUI			= new WndParamSubUIC( 0, 0, 960,600 );
		// The received support list is passed to the sub-window unchanged as its parameter.
		iCW.PARAM				= recv;
		
		// The lock added here is removed by FUNC_WND_SUPPORT when the sub-window sends CLOSE.
		MgrWnd.LockAdd();
		MgrWnd.CreateSubUI<GVWndBeginnerInviteSupport>(iCW, 2);
		
		return true;
	}

	//------------------------------------------------------------
	// コピーボタンを押した
	//------------------------------------------------------------
	protected bool FUNC_BTN_COPY( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Uses a throwaway Unity TextEditor holding the code: focusing it before Copy gives
			// Copy a selection to put on the system clipboard.
			TextEditor te = new TextEditor();
			
			te.text = m_strInviteCode ;
			te.OnFocus();
			te.Copy();
			
			string textMsg = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_INVITE_CODE_COPY_SUCCESS );
			// Shows a confirm-only message whose result goes to FUNC_IDLE, so dismissing it has no
			// further effect.
			GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, textMsg , DefsCol.UI),
			                         this.FUNC_IDLE, null, false  );
			return true;
		}
		return false;
	}
	
	//------------------------------------------------------------
	// 報酬一覧判定受信コールバック
	//------------------------------------------------------------
	protected bool CB_BEGINNER_INVITE_READY_S( E_PROTO _proto, object _param ){
		
		S_RECV_BEGINNER_INVITE_READY_DATA recv	= _param as S_RECV_BEGINNER_INVITE_READY_DATA;
		// Stores the fresh response in MgrGVRecv before opening the reward window, which can then
		// read the updated data from there.
		MgrGVRecv.SetData( E_PROTO.BEGINNER_INVITE_READY, recv  );

		Hide();
		int w = GVWndBeginnerInviteReward.CalcWidth();
		int h = GVWndBeginnerInviteReward.CalcHeight();
		int x = 28;
		int y = 110;

		InfoWndC iCW				= new InfoWndC( ID_WND_REWARD, x, y, w, h, this );
		iCW.ANIME_TYPE			= InfoWnd.E_OPEN_ANIME.EXPAND;
		// The lock is taken before the sub-window is created and is released in FUNC_WND_REWARD.
		MgrWnd.LockAdd();
		iCW.PARAM_SUBUI			= new WndParamSubUIC( 0, 0, 960,600 );

		WndBase W =	MgrWnd.CreateSubUI<GVWndBeginnerInviteReward>( iCW,2 );
		
		return true;
	}

	//------------------------------------------------------------
	// 友達紹介を押した
	//------------------------------------------------------------
	protected bool FUNC_BTN_FRIEND( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Reposts the press as this window's own FRIEND command, carrying its ID and
			// parameter; this class does nothing more with it.
			PostCommand( m_nID, (int)E_COM.FRIEND, m_objParam );
			return true;
		}
		return false;
	}
	
	//------------------------------------------------------------
	// IDLE.
	//------------------------------------------------------------
	protected void FUNC_IDLE( object _param ){}
}
