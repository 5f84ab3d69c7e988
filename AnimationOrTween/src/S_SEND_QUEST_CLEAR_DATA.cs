/// <summary>
/// A JSONPack payload of an int ID and a one-byte SKIP value.
/// </summary>
public class S_SEND_QUEST_CLEAR_DATA : JSONPack
{
	public int ID;
	public byte SKIP;
}
