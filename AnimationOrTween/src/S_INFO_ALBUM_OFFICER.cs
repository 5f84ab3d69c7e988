/*
 * Holds one album officer entry (group ID, awake level, skill ID, deed count and a resolved
 * history quest ID), plus static filters, sorts and comparators over lists of such entries. Each
 * filter or comparator finds card data by taking an entry's group ID, looking that ID up again in
 * MgrGVPlayer.ALBUM_LIST, then mapping the found group and awake level through MgrGVFix to a card.
 * Each non-All variant looks entries up through FindOfficer, and its All twin through
 * FindOfficerInAll. Filter and order methods build a new list and leave the input list untouched.
 */
using System.Collections.Generic;

/// <summary>
/// 專門來記錄圖鑑武將資料的表
/// </summary>
public class S_INFO_ALBUM_OFFICER
{
	private int		m_nGroupID;
	private int		m_nAwake;
    private int     m_nHistoryQuestID;
    private int     m_nSkillID;
    private int     m_nDeedsOfValer = 0;

    /// <summary>
    /// The history quest ID is set only when the group exists in MgrGVFix, nQuestIndex is non-zero
    /// and the mapped quest exists. In every other case it keeps its default of 0, which the
    /// history comparators treat as not triggered.
    /// </summary>
    public S_INFO_ALBUM_OFFICER(int nGroupID, int nAwake, int nQuestIndex, int nSkillID, int nDeed)
	{
		m_nGroupID	= nGroupID;
		m_nAwake	= nAwake;

        m_nSkillID = nSkillID;
        m_nDeedsOfValer = nDeed;

        S_FIX_CARD_GROUP    rFix = MgrGVFix.FindDataCardGroup(nGroupID);
        if (rFix != null && nQuestIndex != 0)
        {
            // GetQuestID turns the per-group quest index into a quest ID, which is then checked
            // against the quest table.
            int nQuestID = rFix.GetQuestID(nQuestIndex);

            S_FIX_QUEST     rQuest = MgrGVFix.FindDataQuest(nQuestID);
            if (rQuest != null)
            {
                // Stores the ID of the quest record that was found, not the raw index passed in.
                m_nHistoryQuestID = rQuest.ID;
            }
        }
	}

	public int GROUP_ID         { get { return m_nGroupID;} }
	public int AWAKE            { get { return m_nAwake;} }
    public int HISTORY_QUEST_ID { get { return m_nHistoryQuestID; } }
    public int SKILL_ID {  get { return m_nSkillID; } }

    public int DEED { get { return m_nDeedsOfValer; } }

    /// <summary>
    /// 是否把專屬技能格號解鎖了
    /// </summary>
    /// <returns></returns>
    public bool IsLearnExSkill()
    {
        // A skill ID of 0 counts as not unlocked; any other value counts as unlocked.
        return m_nSkillID == 0 ? false : true;
    }



#region 過濾器
	/// <summary>
	/// 依指定屬性來過濾
	/// </summary>
	public static List<S_INFO_ALBUM_OFFICER> FilterByKind(List<S_INFO_ALBUM_OFFICER> arList, S_LIST_CARD.E_FILTER eFilter)
	{
		// Officers whose card can't be resolved are dropped, and the rest keep their input order.
		// Only the AP, BP and CP filters restrict by kind. Any other filter value leaves eKind at
		// INVALID, so every resolvable officer passes.
		List<S_INFO_ALBUM_OFFICER> arRet = new List<S_INFO_ALBUM_OFFICER>();
		foreach (S_INFO_ALBUM_OFFICER rOfficer in arList)
		{
            // The card is found by looking the group ID up again in the album list, so the awake
            // level stored there picks the card.
            S_FIX_CARD rFix = GetFixCard(rOfficer.GROUP_ID);
			if (rFix == null)
				continue;

            E_OFFICER_POW_KIND eKind = E_OFFICER_POW_KIND.INVALID;
			switch (eFilter)
			{
			case S_LIST_CARD.E_FILTER.AP:
				eKind = E_OFFICER_POW_KIND.AP;
				break;
			case S_LIST_CARD.E_FILTER.BP:
				eKind = E_OFFICER_POW_KIND.BP;
				break;
			case S_LIST_CARD.E_FILTER.CP:
				eKind = E_OFFICER_POW_KIND.CP;
				break;
			}

			// 指定屬性,並且武將屬性不同
            if (eKind != E_OFFICER_POW_KIND.INVALID && rFix.GetKind() != eKind)
				continue;

			arRet.Add(rOfficer);
		}

		return arRet;
	}

