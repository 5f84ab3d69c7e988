using UnityEngine;

/// <summary>
/// Carries two ulong arrays, PARTS_UID and BLUEPRINTS, both null by default.
/// </summary>
public class S_SEND_SHIP_PARTS_SELL_DATA:JSONPack
{
	public ulong[] PARTS_UID;
	public ulong[] BLUEPRINTS;

}
