/*
 * Drives a ship in battle each frame: after the base update, and only while isACTIVE, it turns
 * toward the chosen direction, moves by its local velocity and, once sinking has begun, runs the
 * sinking animation. Direction and velocity are set from outside through the SetDir and velocity
 * methods. Sinking is a one-way change from NONE to SINKING that stops the ship, removes its
 * Rigidbody and then lowers, tilts and fades it. Trouble effect IDs are kept per trouble kind so
 * EmitRecoverEffect can remove them.
 */
using UnityEngine;

public class ShipBattle : ShipBase
{
	public enum E_DIR{
		FORWARD,
		RIGHT,
		LEFT,
	}

	////////////////////////////////////////////////////
	private const float SINK_FADE_TIME = 2.0f;

	enum E_STATE{
		NONE,
		SINKING,
	}

	//状態遷移
	E_STATE	m_eState;

	//向き
	E_DIR				m_eDir;

	//沈む計算
	protected float			m_fSinkTime;
	/// <summary>
	/// One slot per entry of m_effectTable, holding the ID of that trouble's effect; 0 means empty.
	/// </summary>
	int[] m_arTroubleEffectID = new int[3];
	static readonly E_EFFECT[] m_effectTable =
	{
		E_EFFECT.CATCH_FIRE,
		E_EFFECT.SMOKE_SCREEN,
		E_EFFECT.CONFUSION,
	};

	/// <summary>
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
		base.Update();
		if( isACTIVE == false )return;

		float	fDeltaTime = MgrSystem.DeltaTime();

