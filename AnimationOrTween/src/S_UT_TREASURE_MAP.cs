using UnityEngine;

/// <summary>
/// Holds a list of treasure maps as one array per field: ushort for ids, byte for grade, kind,
/// flags and progress, string for find dates and int for quest ids. Print logs each array in
/// declaration order.
/// </summary>
public class S_UT_TREASURE_MAP
{
	public ushort[] ID;
	public ushort[] CHART_ID;
	public byte[] GRADE;
	public byte[] TREASURE_KIND;
	/// <summary>
	/// A map's treasure ids are spread across these five separate arrays rather than kept in one
	/// nested array.
	/// </summary>
	public ushort[] TREASURE_ID1;
	public ushort[] TREASURE_ID2;
	public ushort[] TREASURE_ID3;
	public ushort[] TREASURE_ID4;
	public ushort[] TREASURE_ID5;
	public byte[] FAKE_FLAG;
	public byte[] STATUS;
	/// <summary>
	/// Dates are kept as strings, so parsing is left to the code that reads them.
	/// </summary>
	public string[] FIND_DATE;
	public ushort[] POINT_ID;
	public byte[] SALVAGE_PROGRESS;
	public byte[] OBTAIN_REASON_ID;
	public byte[] LATEST_FLAG;
	public int[] QUEST_ID;

	public void Print()
	{
		Debug.Log(this.ID);
		Debug.Log(this.CHART_ID);
		Debug.Log(this.GRADE);
		Debug.Log(this.TREASURE_KIND);
		Debug.Log(this.TREASURE_ID1);
		Debug.Log(this.TREASURE_ID2);
		Debug.Log(this.TREASURE_ID3);
		Debug.Log(this.TREASURE_ID4);
		Debug.Log(this.TREASURE_ID5);
		Debug.Log(this.FAKE_FLAG);
		Debug.Log(this.STATUS);
		Debug.Log(this.FIND_DATE);
		Debug.Log(this.POINT_ID);
		Debug.Log(this.SALVAGE_PROGRESS);
		Debug.Log(this.OBTAIN_REASON_ID);
		Debug.Log(this.LATEST_FLAG);
		Debug.Log(this.QUEST_ID);
	}
}
