/// <summary>
/// Facility states numbered 0 to 3, and a default-initialized value reads as INVALID.
/// </summary>
public enum E_HOMEBASE_FACILITY_STATUS
{
	INVALID,
	BUILDING,
	READY,
	WORKING,
}
