/*==========================================================
  機能／機能ＩＤ:基地
 *
  機能概要:C/Sプロトコルによって取得した値を保存。
 *
  更新日：    2014/5/22
 * 
  履歴：2014/5/22
 * 
  ============================================================*/

using UnityEngine;

// ========================================================================================
// MgrGVRecv
// 特記事項 : Scene間で使用したいデータは本クラスで取得する。
// ========================================================================================
public class MgrGVRecv : MonoBehaviour
{
	/// <summary>
	/// Keeps the most recent server response for each of many protocol kinds on one shared
	/// component, so that a scene can read data that another scene requested. Received payloads
	/// come in through SetData, which picks a field by the E_PROTO value and stores the object
	/// after an `as` cast. Readers get it back through GetData with the same enum value, or through
	/// the typed getter for that field. A few Initialize methods set a single field back to null.
	/// Each field holds only the last value stored for its protocol, and every static method
	/// reaches the fields through Inst, which finds or builds the component on first use.
	/// </summary>
	private	S_RECV_TRADE_MARKET_DATA		m_rTradeMarket;
	private	S_RECV_DEPT_READY_DATA		m_rDeptReady;
	private	S_RECV_CHARA_BRING_READY_DATA  m_rCharaBringReady;
	private	S_RECV_FLEET_UPDATE_READY_DATA	m_rFleetUpdateReady;
	private S_RECV_REQUEST_READY_DATA		m_rRequestReady;
	private S_RECV_REPAIR_READY_DATA		m_rRepairReady;
	private S_RECV_BUILD_READY_DATA			m_rBuildReady;
	private S_RECV_SHIP_SELL_READY_DATA		m_rShipSellReady;
	private S_RECV_INVEST_READY_DATA		m_rInvestReady;
	/// <summary>
	/// Has no typed getter, like m_rInvestReady and m_rSerialOutputData; it is read only through
	/// GetData(E_PROTO.INVEST).
	/// </summary>
	private S_RECV_INVEST_DATA				m_rInvest;
	private S_RECV_ALBUM_OFFICER_DATA		m_rAlbumOfficer;
	private S_RECV_ALBUM_PORT_DATA			m_rAlbumPort;
	private S_RECV_ALBUM_TRADE_DATA			m_rAlbumTrade;
	private S_RECV_ALBUM_ITEM_DATA			m_rAlbumItem;
	private S_RECV_ALBUM_DISCOVER_DATA		m_rAlbumDiscover;
	private S_RECV_ALBUM_SHIP_DATA			m_rAlbumShip;
	private S_RECV_RENTAL_READY_DATA		m_rRentalReady;
	private S_RECV_RENTAL_DATA				m_rRental;
	private S_RECV_PLAYER_SEARCH_DATA		m_rPlayerSearchResult;
	private S_RECV_LOTTERY_READY_DATA		m_rLotteryReady;
	private S_RECV_GUILD_SEARCH_DATA		m_rGuildSearchResult;
	private S_RECV_EVENT_DIG_SUBJECT_READY_DATA	m_rEventDigSubjectReady;
	private S_RECV_SERIAL_READY_DATA		m_rSerialReady;
	private S_RECV_SERIAL_OUTPUT_DATA		m_rSerialOutputData;
	private S_RECV_PVP_RANKING_HIGH_DATA	m_rPVPRankingHighResult;
	private S_RECV_HOMEBASE_CONQUEST_RESULT_DATA	m_rHomebaseConquestResult;
	private S_RECV_GET_SHIP_SKILL_PROB_DATA		m_rShipSkillProb;
	private S_RECV_EVENT_DIFFICULTY_DATA	m_rEventDifficulty;
	private S_RECV_PLAY_BACK_SCENARIO_READY_DATA m_rPlayBackScenario;
	private S_RECV_BUNDLE_REWARD_READY_DATA	m_rBundleRewardReady;
	private S_RECV_LADDER_PVP_RANKING_HIGH_DATA	m_rLadderPVPRankingHighResult;
	private S_RECV_BEGINNER_CHALLENGE_DATA m_rBeginnerChallenge;
	private S_RECV_BEGINNER_INVITE_READY_DATA m_rBeginnerInviteReady;
	private S_RECV_PALACE_READY_DATA m_rPalaceReady;
	private S_RECV_PVP_HISTORY_DATA m_rPvpHistory;
	private S_RECV_BAR_READY_DATA m_rBarReady;
	private S_RECV_LOGIN_DATA m_rLogin;
	/// <summary>
	/// Shared by two protocol values: SetData stores here for both EXCURSION_TITLE_READY and
	/// BANNER_JUMP_EXCURSION_TITLE_READY, so whichever arrived last wins.
	/// </summary>
	private S_RECV_EXCURSION_TITLE_READY_DATA m_rExcursionTitleReady;
	private S_RECV_EXCURSION_READY_DATA m_rExcursionReady;
	private S_RECV_EVENT_DIG_SUBJECT_REPORT_DATA m_rEventDigSubjectReport;
	private S_RECV_TREASURE_MAP_READY_DATA m_rTreasureMapReady;
    private S_RECV_DISPOSE_TREASURE_MAP_DATA m_rTreasureMapDispose;
    /// <summary>
    /// Has no typed getter; it is read through GetData(E_PROTO.TREASURE_UNLOCK) and cleared by
    /// InitTreasureUnlock.
    /// </summary>
    private S_RECV_TREASURE_UNLOCK_DATA m_rTreasureUnlock;
    /// <summary>
    /// Stored under ALBUM_OFFICER_COLLECTION but read back only through GetAlbumCollectionData,
    /// because GetData has no case for that value.
    /// </summary>
    private S_RECV_ALBUM_OFFICER_COLLECTION_DATA m_rAlbumCollectionInfo;
	private S_RECV_LADDER_PVP_HISTORY_DATA m_rLadderPvpHistory;
	private S_RECV_GUILD_BOSS_READY_DATA m_rGuildBossReady;
	private S_RECV_EVENT_CATE_DIG_END_DATA m_rEventCateDigEnd;

