/// <summary>
/// ADVENTURE, BATTLE and COMMERCE take 1 to 3, the same values they have in
/// E_HOMEBASE_CONQUEST_TYPE.
/// </summary>
public enum E_HOMEBASE_OFFICER_TYPE
{
	INVALID,
	ADVENTURE,
	BATTLE,
	COMMERCE,
	ADJUTANT,
	DIRECTOR,
	SUPPLIER,
	RECEPTIONIST,
}
