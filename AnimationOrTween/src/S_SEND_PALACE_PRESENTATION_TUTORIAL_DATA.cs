using UnityEngine;

/// <summary>
/// Declares the same single ushort DISCOVERY_ID as S_SEND_PALACE_PRESENTATION_DATA.
/// </summary>
public class S_SEND_PALACE_PRESENTATION_TUTORIAL_DATA:JSONPack
{
	public ushort DISCOVERY_ID;
}
