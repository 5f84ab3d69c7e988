/*
 * Describes home base facilities, each record carrying a type and level, a cost and build time, up
 * to four required materials, and up to six effect values and effect types. Each record also has a
 * localized name, a description and an effect template. GetEffectExplain fills that template with
 * the effect value that fits the facility type. The collection class finds records either by ID or
 * by scanning for a type and level pair.
 */
using System.Collections.Generic;

public class S_FIX_HOMEBASE_FACILITY : S_FIX_BASE
{
    /// <summary>
    /// These public sizes fix both the array lengths and how many columns the constructor consumes;
    /// changing either moves every later column.
    /// </summary>
    public const int MAX_BUILD_PARAM = 4;
    public const int MAX_EFFECT_PARAM = 6;
    //---------------------------------
    // Private Member
    //---------------------------------
    protected int m_nType;
    protected int m_nLevel;
    protected int m_nCost;
    protected int m_nBuildTime;
    protected int[] m_arNeedCategory = new int[MAX_BUILD_PARAM];     //建設に必要なカテゴリ(MAX4)
    protected int[] m_arNeedItemID = new int[MAX_BUILD_PARAM];      //建設に必要なアイテムID(MAX4)
    protected int[] m_arNeedCount = new int[MAX_BUILD_PARAM];       //建設に必要なアイテム数(MAX4)
    protected int[] m_arEffectiveValue = new int[MAX_EFFECT_PARAM];     //施設effectの有効な値(MAX6 値で定額か%かを判断）
    protected byte[] m_arEffectiveType = new byte[MAX_EFFECT_PARAM];     //施設effectの有効な値の種類(MAX6 0なし1経験値2アイテムランク3体力手進4自然回復5労働量の増加1%6出兵機能最大値+)
    protected string m_strFacilityName = string.Empty;            //施設名称（ローカライズ）
    protected string m_strFacilityExplain = string.Empty;        //施設説明文(ローカライズ）
    protected string m_strFacilityEffectExp = string.Empty;      //施設effect説明文 

    //--------------------------------
    // getter / setter
    //--------------------------------
    public int TYPE
    {
        get
        {
            return m_nType;
        }
    }
    
    public int LEVEL
    {
        get
        {
            return m_nLevel;
        }
    }

    public int COST
    {
        get
        {
            return m_nCost;
        }
    }

    public int BUILD_TIME
    {
        get
        {
            return m_nBuildTime;
        }
    }

    public int[] NEED_CATEGORY
    {
        get
        {
            return m_arNeedCategory;
        }
    }

    public int[] NEED_ITEM_ID
    {
        get
        {
            return m_arNeedItemID;
        }
    }

    public int[] NEED_COUNT
    {
        get
        {
            return m_arNeedCount;
        }
    }

    public int[] EFFECTIVE_VAL
    {
        get
        {
            return m_arEffectiveValue;
        }
    }

    public byte[] EFFECTIVE_TYPE
    {
        get
        {
            return m_arEffectiveType;
        }
    }

    public string FACILITY_NAME
    {
        get
        {
            return m_strFacilityName;
        }
    }

    public string FACILITY_EXP
    {
        get
        {
            return m_strFacilityExplain;
        }
    }

    public string FACILITY_EFFECT_EXP
    {
        get
        {
            return m_strFacilityEffectExp;
        }
    }

    /// <summary>
    /// Column layout: 0 ID, 1 type, 2 level, 3 cost, 4 build time, then material triplets in
    /// columns 5 to 16, effect values in columns 17 to 22 and effect types in columns 23 to 28.
    /// </summary>
    public S_FIX_HOMEBASE_FACILITY(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] allData = _line.Split(',');

            m_nID = ParseINT(allData, 0);
            m_nType = ParseINT(allData, 1);
            m_nLevel = ParseINT(allData, 2);
            m_nCost = ParseINT(allData, 3);
            m_nBuildTime = ParseINT(allData, 4);

            int nIdx = 5;