	// ======================================================================================
	// Singleton
	// ======================================================================================
	private static	MgrGVRecv		instance = null;

	/// <summary>
	/// Lazily resolves the single component, trying three sources in turn: an existing scene
	/// object, then the "MgrApp/MgrGVRecv" resource, then a bare new GameObject. Every static
	/// accessor below goes through here, so the first SetData or Get call may build the manager.
	/// </summary>
	public static MgrGVRecv Inst	// A STATIC READ-ONLY PROPERTY
	{
		get
		{
			// Unity's overloaded == also treats a destroyed component as null, so if the object is
			// destroyed the lookup and InitInternal run again on the next access.
			if(instance == null)
			{
				// GameObjectに関連付けられている場合があるので、それから取得する。
				instance = FindObjectOfType(typeof(MgrGVRecv)) as MgrGVRecv;
				
				if(instance == null)
				{
					// Only reached when no MgrGVRecv exists in any loaded scene; the resource is
					// cloned, and the clone is expected to carry the component.
					GameObject comp = Instantiate(Resources.Load("MgrApp/MgrGVRecv")) as GameObject;
					
					// Resources第一の場所で自分自身が生成されている場合、
					if(comp != null)
					{
						// GetComponent returns null when the loaded object lacks MgrGVRecv, which
						// sends control on to the bare-GameObject fallback below.
						instance = comp.GetComponent<MgrGVRecv>();
					}
					
					// 取得できなかった場合は新規に生成
					if(instance == null)
					{
						// Last resort: a plain object carrying only this component, so the stored
						// fields start out null with no prefab settings.
						comp = new GameObject("MgrGVRecv");
						instance = comp.AddComponent<MgrGVRecv>();
					}
					
					// 出来上がったゲームオブジェクトをdontdestroyによってシーン移動時に自動的に削除されないようにしておく。
					GameObject ManagerFolder = GameObject.Find("Managers");
					// The parent is looked up by name, so any existing root object called
					// "Managers" is reused as-is.
					if(ManagerFolder == null)
					{
						ManagerFolder	=	new GameObject("Managers");
						// DontDestroyOnLoad is applied only when the folder is created here; it
						// acts on this root object, and children parented under it are kept with
						// it across scene loads.
						DontDestroyOnLoad(ManagerFolder);
					}
					// Only instances loaded or created in this block are re-parented; one found by
					// FindObjectOfType keeps its current place in the hierarchy.
					instance.transform.parent	=	ManagerFolder.transform;
				}
				// Runs once each time the cached reference had to be re-resolved, whichever of the
				// three paths produced it.
				instance.InitInternal();
			}
			return instance;
		}
	}

