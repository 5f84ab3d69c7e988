/*
 * Keeps ship skill records by ID, building each from a data line and its localized line, and
 * reports whether a skill's effect kind is one of two special kinds.
 */
using UnityEngine;

/// <summary>
/// Table of ship skills keyed by ID.
/// </summary>
public class S_FIX_ARRAY_SHIP_SKILL : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SHIP_SKILL()
	{
	}

	//ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_SHIP_SKILL FindByID(int _id)
	{
		// An unknown ID gives null rather than throwing, so IsSpecialSkill returns false for it.
		if(!m_htData.ContainsKey(_id))
			return null;
		
		return m_htData[_id] as S_FIX_SHIP_SKILL;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SHIP_SKILL(_line, _line_local);
	}

	// 特殊形シップスキルか
	public bool IsSpecialSkill(int nSkillID)
	{
		S_FIX_SHIP_SKILL data = FindByID(nSkillID);
		if(data != null)
		{
			if(data.EFFECT_KIND == (int)E_SKILL_SHIP_SKILL_EFFECT.SPECIAL_FLEET_ORDER_SPEED ||
			   data.EFFECT_KIND == (int)E_SKILL_SHIP_SKILL_EFFECT.SPECIAL_DESTROY_RESOURCE_CAP)
			{
				return true;
			}
		}
		return false;
	}
}
