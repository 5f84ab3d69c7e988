/*
 * Tracks goods that two kinds of intervention affect in cities, a fashion trend and a drop in
 * reputation, each keyed by city ID. Init rebuilds both dictionaries from the parallel arrays of
 * an S_UT_FASHION. It then sorts each one by end date with CompareFashionDateAsc and reinserts the
 * entries in that sorted order. The getters look up a single city and return either the goods ID
 * or the whole S_FASHION record, with 0 or null when the city has no entry.
 */
using System;
using System.Collections.Generic;

// 都市内物品介入情報
public class S_INFO_FASHION
{
    //--------------------------------------
    // 介入種別
    //--------------------------------------
    public enum E_INTERVENTION_TYPE
    {
        /// <summary>
        /// Stored in each S_FASHION so a record shows which dictionary it came from.
        /// </summary>
        FASHION,    // 流行
        DISREPUTE,  // イメージ低下
    }

    //--------------------------------------
    //   プロパティ
    //--------------------------------------
    // 流行物品リスト
    public Dictionary<int, S_FASHION> FASHION_LIST
    {
        get { return m_arFashion; }
    }
    // 評判悪化物品リスト
    public Dictionary<int, S_FASHION> DISREPUTE_LIST
    {
        get { return m_arDisrepute; }
    }

    //--------------------------------------
    //   メンバー変数
    //--------------------------------------
    private Dictionary<int, S_FASHION>  m_arFashion     = new Dictionary<int, S_FASHION>(); // 流行物品(実際は単発)
    private Dictionary<int, S_FASHION>  m_arDisrepute   = new Dictionary<int, S_FASHION>(); // 評判低下物品(実際は単発)

    public void Init( S_UT_FASHION rFashion )
    {
        // Both dictionaries are emptied first, so repeated Init calls do not collide with earlier
        // keys.
        m_arFashion.Clear();
        m_arDisrepute.Clear();

        //流行物品が存在する
        if ( 0 < rFashion.FASHION_GOODS.Length )
        {
            //物品数だけまわる
            for ( int i = 0; i < rFashion.FASHION_GOODS.Length; i++ )
            {
                // Keyed by city, so a second goods entry for the same city makes Add throw.
                // FASHION_CITY and FASHION_END_DATE are read at each index up to the goods count.
                m_arFashion.Add( (int)rFashion.FASHION_CITY[i],
                                new S_FASHION( E_INTERVENTION_TYPE.FASHION, rFashion.FASHION_GOODS[i], rFashion.FASHION_CITY[i], rFashion.FASHION_END_DATE[i] ) );
            }
        }

        //評判低下物品が存在する
        if ( 0 < rFashion.DISREPUTE_GOODS.Length )
        {
            //物品数だけまわる
            for ( int i = 0; i < rFashion.DISREPUTE_GOODS.Length; i++ )
            {
                // Same keying rules as the fashion loop, applied to the DISREPUTE arrays.
                m_arDisrepute.Add( (int)rFashion.DISREPUTE_CITY[i],
                                new S_FASHION( E_INTERVENTION_TYPE.DISREPUTE, rFashion.DISREPUTE_GOODS[i], rFashion.DISREPUTE_CITY[i], rFashion.DISREPUTE_END_DATE[i] ) );
            }
        }

        //ソートの準備
        //流行物品をソート
        List<KeyValuePair<int, S_FASHION>> sortFashionlist = new List<KeyValuePair<int, S_FASHION>>( m_arFashion );
        sortFashionlist.Sort( CompareFashionDateAsc );

        m_arFashion.Clear();
        foreach ( KeyValuePair<int, S_FASHION> pair in sortFashionlist )
        {
            m_arFashion.Add( pair.Key, pair.Value );
        }

        //評判悪化物品をソート
        List<KeyValuePair<int, S_FASHION>> sortDisreputelist = new List<KeyValuePair<int, S_FASHION>>( m_arDisrepute );
        sortDisreputelist.Sort( CompareFashionDateAsc );

        m_arDisrepute.Clear();
        foreach ( KeyValuePair<int, S_FASHION> pair in sortDisreputelist )
        {
            m_arDisrepute.Add( pair.Key, pair.Value );
        }
    }

    //キーと値のペアから、都市情報をソート（終了日昇順）で比較する    
    static public int CompareFashionDateAsc( KeyValuePair<int, S_FASHION> rA, KeyValuePair<int, S_FASHION> rB )
    {
        DateTime da = DateTime.Now;
        DateTime db = DateTime.Now;

        // If either date fails to parse, the pair compares as equal.
        if ( false == DateTime.TryParse( rA.Value.strEndDate, out da ) ) { return 0; }
        if ( false == DateTime.TryParse( rB.Value.strEndDate, out db ) ) { return 0; }

        double a = TimeSpan.FromTicks( da.Ticks ).TotalSeconds;
        double b = TimeSpan.FromTicks( db.Ticks ).TotalSeconds;

        // Returns the difference in seconds truncated to int. If A ends one day before B the
        // result is -86400, so A sorts first.
        return ( int )( a - b );
    }

    // 都市ID指定で流行物品を取得
    public int GetFashionGood( int nPointID )
    {
        S_FASHION fashion = null;
        // A city with no fashion entry gives 0.
        if ( m_arFashion.TryGetValue( nPointID, out fashion ) )
        {
            return fashion.nGoodsID;
        }

        return 0;
    }

    // 都市ID指定で流行物品情報を取得
    public S_FASHION GetFashionData( int nPointID )
    {
        // A city with no fashion entry gives null.
        S_FASHION fashion = null;
        if ( m_arFashion.TryGetValue( nPointID, out fashion ) )
        {
            return fashion;
        }

        return null;
    }

    // 都市ID指定で評判悪化物品を取得
    public int GetDisreputeGood( int nPointID )
    {
        S_FASHION disrepute = null;
        // A city with no reputation entry gives 0.
        if ( m_arDisrepute.TryGetValue( nPointID, out disrepute ) )
        {
            return disrepute.nGoodsID;
        }

        return 0;
    }
    //都市ID指定で評判悪化物品情報を取得
    public S_FASHION GetDisreputeData( int nPointID )
    {
        S_FASHION disrepute = null;
        // A city with no reputation entry gives null.
        if ( m_arDisrepute.TryGetValue( nPointID, out disrepute ) )
        {
            return disrepute;
        }

        return null;
    }
}

//-------------------------------------------
//　都市内の物品介入情報
//-------------------------------------------
public class S_FASHION
{
    public S_INFO_FASHION.E_INTERVENTION_TYPE   eType;                                      //タイプ( 流行 or 評判悪化 )
    public int                                  nGoodsID;                                  //物品ID

    public int                                  nCityID;                                   //都市ID
    /// <summary>
    /// The end date stays a string and is parsed only when CompareFashionDateAsc runs.
    /// </summary>
    public string                               strEndDate = string.Empty;                 //終了時間

    public S_FASHION( S_INFO_FASHION.E_INTERVENTION_TYPE _type, int _goodID, int _cityID, string _endDate )
    {
        eType = _type;
        nGoodsID = _goodID;
        nCityID = _cityID;
        strEndDate = _endDate;
    }
}
