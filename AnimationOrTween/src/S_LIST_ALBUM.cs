using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// <para> [구조체] 리스트 무장도감 </para> 
/// </summary>
public class S_LIST_ALBUM
{
	// 데이터
	private List<S_INFO_ALBUM_OFFICER> m_arOfficer;
	/// <summary>
	/// Filled only by InitAllOfficer, which appends without clearing, so each further call adds
	/// duplicate entries.
	/// </summary>
	private List<S_INFO_ALBUM_OFFICER> m_arAllOfficer;	// 전체 무장 조회용 리스트
	private List<S_INFO_DISCOVER> m_arDiscover;
	private List<S_INFO_ALBUM_BONUS> m_arBonus;
	private List<ushort> m_arTradeGoods;
	private Dictionary<E_ALBUM_SUBJECT_KIND, int> m_htAlbumBonusVal;
	//컬렉션 시스템
	private List<int> m_arOfficerCollectionID;

	
	public enum E_ALBUM_BONUS_TYPE
		{
		INVALID = 0,
		DISCOVERY = 1,
		OFFICER = 2,
		TOWN = 3,
		TRADE = 4,
		}
	

	/// <summary>
	/// <para> Ctor </para> 
	/// </summary>
	public S_LIST_ALBUM()
	{
		m_arOfficer = new List<S_INFO_ALBUM_OFFICER>();
		m_arAllOfficer = new List<S_INFO_ALBUM_OFFICER>();
		m_arDiscover = new List<S_INFO_DISCOVER>();
		m_arBonus = new List<S_INFO_ALBUM_BONUS>();
		m_arTradeGoods = new List<ushort>();
		m_htAlbumBonusVal = new Dictionary<E_ALBUM_SUBJECT_KIND, int>();
		m_arOfficerCollectionID = new List<int>();
	}

	/// <summary> 무장 정보 리턴 </summary>
	public List<S_INFO_ALBUM_OFFICER> OFFICER_LIST
	{
		get { return m_arOfficer; }
	}

	/// <summary> 전체 무장 정보 리턴 </summary>
	public List<S_INFO_ALBUM_OFFICER> ALL_OFFICER_LIST
	{
		get { return m_arAllOfficer; }
	}

	/// <summary> 발견 정보 리턴 </summary>
	public List<S_INFO_DISCOVER> DISCOVER_LIST
	{
		get { return m_arDiscover; }
	}

	/// <summary> 도감 보상 받은 상태 리스트 </summary>
	public List<S_INFO_ALBUM_BONUS> BONUS_LIST
	{
		get { return m_arBonus; }
	}
	
	/// <summary> 무역품 리스트 </summary>
	public List<ushort> TRADE_GOODS_LIST
	{
		get { return m_arTradeGoods; }
	}
	
	/// <summary> 도감 보상 수치 리스트 </summary>
	public Dictionary<E_ALBUM_SUBJECT_KIND, int> ALBUM_BONUS_VAL
	{
		get { return m_htAlbumBonusVal; }
	}

	/// <summary> 무장 정보 리스트 초기화 </summary>
	public void InitOfficer(S_UT_ALBUM_OFFICER rUtOfficer)
	{
		m_arOfficer.Clear();

		// Reads AWAKE, QUEST_ID, SKILL_ID and DEEDSOFVALOR by the same index, so every array must
		// be at least as long as GROUP_ID.
		for ( int nLoop = 0; nLoop < rUtOfficer.GROUP_ID.Length; nLoop++ )
		{
			S_INFO_ALBUM_OFFICER item = new S_INFO_ALBUM_OFFICER(rUtOfficer.GROUP_ID[nLoop],
																rUtOfficer.AWAKE[nLoop],
																rUtOfficer.QUEST_ID[nLoop],
																rUtOfficer.SKILL_ID[nLoop],
																rUtOfficer.DEEDSOFVALOR[nLoop]);
			m_arOfficer.Add(item);
		}
	}
	
	/// <summary> 전체 무장 리스트 초기화 </summary>
	public void InitAllOfficer()
	{
		// Builds from the release table through MgrGVPlayer.ALBUM_LIST rather than from this
		// instance's own lists; deeds of valor are always 0 here.
		List<GVSPItemOfficer> arGV = GetAllListData();
		
		for( int i = 0; i < arGV.Count; ++i)
		{
			S_INFO_ALBUM_OFFICER item = new S_INFO_ALBUM_OFFICER(arGV[i].GROUP_ID,
																arGV[i].AWAKE,
																arGV[i].QUEST_ID,
																arGV[i].SKILL_ID,
																0);
			m_arAllOfficer.Add(item);
		}
	}

