/// <summary>
/// Holds five arrays of guild boss history with no getter, so readers index the arrays directly and
/// must check their lengths themselves.
/// </summary>
public class S_RECV_GUILD_BOSS_HISTORY_DATA : JSONPack
{
	/// <summary>ヒストリーの解放日</summary>
	public byte[] CHALLENGE_DAY;

	/// <summary>戦闘回数</summary>
	public ushort[] CHALLENGE_ROUND;

	/// <summary>開始日時</summary>
	public string[] START_TIME;

	/// <summary>戦績</summary>
	public byte[] RESULT;

	/// <summary>倒したときの得点</summary>
	public int[] POINT;

	public S_RECV_GUILD_BOSS_HISTORY_DATA() : base() { }
}
