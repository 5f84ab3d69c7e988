/*
 * Builds a keyframed camera that tracks allied and enemy ships from lists of camera and look-at
 * keys. AddPos collects the keys. AddEnd then picks the target ships, spaces the keys evenly over
 * TIME_LIMIT, mirrors them east-west when reversed and pads the end. It also converts each key
 * from ship-relative to global points in the parallel arrays m_arCamPos, m_arCamRef, m_arFov,
 * m_arShake and m_arRoll. Each frame Update refreshes the shake offset, lets the base place the
 * camera, and then applies the interpolated roll and field of view; First saves the camera's field
 * of view and Last restores it.
 */
using System;
using System.Collections.Generic;

public class CameraSeaMix : CameraSeaSpline
{
	public enum E_TYPE
	{
		FOLLOW_SHIP = 0,
		FOLLOW_ENEMY,
		PREVIOUS,
		PREVIOUS_ENEMY,
	}

	public enum E_TARGET_SHIP
	{
		TOP = 0,
		SECOND,
		THIRD,
		LAST,
		SECOND_LAST,
		ASIDE,
		CENTER,

		AVERAGE,
	}

	public enum E_TARGET_POS_X
	{
		CENTER = 0,
		PORT,
		STARBOARD,
	}
	public enum E_TARGET_POS_Y
	{
		CENTER = 0,
		WATER_LINE,
		DECK,
	}
	public enum E_TARGET_POS_Z
	{
		CENTER = 0,
		PROW,
		STERN,
	}

	/// <summary>
	/// One camera or look-at key, whose E_TYPE decides how POS becomes a global point across the
	/// three conversion steps that AddEnd runs.
	/// </summary>
	protected class TypePos
	{
		private E_TYPE m_type;
		private UnityEngine.Vector3 m_pos;

		public TypePos( E_TYPE _type, UnityEngine.Vector3 _pos )
		{
			m_type = _type;
			m_pos = _pos;
		}
		public E_TYPE TYPE { get { return m_type; } }
		public UnityEngine.Vector3 POS { get { return m_pos; } set { m_pos = value; } }

		public void ReverseEast()
		{
			// X方向を反転させて、東西の進行方向の反転を行う
			m_pos.x *= -1.0f;
		}

		/// <summary>
		/// FOLLOW types move POS along with the target ship over the key's ship time. PREVIOUS
		/// types add POS to the previous key's result, so a zero offset holds the last point. Other
		/// values pass POS through unchanged.
		/// </summary>
		public UnityEngine.Vector3 CalcRelativeToLocal( CameraSeaMix mix, float _fShipOffsetTime, UnityEngine.Vector3 _vBasePos )
		{
			// ローカル座標への変換を行う
			switch( TYPE )
			{
				case E_TYPE.FOLLOW_SHIP:
					return mix.CalcFollowShipLocalPosition( POS, _fShipOffsetTime );

				case E_TYPE.FOLLOW_ENEMY:
					return mix.CalcFollowShipLocalEnemyPosition( POS, _fShipOffsetTime );

				case E_TYPE.PREVIOUS:
				case E_TYPE.PREVIOUS_ENEMY:
					return _vBasePos + POS;

				default:
					return POS;
			}
		}

		/// <summary>
		/// Only enemy-side keys get a rotation here; ally-side keys pass through unchanged.
		/// </summary>
		public UnityEngine.Vector3 RotateLocalToGlobal(CameraSeaMix mix, UnityEngine.Vector3 _vPos)
		{
			// 回転による、ローカル座標からグローバル座標への変換
			switch (TYPE)
			{
				case E_TYPE.FOLLOW_ENEMY:
				case E_TYPE.PREVIOUS_ENEMY:
					return RotateEnemy(_vPos);

				default:
					return _vPos;
			}
		}
		/// <summary>
		/// LookRotation(Vector3.back) is a half turn about Y, so (1,2,3) becomes (-1,2,-3) and the
		/// camera views the scene from the enemy side.
		/// </summary>
		private static UnityEngine.Vector3 RotateEnemy(UnityEngine.Vector3 _vPos)
		{
			// 敵専用の回転変換の実施
			UnityEngine.Quaternion rot = UnityEngine.Quaternion.LookRotation(UnityEngine.Vector3.back); // 敵視点から見れるように回転を逆にする
			return rot * _vPos;
		}

