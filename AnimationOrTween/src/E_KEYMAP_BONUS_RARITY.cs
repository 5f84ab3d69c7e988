/// <summary>
/// Rarity levels N 1, R 2 and SR 3 follow INVALID at 0.
/// </summary>
public enum E_KEYMAP_BONUS_RARITY
{
	INVALID,
	OFFICER_RARITY_N,
	OFFICER_RARITY_R,
	OFFICER_RARITY_SR,
}
