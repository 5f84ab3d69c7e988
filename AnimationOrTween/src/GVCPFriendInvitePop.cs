//=====================================================
/*!
	@file
	@brief	友達招待画面用パラメータ
	@date 	2012/07/17
*/
//=====================================================

public class GVCPFriendInvitePop {
	//--------------------------------------------
	// モード種類
	public enum E_MODE {
		/// <summary>
		/// INVITE_CODE is 0, the value an unset E_MODE takes.
		/// </summary>
		INVITE_CODE	= 0, //  招待コード入力
		INVITE_SUCC,     //  招待成功
	}
	//--------------------------------------------
	// メンバ変数

	protected E_MODE			m_eMode;		// ウィンドウ表示モード
	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPFriendInvitePop( E_MODE _mode ){
		// The mode-only form leaves m_nInviteNum at 0, so PRESENT reads 0.
		m_eMode = _mode;
	}
	/*!
		@brief	コンストラクタ
	*/
	public GVCPFriendInvitePop( E_MODE _mode , int _nInviteNum){
		// The two-argument form also stores the invite count that PRESENT returns.
		m_eMode = _mode;
		m_nInviteNum = _nInviteNum;
	}

	//--------------------------------------------
	// getter/setterまとめ
	public E_MODE	MODE	{get{return m_eMode;}}
	public int     		       PRESENT { get { return m_nInviteNum; } }   //  プレゼントキャンペーン用
	/// <summary>
	/// C# fields may be declared after their use, so this field backs PRESENT even though it
	/// appears below it.
	/// </summary>
	protected int     	       m_nInviteNum;
}
