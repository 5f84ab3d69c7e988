/// <summary>
/// Members numbered 0 to 4, from INVALID through PORT_NATION, all with implicit values.
/// </summary>
public enum E_HOMEBASE_CONQUEST_JUDGE_SP_TYPE
{
	INVALID,
	AREA_ID,
	POINT_BASE_ID,
	OFFICER_ID,
	PORT_NATION,
}
