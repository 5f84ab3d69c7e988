/*
 * Holds logbook choice rows and builds random sets of choice IDs for a logbook entry, placing a
 * correct choice in the set when the table has one. GetRandomSelection draws distinct IDs, tests
 * them through FindByID and IsCorrect, and falls back to GetCorrectID to plant an answer.
 */
using System;
using System.Collections.Generic;

public class S_FIX_ARRAY_LOGBOOK_CHOICE : S_FIX_ARRAY_BASE
{
	public S_FIX_LOGBOOK_CHOICE FindByID( int _id )
	{
		if( m_htData.ContainsKey( _id ) == false ) return null;
		return m_htData[_id] as S_FIX_LOGBOOK_CHOICE;
	}

	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		return new S_FIX_LOGBOOK_CHOICE( _line, _line_local );
	}

	/// <summary>
	/// Returns the key of the first row, in enumeration order, that lists the logbook ID among its
	/// answers, or -1 when none does.
	/// </summary>
	public int GetCorrectID( ushort _nLB_ID )
	{
		foreach( KeyValuePair<int,S_FIX_BASE> item in m_htData )
		{
			if( (item.Value as S_FIX_LOGBOOK_CHOICE).IsCorrect( _nLB_ID ) )
			{
				return item.Key;
			}
		}
		return -1;
	}

	public int[] GetRandomSelection( int _nSelectNum, ushort _nLB_ID )
	{
		// The limit of six holds even when the table has more rows.
		if (_nSelectNum > 6)
		{
			_nSelectNum = 6;
		}
		if (_nSelectNum > NUM)
		{
			_nSelectNum = NUM;
		}
		int[] arSel = new int[_nSelectNum];
		int nRand = 0;
		// Retries on duplicates among the slots already set. The count asked for is capped at NUM,
		// and the row IDs must run 0..NUM-1.
		for( int i=0; i<_nSelectNum; ++i )
		{
			nRand = UnityEngine.Random.Range(0, NUM);
			if( Array.IndexOf( arSel, nRand, 0, i ) < 0 ) arSel[i] = nRand;
			else --i;
		}
		for( int i=0; i<_nSelectNum; ++i )
		{
			if( FindByID(arSel[i]).IsCorrect(_nLB_ID) )
			{
				return arSel;
			}
		}
		// Reached only when no drawn ID is correct, so the correct ID written over a random slot
		// cannot duplicate one already drawn; with four slots, one of slots 0 to 3 is replaced.
		// With no correct row the set is returned as drawn.
		nRand = UnityEngine.Random.Range(0, _nSelectNum);
		int nID = GetCorrectID( _nLB_ID );
		if( nID != -1 )
		{
			arSel[nRand] = GetCorrectID( _nLB_ID );
		}
		return arSel;
	}
}
