/// <summary>
/// Keyed table of guild boss daily rank reward rows. Rows are matched by event ID and boss ID.
/// GetGuildRewardArray collects all matching rows into a caller list, while GetRewardIDBySelfRank
/// and IsInRewardRank look for the first row whose RANK_MIN is at least the given rank.
/// </summary>
public class S_FIX_ARRAY_GUILD_BOSS_DAILY_RANK_REWARD : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_BOSS_DAILY_RANK_REWARD()
	{
	}

	public S_FIX_GUILD_BOSS_DAILY_RANK_REWARD FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))	return null;

		return m_htData[_id]  as S_FIX_GUILD_BOSS_DAILY_RANK_REWARD;

	}

	public void GetGuildRewardArray(int nEventID, int nBossID, ref System.Collections.Generic.List<S_FIX_GUILD_BOSS_DAILY_RANK_REWARD> arList)
	{
		// Cleared first so the list holds only this call's matches.
		arList.Clear();

		var em = m_htData.GetEnumerator();
		while (em.MoveNext())
		{
			S_FIX_GUILD_BOSS_DAILY_RANK_REWARD rFix = em.Current.Value as S_FIX_GUILD_BOSS_DAILY_RANK_REWARD;
			if (rFix == null)
				continue;
			if ( (nEventID == rFix.EVENT_ID ) && (nBossID == rFix.BOSS_ID))
			{
				arList.Add(rFix);
			}
		}
	}

	/// <summary>
	/// Rank 0 returns null. For rank 2 and rows with RANK_MIN 3 and 10, both rows pass the test,
	/// and the row the enumerator reaches first is returned.
	/// </summary>
	public S_FIX_GUILD_BOSS_DAILY_RANK_REWARD GetRewardIDBySelfRank(int nEventID, int nBossID, int nRank)
	{
		if (nRank == 0)
			return null;

		var em = m_htData.GetEnumerator();
		while (em.MoveNext())
		{
			S_FIX_GUILD_BOSS_DAILY_RANK_REWARD rFix = em.Current.Value as S_FIX_GUILD_BOSS_DAILY_RANK_REWARD;
			if (rFix == null)
				continue;
			if ((nEventID == rFix.EVENT_ID) && (nBossID == rFix.BOSS_ID) && ( nRank <= rFix.RANK_MIN))
			{
				return rFix;
			}
		}

		return null;
	}


	/// <summary>
	/// Same match rule as GetRewardIDBySelfRank. Rank 0 means no rank and is never in range.
	/// </summary>
	public bool IsInRewardRank(int nEventID, int nBossID, int nRank)
	{
		if (nRank == 0)
			return false;

		var em = m_htData.GetEnumerator();
		while (em.MoveNext())
		{
			S_FIX_GUILD_BOSS_DAILY_RANK_REWARD rFix = em.Current.Value as S_FIX_GUILD_BOSS_DAILY_RANK_REWARD;
			if (rFix == null)
				continue;
			// A negative rank passes the zero check and satisfies this test for every row of that
			// event and boss, since RANK_MIN is read as an unsigned short and is never negative.
			if ((nEventID == rFix.EVENT_ID) && (nBossID == rFix.BOSS_ID) && (nRank <= rFix.RANK_MIN))
			{
				return true;
			}
		}

		return false;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_BOSS_DAILY_RANK_REWARD(_line, _line_local);
	}

}