		/// <summary>
		/// The default branch is reached only for a TARGET_SHIP value outside the enum, and it
		/// leaves the point local.
		/// </summary>
		public UnityEngine.Vector3 TranslateLocalToGlobal(CameraSeaMix mix, UnityEngine.Vector3 _vPos)
		{
			// 平行移動による、ローカル座標からグローバル座標への変換
			switch (mix.TARGET_SHIP)
			{
				case CameraSeaMix.E_TARGET_SHIP.AVERAGE:
					return TranslateLocalToGlobalForAverage(mix, _vPos);

				case CameraSeaMix.E_TARGET_SHIP.TOP:
				case CameraSeaMix.E_TARGET_SHIP.SECOND:
				case CameraSeaMix.E_TARGET_SHIP.THIRD:
				case CameraSeaMix.E_TARGET_SHIP.LAST:
				case CameraSeaMix.E_TARGET_SHIP.SECOND_LAST:
				case CameraSeaMix.E_TARGET_SHIP.ASIDE:
				case CameraSeaMix.E_TARGET_SHIP.CENTER:
					return TranslateLocalToGlobalForNotAverage(mix, _vPos);

				default:
					return _vPos;
			}
		}

		/// <summary>
		/// With AVERAGE, ally-side keys are offset from the ally fleet start and enemy-side keys
		/// from the enemy fleet start.
		/// </summary>
		private UnityEngine.Vector3 TranslateLocalToGlobalForAverage(CameraSeaMix mix, UnityEngine.Vector3 _vPos)
		{
			switch (TYPE)
			{
				case E_TYPE.FOLLOW_SHIP:
				case E_TYPE.PREVIOUS:
					return _vPos + mix.m_allyShips.GLOBAL_START_POS;

				case E_TYPE.FOLLOW_ENEMY:
				case E_TYPE.PREVIOUS_ENEMY:
					return _vPos + mix.m_enemyShips.GLOBAL_START_POS;

				default:
					return _vPos;
			}
		}
		private UnityEngine.Vector3 TranslateLocalToGlobalForNotAverage(CameraSeaMix mix, UnityEngine.Vector3 _vPos)
		{
			switch (TYPE)
			{
				case E_TYPE.FOLLOW_SHIP:
				case E_TYPE.PREVIOUS:
					return _vPos + mix.TARGET_SHIP_START_POS;

				case E_TYPE.FOLLOW_ENEMY:
				case E_TYPE.PREVIOUS_ENEMY:
					return _vPos + mix.TARGET_ENEMY_SHIP_START_POS;

				default:
					return _vPos;
			}
		}
	}

	/// <summary>
	/// One keyframe: a camera key, a look-at key, and the field of view, shake amplitude and roll
	/// that CalcRelativeToLocal copies into the parallel arrays.
	/// </summary>
	protected class Data
	{
		private TypePos m_typeposPos;
		private TypePos m_typeposRef;
		private float m_fov;
		private float m_shake;
		private float m_roll;

		public Data(TypePos _typeposPos, TypePos _typeposRef, float _fov, float _shake, float _roll)
		{
			m_typeposPos = _typeposPos;
			m_typeposRef = _typeposRef;

			m_fov = _fov;
			m_shake = _shake;
			m_roll = _roll;
		}

		public TypePos CAM { get { return m_typeposPos; } }
		public TypePos REF { get { return m_typeposRef; } }
		public float FOV { get { return m_fov; } }
		public float SHAKE { get { return m_shake; } }
		public float ROLL { get { return m_roll; } }

		/// <summary>
		/// Roll is negated along with both X values, so mirrored keys also tilt the mirrored way.
		/// </summary>
		public void ReverseEast()
		{
			// 東西反転を行う
			m_typeposPos.ReverseEast();
			m_typeposRef.ReverseEast();
			m_roll *= -1.0f;
		}

		/// <summary>
		/// The ref parameters carry the previous key's local results in and this key's results out,
		/// which is what PREVIOUS keys build on.
		/// </summary>
		public void CalcRelativeToLocal(CameraSeaMix mix, float _fShipOffsetTime, ref UnityEngine.Vector3 _vBasePos, ref UnityEngine.Vector3 _vBaseRef)
		{
			// ローカル座標への変換を行う
			_vBasePos = CAM.CalcRelativeToLocal(mix, _fShipOffsetTime, _vBasePos);
			_vBaseRef = REF.CalcRelativeToLocal(mix, _fShipOffsetTime, _vBaseRef);
		}
	}
	private E_TARGET_SHIP m_targetShip;
	public E_TARGET_SHIP TARGET_SHIP { get { return m_targetShip; } set { m_targetShip = value; } }
	/// <summary>
	/// Starts at PORT, unlike Y and Z, which default to CENTER.
	/// </summary>
	private E_TARGET_POS_X m_targetPosX = E_TARGET_POS_X.PORT;
	public E_TARGET_POS_X TARGET_SHIP_X { get { return m_targetPosX; } set { m_targetPosX = value; } }
	private E_TARGET_POS_Y m_targetPosY;
	public E_TARGET_POS_Y TARGET_SHIP_Y { get { return m_targetPosY; } set { m_targetPosY = value; } }
	private E_TARGET_POS_Z m_targetPosZ;
	public E_TARGET_POS_Z TARGET_SHIP_Z { get { return m_targetPosZ; } set { m_targetPosZ = value; } }

