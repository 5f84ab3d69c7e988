/*
	フレンド招待
*/
public class GVSPItemBeginnerInviteSupport : SelParamItemBase 
{
	private int m_nID = 0;
	private string m_strName = string.Empty;
	private int m_nLevel = 0;
	private int m_nOnlineTime = 0;
	private E_FRIEND_STATUS m_eStatus = E_FRIEND_STATUS.INVALID;

	/// <summary>
	/// ID-only form: only the base receives nID, so ID returns 0, NAME is empty, LEVEL and
	/// ONLINE_TIME are 0 and STATUS stays E_FRIEND_STATUS.INVALID.
	/// </summary>
	public GVSPItemBeginnerInviteSupport( int nID ):base( nID )
	{
	}

	/// <summary>
	/// Full form: nID goes to the base and is also kept for ID, alongside the player's name, level,
	/// online time and status.
	/// </summary>
	public GVSPItemBeginnerInviteSupport( int nID, string strName, int nLevel, int nOnlineTime, E_FRIEND_STATUS eStatus ):base( nID )
	{
		m_nID = nID;
		m_strName = strName;
		m_nLevel = nLevel;
		m_nOnlineTime = nOnlineTime;
		m_eStatus = eStatus;
	}

	public int ID { get{ return m_nID; } }
	public string NAME { get{ return m_strName; } }
	public int LEVEL { get{ return m_nLevel; } }
	public int ONLINE_TIME { get{ return m_nOnlineTime; } }
	public E_FRIEND_STATUS STATUS { get{ return m_eStatus; } }
}
