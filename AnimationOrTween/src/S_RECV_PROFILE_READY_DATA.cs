/// <summary>
/// Carries a profile-ready payload with three prefixed field groups, RANKING_, PL_KINGDOM_ and
/// PREMIUM_SERVICE_, plus standalone fields such as BTL_RECORD and the guild, VIP and level values.
/// Each group has a getter that builds a new S_UT_ object from its fields minus the prefix. The
/// standalone fields have no getter and are read directly.
/// </summary>
public class S_RECV_PROFILE_READY_DATA : JSONPack
{
	public int[] RANKING_CUR_RANK; //	現在の順位
	public int[] RANKING_BEFORE_RANK; //	一つ前の順位
	public byte[] RANKING_REWARD_FLAG; //	報酬受け取りフラグ
	public ulong[] RANKING_CUR_POINT; //	現在の状況に応じたポイント
	public string RANKING_HOUR_UPDATE_DATE; //	最終ランキング更新日時(時間切り替わり）
	public string RANKING_WEEK_UPDATE_DATE; //	最終ランキング更新日時(週切り替わり)
	/// <summary>
	/// PL_KINGDOM_ID is a single byte while the other kingdom fields are arrays, yet GET_PL_KINGDOM
	/// passes all four into one S_UT_PL_KINGDOM.
	/// </summary>
	public byte PL_KINGDOM_ID; //	選択中の王国のID
	public byte[] PL_KINGDOM_INTIMACY; //	王国ごとの友好度
	public ushort[] PL_KINGDOM_CONTRIBUTION; //	王国ごとのこれまでの貢献度
	public byte[] PL_KINGDOM_PEERAGE; //	王国ごとの爵位
	public int[] BTL_RECORD; //	戦績
	public int TOTAL_LOGIN_DAY; //	総ログイン日数
	public byte CHART_DOMINATE_NUM; //	現在制圧ランキングキャラチャートで一位の回数（g狩りランキング記録用）
	public ushort DIG_POINT; //	DIGポイント
	public string SELF_INTRODUCE; //	自己紹介文
	public int GUILD_ID; //	何かしらのレイドギルド
	public string GUILD_NAME; //	レイドギルド名
	public int GUILD_PRIVATE_FLAG; //	通常のギルド
	public uint PLAYERID; //	プレイヤーID
	public byte GUILD_OFFER_PERMIT_FLAG; //	レイドギルド参加意思
	public int VIP_LEVEL; //	VIPランク
	public int VIP_TOTAL_DAYS; //	VIP開始したからの日数
	public int VIP_CONTINUE_DAYS; //	VIPを継続してきた日数
	public byte[] PREMIUM_SERVICE_ID; //	プレミアム会員ID
	public byte[] PREMIUM_SERVICE_COUNT; //	プレミアム会員の経過日数
	public string[] PREMIUM_SERVICE_START_TIME; //	プレミアム会員の開始日時
	public string[] PREMIUM_SERVICE_END_TIME; //	プレミアム会員の終了日時
	public byte[] PREMIUM_SERVICE_BONUS_RECV; //	プレミアム会員ボーナス受け取りフラグ
	/// <summary>
	/// MAX_LEVEL is a byte, so it ranges from 0 to 255, and no getter copies it.
	/// </summary>
	public byte MAX_LEVEL;

	public S_RECV_PROFILE_READY_DATA()
	{
	}

	public S_UT_RANKING GET_RANKING()
	{
		return new S_UT_RANKING()
		{
			CUR_RANK = RANKING_CUR_RANK,
			BEFORE_RANK = RANKING_BEFORE_RANK,
			REWARD_FLAG = RANKING_REWARD_FLAG,
			CUR_POINT = RANKING_CUR_POINT,
			HOUR_UPDATE_DATE = RANKING_HOUR_UPDATE_DATE,
			WEEK_UPDATE_DATE = RANKING_WEEK_UPDATE_DATE,
		};
	}

	public S_UT_PL_KINGDOM GET_PL_KINGDOM()
	{
		return new S_UT_PL_KINGDOM()
		{
			ID = PL_KINGDOM_ID,
			INTIMACY = PL_KINGDOM_INTIMACY,
			CONTRIBUTION = PL_KINGDOM_CONTRIBUTION,
			PEERAGE = PL_KINGDOM_PEERAGE,
		};
	}

	public S_UT_PREMIUM_SERVICE GET_PREMIUM_SERVICE()
	{
		return new S_UT_PREMIUM_SERVICE()
		{
			ID = PREMIUM_SERVICE_ID,
			COUNT = PREMIUM_SERVICE_COUNT,
			START_TIME = PREMIUM_SERVICE_START_TIME,
			END_TIME = PREMIUM_SERVICE_END_TIME,
			BONUS_RECV = PREMIUM_SERVICE_BONUS_RECV,
		};
	}

}
