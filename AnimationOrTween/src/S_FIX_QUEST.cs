/*
 * Holds one quest definition parsed from a thirty-four-column comma-separated line and an optional
 * localized line of name, info, talk and hint text. Columns are read strictly in field order, and
 * NEXT links a quest to its follow-up, which S_FIX_ARRAY_QUEST walks in FindByNext and FindEnd.
 * IsHavePrologue, IsHaveEpilogue and IsAutoCreateSearch test the scenario numbers and the type,
 * kind and TARGET_C fields.
 */
using UnityEngine;
using System;

public class S_FIX_QUEST : S_FIX_BASE
{
	protected E_QUEST_TYPE		m_eType;
	protected E_QUEST_KIND		m_eKind;
	protected byte		m_nClear;
	protected byte		m_nReportFlag;
	protected byte		m_nSPCheck;
	protected int		m_nPortID;
	protected int		m_nPortBaseID;
	protected byte		m_nAreaID;
	protected byte		m_nDifficulty;
	protected int		m_nRelate;
	protected int		m_nRelateNum;
	protected int		m_nFame;
	protected int		m_nTargetA;
	protected int		m_nTargetB;
	protected int		m_nTargetC;
	protected int		m_nTargetD;
	protected int		m_nTargetE;
	protected int		m_nRewardSilver;
	protected int		m_nRewardType;
	protected int		m_nRewardID;
	protected int		m_nRewardA;
	protected int		m_nRewardB;
	protected int		m_nRewardNum;
	/// <summary>
	/// Defaults kept when _line is null; otherwise ParseDATE overwrites both.
	/// </summary>
	protected DateTime	m_nStartDate = DateTime.Parse("2000/01/01");
	protected DateTime	m_nEndDate = DateTime.Parse("2099/01/01");
	protected int		m_nNext;
	protected byte		m_nScenarioNum1;
	protected byte		m_nScenarioNum2;
	protected int		m_nBiographyID;
	protected int		m_nMiddleTitleID;
	protected int		m_nTimeLimit;
	protected int		m_nNeedLV;
	protected byte		m_nRewardMask;

	protected string	m_strName = string.Empty;
	protected string	m_strInfo = string.Empty;
	protected string	m_strTalk = string.Empty;
	protected string	m_strHint = string.Empty;
	
	public S_FIX_QUEST(string _line, string _line_local)
	{
		if (_line != null)
		{
			// nIndex advances after every read, so a column added or removed in the data shifts
			// all following fields; ID is column 0, NEXT column 26 and the reward mask column 33.
			string[] words = _line.Split(",".ToCharArray());			
			int nIndex = 0;
			m_nID					= ParseINT(words, nIndex++);
			// Type and kind are cast straight from integers, so a number outside the enums is kept
			// as an undefined enum value.
			m_eType					= (E_QUEST_TYPE)ParseINT(words, nIndex++);
			m_eKind					= (E_QUEST_KIND)ParseINT(words, nIndex++);
			m_nClear				= ParseBYTE(words, nIndex++);
			m_nReportFlag			= ParseBYTE(words, nIndex++);
			m_nSPCheck				= ParseBYTE(words, nIndex++);
			m_nPortID				= ParseINT(words, nIndex++);
			m_nPortBaseID			= ParseINT(words, nIndex++);
			m_nAreaID				= ParseBYTE(words, nIndex++);
			m_nDifficulty			= ParseBYTE(words, nIndex++);
			m_nRelate				= ParseINT(words, nIndex++);
			m_nRelateNum			= ParseINT(words, nIndex++);
			m_nFame					= ParseINT(words, nIndex++);
			m_nTargetA				= ParseINT(words, nIndex++);
			m_nTargetB				= ParseINT(words, nIndex++);
			m_nTargetC				= ParseINT(words, nIndex++);
			m_nTargetD				= ParseINT(words, nIndex++);
			m_nTargetE				= ParseINT(words, nIndex++);
			m_nRewardSilver			= ParseINT(words, nIndex++);
			m_nRewardType			= ParseINT(words, nIndex++);
			m_nRewardID				= ParseINT(words, nIndex++);
			m_nRewardA				= ParseINT(words, nIndex++);
			m_nRewardB				= ParseINT(words, nIndex++);
			m_nRewardNum			= ParseINT(words, nIndex++);
			// Start and end dates come from columns 24 and 25.
			m_nStartDate			= ParseDATE(words, nIndex++);
			m_nEndDate				= ParseDATE(words, nIndex++);
			// Follow-up quest ID; FindEnd treats zero or less as the end of a chain.
			m_nNext					= ParseINT(words, nIndex++);
			m_nScenarioNum1			= ParseBYTE(words, nIndex++);
			m_nScenarioNum2			= ParseBYTE(words, nIndex++);
			m_nBiographyID			= ParseINT(words, nIndex++);
			m_nMiddleTitleID		= ParseINT(words, nIndex++);
			m_nTimeLimit			= ParseINT(words, nIndex++);
			m_nNeedLV				= ParseINT(words, nIndex++);
			m_nRewardMask			= ParseBYTE(words, nIndex++);
		}

		// The localized line is optional: an ID checked with m_nID by CheckLocalizeIndex, then
		// name, info, talk and hint. int.Parse throws on a non-numeric ID, and fewer than five
		// fields throws IndexOutOfRangeException.
		if (_line_local != null && _line_local != string.Empty)
		{
			string[] words_local = _line_local.Split(",".ToCharArray());
			int nIndex = 0;
			CheckLocalizeIndex(m_nID, int.Parse(words_local[nIndex++]));
            m_strName = words_local[nIndex++];
            m_strInfo = words_local[nIndex++];
            m_strTalk = words_local[nIndex++];
            m_strHint = words_local[nIndex++];
		}
	}

