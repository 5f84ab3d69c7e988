/*
 * Pairs a byte INDEX with a uint BOSSID, which cannot hold negative values.
 */
using UnityEngine;

public class S_SEND_MATCH_START_DATA:JSONPack
{
	public byte INDEX;
	public uint BOSSID;
}
