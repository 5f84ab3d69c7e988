using UnityEngine;

/// <summary>
/// Names the base and source blueprints by ulong ids, plus an int COST_TYPE.
/// </summary>
public class S_SEND_UPGRADE_BLUEPRINT_DATA:JSONPack
{
	public ulong BASE_BLUEPRINT;
	public ulong SRC_BLUEPRINT;
	public int COST_TYPE;
}
