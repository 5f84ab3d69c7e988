/// <summary>
/// Categories numbered 1 to 7: the OFFICER group takes 1 to 3, the PARTS group 4 to 6, and EVENT is
/// 7.
/// </summary>
public enum E_LOTTERY_CATEGORY
{
	INVALID,
	OFFICER_SP,
	OFFICER_CKT,
	OFFICER,
	PARTS_SP,
	PARTS_CKT,
	PARTS,
	EVENT,
}
