/// <summary>
/// Each SAME_ value is eleven times its plain counterpart: SR 1 to 11, SR_PLUS 2 to 22 and SSR 4 to
/// 44.
/// </summary>
public enum E_KEYMAP_UR_MATERIAL_POINT
{
	INVALID,
	SR = 1,
	SR_PLUS = 2,
	SSR = 4,
	SAME_SR = 11,
	SAME_SR_PLUS = 22,
	SAME_SSR = 44,
}
