// ------------------------------------------------------
// 料理イベント情報
// ------------------------------------------------------
public class S_INFO_EVENT_CATE
{
    protected int m_nRecipeID = 0; // 製作中料理ID
    protected string m_strBeginTime = string.Empty; // 料理開始時間(GMT)
    protected int m_nProcess = 0; // 料理進行度
    protected int m_nCookingRecipeID = 0; // あらかじめ決まっていた料理ID
    /// <summary>
    /// Null before Init and after Clear. Init stores whatever array rUtCateInfo.SAUCE_COUNT
    /// returns, and SAUCE_COUNT hands out that same reference, so a caller writing to its elements
    /// changes this record too.
    /// </summary>
    protected int[] m_arSauceCount = null; // 投入ソース数
    protected int m_nSpeedupCnt = 0; // 時短回数
    protected int m_nSpeedupItemUsed = 0; // 時短アイテム使用数
    protected byte m_nFinishFlag = 0; // 料理終了フラグ
    protected byte m_nCompleteFlag = 0; // 料理コンプリートフラグ

    public int RECIPE_ID{ get { return m_nRecipeID; } } // 製作中料理ID
    public string BEGIN_TIME{ get { return m_strBeginTime; } } // 料理開始時間(GMT)
    public int PROCESS{ get { return m_nProcess; } } // 料理進行度
    public int COOKING_RECIPE_ID{ get { return m_nCookingRecipeID; } } // あらかじめ決まっていた料理ID
    public int[] SAUCE_COUNT { get { return m_arSauceCount; } } // 投入ソース数
    public int SPEED_UP_CNT { get { return m_nSpeedupCnt; } } // 時短回数
    public int SPEED_UP_ITEM_USED { get { return m_nSpeedupItemUsed; } } // 時短アイテム使用数
    public byte FINISH_FLAG { get { return m_nFinishFlag; } } // 料理終了フラグ
    public byte COMPLETE_FLAG { get { return m_nCompleteFlag; } } // 料理コンプリートフラグ

    // 初期化
    public void Init(S_UT_CATE_INFO rUtCateInfo)
    {
        // Clear resets every field first, then each field is assigned from rUtCateInfo, so no
        // value from an earlier cooking session is kept.
        Clear();

        // 製作中料理ID
        m_nRecipeID = rUtCateInfo.RECIPE_ID;
        // 料理開始時間
        m_strBeginTime = rUtCateInfo.COOKING_BEGIN_TIME;

        // 料理進行度
        m_nProcess = rUtCateInfo.EVO_PROCESS;
        // あらかじめ決まっていた料理ID
        m_nCookingRecipeID = rUtCateInfo.COOKING_RECIPE_ID;
        // 投入ソース数
        m_arSauceCount = rUtCateInfo.SAUCE_COUNT;
        // 時短回数
        m_nSpeedupCnt = rUtCateInfo.SPEED_UP_CNT;
        // 時短アイテム使用数
        m_nSpeedupItemUsed = rUtCateInfo.SPEED_UP_ITEM_USED;
        // 料理終了フラグ
        m_nFinishFlag = rUtCateInfo.FINISH_FLAG;
        // 料理コンプリートフラグ
        m_nCompleteFlag = rUtCateInfo.COMPLETE_FLAG;
    }

    // 初期化
    public void Clear()
    {
        // Same defaults as the field initializers, so a cleared instance matches a freshly
        // constructed one; Init relies on this reset before copying.
        m_nRecipeID = 0;
        m_strBeginTime = string.Empty;

        m_nProcess = 0;
        m_nCookingRecipeID = 0;
        m_arSauceCount = null;
        m_nSpeedupCnt = 0;
        m_nSpeedupItemUsed = 0;
        m_nFinishFlag = 0;
        m_nCompleteFlag = 0;
   }

    // ---------------------------------------------------------
    // 投入ソース数
    // ---------------------------------------------------------
    public int GetSauceNum(int nIndex)
    {
        // nIndex is zero-based into the array stored by Init: with a three-entry array only 0 to 2
        // are valid, any other index throws IndexOutOfRangeException, and calling before Init or
        // after Clear throws NullReferenceException because the array is null.
        return SAUCE_COUNT[nIndex];
    }
}

