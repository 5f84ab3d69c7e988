/// <summary>
/// A JSONPack payload of an int ID and a ushort KEYMAP_SUBJECT_ID.
/// </summary>
public class S_SEND_QUEST_ACCEPT_DATA : JSONPack
{
	public int ID;
	public ushort KEYMAP_SUBJECT_ID;
}
