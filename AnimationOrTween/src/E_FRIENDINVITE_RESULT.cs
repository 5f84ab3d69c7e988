/// <summary>
/// Invite outcomes numbered implicitly from 0, with SUCCESS at 1 and REACH_LIMIT at 5.
/// </summary>
public enum E_FRIENDINVITE_RESULT
{
	INVALID,
	SUCCESS,
	SKIP_INVITE,
	CODE_ERROR,
	UNKNOWN_ERROR,
	REACH_LIMIT,
}
