/*
 * Shows a fixed-size modal popup (464 × 366) with a title, a horizontal rule, an explanatory text
 * area and one decide button. The popup handles nothing itself: its decide press is re-posted as a
 * COMMAND under the popup's own ID. The invite-info and invite-code screens create it with
 * ID_WIN_PRESENT and register their handler for that ID.
 */
using UnityEngine;

public class GVWndInvitePop : WndBase 
{
	#region フィールド
	public enum E_COM
	{
		INVALID = 22,	// 未コマンド	注）ウィンドウ定義で必ず最初に配置してください
		CLOSE,			// [リストを閉じる]ボタンを押して、画面を終了したことを通知する
	};
	
	// ボタンのID
	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
	#endregion
	
	#region メインループ
	public GVWndInvitePop()
	{
	}
	
	public void Start()
	{ 
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}
	#endregion

	#region オーバーライド
	public override void OnCreate()
	{
		//タイトル
		{
			int				_cx		=	225;//ウィンドウの中央	
			int		_cy		=	33;
			string			_str	=	MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_POP_TITLE	);
			InfoWndLbl		_lllbl	=	new InfoWndLbl( _str, DefsCol.UI, _cx, _cy, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
			MgrWnd.CreateLbl( _lllbl  );
		}
		//横線
		{
			int				_x		=	64				;
			int				_y		=	72				;
			// This overload takes no window ID; the rule spans x 64 to 388 (64 + 324).
			InfoWnd			_param	=	new InfoWnd( _x, _y, 324, 10, this );
			GVWndHLine.CreateFunc( _param );
		}

		//説明
		{
			string 	_text	=	MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_INVITE_SERVICE );
			int		_x	=	64;
			int		_y	=	96+32;
			GVWndTextArea.CreateFunc( new InfoWndLbl( _text, DefsCol.UI, _x, _y, MgrSystem.FS_W18, this )
									{
										PARAM				=	new GVWPTextArea(  16, MgrWnd.E_INNER_PIVOT.LEFT ),
									  } );
		}

		//決定ボタン
		{
			int			_x		=	156			;
			int			_y		=	288			;
			InfoWnd		_param	=	new InfoWnd( ID_BTN_DECIDE, _x, _y, 0, 0, this );
			string		_lbl	=	MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION );
			_param.PARAM		=	new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _lbl );
			GVWndComBtn.CreateFunc( _param );
		}

		// 各処理を関連付ける
		RegCommand( ID_BTN_DECIDE, new CmdTable( FUNC_BTN_DECIDE ) );
		
		base.OnCreate();	
	}
	
	//----------
	//! @brief	ウィンドウの横幅を計算する（通常はパーツの横幅に１足る＋３した横幅になる）
	//!	@return	計算後の横幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//!			
	//----------
	public static	int	CalcWidth()
	{
		return 	464;
	}
	//----------
	//! @brief	ウィンドウの縦幅を計算する
	//!	@note	制御文字による文字列の改行等も考慮して計算する。
	//!	@return	計算後の縦幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//----------

	public static int	CalcHeight()
	{
		return 	366;
	}
	#endregion
	#region 関数
	//----------------------------------------------------------
	protected	bool	FUNC_BTN_DECIDE( int _type,object _param )
	{
		switch(_type){
		case	(int)E_COMMAND_TYPE.COMMAND:
			{
				// Re-posting under ID turns a press on the inner button into a command of the
				// popup as a whole, passing the original parameter along. The opener's handler
				// then destroys the popup.
				PostCommand( ID, (int)E_COMMAND_TYPE.COMMAND, _param );
				return	true;
			}
		}
		return	false;	
	}
	//----------
	#endregion
}
