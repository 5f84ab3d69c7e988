/// <summary>
/// Bonus kinds numbered 0 to 8 by position, so reordering members changes their values.
/// </summary>
public enum E_GUILD_BOSS_RANKING_BONUS
{
	INVALID,
	BTL_REWARD,
	TRADE_SELL_UP,
	FREE_PASS,
	NO_BAD_EVENT,
	INVEST_UP,
	DANGER_DOWN,
	DEEDS_UP,
	TRADE_BUY_DOWN,
}
