/*
 * Keeps the player's homebase state on the client: base counters, facilities, officers, conquest
 * quest, recipes, the factory's working recipe and the visitor event. Each Init method copies one
 * server record (an S_UT_* type) into the matching S_INFO_* type. Facilities and officers are
 * stored in dictionaries keyed by facility type or officer category. The query methods need the
 * matching Init call to have run first, because the lists, the conquest and the visitor event stay
 * null until then. Several queries read the global MgrGVPlayer.HOMEBASE or MgrGVPlayer status
 * rather than this instance's fields, so they give correct answers only when this object is that
 * global instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds the homebase data and answers questions about it. State is replaced only through the Init
/// methods and the LAST_ACTION object; every other member just reads it.
/// </summary>
public class S_INFO_HOMEBASE
{
	/// <summary>
	/// ダヴィンチのオフィサーID
	/// </summary>
	private const int OFFICER_ID_DA_VINCI = 21;

	// =============================================== 
	// メカホームベースデータ.
	// =============================================== 
	private S_INFO_UID  m_rUID = null;					// プレイヤーUID.
	private ushort m_nPointBaseId = 0;					// 行政ポイントID.
	/// <summary>
	/// Non-zero only while a relocation is in progress; IsRelocateStatusHomebase reads STATE, not
	/// this field.
	/// </summary>
	private ushort m_nRelocate_PointBaseId = 0;			// 移転先行政ポイントID.
	private byte m_nLevel = 0;							// メカホームベースレベル
	private ushort m_nCost = 0;							// コスト値.
	private ushort m_nMaxCost = 0;						// 初期解放コスト値.
	/// <summary>
	/// Added to m_nMaxCost by TOTAL_MAX_COST to give the full cost cap.
	/// </summary>
	private ushort m_nAdditonalMaxCost = 0;				// 追加解放コスト値.
	private byte m_nFactoryNum = 0;						// 現在の工房数.
	private byte m_nMaxFactroyNum = 0;					// 工房解放数.
	/// <summary>
	/// Kept as the server's string; CalcInstantFinishJewel parses strings of this kind with
	/// DateTime.Parse.
	/// </summary>
	private string m_strUpdateEndDate = string.Empty;	// メカホームベース拡張終了時刻.
	/// <summary>
	/// Compared against E_HOMEBASE_STATUS values by IsExtensionStatusHomebase and
	/// IsRelocateStatusHomebase.
	/// </summary>
	private byte m_nState = 0;							// メカホームベースの状態.
	private string m_strLastLoginDate = string.Empty;	// アプリの最終ログイン日時.
	
	private byte m_nFacilityNum = 0;					// 現在の施設数
	private byte m_nMaxFacilityNum = 0;					// 施設解放数
	private byte m_nAdditionalMaxFacilityNum = 0;		// 追加施設解放数
	
	// =============================================== 
	// 表示データ.
	// =============================================== 
	private int m_nShowPointBaseID = 0;					// 表示するホームベースID
	
	// =============================================== 
	// クエスト制覇情報.
	// =============================================== 
	private S_INFO_HOMEBASE_CONQUEST m_rConquest = null;
	
	private Dictionary<byte, S_INFO_HOMEBASE_FACILITY> m_htFacilityList		= null;		// 施設リスト
	private Dictionary<byte, S_INFO_HOMEBASE_OFFICER> m_htOfficerList		= null;		// オフィサーリスト
	/// <summary>
	/// Recipe IDs arrive as bytes and are widened to int by InitRecipeData.
	/// </summary>
	private List<int> m_arListRecipeData = null;										// 開発可能循環器情報リスト
	
	// 現在の工房稼働状況.
	private S_INFO_HOMEBASE_FACILITY_FACTORY_RECIPE m_rWorkingRecipeData = null;

	// アトリエイベント情報
	private S_INFO_HOMEBASE_VISITOR_EVENT m_rVisitorEventInfo = null;

	// 最後に行ったアクション情報
	private S_INFO_HOMEBASE_LAST_ACTION m_rActionInfo = new S_INFO_HOMEBASE_LAST_ACTION();

	//----------------------------------------------- 
	// プロパティ.
	//----------------------------------------------- 
	public S_INFO_UID UID{get{return m_rUID;}}
	public ushort POINT_ID{get{return m_nPointBaseId;}}
	public ushort RELOCATE_POINT_ID { get { return m_nRelocate_PointBaseId; } }
	public byte LV{get{return m_nLevel;}}
	public ushort COST{get{return m_nCost;}}
	public ushort MAX_COST{get{return m_nMaxCost;}}
	public ushort ADDITONAL_MAX_COST { get { return m_nAdditonalMaxCost; } }
	public byte FACTORY_NUM{get{return m_nFactoryNum;}}
	public byte MAX_FACTORY_NUM{get{return m_nMaxFactroyNum;}}
	public string UPDATE_END_DATE { get { return m_strUpdateEndDate; } }
	public string LAST_LOGIN_DATE { get { return m_strLastLoginDate; } }
	public byte STATE { get { return m_nState; } }
	
	public byte FACILITY_NUM { get { return m_nFacilityNum; } }
	public byte MAX_FACILITY_NUM { get { return m_nMaxFacilityNum; } }
	public byte ADDITIONAL_MAX_FACILITY_NUM { get { return m_nAdditionalMaxFacilityNum; } }

	/// <summary>
	/// The sum is cast back to ushort, e.g. MAX_COST 100 plus ADDITONAL_MAX_COST 20 gives 120.
	/// </summary>
	public ushort TOTAL_MAX_COST { get { return (ushort)( m_nMaxCost + m_nAdditonalMaxCost ); } }
	/// <summary>
	/// Used by IsEnoughFacilityNum as the facility cap, e.g. 4 base slots plus 1 extra gives 5.
	/// </summary>
	public byte TOTAL_MAX_FACILITY_NUM { get { return (byte)( m_nMaxFacilityNum + m_nAdditionalMaxFacilityNum ); } }

	public int SHOW_HOMEBASE_ID { get { return m_nShowPointBaseID; } }
	
	public S_INFO_HOMEBASE_CONQUEST CONQUEST { get { return m_rConquest; } }
	
	/// <summary>
	/// Returns the live dictionary, so callers see later Init calls and changes they make affect
	/// this object; null before InitHomebaseFacility.
	/// </summary>
	public Dictionary<byte, S_INFO_HOMEBASE_FACILITY> FACILITY_LIST{ get { return m_htFacilityList; } }
	public Dictionary<byte, S_INFO_HOMEBASE_OFFICER> OFFICER_LIST{ get { return m_htOfficerList; } }
	public List<int> RECIPE_LIST { get { return m_arListRecipeData; } }
	public S_INFO_HOMEBASE_FACILITY_FACTORY_RECIPE FACTORY_WORK_RECIPE { get { return m_rWorkingRecipeData; } }
	public S_INFO_HOMEBASE_VISITOR_EVENT VISITOR_EVENT { get { return m_rVisitorEventInfo; } }

	public S_INFO_HOMEBASE_LAST_ACTION LAST_ACTION { get { return m_rActionInfo; } }

	//----------------------------------------------- 
	// クラス関数群.
	//----------------------------------------------- 
	/// <summary>
	/// 基本情報の更新
	/// </summary>
	public void InitHomebaseData( S_UT_HOMEBASE rUTHomebase )
	{
		// Wraps the raw UID in a new S_INFO_UID on every call, replacing any previous one.
		m_rUID = new S_INFO_UID(rUTHomebase.UID);
		m_nPointBaseId = rUTHomebase.POINT_BASE_ID;
		m_nRelocate_PointBaseId = rUTHomebase.RELOCATE_POINT_BASE_ID;
		m_nLevel = rUTHomebase.LV;
		m_nCost = rUTHomebase.COST;
		m_nMaxCost = rUTHomebase.MAX_COST;
		m_nAdditonalMaxCost = rUTHomebase.ADDITIONAL_MAX_COST;
		m_nFactoryNum = rUTHomebase.FACTORY_NUM;
		m_nMaxFactroyNum = rUTHomebase.MAX_FACTORY_NUM;
		m_strUpdateEndDate = rUTHomebase.UPDATE_END_DATE;
		m_strLastLoginDate = rUTHomebase.LAST_LOGIN_DATE;
		m_nState = rUTHomebase.STATE;

		m_nFacilityNum = rUTHomebase.FACILITY_NUM;
		m_nMaxFacilityNum = rUTHomebase.MAX_FACILITY_NUM;
		m_nAdditionalMaxFacilityNum = rUTHomebase.ADDITIONAL_MAX_FACILITY_NUM;
	}
	
	/// <summary>
	/// 施設情報更新
	/// </summary>
	public void InitHomebaseFacility( S_UT_HOMEBASE_FACILITY rUTFacility )
	{
		// The dictionary is reused and cleared, so a refresh fully replaces the old facility set.
		if( m_htFacilityList == null ) m_htFacilityList = new Dictionary<byte, S_INFO_HOMEBASE_FACILITY>();
		m_htFacilityList.Clear();

		// FACILITY_TYPE drives the count; SetFacilityData reads the other arrays at the same
		// index, so they must be at least as long.
		for( int i = 0; i < rUTFacility.FACILITY_TYPE.Length; i++ )
		{
			S_INFO_HOMEBASE_FACILITY rInfo = new S_INFO_HOMEBASE_FACILITY();
			rInfo.SetFacilityData( rUTFacility, i );
			// Dictionary.Add throws ArgumentException if the server sends the same facility type
			// twice.
			m_htFacilityList.Add( rUTFacility.FACILITY_TYPE[i], rInfo );
		}
	}
	
	/// <summary>
	/// 制覇クエスト情報更新
	/// </summary>
	public void InitHomebaseConquest( S_UT_HOMEBASE_CONQUEST rUTConquest )
	{
		// A fresh object on each refresh, so references held from CONQUEST before this call keep
		// the old data.
		m_rConquest = new S_INFO_HOMEBASE_CONQUEST();
		m_rConquest.SetConquestData( rUTConquest );
	}

	/// <summary>
	/// オフィサー情報更新
	/// </summary>
	public void InitHomebaseOfficer( S_UT_HOMEBASE_OFFICER rUTOfficer )
	{
		// Reused and cleared like the facility list; an officer is keyed by its CATEGORY (facility
		// slot), so two officers with the same category make Add throw.
		if( m_htOfficerList == null ) m_htOfficerList = new Dictionary<byte, S_INFO_HOMEBASE_OFFICER>();
		m_htOfficerList.Clear();

		for( int i = 0; i < rUTOfficer.CATEGORY.Length; i++ )
		{
			S_INFO_HOMEBASE_OFFICER rInfo = new S_INFO_HOMEBASE_OFFICER();
			rInfo.SetOfficerData( rUTOfficer, i );
			m_htOfficerList.Add( rUTOfficer.CATEGORY[i], rInfo );
		}
	}
	
	/// <summary>
	/// レシピ情報更新
	/// </summary>
	public void InitRecipeData( byte[] nRecipeIDs )
	{
		// Clearing first means the list mirrors exactly the last byte array passed in; an empty
		// array leaves it empty.
		if( m_arListRecipeData == null ) m_arListRecipeData = new List<int>();
		m_arListRecipeData.Clear();
		
		for( int i = 0; i < nRecipeIDs.Length; i ++ )
		{
			m_arListRecipeData.Add( (int)nRecipeIDs[i] );
		}
	}

	/// <summary>
	/// 開発レシピ情報更新
	/// </summary>
	/// <param name="rRecipe"></param>
	public void InitRecipeDataWorking( S_UT_RECIPE rRecipe )
	{
		// Created lazily and then overwritten in place, so references obtained through
		// FACTORY_WORK_RECIPE stay valid across refreshes.
		if ( m_rWorkingRecipeData == null )
		{
			m_rWorkingRecipeData = new S_INFO_HOMEBASE_FACILITY_FACTORY_RECIPE();
		}
		
		m_rWorkingRecipeData.SetWorkingRecipeData( rRecipe );
	}

	/// <summary>
	/// 途中から参加情報更新
	/// </summary>
	/// <param name="rEvent"></param>
	public void InitVisitorEvent( S_UT_HOMEBASE_VISITOR_EVENT rEvent )
	{
		// A new object per call; IsVisitorEvent needs this to have run at least once.
		m_rVisitorEventInfo = new S_INFO_HOMEBASE_VISITOR_EVENT();
		m_rVisitorEventInfo.SetData( rEvent );

		// Besides storing the event, this pushes the event's bonus probability into the player
		// status, so every refresh also updates that value.
		MgrGVPlayer.STATUS.SetKeymanBonusProb(rEvent.DA_VINCI_BONUS_PROB);
	}
	
	/// <summary>
	/// 表示データ情報更新
	/// </summary>
	public void InitShowData( int nPointBaseID )
	{
		// Only stores the ID; nothing here checks it against the player's own point.
		m_nShowPointBaseID = nPointBaseID;
	}
	
	/// <summary>
	/// 秘書官カードIDを取得する
	/// </summary>
	/// <returns></returns>
	public ushort GetAdjutantCardID()
	{
		// Scans the officer dictionary for the ADJUTANT key; as keys are unique at most one entry
		// matches. Throws if InitHomebaseOfficer has not run, since the dictionary is still null.
		foreach( KeyValuePair<byte, S_INFO_HOMEBASE_OFFICER> pair in m_htOfficerList )
		{
			byte nKey = (byte)pair.Key;
			
			if( nKey == (int)E_HOMEBASE_OFFICER_TYPE.ADJUTANT )
			{
				S_INFO_HOMEBASE_OFFICER rOfficerInfo = (S_INFO_HOMEBASE_OFFICER)pair.Value;
				return rOfficerInfo.CARD_ID;
			}
		}
		// 0 means no adjutant entry exists.
		return 0;
	}
	
	/// <summary>
	/// オフィサーカードIDを取得する
	/// </summary>
	/// <param name="eOfficerType"></param>
	/// <returns></returns>
	public ushort GetOfficerCardID(E_HOMEBASE_OFFICER_TYPE eOfficerType)
	{
		// Same scan as GetAdjutantCardID but for any officer type; returns 0 when that category
		// has no entry.
		foreach( KeyValuePair<byte, S_INFO_HOMEBASE_OFFICER> pair in m_htOfficerList )
		{
			byte nKey = (byte)pair.Key;
			if( nKey == (int)eOfficerType )
			{
				S_INFO_HOMEBASE_OFFICER rOfficerInfo = (S_INFO_HOMEBASE_OFFICER)pair.Value;
				return rOfficerInfo.CARD_ID;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// 秘書官UIDを取得する
	/// </summary>
	/// <returns></returns>
	public S_INFO_UID GetAdjutantUID()
	{
		// Returns the stored UID object itself, or null when there is no adjutant entry.
		foreach( KeyValuePair<byte, S_INFO_HOMEBASE_OFFICER> pair in m_htOfficerList )
		{
			byte nKey = (byte)pair.Key;

			if(nKey == (int)E_HOMEBASE_OFFICER_TYPE.ADJUTANT)
			{
				S_INFO_HOMEBASE_OFFICER rOfficerInfo = (S_INFO_HOMEBASE_OFFICER)pair.Value;
				return rOfficerInfo.UID;
			}
		}
		return null;
	}
	
	/// <summary>
	/// オフィサーUIDを取得する
	/// </summary>
	/// <param name="eOfficerType"></param>
	/// <returns></returns>
	public S_INFO_UID GetOfficerUID(E_HOMEBASE_OFFICER_TYPE eOfficerType)
	{
		// Generalised form of GetAdjutantUID; null when the requested category is absent.
		foreach( KeyValuePair<byte, S_INFO_HOMEBASE_OFFICER> pair in m_htOfficerList )
		{
			byte nKey = (byte)pair.Key;
			if(nKey == (int)eOfficerType)
			{
				S_INFO_HOMEBASE_OFFICER rOfficerInfo = (S_INFO_HOMEBASE_OFFICER)pair.Value;
				return rOfficerInfo.UID;
			}
		}
		return null;
	}
	
	/// <summary>
	/// 種別から施設情報の取得
	/// </summary>
	/// <param name="eType"></param>
	/// <returns></returns>
	public S_INFO_HOMEBASE_FACILITY GetFacilityByType( E_HOMEBASE_FACILITY_TYPE eType )
	{
		// Reads the global MgrGVPlayer.HOMEBASE list rather than this instance's field.
		S_INFO_HOMEBASE_FACILITY rInfo = null;
		// Returns null before any facility data has arrived, instead of throwing.
		if ( MgrGVPlayer.HOMEBASE.FACILITY_LIST == null ) return null;
		MgrGVPlayer.HOMEBASE.FACILITY_LIST.TryGetValue( (byte)eType, out rInfo );
		return rInfo;
	}

	/// <summary>
	/// 建設可能な施設データリストを取得
	/// </summary>
	/// <param name="arFixData"></param>
	public void GetFacilityBuildList( ref List<S_FIX_HOMEBASE_FACILITY> arFixData )
	{
		// Appends to the caller's list without clearing it. For each facility type that the player
		// has not built yet, the level-1 fixed data is added.
		S_FIX_ARRAY_HOMEBASE_FACILITY rArray = MgrGVFix.GetArrayHomebaseFacility();
		// Walks every declared enum value, so adding a facility type to the enum makes it a build
		// candidate automatically.
		foreach( E_HOMEBASE_FACILITY_TYPE eType in Enum.GetValues( typeof( E_HOMEBASE_FACILITY_TYPE ) ) )
		{
			if( eType == E_HOMEBASE_FACILITY_TYPE.INVALID ) continue;
			S_INFO_HOMEBASE_FACILITY rInfo = MgrGVPlayer.HOMEBASE.GetFacilityByType( eType );
			// Facilities that already exist, whatever their level or status, are excluded.
			if( rInfo != null ) continue;
			// Types with no level-1 master data are skipped silently.
			S_FIX_HOMEBASE_FACILITY rFix = rArray.GetHomebaseFacilityByTypeAndLv( eType, 1 );
			if( rFix != null ) arFixData.Add( rFix );
		}
	}

	/// <summary>
	/// 拡張中か
	/// </summary>
	/// <returns></returns>
	public bool IsExtensionStatusHomebase()
	{
		// Uses the global homebase's STATE, not this instance's m_nState.
		if ( MgrGVPlayer.HOMEBASE.STATE == (int)E_HOMEBASE_STATUS.EXTENSION )
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// 移転先で作成中か
	/// </summary>
	/// <returns></returns>
	public bool IsRelocateStatusHomebase()
	{
		if ( MgrGVPlayer.HOMEBASE.STATE == (int)E_HOMEBASE_STATUS.RELOCATE )
		{
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// 建設中の施設があるか
	/// </summary>
	/// <returns></returns>
	public bool IsExistBuildingFacility()
	{
		// True as soon as any facility has BUILDING status; false for an empty list, and it throws
		// if the list is null.
		foreach ( KeyValuePair<byte, S_INFO_HOMEBASE_FACILITY> pair in m_htFacilityList )
		{
			S_INFO_HOMEBASE_FACILITY rInfo = (S_INFO_HOMEBASE_FACILITY)pair.Value;
			
			if ( rInfo.STATUS == (int)E_HOMEBASE_FACILITY_STATUS.BUILDING )
			{
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// 稼働中の施設があるか
	/// </summary>
	/// <returns></returns>
	public bool IsExistWorkingFacility()
	{
		foreach ( KeyValuePair<byte, S_INFO_HOMEBASE_FACILITY> pair in m_htFacilityList )
		{
			S_INFO_HOMEBASE_FACILITY rInfo = (S_INFO_HOMEBASE_FACILITY)pair.Value;
			
			if ( rInfo.STATUS == (int)E_HOMEBASE_FACILITY_STATUS.WORKING )
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// 配置情報で必ずオフィサーが必要なやつか
	/// </summary>
	/// <param name="eFacilityType"></param>
	/// <returns></returns>
	public bool IsFacilityLayoutNeedOfficer( E_HOMEBASE_FACILITY_TYPE eFacilityType )
	{
		// These three facilities are the ones GetHomebaseOffcierTypeByFacility maps to a dedicated
		// officer type.
		switch( eFacilityType )
		{
		case E_HOMEBASE_FACILITY_TYPE.DIRECTOR_ROOM:
		case E_HOMEBASE_FACILITY_TYPE.SUPPLIER_ROOM:
		case E_HOMEBASE_FACILITY_TYPE.RECEPTION_ROOM:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// 拡張中途の施設がないかを取得
	/// </summary>
	/// <returns></returns>
	public byte GetActiveExtensionCategory()
	{
		byte nCategory = 0;
		// Returns the TYPE of a BUILDING facility, or 0 when none is building. With several
		// building, Dictionary enumeration order decides which one is returned.
		foreach( KeyValuePair<byte, S_INFO_HOMEBASE_FACILITY> pair in m_htFacilityList )
		{
			S_INFO_HOMEBASE_FACILITY rInfo = (S_INFO_HOMEBASE_FACILITY)pair.Value;
			if ( rInfo.STATUS == (int)E_HOMEBASE_FACILITY_STATUS.BUILDING )
			{
				nCategory = rInfo.TYPE;
				break;
			}
		}
		return nCategory;
	}

	/// <summary>
	/// 開発中途の施設を取得
	/// </summary>
	/// <returns></returns>
	public byte GetActiveFactoryCategory()
	{
		return 0;
	}

	/// <summary>
	/// 制覇クエスト中途のカテゴリを取得
	/// </summary>
	/// <returns></returns>
	public byte GetActiveConquestCategory()
	{
		int nCategory = UnityEngine.Random.Range( 1, 1 );
		return (byte)nCategory;
	}

	/// <summary>
	/// 制覇クエスト制覇力.
	/// </summary>
	public int GetConquestTotalPower( E_OFFICER_POW_KIND _ePow )
	{
		// Delegates to the conquest object; InitHomebaseConquest must have run or this
		// dereferences null.
		return m_rConquest.GetTotalPower( _ePow );
	}

	/// <summary>
	/// 制覇クエスト探索中かどうか.
	/// </summary>
	/// <returns></returns>
	public bool IsConquest()
	{
		// Only the CONQUEST status counts as exploring.
		return m_rConquest.STATUS == (int)E_HOMEBASE_CONQUEST_STATUS.CONQUEST;
	}

	/// <summary>
	/// 制覇クエスト探索終了かどうか.
	/// </summary>
	/// <returns></returns>
	public bool IsConquestFinish()
	{
		// WAIT_RESULT means the exploration has ended and its result is not yet collected.
		return m_rConquest.STATUS == (int)E_HOMEBASE_CONQUEST_STATUS.WAIT_RESULT;
	}
	
	/// <summary>
	/// 途中参加しているかどうか
	/// </summary>
	/// <returns></returns>
	public bool IsVisitorEvent()
	{
		bool bResult = false;
		
		// Both TYPE and STATE must be non-INVALID for the player to count as joined. For example,
		// a valid TYPE with STATE INVALID gives false.
		if ( m_rVisitorEventInfo.TYPE != E_HOMEBASE_VISITOR_EVENT_TYPE.INVALID )
		{
			bResult = ( m_rVisitorEventInfo.STATE == E_HOMEBASE_VISITOR_EVENT_STATE.INVALID ) ? false : true;
		}
		
		return bResult;
	}

	/// <summary>
	/// 工房で開発したものがあるかどうか
	/// </summary>
	/// <returns></returns>
	public bool IsFactoryHasResult()
	{
		// No working recipe has been received yet, so there is nothing to collect.
		if ( FACTORY_WORK_RECIPE == null ) return false;
		
		return FACTORY_WORK_RECIPE.WORK_RECV_FLAG;
	}
	
	/// <summary>
	/// 施設オフィサーが一致しているかどうか
	/// </summary>
	/// <param name="_nOfficerID"></param>
	/// <returns></returns>
	public bool IsHomebaseOfficer( ushort _nOfficerID, E_HOMEBASE_OFFICER_TYPE eType = E_HOMEBASE_OFFICER_TYPE.INVALID )
	{
		// Matches by the officer's fixed OFFICER_ID, not by card or UID, so different cards of the
		// same officer count as a match.
		foreach( KeyValuePair<byte, S_INFO_HOMEBASE_OFFICER> pair in m_htOfficerList )
		{
			S_INFO_HOMEBASE_OFFICER rOfficerInfo = (S_INFO_HOMEBASE_OFFICER)pair.Value;
			// Empty slots, those with a zero UID, are skipped before the master lookup.
			if( rOfficerInfo == null || rOfficerInfo.UID.IsZero() ) continue;
			
			S_FIX_CARD rFixData = MgrGVFix.FindDataCard( rOfficerInfo.CARD_ID );
			if( rFixData == null ) continue;
			
			// オフィサーIDが一致
			if( rFixData.OFFICER_ID == _nOfficerID )
			{
				// With eType INVALID any placement matches. Otherwise a match counts only when the
				// officer sits in a different category than eType; an officer found only in
				// eType's own slot gives false.
				if( eType == E_HOMEBASE_OFFICER_TYPE.INVALID || eType != (E_HOMEBASE_OFFICER_TYPE)rOfficerInfo.CATEGORY )
				{
					return true;
				}
			}
		}

		return false;
	}
	
	/// <summary>
	/// 制覇クエストでオフィサーが存在するか
	/// </summary>
	/// <param name="_nOfficerID"></param>
	/// <returns></returns>
	public bool IsConquestOfficer( ushort _nOfficerID )
	{
		// Walks the five fixed conquest slots created by SetConquestData, resolving each UID to a
		// card and then to its fixed officer ID.
		for( int i = 0; i < 5; i++ )
		{
			if( m_rConquest.OFFICER_UID[i].IsZero() ) continue;
			S_INFO_CARD rInfoCard = MgrGVPlayer.CARD_LIST.FindAll( m_rConquest.OFFICER_UID[i] );
			if( rInfoCard == null ) continue;
			S_FIX_CARD rFixData = MgrGVFix.FindDataCard( rInfoCard.ID );
			if( rFixData == null ) continue;
			if( rFixData.OFFICER_ID == _nOfficerID )
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// 即時完了するのに必要なジュエル
	/// </summary>
	/// <param name="strEndTime"></param>
	/// <returns></returns>
	public int CalcInstantFinishJewel( string strEndTime )
	{
		int nJewel = 0;

		// DateTime.Parse throws FormatException if the server string cannot be parsed.
		DateTime rEndTime = DateTime.Parse( strEndTime );
		// A positive span means time remains; if the end is already past, every component is
		// negative and the cost comes out 0.
		TimeSpan rTimeSpan = rEndTime.Subtract( MgrGVPlayer.SYSTEM.SERVER_TIME );
		
		int nHours = 0;
		// TimeSpan.Hours is only the 0–23 remainder, so whole days are converted separately.
		if( rTimeSpan.Days > 0	) nHours += rTimeSpan.Days * 24;
		if( rTimeSpan.Hours > 0	) nHours += rTimeSpan.Hours;
		// Any leftover minutes round up to a full hour; seconds alone are ignored. For example, 1
		// day 2 h 30 min gives 24 + 2 + 1 = 27 hours, and 2 h 0 min 30 s gives 2 hours.
		if( rTimeSpan.Minutes > 0	) nHours++;	// 短縮時間に【ROUNDUP】
		
		// Five jewels per started hour: 27 hours costs 135 jewels.
		nJewel += 5 * nHours;

		return nJewel;
	}

	/// <summary>
	/// 即時完了できるかどうか
	/// </summary>
	/// <param name="nJewel"></param>
	/// <returns></returns>
	public bool IsEnableInstantFinish( int nJewel )
	{
		// A cost of 0, for example from an end time already past, is treated as not instantly
		// finishable.
		if ( nJewel <= 0 ) return false;
		
		return ( MgrGVPlayer.STATUS.JEWEL_TOTAL >= nJewel ) ? true : false;
	}
	
	/// <summary>
	/// 支払いタイプがあるかどうか
	/// </summary>
	/// <param name="_eType"></param>
	/// <param name="_nID"></param>
	/// <param name="_nNum"></param>
	/// <returns></returns>
	public bool CheckPayCost( E_REWARD_TYPE _eType, int _nID, int _nNum )
	{
		// Compares _nNum against the matching balance in player status; _nID matters only for ITEM
		// and TRADEGOODS.
		switch ( _eType )
		{
			case E_REWARD_TYPE.SILVER:
				return ( MgrGVPlayer.STATUS.SILVER >= _nNum ) ? true : false;
			case E_REWARD_TYPE.MATERIAL:	// 貨物
				return ( MgrGVPlayer.STATUS.MATERIAL_SHIP >= _nNum ) ? true : false;
			case E_REWARD_TYPE.ITEM:			// アイテム
				S_INFO_ITEM rInfoItem = MgrGVPlayer.ITEM_LIST.GetItemFromID( (ushort)_nID );
				if ( rInfoItem == null ) return false;
				return ( rInfoItem.NUM >= _nNum ) ? true : false;
			case E_REWARD_TYPE.TRADEGOODS:	// 交易品（食料や弾薬など）
				return ( MgrGVPlayer.TRADEGOODS_LIST.GetNum( _nID ) >= _nNum ) ? true : false;
			default:
				// Unsupported reward types log an error and fall through to return false.
				Debug.LogError( "Add case : " + _eType );
				break;
		}
		
		return false;
	}

	/// <summary>
	/// 支払いタイプ総数を取得
	/// </summary>
	/// <param name="_eType"></param>
	/// <param name="_nID"></param>
	/// <returns></returns>
	public int GetPayCostNum( E_REWARD_TYPE _eType, int _nID )
	{
		// Mirrors CheckPayCost's cases but returns the amount held, 0 for unknown types or a
		// missing item.
		switch ( _eType )
		{
			case E_REWARD_TYPE.SILVER:
				return MgrGVPlayer.STATUS.SILVER;
			case E_REWARD_TYPE.MATERIAL:
				return MgrGVPlayer.STATUS.MATERIAL_SHIP;
			case E_REWARD_TYPE.ITEM:
				S_INFO_ITEM rInfoItem = MgrGVPlayer.ITEM_LIST.GetItemFromID( (ushort)_nID );
				if ( rInfoItem == null ) return 0;
				return rInfoItem.NUM;
			case E_REWARD_TYPE.TRADEGOODS:
				return MgrGVPlayer.TRADEGOODS_LIST.GetNum( _nID );
			default:
				Debug.LogError( "Add case : " + _eType );
				break;
		}
		return 0;		
	}

	/// <summary>
	/// 循環器条件確認
	/// </summary>
	/// <param name="_eType"></param>
	/// <param name="_nVal"></param>
	/// <returns></returns>
	public bool CheckFactoryRecipeCondition( E_HOMEBASE_RECIPE_CONDITION _eType, int _nVal )
	{
		switch( _eType )
		{
		case E_HOMEBASE_RECIPE_CONDITION.CITY_LEVEL:
			// CITY_LEVEL is checked against the point where the fleet currently is, not the
			// homebase point. For example, city LV 3 with _nVal 4 gives false.
			S_INFO_POINT_BASE rPointInfo = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint( (ushort)MgrGVPlayer.FLEET.POINT_ID );
			if ( rPointInfo == null ) return false;
			if ( rPointInfo.CITY_LV < _nVal ) return false;
			return true;
			
		case E_HOMEBASE_RECIPE_CONDITION.FACTORY_LEVEL:
			// A missing factory fails the condition; otherwise its level must be at least _nVal.
			S_INFO_HOMEBASE_FACILITY rInfoFactory = MgrGVPlayer.HOMEBASE.GetFacilityByType( E_HOMEBASE_FACILITY_TYPE.FACTORY );
			if ( rInfoFactory == null ) return false;
			if ( rInfoFactory.LV < _nVal ) return false;
			return true;
		default:
			Debug.LogError( "Add case : " + _eType );
			break;
		}
		return false;
	}

	/// <summary>
	/// 施設数が限界
	/// </summary>
	/// <returns></returns>
	public bool IsEnoughFacilityNum()
	{
		// 全体の総数
		if( this.FACILITY_NUM >= this.TOTAL_MAX_FACILITY_NUM )
		{
			// False means no slot is free: for example FACILITY_NUM 5 against a total cap of 4 + 1
			// = 5. True means another facility can still be added.
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// 施設から担当オフィサータイプを取得
	/// </summary>
	/// <param name="eType"></param>
	/// <returns></returns>
	public E_HOMEBASE_OFFICER_TYPE GetHomebaseOffcierTypeByFacility( E_HOMEBASE_FACILITY_TYPE eType )
	{
		// Officer-room facilities map to their own officer type; every other facility falls back
		// to ADJUTANT.
		switch( eType )
		{
		case E_HOMEBASE_FACILITY_TYPE.DIRECTOR_ROOM:
			return E_HOMEBASE_OFFICER_TYPE.DIRECTOR;
		case E_HOMEBASE_FACILITY_TYPE.RECEPTION_ROOM:
			return E_HOMEBASE_OFFICER_TYPE.RECEPTIONIST;
		case E_HOMEBASE_FACILITY_TYPE.SUPPLIER_ROOM:
			return E_HOMEBASE_OFFICER_TYPE.SUPPLIER;
		default:
			return E_HOMEBASE_OFFICER_TYPE.ADJUTANT;
		}
	}

	/// <summary>
	/// 受付オフィサーがダヴィンチかどうか
	/// </summary>
	/// <returns></returns>
	public bool IsReceptionistDaVinci()
	{
		// 受付オフィサーのカードIDを取得
		ushort nCardId = MgrGVPlayer.HOMEBASE.GetOfficerCardID( E_HOMEBASE_OFFICER_TYPE.RECEPTIONIST );
		
		// 受付オフィサーのオフィサーデータを取得
		S_FIX_CARD rFixCard = MgrGVFix.FindDataCard( nCardId );
		// Card ID 0 is returned when no receptionist is set; a failed lookup here yields false.
		if( null == rFixCard )	{ return false; }
		// The card's OFFICER_ID links it to fixed officer data, whose ID is then compared with
		// OFFICER_ID_DA_VINCI.
		S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer( rFixCard.OFFICER_ID );
		if( null == rFixOfficer )	{ return false; }
		
		// オフィサーIDがダヴィンチか
		if( rFixOfficer.ID != OFFICER_ID_DA_VINCI )	{ return false; }
		
		return true;
	}
}

// ============================================ 
/** 最後に行ったアクション情報
 */
