/*
 * Holds sea search state as single values only, with no arrays: ids and counts are ushort or byte,
 * and dates are strings. Print writes each field to the Unity log in declaration order.
 */
using UnityEngine;

public class S_UT_SEA_SEARCH
{
	public int SALVAGE_POINT;
	public ushort TOWING_STATUS;
	public ushort FISHING_TARGET_ID;
	public byte FISHING_PROGRESS;
	/// <summary>
	/// Kept as text, so any date parsing happens where this value is read.
	/// </summary>
	public string FISHING_START_DATE;
	public ushort UNLOCK_CNT;
	public byte DAILY_FISHING_TREASURE_CNT;
	public string LAST_FISHING_TREASURE_GET_DATE;
	/// <summary>
	/// The byte fields here, including both ratios, range from 0 to 255.
	/// </summary>
	public byte LENGTH_RATIO;
	public byte WEIGHT_RATIO;
	public byte FISH_CHARACTER;

	public void Print()
	{
		Debug.Log(this.SALVAGE_POINT);
		Debug.Log(this.TOWING_STATUS);
		Debug.Log(this.FISHING_TARGET_ID);
		Debug.Log(this.FISHING_PROGRESS);
		Debug.Log(this.FISHING_START_DATE);
		Debug.Log(this.UNLOCK_CNT);
		Debug.Log(this.DAILY_FISHING_TREASURE_CNT);
		Debug.Log(this.LAST_FISHING_TREASURE_GET_DATE);
		Debug.Log(this.LENGTH_RATIO);
		Debug.Log(this.WEIGHT_RATIO);
		Debug.Log(this.FISH_CHARACTER);
	}
}
