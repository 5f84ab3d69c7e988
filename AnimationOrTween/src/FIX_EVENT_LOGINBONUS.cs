/*
 * Loads event login bonus rows, each an event ID plus ten reward entries made of a type, a detail
 * and a required count. Count reports how many entries lead the row before the first empty one.
 * The array class finds rows by ID or by event.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//-------------------------------------
//	イベントログインボーナス
//-------------------------------------
public class S_FIX_EVENT_LOGINBONUS : S_FIX_BASE
{
	public const int	EVENT_LOGINBONUS_MAX = 10;

	protected	ushort	m_nEventID;		//	[1]	 	イベントのID
	protected	byte[]	m_arrBonusID = new byte[EVENT_LOGINBONUS_MAX];		//	[1]	 	報酬の種別
	protected	int[]	m_arrBonusDetail = new int[EVENT_LOGINBONUS_MAX];	//	[1]	 	報酬の詳細
	protected	int[]	m_arrBonusCNT = new int[EVENT_LOGINBONUS_MAX];		//	[1]	 	報酬獲得に必要な回数


	public S_FIX_EVENT_LOGINBONUS( string _line, string _line_local )
	{
		if ( _line != null )
		{
			string[]	split = _line.Split( "," [ 0 ] );

			m_nID				= ParseINT(split, 0);
			m_nEventID			= ParseUSHORT(split, 1);

			// Triples start at column 2: entry n reads 2+3n, 3+3n and 4+3n, so entry 9 ends at
			// column 31.
			int nIndex = 0;
			int nNumIndex = 2;
			while( nIndex < EVENT_LOGINBONUS_MAX )
			{
				m_arrBonusID[nIndex]		= ParseBYTE(split, nNumIndex++);
				m_arrBonusDetail[nIndex]	= ParseINT(split, nNumIndex++);
				m_arrBonusCNT[nIndex]		= ParseINT(split, nNumIndex++);
				
				++nIndex;
			}
		}
	}

	// CSV順にアクセスする
	public	ushort	EVENT_ID { get { return m_nEventID; } }
	public	byte[]	BONUS_ID { get { return m_arrBonusID; } }		//	[1]	 	報酬の種別
	public	int[]	BONUS_DETAIL { get { return m_arrBonusDetail; } }//	[1]	 	報酬の詳細
	public	int[]	BONUS_CNT { get { return m_arrBonusCNT; } }		//	[1]	 	報酬獲得に必要な回数

	/// <summary>
	/// Counts from the first entry and stops at the first entry whose three values are all zero. If
	/// entries 0 to 3 are filled and entry 4 is all zero, the result is 4, and any entries after
	/// that gap are ignored.
	/// </summary>
	public	int		Count()
	{
		int nNum = 0;
		for( int i = 0 ; i < EVENT_LOGINBONUS_MAX ; ++i )
		{
			if( BONUS_ID[i] == 0
			&&	BONUS_DETAIL[i] == 0
			&&	BONUS_CNT[i] == 0 )
			{
				break;
			}
			++nNum;
		}
		
		return nNum;
	}
};

public class S_FIX_ARRAY_EVENT_LOGINBONUS : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EVENT_LOGINBONUS()
	{
	}

	// IDで検索をかける
	public S_FIX_EVENT_LOGINBONUS FindByID( int _id )
	{
		if ( !m_htData.ContainsKey( _id ) ) return null;
		return m_htData[_id] as S_FIX_EVENT_LOGINBONUS;
	}

	/// <summary>
	/// Returns the first row, in enumeration order, whose event matches, or null when none does.
	/// </summary>
	public S_FIX_EVENT_LOGINBONUS FindByEventID( int nEventID )
	{
		foreach( KeyValuePair<int,S_FIX_BASE> pair in m_htData )
		{
			S_FIX_EVENT_LOGINBONUS model = ( pair.Value as S_FIX_EVENT_LOGINBONUS );
			if( model.EVENT_ID == nEventID )
			{
				return model;
			}
		}
		return null;
	}
	
	
	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EVENT_LOGINBONUS model = new S_FIX_EVENT_LOGINBONUS( _line, _line_local );

		return model;
	}
}
