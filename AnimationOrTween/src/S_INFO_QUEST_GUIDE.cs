/*
 * Tracks one quest guide: SetDataFromFix copies the guide's start, end and branch quest IDs from
 * fixed data and builds three lists, the quest chain walked from start to end plus the guide IDs
 * that come before and after this guide. UpdateStatus then checks that chain against the player's
 * cleared quests and quests in hand to set the current quest, the cleared count and the step. It
 * also raises the new and updated flags, which callers read and reset through the properties. The
 * chain must exist before UpdateStatus, IsQuestClear or QUEST_LIST are used, and each list is
 * built at most once per instance because its built flag is only ever set to true.
 */
using System.Collections.Generic;

public class S_INFO_QUEST_GUIDE {

	// [基本情報] ガイドの進行状態
	private E_QUEST_GUIDE_STEP	m_eStep;

	// [基本情報] ガイドID
	private int		m_nID;

	// [基本情報] ガイド中間ID
	private int		m_nMiddleID;

	// [基本情報] 開始条件
	private int		m_nQuestStartID;

	// [基本情報] 終了条件
	private int		m_nQuestEndID;

	// [基本情報] 終了条件分岐
	private int		m_nQuestSpecialID;

	// [基本情報] ガイドの現在クエストID
	private int		m_nCurrentID;	
	
	// [基本情報] ガイドに存在するクエストの種類
	private int		m_nTotal;		// ガイドに所属するクエストの総数
	/// <summary>
	/// Counts the chain entries before the quest in hand, so it is also the index of the current
	/// quest in m_arQuestID; it equals m_nTotal once the end quest is cleared.
	/// </summary>
	private int		m_nClearNum;	// 現在クリアしてるクエスト数
	
	// 所属するキーマップクエストのSUBJECT ID
	private int m_nKeyMapSubjectID;

	// クエストのキーを格納するか
	private bool	m_bList;

	// Previousクエストのキーを格納するか
	private bool	m_bPre;

	// Nextクエストのキーを格納するか
	private bool	m_bNext;

	// 新規フラグ
	private bool		m_bIsNew;

	// 新規フラグの表示済み確認
	private bool		m_bIsNewShown;

	// 更新フラグ
	private bool		m_bIsUpdated;

	// 更新フラグの表示済み確認
	private bool		m_bIsUpdatedShown;

	// クリア時間格納
	private string		m_strClearTime = string.Empty;

	// ガイド内クエストリスト格納
	private List<int>	m_arQuestID;

	// Prevクエスト格納
	private List<int>	m_arQuestGuideIDPre;

	// Nextクエスト格納
	private List<int>	m_arQuestGuideIDNext;

	public S_INFO_QUEST_GUIDE() {

	}

	public E_QUEST_GUIDE_STEP STEP{
		get{
			return m_eStep;
		}
	}

	public int ID {
		get {
			return m_nID;
		}
	}

	public int MIDDLE_ID {
		get {
			return m_nMiddleID;
		}
	}

	public int START_ID {
		get {
			return m_nQuestStartID;
		}
	}

	public int END_ID {
		get {
			return m_nQuestEndID;
		}
	}

	public int SPECIAL_ID {
		get {
			return m_nQuestSpecialID;
		}
	}

	public int CURRENT_ID {
		get {
			return m_nCurrentID;
		}
	}

	public int NUM_TOTAL {
		get {
			return m_nTotal;
		}
	}

	public int NUM_CLEAR {
		get {
			return m_nClearNum;
		}
	}

	public string CLEAR_TIME {
		get {
			return m_strClearTime;
		}
	}

	public int SUBJECT_ID {
		get {
			return m_nKeyMapSubjectID;
		}
	}

	public bool IS_NEW {
		get { 
			return m_bIsNew;
		}
		set{ 
			m_bIsNew = value;
		}
	}

	public bool NEW_SHOWN {
		get { 
			return m_bIsNewShown;
		}
		set{ 
			m_bIsNewShown = value;
		}
	}

	public bool IS_UPDATED {
		get { 
			return m_bIsUpdated;
		}
		set{ 
			m_bIsUpdated = value;
		}
	}

	public bool UPDATED_SHOWN {
		get { 
			return m_bIsUpdatedShown;
		}
		set{ 
			m_bIsUpdatedShown = value;
		}
	}

	/// <summary>
	/// Returns the live list, not a copy; it is null until InitQuestList has run.
	/// </summary>
	public List<int> QUEST_LIST {
		get{ 
			return m_arQuestID;
		}
	}

