/*
 * Runs the whole app from one MonoBehaviour that is reached through the static Inst getter. Inst
 * finds or creates the object and puts it under a DontDestroyOnLoad root. Init, called once, loads
 * the shared font, fills the scene-name and window tables, starts other managers, loads the stored
 * preference flags and copies the event templates. Scenes report themselves through RegSceneInfo,
 * and GetView, ReserveCom and IsReserveReady read that record to hold a command until the view
 * changes. A one-slot object handoff, a capped text log and a comma-separated campaign record in
 * PlayerPrefs make up the rest of the shared state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

//----------------------------------------------------------------------
//!
/*!
	@brief	アプリ全体管理クラス
*/
//----------------------------------------------------------------------

public class MgrGVApp : MonoBehaviour
{
	/// <summary>
	/// This field is public, so Unity serializes it, and it only gets a value when it is set on the
	/// prefab or scene object that Inst adopts. A manager built by the AddComponent fallback starts
	/// with this field null, and Init then logs and skips the CoreEvents copy. Init only uses its
	/// gameObject, as the template passed to Instantiate.
	/// </summary>
	public Soomla.CoreEvents m_core;
	/// <summary>
	/// This is the template for the StoreEvents copy made in Init. It follows the same rule as
	/// m_core: it has a value only when set on the prefab or scene object, never on the fallback
	/// object.
	/// </summary>
	public Soomla.Store.StoreEvents m_store;
	public GUISkin DEBUG_SKIN;
	//----------------------------------------------------------------------
	//! @brief	Singleton
	//----------------------------------------------------------------------
	private static MgrGVApp instance = null;
	/// <summary>
	/// Every static accessor in this class goes through this getter, so the first read of any of
	/// them creates the manager if it does not exist yet. The lookup order is fixed. First it
	/// reuses any MgrGVApp already in the scene. Next it instantiates the "MgrApp/MgrGVApp" prefab
	/// from Resources. As a last resort it adds the component to a new empty GameObject.
	/// </summary>
	public static MgrGVApp Inst
	{
		// The static field caches the manager once it is found, so after the first read each
		// access costs one null check. Unity overloads == for UnityEngine.Object, so a destroyed
		// manager compares equal to null. The next read then runs the whole lookup again and can
		// produce a new object whose fields, m_bInitialized included, are back at their defaults.
		get
		{
			if (instance == null)
			{
				//既存のインスタンスを探す
				instance = FindObjectOfType(typeof(MgrGVApp)) as MgrGVApp;
				// FindObjectOfType returns only active objects. A MgrGVApp on an inactive
				// GameObject is therefore not reused, and the prefab path runs instead.
				if (instance == null)
				{
					// If the prefab is missing, Resources.Load returns null and Instantiate(null)
					// throws. The GO null check below only covers a prefab that loads but is not a
					// GameObject.
					GameObject GO = Instantiate(Resources.Load("MgrApp/MgrGVApp")) as GameObject;
					if (GO != null)
					{
						// GetComponent searches only the root GameObject of the instantiated
						// prefab. The component must sit on that root; if it sits on a child, it
						// is not found and the fallback below is used.
						instance = GO.GetComponent<MgrGVApp>();
					}
					// This also covers a prefab that loads but carries no MgrGVApp component. In
					// that case the fallback object is created, and the instantiated prefab stays
					// in the scene.
					if (instance == null)
					{
						GO = new GameObject("MgrGVApp");
						// AddComponent creates a bare component with default field values. On this
						// object m_core, m_store and DEBUG_SKIN are null, so Init logs both event
						// templates as missing.
						instance = GO.AddComponent<MgrGVApp>();
					}
					// The "Managers" root is marked DontDestroyOnLoad once, when it is created
					// here. Parenting the manager under it is what keeps the manager alive across
					// scene loads. A "Managers" object that already exists is reused as found and
					// is not marked again.
					GameObject Mgr = GameObject.Find("Managers");
					// GameObject.Find matches by name and skips inactive objects. Any active
					// object already named "Managers", wherever it came from, becomes the parent.
					// An inactive one is not found, so a second root is created.
					if (Mgr == null)
					{
						Mgr = new GameObject("Managers");
						DontDestroyOnLoad(Mgr);
					}
					// Reparenting happens only for a newly created instance. An instance found in
					// the scene keeps whatever parent it already has.
					instance.transform.parent = Mgr.transform;
				}
				// This runs whenever the cached reference is null, including when an existing
				// scene instance was just found. It runs once per resolution, not once per object.
				instance.InitInternal();
			}
			// The reference returned is never null. Every path above either finds, instantiates or
			// adds a component before this point, or throws from Instantiate when the prefab is
			// missing.
			return instance;
		}
	}

	//----------------------------------------------------------------------
	//! @brief	初期化完了
	//----------------------------------------------------------------------
	bool m_bInitialized = false;

	//----------------------------------------------------------------------
	//! @brief	静的上り情報初期化
	//----------------------------------------------------------------------
	bool m_bInitSatatic		= false;
	/// <summary>
	/// Reading this creates the manager through Inst if needed. It is true only after InitStatic
	/// has run.
	/// </summary>
	public static bool IsInitStatic
	{
		// This flag is separate from m_bInitialized. InitStatic sets it without Init having run,
		// and Init never reads or writes it.
		get{ return Inst.m_bInitSatatic; }
	}

	//----------------------------------------------------------------------
	//! 現シーン情報
	//----------------------------------------------------------------------
	S_INFO_SCENE m_rInfoScene	= null;

	//----------------------------------------------------------------------
	//! 予約リファレンス（画面遷移完成後に指定画面に対して予約実行を行う
	//! 該当画面遷移が実行されていてViewIDが一致した場合は動作を継続
	//! 不一致の場合は本情報を消去して動作を中止
	//----------------------------------------------------------------------
	int m_nReserveID					= 0;
	/// <summary>
	/// Holds the VIEW_ID of the scene that was current when ReserveCom was called. It is 0 when
	/// nothing is reserved.
	/// </summary>
	public static int	RESERVE_VIEW_ID{get{ return Inst.m_nReserveID; }}

	//----------------------------------------------------------------------
	//! 予約動作（画面遷移完成後に指定画面に対して予約実行するコマンド
	//----------------------------------------------------------------------
	E_COM_RESERVE m_eReserve			= E_COM_RESERVE.INVALID;
	/// <summary>
	/// INVALID means no command is pending. IsReserveReady never reports ready while this is
	/// INVALID.
	/// </summary>
	public static E_COM_RESERVE	RESERVE_COM{get{ return Inst.m_eReserve; }}
	
	//----------------------------------------------------------------------
	//! キーに保持しているフラグたち
	//----------------------------------------------------------------------
	bool m_bShowPlayHint = true;
	/// <summary>
	/// The three flags are stored in PlayerPrefs as ints, 1 for on and 0 for off. On read, any
	/// value greater than 0 counts as on.
	/// </summary>
	static string KEY_PLAY_HINT = "SHOW_PLAY_HINT";
	/// <summary>
	/// Init loads this flag from PlayerPrefs. Before Init has run, it reports the field default of
	/// true, not the stored choice.
	/// </summary>
	public static bool SHOW_PLAY_HINT{get{ return Inst.m_bShowPlayHint; }}

	/// <summary>
	/// This is the player-comment flag. Init loads it and SetShowPlayerComment saves it, the same
	/// way as the hint flag but under its own key.
	/// </summary>
	bool m_bShowPlayerComment = true;
	static string KEY_PLAYER_COMMENT = "SHOW_PLAYER_COMMENT";
	public static bool SHOW_PLAYER_COMMENT{get{ return Inst.m_bShowPlayerComment; }}

	/// <summary>
	/// Unlike the other two flags, this one is not loaded in Init. It keeps its default of true
	/// until CheckPushNotificationReceive or SetPushNotificationReceive runs.
	/// </summary>
	bool m_bPushNotificationReceive = true;
	/// <summary>
	/// In this class the key is read and written only by CheckPushNotificationReceive and
	/// SetPushNotificationReceive; Init never touches it.
	/// </summary>
	static string KEY_PUSH_NOTIFICATION_RECEIVE = "PUSH_NOTIFICATION_RECEIVE";
	public static bool PUSH_NOTIFICATION_RECEIVE{get{ return Inst.m_bPushNotificationReceive; }}

	//----------------------------------------------------------------------
	//! 指定情報を移送するためのリファレンス
	//----------------------------------------------------------------------
	object m_rRecv	= null;

	//----------------------------------------------------------------------
	//! キャンペーンを最後に見たときのデータ情報
	//----------------------------------------------------------------------
	static string LAST_LOOK_CAMPAIGN_DATA_DATE_STR		= "LASTLOOKCAMPDATE_STR";

