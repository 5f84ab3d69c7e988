/*
 * Holds three arrays, a retry byte, an int ID and a flag array, and Print logs the six in order.
 */
using UnityEngine;

public class S_UT_LOT
{
	public int[] CARD_ID;	// 手に入れたカードＩＤ
	public byte[] PARTS_KIND;	// 手に入れたパーツの種類
	public byte[] NEW_FLAG;	// 手に入れたカードが新品か

	public byte RETRY_LEFT;	// 残りリトライ回数
	public int ID;	// 抽選ＩＤ
	public byte[] UR_FLAG;  	// URカードが入った時必要

	public S_UT_LOT()
	{
	}

	public void Print()
	{
		Debug.Log(CARD_ID);
		Debug.Log(PARTS_KIND);
		Debug.Log(NEW_FLAG);
		Debug.Log(RETRY_LEFT);
		Debug.Log(ID);
		Debug.Log(UR_FLAG);
	}
}
