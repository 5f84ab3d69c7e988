/*
 * Stores raid boss reward rules, where each row ties a condition ID to an inclusive value range
 * and names a target and points to add. The array class finds the row whose range covers a value
 * or a sub-range, or lists all rows for a condition. When ranges overlap, the first row in
 * enumeration order wins.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

//-------------------------------------
// レイドボス報酬情報
//-------------------------------------
public class S_FIX_EVENT_RAID_BOSS_REWARD : S_FIX_BASE
{
	/// <summary>
	/// Columns 0 to 5 hold the ID, condition, range start, range end, target and points. The local
	/// line is not read.
	/// </summary>
	public S_FIX_EVENT_RAID_BOSS_REWARD( string _line, string _line_local )
	{
		if ( _line != null )
		{
			string[]	split = _line.Split( "," [ 0 ] );

			m_nID				= ParseINT(split, 0);
			
			m_nConditionID		= ParseINT(split, 1);
			m_nConditionStartValue = ParseINT(split, 2);
			m_nConditionEndValue = ParseINT(split, 3);
			m_nAddTargetID		= ParseINT(split, 4);
			m_nAddPoint			= ParseINT(split, 5);
		}
	}

	protected		int			m_nConditionID;
	protected		int			m_nConditionStartValue;
	protected		int			m_nConditionEndValue;
	protected		int			m_nAddTargetID;
	protected		int			m_nAddPoint;


	// CSV順にアクセスする
	public	int		CONDITION_ID		{ get { return m_nConditionID; } }
	public	int		CONDITION_START_VALUE		{ get { return m_nConditionStartValue; } }
	public	int		CONDITION_END_VALUE		{ get { return m_nConditionEndValue; } }
	public	int		ADD_TARGET_ID		{ get { return m_nAddTargetID; } }
	public	int		ADD_POINT	{ get { return m_nAddPoint; } }
}

public class S_FIX_ARRAY_EVENT_RAID_BOSS_REWARD : S_FIX_ARRAY_BASE
{
	// コンストラクタ
	public S_FIX_ARRAY_EVENT_RAID_BOSS_REWARD()
	{
	}

	// IDで検索をかける
	public S_FIX_EVENT_RAID_BOSS_REWARD FindByID( int _id )
	{
		if ( !m_htData.ContainsKey( _id ) ) return null;
		return m_htData[_id] as S_FIX_EVENT_RAID_BOSS_REWARD;
	}
	
	// 条件で検索をかける
	public S_FIX_EVENT_RAID_BOSS_REWARD FindByCondition( int _nConditionID, int _condition_start_value, int _condition_end_value )
	{
		foreach( KeyValuePair< int, S_FIX_BASE > pair in m_htData )
		{
			S_FIX_EVENT_RAID_BOSS_REWARD work = pair.Value as S_FIX_EVENT_RAID_BOSS_REWARD;
			if( work == null ) continue;
			
			if( _nConditionID != work.CONDITION_ID ) continue;
			if( work.CONDITION_START_VALUE > _condition_start_value ) continue;
			if( _condition_end_value > work.CONDITION_END_VALUE ) continue;

			return work;
		}

		return null;
	}
	
	/// <summary>
	/// Both bounds are inclusive, so a row of 10..20 matches values 10 through 20 and skips 21.
	/// </summary>
	public S_FIX_EVENT_RAID_BOSS_REWARD FindByCondition( int _nConditionID, int _value )
	{
		foreach( KeyValuePair< int, S_FIX_BASE > pair in m_htData )
		{
			S_FIX_EVENT_RAID_BOSS_REWARD work = pair.Value as S_FIX_EVENT_RAID_BOSS_REWARD;
			if( work == null ) continue;
			
			if( _nConditionID != work.CONDITION_ID ) continue;
			if( work.CONDITION_START_VALUE > _value ) continue;
			if( _value > work.CONDITION_END_VALUE ) continue;

			return work;
		}

		return null;
	}
	
	/// <summary>
	/// Clears arList first, then adds every row with the condition in enumeration order.
	/// </summary>
	public void GetDataArray( int _nConditionID, ref List< S_FIX_EVENT_RAID_BOSS_REWARD > arList )
	{
		arList.Clear();
		foreach( KeyValuePair< int, S_FIX_BASE > pair in m_htData )
		{
			S_FIX_EVENT_RAID_BOSS_REWARD work = pair.Value as S_FIX_EVENT_RAID_BOSS_REWARD;
			if( work == null ) continue;
			if( _nConditionID != work.CONDITION_ID ) continue;

			arList.Add( work );
		}
	}

	// 仮想関数化されている。データを解析し、各構造体に保存
	protected override S_FIX_BASE CreateData( string _line, string _line_local )
	{
		S_FIX_EVENT_RAID_BOSS_REWARD model = new S_FIX_EVENT_RAID_BOSS_REWARD( _line, _line_local );

		return model;
	}

}
