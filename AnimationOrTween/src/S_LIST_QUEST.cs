/*
 * Keeps the quests taken from the server's user quest table, along with the daily stamp count and
 * the stamp reward IDs already received. Init rebuilds the list and then tells the quest guide
 * list to update its status. Most queries scan the list in order, and several look up fixed quest
 * data through MgrGVFix to read kind and target.
 */
using Debug = UnityEngine.Debug;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 日課情報リスト.
/// </summary>
public class S_LIST_QUEST
{
    private List<S_INFO_QUEST> m_arQuest;                               // 日課情報リスト.
    private int m_nDailyStamp;                                          // 日課連続達成回数.
    /// <summary>
    /// Null until SetDailyStamp is given an array; IsExistStamp treats null as "nothing received".
    /// </summary>
    private ushort[] m_arStampFixID;                                    // 前回受け取ったデイリースタンプ報酬IDたち.

    /// <summary>
    /// コンストラクタ.
    /// </summary>
    public S_LIST_QUEST()
    {
        m_arQuest = new List<S_INFO_QUEST>();
    }

    //----------------------------
    // アクセサ
    //----------------------------
    /// <summary> 日課情報配列 </summary>   
    public List<S_INFO_QUEST> QUEST_ARRAY { get { return m_arQuest; } }
    /// <summary> 日課連続達成回数 </summary>   
    public int DAILY_STAMP { get { return m_nDailyStamp; } }
    /// <summary> 受け取ったデイリースタンプReward群 </summary>   
    public ushort[] STAMP_FIX_ID { get { return m_arStampFixID; } }

    //----------------------------
    // 一般メソッド.
    //----------------------------

    /// <summary>
    /// 初期化.
    /// </summary>
    /// <param name="rUtQuest"> UserQuest テーブル </param>
    public void Init( S_UT_QUEST rUtQuest, bool bLoginInit = false )
    {
        // クリア.
        Clear();

        // Rows are parallel arrays indexed by i; after the rebuild, the guide list update receives
        // bLoginInit.
        for( int i = 0; i < rUtQuest.ID.Length; i++ )
        {
            // Rows with quest ID 0 are skipped.
            if( rUtQuest.ID[i] != 0 )
            {
                S_INFO_QUEST rInfo = new S_INFO_QUEST();
                rInfo.SetDataFromFix( rUtQuest.ID[i], ( E_QUEST_STEP )rUtQuest.PROC[i], rUtQuest.RESULT[i], rUtQuest.PARAM[i], rUtQuest.ACCEPT_DATE[i] );

                Add( rInfo );
            }
        }

        // 受注中のクエストリストがアップデートされたので、状態の更新を行う
        MgrGVPlayer.QUEST_GUIDE_LIST.UpdateStatus( bLoginInit );
    }

    /// <summary>
    /// 日課情報リストのクリア.
    /// </summary>
    public void Clear()
    {
        m_arQuest.Clear();
    }

    /// <summary>
    /// 日課情報リストへ日課情報を追加する.
    /// </summary>
    /// <param name="rQuest"> 日課情報クラス </param>
    public void Add( S_INFO_QUEST rQuest )
    {
        m_arQuest.Add( rQuest );
    }

    /// <summary>
    /// 指定のIDを含む日課情報を返す.
    /// </summary>
    /// <param name="nQuestID"> クエストID </param>
    /// <returns> 日課情報クラス </returns>
    public S_INFO_QUEST Find( int nQuestID )
    {
        return m_arQuest.Find( delegate( S_INFO_QUEST k ) { return k.ID == nQuestID; } );
    }

    /// <summary>
    /// 指定のIDを含む日課情報を削除する.
    /// </summary>
    /// <param name="nQuestID"> クエストID </param>
    /// <returns> 削除できたかどうか </returns>
    public bool Remove( int nQuestID )
    {
        // When no quest matches, Find yields null and Remove returns false; only the first match
        // is removed.
        return m_arQuest.Remove( m_arQuest.Find( delegate( S_INFO_QUEST k ) { return k.ID == nQuestID; } ) );
    }

    /// <summary>
    /// クエストリストを精査し、チュートリアル関係のクエストリストを返す.
    /// </summary>
    public S_INFO_TUTORIAL FindTutorialInfo()
    {
        // Collects every tutorial quest in list order, paired with its current step.
        List<S_INFO_TUTORIAL> arQuestTut = new List<S_INFO_TUTORIAL>();
        foreach( S_INFO_QUEST rInfo in m_arQuest )
        {
            if( rInfo.IsTutorialQuest() )
            {
                arQuestTut.Add( new S_INFO_TUTORIAL( rInfo.ID, rInfo.PROC ) );
            }
        }

        if( arQuestTut.Count == 0 ) return null;                                // チュートリアルクエストが見つからなかった.

        // 『限界チャレンジ』または『視察』を先に見つけた方の画面を返す.
        for( int i = 0; i < arQuestTut.Count; i++ )
        {
            // The first tutorial quest in list order that matches any of these checks is returned.
            // When none matches, the first tutorial quest is returned.
            if( arQuestTut[i].QUEST_ID == 27 )
            {
                return arQuestTut[i];
            }
            if( arQuestTut[i].QUEST_ID == 70005 )
            {
                return arQuestTut[i];
            }

            S_FIX_QUEST rQuestFix = MgrGVFix.FindDataQuest( arQuestTut[i].QUEST_ID );
            // Quests with no fixed data cannot match the kind check and are skipped.
            if( rQuestFix == null ) continue;

            if( rQuestFix.KIND == E_QUEST_KIND.SEARCH || rQuestFix.KIND == E_QUEST_KIND.MAIL )
            {
                if( rQuestFix.TARGET_B == 65535 )          // [視察]かつ[対象ポイント==ホーム拠点限定]
                {
                    return arQuestTut[i];
                }
            }
        }

        // 上記以外.
        return arQuestTut[0];
    }