	/// <summary> 무장 컬렉션 리스트 초기화 ( 클라 테스트 용도 ) </summary>
	public void InitAllOfficerCollection( int[] OfficerCollections )
	{
		// Replaces the whole collection list; an empty array leaves it empty.
		m_arOfficerCollectionID.Clear();

		for( int nLoop = 0; nLoop < OfficerCollections.Length; ++nLoop )
		{
			m_arOfficerCollectionID.Add( OfficerCollections[nLoop] );
		}
	}
	
	/// <summary> 자신이 가진 모든 무장 컬렉션 가져오기 </summary>
	public List<int> GetAllOfficerCollection()
	{
		// Returns the live list, so callers that change it change this album's state.
		return m_arOfficerCollectionID;
	}
	
	/// <summary> 무장 Find </summary>
	public S_INFO_ALBUM_OFFICER FindOfficer( int nGroupID )
	{
		// Searches only the owned officer list; returns null when the group id is absent.
		return m_arOfficer.Find( delegate(S_INFO_ALBUM_OFFICER k)
			{
				return k.GROUP_ID == nGroupID;
			}
		);	
	}

	/// <summary> 전체 리스트 가져오기 </summary>
	public List<GVSPItemOfficer> GetAllListData()
	{
		// Atlas number passed to every item built here; all entries share it.
		int nIconUIAlbumAtlasNoUI = 66;
		
		List<GVSPItemOfficer> pAlbumGoldenList = new List<GVSPItemOfficer>();

		// The filter and sorting arguments are ignored by GetAllOfficerClear, so this list comes
		// back in release-table order.
		List<S_INFO_ALBUM_OFFICER> arOfficerAll = MgrGVPlayer.ALBUM_LIST.GetAllOfficerClear(S_LIST_CARD.E_FILTER.ALL, S_LIST_CARD.E_SORTING.NAME);

		foreach(S_INFO_ALBUM_OFFICER OfficerAll in arOfficerAll)
		{
			GVSPItemOfficer pAlbum = new GVSPItemOfficer(nIconUIAlbumAtlasNoUI);
			
			pAlbum.SetAlbumData(OfficerAll.GROUP_ID, OfficerAll.AWAKE, OfficerAll.HISTORY_QUEST_ID, true );
			
			pAlbumGoldenList.Add(pAlbum);
		}
		
		return pAlbumGoldenList;
	}

	/// <summary> 전체 무장 Find ( 발견하지 못해도 찾을 수 있음 ) </summary>
	public S_INFO_ALBUM_OFFICER FindOfficerInAll( int nGroupID )
	{
		return m_arAllOfficer.Find( delegate(S_INFO_ALBUM_OFFICER k)
			{
				return k.GROUP_ID == nGroupID;
			}
		);	
	}

	/// <summary> 각 카드에 해당하는 ExSkill ID 를 반환합니다. ( 배우지 않은 상태면 무조건 0을 리턴 ) </summary>
	public int GetExSkillID( int nGroupID )
	{
		// Any of three missing lookups (album entry, card group, card) yields 0, the same as an
		// unlearned skill.
		S_INFO_ALBUM_OFFICER albumData = m_arOfficer.Find( delegate(S_INFO_ALBUM_OFFICER k)
			{
				return k.GROUP_ID == nGroupID;
			}
		);

		if( albumData == null )
		{
			return 0;
		}

		if( albumData.IsLearnExSkill() == true )
		{
			S_FIX_CARD_GROUP groupCard = MgrGVFix.FindDataCardGroup(nGroupID);

			if( groupCard== null )
				return 0;

			// The ExSkill is taken from the group's first card, at skill slot 1.
			int nCardID = groupCard.GetCardID(0);

			S_FIX_CARD fixCard = MgrGVFix.FindDataCard( nCardID );

			if( fixCard == null )
				return 0;

			return fixCard.GetSkillID(1);
		}
		else
			return 0;
	}
	
