/// <summary>
/// ONE has value 1 and THREE has value 2, so values are not counts.
/// </summary>
public enum E_EXCURSION_EXP_TYPE
{
	INVALID,
	ONE,
	THREE
}
