using UnityEngine;

/// <summary>
/// Adds an int SUBJECT_ID and a byte CLEAR_NUM to the byte TITLE_ID.
/// </summary>
public class S_SEND_EXCURSION_RECV_DATA:JSONPack
{
	public byte TITLE_ID;
	public int SUBJECT_ID;
	public byte CLEAR_NUM;
}
