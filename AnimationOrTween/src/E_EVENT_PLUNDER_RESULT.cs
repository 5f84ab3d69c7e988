/// <summary>
/// Outcomes numbered 1 to 5: COMPLETE, WIN, DRAW, LOSE, then TRAP; INVALID is 0.
/// </summary>
public enum E_EVENT_PLUNDER_RESULT
{
	INVALID,
	COMPLETE,
	WIN,
	DRAW,
	LOSE,
	TRAP
}
