/// <summary>
/// FLAGSHIP is 1, SORTIE1 to SORTIE4 are 2 to 5, and RESERVE is 6.
/// </summary>
public enum E_FLEET_PLACE
{
	INVALID,
	FLAGSHIP,
	SORTIE1,
	SORTIE2,
	SORTIE3,
	SORTIE4,
	RESERVE
}
