/*
 * Keeps the client's copy of the player's game state in a Unity singleton that is created on first
 * use, and refreshes that state from one full server sync. The first read of Inst, or of a static
 * accessor that goes through it, finds, loads or creates the manager, parents it under a
 * persistent Managers object and gives each player-data field a fresh empty object through
 * InitInternal. SyncAll stores the caller's callbacks, registers CB_SYNC_ALL_S and CB_SYNC_ALL_F
 * with MgrGVProtcol and sends the request. On success the payload is copied into the data objects
 * and into other managers, the stored success callback runs, and then a coroutine downloads
 * excursion images into MgrGVAtlas. The static getters return the live objects, so other code
 * reads and changes this shared state directly.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class MgrGVPlayer : MonoBehaviour
{
    /// <summary>
    /// Signature of the parameterless success and failure callbacks that SyncAll stores and the
    /// protocol handlers invoke.
    /// </summary>
    public delegate void    CallBackProtocol();
    /// <summary>
    /// Each value is an index into the callback arrays; ALL, at 0, is the only slot, used for the
    /// full player sync.
    /// </summary>
    public enum E_SYNC_TYPE : int {
        ALL = 0,
    }

    /// <summary>
    /// Sized ALL + 1, which gives one slot per E_SYNC_TYPE value; with ALL = 0 that is a single
    /// element. SyncAll writes it and CB_SYNC_ALL_S reads it.
    /// </summary>
    private CallBackProtocol[]      m_CallBackOK    = new CallBackProtocol[( int )E_SYNC_TYPE.ALL + 1];
    /// <summary>
    /// Failure counterpart of m_CallBackOK, filled by SyncAll and invoked by CB_SYNC_ALL_F.
    /// </summary>
    private CallBackProtocol[]      m_CallBackNG    = new CallBackProtocol[( int )E_SYNC_TYPE.ALL + 1];

    //--- PlayerInfo ---//
    private S_INFO_STATUS           m_infoStatus             = null;     // ステータス情報
    private S_INFO_FLEET            m_infoFleet              = null;     // フリート情報
    private S_LIST_PRESET           m_listPreset             = null;     // プリセット情報
    private S_INFO_CHART            m_infoChart              = null;     // チャート情報
    private S_INFO_LOG_BOOK         m_infoLog                = null;     // ログ
    private S_INFO_POINT            m_infoPoint              = null;     // 発見ポイント
    private S_INFO_BATTLE_RESULT    m_infoBattleResult       = null;     // 戦闘結果
    private S_LIST_CARD             m_listCard               = null;     // 所持カード
    private S_LIST_SHIP             m_listShip               = null;     // 所持船
    private S_LIST_BATTLEREPORT     m_listBattleReport       = null;     // 戦闘報告書
    private S_LIST_QUEST            m_listQuest              = null;     // クエスト情報
    private S_LIST_TRADEGOODS       m_listTradeGoods         = null;     // 交易商品
    private S_LIST_ALBUM            m_listAlbum              = null;     // アルバム（発見物）
    private S_LIST_RUIN             m_listRuin               = null;     // 遺構
    private S_LIST_SHIP_PARTS       m_listShipParts          = null;     // 船パーツ情報
    private S_LIST_ITEM             m_listItem               = null;     // アイテム情報
    private S_LIST_PRESENT          m_listPresent            = null;     // プレゼント情報
    private S_INFO_RENTAL           m_infoRental             = null;     // 借景傭船情報
    private S_LIST_RENTAL           m_listRental             = null;     // 報酬情報
    private S_LIST_POINT_BASE       m_listPointBase          = null;     // 自拠点情報
    private S_INFO_IDLE             m_infoIdle               = null;     // 放置情報
    private S_LIST_QUOTATION        m_listQuotation          = null;     // 格言情報
    private S_INFO_KINGDOM          m_infoKingdom            = null;     // 国家情報
    private S_LIST_KINGDOM_RELATION m_listKingdomRelation    = null;     // 国家関係情報
    private S_INFO_PORT             m_infoPort               = null;     // 母港情報
    private S_INFO_FASHION          m_infoFashion            = null;     // ファッション情報
    private S_LIST_FRIEND           m_listFriend             = null;     // フレンド情報
    private S_LIST_EVENT            m_listEvent              = null;     // イベント情報
    private S_INFO_EVENT_ENEMY      m_infoEventEnemy         = null;     // 滅亡ゲージ
    private S_INFO_EVENT_RAIDBOSS   m_infoEventRaidBoss      = null;     // イベント攻略用γ船
    private S_INFO_EVENT_REWARD     m_infoEventReward        = null;     // イベント報酬情報
    private S_INFO_PAYMENT          m_infoPayment            = null;     // 決済情報
    private S_INFO_SYSTEM           m_infoSystem             = null;     // システム情報
    private S_INFO_VILLAGE          m_infoVillage            = null;     // 村情報
    private S_INFO_MATCH            m_infoMatch              = null;     // 分断orNPC戦
    private S_LIST_CAMPAIGN         m_listCampaign           = null;     // キャンペーン
    private S_INFO_GUILD            m_infoGuild              = null;     // ギルド情報
    private S_INFO_BOX_LOT          m_infoBoxLot             = null;     // ボックス抽選回数
    private S_INFO_EVENT_DIG        m_infoEventDig           = null;     // 発掘イベント
    
    private S_INFO_PVP              m_infoPVP                = null;     // PVP情報
    private S_INFO_LADDER_PVP       m_infoLadderPVP          = null;     // PVPランキング情報

    private S_CACHE                 m_cache                  = null;     // 通知用キャッシュ

    private S_INFO_HOMEBASE         m_infoHomebase           = null;     // ホームベース情報
    private S_LIST_PREMIUM_SERVICE  m_infoPremiumService     = null;     // プレミアムサービス情報
    
    private S_LIST_SHIP_REPAIR      m_infoShipRepair         = null;     // 船修理ゲージ情報
    private S_LIST_RAID_BOSS_LOG    m_infoRaidBossLog        = null;     // γ損傷履歴情報
    private S_LIST_EVENT_ENHANCE    m_infoEventEnhance       = null;     // γ強化情報

    private S_LIST_SHIP_BLUEPRINT   m_listShipBluePrint      = null;     // 建造設計図リスト
    private S_INFO_COMPETITION      m_infoCompetition        = null;     // 大海戦
    private S_INFO_COMPETITION_PLAYER m_infoCompetitionPlayer = null;    // 大海戦-個人戦績
    private S_INFO_COMPETITION_FORCE m_infoCompetitionForce  = null;     // 大海戦-勢力戦績
    
    private S_LIST_QUEST_CLEAR      m_listClearedQuest       = null;     // クリア済みクエスト
    
    private S_LIST_KEYMAP           m_listKeyMap             = null;
    private S_INFO_KEYMAP_BONUS     m_infoKeyMapBonus        = null;
    
    private S_INFO_COMPETITION_RANKING  m_infoCompetitionRanking    = null;     // 大海戦権威情報
    private S_INFO_KEYMAP_OFFICER       m_infoKeyMapOfficer         = null;     // キーマップ女性情報

    private S_INFO_ACCOUNT              m_infoAccount           = null;         // アカウント情報

    private S_LIST_BLOCK                m_listBlock             = null;         // ブロックリスト

    private S_INFO_CHARGE_SCOUT         m_infoChargeScout       = null;         // チャージ偵察情報

    private S_INFO_EXCURSION_SPECIAL    m_infoExcursionSpecial  = null;         // 春夏秋冬公演ガチャ情報

    private S_LIST_TREASURE_MAP         m_listTreasureMap       = null;         // 宝の地図情報

    private S_INFO_TREASURE_MAP         m_infoTreasureMap       = null;         // 宝の地図情報

    private S_LIST_QUEST_GUIDE          m_listQuestGuide        = null;         // お手伝い情報

    private S_INFO_SEA_SEARCH           m_infoSeaSearch         = null;         // 海域探索

    private S_INFO_SEASON_CP            m_infoSeasonCP          = null;         // シーズンCP報酬情報
    
    private S_UT_LOGIN_BONUS            m_listLoginBonus        = null;         // ログインボーナス情報
    
    /// <summary>
    /// Set by CB_SYNC_ALL_S just before it starts DownloadExcursionImage; the coroutine is started
    /// by name, so it reads the URLs from here rather than from a parameter.
    /// </summary>
    private S_RECV_SYNC_PLAYER_ALL_DATA m_rSyncDataTemp         = null;         // ドロップポイントイメージ用同期データ一次格納
    
    private S_INFO_GUILD_BOSS           m_infoGuildBoss         = null;         // ギルド活動情報
    private S_LIST_GUILD_BOSS_HISTORY   m_listGuildBossHistory  = null;         // ギルド活動の記録情報

    /// <summary>
    /// Same type as m_listTradeGoods but a separate instance, reached only through CATE_STORAGE;
    /// the sync handler does not fill it.
    /// </summary>
    private S_LIST_TRADEGOODS m_listCateStorage = null;
    private S_INFO_EVENT_CATE m_infoCate = null;

    /// <summary>
    /// Created as an empty list by InitInternal and exposed as TRADE_MAX_CAPACITY; this class adds
    /// no values to it.
    /// </summary>
    private List<ushort> m_listTradeMaxCap = null;

    //--- Property ---//

    // 一応シングルトンパターンにしておく
    static private MgrGVPlayer  instance = null;        // インスタンス本体

    /// <summary>
    /// Lazy accessor for the single manager; the static field is filled only on first use and then
    /// returned as-is.
    /// </summary>
    static public MgrGVPlayer Inst
    {
        get {
            // Runs only while the static field is unset, so the lookup and InitInternal happen
            // once per fresh instance.
            if( instance == null)
            {
                // An instance already placed in a loaded scene takes priority over creating one.
                instance = FindObjectOfType(typeof(MgrGVPlayer)) as MgrGVPlayer;

                // Only a newly made instance is reparented; one found in the scene keeps its place
                // in the hierarchy.
                if( instance == null)
                {
                    // プレハブが指定されていたらそれを読み込む
                    GameObject     obj  = ( GameObject )Instantiate( Resources.Load( "MgrApp/MgrGVPlayer" ) );
                    // Uses the component on the prefab copy if it has one; otherwise instance
                    // stays null and the next check builds a bare object.
                    if( obj != null ) {
                        instance = obj.GetComponent<MgrGVPlayer>();
                    }

                    if ( instance == null)
                    {
                        // Last resort when the prefab yields no component: an empty GameObject
                        // with the component added, so Inst returns an instance in both cases.
                        obj = new GameObject( "MgrGVPlayer" );
                        instance = obj.AddComponent<MgrGVPlayer>();
                    }

                    // Reuses an existing Managers object; only a Managers object created here is
                    // marked DontDestroyOnLoad, which lets the manager survive scene loads as its
                    // child.
                    GameObject     managers    = GameObject.Find( "Managers" );
                    if ( managers == null ) {
                        managers    = new GameObject( "Managers" );
                        DontDestroyOnLoad( managers );
                    }
                    instance.transform.parent   = managers.transform;
                }
                // Runs for found instances as well as created ones, so any data held by a scene
                // instance is replaced by empty objects on first access.
                instance.InitInternal();
            }

            return instance;
        }
    }

    /// <summary>
    /// Most of these accessors go through Inst, so reading any of them first can create and
    /// initialise the manager. They return the stored object itself, and a caller that changes it
    /// changes the shared player state.
    /// </summary>
    static public S_INFO_STATUS STATUS
    {
        get{ return Inst.m_infoStatus; }
    }

    static public S_INFO_FLEET FLEET
    {
        get{ return Inst.m_infoFleet; }
    }

    static public S_LIST_PRESET PRESET
    {
        get{ return Inst.m_listPreset; }
    }

    static public S_INFO_CHART CHART
    {
        get{ return Inst.m_infoChart; }
    }

    static public S_LIST_CARD CARD_LIST
    {
        get{ return Inst.m_listCard; }
    }

    static public S_LIST_SHIP SHIP_LIST
    {
        get{ return Inst.m_listShip; }
    }

    static public S_INFO_LOG_BOOK LOG
    {
        get{ return Inst.m_infoLog; }
    }

    static public S_INFO_POINT POINT
    {
        get{ return Inst.m_infoPoint; }
    }

    static public S_INFO_BATTLE_RESULT BATTLE_RESULT
    {
        get{ return Inst.m_infoBattleResult; }
    }

    static public S_LIST_BATTLEREPORT BATTLEREPORT_LIST
    {
        get{ return Inst.m_listBattleReport; }
    }

    static public S_LIST_QUEST QUEST_LIST
    {
        get{ return Inst.m_listQuest; }
    }

    static public S_LIST_TRADEGOODS TRADEGOODS_LIST
    {
        get{ return Inst.m_listTradeGoods; }
    }

    static public S_LIST_ALBUM ALBUM_LIST
    {
        get { return Inst.m_listAlbum; }
    }

    static public S_LIST_RUIN RUIN_LIST
    {
        get { return Inst.m_listRuin; }
    }

    static public S_LIST_SHIP_PARTS SHIP_PARTS_LIST
    {
        get { return Inst.m_listShipParts; }
    }

    static public S_LIST_ITEM ITEM_LIST
    {
        get { return Inst.m_listItem; }
    }

    static public S_LIST_PRESENT PRESENT_LIST
    {
        get { return Inst.m_listPresent; }
    }

    static public S_INFO_RENTAL RENTAL
    {
        get { return Inst.m_infoRental; }
    }

    static public S_LIST_RENTAL RENTAL_LIST
    {
        get { return Inst.m_listRental; }
    }

    static public S_LIST_POINT_BASE POINT_BASE_LIST
    {
        get { return Inst.m_listPointBase; }
    }

    static public S_INFO_IDLE IDLE
    {
        get { return Inst.m_infoIdle; }
    }

    static public S_LIST_QUOTATION QUOTATION_LIST
    {
        get{ return Inst.m_listQuotation; }
    }

    static public S_INFO_KINGDOM KINGDOM
    {
        get{ return Inst.m_infoKingdom; }
    }

    static public S_LIST_KINGDOM_RELATION KINGDOM_RELATION
    {
        get{ return Inst.m_listKingdomRelation; }
    }

    static public S_INFO_PORT PORTINFO
    {
        get{ return Inst.m_infoPort; }
    }

    static public S_INFO_FASHION FASHION
    {
        get{ return Inst.m_infoFashion; }
    }

    static public S_LIST_FRIEND FRIEND_LIST
    {
        get{ return Inst.m_listFriend; }
    }

    static public S_LIST_EVENT EVENT_LIST
    {
        get{ return Inst.m_listEvent; }
    }

    static public S_INFO_EVENT_ENEMY EVENT_ENEMY
    {
        get{ return Inst.m_infoEventEnemy; }
    }

    static public S_INFO_EVENT_RAIDBOSS EVENT_RAIDBOSS
    {
        get{ return Inst.m_infoEventRaidBoss; }
    }

    static public S_INFO_EVENT_REWARD EVENT_REWARD
    {
        get{ return Inst.m_infoEventReward; }
    }

    static public S_INFO_PAYMENT PAYMENT
    {
        get{ return Inst.m_infoPayment; }
    }

    static public S_INFO_SYSTEM SYSTEM
    {
        get{ return Inst.m_infoSystem; }
    }

    static public S_INFO_VILLAGE VILLAGE
    {
        get { return Inst.m_infoVillage; }
    }

    static public S_INFO_MATCH MATCH
    {
        get{ return Inst.m_infoMatch; }
    }

    static public S_LIST_CAMPAIGN CAMPAIGN_LIST
    {
        get{ return Inst.m_listCampaign; }
    }

    static public S_INFO_GUILD GUILD
    {
        get{ return Inst.m_infoGuild; }
    }

    static public S_INFO_BOX_LOT BOX_LOT
    {
        get{ return Inst.m_infoBoxLot; }
        }

    static public S_INFO_EVENT_DIG EVENT_DIG
    {
        get{ return Inst.m_infoEventDig; }
    }

    static public S_CACHE CACHE
    {
        get{ return Inst.m_cache; }
    }

    static public S_INFO_HOMEBASE HOMEBASE
    {
        get { return Inst.m_infoHomebase; }
    }

    static public S_LIST_PREMIUM_SERVICE PREMIUM_SERVICE
    {
        get { return Inst.m_infoPremiumService; }
    }

    static public S_LIST_SHIP_REPAIR SHIP_REPAIR
    {
        get { return Inst.m_infoShipRepair; }
    }

    static public S_LIST_RAID_BOSS_LOG RAID_BOSS_LOG
    {
        get { return Inst.m_infoRaidBossLog; }
    }

    static public S_LIST_EVENT_ENHANCE EVENT_ENHANCE
    {
        get { return Inst.m_infoEventEnhance; }
    }

    static public S_LIST_SHIP_BLUEPRINT SHIP_BLUEPRINT_LIST
    {
        get { return Inst.m_listShipBluePrint; }
    }
    
    static public S_INFO_COMPETITION COMPETITION
    {
        get { return Inst.m_infoCompetition; }
    }

    static public S_INFO_COMPETITION_PLAYER COMPETITION_PLAYER
    {
        get { return Inst.m_infoCompetitionPlayer; }
    }

    static public S_INFO_COMPETITION_FORCE COMPETITION_FORCE
    {
        get { return Inst.m_infoCompetitionForce; }
    }

    static public S_LIST_QUEST_CLEAR CLEARED_QUEST_LIST
    {
        get { return Inst.m_listClearedQuest; }
    }
    
    static public S_LIST_KEYMAP KEYMAP_LIST
    {
        get { return Inst.m_listKeyMap; }
    }

    static public S_INFO_KEYMAP_BONUS KEYMAP_BONUS
    {
        get { return Inst.m_infoKeyMapBonus; }
    }
    
    static public S_INFO_COMPETITION_RANKING COMPETITION_RANKING
    {
        get { return Inst.m_infoCompetitionRanking; }
    }

    static public S_INFO_PVP PVP
    {
        get { return Inst.m_infoPVP; }
    }
    
    static public S_INFO_KEYMAP_OFFICER KEYMAP_OFFICER
    {
        get { return Inst.m_infoKeyMapOfficer; }
    }

    static public S_INFO_ACCOUNT ACCOUNT
    {
        get { return Inst.m_infoAccount; }
    }
    
    static public S_INFO_SEASON_CP SEASON_CP
    {
        get { return Inst.m_infoSeasonCP; }
    }

    static public S_INFO_LADDER_PVP LADDER_PVP
    {
        get { return Inst.m_infoLadderPVP; }
    }

    static public S_UT_LOGIN_BONUS LOGIN_BONUS
    {
        get { return Inst.m_listLoginBonus; }
    }

    static public S_LIST_BLOCK BLOCK_LIST
    {
        get { return instance.m_listBlock; }
    }

    static public S_INFO_CHARGE_SCOUT CHARGE_SCOUT
    {
        get { return Inst.m_infoChargeScout; }
    }

    static public S_INFO_EXCURSION_SPECIAL EXCURSION_SPECIAL
    {
        get { return Inst.m_infoExcursionSpecial; }
    }

    static public S_LIST_TREASURE_MAP TREASURE_MAP_LIST
    {
        get { return Inst.m_listTreasureMap; }
    }

    static public S_INFO_TREASURE_MAP TREASURE_MAP
    {
        get { return Inst.m_infoTreasureMap; }
    }

    static public S_INFO_SEA_SEARCH SEA_SEARCH
    {
        get { return Inst.m_infoSeaSearch; }
    }

    static public S_INFO_GUILD_BOSS GUILD_BOSS
    {
        get { return Inst.m_infoGuildBoss; }
    }

    static public S_LIST_GUILD_BOSS_HISTORY GUILD_BOSS_HISTORY
    {
        get { return Inst.m_listGuildBossHistory; }
    }

    static public S_LIST_QUEST_GUIDE QUEST_GUIDE_LIST
    {
        get { return Inst.m_listQuestGuide; }
    }

    static public S_LIST_TRADEGOODS CATE_STORAGE
    {
        get { return Inst.m_listCateStorage; }
    }

    static public S_INFO_EVENT_CATE CATE_INFO
    {
        get { return Inst.m_infoCate; }
    }

    /// <summary>
    /// Returns the same List instance each time, so entries added by callers persist until
    /// InitInternal replaces the list.
    /// </summary>
    static public List<ushort> TRADE_MAX_CAPACITY
    {
        get { return Inst.m_listTradeMaxCap; }
    }


    // Use this for initialization
    public void Start()
    {
    }
    
    // Update is called once per frame
    public void Update()
    {
    }

    public void Init()
    {
    }
    // 同期処理
    public void SyncAll( CallBackProtocol _ok, CallBackProtocol _ng = null )
    {
        // The callbacks are stored in the ALL slot before the request goes out, so the protocol
        // handlers can find them when the response arrives.
        m_CallBackOK[( int )E_SYNC_TYPE.ALL]  = _ok;
        m_CallBackNG[( int )E_SYNC_TYPE.ALL]  = _ng;
        // Registers the success and failure handlers for SYNC_PLAYER_ALL; MgrGVProtcol calls back
        // into CB_SYNC_ALL_S or CB_SYNC_ALL_F.
        MgrGVProtcol.RegCallBack( E_PROTO.SYNC_PLAYER_ALL,        CB_SYNC_ALL_S,                   CB_SYNC_ALL_F );
        // The request body is an empty JSONPack: the sync carries no parameters and the server
        // returns the whole player state.
        MgrGVProtcol.Send       ( E_PROTO.SYNC_PLAYER_ALL,        new JSONPack() );
    }

    //-----------------------------------
    //---
    //---     全般
    //---
    //-----------------------------------
    // バトルレポートダミー作成
    public void CreateDummyBattleReport( E_BATTLE_KIND _battle_kind = E_BATTLE_KIND.QUEST, int _npc_id = 1 )
    {
        // Taken before the Add, so it equals the index the new entry will occupy; with 4 entries
        // already in the log it is 4.
        int     play_log_index  = LOG.INFO_LOG.Count;
        byte    fate_flag       = 0;
        // A log entry built locally from fixed values and the given NPC id, which is narrowed to
        // ushort.
        S_INFO_LOG  rLog    = new S_INFO_LOG(0, 23, 23,   0, 0, 0, 0, 8,  (ushort)_npc_id, 0, fate_flag,   1, 1, 1,   0,  0);
        LOG.INFO_LOG.Add( rLog );

        // Points the battle manager at the entry just appended.
        MgrGVBattle2.Inst.PLAY_LOG_INDEX = play_log_index;

        S_INFO_BATTLE_REPORT data = new S_INFO_BATTLE_REPORT();
        data.SetData( _battle_kind, _npc_id, 0 );
        // The report is built for the requested battle kind and NPC and handed to the battle
        // report list's Init.
        BATTLEREPORT_LIST.Init( data );
    }

    // 帰港報酬クリア
    static public void ClearRentalShip()
    {
        // Replaces the rental info with a fresh empty object, so readers of RENTAL never see null
        // after this.
        Inst.m_infoRental = new S_INFO_RENTAL();
    }
    
    // ログインボーナス受取
    static public void InitLoginBonus(S_UT_LOGIN_BONUS rBonus)
    {
        // A null argument leaves the current login bonus list in place.
        if (null == rBonus) return;

        // Stores a reordered copy built by SortLoginBonus, not the object that was passed in.
        Inst.m_listLoginBonus = Inst.SortLoginBonus(rBonus);
    }

    static public void ClearLoginBonus()
    {
        // After this LOGIN_BONUS returns null, unlike after InitInternal, which stores an empty
        // object.
        Inst.m_listLoginBonus = null;
    }

    //-----------------------------------
    //---
    //---     実装
    //---
    //-----------------------------------
    protected void InitInternal()
    {
        // Every player-data field gets a new empty object, so the static accessors return non-null
        // values until a field is replaced elsewhere. ClearLoginBonus is one such place, setting
        // LOGIN_BONUS to null. The sync handler then fills these objects in place rather than
        // replacing them.
        m_infoStatus        = new S_INFO_STATUS();
        m_infoFleet         = new S_INFO_FLEET();
        m_listPreset        = new S_LIST_PRESET();
        m_infoChart         = new S_INFO_CHART();
        m_infoLog           = new S_INFO_LOG_BOOK();
        m_infoPoint         = new S_INFO_POINT();
        m_infoBattleResult  = new S_INFO_BATTLE_RESULT();
        m_listCard          = new S_LIST_CARD();
        m_listShip          = new S_LIST_SHIP();
        m_listBattleReport  = new S_LIST_BATTLEREPORT();
        m_listQuest         = new S_LIST_QUEST();
        m_listTradeGoods    = new S_LIST_TRADEGOODS();
        m_listAlbum         = new S_LIST_ALBUM();
        m_listShipParts     = new S_LIST_SHIP_PARTS();
        m_listItem          = new S_LIST_ITEM();
        m_listPresent       = new S_LIST_PRESENT();
        m_listRental        = new S_LIST_RENTAL();
        m_listRuin          = new S_LIST_RUIN();
        m_infoRental        = new S_INFO_RENTAL();
        m_listPointBase     = new S_LIST_POINT_BASE();
        m_infoIdle          = new S_INFO_IDLE();
        m_listQuotation     = new S_LIST_QUOTATION();
        m_infoKingdom       = new S_INFO_KINGDOM();
        m_infoPort          = new S_INFO_PORT();
        m_infoFashion       = new S_INFO_FASHION();
        m_listFriend        = new S_LIST_FRIEND();
        m_listEvent         = new S_LIST_EVENT();
        m_infoEventEnemy    = new S_INFO_EVENT_ENEMY();
        m_infoEventRaidBoss = new S_INFO_EVENT_RAIDBOSS();
        m_infoEventReward   = new S_INFO_EVENT_REWARD();
        m_infoPayment       = new S_INFO_PAYMENT();
        m_infoSystem        = new S_INFO_SYSTEM();
        m_listKingdomRelation   = new S_LIST_KINGDOM_RELATION();
        m_infoVillage       = new S_INFO_VILLAGE();
        m_infoMatch         = new S_INFO_MATCH();
        m_listCampaign      = new S_LIST_CAMPAIGN();
        m_infoGuild         = new S_INFO_GUILD();
        m_infoBoxLot        = new S_INFO_BOX_LOT();
        m_infoEventDig      = new S_INFO_EVENT_DIG();
        m_infoPVP           = new S_INFO_PVP();
        m_infoLadderPVP     = new S_INFO_LADDER_PVP();
        m_infoHomebase      = new S_INFO_HOMEBASE();
        m_infoPremiumService = new S_LIST_PREMIUM_SERVICE();
        m_infoShipRepair    = new S_LIST_SHIP_REPAIR();
        m_infoRaidBossLog   = new S_LIST_RAID_BOSS_LOG();
        m_infoEventEnhance  = new S_LIST_EVENT_ENHANCE();
        m_listShipBluePrint = new S_LIST_SHIP_BLUEPRINT();
        m_infoCompetition   = new S_INFO_COMPETITION();
        m_infoCompetitionPlayer = new S_INFO_COMPETITION_PLAYER();
        m_infoCompetitionForce = new S_INFO_COMPETITION_FORCE();
        m_listClearedQuest  = new S_LIST_QUEST_CLEAR();
        m_listKeyMap        = new S_LIST_KEYMAP();
        m_infoKeyMapBonus   = new S_INFO_KEYMAP_BONUS();
        m_infoCompetitionRanking    = new S_INFO_COMPETITION_RANKING();
        m_infoKeyMapOfficer     = new S_INFO_KEYMAP_OFFICER();
        m_infoAccount       = new S_INFO_ACCOUNT();
        m_listBlock         = new S_LIST_BLOCK();
        m_infoSeasonCP      = new S_INFO_SEASON_CP();
        m_cache             = new S_CACHE();
        // Starts as an empty object; InitLoginBonus later replaces it with a sorted copy.
        m_listLoginBonus    = new S_UT_LOGIN_BONUS();
        m_infoChargeScout   = new S_INFO_CHARGE_SCOUT();
        m_infoExcursionSpecial = new S_INFO_EXCURSION_SPECIAL();
        m_listTreasureMap   = new S_LIST_TREASURE_MAP();
        m_infoTreasureMap   = new S_INFO_TREASURE_MAP();
        m_listQuestGuide    = new S_LIST_QUEST_GUIDE();
        m_infoSeaSearch     = new S_INFO_SEA_SEARCH();
        m_infoGuildBoss     = new S_INFO_GUILD_BOSS();
        m_listGuildBossHistory  = new S_LIST_GUILD_BOSS_HISTORY();
        m_listCateStorage   = new S_LIST_TRADEGOODS();
        m_infoCate      = new S_INFO_EVENT_CATE();
        m_listTradeMaxCap   = new List<ushort>();

    }

    // 通信処理 同期
    protected bool CB_SYNC_ALL_S( E_PROTO _proto, object _param )
    {
        // The success handler receives the decoded payload as object and casts it. Then it pushes
        // each section into the matching data object in a fixed order: status flags first, then
        // system, match and PVP basics, then STATUS.Init with the player record.
        S_RECV_SYNC_PLAYER_ALL_DATA     rData           = _param as S_RECV_SYNC_PLAYER_ALL_DATA;

        // Data初期化
        STATUS.SetBeginnerInviteSupportRecvFlag( rData.BEGINNER_INVITE_SUPPORT_RECV_FLAG );
        STATUS.SetBeginnerInviteSupportRecvName( rData.BEGINNER_INVITE_SUPPORT_RECV_NAME );
        STATUS.SetBeginnerChallengeNinaFlag(     rData.BEGINNER_CHALLENGE_NINA_FLAG );
        STATUS.InitFreeRecover(                  rData.GET_FREE_RECOVER() );
        STATUS.SetFirstChargeFlag(               rData.PLAYER_FIRST_CHARGE_FLAG );
        STATUS.SetPlayerCreateTime(              rData.PLAYER_CREATE_TIME );
        STATUS.SetLevelRewardRecvFlag(           rData.LEVEL_REWARD_RECV_FLAG );
        STATUS.SetLevelRewardRecvLevel(          rData.LEVEL_REWARD_RECV_LEVEL );
        STATUS.SetVipLevel(                      rData.PLAYER_VIP_LEVEL );
        // System info is loaded before the rest of the player data.
        SYSTEM.Init( rData.GET_SYSTEM() );
        // The match data is cleared before its basic info is set, so nothing from an earlier sync
        // remains.
        MATCH.Clear();
        MATCH.InitBasic(                 rData.GET_MATCH_BASIC() );
        PVP.InitBasic(                   rData.GET_PVP_BASIC_INFO() );

        STATUS.Init( rData.GET_PLAYER() );                                  // プレイヤーステータス

        // The sea map slot is set directly on the chart; the chart is not otherwise re-initialised
        // here.
        m_infoChart.SetSeaMap(rData.SEAMAP_SLOT);                           // 海図情報
        // The fleet is filled here, but its crew numbers are set further down through
        // SetCrewNumFromShip, once the ship list below has been loaded too.
        m_infoFleet.Init( rData.GET_FLEET() );                              // 船団情報
        m_listTradeGoods.Init( rData.GET_TRADE() );                         // 交易商品
        m_listCard.Init( rData.GET_CARD() );                                // 所持カード
        m_listShipParts.Init( rData.GET_SHIP_PARTS() );                     // 船パーツ
        m_listShip.Init( rData.GET_SHIP() );                                // 所持船
        m_infoLog.Init( rData.GET_LOG() );                                  // 航海ログ
        m_infoPoint.SetDiscover( rData.GET_POINT() );                       // 発見ポイント
        // Adds the received base, keyed with the fleet's current point id, to the existing base
        // list rather than re-initialising it.
        m_listPointBase.Add( rData.GET_POINT_BASE(), rData.FLEET_POINT_ID );// 自拠点情報
        m_listQuest.Init(rData.GET_QUEST(), true);                          // クエスト情報
        // The cancelled quest id goes to the quest manager rather than to this class's data.
        MgrGVQuest.Inst.SetCancelQuestID( rData.CANCEL_ID );
        // Fixed value written on every sync, not read from the payload.
        IDLE.APPEAR = 1;                                                    // 放置イベント情報
        m_listAlbum.InitDiscover( rData.GET_ALBUM_DISCOVER() );             // 発見物ログ
        m_listAlbum.InitOfficer( rData.GET_ALBUM_OFFICER() );               // 女性ログ
        // Must follow InitOfficer: it fills in an entry for each officer the received data lacks.
        m_listAlbum.InitAllOfficer();                                       // データに無い女性情報をダミーで登録
        m_listRuin.Init( rData.GET_RUIN() );                                // 遺構
        m_infoKingdom.Init(rData.GET_PL_KINGDOM());                         // 国家情報
        m_listKingdomRelation.Init(rData.GET_KINGDOM_RELATION());           // 国家関係情報
        m_infoPort.Init(rData.GET_PORTINFO(), null);                        // 母港情報
        m_infoIdle.Init(rData.GET_IDLE());                                  // 冒険の記録
        m_infoRental.Init(rData.GET_BORROW());                              // 借景傭船情報
        // Rental rewards are registered only when the payload names a rental player; an empty id
        // string leaves the list unchanged.
        if (rData.RENTAL_PLAYER_ID.Length != 0)
            m_listRental.Register(rData.GET_RENTAL());                      // 報酬情報
        
        // Clears the items before loading the parallel ITEM_ID and ITEM_NUM arrays, so items
        // missing from this sync do not carry over.
        ITEM_LIST.Clear();                                                  // アイテム情報
        ITEM_LIST.Init(rData.ITEM_ID, rData.ITEM_NUM);

        // The tweet manager is reset and given the payload's tweet and notice text; the same pair
        // of calls is repeated further down.
        MgrGVTweet.Inst.Init();                                             // ツイート情報
        MgrGVTweet.Inst.SetComment( rData.TWEET_TARGET_ID, rData.TWEET_CONTENT, rData.NOTICE_TWEET_CONTENT, rData.NOTICE_TWEET_END_DATE);

        FASHION.Init(rData.GET_FASHION());                                  // ファッション欄情報
        FRIEND_LIST.Init(rData.GET_FRIEND());                               // フレンド情報
        // The event list is loaded and its current event then selected with argument 0.
        EVENT_LIST.Init(rData.GET_EVENT_LIST(), true);                      // イベント情報
        EVENT_LIST.InitCurrent(0);                                          // 現在のイベント情報
        EXCURSION_SPECIAL.Init( rData.GET_EXCURSION_SPECIAL());             // 春夏秋冬公演ガチャ情報
        CAMPAIGN_LIST.Init( rData.GET_TOOLCAMPAIGN() );                     // キャンペーン情報
        GUILD.InitSTD( rData.GET_GUILD_STD() );                             // ギルド情報
        HOMEBASE.InitHomebaseData(rData.GET_HOMEBASE());                    // ホームベース情報
        // Blueprints arrive as three parallel arrays of uid, data and lock flag.
        m_listShipBluePrint.Init(rData.PLAYER_BLUE_PRINT_UID, rData.PLAYER_BLUE_PRINT, rData.PLAYER_BLUE_PRINT_LOCKFLAG);
        m_infoCompetition.Init(rData.GET_COMPETITION());
        KEYMAP_LIST.Init(rData.GET_KEYMAP(), true);
        KEYMAP_BONUS.Init(rData.GET_KEYMAP_BONUS());
        m_infoKeyMapOfficer.Init(rData.GET_KEYMAP_OFFICER());
        m_infoSeasonCP.Init(rData.GET_SEASON_CP());
        
        // 船団の乗員数を設定する
        m_infoFleet.SetCrewNumFromShip();
        
        //ブロック情報
        BLOCK_LIST.Init(rData.GET_BLOCK());

        // お手伝い情報
        QUEST_GUIDE_LIST.Init();

        //ヒント情報
        CLEARED_QUEST_LIST.Init(rData.CLEARED_QUEST, rData.CLEARED_TIME);
        // Runs after the quest guide list is initialised and the cleared quests and times are
        // loaded.
        QUEST_GUIDE_LIST.SetHintShowWhenLogIn();

        // 海賊情報
        MgrGVTweet.Inst.Init();                                             // ツイート情報
        MgrGVTweet.Inst.SetComment(rData.TWEET_TARGET_ID, rData.TWEET_CONTENT, rData.NOTICE_TWEET_CONTENT, rData.NOTICE_TWEET_END_DATE);

        // 宝の地図情報
        TREASURE_MAP_LIST.Init( rData.GET_TREASURE_MAP());
          
        // 海域探索
        SEA_SEARCH.Init( rData.GET_SEA_SEARCH() );

        // ギルドチャット
        MgrGVChatSystem.Inst.Init();
        // The chat system is reset first and then given the unread private chat count from the
        // payload.
        MgrGVChatSystem.Inst.NEW_CHAT_PRIVATE_NUM = rData.CHAT_PRIVATE_NUM;

        // γ影響力
        GUILD_BOSS.SetGuildBossAreaEffect(
            rData.GUILD_BOSS_EVENTID,   
            rData.OVERLORD_LIST,
            rData.MASTER_AREA_LIST,
            rData.MASTER_GUILD_LIST,
            rData.MASTER_GUILDID_LIST
        );

        // The debug dump and the caller's success callback run before the payload is kept for the
        // image coroutine. The callback therefore sees all player data set, but no excursion
        // images yet.
        DebugPrintPlayerInfo();

        // 実行
        m_CallBackOK[( int )E_SYNC_TYPE.ALL]();

        //---
        m_rSyncDataTemp = rData;
        // Started by method name on this MonoBehaviour; the coroutine runs over later frames,
        // after this handler has already returned true.
        StartCoroutine("DownloadExcursionImage");

        return  true;
    }
    // 通信処理 失敗
    protected bool CB_SYNC_ALL_F( E_PROTO _proto, object _param )
    {
        // Invokes the failure callback that SyncAll stored in the ALL slot.
        m_CallBackNG[( int )E_SYNC_TYPE.ALL]();

        return  true;
    }

    // DEBUG:デバッグ用プレイヤー所持データ
    protected void DebugPrintPlayerInfo()
    {
        // Builds one multi-line text of name, stamina-style WATER/WATER_MAX, cards, ships and log
        // entries, and writes it with a single Debug.Log call.
        string      str = string.Empty;

        str += "名前：" + m_infoStatus.NAME + "\n";
        str += "行動力:" + m_infoStatus.WATER + "/" + m_infoStatus.WATER_MAX + "\n";

        str += "所持カード:\n";
        // Lists cards from COMMISION_ARRAY, with one line per card.
        foreach( S_INFO_CARD card in m_listCard.COMMISION_ARRAY)
        {
            str += "UID:" + card.UID + " ID:" + card.ID + "\n";
        }

        str += "所持船：\n";
        foreach( S_INFO_SHIP sp in m_listShip.SHIP_ARRAY)
        {
            str += "ID:" + sp.UID + " ID:" + sp.KIND_ID + "\n";
        }

        str += "ログ：\n";
        foreach( S_INFO_LOG log in m_infoLog.INFO_LOG)
        {
            str += "IDX:" + log.INDEX + " TYPE:" + log.TYPE + " STATE:" + log.STATE + "\n";
        }

        // A single log call per sync, however many cards, ships and log entries there are.
        Debug.Log( str );
    }

    /// <summary>
    /// ログインボーナスを整理して返す
    /// </summary>
    /// <param name="rBonus"></param>
    /// <returns></returns>
    protected S_UT_LOGIN_BONUS SortLoginBonus( S_UT_LOGIN_BONUS rBonus )
    {
        // Resolves each received bonus id to its fixed definition; ids with no definition are
        // dropped.
        List<S_FIX_LOGIN_BONUS> ListLoginBonus = new List<S_FIX_LOGIN_BONUS>();
        for (int i = 0; i < rBonus.ID.Length; i++)
        {
            S_FIX_LOGIN_BONUS rFixLoginBonus = MgrGVFix.FindDataLoginBonus(rBonus.ID[i]);
            if (null == rFixLoginBonus) continue;

            ListLoginBonus.Add(rFixLoginBonus);
        }

        // S_FIX_LOGIN_BONUS.SortedType decides the final order; the received counts are then lined
        // up with that order.
        ListLoginBonus = S_FIX_LOGIN_BONUS.SortedType(ListLoginBonus);

        // The new arrays match the input lengths. When some ids have no definition, the trailing
        // slots stay 0. Example: IDs {5,3,9} with CNT {1,2,3}, where 3 has no definition and
        // SortedType yields 9 then 5, give ID {9,5,0} and CNT {3,1,0}.
        S_UT_LOGIN_BONUS rSortedLoginBonus = new S_UT_LOGIN_BONUS();
        rSortedLoginBonus.ID = new int[rBonus.ID.Length];
        rSortedLoginBonus.CNT = new byte[rBonus.CNT.Length];

        // For each sorted definition, finds its position in the received arrays so each count
        // moves together with its id.
        for (int i = 0; i < ListLoginBonus.Count; i++)
        {
            for (int j = 0; j < rBonus.ID.Length; j++)
            {
                // The search stops at the first match, so if an id appears twice, both sorted
                // slots take the count from its first occurrence.
                if (rBonus.ID[j] == ListLoginBonus[i].ID)
                {
                    rSortedLoginBonus.ID[i] = rBonus.ID[j];
                    rSortedLoginBonus.CNT[i] = rBonus.CNT[j];
                    break;
                }
            }
        }

        return rSortedLoginBonus;
    }

    // 冒険の記録開放時に必要となるバナー画像のダウンロードを行う
    private IEnumerator DownloadExcursionImage()
    {
        // Reads the payload kept by CB_SYNC_ALL_S, since a coroutine started by name receives no
        // arguments here.
        S_RECV_SYNC_PLAYER_ALL_DATA rData = m_rSyncDataTemp;

        if (null == rData) yield return null;

        // Both flags are cleared before the downloads start; bWWWDownloadEnd becomes true after
        // the title loop, bWWWBannerDownloadEnd only when a special banner is fetched.
        MgrGVAtlas.Inst.bWWWDownloadEnd = false;
        MgrGVAtlas.Inst.bWWWBannerDownloadEnd = false;

        // 古いデータはいらないので削除しとく
        MgrGVAtlas.WWW_SP_BANNER.Clear();
        // The five title image dictionaries and the banner dictionary are emptied, so the cache
        // holds only images for this sync's titles.
        MgrGVAtlas.WWW_EX_MENU.Clear();
        MgrGVAtlas.WWW_EX_ICON.Clear();
        MgrGVAtlas.WWW_EX_EXP1.Clear();
        MgrGVAtlas.WWW_EX_EXP2.Clear();
        MgrGVAtlas.WWW_EX_EXP3.Clear();
        // The title id and the five URL arrays are parallel and share index i.
        for(int i = 0; i < rData.EXCURSION_TITLE_TITLE_ID.Length; i++)
        {
            // Each image kind is fetched only when that title id has no entry yet and its URL
            // contains "http". A title id listed twice is therefore downloaded once, from its
            // first occurrence, and the later Add cannot hit a duplicate key.
            if (false == MgrGVAtlas.WWW_EX_MENU.ContainsKey((int)rData.EXCURSION_TITLE_TITLE_ID[i])
                && rData.EXCURSION_TITLE_STILL_MENU_URL[i].Contains("http"))
            {
                // One WWW per image, awaited before the next starts, so all downloads run one
                // after another.
                WWW wwwStillMenu = new WWW(rData.EXCURSION_TITLE_STILL_MENU_URL[i]);
                yield return wwwStillMenu;

                // The completed WWW object itself is stored, keyed by title id; the icon and three
                // EXP images below follow the same pattern.
                MgrGVAtlas.WWW_EX_MENU.Add((int)rData.EXCURSION_TITLE_TITLE_ID[i], wwwStillMenu); 
            }
            if (false == MgrGVAtlas.WWW_EX_ICON.ContainsKey((int)rData.EXCURSION_TITLE_TITLE_ID[i])
                && rData.EXCURSION_TITLE_STILL_ICON_URL[i].Contains("http"))
            { 
                WWW wwwStillIcon = new WWW(rData.EXCURSION_TITLE_STILL_ICON_URL[i]);
                yield return wwwStillIcon;

                MgrGVAtlas.WWW_EX_ICON.Add((int)rData.EXCURSION_TITLE_TITLE_ID[i], wwwStillIcon);
            }
            if (false == MgrGVAtlas.WWW_EX_EXP1.ContainsKey((int)rData.EXCURSION_TITLE_TITLE_ID[i])
                && rData.EXCURSION_TITLE_STILL_EXP1_URL[i].Contains("http"))
            {
                WWW wwwStillExp1 = new WWW(rData.EXCURSION_TITLE_STILL_EXP1_URL[i]);
                yield return wwwStillExp1;

                MgrGVAtlas.WWW_EX_EXP1.Add((int)rData.EXCURSION_TITLE_TITLE_ID[i], wwwStillExp1);
            }
            if (false == MgrGVAtlas.WWW_EX_EXP2.ContainsKey((int)rData.EXCURSION_TITLE_TITLE_ID[i])
                && rData.EXCURSION_TITLE_STILL_EXP2_URL[i].Contains("http"))
            {
                WWW wwwStillExp2 = new WWW(rData.EXCURSION_TITLE_STILL_EXP2_URL[i]);
                yield return wwwStillExp2;

                MgrGVAtlas.WWW_EX_EXP2.Add((int)rData.EXCURSION_TITLE_TITLE_ID[i], wwwStillExp2);
            }
            if (false == MgrGVAtlas.WWW_EX_EXP3.ContainsKey((int)rData.EXCURSION_TITLE_TITLE_ID[i])
                && rData.EXCURSION_TITLE_STILL_EXP3_URL[i].Contains("http"))
            {
                WWW wwwStillExp3 = new WWW(rData.EXCURSION_TITLE_STILL_EXP3_URL[i]);
                yield return wwwStillExp3;

                MgrGVAtlas.WWW_EX_EXP3.Add((int)rData.EXCURSION_TITLE_TITLE_ID[i], wwwStillExp3);
            }
        }

        // Set once every title image has been requested and awaited, whether or not the special
        // banner follows.
        MgrGVAtlas.Inst.bWWWDownloadEnd = true;
        Debug.Log("Excursion Image Download Completed");
        
        // Only a non-zero special id with an http URL triggers the banner; otherwise
        // bWWWBannerDownloadEnd stays false.
        if (0 != rData.EXCURSION_SPECIAL_ID && rData.EXCURSION_SPECIAL_IMAGE_URL.Contains("http"))
        {
            WWW wwwSpecialBanner = new WWW(rData.EXCURSION_SPECIAL_IMAGE_URL);
            yield return wwwSpecialBanner;
            MgrGVAtlas.WWW_SP_BANNER.Add((int)rData.EXCURSION_SPECIAL_ID, wwwSpecialBanner);
            // Set only on this path, after the banner WWW has completed and been stored.
            MgrGVAtlas.Inst.bWWWBannerDownloadEnd = true;
            Debug.Log("Excursion Special Banner Download Completed");
        }

        // Final yield that waits one more frame before the coroutine ends.
        yield return null;
    }
}