	/// <summary>
	/// Empty Unity message; it is kept only as a hook, and the stored data is never touched per
	/// frame.
	/// </summary>
	public	void			Start()
	{
	}

	public	void			Update()
	{
	}

    // プロトコルの値から該当する値をセット
	public  static  void  SetData( E_PROTO eProto, object rParam )
    {
        // The `as` cast yields null when rParam is not the expected type, so a mismatched payload
        // clears the matching field instead of throwing. For example, passing an
        // S_RECV_RENTAL_DATA with E_PROTO.TRADE_MARKET leaves m_rTradeMarket null.
        switch( eProto )
        {
        case E_PROTO.TRADE_MARKET:
            Inst.m_rTradeMarket     = rParam as S_RECV_TRADE_MARKET_DATA;
            break;
        case E_PROTO.DEPT_READY:
            Inst.m_rDeptReady       = rParam as S_RECV_DEPT_READY_DATA;
            break;
        case E_PROTO.CHARA_BRING_READY:
            Inst.m_rCharaBringReady = rParam as S_RECV_CHARA_BRING_READY_DATA;
            break;
        case E_PROTO.FLEET_UPDATE_READY:
            Inst.m_rFleetUpdateReady = rParam as S_RECV_FLEET_UPDATE_READY_DATA;
            break;
        case E_PROTO.REQUEST_READY:
            Inst.m_rRequestReady = rParam as S_RECV_REQUEST_READY_DATA;
            break;
        case E_PROTO.REPAIR_READY:
            Inst.m_rRepairReady = rParam as S_RECV_REPAIR_READY_DATA;
            break;
        case E_PROTO.BUILD_READY:
            Inst.m_rBuildReady = rParam as S_RECV_BUILD_READY_DATA;
            break;
        case E_PROTO.SHIP_SELL_READY:
            Inst.m_rShipSellReady = rParam as S_RECV_SHIP_SELL_READY_DATA;
            break;
        case E_PROTO.INVEST_READY:
            Inst.m_rInvestReady = rParam as S_RECV_INVEST_READY_DATA;
            break;
        case E_PROTO.INVEST:
            Inst.m_rInvest = rParam as S_RECV_INVEST_DATA;
            break;
        case E_PROTO.ALBUM_OFFICER:
            Inst.m_rAlbumOfficer = rParam as S_RECV_ALBUM_OFFICER_DATA;
            break;
        case E_PROTO.ALBUM_PORT:
            Inst.m_rAlbumPort = rParam as S_RECV_ALBUM_PORT_DATA;
            break;
        case E_PROTO.ALBUM_TRADE:
            Inst.m_rAlbumTrade = rParam as S_RECV_ALBUM_TRADE_DATA;
            break;
        case E_PROTO.ALBUM_ITEM:
            Inst.m_rAlbumItem = rParam as S_RECV_ALBUM_ITEM_DATA;
            break;
        case E_PROTO.ALBUM_DISCOVER:
            Inst.m_rAlbumDiscover = rParam as S_RECV_ALBUM_DISCOVER_DATA;
            break;
        case E_PROTO.ALBUM_SHIP:
            Inst.m_rAlbumShip = rParam as S_RECV_ALBUM_SHIP_DATA;
            break;
        case E_PROTO.RENTAL_READY:
            Inst.m_rRentalReady = rParam as S_RECV_RENTAL_READY_DATA;
            break;
        case E_PROTO.RENTAL:
            Inst.m_rRental = rParam as S_RECV_RENTAL_DATA;
            break;
        case E_PROTO.PLAYER_SEARCH:
            Inst.m_rPlayerSearchResult = rParam as S_RECV_PLAYER_SEARCH_DATA;
            break;
        case E_PROTO.LOTTERY_READY:
            Inst.m_rLotteryReady = rParam as S_RECV_LOTTERY_READY_DATA;
            break;
        case E_PROTO.GUILD_SEARCH:
            Inst.m_rGuildSearchResult = rParam as S_RECV_GUILD_SEARCH_DATA;
            break;
        case E_PROTO.EVENT_DIG_SUBJECT_READY:
            Inst.m_rEventDigSubjectReady = rParam as S_RECV_EVENT_DIG_SUBJECT_READY_DATA;
            break;
        case E_PROTO.SERIAL_READY:
            Inst.m_rSerialReady = rParam as S_RECV_SERIAL_READY_DATA;
            break;
        case E_PROTO.SERIAL_OUTPUT:
            Inst.m_rSerialOutputData = rParam as S_RECV_SERIAL_OUTPUT_DATA;
            break;
        case E_PROTO.PVP_RANKING_HIGH:
            Inst.m_rPVPRankingHighResult = rParam as S_RECV_PVP_RANKING_HIGH_DATA;
            break;
        case E_PROTO.PVP_HISTORY:
            Inst.m_rPvpHistory = rParam as S_RECV_PVP_HISTORY_DATA;
            break;
        case E_PROTO.LADDER_PVP_RANKING_HIGH:
            Inst.m_rLadderPVPRankingHighResult = rParam as S_RECV_LADDER_PVP_RANKING_HIGH_DATA;
            break;
		case E_PROTO.LADDER_PVP_HISTORY:
			Inst.m_rLadderPvpHistory = rParam as S_RECV_LADDER_PVP_HISTORY_DATA;
			break;
        case E_PROTO.HOMEBASE_CONQUEST_RESULT:
            Inst.m_rHomebaseConquestResult = rParam as S_RECV_HOMEBASE_CONQUEST_RESULT_DATA;
            break;
        case E_PROTO.GET_SHIP_SKILL_PROB:
            Inst.m_rShipSkillProb = rParam as S_RECV_GET_SHIP_SKILL_PROB_DATA;
            break;
        case E_PROTO.EVENT_DIFFICULTY:
            Inst.m_rEventDifficulty = rParam as S_RECV_EVENT_DIFFICULTY_DATA;
            break;
        case E_PROTO.PLAY_BACK_SCENARIO_READY:
            Inst.m_rPlayBackScenario = rParam as S_RECV_PLAY_BACK_SCENARIO_READY_DATA;
            break;
        case E_PROTO.BUNDLE_REWARD_READY:
            Inst.m_rBundleRewardReady = rParam as S_RECV_BUNDLE_REWARD_READY_DATA;
            break;
        case E_PROTO.BEGINNER_CHALLENGE:
            Inst.m_rBeginnerChallenge = rParam as S_RECV_BEGINNER_CHALLENGE_DATA;
            break;
        case E_PROTO.BEGINNER_INVITE_READY:
            Inst.m_rBeginnerInviteReady = rParam as S_RECV_BEGINNER_INVITE_READY_DATA;
            break;
        case E_PROTO.PALACE_READY:
            Inst.m_rPalaceReady = rParam as S_RECV_PALACE_READY_DATA;
            break;
        case E_PROTO.BAR_READY:
            Inst.m_rBarReady = rParam as S_RECV_BAR_READY_DATA;
            break;
        case E_PROTO.LOGIN:
            Inst.m_rLogin = rParam as S_RECV_LOGIN_DATA;
            break;
        // Both enum values fall through to one assignment, so a banner-triggered response and a
        // normal one overwrite each other.
        case E_PROTO.BANNER_JUMP_EXCURSION_TITLE_READY:
        case E_PROTO.EXCURSION_TITLE_READY:
            Inst.m_rExcursionTitleReady = rParam as S_RECV_EXCURSION_TITLE_READY_DATA;
            break;
        case E_PROTO.EXCURSION_READY:
            Inst.m_rExcursionReady = rParam as S_RECV_EXCURSION_READY_DATA;
            break;
        case E_PROTO.EVENT_DIG_SUBJECT_REPORT:
            Inst.m_rEventDigSubjectReport = rParam as S_RECV_EVENT_DIG_SUBJECT_REPORT_DATA;
            break;
        case E_PROTO.TREASURE_MAP_READY:
            Inst.m_rTreasureMapReady = rParam as S_RECV_TREASURE_MAP_READY_DATA;
            break;
        case E_PROTO.DISPOSE_TREASURE_MAP:
            Inst.m_rTreasureMapDispose = rParam as S_RECV_DISPOSE_TREASURE_MAP_DATA;
            break;
        case E_PROTO.TREASURE_UNLOCK:
            Inst.m_rTreasureUnlock = rParam as S_RECV_TREASURE_UNLOCK_DATA;
            break;
        // Stored here, but it must be read with GetAlbumCollectionData;
        // GetData(ALBUM_OFFICER_COLLECTION) goes to its default branch and returns null.
        case E_PROTO.ALBUM_OFFICER_COLLECTION:
            Inst.m_rAlbumCollectionInfo = rParam as S_RECV_ALBUM_OFFICER_COLLECTION_DATA;
            break;
        case E_PROTO.GUILD_BOSS_READY:
            Inst.m_rGuildBossReady = rParam as S_RECV_GUILD_BOSS_READY_DATA;
            break;
        case E_PROTO.EVENT_CATE_DIG_END:
            Inst.m_rEventCateDigEnd = rParam as S_RECV_EVENT_CATE_DIG_END_DATA;
            break;
        // Protocols with no field here are only logged; no field changes, and the call still
        // creates the manager through Inst.
        default:
            Debug.LogError( "No Case : " + eProto.ToString() );
            break;
        }
    }

