/*
 * Gathers one battle's settled values: scalar totals, arrays for own and enemy ships, lost parts
 * and cargo, skill usage and judge bytes. The constructor assigns nothing, so arrays start null
 * and numbers zero until set. Print writes every field to the Unity log, one call per field in
 * declaration order.
 */
using UnityEngine;

public class S_UT_BATTLE_RESULT
{
	public byte RESULT;	// 決着
	/// <summary>
	/// FAME is a ushort, so it holds 0 to 65535, and an int total of 70000 cast into it wraps to
	/// 4464.
	/// </summary>
	public ushort FAME;	// 取得名声値
	public int SILVER;	// 取得した通貨
	public ushort MATERIAL;	// 取得した資材
	/// <summary>
	/// FOOD is a single byte capped at 255, while SILVER above is an int.
	/// </summary>
	public byte FOOD;	// 取得した食料
	public ushort NP;	// 獲得NP（属性別）
	public ushort[] PARTS;	// 取得部品
	public int TARGET_ID;	// 敵船ＩＤ
	public ulong[] SHIP_UID;	// 船真ＩＤ
	public byte[] SHIP_CONDITION;	// 船の状態
	public byte[] BODY_REPAIR;	// 船体修理度
	public ushort[] CREW_REPAIR;	// 再雇数
	public ushort[] CREW_NUM;	// 乗組員数
	public byte ENEMY_DEAD;	// 敵船が沈んだかどうかのフラグ
	public byte[] ENEMY_CONDITION;	// 残りの艦数
	public ushort[] ENEMY_CREW;	// 残った乗組員数

	public int LOST_PART_ID;	// 敗北時に失うパーツＩＤ
	public ulong LOST_PART_SHIP_UID;	// 敗北時に失うパーツの船真ＩＤ

	/// <summary>
	/// LOST_TRADEGOODS_ID and LOST_TRADEGOODS_NUM are separate arrays, and their byte counts cap
	/// each entry at 255.
	/// </summary>
	public ushort[] LOST_TRADEGOODS_ID;	// 失う積み荷ＩＤ
	public byte[] LOST_TRADEGOODS_NUM;	// 失う積み荷数

	public byte[] DEFEAT_FLAG;	// 1撃破2旗艦攻撃撃破3旗艦命令撃破

	// 特殊能力
	public ulong[] SKILL_OFFICER_UID;	// 使用の艦魂
	public ushort[] SKILL_ID;	// 使用したスキル

	public byte JUDGE_WIN;	/* 戦力差 */
	public byte JUDGE_DRAW;
	public byte JUDGE_LOSE;
	public byte SKILL_COUNT;	// 獲得NP使用回数
	public byte USE_POINT;	/* 能力値使用数 */
	public int[] COLLECTION_ID;                    // 艦魂図鑑ID (カードがない場合は0)

	public S_UT_BATTLE_RESULT()
	{
	}

	public void Print()
	{
		Debug.Log(RESULT);
		Debug.Log(FAME);
		Debug.Log(SILVER);
		Debug.Log(MATERIAL);
		Debug.Log(FOOD);
		Debug.Log(NP);
		Debug.Log(PARTS);
		Debug.Log(TARGET_ID);
		Debug.Log(SHIP_UID);
		Debug.Log(SHIP_CONDITION);
		Debug.Log(BODY_REPAIR);
		Debug.Log(CREW_REPAIR);
		Debug.Log(CREW_NUM);
		Debug.Log(ENEMY_DEAD);
		Debug.Log(ENEMY_CONDITION);
		Debug.Log(ENEMY_CREW);
		Debug.Log(LOST_PART_ID);
		Debug.Log(LOST_PART_SHIP_UID);
		Debug.Log(LOST_TRADEGOODS_ID);
		Debug.Log(LOST_TRADEGOODS_NUM);
		Debug.Log(DEFEAT_FLAG);
		Debug.Log(SKILL_OFFICER_UID);
		Debug.Log(SKILL_ID);
		Debug.Log(JUDGE_WIN);
		Debug.Log(JUDGE_DRAW);
		Debug.Log(JUDGE_LOSE);
		Debug.Log(SKILL_COUNT);
		Debug.Log(USE_POINT);
		Debug.Log(COLLECTION_ID);
	}
}
