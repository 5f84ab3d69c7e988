/// <summary>
/// One officer card: the officer it shows, its rarity (RANK, an E_OFFICER_RANK value), its power
/// kind and nation, and its powers at level 1 and at its own level cap. Columns in order: ID,
/// OFFICER_ID, IMAGE_ID, GROUP_ID, RANK, KIND, NATION, MAX_LEVEL, the AP/BP/CP at level 1, the
/// AP/BP/CP at MAX_LEVEL, NUM_SKILL skill IDs, EVO_CARD_ID, SAME_NAME_OFFICER_ID, LOT_PROB_FREE,
/// LOT_PROB_PAY, SKILL_CARD_FLAG.
/// </summary>
public class S_FIX_CARD : S_FIX_BASE
{
	public const int	NUM_POW		= 3;		// AP, BP, CP
	public const int	NUM_SKILL	= 2;		// 0: 通常スキル, 1: 特別スキル

	protected int		m_nOfficerID;
	protected int		m_nImageID;
	protected int		m_nGroupID;
	protected byte		m_nRank;
	protected byte		m_nKind;
	protected byte		m_nNation;
	protected int		m_nMaxLevel;
	protected int[]		m_nMinParam		= new int[NUM_POW];
	protected int[]		m_nMaxParam		= new int[NUM_POW];
	protected int[]		m_nSkillID		= new int[NUM_SKILL];
	protected int		m_nEvoCardID;
	protected ushort	m_nSameNameOfficerID;
	protected byte		m_nLotProbFree;
	protected byte		m_nLotProbPay;
	protected int		m_nSkillCardFlag;

	public S_FIX_CARD(string _line, string _line_local)
	{
		if(_line != null)
		{
			string[] tokens = _line.Split(","[0]);
			int i = 0;

			m_nID					= ParseINT(tokens, i++);
			m_nOfficerID			= ParseINT(tokens, i++);
			m_nImageID				= ParseINT(tokens, i++);
			m_nGroupID				= ParseINT(tokens, i++);
			m_nRank					= ParseBYTE(tokens, i++);
			m_nKind					= ParseBYTE(tokens, i++);
			m_nNation				= ParseBYTE(tokens, i++);
			m_nMaxLevel				= ParseINT(tokens, i++);
			for(int j = 0; j < NUM_POW; ++j)
			{
				m_nMinParam[j]		= ParseINT(tokens, i++);
			}
			for(int j = 0; j < NUM_POW; ++j)
			{
				m_nMaxParam[j]		= ParseINT(tokens, i++);
			}
			for(int j = 0; j < NUM_SKILL; ++j)
			{
				m_nSkillID[j]		= ParseINT(tokens, i++);
			}
			m_nEvoCardID			= ParseINT(tokens, i++);
			m_nSameNameOfficerID	= ParseUSHORT(tokens, i++);
			m_nLotProbFree			= ParseBYTE(tokens, i++);
			m_nLotProbPay			= ParseBYTE(tokens, i++);
			m_nSkillCardFlag		= ParseINT(tokens, i++);
		}
	}

	public int OFFICER_ID				{ get{ return m_nOfficerID; } }
	public int IMAGE_ID					{ get{ return m_nImageID; } }
	public int GROUP_ID					{ get{ return m_nGroupID; } }
	public int RANK						{ get{ return m_nRank; } }				// E_OFFICER_RANK
	public int EVO_CARD_ID				{ get{ return m_nEvoCardID; } }			// 覚醒後のカード
	public ushort SAME_NAME_OFFICER_ID	{ get{ return m_nSameNameOfficerID; } }
	public byte LOT_PROB_FREE			{ get{ return m_nLotProbFree; } }		// 1: 無料スカウトで出る
	public byte LOT_PROB_PAY			{ get{ return m_nLotProbPay; } }		// 1: 有料スカウトで出る
	public int SKILL_CARD_FLAG			{ get{ return m_nSkillCardFlag; } }