// =============================================== 
public class S_INFO_HOMEBASE_LAST_ACTION
{
	/// <summary>
	/// Holds one pending action; SetLastActionInfo overwrites it, and LastActionConfirmMessage
	/// reads and then clears it.
	/// </summary>
	private E_HOMEBASE_ACTION_TYPE m_eAction = E_HOMEBASE_ACTION_TYPE.INVALID;	// アクション
	private E_HOMEBASE_ACTION_SUB_TYPE m_eSubAction = E_HOMEBASE_ACTION_SUB_TYPE.INVALID;	// アクション種別
	private int m_nValue = 0;	// 値

	// =============================================== 
	// プロパティ
	// =============================================== 
	public E_HOMEBASE_ACTION_TYPE ACTION { get { return m_eAction; } }
	public E_HOMEBASE_ACTION_SUB_TYPE SUB_ACTION { get { return m_eSubAction; } }
	public int VALUE { get { return m_nValue; } }

	/// <summary>
	/// アクション情報をセットする
	/// </summary>
	public void SetLastActionInfo(E_HOMEBASE_ACTION_TYPE nAction, E_HOMEBASE_ACTION_SUB_TYPE nSubAction, int nValue)
	{
		// The meaning of nValue depends on the action; for a factory collection it is the recipe
		// ID read by LastActionConfirmMessage.
		m_eAction = nAction;
		m_eSubAction = nSubAction;
		m_nValue = nValue;
	}