	private ShipMap m_shipTarget;
	private ShipMap m_shipTargetEnemy;
	/// <summary>
	/// Seconds since the last new shake offset was drawn; CalcReference scales m_vShake by this
	/// value.
	/// </summary>
	private float m_fShakeTime;

	/// <summary>
	/// Holds -1 until First stores the camera's field of view; RevertFov treats values at or below
	/// zero as nothing saved.
	/// </summary>
	private float m_fBackupFov = -1.0f;

	private UnityEngine.Vector3 m_vStartPos = UnityEngine.Vector3.zero;
	public UnityEngine.Vector3 TARGET_SHIP_START_POS { get { return m_vStartPos; } }
	private UnityEngine.Vector3 m_vStartEnemyPos = UnityEngine.Vector3.zero;
	public UnityEngine.Vector3 TARGET_ENEMY_SHIP_START_POS { get { return m_vStartEnemyPos; } }

	/// <summary>
	/// Global look-at points, one per key after padding. They are filled alongside m_arCamPos,
	/// m_arFov, m_arShake and m_arRoll, so all of them share INDEX.
	/// </summary>
	protected List<UnityEngine.Vector3> m_arCamRef = new List<UnityEngine.Vector3>();

	protected List<float> m_arFov = new List<float>();
	private List<float> m_arShake = new List<float>();
	private UnityEngine.Vector3 m_vShake = UnityEngine.Vector3.zero;
	private List<float> m_arRoll = new List<float>();

	public ShipMap TARGET_SHIP_MAP { get { return m_shipTarget; } }
	private bool IS_REVERSE { get { return m_isReverse; } }

	/// <summary>
	/// Keys in the order they were added; AddEnd mirrors, pads and converts them.
	/// </summary>
	private List<Data> m_listData = new List<Data>();

	public void AddPos( E_TYPE _type_pos, UnityEngine.Vector3 _pos, E_TYPE _type_ref, UnityEngine.Vector3 _ref, float _fov = 60.0f, float _shake = 0.0f, float _roll = 0.0f )
	{
		// カメラ座標とターゲット座標を設定する
		m_listData.Add( new Data( new TypePos( _type_pos, _pos ), new TypePos( _type_ref, _ref ), _fov, _shake, _roll ) );
	}
	public void AddPos( E_TYPE _type_pos, float _pos_x, float _pos_y, float _pos_z, E_TYPE _type_ref, float _ref_x, float _ref_y, float _ref_z, float _fov = 60.0f, float _shake = 0.0f, float _roll = 0.0f )
	{
		// カメラ座標とターゲット座標を設定する
		AddPos( _type_pos, new UnityEngine.Vector3( _pos_x, _pos_y, _pos_z ), _type_ref, new UnityEngine.Vector3( _ref_x, _ref_y, _ref_z ), _fov, _shake, _roll );
	}
	/// <summary>
	/// A PREVIOUS key with zero offsets repeats the prior key's camera and look-at points, which
	/// holds the shot for one more interval.
	/// </summary>
	public void AddPosDummy()
	{
		AddPos( E_TYPE.PREVIOUS, UnityEngine.Vector3.zero, E_TYPE.PREVIOUS, UnityEngine.Vector3.zero );
	}
	/// <summary>
	/// Order matters here. Target selection runs after CalcShipVelocityAndStartPos and reads fleet
	/// start positions, and mirroring runs before padding. Local conversion comes before rotation
	/// and rotation before translation, so rotation acts about the ship-local origin before the
	/// start position is added.
	/// </summary>
	public override void AddEnd( List<int> _arShipID, List<int> _arShipEnemyID, float _fShipOffsetTime )
	{
		// 座標を空間座標に登録する
		CalcShipVelocityAndStartPos( _arShipID, _arShipEnemyID );
		// ターゲットキャラを指定する
		SetTargetShip( _arShipID );
		// ターゲットキャラを指定する
		SetTargetEnemyShip( _arShipEnemyID );

		// キーの数に合わせてカメラ移動を時間内に実施する
		if( 2 < m_listData.Count )
		{
			// Spreads the keys evenly: TIME_LIMIT 6 with 4 keys gives TIME_END 2, so the keys sit
			// at 0, 2, 4 and 6. With two or fewer keys, TIME_END keeps the value held by the base
			// class.
			TIME_END = TIME_LIMIT / ( m_listData.Count - 1 );
		}

		// 位置反転を行う
		ReverseEast();
		// 最後の位置座標を増やしておく
		for( int i = 0; i < 10; ++i )
		{
			// Appends the same Data instance ten more times, so reads ahead of the last key
			// (INDEX+1 and the Bezier window up to index+2) find the final values. This runs after
			// ReverseEast, so each key is mirrored exactly once.
			m_listData.Add( m_listData[m_listData.Count - 1] );
		}

		// ローカル座標への変換
		CalcRelativeToLocal( m_listData, _fShipOffsetTime );
		// 座標系の回転を行う
		RotateLocalToGlobal( m_listData );
		// 座標系の平行移動を行う
		TranslateLocalToGlobal( m_listData );
	}

