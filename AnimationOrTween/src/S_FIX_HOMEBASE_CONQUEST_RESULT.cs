/// <summary>
/// Parses one conquest result row from a comma-separated line and, when given, its localized title
/// from a second line. The fields are read strictly left to right with a running index, so the
/// column layout is fixed: ID, message kind, result type, conquest type, rank, added deed, reward
/// silver, two variable values, three reward triplets, report type and message ID, twenty columns
/// in all. The collection class builds records through CreateData and returns them by ID.
/// </summary>
public class S_FIX_HOMEBASE_CONQUEST_RESULT : S_FIX_BASE
{
    //---------------------------------
    // Private Const
    //---------------------------------
    private const byte VALUE_NUM = 2;   //可変値の数
    private const byte REWARD_NUM = 3;   //報酬の数

    //---------------------------------
    // Private Member
    //---------------------------------    
    private string m_strTitle = string.Empty;         //Templateメッセージ名
    private byte m_nMsgKind;                          //Templateメッセージ区分
    private byte m_nResultType;                       //出兵結果
    private byte m_nConquestType;                     //占領区分
    private byte m_nRank;                             //ランク
    private byte m_nAddDeed;                          //加算武勲
    private int m_nRewardSilver;                      //報酬銀
    private int[] m_arValue = new int[VALUE_NUM];     //可変値
    private int[] m_arRewardCategory = new int[REWARD_NUM];           //報酬カテゴリー
    private int[] m_arRewardID = new int[REWARD_NUM];                 //報酬ID
    private int[] m_arRewardNum = new int[REWARD_NUM];                //報酬数
    private E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE m_eReportType;           //報告区分
    private int m_nMsgID;                             //注目武将のメッセージID


    /// --------------------------------
    /// Initialize
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_RESULT(string _line, string _line_local)
    {
        // Create Data
        if (_line != null)
        {
            // idx advances once per parsed column, so each loop and field below depends on
            // everything read before it; adding a column in the middle shifts all later reads.
            int idx = 0;
            string[] allData = _line.Split(',');

            // ID
            m_nID = ParseINT(allData, idx++);
            m_nMsgKind = ParseBYTE(allData, idx++);
            m_nResultType = ParseBYTE(allData, idx++);
            m_nConquestType = ParseBYTE(allData, idx++);
            m_nRank = ParseBYTE(allData, idx++);
            m_nAddDeed = ParseBYTE(allData, idx++);
            m_nRewardSilver = ParseINT(allData, idx++);

            // The two variable values sit in columns 7 and 8.
            for (int ii = 0; ii < VALUE_NUM; ii++)
            {
                m_arValue[ii] = ParseINT(allData, idx++);
            }

            // Rewards are stored per slot as category, ID and count triplets, so slot 0 uses
            // columns 9 to 11, slot 1 columns 12 to 14 and slot 2 columns 15 to 17. Each part goes
            // into its own parallel array at the same index.
            for (int ii = 0; ii < REWARD_NUM; ii++)
            {
                m_arRewardCategory[ii] = ParseINT(allData, idx++);
                m_arRewardID[ii] = ParseINT(allData, idx++);
                m_arRewardNum[ii] = ParseINT(allData, idx++);
            }

            // Column 18 is read as a byte and cast straight to the enum, so a value with no named
            // member is kept as it is.
            m_eReportType = (E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE)ParseBYTE(allData, idx++);
            m_nMsgID = ParseINT(allData, idx++);
        }

        // Create Local Data
        if (_line_local != null && _line_local != string.Empty)
        {
            // The localized line must hold at least an ID column and a title column. int.Parse
            // throws on a non-numeric first column, and the title cannot contain a comma because
            // Split would cut it.
            string[] allData = _line_local.Split(',');

            // The ID from the data line is passed alongside the localized line's own ID before the
            // title is taken.
            CheckLocalizeIndex(m_nID, int.Parse(allData[0]));

            m_strTitle = allData[1];
        }
    }

    // ******************************************************
    // public method
    // ******************************************************
    //--------------------------------
    // getter / setter
    //--------------------------------
    public byte MSG_KIND
    {
        get
        {
            return m_nMsgKind;
        }
    }

    public byte RESULT_TYPE
    {
        get
        {
            return m_nResultType;
        }
    }

    public byte CONQUEST_TYPE
    {
        get
        {
            return m_nConquestType;
        }
    }

    public byte RANK
    {
        get
        {
            return m_nRank;
        }
    }

    public byte ADD_DEED
    {
        get
        {
            return m_nAddDeed;
        }
    }

    public int REWARD_SILVER
    {
        get
        {
            return m_nRewardSilver;
        }
    }

    /// <summary>
    /// The array getters return the record's own arrays, not copies, so writing into them changes
    /// the shared record.
    /// </summary>
    public int[] VALUE_ARRAY
    {
        get
        {
            return m_arValue;
        }
    }

    public int[] REWARD_CATEGORY_ARRAY
    {
        get
        {
            return m_arRewardCategory;
        }
    }

    public int[] REWARD_ID_ARRAY
    {
        get
        {
            return m_arRewardID;
        }
    }

    public int[] REWARD_NUM_ARRAY
    {
        get
        {
            return m_arRewardNum;
        }
    }

    public E_HOMEBASE_CONQUEST_RESULT_REPORT_TYPE REPORT_TYPE
    {
        get
        {
            return m_eReportType;
        }
    }

    public int MSG_ID
    {
        get
        {
            return m_nMsgID;
        }
    }

    public string TITLE
    {
        get
        {
            return m_strTitle;
        }
    }



}

public class S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT()
    {
    }

    /// --------------------------------
    /// ID指定でiDをもつSourceData要素を返す
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_RESULT FindByID(int _id)
    {
        if (m_htData.ContainsKey(_id) == false)
        {
            return null;
        }
        return m_htData[_id] as S_FIX_HOMEBASE_CONQUEST_RESULT;
    }
    /// --------------------------------
    /// SourceData要素を保持するクラスを生成し返す
    /// --------------------------------
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return new S_FIX_HOMEBASE_CONQUEST_RESULT(_line, _line_local);
    }
}
