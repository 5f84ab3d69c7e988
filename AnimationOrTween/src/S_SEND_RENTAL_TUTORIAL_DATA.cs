using UnityEngine;

/// <summary>
/// Declares the same single int TARGET_ID field as S_SEND_RENTAL_DATA.
/// </summary>
public class S_SEND_RENTAL_TUTORIAL_DATA:JSONPack
{
	public int TARGET_ID;
}
