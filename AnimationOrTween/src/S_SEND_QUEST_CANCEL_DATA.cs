/// <summary>
/// Has the same two fields as the accept payload: an int ID and a ushort KEYMAP_SUBJECT_ID.
/// </summary>
public class S_SEND_QUEST_CANCEL_DATA : JSONPack
{
	public int ID;
	public ushort KEYMAP_SUBJECT_ID;
}
