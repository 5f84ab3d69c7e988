/// <summary>
/// Collection goals numbered 1 to 7, ONE_KINDS through ALL_TRESURE; INVALID is 0.
/// </summary>
public enum E_EVENT_COLLECT_SUBJECT
{
	INVALID,
	ONE_KINDS,
	TWO_KINDS,
	THREE_KINDS,
	FOUR_KINDS,
	ALL_COLOR,
	ALL_KINDS,
	ALL_TRESURE
}
