/*
 * Holds one PvP ranking reward tier: ID, table ID, minimum RANK and NUM_REWARD reward triples.
 * S_FIX_ARRAY_PVP_RANKING_REWARD.FindByRank compares a rank against RANK to choose the tier.
 */
using UnityEngine;
using System;

public class S_FIX_PVP_RANKING_REWARD : S_FIX_BASE
{
	public const int NUM_REWARD = 3;

	protected int		m_nTableID;
	protected int		m_nRank;		// 최소 순위(이 순위 이상의 경우)

	protected int[]		m_nRewardType	= new int[NUM_REWARD];		// 보상 종류(E_REWARD_TYPE)
	protected int[]		m_nRewardID		= new int[NUM_REWARD];		// 보상 ID
	protected int[]		m_nRewardNum	= new int[NUM_REWARD];		// 보상 수량

	public S_FIX_PVP_RANKING_REWARD(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] words = _line.Split(",".ToCharArray());			
			int nIndex = 0;
			
			m_nID			= ParseINT(words, nIndex++);
			m_nTableID		= ParseINT(words, nIndex++);
			m_nRank			= ParseINT(words, nIndex++);

			// Each reward is read as a type, ID, count triple, so reward i uses columns 3 + 3i
			// through 5 + 3i; e.g. reward 1 uses columns 6, 7 and 8.
			for (int i = 0; i < NUM_REWARD; ++i)
			{
				m_nRewardType[i]	= ParseINT(words, nIndex++);
				m_nRewardID[i]		= ParseINT(words, nIndex++);
				m_nRewardNum[i]		= ParseINT(words, nIndex++);
			}
		}
	}
	
	// getter
	public int TABLE_ID
	{
		get
		{
			return m_nTableID;
		}
	}

	public int RANK
	{
		get
		{
			return m_nRank;
		}
	}

	public int[] REWARD_TYPE
	{
		get
		{
			return m_nRewardType;
		}
	}

	public int[] REWARD_ID
	{
		get
		{
			return m_nRewardID;
		}
	}

	public int[] REWARD_NUM
	{
		get
		{
			return m_nRewardNum;
		}
	}

	/// <summary>
	/// Formatting is handed to UtilPReward.FixToString with this record.
	/// </summary>
	public string GetRewardStr()
	{
		return UtilPReward.FixToString(this);
	}
}
