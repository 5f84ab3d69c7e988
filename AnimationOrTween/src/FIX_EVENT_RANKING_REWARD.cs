/*
 * Loads personal ranking reward rows, each an event ID, a rank limit and three reward slots
 * holding a type, an ID and an amount. The array class stores rows by ID. It can list an event's
 * rows or give the highest rank limit that still earns a reward.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//-------------------------------------
// 個人ランキング報酬
//-------------------------------------
public class S_FIX_EVENT_RANKING_REWARD : S_FIX_BASE
{
	/// <summary>
	/// Number of reward slots. The constructor reads three columns per slot after column 2, so a
	/// row needs 3+3*NUM_REWARD columns.
	/// </summary>
	public const int	NUM_REWARD	= 3;

	protected	ushort	m_nEventID;			//	[1]	 	ランキングイベント固有のID
	protected	ushort	m_nRankingLimit;	//	[1]	 	順位の上限

	// 報酬情報
	protected	byte[]	m_nRewardType;		// 報酬内容の種類 MstRewardManager.cs内のENUM_REWARD_TYPEを参照
	protected	ushort[] m_nRewardID;		// 報酬のID MstRewardManager.cs内の各STRUCTで定義されているID
	protected	int[]	m_nRewardNum;		// 報酬の個数・数量

	/// <summary>
	/// Slot i reads its type from 3+i*3, its ID from 4+i*3 and its amount from 5+i*3, so slot 2
	/// uses columns 9 to 11. The arrays are created only when _line is not null.
	/// </summary>
	public S_FIX_EVENT_RANKING_REWARD( string _line, string _line_local )
	{
		if ( _line != null )
		{
			string[]	split = _line.Split( "," [ 0 ] );

			m_nID				= ParseINT(split, 0);		
			m_nEventID			= ParseUSHORT(split, 1);		
			m_nRankingLimit		= ParseUSHORT(split, 2);		

			m_nRewardType	= new byte[NUM_REWARD];
			m_nRewardID		= new ushort[NUM_REWARD];
			m_nRewardNum	= new int[NUM_REWARD];
			for( int i = 0; i < NUM_REWARD; ++i )
			{
				m_nRewardType[i]	= ParseBYTE(split, 3+i*3);
				m_nRewardID[i]		= ParseUSHORT(split, 4+i*3);
				m_nRewardNum[i]		= ParseINT(split, 5+i*3);
			}

		}
	}

	// CSV順にアクセスする
	public	ushort	EVENT_ID		{ get { return m_nEventID; } }			//	[1]	 	ランキングイベント固有のID
	public	ushort	RANKING_LIMIT	{ get { return m_nRankingLimit; } }		//	[1]	 	順位の上限

	public byte[]	REWARD_TYPE	{ get { return m_nRewardType; } }
	public ushort[] REWARD_ID { get { return m_nRewardID; } }
	public int[]	REWARD_NUM	{ get { return m_nRewardNum; } }

	/// <summary>
	/// Formatting is passed to UtilPReward.FixToString with this row.
	/// </summary>
	public string GetRewardStr()
	{
		return UtilPReward.FixToString(this);
	}
};

public class S_FIX_ARRAY_EVENT_RANKING_REWARD : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EVENT_RANKING_REWARD()
	{
	}

	// IDで検索をかける
	public S_FIX_EVENT_RANKING_REWARD FindByID( int _id )
	{
		if ( !m_htData.ContainsKey( _id ) ) return null;
		return m_htData[_id] as S_FIX_EVENT_RANKING_REWARD;
	}
	
	/// <summary>
	/// arList is cleared before filling, so afterward it holds only this event's rows.
	/// </summary>
	public void GetEventArray( int nEventID, ref List< S_FIX_EVENT_RANKING_REWARD > arList )
	{
		arList.Clear();
		foreach( KeyValuePair< int, S_FIX_BASE > pair in m_htData )
		{
			S_FIX_EVENT_RANKING_REWARD work = pair.Value as S_FIX_EVENT_RANKING_REWARD;
			if( work == null ) continue;
			if( nEventID != work.EVENT_ID ) continue;

			arList.Add( work );
		}
	}

	/// <summary>
	/// Returns the greatest RANKING_LIMIT for the event, so rows with limits 1, 10 and 100 give
	/// 100. It starts from 0, so an event with no rows returns 0.
	/// </summary>
	public int GetLastRewardRank( int nEventID )
	{
		int nLastNumber = 0;
		foreach( KeyValuePair< int, S_FIX_BASE > pair in m_htData )
		{
			S_FIX_EVENT_RANKING_REWARD work = pair.Value as S_FIX_EVENT_RANKING_REWARD;
			if( work == null ) continue;
			if( nEventID != work.EVENT_ID ) continue;
			if( work.RANKING_LIMIT <= nLastNumber ) continue;

			nLastNumber = work.RANKING_LIMIT;
		}

		return nLastNumber;
	}


	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EVENT_RANKING_REWARD model = new S_FIX_EVENT_RANKING_REWARD( _line, _line_local );

		return model;
	}
}
