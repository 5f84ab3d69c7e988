/*
 * Holds home base rows keyed by ID, each built from one line by CreateData, with lookups either by
 * key or by level.
 */
using UnityEngine;

// ==================================================================================================================
//! ホームベースマスターデータベース
// ==================================================================================================================
public class S_FIX_ARRAY_HOMEBASE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_HOMEBASE()
	{
	}

	//! ID検索
	public S_FIX_HOMEBASE FindByID(int _id)
	{
		if (this.m_htData.ContainsKey(_id))
			return this.m_htData[_id] as S_FIX_HOMEBASE;

		return null;
	}

	//! 全施設レベル検索
	public S_FIX_HOMEBASE FindByLv(int _nLv)
	{
		// This returns the first row in enumeration order whose LV matches, or null when no row
		// has that level.
		foreach (S_FIX_BASE data in m_htData.Values)
		{
			S_FIX_HOMEBASE homebase = data as S_FIX_HOMEBASE;
			if (homebase.LV != _nLv)
				continue;
			
			return homebase;
		}
		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_HOMEBASE(_line, _line_local);
	}
}
