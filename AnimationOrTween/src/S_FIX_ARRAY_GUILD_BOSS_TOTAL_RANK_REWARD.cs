/*
 * Holds guild boss total rank reward rows and answers which reward tier a rank falls in. Each row
 * carries an event ID and a RANK_MIN bound. GetGuildRewardArray collects one event's rows.
 * GetRewardIDBySelfRank and IsInRewardRank run the same scan and differ only in returning the row
 * or a flag.
 */
using UnityEngine;
using System.Collections.Generic;

// ==================================================================================================================
//!
// ==================================================================================================================
public class S_FIX_ARRAY_GUILD_BOSS_TOTAL_RANK_REWARD : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_BOSS_TOTAL_RANK_REWARD()
	{
	}

	//! ID検索
	public S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD FindByID(int _id)
	{
		if (this.m_htData.ContainsKey(_id) == false)
			return null;

		return this.m_htData[_id] as S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD;
	}

	// ギルドの一覧を返す
	public void GetGuildRewardArray(int nEventID, ref List<S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD> arList)
	{
		arList.Clear();
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData) {

			S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD reward = pair.Value as S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD;
			if (reward == null)
				continue;

			if (nEventID == reward.EVENT_ID)
			{
				arList.Add(reward);
			}
		}
	}

	// 自身の順位から再賞品を返す
	public S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD GetRewardIDBySelfRank(int nEventID, int nRank)
	{
		// A rank of 0 returns null at once, so it never matches any tier.
		if (nRank == 0)
			return null;

		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData) {

			S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD reward = pair.Value as S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD;
			if (reward == null)
				continue;

			// This picks the first row in enumeration order whose RANK_MIN is at least the rank.
			// For example, with tiers of 10 and 50, rank 7 fits both, so the result depends on
			// which row the table yields first.
			if (nEventID == reward.EVENT_ID && 
				nRank <= reward.RANK_MIN)
			{
				return reward;
			}
		}
		return null;
	}

	// 報酬の対象になっているかどうか
	public bool IsInRewardRank(int nEventID, int nRank)
	{
		// This uses the same zero check and match rule as GetRewardIDBySelfRank, so the two always
		// agree on whether a rank earns a reward.
		if (nRank == 0)
			return false;

		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData) {

			S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD reward = pair.Value as S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD;
			if (reward == null)
				continue;

			if (nEventID == reward.EVENT_ID && 
				nRank <= reward.RANK_MIN)
			{
				return true;
			}
		}
		return false;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD(_line, _line_local);
	}
}
