using UnityEngine;

/// <summary>
/// Carries a single byte ACTION, which is zero until the caller sets it.
/// </summary>
public class S_SEND_VILLAGE_MOVE_DATA:JSONPack
{
	public byte ACTION;
}
