using UnityEngine;

/// <summary>
/// Pairs a byte KINGDOM_ID with a byte DIRECTION, each ranging from 0 to 255.
/// </summary>
public class S_SEND_PALACE_DIRECTION_DATA:JSONPack
{
	public byte KINGDOM_ID;
	public byte DIRECTION;
}
