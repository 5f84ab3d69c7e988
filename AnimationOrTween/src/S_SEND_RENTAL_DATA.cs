using UnityEngine;

/// <summary>
/// Carries a single int TARGET_ID, which is zero until the caller sets it.
/// </summary>
public class S_SEND_RENTAL_DATA:JSONPack
{
	public int TARGET_ID;
}
