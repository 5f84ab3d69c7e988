/// <summary>
/// Talk entries numbered 1 to 5, from GREETING to UR_HELP, with INVALID at 0.
/// </summary>
public enum E_KEYMAP_SAINTGERMAIN_TALK
{
	INVALID,
	GREETING,
	KEYMAP_HELP,
	SURVEY_HELP,
	BONUS_HELP,
	UR_HELP,
}