	public List<int> PRE_LIST {
		get{ 
			return m_arQuestGuideIDPre;
		}
	}

	public List<int> NEXT_LIST {
		get{ 
			return m_arQuestGuideIDNext;
		}
	}

	// FIXから読み込み(QuestList + Pre + Next の3つをロード)
	public void SetDataFromFix(S_FIX_QUEST_GUIDE rFixQuestGuide){
		// These IDs must be stored before the three Init calls below, which read the start, end,
		// branch and guide IDs.
		m_nID =             rFixQuestGuide.ID;
		m_nMiddleID =       rFixQuestGuide.MIDDLE_ID;
		m_nQuestStartID =   rFixQuestGuide.START_ID;
		m_nQuestEndID =     rFixQuestGuide.END_ID;
		m_nQuestSpecialID = rFixQuestGuide.SPECIAL_ID;

		// 所属するキーマップクエストサブジェクトを取得
		m_nKeyMapSubjectID = MgrGVFix.GetArrayKeyMapSubject().FindByPurposeID(m_nMiddleID);

		// ガイドに構成されるクエスト一覧をセット
		InitQuestList();

		// 前提中間クエストリストをセット
		InitMiddlePre();

		// 後続中間クエストリストをセット
		InitMiddleAfter();
	}

	// ガイドに構成されるクエストを取得
	public void InitQuestList(){
		// Once the chain is built, later calls, including direct ones, return without rebuilding.
		if( m_bList ){
			return;
		}

		// Reuses an existing list, so references already handed out through QUEST_LIST see the new
		// contents.
		if( m_arQuestID != null ){
			m_arQuestID.Clear();
		}else{
			m_arQuestID = new List<int>();
		}
			
		int numHop = 0;	// Num of searched Quest 
		int count = 0;	// Test for Dead loop
	 	// Walks NEXT links from the start quest and adds each quest before testing for the end, so
	 	// the end quest is included. Example: 10→11→12 where 12.NEXT is 0, with branch 50 and end
	 	// 50, gives [10, 11, 50] and a total of 3.
	 	int nQuestID = m_nQuestStartID;
		for( ; ; ){
			S_FIX_QUEST fixQuest = MgrGVFix.FindDataQuest( nQuestID );
			// A missing quest stops the walk with the list partly filled, m_nTotal unchanged and
			// m_bList still false, so the next call rebuilds from scratch.
			if( fixQuest == null ){
				UnityEngine.Debug.LogError("クエストのFIXデータが足りない");
				return;
			}
			
			m_arQuestID.Add( nQuestID );
			numHop++;
			if( nQuestID == m_nQuestEndID ){
				break;
			}

			nQuestID = fixQuest.NEXT;
			// With a branch ID set, a step onto a quest whose own NEXT is 0 is sent to the branch
			// quest instead. In the example, 12 is replaced by 50.
			if( m_nQuestSpecialID != 0 ){
				if( MgrGVFix.FindDataQuest( nQuestID ).NEXT == 0 ){
					nQuestID = m_nQuestSpecialID;
				}
			}

			count++;
		}
		
		// The total is only recorded after the end quest has been reached.
		m_nTotal = numHop;
		m_bList = true;
	}

	// 前提ガイドのリストを取得
	public void InitMiddlePre(){
		if(m_bPre){
			return;
		}

		if(m_arQuestGuideIDPre != null){
			m_arQuestGuideIDPre.Clear();
		}else{
			m_arQuestGuideIDPre = new List<int>();
		}

		S_FIX_QUEST rFixQuest = null;

		// さかのぼってフィックスから終了条件が開始条件のクエストを探す
		rFixQuest = MgrGVFix.GetArrayQuest().FindByNext(m_nQuestStartID);
		// A candidate quest adds its guide ID only if that ID is positive, differs from this guide
		// and is not yet listed; each source below uses the same filter.
		if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID != m_nMiddleID){	
			if( m_arQuestGuideIDPre.FindIndex(nID => nID == rFixQuest.MIDDLE_TITLE_ID) < 0 ){
				m_arQuestGuideIDPre.Add(rFixQuest.MIDDLE_TITLE_ID);
			}
		}