	public E_QUEST_TYPE TYPE
	{
		get
		{
			return m_eType;
		}
	}

	public E_QUEST_KIND KIND
	{
		get
		{
			return m_eKind;
		}
	}

	/// <summary>
	/// CLEAR, REPORT, SP_CHECK and DEFFICULTY widen their byte fields to int, while AREA_ID, the
	/// scenario numbers and REWARD_MASK stay byte.
	/// </summary>
	public int CLEAR
	{
		get
		{
			return m_nClear;
		}
	}

	public int REPORT
	{
		get
		{
			return m_nReportFlag;
		}
	}

	public int SP_CHECK
	{
		get
		{
			return m_nSPCheck;
		}
	}

	public int PORT_ID
	{
		get
		{
			return m_nPortID;
		}
	}

	public int PORT_BASE_ID
	{
		get
		{
			return m_nPortBaseID;
		}
	}

	public byte AREA_ID
	{
		get
		{
			return m_nAreaID;
		}
	}

	public int DEFFICULTY
	{
		get
		{
			return m_nDifficulty;
		}
	}

	public int RELATE
	{
		get
		{
			return m_nRelate;
		}
	}

	public int RELATE_NUM
	{
		get
		{
			return m_nRelateNum;
		}
	}

	public int FAME
	{
		get
		{
			return m_nFame;
		}
	}

	public int TARGET_A
	{
		get
		{
			return m_nTargetA;
		}
	}

	public int TARGET_B
	{
		get
		{
			return m_nTargetB;
		}
	}

	public int TARGET_C
	{
		get
		{
			return m_nTargetC;
		}
	}

	public int TARGET_D
	{
		get
		{
			return m_nTargetD;
		}
	}

	public int TARGET_E
	{
		get
		{
			return m_nTargetE;
		}
	}

	public int REWARD_SILVER
	{
		get
		{
			return m_nRewardSilver;
		}
	}

	public int REWARD_TYPE
	{
		get
		{
			return m_nRewardType;
		}
	}

	public int REWARD_ID
	{
		get
		{
			return m_nRewardID;
		}
	}

	public int REWARD_A
	{
		get
		{
			return m_nRewardA;
		}
	}

	public int REWARD_B
	{
		get
		{
			return m_nRewardB;
		}
	}

	public int REWARD_NUM
	{
		get
		{
			return m_nRewardNum;
		}
	}

	public DateTime START_DATE
	{
		get
		{
			return m_nStartDate;
		}
	}

	public DateTime END_DATE
	{
		get
		{
			return m_nEndDate;
		}
	}

	public int NEXT
	{
		get
		{
			return m_nNext;
		}
	}

	public byte SCE_NUM1
	{
		get
		{
			return m_nScenarioNum1;
		}
	}

	public byte SCE_NUM2
	{
		get
		{
			return m_nScenarioNum2;
		}
	}

	public int BIOGRAPHY_ID
	{
		get
		{
			return m_nBiographyID;
		}
	}

	public int MIDDLE_TITLE_ID
	{
		get
		{
			return m_nMiddleTitleID;
		}
	}	

	public int TIME_LIMIT
	{
		get
		{
			return m_nTimeLimit;
		}
	}

	public int NEED_LV
	{
		get
		{
			return m_nNeedLV;
		}
	}

	public byte REWARD_MASK
	{
		get
		{
			return m_nRewardMask;
		}
	}	

	public string QUEST_NAME
	{
		get
		{
			return m_strName;
		}
	}

	public string QUEST_INFO
	{
		get
		{
			return m_strInfo;
		}
	}

	public string QUEST_TALK
	{
		get
		{
			return m_strTalk;
		}
	}

	public string QUEST_HINT
	{
		get
		{
			return m_strHint;
		}
	}

	/// <summary>
	/// A nonzero first scenario number means a prologue; IsHaveEpilogue checks the second number
	/// the same way.
	/// </summary>
	public bool IsHavePrologue()
	{
		return (SCE_NUM1 != 0);
	}

	public bool IsHaveEpilogue()
	{
		return  (SCE_NUM2 != 0);
	}

	/// <summary>
	/// True only for CHALLENGE quests of kind SEARCH with a nonzero TARGET_C; any other type or
	/// kind, or a zero TARGET_C, gives false.
	/// </summary>
	public bool IsAutoCreateSearch()
	{
		return (TYPE == E_QUEST_TYPE.CHALLENGE && KIND == E_QUEST_KIND.SEARCH && TARGET_C != 0);
	}
}
