/// <summary>
/// These are explicit subject ids; the _IXDALOR ids equal these plus 1326, and the _MYGC ids equal
/// these plus 157.
/// </summary>
public enum E_EXCURSION_SUBJECT_ID_BP
{
	INVALID,
	GAMESTART = 52,
	TUTORIAL = 53,
	LEVEL = 54,
	N_AWAKE = 61,
	R_AWAKE = 62,
	SR_AWAKE = 63,
	DOMINATE_SEAMAP = 64,
	DISCOVERY = 66,
	FINDPORT = 69,
	PEERAGE_OFFICER = 71,
	PEERAGE_KNIGHT = 72,
	BATTLE = 73,
	BAR_IDOL = 80,
	CHARGE = 83
}
