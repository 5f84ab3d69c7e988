/// <summary>
/// Holds a refreshed guild boss state with the same eight mapped GUILD_BOSS_ fields and the same
/// two getters as S_RECV_GUILD_BOSS_READY_DATA. It adds APOINT_TIME and GUILD_GOLDEN_LEAF, which
/// neither getter returns, so callers read them directly.
/// </summary>
public class S_RECV_GUILD_BOSS_REFRESH_DATA : JSONPack
{
	/// <summary>ボス戦最高記録</summary>
	public int GUILD_BOSS_MAX_POINT;

	/// <summary>ボス戦戦闘時間</summary>
	public int GUILD_BOSS_MAX_TIME;

	/// <summary>プレイヤー名</summary>
	public string[] GUILD_BOSS_MEMBER_NAME;

	/// <summary>プレイヤーのスコア</summary>
	public int[] GUILD_BOSS_MEMBER_POINT;

	/// <summary>攻撃権利回数</summary>
	public byte GUILD_BOSS_ENERGY_NUM;

	/// <summary>現在のボスHP</summary>
	public int GUILD_BOSS_BOSS_HP;

	/// <summary>討伐時間(0なら未討伐)</summary>
	public int GUILD_BOSS_DEFEAT_TIME;

	/// <summary>本日何戦目か</summary>
	public int GUILD_BOSS_ROUND;

	/// <summary>「、」区切りで選択済み曜日が入る</summary>
	public string APOINT_TIME;

	/// <summary>現在のことのは数</summary>
	public ushort GUILD_GOLDEN_LEAF;

	/// <summary>サーバー時刻</summary>
	public string SYSTEM_SERVER_TIME;

	/// <summary>シリアルチェック利用フラグ</summary>
	public byte SYSTEM_SERIAL_ENABLE;

	/// <summary>32bitCPU強制フラグ</summary>
	public byte SYSTEM_CPU_32BIT_LIMIT;

	public S_RECV_GUILD_BOSS_REFRESH_DATA() : base() { }

	/// <summary>
	/// ギルドボス構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_GUILD_BOSS GET_GUILD_BOSS()
	{
		// Builds an S_UT_GUILD_BOSS exactly as the ready reply does. MEMBER_NAME and MEMBER_POINT
		// are handed over by reference, so the result and this packet see the same arrays, and an
		// edit through one shows in the other.
		return new S_UT_GUILD_BOSS()
		{
			MAX_POINT = GUILD_BOSS_MAX_POINT,
			MAX_TIME = GUILD_BOSS_MAX_TIME,
			MEMBER_NAME = GUILD_BOSS_MEMBER_NAME,
			MEMBER_POINT = GUILD_BOSS_MEMBER_POINT,
			ENERGY_NUM = GUILD_BOSS_ENERGY_NUM,
			BOSS_HP = GUILD_BOSS_BOSS_HP,
			DEFEAT_TIME = GUILD_BOSS_DEFEAT_TIME,
			ROUND = GUILD_BOSS_ROUND
		};
	}



	/// <summary>
	/// システム構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_SYSTEM GET_SYSTEM()
	{
		// Copies the three SYSTEM_ fields unchanged; a null SYSTEM_SERVER_TIME stays null in the
		// result.
		return new S_UT_SYSTEM()
		{
			SERVER_TIME = SYSTEM_SERVER_TIME,
			SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT
		};
	}
}
