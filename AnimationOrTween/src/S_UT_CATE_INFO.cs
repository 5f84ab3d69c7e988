/*
 * Holds one cooking entry as single values plus a per-sauce count array; Print logs each field in
 * declaration order.
 */
using UnityEngine;

public class S_UT_CATE_INFO
{
	public int RECIPE_ID;
	public string COOKING_BEGIN_TIME;
	public int EVO_PROCESS;
	public int COOKING_RECIPE_ID;
	public int[] SAUCE_COUNT;
	public int SPEED_UP_CNT;
	public int SPEED_UP_ITEM_USED;
	/// <summary>
	/// Both flags are bytes, so readers test them against numbers rather than true or false.
	/// </summary>
	public byte FINISH_FLAG;
	public byte COMPLETE_FLAG;

	public void Print()
	{
		Debug.Log(this.RECIPE_ID);
		Debug.Log(this.COOKING_BEGIN_TIME);
		Debug.Log(this.EVO_PROCESS);
		Debug.Log(this.COOKING_RECIPE_ID);
		Debug.Log(this.SAUCE_COUNT);
		Debug.Log(this.SPEED_UP_CNT);
		Debug.Log(this.SPEED_UP_ITEM_USED);
		Debug.Log(this.FINISH_FLAG);
		Debug.Log(this.COMPLETE_FLAG);
	}
}
