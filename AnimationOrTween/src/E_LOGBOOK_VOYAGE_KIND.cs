/// <summary>
/// Voyage kinds NORMAL at 1 and EVENT at 2 follow INVALID at 0.
/// </summary>
public enum E_LOGBOOK_VOYAGE_KIND
{
	INVALID,
	NORMAL,
	EVENT,
}
