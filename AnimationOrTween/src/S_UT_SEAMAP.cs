/*
 * Wraps a single byte array, SLOT, which is null until assigned, and logs it.
 */
using UnityEngine;

public class S_UT_SEAMAP
{
    // 海図のマスデータ

    public byte[] SLOT;	// マス

    public S_UT_SEAMAP()
	{
	}

	public void Print()
	{
        Debug.Log(SLOT);
    }
}
