/// <summary>
/// Weather with an int base and no INVALID member, so default(E_WEATHER) is SUNNY (0).
/// </summary>
public enum E_WEATHER : int
{
	SUNNY,
	SUNNY_CLOUDY,
	CLOUD,
	RAIN,
	SNOW,
	STORM,
	WEAK_STORM,
}
