/*
 * Plays back the unread voyage-log entries as a sequence of timed sea scenes, and switches to the
 * voyage result scene when the sequence runs out or a battle choice is accepted. Ready queues the
 * unread entries up to and including the first major event. Update waits until m_fPastTime passes
 * m_fEndTime, then either leaves for the result scene or judges the finished event and calls
 * BeginEvent. BeginEvent rebuilds the chart, sky, ships, sea, terrain, windows and camera for the
 * dequeued event and resets the timer. m_nLogIndex ties m_Current to its entry in
 * MgrGVPlayer.LOG.INFO_LOG, and the nested OceanWave saves and restores the ocean shader's wave
 * speed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using Debug = UnityEngine.Debug;

/// <summary>
/// イベント海域描写用マネージャー
/// </summary>
public class MgrGVEventField : MonoBehaviour
{
	/// <summary>
	/// Used both as the chart's show size and as the input from which GVChildChart computes the
	/// chart window's width and height in MakeChart.
	/// </summary>
	private const int CHART_WIDTH = 210;
	private const int CHART_HEIGHT = 120;

	/// <summary>
	/// RESULT_INTERVAL is the delay between answering a choice and closing the choice window;
	/// RESULT_DISPLAY is how long the result is shown after that.
	/// </summary>
	private const float RESULT_INTERVAL = 1f;
	private const float RESULT_DISPLAY = 3f;
	public const int SHIP_MAX = 5;	//船最大数

	public const float SPAN_EVENT = 6f;
	/// <summary>
	/// SPAN_EVENT_SELECT works out to 6 + 4.1 = 10.1 seconds, and SPAN_EVENT_SELECT_TOTAL to 10.1 +
	/// 1 + 3 = 14.1 seconds.
	/// </summary>
	public const float SPAN_EVENT_SELECT = SPAN_EVENT + 4.1f;
	public const float SPAN_EVENT_SELECT_TOTAL = SPAN_EVENT_SELECT + RESULT_INTERVAL + RESULT_DISPLAY;
	/// <summary>
	/// ForceEnd writes this to m_fPastTime; 99 is above all three spans, so IsEnableEvent becomes
	/// true on the next active Update unless the camera has supplied a longer end time.
	/// </summary>
	public const float SPAN_FORCE_END = 99f;

	/// <summary>
	/// Each instance takes these IDs from MgrWnd when it is built, and every window below is found,
	/// destroyed and recreated through the same ID.
	/// </summary>
	private int ID_LBL_MODE = MgrWnd.GetNewWindowID();
	private int ID_LBL_TYPE = MgrWnd.GetNewWindowID();
	private int ID_LBL_CAMERA = MgrWnd.GetNewWindowID();
	private int ID_WND_HEADER = MgrWnd.GetNewWindowID();
	private int ID_WND_COMMENT = MgrWnd.GetNewWindowID();
	private int ID_WND_VOYAGE_SELECT = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Index into MgrGVPlayer.LOG.INFO_LOG of the entry behind m_Current; JudgeEvent, SelectLog and
	/// DestroySelectWnd all read or write the log through it.
	/// </summary>
	private int m_nLogIndex;	//表示するログの位置
	private S_INFO_EVENT_FIELD m_Current;
	/// <summary>
	/// Created in InitInternal and not here, so it exists only after the Inst getter has run.
	/// </summary>
	private Queue<S_INFO_EVENT_FIELD> m_qEvent;
	/// <summary>
	/// Seconds since the current event began; compared with m_fEndTime and with
	/// m_fSelectDestroyTime.
	/// </summary>
	private float m_fPastTime;
	/// <summary>
	/// Zero means no choice window is waiting to close; SelectLog sets a future time on the
	/// m_fPastTime clock.
	/// </summary>
	private float m_fSelectDestroyTime = 0f;
	private bool m_bActive;
	/// <summary>
	/// Last answer from the choice window; JudgeEvent clears it after each finished event so an
	/// answer never carries over.
	/// </summary>
	private bool m_bSelect;
	private List<int> m_arShipID		= new List<int>() ;
	private List<int> m_arShipEnemyID	= new List<int>() ;
	/// <summary>
	/// How long the current event plays before the next one starts; BeginVoyageSelect,
	/// BeginProductCam and SelectLog each overwrite it.
	/// </summary>
	private float m_fEndTime = SPAN_EVENT;	//表示時間
	private LightController m_sunLight;
	private OceanWave m_oceanWave = new OceanWave();

	private int m_nEffectWindowID = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Per-slot enemy offsets, filled by InitEnemyShipFormationData: flagship at (300, 900), then
	/// pairs at x ±70 (y 850) and x ±140 (y 820) around it; InitShips reads one entry per enemy
	/// ship.
	/// </summary>
	private Vector2[] m_arEnemyPos = new Vector2[SHIP_MAX];

	/// <summary>コンストラクタ</summary>
	public MgrGVEventField()
	{
		// Runs when the component object is constructed, so the enemy formation table is filled
		// before any event places ships.
		InitEnemyShipFormationData();
	}

	// Singleton
	static MgrGVEventField instance = null;
	/// <summary>
	/// Resolution order is an existing component in the scene, then an instance of the
	/// MgrApp/MgrGVEventField resource, then a bare new GameObject.
	/// </summary>
	public static MgrGVEventField Inst
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType( typeof(MgrGVEventField) ) as MgrGVEventField;

				// 何も見つからなかったので生成する
				if (instance == null)
				{
					GameObject original = Instantiate( Resources.Load( "MgrApp/MgrGVEventField" ) ) as GameObject;
					if ( original != null ) {
						instance = original.GetComponent<MgrGVEventField>();
					}
					// Covers a missing resource or a prefab without this component; either way a
					// plain object carrying the component is made.
					if (instance == null) {
						GameObject gameObject	= new GameObject("MgrGVEventField");
						instance				= gameObject.AddComponent<MgrGVEventField>();
					}

					// 配下に保存
					GameObject managers = GameObject.Find("Managers");
					if (managers == null) {
						managers	= new GameObject("Managers") ;
						// DontDestroyOnLoad on the root Managers object keeps it and its children,
						// this manager included, alive across scene loads.
						DontDestroyOnLoad(managers);
					}
					instance.transform.parent = managers.transform ;
				}
				// Runs whenever the cached instance is first resolved, including when one was
				// found in the scene; this is what creates m_qEvent and m_sunLight.
				instance.InitInternal();
			}
			return instance;
		}
	}

	//-----------------------------------------------------------
	//! @brief 表示時間
	// SPAN_EVENT / SPAN_EVENT_SELECT / SPAN_EVENT_SELECT_TOTAL
	//-----------------------------------------------------------
	public float END_TIME {
		get {
			return m_fEndTime;
		}
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public void Start()
	{
		m_oceanWave.FindObject();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		// Ready turns this on and CallVoyageResultScene turns it off, so after leaving for the
		// result scene nothing here runs until Ready is called again.
		if ( !m_bActive )
		{
			return;
		}

		if ( IsEnableEvent() )
		{
			// An empty queue once the current event's time is up means the batch is done, so
			// control leaves for the result scene.
			if ( !IsLeftEvent() )
			{
				CallVoyageResultScene();
			}
			else
			{
				// JudgeEvent returns true only when it has already switched to the result scene,
				// in which case no new event may start.
				bool isJudgeSucceeded = JudgeEvent();
				// 例外抜けでなければ新規イベント開始
				if( isJudgeSucceeded == false )
				{
					BeginEvent();
				}
			}
		}

		// The > 1f test treats the zero default as nothing pending; e.g. a choice answered at 7.0
		// s gives 8.0, the window closes on the first frame past 8.0 and the field returns to
		// zero.
		if( m_fSelectDestroyTime > 1f && m_fPastTime > m_fSelectDestroyTime)
		{
			DestroySelectWnd();
			m_fSelectDestroyTime = 0f;
		}

		// タイマーインクリメント
		m_fPastTime += MgrSystem.DeltaTime();
	}

	private void CallVoyageResultScene()
	{
		// Clearing the flag stops Update from starting more events while the scene change is
		// pending.
		m_bActive = false;

		MgrGVSE.Stop();

		MgrWnd.FindDestroy( m_nEffectWindowID );
		MgrWnd.FindDestroy( ID_WND_VOYAGE_SELECT );

		MgrScene.SetNext( (int)E_SYS_SCENE.VOYAGE_RESULT );
	}

	/// <summary>
	/// シーンロード後の処理
	/// </summary>
	void OnLevelWasLoaded()
	{
		// Unity calls this after a new scene is loaded; the queue, ships, terrain and sea-camera
		// state from the old scene are dropped.
		Clear();
	}

	/// <summary>
	/// 稼働
	/// </summary>
	public void Ready()
	{
		// Ready must be called after Inst so that m_qEvent exists; Clear also resets the timer, so
		// the first event begins on the next Update.
		m_bActive = true;
		m_nLogIndex = 0;

		// データをクリア
		Clear();

		// bMain is set only after the major entry has been queued, so the loop breaks on the next
		// pass and the batch ends with that event included; e.g. entries [storm, seagull,
		// ARRIVAL_PORT, storm] queue the first three.
		bool bMain = false;

		S_INFO_LOG lastLog = null;
		foreach ( S_INFO_LOG log in MgrGVPlayer.LOG.INFO_LOG )
		{
			// もうイベントが発生しうる条件のものがなかったら終了
			if ( bMain )
			{
				break;
			}

			// もう既に呼んで消化しているのは除外
			if ( log.STATE == E_LOGBOOK_STATE.READ )
			{
				// READ entries are skipped but counted, so when they lead the log m_nLogIndex ends
				// on the first queued entry.
				m_nLogIndex++;
				continue;
			}

			// ため込む
			S_INFO_EVENT_FIELD rEvent = new S_INFO_EVENT_FIELD();
			rEvent.SetLogEvent( log );
			m_qEvent.Enqueue( rEvent );

			if (lastLog == null)
			{
				lastLog = log;
			}

			// 主要イベントならここで区切る
			switch (log.TYPE)
			{
			// Only these kinds end a batch; any other kind, such as storms or seagulls, just piles
			// up ahead of the next major one.
			case E_LOGBOOK_KIND.ARRIVAL_PORT:
			case E_LOGBOOK_KIND.ARRIVAL_RUIN:
			case E_LOGBOOK_KIND.ARRIVAL_OCEAN:
			case E_LOGBOOK_KIND.BATTLE_QUEST:
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE:
			case E_LOGBOOK_KIND.BATTLE_CHALLENGE:
			case E_LOGBOOK_KIND.BATTLE_TARGET:
			case E_LOGBOOK_KIND.FIND_PORT:
			case E_LOGBOOK_KIND.FIND_RUIN:
			case E_LOGBOOK_KIND.WRECK:
			case E_LOGBOOK_KIND.REBELLION:
			case E_LOGBOOK_KIND.MYSTERY_FOG:
			case E_LOGBOOK_KIND.BATTLE_EVENT:
			case E_LOGBOOK_KIND.BATTLE_EVENT_BOSS:
			case E_LOGBOOK_KIND.WRECK_LIGHT:
			case E_LOGBOOK_KIND.WRECK_DAMAGE:
			case E_LOGBOOK_KIND.MATCH_EVENT:
			case E_LOGBOOK_KIND.MATCH_EVENT_BOSS:
			case E_LOGBOOK_KIND.ARRIVAL_TREASURE_POINT:
				bMain = true;
				break;
			}
		}
	}

	/// <summary>
	/// クリア
	/// </summary>
	public void Clear()
	{
		// Clear drops the current event, the queue and all ships, removes terrain and puts the sea
		// camera back to NONE.
		m_Current = null;
		m_qEvent.Clear();
		ClearShips();
		MgrGVTerrain.Inst.Destroy();

		CameraSea pCamSea = MgrGVCamera.Inst.GetCurrentCamera() as CameraSea ;
		if( null != pCamSea )
		{
			pCamSea.ChangeState( CameraSea.E_STATE.NONE , 0f ) ;
		}

		// ForceEnd last, so the next active Update starts a fresh event at once instead of waiting
		// out the old timer.
		ForceEnd();
	}

	/// <summary>
	/// 強制終了(表示中の物で終了)
	/// </summary>
	public void ForceEnd() {
		// m_fEndTime is left as it is; only the elapsed time jumps, so the scene on screen stays
		// until the next Update moves on.
		m_fPastTime = SPAN_FORCE_END;
	}

	/// <summary>
	/// プラグインへ波速度値を代入
	/// </summary>
	public void SetOceanWaveSpeed(float _fSpeed) {
		// Stays in effect until BeginControlSea restores the backed-up speed at the start of the
		// next event.
		m_oceanWave.SetWaveSpeed(_fSpeed);
	}

	/// <summary>
	/// ライト強度を設定する
	/// </summary>
	/// <param name="intensity">強度値</param>
	public void SetLightIntensity(float intensity)
	{
		// m_sunLight exists only after InitInternal; BeginControlSea reverts the intensity for
		// each new event.
		m_sunLight.SetIntensity(intensity);
	}

	/// <summary>
	/// 全ての船へ角速度をセット
	/// </summary>
	/// <param name="_fAngularVelocity">角速度</param>
	public void SetShipAngularVelocity(float _fAngularVelocity)
	{
		// Only allied ships in m_arShipID are turned; enemy ships are left as they are.
		for ( int i = 0; i < m_arShipID.Count; ++i )
		{
			ShipMap map = MgrGVShip.Find( m_arShipID[i] ) as ShipMap;
			map.SetAngularVelocity( _fAngularVelocity, 1f );
		}
	}

	/// <summary>
	/// 船の表示
	/// </summary>
	public void DispShip(bool isDisp = true)
	{
		DispShips(m_arShipID, isDisp);
	}

	/// <summary>
	/// 敵船の表示
	/// </summary>
	public void DispEnemyShip(bool isDisp = true)
	{
		DispShips(m_arShipEnemyID, isDisp);
	}

	/// <summary>
	/// 船の波紋表示
	/// </summary>
	public void DispShipsRipple(bool isDisp = true)
	{
		DispShipsRipple(m_arShipID, isDisp);
	}

	/// <summary>
	/// 船の沈没アニメーションと実行
	/// </summary>
	public void SinkShip(float fMaxWaveRate, float fWaveTimeRate, bool isRandom = true)
	{
		// Only allied ships sink; isRandom = false makes the first ship use a fixed rate, see
		// SinkShips.
		SinkShips(m_arShipID, fMaxWaveRate, fWaveTimeRate, isRandom);
	}

	/// <summary>
	/// 船の軌跡を省略して一気に最後まで再生
	/// </summary>
	public void SimulateTrail()
	{
		// Allies and enemies are fast-forwarded alike.
		SimulateTrail(m_arShipID);
		SimulateTrail(m_arShipEnemyID);
	}

	// ストーム系か
	public static bool IsStorm(E_LOGBOOK_KIND logbookKind)
	{
		// True for 14 kinds: storm, cyclone and heavy-storm events with their choice and avoid
		// variants, and the three St. Elmo kinds.
		return ((logbookKind == E_LOGBOOK_KIND.STORM)
			|| (logbookKind == E_LOGBOOK_KIND.STORM_CHOICE)
			|| (logbookKind == E_LOGBOOK_KIND.AVOID_STORM)
			|| (logbookKind == E_LOGBOOK_KIND.CYCLONE)
			|| (logbookKind == E_LOGBOOK_KIND.CYCLONE_CHOICE)
			|| (logbookKind == E_LOGBOOK_KIND.AVOID_CYCLONE)
			|| (logbookKind == E_LOGBOOK_KIND.HEAVY_STORM)
			|| (logbookKind == E_LOGBOOK_KIND.AVOID_HEAVYSTORM)
			|| (logbookKind == E_LOGBOOK_KIND.ST_ELMO_GOOD)
			|| (logbookKind == E_LOGBOOK_KIND.ST_ELMO_BAD)
			|| (logbookKind == E_LOGBOOK_KIND.ST_ELMO_BAD_DMG)
			|| (logbookKind == E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL)
			|| (logbookKind == E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL)
			|| (logbookKind == E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL)
			) ? true : false;
	}

	//---------------------------------------------------------
	//! @brief 初期化
	//---------------------------------------------------------
	protected void InitInternal()
	{
		// Replaces the queue and wraps MgrGVSky.Inst.SUN_LIGHT, so MgrGVSky must be able to supply
		// its sun light by the time Inst is first used.
		m_qEvent = new Queue<S_INFO_EVENT_FIELD>();
		m_sunLight = new LightController(MgrGVSky.Inst.SUN_LIGHT);
	}

	/// <summary>
	/// Settles the event that just ended: for battle kinds an accepted choice leaves for the result
	/// scene without advancing the log, otherwise a declined battle is marked read; in both other
	/// paths m_nLogIndex moves one entry on.
	/// </summary>
	protected bool JudgeEvent()
	{
		// On the first call after Ready m_Current is null, so nothing is judged and the index is
		// not advanced.
		if ( m_Current != null )
		{
			switch ( m_Current.LOG.TYPE )
			{
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:
			case E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE:
			case E_LOGBOOK_KIND.BATTLE_CHALLENGE:
			case E_LOGBOOK_KIND.BATTLE_TARGET:
			case E_LOGBOOK_KIND.BATTLE_EVENT:
			case E_LOGBOOK_KIND.BATTLE_EVENT_BOSS:
			case E_LOGBOOK_KIND.MATCH_EVENT:
			case E_LOGBOOK_KIND.MATCH_EVENT_BOSS:
				if ( m_bSelect )
				{
					// Returning before m_nLogIndex++ keeps the index on the accepted battle's
					// entry.
					CallVoyageResultScene();
					// 抜け
					return true;
				}
				else
				{
					// 読んだ
					MgrGVPlayer.LOG.INFO_LOG[m_nLogIndex].Readed();
				}
				break;
			}

			// ログデータ進める
			m_nLogIndex++;
		}
		// Cleared here so the next event starts with no answer recorded.
		m_bSelect = false;
		return false;
	}

	/// <summary>
	/// The order of the steps below matters: MakeChart builds the chart that BeginMoveIcon looks
	/// up, BeginControlSky runs before the sea and ship steps read MgrGVSky, BeginControlShip fills
	/// the ship ID lists the camera takes, and BeginVoyageSelect sets m_fEndTime before
	/// BeginProductCam tests it.
	/// </summary>
	protected void BeginEvent()
	{
		// 次のイベント
		m_Current = m_qEvent.Dequeue();

		// イベントにあわせて航海とか開始
		if (m_Current.IsNeedSailing())
		{	// 必要な場合のみ
			// Sailing runs only for events that ask for it; others stop it.
			MgrGVSailing.GameStart();
		}
		else
		{
			MgrGVSailing.GameStop();
		}

		// Chart作成
		MakeChart( m_Current );

		// スカイ
		BeginControlSky( m_Current );
		// 船
		BeginControlShip( m_Current );
		// 海
		BeginControlSea( m_Current );
		// 地形
		BeginControlTerrain( m_Current );
		// イベントのエフェクト
		BeginVoyageEventResult( m_Current );
		// イベントの選択肢
		BeginVoyageSelect( m_Current );
		// カメラ
		BeginProductCam( m_Current );
		// ニュース出力
		BeginFlow( m_Current );
		// ヘッダー出力
		BeginSeaHeader( m_Current );
		// アイコンの移動
		BeginMoveIcon( m_Current );
        // 特殊効果の発動
        BeginSpecialFunc( m_Current );

		// 初期表示までの時間管理
		m_fPastTime = 0f;
	}

	/// <summary>
	/// Builds the sea chart window for the event's sea map, or keeps the present one when it
	/// already shows that map.
	/// </summary>
	protected void MakeChart( S_INFO_EVENT_FIELD _event )
	{
		int SeaMapID = _event.LOG.SEAMAP_START_ID;
		// For the last log the end sea map is shown, matching BeginMoveIcon, which pins the icon
		// to the end point then.
		if( _event.LOG.IsLastLog() )
		{
			SeaMapID = _event.LOG.SEAMAP_END_ID;
		}

		// Sea map IDs are converted to an index with Util.IDtoIDX before reading the per-map chart
		// value.
		int color = MgrGVPlayer.CHART.SEA_MAP[ Util.IDtoIDX( SeaMapID ) ];

		GVChildChart chart = MgrWnd.Find(45) as GVChildChart ;
		// Window 45 is the chart window shared with BeginMoveIcon; an unchanged sea map keeps the
		// existing chart and its route.
		if ( chart != null && SeaMapID == chart.GetSeaMapID() ) {
			return ;
		}

		MgrWnd.FindDestroy( 45 ) ;

		int width  = GVChildChart.CalcWidth( SeaMapID , CHART_WIDTH , CHART_HEIGHT ) ;
		int height = GVChildChart.CalcHeight( SeaMapID , CHART_WIDTH , CHART_HEIGHT ) ;
        InfoWnd wnd = new InfoWnd( 45, 0, 0, width , height, null  );

		GVCPChart info = new GVCPChart( 0, GVCPChart.E_MODE.SEA_WORLDMAP, SeaMapID, color );
		info.SetShowSize(CHART_WIDTH, CHART_HEIGHT );
		info.SetBand( 16, 16 );
		wnd.PARAM = info;

		wnd.PARAM_SUBUI = new WndParamSubUIR( 0, 0, width , height , null ) ;

        chart = MgrWnd.CreateSubUI<GVChildChart>( wnd, 2  );
		// The stored route is handed over once and then cleared, so later events on new charts do
		// not redraw it.
		if( null != MgrGVPlayer.CHART.LAST_ROUTE )
		{
			chart.SetRoute( MgrGVPlayer.CHART.LAST_ROUTE );
			MgrGVPlayer.CHART.LAST_ROUTE = null;
		}
	}

	protected void BeginControlShip( S_INFO_EVENT_FIELD _event )
	{
		int nFormation = MgrGVPlayer.FLEET.FORMATION;
		// A formation of 0 is treated as 1 before ships are initialised.
		if( nFormation == 0) {
			nFormation = 1 ;
		}

		// 船の作成
		CreateShips(_event.LOG);

		// Allies are placed first, then enemies with the mirrored layout (last argument true).
		InitShips( _event, nFormation, m_arShipID );
		InitShips( _event, nFormation, m_arShipEnemyID, true );

		// 航海SE
		MgrGVSE.Stop();

		// The SE system is stopped first, then the splash loop is started, plus a rain loop in
		// rain.
		if (!MgrGVSE.IsPlay(E_SE.SEA_SPLASH_LOOP))
		{
			MgrGVSE.PlayLoop(E_SE.SEA_SPLASH_LOOP);
		}

		if( MgrGVSky.WEATHER == E_WEATHER.RAIN )
		{
			MgrGVSE.PlayLoop(E_SE.RAIN_L);
		}

		// Seagull kinds always get the gull loop; otherwise Random.Range(0, 2) gives 0 or 1, so
		// there is a one-in-two chance, and only outside rain, snow, storm and weak storm.
		if ( _event.LOG.TYPE == E_LOGBOOK_KIND.SEAGULL_GIFT
			|| _event.LOG.TYPE == E_LOGBOOK_KIND.SEAGULL_NP
			|| _event.LOG.TYPE == E_LOGBOOK_KIND.SEAGULL_ITEM
			|| _event.LOG.TYPE == E_LOGBOOK_KIND.SEAGULL_FOOD
			|| _event.LOG.TYPE == E_LOGBOOK_KIND.SEAGULL_MORAL
			|| (Random.Range(0, 2) == 0 && MgrGVSky.WEATHER != E_WEATHER.RAIN && MgrGVSky.WEATHER != E_WEATHER.SNOW
			&& MgrGVSky.WEATHER != E_WEATHER.STORM && MgrGVSky.WEATHER != E_WEATHER.WEAK_STORM) )
		{
			if (!MgrGVSE.IsPlay(E_SE.SEA_GULL_LOOP))
			{
				MgrGVSE.PlayLoop(E_SE.SEA_GULL_LOOP);
			}
		}
		else
		{
			MgrGVSE.Stop(E_SE.SEA_GULL_LOOP);
		}

		// Discovery and pickup kinds add a one-shot discovery sound on top of the loops.
		switch( _event.LOG.TYPE )
		{
		case E_LOGBOOK_KIND.FIND_PORT:
		case E_LOGBOOK_KIND.FIND_RUIN:
		case E_LOGBOOK_KIND.GET_MATERIAL:
		case E_LOGBOOK_KIND.GET_MATERIAL_L:
		case E_LOGBOOK_KIND.GET_ITEM:
		case E_LOGBOOK_KIND.GET_EQUIP:
			MgrGVSE.Play( E_SE.EFF_DISCOVER, 1.0f );
			break;
		}

		// 船の方へ向く
		CameraSea pCamSea = MgrGVCamera.Inst.GetCurrentCamera() as CameraSea ;
		if( pCamSea != null ) {
			// For the cargo-over kinds the camera keeps aiming at the fleet ship named by the
			// log's TARGET_ID; every other kind resets the focus to 0.
			if( _event.LOG.TYPE == E_LOGBOOK_KIND.CARGO_OVER
				|| _event.LOG.TYPE == E_LOGBOOK_KIND.CARGO_OVER_CHOICE
				|| _event.LOG.TYPE == E_LOGBOOK_KIND.AVOID_CARGO_OVER_TRADE_SHIP)
			{
				// イベント終了後、しばらくターゲット艦隊の船を中心にカメラが狙う
				pCamSea.FOCUS_SHIP_ORDER = _event.LOG.TARGET_ID;
			}
			else
			{
				pCamSea.FOCUS_SHIP_ORDER = 0;
			}
		}
	}

	protected void BeginControlSky( S_INFO_EVENT_FIELD rEvent )
	{
		int nSeaMapID = rEvent.LOG.SEAMAP_START_ID;
		// A null weather means the kind has no forced weather and MgrGVSky decides from the sea
		// map alone.
		E_WEATHER? weather = GetEventWeather( rEvent.LOG.TYPE );
		MgrGVSky.ChangeState( nSeaMapID , weather );
	}

	protected void BeginControlSea( S_INFO_EVENT_FIELD _event )
	{
		//初期位置
		MgrGVOcean.Inst.SetPos(Vector3.zero);

		//海の色
		E_OCEAN_COLOR eOCType = MgrGVOcean.GetColorMode( MgrGVSky.SKY_KIND );
		// The ocean colour is taken from MgrGVSky.SKY_KIND, which BeginControlSky has just
		// updated.
		MgrGVOcean.Inst.ChangeState( eOCType );

		//海の高さ
		switch( _event.KIND )
		{
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.LEAVE:
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.CALL:

			break;

		case S_INFO_EVENT_FIELD.E_EVENT_KIND.LOGBOOK:

			break;
		}

		//波立ち速度と太陽の明るさの設定を戻す
		m_oceanWave.RevertWaveSpeed();
		// Reverting here means wave speed and light set during the previous event do not carry
		// into this one.
		m_sunLight.RevertIntensity();
	}

	protected void BeginControlTerrain( S_INFO_EVENT_FIELD rEvent )
	{
		// Old terrain is removed before the event's terrain is added, so only one set is ever
		// present.
		MgrGVTerrain.Inst.Destroy() ;
		MgrGVTerrain.Inst.AddTerrain( rEvent ) ;
	}

	protected void BeginVoyageEventResult( S_INFO_EVENT_FIELD _event )
	{
		// Window 21 is destroyed before a direct-result text may be created, so the previous
		// event's text never lingers.
		MgrWnd.FindDestroy( 21 ) ;

		if( GVChildVoyageResultText.IsDirect( _event.LOG.TYPE ) )
		{
			GVChildVoyageResultText.Create( _event.LOG, 0 ) ;
		}
	}

	protected void BeginVoyageSelect( S_INFO_EVENT_FIELD _event )
	{
		MgrWnd.FindDestroy( ID_WND_VOYAGE_SELECT );

		// A choice window appears only when the event kind allows selection and the log kind is a
		// choice event.
		if( GVChildVoyageSelect.IsEnable( _event.KIND ) && GVChildVoyageResultText.IsChoiceEvent( _event.LOG.TYPE ) )
		{
            // Offsets are passed to InfoWndRB, so the window sits 300 across and 85 up from that
            // reference corner.
            int ofsX = -300;
            int ofsY = -70 - 15;
            InfoWndRB info = new InfoWndRB( ID_WND_VOYAGE_SELECT, ofsX, ofsY, GVChildVoyageSelect.CalcWidth() , GVChildVoyageSelect.CalcHeight() , null );
			info.PARAM = _event ;
			// Placed one layer above the current front layer so the buttons draw over the other
			// windows.
			int depth = MgrWnd.Inst.FindFrontLayer();
			info.Z = (depth + 1);
            info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			GVChildVoyageSelect select = MgrWnd.CreateWindow<GVChildVoyageSelect>( info );
			// SelectLog receives the player's answer.
			select.SetButtonProc( SelectLog );

			// 選択肢発生時、その選択が終わってから次へ行くため十分な時間を設ける
			m_fEndTime = SPAN_EVENT_SELECT;
		}
		else
		{
			// Also resets a longer time left by the previous event's choice; BeginProductCam may
			// still replace it.
			m_fEndTime = SPAN_EVENT;
		}
	}

	/// <summary>
	/// Maps event kinds to forced weather: storm-type kinds to STORM, fog to CLOUD, seagull and
	/// sunburn kinds to SUNNY, the good St. Elmo kind to WEAK_STORM and water gathering to RAIN.
	/// </summary>
	private E_WEATHER? GetEventWeather( E_LOGBOOK_KIND kind )
	{
		switch( kind )
		{
		case E_LOGBOOK_KIND.CYCLONE:
		case E_LOGBOOK_KIND.CYCLONE_CHOICE:
		case E_LOGBOOK_KIND.HEAVY_STORM:
		case E_LOGBOOK_KIND.AVOID_STORM:
		case E_LOGBOOK_KIND.ST_ELMO_BAD:
		case E_LOGBOOK_KIND.ST_ELMO_BAD_DMG:
		case E_LOGBOOK_KIND.AVOID_CYCLONE:
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM:
		case E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL:
		case E_LOGBOOK_KIND.STORM:
		case E_LOGBOOK_KIND.STORM_CHOICE:
			return E_WEATHER.STORM;

		case E_LOGBOOK_KIND.MYSTERY_FOG:
			return E_WEATHER.CLOUD;

		case E_LOGBOOK_KIND.SEAGULL_GIFT:
		case E_LOGBOOK_KIND.SEAGULL_NP:
		case E_LOGBOOK_KIND.SEAGULL_ITEM:
		case E_LOGBOOK_KIND.SEAGULL_FOOD:
		case E_LOGBOOK_KIND.SEAGULL_MORAL:
		case E_LOGBOOK_KIND.BURN:
			return E_WEATHER.SUNNY;

		case E_LOGBOOK_KIND.ST_ELMO_GOOD:
			return E_WEATHER.WEAK_STORM;

		case E_LOGBOOK_KIND.GET_WATER:
			return E_WEATHER.RAIN;
		}
		// Every other kind leaves the weather to the sea map.
		return null;
	}

	//---------------------------------------------------------
	//! @brief BeginEventで使用する個別の処理
	//---------------------------------------------------------
	protected void BeginSpecialFunc(S_INFO_EVENT_FIELD rEvent)
	{
		// Every case shares m_nEffectWindowID, so the old effect is always removed first and at
		// most one effect window exists.
		MgrWnd.FindDestroy(m_nEffectWindowID);

		switch(rEvent.LOG.TYPE)
		{
		// Fog also stops the BGM and the gull loop that BeginControlShip may have started.
		case E_LOGBOOK_KIND.MYSTERY_FOG:
			CreateEffectWindow(new GVWP2DEffect(
				GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FOG_2D, 0f, 0f)).SimulateEffect();

			MgrGVBGM.Stop();
			MgrGVSE.Stop(E_SE.SEA_GULL_LOOP);
			break;

		case E_LOGBOOK_KIND.BURN:
			CreateEffectWindow(new GVWP2DEffect(GVWP2DEffect.E_KIND.SUNBAKED));
			break;

		case E_LOGBOOK_KIND.CYCLONE:
		case E_LOGBOOK_KIND.CYCLONE_CHOICE:
		case E_LOGBOOK_KIND.HEAVY_STORM:
		case E_LOGBOOK_KIND.AVOID_STORM:
		case E_LOGBOOK_KIND.ST_ELMO_BAD:
		case E_LOGBOOK_KIND.ST_ELMO_BAD_DMG:
		case E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL:
		case E_LOGBOOK_KIND.STORM:
		case E_LOGBOOK_KIND.STORM_CHOICE:
		case E_LOGBOOK_KIND.AVOID_CYCLONE:
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM:
			CreateEffectWindow(new GVWP2DEffect(
				GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FOGSTORM_2D, 0f, 0f)).SimulateEffect();
			break;

		case E_LOGBOOK_KIND.ST_ELMO_GOOD:
			CreateEffectWindow(new GVWP2DEffect(
				GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FOG_2D, 0f, 0f)).SimulateEffect();
			break;

		case E_LOGBOOK_KIND.FIND_PORT:
		case E_LOGBOOK_KIND.FIND_RUIN:
			CreateEffectWindow(new GVWP2DEffect(
				GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FIREWORK_2D, 0f, 2f));
			break;

		}
		return;
	}

	//---------------------------------------------------------
	//! @brief エフェクトWindow作成
	//---------------------------------------------------------
	private GVWnd2DEffect CreateEffectWindow(GVWP2DEffect effect)
	{
		// The effect window is created on the MIDDLEBACK layer with a fixed 100 x 100 size.
		return MgrWnd.CreateWindow<GVWnd2DEffect>(new InfoWnd(m_nEffectWindowID, 0, 0, 100, 100, null)
		{
			PARAM = effect,
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.MIDDLEBACK
		});
	}

	/// <summary>
	/// Records the answer on the current log entry (1 for yes, 2 for no), then schedules the choice
	/// window to close 1 s later and the event to end 3 s after that; e.g. answering at 5.0 s gives
	/// 6.0 s and 9.0 s.
	/// </summary>
	protected void SelectLog( bool _select )
	{
		m_bSelect = _select;
		// SE再生とオプションを記憶
		if( m_bSelect )
		{
			MgrGVSE.Play(E_SE.CORRECT, 1.0f);
			MgrGVPlayer.LOG.INFO_LOG[ m_nLogIndex ].SetParam( 1 );
		}
		else
		{
			MgrGVSE.Play(E_SE.INCORRECT, 1.0f);
			MgrGVPlayer.LOG.INFO_LOG[ m_nLogIndex ].SetParam( 2 );
		}

		// This overrides the SPAN_EVENT_SELECT end time, so the event ends sooner if the player
		// answers early.
		m_fSelectDestroyTime = m_fPastTime + RESULT_INTERVAL;
		m_fEndTime = ( m_fPastTime + RESULT_INTERVAL + RESULT_DISPLAY );
	}

	protected void DestroySelectWnd()
	{
		// Result text variant 1 or 2 matches the value SelectLog stored on the same log entry.
		if ( m_bSelect )
		{
			GVChildVoyageResultText.Create( MgrGVPlayer.LOG.INFO_LOG[ m_nLogIndex ], 1 ) ;
		}
		else
		{
			GVChildVoyageResultText.Create( MgrGVPlayer.LOG.INFO_LOG[ m_nLogIndex ], 2 ) ;
		}
		MgrWnd.FindDestroy( ID_WND_VOYAGE_SELECT );

		// The officer comment window is rebuilt so it reflects the answer.
		BeginFlow( m_Current );
	}

	/// <summary>
	/// Points the sea camera at the event and, unless a choice is open, takes the event's length
	/// from the camera state.
	/// </summary>
	protected void BeginProductCam( S_INFO_EVENT_FIELD _event )
	{
		CameraSea pCam = MgrGVCamera.Inst.GetCurrentCamera() as CameraSea ;
		if( pCam == null ) {
			return ;
		}

		// Cameraをセット
		pCam.DIRECTION_3D = _event.GetDir() ;
		// Enemy ship IDs are handed over only for BATTLE events; allied IDs always are.
		pCam.SetShipID( m_arShipID );

		//戦闘用の船IDを追加
		if( _event.KIND == S_INFO_EVENT_FIELD.E_EVENT_KIND.BATTLE )
		{
			pCam.SetEnemyShipID( m_arShipEnemyID );
		}

		// The state comes from m_Current, which BeginEvent has just set to the same event as
		// _event.
		CameraSea.E_STATE eState = pCam.GetAnotherState( m_Current.LOG.TYPE );
		pCam.LOG_KIND = m_Current.LOG.TYPE ;
		pCam.ChangeState( eState , 0f ) ;

		// 選択肢がない場合はカメラの待機時間を参照する
		if( m_fEndTime != SPAN_EVENT_SELECT ) {
			// With a choice window open the 10.1 s choice time is kept; otherwise the camera
			// state's own duration becomes the event length.
			m_fEndTime = pCam.GetEndTime( eState ) ;
		}
	}

	protected void BeginFlow( S_INFO_EVENT_FIELD rEvent )
	{
		// Recreated on every call, also from DestroySelectWnd after a choice.
		int height = GVCutInOfficerComment.CalcHeight() ;
		int ofsX = 0 ;
		// Places the comment window 31 above the bottom of a 600-high area; e.g. a height of 100
		// gives ofsY = 600 - 100 - 31 = 469.
		int ofsY = ( 600 - height )  - 31 ;

		MgrWnd.FindDestroy( ID_WND_COMMENT ) ;
		MgrWnd.CreateWindow<GVCutInOfficerComment>( new InfoWnd( ID_WND_COMMENT, ofsX , ofsY , GVCutInOfficerComment.CalcWidth() , height , null ) {
			PARAM = rEvent
		}) ;
	}

	protected void BeginSeaHeader( S_INFO_EVENT_FIELD rEvent )
	{
		int width  = GVWndSeaHeader.CalcWidth() ;
		int height = GVWndSeaHeader.CalcHeight() ;

		MgrWnd.FindDestroy( ID_WND_HEADER ) ;
       
        // The header starts at y = -height and is tweened with a sine curve by (0, height) over
        // CUTIN_TIME.
        InfoWnd info = new InfoWnd(ID_WND_HEADER, 0, -height , width , height , null);

		info.PARAM = rEvent ;
        WndBase wnd = MgrWnd.CreateWindow<GVWndSeaHeader>( info );
		wnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN , new Vector2( 0, height ) , GVWndViewBase.CUTIN_TIME , null , 0f ) ;
	}

	/// <summary>
	/// アイコンの移動
	/// </summary>
	protected void BeginMoveIcon(S_INFO_EVENT_FIELD rEvent)
	{
		// Does nothing when the chart window 45 does not exist.
		GVChildChart chart = MgrWnd.Find( 45 ) as GVChildChart ;
		if( chart == null )  {
			return;
		}

		// 一回分のログを取得
		S_INFO_LOG log = rEvent.LOG ;

		// 一回分の移動開始位置を取得
		int nFromSeaMap  = log.SEAMAP_START_ID;
		int nFromPointX = (int)log.BEGIN.x;
		int nFromPointY = (int)log.BEGIN.y;
		int nToSeaMap = log.SEAMAP_END_ID;
		int nToPointX = (int)log.END.x;
		int nToPointY = (int)log.END.y;

		// ここはleaveのときは終点の方を取得する
		if( log.IsLastLog() )
		{
			// For the last log start and end are the same point, so the icon stays at the end
			// point.
			nFromSeaMap = nToSeaMap;
			nFromPointX = nToPointX;
			nFromPointY = nToPointY;
		}

		// The icon always moves over SPAN_EVENT seconds, whatever m_fEndTime is.
		S_INFO_POS pFrom = new S_INFO_POS( 0, nFromSeaMap, nFromPointX, nFromPointY, chart );

		// 移動終了位置を取得
		S_INFO_POS pTo = new S_INFO_POS( 0, nToSeaMap, nToPointX, nToPointY, chart );

		// 移動アイコンをセット
		chart.SetMoveIcon( pFrom, pTo, SPAN_EVENT );
	}

	/// <summary>
	/// With the Conditional attribute, calls to this method are left out of builds that lack
	/// DEBUG_CAMERA_SEA.
	/// </summary>
	[Conditional("DEBUG_CAMERA_SEA")]
	protected void DebugDisp()
	{
		WndLbl lbl0 = (MgrWnd.Find(ID_LBL_MODE) as WndLbl);
		if ( lbl0 != null )
		{
			lbl0.SetText("MODE:" + m_Current.KIND);
		}

		WndLbl lbl1 = (MgrWnd.Find(ID_LBL_TYPE) as WndLbl);
		if ( lbl1 != null )
		{
			lbl1.SetText("TYPE:" + m_Current.LOG.TYPE);
		}


		CameraSea pCam = MgrGVCamera.Inst.GetCurrentCamera() as CameraSea;
		if (pCam)
		{
			WndLbl lbl2 = (MgrWnd.Find(ID_LBL_CAMERA) as WndLbl);
			if ( lbl2 != null )
			{
				lbl2.SetText("STATE:" + pCam.STATE);
			}
		}

	}

	/// <summary>
	/// True while at least one event is still queued.
	/// </summary>
	protected bool IsLeftEvent()
	{
		// 次がない場合は戻る
		return ( m_qEvent.Count == 0 ) ? false : true;
	}

	protected bool IsEnableEvent()
	{
		// Strictly greater, so an event lasts at least m_fEndTime seconds of accumulated
		// DeltaTime.
		return ( m_fPastTime > m_fEndTime );
	}

	/// <summary>
	/// 船データの初期化処理
	/// </summary>
	/// <param name="_event">マップデータ</param>
	/// <param name="_nFormation">陣形ID</param>
	/// <param name="_isEnemy">味方か敵か。</param>
	private void InitShips( S_INFO_EVENT_FIELD _event, int _nFormation, List<int> _arShipID, bool _isEnemy = false )
	{

		// 方角
		Vector3 vDir = _event.GetDir() ;
		// Allies keep base (0, -500) and the event direction; enemies start from (-600, -2100) and
		// face the opposite way.
		Vector2 vBasePos = Vector2.zero ;

		//船の後ろ側からイベントの海を見るようにする
		if( _isEnemy){
			vBasePos = new Vector2(-600f, -2600f);
			vDir *= -1f;
			vBasePos.y += 500f;
		}
		else
		{
			vBasePos.y -= 500f;
		}

		// _nFormation is not read in the loop; positions come from the slot index alone.
		for ( int i = 0; i < _arShipID.Count; ++i )
		{
			// 船クラスのあれ
			ShipMap map = MgrGVShip.Find( _arShipID[i] ) as ShipMap ;
			if ( map == null )
			{
				Debug.Log("ship_not_found.");
				// A missing ship stops the loop, leaving later ships in the list with their old
				// setup.
				return;
			}

			map.SetDirForce(new Vector2(vDir.x, vDir.z));


			// 隊列位置
			byte nY = 3 ;
			// Slot i gives nX = 5 - i, so ally rows run from y 1000 for i = 0 down to 200 for i =
			// 4.
			byte nX = (byte)(SHIP_MAX - i) ;

			// The y blur is multiplied by 0, so allies are jittered only in x; e.g. i = 0 with a
			// blur of 4 gives (304, 1000), plus base (0, -500) gives (304, 500).
			Vector2 vFormation = new Vector2( nY * 100f + GetRandomBlurPos(), nX * 200f + GetRandomBlurPos() * 0f);
			if( _isEnemy == true){
				// Enemies use the table plus jitter on both axes; e.g. slot 0 with no blur gives
				// (300, 900) + (-600, -2100) = (-300, -1200).
				vFormation.x = m_arEnemyPos[ i ].x + GetRandomBlurPos();
				vFormation.y = m_arEnemyPos[ i ].y + GetRandomBlurPos();
			}

			map.SetFormationPos( vFormation + vBasePos);

			// 軌跡を更新
			map.ClearTrail();

			// 座標を更新
			float fVelocity = ShipMap.VELOCITY_FOR_EVENT + GetRandomBlurSpeed();
			Vector3 vLocalVelocity = new Vector3( 0, 0, fVelocity );
			map.SetLocalVelocity( vLocalVelocity );

				// The trail was cleared above, so it restarts from the new formation position.
				map.SetTrail( 20f );
				map.StartTrail();
			map.ClearPassTime();
			map.name = "Ship" + (_isEnemy ? "Enemy" : "Ally") + i.ToString();
		}
	}

	/// <summary>
	/// Shows or hides each ship in the given list.
	/// </summary>
	public void DispShips(List<int> arShipID, bool isDisp)
	{
		for (int i = 0; i < arShipID.Count; ++i)
		{
			ShipMap map = MgrGVShip.Find( arShipID[i] ) as ShipMap;
			map.Disp(isDisp);
		}
	}

	public void DispShipsRipple(List<int> arShipID, bool isDisp)
	{
		for (int i = 0; i < arShipID.Count; ++i)
		{
			ShipMap map = MgrGVShip.Find( arShipID[i] ) as ShipMap;
			// The trail is hidden while ripples show and shown while they are hidden.
			map.DispTrail(!isDisp);
			map.DispRipple(isDisp);
		}
	}

	public void SinkShips(List<int> arShipID, float fMaxWaveRate, float fWaveTimeRate, bool isRandom = true)
	{
		for (int i = 0; i < arShipID.Count; ++i)
		{
			ShipMap map = MgrGVShip.Find( arShipID[i] ) as ShipMap;
			// Only the first ship gets a fixed 0.5 when isRandom is false; every other case passes
			// -1.0.
			float rate = (isRandom == false && i == 0) ? 0.5f : -1.0f;
			map.Sink(fMaxWaveRate, fWaveTimeRate, rate);
		}
	}

	public void SimulateTrail(List<int> arShipID)
	{
		foreach(int id in arShipID)
		{
			ShipMap map = MgrGVShip.Find(id) as ShipMap;
			map.SimulateTrail();
		}
	}

	/// <summary>
	/// ぱっと見ランダムになるようにずらす
	/// </summary>
	/// <returns>プラスとマイナスの-10〜10</returns>
	private float GetRandomBlurPos()
	{
		// The int overload of Random.Range excludes its upper bound, so the result is an integer
		// from -10 to 9.
		int nRange = 10;
		return Random.Range( -nRange, nRange );
	}

	private float GetRandomBlurSpeed()
	{
		int nRange = 10;
		return Random.Range( -nRange, nRange );
	}

	private void ClearShips()
	{
		// 船の削除
		for(int i = 0; i < m_arShipID.Count; ++i )
		{
			// ID 0 is skipped before destroying; both lists are emptied afterwards.
			if (m_arShipID[i] != 0)
			{
				MgrGVShip.Inst.Destroy( m_arShipID[i] );
			}
		}
		m_arShipID.Clear();

		// 敵船の削除
		for(int i = 0; i < m_arShipEnemyID.Count; ++i )
		{
			if (m_arShipEnemyID[i] != 0)
			{
				MgrGVShip.Inst.Destroy( m_arShipEnemyID[i] );
			}
		}

		m_arShipEnemyID.Clear();
	}

	/// <summary>
	/// Allies are the fleet's active ships followed by the rental ship; enemies are added only for
	/// battle and match kinds.
	/// </summary>
	private void CreateShips(S_INFO_LOG log)
	{
		// 削除
		ClearShips();

		// 本編
		CreateUserShips();

		// 仲間
		CreateRentalShip();

		// MATCH_EVENT_BOSS uses the NPC deck path with the other battles, while MATCH_EVENT builds
		// the opponent from player match data.
		switch(log.TYPE)
		{
		// エンカウント
		case E_LOGBOOK_KIND.BATTLE_QUEST:
		case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:
		case E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE:
		case E_LOGBOOK_KIND.BATTLE_CHALLENGE:
		case E_LOGBOOK_KIND.BATTLE_TARGET:
		case E_LOGBOOK_KIND.BATTLE_EVENT:
		case E_LOGBOOK_KIND.BATTLE_EVENT_BOSS:
		case E_LOGBOOK_KIND.MATCH_EVENT_BOSS:
			CreateEnemyShips(log);
			break;
			// Player Match
		case E_LOGBOOK_KIND.MATCH_EVENT:
			CreateEnemyShipsPL(log);
			break;
		}
	}

	private void CreateUserShips()
	{
		for(int i = 0; i < MgrGVPlayer.FLEET.SHIP_ARRAY.Count; ++i)
		{
			// Only the first ACTIVE entries of SHIP_ARRAY are shown; later entries are skipped.
			if(i >= MgrGVPlayer.FLEET.ACTIVE) {
				continue;
			}
			S_INFO_UID uid = MgrGVPlayer.FLEET.SHIP_ARRAY[ i ];
			S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(uid);
			if( ship == null ) {
				// A UID missing from the ship list is logged and skipped; a missing base entry
				// below is skipped silently.
				Debug.LogError( "INVALID SHIP UID = " + uid + " INDEX:" + i ) ;
				continue ;
			}
			int kindID = ship.KIND_ID ;

			S_FIX_SHIP_BASE constData = MgrGVFix.FindDataShipBase( kindID );
			if( constData == null ) {
				continue;
			}

			int nModelID = constData.MODEL_ID;

			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();

			info.TYPE = MgrGVShip.E_TYPE.MAP;
			info.MODEL_ID = nModelID;

			info.SYMBOL_ID = ship.GetSymbolID() ;
			info.SYMBOL_COLOR_INDEX = ship.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX = ship.BODY_COLOR;
			info.SAIL_COLOR_INDEX = ship.SAIL_COLOR;

			// The returned manage ID is kept so ClearShips and the display methods can find the
			// ship again.
			int nID = MgrGVShip.Inst.CreateShip(info);
			ShipMap map = MgrGVShip.Find( nID ) as ShipMap;
			map.transform.localPosition = Vector3.zero;
			m_arShipID.Add( nID );
		}
	}

	private void CreateRentalShip()
	{
		// No rental ship is added unless the rental slot is active.
		if( !MgrGVPlayer.RENTAL.IsACTIVE) {
			return;
		}

		S_BTL_SHIP rentalData = new S_BTL_SHIP();
		// Chooses the init path by whether the rental has a BP with a non-zero ID.
		if (MgrGVPlayer.RENTAL.BP != null && MgrGVPlayer.RENTAL.BP.ID != 0)
		{
			rentalData.InitRentalPlayer( MgrGVPlayer.RENTAL, SHIP_MAX );
		}
		else
		{
			rentalData.InitRentalPlayerForEmptyBPCap( MgrGVPlayer.RENTAL, SHIP_MAX );
		}

		MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();

		info.TYPE = MgrGVShip.E_TYPE.MAP;
		info.MODEL_ID = rentalData.MODEL_ID;

		info.SYMBOL_ID = rentalData.GetRentalSymbolID() ;
		info.SYMBOL_COLOR_INDEX = rentalData.SYMBOL_COLOR;
		info.BODY_COLOR_INDEX = rentalData.BODY_COLOR;
		info.SAIL_COLOR_INDEX = rentalData.SAIL_COLOR;

		//メインの船からレンタル船のIDを引っ張り出す為に
		rentalData.MANAGE_ID = MgrGVShip.Inst.CreateShip(info);
		ShipMap map = MgrGVShip.Find( rentalData.MANAGE_ID ) as ShipMap;
		map.transform.localPosition = Vector3.zero;
		m_arShipID.Add( rentalData.MANAGE_ID );
	}

	private void CreateEnemyShips(S_INFO_LOG log)
	{
		GVWPBtlConfirm sWindowParam = null ;
		// The deck is looked up from the first match player ID during a match event, and from the
		// log's TARGET_ID otherwise.
		if( MgrGVPlayer.EVENT_LIST.IsMatchEvent() ) {
			sWindowParam = new GVWPBtlConfirm( 0, MgrGVPlayer.MATCH.UT_MATCH.PLAYER_ID[ 0 ], log.TYPE ) ;
		}
		else
		{
			sWindowParam = new GVWPBtlConfirm( 0, ( int )log.TARGET_ID, log.TYPE ) ;
		}
		int DECKID = GVWndBtlConfirm.GetNpcDeckId( sWindowParam ) ;
		S_FIX_NPC_DECK npc_deck = MgrGVFix.FindDataNPCDeck(DECKID);
		if (npc_deck == null)
		{
			return;
		}

		// isEvent is true only when the current battle or match event's enemy uses this same deck;
		// only then are defeated slots left out.
		bool isEvent = false;
		if (MgrGVPlayer.EVENT_LIST.IsBattleEvent())
		{
			if (MgrGVPlayer.EVENT_ENEMY.DECKID == npc_deck.ID)
			{
				isEvent = true;
			}
		}
		else if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			if ( MgrGVPlayer.EVENT_ENEMY.DECKID == npc_deck.ID ) {
				isEvent = true;
			}
		}

		// Slots whose ship is 0 or whose ship or officer data is missing are skipped, so fewer
		// than SHIP_MAX enemies may appear.
		for (int i = 0; i < SHIP_MAX; ++i)
		{
			// 生きてないカード
			if (isEvent && !MgrGVPlayer.EVENT_ENEMY.IsAlive(i))
			{
				continue;
			}

			// 船ID
			int shipNo = npc_deck.GetShip(i);
			if (shipNo == 0)
			{
				continue;	// 船がいない
			}

			// 船データ検索
			S_FIX_NPC_SHIP npc_ship = MgrGVFix.FindDataNPCShip(shipNo);
			if (npc_ship == null)
			{
				continue;
			}

			// 提督ID
			int officerNo = npc_deck.GetOfficer(i);
			S_FIX_NPC_OFFICER npc_officer = MgrGVFix.FindDataNPCOfficer(officerNo);
			if (npc_officer == null)
			{
				continue;
			}

			// Slot i is passed to InitEnemyPlayer as i + 1.
			S_BTL_SHIP btlShip = new S_BTL_SHIP();

			// 敵Gv船データ作成
			btlShip.InitEnemyPlayer(shipNo, officerNo, i+1, 0, false, false);

			int nModelID = btlShip.MODEL_ID;

			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();

			info.TYPE = MgrGVShip.E_TYPE.MAP;
			info.MODEL_ID = nModelID;

			info.SYMBOL_ID = btlShip.GetRentalSymbolID();
			info.SYMBOL_COLOR_INDEX = btlShip.SYMBOL_COLOR;
			info.BODY_COLOR_INDEX = btlShip.BODY_COLOR;
			info.SAIL_COLOR_INDEX = btlShip.SAIL_COLOR;

			btlShip.MANAGE_ID = MgrGVShip.Inst.CreateShip(info);
			ShipMap map = MgrGVShip.Find( btlShip.MANAGE_ID ) as ShipMap;
			map.transform.localPosition = Vector3.zero;
			m_arShipEnemyID.Add( btlShip.MANAGE_ID );
		}
	}

	private void CreateEnemyShipsPL(S_INFO_LOG log)
	{
		// The player-match opponent fills at most the first four slots, and only those that are
		// active.
		for (int i = 0; i < 4; ++i)
		{
			if (MgrGVPlayer.MATCH.IsActiveShip(i))
			{
				S_BTL_SHIP btlShip = new S_BTL_SHIP();

				// 敵Gv船データ作成
				btlShip.InitMatchPlayer(i, i + 1);

				int nModelID = btlShip.MODEL_ID;

				MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();

				info.TYPE = MgrGVShip.E_TYPE.MAP;
				info.MODEL_ID = nModelID;

				info.SYMBOL_ID = btlShip.GetSymbolID() ;
				info.SYMBOL_COLOR_INDEX = btlShip.SYMBOL_COLOR;
				info.BODY_COLOR_INDEX = btlShip.BODY_COLOR;
				info.SAIL_COLOR_INDEX = btlShip.SAIL_COLOR;

				btlShip.MANAGE_ID = MgrGVShip.Inst.CreateShip(info);
				ShipMap map = MgrGVShip.Find( btlShip.MANAGE_ID ) as ShipMap;
				map.transform.localPosition = Vector3.zero;
				m_arShipEnemyID.Add( btlShip.MANAGE_ID );
			}
		}
	}

	/// <summary>
	/// 各船の敵隊列の初期化処理だぜッ！
	/// </summary>
	private void InitEnemyShipFormationData( )
	{
		//旗艦船
		m_arEnemyPos[0] = new Vector2(300, 900);
		//後方左船
		m_arEnemyPos[1] = new Vector2(370, 850);
		//後方右船
		m_arEnemyPos[2] = new Vector2(230,850);
		//後方列左寄りの船
		m_arEnemyPos[3] = new Vector2(440, 820);
		//後方列右寄りの船
		m_arEnemyPos[4] = new Vector2(160,820);
	}

	/// <summary>
	/// Conditional methods compile to no calls unless DEBUG_GUI is defined.
	/// </summary>
	[Conditional("DEBUG_GUI")]
	void DebugChangeShipKind(ref int nKindID)
	{
	}

	[Conditional("DEBUG_GUI")]
	void DebugCreateAddDummyShip()
	{
		// Returns early when enemies already exist or there is no main sea camera.
		if ( 0 < m_arShipEnemyID.Count )
		{
			return;
		}

		CameraSea pCamSea = MgrGVCamera.Inst.GetCameraSeaMain() ;
		if( !pCamSea ) {
			return ;
		}
	}

	[Conditional("DEBUG_GUI")]
	void DebugCreateAddDummyEnemyShip()
	{
	}

	[Conditional("DEBUG_GUI")]
	void DebugCreatetInactiveShip(List<int> _arShip, uint max_add_cnt = 4)
	{
		uint cur_add_cnt = 0;	//!< 現在追加した数
		// Adds test ships of kind 1 until max_add_cnt are added, the list reaches SHIP_MAX or four
		// passes are done.
		for (int i = 0; i < 4; ++i)	//!< 本体の数
		{
			// 追加数
			if ( max_add_cnt <= cur_add_cnt ) {
				// 指定以上にならない
				break;
			}
			// 上限値を超えないように調整
			if (SHIP_MAX <= _arShip.Count )
			{
				break;
			}

			int nKindID = 1;
			// とりまてきとー(水色)
			S_FIX_SHIP_BASE fixShipBase = MgrGVFix.FindDataShipBase(nKindID);
			if (fixShipBase == null)
			{
				// みつからなかったらスルーする
				continue;
			}
			int nModelID = fixShipBase.MODEL_ID;

			MgrGVShip.S_INFO_CREATE info = new MgrGVShip.S_INFO_CREATE();
			
			info.TYPE = MgrGVShip.E_TYPE.MAP;
			info.MODEL_ID = nModelID;

			int nID = MgrGVShip.Inst.CreateShip(info);
			ShipMap map = MgrGVShip.Find( nID ) as ShipMap;
			map.transform.localPosition = Vector3.zero;
			_arShip.Add( nID );

			cur_add_cnt++;
		}
	}

	[Conditional("DEBUG_GUI")]
	void DebugChangeCurrentLog()
	{
		CameraSea pCam = MgrGVCamera.Inst.GetCameraSeaMain();
		if (!pCam)
		{
			return;
		}

		E_LOGBOOK_KIND kind = m_Current.LOG.TYPE;

		// 方角をもとめる
		S_INFO_LOG tmp = m_Current.LOG;
		// vEnd comes back to END, so the rebuilt log keeps the original end point.
		Vector2 vSub = ( tmp.END - tmp.BEGIN );
		Vector2 vEnd = tmp.BEGIN + vSub;

		// The current entry is rebuilt field by field and m_Current is replaced with a fresh event
		// made from it.
		S_INFO_LOG log = new S_INFO_LOG( tmp.INDEX, tmp.SEAMAP_START_ID, tmp.SEAMAP_END_ID, ( ushort )( byte )tmp.BEGIN.x, ( ushort )( byte )tmp.BEGIN.y, ( ushort )( byte )vEnd.x, ( ushort )( byte )vEnd.y,
			( byte )( int )kind, tmp.TARGET_ID, ( ushort )( tmp.TARGET_NUM ), tmp.BATTLE_REPORT_ID, ( byte )( int )tmp.STATE, tmp.DAY, tmp.FOOD, tmp.SKILL_ID, tmp.SKILL_ORDER );
		m_Current = new S_INFO_EVENT_FIELD();
		m_Current.SetLogEvent( log );

		Debug.Log("DebugChangeCurrentLog:" + kind);
	}

	[Conditional("DEBUG_GUI")]
	void DebugCameraSeaChange(S_INFO_EVENT_FIELD eventInfo, ref E_LOGBOOK_KIND logbookKind)
	{
	}

	[Conditional("DEBUG_GUI")]
	void DebugCameraSeaChange( ref Vector2 direction )
	{
	}

	/// <summary>
	/// 送り
	/// </summary>
	[Conditional("DEBUG_GUI")]
	void DebugInsertEventQueueTop()
	{
		// Appends m_Current, then rotates the original nCount items behind it so it comes out
		// first; e.g. queue [A, B] with current C becomes [C, A, B].
		int nCount = m_qEvent.Count;

		// とりあえず送る
		m_qEvent.Enqueue(m_Current);

		// 回して処理を並び替える
		for (int i = 0; i < nCount; ++i)
		{
			S_INFO_EVENT_FIELD nt = m_qEvent.Dequeue();
			m_qEvent.Enqueue(nt);
		}

		// 最後の読んだログを戻す
		if (0 < m_nLogIndex)
		{
			// Stepped back because JudgeEvent will advance the index again when the replayed event
			// finishes.
			m_nLogIndex--;
		}
	}

	[Conditional("DEBUG_GUI")]
	void DebugChangeShipFormation(ref int _nFormationAlly)
	{
	}

	[Conditional("DEBUG_GUI")]
	void DebugCameraState( ref CameraSea.E_STATE _state )
	{
	}

	[Conditional("DEBUG_GUI")]
	void DebugAddAllScene()
	{
		CameraSea pCamSea = MgrGVCamera.Inst.GetCameraSeaMain() ;
		if( null == pCamSea ) {
			return ;
		}
	}

	[Conditional("DEBUG_CAMERA_SEA")]
	private void DebugCreateLabel()
	{
		MgrWnd.FindDestroy( ID_LBL_MODE );
		// The three labels are stacked one FS_W12 line apart, starting at y 100.
		InfoWndLbl lbl = new InfoWndLbl( ID_LBL_MODE, "MODE:", DefsCol.Get( E_COL.RED ), 0, 100 + MgrSystem.FS_W12 * 0, MgrSystem.FS_W12, null );
		MgrWnd.CreateLbl( lbl );

		MgrWnd.FindDestroy( ID_LBL_TYPE );
		InfoWndLbl lbl2 = new InfoWndLbl( ID_LBL_TYPE, "TYPE:", DefsCol.Get( E_COL.RED ), 0, 100 + MgrSystem.FS_W12 * 1, MgrSystem.FS_W12, null );
		MgrWnd.CreateLbl( lbl2 );

		MgrWnd.FindDestroy( ID_LBL_CAMERA );
		InfoWndLbl lbl3 = new InfoWndLbl( ID_LBL_CAMERA, "STATE:", DefsCol.Get( E_COL.RED ), 0, 100 + MgrSystem.FS_W12 * 2, MgrSystem.FS_W12, null );
		MgrWnd.CreateLbl( lbl3 );
	}

	/// <summary>
	/// プラグイン：海のシェーダー側を制御する
	/// </summary>
	public class OceanWave
	{
		/// <summary>
		/// m_object stays null when FindObject finds nothing, and every wave call then does
		/// nothing.
		/// </summary>
		private GameObject m_object;

		//!< バックアップ用
		Vector4 m_vSpeedBackUp;

		/// <summary>コンストラクタ</summary>
		public OceanWave() {
			// Starts with no backup, marked by the zero vector from GetInvalidSpeed.
			m_vSpeedBackUp = GetInvalidSpeed();
		}
		/// <summary>プラグインを探す</summary>
		public void FindObject() {
			Debug.Log("OceanWave:Find pfOceanField(Clone).");
			// Searched by name in Start, so only an ocean object that exists when Start runs is
			// used.
			m_object = GameObject.Find( "pfOceanField(Clone)" );
			Debug.Log("OceanWave:Find finishd.");
		}
		/// <summary>プラグインのWaveSpeedを変更する</summary>
		public void SetWaveSpeed(float _fSpeed = 0) {
		
			if( m_object == null ) {
				return;
			}

			// Only the first call after a revert saves the shader's speed, so repeated calls keep
			// the pre-event value as the backup.
			Material material = m_object.GetComponent<Renderer>().material;

			// 変更する前に一時的にバックアップしておく
			//※嵐、渦潮、以外のイベントでは初期化を行なう
			if( m_vSpeedBackUp == GetInvalidSpeed() )
			{
				// 通常は、普通
				m_vSpeedBackUp = material.GetVector( "WaveSpeed" );
			}

			// Only the x and y components take the new speed; z and w keep their backed-up values.
			material.SetVector( "WaveSpeed", new Vector4( _fSpeed, _fSpeed, m_vSpeedBackUp.z, m_vSpeedBackUp.w ) );
		}

		/// <summary>波速度を元の値に戻す</summary>
		public void RevertWaveSpeed() {

			if( m_object == null ) {
				return;
			}

			// With no backup saved there is nothing to restore, so the shader value is left as it
			// is.
			if( m_vSpeedBackUp == GetInvalidSpeed() )
			{
				return;
			}

			Material material = m_object.GetComponent<Renderer>().material;

			// 波速度をバックアップデータに戻す
			material.SetVector( "WaveSpeed", m_vSpeedBackUp );

			// 無効状態にする
			m_vSpeedBackUp = GetInvalidSpeed();
		}

		/// <summary>初期化専用の波速度を返す</summary>
		private Vector4 GetInvalidSpeed()
		{
			// The zero vector serves as the "no backup" marker in both SetWaveSpeed and
			// RevertWaveSpeed.
			return Vector4.zero;
		}
	}
}
