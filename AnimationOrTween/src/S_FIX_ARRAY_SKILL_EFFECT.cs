/*
 * Stores skill effect records keyed by ID; each line pair becomes an S_FIX_SKILL_EFFECT, and
 * FindByID returns null on a miss.
 */
using UnityEngine;

public class S_FIX_ARRAY_SKILL_EFFECT : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SKILL_EFFECT()
	{
	}

	//ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_SKILL_EFFECT FindByID(int _id)
	{
		if(m_htData.ContainsKey(_id))
			return m_htData[_id] as S_FIX_SKILL_EFFECT;
		
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SKILL_EFFECT(_line,_line_local);
	}
}
