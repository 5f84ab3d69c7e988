//=====================================================
/*!
	@brief	イベントランキング報酬ポップアップ用
	@date	2012/08/30
*/
//=====================================================

public class GVCPEventRankingReward {
	//--------------------------------------------
	// 報酬ID
	private int		m_nRewardID = 0;
	// 遷移先の種類
	E_EVENT_ACTION	m_eAction = E_EVENT_ACTION.REWARD;

	//--------------------------------------------
	/*!
		@brief	コンストラクタ
	*/
	public GVCPEventRankingReward( E_EVENT_ACTION _action, int _reward_id ){
		// This is the only constructor, so the field initializers (0 and REWARD) are always
		// replaced. Both values are read-only afterwards, so a different action or reward needs a
		// new instance.
		m_eAction	= _action;
		m_nRewardID	= _reward_id;
	}

	//--------------------------------------------
	public E_EVENT_ACTION		ACTION		{get{return m_eAction;}}
	public int					REWARD_ID	{get{return m_nRewardID;}}
}
