/// <summary>
/// States ALIVE, DEFEAT and RUNAWAY take 1 to 3; INVALID is 0.
/// </summary>
public enum E_EVENT_RAID_BOSS_STATE
{
	INVALID,
	ALIVE,
	DEFEAT,
	RUNAWAY
}
