/*
 * PRICE elements are ushort and capped at 65535, while SALE elements are int; Print logs all three
 * arrays.
 */
using UnityEngine;

public class S_UT_QUOTATION
{
	public ushort[] ID;	// 積み荷の真ＩＤ
	public ushort[] PRICE;	// 価格
	public int[] SALE;	// 売値

	public S_UT_QUOTATION()
	{
	}

	public void Print()
	{
		Debug.Log(ID);
		Debug.Log(PRICE);
		Debug.Log(SALE);
	}
}
