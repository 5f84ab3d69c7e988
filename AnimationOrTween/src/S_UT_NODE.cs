/*
 * A ushort count plus three ushort arrays; nothing here ties NUM to the arrays' lengths.
 */
using UnityEngine;

public class S_UT_NODE
{
	public ushort NUM;	// ノードの数：ランダムの通過点
	public ushort[] SEAMAP_ID;	// 七つの海のＩＤ
	public ushort[] X;	// ノードのＸ
	public ushort[] Y;	// ノードのＹ

	public S_UT_NODE()
	{
	}

	public void Print()
	{
		Debug.Log(NUM);
		Debug.Log(SEAMAP_ID);
		Debug.Log(X);
		Debug.Log(Y);
	}
}
