/*
 * Holds one login bonus row of a premium service: ID, item ID, PREMIUM_SERVICE_ID, COUNTER, then
 * bonus kind, bonus ID and bonus count, read in that column order.
 * S_FIX_ARRAY_PREMIUM_SERVICE_LOGIN_BONUS filters on these fields in GetList and GetTotalCount.
 */
using UnityEngine;
using System;

public class S_FIX_PREMIUM_SERVICE_LOGIN_BONUS : S_FIX_BASE
{
	protected int m_nItemID;
	protected int m_nPremiumServiceID;
	protected int m_nCounter;

	protected int	m_nBonusKind;
	protected int m_nBonusID;
	protected int m_nBonusCnt;

	public S_FIX_PREMIUM_SERVICE_LOGIN_BONUS(string _line, string _line_local)
	{
		// When _line is null every field keeps its default of 0.
		if (_line != null)
		{
			string[] words = _line.Split(",".ToCharArray());			
			int nIndex = 0;

			m_nID					= ParseINT(words, nIndex++);
			m_nItemID				= ParseINT(words, nIndex++);
			m_nPremiumServiceID		= ParseINT(words, nIndex++);
			m_nCounter				= ParseINT(words, nIndex++);
			m_nBonusKind			= ParseINT(words, nIndex++);
			m_nBonusID				= ParseINT(words, nIndex++);
			m_nBonusCnt				= ParseINT(words, nIndex++);
		}
	}

	public int ITEM_ID
	{
		get
		{
			return m_nItemID;
		}
	}

	public int PREMIUM_SERVICE_ID
	{
		get
		{
			return m_nPremiumServiceID;
		}
	}

	public int COUNTER
	{
		get
		{
			return m_nCounter;
		}
	}

	public int BONUS_KIND
	{
		get
		{
			return m_nBonusKind;
		}
	}

	public int BONUS_ID
	{
		get
		{
			return m_nBonusID;
		}
	}

	public int BONUS_CNT
	{
		get
		{
			return m_nBonusCnt;
		}
	}	
}
