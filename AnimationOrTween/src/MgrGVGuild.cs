/*
 * Holds client-side fleet-collection and guild state and derives bonuses and flags from it.
 * S_INFO_FLEET_COLLECTION checks which of the player's owned officer collections a fleet's
 * captains complete. It filters them by effect kind, type and subtype and rolls each one's
 * activation chance. Non-stacking winners are kept one per effect, and ENHANCE bonuses are summed
 * into a three-slot array. S_INFO_GUILD is filled from server records through InitSTD,
 * InitRanking, InitGuildBoss and InitBBSLog, then answers role, membership, cooldown and
 * notification queries. The member, offer, request, effect and friend classes are plain holders
 * that these methods and callers fill, with lookups going through MgrGVFix master data and
 * MgrGVPlayer state.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Keeps the active and edit-phase collection ID lists plus one current effect. The effect methods
/// read master data on every call and cache nothing.
/// </summary>
public class S_INFO_FLEET_COLLECTION {
	//=========================================
	// メンバ変数
	//=========================================
	private List<int> m_arActiveOfficerCollectionID;			//うちの艦隊に当てまった提督コレクション
	/// <summary>
	/// SetEditCollectionID swaps this reference for the caller's list instead of copying into it,
	/// so the list object here can change identity.
	/// </summary>
	private List<int> m_arEditOfficerCollectionID = null;		//編成中の艦隊に当てまった提督コレクション
	/// <summary>
	/// Only SetCurrentCollection changes this; checkCollectionEffect returns new effects without
	/// storing them here.
	/// </summary>
	private S_INFO_COLLECTION_EFFECT m_infoCurrentCollection = null;		//現在効いているコレクション
	public S_INFO_FLEET_COLLECTION() {
		m_arActiveOfficerCollectionID = new List<int>();
		m_arEditOfficerCollectionID = new List<int>();
		m_infoCurrentCollection = new S_INFO_COLLECTION_EFFECT();
	} //S_INFO_FLEET_COLLECTION()
	//=========================================
	// プロパティ
	//=========================================
	public List<int> ACTIVE_COLLECTION_IDS {
		get {
			return m_arActiveOfficerCollectionID;
		} //get
	} //ACTIVE_COLLECTION_IDS
	public List<int> EDIT_COLLECTION_IDS {
		get {
			return m_arEditOfficerCollectionID;
		} //get
	} //EDIT_COLLECTION_IDS
	public S_INFO_COLLECTION_EFFECT CURRENT_COLLECTION {
		get {
			return m_infoCurrentCollection;
		} //get
	} //CURRENT_COLLECTION
	//=========================================
	// メソッド
	//=========================================
	public void Clear() {
		// Empties both ID lists but leaves the current collection effect as it was.
		m_arActiveOfficerCollectionID.Clear();
		m_arEditOfficerCollectionID.Clear();
	} //Clear()

	/// <summary>
	/// Refills the existing list in place, so references obtained from ACTIVE_COLLECTION_IDS stay
	/// valid; an empty array leaves it empty and a null array throws at Length.
	/// </summary>
	public void SetActiveCollectionID(int[] COLLECTION_ID) {
		m_arActiveOfficerCollectionID.Clear();
		
		for(int i=0; i< COLLECTION_ID.Length; ++i)
		{
			m_arActiveOfficerCollectionID.Add(COLLECTION_ID[i]);
		} //for
	} //SetActiveCollectionID()

	/// <summary>
	/// The previous list is emptied, then the field points at the caller's list, so a later
	/// ClearEditCollectionID or Clear empties the caller's list as well.
	/// </summary>
	public void SetEditCollectionID(List<int> COLLECTION_ID) {
		m_arEditOfficerCollectionID.Clear();
		m_arEditOfficerCollectionID = COLLECTION_ID;
	} //SetEditCollectionID()

	/// <summary>
	/// Empties whichever list object the field currently points to, which may be one handed in
	/// through SetEditCollectionID.
	/// </summary>
	public void ClearEditCollectionID() {
		m_arEditOfficerCollectionID.Clear();
	} //ClearEditCollectionID()

	/// <summary>
	/// Stores the reference as given, with no null check.
	/// </summary>
	public void SetCurrentCollection(S_INFO_COLLECTION_EFFECT infoEffct) {
		m_infoCurrentCollection = infoEffct;
	} //SetCurrentCollection()

	//艦隊から有効な提督コレクションを取得する
	public List<int> getActiveFleetCollections(S_ORGANIZE_SETTING rSetting) {
		//現在うちが持っている提督コレクションを取得
		List<int> rAlbumList = MgrGVPlayer.ALBUM_LIST.GetAllOfficerCollection();
		// Returns null rather than an empty list when no collections are owned;
		// checkCollectionEffect treats null and empty alike.
		if(rAlbumList.Count == 0) {
			return null;
		} //if

		//艦隊から可能な提督コレクションを抽出
		List<int> rResult = new List<int>();

		// Builds the fleet's captain group IDs; a captain whose card or card master row is missing
		// is skipped without error.
		List<S_INFO_UID> arUid = rSetting.GetAvailableCaptainList();
		List<short> arGroupID = new List<short>();

		//提督GroupIDリスト作成
		foreach(S_INFO_UID rUid in arUid) {
			S_INFO_CARD infoCard = MgrGVPlayer.CARD_LIST.Find(rUid);
			if(null == infoCard) {
				continue;
			} //if

			S_FIX_CARD pFix = MgrGVFix.FindDataCard(infoCard.ID);
			if(pFix == null) {
				continue;
			} //if

			// GROUP_ID is narrowed to short to match the GID slots; duplicate groups are harmless
			// because only Exists is used on this list.
			arGroupID.Add((short)pFix.GROUP_ID);
		} //foreach

		// A collection qualifies when every positive GID slot matches some captain's group, and
		// slots of zero or less are unused. For example, GID {3,7,0} with groups {7,3,5}
		// qualifies, while {3,9,0} fails at 9. A collection with no positive slot qualifies even
		// for an empty fleet.
		foreach(int id in rAlbumList) {
			S_FIX_OFFICER_COLLECTION rData = MgrGVFix.FindDataOfficerCollection(id);
			if(rData == null) {
				continue;
			} //if

			//このコレクションはうちの艦隊で成立可能かどうかチェック
			bool bAdd = true;
			for(int i=0; i<S_FIX_OFFICER_COLLECTION.GID_MAX; ++i) {
				short nGid = (short)(rData.GID[i]);

				if(nGid <= 0) {
					continue;
				} //if

				//味方艦隊の提督にこのGroupIDが含まれるかどうかを確認
				if(false == arGroupID.Exists(k => k == nGid)) {
					bAdd = false;
					break;
				} //if
			} //for

			if(bAdd) {
				// Adds the master row's ID, which is the value the row was looked up by.
				rResult.Add(rData.ID);
			} //if
		} //foreach

		return rResult;
	} //getActiveFleetCollections()

	/// <summary>
	/// Only ENHANCE effects may stack; every other type goes through the one-per-effect comparison
	/// in checkCollectionEffect.
	/// </summary>
	public bool IsMultipleEffect(E_COLLECTION_EFFECT_TYPE eType) {
		switch(eType) {
		case E_COLLECTION_EFFECT_TYPE.ENHANCE:
			return true;
		} //switch

		return false;
	} //IsMultipleEffect()

	//コレクションによる効果を調べる
	public List<S_INFO_COLLECTION_EFFECT> checkCollectionEffect(
		S_ORGANIZE_SETTING rSetting, 
		E_COLLECTION_EFFECT_KIND eKind = E_COLLECTION_EFFECT_KIND.INVALID, 
		E_COLLECTION_EFFECT_TYPE eType = E_COLLECTION_EFFECT_TYPE.INVALID, 
		E_COLLECTION_EFFECT_SUB_TYPE eSubType = E_COLLECTION_EFFECT_SUB_TYPE.INVALID
	) {
		//有効な提督コレクションが有るかどうか
		List<int> arCollectionID;
		// A null setting uses the stored active list instead of recomputing from captains.
		if(rSetting == null) {
			arCollectionID = ACTIVE_COLLECTION_IDS;
		} //if
		else {
			arCollectionID = getActiveFleetCollections(rSetting);
		} //else

		// Callers must handle null here, as distinct from the empty list returned when every roll
		// later fails.
		if (arCollectionID == null || arCollectionID.Count == 0) {
			return null;
		}//if

		//この艦隊による効果対象のコレクションを抽出
		List<S_FIX_OFFICER_COLLECTION> infoCollectionArray = new List<S_FIX_OFFICER_COLLECTION>();
		for(int i=0; i<arCollectionID.Count; ++i) {
			//コレクション効果情報取得
			S_FIX_OFFICER_COLLECTION infoCollection = MgrGVFix.FindDataOfficerCollection(arCollectionID[i]);
			if(infoCollection == null) {
				continue;
			} //if

			//種類が一致したもののみ抽出
			if(eKind != E_COLLECTION_EFFECT_KIND.INVALID) {
				// The kind filter is compared against the collection's EFFECT_ID, the same key
				// used to fetch the effect row below.
				if(infoCollection.EFFECT_ID != (int)eKind) {
					continue;
				} //if
			} //if

			//効果情報取得
			S_FIX_OFFICER_COLLECTION_EFFECT infoEffect = MgrGVFix.FindDataOfficerCollectionEffect(infoCollection.EFFECT_ID);
			// A collection whose effect row is missing is dropped even when no type filter is set.
			if(infoEffect == null) {
				continue;
			} //if

			//タイプが既定の値だったら抽出はしない
			if(eType == E_COLLECTION_EFFECT_TYPE.INVALID) {
				// With no type filter, the subtype filter is ignored as well, since subtype is
				// checked only after a type match.
				infoCollectionArray.Add(infoCollection);
				continue;
			} //if

			//タイプが一致したもののみ抽出
			if(infoEffect.EFFECT_TYPE != (int)eType) {
				continue;
			} //if
		
			//サブタイプも利用する場合
			if(eSubType != E_COLLECTION_EFFECT_SUB_TYPE.INVALID) {
				if((E_COLLECTION_EFFECT_SUB_TYPE)(infoEffect.EFFECT_SUB_TYPE) != eSubType) {
					continue;
				} //if
			} //if

			infoCollectionArray.Add(infoCollection);
		} //for

		//確立計算してMax Valueを利用するかどうか調べる
		List<S_FIX_OFFICER_COLLECTION> infoEffectCollectionArray = new List<S_FIX_OFFICER_COLLECTION>();
		// Each surviving collection rolls once per call, so repeated calls can return different
		// sets. UnityEngine.Random.Range with ints excludes the upper bound, so the roll is 1 to
		// 100. A rate of 30 passes on 30 of the 100 values, 100 always passes, and 0 never does.
		for(int i=0; i<infoCollectionArray.Count; ++i) {
			S_FIX_OFFICER_COLLECTION infoCollection = infoCollectionArray[i];
			
			//確率計算
			int nRate = UnityEngine.Random.Range(1, 101);
			if(nRate > infoCollection.EFFECT_RATE) {
				continue;
			} //if

			//コレクション効果情報取得
			S_FIX_OFFICER_COLLECTION_EFFECT infoEffect = MgrGVFix.FindDataOfficerCollectionEffect(infoCollection.EFFECT_ID);

			//まずこのコレクションを有効なものに登録する
			if(infoEffectCollectionArray.Count == 0 || IsMultipleEffect((E_COLLECTION_EFFECT_TYPE)(infoEffect.EFFECT_TYPE)) == true) {
				infoEffectCollectionArray.Add(infoCollection);
			} //if
			else {
				//効果を登録されているものと比較する
				bool bSameCollection = false;
				// Non-stacking collections compete per EFFECT_ID. A higher EFFECT_VALUE replaces
				// the registered one, and a tie goes to the higher EFFECT_RATE; otherwise the
				// newcomer is dropped. For example, a registered value 5 at rate 50 loses to a new
				// value 5 at rate 80, while a new value 4 is discarded.
				for(int j=0; j<infoEffectCollectionArray.Count; ++j) {
					S_FIX_OFFICER_COLLECTION infoRegistInfo = infoEffectCollectionArray[j];
					if(infoCollection.EFFECT_ID == infoRegistInfo.EFFECT_ID) {
						//同じ効果を持っている -> 数値が大きいほうが勝ち
						bSameCollection = true;
						if(infoCollection.EFFECT_VALUE > infoRegistInfo.EFFECT_VALUE) {
							// The winner lands at the end of the list, where this loop meets it
							// again; being equal to itself, it stays in place.
							infoEffectCollectionArray.Remove(infoRegistInfo);
							infoEffectCollectionArray.Add(infoCollection);
						} //if
						else if(infoCollection.EFFECT_VALUE == infoRegistInfo.EFFECT_VALUE) {
							//値が一緒の場合は発動確率が大きいほうを登録する
							if(infoCollection.EFFECT_RATE > infoRegistInfo.EFFECT_RATE) {
								infoEffectCollectionArray.Remove(infoRegistInfo);
								infoEffectCollectionArray.Add(infoCollection);
							} //if
						} //if
					} //if
				} //for

				//効果を持っていなかったら新規に登録する
				if(!bSameCollection) {
					infoEffectCollectionArray.Add(infoCollection);
				} //if
			} //else
		} //for

		//結果格納        
		List<S_INFO_COLLECTION_EFFECT> infoCollectionEffectArray = new List<S_INFO_COLLECTION_EFFECT>();
		// The result keeps only the collection ID and EFFECT_VALUE; callers needing the subtype
		// look the collection up again.
		for(int i=0; i<infoEffectCollectionArray.Count; ++i) {
			S_FIX_OFFICER_COLLECTION infoCollection = infoEffectCollectionArray[i];
			S_INFO_COLLECTION_EFFECT infoCollectionEffect = new S_INFO_COLLECTION_EFFECT();
			infoCollectionEffect.COLLECTION_ID = infoCollection.ID;
			infoCollectionEffect.EFFECT_VAL = infoCollection.EFFECT_VALUE;
			infoCollectionEffectArray.Add(infoCollectionEffect);
		} //for
	
		return infoCollectionEffectArray;
	} //checkCollectionEffect()

	//力効果があるコレクションを抽出しパラメータ増加を行う
	//パラメータ順はポイント、アイテム、商業の順番
	//力ごとに数値が大きいもののみ有効にする
	public int[] getPowerBonusByCollectionSkill(S_ORGANIZE_SETTING rSetting, E_OFFICER_POW_KIND ePow = E_OFFICER_POW_KIND.INVALID) {
		//サブタイプを調整する
		E_COLLECTION_EFFECT_SUB_TYPE eSubType = E_COLLECTION_EFFECT_SUB_TYPE.INVALID;
		// Maps the power kind to a subtype filter. INVALID or any other kind leaves the filter at
		// INVALID, so every ENHANCE collection counts.
		switch(ePow) {
		case E_OFFICER_POW_KIND.ITEM:
			eSubType = E_COLLECTION_EFFECT_SUB_TYPE.ITEM;
			break;
		case E_OFFICER_POW_KIND.POINT:
			eSubType = E_COLLECTION_EFFECT_SUB_TYPE.POINT;
			break;
		case E_OFFICER_POW_KIND.COMMERCE:
			eSubType = E_COLLECTION_EFFECT_SUB_TYPE.COMMERCE;
			break;
		} //switch

		//返す値
		int[] arPow = new int[3];

		//有効な力効果があるか調べる
		List<S_INFO_COLLECTION_EFFECT> infoCollectionEffectArray = checkCollectionEffect(rSetting, E_COLLECTION_EFFECT_KIND.INVALID, E_COLLECTION_EFFECT_TYPE.ENHANCE, eSubType);
		// Slots are 0 for point, 1 for item and 2 for commerce. Because ENHANCE stacks, every
		// passing collection adds its value instead of keeping only the largest. For example, two
		// POINT collections of 10 and 15 that both pass their rolls give slot 0 = 25.
		if(infoCollectionEffectArray != null && infoCollectionEffectArray.Count > 0) {
			for(int i=0; i<infoCollectionEffectArray.Count; ++i) {
				S_INFO_COLLECTION_EFFECT infoEffect = infoCollectionEffectArray[i];
			
				//插入位置調べる
				S_FIX_OFFICER_COLLECTION infoCollection = MgrGVFix.FindDataOfficerCollection(infoEffect.COLLECTION_ID);
				if(infoCollection == null) {
					continue;
				} //if

				//コレクションはサブタイプを利用する
				S_FIX_OFFICER_COLLECTION_EFFECT infoRootEffect = MgrGVFix.FindDataOfficerCollectionEffect(infoCollection.EFFECT_ID);
				if(infoRootEffect == null) {
					continue;
				} //if

				// Subtypes other than these three add nothing.
				switch((E_COLLECTION_EFFECT_SUB_TYPE)(infoRootEffect.EFFECT_SUB_TYPE)) {
				case E_COLLECTION_EFFECT_SUB_TYPE.POINT:
					arPow[0] += infoEffect.EFFECT_VAL;
					break;
				case E_COLLECTION_EFFECT_SUB_TYPE.ITEM:
					arPow[1] += infoEffect.EFFECT_VAL;
					break;
				case E_COLLECTION_EFFECT_SUB_TYPE.COMMERCE:
					arPow[2] += infoEffect.EFFECT_VAL;
					break;
				} //switch
			} //for
		} //if
	
		// Always a three-element array, all zeros when no collection applies or
		// checkCollectionEffect returns null.
		return arPow;
	} //getPowerBonusByCollectionSkill()
} //S_INFO_FLEET_COLLECTION
	
/// <summary>
/// Result holder produced by checkCollectionEffect; both fields start at 0.
/// </summary>
public class S_INFO_COLLECTION_EFFECT {
	//=========================================
	// メンバ変数
	//=========================================
	private int m_nCollectionID;		//有効になったコレクションID。レアリティ確認で利用
	private int m_nEffectVal;			//効果数値
	//=========================================
	// プロパティ
	//=========================================
	public S_INFO_COLLECTION_EFFECT() {
		m_nCollectionID = 0;
		m_nEffectVal = 0;
	} //S_INFO_COLLECTION_EFFECT()

	public int COLLECTION_ID {
		get {
			return m_nCollectionID;
		} //get
		set {
			m_nCollectionID = value;
		} //set
	} //COLLECTION_ID

	public int EFFECT_VAL {
		get {
			return m_nEffectVal;
		} //get
		set {
			m_nEffectVal = value;
		} //set
	} //EFFECT_VAL
} //S_INFO_COLLECTION_EFFECT

/// <summary>
/// Friend entry filled through the full constructor; afterwards only the status can change, through
/// UpdateStatus. The empty constructor leaves level 1, an empty name, invite state -1 and ID 0.
/// </summary>
public class S_INFO_FRIEND
{
	//====================================
	// メンバ変数
	//====================================
	protected int					m_rFriendID;			// ユーザーID(キーと被りチェック用)
	protected E_FRIEND_STATUS		m_eStatus;				// 友達ステータス
	protected bool					m_bIsOnline;			// オンラインフラグ
	protected int					m_nLv			= 1;	// レベル
	protected string				m_strName		= string.Empty;	// プレイヤー名
	protected int					m_nInviteState = -1;	// 招待状態(-1はステータスなし、0はインバイト拒否、1はインバイト許可)
	//====================================
	// プロパティ
	//====================================
	public int PLAYER_ID{
		get{
			return m_rFriendID;
		}
	}
	
	public E_FRIEND_STATUS STATUS{
		get{
			return m_eStatus;
		}
	}
	
	public int LV{
		get{
			return m_nLv;
		}
	}	
	
	public string NAME{
		get{
			return m_strName;
		}
	}
	
	public bool IS_ONLINE{
		get{
			return m_bIsOnline;
		}
	}	
	
	public int INVITE_STATE{
		get{
			return m_nInviteState;
		}
	}
	//====================================
	// メソッド
	//====================================
	public S_INFO_FRIEND()
	{
		
	}
	
	/// <summary>
	/// Invite state defaults to -1 when the caller omits it.
	/// </summary>
	public S_INFO_FRIEND( int nID, int nLv, E_FRIEND_STATUS eStatus, string strName, bool bOnline, int nInviteState = -1 )
	{
		m_rFriendID             = nID;
		m_nLv                   = nLv;
		m_eStatus               = eStatus;
		m_strName               = strName;
		m_bIsOnline             = bOnline;
		m_nInviteState			= nInviteState;
	}
	
	public void UpdateStatus( E_FRIEND_STATUS _eStatus)
	{
		m_eStatus = _eStatus;
	}
}

/// <summary>
/// Guild view for the current player. InitSTD must run before the member, sub-leader and dictionary
/// queries return data, and ranking and boss data arrive through their own Init calls.
/// </summary>
public class S_INFO_GUILD
{
	//============================================
	// メンバ変数
	//============================================
	private int m_nGuildID;
	private int m_nMyselfID;
	private int m_nLeaderID;
	private int m_nDelegatePlayerID;			// 委譲ID
	private E_GUILD_POLICY m_ePolicy;
	private int m_nLevel;
	private int m_nDonationTotal;
	/// <summary>
	/// Set from LEADER_FLAG, not by comparing MYSELF_ID with LEADER_ID; IsLeader, GetNews and the
	/// delegate checks read only this flag.
	/// </summary>
	private bool m_bLeader;
	private int m_nTitle;
	private E_GUILD_PLAYER_STATE m_ePrivateFlag;
	private E_GUILD_PERMIT m_eOfferPermitFlag;
	private E_GUILD_NOTICE_TYPE m_eNoticeFlag;
	private string m_strGuildName = string.Empty;
	private string m_strLeaderName = string.Empty;
	private string m_strProfile = string.Empty;
	private string m_strHourUpdateDate = string.Empty;
	private string m_strWeekUpdateDate = string.Empty;
	/// <summary>
	/// Both dates default to when this object was created and are kept when the server sends an
	/// empty string.
	/// </summary>
	private DateTime m_dtCreateDate = DateTime.Now;
	private DateTime m_dtJoinLimit = DateTime.Now;
	private Dictionary<int, S_INFO_GUILD_MEMBER> m_htMember;
	private Dictionary<int, S_INFO_GUILD_REQUEST> m_htRequest;
	private Dictionary<int, S_INFO_GUILD_OFFER> m_htOffer;
	private Dictionary<int, S_INFO_GUILD_REQUEST> m_htInvite;
	private List<S_INFO_GUILD_BBS> m_arBBSLog;
	/// <summary>
	/// The ranking arrays are stored by reference from the ranking record, not copied.
	/// </summary>
	private int[] m_arCurRank;
	private int[] m_arBeforeRank;
	private ulong[] m_arCurPoint;
	private byte m_nRewardFlag;
	/// <summary>
	/// Sub-leader slots, where 0 marks an empty slot for IsEmptySubLeader.
	/// </summary>
	private int[] m_arSubLeaderID;
	private bool m_bSubLeader;
	private int m_nGoldenLeaf;
	private int[] m_arGuildBossRank;

	//============================================
	// プロパティ
	//============================================
	public int ID {
		get	{
			return m_nGuildID;
		}
	}
	public string NAME { 
		get	{
			return m_strGuildName;
		}
	}
	public int MYSELF_ID {
		get {
			return m_nMyselfID;
		}
	}	
	public int LEADER_ID {
		get	{
			return m_nLeaderID;
		}
	}
	public string LEADER_NAME {
		get {
			return m_strLeaderName;
		}
	}
	public E_GUILD_POLICY POLICY {
		get {
			return m_ePolicy;
		}
	}
	public string PROFILE {
		get {
			return m_strProfile;
		}
	}
	public int LEVEL {
		get {
			return m_nLevel;
		}
	}
	public int DONATION_TOTAL { 
		get {
			return m_nDonationTotal;
		}
	}
	public int TITLE { 
		get {
			return m_nTitle;
		}
	}
	public E_GUILD_PLAYER_STATE STATE { 
		get {
			return m_ePrivateFlag;
		}
	}
	public E_GUILD_PERMIT PERMIT { 
		get	{
			return m_eOfferPermitFlag;
		}
	}
	public E_GUILD_NOTICE_TYPE NOTICE_TYPE {
		get {
			return m_eNoticeFlag;
		}
	}	
	public Dictionary<int, S_INFO_GUILD_REQUEST> REQUEST {
		get {
			return m_htRequest;
		}
	}
	public Dictionary<int, S_INFO_GUILD_OFFER> OFFER {
		get {
			return m_htOffer;
		}
	}
	public Dictionary<int, S_INFO_GUILD_REQUEST> INVITE {
		get {
			return m_htInvite;
		}
	}
	public List<S_INFO_GUILD_BBS> BBS_LOG_LIST {
		get {
			return m_arBBSLog;
		}
	}
	public int[] CUR_RANK {
		get {
			return m_arCurRank;
		}
	}
	public ulong[] CUR_POINT {
		get {
			return m_arCurPoint;
		}
	}
	public int[] BEFORE_RANK {
		get {
			return m_arBeforeRank;
		}
	}
	public byte REWARD_FLAG {
		get {
			return m_nRewardFlag;
		}
	}
	public string HOUR_UPDATE_DATE {
		get {
			return m_strHourUpdateDate;
		}
	}
	public string WEEK_UPDATE_DATE {
		get {
			return m_strWeekUpdateDate;
		}
	}
	public DateTime CREATE_DATE {
		get {
			return m_dtCreateDate;
		}
	}
	public DateTime JOIN_LIMIT {
		get {
			return m_dtJoinLimit;
		}
	}
	public int GOLDEN_LEAF {
		get {
			return m_nGoldenLeaf;
		}
	}
	public int[] GUILD_BOSS_RANK {
		get {
			return m_arGuildBossRank;
		}
	}

	//============================================
	// メソッド
	//============================================
	public S_INFO_GUILD() {
	}

	/// <summary>
	/// ギルドデータの初期化.
	/// </summary>
	public void InitSTD(S_UT_GUILD_STD rUtSTD) {
		// Reloading overwrites every scalar and recreates all dictionaries, so earlier members,
		// requests, offers and invites are discarded.
		m_nGuildID = rUtSTD.ID;
		m_strGuildName = rUtSTD.NAME;
		m_nMyselfID = rUtSTD.MYSELF_ID;
		m_nLeaderID = rUtSTD.LEADER_ID;
		m_strLeaderName = rUtSTD.LEADER_NAME;
		m_nLevel = rUtSTD.LEVEL;
		
		// A non-empty string that DateTime.Parse cannot read throws FormatException and stops the
		// load partway.
		if (!rUtSTD.CREATE_DATE.Equals(string.Empty)) {
			m_dtCreateDate = DateTime.Parse(rUtSTD.CREATE_DATE);
		}
		
		if (!rUtSTD.JOIN_LIMIT.Equals(string.Empty)) {
			m_dtJoinLimit = DateTime.Parse(rUtSTD.JOIN_LIMIT);
		}
		
		m_ePolicy = (E_GUILD_POLICY)rUtSTD.POLICY;
		m_nDonationTotal = rUtSTD.DONATION;
		m_bLeader = rUtSTD.LEADER_FLAG > 0 ? true : false;
		m_nTitle = rUtSTD.TITLE;
		m_ePrivateFlag = (E_GUILD_PLAYER_STATE)rUtSTD.PRIVATE_FLAG;
		m_eOfferPermitFlag = (E_GUILD_PERMIT)rUtSTD.OFFER_PERMIT_FLAG;
		m_eNoticeFlag = (E_GUILD_NOTICE_TYPE)rUtSTD.NOTICE_FLAG;
		m_nDelegatePlayerID = rUtSTD.DELEGATE_PLAYER_ID;
		m_strProfile = rUtSTD.PROFILE;
		m_htMember = new Dictionary<int, S_INFO_GUILD_MEMBER>();
		m_htRequest = new Dictionary<int, S_INFO_GUILD_REQUEST>();
		m_htOffer = new Dictionary<int, S_INFO_GUILD_OFFER>();
		m_htInvite = new Dictionary<int, S_INFO_GUILD_REQUEST>();

		// The parallel-array groups load in order, and a null ID array returns at once. Every
		// later group is then skipped, so the dictionaries stay empty and the sub-leader array and
		// flag keep their previous values.
		if (rUtSTD.MEMBER_ID == null)
			return;

		// The name and level arrays are read at the same index, so they must be at least as long
		// as MEMBER_ID; a repeated ID makes Dictionary.Add throw.
		for (int i = 0; i < rUtSTD.MEMBER_ID.Length; i++) {
			int nID = rUtSTD.MEMBER_ID[i];
			string strName = rUtSTD.MEMBER_NAME[i];
			byte byLv = rUtSTD.MEMBER_LV[i];
			S_INFO_GUILD_MEMBER info = new S_INFO_GUILD_MEMBER(strName, byLv);
			m_htMember.Add(nID, info);
		}
		
		m_bSubLeader = false;
		// Copies the slots and sets m_bSubLeader when the player's own ID is among them.
		m_arSubLeaderID = new int[rUtSTD.SUBLEADER_ID.Length];

		for (int i = 0; i < rUtSTD.SUBLEADER_ID.Length; i++) {
			m_arSubLeaderID[i] = rUtSTD.SUBLEADER_ID[i];

			if (rUtSTD.MYSELF_ID == rUtSTD.SUBLEADER_ID[i]) {
				m_bSubLeader = true;
			}
		}
		
		if (rUtSTD.REQUEST_ID == null)
			return;

		for (int i = 0; i < rUtSTD.REQUEST_ID.Length; i++) {
			int nID = rUtSTD.REQUEST_ID[i];
			string strName = rUtSTD.REQUEST_NAME[i];
			byte byLv = rUtSTD.REQUEST_LEVEL[i];
			S_INFO_GUILD_REQUEST info = new S_INFO_GUILD_REQUEST();
			info.SetRequestInfo(nID, strName, byLv);
			m_htRequest.Add(nID, info);
		}
		
		if (rUtSTD.OFFER_GUILD_ID == null)
			return;

		for (int i = 0; i < rUtSTD.OFFER_GUILD_ID.Length; i++) {
			int nGuildID = rUtSTD.OFFER_GUILD_ID[i];
			string strGuildName = rUtSTD.OFFER_GUILD_NAME[i];
			int nPlayerID = rUtSTD.OFFER_PLAYER_ID[i];
			string strPlayerName = rUtSTD.OFFER_PLAYER_NAME[i];
			byte byPolicy = rUtSTD.OFFER_GUILD_POLICY[i];
			byte byLv = rUtSTD.OFFER_GUILD_LEVEL[i];
			int nTotal = rUtSTD.OFFER_GUILD_DONATION[i];
			byte byNum = rUtSTD.OFFER_GUILD_MEMBER_NUM[i];
			string strLeaderName = rUtSTD.OFFER_GUILD_LEADER[i];
			string strProfile = rUtSTD.OFFER_GUILD_PROFILE[i];
			S_INFO_GUILD_OFFER info = new S_INFO_GUILD_OFFER();
			info.SetGuildInfo(nGuildID, strGuildName, strLeaderName, strProfile);
			info.SetGuildParam(byPolicy, byLv, nTotal, byNum);
			info.SetPlayerInfo(nPlayerID, strPlayerName);
			// Offers are keyed by guild ID, so two offers from one guild make Add throw.
			m_htOffer.Add(nGuildID, info);
		}
		
		if (rUtSTD.INVITE_PLAYER_ID == null)
			return;

		for (int i = 0; i < rUtSTD.INVITE_PLAYER_ID.Length; i++) {
			int nID = rUtSTD.INVITE_PLAYER_ID[i];
			string strName = rUtSTD.INVITE_PLAYER_NAME[i];
			byte byLv = rUtSTD.INVITE_PLAYER_LEVEL[i];
			S_INFO_GUILD_REQUEST info = new S_INFO_GUILD_REQUEST();
			info.SetRequestInfo(nID, strName, byLv);
			m_htInvite.Add(nID, info);
		}
	}

	/// <summary>
	/// ギルドランキングの初期化.
	/// </summary>
	public void InitRanking(S_UT_GUILD_RANKING rUtRanking) {
		// Stores the arrays as given; later changes to the record's arrays show through these
		// properties.
		m_arCurRank = rUtRanking.CUR_RANK;
		m_arBeforeRank = rUtRanking.BEFORE_RANK;
		m_arCurPoint = rUtRanking.CUR_POINT;
		m_nRewardFlag = rUtRanking.REWARD_FLAG;
		m_strHourUpdateDate = rUtRanking.HOUR_UPDATE_DATE;
		m_strWeekUpdateDate = rUtRanking.WEEK_UPDATE_DATE;
	}

	/// <summary>
	/// ギルドボスの初期化.
	/// </summary>
	public void InitGuildBoss(int nGoldenLeaf, int[] arGuildBoss) {
		m_nGoldenLeaf = nGoldenLeaf;
		m_arGuildBossRank = arGuildBoss;
	}

	/// <summary>
	/// ギルド加入済みか.
	/// </summary>
	public bool IsJoin() {
		// Needs both a non-zero guild ID and the JOINED state, so a player with a guild ID but
		// another state counts as not joined.
		return (m_nGuildID != 0 && m_ePrivateFlag == E_GUILD_PLAYER_STATE.JOINED);
	}
	
	/// <summary>
	/// ギルド長か.
	/// </summary>
	public bool IsLeader() {
		return m_bLeader;
	}

	/// <summary>
	/// ギルド長補佐か.
	/// </summary>
	public bool IsSubLeader() {
		return m_bSubLeader;
	}

	/// <summary>
	/// ギルド長補佐か.
	/// </summary>
	public bool IsSubLeader(int nMemberID) {
		// Uses the slot array set in InitSTD; a member ID of 0 matches any empty slot.
		for(int i = 0 ; i < m_arSubLeaderID.Length ; i++){
			if (m_arSubLeaderID[i] == nMemberID) {
				return true;
			}
		}

		return false;
	}
	
	/// <summary>
	/// ギルド長補佐の空きがあるか.
	/// </summary>
	public bool IsEmptySubLeader() {
		for(int i = 0 ; i < m_arSubLeaderID.Length ; i++){
			if (m_arSubLeaderID[i] == 0) {
				return true;
			}
		}

		return false;
	}
	
	/// <summary>
	/// ギルド脱退クールダウン中か.
	/// </summary>
	public bool IsCoolDown() {
		// True while server time is earlier than the join limit; with no limit loaded, that limit
		// is the object's creation time.
		if(MgrGVPlayer.SYSTEM.SERVER_TIME < m_dtJoinLimit) {
			return true;
		}
	
		return false;
	}

	/// <summary>
	/// ギルドレベルMAXか.
	/// </summary>
	public bool IsMaxLevel() {
		// Only exactly 60 counts, so a level above 60 reads as not at max.
		if (m_nLevel == 60) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// ギルド創設後7日経過しているか.
	/// </summary>
	public bool IsOld() {
		// True only once server time is strictly later than creation plus seven days.
		DateTime dtWeek = m_dtCreateDate.AddDays(7);
		if (MgrGVPlayer.SYSTEM.SERVER_TIME > dtWeek) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// 加入申請されてるか.
	/// </summary>
	public bool IsRequest() {
		// The dictionary is null before InitSTD runs, and that reads as no requests.
		if (m_htRequest == null) {
			return false;
		}

		if (m_htRequest.Count != 0) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// ギルドの加入申請してるか.
	/// </summary>
	public bool IsOffer() {
		if (m_htOffer == null) {
			return false;
		}

		if (m_htOffer.Count != 0) {
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// ギルドに招待されてるか.
	/// </summary>
	public bool IsInvite() {
		if (m_htInvite == null) {
			return false;
		}

		if (m_htInvite.Count != 0) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// ギルドからの通知があるか.
	/// </summary>
	public bool IsNotice() {
		if(m_eNoticeFlag != E_GUILD_NOTICE_TYPE.INVALID) {
			return true;
		}

		return false;
	}	

	/// <summary>
	/// ギルド長かギルド長補佐か.
	/// </summary>
	public bool IsApprovalAuth() {
		// Reads the role flags set in InitSTD, not the stored IDs.
		if (IsLeader() || IsSubLeader()) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// ギルド長→加入申請数、未加入→ギルド加入申請数を返す.
	/// </summary>
	public int GetNews() {
		// The leader gets the pending request count, and a non-leader who has not joined gets the
		// offer count. A joined non-leader, including a sub-leader, gets 0.
		if (m_bLeader)	{
			if (m_htRequest != null) {
				return m_htRequest.Count;
			}
		}
		else if (!IsJoin()) {
			if (m_htOffer != null) {
				return m_htOffer.Count;
			}
		}

		return 0;
	}
	
	/// <summary>
	/// 委譲IDの一致確認.
	/// </summary>
	public bool IsDelegate(int _id) {
		// Only the leader can match, so a non-leader always gets false even when the IDs are
		// equal.
		if(m_bLeader && m_nDelegatePlayerID == _id) {
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// 委譲IDの有無.
	/// </summary>
	public bool IsDelegateInfo() {
		if(m_bLeader) {
			// A stored ID of 0 means no delegation target.
			return (m_nDelegatePlayerID == 0 ? false : true);
		}
		
		return false;
	}

	/// <summary>
	/// ギルドボスエフェクトの確認.
	/// </summary>
	public bool IsGuildBossEffect() {
		if (m_arGuildBossRank == null || m_arGuildBossRank.Length == 0) {
			return false;
		}

		// True when any rank lies between 1 and 10 inclusive; 0 or negative ranks count as
		// unranked.
		foreach (int rank in m_arGuildBossRank) {
			if (rank <= 10 && rank > 0)
				return true;
		}

		return false;
	}

	/// <summary>
	/// ギルドLvから総員数を取得.
	/// </summary>
	public int GetMaxMemberNum(int nLv) {
		// Returns 0 when the level has no master row, so callers cannot tell an unknown level from
		// a zero cap.
		S_FIX_GUILD_LV_UP rLvUp = MgrGVFix.FindDataGuildLvUp(nLv);
		if (rLvUp == null) {
			return 0;
		}

		return rLvUp.MAX_MEMBER;
	}

	/// <summary>
	/// メンバ総員数を取得.
	/// </summary>
	public int GetMemberNum() {
		if (m_htMember == null) {
			return 0;
		}

		return m_htMember.Count;
	}

	/// <summary>
	/// メンバのIDリストを取得.
	/// 先頭がギルド長IDになっている.
	/// </summary>
	public int[] GetMemberIDList() {
		if (m_htMember == null) {
			return null;
		}

		// Dictionary key order is not defined, so only the first position is fixed. For example,
		// keys {12, 40, 7} with leader 7 become {7, 40, 12}. If the leader is absent or already
		// first, the array is unchanged.
		int nNum = m_htMember.Keys.Count;
		int[] arIdList = new int[nNum];
		m_htMember.Keys.CopyTo(arIdList, 0);

		// Starts at 1 because index 0 needs no swap.
		for (int i = 1; i < nNum; i++) {
			if(m_nLeaderID == arIdList[i]) {
				int nNo = arIdList[0];
				arIdList[0] = arIdList[i];
				arIdList[i] = nNo;
				break;
			}
		}
		
		return arIdList;
	}

	/// <summary>
	/// メンバのPN取得.
	/// </summary>
	public string GetMemberName(int nID) {
		if (m_htMember == null) {
			return string.Empty;
		}

		if (!m_htMember.ContainsKey(nID)) {
			return string.Empty;
		}

		return m_htMember[nID].NAME;
	}

	/// <summary>
	/// メンバのLv取得.
	/// </summary>
	public byte GetMemberLv(int nID) {
		// Level 1 is returned both before loading and for an unknown ID.
		if (m_htMember == null) {
			return 1;
		}

		if (!m_htMember.ContainsKey(nID)) {
			return 1;
		}

		return m_htMember[nID].LEVEL;
	}

	/// <summary>
	/// ギルド通知情報登録.
	/// </summary>
	public void InitBBSLog(S_UT_GUILD_BBS rBBSLog) {
		// The list is created on first use and reused afterwards, so references from BBS_LOG_LIST
		// see the cleared and refilled contents.
		if (m_arBBSLog == null) {
			m_arBBSLog = new List<S_INFO_GUILD_BBS>();
		}

		m_arBBSLog.Clear();

		// Adds one entry per BBS_ID, with SetBBSData reading row i of the record's arrays.
		for (int i = 0; i < rBBSLog.BBS_ID.Length; i++) {
			S_INFO_GUILD_BBS info = new S_INFO_GUILD_BBS();
			info.SetBBSData(rBBSLog, i);
			m_arBBSLog.Add(info);
		}
	}

	/// <summary>
	/// ID号からギルドを作った時の最初のメッセージを取得.
	/// </summary>
	public string GetPolicyMsg(E_GUILD_POLICY ePolicy) {
		// The message for each policy is listed case by case, not derived from the enum value; an
		// unlisted policy returns an empty string.
		string buff = string.Empty;
		switch(ePolicy) {
		case E_GUILD_POLICY.INVALID:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_00);
			break;
		case E_GUILD_POLICY.CHILL:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_01);
			break;
		case E_GUILD_POLICY.DAILY:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_02);
			break;
		case E_GUILD_POLICY.TALK:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_04);
			break;
		case E_GUILD_POLICY.SERIOUS:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_05);
			break;
		case E_GUILD_POLICY.PRO:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_06);
			break;
		case E_GUILD_POLICY.BEGINNER:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_07);
			break;
		case E_GUILD_POLICY.ROUGH:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_08);
			break;
		case E_GUILD_POLICY.EVENT:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_03);
			break;
		case E_GUILD_POLICY.NOT_ALONE:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_09);
			break;
		case E_GUILD_POLICY.FRIEND:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_10);
			break;
		case E_GUILD_POLICY.RECRUIT:
			buff = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MOTTO_12);
			break;
		default:
			break;
		}

		return buff;
	}

	/// <summary>
	/// ギルドバッジ数の取得.
	/// </summary>
	public int GetGuildBossBadge() {
		int nBadge = 0;
		if (m_arGuildBossRank == null || m_arGuildBossRank.Length == 0) {
			return nBadge;
		}

		// Only a rank of exactly 1 earns a badge, unlike the 1 to 10 range in IsGuildBossEffect.
		foreach (int rank in m_arGuildBossRank) {
			if (rank == 1) {
				nBadge++;
			}
		}

		return nBadge;
	}
}

/// <summary>
/// Member name and level; the member ID exists only as the key in the guild's member dictionary.
/// </summary>
public class S_INFO_GUILD_MEMBER {
	//============================================
	// メンバ変数
	//============================================
	private byte m_nLevel;
	private string m_strName = string.Empty;
	
	//============================================
	// プロパティ
	//============================================
	public string NAME { 
		get	{
			return m_strName;
		}
	}

	public byte LEVEL {
		get {
			return m_nLevel;
		}
	}

	//============================================
	// メソッド
	//============================================
	public S_INFO_GUILD_MEMBER(string _strName, byte _nLv) {
		m_strName =_strName;
		m_nLevel = _nLv;
	}
}

/// <summary>
/// Filled by three setters in InitSTD; the policy stays a raw byte rather than E_GUILD_POLICY.
/// </summary>
public class S_INFO_GUILD_OFFER {
	//============================================
	// メンバ変数
	//============================================
	private int m_nGuildID;
	private int m_nPlayerID;
	private byte m_nGuildPolicy;
	private byte m_nGuildLevel;
	private int m_nDonationTotal;
	private byte m_nMemberNum;
	private string m_strGuildName = string.Empty;
	private string m_strPlayerName = string.Empty;
	private string m_strLeaderName = string.Empty;
	private string m_strProfile = string.Empty;

	//============================================
	// プロパティ
	//============================================
	public int GUILD_ID {
		get {
			return m_nGuildID;
		}
	}
	public string GUILD_NAME {
		get {
			return m_strGuildName;
		}
	}
	public int PLAYER_ID {
		get {
			return m_nPlayerID;
		}
	}
	public string PLAYER_NAME {
		get {
			return m_strPlayerName;
		}
	}
	public byte GUILD_POLICY {
		get {
			return m_nGuildPolicy;
		}
	}
	public byte GUILD_LEVEL {
		get {
			return m_nGuildLevel;
		}
	}
	public int DONATION_TOTAL {
		get {
			return m_nDonationTotal;
		}
	}
	public byte MEMBER_NUM {
		get {
			return m_nMemberNum;
		}
	}
	public string LEADER_NAME {
		get {
			return m_strLeaderName;
		}
	}
	public string PROFILE {
		get	{
			return m_strProfile;
		}
	}		

	//============================================
	// メソッド
	//============================================
	public S_INFO_GUILD_OFFER() {
	}

	public void SetGuildInfo(int nGuildID, string strGuildName, string strLeaderName, string strProfile) {
		m_nGuildID = nGuildID;
		m_strGuildName = strGuildName;
		m_strLeaderName = strLeaderName;
		m_strProfile = strProfile;
	}

	public void SetGuildParam(byte nPolicy, byte nLv, int nDonate, byte nNum) {
		m_nGuildPolicy = nPolicy;
		m_nGuildLevel = nLv;
		m_nDonationTotal = nDonate;
		m_nMemberNum = nNum;
	}

	public void SetPlayerInfo(int nPlayerID, string strPlayerName) {
		m_nPlayerID = nPlayerID;
		m_strPlayerName = strPlayerName;
	}
}

/// <summary>
/// Used for both incoming join requests and invites, filled through SetRequestInfo.
/// </summary>
public class S_INFO_GUILD_REQUEST {
	//============================================
	// メンバ変数
	//============================================
	private int m_nPlayerID;
	private byte m_nPlayerLevel;
	private string m_strPlayerName = string.Empty;

	//============================================
	// プロパティ
	//============================================
	public int PLAYER_ID {
		get {
			return m_nPlayerID;
		}
	}

	public string PLAYER_NAME {
		get {
			return m_strPlayerName;
		}
	}

	public byte PLAYER_LEVEL {
		get {
			return m_nPlayerLevel;
		}
	}
	
	//============================================
	// メソッド
	//============================================
	public S_INFO_GUILD_REQUEST() {

	}

	public void SetRequestInfo(int _nPlayerID, string _strPlayerName, byte _nPlayerLv) {
		m_nPlayerID = _nPlayerID;
		m_strPlayerName = _strPlayerName;
		m_nPlayerLevel = _nPlayerLv;
	}
}