		// キーマップによる前提ガイド追加（モロ的即のクエストが含まれていた場合開始するキーマップクエストの前提を反映させる）
		S_FIX_KEYMAP_SUBJECT nextKeyMapSubject = MgrGVFix.GetArrayKeyMapSubject().FindByQuestID(m_nQuestStartID);
		if(nextKeyMapSubject != null){
			// NEED_QUEST entries of 0 are empty slots and are skipped.
			for(int i = 0; i < nextKeyMapSubject.NEED_QUEST.Length; i++){
				if(nextKeyMapSubject.NEED_QUEST[i] > 0){
					rFixQuest = MgrGVFix.GetArrayQuest().FindByID(nextKeyMapSubject.NEED_QUEST[i]);
					if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID != m_nMiddleID){	
						if( m_arQuestGuideIDPre.FindIndex(nID => nID == rFixQuest.MIDDLE_TITLE_ID) < 0 ){
							m_arQuestGuideIDPre.Add(rFixQuest.MIDDLE_TITLE_ID);
						}
					}
				}
			}

			// 開始条件がキーマップの時、キーマップのクエスト一つ一つの前提クエストを前提リストに格納
			if(nextKeyMapSubject.IsStartPurpose()){
				// The lookup result is used directly, so the subject's KEYMAP_ID has to exist in
				// the key map table.
				S_FIX_KEYMAP rFixKeyMap = MgrGVFix.GetArrayKeyMap().FindByID(nextKeyMapSubject.KEYMAP_ID);
				for(int i = 0 ; i < rFixKeyMap.NEED_QUEST.Length; i++){
					if(rFixKeyMap.NEED_QUEST[i] > 0){
						rFixQuest = MgrGVFix.GetArrayQuest().FindByID(rFixKeyMap.NEED_QUEST[i]);
						if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID != m_nMiddleID){	
							if( m_arQuestGuideIDPre.FindIndex(nID => nID == rFixQuest.MIDDLE_TITLE_ID) < 0 ){
								m_arQuestGuideIDPre.Add(rFixQuest.MIDDLE_TITLE_ID);
							}
						}
					}
				}				
			}
		}

		// 判定特殊条件（時間、難易度関連）で前提となるクエストがあるとき
		S_FIX_QUEST_JUDGEMENT fixJudgement = MgrGVFix.GetArrayQuestJudgement().FindByQuestID(m_nQuestStartID);
		if(fixJudgement != null){
			// Each judgement has six condition slots; a slot whose condition is 1 holds a quest ID
			// in its value, which is handled like a required quest.
			for(int i = 0 ; i < 6 ; ++i){
				if(fixJudgement.GetCondition(i) == 1 && fixJudgement.GetValue(i) > 0){
					rFixQuest = MgrGVFix.GetArrayQuest().FindByID(fixJudgement.GetValue(i));
					if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID != m_nMiddleID){	
						if( m_arQuestGuideIDPre.FindIndex(nID => nID == rFixQuest.MIDDLE_TITLE_ID) < 0 ){
							m_arQuestGuideIDPre.Add(rFixQuest.MIDDLE_TITLE_ID);
						}
					}
				}
			}
		}

		// Marked built even when no source matched, so an empty list is not rebuilt.
		m_bPre = true;
	}

	// 後続ガイドのリストを取得
	public void InitMiddleAfter(){
		if(m_bNext){
			return;
		}

		if(m_arQuestGuideIDNext != null){
			m_arQuestGuideIDNext.Clear();
		}else{
			m_arQuestGuideIDNext = new List<int>();
		}

		S_FIX_QUEST rFixQuest = null;
		int i = 0;

		// 終了条件のクエストから開始条件が終了条件のクエストを探す
		rFixQuest = MgrGVFix.GetArrayQuest().FindByID(m_nQuestEndID); 
		// First source: the quest after the end quest. A NEXT of 0 means the chain ends there and
		// nothing is added.
		if(rFixQuest != null && rFixQuest.NEXT > 0){
			rFixQuest = MgrGVFix.GetArrayQuest().FindByID(rFixQuest.NEXT); // 開始条件を次に進める
			if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID != m_nMiddleID){	
				if( m_arQuestGuideIDNext.FindIndex(nID => nID == rFixQuest.MIDDLE_TITLE_ID) < 0 ){
					m_arQuestGuideIDNext.Add(rFixQuest.MIDDLE_TITLE_ID);
				}
			}
		}

		// キーマップクエストの元になっているクエスト旅程のサブジェクトで
		// 前置きとして必要なクエストが終了クエストに設定されているもの
		foreach(S_FIX_KEYMAP_SUBJECT rSubject in MgrGVFix.GetArrayKeyMapSubject()){
			// Scans every key map subject; when one of its required quests belongs to this guide,
			// the guide of the subject's head quest (QUEST_ID) follows this one.
			for(i = 0; i < rSubject.NEED_QUEST.Length; i++){
				if(rSubject.NEED_QUEST[i] > 0){
					rFixQuest = MgrGVFix.GetArrayQuest().FindByID(rSubject.NEED_QUEST[i]);
					if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID == m_nMiddleID){// このサブジェクトのクエストの終了条件が現在のガイドだった場合	
						rFixQuest = MgrGVFix.GetArrayQuest().FindByID(rSubject.QUEST_ID);
						if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID != m_nMiddleID){	// サブジェクトの頭のクエスト(この時点でのnextクエストの開始クエスト)であるクエストの旅程IDがこのガイドのものでない場合		
							if( m_arQuestGuideIDNext.FindIndex(nID => nID == rFixQuest.MIDDLE_TITLE_ID) < 0 ){
								m_arQuestGuideIDNext.Add(rFixQuest.MIDDLE_TITLE_ID);
							}
						}
					}
				}
			}
		}

		// キーマップクエストの相乗りクエストの前置に含まれているクエストの中で終了条件がこのガイドに含まれるもの
		foreach(S_FIX_KEYMAP rFixKeyMap in MgrGVFix.GetArrayKeyMap()){
			// Scans every key map; if one of its required quests belongs to this guide, each
			// start-purpose subject of that key map is added by its PURPOSE_ID directly, with no
			// quest lookup and no own-guide check.
			foreach(int need in rFixKeyMap.NEED_QUEST){
				if(need > 0){
					rFixQuest = MgrGVFix.FindDataQuest(need);
					if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID == m_nMiddleID){
						foreach(S_FIX_KEYMAP_SUBJECT rSubject in MgrGVFix.GetArrayKeyMapSubject()){
							if(rSubject.KEYMAP_ID == rFixKeyMap.ID && rSubject.IsStartPurpose()){ // 固定番号のキーマップと旅程キーが一致して旅程の開始条件がキーマップであり
								if( m_arQuestGuideIDNext.FindIndex(nID => nID == rSubject.PURPOSE_ID) < 0 ){
									m_arQuestGuideIDNext.Add((int)rSubject.PURPOSE_ID); // その旅程のクエスト旅程IDのクエストが終了条件で、それが含まれているキーマップの旅程IDを持った旅程の開始、その帰結クエストの旅程が末尾ガイドの内容となり追加
								}
							}
						}
					}
				}
			}
		}

		// 判定特殊条件（時間、難易度関連）で前提となるクエストがあるとき
		foreach(S_FIX_QUEST_JUDGEMENT fixJudgement in MgrGVFix.GetArrayQuestJudgement()){
			if(fixJudgement != null){
				// Reverse of the judgement source in InitMiddlePre: a judgement that requires a
				// quest of this guide makes the guide of the judgement's own quest a follower.
				for(i = 0 ; i < 6 ; ++i){
					if(fixJudgement.GetCondition(i) == 1 && fixJudgement.GetValue(i) > 0){
						rFixQuest = MgrGVFix.GetArrayQuest().FindByID(fixJudgement.GetValue(i));
						if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID == m_nMiddleID){	
							rFixQuest = MgrGVFix.GetArrayQuest().FindByID(fixJudgement.QUEST_ID);
							if(rFixQuest != null && rFixQuest.MIDDLE_TITLE_ID > 0 && rFixQuest.MIDDLE_TITLE_ID != m_nMiddleID){
								if( m_arQuestGuideIDNext.FindIndex(nID => nID == rFixQuest.MIDDLE_TITLE_ID) < 0 ){
									m_arQuestGuideIDNext.Add(rFixQuest.MIDDLE_TITLE_ID);
								}
							}
						}
					}
				}	
			}
		}

		m_bNext = true;
	}
	
	// 状態のアップデート
	// 並行クエスト用に修正を入れる
	public void UpdateStatus( bool bLoginInit = false ){
		// The cleared collection is keyed by quest ID and holds the clear time string as its
		// value.
		Dictionary< int, string >	arClearQuest = MgrGVPlayer.CLEARED_QUEST_LIST.QUEST_CLEAR_ARRAY;
		List< S_INFO_QUEST >		arQuestStack = MgrGVPlayer.QUEST_LIST.QUEST_ARRAY;
		
		bool isIncomplete = false;
				
		// 終了条件がクリア済みかチェックする
		if(arClearQuest.ContainsKey( m_nQuestEndID )){
			// isIncomplete is set whenever the guide has been reached at all, either by clearing
			// its end quest or by holding one of its quests.
			isIncomplete = true;
			// Flags fire only on an actual change, so repeated calls after completion raise
			// nothing.
			if(m_nCurrentID != 0 || m_nClearNum != m_nTotal){
				m_nCurrentID = 0;
				m_nClearNum = m_nTotal;
				// A login pass still updates the counters and the step, but it raises no flags and
				// logs nothing.
				if( !bLoginInit ){
					m_bIsUpdated = true;
					m_bIsUpdatedShown = false;
				
					// ガイドログをいじる
					MgrGVPlayer.QUEST_GUIDE_LIST.StoreAddUpdated(m_nMiddleID);
				}
			}
			// The clear time is refreshed on every call, even when nothing else changed.
			m_strClearTime = arClearQuest[ m_nQuestEndID ];
		}else{
			// この時Stack中は配下の個数分だけある
			// ガイドに存在するクエストが最も先に行っているものをとってくる
			foreach( var rQuestInHand in arQuestStack ){
				// Several chain quests can be held at once, and the loop keeps the one furthest
				// along. Example: with [10, 11, 50] and both 10 and 11 held, progressID goes 0
				// then 1, ending with current 11 and a cleared count of 1.
				int progressID = m_arQuestID.FindIndex(nID => nID == rQuestInHand.ID);
				if( progressID >= 0 ){
					isIncomplete = true;
					// Indexes below the stored count are ignored, so progress does not move
					// backward while any chain quest is held.
					if( progressID >= m_nClearNum){
						if( m_nCurrentID != rQuestInHand.ID || m_nClearNum != progressID ){
							m_nCurrentID = rQuestInHand.ID;
							m_nClearNum = progressID;
							if( !bLoginInit ){
								m_bIsUpdated = true;
								m_bIsUpdatedShown = false;
								
								// ガイドログを入れる
								MgrGVPlayer.QUEST_GUIDE_LIST.StoreAddUpdated(m_nMiddleID);
							}
						}
					}
				}
			}
		}

		// With no cleared end quest and no chain quest in hand, progress resets to zero.
		if( !isIncomplete ){
			m_nCurrentID = 0;
			m_nClearNum = 0;
		}

		// クエストがクリアされている場合は中身のチェック
		if(isIncomplete){
			// 開始条件まで以下である かつ 現在格納クエストが開始条件である場合
			if( STEP < E_QUEST_GUIDE_STEP.CONTRACT && m_nCurrentID == m_nQuestStartID && !bLoginInit ){
				// STEP still holds the previous call's value here, so the new flag is raised on
				// the call where a guide with a step below CONTRACT has its start quest as
				// current.
				m_bIsNew = true;
				m_bIsNewShown = false;
				
				MgrGVPlayer.QUEST_GUIDE_LIST.StoreAddNew(m_nMiddleID);
			}

			// 全クエストがクリアされているか
			if(IsClear()){
				m_eStep = E_QUEST_GUIDE_STEP.COMPLETE;
			}else if(IsCurrent()){
				m_eStep = E_QUEST_GUIDE_STEP.CONTRACT;
			}
		}else{
			m_eStep = E_QUEST_GUIDE_STEP.NONE;
		}
	}

	public bool IsClear(){
		// Uses >= so that a count equal to the chain length counts as cleared; UpdateStatus sets
		// it equal once the end quest is cleared.
		if( m_nClearNum >= m_nTotal ){
			return true;
		}
		return false;
	}

	public bool IsCurrent(){
		if(m_nCurrentID > 0){
			return true;
		}
		return false;
	}

	public bool IsStart(){
		// True once any progress is recorded, either a quest in hand or at least one cleared
		// quest.
		if(m_nClearNum > 0 || m_nCurrentID > 0 ){
			return true;
		}
		return false;
	}
	
	public bool IsQuestClear(int nQuestID){
		// A quest counts as cleared when its chain index is below the cleared count. With [10, 11,
		// 50] and a count of 1, only 10 is cleared; a quest outside the chain gives -1 and returns
		// false.
		int id = m_arQuestID.FindIndex(nID => nID == nQuestID);
		if(id < m_nClearNum && id >= 0){
			return true;
		}
		return false;
	}
}