	/// <summary>
	/// 空にする
	/// </summary>
	public void SetEmpty()
	{
		m_eAction = E_HOMEBASE_ACTION_TYPE.INVALID;
		m_eSubAction = E_HOMEBASE_ACTION_SUB_TYPE.INVALID;
		m_nValue = 0;
	}
	
    /// <summary>
    /// 確認用メッセージ 
    /// </summary>
    public string LastActionConfirmMessage()
	{
		string strMessage = string.Empty;
		// 工房の開発の場合はメッセージを返す
		if ( ( m_eAction == E_HOMEBASE_ACTION_TYPE.USE_FACTORY ) && ( m_eSubAction == E_HOMEBASE_ACTION_SUB_TYPE.FACTORY_RECV ) )
		{
			// レシピデータを取得して,開発メッセージを作る
			string strRecipeName = string.Empty;
			// If the recipe is not in master data the name stays empty, but the message is still
			// built.
			S_FIX_HOMEBASE_RECIPE rFixHomebaseRecipe = MgrGVFix.FindDataHomebaseRecipe(m_nValue);
			if ( rFixHomebaseRecipe != null )
			{
				strRecipeName = rFixHomebaseRecipe.RECIPE_NAME;
			}
			
			// Only USE_FACTORY with FACTORY_RECV produces text; any other stored action returns an
			// empty string.
			strMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_RESULT,strRecipeName);
		}

