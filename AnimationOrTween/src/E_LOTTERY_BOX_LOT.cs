/// <summary>
/// Lot kinds numbered 1 to 4: NORMAL, TROUBLE, PRESENT and PREMIERE.
/// </summary>
public enum E_LOTTERY_BOX_LOT
{
	INVALID,
	NORMAL,
	TROUBLE,
	PRESENT,
	PREMIERE,
}
