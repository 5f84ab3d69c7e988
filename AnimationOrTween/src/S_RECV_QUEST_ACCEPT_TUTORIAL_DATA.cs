/*
 * Holds ID and the six QUEST_ arrays; GET_QUEST wraps only the QUEST_ arrays in a new S_UT_QUEST
 * on each call, so ID stays a plain field.
 */
using UnityEngine;
public class S_RECV_QUEST_ACCEPT_TUTORIAL_DATA : JSONPack
{
	public int ID;
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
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
}
