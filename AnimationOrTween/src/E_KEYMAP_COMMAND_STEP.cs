/// <summary>
/// Steps numbered 0 to 8 in declared order, with COMPLETE last at 8.
/// </summary>
public enum E_KEYMAP_COMMAND_STEP
{
	INVALID,
	MAIN,
	HELP,
	HELP_SURVEY,
	BONUS,
	HELP_BONUS,
	GET,
	UR_SCOUT,
	COMPLETE,
}
