/// <summary>
/// Carries either a title ID or an exploration point type with a flag, depending on which
/// constructor ran. Fields that constructor skips keep their defaults: 0, false, or the enum's zero
/// value.
/// </summary>
public class GVCPExcursionTitleInfo {
	//--------------------------------------------
	// 称号ID
	private int							m_nTitleID = 0;
	// 探索ポイント率
	private E_EXCURSION_EXP_TYPE		m_eType;
	// 楽天かどうか
	private bool						m_bRakuten = false;

	//--------------------------------------------
	public GVCPExcursionTitleInfo( int nTitleID ) {
		m_nTitleID	= nTitleID;
	}
	public GVCPExcursionTitleInfo( E_EXCURSION_EXP_TYPE eType, bool bRakuten = false ) {
		m_eType		= eType;
		m_bRakuten	= bRakuten;
	}

	public int					TITLE_ID	{ get { return m_nTitleID; } }
	public E_EXCURSION_EXP_TYPE	TYPE		{ get { return m_eType; } }
	public bool					RAKUTEN		{ get { return m_bRakuten; } }
}
