/*
 * Three arrays, two ushort and one int, logged in order by Print.
 */
using UnityEngine;

public class S_UT_MARKET
{
	public ushort[] ID;	// 積み荷にリンクさせる
	public ushort[] NUM;	// 積み荷の数
	public int[] BUY;	// 買い取り相場

	public S_UT_MARKET()
	{
	}

	public void Print()
	{
		Debug.Log(ID);
		Debug.Log(NUM);
		Debug.Log(BUY);
	}
}