		//-------------------------
		//進行方向向きを処理
		//-------------------------
		switch( m_eDir )
		{
		case E_DIR.RIGHT:
			// TurnRight and TurnLeft turn by 0.07853982 rad, about 4.5 degrees, per second of
			// Time.deltaTime, so about 0.075 degrees per frame at 60 frames per second; FORWARD
			// has no case and keeps the heading.
			TurnRight();
			break;
		case E_DIR.LEFT:
			TurnLeft();
			break;
		}
		//-------------------------
		//前方に向かって移動
		//-------------------------
		if( m_vVelocity != Vector3.zero )
		{
			MoveDelta( fDeltaTime );
		}
		//-------------------------
		//状態
		//-------------------------
		switch( m_eState )
		{
		case E_STATE.SINKING:
			UpdateSinking();
			break;
		}
	}
	//
	// Unityイベントここまで
	/////////////////////////////////////////////////////////////

	//指定ローカル速度を取得
	public void SetLocalVelocity( Vector3 _vVelocity )
	{
		m_vVelocity = _vVelocity;
	}

	//速度ゼロ
	public void StopVelocity()
	{
		m_vVelocity = Vector3.zero;
		StopTrail();
	}

	//進行方向：前
	public void SetDirForward()
	{
		m_eDir = E_DIR.FORWARD;
	}

	//進行方向：右
	public void SetDirRight()
	{
		m_eDir = E_DIR.RIGHT;
	}

	//進行方向：左
	public void SetDirLeft()
	{
		m_eDir = E_DIR.LEFT;
	}

	//トラブルエフェクト発生（めんどくさいけど、こっちで登録しないと難しい・・・）
	public void EmitTroubleEffect( E_SHIP_TROUBLE eTrouble )
	{
		if( m_eState == E_STATE.SINKING )return;

		if( eTrouble == E_SHIP_TROUBLE.INVALID )return;
		// The effect table has no slot for INVALID, hence the minus one.
		var	index = (int)eTrouble - 1;

		// Emitting the same trouble again overwrites its slot with the new effect ID.
		int	nEffectID = EmitEffect( m_effectTable[index], false );
		m_arTroubleEffectID[index] = nEffectID;
	}

	//回復エフェクト発生（状態異常を治す時に出る）
	public void EmitRecoverEffect()
	{
		//状態異常で発生しているエフェクト削除
		for( var i = 0 ; i < m_arTroubleEffectID.Length ; i++ )
		{
			var	id = m_arTroubleEffectID[i];
			// Empty slots hold 0, so only recorded effects are removed, and each slot is reset
			// after removal.
			if( id <= 0 )continue;

			MgrGVEffect.RemoveEffectByID( id );
			m_arTroubleEffectID[i] = 0;
		}
		EmitEffect( E_EFFECT.RECOVER_STATUS, false );
	}

	//大破した場合
	public void Sinking()
	{
		// Only a ship still in NONE starts sinking, so a second call does nothing.
		if( m_eState != E_STATE.NONE )return;

		StopVelocity();

		//---------------------------------------
		//Rigidbody削除
		//---------------------------------------
		if( GetComponent<Rigidbody>() != null )
		{
			// With the Rigidbody gone, the ship's position and rotation while sinking come only
			// from the transform writes in UpdateSinking.
			Destroy( GetComponent<Rigidbody>() );
		}

		//---------------------------
		//浸水エフェクト
		//---------------------------
		MgrGVEffect.Emit( E_EFFECT.SHIP_LEAK, this.transform.position );

		//---------------------------
		//状態遷移
		//---------------------------
		m_eState = E_STATE.SINKING;
	}

	//前方に向かって移動
	private void MoveDelta( float fDeltaTime = 1.0f / 60.0f )
	{
		// Transform.Translate defaults to local space, so the velocity is applied along the ship's
		// own axes.
		this.transform.Translate( m_vVelocity * fDeltaTime );
	}

	//右旋回
	override protected void	TurnRight()
	{
		//<フレーム依存を排除して、時間依存にする>
		this.transform.Rotate( Vector3.up,
							0.07853982f * Mathf.Rad2Deg * Time.deltaTime );
	}

	//左旋回
	override protected void	TurnLeft()
	{
		//<フレーム依存を排除して、時間依存にする>
		this.transform.Rotate( Vector3.up,
							-0.07853982f * Mathf.Rad2Deg * Time.deltaTime );
	}

	//船　沈む計算
	protected void	UpdateSinking()
	{
		var	vPos	= this.transform.localPosition;

		m_fSinkTime	+= MgrSystem.DeltaTime();

		// The first SINK_FADE_TIME seconds drop the ship 2.5 units per second and tilt it -10
		// degrees per second about its right axis, about 5 units and 20 degrees in all.
		if( m_fSinkTime < SINK_FADE_TIME )
		{
			//船が傾きながら、少し沈む
			vPos.y -= 2.5f * MgrSystem.DeltaTime();
			this.transform.position = vPos;
			
			//傾くスピード
			float	fRotSpeed = -10.0f * MgrSystem.DeltaTime();
			this.transform.Rotate( this.transform.right , fRotSpeed );
		}
		//完全に沈みきってから、透過を上げることにする
		else
		{
			//エフェクトシェーダーを消せないので、透過シェーダーに変える
			ChangeTransparentShader();

			//2秒かけてフェードアウト
			float	fAlphaTime	= m_fSinkTime - SINK_FADE_TIME;
			// The shader swap above runs on each frame of this phase. Example: at m_fSinkTime 3
			// the alpha is 1 - 1 / 2 = 0.5, and from 4 seconds on it stays 0 while the ship keeps
			// dropping 10 units per second.
			float	fAlpha		= 1.0f - Mathf.Clamp01( fAlphaTime / SINK_FADE_TIME );
			float	fClamp		= Mathf.Clamp01( fAlpha );

			//船を沈ませる
			vPos.y -= 10.0f * MgrSystem.DeltaTime();
			this.transform.localPosition = vPos;
			
			//---------------------------------------
			//MeshRendererの消え方制御
			//---------------------------------------
			foreach( MeshRenderer renderer in this.GetComponentsInChildren<MeshRenderer>() )
			{
				Color	color = renderer.material.color;
				color.a = fClamp;
				renderer.material.color = color;
			}
			//---------------------------------------
			//SkinnedMeshRendererの消え方制御
			//---------------------------------------
			foreach( SkinnedMeshRenderer renderer in this.GetComponentsInChildren<SkinnedMeshRenderer>() )
			{
				Color	color = renderer.material.color;
				color.a = fClamp;
				renderer.material.color = color;
			}
		}
	}

	//透過シェーダーに変更する
	private void ChangeTransparentShader()
	{
		Renderer[]	renderers	= this.GetComponentsInChildren<Renderer>();
		foreach( var renderer in renderers )
		{
			//エフェクト系はシェーダーを変更しないようにする
			//MeshRenderer以外はパーティクルばかりのハズ
			var	ps	= renderer.gameObject.GetComponent<ParticleSystem>();
			// Renderers on objects with a ParticleSystem keep their shader, so effects attached to
			// the ship are left as they are.
			if( ps != null )continue;

			ChangeTransparentShader( renderer.gameObject );
		}
	}

	//透過シェーダーに変更する
	private static void ChangeTransparentShader( GameObject gameObject )
	{
		Shader	shader		= Shader.Find("Transparent/Bumped Diffuse");
		ShipBase.ChangeShader( gameObject, shader );
	}
}
