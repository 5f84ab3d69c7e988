/*
 * Stores free explanation text records keyed by ID; each line pair becomes an
 * S_FIX_SKILL_EXPLAIN_FREE, and FindByID returns null on a miss.
 */
using UnityEngine;

public class S_FIX_ARRAY_SKILL_EXPLAIN_FREE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SKILL_EXPLAIN_FREE()
	{
	}
	
	//ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_SKILL_EXPLAIN_FREE FindByID(int _id)
	{
		if(m_htData.ContainsKey(_id))
			return m_htData[_id] as S_FIX_SKILL_EXPLAIN_FREE;
		
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SKILL_EXPLAIN_FREE(_line,_line_local);
	}
}
