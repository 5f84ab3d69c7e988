/// <summary>
/// Pairs a status kind and its value with a display base value.
/// </summary>
public class GVCPFleetPower {
	//--------------------------------------------
	// ステータス種類
	E_OFFICER_POW_KIND			m_eKind;
	// ステータス値
	private int					m_nPower;
	// 表示標準戦力値
	private int					m_nBasePower;

	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPFleetPower( E_OFFICER_POW_KIND eKind, int nPower, int nBasePow = 0 ) {
		m_eKind			= eKind;
		m_nPower		= nPower;
		// A base of 0 means "not given" and falls back to the power, e.g. (kind, 1200) gives
		// BASE_POWER 1200. An explicit base of 0 therefore cannot be stored.
		m_nBasePower	= ( nBasePow == 0 ) ? nPower : nBasePow;
	}

	//--------------------------------------------
	public E_OFFICER_POW_KIND	KIND		{ get { return m_eKind; } }
	public int					POWER		{ get { return m_nPower; } }
	public int					BASE_POWER	{ get { return m_nBasePower; } }
}
