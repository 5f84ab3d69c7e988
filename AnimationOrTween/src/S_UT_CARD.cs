/*
 * Stores card data as seventeen separate arrays, one per attribute, with an empty constructor and
 * a Print that logs each array in order. Nothing here checks that the arrays share a length, so
 * reading index i from one array needs a check that it exists in the others.
 */
using UnityEngine;

public class S_UT_CARD
{
	public ulong[] UID;	// カード真ＩＤ
	public int[] ID;	// カードＩＤ
	public byte[] LV;	// レベル  
	public byte[] BREAK_COUNT;	// 限界突破数
	public byte[] DEEDS;	// 手柄
	/// <summary>
	/// EXP elements are ushort, so experience tops out at 65535.
	/// </summary>
	public ushort[] EXP;	// 経験値
	public ushort[] SKILL;	// 特殊能力
	public byte[] SKILL_LV;	// 特殊能力レベル
	public byte[] FLAG;	// 行動フラグ
	public byte[] BONUS;	// 成長パターン
	public byte[] BRING_COST;	// 登録コスト
	public int[] AWAKE_COST;	// 特別契約コスト
	public ushort[] FIRE_NP;	// 属性ゲージ  
	public byte[] LOCK_FLAG;	// 売却無効フラグ  
	public byte[] SKILL_POINT;	// スキルポイント
	public byte[] PRESET_FLAG;	// プリセットの編成を記録した時のみ所有しているかのフラグ
	public int[] TMSTAMP;	// タイムスタンプ

	public S_UT_CARD()
	{
	}

	public void Print()
	{
		Debug.Log(UID);
		Debug.Log(ID);
		Debug.Log(LV);
		Debug.Log(BREAK_COUNT);
		Debug.Log(DEEDS);
		Debug.Log(EXP);
		Debug.Log(SKILL);
		Debug.Log(SKILL_LV);
		Debug.Log(FLAG);
		Debug.Log(BONUS);
		Debug.Log(BRING_COST);
		Debug.Log(AWAKE_COST);
		Debug.Log(FIRE_NP);
		Debug.Log(LOCK_FLAG);
		Debug.Log(SKILL_POINT);
		Debug.Log(PRESET_FLAG);
		Debug.Log(TMSTAMP);
	}
}
