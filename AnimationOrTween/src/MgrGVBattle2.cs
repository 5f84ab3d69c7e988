/*
 * Runs one naval battle as a singleton MonoBehaviour state machine. The static InitBattle picks
 * one of five setup routines (NPC, match, PVP or ladder, raid boss, competition), and each fills
 * the ally and enemy S_LIST_BTL_SHIP lists and spawns their models. BeginBattle then opens the
 * battle windows and enters the first state. Each E_STATE maps by index to a coroutine name in
 * STR_COROUTINE: ChangeState records the new state and stops the running coroutine, and Update
 * starts the matching coroutine on the following frame. The normal flow goes through cannon,
 * damage, retreat choice, fleet selection and per-ship tactic duels until no duel pair can be
 * formed or a retreat succeeds, while the raid flow repeats ready, cannon and damage for up to
 * three turns; UI callbacks end a coroutine's countdown early by zeroing it, and the Get*Result
 * methods pack the final lists and counters into the end message.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds one battle at a time. All battle state lives in instance fields of the single manager
/// reached through Inst, and every static API call reads or writes that same object, so a new
/// InitBattle replaces the previous battle's state.
/// </summary>
public class MgrGVBattle2 : MonoBehaviour {
	/// <summary>
	/// Window IDs are drawn from MgrWnd once per instance. Windows of this battle are found and
	/// destroyed by these IDs. The literal IDs 33 to 37 and 42 used below are fixed and are not
	/// drawn from this pool.
	/// </summary>
	private int	ID_WND_BTL_OCEAN		= MgrWnd.GetNewWindowID();
	private int	ID_WND_BTL_RUNAWAY		= MgrWnd.GetNewWindowID();
	private int	ID_WND_BTL_ALGO			= MgrWnd.GetNewWindowID();
	private int	ID_WND_BTL_ALGO_RESULT	= MgrWnd.GetNewWindowID();
	private int	ID_WND_BTL_FORECAST		= MgrWnd.GetNewWindowID();
	private int	ID_WND_BTL_ARMY_SELECT	= MgrWnd.GetNewWindowID();
	private int	ID_WND_RAIDBOSS_BTL_BOSS_INFO		= MgrWnd.GetNewWindowID();
	private int	ID_WND_RAIDBOSS_BTL_MYFLEET_INFO	= MgrWnd.GetNewWindowID();
	private int ID_WND_RAIDBOSS_BTL_ATK_SEL			= MgrWnd.GetNewWindowID();
	private int ID_WND_RAIDBOSS_BTL_SITUATION		= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Allocated with five fresh IDs in BeginRaidBossBattleInternal. The raid coroutines index it
	/// by each skill user's position within one phase, so that position must stay below five.
	/// </summary>
	private int[] ID_WND_RAIDBOSS_SKILL_ALLY;

	/// <summary>
	/// Number of raid skill window IDs drawn at raid start. The array is created with a literal
	/// length of 5, so this count and that length must stay equal.
	/// </summary>
	private int MAX_RAIDBOSS_SKILL_WINDOW = 5;

	// 戦闘指示アルゴ判定時間.
	public const int	MAX_ALGO_TURN		= 2;
	public const float	TIME_ALGO_JUDGE		= 5.0f;

	public const float	TIME_RUNAWAY_JUDGE	= 300.0f;

	/// <summary>
	/// IsOverRaidBossBtl compares the turn counter against this with a greater-than test, so 3
	/// allows three full raid turns before the fourth ready pass ends the raid.
	/// </summary>
	public const int	RAIDBOSS_MAX_TURN	= 3;
	public const float	RAIDBOSS_TIME_JUDGE	= 5.0f;

	/// <summary>
	/// Vertical offset shared by the ally and enemy ship-info windows (IDs 34 and 35) in both begin
	/// routines.
	/// </summary>
	private int		Y_INFO = 64;
	/// <summary>
	/// Seconds CoAlgoResult waits after refreshing the situation window and before turn-end skills
	/// fire. It is public and static, so a change affects every later duel of every battle.
	/// </summary>
	public static float SITUATION_DISP_TIME = 2.0f;

	#region STATE

	// 戦闘フェーズ.
	public enum E_BTL_PHASE {
		FIRST = 1,
		SECOND,
	};

	// 状態.
	public enum E_STATE {
		NONE,			// 戦闘なし.
		BEGIN,			// 戦闘開始.
		CANNON_ALLY,	// 味方演出砲撃.
		CANNON_ENEMY,	// 敵演出砲撃.
		SKY,			// ダメージ演出.
		DECIDE_RUNAWAY,	// 到達演出.
		ARMY_SELECT,	// 艦隊選択.
		CHARGE,			// 進軍演出.
		ALGO_JUDGE,		// 戦闘指示判定.
		ALGO_EXEC,		// 戦闘指示実行.
		ALGO_RESULT,	// 戦闘指示結果.
		TOTAL_RESULT,	// 総合結果.
		RAID_BTL_REDAY,			// レイドバトル　準備.
		RAID_CANNON_ALLY,		// レイドバトル　味方砲撃.
		RAID_CANNON_BOSS,		// レイドバトル　ボス砲撃.
		RAID_SKY,				// レイドバトル　ダメージ演出.
		RAID_TOTAL_RESULT		// レイドバトル　総合戦果.
	};
	/// <summary>
	/// Entries must stay in the same order as E_STATE, because Update indexes this array with
	/// (int)m_eState. NONE maps to an empty name, so no coroutine starts while no battle is
	/// running.
	/// </summary>
	public static string[]	STR_COROUTINE = new string[] {
		string.Empty,
		"CoBegin",
		"CoCannonAlly",
		"CoCannonEnemy",
		"CoSky",
		"CoDecideRunAway",
		"CoArmySelect",
		"CoCharge",
		"CoAlgoJudge",
		"CoAlgoExec",
		"CoAlgoResult",
		"CoTotalResult",
		"CoRaidBtlReady",
		"CoRaidCannonAlly",
		"CoRaidCannonBoss",
		"CoRaidSky",
		"CoRaidTotalResult"
	};

	#endregion STATE

	#region SINGLETON

	/// <summary>
	/// Lookup order is: an existing component in the scene, then the prefab from Resources, then a
	/// bare GameObject. The object is parented under "Managers", which is created with
	/// DontDestroyOnLoad, so the manager survives scene changes.
	/// </summary>
	private static MgrGVBattle2	instance = null;
	public static MgrGVBattle2	Inst {
		get {
			if( instance == null ) {
				// A component already placed in a scene wins here, and in that case it is neither
				// reparented under Managers nor marked to survive scene loads by this code.
				instance = FindObjectOfType( typeof( MgrGVBattle2 ) ) as MgrGVBattle2;
				if( instance == null ) {
					GameObject obj = Instantiate( Resources.Load( "MgrApp/MgrGVBattle2" ) ) as GameObject;
					if( obj != null ) {
						instance = obj.GetComponent<MgrGVBattle2>();
					}
					// Reached when no component could be taken from the instantiated prefab. A
					// bare object with a fresh component is made instead, so all fields start at
					// their declared defaults.
					if( instance == null ) {
						obj			= new GameObject( "MgrGVBattle2" );
						instance	= obj.AddComponent<MgrGVBattle2>();
					}
					// Managers is looked up by name whenever a new instance is built, so every
					// manager created this way shares one persistent parent object.
					GameObject managers = GameObject.Find( "Managers" );
					if( managers == null ) {
						managers	= new GameObject( "Managers" );
						DontDestroyOnLoad( managers );
					}
					instance.transform.parent = managers.transform;
				}
				// Runs once, on the first access that finds instance null, whichever of the three
				// lookup paths produced it.
				instance.InitInternal();
			}
			return instance;
		}
	}

	/// <summary>
	/// When set, both total-result coroutines clear the play log and go to the port scene instead
	/// of the result scene, then reset this flag.
	/// </summary>
	public static bool DEBUG	= false;
	#endregion SINGLETON

	/// <summary>
	/// These static accessors go through Inst, so reading any of them before a battle creates the
	/// manager if it does not exist yet.
	/// </summary>
	public static int	NPCID {
		get { return Inst.m_nNPCID; }
	}
	public static S_LIST_BTL_SHIP	LIST_ALLY {
		get { return Inst.m_arAlly; }
	}
	public static S_LIST_BTL_SHIP	LIST_ENEMY {
		get { return Inst.m_arEnemy; }
	}
	public static E_BATTLE_ATTR		ALGO_ALLY {
		get { return Inst.m_eAlgoAlly; }
	}
	/// <summary>
	/// Unlike the static accessors above, this and the following instance properties read this
	/// object's fields directly. Both total-result coroutines set this flag to true.
	/// </summary>
	public bool IS_MANUAL_BATTLE{
		get { return m_bManualBattle; }
		set { m_bManualBattle = value; }
	}
	/// <summary>
	/// Index of the play log this battle belongs to. InitBattleInternal passes it to the balance
	/// check, SetHomebaseAttributeEffect looks the log up by it, and GetResult sends it back as
	/// LOG_INDEX.
	/// </summary>
	public int PLAY_LOG_INDEX{
		get { return m_nNowPlayLogIndex; }
		set { m_nNowPlayLogIndex = value; }
	}

	public static bool	IS_PVP_BATTLE {
		get { return Inst.m_bPVPBattle; }
	}

	/// <summary>
	/// Spent drive points. CalcBuffDrivePoint turns this into a BP multiplier during setup, the
	/// match-event economy chance doubles it in place, and every result builder sends it cast to
	/// byte.
	/// </summary>
	public int DRIVE_POINT {
		get { return m_nUseDrivePoint; }
		set { m_nUseDrivePoint = value; }
	}

	/// <summary>
	/// Only GetRaidBossResult sends this value, cast to byte.
	/// </summary>
	public int	GUILD_BONUS{
		get { return m_nGuildBonus; }
		set { m_nGuildBonus = value; }
	}

	/// <summary>
	/// Counts of won, drawn and lost tactic duels. InitCommon resets all three, and CountUpJudge
	/// raises one of them per duel.
	/// </summary>
	public int	JUDGE_WIN {
		get { return m_nJudgeWin; }
	}
	public int	JUDGE_DRAW {
		get { return m_nJudgeDraw; }
	}
	public int	JUDGE_LOSE {
		get { return m_nJudgeLose; }
	}

	/// <summary>
	/// Must be set before InitBattle and before BeginBattle, since both branch on it to choose the
	/// raid or the normal setup and windows.
	/// </summary>
	public bool	RAID_BOSS_BATTLE {
		get { return Inst.m_bRaidBossBattle; }
		set { Inst.m_bRaidBossBattle = value; }
	}
	public int	RAID_BOSS_TOTAL_DAMAGE {
		get { return Inst.m_nRaidBossTotalDamage; }
	}

	/// <summary>
	/// Reset at each raid start and otherwise changed only through this setter. GetRaidBossResult
	/// subtracts it from the total damage before sending.
	/// </summary>
	public int	RAID_BOSS_TOTAL_HEAL {
		get { return Inst.m_nRaidBossTotalHeal; }
		set { Inst.m_nRaidBossTotalHeal = value; }
	}

	/// <summary>
	/// Returns the dictionary object that InitCommon rebuilds for each battle, so a caller holding
	/// it across battles keeps the old table.
	/// </summary>
	public Dictionary<E_EVENT_ENHANCE_CATEGORY, int>	ENHANCE_EFFECT {
		get { return Inst.m_htEnhanceData; }
	}

	/// <summary>
	/// COMPETITION_PVP here makes InitBattle use the competition setup and makes InitCommon mark
	/// the battle as PVP, so it must be set before InitBattle.
	/// </summary>
	public E_BATTLE_KIND BATTLE_KIND{
		get { return Inst.m_eBattleKinde; }
		set { Inst.m_eBattleKinde = value; }
	}
	#region MEMBER

	private int		m_nNowPlayLogIndex;

	private bool	m_bManualBattle;
	private bool	m_bPVPBattle;
	/// <summary>
	/// Set only by InitCommon when the ladder PVP mode is active. InitPVPBattleInternal then takes
	/// the opponent's ships from LADDER_PVP instead of PVP.
	/// </summary>
	private bool	m_bLadderPVPBattle;

	private int		m_nNPCID;		// 敵NPCデッキID.

	private E_STATE	m_eState = E_STATE.NONE;	// 戦闘状態.
	private string	m_strCoroutine;				// 現在実行しているコルーチン名.

	private S_LIST_BTL_SHIP	m_arAlly;	// 味方艦艇情報.
	private S_LIST_BTL_SHIP	m_arEnemy;	// 敵艦艇情報.

	private float			m_fAlgoJudge;				// アルゴ判定用カウンタ.
	private int				m_nCurrentShipID;			// 戦闘指示を行っているシップ管理番号.
	private int				m_nTargetShipID;			// 戦闘指示の対象シップ管理番号.
	/// <summary>
	/// The ally tactic comes from SetAllyAlgo and carries over between duels. The enemy tactic is
	/// recalculated in CoAlgoJudge and may be overridden by rumour or tutorial rules in CoAlgoExec.
	/// </summary>
	private E_BATTLE_ATTR	m_eAlgoAlly	= E_BATTLE_ATTR.MIDDLE;	// 戦闘指示（味方）.
	private E_BATTLE_ATTR	m_eAlgoEnemy = E_BATTLE_ATTR.MIDDLE;	// 戦闘指示（敵）

	private int	m_nUseDrivePoint = 1;	///< 使用ドライブ強化ポイント.

	private E_BATTLE_RESULT		m_eBtlResult;		// 戦闘結果.
	/// <summary>
	/// Both calculators are recreated by InitCommon for each battle and receive the two finished
	/// ship lists through InitMember as the last step of every setup routine.
	/// </summary>
	private BtlDmgFunc			m_rDmgFunc;			// ダメージ計算関数.
	private BtlSkillFunc		m_rSkillFunc;		// 指揮スキル処理.

	private int	m_nGuildBonus = 0;

	private int	m_nJudgeWin		= 0;
	private int	m_nJudgeDraw	= 0;
	private int	m_nJudgeLose	= 0;

	// 逃げる.
	private float	m_fRunAwayJudge	= 0.0f;
	/// <summary>
	/// Set to true at the start of each retreat window and cleared by DecideRunAway or
	/// DecideKeepFight, so it is still true afterwards only when the window timed out.
	/// </summary>
	private bool	m_bRunAwayTimeOut	= true;
	private bool	m_bRunAwaySuccess	= false; //< 逃げる成功フラグ.

	/// <summary>
	/// Ally turn number for which fleet selection was last done or skipped. CoAlgoJudge compares it
	/// with the current turn to decide whether to route through selection, and CoCharge shows the
	/// turn message only while it is 1. Only the NPC and raid setups reset it to 0.
	/// </summary>
	private int		m_nArmySelectTurn	= 0;
	private float	m_fArmySelect		= 0.0f;
	/// <summary>
	/// Refresh request set by UpdateArmySelect and consumed at most once per frame by the selection
	/// loop in CoArmySelect.
	/// </summary>
	private bool	m_bArmtSelectUpdate	= false;

	private bool m_bRaidBossBattle = false;	///< レイドバトルモードフラグ.

	/// <summary>
	/// FULL_SCALE and SKILL pick different captain lines in CoRaidCannonAlly and are passed to
	/// ReserveDmgRaidBossBtl. SKILL also makes CoRaidBtlReady choose fire-phase skills for allies.
	/// </summary>
	public enum E_RAIDBOSS_ATTACK_TYPE {
		FULL_SCALE = 1,
		SKILL,
	};

	private E_RAIDBOSS_ATTACK_TYPE	m_eAttackType	= E_RAIDBOSS_ATTACK_TYPE.FULL_SCALE;
	private float		m_fRaidBossBtlJudge		= 0.0f;			///< レイドバトル攻撃方法選択待ち時間.
	private int			m_nRaidBossCurTurn		= 0;			///< レイドバトル　現在ターン.
	private int			m_nRaidBossTotalDamage	= 0;			///< 総ダメージ量.
	private int			m_nRaidBossTotalHeal	= 0;			///< 総回復量.

	private Dictionary<E_EVENT_ENHANCE_CATEGORY, int>	m_htEnhanceData;	///< 特別強化データ.

	private E_BATTLE_KIND m_eBattleKinde;	//バトルの種別

	/// <summary>
	/// Rebuilt for every battle by SetKeyMapBonus, with the event and PVP flags computed in
	/// InitCommon. It may be null, which GetKeyMapBonus reads as no bonus.
	/// </summary>
	private int[,] m_arKeyMapBonus = null;	///< キーマップボーナス.

	#endregion MEMBER

	#region MONO_BEHAVIOUR

	public void Start () {
	}

	public void Update () {
		// The coroutine for the current state starts here, one frame after ChangeState. It
		// restarts only when the name differs from m_strCoroutine, and ChangeState clears that
		// name. This lets a state re-enter itself, as ALGO_JUDGE does through
		// CheckSkipArmySelectPhase.
		string strNextCoroutine	= STR_COROUTINE[(int)m_eState];
		if( strNextCoroutine != string.Empty && strNextCoroutine != m_strCoroutine ) {
			StopCoroutine( m_strCoroutine );
			StartCoroutine( strNextCoroutine );
			m_strCoroutine	= strNextCoroutine;
		}
	}

	#endregion MONO_BEHAVIOUR

	#region API

	/**
	 * @brief 戦闘初期化.
	 */
	public static bool	InitBattle() {
		// 共通.
		InitCommon();

		// レイドバトルモードならレイド用の初期化.
		if( Inst.RAID_BOSS_BATTLE == true ) {
			return Inst.InitRaidBossBattleInternal();
		}

		// Competition is checked before the PVP branch because InitCommon also marks it as PVP. In
		// the other order it would fall into one of the regular PVP setups.
		if(Inst.BATTLE_KIND == E_BATTLE_KIND.COMPETITION_PVP){
			return Inst.InitCompetitionBattleInternal();
		}

		if( Inst.m_bPVPBattle == true ) {
			// In a match event, InitCommon set the PVP flag only for a first report with NPC_ID of
			// 10000 or more, and such a battle always uses the match setup.
			if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true ) {
				return Inst.InitMatchBattleInternal();
			} else {
				// Outside a match event the active mode decides. PVP and ladder share one setup,
				// which reads m_bLadderPVPBattle to choose its data source.
				if( MgrGVPlayer.PVP.IsActive() == true ) {
					return Inst.InitPVPBattleInternal();
				} else if( MgrGVPlayer.MATCH.IsActive() == true ) {
					return Inst.InitMatchBattleInternal();
				} else if( MgrGVPlayer.LADDER_PVP.IsActive() == true ) {
					return Inst.InitPVPBattleInternal();
				}
			}
		}
		// Reached for non-PVP battles and for a PVP flag with no matching active mode. The NPC
		// setup then needs a first battle report and a known NPC deck.
		return Inst.InitBattleInternal();
	}
	/// <summary>
	/// Resets the per-battle state that every setup routine shares and must run before any of them,
	/// since they add ships to the lists created here. It decides the PVP and ladder flags from the
	/// event state, clears the duel counters, rebuilds the enhancement table, creates fresh ship
	/// lists and calculators, and loads the key-map bonus.
	/// </summary>
	public static bool	InitCommon(){
		// pvp戦かを確認.
		Inst.m_bPVPBattle = false;
		Inst.m_bLadderPVPBattle = false;
		if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true ) {
			// Requires the report array to hold at least one element; only element 0 is read.
			S_INFO_BATTLE_REPORT info = MgrGVPlayer.BATTLEREPORT_LIST.BATTLEREPORT_ARRAY[0];
			// A null report leaves the match-event battle marked as non-PVP, so it goes to the NPC
			// setup.
			if( info != null ) {
				// In a match event, a report whose NPC_ID is 10000 or more is treated as a player
				// opponent rather than an NPC deck.
				if( info.NPC_ID >= 10000 ) {
					Inst.m_bPVPBattle = true;
				}
			}
		} else if( (MgrGVPlayer.PVP.IsActive() == true) || (MgrGVPlayer.MATCH.IsActive() == true) ) {
			Inst.m_bPVPBattle = true;
		} else if( MgrGVPlayer.LADDER_PVP.IsActive() == true ) {
			Inst.m_bPVPBattle = true;
			Inst.m_bLadderPVPBattle = true;
		}

		// A competition battle counts as PVP whatever the event state. This affects enemy BP, the
		// retreat phase and the key-map bonus.
		if(Inst.BATTLE_KIND == E_BATTLE_KIND.COMPETITION_PVP){
			Inst.m_bPVPBattle = true;
		}

		Inst.m_nJudgeWin		= 0;
		Inst.m_nJudgeDraw		= 0;
		Inst.m_nJudgeLose		= 0;

		// 特別強化を取得.
		bool	bIsEnhance = false;
		// Rebuilt on every battle. Categories are added only when their value is positive, so
		// GetEnhanceEffect returns 0 for any category not in the table.
		Inst.m_htEnhanceData = new Dictionary<E_EVENT_ENHANCE_CATEGORY, int>();
		// Enhancements apply in battle, match and dig events, and only POWER_UP and
		// RAID_BOSS_DMG_UP are read. The same condition tells SetKeyMapBonus that an event is
		// running.
		if( (MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true) || (MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true) || (MgrGVPlayer.EVENT_LIST.IsDigEvent() == true) ) {
			bIsEnhance = true;

			//	火力UP.
			int nValue = MgrGVPlayer.EVENT_ENHANCE.GetEffectValue( E_EVENT_ENHANCE_CATEGORY.POWER_UP );
			if( nValue > 0 ) {
				Inst.m_htEnhanceData.Add( E_EVENT_ENHANCE_CATEGORY.POWER_UP, nValue );
			}

			//	レイド火力UP.
			nValue = MgrGVPlayer.EVENT_ENHANCE.GetEffectValue( E_EVENT_ENHANCE_CATEGORY.RAID_BOSS_DMG_UP );
			if( nValue > 0 ) {
				Inst.m_htEnhanceData.Add( E_EVENT_ENHANCE_CATEGORY.RAID_BOSS_DMG_UP, nValue );
			}
		}

		// リスト生成.
		Inst.m_arAlly		= new S_LIST_BTL_SHIP();
		Inst.m_arEnemy		= new S_LIST_BTL_SHIP();

		// 計算ファンクション生成.
		Inst.m_rDmgFunc		= new BtlDmgFunc();
		Inst.m_rSkillFunc	= new BtlSkillFunc();

		//	支出ポイント用のキーマップボーナス.
		Inst.SetKeyMapBonus( bIsEnhance, Inst.m_bPVPBattle );

		return	true;
	}
	/**
	 * @brief 戦闘開始.
	 */
	public static void BeginBattle() {
		// Must follow a successful InitBattle with the same raid flag, since both begin routines
		// open windows over the lists built there.
		if( Inst.RAID_BOSS_BATTLE == true ) {
			Inst.BeginRaidBossBattleInternal();
		}else{
			Inst.BeginBattleInternal();
		}
	}

	/**
	 * @brief アルゴ切り替え.
	 */
	public static	void	SetAllyAlgo( E_BATTLE_ATTR eAlgo ) {
		// Zeroing the counter ends CoAlgoJudge's 5-second wait on its next loop check, so picking
		// a tactic both records it and moves straight on to execution.
		Inst.m_eAlgoAlly = eAlgo;
		Inst.m_fAlgoJudge = 0.0f;
	}

	/**
	 * @brief 継続戦闘.
	 */
	public static	void	DecideKeepFight() {
		// Clearing the time-out flag keeps CoDecideRunAway from queueing this same keep-fighting
		// message a second time, and zeroing the countdown ends its wait.
		GVWndBtlMessage.Queue( MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_P1_NEXTPHASE_01 ) );
		Inst.m_bRunAwayTimeOut	= false;
		Inst.m_fRunAwayJudge = 0.0f;
	}
	/**
	 * @brief 艦隊選択終了.
	 */
	public static	void	DecideArmySelect() {
		// Ends CoArmySelect's 300-second loop on its next pass.
		Inst.m_fArmySelect = 0.0f;
	}
	/**
	 * @brief 艦隊選択画面の表示更新.
	 */
	public static void	UpdateArmySelect() {
		// Only flags a refresh. CoArmySelect redraws the selection window on its next loop pass
		// while that window is open.
		Inst.m_bArmtSelectUpdate = true;
	}
	/**
	 * @@brief 撤退.
	 */
	public static	void	DecideRunAway( bool bIsSuccess ) {
		// Queues the outcome message, then records it. A success makes CoDecideRunAway jump to the
		// total result, where it is recorded as a draw; a failure continues as if the player chose
		// to keep fighting.
		if( bIsSuccess == true ) {
			GVWndBtlMessage.Queue( MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_ESCAPE_04 ) );		// 貴艦隊は撤退に無事成功しました.
		} else {
			GVWndBtlMessage.Queue( MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_ESCAPE_05 ) );		// 敵艦隊に見つかり、撤退を断念しました.
		}
		Inst.m_bRunAwaySuccess	= bIsSuccess;
		Inst.m_bRunAwayTimeOut	= false;
		Inst.m_fRunAwayJudge	= 0.0f;
	}

	/**
	 * @brief 結果送信.
	 */
	public static S_SEND_BATTLE_MANUAL_END_DATA	GetResult() {
		// Builds the manual-battle end message from the final ship lists and counters. It should
		// be called after the battle reached its total result, since the result value is read from
		// m_eBtlResult.
		S_SEND_BATTLE_MANUAL_END_DATA	rParam = new S_SEND_BATTLE_MANUAL_END_DATA();
		rParam.LOG_INDEX		= Inst.m_nNowPlayLogIndex;
		// Both begin routines reset this to INVALID, so INVALID is sent when no total result was
		// reached.
		rParam.BATTLE_RESULT_RESULT	= (byte)Inst.m_eBtlResult;

		//味方.
		rParam.BATTLE_RESULT_SHIP_UID			= new ulong[4];
		rParam.BATTLE_RESULT_SHIP_CONDITION		= new byte[4];
		rParam.BATTLE_RESULT_CREW_NUM			= new ushort[4];
		rParam.BATTLE_RESULT_BODY_REPAIR		= new byte[4];
		rParam.BATTLE_RESULT_CREW_REPAIR		= new ushort[4];
		rParam.BATTLE_RESULT_DEFEAT_FLAG		= new byte[4];

#region REPAIR_CHANCE

		//	体力＆乗員修復チャンスかを確認.
		bool	bIsRecover = false;
		// The heal chance needs all three conditions: a victory chance, a battle or match event,
		// and the HEAL_CHANCE fever. It changes the repair values each ship reports.
		if( MgrGVPlayer.STATUS.IsVictoryChance() == true ) {
			if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true || MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true ) {
				if( MgrGVPlayer.STATUS.EVENT_BTL_FERVER == E_EVENT_BTL_FEVER.HEAL_CHANCE ) {
					bIsRecover = true;
				}
			}
		}
