/// <summary>
/// Carries a reservation time string and three system values; GET_SYSTEM exposes only the SYSTEM_
/// ones, and APOINT_TIME is read from its field directly.
/// </summary>
public class S_RECV_GUILD_BOSS_APPOINT_DATA : JSONPack
{
	/// <summary>予約日時</summary>
	public string APOINT_TIME;
	/// <summary>サーバー時刻</summary>
	public string SYSTEM_SERVER_TIME;
	/// <summary>シリアルチェック利用フラグ</summary>
	public byte SYSTEM_SERIAL_ENABLE;
	/// <summary>32bitCPU強制フラグ</summary>
	public byte SYSTEM_CPU_32BIT_LIMIT;

	public S_RECV_GUILD_BOSS_APPOINT_DATA() : base() { }


	/// <summary>
	/// システム構造体の取得
	/// </summary>
	/// <returns></returns>
	public S_UT_SYSTEM GET_SYSTEM()
	{
		return new S_UT_SYSTEM()
		{
			SERVER_TIME = SYSTEM_SERVER_TIME,
			SERIAL_ENABLE = SYSTEM_SERIAL_ENABLE,
			CPU_32BIT_LIMIT = SYSTEM_CPU_32BIT_LIMIT
		};
	}
}
