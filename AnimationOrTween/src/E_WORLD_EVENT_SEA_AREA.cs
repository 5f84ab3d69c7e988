/// <summary>
/// Event sea areas numbered 75 to 89. These values lie past E_WORLD_SEA_AREA's highest value of 68,
/// so no value is shared.
/// </summary>
public enum E_WORLD_EVENT_SEA_AREA
{
	INVALID			 = 0
	, EVENT_AREA_1	= 75
	, EVENT_AREA_2	= 76
	, EVENT_AREA_3	= 77
	, EVENT_AREA_4	= 78
	, EVENT_AREA_5	= 79
	, EVENT_AREA_6	= 80
	, EVENT_AREA_7	= 81
	, EVENT_AREA_8	= 82
	, EVENT_AREA_9	= 83
	, EVENT_AREA_10	= 84
	, EVENT_AREA_11	= 85
	, EVENT_AREA_12	= 86
	, EVENT_AREA_13	= 87
	, EVENT_AREA_14	= 88
	, EVENT_AREA_15	= 89
}
