/*
 * Holds quest arrays and key-map arrays side by side. GET_QUEST builds a new S_UT_QUEST from the
 * QUEST_ fields, and GET_KEYMAP builds a new S_UT_KEYMAP from the KEYMAP_ fields. The two getters
 * read separate fields and change none, so they can be called in either order.
 */
using UnityEngine;
public class S_RECV_QUEST_CANCEL_DATA : JSONPack
{
	public int ID;
	public int[] QUEST_ID;
	public byte[] QUEST_PROC;
	public byte[] QUEST_RESULT;
	public ushort[] QUEST_PARAM;
	public int[] QUEST_CLEAR_ID;
	public string[] QUEST_ACCEPT_DATE;
	public byte[] KEYMAP_MAP_ID;
	public byte[] KEYMAP_MAP_STATE;
	public int[] KEYMAP_SURVEY_POINT;
	public ushort[] KEYMAP_SUBJECT_LIST;
	public byte[] KEYMAP_SUBJECT_KEYMAP;
	public int[] KEYMAP_SUBJECT_QUESTID;
	public byte[] KEYMAP_SUBJECT_STATE;
	public byte[] KEYMAP_SUBJECT_FIRST;
	public int[] KEYMAP_SUBJECT_ACCEPTABLE;
	/// <summary>
	/// A single byte, so 0 to 255; it is the only scalar among the KEYMAP_ fields and is mapped to
	/// SUBJECT_MAX.
	/// </summary>
	public byte KEYMAP_SUBJECT_MAX;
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
	/// <summary>
	/// The arrays are assigned as they stand, with no null or length check here.
	/// </summary>
	public S_UT_KEYMAP GET_KEYMAP(){
		S_UT_KEYMAP data = new S_UT_KEYMAP(){
			MAP_ID = KEYMAP_MAP_ID,
			MAP_STATE = KEYMAP_MAP_STATE,
			SURVEY_POINT = KEYMAP_SURVEY_POINT,
			SUBJECT_LIST = KEYMAP_SUBJECT_LIST,
			SUBJECT_KEYMAP = KEYMAP_SUBJECT_KEYMAP,
			SUBJECT_QUESTID = KEYMAP_SUBJECT_QUESTID,
			SUBJECT_STATE = KEYMAP_SUBJECT_STATE,
			SUBJECT_FIRST = KEYMAP_SUBJECT_FIRST,
			SUBJECT_ACCEPTABLE = KEYMAP_SUBJECT_ACCEPTABLE,
			SUBJECT_MAX = KEYMAP_SUBJECT_MAX
		};
		return data;
	}
}
