/// <summary>
/// NONE, CORRECT and WRONG are 1 to 3, matching E_FLEET_ANTIMACRO_MEMC_STAT value for value.
/// </summary>
public enum E_FLEET_ANTIMACRO_CLI_ANS
{
	INVALID,
	NONE,
	CORRECT,
	WRONG
}
