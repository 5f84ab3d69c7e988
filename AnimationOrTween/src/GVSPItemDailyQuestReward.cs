/*
 * List entry for one daily quest reward: its reward ID, order, clear count and a layer-button
 * flag.
 */
using UnityEngine;


/*
	デイリークエスト報酬アイテム
*/
public class GVSPItemDailyQuestReward : SelParamItemBase
{
	private int m_nRewardID;
	private int m_nOrder;
	private int m_nClearCnt;
	
	//ボタン制御フラグ
	protected bool m_bMakeLayerBtn = false;
	
	// コンストラクタ
	public GVSPItemDailyQuestReward( int nID, int nOrder, int nClearCnt, bool bMakeLayerBtn = false )
	:base(nID)
	{
		//空フラグの時は参照しない
		if (nID == 0) {
			// An ID of 0 marks an empty slot: the base still gets 0, but the order, clear count
			// and layer-button flag keep their defaults of 0 and false.
			return;
		}
		
		m_nRewardID	= nID;
		m_nOrder	= nOrder;
		m_nClearCnt	= nClearCnt;
		m_bMakeLayerBtn = bMakeLayerBtn;
	}

	public int REWARD_ID { get { return m_nRewardID; } }
	public int ORDER { get { return m_nOrder; } }
	public int CLEAR_CNT { get { return m_nClearCnt; } }
	public bool MAKELAYER { get { return m_bMakeLayerBtn; } }
}
