/*
 * Stores ship-skill probability records keyed by ID; FindByID yields null when the ID is absent or
 * the stored record is of another type.
 */
using UnityEngine;

public class S_FIX_ARRAY_SHIP_SKILL_PROBABILITY : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SHIP_SKILL_PROBABILITY()
	{
	}

	//! ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_SHIP_SKILL_PROBABILITY FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
			return null;
		
		return m_htData[_id] as S_FIX_SHIP_SKILL_PROBABILITY;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SHIP_SKILL_PROBABILITY(_line, _line_local);
	}
}
