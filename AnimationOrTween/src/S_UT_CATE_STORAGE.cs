/*
 * Holds stored item ids and counts with their sell and purchase values as arrays; Print logs each
 * array.
 */
using UnityEngine;

public class S_UT_CATE_STORAGE
{
	public ushort[] ID;
	public ushort[] NUM;
	public int[] SELL;
	public int[] PURCHASE;

	public void Print()
	{
		Debug.Log(this.ID);
		Debug.Log(this.NUM);
		Debug.Log(this.SELL);
		Debug.Log(this.PURCHASE);
	}
}
