/// <summary>
/// Reply to LOT_PROB: the odds of a parts lottery (LOT_ID), both the base table (LOT_PROB_*) and
/// the table as it stands now (CHANGED_LOT_PROB_*). Each set is parallel arrays, one entry per
/// item, with PROB and TOTAL_PROB in hundredths of a percent.
/// </summary>
public class S_RECV_LOT_PROB_DATA : JSONPack
{
	public int LOT_ID;

	public int[] LOT_PROB_ID;
	public byte[] LOT_PROB_TYPE;
	public byte[] LOT_PROB_RANK;
	public ushort[] LOT_PROB_PROB;
	public ushort LOT_PROB_MAX_PROB;
	public ushort[] LOT_PROB_TOTAL_PROB;

	public int[] CHANGED_LOT_PROB_ID;
	public byte[] CHANGED_LOT_PROB_TYPE;
	public byte[] CHANGED_LOT_PROB_RANK;
	public ushort[] CHANGED_LOT_PROB_PROB;
	public ushort CHANGED_LOT_PROB_MAX_PROB;
	public ushort[] CHANGED_LOT_PROB_TOTAL_PROB;

	public S_UT_LOT_PROB GET_LOT_PROB()
	{
		return new S_UT_LOT_PROB()
		{
			ID = LOT_PROB_ID,
			TYPE = LOT_PROB_TYPE,
			RANK = LOT_PROB_RANK,
			PROB = LOT_PROB_PROB,
			MAX_PROB = LOT_PROB_MAX_PROB,
			TOTAL_PROB = LOT_PROB_TOTAL_PROB
		};
	}

	public S_UT_CHANGED_LOT_PROB GET_CHANGED_LOT_PROB()
	{
		return new S_UT_CHANGED_LOT_PROB()
		{
			ID = CHANGED_LOT_PROB_ID,
			TYPE = CHANGED_LOT_PROB_TYPE,
			RANK = CHANGED_LOT_PROB_RANK,
			PROB = CHANGED_LOT_PROB_PROB,
			MAX_PROB = CHANGED_LOT_PROB_MAX_PROB,
			TOTAL_PROB = CHANGED_LOT_PROB_TOTAL_PROB
		};
	}
}
