/*
 * A ushort array and two byte arrays, left null by the constructor and logged by Print.
 */
using UnityEngine;

public class S_UT_POINT
{
	// 海図から来るもの探索エリア分の配列

	public ushort[] INDEX;	// 配列位置
	public byte[] DISCOVER;	// 発見フラグ
	public byte[] ALLIANCE;	// 関係する一族の状態

	public S_UT_POINT()
	{
	}

	public void Print()
	{
		Debug.Log(INDEX);
		Debug.Log(DISCOVER);
		Debug.Log(ALLIANCE);
	}
}
