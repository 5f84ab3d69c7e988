/// <summary>
/// Holds discovery and ruin arrays; GET_RUIN groups the three RUIN_ arrays into a new S_UT_RUIN.
/// </summary>
public class S_RECV_EDIT_DISCOVERY_DATA : JSONPack
{
	public ushort[] DISCOVERY_ID;
	public byte[] STATUS;
	public ushort[] RUIN_ID;
	public byte[] RUIN_PROGRESS;
	public byte[] RUIN_STATE;

	public S_UT_RUIN GET_RUIN()
	{
		return new S_UT_RUIN
		{
			ID = RUIN_ID, 
			PROGRESS = RUIN_PROGRESS, 
			STATE = RUIN_STATE
		};
	}
}
