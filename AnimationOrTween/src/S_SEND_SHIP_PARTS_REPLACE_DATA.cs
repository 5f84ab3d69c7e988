using UnityEngine;

/// <summary>
/// Holds one ulong UID, a parts UID array, and two byte settings.
/// </summary>
public class S_SEND_SHIP_PARTS_REPLACE_DATA:JSONPack
{
	public ulong UID;
	public ulong[] SHIP_PARTS_UID;
	public byte SYMBOL_COLOR;
	public byte IS_EMBLEM;
}
