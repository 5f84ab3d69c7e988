/// <summary>
/// A JSONPack payload that holds a single int ID and nothing else.
/// </summary>
public class S_SEND_QUEST_ACHIEVE_DATA : JSONPack
{
	public int ID;
}
