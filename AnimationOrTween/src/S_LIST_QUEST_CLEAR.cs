/*
 * Maps each cleared quest ID to its clear-time string. Init replaces the whole map, and the
 * AddClearQuest overloads insert or overwrite entries. Every one of these calls ends by telling
 * the quest guide list to update its status, passing true from Init and false from the adds.
 */
using System.Collections.Generic;

/// <summary>
/// クエストクリアリスト.
/// </summary>
public class S_LIST_QUEST_CLEAR
{
    private Dictionary<int, string> m_htQuestClear;

    //----------------------------
    // 基本メソッド.
    //----------------------------
    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public S_LIST_QUEST_CLEAR()
    {
        m_htQuestClear = new Dictionary<int, string>();
    }

    //----------------------------
    // アクセサ
    //----------------------------
    /// <summary> クエストクリアデータ配列 </summary>   
    public Dictionary<int, string> QUEST_CLEAR_ARRAY { get { return m_htQuestClear; } }


    /// <summary>
    /// 初期化.
    /// </summary>
    /// <param name="arClearedQuest">クリア済のクエスト配列</param>
    public void Init( int[] arClearedQuest, string[] arClearedTime )
    {
        m_htQuestClear.Clear();

        // A null ID array leaves the map empty, and the guide list update still runs.
        if( arClearedQuest != null )
        {
            for ( int i = 0; i < arClearedQuest.Length; i++ ) 
            {
                int nID = arClearedQuest[i];

                // When there is no time for an ID because arClearedTime is null or too short, a
                // fixed default string is stored. A repeated ID keeps its last time.
                if(  arClearedTime != null && i < arClearedTime.Length )
                {
                    // クリア時間情報が取得できた場合.
                    m_htQuestClear[nID] = arClearedTime[i];
                } else {
                    // クリア時間情報が取得できなかった場合.
                    m_htQuestClear[nID] = "1970-01-01 00:00:00";
                }
            }
        }

        // クリアしたクエストが更新されたので、状態の更新を行う
        MgrGVPlayer.QUEST_GUIDE_LIST.UpdateStatus( true );
    }

    /// <summary>
    /// クエストのクリア判定.
    /// </summary>
    /// <param name="nQuestID"> クエストID </param>
    /// <returns>判定結果</returns>
	public bool IsQuestClear( int nQuestID )
	{
        // Only checks whether the ID is present; the stored time is ignored.
        return m_htQuestClear.ContainsKey( nQuestID );
	}

    public string GetQuestClearTime( int nQuestID )
    {
        if( !m_htQuestClear.ContainsKey( nQuestID ) )
        {
            // Gives back the same default string that Init stores for a missing time.
            return "1970-01-01 00:00:00";
        }
        return m_htQuestClear[nQuestID];
    }

    /// <summary>
    /// クリア済みクエストにクエストを追加.
    /// </summary>
    /// <param name="nQuestID"> クエストID </param>
    /// <param name="strTime"> 達成時間 </param>
    public void AddClearQuest( int nQuestID, string strTime )
    {
        // A null time means the quest is not recorded, yet the status update below still runs.
        if (strTime != null)
        {
            m_htQuestClear[nQuestID] = strTime;
        }

        // クリアしたクエストが更新されたので、状態の更新を行う
        MgrGVPlayer.QUEST_GUIDE_LIST.UpdateStatus( false );
    }

    /// <summary>
    /// クリア済みクエストにクエストを追加.
    /// </summary>
    /// <param name="arQuestID"> クエストID配列 </param>
    /// <param name="arTime"> 達成時間配列 </param>
    public void AddClearQuest( int[] arQuestID, string[] arTime )
    {
        for ( int i = 0; i < arQuestID.Length; i++ )
        {
            // A null arTime adds nothing. A non-null arTime must be at least as long as arQuestID,
            // and entries with a null time are skipped.
            if (arTime != null && arTime[i] != null)
            {
                int nID = arQuestID[i];
                m_htQuestClear[nID] = arTime[i];
            }
        }

        // クリアしたクエストが更新されたので、状態の更新を行う
        MgrGVPlayer.QUEST_GUIDE_LIST.UpdateStatus( false );
    }
}
