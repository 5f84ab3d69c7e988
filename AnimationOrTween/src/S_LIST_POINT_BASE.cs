/*
 * Keeps at most one extended info entry per point base. Point IDs are turned into base IDs through
 * the fixed point data, and an Add for a base that is already listed replaces the old entry.
 * IsSaleTradeGoods takes the fleet's current point, works out the city level, picks which
 * specialty slots to check, and looks for the trade goods ID among them.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 拡張拠点情報.
/// </summary>
public class S_LIST_POINT_BASE
{
    private List<S_INFO_POINT_BASE> m_arPoint;

    //------------------------------
    // 基本メソッド
    //------------------------------

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public S_LIST_POINT_BASE()
    {
        m_arPoint = new List<S_INFO_POINT_BASE>();
    }

    //------------------------------
    // アクセサ
    //------------------------------
    /// <summary> 拡張拠点情報リスト </summary>   
    public List<S_INFO_POINT_BASE>  POINT_BASE_ARRAY                { get { return m_arPoint; } }           

    //------------------------------
    // 一般メソッド
    //------------------------------

    /// <summary>
    /// リストを空に.
    /// </summary>
    public void Clear()
    {
        m_arPoint.Clear();
    }

    /// <summary>
    /// リストの項目を追加する.
    /// </summary>
    /// <param name="rData">追加する情報</param>
    /// <param name="nPointID">PointのID</param>
    public void Add( S_UT_POINT_BASE rData, int nPointID )
    {
        // An unknown point ID means nothing is added.
        S_FIX_POINT rDataPoint = MgrGVFix.FindDataPoint( nPointID );
        if( rDataPoint == null ) return;

        // すでに同じPointBaseIDが存在するかをチェック.
        S_INFO_POINT_BASE rInfo = FindFromPoint( nPointID );

        // PointBaseの情報を作成する.
        S_INFO_POINT_BASE rInfoPointBase = new S_INFO_POINT_BASE( rData, rDataPoint.POINT_BASE_ID );

        // 該当がなければそのまま追加、あればリストから削除して追加する.
        if( rInfo == null )
        {
            m_arPoint.Add( rInfoPointBase );
        }
        else
        {
            // The replacement is added at the end, so the entry moves to the back of the list.
            m_arPoint.Remove( rInfo );
            m_arPoint.Add( rInfoPointBase );
        }
    }

    /// <summary>
    /// 指定のPointBaseIDを含む、リスト要素を返す.
    /// </summary>
    /// <param name="nBaseID">検索するPointBaseのID</param>
    /// <returns>見つかったリスト要素 or null</returns>
    public S_INFO_POINT_BASE FindFromBase( int nBaseID )
    {
        // Returns the first entry whose POINT_ID equals the base ID, or null.
        return m_arPoint.Find( delegate( S_INFO_POINT_BASE k ) { return k.POINT_ID == nBaseID; } );
    }

    /// <summary>
    /// 指定のPointIDを含む、リスト要素を返す.
    /// </summary>
    /// <param name="nPointID">検索するPointのID</param>
    /// <returns>見つかったリスト要素 or null</returns>
    public S_INFO_POINT_BASE FindFromPoint( int nPointID )
    {
        // Turns the point ID into its base ID; returns null when the point is not in the fixed
        // data.
        S_FIX_POINT rDataPoint = MgrGVFix.FindDataPoint( nPointID );
        if( rDataPoint == null ) return null;

        return FindFromBase( rDataPoint.POINT_BASE_ID );
    }

    /// <summary>
    /// 指定したPointBaseの開発Lv取得.
    /// </summary>
    /// <param name="nPointBaseID"></param>
    /// <returns>開発Lv</returns>
    public int GetDevLevel( int nPointBaseID )
    {

        S_INFO_POINT_BASE rInfo = FindFromBase( nPointBaseID );

        
        // No entry for the base means an error is logged and level 1 is returned instead of
        // failing.
        if( rInfo == null )
        {
            Debug.LogError( "Not Found Point Base Info:" + nPointBaseID );
            return 1;   // 開発Lvが掲載されていない(交易拠点等)は1を返却.
        }

        return rInfo.GetDevLevel();
    }

    /// <summary>
    /// 移動先のPointで指定の交易品を売却できるかどうか判定する.
    /// </summary>
    /// <param name="nTradeID">交易品ID</param>
    /// <returns>result</returns>
    public bool IsSaleTradeGoods( int nTradeID )
    {
        // Checks the fleet's current point, not a point passed by the caller.
        int             nPointID        = MgrGVPlayer.FLEET.POINT_ID;
        S_FIX_POINT     rDataPoint      = MgrGVFix.FindDataPoint( nPointID );

        if( rDataPoint == null ) return false;

        // 都市Lvを取得する(開発されている都市の場合、LvをPointから取得する)
        S_INFO_POINT_BASE refPointBase  = FindFromPoint( nPointID );
        int               nLv           = 0;
        // The level from the stored entry wins. When there is no entry or its CITY_LV is 0, the
        // fixed LEVEL is used. Example: no entry and LEVEL 3 give nLv 3.
        if( refPointBase != null )
        {
            nLv = refPointBase.CITY_LV;
        }
        if( nLv == 0 )
        {
            nLv = rDataPoint.LEVEL;
        }


        List<int>       arIndex         = new List<int>();

        // 一番小さい都市Lv以上の開発スロットを参照する.
        if( rDataPoint.SPECIALITY_LEVEL[(int)E_POINT_DEV_SLOT.FIRST] >= nLv
        &&  rDataPoint.SPECIALITY_ID[(int)E_POINT_DEV_SLOT.FIRST] > 0 )
        {
            arIndex.Add( (int)E_POINT_DEV_SLOT.FIRST );
        }
        else
        {
            arIndex.Add( 0 );
        }

        // 都市Lvが同じだったら、2番目以降の開発スロットチェック.
        if( rDataPoint.SPECIALITY_LEVEL[(int)E_POINT_DEV_SLOT.SECOND] == nLv )
        {
            arIndex.Add( (int)E_POINT_DEV_SLOT.SECOND );
        }
        arIndex.Add( (int)E_POINT_DEV_SLOT.THIRD );
        arIndex.Add( (int)E_POINT_DEV_SLOT.FORTH );
        arIndex.Add( (int)E_POINT_DEV_SLOT.FIFTH );

        for( int i = 0; i < arIndex.Count; i++ )
        {
            // SPECIALITY_ID is indexed up to FIFTH (5), so it needs at least six elements.
            if( rDataPoint.SPECIALITY_ID[arIndex[i]] == nTradeID )
            {
                return true;    // 交易品目を買い取る場所に一致.
            }
        }
        return false;           // 交易品目いずれかに一致せず.
    }

    /// <summary>
    /// 開発スロットの番号（S_FIX_POINT.SPECIALITY_ID/LEVEL の添字、0は基本特産品）
    /// </summary>
    public enum E_POINT_DEV_SLOT
    {
        /// <summary>
        /// Starting at 1 leaves index 0 for the basic specialty in the fixed point arrays.
        /// </summary>
        FIRST = 1,
        SECOND,
        THIRD,
        FORTH,
        FIFTH,
    }
}
