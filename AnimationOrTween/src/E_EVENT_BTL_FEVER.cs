/// <summary>
/// Fever kinds numbered 1 to 3, DOUBLE_CHANCE through HEAL_CHANCE; INVALID is 0.
/// </summary>
public enum E_EVENT_BTL_FEVER
{
	INVALID,
	DOUBLE_CHANCE,
	ATTACK_CHANCE,
	HEAL_CHANCE
}
