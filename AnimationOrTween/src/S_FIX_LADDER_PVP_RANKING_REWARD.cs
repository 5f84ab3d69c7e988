/*
 * Parses a ladder PvP ranking reward row: ID, table ID and rank, then NUM_REWARD rewards of type,
 * ID and count, and formats them through UtilPReward.
 */
using UnityEngine;
using System;

public class S_FIX_LADDER_PVP_RANKING_REWARD : S_FIX_BASE
{
	public const int NUM_REWARD = 3;
	
	protected int m_nTableID;
	protected int m_nRank;
	protected int[] m_nRewardType = new int[NUM_REWARD];
	protected int[] m_nRewardID = new int[NUM_REWARD];
	protected int[] m_nRewardNum = new int[NUM_REWARD];
	//--------------------------------------------------------------
	
	public S_FIX_LADDER_PVP_RANKING_REWARD( string _line, string _line_local )
	{
		if( null != _line )
		{
			string[] split = _line.Split( ',' );
			
			m_nID = ParseINT( split, 0 );
			m_nTableID = ParseINT( split, 1 );
			m_nRank = ParseINT( split, 2 );

			// Each reward takes three columns after the first three, so reward i reads columns
			// 3+3i to 5+3i; reward 2 reads 9, 10 and 11.
			for (int i = 0; i < NUM_REWARD; i++)
			{
				m_nRewardType[i]	= ParseINT( split, 3 + (i * 3));
				m_nRewardID[i]		= ParseINT( split, 4 + (i * 3));
				m_nRewardNum[i]		= ParseINT( split, 5 + (i * 3));				
			}
		}
	}

	//==============================================================

	public int TABLE_ID
	{
		get { return m_nTableID; }
	}
	
	public int RANK
	{
		get { return m_nRank; }
	}

	/// <summary>
	/// The arrays are returned as is, so writes through these getters change the row.
	/// </summary>
	public int[] REWARD_TYPE
	{
		get { return m_nRewardType; }
	}

	public int[] REWARD_ID
	{
		get { return m_nRewardID; }
	}

	public int[] REWARD_NUM
	{
		get { return m_nRewardNum; }
	}

	//==============================================================

	public string GetRewardStr()
	{
		return UtilPReward.FixToString(this);
	}
}
