/// <summary>
/// Officer rarity, the value of S_INFO_CARD.GetRarity. The values grow with rarity
/// (S_INFO_CARD compares "or lower" by number) and run in groups of three; GVWndBtlAlgoForeCast
/// computes from RARE = 4 and SUPERRARE = 7.
/// </summary>
public enum E_OFFICER_RANK
{
	NORMAL			= 1,
	NORMAL_PLUS,
	HIGHNORMAL,
	RARE,
	RARE_PLUS,
	HIGHRARE,
	SUPERRARE,
	SUPERRARE_PLUS,
	S_SUPERRARE,
	ULTRARARE,
	ULTRARARE_PLUS,
	S_ULTRARARE,

	OFFICER_RANK_HN	= HIGHNORMAL,
	OFFICER_RANK_HR	= HIGHRARE,
}
