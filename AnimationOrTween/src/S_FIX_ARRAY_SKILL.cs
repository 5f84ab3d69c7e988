/*
 * Stores skill records keyed by ID; CreateData turns each data and localised line pair into an
 * S_FIX_SKILL, and FindByID returns null on a miss.
 */
using UnityEngine;

public class S_FIX_ARRAY_SKILL : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SKILL()
	{
	}

	//ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_SKILL FindByID(int _id)
	{
		if(m_htData.ContainsKey(_id))
			return m_htData[_id] as S_FIX_SKILL;
		
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SKILL(_line,_line_local);
	}
}
