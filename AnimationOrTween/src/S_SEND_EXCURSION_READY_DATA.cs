using UnityEngine;


/// <summary>
/// Carries one byte TITLE_ID, so title ids range from 0 to 255.
/// </summary>
public class S_SEND_EXCURSION_READY_DATA:JSONPack
{
	public byte TITLE_ID;
}
