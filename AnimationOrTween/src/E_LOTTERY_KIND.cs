/// <summary>
/// The order differs from E_LOTTERY_CATEGORY, since here OFFICER is 1 and OFFICER_SP is 2.
/// </summary>
public enum E_LOTTERY_KIND
{
	INVALID,
	OFFICER,
	OFFICER_SP,
	PARTS,
	PARTS_SP,
}
