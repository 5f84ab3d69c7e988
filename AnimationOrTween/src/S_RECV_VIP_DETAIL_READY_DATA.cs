/// <summary>
/// VIP詳細情報準備受信データ
/// </summary>
public class S_RECV_VIP_DETAIL_READY_DATA : JSONPack {
	
	/// <summary>
	/// LEVEL_COST through TOTAL_FEE and the VIP_TRIAL_ fields belong to no getter and are read
	/// directly.
	/// </summary>
	public int[] LEVEL_COST;
	public int[] COMPLETE_FLAGS;
	public int[] RECEIVE_FLAGS;
	public int TOTAL_FEE;
	public int[] LEVEL_FLAG;
	public int[] VIP_REWARD_LEVEL;
	public int[] VIP_REWARD_TYPE;
	public int[] VIP_REWARD_ITEM_ID;
	public int[] VIP_REWARD_NUM;
	public int VIP_TRIAL_LEVEL;
	public string VIP_TRIAL_VALID_DATE;
	
	

	public S_RECV_VIP_DETAIL_READY_DATA () {
	}

	/// <summary>
	/// Gathers only the four VIP_REWARD_ arrays into a new S_UT_VIP_REWARD, with the prefix dropped
	/// and no length check between them.
	/// </summary>
	public S_UT_VIP_REWARD GET_VIP_REWARD () {

		return new S_UT_VIP_REWARD () {
			LEVEL = this.VIP_REWARD_LEVEL, 
			TYPE = this.VIP_REWARD_TYPE, 
			ITEM_ID = this.VIP_REWARD_ITEM_ID, 
			NUM = this.VIP_REWARD_NUM, 
		};
	}
}
