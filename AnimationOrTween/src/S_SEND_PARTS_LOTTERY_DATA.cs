using UnityEngine;

/// <summary>
/// Declares the same fields and types as S_SEND_CARD_LOTTERY_TUTORIAL_DATA: a byte LOT_TYPE and a
/// ushort LOT_ID.
/// </summary>
public class S_SEND_PARTS_LOTTERY_DATA:JSONPack
{
	public byte LOT_TYPE;
	public ushort LOT_ID;
}
