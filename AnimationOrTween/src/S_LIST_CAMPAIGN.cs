/*
 * Holds the campaign entries built from a tool-campaign source and answers lookups against them.
 * Init clears and refills the list with one S_INFO_CAMPAIGN per index of the source's ID array,
 * then reorders it by priority. Every query walks the list in that order, so methods that return
 * the first match depend on that sort. Most queries filter by TYPE against E_EVENT_TOOLCAMPAIGN
 * and by IsActive or IsNoticeActive, then read TARGET_ARRAY and REWARD_ARRAY by position. The
 * charge-scout, pick-up-scout and blueprint-lot checks fetch their active lists through
 * MgrGVPlayer.CAMPAIGN_LIST, and some answers are resolved further through MgrGVFix tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class S_LIST_CAMPAIGN
{
    /// <summary>
    /// Campaign entries in priority order once Init has run. The constructor leaves it empty, so
    /// every query returns its not-found value (false, 0, null or an empty list) until Init fills
    /// it.
    /// </summary>
    private List <S_INFO_CAMPAIGN> m_arCampaign;

	/// <summary>
	/// Starts true and is only read or written through ACTIVE_TALK; no query in this class consults
	/// it.
	/// </summary>
	private bool m_bActiveTalk = true;

    public S_LIST_CAMPAIGN()
    {
    m_arCampaign = new List<S_INFO_CAMPAIGN>();
    }

	public bool ACTIVE_TALK
	{
		get
		{
			return m_bActiveTalk;
		}

		set
		{
			m_bActiveTalk = value;
		}
	}

	public List<S_INFO_CAMPAIGN> LIST
	{
		get
		{
			return m_arCampaign;
		}
	}

	// Init.
    public void Init(S_UT_TOOLCAMPAIGN rUtToolCampaign)
	{
		// Clearing first makes Init repeatable: a second call rebuilds from the new source instead
		// of appending duplicates.
		m_arCampaign.Clear();

		// 戦役IDからデータ配列を作ります.
		int nSize = rUtToolCampaign.ID.Length;
		// The loop length comes from the ID array only. S_INFO_CAMPAIGN is handed the source plus
		// an index and reads that campaign's data at that index itself.
		for( int i = 0; i < nSize; i++ )
        {
            S_INFO_CAMPAIGN Campaign = new S_INFO_CAMPAIGN(rUtToolCampaign, i);
            m_arCampaign.Add(Campaign);
        }

		// ソートする.
		m_arCampaign = GetSortedList(m_arCampaign);
	}
	
	// Findによる検索.
	public S_INFO_CAMPAIGN FindDataByID( int nID )
	{
		// List.Find returns the first match in priority order, or null when no entry has that ID.
		return m_arCampaign.Find( k => k.ID == nID );
	}
	
	public S_INFO_CAMPAIGN FindDataByType( E_EVENT_TOOLCAMPAIGN eType )
	{
		return m_arCampaign.Find( k => k.TYPE == (int)eType );
	}
	
	//魂結晶増加ボーナス期間取得 アクティブなcampaignのみ
	public bool GetEndJewelBonusDate(ref DateTime rDate , int nFixID)
	{
		// Stops at the first active JEWEL_UP campaign that targets nFixID. rDate is left untouched
		// when false is returned.
		foreach ( var v in m_arCampaign )
		{
			if ( !v.IsActive() ) continue;
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.JEWEL_UP ) continue;
			if ( v.IsExistTarget( nFixID ) )
			{
				rDate = v.END;
				return true;
			}
		}
		return false;
	}

	// スカウト演出表示中にポイントを表示するかどうか
	public bool IsRequireShowScoutCP( int nScoutID )
	{
		// The first active SCOUT_EVENT campaign targeting nScoutID decides the answer. If its
		// SPECIAL_NOTICE is 0, the result is false without consulting later campaigns.
		foreach ( var v in m_arCampaign ) {
			if ( !v.IsActive() )						continue;
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.SCOUT_EVENT )	continue;

			if ( !v.TARGET_ARRAY.Contains( nScoutID ) )	continue;

			return ( v.SPECIAL_NOTICE > 0 );
		}
		
		return false;
	}
	
	public int FindFirstID()
	{
		foreach( var v in m_arCampaign )
		{
			// Returns 0 when nothing is notice-active, so 0 doubles as "none".
			if( v.IsNoticeActive() ) return v.ID;
		}
		
		return 0;
	}
	
	//同グループの期間中最初ID
	public int FindFirstIDSameGroup( int nGroupID )
	{
		foreach( var v in m_arCampaign )
		{
			if( v.IsNoticeActive() && v.GROUP_ID == nGroupID )
				return v.ID;
		}
		
		return 0;
	}
	
	public S_INFO_CAMPAIGN FindLoginConversation()
	{
		foreach ( var v in m_arCampaign ) {
			// Matches the raw type value 19 rather than an E_EVENT_TOOLCAMPAIGN member.
			if ( v.TYPE != 19 ) continue;
			if ( v.IsActive() )	return v;
		}
		return null;
	}
	
	public bool IsNoticeActive()
	{
		foreach( var v in m_arCampaign )
		{
			if( v.IsNoticeActive() ) return true;
		}
		
		return false;
	}
	
	//同グループの期間内最後のおしらせ終了時間
	public int GetNoticeDateActiveEventGroup( int nGroupID )
	{
		// Keeps the largest notice end, as seconds from Util.DateToSecond. With notice ends of 100
		// and 250 in the group the result is 250; with no match it stays 0.
		int nDate = 0;
		
		foreach( var v in m_arCampaign )
		{
			if( v.IsNoticeActive() && v.GROUP_ID == nGroupID )
			{
				int nTmpDate = Util.DateToSecond( v.NOTICE );
				if( nDate < nTmpDate ) nDate = nTmpDate;
			}
		}
		
		return nDate;
	}
	
	public bool IsLadderPVPActive()
	{
		foreach( var v in m_arCampaign )
		{
			// True if any entry is in any one of the three ladder PvP phases; the three methods
			// below each test a single phase.
			if( v.IsLadderPVPNoticeActive() || v.IsLadderPVPBattleActive() || v.IsLadderPVPRewardActive() ) return true;
		}
		return false;
	}
	public bool IsLadderPVPNoticeActive()
	{
		foreach( var v in m_arCampaign )
		{
			if( v.IsLadderPVPNoticeActive() ) return true;
		}
		return false;
	}
	public bool IsLadderPVPBattleActive()
	{
		foreach( var v in m_arCampaign )
		{
			if( v.IsLadderPVPBattleActive() ) return true;
		}
		return false;
	}
	public bool IsLadderPVPRewardActive()
	{
		foreach( var v in m_arCampaign )
		{
			if( v.IsLadderPVPRewardActive() ) return true;
		}
		return false;
	}
	
	public S_INFO_CAMPAIGN GetActiveLadderPVPCampaignInfo()
	{
		foreach( var v in m_arCampaign )
		{
			// Uses the same three-phase test as IsLadderPVPActive, but returns the first
			// qualifying entry instead of true.
			if( v.IsLadderPVPNoticeActive() || v.IsLadderPVPBattleActive() || v.IsLadderPVPRewardActive() )
				return v;
		}
		
		return null;
	}
	
	public int GetNoticeActiveNum()
	{
		// Counts the same entries that GetNoticeActiveList wraps, so this equals that list's
		// Count.
		int nNum = 0;
		
		foreach( var v in m_arCampaign )
		{
			if( v.IsNoticeActive() )
			{
				++nNum;
			}
		}
		
		return nNum;
	}
	
	public List<GVSPItemCampaign> GetNoticeActiveList()
	{
		List<GVSPItemCampaign> arInfo = new List<GVSPItemCampaign>();

		// Numbering starts at 1 and advances only for included entries, in priority order. For
		// example, notice-active entries at positions 2 and 5 become items 1 and 2.
		int nCount = 1;

		foreach( var v in m_arCampaign )
		{
			if( v.IsNoticeActive() )
			{
				var Spitem = new GVSPItemCampaign(nCount);
				Spitem.SetInfo(v);
				arInfo.Add(Spitem);

				++nCount;
			}
		}
		
		return arInfo;
	}

	public List<GVSPItemCampaign> GetSameGroupNoticeActiveList( int nGroupID )
	{
		List<GVSPItemCampaign> arInfo = new List<GVSPItemCampaign>();

		int nCount = 1;

		foreach( var v in m_arCampaign )
		{
			if( v.IsNoticeActive() && v.GROUP_ID == nGroupID )
			{
				var Spitem = new GVSPItemCampaign(nCount);
				Spitem.SetInfo(v);
				arInfo.Add(Spitem);

				++nCount;
			}
		}

		// Items are numbered before this resort, so afterwards the numbers keep the pre-sort order
		// and need not run 1, 2, 3 down the returned list.
		arInfo = GetSortedListByItemPrioity( arInfo ); //表示優先度ソート

		return arInfo;
	}
	// 弱小エネミー表示フラグを取得する
	public bool IsActiveWeakEnemy()
	{
		foreach( var v in m_arCampaign ) {
			if( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.ENEMY_WEAK ) continue;
			if( v.IsActive() )
				return true;
		}
		return false;
	}

	// 資材調査が有効かどうか
	public bool IsActiveInvest()
	{
		foreach( var v in m_arCampaign ) {
			if( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.INVEST ) continue;
			if( v.IsActive() )
				return true;
		}
		return false;
	}

	// 大型建造が有効かどうか
	public bool IsActiveBring()
	{
		foreach( var v in m_arCampaign ) {
			if( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.BRING ) continue;
			if( v.IsActive() )
				return true;
		}
		return false;
	}

	public bool IsActiveShipRebuild()
	{
		foreach( var v in m_arCampaign ) {
			if( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.SHIP_REBUILD ) continue;
			if( v.IsActive() )
				return true;
		}
		return false;
	}

	/// <summary>
	/// Gathers blueprint IDs from every active LOT_SPECIAL_BLUEPRINT campaign that targets nLotID.
	/// Each non-zero reward ID is treated as a ship ID and expanded through MgrGVFix's blueprint
	/// table, and duplicates across campaigns are kept.
	/// </summary>
	public List<int> GetExBlueprintIDArray( int nLotID )
	{
		List<int> arIDList = new List<int>();

		foreach( var v in m_arCampaign ){
			if( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.LOT_SPECIAL_BLUEPRINT ) continue;
			if( !v.IsActive() ) continue;
			if( !v.TARGET_ARRAY.Contains( nLotID ) ) continue;

			foreach( var ex in v.REWARD_ARRAY ){
				if( ex.ID == 0 ) continue;
				
				int nShipID = ex.ID;
				List<int> arEID = MgrGVFix.GetArrayBluePrint().GetIDArrayByShipID( nShipID );

				foreach( var eID in arEID ){
					arIDList.Add( eID );
				}
			}
		}

		return arIDList;
	}

	public int GetExBlueprintID( int nLotID )
	{
		List<int> arIDList = new List<int>();

		foreach( var v in m_arCampaign ){
			if( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.LOT_SPECIAL_BLUEPRINT ) continue;
			if( !v.IsActive() ) continue;
			if( !v.TARGET_ARRAY.Contains( nLotID ) ) continue;

			foreach( var ex in v.REWARD_ARRAY ){
				if( ex.ID == 0 ) continue;
				
				int nShipID = ex.ID;
				List<int> arEID = MgrGVFix.GetArrayBluePrint().GetIDArrayByShipID( nShipID );
				foreach( var eID in arEID ) {
					arIDList.Add( eID );
				}
			}
		}

		// Builds the same candidate list as GetExBlueprintIDArray, then picks one at random; 0
		// means there was no candidate.
		int nNum = arIDList.Count;
		if( nNum == 0 ) return 0;

		// Unity's integer Random.Range excludes the upper bound, so with 3 candidates the index is
		// 0, 1 or 2.
		int nSelect = UnityEngine.Random.Range(0, nNum);
		if( nSelect < arIDList.Count ) {
			return arIDList[nSelect];
		}
		
		return 0;
	}
	
	//特設イメージカード取得
	public int GetSpecialImageID()
	{
		foreach( var v in m_arCampaign )
		{
			if( !v.IsActive() ) continue;
			// Only SPECIAL_EVENT campaigns are considered, so their SPECIAL_ID sets the
			// image card.
			if( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.SPECIAL_EVENT ) continue;
			
			if( v.SPECIAL_ID != 0 ) return v.SPECIAL_ID;
		}
		
		// Fallback card ID used when no active SPECIAL_EVENT campaign has a non-zero SPECIAL_ID.
		return 12;
	}

	// キャンペーンコードを解禁するかどうか
	public bool IsSeasonCPActive()
	{
		foreach( var v in m_arCampaign )
		{
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.SEASON_CP ) continue;
			if ( v.IsActive() )
				return true;
		}
		return false;
	}

	public bool IsGuildBossActive()
	{
		foreach( var v in m_arCampaign )
		{
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.GUILD_BOSS ) continue;
			// Guild boss checks use the notice window (IsNoticeActive) rather than IsActive,
			// unlike most type checks here.
			if ( v.IsNoticeActive() )
				return true;
		}
		return false;
	}

	public S_INFO_CAMPAIGN GetGuildBossActiveInfo()
	{
		foreach( var v in m_arCampaign )
		{
			if ( !v.IsNoticeActive() ) continue;
			if ( v.TYPE == (int)E_EVENT_TOOLCAMPAIGN.GUILD_BOSS ) return v;
		}
		return null;
	}


	public S_INFO_CAMPAIGN GetActiveKeyMapCampaign()
	{
		foreach ( var v in m_arCampaign ) {
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.KEYMAP_BOOST_CAMPAIGN ) continue;
			if ( v.IsActive() )	return v;
		}
		return null;
	}

	public S_INFO_CAMPAIGN GetActivePremiumServiceDiscountCampaign()
	{
		foreach ( var v in m_arCampaign ) {
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.PREMIUM_SERVICE_DISCOUNT ) continue;
			if ( v.IsActive() )	return v;
		}
		return null;
	}

	public S_INFO_CAMPAIGN GetActiveBeginnerProductCampaign()
	{
		foreach ( var v in m_arCampaign ) {
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.BEGINNER_PRODUCT ) continue;
			if ( v.IsActive() )	return v;
		}
		return null;
	}

	//課金スカウトキャンペーンリストを返す
	public List<S_INFO_CAMPAIGN> GetActiveChargeScoutList()
	{
		var nCampList = new List<S_INFO_CAMPAIGN>();
		foreach (var campaign in  m_arCampaign)
		{
			if( campaign.TYPE != (int)E_EVENT_TOOLCAMPAIGN.CHARGE_SCOUT )	continue;
			if ( campaign.IsActive() ){ 
				nCampList.Add(campaign);
			}
		}
		return nCampList;
	}

	public bool IsChargeScout(int nScoutID)
	{
		bool bResult = false;
		// Reads through MgrGVPlayer.CAMPAIGN_LIST rather than this instance's m_arCampaign, so the
		// answer reflects that shared list.
		var nScoutList = MgrGVPlayer.CAMPAIGN_LIST.GetActiveChargeScoutList();
		List<int> nScoutManageGroupList = new List<int>();
		foreach( S_INFO_CAMPAIGN nObj in nScoutList ){
			// Element 0 is read without a count check, so each active charge-scout campaign needs
			// at least one target. A non-positive value skips the campaign.
			int tmpID = nObj.TARGET_ARRAY[0];
			if( tmpID > 0 ){	
				nScoutManageGroupList.Add( tmpID );
			}
		}
		for (int i = 0; i < nScoutManageGroupList.Count; i++)
		{
			int tmpID = nScoutManageGroupList[i];
			S_FIX_SCOUT_MANAGE_GROUP tmpScoutGroup = MgrGVFix.FindDataScoutManageGroup(tmpID);
			if(tmpScoutGroup != null ){
				// A scout group matches when nScoutID equals either its SINGLE or its MULTI scout.
				// A group ID with no fixed data is passed over.
				if( nScoutID == tmpScoutGroup.SINGLE || nScoutID == tmpScoutGroup.MULTI ){
					bResult = true;
					break;
				}
			}
		}
		return bResult;
	}

	//課金スカウト用のスカウトポイントグループIDを渡す
	public int GetChargeScoutPointGroupID( int nScoutID)
	{
		int nPointGroupID = 0;
		var nScoutList = MgrGVPlayer.CAMPAIGN_LIST.GetActiveChargeScoutList();
		List<int> nScoutManageGroupList = new List<int>();
		// Both lists are filled together, and only when the manage group ID is positive, so index
		// i refers to the same campaign in both. With targets [7, 3] and [0, 4], only the pair 7
		// and 3 is kept.
		List<int> nScoutPointGroupList = new List<int>();
		foreach( S_INFO_CAMPAIGN nObj in nScoutList ){
			int tmpScoutManageGroupID = nObj.TARGET_ARRAY[0];
			int tmpScoutPointGroupID = nObj.TARGET_ARRAY[1];
			if( tmpScoutManageGroupID > 0 ){	
				nScoutManageGroupList.Add( tmpScoutManageGroupID );
				nScoutPointGroupList.Add( tmpScoutPointGroupID );
			}
		}
		for (int i = 0; i < nScoutManageGroupList.Count; i++)
		{
			int tmpManageGroupID = nScoutManageGroupList[i];
			int tmpPointGropID = nScoutPointGroupList[i];
			S_FIX_SCOUT_MANAGE_GROUP tmpScoutGroup = MgrGVFix.FindDataScoutManageGroup(tmpManageGroupID);
			if(tmpScoutGroup != null ){
				if( nScoutID == tmpScoutGroup.SINGLE || nScoutID == tmpScoutGroup.MULTI ){
					// The first matching group wins; 0 is returned when none matches.
					nPointGroupID = tmpPointGropID;
					break;
				}
			}
		}
		return nPointGroupID;
	}

	public S_INFO_CAMPAIGN GetActiveBringCampaign()
	{
		foreach ( var v in m_arCampaign ) {
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.BRING ) continue;
			if ( v.IsActive() )	return v;
		}
		return null;
	}

	//ピックアップスカウトデータを返す
	public List<S_INFO_CAMPAIGN> GetActivePickUpScoutList()
	{
		var nCampList = new List<S_INFO_CAMPAIGN>();
		foreach (var campaign in  m_arCampaign)
		{
			if( campaign.TYPE != (int)E_EVENT_TOOLCAMPAIGN.PICKUP_SCOUT )	continue;
			if ( campaign.IsActive() ){ 
				nCampList.Add(campaign);
			}
		}
		return nCampList;
	}

	//ピックアップ対象スカウトかどうか判定
	public bool IsPickUpScout(int nScoutID)
	{
		var nScoutList = MgrGVPlayer.CAMPAIGN_LIST.GetActivePickUpScoutList();
		foreach (var data in  nScoutList)
		{
			int tmpScoutID = data.TARGET_ARRAY[0];//ターゲット0に該当スカウトID記載
			// Target 0 holds the scout ID, and the > 0 test keeps a scout ID of 0 from matching.
			if( tmpScoutID == nScoutID && tmpScoutID > 0)
			{
				return true;
			}
		}
		return false;
	}

	//ピックアップスカウトなら対象官僚リスト取得
	public List<int> GetPickUpOfficerList(int nScoutID)
	{
		var nResult = new List<int>();
		var nScoutList = MgrGVPlayer.CAMPAIGN_LIST.GetActivePickUpScoutList();
		foreach (var data in  nScoutList)
		{
			int tmpScoutID = data.TARGET_ARRAY[0];//ターゲット0に該当スカウトID記載
			// Unlike IsPickUpScout there is no > 0 test here. The non-zero reward IDs of every
			// matching campaign are appended.
			if( tmpScoutID != nScoutID ) continue;
			
			foreach ( var wData in data.REWARD_ARRAY )
			{
				if( wData.ID == 0 ) continue;
				nResult.Add( (int)wData.ID );
			}
		}
		return nResult;
	}

	//ピックアップスカウトならいずれかの確率返す
	public int GetPickUpOfficerProb(int nScoutID, int nCardID)
	{
		var nScoutList = MgrGVPlayer.CAMPAIGN_LIST.GetActivePickUpScoutList();
		foreach (var data in  nScoutList)
		{
			int tmpScoutID = data.TARGET_ARRAY[0];//ターゲット0に該当スカウトID記載
			if( tmpScoutID != nScoutID ) continue;
			
			foreach ( var wData in data.REWARD_ARRAY )
			{
				// Returns the PROB of the first reward whose ID equals nCardID across all matching
				// campaigns, or 0 when none does.
				if( wData.ID != nCardID ) continue;
				return wData.PROB;
			}
		}
		return 0;
	}
	
	//ブループリント投与キャンペーンリストを返す
	public List<S_INFO_CAMPAIGN> GetActiveBlueprintLotList()
	{
		var nCampList = new List<S_INFO_CAMPAIGN>();
		foreach (var campaign in  m_arCampaign)
		{
			if( campaign.TYPE != (int)E_EVENT_TOOLCAMPAIGN.BLUEPRINT_LOT )	continue;
			if ( campaign.IsActive() ){ 
				nCampList.Add(campaign);
			}
		}
		return nCampList;
	}

	//ブループリント投与対象か判定
	public bool IsBlueprintLot(int nLotID)
	{
		var nCampList = MgrGVPlayer.CAMPAIGN_LIST.GetActiveBlueprintLotList();
		foreach (var data in  nCampList )
		{
			int tmpLotID = data.TARGET_ARRAY[0];//ターゲット0に該当ロットID記載
			// Target 0 holds the lot ID and is read without a count check; a lot ID of 0 never
			// matches.
			if( tmpLotID == nLotID && tmpLotID > 0)
			{
				return true;
			}
		}
		return false;
	}

	//
	// キャンペーンソート（優先度）
	//
	public static List<S_INFO_CAMPAIGN> GetSortedList( List<S_INFO_CAMPAIGN> _arList )
	{
		List<S_INFO_CAMPAIGN> arDest = _arList;

		//表示優先度順
		arDest = S_INFO_CAMPAIGN.OrderByPriority( arDest );
		
		return arDest;
	}

	public static List<GVSPItemCampaign> GetSortedListByItemPrioity( List<GVSPItemCampaign> _arList )
	{
		List<GVSPItemCampaign> arDest = _arList;

		//表示優先度順
		arDest = S_INFO_CAMPAIGN.OrderByItemPriority( arDest );
		
		return arDest;
	}
	
	//撃滅指令ボタンが有効か判定する
	public bool IsDispKillerCardBtn( int nScoutID )
	{
		foreach ( var v in m_arCampaign )
		{
			if ( v.TYPE != (int)E_EVENT_TOOLCAMPAIGN.SCOUT_KILLER_CARD ) continue;
			if ( !v.IsActive() ) continue;
			// The target index found also selects the reward at that same index, so TARGET_ARRAY
			// and REWARD_ARRAY are paired by position.
			for ( int i = 0; i < v.TARGET_ARRAY.Count; ++i )
			{
				if ( v.TARGET_ARRAY[i] == nScoutID )
				{
					// The first match decides at once. For example, with targets [5, 9], one
					// reward and nScoutID 9, i is 1 and the reward count of 1 is not above it.
					// False is returned without looking at later campaigns.
					if ( v.REWARD_ARRAY.Count <= i ) return false;
					var reward = v.REWARD_ARRAY[i];
					if ( reward == null ) return false;
					if ( reward.TYPE == (int)E_REWARD_TYPE.KILLER_CARD ) return true;
					return false;
				}
			}
		}

		return false;
	}
};
