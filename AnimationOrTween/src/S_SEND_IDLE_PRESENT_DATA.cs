/*
 * Carries a single ushort ID, limited to the range 0–65535.
 */
using UnityEngine;

public class S_SEND_IDLE_PRESENT_DATA:JSONPack
{
	public ushort ID;
}
