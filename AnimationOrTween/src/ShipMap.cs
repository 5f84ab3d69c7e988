/*
 * Moves a ship on the map by a local velocity and, after a delay, turns it at a set angular speed.
 * Update adds frame time to a pass-time clock, then, only while the velocity is nonzero, applies
 * any due rotation and the translation. Create resets the clock and the turning state and clears
 * RESTRICTION on every sail.
 */
using UnityEngine;

public class ShipMap : ShipBase
{
	/// <summary>
	/// 定数定義テーブル
	/// </summary>
	public	static	float	VELOCITY_FOR_EVENT	= 25.0f;




	////////////////////////////////////////////////////
	//【タイムパス制御】
	float					m_fPassTime;

	//【角度を指定する】
	float					m_fAngularVelocity;
	/// <summary>
	/// A negative start time disables turning; ClearPassTime sets it back to -1.
	/// </summary>
	float					m_fStartTime		= -1.0f;

	//【イベント：旋回で使用】
	Vector3					m_vAcceleration	= Vector3.zero;

	/// <summary>
	/// 動作用プロパティ定義テーブル
	/// </summary>
	public	Vector3				LOCAL_VELOCITY		{ get { return m_vVelocity; } }
	public	Vector3				ACCELERATION		{ get { return m_vAcceleration; } }






	/////////////////////////////////////////////////////////////
	// Unityイベントここから
	//
	private void Start()
	{
		//-------------------------
		//親クラス呼び出し
		//-------------------------
		base.Start();
	}
	
	//毎フレーム
	private void Update()
	{
		//親クラス呼び出し
		base.Update();
		if( isACTIVE == false )return;

		//-------------------------
		//タイムパス制御
		//-------------------------
		float	fDeltaTime = MgrSystem.DeltaTime();
		m_fPassTime	+= fDeltaTime;

		//-------------------------
		//指定ローカル速度で移動
		//-------------------------
		if( m_vVelocity != Vector3.zero )
		{
			//-------------------------
			//回転処理
			//-------------------------
			if(		( 0.0f <= m_fStartTime )
				&&	( m_fStartTime <= m_fPassTime ) )
			{
				// Example: SetAngularVelocity(30, 2) starts turning once 2 seconds of pass time
				// have elapsed, at 30 degrees per second about the up axis.
				this.transform.localRotation *= Quaternion.AngleAxis( fDeltaTime * m_fAngularVelocity , Vector3.up );
			}

			//-------------------------
			//移動処理
			//-------------------------
			MoveDelta( fDeltaTime );
		}
	}
	//
	// Unityイベントここまで
	//////////////////////////////////////////////////////////////

	//生成
	public override	bool			Create( S_INIT_SHIP _param )
	{
		if( base.Create( _param ) == false )return false;
		// Resetting the clock and start time keeps a start time set before this Create from
		// triggering a turn.
		ClearPassTime();
		m_fAngularVelocity		= 0.0f;
		m_vAcceleration	= Vector3.zero;

		//オール出現中に操作するとオールに不具合出るので、演出終わったら出現制限を解除するようにする
		foreach( var sail in m_arSail )
		{
			sail.RESTRICTION	= false;
		}

		return true;
	}

	//指定ローカル速度を取得
	public void	SetLocalVelocity( Vector3 _vVelocity )
	{
		m_vVelocity		= _vVelocity;
	}

	//速度ゼロ
	public void	StopVelocity()
	{
		m_vVelocity		= Vector3.zero;
		StopTrail();
		StopOar();
	}

	//指定ローカル加速度を取得するプロパティ
	public void	SetLocalAcceleration( Vector3 _vAcceleration )
	{
		m_vAcceleration	= _vAcceleration;
	}

	//外部から角速度を取得
	public void SetAngularVelocity( float _fAngularVelocity, float _fStartTime )
	{
		m_fAngularVelocity		= _fAngularVelocity;
		m_fStartTime			= _fStartTime;
	}

	//船のタイムパスを初期化
	public	void	ClearPassTime()
	{
		m_fPassTime		= 0.0f;
		m_fStartTime	= -1.0f;
	}

	//ターゲット角度を見て、船の方向決める
	protected	bool	IsTargetFront( float _angle )
	{
		return false;
	}

	//ターゲット角度を見て、船の方向決める
	protected	bool	IsTargetRight( float _angle )
	{
		// Angles within 5 degrees either side of zero count as neither right nor left: 5 gives
		// false and 90 gives true, and IsTargetFront returns false for any angle.
		if( ( _angle >  5.0f ) && ( _angle < 180.0f ) )
		{
			return true;
		}
		
		return false;
	}

	//ターゲット角度を見て、船の方向決める
	protected	bool	IsTargetLeft( float _angle )
	{
		if( ( _angle < -5.0f ) && ( _angle > -180.0f ) )
		{
			return true;
		}
		
		return false;
	}

	//前方に向かって移動
	private void	MoveDelta( float fDeltaTime = 1.0f / 60.0f )
	{
		this.transform.Translate( m_vVelocity * fDeltaTime );
	}
}
