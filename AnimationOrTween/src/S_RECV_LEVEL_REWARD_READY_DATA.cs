/// <summary>
/// Carries a level-reward reply, and GET_LEVEL_REWARD passes only the type, item and count arrays
/// on, leaving LEVEL_REWARD_RECV_FLAG, RECV_LEVEL and REWARD_NUM here.
/// </summary>
public class S_RECV_LEVEL_REWARD_READY_DATA : JSONPack
{
	public int[] LEVEL_REWARD_RECV_FLAG;
	public int[] RECV_LEVEL;
	public int REWARD_NUM;
	public int[] LEVEL_REWARD_TYPE;
	public int[] LEVEL_REWARD_ITEM_ID;
	public int[] LEVEL_REWARD_NUM;
	public S_UT_LEVEL_REWARD GET_LEVEL_REWARD()
	{
		return new S_UT_LEVEL_REWARD()
		{
			TYPE = this.LEVEL_REWARD_TYPE,
			ITEM_ID = this.LEVEL_REWARD_ITEM_ID,
			NUM = this.LEVEL_REWARD_NUM
		};
	}
}
