/*
 * Holds the scout master data. Each S_FIX_SCOUT_MANAGE row is parsed from one comma-separated raw
 * line plus an optional localized line, and S_FIX_ARRAY_SCOUT_MANAGE stores these rows by ID. The
 * pricing, sale and pull-count methods combine table columns with live player state read from
 * MgrGVPlayer (sale state, lottery points, card capacity), so the same row can give different
 * results between calls. S_FIX_SCOUT_MANAGE_GROUP rows pair a SINGLE and a MULTI scout ID under a
 * category and a priority. S_FIX_ARRAY_SCOUT_MANAGE_GROUP filters those groups by category, sorts
 * them by priority, and maps a scout ID back to its group.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class S_FIX_SCOUT_MANAGE : S_FIX_BASE
{
    //===================================================================
    //  オリジナル定義	
    //===================================================================
    protected byte m_nCategory;
    protected ushort m_nBannerCGID;
    /// <summary>
    /// The three recommended card IDs; GetRandID picks one of them with equal odds.
    /// </summary>
    protected ushort m_nRecommend1;
    protected ushort m_nRecommend2;
    protected ushort m_nRecommend3;
    protected byte m_nProbabilityID;
    protected byte m_nTermID;
    protected ushort m_nVariousNum;
    protected byte m_nGetNum;
    protected int m_nGetPoint;
    protected byte m_nChargeID;
    /// <summary>
    /// Option kinds 6 and 7 make IsSpecialCard return true.
    /// </summary>
    protected byte m_nOptionKind;
    protected byte m_nOptionID;
    protected byte m_nItemID;
    protected ushort m_nSalePrice;
    protected byte m_nRetryNum;
    protected bool m_bListBtnFlag;
    //常設スカウトの表示期間とかに使う
    protected DateTime m_dtBegin = DateTime.MinValue;
    protected DateTime m_dtEnd = DateTime.MaxValue;

    protected string m_strName = string.Empty;
    protected string m_strExp = string.Empty;
    //===================================================================
    //  関数定義	
    //===================================================================
    public S_FIX_SCOUT_MANAGE( string _line, string _line_local )
    {
        //生xmlのデータ入力
        if( _line != null )
        {
            // ","[0] is the char ','. The index in each Parse call fixes the column layout: 0 ID,
            // 1 category, 2 banner, 3 and 4 begin and end, 5 to 7 recommended cards, and so on
            // through column 19.
            string[] temp = _line.Split(","[0]);

            m_nID = ParseINT(temp, 0);
            m_nCategory = ParseBYTE(temp, 1);
            m_nBannerCGID = ParseUSHORT(temp, 2);
            m_dtBegin = ParseDATE      (temp, 3);
            m_dtEnd = ParseDATE        (temp, 4);
            m_nRecommend1 = ParseUSHORT(temp, 5);
            m_nRecommend2 = ParseUSHORT(temp, 6);
            m_nRecommend3 = ParseUSHORT(temp, 7);
            m_nProbabilityID = ParseBYTE(temp, 8);
            m_nTermID = ParseBYTE(temp, 9);
            m_nVariousNum = ParseUSHORT(temp, 10);
            m_nGetNum = ParseBYTE(temp, 11);
            m_nGetPoint = ParseINT(temp, 12);
            m_nChargeID = ParseBYTE(temp, 13);
            m_nOptionKind = ParseBYTE(temp, 14);
            m_nOptionID = ParseBYTE(temp, 15);
            m_nItemID = ParseBYTE(temp, 16 );
            m_nSalePrice = ParseUSHORT(temp, 17);
            m_nRetryNum = ParseBYTE(temp, 18);
            // Column 19 is a 0/1 value. Only the exact value 1 sets the list-button flag; any
            // other value leaves it false.
            byte nValue = ParseBYTE(temp, 19);
            if (nValue == 1)
            {
                m_bListBtnFlag = true;
            }


        }
        //ローカライズデータの入力

        if (_line_local != null && _line_local != string.Empty)
        {
            // Column 0 of the localized line is its own ID, which is passed with this row's ID to
            // CheckLocalizeIndex. Columns 1 and 2 hold NAME and EXP, so at least three columns are
            // expected.
            string[] temp = _line_local.Split(","[0]);

            CheckLocalizeIndex(m_nID, int.Parse(temp[0]));

            m_strName = temp[1];
            m_strExp = temp[2];
        }
    }

    //===================================================================
    //   public メソッド	
    public int CATEGORY{	get { return  m_nCategory;}}
    /// <summary>
    /// These accessors widen the stored byte and ushort columns to int and never change state.
    /// </summary>
    public int BANNER_CGID{	get { return  m_nBannerCGID;}}
    public DateTime BEGIN{ get { return m_dtBegin; } }
    public DateTime END{ get { return m_dtEnd; } }
    public int RECOMMEND1{	get { return m_nRecommend1;}}
    public int RECOMMEND2{	get { return m_nRecommend2;}}
    public int RECOMMEND3{	get { return m_nRecommend3;}}
    public int PROBABILITY_ID{get { return m_nProbabilityID;}}
    public int TERM_ID{	get { return  m_nTermID;}}
    public int VARIOUS_NUM{	get { return  m_nVariousNum;}}
    public int GET_NUM { get { return m_nGetNum; } }
    public int GET_POINT { get { return m_nGetPoint; } }
    public int CHARGE_ID{get { return m_nChargeID;}}
    public int OPTION_KIND{ get { return m_nOptionKind; } }
    public int OPTION_ID{ get { return m_nOptionID; } }
    public int ITEM_ID { get { return m_nItemID; } }
    public int SALE_PRICE{get { return m_nSalePrice;}}
    public int RETRY_NUM{get { return m_nRetryNum;}}
    public bool LIST_BTN_FLAG { get { return m_bListBtnFlag; } }

    //ローカライズデータ
    public string NAME { get { return m_strName; } }
    public string EXP { get { return m_strExp; } }


    /// 
    /// ピックアップスカウトで選出カードをランダムに取得する
    /// 
    public int GetRandID()
    {
        // The int overload of Random.Range excludes its upper bound, so nRand is 1, 2 or 3 with
        // equal odds and each case below can be reached.
        int nRand = UnityEngine.Random.Range( 1, 4 );

        switch(nRand)
        {
            case 1:
                return m_nRecommend1;
            case 2:
                return m_nRecommend2;
            case 3:
                return m_nRecommend3;
        }
        return 0;
    }
    /// 
    /// 初回無料判定
    /// 
    public bool IsFree()
    {
        // Only the scout with ID 1 counts as free. GetPrice and GetNum use this to keep that scout
        // out of point-based pricing.
        if( m_nID == 1 )
        {
            return true;
        }
        return false;
    }
    /// 
    /// セール中判定
    /// 
    public bool IsSale()
    {
        // True only when the payment state flags this scout and at least one sale price is
        // nonzero: either the table SALE_PRICE or the payment-side price.
        if( MgrGVPlayer.PAYMENT.IsScoutSale(ID))
        {
            if (SALE_PRICE != 0 ||
                MgrGVPlayer.PAYMENT.GetScoutSalePrice(ID) != 0)
            {
                return true; 
            }
        }
        return false;
    }
    /// 
    /// セール中で割引判定
    /// 
    public bool IsDiscountSale()
    {
        // Unlike IsSale, this ignores the table SALE_PRICE, so only a nonzero price from the
        // payment state makes it true.
        if (MgrGVPlayer.PAYMENT.IsScoutSale(ID))
        {
            if (MgrGVPlayer.PAYMENT.GetScoutSalePrice(ID) != 0)
            {
                return true;
            }
        }
        return false;
    }
    /// 
    /// 提供価格
    /// 
    public int GetPrice()
    {
        // Paid OFFICER scouts are priced per card pulled and skip the sale checks below. Example:
        // VARIOUS_NUM 500 and GET_NUM 10 give 50 per card; if GetNum() (default bMin true) yields
        // 7, the price is 350.
        if( m_nCategory == (int)E_LOTTERY_CATEGORY.OFFICER &&  IsFree() == false)
        {//通常スカウトの場合は変動する
            int nPerAmount = VARIOUS_NUM / GET_NUM;
            return GetNum() * nPerAmount;             
        }
        // A sale price from the payment state takes precedence over the table SALE_PRICE. With no
        // sale, or neither sale price set, the full VARIOUS_NUM is charged.
        if(MgrGVPlayer.PAYMENT.IsScoutSale(ID))
        {
            if (MgrGVPlayer.PAYMENT.GetScoutSalePrice(ID) != 0)
            {
                return MgrGVPlayer.PAYMENT.GetScoutSalePrice(ID);
            }
            if (SALE_PRICE != 0)
            {
                return SALE_PRICE;
            }
        }
        return VARIOUS_NUM;
    }

    /// <summary>
    /// 条件によって引ける枚数を取得する
    /// 無料の場合もパターンあり
    /// </summary>
    /// <returns></returns>
    public  int GetNum( bool bMin =true)
    {
        // For paid OFFICER scouts, the count is how many cards the lottery points can buy, capped
        // by GET_NUM and then by free card slots. Every other scout returns the fixed column
        // m_nGetNum.
        if (m_nCategory == (int)E_LOTTERY_CATEGORY.OFFICER && IsFree() == false)
        {//通常スカウトの場合は変動する
            if (MgrGVPlayer.STATUS.LOTTERY_POINT == 0)
            {
                //ポイント0の場合は 引数で返り値を変える
                return bMin ? 1 : 0; 
            }

            int nPerAmount = VARIOUS_NUM / GET_NUM;
            // Example: 380 points at 50 per card buys 7, because integer division drops the
            // remaining 30. With GET_NUM 10, the cap below leaves the count at 7.
            int nRet = MgrGVPlayer.STATUS.LOTTERY_POINT / nPerAmount;
            if (nRet > GET_NUM)
            {
                nRet = GET_NUM;
            }

            //持てるカード枚数によって引けなくなるカード数なので判定する

            //持てる枚数
            int nHaveCardNum = MgrGVPlayer.STATUS.CARD_MAX - MgrGVPlayer.CARD_LIST.GetNum();

            // Example: CARD_MAX 100 with 98 cards already held leaves 2 slots, so a count of 7
            // drops to 2.
            if(nRet > nHaveCardNum)
            {
                nRet = nHaveCardNum;
            }

            // With bMin true, a count that the limits bring to zero is raised to 1, the same as
            // the zero-point case above. With bMin false, it stays 0.
            if (nRet == 0 && bMin)
            {
                nRet = 1;
            }

            return nRet;
        }
        return m_nGetNum;
    }

    /// 
    /// スペシャル判定
    /// 
    public bool IsSpecialCard()
    {
        // Kind 7 is also the only option kind for which S_FIX_ARRAY_SCOUT_SPECIAL adds its group-0
        // entries (IsIncludeNoize).
        switch (m_nOptionKind)
        {
        case 6:
        case 7:
            return true;
        }
        return false;
    }

}

/// <summary>
/// Looks up scout rows by ID in the inherited m_htData.
/// </summary>
public class S_FIX_ARRAY_SCOUT_MANAGE : S_FIX_ARRAY_BASE
{
    //===================================================================
    //  関数定義	
    //===================================================================
    //---------------------------------------
    //生成
    public S_FIX_ARRAY_SCOUT_MANAGE():base() {}

    //---------------------------------------
    //IDから検索
    public S_FIX_SCOUT_MANAGE FindByID(int _id)
    {
        // Returns null for an unknown ID instead of throwing. The as-cast also gives null if the
        // stored row is of another type.
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_SCOUT_MANAGE;
    }

    //---------------------------------------

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        // Row factory override: builds one scout row from a raw line and its localized line.
        return (new S_FIX_SCOUT_MANAGE(_line, _line_local));
    }
}

/// <summary>
/// Ties a SINGLE and a MULTI scout ID together under a category and a priority. This row has no
/// localized text, so _line_local is ignored.
/// </summary>
public class S_FIX_SCOUT_MANAGE_GROUP : S_FIX_BASE
{
    private byte m_nCategory;
    private byte m_nPriority;
    private ushort m_nSingleID;
    private ushort m_nMultiID;

    //===================================================================
    //  関数定義	
    //===================================================================
    public S_FIX_SCOUT_MANAGE_GROUP( string _line, string _line_local )
    {
        //生xmlのデータ入力
        if( _line != null )
        {
            string[] temp = _line.Split(","[0]);

            // Columns: 0 ID, 1 category, 2 priority, 3 SINGLE scout ID, 4 MULTI scout ID.
            m_nID = ParseINT(temp,0);
            m_nCategory = ParseBYTE(temp, 1);
            m_nPriority = ParseBYTE(temp, 2);
            m_nSingleID = ParseUSHORT(temp, 3);
            m_nMultiID = ParseUSHORT(temp, 4);
        }
    }

    //===================================================================
    //   public メソッド	
    public byte CATEGORY { get { return m_nCategory; } }
    public byte PRIORITY { get { return m_nPriority; } }
    public ushort SINGLE { get { return m_nSingleID; } }
    public ushort MULTI { get { return m_nMultiID; } }
}

public class S_FIX_ARRAY_SCOUT_MANAGE_GROUP : S_FIX_ARRAY_BASE
{
    //===================================================================
    //  関数定義	
    //===================================================================
    //---------------------------------------
    //生成
    public S_FIX_ARRAY_SCOUT_MANAGE_GROUP():base() {}

    //---------------------------------------
    //IDから検索
    public S_FIX_SCOUT_MANAGE_GROUP FindByID(int _id)
    {
        if (!m_htData.ContainsKey(_id))
        {
            return null;
        }
        return m_htData[_id] as S_FIX_SCOUT_MANAGE_GROUP;
    }

    //---------------------------------------

    protected override S_FIX_BASE CreateData(string _line, string _line_local)
    {
        return (new S_FIX_SCOUT_MANAGE_GROUP(_line, _line_local));
    }

    /// 
    /// カテゴリーで検索
    /// 
    public List<S_FIX_BASE> GetCategoryList( E_LOTTERY_CATEGORY _eCategory)
    {
        // Returns the matching groups, typed as base rows, in the dictionary's enumeration order.
        // GetSortedCategoryList gives them in priority order.
        List<S_FIX_BASE> arList = new List<S_FIX_BASE>();

        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SCOUT_MANAGE_GROUP fixData = pair.Value as S_FIX_SCOUT_MANAGE_GROUP;

            if (fixData.CATEGORY != (int)_eCategory)
            {
                continue;
            }

            //表示する
            arList.Add(fixData);
        }
        return arList;
    }

    //===================================================================
    /// 
    /// カテゴリーで検索で格納された各スカウトのポインタリストを取得
    /// 
    public List<S_FIX_SCOUT_MANAGE_GROUP> GetSortedCategoryList( E_LOTTERY_CATEGORY _eCategory, [Optional, DefaultParameterValue(E_SORT.PRIORITY_DSC)] E_SORT eSort)
    {
        List<S_FIX_SCOUT_MANAGE_GROUP> arList = new List<S_FIX_SCOUT_MANAGE_GROUP>();

        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SCOUT_MANAGE_GROUP fixData = pair.Value as S_FIX_SCOUT_MANAGE_GROUP;

            if (fixData.CATEGORY != (int)_eCategory)
            {
                continue;
            }

            //表示する
            arList.Add(fixData);
        }

        // The parameter attributes make PRIORITY_DSC the value used when a caller omits eSort.
        switch (eSort)
        {
            case S_FIX_ARRAY_SCOUT_MANAGE_GROUP.E_SORT.PRIORITY_ASC:
                arList.Sort(ComparePriorityAsc);
                break;
            case S_FIX_ARRAY_SCOUT_MANAGE_GROUP.E_SORT.PRIORITY_DSC:
                arList.Sort(ComparePriorityDsc);
                break;
        }
   
        return arList;
    }

    //===================================================================
    /// 
    /// ソートメソッド
    /// 
    public static int CompareIDDsc(S_FIX_SCOUT_MANAGE_GROUP rA, S_FIX_SCOUT_MANAGE_GROUP rB)
    {
        // Tie-break on descending ID: for IDs 10 and 12 this returns 2, so the row with ID 12
        // sorts first.
        return rB.ID - rA.ID;
    }

    public static int ComparePriorityAsc(S_FIX_SCOUT_MANAGE_GROUP rA, S_FIX_SCOUT_MANAGE_GROUP rB)
    {
        int nA = rA.PRIORITY;
        int nB = rB.PRIORITY;

        if(nA != nB)
        {
            // Priorities are bytes (0 to 255), so the difference cannot overflow. Priorities 3 and
            // 5 give -2, which puts 3 first.
            return nA - nB;
        }
        return CompareIDDsc(rA, rB);
    }

    public static int ComparePriorityDsc(S_FIX_SCOUT_MANAGE_GROUP rA, S_FIX_SCOUT_MANAGE_GROUP rB)
    {
        int nA = rA.PRIORITY;
        int nB = rB.PRIORITY;

        if (nA != nB)
        {
            // The operands are reversed, so priorities 3 and 5 give 2, which puts 5 first. Equal
            // priorities fall back to descending ID in both sort orders.
            return nB - nA;
        }
        return CompareIDDsc(rA, rB);
    }

    public static List<S_FIX_SCOUT_MANAGE_GROUP> OrderBy(List<S_FIX_SCOUT_MANAGE_GROUP> arList,
                                                        E_SORT eSort)
    {
        // Sorts a copy, so the caller's list keeps its own order.
        List<S_FIX_SCOUT_MANAGE_GROUP> arRetList = new List<S_FIX_SCOUT_MANAGE_GROUP>(arList);
        switch (eSort)
        {
            case S_FIX_ARRAY_SCOUT_MANAGE_GROUP.E_SORT.PRIORITY_ASC:
                arRetList.Sort(ComparePriorityAsc);
                break;
            case S_FIX_ARRAY_SCOUT_MANAGE_GROUP.E_SORT.PRIORITY_DSC:
                arRetList.Sort(ComparePriorityDsc);
                break;
        }
        return arRetList;
    }
    //===================================================================
    /// 
    /// スカウトIDからグループIDを探す
    /// 
    /// <param name="nScoutID"></param>
    /// <returns></returns>
    public int GetGroupIDFromScoutID( int nScoutID )
    {
        // Linear scan that returns the first group whose SINGLE or MULTI matches. If several
        // groups match, enumeration order decides which one wins; if none match, it returns 0.
        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SCOUT_MANAGE_GROUP fixData = pair.Value as S_FIX_SCOUT_MANAGE_GROUP;

            if( fixData.MULTI == nScoutID || fixData.SINGLE == nScoutID)
            {
                return fixData.ID;
            }
        }
        return 0;
    }
    //===================================================================
    /// 
    /// マルチIDの判定
    /// 
    public bool IsMultiScoutID(int nScoutID)
    {
        // Only the MULTI slot is checked, so an ID that appears only as a SINGLE returns false.
        foreach (KeyValuePair<int, S_FIX_BASE> pair in m_htData)
        {
            S_FIX_SCOUT_MANAGE_GROUP fixData = pair.Value as S_FIX_SCOUT_MANAGE_GROUP;

            if (fixData.MULTI == nScoutID )
            {
                return true;
            }
        }
        return false;
    }
    //===================================================================
    public enum E_SORT
    {
        PRIORITY_ASC,
        PRIORITY_DSC,
    };
}
