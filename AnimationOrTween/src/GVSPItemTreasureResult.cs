using UnityEngine;


/// <summary>
/// [GV]パラメータ [GV-TreasureResult]
/// </summary>
public class GVSPItemTreasureResult : SelParamItemBase
{
	/// <summary>
	/// Null for padding cells, so item views must allow a null reward.
	/// </summary>
	private S_INFO_REWARD m_rReward;			// 報酬

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSPItemTreasureResult(int _nIndex,S_INFO_REWARD rReward) :base(_nIndex){
		m_rReward = rReward;
	}

	/// <summary> 報酬 </summary>
	public	S_INFO_REWARD		REWARD { get{return m_rReward;} }
}
