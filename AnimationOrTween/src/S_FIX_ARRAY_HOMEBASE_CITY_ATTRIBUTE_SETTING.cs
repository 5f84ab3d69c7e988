/*
 * Holds home base point attribute settings keyed by ID, each built from a line by CreateData, and
 * finds a row either by key or by its point base ID.
 */
using UnityEngine;

// ==================================================================================================================
//! ホームベースポイントマスターデータベース
// ==================================================================================================================
public class S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE_SETTING : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE_SETTING()
	{
	}

	//! ID検索
	public S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING FindByID(int _id)
	{
		if (this.m_htData.ContainsKey(_id) == false)
			return null;

		return this.m_htData[_id] as S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING;
	}

	//! ランドマークIDから検索
	public S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING FindByPointID(int _nID)
	{
		foreach (S_FIX_BASE data in m_htData.Values)
		{
			S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING fixData = data as S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING;
			if (fixData == null)
				continue;

			// This returns the first row in enumeration order with a matching point base ID, or
			// null when none match; entries of other types are skipped.
			if (fixData.POINT_BASE_ID != _nID)
				continue;

			return fixData;
		}
		return null;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING(_line, _line_local);
	}
}
