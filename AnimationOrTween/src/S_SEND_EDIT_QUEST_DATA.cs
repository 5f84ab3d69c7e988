using UnityEngine;

/// <summary>
/// Pairs quest id and progress arrays with several idle fields and a bool GAIN_RELATED.
/// </summary>
public class S_SEND_EDIT_QUEST_DATA:JSONPack
{
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public ushort IDLE_ID;
	public byte IDLE_INTIMACY;
	public byte IDLE_JEALOUSY;
	public byte IDLE_ENCOUNTER;
	public bool GAIN_RELATED;
}
