/*
 * Six arrays, ending with string values in ACCEPT_DATE, each logged in order by Print; all stay
 * null until assigned.
 */
using UnityEngine;

public class S_UT_QUEST
{
	public int[] ID;	// クエストID
	public byte[] PROC;	// 進行状態
	public byte[] RESULT;	// 結果
	public ushort[] PARAM;	// パラメータ
	public int[] CLEAR_ID;	// クリアしたクエストＩＤ
	public string[] ACCEPT_DATE;	// 受注した日付

	public S_UT_QUEST()
	{
	}

	public void Print()
	{
		Debug.Log(ID);
		Debug.Log(PROC);
		Debug.Log(RESULT);
		Debug.Log(PARAM);
		Debug.Log(CLEAR_ID);
		Debug.Log(ACCEPT_DATE);
	}
}
