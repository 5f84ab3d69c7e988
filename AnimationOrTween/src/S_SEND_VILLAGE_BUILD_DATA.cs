using UnityEngine;

/// <summary>
/// Pairs a byte INDEX with a byte BUILD_ID, each ranging from 0 to 255.
/// </summary>
public class S_SEND_VILLAGE_BUILD_DATA:JSONPack
{
	public byte INDEX;
	public byte BUILD_ID;
}
