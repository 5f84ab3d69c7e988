/*
 * Runs scripted camera scenes over the sea field. Each E_STATE indexes m_arAction, a SceneMaker
 * whose initializer builds a CameraSeaController subclass, adds its position keys and reserves
 * timed effects on the manager objects. ChangeState clears the previous scene. ChangeStateInternal
 * then stores the new state and calls InitCameraScene, which shows the ships, clears the managers,
 * attaches effects for the logbook kind, builds the scene, sets its end time and ship speeds, and
 * steps everything once. On the next Update the state no longer matches m_eStateLog, so the CoMove
 * coroutine is restarted; it advances the controller every frame while the managers are updated
 * alongside it. EmitEffect and InitGlobalPosition take an EffectInfo and turn its position list
 * into particles, rocks, ice, boxes, seagulls or ship swings, using the shared ship ID lists, the
 * logbook kind and the travel direction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public	class	CameraSea : CameraBase
{
	/// <summary>
	/// Holds the logbook kind and the current camera state. LOG_KIND and STATE read through it, and
	/// only ChangeStateInternal writes the state.
	/// </summary>
	private	CameraSeaElement	m_element	= new CameraSeaElement( E_LOGBOOK_KIND.INVALID, E_STATE.NONE );
	/// <summary>
	/// The state for which CoMove was last started. Update compares it with STATE to decide when to
	/// restart the coroutine. ChangeStateInternal resets it to NONE so the next Update restarts it,
	/// and GetAnotherState uses it to avoid picking the same state again.
	/// </summary>
	private	E_STATE			m_eStateLog	= E_STATE.NONE;

	/// <summary>
	/// The travel direction is kept as a 2D value inside a Vector3: DIRECTION_2D uses its x and y,
	/// and DIRECTION_3D maps a world (x, 0, z) into it. For example, setting DIRECTION_3D to (1, 0,
	/// 2) stores (1, 2, 0), and the getter rebuilds (1, 0, 2).
	/// </summary>
	private	Vector3	m_vDirection	= Vector3.forward;

	/// <summary>
	/// Update and ChangeStateInternal start and stop the CoMove coroutine through this string, so
	/// it has to match the method name exactly.
	/// </summary>
	const	string	strCoName	= "CoMove";

	/// <summary>
	/// Controller of the running scene. CreateCameraController replaces it and TermController
	/// releases it. _GetTargetShip and InitGlobalPosition cast it to CameraSeaMix to find the ship
	/// the scene follows.
	/// </summary>
	private	CameraSeaController		m_rController	= null;

	/// <summary>
	/// Ally ship manage IDs with zeros and duplicates removed by _SetShipID. When this list is
	/// empty, ChangeStateInternal turns any requested state into NONE.
	/// </summary>
	private List< int >	m_arShipID		= new List< int >();
	/// <summary>
	/// Enemy ship manage IDs. SetShipID empties this list, so enemy IDs have to be set after ally
	/// IDs.
	/// </summary>
	private	List< int >	m_arShipEnemyID	= new List< int >();

	/// <summary>
	/// One LightController per child Light of the camera. It is rebuilt on every SetActiveLight
	/// call and walked by SetLightIntensity and RevertLightIntensity.
	/// </summary>
	private	LightController[]		m_arLightController	= null;

	// 演出を行うためのアクション
	private	SceneMaker[]			m_arAction	= new SceneMaker[ (int)E_STATE.MAX ];

	/// <summary>
	/// Outer index is (int)E_LOGBOOK_KIND; each inner array lists the scene states allowed for that
	/// logbook kind. InitLogbookStateCombination fills it.
	/// </summary>
	private CameraSeaFunc.SeaStateMenu[][]			m_stateList		= null;
	private CameraSeaFunc.ManagerState				m_stateChanger	= null;
	private CameraSeaFunc.ManagerFade				m_fadeChanger	= null;
	private CameraSeaFunc.ManagerShipDisp			m_shipChanger	= null;
	private CameraSeaFunc.ManagerEnemyShipDisp		m_enemyChanger	= null;
	private CameraSeaFunc.ManagerLight				m_lightChanger	= null;
	private CameraSeaFunc.ManagerEffect				m_effectChanger	= null;
	/// <summary>
	/// All six managers in the order InitManager adds them: state, fade, ship, enemy, light,
	/// effect. Update and InitCameraScene update them in this order, and InitCameraScene clears
	/// them in the same order.
	/// </summary>
	private	List< CameraSeaFunc.IManager >			m_arManager		= new List<CameraSeaFunc.IManager>();

	/// <summary>
	/// Chooses which fleet position SetTrouble05 and SetTrouble06 follow. The value 2 means the
	/// second ship and 4 the last; 3 depends on the fleet size, and any other value means the top
	/// ship.
	/// </summary>
	private	int										m_nFocusShipOrder	= 0;

	/// <summary>
	/// AttachEffects, StopShipAndWave and the trouble scenes read this while a scene is built, so
	/// it has to be set before ChangeState is called.
	/// </summary>
	public	E_LOGBOOK_KIND		LOG_KIND
	{
		get { return m_element.LOGBOOK_KIND; }
		set { m_element.LOGBOOK_KIND	= value; }
	}
	/// <summary>
	/// Read-only here; the state changes only through ChangeState or ChangeStateInternal.
	/// </summary>
	public	E_STATE		STATE
	{
		get { return m_element.CAMERA_STATE; }
	}

	public	Vector2	DIRECTION_2D
	{
		get { return m_vDirection; }
		set { m_vDirection	= value; }
	}
	public	Vector3	DIRECTION_3D
	{
		get { return new Vector3( DIRECTION_2D.x, 0.0f, DIRECTION_2D.y ); }
		set { DIRECTION_2D	= new Vector2( value.x, value.z ); }
	}

	/// <summary>
	/// True when the direction's x is positive, e.g. (1, 0) is reversed while (-1, 0) and (0, 1)
	/// are not. Scenes and effect placement use it to mirror x offsets and the ship's swing side.
	/// </summary>
	public bool IS_REVERSE
	{
		get { return 0 < DIRECTION_2D.x; }
	}

	/// <summary>
	/// Read when SetTrouble05 or SetTrouble06 builds its scene, so it has to be set before changing
	/// to those states.
	/// </summary>
	public	int		FOCUS_SHIP_ORDER
	{
		get { return m_nFocusShipOrder; }
		set { m_nFocusShipOrder	= value; }
	}

	public	void	Awake()
	{
	}

	public	void	OnEnable()
	{
	}

	public override	void	Start()
	{
	}

	public override	void	Update()
	{
		// While the camera is inactive, no coroutine restart, manager update or base update
		// happens this frame.
		if( IsActive() == false )
		{
			return;
		}
		else
		{
			;
		}

		// A state change made by ChangeStateInternal leaves m_eStateLog at NONE, so the first
		// active frame afterwards stops any running CoMove and starts a new one for the new scene.
		// When the new state is NONE the two values already match and no coroutine starts.
		if( m_eStateLog != STATE )
		{
			StopCoroutine( strCoName	);
			StartCoroutine( strCoName	);

			m_eStateLog	= STATE;
		}
		else
		{
			;
		}

		// Managers are stepped every active frame after the coroutine check and before the base
		// camera update.
		m_arManager.ForEach( ( _manager ) =>
			{
				_manager.Update();
			}
		);

		base.Update();
	}

	public	void	LateUpdate()
	{
	}

	public	void	OnDisable()
	{
	}

	public	void	OnDestroy()
	{
	}

	/// <summary>
	/// InitManager runs first because the managers it creates are dereferenced later by Clear and
	/// by the scene initializers registered in InitTable.
	/// </summary>
	public	CameraSea() :
		base()
	{
		InitManager();
		InitTable();
		InitLogbookStateCombination();
		InitGUI();
	}

	public override	void	InitPos()
	{
		// Default placement for the sea camera: a position up and behind, with the reference point
		// at the origin, passed to the base class.
		SetPosRef( new Vector3( 0.0f, 150.0f, -400.0f ), Vector3.zero );
	}


	// 演出シーンの変更（トラブルシーンなどを一瞬で終了して次に設定したシーンに切り替える）
	public	void	ChangeState( CameraSea.E_STATE _state, float _fShipOffsetTime = 0.0f )
	{
		// Tears down the previous controller, fade, light intensity and spawned rock, ice, boxes
		// and seagulls before the new scene is built, so nothing from the old scene carries over.
		Clear();

		ChangeStateInternal( _state, _fShipOffsetTime );
	}

	public	void	ChangeStateInternal( CameraSea.E_STATE _state, float _fShipOffsetTime = 0.0f )
	{
		// m_eStateLog is NONE only when no coroutine was started for a scene, so stopping is
		// skipped then.
		if( m_eStateLog != E_STATE.NONE )
		{
			StopCoroutine( strCoName	);
		}

		// Without ally ships there is nothing to follow, so every request becomes the NONE scene
		// and no scene is built.
		if( m_arShipID.Count == 0 )
		{
			_state	= E_STATE.NONE;
		}
		else
		{
			;
		}

		m_element.CAMERA_STATE	= _state;

		Debug.Log( "ChangeState:" + _state );

		// Clearing the log makes the next Update see a mismatch with STATE and restart CoMove for
		// the new scene.
		m_eStateLog	= E_STATE.NONE;

		// NONE builds no scene, so the previous controller stays in place unless Clear ran first.
		if( E_STATE.NONE != _state )
		{
			InitCameraScene( _fShipOffsetTime );
		}
		else
		{
			;
		}
	}

	/// <summary>
	/// The logbook value is used directly as the array index, so it has to be within the 101
	/// entries built by InitLogbookStateCombination.
	/// </summary>
	public CameraSeaFunc.SeaStateMenu[] GetStateList( E_LOGBOOK_KIND logbook )
	{
		return m_stateList[ (int)logbook ];
	}

	public void SetShipID( List< int > _arShipID		)
	{
		// Both lists are emptied here, so SetEnemyShipID has to be called after this method or the
		// enemy IDs are lost.
		m_arShipID.Clear();
		m_arShipEnemyID.Clear();

		m_arShipID	= _SetShipID( _arShipID );
	}

	public void SetEnemyShipID( List< int > _arShipID		)
	{
		// Only replaces the enemy list; the same filtering applies, e.g. [7, 7, 0] becomes [7].
		m_arShipEnemyID	= _SetShipID( _arShipID );
	}

	public void Clear()
	{
		// Calls Last on the running controller and drops it, then resets fade and light.
		TermController();
		m_fadeChanger.Reset();

		m_lightChanger.Reset();
		// Restores the camera's own lights; the intensity SetLightIntensity also passed to
		// MgrGVEventField is not touched here.
		RevertLightIntensity();

		// The drift boxes and seagulls are static, so this clears those shared by every CameraSea
		// instance.
		m_driftBoxes.Destory();
		m_seagulls.Destory();

		// Rock and ice are also static and were created by CreateRock or CreateIce; they are
		// destroyed and the references cleared so the next scene can make new ones.
		if( m_rock != null )
		{
			GameObject.Destroy( m_rock );
			m_rock = null;
		}
		if( m_ice != null )
		{
			GameObject.Destroy( m_ice );
			m_ice = null;
		}
	}

	/// <summary>
	/// With fewer than two candidates, the first entry is returned even if it equals the last
	/// started state. Otherwise it draws random indices until it finds a state different from
	/// m_eStateLog; for a list of TROUBLE_01 and TROUBLE_02 with TROUBLE_01 logged, it returns
	/// TROUBLE_02.
	/// </summary>
	public	CameraSea.E_STATE GetAnotherState( E_LOGBOOK_KIND logbook )
	{
		int state_max	= GetStateList( logbook ).Length;
		if( state_max < 2 )
		{
			return GetStateList( logbook )[ 0 ].m_state;
		}
		while( true )
		{
			int random			= UnityEngine.Random.Range( 0, state_max );
			CameraSea.E_STATE state	= GetStateList( logbook )[ random ].m_state;
			if( m_eStateLog != state )
			{
				return state;
			}
		}
	}

#region 経過時間からカメラの位置を更新する
	/// <summary>
	/// Works only on NoReverseToGlobal lists. It turns every ship-relative offset into a world
	/// position next to the scene's target ship, so later emits can place effects there.
	/// </summary>
	public	void	InitGlobalPosition( float _fTime, CameraSeaFunc.EffectInfo _effectInfo )
	{
		if( _effectInfo.TIME_POS_LIST.GetListType() != typeof( CameraSeaFunc.TimePositionNoReverseToGlobal ) )
		{
			return;
		}
		else
		{
			;
		}

		CameraSeaMix	pMix	= m_rController as CameraSeaMix;
		// Returns early when the controller has no target ship or its manage ID is zero or less;
		// in that case the list positions are left unchanged.
		if( null == pMix.TARGET_SHIP_MAP || 0 >= pMix.TARGET_SHIP_MAP.MANAGE_ID )
		{
			return;
		}
		else
		{
			;
		}
		ShipMap			pShip	= MgrGVShip.Find( pMix.TARGET_SHIP_MAP.MANAGE_ID ) as ShipMap;
		if( null == pShip )
		{
			return;
		}
		else
		{
			;
		}

		Vector3	vShip	= pShip.transform.position;
		// Keeps the ship's horizontal position but moves the height up to the deck anchor.
		vShip.y			= pShip.GetEffPos( ShipBase.E_EFF_POS.DECK ).position.y;	// 甲板の高さに限定
		_effectInfo.TIME_POS_LIST.ForEach( ( item ) =>
			{
				CameraSeaFunc.TimePositionNoReverseToGlobal	time_pos	= item as CameraSeaFunc.TimePositionNoReverseToGlobal;
				Vector3	vToGlobal	= time_pos.GetPosition( false );
				// In reversed travel the offset's x is negated before rotation, so a point meant
				// for one side of the ship stays on the same side as seen by the camera.
				if( IS_REVERSE )
				{
					vToGlobal.x	*= -1.0f;
				}
				else
				{
					;
				}
				// The offset is rotated by the ship's local rotation, then added to the deck
				// point. For example, offset (0, 0, 0) from SetRock or SetIce resolves to the
				// ship's position at deck height.
				time_pos.SetGlobal( vShip + pShip.transform.localRotation * vToGlobal );
			}
		);
	}
#endregion

#region 演出のパーティクル関係
	/// <summary>
	/// Emits at most once per call, when the list reports it is on time for _fTime. The branch is
	/// chosen by the concrete type of the position list and, within a branch, by the effect code.
	/// Each branch stores the resulting effect IDs back in EMITTED_ID_LIST.
	/// </summary>
	public	void	EmitEffect( float _fTime, CameraSeaFunc.EffectInfo _effectInfo )
	{
		if( false == _effectInfo.TIME_POS_LIST.IsOnTime( _fTime ) )
		{
			return;
		}
		else
		{
			;
		}

		// Positions resolved next to the target ship by InitGlobalPosition. Some effect codes
		// stand for rock, ice or a swing instead of a particle: COIN2 makes a rock, ICE makes ice,
		// and DAMAGE_S only swings the ship.
		if( _effectInfo.TIME_POS_LIST.GetListType() == typeof( CameraSeaFunc.TimePositionNoReverseToGlobal ) )
		{
			if( IsRockDisp( _effectInfo.EFFECT ) == true )	// 「岩」を出す
			{
				CreateRock(	_GetTargetShip(),
							Quaternion.LookRotation( DIRECTION_3D ),
							IS_REVERSE );
				// A right-side swing when reversed and a left-side one otherwise, matching the
				// side the rock is mirrored to.
				_GetTargetShip().Swing( IS_REVERSE ? ShipBase.E_SHIP_SIDE.RIGHT : ShipBase.E_SHIP_SIDE.LEFT );	// 自艦を揺らす
				// No particle was emitted, so a one-entry list holding -1 is stored to mark the
				// effect as handled.
				_effectInfo.EMITTED_ID_LIST	= MakeDummyList();
			}
			else if( IsIceDisp( _effectInfo.EFFECT ) == true )	// 「氷」を出す
			{
				CreateIce(	_GetTargetShip(),
							Quaternion.LookRotation( DIRECTION_3D ),
							IS_REVERSE );
				_GetTargetShip().Swing( IS_REVERSE ? ShipBase.E_SHIP_SIDE.RIGHT : ShipBase.E_SHIP_SIDE.LEFT );	// 自艦を揺らす
				_effectInfo.EMITTED_ID_LIST	= MakeDummyList();
			}
			else if( IsShipSwing( _effectInfo.EFFECT ) == true )	// 船を揺らす
			{
				_GetTargetShip().Swing( IS_REVERSE ? ShipBase.E_SHIP_SIDE.RIGHT : ShipBase.E_SHIP_SIDE.LEFT );	// 自艦を揺らす
				_effectInfo.EMITTED_ID_LIST	= MakeDummyList();
			}
			else
			{
				// Any other effect code becomes a single particle on the target ship, or an empty
				// list when there is none.
				_effectInfo.EMITTED_ID_LIST	= EmitShipEffectNoReverseToGlobal( _fTime, _effectInfo, _GetTargetShip() );
			}
		}
		else if( _effectInfo.TIME_POS_LIST.GetListType() == typeof( CameraSeaFunc.TimePositionFromCameraToGlobal ) )
		{
			// A camera-relative offset, mirrored when reversed, is converted to world space using
			// the camera's position and travel direction.
			Vector3	vRelative	= _effectInfo.TIME_POS_LIST.GetPosition( _fTime, IS_REVERSE );
			Vector3	vGlobal		= ConvertLocalToGlobal( vRelative );
			// The world height is forced to 1 so boxes, seagulls and particles sit on the water
			// plane whatever the camera height.
			vGlobal.y	= 1.0f;
			if( IsBoxDisp( _effectInfo.EFFECT ) == true )	// 「箱」を出す
			{
				// The COIN code spawns a drift box in the shared static collection instead of a
				// particle.
				m_driftBoxes.Create( vGlobal );
				_effectInfo.EMITTED_ID_LIST	= MakeDummyList();
			}
			else if( IsSeagullDisp( _effectInfo.EFFECT ) == true )	// 「海鳥」を出す
			{
				// The ST_ELMO_G_2D code spawns seagulls aimed at the target ship, with the
				// flagship size and travel side passed along.
				m_seagulls.Create( vGlobal, _GetTargetShip(), IsFlagShipBig(), IS_REVERSE );
				_effectInfo.EMITTED_ID_LIST	= MakeDummyList();
			}
			else
			{
				_effectInfo.EMITTED_ID_LIST	= EmitAbsolutePositionEffect( _effectInfo, vGlobal );
			}
		}
		else if( _effectInfo.TIME_POS_LIST.GetListType() == typeof( CameraSeaFunc.TimePositionFromCamera ) )
		{
			// Camera-relative placement: the particle is parented to the camera transform at the
			// offset, so it moves with the camera.
			Vector3	vLocal	= _effectInfo.TIME_POS_LIST.GetPosition( _fTime, IS_REVERSE );
			_effectInfo.EMITTED_ID_LIST	= EmitRelativePositionEffect( _effectInfo, transform, vLocal );
		}
		else
		{
			// Lists of any other type emit the effect once per ally ship (see EmitAllShipsEffect).
			_effectInfo.EMITTED_ID_LIST	= EmitAllShipsEffect( _fTime, _effectInfo );
		}
	}

	///
	/// 演出を足す
	/// 
	// Debug
	[System.Diagnostics.Conditional("DEBUG_CAMERA_SEA")]
	public	void	AddDebugScene( S_INFO_EVENT_FIELD eventInfo	)
	{
	}
	// Debug
	[System.Diagnostics.Conditional("DEBUG_CAMERA_SEA")]
	public void GetIndex( ref int index )
	{
		// Because of the Conditional attribute, calls to this method are removed unless
		// DEBUG_CAMERA_SEA is defined, and the ref argument then keeps the caller's value. Without
		// a controller it is also left unchanged.
		if( m_rController == null )
		{
			return;
		}
		else
		{
			;
		}
		index = m_rController.TIME_KEEPER.INDEX;
	}
	/// <summary>
	/// Same pattern as GetIndex: the call disappears without DEBUG_CAMERA_SEA, and with no
	/// controller the caller's value stays as it was.
	/// </summary>
	[System.Diagnostics.Conditional("DEBUG_CAMERA_SEA")]
	public void GetTimePercentage( ref float percentage )
	{
		if( m_rController == null )
		{
			return;
		}
		else
		{
			;
		}
		percentage = m_rController.TIME_KEEPER.TIME_PERCENT;
	}
#endregion

#region ライト関係
	/// <summary>
	/// Enables or disables every Light under the camera and rebuilds the LightController array from
	/// them. The rebuild happens on every call, so controllers made earlier are replaced.
	/// </summary>
	protected override void SetActiveLight( bool bActive )
	{
		// カメラの子にある　Directional Light - 2　を利用する
		Light[] lights = GetComponentsInChildren<Light>();
		m_arLightController = new LightController[lights.Length];
		for( int i = 0; i < lights.Length; i++ )
		{
			lights[i].enabled = bActive;
			m_arLightController[ i ]	= new LightController( lights[ i ] );
		}
	}
	/// <summary>
	/// The intensity is sent both to the field manager and to each camera light controller;
	/// AttachEffects uses 0.7 for the burn logbook kinds.
	/// </summary>
	private void SetLightIntensity( float intensity )
	{
		MgrGVEventField.Inst.SetLightIntensity( intensity );
		foreach( LightController controller in m_arLightController )
		{
			controller.SetIntensity( intensity );
		}
	}
	/// <summary>
	/// Calls RevertIntensity on each controller in m_arLightController; Clear uses it to undo
	/// SetLightIntensity on the camera lights.
	/// </summary>
	private	void	RevertLightIntensity()
	{
		foreach( LightController controller in m_arLightController )
		{
			controller.RevertIntensity();
		}
	}
#endregion

#region アニメーション

	/// <summary>
	/// Calls the controller's Update once per frame until it returns false, then waits one more
	/// frame before ending. Update and ChangeStateInternal start and stop it by name through
	/// strCoName.
	/// </summary>
	private	IEnumerator	CoMove()
	{
		while( m_rController.Update( this ) == true ){ yield return null; }
		yield return null;
	}

	/// <summary>
	/// The duration registered for the state in InitTable; for NONE it is SceneMaker's default of
	/// 6.
	/// </summary>
	public	float	GetEndTime( E_STATE state )
	{
		return m_arAction[ (int)state ].GetEndTime();
	}
#endregion

#region パーツの初期化
	/// <summary>
	/// Shows the ally ships and hides the enemy ones; scenes that need enemies reserve them through
	/// m_enemyChanger. Managers are cleared before AttachEffects and the scene initializer reserve
	/// into them. Clearing afterwards would drop those reservations.
	/// </summary>
	protected void InitCameraScene( float _fShipOffsetTime = 0.0f )
	{
		DispAllShips( true, false );	// 自艦を表示
		foreach(CameraSeaFunc.IManager manager in m_arManager)
		{
			manager.Clear();
		}
		AttachEffects();	// パーティクルの設定
		// Runs the state's Set method, which replaces m_rController through
		// CreateCameraController. Everything below therefore acts on the new controller, so this
		// call has to come first.
		m_arAction[ (int)STATE ].InitScene();	// 演出のためにカメラと船を動かす
		float fEndTime = GetEndTime( STATE );
		// Only an exact END_TIME of 10.1 on the field manager raises the scene end time to 14.1;
		// the trouble scenes add extra keys under the same check.
		if( MgrGVEventField.Inst.END_TIME == 10.1f )
		{
			// とりあえず下駄履かせる
			fEndTime = 14.1f;
		}
		else
		{
			;
		}
		m_rController.SetEndTime( fEndTime );
		// Ship and wave speeds are set from the new STATE and LOG_KIND after the scene is built.
		StopShipAndWave();
		// Hands the filtered ship lists and the offset time to the new controller.
		m_rController.AddEnd( m_arShipID, m_arShipEnemyID, _fShipOffsetTime );
		MgrGVEventField.Inst.SimulateTrail();
		// One controller step and one manager update place the camera and effects at the start of
		// the scene in this frame, before CoMove takes over.
		m_rController.Update( this );
		m_arManager.ForEach( ( _manager ) =>
			{
				_manager.Update();
			}
		);
	}

	/// <summary>
	/// True only for SEAWEED and SEAWEED_CHOICE; StopShipAndWave uses it to skip the ship ripples
	/// for those kinds.
	/// </summary>
	private bool IsSeawood()
	{
		return (	LOG_KIND == E_LOGBOOK_KIND.SEAWEED ||
					LOG_KIND == E_LOGBOOK_KIND.SEAWEED_CHOICE	);
	}

	/// <summary>
	/// 自艦・敵艦の進行を停止させます
	/// </summary>
	private void StopShipAndWave()
	{
		// Sets ship speeds for the scene. States not listed, such as LEAVE_A or CALL_A, leave the
		// speeds as they are.
		switch( STATE )
		{
		case E_STATE.STOP_01:
		case E_STATE.STOP_02:
		case E_STATE.TROUBLE_01:
		case E_STATE.TROUBLE_02:
		case E_STATE.TROUBLE_04:
		case E_STATE.TROUBLE_05:
		case E_STATE.TROUBLE_06:
			// Storm logbook kinds keep the fleet moving at the event speed plus 15. Other kinds
			// stop both fleets and the ocean waves, and show ripples unless the kind is seaweed.
			if( MgrGVEventField.IsStorm( LOG_KIND ) )
			{
				FixShipVelocity( m_arShipID, 15.0f );
			}
			else
			{
				StopShipVelocity( m_arShipID );
				StopShipVelocity( m_arShipEnemyID );
				MgrGVEventField.Inst.SetOceanWaveSpeed( 0.0f );
				if( !IsSeawood() )
				{
					MgrGVEventField.Inst.DispShipsRipple( true );
				}
				else
				{
					;
				}
			}
			break;
		case E_STATE.LEAVE_01:
		case E_STATE.LEAVE_02:
		case E_STATE.LEAVE_03:
		case E_STATE.CALL_01:
			// Every listed case uses FixShipVelocity, which sets forward speed to
			// ShipMap.VELOCITY_FOR_EVENT plus the given amount; here that is +15.
			FixShipVelocity( m_arShipID, 15.0f );
			break;

		case E_STATE.CHASE_A:
		case E_STATE.CHASE_B:
			// Chase scenes run the ally ships 20 above the event speed.
			FixShipVelocity( m_arShipID, 20.0f );
			break;

		case E_STATE.BATTLE_01:
		case E_STATE.OTHER_01:
			FixShipVelocity( m_arShipID, 0.0f );
			break;

		case E_STATE.BATTLE_03:
			// The only case below the event speed: 5 less than ShipMap.VELOCITY_FOR_EVENT.
			FixShipVelocity( m_arShipID, -5.0f );
			break;

		case E_STATE.BATTLE_02:
		case E_STATE.DISCOVERY_02:
			// Both fleets move here, allies at +4 and enemies at +2, so the allies slowly gain on
			// the enemy.
			FixShipVelocity( m_arShipID, 4.0f );
			FixShipVelocity( m_arShipEnemyID, 2.0f );
			break;

		case E_STATE.CALL_02:
		case E_STATE.CALL_03:
			FixShipVelocity( m_arShipID, 0.0f );
			break;
		}
	}

	/// <summary>
	/// 演出時のパーティクル調整
	/// </summary>
	private	void	AttachEffects()
	{
		// Reserves the effects tied to the logbook kind at time 0, independent of which scene
		// state was chosen. Kinds not listed, and the WRECK and MYSTERY_FOG groups, reserve
		// nothing.
		switch( LOG_KIND )
		{
		case E_LOGBOOK_KIND.SEAWEED:
		case E_LOGBOOK_KIND.SEAWEED_CHOICE:
		case E_LOGBOOK_KIND.AVOID_SEAWEED:
		case E_LOGBOOK_KIND.SARGASSO:
		case E_LOGBOOK_KIND.AVOID_SEAWEED_SHIP_SKILL:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.WATERWEED );
			break;

		case E_LOGBOOK_KIND.MOUSE:
		case E_LOGBOOK_KIND.MOUSE_CHOICE:
		case E_LOGBOOK_KIND.AVOID_MOUSE:
		case E_LOGBOOK_KIND.AVOID_MOUSE_SHIP_SKILL:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.RAT );
			break;

		case E_LOGBOOK_KIND.SCURVY:
		case E_LOGBOOK_KIND.SCURVY_CHOICE:
		case E_LOGBOOK_KIND.SCURVY_POW:
		case E_LOGBOOK_KIND.SCURVY_POW_CHOICE:
		case E_LOGBOOK_KIND.AVOID_SCURVY:
		case E_LOGBOOK_KIND.AVOID_SCURVY_SHIP_SKILL:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.SCURVY );
			break;

		case E_LOGBOOK_KIND.ICE:
		case E_LOGBOOK_KIND.AVOID_ICE:
		case E_LOGBOOK_KIND.AVOID_ICE_SHIP_SKILL:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.ICE );
			// Besides the ICE particle, an ice object is reserved; it is created when EmitEffect
			// sees ICE with a NoReverseToGlobal list.
			SetIce();	// タイミングはトラブルステート中央
			break;

		case E_LOGBOOK_KIND.BURN:
		case E_LOGBOOK_KIND.BURN_POW:
		case E_LOGBOOK_KIND.AVOID_BURN:
		case E_LOGBOOK_KIND.AVOID_BURN_SHIP_SKILL:
			// Burn kinds dim the light to 0.7 and add a tinted fade plus the SUNBAKED effect
			// instead of a particle reservation.
			SetLightIntensity( 0.7f );
			SetSunbakedEffect();
			break;

		case E_LOGBOOK_KIND.FIRE:
		case E_LOGBOOK_KIND.FIRE_CHOICE:
		case E_LOGBOOK_KIND.AVOID_FIRE:
		case E_LOGBOOK_KIND.AVOID_FIRE_SHIP_SKILL:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.CATCH_FIRE );
			break;

		case E_LOGBOOK_KIND.QUARREL:
		case E_LOGBOOK_KIND.QUARREL_CHOICE:
		case E_LOGBOOK_KIND.REBELLION:
		case E_LOGBOOK_KIND.AVOID_QUARREL:
		case E_LOGBOOK_KIND.AVOID_QUARREL_SHIP_SKILL:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.COMETBLOWS );
			break;

		case E_LOGBOOK_KIND.CARGO_OVER:
		case E_LOGBOOK_KIND.CARGO_OVER_CHOICE:
		case E_LOGBOOK_KIND.AVOID_CARGO_OVER:
		case E_LOGBOOK_KIND.AVOID_CARGO_OVER_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_CARGO_OVER_TRADE_SHIP:
			// The last argument turns off the random choice that the storm kinds use, and the
			// OVERLOAD effect is reserved twice.
			SinkShips( 3.5f, 0.16f, false );
			m_effectChanger.Reserve( 0.0f, E_EFFECT.OVERLOAD );
			m_effectChanger.Reserve( 0.0f, E_EFFECT.OVERLOAD );
			break;

		case E_LOGBOOK_KIND.WRECK:
		case E_LOGBOOK_KIND.WRECK_LIGHT:
		case E_LOGBOOK_KIND.WRECK_DAMAGE:
			break;

		case E_LOGBOOK_KIND.STRANDED:
		case E_LOGBOOK_KIND.STRANDED_CHOICE:
		case E_LOGBOOK_KIND.AVOID_STRANDED:
		case E_LOGBOOK_KIND.AVOID_STRANDED_SHIP_SKILL:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.AGROUND );
			// Besides the AGROUND particle, a rock is reserved; it comes from the COIN2 code
			// through EmitEffect.
			SetRock();	// タイミングはトラブルステート中央
			break;

		case E_LOGBOOK_KIND.STORM:
		case E_LOGBOOK_KIND.STORM_CHOICE:
		case E_LOGBOOK_KIND.CYCLONE:
		case E_LOGBOOK_KIND.CYCLONE_CHOICE:
		case E_LOGBOOK_KIND.HEAVY_STORM:
		case E_LOGBOOK_KIND.AVOID_STORM:
		case E_LOGBOOK_KIND.AVOID_CYCLONE:
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM:
		case E_LOGBOOK_KIND.AVOID_STORM_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_CYCLONE_SHIP_SKILL:
		case E_LOGBOOK_KIND.AVOID_HEAVYSTORM_SHIP_SKILL:
			SinkShips( 3.5f, 0.8f );
			m_effectChanger.Reserve( 0.0f, E_EFFECT.STORM );
			break;

		case E_LOGBOOK_KIND.ST_ELMO_GOOD:
			SinkShips( 2.0f, 0.6f );
			m_effectChanger.Reserve( 0.0f, E_EFFECT.STORM );
			m_effectChanger.Reserve( 0.0f, E_EFFECT.ST_ELMO_G_2D );
			m_effectChanger.Reserve( 0.0f, E_EFFECT.ST_ELMO_G_2D_MAST );
			break;

		case E_LOGBOOK_KIND.ST_ELMO_BAD:
		case E_LOGBOOK_KIND.ST_ELMO_BAD_DMG:
			SinkShips( 3.5f, 0.8f );
			m_effectChanger.Reserve( 0.0f, E_EFFECT.STORM );
			// Range with int bounds excludes 3, so random is 0, 1 or 2, mapping to ST_ELMO_B_2D_1,
			// _2 and _3.
			int random = UnityEngine.Random.Range( 0, 3 );
			E_EFFECT effect	= E_EFFECT.ST_ELMO_B_2D_1;
			if( random == 1 )
			{
				effect	= E_EFFECT.ST_ELMO_B_2D_2;
			}
			else if( random == 2 )
			{
				effect	= E_EFFECT.ST_ELMO_B_2D_3;
			}
			else
			{
				;
			}
			m_effectChanger.Reserve( 0.0f, effect );
			break;

		case E_LOGBOOK_KIND.MYSTERY_FOG:
			break;

		case E_LOGBOOK_KIND.TREASURE_POINT:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.SUNKEN_SHIP );
			break;

		case E_LOGBOOK_KIND.ARRIVAL_TREASURE_POINT:
			m_effectChanger.Reserve( 0.0f, E_EFFECT.SUNKEN_SHIP );
			break;
		}
	}

	/// <summary>
	/// By default both fleets are shown; InitCameraScene calls it with enemies hidden.
	/// </summary>
	private void DispAllShips( bool _ally = true, bool _enemy = true )
	{
		MgrGVEventField.Inst.DispShip( _ally );
		MgrGVEventField.Inst.DispEnemyShip( _enemy );
	}

	private void DispShipsRipple( bool _ally = true )
	{
		MgrGVEventField.Inst.DispShipsRipple( _ally );
	}

	/// <summary>
	/// Forwards the sink parameters to the field manager; isRandom defaults to true, and only the
	/// cargo-over kinds pass false.
	/// </summary>
	private	void	SinkShips( float fMaxWaveRate, float fWaveTimeRate, bool isRandom = true )
	{
		MgrGVEventField.Inst.SinkShip( fMaxWaveRate, fWaveTimeRate, isRandom );
	}

	private	void	StopShipVelocity( List< int > arShipID )
	{
		// IDs with no ShipMap in MgrGVShip are skipped without error.
		foreach( int shipID in arShipID )
		{
			ShipMap shipMap = MgrGVShip.Find( shipID ) as ShipMap;
			if( null == shipMap )
			{
				continue;
			}
			else
			{
				;
			}
			shipMap.StopVelocity();
		}
	}

	private	void	FixShipVelocity( List< int > arShipID , float fAdd = 0)
	{
		foreach( int shipID in arShipID )
		{
			ShipMap shipMap = MgrGVShip.Find( shipID ) as ShipMap;
			if( null == shipMap )
			{
				continue;
			}
			else
			{
				;
			}

			// Only forward local speed is set. For example, with an add of 20 it becomes
			// ShipMap.VELOCITY_FOR_EVENT + 20, and sideways and vertical speed are 0.
			shipMap.SetLocalVelocity( new Vector3( 0.0f, 0.0f, ShipMap.VELOCITY_FOR_EVENT + fAdd ) );
		}
	}

	/// <summary>
	/// Returns an effect ID, or -1 when there is no ship. NoReverseToGlobal lists emit at their
	/// resolved world position with Z testing off, so the effect draws over the ship. Other lists
	/// emit through the ship itself.
	/// </summary>
	private	static	int	EmitShipEffect( float _fTime, ShipMap _rShip, CameraSeaFunc.EffectInfo _effectInfo )
	{
		if( null == _rShip )
		{
			return -1;
		}
		else
		{
			;
		}

		if( _effectInfo.TIME_POS_LIST.GetListType() == typeof( CameraSeaFunc.TimePositionNoReverseToGlobal ) )
		{
			int iID	= MgrGVEffect.Emit( _effectInfo.EFFECT, _effectInfo.TIME_POS_LIST.GetPosition( _fTime, false ) );
			EffectBase	effect	= MgrGVEffect.Find( iID );
			effect.IgnoreZTest();
			return iID;
		}
		else
		{
			return _rShip.EmitEffect( _effectInfo.EFFECT, false );
		}
	}

	// 全ての船にエフェクトを表示させる
	private	List< int >	EmitAllShipsEffect( float _fTime, CameraSeaFunc.EffectInfo _effectInfo )
	{
		// One entry per ally ship that receives the effect, in the order of m_arShipID.
		List< int > arEmittedID	= new List< int >();
		foreach( int shipID in m_arShipID )
		{
			ShipMap shipMap = MgrGVShip.Find( shipID ) as ShipMap;

			bool isTarget	= true;	// 指定のエフェクト以外は全ての船に表示させる
			// AGROUND and ICE go only on the scene's target ship; every other effect goes on all
			// ally ships. If the target ship no longer exists, _GetTargetShip returns null and no
			// ship matches.
			if( _effectInfo.EFFECT == E_EFFECT.AGROUND ||
				_effectInfo.EFFECT == E_EFFECT.ICE	)
			{
				isTarget	= _GetTargetShip() == shipMap;	// 途中インスタンスが消されたら指定の船は無くなるのでチェック
			}
			else
			{
				;
			}
			if( isTarget == false )
			{
				continue;
			}
			else
			{
				;
			}

			arEmittedID.Add( EmitShipEffect( _fTime, shipMap, _effectInfo ) );
		}
		return arEmittedID;
	}

	/// <summary>
	/// Returns null when the controller is not a CameraSeaMix, has no target ship map, or the
	/// target's manage ID is 0. Otherwise it looks the ship up again in MgrGVShip on every call.
	/// </summary>
	private	ShipMap	_GetTargetShip()
	{
		if( ( m_rController as CameraSeaMix ) == null )
		{
			return null;
		}
		else
		{
			;
		}

		if( null == ( m_rController as CameraSeaMix ).TARGET_SHIP_MAP )
		{
			return null;
		}
		else
		{
			;
		}
		if( ( m_rController as CameraSeaMix ).TARGET_SHIP_MAP.MANAGE_ID == 0 )
		{
			return null;
		}
		else
		{
			;
		}
		return MgrGVShip.Find( ( m_rController as CameraSeaMix ).TARGET_SHIP_MAP.MANAGE_ID ) as ShipMap;
	}

	// 演出エフェクト判定
	private	static	bool	IsBoxDisp( E_EFFECT effect )
	{
		// Each Is/Get pair ties a placeholder effect code to a special object: SetDriftBox
		// reserves GetBoxDisp and EmitEffect recognises it with IsBoxDisp, so both halves of a
		// pair must name the same code.
		return ( E_EFFECT.COIN == effect );
	}
	private	static	E_EFFECT	GetBoxDisp()
	{
		return E_EFFECT.COIN;
	}
	private	static	bool	IsRockDisp( E_EFFECT effect )
	{
		return ( E_EFFECT.COIN2 == effect	);
	}
	private	static	E_EFFECT	GetRockDisp()
	{
		return E_EFFECT.COIN2;
	}
	private	static	bool	IsIceDisp( E_EFFECT eEffect )
	{
		return ( E_EFFECT.ICE == eEffect );
	}
	private	static	E_EFFECT	GetIceDisp()
	{
		return E_EFFECT.ICE;
	}
	private	static	bool	IsSeagullDisp( E_EFFECT effect )
	{
		return ( E_EFFECT.ST_ELMO_G_2D == effect );
	}
	private	static	E_EFFECT	GetSeagullDisp()
	{
		return E_EFFECT.ST_ELMO_G_2D;
	}
	private static bool IsShipSwing( E_EFFECT effect	)
	{
		return ( E_EFFECT.DAMAGE_S == effect	);
	}
	private	static	E_EFFECT	GetShipSwing()
	{
		return E_EFFECT.DAMAGE_S;
	}

	/// <summary>
	/// A one-entry list holding -1, stored when an effect was handled without emitting a particle.
	/// </summary>
	private	static	List< int >	MakeDummyList()
	{
		List<int> list = new List<int>();
		list.Add( -1 );
		return list;
	}

	/// <summary>
	/// Returns an empty list when the ship is null, otherwise a list with the single ID from
	/// EmitShipEffect.
	/// </summary>
	private	static	List< int >	EmitShipEffectNoReverseToGlobal( float _fTime, CameraSeaFunc.EffectInfo _effectInfo, ShipMap rShip )
	{
		List< int >	arEmittedID = new List<int>();
		if( null != rShip )
		{
			arEmittedID.Add( EmitShipEffect( _fTime, rShip, _effectInfo ) );
		}
		else
		{
			;
		}
		return arEmittedID;
	}

	/// <summary>
	/// The effect is parented to the given transform at the local offset.
	/// </summary>
	private	static	List< int >	EmitRelativePositionEffect( CameraSeaFunc.EffectInfo _effectInfo, Transform _parent, Vector3 relataivePos )
	{
		List< int > arEmittedID	= new List<int>();
		arEmittedID.Add( MgrGVEffect.Emit( _effectInfo.EFFECT, _parent, relataivePos ) );
		return arEmittedID;
	}

	private	static	List< int >	EmitAbsolutePositionEffect( CameraSeaFunc.EffectInfo _effectInfo, Vector3 globalPos)
	{
		List< int >	arEmittedID = new List<int>();
		arEmittedID.Add( MgrGVEffect.Emit( _effectInfo.EFFECT, globalPos ) );
		return arEmittedID;
	}

	/// <summary>
	/// The travel direction is turned into a rotation and applied to the offset from the camera
	/// position. With direction (1, 0, 0), an offset (0, 0, 10) ends up 10 units along world +x
	/// from the camera.
	/// </summary>
	private Vector3 ConvertLocalToGlobal( Vector3 relativePosition )
	{
		return ( transform.position + Quaternion.LookRotation( DIRECTION_3D ) * relativePosition );
	}

	/// <summary>
	/// Keeps the first occurrence of each non-zero ID in input order. For example, [3, 0, 5, 3]
	/// becomes [3, 5], and an empty input gives an empty list.
	/// </summary>
	private	static	List< int >	_SetShipID( List< int > _arShipID		)
	{
		List< int >	arResult    = new List< int >();
		for( int loopID = 0; loopID < _arShipID.Count; ++loopID )
		{
			int	iID	= _arShipID[ loopID ];
			if( iID == 0 || arResult.Contains( iID ) )
			{
				continue;
			}
			else
			{
				;
			}
			arResult.Add( iID );
		}
		return	arResult;
	}
#endregion

#region 最初の方の演出
	// 無演出
	private void SetNone()
	{
		// Uses the base controller class, which gets no position keys.
		CreateCameraController<CameraSeaController>();
	}

	// 出航
	private void SetLeaveA()
	{
		Debug.Log( "出航A演出の開始" );
		// CameraSeaLinear with two position keys; LEAVE_B mirrors the second key's x.
		CameraSeaLinear pController = CreateCameraController<CameraSeaLinear>();
		pController.AddPos( new Vector3( 0.0f, 75.0f, 150.0f ) );
		pController.AddPos( new Vector3( -100, 50.0f, 100.0f ) );
	}
	private void SetLeaveB()
	{
		Debug.Log( "出航B演出の開始" );
		CameraSeaLinear pController = CreateCameraController<CameraSeaLinear>();
		pController.AddPos( new Vector3( 0.0f, 75.0f, 150.0f ) );
		pController.AddPos( new Vector3( 100, 50.0f, 100.0f ) );
	}
	private void SetLeave01()
	{
		// Follows the top ship, aimed at deck height and the stern, then adds keys of PREVIOUS
		// type that change only the camera's second component.
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_Y	= CameraSeaMix.E_TARGET_POS_Y.DECK;
		pController.TARGET_SHIP_Z	= CameraSeaMix.E_TARGET_POS_Z.STERN;

		// With -20, the first camera key's second component is 20*2 - 10 = 30. The later keys pass
		// -10, -6.67, -5, -4 and -3.33 (WALK_DISTANCE divided by 2 to 6).
		float WALK_DISTANCE	= -20.0f;
		// 船の左に移動
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, -WALK_DISTANCE*2.0f - 10.0f, 240.0f,	//カメラのポジションオフセット
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 50.0f, 4.0f, 155.0f,	//ターゲットのポジションオフセット 左斜めを見る
			60.0f,	//カメラのFOV角
			0.0f,	//Rot
			0.0f	//Shake
		);
		// 前進しながら俯瞰する
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f+ WALK_DISTANCE/2.0f, 0.0f,		//カメラのポジションオフセットは変わらず
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f, //ターゲットのポジションオフセットは変わらず
			60.0f,	//カメラのFOV角
			0.0f,	//Rot
			0.0f	//Shake
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f+ WALK_DISTANCE/3.0f, 0.0f,		//カメラのポジションオフセットは変わらず
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f, //ターゲットのポジションオフセットは変わらず
			60.0f,	//カメラのFOV角
			0.0f,	//Rot
			0.0f	//Shake
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f+ WALK_DISTANCE/4.0f, 0.0f,		//カメラのポジションオフセットは変わらず
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f, //ターゲットのポジションオフセットは変わらず
			60.0f,	//カメラのFOV角
			0.0f,	//Rot
			0.0f	//Shake
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f+ WALK_DISTANCE/5.0f, 0.0f,		//カメラのポジションオフセットは変わらず
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f, //ターゲットのポジションオフセットは変わらず
			60.0f,	//カメラのFOV角
			0.0f,	//Rot
			0.0f	//Shake
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f+ WALK_DISTANCE/6.0f, 0.0f,		//カメラのポジションオフセットは変わらず
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f, //ターゲットのポジションオフセットは変わらず
			60.0f,	//カメラのFOV角
			0.0f,	//Rot
			0.0f	//Shake
		);
	}
	private void SetLeave02()
	{
		// The camera keys are PREVIOUS steps of -30, -30, -20, -10, 0, 0, 0 in the first
		// component. Meanwhile the target's third component falls from OFFSET+80 = 50 to OFFSET-10
		// = -40.
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		float		WIDTH = 20.0f;
		float		HEIGHT = 0.0f;
		float		OFFSET	= -30.0f;

		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.CENTER;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 10.0f, HEIGHT, 100.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH, HEIGHT, OFFSET + 80.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, -30.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH, HEIGHT, OFFSET + 30.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, -30.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH, HEIGHT, OFFSET + 30.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, -20.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH, HEIGHT, OFFSET + 30.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, -10.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH, HEIGHT, OFFSET + 20.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH, HEIGHT, OFFSET + 10.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH, HEIGHT, OFFSET,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH, HEIGHT, OFFSET - 10.0f,
			60.0f, 0.0f, 0.0f
		);
	}
	private	void	SetLeave03()
	{
		// Follows the last ship. The first two keys use SHIP_WIDTH*2/2 = 80 and SHIP_WIDTH*1/2 =
		// 40, then the PREVIOUS keys pass SHIP_DISTANCE times 1 to 3.5, i.e. 2, 3, 4, 5, 6 and 7.
		int			WALK_DISTANCE	= 0;
		int			SHIP_DISTANCE	= 2;
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.LAST;
		float		SHIP_WIDTH	= 80.0f;
		float		SHIP_HIGHT	= -10.0f;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, WALK_DISTANCE+0.0f, SHIP_WIDTH*(2.0f)/2.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, WALK_DISTANCE+0.0f, SHIP_WIDTH*(2.0f)/2.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -15.0f, WALK_DISTANCE+0.0f, SHIP_WIDTH*(2.0f-1.0f)/2.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, WALK_DISTANCE+0.0f, SHIP_WIDTH*(2.0f-1.0f)/2.0f+1.5f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*1.0f, 0.0f,			//カメラのポジションオフセット
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*1.0f, 4.0f, //ターゲットのポジションオフセット
			60.0f,	//カメラのFOV角
			0.0f,	//Rot
			0.0f	//Shake
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*1.5f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*1.5f, 5.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*2.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*2.0f, 5.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*2.5f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*2.5f, 5.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*3.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*3.0f, 5.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*3.5f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HIGHT, SHIP_DISTANCE*3.5f, 5.0f,
			60.0f, 0.0f, 0.0f
		);
	}
#endregion

#region 追跡演出
	// 追跡Aは単告的に走る
	private	void	SetChaseA()
	{
		Debug.Log( "追跡A演出の開始" );
		CameraSeaSpline		pController = CreateCameraController<CameraSeaSpline>();
		// A gap of 120 is added to the third component only when there are exactly two ally ships.
		// The reverse factor negates the x offsets; unreversed with one ship, the first point is
		// (-37.5, 75, 125).
		int					iWidth					= m_arShipID.Count == 2 ? 120 : 0;
		float				fReverseFactor			= IS_REVERSE ? -1 : 1;
		pController.AddPos( new Vector3( -75.0f * fReverseFactor/2.0f, 75.0f, iWidth + 125.0f ) );
		pController.AddPos( new Vector3( -75.0f * fReverseFactor*2.0f, 70.0f, iWidth + 50.0f	) );
		pController.AddPos( new Vector3( -75.0f * fReverseFactor*2.0f, 65.0f, iWidth - 50.0f	) );
		pController.AddPos( new Vector3( 0.0f, 50.0f, iWidth -100.0f	) );
		pController.AddPos( new Vector3( 0.0f, 50.0f, iWidth -100.0f	) );
	}

	// 追跡Bは多角的に走る
	private	void	SetChaseB()
	{
		Debug.Log( "追跡A演出の開始" );
		CameraSeaSpline		pController = CreateCameraController<CameraSeaSpline>();
		// The same path as SetChaseA without the width term and without the repeated final point,
		// so it has four points.
		float				fReverseFactor			= IS_REVERSE ? -1 : 1;
		pController.AddPos( new Vector3( -75.0f * fReverseFactor/2.0f, 75.0f, 125.0f ) );
		pController.AddPos( new Vector3( -75.0f * fReverseFactor*2.0f, 70.0f, 50.0f	) );
		pController.AddPos( new Vector3( -75.0f * fReverseFactor*2.0f, 65.0f, -50.0f ) );
		pController.AddPos( new Vector3( 0.0f, 50.0f, -100.0f	) );
	}
#endregion

#region 寄港演出
	private	void	SetChaseCallA()
	{
		Debug.Log( "寄航A演出の開始" );
		// A straight two-key move; CALL_B differs only in the second key's x being +50 instead of
		// -50.
		CameraSeaLinear		pController = CreateCameraController<CameraSeaLinear>();
		pController.AddPos( new Vector3( 0,		150.0f,	-250.0f	) );
		pController.AddPos( new Vector3( -50.0f,	75.0f,	-75.0f	) );
	}

	private	void	SetChaseCallB()
	{
		Debug.Log( "寄航B演出の開始" );
		CameraSeaLinear		pController = CreateCameraController<CameraSeaLinear>();
		pController.AddPos( new Vector3( 0,		150.0f,	-250.0f	) );
		pController.AddPos( new Vector3( 50.0f,	75.0f,	-75.0f	) );
	}
#endregion

#region 到着演出
	private	void	SetCall01()
	{
		// iHight is WIDTH - 1 = -3. Each PREVIOUS key scales DISTANCE 8 by 0.1 up to 1.1, i.e.
		// 0.8, 2.4, 4, 5.6, 7.2 and 8.8.
		int	WALK_FACTOR			= -4;
		int	WIDTH				= -2;
		int	DISTANCE			= 8;
		int	iHight				= WIDTH-1;
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, WALK_FACTOR*0, 70.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, WIDTH+5, WALK_FACTOR, 80.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, WIDTH, DISTANCE*0.1f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, iHight, DISTANCE*0.1f, 2.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, WIDTH, DISTANCE*0.3f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, iHight, DISTANCE*0.3f, 2.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, WIDTH, DISTANCE*0.5f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, iHight, DISTANCE*0.5f, 2.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, WIDTH, DISTANCE*0.7f, 2.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, iHight, DISTANCE*0.7f, 2.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, WIDTH, DISTANCE*0.9f, 2.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, iHight, DISTANCE*0.9f, 2.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, WIDTH, DISTANCE*1.1f, 2.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, iHight, DISTANCE*1.1f, 2.0f,
			60.0f, 0.0f, 0.0f
		);
	}

	// 到着B
	private void	SetCall02()
	{
		// Follows the centre ship with the target fixed at (30, 0, 0), except a dip to 20 on the
		// fourth key. The camera's third component runs from 75 down to -120.
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();

		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.CENTER;
		float WIDTH = 0.0f;
		float OFFSET = 0.0f;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, WIDTH, 75.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 30.0f, WIDTH, OFFSET,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, WIDTH, 50.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 30.0f, WIDTH, OFFSET,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -5.0f, WIDTH, 25.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 30.0f, WIDTH, OFFSET,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -2.0f, WIDTH, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,  20.0f, WIDTH, OFFSET,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, WIDTH, -25.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,  30.0f, WIDTH, OFFSET,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, WIDTH, -60.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,  30.0f, WIDTH, OFFSET,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, WIDTH, -90.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,  30.0f, WIDTH, OFFSET,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, WIDTH, -120.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,  30.0f, WIDTH, OFFSET,
			60.0f, 0.0f, 0.0f
		);
	}

	// 到着C
	private void	SetCall03()
	{
		// CAMERA_HORIZON is SEA_LEVEL - 5 = 0, and FACTO*(0) is 0, so those arguments are zero.
		int	SEA_LEVEL			= 5;
		int	CAMERA_HORIZON	= SEA_LEVEL-5;
		int	CAMERA_HEIGHT		= 2;
		int	SHIP_HEIGHT		= 2;
		int	FACTO				= 5;
		CameraSeaMix			pController = CreateCameraController<CameraSeaMix>();

		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.LAST;
		float DISTANCE = 25.0f;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -20.0f, SEA_LEVEL, 20.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, CAMERA_HORIZON, 10.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -20.0f, SEA_LEVEL, 10.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, CAMERA_HORIZON, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HEIGHT*(1), 5.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, CAMERA_HORIZON, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HEIGHT*(1), CAMERA_HEIGHT, FACTO*(0),
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, CAMERA_HORIZON, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HEIGHT*(1), CAMERA_HEIGHT, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, CAMERA_HORIZON, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HEIGHT*(1), CAMERA_HEIGHT, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, CAMERA_HORIZON, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SHIP_HEIGHT*(1), CAMERA_HEIGHT, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, CAMERA_HORIZON, 0.0f,
			60.0f, 0.0f, 0.0f
		);
	}
#endregion

#region 停船中演出

	// 停泊タイプ１（余裕）
	private void	SetStop01()
	{
		// With INIT_OFFSET 40, the camera's second component falls 90, 80, 70, 60, 50, 45 while
		// the third moves from 30 to -30.
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		float DISTANCE = 30.0f;
		float HIGHT = -20.0f;
		float INIT_OFFSET = 40.0f;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -50.0f, 50.0f + INIT_OFFSET, 30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, HIGHT, 30.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -50.0f, 40.0f + INIT_OFFSET, 15.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, HIGHT, 23.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -50.0f, 30.0f + INIT_OFFSET, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, HIGHT, 21.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -50.0f, 20.0f + INIT_OFFSET, -15.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, HIGHT, 10.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -50.0f, 10.0f + INIT_OFFSET, -30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, HIGHT, 10.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -50.0f, 5.0f + INIT_OFFSET, -30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, DISTANCE, HIGHT, 10.0f,
			60.0f, 0.0f, 0.0f
		);
	}

	// 停泊タイプ２（見つからない）
	private void	SetStop02()
	{
		// Each camera key steps by (-5, +2, -18) from (-10, 8, 135), ending at (-40, 20, 27). The
		// target's first component starts at OFFSET_X + 30 = 22 and ends at 2.
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		float INIT_OFFSET_X	= -10.0f;
		float INIT_OFFSET_Y	= 8.0f;
		float INIT_OFFSET_Z	= 135.0f;
		float OFFSET_X	= -8;
		float OFFSET_Y	= -12.5f;
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_X	= CameraSeaMix.E_TARGET_POS_X.CENTER;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			INIT_OFFSET_X + 0.0f, INIT_OFFSET_Y + 0.0f, INIT_OFFSET_Z - 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			OFFSET_X + 30.0f, OFFSET_Y, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			INIT_OFFSET_X -  5.0f, INIT_OFFSET_Y + 2.0f, INIT_OFFSET_Z - 18.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			OFFSET_X + 30.0f, OFFSET_Y, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			INIT_OFFSET_X - 10.0f, INIT_OFFSET_Y + 4.0f, INIT_OFFSET_Z - 36.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			OFFSET_X + 35.0f, OFFSET_Y, -6.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			INIT_OFFSET_X - 15.0f, INIT_OFFSET_Y + 6.0f, INIT_OFFSET_Z - 54.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			OFFSET_X + 30.0f, OFFSET_Y, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			INIT_OFFSET_X - 20.0f, INIT_OFFSET_Y + 8.0f, INIT_OFFSET_Z - 72.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			OFFSET_X + 23.0f, OFFSET_Y+2, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			INIT_OFFSET_X - 25.0f, INIT_OFFSET_Y + 10.0f, INIT_OFFSET_Z - 90.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			OFFSET_X + 16.0f, OFFSET_Y+1, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			INIT_OFFSET_X - 30.0f, INIT_OFFSET_Y + 12.0f, INIT_OFFSET_Z - 108.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,
			OFFSET_X + 10.0f, OFFSET_Y, 0.0f,
			60.0f, 0.0f, 0.0f
		);
	}

#endregion

#region 海戦開始
	// 艦隊１
	private void	SetBattle01()
	{
		// InitCameraScene hides the enemy fleet, so this reserves showing it from time 0;
		// BATTLE_02 and BATTLE_03 do the same.
		m_enemyChanger.Reserve( 0.0f, true );

		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_Z	= CameraSeaMix.E_TARGET_POS_Z.PROW;

		float UP = 60.0f;
		float FOV = 30.0f;
		float FIRST_INIT_Z = 0.0f;
		float FIRST_INIT_Y = 0.0f;
		float ROT = 0.0f;
		float OFFSET = 30.0f;

		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -50.0f, FIRST_INIT_Y + 5.0f, 200.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, FIRST_INIT_Y + 0.0f, 100.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			UP, OFFSET, ROT
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			UP, OFFSET/2.0f, ROT
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -20.0f, FIRST_INIT_Z, 540.0f,
			60.0f, ROT, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -17.0f, FIRST_INIT_Z, 420.0f,
			60.0f, ROT, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -15.0f, FIRST_INIT_Z, 180.0f,
			60.0f, ROT, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -12.0f, FIRST_INIT_Z, 120.0f,
			60.0f, ROT, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -10.0f, FIRST_INIT_Z, 60.0f,
			60.0f, ROT, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -7.0f, FIRST_INIT_Z, 45.0f,
			FOV, ROT, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -5.0f, FIRST_INIT_Z, 30.0f,
			FOV, ROT, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -2.0f, FIRST_INIT_Z, 15.0f,
			FOV, ROT, 0.0f
		);

		// 演出エフェクトの予約
		SplashDown( 0.0f + 0.75f*1.15f, 25.0f, -105.0f );
		// Reserves a splash at 0.75*1.15 = 0.8625 s, 25 units across and 105 behind the camera,
		// then a DAMAGE_S swing at 1.1125 s. That swing is turned into a Swing call on the target
		// ship by EmitEffect.
		SwingShip( 1.1125f );
	}

	// 艦隊２
	private void	SetBattle02()
	{
		// The target moves to the enemy fleet from the fourth key on, and the fifth position value
		// changes from 60 to UP = 45.
		m_enemyChanger.Reserve( 0.0f, true );

		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		float INIT_OFFSET_X = -50.0f;
		float INIT_OFFSET_YY = 10.0f;
		float INIT_OFFSET_Z = 5.0f;
		float UP = 45.0f;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, INIT_OFFSET_X, INIT_OFFSET_Z, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, INIT_OFFSET_YY, INIT_OFFSET_Z, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, INIT_OFFSET_X, INIT_OFFSET_Z, -10.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, INIT_OFFSET_YY, INIT_OFFSET_Z, 20.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, INIT_OFFSET_X, INIT_OFFSET_Z, -20.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, INIT_OFFSET_YY, INIT_OFFSET_Z, 100.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 100.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -10.0f, 0.0f, 300.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 100.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -10.0f, 0.0f, 200.0f,
			UP, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 100.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -10.0f, 0.0f, 100.0f,
			UP, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 50.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -10.0f, 0.0f, 10.0f,
			UP, 0.0f, 0.0f
		);
	}
	// 艦隊３
	private void SetBattle03()
	{
		// The last six keys aim at the enemy with FOV = 12 passed as the fifth position value.
		m_enemyChanger.Reserve( 0.0f, true );

		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_Y	= CameraSeaMix.E_TARGET_POS_Y.DECK;
		float		FOV		= 12.0f;

		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, 40.0f, -37.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 5.0f, 4.0f, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, -10.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 5.0f, 4.0f, 80.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, -8.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 5.0f, 4.0f, 200.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, -6.0f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -25.0f, 4.0f, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, -4.0f, 20.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -20.0f, 4.0f, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, -2.0f, 20.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -15.0f, 4.0f, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 20.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -10.0f, 4.0f, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 20.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, -5.0f, 4.0f, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 20.0f,
			CameraSeaMix.E_TYPE.FOLLOW_ENEMY, 0.0f, 4.0f, 0.0f,
			FOV, 0.0f, 0.0f
		);

		// Reserves an ally-ship display change to false at 4 seconds, on the ship display manager.
		m_shipChanger.Reserve( 4.0f, false );
	}
#endregion
#region 海戦発見演出
	// 随時
	private void	SetDiscovery02()
	{
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_Z	= CameraSeaMix.E_TARGET_POS_Z.PROW;

		float		INIT_OFFSET_Z			= 0.0f;
		// (-1+0.0f) is just -1, so the third components are 5*(-1) = -5 for the camera, and -10
		// down to -40 for the target.
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -14.0f*(1), INIT_OFFSET_Z, 5.0f*(-1+0.0f),
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 8.0f*(+1), INIT_OFFSET_Z, 10.0f*(-1+0.0f),
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 10.0f*(-1+0.0f),
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 6.0f*(+1), INIT_OFFSET_Z, 20.0f*(-1+0.0f),
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 10.0f*(-1+0.0f),
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 6.0f*(+1), INIT_OFFSET_Z, 30.0f*(-1+0.0f),
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 10.0f*(-1+0.0f),
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 6.0f*(+1), INIT_OFFSET_Z, 40.0f*(-1+0.0f),
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 10.0f*(-1+0.0f),
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 6.0f*(+1), INIT_OFFSET_Z, 40.0f*(-1+0.0f),
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 10.0f*(-1+0.0f),
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 6.0f*(+1), INIT_OFFSET_Z, 40.0f*(-1+0.0f),
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 10.0f*(-1+0.0f),
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 6.0f*(+1), INIT_OFFSET_Z, 40.0f*(-1+0.0f),
			60.0f, 0.0f, 0.0f
		);

		// Two LIGHT_2D effects with the same path are reserved at time 0, each moving from x 0 to
		// x 40 over 3 seconds, 20 behind the camera.
		SetSideLight2D_Move( 0.0f, 0.0f, 40.0f );
		SetSideLight2D_Move( 0.0f, 0.0f, 40.0f );
	}

#endregion

	// ターゲット船が指定で煽る演出にする（デフォは旗艦）
	// 5.予兆収縮トラブル 6.逃走収縮トラブル
	private void	SetTrouble01()
	{
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_Z	= CameraSeaMix.E_TARGET_POS_Z.PROW;

		float CAMERA_SIDE = 30.0f;
		float SHIP_SIDE = 20.0f;
		float UNDER_OFFSET = -5.0f;
		float CAMERA_BACK_1 = UNDER_OFFSET+5.0f+10.0f;
		float SHIP_BACK_1 = 20.0f;
		float CAMERA_BACK_2 = SHIP_BACK_1 + 80.0f;
		float ROT = 60.0f;
		// Storm kinds get 12.5 in the fifth position value and a non-zero sixth (15*0.5 = 7.5 on
		// the first key). nStorm is 0 then, which removes the side and height shifts. Without a
		// storm, the first camera key is (-40, 30, 85) with the target at (20, -5, -20).
		float RANDOM_MODE	= MgrGVEventField.IsStorm( LOG_KIND )
			? 12.5f
			: 0.0f;	// ランダムシェイク
		float RANDOM_FOV	= MgrGVEventField.IsStorm( LOG_KIND )
			? 0.5f
			: 0.0f;	// 観音開き

		int	nStorm		= MgrGVEventField.IsStorm( LOG_KIND )
			? 0
			: 1;	// 観音開きではないモードで使用

		// 船が揺れる演出
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+20.0f*nStorm, CAMERA_BACK_2-15.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-40.0f,
			ROT, RANDOM_MODE, 15.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+10.0f*nStorm, CAMERA_BACK_2-30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-42.0f,
			ROT, RANDOM_MODE, 8.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,    0.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+5.0f*nStorm, CAMERA_BACK_2-45.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-44.0f,
			ROT, RANDOM_MODE, 1.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,    2.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+4.0f*nStorm, CAMERA_BACK_2-60.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-46.0f,
			ROT, RANDOM_MODE, -6.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-48.0f,
			ROT, RANDOM_MODE, -13.0f*RANDOM_FOV
		);
		// For END_TIME 10.1, the end time InitCameraScene extends to 14.1, five more keys are
		// added. Each lowers the fourth value by 6 and the target's third component by 2.
		if( 10.1f == MgrGVEventField.Inst.END_TIME )
		{
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-50.0f,
				ROT-6.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-52.0f,
				ROT-12.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-54.0f,
				ROT-18.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-56.0f,
				ROT-24.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-58.0f,
				ROT-30.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
		}
		else
		{
			;
		}

		// トラブルの竜巻演出時は嵐演出を重ねる
		if( MgrGVEventField.IsStorm( LOG_KIND ) )
		{
			SetThunder();
		}
		else
		{
			;
		}
	}

	// キャプテンビューモードにしてビューポートを左に持っていく演出
	// 6.逃走終了トラブル
	private void	SetTrouble02()
	{
		// Follows the top ship centred on its x, starting with the camera at (-60, 26, 30) and the
		// target at (10, -10, 10).
		float UP					= 26.0f;
		float INIT_OFFSET_HEIGHT	= -10.0f;
		float ROT					= 60.0f;

		float RANDOM_MODE			= MgrGVEventField.IsStorm( LOG_KIND )
			? 12.5f
			: 0.0f;	// ランダムシェイク
		float RANDOM_FOV			= MgrGVEventField.IsStorm( LOG_KIND )
			? 0.5f
			: 0.0f;	// 観音開き

		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_X	= CameraSeaMix.E_TARGET_POS_X.CENTER;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -60.0f, UP, 30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 10.0f, INIT_OFFSET_HEIGHT, 10.0f,
			ROT, RANDOM_MODE, 30.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -60.0f, UP, 10.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, INIT_OFFSET_HEIGHT, 8.0f,
			ROT, RANDOM_MODE, 10.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -64.0f, UP, -10.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, INIT_OFFSET_HEIGHT, 6.0f,
			ROT, RANDOM_MODE, -10.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -68.0f, UP+5.0f, -30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, INIT_OFFSET_HEIGHT+5.0f, 4.0f,
			ROT, RANDOM_MODE, -30.0f*RANDOM_FOV
		);
		if( 10.1f == MgrGVEventField.Inst.END_TIME )
		{
			// iNum 4 to 8 adds five keys, moving the camera's third component from -40 to -80 and
			// the target's from 2 to -6 in equal steps.
			for( int iNum = 4; iNum <= 8; ++iNum )
			{
				pController.AddPos
				(
					CameraSeaMix.E_TYPE.FOLLOW_SHIP, -68.0f, UP+5.0f, -30.0f-((iNum-3)*10),
					CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, INIT_OFFSET_HEIGHT+5.0f, 4.0f-((iNum-3)*2),
					ROT, RANDOM_MODE, -30.0f*RANDOM_FOV
				);
			}
		}
		else
		{
			;
		}

		if( MgrGVEventField.IsStorm( LOG_KIND ) )
		{
			SetThunder();
		}
		else
		{
			;
		}
	}

	// 座礁（チュートリアル用収縮トラブル）
	private	void	SetTrouble04()
	{
		// Targets the top ship's prow at deck height, then moves back by (-8, 8, 8) per PREVIOUS
		// key for four keys and two thirds of the height on the fifth.
		CameraSeaMix	pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP_Z	= CameraSeaMix.E_TARGET_POS_Z.PROW;
		pController.TARGET_SHIP_Y	= CameraSeaMix.E_TARGET_POS_Y.DECK;

		float		SIDE		= -8.0f;
		float		UNDER		= +8.0f;
		float		BACK		= +8.0f;

		float		SHIP_SIDE			= 10.0f;
		float		SHIP_UNDER			= 5.0f;
		float		FOV					= 40.0f;

		float		ROT					= 15.0f;
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -5.0f, 10.0f, 30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, SHIP_UNDER, 0.0f,
			FOV, ROT, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SIDE, UNDER, BACK,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, SHIP_UNDER, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SIDE, UNDER, BACK,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, SHIP_UNDER, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SIDE, UNDER, BACK,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, SHIP_UNDER, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SIDE, UNDER, BACK,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, SHIP_UNDER, 0.0f,
			FOV, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, SIDE, UNDER*2.0f/3.0f, BACK,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, SHIP_UNDER, 0.0f,
			FOV, 0.0f, 0.0f
		);
		if( MgrGVEventField.Inst.END_TIME == 10.1f )
		{
			// The int counter runs 6 through 14 against the float bound 14.1, adding nine keys of
			// half the step size.
			for(int iNum = 6; iNum <= 14.1f; ++iNum )
			{
				pController.AddPos
				(
					CameraSeaMix.E_TYPE.PREVIOUS, SIDE/2.0f, UNDER/2.0f, BACK/2.0f,
					CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, SHIP_UNDER, 0.0f,
					FOV, 0.0f, 0.0f
				);
			}
		}
		else
		{
			;
		}
	}

	// 波にのまれる
	private	void	SetTrouble05()
	{
		CameraSeaMix	pController	= CreateCameraController<CameraSeaMix>();
		CameraSeaMix.E_TARGET_SHIP	e	= CameraSeaMix.E_TARGET_SHIP.TOP;
		// The fleet position picks the ship. Position 3 follows the third ship when the fleet's
		// ACTIVE count is 4 and the last ship otherwise; values other than 2, 3 and 4 follow the
		// top ship.
		switch( FOCUS_SHIP_ORDER )
		{
		case 2:
			e	= CameraSeaMix.E_TARGET_SHIP.SECOND;
			break;

		case 3:
			e	= ( MgrGVPlayer.FLEET.ACTIVE == 4 )	// レントありか
				? CameraSeaMix.E_TARGET_SHIP.THIRD
				: CameraSeaMix.E_TARGET_SHIP.LAST;
			break;

		case 4:
			e	= CameraSeaMix.E_TARGET_SHIP.LAST;
			break;

		default:
			e	= CameraSeaMix.E_TARGET_SHIP.TOP;
			break;
		}
		pController.TARGET_SHIP	= e;
		pController.TARGET_SHIP_Z	= CameraSeaMix.E_TARGET_POS_Z.PROW;

		float CAMERA_SIDE = 30.0f;
		float SHIP_SIDE = 20.0f;
		float UNDER_OFFSET = -5.0f;
		float CAMERA_BACK_1 = UNDER_OFFSET + 5.0f + 10.0f;
		float SHIP_BACK_1 = 20.0f;
		float CAMERA_BACK_2 = SHIP_BACK_1 + 80.0f;
		float ROT = 60.0f;
		float RANDOM_MODE	= MgrGVEventField.IsStorm( LOG_KIND )
			? 12.5f
			: 0.0f;	// ランダムシェイク
		float RANDOM_FOV	= MgrGVEventField.IsStorm( LOG_KIND )
			? 0.5f
			: 0.0f;	// 観音開き

		int	nStorm		= MgrGVEventField.IsStorm( LOG_KIND )
			? 0
			: 1;	// 観音開きではないモードで使用

		// 船から離れる演出
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+20.0f*nStorm, CAMERA_BACK_2-15.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-40.0f,
			ROT, RANDOM_MODE, 15.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+10.0f*nStorm, CAMERA_BACK_2-30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-42.0f,
			ROT, RANDOM_MODE, 8.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,    0.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+5.0f*nStorm, CAMERA_BACK_2-45.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-44.0f,
			ROT, RANDOM_MODE, 1.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,    2.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+4.0f*nStorm, CAMERA_BACK_2-60.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-46.0f,
			ROT, RANDOM_MODE, -6.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-48.0f,
			ROT, RANDOM_MODE, -13.0f*RANDOM_FOV
		);
		if( 10.1f == MgrGVEventField.Inst.END_TIME )
		{
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-50.0f,
				ROT-6.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-52.0f,
				ROT-12.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-54.0f,
				ROT-18.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-56.0f,
				ROT-24.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP,    4.0f*nStorm - CAMERA_SIDE, CAMERA_BACK_1+3.0f*nStorm, CAMERA_BACK_2-75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, SHIP_SIDE, UNDER_OFFSET, SHIP_BACK_1-58.0f,
				ROT-30.0f, RANDOM_MODE, -13.0f*RANDOM_FOV
			);
		}
		else
		{
			;
		}

		// トラブルの竜巻演出時は嵐演出を重ねる
		if( MgrGVEventField.IsStorm( LOG_KIND ) )
		{
			SetThunder();
		}
		else
		{
			;
		}
	}

	// キャプテンビューモードにしてビューポートを左に持っていく演出
	// 6.逃走終了トラブル
	private void	SetTrouble06()
	{
		float UP					= 26.0f;
		float INIT_OFFSET_HEIGHT	= -10.0f;
		float ROT					= 60.0f;

		float RANDOM_MODE			= MgrGVEventField.IsStorm( LOG_KIND )
			? 12.5f
			: 0.0f;	// ランダムシェイク
		float RANDOM_FOV			= MgrGVEventField.IsStorm( LOG_KIND )
			? 0.5f
			: 0.0f;	// 観音開き

		CameraSeaMix	pController	= CreateCameraController<CameraSeaMix>();
		CameraSeaMix.E_TARGET_SHIP	e	= CameraSeaMix.E_TARGET_SHIP.TOP;
		// Like SetTrouble05, but position 3 also depends on the rental state. With 4 active ships
		// it picks SECOND when a rental is active and THIRD otherwise; with other counts it picks
		// THIRD or LAST the same way.
		switch( FOCUS_SHIP_ORDER )
		{
		case 2:
			e	= CameraSeaMix.E_TARGET_SHIP.SECOND;
			break;

		case 3:
			if( MgrGVPlayer.FLEET.ACTIVE == 4 )
			{
				e	= ( MgrGVPlayer.RENTAL.IsACTIVE )
					? CameraSeaMix.E_TARGET_SHIP.SECOND
					: CameraSeaMix.E_TARGET_SHIP.THIRD;
			}
			else
			{
				e	= ( MgrGVPlayer.RENTAL.IsACTIVE )
					? CameraSeaMix.E_TARGET_SHIP.THIRD
					: CameraSeaMix.E_TARGET_SHIP.LAST;
			}
			break;

		case 4:
			e	= CameraSeaMix.E_TARGET_SHIP.LAST;
			break;

		default:
			e	= CameraSeaMix.E_TARGET_SHIP.TOP;
			break;
		}
		pController.TARGET_SHIP	= e;
		pController.TARGET_SHIP_X	= CameraSeaMix.E_TARGET_POS_X.CENTER;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -60.0f, UP, 30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 10.0f, INIT_OFFSET_HEIGHT, 10.0f,
			ROT, RANDOM_MODE, 30.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -60.0f, UP, 10.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, INIT_OFFSET_HEIGHT, 8.0f,
			ROT, RANDOM_MODE, 10.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -64.0f, UP, -10.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, INIT_OFFSET_HEIGHT, 6.0f,
			ROT, RANDOM_MODE, -10.0f*RANDOM_FOV
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -68.0f, UP+5.0f, -30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, INIT_OFFSET_HEIGHT+5.0f, 4.0f,
			ROT, RANDOM_MODE, -30.0f*RANDOM_FOV
		);
		if( 10.1f == MgrGVEventField.Inst.END_TIME )
		{
			for( int iNum = 4; iNum <= 8; ++iNum )
			{
				pController.AddPos
				(
					CameraSeaMix.E_TYPE.FOLLOW_SHIP, -68.0f, UP+5.0f, -30.0f-((iNum-3)*10),
					CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, INIT_OFFSET_HEIGHT+5.0f, 4.0f-((iNum-3)*2),
					ROT, RANDOM_MODE, -30.0f*RANDOM_FOV
				);
			}
		}
		else
		{
			;
		}

		if( MgrGVEventField.IsStorm( LOG_KIND ) )
		{
			SetThunder();
		}
		else
		{
			;
		}
	}

#region 海域イベント
	// イベント演出１：収縮限定用
	private void	SetOther01()
	{
		// Aimed at the top ship's water line, 300 ahead. The camera's second component shrinks
		// from 14.3 through 7.8, 5.2 and 2.6, with the fifth value dropping to 10 from the fourth
		// key on.
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_Y	= CameraSeaMix.E_TARGET_POS_Y.WATER_LINE;

		float		INIT_OFFSET_HEIGHT		= 13.0f;
		float		DISANCE					= 300.0f;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -5.0f, INIT_OFFSET_HEIGHT*1.1f, -60.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, INIT_OFFSET_HEIGHT+0.0f, DISANCE,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -5.0f, INIT_OFFSET_HEIGHT*0.6f, -30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, INIT_OFFSET_HEIGHT*0.6f, DISANCE,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -5.0f, INIT_OFFSET_HEIGHT*0.4f, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, INIT_OFFSET_HEIGHT*0.4f, DISANCE,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -5.0f, INIT_OFFSET_HEIGHT*0.2f, 30.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, INIT_OFFSET_HEIGHT*0.2f, DISANCE,
			10.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			10.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			10.0f, 0.0f, 0.0f
		);

		// Reserves a drift box at time 0, 10 across and 300 ahead of the camera, then hides the
		// ally ships at 3 seconds.
		SetDriftBox( 0.0f, -10.0f, 300.0f );
		m_shipChanger.Reserve( 3.0f, false );
	}

	// イベント演出３：自船が白箱をゲット
	private void SetOther03()
	{
		// The camera drops from 70 to 5 in its second component while the target swings out,
		// ending with four PREVIOUS keys that shift the target by -1 each. A drift box is reserved
		// at the same spot as in SetOther01.
		CameraSeaMix pController = CreateCameraController<CameraSeaMix>();
		float		SIDE			= 4.0f*1.0f;
		pController.TARGET_SHIP_Y	= CameraSeaMix.E_TARGET_POS_Y.WATER_LINE;

		pController.TARGET_SHIP = CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, 70.0f, -75.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -2.0f, SIDE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, 40.0f, -75.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -5.0f,  SIDE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, 20.0f, -70.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f, SIDE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, 10.0f, -65.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -20.0f, SIDE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, 5.0f, -22.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, SIDE, 20.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, 5.0f, -0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -25.0f, SIDE-4.0f, 125.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, -1.0f, 0.0f, 0.0f,
			10.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, -1.0f, 0.0f, 0.0f,
			10.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, -1.0f, 0.0f, 0.0f,
			10.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.PREVIOUS, 0.0f, 0.0f, 0.0f,
			CameraSeaMix.E_TYPE.PREVIOUS, -1.0f, 0.0f, 0.0f,
			10.0f, 0.0f, 0.0f
		);

		SetDriftBox( 0.0f, -10.0f, 300.0f );
	}
#endregion

#region 吉凶演出（セントエルモの火・海鳥の贈り物）
	// セントエルモの火（吉）はキャプテンビューから始まり一瞬にして雨がふる演出から自艦の立つビューに変わる演出
	private void	SetStElmoGood()
	{
		float UP			= 60.0f;
		float ROT			= 4.0f;
		float OFFSET_X	= 0.0f;

		// A large flagship shifts both camera and target 35 units in the first component, so the
		// closer framing still fits the bigger hull.
		if( IsFlagShipBig() == true )
		{
			OFFSET_X	= -35.0f;
		}
		else
		{
			;
		}

		CameraSeaMix	pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_X	= CameraSeaMix.E_TARGET_POS_X.CENTER;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 74.0f + OFFSET_X, 15.0f, 131.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 20.0f + OFFSET_X, 14.0f, 50.0f,
			UP, ROT, 3.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 95.0f + OFFSET_X, 16.0f, 105.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 27.0f + OFFSET_X, 15.0f, 34.0f,
			UP, ROT, -4.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 115.0f + OFFSET_X, 17.0f, 78.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 35.0f + OFFSET_X, 16.0f, 18.0f,
			UP, ROT, 2.0f
		);
	}
	// セントエルモの火（凶）はキャプテンビューから始まり左のセントエルモの火がスライドインしながら近づく夜のフェードイン・右も出てきて結果自艦の前に来る演出（白くなめた空演出付き）
	private void	SetStElmoBad()
	{
		float UP					= 60.0f;
		float RANDOM_MODE	= 12.5f;

		float OFFSET_X	= -25.0f;
		// The shift is applied the other way round from SetStElmoGood: -25 for normal ships and 0
		// for a large flagship. On the middle key it is halved.
		if( IsFlagShipBig() == true )
		{
			OFFSET_X	= 0.0f;
		}
		else
		{
			;
		}
		CameraSeaMix	pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_X	= CameraSeaMix.E_TARGET_POS_X.CENTER;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 100.0f, 11.0f, -50.0f+OFFSET_X,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, 26.0f, 28.0f+OFFSET_X,
			UP, RANDOM_MODE, 9.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 75.0f + OFFSET_X/2.0f, 2.0f, -84.0f+OFFSET_X/2.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f+OFFSET_X/2.0f, 7.0f, 18.0f+OFFSET_X/2.0f,
			UP, RANDOM_MODE, -8.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 50.0f + OFFSET_X, 0.0f, -117.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -15.0f+OFFSET_X, 10.0f, 8.0f,
			UP, RANDOM_MODE, 10.0f
		);
	}
	// 海鳥の贈り物はキャプテンビューから始まり下に引いて下から生えるような海鳥（白くなめた空演出付き）・自艦渡されると終わり
	private void	SetSeagullGift()
	{
		CameraSeaMix	pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		pController.TARGET_SHIP_X	= CameraSeaMix.E_TARGET_POS_X.CENTER;
		// The large-flagship path aims the target at 0 then -10 across, instead of 7 then -2. In
		// both paths a seagull reservation, 40 behind the camera, follows.
		if( IsFlagShipBig() == true )
		{
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, 15.0f, 4.0f, 120.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f+0.0f, 7.0f, 86.0f+0.0f,
				60.0f, 0.0f, 0.0f
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, 15.0f, 4.0f, 70.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, -10.0f+0.0f, 7.0f, -28.0f+0.0f,
				60.0f, 0.0f, 0.0f
			);
		}
		else
		{
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, 15.0f, 4.0f, 120.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, 7.0f+0.0f, 7.0f, 79.0f+0.0f,
				60.0f, 0.0f, 0.0f
			);
			pController.AddPos
			(
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, 15.0f, 4.0f, 75.0f,
				CameraSeaMix.E_TYPE.FOLLOW_SHIP, -2.0f+0.0f, 7.0f, -25.0f+0.0f,
				60.0f, 0.0f, 0.0f
			);
		}

		SetSeagull( 0.0f, new Vector3( 0.0f, 0.0f, -40.0f ) );
	}

	// SetSeagullGiftで使うフラグシップが大型船だったらTrueを返す
	private	bool	IsFlagShipBig()
	{
		// False when there is no flagship or no fixed ship data for its kind. Otherwise true only
		// when the size equals E_SHIP_SIZE.SISE_05.
		S_INFO_SHIP stFlagShip	= MgrGVPlayer.FLEET.GetFlagShip();
		if( stFlagShip == null )
		{
			return false;
		}
		else
		{
			;
		}
		S_FIX_SHIP_BASE stFlagShipBase = MgrGVFix.FindDataShipBase( stFlagShip.KIND_ID );
		if( stFlagShipBase == null )
		{
			return false;
		}
		else
		{
			;
		}
		return (stFlagShipBase.SIZE == (int)E_SHIP_SIZE.SISE_05);
	}

	// Y軸を回転させる
	private	void	SetShipAngularVelocity()
	{
		float fRotate		= -120.0f;
		float fTimeFactor	= 6.0f;		// 1秒ごとに回す秒数

		// -120 over 6 gives -20 per second; reversed travel flips it to +20.
		float	fAngularVelocity	= fRotate/fTimeFactor;	// 1秒ごとに回す時間
		if( IS_REVERSE == true )
		{
			fAngularVelocity	*= -1;
		}
		else
		{
			;
		}

		MgrGVEventField.Inst.SetShipAngularVelocity( fAngularVelocity );
	}

	// パーティクル　水しぶき
	private void SplashDown( float _time, float _x, float _z )
	{
		// A MISS effect at a camera-relative spot converted to world space at water height when
		// EmitEffect runs.
		CameraSeaFunc.TimePositionList list = new CameraSeaFunc.TimePositionList();
		list.Add( new CameraSeaFunc.TimePositionFromCameraToGlobal( 0.0f, new Vector3( _x, 0.0f, _z ) ) );
		m_effectChanger.Reserve( _time, E_EFFECT.MISS, list );
	}

	private	void	SwingShip( float _time )
	{
		CameraSeaFunc.TimePositionList list = new CameraSeaFunc.TimePositionList();
		// A zero offset from the target ship's deck, used with DAMAGE_S so EmitEffect only swings
		// the ship.
		list.Add( new CameraSeaFunc.TimePositionNoReverseToGlobal( 0.0f, Vector3.zero ) );
		m_effectChanger.Reserve( _time, GetShipSwing(), list );
	}
#endregion

#region Convenient

	/// <summary>
	/// Holds the effect at a fixed distance straight ahead of the camera from start to end. The
	/// third entry, 0.001 after the end, carries TimePosition.REMOVE_COMMAND.
	/// </summary>
	private CameraSeaFunc.TimePositionList	MakeCameraCenterOffsetList( float _fStartTime, float _fEndTime, float _fZ )
	{
		CameraSeaFunc.TimePositionList list = new CameraSeaFunc.TimePositionList();
		list.Add( new CameraSeaFunc.TimePositionFromCamera( _fStartTime, new Vector3( 0.0f, 0.0f, _fZ ) ) );
		list.Add( new CameraSeaFunc.TimePositionFromCamera( _fEndTime, new Vector3( 0.0f, 0.0f, _fZ ) ) );
		list.Add( new CameraSeaFunc.TimePositionFromCamera( _fEndTime + 0.001f, CameraSeaFunc.TimePosition.REMOVE_COMMAND ) );
		return list;
	}

	// 敵艦隊遭遇
	private	CameraSeaMix SetTroubleBefore_1()
	{
		// Four keys slide along the top ship, followed by three AddPosDummy calls; the controller
		// is returned for the caller to extend.
		CameraSeaMix	pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;
		
		float UP = 40.0f;
		float INIT_OFFSET = 10.0f;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -30.0f, INIT_OFFSET, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, UP, INIT_OFFSET, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -29.0f, INIT_OFFSET, 5.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, UP, INIT_OFFSET, 5.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -28.0f, INIT_OFFSET, 10.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, UP, INIT_OFFSET, 10.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -27.0f, INIT_OFFSET, 15.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, UP, INIT_OFFSET, 15.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPosDummy();
		pController.AddPosDummy();
		pController.AddPosDummy();

		return pController;
	}

	private	CameraSeaMix	SetDiscoverOrBattle()
	{
		// Circles the top ship: the camera goes from (-28, 0, 0) round to (30, 0, -60) and back to
		// (10, 0, -60), with the target fixed at (10, 0, 0).
		CameraSeaMix	pController = CreateCameraController<CameraSeaMix>();
		pController.TARGET_SHIP	= CameraSeaMix.E_TARGET_SHIP.TOP;

		float OFFSET_HEIGHT = 10.0f;	// 高さ補正
		float DISTANCE = 0.0f;
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -28.0f, DISTANCE, 0.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, OFFSET_HEIGHT, DISTANCE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, -20.0f, DISTANCE, -20.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, OFFSET_HEIGHT, DISTANCE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f, DISTANCE, -60.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, OFFSET_HEIGHT, DISTANCE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 30.0f, DISTANCE, -60.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, OFFSET_HEIGHT, DISTANCE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		pController.AddPos
		(
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, 0.0f+OFFSET_HEIGHT, DISTANCE, -60.0f,
			CameraSeaMix.E_TYPE.FOLLOW_SHIP, OFFSET_HEIGHT, DISTANCE, 0.0f,
			60.0f, 0.0f, 0.0f
		);
		return	pController;
	}

	/// SIDE_LIGHT

	private void	SetSideLight2D_Move( float time, float start_x, float end_x )
	{
		// Two camera-relative keys, at 0 and 3 seconds, 20 behind the camera, sliding from start_x
		// to end_x.
		CameraSeaFunc.TimePositionList list = new CameraSeaFunc.TimePositionList();
		Vector3 offset_side_start	= new Vector3( start_x, 0.0f, -20.0f );
		Vector3 offset_side_end		= new Vector3( end_x, 0.0f, -20.0f );
		list.Add( new CameraSeaFunc.TimePositionFromCamera( 0.0f, offset_side_start ) );
		list.Add( new CameraSeaFunc.TimePositionFromCamera( 3.0f, offset_side_end ) );
		m_effectChanger.Reserve( time, E_EFFECT.LIGHT_2D, list );
	}

	/// DriftBox

	private	void	SetDriftBox( float time, float x, float z )
	{
		// Reserved under the COIN code so EmitEffect spawns a box there instead of a particle.
		CameraSeaFunc.TimePositionList list = new CameraSeaFunc.TimePositionList();
		list.Add( new CameraSeaFunc.TimePositionFromCameraToGlobal( 0.0f, new Vector3( x, 0.0f, z ) ) );
		m_effectChanger.Reserve( time, GetBoxDisp(), list );
	}

	/// <summary>
	/// Static, so every CameraSea instance shares the same drift boxes; Clear destroys them.
	/// </summary>
	private static CameraSeaFunc.DriftBoxes m_driftBoxes = new CameraSeaFunc.DriftBoxes();

	/// Rock 生成
	private	void	SetRock( float time = 0.0f )
	{
		// Reserved under the COIN2 code with a zero ship-relative offset, so EmitEffect places a
		// rock at the target ship.
		CameraSeaFunc.TimePositionList list = new CameraSeaFunc.TimePositionList();
		list.Add( new CameraSeaFunc.TimePositionNoReverseToGlobal( 0.0f, Vector3.zero ) );
		m_effectChanger.Reserve( time, GetRockDisp(), list );
	}

	/// <summary>
	/// Static and holding a single rock: CreateRock overwrites the reference, and Clear destroys
	/// the object it points to.
	/// </summary>
	private	static	GameObject	m_rock	= null;
	public	static	void	CreateRock( ShipMap rShip, Quaternion rot, bool isReverse )
	{
		Vector3 shipManagerPos = rShip.transform.position;
		// Starts half the ship's length ahead along its forward axis, i.e. at the prow.
		shipManagerPos += rShip.transform.forward * rShip.SIZE.z / 2.0f;

		m_rock = CameraSeaFunc.Rock.Factory( shipManagerPos, rot );
		// The factory result is then shifted 40 units back along the travel rotation.
		m_rock.transform.localPosition += rot * new Vector3( 0.0f, 0.0f, -40.0f );
		float reverseAdjust = isReverse ? -1 : 1;
		// An x scale of -1 mirrors the rock in reversed travel, matching the mirrored camera
		// offsets.
		m_rock.transform.localScale = new Vector3( reverseAdjust, 1.0f, 1.0f );
	}

	/// Ice 生成
	private	void	SetIce( float time = 0.0f )
	{
		CameraSeaFunc.TimePositionList list = new CameraSeaFunc.TimePositionList();
		list.Add( new CameraSeaFunc.TimePositionNoReverseToGlobal( 0.0f, Vector3.zero ) );
		m_effectChanger.Reserve( time, GetIceDisp(), list );
	}

	/// <summary>
	/// Same single static slot as the rock, filled by CreateIce and destroyed by Clear.
	/// </summary>
	private	static	GameObject	m_ice	= null;
	public	static	void	CreateIce(ShipMap rShip, Quaternion rot, bool isReverse)
	{
		// Placed the same way as CreateRock: at the prow, then moved 40 back along the travel
		// rotation, and mirrored in x when reversed.
		Vector3 shipManagerPos = rShip.transform.position;
		shipManagerPos += rShip.transform.forward * rShip.SIZE.z / 2.0f;

		m_ice = CameraSeaFunc.Ice.Factory( shipManagerPos, rot );
		m_ice.transform.localPosition += rot * new Vector3( 0.0f, 0.0f, -40.0f );
		float reverseAdjust = isReverse ? -1 : 1;
		m_ice.transform.localScale = new Vector3( reverseAdjust, 1.0f, 1.0f );
	}

	/// Seagull 生成
	private	static	CameraSeaFunc.Seagulls	m_seagulls	= new CameraSeaFunc.Seagulls();
	/// <summary>
	/// Reserved under the ST_ELMO_G_2D code with a camera-relative position, so EmitEffect spawns
	/// seagulls there.
	/// </summary>
	private void	SetSeagull( float time, Vector3 vPos )
	{
		CameraSeaFunc.TimePositionList list = new CameraSeaFunc.TimePositionList();
		list.Add( new CameraSeaFunc.TimePositionFromCameraToGlobal( 0.0f, vPos ) );
		m_effectChanger.Reserve( time, GetSeagullDisp(), list );
	}

	private void	SetThunder() { }

	private	void	SetSunbakedEffect()
	{
		// Configures a short tinted overlay with maximum alpha 0.1 and zero duration, reserves it
		// at time 0, and adds the SUNBAKED effect.
		m_fadeChanger.ALPHA_MAX	= 0.1f;
		m_fadeChanger.COLOR	= new Color( 1.0f, 0.933333337f, 0.5647059f );
		m_fadeChanger.DURATION	= 0.0f;
		m_fadeChanger.Reserve( 0.0f, true );
		m_effectChanger.Reserve( 0.0f, E_EFFECT.SUNBAKED );
	}
	#endregion

	#region カメラコントローラ関連
	/// カメラコントローラー
	private	void	TermController()
	{
		// Safe to call repeatedly; with no controller it does nothing.
		if( m_rController	== null )
		{
			return;
		}
		else
		{
			;
		}
		// Last is called before the reference is dropped, so the outgoing scene can finish its
		// work with this camera.
		m_rController.Last( this );
		m_rController	= null;
	}
	private	void	InitController()
	{
		if( m_rController	== null )
		{
			return;
		}
		else
		{
			;
		}
		// The direction is set before First, so the controller's first step already uses the
		// current travel direction.
		m_rController.SetDirection( DIRECTION_3D );
		m_rController.First( this );
	}

	// 新しいコントローラーを作成する
	private Type CreateCameraController< Type >() where Type : CameraSeaController, new()
	{
		// The previous controller always gets Last before the new one is created, so each scene
		// Set method builds on a fresh controller.
		TermController();

		m_rController	= new Type();
		InitController();
		return m_rController as Type;
	}
#endregion

#region Manager

	private void InitManager()
	{
		// ManagerState and ManagerEffect receive this camera; the fade, ship, enemy and light
		// managers are created without it.
		m_stateChanger	= new CameraSeaFunc.ManagerState( this );
		m_fadeChanger	= new CameraSeaFunc.ManagerFade();
		m_shipChanger	= new CameraSeaFunc.ManagerShipDisp();
		m_enemyChanger	= new CameraSeaFunc.ManagerEnemyShipDisp();
		m_lightChanger	= new CameraSeaFunc.ManagerLight();
		m_effectChanger	= new CameraSeaFunc.ManagerEffect( this );

		m_arManager.Add( m_stateChanger );
		m_arManager.Add( m_fadeChanger );
		m_arManager.Add( m_shipChanger );
		m_arManager.Add( m_enemyChanger );
		m_arManager.Add( m_lightChanger );
		m_arManager.Add( m_effectChanger );
	}
#endregion

#region 初期化
	// テーブルの初期化
	private void InitTable()
	{
		// 無演出
		m_arAction[ (int)E_STATE.NONE ]			= new SceneMaker( SetNone				);

		// Each state's initializer and end time in seconds. Every E_STATE up to MAX gets an entry,
		// NONE with the default of 6. A new state without an entry here leaves a null slot, which
		// InitCameraScene and GetEndTime would dereference.
		m_arAction[ (int)E_STATE.LEAVE_A ]		= new SceneMaker( SetLeaveA,		6.0f );
		m_arAction[ (int)E_STATE.LEAVE_B ]		= new SceneMaker( SetLeaveB,		6.0f );
		m_arAction[ (int)E_STATE.LEAVE_01 ]		= new SceneMaker( SetLeave01,		6.0f );
		m_arAction[ (int)E_STATE.LEAVE_02 ]		= new SceneMaker( SetLeave02,		7.0f );
		m_arAction[ (int)E_STATE.LEAVE_03 ]		= new SceneMaker( SetLeave03,		7.0f );
		m_arAction[ (int)E_STATE.CHASE_A ]		= new SceneMaker( SetChaseA,		6.5f );
		m_arAction[ (int)E_STATE.CHASE_B ]		= new SceneMaker( SetChaseB,		5.0f );
		m_arAction[ (int)E_STATE.CALL_A ]		= new SceneMaker( SetChaseCallA,	6.0f );
		m_arAction[ (int)E_STATE.CALL_B ]		= new SceneMaker( SetChaseCallB,	6.0f );
		m_arAction[ (int)E_STATE.CALL_01 ]		= new SceneMaker( SetCall01,		7.0f );
		m_arAction[ (int)E_STATE.CALL_02 ]		= new SceneMaker( SetCall02,		7.0f );
		m_arAction[ (int)E_STATE.CALL_03 ]		= new SceneMaker( SetCall03,		7.0f );
		m_arAction[ (int)E_STATE.STOP_01 ]		= new SceneMaker( SetStop01,		5.0f );
		m_arAction[ (int)E_STATE.STOP_02 ]		= new SceneMaker( SetStop02,		6.0f );
		m_arAction[ (int)E_STATE.BATTLE_01 ]	= new SceneMaker( SetBattle01,		4.5f );
		m_arAction[ (int)E_STATE.BATTLE_02 ]	= new SceneMaker( SetBattle02,		4.5f );
		m_arAction[ (int)E_STATE.BATTLE_03 ]	= new SceneMaker( SetBattle03,		4.5f );
		m_arAction[ (int)E_STATE.DISCOVERY_02 ]	= new SceneMaker( SetDiscovery02,	9.0f );
		m_arAction[ (int)E_STATE.TROUBLE_01 ]	= new SceneMaker( SetTrouble01,		5.0f );
		m_arAction[ (int)E_STATE.TROUBLE_02 ]	= new SceneMaker( SetTrouble02,		5.0f );
		m_arAction[ (int)E_STATE.TROUBLE_04 ]	= new SceneMaker( SetTrouble04,		5.0f );
		m_arAction[ (int)E_STATE.TROUBLE_05 ]	= new SceneMaker( SetTrouble05,		5.0f );
		m_arAction[ (int)E_STATE.TROUBLE_06 ]	= new SceneMaker( SetTrouble06,		5.0f );
		m_arAction[ (int)E_STATE.OTHER_01 ]		= new SceneMaker( SetOther01,		5.0f );
		m_arAction[ (int)E_STATE.OTHER_03 ]		= new SceneMaker( SetOther03,		5.0f );
		m_arAction[ (int)E_STATE.ST_ELMO_GOOD ]	= new SceneMaker( SetStElmoGood,	5.0f );
		m_arAction[ (int)E_STATE.ST_ELMO_BAD ]	= new SceneMaker( SetStElmoBad,		5.0f );
		m_arAction[ (int)E_STATE.SEAGULL_GIFT ]	= new SceneMaker( SetSeagullGift,	5.0f );
	}
	private void InitLogbookStateCombination()
	{
		// キャラットのカメラ演出パターン
		CameraSeaFunc.SeaStateMenu[]	ChaseA = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.CHASE_A,		"追跡カメラ" ),
			};
		CameraSeaFunc.SeaStateMenu[]	ChaseB = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.CHASE_B,		"追跡カメラ(短)" ),
			};
		// 出港
		CameraSeaFunc.SeaStateMenu[]	Leave = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.LEAVE_01,		"出港1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.LEAVE_02,		"出港2" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.LEAVE_03,		"出港3" ),
			};
		CameraSeaFunc.SeaStateMenu[]	Call = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.CALL_01,		"到着1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.CALL_02,		"到着2" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.CALL_03,		"到着3" ),
			};
		CameraSeaFunc.SeaStateMenu[]	SuperCall = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.CALL_02,		"到着2" ),
			};
		// 洋上停泊
		CameraSeaFunc.SeaStateMenu[]	Stop	= new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.STOP_01,		"洋上への停泊1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.STOP_02,		"洋上への停泊2" ),
			};
		CameraSeaFunc.SeaStateMenu[]	Discovery02	= new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.DISCOVERY_02,		"発見2" ),
			};
		CameraSeaFunc.SeaStateMenu[]	Event = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.OTHER_01,		"イベント発生1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.OTHER_03,		"イベント発生3" ),
			};
		CameraSeaFunc.SeaStateMenu[]	Trouble = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_01,	"トラブル発生1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_02,	"トラブル発生2" ),
			};
		CameraSeaFunc.SeaStateMenu[]	Weed = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_01,	"トラブル発生1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_02,	"トラブル発生2" ),
			};
		CameraSeaFunc.SeaStateMenu[]	Pow = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_01,	"トラブル発生1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_02,	"トラブル発生2" ),
			};
		// Despite its name, this set holds only TROUBLE_04; the table below uses it for several
		// logbook kinds.
		CameraSeaFunc.SeaStateMenu[]	Battle	= new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_04,	"トラブル発生4" ),
			};
		CameraSeaFunc.SeaStateMenu[]	Battle02 = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.BATTLE_02,	"敵船遭遇2" ),
			};
		CameraSeaFunc.SeaStateMenu[]	Battle01 = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.BATTLE_01,	"敵船遭遇1" ),
			};
		CameraSeaFunc.SeaStateMenu[]	AvoidBattle = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.BATTLE_01,	"敵船遭遇1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.BATTLE_02,	"敵船遭遇2" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.BATTLE_03,	"敵船遭遇3" ),
			};
		CameraSeaFunc.SeaStateMenu[]	StElmoGood		= new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.ST_ELMO_GOOD,	"セントエルモの火（吉）" ),
			};
		CameraSeaFunc.SeaStateMenu[]	StElmoBad		= new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.ST_ELMO_BAD,	"セントエルモの火（凶）" ),
			};
		CameraSeaFunc.SeaStateMenu[]	SeagullGift			= new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.SEAGULL_GIFT,	"海鳥の贈り物" ),
			};
		CameraSeaFunc.SeaStateMenu[]	ExecuteAll		= new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_05,	"トラブル発生1" ),
				new CameraSeaFunc.SeaStateMenu( E_STATE.TROUBLE_06,	"トラブル発生2" ),
			};

		// m_stateList lists one set per E_LOGBOOK_KIND value in enum order, 101 in all: ten rows
		// of ten, then OmittedAll at index 100. Inserting a logbook kind means inserting its set
		// at the same position here.
		CameraSeaFunc.SeaStateMenu[]	OmittedAll = new CameraSeaFunc.SeaStateMenu[]
			{
				new CameraSeaFunc.SeaStateMenu( E_STATE.NONE,		"全てを通しで" ),
			};
		
		// 参照する番号は　E_LOGBOOK_KIND　と同じ
		m_stateList = new CameraSeaFunc.SeaStateMenu[][]
		{
			ChaseA,		Leave,		Leave,		Leave,		Call,		Call,		Stop,		AvoidBattle,	Battle01,	Battle01,
			Battle02,	Battle02,	Discovery02,	Discovery02,	ChaseB,		Stop,		Event,		Event,		Event,		Event,
			ChaseB,		ChaseB,		ChaseB,		ChaseB,		Event,		Trouble,	Trouble,	Trouble,	Trouble,	Pow,
			Pow,		Trouble,	Trouble,	Battle,		Battle,		Battle,		Weed,		Trouble,	Trouble,	ExecuteAll,
			ExecuteAll,	Trouble,	Trouble,	Trouble,	ChaseA,		ChaseA,		ChaseA,		ChaseA,		ChaseA,		ChaseA,
			SuperCall,	Battle02,	Battle02,	Stop,		Stop,		Trouble,	Trouble,	Trouble,	Trouble,	ChaseB,
			Pow,		Pow,		Pow,		Trouble,	Trouble,	Trouble,	Trouble,	Pow,		Battle02,	Battle02,
			StElmoGood,	StElmoBad,	StElmoBad,	SeagullGift,	SeagullGift,	SeagullGift,	SeagullGift,	SeagullGift,	Pow,		Pow,
			Trouble,	Battle,		Trouble,	Weed,		Battle,		Trouble,	Battle,		Trouble,	Trouble,	Trouble,
			Trouble,	Trouble,	Pow,		Battle,		Weed,		Pow,		Pow,		ExecuteAll,	Trouble,	Stop,
			OmittedAll,
		};
	}

	private	void	InitGUI()
	{
	}
#endregion

	/// <summary>
	/// Pairs a scene initializer with its end time in seconds, 6 when not given. InitCameraScene
	/// runs the initializer and GetEndTime reads the time.
	/// </summary>
	class SceneMaker
	{
		public SceneMaker( Action initializer, float endTime = 6.0f )
		{
			m_endTime	= endTime;
			m_initFunc	= initializer;
		}
		public	float		GetEndTime()
		{
			return	m_endTime;
		}
		public	void		InitScene()
		{
			m_initFunc();
		}
		
		#region メンバ変数
		private	float	m_endTime	= 6.0f;
		private Action	m_initFunc;
		#endregion

	}

	/// <summary>
	/// Values index m_arAction, and MAX sets its length, so each value before MAX needs an entry in
	/// InitTable.
	/// </summary>
	public enum E_STATE
	{
		NONE,
		LEAVE_A,
		LEAVE_B,
		LEAVE_01,
		LEAVE_02,
		LEAVE_03,
		CHASE_A,
		CHASE_B,
		CALL_A,
		CALL_B,
		CALL_01,
		CALL_02,
		CALL_03,
		STOP_01,
		STOP_02,
		BATTLE_01,
		BATTLE_02,
		BATTLE_03,
		DISCOVERY_02,
		TROUBLE_01,
		TROUBLE_02,
		TROUBLE_04,
		TROUBLE_05,
		TROUBLE_06,
		ST_ELMO_GOOD,
		ST_ELMO_BAD,
		SEAGULL_GIFT,
		OTHER_01,
		OTHER_03,
		MAX,
	}

	/// <summary>
	/// 視点と注視点の高さの差（デバッグ表示用）. nUpper に視点、nUnder に注視点の高さを返す.
	/// </summary>
	public float GetPosSub_Y( out int nUpper, out int nUnder )
	{
		// The heights are cast to int, which truncates toward zero. For a position y of 12.7 and a
		// reference y of -3.4, nUpper is 12, nUnder is -3, and the unrounded difference 16.1 is
		// returned.
		nUpper	= (int)m_vPos.y;
		nUnder	= (int)m_vRef.y;
		return m_vPos.y - m_vRef.y;
	}
}
