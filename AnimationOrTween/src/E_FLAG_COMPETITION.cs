/// <summary>
/// No zero member: RANKING starts at 1 and RANKING_REWARD follows as 2.
/// </summary>
public enum E_FLAG_COMPETITION
{
	RANKING = 1,
	RANKING_REWARD
}
