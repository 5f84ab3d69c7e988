/// <summary>
/// Friend request actions are implicitly numbered 0 through 5, ending with FRIEND_REMOVE at 5.
/// </summary>
public enum E_FRIEND_REQUEST
{
	INVALID,
	FRIEND_REQUEST,
	ACCEPT,
	REFUSE,
	CANCLE_REQUEST,
	FRIEND_REMOVE,
}
