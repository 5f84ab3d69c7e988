/*
 * Five arrays: ushort IDs and counts, int sell and purchase prices, and ushort MAX_CAPACITY.
 * Nothing here checks NUM against MAX_CAPACITY.
 */
using UnityEngine;

public class S_UT_TRADE
{
	public ushort[] ID;	// 積み荷の真ＩＤ
	public ushort[] NUM;	// 積み荷の数
	public int[] SELL;	// 売る時の値段
	public int[] PURCHASE;	// 買う時の値段
	public ushort[] MAX_CAPACITY;	// 最大容量

	public S_UT_TRADE()
	{
	}

	public void Print()
	{
		Debug.Log(ID);
		Debug.Log(NUM);
		Debug.Log(SELL);
		Debug.Log(PURCHASE);
		Debug.Log(MAX_CAPACITY);
	}
}