	public static List<S_INFO_ALBUM_OFFICER> FilterByAllKind(List<S_INFO_ALBUM_OFFICER> arList, S_LIST_CARD.E_FILTER eFilter)
	{
		// Same steps as FilterByKind, but cards are resolved through GetAllFixCard, so an officer
		// is kept only if FindOfficerInAll finds it.
		List<S_INFO_ALBUM_OFFICER> arRet = new List<S_INFO_ALBUM_OFFICER>();
		foreach (S_INFO_ALBUM_OFFICER rOfficer in arList)
		{
			S_FIX_CARD rFix = GetAllFixCard(rOfficer.GROUP_ID);
			if (rFix == null)
				continue;

			E_OFFICER_POW_KIND eKind = E_OFFICER_POW_KIND.INVALID;
			switch (eFilter)
			{
			case S_LIST_CARD.E_FILTER.AP:
				eKind = E_OFFICER_POW_KIND.AP;
				break;
			case S_LIST_CARD.E_FILTER.BP:
				eKind = E_OFFICER_POW_KIND.BP;
				break;
			case S_LIST_CARD.E_FILTER.CP:
				eKind = E_OFFICER_POW_KIND.CP;
				break;
			}

			// 指定屬性,並且武將屬性不同
			if (eKind != E_OFFICER_POW_KIND.INVALID && rFix.GetKind() != eKind)
				continue;

			arRet.Add(rOfficer);
		}

		return arRet;
	}
#endregion


#region 排序
	/// <summary>
	/// 將武將依 GROUP_ID 排序
	/// </summary>
	public static List<S_INFO_ALBUM_OFFICER> OrderByGroupID(List<S_INFO_ALBUM_OFFICER> arList)
	{
        // Sorts a copy so the caller's list keeps its order. List.Sort is not stable, so entries
        // with equal group IDs may come back in any order.
        List<S_INFO_ALBUM_OFFICER> arSorted = new List<S_INFO_ALBUM_OFFICER>(arList);
		arSorted.Sort(CompareGroupIDAsc);

		return arSorted;
	}

	/// <summary>
	/// 武將屬性
	/// </summary>
	public static List<S_INFO_ALBUM_OFFICER> OrderByPow(List<S_INFO_ALBUM_OFFICER> arList, S_LIST_CARD.E_SORTING eSort)
	{
        // A sort value with no case falls through the switch, and the copy is returned unsorted.
        List<S_INFO_ALBUM_OFFICER> arSorted = new List<S_INFO_ALBUM_OFFICER>(arList);
		switch (eSort)
		{
		case S_LIST_CARD.E_SORTING.AP_ASC:
			arSorted.Sort(CompareApAsc);
			break;
		case S_LIST_CARD.E_SORTING.BP_ASC:
			arSorted.Sort(CompareBpAsc);
			break;
		case S_LIST_CARD.E_SORTING.CP_ASC:
			arSorted.Sort(CompareCpAsc);
			break;
		case S_LIST_CARD.E_SORTING.AP_DES:
			arSorted.Sort(CompareApDsc);
			break;
		case S_LIST_CARD.E_SORTING.BP_DES:
			arSorted.Sort(CompareBpDsc);
			break;
		case S_LIST_CARD.E_SORTING.CP_DES:
			arSorted.Sort(CompareCpDsc);
			break;
		// 武將名稱
		case S_LIST_CARD.E_SORTING.NAME:
			arSorted.Sort(CompareNameAsc);
			break;
        // 技能名稱
        case S_LIST_CARD.E_SORTING.SKILL:
            arSorted.Sort(CompareSkillName);
            break;
        // 戰績
        case S_LIST_CARD.E_SORTING.STORY:
            arSorted.Sort(CompareHistory);
            break;
		}

		return arSorted;
	}
	public static List<S_INFO_ALBUM_OFFICER> OrderByPowAll(List<S_INFO_ALBUM_OFFICER> arList, S_LIST_CARD.E_SORTING eSort)
	{
		// Same dispatch as OrderByPow, but every comparator here resolves cards through
		// GetAllFixCard.
		List<S_INFO_ALBUM_OFFICER> arSorted = new List<S_INFO_ALBUM_OFFICER>(arList);
		switch (eSort)
		{
		case S_LIST_CARD.E_SORTING.AP_ASC:
			arSorted.Sort(CompareAllApAsc);
			break;
		case S_LIST_CARD.E_SORTING.BP_ASC:
			arSorted.Sort(CompareAllBpAsc);
			break;
		case S_LIST_CARD.E_SORTING.CP_ASC:
			arSorted.Sort(CompareAllCpAsc);
			break;
		case S_LIST_CARD.E_SORTING.AP_DES:
			arSorted.Sort(CompareAllApDsc);
			break;
		case S_LIST_CARD.E_SORTING.BP_DES:
			arSorted.Sort(CompareAllBpDsc);
			break;
		case S_LIST_CARD.E_SORTING.CP_DES:
			arSorted.Sort(CompareAllCpDsc);
			break;
			// 武將名稱
		case S_LIST_CARD.E_SORTING.NAME:
			arSorted.Sort(CompareAllNameAsc);
			break;
			// 技能名稱
		case S_LIST_CARD.E_SORTING.SKILL:
			arSorted.Sort(CompareAllSkillName);
			break;
			// 戰績
		case S_LIST_CARD.E_SORTING.STORY:
			arSorted.Sort(CompareAllHistory);
			break;
		}

		return arSorted;
	}
#endregion


#region Comparator
	public static int CompareGroupIDAsc(S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		// Returns the signed difference; for example, groups 12 and 7 give 5, placing 12 after 7.
		return rA.GROUP_ID - rB.GROUP_ID;
	}

