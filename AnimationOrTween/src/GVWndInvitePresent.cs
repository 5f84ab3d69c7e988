/*
 * Shows the invite-present explanation screen. OnCreate first swaps the footer's guide text, then
 * adds one text area through OpenInvitePresent, then calls base.OnCreate. No commands are
 * registered, so the window has no buttons of its own to handle.
 */
using UnityEngine;

public class GVWndInvitePresent : WndBase
{
	//===============================================
	// ①：メンバ変数
	//===============================================
	private int	ID_BTN_FACEBOOK	=	MgrWnd.GetNewWindowID();
	private int	ID_BTN_LINE			=	MgrWnd.GetNewWindowID();


	//----------
	/// コンストラクタ
	//----------
	public GVWndInvitePresent()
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
		// フッターを切り替える
		GVWndFooter	_footer	=	MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
		// The footer must already exist, because the as-cast result is used directly.
		_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_FOOTER_MSG2 ) );
		
		
		OpenInvitePresent();
		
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
		return	696;
	}
	//----------
	//! @brief	ウィンドウの縦幅を計算する
	//!	@note	制御文字による文字列の改行等も考慮して計算する。
	//!	@return	計算後の縦幅分のドット数（制御文字によるウィンドウ表示の縦方向等倍数は含まない）
	//----------
	public static int	CalcHeight()
	{
		return	344;
	}
	
	//========================================================================================
	// ②：関数
	//========================================================================================
	protected void OpenInvitePresent()
	{
		//説明
		{
			string _text	=	MgrGVFix.GetMes( E_SYS_MES.Tc_Msg_MSG_FRIEND_INVITE_INVITE_PRESENT );
			// The text area starts at (64, 48) with a left pivot.
			int	_x	=	24+20+20;
			int	_y	=	24+24;
			GVWndTextArea.CreateFunc( new InfoWndLbl( _text, DefsCol.UI, _x, _y, MgrSystem.FS_W18, this )
									{
										PARAM				=	new GVWPTextArea(  32, MgrWnd.E_INNER_PIVOT.LEFT ),
									  } );
		}
	}
}
