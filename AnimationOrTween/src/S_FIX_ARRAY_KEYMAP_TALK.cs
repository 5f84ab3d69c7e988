/*
 * Keeps keymap talk rows and picks one talk text at random among the rows whose condition ID
 * equals the given enum value.
 */
using System;
using System.Collections.Generic;

public class S_FIX_ARRAY_KEYMAP_TALK : S_FIX_ARRAY_BASE
{
	//==============================================================
	//	Function
	//==============================================================
	//--------------------------------------------------------------

	public S_FIX_KEYMAP_TALK FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) )
		{
			return m_htData[_id] as S_FIX_KEYMAP_TALK;
		}
		return null;
	}

	public string GetRandomTalk( E_KEYMAP_SAINTGERMAIN_TALK eTalk )
	{
		List<string> arrTalk = new List<string>();

		foreach (S_FIX_BASE data in m_htData.Values)
		{
			S_FIX_KEYMAP_TALK pTalk = data as S_FIX_KEYMAP_TALK;

			if (pTalk.CONDITION_ID == (int)eTalk)
			{
				arrTalk.Add(pTalk.TALK);
			}
		}

		// Range with int arguments excludes the upper bound, so with three matches the index is 0,
		// 1 or 2; with no match the list is empty and the indexing below throws.
		int Random = UnityEngine.Random.Range(0, arrTalk.Count);
		return arrTalk[Random];
	}

	//--------------------------------------------------------------

	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		return new S_FIX_KEYMAP_TALK( _line, _line_local );
	}
}
