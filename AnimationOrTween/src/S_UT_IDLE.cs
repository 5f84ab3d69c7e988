/*
 * A ushort ID and three byte counters, each limited to 0–255, logged in order by Print.
 */
using UnityEngine;

public class S_UT_IDLE
{
	public ushort ID;	// 艦魂のＩＤ
	public byte INTIMACY;	// 艦魂への親密度
	public byte JEALOUSY; 	// 嫉妬心
	public byte ENCOUNTER;	// 遭遇した回数

	public S_UT_IDLE()
	{
	}

	// デバック表示
	public void Print()
	{
		Debug.Log(ID);
		Debug.Log(INTIMACY);
		Debug.Log(JEALOUSY);
		Debug.Log(ENCOUNTER);
	}
}
