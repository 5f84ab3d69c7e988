/*
 * Builds the friend-invite screen: the player's invite code, Facebook and LINE share buttons, a
 * present-claim row and an instructions text. Each button ID is then tied to a handler through
 * RegCommand. The share buttons open an external address with Application.OpenURL. Claiming a
 * present takes several steps. The present button opens a modal popup, and the popup's command
 * reaches FUNC_WIN_INVITE_CODE_PRESENT, which clears the local present count, hides this window
 * and sends a PRESENT_SYNC request. CB_PRESENT_READY_S then rebuilds the player's present list
 * from the reply and shows the window again.
 */
using UnityEngine;
using System.Text;

public class GVWndInviteInfo : WndBase
{
	//===============================================
	// ①：メンバ変数
	//===============================================
	private	int	ID_BTN_FACEBOOK		=	MgrWnd.GetNewWindowID();
	private	int	ID_BTN_LINE			=	MgrWnd.GetNewWindowID();
	private	int	ID_BTN_PRESENT		=	MgrWnd.GetNewWindowID();
	/// <summary>
	/// ID of the present popup. OpenInviteSuccessPresent destroys any window holding this ID before
	/// creating a new one, and FUNC_WIN_INVITE_CODE_PRESENT handles the popup's command under the
	/// same ID.
	/// </summary>
	private	int	ID_WIN_PRESENT		=	MgrWnd.GetNewWindowID();

