/// <summary>
/// Parses one special-victory condition row from one comma-separated line: an ID, a category byte,
/// four condition type and parameter pairs, and a result ID. The localized line is not read.
/// Records are built through CreateData and fetched by ID.
/// </summary>
public class S_FIX_HOMEBASE_CONQUEST_SPECIAL_CONDITION : S_FIX_BASE
{
    //---------------------------------
    // Private Const
    //---------------------------------
    private const byte PARAM_NUM = 4;   //パラメータの数

    //---------------------------------
    // Private Member
    //---------------------------------    
    private byte m_nCategory;                               //出兵区分
    private ushort[] m_arConditionType = new ushort[PARAM_NUM];               //特別勝利発生条件タイプ
    private ushort[] m_arParam = new ushort[PARAM_NUM];                       //制圧戦パラメータ
    private ushort m_nResultID;                             //出兵リザルトID

    /// --------------------------------
    /// Initialize
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_SPECIAL_CONDITION(string _line, string _line_local)
    {
        // Create Data
        if (_line != null)
        {
            int idx = 0;
            string[] allData = _line.Split(',');

            // ID
            m_nID = ParseINT(allData, idx++);
            m_nCategory = ParseBYTE(allData, idx++);

            // Type and parameter alternate per slot, so slot 0 uses columns 2 and 3, slot 3 uses
            // columns 8 and 9, and the result ID then lands in column 10.
            for (int ii = 0; ii < PARAM_NUM; ii++)
            {
                m_arConditionType[ii] = ParseUSHORT(allData, idx++);
                m_arParam[ii] = ParseUSHORT(allData, idx++);
            }

            m_nResultID = ParseUSHORT(allData, idx++);
        }
    }

    // ******************************************************
    // public method
    // ******************************************************
    //--------------------------------
    // getter / setter
    //--------------------------------
    public byte CATEGORY
    {
        get
        {
            return m_nCategory;
        }
    }

    /// <summary>
    /// Both array getters hand out the record's own arrays. Element i of the type array pairs with
    /// element i of the parameter array, and changes made by a caller persist in the shared record.
    /// </summary>
    public ushort[] CONDITION_TYPE_ARRAY
    {
        get
        {
            return m_arConditionType;
        }
    }

    public ushort[] PARAM_ARRAY
    {
        get
        {
            return m_arParam;
        }
    }

    public ushort RESULT_ID
    {
        get
        {
            return m_nResultID;
        }
    }

}

public class S_FIX_ARRAY_HOMEBASE_CONQUEST_SPECIAL_CONDITION : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_HOMEBASE_CONQUEST_SPECIAL_CONDITION()
    {
    }

    /// --------------------------------
    /// ID指定でiDをもつSourceData要素を返す
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_SPECIAL_CONDITION FindByID(int _id)
    {
        // Returns null for an ID that is not loaded, so callers must check before reading fields.
        if (m_htData.ContainsKey(_id) == false)
        {
            return null;
        }
        return m_htData[_id] as S_FIX_HOMEBASE_CONQUEST_SPECIAL_CONDITION;
    }
    /// --------------------------------
    /// SourceData要素を保持するクラスを生成し返す
    /// --------------------------------
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_HOMEBASE_CONQUEST_SPECIAL_CONDITION(_line, _line_local);
    }
}
