/*
 * Holds city attribute rows keyed by ID; CreateData builds each one from its raw and localized
 * lines, and FindByID returns null for an unknown ID or for an entry of another type.
 */
using UnityEngine;

// ==================================================================================================================
//! 施設エフェクトマスターデータベース
// ==================================================================================================================
public class S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE()
	{
	}

	//! ID検索
	public S_FIX_HOMEBASE_CITY_ATTRIBUTE FindByID(int _id)
	{
		if (this.m_htData.ContainsKey(_id) == false)
			return null;

		return this.m_htData[_id] as S_FIX_HOMEBASE_CITY_ATTRIBUTE;
	}

	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_HOMEBASE_CITY_ATTRIBUTE(_line, _line_local);
	}
}
