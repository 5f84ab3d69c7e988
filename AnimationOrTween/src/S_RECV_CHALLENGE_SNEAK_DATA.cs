/// <summary>
/// Holds a sneak-challenge payload: a result code, current silver, and water values that
/// GET_SYNC_WATER packs into a new S_UT_SYNC_WATER on each call.
/// </summary>
public class S_RECV_CHALLENGE_SNEAK_DATA : JSONPack
{
	public byte RESULT; //	1以上は失敗
	public int SILVER; //	プレイヤーの現在のシルバー
	public ushort SYNC_WATER_NOW; //	体力現在値
	public ushort SYNC_WATER_MAX; //	体力最大値
	public int SYNC_WATER_TO_RECOVER; //	体力回復時間

	public S_RECV_CHALLENGE_SNEAK_DATA()
	{
	}

	public S_UT_SYNC_WATER GET_SYNC_WATER()
	{
		return new S_UT_SYNC_WATER()
		{
			NOW = SYNC_WATER_NOW,
			MAX = SYNC_WATER_MAX,
			TO_RECOVER = SYNC_WATER_TO_RECOVER,
		};
	}

}
