/// <summary>
/// 大海戦の出撃設定（相手のプレイヤーIDと、使うドライブポイント・アイテム）
/// </summary>
public class S_INFO_COMPETITION_PVP_USE_POINT
{
	private int m_nTargetID;
	private int m_nUsePoint;
	private int m_nUseItem;

	/// <summary>
	/// Stores the three arguments as given, without checks; the fields have no setters, so the
	/// values stay fixed after construction.
	/// </summary>
	public S_INFO_COMPETITION_PVP_USE_POINT( int nTargetID, int nUsePoint, int nUseItem )
	{
		m_nTargetID	= nTargetID;
		m_nUsePoint	= nUsePoint;
		m_nUseItem	= nUseItem;
	}

	public int TARGET_ID	{ get { return m_nTargetID; } }
	public int USE_POINT	{ get { return m_nUsePoint; } }
	public int USE_ITEM		{ get { return m_nUseItem; } }
}
