/// <summary>
/// Explicit, non-contiguous ids declared out of numeric order; every value, including INVALID at 0,
/// is distinct.
/// </summary>
public enum E_EXCURSION_TITLE_ID_MYGC
{
	INVALID,
	NOBU_ON = 1000201,
	GV_ON = 501301,
	MUSOU_ON = 1012004,
	SSP100 = 4,
	NOBUNYAGA = 2,
	WP100 = 3,
	GV5 = 10,
	AKB48 = 7,
	WS100 = 8,
	WP100MU = 12,
	NOBU201X = 14
}