		// 情報を消す
		this.SetEmpty();
		
		// The action has been cleared by this point, so a second call returns an empty string
		// until a new action is set.
		return strMessage;
	}
}

/// <summary>
/// Informal row data for facilities.
/// </summary>
public class S_INFO_HOMEBASE_FACILITY
{
	//----------------------------------------------- 
	// クラス構造体定義群.
	//----------------------------------------------- 
	private byte m_nFacilityType  = 0;				// 施設種別
	/// <summary>
	/// Compared against E_HOMEBASE_FACILITY_STATUS values such as BUILDING and WORKING by the
	/// homebase queries.
	/// </summary>
	private byte m_nFacilityStatus = 0;				// 施設状態
	private int m_nFacilityValue = 0;				// 施設倍率	
	private byte m_nLevel = 0;						// 施設LV
	private string m_strUpdateStartDate = string.Empty;	// 施設状態変更開始時刻.
	private string m_strUpdateEndDate = string.Empty;	// 施設状態変更終了時刻.
	
	//----------------------------------------------- 
	// プロパティ.
	//----------------------------------------------- 
	public byte TYPE  { get{ return m_nFacilityType; } }
	public byte STATUS { get{ return m_nFacilityStatus; } }
	public int VALUE { get{ return m_nFacilityValue; } }
	public byte LV{get{ return m_nLevel; }}
	public string UPDATE_START_DATE { get{ return m_strUpdateStartDate; } }
	public string UPDATE_END_DATE { get{ return m_strUpdateEndDate; } }
	