	/// <summary>
	/// If either card can't be resolved, the pair counts as equal. Otherwise each card's
	/// GetMinStats value for AP is compared: A=120 and B=80 return 40, so A sorts after B.
	/// </summary>
	public static int CompareAllApAsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD rFixA = GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetAllFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.AP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.AP);

		return nValueA - nValueB;
	}
	/// <summary>
	/// The operands are swapped for descending order: A=120 and B=80 return -40, so A comes first.
	/// </summary>
	public static int CompareAllApDsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD rFixA = GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetAllFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.AP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.AP);

		return nValueB - nValueA;
	}
	/// <summary>
	/// Same as CompareAllApAsc, but on the BP minimum stat.
	/// </summary>
	public static int CompareAllBpAsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD rFixA = GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetAllFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.BP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.BP);

		return nValueA - nValueB;
	}
	/// <summary>
	/// Same as CompareAllApDsc, but on the BP minimum stat.
	/// </summary>
	public static int CompareAllBpDsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD rFixA = GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetAllFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.BP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.BP);

		return nValueB - nValueA;
	}
	/// <summary>
	/// Same as CompareAllApAsc, but on the CP minimum stat.
	/// </summary>
	public static int CompareAllCpAsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD rFixA = GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetAllFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.CP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.CP);

		return nValueA - nValueB;
	}
	/// <summary>
	/// Same as CompareAllApDsc, but on the CP minimum stat.
	/// </summary>
	public static int CompareAllCpDsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD rFixA = GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetAllFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.CP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.CP);

		return nValueB - nValueA;
	}
	public static int CompareAllNameAsc(S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD rFixA = GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetAllFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		// The comparer uses the zh-CHT culture and ignores case, and a new one is built on every
		// call. Unlike CompareNameAsc, equal short names return 0, with no ID tiebreak.
		System.StringComparer eComparer = System.StringComparer.Create(new System.Globalization.CultureInfo("zh-CHT"), true);
		string strA = rFixA.GetShortName();
		string strB = rFixB.GetShortName();

		return eComparer.Compare(strA, strB);
	}
	/// <summary>
	/// 依技能名稱, 後依武將名稱排序, 如果技能 ID 一樣, 則依武將名稱排
	/// </summary>
	/// <param name="rA"></param>
	/// <param name="rB"></param>
	/// <returns></returns>
	public static int CompareAllSkillName(S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD rFixA = GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetAllFixCard(rB.GROUP_ID);

		// Only the skill in slot 0 of each card is used. When exactly one ID is 0, the product
		// test holds and B minus A is returned: A=0 and B=30 give 30, so the card without a skill
		// sorts after the other.
		int nSkillIDA = rFixA.GetSkillID(0);
		S_FIX_SKILL rSkillA = MgrGVFix.GetArraySkill().FindByID(nSkillIDA);
		int nSkillIDB = rFixB.GetSkillID(0);
		S_FIX_SKILL rSkillB = MgrGVFix.GetArraySkill().FindByID(nSkillIDB);
		System.StringComparer eComparer = System.StringComparer.Create(new System.Globalization.CultureInfo("zh-CHT"), true);

		if (nSkillIDA == nSkillIDB)
			return eComparer.Compare(rFixA.GetShortName(), rFixB.GetShortName());

		// 如果二者有一個技能 ID 是 0
		if (nSkillIDA * nSkillIDB == 0)
			return nSkillIDB - nSkillIDA;

		// Both slot-0 skill IDs are non-zero and differ here, so the skill records' names decide,
		// using the same culture comparer.
		return eComparer.Compare(rSkillA.NAME, rSkillB.NAME);
	}
	/// <summary>
	/// 比較戰績片段, 依照這樣排序：
	/// 1. 未觸發的片段一律排在後面
	/// 2. 其餘依武將名稱排序
	/// </summary>
	/// <param name="rA"></param>
	/// <param name="rB"></param>
	/// <returns></returns>
	public static int CompareAllHistory(S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
		S_FIX_CARD		rFixA	= GetAllFixCard(rA.GROUP_ID);
		S_FIX_CARD		rFixB	= GetAllFixCard(rB.GROUP_ID);

		// A history quest ID of 0 means not triggered. If only A is 0, the positive nHistoryB
		// places A after B. If only B is 0, -nHistoryA places A first, for positive IDs. When both
		// or neither are 0, short names decide.
		int nHistoryA = rA.HISTORY_QUEST_ID;
		int nHistoryB = rB.HISTORY_QUEST_ID;

		// 用以區分有無觸發
		if (nHistoryA == 0 && nHistoryB != 0)
			return nHistoryB;

		if (nHistoryB == 0 && nHistoryA != 0)
			return -nHistoryA;

		return CompareAllNameAsc(rA, rB);
	}
	/// <summary>
	/// Same as CompareAllApAsc, but cards are resolved through GetFixCard.
	/// </summary>
	public static int CompareApAsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
        S_FIX_CARD	rFixA = GetFixCard(rA.GROUP_ID);
        S_FIX_CARD	rFixB = GetFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.AP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.AP);

		return nValueA - nValueB;
	}
	/// <summary>
	/// Same as CompareAllApDsc, but cards are resolved through GetFixCard.
	/// </summary>
	public static int CompareApDsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
        S_FIX_CARD	rFixA = GetFixCard(rA.GROUP_ID);
        S_FIX_CARD	rFixB = GetFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.AP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.AP);

		return nValueB - nValueA;
	}
	/// <summary>
	/// Ascending BP minimum stat, with cards resolved through GetFixCard.
	/// </summary>
	public static int CompareBpAsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
        S_FIX_CARD	rFixA = GetFixCard(rA.GROUP_ID);
        S_FIX_CARD	rFixB = GetFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.BP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.BP);

		return nValueA - nValueB;
	}
	/// <summary>
	/// Descending BP minimum stat, with cards resolved through GetFixCard.
	/// </summary>
	public static int CompareBpDsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
        S_FIX_CARD	rFixA = GetFixCard(rA.GROUP_ID);
        S_FIX_CARD	rFixB = GetFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.BP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.BP);

		return nValueB - nValueA;
	}
	/// <summary>
	/// Ascending CP minimum stat, with cards resolved through GetFixCard.
	/// </summary>
	public static int CompareCpAsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
        S_FIX_CARD	rFixA = GetFixCard(rA.GROUP_ID);
        S_FIX_CARD	rFixB = GetFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.CP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.CP);

		return nValueA - nValueB;
	}
	/// <summary>
	/// Descending CP minimum stat, with cards resolved through GetFixCard.
	/// </summary>
	public static int CompareCpDsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
        S_FIX_CARD	rFixA = GetFixCard(rA.GROUP_ID);
        S_FIX_CARD	rFixB = GetFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		int nValueA = rFixA.GetMinStats(E_OFFICER_POW_KIND.CP);
		int nValueB = rFixB.GetMinStats(E_OFFICER_POW_KIND.CP);

		return nValueB - nValueA;
	}
	public static int CompareNameAsc (S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
	{
        S_FIX_CARD	rFixA = GetFixCard(rA.GROUP_ID);
        S_FIX_CARD	rFixB = GetFixCard(rB.GROUP_ID);

		if (rFixA == null || rFixB == null)
			return 0;

		// Short names are compared case-insensitively under zh-CHT. Ties fall back to the card ID
		// difference; for example, IDs 305 and 301 give 4.
		System.StringComparer	eComparer	= System.StringComparer.Create(new System.Globalization.CultureInfo("zh-CHT"), true);
        string strA = rFixA.GetShortName();
        string strB = rFixB.GetShortName();

        int nResult = eComparer.Compare(strA, strB);
        if (nResult != 0)
            return nResult;

        // 同名稱的就以 ID 來排
        return rFixA.ID - rFixB.ID;
	}
    /// <summary>
    /// 依技能名稱, 後依武將名稱排序, 如果技能 ID 一樣, 則依武將名稱排
    /// </summary>
    /// <param name="rA"></param>
    /// <param name="rB"></param>
    /// <returns></returns>
    public static int CompareSkillName(S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
    {
		S_FIX_CARD rFixA = GetFixCard(rA.GROUP_ID);
		S_FIX_CARD rFixB = GetFixCard(rB.GROUP_ID);

		// Same ordering as CompareAllSkillName, but through GetFixCard: slot-0 skill IDs first,
		// equal IDs ordered by short name, a zero ID sorting after a non-zero one, and skill names
		// otherwise.
		int nSkillIDA = rFixA.GetSkillID(0);
        S_FIX_SKILL rSkillA = MgrGVFix.GetArraySkill().FindByID(nSkillIDA);
        int nSkillIDB = rFixB.GetSkillID(0);
        S_FIX_SKILL rSkillB = MgrGVFix.GetArraySkill().FindByID(nSkillIDB);
        System.StringComparer eComparer = System.StringComparer.Create(new System.Globalization.CultureInfo("zh-CHT"), true);

        if (nSkillIDA == nSkillIDB)
            return eComparer.Compare(rFixA.GetShortName(), rFixB.GetShortName());

        // 如果二者有一個技能 ID 是 0
        if (nSkillIDA * nSkillIDB == 0)
            return nSkillIDB - nSkillIDA;

        return eComparer.Compare(rSkillA.NAME, rSkillB.NAME);
    }
    /// <summary>
    /// 比較戰績片段, 依照這樣排序：
    /// 1. 未觸發的片段一律排在後面
    /// 2. 其餘依武將名稱排序
    /// </summary>
    /// <param name="rA"></param>
    /// <param name="rB"></param>
    /// <returns></returns>
    public static int CompareHistory(S_INFO_ALBUM_OFFICER rA, S_INFO_ALBUM_OFFICER rB)
    {
        S_FIX_CARD		rFixA = GetFixCard(rA.GROUP_ID);
        S_FIX_CARD		rFixB = GetFixCard(rB.GROUP_ID);

        // Same rule as CompareAllHistory, except ties go to CompareNameAsc, which also falls back
        // to card ID.
        int nHistoryA = rA.HISTORY_QUEST_ID;
        int nHistoryB = rB.HISTORY_QUEST_ID;

        // 用以區分有無觸發
        if (nHistoryA == 0 && nHistoryB != 0)
            return nHistoryB;

        if (nHistoryB == 0 && nHistoryA != 0)
            return -nHistoryA;

        return CompareNameAsc(rA, rB);
    }
#endregion

    /// <summary>
    /// Resolves a card in four steps: the album entry by group ID through FindOfficer, the card
    /// group by that entry's group ID, the card ID for the entry's awake level, then the card
    /// record. Returns null as soon as any step finds nothing.
    /// </summary>
    private static S_FIX_CARD GetFixCard(int nGroupID)
    {
        S_INFO_ALBUM_OFFICER rOfficerInfo = MgrGVPlayer.ALBUM_LIST.FindOfficer(nGroupID);

        if (rOfficerInfo == null)
            return null;

        S_FIX_CARD_GROUP rGroup = MgrGVFix.FindDataCardGroup(rOfficerInfo.GROUP_ID);

        if (rGroup == null)
            return null;

        int nCardID = rGroup.GetCardID(rOfficerInfo.AWAKE);

        S_FIX_CARD rFix = MgrGVFix.FindDataCard(nCardID);

        if (rFix == null)
            return null;

        return rFix;
    }
	/// <summary>
	/// Same four steps as GetFixCard, but the album entry is found through FindOfficerInAll.
	/// </summary>
	private static S_FIX_CARD GetAllFixCard(int nGroupID)
	{
		S_INFO_ALBUM_OFFICER rOfficerInfo = MgrGVPlayer.ALBUM_LIST.FindOfficerInAll(nGroupID);

		if (rOfficerInfo == null)
			return null;

		S_FIX_CARD_GROUP rGroup = MgrGVFix.FindDataCardGroup(rOfficerInfo.GROUP_ID);

		if (rGroup == null)
			return null;

		int nCardID = rGroup.GetCardID(rOfficerInfo.AWAKE);

		S_FIX_CARD rFix = MgrGVFix.FindDataCard(nCardID);

		if (rFix == null)
			return null;

		return rFix;
	}
}
