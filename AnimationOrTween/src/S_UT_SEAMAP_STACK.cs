/*
 * Wraps one signed short array, STACK, which is null until assigned, and logs it.
 */
using UnityEngine;

public class S_UT_SEAMAP_STACK
{
    // 海図のマスデータ

    public short[] STACK;	// マス

    public S_UT_SEAMAP_STACK()
	{
	}

	public void Print()
	{
        Debug.Log(STACK);
    }
}
