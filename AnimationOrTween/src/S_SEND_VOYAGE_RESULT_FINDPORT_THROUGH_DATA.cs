using UnityEngine;

/// <summary>
/// Declares the same LOG_INDEX and CHOICE fields as S_SEND_VOYAGE_RESULT_FINDPORT_IN_DATA.
/// </summary>
public class S_SEND_VOYAGE_RESULT_FINDPORT_THROUGH_DATA:JSONPack
{
	public int LOG_INDEX;

	public byte[] CHOICE;
}
