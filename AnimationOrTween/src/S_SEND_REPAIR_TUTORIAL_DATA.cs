using UnityEngine;

/// <summary>
/// Declares the same UID array and REPAIR_KIND fields as S_SEND_REPAIR_DATA.
/// </summary>
public class S_SEND_REPAIR_TUTORIAL_DATA:JSONPack
{
	public ulong[] UID;
	public byte REPAIR_KIND;
}
