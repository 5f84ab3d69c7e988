/*
	ギルド承認アイテム
*/
public class GVSPItemGuildApproval : SelParamItemBase 
{
	public enum E_APPROVAL_TYPE
	{
		INVALID = 0,	// 無効
		REQUEST = 1,	// ギルドへの招待
		OFFER = 2,		// プレイヤーへの招待
		/// <summary>
		/// INVITE takes the value 3 by following OFFER.
		/// </summary>
		INVITE,			// リーダーから申請メンバーへの招待
	}

	/// <summary>
	/// Which ID gets filled depends on the setter: SetOfferData writes the guild ID, while
	/// SetRequestData and SetInviteData write the player ID.
	/// </summary>
	private int m_nPlayerID = 0;
	private int m_nGuildID = 0;
	private string m_strName = string.Empty;
	private byte m_nLevel = 0;
	/// <summary>
	/// Stays INVALID until one of the three setters runs; each setter sets the matching type, so
	/// APPROVAL shows which ID was filled.
	/// </summary>
	private E_APPROVAL_TYPE m_eApproval = E_APPROVAL_TYPE.INVALID;


	// コンストラクタ
	public GVSPItemGuildApproval( int _nIndex ) : base( _nIndex )
	{

	}

	public int PLAYER_ID { get{ return m_nPlayerID; } }
	public int GUILD_ID { get{ return m_nGuildID; } }
	public string NAME { get{ return m_strName; } }
	public byte LEVEL { get{ return m_nLevel; } }
	public E_APPROVAL_TYPE APPROVAL { get{ return m_eApproval; } }

	// Set
	public void SetOfferData( int _nID, string _strName, byte _nLv )
	{
		m_nGuildID = _nID;
		m_strName = _strName;
		m_nLevel = _nLv;
		m_eApproval = E_APPROVAL_TYPE.OFFER;
	}
	public void SetRequestData( int _nID, string _strName, byte _nLv )
	{
		m_nPlayerID = _nID;
		m_strName = _strName;
		m_nLevel = _nLv;
		m_eApproval = E_APPROVAL_TYPE.REQUEST;
	}
	public void SetInviteData( int _nID, string _strName, byte _nLv )
	{
		m_nPlayerID = _nID;
		m_strName = _strName;
		m_nLevel = _nLv;
		m_eApproval = E_APPROVAL_TYPE.INVITE;
	}
}
