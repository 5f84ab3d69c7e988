/// <summary>
/// NORMAL_AREA, EVENT_AREA and NORMAL_PVP take 1 to 3, with INVALID at 0.
/// </summary>
public enum E_KEYMAP_BONUS_SITUATION
{
	INVALID,
	NORMAL_AREA,
	EVENT_AREA,
	NORMAL_PVP,
}