	/// <summary>
	/// Returns the stored object as object, so the caller must cast it to the matching S_RECV type.
	/// Null comes back in three cases: nothing has been stored yet, the field was cleared, or the
	/// enum value has no case. Callers therefore cannot tell an unsupported protocol from missing
	/// data without the log.
	/// </summary>
	public	static	object	GetData( E_PROTO eProto )
	{
		switch( eProto )
		{
		case E_PROTO.TRADE_MARKET:
			return	Inst.m_rTradeMarket;
		case E_PROTO.DEPT_READY:
			return	Inst.m_rDeptReady;
		case E_PROTO.CHARA_BRING_READY:
			return	Inst.m_rCharaBringReady;
		case E_PROTO.FLEET_UPDATE_READY:
			return	Inst.m_rFleetUpdateReady;
		case E_PROTO.REQUEST_READY:
			return	Inst.m_rRequestReady;
		case E_PROTO.REPAIR_READY:
			return	Inst.m_rRepairReady;
		case E_PROTO.BUILD_READY:
			return	Inst.m_rBuildReady;
		case E_PROTO.SHIP_SELL_READY:
			return	Inst.m_rShipSellReady;
		case E_PROTO.INVEST:
			return	Inst.m_rInvest;
		case E_PROTO.INVEST_READY:
			return	Inst.m_rInvestReady;
		case E_PROTO.ALBUM_OFFICER:
			return	Inst.m_rAlbumOfficer;
		case E_PROTO.ALBUM_PORT:
			return	Inst.m_rAlbumPort;
		case E_PROTO.ALBUM_TRADE:
			return	Inst.m_rAlbumTrade;
		case E_PROTO.ALBUM_ITEM:
			return	Inst.m_rAlbumItem;
		case E_PROTO.ALBUM_DISCOVER:
			return	Inst.m_rAlbumDiscover;
		case E_PROTO.ALBUM_SHIP:
			return	Inst.m_rAlbumShip;
        case E_PROTO.RENTAL_READY:
            return  Inst.m_rRentalReady;
        case E_PROTO.RENTAL:
            return  Inst.m_rRental;
        case E_PROTO.PLAYER_SEARCH:
			return 	Inst.m_rPlayerSearchResult;
        case E_PROTO.LOTTERY_READY:
            return  Inst.m_rLotteryReady;
        case E_PROTO.GUILD_SEARCH:
            return Inst.m_rGuildSearchResult;
        case E_PROTO.EVENT_DIG_SUBJECT_READY:
            return Inst.m_rEventDigSubjectReady;
        case E_PROTO.SERIAL_READY:
            return Inst.m_rSerialReady;
        case E_PROTO.SERIAL_OUTPUT:
            return Inst.m_rSerialOutputData;
		case E_PROTO.PVP_RANKING_HIGH:
			return Inst.m_rPVPRankingHighResult;
		case E_PROTO.LADDER_PVP_RANKING_HIGH:
			return Inst.m_rLadderPVPRankingHighResult;
		case E_PROTO.PVP_HISTORY:
			return Inst.m_rPvpHistory;
		case E_PROTO.LADDER_PVP_HISTORY:
			return Inst.m_rLadderPvpHistory;
	  case E_PROTO.HOMEBASE_CONQUEST_RESULT:
		return Inst.m_rHomebaseConquestResult;
		case E_PROTO.GET_SHIP_SKILL_PROB:
			return Inst.m_rShipSkillProb;
		case E_PROTO.EVENT_DIFFICULTY:
			return Inst.m_rEventDifficulty;
		case E_PROTO.PLAY_BACK_SCENARIO_READY:
			return Inst.m_rPlayBackScenario;
        case E_PROTO.BUNDLE_REWARD_READY:
            return Inst.m_rBundleRewardReady;
        case E_PROTO.BEGINNER_CHALLENGE:
            return Inst.m_rBeginnerChallenge;
        case E_PROTO.BEGINNER_INVITE_READY:
            return Inst.m_rBeginnerInviteReady;
        case E_PROTO.PALACE_READY:
            return Inst.m_rPalaceReady;
        case E_PROTO.BAR_READY:
            return Inst.m_rBarReady;
        case E_PROTO.LOGIN:
            return Inst.m_rLogin;
		// Only EXCURSION_TITLE_READY is mapped; data stored under
		// BANNER_JUMP_EXCURSION_TITLE_READY lands in the same field and is read back through this
		// case or through GetExcursionTitleReady.
		case E_PROTO.EXCURSION_TITLE_READY:
			return Inst.m_rExcursionTitleReady;
		case E_PROTO.EXCURSION_READY:
			return Inst.m_rExcursionReady;
		case E_PROTO.EVENT_DIG_SUBJECT_REPORT:
			return Inst.m_rEventDigSubjectReport;
		case E_PROTO.TREASURE_MAP_READY:
			return Inst.m_rTreasureMapReady;
		case E_PROTO.DISPOSE_TREASURE_MAP:
			return Inst.m_rTreasureMapDispose;
        case E_PROTO.TREASURE_UNLOCK:
            return Inst.m_rTreasureUnlock;
		case E_PROTO.GUILD_BOSS_READY:
			return Inst.m_rGuildBossReady;
		case E_PROTO.EVENT_CATE_DIG_END:
			return Inst.m_rEventCateDigEnd;
		// Logs and returns null for protocols with no field, including the ones SetData accepts
		// but GetData does not map, such as ALBUM_OFFICER_COLLECTION.
		default:
			Debug.LogError( "No Case : " + eProto.ToString() );
			return null;
		}
	}

