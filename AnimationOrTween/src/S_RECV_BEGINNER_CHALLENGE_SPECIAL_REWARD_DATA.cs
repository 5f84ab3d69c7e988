//////////////////////////////////////////////////
////初心者チャレンジ特別報酬受け取りレスポンスクラス
public class S_RECV_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA : JSONPack {
    /// <summary>
    /// Same name and int[] type as the field in S_RECV_BEGINNER_CHALLENGE_DATA.
    /// </summary>
    public int[] SPECIAL_REWARD_RECV_FLAG;                      //達成特別報酬受け取りフラグ

    //コンストラクタ
    public S_RECV_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA(){

	}
}
