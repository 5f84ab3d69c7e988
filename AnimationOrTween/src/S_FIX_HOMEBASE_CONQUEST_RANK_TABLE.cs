/// <summary>
/// Holds one row of a conquest rank rate table, parsed from a comma-separated line. Column 0 is the
/// ID, and columns 1 through 11 hold eleven unsigned rates: a failed rate, a special rate and nine
/// rank rates, in that order, each exposed by a read-only property. The paired collection class
/// builds one record per line through CreateData and looks records up by ID. No localized line is
/// read, so _line_local is ignored, and a null _line leaves every rate at 0.
/// </summary>
public class S_FIX_HOMEBASE_CONQUEST_RANK_TABLE : S_FIX_BASE
{
    //---------------------------------
    // Private Const
    //---------------------------------
    private const byte RATE_NUM = 11;

    //---------------------------------
    // Private Member
    //---------------------------------    
    private ushort m_nRateFailed;          //敗退時の確率
    private ushort m_nRateSpecial;         //特別勝利時の確率
    private ushort m_nRateRank1;           //ランク1の確率
    private ushort m_nRateRank2;           //ランク2の確率
    private ushort m_nRateRank3;           //ランク3の確率
    private ushort m_nRateRank4;           //ランク4の確率
    private ushort m_nRateRank5;           //ランク5の確率
    private ushort m_nRateRank6;           //ランク6の確率
    private ushort m_nRateRank7;           //ランク7の確率
    private ushort m_nRateRank8;           //ランク8の確率
    private ushort m_nRateRank9;           //ランク9の確率

    /// --------------------------------
    /// Initialize
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_RANK_TABLE(string _line, string _line_local)
    {
        // Create Data
        if (_line != null)
        {
            string[] allData = _line.Split(',');

            // ID
            m_nID = ParseINT(allData, 0);

            // All RATE_NUM values are parsed into a temporary array first. Rate k sits in column k
            // + 1 because column 0 is the ID, so the rank 1 rate, for example, comes from column
            // 3.
            ushort[] aRate = new ushort[RATE_NUM];
            for (int ii = 0; ii < RATE_NUM; ii++)
            {
                aRate[ii] = ParseUSHORT(allData, ii + 1);
            }

            // The assignment order below fixes the column mapping: index 0 is failed, 1 is
            // special, and 2 to 10 are ranks 1 to 9. Inserting a field out of order shifts every
            // later rate.
            int idx = 0;
            m_nRateFailed = aRate[idx++];
            m_nRateSpecial = aRate[idx++];
            m_nRateRank1 = aRate[idx++];
            m_nRateRank2 = aRate[idx++];
            m_nRateRank3 = aRate[idx++];
            m_nRateRank4 = aRate[idx++];
            m_nRateRank5 = aRate[idx++];
            m_nRateRank6 = aRate[idx++];
            m_nRateRank7 = aRate[idx++];
            m_nRateRank8 = aRate[idx++];
            m_nRateRank9 = aRate[idx++];
        }
    }

    //--------------------------------
    // getter / setter
    //--------------------------------
    public ushort RATE_FAILED
    {
        get
        {
            return m_nRateFailed;
        }
    }

    public ushort RATE_SPECIAL
    {
        get
        {
            return m_nRateSpecial;
        }
    }

    public ushort RATE_RANK_1
    {
        get
        {
            return m_nRateRank1;
        }
    }

    public ushort RATE_RANK_2
    {
        get
        {
            return m_nRateRank2;
        }
    }

    public ushort RATE_RANK_3
    {
        get
        {
            return m_nRateRank3;
        }
    }

    public ushort RATE_RANK_4
    {
        get
        {
            return m_nRateRank4;
        }
    }

    public ushort RATE_RANK_5
    {
        get
        {
            return m_nRateRank5;
        }
    }

    public ushort RATE_RANK_6
    {
        get
        {
            return m_nRateRank6;
        }
    }

    public ushort RATE_RANK_7
    {
        get
        {
            return m_nRateRank7;
        }
    }

    public ushort RATE_RANK_8
    {
        get
        {
            return m_nRateRank8;
        }
    }

    public ushort RATE_RANK_9
    {
        get
        {
            return m_nRateRank9;
        }
    }
}

public class S_FIX_ARRAY_HOMEBASE_CONQUEST_RANK_TABLE : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_HOMEBASE_CONQUEST_RANK_TABLE()
    {
    }

    /// --------------------------------
    /// ID指定でiDをもつSourceData要素を返す
    /// --------------------------------
    public S_FIX_HOMEBASE_CONQUEST_RANK_TABLE FindByID(int _id)
    {
        // Returns null both for an unknown ID and, through the as cast, for a stored record of
        // another type.
        if (m_htData.ContainsKey(_id) == false)
        {
            return null;
        }
        return m_htData[_id] as S_FIX_HOMEBASE_CONQUEST_RANK_TABLE;
    }
    /// --------------------------------
    /// SourceData要素を保持するクラスを生成し返す
    /// --------------------------------
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        // Each pair of lines handed to this override becomes a rank table record.
        return new S_FIX_HOMEBASE_CONQUEST_RANK_TABLE(_line, _line_local);
    }
}
