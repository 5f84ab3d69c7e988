/*
 * Stores extended ship-skill probability records keyed by ID, found either by record ID or by
 * their POINT_BASE_ID column.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FIX_ARRAY_SHIP_SKILL_PROBABILITY_EX : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SHIP_SKILL_PROBABILITY_EX()
	{
	}

	//! ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_SHIP_SKILL_PROBABILITY_EX FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
			return null;
		
		return m_htData[_id] as S_FIX_SHIP_SKILL_PROBABILITY_EX;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SHIP_SKILL_PROBABILITY_EX(_line, _line_local);
	}

	//! KBT実績にあう貢献点データを返す
	public S_FIX_SHIP_SKILL_PROBABILITY_EX GetData(int nPointID)
	{
		// A linear scan that returns the first match in dictionary order; if several records share
		// a POINT_BASE_ID, only one of them is ever returned.
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_SHIP_SKILL_PROBABILITY_EX data = pair.Value as S_FIX_SHIP_SKILL_PROBABILITY_EX;

			if(data.POINT_BASE_ID != nPointID)
				continue;
			
			return data;
		}
		
		//! 見つからなかった
		return null;
	}
}
