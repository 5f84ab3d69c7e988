using UnityEngine;

/// <summary>
/// Holds formation and active bytes, a ship UID array, three captain UID arrays, and a preset index
/// and name.
/// </summary>
public class S_SEND_FLEET_UPDATE_DATA:JSONPack
{
	public byte FORMATION;
	public byte ACTIVE;
	public ulong[] SHIP_UID;
	public ulong[] CAP_UID_AP;
	public ulong[] CAP_UID_CP;
	public ulong[] CAP_UID_BP;
	public byte PRESET_INDEX;
	public string PRESET_NAME;
}