	public override void First(CameraBase _base)
	{
		base.First(_base);
		// カメラのFOVのバックアップを取る
		BackupFov( _base );
	}

	public override void Last(CameraBase _base)
	{
		base.Last(_base);
		// カメラのFOVをバックアップに戻す
		RevertFov( _base );
	}

	/// <summary>
	/// When base.Update returns false, roll and field of view are not applied this frame.
	/// </summary>
	public override bool Update(CameraBase _base)
	{
		// カメラの揺れ幅を更新する
		UpdateShake( _base );

		// 通常の座標形設定を実施する
		if( !base.Update( _base ) )
		{
			return false;
		}

		// カメラの座標系の回転
		_base.Roll( GetRoll() );

		// 通常の座標形設定後にFov座標設定する
		_base.SetFov( CalcFov() );
		return true;
	}

	// カメラ座標の取得
	protected override UnityEngine.Vector3 CalcPosition()
	{
		// カメラ座標
		switch( m_listData[INDEX].CAM.TYPE )
		{
			// The key at INDEX picks the method: FOLLOW keys use the base Interpolate, PREVIOUS
			// keys a straight Lerp to the next key, and any other type the key point itself.
			case E_TYPE.FOLLOW_SHIP:	// 対象の船を追う
			case E_TYPE.FOLLOW_ENEMY:	// 対象の敵を追う
				return Interpolate( m_arCamPos );

			case E_TYPE.PREVIOUS:	// 一つ前の自船を追う
			case E_TYPE.PREVIOUS_ENEMY:	// 一つ前の敵を追う
				return InterpolateLinear( m_arCamPos );

			default:
				return m_arCamPos[INDEX];
		}
	}

	protected override UnityEngine.Vector3 CalcReference()
	{
		// Adds the shake offset scaled by the time since it was drawn: m_vShake (0.5,0,0) with
		// 0.02 s elapsed shifts X by 0.01.
		return CalcReferenceWithoutShake() + m_vShake * m_fShakeTime;
	}

	protected UnityEngine.Vector3 CalcReferenceWithoutShake()
	{
		// カメラ先
		switch( m_listData[INDEX].REF.TYPE )
		{
			case E_TYPE.FOLLOW_SHIP: // 対象の船を追う
			case E_TYPE.FOLLOW_ENEMY: // 対象の敵を追う
				return Interpolate( m_arCamRef );

			case E_TYPE.PREVIOUS: // 一つ前の自船を追う
			case E_TYPE.PREVIOUS_ENEMY: // 一つ前の敵を追う
				return InterpolateLinear( m_arCamRef );

			default:
				return m_arCamRef[INDEX];
		}
	}

	protected float CalcFov()
	{
		return InterpolateBezjer( m_arFov );
	}

	protected void UpdateShake( CameraBase _base )
	{
		// ゆれ幅を取得
		float amplitude = GetAmplitude();
		// Zero or negative amplitude clears both the offset and the timer, so no stale shake
		// remains.
		if( amplitude <= 0.0f )
		{
			m_vShake = UnityEngine.Vector3.zero;
			// 時間を止める
			m_fShakeTime = 0.0f;
			return;
		}

		// 微小とみなす
		float fDelta = amplitude < 10.0f ? 0.05f : 0.1f;

		// 時間の加算
		m_fShakeTime += MgrSystem.DeltaTime();
		// A new offset is drawn every 0.05 s for amplitudes under 10, otherwise every 0.1 s, and
		// the current offset stays until then. With amplitude 5, a timer of 0.04 plus a 0.02 s
		// frame gives 0.06, so 0.01 remains after the subtraction and a new offset is chosen.
		if( fDelta > m_fShakeTime )
		{
			return;
		}
		// 更新時の補正を行う
		m_fShakeTime -= fDelta;

		// 円の中の座標を求めて
		UnityEngine.Vector2 v2Circle = CameraSeaFunc.RandomCircle.Get() * amplitude;

		// カメラの回転様々な方向で傾いたときの座標を求めて
		m_vShake = _base.transform.right * v2Circle.x + _base.transform.up * v2Circle.y;
	}

