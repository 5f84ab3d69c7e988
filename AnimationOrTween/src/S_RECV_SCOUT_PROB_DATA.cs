/// <summary>
/// Reply to SCOUT_PROB: the odds of an officer scout (LOT_ID), both the base table
/// (SCOUT_PROB_*) and the table as it stands now (CHANGED_SCOUT_PROB_*). Each set is parallel
/// arrays, one entry per officer card, with PROB and TOTAL_PROB in hundredths of a percent.
/// </summary>
public class S_RECV_SCOUT_PROB_DATA : JSONPack
{
	public int LOT_ID;

	public int[] SCOUT_PROB_ID;
	public byte[] SCOUT_PROB_RANK;
	public ushort[] SCOUT_PROB_PROB;
	public ushort SCOUT_PROB_MAX_PROB;
	public ushort[] SCOUT_PROB_TOTAL_PROB;
	public byte[] SCOUT_PROB_SKILL_POINT;

	public int[] CHANGED_SCOUT_PROB_ID;
	public byte[] CHANGED_SCOUT_PROB_RANK;
	public ushort[] CHANGED_SCOUT_PROB_PROB;
	public ushort CHANGED_SCOUT_PROB_MAX_PROB;
	public ushort[] CHANGED_SCOUT_PROB_TOTAL_PROB;
	public byte[] CHANGED_SCOUT_PROB_SKILL_POINT;

	public S_UT_SCOUT_PROB GET_SCOUT_PROB()
	{
		return new S_UT_SCOUT_PROB()
		{
			ID = SCOUT_PROB_ID,
			RANK = SCOUT_PROB_RANK,
			PROB = SCOUT_PROB_PROB,
			MAX_PROB = SCOUT_PROB_MAX_PROB,
			TOTAL_PROB = SCOUT_PROB_TOTAL_PROB,
			SKILL_POINT = SCOUT_PROB_SKILL_POINT
		};
	}

	public S_UT_CHANGED_SCOUT_PROB GET_CHANGED_SCOUT_PROB()
	{
		return new S_UT_CHANGED_SCOUT_PROB()
		{
			ID = CHANGED_SCOUT_PROB_ID,
			RANK = CHANGED_SCOUT_PROB_RANK,
			PROB = CHANGED_SCOUT_PROB_PROB,
			MAX_PROB = CHANGED_SCOUT_PROB_MAX_PROB,
			TOTAL_PROB = CHANGED_SCOUT_PROB_TOTAL_PROB,
			SKILL_POINT = CHANGED_SCOUT_PROB_SKILL_POINT
		};
	}
}
