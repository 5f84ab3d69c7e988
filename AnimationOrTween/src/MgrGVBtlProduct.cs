/*
 * Runs the battle presentation as a small state machine that places ships, fires bullets, spawns
 * splash and damage effects and aims the camera for each phase of a naval battle. The static Begin
 * methods store either the two ship lists or a single duelling pair in fields, then call
 * ChangeState. ChangeState stops the running coroutine and empties its name. On the next frame
 * Update looks up the new state's coroutine in STR_COROUTINE, clears effects and bullets, and
 * starts it. Each coroutine either keeps re-aiming the camera until the state changes or plays a
 * fixed timeline whose planned length BeginAlgoResult returns. All bullets share one list that
 * Update, DestroyBullet and the timelines read, and everything is reached through the lazily
 * created Inst singleton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Mgrギャラバトルプロダクト.<br />
/// 戦闘演出を管理するマネージャーです。
/// </summary>
public class MgrGVBtlProduct : MonoBehaviour
{
	// 状態
	public enum E_STATE : int
	{
		/// <summary>
		/// Index 0 maps to the empty name in STR_COROUTINE, so this state starts no coroutine;
		/// Update also forces it whenever MgrGVBattle2.IsBattle() is false.
		/// </summary>
		NONE = 0,                   // 無し

		BATTLE_START,               // 戦闘開始演出
		CANNON_ALLY,                // 完全勝利演出(砲撃)
		CANNON_ENEMY,               // 完全敗北演出(砲撃)
		SKY,                        // 敵軍空中演出
		DECIDE_RUNAWAY,             // 敵が不利だと判断し撤退演出
		DECIDE_ARMY_SELECT,         // 敵が不利だと判断し戦術を変更
		CHARGE,                     // 敵が有利だと判断し攻撃再開

		ALGO_JUDGE1,                // 交戦判定
		ALGO_START1,                // 交戦開始

		// 距離状態結果別での演出を作成
		ALGO_RESULT_LW,
		/// <summary>
		/// The result states from ALGO_RESULT_LW to ALGO_RESULT_SL are named by the ally's range
		/// (L, M, S) and then the outcome for the ally (W, D, L), as GetResultState assigns them;
		/// for example ally LONG against enemy SHORT gives ALGO_RESULT_LL.
		/// </summary>
		ALGO_RESULT_LD,
		ALGO_RESULT_LL,
		ALGO_RESULT_MW,
		ALGO_RESULT_MD,
		ALGO_RESULT_ML,
		ALGO_RESULT_SW,
		ALGO_RESULT_SD,
		ALGO_RESULT_SL,

		RAID_BTL_READY,             // レイド戦準備
		RAID_BTL_CANNON_ALLY,       // レイド戦敵スキップ演出
	}

	/// <summary>
	/// Current state. Update reads it to pick a coroutine, and the coroutines' while loops read it
	/// to know when to stop re-aiming the camera.
	/// </summary>
	private E_STATE m_eState = E_STATE.NONE;
	/// <summary>
	/// The state that was current before the last ChangeState. CoPrDecideArmySelect and CoPrCharge
	/// read it to skip or redo the formation layout.
	/// </summary>
	private E_STATE m_eBeforeState = E_STATE.NONE;
	/// <summary>
	/// Name of the coroutine started for the current state, or empty right after ChangeState.
	/// Update compares it with the state's name, so each coroutine starts once per state change. A
	/// coroutine that has already finished is not restarted while the state stays the same.
	/// </summary>
	private string m_strCoroutine;
	/// <summary>
	/// Coroutine names indexed by (int)E_STATE. Both lists have 21 entries in the same order, and
	/// StartCoroutine and StopCoroutine find the private methods by these exact strings. Renaming a
	/// coroutine or reordering the enum must therefore be mirrored here.
	/// </summary>
	public static string[] STR_COROUTINE =
	{
		string.Empty,
		"CoPrBattleStart",
		"CoPrCannonAlly",
		"CoPrCannonEnemy",
		"CoPrSky",
		"CoPrDecideRunAway",	
		"CoPrDecideArmySelect",
		"CoPrCharge",

		"CoPrAlgoJudge1",
		"CoPrAlgoStart1",
		"CoPrAlgoResultLW",
		"CoPrAlgoResultLD",
		"CoPrAlgoResultLL",
		"CoPrAlgoResultMW",
		"CoPrAlgoResultMD",
		"CoPrAlgoResultML",
		"CoPrAlgoResultSW",
		"CoPrAlgoResultSD",
		"CoPrAlgoResultSL",

		"CoPrRaidBtlReady",
		"CoPrRaidBtlCannonAlly",
	};

	/// <summary>
	/// Cached singleton, filled and initialised by the Inst getter.
	/// </summary>
	private static MgrGVBtlProduct instance = null;

	// 開始時に渡されてくるパラメータ群
	private S_LIST_BTL_SHIP m_arAlly;
	/// <summary>
	/// The two ship lists are replaced only by the Begin methods that take lists. The group
	/// coroutines and the GetCenter helpers read whatever the last such call stored.
	/// </summary>
	private S_LIST_BTL_SHIP m_arEnemy;

	// 戦闘演出計算に必要な場所
	private S_BTL_SHIP m_rAlly = null;
	/// <summary>
	/// Single ally and enemy pair for the duel states. BeginAlgoJudge1, BeginAlgoStart1 and
	/// BeginAlgoResult set them, and GetDuelShip and GetCenterDuel read them.
	/// </summary>
	private S_BTL_SHIP m_rEnemy = null;
	/// <summary>
	/// Range attributes for the duel. Only BeginAlgoStart1 sets them and only CoPrAlgoStart1 reads
	/// them.
	/// </summary>
	private E_BATTLE_ATTR m_eAlgoAlly = E_BATTLE_ATTR.INVALID;
	private E_BATTLE_ATTR m_eAlgoEnemy = E_BATTLE_ATTR.INVALID;

	// 生成したバレット一覧
	private List<BtlBullet> m_arBullet;

	// デバッグ用パラメータ
	public float DEBUG_PARAM1 = 20.0f;
	public float DEBUG_PARAM2 = 20.0f;
	public float DEBUG_PARAM3 = 20.0f;
	public Vector3 DEBUG_VECTOR1 = Vector3.zero;
	public Vector3 DEBUG_VECTOR2 = Vector3.zero;
	public Vector3 DEBUG_VECTOR3 = Vector3.zero;

	// 船の移動速度
	private const float MOVE_SPEED = 20.0f;

	// 演出の時間
	private const float timeAlgoResultLL_00 = 4.5f;
	/// <summary>
	/// timeAlgoResultLL_01 is the extra hold before the LL combat effect stops. timeAlgoResultLL_02
	/// (0.1) is reused as the gap between ships in the cannon volleys and as the slow forward speed
	/// in SetRunAwayOrArmySelScene.
	/// </summary>
	private const float timeAlgoResultLL_01 = 0.9f;
	private const float timeAlgoResultLL_02 = 0.1f;

	/// <summary>
	/// Also the ML entry in GetResultTime. AlgoResultML_Part1 and AlgoResultML_Part2 subtract 2.5
	/// from it to get their 1.5 s hit time.
	/// </summary>
	private const float timeAlgoResultML_00 = 4.0f;

	private const float timeAlgoResultSW_00 = 2.0f;
	/// <summary>
	/// Second-phase wait of CoPrAlgoResultSW. Added to its fixed 2.0 s first phase, it has to give
	/// the SW entry of 3.4 in GetResultTime.
	/// </summary>
	private const float timeAlgoResultSW_01 = 1.4f;

	/// <summary>
	/// 唯一のインスタンスを返却
	/// </summary>
	public static MgrGVBtlProduct Inst
	{
		// Lookup order is an existing scene object, then an instance of the prefab from Resources,
		// then a bare GameObject with the component added. A newly made instance is parented under
		// "Managers", which is created and kept across scene loads if it is missing. InitInternal
		// runs only on the call that fills the cache, including the case where a scene object was
		// found.
		get
		{
			if( instance == null )
			{
				instance = FindObjectOfType( typeof( MgrGVBtlProduct ) ) as MgrGVBtlProduct;
				if( instance == null )
				{
					GameObject rObj = MonoBehaviour.Instantiate( Resources.Load( "MgrApp/MgrGVBtlProduct" ) ) as GameObject;
					if( rObj != null )
					{
						instance = rObj.GetComponent<MgrGVBtlProduct>();
					}

					// Reached when the instantiated object is not a GameObject or has no
					// MgrGVBtlProduct component.
					if( instance == null )
					{ 
						rObj = new GameObject( "MgrGVBtlProduct" );
						instance = rObj.AddComponent<MgrGVBtlProduct>();
					}
				
					GameObject rGameObj = GameObject.Find( "Managers" );
					if( rGameObj == null )
					{
						rGameObj = new GameObject( "Managers" );
						DontDestroyOnLoad( rGameObj );
					}
					// When Managers was created just above, DontDestroyOnLoad applies to it, so
					// the manager parented here also survives scene loads.
					instance.transform.parent = rGameObj.transform;
				}
				instance.InitInternal();
			}
			return instance;
		}
	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	public void Start()
	{
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update()
	{
		// Outside a battle the state is forced to NONE on every frame, which stops any running
		// coroutine. Bullets and effects that are already out are not cleared by this branch.
		if( !MgrGVBattle2.IsBattle() )
		{
			ChangeState( E_STATE.NONE );
			return;
		}

		// 海中に潜ったバレットを処理
		for( int i = m_arBullet.Count - 1; i >= 0; i-- )
		{
			// Walks the list backwards so RemoveAt does not shift entries that are still to be
			// visited. A bullet flagged IsUNDER is swapped for one splash at its position (minimum
			// 1 and maximum 1 give exactly one splash) and destroyed.
			BtlBullet rBullet = m_arBullet[i];
			if( rBullet.IsUNDER )
			{
				EmitMissWater( rBullet.transform.position, 1, 1, MOVE_SPEED, 0.0f, 0.0f );
				Destroy( rBullet.gameObject );
				m_arBullet.RemoveAt( i );
			}
		}

		// ステートに沿った動作を行わせる
		string strCourutineName = STR_COROUTINE[( int )m_eState];
		// Starts a coroutine only when the state has a name that differs from the one already
		// started. All effects and bullets from the previous state are removed first, so each
		// timeline begins with an empty bullet list. Because ChangeState empties m_strCoroutine,
		// calling a Begin method again with the same state restarts its coroutine on the next
		// frame.
		if( strCourutineName != string.Empty && strCourutineName != m_strCoroutine )
		{
			StopCoroutine( m_strCoroutine );
			MgrGVEffect.RemoveAllEffect();
			DestroyBullet();
			
			StartCoroutine( strCourutineName );
			m_strCoroutine = strCourutineName;
		}
	}

	/// <summary>
	/// リセット.
	/// </summary>
	public static void Reset()
	{
		// Afterwards both list fields stay null until a Begin method that takes lists sets them
		// again. States that read the lists therefore need such a call first.
		Inst.m_arAlly = null;
		Inst.m_arEnemy = null;
		Inst.m_arBullet.Clear();
	}

	/// <summary>
	/// 戦闘開始.
	/// </summary>
	/// <param name="arAlly">自軍.</param>
	/// <param name="arEnemy">敵軍.</param>
	public static void BeginBattle( S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy )
	{
		Inst.m_arAlly = arAlly;
		Inst.m_arEnemy = arEnemy;
		
		// Takes effect on the next Update, which starts CoPrBattleStart.
		Inst.ChangeState( E_STATE.BATTLE_START );
	}

	/// <summary>
	/// 完全勝利砲撃開始.
	/// </summary>
	/// <param name="arAlly">自軍.</param>
	public static void BeginCannonAlly( S_LIST_BTL_SHIP arAlly )
	{
		// Only the state changes here. CoPrCannonAlly reads m_arAlly as stored by an earlier call
		// such as BeginBattle.
		Inst.ChangeState( E_STATE.CANNON_ALLY );
	}

	/// <summary>
	/// レイド戦完全勝利砲撃開始.
	/// </summary>
	/// <param name="arAlly">自軍.</param>
	public static void BeginRaidCannonAlly( S_LIST_BTL_SHIP arAlly )
	{
		// Only the state changes here. CoPrRaidBtlCannonAlly reads the lists left by an earlier
		// call such as BeginRaidBtlReady.
		Inst.ChangeState( E_STATE.RAID_BTL_CANNON_ALLY );
	}

	/// <summary>
	/// 完全敗北砲撃開始.
	/// </summary>
	/// <param name="arEnemy">敵軍.</param>
	public static void BeginCannonEnemy( S_LIST_BTL_SHIP arEnemy )
	{
		// Only the enemy list is replaced; the ally list keeps its earlier value.
		Inst.m_arEnemy = arEnemy;
		Inst.ChangeState( E_STATE.CANNON_ENEMY );
	}

	/// <summary>
	/// 空中に打ち出される演出.
	/// </summary>
	/// <param name="arAlly">自軍.</param>
	/// <param name="arEnemy">敵軍.</param>
	public static void BeginSky( S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy )
	{
		Inst.m_arAlly = arAlly;
		Inst.m_arEnemy = arEnemy;

		Inst.ChangeState( E_STATE.SKY );
	}

	/// <summary>
	/// 撤退演出.
	/// </summary>
	public static void BeginDecideRunAway( S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy )
	{
		Inst.m_arAlly = arAlly;
		Inst.m_arEnemy = arEnemy;

		Inst.ChangeState( E_STATE.DECIDE_RUNAWAY );
	}

	/// <summary>
	/// 選び直し演出.
	/// </summary>
	public static void BeginDecideArmySelect( S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy )
	{
		Inst.m_arAlly = arAlly;
		Inst.m_arEnemy = arEnemy;

		Inst.ChangeState( E_STATE.DECIDE_ARMY_SELECT );
	}

	/// <summary>
	/// 攻撃.
	/// </summary>
	public static void BeginCharge( S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy )
	{
		Inst.m_arAlly = arAlly;
		Inst.m_arEnemy = arEnemy;

		Inst.ChangeState( E_STATE.CHARGE );
	}

	/// <summary>
	/// 交戦判定演出.
	/// </summary>
	/// <param name="rAlly">自軍.</param>
	/// <param name="rEnemy">敵軍.</param>
	public static void BeginAlgoJudge1( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy )
	{
		Inst.m_rAlly = rAlly;
		Inst.m_rEnemy = rEnemy;

		// m_eAlgoAlly and m_eAlgoEnemy keep whatever BeginAlgoStart1 last stored; CoPrAlgoJudge1
		// does not read them.
		Inst.ChangeState( E_STATE.ALGO_JUDGE1 );
	}

	/// <summary>
	/// 交戦開始演出.
	/// </summary>
	/// <param name="rAlly">自軍.</param>
	/// <param name="rEnemy">敵軍.</param>
	public static void BeginAlgoStart1( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy, E_BATTLE_ATTR eAlly, E_BATTLE_ATTR eEnemy )
	{
		Inst.m_rAlly = rAlly;
		Inst.m_rEnemy = rEnemy;

		Inst.m_eAlgoAlly = eAlly;
		Inst.m_eAlgoEnemy = eEnemy;

		Inst.ChangeState( E_STATE.ALGO_START1 );
	}

	/// <summary>
	/// 交戦結果演出.
	/// </summary>
	/// <param name="rAlly">自軍.</param>
	/// <param name="rEnemy">敵軍.</param>
	public static float BeginAlgoResult( S_BTL_SHIP rAlly, S_BTL_SHIP rEnemy, E_BATTLE_ATTR eAlly, E_BATTLE_ATTR eEnemy )
	{
		Inst.m_rAlly = rAlly;
		Inst.m_rEnemy = rEnemy;

		E_STATE eState = Inst.GetResultState( eAlly, eEnemy );
		// The return value is the planned length in seconds of the chosen timeline, so the caller
		// can wait that long. For example, ally SHORT against enemy LONG gives ALGO_RESULT_SW and
		// 3.4. The coroutine itself still starts only on the next Update.
		Inst.ChangeState( eState );

		return Inst.GetResultTime( eState );
	}

	/// <summary>
	/// レイド戦開始演出.<br />
	/// レイド戦に遷移するモードです.
	/// </summary>
	/// <param name="arAlly">自軍.</param>
	/// <param name="arEnemy">敵軍.</param>
	public static void BeginRaidBtlReady( S_LIST_BTL_SHIP arAlly, S_LIST_BTL_SHIP arEnemy )
	{
		Inst.m_arAlly = arAlly;
		Inst.m_arEnemy = arEnemy;
		
		Inst.ChangeState( E_STATE.RAID_BTL_READY );
	}

	/// <summary>
	/// 演出を止める.
	/// </summary>
	public static void Stop()
	{
		// Stops the running coroutine. Effects and bullets stay until another named state starts.
		Inst.ChangeState( E_STATE.NONE );
	}

	/// <summary>
	/// ConditionalAttribute drops every call to these methods, including evaluation of their
	/// arguments, unless DEBUG_CAMERA_BATTLE is defined where the call is made.
	/// </summary>
	[System.Diagnostics.Conditional( "DEBUG_CAMERA_BATTLE" )]
	public static void DebugChangeShipKind( ref int nKindID )
	{
	}

	[System.Diagnostics.Conditional( "DEBUG_CAMERA_BATTLE" )]
	public static void DebugChangeEnemyShipKind( ref int nKindID )
	{
	}

	[System.Diagnostics.Conditional( "DEBUG_CAMERA_BATTLE" )]
	public static void DebugChangeNPCDeckID( ref int nNPCDeckID )
	{
	}

	/// <summary>
	/// Gives both lists and the bullet list non-null empty values. Inst calls it once when it fills
	/// the cache, so it must run before Update or the GetCenter helpers touch these fields.
	/// </summary>
	protected void InitInternal()
	{
		m_arAlly = new S_LIST_BTL_SHIP();
		m_arEnemy = new S_LIST_BTL_SHIP();
		m_arBullet = new List<BtlBullet>();
	}

	/// <summary>
	/// Chanes the sate.
	/// </summary>
	/// <param name="_state">State.</param>
	protected void ChangeState( E_STATE _state )
	{
		// Records the outgoing state for the coroutines that branch on it. It then stops the
		// running coroutine by name and empties the name, so the next Update sees a mismatch and
		// starts the new state's coroutine.
		m_eBeforeState = m_eState;
		m_eState = _state;
		if( m_strCoroutine != string.Empty )
		{
			StopCoroutine( m_strCoroutine );
		}
		m_strCoroutine = string.Empty;
	}

	/// <summary>
	/// 海しぶきエフェクトを呼び出す.
	/// </summary>
	/// <param name="vCenter">放つ位置の中心.</param>
	/// <param name="nMinNum">ミスの最小値.</param>
	/// <param name="nMaxNum">ミスの最大値.</param>
	/// <param name="fRange">範囲幅.</param>
	/// <param name="fDelayStart">開始遅延.</param>
	/// <param name="fDelayEnd">終了遅延.</param>
	protected void EmitMissWater( Vector3 vCenter, int nMinNum, int nMaxNum, float fRange, float fDelayStart, float fDelayEnd )
	{
		// Integer Random.Range excludes the maximum and returns the minimum when both are equal.
		// So the arguments 1,4 give 1 to 3 splashes, 2,4 give 2 or 3, and 1,2 always give one.
		int nIndex = Random.Range( nMinNum, nMaxNum );
		for( int i = 0; i < nIndex; i++ )
		{
			// vCenter is moved by each offset and never reset, so each splash lands relative to
			// the previous one rather than to the starting point. Each step moves x and z by at
			// most fRange, and y is pinned at 0.2.
			Vector3 vOffset = Random.onUnitSphere;
			vOffset *= fRange;
			vCenter.x += vOffset.x;
			vCenter.y = 0.2f;
			vCenter.z += vOffset.z;

			// Float Random.Range includes both ends, so equal bounds such as 0,0 always give that
			// exact delay.
			float fDelay = Random.Range( fDelayStart, fDelayEnd );

			MgrGVEffect.Emit( E_EFFECT.MISS, vCenter, fDelay );
		}
	}

	/// <summary>
	/// 船の位置指定.
	/// </summary>
	/// <param name="rShipBtl">Shipバトル.</param>
	/// <param name="vPos">位置.</param>
	/// <param name="eDir">方向.</param>
	protected void SetShipPos( ShipBattle rShipBtl, Vector2 vPos, ShipBattle.E_DIR eDir, float sideSpeed = 0 )
	{
		// Activates the ship and places it. It then sets a direction force of (sideSpeed,
		// MOVE_SPEED) and a forward local speed of MOVE_SPEED, turns the ship, and starts and
		// simulates its trail. E_DIR values other than the three cases leave the heading
		// unchanged.
		rShipBtl.gameObject.SetActive( true );

		rShipBtl.SetPosForce( vPos );
		// A non-zero sideSpeed adds sideways drift; CoPrAlgoResultLL passes 24 (20 × 1.2) for the
		// enemy.
		rShipBtl.SetDirForce( new Vector2( sideSpeed, MOVE_SPEED ) );
		rShipBtl.SetLocalVelocity( new Vector3( 0.0f, 0.0f, MOVE_SPEED ) );
		
		switch( eDir )
		{
			case ShipBattle.E_DIR.FORWARD: rShipBtl.SetDirForward(); break;
			case ShipBattle.E_DIR.LEFT: rShipBtl.SetDirLeft(); break;
			case ShipBattle.E_DIR.RIGHT: rShipBtl.SetDirRight(); break;
		}
		
		rShipBtl.StartTrail();
		rShipBtl.SimulateTrail();
	}

	/// <summary>
	/// 弾を出す.
	/// </summary>
	/// <param name="rShipBtl">Shipバトル.</param>
	/// <param name="eSide">側面情報.</param>
	/// <param name="arDelay">遅延配列.</param>
	/// <param name="vTarget">ターゲット位置.</param>
	/// <param name="fRange">散らす範囲.</param>
	protected void EmitBullet( ShipBattle rShipBtl, ShipBase.E_SHIP_SIDE eSide, float[] arDelay, Vector3 vTarget, float fRange )
	{
		// Makes one bullet per entry in arDelay, each from a random muzzle on the given side.
		// eSide must be LEFT or RIGHT, because any other value leaves rFirePos null for the lines
		// after the switch.
		for( int i = 0; i < arDelay.Length; i++ )
		{
			Transform rFirePos = null;

			switch( eSide )
			{
				case ShipBase.E_SHIP_SIDE.LEFT: rFirePos = rShipBtl.GetRandFirePosL(); break;
				case ShipBase.E_SHIP_SIDE.RIGHT: rFirePos = rShipBtl.GetRandFirePosR(); break;
			}

			// The target is first adjusted by BtlBullet.RecalcTarget for this muzzle, then shifted
			// by a random offset of up to fRange on x and z; y is zeroed so the spread never
			// changes height. An fRange of 0 gives no spread, which the LL and ML timelines use
			// for their single aimed hit.
			Vector3 vCalcTarget = BtlBullet.RecalcTarget( rFirePos.position, vTarget );

			Vector3 vOffset = Random.onUnitSphere;
			vOffset *= fRange;
			vOffset.y = 0.0f;
			vCalcTarget += vOffset;

			// The bullet starts at the muzzle, faces its target and gets its start delay. Adding
			// it to m_arBullet lets Update check whether it has sunk and lets DestroyBullet remove
			// it.
			GameObject rChild = new GameObject( "Bullet" );
			BtlBullet scpBullet = rChild.AddComponent<BtlBullet>();
			rChild.transform.localPosition = rFirePos.position;
			rChild.transform.localScale = Vector3.one;
			rChild.transform.localRotation = Quaternion.LookRotation( vCalcTarget - rFirePos.position );

			scpBullet.SetEmitTime( arDelay[i] );
			m_arBullet.Add( scpBullet );
		}
	}

	/// <summary>
	/// 弾を出す.
	/// </summary>
	/// <param name="vPos">位置.</param>
	/// <param name="arDelay">遅延配列.</param>
	/// <param name="vTarget">ターゲット位置.</param>
	/// <param name="fRange">散らす範囲.</param>
	protected void EmitBullet( Vector3 vPos, float[] arDelay, Vector3 vTarget, float fRange )
	{
		// Unlike the ship overload, this draws the spread offset once. Every bullet in this call
		// therefore leaves the same point toward the same shifted target and differs only in emit
		// time.
		Vector3 vCalcTarget = BtlBullet.RecalcTarget( vPos, vTarget );

		Vector3 vOffset = Random.onUnitSphere;
		vOffset *= fRange;
		vOffset.y = 0.0f;
		vCalcTarget += vOffset;

		EmitBullet( vPos, arDelay, vCalcTarget );
	}

	/// <summary>
	/// 弾を出す.
	/// </summary>
	/// <param name="vPos">位置.</param>
	/// <param name="arDelay">遅延配列.</param>
	/// <param name="vTarget">ターゲット位置.</param>
	protected void EmitBullet( Vector3 vPos, float[] arDelay, Vector3 vTarget )
	{
		// GameObjectとして生成
		for( int i = 0; i < arDelay.Length; i++ )
		{
			// Creates one bullet per delay at vPos, facing vTarget with no further adjustment, and
			// adds it to the shared list.
			GameObject rChild = new GameObject( "Bullet" );
			BtlBullet scpBullet = rChild.AddComponent<BtlBullet>();
			rChild.transform.localPosition = vPos;
			rChild.transform.localScale = Vector3.one;
			rChild.transform.localRotation = Quaternion.LookRotation( vTarget - vPos );
			scpBullet.SetEmitTime( arDelay[i] );
			m_arBullet.Add( scpBullet );
		}
	}

	/// <summary>
	/// 結果から演出状態を取得.
	/// </summary>
	/// <returns>演出状態.</returns>
	protected E_STATE GetResultState( E_BATTLE_ATTR eAlly, E_BATTLE_ATTR eEnemy )
	{
		// Maps the two range attributes onto a cycle: LONG beats MIDDLE, MIDDLE beats SHORT, SHORT
		// beats LONG, and equal attributes draw. For example MIDDLE against LONG returns
		// ALGO_RESULT_ML. Any pair that includes another value, such as INVALID, falls through to
		// ALGO_RESULT_LW.
		switch( eAlly )
		{
		    case E_BATTLE_ATTR.LONG:
			switch( eEnemy )
			{
				case E_BATTLE_ATTR.LONG: return E_STATE.ALGO_RESULT_LD;
				case E_BATTLE_ATTR.MIDDLE: return E_STATE.ALGO_RESULT_LW;
				case E_BATTLE_ATTR.SHORT: return E_STATE.ALGO_RESULT_LL;
			}
			break;

		    case E_BATTLE_ATTR.MIDDLE:
			switch( eEnemy )
			{
				case E_BATTLE_ATTR.LONG: return E_STATE.ALGO_RESULT_ML;
				case E_BATTLE_ATTR.MIDDLE: return E_STATE.ALGO_RESULT_MD;
				case E_BATTLE_ATTR.SHORT: return E_STATE.ALGO_RESULT_MW;
			}
			break;

		    case E_BATTLE_ATTR.SHORT:
			switch( eEnemy )
			{
				case E_BATTLE_ATTR.LONG: return E_STATE.ALGO_RESULT_SW;
				case E_BATTLE_ATTR.MIDDLE: return E_STATE.ALGO_RESULT_SL;
				case E_BATTLE_ATTR.SHORT: return E_STATE.ALGO_RESULT_SD;
			}
			break;
		}

		return E_STATE.ALGO_RESULT_LW;
	}

	/// <summary>
	/// 結果演出時間を取得.
	/// </summary>
	/// <returns>演出時間.</returns>
	/// <param name="eState">状態.</param>
	protected float GetResultTime( E_STATE eState )
	{
		// Planned seconds for each result timeline, returned by BeginAlgoResult. The MW, MD, ML,
		// SW, SD and SL coroutines compare their own two waits with these values and log an error
		// when the sum differs, so a changed timeline needs its entry here changed too. States not
		// listed get 4.0.
		switch( eState )
		{
		    case E_STATE.ALGO_RESULT_LW: return 4.0f;
		    case E_STATE.ALGO_RESULT_LD: return 2.4f;
		    case E_STATE.ALGO_RESULT_LL: return 5.5f;
		    case E_STATE.ALGO_RESULT_MW: return 3.2f;
		    case E_STATE.ALGO_RESULT_MD: return 2.8f;
		    case E_STATE.ALGO_RESULT_ML: return timeAlgoResultML_00;
		    case E_STATE.ALGO_RESULT_SW: return 3.4f;
		    case E_STATE.ALGO_RESULT_SD: return 4.0f;
		    case E_STATE.ALGO_RESULT_SL: return 3.0f;
		}

		return 4.0f;
	}

	/// <summary>
	/// バレットを削除.
	/// </summary>
	protected void DestroyBullet()
	{
		// バレットを削除
		foreach( BtlBullet rBullet in m_arBullet )
		{
			// DestroyImmediate removes the objects within this call. Clearing the list matters
			// because the LL and ML timelines use m_arBullet.Count in GetFireEmittingTime, which
			// must count only the bullets they emitted.
			if (rBullet.gameObject != null)
			{
				DestroyImmediate( rBullet.gameObject );
			}
		}
		m_arBullet.Clear();
	}

	/// <summary>
	/// バレットを非アクティブに.
	/// </summary>
	protected void DeactiveBullet( int indexStart, int indexEnd )
	{
		// バレットを削除
		for( int i = indexStart; i <= indexEnd; ++i )
		{
			// indexStart and indexEnd are both inclusive and must lie inside m_arBullet.
			BtlBullet rBullet = m_arBullet[i];
			rBullet.gameObject.SetActive(false);
			if (rBullet.gameObject != null)
			{
				DestroyImmediate( rBullet.gameObject );
			}
		}
	}

	/// <summary>
	/// 敵味方含め、中心を取得.
	/// </summary>
	/// <returns>中心.</returns>
	protected Vector3 GetCenter()
	{
		// Midpoint of the two group centres; for example an ally centre of (200,0,150) and an
		// enemy centre of (-200,0,-150) give the origin. An empty list contributes the zero
		// vector, which pulls the midpoint toward the origin.
		Vector3 vCenterAlly = GetCenterAlly();
		Vector3 vCenterEnemy = GetCenterEnemy();
		return( vCenterAlly + vCenterEnemy ) / 2.0f;
	}

	/// <summary>
	/// 自軍の中心位置を取得.
	/// </summary>
	/// <returns>中心.</returns>
	protected Vector3 GetCenterAlly()
	{
		// Averages the x and z of the visible ally ships that MgrGVShip can find. Each ship's 2D
		// position y becomes world z, and the result's y stays 0. For example, ships at (100,0)
		// and (300,50) give (200,0,25). An empty list returns the zero vector at once.
		int nNum = m_arAlly.Count;
		Vector3 vCenter = Vector3.zero;
		if( nNum == 0 )
		{
			return vCenter;
		}

		// The count restarts at zero so hidden or missing ships do not weigh down the average.
		nNum = 0;
		foreach( S_BTL_SHIP rData in m_arAlly )
		{
			if( !rData.IsVisible() )
			{
				continue;
			}

			ShipBattle rShipBattle = MgrGVShip.Find( rData.MANAGE_ID ) as ShipBattle;
			if( rShipBattle == null )
			{
				continue;
			}

			vCenter.x += rShipBattle.GetPos().x;
			vCenter.z += rShipBattle.GetPos().y;// z軸

			nNum++;
		}

		return vCenter / nNum;
	}

	/// <summary>
	/// 敵の中心位置を取得.
	/// </summary>
	/// <returns>中心.</returns>
	protected Vector3 GetCenterEnemy()
	{
		// Same averaging as GetCenterAlly, over the enemy list.
		int nNum = m_arEnemy.Count;
		Vector3 vCenter = Vector3.zero;
		if( nNum == 0 )
		{
			return vCenter;
		}

		nNum = 0;
		foreach( S_BTL_SHIP rData in m_arEnemy )
		{
			if( !rData.IsVisible() )
			{
				continue;
			}

			ShipBattle rShipBattle = MgrGVShip.Find( rData.MANAGE_ID ) as ShipBattle;
			if( rShipBattle == null )
			{
				continue;
			}

			vCenter.x += rShipBattle.GetPos().x;
			vCenter.z += rShipBattle.GetPos().y;// z軸

			nNum++;
		}

		return vCenter /  nNum;
	}

	/// <summary>
	/// 一騎打ち中心位置を取得.
	/// </summary>
	/// <returns>中心位置.</returns>
	protected Vector3 GetCenterDuel()
	{
		// Midpoint of the two duelling ships in x and z, with y 0. If either record is null or its
		// ship cannot be found it returns the zero vector, so cameras aimed at it look at the
		// origin.
		Vector3 vCenter = Vector3.zero;

		if( m_rAlly == null || m_rEnemy == null )
		{
			return vCenter;
		}

		ShipBattle rShipBattleAlly = MgrGVShip.Find( m_rAlly.MANAGE_ID ) as ShipBattle;
		ShipBattle rShipBattleEnemy = MgrGVShip.Find( m_rEnemy.MANAGE_ID ) as ShipBattle;

		if( rShipBattleAlly == null || rShipBattleEnemy == null )
		{
			return vCenter;
		}

		vCenter.x += rShipBattleAlly.GetPos().x;
		vCenter.z += rShipBattleAlly.GetPos().y;// z軸

		vCenter.x += rShipBattleEnemy.GetPos().x;
		vCenter.z += rShipBattleEnemy.GetPos().y;// z軸

		return vCenter / 2.0f;
	}

	/// <summary>
	/// チャージ時の位置.
	/// </summary>
	/// <returns>The charge position.</returns>
	/// <param name="nIndex">位置番号.</param>
	protected Vector2 GetChargePos( int nIndex )
	{
		// Formation slots for up to five ships around a leader at the origin, alternating positive
		// and negative x at increasing z. Index 5 or higher returns the origin again, sharing slot
		// 0.
		switch( nIndex )
		{
		    case 0: return Vector2.zero;
		    case 1: return new Vector2( 100.0f, 40.0f );
		    case 2: return new Vector2( -100.0f, 35.0f );
		    case 3: return new Vector2( 50.0f, 70.0f );
		    case 4: return new Vector2( -50.0f, 85.0f );
		}

		return Vector2.zero;
	}

	/*
	 *  カメラ操作.
	 */
	/// <summary>
	/// 戦闘開始時のカメラ ... 敵味方組の中心を映す.
	/// </summary>
	protected void SetCamBattleStart()
	{
		// 参照位置を設定
		Vector3 vCenter = GetCenter();

		// The camera sits 200, 300 and 400 units from the combined centre along x, y and z and
		// looks back at that centre.
		Vector3 vPos = Vector3.zero;
		vPos.x = vCenter.x + 200.0f;
		vPos.y = vCenter.y + 300.0f;
		vPos.z = vCenter.z + 400.0f;
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vCenter );
	}

	/// <summary>
	/// 砲撃フェイズに入った時のカメラ ... 味方から少し引いたとこでカメラを据えて、味方に合わせる.
	/// </summary>
	protected void SetCamCannonAlly()
	{
		// Unlike SetCamBattleStart, this position is not added to the centre; only the look-at
		// point follows the ally group.
		Vector3 vPos = Vector3.zero;
		vPos.x = 80;
		vPos.y = 30;
		vPos.z = 250;

		// 参照位置を設定
		Vector3 vRef = GetCenterAlly();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}

	/// <summary>
	/// 敵の砲撃フェイズに入った時のカメラ ... 敵から少し引いたとこでカメラを据えて、敵に合わせる.
	/// </summary>
	protected void SetCamCannonEnemy()
	{
		// Fixed position as in SetCamCannonAlly, with the look-at point on the enemy group
		// instead.
		Vector3 vPos = Vector3.zero;
		vPos.x = -150;
		vPos.y = 30;
		vPos.z = 100;

		// 参照位置を設定
		Vector3 vRef = GetCenterEnemy();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}

	/// <summary>
	/// 攻撃フェイズに入った時のカメラ ... 味方から少し引いたとこでカメラを居据えて、味方の中心に合わせる.
	/// </summary>
	protected void SetCamCharge()
	{
		// Fixed position again, a little further out than the cannon view, looking at the ally
		// centre.
		Vector3 vPos = Vector3.zero;
		vPos.x = 100;
		vPos.y = 30;
		vPos.z = 300;

		Vector3 vRef = GetCenterAlly();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}

	/// <summary>
	/// 一騎打ちの船を取得.
	/// </summary>
	protected bool GetDuelShip( ref ShipBattle rAllyShip, ref ShipBattle rEnemyShip )
	{
		// Fills both references from the stored pair. It returns false if either record is null or
		// MgrGVShip has no ShipBattle for it. On failure the references keep whatever they already
		// held, so callers start them at null.
		S_BTL_SHIP rShipAlly = m_rAlly;
		S_BTL_SHIP rShipEnemy = m_rEnemy;

		if( rShipAlly == null || rShipEnemy == null )
		{
			return false;
		}

		rAllyShip = MgrGVShip.Find( rShipAlly.MANAGE_ID ) as ShipBattle;
		rEnemyShip = MgrGVShip.Find( rShipEnemy.MANAGE_ID ) as ShipBattle;

		if( rAllyShip == null || rEnemyShip == null )
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// デバッグ用初期化.
	/// </summary>
	[System.Diagnostics.Conditional( "DEBUG_CAMERA_BATTLE" )]
	private void DebugInit()
	{
	}

	private void SetBirdView()
	{
		// High fixed viewpoint looking at the duel midpoint. SetFrontView and SetDuelView differ
		// only in their fixed position.
		Vector3 vPos = new Vector3( 100, 300, 200 );
		Vector3 vRef = GetCenterDuel();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}
	
	private void SetFrontView()
	{
		Vector3 vPos = new Vector3( 0, 50, 300 );
		Vector3 vRef = GetCenterDuel();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}
	
	private void SetNearView()
	{
		Vector3 vRef = GetCenterDuel();
		// The only duel view placed relative to the duel centre, 25 units above it and 100 along
		// z.
		Vector3 vPos = new Vector3( vRef.x, vRef.y + 25, vRef.z + 100 );
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}
	
	private void SetDuelView()
	{
		Vector3 vRef = GetCenterDuel();
		Vector3 vPos = new Vector3( 200, 25, 100 );
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}

	private void SetCenterAllyView()
	{
		// Uses x +200, while SetCenterEnmeyView uses x -200 with the enemy centre.
		Vector3 vPos = new Vector3( 200, 25, 100 );
		Vector3 vRef = GetCenterAlly();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}

	private void SetCenterEnmeyView()
	{
		Vector3 vPos = new Vector3( -200, 25, 100 );
		Vector3 vRef = GetCenterEnemy();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}
	
	private void SetAllyToEnemyView( ShipBattle rAllyShip, Vector3 offsetAlly, Vector3 offsetEnemy )
	{
		// Looks at the ally centre, raised by rAllyShip's deck height and shifted by offsetAlly,
		// from the enemy centre shifted by offsetEnemy. The LL timeline calls it every frame with
		// fixed offsets to hold this framing while the ally turns.
		Vector3 vRef = GetCenterAlly();
		vRef.y += rAllyShip.GetPos3( ShipBase.E_EFF_POS.DECK ).y;
		vRef += offsetAlly;
		
		Vector3 vPos = GetCenterEnemy();
		vPos += offsetEnemy;

		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}

	/*
	 * コルーチン.
	 */
	/// <summary>
	/// Raises the battle start event.
	/// </summary>
	private IEnumerator CoPrBattleStart()
	{
		// Lays out both battle lines once, then re-aims at the combined centre every frame while
		// the state lasts.
		InitBattleLineAlly();
		InitBattleLineEnemy();

		while( m_eState == E_STATE.BATTLE_START )
		{
			SetCamBattleStart();

			yield return null;
		}
		yield return null;
	}

	/// <summary>
	/// 完全勝利砲撃のコルーチン 
	/// </summary>
	private IEnumerator CoPrCannonAlly()
	{
		// Each ally ship in turn fires its right-side guns at a point 300 toward -x and 30 above
		// itself, with spread 50. Ships are 0.1 s (timeAlgoResultLL_02) apart. After the volley
		// the camera keeps following the ally centre until the state changes.
		SetCamCannonAlly();

		foreach( S_BTL_SHIP rShip in m_arAlly )
		{
			ShipBattle scpShip = MgrGVShip.Find( rShip.MANAGE_ID ) as ShipBattle;
			if( scpShip == null )
			{
				continue;
			}

			// 砲撃を行う
			float[] arDelay = scpShip.EmitFireEffect( rShip.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
			
			Vector3 vTarget = scpShip.GetPos3();
			vTarget.y += 30.0f;
			vTarget.x -= 300f;
			EmitBullet( scpShip, ShipBase.E_SHIP_SIDE.RIGHT, arDelay, vTarget, 50.0f );
			
			SetCamCannonAlly();
			
			yield return new WaitForSeconds( timeAlgoResultLL_02 );
		}
		
		while( m_eState == E_STATE.CANNON_ALLY )
		{
			SetCamCannonAlly();
			yield return null;
		}
		
		yield return null;
	}

	/// <summary>
	/// 完全敗北砲撃のコルーチン 
	/// </summary>
	private IEnumerator CoPrCannonEnemy()
	{
		// Same volley as CoPrCannonAlly but for the enemy: it aims 300 toward +x and waits 0.2 s
		// between ships. This DestroyBullet repeats the clearing Update already did before the
		// start.
		DestroyBullet();

		SetCamCannonEnemy();

		foreach( S_BTL_SHIP rBtlShip in m_arEnemy )
		{
			ShipBattle scpShip = MgrGVShip.Find( rBtlShip.MANAGE_ID ) as ShipBattle;
			if( scpShip == null )
			{
				continue;
			}

			// 砲撃を行う
			float[] arDelay = scpShip.EmitFireEffect( rBtlShip.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );

			Vector3 vTarget = scpShip.GetPos3();
			vTarget.y += 30.0f;
			vTarget.x += 300f;
			EmitBullet( scpShip, ShipBase.E_SHIP_SIDE.RIGHT, arDelay, vTarget, 50.0f );
			SetCamCannonEnemy();

			yield return new WaitForSeconds( 0.2f );
		}

		while( m_eState == E_STATE.CANNON_ENEMY )
		{
			SetCamCannonEnemy();
			yield return null;
		}

		yield return null;
	}

	/// <summary>
	/// 敵戦空中演出まで.
	/// </summary>
	/// <returns>The sky.</returns>
	private IEnumerator CoPrSky()
	{
		// Every ship found on either side gets five large damage effects on one side, with time
		// arguments 0 and 2.0, plus 1 to 3 splashes within 60 units over 0 to 0.5 s. No bullets
		// are fired.
		DestroyBullet();

		foreach( S_BTL_SHIP rShip in m_arAlly )
		{
			ShipBattle scpShip = MgrGVShip.Find( rShip.MANAGE_ID ) as ShipBattle;
			if( scpShip == null )
			{
				continue;
			}

			scpShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.LEFT, 0.0f, 2.0f );
			EmitMissWater( scpShip.GetPos3(), 1, 4, 60.0f, 0.0f, 0.5f );
		}
		
		foreach( S_BTL_SHIP rShip in m_arEnemy )
		{
			ShipBattle scpShip = MgrGVShip.Find( rShip.MANAGE_ID ) as ShipBattle;
			if( scpShip == null )
			{
				continue;
			}
			
			scpShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.RIGHT, 0.0f, 2.0f );
			EmitMissWater( scpShip.GetPos3(), 1, 4, 60.0f, 0.0f, 0.5f );
		}

		while( m_eState == E_STATE.SKY )
		{
			SetCamBattleStart();
			yield return null;
		}

		yield return null;
	}

	/// <summary>
	/// 撤退、編隊再選択演出、攻撃演出での陣形の変更.
	/// </summary>
	private void SetRunAwayOrArmySelScene()
	{
		// Shared layout for the retreat, re-selection and charge scenes. Dead allies are hidden,
		// living ones are put in the GetChargePos slots in list order, and the whole enemy side is
		// hidden.
		DestroyBullet();

		SetCamCharge();

		// 味方陣形配置
		int nIndex = 0;
		foreach( S_BTL_SHIP rBtlShip in m_arAlly )
		{
			if( !rBtlShip.IsAlive() )
			{
				rBtlShip.Visible( false );
				continue;
			}
			
			// 船を表示設定
			rBtlShip.Visible( true );

			ShipBattle rShip = MgrGVShip.Find( rBtlShip.MANAGE_ID ) as ShipBattle;
			if( rShip == null )
			{
				continue;
			}

			// Slot 0 faces forward, 1 and 3 turn right, 2 and 4 turn left, and slots from 5 up
			// keep their heading. nIndex counts only living ships that were found, so a dead ship
			// leaves no gap in the formation.
			switch( nIndex )
			{
			    case 0: rShip.SetDirForward(); break;
			    case 2: case 4:
				rShip.SetDirLeft();
				break;
			    case 1: case 3:
				rShip.SetDirRight();
				break;
			}

			rShip.SetPosForce( GetChargePos( nIndex ) );
			rShip.SetDirForce( new Vector2( 0, 1 ) );

			// Forward speed is the 0.1 of timeAlgoResultLL_02, far below MOVE_SPEED, so the
			// formation barely moves until CoPrCharge sets MOVE_SPEED.
			rShip.SetLocalVelocity( new Vector3( 0.0f, 0.0f, timeAlgoResultLL_02 ) );
			rShip.EmitTroubleEffect( rBtlShip.TROUBLE );

			nIndex++;
		}

		// 敵陣形非表示
		m_arEnemy.VisibleAll( false );
	}

	/// <summary>
	/// 敵が不利だと判断し、撤退演出.
	/// </summary>
	private IEnumerator CoPrDecideRunAway()
	{
		// Builds the formation, then holds the charge camera on the allies until the state
		// changes.
		SetRunAwayOrArmySelScene();

		while( m_eState == E_STATE.DECIDE_RUNAWAY )
		{
			SetCamCharge();
			yield return null;
		}

		yield return null;
	}

	/// <summary>
	/// 敵が不利だと判断し、戦術修正.
	/// </summary>
	private IEnumerator CoPrDecideArmySelect()
	{
		// Coming from DECIDE_RUNAWAY the formation is already in place, so layout and camera are
		// skipped; otherwise they are built here. The coroutine then ends without a per-frame
		// loop. Update keeps its name in m_strCoroutine, so it is not started again while the
		// state stays DECIDE_ARMY_SELECT.
		if( m_eBeforeState != E_STATE.DECIDE_RUNAWAY )
		{
			SetRunAwayOrArmySelScene();
		}
		if( m_eBeforeState != E_STATE.DECIDE_RUNAWAY )
		{
			SetCamCharge();
			yield return null;
		}

		yield return null;
	}

	/// <summary>
	/// 攻撃開始.
	/// </summary>
	private IEnumerator CoPrCharge()
	{
		// The formation is rebuilt first only when coming from SKY; from other states the ships
		// keep their current places and just speed up.
		if( m_eBeforeState == E_STATE.SKY )
		{
			SetRunAwayOrArmySelScene();
		}

		SetCamCharge();

		// 味方陣形配置
		int nIndex = 0;
		foreach( S_BTL_SHIP rBtlShip in m_arAlly )
		{
			if( !rBtlShip.IsAlive() )
			{
				rBtlShip.Visible( false );
				continue;
			}
			
			ShipBattle rShip = MgrGVShip.Find( rBtlShip.MANAGE_ID ) as ShipBattle;
			if( rShip == null )
			{
				continue;
			}
			
			// Living allies restart their trail and go to full MOVE_SPEED; dead ones are hidden
			// and the enemies stay hidden.
			rShip.StartTrail();
			rShip.SimulateTrail();
			rShip.SetLocalVelocity( new Vector3( 0.0f, 0.0f, MOVE_SPEED ) );
			rShip.EmitTroubleEffect( rBtlShip.TROUBLE );
			
			nIndex++;
		}
		
		// 敵陣形非表示
		m_arEnemy.VisibleAll( false );

		while( m_eState == E_STATE.CHARGE )
		{
			SetCamCharge();
			yield return null;
		}
		
		yield return null;
	}

	/// <summary>
	/// 交戦判定1のコルーチン 
	/// </summary>
	private IEnumerator CoPrAlgoJudge1()
	{
		DestroyBullet();

		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		GetDuelShip( ref rAllyShip, ref rEnemyShip );

		if( rAllyShip == null || rEnemyShip == null )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}

		// Both duellists face forward, the ally at (50,0) and the enemy at (-50,100).
		SetShipPos( rAllyShip, new Vector2( 50.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );

		SetShipPos( rEnemyShip, new Vector2( -50.0f, 100.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );

		while( m_eState == E_STATE.ALGO_JUDGE1 )
		{
			// The camera rides 50 along x and 10 along z from the ally at height 25 and looks at
			// the duel midpoint. It is recomputed each frame so it follows the moving ships.
			Vector3 vPos = Vector3.zero;
			vPos.x = rAllyShip.GetPos().x + 50;
			vPos.z = rAllyShip.GetPos().y + 10;// z軸
			vPos.y = 25;
			Vector3 vRef = GetCenterDuel();
			MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );

			yield return null;
		}
		yield return null;
	}

	/// <summary>
	/// 交戦開始1のコルーチン 
	/// </summary>
	private IEnumerator CoPrAlgoStart1()
	{
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}

		// The heading shows each chosen attribute: for the ally LONG turns right, MIDDLE goes
		// forward and SHORT turns left, and the enemy uses the mirrored turns. An attribute that
		// matches no case leaves that ship unplaced.
		switch( m_eAlgoAlly )
		{
		    case E_BATTLE_ATTR.LONG:
			SetShipPos( rAllyShip, new Vector2( 50.0f, 0.0f ), ShipBattle.E_DIR.RIGHT, 0.0f );
			break;
			
		    case E_BATTLE_ATTR.MIDDLE:
			SetShipPos( rAllyShip, new Vector2( 50.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
			break;
			
		    case E_BATTLE_ATTR.SHORT:
			SetShipPos( rAllyShip, new Vector2( 50.0f, 0.0f ), ShipBattle.E_DIR.LEFT, 0.0f );
			break;
		}

		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );

		switch( m_eAlgoEnemy )
		{
		    case E_BATTLE_ATTR.LONG:
			SetShipPos( rEnemyShip, new Vector2( -50.0f, -25.0f ), ShipBattle.E_DIR.LEFT, 0.0f );
			break;
			
		    case E_BATTLE_ATTR.MIDDLE:
			SetShipPos( rEnemyShip, new Vector2( -50.0f, -25.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
			break;
			
		    case E_BATTLE_ATTR.SHORT:
			SetShipPos( rEnemyShip, new Vector2( -50.0f, -25.0f ), ShipBattle.E_DIR.RIGHT, 0.0f );
			break;
		}

		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );

		while( m_eState == E_STATE.ALGO_START1 )
		{
			Vector3 vPos = Vector3.zero;
			// MOVE_SPEED is used here as a plain number, so the camera sits at (20,25,200).
			vPos.x = MOVE_SPEED;
			vPos.z = 200;
			vPos.y = 25;
			Vector3 vRef = GetCenterDuel();
			MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );

			yield return null;
		}
		yield return null;
	}
	
	/// <summary>
	/// 交戦結果演出.<br />
	/// 長距離・優勢.
	/// </summary>
	private IEnumerator CoPrAlgoResultLW()
	{
		UnityEngine.Debug.LogError("長距離・優勢演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}

		// Two 2 s shots make up the 4.0 listed for LW. First the ally alone at (250,-50) fires
		// left at a fixed point while splashes land near it. Then the ally is hidden and the enemy
		// alone at (-250,-50) is shelled from the fixed point (-100,60,50) onto its deck.
		SetShipPos( rAllyShip, new Vector2( 250.0f, -50.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );
		rEnemyShip.gameObject.SetActive( false );
		
		SetCenterAllyView();
		
		// 担当と当たったときの演出
		Vector3 vMissPos = new Vector3( 215.0f, 1.0f, -40.0f );
		EmitMissWater( vMissPos, 2, 4, 25.0f, 0.6f, 1.2f );
		
		// 交戦開始前の撃ち合い
		float[] arDelay = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelay, new Vector3( -100.0f, 60.0f, rAllyShip.GetPos3().z ), 50.0f );
	
		// Counts down with MgrSystem.DeltaTime rather than WaitForSeconds so the camera can be
		// re-aimed on every frame of the wait.
		float fWait = 2.0f;
		while( fWait > 0.0f )
		{
			fWait -= MgrSystem.DeltaTime();
			MgrGVCamera.Inst.GetCurrentCamera().SetRef( GetCenterAlly() );
			yield return null;
		}
		
		// Effects and bullets from the ally shot are cleared before the enemy shot is set up.
		MgrGVEffect.RemoveAllEffect();
		DestroyBullet();
		
		rAllyShip.gameObject.SetActive(false);
		SetShipPos( rEnemyShip, new Vector2( -250.0f, -50.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );
		
		SetCenterEnmeyView();
		
		// 交戦開始前からの敵撃沈演出
		float[] arDelayEnemy = rEnemyShip.EmitFireEffect( Inst.m_rEnemy.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
		{
			Vector3 vMissPos2 = new Vector3( rEnemyShip.GetPos().x, 1.0f, rEnemyShip.GetPos().y );
			EmitMissWater( vMissPos2, 1, 2, 25.0f, 0.8f, 1.2f );
		}
		// The spread here is MOVE_SPEED, that is 20 units.
		EmitBullet( new Vector3( -100.0f, 60.0f, 50.0f ), arDelayEnemy, rEnemyShip.GetDeckPos3(), MOVE_SPEED );
		rEnemyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.RIGHT, 0.8f, 1.2f );
		
		fWait = 2.0f;
		while( fWait > 0.0f )
		{
			fWait -= MgrSystem.DeltaTime();
			MgrGVCamera.Inst.GetCurrentCamera().SetRef( GetCenterEnemy() );
			yield return null;
		}
		yield return null;
	}
	
	/// <summary>
	/// 交戦結果演出.<br />
	/// 長距離・互角.
	/// </summary>
	private IEnumerator CoPrAlgoResultLD()
	{
		UnityEngine.Debug.LogError("長距離・互角演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}
		
		// 方向配置
		SetShipPos( rAllyShip, new Vector2( 150.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );

		SetShipPos( rEnemyShip, new Vector2( -150.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );

		SetBirdView();

		// 自軍発砲
		float[] arDelayAlly = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelayAlly, rEnemyShip.GetPos3(), 50.0f );

		// 敵発砲
		float[] arDelayEnemy = rEnemyShip.EmitFireEffect( Inst.m_rEnemy.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
		EmitBullet( rEnemyShip, ShipBase.E_SHIP_SIDE.RIGHT, arDelayEnemy, rAllyShip.GetPos3(), 50.0f );

		float fWait = 2.0f;
		while( fWait > 0.0f )
		{
			fWait -= MgrSystem.DeltaTime();
			MgrGVCamera.Inst.GetCurrentCamera().SetRef( GetCenterDuel() );
			yield return null;
		}
		
		EmitMissWater( rAllyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		EmitMissWater( rEnemyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		rAllyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.LEFT, 0f, 0.4f );
		rEnemyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.RIGHT, 0f, 0.4f );

		yield return null;
	}
	
	/// <summary>
	/// 交戦結果演出.<br />
	/// 長距離・不利.
	/// </summary>
	private IEnumerator CoPrAlgoResultLL()
	{
		UnityEngine.Debug.LogError("長距離・不利演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}
		
		// Enemy drift factor: its sideways speed becomes 20 × 1.2 = 24.
		const float sideSpeedRate = 1.2f;

		{
			Vector3 offsetAlly = new Vector3( 40,12, 110 );
			Vector3 offsetEnemy = new Vector3( 0,0, -25 );
			
			SetShipPos( rAllyShip, new Vector2( 100.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
			rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );
			
			SetShipPos( rEnemyShip, new Vector2( -100.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, MOVE_SPEED * sideSpeedRate );
			rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );
			
			SetAllyToEnemyView( rAllyShip, offsetAlly, offsetEnemy );
		
			// まずは1発撤退前に打つ
			float[] arDelayAlly = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );
			float timeHit = 1.0f;
			// Leads the moving enemy by adding (24,0,20) × timeHit, which matches the sideways and
			// forward speeds SetShipPos gave it. With timeHit 1 the aim point is 24 further along
			// x and 20 along z. This single bullet has no delay and no spread, and one damage
			// effect gets timeHit as its time argument.
			Vector3 vTarget = rEnemyShip.GetPos3() + new Vector3( MOVE_SPEED * sideSpeedRate, 0.0f, MOVE_SPEED ) * timeHit;// 戦艦なのでとりあえず X を見る
			EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT,new float[]{ 0.0f }, vTarget, 0.0f );
			rEnemyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 1, ShipBase.E_SHIP_SIDE.NONE, timeHit, 0.5f );
		
			// The remaining delays, all but the first, become misses aimed 160 ahead of the enemy
			// in z. arDelayAlly must hold at least one entry for this array size to be valid.
			float[] arDelayNoHit = new float[arDelayAlly.Length - 1];
			System.Array.Copy( arDelayAlly, 1, arDelayNoHit, 0, arDelayNoHit.Length );

			// 駆逐艦ターゲット
			Vector3 vTargetForward = rEnemyShip.GetPos3() + new Vector3(0,0,160);// 駆逐艦なので離しておく
			EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelayNoHit, vTargetForward, 50.0f );

			float lookingTimeForLastBullet = 2.0f;
			// Waits until the last bullet in the list has been emitted, per GetFireEmittingTime,
			// plus 2 s to watch it fly, and never less than 2 s.
			float lookingTime = ShipBase.GetFireEmittingTime( m_arBullet.Count ) + lookingTimeForLastBullet;

			float fWait = Mathf.Max( 2.0f, lookingTime );
			while( fWait > 0.0f )
			{
				fWait -= MgrSystem.DeltaTime();
				SetAllyToEnemyView( rAllyShip, offsetAlly, offsetEnemy );
				yield return null;
			}
		}
		
		MgrGVEffect.RemoveAllEffect();
		DestroyBullet();


		// 退避するの巻き
		rAllyShip.StopVelocity();
		
		// After the exchange the ally stops. The enemy is moved 90 toward -x from it at the same z
		// and stopped too, ready for the close-combat phase.
		Vector2 locate = new Vector2( rAllyShip.GetPos3().x - 90.0f, rAllyShip.GetPos3().z );
		SetShipPos( rEnemyShip, locate, ShipBattle.E_DIR.FORWARD, MOVE_SPEED * sideSpeedRate );
		rEnemyShip.StopVelocity();
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );


		// 交戦フェイズへ入ったの演出
		Vector3 vOffsetAllyForLL = new Vector3(40,12, 110);
		Vector3 vOffsetEnemyForLL = new Vector3(-80, 0, -150 );
		SetAllyToEnemyView( rAllyShip, vOffsetAllyForLL, vOffsetEnemyForLL );// 旋回するので、カメラの移動を止める

		rAllyShip.EmitCombatEffect();

		rAllyShip.Swing( ShipBase.E_SHIP_SIDE.LEFT );
		
		// The crew-battle effect sits halfway between the two decks and is raised to a height of
		// at least MOVE_SPEED (20).
		Vector3 vEffectPos = rAllyShip.GetPos3( ShipBase.E_EFF_POS.DECK );
		vEffectPos += rEnemyShip.GetPos3( ShipBase.E_EFF_POS.DECK );
		vEffectPos /= 2.0f;
		vEffectPos.y = Mathf.Max( MOVE_SPEED, vEffectPos.y );
		int nCombatEffID = MgrGVEffect.Emit( E_EFFECT.BATTLE_CREW, vEffectPos );
		
		float delayForSituationText = MgrGVBattle2.SITUATION_DISP_TIME;
		
		{
			// Holds for 0.9 s plus MgrGVBattle2.SITUATION_DISP_TIME, then stops the combat effects
			// this timeline started.
			float fWait = timeAlgoResultLL_01 + delayForSituationText;
			while( fWait > 0.0f )
			{
				fWait -= MgrSystem.DeltaTime();
				SetAllyToEnemyView( rAllyShip, vOffsetAllyForLL, vOffsetEnemyForLL );// 終了間際まで旋回中。カメラ固定する。
				yield return null;
			}
		}
		
		rAllyShip.StopComabtEffect();
		MgrGVEffect.RemoveEffectByID( nCombatEffID );
		
		yield return null;
	}
	
	/// <summary>
	/// 交戦結果演出.<br />
	/// 中距離・有利.
	/// </summary>
	private IEnumerator CoPrAlgoResultMW()
	{
		UnityEngine.Debug.LogError("中距離・有利演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}

		// A first wait of 2.0 and a second of 1.2 give the MW entry of 3.2; the check below logs
		// an error if the two drift apart.
		float fWait1 = 2.0f;
		float fWait2 = 1.2f;
		if( fWait1 + fWait2 != GetResultTime( E_STATE.ALGO_RESULT_MW ) )
		{
			UnityEngine.Debug.LogError( "Product Time is Different. " + ( fWait1 + fWait2 ) + "/" + GetResultTime( E_STATE.ALGO_RESULT_MW ) );
		}
		
		// Phase one: the ally alone fires at a fixed point while splashes land near (215,1,-40).
		SetShipPos( rAllyShip, new Vector2( 250.0f, -50.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );
		rEnemyShip.gameObject.SetActive( false );
		
		SetCenterAllyView();
		
		// 担当と当たったときの演出
		Vector3 vMissPos = new Vector3( 215.0f, 1.0f, -40.0f );
		EmitMissWater( vMissPos, 2, 4, 25.0f, 0.6f, 1.2f );
		
		// 交戦開始前の撃ち合い
		float[] arDelay = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelay, new Vector3( -100.0f, 30.0f, 50.0f ), 50.0f );
	
		while( fWait1 > 0.0f )
		{
			fWait1 -= MgrSystem.DeltaTime();
			MgrGVCamera.Inst.GetCurrentCamera().SetRef( GetCenterAlly() );
			yield return null;
		}
		
		DestroyBullet();
		
		// Phase two: both ships return, at (100,0) and (-100,100), and fire at each other. The
		// ally's spread is MOVE_SPEED (20) against the enemy's 50, and only the enemy takes damage
		// at the end.
		SetShipPos( rAllyShip, new Vector2( 100.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		SetShipPos( rEnemyShip, new Vector2( -100.0f, 100.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );
		
		Vector3 vPos = Vector3.zero;
		vPos.x = rAllyShip.GetPos().x + 50;
		vPos.z = rAllyShip.GetPos().y + 10;
		vPos.y = 25;
		Vector3 vRef = GetCenterDuel();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
		
		// 自軍発砲
		float[] arDelayAlly = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelayAlly, rEnemyShip.GetPos3(), MOVE_SPEED );
		
		// 敵発砲
		float[] arDelayEnemy = rEnemyShip.EmitFireEffect( Inst.m_rEnemy.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
		EmitBullet( rEnemyShip, ShipBase.E_SHIP_SIDE.RIGHT, arDelayEnemy, rAllyShip.GetPos3(), 50.0f );
		
		while( fWait2 > 0.0f )
		{
			fWait2 -= MgrSystem.DeltaTime();
			
			vPos = Vector3.zero;
			vPos.x = rAllyShip.GetPos().x + 50;
			vPos.z = rAllyShip.GetPos().y + 10;
			vPos.y = 25;
			vRef = GetCenterDuel();
			MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
			
			yield return null;
		}
		
		EmitMissWater( rAllyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		EmitMissWater( rEnemyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		rEnemyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.RIGHT, 0f, 0.2f );

		yield return null;
	}
	
	/// <summary>
	/// 交戦結果演出.<br />
	/// 中距離・互角.
	/// </summary>
	private IEnumerator CoPrAlgoResultMD()
	{
		UnityEngine.Debug.LogError("中距離・互角演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}
		
		// 2.0 + 0.8 must match the MD entry of 2.8. The opening is the same as MW, but phase two
		// places the ships level at ±100 under the bird view and both sides take damage.
		float fWait1 = 2.0f;
		float fWait2 = 0.8f;
		if( fWait1 + fWait2 != GetResultTime( E_STATE.ALGO_RESULT_MD ) )
		{
			UnityEngine.Debug.LogError( "Product Time is Different. " + ( fWait1 + fWait2 ) + "/" + GetResultTime( E_STATE.ALGO_RESULT_MD ) );
		}

		SetShipPos( rAllyShip, new Vector2( 250.0f, -50.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );
		rEnemyShip.gameObject.SetActive( false );
		
		SetCenterAllyView();

		float[] arDelay = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelay, new Vector3( -100.0f, 30.0f, 50.0f ), 50.0f );
	
		while( fWait1 > 0.0f )
		{
			fWait1 -= MgrSystem.DeltaTime();
			MgrGVCamera.Inst.GetCurrentCamera().SetRef( GetCenterAlly() );
			yield return null;
		}
		
		DestroyBullet();
		
		SetShipPos( rAllyShip, new Vector2( 100.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		SetShipPos( rEnemyShip, new Vector2( -100.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );
		
		SetBirdView();
		
		// 自軍発砲
		float[] arDelayAlly = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelayAlly, rEnemyShip.GetPos3(), MOVE_SPEED );
		
		// 敵発砲
		float[] arDelayEnemy = rEnemyShip.EmitFireEffect( Inst.m_rEnemy.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
		EmitBullet( rEnemyShip, ShipBase.E_SHIP_SIDE.RIGHT, arDelayEnemy, rAllyShip.GetPos3(), MOVE_SPEED );
		
		while( fWait2 > 0.0f )
		{
			fWait2 -= MgrSystem.DeltaTime();
			MgrGVCamera.Inst.GetCurrentCamera().SetRef( GetCenterDuel() );
			yield return null;
		}
		
		EmitMissWater( rAllyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		EmitMissWater( rEnemyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		rAllyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.LEFT, 0f, 0.2f );
		rEnemyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.RIGHT, 0f, 0.2f );

		yield return null;
	}
	
	/// <summary>
	/// 交戦結果演出.<br />
	/// 中距離・不利.
	/// </summary>
	private IEnumerator CoPrAlgoResultML()
	{
		UnityEngine.Debug.LogError("中距離・不利演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}


		float fWait1 = 2.0f;
		float fWait2 = 1.8f;
		if( fWait1 + fWait2 != GetResultTime( E_STATE.ALGO_RESULT_ML ) )
		{
			UnityEngine.Debug.LogError( "Product Time is Different. " + ( fWait1 + fWait2 ) + "/" + GetResultTime( E_STATE.ALGO_RESULT_ML ) );
		}
		
		// Both ships at ±150 face forward under the front view. The real waits below come from the
		// fire timings that the two part methods return.
		SetShipPos( rAllyShip, new Vector2( 150.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );
		SetShipPos( rEnemyShip, new Vector2( -150.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );
		
		SetFrontView();
		
		float lastEmitTime = AlgoResultML_Part1( rAllyShip, rEnemyShip );
		

		// 最後の弾丸を打ち終わる1秒前に次に延びる
		float timeNext = Mathf.Max( 0.5f, lastEmitTime - 1.0f );

		float fWait = timeNext;
		// The do-while renders at least one frame even when the wait is already used up.
		do
		{
			SetFrontView();
			yield return null;
			fWait -= MgrSystem.DeltaTime();
		}while( fWait > 0.0f );


		float lastEmitTime2 = AlgoResultML_Part2( rAllyShip, rEnemyShip );
		
		float lookingTimeForLastBullet = MgrGVBattle2.SITUATION_DISP_TIME;
		float lookingTime = lastEmitTime2 + lookingTimeForLastBullet;

		// Holds for at least 2 s, or for the enemy's last emit time plus the situation-text time
		// if that is longer.
		fWait = Mathf.Max( 2.0f, lookingTime );
		do
		{
			SetFrontView();
			yield return null;
			fWait -= MgrSystem.DeltaTime();
		}while( fWait > 0.0f );

		yield return null;
	}

	/// <summary>
	/// ML演出前半.
	/// 最後の撃ち終わりの時間を返す.
	/// </summary>
	/// <returns>The esult m1.</returns>
	/// <param name="rAllyShip">Ally.</param>
	/// <param name="rEnemyShip">Enemy.</param>
	private float AlgoResultML_Part1( ShipBattle rAllyShip, ShipBattle rEnemyShip )
	{
		// 自軍発砲
		float[] arDelayAlly = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );

		// 交戦最初のショットは当てるためのもの
		float timeHit = timeAlgoResultML_00 - 2.5f; // 直前で決着判定に入るので .. 0.5 ... 判定時間を少し短く
		// timeHit is 4.0 - 2.5 = 1.5 s. The enemy moves forward at MOVE_SPEED, so the aimed shot
		// targets 20 × 1.5 = 30 units ahead of it in z with no spread, and the single damage
		// effect gets 1.5 for both time arguments.
		Vector3 vTargetHit = rEnemyShip.GetPos3() + new Vector3( 0, 0, MOVE_SPEED ) * timeHit;
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, new float[]{ 0.0f }, vTargetHit, 0.0f );
		rEnemyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 1, ShipBase.E_SHIP_SIDE.NONE, timeHit, timeHit );

		// All other delays go to a miss point 100 off in x and z. arDelayAlly must hold at least
		// one entry.
		float[] arDelayNoHit = new float[arDelayAlly.Length - 1];
		System.Array.Copy( arDelayAlly, 1, arDelayNoHit, 0, arDelayNoHit.Length );
		
		// 自軍発砲
		Vector3 vTargetNoHit = rEnemyShip.GetPos3();
		vTargetNoHit += new Vector3( 100, 0, 100 );
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelayNoHit, vTargetNoHit, 50.0f );
		
		// Uses the whole bullet list, which holds only this timeline's bullets because Update
		// cleared it before the coroutine started.
		return ShipBase.GetFireEmittingTime( m_arBullet.Count );
	}

	/// <summary>
	/// ML演出後半.
	/// 最後の撃ち終わりの時間を返す.
	/// </summary>
	/// <returns>The esult m1.</returns>
	/// <param name="rAllyShip">Ally.</param>
	/// <param name="rEnemyShip">Enemy.</param>
	private float AlgoResultML_Part2( ShipBattle rAllyShip, ShipBattle rEnemyShip )
	{
		// 敵発砲
		float[] arDel = rEnemyShip.EmitFireEffect( Inst.m_rEnemy.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
		// Enemy shells aim 40 past the ally in z with spread 50. The ally then gets one damage
		// effect per shot, with time arguments 1.5 and the last emit time plus 0.5.
		EmitBullet( rEnemyShip, ShipBase.E_SHIP_SIDE.RIGHT, arDel, rAllyShip.GetPos3()+ new Vector3( 0, 0, 40 ), 50.0f );

		int cnt = arDel.Length;
		float timeHit = timeAlgoResultML_00 - 2.5f; // 直前で決着判定に入るので .5 ... 判定時間を少し短く
		float max = ShipBase.GetFireEmittingTime( cnt );
		rAllyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, cnt, ShipBase.E_SHIP_SIDE.LEFT, timeHit, max + 0.5f );

		return max;
	}
	
	/// <summary>
	/// 交戦結果演出.<br />
	/// 短距離・有利.
	/// </summary>
	private IEnumerator CoPrAlgoResultSW()
	{
		UnityEngine.Debug.LogError("短距離・有利演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}

		// 2.0 + timeAlgoResultSW_01 (1.4) must equal the SW entry of 3.4.
		float fWait1 = 2.0f;
		float fWait2 = timeAlgoResultSW_01;
		if( fWait1 + fWait2 != GetResultTime( E_STATE.ALGO_RESULT_SW ) )
		{
			UnityEngine.Debug.LogError( "Product Time is Different. " + ( fWait1 + fWait2 ) + "/" + GetResultTime( E_STATE.ALGO_RESULT_SW ) );
		}
		
		SetShipPos( rAllyShip, new Vector2( 25.0f, 0.0f ), ShipBattle.E_DIR.LEFT, 0.0f );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );
		SetShipPos( rEnemyShip, new Vector2( -25.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );

		SetNearView();
		
		// 自軍発砲
		int nFireNumAlly = Inst.m_rAlly.FireNum() * 2;
		float[] arDelayAlly = rAllyShip.EmitFireEffect( nFireNumAlly, ShipBase.E_SHIP_SIDE.LEFT );
		
		// 敵発砲
		int nFireNumEnemy = Inst.m_rEnemy.FireNum() / 2;
		rEnemyShip.EmitFireEffect( nFireNumEnemy, ShipBase.E_SHIP_SIDE.RIGHT );

		for( int i = 0; i < arDelayAlly.Length; i++ )
		{
			float fDelay = arDelayAlly[i];
			rEnemyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 1, ShipBase.E_SHIP_SIDE.RIGHT, fDelay, fDelay );
		}

		while( fWait1 > 0.0f )
		{
			fWait1 -= MgrSystem.DeltaTime();
			SetNearView();
			yield return null;
		}
		
		MgrGVEffect.RemoveAllEffect();
		DestroyBullet();
	
		// Both ships are pulled close at (10,-10) and (-10,0), stopped, and run the combat effect.
		// The camera is not re-aimed during this wait.
		SetShipPos( rAllyShip, new Vector2( 10.0f, -10.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rAllyShip.StopVelocity();
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );

		SetShipPos( rEnemyShip, new Vector2( -10.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.StopVelocity();
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );
		
		SetDuelView();
		
		rAllyShip.EmitCombatEffect();
		rEnemyShip.EmitCombatEffect();

		while( fWait2 > 0.0f )
		{
			fWait2 -= MgrSystem.DeltaTime();
			yield return null;
		}

		rAllyShip.StopComabtEffect();
		rEnemyShip.StopComabtEffect();

		yield return null;
	}

	/// <summary>
	/// 交戦結果演出.<br />
	/// 短距離・互角.
	/// </summary>
	private IEnumerator CoPrAlgoResultSD()
	{
		UnityEngine.Debug.LogError("短距離・互角演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}

		// 2.0 + 2.0 must equal the SD entry of 4.0.
		float fWait1 = 2.0f;
		float fWait2 = 2.0f;
		if( fWait1 + fWait2 != GetResultTime( E_STATE.ALGO_RESULT_SD ) )
		{
			UnityEngine.Debug.LogError( "Product Time is Different. " + ( fWait1 + fWait2 ) + "/" + GetResultTime( E_STATE.ALGO_RESULT_SD ) );
		}
		
		SetShipPos( rAllyShip, new Vector2( 30.0f, 0.0f ), ShipBattle.E_DIR.LEFT, 0.0f );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );
		SetShipPos( rEnemyShip, new Vector2( -30.0f, 25.0f ), ShipBattle.E_DIR.RIGHT, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );
		
		Vector3 vPos = Vector3.zero;
		vPos.x = rAllyShip.GetPos().x + 50;
		vPos.z = rAllyShip.GetPos().y + 10;
		vPos.y = 25;
		Vector3 vRef = GetCenterDuel();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );

		// 自軍発砲
		int nFireNumAlly = Inst.m_rAlly.FireNum(); 
		float[] arDelayAlly = rAllyShip.EmitFireEffect( nFireNumAlly, ShipBase.E_SHIP_SIDE.LEFT );
		
		// 敵発砲
		int nFireNumEnemy = Inst.m_rEnemy.FireNum();
		float[] arDelayEnemy = rEnemyShip.EmitFireEffect( nFireNumEnemy, ShipBase.E_SHIP_SIDE.RIGHT );
		
		for( int i = 0; i < arDelayEnemy.Length; i++ )
		{
			// Each hit lands 0.5 s after the matching shot from the other side, so each side takes
			// as many hits as the other fires. No bullet objects are made.
			float fDelay = arDelayEnemy[i] + 0.5f;
			rAllyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 1, ShipBase.E_SHIP_SIDE.LEFT, fDelay, fDelay );
		}

		for( int i = 0; i < arDelayAlly.Length; i++ )
		{
			float fDelay = arDelayAlly[i] + 0.5f;
			rEnemyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 1, ShipBase.E_SHIP_SIDE.RIGHT, fDelay, fDelay );
		}
		
		EmitMissWater( rAllyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		EmitMissWater( rEnemyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		
		while( fWait1 > 0.0f )
		{
			fWait1 -= MgrSystem.DeltaTime();
			
			vPos = Vector3.zero;
			vPos.x = rAllyShip.GetPos().x + 50;
			vPos.z = rAllyShip.GetPos().y + 10;
			vPos.y = 25;
			vRef = GetCenterDuel();
			MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );

			yield return null;
		}

		// 船を近くに寄せて静止
		SetShipPos( rAllyShip, new Vector2( 10.0f, -10.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rAllyShip.StopVelocity();

		SetShipPos( rEnemyShip, new Vector2( -10.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.StopVelocity();

		SetDuelView();
		
		rAllyShip.EmitCombatEffect();
		rEnemyShip.EmitCombatEffect();

		while( fWait2 > 0.0f )
		{
			fWait2 -= MgrSystem.DeltaTime();
			yield return null;
		}

		rAllyShip.StopComabtEffect();
		rEnemyShip.StopComabtEffect();

		yield return null;
	}
	
	/// <summary>
	/// 交戦結果演出.<br />
	/// 短距離・不利.
	/// </summary>
	private IEnumerator CoPrAlgoResultSL()
	{
		UnityEngine.Debug.LogError("短距離・不利演出");
		ShipBattle rAllyShip = null;
		ShipBattle rEnemyShip = null;
		if( !GetDuelShip( ref rAllyShip, ref rEnemyShip ) )
		{
			ChangeState( E_STATE.NONE );
			yield return null;
		}
		
		// 2.0 + 1.0 must equal the SL entry of 3.0. The opening mirrors LW from the enemy side:
		// the enemy alone at (-250,-50) fires toward (100,30,50) while the ally is inactive.
		// SetShipPos reactivates the ally for the exchange, and only the ally takes damage at the
		// end.
		float fWait1 = 2.0f;
		float fWait2 = 1.0f;
		if( fWait1 + fWait2 != GetResultTime( E_STATE.ALGO_RESULT_SL ) )
		{
			UnityEngine.Debug.LogError( "Product Time is Different. " + ( fWait1 + fWait2 ) + "/" + GetResultTime( E_STATE.ALGO_RESULT_SL ) );
		}
		
		SetShipPos( rEnemyShip, new Vector2( -250.0f, -50.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		rEnemyShip.EmitTroubleEffect( Inst.m_rEnemy.TROUBLE );
		rAllyShip.gameObject.SetActive( false );
		rAllyShip.EmitTroubleEffect( Inst.m_rAlly.TROUBLE );

		SetCenterEnmeyView();

		Vector3 vMissPos = new Vector3( -215.0f, 1.0f, -40.0f );
		EmitMissWater( vMissPos, 2, 4, 25.0f, 0.6f, 1.2f );

		float[] arDelay = rEnemyShip.EmitFireEffect( Inst.m_rEnemy.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
		EmitBullet( rEnemyShip, ShipBase.E_SHIP_SIDE.RIGHT, arDelay, new Vector3( 100.0f, 30.0f, 50.0f ), 50.0f );
	
		while( fWait1 > 0.0f )
		{
			fWait1 -= MgrSystem.DeltaTime();
			MgrGVCamera.Inst.GetCurrentCamera().SetRef( GetCenterEnemy() );
			yield return null;
		}
		
		SetShipPos( rAllyShip, new Vector2( 100.0f, 0.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		SetShipPos( rEnemyShip, new Vector2( -100.0f, 100.0f ), ShipBattle.E_DIR.FORWARD, 0.0f );
		
		Vector3 vPos = Vector3.zero;
		vPos.x = rAllyShip.GetPos().x + 50;
		vPos.z = rAllyShip.GetPos().y + 10;
		vPos.y = 25;
		Vector3 vRef = GetCenterDuel();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
		
		// 自軍発砲
		float[] arDelayAlly = rAllyShip.EmitFireEffect( Inst.m_rAlly.FireNum(), ShipBase.E_SHIP_SIDE.LEFT );
		EmitBullet( rAllyShip, ShipBase.E_SHIP_SIDE.LEFT, arDelayAlly, rEnemyShip.GetPos3(), 50.0f );
		
		// 敵発砲
		float[] arDelayEnemy = rEnemyShip.EmitFireEffect( Inst.m_rEnemy.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
		EmitBullet( rEnemyShip, ShipBase.E_SHIP_SIDE.RIGHT, arDelayEnemy, rAllyShip.GetPos3(), 50.0f );
		
		while( fWait2 > 0.0f )
		{
			fWait2 -= MgrSystem.DeltaTime();
			
			vPos = Vector3.zero;
			vPos.x = rAllyShip.GetPos().x + 50;
			vPos.z = rAllyShip.GetPos().y + 10;
			vPos.y = 25;
			vRef = GetCenterDuel();
			MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
			
			yield return null;
		}
		
		EmitMissWater( rAllyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		EmitMissWater( rEnemyShip.GetPos3(), 1, 2, 25.0f, 0.0f, 0.4f );
		rAllyShip.EmitDamageEffect( E_EFFECT.DAMAGE_L, 5, ShipBase.E_SHIP_SIDE.LEFT, 0f, 0.4f );

		yield return null;
	}

	/// <summary>
	/// 自軍のみの中心位置を取得.
	/// </summary>
	/// <returns>中心.</returns>
	protected Vector3 GetCenterAliveAlly()
	{
		// Same as GetCenterAlly, but it also skips dead ships, so the raid camera follows only the
		// ships that can still fire.
		int nNum = m_arAlly.Count;
		Vector3 vCenter = Vector3.zero;
		if( nNum == 0 )
		{
			return vCenter;
		}

		nNum = 0;
		foreach( S_BTL_SHIP rData in m_arAlly )
		{
			if( !rData.IsVisible() )
			{
				continue;
			}

			// 生きてる船のみで計算
			if( !rData.IsAlive() )
			{
				continue;
			}

			ShipBattle rShipBattle = MgrGVShip.Find( rData.MANAGE_ID ) as ShipBattle;
			if( rShipBattle == null )
			{
				continue;
			}

			vCenter.x += rShipBattle.GetPos().x;
			vCenter.z += rShipBattle.GetPos().y;// z軸

			nNum++;
		}

		return vCenter / nNum;
	}

	/// <summary>
	/// 生きている味方を中心に捉え続けるカメラ.
	/// </summary>
	protected void SetCamCannonAliveAlly()
	{
		// カメラの位置を調整

		Vector3 vPos = Vector3.zero;
		// Same fixed position as SetCamCannonAlly; only the look-at point differs.
		vPos.x = 80;
		vPos.y = 30;
		vPos.z = 250;

		// 参照位置を設定
		Vector3 vRef = GetCenterAliveAlly();
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}

	/// <summary>
	/// レイド戦開始時のカメラ.
	/// </summary>
	protected void SetCamRaidBtlReady()
	{
		Vector3 vPos = Vector3.zero;
		vPos.x = 100.0f;
		vPos.y = 200.0f;
		vPos.z = 800.0f;
		
		Vector3 vRef = new Vector3( 0.0f, 60.0f, 0.0f );// ボス位置付近
		MgrGVCamera.Inst.GetCurrentCamera().SetPosRef( vPos, vRef );
	}

	/// <summary>
	/// レイド戦での船の登録位置を取得.
	/// </summary>
	/// <param name="nIndex">インデックス.</param>
	protected Vector2 GetRaidBtlPos( int nIndex )
	{
		// Slots keyed by a ship's ORDER from 1 to 5. Any other value returns the origin, which is
		// also where GetRaidBossPos places the boss.
		switch( nIndex )
		{
		    case 1: return new Vector2( 165.0f, 440.0f );
		    case 2: return new Vector2( 425.0f, 80.0f );
		    case 3: return new Vector2( -290.0f, 270.0f );
		    case 4: return new Vector2( -480.0f, -300.0f );
		    case 5: return new Vector2( 460.0f, -600.0f );
		}

		return Vector2.zero;
	}
	
	/// <summary>
	/// レイドボスの位置.
	/// </summary>
	/// <returns>The raid boss position.</returns>
	protected Vector2 GetRaidBossPos()
	{
		return Vector2.zero;
	}

	/// <summary>
	/// 自軍の演出前の初期位置.
	/// </summary>
	private void InitBattleLineAlly()
	{
		// Builds the ally column. Each ship takes 0.55 of its SIZE.z before and after its centre,
		// so neighbours sit 1.1 lengths apart; with ships 100 long the first centre is at z 155
		// and the second at 265. x steps 20 (MOVE_SPEED) per list index, and skipped entries still
		// advance it.
		float fZ = 100.0f;
		for( int i = 0; i < m_arAlly.Count; i++ )
		{
			ShipBattle rShip = MgrGVShip.Find( m_arAlly[i].MANAGE_ID ) as ShipBattle;
			if( rShip == null )
			{
				continue;
			}
			float shipLength = rShip.SIZE.z * 0.55f;
			
			fZ += shipLength;
			SetShipPos( rShip, new Vector2( 200.0f - i * MOVE_SPEED, fZ ), ShipBattle.E_DIR.FORWARD, 0.0f );
			UnityEngine.Debug.Log( fZ );
			// Overrides the (0,20) direction force that SetShipPos just set with (0,-1).
			rShip.SetDirForce( new Vector2( 0, -1 ) );
			fZ += shipLength;
		}
	}
	
	/// <summary>
	/// 敵演出前の初期位置.
	/// </summary>
	private void InitBattleLineEnemy()
	{
		// The enemy column grows from z -100 toward negative z with the same spacing. x is -200
		// plus a random value from -20 to 20, with MOVE_SPEED as the upper bound.
		float fZ = -100.0f;
		foreach( S_BTL_SHIP rBtlShip in m_arEnemy )
		{
			ShipBattle rShip = MgrGVShip.Find( rBtlShip.MANAGE_ID ) as ShipBattle;
			if( rShip == null )
			{
				continue;
			}
			
			float shipLength = rShip.SIZE.z * 0.55f;
			
			fZ -= shipLength;
			SetShipPos( rShip, new Vector2( -200.0f + Random.Range( -20.0f, MOVE_SPEED ), fZ ), ShipBattle.E_DIR.FORWARD, 0.0f );// 方向は左向きが正しい気がするが、合わせてるので統一性を保つ
			
			fZ -= shipLength;
		}
	}

	/// <summary>
	/// レイド戦砲撃開始時方陣系.
	/// 中世の陣形のようなつもりで名前をつけています.
	/// </summary>
	protected void SetRaidBasePosCannon()
	{
		// Reuses the ordinary battle lines, then deactivates every enemy object that was found
		// directly rather than through Visible.
		InitBattleLineAlly();
		InitBattleLineEnemy();
		
		// 敵を非表示
		foreach( S_BTL_SHIP rData in m_arEnemy )
		{
			ShipBattle rShip = MgrGVShip.Find( rData.MANAGE_ID ) as ShipBattle;
			if( rShip == null )
			{
				continue;
			}
			rShip.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// レイド戦準備のコルーチン.
	/// </summary>
	private IEnumerator CoPrRaidBtlReady()
	{
		// Living allies appear at their ORDER slot from GetRaidBtlPos, face the origin, stand
		// still and have their trails cleared; dead ones are hidden.
		DestroyBullet();

		SetCamRaidBtlReady();

		// 味方陣形配置
		foreach( S_BTL_SHIP rBtlShip in m_arAlly )
		{
			if( !rBtlShip.IsAlive() )
			{
				rBtlShip.Visible( false );
				continue;
			}

			// 船を表示設定
			rBtlShip.Visible( true );

			ShipBattle rShip = MgrGVShip.Find( rBtlShip.MANAGE_ID ) as ShipBattle;
			if( rShip == null )
			{
				continue;
			}

			Vector2 rPos = GetRaidBtlPos(rBtlShip.ORDER);
			rShip.SetPosForce( rPos );
			
			// The direction is the origin minus the slot, so ORDER 2 at (425,80) faces (-425,-80),
			// toward the boss position.
			Vector2 vDir = Vector2.zero - GetRaidBtlPos( rBtlShip.ORDER );
			rShip.SetDirForce( vDir );
			rShip.SetLocalVelocity( new Vector3( 0.0f, 0.0f, 0.0f ) );
			rShip.EmitTroubleEffect( rBtlShip.TROUBLE );

			// トレイルの削除
			rShip.ClearTrail();
			rShip.StopTrail();
		}
		
		
		foreach( S_BTL_SHIP rBtlShip in m_arEnemy )
		{
			if( !rBtlShip.IsAlive() )
			{
				rBtlShip.Visible( false );
				continue;
			}


			// 大きくする
			ShipBattle scpShip = MgrGVShip.Find( rBtlShip.MANAGE_ID ) as ShipBattle;
			// Living enemies are scaled by 3.0, placed at the boss position, turned -110 and held
			// still.
			if( scpShip != null )
			{
				scpShip.SetShipScale( 3.0f );
			}
			
			// 船を表示設定
			rBtlShip.Visible( true );

			ShipBattle rShip = MgrGVShip.Find( rBtlShip.MANAGE_ID ) as ShipBattle;
			if( rShip == null )
			{
				continue;
			}

			rShip.SetShipRot( -110.0f );
			rShip.SetPosForce( GetRaidBossPos() );
			rShip.SetLocalVelocity( new Vector3( 0.0f, 0.0f, 0.0f ) );
			rShip.EmitTroubleEffect( rBtlShip.TROUBLE );

			// トレイルの削除
			rShip.ClearTrail();
			rShip.StopTrail();
		}

		while( m_eState == E_STATE.RAID_BTL_READY )
		{
			SetCamRaidBtlReady();
			yield return null;
		}

		yield return null;
	}

	/// <summary>
	/// 完全勝利砲撃のコルーチン.
	/// </summary>
	private IEnumerator CoPrRaidBtlCannonAlly()
	{
		// Lays out both lines with the enemies inactive. Every living ally then fires as in
		// CoPrCannonAlly, 0.1 s apart, while the camera follows only living allies. After the
		// volley the enemy ships are rescaled to 1.8 while still inactive.
		SetRaidBasePosCannon();

		SetCamCannonAliveAlly();

		foreach( S_BTL_SHIP rShip in m_arAlly )
		{
			ShipBattle scpShip = MgrGVShip.Find( rShip.MANAGE_ID ) as ShipBattle;
			if( scpShip == null )
			{
				continue;
			}

			if( !rShip.IsAlive() )
			{
				continue;
			}

			// 砲撃を行う
			float[] arDelay = scpShip.EmitFireEffect( rShip.FireNum(), ShipBase.E_SHIP_SIDE.RIGHT );
			
			Vector3 vTarget = scpShip.GetPos3();
			vTarget.y += 30.0f;
			vTarget.x -= 300f;
			EmitBullet( scpShip, ShipBase.E_SHIP_SIDE.RIGHT, arDelay, vTarget, 50.0f );
			
			SetCamCannonAliveAlly();
			
			yield return new WaitForSeconds( timeAlgoResultLL_02 );
		}


		foreach( S_BTL_SHIP rBtlShip in m_arEnemy )
		{
			// 大きくする
			ShipBattle scpShip = MgrGVShip.Find( rBtlShip.MANAGE_ID ) as ShipBattle;
			if( scpShip != null )
			{
				scpShip.SetShipScale( 1.8f );
			}
		}
		
		while( m_eState == E_STATE.RAID_BTL_CANNON_ALLY )
		{
			SetCamCannonAliveAlly();
			yield return null;
		}
		
		yield return null;
	}
}
