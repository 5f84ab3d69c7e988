/*
 * Six arrays (ulong UIDs, ushort IDs, byte STATE and LOCK, and two int upgrade arrays), logged in
 * order by Print and null until assigned.
 */
using UnityEngine;

// 未装備パーツ
public class S_UT_SHIP_PARTS
{
    public ulong[] UID;	// パーツＩＤ
    public ushort[] ID;	// 部品ＩＤ
    public byte[] STATE;	// 使用状態
    public byte[] LOCK;	// 削除ロック
    public int[] UPGRADE_BONUS;
    public int[] UPGRADE_COUNT;

    public S_UT_SHIP_PARTS()
	{
	}

	public void Print()
	{
        Debug.Log(UID);
        Debug.Log(ID);
        Debug.Log(STATE);
        Debug.Log(LOCK);
        Debug.Log(UPGRADE_BONUS);
        Debug.Log(UPGRADE_COUNT);
    }
}
