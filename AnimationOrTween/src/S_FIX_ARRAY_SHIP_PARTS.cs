/*
 * Holds the ship-parts records keyed by ID and answers queries over them: lookup by ID or by
 * position, a count of KIND 2 entries plus five, and a list filtered by rarity and LOT_PROB_PAY.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_FIX_ARRAY_SHIP_PARTS : S_FIX_ARRAY_BASE
{
	public S_FIX_ARRAY_SHIP_PARTS()
	{
	}

	public S_FIX_SHIP_PARTS FindByID(int _id)
	{
		if(m_htData.ContainsKey(_id))
			return m_htData[_id] as S_FIX_SHIP_PARTS;

		return null;
	}

	public S_FIX_SHIP_PARTS FindByIndex(int _index)
	{
		// Copies the values in the dictionary's enumeration order; an index outside 0..Count-1
		// makes the list indexer throw ArgumentOutOfRangeException.
		List<S_FIX_BASE> data_list = new List<S_FIX_BASE>(m_htData.Values);
			
		return data_list[_index] as S_FIX_SHIP_PARTS;
	}

	public int GetSymbolNum()
	{
		int nCount = 0;
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_SHIP_PARTS data = pair.Value as S_FIX_SHIP_PARTS;
			if(data.KIND == 2) nCount++;
		}
		// Example: three entries with KIND 2 give 3 + 5 = 8.
		return nCount + 5;
	}

	public List<S_FIX_SHIP_PARTS> GetSPGachaList(S_FIX_LOT_RARITY rFixRarity)
	{
		List<S_FIX_SHIP_PARTS> spList = new List<S_FIX_SHIP_PARTS>();
		foreach(KeyValuePair<int, S_FIX_BASE> pair in m_htData)
		{
			S_FIX_SHIP_PARTS data = pair.Value as S_FIX_SHIP_PARTS;

			// An entry is listed only if its rarity passes the filter and its LOT_PROB_PAY is
			// positive.
			if(!rFixRarity.IsActiveRarity(data.RARITY))
				continue;

			if(data.LOT_PROB_PAY > 0)
			{
				spList.Add(data);
			}
		}

		return spList;
	}
	
	protected override S_FIX_BASE CreateData(string _line, string _line_local)
	{
		return new S_FIX_SHIP_PARTS(_line,_line_local);
	}
}
