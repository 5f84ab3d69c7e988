/*
 * Holds BLOCK_ arrays as public fields, and GET_BLOCK moves each one, unchanged and unchecked,
 * into the S_UT_BLOCK member named without the prefix.
 */
using UnityEngine;

public class S_RECV_BLOCK_LIST_DATA : JSONPack
{
	public ulong[] BLOCK_PLAYER_ID;
	public string[] BLOCK_NAME;
	public ushort[] BLOCK_LEVEL;
	public byte[] BLOCK_STATUS;
	public byte[] BLOCK_ONLINE_STATUS;
	public S_RECV_BLOCK_LIST_DATA()
	{

	}
	public S_UT_BLOCK GET_BLOCK()
	{
		S_UT_BLOCK data = new S_UT_BLOCK();
		data.PLAYER_ID = BLOCK_PLAYER_ID;
		data.NAME = BLOCK_NAME;
		data.LEVEL = BLOCK_LEVEL;
		data.STATUS = BLOCK_STATUS;
		data.ONLINE_STATUS = BLOCK_ONLINE_STATUS;
		return data;
	}

}
