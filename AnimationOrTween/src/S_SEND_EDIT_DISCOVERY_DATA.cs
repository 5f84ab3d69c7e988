/*
 * Holds discovery and ruin state as separate arrays, plus a single byte FEVER_ON flag.
 */
using UnityEngine;

public class S_SEND_EDIT_DISCOVERY_DATA:JSONPack
{
	public ushort[] DISCOVERY_ID;
	public byte[] STATUS;
	public ushort[] RUIN_ID;
	public byte[] RUIN_PROGRESS;
	public byte[] RUIN_STATE;
	public byte FEVER_ON;
}
