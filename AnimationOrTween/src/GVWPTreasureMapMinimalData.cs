/// <summary>
/// 財宝情報ウィンドウ パラメータ(地図詳細とロード用)
/// </summary>
public class GVWPTreasureMapMinimalData {

	/// <summary>
	/// Both values are fixed by the constructor; GVWPTreasureMapDetail fills them from the source
	/// item's ID and TREASURE_KIND.
	/// </summary>
	private int				m_nID;
	private int				m_nTreausreKind;

	//! コンストラクタ
	public GVWPTreasureMapMinimalData(	int						nID,
										int						nTreasureKind )
	{
		m_nID					= nID;
		m_nTreausreKind			= nTreasureKind;
	}

	public int MAP_ID {
		get{ return m_nID; }
	}

	public int TREASURE_KIND {
		get{ return m_nTreausreKind; }
	}
}
