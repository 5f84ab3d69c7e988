//=====================================================
/*!
	@file
	@brief	ギルドメンバーリスト画面用パラメータ
*/
//=====================================================
public class GVCPGuildMemberList {
	//--------------------------------------------
	// モード種類
	public enum E_MODE {
		MEMBER_LIST = 0, 	// メンバーリスト
		RANKING,			// ランキング
		OTHER_MEMBER_LIST,	// 他ギルドメンバーリスト
		SUBLEADER,			// サブリーダー選出
	}
	//--------------------------------------------
	// メンバ変数
	protected E_MODE							m_eMode;
	/// <summary>
	/// At most one of the two payloads is set, chosen by which constructor ran; the other stays
	/// null.
	/// </summary>
	protected S_UT_GUILD_LAPIS_HISTORY			m_rParam	= null;
	protected S_UT_GUILD_INFO					m_rParam2	= null;

	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPGuildMemberList( E_MODE _mode ){
		// The mode-only form leaves both PARAM and PARAM2 null.
		m_eMode = _mode;
	}
	/*!
		@brief	コンストラクタ
	*/
	public GVCPGuildMemberList( E_MODE _mode, S_UT_GUILD_LAPIS_HISTORY _rParam ){
		m_eMode		= _mode;
		// A literal null as the second argument matches both typed overloads and does not compile
		// without a cast.
		m_rParam	= _rParam;
	}
	/*!
		@brief	コンストラクタ
	*/
	public GVCPGuildMemberList( E_MODE _mode, S_UT_GUILD_INFO _rParam ){
		m_eMode		= _mode;
		// This form fills only PARAM2, so PARAM stays null.
		m_rParam2	= _rParam;
	}

	//--------------------------------------------
	// getter/setterまとめ
	public E_MODE							MODE	{get{return m_eMode;}}
	public S_UT_GUILD_LAPIS_HISTORY			PARAM	{get{return m_rParam;}}
	public S_UT_GUILD_INFO					PARAM2	{get{return m_rParam2;}}
}
