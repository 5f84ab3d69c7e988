/// <summary>
/// A JSONPack payload that pairs an int ID with a ushort KEYMAP_SUBJECT_ID.
/// </summary>
public class S_SEND_QUEST_REPORT_DATA : JSONPack
{
	public int ID;
	public ushort KEYMAP_SUBJECT_ID;
}