    // -------------------------------------
    // Get系関数
    // -------------------------------------
    // トレードマーケット関連情報取得
    public  static  S_RECV_TRADE_MARKET_DATA    GetTradeMarket()
    {
        // Like every typed getter below, this returns the field directly with no cast and yields
        // null until SetData has stored a value of the matching type.
        return  Inst.m_rTradeMarket;
    }

    public  static  S_RECV_DEPT_READY_DATA      GetDeptReady()
    {
        return Inst.m_rDeptReady;
    }

    public  static  S_RECV_CHARA_BRING_READY_DATA   GetCharaBringReady()
    {
        return Inst.m_rCharaBringReady;
    }

	public	static	S_RECV_FLEET_UPDATE_READY_DATA	GetFleetUpdateReady()
	{
		return Inst.m_rFleetUpdateReady;
	}

	public	static	S_RECV_REQUEST_READY_DATA	GetRequestReady()
	{
		return Inst.m_rRequestReady;
	}

	public	static	S_RECV_REPAIR_READY_DATA		GetRepairReady()
	{
		return Inst.m_rRepairReady;
	}

	public	static	S_RECV_BUILD_READY_DATA			GetBuildReady()
	{
		return Inst.m_rBuildReady;
	}

	public	static	S_RECV_SHIP_SELL_READY_DATA		GetShipSellReady()
	{
		return Inst.m_rShipSellReady;
	}

