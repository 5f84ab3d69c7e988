/// <summary>
/// The faction slots of a competition, counted from 0 (S_INFO_COMPETITION walks them from 0 to
/// MAX_COUNT and keeps one faction name per slot).
/// </summary>
public enum E_FORCE_BATTLE_FORCE_ID_COUNT
{
	FORCE_1,
	FORCE_2,
	FORCE_3,
	FORCE_4,
	FORCE_5,
	MAX_COUNT,
}