    /// <summary>
    /// チャレンジクエストのID配列を取得.
    /// </summary>
    public List<int> FindDailyQuestIDArray()
    {
        List<int> arChallengeQuestID = new List<int>();

        foreach( S_INFO_QUEST rInfo in m_arQuest )
        {
            // チャレンジクエストのクエストIDをリストに格納.
            if( rInfo.TYPE == E_QUEST_TYPE.CHALLENGE ) arChallengeQuestID.Add( rInfo.ID );
        }

        return arChallengeQuestID;
    }

    /// <summary>
    /// デイリースタンプ数を更新.
    /// </summary>
    public void SetDailyStamp( int nVal, ushort[] arStampID = null )
    {
        m_nDailyStamp = nVal;

        // The stamp IDs are replaced whenever a new array is given. Calls without one update only
        // the count.
        if( arStampID != null ) m_arStampFixID = arStampID;
    }

    /// <summary>
    /// デイリースタンプを受け取り済みかどうかをチェック.
    /// </summary>
    public bool IsExistStamp( int nStamp )
    {
        if( m_arStampFixID == null ) return false;

        foreach( int nStampID in m_arStampFixID )
        {
            // Received stamps are compared by the STAMP_COUNT in their fixed data, not by ID. IDs
            // with no fixed data are skipped.
            S_FIX_DAILY_STAMP_REWARD refFixDailyStampReward = MgrGVFix.FindDataDailyStampReward( nStampID );
            if( refFixDailyStampReward == null ) continue;

            if( refFixDailyStampReward.STAMP_COUNT == nStamp )
            {
                return true;
            }
        }

        return false;
    }

    public bool IsQuestType( E_QUEST_TYPE _eType )
    {
        // True if any quest in the list reports the given type.
        foreach( S_INFO_QUEST rInfo in m_arQuest )
        {
            if( rInfo.IsQuestType( _eType ) )
                return true;
        }

        return false;
    }


    /// <summary>
    /// 受注中クエストの精査.
    /// </summary>
    public int GetDeptTargetID( int nPointBaseID )
    {
        foreach( S_INFO_QUEST rInfo in m_arQuest )
        {
            // Only quests whose IsFinish is true are checked. The rest are skipped.
            if( rInfo.IsFinish() == false ) continue;

            S_FIX_QUEST rQuestFix = MgrGVFix.FindDataQuest( rInfo.ID );
            if( rQuestFix == null ) continue;

            // Of those, only BATTLE_SPOT or CAPTURE quests whose TARGET_A equals the base ID
            // match; the first match returns its fixed quest ID, otherwise 0.
            if( rQuestFix.KIND != E_QUEST_KIND.BATTLE_SPOT && rQuestFix.KIND != E_QUEST_KIND.CAPTURE ) continue;

            if( rQuestFix.TARGET_A == nPointBaseID )
            {
                return rQuestFix.ID;
            }
        }
        return 0;
    }

    /// <summary>
    /// クエストを受注しているかどうかを返す.
    /// </summary>
    /// <returns></returns>
    public bool IsContract()
    {
        foreach( S_INFO_QUEST rInfo in m_arQuest )
        {
            // True as soon as one entry has a nonzero ID. Init never adds zero IDs, so after Init
            // this means the list is not empty.
            if (rInfo.ID != 0 )
            {
                return true;
            }
        }
        return false;
    }

	/// <summary>
	/// 指定された ID のクエストを受注しているかどうかを返す
	/// </summary>
	/// <param name="nQuestID"></param>
	/// <returns></returns>
	public bool IsContract( int nQuestID )
	{
		// Scans for an exact quest ID match in the list.
		foreach( S_INFO_QUEST rInfo in m_arQuest )
		{
			if( rInfo.ID == nQuestID )
			{
				return true;
			}
		}
		return false;
	}

    /// <summary>
    /// 指定種別のクエストを受注しているかどうかを返す.
    /// </summary>
    /// <returns></returns>
    public bool IsContractKind( E_QUEST_TYPE eKind)
    {
        // Compares the quest's TYPE with eKind; true at the first match.
        foreach( S_INFO_QUEST rInfo in m_arQuest )
        {
            if( rInfo.TYPE == eKind )
            {
                return true;
            }
        }
        return false;
    }


}