	/// <summary>
	/// Uses the current key's amplitude without blending, so the shake changes in steps at key
	/// boundaries.
	/// </summary>
	protected float GetAmplitude()
	{
		// カメラ揺れ幅
		return m_arShake[INDEX];
	}

	/// <summary>
	/// Roll blends linearly to the next key, while the field of view uses the Bezier window.
	/// </summary>
	protected float GetRoll()
	{
		return InterpolateLinear(m_arRoll);
	}


	/// <summary>
	/// Blends over four consecutive values around the first change near INDEX, with t covering
	/// thirds of that window (frac is TIME_BELOW_DECIMAL_POINT). A change between INDEX-1 and INDEX
	/// sets index to INDEX-1, starts the window at INDEX-2 and gives t=(frac+2)/3. A change from
	/// INDEX to INDEX+1 gives (frac+1)/3, and one from INDEX+1 to INDEX+2 gives frac/3.
	/// </summary>
	protected float InterpolateBezjer( List<float> _array )
	{
		// カメラの切替があるかどうかチェックを行う
		if( !HasNextPos() )
		{
			return _array[INDEX];
		}

		// 変更がある位置を探す
		int index = FindChangeIndex( _array );
		if( index == -1 )
		{
			return _array[INDEX];
		}

		// 補間に必須な数を取得してくる
		List<float> listVal = new List<float>( 4 );
		for( int i = index - 1; i <= index + 2; ++i )
		{
			listVal.Add( _array[i] );
		}

		// 時間も補間に必要な分を作成する
		float t = TIME_BELOW_DECIMAL_POINT;
		t += INDEX - ( index - 1 );
		t /= 3.0f;
		return InterpolateBezjer( listVal, t );
	}

	// ベジェ補間を行う
	protected float InterpolateBezjer(List<float> _array, float t)
	{
		MathBezjer mathBezjer = new MathBezjer();
		mathBezjer.Init( _array, 3 );
		// 補間を行う
		return mathBezjer.Culc( t );
	}

	// 変更がある位置を探す
	private int FindChangeIndex( List<float> _array )
	{
		// Checks the pairs (INDEX-1, INDEX), (INDEX, INDEX+1) and (INDEX+1, INDEX+2) in that order
		// and returns the left index of the first unequal pair. A negative start or a pair past
		// the end returns -1 at once, so at INDEX 0 the key value is used.
		for( int i = -1; i <= 1; ++i )
		{
			int nIndex = INDEX + i;
			// マイナス位置であれば終了する
			if( 0 > nIndex )
			{
				return -1;
			}

			int nIndexNext = nIndex + 1;
			// 配列をはみ出している場合には終了する
			if( _array.Count <= nIndexNext )
			{
				return -1;
			}

			// 変更がある箇所を探す
			if( _array[ nIndex ] != _array[ nIndexNext ] )
			{
				return nIndex;
			}
		}
		return -1;
	}

	// 線形補間を行う
	protected float InterpolateLinear( List<float> _array )
	{
		// Adds to the value at INDEX the difference to the next value times the fraction: 10 to 20
		// with fraction 0.25 gives 12.5.
		float fVal1 = _array[INDEX];
		// カメラの切替があるかどうかチェックを行う
		if( !HasNextPos() )
		{
			return fVal1;
		}

		// 線形補間を行う
		// この地点を入れる
		// カメラの座標配列から現在のカメラの座標を取得する
		float fVal2 = _array[INDEX + 1];
		// ベクトル長を取得してくる
		float fB = fVal2 - fVal1;

		// 線形補間を行う
		return fVal1 + fB * TIME_BELOW_DECIMAL_POINT;
	}

	protected UnityEngine.Vector3 InterpolateLinear(List<UnityEngine.Vector3> _array)
	{
		// カメラの切替があるかどうかチェックを行う
		float t = HasNextPos() ? TIME_BELOW_DECIMAL_POINT : 0.0f; 
		// With no next position, t is 0 and Lerp returns the INDEX point, though INDEX+1 is still
		// read.
		return UnityEngine.Vector3.Lerp( _array[ INDEX ], _array[ INDEX + 1 ], t );
		// NOTE: Lerpの説明は見通しをよくするためにここで説明を行う
		//   _array[ INDEX ]	から		_array[ INDEX + 1 ]	にたどり着いたら止まる
		//                 t  	は	0.0f	から	1.0f	までの数値を入力する
	}

