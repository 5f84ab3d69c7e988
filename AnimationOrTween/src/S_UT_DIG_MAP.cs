/*
 * Holds per-cell arrays, a countdown byte, the ST_ choices, held-skill arrays and a counter byte,
 * and Print logs all thirteen fields in order.
 */
using UnityEngine;

public class S_UT_DIG_MAP
{
	public byte[] TYPE;	// 種類
	public ushort[] ID;	// マスＩＤ
	public byte[] HINT;	// ヒント
	public ushort[] RESULT;	// 報酬やイベント

	/// <summary>
	/// As a byte, COUNTER ranges from 0 to 255, and decrementing it past 0 in unchecked code wraps
	/// it to 255.
	/// </summary>
	public byte COUNTER;	// 発掘迄のマス数0になったら発掘場
	public byte ST_ORDER_ID; 	// 開始前に選んだＩＤ
	public ushort ST_SKILL_ID;	// 開始前のＩＤ
	public byte ST_SKILL_LV;	// 開始前のＬＶ
	public byte[] ORDER_ID;	// 命令を持っていない場合は0
	public byte[] SKILL_SLOT;	// スキルの保持スロット
	public ushort[] SKILL_ID; 	// 保持スキルＩＤ
	public byte[] SKILL_LV;	// 保持スキルＬＶ
	public byte GOLD_RASH;	// 金貨で時間短縮した回数

	public S_UT_DIG_MAP()
	{
	}

	public void Print()
	{
		Debug.Log(TYPE);
		Debug.Log(ID);
		Debug.Log(HINT);
		Debug.Log(RESULT);
		Debug.Log(COUNTER);
		Debug.Log(ST_ORDER_ID);
		Debug.Log(ST_SKILL_ID);
		Debug.Log(ST_SKILL_LV);
		Debug.Log(ORDER_ID);
		Debug.Log(SKILL_SLOT);
		Debug.Log(SKILL_ID);
		Debug.Log(SKILL_LV);
		Debug.Log(GOLD_RASH);
	}
}
