//////////////////////////////////////////////////
////初心者招待成立
public class S_RECV_BEGINNER_INVITE_INPUT_CODE_DATA : JSONPack {
    /// <summary>
    /// Kept as a string rather than a number, so leading zeros and any letters survive unchanged.
    /// </summary>
    public string INVITE_CODE;                              //コード
    public int STATUS_CODE;                                 //ステータスコード

    //コンストラクタ
    public S_RECV_BEGINNER_INVITE_INPUT_CODE_DATA(){

	}
}
