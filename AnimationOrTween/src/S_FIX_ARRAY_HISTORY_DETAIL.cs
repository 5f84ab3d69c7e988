/*
 * Holds history detail rows keyed by ID; CreateData builds each S_FIX_HISTORY_DETAIL from a raw
 * line, and FindByID returns null for an unknown ID or for an entry of another type, since the
 * cast uses as.
 */
using UnityEngine;

// ==================================================================================================================
//! 海馬情報詳細マスターデータベース
// ==================================================================================================================
public class S_FIX_ARRAY_HISTORY_DETAIL : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_HISTORY_DETAIL()
	{
	}

	//! ID検索
	public S_FIX_HISTORY_DETAIL FindByID (int _id)
	{
		if (this.m_htData.ContainsKey (_id) == false)
			return null;

		return this.m_htData[_id] as S_FIX_HISTORY_DETAIL;
	}

	protected override S_FIX_BASE CreateData (string _line, string _line_local)
	{
		return new S_FIX_HISTORY_DETAIL (_line, _line_local);
	}
}