	//----------
	/// コンストラクタ
	//----------
	public GVWndInviteInfo()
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
		OpenInviteTop();
		//-----
		GVWndFooter _footer	=	MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		// The footer is looked up by its fixed control ID and its guide text replaced. The as-cast
		// result is used directly, so this window expects the footer to exist already.
		_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_FOOTER_MSG1 ) );
		//---
		base.OnCreate();
	}

	//----------
	//! @brief	リセット
	//!	以下の項目はリセットしない（Windowを立て直してもリセットしない）
	//!	　座標、サイズ、WND_PARAM、ANIME_CLASS、anime
	//----------
	public override void Rebuild()
	{
		base.Rebuild();
	}

	//----------
	//! @brief	ウィンドウの横幅を計算する（通常はパーツの横幅に１足る＋３した横幅になる）
	//!	@return	計算後の横幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//----------
	public static int CalcWidth()
	{
		return	728;
	}
	//----------
	//! @brief	ウィンドウの縦幅を計算する
	//!	@note	制御文字による文字列の改行等も考慮して計算する。
	//!	@return	計算後の縦幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//----------
	public static int	CalcHeight()
	{
		return	384;
	}
	//========================================================================================
	// ②：関数
	//========================================================================================
	//----------
	protected void	OpenInviteTop()
	{
		//招待コード
		{
			int		_x	=	280+4;
			int		_y	=	40; 
			// The invite message is filled with the player's INVITE_CODE as it is when the window
			// is created. This class does not refresh the label later.
			string	_str	=	MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_INVITE_CODE, MgrGVPlayer.STATUS.INVITE_CODE );
			GVWndTextArea.CreateFunc( new InfoWndLbl( _str, DefsCol.UI, _x, _y, MgrSystem.FS_W18, this )
									{
										PARAM				=	new GVWPTextArea(  18, MgrWnd.E_INNER_PIVOT.LEFT ),
										});
		}
		//SNSボタン
		{
			int		_x_left		=	60+4;
			int		_y_left		=	68; 
			int		_w_left		=	256;
			int		_h_left		=	40; 
			// The LINE button sits 344 px to the right of the Facebook one: 64 + 344 = 408, which
			// leaves 344 - 256 = 88 px between the two 256-px-wide buttons on row y = 68.
			int		_x_right	=	_x_left + 344;
			E_SYS_MES		_lbl_id;
			//facebook
			IWBtnBtn	_iparam_left	=	new IWBtnBtn( ID_BTN_FACEBOOK, 1, _x_left, _y_left, _w_left, _h_left, this );
			_lbl_id						=	E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_FACEBOOK;
			_iparam_left.TITLE			=	MgrGVFix.GetMes( _lbl_id );
			WndBase		_btn_facebook	=	GVWndIconLblBtn.CreateFunc( _iparam_left );
			
			//LINE
			IWBtnBtn	_iparam_right	=	new IWBtnBtn( ID_BTN_LINE, 1, _x_right, _y_left, _w_left, _h_left, this );
			_lbl_id						=	E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_LINE;
			_iparam_right.TITLE			=	MgrGVFix.GetMes( _lbl_id );
			WndBase		_btn_line		=	GVWndIconLblBtn.CreateFunc( _iparam_right );
		}
		//紹介プレゼント
		{
			int		_x_left		=	60+4;
			int		_y_left		=	304;
			int		_w_left		=	228;
			
			//LBL
			E_SYS_MES		_lbl_id			=	E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_PRESENT_LABEL;
			{
				int				_x_center	=	_x_left;
				int				_y_center	=	_y_left + 6;
				string			_str		=	MgrGVFix.GetMes( _lbl_id	);
				InfoWndLbl		_lllbl		=	new InfoWndLbl( _str, DefsCol.UI_BLUE, _x_center, _y_center, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.LEFT );
				MgrWnd.CreateLbl( _lllbl  );
			}
			// The claim button starts where the 228-px label area ends: x = 64 + 228 = 292, on the
			// same row y = 304, with a size of 88 × 32.
			IWBtnBtn	_iparam_btn	=	new IWBtnBtn( ID_BTN_PRESENT, 1, _x_left + _w_left, _y_left, 88, 32, this );
			_lbl_id					=	E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_PRESENT_GET;
			_iparam_btn.TITLE		=	MgrGVFix.GetMes( _lbl_id );
			
			WndBase		_btn_line	=	GVWndIconLblBtn.CreateFunc( _iparam_btn );

			// With no pending present (INVITE_PRESENT zero or less), the button is still created
			// but is disabled right after creation.
			if ( MgrGVPlayer.STATUS.INVITE_PRESENT <= 0 )
			{
				MgrWnd.Find(ID_BTN_PRESENT).SetEnable( false, true );	
			}
		}
		//紹介方法
		{
			int		_x_left		=	60+4;
			int		_y_left		=	120 +8; 
			string	_lbl_way	=	MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_INVITE_WAY_WEB );
			_lbl_way			=	MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_INVITE_WAY_SP );
			GVWndTextArea.CreateFunc( new InfoWndLbl( _lbl_way, DefsCol.UI, _x_left, _y_left, MgrSystem.FS_W16, this )
									{
										PARAM				=	new GVWPTextArea(  56, MgrWnd.E_INNER_PIVOT.LEFT ),
										});
		}
		//
		RegCommand( ID_BTN_FACEBOOK, new CmdTable( FUNC_BTN_FACEBOOK )  );
		RegCommand( ID_BTN_LINE, new CmdTable( FUNC_BTN_LINE )  );
		RegCommand( ID_BTN_PRESENT, new CmdTable( FUNC_BTN_PRESENT )  );
		
	}
	
	//============================================
	//! プレゼントを受け取った
	//!ノック画面を作る
	//============================================
	protected void	OpenInviteSuccessPresent()
	{
		//親
		int		_w	=	GVWndInvitePop.CalcWidth();
		int		_h	=	GVWndInvitePop.CalcHeight();
		
		// The popup is placed at a fixed position (248, 168) and sized by GVWndInvitePop's own
		// fixed width and height.
		int		_x	=	248;
		int		_y	=	168;
		//
		MgrWnd.FindDestroy( ID_WIN_PRESENT );
		// Any earlier popup was destroyed just before, so only one window holds ID_WIN_PRESENT.
		// The new popup is modal and opens with the expand animation. Its sub-UI area spans the
		// full image size from 0,0, and it receives the pending present count in INVITE_SUCC mode.
		MgrWnd.CreateModal<GVWndInvitePop>(new InfoWnd( ID_WIN_PRESENT, _x, _y, _w, _h, this )
								{
									PARAM_SUBUI			=	new WndParamSubUI( 0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT, null, false ),
									PARAM				=	new GVCPFriendInvitePop( GVCPFriendInvitePop.E_MODE.INVITE_SUCC, MgrGVPlayer.STATUS.INVITE_PRESENT ),
									ANIME_TYPE			=	InfoWnd.E_OPEN_ANIME.EXPAND,
								  } );
		// The popup's decide press comes back under this ID and lands in
		// FUNC_WIN_INVITE_CODE_PRESENT.
		RegCommand( ID_WIN_PRESENT, new CmdTable( FUNC_WIN_INVITE_CODE_PRESENT )  );
	}	
	
	
	//ボタンを押した処理
	protected bool FUNC_BTN_FACEBOOK( int _type,object _param )
	{
		switch(_type){
		case (int)E_COMMAND_TYPE.COMMAND:
			{
				string _gate_url	=	WWW.EscapeURL("http://start.game-portal.example/GV5Function/gate.aspx",System.Text.Encoding.GetEncoding("UTF-8"));
				string _redirect_to	=	WWW.EscapeURL("https://www.facebook.com/",System.Text.Encoding.GetEncoding("UTF-8"));
				
				string		url		=	"https://www.facebook.com/dialog/feed?display=popup";
				url						+=	 "&app_id=YOUR_FACEBOOK_APP_ID";
				url						+=	 "&picture="+WWW.EscapeURL( "http://www.game-portal.example/images/web/GV5.jpg",System.Text.Encoding.GetEncoding("UTF-8") );
				// The post title is the share-code message filled with the player's invite code.
				url						+=	 "&name="+WWW.EscapeURL( MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_SHARE_CODE, MgrGVPlayer.STATUS.INVITE_CODE ),System.Text.Encoding.GetEncoding("UTF-8") );
				url						+=	 "&link="+_gate_url;
				url						+=	 "&redirect_uri="+_redirect_to;
				
				Debug.Log("URL:"+url);
				
				// Opens the Facebook feed dialog outside the game. Only the COMMAND type is
				// handled; any other type falls through to return false.
				Application.OpenURL(url);  	
				return true;
			}
		}
		return false;
	}
	
	protected bool FUNC_BTN_LINE( int _type,object _param )
	{
		switch(_type){
		case (int)E_COMMAND_TYPE.COMMAND:
			{		
				string		_gate_url		=	"http://start.game-portal.example/GV5Function/gate.aspx";
				string		url				=	"http://line.me/R/msg/text/";
				string		_share_code		=	MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_SHARE_CODE,MgrGVPlayer.STATUS.INVITE_CODE);				
				// The share message and the gate address are joined with no separator and escaped
				// together as one text segment of the LINE message path.
				url							+=	WWW.EscapeURL( _share_code+_gate_url,System.Text.Encoding.GetEncoding("UTF-8") );
				Application.OpenURL(url);  	
				return true;
			}
		}
		return false;	
	}
	protected bool FUNC_BTN_PRESENT( int _type,object _param )
	{
		switch(_type){
		case (int)E_COMMAND_TYPE.COMMAND:
			{	
				// This press only opens the popup; nothing is claimed until the popup's own decide
				// command arrives.
				OpenInviteSuccessPresent();
				return true;
			}
		}
		return false;	
	}
	
	//ノック画面
	protected bool FUNC_WIN_INVITE_CODE_PRESENT( int _type, object _param )
	{
		switch ( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// Order of steps: the popup is closed and the claim button disabled first. Then the
			// local present count is zeroed, so a rebuilt screen starts with the button disabled.
			// Then the window hides while the sync request is pending.
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WIN_PRESENT );
			WndBase _btn_present	=	MgrWnd.Find(ID_BTN_PRESENT);
			// The button may already be gone, so it is checked for null before being disabled.
			if ( _btn_present != null )
			{
				_btn_present.SetEnable( false,true );
			}
			
			
			MgrGVPlayer.STATUS.SetInvitePresent(0);
			Hide();
			// The callback is registered before sending, so the reply is routed to
			// CB_PRESENT_READY_S. No failure callback is given.
			MgrGVProtcol.RegCallBack( E_PROTO.PRESENT_SYNC,  CB_PRESENT_READY_S, null );
			MgrGVProtcol.Send( E_PROTO.PRESENT_SYNC,  new JSONPack( ) );//プレゼントの受け取り送信
			return true;
		}
		return false;
	}
	
	
	
	protected bool	CB_PRESENT_READY_S( E_PROTO _proto, object _param )
	{
		GVWndViewBase _view	=	MgrGVApp.GetView();
		// Without an active view the reply is dropped and Show is never called, which leaves this
		// window hidden.
		if ( _view == null  )
		{
			return true;
		}
		S_RECV_PRESENT_SYNC_DATA	_recv	=	_param as S_RECV_PRESENT_SYNC_DATA;
		// The present list is rebuilt from the reply and its entry count stored. The player status
		// then takes that count before the status display is notified.
		MgrGVPlayer.PRESENT_LIST.Init( _recv.GET_PRESENT() );
		MgrGVPlayer.PRESENT_LIST.SetNum( MgrGVPlayer.PRESENT_LIST.Count() );
		MgrGVPlayer.STATUS.SetPresentNum( MgrGVPlayer.PRESENT_LIST.GetNum() );
		
		GVWndPlayerStatus.NotifyUpdate();
		
		// Undoes the Hide done in FUNC_WIN_INVITE_CODE_PRESENT.
		Show();
		return true;
	}
}
