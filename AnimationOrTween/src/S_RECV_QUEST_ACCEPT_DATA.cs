/*
 * Keeps a quest-accept message as flat fields and regroups them on request: GET_QUEST puts the six
 * QUEST_ arrays into a new S_UT_QUEST, and GET_SYNC_WATER puts the three SYNC_WATER_ values into a
 * new S_UT_SYNC_WATER.
 */
using UnityEngine;
public class S_RECV_QUEST_ACCEPT_DATA : JSONPack
{
	public int ID;
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	public int MONEY;
	public int HISTORY_QUEST_CANCEL_DATE;
	/// <summary>
	/// NOW and MAX are ushort, so each runs 0 to 65535, while TO_RECOVER is an int.
	/// </summary>
	public ushort SYNC_WATER_NOW;
	public ushort SYNC_WATER_MAX;
	public int SYNC_WATER_TO_RECOVER;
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
	public S_UT_SYNC_WATER GET_SYNC_WATER(){
		S_UT_SYNC_WATER data = new S_UT_SYNC_WATER(){
			NOW = SYNC_WATER_NOW,
			MAX = SYNC_WATER_MAX,
			TO_RECOVER = SYNC_WATER_TO_RECOVER
		};
		return data;
	}
}
