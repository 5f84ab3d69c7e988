//=====================================================
/*!
	@file
	@brief	友達一覧画面用パラメータ
	@date	2012/07/09
*/
//=====================================================
public class GVCPFriendList {
	//--------------------------------------------
	// モード種類
	public enum E_MODE {
		/// <summary>
		/// FRIEND_LIST is 0, the value an unset E_MODE takes.
		/// </summary>
		FRIEND_LIST = 0, // 友達リスト
		SEARCH_RESULT,   // 検索結果
		INVITE_LIST,     // 招待リスト
		MATCH_HISTORY,		// 対戦履歴
		BLOCK_LIST,		     // ブロックリスト
	}
	//--------------------------------------------
	// メンバ変数

	protected E_MODE			m_eMode;		// ウィンドウ表示モード
	/// <summary>
	/// Untyped payload whose meaning depends on the mode, so the reader must cast it. It is null
	/// when the mode-only constructor ran.
	/// </summary>
	protected object							m_Param;
	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPFriendList( E_MODE _mode ){
		m_eMode = _mode;
	}
	/*!
		@brief	コンストラクタ
	*/
	public GVCPFriendList( E_MODE _mode , object _param){
		m_eMode = _mode;
		// The payload is stored unchecked and can only be read afterwards.
		m_Param = _param;
	}

	//--------------------------------------------
	// getter/setterまとめ
	public E_MODE	MODE	{get{return m_eMode;}}
	public object					PARAM	{get{return m_Param;}}
}
