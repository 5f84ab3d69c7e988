/*
 * Holds a cooking history as eleven arrays and repackages them, unchanged, into one
 * S_UT_CATE_HISTORY.
 */
using UnityEngine;

public class S_RECV_EVENT_CATE_HISTORY_DATA : JSONPack
{
	public int[] CATE_HISTORY_HISTORY_ID;
	public int[] CATE_HISTORY_RECIPE_ID;
	public int[] CATE_HISTORY_CATE_POINT;
	public int[] CATE_HISTORY_TIME_COST;
	public string[] CATE_HISTORY_FINISH_TIME;
	/// <summary>
	/// Sauce counts come as four separate int arrays rather than the single SAUCE_COUNT array used
	/// by the cooking-room class.
	/// </summary>
	public int[] CATE_HISTORY_SAUCE_1_CNT;
	public int[] CATE_HISTORY_SAUCE_2_CNT;
	public int[] CATE_HISTORY_SAUCE_3_CNT;
	public int[] CATE_HISTORY_SAUCE_4_CNT;
	public int[] CATE_HISTORY_SPEEDUP_CNT;
	public byte[] CATE_HISTORY_COMPLETE_FLAG;

	/// <summary>
	/// Hands all eleven arrays to a new S_UT_CATE_HISTORY without copying them or comparing their
	/// lengths; FINISH_TIME stays a string array.
	/// </summary>
	public S_UT_CATE_HISTORY GET_CATE_HISTORY(){
		return new S_UT_CATE_HISTORY(){
			HISTORY_ID              = CATE_HISTORY_HISTORY_ID,
			RECIPE_ID               = CATE_HISTORY_RECIPE_ID,
			CATE_POINT              = CATE_HISTORY_CATE_POINT,
			TIME_COST               = CATE_HISTORY_TIME_COST,
			FINISH_TIME             = CATE_HISTORY_FINISH_TIME,
			SAUCE_1_CNT             = CATE_HISTORY_SAUCE_1_CNT,
			SAUCE_2_CNT             = CATE_HISTORY_SAUCE_2_CNT,
			SAUCE_3_CNT             = CATE_HISTORY_SAUCE_3_CNT,
			SAUCE_4_CNT             = CATE_HISTORY_SAUCE_4_CNT,
			SPEEDUP_CNT             = CATE_HISTORY_SPEEDUP_CNT,
			COMPLETE_FLAG           = CATE_HISTORY_COMPLETE_FLAG,
		};
	}
}
