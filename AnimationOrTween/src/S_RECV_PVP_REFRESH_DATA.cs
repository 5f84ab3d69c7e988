/// <summary>
/// Reply to PVP_REFRESH: the ladder's refresh reply (the PVP state, the new match targets, their
/// wave resistances and the jewels) and the player's count of unread presents.
/// </summary>
public class S_RECV_PVP_REFRESH_DATA : S_RECV_LADDER_PVP_REFRESH_DATA
{
	public ushort NOTICE_PRESENT_NUM;
}
