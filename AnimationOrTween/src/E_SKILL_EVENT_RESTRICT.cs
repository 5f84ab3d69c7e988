/// <summary>
/// Three codes: INVALID is 0, CHANCE_TIME is 1 and IN_EVENT is 2.
/// </summary>
public enum E_SKILL_EVENT_RESTRICT
{
	INVALID		=	0,
	CHANCE_TIME,
	IN_EVENT,
};
