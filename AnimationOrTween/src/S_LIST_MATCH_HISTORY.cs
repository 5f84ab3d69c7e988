/*
 * Converts a match history packet of parallel arrays into a list of history entries. Rows whose
 * target ID is zero are skipped. Init replaces the list contents, and Count reports how many
 * entries were kept.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// プレイヤーが行なった戦闘の戦績情報.
/// </summary>
public class S_LIST_MATCH_HISTORY
{
    private List<S_INFO_MATCH_HISTORY> m_arMatchHistory;

    public S_LIST_MATCH_HISTORY()
    {
        m_arMatchHistory = new List<S_INFO_MATCH_HISTORY>();
    }

    //======================================================================================
    // アクセッサ
    //======================================================================================
    public List<S_INFO_MATCH_HISTORY> MATCH_HISTORY_ARRAY { get { return m_arMatchHistory; } }

    //======================================================================================
    // メソッド
    //======================================================================================
    /// <summary>
    /// 初期化.
    /// </summary>
    /// <param name="rUTMatchHistory"></param>
    public void Init(S_UT_MATCH_HISTORY rUTMatchHistory)
    {
        // A null packet logs an error and returns before Clear, so the existing history stays as
        // it was.
        if (rUTMatchHistory == null)
        {
            Debug.LogError("Input Data is null.");
            return;
        }

        Clear();

        // The length of TARGET_ID sets the row count; every other array is read at the same row
        // index.
        for (int nRow = 0; nRow < rUTMatchHistory.TARGET_ID.Length; nRow++)
        {
            // Rows with target ID 0 are skipped. Example: TARGET_ID {4,0,9} gives two entries.
            if (rUTMatchHistory.TARGET_ID[nRow] != 0)
            {
                S_INFO_MATCH_HISTORY rInfo = new S_INFO_MATCH_HISTORY(
                    rUTMatchHistory.ATTACK[nRow],
                    rUTMatchHistory.TARGET_ID[nRow],
                    rUTMatchHistory.TARGET_RATE[nRow],
                    rUTMatchHistory.LEVEL[nRow],
                    rUTMatchHistory.NAME[nRow],
                    rUTMatchHistory.DATE[nRow],
                    rUTMatchHistory.RESULT[nRow]
                    );

                Add(rInfo);
            }
        }
    }

    /// <summary>
    /// クリア.
    /// </summary>
    public void Clear()
    {
        m_arMatchHistory.Clear();
    }

    /// <summary>
    /// 要素追加.
    /// </summary>
    /// <param name="rItem">対戦履歴情報</param>
    public void Add(S_INFO_MATCH_HISTORY rItem)
    {
        m_arMatchHistory.Add(rItem);
    }

    /// <summary>
    /// 履歴数取得.
    /// </summary>
    public int Count()
    {
        // Returns 0 instead of throwing if the list reference is null.
        if (null != m_arMatchHistory)
        {
            return m_arMatchHistory.Count;
        }
        return 0;
    }

}
