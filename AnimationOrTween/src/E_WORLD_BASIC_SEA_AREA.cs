/// <summary>
/// A subset of sea areas whose explicit values match the same-named E_WORLD_SEA_AREA members, so
/// casting between the two keeps the name.
/// </summary>
public enum E_WORLD_BASIC_SEA_AREA
{
	INVALID			 = 0
	, ACORES		 = 18
	, NORWAY		 = 22
	, BRITTEN		 = 23
	, BISCAY		 = 24
	, IBERICA		 = 25
	, CANARIAS		 = 26
	, NORTH_SEA			= 30
	, CENTRAL_EUROPE	= 31
	, WEST_MEDITERRANEAN= 32
	, ADRIA				= 33
	, NORTH_AFRICA      = 34
	, BALT				= 38
	, BLACK_SEA			= 39
	, ANATOLIA          = 40
	, EGYPT				= 67
}
