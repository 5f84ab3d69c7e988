/*
 * Carries a byte lottery type, an int lottery id and a ushort event id.
 */
using UnityEngine;

public class S_SEND_CARD_LOTTERY_DATA:JSONPack
{
	public byte LOT_TYPE;
	public int LOT_ID;
	public ushort EVENT_ID;
}
