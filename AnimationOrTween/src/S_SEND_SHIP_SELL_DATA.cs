using UnityEngine;

/// <summary>
/// Carries a single ulong UID, so each request names exactly one id.
/// </summary>
public class S_SEND_SHIP_SELL_DATA:JSONPack
{
	public ulong UID;
}
