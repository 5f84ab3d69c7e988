/*
 * Collects fourteen arrays (level, experience, points, equipment before and after, items gained
 * and used, food, hull, sailors) and four scalars, then logs all eighteen fields in declaration
 * order.
 */
using UnityEngine;

public class S_UT_LOG_RESULT
{
	public byte[] LEVEL;	// レベル
	public int[] EXP;	// 経験
	public int[] LOT_POINT;	// ガチャポイント
	public int[] MATERIAL;	// 資材
	public int[] DIG_POINT;	// 発掘ポイント
	/// <summary>
	/// EQUIP_BEFORE and EQUIP_AFTER are separate arrays, and nothing here keeps their lengths
	/// equal, so pairing them by index needs a length check.
	/// </summary>
	public ushort[] EQUIP_BEFORE;	// 変更前の装備ＩＤ
	public ushort[] EQUIP_AFTER;	// 変更後の装備ＩＤ
	public ushort[] ITEM_ID_GET;	// 獲得アイテムＩＤ
	public ushort[] ITEM_NUM_GET;	// 獲得アイテム数
	public ushort[] ITEM_ID_USE;	// 消費アイテムＩＤ
	public int POINT_ID;	// ポイントＩＤ
	public int QUEST_ID;	// 達成したクエストＩＤ
	public int[] FIND_POINT;	// 探索中に発見した遺跡ＩＤ
	public byte PRESENT;	// プレゼントの有無
	public byte[] FOOD;	// 食料
	public byte[] SHIP_HP;	// 船の耐久値
	public ushort[] SHIP_SAILOR;	// 乗組員の数
	public ushort REWARD_CARD;	// 遺跡クリアによる入手カード

	public S_UT_LOG_RESULT()
	{
	}

	public void Print()
	{
		Debug.Log(LEVEL);
		Debug.Log(EXP);
		Debug.Log(LOT_POINT);
		Debug.Log(MATERIAL);
		Debug.Log(DIG_POINT);
		Debug.Log(EQUIP_BEFORE);
		Debug.Log(EQUIP_AFTER);
		Debug.Log(ITEM_ID_GET);
		Debug.Log(ITEM_NUM_GET);
		Debug.Log(ITEM_ID_USE);
		Debug.Log(POINT_ID);
		Debug.Log(QUEST_ID);
		Debug.Log(FIND_POINT);
		Debug.Log(PRESENT);
		Debug.Log(FOOD);
		Debug.Log(SHIP_HP);
		Debug.Log(SHIP_SAILOR);
		Debug.Log(REWARD_CARD);
	}
}