	public	static	S_RECV_ALBUM_OFFICER_DATA		GetAlbumOfficer()
	{
		return Inst.m_rAlbumOfficer;
	}
	public	static	S_RECV_ALBUM_PORT_DATA			GetAlbumPort()
	{
		return Inst.m_rAlbumPort;
	}
	public	static	S_RECV_ALBUM_TRADE_DATA			GetAlbumTrade()
	{
		return Inst.m_rAlbumTrade;
	}
	public	static	S_RECV_ALBUM_ITEM_DATA			GetAlbumItem()
	{
		return Inst.m_rAlbumItem;
	}
	public	static	S_RECV_ALBUM_DISCOVER_DATA		GetAlbumDiscover()
	{
		return Inst.m_rAlbumDiscover;
	}
	public	static	S_RECV_ALBUM_SHIP_DATA			GetAlbumShip()
	{
		return Inst.m_rAlbumShip;
	}
    // 図鑑内の育成情報を返却
    public  static  S_RECV_ALBUM_OFFICER_COLLECTION_DATA GetAlbumCollectionData()
    {
        // The only way to read the value stored under ALBUM_OFFICER_COLLECTION.
        return Inst.m_rAlbumCollectionInfo;
    }

    // 派遣関連情報取得
    public  static  S_RECV_RENTAL_READY_DATA    GetRentalReady()
    {
        // This and GetRental read two separate fields, filled by RENTAL_READY and RENTAL
        // respectively; one does not update the other.
        return Inst.m_rRentalReady;
    }
    public  static  S_RECV_RENTAL_DATA          GetRental()
    {
        return Inst.m_rRental;
    }
	// 検索結果を渡す
	public static S_RECV_PLAYER_SEARCH_DATA GetPlayerSearchResult()
	{
		// Stays null from InitializeSearchResult until the next PLAYER_SEARCH response is stored,
		// which lets a caller tell a pending search from a finished one.
		return Inst.m_rPlayerSearchResult;
	}
	public static S_RECV_LOTTERY_READY_DATA GetLotteryReady()
	{
		return Inst.m_rLotteryReady;
	}
	public static S_RECV_PVP_HISTORY_DATA GetPvpHistory()
	{
		// Paired with InitializePvpHistory, which resets this field to null.
		return Inst.m_rPvpHistory;
	}
	public static S_RECV_LADDER_PVP_HISTORY_DATA GetLadderPvpHistory()
	{
		return Inst.m_rLadderPvpHistory;
	}
	public static void InitializeSearchResult()
	{
		// Clears only the player search result; the guild search result is left as it is.
		Inst.m_rPlayerSearchResult = null;
	}

