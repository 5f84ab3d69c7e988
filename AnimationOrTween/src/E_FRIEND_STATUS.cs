/// <summary>
/// Friend states numbered 0 to 3, and an unassigned field of this type reads as INVALID.
/// </summary>
public enum E_FRIEND_STATUS
{
	INVALID,
	FRIEND,
	BEEN_REQUESTED,
	PENDING,
}