	public E_OFFICER_POW_KIND GetKind()	{ return (E_OFFICER_POW_KIND)m_nKind; }
	public byte GetNation()				{ return m_nNation; }
	public int GetRareRank()			{ return m_nRank; }

	/// <summary>
	/// The rarity tier counted from 0: N ranks give 0, R ranks 1, SR ranks 2 and UR ranks 3
	/// (E_OFFICER_RANK runs in groups of three).
	/// </summary>
	public int GetCardRank()
	{
		return (m_nRank > 0) ? (m_nRank - 1) / 3 : 0;
	}

	/// <summary>
	/// The awake step inside the tier, 0 to 2 (2 is the last: HIGHNORMAL, HIGHRARE, S_SUPERRARE,
	/// S_ULTRARARE). S_FIX_CARD_GROUP keeps one card per step.
	/// </summary>
	public int GetAwakeStep()
	{
		return (m_nRank > 0) ? (m_nRank - 1) % 3 : 0;
	}

	public int GetAwakeRank()
	{
		return GetAwakeStep();
	}

	/// <summary>
	/// The rarity's name, one message per rank from PromotionConf_Rarity_S (as GVWndCharaList
	/// names it).
	/// </summary>
	public string GetRareRankStr()
	{
		if(m_nRank == 0)
		{
			return string.Empty;
		}
		return MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.PromotionConf_Rarity_S + m_nRank - 1));
	}

	/// <summary>
	/// The rank including its awake step, which the rarity's name already tells.
	/// </summary>
	public string GetAwakeRankStr()
	{
		return GetRareRankStr();
	}

	public string GetName()
	{
		S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(m_nOfficerID);
		return (officer != null) ? officer.NAME_FULL : string.Empty;
	}

	public string GetShortName()
	{
		S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(m_nOfficerID);
		return (officer != null) ? officer.NAME : string.Empty;
	}

	public int GetSkillID(int _nIndex)
	{
		if(_nIndex < 0 || _nIndex >= NUM_SKILL)
		{
			return 0;
		}
		return m_nSkillID[_nIndex];
	}

	/// <summary>
	/// The card's level cap before any break (交流).
	/// </summary>
	public int GetMaxLevelIgnoreBreak()
	{
		return m_nMaxLevel;
	}

	/// <summary>
	/// The level cap after the given number of breaks: the card's own cap plus the level-ups the
	/// break table gives its rarity up to that count.
	/// </summary>
	public int GetMaxLevelBySpecialBreakCount(int _nBreakCount)
	{
		int nLevel = m_nMaxLevel;
		S_FIX_ARRAY_OFFICER_BREAK arBreak = MgrGVFix.GetArrayOfficerBreak();
		if(arBreak != null)
		{
			nLevel += arBreak.GetMaxLevelUpCount((E_OFFICER_RANK)m_nRank, _nBreakCount);
		}
		return nLevel;
	}

	/// <summary>
	/// The power at level 1.
	/// </summary>
	public int GetMinStats(E_OFFICER_POW_KIND _eKind)
	{
		int index = Util.IDtoIDX((int)_eKind);
		if(index < 0 || index >= NUM_POW)
		{
			return 0;
		}
		return m_nMinParam[index];
	}

	/// <summary>
	/// The power at a level: it grows evenly from the level-1 value to the value at the card's
	/// own cap and keeps the same step per level above it. The level is held within 1 and the cap
	/// the break count allows.
	/// </summary>
	public int GetParam(E_OFFICER_POW_KIND _eKind, int _nLevel, int _nBreakCount)
	{
		int index = Util.IDtoIDX((int)_eKind);
		if(index < 0 || index >= NUM_POW)
		{
			return 0;
		}

		int nCap = GetMaxLevelBySpecialBreakCount(_nBreakCount);
		int nLevel = System.Math.Max(1, System.Math.Min(_nLevel, nCap));
		if(m_nMaxLevel <= 1)
		{
			return m_nMinParam[index];
		}

		int nGrowth = m_nMaxParam[index] - m_nMinParam[index];
		return m_nMinParam[index] + nGrowth * (nLevel - 1) / (m_nMaxLevel - 1);
	}
}
