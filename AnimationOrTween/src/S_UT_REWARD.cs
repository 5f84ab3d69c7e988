/*
 * Six scalars, zero until assigned, logged in order by Print.
 */
using UnityEngine;

public class S_UT_REWARD
{
	public int LOT_POINT;	// ガチャポイント
	public int MATERIAL;	// 素材獲得
	public int GOLD;	// ゴールド
	public int SILVER;	// 銀貨
	/// <summary>
	/// CARD_ID is ushort here, while S_UT_CARD keeps card IDs as int, so copying between them needs
	/// a cast.
	/// </summary>
	public ushort CARD_ID;	// カードＩＤ
	public ulong CARD_UID;	// カード真ＩＤ

	public S_UT_REWARD()
	{
	}

	public void Print()
	{
		Debug.Log(LOT_POINT);
		Debug.Log(MATERIAL);
		Debug.Log(GOLD);
		Debug.Log(SILVER);
		Debug.Log(CARD_ID);
		Debug.Log(CARD_UID);
	}
}