	/// <summary> 발견 정보 초기화 </summary>
	public void InitDiscover( S_UT_ALBUM_DISCOVER rUtDiscover )
	{
		m_arDiscover.Clear();

		for ( int nLoop = 0; nLoop < rUtDiscover.DISCOVER_ID.Length; nLoop++ )
		{
			ushort nDiscoverID = rUtDiscover.DISCOVER_ID[nLoop];
			// An id of 0 marks an empty slot in the array and is skipped, so the list can be
			// shorter than the array.
			if ( nDiscoverID == 0 )
				continue;
			
			S_INFO_DISCOVER rDiscover = new S_INFO_DISCOVER();
			// REPORT, FISHING_CNT, TOTAL_LENGTH, WEIGHT and CHART_ID are read by the same index as
			// DISCOVER_ID and must be at least as long.
			rDiscover.Init( nDiscoverID, 	// [0] ID
						 rUtDiscover.REPORT[nLoop],	// [1] REPORT
						 rUtDiscover.FISHING_CNT[nLoop],	// [2] 시도한 횟수
						 rUtDiscover.TOTAL_LENGTH[nLoop],	// [3] MAX LENGTH
						 rUtDiscover.WEIGHT[nLoop],	// [4] MAX WEIGHT
						 rUtDiscover.CHART_ID[nLoop] );	// [5] CHART_ID

			m_arDiscover.Add(rDiscover);
		}
	}
	
	/// <summary> 발견 reference list count 리턴 </summary>
	public int GetDiscoverCount()
	{
		return m_arDiscover.Count;
	}

	/// <summary> 발견 정보 Find </summary>
	public S_INFO_DISCOVER FindDiscover( int nID )
	{
		return m_arDiscover.Find ( delegate(S_INFO_DISCOVER k) { return k.ID == nID; } );
	}

	/// <summary> 특정 Point에서 발견한 발견 리스트 가져오기 (Point ID 인자 필요)</summary>
	public List<S_INFO_DISCOVER> GetEnableExploreList( int nPointID )
	{
		List<S_INFO_DISCOVER> arDiscoverResult = new List<S_INFO_DISCOVER>();

		// Point id 0, an unknown point, or a point with no base id all give an empty list, never
		// null.
		if ( nPointID == 0 )
			return arDiscoverResult;

		S_FIX_POINT     rFixPoint = MgrGVFix.FindDataPoint( nPointID );
		
		if ( rFixPoint == null )
			return arDiscoverResult;

		if ( rFixPoint.POINT_BASE_ID == 0 )
			return arDiscoverResult;

		// 해당 Point Base에 포함된 폐허 리스트
		List<S_FIX_RUIN_BASE> arRuinBase = MgrGVFix.GetArrayRuinBase().GetRuinListFromPointBaseID( rFixPoint.POINT_BASE_ID );

		for ( int nLoop = 0; nLoop < m_arDiscover.Count; nLoop++ )
		{
			S_FIX_DISCOVERY rDiscovery = MgrGVFix.FindDataDiscovery( m_arDiscover[nLoop].ID );

			if ( rDiscovery == null )
				continue;
			
			// Explore 발견장소
			if ( rDiscovery.POINT_ID == rFixPoint.POINT_BASE_ID )
			{
				arDiscoverResult.Add( m_arDiscover[nLoop] );
			}
			// Adventure 발견장소
			else
			{
				// 해당 Point Base 리스트에 포함되는지 체크
				for ( int nIndex = 0; nIndex < arRuinBase.Count; nIndex++ )
				{
					if( rDiscovery.RUIN_ID == arRuinBase[nIndex].ID )
					{
						arDiscoverResult.Add( m_arDiscover[nLoop] );
						// Stops after the first matching ruin so the same discovery is not added
						// twice.
						break;
					}
				}
			}
		}

		return arDiscoverResult;
	}
	
	/// <summary> 도감 보상 받은 상태 초기화 </summary>
	public void InitBonus( S_UT_ALBUM_BONUS rUtBonus )
	{
		m_arBonus.Clear();
		
		for ( int nLoop = 0; nLoop < rUtBonus.ID.Length; ++nLoop )
		{
			// Id 0 marks an empty slot; FLAG is read by the same index and must be at least as
			// long as ID.
			if ( rUtBonus.ID[nLoop] == 0 )
				continue;
			
			S_INFO_ALBUM_BONUS rBonus = new S_INFO_ALBUM_BONUS();
			rBonus.Init( rUtBonus.ID[nLoop], // [0] ID
						rUtBonus.FLAG[nLoop] );	// [1] FLAG
			
			m_arBonus.Add(rBonus);
		}
	}

	/// <summary> 도감 보상 받은 상태 Find </summary>
	public S_INFO_ALBUM_BONUS FindAlbumBonus( int _nID )
	{
		return m_arBonus.Find ( delegate(S_INFO_ALBUM_BONUS k) { return k.ID == _nID; } );
	}