	//----------------------------------------------------------------------
	//!	Nativeへの送信が出来ない場合にログを保管しておく
	//!	※ただしAssertログとErrorログは監視しているのでパス
	//----------------------------------------------------------------------
	List<S_INFO_BACKLOG> m_arBackLog = null;
	/// <summary>
	/// This stays null until Init runs. AddBackLog called before Init throws a
	/// NullReferenceException.
	/// </summary>
	public static List<S_INFO_BACKLOG> BACKLOG{get{ return Inst.m_arBackLog; }}
	
	//----------------------------------------------------------------------
	//! 動作状態の切り替え
	//----------------------------------------------------------------------
	bool m_bActive = true;
	public static bool	IS_ACTIVE{ get{ return Inst.m_bActive; } }

	//----------------------------------------------------------------------
	//! シーン文字列群
	//----------------------------------------------------------------------
	public static string[] STR_SCENE =
	{
		string.Empty, "SceneLogoEx", "SceneCheckAsset", "SceneLogo", "SceneTitle", "SceneLogin", "ScenePort", 
		"SceneMarket", "SceneCharacter", "SceneFleet", "ScenePier", "SceneRequest", "SceneInvestigate", "SceneSea",
		"SceneVoyageResult", "SceneBattle", "SceneBattleResult", "SceneScenario", "SceneMDEdit", "SceneDig", "SceneAlbum",
		"SceneLot", "SceneShop", "SceneFriend", "SceneItem", "SceneInputName", "SceneBriefing", "SceneGuild",
		"SceneBox", "SceneMillionaire", "SceneVillage", "SceneFriendInvite", "SceneInviteInputCode", "SceneTester",
		"SceneTesterChara", "SceneTesterTerrain", "SceneTesterProduct", "SceneTesterOcean", "SceneTesterShipCamera",
		"SceneTesterStill", "SceneTesterCameraSea", "SceneTesterSkill", "SceneSerial", "ScenePVP", "SceneHomebase",
		"SceneLadderPVP", "SceneCompetition", "SceneURScout", "SceneGuildBoss", "SceneCateStorage"
	};
	
	void Start()
	{
	}

	void Update()
	{
	}

	/// <summary>
	/// When both BGM and SE are off, fading is skipped entirely. If only one is off, both managers
	/// are still asked to fade. _bPauseStatus false means the app is resuming, so sound fades back
	/// in.
	/// </summary>
	void OnApplicationPause(bool _bPauseStatus)
	{
		// IsSoundOff is asked again on each pause and resume event. Nothing is remembered between
		// the two, so each event decides on its own whether to fade.
		if(MgrGVBGM.IsSoundOff() && MgrGVSE.IsSoundOff())
		{
			return;
		}
		UnityEngine.Debug.Log("pause : " + _bPauseStatus);

		if(!_bPauseStatus)
		{
			MgrGVBGM.FadeIn();
			MgrGVSE.FadeIn();
		}
		else
		{
			MgrGVBGM.FadeOut();
			MgrGVSE.FadeOut();
		}

	}
	
	/// <summary>
	/// This mirrors the pause handling on quit: it fades out unless both sound channels are off.
	/// </summary>
	void OnApplicationQuit()
	{
		if(MgrGVBGM.IsSoundOff() && MgrGVSE.IsSoundOff())
		{
			return;
		}
		MgrGVBGM.FadeOut();
		MgrGVSE.FadeOut();
	}

