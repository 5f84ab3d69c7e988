/// <summary>
/// Officer sex, as S_FIX_OFFICER reads it (0 is unset).
/// </summary>
public enum E_OFFICER_SEX
{
	MALE	= 1,
	FEMALE	= 2,
}
