/// <summary>
/// Reply to PVP_HISTORY: the player's recent PVP matches, in the same arrays as the ladder
/// history (GVChildPVPHistoryList reads either through GET_MATCH_HISTORY).
/// </summary>
public class S_RECV_PVP_HISTORY_DATA : S_RECV_LADDER_PVP_HISTORY_DATA
{
}
