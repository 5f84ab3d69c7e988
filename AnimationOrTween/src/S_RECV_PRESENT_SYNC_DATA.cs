/// <summary>
/// Holds present fields, mostly arrays, plus two scalar counts. GET_PRESENT wraps the PRESENT_ ones
/// in a new S_UT_PRESENT and leaves DEL_COUNT on this object.
/// </summary>
public class S_RECV_PRESENT_SYNC_DATA:JSONPack
{
    //タイプ（サーバーでenum_present_type）
    public byte[] PRESENT_TYPE;
    //UID
    public ulong[] PRESENT_ID;
    //数量
    public int[] PRESENT_NUM;
    //プレゼントした艦の種類ID(subtypeが艦以外なら-1)
    public int[] PRESENT_DETAIL_ID;
    //送信元の種別
    public byte[] PRESENT_SENDER_KIND;
    //送信元のUID
    public ulong[] PRESENT_SENDER_UID;
    //送信した日時(yyyy/MM/dd HH:mm:ss)
    public string[] PRESENT_SEND_DATE;
    //説明文ID
    public ushort[] PRESENT_EXPLAIN_ID;
    //理由ID
    public ushort[] PRESENT_REASON_ID;
    //削除予定フラグ
    public byte[] PRESENT_DELETE_FALG;
    //全体報酬が紐付けられた件数(0なら通常報酬)
    public int PRESENT_BUNDLE_REWARD_CNT;
    /// <summary>
    /// DEL_COUNT is the one field that GET_PRESENT does not pass on, so it is reachable only here.
    /// </summary>
    public int DEL_COUNT;

    public S_RECV_PRESENT_SYNC_DATA()
    {

    }
    public S_UT_PRESENT GET_PRESENT()
    {
        // PRESENT_BUNDLE_REWARD_CNT is a single int, not an array, so it goes across as one value.
        return new S_UT_PRESENT { TYPE = this.PRESENT_TYPE, ID = this.PRESENT_ID, NUM = this.PRESENT_NUM, DETAIL_ID = this.PRESENT_DETAIL_ID, SENDER_KIND = this.PRESENT_SENDER_KIND, SENDER_UID = this.PRESENT_SENDER_UID, SEND_DATE = this.PRESENT_SEND_DATE, EXPLAIN_ID = this.PRESENT_EXPLAIN_ID, REASON_ID = this.PRESENT_REASON_ID, DELETE_FALG = this.PRESENT_DELETE_FALG, BUNDLE_REWARD_CNT = this.PRESENT_BUNDLE_REWARD_CNT };
    }
}
