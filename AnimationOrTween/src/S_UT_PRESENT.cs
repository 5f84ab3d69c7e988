/*
 * Serializable group of ten arrays plus one int count. The constructor leaves every array null,
 * and Print logs each field in order.
 */
using UnityEngine;

[System.Serializable]
public class S_UT_PRESENT
{
    public byte[] TYPE; // プレゼントの種類
    public ulong[] ID;// ＩＤ
    public int[] NUM; // 数
    public int[] DETAIL_ID; // プレゼントの詳細。オフィサーズクラブならカードＩＤなど
    public byte[] SENDER_KIND; // 送り元種別
    public ulong[] SENDER_UID; // 送り元ＩＤ
    /// <summary>
    /// SEND_DATE holds strings, not a time type, so each element needs parsing before any date
    /// comparison.
    /// </summary>
    public string[] SEND_DATE;// 送られて来た日
    public ushort[] EXPLAIN_ID; // 説明書きＩＤ
    public ushort[] REASON_ID; // 送られて来た経緯
    public byte[] DELETE_FALG; // 削除フラグ
    public int BUNDLE_REWARD_CNT;	// 大型支給の残数

    public S_UT_PRESENT()
    {
    }

    public void Print()
    {
        Debug.Log(TYPE);
        Debug.Log(ID);
        Debug.Log(NUM);
        Debug.Log(DETAIL_ID);
        Debug.Log(SENDER_KIND);
        Debug.Log(SENDER_UID);
        Debug.Log(SEND_DATE);
        Debug.Log(EXPLAIN_ID);
        Debug.Log(REASON_ID);
        Debug.Log(DELETE_FALG);
        Debug.Log(BUNDLE_REWARD_CNT);
    }
}
