/*
 * Runs the invite-code entry step for a new player. It shows labels, a 6-character edit box with
 * name validation, a skip button and a decide button. Deciding with a non-empty code asks for
 * confirmation, and FUNC_CONFIRM then sends BEGINNER_INVITE_INPUT_CODE; skipping sends the same
 * request with an empty code. CB_INPUT_CODE_S, registered in OnCreate, acts on the reply's
 * STATUS_CODE. It may store the code and open the present popup, move to the PORT scene, show an
 * error, or log out. The popup's command leads to a PRESENT_SYNC request and then to the PORT
 * scene.
 */
using UnityEngine;

// 連携コードの入力ウィンドウ
public class GVWndInviteInputCode : WndBase
{
	/// <summary>
	/// Caps the edit box length and is also passed, via ToString, as the format argument of every
	/// label message.
	/// </summary>
	private	const byte	MAX_LENGTH_CHARACTER_NAME	=	6;

	private const int LBL_X		= 40+236;
	private const int LBL_Y		= 0+ 33;
	
	/// <summary>
	/// The edit box spans x 73 to 254 (73 + 181). The decide button at BTN_X2 = 258 sits 4 px to
	/// its right on the same row, y = 284.
	/// </summary>
	private const int CHILD_X		= 33+40;
	private const int CHILD_Y		= 236+48;
	private const int CHILD_W		= 181;
	private const int CHILD_H		= 32;
	
	/// <summary>
	/// Skip button position (196, 96), placed vertically between the first pair of labels (y 33 and
	/// 65) and the second pair (y 141 and 173).
	/// </summary>
	private const int BTN_X		= 286-90;
	private const int BTN_Y		= 96;

	private const int BTN_X2		= 258;
	private const int BTN_Y2		= 284;

	//===============================================
	// ①：メンバ変数
	//===============================================
	private int ID_CHILD_EDIT = MgrWnd.GetNewWindowID();
	private int	ID_BTN_DECIDE	= MgrWnd.GetNewWindowID();
	private int	ID_BTN_SKIP	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// IDs of the present popup and of a present-box window; FUNC_WND_PRESENT_BOX is registered
	/// under the second one.
	/// </summary>
	int	ID_WIN_PRESENT		=	MgrWnd.GetNewWindowID();
	int	ID_WND_PRESENT_BOX	=	MgrWnd.GetNewWindowID();

	//----------
	/// コンストラクタ
	//----------
	public GVWndInviteInputCode()
	{
	}
	
	//----------
	/// 初期化
	//----------
	public void Start()
	{ 
		base.Start();
	}

	//----------
	/// 毎フレーム処理
	//----------
	public void Update()
	{
		base.Update();
	}

