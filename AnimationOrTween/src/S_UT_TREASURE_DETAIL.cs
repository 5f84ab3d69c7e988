/*
 * Holds the outcome of one treasure result as single values: points, resource amounts, ids, and
 * many byte-sized states and flags. Print writes all nineteen fields to the Unity log in
 * declaration order.
 */
using UnityEngine;

public class S_UT_TREASURE_DETAIL
{
	public int LOT_POINT;
	public int MATERIAL;
	public int MONEY;
	public int FOOD;
	public int DICOVERY_ID;
	public byte BLANK;
	public byte TREASURE_TYPE;
	/// <summary>
	/// This flag and the IS_ fields below are bytes, not bools, so readers compare them to numbers.
	/// </summary>
	public byte FAKE_FLAG;
	public int ADD_SALVAGE_POINT;
	public byte FISHING_STATE;
	public byte TREASURE_MAP_GRADE;
	public byte GAIN_PROGRESS;
	/// <summary>
	/// The map and chart ids are ushort and go up to 65535, while the byte ids and states stop at
	/// 255.
	/// </summary>
	public ushort TARGET_TREASURE_MAP_ID;
	public byte SALVAGE_STATE;
	public byte SALVAGE_GAIN_PROGRESS;
	public ushort TARGET_CHART_ID;
	public byte FISHING_REWARD_ID;
	public byte IS_FISHING_DATA_UPDATE;
	public byte IS_SEABIO_FEAR;

	public void Print()
	{
		Debug.Log(this.LOT_POINT);
		Debug.Log(this.MATERIAL);
		Debug.Log(this.MONEY);
		Debug.Log(this.FOOD);
		Debug.Log(this.DICOVERY_ID);
		Debug.Log(this.BLANK);
		Debug.Log(this.TREASURE_TYPE);
		Debug.Log(this.FAKE_FLAG);
		Debug.Log(this.ADD_SALVAGE_POINT);
		Debug.Log(this.FISHING_STATE);
		Debug.Log(this.TREASURE_MAP_GRADE);
		Debug.Log(this.GAIN_PROGRESS);
		Debug.Log(this.TARGET_TREASURE_MAP_ID);
		Debug.Log(this.SALVAGE_STATE);
		Debug.Log(this.SALVAGE_GAIN_PROGRESS);
		Debug.Log(this.TARGET_CHART_ID);
		Debug.Log(this.FISHING_REWARD_ID);
		Debug.Log(this.IS_FISHING_DATA_UPDATE);
		Debug.Log(this.IS_SEABIO_FEAR);
	}
}
