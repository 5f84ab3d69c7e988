/// <summary>
/// Mall kinds MILEAGE, SALVAGE and SALVAGE_LIMITED take 1 to 3; INVALID is 0.
/// </summary>
public enum E_EVENT_POINT_MALL_TYPE
{
	INVALID,
	MILEAGE,
	SALVAGE,
	SALVAGE_LIMITED
}
