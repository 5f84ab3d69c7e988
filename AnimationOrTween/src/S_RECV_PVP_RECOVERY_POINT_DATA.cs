/// <summary>
/// Reply to PVP_RECOVERY_POINT: the same as the ladder's reply (the PVP state and the jewels
/// left after the recovery).
/// </summary>
public class S_RECV_PVP_RECOVERY_POINT_DATA : S_RECV_LADDER_PVP_RECOVERY_POINT_DATA
{
}
