/*
 * Keeps PvP ranking reward tiers keyed by ID; FindByRank picks the tier whose RANK covers a given
 * rank.
 */
using System.Collections.Generic;

public class S_FIX_ARRAY_PVP_RANKING_REWARD : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_PVP_RANKING_REWARD() : base()
	{
	}
	
	public S_FIX_PVP_RANKING_REWARD FindByID(int _id)
	{
		if ( m_htData.ContainsKey(_id) )
		{
			return (S_FIX_PVP_RANKING_REWARD)m_htData[_id];
		}
		return null;
	}

	/// <summary>
	/// Returns the first record in enumeration order with RANK at least _nRank; rank 0 gives null
	/// at once. E.g. rank 5 against RANK values 3 then 10 returns the 10 row.
	/// </summary>
	public S_FIX_PVP_RANKING_REWARD FindByRank(int _nRank)
	{
		if (_nRank == 0)
		{
			return null;
		}

		foreach (KeyValuePair<int, S_FIX_BASE> data in m_htData)
		{
			S_FIX_PVP_RANKING_REWARD reward_info = data.Value as S_FIX_PVP_RANKING_REWARD;
			if (_nRank <= reward_info.RANK)
			{
				return reward_info;
			}
		}

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_PVP_RANKING_REWARD(_line, _line_local);
	}
}
