/*
 * Holds three int arrays, each null until assigned, and Print logs them in declaration order.
 */
using UnityEngine;

public class S_UT_ALBUM
{
	public int[] ID;	// 真ＩＤ
	public int[] CARD_ID;	// カードＩＤ
	public int[] PARAM;	// 所有数被撃沈数討伐数被撃沈数

	public S_UT_ALBUM()
	{
	}

	public void Print()
	{
		Debug.Log(ID);
		Debug.Log(CARD_ID);
		Debug.Log(PARAM);
	}
}
