// *****************************************************
// [マスターデータ]放置用
// 
// Filename : S_FIX_IDLE.cs
// *****************************************************
public class S_FIX_IDLE : S_FIX_BASE
{
    /// <summary>
    /// Sets the size of the like and hate arrays when each record is created. It is a mutable
    /// static, and the constructor's fixed columns from 10 on line up only when it is 3.
    /// </summary>
    public static int MAX_IDLE_TYPE = 3;  //好き嫌いの最大数

    //---------------------------------
    // Private Member
    //---------------------------------
    protected int m_nImageID;                       //キャラ画像ID
    protected int m_nPortID;                        //おすすめキャラの拠点ID
    protected byte m_nGenerous;                           //好感度倍率
    protected byte[] m_nLike = new byte[MAX_IDLE_TYPE];                          //好感度表示ID（好き)
    protected byte[] m_nHate = new byte[MAX_IDLE_TYPE];                          //好感度表示ID（嫌い）
    protected byte m_nGiftLike;                           //プレゼント好き嫌い(0:None 1:好き 2:嫌い 3:好きと嫌い）
    protected byte m_nGiftHate;                           //プレゼント好き嫌い(0:None 1:好き 2:嫌い 3:好きと嫌い）
    protected byte m_nCheekID;                            //キャラ顔切り抜き画像ID
    protected byte m_nCheekX;                             //キャラ顔切り抜きのX座標
    protected byte m_nCheekY;                             //キャラ顔切り抜きのY座標
    protected byte m_nTreasureMapSeaArea1;                //東温泉で入手する宝の地図のレベル分布と確率(地図1) 
    protected byte m_nTreasureMapSeaArea2;                //東温泉で入手する宝の地図のレベル分布と確率(地図2) 
    protected byte m_nTreasureMapSeaArea3;                //東温泉で入手する宝の地図のレベル分布と確率(地図3) 
    protected string m_strName = string.Empty;               //キャラ名

    // <summary>
    // Constructor
    // </summary>
    public S_FIX_IDLE(string _line, string _line_local)
    {
        // Column layout: 0 ID, 1 image ID, 2 base ID, 3 multiplier, like and hate IDs alternating
        // in columns 4 to 9, then gift like, gift hate, cheek image ID, X, Y and three treasure
        // map values in columns 10 to 17.
        if (_line != null)
        {
            string[] allData = _line.Split(',');

            m_nID = ParseINT(allData, 0);
            m_nImageID = ParseINT(allData, 1);
            m_nPortID = ParseINT(allData, 2);
            m_nGenerous = ParseBYTE(allData, 3);
            // Pair i puts its like ID at column 4 + 2i and its hate ID right after it, so pair 2
            // reads columns 8 and 9.
            for (int i = 0; i < MAX_IDLE_TYPE; i++)
            {
                m_nLike[i] = ParseBYTE(allData, 4 + 2 * i);
                m_nHate[i] = ParseBYTE(allData, 5 + 2 * i);
            }
            // Columns 10 to 17 are fixed positions, independent of the loop above.
            m_nGiftLike = ParseBYTE(allData, 10);
            m_nGiftHate = ParseBYTE(allData, 11);
            m_nCheekID = ParseBYTE(allData, 12);
            m_nCheekX = ParseBYTE(allData, 13);
            m_nCheekY = ParseBYTE(allData, 14);
            m_nTreasureMapSeaArea1 = ParseBYTE(allData, 15);
            m_nTreasureMapSeaArea2 = ParseBYTE(allData, 16);
            m_nTreasureMapSeaArea3 = ParseBYTE(allData, 17);
        }

        //--------------------------------
        // Create Local Data
        //--------------------------------
        if (_line_local != null && _line_local != string.Empty)
        {
            // Only the ID and name columns of the localized line are read, and the name may not
            // contain a comma.
            string[] allData = _line_local.Split(',');

            CheckLocalizeIndex(m_nID, int.Parse(allData[0]));

            m_strName = allData[1];
        }
    }

    //--------------------------------
    // getter / setter
    //--------------------------------
    public int IMAGE_ID
    {
        get
        {
            return m_nImageID;
        }
    }
    
    public int PORT_ID
    {
        get
        {
            return m_nPortID;
        }
    }
    public byte GENEROUS
    {
        get
        {
            return m_nGenerous;
        }
    }
    public byte GIFT_LIKE
    {
        get
        {
            return m_nGiftLike;
        }
    }
    public byte GIFT_HATE
    {
        get
        {
            return m_nGiftHate;
        }
    }
    public byte CHEEK_ID
    {
        get
        {
            return m_nCheekID;
        }
    }
    public byte CHEEK_X
    {
        get
        {
            return m_nCheekX;
        }
    }
    public byte CHEEK_Y
    {
        get
        {
            return m_nCheekY;
        }
    }
    public byte TREASURE_MAP_SEA_AREA1
    {
        get
        {
            return m_nTreasureMapSeaArea1;
        }
    }
    public byte TREASURE_MAP_SEA_AREA2
    {
        get
        {
            return m_nTreasureMapSeaArea2;
        }
    }
    public byte TREASURE_MAP_SEA_AREA3
    {
        get
        {
            return m_nTreasureMapSeaArea3;
        }
    }
    public string NAME
    {
        get
        {
            return m_strName;
        }
    }

    /// -------------------------------------------------.
    /// Story Condition.
    /// -------------------------------------------------.
    // <summary>
    // 条件.
    // </summary>
    public byte GetStoryLikeID(int nIndex)
    {
        // An index outside 0 to MAX_IDLE_TYPE - 1 yields 0 instead of throwing, so a stored 0 and
        // an out-of-range index look the same to the caller.
        if (nIndex < 0 || nIndex >= MAX_IDLE_TYPE)
        {
            return 0;
        }
        return m_nLike[nIndex];
    }

    // <summary>
    // 条件.
    // </summary>
    public byte GetStoryHateID(int nIndex)
    {
        // Follows the same bounds rule as GetStoryLikeID, applied to the hate IDs.
        if (nIndex < 0 || nIndex >= MAX_IDLE_TYPE)
        {
            return 0;
        }
        return m_nHate[nIndex];
    }
}

public class S_FIX_ARRAY_IDLE : S_FIX_ARRAY_BASE
{
    public S_FIX_ARRAY_IDLE()
    {
    }

    /// -------------------------------------------------.
    /// ID指定でiDをもつSourceData要素を返す
    /// -------------------------------------------------.
    public S_FIX_IDLE FindByID(int _id)
    {
        // Returns null for an unknown ID or for a record of another type.
        if (m_htData.ContainsKey(_id))
        {
            return m_htData[_id] as S_FIX_IDLE;
        }
        return null;
    }

    /// -------------------------------------------------.
    /// SourceData要素を保持するクラスを生成し返す
    /// -------------------------------------------------.
    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        // Each pair of lines given to this override becomes an S_FIX_IDLE record.
        return new S_FIX_IDLE(_line, _line_local);
    }

	//--------------------------------
    // 拠点IDから引く
    //--------------------------------
    public S_FIX_IDLE FindByPointBaseID(int _id)
    {
        // Scans every record and returns the first one the enumeration reaches whose PORT_ID
        // equals the given ID, or null when none does. Entries that are not S_FIX_IDLE are
        // skipped.
        foreach (System.Collections.Generic.KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
			S_FIX_IDLE idle = pair.Value as S_FIX_IDLE;
            if (idle == null)
            {
                continue;
            }

            if (idle.PORT_ID == _id)
            {
                return idle;
            }
        }

        return null;
    }
}
