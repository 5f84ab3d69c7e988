//=====================================================
/*!
	@file
	@brief	対戦詳細画面用パラメータ
	@date	2012/10/09
*/
//=====================================================

public class GVCPMatchDetail {
	//--------------------------------------------
	// メンバ変数
	private S_UT_MATCH_TARGET		m_rUtMatch	= null;
	private int						m_nIndex	= 0;

	//--------------------------------------------
	// コンストラクタ
	public GVCPMatchDetail( S_UT_MATCH_TARGET rUtMatch, int nIndex ) {
		// Stored unchecked, so a null target or an out-of-range index is accepted here. IsActive
		// is the check to use before indexing.
		m_rUtMatch	= rUtMatch;
		m_nIndex	= nIndex;
	}

	//--------------------------------------------
	// getter/setterまとめ
	public S_UT_MATCH_TARGET		UT_MATCH	{get{return m_rUtMatch; }}
	/// <summary>
	/// IsActive rejects a null target and an INDEX at or past PLAYER_ID.Length, e.g. Length 5 with
	/// INDEX 5 gives false, and INDEX 4 gives true.
	/// </summary>
	public int						INDEX		{get{return m_nIndex;   }}

	//--------------------------------------------
	//	データが利用可能か?
	public bool	IsActive()
	{
		//	データがnullの場合
		if( m_rUtMatch == null ) return false;

		//	インデックスが上限を超えている場合
		if( m_nIndex >= m_rUtMatch.PLAYER_ID.Length ) return false;

		//	戻り値.利用可能
		return true;
	}
}
