/*
 * Names an event by a ushort EVENT_ID and an ACTION byte ranging from 0 to 255.
 */
using UnityEngine;

public class S_SEND_EVENT_ACTION_DATA:JSONPack
{
	public ushort EVENT_ID;
	public byte ACTION;
}
