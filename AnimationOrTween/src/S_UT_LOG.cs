/*
 * Serializable record with a header string, two state bytes, then route and report arrays. The
 * constructor assigns nothing, so HEADER_DATE and every array stay null until filled, and Print
 * logs all nineteen fields in order.
 */
using UnityEngine;

[System.Serializable]
public class S_UT_LOG
{
	// 全て
	public string HEADER_DATE;	// 過去表示の日付
	public byte KIND;	// 今の状態
	/// <summary>
	/// NUM is a byte, so a day count above 255 cannot be stored.
	/// </summary>
	public byte NUM;	// 何日目
	// 探索
	public byte TREASURE_BOX_DEFAULT_NUM;	// 宝箱（探索開始時のみ）
	public byte[] SEAMAP_START_ID;	// 出発地点の七つの海のＩＤ
	public byte[] SEAMAP_END_ID;	// 到着地点の七つの海のＩＤ
	public ushort[] BEGIN_X;	// 開始位置Ｘ
	public ushort[] BEGIN_Y;	// 開始位置Ｙ
	public ushort[] END_X;	// 終了位置Ｘ

	public ushort[] END_Y;	// 終了位置Ｙ
	public byte[] REPORT_KIND;	// 探索中の報告の種類
	public ushort[] REPORT_ID;	// 探索中の報告のＩＤ
	public ushort[] REPORT_NUM;	// 探索中の報告数
	public byte[] REPORT_BATTLE;	// 探索中の報告が戦闘か保安隊か
	public byte[] REPORT_READ;	// 報告を読んだか
	/// <summary>
	/// REPORT_DAY is also byte-sized, matching the 0–255 range of NUM.
	/// </summary>
	public byte[] REPORT_DAY;	// 探索中の報告が開始何日目か
	public byte[] REPORT_FOOD;	// 探索中に報告食料消費量
	public ushort[] SKILL_ID;	// スキル
	public byte[] SKILL_ORDER;	// スキル指示

	public S_UT_LOG()
	{
	}

	// デバック表示
	public void Print()
	{
		Debug.Log(HEADER_DATE);
		Debug.Log(KIND);
		Debug.Log(NUM);
		Debug.Log(TREASURE_BOX_DEFAULT_NUM);
		Debug.Log(SEAMAP_START_ID);
		Debug.Log(SEAMAP_END_ID);
		Debug.Log(BEGIN_X);
		Debug.Log(BEGIN_Y);
		Debug.Log(END_X);
		Debug.Log(END_Y);
		Debug.Log(REPORT_KIND);
		Debug.Log(REPORT_ID);
		Debug.Log(REPORT_NUM);
		Debug.Log(REPORT_BATTLE);
		Debug.Log(REPORT_READ);
		Debug.Log(REPORT_DAY);
		Debug.Log(REPORT_FOOD);
		Debug.Log(SKILL_ID);
		Debug.Log(SKILL_ORDER);
	}
}
