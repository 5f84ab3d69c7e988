using UnityEngine;

/// <summary>
/// Pairs a ulong UID array with a single byte REPAIR_KIND.
/// </summary>
public class S_SEND_REPAIR_DATA:JSONPack
{
	public ulong[] UID;
	public byte REPAIR_KIND;
}
