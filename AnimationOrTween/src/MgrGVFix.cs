/*
 * Loads the game's master tables, one per E_KIND value, and serves them through a lazily created
 * singleton. On first access, Inst finds, instantiates or creates the component, and InitInternal
 * gives each kind an empty container from CreateData and a false build flag, both indexed by
 * (int)E_KIND. BuildData fills a container by passing the two TextAssets that GetLocalTextAsset
 * fetches through MgrGVBundle to the container's SetData. Init builds every kind at once, StepInit
 * builds one kind per call, and UniqueInit builds one chosen kind. The static GetArray and
 * FindData accessors only read tables that are already built and return null otherwise, and GetMes
 * turns E_SYS_MES ids into message text with numbered placeholders filled in; ClearData resets
 * everything so the tables must be built again.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;


/// <summary>
/// 改竄不可データを管理するマネージャー
/// </summary>
public class MgrGVFix : MonoBehaviour
{
	//-----------------------------------------------------
	//◆enum
	//-----------------------------------------------------

	/// <summary>
	/// 定義済みのデータ
	/// </summary>
	public enum E_KIND
	{
		/// <summary>
		/// Sentinel with no data file. BuildData returns at once for it, StepInit steps past it,
		/// and its STR_LOCAL_PATH slot is empty. A new component's m_eStepKind starts at this value
		/// because it is the enum's zero, and StepInit reads that value as not started.
		/// </summary>
		INVALID					= 0,			//不正	
		/// <summary>
		/// Every member after this one takes the next consecutive value, so a member's number is
		/// its index into STR_LOCAL_PATH, m_bDataBuild and m_arData. Inserting a member shifts
		/// every later index, and its path must be inserted at the same position in STR_LOCAL_PATH.
		/// StepInit starts its walk here.
		/// </summary>
		AREA					= 1,			//地名
		BAR_TALK,								//酒場会話	
		BLUE_PRINT,								//設計図	
		BEGINNER_CHALLENGE,						//スタンプラリー	
		CAMERA_LOCATION,						//カメラ配置	
		CARD,									//カード	
		CARD_BALANCE,							//カードバランス	
		CARD_GROUP,								//カードグループ	
		CHART,									//チャート	
		EVENT_BRIEFING,							//イベントブリーフィング	
		EVENT_BTL_BOSS,							//イベント戦闘ボス	
		EVENT_BTL_POINT,						//イベント戦闘ポイント	
		EVENT_DEFEAT_REWARD,					//イベントボス撃破報酬	
		EVENT_EXP,								//イベントOFFICER経験値	
		EVENT_KILLER_CARD,						//イベントキラーカード	
		EVENT_LOGINBONUS,						//イベントログインボーナス	
		EVENT_MAP_OPEN,							//イベントマップオープン	
		EVENT_RANKING_REWARD,					//イベントランキング報酬	
		EVENT_GUILD_RANKING_REWARD,				//イベントギルドランキング報酬	
		EVENT_STEP_INFO,						//イベントギルドイベントステップ情報	
		HISTORY_DETAIL,							//おすすめ本棚詳細
		IDLE,									//居酒屋
		IDLE_REWARD,							//居酒屋報酬
		IDLE_TALK,								//居酒屋会話
		ITEM,									//アイテム	
		ITEM_SHOP_ITEM,							//ジュエルショップアイテム	
		ITEM_SHOP_JEWEL,						//ジュエルショップ	
		JEWEL_BONUS,							//ジュエルボーナス	
		LOGIN_BONUS,							//ログインボーナス	
		/// <summary>
		/// The only kind BuildData loads with SetData's second argument set to true, and the only
		/// one looked up by an identifier string, through FindDataMessage and GetMes. Its file is
		/// DataText/SysMes.
		/// </summary>
		MESSAGE,								//メッセージ
		NATION,									//国
		NPC,									//船団NPC	
		NPC_DECK,								//NPC船団編成	
		NPC_OFFICER,							//NPC船団編成NPCOFFICER配置	
		NPC_SHIP,								//NPC船団編成NPCSHIP配置	
		OFFICER,								//OFFICER	
		OFFICER_BREAK,							//OFFICERブレイク	
		OFFICER_RELEASE,						//OFFICER解任	
		OFFICER_COLLECTION,						//OFFICERコレクション
		OFFICER_COLLECTION_EFFECT,				//OFFICERコレクションエフェクト
		PEERAGE,								//賞位	
		LV_UP_TABLE,							//レベルUP必要値	
		PLAYER_PEERAGE,							//プレイヤー賞位	
		POINT_BASE,								//海図地点ベース	
		POINT,									//海図地点	
		RUIN_BASE,								//遺跡ベース	
		RUIN,									//遺跡	
		RUIN_MAP,								//遺跡地図	
		QUEST,									//クエスト	
		QUEST_MANAGE,							//クエスト管理	
		TUT_MANAGE,								//チュートリアル管理	
		SCENARIO,								//シナリオ	
		SCENARIONAME,							//シナリオ名	
		SCENARIO_CHAPTER,						//シナリオ章
		SCENARIO_HEADER,						//シナリオ用ヘッダー	
		SEA,									//海域	
		SEA_RELEASE,							//海域解放条件	
		SHIP_BASE,								//SHIPベース	
		SHIP_PARTS,								//SHIPパーツ	
		SHIP_PARTS_COLOR,						//SHIPパーツカラー	
		SHIP_COLOR,								//SHIP色	
		SKILL,									//SKILL	
		SKILL_EFFECT,							//SKILL使用エフェクト	
		TRADE_GOODS,							//交易品	
		TRADE_GOODS_AREA_PRICE,					//都市交易品価格	
		TRADE_GOODS_AREA_SELL,					//都市交易品売上	
		TRADE_GOODS_AREA_FEATURE,				//都市特色	
		LOGBOOK,								//海の冒険日誌	
		LOGBOOK_CHOICE,							//選択肢	
		SCOUT_MANAGE,							//偵察管理	
		SCOUT_PROBABILITY,						//偵察抽選テーブル	
		SCOUT_SPECIAL,							//偵察時発見データ	
		LOT_MANAGE,								//拾得管理	
		LOT_PROBABILITY,						//拾得抽選テーブル	
		LOT_RARITY,								//拾得物レア度	
		DISCOVERY,								//発見対象	
		CHALLENGE_BTL_DANGER,					//挑戦戦闘危険度
		CHALLENGE_BTL_PROB,						//挑戦戦闘確率情報	
		FOOD,									//日誌食堂	
		FOOD_CHOICE,							//日誌食堂選択肢	
		ALBUM_BONUS,							//図鑑ボーナス
		EXCURSION_TITLE,						//周遊タイトル	
		EXCURSION_SUBJECT,						//周遊問題	
		EXCURSION_REWARD,						//周遊報酬	
		/// <summary>
		/// Its path is DataText/DataItemPack and its container class is S_FIX_ARRAY_ITEM_PACK;
		/// neither name carries the _S suffix.
		/// </summary>
		ITEM_PACK_S,							//アイテムパック（小）	
		MATCH_SCORE_REWARD,						//ファンマスコア報酬	
		MATCH_RANKING_REWARD,					//ファンマランキング報酬	
		ANECDOTE,								//街の豆知識	
		GUILD_LV_UP,							//ギルドレベルアップ情報	
		EVENT_DAILY_REWARD,						//デイリーイベントマップ報酬	
		EVENT_RAID_BOSS_REWARD,					//嵐鎮め報酬	
		EVENT_BOX_ASTRAL_MANAGE,				//星霜の賢き宝箱管理	
		EVENT_BOX_DETAIL_DATA,					//星霜の賢き宝箱詳細データ	
		EVENT_BOX_DROP_ITEM,					//星霜の賢き宝箱ドロップアイテム	
		EVENT_BOX_TOTAL_BONUS,					//星霜の賢き宝箱トータルボーナス	
		SERIAL_OUTPUT,							//連続出力管理	
		SCOUT_MANAGE_GROUP,						//偵察管理グループ	
		LOT_MANAGE_GROUP,						//拾得管理グループ	
		EVENT_DIG_TREASURE,						//探検お宝	
		EVENT_DIG_COLOR,						//探検色	
		EVENT_DIG_SUBJECT,						//探検問題	
		EVENT_DIG_RUIN,							//探検遺跡	
		SHIP_SKILL,								//船スキルデータ
		SHIP_SKILL_CITY_BONUS,					//船スキル解析時都市ボーナステーブル
		SHIP_SKILL_PROBABILITY,					//船スキルの抽選確率テーブル
		SHIP_SKILL_PROBABILITY_EX,				//船スキルの抽選確率テーブル拡張版
		SHIP_SKILL_TABLE_CITY_BONUS_TYPE,		//船スキル都市ボーナス種別テーブル
		SHIP_BUILD_LIMITED,						//船限定建造情報
		PVP_RANKING_REWARD,						//戦力評価ランキング報酬
		HOMEBASE,								//ホームベース	
		HOMEBASE_FACILITY,						//ホームベース施設	
		HOMEBASE_CAPT_TALK,						//ホームベース船長会話	
		HOMEBASE_CITY_ATTRIBUTE,				//ホームベース都市属性	
		HOMEBASE_CITY_ATTRIBUTE_SETTING,		//ホームベース都市属性範囲世界地図巨大都市補正	
		HOMEBASE_CONQUEST_RANK_TABLE,			//拠点占領エントリーランクテーブル	
		HOMEBASE_CONQUEST_RESULT,				//拠点占領結果	
		HOMEBASE_CONQUEST_RESULT_MSG,			//拠点占領結果メッセージ	
		HOMEBASE_CONQUEST_RESULT_REPORT_MSG,	//拠点占領結果メッセージ報告時	
		HOMEBASE_CONQUEST_SPECIAL_CONDITION,		//拠点占領特殊条件	
		LADDER_PVP_RANKING_REWARD,				//登龍試練報酬	
		LEVEL_REWARD,							//レベル報酬	
		PREMIUM_SERVICE,						//プレミアムサービス	
		PREMIUM_SERVICE_LOGIN_BONUS,			//プレミアムサービスログインボーナス	
		HOMEBASE_RECIPE,						//ホームベース料理	
		AREA_FEATURE_NEW,						//料理レシピ用の解放都市	
		AREA_FEATURE_DETAIL,					//料理レシピ用詳細データ	
		DAILY_QUEST_REAWARD,					//日誌クエスト品目報酬	
		SCENARIO_PLAY_BACK,						//六稜星回顧場面データ	
		DAILY_STAMP_REWARD,						//日誌クエストスタンプ報酬	
		EVENT_ENHANCE,							//イベント強化情報	
		EVENT_ENHANCE_GROUP,					//イベント強化タイプグループ情報	
		COMPETITION_FORCE,						//対抗戦勢力情報	
		COMPETITION_EXPLAIN,					//対抗戦説明情報	
		COMPETITION_RULE,						//対抗戦ルール情報	
		KEYMAP,									//聖地マップ情報	
		KEYMAP_SUBJECT,							//聖地マップお題情報	
		KEYMAP_BONUS,							//聖地マップボーナス情報	
		KEYMAP_TALK,							//聖地マップご当地船長情報	
		COMPETITION_FORCE_RANKING_REWARD,		//組織順位報酬	
		COMPETITION_TOP_RANKING_REWARD,			//個人順位報酬	
		URCOMMENT_MESSAGE,						//URコメントマスターデータ	
		KEYMAP_OFFICER,							//聖地マップ特別ゲストOFFICER	
		SHIP_ENHANCE_COST,						//船種ごとの船強化費用	
		SKILL_TIMING,							//スキル発動タイミング表示用	
		SKILL_EXPLAIN_FREE,						//スキル解説図書館表示用	
		SCOUT_CHARAGE_POINT,					//偵察本日溜まっているポイント表示用	
		QUEST_JUDGEMENT,						//クエスト判定表示用	
		QUEST_GUIDE,							//クエストガイド表示用	
		TREASURE_UNLOCK,						//透かしレア度情報テーブル	
		SALVAGE_SHOP,							//サルベージショップ用	
		TREASURE_UNLOCK_BONUS,					//透かしレア度開放ボーナス	
		TREASURE_MAP_TERRAIN_NAME,				//地形efective用	
		TREASURE_HINT_COST_TABLE,				//お宝地図ヒントコストテーブル	
		TREASURE_SALVAGE_PT,					//お宝サルベージ配当量テーブル	
		SALVAGE_SHOP_LIMIT,						//サルベージショップ用	
		TREASURE_MAP_COMMON_TABLE,				//共用お宝地図テーブル	
		TREASURE_MAP_COMMON_NAME,				//共用お宝地図地図名テーブル	
		/// <summary>
		/// Its path is DataText/DataFishingTreasureTable and its container class is
		/// S_FIX_ARRAY_FISHING_TREASURE_TABLE, so the SEA_SEARCH prefix appears only in the enum
		/// name.
		/// </summary>
		SEA_SEARCH_FISHING_TREASURE_TABLE,		//釣りお宝テーブル	
		BEGINNER_INVITE,						//初心者船長勧誘項目	
		BEGINNER_INVITE_TITLE,					//初心者船長勧誘タイトル	
		BEGINNER_INVITE_INFO_1,					//初心者船長勧誘資料1	
		BEGINNER_INVITE_INFO_2,					//初心者船長勧誘資料2	
		SEASON_CP_BONUS,						//海港シーズンCPボーナス	
		SEASON_CP_SHOP_ITEM,					//海港シーズンCPショップアイテム	
		SEASON_CP_SHOP_PROB_ITEM,				//海港シーズンCP確率ショップアイテム
		GUILD_BOSS_EVENT_INFO,					//ギルドボスイベント情報	
		GUILD_BOSS_BOSS,						//ギルドボスマスターデータ	
		GUILD_BOSS_AREA,						//ギルドボスマスターデータ	
		GUILD_BOSS_KILLER_CARD,					//キラーカード	
		GUILD_BOSS_SHIP,						//ギルドボス想定船情報	
		GUILD_BOSS_SHOP,						//ギルドポイント交換所	
		GUILD_BOSS_DAILY_RANK_REWARD,			//ギルドボス日間ランキング報酬	
		GUILD_BOSS_TOTAL_RANK_REWARD,			//ギルドボス累計ランキング報酬	
		GUILD_BOSS_AREA_EFFECT,					//ギルドボスエリアエフェクト表示情報	
		GUILD_BOSS_LOGIN_BONUS,					//ギルドボスイベントログインボーナス	
		EVENT_CATE_RECIPE,						//料理大征伐CATE料理情報	
		EVENT_CATE_RECIPE_HINT,					//料理大征伐CATE料理ヒント	
		EVENT_CATE_DIG_RUIN_BASE,				//料理大征伐CATE遺跡ベース	
		EVENT_CATE_DIG_RUIN,					//料理大征伐CATE遺跡	
		EVENT_CATE_TRIAL,						//料理大征伐CATE調理審査	
		EVENT_CATE_TRIAL_CATEGORY,				//料理大征伐CATE調理審査カテゴリ
		/// <summary>
		/// End marker, so new kinds must go before it. Its value is the number of real kinds plus
		/// one, so GetInitRatio's total equals FIX_MAX minus 1. Init and StepInit leave m_eStepKind
		/// at this value to mean everything is built, and BuildData and GetInitRatio both skip it.
		/// </summary>
		FIX_MAX,								//最大数
	};

	//-----------------------------------------------------
	//◆MonoBehaviour復帰関数
	//-----------------------------------------------------

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
	}


	//-----------------------------------------------------
	//◆ルート関数
	//-----------------------------------------------------
	static MgrGVFix instance = null;

	/// <summary>
	/// インスタンスの取得
	/// </summary>
	public static MgrGVFix Inst
	{
		// The instance is resolved in three stages: any MgrGVFix already in the scene, then the
		// "MgrFix/MgrGVFix" resource prefab, then a bare new GameObject. Whichever is found,
		// InitInternal runs once, when the static reference is first filled.
		get
		{
			//インスタンス生成されていないなら
			if (instance == null)
			{
				// instanceをMgrGVFixのコンポーネントを持ったオブジェクトに接続する
				instance = FindObjectOfType(typeof(MgrGVFix)) as MgrGVFix;

				//ここまでインスタンスに登録されてないなら
				if (instance == null)
				{
					//リソースから呼び出して登録
					GameObject obj = Instantiate(Resources.Load("MgrFix/MgrGVFix")) as GameObject;
					// Instantiate is given the result of Resources.Load directly. The null check
					// only guards the case where the instantiated object is not a GameObject.
					if (obj != null)
					{
						// GetComponent returns null when the prefab has no MgrGVFix, which sends
						// control to the fallback just below.
						instance = obj.GetComponent<MgrGVFix>();
					}

					//万が一呼びこめなかったら
					if (instance == null)
					{
						//独自で作る
						obj = new GameObject("MgrGVFix");
						// Reached when the resource is missing or lacks the component. The new
						// component starts with null tables, so the InitInternal call further down
						// is what makes it usable.
						instance = obj.AddComponent<MgrGVFix>();
					}

					//適切なゲームオブジェクトを参照する
					GameObject objparent = GameObject.Find("Managers");
					// A "Managers" root is created and kept across scene loads only when none
					// exists yet. An existing root found by name is used as is.
					if (objparent == null)
					{
						// The "Managers" root is created only when GameObject.Find finds no active
						// object of that name.
						objparent = new GameObject("Managers");
						// Unity keeps a DontDestroyOnLoad root and its children across scene
						// loads, so the manager parented under it below survives scene changes
						// along with it.
						DontDestroyOnLoad(objparent);
					}
					// Parenting applies only to newly created instances. An instance found already
					// in the scene keeps its own parent.
					instance.transform.parent = objparent.transform;
				}

				//初期化する
				instance.InitInternal();
			}

			//登録されているインスタンスを返す(絶対ある物とする)
			return instance;
		}
	}


	/// <summary>
	/// 定義済みデータ
	/// </summary>
	protected bool[] m_bDataBuild;

	/// <summary>
	/// マスターデータ
	/// </summary>
	protected List<S_FIX_ARRAY_BASE> m_arData;

	//-----------------------------------------------------
	//◆バイナリデータのローカルパス
	//-----------------------------------------------------
	protected string[] STR_LOCAL_PATH = new string[]
{
	"",																//不正	
	"DataText/DataArea",											//地名マスターデータ	
	"DataText/DataBarTalk",											//酒場会話マスターデータ	 
	"DataText/DataBluePrint",										//設計図マスターデータ	 
	"DataText/DataBeginnerChallenge",								//スタンプラリー	
	"DataText/DataCameraLocation",									//カメラ配置マスターデータ	
	"DataText/DataCard",											//カードマスターデータ
	"DataText/DataCardBalance",										//カードバランスマスターデータ
	"DataText/DataCardGroup",										//カードグループマスターデータ
	"DataText/DataChart",											//海図 チャートマスターデータ
	"DataText/DataEventInfoBriefing",								//イベントブリーフィングマスターデータ
	"DataText/DataEventInfoBtlBoss",								//イベント戦闘ボスマスターデータ
	"DataText/DataEventInfoBtlPoint",								//イベント戦闘ポイントマスターデータ
	"DataText/DataEventDefeatReward",								//イベント撃破報酬マスターデータ	
	"DataText/DataEventInfoExp",									//イベント経験値情報マスターデータ	
	"DataText/DataEventKillerCard",									//イベントキラーカードマスターデータ
	"DataText/DataEventLoginBonus",									//イベントログインボーナスデータ
	"DataText/DataEventInfoMapOpen",								//イベントマップ解放開催時情報	
	"DataText/DataEventRankingReward",								//イベントランキング報酬データ
	"DataText/DataEventGuildRankingReward",							//イベントギルドランキング報酬データ	
	"DataText/DataEventInfoStep",									//イベントステップ情報	
	"DataText/DataHistoryDetail",									//おすすめ本棚詳細マスターデータ
	"DataText/DataIdle",											//居酒屋マスターデータ	 
	"DataText/DataIdleReward",										//居酒屋報酬マスターデータ	 
	"DataText/DataIdleTalk",										//居酒屋会話マスターデータ	 
	"DataText/DataItem",											//アイテムマスターデータ	 
	"DataText/DataItemShopItem",									//ジュエルショップアイテムマスターデータ	 
	"DataText/DataItemShopJewel",									//ジュエルショップマスターデータ	
	"DataText/DataJewelBonus",										//ジュエルボーナス	 
	"DataText/DataLoginBonus",										//ログインボーナスマスターデータ	
	"DataText/SysMes",												//メッセージマスターデータ
	"DataText/DataNation",											//国マスターデータ	 
	"DataText/DataNPC",												//船団NPCマスターデータ	
	"DataText/DataNPCDeck",											//NPC船団編成マスターデータ	 
	"DataText/DataNPCOfficer",										//NPC船団編成NPCOFFICER配置マスターデータ	 
	"DataText/DataNPCShip",											//NPC船団編成NPCSHIP配置マスターデータ	
	"DataText/DataOfficer",											//OFFICERマスターデータ	
	"DataText/DataOfficerBreak",									//OFFICERブレイクマスターデータ	 
	"DataText/DataOfficerRelease",									//OFFICER解任マスターデータ	 
	"DataText/DataOfficerCollection",								//OFFICERコレクションマスターデータ	 
	"DataText/DataOfficerCollectionEffect",							//OFFICERコレクションエフェクトマスターデータ	
	"DataText/DataPeerage",											//賞位マスターデータ	
	"DataText/DataLvUpTable",										//レベルアップ必要経験値データ
	"DataText/DataPlayerPeerage",									//プレイヤー賞位マスターデータ	 
	"DataText/DataPointBase",										//海図地点ベースマスターデータ	
	"DataText/DataPoint",											//海図地点マスターデータ
	"DataText/DataRuinBase",										//遺跡ベースマスターデータ	 
	"DataText/DataRuin",											//遺跡マスターデータ	
	"DataText/DataRuinMap",											//遺跡地図マスターデータ
	"DataText/DataQuest",											//クエストマスターデータ	
	"DataText/DataQuestManage",										//クエスト管理マスターデータ
	"DataText/DataTutManage",										//チュートリアル管理マスターデータ	
	"DataText/DataScenario",										//シナリオマスターデータ	 
	"DataText/DataScenarioName",									//シナリオ名マスターデータ	 
	"DataText/DataScenarioChapter",									//シナリオ章
	"DataText/DataScenarioHeader",									//シナリオ用ヘッダーマスターデータ	
	"DataText/DataSea",												//海域マスターデータ	
	"DataText/DataSeaRelease",										//海域解放条件マスターデータ	
	"DataText/DataShipBase",										//SHIPベースマスターデータ	 
	"DataText/DataShipParts",										//SHIPパーツマスターデータ	 
	"DataText/DataShipPartsColor",									//SHIPパーツカラーマスターデータ	 
	"DataText/DataShipColor",										//SHIP色マスターデータ	 
	"DataText/DataSkill",											//SKILLマスターデータ	 
	"DataText/DataSkillEffect",										//SKILL使用エフェクトマスターデータ	
	"DataText/DataTradeGoods",										//交易品マスターデータ	 
	"DataText/DataTradeGoodsAreaPrice",								//都市交易品価格マスターデータ	 
	"DataText/DataTradeGoodsAreaSell",								//都市交易品売上マスターデータ	 
	"DataText/DataTradeGoodsAreaFeature",							//都市交易品特色マスターデータ	
	"DataText/DataLogBook",											//日誌本棚決定テーブル
	"DataText/DataLogBookChoice",									//日誌本棚選択肢マスターデータ
	"DataText/DataScoutManage",										//偵察管理マスターデータ
	"DataText/DataScoutProbability",								//偵察抽選テーブルマスターデータ	 
	"DataText/DataScoutSpecial",									//偵察時発見データデータ	
	"DataText/DataLotManage",										//拾得管理マスターデータ	 
	"DataText/DataLotProbability",									//拾得抽選テーブルマスターデータ	 
	"DataText/DataLotRarity",										//拾得物レア度マスターデータ	 	
	"DataText/DataDiscovery",										//発見対象マスターデータ	 
	"DataText/DataChallengeDanger",									//挑戦戦闘危険度マスターデータ	
	"DataText/DataChallengeTable",									//挑戦戦闘確率情報マスターデータ	
	"DataText/DataFood",											//日誌食堂マスターデータ	
	"DataText/DataFoodChoice",										//日誌食堂選択肢マスターデータ
	"DataText/DataAlbumBonus",										//図鑑ボーナスデータ	
	"DataText/DataExcursionTitle",									//周遊タイトルマスターデータ	
	"DataText/DataExcursionSubject",								//周遊問題マスターデータ	
	"DataText/DataExcursionReward",									//周遊報酬マスターデータ	
	"DataText/DataItemPack",										//アイテムパック（小）	
	"DataText/DataMatchScoreReward",								//ファンマスコア報酬マスターデータ	
	"DataText/DataMatchRankingReward",								//ファンマランキング報酬マスターデータ	
	"DataText/DataAnecdote",										//街の豆知識マスターデータ
	"DataText/DataGuildLvUp",										//ギルドレベルアップ情報	
	"DataText/DataEventDailyReward",								//デイリーイベントマップ報酬マスターデータ	
	"DataText/DataEventRaidBossReward",								//嵐鎮め報酬マスターデータ	
	"DataText/DataEventBoxAstralManage",							//星霜の賢き宝箱管理マスターデータ	
	"DataText/DataEventBoxDetailData",								//星霜の賢き宝箱詳細データ	
	"DataText/DataEventBoxDropItem",								//星霜の賢き宝箱ドロップアイテムマスターデータ	
	"DataText/DataEventBoxTotalBonus",								//星霜の賢き宝箱トータルボーナスマスターデータ	
	"DataText/DataSerialOutput",									//連続出力管理マスターデータ
	"DataText/DataScoutManageGroup",								//偵察管理グループマスターデータ	
	"DataText/DataLotManageGroup",									//拾得管理グループマスターデータ	
	"DataText/DataDigEventTreasure",								//探検お宝	
	"DataText/DataDigEventColor",									//探検色	
	"DataText/DataDigEventSubject",									//探検問題	
	"DataText/DataDigEventRuin",									//探検遺跡	
	"DataText/DataShipSkill",										//船スキルデータ
	"DataText/DataShipSkillCityBonus",								//船スキル解析時都市ボーナステーブル
	"DataText/DataShipSkillProbability",							//船スキルの抽選確率テーブル
	"DataText/DataShipSkillProbabilityEx",							//船スキルの抽選確率テーブル拡張版
	"DataText/DataShipSkillTableCityBonusType",						//船スキル都市ボーナス種別テーブル
	"DataText/DataShipBuildLimited",								//船限定建造情報
	"DataText/DataPVPRankingReward",								//戦力評価ランキング報酬
	"DataText/DataHomebase",										//ホームベース	
	"DataText/DataHomebaseFacility",								//ホームベース施設	
	"DataText/DataHomebaseCaptainTalk",								//ホームベース船長会話	
	"DataText/DataHomebaseCityAttribute",							//ホームベース都市属性	
	"DataText/DataHomebaseCityAttributeSetting",					//ホームベース都市属性範囲世界地図巨大都市補正	
	"DataText/DataHomebaseConquestRankTable",						//拠点占領エントリーランクテーブル	
	"DataText/DataHomebaseConquestResult",							//拠点占領結果	
	"DataText/DataHomebaseConquestResultMsg",						//拠点占領結果メッセージ	
	"DataText/DataHomebaseConquestResultReportMsg",					//拠点占領結果メッセージ報告時	
	"DataText/DataHomebaseConquestSpecialCondition",				//拠点占領特殊条件	
	"DataText/DataLadderPVPRankingReward",							//登龍試練報酬	
	"DataText/DataLevelReward",										//レベル報酬	
	"DataText/DataPremiumService",									//プレミアムサービス	
	"DataText/DataPremiumServiceLoginBonus",						//プレミアムサービスログインボーナス	
	"DataText/DataHomebaseRecipe",									//ホームベース料理	
	"DataText/DataAreaFeatureNew",									//料理レシピ用の解放都市	
	"DataText/DataAreaFeatureDetail",								//料理レシピ用詳細データ	
	"DataText/DataDailyQuestReward",								//日誌クエスト品目報酬	
	"DataText/DataScenarioPlayBack",								//六稜星回顧場面データ	
	"DataText/DataDailyStampReward",								//日誌クエストスタンプ報酬	
	"DataText/DataEventEnhance",									//イベント強化情報	
	"DataText/DataEventEnhanceGroup",								//イベント強化タイプグループ情報	
	"DataText/DataCompetitionForce",								//対抗戦勢力情報	
	"DataText/DataCompetitionExplain",								//対抗戦説明情報	
	"DataText/DataCompetitionRule",									//対抗戦ルール情報	
	"DataText/DataKeyMap",											//聖地マップ情報	
	"DataText/DataKeyMapSubject",									//聖地マップお題情報	
	"DataText/DataKeyMapBonus",										//聖地マップボーナス情報	
	"DataText/DataKeyMapTalk",										//聖地マップご当地船長情報	
	"DataText/DataCompetitionForceRanking",							//組織順位報酬	
	"DataText/DataCompetitionTopRanking",							//個人順位報酬	
	"DataText/DataURComment",										//URコメントマスターデータ	
	"DataText/DataKeyMapOfficer",									//聖地マップ特別ゲストOFFICER	
	"DataText/DataShipEnhanceCost",									//船種ごとの船強化費用	
	"DataText/DataSkillTiming",										//スキル発動タイミング表示用	
	"DataText/DataSkillExplainFree",								//スキル解説図書館表示用	
	"DataText/DataScoutChargePoint",								//偵察本日溜まっているポイント表示用	
	"DataText/DataQuestJudgement",									//クエスト判定表示用	
	"DataText/DataQuestGuide",										//クエストガイド表示用	
	"DataText/DataTreasureUnlock",									//透かしレア度情報テーブル	
	"DataText/DataSalvageShop",										//サルベージショップ用	
	"DataText/DataTreasureUnlockBonus",								//透かしレア度開放ボーナス	
	"DataText/DataTreasureMapTerrain",								//地形efective用	
	"DataText/DataTreasureHintCostTable",							//お宝地図ヒントコストテーブル	
	"DataText/DataSalvagePoint",									//お宝サルベージ配当量テーブル	
	"DataText/DataSalvageShopLimit",								//サルベージショップ用	
	"DataText/DataCommonTreasureMapTable",							//共用お宝地図テーブル	
	"DataText/DataCommonTreasureMapName",							//共用お宝地図地図名テーブル	
	"DataText/DataFishingTreasureTable",							//釣りお宝テーブル	
	"DataText/DataBeginnerInvite",									//初心者船長勧誘項目	
	"DataText/DataBeginnerInviteTitle",								//初心者船長勧誘タイトル	
	"DataText/DataBeginnerInviteInfo1",								//初心者船長勧誘資料1	
	"DataText/DataBeginnerInviteInfo2",								//初心者船長勧誘資料2	
	"DataText/DataSeasonCPBonus",									//海港シーズンCPボーナス	
	"DataText/DataSeasonCPShopItem",								//海港シーズンCPショップアイテム	
	"DataText/DataSeasonCPShopProbItem",							//海港シーズンCP確率ショップアイテム
	"DataText/DataGuildBossEventInfo",								//ギルドボスイベント情報	
	"DataText/DataGuildBossBoss",									//ギルドボスマスターデータ	
	"DataText/DataGuildBossArea",									//ギルドボスマスターデータ	
	"DataText/DataGuildBossKillerCard",								//キラーカード	
	"DataText/DataGuildBossShip",									//ギルドボス想定船情報	
	"DataText/DataGuildBossShop",									//ギルドポイント交換所	
	"DataText/DataGuildBossDailyRankReward",						//ギルドボス日間ランキング報酬	
	"DataText/DataGuildBossTotalRankReward",						//ギルドボス累計ランキング報酬	
	"DataText/DataGuildBossAreaEffect",								//ギルドボスエリアエフェクト表示情報	
	"DataText/DataGuildBossLoginBonus",								//ギルドボスイベントログインボーナス	
	"DataText/DataEventCateRecipe",									//料理大征伐CATE料理情報	
	"DataText/DataEventCateRecipeHint",								//料理大征伐CATE料理ヒント	
	"DataText/DataEventCateDigRuinBase",							//料理大征伐CATE遺跡ベース	
	"DataText/DataEventCateDigRuin",								//料理大征伐CATE遺跡	
	"DataText/DataEventCateTrial",									//料理大征伐CATE調理審査	
	"DataText/DataEventCateTrialCategory",							//料理大征伐CATE調理審査カテゴリ
	"",
};

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init()
	{
		//全ての分反映する
		foreach (E_KIND item in System.Enum.GetValues(typeof(E_KIND)))
		{
			// The loop includes INVALID and FIX_MAX, which BuildData skips. Kinds already built
			// are not reloaded.
			BuildData(item);
		}

		//段階的な管理のstateをfinishにしておく
		m_eStepKind = E_KIND.FIX_MAX;
	}


	//-----------------------------------------------------
	//◆段階的に初期化
	//-----------------------------------------------------
	E_KIND m_eStepKind;

	/// <summary>
	/// 現在の段階的初期化のステップ
	/// </summary>
	public E_KIND BUILD_STEP
	{
		// While StepInit is running, this is the next kind to build, not the last one finished.
		// INVALID means stepping has not started and FIX_MAX means every kind is done.
		get
		{
			return m_eStepKind;
		}
	}


	/// <summary>
	/// 段階的に初期化を進めます
	/// </summary>
	/// <returns>完了(true)/未完了(false)</returns>
	public bool StepInit()
	{
		//既に全て終了しているなら何もしない
		if (m_eStepKind == E_KIND.FIX_MAX)
		{
			// Also reached after a full Init, which sets FIX_MAX, so stepping after Init does no
			// more work and reports completion immediately.
			return true;
		}

		//初回ならINVALID無視にして頭出し
		if (m_eStepKind == E_KIND.INVALID)
		{
			// Skipping INVALID makes the first call build AREA. The starting INVALID comes either
			// from the field's default on a new component or from ClearData.
			m_eStepKind = E_KIND.AREA;
		}

		//現在のステップに対応したデータ構築を行う
		BuildData(m_eStepKind);

		//Stateを次の状態へ
		++m_eStepKind;

		//trueの場合が全て終了した場合
		return (m_eStepKind == E_KIND.FIX_MAX);
	}


	/// <summary>
	/// 指定したデータのみ準備を行う
	/// </summary>
	public bool UniqueInit(MgrGVFix.E_KIND eKind)
	{
		// The return value is always true and does not show whether loading succeeded.
		return BuildData(eKind);
	}

	/// <summary>
	/// 現在の準備と全体準備の比率
	/// </summary>
	public float GetInitRatio()
	{
		// Only real kinds are counted. With the enum as declared, nTotal ends at (int)FIX_MAX - 1
		// and nFinish ranges from 0 up to that value.
		int nFinish = 0;
		int nTotal = 0;

		// Iterates the enum values rather than the flag array, so the count follows E_KIND even if
		// m_bDataBuild were a different length.
		foreach (E_KIND item in System.Enum.GetValues(typeof(E_KIND)))
		{
			// The two sentinels are excluded so the total counts only real tables.
			if (item == E_KIND.INVALID || item == E_KIND.FIX_MAX) continue;
			nTotal++;

			// A kind counts as finished once BuildData has set its flag, and that includes kinds
			// whose SetData threw.
			if (m_bDataBuild[(int)item])
			{
				nFinish++;
			}
		}


		// The result is a percentage from 0 to 100, not a 0 to 1 fraction. For example, 50 of 200
		// tables built gives 25.
		float fRatio = (100 * ((float)nFinish / nTotal));
		// This is 0 before any build and exactly 100 after Init, so a progress bar can use it
		// directly as a percent.
		return fRatio;
	}

	/// <summary>
	/// ビルド済みかチェック
	/// </summary>
	public bool IsBuild(E_KIND _kind)
	{
		// Indexing assumes m_bDataBuild exists, which Inst guarantees by running InitInternal on
		// first access.
		return m_bDataBuild[(int)_kind];
	}


	/// <summary>
	/// 開発用立ち上げデータ再構築
	/// </summary>
	public bool BuildData(E_KIND _kind)
	{
		//不正を返す
		if (_kind == E_KIND.INVALID || _kind == E_KIND.FIX_MAX)
		{
			// INVALID and FIX_MAX are placeholders with no data file, so they report success
			// without being marked built.
			return true;
		}

		//既にビルド済みならバイナリの読込は行わない
		if (m_bDataBuild[(int)_kind])
		{
			// Repeat calls, and Init after partial StepInit progress, take this early return, so
			// each table is read at most once until ClearData replaces the flags.
			return true;
		}

		//現在のキーを取得
		S_FIX_ARRAY_BASE arMaster = (S_FIX_ARRAY_BASE)m_arData[(int)_kind];

		//パス情報を作り上げる
		TextAsset[] paTextAsset = GetLocalTextAsset(_kind);

		// Only the SetData call is guarded. Indexing m_arData and calling GetLocalTextAsset run
		// earlier, outside the try.
		try
		{
			//メッセージなどSetData関数のインターフェースの異なる酷いバイナリ読込対策
			switch (_kind)
			{
				// MESSAGE is the one kind whose loader takes true as SetData's second argument.
				// What that flag selects is decided inside the container's SetData.
				case E_KIND.MESSAGE:
					arMaster.SetData(paTextAsset, true);
					break;

				//STANDARD
				default:
					// An exception thrown by SetData is logged with the kind name and then
					// swallowed, so loading continues with the next table.
					arMaster.SetData(paTextAsset, false);
					break;
			}
		}
		catch (System.Exception ex)
		{
			// The log line starts with the kind name, for example "CARD:", followed by the
			// exception text and its stack trace.
			Debug.LogError(_kind + ":" + ex.ToString());
		}
		// The kind is marked built even when SetData threw. A table that failed to load stays
		// marked as built, and later lookups read whatever partial state it holds. No later call
		// retries it.
		m_bDataBuild[(int)_kind] = true;

		// Every path returns true. The error log is the only trace of a failed SetData.
		return true;
	}

	//-----------------------------------------------------
	//◆データ取得 配列
	//-----------------------------------------------------
	/// <summary>
	/// 配列で地名マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_AREA GetArrayArea()
	{
		// The first static accessor call goes through Inst, which may create the manager but never
		// builds tables. AREA must already be built by Init, StepInit or UniqueInit; otherwise
		// this logs "Until build : AREA" and returns null.
		S_FIX_ARRAY_AREA ar_data_out = Inst.GetArrayInternal(E_KIND.AREA) as S_FIX_ARRAY_AREA;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で設計図マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_BLUE_PRINT GetArrayBluePrint()
	{
		// Container BuildData filled from DataText/DataBluePrint and DataBluePrintLocal. It is
		// null, with an error logged, until BLUE_PRINT is built.
		S_FIX_ARRAY_BLUE_PRINT ar_data_out = Inst.GetArrayInternal(E_KIND.BLUE_PRINT) as S_FIX_ARRAY_BLUE_PRINT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で酒場会話マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_BAR_TALK GetArrayBarTalk()
	{
		// Container read from DataText/DataBarTalk and DataBarTalkLocal. It is null, with a log,
		// while BAR_TALK is unbuilt.
		S_FIX_ARRAY_BAR_TALK ar_data_out = Inst.GetArrayInternal(E_KIND.BAR_TALK) as S_FIX_ARRAY_BAR_TALK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でスタンプラリーマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_BEGINNER_CHALLENGE GetArrayBeginnerChallenge()
	{
		// Container read from DataText/DataBeginnerChallenge and its Local file. It is null, with
		// a log, until BEGINNER_CHALLENGE is built.
		S_FIX_ARRAY_BEGINNER_CHALLENGE ar_data_out = Inst.GetArrayInternal(E_KIND.BEGINNER_CHALLENGE) as S_FIX_ARRAY_BEGINNER_CHALLENGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でカメラ配置マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_CAMERA_LOCATION GetArrayCameraLocation()
	{
		// Container read from DataText/DataCameraLocation and DataCameraLocationLocal. It is null,
		// with a log, while CAMERA_LOCATION is unbuilt.
		S_FIX_ARRAY_CAMERA_LOCATION ar_data_out = Inst.GetArrayInternal(E_KIND.CAMERA_LOCATION) as S_FIX_ARRAY_CAMERA_LOCATION;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でカードマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_CARD GetArrayCard()
	{
		// Container read from DataText/DataCard and DataCardLocal. It is null, with an error
		// logged, until CARD is built.
		S_FIX_ARRAY_CARD ar_data_out = Inst.GetArrayInternal(E_KIND.CARD) as S_FIX_ARRAY_CARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でカードバランスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_CARD_BALANCE GetArrayCardBalance()
	{
		// Container read from DataText/DataCardBalance and its Local file. It is null, with a log,
		// while CARD_BALANCE is unbuilt.
		S_FIX_ARRAY_CARD_BALANCE ar_data_out = Inst.GetArrayInternal(E_KIND.CARD_BALANCE) as S_FIX_ARRAY_CARD_BALANCE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でカードグループマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_CARD_GROUP GetArrayCardGroup()
	{
		// Container read from DataText/DataCardGroup and DataCardGroupLocal. It is null, with a
		// log, until CARD_GROUP is built.
		S_FIX_ARRAY_CARD_GROUP ar_data_out = Inst.GetArrayInternal(E_KIND.CARD_GROUP) as S_FIX_ARRAY_CARD_GROUP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で海図チャートマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_CHART GetArrayChart()
	{
		// Container read from DataText/DataChart and DataChartLocal. It is null, with a log, while
		// CHART is unbuilt.
		S_FIX_ARRAY_CHART ar_data_out = Inst.GetArrayInternal(E_KIND.CHART) as S_FIX_ARRAY_CHART;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベントブリーフィングマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_BRIEFING GetArrayEventBriefing()
	{
		// The file behind EVENT_BRIEFING is DataText/DataEventInfoBriefing, plus its Local
		// counterpart. This is null, with a log, until that kind is built.
		S_FIX_ARRAY_EVENT_BRIEFING ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_BRIEFING) as S_FIX_ARRAY_EVENT_BRIEFING;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベント戦闘ボスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_BTL_BOSS GetArrayEventBtlBoss()
	{
		// Reads the EVENT_BTL_BOSS container, loaded from DataText/DataEventInfoBtlBoss and its
		// Local file. It is null, with a log, while unbuilt.
		S_FIX_ARRAY_EVENT_BTL_BOSS ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_BTL_BOSS) as S_FIX_ARRAY_EVENT_BTL_BOSS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベント戦闘ポイントマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_BTL_POINT GetArrayEventBtlPoint()
	{
		// Reads the EVENT_BTL_POINT container, loaded from DataText/DataEventInfoBtlPoint and its
		// Local file. It is null, with a log, while unbuilt.
		S_FIX_ARRAY_EVENT_BTL_POINT ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_BTL_POINT) as S_FIX_ARRAY_EVENT_BTL_POINT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベント撃破報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_DEFEAT_REWARD GetArrayEventDefeatReward()
	{
		// Container read from DataText/DataEventDefeatReward and its Local file. It is null, with
		// a log, until EVENT_DEFEAT_REWARD is built.
		S_FIX_ARRAY_EVENT_DEFEAT_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_DEFEAT_REWARD) as S_FIX_ARRAY_EVENT_DEFEAT_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベントOFFICER経験値マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_EXP GetArrayEventExp()
	{
		// EVENT_EXP is loaded from DataText/DataEventInfoExp and DataEventInfoExpLocal. This is
		// null, with a log, until it is built.
		S_FIX_ARRAY_EVENT_EXP ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_EXP) as S_FIX_ARRAY_EVENT_EXP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベントキラーカードマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_KILLERCARD GetArrayEventKillerCard()
	{
		// The kind is EVENT_KILLER_CARD but the container class is S_FIX_ARRAY_EVENT_KILLERCARD,
		// the class CreateData creates for it. It is null, with a log, until built.
		S_FIX_ARRAY_EVENT_KILLERCARD ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_KILLER_CARD) as S_FIX_ARRAY_EVENT_KILLERCARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベントログインボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_LOGINBONUS GetArrayEventLoginBonus()
	{
		// Container read from DataText/DataEventLoginBonus and its Local file. It is null, with a
		// log, while EVENT_LOGINBONUS is unbuilt.
		S_FIX_ARRAY_EVENT_LOGINBONUS ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_LOGINBONUS) as S_FIX_ARRAY_EVENT_LOGINBONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベントマップ解放開催時情報マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_MAP_OPEN GetArrayEventMapOpen()
	{
		// EVENT_MAP_OPEN is loaded from DataText/DataEventInfoMapOpen and its Local file. This is
		// null, with a log, until it is built.
		S_FIX_ARRAY_EVENT_MAP_OPEN ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_MAP_OPEN) as S_FIX_ARRAY_EVENT_MAP_OPEN;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベントランキング報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_RANKING_REWARD GetArrayEventRankingReward()
	{
		// Container read from DataText/DataEventRankingReward and its Local file. It is null, with
		// a log, until EVENT_RANKING_REWARD is built.
		S_FIX_ARRAY_EVENT_RANKING_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_RANKING_REWARD) as S_FIX_ARRAY_EVENT_RANKING_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベントギルドランキング報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_GUILD_RANKING_REWARD GetArrayEventGuildRankingReward()
	{
		// Container read from DataText/DataEventGuildRankingReward and its Local file. It is null,
		// with a log, while EVENT_GUILD_RANKING_REWARD is unbuilt.
		S_FIX_ARRAY_EVENT_GUILD_RANKING_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_GUILD_RANKING_REWARD) as S_FIX_ARRAY_EVENT_GUILD_RANKING_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベントステップ情報マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_STEP_INFO GetArrayEventStepInfo()
	{
		// EVENT_STEP_INFO is loaded from DataText/DataEventInfoStep and DataEventInfoStepLocal.
		// This is null, with a log, until it is built.
		S_FIX_ARRAY_EVENT_STEP_INFO ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_STEP_INFO) as S_FIX_ARRAY_EVENT_STEP_INFO;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で綴りこみ済み本棚情報マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_HISTORY_DETAIL GetArrayHistoryDetail()
	{
		// Container read from DataText/DataHistoryDetail and its Local file. It is null, with a
		// log, until HISTORY_DETAIL is built.
		S_FIX_ARRAY_HISTORY_DETAIL ar_data_out = Inst.GetArrayInternal(E_KIND.HISTORY_DETAIL) as S_FIX_ARRAY_HISTORY_DETAIL;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で居酒屋マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_IDLE GetArrayIdle()
	{
		// Container read from DataText/DataIdle and DataIdleLocal. It is null, with a log, while
		// IDLE is unbuilt.
		S_FIX_ARRAY_IDLE ar_data_out = Inst.GetArrayInternal(E_KIND.IDLE) as S_FIX_ARRAY_IDLE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で居酒屋報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_IDLE_REWARD GetArrayIdleReward()
	{
		// Container read from DataText/DataIdleReward and its Local file. It is null, with a log,
		// until IDLE_REWARD is built.
		S_FIX_ARRAY_IDLE_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.IDLE_REWARD) as S_FIX_ARRAY_IDLE_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で居酒屋会話マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_IDLE_TALK GetArrayIdleTalk()
	{
		// Container read from DataText/DataIdleTalk and its Local file. It is null, with a log,
		// while IDLE_TALK is unbuilt.
		S_FIX_ARRAY_IDLE_TALK ar_data_out = Inst.GetArrayInternal(E_KIND.IDLE_TALK) as S_FIX_ARRAY_IDLE_TALK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でアイテムマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_ITEM GetArrayItem()
	{
		// Container read from DataText/DataItem and DataItemLocal. It is null, with a log, until
		// ITEM is built.
		S_FIX_ARRAY_ITEM ar_data_out = Inst.GetArrayInternal(E_KIND.ITEM) as S_FIX_ARRAY_ITEM;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でジュエルショップアイテムマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_ITEM_SHOP_ITEM GetArrayItemShopItem()
	{
		// Container read from DataText/DataItemShopItem and its Local file. It is null, with a
		// log, while ITEM_SHOP_ITEM is unbuilt.
		S_FIX_ARRAY_ITEM_SHOP_ITEM ar_data_out = Inst.GetArrayInternal(E_KIND.ITEM_SHOP_ITEM) as S_FIX_ARRAY_ITEM_SHOP_ITEM;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でジュエルショップマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_ITEM_SHOP_JEWEL GetArrayItemShopJewel()
	{
		// Container read from DataText/DataItemShopJewel and its Local file. It is null, with a
		// log, until ITEM_SHOP_JEWEL is built.
		S_FIX_ARRAY_ITEM_SHOP_JEWEL ar_data_out = Inst.GetArrayInternal(E_KIND.ITEM_SHOP_JEWEL) as S_FIX_ARRAY_ITEM_SHOP_JEWEL;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でジュエルボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_JEWEL_BONUS GetArrayJewelBonus()
	{
		// Container read from DataText/DataJewelBonus and its Local file. It is null, with a log,
		// while JEWEL_BONUS is unbuilt.
		S_FIX_ARRAY_JEWEL_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.JEWEL_BONUS) as S_FIX_ARRAY_JEWEL_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でメッセージマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_MESSAGE GetArrayMessage()
	{
		// The message container is loaded from DataText/SysMes and SysMesLocal by the SetData(…,
		// true) branch. It is null, with a log, until MESSAGE is built; GetMes calls this only to
		// report the table's NUM.
		S_FIX_ARRAY_MESSAGE ar_data_out = Inst.GetArrayInternal(E_KIND.MESSAGE) as S_FIX_ARRAY_MESSAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で国マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_NATION GetArrayNation()
	{
		// Container read from DataText/DataNation and DataNationLocal. It is null, with a log,
		// until NATION is built.
		S_FIX_ARRAY_NATION ar_data_out = Inst.GetArrayInternal(E_KIND.NATION) as S_FIX_ARRAY_NATION;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で船団NPCマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_NPC GetArrayNPC()
	{
		// Container read from DataText/DataNPC and DataNPCLocal. It is null, with a log, while NPC
		// is unbuilt.
		S_FIX_ARRAY_NPC ar_data_out = Inst.GetArrayInternal(E_KIND.NPC) as S_FIX_ARRAY_NPC;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でNPC船団編成マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_NPC_DECK GetArrayNPCDeck()
	{
		// Container read from DataText/DataNPCDeck and its Local file. It is null, with a log,
		// until NPC_DECK is built.
		S_FIX_ARRAY_NPC_DECK ar_data_out = Inst.GetArrayInternal(E_KIND.NPC_DECK) as S_FIX_ARRAY_NPC_DECK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でNPC船団編成NPCOFFICER配置マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_NPC_OFFICER GetArrayNPCOfficer()
	{
		// Container read from DataText/DataNPCOfficer and its Local file. It is null, with a log,
		// while NPC_OFFICER is unbuilt.
		S_FIX_ARRAY_NPC_OFFICER ar_data_out = Inst.GetArrayInternal(E_KIND.NPC_OFFICER) as S_FIX_ARRAY_NPC_OFFICER;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でNPC船団編成NPCSHIP配置マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_NPC_SHIP GetArrayNPCShip()
	{
		// Container read from DataText/DataNPCShip and its Local file. It is null, with a log,
		// until NPC_SHIP is built.
		S_FIX_ARRAY_NPC_SHIP ar_data_out = Inst.GetArrayInternal(E_KIND.NPC_SHIP) as S_FIX_ARRAY_NPC_SHIP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でOFFICERマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_OFFICER GetArrayOfficer()
	{
		// Container read from DataText/DataOfficer and DataOfficerLocal. It is null, with a log,
		// while OFFICER is unbuilt.
		S_FIX_ARRAY_OFFICER ar_data_out = Inst.GetArrayInternal(E_KIND.OFFICER) as S_FIX_ARRAY_OFFICER;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でOFFICERブレイクマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_OFFICER_BREAK GetArrayOfficerBreak()
	{
		// Container read from DataText/DataOfficerBreak and its Local file. It is null, with a
		// log, until OFFICER_BREAK is built.
		S_FIX_ARRAY_OFFICER_BREAK ar_data_out = Inst.GetArrayInternal(E_KIND.OFFICER_BREAK) as S_FIX_ARRAY_OFFICER_BREAK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でOFFICER解任マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_OFFICER_RELEASE GetArrayOfficerRelease()
	{
		// Container read from DataText/DataOfficerRelease and its Local file. It is null, with a
		// log, while OFFICER_RELEASE is unbuilt.
		S_FIX_ARRAY_OFFICER_RELEASE ar_data_out = Inst.GetArrayInternal(E_KIND.OFFICER_RELEASE) as S_FIX_ARRAY_OFFICER_RELEASE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でOFFICERコレクションマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_OFFICER_COLLECTION GetArrayOfficerCollection()
	{
		// Container read from DataText/DataOfficerCollection and its Local file. It is null, with
		// a log, until OFFICER_COLLECTION is built.
		S_FIX_ARRAY_OFFICER_COLLECTION ar_data_out = Inst.GetArrayInternal(E_KIND.OFFICER_COLLECTION) as S_FIX_ARRAY_OFFICER_COLLECTION;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でOFFICERコレクションエフェクトマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_OFFICER_COLLECTION_EFFECT GetArrayOfficerCollectionEffect()
	{
		// Container read from DataText/DataOfficerCollectionEffect and its Local file. It is null,
		// with a log, while OFFICER_COLLECTION_EFFECT is unbuilt.
		S_FIX_ARRAY_OFFICER_COLLECTION_EFFECT ar_data_out = Inst.GetArrayInternal(E_KIND.OFFICER_COLLECTION_EFFECT) as S_FIX_ARRAY_OFFICER_COLLECTION_EFFECT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で称号情報マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_PEERAGE GetArrayPeerage()
	{
		// Container read from DataText/DataPeerage and DataPeerageLocal. It is null, with a log,
		// until PEERAGE is built.
		S_FIX_ARRAY_PEERAGE ar_data_out = Inst.GetArrayInternal(E_KIND.PEERAGE) as S_FIX_ARRAY_PEERAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でレベルアップテーブルデータを取得
	/// </summary>
	public static S_FIX_ARRAY_LV_UP_TABLE GetArrayLvUpTable()
	{
		// Container read from DataText/DataLvUpTable and its Local file. It is null, with a log,
		// while LV_UP_TABLE is unbuilt.
		S_FIX_ARRAY_LV_UP_TABLE ar_data_out = Inst.GetArrayInternal(E_KIND.LV_UP_TABLE) as S_FIX_ARRAY_LV_UP_TABLE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でプレイヤー称号情報マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_PLAYER_PEERAGE GetArrayPlayerPeerage()
	{
		// Container read from DataText/DataPlayerPeerage and its Local file. It is null, with a
		// log, until PLAYER_PEERAGE is built.
		S_FIX_ARRAY_PLAYER_PEERAGE ar_data_out = Inst.GetArrayInternal(E_KIND.PLAYER_PEERAGE) as S_FIX_ARRAY_PLAYER_PEERAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で海図地点ベースデータを取得
	/// </summary>
	public static S_FIX_ARRAY_POINT_BASE GetArrayPointBase()
	{
		// Container read from DataText/DataPointBase and its Local file. It is null, with a log,
		// while POINT_BASE is unbuilt.
		S_FIX_ARRAY_POINT_BASE ar_data_out = Inst.GetArrayInternal(E_KIND.POINT_BASE) as S_FIX_ARRAY_POINT_BASE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で海図地点マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_POINT GetArrayPoint()
	{
		// Container read from DataText/DataPoint and DataPointLocal. It is null, with a log, until
		// POINT is built.
		S_FIX_ARRAY_POINT ar_data_out = Inst.GetArrayInternal(E_KIND.POINT) as S_FIX_ARRAY_POINT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で遺跡地ベースデータを取得
	/// </summary>
	public static S_FIX_ARRAY_RUIN_BASE GetArrayRuinBase()
	{
		// Container read from DataText/DataRuinBase and its Local file. It is null, with a log,
		// while RUIN_BASE is unbuilt.
		S_FIX_ARRAY_RUIN_BASE ar_data_out = Inst.GetArrayInternal(E_KIND.RUIN_BASE) as S_FIX_ARRAY_RUIN_BASE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で遺跡地マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_RUIN GetArrayRuin()
	{
		// Container read from DataText/DataRuin and DataRuinLocal. It is null, with a log, until
		// RUIN is built.
		S_FIX_ARRAY_RUIN ar_data_out = Inst.GetArrayInternal(E_KIND.RUIN) as S_FIX_ARRAY_RUIN;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で遺跡地図マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_RUIN_MAP GetArrayRuinMap()
	{
		// Container read from DataText/DataRuinMap and its Local file. It is null, with a log,
		// while RUIN_MAP is unbuilt.
		S_FIX_ARRAY_RUIN_MAP ar_data_out = Inst.GetArrayInternal(E_KIND.RUIN_MAP) as S_FIX_ARRAY_RUIN_MAP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でクエストマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_QUEST GetArrayQuest()
	{
		// Container read from DataText/DataQuest and DataQuestLocal. It is null, with a log, until
		// QUEST is built.
		S_FIX_ARRAY_QUEST ar_data_out = Inst.GetArrayInternal(E_KIND.QUEST) as S_FIX_ARRAY_QUEST;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でクエスト管理マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_QUEST_MANAGE GetArrayQuestManage()
	{
		// Container read from DataText/DataQuestManage and its Local file. It is null, with a log,
		// while QUEST_MANAGE is unbuilt.
		S_FIX_ARRAY_QUEST_MANAGE ar_data_out = Inst.GetArrayInternal(E_KIND.QUEST_MANAGE) as S_FIX_ARRAY_QUEST_MANAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でチュートリアル管理マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_TUT_MANAGE GetArrayTutManage()
	{
		// Container read from DataText/DataTutManage and its Local file. It is null, with a log,
		// until TUT_MANAGE is built.
		S_FIX_ARRAY_TUT_MANAGE ar_data_out = Inst.GetArrayInternal(E_KIND.TUT_MANAGE) as S_FIX_ARRAY_TUT_MANAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で海域マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SEA GetArraySea()
	{
		// Container read from DataText/DataSea and DataSeaLocal. It is null, with a log, while SEA
		// is unbuilt.
		S_FIX_ARRAY_SEA ar_data_out = Inst.GetArrayInternal(E_KIND.SEA) as S_FIX_ARRAY_SEA;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で海域解放条件マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SEA_RELEASE GetArraySeaRelease()
	{
		// Container read from DataText/DataSeaRelease and its Local file. It is null, with a log,
		// until SEA_RELEASE is built.
		S_FIX_ARRAY_SEA_RELEASE ar_data_out = Inst.GetArrayInternal(E_KIND.SEA_RELEASE) as S_FIX_ARRAY_SEA_RELEASE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でシナリオマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SCENARIO GetArrayScenario()
	{
		// Container read from DataText/DataScenario and DataScenarioLocal. It is null, with a log,
		// while SCENARIO is unbuilt.
		S_FIX_ARRAY_SCENARIO ar_data_out = Inst.GetArrayInternal(E_KIND.SCENARIO) as S_FIX_ARRAY_SCENARIO;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でシナリオ名マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SCENARIONAME GetArrayScenarioName()
	{
		// The kind is SCENARIONAME, without an underscore, and its file is
		// DataText/DataScenarioName. This is null, with a log, until it is built.
		S_FIX_ARRAY_SCENARIONAME ar_data_out = Inst.GetArrayInternal(E_KIND.SCENARIONAME) as S_FIX_ARRAY_SCENARIONAME;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でシナリオ章マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SCENARIO_CHAPTER GetArrayScenarioChapter()
	{
		// Container read from DataText/DataScenarioChapter and its Local file. It is null, with a
		// log, while SCENARIO_CHAPTER is unbuilt.
		S_FIX_ARRAY_SCENARIO_CHAPTER ar_data_out = Inst.GetArrayInternal(E_KIND.SCENARIO_CHAPTER) as S_FIX_ARRAY_SCENARIO_CHAPTER;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でシナリオ用ヘッダーマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SCENARIO_HEADER GetArrayScenarioHeader()
	{
		// Container read from DataText/DataScenarioHeader and its Local file. It is null, with a
		// log, until SCENARIO_HEADER is built.
		S_FIX_ARRAY_SCENARIO_HEADER ar_data_out = Inst.GetArrayInternal(E_KIND.SCENARIO_HEADER) as S_FIX_ARRAY_SCENARIO_HEADER;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でSHIPベースマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_BASE GetArrayShipBase()
	{
		// Container read from DataText/DataShipBase and its Local file. It is null, with a log,
		// while SHIP_BASE is unbuilt.
		S_FIX_ARRAY_SHIP_BASE ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_BASE) as S_FIX_ARRAY_SHIP_BASE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でSHIPパーツマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_PARTS GetArrayShipParts()
	{
		// Container read from DataText/DataShipParts and its Local file. It is null, with a log,
		// until SHIP_PARTS is built.
		S_FIX_ARRAY_SHIP_PARTS ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_PARTS) as S_FIX_ARRAY_SHIP_PARTS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でSHIPパーツカラーマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_PARTS_COLOR GetArrayShipPartsColor()
	{
		// Container read from DataText/DataShipPartsColor and its Local file. It is null, with a
		// log, while SHIP_PARTS_COLOR is unbuilt.
		S_FIX_ARRAY_SHIP_PARTS_COLOR ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_PARTS_COLOR) as S_FIX_ARRAY_SHIP_PARTS_COLOR;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でSHIP色マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_COLOR GetArrayShipColor()
	{
		// Container read from DataText/DataShipColor and its Local file. It is null, with a log,
		// until SHIP_COLOR is built.
		S_FIX_ARRAY_SHIP_COLOR ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_COLOR) as S_FIX_ARRAY_SHIP_COLOR;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でSKILLマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SKILL GetArraySkill()
	{
		// Container read from DataText/DataSkill and DataSkillLocal. It is null, with a log, while
		// SKILL is unbuilt.
		S_FIX_ARRAY_SKILL ar_data_out = Inst.GetArrayInternal(E_KIND.SKILL) as S_FIX_ARRAY_SKILL;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でSKILL使用エフェクトマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SKILL_EFFECT GetArraySkillEffect()
	{
		// Container read from DataText/DataSkillEffect and its Local file. It is null, with a log,
		// until SKILL_EFFECT is built.
		S_FIX_ARRAY_SKILL_EFFECT ar_data_out = Inst.GetArrayInternal(E_KIND.SKILL_EFFECT) as S_FIX_ARRAY_SKILL_EFFECT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で交易品マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_TRADE_GOODS GetArrayTradeGoods()
	{
		// Container read from DataText/DataTradeGoods and its Local file. It is null, with a log,
		// while TRADE_GOODS is unbuilt.
		S_FIX_ARRAY_TRADE_GOODS ar_data_out = Inst.GetArrayInternal(E_KIND.TRADE_GOODS) as S_FIX_ARRAY_TRADE_GOODS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で都市交易品価格マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_TRADE_GOODS_AREA_PRICE GetArrayTradeGoodsAreaPrice()
	{
		// Container read from DataText/DataTradeGoodsAreaPrice and its Local file. It is null,
		// with a log, until TRADE_GOODS_AREA_PRICE is built.
		S_FIX_ARRAY_TRADE_GOODS_AREA_PRICE ar_data_out = Inst.GetArrayInternal(E_KIND.TRADE_GOODS_AREA_PRICE) as S_FIX_ARRAY_TRADE_GOODS_AREA_PRICE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で都市交易品売却価格マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_TRADE_GOODS_AREA_SELL GetArrayTradeGoodsAreaSell()
	{
		// Container read from DataText/DataTradeGoodsAreaSell and its Local file. It is null, with
		// a log, while TRADE_GOODS_AREA_SELL is unbuilt.
		S_FIX_ARRAY_TRADE_GOODS_AREA_SELL ar_data_out = Inst.GetArrayInternal(E_KIND.TRADE_GOODS_AREA_SELL) as S_FIX_ARRAY_TRADE_GOODS_AREA_SELL;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で都市交易品特色マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_TRADE_GOODS_AREA_FEATURE GetArrayTradeGoodsAreaFeature()
	{
		// Container read from DataText/DataTradeGoodsAreaFeature and its Local file. It is null,
		// with a log, until TRADE_GOODS_AREA_FEATURE is built.
		S_FIX_ARRAY_TRADE_GOODS_AREA_FEATURE ar_data_out = Inst.GetArrayInternal(E_KIND.TRADE_GOODS_AREA_FEATURE) as S_FIX_ARRAY_TRADE_GOODS_AREA_FEATURE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で日誌本棚決定テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_LOGBOOK GetArrayLogBook()
	{
		// Container read from DataText/DataLogBook and DataLogBookLocal. It is null, with a log,
		// while LOGBOOK is unbuilt.
		S_FIX_ARRAY_LOGBOOK ar_data_out = Inst.GetArrayInternal(E_KIND.LOGBOOK) as S_FIX_ARRAY_LOGBOOK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で日誌本棚選択肢マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_LOGBOOK_CHOICE GetArrayLogBookChoice()
	{
		// Container read from DataText/DataLogBookChoice and its Local file. It is null, with a
		// log, until LOGBOOK_CHOICE is built.
		S_FIX_ARRAY_LOGBOOK_CHOICE ar_data_out = Inst.GetArrayInternal(E_KIND.LOGBOOK_CHOICE) as S_FIX_ARRAY_LOGBOOK_CHOICE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でログインボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_LOGIN_BONUS GetArrayLoginBonus()
	{
		// Container read from DataText/DataLoginBonus and its Local file. It is null, with a log,
		// while LOGIN_BONUS is unbuilt.
		S_FIX_ARRAY_LOGIN_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.LOGIN_BONUS) as S_FIX_ARRAY_LOGIN_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で偵察管理マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SCOUT_MANAGE GetArrayScoutManage()
	{
		// Container read from DataText/DataScoutManage and its Local file. It is null, with a log,
		// until SCOUT_MANAGE is built.
		S_FIX_ARRAY_SCOUT_MANAGE ar_data_out = Inst.GetArrayInternal(E_KIND.SCOUT_MANAGE) as S_FIX_ARRAY_SCOUT_MANAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で偵察抽選テーブルマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SCOUT_PROBABILITY GetArrayScoutProbability()
	{
		// Container read from DataText/DataScoutProbability and its Local file. It is null, with a
		// log, while SCOUT_PROBABILITY is unbuilt.
		S_FIX_ARRAY_SCOUT_PROBABILITY ar_data_out = Inst.GetArrayInternal(E_KIND.SCOUT_PROBABILITY) as S_FIX_ARRAY_SCOUT_PROBABILITY;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で偵察時発見データデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SCOUT_SPECIAL GetArrayScoutSpecial()
	{
		// Container read from DataText/DataScoutSpecial and its Local file. It is null, with a
		// log, until SCOUT_SPECIAL is built.
		S_FIX_ARRAY_SCOUT_SPECIAL ar_data_out = Inst.GetArrayInternal(E_KIND.SCOUT_SPECIAL) as S_FIX_ARRAY_SCOUT_SPECIAL;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拾得管理マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_LOT_MANAGE GetArrayLotManage()
	{
		// Container read from DataText/DataLotManage and its Local file. It is null, with a log,
		// while LOT_MANAGE is unbuilt.
		S_FIX_ARRAY_LOT_MANAGE ar_data_out = Inst.GetArrayInternal(E_KIND.LOT_MANAGE) as S_FIX_ARRAY_LOT_MANAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拾得抽選テーブルマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_LOT_PROBABILITY GetArrayLotProbability()
	{
		// Container read from DataText/DataLotProbability and its Local file. It is null, with a
		// log, until LOT_PROBABILITY is built.
		S_FIX_ARRAY_LOT_PROBABILITY ar_data_out = Inst.GetArrayInternal(E_KIND.LOT_PROBABILITY) as S_FIX_ARRAY_LOT_PROBABILITY;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拾得物レア度マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_LOT_RARITY GetArrayLotRarity()
	{
		// Container read from DataText/DataLotRarity and its Local file. It is null, with a log,
		// while LOT_RARITY is unbuilt.
		S_FIX_ARRAY_LOT_RARITY ar_data_out = Inst.GetArrayInternal(E_KIND.LOT_RARITY) as S_FIX_ARRAY_LOT_RARITY;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で発見対象マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_DISCOVERY GetArrayDiscovery()
	{
		// Container read from DataText/DataDiscovery and its Local file. It is null, with a log,
		// until DISCOVERY is built.
		S_FIX_ARRAY_DISCOVERY ar_data_out = Inst.GetArrayInternal(E_KIND.DISCOVERY) as S_FIX_ARRAY_DISCOVERY;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で挑戦戦闘危険度マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_CHALLENGE_BTLDANGER GetArrayChallengeBtlDanger()
	{
		// CHALLENGE_BTL_DANGER is loaded from DataText/DataChallengeDanger and its Local file.
		// This is null, with a log, while it is unbuilt.
		S_FIX_ARRAY_CHALLENGE_BTLDANGER ar_data_out = Inst.GetArrayInternal(E_KIND.CHALLENGE_BTL_DANGER) as S_FIX_ARRAY_CHALLENGE_BTLDANGER;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で挑戦戦闘確率情報マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_CHALLENGE_BTLPROB GetArrayChallengeBtlProb()
	{
		// CHALLENGE_BTL_PROB is loaded from DataText/DataChallengeTable, not a file named after
		// the kind, plus that file's Local counterpart. This is null, with a log, until it is
		// built.
		S_FIX_ARRAY_CHALLENGE_BTLPROB ar_data_out = Inst.GetArrayInternal(E_KIND.CHALLENGE_BTL_PROB) as S_FIX_ARRAY_CHALLENGE_BTLPROB;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で日誌食堂マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_FOOD GetArrayFood()
	{
		// Container read from DataText/DataFood and DataFoodLocal. It is null, with a log, while
		// FOOD is unbuilt.
		S_FIX_ARRAY_FOOD ar_data_out = Inst.GetArrayInternal(E_KIND.FOOD) as S_FIX_ARRAY_FOOD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で日誌食堂選択肢テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_FOOD_CHOICE GetArrayFoodChoice()
	{
		// Container read from DataText/DataFoodChoice and its Local file. It is null, with a log,
		// until FOOD_CHOICE is built.
		S_FIX_ARRAY_FOOD_CHOICE ar_data_out = Inst.GetArrayInternal(E_KIND.FOOD_CHOICE) as S_FIX_ARRAY_FOOD_CHOICE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で図鑑ボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_ALBUM_BONUS GetArrayAlbumBonus()
	{
		// Container read from DataText/DataAlbumBonus and its Local file. It is null, with a log,
		// while ALBUM_BONUS is unbuilt.
		S_FIX_ARRAY_ALBUM_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.ALBUM_BONUS) as S_FIX_ARRAY_ALBUM_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で周遊タイトルマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EXCURSION_TITLE GetArrayExcursionTitle()
	{
		// Container read from DataText/DataExcursionTitle and its Local file. It is null, with a
		// log, until EXCURSION_TITLE is built.
		S_FIX_ARRAY_EXCURSION_TITLE ar_data_out = Inst.GetArrayInternal(E_KIND.EXCURSION_TITLE) as S_FIX_ARRAY_EXCURSION_TITLE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で周遊問題マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EXCURSION_SUBJECT GetArrayExcursionSubject()
	{
		// Container read from DataText/DataExcursionSubject and its Local file. It is null, with a
		// log, while EXCURSION_SUBJECT is unbuilt.
		S_FIX_ARRAY_EXCURSION_SUBJECT ar_data_out = Inst.GetArrayInternal(E_KIND.EXCURSION_SUBJECT) as S_FIX_ARRAY_EXCURSION_SUBJECT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で周遊報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EXCURSION_REWARD GetArrayExcursionReward()
	{
		// Container read from DataText/DataExcursionReward and its Local file. It is null, with a
		// log, until EXCURSION_REWARD is built.
		S_FIX_ARRAY_EXCURSION_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.EXCURSION_REWARD) as S_FIX_ARRAY_EXCURSION_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でアイテムパック（小）を取得
	/// </summary>
	public static S_FIX_ARRAY_ITEM_PACK GetArrayItemPack()
	{
		// The method name drops the _S of ITEM_PACK_S. The data comes from DataText/DataItemPack
		// and DataItemPackLocal, and this is null, with a log, until that kind is built.
		S_FIX_ARRAY_ITEM_PACK ar_data_out = Inst.GetArrayInternal(E_KIND.ITEM_PACK_S) as S_FIX_ARRAY_ITEM_PACK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でファンマスコア報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_MATCH_SCORE_REWARD GetArrayMatchScoreRwawrd()
	{
		// Container read from DataText/DataMatchScoreReward and its Local file. It is null, with a
		// log, while MATCH_SCORE_REWARD is unbuilt.
		S_FIX_ARRAY_MATCH_SCORE_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.MATCH_SCORE_REWARD) as S_FIX_ARRAY_MATCH_SCORE_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でファンマランキング報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_MATCH_RANKING_REWARD GetArrayMatchRankingReward()
	{
		// Container read from DataText/DataMatchRankingReward and its Local file. It is null, with
		// a log, until MATCH_RANKING_REWARD is built.
		S_FIX_ARRAY_MATCH_RANKING_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.MATCH_RANKING_REWARD) as S_FIX_ARRAY_MATCH_RANKING_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で街の豆知識マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_ANECDOTE GetArrayAnecdote()
	{
		// Container read from DataText/DataAnecdote and its Local file. It is null, with a log,
		// while ANECDOTE is unbuilt.
		S_FIX_ARRAY_ANECDOTE ar_data_out = Inst.GetArrayInternal(E_KIND.ANECDOTE) as S_FIX_ARRAY_ANECDOTE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドレベルアップ情報マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_LV_UP GetArrayGuildLvUp()
	{
		// Container read from DataText/DataGuildLvUp and its Local file. It is null, with a log,
		// until GUILD_LV_UP is built.
		S_FIX_ARRAY_GUILD_LV_UP ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_LV_UP) as S_FIX_ARRAY_GUILD_LV_UP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でデイリーイベントマップ報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_DAILY_REWARD GetArrayEventDailyReward()
	{
		// Container read from DataText/DataEventDailyReward and its Local file. It is null, with a
		// log, while EVENT_DAILY_REWARD is unbuilt.
		S_FIX_ARRAY_EVENT_DAILY_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_DAILY_REWARD) as S_FIX_ARRAY_EVENT_DAILY_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で嵐鎮め報酬マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_RAID_BOSS_REWARD GetArrayEventRaidBossReward()
	{
		// Container read from DataText/DataEventRaidBossReward and its Local file. It is null,
		// with a log, until EVENT_RAID_BOSS_REWARD is built.
		S_FIX_ARRAY_EVENT_RAID_BOSS_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_RAID_BOSS_REWARD) as S_FIX_ARRAY_EVENT_RAID_BOSS_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で星霜の賢き宝箱管理マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_BOX_ASTRAL_MANAGE GetArrayEventBoxAstralManage()
	{
		// Container read from DataText/DataEventBoxAstralManage and its Local file. It is null,
		// with a log, while EVENT_BOX_ASTRAL_MANAGE is unbuilt.
		S_FIX_ARRAY_EVENT_BOX_ASTRAL_MANAGE ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_BOX_ASTRAL_MANAGE) as S_FIX_ARRAY_EVENT_BOX_ASTRAL_MANAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で星霜の賢き宝箱詳細データを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_BOX_DETAIL_DATA GetArrayEventBoxDetailData()
	{
		// Container read from DataText/DataEventBoxDetailData and its Local file. It is null, with
		// a log, until EVENT_BOX_DETAIL_DATA is built.
		S_FIX_ARRAY_EVENT_BOX_DETAIL_DATA ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_BOX_DETAIL_DATA) as S_FIX_ARRAY_EVENT_BOX_DETAIL_DATA;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で星霜の賢き宝箱ドロップアイテムマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_BOX_DROP_ITEM GetArrayEventBoxDropItem()
	{
		// Container read from DataText/DataEventBoxDropItem and its Local file. It is null, with a
		// log, while EVENT_BOX_DROP_ITEM is unbuilt.
		S_FIX_ARRAY_EVENT_BOX_DROP_ITEM ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_BOX_DROP_ITEM) as S_FIX_ARRAY_EVENT_BOX_DROP_ITEM;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で星霜の賢き宝箱トータルボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_BOX_TOTAL_BONUS_DATA GetArrayEventBoxTotalBonus()
	{
		// The container class carries a _DATA suffix that the kind EVENT_BOX_TOTAL_BONUS lacks.
		// The data comes from DataText/DataEventBoxTotalBonus, and this is null, with a log, until
		// built.
		S_FIX_ARRAY_EVENT_BOX_TOTAL_BONUS_DATA ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_BOX_TOTAL_BONUS) as S_FIX_ARRAY_EVENT_BOX_TOTAL_BONUS_DATA;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で連続出力管理マスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SERIAL_OUTPUT GetArraySerialOutput()
	{
		// Container read from DataText/DataSerialOutput and its Local file. It is null, with a
		// log, while SERIAL_OUTPUT is unbuilt.
		S_FIX_ARRAY_SERIAL_OUTPUT ar_data_out = Inst.GetArrayInternal(E_KIND.SERIAL_OUTPUT) as S_FIX_ARRAY_SERIAL_OUTPUT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で偵察管理グループマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SCOUT_MANAGE_GROUP GetArrayScoutManageGroup()
	{
		// Container read from DataText/DataScoutManageGroup and its Local file. It is null, with a
		// log, until SCOUT_MANAGE_GROUP is built.
		S_FIX_ARRAY_SCOUT_MANAGE_GROUP ar_data_out = Inst.GetArrayInternal(E_KIND.SCOUT_MANAGE_GROUP) as S_FIX_ARRAY_SCOUT_MANAGE_GROUP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拾得管理グループマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_LOT_MANAGE_GROUP GetArrayLotManageGroup()
	{
		// Container read from DataText/DataLotManageGroup and its Local file. It is null, with a
		// log, while LOT_MANAGE_GROUP is unbuilt.
		S_FIX_ARRAY_LOT_MANAGE_GROUP ar_data_out = Inst.GetArrayInternal(E_KIND.LOT_MANAGE_GROUP) as S_FIX_ARRAY_LOT_MANAGE_GROUP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で探検お宝を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_DIG_TREASURE GetArrayEventDigTreasure()
	{
		// EVENT_DIG_TREASURE is loaded from DataText/DataDigEventTreasure, where the words are
		// reordered relative to the kind name. This is null, with a log, until it is built.
		S_FIX_ARRAY_EVENT_DIG_TREASURE ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_DIG_TREASURE) as S_FIX_ARRAY_EVENT_DIG_TREASURE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で探検色を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_DIG_COLOR GetArrayEventDigColor()
	{
		// EVENT_DIG_COLOR is loaded from DataText/DataDigEventColor and its Local file. This is
		// null, with a log, while it is unbuilt.
		S_FIX_ARRAY_EVENT_DIG_COLOR ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_DIG_COLOR) as S_FIX_ARRAY_EVENT_DIG_COLOR;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で探検問題を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_DIG_SUBJECT GetArrayEventDigSubject()
	{
		// EVENT_DIG_SUBJECT is loaded from DataText/DataDigEventSubject and its Local file. This
		// is null, with a log, until it is built.
		S_FIX_ARRAY_EVENT_DIG_SUBJECT ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_DIG_SUBJECT) as S_FIX_ARRAY_EVENT_DIG_SUBJECT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で探検遺跡を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_DIG_RUIN GetArrayEventDigRuin()
	{
		// EVENT_DIG_RUIN is loaded from DataText/DataDigEventRuin and its Local file. This is
		// null, with a log, while it is unbuilt.
		S_FIX_ARRAY_EVENT_DIG_RUIN ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_DIG_RUIN) as S_FIX_ARRAY_EVENT_DIG_RUIN;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で船スキルデータを取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_SKILL GetArrayShipSkill()
	{
		// Container read from DataText/DataShipSkill and its Local file. It is null, with a log,
		// until SHIP_SKILL is built.
		S_FIX_ARRAY_SHIP_SKILL ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_SKILL) as S_FIX_ARRAY_SHIP_SKILL;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で船スキル解析時都市ボーナステーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_SKILL_CITY_BONUS GetArrayShipSkillCityBonus()
	{
		// Container read from DataText/DataShipSkillCityBonus and its Local file. It is null, with
		// a log, while SHIP_SKILL_CITY_BONUS is unbuilt.
		S_FIX_ARRAY_SHIP_SKILL_CITY_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_SKILL_CITY_BONUS) as S_FIX_ARRAY_SHIP_SKILL_CITY_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で船スキルの抽選確率テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_SKILL_PROBABILITY GetArrayShipSkillProbability()
	{
		// Container read from DataText/DataShipSkillProbability and its Local file. It is null,
		// with a log, until SHIP_SKILL_PROBABILITY is built.
		S_FIX_ARRAY_SHIP_SKILL_PROBABILITY ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_SKILL_PROBABILITY) as S_FIX_ARRAY_SHIP_SKILL_PROBABILITY;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で船スキルの抽選確率テーブル拡張版を取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_SKILL_PROBABILITY_EX GetArrayShipSkillProbabilityEx()
	{
		// Container read from DataText/DataShipSkillProbabilityEx and its Local file. It is null,
		// with a log, while SHIP_SKILL_PROBABILITY_EX is unbuilt.
		S_FIX_ARRAY_SHIP_SKILL_PROBABILITY_EX ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_SKILL_PROBABILITY_EX) as S_FIX_ARRAY_SHIP_SKILL_PROBABILITY_EX;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で船スキル都市ボーナス種別テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_SKILL_TABLE_CITY_BONUS_TYPE GetArrayShipSkillTableCityBonusType()
	{
		// Container read from DataText/DataShipSkillTableCityBonusType and its Local file. It is
		// null, with a log, until that kind is built.
		S_FIX_ARRAY_SHIP_SKILL_TABLE_CITY_BONUS_TYPE ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_SKILL_TABLE_CITY_BONUS_TYPE) as S_FIX_ARRAY_SHIP_SKILL_TABLE_CITY_BONUS_TYPE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で船限定建造情報を取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_BUILD_LIMITED GetArrayShipBuildLimited()
	{
		// Container read from DataText/DataShipBuildLimited and its Local file. It is null, with a
		// log, while SHIP_BUILD_LIMITED is unbuilt.
		S_FIX_ARRAY_SHIP_BUILD_LIMITED ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_BUILD_LIMITED) as S_FIX_ARRAY_SHIP_BUILD_LIMITED;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で戦力評価ランキング報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_PVP_RANKING_REWARD GetArrayPVPRankingReward()
	{
		// Container read from DataText/DataPVPRankingReward and its Local file. It is null, with a
		// log, until PVP_RANKING_REWARD is built.
		S_FIX_ARRAY_PVP_RANKING_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.PVP_RANKING_REWARD) as S_FIX_ARRAY_PVP_RANKING_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でホームベースを取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE GetArrayHomebase()
	{
		// Container read from DataText/DataHomebase and DataHomebaseLocal. It is null, with a log,
		// while HOMEBASE is unbuilt.
		S_FIX_ARRAY_HOMEBASE ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE) as S_FIX_ARRAY_HOMEBASE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でホームベース施設を取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_FACILITY GetArrayHomebaseFacility()
	{
		// Container read from DataText/DataHomebaseFacility and its Local file. It is null, with a
		// log, until HOMEBASE_FACILITY is built.
		S_FIX_ARRAY_HOMEBASE_FACILITY ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_FACILITY) as S_FIX_ARRAY_HOMEBASE_FACILITY;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でホームベース船長会話を取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_CAPTAIN_TALK GetArrayHomebaseCaptainTalk()
	{
		// The kind is HOMEBASE_CAPT_TALK, while the file (DataText/DataHomebaseCaptainTalk) and
		// the class spell out CAPTAIN. This is null, with a log, until the kind is built.
		S_FIX_ARRAY_HOMEBASE_CAPTAIN_TALK ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_CAPT_TALK) as S_FIX_ARRAY_HOMEBASE_CAPTAIN_TALK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でホームベース都市属性を取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE GetArrayHomebaseCityAttribute()
	{
		// Container read from DataText/DataHomebaseCityAttribute and its Local file. It is null,
		// with a log, while HOMEBASE_CITY_ATTRIBUTE is unbuilt.
		S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_CITY_ATTRIBUTE) as S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でホームベース都市属性範囲世界地図巨大都市補正を取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE_SETTING GetArrayHomebaseCityAttributeSetting()
	{
		// Container read from DataText/DataHomebaseCityAttributeSetting and its Local file. It is
		// null, with a log, until that kind is built.
		S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE_SETTING ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_CITY_ATTRIBUTE_SETTING) as S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE_SETTING;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拠点占領エントリーランクテーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_CONQUEST_RANK_TABLE GetArrayHomebaseConquestRankTable()
	{
		// Container read from DataText/DataHomebaseConquestRankTable and its Local file. It is
		// null, with a log, while HOMEBASE_CONQUEST_RANK_TABLE is unbuilt.
		S_FIX_ARRAY_HOMEBASE_CONQUEST_RANK_TABLE ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_CONQUEST_RANK_TABLE) as S_FIX_ARRAY_HOMEBASE_CONQUEST_RANK_TABLE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拠点占領結果を取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT GetArrayHomebaseConquestResult()
	{
		// Container read from DataText/DataHomebaseConquestResult and its Local file. It is null,
		// with a log, until HOMEBASE_CONQUEST_RESULT is built.
		S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_CONQUEST_RESULT) as S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拠点占領結果メッセージを取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_MSG GetArrayHomebaseConquestResultMsg()
	{
		// Container read from DataText/DataHomebaseConquestResultMsg and its Local file. It is
		// null, with a log, while that kind is unbuilt.
		S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_MSG ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_CONQUEST_RESULT_MSG) as S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_MSG;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拠点占領結果メッセージ報告時を取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_REPORT_MSG GetArrayHomebaseConquestResultReportMsg()
	{
		// Container read from DataText/DataHomebaseConquestResultReportMsg and its Local file. It
		// is null, with a log, until that kind is built.
		S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_REPORT_MSG ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_CONQUEST_RESULT_REPORT_MSG) as S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_REPORT_MSG;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で拠点占領特殊条件を取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_CONQUEST_SPECIAL_CONDITION GetArrayHomebaseConquestSpecialCondition()
	{
		// Container read from DataText/DataHomebaseConquestSpecialCondition and its Local file. It
		// is null, with a log, while that kind is unbuilt.
		S_FIX_ARRAY_HOMEBASE_CONQUEST_SPECIAL_CONDITION ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_CONQUEST_SPECIAL_CONDITION) as S_FIX_ARRAY_HOMEBASE_CONQUEST_SPECIAL_CONDITION;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で登龍試練報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_LADDER_PVP_RANKING_REWARD GetArrayLadderPVPRankingReward()
	{
		// Container read from DataText/DataLadderPVPRankingReward and its Local file. It is null,
		// with a log, until LADDER_PVP_RANKING_REWARD is built.
		S_FIX_ARRAY_LADDER_PVP_RANKING_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.LADDER_PVP_RANKING_REWARD) as S_FIX_ARRAY_LADDER_PVP_RANKING_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でレベル報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_LEVEL_REWARD GetArrayLevelReward()
	{
		// Container read from DataText/DataLevelReward and its Local file. It is null, with a log,
		// while LEVEL_REWARD is unbuilt.
		S_FIX_ARRAY_LEVEL_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.LEVEL_REWARD) as S_FIX_ARRAY_LEVEL_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でプレミアムサービスを取得
	/// </summary>
	public static S_FIX_ARRAY_PREMIUM_SERVICE GetArrayPremiumService()
	{
		// Container read from DataText/DataPremiumService and its Local file. It is null, with a
		// log, until PREMIUM_SERVICE is built.
		S_FIX_ARRAY_PREMIUM_SERVICE ar_data_out = Inst.GetArrayInternal(E_KIND.PREMIUM_SERVICE) as S_FIX_ARRAY_PREMIUM_SERVICE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でプレミアムサービスログインボーナスを取得
	/// </summary>
	public static S_FIX_ARRAY_PREMIUM_SERVICE_LOGIN_BONUS GetArrayPremiumService_LoginBonus()
	{
		// Container read from DataText/DataPremiumServiceLoginBonus and its Local file. It is
		// null, with a log, while PREMIUM_SERVICE_LOGIN_BONUS is unbuilt.
		S_FIX_ARRAY_PREMIUM_SERVICE_LOGIN_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.PREMIUM_SERVICE_LOGIN_BONUS) as S_FIX_ARRAY_PREMIUM_SERVICE_LOGIN_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でホームベース料理を取得
	/// </summary>
	public static S_FIX_ARRAY_HOMEBASE_RECIPE GetArrayHomebaseRecipe()
	{
		// Container read from DataText/DataHomebaseRecipe and its Local file. It is null, with a
		// log, until HOMEBASE_RECIPE is built.
		S_FIX_ARRAY_HOMEBASE_RECIPE ar_data_out = Inst.GetArrayInternal(E_KIND.HOMEBASE_RECIPE) as S_FIX_ARRAY_HOMEBASE_RECIPE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で料理レシピ用の解放都市を取得
	/// </summary>
	public static S_FIX_ARRAY_AREA_FEATURE_NEW GetArrayAreaFeatureNew()
	{
		// Container read from DataText/DataAreaFeatureNew and its Local file. It is null, with a
		// log, while AREA_FEATURE_NEW is unbuilt.
		S_FIX_ARRAY_AREA_FEATURE_NEW ar_data_out = Inst.GetArrayInternal(E_KIND.AREA_FEATURE_NEW) as S_FIX_ARRAY_AREA_FEATURE_NEW;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で料理レシピ用詳細データを取得
	/// </summary>
	public static S_FIX_ARRAY_AREA_FEATURE_DETAIL GetArrayAreaFeatureDetail()
	{
		// Container read from DataText/DataAreaFeatureDetail and its Local file. It is null, with
		// a log, until AREA_FEATURE_DETAIL is built.
		S_FIX_ARRAY_AREA_FEATURE_DETAIL ar_data_out = Inst.GetArrayInternal(E_KIND.AREA_FEATURE_DETAIL) as S_FIX_ARRAY_AREA_FEATURE_DETAIL;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で日誌クエスト品目報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_DAILY_QUEST_REWARD GetArrayDailyQuestReward()
	{
		// The kind is named DAILY_QUEST_REAWARD, while the file DataText/DataDailyQuestReward and
		// the class use REWARD. This is null, with a log, until the kind is built.
		S_FIX_ARRAY_DAILY_QUEST_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.DAILY_QUEST_REAWARD) as S_FIX_ARRAY_DAILY_QUEST_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で六稜星回顧場面データを取得
	/// </summary>
	public static S_FIX_ARRAY_SCENARIO_PLAY_BACK GetArrayScenarioPlayBack()
	{
		// Container read from DataText/DataScenarioPlayBack and its Local file. It is null, with a
		// log, while SCENARIO_PLAY_BACK is unbuilt.
		S_FIX_ARRAY_SCENARIO_PLAY_BACK ar_data_out = Inst.GetArrayInternal(E_KIND.SCENARIO_PLAY_BACK) as S_FIX_ARRAY_SCENARIO_PLAY_BACK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で日誌クエストスタンプ報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_DAILY_STAMP_REWARD GetArrayDailyStampReward()
	{
		// Container read from DataText/DataDailyStampReward and its Local file. It is null, with a
		// log, until DAILY_STAMP_REWARD is built.
		S_FIX_ARRAY_DAILY_STAMP_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.DAILY_STAMP_REWARD) as S_FIX_ARRAY_DAILY_STAMP_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベント強化情報を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_ENHANCE_DATA GetArrayEventEnhanceData()
	{
		// EVENT_ENHANCE maps to the class S_FIX_ARRAY_EVENT_ENHANCE_DATA and the file
		// DataText/DataEventEnhance. This is null, with a log, until built.
		S_FIX_ARRAY_EVENT_ENHANCE_DATA ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_ENHANCE) as S_FIX_ARRAY_EVENT_ENHANCE_DATA;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でイベント強化タイプグループ情報を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA GetArrayEventEnhanceGroupData()
	{
		// EVENT_ENHANCE_GROUP maps to S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA, loaded from
		// DataText/DataEventEnhanceGroup. This is null, with a log, while unbuilt.
		S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_ENHANCE_GROUP) as S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で対抗戦勢力情報を取得
	/// </summary>
	public static S_FIX_ARRAY_COMPETITION_FORCE GetArrayCompetitionForce()
	{
		// Container read from DataText/DataCompetitionForce and its Local file. It is null, with a
		// log, until COMPETITION_FORCE is built.
		S_FIX_ARRAY_COMPETITION_FORCE ar_data_out = Inst.GetArrayInternal(E_KIND.COMPETITION_FORCE) as S_FIX_ARRAY_COMPETITION_FORCE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で対抗戦説明情報を取得
	/// </summary>
	public static S_FIX_ARRAY_COMPETITION_EXPLAIN GetArrayCompetitionExplain()
	{
		// Container read from DataText/DataCompetitionExplain and its Local file. It is null, with
		// a log, while COMPETITION_EXPLAIN is unbuilt.
		S_FIX_ARRAY_COMPETITION_EXPLAIN ar_data_out = Inst.GetArrayInternal(E_KIND.COMPETITION_EXPLAIN) as S_FIX_ARRAY_COMPETITION_EXPLAIN;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で対抗戦ルール情報を取得
	/// </summary>
	public static S_FIX_ARRAY_COMPETITION_RULE GetArrayCompetitionRule()
	{
		// Container read from DataText/DataCompetitionRule and its Local file. It is null, with a
		// log, until COMPETITION_RULE is built.
		S_FIX_ARRAY_COMPETITION_RULE ar_data_out = Inst.GetArrayInternal(E_KIND.COMPETITION_RULE) as S_FIX_ARRAY_COMPETITION_RULE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で聖地マップ情報を取得
	/// </summary>
	public static S_FIX_ARRAY_KEYMAP GetArrayKeyMap()
	{
		// Container read from DataText/DataKeyMap and DataKeyMapLocal. It is null, with a log,
		// while KEYMAP is unbuilt.
		S_FIX_ARRAY_KEYMAP ar_data_out = Inst.GetArrayInternal(E_KIND.KEYMAP) as S_FIX_ARRAY_KEYMAP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で聖地マップお題情報を取得
	/// </summary>
	public static S_FIX_ARRAY_KEYMAP_SUBJECT GetArrayKeyMapSubject()
	{
		// Container read from DataText/DataKeyMapSubject and its Local file. It is null, with a
		// log, until KEYMAP_SUBJECT is built.
		S_FIX_ARRAY_KEYMAP_SUBJECT ar_data_out = Inst.GetArrayInternal(E_KIND.KEYMAP_SUBJECT) as S_FIX_ARRAY_KEYMAP_SUBJECT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で聖地マップボーナス情報を取得
	/// </summary>
	public static S_FIX_ARRAY_KEYMAP_BONUS GetArrayKeyMapBonus()
	{
		// Container read from DataText/DataKeyMapBonus and its Local file. It is null, with a log,
		// while KEYMAP_BONUS is unbuilt.
		S_FIX_ARRAY_KEYMAP_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.KEYMAP_BONUS) as S_FIX_ARRAY_KEYMAP_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で聖地マップご当地船長情報を取得
	/// </summary>
	public static S_FIX_ARRAY_KEYMAP_TALK GetArrayKeyMapTalk()
	{
		// Container read from DataText/DataKeyMapTalk and its Local file. It is null, with a log,
		// until KEYMAP_TALK is built. This table has no single-entry FindData accessor in this
		// class.
		S_FIX_ARRAY_KEYMAP_TALK ar_data_out = Inst.GetArrayInternal(E_KIND.KEYMAP_TALK) as S_FIX_ARRAY_KEYMAP_TALK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で組織順位報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD GetArrayCompetitionForceRankingReward()
	{
		// COMPETITION_FORCE_RANKING_REWARD is loaded from DataText/DataCompetitionForceRanking,
		// whose name drops "Reward". This is null, with a log, until it is built.
		S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.COMPETITION_FORCE_RANKING_REWARD) as S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で個人順位報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_COMPETITION_TOP_RANKING_REWARD GetArrayCompetitionTopRankingReward()
	{
		// COMPETITION_TOP_RANKING_REWARD is loaded from DataText/DataCompetitionTopRanking and its
		// Local file. This is null, with a log, while it is unbuilt.
		S_FIX_ARRAY_COMPETITION_TOP_RANKING_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.COMPETITION_TOP_RANKING_REWARD) as S_FIX_ARRAY_COMPETITION_TOP_RANKING_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でURコメントマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_URCOMMENT_MESSAGE GetArrayURCommentMessage()
	{
		// URCOMMENT_MESSAGE is loaded from DataText/DataURComment and DataURCommentLocal. This is
		// null, with a log, until it is built.
		S_FIX_ARRAY_URCOMMENT_MESSAGE ar_data_out = Inst.GetArrayInternal(E_KIND.URCOMMENT_MESSAGE) as S_FIX_ARRAY_URCOMMENT_MESSAGE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で聖地マップ特別ゲストOFFICERを取得
	/// </summary>
	public static S_FIX_ARRAY_KEYMAP_OFFICER GetArrayKeyMapOfficer()
	{
		// Container read from DataText/DataKeyMapOfficer and its Local file. It is null, with a
		// log, while KEYMAP_OFFICER is unbuilt.
		S_FIX_ARRAY_KEYMAP_OFFICER ar_data_out = Inst.GetArrayInternal(E_KIND.KEYMAP_OFFICER) as S_FIX_ARRAY_KEYMAP_OFFICER;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で船種ごとの船強化費用を取得
	/// </summary>
	public static S_FIX_ARRAY_SHIP_ENHANCE_COST GetArrayShipEnhanceCost()
	{
		// Container read from DataText/DataShipEnhanceCost and its Local file. It is null, with a
		// log, until SHIP_ENHANCE_COST is built.
		S_FIX_ARRAY_SHIP_ENHANCE_COST ar_data_out = Inst.GetArrayInternal(E_KIND.SHIP_ENHANCE_COST) as S_FIX_ARRAY_SHIP_ENHANCE_COST;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でスキル発動タイミング表示用を取得
	/// </summary>
	public static S_FIX_ARRAY_SKILL_TIMING GetArraySkillTiming()
	{
		// Container read from DataText/DataSkillTiming and its Local file. It is null, with a log,
		// while SKILL_TIMING is unbuilt.
		S_FIX_ARRAY_SKILL_TIMING ar_data_out = Inst.GetArrayInternal(E_KIND.SKILL_TIMING) as S_FIX_ARRAY_SKILL_TIMING;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でスキル解説図書館表示用を取得
	/// </summary>
	public static S_FIX_ARRAY_SKILL_EXPLAIN_FREE GetArraySkillExplainFree()
	{
		// Container read from DataText/DataSkillExplainFree and its Local file. It is null, with a
		// log, until SKILL_EXPLAIN_FREE is built.
		S_FIX_ARRAY_SKILL_EXPLAIN_FREE ar_data_out = Inst.GetArrayInternal(E_KIND.SKILL_EXPLAIN_FREE) as S_FIX_ARRAY_SKILL_EXPLAIN_FREE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で偵察本日溜まっているポイント表示用を取得
	/// </summary>
	public static S_FIX_ARRAY_SCOUT_CHARGE_POINT GetArrayScoutChargePoint()
	{
		// The kind is spelled SCOUT_CHARAGE_POINT, while the file DataText/DataScoutChargePoint
		// and the class use CHARGE. This is null, with a log, while the kind is unbuilt.
		S_FIX_ARRAY_SCOUT_CHARGE_POINT ar_data_out = Inst.GetArrayInternal(E_KIND.SCOUT_CHARAGE_POINT) as S_FIX_ARRAY_SCOUT_CHARGE_POINT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でクエスト判定表示用を取得
	/// </summary>
	public static S_FIX_ARRAY_QUEST_JUDGEMENT GetArrayQuestJudgement()
	{
		// Container read from DataText/DataQuestJudgement and its Local file. It is null, with a
		// log, until QUEST_JUDGEMENT is built.
		S_FIX_ARRAY_QUEST_JUDGEMENT ar_data_out = Inst.GetArrayInternal(E_KIND.QUEST_JUDGEMENT) as S_FIX_ARRAY_QUEST_JUDGEMENT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でクエストガイド表示用を取得
	/// </summary>
	public static S_FIX_ARRAY_QUEST_GUIDE GetArrayQuestGuide()
	{
		// Container read from DataText/DataQuestGuide and its Local file. It is null, with a log,
		// while QUEST_GUIDE is unbuilt.
		S_FIX_ARRAY_QUEST_GUIDE ar_data_out = Inst.GetArrayInternal(E_KIND.QUEST_GUIDE) as S_FIX_ARRAY_QUEST_GUIDE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で透かしレア度情報テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_TREASURE_UNLOCK GetArrayTreasureUnlock()
	{
		// Container read from DataText/DataTreasureUnlock and its Local file. It is null, with a
		// log, until TREASURE_UNLOCK is built.
		S_FIX_ARRAY_TREASURE_UNLOCK ar_data_out = Inst.GetArrayInternal(E_KIND.TREASURE_UNLOCK) as S_FIX_ARRAY_TREASURE_UNLOCK;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でサルベージショップ用を取得
	/// </summary>
	public static S_FIX_ARRAY_SALVAGE_SHOP GetArraySalvageShop()
	{
		// Container read from DataText/DataSalvageShop and its Local file. It is null, with a log,
		// while SALVAGE_SHOP is unbuilt.
		S_FIX_ARRAY_SALVAGE_SHOP ar_data_out = Inst.GetArrayInternal(E_KIND.SALVAGE_SHOP) as S_FIX_ARRAY_SALVAGE_SHOP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で透かしレア度開放ポーナスを取得
	/// </summary>
	public static S_FIX_ARRAY_TREASURE_UNLOCK_BONUS GetArrayTreasureUnlockBonus()
	{
		// Container read from DataText/DataTreasureUnlockBonus and its Local file. It is null,
		// with a log, until TREASURE_UNLOCK_BONUS is built.
		S_FIX_ARRAY_TREASURE_UNLOCK_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.TREASURE_UNLOCK_BONUS) as S_FIX_ARRAY_TREASURE_UNLOCK_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で地形efective用を取得
	/// </summary>
	public static S_FIX_ARRAY_TREASURE_MAP_TERRAIN_NAME GetArrayTreasureMapTearrainName()
	{
		// TREASURE_MAP_TERRAIN_NAME is loaded from DataText/DataTreasureMapTerrain, without
		// "Name". The method is spelled GetArrayTreasureMapTearrainName. This is null, with a log,
		// until the kind is built.
		S_FIX_ARRAY_TREASURE_MAP_TERRAIN_NAME ar_data_out = Inst.GetArrayInternal(E_KIND.TREASURE_MAP_TERRAIN_NAME) as S_FIX_ARRAY_TREASURE_MAP_TERRAIN_NAME;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でお宝地図ヒントコストテーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_TREASURE_HINT_COST_TABLE GetArrayTreasureHintCostTable()
	{
		// Container read from DataText/DataTreasureHintCostTable and its Local file. It is null,
		// with a log, while TREASURE_HINT_COST_TABLE is unbuilt.
		S_FIX_ARRAY_TREASURE_HINT_COST_TABLE ar_data_out = Inst.GetArrayInternal(E_KIND.TREASURE_HINT_COST_TABLE) as S_FIX_ARRAY_TREASURE_HINT_COST_TABLE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でお宝サルベージ配当量テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_TREASURE_SALVAGE_POINT GetArrayTreasureSalvagePt()
	{
		// TREASURE_SALVAGE_PT is loaded from DataText/DataSalvagePoint into
		// S_FIX_ARRAY_TREASURE_SALVAGE_POINT. This is null, with a log, until it is built.
		S_FIX_ARRAY_TREASURE_SALVAGE_POINT ar_data_out = Inst.GetArrayInternal(E_KIND.TREASURE_SALVAGE_PT) as S_FIX_ARRAY_TREASURE_SALVAGE_POINT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でサルベージショップ用を取得
	/// </summary>
	public static S_FIX_ARRAY_SALVAGE_SHOP_LIMIT GetArraySalvageShopLimit()
	{
		// Container read from DataText/DataSalvageShopLimit and its Local file. It is null, with a
		// log, while SALVAGE_SHOP_LIMIT is unbuilt.
		S_FIX_ARRAY_SALVAGE_SHOP_LIMIT ar_data_out = Inst.GetArrayInternal(E_KIND.SALVAGE_SHOP_LIMIT) as S_FIX_ARRAY_SALVAGE_SHOP_LIMIT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で共用お宝地図テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_TREASURE_MAP_COMMON_TABLE GetArrayTreasureMapCommonTable()
	{
		// TREASURE_MAP_COMMON_TABLE is loaded from DataText/DataCommonTreasureMapTable, with the
		// words in a different order. This is null, with a log, until it is built.
		S_FIX_ARRAY_TREASURE_MAP_COMMON_TABLE ar_data_out = Inst.GetArrayInternal(E_KIND.TREASURE_MAP_COMMON_TABLE) as S_FIX_ARRAY_TREASURE_MAP_COMMON_TABLE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で共用お宝地図地図名テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_TREASURE_MAP_COMMON_NAME GetArrayTreasureMapCommonName()
	{
		// TREASURE_MAP_COMMON_NAME is loaded from DataText/DataCommonTreasureMapName and its Local
		// file. This is null, with a log, while it is unbuilt.
		S_FIX_ARRAY_TREASURE_MAP_COMMON_NAME ar_data_out = Inst.GetArrayInternal(E_KIND.TREASURE_MAP_COMMON_NAME) as S_FIX_ARRAY_TREASURE_MAP_COMMON_NAME;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で釣りお宝テーブルを取得
	/// </summary>
	public static S_FIX_ARRAY_FISHING_TREASURE_TABLE GetArrayFishingTreasureTable()
	{
		// SEA_SEARCH_FISHING_TREASURE_TABLE is loaded from DataText/DataFishingTreasureTable and
		// its Local file. This is null, with a log, until it is built.
		S_FIX_ARRAY_FISHING_TREASURE_TABLE ar_data_out = Inst.GetArrayInternal(E_KIND.SEA_SEARCH_FISHING_TREASURE_TABLE) as S_FIX_ARRAY_FISHING_TREASURE_TABLE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で初心者船長勧誘項目を取得
	/// </summary>
	public static S_FIX_ARRAY_BEGINNER_INVITE GetArrayBeginnerInvite()
	{
		// Container read from DataText/DataBeginnerInvite and its Local file. It is null, with a
		// log, while BEGINNER_INVITE is unbuilt.
		S_FIX_ARRAY_BEGINNER_INVITE ar_data_out = Inst.GetArrayInternal(E_KIND.BEGINNER_INVITE) as S_FIX_ARRAY_BEGINNER_INVITE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で初心者船長勧誘タイトルを取得
	/// </summary>
	public static S_FIX_ARRAY_BEGINNER_INVITE_TITLE GetArrayBeginnerInviteTitle()
	{
		// Container read from DataText/DataBeginnerInviteTitle and its Local file. It is null,
		// with a log, until BEGINNER_INVITE_TITLE is built.
		S_FIX_ARRAY_BEGINNER_INVITE_TITLE ar_data_out = Inst.GetArrayInternal(E_KIND.BEGINNER_INVITE_TITLE) as S_FIX_ARRAY_BEGINNER_INVITE_TITLE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で初心者船長勧誘資料1を取得
	/// </summary>
	public static S_FIX_ARRAY_BEGINNER_INVITE_INFO_1 GetArrayBeginnerInviteInfo1()
	{
		// BEGINNER_INVITE_INFO_1 is loaded from DataText/DataBeginnerInviteInfo1, without the
		// underscore. This is null, with a log, while it is unbuilt.
		S_FIX_ARRAY_BEGINNER_INVITE_INFO_1 ar_data_out = Inst.GetArrayInternal(E_KIND.BEGINNER_INVITE_INFO_1) as S_FIX_ARRAY_BEGINNER_INVITE_INFO_1;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で初心者船長勧誘資料2を取得
	/// </summary>
	public static S_FIX_ARRAY_BEGINNER_INVITE_INFO_2 GetArrayBeginnerInviteInfo2()
	{
		// BEGINNER_INVITE_INFO_2 is loaded from DataText/DataBeginnerInviteInfo2 and its Local
		// file. This is null, with a log, until it is built.
		S_FIX_ARRAY_BEGINNER_INVITE_INFO_2 ar_data_out = Inst.GetArrayInternal(E_KIND.BEGINNER_INVITE_INFO_2) as S_FIX_ARRAY_BEGINNER_INVITE_INFO_2;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で海港シーズンCPボーナスを取得
	/// </summary>
	public static S_FIX_ARRAY_SEASON_CP_BONUS GetArraySeasonCPBonus()
	{
		// Container read from DataText/DataSeasonCPBonus and its Local file. It is null, with a
		// log, while SEASON_CP_BONUS is unbuilt.
		S_FIX_ARRAY_SEASON_CP_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.SEASON_CP_BONUS) as S_FIX_ARRAY_SEASON_CP_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で海港シーズンCPショップアイテムを取得
	/// </summary>
	public static S_FIX_ARRAY_SEASON_CP_SHOP_ITEM GetArraySeasonCPShopItem()
	{
		// Container read from DataText/DataSeasonCPShopItem and its Local file. It is null, with a
		// log, until SEASON_CP_SHOP_ITEM is built.
		S_FIX_ARRAY_SEASON_CP_SHOP_ITEM ar_data_out = Inst.GetArrayInternal(E_KIND.SEASON_CP_SHOP_ITEM) as S_FIX_ARRAY_SEASON_CP_SHOP_ITEM;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で海港シーズンCP確率ショップアイテムを取得
	/// </summary>
	public static S_FIX_ARRAY_SEASON_CP_SHOP_PROB_ITEM GetArraySeasonCPShopProbItem()
	{
		// Container read from DataText/DataSeasonCPShopProbItem and its Local file. It is null,
		// with a log, while SEASON_CP_SHOP_PROB_ITEM is unbuilt.
		S_FIX_ARRAY_SEASON_CP_SHOP_PROB_ITEM ar_data_out = Inst.GetArrayInternal(E_KIND.SEASON_CP_SHOP_PROB_ITEM) as S_FIX_ARRAY_SEASON_CP_SHOP_PROB_ITEM;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボスイベント情報を取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_EVENT_INFO GetArrayGuildBossEventInfo()
	{
		// Container read from DataText/DataGuildBossEventInfo and its Local file. It is null, with
		// a log, until GUILD_BOSS_EVENT_INFO is built.
		S_FIX_ARRAY_GUILD_BOSS_EVENT_INFO ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_EVENT_INFO) as S_FIX_ARRAY_GUILD_BOSS_EVENT_INFO;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_BOSS GetArrayGuildBossBoss()
	{
		// Container read from DataText/DataGuildBossBoss and its Local file. It is null, with a
		// log, while GUILD_BOSS_BOSS is unbuilt.
		S_FIX_ARRAY_GUILD_BOSS_BOSS ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_BOSS) as S_FIX_ARRAY_GUILD_BOSS_BOSS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボスマスターデータを取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_AREA GetArrayGuildBossArea()
	{
		// Container read from DataText/DataGuildBossArea and its Local file. It is null, with a
		// log, until GUILD_BOSS_AREA is built.
		S_FIX_ARRAY_GUILD_BOSS_AREA ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_AREA) as S_FIX_ARRAY_GUILD_BOSS_AREA;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボスキラーカードを取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_KILLER_CARD GetArrayGuildBossKillerCard()
	{
		// Container read from DataText/DataGuildBossKillerCard and its Local file. It is null,
		// with a log, while GUILD_BOSS_KILLER_CARD is unbuilt.
		S_FIX_ARRAY_GUILD_BOSS_KILLER_CARD ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_KILLER_CARD) as S_FIX_ARRAY_GUILD_BOSS_KILLER_CARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボス想定船を取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_SHIP GetArrayGuildBossShip()
	{
		// Container read from DataText/DataGuildBossShip and its Local file. It is null, with a
		// log, until GUILD_BOSS_SHIP is built.
		S_FIX_ARRAY_GUILD_BOSS_SHIP ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_SHIP) as S_FIX_ARRAY_GUILD_BOSS_SHIP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドポイント交換所を取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_SHOP GetArrayGuildBossShop()
	{
		// Container read from DataText/DataGuildBossShop and its Local file. It is null, with a
		// log, while GUILD_BOSS_SHOP is unbuilt.
		S_FIX_ARRAY_GUILD_BOSS_SHOP ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_SHOP) as S_FIX_ARRAY_GUILD_BOSS_SHOP;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボス日間ランキング報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_DAILY_RANK_REWARD GetArrayGuildBossDailyRankReward()
	{
		// Container read from DataText/DataGuildBossDailyRankReward and its Local file. It is
		// null, with a log, until GUILD_BOSS_DAILY_RANK_REWARD is built.
		S_FIX_ARRAY_GUILD_BOSS_DAILY_RANK_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_DAILY_RANK_REWARD) as S_FIX_ARRAY_GUILD_BOSS_DAILY_RANK_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボス累計ランキング報酬を取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_TOTAL_RANK_REWARD GetArrayGuildBossTotalRankReward()
	{
		// Container read from DataText/DataGuildBossTotalRankReward and its Local file. It is
		// null, with a log, while GUILD_BOSS_TOTAL_RANK_REWARD is unbuilt.
		S_FIX_ARRAY_GUILD_BOSS_TOTAL_RANK_REWARD ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_TOTAL_RANK_REWARD) as S_FIX_ARRAY_GUILD_BOSS_TOTAL_RANK_REWARD;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボスエリアエフェクト表示情報を取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_AREA_EFFECT GetArrayGuildBossAreaEffect()
	{
		// Container read from DataText/DataGuildBossAreaEffect and its Local file. It is null,
		// with a log, until GUILD_BOSS_AREA_EFFECT is built.
		S_FIX_ARRAY_GUILD_BOSS_AREA_EFFECT ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_AREA_EFFECT) as S_FIX_ARRAY_GUILD_BOSS_AREA_EFFECT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列でギルドボスイベントログインボーナスを取得
	/// </summary>
	public static S_FIX_ARRAY_GUILD_BOSS_LOGIN_BONUS GetArrayGuildBossLoginBonus()
	{
		// Container read from DataText/DataGuildBossLoginBonus and its Local file. It is null,
		// with a log, while GUILD_BOSS_LOGIN_BONUS is unbuilt.
		S_FIX_ARRAY_GUILD_BOSS_LOGIN_BONUS ar_data_out = Inst.GetArrayInternal(E_KIND.GUILD_BOSS_LOGIN_BONUS) as S_FIX_ARRAY_GUILD_BOSS_LOGIN_BONUS;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で料理大征伐CATE料理情報を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_CATE_RECIPE GetArrayEventCateRecipe()
	{
		// Container read from DataText/DataEventCateRecipe and its Local file. It is null, with a
		// log, until EVENT_CATE_RECIPE is built.
		S_FIX_ARRAY_EVENT_CATE_RECIPE ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_CATE_RECIPE) as S_FIX_ARRAY_EVENT_CATE_RECIPE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で料理大征伐CATE料理ヒントを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_CATE_RECIPE_HINT GetArrayEventCateRecipeHint()
	{
		// Container read from DataText/DataEventCateRecipeHint and its Local file. It is null,
		// with a log, while EVENT_CATE_RECIPE_HINT is unbuilt.
		S_FIX_ARRAY_EVENT_CATE_RECIPE_HINT ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_CATE_RECIPE_HINT) as S_FIX_ARRAY_EVENT_CATE_RECIPE_HINT;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で料理大征伐CATE遺跡ベースを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_CATE_DIG_RUIN_BASE GetArrayEventCateDigRuinBase()
	{
		// Container read from DataText/DataEventCateDigRuinBase and its Local file. It is null,
		// with a log, until EVENT_CATE_DIG_RUIN_BASE is built.
		S_FIX_ARRAY_EVENT_CATE_DIG_RUIN_BASE ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_CATE_DIG_RUIN_BASE) as S_FIX_ARRAY_EVENT_CATE_DIG_RUIN_BASE;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で料理大征伐CATE遺跡を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_CATE_DIG_RUIN GetArrayEventCateDigRuin()
	{
		// Container read from DataText/DataEventCateDigRuin and its Local file. It is null, with a
		// log, while EVENT_CATE_DIG_RUIN is unbuilt.
		S_FIX_ARRAY_EVENT_CATE_DIG_RUIN ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_CATE_DIG_RUIN) as S_FIX_ARRAY_EVENT_CATE_DIG_RUIN;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で料理大征伐CATE調理審査を取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_CATE_TRIAL GetArrayEventCateTrial()
	{
		// Container read from DataText/DataEventCateTrial and its Local file. It is null, with a
		// log, until EVENT_CATE_TRIAL is built.
		S_FIX_ARRAY_EVENT_CATE_TRIAL ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_CATE_TRIAL) as S_FIX_ARRAY_EVENT_CATE_TRIAL;
		return ar_data_out;
	}

	/// <summary>
	/// 配列で料理大征伐CATE調理審査カテゴリを取得
	/// </summary>
	public static S_FIX_ARRAY_EVENT_CATE_TRIAL_CATEGORY GetArrayEventCateTrialCategory()
	{
		// The last typed array accessor; its kind is the final real member before FIX_MAX. The
		// data comes from DataText/DataEventCateTrialCategory, and this is null, with a log, until
		// built.
		S_FIX_ARRAY_EVENT_CATE_TRIAL_CATEGORY ar_data_out = Inst.GetArrayInternal(E_KIND.EVENT_CATE_TRIAL_CATEGORY) as S_FIX_ARRAY_EVENT_CATE_TRIAL_CATEGORY;
		return ar_data_out;
	}

	//-----------------------------------------------------
	//◆データ取得 単体
	//-----------------------------------------------------
	/// <summary>
	/// 地名マスターデータを取得
	/// </summary>
	public static S_FIX_AREA FindDataArea(int _id)
	{
		// Returns null with no log while AREA is unbuilt. Once it is built, this is the
		// container's FindByID result for _id, which the as cast turns into null if it is not an
		// S_FIX_AREA.
		S_FIX_AREA s_data_out = Inst.FindDataInternal(E_KIND.AREA, _id) as S_FIX_AREA;
		return s_data_out;
	}

	/// <summary>
	/// 酒場会話マスターデータを取得
	/// </summary>
	public static S_FIX_BAR_TALK FindBarTalk(int _id)
	{
		// The name has no "Data" after Find, unlike its neighbours. It is null until BAR_TALK is
		// built, or when FindByID returns anything but an S_FIX_BAR_TALK.
		S_FIX_BAR_TALK s_data_out = Inst.FindDataInternal(E_KIND.BAR_TALK, _id) as S_FIX_BAR_TALK;
		return s_data_out;
	}

	/// <summary>
	/// 設計図マスターデータを取得
	/// </summary>
	public static S_FIX_BLUE_PRINT FindDataBluePrint(int _id)
	{
		// Null until BLUE_PRINT is built, and null when FindByID returns anything but an
		// S_FIX_BLUE_PRINT.
		S_FIX_BLUE_PRINT s_data_out = Inst.FindDataInternal(E_KIND.BLUE_PRINT, _id) as S_FIX_BLUE_PRINT;
		return s_data_out;
	}

	/// <summary>
	/// スタンプラリーマスターデータを取得
	/// </summary>
	public static S_FIX_BEGINNER_CHALLENGE FindDataBeginnerChallenge(int _id)
	{
		// Null while BEGINNER_CHALLENGE is unbuilt. Otherwise this is FindByID's entry for _id,
		// cast to S_FIX_BEGINNER_CHALLENGE.
		S_FIX_BEGINNER_CHALLENGE s_data_out = Inst.FindDataInternal(E_KIND.BEGINNER_CHALLENGE, _id) as S_FIX_BEGINNER_CHALLENGE;
		return s_data_out;
	}

	/// <summary>
	/// カメラ配置マスターデータを取得
	/// </summary>
	public static S_FIX_CAMERA_LOCATION FindDataCameraLocation(int _id)
	{
		// Null until CAMERA_LOCATION is built, and null when FindByID gives back anything but an
		// S_FIX_CAMERA_LOCATION.
		S_FIX_CAMERA_LOCATION s_data_out = Inst.FindDataInternal(E_KIND.CAMERA_LOCATION, _id) as S_FIX_CAMERA_LOCATION;
		return s_data_out;
	}

	/// <summary>
	/// カードマスターデータを取得
	/// </summary>
	public static S_FIX_CARD FindDataCard(int _id)
	{
		// Null while CARD is unbuilt. Otherwise this is FindByID's entry for _id, or null if that
		// is not an S_FIX_CARD.
		S_FIX_CARD s_data_out = Inst.FindDataInternal(E_KIND.CARD, _id) as S_FIX_CARD;
		return s_data_out;
	}

	/// <summary>
	/// カードバランスマスターデータを取得
	/// </summary>
	public static S_FIX_CARD_BALANCE FindDataCardBalance(int _id)
	{
		// Null until CARD_BALANCE is built, and null when FindByID's result is not an
		// S_FIX_CARD_BALANCE.
		S_FIX_CARD_BALANCE s_data_out = Inst.FindDataInternal(E_KIND.CARD_BALANCE, _id) as S_FIX_CARD_BALANCE;
		return s_data_out;
	}

	/// <summary>
	/// カードグループマスターデータを取得
	/// </summary>
	public static S_FIX_CARD_GROUP FindDataCardGroup(int _id)
	{
		// Null while CARD_GROUP is unbuilt. Otherwise this is FindByID's entry for _id, cast to
		// S_FIX_CARD_GROUP.
		S_FIX_CARD_GROUP s_data_out = Inst.FindDataInternal(E_KIND.CARD_GROUP, _id) as S_FIX_CARD_GROUP;
		return s_data_out;
	}

	/// <summary>
	/// 海図チャートマスターデータを取得
	/// </summary>
	public static S_FIX_CHART FindDataChart(int _id)
	{
		// Null until CHART is built, and null when FindByID's result is not an S_FIX_CHART.
		S_FIX_CHART s_data_out = Inst.FindDataInternal(E_KIND.CHART, _id) as S_FIX_CHART;
		return s_data_out;
	}

	/// <summary>
	/// イベントブリーフィングマスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_BRIEFING FindDataEventBriefing(int _id)
	{
		// Null while EVENT_BRIEFING is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_BRIEFING.
		S_FIX_EVENT_BRIEFING s_data_out = Inst.FindDataInternal(E_KIND.EVENT_BRIEFING, _id) as S_FIX_EVENT_BRIEFING;
		return s_data_out;
	}

	/// <summary>
	/// イベント戦闘ボスマスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_BTL_BOSS FindDataEventBtlBoss(int _id)
	{
		// Null until EVENT_BTL_BOSS is built, and null when FindByID's result is not an
		// S_FIX_EVENT_BTL_BOSS.
		S_FIX_EVENT_BTL_BOSS s_data_out = Inst.FindDataInternal(E_KIND.EVENT_BTL_BOSS, _id) as S_FIX_EVENT_BTL_BOSS;
		return s_data_out;
	}

	/// <summary>
	/// イベント戦闘ポイントマスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_BTL_POINT FindDataEventBtlPoint(int _id)
	{
		// Null while EVENT_BTL_POINT is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_BTL_POINT.
		S_FIX_EVENT_BTL_POINT s_data_out = Inst.FindDataInternal(E_KIND.EVENT_BTL_POINT, _id) as S_FIX_EVENT_BTL_POINT;
		return s_data_out;
	}

	/// <summary>
	/// イベント撃破報酬マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_DEFEAT_REWARD FindDataEventDefeatReward(int _id)
	{
		// Null until EVENT_DEFEAT_REWARD is built, and null when FindByID's result is not an
		// S_FIX_EVENT_DEFEAT_REWARD.
		S_FIX_EVENT_DEFEAT_REWARD s_data_out = Inst.FindDataInternal(E_KIND.EVENT_DEFEAT_REWARD, _id) as S_FIX_EVENT_DEFEAT_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// イベントOFFICER経験値マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_EXP FindDataEventExp(int _id)
	{
		// Null while EVENT_EXP is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_EXP.
		S_FIX_EVENT_EXP s_data_out = Inst.FindDataInternal(E_KIND.EVENT_EXP, _id) as S_FIX_EVENT_EXP;
		return s_data_out;
	}

	/// <summary>
	/// イベントキラーカードマスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_KILLERCARD FindDataEventKillerCard(int _id)
	{
		// The entry class is S_FIX_EVENT_KILLERCARD, without the underscore of the kind. The
		// result is null until EVENT_KILLER_CARD is built.
		S_FIX_EVENT_KILLERCARD s_data_out = Inst.FindDataInternal(E_KIND.EVENT_KILLER_CARD, _id) as S_FIX_EVENT_KILLERCARD;
		return s_data_out;
	}

	/// <summary>
	/// イベントログインボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_LOGINBONUS FindDataEventLoginBonus(int _id)
	{
		// Null while EVENT_LOGINBONUS is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_LOGINBONUS.
		S_FIX_EVENT_LOGINBONUS s_data_out = Inst.FindDataInternal(E_KIND.EVENT_LOGINBONUS, _id) as S_FIX_EVENT_LOGINBONUS;
		return s_data_out;
	}

	/// <summary>
	/// イベントマップ解放開催時情報マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_MAP_OPEN FindDataEventMapOpen(int _id)
	{
		// Null until EVENT_MAP_OPEN is built, and null when FindByID's result is not an
		// S_FIX_EVENT_MAP_OPEN.
		S_FIX_EVENT_MAP_OPEN s_data_out = Inst.FindDataInternal(E_KIND.EVENT_MAP_OPEN, _id) as S_FIX_EVENT_MAP_OPEN;
		return s_data_out;
	}

	/// <summary>
	/// イベントランキング報酬マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_RANKING_REWARD FindDataEventRankingReward(int _id)
	{
		// Null while EVENT_RANKING_REWARD is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_RANKING_REWARD.
		S_FIX_EVENT_RANKING_REWARD s_data_out = Inst.FindDataInternal(E_KIND.EVENT_RANKING_REWARD, _id) as S_FIX_EVENT_RANKING_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// イベントギルドランキング報酬マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_GUILD_RANKING_REWARD FindDataEventGuildRankingReward(int _id)
	{
		// Null until EVENT_GUILD_RANKING_REWARD is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_EVENT_GUILD_RANKING_REWARD s_data_out = Inst.FindDataInternal(E_KIND.EVENT_GUILD_RANKING_REWARD, _id) as S_FIX_EVENT_GUILD_RANKING_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// イベントステップ情報マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_STEP_INFO FindDataEventStepInfo(int _id)
	{
		// Null while EVENT_STEP_INFO is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_STEP_INFO.
		S_FIX_EVENT_STEP_INFO s_data_out = Inst.FindDataInternal(E_KIND.EVENT_STEP_INFO, _id) as S_FIX_EVENT_STEP_INFO;
		return s_data_out;
	}

	/// <summary>
	/// 綴りこみ済み本棚情報マスターデータを取得
	/// </summary>
	public static S_FIX_HISTORY_DETAIL FindDataHistoryDetail(int _id)
	{
		// Null until HISTORY_DETAIL is built, and null when FindByID's result is not an
		// S_FIX_HISTORY_DETAIL.
		S_FIX_HISTORY_DETAIL s_data_out = Inst.FindDataInternal(E_KIND.HISTORY_DETAIL, _id) as S_FIX_HISTORY_DETAIL;
		return s_data_out;
	}

	/// <summary>
	/// 居酒屋マスターデータを取得
	/// </summary>
	public static S_FIX_IDLE FindDataIdle(int _id)
	{
		// Null while IDLE is unbuilt. Otherwise this is FindByID's entry, cast to S_FIX_IDLE.
		S_FIX_IDLE s_data_out = Inst.FindDataInternal(E_KIND.IDLE, _id) as S_FIX_IDLE;
		return s_data_out;
	}

	/// <summary>
	/// 居酒屋報酬マスターデータを取得
	/// </summary>
	public static S_FIX_IDLE_REWARD FindDataIdleReward(int _id)
	{
		// Null until IDLE_REWARD is built, and null when FindByID's result is not an
		// S_FIX_IDLE_REWARD.
		S_FIX_IDLE_REWARD s_data_out = Inst.FindDataInternal(E_KIND.IDLE_REWARD, _id) as S_FIX_IDLE_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// 居酒屋会話マスターデータを取得
	/// </summary>
	public static S_FIX_IDLE_TALK FindDataIdleTak(int _id)
	{
		// The method is spelled FindDataIdleTak but reads IDLE_TALK. The result is null while that
		// kind is unbuilt or when the entry is not an S_FIX_IDLE_TALK.
		S_FIX_IDLE_TALK s_data_out = Inst.FindDataInternal(E_KIND.IDLE_TALK, _id) as S_FIX_IDLE_TALK;
		return s_data_out;
	}

	/// <summary>
	/// アイテムマスターデータを取得
	/// </summary>
	public static S_FIX_ITEM FindDataItem(int _id)
	{
		// Null until ITEM is built. Otherwise this is FindByID's entry for _id, or null if that is
		// not an S_FIX_ITEM.
		S_FIX_ITEM s_data_out = Inst.FindDataInternal(E_KIND.ITEM, _id) as S_FIX_ITEM;
		return s_data_out;
	}

	/// <summary>
	/// ジュエルショップアイテムマスターデータを取得
	/// </summary>
	public static S_FIX_ITEM_SHOP_ITEM FindDataItemShopItem(int _id)
	{
		// Null while ITEM_SHOP_ITEM is unbuilt, and null when FindByID's result is not an
		// S_FIX_ITEM_SHOP_ITEM.
		S_FIX_ITEM_SHOP_ITEM s_data_out = Inst.FindDataInternal(E_KIND.ITEM_SHOP_ITEM, _id) as S_FIX_ITEM_SHOP_ITEM;
		return s_data_out;
	}

	/// <summary>
	/// ジュエルショップマスターデータを取得
	/// </summary>
	public static S_FIX_ITEM_SHOP_JEWEL FindDataItemShopJewel(int _id)
	{
		// Null until ITEM_SHOP_JEWEL is built. Otherwise this is FindByID's entry, cast to
		// S_FIX_ITEM_SHOP_JEWEL.
		S_FIX_ITEM_SHOP_JEWEL s_data_out = Inst.FindDataInternal(E_KIND.ITEM_SHOP_JEWEL, _id) as S_FIX_ITEM_SHOP_JEWEL;
		return s_data_out;
	}

	/// <summary>
	/// ジュエルボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_JEWEL_BONUS FindDataJewelBonus(int _id)
	{
		// Null while JEWEL_BONUS is unbuilt, and null when FindByID's result is not an
		// S_FIX_JEWEL_BONUS.
		S_FIX_JEWEL_BONUS s_data_out = Inst.FindDataInternal(E_KIND.JEWEL_BONUS, _id) as S_FIX_JEWEL_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// メッセージマスターデータを取得
	/// </summary>
	public static S_FIX_MESSAGE FindDataMessage(string strIdentify)
	{
		// The message table is keyed by its identifier string rather than an integer id.
		S_FIX_MESSAGE s_data_out = Inst.FindDataInternalIdentify(E_KIND.MESSAGE, strIdentify) as S_FIX_MESSAGE;
		// Null also while MESSAGE is unbuilt, and GetMes relies on that null to reach its fallback
		// path.
		return s_data_out;
	}

	/// <summary>
	/// 国マスターデータを取得
	/// </summary>
	public static S_FIX_NATION FindDataNation(int _id)
	{
		// Null until NATION is built. Otherwise this is FindByID's entry, cast to S_FIX_NATION.
		S_FIX_NATION s_data_out = Inst.FindDataInternal(E_KIND.NATION, _id) as S_FIX_NATION;
		return s_data_out;
	}

	/// <summary>
	/// 船団NPCマスターデータを取得
	/// </summary>
	public static S_FIX_NPC FindDataNPC(int _id)
	{
		// Null while NPC is unbuilt, and null when FindByID's result is not an S_FIX_NPC.
		S_FIX_NPC s_data_out = Inst.FindDataInternal(E_KIND.NPC, _id) as S_FIX_NPC;
		return s_data_out;
	}

	/// <summary>
	/// NPC船団編成マスターデータを取得
	/// </summary>
	public static S_FIX_NPC_DECK FindDataNPCDeck(int _id)
	{
		// Null until NPC_DECK is built. Otherwise this is FindByID's entry, cast to
		// S_FIX_NPC_DECK.
		S_FIX_NPC_DECK s_data_out = Inst.FindDataInternal(E_KIND.NPC_DECK, _id) as S_FIX_NPC_DECK;
		return s_data_out;
	}

	/// <summary>
	/// NPC船団編成NPCOFFICER配置マスターデータを取得
	/// </summary>
	public static S_FIX_NPC_OFFICER FindDataNPCOfficer(int _id)
	{
		// Null while NPC_OFFICER is unbuilt, and null when FindByID's result is not an
		// S_FIX_NPC_OFFICER.
		S_FIX_NPC_OFFICER s_data_out = Inst.FindDataInternal(E_KIND.NPC_OFFICER, _id) as S_FIX_NPC_OFFICER;
		return s_data_out;
	}

	/// <summary>
	/// NPC船団編成NPCSHIP配置マスターデータを取得
	/// </summary>
	public static S_FIX_NPC_SHIP FindDataNPCShip(int _id)
	{
		// Null until NPC_SHIP is built. Otherwise this is FindByID's entry, cast to
		// S_FIX_NPC_SHIP.
		S_FIX_NPC_SHIP s_data_out = Inst.FindDataInternal(E_KIND.NPC_SHIP, _id) as S_FIX_NPC_SHIP;
		return s_data_out;
	}

	/// <summary>
	/// OFFICERマスターデータを取得
	/// </summary>
	public static S_FIX_OFFICER FindDataOfficer(int _id)
	{
		// Null while OFFICER is unbuilt, and null when FindByID's result is not an S_FIX_OFFICER.
		S_FIX_OFFICER s_data_out = Inst.FindDataInternal(E_KIND.OFFICER, _id) as S_FIX_OFFICER;
		return s_data_out;
	}

	/// <summary>
	/// OFFICERブレイクマスターデータを取得
	/// </summary>
	public static S_FIX_OFFICER_BREAK FindDataOfficerBreak(int _id)
	{
		// Null until OFFICER_BREAK is built. Otherwise this is FindByID's entry, cast to
		// S_FIX_OFFICER_BREAK.
		S_FIX_OFFICER_BREAK s_data_out = Inst.FindDataInternal(E_KIND.OFFICER_BREAK, _id) as S_FIX_OFFICER_BREAK;
		return s_data_out;
	}

	/// <summary>
	/// OFFICER解任マスターデータを取得
	/// </summary>
	public static S_FIX_OFFICER_RELEASE FindDataOfficerRealese(int _id)
	{
		// The method is spelled FindDataOfficerRealese and reads OFFICER_RELEASE. The result is
		// null while that kind is unbuilt.
		S_FIX_OFFICER_RELEASE s_data_out = Inst.FindDataInternal(E_KIND.OFFICER_RELEASE, _id) as S_FIX_OFFICER_RELEASE;
		return s_data_out;
	}

	/// <summary>
	/// OFFICERコレクションマスターデータを取得
	/// </summary>
	public static S_FIX_OFFICER_COLLECTION FindDataOfficerCollection(int _id)
	{
		// Null until OFFICER_COLLECTION is built, and null when FindByID's result is not an
		// S_FIX_OFFICER_COLLECTION.
		S_FIX_OFFICER_COLLECTION s_data_out = Inst.FindDataInternal(E_KIND.OFFICER_COLLECTION, _id) as S_FIX_OFFICER_COLLECTION;
		return s_data_out;
	}

	/// <summary>
	/// OFFICERコレクションエフェクトマスターデータを取得
	/// </summary>
	public static S_FIX_OFFICER_COLLECTION_EFFECT FindDataOfficerCollectionEffect(int _id)
	{
		// Null while OFFICER_COLLECTION_EFFECT is unbuilt. Otherwise this is FindByID's entry,
		// cast to that entry class.
		S_FIX_OFFICER_COLLECTION_EFFECT s_data_out = Inst.FindDataInternal(E_KIND.OFFICER_COLLECTION_EFFECT, _id) as S_FIX_OFFICER_COLLECTION_EFFECT;
		return s_data_out;
	}

	/// <summary>
	/// 称号情報マスターデータを取得
	/// </summary>
	public static S_FIX_PEERAGE FindDataPeerage(int _id)
	{
		// Null until PEERAGE is built, and null when FindByID's result is not an S_FIX_PEERAGE.
		S_FIX_PEERAGE s_data_out = Inst.FindDataInternal(E_KIND.PEERAGE, _id) as S_FIX_PEERAGE;
		return s_data_out;
	}

	/// <summary>
	/// レベルアップテーブルデータを取得
	/// </summary>
	public static S_FIX_LV_UP_TABLE FindDataLvUpTable(int _id)
	{
		// Null while LV_UP_TABLE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_LV_UP_TABLE.
		S_FIX_LV_UP_TABLE s_data_out = Inst.FindDataInternal(E_KIND.LV_UP_TABLE, _id) as S_FIX_LV_UP_TABLE;
		return s_data_out;
	}

	/// <summary>
	/// プレイヤー称号情報マスターデータを取得
	/// </summary>
	public static S_FIX_PLAYER_PEERAGE FindDataPlayerPeerage(int _id)
	{
		// Null until PLAYER_PEERAGE is built, and null when FindByID's result is not an
		// S_FIX_PLAYER_PEERAGE.
		S_FIX_PLAYER_PEERAGE s_data_out = Inst.FindDataInternal(E_KIND.PLAYER_PEERAGE, _id) as S_FIX_PLAYER_PEERAGE;
		return s_data_out;
	}

	/// <summary>
	/// 海図地点ベースデータを取得
	/// </summary>
	public static S_FIX_POINT_BASE FindDataPointBase(int _id)
	{
		// Null while POINT_BASE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_POINT_BASE.
		S_FIX_POINT_BASE s_data_out = Inst.FindDataInternal(E_KIND.POINT_BASE, _id) as S_FIX_POINT_BASE;
		return s_data_out;
	}

	/// <summary>
	/// 海図地点マスターデータを取得
	/// </summary>
	public static S_FIX_POINT FindDataPoint(int _id)
	{
		// Null until POINT is built, and null when FindByID's result is not an S_FIX_POINT.
		S_FIX_POINT s_data_out = Inst.FindDataInternal(E_KIND.POINT, _id) as S_FIX_POINT;
		return s_data_out;
	}
	
	/// <summary>
	/// 遺跡ベースデータを取得
	/// </summary>
	public static S_FIX_RUIN_BASE FindDataRuinBase(int _id)
	{
		// Null while RUIN_BASE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_RUIN_BASE.
		S_FIX_RUIN_BASE s_data_out = Inst.FindDataInternal(E_KIND.RUIN_BASE, _id) as S_FIX_RUIN_BASE;
		return s_data_out;
	}

	/// <summary>
	/// 遺跡地マスターデータを取得
	/// </summary>
	public static S_FIX_RUIN FindDataRuin(int _id)
	{
		// Null until RUIN is built, and null when FindByID's result is not an S_FIX_RUIN.
		S_FIX_RUIN s_data_out = Inst.FindDataInternal(E_KIND.RUIN, _id) as S_FIX_RUIN;
		return s_data_out;
	}

	/// <summary>
	/// 遺跡地図マスターデータを取得
	/// </summary>
	public static S_FIX_RUIN_MAP FindDataRuinMap(int _id)
	{
		// Null while RUIN_MAP is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_RUIN_MAP.
		S_FIX_RUIN_MAP s_data_out = Inst.FindDataInternal(E_KIND.RUIN_MAP, _id) as S_FIX_RUIN_MAP;
		return s_data_out;
	}

	/// <summary>
	/// クエストマスターデータを取得
	/// </summary>
	public static S_FIX_QUEST FindDataQuest(int _id)
	{
		// Null until QUEST is built, and null when FindByID's result is not an S_FIX_QUEST.
		S_FIX_QUEST s_data_out = Inst.FindDataInternal(E_KIND.QUEST, _id) as S_FIX_QUEST;
		return s_data_out;
	}

	/// <summary>
	/// クエスト管理マスターデータを取得
	/// </summary>
	public static S_FIX_QUEST_MANAGE FindDataQuestManage(int _id)
	{
		// Null while QUEST_MANAGE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_QUEST_MANAGE.
		S_FIX_QUEST_MANAGE s_data_out = Inst.FindDataInternal(E_KIND.QUEST_MANAGE, _id) as S_FIX_QUEST_MANAGE;
		return s_data_out;
	}

	/// <summary>
	/// チュートリアル管理マスターデータを取得
	/// </summary>
	public static S_FIX_TUT_MANAGE FindDataTutManage(int _id)
	{
		// Null until TUT_MANAGE is built, and null when FindByID's result is not an
		// S_FIX_TUT_MANAGE.
		S_FIX_TUT_MANAGE s_data_out = Inst.FindDataInternal(E_KIND.TUT_MANAGE, _id) as S_FIX_TUT_MANAGE;
		return s_data_out;
	}

	/// <summary>
	/// 海域マスターデータを取得
	/// </summary>
	public static S_FIX_SEA FindDataSea(int _id)
	{
		// Null while SEA is unbuilt. Otherwise this is FindByID's entry, cast to S_FIX_SEA.
		S_FIX_SEA s_data_out = Inst.FindDataInternal(E_KIND.SEA, _id) as S_FIX_SEA;
		return s_data_out;
	}

	/// <summary>
	/// 海域解放条件マスターデータを取得
	/// </summary>
	public static S_FIX_SEA_RELEASE FindDataSeaRelease(int _id)
	{
		// Null until SEA_RELEASE is built, and null when FindByID's result is not an
		// S_FIX_SEA_RELEASE.
		S_FIX_SEA_RELEASE s_data_out = Inst.FindDataInternal(E_KIND.SEA_RELEASE, _id) as S_FIX_SEA_RELEASE;
		return s_data_out;
	}
	
	/// <summary>
	/// シナリオマスターデータを取得
	/// </summary>
	public static S_FIX_SCENARIO FindDataScenario(int _id)
	{
		// Null while SCENARIO is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SCENARIO.
		S_FIX_SCENARIO s_data_out = Inst.FindDataInternal(E_KIND.SCENARIO, _id) as S_FIX_SCENARIO;
		return s_data_out;
	}

	/// <summary>
	/// シナリオ名マスターデータを取得
	/// </summary>
	public static S_FIX_SCENARIONAME FindDataScenarioName(int _id)
	{
		// Null until SCENARIONAME is built, and null when FindByID's result is not an
		// S_FIX_SCENARIONAME.
		S_FIX_SCENARIONAME s_data_out = Inst.FindDataInternal(E_KIND.SCENARIONAME, _id) as S_FIX_SCENARIONAME;
		return s_data_out;
	}

	/// <summary>
	/// シナリオ章マスターデータを取得
	/// </summary>
	public static S_FIX_SCENARIO_CHAPTER FindDataScenarioChapter(int _id)
	{
		// Null while SCENARIO_CHAPTER is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SCENARIO_CHAPTER.
		S_FIX_SCENARIO_CHAPTER s_data_out = Inst.FindDataInternal(E_KIND.SCENARIO_CHAPTER, _id) as S_FIX_SCENARIO_CHAPTER;
		return s_data_out;
	}

	/// <summary>
	/// シナリオ用ヘッダーマスターデータを取得
	/// </summary>
	public static S_FIX_SCENARIO_HEADER FindDataScenarioHeader(int _id)
	{
		// Null until SCENARIO_HEADER is built, and null when FindByID's result is not an
		// S_FIX_SCENARIO_HEADER.
		S_FIX_SCENARIO_HEADER s_data_out = Inst.FindDataInternal(E_KIND.SCENARIO_HEADER, _id) as S_FIX_SCENARIO_HEADER;
		return s_data_out;
	}

	/// <summary>
	/// SHIPベースマスターデータを取得
	/// </summary>
	public static S_FIX_SHIP_BASE FindDataShipBase(int _id)
	{
		// Null while SHIP_BASE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SHIP_BASE.
		S_FIX_SHIP_BASE s_data_out = Inst.FindDataInternal(E_KIND.SHIP_BASE, _id) as S_FIX_SHIP_BASE;
		return s_data_out;
	}

	/// <summary>
	/// SHIPパーツマスターデータを取得
	/// </summary>
	public static S_FIX_SHIP_PARTS FindDataShipParts(int _id)
	{
		// Null until SHIP_PARTS is built, and null when FindByID's result is not an
		// S_FIX_SHIP_PARTS.
		S_FIX_SHIP_PARTS s_data_out = Inst.FindDataInternal(E_KIND.SHIP_PARTS, _id) as S_FIX_SHIP_PARTS;
		return s_data_out;
	}

	/// <summary>
	/// SHIPパーツカラーマスターデータを取得
	/// </summary>
	public static S_FIX_SHIP_PARTS_COLOR FindDataShipPartsColor(int _id)
	{
		// Null while SHIP_PARTS_COLOR is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SHIP_PARTS_COLOR.
		S_FIX_SHIP_PARTS_COLOR s_data_out = Inst.FindDataInternal(E_KIND.SHIP_PARTS_COLOR, _id) as S_FIX_SHIP_PARTS_COLOR;
		return s_data_out;
	}

	/// <summary>
	/// SHIP色マスターデータを取得
	/// </summary>
	public static S_FIX_SHIP_COLOR FindDataShipColor(int _id)
	{
		// Null until SHIP_COLOR is built, and null when FindByID's result is not an
		// S_FIX_SHIP_COLOR.
		S_FIX_SHIP_COLOR s_data_out = Inst.FindDataInternal(E_KIND.SHIP_COLOR, _id) as S_FIX_SHIP_COLOR;
		return s_data_out;
	}

	/// <summary>
	/// SKILLマスターデータを取得
	/// </summary>
	public static S_FIX_SKILL FindDataSkill(int _id)
	{
		// Null while SKILL is unbuilt. Otherwise this is FindByID's entry, cast to S_FIX_SKILL.
		S_FIX_SKILL s_data_out = Inst.FindDataInternal(E_KIND.SKILL, _id) as S_FIX_SKILL;
		return s_data_out;
	}

	/// <summary>
	/// SKILL使用エフェクトマスターデータを取得
	/// </summary>
	public static S_FIX_SKILL_EFFECT FindDataSkillEffect(int _id)
	{
		// Null until SKILL_EFFECT is built, and null when FindByID's result is not an
		// S_FIX_SKILL_EFFECT.
		S_FIX_SKILL_EFFECT s_data_out = Inst.FindDataInternal(E_KIND.SKILL_EFFECT, _id) as S_FIX_SKILL_EFFECT;
		return s_data_out;
	}

	/// <summary>
	/// 交易品マスターデータを取得
	/// </summary>
	public static S_FIX_TRADE_GOODS FindDataTradeGoods(int _id)
	{
		// Null while TRADE_GOODS is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_TRADE_GOODS.
		S_FIX_TRADE_GOODS s_data_out = Inst.FindDataInternal(E_KIND.TRADE_GOODS, _id) as S_FIX_TRADE_GOODS;
		return s_data_out;
	}

	/// <summary>
	/// 都市交易品価格マスターデータを取得
	/// </summary>
	public static S_FIX_TRADE_GOODS_AREA_PRICE FindDataTradeGoodsAreaPrice(int _id)
	{
		// Null until TRADE_GOODS_AREA_PRICE is built, and null when FindByID's result is not that
		// entry class.
		S_FIX_TRADE_GOODS_AREA_PRICE s_data_out = Inst.FindDataInternal(E_KIND.TRADE_GOODS_AREA_PRICE, _id) as S_FIX_TRADE_GOODS_AREA_PRICE;
		return s_data_out;
	}

	/// <summary>
	/// 都市交易品売却価格マスターデータを取得
	/// </summary>
	public static S_FIX_TRADE_GOODS_AREA_SELL FindDataTradeGoodsAreaSell(int _id)
	{
		// Null while TRADE_GOODS_AREA_SELL is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_TRADE_GOODS_AREA_SELL.
		S_FIX_TRADE_GOODS_AREA_SELL s_data_out = Inst.FindDataInternal(E_KIND.TRADE_GOODS_AREA_SELL, _id) as S_FIX_TRADE_GOODS_AREA_SELL;
		return s_data_out;
	}

	/// <summary>
	/// 都市交易品特色マスターデータを取得
	/// </summary>
	public static S_FIX_TRADE_GOODS_AREA_FEATURE FindDataTradeGoodsAreaFeature(int _id)
	{
		// Null until TRADE_GOODS_AREA_FEATURE is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_TRADE_GOODS_AREA_FEATURE s_data_out = Inst.FindDataInternal(E_KIND.TRADE_GOODS_AREA_FEATURE, _id) as S_FIX_TRADE_GOODS_AREA_FEATURE;
		return s_data_out;
	}

	/// <summary>
	/// 日誌本棚決定テーブルを取得
	/// </summary>
	public static S_FIX_LOGBOOK FindDataLogBook(int _id)
	{
		// Null while LOGBOOK is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_LOGBOOK.
		S_FIX_LOGBOOK s_data_out = Inst.FindDataInternal(E_KIND.LOGBOOK, _id) as S_FIX_LOGBOOK;
		return s_data_out;
	}

	/// <summary>
	/// 日誌本棚選択肢マスターデータを取得
	/// </summary>
	public static S_FIX_LOGBOOK_CHOICE FindDataLogBookChoice(int _id)
	{
		// Null until LOGBOOK_CHOICE is built, and null when FindByID's result is not an
		// S_FIX_LOGBOOK_CHOICE.
		S_FIX_LOGBOOK_CHOICE s_data_out = Inst.FindDataInternal(E_KIND.LOGBOOK_CHOICE, _id) as S_FIX_LOGBOOK_CHOICE;
		return s_data_out;
	}

	/// <summary>
	/// ログインボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_LOGIN_BONUS FindDataLoginBonus(int _id)
	{
		// Null while LOGIN_BONUS is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_LOGIN_BONUS.
		S_FIX_LOGIN_BONUS s_data_out = Inst.FindDataInternal(E_KIND.LOGIN_BONUS, _id) as S_FIX_LOGIN_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// 偵察管理マスターデータを取得
	/// </summary>
	public static S_FIX_SCOUT_MANAGE FindDataScoutManage(int _id)
	{
		// Null until SCOUT_MANAGE is built, and null when FindByID's result is not an
		// S_FIX_SCOUT_MANAGE.
		S_FIX_SCOUT_MANAGE s_data_out = Inst.FindDataInternal(E_KIND.SCOUT_MANAGE, _id) as S_FIX_SCOUT_MANAGE;
		return s_data_out;
	}

	/// <summary>
	/// 偵察抽選テーブルマスターデータを取得
	/// </summary>
	public static S_FIX_SCOUT_PROBABILITY FindDataScoutProbability(int _id)
	{
		// Null while SCOUT_PROBABILITY is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SCOUT_PROBABILITY.
		S_FIX_SCOUT_PROBABILITY s_data_out = Inst.FindDataInternal(E_KIND.SCOUT_PROBABILITY, _id) as S_FIX_SCOUT_PROBABILITY;
		return s_data_out;
	}

	/// <summary>
	/// 偵察時発見データデータを取得
	/// </summary>
	public static S_FIX_SCOUT_SPECIAL FindDataScoutSpecial(int _id)
	{
		// Null until SCOUT_SPECIAL is built, and null when FindByID's result is not an
		// S_FIX_SCOUT_SPECIAL.
		S_FIX_SCOUT_SPECIAL s_data_out = Inst.FindDataInternal(E_KIND.SCOUT_SPECIAL, _id) as S_FIX_SCOUT_SPECIAL;
		return s_data_out;
	}

	/// <summary>
	/// 拾得管理マスターデータを取得
	/// </summary>
	public static S_FIX_LOT_MANAGE FindDataLotManage(int _id)
	{
		// Null while LOT_MANAGE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_LOT_MANAGE.
		S_FIX_LOT_MANAGE s_data_out = Inst.FindDataInternal(E_KIND.LOT_MANAGE, _id) as S_FIX_LOT_MANAGE;
		return s_data_out;
	}

	/// <summary>
	/// 拾得抽選テーブルマスターデータを取得
	/// </summary>
	public static S_FIX_LOT_PROBABILITY FindDataLotProbability(int _id)
	{
		// Null until LOT_PROBABILITY is built, and null when FindByID's result is not an
		// S_FIX_LOT_PROBABILITY.
		S_FIX_LOT_PROBABILITY s_data_out = Inst.FindDataInternal(E_KIND.LOT_PROBABILITY, _id) as S_FIX_LOT_PROBABILITY;
		return s_data_out;
	}

	/// <summary>
	/// 拾得物レア度マスターデータを取得
	/// </summary>
	public static S_FIX_LOT_RARITY FindDataLotRarity(int _id)
	{
		// Null while LOT_RARITY is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_LOT_RARITY.
		S_FIX_LOT_RARITY s_data_out = Inst.FindDataInternal(E_KIND.LOT_RARITY, _id) as S_FIX_LOT_RARITY;
		return s_data_out;
	}

	/// <summary>
	/// 発見対象マスターデータを取得
	/// </summary>
	public static S_FIX_DISCOVERY FindDataDiscovery(int _id)
	{
		// Null until DISCOVERY is built, and null when FindByID's result is not an
		// S_FIX_DISCOVERY.
		S_FIX_DISCOVERY s_data_out = Inst.FindDataInternal(E_KIND.DISCOVERY, _id) as S_FIX_DISCOVERY;
		return s_data_out;
	}

	/// <summary>
	/// 挑戦戦闘危険度マスターデータを取得
	/// </summary>
	public static S_FIX_CHALLENGE_BTLDANGER FindDataChallengeBtlDanger(int _id)
	{
		// Null while CHALLENGE_BTL_DANGER is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_CHALLENGE_BTLDANGER.
		S_FIX_CHALLENGE_BTLDANGER s_data_out = Inst.FindDataInternal(E_KIND.CHALLENGE_BTL_DANGER, _id) as S_FIX_CHALLENGE_BTLDANGER;
		return s_data_out;
	}

	/// <summary>
	/// 挑戦戦闘確率情報マスターデータを取得
	/// </summary>
	public static S_FIX_CHALLENGE_BTLPROB FindDataChallengeBtlProb(int _id)
	{
		// Null until CHALLENGE_BTL_PROB is built, and null when FindByID's result is not an
		// S_FIX_CHALLENGE_BTLPROB.
		S_FIX_CHALLENGE_BTLPROB s_data_out = Inst.FindDataInternal(E_KIND.CHALLENGE_BTL_PROB, _id) as S_FIX_CHALLENGE_BTLPROB;
		return s_data_out;
	}

	/// <summary>
	/// 日誌食堂マスターデータを取得
	/// </summary>
	public static S_FIX_FOOD FindDataFood(int _id)
	{
		// Null while FOOD is unbuilt. Otherwise this is FindByID's entry, cast to S_FIX_FOOD.
		S_FIX_FOOD s_data_out = Inst.FindDataInternal(E_KIND.FOOD, _id) as S_FIX_FOOD;
		return s_data_out;
	}

	/// <summary>
	/// 日誌食堂選択肢テーブルを取得
	/// </summary>
	public static S_FIX_FOOD_CHOICE FindDataFoodChoice(int _id)
	{
		// Null until FOOD_CHOICE is built, and null when FindByID's result is not an
		// S_FIX_FOOD_CHOICE.
		S_FIX_FOOD_CHOICE s_data_out = Inst.FindDataInternal(E_KIND.FOOD_CHOICE, _id) as S_FIX_FOOD_CHOICE;
		return s_data_out;
	}

	/// <summary>
	/// 図鑑ボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_ALBUM_BONUS FindDataAlbumBonus(int _id)
	{
		// Null while ALBUM_BONUS is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_ALBUM_BONUS.
		S_FIX_ALBUM_BONUS s_data_out = Inst.FindDataInternal(E_KIND.ALBUM_BONUS, _id) as S_FIX_ALBUM_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// 周遊タイトルマスターデータを取得
	/// </summary>
	public static S_FIX_EXCURSION_TITLE FindDataExcursionTitle(int _id)
	{
		// Null until EXCURSION_TITLE is built, and null when FindByID's result is not an
		// S_FIX_EXCURSION_TITLE.
		S_FIX_EXCURSION_TITLE s_data_out = Inst.FindDataInternal(E_KIND.EXCURSION_TITLE, _id) as S_FIX_EXCURSION_TITLE;
		return s_data_out;
	}

	/// <summary>
	/// 周遊問題マスターデータを取得
	/// </summary>
	public static S_FIX_EXCURSION_SUBJECT FindDataExcursionSubject(int _id)
	{
		// Null while EXCURSION_SUBJECT is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EXCURSION_SUBJECT.
		S_FIX_EXCURSION_SUBJECT s_data_out = Inst.FindDataInternal(E_KIND.EXCURSION_SUBJECT, _id) as S_FIX_EXCURSION_SUBJECT;
		return s_data_out;
	}

	/// <summary>
	/// 周遊報酬マスターデータを取得
	/// </summary>
	public static S_FIX_EXCURSION_REWARD FindDataExcursionReward(int _id)
	{
		// Null until EXCURSION_REWARD is built, and null when FindByID's result is not an
		// S_FIX_EXCURSION_REWARD.
		S_FIX_EXCURSION_REWARD s_data_out = Inst.FindDataInternal(E_KIND.EXCURSION_REWARD, _id) as S_FIX_EXCURSION_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// アイテムパック（小）
	/// </summary>
	public static S_FIX_ITEM_PACK FindDataItemPack(int _id)
	{
		// Reads ITEM_PACK_S, and the entry class is S_FIX_ITEM_PACK. The result is null while that
		// kind is unbuilt.
		S_FIX_ITEM_PACK s_data_out = Inst.FindDataInternal(E_KIND.ITEM_PACK_S, _id) as S_FIX_ITEM_PACK;
		return s_data_out;
	}

	/// <summary>
	/// ファンマスコア報酬マスターデータを取得
	/// </summary>
	public static S_FIX_MATCH_SCORE_REWARD FindDataMatchScoreReward(int _id)
	{
		// Null until MATCH_SCORE_REWARD is built, and null when FindByID's result is not an
		// S_FIX_MATCH_SCORE_REWARD.
		S_FIX_MATCH_SCORE_REWARD s_data_out = Inst.FindDataInternal(E_KIND.MATCH_SCORE_REWARD, _id) as S_FIX_MATCH_SCORE_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// ファンマランキング報酬マスターデータを取得
	/// </summary>
	public static S_FIX_MATCH_RANKING_REWARD FindDataMatchRankingReward(int _id)
	{
		// Null while MATCH_RANKING_REWARD is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_MATCH_RANKING_REWARD.
		S_FIX_MATCH_RANKING_REWARD s_data_out = Inst.FindDataInternal(E_KIND.MATCH_RANKING_REWARD, _id) as S_FIX_MATCH_RANKING_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// 街の豆知識マスターデータを取得
	/// </summary>
	public static S_FIX_ANECDOTE FindDataAnecdote(int _id)
	{
		// Null until ANECDOTE is built, and null when FindByID's result is not an S_FIX_ANECDOTE.
		S_FIX_ANECDOTE s_data_out = Inst.FindDataInternal(E_KIND.ANECDOTE, _id) as S_FIX_ANECDOTE;
		return s_data_out;
	}

	/// <summary>
	/// ギルドレベルアップ情報マスターデータを取得
	/// </summary>
	public static S_FIX_GUILD_LV_UP FindDataGuildLvUp(int _id)
	{
		// Null while GUILD_LV_UP is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_GUILD_LV_UP.
		S_FIX_GUILD_LV_UP s_data_out = Inst.FindDataInternal(E_KIND.GUILD_LV_UP, _id) as S_FIX_GUILD_LV_UP;
		return s_data_out;
	}

	/// <summary>
	/// デイリーイベントマップ報酬マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_DAILY_REWARD FindDataEventDailyReward(int _id)
	{
		// Null until EVENT_DAILY_REWARD is built, and null when FindByID's result is not an
		// S_FIX_EVENT_DAILY_REWARD.
		S_FIX_EVENT_DAILY_REWARD s_data_out = Inst.FindDataInternal(E_KIND.EVENT_DAILY_REWARD, _id) as S_FIX_EVENT_DAILY_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// 嵐鎮め報酬マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_RAID_BOSS_REWARD FindDataEventRaidBossReward(int _id)
	{
		// Null while EVENT_RAID_BOSS_REWARD is unbuilt. Otherwise this is FindByID's entry, cast
		// to that entry class.
		S_FIX_EVENT_RAID_BOSS_REWARD s_data_out = Inst.FindDataInternal(E_KIND.EVENT_RAID_BOSS_REWARD, _id) as S_FIX_EVENT_RAID_BOSS_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// 星霜の賢き宝箱管理マスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_BOX_ASTRAL_MANAGE FindDataEventBoxAstralManage(int _id)
	{
		// Null until EVENT_BOX_ASTRAL_MANAGE is built, and null when FindByID's result is not that
		// entry class.
		S_FIX_EVENT_BOX_ASTRAL_MANAGE s_data_out = Inst.FindDataInternal(E_KIND.EVENT_BOX_ASTRAL_MANAGE, _id) as S_FIX_EVENT_BOX_ASTRAL_MANAGE;
		return s_data_out;
	}

	/// <summary>
	/// 星霜の賢き宝箱詳細データを取得
	/// </summary>
	public static S_FIX_EVENT_BOX_DETAIL_DATA FindDataEventBoxDetailData(int _id)
	{
		// Null while EVENT_BOX_DETAIL_DATA is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_BOX_DETAIL_DATA.
		S_FIX_EVENT_BOX_DETAIL_DATA s_data_out = Inst.FindDataInternal(E_KIND.EVENT_BOX_DETAIL_DATA, _id) as S_FIX_EVENT_BOX_DETAIL_DATA;
		return s_data_out;
	}

	/// <summary>
	/// 星霜の賢き宝箱ドロップアイテムマスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_BOX_DROP_ITEM FindDataEventBoxDropItem(int _id)
	{
		// Null until EVENT_BOX_DROP_ITEM is built, and null when FindByID's result is not an
		// S_FIX_EVENT_BOX_DROP_ITEM.
		S_FIX_EVENT_BOX_DROP_ITEM s_data_out = Inst.FindDataInternal(E_KIND.EVENT_BOX_DROP_ITEM, _id) as S_FIX_EVENT_BOX_DROP_ITEM;
		return s_data_out;
	}

	/// <summary>
	/// 星霜の賢き宝箱トータルボーナスマスターデータを取得
	/// </summary>
	public static S_FIX_EVENT_BOX_TOTAL_BONUS_DATA FindDataEventBoxTotalBonus(int _id)
	{
		// Reads EVENT_BOX_TOTAL_BONUS, whose entry class has the extra _DATA suffix. The result is
		// null while the kind is unbuilt.
		S_FIX_EVENT_BOX_TOTAL_BONUS_DATA s_data_out = Inst.FindDataInternal(E_KIND.EVENT_BOX_TOTAL_BONUS, _id) as S_FIX_EVENT_BOX_TOTAL_BONUS_DATA;
		return s_data_out;
	}

	/// <summary>
	/// 連続出力管理マスターデータを取得
	/// </summary>
	public static S_FIX_SERIAL_OUTPUT FindDataSerialOutput(int _id)
	{
		// Null until SERIAL_OUTPUT is built, and null when FindByID's result is not an
		// S_FIX_SERIAL_OUTPUT.
		S_FIX_SERIAL_OUTPUT s_data_out = Inst.FindDataInternal(E_KIND.SERIAL_OUTPUT, _id) as S_FIX_SERIAL_OUTPUT;
		return s_data_out;
	}

	/// <summary>
	/// 偵察管理グループマスターデータを取得
	/// </summary>
	public static S_FIX_SCOUT_MANAGE_GROUP FindDataScoutManageGroup(int _id)
	{
		// Null while SCOUT_MANAGE_GROUP is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SCOUT_MANAGE_GROUP.
		S_FIX_SCOUT_MANAGE_GROUP s_data_out = Inst.FindDataInternal(E_KIND.SCOUT_MANAGE_GROUP, _id) as S_FIX_SCOUT_MANAGE_GROUP;
		return s_data_out;
	}

	/// <summary>
	/// 拾得管理グループマスターデータを取得
	/// </summary>
	public static S_FIX_LOT_MANAGE_GROUP FindDataLotManageGroup(int _id)
	{
		// Null until LOT_MANAGE_GROUP is built, and null when FindByID's result is not an
		// S_FIX_LOT_MANAGE_GROUP.
		S_FIX_LOT_MANAGE_GROUP s_data_out = Inst.FindDataInternal(E_KIND.LOT_MANAGE_GROUP, _id) as S_FIX_LOT_MANAGE_GROUP;
		return s_data_out;
	}

	/// <summary>
	/// 探検お宝を取得
	/// </summary>
	public static S_FIX_EVENT_DIG_TREASURE FindDataEventDigTreasure(int _id)
	{
		// Null while EVENT_DIG_TREASURE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_DIG_TREASURE.
		S_FIX_EVENT_DIG_TREASURE s_data_out = Inst.FindDataInternal(E_KIND.EVENT_DIG_TREASURE, _id) as S_FIX_EVENT_DIG_TREASURE;
		return s_data_out;
	}

	/// <summary>
	/// 探検色を取得
	/// </summary>
	public static S_FIX_EVENT_DIG_COLOR FindDataEventDigColor(int _id)
	{
		// Null until EVENT_DIG_COLOR is built, and null when FindByID's result is not an
		// S_FIX_EVENT_DIG_COLOR.
		S_FIX_EVENT_DIG_COLOR s_data_out = Inst.FindDataInternal(E_KIND.EVENT_DIG_COLOR, _id) as S_FIX_EVENT_DIG_COLOR;
		return s_data_out;
	}

	/// <summary>
	/// 探検問題を取得
	/// </summary>
	public static S_FIX_EVENT_DIG_SUBJECT FindDataEventDigSubject(int _id)
	{
		// Null while EVENT_DIG_SUBJECT is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_DIG_SUBJECT.
		S_FIX_EVENT_DIG_SUBJECT s_data_out = Inst.FindDataInternal(E_KIND.EVENT_DIG_SUBJECT, _id) as S_FIX_EVENT_DIG_SUBJECT;
		return s_data_out;
	}

	/// <summary>
	/// 探検遺跡を取得
	/// </summary>
	public static S_FIX_EVENT_DIG_RUIN FindDataEventDigRuin(int _id)
	{
		// Null until EVENT_DIG_RUIN is built, and null when FindByID's result is not an
		// S_FIX_EVENT_DIG_RUIN.
		S_FIX_EVENT_DIG_RUIN s_data_out = Inst.FindDataInternal(E_KIND.EVENT_DIG_RUIN, _id) as S_FIX_EVENT_DIG_RUIN;
		return s_data_out;
	}

	/// <summary>
	/// 船スキルデータを取得
	/// </summary>
	public static S_FIX_SHIP_SKILL FindDataShipSkill(int _id)
	{
		// Null while SHIP_SKILL is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SHIP_SKILL.
		S_FIX_SHIP_SKILL s_data_out = Inst.FindDataInternal(E_KIND.SHIP_SKILL, _id) as S_FIX_SHIP_SKILL;
		return s_data_out;
	}

	/// <summary>
	/// 船スキル解析時都市ボーナステーブルを取得
	/// </summary>
	public static S_FIX_SHIP_SKILL_CITY_BONUS FindDataShipSkillCityBonus(int _id)
	{
		// Null until SHIP_SKILL_CITY_BONUS is built, and null when FindByID's result is not that
		// entry class.
		S_FIX_SHIP_SKILL_CITY_BONUS s_data_out = Inst.FindDataInternal(E_KIND.SHIP_SKILL_CITY_BONUS, _id) as S_FIX_SHIP_SKILL_CITY_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// 船スキルの抽選確率テーブルを取得
	/// </summary>
	public static S_FIX_SHIP_SKILL_PROBABILITY FindDataShipSkillProbability(int _id)
	{
		// Null while SHIP_SKILL_PROBABILITY is unbuilt. Otherwise this is FindByID's entry, cast
		// to S_FIX_SHIP_SKILL_PROBABILITY.
		S_FIX_SHIP_SKILL_PROBABILITY s_data_out = Inst.FindDataInternal(E_KIND.SHIP_SKILL_PROBABILITY, _id) as S_FIX_SHIP_SKILL_PROBABILITY;
		return s_data_out;
	}

	/// <summary>
	/// 船スキルの抽選確率テーブル拡張版を取得
	/// </summary>
	public static S_FIX_SHIP_SKILL_PROBABILITY_EX FindDataShipSkillProbabilityEx(int _id)
	{
		// Null until SHIP_SKILL_PROBABILITY_EX is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_SHIP_SKILL_PROBABILITY_EX s_data_out = Inst.FindDataInternal(E_KIND.SHIP_SKILL_PROBABILITY_EX, _id) as S_FIX_SHIP_SKILL_PROBABILITY_EX;
		return s_data_out;
	}

	/// <summary>
	/// 船スキル都市ボーナス種別テーブルを取得
	/// </summary>
	public static S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE FindDataShipSkillTableCityBonusType(int _id)
	{
		// Null while SHIP_SKILL_TABLE_CITY_BONUS_TYPE is unbuilt. Otherwise this is FindByID's
		// entry, cast to the matching class.
		S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE s_data_out = Inst.FindDataInternal(E_KIND.SHIP_SKILL_TABLE_CITY_BONUS_TYPE, _id) as S_FIX_SHIP_SKILL_TABLE_CITY_BONUS_TYPE;
		return s_data_out;
	}

	/// <summary>
	/// 船限定建造情報を取得
	/// </summary>
	public static S_FIX_SHIP_BUILD_LIMITED FindDataShipBuildLimited(int _id)
	{
		// Null until SHIP_BUILD_LIMITED is built, and null when FindByID's result is not an
		// S_FIX_SHIP_BUILD_LIMITED.
		S_FIX_SHIP_BUILD_LIMITED s_data_out = Inst.FindDataInternal(E_KIND.SHIP_BUILD_LIMITED, _id) as S_FIX_SHIP_BUILD_LIMITED;
		return s_data_out;
	}

	/// <summary>
	/// 戦力評価ランキング報酬を取得
	/// </summary>
	public static S_FIX_PVP_RANKING_REWARD FindDataPVPRankingReward(int _id)
	{
		// Null while PVP_RANKING_REWARD is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_PVP_RANKING_REWARD.
		S_FIX_PVP_RANKING_REWARD s_data_out = Inst.FindDataInternal(E_KIND.PVP_RANKING_REWARD, _id) as S_FIX_PVP_RANKING_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// ホームベースを取得
	/// </summary>
	public static S_FIX_HOMEBASE FindDataHomebase(int _id)
	{
		// Null until HOMEBASE is built, and null when FindByID's result is not an S_FIX_HOMEBASE.
		S_FIX_HOMEBASE s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE, _id) as S_FIX_HOMEBASE;
		return s_data_out;
	}

	/// <summary>
	/// ホームベース施設を取得
	/// </summary>
	public static S_FIX_HOMEBASE_FACILITY FindDataHomebaseFacility(int _id)
	{
		// Null while HOMEBASE_FACILITY is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_HOMEBASE_FACILITY.
		S_FIX_HOMEBASE_FACILITY s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_FACILITY, _id) as S_FIX_HOMEBASE_FACILITY;
		return s_data_out;
	}

	/// <summary>
	/// ホームベース船長会話を取得
	/// </summary>
	public static S_FIX_HOMEBASE_CAPTAIN_TALK FindDataHomebaseCaptainTalk(int _id)
	{
		// Reads HOMEBASE_CAPT_TALK, and the entry class is S_FIX_HOMEBASE_CAPTAIN_TALK. The result
		// is null while the kind is unbuilt.
		S_FIX_HOMEBASE_CAPTAIN_TALK s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_CAPT_TALK, _id) as S_FIX_HOMEBASE_CAPTAIN_TALK;
		return s_data_out;
	}

	/// <summary>
	/// ホームベース都市属性を取得
	/// </summary>
	public static S_FIX_HOMEBASE_CITY_ATTRIBUTE FindDataHomebaseCityAttribute(int _id)
	{
		// Null while HOMEBASE_CITY_ATTRIBUTE is unbuilt. Otherwise this is FindByID's entry, cast
		// to that entry class.
		S_FIX_HOMEBASE_CITY_ATTRIBUTE s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_CITY_ATTRIBUTE, _id) as S_FIX_HOMEBASE_CITY_ATTRIBUTE;
		return s_data_out;
	}

	/// <summary>
	/// ホームベース都市属性範囲世界地図巨大都市補正を取得
	/// </summary>
	public static S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING FindDataHomebaseCityAttributeSetting(int _id)
	{
		// Null until HOMEBASE_CITY_ATTRIBUTE_SETTING is built, and null when FindByID's result is
		// not that entry class.
		S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_CITY_ATTRIBUTE_SETTING, _id) as S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING;
		return s_data_out;
	}

	/// <summary>
	/// 拠点占領エントリーランクテーブルを取得
	/// </summary>
	public static S_FIX_HOMEBASE_CONQUEST_RANK_TABLE FindDataHomebaseConquestRankTable(int _id)
	{
		// Null while HOMEBASE_CONQUEST_RANK_TABLE is unbuilt. Otherwise this is FindByID's entry,
		// cast to the matching class.
		S_FIX_HOMEBASE_CONQUEST_RANK_TABLE s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_CONQUEST_RANK_TABLE, _id) as S_FIX_HOMEBASE_CONQUEST_RANK_TABLE;
		return s_data_out;
	}

	/// <summary>
	/// 拠点占領結果を取得
	/// </summary>
	public static S_FIX_HOMEBASE_CONQUEST_RESULT FindDataHomebaseConquestResult(int _id)
	{
		// Null until HOMEBASE_CONQUEST_RESULT is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_HOMEBASE_CONQUEST_RESULT s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_CONQUEST_RESULT, _id) as S_FIX_HOMEBASE_CONQUEST_RESULT;
		return s_data_out;
	}

	/// <summary>
	/// 拠点占領結果メッセージを取得
	/// </summary>
	public static S_FIX_HOMEBASE_CONQUEST_RESULT_MSG FindDataHomebaseConquestResultMsg(int _id)
	{
		// Null while HOMEBASE_CONQUEST_RESULT_MSG is unbuilt. Otherwise this is FindByID's entry,
		// cast to the matching class.
		S_FIX_HOMEBASE_CONQUEST_RESULT_MSG s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_CONQUEST_RESULT_MSG, _id) as S_FIX_HOMEBASE_CONQUEST_RESULT_MSG;
		return s_data_out;
	}

	/// <summary>
	/// 拠点占領結果メッセージ報告時を取得
	/// </summary>
	public static S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG FindDataHomebaseConquestResultReportMsg(int _id)
	{
		// Null until HOMEBASE_CONQUEST_RESULT_REPORT_MSG is built, and null when FindByID's result
		// is not that entry class.
		S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_CONQUEST_RESULT_REPORT_MSG, _id) as S_FIX_HOMEBASE_CONQUEST_RESULT_REPORT_MSG;
		return s_data_out;
	}

	/// <summary>
	/// 拠点占領特殊条件を取得
	/// </summary>
	public static S_FIX_HOMEBASE_CONQUEST_SPECIAL_CONDITION FindDataHomebaseConquestSpecialCondition(int _id)
	{
		// Null while HOMEBASE_CONQUEST_SPECIAL_CONDITION is unbuilt. Otherwise this is FindByID's
		// entry, cast to the matching class.
		S_FIX_HOMEBASE_CONQUEST_SPECIAL_CONDITION s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_CONQUEST_SPECIAL_CONDITION, _id) as S_FIX_HOMEBASE_CONQUEST_SPECIAL_CONDITION;
		return s_data_out;
	}

	/// <summary>
	/// 登龍試練報酬を取得
	/// </summary>
	public static S_FIX_LADDER_PVP_RANKING_REWARD FindDataLadderPVPRankingReward(int _id)
	{
		// Null until LADDER_PVP_RANKING_REWARD is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_LADDER_PVP_RANKING_REWARD s_data_out = Inst.FindDataInternal(E_KIND.LADDER_PVP_RANKING_REWARD, _id) as S_FIX_LADDER_PVP_RANKING_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// レベル報酬を取得
	/// </summary>
	public static S_FIX_LEVEL_REWARD FindDataLevelReward(int _id)
	{
		// Null while LEVEL_REWARD is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_LEVEL_REWARD.
		S_FIX_LEVEL_REWARD s_data_out = Inst.FindDataInternal(E_KIND.LEVEL_REWARD, _id) as S_FIX_LEVEL_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// プレミアムサービスを取得
	/// </summary>
	public static S_FIX_PREMIUM_SERVICE FindDataPremiumService(int _id)
	{
		// Null until PREMIUM_SERVICE is built, and null when FindByID's result is not an
		// S_FIX_PREMIUM_SERVICE.
		S_FIX_PREMIUM_SERVICE s_data_out = Inst.FindDataInternal(E_KIND.PREMIUM_SERVICE, _id) as S_FIX_PREMIUM_SERVICE;
		return s_data_out;
	}

	/// <summary>
	/// プレミアムサービスログインボーナスを取得
	/// </summary>
	public static S_FIX_PREMIUM_SERVICE_LOGIN_BONUS FindDataPremiumServiceLoginBonus(int _id)
	{
		// Null while PREMIUM_SERVICE_LOGIN_BONUS is unbuilt. Otherwise this is FindByID's entry,
		// cast to the matching class.
		S_FIX_PREMIUM_SERVICE_LOGIN_BONUS s_data_out = Inst.FindDataInternal(E_KIND.PREMIUM_SERVICE_LOGIN_BONUS, _id) as S_FIX_PREMIUM_SERVICE_LOGIN_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// ホームベース料理を取得
	/// </summary>
	public static S_FIX_HOMEBASE_RECIPE FindDataHomebaseRecipe(int _id)
	{
		// Null until HOMEBASE_RECIPE is built, and null when FindByID's result is not an
		// S_FIX_HOMEBASE_RECIPE.
		S_FIX_HOMEBASE_RECIPE s_data_out = Inst.FindDataInternal(E_KIND.HOMEBASE_RECIPE, _id) as S_FIX_HOMEBASE_RECIPE;
		return s_data_out;
	}

	/// <summary>
	/// 料理レシピ用の解放都市を取得
	/// </summary>
	public static S_FIX_AREA_FEATURE_NEW FindDataAreaFeatureNew(int _id)
	{
		// Null while AREA_FEATURE_NEW is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_AREA_FEATURE_NEW.
		S_FIX_AREA_FEATURE_NEW s_data_out = Inst.FindDataInternal(E_KIND.AREA_FEATURE_NEW, _id) as S_FIX_AREA_FEATURE_NEW;
		return s_data_out;
	}

	/// <summary>
	/// 料理レシピ用詳細データを取得
	/// </summary>
	public static S_FIX_AREA_FEATURE_DETAIL FindDataAreaFeatureDetail(int _id)
	{
		// Null until AREA_FEATURE_DETAIL is built, and null when FindByID's result is not an
		// S_FIX_AREA_FEATURE_DETAIL.
		S_FIX_AREA_FEATURE_DETAIL s_data_out = Inst.FindDataInternal(E_KIND.AREA_FEATURE_DETAIL, _id) as S_FIX_AREA_FEATURE_DETAIL;
		return s_data_out;
	}

	/// <summary>
	/// 日誌クエスト品目報酬を取得
	/// </summary>
	public static S_FIX_DAILY_QUEST_REWARD FindDataDailyQuestReward(int _id)
	{
		// Reads the kind spelled DAILY_QUEST_REAWARD into S_FIX_DAILY_QUEST_REWARD. The result is
		// null while that kind is unbuilt.
		S_FIX_DAILY_QUEST_REWARD s_data_out = Inst.FindDataInternal(E_KIND.DAILY_QUEST_REAWARD, _id) as S_FIX_DAILY_QUEST_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// 六稜星回顧場面データを取得
	/// </summary>
	public static S_FIX_SCENARIO_PLAY_BACK FindDataScenarioPlayBack(int _id)
	{
		// Null until SCENARIO_PLAY_BACK is built, and null when FindByID's result is not an
		// S_FIX_SCENARIO_PLAY_BACK.
		S_FIX_SCENARIO_PLAY_BACK s_data_out = Inst.FindDataInternal(E_KIND.SCENARIO_PLAY_BACK, _id) as S_FIX_SCENARIO_PLAY_BACK;
		return s_data_out;
	}

	/// <summary>
	/// 日誌クエストスタンプ報酬を取得
	/// </summary>
	public static S_FIX_DAILY_STAMP_REWARD FindDataDailyStampReward(int _id)
	{
		// Null while DAILY_STAMP_REWARD is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_DAILY_STAMP_REWARD.
		S_FIX_DAILY_STAMP_REWARD s_data_out = Inst.FindDataInternal(E_KIND.DAILY_STAMP_REWARD, _id) as S_FIX_DAILY_STAMP_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// イベント強化情報を取得
	/// </summary>
	public static S_FIX_EVENT_ENHANCE_DATA FindDataEventEnhanceData(int _id)
	{
		// Reads EVENT_ENHANCE, and the entry class is S_FIX_EVENT_ENHANCE_DATA. The result is null
		// until that kind is built.
		S_FIX_EVENT_ENHANCE_DATA s_data_out = Inst.FindDataInternal(E_KIND.EVENT_ENHANCE, _id) as S_FIX_EVENT_ENHANCE_DATA;
		return s_data_out;
	}

	/// <summary>
	/// イベント強化タイプグループ情報を取得
	/// </summary>
	public static S_FIX_EVENT_ENHANCE_GROUP_DATA FindDataEventEnhanceGroupData(int _id)
	{
		// Reads EVENT_ENHANCE_GROUP into S_FIX_EVENT_ENHANCE_GROUP_DATA. The result is null while
		// that kind is unbuilt.
		S_FIX_EVENT_ENHANCE_GROUP_DATA s_data_out = Inst.FindDataInternal(E_KIND.EVENT_ENHANCE_GROUP, _id) as S_FIX_EVENT_ENHANCE_GROUP_DATA;
		return s_data_out;
	}

	/// <summary>
	/// 対抗戦勢力情報を取得
	/// </summary>
	public static S_FIX_COMPETITION_FORCE FindDataCompetitionForce(int _id)
	{
		// Null until COMPETITION_FORCE is built, and null when FindByID's result is not an
		// S_FIX_COMPETITION_FORCE.
		S_FIX_COMPETITION_FORCE s_data_out = Inst.FindDataInternal(E_KIND.COMPETITION_FORCE, _id) as S_FIX_COMPETITION_FORCE;
		return s_data_out;
	}

	/// <summary>
	/// 対抗戦説明情報を取得
	/// </summary>
	public static S_FIX_COMPETITION_EXPLAIN FindDataCompetitionExplain(int _id)
	{
		// Null while COMPETITION_EXPLAIN is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_COMPETITION_EXPLAIN.
		S_FIX_COMPETITION_EXPLAIN s_data_out = Inst.FindDataInternal(E_KIND.COMPETITION_EXPLAIN, _id) as S_FIX_COMPETITION_EXPLAIN;
		return s_data_out;
	}

	/// <summary>
	/// 対抗戦ルール情報を取得
	/// </summary>
	public static S_FIX_COMPETITION_RULE FindDataCompetitionRule(int _id)
	{
		// Null until COMPETITION_RULE is built, and null when FindByID's result is not an
		// S_FIX_COMPETITION_RULE.
		S_FIX_COMPETITION_RULE s_data_out = Inst.FindDataInternal(E_KIND.COMPETITION_RULE, _id) as S_FIX_COMPETITION_RULE;
		return s_data_out;
	}

	/// <summary>
	/// 聖地マップ情報を取得
	/// </summary>
	public static S_FIX_KEYMAP FindDataKeyMap(int _id)
	{
		// Null while KEYMAP is unbuilt. Otherwise this is FindByID's entry, cast to S_FIX_KEYMAP.
		S_FIX_KEYMAP s_data_out = Inst.FindDataInternal(E_KIND.KEYMAP, _id) as S_FIX_KEYMAP;
		return s_data_out;
	}

	/// <summary>
	/// 聖地マップお題情報を取得
	/// </summary>
	public static S_FIX_KEYMAP_SUBJECT FindDataKeyMapSubject(int _id)
	{
		// Null until KEYMAP_SUBJECT is built, and null when FindByID's result is not an
		// S_FIX_KEYMAP_SUBJECT.
		S_FIX_KEYMAP_SUBJECT s_data_out = Inst.FindDataInternal(E_KIND.KEYMAP_SUBJECT, _id) as S_FIX_KEYMAP_SUBJECT;
		return s_data_out;
	}

	/// <summary>
	/// 聖地マップボーナス情報を取得
	/// </summary>
	public static S_FIX_KEYMAP_BONUS FindDataKeyMapBonus(int _id)
	{
		// Null while KEYMAP_BONUS is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_KEYMAP_BONUS.
		S_FIX_KEYMAP_BONUS s_data_out = Inst.FindDataInternal(E_KIND.KEYMAP_BONUS, _id) as S_FIX_KEYMAP_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// 組織順位報酬を取得
	/// </summary>
	public static S_FIX_COMPETITION_FORCE_RANKING_REWARD FindDataCompetitionForceRankingReward(int _id)
	{
		// Null until COMPETITION_FORCE_RANKING_REWARD is built, and null when FindByID's result is
		// not that entry class.
		S_FIX_COMPETITION_FORCE_RANKING_REWARD s_data_out = Inst.FindDataInternal(E_KIND.COMPETITION_FORCE_RANKING_REWARD, _id) as S_FIX_COMPETITION_FORCE_RANKING_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// 個人順位報酬を取得
	/// </summary>
	public static S_FIX_COMPETITION_TOP_RANKING_REWARD FindDataCompetitionTopRankingReward(int _id)
	{
		// Null while COMPETITION_TOP_RANKING_REWARD is unbuilt. Otherwise this is FindByID's
		// entry, cast to the matching class.
		S_FIX_COMPETITION_TOP_RANKING_REWARD s_data_out = Inst.FindDataInternal(E_KIND.COMPETITION_TOP_RANKING_REWARD, _id) as S_FIX_COMPETITION_TOP_RANKING_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// URコメントマスターデータを取得
	/// </summary>
	public static S_FIX_URCOMMENT_MESSAGE FindDataURCommentMessage(int _id)
	{
		// Null until URCOMMENT_MESSAGE is built. This table is looked up by integer id, unlike
		// MESSAGE, which is looked up by identifier string.
		S_FIX_URCOMMENT_MESSAGE s_data_out = Inst.FindDataInternal(E_KIND.URCOMMENT_MESSAGE, _id) as S_FIX_URCOMMENT_MESSAGE;
		return s_data_out;
	}

	/// <summary>
	/// 聖地マップ特別ゲストOFFICERを取得
	/// </summary>
	public static S_FIX_KEYMAP_OFFICER FindDataKeyMapOfficer(int _id)
	{
		// Null while KEYMAP_OFFICER is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_KEYMAP_OFFICER.
		S_FIX_KEYMAP_OFFICER s_data_out = Inst.FindDataInternal(E_KIND.KEYMAP_OFFICER, _id) as S_FIX_KEYMAP_OFFICER;
		return s_data_out;
	}

	/// <summary>
	/// 船種ごとの船強化費用を取得
	/// </summary>
	public static S_FIX_SHIP_ENHANCE_COST FindDataShipEnhanceCost(int _id)
	{
		// Null until SHIP_ENHANCE_COST is built, and null when FindByID's result is not an
		// S_FIX_SHIP_ENHANCE_COST.
		S_FIX_SHIP_ENHANCE_COST s_data_out = Inst.FindDataInternal(E_KIND.SHIP_ENHANCE_COST, _id) as S_FIX_SHIP_ENHANCE_COST;
		return s_data_out;
	}

	/// <summary>
	/// スキル発動タイミング表示用を取得
	/// </summary>
	public static S_FIX_SKILL_TIMING FindDataSkillTiming(int _id)
	{
		// Null while SKILL_TIMING is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SKILL_TIMING.
		S_FIX_SKILL_TIMING s_data_out = Inst.FindDataInternal(E_KIND.SKILL_TIMING, _id) as S_FIX_SKILL_TIMING;
		return s_data_out;
	}

	/// <summary>
	/// スキル解説図書館表示用を取得
	/// </summary>
	public static S_FIX_SKILL_EXPLAIN_FREE FindDataSkillExplainFree(int _id)
	{
		// Null until SKILL_EXPLAIN_FREE is built, and null when FindByID's result is not an
		// S_FIX_SKILL_EXPLAIN_FREE.
		S_FIX_SKILL_EXPLAIN_FREE s_data_out = Inst.FindDataInternal(E_KIND.SKILL_EXPLAIN_FREE, _id) as S_FIX_SKILL_EXPLAIN_FREE;
		return s_data_out;
	}

	/// <summary>
	/// 偵察本日溜まっているポイント表示用を取得
	/// </summary>
	public static S_FIX_SCOUT_CHARGE_POINT FindDataScoutChargePoint(int _id)
	{
		// Reads the kind spelled SCOUT_CHARAGE_POINT into S_FIX_SCOUT_CHARGE_POINT. The result is
		// null while that kind is unbuilt.
		S_FIX_SCOUT_CHARGE_POINT s_data_out = Inst.FindDataInternal(E_KIND.SCOUT_CHARAGE_POINT, _id) as S_FIX_SCOUT_CHARGE_POINT;
		return s_data_out;
	}

	/// <summary>
	/// クエスト判定表示用を取得
	/// </summary>
	public static S_FIX_QUEST_JUDGEMENT FindDataQuestJudgement(int _id)
	{
		// Null until QUEST_JUDGEMENT is built, and null when FindByID's result is not an
		// S_FIX_QUEST_JUDGEMENT.
		S_FIX_QUEST_JUDGEMENT s_data_out = Inst.FindDataInternal(E_KIND.QUEST_JUDGEMENT, _id) as S_FIX_QUEST_JUDGEMENT;
		return s_data_out;
	}

	/// <summary>
	/// クエストガイド表示用を取得
	/// </summary>
	public static S_FIX_QUEST_GUIDE FindDataQuestGuide(int _id)
	{
		// Null while QUEST_GUIDE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_QUEST_GUIDE.
		S_FIX_QUEST_GUIDE s_data_out = Inst.FindDataInternal(E_KIND.QUEST_GUIDE, _id) as S_FIX_QUEST_GUIDE;
		return s_data_out;
	}

	/// <summary>
	/// 透かしレア度情報テーブルを取得
	/// </summary>
	public static S_FIX_TREASURE_UNLOCK FindDataTreasureUnlock(int _id)
	{
		// Null until TREASURE_UNLOCK is built, and null when FindByID's result is not an
		// S_FIX_TREASURE_UNLOCK.
		S_FIX_TREASURE_UNLOCK s_data_out = Inst.FindDataInternal(E_KIND.TREASURE_UNLOCK, _id) as S_FIX_TREASURE_UNLOCK;
		return s_data_out;
	}

	/// <summary>
	/// サルベージショップ用を取得
	/// </summary>
	public static S_FIX_SALVAGE_SHOP FindDataSalvageShop(int _id)
	{
		// Null while SALVAGE_SHOP is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SALVAGE_SHOP.
		S_FIX_SALVAGE_SHOP s_data_out = Inst.FindDataInternal(E_KIND.SALVAGE_SHOP, _id) as S_FIX_SALVAGE_SHOP;
		return s_data_out;
	}

	/// <summary>
	/// 透かしレア度開放ポーナスを取得
	/// </summary>
	public static S_FIX_TREASURE_UNLOCK_BONUS FindDataTreasureUnlockBonus(int _id)
	{
		// Null until TREASURE_UNLOCK_BONUS is built, and null when FindByID's result is not that
		// entry class.
		S_FIX_TREASURE_UNLOCK_BONUS s_data_out = Inst.FindDataInternal(E_KIND.TREASURE_UNLOCK_BONUS, _id) as S_FIX_TREASURE_UNLOCK_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// 地形efective用を取得
	/// </summary>
	public static S_FIX_TREASURE_MAP_TERRAIN_NAME FindDataTreasureMapTerrainName(int _id)
	{
		// Null while TREASURE_MAP_TERRAIN_NAME is unbuilt. Otherwise this is FindByID's entry,
		// cast to the matching class.
		S_FIX_TREASURE_MAP_TERRAIN_NAME s_data_out = Inst.FindDataInternal(E_KIND.TREASURE_MAP_TERRAIN_NAME, _id) as S_FIX_TREASURE_MAP_TERRAIN_NAME;
		return s_data_out;
	}

	/// <summary>
	/// お宝地図ヒントコストテーブルを取得
	/// </summary>
	public static S_FIX_TREASURE_HINT_COST_TABLE FindDataTreasureHintCostTable(int _id)
	{
		// Null until TREASURE_HINT_COST_TABLE is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_TREASURE_HINT_COST_TABLE s_data_out = Inst.FindDataInternal(E_KIND.TREASURE_HINT_COST_TABLE, _id) as S_FIX_TREASURE_HINT_COST_TABLE;
		return s_data_out;
	}

	/// <summary>
	/// お宝サルベージ配当量テーブルを取得
	/// </summary>
	public static S_FIX_TREASURE_SALVAGE_POINT FindDataTreasureSalvagePt(int _id)
	{
		// Reads TREASURE_SALVAGE_PT into S_FIX_TREASURE_SALVAGE_POINT. The result is null while
		// that kind is unbuilt.
		S_FIX_TREASURE_SALVAGE_POINT s_data_out = Inst.FindDataInternal(E_KIND.TREASURE_SALVAGE_PT, _id) as S_FIX_TREASURE_SALVAGE_POINT;
		return s_data_out;
	}

	/// <summary>
	/// サルベージショップ用を取得
	/// </summary>
	public static S_FIX_SALVAGE_SHOP_LIMIT FindDataSalvageShopLimit(int _id)
	{
		// Null until SALVAGE_SHOP_LIMIT is built, and null when FindByID's result is not an
		// S_FIX_SALVAGE_SHOP_LIMIT.
		S_FIX_SALVAGE_SHOP_LIMIT s_data_out = Inst.FindDataInternal(E_KIND.SALVAGE_SHOP_LIMIT, _id) as S_FIX_SALVAGE_SHOP_LIMIT;
		return s_data_out;
	}

	/// <summary>
	/// 共用お宝地図テーブルを取得
	/// </summary>
	public static S_FIX_TREASURE_MAP_COMMON_TABLE FindDataTreasureMapCommonTable(int _id)
	{
		// Null while TREASURE_MAP_COMMON_TABLE is unbuilt. Otherwise this is FindByID's entry,
		// cast to the matching class.
		S_FIX_TREASURE_MAP_COMMON_TABLE s_data_out = Inst.FindDataInternal(E_KIND.TREASURE_MAP_COMMON_TABLE, _id) as S_FIX_TREASURE_MAP_COMMON_TABLE;
		return s_data_out;
	}

	/// <summary>
	/// 共用お宝地図地図名テーブルを取得
	/// </summary>
	public static S_FIX_TREASURE_MAP_COMMON_NAME FindDataTreasureMapCommonName(int _id)
	{
		// Null until TREASURE_MAP_COMMON_NAME is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_TREASURE_MAP_COMMON_NAME s_data_out = Inst.FindDataInternal(E_KIND.TREASURE_MAP_COMMON_NAME, _id) as S_FIX_TREASURE_MAP_COMMON_NAME;
		return s_data_out;
	}

	/// <summary>
	/// 釣りお宝テーブルを取得
	/// </summary>
	public static S_FIX_FISHING_TREASURE_TABLE FindDataFishingTreasureTable(int _id)
	{
		// Reads SEA_SEARCH_FISHING_TREASURE_TABLE into S_FIX_FISHING_TREASURE_TABLE. The result is
		// null while that kind is unbuilt.
		S_FIX_FISHING_TREASURE_TABLE s_data_out = Inst.FindDataInternal(E_KIND.SEA_SEARCH_FISHING_TREASURE_TABLE, _id) as S_FIX_FISHING_TREASURE_TABLE;
		return s_data_out;
	}

	/// <summary>
	/// 初心者船長勧誘項目を取得
	/// </summary>
	public static S_FIX_BEGINNER_INVITE FindDataBeginnerInvite(int _id)
	{
		// Null until BEGINNER_INVITE is built, and null when FindByID's result is not an
		// S_FIX_BEGINNER_INVITE.
		S_FIX_BEGINNER_INVITE s_data_out = Inst.FindDataInternal(E_KIND.BEGINNER_INVITE, _id) as S_FIX_BEGINNER_INVITE;
		return s_data_out;
	}

	/// <summary>
	/// 初心者船長勧誘タイトルを取得
	/// </summary>
	public static S_FIX_BEGINNER_INVITE_TITLE FindDataBeginnerInviteTitle(int _id)
	{
		// Null while BEGINNER_INVITE_TITLE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_BEGINNER_INVITE_TITLE.
		S_FIX_BEGINNER_INVITE_TITLE s_data_out = Inst.FindDataInternal(E_KIND.BEGINNER_INVITE_TITLE, _id) as S_FIX_BEGINNER_INVITE_TITLE;
		return s_data_out;
	}

	/// <summary>
	/// 初心者船長勧誘資料1を取得
	/// </summary>
	public static S_FIX_BEGINNER_INVITE_INFO_1 FindDataBeginnerInviteInfo1(int _id)
	{
		// Null until BEGINNER_INVITE_INFO_1 is built, and null when FindByID's result is not that
		// entry class.
		S_FIX_BEGINNER_INVITE_INFO_1 s_data_out = Inst.FindDataInternal(E_KIND.BEGINNER_INVITE_INFO_1, _id) as S_FIX_BEGINNER_INVITE_INFO_1;
		return s_data_out;
	}

	/// <summary>
	/// 初心者船長勧誘資料2を取得
	/// </summary>
	public static S_FIX_BEGINNER_INVITE_INFO_2 FindDataBeginnerInviteInfo2(int _id)
	{
		// Null while BEGINNER_INVITE_INFO_2 is unbuilt. Otherwise this is FindByID's entry, cast
		// to S_FIX_BEGINNER_INVITE_INFO_2.
		S_FIX_BEGINNER_INVITE_INFO_2 s_data_out = Inst.FindDataInternal(E_KIND.BEGINNER_INVITE_INFO_2, _id) as S_FIX_BEGINNER_INVITE_INFO_2;
		return s_data_out;
	}

	/// <summary>
	/// 海港シーズンCPボーナスを取得
	/// </summary>
	public static S_FIX_SEASON_CP_BONUS FindDataSeasonCPBonus(int _id)
	{
		// Null until SEASON_CP_BONUS is built, and null when FindByID's result is not an
		// S_FIX_SEASON_CP_BONUS.
		S_FIX_SEASON_CP_BONUS s_data_out = Inst.FindDataInternal(E_KIND.SEASON_CP_BONUS, _id) as S_FIX_SEASON_CP_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// 海港シーズンCPショップアイテムを取得
	/// </summary>
	public static S_FIX_SEASON_CP_SHOP_ITEM FindDataSeasonCPShopItem(int _id)
	{
		// Null while SEASON_CP_SHOP_ITEM is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_SEASON_CP_SHOP_ITEM.
		S_FIX_SEASON_CP_SHOP_ITEM s_data_out = Inst.FindDataInternal(E_KIND.SEASON_CP_SHOP_ITEM, _id) as S_FIX_SEASON_CP_SHOP_ITEM;
		return s_data_out;
	}

	/// <summary>
	/// 海港シーズンCP確率ショップアイテムを取得
	/// </summary>
	public static S_FIX_SEASON_CP_SHOP_PROB_ITEM FindDataSeasonCPShopProbItem(int _id)
	{
		// Null until SEASON_CP_SHOP_PROB_ITEM is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_SEASON_CP_SHOP_PROB_ITEM s_data_out = Inst.FindDataInternal(E_KIND.SEASON_CP_SHOP_PROB_ITEM, _id) as S_FIX_SEASON_CP_SHOP_PROB_ITEM;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボスイベント情報を取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_EVENT_INFO FindDataGuildBossEventInfo(int _id)
	{
		// Null while GUILD_BOSS_EVENT_INFO is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_GUILD_BOSS_EVENT_INFO.
		S_FIX_GUILD_BOSS_EVENT_INFO s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_EVENT_INFO, _id) as S_FIX_GUILD_BOSS_EVENT_INFO;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボスマスターデータを取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_BOSS FindDataGuildBossBoss(int _id)
	{
		// Null until GUILD_BOSS_BOSS is built, and null when FindByID's result is not an
		// S_FIX_GUILD_BOSS_BOSS.
		S_FIX_GUILD_BOSS_BOSS s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_BOSS, _id) as S_FIX_GUILD_BOSS_BOSS;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボスマスターデータを取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_AREA FindDataGuildBossArea(int _id)
	{
		// Null while GUILD_BOSS_AREA is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_GUILD_BOSS_AREA.
		S_FIX_GUILD_BOSS_AREA s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_AREA, _id) as S_FIX_GUILD_BOSS_AREA;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボスキラーカードを取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_KILLER_CARD FindDataGuildBossKillerCard(int _id)
	{
		// Null until GUILD_BOSS_KILLER_CARD is built, and null when FindByID's result is not that
		// entry class.
		S_FIX_GUILD_BOSS_KILLER_CARD s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_KILLER_CARD, _id) as S_FIX_GUILD_BOSS_KILLER_CARD;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボス想定船を取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_SHIP FindDataGuildBossShip(int _id)
	{
		// Null while GUILD_BOSS_SHIP is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_GUILD_BOSS_SHIP.
		S_FIX_GUILD_BOSS_SHIP s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_SHIP, _id) as S_FIX_GUILD_BOSS_SHIP;
		return s_data_out;
	}

	/// <summary>
	/// ギルドポイント交換所を取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_SHOP FindDataGuildBossShop(int _id)
	{
		// Null until GUILD_BOSS_SHOP is built, and null when FindByID's result is not an
		// S_FIX_GUILD_BOSS_SHOP.
		S_FIX_GUILD_BOSS_SHOP s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_SHOP, _id) as S_FIX_GUILD_BOSS_SHOP;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボス日間ランキング報酬を取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_DAILY_RANK_REWARD FindDataGuildBossDailyRankReward(int _id)
	{
		// Null while GUILD_BOSS_DAILY_RANK_REWARD is unbuilt. Otherwise this is FindByID's entry,
		// cast to the matching class.
		S_FIX_GUILD_BOSS_DAILY_RANK_REWARD s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_DAILY_RANK_REWARD, _id) as S_FIX_GUILD_BOSS_DAILY_RANK_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボス累計ランキング報酬を取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD FindDataGuildBossTotalRankReward(int _id)
	{
		// Null until GUILD_BOSS_TOTAL_RANK_REWARD is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_TOTAL_RANK_REWARD, _id) as S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボスエリアエフェクト表示情報を取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_AREA_EFFECT FindDataGuildBossAreaEffect(int _id)
	{
		// Null while GUILD_BOSS_AREA_EFFECT is unbuilt. Otherwise this is FindByID's entry, cast
		// to S_FIX_GUILD_BOSS_AREA_EFFECT.
		S_FIX_GUILD_BOSS_AREA_EFFECT s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_AREA_EFFECT, _id) as S_FIX_GUILD_BOSS_AREA_EFFECT;
		return s_data_out;
	}

	/// <summary>
	/// ギルドボスイベントログインボーナスを取得
	/// </summary>
	public static S_FIX_GUILD_BOSS_LOGIN_BONUS FindDataGuildBossLoginBonus(int _id)
	{
		// Null until GUILD_BOSS_LOGIN_BONUS is built, and null when FindByID's result is not that
		// entry class.
		S_FIX_GUILD_BOSS_LOGIN_BONUS s_data_out = Inst.FindDataInternal(E_KIND.GUILD_BOSS_LOGIN_BONUS, _id) as S_FIX_GUILD_BOSS_LOGIN_BONUS;
		return s_data_out;
	}

	/// <summary>
	/// 料理大征伐CATE料理情報を取得
	/// </summary>
	public static S_FIX_EVENT_CATE_RECIPE FindDataEventCateRecipe(int _id)
	{
		// Null while EVENT_CATE_RECIPE is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_CATE_RECIPE.
		S_FIX_EVENT_CATE_RECIPE s_data_out = Inst.FindDataInternal(E_KIND.EVENT_CATE_RECIPE, _id) as S_FIX_EVENT_CATE_RECIPE;
		return s_data_out;
	}

	/// <summary>
	/// 料理大征伐CATE料理ヒントを取得
	/// </summary>
	public static S_FIX_EVENT_CATE_RECIPE_HINT FindDataEventCateRecipeHint(int _id)
	{
		// Null until EVENT_CATE_RECIPE_HINT is built, and null when FindByID's result is not that
		// entry class.
		S_FIX_EVENT_CATE_RECIPE_HINT s_data_out = Inst.FindDataInternal(E_KIND.EVENT_CATE_RECIPE_HINT, _id) as S_FIX_EVENT_CATE_RECIPE_HINT;
		return s_data_out;
	}

	/// <summary>
	/// 料理大征伐CATE遺跡ベースを取得
	/// </summary>
	public static S_FIX_EVENT_CATE_DIG_RUIN_BASE FindDataEventCateDigRuinBase(int _id)
	{
		// Null while EVENT_CATE_DIG_RUIN_BASE is unbuilt. Otherwise this is FindByID's entry, cast
		// to the matching class.
		S_FIX_EVENT_CATE_DIG_RUIN_BASE s_data_out = Inst.FindDataInternal(E_KIND.EVENT_CATE_DIG_RUIN_BASE, _id) as S_FIX_EVENT_CATE_DIG_RUIN_BASE;
		return s_data_out;
	}

	/// <summary>
	/// 料理大征伐CATE遺跡を取得
	/// </summary>
	public static S_FIX_EVENT_CATE_DIG_RUIN FindDataEventCateDigRuin(int _id)
	{
		// Null until EVENT_CATE_DIG_RUIN is built, and null when FindByID's result is not an
		// S_FIX_EVENT_CATE_DIG_RUIN.
		S_FIX_EVENT_CATE_DIG_RUIN s_data_out = Inst.FindDataInternal(E_KIND.EVENT_CATE_DIG_RUIN, _id) as S_FIX_EVENT_CATE_DIG_RUIN;
		return s_data_out;
	}

	/// <summary>
	/// 料理大征伐CATE調理審査を取得
	/// </summary>
	public static S_FIX_EVENT_CATE_TRIAL FindDataEventCateTrial(int _id)
	{
		// Null while EVENT_CATE_TRIAL is unbuilt. Otherwise this is FindByID's entry, cast to
		// S_FIX_EVENT_CATE_TRIAL.
		S_FIX_EVENT_CATE_TRIAL s_data_out = Inst.FindDataInternal(E_KIND.EVENT_CATE_TRIAL, _id) as S_FIX_EVENT_CATE_TRIAL;
		return s_data_out;
	}

	/// <summary>
	/// 料理大征伐CATE調理審査カテゴリを取得
	/// </summary>
	public static S_FIX_EVENT_CATE_TRIAL_CATEGORY FindDataEventCateTrialCategory(int _id)
	{
		// Null until EVENT_CATE_TRIAL_CATEGORY is built, and null when FindByID's result is not
		// that entry class.
		S_FIX_EVENT_CATE_TRIAL_CATEGORY s_data_out = Inst.FindDataInternal(E_KIND.EVENT_CATE_TRIAL_CATEGORY, _id) as S_FIX_EVENT_CATE_TRIAL_CATEGORY;
		return s_data_out;
	}

	/// <summary>
	/// 各種データのクリア
	/// </summary>
	public static void ClearData()
	{
		// This discards all loaded tables and build flags. Every table must be built again before
		// any getter returns data.
		Inst.m_bDataBuild = new bool[System.Enum.GetValues(typeof(E_KIND)).Length];

		// If no manager existed yet, the first Inst call above has already created one and run
		// InitInternal, and ClearData then replaces that state. The freshly allocated array
		// already holds false, and this loop states that explicitly.
		for (int ii = 0; ii < Inst.m_bDataBuild.Length; ii++)
		{
			Inst.m_bDataBuild[ii] = false;
		}

		// The old containers are dropped together with the list. A caller still holding a
		// container from an earlier GetArray call keeps the old object, which is no longer the one
		// the FindData accessors search.
		Inst.m_arData = new List<S_FIX_ARRAY_BASE>();

		//段階的な管理のstateを初期状態に戻す
		Inst.m_eStepKind = E_KIND.INVALID;

		// One entry is added per enum value in declaration order, including the sentinels, so the
		// list index equals (int)E_KIND.
		foreach (E_KIND item in System.Enum.GetValues(typeof(E_KIND)))
		{
			// This matches InitInternal's loop, so after ClearData the manager holds fresh empty
			// containers exactly as it does right after first access.
			S_FIX_ARRAY_BASE arMaster = Inst.CreateData(item);
			Inst.m_arData.Add(arMaster);
		}
	}

	/// <summary>
	/// クラスの初期化
	/// </summary>
	protected void InitInternal()
	{
		//配列モード
		m_bDataBuild = new bool[System.Enum.GetValues(typeof(E_KIND)).Length];


		// As in ClearData, this writes false into a new array whose elements already default to
		// false.
		for (int ii = 0; ii < m_bDataBuild.Length; ii++)
		{
			m_bDataBuild[ii] = false;
		}

		// InitInternal does not touch m_eStepKind. On a new component that field is the enum's
		// zero, INVALID, so StepInit begins at the start.
		m_arData = new List<S_FIX_ARRAY_BASE>();

		// Each kind's container is created empty here. Its contents are filled in only later by
		// BuildData.
		foreach (E_KIND item in System.Enum.GetValues(typeof(E_KIND)))
		{
			// This must finish before any BuildData call, which indexes m_arData by (int)_kind and
			// casts the entry it finds there.
			S_FIX_ARRAY_BASE arMaster = CreateData(item);
			m_arData.Add(arMaster);
		}
	}

	/// <summary>
	/// データ初期化器
	/// </summary>
	protected S_FIX_ARRAY_BASE CreateData(E_KIND _kind)
	{
		// Maps each kind to the container class that its typed getters cast to with as. Pairing a
		// kind with a different class here would make those getters return null even after a
		// successful build.
		switch (_kind)
		{
			// Each case returns a new, empty container. BuildData later fills it through SetData.
			case E_KIND.AREA:					return new S_FIX_ARRAY_AREA();
			case E_KIND.BAR_TALK:				return new S_FIX_ARRAY_BAR_TALK();
			case E_KIND.BLUE_PRINT:				return new S_FIX_ARRAY_BLUE_PRINT();
			case E_KIND.BEGINNER_CHALLENGE:		return new S_FIX_ARRAY_BEGINNER_CHALLENGE();
			case E_KIND.CAMERA_LOCATION:		return new S_FIX_ARRAY_CAMERA_LOCATION();
			case E_KIND.CARD:					return new S_FIX_ARRAY_CARD();
			case E_KIND.CARD_BALANCE:			return new S_FIX_ARRAY_CARD_BALANCE();
			case E_KIND.CARD_GROUP:				return new S_FIX_ARRAY_CARD_GROUP();
			case E_KIND.CHART:					return new S_FIX_ARRAY_CHART();
			case E_KIND.EVENT_BRIEFING:			return new S_FIX_ARRAY_EVENT_BRIEFING();
			case E_KIND.EVENT_BTL_BOSS:			return new S_FIX_ARRAY_EVENT_BTL_BOSS();
			case E_KIND.EVENT_BTL_POINT:		return new S_FIX_ARRAY_EVENT_BTL_POINT();
			case E_KIND.EVENT_DEFEAT_REWARD:	return new S_FIX_ARRAY_EVENT_DEFEAT_REWARD();
			case E_KIND.EVENT_EXP:				return new S_FIX_ARRAY_EVENT_EXP();
			case E_KIND.EVENT_KILLER_CARD:		return new S_FIX_ARRAY_EVENT_KILLERCARD();
			case E_KIND.EVENT_LOGINBONUS:		return new S_FIX_ARRAY_EVENT_LOGINBONUS();
			case E_KIND.EVENT_MAP_OPEN:			return new S_FIX_ARRAY_EVENT_MAP_OPEN();
			case E_KIND.EVENT_RANKING_REWARD:	return new S_FIX_ARRAY_EVENT_RANKING_REWARD();
			case E_KIND.EVENT_GUILD_RANKING_REWARD: return new S_FIX_ARRAY_EVENT_GUILD_RANKING_REWARD();
			case E_KIND.EVENT_STEP_INFO:		return new S_FIX_ARRAY_EVENT_STEP_INFO();
			case E_KIND.HISTORY_DETAIL:			return new S_FIX_ARRAY_HISTORY_DETAIL();
			case E_KIND.IDLE:					return new S_FIX_ARRAY_IDLE();
			case E_KIND.IDLE_REWARD:			return new S_FIX_ARRAY_IDLE_REWARD();
			case E_KIND.IDLE_TALK:				return new S_FIX_ARRAY_IDLE_TALK();
			case E_KIND.ITEM:					return new S_FIX_ARRAY_ITEM();
			case E_KIND.ITEM_SHOP_ITEM:			return new S_FIX_ARRAY_ITEM_SHOP_ITEM();
			case E_KIND.ITEM_SHOP_JEWEL:		return new S_FIX_ARRAY_ITEM_SHOP_JEWEL();
			case E_KIND.JEWEL_BONUS:			return new S_FIX_ARRAY_JEWEL_BONUS();
			// This is the container that FindDataInternalIdentify queries with FindByIdentify, and
			// the one BuildData loads with the true flag.
			case E_KIND.MESSAGE:				return new S_FIX_ARRAY_MESSAGE();
			case E_KIND.NATION:					return new S_FIX_ARRAY_NATION();
			case E_KIND.NPC:					return new S_FIX_ARRAY_NPC();
			case E_KIND.NPC_DECK:				return new S_FIX_ARRAY_NPC_DECK();
			case E_KIND.NPC_OFFICER:			return new S_FIX_ARRAY_NPC_OFFICER();
			case E_KIND.NPC_SHIP:				return new S_FIX_ARRAY_NPC_SHIP();
			case E_KIND.OFFICER:				return new S_FIX_ARRAY_OFFICER();
			case E_KIND.OFFICER_BREAK:			return new S_FIX_ARRAY_OFFICER_BREAK();
			case E_KIND.OFFICER_RELEASE:		return new S_FIX_ARRAY_OFFICER_RELEASE();
			case E_KIND.OFFICER_COLLECTION:		return new S_FIX_ARRAY_OFFICER_COLLECTION();
			case E_KIND.OFFICER_COLLECTION_EFFECT: return new S_FIX_ARRAY_OFFICER_COLLECTION_EFFECT();
			case E_KIND.PEERAGE:				return new S_FIX_ARRAY_PEERAGE();
			case E_KIND.LV_UP_TABLE:			return new S_FIX_ARRAY_LV_UP_TABLE();
			case E_KIND.PLAYER_PEERAGE:			return new S_FIX_ARRAY_PLAYER_PEERAGE();
			case E_KIND.POINT_BASE:				return new S_FIX_ARRAY_POINT_BASE();
			case E_KIND.POINT:					return new S_FIX_ARRAY_POINT();
			case E_KIND.RUIN_BASE:				return new S_FIX_ARRAY_RUIN_BASE();
			case E_KIND.RUIN:					return new S_FIX_ARRAY_RUIN();
			case E_KIND.RUIN_MAP:				return new S_FIX_ARRAY_RUIN_MAP();
			case E_KIND.QUEST:					return new S_FIX_ARRAY_QUEST();
			case E_KIND.QUEST_MANAGE:			return new S_FIX_ARRAY_QUEST_MANAGE();
			case E_KIND.TUT_MANAGE:				return new S_FIX_ARRAY_TUT_MANAGE();
			case E_KIND.SCENARIO:				return new S_FIX_ARRAY_SCENARIO();
			case E_KIND.SCENARIONAME:			return new S_FIX_ARRAY_SCENARIONAME();
			case E_KIND.SCENARIO_CHAPTER:		return new S_FIX_ARRAY_SCENARIO_CHAPTER();
			case E_KIND.SCENARIO_HEADER:		return new S_FIX_ARRAY_SCENARIO_HEADER();
			case E_KIND.SEA:					return new S_FIX_ARRAY_SEA();
			case E_KIND.SEA_RELEASE:			return new S_FIX_ARRAY_SEA_RELEASE();
			case E_KIND.SHIP_BASE:				return new S_FIX_ARRAY_SHIP_BASE();
			case E_KIND.SHIP_PARTS:				return new S_FIX_ARRAY_SHIP_PARTS();
			case E_KIND.SHIP_PARTS_COLOR:		return new S_FIX_ARRAY_SHIP_PARTS_COLOR();
			case E_KIND.SHIP_COLOR:				return new S_FIX_ARRAY_SHIP_COLOR();
			case E_KIND.SKILL:					return new S_FIX_ARRAY_SKILL();
			case E_KIND.SKILL_EFFECT:			return new S_FIX_ARRAY_SKILL_EFFECT();
			case E_KIND.TRADE_GOODS:			return new S_FIX_ARRAY_TRADE_GOODS();
			case E_KIND.TRADE_GOODS_AREA_PRICE:	return new S_FIX_ARRAY_TRADE_GOODS_AREA_PRICE();
			case E_KIND.TRADE_GOODS_AREA_SELL:	return new S_FIX_ARRAY_TRADE_GOODS_AREA_SELL();
			case E_KIND.TRADE_GOODS_AREA_FEATURE: return new S_FIX_ARRAY_TRADE_GOODS_AREA_FEATURE();
			case E_KIND.LOGBOOK:				return new S_FIX_ARRAY_LOGBOOK();
			case E_KIND.LOGBOOK_CHOICE:			return new S_FIX_ARRAY_LOGBOOK_CHOICE();
			case E_KIND.LOGIN_BONUS:			return new S_FIX_ARRAY_LOGIN_BONUS();
			case E_KIND.SCOUT_MANAGE:			return new S_FIX_ARRAY_SCOUT_MANAGE();
			case E_KIND.SCOUT_PROBABILITY:		return new S_FIX_ARRAY_SCOUT_PROBABILITY();
			case E_KIND.SCOUT_SPECIAL:			return new S_FIX_ARRAY_SCOUT_SPECIAL();
			case E_KIND.LOT_MANAGE:				return new S_FIX_ARRAY_LOT_MANAGE();
			case E_KIND.LOT_PROBABILITY:		return new S_FIX_ARRAY_LOT_PROBABILITY();
			case E_KIND.LOT_RARITY:				return new S_FIX_ARRAY_LOT_RARITY();
			case E_KIND.DISCOVERY:				return new S_FIX_ARRAY_DISCOVERY();
			case E_KIND.CHALLENGE_BTL_DANGER:	return new S_FIX_ARRAY_CHALLENGE_BTLDANGER();
			case E_KIND.CHALLENGE_BTL_PROB:		return new S_FIX_ARRAY_CHALLENGE_BTLPROB();
			case E_KIND.FOOD:					return new S_FIX_ARRAY_FOOD();
			case E_KIND.FOOD_CHOICE:			return new S_FIX_ARRAY_FOOD_CHOICE();
			case E_KIND.ALBUM_BONUS:			return new S_FIX_ARRAY_ALBUM_BONUS();
			case E_KIND.EXCURSION_TITLE:		return new S_FIX_ARRAY_EXCURSION_TITLE();
			case E_KIND.EXCURSION_SUBJECT:		return new S_FIX_ARRAY_EXCURSION_SUBJECT();
			case E_KIND.EXCURSION_REWARD:		return new S_FIX_ARRAY_EXCURSION_REWARD();
			// ITEM_PACK_S gets S_FIX_ARRAY_ITEM_PACK, the same class that GetArrayItemPack casts
			// to.
			case E_KIND.ITEM_PACK_S:			return new S_FIX_ARRAY_ITEM_PACK();
			case E_KIND.MATCH_SCORE_REWARD:		return new S_FIX_ARRAY_MATCH_SCORE_REWARD();
			case E_KIND.MATCH_RANKING_REWARD:	return new S_FIX_ARRAY_MATCH_RANKING_REWARD();
			case E_KIND.ANECDOTE:				return new S_FIX_ARRAY_ANECDOTE();
			case E_KIND.GUILD_LV_UP:			return new S_FIX_ARRAY_GUILD_LV_UP();
			case E_KIND.EVENT_DAILY_REWARD:		return new S_FIX_ARRAY_EVENT_DAILY_REWARD();
			case E_KIND.EVENT_RAID_BOSS_REWARD:	return new S_FIX_ARRAY_EVENT_RAID_BOSS_REWARD();
			case E_KIND.EVENT_BOX_ASTRAL_MANAGE:return new S_FIX_ARRAY_EVENT_BOX_ASTRAL_MANAGE();
			case E_KIND.EVENT_BOX_DETAIL_DATA:	return new S_FIX_ARRAY_EVENT_BOX_DETAIL_DATA();
			case E_KIND.EVENT_BOX_DROP_ITEM:	return new S_FIX_ARRAY_EVENT_BOX_DROP_ITEM();
			// The _DATA class name here must match what GetArrayEventBoxTotalBonus casts to,
			// because the kind name alone does not show it.
			case E_KIND.EVENT_BOX_TOTAL_BONUS:	return new S_FIX_ARRAY_EVENT_BOX_TOTAL_BONUS_DATA();
			case E_KIND.SERIAL_OUTPUT:			return new S_FIX_ARRAY_SERIAL_OUTPUT();
			case E_KIND.SCOUT_MANAGE_GROUP:		return new S_FIX_ARRAY_SCOUT_MANAGE_GROUP();
			case E_KIND.LOT_MANAGE_GROUP:		return new S_FIX_ARRAY_LOT_MANAGE_GROUP();
			case E_KIND.EVENT_DIG_TREASURE:		return new S_FIX_ARRAY_EVENT_DIG_TREASURE();
			case E_KIND.EVENT_DIG_COLOR:		return new S_FIX_ARRAY_EVENT_DIG_COLOR();
			case E_KIND.EVENT_DIG_SUBJECT:		return new S_FIX_ARRAY_EVENT_DIG_SUBJECT();
			case E_KIND.EVENT_DIG_RUIN:			return new S_FIX_ARRAY_EVENT_DIG_RUIN();
			case E_KIND.SHIP_SKILL:				return new S_FIX_ARRAY_SHIP_SKILL();
			case E_KIND.SHIP_SKILL_CITY_BONUS:	return new S_FIX_ARRAY_SHIP_SKILL_CITY_BONUS();
			case E_KIND.SHIP_SKILL_PROBABILITY:	return new S_FIX_ARRAY_SHIP_SKILL_PROBABILITY();
			case E_KIND.SHIP_SKILL_PROBABILITY_EX: return new S_FIX_ARRAY_SHIP_SKILL_PROBABILITY_EX();
			case E_KIND.SHIP_SKILL_TABLE_CITY_BONUS_TYPE: return new S_FIX_ARRAY_SHIP_SKILL_TABLE_CITY_BONUS_TYPE();
			case E_KIND.SHIP_BUILD_LIMITED:		return new S_FIX_ARRAY_SHIP_BUILD_LIMITED();
			case E_KIND.PVP_RANKING_REWARD:		return new S_FIX_ARRAY_PVP_RANKING_REWARD();
			case E_KIND.HOMEBASE:				return new S_FIX_ARRAY_HOMEBASE();
			case E_KIND.HOMEBASE_FACILITY:		return new S_FIX_ARRAY_HOMEBASE_FACILITY();
			// HOMEBASE_CAPT_TALK gets the CAPTAIN-spelled class, matching
			// GetArrayHomebaseCaptainTalk.
			case E_KIND.HOMEBASE_CAPT_TALK:		return new S_FIX_ARRAY_HOMEBASE_CAPTAIN_TALK();
			case E_KIND.HOMEBASE_CITY_ATTRIBUTE:return new S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE();
			case E_KIND.HOMEBASE_CITY_ATTRIBUTE_SETTING: return new S_FIX_ARRAY_HOMEBASE_CITY_ATTRIBUTE_SETTING();
			case E_KIND.HOMEBASE_CONQUEST_RANK_TABLE: return new S_FIX_ARRAY_HOMEBASE_CONQUEST_RANK_TABLE();
			case E_KIND.HOMEBASE_CONQUEST_RESULT: return new S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT();
			case E_KIND.HOMEBASE_CONQUEST_RESULT_MSG: return new S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_MSG();
			case E_KIND.HOMEBASE_CONQUEST_RESULT_REPORT_MSG: return new S_FIX_ARRAY_HOMEBASE_CONQUEST_RESULT_REPORT_MSG();
			case E_KIND.HOMEBASE_CONQUEST_SPECIAL_CONDITION: return new S_FIX_ARRAY_HOMEBASE_CONQUEST_SPECIAL_CONDITION();
			case E_KIND.LADDER_PVP_RANKING_REWARD:return new S_FIX_ARRAY_LADDER_PVP_RANKING_REWARD();
			case E_KIND.LEVEL_REWARD:			return new S_FIX_ARRAY_LEVEL_REWARD();
			case E_KIND.PREMIUM_SERVICE:		return new S_FIX_ARRAY_PREMIUM_SERVICE();
			case E_KIND.PREMIUM_SERVICE_LOGIN_BONUS:	return new S_FIX_ARRAY_PREMIUM_SERVICE_LOGIN_BONUS();
			case E_KIND.HOMEBASE_RECIPE:		return new S_FIX_ARRAY_HOMEBASE_RECIPE();
			case E_KIND.AREA_FEATURE_NEW:		return new S_FIX_ARRAY_AREA_FEATURE_NEW();
			case E_KIND.AREA_FEATURE_DETAIL:	return new S_FIX_ARRAY_AREA_FEATURE_DETAIL();
			// The kind spelled DAILY_QUEST_REAWARD gets S_FIX_ARRAY_DAILY_QUEST_REWARD.
			case E_KIND.DAILY_QUEST_REAWARD:	return new S_FIX_ARRAY_DAILY_QUEST_REWARD();
			case E_KIND.SCENARIO_PLAY_BACK:		return new S_FIX_ARRAY_SCENARIO_PLAY_BACK();
			case E_KIND.DAILY_STAMP_REWARD:		return new S_FIX_ARRAY_DAILY_STAMP_REWARD();
			case E_KIND.EVENT_ENHANCE:			return new S_FIX_ARRAY_EVENT_ENHANCE_DATA();
			case E_KIND.EVENT_ENHANCE_GROUP:	return new S_FIX_ARRAY_EVENT_ENHANCE_GROUP_DATA();
			case E_KIND.COMPETITION_FORCE:		return new S_FIX_ARRAY_COMPETITION_FORCE();
			case E_KIND.COMPETITION_EXPLAIN:	return new S_FIX_ARRAY_COMPETITION_EXPLAIN();
			case E_KIND.COMPETITION_RULE:		return new S_FIX_ARRAY_COMPETITION_RULE();
			case E_KIND.KEYMAP:					return new S_FIX_ARRAY_KEYMAP();
			case E_KIND.KEYMAP_SUBJECT:			return new S_FIX_ARRAY_KEYMAP_SUBJECT();
			case E_KIND.KEYMAP_BONUS:			return new S_FIX_ARRAY_KEYMAP_BONUS();
			case E_KIND.KEYMAP_TALK:			return new S_FIX_ARRAY_KEYMAP_TALK();
			case E_KIND.COMPETITION_FORCE_RANKING_REWARD:	return new S_FIX_ARRAY_COMPETITION_FORCE_RANKING_REWARD();
			case E_KIND.COMPETITION_TOP_RANKING_REWARD:		return new S_FIX_ARRAY_COMPETITION_TOP_RANKING_REWARD();
			case E_KIND.URCOMMENT_MESSAGE:		return new S_FIX_ARRAY_URCOMMENT_MESSAGE();
			case E_KIND.KEYMAP_OFFICER: return new S_FIX_ARRAY_KEYMAP_OFFICER();
			case E_KIND.SHIP_ENHANCE_COST:		return new S_FIX_ARRAY_SHIP_ENHANCE_COST();
			case E_KIND.SKILL_TIMING:			return new S_FIX_ARRAY_SKILL_TIMING();
			case E_KIND.SKILL_EXPLAIN_FREE:		return new S_FIX_ARRAY_SKILL_EXPLAIN_FREE();
			// The kind spelled SCOUT_CHARAGE_POINT gets S_FIX_ARRAY_SCOUT_CHARGE_POINT.
			case E_KIND.SCOUT_CHARAGE_POINT:	return new S_FIX_ARRAY_SCOUT_CHARGE_POINT();
			case E_KIND.QUEST_JUDGEMENT:		return new S_FIX_ARRAY_QUEST_JUDGEMENT();
			case E_KIND.QUEST_GUIDE:			return new S_FIX_ARRAY_QUEST_GUIDE();
			case E_KIND.TREASURE_UNLOCK:		return new S_FIX_ARRAY_TREASURE_UNLOCK();
			case E_KIND.SALVAGE_SHOP:			return new S_FIX_ARRAY_SALVAGE_SHOP();
			case E_KIND.TREASURE_UNLOCK_BONUS:	return new S_FIX_ARRAY_TREASURE_UNLOCK_BONUS();
			case E_KIND.TREASURE_MAP_TERRAIN_NAME: return new S_FIX_ARRAY_TREASURE_MAP_TERRAIN_NAME();
			case E_KIND.TREASURE_HINT_COST_TABLE: return new S_FIX_ARRAY_TREASURE_HINT_COST_TABLE();
			case E_KIND.TREASURE_SALVAGE_PT:	return new S_FIX_ARRAY_TREASURE_SALVAGE_POINT();
			case E_KIND.SALVAGE_SHOP_LIMIT:		return new S_FIX_ARRAY_SALVAGE_SHOP_LIMIT();
			case E_KIND.TREASURE_MAP_COMMON_TABLE: return new S_FIX_ARRAY_TREASURE_MAP_COMMON_TABLE();
			case E_KIND.TREASURE_MAP_COMMON_NAME: return new S_FIX_ARRAY_TREASURE_MAP_COMMON_NAME();
			// SEA_SEARCH_FISHING_TREASURE_TABLE gets S_FIX_ARRAY_FISHING_TREASURE_TABLE, the class
			// GetArrayFishingTreasureTable casts to.
			case E_KIND.SEA_SEARCH_FISHING_TREASURE_TABLE: return new S_FIX_ARRAY_FISHING_TREASURE_TABLE();
			case E_KIND.BEGINNER_INVITE:		return new S_FIX_ARRAY_BEGINNER_INVITE();
			case E_KIND.BEGINNER_INVITE_TITLE:	return new S_FIX_ARRAY_BEGINNER_INVITE_TITLE();
			case E_KIND.BEGINNER_INVITE_INFO_1: return new S_FIX_ARRAY_BEGINNER_INVITE_INFO_1();
			case E_KIND.BEGINNER_INVITE_INFO_2: return new S_FIX_ARRAY_BEGINNER_INVITE_INFO_2();
			case E_KIND.SEASON_CP_BONUS:		return new S_FIX_ARRAY_SEASON_CP_BONUS();
			case E_KIND.SEASON_CP_SHOP_ITEM:	return new S_FIX_ARRAY_SEASON_CP_SHOP_ITEM();
			case E_KIND.SEASON_CP_SHOP_PROB_ITEM: return new S_FIX_ARRAY_SEASON_CP_SHOP_PROB_ITEM();
			case E_KIND.GUILD_BOSS_EVENT_INFO:	return new S_FIX_ARRAY_GUILD_BOSS_EVENT_INFO();
			case E_KIND.GUILD_BOSS_BOSS:		return new S_FIX_ARRAY_GUILD_BOSS_BOSS();
			case E_KIND.GUILD_BOSS_AREA:		return new S_FIX_ARRAY_GUILD_BOSS_AREA();
			case E_KIND.GUILD_BOSS_KILLER_CARD: return new S_FIX_ARRAY_GUILD_BOSS_KILLER_CARD();
			case E_KIND.GUILD_BOSS_SHIP:		return new S_FIX_ARRAY_GUILD_BOSS_SHIP();
			case E_KIND.GUILD_BOSS_SHOP:		return new S_FIX_ARRAY_GUILD_BOSS_SHOP();
			case E_KIND.GUILD_BOSS_DAILY_RANK_REWARD: return new S_FIX_ARRAY_GUILD_BOSS_DAILY_RANK_REWARD();
			case E_KIND.GUILD_BOSS_TOTAL_RANK_REWARD: return new S_FIX_ARRAY_GUILD_BOSS_TOTAL_RANK_REWARD();
			case E_KIND.GUILD_BOSS_AREA_EFFECT: return new S_FIX_ARRAY_GUILD_BOSS_AREA_EFFECT();
			case E_KIND.GUILD_BOSS_LOGIN_BONUS: return new S_FIX_ARRAY_GUILD_BOSS_LOGIN_BONUS();
			case E_KIND.EVENT_CATE_RECIPE:			return new S_FIX_ARRAY_EVENT_CATE_RECIPE();
			case E_KIND.EVENT_CATE_RECIPE_HINT:		return new S_FIX_ARRAY_EVENT_CATE_RECIPE_HINT();
			case E_KIND.EVENT_CATE_DIG_RUIN_BASE:	return new S_FIX_ARRAY_EVENT_CATE_DIG_RUIN_BASE();
			case E_KIND.EVENT_CATE_DIG_RUIN:		return new S_FIX_ARRAY_EVENT_CATE_DIG_RUIN();
			case E_KIND.EVENT_CATE_TRIAL:			return new S_FIX_ARRAY_EVENT_CATE_TRIAL();
			// A new kind needs its case added alongside these, using the class its getters cast
			// to, as well as a path entry in STR_LOCAL_PATH at the same position.
			case E_KIND.EVENT_CATE_TRIAL_CATEGORY:	return new S_FIX_ARRAY_EVENT_CATE_TRIAL_CATEGORY();

			// The sentinels get a plain base container so the list keeps one entry per enum index.
			case E_KIND.INVALID:
			case E_KIND.FIX_MAX:
				return new S_FIX_ARRAY_BASE();

			// A kind with no case here logs an error and stores null at its index. BuildData would
			// then throw a NullReferenceException on that entry outside its try block.
			default:			
				// The message is the same for every unhandled kind and does not name the kind.
				Debug.LogError("you have to add other case.");
				break;	
		}

		// Reached only through the default branch, because every listed case returns directly.
		return null;

	}

	/// <summary>
    ///何種類かは必ず指定しなければならない「チェックは十分に」
    ///未使用データならnullが返却される
    /// </summary>
    protected S_FIX_ARRAY_BASE GetArrayInternal(E_KIND _kind)
    {
        // Lookups never trigger a load. A table that has not gone through BuildData, Init,
        // StepInit or UniqueInit yields null, even if its data is available.
        if(!IsBuild(_kind))
        {
            // The log names the kind, for example "Until build : CARD", so a getter called before
            // its table is built can be traced.
            Debug.LogError("Until build : " + _kind);
            return null;
        }

		// Typed getters cast this result with "as", so a mismatch between CreateData and the
		// getter's type also surfaces as null.
		return m_arData[(int)_kind];
    }


    /// <summary>
    /// Shared by every integer-id FindData accessor. The _index argument is passed to the
    /// container's FindByID unchanged, and how it is matched is decided by that container.
    /// </summary>
    protected S_FIX_BASE FindDataInternal(E_KIND _kind, int _index)
    {
        // Unlike GetArrayInternal, an unbuilt table returns null here without logging anything.
        // Callers cannot tell "not built" from "id not found".
        if (!IsBuild(_kind))
        {
            return null;
        }

            // The container at this index is the one CreateData made for the kind and BuildData
            // filled.
            return m_arData[(int)_kind].FindByID(_index);
    }

	/// <summary>
	/// Applies the same build gate as FindDataInternal but matches by identifier string through
	/// FindByIdentify. In this class only the MESSAGE table is queried this way.
	/// </summary>
	protected S_FIX_BASE FindDataInternalIdentify(E_KIND _kind, string _identify)
	{
		if (!IsBuild(_kind))
		{
			return null;
		}

		return m_arData[(int)_kind].FindByIdentify(_identify);
	}

	//ローカライズ対象
	public static string GetMes(E_SYS_MES eMes)
	{
		// Messages are keyed by the enum member's name string, not its numeric value, so renaming
		// an E_SYS_MES member breaks its lookup.
		S_FIX_MESSAGE data = MgrGVFix.FindDataMessage(eMes.ToString());
		// A null here covers both an unbuilt MESSAGE table and an identifier with no entry.
		if (data == null)
		{
			// If the message table lacks the entry, or is not built yet, a few ids fall back to
			// UtilFixMes. All other ids log an error and return an empty string.
			E_FIX_MES fixMes = GetFixMesBySysMes(eMes);
			// For the six ids that GetFixMesBySysMes maps, for example Others_MSG_OTHERS_PLUS, the
			// text comes from UtilFixMes instead and no error is logged.
			if (fixMes != E_FIX_MES.INVALID)
			{
				// This fallback text is returned without passing through Util.ReplaceMsg, unlike
				// text taken from the table.
				return UtilFixMes.GetMes(fixMes);
			}
			else
			{
				// Fetched only to report the table size. When MESSAGE is unbuilt, this call also
				// logs its own "Until build : MESSAGE" error before the line below.
				S_FIX_ARRAY_MESSAGE ar = GetArrayMessage();
				// The log shows the table size as -1 when the message table is not built.
				Debug.LogError("No Message Data : " + eMes + " count :" + (int)eMes + "/" + (ar == null ? (-1) : ar.NUM));
				// Returning an empty string lets callers continue, and the placeholder overloads
				// then find nothing to replace.
				return string.Empty;
			}
		}
		// The stored text may still contain {0} to {8} markers, which the overloads below fill in.
		string strMes = data.MES;
		// The stored text goes through Util.ReplaceMsg before the caller's placeholders are
		// substituted.
		strMes = Util.ReplaceMsg(strMes);
		return strMes;
	}
	/// <summary>
	/// One-argument form. Its result is the input to the two-argument overload.
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0)
	{
		// Each overload builds on the one with one fewer argument, so {0} is replaced first and
		// {8} last. Text inserted for an earlier placeholder that itself contains "{n}" is
		// replaced again by a later step.
		string strOut = GetMes(_esm);
		// The argument must not be null because ToString is called on it, even when the message
		// has no "{0}".
		strOut = ReplaceMes(strOut, "{0}", _s0.ToString());

		return strOut;
	}

	/// <summary>
	/// Worked example: for text "{0} got {1}" with _s0 "A" and _s1 5, the call below yields "A got
	/// {1}", and the next line makes it "A got 5".
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0, object _s1)
	{
		string strOut = GetMes(_esm, _s0);
		// _s1 must be non-null for the same reason as _s0.
		strOut = ReplaceMes(strOut, "{1}", _s1.ToString());

		return strOut;
	}

	/// <summary>
	/// Adds {2} after {0} and {1} have been replaced by the shorter overloads.
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0, object _s1
									, object _s2)
	{
		string strOut = GetMes(_esm, _s0, _s1);
		strOut = ReplaceMes(strOut, "{2}", _s2.ToString());

		return strOut;
	}

	/// <summary>
	/// Adds {3}; all four arguments must be non-null.
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0, object _s1
									, object _s2, object _s3)
	{
		string strOut = GetMes(_esm, _s0, _s1, _s2);
		strOut = ReplaceMes(strOut, "{3}", _s3.ToString());

		return strOut;
	}

	/// <summary>
	/// Adds {4} on top of the four-argument result.
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0, object _s1
									, object _s2, object _s3
									, object _s4)
	{
		string strOut = GetMes(_esm, _s0, _s1, _s2, _s3);
		strOut = ReplaceMes(strOut, "{4}", _s4.ToString());

		return strOut;
	}

	/// <summary>
	/// Adds {5} on top of the five-argument result.
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0, object _s1
									, object _s2, object _s3
									, object _s4, object _s5)
	{
		string strOut = GetMes(_esm, _s0, _s1, _s2, _s3, _s4);
		strOut = ReplaceMes(strOut, "{5}", _s5.ToString());

		return strOut;
	}

	/// <summary>
	/// Adds {6} on top of the six-argument result.
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0, object _s1
									, object _s2, object _s3
									, object _s4, object _s5
									, object _s6)
	{
		string strOut = GetMes(_esm, _s0, _s1, _s2, _s3, _s4, _s5);
		strOut = ReplaceMes(strOut, "{6}", _s6.ToString());

		return strOut;
	}

	/// <summary>
	/// Adds {7} on top of the seven-argument result.
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0, object _s1
									, object _s2, object _s3
									, object _s4, object _s5
									, object _s6, object _s7)
	{
		string strOut = GetMes(_esm, _s0, _s1, _s2, _s3, _s4, _s5, _s6);
		strOut = ReplaceMes(strOut, "{7}", _s7.ToString());

		return strOut;
	}

	/// <summary>
	/// The longest fixed overload, covering {0} to {8}. Ten or more arguments go to the params
	/// version below.
	/// </summary>
	public static string GetMes(E_SYS_MES _esm, object _s0, object _s1
									, object _s2, object _s3
									, object _s4, object _s5
									, object _s6, object _s7
									, object _s8)
	{
		string strOut = GetMes(_esm, _s0, _s1, _s2, _s3, _s4, _s5, _s6, _s7);
		strOut = ReplaceMes(strOut, "{8}", _s8.ToString());

		return strOut;
	}

	/// <summary>The arguments as one array, as many callers hand them: {0} is the first.</summary>
	public static string GetMes(E_SYS_MES _esm, params object[] _args)
	{
		// With one to nine separate arguments, C# picks the fixed overloads above, because they
		// apply without expanding params. This version is chosen for an object[] or for ten or
		// more arguments.
		string strOut = GetMes(_esm);
		// Placeholders are numbered from {0} by array position. An empty array returns the plain
		// message, and a null element throws on ToString.
		for (int i = 0; i < _args.Length; i++)
		{
			// For args {"A", 3}, the first pass replaces {0} with "A" and the second replaces {1}
			// with "3".
			strOut = ReplaceMes(strOut, "{" + i + "}", _args[i].ToString());
		}

		return strOut;
	}

	/// <summary>
	/// _mes must be non-null, since Contains is called on it.
	/// </summary>
	private static string ReplaceMes(string _mes
										, string _bfr, string _aft)
	{
		string strOut = _mes;
		// Text without the placeholder is returned unchanged. Every occurrence of the placeholder
		// is replaced.
		if (_mes.Contains(_bfr))
		{
			// String.Replace compares ordinally and returns a new string, so the caller's copy of
			// _mes is not altered.
			strOut = _mes.Replace(_bfr, _aft);
		}

		return strOut;
	}

	//1オリジン
	public static string GetCulture(byte _nCulture)
	{
		// Only values 1 to 41 are accepted. They map to consecutive E_SYS_MES members starting at
		// Culture_MSG_CULTURE_DANCE; for example, 3 maps to the member two after it.
		if (_nCulture < 1 || _nCulture > 41) return string.Empty;

		// The enum arithmetic relies on the 41 culture messages being declared consecutively in
		// E_SYS_MES. For example, 1 gives Culture_MSG_CULTURE_DANCE itself and 41 gives the member
		// 40 after it.
		return GetMes((E_SYS_MES)(E_SYS_MES.Culture_MSG_CULTURE_DANCE + _nCulture - 1));
	}

	//1オリジン
	public static string GetPointType(int _nPointType)
	{
		// The id is 1-based and has no range check, so 0 or an out-of-range value yields a
		// neighbouring or undefined E_SYS_MES, which falls into GetMes's missing-message path.
		return GetMes((E_SYS_MES)(E_SYS_MES.PointType_MSG_POINT_TYPE_SMALL + _nPointType - 1));
	}

	/// <summary>
	/// パス結合して返してあげる
	/// </summary>
	protected TextAsset[] GetLocalTextAsset(E_KIND _kind)
	{
		// STR_LOCAL_PATH must have exactly one entry per E_KIND value, in the same order, because
		// it is indexed by (int)_kind. If an enum member is added without a matching path, every
		// kind gets null here, not just the new one.
		if (STR_LOCAL_PATH.Length != System.Enum.GetValues(typeof(E_KIND)).Length)
		{
			// The log names the kind that was being built, which is not necessarily the kind whose
			// path entry is missing.
			Debug.LogError("You have to Add Local Path :" + _kind.ToString());
			return null;
		}

		// The INVALID and FIX_MAX slots hold empty strings, so they fall through to the null
		// return below instead of loading anything.
		string strBase = STR_LOCAL_PATH[(int)_kind];
		// Only entries with a path load assets. Every non-empty entry in the table has the
		// "DataText/Name" form that the split below expects.
		if (strBase != string.Empty)
		{
			// For "DataText/DataCard" this gives "DataText". The separator is added back when
			// MgrGVBundle is called.
			string strDir = Path.GetDirectoryName(strBase);
			// For "DataText/DataCard" this gives "DataCard", which becomes the asset name for slot
			// 0 and, with "Local" appended, for slot 1.
			string strFile = Path.GetFileName(strBase);

			// Slot 0 holds the base table and slot 1 holds the file of the same name with "Local"
			// appended. For example, "DataText/DataItem" loads "DataText/" + "DataItem" and
			// "DataText/" + "DataItemLocal". Either slot may be null if the bundle lacks that
			// asset.
			TextAsset[] paTextAsset = new TextAsset[2];
			paTextAsset[0] = MgrGVBundle.GetData<TextAsset>(strDir + "/", strFile);
			paTextAsset[1] = MgrGVBundle.GetData<TextAsset>(strDir + "/", strFile + "Local");

			return paTextAsset;
		}

		// Only INVALID and FIX_MAX have empty paths, and BuildData returns before asking for them,
		// so BuildData never receives this null.
		return null;
	}

	/// <summary>
	/// These are the ids that still produce text when the message table is unavailable. Every other
	/// id maps to INVALID.
	/// </summary>
	static protected E_FIX_MES    GetFixMesBySysMes(E_SYS_MES eMes)
	{
		// Only the six cases below have a built-in fallback text.
		switch (eMes)
		{
			case E_SYS_MES.General_MSG_GENERAL_SOUND_VOLUME_SET:	return E_FIX_MES.SOUND_VOLUME_SET;
			case E_SYS_MES.General_MSG_GENERAL_SOUND_BGM_TITLE:		return E_FIX_MES.SOUND_BGM_TITLE;
			case E_SYS_MES.General_MSG_GENERAL_SOUND_SE__TITLE:		return E_FIX_MES.SOUND_SE_TITLE;
			case E_SYS_MES.Others_MSG_OTHERS_PLUS:					return E_FIX_MES.OTHERS_PLUS;
			case E_SYS_MES.Others_MSG_OTHERS_HYPHEN:				return E_FIX_MES.OTHERS_HYPHEN;			
			
			case E_SYS_MES.Info_MSG_INFO_DICISION:					return E_FIX_MES.INFO_DECISION;

			default:
				// INVALID tells GetMes to log the missing message and return an empty string.
				return E_FIX_MES.INVALID;
		}
	}
}
