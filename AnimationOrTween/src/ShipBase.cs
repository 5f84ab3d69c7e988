/*
 * Builds one ship for the sea scene and animates it. Create loads the body model into a child
 * object, collects body renderers for tinting, fits a trigger box to the meshes, spawns a SailBase
 * for every SAILnn anchor, and applies flag, body and sail colors. It then finds the named effect
 * anchors, builds the trail and ripple particles, seeds the rocking and only then marks the ship
 * active; most other methods rely on this state. While the ship is active, Update rocks and bobs
 * only the body child, so the root stays free for the position and heading set from outside.
 * Effects are emitted through MgrGVEffect at the collected anchors.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Ionic.Zlib;
using System.IO;
using System.Diagnostics;

using SBC = SailBase;

//戦闘シーン：船描画クラス
//********************************************************************************
//********************************************************************************
public class ShipBase : MonoBehaviour
{
	/// <summary>
	/// MAX_WAVE_X is the pitch amplitude in degrees used by SetTorqueRot and UpdateForce, and it
	/// also widens the trails and the ripple; the roll amplitude is the literal 5.0 in those two
	/// methods.
	/// </summary>
	public const float MAX_WAVE_Z =  5.0f;
	public const float MAX_WAVE_X =  1.5f;

	/// <summary>
	/// Peak degrees of the extra roll started by Swing; also the splash speed divisor in SetTrail
	/// and the number of seconds fast-forwarded in SimulateTrail.
	/// </summary>
	public const float IMPACT_POW = 10.0f;	//着弾時の激しさ
	/// <summary>
	/// Length of the impact roll in scaled time; its amplitude falls linearly from IMPACT_POW to
	/// zero over this span.
	/// </summary>
	public const float IMPACT_TIME = 4.0f;	//着弾時の持続時間

	private const float FIRE_EMIT_CYCLE = 0.5f; //炎エフェクト


	//***************************************
	//セル参照用インデックス
	//***************************************
	public enum E_EFF_POS
	{
		/// <summary>
		/// Each value indexes PATH_EFF_TRANSFORM, so the order of the two must stay in step.
		/// </summary>
		STATUS		= 0,	//ステータス
		WAVE_TOP_C	= 1,	//パーティクル用（船中心）
		WAVE_TOP_L	= 2,	//パーティクル用（船左サイド）
		WAVE_TOP_R	= 3,	//パーティクル用（船右サイド）
		WAVE_HIP	= 4,	//パーティクル用（船ヒップサイド）
		DECK		= 5,	//パーティクル用（船デッキ）
		BOW			= 6,	//パーティクル用（船舳先）
		MAST		= 7,	//パーティクル用（マスト頂上）
	};

	//***************************************
	//パーティクル参照用インデックス
	//***************************************
	public enum E_TRAIL
	{
		/// <summary>
		/// InitTrail adds only TRAIL_TOP_L, TRAIL_TOP_R, SPLASH_HEAD_L and SPLASH_HEAD_R to
		/// m_htTrail, and SetTrail indexes just those four.
		/// </summary>
		TRAIL_TOP_L = 0,		//トレイル左
		TRAIL_TOP_R,			//トレイル右
		SPLASH_HIP_L,			//飛沫飛行中心左
		SPLASH_HIP_R,			//飛沫飛行中心右
		SPLASH_HEAD_L,			//飛沫着弾時左
		SPLASH_HEAD_R,			//飛沫着弾時右
	};

	//***************************************
	//着弾側フラグ
	//***************************************
	public enum E_SHIP_SIDE
	{
		/// <summary>
		/// Swing turns LEFT into -1 and RIGHT into +1 in m_nImpactSide; NONE starts no impact roll.
		/// </summary>
		LEFT	= 0,
		RIGHT	= 1,			//右
		NONE	= 2,			//なし
	};


	//***************************************
	//メンバ
	//***************************************
	private bool m_bActive;
	/// <summary>
	/// Holds the instantiated model; rocking and bobbing are applied to it, not to the ship root.
	/// </summary>
	protected GameObject m_objBody;
	protected Dictionary<E_TRAIL, GameObject> m_htTrail;
	protected GameObject m_objRipple;
	protected EffectBase m_effectRipple;
	protected EffectBase m_effectSplashR;
	protected EffectBase m_effectSplashL;
	protected List<MeshRenderer> m_arBodyRenderer;
	/// <summary>
	/// False until the first SetBodyColor call, which swaps in a plain base material before
	/// tinting.
	/// </summary>
	protected bool m_bChangeColor;
	protected float m_fDefaultEmissionRate;
	protected List<SailBase> m_arSail;
	private S_INIT_SHIP m_param;
	private Vector3 m_vGlobalStartPos;
	private Vector3 m_vLocalBodySize;
	/// <summary>
	/// Body size divided by m_vBaseBodySize on X and Z, with Y fixed at 1; used to size effects.
	/// </summary>
	private Vector3 m_vScale;
	private Dictionary<E_EFF_POS, Transform> m_htEffPos;
	private List<Transform> m_arFireL;
	private List<Transform> m_arFireR;
	private List<Transform> m_arDamage;
	/// <summary>
	/// Zero means no combat effect is running.
	/// </summary>
	private int m_nCombatEffID;
	/// <summary>
	/// Phases in radians: m_fWaveZ drives the roll, m_fWaveX the pitch and m_fWaveY the vertical
	/// bob, and all three advance by the same scaled delta in UpdateForce.
	/// </summary>
	private float m_fWaveZ;
	private float m_fWaveX;
	private float m_fWaveY;
	/// <summary>
	/// Zero means no impact roll is running; -1 and +1 give its direction.
	/// </summary>
	private int m_nImpactSide;
	/// <summary>
	/// Time elapsed in the current impact roll.
	/// </summary>
	private float m_fImpactZ;
	private bool m_isAlmostSink;
	protected Vector3 m_vVelocity = Vector3.zero;
	/// <summary>
	/// Regex patterns rather than exact names: the first child whose name merely contains the
	/// pattern wins, so WAVE_TOP can also be taken by an object named WAVE_TOP_L.
	/// </summary>
	private string[] PATH_EFF_TRANSFORM = new string[] { "STS_01", "WAVE_TOP", "WAVE_TOP_L", "WAVE_TOP_R", "WAVE_HIP", "DCK_01", "LGT_BOW", "LGT_MAST" };
	private float m_fMaxWaveRate = 1.0f;
	private float m_fWaveTimeRate = 1.0f;

	/// <summary>
	/// Reference body size that gives an effect scale of 1; for example a body 32.97 wide gives
	/// m_vScale.x = 2.
	/// </summary>
	private static Vector3 m_vBaseBodySize = new Vector3( 16.48694f, 49.13309f, 55.47182f );


	//***************************************
	//参照
	//***************************************
	public bool isACTIVE {get{ return m_bActive; }}
	/// <summary>
	/// Reads the parameters stored by Create, so it is valid only after Create.
	/// </summary>
	public int MANAGE_ID {get{ return m_param.MANAGE_ID; }}

	public Vector3 START_POS	{get{ return m_vGlobalStartPos;	}}	//初期位置（陣形・ワールド）
	public Vector3 SIZE			{get{ return m_vLocalBodySize;	}}

	public List<Transform> FIRE_L_ARRAY	{get{ return m_arFireL;	}}	//省略できそうだが、宝玉で再利用メモ確定次第判断
	public List<Transform> FIRE_R_ARRAY	{get{ return m_arFireR;	}}	//省略できそうだが、宝玉で再利用メモ確定次第判断
	public List<Transform> DMG_ARRAY	{get{ return m_arDamage;}}	//省略できそうだが、宝玉で再利用メモ確定次第判断



	//***********************************************************
	//***********************************************************
	public void Start () 
	{

	}

	//***********************************************************
	//***********************************************************
	public void Update () 
	{
		// The ship is inactive before Create finishes, after SetStatusDead, and when Create
		// returned false.
		if (!isACTIVE)
		{
			return;
		}

		UpdateForce();
	}


	//***********************************************************
	/// <summary>
	/// 生成
	/// </summary>
	/// <param name="_param"></param>
	/// <returns></returns>
	//***********************************************************
	public virtual bool Create( S_INIT_SHIP _param ) 
	{
		m_param = _param;

		m_htEffPos = new Dictionary<E_EFF_POS, Transform>();
		m_arFireL = new List<Transform>();
		m_arFireR = new List<Transform>();
		m_arDamage = new List<Transform>();

		var resRoadTexture = MgrGVShip.Inst.GetBodyRsc(_param.MODEL_ID);

		// If the model resource is missing, Create stops here with the ship still inactive and no
		// body, trails or sails.
		if( resRoadTexture == null )
		{
			return(false);
		}

		m_objBody = Instantiate (resRoadTexture, Vector3.zero, Quaternion.identity) as GameObject;
		m_objBody.transform.parent = transform;
		m_vGlobalStartPos = Vector3.zero;
		m_objBody.transform.localPosition = Vector3.zero;



		//-------------------
		//色変え用RENDERER
		m_arBodyRenderer = new List<MeshRenderer>( );
		// Only renderers whose material name contains SHIP_BASE are tinted by SetBodyColor; sails
		// and flags are handled separately.
		Regex materialRegex = new Regex("SHIP_BASE");
		foreach( var renderer in m_objBody.GetComponentsInChildren<MeshRenderer>() )
		{
			if( materialRegex.IsMatch( renderer.material.name ) )
			{
				m_arBodyRenderer.Add( renderer );
			}
		}

		//------------------
		//ボリュームを確認してコリジョンの設定とサイズを得る
		BoxCollider col = m_objBody.AddComponent<BoxCollider>();

		// The box starts as a zero box at the origin, and its center is reset to zero after each
		// merge, so the collider stays centered on the body origin. Mesh bounds are in each mesh's
		// own space, so child offsets and scales are not applied.
		var bounds = new Bounds( Vector3.zero, Vector3.zero );
		var filterArray = m_objBody.GetComponentsInChildren<MeshFilter>( );
		foreach (var filter in filterArray)
		{
			bounds.Encapsulate(filter.sharedMesh.bounds);
			bounds.center = Vector3.zero;
		}

		col.isTrigger = true;
		col.size = bounds.size;
		col.center = bounds.center;
		m_vLocalBodySize = bounds.size;

		// Y is kept at 1, so only width and length follow the hull; for example a body 55.47 long
		// gives a Z ratio of 1.
		m_vScale = new Vector3( m_vLocalBodySize.x / m_vBaseBodySize.x , 1.0f, m_vLocalBodySize.z / m_vBaseBodySize.z ); 

		//-------- ----------
		Dictionary<Transform,string> dicSailRate = new Dictionary<Transform,string>( );
		// Matches SAIL followed by two digits anywhere in the name. The matched text, such as
		// SAIL01, is both the prefab name to load and the name SailBase.Create reads.
		var sailRegex = new Regex( "SAIL\\d{2}" );//進化前のは連番局長
		foreach( var body in m_objBody.GetComponentsInChildren<Transform>() )
		{
			Match sailTagName = sailRegex.Match(body.gameObject.name);
			if( !sailTagName.Success )
			{
				continue;//セールじゃない、無視
			}

			dicSailRate.Add( body, sailTagName.Value );
		}

		//--------- ---------
		if( SystemInfo.deviceModel == "SHARP IS17SH" )
		{
			this.ChangeShader( Shader.Find("Transparent/Cutout/Diffuse") );
		}


		m_arSail = new List<SailBase>( ); 
		foreach( var keyValue in dicSailRate )
		{
			GameObject sail ;
			// Model 33 loads sail prefabs with a Z suffix, switches every renderer to a cutout
			// shader after each sail, and starts the PHANTOM_SHIP effect.
			if( _param.MODEL_ID == 33 ) 
			{
				sail = Instantiate( (GameObject)Resources.Load( "DataShip/" + keyValue.Value + "Z" ), Vector3.zero, Quaternion.identity ) as GameObject;
			}
			else
			{
				sail = Instantiate( (GameObject)Resources.Load( "DataShip/" + keyValue.Value ), Vector3.zero, Quaternion.identity ) as GameObject;
			}

			// The sail sits exactly on its anchor, so moving the anchor in the prefab moves the
			// sail.
			sail.transform.parent = keyValue.Key;
			sail.transform.localPosition = Vector3.zero;
			sail.transform.localRotation = Quaternion.identity;

			SailBase base_swan = null;
			base_swan = sail.AddComponent<SailBase>( );
			// Create sets the parent and the renderer list that SetSailColor below relies on;
			// InitSymbol then textures this sail's flag children.
			base_swan.Create( keyValue.Value, sail , this );
			m_arSail.Add( base_swan );

			if( _param.MODEL_ID == 33 ) 
			{
				this.ChangeShader( Shader.Find("Transparent/Cutout/Diffuse") );
			}

			base_swan.InitSymbol( m_param.SYMBOL_ID, m_param.SYMBOL_COLOR_INDEX);
		}

		// Index 0 keeps the prefab colors, and an index missing from the color table is also
		// ignored.
		if (m_param.BODY_COLOR_INDEX != 0) 
		{
			S_FIX_SHIP_COLOR color = MgrGVFix.FindDataShipColor( m_param.BODY_COLOR_INDEX );

			if (color != null)
			{
				SetBodyColor( color.GetColor() );
			}
		}

		if (m_param.SAIL_COLOR_INDEX != 0) 
		{
			S_FIX_SHIP_COLOR color = MgrGVFix.FindDataShipColor( m_param.SAIL_COLOR_INDEX );

			if (color != null)
			{
				SetSailColor( color.GetColor() );
			}
		}

		//--------- ----------
		InitEffPos();
		// The effect anchors are found just before this call because InitTrail parents its
		// particles to the WAVE_TOP_L and WAVE_TOP_R anchors. The ripple that follows is sized
		// from the m_vScale computed above.
		InitTrail();

		//--------- ----------
		InitRipple();

		//---------- ---------
		if( _param.MODEL_ID == 33 )
		{
			EmitEffect( E_EFFECT.PHANTOM_SHIP, true );
		}

		//----------
		InitTorqueRot();

		//------
		m_bActive = true;

		// The ship is marked active just before this return, so Update and the sails do nothing
		// until setup is complete.
		return(true);
	}

	//***********************************************************
	/// <summary>XZ座標を取得</summary>
	/// <returns>船のXZ座標</returns>
	//***********************************************************
	public Vector2 GetPos()
	{
		var x = transform.localPosition.x;
		var z = transform.localPosition.z;
		return new Vector2(x,z);
	}

	//***********************************************************
	/// <summary>XYZ座標を取得</summary>
	/// <returns>船のXYZ座標</returns>
	//***********************************************************
	public Vector3 GetPos3()
	{
		Vector3 v = transform.localPosition;
		v.y = 0;
		return v;
	}

	//***********************************************************
	//デッキの座標取得
	//***********************************************************
	public Vector3 GetDeckPos3()
	{
		return GetPos3(E_EFF_POS.DECK);
	}

	//***********************************************************
	//指定位置の座標取得
	//***********************************************************
	public Vector3 GetPos3(E_EFF_POS pos)
	{
		// The height is the anchor's localPosition.y, relative to that anchor's own parent,
		// combined with the ship's local X and Z.
		Vector3 v = transform.localPosition;

		Transform t = GetEffPos(pos);
		v.y = t.localPosition.y;

		return v;
	}


	//***********************************************************
	//取得（船左サイド大砲座標取得）
	//***********************************************************
	public Transform GetRandFirePosL()
	{
		// Random.Range with ints excludes the upper bound, so any entry can be picked. The list
		// must not be empty, because index 0 would then be out of range.
		var index = UnityEngine.Random.Range(0, m_arFireL.Count);
		return m_arFireL[index];
	}

	//***********************************************************
	//取得（船右サイド大砲座標取得）
	//***********************************************************
	public Transform GetRandFirePosR()
	{
		var index = UnityEngine.Random.Range(0, m_arFireR.Count);
		return m_arFireR[index];
	}


	//***********************************************************
	//爆撃エフェクトの発生位置をランダムで得る
	//***********************************************************
	public Transform GetRandBombPos()
	{
		var index = UnityEngine.Random.Range(0, m_arDamage.Count);
		return m_arDamage[index];
	}


	//***********************************************************
	/// <summary>XZ座標を強制登録</summary>
	/// <param name="_pos">座標</param>
	//***********************************************************
	public void SetPosForce(Vector2 _pos)
	{
		// Height is forced to 0, and X and Z come from the vector's x and y.
		this.transform.localPosition = new Vector3( _pos.x, 0, _pos.y );
	}

	//***********************************************************
	// FormationPos : 最初に配置する時のみ使用する
	//***********************************************************
	public void SetFormationPos( Vector2 _pos )
	{
		// Translate works in the ship's local space, so the offset follows the current heading.
		// For example, with the ship yawed 90 degrees and no parent rotation, (0, 10) moves it 10
		// along world +X. The resulting world position becomes START_POS.
		SetPosForce( Vector2.zero );
		this.transform.Translate( _pos.x, 0, _pos.y );

		m_vGlobalStartPos = this.transform.position;
	}


	//***********************************************************
	/// <summary>XZ座標を方向ベクトルで強制登録</summary>
	/// <param name="_dir"></param>
	//***********************************************************
	public void SetDirForce(Vector2 _dir)
	{
		// Y is dropped so the ship stays level. Rocking is reseeded and the trails are
		// re-simulated so their particles line up with the new heading.
		Vector3 vec = new Vector3(_dir.x, 0, _dir.y);
		vec.Normalize();
		this.transform.localRotation = Quaternion.LookRotation( vec );
		InitTorqueRot();
		SimulateTrail();

	}

	public void SetShipScale( float fScale )
	{
		// Uniform scale on the root, so the body, trails and ripple under it scale together.
		float fLocalScale = 1.0f * fScale;
		this.transform.localScale  = new Vector3( fLocalScale, fLocalScale, fLocalScale );
	}


	//***********************************************************
	/// <summary>艦隊全体の傾き度合い 0～360</summary>
	/// <param name="fRot"></param>
	//***********************************************************
	public void SetShipRot(float fRot)
	{
		// Replaces the whole root rotation with a yaw, clearing any tilt on the root.
		Vector3 vRot = new Vector3( 0, fRot, 0 );
		this.transform.localRotation = Quaternion.Euler( vRot );
	}

	//***********************************************************
	/// <summary>艦隊の色変え</summary>
	/// <param name="rColor"></param>
	//***********************************************************
	public void SetBodyColor( Color rColor )
	{
		foreach( MeshRenderer body in m_arBodyRenderer )
		{
			// The base material swap happens only on the first call; if that resource is missing,
			// the original material is tinted instead.
			if (!m_bChangeColor) 
			{
				var myBody = Resources.Load( "DataShip/Materials/SHIP_BASE_001_WHITE" , typeof(Material) ) as Material;	 
				if( myBody != null )
				{
					body.material = myBody;
				}
			}

			body.material.SetColor( "_Color" , rColor);
		}

		m_bChangeColor = true;
	}

	//***********************************************************
	/// <summary>帆の状態の更新</summary>
	/// <param name="_wind">風向ベクトル</param>
	/// <param name="_dir">進行ベクトル</param>
	//***********************************************************
	public void SetSail(Vector3 _wind, Vector3 _dir)
	{
		foreach (SBC swan in m_arSail) 
		{
			// Sails in the middle of a side change keep their state until the turn ends.
			if (swan.STATUS != SBC.E_SAIL_STATUS.NORMAL) 
			{
				continue;
			}

			if (swan.TYPE == SBC.E_SAIL_TYPE.HORIZONTAL) 
			{
				// Horizontal sails follow the wind only when their countdown reaches zero. A
				// BOTTOM sail is reset to 15 and so takes a new target on every 16th call, a
				// MIDDLE sail on every 11th, and a TOP sail, whose DELAY stays 0, on every call.
				if (swan.DELAY > 0) 
				{
					swan.DELAY = swan.DELAY - 1;
				}
				else
				{
					swan.TARGET = _wind;
					if( swan.POSITION == SBC.E_SAIL_POSITION.BOTTOM)
					{
						swan.DELAY = 15;
					}
					if( swan.POSITION == SBC.E_SAIL_POSITION.MIDDLE)
					{
						swan.DELAY = 10;
					}
				}
			} 
			else 
			{
				// Sails of the other type are set square to the heading: +90 degrees about Y for
				// LEFT, -90 degrees otherwise.
				if (swan.DIRECTION == SBC.E_SAIL_DIRECTION.LEFT)
				{
					swan.TARGET = MathVector.RotY(_dir, 90);
				} 
				else 
				{
					swan.TARGET = MathVector.RotY(_dir, -90);
				}
			}
		}
	}

	public void SetSailForce(Vector3 _dir)
	{
		// Uses the same countdown as SetSail, but horizontal sails aim along the given direction
		// and vertical sails are left unchanged.
		foreach (SBC swan in m_arSail) 
		{
			if (swan.STATUS != SBC.E_SAIL_STATUS.NORMAL) 
			{
				continue;
			}
			
			if (swan.TYPE == SBC.E_SAIL_TYPE.HORIZONTAL) 
			{
				if (swan.DELAY > 0) 
				{
					swan.DELAY = swan.DELAY - 1;
				}
				else
				{
					swan.TARGET = _dir;
					if( swan.POSITION == SBC.E_SAIL_POSITION.BOTTOM)
					{
						swan.DELAY = 15;
					}
					if( swan.POSITION == SBC.E_SAIL_POSITION.MIDDLE)
					{
						swan.DELAY = 10;
					}
				}
			}
		}
	}

	//***********************************************************
	//帆船の色変え
	//***********************************************************
	public void SetSailColor( Color rColor )
	{
		foreach (SBC swan in m_arSail) 
		{
			swan.SetColor(rColor);
		}
	}


	//***********************************************************
	//トレイルの状態を更新
	//***********************************************************
	public void SetTrail(float fSpeed)
	{
		// Values scale with speed. For example, fSpeed 10 gives trail size max(15, 5) = 15, start
		// speed 0.5, lifetime 5, head splash speed 1 and splash size 7.5, while fSpeed 2 gets the
		// minimum trail size of 5.
		float waveScale = Mathf.Max(fSpeed * MAX_WAVE_X, 5.0f);
		float velocity = fSpeed/20.0f;//fSpeed分間隔で水飛沫出る
		float waveLifeTime = fSpeed/2.0f;//一つの水飛沫の持続時間

		m_htTrail[E_TRAIL.TRAIL_TOP_L].GetComponent<ParticleSystem>().startLifetime = waveLifeTime;
		m_htTrail[E_TRAIL.TRAIL_TOP_R].GetComponent<ParticleSystem>().startLifetime = waveLifeTime;
		m_htTrail[E_TRAIL.TRAIL_TOP_L].GetComponent<ParticleSystem>().startSize = waveScale;
		m_htTrail[E_TRAIL.TRAIL_TOP_R].GetComponent<ParticleSystem>().startSize = waveScale;
		m_htTrail[E_TRAIL.TRAIL_TOP_L].GetComponent<ParticleSystem>().startSpeed = velocity;
		m_htTrail[E_TRAIL.TRAIL_TOP_R].GetComponent<ParticleSystem>().startSpeed = velocity;

		m_htTrail[E_TRAIL.SPLASH_HEAD_L].GetComponent<ParticleSystem>().startLifetime = 1.0f;
		m_htTrail[E_TRAIL.SPLASH_HEAD_R].GetComponent<ParticleSystem>().startLifetime = 1.0f;

		m_htTrail[E_TRAIL.SPLASH_HEAD_L].GetComponent<ParticleSystem>().startSpeed = fSpeed/IMPACT_POW;
		m_htTrail[E_TRAIL.SPLASH_HEAD_R].GetComponent<ParticleSystem>().startSpeed = fSpeed/IMPACT_POW;
		m_htTrail[E_TRAIL.SPLASH_HEAD_L].GetComponent<ParticleSystem>().startSize = fSpeed*0.75f;
		m_htTrail[E_TRAIL.SPLASH_HEAD_R].GetComponent<ParticleSystem>().startSize = fSpeed*0.75f;

		foreach (var pair in m_htTrail) 
		{
			// Restores each system's emission rate to the value read in InitTrail. This does not
			// enable emission; StartTrail does that.
			var data = pair.Value.GetComponent<ParticleSystem>().emission;
			var min = data.rate ;
			min.constantMax = m_fDefaultEmissionRate;
			data.rate = min;
		}
	}

	//***********************************************************
	//トレイルを強制クリア
	//***********************************************************
	public void ClearTrail()
	{
		foreach (var pair in m_htTrail) 
		{
			pair.Value.GetComponent<ParticleSystem>().Clear();
		}
	}

	//***********************************************************
	//トレイルパーティクルの動作を停止
	//***********************************************************
	public void StopTrail()
	{
		foreach (var pair in m_htTrail) 
		{
			// Stops new particles only; existing ones live out their lifetime unless ClearTrail is
			// called.
			var data = pair.Value.GetComponent<ParticleSystem>().emission;
			data.enabled = false;
		}
	}

	//***********************************************************
	//トレイルパーティクルの動作を開始
	//***********************************************************
	public void StartTrail()
	{
		foreach (var pair in m_htTrail) 
		{
			var data = pair.Value.GetComponent<ParticleSystem>().emission;
			data.enabled = true;
		}
	}

	//************************************************
	//トレイルパーティクルの描画状態を変更
	//************************************************
	public void DispTrail( bool isDisp )
	{
		foreach (var particle in m_htTrail) 
		{
			// Hides or shows rendering only; particles keep being emitted and simulated.
			var renderers = particle.Value.GetComponentsInChildren<Renderer>();
			foreach (var renderer in renderers) 
			{
				renderer.enabled = isDisp;
			}
		}
	}

	//************************************************
	//変形時のエフェクト（波紋）
	//************************************************
	public void DispRipple( bool isDisp )
	{
		var renderers = m_objRipple.GetComponentsInChildren<Renderer>();
		foreach (var renderer in renderers) 
		{
			renderer.enabled = isDisp;

			//-----
			var emitter = renderer.GetComponent<ParticleSystem>().emission;
			emitter.enabled = isDisp;
		}

		if (isDisp) 
		{
			m_effectRipple.Simulate();
		}
	}

	//***********************************************************
	//トレイルパーティクルのSimulate更新
	//***********************************************************
	public void SimulateTrail()
	{
		foreach (var pair in m_htTrail) 
		{
			// Simulate restarts the system by default, so the second call fast-forwards IMPACT_POW
			// seconds from a fresh start and the trail appears already laid out behind the ship.
			pair.Value.GetComponent<ParticleSystem>().Simulate(0, true );

			float iniSim = ShipBase.IMPACT_POW ; 
			pair.Value.GetComponent<ParticleSystem>().Simulate(iniSim, true );

			SimulateTrailPosition( m_htTrail[E_TRAIL.TRAIL_TOP_L],0.3f );
			SimulateTrailPosition( m_htTrail[E_TRAIL.TRAIL_TOP_R],0.4f );

			pair.Value.GetComponent<ParticleSystem>().Play(true);
		}
	}


	//***********************************************************
	//オール打ちを止める
	//***********************************************************
	public void StopOar()
	{
		// Stops the first Animation found under the ship, if there is one.
		Animation animation = base.GetComponentInChildren<Animation>();
		if(animation)
		{
			animation.Stop() ;
		}
	}


	//***********************************************************
	/// <summary>エフェクト座標を得る</summary>
	/// <param name="ePos">エフェクトやステータス表示に使う座標指定</param>
	//***********************************************************
	public Transform GetEffPos(E_EFF_POS ePos)
	{
		if (m_htEffPos.ContainsKey (ePos)) 
		{
			return m_htEffPos [ePos];
		}
		// Anchors missing from the model fall back to the ship root.
		return gameObject.transform;
	}



	//***********************************************************
	//エフェクトの発生
	//2.bool			: 船が動いても追従するエフェクトであるか
	//return エフェクトID
	//***********************************************************
	public int EmitEffect(E_EFFECT eEff, bool bIsAlwaysOn = false)
	{
		E_EFFECT_KIND type = MgrGVEffect.GetKind(eEff);
		// Only STATE effects are accepted. Other kinds, and STATE effects not listed in the
		// switch, return -1 without emitting.
		if (type != E_EFFECT_KIND.STATE)
		{
			UnityEngine.Debug.LogError("this function is not suitable for Effect:" + eEff);
			return -1;
		}

		//発生座標の決定

		//Nullable型
		E_EFF_POS? ePos = null;


		switch (eEff)
		{
			case E_EFFECT.USE_SKILL:			//スキル使用
			case E_EFFECT.RECOVER_STATUS:		//状態回復
			case E_EFFECT.PARAM_UP:				//ステータス上昇
			case E_EFFECT.DISCOVERY:			//発見
			case E_EFFECT.BATTLE_CREW:			//戦闘開始
			case E_EFFECT.ROB:					//強奪
			case E_EFFECT.BATTLE_CREW_S:		//S字で戦闘
			case E_EFFECT.BATTLE_CREW_SLASH:	//スラッシュで戦闘
			case E_EFFECT.CONFUSION:			//混乱
				ePos = E_EFF_POS.STATUS;
				break;
			case E_EFFECT.REPAIR:				//修理
			case E_EFFECT.HEAL_CREW:			//船員回復
			case E_EFFECT.RAT:					//ネズミ害
			case E_EFFECT.SUNBAKED:				//日照りの呪い
			case E_EFFECT.COMETBLOWS:			//彗星の呪い
			case E_EFFECT.SCURVY:				//壊血病の呪い
			case E_EFFECT.SHIP_LEAK:			//船に穴が開く呪い
			case E_EFFECT.SUNKEN_SHIP:			//船沈みかかる呪い
			case E_EFFECT.CATCH_FIRE:			//炎上
			case E_EFFECT.SMOKE_SCREEN:			//煙幕
				ePos = E_EFF_POS.DECK;
				break;
			case E_EFFECT.WATERWEED:			//水草同時発生
			case E_EFFECT.STORM:				//砂嵐
			case E_EFFECT.OVERLOAD:				//過重積載
			case E_EFFECT.FORMATION_CHANGE:		//陣形変更
			case E_EFFECT.PHANTOM_SHIP:			//幽霊船
				ePos = null;
				break;
			case E_EFFECT.AGROUND:				//座礁
			case E_EFFECT.ICE:					//氷（未使用）
			case E_EFFECT.DAMAGE_COLLISION:		//ダメージ（かなり特殊なので注意）
				ePos = ShipBase.E_EFF_POS.WAVE_TOP_C;
				break;
			case E_EFFECT.ST_ELMO_G_2D:			//セントエルモの火船
				ePos = ShipBase.E_EFF_POS.BOW;
				break;
			case E_EFFECT.ST_ELMO_G_2D_MAST:	//セントエルモの火檣
			case E_EFFECT.ST_ELMO_B_2D_1:		//セントエルモの火檣
			case E_EFFECT.ST_ELMO_B_2D_2:		//セントエルモの火檣
			case E_EFFECT.ST_ELMO_B_2D_3:		//セントエルモの火檣
				ePos = ShipBase.E_EFF_POS.MAST;
				break;

			default:
				return -1;
		}

		// Effects mapped to null are attached to the ship root.
		Transform target = ePos.HasValue ?
			GetEffPos(ePos.Value) : this.transform;


		//彗星の呪いは、他ステートエフェクトより1m低い位置に置く（上は夜空）
		if (eEff == E_EFFECT.COMETBLOWS)
		{
			// A dedicated child anchor one unit below is created once and reused, so the shared
			// anchor itself is not moved.
			Transform comet = target.Find("COMET_POS");
			if (comet == null)
			{
				comet = new GameObject("COMET_POS").transform;
				comet.parent = target;
				comet.localRotation = Quaternion.identity;
				comet.localScale = Vector3.one;
				var pos = target.position;
				// Placed one world unit below the anchor when first created; after that it moves
				// with the anchor.
				--pos.y;
				comet.position = pos;
			}
			target = comet;
		}

		var effectID = MgrGVEffect.Emit(eEff, target, bIsAlwaysOn);

		// Scaling to the ship size happens only when a camera named CAMERA_SEA_MAIN exists.
		int index = Array.FindIndex(Camera.allCameras, (cam) => cam.name == "CAMERA_SEA_MAIN");
		if( 0 <= index )
		{
			ScaleEffect(eEff, effectID, index);
		}
		
		return effectID;
	}


	//***********************************************************
	/// <summary>ダメージエフェクトの表示に使う公開関数</summary>
	/// param1 :呼び出したいEFFECT
	/// param2 :描画数
	/// param3 :着弾側（0:左 1:右）
	/// param4 :描画時途がりのDelay最小時間の指定
	/// param5 :描画時途がりのDelay最大時間の指定
	//***********************************************************
	public void EmitDamageEffect(E_EFFECT eEff, int nNum, E_SHIP_SIDE eSide, float fDelayMin = 0.0f, float fDelayMax = 0.5f)
	{
		// Only BOMB effects are accepted. Each of the nNum effects gets a random damage anchor and
		// its own random delay in [fDelayMin, fDelayMax], and the hull roll starts afterwards.
		E_EFFECT_KIND type = MgrGVEffect.GetKind(eEff);
		if (type != E_EFFECT_KIND.BOMB)
		{
			UnityEngine.Debug.LogError("this function is not suitable for Effect:" + eEff);
			return;
		}

		for (int i = 0; i < nNum; ++i)
		{
			Transform target = GetRandBombPos();
			float delay = UnityEngine.Random.Range(fDelayMin, fDelayMax);
			MgrGVEffect.Emit(eEff, target, delay);
		}
        
		Swing(eSide);
	}

	//***********************************************************
	/// <summary>船のダメージの横振りで着弾率を増やす</summary>
	/// <param name="eSide">着弾側</param> 
	//***********************************************************
	public void Swing(E_SHIP_SIDE eSide)
	{
		// A new hit is ignored while an impact roll is still running, and NONE leaves the ship
		// still.
		if (m_nImpactSide == 0)
		{
			switch (eSide)
			{
			case E_SHIP_SIDE.LEFT:
				m_nImpactSide = -1;
				m_fImpactZ = 0;
				break;
			case E_SHIP_SIDE.RIGHT:
				m_nImpactSide = 1;
				m_fImpactZ = 0;
				break;
			}
		}
	}


	//***********************************************************
	/// <summary>船の炎上発生させる（炎描画量の変更の指定アリ）</summary>
	/// <param name="nNum">炎描画数</param>
	//***********************************************************
	public float[] EmitFireEffect(int nNum, E_SHIP_SIDE eSide)
	{
		float[] aDelayTime = new float[nNum];
		for (int i = 0; i < nNum; ++i)
		{
			Transform target = null;
			switch (eSide)
			{
				case E_SHIP_SIDE.LEFT:
					target = GetRandFirePosL();
					break;
				case E_SHIP_SIDE.RIGHT:
					target = GetRandFirePosR();
					break;
			}

			// Delays grow with the index: the first flame starts at once, the second after 0.1–0.5
			// s and the third after 0.2–1.0 s. The FIRE_L effect is used for both sides, and the
			// returned array lets callers wait for each flame.
			aDelayTime[i] = UnityEngine.Random.Range(0.1f,0.5f) * i;
			MgrGVEffect.Emit(E_EFFECT.FIRE_L, target,aDelayTime[i]);
		}

		return aDelayTime;
	}

	//***********************************************************
	/// <summary>船の炎上の描画完了待ち時間計算</summary>
	/// <param name="nNum">炎描画数</param>
	//***********************************************************
	public static float GetFireEmittingTime(int nNum)
	{
		// A fixed 0.5 s per flame; for example 4 flames give 2.0.
		return FIRE_EMIT_CYCLE * nNum;
	}

	//***********************************************************
	//戦闘時のエフェクト発生
	//***********************************************************
	public void EmitCombatEffect()
	{
		float waitTime = UnityEngine.Random.Range(0,0.3f);

		Transform target = GetEffPos(ShipBase.E_EFF_POS.DECK);
		// The ID is kept so StopComabtEffect can remove this effect; a new call overwrites the
		// stored ID.
		m_nCombatEffID = MgrGVEffect.Emit( E_EFFECT.BATTLE_CREW , target , waitTime );

	}

	//***********************************************************
	//戦闘時のエフェクトストップ
	//***********************************************************
	public void StopComabtEffect()
	{
		// Zero means nothing is running, and the call then does nothing.
		if( 0 == m_nCombatEffID )
		{
			return;
		}

		MgrGVEffect.RemoveEffectByID( m_nCombatEffID );
		if( MgrGVSE.IsPlay(E_SE.BTL_COMBAT) ) 
		{
			MgrGVSE.Stop(E_SE.BTL_COMBAT);
		}

		m_nCombatEffID = 0;
	}


	//***********************************************************
	//船の死体としての未使用フラグ
	//***********************************************************
	public void SetStatusDead( )
	{
		// Stops the rocking here and freezes every sail, since SailBase checks isACTIVE each
		// frame.
		m_bActive = false;
	}

	//***********************************************************
	//船の描画状態を変える
	//***********************************************************
	public void Disp( bool isDisp = true )
	{
		if( null == m_objBody )
		{
			return;
		}

		// Sails hang from anchors inside the body, so they are shown or hidden with it; the ripple
		// is not touched.
		var renderers = m_objBody.GetComponentsInChildren<Renderer>();
		foreach (var renderer in renderers) 
		{
			renderer.enabled = isDisp;
		}
		
		DispTrail(isDisp);
	}

	//***********************************************************
	public void Sink( float fMaxWaveRate, float fWaveTimeRate, float cycleRate )
	{
		// A cycleRate of 0 or more gives a fixed starting phase instead of a random one, and the
		// sinking flag lowers the bob in UpdateForce.
		SetAlmostSink( true );
		SetTorqueRot( fMaxWaveRate, fWaveTimeRate, cycleRate );
	}



	//***********************************************************
	/// <summary>いずれかのカメラに描画されていればtrue</summary>
	public bool IsVisible()
	{
		// True if any body renderer, sails included, is visible to any camera.
		var renderers = m_objBody.GetComponentsInChildren<Renderer>();
		foreach (var renderer in renderers)
		{
			if (renderer.isVisible)
			{
				return true;
			}
		}
		return false;
	}

	//-----

	/// <summary>目視でサイズを確認する</summary>
	public Vector3 GetLocalBodyLength()
	{
		return m_vLocalBodySize;
	}

	//***********************************************************
	protected void InitEffPos()
	{
		foreach (E_EFF_POS eff in Enum.GetValues(typeof(E_EFF_POS))) 
		{
			// For each anchor kind, the first matching transform under the ship, the root
			// included, is kept; later matches are ignored.
			Regex regex = new Regex( PATH_EFF_TRANSFORM[(int)eff] );
			foreach (var target in gameObject.GetComponentsInChildren<Transform>()) 
			{
				Match match = regex.Match(target.gameObject.name);
				if (match.Success && !m_htEffPos.ContainsKey(eff))  
				{
					// Anchor scale is forced to 1 so that effects attached to it are not scaled by
					// the model.
					target.gameObject.transform.localScale = Vector3.one;

					if (eff == E_EFF_POS.WAVE_TOP_L) 
					{
						// Side wave anchors are copied into new objects under the ship root
						// instead of the rocking body, so the trails stay level while the hull
						// rocks. Each copy takes the anchor's world rotation and its position
						// relative to its own parent.
						GameObject objWave = new GameObject("WAVE_L:" + MANAGE_ID );
						objWave.transform.parent = this.transform;
						objWave.transform.localScale = Vector3.one;
						objWave.transform.localRotation = target.rotation;
						objWave.transform.localPosition = target.localPosition ;
						m_htEffPos.Add(eff, objWave.transform );
					}
					else if (eff == E_EFF_POS.WAVE_TOP_R) 
					{
						GameObject objWave = new GameObject("WAVE_R" + MANAGE_ID );
						objWave.transform.parent = this.transform;
						objWave.transform.localScale = Vector3.one;
						objWave.transform.localRotation = target.rotation;
						objWave.transform.localPosition = target.localPosition ;
						m_htEffPos.Add(eff, objWave.transform );
					}
					else
					{
						m_htEffPos.Add(eff, target );
					}
				}
			}
		}

		m_arFireL.Clear();
		m_arFireR.Clear();
		m_arDamage.Clear();

		// Each transform goes into at most one list, tested in the order FIRE_L, FIRE_R, DMG_, and
		// names are matched as substrings.
		Regex regexL = new Regex( "FIRE_L" );
		Regex regexR = new Regex( "FIRE_R" );
		Regex regexD = new Regex( "DMG_"  );

		foreach (var target in gameObject.GetComponentsInChildren<Transform>()) 
		{
				Match match = regexL.Match(target.gameObject.name);
				if (match.Success)  
				{
					target.gameObject.transform.localScale = Vector3.one;
					m_arFireL.Add( target );
				}
				else
				{
						Match matchR = regexR.Match(target.gameObject.name);
						if (matchR.Success)  
						{
								target.gameObject.transform.localScale = Vector3.one;
								m_arFireR.Add( target );
						}
						else
						{
							Match matchD = regexD.Match(target.gameObject.name);
							if (matchD.Success) 
							{
								target.gameObject.transform.localScale = Vector3.one;
								m_arDamage.Add( target );
							}
						}
				}
		}
	}


	//***********************************************************
	//***********************************************************
	protected void InitTorqueRot( )
	{
		// Random phases keep the ships of a fleet from rocking in step.
		SetTorqueRot();
	}


	//***********************************************************
	/// <summary>揺れの初期化</summary>
	protected void SetTorqueRot( float fMaxWaveRate = 1, float fWaveTimeRate = 1, float cycleRate = -1.0f )
	{
		m_fMaxWaveRate = fMaxWaveRate;
		// A negative cycleRate picks random phases; otherwise the pitch starts at 2π·cycleRate and
		// the roll at 0, so for example a cycleRate of 0.25 gives a pitch phase of π/2.
		bool bRandPosition = 0.0f > cycleRate;
		m_fWaveTimeRate = fWaveTimeRate;

		// The body is reset and given its starting tilt here because UpdateForce only adds
		// per-frame differences and never sets the angle outright. Pitch uses twice the phase, so
		// it swings at double the roll frequency.
		m_objBody.transform.localRotation = Quaternion.identity;
		const float FULL_SIN = Mathf.PI * 2;

		m_fWaveX = bRandPosition ? UnityEngine.Random.Range( 0.0f, FULL_SIN ) : FULL_SIN * cycleRate;
		m_fWaveY = 0.0f;
		m_fWaveZ = bRandPosition ? UnityEngine.Random.Range( 0.0f, FULL_SIN ) : 0.0f;

		float radX = MAX_WAVE_X * m_fMaxWaveRate * Mathf.Sin(m_fWaveX * 2.0f);
		float radZ = 5.0f * m_fMaxWaveRate * Mathf.Sin(m_fWaveZ);

		Quaternion qX = Quaternion.AngleAxis(radX, Vector3.right);
		Quaternion qZ = Quaternion.AngleAxis(radZ, Vector3.forward);
		m_objBody.transform.localRotation *= qX;
		m_objBody.transform.localRotation *= qZ;
	}

	//***********************************************************
	//船のトレイルパーティクルの生成
	//***********************************************************
	protected void InitTrail()
	{
		if (m_htTrail != null)
		{
			return;
		}

		m_htTrail = new Dictionary<E_TRAIL, GameObject>();

		// Effects shrink with shorter hulls but never grow past 1, and they are half as tall; for
		// example m_vScale.z 0.8 gives (0.8, 0.4, 0.8).
		float colliderScale = Mathf.Min(m_vScale.z, 1.0f);
		Vector3 trailScale = new Vector3(colliderScale, colliderScale/2, colliderScale);

		GameObject WAVE_L = Instantiate(Resources.Load("DataEffect/EFF_TRAIL"), Vector3.zero, Quaternion.identity) as GameObject;//船左側トレイル
		WAVE_L.transform.parent = GetEffPos(E_EFF_POS.WAVE_TOP_L);
		WAVE_L.transform.localPosition = new Vector3(-1, 0.3f, 0) ;
		WAVE_L.transform.localRotation = Quaternion.Euler(new Vector3(270, 270, 0));

		GameObject WAVE_R = Instantiate(Resources.Load("DataEffect/EFF_TRAIL"), Vector3.zero, Quaternion.identity) as GameObject;//船右側トレイル
		WAVE_R.transform.parent = GetEffPos(E_EFF_POS.WAVE_TOP_R);
		WAVE_R.transform.localPosition = new Vector3( 1, 0.3f, 0) ;
		WAVE_R.transform.localRotation = Quaternion.Euler(new Vector3(90, 270, 0));

		GameObject HIP_L = Instantiate(Resources.Load("DataEffect/EFF_TRAIL_VERTICAL2"), Vector3.zero, Quaternion.identity) as GameObject;//船左側トレイル垂直
		HIP_L.transform.parent = GetEffPos(E_EFF_POS.WAVE_TOP_L);
		HIP_L.transform.localPosition = new Vector3(-2 , 0 , ( ShipBase.MAX_WAVE_X) );
		HIP_L.transform.localRotation = Quaternion.Euler(new Vector3(270, 60, 0));
		HIP_L.transform.localScale = new Vector3(1, 5, 1);
		m_effectSplashL = HIP_L.AddComponent<EffectBase>();
		m_effectSplashL.ScaleParticle(trailScale, int.MaxValue, null);

		// This second vertical splash hangs from the right wave anchor and is stored as
		// SPLASH_HEAD_R.
		GameObject HEAD_L = Instantiate(Resources.Load("DataEffect/EFF_TRAIL_VERTICAL"), Vector3.zero, Quaternion.identity) as GameObject;//船右側トレイル垂直
		HEAD_L.transform.parent = GetEffPos(E_EFF_POS.WAVE_TOP_R);
		HEAD_L.transform.localPosition = new Vector3(2, 0, ShipBase.MAX_WAVE_X ) ;
		HEAD_L.transform.localRotation = Quaternion.Euler(new Vector3(270, 300, 0));
		HEAD_L.transform.localScale = new Vector3(1, 5, 1);
		m_effectSplashR = HEAD_L.AddComponent<EffectBase>();
		m_effectSplashR.ScaleParticle(trailScale, int.MaxValue, null);


		// The left trail prefab's rate becomes the rate SetTrail restores on all four systems.
		m_fDefaultEmissionRate = WAVE_L.GetComponent<ParticleSystem>().emission.rate.constantMax;
		

		m_htTrail.Add(E_TRAIL.TRAIL_TOP_L, WAVE_L );
		m_htTrail.Add(E_TRAIL.TRAIL_TOP_R, WAVE_R );
		m_htTrail.Add(E_TRAIL.SPLASH_HEAD_L, HIP_L );
		m_htTrail.Add(E_TRAIL.SPLASH_HEAD_R, HEAD_L );

		// Trails start with emission off until StartTrail is called.
		StopTrail();
	}

	//--------


	//***********************************************************
	//水紋パーティクルの生成
	//***********************************************************
	protected void InitRipple()
	{
		if (m_objRipple != null)
		{
			return;
		}

		m_objRipple = Instantiate(Resources.Load("DataEffect/EFF_RIPPLE"), transform.position, Quaternion.identity) as GameObject;
		m_effectRipple = m_objRipple.AddComponent<EffectBase>();
		m_effectRipple.transform.parent = transform;
		m_effectRipple.transform.localPosition = Vector3.zero;
		m_effectRipple.transform.localRotation = Quaternion.Euler(Vector3.zero);
		m_effectRipple.transform.localScale = Vector3.one;

		m_effectRipple.ScaleParticle(GetRippleScale(), int.MaxValue, null);
		DispRipple(false);
	}

	private Vector3 GetRippleScale()
	{
		// Ripple width is 1.5 times the width ratio and is used for both X and Z; for example
		// m_vScale.x 2 gives (3, 0.5, 3).
		var scale = GetEffectScale( ShipBase.MAX_WAVE_X ,1.0f ).x;

		return new Vector3( scale, 0.5f, scale ); //今はエリアの横幅のみの正方形
	}


	//-------
	protected Vector3 GetEffectScale(float fWidthRate = 1, float fLengthRate = 1)
	{
		return new Vector3(m_vScale.x * fWidthRate, m_vScale.y, m_vScale.z * fLengthRate);
	}

	//-------

	private Vector3 GetEffectScale(E_EFFECT eEff)
	{
		//何か使うかも知れない
		E_EFFECT eFF = eEff; //メモ：予備

		return m_vScale;
	}


	//***********************************************************
	//トレイルパーティクルのSimulate更新
	//***********************************************************
	private void SimulateTrailPosition( GameObject _gameObject , float fRate = 0.3f )
	{
		var numParticle = _gameObject.GetComponent<ParticleSystem>().particleCount;
		if( numParticle == 0 )
		{
			return;
		}

		// Particle.lifetime is the remaining lifetime, so the youngest particle has the largest
		// value. Each particle is pushed back along the velocity by its age gap times fRate; for
		// example a maximum of 5 and a particle at 2 give -0.9 times the velocity. With
		// m_vVelocity at zero, nothing moves.
		ParticleSystem.Particle[] arParticle = new ParticleSystem.Particle[numParticle];
		int numGetParticle = _gameObject.GetComponent<ParticleSystem>().GetParticles( arParticle );
		float maxTime = 0;
		foreach( var data in arParticle ) 
		{
			if( maxTime < data.lifetime )
			{
				maxTime = data.lifetime;
			}
		}
		
		for( int i = 0; i < numGetParticle; i++ )
		{
			float time = arParticle[i].lifetime - maxTime;
			time = time*fRate;
			arParticle[i].position += transform.localRotation * ( m_vVelocity * time ); 
		}

		_gameObject.GetComponent<ParticleSystem>().SetParticles( arParticle , numGetParticle );
	}

	//***********************************************************
	//前進
	//***********************************************************
	protected void MoveForward()
	{
		// Moves 200 units per second along the flattened heading in world space, regardless of
		// pitch.
		Vector3 axisZ = this.transform.forward;
		axisZ.y = 0.0f;
		axisZ.Normalize();

		this.transform.Translate( 200.0f * axisZ * Time.deltaTime , Space.World );//可能ならいじらない(そのまま)

	}

	//***********************************************************
	//右回転
	//***********************************************************
	protected virtual void TurnRight()
	{
		// Rotate takes degrees, so this turns about 1.57 degrees per second.
		this.transform.Rotate( Vector3.up, (Mathf.PI/2) * Time.deltaTime );

	}

	//***********************************************************
	//左回転
	//***********************************************************
	protected virtual void TurnLeft()
	{

		this.transform.Rotate( Vector3.up, -(Mathf.PI/2) * Time.deltaTime );

	}


	//***********************************************************
	//不思議な力を反映
	//***********************************************************
	protected void UpdateForce()
	{
		// Rotations are applied as differences between the next and current sine values, so the
		// body keeps its base tilt from SetTorqueRot plus the curve. For example, with rate 1 and
		// a roll phase of 0, a delta of 0.1 adds 5·sin(0.1) ≈ 0.5 degrees of roll.
		float delta = MgrSystem.DeltaTime() * m_fWaveTimeRate;

		float nextWaveX = MAX_WAVE_X * m_fMaxWaveRate * Mathf.Sin((m_fWaveX+delta) * 2.0f);
		float nextWaveZ = 5.0f * m_fMaxWaveRate * Mathf.Sin(m_fWaveZ+delta);

		float curWaveX = MAX_WAVE_X * m_fMaxWaveRate * Mathf.Sin(m_fWaveX * 2.0f);
		float curWaveZ = 5.0f * m_fMaxWaveRate * Mathf.Sin(m_fWaveZ);

		float diffX = nextWaveX-curWaveX;
		float diffZ = nextWaveZ-curWaveZ;

		m_fWaveX += delta;
		m_fWaveZ += delta;

		Quaternion qImpact = Quaternion.identity;
		if( 0 != m_nImpactSide ) 
		{
			float fImpactTime = m_fImpactZ + delta;

			// The impact sine runs at π radians per time unit, so a half swing takes 1. For
			// example, on the right side at 0.5 into the roll the amplitude is 10·(4 − 0.5)/4 =
			// 8.75.
			float nextWaveImpact = fImpactTime*2*Mathf.PI/2;
			float curWaveImpact = m_fImpactZ*2*Mathf.PI/2;

			float polar = m_nImpactSide >0 ? 1.0f : -1.0f;
			float fRate = (IMPACT_TIME - m_fImpactZ ) / IMPACT_TIME;
			float maxWave = polar* ShipBase.IMPACT_POW * fRate;

			float nextWaveZImpact = maxWave * Mathf.Sin(nextWaveImpact);
			float curWaveZImpact = maxWave * Mathf.Sin(curWaveImpact);
			float wave = nextWaveZImpact - curWaveZImpact;

			m_fImpactZ += delta;

			qImpact = Quaternion.AngleAxis(wave, new Vector3(0, 0, 1));
		

			// After IMPACT_TIME the roll stops and Swing accepts a new hit.
			if( m_fImpactZ >= IMPACT_TIME ) 
			{
				m_nImpactSide = 0;
			}
		}

		Quaternion qX = Quaternion.AngleAxis(diffX, Vector3.right);
		Quaternion qZ = Quaternion.AngleAxis(diffZ, Vector3.forward);

		m_objBody.transform.localRotation *= qX;
		m_objBody.transform.localRotation *= qZ;
		m_objBody.transform.localRotation *= qImpact;

		// The bob amplitude is a fifth of the deck anchor height, negated, and the bob is set
		// outright each frame. For example, a deck height of 5 gives ±1, and when sinking the body
		// sits a further 0.3 lower.
		float fAmplitude = - GetDeckPos3().y * 0.2f; //振幅
		float myPos = fAmplitude * Mathf.Sin( m_fWaveY );
		if( m_isAlmostSink ) 
		{
			myPos += fAmplitude*0.3f;
		}

		Vector3 vShipPos = m_objBody.transform.localPosition;
		vShipPos.y = myPos;
		m_objBody.transform.localPosition = vShipPos;

		m_fWaveY += delta;


	}

	//************************************************
	//************************************************
	protected float GetRotClamp360( float _rot )
	{
		// Adds 360 until the value is non-negative, then caps it at 360 without wrapping; for
		// example -30 gives 330 and 400 gives 360.
		for( ; _rot < 0 ; _rot += 360)
			;

		return Mathf.Clamp( _rot, 0, 360 );
	}

	//*******************************************************************
	//*******************************************************************
	private float ChangeByStep(float _current, float _target, float _step)
	{
		// Steps toward the target without overshooting; for example 3 toward 10 by 4 gives 7, and
		// 9 toward 10 gives 10.
		if (_current > _target) 
		{
			_current -= _step;
			_current = Mathf.Max( _current, _target);
		}

		if (_current < _target)
		{
			_current += _step;
			_current = Mathf.Min( _current, _target);
		}

		return _current;
	}

	//----

	private void SetAlmostSink( bool isAlmostSink = true) 
	{
		m_isAlmostSink = isAlmostSink;
	}

	private void ScaleEffect(E_EFFECT eEff, int effectID, int indexCamera)
	{
		//見栄え調整
		var effect = MgrGVEffect.Find(effectID);

		//ただし水草発生エフェクトはスキル効果
		if (eEff == E_EFFECT.WATERWEED)
		{
			effect.ScaleParticle(GetRippleScale(), int.MaxValue, "ripple00");
			return;
		}

		// Effects other than WATERWEED get a uniform scale from the width ratio, doubled when the
		// current sea camera is showing a REBELLION log entry.
		var scaleX = GetEffectScale(eEff).x;

		var theCamera = MgrGVCamera.Inst.GetCurrentCamera() as CameraSea;

		if( null != theCamera && E_LOGBOOK_KIND.REBELLION == theCamera.LOG_KIND )
		{
			scaleX *= 2;
		}

		effect.ScaleParticle(Vector3.one * scaleX, int.MaxValue, null );
	}

	protected void ChangeShader( Shader shader )
	{
		Renderer[] aRenderer = GetComponentsInChildren<Renderer>();
		foreach( Renderer body in aRenderer )
		{
				// The static overload changes only a renderer on the object itself.
				ChangeShader( body.gameObject, shader );
		}
	}

	protected static void ChangeShader( GameObject gameObject, Shader shader )
	{
		Renderer target = gameObject.transform.GetComponentInChildren<Renderer>();
		
		if( null == target )
		{
			return;
		}		
		
		if( null == gameObject.GetComponent<Renderer>() )
		{
			return;
		}		
		
		gameObject.GetComponent<Renderer>().material.shader = shader;
	}


	//************************************************************
	//************************************************************
	[System.Diagnostics.Conditional("DEBUG_CAMERA_SEA")]
	private void DebugPutEffectPos( int kind )
	{
		// Calls to this method are compiled in only when DEBUG_CAMERA_SEA is defined.
		UnityEngine.Debug.Log( "GetEffPos(" + (int)kind +")" + GetEffPos(E_EFF_POS.DECK).transform.position.y );
	}
}
