/// <summary>
/// Values 1 to 11 match the same names in E_EXCURSION_TITLE_ID_IXDALOR.
/// </summary>
public enum E_EXCURSION_TITLE_ID_BP
{
	INVALID,
	NOBU100,
	NOBUNYAGA,
	WPS100,
	SSP100,
	NINJA100,
	HOKU100,
	AKB48,
	WP100,
	MUSOU100,
	GV5,
	GUNTAMA
}
