/// <summary>
/// 財宝情報ウィンドウ パラメータ(初期画面用)
/// </summary>
public class GVWPTreasureMapDetail : GVWPTreasureMapMinimalData {

	/// <summary>
	/// 表示モード
	/// </summary>
	public enum E_MODE {
		/// <summary>
		/// SALVAGE is 0, TREASURE_MAP is 1 and ORGANIZE is 2; the first constructor casts
		/// rParam.DISP_MODE directly onto these numbers.
		/// </summary>
		SALVAGE = 0,
		TREASURE_MAP,
		ORGANIZE,
	}

	private int				 m_nGrade;
	private int				 m_nSeaMapID;
	private int				 m_nTreasurePointID;
	private int				 m_nStatus;
	/// <summary>
	/// These five treasure slot IDs are copied one-to-one from TREASURE_ID1 through TREASURE_ID5 of
	/// the source item.
	/// </summary>
	private int				 m_nTreausreID1;
	private int				 m_nTreausreID2;
	private int				 m_nTreausreID3;
	private int				 m_nTreausreID4;
	private int				 m_nTreausreID5;
	private byte			 m_nLatestFlag;
	private int				 m_nQuestID;
	private E_MODE				m_eMode;

	//! コンストラクタ
	public GVWPTreasureMapDetail(	GVSPItemTreasureMap		rParam  ) : 
		base( rParam.ID, rParam.TREASURE_KIND )
	{
		// The base constructor stores ID and TREASURE_KIND, which MAP_ID and TREASURE_KIND return;
		// everything else is copied field by field here.
		m_nGrade				= rParam.GRADE;
		m_nSeaMapID				= rParam.SEA_MAP_ID;
		m_nTreasurePointID		= rParam.TREASURE_POINT_ID;
		m_nStatus				= rParam.STATUS;
		m_nTreausreID1			= rParam.TREASURE_ID1;
		m_nTreausreID2			= rParam.TREASURE_ID2;
		m_nTreausreID3			= rParam.TREASURE_ID3;
		m_nTreausreID4			= rParam.TREASURE_ID4;
		m_nTreausreID5			= rParam.TREASURE_ID5;
		m_nLatestFlag			= rParam.LATEST_FLAG;
		m_nQuestID				= rParam.QUEST_ID;
		// There is no range check: a DISP_MODE of 1 gives TREASURE_MAP, and a value such as 5 is
		// kept as an unnamed E_MODE.
		m_eMode					= (E_MODE)rParam.DISP_MODE;
	}
 
	public GVWPTreasureMapDetail(GVSPItemTreasureMap rParam, E_MODE _eMode)
		: base(rParam.ID, rParam.TREASURE_KIND)
	{
		m_nGrade				= rParam.GRADE;
		m_nSeaMapID				= rParam.SEA_MAP_ID;
		m_nTreasurePointID		= rParam.TREASURE_POINT_ID;
		m_nStatus				= rParam.STATUS;
		m_nTreausreID1			= rParam.TREASURE_ID1;
		m_nTreausreID2			= rParam.TREASURE_ID2;
		m_nTreausreID3			= rParam.TREASURE_ID3;
		m_nTreausreID4			= rParam.TREASURE_ID4;
		m_nTreausreID5			= rParam.TREASURE_ID5;
		m_nLatestFlag			= rParam.LATEST_FLAG;
		m_nQuestID				= rParam.QUEST_ID;
		// This is the same copy as above, except that the caller's mode replaces the item's
		// DISP_MODE.
		m_eMode					= _eMode;
	}

	public int GRADE {
		get{ return m_nGrade; }
	}

	public int SEA_MAP_ID {
		get{ return m_nSeaMapID; }
	}

	public int TREASURE_POINT_ID {
		get{ return m_nTreasurePointID; }
	}

	public int STATUS {
		get{ return m_nStatus; }
	}

	public int TREASURE_ID1 {
		get{ return m_nTreausreID1; }
	}

	public int TREASURE_ID2 {
		get{ return m_nTreausreID2; }
	}

	public int TREASURE_ID3 {
		get{ return m_nTreausreID3; }
	}

	public int TREASURE_ID4 {
		get{ return m_nTreausreID4; }
	}

	public int TREASURE_ID5 {
		get{ return m_nTreausreID5; }
	}

	/// <summary>
	/// This is read-only here, unlike LATEST_FLAG on GVWPTreasureMap.
	/// </summary>
	public byte LATEST_FLAG {
		get{ return m_nLatestFlag; }
	}

	public int QUEST_ID {
		get{ return m_nQuestID; }
	}

	public E_MODE DISP_MODE {
		get{ return m_eMode; }
	}
  
	public void SetStatus( int _nStatus )
	{
		// Negative values are ignored, so SetStatus(-1) keeps the previous status, while 0 or more
		// overwrites it. STATUS is the only value that can change after construction.
		if ( _nStatus < 0 ) {
			return;
		}
		m_nStatus = _nStatus;
	}
}
