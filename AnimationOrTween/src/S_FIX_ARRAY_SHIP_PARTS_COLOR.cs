/*
 * Stores ship-part colour records keyed by ID; FindByID returns null for an unknown ID or for a
 * stored value of another type.
 */
using UnityEngine;

public class S_FIX_ARRAY_SHIP_PARTS_COLOR : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SHIP_PARTS_COLOR()
	{
	}

	public S_FIX_SHIP_PARTS_COLOR FindByID(int _id)
	{
		if(m_htData.ContainsKey(_id))
			return m_htData[_id] as S_FIX_SHIP_PARTS_COLOR;
		
		return null;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SHIP_PARTS_COLOR(_line,_line_local);
	}
}
