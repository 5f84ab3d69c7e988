using UnityEngine;

/// <summary>
/// Carries only the byte INDEX field that S_SEND_VILLAGE_BUILD_DATA also declares.
/// </summary>
public class S_SEND_VILLAGE_BUILD_READY_DATA:JSONPack
{
	public byte INDEX;
}
