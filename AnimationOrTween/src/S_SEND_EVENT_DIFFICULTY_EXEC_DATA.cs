using UnityEngine;

/// <summary>
/// Carries one byte DIFFICULTY, so at most 256 distinct values fit.
/// </summary>
public class S_SEND_EVENT_DIFFICULTY_EXEC_DATA:JSONPack
{
	public byte DIFFICULTY;
}
