/*
 * Holds the present list built from a server packet, a separate display count, and the number of
 * rewards received in bulk. Init rebuilds the list from the packet's parallel arrays; Add appends
 * and also raises the display count.
 */
using UnityEngine;
using System.Collections.Generic;

// プレゼント情報リスト
public class S_LIST_PRESENT
{
    private List<S_INFO_PRESENT> m_arPresent;     // プレゼントリスト
    /// <summary>
    /// Can differ from Count: Add raises it by one, SetNum overwrites it, and Clear leaves it
    /// unchanged.
    /// </summary>
    private int m_nNum;             // プレゼント件数
    private int m_nBundleRewardCnt;         // まとめて報酬獲得した数

    public S_LIST_PRESENT()
    {
        m_arPresent = new List<S_INFO_PRESENT>();
    }

    // アクセッサ
    public List<S_INFO_PRESENT> PRESENT_ARRAY { get { return m_arPresent; } }
    public int BUNDLE_REWARD_CNT { get { return m_nBundleRewardCnt; } }

    // リストをクリア
    public void Clear()
    {
        m_arPresent.Clear();
    }

    // プレゼントを追加
    public void Add( S_INFO_PRESENT _rInfo )
    {
        m_arPresent.Add( _rInfo );
        m_nNum++;
    }

    // 登録数を返す
    public int Count()
    {
        return m_arPresent.Count;
    }
    // 表示数を返す.
    public int GetNum(){
        return m_nNum;
    }
    public void SetNum(int nNum){
        m_nNum = nNum;
    }

    // ソートした結果を返す
    public static List<S_INFO_PRESENT> GetSortedList( List<S_INFO_PRESENT> _arList )
    {
        // Sorts the list passed in, in place, and returns that same list, so the caller's list is
        // reordered too.
        List<S_INFO_PRESENT> refSortList = _arList;
        refSortList.Sort( S_INFO_PRESENT.CompareDateAsc );

        return refSortList;
    }

    /// <summary>
    /// イニシャライズ
    /// </summary>
    /// <param name="rUTPresent">サーバから渡されたプレゼント情報</param>
    public void Init( S_UT_PRESENT rUTPresent )
    {
        // リストをクリア
        Clear();

        // プレゼント情報をセット
        for( int i = 0; i < rUTPresent.ID.Length; i++ )
        {
            // All packet arrays are parallel and read at index i; the length of ID sets the number
            // of presents.
            S_INFO_PRESENT refPresentInfo = new S_INFO_PRESENT(
                                                rUTPresent.ID[i],               rUTPresent.NUM[i],
                                                ( E_REWARD_TYPE )rUTPresent.TYPE[i],      rUTPresent.DETAIL_ID[i],
                                                ( E_PRESENT_SENDER_KIND )rUTPresent.SENDER_KIND[i], new S_INFO_UID( rUTPresent.SENDER_UID[i] ),
                                                rUTPresent.SEND_DATE[i],        rUTPresent.EXPLAIN_ID[i],
                                                ( E_PRESENT_REASON )rUTPresent.REASON_ID[i],        rUTPresent.DELETE_FALG[i] );
            Add( refPresentInfo );
        }

        // Taken from the packet as is; no other method changes it.
        m_nBundleRewardCnt = rUTPresent.BUNDLE_REWARD_CNT;
    }
}
