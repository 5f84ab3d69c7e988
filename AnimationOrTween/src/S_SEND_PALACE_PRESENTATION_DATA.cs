using UnityEngine;

/// <summary>
/// Carries one ushort DISCOVERY_ID, limited to 0 through 65535.
/// </summary>
public class S_SEND_PALACE_PRESENTATION_DATA:JSONPack
{
	public ushort DISCOVERY_ID;
}