	//----------------------------------------------------------------------
	//! 初期化
	//----------------------------------------------------------------------
	public bool Init()
	{
		// Once the flag is set, every later call returns here at once. A repeated call is
		// therefore cheap, reports success, and repeats none of the registrations, manager inits
		// or template copies below.
		if(m_bInitialized)
		{
			return true;
		}

		// フォントのロード
		GameObject fontRoot = Resources.Load("DataFont/KW_MODE_FONT_36", typeof(GameObject)) as GameObject;
		// The font check comes before every registration step. A failure here therefore leaves the
		// scene and window tables untouched, and a retry does not add duplicate keys.
		if (fontRoot == null)
		{
			// This branch is reached when Resources has nothing at that path, or has an asset that
			// is not a GameObject. The as cast yields null in both cases.
			Debug.LogError("フォントロードの失敗");
			// false is the only failure result Init produces. m_bInitialized stays false, so a
			// later call starts over from the font load.
			return false;
		}

		// The loaded font root may have no UIFont component. In that case font is null, and that
		// null is what gets stored in MgrWnd.
		UIFont font = fontRoot.GetComponent<UIFont>();

		//使用している共通フォントを登録しておく
		MgrWnd.Inst.FONT = font;

		//使用しているシーン情報を登録しておく
		foreach(E_SYS_SCENE eScene in Enum.GetValues(typeof(E_SYS_SCENE)))
		{
			// Dictionary-style Add throws on a duplicate key. The m_bInitialized guard is what
			// keeps a second Init from registering the scenes again.
			SceneRsc.SCENE_TABLE.Add((int)eScene, STR_SCENE[(int)eScene]);
		}

		//使用しているWND情報を登録しておく
		WndRsc.RegWnd(typeof(GVWnd2DEffect),							E_GVWND_RSC_TYPE.NULL);
		// The scene loop just before this fills SceneRsc.SCENE_TABLE by indexing STR_SCENE with
		// each E_SYS_SCENE value cast to int. STR_SCENE has 50 entries, so every enum value must
		// fall between 0 and 49. A value of 50 or more throws IndexOutOfRangeException after part
		// of the table is already filled. Value 0 is paired with string.Empty. A new scene needs
		// the enum and the array extended together, in the same position.
		WndRsc.RegWnd(typeof(GVWndAdmireReward),						E_GVWND_RSC_TYPE.BASE);
		// Each RegWnd call pairs a window class, passed as a Type, with an E_GVWND_RSC_TYPE value.
		// typeof is resolved at compile time, so renaming or removing one of these classes breaks
		// the build at this call.
		WndRsc.RegWnd(typeof(GVWndAlbumOfficer),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndAlbumPort),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndAlbumTrade),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndAlbumTradeDetail),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndAlbumItem),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndAlbumShip),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndAlbumView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndAssetLoadInfo),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndBackLog),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBoxLot),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBoxView),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBriefing),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlAlgo),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlAlgoForeCast),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlAlgoResult),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlCaptain),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlConfirm),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndBtlDamageNumber),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlFlag),								E_GVWND_RSC_TYPE.NULL);
		// INFO is given to two classes in this table: this one and GVChildShipInfo.
		WndRsc.RegWnd(typeof(GVWndBtlMessage),							E_GVWND_RSC_TYPE.INFO);
		// GVWndBtlOcean is the only class registered with RIBBON.
		WndRsc.RegWnd(typeof(GVWndBtlOcean),							E_GVWND_RSC_TYPE.RIBBON);
		WndRsc.RegWnd(typeof(GVWndBtlProduct),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlRaidBossAtkSel),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlRaidBossInfo),					    E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlRaidBossSituation),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlRunAway),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlShipInfo),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndBtlSituation),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlSkill),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndBtlCritical),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndBtlResultMain),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndBtlResultView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBtlArmySelect),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndBundleReward),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCaptainTalk),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBeginnerEventView),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildBeginnerChallenge),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndBeginnerChallenge),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGridBeginnerChallenge),				E_GVWND_RSC_TYPE.NULL);
		// The beginner-challenge group uses NULL for both its ChildGrid and SelGrid entries. The
		// other SelGrid entries in the table use TRUE_NULL, and most ChildGrid entries use DEBUG.
		WndRsc.RegWnd(typeof(GVSelGridBeginnerChallenge),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVSelItemBeginnerChallenge),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildInfoBeginnerChallenge),				E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVWndNinaTalk),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndChanceCounter),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndChangeChart),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCharaBring),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCharaAwake),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCharaBringResult),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCharaAwakeResult),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCharacterView),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndCharaFiring),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndCharaList),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndCharaListView),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCharaStock),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndCharaStockList),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCharaURScoutResult),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndChargeScoutResult),					E_GVWND_RSC_TYPE.BASE);
		// COL_NULL appears only here, for GVWndChartBtn.
		WndRsc.RegWnd(typeof(GVWndChartBtn),							E_GVWND_RSC_TYPE.COL_NULL);
		WndRsc.RegWnd(typeof(GVWndCheckAssetView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndCompetitionExp),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCompetitionForceInfo),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCompetitionPointResult),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCompetitionPVP),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCompetitionPVPConfirm),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCompetitionPVPResult),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCompetitionRanking),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDailyQuest),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDailyQuestInfo),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndDailyStamp),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDept),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndAntimacro),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDeptLarge),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDeptChangeItem),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDigView),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndDiscoverList),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDiscoveryDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDockyardBuildShip),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndDockyardEnhanceContents),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDockyardEnhanceView),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndDockyardManageShip),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndDockyardManageView),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDockyardPartsManage),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndDockyardRepair),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndDockyardRemodel),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDockyardSelectShip),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDockyardSelectShipEnhance),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDockyardSell),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndDockyardShipEnhance),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndDockyardSkillReset),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndDockyardSkillResetExec),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndDockyardRebuildShip),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndEvent),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndEventDifficulty),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventDigTrapAction),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventDigTreasure),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventDigTreasureAction),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventDigHistory),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndEventDigReport),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventDigSubject),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventEnhance),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventEnhanceDetail),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventExp),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventInfo),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndEventItem),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventLoginBonus),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventRanking),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventReward),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventRewardGet),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndExcursionReward),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndExcursionTitle),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndExp),									E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndFashion),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndFishingReward),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndFleetView),							E_GVWND_RSC_TYPE.DEBUG);
		// FOOTER is used only by GVWndFooter.
		WndRsc.RegWnd(typeof(GVWndFooter),								E_GVWND_RSC_TYPE.FOOTER);
		WndRsc.RegWnd(typeof(GVWndFriend),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndFriendView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndGuildApproval),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildCommonInfo),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildLapisDonate),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndGuildOrgMenu),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndGuildBBS),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildDonateLog),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndGuildDonateMenu),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndGuildCreate),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildInfoMenu),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndGuildMemberList),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildSearch),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHangameMyInfo),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHistoryDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseAdjutantOrganize),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseConquestMenu),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomebaseConquestOrganize),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseConquestResult),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomeBaseDeptConquest),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityBuildList),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityDetail),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityDetailwithOfficer),	E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityDestroyConfirm),		E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityFactoryRecipeSelect),	E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityFactoryRecipe),		E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityInfo),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityMain),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityUseMenu),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomebaseFacilityUseStorage),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseInfo),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseInfoMenu),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomebaseReceptionAddOfficer),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomebaseReceptionCarpenter),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomebaseReceptionDaVinci),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomebaseView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndHomebaseDockPartUpgrade),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndHomebaseDockPartsUpgradeInfo),		E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndInformation),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndInfoDetail),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndInputName),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndInputShipName),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndInputNameView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndInvestigateView),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndInvest),								E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndInvestProcess),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndItemBluePrint),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndItemItem),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndItemList),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndItemPackDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndItemShipParts),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndItemTicket),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndItemView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndKeyMapBonus),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndKeyMapGet),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndKeyMapSelectSP),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndKeyMapSubject),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndKeyMapURBringUp),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndKeyMapURSelect),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndKeyMapURBaseSelect),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndOfficer),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndOfficerSmall),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndOrganize),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLoadAssetView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndLinkBanner),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndLogin),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLoginBonus),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLoginView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndLot),									E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLotAbout),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLotManageView),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLotteryResult),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLotView),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndManageShip),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndMarket),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndMarketDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndMarketView),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndPVPInfo),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPVPView),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndPVPTarget),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPVPMyFleetInfo),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPVPHistory),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPVPRanking),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLadderPVPInfo),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLadderPVPView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndLadderPVPTarget),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLadderPVPMyFleetInfo),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLadderPVPRanking),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLadderPVPExplain),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLadderPVPRankingReward),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndMatchConfirm),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndMatchList),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndMatchResultMain),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndMatchScoreReward),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndMenu),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndMillionaireView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndMyFleetInfo),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEnemyFleetInfo),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndNetStatus),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndCompetitionView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndURScoutView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndNews),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndPatchDLInfo),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPierView),							E_GVWND_RSC_TYPE.NULL);
		// PLANE_HEADER, HEADER and HALF_HEADER each go to one class: GVWndPlaneHeader,
		// GVWndPlayerStatus and GVWndSeaHeader.
		WndRsc.RegWnd(typeof(GVWndPlaneHeader),							E_GVWND_RSC_TYPE.PLANE_HEADER);
		WndRsc.RegWnd(typeof(GVWndPlayerSearch),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPlayerStatus),						E_GVWND_RSC_TYPE.HEADER);
		WndRsc.RegWnd(typeof(GVWndPointMall),							E_GVWND_RSC_TYPE.BASE);
		// PLATE appears only here, for GVWndPortInfo.
		WndRsc.RegWnd(typeof(GVWndPortInfo),							E_GVWND_RSC_TYPE.PLATE);
		WndRsc.RegWnd(typeof(GVWndPortView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndPresentAdd),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPresentBox),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPremiumService),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPremiumServiceList),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPVPResultMain),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndQuest),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLadderPVPResultMain),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndQuestDeleteList),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndQuestMiddleList),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndQuestList),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRaidBossInfoDetail),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndRaidBossLog),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRentalShip),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRegulation),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndProfile),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndProfileOther),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRequestView),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndRaidBossResultMain),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRuinConfirm),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRuinDetail),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRuinInfo),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRuinInvestigate),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndRuinList),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndRuinView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndSailWind),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndSalvageResultList),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndSeaHeader),							E_GVWND_RSC_TYPE.HALF_HEADER);
		WndRsc.RegWnd(typeof(GVWndSeaView),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndSeaSearch),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndSelectChart),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndSerialInput),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndSerialOutput),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndSerialView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndScenario),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndScenarioPlayBack),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndTreasureMapDetail),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndShipModel),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndShopItem),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndShopJewel),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndShopSystem),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndShopView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndTitleView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndToolCampaign),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndToolCampaignReward),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndTreasureMap),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndTweet),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndTweetConfig),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndUpgradeBluePrint),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndViewContents),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndVillageBuild),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndVillageView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndVolumeControl),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndVoyageJudge),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndVoyageResult),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndVoyageResultView),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndWorldMap),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndTradeSearch),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndTradeSearchResult),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndVipReward),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndVipRewardDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildVipReward),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndShipRename),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndPlayerRename),						E_GVWND_RSC_TYPE.BASE);
		// The SeasonCP group registers two windows, two child panes, a grid, a grid selector and a
		// selector item. Each shape gets its own kind: BASE, CHILD_BASE, DEBUG, TRUE_NULL and
		// SELITEM_BASE.
		WndRsc.RegWnd(typeof(GVWndSeasonCP),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndSeasonCPPurchaseDetail),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildSeasonCPGeneral),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildSeasonCPPurchase),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildGridSeasonCPPurchaseDetail),		E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelGridSeasonCPPurchaseDetail),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemSeasonCPPurchaseDetail),			E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndGuildLeafDonate),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildAdmireReward),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildAlbumBonus),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildAnecdote),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildAnecdoteDetail),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildBar),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildBoxLot),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildBtlDuelUnit),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildBtlParam),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildBtlPoint),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildBtlSetting),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildBtlShipInfo),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildBtlResultShip),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildChangeChart),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildChangeSymbolColor),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildChart),								E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildChartMission),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildChartMissionReward),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildCharaBringPopup),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildCharaList),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildAllCharaList),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildChatSys),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildCompBonus),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildCompetitionBtlSetting),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildCompetitionExp),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildCompetitionRankingReward),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildCompetitionRewardDisp),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildDailyStamp),						E_GVWND_RSC_TYPE.CHILD_BASE);
		// BUTTON is used by two classes: this one and GVChildInvestDepartmentSelect.
		WndRsc.RegWnd(typeof(GVChildDeptItemInfo),						E_GVWND_RSC_TYPE.BUTTON);
		WndRsc.RegWnd(typeof(GVChildDeptSettings),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildDigBattle),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildDigResult),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildDigReward),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildDigSlot),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildDisposeTreasureMapPopup),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildDockyardBlueprintList),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildDockyardBuildShip),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildDockyardBuildResult),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildDockyardSellShip),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildDockyardSellShipParts),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildDrivePoint),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildEventEnhanceList),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildEventExp),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildEventInfo),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildEventDifficulty),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildEventDigTreasure),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildEventRankingOfficerList),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildEventRankingReward),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildEventRankingRewardDaily),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildEventKillerCardList),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildListExcursionReward),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListExcursionTitle),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildFashionItem),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildFashionList),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildFleetInfo),							E_GVWND_RSC_TYPE.CHILD_BASE);
		// FOUDDATION, spelled as it stands in the enum, is given only to GVChildFleetPower.
		WndRsc.RegWnd(typeof(GVChildFleetPower),						E_GVWND_RSC_TYPE.FOUDDATION);
		WndRsc.RegWnd(typeof(GVChildFlagShipInfo),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildFriendList),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildPVPHistoryList),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildPVPRewardDisp),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildLadderPVPHistory),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildLadderPVPRewardDisp),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildLadderPVPExplain),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildGachaButton),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridAlbumTrade),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridBluePrint),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridDig),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridDiscover),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridDockyardEnhanceCategory),		E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildGridSalePoint),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridHomebaseFacilityFactoryRecipe),	E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridItem),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridItemPackDetail),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridFriend),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridGuildMemberList),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridLotParts),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridMarketDetail),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridMatchRanking),					E_GVWND_RSC_TYPE.DEBUG);
		// The two officer grid entries take NULL, unlike the DEBUG used by the ChildGrid entries
		// around them.
		WndRsc.RegWnd(typeof(GVChildGridOfficer),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildGridAllOfficer),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildGridPresent),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridReward),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridShip),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridShipPart),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridShipRebuild),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridShop),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridPointMall),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridShopOthers),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridPVPHistory),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridTreasureMapDisposable),			E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridTreasureMapUnlockable),			E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridTreasureResult),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGliter),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildGuildBBSComment),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildMemberList),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildGuildSearch),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildSearchResult),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildHangameJewelShopYesNo),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildHomebaseAdjutant),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseChart),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildHomebaseConquestInfo),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildHomebaseConquestOfficer),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseConquestOrganizeOfficer),	E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseConquestOrganizeShip),		E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildHomebaseConquestResult),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildHomebaseConquestStatus),			E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildHomebaseFacilityBuildDetail),		E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildHomebaseFacilityDetail),			E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildHomebaseFacilityDockBaseSlot),		E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseFacilityDockMaterialSlot),	E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseFacilityDetailSP),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseFacilityDetailSPOfficer),	E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseFacilityFactoryRecipeMatterSP),		E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseFacilityFactoryRecipeRestrictionSP),E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildHomebaseInfo),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildHomebaseRepairShip),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildInfoDetail),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildInfoExcursionTitle),				E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildInfoQuest),							E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildInfoQuestMiddle),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildMiddleDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildMiddleDetailQuestInfo),				E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildFlowChart),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildFlowProcess),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildFlowLine),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListQuestMiddle),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildInvestGameCard),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildInvestBar),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildInvestDepartmentSelect),			E_GVWND_RSC_TYPE.BUTTON);
		WndRsc.RegWnd(typeof(GVChildInvestInfo),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildItemEquip),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildKeyMapSubject),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildKingdomDirection),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildKingdomSelect),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildKingdomFlag),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildLevel),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListAlbumBonus),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListAnecdote),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListBackLog),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListBoxLot),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListBuildShip),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListBundleReward),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListCampaign),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListCharaBring),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListCompetitionForce),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListCompetitionRanking),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListDockyardEnhanceView),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListEvent),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListEventDaily),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListGuildApproval),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListGuildBBSLog),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListGuildDonateLog),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListGuildSearchResult),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListHomebaseFacilityBuild),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListHomebaseFacilityInfo),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListInfo),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListIntimacy),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListKeyMap),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListKeyMapBonus),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListKeyMapURBringUp),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListLottery),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListMatch),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListOrgShip),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListPort),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListPremiumService),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListPremiumServiceDetail),			E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListPresent),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListQuest),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListRaidBossHelp),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListRaidBossInfo),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListRental),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListRuin),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListScenario),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListShipSkillProb),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListString),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListTreasureUnlockBonus),			E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListViewContents),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildLot),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildLoginBonus),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildLoginBonusSmall),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildManageShip),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildMatchDetail),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildMarketBuy),							E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildMarketDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildMarketFashion),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildMarketMove),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildMarketPosess),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildMarketSystem),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildMarketTradeGoods),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildMatchRankingList),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildLadderPVPRankingList),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildMypageMenu),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildMypageMenuSub),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildMoney),								E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildJewel),								E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildNPCTop),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildNumberDisplay),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildOfficer),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildOfficerDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildOfficerExp),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildOfficerBox),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildOfficerMax),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildOfficerSkill),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildOfficerSkillDetail),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildOfficerStats),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildOfficerStatsDialog),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildOrganizeMove),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildRentalMove),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildOrganizeShip),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildOrganizeOfficer),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildOrgRental),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildPageButtons),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildMiddleDetailPageButtons),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildPalace),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildPalaceKeyMap),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildPartsLotTable),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildPresentBoxPopup),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildPresetNameEdit),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildPortDisableEnter),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildPortInfo),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildJewelDetail),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildProfileSP),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildProfileRankingSP),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildPVPPoint),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildPVPRankingReward),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildLadderPVPPoint),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildRaidBossHelp),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildRaidBossInfoDetail),				E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildRegulation),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVChildRental),							E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildRemodelShipSlots),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildRewardSlot),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildScoutChanceTable),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildListSerialOutput),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildShipAvailInfo),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildShipIconMove),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildShipInfo),							E_GVWND_RSC_TYPE.INFO);
		WndRsc.RegWnd(typeof(GVChildShipDetail),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildShipDetailDialog),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildShipPartInfo),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildShipPartMove),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildShipRebuildConfirm),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildShipSkill),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildShipSkillProb),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildShipStatsCompare),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildSneakSelect),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildToolCampaign),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildTradeResult),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildTreasureResult),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildTreasureUnlockBonus),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildUpgradeBluePrint),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildURScoutBringPoint),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildVital),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildVoyageSelect),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildVoyageResultShip),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildVoyageResultText),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildWeekRankingReward),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildListVipReward),						E_GVWND_RSC_TYPE.DEBUG);
		// This is the only GVChildList entry with TRUE_NULL; the others use DEBUG or NULL.
		WndRsc.RegWnd(typeof(GVChildListDailyQuestReward),				E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVCharge),									E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChargeBP),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChargeDigPoint),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChargeDrivePoint),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChargeInstantFinish),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChargeVital),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChargeGuildBossEnergy),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVCutIn2DGravity),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVCutInOfficerComment),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVComboBtnText),							E_GVWND_RSC_TYPE.NULL);
		// From here on, the GVSelGrid entries and then the GVSelList entries are all registered
		// with TRUE_NULL.
		WndRsc.RegWnd(typeof(GVSelGridAlbumTrade),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridBluePrint),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridDig),								E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridDiscover),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridDockyardEnhanceCategory),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridSalePoint),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridItem),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridItemPackDetail),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridHomebaseFacilityFactoryRecipe),	E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridFriend),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridGuildMemberList),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridLotParts),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridMarketDetail),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridMatchRanking),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridOfficer),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridAllOfficer),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridPointMall),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridPresent),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridReward),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridShip),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridShipPart),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridShipRebuild),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridShop),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridShopOthers),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridPVPHistory),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridTreasureMapDisposable),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridTreasureMapUnlockable),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelGridTreasureResult),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListAlbumBonus),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListAnecdote),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListBackLog),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListBoxLot),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListBuildShip),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListBundleReward),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListCampaign),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListCompetitionForce),				E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListCompetitionRanking),				E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListDockyardEnhanceView),				E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListEvent),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListEventDaily),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListEventEnhance),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListExcursionReward),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListExcursionTitle),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListGuildApproval),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListGuildBBSLog),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListGuildDonateLog),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListGuildSearch),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListHomebaseFacilityBuild),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListHomebaseFacilityInfo),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListInfo),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListIntimacy),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListKeyMap),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListKeyMapBonus),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListLottery),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListMatch),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListOrgShip),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListPort),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListPremiumService),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListPremiumServiceDetail),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListPresent),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListQuest),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListRaidBossHelp),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListRaidBossInfo),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListRental),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListRuin),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListScenario),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListShipSkillProb),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListString),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListSerialOutput),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListTreasureUnlockBonus),				E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListViewContents),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelListDailyQuestReward),				E_GVWND_RSC_TYPE.TRUE_NULL);
		// Most GVSelItem entries take SELITEM_BASE. The exceptions in this table are the BackLog,
		// GuildDonateLog and HomebaseFacilityFactoryMatter items with TRUE_NULL; the BtlPointBtn,
		// DockyardEnhanceCategory, GuildBBSLog and HomebaseInfo items with NULL; and the Lottery
		// item with DEBUG.
		WndRsc.RegWnd(typeof(GVSelItemAlbumBonus),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemAlbumTrade),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemAnecdote),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemBackLog),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemBoxLot),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemBtlPointBtn),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVSelItemBuildShip),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemBundleReward),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemCampaign),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemCompetitionForce),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemCompetitionRanking),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemDig),								E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemDiscover),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemDockyardEnhanceCategory),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVSelItemDockyardEnhanceView),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemSalePoint),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemEvent),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemEventDigTreasure),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemEventEnhance),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemExcursionReward),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemExcursionTitle),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemGuildApproval),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemGuildBBSLog),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVSelItemGuildDonateLog),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemGuildMemberList),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemHomebaseFacilityBuild),			E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemHomebaseFacilityFactoryRecipe),	E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemHomebaseFacilityFactoryMatter),	E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemHomebaseFacilityInfo),			E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemHomebaseInfo),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVSelItemMatchRanking),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemInfo),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemIntimacy),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemItem),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemItemPackDetail),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemFriend),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemGuildSearch),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemKeyMap),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemKeyMapBonus),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemLotParts),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemLottery),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelItemMatch),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemMarketDetail),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemOfficer),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemOrgShip),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemPort),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemPointMall),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemPremiumService),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemPremiumServiceDetail),			E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemPresent),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemQuest),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemQuestMiddle),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		// GVSelListQuestMiddle takes SELITEM_BASE, while every other GVSelList entry in the table
		// takes TRUE_NULL.
		WndRsc.RegWnd(typeof(GVSelListQuestMiddle),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemRaidBossHelp),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemRaidBossInfo),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemReward),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemRuin),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemScenario),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemSerialOutput),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemShip),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemShipPart),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemShipSkillProb),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemShipRebuild),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemShopItem),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemShopOthers),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemRental),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemString),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemTreasureUnlockBonus),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemViewContents),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemDailyQuestReward),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemPVPHistory),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemTreasureMap),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelItemTreasureResult),					E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndTreasureUnlock),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVSelItemVipReward),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelListVipReward),						E_GVWND_RSC_TYPE.TRUE_NULL);
		// EDIT is used only by GVWndCheck.
		WndRsc.RegWnd(typeof(GVWndCheck),								E_GVWND_RSC_TYPE.EDIT);
		WndRsc.RegWnd(typeof(GVWndComBtn),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndDecoLbl),								E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndFFace),								E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndFShip),								E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndFStill),								E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndHLine),								E_GVWND_RSC_TYPE.TRUE_NULL);
		// LABEL_BUTTON covers both GVWndIconLblBtn and its _SP variant.
		WndRsc.RegWnd(typeof(GVWndIconLblBtn),							E_GVWND_RSC_TYPE.LABEL_BUTTON);
		WndRsc.RegWnd(typeof(GVWndIconLblBtn_SP),						E_GVWND_RSC_TYPE.LABEL_BUTTON);
		WndRsc.RegWnd(typeof(GVWndMildDecoLbl),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndTextArea),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndYesNo),								E_GVWND_RSC_TYPE.BASE);
		// In this run of five, each BAR_ kind goes to exactly one bar class.
		WndRsc.RegWnd(typeof(GVWndBarLarge),							E_GVWND_RSC_TYPE.BAR_LARGE);
		WndRsc.RegWnd(typeof(GVWndBarSmall),							E_GVWND_RSC_TYPE.BAR_SMALL);
		WndRsc.RegWnd(typeof(GVWndBarBattle),							E_GVWND_RSC_TYPE.BAR_BATTLE);
		WndRsc.RegWnd(typeof(GVWndBarShip),								E_GVWND_RSC_TYPE.BAR_SHIP);
		WndRsc.RegWnd(typeof(GVWndBarChargeScout),						E_GVWND_RSC_TYPE.BAR_CHARGE_SCOUT);
		WndRsc.RegWnd(typeof(GVWndOfficerCollectionList),				E_GVWND_RSC_TYPE.BASE);
		// A ChildList, SelList and SelItem triple registered as DEBUG, TRUE_NULL and SELITEM_BASE
		// recurs below. It appears for the beginner invite, level reward, chat system, guild boss
		// history, guild boss skill and Cate lists.
		WndRsc.RegWnd(typeof(GVChildListOfficerCollection),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildInfoOfficerCollection),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListOfficerCollection),				E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemOfficerCollection),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVSelListOfficerCollectionInfo),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemOfficerCollectionInfo),			E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildBattleCollectionYesNoDialog),		E_GVWND_RSC_TYPE.BASE);
		// Every GVProduct entry, from here through GVProductFlowBG, is registered with TRUE_NULL.
		WndRsc.RegWnd(typeof(GVProductAddOfficer),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductAwake),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductBreak),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductBring),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductChartChange),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductChartGet),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductChartMission),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductComplete),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductFashionCreate),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductLevelUp),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductLoginBonusStr),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductRuinBattle),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductScout),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductShipBuild),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductSkillEmit),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductSkillEmitMulti),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductSubTitle),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductTownArrival),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductHistoryClear),					E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductGainSkill),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductIdleReward),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductBtlResult),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductStillEvent),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductFadeEffect),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductDigComp),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductShipEnhance),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductShipRepair),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductHammer),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductWindStorm),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductTextRainbow),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductTextNormal),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductRay),								E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductPVPRank),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductURScout),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductGradBG),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVProductFlowBG),							E_GVWND_RSC_TYPE.TRUE_NULL);
		// The GVMD group gives its data view window BASE, its edit panes DEBUG and GVMDWndEdit2
		// NULL.
		WndRsc.RegWnd(typeof(GVMDWndEditDataView),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVMDChildEditHighlight),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVMDChildEditNation),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVMDChildEditOfficer),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVMDChildEditPlayerQuest),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVMDChildEditPlayerStatus),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVMDChildEditQuest),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVMDChildEditRuin),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVMDChildEditShip),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVMDWndEdit2),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndLogoExView),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVWndInviteInputCodeView),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndInviteInputCode),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndInvitePop),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndBeginnerInvite),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildListBeginnerInviteTargetInfo),		E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListBeginnerInviteTargetInfo),		E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemBeginnerInviteTargetInfo),		E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndBeginnerInviteReward),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildListBeginnerInviteSupport),			E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListBeginnerInviteSupport),			E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemBeginnerInviteSupport),			E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndBeginnerInviteSupport),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildBeginnerInviteSupport),				E_GVWND_RSC_TYPE.NULL);
		// The tester group mostly uses NULL. The terrain view takes DEBUG and GVChildTesterInput
		// takes BASE.
		WndRsc.RegWnd(typeof(GVWndTester),								E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndTesterCharaView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndTesterView),							E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndTesterTerrainView),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVWndTesterOceanView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndTesterProductView),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndTesterShipCamera),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndTesterSkillView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildTesterInput),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndLevelReward),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildListLevelReward),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListLevelReward),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemLevelReward),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndFirstCharge),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndChatSystem),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndChatPrivate),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildListChatSystem),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListChatSystem),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemChatSystem),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndBlock),								E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildBlockList),							E_GVWND_RSC_TYPE.NULL);
		// The block grid repeats the grid shape of DEBUG, TRUE_NULL and SELITEM_BASE. The
		// CateStorage grid further down uses the same shape.
		WndRsc.RegWnd(typeof(GVChildGridBlock),							E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelGridBlock),							E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemBlock),							E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndGuildBossView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndGuildBossBattle),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildBossExplain),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossExplain),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndGuildBossRank),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossRankInfo),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildBossShop),						E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossRankRewardDaily),			E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossInfo),						E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossKillerCard),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossAppoint),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossBattleResultMain),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndGuildBossHistory),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossHistory),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListGuildBossHistory),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListGuildBossHistory),				E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemGuildBossHistory),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndGuildBossRewardDetail),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossRankingReward),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossBattleSkillList),			E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListGuildBossBattleSkillDetail),	E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListGuildBossBattleSkillDetail),		E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemGuildBossBattleSkillDetail),		E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossAreaEffectDetail),			E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildGuildBossBadgeDetail),				E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndTweetFriendAndBlock),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCateStorageView),						E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVWndCateEventHistory),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventCateDigResult),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndEventCateRecipeExp),					E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVWndCateStorage),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildCateShipInfo),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildListCateShip),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListCateShip),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemCateShip),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildCateTradeGoods),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildCateStorage),						E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVChildGridCateStorage),					E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelGridCateStorage),						E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemCateStorage),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVWndCateCooking),							E_GVWND_RSC_TYPE.BASE);
		WndRsc.RegWnd(typeof(GVChildRecipeInfo),						E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildCateCookingMaterial),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildCateCookingSauceUsed),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		WndRsc.RegWnd(typeof(GVChildCateCookingDetail),					E_GVWND_RSC_TYPE.CHILD_BASE);
		WndRsc.RegWnd(typeof(GVChildCateEventHistory),					E_GVWND_RSC_TYPE.NULL);
		WndRsc.RegWnd(typeof(GVChildListCateEventHistory),				E_GVWND_RSC_TYPE.DEBUG);
		WndRsc.RegWnd(typeof(GVSelListCateEventHistory),				E_GVWND_RSC_TYPE.TRUE_NULL);
		WndRsc.RegWnd(typeof(GVSelItemCateEventHistory),				E_GVWND_RSC_TYPE.SELITEM_BASE);
		// This is the last registration. After it, Init calls Init on MgrGVPrefab, MgrGVQuest and
		// MgrGVChat, in that order, before the preference flags are loaded.
		WndRsc.RegWnd(typeof(GVWndCateTrial),							E_GVWND_RSC_TYPE.BASE);

		// 各プレファブの初期化
		MgrGVPrefab.Inst.Init();

		//各クエストデータの初期化
		MgrGVQuest.Inst.Init();

		//チャットシステムの初期化
		MgrGVChat.Inst.Init();

		//プレイヤーキーを作っておく
		if(!PlayerPrefs.HasKey(KEY_PLAY_HINT))
		{
			// A missing key is treated as a first run. The flag is set on, and 1 is written so the
			// key exists from then on.
			m_bShowPlayHint = true;
			// No PlayerPrefs.Save follows here, unlike in the Set methods below. This default
			// reaches disk only when PlayerPrefs is next saved.
			PlayerPrefs.SetInt(KEY_PLAY_HINT, 1);
		}
		else
		{
			// The HasKey check above means a stored value is read here, not GetInt's fallback of
			// 0. For example, a stored 1 or 2 reads as on, and a stored 0 or -1 reads as off.
			int nSetting = PlayerPrefs.GetInt(KEY_PLAY_HINT);
			m_bShowPlayHint = nSetting > 0? true: false;
		}

		//プレイヤーキーを作っておく
		if(!PlayerPrefs.HasKey(KEY_PLAYER_COMMENT))
		{
			// This uses the same first-run handling as the hint flag, also without a Save.
			m_bShowPlayerComment = true;
			PlayerPrefs.SetInt(KEY_PLAYER_COMMENT, 1);
		}
		else
		{
			int nSetting = PlayerPrefs.GetInt(KEY_PLAYER_COMMENT);
			m_bShowPlayerComment = nSetting > 0? true: false;
		}

		//バックログ用に格納情報を初期化しておく
		m_arBackLog = new List<S_INFO_BACKLOG>();

		//Adjustの初期化
		MgrGVAdjust.Inst.Init();

		//初期化を完了状態として確定
		m_bInitialized = true;

		#region CoreEvents
		// A missing CoreEvents reference is only logged, and startup continues without it. The
		// "End" print below runs in either case.
		if(null == m_core) 
		{
			// By this point the backlog list has been created, MgrGVAdjust has been started, and
			// m_bInitialized is already true. An exception in the template copies or the billing
			// init below therefore leaves Init marked done, and later calls return true without
			// retrying those steps. The null test uses Unity's ==, so a destroyed template also
			// counts as missing.
			Soomla.SoomlaUtils.LogDebug("TAG", "Error CoreEvents");
		}
		else
		{
			// print is MonoBehaviour.print, which goes through Debug.Log. These trace lines stay
			// hidden while the logger switch set in InitInternal is off.
			print("CoreEvents Instantiate");
			// A copy of the assigned object is instantiated and renamed, so it can be located
			// under a fixed name. The inspector reference itself is left in place.
			GameObject coreObj = (GameObject)Instantiate(m_core.gameObject);
			// The m_bInitialized guard limits this to one copy per MgrGVApp object. A replacement
			// manager built after the old one is destroyed starts with the flag false, and copies
			// again if its Init runs.
			coreObj.name = "CoreEvents";
		}
		print("CoreEvents Instantiate End");
		#endregion

		#region StoreEvents
		// This follows the same pattern as CoreEvents: a missing reference is logged and skipped.
		if(null == m_store) 
		{
			Soomla.SoomlaUtils.LogDebug("TAG", "Error StoreEvents");
		}
		else
		{
			print("StoreEvents Instantiate");
			// This is the same copy-and-rename step as CoreEvents, under the name StoreEvents,
			// with the same root placement.
			GameObject sotoreObj = (GameObject)Instantiate(m_store.gameObject);
			sotoreObj.name = "StoreEvents";
		}
		print("StoreEvents Instantiate End");
		#endregion

		//Bilingの初期化
		GooglePlayBilling.Inst.Init();

		// GooglePlayBilling.Inst.Init is the last step and runs after the flag is set. Init
		// returns true here whether or not either event template was assigned, so a true result
		// only shows that the font loaded.
		return true;
	}
	
	//----------------------------------------------------------------------
	//! 初期化（静的情報
	//----------------------------------------------------------------------
	public static bool InitStatic()
	{
		//バグ
		MgrGVFix.Inst.Init();

		//静的情報が登録された状態になる
		Inst.m_bInitSatatic = true;

		// InitStatic always returns true and never looks at m_bInitialized, so it can run before
		// or after Init. MgrGVFix.Inst.Init runs before Inst is read. If no manager exists yet,
		// this method creates it only after that call.
		return true;
	}
	
	//----------------------------------------------------------------------
	//! シーンが開始した時の現状態情報の登録
	//----------------------------------------------------------------------
	public static void RegSceneInfo(S_INFO_SCENE rInfo)
	{
		// A null argument is stored as given. GetView then returns null and ReserveCom refuses
		// until a scene is registered again. The reservation fields are not touched here, so a
		// pending reservation survives the scene change, and IsReserveReady relies on that.
		Inst.m_rInfoScene = rInfo;
	}
	//----------------------------------------------------------------------
	//! シーンに属するViewIDを取得する
	//! 取得できなかったらnullを返す
	//----------------------------------------------------------------------
	public static GVWndViewBase GetView()
	{
		// GetView returns null in two cases: when no scene has been registered, and when the
		// window found for VIEW_ID is not a GVWndViewBase, because the as cast fails.
		if(Inst.m_rInfoScene == null)
		{
			return null;
		}
		// Nothing is cached: each call passes the stored scene's VIEW_ID to MgrWnd.Find again.
		return MgrWnd.Find(Inst.m_rInfoScene.VIEW_ID) as GVWndViewBase;
	}

	//----------------------------------------------------------------------
	//! プラットフォームの取得
	//----------------------------------------------------------------------
	public static byte GetPlatform()
	{
		// This is a fixed platform code. It is the same value on every device.
		return 10;
	}

	//----------------------------------------------------------------------
	//! 画面遷移完了まで動作の予約
	//! @brief :	指定ViewIDに対して画面遷移通知を受け取ったら動作を開始して良い予約
	//!			これは以下の動作が必要なときに画面遷移完了が前提となる為に使用する。
	//!			１．画面遷移前から表示されていた画面での描画を継続必要なとき
	//!			２．画面遷移先で演出開始時点の描画テンプレートに利用するとき（例集計画面の
	//!			初期配置に前画面の情報を利用するとき）
	//! @return bool:	予約状態に移ったらtrue、シーン情報が無く予約できないときはfalse
	//----------------------------------------------------------------------
	public static bool ReserveCom(E_COM_RESERVE eCom)
	{
		//ビュー情報なくば進めない
		if(Inst.m_rInfoScene == null)
		{
			// Returning here leaves any earlier reservation in place. The caller only learns that
			// this one was not recorded.
			return false;
		}

		//予約情報を格納しておく
		Inst.m_nReserveID = Inst.m_rInfoScene.VIEW_ID;
		// Storing the ID of the current view, not of the target, is what lets IsReserveReady
		// detect a transition: it waits until the view it finds has a different ID. A second call
		// replaces both fields, so only one command can be pending at a time. eCom is not checked;
		// passing INVALID records an ID, but the reservation never becomes ready.
		Inst.m_eReserve = eCom;

		return true;
	}

	//----------------------------------------------------------------------
	//! 予約情報クリア
	//----------------------------------------------------------------------
	public static void ClearReserve()
	{
		// 0 and INVALID are the "no reservation" state checked by IsReserveReady.
		Inst.m_nReserveID = 0;
		// IsReserveReady never clears the reservation. Once it returns true, it keeps returning
		// true until this method runs or ReserveCom replaces the reservation.
		Inst.m_eReserve = E_COM_RESERVE.INVALID;
	}
	
	//----------------------------------------------------------------------
	//! 予約動作実行可能の確認
	//----------------------------------------------------------------------
	public static bool IsReserveReady()
	{
		//形式上の状態確認
		GVWndViewBase rView = GetView();
		if(rView == null)
		{
			return false;
		}
		
		//画面遷移による状態変更が無い状態で予約状態が動かない
		if(rView.ID == Inst.m_nReserveID)
		{
			// Example: ReserveCom is called while view 5 is current, so 5 is stored. While the
			// window found still has ID 5, this returns false. Once a scene for view 8 is
			// registered and its window is found with ID 8, the IDs differ. With a valid command
			// stored, the method then returns true.
			return false;
		}
		
		//予約動作が定まらないと稼働できない
		if(Inst.m_eReserve == E_COM_RESERVE.INVALID)
		{
			// With nothing reserved, m_nReserveID is 0, so the ID check above passes for any view
			// whose ID is not 0. That leaves this check as the one that reports not ready.
			return false;
		}
		
		//上記のいずれにも該当しないという事は動作準備が整ったと判定する
		return true;
	}

	//----------------------------------------------------------------------
	//! 受受し情報格納
	//----------------------------------------------------------------------
	public static void StoreRecv(object rRecv)
	{
		if(Inst.m_rRecv != null)
		{
			// Storing over a pending value is only logged. The new object replaces the old one,
			// and the slot keeps no trace of the earlier object.
			Debug.LogError("Store Recv is not Null.");
		}
		Inst.m_rRecv = rRecv;
	}
	
	//----------------------------------------------------------------------
	//! 受受し情報を参照取得（しかしこの参照はMgrGVApp内の掛かり受け渡しなので注意
	//----------------------------------------------------------------------
	public static object RefRecv()
	{
		// This reads without clearing, so the same object stays available to later RefRecv or
		// ExtratRecv calls. An empty slot is logged and null is returned.
		object rRecv = Inst.m_rRecv;
		if(rRecv == null)
		{
			Debug.LogError("Store Recv is Null.");
		}
		return rRecv;
	}
	
	//----------------------------------------------------------------------
	//! 受受し情報を取得しつつクリア
	//----------------------------------------------------------------------
	public static object ExtratRecv()
	{
		// This reads and empties the slot in one step. It is the call that frees the slot, so the
		// next StoreRecv does not log an error.
		object rRecv = Inst.m_rRecv;
		if(rRecv == null)
		{
			Debug.LogError("Store Recv is Null.");
		}
		Inst.m_rRecv = null;
		return rRecv;
	}
	

	//----------------------
	//! プレイヤーキーの設定・保存をする
	//! @brief プレイヤーキーの設定・保存をする
	//! @param bool ヒント表示の設定
	//! @retval なし
	//----------------------
	public static void SetShowPlayHint(bool bShowPlayHint)
	{	
		// The field is updated before the write, so SHOW_PLAY_HINT reflects the change at once.
		// PlayerPrefs.Save then writes to disk immediately instead of waiting for PlayerPrefs to
		// be saved later.
		Inst.m_bShowPlayHint = bShowPlayHint;

		int nSetData = Inst.m_bShowPlayHint? 1: 0;		
		PlayerPrefs.SetInt(KEY_PLAY_HINT, nSetData);
		PlayerPrefs.Save();
	}

	//----------------------
	//! プレイヤーキーの設定・保存をする
	//! @brief プレイヤーキーの設定・保存をする
	//! @param bool 戦闘コメントの設定
	//! @retval なし
	//----------------------
	public static void SetShowPlayerComment(bool bShowPlayerComment)
	{	
		// This follows the same update, write and Save pattern as SetShowPlayHint, under the
		// comment key.
		Inst.m_bShowPlayerComment = bShowPlayerComment;

		int nSetData = Inst.m_bShowPlayerComment? 1: 0;		
		PlayerPrefs.SetInt(KEY_PLAYER_COMMENT, nSetData);
		PlayerPrefs.Save();
	}

	//----------------------
	//! プレイヤーキーの設定・保存をする
	//! @brief プレイヤーキーの設定・保存をする
	//! @param bool Push通知未実装バージョン向けの拒否
	//! @retval なし
	//----------------------
	public static void SetPushNotificationReceive(bool bPushNotificationReceive)
	{	
		// This writes the push setting directly. Unlike CheckPushNotificationReceive, it ignores
		// any value stored before.
		Inst.m_bPushNotificationReceive = bPushNotificationReceive;

		int nSetData = Inst.m_bPushNotificationReceive? 1: 0;		
		PlayerPrefs.SetInt(KEY_PUSH_NOTIFICATION_RECEIVE, nSetData);
		PlayerPrefs.Save();
	}

	//----------------------
	//! プレイヤーキーの設定・保存をする
	//! @brief プレイヤーキーの設定・保存をする（ポップアップ確認用に落ち着いたところに記述
	//! @retval なし
	//----------------------
	public static void CheckPushNotificationReceive()
	{
		//何の設定もしていないとき
		if(!PlayerPrefs.HasKey(KEY_PUSH_NOTIFICATION_RECEIVE))
		{
			// On a device with no stored choice, the first check defaults to receiving, records 1
			// and saves at once.
			Inst.m_bPushNotificationReceive = true;
			PlayerPrefs.SetInt(KEY_PUSH_NOTIFICATION_RECEIVE, 1);	
			PlayerPrefs.Save();	
		}
		else//以前何らかの設定をしていたとき
		{
			// A stored value is read back with the same rule as the other flags: above 0 is on,
			// anything else is off.
			int nSetting = PlayerPrefs.GetInt(KEY_PUSH_NOTIFICATION_RECEIVE);
			Inst.m_bPushNotificationReceive = nSetting > 0? true: false;
		}
	}


	// バックログに1行追加する
	public static void AddBackLog(string strName, string strMes)
	{
		// The oldest line is dropped only when the count is already over 100, so the list tops out
		// at 101 entries. For example, at 101 entries the first one is removed, leaving 100, and
		// the new line brings it back to 101.
		if(Inst.m_arBackLog.Count > 100)
		{
			Inst.m_arBackLog.RemoveAt(0);
		}
		
		// Lines are kept in insertion order: index 0 is the oldest line still held and the last
		// index the newest.
		Inst.m_arBackLog.Add(new S_INFO_BACKLOG(strName, strMes));
	}

	//OPクリア時に送信
	public static void OnClearOP()
	{
	}

	//チュートリアル受注時に送信
	public static void OnClearTutorial()
	{
		// This forwards the TUTORIAL value to MgrGVAdjust.TrackEvent; nothing else is recorded
		// here.
		MgrGVAdjust.TrackEvent( MgrGVAdjust.E_TRACK.TUTORIAL );
	}

	// AF計測アトリビューションハンドラ
	public void CheckCV(object rJSON)
	{
		// The argument is joined to the prefix by string concatenation, so it is logged through
		// its ToString, and a null argument logs only the prefix. While the logger switch set in
		// InitInternal is off, nothing is shown.
		Debug.Log("AppsFlyer:"+rJSON);
	}

	//----------------------------------------------------------------------
	//キャンペーンを最後に見たときのデータをローカルプレファレンスから取り出す
	//----------------------------------------------------------------------
	public static string LoadLastLookCampaignDateFromStringPrefs()
	{
		// The result is null, not an empty string, when the key is absent, and
		// GetLastLookCampaignDate tests for that null. A stored empty string comes back as it is.
		string strDateInfo = null;

		if(PlayerPrefs.HasKey(LAST_LOOK_CAMPAIGN_DATA_DATE_STR))
		{
			strDateInfo = PlayerPrefs.GetString(LAST_LOOK_CAMPAIGN_DATA_DATE_STR);
		}

		return strDateInfo;
	}
	
	//----------------------------------------------------------------------
	//GroupID+","を可変数作れるモノ
	//----------------------------------------------------------------------
	public static string MakeLookCampaignStrInfo(int nGroupID,int nNowTime)
	{
		// This builds one record segment: the group ID, a colon, the time and a trailing comma.
		// For example, group 12 at time 345 gives "12:345,". Segments are concatenated to form the
		// stored record, and the trailing comma is why splitting always leaves an empty last
		// piece.
		string strInfo = nGroupID.ToString()+":"+ nNowTime.ToString()+",";

		return strInfo;
	}

	//----------------------------------------------------------------------
	//キャンペーンを最後に見たときのデータをローカルプレファレンスに保存する
	//----------------------------------------------------------------------
	public static void SaveLastLookCampaignDateFromStringPrefs(int nNowTime,int nGroupID)
	{
		// The parameter order is time first, then group. That is the reverse of
		// MakeLookCampaignStrInfo and UpdateLookCampaignInfo, so check the order when calling.
		string strAdd = null;
		string strDateInfo = null;

		strAdd = MakeLookCampaignStrInfo( nGroupID, nNowTime );

		if(PlayerPrefs.HasKey(LAST_LOOK_CAMPAIGN_DATA_DATE_STR))
		{
			strDateInfo = PlayerPrefs.GetString(LAST_LOOK_CAMPAIGN_DATA_DATE_STR);
			if( strDateInfo.Length > 0 )
			{
				// A non-empty record is merged so the group's earlier entry is replaced, not
				// duplicated. For example, a stored "3:1000,5:2000," with group 5 at time 3000
				// becomes "3:1000,5:3000,".
				strDateInfo = UpdateLookCampaignInfo(strDateInfo,nGroupID,nNowTime);
			}
			else
			{
				strDateInfo = strAdd;
			}

		}
		else
		{
			// With no key at all, the record starts as the single new segment, for example
			// "3:1000,".
			strDateInfo = strAdd;
		}

		// The whole record is rewritten on each save and flushed at once with PlayerPrefs.Save.
		PlayerPrefs.SetString(LAST_LOOK_CAMPAIGN_DATA_DATE_STR,strDateInfo);
		PlayerPrefs.Save();
	}
	
	//----------------------------------------------------------------------
	//本操作ではキー情報があって無ければ格納する
	//----------------------------------------------------------------------
	public static string UpdateLookCampaignInfo(string strValue,int nGroupID,int nNowTime)
	{
		// Starting from null works because string += treats null as empty.
		string strSet = null;
		// This notes whether the target group was seen, so the group is appended at most once,
		// after the loop.
		bool bMatchKey = false;

		if(strValue.Length > 0)//ファイル内の情報を切る
		{
			// For example, "3:1000,5:2000," splits into "3:1000", "5:2000" and a final empty
			// string.
			string[] arGroupInfo = strValue.Split(',');

			foreach (var groupinfo in arGroupInfo)
			{
				int nKey	= 0;
				int data	= 0;

				string[] arData = groupinfo.Split(':');
				// The trailing empty segment splits into a single empty element. The short-circuit
				// on arData[0] stops arData[1] from being read for it. A non-empty segment without
				// ':' still throws IndexOutOfRangeException, and a non-numeric part throws
				// FormatException from Convert.ToInt32.
				if(arData[0].Length > 0 && arData[1].Length > 0)
				{
					// Convert.ToInt32 accepts a leading minus sign, so negative values written by
					// MakeLookCampaignStrInfo read back unchanged.
					nKey	= Convert.ToInt32(arData[0]);
					data	= Convert.ToInt32(arData[1]);
				}
				else
				{
					// Skipped segments are dropped from the rebuilt string, so empty fragments do
					// not build up across saves.
					continue;
				}

				// A matching segment keeps its place in the list but gets the new time. Other
				// segments are copied with their stored time, so the order of groups is preserved.
				if( nKey == nGroupID )
				{
					strSet += MakeLookCampaignStrInfo( nKey, nNowTime );
					bMatchKey = true;
				}
				else
				{
					strSet += MakeLookCampaignStrInfo( nKey, data );
				}

			}
		}

		//対象のデータが配列内に見つからないなら格納しておく
		if(!bMatchKey )
		{
			// A group not found in the record goes to the end. For example, group 7 at time 4000
			// added to "3:1000," gives "3:1000,7:4000,".
			strSet += MakeLookCampaignStrInfo( nGroupID, nNowTime );
		}

		// If strValue is empty, the loop is skipped and the result is just the new segment. If the
		// same group appears more than once, every copy gets the new time.
		return strSet;
	}
	
	
	//----------------------------------------------------------------------
	//キャンペーンを最後に見たときのデータをローカルプレファレンスから取り出す
	//----------------------------------------------------------------------
	public static int GetLastLookCampaignDate(int nGroupID)
	{
		// 0 is returned for a missing record and for a group not present. Callers cannot tell
		// either case apart from a stored time of 0.
		int retDate = 0;
		string strDateInfo = null;

		strDateInfo = LoadLastLookCampaignDateFromStringPrefs();
		if(strDateInfo == null)
		{
			return retDate;
		}
	
		if(strDateInfo.Length > 0)//ファイル内の情報を切る
		{
			// This uses the same comma-then-colon parsing as UpdateLookCampaignInfo. A non-empty
			// segment without a colon throws IndexOutOfRangeException here too.
			string[] arGroupInfo = strDateInfo.Split(',');

			foreach (var groupinfo in arGroupInfo)
			{
				int nKey	= 0;
				int data	= 0;

				string[] arData = groupinfo.Split(':');
				// A segment that does not parse leaves nKey and data at 0. A lookup for group 0
				// can therefore stop on the trailing empty segment, and it still returns 0.
				if(arData[0].Length > 0 && arData[1].Length > 0)
				{
					nKey	= Convert.ToInt32(arData[0]);
					data	= Convert.ToInt32(arData[1]);
				}

				// The first matching segment wins and the loop stops; any later segments for the
				// same group are not read.
				if( nKey == nGroupID )
				{
					retDate = data;
					break;
				}
			}
		}

		return retDate;
	}
	

	//--------------------------------------------------------
	//! インスタンス化された時の処理
	//--------------------------------------------------------
	protected void InitInternal()
	{
		// This runs each time Inst resolves a null reference. After it, Debug.Log output across
		// the app is suppressed. The Debug.LogError calls in this class are subject to the same
		// switch.
		Debug.logger.logEnabled = false;
	}
	
	// 端末情報を出力
	[System.Diagnostics.Conditional("DEBUG_GUI")]
	private static void PutDeviceInfo()
	{
		// The Conditional attribute removes every call to this method unless DEBUG_GUI is defined
		// where the call is compiled. Without that symbol, none of this string building happens.
		string strLog = "------------------------------\n";

		strLog += "[Info]\n";
		strLog += "operatingSystem : " + SystemInfo.operatingSystem + "\n";
		strLog += "processorType : " + SystemInfo.processorType + "\n";
		strLog += "processorCount : " + SystemInfo.processorCount + "\n";
		strLog += "systemMemorySize : " + SystemInfo.systemMemorySize + "\n";
		strLog += "graphicsMemorySize : " + SystemInfo.graphicsMemorySize + "\n";
		strLog += "graphicsDeviceName : " + SystemInfo.graphicsDeviceName + "\n";
		strLog += "graphicsDeviceVendor : " + SystemInfo.graphicsDeviceVendor + "\n";
		strLog += "graphicsDeviceVersion : " + SystemInfo.graphicsDeviceVersion + "\n";
		strLog += "graphicsShaderLevel : " + SystemInfo.graphicsShaderLevel + "\n";
		strLog += "supportsShadows : " + SystemInfo.supportsShadows + "\n";
		strLog += "supportsImageEffects : " + SystemInfo.supportsImageEffects + "\n";
		strLog += "supportedRenderTargetCount : " + SystemInfo.supportedRenderTargetCount + "\n";
		strLog += "deviceUniqueIdentifier : " + SystemInfo.deviceUniqueIdentifier + "\n";
		strLog += "deviceName : " + SystemInfo.deviceName + "\n";
		strLog += "deviceModel : " + SystemInfo.deviceModel + "\n";
		strLog += "supportsAccelerometer : " + SystemInfo.supportsAccelerometer + "\n";
		strLog += "supportsGyroscope : " + SystemInfo.supportsGyroscope + "\n";
		strLog += "supportsLocationService : " + SystemInfo.supportsLocationService + "\n";
		strLog += "supportsVibration : " + SystemInfo.supportsVibration + "\n";
		strLog += "deviceType : " + SystemInfo.deviceType + "\n";
		strLog += "------------------------------\n";

		// This output goes through the same logger switch that InitInternal turns off. While that
		// switch is off, the text is built but not shown.
		Debug.Log(strLog);
	}
	
}
