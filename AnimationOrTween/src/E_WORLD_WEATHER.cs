/// <summary>
/// Weather with an int base, where INVALID is 0; FINE is 1 and BLIZZARD is 6.
/// </summary>
public enum E_WORLD_WEATHER : int
{
	INVALID,
	FINE,
	CLOUDY,
	RAIN,
	SNOW,
	STORM,
	BLIZZARD,
}
