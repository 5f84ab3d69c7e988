/// <summary>
/// Retry states numbered 1 to 4, POSSIBLE through DIGEVENT; INVALID is 0.
/// </summary>
public enum E_DIG_RETRY
{
	INVALID,
	POSSIBLE,
	IMPOSSIBLE,
	EXECUTE,
	DIGEVENT
}
