/*
 * Keeps the list of reward data IDs from an S_UT_EVENT_REWARD and a cursor for stepping through
 * them one at a time for display. Init refills the list and resets the cursor, SetNextIndex
 * advances it, and GetRewardIDByIndex reads the entry under it.
 */
using UnityEngine;
using System.Collections.Generic;

//-------------------------------------------------------
// イベント報酬
//-------------------------------------------------------
public class S_INFO_EVENT_REWARD
{
    //------------------------------------------
    // メンバー変数
    //------------------------------------------
    private List<int>       m_arDefeatFixID     = new List<int>();  // 報酬として受け取れるデータid
    private int             m_nDispIndex        = 0;                // 表示中のID配列のインデックス

    //------------------------------------------
    // プロパティ
    //------------------------------------------
    public List<int> DEFEAT_FIX_ARRAY
    {
        get { return m_arDefeatFixID; }
    }
    public int INDEX
    {
        get { return m_nDispIndex; }
    }

    //------------------------------------------
    // その他
    //------------------------------------------
    /// <summary>報酬リスト生成</summary>
    public void Init( S_UT_EVENT_REWARD rUtEventReward )
    {
        Clear();
        m_nDispIndex    = 0;

        for ( int i = 0, length = rUtEventReward.DEFEAT.Length; i < length; i++ )
        {
            // Each DEFEAT element is cast to int on the way in.
            m_arDefeatFixID.Add( (int)rUtEventReward.DEFEAT[i] );
        }
    }
    // 報酬のリストが存在するか判定
    public bool IsExist()
    {
        if ( 0 < m_arDefeatFixID.Count )
        {
            return true;
        }
        return false;
    }

    //報酬受け取りできる有効ID配列をクリア
    public void Clear()
    {
        // Only the list is emptied. The display index keeps its value, so Init resets it
        // separately.
        m_arDefeatFixID.Clear();
    }

    //報酬受け取り状況表示カウンター
    public void SetNextIndex()
    {
        // There is no upper bound. Once past the last entry, GetRewardIDByIndex returns 0.
        m_nDispIndex++;
    }

    //表示中の報酬IDの取得
    public int GetRewardIDByIndex()
    {
        // With 3 entries, index 2 returns the last ID and index 3 returns 0.
        if ( 0 <= m_nDispIndex && m_arDefeatFixID.Count > m_nDispIndex )
        {
            return m_arDefeatFixID[m_nDispIndex];
        }

        return 0;
    }
}
