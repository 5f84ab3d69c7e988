/*
 * Holds two bytes and an int, and Print logs the three in declaration order.
 */
using UnityEngine;

public class S_UT_BATTLE_REPORT
{
	public byte KIND;	// 何と戦ったか
	public int ID_TARGET;	// 対象ＩＤ
	public byte RESULT;	//負け引き分け勝ち

	public S_UT_BATTLE_REPORT()
	{
	}

	public void Print()
	{
		Debug.Log(KIND);
		Debug.Log(ID_TARGET);
		Debug.Log(RESULT);
	}
}
