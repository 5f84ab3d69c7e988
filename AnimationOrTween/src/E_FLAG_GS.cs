/// <summary>
/// Eight single-bit values 0x1 to 0x80, so every combination fits in one byte.
/// </summary>
public enum E_FLAG_GS
{
	REPAIR = 1,
	REMODEL = 2,
	SELL = 4,
	ENEMY = 8,
	MANAGE = 0x10,
	SKILL_RESET = 0x20,
	REPAIR_RECEPTION = 0x40,
	DISP_SAMPLE = 0x80
}
