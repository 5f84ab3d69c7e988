/// <summary>
/// Holds a guild boss status reply and splits part of it into two objects: GET_GUILD_BOSS takes
/// eight GUILD_BOSS_ fields and GET_SYSTEM takes the three SYSTEM_ fields. EVENT_ID, GUILD_NAME,
/// GUILD_GOLDEN_LEAF, GUILD_TOTAL_POINT, GUILD_APPOINT_TIME and GUILD_BOSS_DAY belong to neither
/// result, so code needing them reads this packet itself. The getters are independent and can run
/// in either order.
/// </summary>
public class S_RECV_GUILD_BOSS_READY_DATA : JSONPack
{
	/// <summary>現在選択中のイベントID</summary>
	public int EVENT_ID;
	/// <summary>ギルド名</summary>
	public string GUILD_NAME;
	/// <summary>現在のことのは数</summary>
	public ushort GUILD_GOLDEN_LEAF;
	/// <summary>ギルド内の合計ポイント数</summary>
	public int GUILD_TOTAL_POINT;
	/// <summary>「、」区切りで選択済み曜日が入る</summary>
	public string GUILD_APPOINT_TIME;
	/// <summary>本日のギルドボス戦曜日</summary>
	public byte GUILD_BOSS_DAY;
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
	/// <summary>サーバー時刻</summary>
	public string SYSTEM_SERVER_TIME;
	/// <summary>シリアルチェック利用フラグ</summary>
	public byte SYSTEM_SERIAL_ENABLE;
	/// <summary>32bitCPU強制フラグ</summary>
	public byte SYSTEM_CPU_32BIT_LIMIT;


	public S_RECV_GUILD_BOSS_READY_DATA() : base() { }

	/// <summary>
	/// ギルドボス構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_GUILD_BOSS GET_GUILD_BOSS()
	{
		// Copies eight GUILD_BOSS_ fields. MEMBER_NAME and MEMBER_POINT are shared array
		// references that are not checked against each other, so the name at index i matches the
		// score at index i only if the sender kept them aligned. DEFEAT_TIME passes through as is,
		// including 0.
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
		// Builds the same three-member S_UT_SYSTEM as the other guild boss replies, leaving
		// SERVER_TIME as the unparsed string.
		return new S_UT_SYSTEM()
		{
			SERVER_TIME = SYSTEM_SERVER_TIME,
			SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT
		};
	}
}
