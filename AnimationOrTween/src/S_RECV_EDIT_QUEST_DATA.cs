/// <summary>
/// Holds six quest arrays; GET_QUEST returns a new S_UT_QUEST that carries the same arrays under
/// names without the QUEST_ prefix.
/// </summary>
public class S_RECV_EDIT_QUEST_DATA : JSONPack
{
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;

	public S_UT_QUEST GET_QUEST()
	{
		return new S_UT_QUEST
		{
			ID = QUEST_ID, 
			PROC = QUEST_PROC, 
			RESULT = QUEST_RESULT, 
			PARAM = QUEST_PARAM, 
			CLEAR_ID = QUEST_CLEAR_ID, 
			ACCEPT_DATE = QUEST_ACCEPT_DATE
		};
	}
}