// ------------------------------------------------------
// 料理イベント履歴 
// ------------------------------------------------------
public class S_INFO_EVENT_CATE_HISTORY
{
    protected int m_nHistoryID = 0; // 料理ロ履歴ID
    protected int m_nRecipeID = 0; // 料理ID
    protected int m_nCatePoint = 0; // 料理ポイント
    protected int m_nTimeCost = 0; // 料理完成時間
    protected string m_strFinishTime = string.Empty; // 料理完成時間(GMT)
    /// <summary>
    /// The four sauce counts are separate fields rather than an array; GetSauceUsed maps slots 1 to
    /// 4 onto them.
    /// </summary>
    protected int m_nSauce1Used = 0; // 料理注文時ソースを使用数
    protected int m_nSauce2Used = 0; // 料理注文時ソースを使用数
    protected int m_nSauce3Used = 0; // 料理注文時ソースを使用数
    protected int m_nSauce4Used = 0; // 料理注文時ソースを使用数
    protected int m_nSpeedupCnt = 0; // 時短回数

    public int HISTORY_ID { get { return m_nHistoryID; } } // 料理ロ履歴ID
    public int RECIPE_ID { get { return m_nRecipeID; } } // 料理ID
    public int CATE_POINT { get { return m_nCatePoint; } } // 料理ポイント
    public int TIME_COST { get { return m_nTimeCost; } } // 料理完成時間
    public string FINISH_TIME { get { return m_strFinishTime; } } // 料理完成時間(GMT)
    public int SAUCE1_USED { get { return m_nSauce1Used; } } // 料理注文時ソースを使用数
    public int SAUCE2_USED { get { return m_nSauce2Used; } } // 料理注文時ソースを使用数
    public int SAUCE3_USED { get { return m_nSauce3Used; } } // 料理注文時ソースを使用数
    public int SAUCE4_USED { get { return m_nSauce4Used; } } // 料理注文時ソースを使用数
    public int SPEED_UP_CNT { get { return m_nSpeedupCnt; } } // 時短回数

    // 初期化
    public void Init(int nHistoryID, int nRecipeID, int nCatePoint, int nTimeCost, string strFinishTime, int nSauce1Used, int nSauce2Used, int nSauce3Used, int nSauce4Used, int nSpeedupCnt)
    {
        // Clears first, then sets all ten fields from the arguments; strFinishTime is stored as
        // given, so a null argument replaces the empty-string default.
        Clear();

        m_nHistoryID = nHistoryID;
        m_nRecipeID = nRecipeID;
        m_nCatePoint = nCatePoint;
        m_nTimeCost = nTimeCost;
        m_strFinishTime = strFinishTime;
        m_nSauce1Used = nSauce1Used;
        m_nSauce2Used = nSauce2Used;
        m_nSauce3Used = nSauce3Used;
        m_nSauce4Used = nSauce4Used;
        m_nSpeedupCnt = nSpeedupCnt;
    }

    // 初期化
    public void Clear()
    {
        m_nHistoryID = 0;
        m_nRecipeID = 0;
        m_nCatePoint = 0;
        m_nTimeCost = 0;
        m_strFinishTime = string.Empty;
        m_nSauce1Used = 0;
        m_nSauce2Used = 0;
        m_nSauce3Used = 0;
        m_nSauce4Used = 0;
        m_nSpeedupCnt = 0;
    }

    // ---------------------------------------------------------
    // ソース使用数
    // ---------------------------------------------------------
    public int GetSauceUsed(int nIndex)
    {
        // Unlike GetSauceNum on the cooking record, nIndex here is one-based: 1 returns
        // m_nSauce1Used and 4 returns m_nSauce4Used, while 0, 5 or any other value falls through
        // to 0 instead of throwing, so an unknown slot and a zero count look the same to the
        // caller.
        switch(nIndex)
        {
            case 1: return m_nSauce1Used;
            case 2: return m_nSauce2Used;
            case 3: return m_nSauce3Used;
            case 4: return m_nSauce4Used;
        }

        return 0;
    }
}