	/// <summary>
	/// vPos and vRef start from the first key's raw offsets and are updated in place, so each key's
	/// result becomes the base for the next key. Key i gets ship time _fShipOffsetTime +
	/// TIME_END*i, so an offset of 1 with TIME_END 2 gives 7 for key 3.
	/// </summary>
	private void CalcRelativeToLocal(List<Data> listData, float _fShipOffsetTime)
	{
		UnityEngine.Vector3 vPos = listData[0].CAM.POS;
		UnityEngine.Vector3 vRef = listData[0].REF.POS;

		for( int i = 0; i < listData.Count; ++i )
		{
			// ここで、指定したキーフレームの時間を取得してくる
			float fShipTime = _fShipOffsetTime + TIME_END * i;

			// 船に追従するカメラを作成する
			listData[i].CalcRelativeToLocal( this, fShipTime, ref vPos, ref vRef );

			// 座標系情報を保存しておく
			m_arCamPos.Add( vPos );
			m_arCamRef.Add( vRef );
			m_arFov.Add( listData[i].FOV );
			m_arShake.Add( listData[i].SHAKE );
			m_arRoll.Add( listData[i].ROLL );
		}
	}

	/// <summary>
	/// Single-ship targets move the point by m_shipTarget's LOCAL_VELOCITY and AVERAGE by the ally
	/// fleet's. The X, Y and Z side adjustments are skipped while m_shipTarget is null, which is
	/// the case for AVERAGE unless a ship was set earlier.
	/// </summary>
	public UnityEngine.Vector3 CalcFollowShipLocalPosition(UnityEngine.Vector3 local_pos, float _pass_time)
	{
		/**
		 * 注目している船の座標をカメラの経過した時間に合わせて移動させる
		 * @param local_pos カメラ座標
		 * @param _pass_time カメラの経過時間
		 * @return 移動させたカメラ座標
		 */
		UnityEngine.Vector3 target_local_pos;
		switch( TARGET_SHIP )
		{
			case E_TARGET_SHIP.TOP:
			case E_TARGET_SHIP.SECOND:
			case E_TARGET_SHIP.THIRD:
			case E_TARGET_SHIP.LAST:
			case E_TARGET_SHIP.SECOND_LAST:
			case E_TARGET_SHIP.ASIDE:
			case E_TARGET_SHIP.CENTER:
				// ローカル座標での対象の船の座標の計算を行う
				target_local_pos = CameraSeaController.CalcPos( local_pos, m_shipTarget.LOCAL_VELOCITY, _pass_time );
				break;

			case E_TARGET_SHIP.AVERAGE:
				target_local_pos = CalcAllyLocalAveragePosition( local_pos, _pass_time );
				break;

			default:
				target_local_pos = local_pos;
				break;
		}

		// カメラのターゲットが存在しない時には座標の計算は行わない
		if( null == m_shipTarget )
		{
			return target_local_pos;
		}

		// ターゲットの位置へ、カメラの移動を行う。カメラの位置の
		target_local_pos.x =  CalcLocalPositionX( target_local_pos.x );
		target_local_pos.y =  CalcLocalPositionY( target_local_pos.y );
		target_local_pos.z =  CalcLocalPositionZ( target_local_pos.z );

		return target_local_pos;
	}

	public UnityEngine.Vector3 CalcAllyLocalAveragePosition(UnityEngine.Vector3 local_pos, float _pass_time)
	{
		/**
		 * 味方船の平均座標をカメラの経過時間に合わせて計算する
		 * @param local_pos カメラ平均座標
		 * @param _pass_time カメラの経過時間
		 * @return 移動させたカメラ座標
		 */
		return CameraSeaController.CalcPos( local_pos, m_allyShips.LOCAL_VELOCITY, _pass_time );
	}

	/// <summary>
	/// With no enemy target the point stays put; otherwise it moves by that ship's velocity and is
	/// raised by a quarter of its body height.
	/// </summary>
	public UnityEngine.Vector3 CalcFollowShipLocalEnemyPosition(UnityEngine.Vector3 local_pos, float _pass_time)
	{
		/**
		 * 注目している船の座標をカメラの経過した時間に合わせて移動させる
		 * @param local_pos カメラ座標
		 * @param _pass_time カメラの経過時間
		 * @return 移動させたカメラ座標
		 */

		// カメラのターゲットが存在しない時には座標の計算は行わない
		if( null == m_shipTargetEnemy )
		{
			return local_pos;
		}

		// ローカル座標での対象の船の座標の計算を行う
		UnityEngine.Vector3 sLocalPos = CameraSeaController.CalcPos( local_pos, m_shipTargetEnemy.LOCAL_VELOCITY, _pass_time );

		// ターゲットの位置へ、カメラの移動を行う。カメラの位置の
		sLocalPos.y +=  m_shipTargetEnemy.GetLocalBodyLength().y / 4.0f;

		return sLocalPos;
	}