	//----------
	//! @brief	生成
	//----------
	public override void OnCreate()
	{
		// ① の説明
		{
			int	_cStr	=	5548;
			// Message IDs here are raw numbers cast to E_SYS_MES, and each label gets the maximum
			// length as its format argument.
			string _lbl_str	=	MgrGVFix.GetMes( ( E_SYS_MES )_cStr, MAX_LENGTH_CHARACTER_NAME.ToString() );

			// All labels share x = LBL_X (276) and the CENTER_LR_LBL pivot; only y varies: 33, 65,
			// 141, 173 and 251.
			InfoWndLbl	_p_lb1	=	new InfoWndLbl( _lbl_str, DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
			MgrWnd.CreateLbl( _p_lb1 );
		}

		// ① の説明(2)
		{
			int	_cStr	=	5550;
			string _lbl_str	=	MgrGVFix.GetMes( ( E_SYS_MES )_cStr, MAX_LENGTH_CHARACTER_NAME.ToString() );

			InfoWndLbl	_p_lb1	=	new InfoWndLbl( _lbl_str, DefsCol.UI, LBL_X, 65, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
			MgrWnd.CreateLbl( _p_lb1 );
		}

		// φボタン（スキップ）
		{
			// Width and height are passed as 0. The button gets the GENERIC_SQU style and the
			// decision label, the same label as the decide button.
			InfoWnd _param	=	new InfoWnd( ID_BTN_SKIP, BTN_X, BTN_Y, 0, 0, this );
			string _lbl_dec	=	MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION );
			_param.PARAM	=	new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _lbl_dec );
			GVWndComBtn.CreateFunc( _param );
		}

		// ② の説明
		{
			int	_cStr	=	5549;
			string _lbl_str	=	MgrGVFix.GetMes( ( E_SYS_MES )_cStr, MAX_LENGTH_CHARACTER_NAME.ToString() );

			InfoWndLbl	_p_lb1	=	new InfoWndLbl( _lbl_str, DefsCol.UI, LBL_X,141, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
			MgrWnd.CreateLbl( _p_lb1 );
		}

		// ② の説明(2)
		{
			int	_cStr	=	5551;
			string _lbl_str	=	MgrGVFix.GetMes( ( E_SYS_MES )_cStr, MAX_LENGTH_CHARACTER_NAME.ToString() );
			{
				InfoWndLbl _p_lb1 = new InfoWndLbl( _lbl_str, DefsCol.UI, LBL_X,173, MgrSystem.FS_W16, this, 
													MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
				MgrWnd.CreateLbl( _p_lb1  );
			}
		}



		// 下部の説明
		{
			int	_cStr	=	5552;
			string _lbl_str	=	MgrGVFix.GetMes( ( E_SYS_MES )_cStr, MAX_LENGTH_CHARACTER_NAME.ToString() );
			{
				InfoWndLbl _p_lb1 = new InfoWndLbl( _lbl_str, DefsCol.UI, LBL_X,251, MgrSystem.FS_W16, this, 
													MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
				MgrWnd.CreateLbl( _p_lb1  );
			}
		}

		// 入力文字数制限・小英大マーク制限でエディットボックスを生成する
		// ※子供ウィンドウが必要
		InfoWnd	_p_child0	=	new InfoWnd( ID_CHILD_EDIT, CHILD_X, CHILD_Y, CHILD_W, CHILD_H, this );
		// The length limit is set both in the edit parameters and again on the created edit
		// through SetMaxChars. The Name validator limits which characters can be typed.
		_p_child0.PARAM			= new ChildParamEdit( 
		                                 MgrSystem.FS_W18, string.Empty, MAX_LENGTH_CHARACTER_NAME, -2 )
									;

		ChildEdit _p_edit = MgrWnd.CreateEdit( _p_child0 );
		_p_edit.SetMaxChars( MAX_LENGTH_CHARACTER_NAME );
		_p_edit.SetValidator( UIInputValidator.Validation.Name );
		

		//決定ボタン
		{
			InfoWnd _param	=	new InfoWnd( ID_BTN_DECIDE, BTN_X2, BTN_Y2, 0, 0, this ); 
			string _lbl_dec	=	MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION );
			_param.PARAM	=	new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _lbl_dec );
			GVWndComBtn.CreateFunc( _param );
		}
		//-----
		// 各処理を関連付ける
		//-----
		RegCommand( ID_CHILD_EDIT, new CmdTable( FUNC_BTN_DECIDE ) );
		RegCommand( ID_BTN_DECIDE, new CmdTable( FUNC_BTN_DECIDE ) );
		RegCommand( ID_BTN_SKIP, new CmdTable( FUNC_BTN_SKIP ) );

		RegCommand( ID_WND_PRESENT_BOX, new CmdTable( FUNC_WND_PRESENT_BOX ) );

		//-----
		// プロトコル
		MgrGVProtcol.RegCallBack( E_PROTO.BEGINNER_INVITE_INPUT_CODE, 	CB_INPUT_CODE_S, CB_INPUT_CODE_F );
		//-----

		base.OnCreate();
	}

	//----------
	//! @brief	ウィンドウの横幅を計算する（通常はパーツの横幅に１足る＋３した横幅になる）
	//!	@return	計算後の横幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//----------
	public static int CalcWidth()
	{
		return 	560;
	}
	//----------
	//! @brief	ウィンドウの縦幅を計算する
	//!	@note	制御文字による文字列の改行等も考慮して計算する。
	//!	@return	計算後の縦幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//----------
	public static int	CalcHeight()
	{
		return 	360;
	}

	//========================================================================================
	// ②：関数
	//========================================================================================

	//----------
	protected string GetInputCode()
	{
		// Returns an empty string when the edit box is not found, which callers then treat like no
		// input.
		ChildEdit edit = MgrWnd.Find( ID_CHILD_EDIT ) as ChildEdit;
		if ( edit == null ) {
			return string.Empty;
		}
		return edit.GetText();
	}

	//----------
	protected bool FUNC_BTN_DECIDE( int _type, object _param )
	{
		switch( _type )
		{
			case (int)E_COMMAND_TYPE.COMMAND:
			{
				// Example: "  AB12 " becomes "AB12". A box holding only spaces trims to empty, and
				// the press is consumed without opening a dialog.
				string _code = GetInputCode();
				// 端っこの空白を削除
				_code = _code.Trim();
				
				// ０文字なら何もしない
				if ( string.IsNullOrEmpty ( _code ) )
				{
					return true;
				}
				
				string _mes	=	MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CONFIRM, _code );
				WndParamYesNo _yn	=	new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, _mes, DefsCol.UI, null );

				// Only the confirmation dialog opens here; the code is sent from FUNC_CONFIRM when
				// the player agrees.
				GVWndYesNo.Create( _yn, FUNC_CONFIRM, null, false, true );
				
			}break;
			default:
			{
				return	false;
			}
		} // switch( _type )
		
