/*
 * Holds cooking history as one array per field, and Print sends each array to the Unity log in
 * declaration order.
 */
using UnityEngine;

public class S_UT_CATE_HISTORY
{
	public int[] HISTORY_ID;
	public int[] RECIPE_ID;
	public int[] CATE_POINT;
	public int[] TIME_COST;
	public string[] FINISH_TIME;
	public int[] SAUCE_1_CNT;
	public int[] SAUCE_2_CNT;
	public int[] SAUCE_3_CNT;
	public int[] SAUCE_4_CNT;
	public int[] SPEEDUP_CNT;
	/// <summary>
	/// Flags are stored as bytes and finish times as strings, so whoever reads them must compare or
	/// parse them.
	/// </summary>
	public byte[] COMPLETE_FLAG;
	public void Print()
	{
		Debug.Log(this.HISTORY_ID);
		Debug.Log(this.RECIPE_ID);
		Debug.Log(this.CATE_POINT);
		Debug.Log(this.TIME_COST);
		Debug.Log(this.FINISH_TIME);
		Debug.Log(this.SAUCE_1_CNT);
		Debug.Log(this.SAUCE_2_CNT);
		Debug.Log(this.SAUCE_3_CNT);
		Debug.Log(this.SAUCE_4_CNT);
		Debug.Log(this.SPEEDUP_CNT);
		Debug.Log(this.COMPLETE_FLAG);
	}
}