	/// <summary>
	/// The base rotation is applied to every point, and enemy keys then get an extra half turn;
	/// both arrays must already hold one entry per key.
	/// </summary>
	protected void RotateLocalToGlobal(List<Data> _arData)
	{
		// カメラの座標を入れなおす
		base.RotateLocalToGlobal( m_arCamPos );
		base.RotateLocalToGlobal( m_arCamRef );

		for( int i = 0; i < _arData.Count; ++i )
		{
			m_arCamPos[i] = _arData[i].CAM.RotateLocalToGlobal( this, m_arCamPos[i] );
			m_arCamRef[i] = _arData[i].REF.RotateLocalToGlobal( this, m_arCamRef[i] );
		}
	}
	/// <summary>
	/// Adds the start position chosen by key type and TARGET_SHIP, which completes the conversion
	/// to global points.
	/// </summary>
	protected void TranslateLocalToGlobal(List<Data> _arData)
	{
		for( int i = 0; i < _arData.Count; ++i )
		{
			m_arCamPos[i] = _arData[i].CAM.TranslateLocalToGlobal( this, m_arCamPos[i] );
			m_arCamRef[i] = _arData[i].REF.TranslateLocalToGlobal( this, m_arCamRef[i] );
		}
	}

	private int GetIndex()
	{
		return (int)( TIME_NOW / TIME_END );
	}

	// MixにターゲットShipを追加する
	private void SetTargetShip( List<int> _arShipID )
	{
		// Single-ship targets store the chosen ship and its START_POS; AVERAGE uses the ally fleet
		// start and leaves m_shipTarget unchanged.
		switch( m_targetShip )
		{
			case E_TARGET_SHIP.TOP:
			case E_TARGET_SHIP.SECOND:
			case E_TARGET_SHIP.THIRD:
			case E_TARGET_SHIP.LAST:
			case E_TARGET_SHIP.SECOND_LAST:
			case E_TARGET_SHIP.ASIDE:
			case E_TARGET_SHIP.CENTER:
				// ターゲット情報を探して代入する
				m_shipTarget = GetTargetShip( _arShipID, m_targetShip );
				// ターゲット情報が存在していれば開始位置をターゲット情報に代入する
				m_vStartPos = m_shipTarget.START_POS;
				break;

			case E_TARGET_SHIP.AVERAGE:
				m_vStartPos = m_allyShips.GLOBAL_START_POS;
				break;

			default:
				break;
		}
	}

	private void SetTargetEnemyShip( List<int> _arShipEnemyID )
	{
		// An empty enemy list falls back to the enemy fleet start and leaves m_shipTargetEnemy
		// null, so enemy follow keys stay unmoved; otherwise the middle ship by X becomes the
		// target.
		if( 0 >= _arShipEnemyID.Count )
		{
			m_vStartEnemyPos = m_enemyShips.GLOBAL_START_POS;
			return;
		}

		// ターゲット情報を探して代入する
		m_shipTargetEnemy = GetTargetShip( _arShipEnemyID, E_TARGET_SHIP.CENTER );
		// ターゲット情報が存在していれば開始位置をターゲット情報に代入する
		m_vStartEnemyPos = m_shipTargetEnemy.START_POS;
	}

	/// <summary>
	/// Sorting reorders the caller's list in place. After an ascending sort by heading-relative Z,
	/// TOP takes the largest Z, LAST the smallest, and SECOND_LAST the second or the only ship.
	/// ASIDE takes the smallest X, or the largest when reversed, and CENTER takes Count/2, which is
	/// index 2 for both 4 and 5 ships. SECOND and THIRD use Util.IDtoIDX without sorting and fall
	/// back to the first or the last ship when the list is too short.
	/// </summary>
	private ShipMap GetTargetShip( List<int> _arShipID, E_TARGET_SHIP target )
	{
		// どの船かを取得してくる
		int index = 0;
		switch( target )
		{
			case E_TARGET_SHIP.TOP:
				_arShipID.Sort( ComparePosZ );
				index = _arShipID.Count - 1;
				break;
			case E_TARGET_SHIP.SECOND:
				index = Util.IDtoIDX( 2 );
				if( 2 > _arShipID.Count )
				{
					index = 0;
				}
				break;
			case E_TARGET_SHIP.THIRD:
				index = Util.IDtoIDX( 3 );
				if( 3 > _arShipID.Count )
				{
					index = _arShipID.Count - 1;
				}
				break;
			case E_TARGET_SHIP.LAST:
				_arShipID.Sort( ComparePosZ );
				break;
			case E_TARGET_SHIP.SECOND_LAST:
				_arShipID.Sort( ComparePosZ );
				index = Math.Min( 1, _arShipID.Count - 1 ); // 逆から二番目 IDXは０からスタートなので1はOK
				break;
			case E_TARGET_SHIP.ASIDE:
				_arShipID.Sort( ComparePosX );
				if( IS_REVERSE )
				{
					index = _arShipID.Count - 1;
				}
				break;
			case E_TARGET_SHIP.CENTER:
				_arShipID.Sort( ComparePosX );
				index = _arShipID.Count / 2;
				break;

			default:
				break;
		}

		// ターゲット情報を見つけてくる
		return MgrGVShip.Find( _arShipID[index] ) as ShipMap;
	}

