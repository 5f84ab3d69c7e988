/*
 * Holds guild level-up rows keyed by ID; CreateData builds each S_FIX_GUILD_LV_UP from a raw line,
 * and FindByID returns null for an unknown ID or for an entry of another type, since the cast uses
 * as.
 */
using UnityEngine;

// ==================================================================================================================
//! 
// ==================================================================================================================
public class S_FIX_ARRAY_GUILD_LV_UP : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_GUILD_LV_UP()
	{
	}

	//! ID検索
	public S_FIX_GUILD_LV_UP FindByID(int _id)
	{
		if (this.m_htData.ContainsKey(_id))
			return this.m_htData[_id] as S_FIX_GUILD_LV_UP;

		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_GUILD_LV_UP(_line, _line_local);
	}
}
