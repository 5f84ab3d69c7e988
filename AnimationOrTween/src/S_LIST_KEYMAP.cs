/*
 * Builds the player's key map list from a server packet of parallel arrays. It attaches each
 * subject to the map whose ID matches, and works out which first-time acceptable subjects count as
 * new. The new-subject state lives in two places: in memory in m_arNewQuest, and in PlayerPrefs as
 * a comma-separated list of quest IDs under a key tied to the login ID. m_htQuestAccept holds each
 * quest's previous accept state, and a later Init compares the packet against it. Init must first
 * be called with bFirst true, because only that call builds the PlayerPrefs key that the Store
 * methods use.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_LIST_KEYMAP
{
    /// <summary>
    /// Replaced with a new list on every Init, so references taken from KEYMAP_ARRAY before an Init
    /// keep pointing at the old list; null until the first Init.
    /// </summary>
    private List<S_INFO_KEYMAP> m_arKeyMap         = null;
    private int                 m_nSubjectMax      = 0;

    /// <summary>
    /// Init never clears this map; entries are only inserted or overwritten, by the first Init or
    /// by callers of ChangeCompareQuestAccept.
    /// </summary>
    private Dictionary<int, E_KEYMAP_SUBJECT_ACCEPT_STATE> m_htQuestAccept      = new Dictionary<int,E_KEYMAP_SUBJECT_ACCEPT_STATE>();      // 受注可能リスト(比較用).
    /// <summary>
    /// Filled only by non-first Init calls, with quest IDs that have just become acceptable;
    /// cleared at the start of each non-first Init.
    /// </summary>
    private List<int>                                      m_arNewQuest         = new List<int>();                                          // 新規表示項目.
    /// <summary>
    /// Assigned only when Init runs with bFirst true; every Store method reads and writes
    /// PlayerPrefs under this key.
    /// </summary>
    private string                                         STORE_KEY_NEW        = string.Empty;

    public S_LIST_KEYMAP()
    {
    }

    // アクセッサ.
    public List<S_INFO_KEYMAP>  KEYMAP_ARRAY            { get { return m_arKeyMap; } }
    public int                  SUBJECT_MAX             { get { return m_nSubjectMax; } }
    public List<int>            NEW_QUEST               { get { return m_arNewQuest; } }

    /// <summary>
    /// 航海日誌情報リストのイニシャライズ.
    /// </summary>
    /// <param name="rUtKeyMap"> 受けっとたパケット情報 </param>
    public void Init(S_UT_KEYMAP rUtKeyMap, bool bFirst = false)
    {
        if(bFirst){
            STORE_KEY_NEW = "keymap_quest_new" + MgrGVConnection.Inst.LOGIN_ID.ToString();
        }else{
            // A non-first Init wipes both the in-memory and the persisted new lists, so afterwards
            // they hold only quests flagged as new by this packet.
            m_arNewQuest.Clear();
            StoreDeleteAllNew();
        }
        m_arKeyMap = new List<S_INFO_KEYMAP>();

        // 度数分のリストを生成.
        for( int i = 0; i < rUtKeyMap.MAP_ID.Length; i++ )
        {
            S_INFO_KEYMAP rKeyMap = new S_INFO_KEYMAP();
            rKeyMap.Init( rUtKeyMap.MAP_ID[i], rUtKeyMap.MAP_STATE[i],rUtKeyMap.SURVEY_POINT[i] );
            m_arKeyMap.Add( rKeyMap );
        }

        m_nSubjectMax = rUtKeyMap.SUBJECT_MAX;

        // All SUBJECT_* arrays are parallel and indexed by i; SUBJECT_KEYMAP[i] names the map the
        // subject belongs to.
        for(int i = 0; i < rUtKeyMap.SUBJECT_KEYMAP.Length; i++)
        {
            // Every map is sorted again for each subject index, including maps that received no
            // subject in this pass.
            foreach( S_INFO_KEYMAP rKeyMap in m_arKeyMap )
            {
                // A subject is attached to every map whose ID matches, so a map ID that appears
                // twice in the list would get the subject twice.
                if( rKeyMap.ID == rUtKeyMap.SUBJECT_KEYMAP[i] ) 
                {
                    // If the quest is not in the cleared list, the cleared quest list supplies its
                    // default time string.
                    string clearTime = MgrGVPlayer.CLEARED_QUEST_LIST.GetQuestClearTime( rUtKeyMap.SUBJECT_QUESTID[i] );
                    rKeyMap.SetSubject( rUtKeyMap.SUBJECT_LIST[i], rUtKeyMap.SUBJECT_QUESTID[i], ( E_QUEST_STEP )rUtKeyMap.SUBJECT_STATE[i], rUtKeyMap.SUBJECT_FIRST[i] == 1, ( E_KEYMAP_SUBJECT_ACCEPT_STATE )rUtKeyMap.SUBJECT_ACCEPTABLE[i], clearTime );
                }
                // ソート
                rKeyMap.SortSubject();
            }
            // On the first login Init nothing is added to m_arNewQuest; only the compare map is
            // seeded for the next Init.
            if(bFirst)
            {
                // ログイン初回は必ず新規に登録するので、ログイン時保存データと比較する.
                if( rUtKeyMap.SUBJECT_ACCEPTABLE[i] == 2 && rUtKeyMap.SUBJECT_FIRST[i] == 1)
                {
                    // The "not_exist" default tells apart a key that was never written from one
                    // that is present but empty. StoreDeleteAllNew leaves the key present, so this
                    // branch is taken after any earlier non-first Init.
                    if(PlayerPrefs.GetString(STORE_KEY_NEW, "not_exist") != "not_exist")
                    {
                        // A quest that was still stored as new is seeded as NOT_ACCEPTABLE. The
                        // next non-first Init then sees a change from NOT_ACCEPTABLE and marks it
                        // new again, so the flag survives a re-login.
                        if(StoreHasNew(rUtKeyMap.SUBJECT_QUESTID[i]))
                        {
                            ChangeCompareQuestAccept( rUtKeyMap.SUBJECT_QUESTID[i], E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE );
                        }
                        else
                        {
                            ChangeCompareQuestAccept( rUtKeyMap.SUBJECT_QUESTID[i], E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_ACCEPTABLE );
                        }
                    }else{
                        // When no saved list exists at all, every acceptable first-time subject is
                        // seeded as NOT_ACCEPTABLE, so the next non-first Init treats each of them
                        // as new.
                        ChangeCompareQuestAccept( rUtKeyMap.SUBJECT_QUESTID[i], E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE );
                    }
                }
            }
            else
            {
                // 初回以外は新規登録判定(報告完了は除外)
                if( rUtKeyMap.SUBJECT_ACCEPTABLE[i] == 2 && rUtKeyMap.SUBJECT_FIRST[i] == 1)
                {
                    // Only subjects whose raw ACCEPTABLE value is 2 and whose FIRST value is 1
                    // reach this check.
                    if (m_htQuestAccept.ContainsKey(rUtKeyMap.SUBJECT_QUESTID[i]))
                    {
                        // A quest whose previous state was already acceptable is not flagged
                        // again. Example: previous state NOT_ACCEPTABLE and now 2 with FIRST 1
                        // gives an entry in m_arNewQuest and in the store.
                        if (m_htQuestAccept[rUtKeyMap.SUBJECT_QUESTID[i]] == E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE)
                        {
                            m_arNewQuest.Add(rUtKeyMap.SUBJECT_QUESTID[i]);
                            StoreAddNew(rUtKeyMap.SUBJECT_QUESTID[i]);
                        }
                    }else{
                        //受注不可と比較できる状態で再登録になることはありえないが念の為.
                        m_arNewQuest.Add(rUtKeyMap.SUBJECT_QUESTID[i]);
                        StoreAddNew(rUtKeyMap.SUBJECT_QUESTID[i]);
                    }

                }
            }
        }
        // PlayerPrefs are flushed once here, after all additions and deletions made during this
        // Init.
        StoreSave();
    }

    /// <summary>
    /// Linear search in list order; returns the first map with the ID, or null.
    /// </summary>
    public S_INFO_KEYMAP GetInfoFromID( int nID )
    {
        foreach( S_INFO_KEYMAP rInfo in m_arKeyMap )
        {
            if( rInfo.ID == nID )
            {
                return rInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// Counts subjects across all maps whose state is anything other than CONTRACT.
    /// </summary>
    public int GetActiveSubjectNum()
    {
        int nSubjectNum = 0;
        foreach( S_INFO_KEYMAP rInfo in KEYMAP_ARRAY )
        {
            foreach( S_INFO_KEYMAP_SUBJECT rInfoSubject in rInfo.SUBJECTS )
            {
                if( rInfoSubject.STATE != E_QUEST_STEP.CONTRACT )
                {
                    nSubjectNum++;
                }
            }
        }
        return nSubjectNum;
    }

    /// <summary>
    /// 航海情報取得最大数を設定.
    /// </summary>
    public void SetSubjectMax( int nMax )
    {
        m_nSubjectMax = nMax;
    }
    
    /// <summary>
    /// 報告可能な航海情報が存在するか.
    /// </summary>
    public bool IsExistReportSbj()
    {
        // Stops at the first subject in COMPLETE state.
        foreach( S_INFO_KEYMAP rKeyMap in KEYMAP_ARRAY )
        {
            foreach( S_INFO_KEYMAP_SUBJECT rSubject in rKeyMap.SUBJECTS )
            {
                if( rSubject.STATE == E_QUEST_STEP.COMPLETE ) return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 航海日誌画面表示時の、表示する海域のIDを取得.
    /// </summary>
    /// <returns>航海日誌画面表示時の、表示する海域のID.</returns>
    public int GetDispFirstID()
    {
        // Returns the first map in list order that has a COMPLETE or FINISH subject; if none has
        // one, returns map ID 1.
        int nFirstID = 1;
        foreach( S_INFO_KEYMAP rKeyMap in m_arKeyMap )
        {
            for( int i = 0; i < rKeyMap.SUBJECTS.Count; i++ )
            {
                if( rKeyMap.SUBJECTS[i].STATE == E_QUEST_STEP.COMPLETE || rKeyMap.SUBJECTS[i].STATE == E_QUEST_STEP.FINISH )
                {
                    return rKeyMap.ID;
                }
            }
        }
        return nFirstID;
    }

    /// <summary>
    /// 受注可能項目の比較用リスト取得.
    /// </summary>
    /// <param name="nQuestID"> クエストID </param>
    public E_KEYMAP_SUBJECT_ACCEPT_STATE GetCompareQuestAccept(int nQuestID)
    {
        // Asking for a quest the compare map has never seen logs a warning and returns INVALID
        // instead of throwing.
        if (!m_htQuestAccept.ContainsKey(nQuestID))
        {
            Debug.LogWarning("No Key in m_htQuestAccept, QuestID: " + nQuestID);
            return E_KEYMAP_SUBJECT_ACCEPT_STATE.INVALID;
        }
        return m_htQuestAccept[nQuestID];
    }

    /// <summary>
    /// 航海日誌の受注可能比較リストの値から、受注済み変更用フラグをたてたリストを作って返す.
    /// </summary>
    public void ChangeCompareQuestAccept( int nQuestID, E_KEYMAP_SUBJECT_ACCEPT_STATE eState )
    {
        // The indexer inserts the entry when it is missing and overwrites it otherwise.
        m_htQuestAccept[nQuestID] = eState;
    }

    /// <summary>
    /// 次に受注できるクエストかどうかを判定.
    /// </summary>
    /// <param name="nQuestID">判定対象のクエストID</param>
    /// <returns>結果</returns>
    public bool IsAcceptableQuest( int nQuestID )
    {
        foreach( S_INFO_KEYMAP rInfo in m_arKeyMap )
        {
            foreach ( S_INFO_KEYMAP_SUBJECT rSubject in rInfo.SUBJECTS )
            {

                // Relies on enum order: every accept state whose numeric value is at or above
                // SUBJECT_ACCEPTABLE counts as acceptable.
                if( rSubject.QUEST_ID == nQuestID && (int)rSubject.SUBJECT_ACCEPT_STATE >= (int)E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_ACCEPTABLE )
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 新規登録データ保存データ担当.
    /// </summary>
    /// <param name="id"> 問題ID </param>
    public void StoreAddNew( int id )
    {
        // Skips IDs already stored, so the list holds no duplicates. Example: an empty store plus
        // 5 gives "5", then adding 7 gives "5,7". Nothing is saved to disk until StoreSave.
        if(!StoreHasNew(id)){
            string store_data = PlayerPrefs.GetString( STORE_KEY_NEW, string.Empty);
            if(store_data == string.Empty){
                store_data = id.ToString();
            }else{
                store_data += ',' + id.ToString();
            }
            PlayerPrefs.SetString(STORE_KEY_NEW, store_data);
        }
    }

    /// <summary>
    /// 新規登録データ保存データ担当からidデータを削除.
    /// </summary>
    /// <param name="id"> 問題ID </param>
    public void StoreDeleteNew( int id )
    {
        string store_data = PlayerPrefs.GetString( STORE_KEY_NEW, string.Empty);
        if(store_data == string.Empty){
            return;
        }
        // Rebuilds the string without the ID. Example: "5,7,9" with 7 removed becomes "5,9". Every
        // token equal to the ID is dropped.
        string[] dataArray = store_data.Split(',');

        store_data = string.Empty;

        foreach(string data in dataArray)
        {
            if(id.ToString() != data)
            {
                if(store_data == string.Empty){
                    store_data = data;
                }else{
                    store_data += ',' + data;
                }
            }
        }
        PlayerPrefs.SetString(STORE_KEY_NEW, store_data);
    }

    /// <summary>
    /// 新規登録データ保存データ担当の新規データ削除.
    /// </summary>
    public void StoreDeleteAllNew()
    {
        // Writes an empty string instead of deleting the key, so the key still counts as existing
        // for the "not_exist" check in Init.
        PlayerPrefs.SetString(STORE_KEY_NEW, string.Empty);
    }

    public void StoreSave()
    {
        // Flushes every pending PlayerPrefs change to storage.
        PlayerPrefs.Save();
    }
    
    /// <summary>
    /// 新規登録データ保存データ担当があるかを確認する.
    /// </summary>
    /// <param name="id"> 問題ID </param>
    public bool StoreHasNew( int id )
    {
        string store_data = PlayerPrefs.GetString( STORE_KEY_NEW, string.Empty);
        if(store_data == string.Empty){
            return false;
        }
        // Compares whole tokens, so a stored "15" does not match ID 5.
        string[] dataArray = store_data.Split(',');
        List<string> storeList = new List<string>(dataArray);
        return storeList.Contains(id.ToString());
    }
}
