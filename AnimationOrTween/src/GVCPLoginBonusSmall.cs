//=====================================================
/*!
	@file
	@brief	ログインボーナス用パラメータ
	@date 	2011/12/16
*/
//=====================================================
public class GVCPLoginBonusSmall {
	//--------------------------------------------
	// メンバ変数
	private S_FIX_LOGIN_BONUS	m_rBonus;
	private bool	m_bIsSpecial;
	private int		m_nIndex;
	/// <summary>
	/// This is the only constructor, so the false initializer is always replaced by the argument.
	/// </summary>
	private bool	m_bIsCheck = false;
	//--------------------------------------------
	// コンストラクタ
	public GVCPLoginBonusSmall( S_FIX_LOGIN_BONUS rBonus, bool bIsSpecial, int nIndex, bool bIsCheck ){
		// All four values are stored unchecked and are read-only afterwards. The index is not
		// compared with the bonus data.
		m_rBonus = rBonus;
		m_bIsSpecial = bIsSpecial;
		m_nIndex = nIndex;
		m_bIsCheck = bIsCheck;
	}
	//--------------------------------------------
	// getter/setterまとめ
	public S_FIX_LOGIN_BONUS	FIX_BONUS{get{return m_rBonus;}}
	public bool	SP_BONUS{get{return m_bIsSpecial;}}
	public int	INDEX{get{return m_nIndex;}}
	/// <summary>
	/// CHECK returns the flag passed at construction.
	/// </summary>
	public bool	CHECK{get{return m_bIsCheck;}}
}