	//----------------------------------------------- 
	// クラス関数群.
	//----------------------------------------------- 
	/// <summary>
	/// データのセット.
	/// </summary>
	public void SetFacilityData( S_UT_HOMEBASE_FACILITY _rData, int nIndex )
	{
		// Reads one column index across parallel arrays; each array must have an element at nIndex
		// or an IndexOutOfRangeException is thrown.
		m_nFacilityType = _rData.FACILITY_TYPE[nIndex];
		m_nFacilityStatus = _rData.FACILITY_STATUS[nIndex];
		m_nFacilityValue = _rData.FACILITY_VALUE[nIndex];
		m_nLevel = _rData.LV[nIndex];
		m_strUpdateStartDate = _rData.UPDATE_START_DATE[nIndex];
		m_strUpdateEndDate = _rData.UPDATE_END_DATE[nIndex];
	}
}

/// <summary>
/// Informal row data for quest conquest.
/// </summary>
public class S_INFO_HOMEBASE_CONQUEST
{
	//----------------------------------------------- 
	// クラス構造体定義群.
	//----------------------------------------------- 
	private byte m_nCategory				= 0;		// カテゴリ：出向か.（○計画かは1のみ)
	private ushort m_nAreaID				= 0;		// エリアID.
	private ushort m_nPointID				= 0;		// 目的地ポイントID.
	private S_INFO_UID m_rShipUID			= null;		// 船UID.
	/// <summary>
	/// Always five slots after SetConquestData; empty slots hold a zero UID, not null.
	/// </summary>
	private S_INFO_UID[] m_arOfficerUID		= null;		// オフィサー.(0～5 = 最大5人用意.)
	private byte   m_nStatus				= 0;		// 制覇クエスト.状態.
	private string m_strBeginDate			= string.Empty;		// 探算開始日時(2012/11/22 08:38:00).
	private string m_strEndDate				= string.Empty;		// 探索終了日時(2012/11/22 08:38:00).
	
