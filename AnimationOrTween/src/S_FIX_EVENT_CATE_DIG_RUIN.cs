/// <summary>
/// Holds one dig-ruin level row, read from 32 comma-separated columns of the main line; the
/// localized line is ignored. Fields are filled in column order through a running index, and
/// read-only properties expose them. S_FIX_ARRAY_EVENT_CATE_DIG_RUIN groups these rows by RUIN_ID
/// to list a ruin's levels.
/// </summary>
public class S_FIX_EVENT_CATE_DIG_RUIN : S_FIX_BASE
{
    /// <summary>
    /// Read from column 1. This is the key GetRuinLevelList filters on, so several rows can share
    /// one value.
    /// </summary>
    protected int m_nRuinID;
    protected byte m_nRequireType;
    protected int m_nRequire;
    protected byte m_nNormal;
    protected byte m_nSpecial;
    /// <summary>
    /// Columns 6 to 15 hold five prob/limit pairs, with each prob in an even column and its limit
    /// in the next one. Cook book is at 6 and 7, cook bright at 8 and 9, and sauces 1 to 3 at 10
    /// and 11, 12 and 13, and 14 and 15.
    /// </summary>
    protected int m_nCookBookProb;
    protected int m_nCookBookLimit;
    protected int m_nCookBrightProb;
    protected int m_nCookBrightLimit;
    protected int m_nSauce1Prob;
    protected int m_nSauce1Limit;
    protected int m_nSauce2Prob;
    protected int m_nSauce2Limit;
    protected int m_nSauce3Prob;
    protected int m_nSauce3Limit;
    /// <summary>
    /// Columns 16 to 31 hold eight type/value pairs. Slot N has its type at column 14+2N and its
    /// value at 15+2N, so slot 1 is at 16 and 17 and slot 8 is at 30 and 31.
    /// </summary>
    protected byte m_nNormal1Type;
    protected int m_nNormal1;
    protected byte m_nNormal2Type;
    protected int m_nNormal2;
    protected byte m_nNormal3Type;
    protected int m_nNormal3;
    protected byte m_nNormal4Type;
    protected int m_nNormal4;
    protected byte m_nNormal5Type;
    protected int m_nNormal5;
    protected byte m_nNormal6Type;
    protected int m_nNormal6;
    protected byte m_nNormal7Type;
    protected int m_nNormal7;
    protected byte m_nNormal8Type;
    protected int m_nNormal8;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_FIX_EVENT_CATE_DIG_RUIN(string _line, string _line_local)
    {
        if (_line != null)
        {
            string[] strSplit = _line.Split(',');

            // The running index makes the order of the assignments the column layout. Adding,
            // removing or reordering a line shifts every later column, so the data file and this
            // list must change together.
            int nIdx = 0;
            m_nID = ParseINT(strSplit, nIdx++);
            m_nRuinID = ParseINT(strSplit, nIdx++);
            // Byte columns go through ParseBYTE and int columns through ParseINT, so changing a
            // field's type also means changing its parser.
            m_nRequireType = ParseBYTE(strSplit, nIdx++);
            m_nRequire = ParseINT(strSplit, nIdx++);
            m_nNormal = ParseBYTE(strSplit, nIdx++);
            m_nSpecial = ParseBYTE(strSplit, nIdx++);
            m_nCookBookProb = ParseINT(strSplit, nIdx++);
            m_nCookBookLimit = ParseINT(strSplit, nIdx++);
            m_nCookBrightProb = ParseINT(strSplit, nIdx++);
            m_nCookBrightLimit = ParseINT(strSplit, nIdx++);
            m_nSauce1Prob = ParseINT(strSplit, nIdx++);
            m_nSauce1Limit = ParseINT(strSplit, nIdx++);
            m_nSauce2Prob = ParseINT(strSplit, nIdx++);
            m_nSauce2Limit = ParseINT(strSplit, nIdx++);
            m_nSauce3Prob = ParseINT(strSplit, nIdx++);
            m_nSauce3Limit = ParseINT(strSplit, nIdx++);
            m_nNormal1Type = ParseBYTE(strSplit, nIdx++);
            m_nNormal1 = ParseINT(strSplit, nIdx++);
            m_nNormal2Type = ParseBYTE(strSplit, nIdx++);
            m_nNormal2 = ParseINT(strSplit, nIdx++);
            m_nNormal3Type = ParseBYTE(strSplit, nIdx++);
            m_nNormal3 = ParseINT(strSplit, nIdx++);
            m_nNormal4Type = ParseBYTE(strSplit, nIdx++);
            m_nNormal4 = ParseINT(strSplit, nIdx++);
            m_nNormal5Type = ParseBYTE(strSplit, nIdx++);
            m_nNormal5 = ParseINT(strSplit, nIdx++);
            m_nNormal6Type = ParseBYTE(strSplit, nIdx++);
            m_nNormal6 = ParseINT(strSplit, nIdx++);
            m_nNormal7Type = ParseBYTE(strSplit, nIdx++);
            m_nNormal7 = ParseINT(strSplit, nIdx++);
            m_nNormal8Type = ParseBYTE(strSplit, nIdx++);
            // After this line nIdx is 32, and any column beyond 31 is never read.
            m_nNormal8 = ParseINT(strSplit, nIdx++);
        }
    }

