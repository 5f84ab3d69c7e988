/// <summary>
/// Values are INVALID 0, SAME_ALL_OFFICER 1 and SAME_PLAYER_OFFICER 2.
/// </summary>
public enum E_KEYMAP_BONUS_NATION
{
	INVALID,
	SAME_ALL_OFFICER,
	SAME_PLAYER_OFFICER,
}
