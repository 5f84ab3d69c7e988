/*
 * Five int values and a one-byte field, all zero until assigned, logged in order by Print.
 */
using UnityEngine;

public class S_UT_RUIN_DETAIL
{
    // 遺跡で見つかったアレコレ。

    public int LOT_POINT;	// ガチャポイント
    public int MATERIAL;	// 資材
    public int MONEY;	// 金額
    /// <summary>
    /// FOOD is int here, unlike the byte food fields in S_UT_PLAYER.
    /// </summary>
    public int FOOD;	// 食料
    public int DICOVERY_ID;	// ＩＤ
    public byte BLANK;	// ダミー

    public S_UT_RUIN_DETAIL()
	{
	}

	public void Print()
	{
        Debug.Log(LOT_POINT);
        Debug.Log(MATERIAL);
        Debug.Log(MONEY);
        Debug.Log(FOOD);
        Debug.Log(DICOVERY_ID);
        Debug.Log(BLANK);
    }
}
