/// <summary>
/// Modes ALL 1, DMG 2 and REWARD 3, with INVALID at 0.
/// </summary>
public enum E_LOGBOOK_MODE
{
	INVALID,
	ALL,
	DMG,
	REWARD,
}