#endregion//	REPAIR_CHANCE
		
			
		// The result always carries four ally slots. Unused slots are zero-filled so the server
		// sees a fixed-size array.
		for( int i = 0; i < 4; ++i ) {
			if( i < Inst.m_arAlly.Count ) {
				S_BTL_SHIP ship = Inst.m_arAlly[i];
				// Slots follow list order, not ship ORDER, and only the first four list entries
				// are sent. With four sortie ships and a rental ship, the rental ship, added last,
				// is left out.
				rParam.BATTLE_RESULT_SHIP_UID[i]	= ship.UID.ID;
				rParam.BATTLE_RESULT_SHIP_CONDITION[i]	= (byte)ship.CONDITION;
				rParam.BATTLE_RESULT_CREW_NUM[i]		= ship.CREW;
				// GetRepairBody and GetRepairCrew receive the heal-chance flag, so the same ship
				// can report different repair amounts depending on the fever.
				rParam.BATTLE_RESULT_BODY_REPAIR[i]		= ship.GetRepairBody( bIsRecover );
				rParam.BATTLE_RESULT_CREW_REPAIR[i]		= ship.GetRepairCrew( bIsRecover );
				
				byte bDefeatFlag	= 0;
				// A ship counts as defeated when either its hull condition or its crew reaches 0.
				if( ship.CONDITION == 0 || ship.CREW == 0 ) {
					bDefeatFlag = 1;
				}
					rParam.BATTLE_RESULT_DEFEAT_FLAG[i]		= bDefeatFlag;
				
			} else {
				// The defeat flag of an unused slot is not assigned here and stays at the 0 the
				// new array starts with.
				rParam.BATTLE_RESULT_SHIP_UID[i]			= 0;
				rParam.BATTLE_RESULT_SHIP_CONDITION[i]		= 0;
				rParam.BATTLE_RESULT_CREW_NUM[i]			= 0;
				rParam.BATTLE_RESULT_BODY_REPAIR[i]			= 0;
				rParam.BATTLE_RESULT_CREW_REPAIR[i]			= 0;
			}
		}

		//敵側.
		rParam.BATTLE_RESULT_ENEMY_CONDITION	= new byte[5];
		rParam.BATTLE_RESULT_ENEMY_CREW			= new ushort[5];
		// Enemy arrays are zeroed first. Ships that were skipped at creation (an empty deck slot,
		// or one already sunk in a kill-NPC event) then leave their slot at 0.
		for( int i = 0; i < 5; ++i ) {
			rParam.BATTLE_RESULT_ENEMY_CONDITION[i]	= 0;
			rParam.BATTLE_RESULT_ENEMY_CREW[i]		= 0;
		}
		for( int i = 0; i < 5; ++i ) {
			if( i < instance.m_arEnemy.Count ) {
				S_BTL_SHIP ship = Inst.m_arEnemy[i];
				// Enemy ORDER is 1-based (i+1 at creation, 1 to 5), so ORDER - 1 gives slots 0 to
				// 4. A ship with ORDER 3 fills index 2 even if it is only the second entry in the
				// list.
				rParam.BATTLE_RESULT_ENEMY_CONDITION[ship.ORDER - 1]	= (byte)ship.CONDITION;
				rParam.BATTLE_RESULT_ENEMY_CREW[ship.ORDER - 1]			= ship.CREW;
			}
		}
		// The sunk count comes from the list, so enemy slots skipped at creation are not counted
		// as sunk.
		rParam.BATTLE_RESULT_ENEMY_DEAD	= (byte)Inst.m_arEnemy.GetSinkCount();

		//スキル種別.
		Dictionary<S_INFO_UID, int>.KeyCollection	rUsers = Inst.m_rSkillFunc.SKILL_USE_OFFICER.Keys;
		rParam.SKILL_USE_OFFICER			= new ulong[ rUsers.Count ];
		int	nCnt = 0;
		foreach(S_INFO_UID rUid in rUsers) {
			rParam.SKILL_USE_OFFICER[nCnt]	= rUid.ID;
			++nCnt;
		}
		
		//スキル発動回数.
		Dictionary<S_INFO_UID, int>.ValueCollection	rCounts = Inst.m_rSkillFunc.SKILL_USE_OFFICER.Values;
		rParam.BATTLE_RESULT_SKILL_COUNT	= 0;
		foreach( int nNum in rCounts ){
			// Each officer's use count is cast to byte, and the sum is kept in a byte. For
			// example, counts 3 and 4 send 7.
			rParam.BATTLE_RESULT_SKILL_COUNT	+= (byte)nNum;
		}

		//	戦闘評価.
		rParam.BATTLE_RESULT_JUDGE_WIN	= (byte)Inst.JUDGE_WIN;
		rParam.BATTLE_RESULT_JUDGE_DRAW	= (byte)Inst.JUDGE_DRAW;
		rParam.BATTLE_RESULT_JUDGE_LOSE	= (byte)Inst.JUDGE_LOSE;

		//	ドライブポイント.
		rParam.BATTLE_RESULT_USE_POINT	= (byte)Inst.DRIVE_POINT;

		//	リタイア.
		rParam.RUNAWAY = 0;
		if( Inst.m_bRunAwaySuccess == true ){
			rParam.RUNAWAY = 1;
		}

		return rParam;
	}

	/**
	 * @brief 結果送信.
	 */
	public static S_SEND_EVENT_RAID_BOSS_END_DATA	GetRaidBossResult() {
		// Packs allies the same way as GetResult but without defeat flags, enemy data, skill data
		// or duel counters. The boss is identified by the raid's boss UID instead.
		S_SEND_EVENT_RAID_BOSS_END_DATA	rParam = new S_SEND_EVENT_RAID_BOSS_END_DATA();
		rParam.RAIDBOSS_BTL_RESULT_RESULT		= (byte)Inst.m_eBtlResult;

		//味方.
		rParam.RAIDBOSS_BTL_RESULT_SHIP_UID			= new ulong[4];
		rParam.RAIDBOSS_BTL_RESULT_SHIP_CONDITION	= new byte[4];
		rParam.RAIDBOSS_BTL_RESULT_CREW_NUM			= new ushort[4];
		rParam.RAIDBOSS_BTL_RESULT_BODY_REPAIR		= new byte[4];
		rParam.RAIDBOSS_BTL_RESULT_CREW_REPAIR		= new ushort[4];

#region REPAIR_CHANCE

		//	体力＆乗員修復チャンスかを確認.
		bool	bIsRecover = false;
		if( MgrGVPlayer.STATUS.IsVictoryChance() == true ) {
			if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true || MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true ) {
				if( MgrGVPlayer.STATUS.EVENT_BTL_FERVER == E_EVENT_BTL_FEVER.HEAL_CHANCE ) {
					bIsRecover = true;
				}
			}
		}

