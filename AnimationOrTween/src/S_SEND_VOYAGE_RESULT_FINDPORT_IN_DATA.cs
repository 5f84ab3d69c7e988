using UnityEngine;

/// <summary>
/// Carries an int LOG_INDEX and a byte array CHOICE, which is null by default.
/// </summary>
public class S_SEND_VOYAGE_RESULT_FINDPORT_IN_DATA:JSONPack
{
	public int LOG_INDEX;

	public byte[] CHOICE;
}
