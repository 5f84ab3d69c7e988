using UnityEngine;

/// <summary>
/// Holds three ushort item counters and a bool LADDER_PVP that is false by default.
/// </summary>
public class S_SEND_USE_RECOVER_VITAL_ITEM_DATA:JSONPack
{
	public ushort ITEM_ID;
	public ushort ITEM_CNT;
	public ushort LIMITED_ITEM_NUM;
	public bool LADDER_PVP;
}
