/*
 * Carries a single ushort EVENT_ID, the same shape as S_SEND_EVENT_READY_DATA.
 */
using UnityEngine;

public class S_SEND_LOTTERY_READY_DATA:JSONPack
{
	public ushort EVENT_ID;
}
