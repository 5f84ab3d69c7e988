/// <summary>
/// Discovery categories numbered 1 to 11, TREASURE through ART, after INVALID at 0.
/// </summary>
public enum E_DIG_DISCOV_KIND
{
	INVALID,
	TREASURE,
	RELIGION_ITEM,
	RELIGION_BUILD,
	HISTORIC_ITEM,
	HISTORIC_SPOT,
	PLANT,
	GEOGRAPHIC,
	FOSSIL,
	LAND_BIO,
	SEA_BIO,
	ART
}