            // Each material slot takes category, item ID and count consecutively, so slot 1 reads
            // columns 8, 9 and 10.
            for (int i = 0; i < MAX_BUILD_PARAM; i++)
            {
                m_arNeedCategory[i] = ParseINT(allData, nIdx++);
                m_arNeedItemID[i] = ParseINT(allData, nIdx++);
                m_arNeedCount[i] = ParseINT(allData, nIdx++);
            }

            for (int i = 0; i < MAX_EFFECT_PARAM; i++)
            {
                m_arEffectiveValue[i] = ParseINT(allData, nIdx++);
            }

            for (int i = 0; i < MAX_EFFECT_PARAM; i++)
            {
                m_arEffectiveType[i] = ParseBYTE(allData, nIdx++);
            }
        }

        //--------------------------------
        // Create Local Data
        //--------------------------------
        if (_line_local != null && _line_local != string.Empty)
        {
            // The localized line needs four columns: ID, name, description and effect template,
            // none of which may contain a comma.
            string[] allData = _line_local.Split(',');

            CheckLocalizeIndex(m_nID, int.Parse(allData[0]));

            m_strFacilityName = allData[1];
            m_strFacilityExplain = allData[2];
            m_strFacilityEffectExp = allData[3];
        }
    }

    // <summary>
    // 種類別効果であった場合は、設定効果種類に応じた情報を返す
    // <summary>
    public string GetEffectExplain()
    {
        // Defaults to the first effect value; the critical-up case below switches to the second.
        int efValue = EFFECTIVE_VAL[0];
        string efEffectExp = FACILITY_EFFECT_EXP;

        switch (TYPE)
        {
            // Both garrison count-up types fill {0} and {1} with the same value, so value 3 with
            // template "+{0} (up to {1})" gives "+3 (up to 3)".
            case (int)E_HOMEBASE_FACILITY_TYPE.HOMEBASE_FACILITY_TYPE_BRANCH_GARRISON_COUNT_UP:                       //支部の駐屯数を上限内で拡張する施設
                efEffectExp = string.Format(efEffectExp, efValue, efValue);
                break;

            case (int)E_HOMEBASE_FACILITY_TYPE.HOMEBASE_FACILITY_TYPE_NPC_GARRISON_COUNT_UP:                       //NPC城の駐屯数を上限内で拡張する施設
                efEffectExp = string.Format(efEffectExp, efValue, efValue);
                break;

            // Only one argument is supplied here, so this template may use only {0}; string.Format
            // throws a FormatException on any higher index.
            case (int)E_HOMEBASE_FACILITY_TYPE.HOMEBASE_FACILITY_TYPE_CONQUEST_CRITICAL_UP:             //出兵結果の特別勝利の確率を上げる
                efValue = EFFECTIVE_VAL[1];
                efEffectExp = string.Format(efEffectExp, efValue);
                break;

        }

        // Any other type returns the template unformatted, braces included.
        return efEffectExp;
    }
}

public class S_FIX_ARRAY_HOMEBASE_FACILITY : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_HOMEBASE_FACILITY()
    {
    }

    /// --------------------------------
    /// ID指定でiDをもつSourceData要素を返す
    /// --------------------------------
    public S_FIX_HOMEBASE_FACILITY FindByID(int _id)
    {
        // Returns null for an unknown ID or for a stored record of another type.
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_HOMEBASE_FACILITY;
        }
        return null;
    }
    /// --------------------------------
    /// SourceData要素を保持するクラスを生成し返す
    /// --------------------------------
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_HOMEBASE_FACILITY(_line, _line_local);
    }
    
    // <summary>
    // 指定された施設タイプと施設レベルから施設を取得する
    // </summary>
    public S_FIX_HOMEBASE_FACILITY GetHomebaseFacilityByTypeAndLv(E_HOMEBASE_FACILITY_TYPE eType, int nLv)
    {
        // Scans all records linearly and returns the first one the enumeration reaches with both
        // the given type and the given level, or null when none matches.
        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_HOMEBASE_FACILITY retSourceData = pair.Value as S_FIX_HOMEBASE_FACILITY;

            if (retSourceData.TYPE != (int)eType)
            {
                continue;
            }

            if (retSourceData.LEVEL != nLv)
            {
                continue;
            }

            return retSourceData;
        }

        return null;
    }
    
}
