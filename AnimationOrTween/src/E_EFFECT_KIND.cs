/// <summary>
/// Effect kinds numbered 1 to 6, STATE through LAYER2D, with INVALID at 0.
/// </summary>
public enum E_EFFECT_KIND
{
	INVALID,
	STATE,
	BOMB,
	FIRE,
	MISS,
	CANNON,
	LAYER2D
}
