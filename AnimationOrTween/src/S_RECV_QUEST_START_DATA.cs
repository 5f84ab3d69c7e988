/*
 * Holds quest-start data: the six QUEST_ arrays and five ALBUM_OFFICER_ arrays, which GET_QUEST
 * and GET_ALBUM_OFFICER wrap in a new S_UT_QUEST and a new S_UT_ALBUM_OFFICER on each call. The
 * getters read separate fields and can run in either order.
 */
using UnityEngine;
public class S_RECV_QUEST_START_DATA : JSONPack
{
	/// <summary>
	/// Not read by either getter; S_UT_QUEST.ID comes from QUEST_ID.
	/// </summary>
	public int ID;
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	public ushort[] ALBUM_OFFICER_GROUP_ID;
	public byte[] ALBUM_OFFICER_AWAKE;
	public int[] ALBUM_OFFICER_QUEST_ID;
	public ushort[] ALBUM_OFFICER_SKILL_ID;
	public byte[] ALBUM_OFFICER_DEEDSOFVALOR;
	public S_UT_QUEST GET_QUEST(){
		S_UT_QUEST data = new S_UT_QUEST(){
			ID = QUEST_ID,
			PROC = QUEST_PROC,
			RESULT = QUEST_RESULT,
			PARAM = QUEST_PARAM,
			CLEAR_ID = QUEST_CLEAR_ID,
			ACCEPT_DATE = QUEST_ACCEPT_DATE
		};
		return data;
	}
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
