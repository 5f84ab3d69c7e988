/// <summary>
/// Reply to ALBUM_OFFICER_COLLECTION: the officer album and the officer collections the player
/// has completed.
/// </summary>
public class S_RECV_ALBUM_OFFICER_COLLECTION_DATA : JSONPack
{
	public ushort[] ALBUM_OFFICER_GROUP_ID;
	public byte[] ALBUM_OFFICER_AWAKE;
	public int[] ALBUM_OFFICER_QUEST_ID;
	public ushort[] ALBUM_OFFICER_SKILL_ID;
	public byte[] ALBUM_OFFICER_DEEDSOFVALOR;
	public int[] OFFICER_COLLECTION_ID;

	/// <summary>
	/// The ALBUM_OFFICER_ arrays are parallel by index, one entry per officer group.
	/// </summary>
	public S_UT_ALBUM_OFFICER GET_ALBUM_OFFICER(){
		S_UT_ALBUM_OFFICER data = new S_UT_ALBUM_OFFICER(){
			GROUP_ID = ALBUM_OFFICER_GROUP_ID,
			AWAKE = ALBUM_OFFICER_AWAKE,
			QUEST_ID = ALBUM_OFFICER_QUEST_ID,
			SKILL_ID = ALBUM_OFFICER_SKILL_ID,
			DEEDSOFVALOR = ALBUM_OFFICER_DEEDSOFVALOR
		};
		return data;
	}
}
