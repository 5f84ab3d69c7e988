//=====================================================
/*!
	@brief	ギルドボスランキング報酬ポップアップ用
	@date	2013/08/04
*/
//=====================================================
public class GVCPGuildBossRankingReward {
	//--------------------------------------------
	// 順位
	protected int								m_nRank		= 0;
	// 遷移先の種類
	protected GVWndGuildBossRank.E_TRAN			m_eTran		= GVWndGuildBossRank.E_TRAN.YESTERDAY;


	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPGuildBossRankingReward( GVWndGuildBossRank.E_TRAN eTran, int nRank ){
		// This is the only constructor, so the initializers (rank 0, YESTERDAY) are always
		// replaced.
		m_eTran	= eTran;
		m_nRank	= nRank;
	}

	//--------------------------------------------
	public GVWndGuildBossRank.E_TRAN	TRAN		{get{return m_eTran;}}
	/// <summary>
	/// Rank and transition are read-only once constructed.
	/// </summary>
	public int							RANK		{get{return m_nRank;}}
}
