/// <summary>
/// 交易結果ウィンドウ
/// </summary>
public class GVWPTradeResult {

	/// <summary>
	/// Purchase, sale and profit are stored exactly as passed; profit is not computed from the
	/// other two here.
	/// </summary>
	protected int				m_nTotalPurchase;
	protected int				m_nTotalSale;
	protected int				m_nProfit;

	/// <summary>
	/// The skill fields stay at 0 or false until their setters run, because the constructor takes
	/// only the three totals.
	/// </summary>
	protected int				m_nSkillID;
	protected int				m_nSkillCardID;
	protected int				m_nSkillLv;
	protected bool				m_bIsRentalOfficer;
	/// <summary>
	/// This holds its type's default until SetCompetitionPtInfo is called.
	/// </summary>
	protected S_UT_COMPETITION_POINT m_rCompetitionPointInfo;

	/// <summary>
	/// This starts as a fresh default S_INFO_UID. SetSkillOfficerUID replaces it, and
	/// SKILL_OFFICER_UID returns whichever value is currently held.
	/// </summary>
	protected S_INFO_UID		m_rUID = new S_INFO_UID();

	/// <summary>
	/// 生成
	/// </summary>
	public GVWPTradeResult(	int purchase,
							int sale,
							int profit )
	{
		m_nTotalPurchase		= purchase;
		m_nTotalSale			= sale;
		m_nProfit				= profit;
	}

	public int TOTAL_PURCHASE {
		get{ return m_nTotalPurchase; }
	}

	public int TOTAL_SALE {
		get{ return m_nTotalSale; }
	}

	public int PROFIT {
		get{ return m_nProfit; }
	}

	public int SKILL_ID {
		get{ return m_nSkillID; }
	}

	public S_INFO_UID SKILL_OFFICER_UID {
		get{ return m_rUID; }
	}

	public int SKILL_CARD_ID {
		get{ return m_nSkillCardID; }
	}

	public int SKILL_LV {
		get{ return m_nSkillLv; }
	}

	public bool IS_RENTAL_OFFICER {
		get{ return m_bIsRentalOfficer; }
	}

	public S_UT_COMPETITION_POINT COMPETITION_PT_INFO {
		get{ return m_rCompetitionPointInfo; }
	}

	public void SetSkillID( int nSkillID ) {
		m_nSkillID = nSkillID;
	}

	public void SetSkillOfficerUID( S_INFO_UID rUID ) {
		m_rUID = rUID;
	}

	public void SetSkillCardID( int nCardID ) {
		m_nSkillCardID = nCardID;
	}

	public void SetSkillLv( int nSkillLv ) {
		m_nSkillLv = nSkillLv;
	}

	public void SetIsRentalOfficer( bool bIsRentalOfficer ) {
		m_bIsRentalOfficer = bIsRentalOfficer;
	}

	public void SetCompetitionPtInfo( S_UT_COMPETITION_POINT rPointInfo ) {
		m_rCompetitionPointInfo = rPointInfo;
	}
}