		return true;
	}

	protected void FUNC_CONFIRM( System.Object _param )
	{
		// コード送信
		S_SEND_BEGINNER_INVITE_INPUT_CODE_DATA _buf	=	new S_SEND_BEGINNER_INVITE_INPUT_CODE_DATA();
		// Reads and trims the edit box again at confirm time, instead of reusing the string shown
		// in the dialog.
		_buf.INVITE_CODE = GetInputCode().Trim();
		MgrGVProtcol.Send( E_PROTO.BEGINNER_INVITE_INPUT_CODE, _buf );
	}


	protected bool FUNC_BTN_SKIP( int _type, object _param )
	{
		switch( _type )
		{
			case (int)E_COMMAND_TYPE.COMMAND:
			{
				// コード送信
				S_SEND_BEGINNER_INVITE_INPUT_CODE_DATA _buf	=	new S_SEND_BEGINNER_INVITE_INPUT_CODE_DATA();
				// An empty code goes to the same protocol as a typed one, so the server reply
				// decides the next step in CB_INPUT_CODE_S.
				_buf.INVITE_CODE= string.Empty;
				MgrGVProtcol.Send( E_PROTO.BEGINNER_INVITE_INPUT_CODE, _buf );
				
			}break;
			default:
			{
				return	false;
			}
		} // switch( _type )
		
		return true;
	}
	
	
	//プレゼント格納場所を押したとき
	protected bool	FUNC_WND_PRESENT_BOX(int _type, object _param )
	{
		switch( _type )
		{
		case	( int )E_COMMAND_TYPE.COMMAND:	
			{
				// Closes the box and moves to the PORT scene.
				MgrWnd.FindDestroy( ID_WND_PRESENT_BOX );

				MgrScene.SetNext( (int)E_SYS_SCENE.PORT );	// ユーザー情報取得選択画面
				return true;
			}// デフォルトは未コマンドとする
		}
		return	false;
	}
	
	protected bool	CB_INPUT_CODE_S( E_PROTO _proto, object _param )
	{
		S_RECV_BEGINNER_INVITE_INPUT_CODE_DATA _recv	=	_param	as S_RECV_BEGINNER_INVITE_INPUT_CODE_DATA;

		// Status codes other than 1 to 5 match no case and cause no action, leaving the window as
		// it is.
		switch ( _recv.STATUS_CODE	) 
		{
		case 1:// 情報を登録しました。
			// Code 1 stores the code the server returned, not the typed one, and then opens the
			// present popup.
			MgrGVPlayer.STATUS.SetInviteCode( _recv.INVITE_CODE );
			OpenInviteCodePresent();

			break;
		
		case 2:// 無視
			// Code 2 stores the returned code and goes straight to the PORT scene without a popup.
			MgrGVPlayer.STATUS.SetInviteCode( _recv.INVITE_CODE );
			MgrScene.SetNext( (int)E_SYS_SCENE.PORT );	// ユーザー情報取得選択画面
			break;

		case 3:// 紹介者非対応
			{
				string		_mes	=	MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_INPUT_CODE_ERROR1 );
				WndParamYesNo _yn	=	new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, _mes, DefsCol.UI, null );
				// Codes 3 and 5 only show a message whose handler is FUNC_IDLE, so the player
				// stays on this window and can try again.
				GVWndYesNo.Create( _yn, FUNC_IDLE, null, false, true );
			}break;

		case 4:// 紹介コードなし
			{
				string		_mes	=	MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_INPUT_CODE_ERROR2 );
				WndParamYesNo _yn	=	new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, _mes, DefsCol.UI, null );
				// Code 4's message uses FUNC_UNKNOWN, which logs out and returns to the title
				// scene.
				GVWndYesNo.Create( _yn, FUNC_UNKNOWN, null, false, true );
			}break;
		case 5:
			{
				string		_mes	=	MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_INVITE_ERROR_2 );
				WndParamYesNo _yn	=	new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, _mes, DefsCol.UI, null );
				GVWndYesNo.Create( _yn, FUNC_IDLE, null, false, true );
			}break;
		}// switch ( _recv.STATUS_CODE	) 


		return	true;
	}
	
	protected bool	CB_INPUT_CODE_F( E_PROTO _proto, object _param )
	{
		
		return	true;
	}
		
	
	protected void FUNC_IDLE( System.Object _param )
	{
	}
	
	protected void FUNC_UNKNOWN( System.Object _param )
	{
		MgrGVConnection.Inst.LogOut();
		MgrScene.SetNext( (int)E_SYS_SCENE.TITLE );
	}
	
	protected bool	CB_PRESENT_READY_S( E_PROTO _proto, object _param )
	{
		GVWndViewBase _view	=	MgrGVApp.GetView();
		// With no active view the reply is dropped and no scene change happens.
		if ( _view == null  )
		{
			return true;
		}
		S_RECV_PRESENT_SYNC_DATA	_recv	=	_param as S_RECV_PRESENT_SYNC_DATA;
		// Unlike the invite-info screen, only the present list is rebuilt before moving to the
		// PORT scene. No count or status update is made here.
		MgrGVPlayer.PRESENT_LIST.Init( _recv.GET_PRESENT() );
		
		MgrScene.SetNext( (int)E_SYS_SCENE.PORT );	// ユーザー情報取得選択画面
		return	true;
	}
	
	//============================================
	//! プレゼントを受け取った
	//!ノック画面を作る
	//============================================
	protected void	OpenInviteCodePresent()
	{
		//親
		int		_w	=	GVWndInvitePop.CalcWidth();
		int		_h	=	GVWndInvitePop.CalcHeight();
		
		int		_x	=	248;
		// The same popup as on the invite-info screen, but placed at y = 112 and opened in
		// INVITE_CODE mode with no present count.
		int		_y	=	112;
		//
		MgrWnd.FindDestroy( ID_WIN_PRESENT );
		MgrWnd.CreateModal<GVWndInvitePop>(new InfoWnd( ID_WIN_PRESENT, _x, _y, _w, _h, this )
								{
									PARAM_SUBUI			=	new WndParamSubUI( 0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT, null, false ),
									PARAM				=	new GVCPFriendInvitePop( GVCPFriendInvitePop.E_MODE.INVITE_CODE ),
									ANIME_TYPE			=	InfoWnd.E_OPEN_ANIME.EXPAND,
								  } );
		RegCommand( ID_WIN_PRESENT, new CmdTable( FUNC_WIN_INVITE_CODE_PRESENT )  );
	}	
	
	
	//ノック画面
	protected bool FUNC_WIN_INVITE_CODE_PRESENT( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// Closes the popup and hides this window. It then registers the sync callback before
			// sending PRESENT_SYNC, so the reply reaches CB_PRESENT_READY_S.
			MgrWnd.FindDestroy( ID_WIN_PRESENT );
			MgrWnd.LockDel();
			
			Hide();
			
			MgrGVProtcol.RegCallBack( E_PROTO.PRESENT_SYNC,  CB_PRESENT_READY_S, null );
			MgrGVProtcol.Send( E_PROTO.PRESENT_SYNC,  new JSONPack( ) );//プレゼントの受け取り送信
			return true;
		}
		return false;
	}
}
