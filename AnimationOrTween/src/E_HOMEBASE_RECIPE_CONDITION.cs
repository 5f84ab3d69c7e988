/// <summary>
/// Two condition kinds follow INVALID: FACTORY_LEVEL at 1 and CITY_LEVEL at 2.
/// </summary>
public enum E_HOMEBASE_RECIPE_CONDITION
{
	INVALID,
	FACTORY_LEVEL,
	CITY_LEVEL,
}
