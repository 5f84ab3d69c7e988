/*
 * Holds quest arrays plus MONEY and CANCEL_ID; GET_QUEST regroups only the six QUEST_ arrays into
 * a new S_UT_QUEST per call, and MONEY and CANCEL_ID have no getter of their own.
 */
using UnityEngine;
public class S_RECV_QUEST_ACHIEVE_DATA : JSONPack
{
	public int ID;
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	public int MONEY;
	public int[] CANCEL_ID;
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