    /// <summary>
    /// ギルド検索結果。
    /// </summary>
    public static S_RECV_GUILD_SEARCH_DATA GetGuildSearchResult()
    {
        // No method here resets this field; it changes only when a new GUILD_SEARCH payload is
        // stored.
        return Inst.m_rGuildSearchResult;
    }

    /// <summary>
    /// 個人ランキング高速用パケット受け取り
    /// </summary>
    public static S_RECV_PVP_RANKING_HIGH_DATA GetPVPRankingHighResult()
    {
        // Kept apart from the ladder ranking below; each protocol has its own field.
        return Inst.m_rPVPRankingHighResult;
    }

    /// <summary>
    /// ラダー個人ランキング高速用パケット受け取り
	/// </summary>
    public static S_RECV_LADDER_PVP_RANKING_HIGH_DATA GetLadderPVPRankingHighResult()
    {
        // Filled only by LADDER_PVP_RANKING_HIGH, and independent of the regular PvP ranking
        // field.
        return Inst.m_rLadderPVPRankingHighResult;
	}

    public static S_RECV_EVENT_DIG_SUBJECT_READY_DATA GetEventDigSubjectReadyData()
    {
            // Holds the READY payload; the report for the same feature lives in
            // m_rEventDigSubjectReport and has its own getter.
            return Inst.m_rEventDigSubjectReady;
    }

    public static S_RECV_SERIAL_READY_DATA GetSerialReadyData()
    {
            return Inst.m_rSerialReady;
        }

	public static S_RECV_TREASURE_MAP_READY_DATA GetTreasureMapReady()
    {
        return Inst.m_rTreasureMapReady;
    }