	/// <summary> 정렬 및 필터적용한 무장 리스트 리턴 </summary>
	public List<S_INFO_ALBUM_OFFICER> GetSortedOfficer( S_LIST_CARD.E_FILTER _filter, S_LIST_CARD.E_SORTING _sorting )
	{
		// With zero or one entry this returns the live OFFICER_LIST itself rather than a processed
		// list.
		List<S_INFO_ALBUM_OFFICER> arResult = OFFICER_LIST;
		if ( arResult.Count > 1 )
		{
			// Order matters: group-id order first, then the filter, then the power sort applied to
			// the filtered result.
			arResult = S_INFO_ALBUM_OFFICER.OrderByGroupID(arResult);
			arResult = S_INFO_ALBUM_OFFICER.FilterByKind(arResult, _filter);
			arResult = S_INFO_ALBUM_OFFICER.OrderByPow(arResult, _sorting);
		}
		return arResult;
	}
	
	/// <summary> 출시된 무장 리스트 리턴 ( 전체, 정렬/필터 미적용 ) </summary>
	public List<S_INFO_ALBUM_OFFICER> GetAllOfficerClear( S_LIST_CARD.E_FILTER _filter, S_LIST_CARD.E_SORTING _sorting )
	{
		S_FIX_ARRAY_OFFICER_RELEASE InfoList = MgrGVFix.GetArrayOfficerRelease();
		List<S_INFO_ALBUM_OFFICER> arResult = new List<S_INFO_ALBUM_OFFICER>();
		
		foreach( S_FIX_OFFICER_RELEASE info in InfoList )
		{
			int nReleaseFlag = GetOfficerReleaseFlag( info );
			// Only entries whose release flag is 1 are listed; the flag comes from
			// TC_ANDROID_FLAG.
			if( nReleaseFlag == 1 )
			{
				// Both the release rarity and the card rank must be 1, 4, 7 or 10 to be included.
				if( info.RARITY == 1 || info.RARITY == 4 || info.RARITY == 7 || info.RARITY == 10 )
				{
					S_FIX_CARD pFixCard = MgrGVFix.FindDataCard ( info.ID );
					
					if( pFixCard.RANK == 1 || pFixCard.RANK == 4 || pFixCard.RANK == 7 || pFixCard.RANK == 10 )
					{
						// Every entry is built with group id only, AWAKE 0 and quest id 1, so it
						// carries no owned state.
						S_INFO_ALBUM_OFFICER pInfo_Officer = new S_INFO_ALBUM_OFFICER(pFixCard.GROUP_ID, 0, 1, 0, 0);
						arResult.Add( pInfo_Officer );
					}
				}
			}
		}

		return arResult;
	}
		
	/// <summary> 정렬 및 필터적용한 무장 리스트 리턴 ( 전체) </summary>
	public List<S_INFO_ALBUM_OFFICER> GetAllOfficer( S_LIST_CARD.E_FILTER _filter, S_LIST_CARD.E_SORTING _sorting )
	{
		List<S_INFO_ALBUM_OFFICER> arResult = GetAllOfficerClear(_filter, _sorting);
		if ( arResult.Count > 1 )
		{
			arResult = S_INFO_ALBUM_OFFICER.OrderByGroupID(arResult);
			arResult = S_INFO_ALBUM_OFFICER.FilterByAllKind(arResult, _filter);
			arResult = S_INFO_ALBUM_OFFICER.OrderByPowAll(arResult, _sorting);
		}
		return arResult;
	}

	/// <summary> 정렬된 발견 리스트 리턴 </summary>
	public List<S_INFO_DISCOVER> GetSortedDiscover( S_INFO_DISCOVER.E_SORT _eSort )
	{
		List<S_INFO_DISCOVER> arResult = DISCOVER_LIST;
		if ( arResult.Count > 1 )
		{
			arResult = S_INFO_DISCOVER.OrderBy(arResult, _eSort);
		}
		return arResult;
	}

	/// <summary> 무역품 리스트 초기화 </summary>
	public void InitTradeGoods( ushort[] _arGoodsID )
	{
		m_arTradeGoods.Clear();
		// A null array throws on Length; an empty one just leaves the list cleared.
		if ( _arGoodsID.Length > 0 )
		{
			m_arTradeGoods.AddRange(_arGoodsID);
		}
	}

	/// <summary> 있으면 Find ID (ushort) 리턴 </summary>
	public ushort FindAlbumTrade( ushort _nID )
	{
		// Returns 0 when the id is absent, so 0 cannot be told apart from a stored id of 0.
		return m_arTradeGoods.Find( delegate(ushort k) { return k == _nID; } );
	}
	
	#region PRIVATE_GATE

	private int GetOfficerReleaseFlag( S_FIX_OFFICER_RELEASE rFixOfficerRelease )
	{
		int nRes = 0;

		// Only TC_ANDROID_FLAG is read, for every platform.
		nRes = rFixOfficerRelease.TC_ANDROID_FLAG;

		return nRes;
	}

	#endregion
}
