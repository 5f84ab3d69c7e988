/*
 * Names a ruin by an int RUIN_ID and a byte LV ranging from 0 to 255.
 */
using UnityEngine;

public class S_SEND_DIG_START_DATA:JSONPack
{
	public int RUIN_ID;
	public byte LV;
}