	/// <summary>
	/// Rotates both start positions by the inverse of DIRECTION, so X and Z are measured against
	/// the heading, then returns -1, 0 or 1.
	/// </summary>
	private int ComparePosX(int a, int b)
	{
		// ポインタを入れてくる
		ShipMap shipA = MgrGVShip.Find( a ) as ShipMap;
		ShipMap shipB = MgrGVShip.Find( b ) as ShipMap;

		// 方向の逆引きを行って
		UnityEngine.Quaternion dir = UnityEngine.Quaternion.Inverse( DIRECTION );

		// 方向を逆引きして、大小を調べる
		UnityEngine.Vector3 pos1 = dir * shipA.START_POS;
		UnityEngine.Vector3 pos2 = dir * shipB.START_POS;
		return Math.Sign( pos1.x - pos2.x );
	}
	private int ComparePosZ(int a, int b)
	{
		// ポインタを入れてくる
		ShipMap shipA = MgrGVShip.Find( a ) as ShipMap;
		ShipMap shipB = MgrGVShip.Find( b ) as ShipMap;

		// 方向の逆引きを行って
		UnityEngine.Quaternion dir = UnityEngine.Quaternion.Inverse( DIRECTION );

		// 方向を逆引きして、大小を調べる
		UnityEngine.Vector3 pos1 = dir * shipA.START_POS;
		UnityEngine.Vector3 pos2 = dir * shipB.START_POS;
		return Math.Sign( pos1.z - pos2.z );
	}

	/// <summary>
	/// Runs only when reversed, and mirrors every key once before AddEnd pads the list with shared
	/// instances.
	/// </summary>
	private void ReverseEast()
	{
		// マイナス東が基準なので、あった場合には基準値に修正する
		if( !IS_REVERSE )
		{
			return;
		}

		foreach( Data data in m_listData )
		{
			data.ReverseEast();
		}
	}

	private void BackupFov(CameraBase _base)
	{
		// Reads fieldOfView from the Camera component on the same object as _base.
		m_fBackupFov = _base.GetComponent<UnityEngine.Camera>().fieldOfView;
	}
	private void RevertFov(CameraBase _base)
	{
		// Skips when nothing was saved, so calling Last without First leaves the field of view
		// alone.
		if (0.0f >= m_fBackupFov)
		{
			return;
		}
		_base.SetFov(m_fBackupFov);
	}

	private float CalcLocalPositionX(float x)
	{
		// Flipping the sign keeps PORT and STARBOARD on the same side of the hull after X is
		// mirrored: a body length X of 4 gives x-4 for PORT normally and x+4 when reversed.
		float reverseAttr = IS_REVERSE ? -1 : 1;
		switch( m_targetPosX )
		{
			case E_TARGET_POS_X.CENTER:
				// 船の中央から見ている
				return x;
			case E_TARGET_POS_X.PORT:
				// ポートに調整を行う
				return x - m_shipTarget.GetLocalBodyLength().x * reverseAttr;

			case E_TARGET_POS_X.STARBOARD:
				// スターボードに調整を行う
				return x + m_shipTarget.GetLocalBodyLength().x * reverseAttr;

			default:
				return x;
		}
	}

	private float CalcLocalPositionY(float y)
	{
		switch (m_targetPosY)
		{
			// CENTER lifts the point by a quarter of the body height, so a height of 8 adds 2;
			// DECK uses the deck effect point's height instead.
			case E_TARGET_POS_Y.CENTER:
				// 船の中央から見ている
				return y + m_shipTarget.GetLocalBodyLength().y / 4.0f;

			case E_TARGET_POS_Y.WATER_LINE:
				// 水線に沿って確認を行う
				return y;

			case E_TARGET_POS_Y.DECK:
				// 甲板に沿って確認を行う
				return y + m_shipTarget.GetEffPos( ShipBase.E_EFF_POS.DECK ).position.y;

			default:
				return y;
		}
	}

	private float CalcLocalPositionZ(float z)
	{
		switch (m_targetPosZ)
		{
			// PROW and STERN shift by half the body length, so a length of 40 gives z+20 or z-20.
			case E_TARGET_POS_Z.CENTER:
				// 船の中央から見ている
				return z;

			case E_TARGET_POS_Z.PROW:
				// 船首に調整を行う
				return z + m_shipTarget.GetLocalBodyLength().z / 2.0f;

			case E_TARGET_POS_Z.STERN:
				// 船尾とみなす
				return z - m_shipTarget.GetLocalBodyLength().z / 2.0f;

			default:
				return z;
		}
	}
}
