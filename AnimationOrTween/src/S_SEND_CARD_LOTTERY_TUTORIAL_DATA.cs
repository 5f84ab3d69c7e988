/*
 * Unlike S_SEND_CARD_LOTTERY_DATA, LOT_ID here is a ushort and there is no EVENT_ID field.
 */
using UnityEngine;

public class S_SEND_CARD_LOTTERY_TUTORIAL_DATA:JSONPack
{
	public byte LOT_TYPE;
	public ushort LOT_ID;
}
