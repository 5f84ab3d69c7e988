//////////////////////////////////////////////////
////初心者招待準備
public class S_RECV_BEGINNER_INVITE_READY_DATA : JSONPack {
    public string INVITE_CODE;                             //招待コード
    public int[] COMPLETE_NUM;                             //達成状況
    /// <summary>
    /// Nothing here ties this array's length to COMPLETE_NUM, so check both lengths before pairing
    /// their indexes.
    /// </summary>
    public int[] RECV_FLAG;                                //報酬受け取りフラグ

    //コンストラクタ
    public S_RECV_BEGINNER_INVITE_READY_DATA(){

	}
}