	//----------------------------------------------- 
	// プロパティ.
	//----------------------------------------------- 
	public byte CATEGORY { get { return m_nCategory; } }
	public ushort AREA_ID { get { return m_nAreaID; } }
	public ushort POINT_ID { get { return m_nPointID; } }
	public S_INFO_UID SHIP_UID { get { return m_rShipUID; } }
	public S_INFO_UID[] OFFICER_UID { get { return m_arOfficerUID; } }
	public string BEGIN_DATE { get { return m_strBeginDate; } }
	public string END_DATE { get { return m_strEndDate; } }
	public byte STATUS {get{ return m_nStatus; }}
	
	//----------------------------------------------- 
	// クラス関数群.
	//----------------------------------------------- 
	/// <summary>
	/// データのセット.
	/// </summary>
	public void SetConquestData( S_UT_HOMEBASE_CONQUEST _rData )
	{
		// Replaces every field, including a new ship UID and a new five-slot officer array.
		m_nCategory = _rData.CATEGORY;
		m_nAreaID = _rData.AREA_ID;
		m_nPointID = _rData.POINT_ID;
		m_rShipUID = new S_INFO_UID(_rData.SHIP_UID);
		// Slot order follows OFFICER_UID1 to OFFICER_UID5.
		m_arOfficerUID = new S_INFO_UID[5];
		int nIndex = 0;
		m_arOfficerUID[nIndex++] = new S_INFO_UID(_rData.OFFICER_UID1);
		m_arOfficerUID[nIndex++] = new S_INFO_UID(_rData.OFFICER_UID2);
		m_arOfficerUID[nIndex++] = new S_INFO_UID(_rData.OFFICER_UID3);
		m_arOfficerUID[nIndex++] = new S_INFO_UID(_rData.OFFICER_UID4);
		m_arOfficerUID[nIndex++] = new S_INFO_UID(_rData.OFFICER_UID5);
		
		m_strBeginDate = _rData.BEGIN_DATE;
		m_strEndDate = _rData.END_DATE;
		m_nStatus = _rData.STATE;
	}

