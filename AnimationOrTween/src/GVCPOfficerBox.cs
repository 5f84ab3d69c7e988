//=====================================================
/*!
	@file
	@brief	オフィサーボックス用パラメータ
*/
//=====================================================

public class GVCPOfficerBox {
	// 変数
	protected S_INFO_UID						m_rUID = new S_INFO_UID();			// プレイヤーカードUID
	/// <summary>
	/// Level, card ID, count, new flag, skill and exp stay at their defaults until one of the Set
	/// methods below fills them.
	/// </summary>
	protected int								m_nLV;								// プレイヤーカードレベル
	protected int								m_nCardID;							// プレイヤーカードID
	protected int								m_nNum;								// 所持数
	protected bool								m_bNew;								// Newフラグ
	protected int								m_nSkillID;							// スキルID
	protected int								m_nAddExp;	// 獲得経験値値
	/// <summary>
	/// Public field read by KIND; no method in this class assigns it.
	/// </summary>
	public E_OFFICER_POW_KIND					m_eRentalKind;						//	レンタルtypeType
	/// <summary>
	/// Button ID mapped to its label, filled only through AddButton.
	/// </summary>
	protected System.Collections.Generic.Dictionary<int, string>	m_arButtons = new System.Collections.Generic.Dictionary<int, string>();
	protected GVChildOfficerBox.E_SHAPE			m_eShape;							//	カード形状

	// コンストラクタ
	public GVCPOfficerBox( GVChildOfficerBox.E_SHAPE _shape )
	{
		// Only the shape is set here. The card data comes from whichever Set method the caller
		// uses, and each fills a different subset of fields.
		m_eShape = _shape;
	}

	// getter/setterまとめ
	public S_INFO_UID UID							{get{return m_rUID;}set{m_rUID = value;}}
	public int LV									{get{return m_nLV;}set{m_nLV = value;}}
	public int CARD_ID								{get{return m_nCardID;}set{m_nCardID = value;}}
	public int NUM									{get{return m_nNum;}}
	public bool NEW									{get{return m_bNew;}}
	public int SKILL_ID								{get{return m_nSkillID;}}
	public int ADD_EXP								{get{return m_nAddExp;}}
	public E_OFFICER_POW_KIND KIND					{get{return m_eRentalKind;}}
	/// <summary>
	/// Returns the live dictionary, so callers can change the buttons directly.
	/// </summary>
	public System.Collections.Generic.Dictionary<int, string> BUTTONS{get{return m_arButtons;}}
	public GVChildOfficerBox.E_SHAPE SHAPE			{get{return m_eShape;}}
	
	public void SetCardData( S_INFO_CARD rCard ){
		// Copies UID, level and ID from the card, leaving count, new flag, skill and exp
		// untouched.
		m_rUID = rCard.UID;
		m_nLV = rCard.LV;
		m_nCardID = rCard.ID;
	}
	public void SetCommissionInfo( S_INFO_UID rUID, int nLevel, int nCardID, int nAddExp = 0 )
	{
		// nAddExp defaults to 0 when omitted, so ADD_EXP reads 0.
		m_rUID		= rUID;
		m_nLV		= nLevel;
		m_nCardID	= nCardID;
		m_nAddExp	= nAddExp;
	}
	public void SetAlbumInfo( int nCardID, int nNum )
	{
		// The album form sets only card ID and count, keeping any UID or level set earlier.
		m_nCardID	= nCardID;
		m_nNum		= nNum;
	}
	public void SetScoutInfo( int nCardID, int nLv, bool bNew )
	{
		// The scout form sets card ID, level and new flag.
		m_nCardID	= nCardID;
		m_nLV		= nLv;
		m_bNew		= bNew;
	}
	public void SetSkillID( int nSkillID )
	{
		m_nSkillID	= nSkillID;
	}

	public void AddButton( int nButtonID, string strMsg )
	{
		// Dictionary.Add throws on a repeated button ID, so each ID may be added once.
		m_arButtons.Add( nButtonID, strMsg );
	}
}
