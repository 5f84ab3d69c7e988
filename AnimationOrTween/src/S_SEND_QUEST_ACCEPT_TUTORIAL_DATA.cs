/// <summary>
/// A JSONPack payload that holds only an int ID, with no KEYMAP_SUBJECT_ID.
/// </summary>
public class S_SEND_QUEST_ACCEPT_TUTORIAL_DATA : JSONPack
{
	public int ID;
}
