using UnityEngine;

/// <summary>
/// Carries a ulong UID array, so several ids can go in one request.
/// </summary>
public class S_SEND_FIRING_COMMISSION_DATA:JSONPack
{
	public ulong[] UID;
}