	/// <summary>
	/// ステータス変更
	/// </summary>
	public void SetConquestStatus( byte _nStatus )
	{
		// Changes only the status, leaving members and dates as received.
		m_nStatus = _nStatus;
	}

	/// <summary>
	/// オフィサー制圧力.
	/// </summary>
	public int GetTotalPower( E_OFFICER_POW_KIND _ePow )
	{
		// Sums each slot's power; slots whose UID has no card in CARD_LIST add nothing. For
		// example, powers 10, missing, 7 give 17.
		int nResult = 0;
		for( int i = 0; i < 5; i++ )
		{
			S_INFO_CARD rInfoCard = MgrGVPlayer.CARD_LIST.FindAll( m_arOfficerUID[i] );
			if( rInfoCard == null ) continue;
			
			int nPow = rInfoCard.GetPower(_ePow);
			nResult += nPow;
		}
		return nResult;
	}

	/// <summary>
	/// 制圧マップに所属メンバーがいるか
	/// </summary>
	public bool IsValidMember()
	{
		// True when at least one slot holds a non-zero UID; the loop stops at the first such slot.
		bool bResult = false;
		
		foreach( S_INFO_UID rUID in m_arOfficerUID )
		{
			if ( rUID == 0 || rUID.IsZero() ) continue;
			
			bResult = true;
			
			break;
		}
		
		return bResult;
	}
	
	/// <summary>
	/// ランダムでオフィサーを取得する
	/// </summary>
	/// <returns></returns>
	public S_INFO_CARD GetRandomOfficer()
	{
		// Gathers every slot that resolves to a card, then picks one uniformly.
		List<S_INFO_CARD> arRetData = new List<S_INFO_CARD>();
		
		for( int i = 0; i < 5; i++ )
		{
			S_INFO_CARD rInfoCard = MgrGVPlayer.CARD_LIST.FindAll( m_arOfficerUID[i] );
			if( rInfoCard == null ) continue;
			arRetData.Add(rInfoCard);
		}
		if( arRetData.Count == 0 ) return null;
		// Unity's integer Random.Range excludes the upper bound, so the index lies in 0 to Count -
		// 1.
		int nIndex = UnityEngine.Random.Range( 0, arRetData.Count );
		return arRetData[nIndex];
	}

