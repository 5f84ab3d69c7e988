using UnityEngine;

/// <summary>
/// Pairs a byte PRESENT with a byte array CHOICE, and has no LOG_INDEX field.
/// </summary>
public class S_SEND_VOYAGE_RESULT_FINISH_DATA:JSONPack
{
	public byte PRESENT;
	public byte[] CHOICE;
}
