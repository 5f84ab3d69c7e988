//=====================================================
/*!
	@brief	ログインボーナスパラメータ
	@file
	@date	2013/01/02
*/
//=====================================================
public class GVCPLoginBonus {
	//--------------------------------------------
	// メンバ変数
	private E_SYS_LOGIN_BONUS	m_eType;
	private int					m_nIndex;
	/// <summary>
	/// The bonus object is kept as given and returned unchanged by FIX_BONUS.
	/// </summary>
	private S_FIX_LOGIN_BONUS	m_rBonus;

	//--------------------------------------------
	// コンストラクタ
	public GVCPLoginBonus( E_SYS_LOGIN_BONUS eType, int nIndex, S_FIX_LOGIN_BONUS rBonus ){
		// All three values are stored unchecked and are read-only afterwards.
		m_eType = eType;
		m_nIndex = nIndex;
		m_rBonus = rBonus;
	}
	//--------------------------------------------
	// getter/setterまとめ
	public E_SYS_LOGIN_BONUS	BONUS_TYPE	{get{return m_eType;}}
	/// <summary>
	/// INDEX is not checked against any bonus list here.
	/// </summary>
	public int					INDEX		{get{return m_nIndex;}}
	public S_FIX_LOGIN_BONUS	FIX_BONUS	{get{return m_rBonus;}}
}