	/// <summary>
	/// 指定オフィサーを取得する
	/// </summary>
	/// <returns></returns>
	public S_INFO_CARD GetTargetOfficer(ushort _nOfficerID)
	{
		// Resolves through FindHomebase rather than FindAll, and returns the first slot whose
		// fixed officer ID matches.
		for( int i = 0; i < m_arOfficerUID.Length; i++ )
		{
			S_INFO_CARD rInfoCard = MgrGVPlayer.CARD_LIST.FindHomebase( m_arOfficerUID[i] );
			if( rInfoCard == null ) continue;
			
			S_FIX_CARD rFixData = MgrGVFix.FindDataCard( rInfoCard.ID );
			if( rFixData == null ) continue;
			
			if( rFixData.OFFICER_ID != _nOfficerID ) continue;
			
			return rInfoCard;
		}
		return null;
	}
}

/// <summary>
/// Informal row data for officer.
/// </summary>
public class S_INFO_HOMEBASE_OFFICER
{
	//----------------------------------------------- 
	// クラス構造体定義群.
	//----------------------------------------------- 
	private byte m_nCategory				= 0;		// （配置していないオフィサーは0）施設番号.
	/// <summary>
	/// Wrapped in a new S_INFO_UID per set; IsHomebaseOfficer treats a zero UID as an empty slot.
	/// </summary>
	private S_INFO_UID m_rUID				= null;		// ユーザーデータが使用しているオフィサーID.
	private ushort m_nCardID				= 0;		// カード達成度情報ID.
	private byte   m_nBonusType				= 0;		// 施設効果種別.
	private ulong m_nBonusValue				= 0;		// 施設効果値.
	
	//----------------------------------------------- 
	// プロパティ.
	//----------------------------------------------- 
	public byte CATEGORY { get { return m_nCategory; } }
	public S_INFO_UID UID { get { return m_rUID; } }
	public ushort CARD_ID { get { return m_nCardID; } }
	public byte BONUS_TYPE { get { return m_nBonusType; } }
	public ulong BONUS_VALUE { get { return m_nBonusValue; } }
	
	//----------------------------------------------- 
	// クラス関数群.
	//----------------------------------------------- 
	
	/// <summary>
	/// データのセット.
	/// </summary>
	public void SetOfficerData( S_UT_HOMEBASE_OFFICER _rData, int _nIndex )
	{
		// An out-of-range index leaves the object at its defaults (category 0, null UID) instead
		// of throwing; only CATEGORY's length is checked.
		if( _nIndex < 0 || _nIndex >= _rData.CATEGORY.Length ) return;
		
		m_nCategory = _rData.CATEGORY[_nIndex];
		m_rUID = new S_INFO_UID(_rData.UID[_nIndex]);
		m_nCardID = _rData.CARD_ID[_nIndex];
		m_nBonusType = _rData.BONUS_TYPE[_nIndex];
		m_nBonusValue = _rData.BONUS_VALUE[_nIndex];
	}
}

/// <summary>
/// 循環器作業情報
/// </summary>
public class S_INFO_HOMEBASE_FACILITY_FACTORY_RECIPE
{
	//----------------------------------------------- 
	//循環器作業情報.
	//----------------------------------------------- 
	private int m_nWorkRecipeID					= 0;		// 作成中の循環器ID.
	/// <summary>
	/// WORK_RECV_FLAG drives IsFactoryHasResult.
	/// </summary>
	private bool	m_bWorkRecvFlag				= false;	// 作った循環器を受けるorスルーするかのフラグ.
	private string m_strWorkEndTime				= string.Empty;	// 作業終了予定時刻.
	private string m_strWorkStartTime			= string.Empty;	// 作業開始予定時刻.

	//----------------------------------------------- 
	// プロパティ.
	//----------------------------------------------- 

	public int WORK_RECIPE_ID { get { return m_nWorkRecipeID; } }
	public bool WORK_RECV_FLAG { get { return m_bWorkRecvFlag; } }
	public string WORK_END_TIME { get { return m_strWorkEndTime; } }
	public string WORK_START_TIME { get { return m_strWorkStartTime; } }
	
	//----------------------------------------------- 
	// クラス関数群.
	//----------------------------------------------- 
	/// <summary>
	/// 開発情報データの設定時に使う
	/// </summary>
	public void SetWorkingRecipeData( S_UT_RECIPE rData )
	{
		m_nWorkRecipeID = rData.ID;
		// Only a raw value of exactly 1 sets the flag; any other value clears it.
		m_bWorkRecvFlag = ( rData.RECV == 1 ) ? true : false;
		m_strWorkEndTime = rData.END_TIME;
		m_strWorkStartTime = rData.START_TIME;
	}
}

/// <summary>
/// アトリエ途中参加情報
/// </summary>
public class S_INFO_HOMEBASE_VISITOR_EVENT
{
	/// <summary>
	/// Built by InitVisitorEvent; IsVisitorEvent treats INVALID in either TYPE or STATE as no
	/// event.
	/// </summary>
	private int m_nID = 0;
	private E_HOMEBASE_VISITOR_EVENT_TYPE m_eType = E_HOMEBASE_VISITOR_EVENT_TYPE.INVALID;
	private E_HOMEBASE_VISITOR_EVENT_STATE m_eState = E_HOMEBASE_VISITOR_EVENT_STATE.INVALID;

	public int ID { get { return m_nID; } }
	public E_HOMEBASE_VISITOR_EVENT_TYPE TYPE { get { return m_eType; } }
	public E_HOMEBASE_VISITOR_EVENT_STATE STATE { get { return m_eState; } }

	/// <summary>
	/// Casts the raw server values to the enums without validation; unknown values pass through as
	/// undefined enum members.
	/// </summary>
	public void SetData( S_UT_HOMEBASE_VISITOR_EVENT rEvent )
	{
		m_nID = rEvent.ID;
		m_eType = (E_HOMEBASE_VISITOR_EVENT_TYPE)rEvent.TYPE;
		m_eState = (E_HOMEBASE_VISITOR_EVENT_STATE)rEvent.STATE;
	}
	
	/// <summary>
	/// Restores the defaults, so IsVisitorEvent reports false afterwards.
	/// </summary>
	public void ClearData()
	{
		m_nID = 0;
		m_eType = E_HOMEBASE_VISITOR_EVENT_TYPE.INVALID;
		m_eState = E_HOMEBASE_VISITOR_EVENT_STATE.INVALID;
	}
}
