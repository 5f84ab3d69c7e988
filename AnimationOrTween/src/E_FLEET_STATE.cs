/// <summary>
/// Fleet states numbered 0 to 4, with INVALID at 0 as the default value.
/// </summary>
public enum E_FLEET_STATE
{
	INVALID,
	STANDBY,
	MOVE_SEA,
	EXPLORE_SEA,
	EXPLORE_LAND,
}
