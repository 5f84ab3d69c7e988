/// <summary>
/// A JSONPack payload of three TRIAL_ int arrays, with no methods, so callers read them directly.
/// </summary>
public class S_RECV_EVENT_CATE_TRIAL_READY_DATA : JSONPack
{
	public int[] TRIAL_ID;
	public int[] TRIAL_PROCESS;
	public int[] TRIAL_REWARD_FLAG;
}
