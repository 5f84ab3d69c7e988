/*
 * Mixes a single UID and a byte count with three id arrays and a byte flag.
 */
using UnityEngine;

public class S_SEND_CHARA_BRING_DATA:JSONPack
{
	public ulong UID;
	public byte NUM;
	public ulong[] UIDS;
	public int[] SKILL_CARD_ID;
	public ushort[] SKILL_CARD_NUM;
	public byte NP_BRING_FLAG;
}
