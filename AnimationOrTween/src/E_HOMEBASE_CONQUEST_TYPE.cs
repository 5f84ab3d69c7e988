/// <summary>
/// INVALID is 0, followed by ADVENTURE 1, BATTLE 2 and COMMERCE 3.
/// </summary>
public enum E_HOMEBASE_CONQUEST_TYPE
{
	INVALID,
	ADVENTURE,
	BATTLE,
	COMMERCE,
}
