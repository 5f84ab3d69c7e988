/// <summary>
/// Has the same layout as the quest clear payload: an int ID and a byte SKIP.
/// </summary>
public class S_SEND_QUEST_START_DATA : JSONPack
{
	public int ID;
	public byte SKIP;
}
