/*
 * Holds guild boss login bonus rows keyed by ID, each built from one line by CreateData, and finds
 * them either by key or by scanning for an event ID.
 */
using UnityEngine;
using System.Collections.Generic;

// ==================================================================================================================
//!
// ==================================================================================================================
public class S_FIX_ARRAY_GUILD_BOSS_LOGIN_BONUS : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_BOSS_LOGIN_BONUS()
	{
	}

	//! ID検索
	public S_FIX_GUILD_BOSS_LOGIN_BONUS FindByID(int _id)
	{
		if(this.m_htData.ContainsKey(_id) == false)
			return null;

		return this.m_htData[_id] as S_FIX_GUILD_BOSS_LOGIN_BONUS;
	}
	
	//! 開催IDで報酬一覧を返す
	public void GetGuildRewardArray(int nEventID, ref List<S_FIX_GUILD_BOSS_LOGIN_BONUS> arList)
	{
		// The caller's list is cleared first, so it ends up holding only this event's rewards, or
		// nothing when none match; the list must not be null.
		arList.Clear();
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData) {

			S_FIX_GUILD_BOSS_LOGIN_BONUS reward = pair.Value as S_FIX_GUILD_BOSS_LOGIN_BONUS;
			if (reward == null)
				continue;

			if (nEventID == reward.EVENT_ID)
			{
				arList.Add(reward);
			}
		}
	}

	//! 開催IDからIDを返す
	public S_FIX_GUILD_BOSS_LOGIN_BONUS GetRewardID(int nEventID)
	{
		// Only the first row in enumeration order whose event matches is returned, even when
		// several rows share that event.
		foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData) {

			S_FIX_GUILD_BOSS_LOGIN_BONUS reward = pair.Value as S_FIX_GUILD_BOSS_LOGIN_BONUS;
			if (reward == null)
				continue;
			
			if (nEventID == reward.EVENT_ID)
			{
				return reward;
			}
		}
		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_BOSS_LOGIN_BONUS(_line, _line_local);
	}
}
