//////////////////////////////////////////////////
////初心者チャレンジチュートリアル結果応答クラス
public class S_RECV_BEGINNER_CHALLENGE_DATA : JSONPack {
    public int CHALLENGE_PART;                                  //挑戦中のパート
    /// <summary>
    /// Flags are kept as ints, not bools, and no array length is fixed here.
    /// </summary>
    public int[] COMPLETE_FLAGS;                                //完了フラグ
    public int[] SPECIAL_REWARD_RECV_FLAG;                      //達成特別報酬受け取りフラグ
    /// <summary>
    /// A single int flag, unlike the per-entry arrays above.
    /// </summary>
    public int FIRST_EXPLAIN_FLAG;                              //S-00ミッション説明を行ったか否か

    //コンストラクタ
    public S_RECV_BEGINNER_CHALLENGE_DATA(){

	}

}
