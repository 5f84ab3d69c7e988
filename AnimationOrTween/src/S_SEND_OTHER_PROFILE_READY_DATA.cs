using UnityEngine;

/// <summary>
/// Carries one int TARGET_ID, which is zero until the caller assigns it.
/// </summary>
public class S_SEND_OTHER_PROFILE_READY_DATA:JSONPack
{
	public int 	TARGET_ID;
}
