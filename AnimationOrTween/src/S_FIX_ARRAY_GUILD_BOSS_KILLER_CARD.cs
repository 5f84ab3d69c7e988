/*
 * Holds guild boss killer card master rows keyed by ID and answers lookups over them. CreateData
 * turns each raw and localized line pair into a S_FIX_GUILD_BOSS_KILLER_CARD, which the base class
 * stores in m_htData. The Find methods then read that table, either by key or by a linear scan
 * that skips entries of any other type.
 */
using UnityEngine;

// ==================================================================================================================
//! イベントデータ
// ==================================================================================================================
public class S_FIX_ARRAY_GUILD_BOSS_KILLER_CARD : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_BOSS_KILLER_CARD()
	{
	}

	//! ID検索
	public S_FIX_GUILD_BOSS_KILLER_CARD FindByID(int _id)
	{
		if (this.m_htData.ContainsKey(_id) == false)
			return null;

		return this.m_htData[_id] as S_FIX_GUILD_BOSS_KILLER_CARD;
	}

	//! 開催日と日付検索
	public S_FIX_GUILD_BOSS_KILLER_CARD FindByEventIDAndDay(int nEventID, int nDay)
	{
		foreach (System.Collections.Generic.KeyValuePair<int, S_FIX_BASE> pair in m_htData) {

			S_FIX_GUILD_BOSS_KILLER_CARD time = pair.Value as S_FIX_GUILD_BOSS_KILLER_CARD;
			if (time == null)
				continue;

			// The day argument is matched against BOSS_ID. The first entry in enumeration order
			// that fits both values wins, so when two rows share the same pair, table order
			// decides the result.
			if (nEventID == time.EVENT_ID &&
				nDay == time.BOSS_ID) {

				return time;
			}
		}
		return null;
	}

	//! 開催IDで検索
	public System.Collections.Generic.List<S_FIX_GUILD_BOSS_KILLER_CARD> FindListByEventID(int nEventID)
	{
		System.Collections.Generic.List<S_FIX_GUILD_BOSS_KILLER_CARD> ret = new System.Collections.Generic.List<S_FIX_GUILD_BOSS_KILLER_CARD>();
		foreach (System.Collections.Generic.KeyValuePair<int, S_FIX_BASE> pair in m_htData) {

			S_FIX_GUILD_BOSS_KILLER_CARD time = pair.Value as S_FIX_GUILD_BOSS_KILLER_CARD;
			if (time == null)
				continue;

			if (nEventID == time.EVENT_ID) {

				ret.Add(time);
			}
		}
		return ret;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_BOSS_KILLER_CARD(_line, _line_local);
	}
}
