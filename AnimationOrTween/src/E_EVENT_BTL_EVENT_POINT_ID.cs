/// <summary>
/// Three point ids are fixed at 10060, 10066 and 10077, so they are not sequential.
/// </summary>
public enum E_EVENT_BTL_EVENT_POINT_ID
{
	INVALID,
	EASY_POINT_ID = 10060,
	NORMAL_POINT_ID = 10066,
	HARD_POINT_ID = 10077
}
