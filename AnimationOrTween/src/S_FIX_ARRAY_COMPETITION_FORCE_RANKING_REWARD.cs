/*
 * Stores ranking-reward rows keyed by ID in m_htData and answers pattern queries by scanning every
 * row: FindByRank picks a tier whose RANKING_LIMIT covers a rank, GetEventArray gathers a
 * pattern's tiers, and GetLastRewardRank gives its highest limit.
 */
using System.Collections.Generic;

// =================================
// link: MgrMasterFix.DataKind
// =================================

public class S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD : S_FIX_ARRAY_BASE
{
	// ===========================================================
	// Constructors
	// ===========================================================
	
	public S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD()
	{

	}
	
	public S_FIX_COMPETITION_FORCE_RANKING_REWARD FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
		{
			return null;
		}
		
		return m_htData [_id] as S_FIX_COMPETITION_FORCE_RANKING_REWARD;
	}

	// 順位報酬は、ランキングのほうにも同じ報酬管理のデータがあるので
	// 順位報酬のＩＤ（host 的）を検索して、該当する報酬リストを探して
	// 受け取りをします
	public S_FIX_COMPETITION_FORCE_RANKING_REWARD FindByRank(int nRewardID, int nRank)
	{
		foreach(KeyValuePair<int, S_FIX_BASE> kvp in m_htData)
		{
			S_FIX_COMPETITION_FORCE_RANKING_REWARD data = kvp.Value as S_FIX_COMPETITION_FORCE_RANKING_REWARD;
			if(data == null){ continue; }
            // A tier matches when its limit is at least the rank: with limits 3 and 10 for pattern
            // 2, rank 7 matches only the 10 tier, while rank 2 matches both and whichever is
            // enumerated first is returned.
            if (nRewardID == data.PATTERN_ID && data.RANKING_LIMIT >= nRank)
            {
				return data;
            }
		}

		return null;
	}

	// パターンIDに該当するすべてのデータを取得する
	public void GetEventArray(int nEventID, ref List<S_FIX_COMPETITION_FORCE_RANKING_REWARD> arList)
	{
		// The caller's list is emptied first, so it must be non-null and anything it held is lost.
		arList.Clear();

		foreach(KeyValuePair<int, S_FIX_BASE> kvp in m_htData)
		{
			S_FIX_COMPETITION_FORCE_RANKING_REWARD data = kvp.Value as S_FIX_COMPETITION_FORCE_RANKING_REWARD;
			if(data == null){ continue; }
			if (nEventID == data.PATTERN_ID)
			{
				arList.Add(data);
            }
		}
	}

	// 最後の報酬獲得ランクを調べる
	public int GetLastRewardRank(int nPatternID)
	{
		// Stays 0 when the pattern has no rows; limits 1, 3 and 10 give 10, and FindByRank finds
		// nothing for ranks above it.
		int nRank = 0;
		
		foreach(KeyValuePair<int, S_FIX_BASE> kvp in m_htData)
		{
			S_FIX_COMPETITION_FORCE_RANKING_REWARD data = kvp.Value as S_FIX_COMPETITION_FORCE_RANKING_REWARD;
			if(data == null){ continue; }
			if (nPatternID == data.PATTERN_ID && data.RANKING_LIMIT > nRank)
			{
				nRank = data.RANKING_LIMIT;
            }
		}
		
		return nRank;
    }

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_COMPETITION_FORCE_RANKING_REWARD(_line, _line_local);
	}
}
