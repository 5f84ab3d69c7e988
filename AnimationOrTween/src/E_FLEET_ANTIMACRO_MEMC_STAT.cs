/// <summary>
/// Same names and values as E_FLEET_ANTIMACRO_CLI_ANS: NONE 1, CORRECT 2, WRONG 3.
/// </summary>
public enum E_FLEET_ANTIMACRO_MEMC_STAT
{
	INVALID,
	NONE,
	CORRECT,
	WRONG
}
