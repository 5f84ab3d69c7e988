/// <summary>
/// Two button payloads, one for block requests and one for friend requests. Each constructor stores
/// a target id, a name and a request kind, which are read back through get-only properties. The
/// empty-string initializer on the name is replaced by the constructor argument.
/// </summary>
public class GVTPBlockBtn
{
	public GVTPBlockBtn( int _nTarget, string _strName, E_BLOCK_REQUEST_TYPE _eType )
	{
		m_nTargetID = _nTarget;
		m_strName = _strName;
		m_eType = _eType;
	}
	
	private int						m_nTargetID;
	private E_BLOCK_REQUEST_TYPE	m_eType;
	private string					m_strName = string.Empty;
	
	public int 						TARGET{ get{ return m_nTargetID;}}
	public string 					NAME{ get{ return m_strName; }}
	public E_BLOCK_REQUEST_TYPE		TYPE{ get{ return m_eType; }}
}

public class GVTPFriendBtn
{
	public GVTPFriendBtn( E_FRIEND_REQUEST _eRequest, int _nTarget, string _strName )
	{
		m_eRequest = _eRequest;
		m_nTargetID = _nTarget;
		m_strName = _strName;
	}
	
	private E_FRIEND_REQUEST	m_eRequest;
	private int					m_nTargetID;
	private string				m_strName = string.Empty;
	
	public E_FRIEND_REQUEST			REQUEST{ get{ return m_eRequest;}}
	public int 						TARGET{ get{ return m_nTargetID;}}
	public string 					NAME{ get{ return m_strName; }}
}