    public static S_RECV_DISPOSE_TREASURE_MAP_DATA GetTreasureMapDispose()
    {
        return Inst.m_rTreasureMapDispose;
    }
		public static void InitializePvpHistory()
		{
			// After this call, GetPvpHistory and GetData(PVP_HISTORY) return null until new
			// history is stored.
			Inst.m_rPvpHistory = null;
		}
		public static void InitializeLadderPvpHistory()
		{
			// Resets only the ladder history; the regular PvP history is kept.
			Inst.m_rLadderPvpHistory = null;
		}
		public static S_RECV_HOMEBASE_CONQUEST_RESULT_DATA      GetHomebaseConquestResultData()
		{
			// Stays valid across scene changes until the next HOMEBASE_CONQUEST_RESULT payload
			// overwrites it.
			return  Inst.m_rHomebaseConquestResult;
		}

		public static S_RECV_GET_SHIP_SKILL_PROB_DATA      GetShipSkillProbData()
		{
			return  Inst.m_rShipSkillProb;
		}

        public static S_RECV_EVENT_DIFFICULTY_DATA GetEventDifficultyData()
        {
            return Inst.m_rEventDifficulty;
        }
		public static S_RECV_PLAY_BACK_SCENARIO_READY_DATA GetPlayBackScenario()
		{
			return Inst.m_rPlayBackScenario;
		}
        public static S_RECV_BUNDLE_REWARD_READY_DATA GetBundleRewardReady()
        {
            // Returns null until a BUNDLE_REWARD_READY response has been stored.
            return Inst.m_rBundleRewardReady;
        }

        // ビギナーっチャレンジ情報
        public static S_RECV_BEGINNER_CHALLENGE_DATA GetBeginnerChallenge()
        {
            return Inst.m_rBeginnerChallenge;
        }
        // ビギナー招待情報
        public static S_RECV_BEGINNER_INVITE_READY_DATA GetBeginnerInviteReady()
        {
            return Inst.m_rBeginnerInviteReady;
        }
        // 宮殿情報
        public static S_RECV_PALACE_READY_DATA GetPalaceReady()
        {
            return Inst.m_rPalaceReady;
        }
    // 酒場情報
    public static S_RECV_BAR_READY_DATA GetBarReady()
    {
      return Inst.m_rBarReady;
    }
    // ログイン情報
    public static S_RECV_LOGIN_DATA GetLogin()
        {
            return Inst.m_rLogin;
        }
        // 遠征タイトル情報
    public static S_RECV_EXCURSION_TITLE_READY_DATA GetExcursionTitleReady()
    {
            // May hold data stored under either EXCURSION_TITLE_READY or
            // BANNER_JUMP_EXCURSION_TITLE_READY, whichever came last.
            return Inst.m_rExcursionTitleReady;
    }
    // 遠征情報
    public static S_RECV_EXCURSION_READY_DATA GetExcursionReady()
    {
            return Inst.m_rExcursionReady;
    }
    public static S_RECV_EVENT_DIG_SUBJECT_REPORT_DATA GetEventDigSubjectReport()
        {
            return Inst.m_rEventDigSubjectReport;
        }
	public static void InitializeLogin()
	{
		// The only reset for the login data; until LOGIN is stored again, GetLogin and
		// GetData(LOGIN) return null.
		Inst.m_rLogin = null;
	}
    /// <summary>
    /// 宝の地図解除データを初期化
    /// </summary>
    public static void InitTreasureUnlock()
    {
        // The only way this field goes back to null, since it has no typed getter and is otherwise
        // replaced only by SetData(TREASURE_UNLOCK).
        Inst.m_rTreasureUnlock = null;
    }
	public static S_RECV_EVENT_CATE_DIG_END_DATA GetEventCateDigEnd()
	{
		// Paired with InitializeEventCateDigEnd, so a null result means either that nothing has
		// arrived yet or that the last result was already cleared.
		return Inst.m_rEventCateDigEnd;
	}
	
	public static void InitializeEventCateDigEnd()
	{
		// Clears the stored dig-end result so a later read does not pick up the previous one.
		Inst.m_rEventCateDigEnd = null;
	}
	
    // ====================================================================================
    // 内部管理
    // ====================================================================================
    protected	void		InitInternal()
    {
    }
}
