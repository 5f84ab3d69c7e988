using UnityEngine;

/// <summary>
/// Matches S_SEND_FLEET_UPDATE_DATA, but without the PRESET_INDEX and PRESET_NAME fields.
/// </summary>
public class S_SEND_FLEET_UPDATE_TUTORIAL_DATA:JSONPack
{
	public byte FORMATION;
	public byte ACTIVE;
	public ulong[] SHIP_UID;
	public ulong[] CAP_UID_AP;
	public ulong[] CAP_UID_CP;
	public ulong[] CAP_UID_BP;
}
