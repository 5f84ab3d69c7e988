/*
 * Stores records linking a skill table ID to a city-bonus table kind, keyed by record ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FIX_ARRAY_SHIP_SKILL_TABLE_CITY_BONUS_TYPE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SHIP_SKILL_TABLE_CITY_BONUS_TYPE()
	{
	}

	//! ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
			return null;
		
		return m_htData[_id] as S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE(_line, _line_local);
	}

	//! 都市ボーナス加算テーブル種別取得
	public byte GetCityBonusType(int nSkillTableID)
	{
		// Returns the CITY_BONUS_TYPE of the first record whose TABLE_ID equals nSkillTableID, so
		// a result of 0 can mean either no match or a stored 0.
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE data = pair.Value as S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE;
			
			if(data.TABLE_ID != nSkillTableID)
				continue;
			
			return data.CITY_BONUS_TYPE;
		}
		//見つからなかった。
		return 0;
	}
}
