/// <summary>
/// Describes one home base production recipe: the item made, how many, the time needed, up to three
/// required materials and up to four discovery conditions, with a localized name and description.
/// CheckPayCostAll and CheckConditionAll ask the player's home base state, through
/// MgrGVPlayer.HOMEBASE, whether every filled material slot can be paid and every filled condition
/// slot is met. Their answers therefore depend on that state at call time. The collection class
/// builds records through CreateData and returns them by ID.
/// </summary>
public class S_FIX_HOMEBASE_RECIPE : S_FIX_BASE
{
    //---------------------------------
    // Private Const
    //---------------------------------
    private const byte NECESARY_NUM = 3;    //必要品目の数
    private const byte CONDITION_NUM = 4;   //レシピ発見条件の数

    //---------------------------------
    // Private Member
    //---------------------------------    
    private int m_nResultID;                    //生産結果
    private int m_nResultNum;                   //生産数 default=1
    private int m_nRequiredTime;                 //生産時間
    private int[] m_arNecessaryMaterialCategory = new int[NECESARY_NUM];      //必要材料のカテゴリ区分
    private int[] m_arNecessaryMaterialID = new int[NECESARY_NUM];            //必要材料区分
    private int[] m_arNecessaryMaterialNum = new int[NECESARY_NUM];           //必要材料個数
    private int[] m_arConditionCategory = new int[CONDITION_NUM];             //製造の発見条件種別
    private int[] m_arConditionLv = new int[CONDITION_NUM];                   //製造の発見条件値
    private int[] m_arConditionValue = new int[CONDITION_NUM];                //製造の発見条件値
    protected string m_strRecipeName = string.Empty;             //製造施設名称
    protected string m_strRecipeExplain = string.Empty;          //製造施設説明文

    /// --------------------------------
    /// Initialize
    /// --------------------------------
    public S_FIX_HOMEBASE_RECIPE(string _line, string _line_local)
    {
        // Create Data
        if (_line != null)
        {
            // Columns: 0 ID, 1 result ID, 2 result count, 3 time, material triplets of category,
            // ID and count in columns 4 to 12, and condition triplets of category, level and value
            // in columns 13 to 24.
            int idx = 0;
            string[] allData = _line.Split(',');

            // ID
            m_nID = ParseINT(allData, idx++);
            m_nResultID = ParseINT(allData, idx++);
            m_nResultNum = ParseINT(allData, idx++);
            m_nRequiredTime = ParseINT(allData, idx++);
        
            // Material slot i starts at column 4 + 3i, so slot 2 starts at column 10.
            for (int ii = 0; ii < NECESARY_NUM; ii++)
            {
                m_arNecessaryMaterialCategory[ii] = ParseINT(allData, idx++);
                m_arNecessaryMaterialID[ii] = ParseINT(allData, idx++);
                m_arNecessaryMaterialNum[ii] = ParseINT(allData, idx++);
            }

            // Condition slot i starts at column 13 + 3i, so slot 2 reads category, level and value
            // from columns 19, 20 and 21.
            for (int ii = 0; ii < CONDITION_NUM; ii++)
            {
                m_arConditionCategory[ii] = ParseINT(allData, idx++);
                m_arConditionLv[ii] = ParseINT(allData, idx++);
                m_arConditionValue[ii] = ParseINT(allData, idx++);
            }
        }

        // Create Local Data
        if (_line_local != null && _line_local != string.Empty)
        {
            // The localized line needs ID, name and description columns, none of which may contain
            // a comma.
            string[] allData = _line_local.Split(',');

            CheckLocalizeIndex(m_nID, int.Parse(allData[0]));

            m_strRecipeName = allData[1];
            m_strRecipeExplain = allData[2];
        }
    }

    // ******************************************************
    // public method
    // ******************************************************
    //--------------------------------
    // getter / setter
    //--------------------------------
    public int RESULT_ID
    {
        get
        {
            return m_nResultID;
        }
    }

    public int RESULT_NUM
    {
        get
        {
            return m_nResultNum;
        }
    }

    public int REQUIRED_TIME
    {
        get
        {
            return m_nRequiredTime;
        }
    }

    public int[] NECESSARY_MATERIAL_CATEGORY_ARRAY
    {
        get
        {
            return m_arNecessaryMaterialCategory;
        }
    }

    public int[] NECESSARY_MATERIAL_ID_ARRAY
    {
        get
        {
            return m_arNecessaryMaterialID;
        }
    }

    public int[] NECESSARY_MATERIAL_NUM_ARRAY
    {
        get
        {
            return m_arNecessaryMaterialNum;
        }
    }

    public int[] CONDITION_CATEGORY_ARRAY
    {
        get
        {
            return m_arConditionCategory;
        }
    }

    public int[] CONDITION_LV_ARRAY
    {
        get
        {
            return m_arConditionLv;
        }
    }

    public int[] CONDITION_VALUE_ARRAY
    {
        get
        {
            return m_arConditionValue;
        }
    }

    public string RECIPE_NAME
    {
        get
        {
            return m_strRecipeName;
        }
    }

    public string RECIPE_EXPLAIN
    {
        get
        {
            return m_strRecipeExplain;
        }
    }

    // <summary>
    // 必要素材のコスト支払いが可能かを判定する
    // </summary>
    public bool CheckPayCostAll()
    {
        // A slot counts as empty when its category or count is 0 and is skipped. The first slot
        // the home base cannot pay ends the check with false, so with all slots empty the result
        // is true.
        for (int i = 0; i < m_arNecessaryMaterialCategory.Length; ++i)
        {
            int nCategory = m_arNecessaryMaterialCategory[i];
            int nID = m_arNecessaryMaterialID[i];
            int nNum = m_arNecessaryMaterialNum[i];

            if(nCategory == 0 || nNum == 0)
            {
                continue;
            }

            // The category number is cast straight to E_REWARD_TYPE, so the data must use that
            // enum's values.
            if (!MgrGVPlayer.HOMEBASE.CheckPayCost((E_REWARD_TYPE)nCategory, nID, nNum))
            {
                return false;
            }
        }

        return true;
    }

    // <summary>
    // 制作発見条件を満たしているかを判定する
    // </summary>
    public bool CheckConditionAll()
    {
        // Only the category decides whether a slot is empty. The condition value, not the level,
        // is what gets checked, and the first unmet condition returns false; with no filled slots
        // the result is true.
        for (int i = 0; i < m_arConditionCategory.Length; ++i)
        {
            int nCategory = m_arConditionCategory[i];
            int nValue = m_arConditionValue[i];

            if (nCategory == 0)
            {
                continue;
            }

            if (!MgrGVPlayer.HOMEBASE.CheckFactoryRecipeCondition((E_HOMEBASE_RECIPE_CONDITION)nCategory, nValue))
            {
                return false;
            }
        }

        return true;
    }
}

public class S_FIX_ARRAY_HOMEBASE_RECIPE : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_HOMEBASE_RECIPE()
    {
    }

    /// --------------------------------
    /// ID指定でiDをもつSourceData要素を返す
    /// --------------------------------
    public S_FIX_HOMEBASE_RECIPE FindByID(int _id)
    {
        // Returns null when the ID is not loaded.
        if (m_htData.ContainsKey(_id) == false)
        {
            return null;
        }
        return m_htData[_id] as S_FIX_HOMEBASE_RECIPE;
    }
    /// --------------------------------
    /// SourceData要素を保持するクラスを生成し返す
    /// --------------------------------
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_HOMEBASE_RECIPE(_line, _line_local);
    }
}