    /// <summary>
    /// This class has getters only and no setters for these values.
    /// </summary>
    public int          RUIN_ID { get { return m_nRuinID; } }
    public byte         REQUIRE_TYPE { get { return m_nRequireType; } }
    public int          REQUIRE { get { return m_nRequire; } }
    public byte         NORMAL { get { return m_nNormal; } }
    public byte         SPECIAL { get { return m_nSpecial; } }
    public int          COOK_BOOK_PROB { get { return m_nCookBookProb; } }
    public int          COOK_BOOK_LIMIT { get { return m_nCookBookLimit; } }
    public int          COOK_BRIGHT_PROB { get { return m_nCookBrightProb; } }
    public int          COOK_BRIGHT_LIMIT { get { return m_nCookBrightLimit; } }
    public int          SAUCE1_PROB { get { return m_nSauce1Prob; } }
    public int          SAUCE1_LIMIT { get { return m_nSauce1Limit; } }
    public int          SAUCE2_PROB { get { return m_nSauce2Prob; } }
    public int          SAUCE2_LIMIT { get { return m_nSauce2Limit; } }
    public int          SAUCE3_PROB { get { return m_nSauce3Prob; } }
    public int          SAUCE3_LIMIT { get { return m_nSauce3Limit; } }
    /// <summary>
    /// The slot getters come in type/value pairs that match the column pairs. There is no indexed
    /// accessor, so code that picks a slot by number must choose the property itself.
    /// </summary>
    public byte         NORMAL1_TYPE { get { return m_nNormal1Type; } }
    public int          NORMAL1 { get { return m_nNormal1; } }
    public byte         NORMAL2_TYPE { get { return m_nNormal2Type; } }
    public int          NORMAL2 { get { return m_nNormal2; } }
    public byte         NORMAL3_TYPE { get { return m_nNormal3Type; } }
    public int          NORMAL3 { get { return m_nNormal3; } }
    public byte         NORMAL4_TYPE { get { return m_nNormal4Type; } }
    public int          NORMAL4 { get { return m_nNormal4; } }
    public byte         NORMAL5_TYPE { get { return m_nNormal5Type; } }
    public int          NORMAL5 { get { return m_nNormal5; } }
    public byte         NORMAL6_TYPE { get { return m_nNormal6Type; } }
    public int          NORMAL6 { get { return m_nNormal6; } }
    public byte         NORMAL7_TYPE { get { return m_nNormal7Type; } }
    public int          NORMAL7 { get { return m_nNormal7; } }
    public byte         NORMAL8_TYPE { get { return m_nNormal8Type; } }
    public int          NORMAL8 { get { return m_nNormal8; } }
}
