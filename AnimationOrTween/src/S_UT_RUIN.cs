/*
 * Three arrays, one ushort and two byte, left null by the constructor and logged by Print.
 */
using UnityEngine;

public class S_UT_RUIN
{
    public ushort[] ID;	// 遺跡ＩＤ
    public byte[] PROGRESS; // 探索回数を記録
    public byte[] STATE;	// 討伐したかどうか

    public S_UT_RUIN()
	{
	}

	public void Print()
	{
        Debug.Log(ID);
        Debug.Log(PROGRESS);
        Debug.Log(STATE);
    }
}
