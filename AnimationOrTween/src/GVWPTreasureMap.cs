/// <summary>
/// 宝の地図ウィンドウ(初期画面用)
/// </summary>
public class GVWPTreasureMap {

	/// <summary>
	/// 表示モード
	/// </summary>
	public enum E_MODE {
		/// <summary>
		/// The numbering differs from GVWPTreasureMapDetail.E_MODE: here SALVAGE is 1, while there
		/// it is 0, so casting an int between the two shifts the meaning.
		/// </summary>
		NONE = 0,
		SALVAGE,
		TREASURE_MAP,
		ORGANIZE,
	}

	private int					m_nID;
	private byte				m_nLatestFlag;
	private E_MODE				m_eMode;
	/// <summary>
	/// This is null unless the detail-taking constructor or the TREASURE_DETAIL setter supplies a
	/// value.
	/// </summary>
	private GVWPTreasureMapDetail m_rTreasureMapParam = null;

	//! コンストラクタ
	public GVWPTreasureMap(	GVSPItemTreasureMap		rParam  )
	{
		// This constructor leaves the display mode at its 0 value, NONE, and TREASURE_DETAIL at
		// null.
		m_nID					= rParam.ID;
		m_nLatestFlag			= rParam.LATEST_FLAG;
	}
 
	public GVWPTreasureMap(GVSPItemTreasureMap rParam, E_MODE _eMode)
	{
		m_nID					= rParam.ID;
		m_nLatestFlag			= rParam.LATEST_FLAG;
		m_eMode					= _eMode;
	}

	public GVWPTreasureMap(int _nID, E_MODE _eMode)
	{
		m_nID					= _nID;
		// Constructors that take a raw ID have no source flag, so LATEST_FLAG is set to 1; it can
		// still be written afterwards.
		m_nLatestFlag			= 1;
		m_eMode					= _eMode;
	}

	public GVWPTreasureMap(GVWPTreasureMapDetail rOrganizeTreasureMapDetail, int _nID, E_MODE _eMode)
	{
		m_rTreasureMapParam     = rOrganizeTreasureMapDetail;
		m_nID					= _nID;
		m_nLatestFlag           = 1;
		m_eMode					= _eMode;
	}

	public int MAP_ID {
		get{ return m_nID; }
	}

	public byte LATEST_FLAG {
		get{ return m_nLatestFlag; }
		set{ m_nLatestFlag = value; } 
	}

	public E_MODE DISP_MODE {
		get{ return m_eMode; }
	}


	public GVWPTreasureMapDetail TREASURE_DETAIL {
		get{ return m_rTreasureMapParam; }
		set{ m_rTreasureMapParam = value;}
	}
}
