/// <summary>
/// Reply to PVP_REWARD_GET: the same as the ladder's reply (the player after the reward and the
/// ranking it was given for).
/// </summary>
public class S_RECV_PVP_REWARD_GET_DATA : S_RECV_LADDER_PVP_REWARD_GET_DATA
{
}
