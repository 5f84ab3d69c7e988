/*
 * Holds guild boss ship rows keyed by ID; CreateData builds each S_FIX_GUILD_BOSS_SHIP from a raw
 * line, and FindByID returns null for an unknown ID or for an entry of another type, since the
 * cast uses as.
 */
using UnityEngine;

// ==================================================================================================================
//! 
// ==================================================================================================================
public class S_FIX_ARRAY_GUILD_BOSS_SHIP : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_BOSS_SHIP()
	{
	}

	//! ID検索
	public S_FIX_GUILD_BOSS_SHIP FindByID(int _id)
	{
		if (this.m_htData.ContainsKey(_id))
			return this.m_htData[_id] as S_FIX_GUILD_BOSS_SHIP;

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_BOSS_SHIP(_line, _line_local);
	}
}
