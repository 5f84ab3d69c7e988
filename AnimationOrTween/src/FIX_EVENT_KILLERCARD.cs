/*
 * Loads the killer-card table, where each row names an event and up to thirty officer IDs, each
 * paired with a bonus value. The array class stores rows by ID. GetKillerCardRatio reads one row's
 * bonus for an officer, while the array class finds rows by event or checks whether any row for an
 * event lists an officer.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//-------------------------------------
//	キラーカード対象エリート
//-------------------------------------
public class S_FIX_EVENT_KILLERCARD : S_FIX_BASE
{
	public const int	KILLER_CARD_NUM	= 30;

	protected	ushort		m_nEventID;		// [1]	 	イベントID
	/// <summary>
	/// Both arrays are allocated at declaration, so they hold KILLER_CARD_NUM zeros even when _line
	/// is null.
	/// </summary>
	protected	int[]		m_arKillerOfficerID = new int[KILLER_CARD_NUM];		// [1...30]  キラーカードエリートID	
	protected	int[]		m_arBonusVal = new int[KILLER_CARD_NUM];			// [1...30]	ボーナス

	public S_FIX_EVENT_KILLERCARD( string _line, string _line_local )
	{
		if ( _line != null )
		{
			string[]	split = _line.Split( "," [ 0 ] );

			m_nID				= ParseINT(split, 0);
			m_nEventID			= ParseUSHORT(split, 1);

			// Columns alternate starting at 2: slot n reads the officer from 2+2n and the bonus
			// from 3+2n. Slot 0 uses columns 2 and 3, and slot 29 uses 60 and 61.
			int nIndex = 0;
			int nNumIndex = 2;
			while( nIndex < KILLER_CARD_NUM )
			{
				m_arKillerOfficerID[nIndex]	= ParseINT(split, nNumIndex++);
				m_arBonusVal[nIndex]		= ParseINT(split, nNumIndex++);
				
				++nIndex;
			}
		}
	}
	
	// CSV順にアクセスする
	public	ushort		EVENT_ID			{ get { return m_nEventID; } }	 // イベントID

	public	int[]		KILLER_CARDS		{ get { return m_arKillerOfficerID; } }

	/// <summary>
	/// Returns 100 when the event differs, when the officer ID is 0, or when no slot holds the
	/// officer. Otherwise it returns the bonus of the first slot that holds that officer.
	/// </summary>
	public	int GetKillerCardRatio( ushort _nEventID, int _nOfficerID )
	{
		if( m_nEventID != _nEventID ) return 100;
		if( _nOfficerID == 0 ) return 100;
		
		for( int i = 0 ; i < KILLER_CARD_NUM ; ++i )
		{
			if( m_arKillerOfficerID[i] == _nOfficerID )
			{
				return m_arBonusVal[i];
			}
		}
		
		return 100;
	}
};

public class S_FIX_ARRAY_EVENT_KILLERCARD : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EVENT_KILLERCARD()
	{
	}

	// IDで検索をかける
	public S_FIX_EVENT_KILLERCARD FindByID( int _id )
	{
		if ( !m_htData.ContainsKey( _id ) ) return null;
		return m_htData[_id] as S_FIX_EVENT_KILLERCARD;
	}
	
	/// <summary>
	/// Returns the first row whose EVENT_ID equals the requested ID,
	/// and 0 returns null. The result depends on dictionary enumeration order when several rows
	/// qualify.
	/// </summary>
	public S_FIX_EVENT_KILLERCARD FindByEventID( int _nEventID )
	{
		if( _nEventID == 0 ) return null;
		
		foreach( KeyValuePair<int,S_FIX_BASE> pair in m_htData )
		{
			S_FIX_EVENT_KILLERCARD model = ( pair.Value as S_FIX_EVENT_KILLERCARD );
			if( _nEventID == model.EVENT_ID )
			{
				return model;
			}
		}
		return null;
	}
	
	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EVENT_KILLERCARD model = new S_FIX_EVENT_KILLERCARD( _line, _line_local );

		return model;
	}
	
	/// <summary>
	/// Scans every row of the event. An officer ID of 0 is not screened out here, so it returns
	/// true whenever such a row has a slot holding 0.
	/// </summary>
	public bool IsKillerCard( int _nEventID, int _nOfficerID )
	{
		foreach( S_FIX_EVENT_KILLERCARD work in m_htData.Values )
		{
			if( work.EVENT_ID != _nEventID ) continue;
			
			foreach( int id in work.KILLER_CARDS )
			{
				if( id == _nOfficerID )
					return true;
			}
		}
		
		return false;
	}

}
