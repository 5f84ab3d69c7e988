/*
 * Stores area feature records keyed by ID; each line pair becomes an
 * S_FIX_TRADE_GOODS_AREA_FEATURE, and FindByID returns null for an unknown ID.
 */
using UnityEngine;

public class S_FIX_ARRAY_TRADE_GOODS_AREA_FEATURE : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_TRADE_GOODS_AREA_FEATURE()
	{
	}
	
	//ＩＤを指定して、Dataインスタンスを返す
	public S_FIX_TRADE_GOODS_AREA_FEATURE FindByID(int _id)
	{
		if(!m_htData.ContainsKey(_id))
			return null;
		
		return m_htData[_id] as S_FIX_TRADE_GOODS_AREA_FEATURE;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_TRADE_GOODS_AREA_FEATURE(_line,_line_local);
	}
}
