/// <summary>
/// Reply to PVP_USE_POINT: the same as the ladder's reply (the PVP state after the points are
/// spent).
/// </summary>
public class S_RECV_PVP_USE_POINT_DATA : S_RECV_LADDER_PVP_USE_POINT_DATA
{
}
