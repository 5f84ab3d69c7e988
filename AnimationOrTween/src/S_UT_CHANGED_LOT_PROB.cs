/*
 * Holds lot entries as arrays, with one MAX_PROB alongside the PROB and TOTAL_PROB arrays; Print
 * logs each field.
 */
using UnityEngine;

public class S_UT_CHANGED_LOT_PROB
{
	public int[] ID;
	public byte[] TYPE;
	public byte[] RANK;
	/// <summary>
	/// ushort, so each value is between 0 and 65535.
	/// </summary>
	public ushort[] PROB;
	public ushort MAX_PROB;
	public ushort[] TOTAL_PROB;

	public void Print()
	{
		Debug.Log(this.ID);
		Debug.Log(this.TYPE);
		Debug.Log(this.RANK);
		Debug.Log(this.PROB);
		Debug.Log(this.MAX_PROB);
		Debug.Log(this.TOTAL_PROB);
	}
}
