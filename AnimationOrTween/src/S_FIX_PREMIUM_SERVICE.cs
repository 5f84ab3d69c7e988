/*
 * Holds one premium service record parsed from a comma-separated line: ID, item ID, time, total
 * login bonus count, then MAX_TIME_SERVICE kind and effect pairs.
 */
using UnityEngine;
using System;

public class S_FIX_PREMIUM_SERVICE : S_FIX_BASE
{
	public const int MAX_TIME_SERVICE	= 6;

	protected int m_nItemID;
	protected int m_nTime;
	protected int m_nLoginBonusTotalCount;

	/// <summary>
	/// Allocated at field initialization, so both arrays hold zeros when _line is null.
	/// </summary>
	protected int[] m_arTimeServiceKind = new int[MAX_TIME_SERVICE];
	protected int[] m_arTimeServiceEffect = new int[MAX_TIME_SERVICE];

	public S_FIX_PREMIUM_SERVICE(string _line, string _line_local)
	{
		if (_line != null)
		{
			string[] words = _line.Split(",".ToCharArray());			
			int nIndex = 0;

			m_nID						= ParseINT(words, nIndex++);
			m_nItemID					= ParseINT(words, nIndex++);
			m_nTime						= ParseINT(words, nIndex++);
			m_nLoginBonusTotalCount		= ParseINT(words, nIndex++);

			// Kind and effect columns alternate, so slot i reads columns 4 + 2i and 5 + 2i; e.g.
			// slot 0 uses columns 4 and 5, and the whole line spans 16 columns.
			for (int i = 0; i < MAX_TIME_SERVICE; i++)
			{
				m_arTimeServiceKind[i]	= ParseINT(words, nIndex++);
				m_arTimeServiceEffect[i] = ParseINT(words, nIndex++);
			}
		}
	}

	public int ITEM_ID
	{
		get
		{
			return m_nItemID;
		}
	}

	public int TIME
	{
		get
		{
			return m_nTime;
		}
	}

	public int TOTAL_BONUS_CNT
	{
		get
		{
			return m_nLoginBonusTotalCount;
		}
	}

	public int[] TIME_SERVICE_KIND
	{
		get
		{
			return m_arTimeServiceKind;
		}
	}

	public int[] TIME_SERVICE_EFFECT
	{
		get
		{
			return m_arTimeServiceEffect;
		}
	}

}
