/// <summary>
/// チュートリアルクエスト情報.
/// </summary>
public class S_INFO_TUTORIAL
{
    /// <summary>
    /// Snapshot of one tutorial quest's ID and step, taken when it is picked from the quest list.
    /// </summary>
    private int          m_nQuestID;        // クエストID.
    private E_QUEST_STEP m_eQuestStep;      // クエスト進行状態.

    public S_INFO_TUTORIAL( int nQuestID, E_QUEST_STEP eStep )
    {
        m_nQuestID   = nQuestID;
        m_eQuestStep = eStep;
    }

    // アクセサ
    public int          QUEST_ID   { get { return m_nQuestID; } }
    public E_QUEST_STEP QUEST_STEP { get { return m_eQuestStep; } }

    /// <summary>
    /// チュートリアル管理データからステップを取得.
    /// </summary>
    public E_QUEST_QUEST_STEP GetStep()
    {
        S_FIX_TUT_MANAGE rTutManage = MgrGVFix.FindDataTutManage( m_nQuestID );
        // A quest with no tutorial management data returns INVALID.
        if( rTutManage == null ) return E_QUEST_QUEST_STEP.INVALID;

        return ( E_QUEST_QUEST_STEP )rTutManage.STEP;
    }
}