#endregion//	REPAIR_CHANCE

		for( int i = 0; i < 4; ++i ) {
			if( i < Inst.m_arAlly.Count ) {
				S_BTL_SHIP ship = Inst.m_arAlly[i];
				rParam.RAIDBOSS_BTL_RESULT_SHIP_UID[i]	= ship.UID.ID;
				rParam.RAIDBOSS_BTL_RESULT_SHIP_CONDITION[i]	= (byte)ship.CONDITION;
				rParam.RAIDBOSS_BTL_RESULT_CREW_NUM[i]		= ship.CREW;
				rParam.RAIDBOSS_BTL_RESULT_BODY_REPAIR[i]	= ship.GetRepairBody( bIsRecover );
				rParam.RAIDBOSS_BTL_RESULT_CREW_REPAIR[i]	= ship.GetRepairCrew( bIsRecover );
			} else {
				rParam.RAIDBOSS_BTL_RESULT_SHIP_UID[i]			= 0;
				rParam.RAIDBOSS_BTL_RESULT_SHIP_CONDITION[i]	= 0;
				rParam.RAIDBOSS_BTL_RESULT_CREW_NUM[i]			= 0;
				rParam.RAIDBOSS_BTL_RESULT_BODY_REPAIR[i]		= 0;
				rParam.RAIDBOSS_BTL_RESULT_CREW_REPAIR[i]		= 0;
			}
		}

		rParam.RAIDBOSS_BTL_RESULT_RAID_BOSS_ID			= MgrGVPlayer.EVENT_RAIDBOSS.BOSS_UID.ID;
		// The reported damage is net of boss healing and never below 1. For example, 1000 damage
		// and 1200 heal send 1, while 1500 and 200 send 1300.
		int	nTotalDamage = Mathf.Max(Inst.RAID_BOSS_TOTAL_DAMAGE - Inst.RAID_BOSS_TOTAL_HEAL, 1);	// １はダメージ補正値.
		rParam.RAIDBOSS_BTL_RESULT_TOTAL_DAMAGE			= nTotalDamage;
		// Drive points and guild bonus are both narrowed to byte.
		rParam.USE_DRIVE_POINT							= (byte)Inst.DRIVE_POINT;
		rParam.GUILD_BONUS								= (byte)Inst.GUILD_BONUS;
		return rParam;
	}

	/**
	 * @brief 対戦戦した結果を送信.
	 */
	public static S_SEND_COMPETITION_PVP_END_DATA  GetCompetitionResult(){
		// Packs allies and enemies like GetResult, without the heal chance or retreat flag. It
		// also stores the message in MgrGVPlayer.BATTLE_RESULT before returning it.
		S_SEND_COMPETITION_PVP_END_DATA rParam = new S_SEND_COMPETITION_PVP_END_DATA();
		// The opponent ID is the first entry of the PVP target's player list. With no target or an
		// empty list, the field keeps its default value.
		S_UT_MATCH_TARGET	target = MgrGVPlayer.PVP.UT_PVP;
		if( target != null && target.PLAYER_ID.Length > 0 ){
			rParam.BATTLE_RESULT_TARGET_ID = target.PLAYER_ID[0];
		}
		rParam.BATTLE_RESULT_RESULT = (byte)Inst.m_eBtlResult;
		
		rParam.BATTLE_RESULT_SHIP_UID		= new ulong[4];
		rParam.BATTLE_RESULT_SHIP_CONDITION = new byte[4];
		rParam.BATTLE_RESULT_CREW_NUM		= new ushort[4];
		rParam.BATTLE_RESULT_BODY_REPAIR	= new byte[4];
		rParam.BATTLE_RESULT_CREW_REPAIR	= new ushort[4];
		rParam.BATTLE_RESULT_DEFEAT_FLAG	= new byte[4];
		
		for( int i = 0; i < 4; ++i ){
			if( i < Inst.m_arAlly.Count ){
				S_BTL_SHIP ship = Inst.m_arAlly[i];
				rParam.BATTLE_RESULT_SHIP_UID[i]			= ship.UID.ID;
				rParam.BATTLE_RESULT_SHIP_CONDITION[i]		= (byte)ship.CONDITION;
				rParam.BATTLE_RESULT_CREW_NUM[i]			= ship.CREW;
				// Repair here is always computed with the heal chance off.
				rParam.BATTLE_RESULT_BODY_REPAIR[i]			= ship.GetRepairBody( false );
				rParam.BATTLE_RESULT_CREW_REPAIR[i]			= ship.GetRepairCrew( false );
				
				byte bDefeatFlag	= 0;
				if( ship.CONDITION == 0 || ship.CREW == 0 ) {
					bDefeatFlag = 1;
				}
				rParam.BATTLE_RESULT_DEFEAT_FLAG[i] = bDefeatFlag;
				
			} else {
				rParam.BATTLE_RESULT_SHIP_UID[i]			= 0;
				rParam.BATTLE_RESULT_SHIP_CONDITION[i]		= 0;
				rParam.BATTLE_RESULT_CREW_NUM[i]			= 0;
				rParam.BATTLE_RESULT_BODY_REPAIR[i]			= 0;
				rParam.BATTLE_RESULT_CREW_REPAIR[i]			= 0;
			}
		}

		//敵側.
		rParam.BATTLE_RESULT_ENEMY_CONDITION	= new byte[5];
		rParam.BATTLE_RESULT_ENEMY_CREW			= new ushort[5];
		for( int i = 0; i < 5; ++i ) {
			rParam.BATTLE_RESULT_ENEMY_CONDITION[i]	= 0;
			rParam.BATTLE_RESULT_ENEMY_CREW[i]		= 0;
		}
		for( int i = 0; i < 5; ++i ) {
			if( i < instance.m_arEnemy.Count ) {
				S_BTL_SHIP ship = Inst.m_arEnemy[i];
				rParam.BATTLE_RESULT_ENEMY_CONDITION[ship.ORDER - 1]	= (byte)ship.CONDITION;
				rParam.BATTLE_RESULT_ENEMY_CREW[ship.ORDER - 1]			= ship.CREW;
			}
		}
		rParam.BATTLE_RESULT_ENEMY_DEAD	= (byte)Inst.m_arEnemy.GetSinkCount();

		//スキル種別.
		Dictionary<S_INFO_UID, int>.KeyCollection	rUsers = Inst.m_rSkillFunc.SKILL_USE_OFFICER.Keys;
		rParam.SKILL_USE_OFFICER			= new ulong[ rUsers.Count ];
		int	nCnt = 0;
		foreach(S_INFO_UID rUid in rUsers) {
			rParam.SKILL_USE_OFFICER[nCnt]	= rUid.ID;
			++nCnt;
		}
		
		//スキル発動回数.
		rParam.BATTLE_RESULT_SKILL_COUNT = 0;
		foreach( int nNum in Inst.m_rSkillFunc.SKILL_USE_OFFICER.Values ){
			rParam.BATTLE_RESULT_SKILL_COUNT	+= (byte)nNum;
		}

		//	戦闘評価.
		rParam.BATTLE_RESULT_JUDGE_WIN	= (byte)Inst.JUDGE_WIN;
		rParam.BATTLE_RESULT_JUDGE_DRAW	= (byte)Inst.JUDGE_DRAW;
		rParam.BATTLE_RESULT_JUDGE_LOSE	= (byte)Inst.JUDGE_LOSE;
		
		//	ドライブポイント.
		rParam.BATTLE_RESULT_USE_POINT	= (byte)Inst.DRIVE_POINT;

		MgrGVPlayer.BATTLE_RESULT.Init( rParam );

		return rParam;
	}

	/// <summary>
	/// True from BeginBattle's first ChangeState until a total-result coroutine sets NONE, since no
	/// other state change in this class returns to NONE.
	/// </summary>
	public static		bool		IsBattle() {
		if( Inst.m_eState == E_STATE.NONE ) {
			return false;
		}
		return	true;
	}
	/// <summary>
	/// Reads the damage calculator created by InitCommon, so a battle must have been initialised
	/// first.
	/// </summary>
	public static		int			MaxAllyDmg() {
		return	Inst.m_rDmgFunc.GetAllyMaxDmg();
	}

	/**
	 * @brief レイドボスに対する攻撃方法を選択.
	 */
	public static void DecideRaidBossAttackType( E_RAIDBOSS_ATTACK_TYPE eAtkType ) {
		// Zeroing the counter ends CoRaidBtlReady's 5-second wait. The type is kept for later
		// turns until it is changed again.
		Inst.m_fRaidBossBtlJudge = 0.0f;
		Inst.m_eAttackType = eAtkType;
	}
	/**
	 * @brief 特別強化効果量取得.
	 */
	public static int GetEnhanceEffect( E_EVENT_ENHANCE_CATEGORY _eCategory ) {
		int ret = 0;
		// TryGetValue leaves ret at 0 when the category is missing, so an absent enhancement reads
		// as no effect.
		Inst.m_htEnhanceData.TryGetValue( _eCategory, out ret);
		return ret;
	}

	/**
	 * @brief 攻撃ボーナスを取得.
	 */
	public static int GetKeyMapBonus( E_OFFICER_POW_KIND eKind, int nOrder ) {
		// No bonus table means no bonus. Otherwise the table is indexed as [order, kind], both
		// converted through Util.IDtoIDX.
		if( Inst.m_arKeyMapBonus == null ) {
			return 0;
		}
		int nKind = (int)eKind;
		return Inst.m_arKeyMapBonus[ Util.IDtoIDX(nOrder), Util.IDtoIDX(nKind) ];
	}

	#endregion API

	#region METHOD

	/**
	 * @brief 内部初期化.
	 */
	protected void InitInternal() {
	}

	/**
	 * @brief 状態変更.
	 */
	protected void ChangeState( E_STATE _state ) {
		// Stops the coroutine that is running by name, which is often the caller itself. The
		// caller then does not resume past its next yield. Clearing the name guarantees that
		// Update starts the new state's coroutine even when its name equals the old one.
		m_eState		= _state;
		if( m_strCoroutine != string.Empty ) {
			StopCoroutine( m_strCoroutine );
		}
		m_strCoroutine	= string.Empty;
	}

	/**
	 * @brief 戦闘初期化.
	 */
	protected bool	InitBattleInternal() {
		//	支出ポイント.
		bool	bIsBalanceControl;
		// Decided once per battle from the log index and passed to each NPC enemy's
		// InitEnemyPlayer.
		bIsBalanceControl=GVWndBtlConfirm.IsNeedBalanceControl(GVWPBtlConfirm.E_MODE.VOYAGE,PLAY_LOG_INDEX);

		// Returns false before any ship is created when the first report is missing. InitCommon
		// has already replaced the lists, so they stay empty.
		S_INFO_BATTLE_REPORT infoBtlReport	= MgrGVPlayer.BATTLEREPORT_LIST.BATTLEREPORT_ARRAY[0];
		if( infoBtlReport == null ) {
			Debug.LogError( "BattlReport data is null." );
			return false;
		}

		// The tutorial always fights this fixed deck ID instead of the reported one.
		if( TBL_TUTORIAL.IsBattleTutorial() ) {
			m_nNPCID			= 1813;
		} else {
			m_nNPCID			= infoBtlReport.NPC_ID;
		}

		// A missing deck also fails the setup. The enemy loop and the kill-NPC check below both
		// read this deck.
		S_FIX_NPC_DECK	rEnemyDeck	= MgrGVFix.GetArrayNPCDeck().FindByID( m_nNPCID );
		if( rEnemyDeck == null ) {
			Debug.LogError( "NPCDeck data is null. NPC ID " + m_nNPCID );
			return false;
		}
		ushort			nCurEventID	= (ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID;
		// May be null, in which case killer-card ratios keep their default.
		S_FIX_EVENT_KILLERCARD	rEventKillerCard	= MgrGVFix.FindDataEventKillerCard( nCurEventID );

		bool	bIsKeepFightBlessMine	= false;
		bool	bIsKeepFightBlessEnemy	= false;
		m_nArmySelectTurn = 0;
		// Each event type has one fever that matters here. In a battle event the attack chance
		// adds a 1.2 BP factor to the player's ships, and in a match event the economy chance
		// doubles the spent drive points.
		if( (MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true) && (MgrGVPlayer.STATUS.IsVictoryChance() == true ) ) {
			if( MgrGVPlayer.STATUS.EVENT_BTL_FERVER == E_EVENT_BTL_FEVER.ATTACK_CHANCE ) {
				bIsKeepFightBlessMine	= true;
			}
		} else if( (MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true) && (MgrGVPlayer.STATUS.IsVictoryChance() == true) ) {
			if( MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.ECONOMY_CHANCE ) {
				bIsKeepFightBlessEnemy	= true;
			}
		}

		//	支出ポイントのバフ.
		float	fBpBuffRate	= 1.0f;
		// Only battle and match events use drive points. Other NPC battles keep a factor of 1.0.
		if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == true ) {
			fBpBuffRate	= CalcBuffDrivePoint( Inst.m_nUseDrivePoint );
			
		} else if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true ) {
			if(bIsKeepFightBlessEnemy == true){
				// Doubling happens before the multiplier is looked up, and it changes the stored
				// field. For example, 2 points become 4, giving 3.0, and GetResult later reports
				// 4.
				m_nUseDrivePoint *= 2;
			}
			fBpBuffRate	= CalcBuffDrivePoint( Inst.m_nUseDrivePoint );
		}

		// shipbattle 作成.
		List<S_INFO_UID>	arSortie		= MgrGVPlayer.FLEET.GetSortieArray();
		for( int i = 0; i < arSortie.Count; ++i ) {
			S_INFO_UID	ship_uid		= arSortie[i];
			S_INFO_UID	btl_cap_uid		= MgrGVPlayer.FLEET.GetBattleCapUID( ship_uid );
			S_INFO_CARD	btl_cap_card	= MgrGVPlayer.CARD_LIST.Find( btl_cap_uid );
			S_INFO_SHIP	info_ship		= MgrGVPlayer.SHIP_LIST.GetShipByUID(ship_uid);
			if( info_ship == null ){
				continue;
			}

			S_INFO_UID	adv_cap_uid		= MgrGVPlayer.FLEET.GetAdvCapUID( ship_uid );
			S_INFO_CARD	adv_cap_card	= MgrGVPlayer.CARD_LIST.Find( adv_cap_uid );
			S_INFO_UID	tra_cap_uid		= MgrGVPlayer.FLEET.GetTraCapUID( ship_uid );
			S_INFO_CARD	tra_cap_card	= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid );

			S_BTL_SHIP	ship			= new S_BTL_SHIP();
			// Without a battle captain the ship is built from its ship data and the other two
			// officers, and its battle officer rarity is 0.
			if( btl_cap_card != null ) {
				// The killer-card ratio is set only when the event effect is on and the event has
				// killer-card data.
				if( ( MgrGVPlayer.EVENT_LIST.IsBattleEventEffect() == true ) && ( rEventKillerCard != null ) ) {
					ship.RATIO_KILLER_CARD	= rEventKillerCard.GetKillerCardRatio( nCurEventID, btl_cap_card.ID );
				}
				ship.InitAllyPlayer( info_ship, btl_cap_card, adv_cap_card, tra_cap_card, i+1 );
				ship.BAT_OFFICER_RARITY		= btl_cap_card.GetRarity();
			}else{
				ship.InitAllyPlayerForEmptyBPCap( info_ship, adv_cap_card, tra_cap_card, i+1 );
				ship.BAT_OFFICER_RARITY		= 0;
			}

			//	戦闘評価Bチャンス.
			if( bIsKeepFightBlessMine == true ) {
				// SetBPTimes is called once per factor: the chance bonus, then the drive-point
				// rate, then wave resistance. For example, 1.2, then 0.5, then a WAVE_RESIST of 80
				// give three separate factors of 1.2, 0.5 and 0.8.
				ship.SetBPTimes( 1.2f );	//	1.2倍.
			}

			//	支出ポイントのバフ量.
			ship.SetBPTimes( fBpBuffRate );

			// WAVE_RESIST is a percentage. 100 leaves BP as it is, and 80 applies 0.8.
			ship.SetBPTimes( info_ship.WAVE_RESIST / 100.0f );

			// モデル.
			int	nModelId		= ship.MODEL_ID;
			
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = nModelId;
			info.SYMBOL_ID       = ship.GetSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			
			// CreateShip returns the manage ID that ties this S_BTL_SHIP to its model. The lists
			// are later searched by this ID, for example in the duel coroutines.
			ship.MANAGE_ID		= MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship	= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;
			// A ship whose model is not a ShipBattle is dropped after its model was created, and
			// its row stays empty.
			if( btlship == null ) {
				continue;
			}
			// The third officer's rarity is read again from the card list by UID, and only when
			// both the UID and the card were found.
			if( tra_cap_uid != null
			&&	tra_cap_card != null ) {
				ship.TRA_OFFICER_RARITY	= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid ).GetRarity();
			} else {
				ship.TRA_OFFICER_RARITY	= 0;
			}
			// Allies sit right of centre with x jittered between 60 and 140. Rows step down by
			// 100: index 0 at y 200, index 3 at y -100.
			float	x	= 100.0f + UnityEngine.Random.Range( -40.0f, 40.0f );
			float	y	= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );
			
			m_arAlly.Add( ship );
		}
		
		//	傭兵艦隊（レンタル戦）.
		if( MgrGVPlayer.RENTAL.IsACTIVE == true ) {
			S_BTL_SHIP		ship	= new S_BTL_SHIP();
			if( ( MgrGVPlayer.EVENT_LIST.IsBattleEventEffect() == true ) && ( rEventKillerCard != null ) ) {
				S_INFO_CARD		rMyOfficer	= MgrGVPlayer.RENTAL.GetBtlCap();
				if( rMyOfficer != null ) {
					ship.RATIO_KILLER_CARD		= rEventKillerCard.GetKillerCardRatio( nCurEventID, rMyOfficer.ID );
				}
			}
			// A rental ship whose battle captain is missing or has ID 0 goes through the
			// empty-captain init.
			if( MgrGVPlayer.RENTAL.BP != null 
			&&	MgrGVPlayer.RENTAL.BP.ID != 0 ) {
				// The rental ship always takes order 5, after the at most four sortie ships, and
				// is placed at y -200 below them.
				ship.InitRentalPlayer( MgrGVPlayer.RENTAL, 5 );
			}else{
				ship.InitRentalPlayerForEmptyBPCap( MgrGVPlayer.RENTAL, 5 );
			}
			
			//	モデル化.
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = ship.MODEL_ID;
			info.SYMBOL_ID       = ship.GetRentalSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		= MgrGVShip.Inst.CreateShip( info );
			// The model is looked up before the BP factors are applied, but the ship is only
			// positioned and added when this lookup succeeded.
			ShipBattle	btlship	= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;

			//	戦闘評価Bチャンス.
			if( bIsKeepFightBlessMine == true ) {
				ship.SetBPTimes( 1.2f );	//	1.2倍.
			}

			//	支出ポイントのバフ量.
			ship.SetBPTimes( fBpBuffRate );

			ship.SetBPTimes( MgrGVPlayer.RENTAL.WAVE_RESIST / 100.0f );

			// The rental ship joins the ally list only when its battle model was found, so a
			// failed model leaves it out of the battle entirely.
			if( btlship != null ) {
				float	x	= 100.0f + UnityEngine.Random.Range( -40.0f, 40.0f );
				float	y	= -200.0f;
				btlship.SetPosForce( new Vector2( x, y ) );
				m_arAlly.Add( ship );
			}
		}
		
		// BTL_SHIPにNPCの情報格納.
		bool	bIsKillNpc	= ( MgrGVPlayer.EVENT_ENEMY.DECKID == rEnemyDeck.ID ) ? true : false;
		// Enemy decks have five slots. Empty slots (ship ID 0 or less) and slots without officer
		// data are skipped, but the remaining ships keep ORDER i+1, which the result builders use
		// to place them.
		for( int i = 0; i < 5; ++i ) {
			if( rEnemyDeck == null ) {
				continue;
			}
			short	ship_id		= rEnemyDeck.GetShip( i );
			if( ship_id <= 0 ) {
				continue;
			}

			int	nOfficerId	= rEnemyDeck.GetOfficer( i );
			Debug.LogError( "ENEMY-OFFICER:" + nOfficerId );
			S_FIX_NPC_OFFICER	npcOfficerData	= MgrGVFix.FindDataNPCOfficer( nOfficerId );
			if( npcOfficerData == null ) {
				continue;
			}

			S_BTL_SHIP ship	= new S_BTL_SHIP();
			// CLEAR_STEP from the event enemy is passed for every NPC battle, not only for
			// kill-NPC ones.
			ship.InitEnemyPlayer( ship_id, nOfficerId, i+1, MgrGVPlayer.EVENT_ENEMY.CLEAR_STEP, bIsBalanceControl, bIsKillNpc );

			if( bIsKillNpc == true ) {	//	キルNPCイベントだったらダメージ量が変動してるはず.
				// DURABILITY and CREW are indexed by deck slot, so each must hold an entry for
				// every used slot up to five. A ship whose remaining values make it not alive is
				// left out of the battle.
				ship.SetDefaultDurability( MgrGVPlayer.EVENT_ENEMY.DURABILITY[i]);
				ship.SetDefaultSailor( MgrGVPlayer.EVENT_ENEMY.CREW[i]);
				if( ship.IsAlive() == false ) {
					continue;
				}
			}

			// モデル.
			int	nModelId		= ship.MODEL_ID;

			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = nModelId;
			// Enemies use GetRentalSymbolID, like the rental ship, rather than GetSymbolID.
			info.SYMBOL_ID       = ship.GetRentalSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;

			ship.MANAGE_ID		        = MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship			= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;
			
			// Enemies sit left of centre with x between -120 and -80, using the same row spacing
			// as allies.
			float	x	= -100.0f + UnityEngine.Random.Range( -20.0f, 20.0f );
			float	y	= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );

			// Enemy battle officer rarity comes from the officer card's RANK. If the card is
			// missing, the rarity keeps whatever InitEnemyPlayer set.
			S_FIX_CARD	cardBtlData	= MgrGVFix.FindDataCard( npcOfficerData.CARD_ID );
			if( cardBtlData != null ) {
				ship.BAT_OFFICER_RARITY	= cardBtlData.RANK;
				// Enemy officer rank below 7 is treated as rarity 0.
				if( ship.BAT_OFFICER_RARITY < 7 ) {
					ship.BAT_OFFICER_RARITY	= 0;
				}
			}
			ship.TRA_OFFICER_RARITY	= 0;	//	NPCはサード艦載艇.

			m_arEnemy.Add( ship ); 
		}

		// ホームベースの属性効果を反映.
		SetHomebaseAttributeEffect();


		// 各クラスを初期化.
		DebugPrintStatus();
		// Both calculators receive the finished lists as the last step; every setup routine ends
		// the same way.
		m_rDmgFunc.InitMember	( m_arAlly, m_arEnemy );
		m_rSkillFunc.InitMember	( m_arAlly, m_arEnemy );

		return	true;
	}

	/// <summary>
	/// Sets up a match battle against another player's fleet. The player's sortie ships are built
	/// as in the NPC setup, with no rental ship, and the opponent's active ships 0 to 3 come from
	/// MATCH.
	/// </summary>
	protected bool	InitMatchBattleInternal() {
		MgrGVPlayer.MATCH.UpdateBtlPoint();
		//	まず演出チャンスフラグチェック.
		bool	bForServerEvent	= false;
		bool	bIsKeepFightBlessEnemy	= false;
		// Inside a match event only the economy chance matters. Outside one, a MATCH fever kind of
		// 2 gives the player's ships the 1.2 factor instead.
		if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true ) {
			if( MgrGVPlayer.STATUS.IsVictoryChance() == true ) {
				if( MgrGVPlayer.STATUS.EVENT_MATCH_FERVER == E_EVENT_MATCH_FEVER.ECONOMY_CHANCE ) {
					bIsKeepFightBlessEnemy = true;
				}
			}
		} else {
			if( MgrGVPlayer.MATCH.FERVER_KIND == 2 ) {
				bForServerEvent = true;
			}
		}
		

		//	支出ポイントのバフ.
		float	fBpBuffRate	= 1.0f;
		// Drive points buff ships only during a match event. In a plain match the factor stays
		// 1.0.
		if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() == true ) {
			if( bIsKeepFightBlessEnemy == true ) {
				m_nUseDrivePoint *= 2;
			}
			fBpBuffRate	= CalcBuffDrivePoint( Inst.m_nUseDrivePoint );
		}

		// shipbattle 作成.
		List<S_INFO_UID>	arSortie		= MgrGVPlayer.FLEET.GetSortieArray();
		for( int i = 0; i < arSortie.Count; ++i ) {
			S_INFO_UID	ship_uid		= arSortie[i];
			S_INFO_UID	btl_cap_uid		= MgrGVPlayer.FLEET.GetBattleCapUID( ship_uid );
			S_INFO_CARD	btl_cap_card	= MgrGVPlayer.CARD_LIST.Find( btl_cap_uid );
			S_INFO_SHIP	info_ship		= MgrGVPlayer.SHIP_LIST.GetShipByUID(ship_uid);
			if( info_ship == null ){
				continue;
			}

			S_INFO_UID	adv_cap_uid		= MgrGVPlayer.FLEET.GetAdvCapUID( ship_uid );
			S_INFO_CARD	adv_cap_card	= MgrGVPlayer.CARD_LIST.Find( adv_cap_uid );
			S_INFO_UID	tra_cap_uid		= MgrGVPlayer.FLEET.GetTraCapUID( ship_uid );
			S_INFO_CARD	tra_cap_card	= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid );

			S_BTL_SHIP	ship			= new S_BTL_SHIP();
			if( btl_cap_card != null ) {
				//	敵特効チャンスか確認.
				ushort	nCurEventID	= (ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID;
				S_FIX_EVENT_KILLERCARD	rEventKillerCard	= MgrGVFix.FindDataEventKillerCard( nCurEventID );
				if( ( MgrGVPlayer.EVENT_LIST.IsBattleEventEffect() == true ) && ( rEventKillerCard != null ) ) {
					ship.RATIO_KILLER_CARD	= rEventKillerCard.GetKillerCardRatio( nCurEventID, btl_cap_card.ID );
				}
				ship.InitAllyPlayer( info_ship, btl_cap_card, adv_cap_card, tra_cap_card, i+1 );
				ship.BAT_OFFICER_RARITY		= btl_cap_card.GetRarity();
			}else{
				ship.InitAllyPlayerForEmptyBPCap( info_ship, adv_cap_card, tra_cap_card, i + 1 );
				ship.BAT_OFFICER_RARITY		= 0;
			}

			//	支出ポイントのバフ量.
			ship.SetBPTimes( fBpBuffRate );

			//	戦闘評価Bチャンス.
			if( bForServerEvent == true ) {
				ship.SetBPTimes( 1.2f );	//	集内定数.
			}
			ship.SetBPTimes( info_ship.WAVE_RESIST / 100.0f );

			if( tra_cap_uid != null
			&&	tra_cap_card != null ) {
				ship.TRA_OFFICER_RARITY		= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid ).GetRarity();
			}else{
				ship.TRA_OFFICER_RARITY		= 0;
			}

			// モデル.
			int	nModelId		= ship.MODEL_ID;
			
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = nModelId;
			info.SYMBOL_ID       = ship.GetSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		= MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship	= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;
			if( btlship == null ) {
				continue;
			}
			float	x	= 100.0f + UnityEngine.Random.Range( -40.0f, 40.0f );
			float	y	= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );
			
			m_arAlly.Add( ship );
		}

		// BTL_SHIPにNPCの情報格納.
		for( int i = 0; i < 4; ++i ) {
			// Enemy slots are the opponent's active ships 0 to 3. Inactive slots are skipped, but
			// their order numbers (i+1) keep their gaps.
			if( MgrGVPlayer.MATCH.IsActiveShip( i ) == false ){
				continue;
			}
			S_BTL_SHIP	ship		= new S_BTL_SHIP();
			ship.InitMatchPlayer( i, i+1 );

			// Opponent ships get only their wave resistance factor; no drive-point or fever factor
			// applies to them.
			S_INFO_SHIP	infoShip	= MgrGVPlayer.MATCH.GetShip( i );
			ship.SetBPTimes( infoShip.WAVE_RESIST / 100.0f );

			// モデル.
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = ship.MODEL_ID;
			info.SYMBOL_ID       = ship.GetRentalSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		        = MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship			= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;

			float	x		= -100.0f + UnityEngine.Random.Range( -20.0f, 20.0f );
			float	y		= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );

			m_arEnemy.Add( ship ); 
		}

		// 各クラスを初期化.
		DebugPrintStatus();
		m_rDmgFunc.InitMember	( m_arAlly, m_arEnemy );
		m_rSkillFunc.InitMember	( m_arAlly, m_arEnemy );

		return	true;	
	}
	
	/// <summary>
	/// Builds a PVP or ladder battle. Player ships get only their wave resistance factor, with no
	/// event, rental, drive-point or killer-card handling, and the opponent's active ships 0 to 3
	/// come from LADDER_PVP or PVP depending on m_bLadderPVPBattle.
	/// </summary>
	protected bool	InitPVPBattleInternal() {
		
		// shipbattle 作成.
		List<S_INFO_UID>	arSortie		= MgrGVPlayer.FLEET.GetSortieArray();
		for( int i = 0; i < arSortie.Count; ++i ) {
			S_INFO_UID	ship_uid		= arSortie[i];
			S_INFO_UID	btl_cap_uid		= MgrGVPlayer.FLEET.GetBattleCapUID( ship_uid );
			S_INFO_CARD	btl_cap_card	= MgrGVPlayer.CARD_LIST.Find( btl_cap_uid );
			S_INFO_SHIP	info_ship		= MgrGVPlayer.SHIP_LIST.GetShipByUID(ship_uid);
			if( info_ship == null ){
				continue;
			}
			S_INFO_UID	adv_cap_uid		= MgrGVPlayer.FLEET.GetAdvCapUID( ship_uid );
			S_INFO_CARD	adv_cap_card	= MgrGVPlayer.CARD_LIST.Find( adv_cap_uid );
			S_INFO_UID	tra_cap_uid		= MgrGVPlayer.FLEET.GetTraCapUID( ship_uid );
			S_INFO_CARD	tra_cap_card	= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid );

			S_BTL_SHIP	ship			= new S_BTL_SHIP();
			if( btl_cap_card != null ) {
				ship.InitAllyPlayer( info_ship, btl_cap_card, adv_cap_card, tra_cap_card, i+1 );
				ship.BAT_OFFICER_RARITY		= btl_cap_card.GetRarity();
			}else{
				ship.InitAllyPlayerForEmptyBPCap( info_ship, adv_cap_card, tra_cap_card, i + 1 );
				ship.BAT_OFFICER_RARITY		= 0;
			}
			ship.SetBPTimes( info_ship.WAVE_RESIST / 100.0f );

			if( tra_cap_uid != null
			&&	tra_cap_card != null ) {
				ship.TRA_OFFICER_RARITY		= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid ).GetRarity();
			}else{
				ship.TRA_OFFICER_RARITY		= 0;
			}

			// モデル.
			int	nModelId		= ship.MODEL_ID;
						
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = nModelId;
			info.SYMBOL_ID       = ship.GetSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		= MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship	= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;
			if( btlship == null ) {
				continue;
			}

			float	x	= 100.0f + UnityEngine.Random.Range( -40.0f, 40.0f );
			float	y	= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );
			
			m_arAlly.Add( ship );
		}


		// BTL_SHIPにNPCの情報格納.
		for( int i = 0; i < 4; ++i ) {
			// Inactive opponent slots are skipped but the next ships keep order i+1 and row i, so
			// gaps stay.
			if( m_bLadderPVPBattle == true ){
				if( MgrGVPlayer.LADDER_PVP.IsActiveShip( i ) == false ){
					continue;
				}
			}else if( MgrGVPlayer.PVP.IsActiveShip( i ) == false ){
				continue;
			}
			S_BTL_SHIP	ship		= new S_BTL_SHIP();
			if( m_bLadderPVPBattle == true ){ ship.InitLadderPVPPlayer( i, i+1 ); }
			else{ ship.InitPVPPlayer( i, i+1 ); }

			S_INFO_SHIP	infoShip	=  m_bLadderPVPBattle?MgrGVPlayer.LADDER_PVP.GetShip( i ):MgrGVPlayer.PVP.GetShip( i );
			ship.SetBPTimes( infoShip.WAVE_RESIST / 100.0f );

			// モデル.
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = ship.MODEL_ID;
			info.SYMBOL_ID       = ship.GetRentalSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		        = MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship			= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;
			float	x		= -100.0f + UnityEngine.Random.Range( -20.0f, 20.0f );
			float	y		= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );

			m_arEnemy.Add( ship ); 
		}
	
		// 各クラスを初期化.
		DebugPrintStatus();
		m_rDmgFunc.InitMember	( m_arAlly, m_arEnemy );
		m_rSkillFunc.InitMember	( m_arAlly, m_arEnemy );

		return	true;	
	}

	/// <summary>
	/// Builds the raid. Player and rental ships get the attack-chance and drive-point factors as in
	/// the NPC setup, and the enemy list holds only the boss built from the raid's NPC deck.
	/// Killer-card ratios here depend only on the event having killer-card data, not on the event
	/// effect flag.
	/// </summary>
	protected bool InitRaidBossBattleInternal() {

		m_nArmySelectTurn = 0;
		// Raid battles are only valid inside a battle event. Outside one, initialisation fails.
		if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == false ) {
			Debug.LogError( "Raid Boss Battle Only Btl Event.");
			return false;
		}
		// The raid's FIX_ID selects the boss deck and is stored in m_nNPCID like a normal NPC deck
		// ID.
		m_nNPCID	= MgrGVPlayer.EVENT_RAIDBOSS.FIX_ID;
		S_FIX_NPC_DECK	rEnemyDeck	= MgrGVFix.GetArrayNPCDeck().FindByID( m_nNPCID );
		if( rEnemyDeck == null ) {
			Debug.LogError( "NPCDeck data is null. NPC ID " + m_nNPCID );
			return false;
		}

		ushort	nCurEventID	= (ushort)MgrGVPlayer.EVENT_LIST.CURRENT_ID;
		S_FIX_EVENT_KILLERCARD	rEventKillerCard	= MgrGVFix.FindDataEventKillerCard( nCurEventID );

		bool	bIsKeepFightBlessMine	= false;
		if( MgrGVPlayer.STATUS.IsVictoryChance() == true ) {
			if( MgrGVPlayer.STATUS.EVENT_BTL_FERVER == E_EVENT_BTL_FEVER.ATTACK_CHANCE ) {
				bIsKeepFightBlessMine	= true;
			}
		}

		//	支出ポイントのバフ.
		float	fBpBuffRate	= CalcBuffDrivePoint( Inst.m_nUseDrivePoint );

		// shipbattle 作成.
		List<S_INFO_UID>	arSortie		= MgrGVPlayer.FLEET.GetSortieArray();
		for( int i = 0; i < arSortie.Count; ++i ) {
			S_INFO_UID	ship_uid		= arSortie[i];
			S_INFO_UID	btl_cap_uid		= MgrGVPlayer.FLEET.GetBattleCapUID( ship_uid );
			S_INFO_CARD	btl_cap_card	= MgrGVPlayer.CARD_LIST.Find( btl_cap_uid );
			S_INFO_SHIP	info_ship		= MgrGVPlayer.SHIP_LIST.GetShipByUID(ship_uid);
			if( info_ship == null ){
				continue;
			}

			S_INFO_UID	adv_cap_uid		= MgrGVPlayer.FLEET.GetAdvCapUID( ship_uid );
			S_INFO_CARD	adv_cap_card	= MgrGVPlayer.CARD_LIST.Find( adv_cap_uid );
			S_INFO_UID	tra_cap_uid		= MgrGVPlayer.FLEET.GetTraCapUID( ship_uid );
			S_INFO_CARD	tra_cap_card	= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid );

			S_BTL_SHIP	ship			= new S_BTL_SHIP();


			if( btl_cap_card != null ) {
				if( rEventKillerCard != null ) {
					ship.RATIO_KILLER_CARD	= rEventKillerCard.GetKillerCardRatio( nCurEventID, btl_cap_card.ID );
				}
				ship.InitAllyPlayer( info_ship, btl_cap_card, adv_cap_card, tra_cap_card, i+1 );
				ship.BAT_OFFICER_RARITY		= btl_cap_card.GetRarity();
			}else{
				ship.InitAllyPlayerForEmptyBPCap( info_ship, adv_cap_card, tra_cap_card, i + 1 );
				ship.BAT_OFFICER_RARITY		= 0;
			}

			//	戦闘評価Bチャンス.
			if( bIsKeepFightBlessMine == true ) {
				ship.SetBPTimes( 1.2f );	//	1.2倍.
			}

			//	支出ポイントのバフ量.
			ship.SetBPTimes( fBpBuffRate );

			ship.SetBPTimes( info_ship.WAVE_RESIST / 100.0f );

			// モデル.
			int	nModelId		= ship.MODEL_ID;
			
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = nModelId;
			info.SYMBOL_ID       = ship.GetSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		= MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship	= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;
			if( btlship == null ) {
				continue;
			}
			if( tra_cap_uid != null
			&&	tra_cap_card != null ) {
				ship.TRA_OFFICER_RARITY	= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid ).GetRarity();
			} else {
				ship.TRA_OFFICER_RARITY	= 0;
			}
			float	x	= 100.0f + UnityEngine.Random.Range( -40.0f, 40.0f );
			float	y	= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );
			
			m_arAlly.Add( ship );
		}
		
		//	傭兵艦隊（レンタル戦）.
		if( MgrGVPlayer.RENTAL.IsACTIVE == true ) {
			S_BTL_SHIP		ship	= new S_BTL_SHIP();
			if( rEventKillerCard != null ) {
				S_INFO_CARD		rMyOfficer	= MgrGVPlayer.RENTAL.GetBtlCap();
				if( rMyOfficer != null ) {
					ship.RATIO_KILLER_CARD		= rEventKillerCard.GetKillerCardRatio( nCurEventID, rMyOfficer.ID );
				}
			}
			if( MgrGVPlayer.RENTAL.BP != null 
			&&	MgrGVPlayer.RENTAL.BP.ID != 0 ) {
				ship.InitRentalPlayer( MgrGVPlayer.RENTAL, 5 );
			}else{
				ship.InitRentalPlayerForEmptyBPCap( MgrGVPlayer.RENTAL, 5 );
			}
			if( bIsKeepFightBlessMine == true ) {
				ship.SetBPTimes( 1.2f );	//	1.2倍.
			}
			ship.SetBPTimes( fBpBuffRate );
			ship.SetBPTimes( MgrGVPlayer.RENTAL.WAVE_RESIST / 100.0f );

			//	モデル化.
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = ship.MODEL_ID;
			info.SYMBOL_ID       = ship.GetRentalSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		        = MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship			= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;
			
			if( btlship != null ) {
				float	x	= 100.0f + UnityEngine.Random.Range( -40.0f, 40.0f );
				float	y	= -200.0f;
				btlship.SetPosForce( new Vector2( x, y ) );
				m_arAlly.Add( ship );
			}
		}
		
		//ボス艦.
		S_BTL_SHIP	shipBoss	= new S_BTL_SHIP();
		// IsOverRaidBossBtl finds the boss by order 1, so InitRaidBoss has to give it that order.
		// The boss is added as the only enemy.
		shipBoss.InitRaidBoss( rEnemyDeck );

		int	nBossModelId	= shipBoss.MODEL_ID;
		MgrGVShip.S_INFO_CREATE info2 = new MgrGVShip.S_INFO_CREATE();
		info2.TYPE            = MgrGVShip.E_TYPE.BATTLE;
		info2.MODEL_ID        = nBossModelId;
		info2.SYMBOL_ID       = shipBoss.GetRentalSymbolID();
		info2.SYMBOL_COLOR_INDEX     = shipBoss.SYMBOL_COLOR;
		info2.BODY_COLOR_INDEX       = shipBoss.BODY_COLOR;
		info2.SAIL_COLOR_INDEX       = shipBoss.SAIL_COLOR;
		shipBoss.MANAGE_ID		        = MgrGVShip.Inst.CreateShip( info2 );
		ShipBattle btlBossShip			= MgrGVShip.Find( shipBoss.MANAGE_ID ) as ShipBattle;
		if( btlBossShip != null ) {
			// The boss is placed at the centre and drawn at three times normal scale.
			btlBossShip.SetPosForce( Vector2.zero );
			btlBossShip.SetShipScale( 3.0f );
		}
		// Rarity 7 is the lowest rank not zeroed for enemies above, so the boss's traits still
		// apply.
		shipBoss.BAT_OFFICER_RARITY	= 7;	// RaidBossの艦載艇はスキルは使わないが、特性は適用するようにする.
		shipBoss.TRA_OFFICER_RARITY	= 0;	//	NPCはサード艦載艇.

		m_arEnemy.Add( shipBoss ); 

		// 各クラスを初期化.
		DebugPrintStatus();
		m_rDmgFunc.InitMember	( m_arAlly, m_arEnemy );
		m_rSkillFunc.InitMember	( m_arAlly, m_arEnemy );

		return	true;
	}

	/**
	 * @brief 対戦戦の戦闘プログラムを初期化.
	 */
	protected bool InitCompetitionBattleInternal() {
		//	支出ポイントのバフ.
		float	fBpBuffRate	= CalcBuffDrivePoint( Inst.m_nUseDrivePoint );

		// shipbattle 作成.
		List<S_INFO_UID>	arSortie		= MgrGVPlayer.FLEET.GetSortieArray();
		// Competition battles apply the drive-point factor to player ships in every case, with no
		// fever or rental ship, and fight the opponent from PVP's ship data.
		for( int i = 0; i < arSortie.Count; ++i ) {
			S_INFO_UID	ship_uid		= arSortie[i];
			S_INFO_UID	btl_cap_uid		= MgrGVPlayer.FLEET.GetBattleCapUID( ship_uid );
			S_INFO_CARD	btl_cap_card	= MgrGVPlayer.CARD_LIST.Find( btl_cap_uid );
			S_INFO_SHIP	info_ship		= MgrGVPlayer.SHIP_LIST.GetShipByUID(ship_uid);
			if( info_ship == null ){
				continue;
			}
			S_INFO_UID	adv_cap_uid		= MgrGVPlayer.FLEET.GetAdvCapUID( ship_uid );
			S_INFO_CARD	adv_cap_card	= MgrGVPlayer.CARD_LIST.Find( adv_cap_uid );
			S_INFO_UID	tra_cap_uid		= MgrGVPlayer.FLEET.GetTraCapUID( ship_uid );
			S_INFO_CARD	tra_cap_card	= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid );
			
			S_BTL_SHIP	ship			= new S_BTL_SHIP();
			if( btl_cap_card != null ) {
				ship.InitAllyPlayer( info_ship, btl_cap_card, adv_cap_card, tra_cap_card, i+1 );
				ship.BAT_OFFICER_RARITY		= btl_cap_card.GetRarity();
			}else{
				ship.InitAllyPlayerForEmptyBPCap( info_ship, adv_cap_card, tra_cap_card, i + 1 );
				ship.BAT_OFFICER_RARITY		= 0;
			}

			//	支出ポイントのバフ量.
			ship.SetBPTimes( fBpBuffRate );

			ship.SetBPTimes( info_ship.WAVE_RESIST / 100.0f );
			
			if( tra_cap_uid != null
			&&	tra_cap_card != null ) {
				ship.TRA_OFFICER_RARITY	= MgrGVPlayer.CARD_LIST.Find( tra_cap_uid ).GetRarity();
			}else{
				ship.TRA_OFFICER_RARITY	= 0;
			}
			
			// モデル.
			int	nModelId		= ship.MODEL_ID;
			
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = nModelId;
			info.SYMBOL_ID       = ship.GetSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		= MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship	= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;
			if( btlship == null ) {
				continue;
			}
			float	x	= 100.0f + UnityEngine.Random.Range( -40.0f, 40.0f );
			float	y	= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );
			
			m_arAlly.Add( ship );
		}
		
		// BTL_SHIPにNPCの情報格納.
		for( int i = 0; i < 4; ++i ) {
			// Opponent ships always come from PVP here, even when InitCommon also set the ladder
			// flag.
			if( MgrGVPlayer.PVP.IsActiveShip( i ) == false ){
				continue;
			}
			S_BTL_SHIP	ship		= new S_BTL_SHIP();
			ship.InitPVPPlayer( i, i+1 );

			S_INFO_SHIP	infoShip	= MgrGVPlayer.PVP.GetShip( i );
			ship.SetBPTimes( infoShip.WAVE_RESIST / 100.0f );

			// モデル.
			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			info.TYPE            = MgrGVShip.E_TYPE.BATTLE;
			info.MODEL_ID        = ship.MODEL_ID;
			info.SYMBOL_ID       = ship.GetRentalSymbolID();
			info.SYMBOL_COLOR_INDEX     = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX       = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX       = ship.SAIL_COLOR;
			ship.MANAGE_ID		        = MgrGVShip.Inst.CreateShip( info );
			ShipBattle	btlship			= MgrGVShip.Find( ship.MANAGE_ID ) as ShipBattle;

			float	x		= -100.0f + UnityEngine.Random.Range( -20.0f, 20.0f );
			float	y		= 200.0f - i * 100.0f;
			btlship.SetPosForce( new Vector2( x, y ) );

			m_arEnemy.Add( ship ); 
		}
		// 各クラスを初期化.
		DebugPrintStatus();
		m_rDmgFunc.InitMember	( m_arAlly, m_arEnemy );
		m_rSkillFunc.InitMember	( m_arAlly, m_arEnemy );

		return	true;
	}

	/// <summary>
	/// Reads the POWER_ALL bonus table, also passing whether a rental ship is active. The result
	/// may be null, which GetKeyMapBonus treats as no bonus.
	/// </summary>
	protected void SetKeyMapBonus( bool bIsEvent, bool bIsPVP ) {
		Inst.m_arKeyMapBonus = MgrGVPlayer.KEYMAP_BONUS.GetBonusValue( E_KEYMAP_BONUS_KIND.POWER_ALL, MgrGVPlayer.RENTAL.IsACTIVE, null, bIsEvent, bIsPVP );
	}

	/**
	 * @brief 戦闘開始.
	 */
	protected void BeginBattleInternal() {
		// Result and retreat flags are reset so an unfinished battle still reports INVALID and no
		// retreat.
		Inst.m_bRunAwaySuccess	= false;
		Inst.m_eBtlResult	= E_BATTLE_RESULT.INVALID;

		//	ウインドウ.
		InfoWnd infoOcean = new InfoWndC( ID_WND_BTL_OCEAN, 0, 0, GVWndBtlOcean.CalcWidth(), GVWndBtlOcean.CalcHeight(), null );
		MgrWnd.CreateWindow<GVWndBtlOcean> ( infoOcean );

		//	艦隊情報.
		InfoWnd infoFleetInfoAlly = new InfoWnd(  34, 0, Y_INFO, GVWndBtlShipInfo.CalcWidth(), GVWndBtlShipInfo.CalcHeight(), null );
		GVWPBtlShipInfo	paramAlly = new GVWPBtlShipInfo( E_BATTLE_SIDE.ALLY );
		infoFleetInfoAlly.PARAM = paramAlly;
		MgrWnd.CreateWindow<GVWndBtlShipInfo>( infoFleetInfoAlly );

		InfoWnd infoFleetInfoEnemy = new InfoWndR(  35, 0, Y_INFO, GVWndBtlShipInfo.CalcWidth(), GVWndBtlShipInfo.CalcHeight(), null );
		GVWPBtlShipInfo	paramEnemy = new GVWPBtlShipInfo( E_BATTLE_SIDE.ENEMY );
		infoFleetInfoEnemy.PARAM = paramEnemy;
		MgrWnd.CreateWindow<GVWndBtlShipInfo>( infoFleetInfoEnemy );

		int nWidthMessage	= GVWndBtlMessage.CalcWidth();
		int nHeightMessage	= GVWndBtlMessage.CalcHeight();
		// ID 33 holds the message window that GVWndBtlMessage.Queue feeds. Several coroutines poll
		// GVWndBtlMessage.IsDequeue before moving on.
		InfoWnd infoMessage = new InfoWndC( 33, 0, 100, nWidthMessage, nHeightMessage, null );
		MgrWnd.CreateWindow<GVWndBtlMessage>( infoMessage );

		int nWidthSituation	= GVWndBtlSituation.CalcWidth();
		int nHeightSituation= GVWndBtlSituation.CalcHeight();
		// The situation window (ID 36) starts at minus its own height and is filled with both
		// lists. CoTotalResult later reads the battle result from it.
		InfoWnd infoSituation = new InfoWnd( 36, 0, -nHeightSituation, nWidthSituation, nHeightSituation, null );
		GVWndBtlSituation wndSituation = MgrWnd.CreateWindow<GVWndBtlSituation>( infoSituation );
		wndSituation.UpdateSituation( m_arAlly, m_arEnemy );

		// The flag window sits in the MIDDLEBACK layer and is given both lists to track.
		InfoWnd infoFlag = new InfoWnd( 37, 0, 0, GVWndBtlFlag.CalcWidth(), GVWndBtlFlag.CalcHeight(),null );
		infoFlag.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.MIDDLEBACK;
		GVWndBtlFlag wndFlag = MgrWnd.CreateWindow<GVWndBtlFlag>( infoFlag );
		wndFlag.RegisterShip( m_arAlly, m_arEnemy );

		//	生成物.
		InfoWnd infoProduct = new InfoWnd( 42, 0, 0, GVWndBtlProduct.CalcWidth(), GVWndBtlProduct.CalcHeight(), null );
		MgrWnd.CreateWindow<GVWndBtlProduct>( infoProduct );

		MgrGVBtlProduct.Reset();

		// Entering BEGIN makes Update start CoBegin on the next frame.
		ChangeState( E_STATE.BEGIN );
	}

	/**
	 * @brief レイドボスバトル　開始.
	 */
	protected void BeginRaidBossBattleInternal() {
		// Per-raid counters restart here. CoRaidBtlReady increments the turn before its first
		// check, so the first turn is numbered 1.
		Inst.m_eBtlResult	= E_BATTLE_RESULT.INVALID;
		Inst.m_bRunAwaySuccess	= false;

		Inst.m_nRaidBossCurTurn			= 0;
		Inst.m_nRaidBossTotalDamage		= 0;
		Inst.m_nRaidBossTotalHeal		= 0;

		//	ウインドウ.
		InfoWnd infoOcean = new InfoWndC( ID_WND_BTL_OCEAN, 0, 0, GVWndBtlOcean.CalcWidth(), GVWndBtlOcean.CalcHeight(), null );
		MgrWnd.CreateWindow<GVWndBtlOcean> ( infoOcean );

		//	自艦隊.
		int	nWidthAllyInfo		= GVWndBtlShipInfo.CalcWidth();
		int	nHeightAllyInfo		= GVWndBtlShipInfo.CalcHeight();
		// Both ship-info windows start at x equal to minus their width and are shown through
		// SetTweenVisible.
		InfoWnd infoFleetInfoAlly = new InfoWnd(  34, -nWidthAllyInfo, Y_INFO, nWidthAllyInfo, nHeightAllyInfo, null );
		GVWPBtlShipInfo	paramAlly = new GVWPBtlShipInfo( E_BATTLE_SIDE.ALLY );
		infoFleetInfoAlly.PARAM = paramAlly;
		GVWndBtlShipInfo	wndAllyInfo	= MgrWnd.CreateWindow<GVWndBtlShipInfo>( infoFleetInfoAlly );
		if( wndAllyInfo != null ) {
			wndAllyInfo.SetTweenVisible( true );
		}
		//	敵艦隊.
		InfoWnd infoFleetInfoEnemy = new InfoWndR(  35, -nWidthAllyInfo, Y_INFO, nWidthAllyInfo, nHeightAllyInfo, null );
		GVWPBtlShipInfo	paramEnemy = new GVWPBtlShipInfo( E_BATTLE_SIDE.ENEMY );
		infoFleetInfoEnemy.PARAM = paramEnemy;
		// The same variable now holds the enemy window, which is a separate window with ID 35.
		wndAllyInfo = MgrWnd.CreateWindow<GVWndBtlShipInfo>( infoFleetInfoEnemy );
		if( wndAllyInfo != null ) {
			wndAllyInfo.SetTweenVisible( true );
		}
		
		//	共有ステータス.
		int	nWidthSituation		= GVWndBtlRaidBossSituation.CalcWidth();
		int	nHeightSituation	= GVWndBtlRaidBossSituation.CalcHeight();
		// The raid situation window uses a drawn ID, not 36. The raid coroutines find it by
		// ID_WND_RAIDBOSS_BTL_SITUATION, and the raid result is read from it.
		InfoWnd infoSituation	= new InfoWnd( ID_WND_RAIDBOSS_BTL_SITUATION, 0, -nHeightSituation, nWidthSituation, nHeightSituation, null );
		GVWndBtlRaidBossSituation wndRaidBossSituation	= MgrWnd.CreateWindow<GVWndBtlRaidBossSituation>( infoSituation );
		wndRaidBossSituation.UpdateSituation( m_arEnemy );

		//	情報ウインドウ.
		int	nWidhtRaidInfo	= GVWndBtlRaidBossInfo.CalcWidth();
		int	nHeightRaidInfo	= GVWndBtlRaidBossInfo.CalcHeight();
		
		// Two info windows of the same type differ only in their parameter: the ally list for one
		// and the enemy list for the other.
		MgrWnd.CreateWindow<GVWndBtlRaidBossInfo> (
				new InfoWndB( ID_WND_RAIDBOSS_BTL_MYFLEET_INFO,  0, 0, nWidhtRaidInfo, nHeightRaidInfo, null )	// 味方情報.
				{ PARAM = m_arAlly } );
		MgrWnd.CreateWindow<GVWndBtlRaidBossInfo> (
				new InfoWndRB( ID_WND_RAIDBOSS_BTL_BOSS_INFO,  0, 0, nWidhtRaidInfo, nHeightRaidInfo, null )	// ボス情報.
				{ PARAM = m_arEnemy } );

		//	メッセージ.
		int nWidthMessage	= GVWndBtlMessage.CalcWidth();
		int nHeightMessage	= GVWndBtlMessage.CalcHeight();
		MgrWnd.CreateWindow<GVWndBtlMessage>(
			new InfoWndC( 33, 0, 100, nWidthMessage, nHeightMessage, null ) {
				LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER,
				CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL,
				Z = 4,
			}
		 );

		//	フラグ.
		InfoWnd infoFlag = new InfoWnd( 37, 0, 0, GVWndBtlFlag.CalcWidth(), GVWndBtlFlag.CalcHeight(),null );
		infoFlag.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.MIDDLEBACK;
		GVWndBtlFlag wndFlag = MgrWnd.CreateWindow<GVWndBtlFlag>( infoFlag );
		wndFlag.RegisterShip( m_arAlly, m_arEnemy );

		//	生成物.
		InfoWnd infoProduct = new InfoWnd( 42, 0, 0, GVWndBtlProduct.CalcWidth(), GVWndBtlProduct.CalcHeight(), null );
		MgrWnd.CreateWindow<GVWndBtlProduct>( infoProduct );

		//	スキル自軍用のウィンドウ確保（増減考慮して上限数分作成）.
		ID_WND_RAIDBOSS_SKILL_ALLY	= new int[5];	//	定数（オフィサー数）.
		for( int i = 0; i < MAX_RAIDBOSS_SKILL_WINDOW; ++i ) {
			ID_WND_RAIDBOSS_SKILL_ALLY[i]	= MgrWnd.GetNewWindowID();
		}

		MgrGVBtlProduct.Reset();

		// The raid loop runs ready, ally cannon, boss cannon and sky, then returns to ready until
		// IsOverRaidBossBtl ends it.
		ChangeState( E_STATE.RAID_BTL_REDAY );
	}

	// その他.
	/**
	 * @brief アルゴ総数を加算.
	 */
	protected void AddAlgoCount() {
		// The ally ship's algo count and the target's targeted count both rise once per duel. Algo
		// counts drive turn progression and the turn-end skill timing.
		m_arAlly.AddAlgoCount(m_nCurrentShipID);
		m_arEnemy.AddTargetCount(m_nTargetShipID);
	}

	/**
	 * @brief 戦闘指示判定.
	 */
	protected	void	CountUpJudge( E_BATTLE_ATTR eAlly, E_BATTLE_ATTR eEnemy ) {
		// BtlAlgoFunc.Judge decides from the two tactic choices alone. A result outside WIN, DRAW
		// and LOSE leaves all counters unchanged.
		BtlAlgoFunc.E_ALGO_RESULT	eResult = BtlAlgoFunc.Judge( eAlly, eEnemy );
		switch( eResult ) {
		case BtlAlgoFunc.E_ALGO_RESULT.WIN:
			m_nJudgeWin++;
			break;
		case BtlAlgoFunc.E_ALGO_RESULT.DRAW:
			m_nJudgeDraw++;
			break;
		case BtlAlgoFunc.E_ALGO_RESULT.LOSE:
			m_nJudgeLose++;
			break;
		}
	}

	/**
	 * @brief スキル発動を表示.
	 */
	protected void NotifySkill( S_BTL_SHIP rShip, E_BATTLE_SIDE eSide, S_INFO_SKILL rSkill ) {
		if( rSkill == null || rShip == null ) {
			// Null skill or ship, or a sunk ship, shows nothing. Callers pass a null skill when no
			// one fired in a phase.
			return;
		}
		if( rShip.IsAlive() == false ) {
			return;
		}

		// Each call shows two windows: first the concurrent pop-up chosen by side and skill kind,
		// then the side's main skill window.
		S_FIX_SKILL	rFixSkill	= MgrGVFix.FindDataSkill( rSkill.SKILL_ID );
		switch( eSide ) {
		case E_BATTLE_SIDE.ALLY:
			//	同時発動ウィンドウ同時に表示.
			GVWndBtlSkill wndSkillCon = GVWndBtlSkill.CreateConcurrentAlly( rShip, rSkill, (E_SKILL_KIND)rFixSkill.KIND );
			wndSkillCon.TweenVisible( true );
			break;
		case E_BATTLE_SIDE.ENEMY:
			// Enemy skill kind 1 and kind 3 use their own pop-up variants. Every other kind uses
			// the generic one.
			if( rFixSkill.KIND == 1 ) {
				GVWndBtlSkill wndSkillCon2 = GVWndBtlSkill.CreateConcurrentEnemyAdv( rShip, rSkill );
				wndSkillCon2.TweenVisible( true );
			} else if( rFixSkill.KIND == 3 ) {
				GVWndBtlSkill wndSkillCon3  = GVWndBtlSkill.CreateConcurrentEnemyTrd( rShip, rSkill );
				wndSkillCon3.TweenVisible( true );
			} else {
				GVWndBtlSkill wndSkillCon4 = GVWndBtlSkill.CreateConcurrentEnemy( rShip, rSkill );
				wndSkillCon4.TweenVisible( true );
			}
			break;
		}

		// The main window may not be created, so it is shown only when the factory returned one.
		switch( eSide ) {
		case E_BATTLE_SIDE.ALLY:
			GVWndBtlSkill wndSkill = GVWndBtlSkill.CreateAlly( rShip, rSkill, (E_SKILL_KIND)rFixSkill.KIND );
			if( wndSkill != null ) {
				wndSkill.TweenVisible( true );
			}
			break;
		case E_BATTLE_SIDE.ENEMY:
			GVWndBtlSkill wndSkill2 = GVWndBtlSkill.CreateEnemy( rShip, rSkill, (E_SKILL_KIND)rFixSkill.KIND );
			if( wndSkill2 != null ) {
				wndSkill2.TweenVisible( true );
			}
			break;
		}
	}

	/**
	 * @brief スキル発動を同時に表示.
	 */
	protected void NotifySkillConcurrent( S_BTL_SHIP rShip, E_BATTLE_SIDE eSide, S_INFO_SKILL rSkill ) {
		if( rSkill == null || rShip == null ) {
			return;
		}
		if( rShip.IsAlive() == false ) {
			return;
		}

		// Shows only the concurrent pop-up, then the skill-up trait effect when the ship carries
		// that flag.
		S_FIX_SKILL	rFixSkill	= MgrGVFix.FindDataSkill( rSkill.SKILL_ID );
		switch( eSide ) {
		case E_BATTLE_SIDE.ALLY:
			//	同時発動ウィンドウ同時に表示.
			GVWndBtlSkill wndSkillCon = GVWndBtlSkill.CreateConcurrentAlly( rShip, rSkill, (E_SKILL_KIND)rFixSkill.KIND );
			wndSkillCon.TweenVisible( true );
			break;
		case E_BATTLE_SIDE.ENEMY:
			if( rFixSkill.KIND == 1 ) {
				GVWndBtlSkill wndSkillCon2 = GVWndBtlSkill.CreateConcurrentEnemyAdv( rShip, rSkill );
				wndSkillCon2.TweenVisible( true );
			} else if( rFixSkill.KIND == 3 ) {
				GVWndBtlSkill wndSkillCon3  = GVWndBtlSkill.CreateConcurrentEnemyTrd( rShip, rSkill );
				wndSkillCon3.TweenVisible( true );
			} else {
				GVWndBtlSkill wndSkillCon4 = GVWndBtlSkill.CreateConcurrentEnemy( rShip, rSkill );
				wndSkillCon4.TweenVisible( true );
			}
			break;
		}

		//特性　内政増加
		if( rShip.SKILL_UP == true )
		{
			GVWndBtlSituation	wndSituationConS = MgrWnd.Find( 36 ) as GVWndBtlSituation;
			if( wndSituationConS != null )
			{
				wndSituationConS.TweenVisible( true );
				wndSituationConS.SkillUpEffect( rShip );
			}

			// The trait pop-up is shown once, then the flag is cleared so the next notification
			// does not repeat it.
			rShip.SKILL_UP = false;
		}
	}

	/**
	 * @brief アルゴ切り替わり時、スキル発動を表示.
	 */
	protected void NotifySkillConcurrentAdvSmall( S_BTL_SHIP rShip, E_BATTLE_SIDE eSide, S_INFO_SKILL rSkill ) {
		if( rSkill == null || rShip == null ) {
			return;
		}
		// This notifier has no IsAlive check, so a sunk ship's forecast skill is shown too.
		switch( eSide ) {
		case E_BATTLE_SIDE.ALLY:
			GVWndBtlSkill wndSkillCon = GVWndBtlSkill.CreateConcurrentAllyAdvSmall( rShip, rSkill );
			wndSkillCon.TweenVisible( true );
			break;
		case E_BATTLE_SIDE.ENEMY:
			GVWndBtlSkill wndSkillCon2 = GVWndBtlSkill.CreateConcurrentEnemyAdvSmall( rShip, rSkill );
			wndSkillCon2.TweenVisible( true );
			break;
		}
	}

	/**
	 * @brief クリティカル発生を同時に表示.
	 */
	protected void CriticalConcurrent( S_BTL_SHIP rShip ) {
		if( rShip == null ) {
			return;
		}
		// The side is read from the ship itself rather than passed in.
		switch( rShip.SIDE ) {
		case E_BATTLE_SIDE.ALLY:
			GVWndBtlCritical wndAlly = GVWndBtlCritical.BattleCriticalAlly( rShip );
			wndAlly.TweenVisible( true );
			break;
		case E_BATTLE_SIDE.ENEMY:
			GVWndBtlCritical wndEnemy = GVWndBtlCritical.BattleCriticalEnemy( rShip );
			wndEnemy.TweenVisible( true );
			break;
		}
	}

	/**
	 * @brief ステータスをデバッグプリント.
	 */
	protected void DebugPrintStatus() {
		// Builds two multi-line dumps and writes them with Debug.LogError, so they appear in the
		// log as errors on every battle setup.
		string	str = "Ally:\n";
		foreach( S_BTL_SHIP ship in m_arAlly ) {
			str += "ORDER:" + ship.ORDER + "\n";
			str += "HP:" + ship.DURABILITY + "/" + ship.MAX_DURABILITY + "\n";
			str += "CREW:" + ship.CREW + "/" + ship.MAX_CREW + "\n";
			str += "ATK:" + ship.ATTACK + "\n";
			str += "DEF:" + ship.DEFENSE + "\n";
			str += "-----------------------------------\n";
		}
		Debug.LogError( str );
		
		str = "Enemy:\n";
		foreach( S_BTL_SHIP ship in m_arEnemy ) {
			str += "ORDER:" + ship.ORDER + "\n";
			// Enemy HP uses GetMaxDurability instead of the MAX_DURABILITY field used for allies.
			str += "HP:" + ship.DURABILITY + "/" + ship.GetMaxDurability() + "\n";
			str += "CREW:" + ship.CREW + "/" + ship.MAX_CREW + "\n";
			str += "-----------------------------------\n";
		}
		Debug.LogError( str );
	}

	/// <summary>
	/// Logs each ally's ALGO_COUNT separated by slashes, for example "ALGO_COUNT:2/1/1/".
	/// </summary>
	protected void DebugPringAlgoCount() {
		string	str	= string.Empty;
		foreach( S_BTL_SHIP rShip in m_arAlly ) {
			str		+= rShip.ALGO_COUNT + "/";
		}
		Debug.LogError( "ALGO_COUNT:" + str );
	}
	/// <summary>
	/// Shows the fire-damage skills that BtlSkillFunc already chose for each side. It only displays
	/// them; callers apply them afterwards with ApplySkill or ApplySkillRaidBtl.
	/// </summary>
	protected void SkillUseFireDmg(){
		S_BTL_SHIP	ship_a		= m_rSkillFunc.GetSkillUserAlly( BtlSkillFunc.E_PHASE.FIRE_DAMAGE );
		S_BTL_SHIP	ship_e		= m_rSkillFunc.GetSkillUserEnemy( BtlSkillFunc.E_PHASE.FIRE_DAMAGE );
		NotifySkillConcurrent( ship_a, E_BATTLE_SIDE.ALLY, m_rSkillFunc.FIRE_DAMAGE_ALLY );
		NotifySkillConcurrent( ship_e, E_BATTLE_SIDE.ENEMY, m_rSkillFunc.FIRE_DAMAGE_ENEMY );
	}

	/// <summary>
	/// Same as SkillUseFireDmg, for the fire-end phase.
	/// </summary>
	protected void SkillUseFireEnd() {
		S_BTL_SHIP	ship_a		= m_rSkillFunc.GetSkillUserAlly( BtlSkillFunc.E_PHASE.FIRE_END );
		S_BTL_SHIP	ship_e		= m_rSkillFunc.GetSkillUserEnemy( BtlSkillFunc.E_PHASE.FIRE_END );
		NotifySkillConcurrent( ship_a, E_BATTLE_SIDE.ALLY, m_rSkillFunc.FIRE_END_ALLY );
		NotifySkillConcurrent( ship_e, E_BATTLE_SIDE.ENEMY, m_rSkillFunc.FIRE_END_ENEMY );
	}

	/// <summary>
	/// Returns the forecast skill that won, or null when neither side has one. CoAlgoJudge passes
	/// the return value to the forecast window.
	/// </summary>
	protected S_INFO_SKILL	SkillUseAlgoForecast( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy ) {
		E_SKILL_TIMING	eTiming	= E_SKILL_TIMING.BTLPHASE_FORECAST_TACTICS;
		S_INFO_SKILL	rSkillAlly	= m_rSkillFunc.GetAlgoPhaseSkill( rAlly, eTiming );
		S_INFO_SKILL	rSkillEnemy	= m_rSkillFunc.GetAlgoPhaseSkill( rEnemy, eTiming );
		 
		S_FIX_SKILL	rFixSkillAlly	= null;
		S_FIX_SKILL	rFixSkillEnemy	= null;
		// Only one forecast skill takes effect per duel. When both sides have one, the higher
		// forecast priority wins, and ties go to the ally. Only ally uses are registered for the
		// skill count.
		if( rSkillAlly != null && rSkillEnemy == null ) {
			NotifySkillConcurrentAdvSmall( rAlly, E_BATTLE_SIDE.ALLY, rSkillAlly );
			
			//	スキル種別のカウントアップ.
			rFixSkillAlly	= MgrGVFix.FindDataSkill( rSkillAlly.SKILL_ID );
			if( rFixSkillAlly != null ) {
				m_rSkillFunc.RegistUseSkilCnt( rAlly, (E_SKILL_KIND)rFixSkillAlly.KIND );
			}

			return rSkillAlly;
		} else if( rSkillAlly == null && rSkillEnemy != null ) {
			NotifySkillConcurrentAdvSmall( rEnemy, E_BATTLE_SIDE.ENEMY, rSkillEnemy );
			return rSkillEnemy;
		} else if( rSkillAlly != null && rSkillEnemy != null ) {
			rFixSkillAlly	= MgrGVFix.FindDataSkill( rSkillAlly.SKILL_ID );
			rFixSkillEnemy	= MgrGVFix.FindDataSkill( rSkillEnemy.SKILL_ID );
			// Priority comes from each effect's kind through
			// S_FIX_SKILL_EFFECT.GetPriorityForecastSkill. For example, ally 2 against enemy 2
			// picks the ally skill, and ally 1 against enemy 2 picks the enemy skill.
			S_FIX_SKILL_EFFECT	rEffectAlly		= MgrGVFix.FindDataSkillEffect( rFixSkillAlly.DETAIL_ID );
			S_FIX_SKILL_EFFECT	rEffectEnemy	= MgrGVFix.FindDataSkillEffect( rFixSkillEnemy.DETAIL_ID );
			int	nPriorityAlly	= S_FIX_SKILL_EFFECT.GetPriorityForecastSkill( rEffectAlly.GetKind() );
			int	nPriorityEnemy	= S_FIX_SKILL_EFFECT.GetPriorityForecastSkill( rEffectEnemy.GetKind() );
			if( nPriorityAlly >= nPriorityEnemy ) {
				NotifySkillConcurrentAdvSmall( rAlly, E_BATTLE_SIDE.ALLY, rSkillAlly );
				m_rSkillFunc.RegistUseSkilCnt( rAlly, (E_SKILL_KIND)rFixSkillAlly.KIND );
				return rSkillAlly;
			} else {
				NotifySkillConcurrentAdvSmall( rEnemy, E_BATTLE_SIDE.ENEMY, rSkillEnemy );
				return rSkillEnemy;
			}
		}
		return null;
	}

	/// <summary>
	/// Runs the tactics-phase skill for the duel pair. It runs before CoAlgoExec checks IsRUMOR, so
	/// any rumour flag changed while a skill is applied is seen by that check.
	/// </summary>
	protected void SkillUseAlgoExec( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy ) {
		S_INFO_SKILL	rSkill	= m_rSkillFunc.GetAlgoPhaseSkill( rAlly, E_SKILL_TIMING.BTLPHASE_TACTICS );
		NotifySkillConcurrent( rAlly, E_BATTLE_SIDE.ALLY, rSkill );
		// Called even when no ally skill was found, with a null skill.
		m_rSkillFunc.ApplySkillPhaseAlgo( rAlly, rEnemy, rSkill );

		// The enemy's tactics skill is checked only when the ally has none, so at most one side's
		// tactics skill applies per duel.
		if( rSkill == null ) {
			rSkill	= m_rSkillFunc.GetAlgoPhaseSkill( rEnemy, E_SKILL_TIMING.BTLPHASE_TACTICS );
			NotifySkillConcurrent( rEnemy, E_BATTLE_SIDE.ENEMY, rSkill );
			m_rSkillFunc.ApplySkillPhaseAlgo( rEnemy, rAlly, rSkill );
		}
	}

	protected void SkillUseAlgoResult( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy ) {
		E_SKILL_TIMING	eTimingAlly	= E_SKILL_TIMING.INVALID;
		E_SKILL_TIMING	eTimingEnemy= E_SKILL_TIMING.INVALID;
		// The ally's chosen range selects the ally's attack timing and the enemy's defence timing.
		// The second switch swaps these roles for the enemy's range, so each side can trigger both
		// an attack and a defence skill.
		switch( m_eAlgoAlly ) {
		case E_BATTLE_ATTR.SHORT:
			eTimingAlly	= E_SKILL_TIMING.BTLPHASE_SHORT_ATK;
			eTimingEnemy= E_SKILL_TIMING.BTLPHASE_SHORT_DEF;
			break;
		case E_BATTLE_ATTR.MIDDLE:
			eTimingAlly	= E_SKILL_TIMING.BTLPHASE_MIDDLE_ATK;
			eTimingEnemy= E_SKILL_TIMING.BTLPHASE_MIDDLE_DEF;
			break;
		case E_BATTLE_ATTR.LONG:
			eTimingAlly	= E_SKILL_TIMING.BTLPHASE_LONG_ATK;
			eTimingEnemy= E_SKILL_TIMING.BTLPHASE_LONG_DEF;
			break;
		}
		// For example, ally SHORT and enemy LONG first try ally SHORT_ATK and enemy SHORT_DEF,
		// then ally LONG_DEF and enemy LONG_ATK, so up to four skills can fire.
		S_INFO_SKILL	rSkillAlly;
		rSkillAlly	= m_rSkillFunc.GetAlgoPhaseSkill( rAlly, eTimingAlly );
		if( rSkillAlly != null ) {
			NotifySkillConcurrent( rAlly, E_BATTLE_SIDE.ALLY, rSkillAlly );		// スキル攻撃.
			m_rSkillFunc.ApplySkillPhaseAlgo( rAlly, rEnemy, rSkillAlly );		// スキル反映.
		}
		S_INFO_SKILL	rSkillEnemy;
		rSkillEnemy	= m_rSkillFunc.GetAlgoPhaseSkill( rEnemy, eTimingEnemy );
		if( rSkillEnemy != null ) {
			NotifySkillConcurrent( rEnemy, E_BATTLE_SIDE.ENEMY, rSkillEnemy );	// スキル攻撃.
			m_rSkillFunc.ApplySkillPhaseAlgo( rEnemy, rAlly, rSkillEnemy );		// スキル反映.
		}

		switch( m_eAlgoEnemy ) {
		case E_BATTLE_ATTR.SHORT:
			eTimingAlly	= E_SKILL_TIMING.BTLPHASE_SHORT_DEF;
			eTimingEnemy= E_SKILL_TIMING.BTLPHASE_SHORT_ATK;
			break;
		case E_BATTLE_ATTR.MIDDLE:
			eTimingAlly	= E_SKILL_TIMING.BTLPHASE_MIDDLE_DEF;
			eTimingEnemy= E_SKILL_TIMING.BTLPHASE_MIDDLE_ATK;
			break;
		case E_BATTLE_ATTR.LONG:
			eTimingAlly	= E_SKILL_TIMING.BTLPHASE_LONG_DEF;
			eTimingEnemy= E_SKILL_TIMING.BTLPHASE_LONG_ATK;
			break;
		}
		rSkillAlly	= m_rSkillFunc.GetAlgoPhaseSkill( rAlly, eTimingAlly );
		if( rSkillAlly != null ) {
			NotifySkillConcurrent( rAlly, E_BATTLE_SIDE.ALLY, rSkillAlly );		// スキル攻撃.
			m_rSkillFunc.ApplySkillPhaseAlgo( rAlly, rEnemy, rSkillAlly );		// スキル反映.
		}
		rSkillEnemy	= m_rSkillFunc.GetAlgoPhaseSkill( rEnemy, eTimingEnemy );
		if( rSkillEnemy != null ) {
			NotifySkillConcurrent( rEnemy, E_BATTLE_SIDE.ENEMY, rSkillEnemy );	// スキル攻撃.
			m_rSkillFunc.ApplySkillPhaseAlgo( rEnemy, rAlly, rSkillEnemy );		// スキル反映.
		}
	}

	protected void SkillUseTurnEnd( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy ) {
		E_SKILL_TIMING	eTiming1	= E_SKILL_TIMING.INVALID;
		// ALGO_COUNT 1 selects the phase-1 end timing and 2 selects phase-2. Any other count gives
		// INVALID, so no skill fires.
		switch( rAlly.ALGO_COUNT ) {
		case 1:
			eTiming1	= E_SKILL_TIMING.BTLPHASE_PHASE1_END;
			break;
		case 2:
			eTiming1	= E_SKILL_TIMING.BTLPHASE_PHASE2_END;
			break;
		}
		if( rAlly.IsAlive() == false ) {
			eTiming1	= E_SKILL_TIMING.INVALID;
		}

		E_SKILL_TIMING	eTiming2	= E_SKILL_TIMING.INVALID;
		// The enemy gets only the phase-1 end timing. A sunk ship on either side gets INVALID.
		switch( rAlly.ALGO_COUNT ) {
		case 1:
			eTiming2	= E_SKILL_TIMING.BTLPHASE_PHASE1_END;
			break;
		case 2:
		default:
			break;
		}
		if( rEnemy.IsAlive() == false ) {
			eTiming2	= E_SKILL_TIMING.INVALID;
		}

		S_INFO_SKILL	rSkillAlly	= null;
		S_INFO_SKILL	rSkillEnemy	= null;

		// The enemy's timing is also chosen from the ally's ALGO_COUNT. For example, an ally at
		// count 2 may fire a phase-2 end skill while the enemy gets INVALID and fires none; at
		// count 1 both may fire phase-1 end skills.
		rSkillAlly	= m_rSkillFunc.GetAlgoPhaseSkill( rAlly, eTiming1 );
		rSkillEnemy	= m_rSkillFunc.GetAlgoPhaseSkill( rEnemy, eTiming2 );

		NotifySkillConcurrent( rAlly, E_BATTLE_SIDE.ALLY, rSkillAlly );
		NotifySkillConcurrent( rEnemy, E_BATTLE_SIDE.ENEMY, rSkillEnemy );

		m_rSkillFunc.ApplySkillPhaseAlgo( rAlly, rEnemy, rSkillAlly );
		m_rSkillFunc.ApplySkillPhaseAlgo( rEnemy, rAlly, rSkillEnemy );
	}

	/**
	 * @brief 艦隊選択フェーズスキップ可能か判定し処理.
	 */
	protected void CheckSkipArmySelectPhase( E_STATE eState ) {
		// With exactly one enemy left there is nothing to choose. The turn is recorded as already
		// selected, so later checks do not reopen selection this turn.
		int	nAliveCount	= m_arEnemy.Count - m_arEnemy.GetSinkCount();
		if( nAliveCount == 1 ) {
			//	CoDecideRunAway で生成されたウィンドウを破棄.
			MgrWnd.FindDestroy( ID_WND_BTL_RUNAWAY );
			// 艦隊選択ターンを指定.
			m_nArmySelectTurn	= m_arAlly.GetTurn();
			//	処理スキップ.
			ChangeState( eState );
			return;
		}
		//	艦隊選択を行う.
		ChangeState( E_STATE.ARMY_SELECT );
	}

	/// <summary>
	/// Maps spent drive points to a BP multiplier: 1→0.5, 2→1.0, 3→2.0, 4→3.0, 6→5.0. Any other
	/// value, including 0 and 5, falls back to 1.0.
	/// </summary>
	protected float	CalcBuffDrivePoint( int nUsePoint ) {
		float	fRet	= 1.0f;
		
		switch( nUsePoint ) {
		case 1:
			fRet	= 0.5f;
			break;
		case 2:
			fRet	= 1.0f;
			break;
		case 3:
			fRet	= 2.0f;
			break;
		case 4:
			fRet	= 3.0f;
			break;
		case 6:
			fRet	= 5.0f;
			break;
		}
		return	fRet;
	}

	/**
	 * @brief 轟沈ループSE再生更新.
	 */
	protected void	UpdateLoopSE( List<S_BTL_SHIP> arAlly, List<S_BTL_SHIP> arEnemy ) {
		// Both loops are stopped first, then at most one is restarted. Confusion takes priority
		// over fire, and allies are checked before enemies.
		MgrGVSE.Stop( E_SE.BTL_CONFUSION_LOOP );
		MgrGVSE.Stop( E_SE.BTL_FIRE_LOOP );
		foreach( S_BTL_SHIP rShip in arAlly ) {
			if( rShip.IsAlive() == true ) {
				if( rShip.TROUBLE == E_SHIP_TROUBLE.CONFUSE ) {
					MgrGVSE.PlayLoop( E_SE.BTL_CONFUSION_LOOP );
					return;
				}
			}
		}
		foreach( S_BTL_SHIP rShip in arEnemy ) {
			if( rShip.IsAlive() == true ) {
				if( rShip.TROUBLE == E_SHIP_TROUBLE.CONFUSE ) {
					MgrGVSE.PlayLoop( E_SE.BTL_CONFUSION_LOOP );
					return;
				}
			}
		}
		foreach( S_BTL_SHIP rShip in arAlly ) {
			if( rShip.IsAlive() == true ) {
				if( rShip.TROUBLE == E_SHIP_TROUBLE.FIRE ) {
					MgrGVSE.PlayLoop( E_SE.BTL_FIRE_LOOP );
					return;
				}
			}
		}
		foreach( S_BTL_SHIP rShip in arEnemy ) {
			if( rShip.IsAlive() == true ) {
				if( rShip.TROUBLE == E_SHIP_TROUBLE.FIRE ) {
					MgrGVSE.PlayLoop( E_SE.BTL_FIRE_LOOP );
					return;
				}
			}
		}
	}

	/**
	 * @brief 轟沈ループSE再生更新単体.
	 */
	protected void	UpdateLoopSE( S_BTL_SHIP rAllySingle, S_BTL_SHIP rEnemySingle ) {
		// Builds lists from the two duel ships and reuses the list overload's priority rules.
		List<S_BTL_SHIP>	arAlly	= new List<S_BTL_SHIP>();
		arAlly.Add( rAllySingle );
		List<S_BTL_SHIP>	arEnemy	= new List<S_BTL_SHIP>();
		arAlly.Add( rEnemySingle );
		UpdateLoopSE( arAlly, arEnemy );
	}

	#endregion METHOD

	#region STATE_COROUTINE

	/**
	 * @brief コルーチン開始.
	 */
	private	IEnumerator	CoBegin() {
		// Opening state: plays the sea loop, shows the situation window, decides and applies
		// fire-start skills, then after 2 seconds removes the ocean window and hands over to the
		// ally cannon.
		Debug.LogError( "BTL BEGIN" );

		//	開始効果音.
		if( MgrGVSE.IsPlay( E_SE.SEA_SPLASH_LOOP ) == false ) {
			MgrGVSE.PlayLoop( E_SE.SEA_SPLASH_LOOP );
		}

		//	戦況.
		GVWndBtlSituation wndSituation = MgrWnd.Find( 36 ) as GVWndBtlSituation;
		if( wndSituation != null ) {
			wndSituation.TweenVisible( true );
		}

		//	火砲スキル判定.
		m_rSkillFunc.PreChoiceFirePhaseSkill( E_BATTLE_SIDE.ALLY );
		m_rSkillFunc.PreChoiceFirePhaseSkill( E_BATTLE_SIDE.ENEMY );

		// Pre-choice runs for both sides before either side decides, so both decisions see the
		// same candidate state.
		m_rSkillFunc.DecideFirePhaseSkill( E_BATTLE_SIDE.ALLY );
		m_rSkillFunc.DecideFirePhaseSkill( E_BATTLE_SIDE.ENEMY );

		//	制空窓を王冠表示処理のために先に開く.
		MgrGVBtlProduct.BeginBattle( m_arAlly, m_arEnemy );

		S_BTL_SHIP	rShipAlly	= m_rSkillFunc.GetSkillUserAlly( BtlSkillFunc.E_PHASE.FIRE_START );
		S_BTL_SHIP	rShipEnemy	= m_rSkillFunc.GetSkillUserEnemy( BtlSkillFunc.E_PHASE.FIRE_START );
		NotifySkillConcurrent( rShipAlly, E_BATTLE_SIDE.ALLY, m_rSkillFunc.FIRE_START_ALLY );		// 発動者通知.
		NotifySkillConcurrent( rShipEnemy, E_BATTLE_SIDE.ENEMY, m_rSkillFunc.FIRE_START_ENEMY );	// 発動者通知.

		// Only fire-start skills are applied here. Fire-attack skills are shown in both cannon
		// states and applied once, in CoCannonEnemy.
		m_rSkillFunc.ApplySkill( BtlSkillFunc.E_PHASE.FIRE_START );		// スキル反映.

		yield return	new WaitForSeconds( 2.0f );

		MgrWnd.FindDestroy( ID_WND_BTL_OCEAN );

		ChangeState( E_STATE.CANNON_ALLY );

		yield return	null;

	}

	/**
	 * @brief 味方砲撃.
	 */
	private	IEnumerator	CoCannonAlly() {
		Debug.LogError( "BTL CANNON_ALLY" );

		// Only allies are visible while they fire. CoCannonEnemy swaps this, and CoSky shows both
		// sides.
		m_arAlly.VisibleAll( true );
		m_arEnemy.VisibleAll( false );

		MgrGVBtlProduct.BeginCannonAlly( m_arAlly );

		// The captain line comes from the attack-skill user, else the fire-start user, else a
		// random ally, so a line is shown even when no skill fired.
		S_BTL_SHIP	rShip	= m_rSkillFunc.GetSkillUserAlly( BtlSkillFunc.E_PHASE.FIRE_ATTACK );
		if( rShip == null ) {
			rShip	= m_rSkillFunc.GetSkillUserAlly( BtlSkillFunc.E_PHASE.FIRE_START );
			if( rShip == null ) {
				rShip	= m_arAlly.GetRand();
			}
		}
		GVWndBtlCaptain	wndTalk	= GVWndBtlCaptain.CreateAlly( rShip, GVWPBtlCaptain.E_TALK.CANNON, m_rSkillFunc.FIRE_ATTACK_ALLY );
		wndTalk.TweenVisible( true );

		yield return	new WaitForSeconds( 0.5f );

		S_BTL_SHIP	rShipAlly	= m_rSkillFunc.GetSkillUserAlly( BtlSkillFunc.E_PHASE.FIRE_ATTACK );
		NotifySkill( rShipAlly, E_BATTLE_SIDE.ALLY, m_rSkillFunc.FIRE_ATTACK_ALLY );		// 発動者通知.
		
		m_rSkillFunc.AdjustShipSkillFireStart();

		yield return	new WaitForSeconds( 3 );

		ChangeState( E_STATE.CANNON_ENEMY );

		yield return	null;

	}

	/**
	 * @brief 敵砲撃.
	 */
	private	IEnumerator	CoCannonEnemy() {
		Debug.LogError( "BTL CANNON_ENEMY" );

		m_arAlly.VisibleAll( false );
		m_arEnemy.VisibleAll( true );

		MgrGVBtlProduct.BeginCannonEnemy( m_arEnemy );

		S_BTL_SHIP	rShip	= m_rSkillFunc.GetSkillUserEnemy( BtlSkillFunc.E_PHASE.FIRE_ATTACK );
		if( rShip == null ) {
			rShip	= m_rSkillFunc.GetSkillUserEnemy( BtlSkillFunc.E_PHASE.FIRE_START );
			if( rShip == null ) {
				rShip	= m_arEnemy.GetRand();
			}
		}
		GVWndBtlCaptain	wndTalk	= GVWndBtlCaptain.CreateEnemy( rShip, GVWPBtlCaptain.E_TALK.CANNON, m_rSkillFunc.FIRE_ATTACK_ENEMY );
		wndTalk.TweenVisible( true );

		yield return	new WaitForSeconds( 0.5f );

		S_BTL_SHIP	rShipEnemy	= m_rSkillFunc.GetSkillUserEnemy( BtlSkillFunc.E_PHASE.FIRE_ATTACK );
		NotifySkill( rShipEnemy, E_BATTLE_SIDE.ENEMY, m_rSkillFunc.FIRE_ATTACK_ENEMY );		// 発動者通知.

		// Fire-attack skills are applied only here, after both sides' attack pop-ups have been
		// shown.
		m_rSkillFunc.ApplySkill( BtlSkillFunc.E_PHASE.FIRE_ATTACK );		// スキル反映.
		
		yield return	new WaitForSeconds( 3 );

		ChangeState( E_STATE.SKY );

		yield return	null;

	}

	/**
	 * @brief 砲撃結果.
	 */
	private IEnumerator	CoSky() {
		Debug.LogError( "BTL ALGO_SKY" );

		m_arAlly.VisibleAll( true );
		m_arEnemy.VisibleAll( true );

		MgrGVBtlProduct.BeginSky( m_arAlly, m_arEnemy );

		// Fire-damage skills are shown and applied first. Damage is reserved one second later and
		// applied half a second after that.
		SkillUseFireDmg();
		m_rSkillFunc.ApplySkill( BtlSkillFunc.E_PHASE.FIRE_DAMAGE );		// スキル反映.

		yield return	new WaitForSeconds( 1 );

		m_rDmgFunc.ReserveAllDmg();

		yield return	new WaitForSeconds( 0.5f );

		m_rDmgFunc.ApplyAllDamage();

		yield return	new WaitForSeconds( 0.5f );

		// Fire-end skills run after the damage has been applied and before recoveries are
		// reserved.
		SkillUseFireEnd();
		m_rSkillFunc.ApplySkill( BtlSkillFunc.E_PHASE.FIRE_END ); // スキル反映.

		// The recovery wait grows with the number of reserved recoveries. 0 or 1 wait 0.5 s, and 3
		// wait 0.5 × 4 = 2 s.
		int	nReserveCnt	= m_rDmgFunc.ReserveRecoverAll();
		
		//これ以上遅延させたくない、気になるならSE作る等で対処して
		int nDelayRate=1;
		if(nReserveCnt > 1){
			nDelayRate +=  nReserveCnt;
		}
		float	fWaitTime=0.5f* nDelayRate;
		yield return	new WaitForSeconds(fWaitTime);
		m_rDmgFunc.ApplyRecoverAll();

		// Windows 36, 34 and 35 are refreshed only after recovery, so they show the final state of
		// the volley.
		GVWndBtlSituation wndSituation = MgrWnd.Find( 36 ) as GVWndBtlSituation;
		if( wndSituation != null ) {
			wndSituation.UpdateSituation( m_arAlly, m_arEnemy );
		}

		GVWndBtlShipInfo wndInfoAlly = MgrWnd.Find( 34 ) as GVWndBtlShipInfo;
		if( wndInfoAlly != null ) {
			wndInfoAlly.UpdateInfo();
		}
		GVWndBtlShipInfo wndInfoEnemy = MgrWnd.Find( 35 ) as GVWndBtlShipInfo;
		if( wndInfoEnemy != null ) {
			wndInfoEnemy.UpdateInfo();
		}
		


		UpdateLoopSE( m_arAlly, m_arEnemy );

		// A 5-second pause, then the coroutine also waits for the message queue before choosing
		// the next state.
		yield return	new WaitForSeconds( 5 );

		//	終了待ち.
		while( GVWndBtlMessage.IsDequeue() == false ) {
			yield return	null;
		}

		// PVP and tutorial battles skip the retreat choice and go straight to army selection.
		if( IS_PVP_BATTLE == true
		||	TBL_TUTORIAL.IsBattleTutorial() == true ) {
			//	継続戦闘ではなくアルゴ切り替えになる場合、艦隊選択をスキップ判定.
			CheckSkipArmySelectPhase( E_STATE.CHARGE );
		} else {
			ChangeState( E_STATE.DECIDE_RUNAWAY );
		}

		yield return null;

	}

	/**
	 * @brief 退却をするかどうかのコルーチン.
	 */
	private	IEnumerator	CoDecideRunAway() {

		Debug.LogError( "BTL DECIDE_RUNAWAY" );

		// The player has up to 300 seconds. DecideRunAway or DecideKeepFight sets the counter to 0
		// to end the wait early, and they also clear the time-out flag.
		m_fRunAwayJudge		= 300.0f;
		m_bRunAwayTimeOut	= true;
		m_bRunAwaySuccess	= false;

		MgrGVEffect.RemoveAllEffect();	// スキルエフェクトがあったら消す.

		// A duel pair is looked up here only to check that the battle can go on. A negative ID on
		// either side ends it with the total result.
		m_nCurrentShipID = m_arAlly.GetNextAlgoShip();
		m_nTargetShipID = m_arEnemy.GetNextTargetShip();
		

		if( m_nCurrentShipID < 0 || m_nTargetShipID < 0 ) {
			
			ChangeState( E_STATE.TOTAL_RESULT );
			yield return null;
		}

		MgrGVBtlProduct.BeginDecideRunAway( m_arAlly, m_arEnemy );

		//	メッセージまたは海の描画.
		GVWndBtlMessage.Queue( MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_ESCAPE_01 ) );		// 貴艦隊は敵艦隊に接近する事により、

		//	敵AP計算関数.
		int	nEnemyBP	= 0;
		// The retreat window needs the enemy's total BP. For an NPC with no recorded power, 300
		// per enemy is used, so 4 enemies give 1200.
		if( IS_PVP_BATTLE == true ) {
			foreach( S_BTL_SHIP rShip in m_arEnemy ) {
				nEnemyBP	+= rShip.BP;
			}
		} else {
			// For NPC battles the power comes from the deck's total BP. PVP instead sums the enemy
			// ships' BP values.
			S_FIX_NPC_DECK	rEnemyDeck	= MgrGVFix.FindDataNPCDeck( m_nNPCID );
			if(rEnemyDeck != null)
			{
				nEnemyBP	= rEnemyDeck.GetTotalPower(E_OFFICER_POW_KIND.BP);
			}

			//6人クエスト用の暫定対応(AP=0問題).
			if(nEnemyBP <= 0){
				int	nEnemyNum = rEnemyDeck.GetEnemyNum();
				nEnemyBP = nEnemyNum * 300;
			}
		}

		// Any earlier retreat window is destroyed first, so only one stays open.
		MgrWnd.FindDestroy( ID_WND_BTL_RUNAWAY );
		InfoWnd infoRunAway = new InfoWndC( ID_WND_BTL_RUNAWAY, 0, 0, GVWndBtlRunAway.CalcWidth(), GVWndBtlRunAway.CalcHeight(), null );
		infoRunAway.PARAM = nEnemyBP;
		MgrWnd.CreateWindow<GVWndBtlRunAway>( infoRunAway );
		// Counts down by MgrSystem.DeltaTime each frame. A UI answer zeroes the counter, and the
		// loop ends on its next check.
		while( m_fRunAwayJudge > 0.0f ) {
			m_fRunAwayJudge -= MgrSystem.DeltaTime();
			yield return null;
		}
		if( m_bRunAwaySuccess == true ) {						// 撤退成功なら戦闘終了.
			MgrWnd.FindDestroy( ID_WND_BTL_RUNAWAY );
			ChangeState( E_STATE.TOTAL_RESULT );
			yield return null;
		}
		// Still true only when the player never answered, so the keep-fighting message is shown
		// for them.
		if( m_bRunAwayTimeOut == true ) {
			GVWndBtlMessage.Queue( MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_P1_NEXTPHASE_01 ) );
		}

		// Keeping to fight, a failed retreat and a time-out all lead here.
		CheckSkipArmySelectPhase( E_STATE.CHARGE );

		yield return null;
	}

	/**
	 * @brief 継続戦闘の艦隊選択を選ぶフェーズ.
	 */
	private IEnumerator	CoArmySelect() {

		Debug.LogError( "BTL ARMY SELECT" );

		// プロダクトを消す.
		MgrGVEffect.RemoveAllEffect();	// スキルエフェクトがあったら消す.
		// ウィンドウ消す.
		MgrWnd.FindDestroy( ID_WND_BTL_RUNAWAY );

		// 選択艦ターゲット初期化.
		bool	bSelect = ( m_nArmySelectTurn != m_arAlly.GetTurn() ) ? true : false;
		if( bSelect == true ) {
			foreach( S_BTL_SHIP rShip in m_arAlly ) {
				rShip.TARGET_MANAGE_ID	= 0;
			}
		}

		GVWndBtlShipInfo wndInfoAlly = MgrWnd.Find( 34 ) as GVWndBtlShipInfo;
		if( wndInfoAlly != null ) {
			wndInfoAlly.TweenVisible( true );
			wndInfoAlly.SelectEnable( true );
			if( bSelect == true ) {
				wndInfoAlly.UpdateInfo();
			}
		}
		GVWndBtlShipInfo wndInfoEnemy = MgrWnd.Find( 35 ) as GVWndBtlShipInfo;
		if( wndInfoEnemy != null ) {
			wndInfoEnemy.TweenVisible( true );
			wndInfoEnemy.SelectEnable( true );
			if( bSelect == true ) {
				wndInfoEnemy.UpdateInfo();
			}
		}
		GVWndBtlSituation wndSituation = MgrWnd.Find( 36 ) as GVWndBtlSituation;
		if( wndSituation != null ) {
			wndSituation.RemoveDuel();
		}

		// Ends the battle instead of opening selection when no duel pair can be formed.
		m_nCurrentShipID = m_arAlly.GetNextAlgoShip();
		m_nTargetShipID = m_arEnemy.GetNextTargetShip();

		if( m_nCurrentShipID < 0 || m_nTargetShipID < 0 ) {
			
			ChangeState( E_STATE.TOTAL_RESULT );
			yield return null;
		}

		//	艦隊選択開始描画.
		MgrGVBtlProduct.BeginDecideArmySelect( m_arAlly, m_arEnemy );

		//	艦隊を選択される方へ、敵艦隊を見つけました、敵艦隊は攻撃または逃走の構えです.
		GVWndBtlMessage.Queue( MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_08 ) );

		//	終了待ち.
		while( GVWndBtlMessage.IsDequeue() == false ) {
			yield return	null;
		}

		MgrWnd.FindDestroy( ID_WND_BTL_ARMY_SELECT );
		// The selection window is rebuilt at the fixed position (160, 112), after the command
		// message has been shown.
		InfoWnd infoArmySelect = new InfoWnd( ID_WND_BTL_ARMY_SELECT, 160, 112, GVWndBtlArmySelect.CalcWidth(), GVWndBtlArmySelect.CalcHeight(), null );
		MgrWnd.CreateWindow<GVWndBtlArmySelect>( infoArmySelect );

		// The window stays up to 300 seconds. DecideArmySelect ends it early, and UpdateArmySelect
		// requests a refresh on the next frame.
		m_fArmySelect	= 300.0f;
		while( m_fArmySelect > 0.0f ) {
			m_fArmySelect -= MgrSystem.DeltaTime();

			if( m_bArmtSelectUpdate == true ) {
				GVWndBtlArmySelect wndArmySelect	= (GVWndBtlArmySelect)MgrWnd.Find( ID_WND_BTL_ARMY_SELECT );
				if( wndArmySelect != null ) {
					wndArmySelect.UpdateArmySelect();
				}
				m_bArmtSelectUpdate	= false;
			}
			yield return null;
		}

		// Recording the turn after the wait keeps CoAlgoJudge from sending this turn back to
		// selection.
		m_nArmySelectTurn = m_arAlly.GetTurn();

		// ウィンドウ消す.
		MgrWnd.FindDestroy( ID_WND_BTL_ARMY_SELECT );

		//	クリック不可能.
		if( wndInfoAlly != null ) {
			wndInfoAlly.CleanCursor();
			wndInfoAlly.SelectEnable( false );
		}
		if( wndInfoEnemy != null ) {
			wndInfoEnemy.CleanCursor();
			wndInfoEnemy.SelectEnable( false );
		}

		ChangeState( E_STATE.CHARGE );

		yield return null;
	}
	
	/**
	 * @brief 進軍コルーチン.
	 */
	private IEnumerator	CoCharge() {

		Debug.LogError( "BTL CHARGE" );

		// Plays the advance effect. From the second turn on, this state moves to ALGO_JUDGE
		// without any wait.
		MgrGVBtlProduct.BeginCharge( m_arAlly, m_arEnemy );

		// The turn message appears only on the first turn.
		if( m_nArmySelectTurn == 1 ) {
			GVWndBtlMessage.Queue( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_BATTLE_COMMAND_TURN ) );		// 一陣を行います.
			//	時間を開けて次へ.
			yield return new WaitForSeconds( 2.0f );
			
			//	終了待ち.
			while( GVWndBtlMessage.IsDequeue() == false ) {
				yield return	null;
			}
		}
		ChangeState( E_STATE.ALGO_JUDGE );

		yield return null;
	}

	/**
	 * @brief アルゴ判定コルーチン.
	 */
	private IEnumerator	CoAlgoJudge() {
		MgrGVEffect.RemoveAllEffect();	// スキルエフェクトがあったら消す.

		// The acting ally comes from the ally list's own order. GetSelectTargetShip returns the
		// enemy the player assigned to it, or a negative ID when none was assigned.
		m_nCurrentShipID	= m_arAlly.GetNextAlgoShip();
		// The player's chosen target is used only if it is still active. Otherwise the next
		// default target is taken.
		m_nTargetShipID		= m_arAlly.GetSelectTargetShip( m_nCurrentShipID );
		if( m_nTargetShipID < 0 || m_arEnemy.IsActive( m_nTargetShipID ) == false ) {
			//	ターゲットが無い場合か、艦隊選択先がいなくなっている場合顕彰艦以外で選択する.
			m_nTargetShipID	= m_arEnemy.GetNextTargetShip();
		}

		if( m_nCurrentShipID < 0 || m_nTargetShipID < 0 ) {
			ChangeState( E_STATE.TOTAL_RESULT );
			yield return null;
		}

		// Info windows are hidden and all ships made invisible, so only the duel pair is
		// presented.
		GVWndBtlShipInfo wndInfoAlly = MgrWnd.Find( 34 ) as GVWndBtlShipInfo;
		if( wndInfoAlly != null ) {
			wndInfoAlly.TweenVisible( false );
		}
		GVWndBtlShipInfo wndInfoEnemy = MgrWnd.Find( 35 ) as GVWndBtlShipInfo;
		if( wndInfoEnemy != null ) {
			wndInfoEnemy.TweenVisible( false );
		}
		GVWndBtlSituation wndSituation = MgrWnd.Find( 36 ) as GVWndBtlSituation;
		
		m_arAlly.VisibleAll( false );
		m_arEnemy.VisibleAll( false );

		S_BTL_SHIP	rAlly	= m_arAlly.FindByManageID( m_nCurrentShipID );
		S_BTL_SHIP	rEnemy	= m_arEnemy.FindByManageID( m_nTargetShipID );

		if( wndSituation != null ) {
			// Turn number and the two ships are shown even on a pass that is then sent back
			// through selection.
			int	nTurn	= m_arAlly.GetTurn();
			wndSituation.NotifyTurn( nTurn );
			wndSituation.ShowAllyInfo( rAlly, rEnemy );
			wndSituation.ShowEnemyInfo( rEnemy, rAlly );
		}
		
		// A new turn that has not yet gone through army selection sends control back through the
		// selection check, and this state re-enters afterwards.
		if ( m_nArmySelectTurn != m_arAlly.GetTurn() ) {
			//	継続戦闘ではなくアルゴ切り替えの場合艦隊選択をスキップ処理.
			CheckSkipArmySelectPhase( E_STATE.ALGO_JUDGE );
			yield return null;
		}

		//	アルゴ判定を開始したので制空クアッドを出す.
		MgrGVBtlProduct.BeginAlgoJudge1( rAlly, rEnemy );

		MgrWnd.FindDestroy( ID_WND_BTL_ALGO );
		InfoWnd infoAlgo = new InfoWndC( ID_WND_BTL_ALGO, 0, 0, GVWndBtlAlgo.CalcWidth(), GVWndBtlAlgo.CalcHeight(), null );
		infoAlgo.PARAM	= new GVWPBtlAlgo( rAlly, rEnemy );
		MgrWnd.CreateWindow<GVWndBtlAlgo>( infoAlgo );

		S_FIX_NPC_DECK	rFixNPCDeck	= MgrGVFix.FindDataNPCDeck( m_nNPCID );
		int	nRank	= 1;
		int	nEnemyNum = 1;

		if(rFixNPCDeck != null)
		{
			// The NPC deck rank is clamped to 1 to 10 for the enemy AI. Without a deck, rank 1 and
			// one enemy are used.
			nRank	= Mathf.Clamp( (int)rFixNPCDeck.RANK, 1, 10 );
			nEnemyNum = rFixNPCDeck.GetEnemyNum(); 
		}
		
		// The enemy tactic is chosen here from both ships' attributes, the deck rank and the enemy
		// count, before the player commits, so the forecast window can show it.
		m_eAlgoEnemy	= BtlAlgoFunc.GetNextAlgo( rEnemy.ATTR, rAlly.ATTR, nRank,nEnemyNum );

		S_INFO_SKILL	rSkill	= SkillUseAlgoForecast( rAlly, rEnemy );

		// 予見ウインドウ.
		int	nH	= GVCutInOfficerComment.CalcHeight();
		int nX	= 21;
		int nY	= 600 - nH;
		MgrWnd.FindDestroy( ID_WND_BTL_FORECAST );
		InfoWnd infoForCast	= new InfoWnd( ID_WND_BTL_FORECAST, nX, nY, GVWndBtlAlgoForeCast.CalcWidth(), GVWndBtlAlgoForeCast.CalcHeight(), null );
		infoForCast.PARAM	= new GVWPBtlAlgoForecast( rAlly, rEnemy, m_eAlgoEnemy, rSkill );
		MgrWnd.CreateWindow<GVWndBtlAlgoForeCast>( infoForCast );

		UpdateLoopSE( rAlly, rEnemy );

		// The ally has 5 seconds to change tactics. SetAllyAlgo ends the wait early by setting the
		// counter to 0.
		m_fAlgoJudge			= 5.0f;
		while( m_fAlgoJudge > 0.0f ) {
			m_fAlgoJudge -= MgrSystem.DeltaTime();
			yield return null;
		}

		Debug.LogError( "BTL ALGO_JUDGE" );

		ChangeState( E_STATE.ALGO_EXEC );

		yield return null;
	}

	/**
	 * @brief アルゴ処理コルーチン.
	 */
	private IEnumerator	CoAlgoExec() {
		GVWndBtlSituation wndSituation = MgrWnd.Find( 36 ) as GVWndBtlSituation;
		if( wndSituation != null ) {
			wndSituation.TweenVisible( true );
		}
		// Needs the tactic window created in CoAlgoJudge. That window is removed and the forecast
		// window destroyed before execution.
		GVWndBtlAlgo wndAlgo = (GVWndBtlAlgo)MgrWnd.Find( ID_WND_BTL_ALGO );
		wndAlgo.Remove();
		MgrWnd.FindDestroy( ID_WND_BTL_FORECAST );

		// 回数判定.
		AddAlgoCount();

		// Counts are raised before the pair is looked up, so ALGO_COUNT already includes this duel
		// when SkillUseTurnEnd reads it. The first duel of a ship gives count 1 and the phase-1
		// end timing.
		S_BTL_SHIP	rAlly	= m_arAlly.FindByManageID( m_nCurrentShipID );
		S_BTL_SHIP	rEnemy	= m_arEnemy.FindByManageID( m_nTargetShipID );

		SkillUseAlgoExec( rAlly, rEnemy );

		// A rumour on the enemy makes its choice follow the ally's tactic and is consumed. A
		// rumour on the ally is kept and stays in effect.
		if( rEnemy.IsRUMOR == true ) {
			m_eAlgoEnemy	= BtlAlgoFunc.GetRumorAlgo( E_BATTLE_SIDE.ALLY, m_eAlgoAlly );
			rEnemy.IsRUMOR = false;
		} else if( rAlly.IsRUMOR == true ) {
			m_eAlgoEnemy	= BtlAlgoFunc.GetRumorAlgo( E_BATTLE_SIDE.ENEMY, m_eAlgoAlly );
		}

		// In the tutorial, the enemy always behaves as if under rumour.
		if( TBL_TUTORIAL.IsBattleTutorial() == true ) {
			m_eAlgoEnemy	= BtlAlgoFunc.GetRumorAlgo( E_BATTLE_SIDE.ALLY, m_eAlgoAlly );
		}

		// 結果カウントアップ.
		CountUpJudge( m_eAlgoAlly, m_eAlgoEnemy );

		//	アルゴ判定結果のプロダクト開始.
		MgrGVBtlProduct.BeginAlgoStart1( rAlly, rEnemy, m_eAlgoAlly, m_eAlgoEnemy );

		//時間差で後発.
		yield return new WaitForSeconds( 1.0f );

		// ウインドウ表示.
		MgrWnd.FindDestroy( ID_WND_BTL_ALGO_RESULT );
		
		// Result window at y -40, shown one second after the start effect and removed by
		// CoAlgoResult.
		int	nY	= -40;
		MgrWnd.CreateWindow<GVWndBtlAlgoResult>( new InfoWndC( ID_WND_BTL_ALGO_RESULT, 0, nY, GVWndBtlAlgoResult.CalcWidth(), GVWndBtlAlgoResult.CalcHeight(), null ) {
			PARAM	= new GVWPBtlAlgoResult( m_eAlgoAlly, m_eAlgoEnemy ),
		} );

		yield return new WaitForSeconds( 2 );

		Debug.LogError( "BTL ALGO_EXEC" );

		ChangeState( E_STATE.ALGO_RESULT );

		yield return null;
	}

	/**
	 * @brief アルゴ動作結果のコルーチン.
	 */
	private IEnumerator	CoAlgoResult() {
		Debug.LogError( "BTL ALGO_RESULT" );

		GVWndBtlSituation wndSituation = MgrWnd.Find( 36 ) as GVWndBtlSituation;
		if( wndSituation != null ) {
			wndSituation.TweenVisible( true );
		}

		// Needs the result window from CoAlgoExec, which is removed now that the result effect
		// starts.
		GVWndBtlAlgoResult wndAlgoResult = (GVWndBtlAlgoResult)MgrWnd.Find( ID_WND_BTL_ALGO_RESULT );
		wndAlgoResult.Remove();

		S_BTL_SHIP	rAlly	= m_arAlly.FindByManageID( m_nCurrentShipID );
		S_BTL_SHIP	rEnemy	= m_arEnemy.FindByManageID( m_nTargetShipID );

		//	戦闘指示結果のプロダクトを開始.
		float	fResult	= MgrGVBtlProduct.BeginAlgoResult( rAlly, rEnemy, m_eAlgoAlly, m_eAlgoEnemy );

		// The effect's returned length sets how long to wait before damage. Skills for the chosen
		// ranges are shown and applied during that time.
		SkillUseAlgoResult( rAlly, rEnemy );

		// Each side's attack base is shown with its defence base against the other side's tactic,
		// so the situation window reflects the ranges just chosen.
		wndSituation.NotifyUpdateParam( rAlly.SIDE, m_rDmgFunc.GetAtkBase( rAlly ), m_rDmgFunc.GetDefBase( rAlly, m_eAlgoEnemy) );
		wndSituation.NotifyUpdateParam( rEnemy.SIDE, m_rDmgFunc.GetAtkBase( rEnemy ), m_rDmgFunc.GetDefBase( rEnemy, m_eAlgoAlly ) );

		// 臨時心配　スキルにて発生する特性を加味できないので、
		rAlly.SetShipSkillEffectForDuel();

		//	時間差でダメージ.
		yield return new WaitForSeconds( fResult );

		// Damage is reserved, critical flags cleared and rerolled for both ships, then applied, in
		// that order. Clearing first keeps a flag left from an earlier duel from carrying over.
		m_rDmgFunc.ReserveDuelDmg( rAlly, rEnemy, m_eAlgoAlly, m_eAlgoEnemy );
		//クリティカルの初期化.
		rAlly.CRITICAL			= false;
		rAlly.CRITICAL_GUARD	= false;
		rEnemy.CRITICAL			= false;
		rEnemy.CRITICAL_GUARD	= false;
		//選ばれた親艦のクリティカルを計算する.
		m_rDmgFunc.CalcCriticalDamage( rAlly, rEnemy );
		m_rDmgFunc.CalcCriticalDamage( rEnemy, rAlly );
		//クリティカルのスキルエフェクトをリスト化.
		m_rDmgFunc.ApplyDuelDmg( rAlly, rEnemy );

		//時間差で後発.
		wndSituation.UpdateSituation( m_arAlly, m_arEnemy );

		yield return new WaitForSeconds( SITUATION_DISP_TIME );

		// Turn-end skills fire after the display wait and before recoveries are reserved.
		SkillUseTurnEnd( rAlly, rEnemy );

		// 回復.
		m_rDmgFunc.ReserveDmgRecover( rAlly );
		m_rDmgFunc.ReserveDmgRecover( rEnemy );

		yield return new WaitForSeconds( 0.5f );

		m_rDmgFunc.ApplyDmgRecover( rAlly, rEnemy );

		UpdateLoopSE( rAlly, rEnemy );

		yield return	new WaitForSeconds( 3.0f );

		DebugPringAlgoCount();

		// Each duel loops back to ALGO_JUDGE, which either ends the battle or starts the next
		// duel.
		ChangeState( E_STATE.ALGO_JUDGE );

		yield return null;
	}

	/**
	 * @brief 全体結果.
	 */
	private IEnumerator	CoTotalResult() {
		Debug.LogError( "BTL TOTAL_RESULT" );

		//	撤退成功時.
		if( m_bRunAwaySuccess == true ) {
			// A successful retreat is recorded as a draw.
			m_eBtlResult	= E_BATTLE_RESULT.DRAW;
		} else {
			GVWndBtlSituation wndSituation = MgrWnd.Find( 36 ) as GVWndBtlSituation;
			if( wndSituation != null ) {
				wndSituation.RemoveDuel();
				// Without the situation window the result stays at INVALID, as set at begin.
				m_eBtlResult	= wndSituation.GetResult();
			}
		}

		GVWndBtlShipInfo wndInfoAlly = MgrWnd.Find( 34 ) as GVWndBtlShipInfo;
		if( wndInfoAlly != null ) {
			wndInfoAlly.UpdateInfo();
			wndInfoAlly.TweenVisible( true );
		}
		GVWndBtlShipInfo wndInfoEnemy = MgrWnd.Find( 35 ) as GVWndBtlShipInfo;
		if( wndInfoEnemy != null ) {
			wndInfoEnemy.UpdateInfo();
			wndInfoEnemy.TweenVisible( true );
		}

		yield return new WaitForSeconds( 0.5f );

		// The result effect gets a newly drawn window ID each battle.
		GVProductBtlResult.Emit( MgrWnd.GetNewWindowID(), null, m_eBtlResult );

		yield return new WaitForSeconds( 3 );
		
		Inst.IS_MANUAL_BATTLE = true;
		// The debug flag applies to one battle only. It clears the log and returns to the home
		// screen.
		if( DEBUG == true ) {
			DEBUG = false;
			MgrGVPlayer.LOG.Clear();
			MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
		} else {
			MgrScene.SetNext( (int)E_SYS_SCENE.BATTLE_RESULT );
		}
		// Returning to NONE stops Update from starting any coroutine until the next BeginBattle.
		ChangeState( E_STATE.NONE );
		yield return null;
	}

	//	ホームベースのマス効果.
	protected void SetHomebaseAttributeEffect() {
		// Each check below returns without effect on failure. The effect applies only when the log
		// exists, the home base point is known, the log's sea map starts where the home base is,
		// and a setting exists for the base's level.
		S_INFO_LOG info = MgrGVPlayer.LOG.FindLog( Inst.m_nNowPlayLogIndex );
		if( info == null ) {
			return;
		}

		S_FIX_POINT_BASE	rFixPoint = MgrGVFix.FindDataPointBase( MgrGVPlayer.HOMEBASE.POINT_ID );
		if( rFixPoint == null ) {
			return;
		}

		if( info.SEAMAP_START_ID != rFixPoint.SEAMAP_ID ) {
			return;
		}

		S_FIX_HOMEBASE_CITY_ATTRIBUTE_SETTING rFixPointAttrSetting = MgrGVFix.GetArrayHomebaseCityAttributeSetting().FindByPointID( rFixPoint.ID );
		if( rFixPointAttrSetting == null ) {
			return;
		}

		S_FIX_HOMEBASE_CITY_ATTRIBUTE	rFixPointAttr = rFixPointAttrSetting.GetAttributeData( MgrGVPlayer.HOMEBASE.LV );
		if( rFixPointAttr == null ) {
			return;
		}

		// Only the first effect value is used. Enemy morale down and the two damage-decrease
		// effects pass it negated, so a value of 10 becomes -10.
		int	nValue	= rFixPointAttr.EFFECT_VALUE_ARRAY[0];
		E_HOMEBASE_EFF_HOMEBASE	eEffectId	= (E_HOMEBASE_EFF_HOMEBASE)rFixPointAttr.EFFECT_ID;

		switch( eEffectId ) {
		case E_HOMEBASE_EFF_HOMEBASE.HB_ALLY_MORAL_UP:		//	味方員数.
			m_arAlly.AddHBRatioMoralAll( nValue );
			break;
		case E_HOMEBASE_EFF_HOMEBASE.HB_ENEMY_MORAL_DOWN:	//	敵員数.
			m_arEnemy.AddHBRatioMoralAll( -nValue );
			break;
		case E_HOMEBASE_EFF_HOMEBASE.HB_ATTACK_POWER_UP:		//	味方攻撃加算.
			m_arAlly.AddHBRatioAtkAll( nValue );
			break;
		// Passed unchanged to the enemy side's defence ratio.
		case E_HOMEBASE_EFF_HOMEBASE.HB_ATTACK_DAMAGE_DOWN:	//	敵防御加算.
			m_arEnemy.AddHBRatioDefAll( nValue );
			break;
		case E_HOMEBASE_EFF_HOMEBASE.HB_CRUE_DAMAGE_UP:		//	味方兵被ダメージ増加.
			m_arAlly.AddHBRatioDmgCrewAll( nValue );
			break;
		case E_HOMEBASE_EFF_HOMEBASE.HB_CRUE_DAMAGE_DECREASE:	//	味方兵被ダメージ減少.
			m_arAlly.AddHBRatioRecvDmgCrewAll( -nValue );
			break;
		case E_HOMEBASE_EFF_HOMEBASE.HB_SHIP_DAMAGE_UP:		//	味方体被ダメージ増加.
			m_arAlly.AddHBRatioDmgBodyAll( nValue );
			break;
		case E_HOMEBASE_EFF_HOMEBASE.HB_SHIP_DAMAGE_DECREASE:	//	味方体被ダメージ減少.
			m_arAlly.AddHBRatioRecvDmgBodyAll( -nValue );
			break;
		}
	}

	/**
	 * @brief レイドバトル終了判定.
	 */
	protected bool IsOverRaidBossBtl() {
		// The turn is incremented before this check, so turns 1 to 3 are played and the fourth
		// call ends the battle.
		if( m_nRaidBossCurTurn > RAIDBOSS_MAX_TURN ) {
			return true;
		}
		// The boss is the only enemy, with order 1.
		S_BTL_SHIP	rEnemy	= m_arEnemy.FindByOrder( Util.IDXtoID( 0 ) );	//自分には order 0 は存在しない.
		if( rEnemy != null ) {// これは念のためのNULLチェック.
			if( rEnemy.IsAlive() == false ) {
				return true;
			}
		}

		foreach( S_BTL_SHIP rShip in m_arAlly ) {
			if( rShip.IsAlive() == true ) {
				return false;
			}
		}
		// The battle also ends when no ally ship is alive.
		return true;
	}


	/// <summary>
	/// Starts each raid turn: raises the turn counter, ends the raid when IsOverRaidBossBtl says
	/// so, refreshes the info panels and applies start-of-turn recovery, then waits up to 5 seconds
	/// for the attack choice and prepares the turn's fire skills.
	/// </summary>
	private IEnumerator	CoRaidBtlReady() {
		Debug.LogError( "RAID_BTL_READY" );

		m_nRaidBossCurTurn++;
		if( IsOverRaidBossBtl() == true ) {
			ChangeState( E_STATE.RAID_TOTAL_RESULT );
			yield return null;
		}

		// The plain ship-info windows are hidden while the raid info panels are shown;
		// CoRaidCannonAlly shows them again.
		GVWndBtlShipInfo wndInfoAlly = MgrWnd.Find( 34 ) as GVWndBtlShipInfo;
		if( wndInfoAlly != null ) { wndInfoAlly.TweenVisible( false ); }
		GVWndBtlShipInfo wndInfoEnemy = MgrWnd.Find( 35 ) as GVWndBtlShipInfo;
		if( wndInfoEnemy != null ) { wndInfoEnemy.TweenVisible( false ); }

		GVWndBtlRaidBossSituation wndSituation = MgrWnd.Find( ID_WND_RAIDBOSS_BTL_SITUATION ) as GVWndBtlRaidBossSituation;
		if( wndSituation != null ) {
			wndSituation.NotifyTurn( m_nRaidBossCurTurn );
			wndSituation.TweenVisible( true );
		}

		GVWndBtlRaidBossInfo wndInfo = MgrWnd.Find( ID_WND_RAIDBOSS_BTL_MYFLEET_INFO ) as GVWndBtlRaidBossInfo;
		if( wndInfo != null ) {
			wndInfo.UpdateMyFleetInfo();
			wndInfo.TweenVisible( true );
		}
		wndInfo = MgrWnd.Find( ID_WND_RAIDBOSS_BTL_BOSS_INFO ) as GVWndBtlRaidBossInfo;
		if( wndInfo != null ) {
			wndInfo.UpdateRaidBossInfo();
			wndInfo.TweenVisible( true );
		}

		MgrGVBtlProduct.BeginRaidBtlReady( m_arAlly, m_arEnemy );


		yield return new WaitForSeconds( 0.3f );
		// Raid recovery is applied at the start of every turn, before the attack choice.
		m_rDmgFunc.ApplyRecoverRaidBtl();
		UpdateLoopSE( m_arAlly, m_arEnemy );
		
		yield return	new WaitForSeconds( 0.7f );

		// Only the first turn shows the opening message and removes the ocean window.
		if( m_nRaidBossCurTurn == 1 ) {
			yield return	new WaitForSeconds( 1.5f );
			MgrWnd.FindDestroy( ID_WND_BTL_OCEAN );
			GVWndBtlMessage.Queue( MgrGVFix.GetMes( E_SYS_MES.Battle_MSG_BATTLE_RAID_START ) );
			yield return	new WaitForSeconds( 2.5f );
		}

		// 選択ウィンドウ出す.
		MgrWnd.FindDestroy( ID_WND_RAIDBOSS_BTL_ATK_SEL );
		InfoWnd infoRaidBoss = new InfoWnd( ID_WND_RAIDBOSS_BTL_ATK_SEL, 0, 210, GVWndBtlRaidBossAtkSel.CalcWidth(), GVWndBtlRaidBossAtkSel.CalcHeight(), null );
		MgrWnd.CreateWindow<GVWndBtlRaidBossAtkSel>( infoRaidBoss );

		// The player has 5 seconds to pick an attack type. DecideRaidBossAttackType ends the wait
		// early, and the last choice, or full scale, stays.
		m_fRaidBossBtlJudge	= 5.0f;
		while( m_fRaidBossBtlJudge > 0.0f ) {
			m_fRaidBossBtlJudge -= MgrSystem.DeltaTime();
			yield return null;
		}
		MgrWnd.FindDestroy( Inst.ID_WND_RAIDBOSS_BTL_ATK_SEL );

		// This wait lets the destroyed selection window finish closing before the info windows are
		// hidden.
		yield return new WaitForSeconds( 0.5f );	//	待つ！！ウインドウ破壊正常に行う為.
		
		wndInfo = MgrWnd.Find( ID_WND_RAIDBOSS_BTL_MYFLEET_INFO ) as GVWndBtlRaidBossInfo;
		if( wndInfo != null ) {
			wndInfo.TweenVisible( false );
		}
		wndInfo = MgrWnd.Find( ID_WND_RAIDBOSS_BTL_BOSS_INFO ) as GVWndBtlRaidBossInfo;
		if( wndInfo != null ) {
			wndInfo.TweenVisible( false );
		}

		// Skill data is cleared every turn. The boss always gets fire skills, while allies get
		// them only when the player chose the skill attack.
		m_rSkillFunc.ClearSkillData();
		// ボス攻撃スキル.
		m_rSkillFunc.CalcRaidBtlFirePhaseSkillBoss();
		if( m_eAttackType == E_RAIDBOSS_ATTACK_TYPE.SKILL ) {
			//	自軍砲撃時の選択したスキル.
			m_rSkillFunc.CalcRaidBtlFirePhaseSkillAlly();
		}

		ChangeState( E_STATE.RAID_CANNON_ALLY );
		yield return null;
	}
	/// <summary>
	/// Shows the ally volley: applies fire-start skills, has a random living ally speak the line
	/// for the chosen attack type, then shows each ally fire-start attack skill in its own window
	/// slot, 0.3 seconds apart.
	/// </summary>
	private	IEnumerator	CoRaidCannonAlly() {
		Debug.LogError( "RAID_CANNON_ALLY" );
	
		GVWndBtlShipInfo wndInfoAlly = MgrWnd.Find( 34 ) as GVWndBtlShipInfo;
		if( wndInfoAlly != null ) { wndInfoAlly.TweenVisible( true ); }
		GVWndBtlShipInfo wndInfoEnemy = MgrWnd.Find( 35 ) as GVWndBtlShipInfo;
		if( wndInfoEnemy != null ) { wndInfoEnemy.TweenVisible( true ); }

		m_arAlly.VisibleAll( true );
		m_arEnemy.VisibleAll( false );

		MgrGVBtlProduct.BeginRaidCannonAlly( m_arAlly );

		m_rSkillFunc.ApplySkillRaidBtl( BtlSkillFunc.E_PHASE.FIRE_START );

		// The speaker is a random ship that is still alive. Which line it speaks depends on the
		// chosen attack type.
		S_BTL_SHIP	rShip	= m_arAlly.GetRandAlive();
		GVWndBtlCaptain	wndTalk	= null;
		if( m_eAttackType == E_RAIDBOSS_ATTACK_TYPE.FULL_SCALE ) {
			wndTalk	= GVWndBtlCaptain.CreateAlly( rShip, GVWPBtlCaptain.E_TALK.RAIDBOSS_ATK_FULLSCALE, m_rSkillFunc.FIRE_ATTACK_ALLY );
		} else {
			wndTalk	= GVWndBtlCaptain.CreateAlly( rShip, GVWPBtlCaptain.E_TALK.RAIDBOSS_ATK_SKILL, m_rSkillFunc.FIRE_ATTACK_ALLY );
		}
		wndTalk.TweenVisible( true );

		yield return	new WaitForSeconds( 0.5f );

		//火砲開始飛ばしスキル紹介（検索を一括で済まないと、気を付けて設定してるつもりでも漏れる、停止もそういうのは全部止める、少し戻して）.
		Dictionary<S_BTL_SHIP, S_INFO_SKILL>	htSkill	= m_rSkillFunc.GetRaidBtlSkillAllyFireStartAtk();
		// The window slot follows the dictionary's enumeration order. For example, three skill
		// users take slots 0, 1 and 2 and add 0.9 seconds.
		if( htSkill.Count > 0 ) {
			int	nIndex	= 0;
			foreach( KeyValuePair<S_BTL_SHIP, S_INFO_SKILL> rPair in htSkill ) {
				GVWndBtlSkill	wndSkill = GVWndBtlSkill.CreateAllyRaidBtl( ID_WND_RAIDBOSS_SKILL_ALLY[nIndex], nIndex, rPair.Key, rPair.Value );
				if( wndSkill != null ) {
					wndSkill.TweenVisible( true );
				}
				yield return new WaitForSeconds( 0.3f );
				nIndex++;
			}
		}

		m_rSkillFunc.AdjustShipSkillFireStart();

		yield return	new WaitForSeconds( 3 );

		ChangeState( E_STATE.RAID_CANNON_BOSS );

		yield return	null;

	}
	/// <summary>
	/// Boss volley. The speaker is a random enemy, which is the boss since it is the only enemy.
	/// Boss fire-start and fire-attack skills are shown, only FIRE_ATTACK is applied here, and
	/// FIRE_START was already applied by CoRaidCannonAlly.
	/// </summary>
	private	IEnumerator	CoRaidCannonBoss() {
		Debug.LogError( "RAID_CANNON_BOSS" );

		m_arAlly.VisibleAll( false );
		m_arEnemy.VisibleAll( true );

		MgrGVBtlProduct.BeginCannonEnemy( m_arEnemy );

		S_BTL_SHIP	rShip	= m_arEnemy.GetRand();
		GVWndBtlCaptain	wndTalk	 = GVWndBtlCaptain.CreateEnemy( rShip, GVWPBtlCaptain.E_TALK.RAIDBOSS_BOSS, m_rSkillFunc.FIRE_ATTACK_ENEMY );
		wndTalk.TweenVisible( true );

		yield return	new WaitForSeconds( 0.5f );

		S_BTL_SHIP	rShipEnemy	= m_rSkillFunc.GetSkillUserEnemy( BtlSkillFunc.E_PHASE.FIRE_START );
		NotifySkill( rShipEnemy, E_BATTLE_SIDE.ENEMY, m_rSkillFunc.FIRE_START_ENEMY );		// 発動者通知.

		rShipEnemy	= m_rSkillFunc.GetSkillUserEnemy( BtlSkillFunc.E_PHASE.FIRE_ATTACK );
		NotifySkill( rShipEnemy, E_BATTLE_SIDE.ENEMY, m_rSkillFunc.FIRE_ATTACK_ENEMY );		// 発動者通知.

		m_rSkillFunc.ApplySkillRaidBtl( BtlSkillFunc.E_PHASE.FIRE_ATTACK );		// スキル反映.

		yield return	new WaitForSeconds( 3 );

		ChangeState( E_STATE.RAID_SKY );

		yield return	null;

	}
	/// <summary>
	/// Resolves one raid volley: hides sunk ships, shows and applies fire-damage skills, reserves
	/// damage against the boss and adds it to the running total, then runs fire-end skills and
	/// recovery before returning to RAID_BTL_REDAY.
	/// </summary>
	private	IEnumerator	CoRaidSky() {
		Debug.LogError( "RAID_SKY" );

		m_arAlly.VisibleAll( true );
		m_arEnemy.VisibleAll( true );

		//	撃沈した艦を隠す.
		foreach( S_BTL_SHIP rBtlShip in m_arAlly ) {
			if( rBtlShip.IsAlive() == false ) {
				rBtlShip.Visible( false );
			}
		}
		foreach( S_BTL_SHIP rBtlShip in m_arEnemy ) {
			if( rBtlShip.IsAlive() == false ) {
				rBtlShip.Visible( false );
			}
		}

		MgrGVBtlProduct.BeginSky( m_arAlly, m_arEnemy );

		//火砲開始飛ばしスキル紹介（検索を一括で済まないと、気を付けて設定してるつもりでも漏れる、停止もそういうのは全部止める）.
		Dictionary<S_BTL_SHIP, S_INFO_SKILL>	htSkill	= m_rSkillFunc.GetRaidBtlSkillAlly( BtlSkillFunc.E_PHASE.FIRE_DAMAGE );
		if( htSkill.Count > 0 ) {
			int	nIndex	= 0;
			foreach( KeyValuePair<S_BTL_SHIP, S_INFO_SKILL> rPair in htSkill ) {
				GVWndBtlSkill	wndSkill = GVWndBtlSkill.CreateAllyRaidBtl( ID_WND_RAIDBOSS_SKILL_ALLY[nIndex], nIndex, rPair.Key, rPair.Value );
				if( wndSkill != null ) {
					wndSkill.TweenVisible( true );
				}
				yield return new WaitForSeconds( 0.3f );
				nIndex++;
			}
		}

		SkillUseFireDmg();
		m_rSkillFunc.ApplySkillRaidBtl( BtlSkillFunc.E_PHASE.FIRE_DAMAGE );		// スキル反映.

		yield return	new WaitForSeconds( 1 );

		// Damage adds up across turns. Healing is tracked separately and subtracted only when the
		// result is built.
		int	nDamage	= m_rDmgFunc.ReserveDmgRaidBossBtl( m_eAttackType );
		m_nRaidBossTotalDamage	+= nDamage;

		yield return	new WaitForSeconds( 0.5f );

		m_rDmgFunc.ApplyAllDamage();

		yield return	new WaitForSeconds( 0.5f );

		//火砲開始飛ばしスキル紹介（検索を一括で済まないと、気を付けて設定してるつもりでも漏れる、停止もそういうのは全部止める）.
		htSkill	= m_rSkillFunc.GetRaidBtlSkillAlly( BtlSkillFunc.E_PHASE.FIRE_END );
		if( htSkill.Count > 0 ) {
			int	nIndex	= 0;
			foreach( KeyValuePair<S_BTL_SHIP, S_INFO_SKILL> rPair in htSkill ) {
				GVWndBtlSkill	wndSkill = GVWndBtlSkill.CreateAllyRaidBtl( ID_WND_RAIDBOSS_SKILL_ALLY[nIndex], nIndex, rPair.Key, rPair.Value );
				if( wndSkill != null ) {
					wndSkill.TweenVisible( true );
				}
				yield return new WaitForSeconds( 0.3f );
				nIndex++;
			}
		}

		SkillUseFireEnd();
		m_rSkillFunc.ApplySkillRaidBtl( BtlSkillFunc.E_PHASE.FIRE_END ); // スキル反映.

		// Same wait rule as CoSky: 0 or 1 reservations wait 0.5 s, and 2 wait 1.5 s.
		int	nReserveCnt	= m_rDmgFunc.ReserveRecoverRaidAll();
		//これ以上遅延させたくない、気になるならSE作る等で対処して
		int nDelayRate	= 1;
		if( nReserveCnt > 1 ) {
			nDelayRate	+= nReserveCnt;
		}
		float	fWaitTime	= 0.5f * nDelayRate;
		yield return	new WaitForSeconds( fWaitTime );
		m_rDmgFunc.ApplyDmgRecoverRaidAll();

		GVWndBtlRaidBossSituation	wndSituation = MgrWnd.Find( ID_WND_RAIDBOSS_BTL_SITUATION ) as GVWndBtlRaidBossSituation;
		if( wndSituation != null ) {
			wndSituation.UpdateSituation( m_arEnemy );
		}

		GVWndBtlShipInfo	wndInfoAlly	= MgrWnd.Find( 34 ) as GVWndBtlShipInfo;
		if( wndInfoAlly != null ) {
			wndInfoAlly.UpdateInfo();
		}
		GVWndBtlShipInfo	wndInfoEnemy = MgrWnd.Find( 35 ) as GVWndBtlShipInfo;
		if( wndInfoEnemy != null ) {
			wndInfoEnemy.UpdateInfo();
		}

		yield return new WaitForSeconds( 5 );

		// 終了待ち.
		while( GVWndBtlMessage.IsDequeue() == false ) {
			yield return	null;
		}

		// Loops back to ready, where the incremented turn or a sunk side ends the raid.
		ChangeState( E_STATE.RAID_BTL_REDAY );

		yield return null;
	}
	/**
	 * @brief レイドボス全体結果.
	 */
	private IEnumerator	CoRaidTotalResult() {
		Debug.LogError( "RAID_TOTAL_RESULT" );

		// The result comes from the raid situation window. Without it, m_eBtlResult stays INVALID
		// from begin.
		GVWndBtlRaidBossSituation wndSituation = MgrWnd.Find( ID_WND_RAIDBOSS_BTL_SITUATION ) as GVWndBtlRaidBossSituation;
		if( wndSituation != null ) {
			wndSituation.TweenVisible( false );
			m_eBtlResult	= wndSituation.GetResult();
		}

		GVWndBtlShipInfo wndInfoAlly = MgrWnd.Find( 34 ) as GVWndBtlShipInfo;
		if( wndInfoAlly != null ) {
			wndInfoAlly.UpdateInfo();
			wndInfoAlly.TweenVisible( true );
		}
		GVWndBtlShipInfo wndInfoEnemy = MgrWnd.Find( 35 ) as GVWndBtlShipInfo;
		if( wndInfoEnemy != null ) {
			wndInfoEnemy.UpdateInfo();
			wndInfoEnemy.TweenVisible( true );
		}

		yield return new WaitForSeconds( 0.5f );

		yield return new WaitForSeconds( 0.5f );

		// Shares the scene exit of CoTotalResult but shows no result effect.
		Inst.IS_MANUAL_BATTLE = true;
		if( DEBUG == true ) {
			DEBUG = false;
			MgrGVPlayer.LOG.Clear();
			MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
		} else {
			MgrScene.SetNext( (int)E_SYS_SCENE.BATTLE_RESULT );
		}
		ChangeState( E_STATE.NONE );
		yield return null;
	}

	#endregion STATE_COROUTINE
}
