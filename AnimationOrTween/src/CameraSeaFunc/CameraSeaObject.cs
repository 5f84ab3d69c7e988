/*
 * Places sea props and controls effect objects. DriftBoxes scatters bobbing boxes around a point,
 * Rock and Ice instantiate prefabs, and Seagulls places birds beside a ship, each drifting in its
 * own local space. Each prop moves every child to the SHIP layer after it is created. EffectBase
 * is a component that counts its own lifetime, can turn toward the current camera, drives its
 * child particle systems and feeds a scaling shader. ParticleScaler swaps the built-in particle
 * shaders for scaling variants, and EffectBase then writes the center, scale and camera matrices
 * to them on a per-frame or per-render schedule.
 */
using UnityEngine;
using System.Collections.Generic;
using CameraSeaFunc;

namespace CameraSeaFunc
{
/// <summary>
/// 半径1の円を出す
/// </summary>
public class RandomCircle
{
	/// <summary>
	/// 半径1の円から一座標をランダムに取得
	/// </summary>
	/// <returns></returns>
	public static Vector2 Get()
	{
		// The angle is taken from 0 to 2π, so the point always lies on the edge of the unit
		// circle; for example, rad = π/2 gives (0, 1).
		float rad = UnityEngine.Random.Range( 0.0f, Mathf.PI * 2);
		float x = Mathf.Cos( rad);
		float y = Mathf.Sin( rad);
		return new Vector2( x, y);
	}
}
/// <summary>
/// 漂流物(箱)
/// </summary>
//============================================
//<T>漂流物ボックス
//============================================
public class DriftBox : MonoBehaviour
{
	/// <summary>
	/// The base height the boxes float at; Factory also spawns them at this y.
	/// </summary>
	private const float HEIGHT = -0.2f;
	private float m_cycleFloat;
	private Vector3 m_rotVector;
	private int m_effectID = -1;
	public void Start()
	{
		// A random start phase keeps the boxes from bobbing in step.
		m_cycleFloat = UnityEngine.Random.Range( 0.0f, Mathf.PI * 2 );
		// A random axis of length 0.2, applied every frame through Rotate as Euler degrees, so the
		// spin speed depends on the frame rate.
		m_rotVector = UnityEngine.Random.onUnitSphere * 0.2f;

        // エフェクト
        var pos = transform.position;
        // The ripple ID is kept so that Destroy can remove the ripple with the box.
        m_effectID = MgrGVEffect.Emit(E_EFFECT.ITEM_RIPPLE, pos, UnityEngine.Random.Range(0.0f, 1.0f));

        this.ChangeLighting( this.gameObject );
	}
	public void Update()
	{
		gameObject.transform.Rotate( m_rotVector );

		// The phase grows by 4 radians per second, giving a bob period of 2π/4, about 1.57 s.
		m_cycleFloat += MgrSystem.DeltaTime() * 4;

        var pos = gameObject.transform.position;
        // y swings between -0.4 and 0.0; for example, a sine of 1 gives -0.2 + 0.2 = 0.
        pos.y = HEIGHT + Mathf.Sin(m_cycleFloat) * 0.2f;

        gameObject.transform.position = pos;
	}
	private void LateUpdate()
	{
	}
	/// <summary>
	/// The parameterless Destroy removes the ripple first. The call with gameObject resolves to
	/// UnityEngine.Object.Destroy.
	/// </summary>
	public void Destroy()
	{
		MgrGVEffect.RemoveEffectByID( m_effectID );
		Destroy( gameObject );
	}
	public static DriftBox  Factory( Vector3 pos )
	{
        // The y of pos is replaced by HEIGHT, and the box gets a random rotation.
        GameObject        instance_go  = Instantiate(Resources.Load("DataShip/sailimg_box01"), new Vector3(pos.x, HEIGHT, pos.z), UnityEngine.Random.rotation) as GameObject;
        DriftBox    drift_box_instance = instance_go.AddComponent<DriftBox>();
        return              drift_box_instance;
	}

    /// <summary>
    /// ゲームで実装されている光と合わせる
    /// </summary>
    /// <param name="go"></param>
    private void ChangeLighting( GameObject go )
    {
        Transform[] ar = go.GetComponentsInChildren<Transform>();
        foreach( Transform child in ar )
        {
            child.gameObject.layer = LayerMask.NameToLayer( "SHIP" );
        }
    }
}
//============================================
//<T>漂流物ボックス管理クラス
//============================================
public class DriftBoxes
{
	private const int NUM = 10;
	private List<DriftBox> m_arDriftBox = new List<DriftBox>(NUM);
	public void Create( Vector3 pos )
	{
		//指定の座標を中心として円状に箱を出す
		for( int i = 0 ; i < NUM ; i++ ){
			// ランダムに円上の位置を決める
			Vector2 circle = RandomCircle.Get() * 4.0f * (float)i;
			// The radius is 4*i, so box 0 sits at the center and box 9 sits 36 units out, each in
			// a random direction.
			Vector3 p = new Vector3(pos.x + circle.x, 0 , pos.z + circle.y);
			DriftBox obj = DriftBox.Factory( p );
			m_arDriftBox.Add( obj );
		}
	}
	public void Destory()
	{
		foreach( var obj in m_arDriftBox ){
			// Unity's bool conversion is false for destroyed objects, so boxes already destroyed
			// elsewhere are skipped.
			if( obj){
				obj.Destroy();
			}
		}
		m_arDriftBox.Clear();
	}
}

//============================================
//<T>漂流物　岩
//============================================
public class Rock : MonoBehaviour
{
	public static GameObject Factory( Vector3 pos, Quaternion rot )
	{
		// Rotation is taken from the caller. The Rock component itself is not added to the
		// instance.
		GameObject obj = Instantiate( Resources.Load( "DataShip/rock_01" ), pos, rot) as GameObject;
        ChangeLighting( obj );
		return obj;
	}
    /// <summary>
    /// ゲームで実装されている光と合わせる
    /// </summary>
    /// <param name="go"></param>
    private static void ChangeLighting( GameObject go )
    {
        Transform[] ar = go.GetComponentsInChildren<Transform>();
        foreach( Transform child in ar )
        {
            child.gameObject.layer = LayerMask.NameToLayer( "SHIP" );
        }
    }
}

//============================================
//<T>漂流物　氷
//============================================
public class Ice : MonoBehaviour
{
	public static GameObject Factory( Vector3 pos, Quaternion rot )
	{
		// Same as Rock but with the ice prefab; no Ice component is attached.
		GameObject obj = Instantiate( Resources.Load( "DataShip/drift_ice_01"),pos,rot) as GameObject;
        ChangeLighting( obj );
		return obj;
	}
    /// <summary>
    /// ゲームで実装されている光と合わせる
    /// </summary>
    /// <param name="go"></param>
    private static void ChangeLighting( GameObject go )
    {
        Transform[] ar = go.GetComponentsInChildren<Transform>();
        foreach( Transform child in ar )
        {
            child.gameObject.layer = LayerMask.NameToLayer( "SHIP" );
        }
    }
}

//============================================
//<T>船を囲むように飛ぶ海鳥
//============================================
public class Seagull : MonoBehaviour
{
	protected GameObject m_objBody;
	private float m_fSpeed = 1;
	private float m_fPlusMinus = 1;
	private void Start()
	{
	}

	private void Update ()
	{
		// Moves only while parented, and Create leaves the bird unparented when rShip is null.
		if( transform.parent != null )
		{
			// 親の角度と合わせる
			transform.eulerAngles = transform.parent.eulerAngles;

			// 旋回移動
			Vector3 pos = transform.localPosition;
			// Each frame x changes by ±0.06*speed and z by -0.016*speed in local space; at speed 1
			// that is +0.06 and -0.016.
			transform.localPosition = new Vector3( pos.x+(m_fPlusMinus * 60) * ( m_fSpeed * 0.001f ), pos.y, pos.z - 20 * ( m_fSpeed * 0.0008f ) );
		}
	}
	
	public bool Create( ShipMap rShip, bool bReverse )
	{
		Object res = Resources.Load("DataShip/206_seagull");
		if( res == null ){
			// The GameObject is left with no body when the prefab cannot be loaded.
			return false;
		}
		if( rShip != null ) { transform.parent = rShip.transform;}
		m_objBody = Instantiate( res, Vector3.zero, Quaternion.identity ) as GameObject;
		m_objBody.transform.parent = transform;
		m_objBody.transform.localPosition = Vector3.zero;
		// The same random speed drives both the animation playback and the drift in Update.
		m_fSpeed = Random.Range( 0.6f, 1.2f );
		AnimationState state = m_objBody.GetComponent<Animation>()["Take 001"];
		if( state != null ) { state.speed = m_fSpeed;}
		// bReverse true makes x grow, false makes it shrink.
		m_fPlusMinus = bReverse ? 1.0f : -1.0f;
        this.ChangeLighting( this.gameObject );
		return true;
	}
	

	public void Destroy()
	{
		Object.Destroy( this.gameObject );
	}

    private void ChangeLighting( GameObject _obj )
    {
        /// ゲームで実装されている光と合わせる
        Transform[] ar = _obj.GetComponentsInChildren<Transform>();
        foreach( Transform child in ar )
        {
            child.gameObject.layer = LayerMask.NameToLayer( "SHIP" );
            if( child.GetComponent<Renderer>() != null )
            {
                // Setting the color through .material gives each renderer its own material
                // instance, set to white.
                child.GetComponent<Renderer>().material.SetColor( "_Color", Color.white);
            }
        }
    }
}
//============================================
//<T>海鳥の群れ
//============================================
public class Seagulls
{
	private const int NUM = 30;
	private const float HEIGHT = 15.0f;
	private List<Seagull> m_arSeagull = new List<Seagull>(NUM);

	public void Create( Vector3 pos, ShipMap rShip, bool bBigShip = false, bool bReverse = false )
	{
		//船の両脇に鳥
		for( int i = 0 ; i < NUM ; i++ ){
			// Gives -1 for even i and +1 for odd i, so birds alternate sides of the ship.
			float plus = ( (float)(i % 2) - 0.5f ) * 2;

			//船の横(x)
			float x = Random.Range( 5.0f, 12.0f ) * plus - 4.0f;
			//船の高さ(y)
			float y = Random.Range( HEIGHT, 25.0f );
			// For a big ship y moves from the 15–25 range to 30–40.
			if( bBigShip ){
				y += HEIGHT;
			}
			//船の前後(z)
			float z = Random.Range( -10.0f, 10.0f );

			Vector3 p = new Vector3( pos.x + x, pos.y + y, pos.z + z);
		
			GameObject go = new GameObject( "seagull" + (i+1) );
			Seagull obj = go.AddComponent< Seagull >(  );
			obj.Create( rShip, bReverse );
			obj.transform.localPosition = Vector3.zero;
			// Create parents the bird to the ship first, so the world position set here becomes
			// its offset from the ship.
			obj.transform.position = p;
			m_arSeagull.Add( obj );
		}
	}
	public void Destory()
	{
		foreach( var obj in m_arSeagull ){
			if( obj){
				obj.Destroy();
			}
		}
		m_arSeagull.Clear();
	}

}
}

/// <summary>
/// エフェクトのスケーリング、カメラ向き調整とかの
/// エフェクト調整用コンポーネント
/// </summary>
public class EffectBase : MonoBehaviour
{
	//====================

	public enum E_CAM_MODE
	{
		NORMAL,
		/// <summary>
		/// CAM_DIR makes Update turn the object toward the current camera every frame.
		/// </summary>
		CAM_DIR,
	}
	public class CameraIndex
	{
		public const int INVALID = -2;	//<設定無し
		public const int ANY = -1;	//<全てのカメラに反映
		/// <summary>
		/// As an index this is at least the camera count, so the camera lookup returns null and the
		/// identity matrix is used. IS_ONLY_ONE is still true, so LateUpdate still pushes
		/// parameters.
		/// </summary>
		public const int IGNORE_CAMERA = int.MaxValue;

		private int m_index = INVALID;

		public CameraIndex( int index = INVALID ){ m_index = index;}
		public bool IS_INVALID		{	get{ return INVALID == m_index;}}
		public bool IS_ANY			{	get{ return ANY == m_index;}}
		/// <summary>
		/// A specific index is pushed in LateUpdate, ANY in OnWillRenderObject, and INVALID in
		/// neither.
		/// </summary>
		public bool IS_ONLY_ONE		{	get{ return 0 <= m_index;}}
		public int INDEX			{	get{ return m_index;}}
	}

	//====================

	private int m_nID;
	private float m_fCurrentTime;
	/// <summary>
	/// The default lifetime is 15 seconds, after which the destroy flag is set.
	/// </summary>
	private float m_fMaxTime = 15.0f;
	private E_CAM_MODE m_eMode ;
	private bool m_bDestroy;
	private bool m_bAlwaysOn;
	private string m_exceptName;

	private Vector3 m_scale = Vector3.one;
	private CameraIndex m_scaleShaderCameraIndex = new CameraIndex();

	//====================

	public int EFFECT_ID	{	get{ return m_nID;}	set{ m_nID = value;}	}
	public float MAX_TIME	{	get{ return m_fMaxTime;}set{ m_fMaxTime = value;}	}
	public E_CAM_MODE CAM_MODE	{	get{ return m_eMode;}set{ m_eMode = value;}	}
	/// <summary>
	/// An always-on effect never reports destroy, even after its time has run out.
	/// </summary>
	public bool IsDESTROY	{	get{ return false == m_bAlwaysOn && m_bDestroy;}}
	public bool IsAlwaysOn	{	get{ return m_bAlwaysOn;} set{ m_bAlwaysOn = value;}}

	//====================

	public void Start(){}
	public void Update()
	{
		switch( m_eMode )
		{
		case	E_CAM_MODE.CAM_DIR:	UpdateDirToCam();	break;
		}

		m_fCurrentTime += MgrSystem.DeltaTime();
		// Only the flag is set; this component never destroys its object.
		if( m_fCurrentTime > m_fMaxTime ) { m_bDestroy = true; }
	}
	public void LateUpdate()
	{
		if( m_scaleShaderCameraIndex.IS_ONLY_ONE )
		{
			SetParameterToScaleShader();
		}
	}
	/// <summary>
	/// Unity calls this once for each camera rendering the object, so Camera.current is that
	/// camera, which is what ANY relies on.
	/// </summary>
	public void OnWillRenderObject()
	{
		if( m_scaleShaderCameraIndex.IS_ANY )
		{
			SetParameterToScaleShader();
		}
	}
	public void SetLoop( bool bLoop )
	{
		ParticleSystem[] tmp = GetComponentsInChildren< ParticleSystem >();
		foreach( ParticleSystem one in tmp ){	one.loop = bLoop; }
	}
	public void SetStartSize( float size )
	{
		ParticleSystem[] tmp = GetComponentsInChildren< ParticleSystem >();
		foreach( ParticleSystem one in tmp ){	one.startSize = size; }
	}
	public void SimulateOne()
	{
		ParticleSystem one = GetComponentInChildren< ParticleSystem >();
		Simulate( one );
	}
	public void Simulate()
	{
		Renderer[] tmp = GetComponentsInChildren<Renderer>();
		// Renderers without a ParticleSystem pass null, which the private Simulate ignores.
		foreach( Renderer one in tmp ){ Simulate( one.GetComponent< ParticleSystem >() ); }
	}
	public void SwapActive()
	{
		// Includes inactive children. Active systems are cleared and stopped but stay active, and
		// inactive ones are activated and played.
		ParticleSystem[] tmp = GetComponentsInChildren< ParticleSystem >( true );
		foreach( ParticleSystem one in tmp )
		{
			// パーティクルがゲームのコードと競合するので、Clearを使う
			if( one.gameObject.activeSelf )
			{
				one.Clear();
				one.Stop();
			}
			else
			{
				one.gameObject.SetActive( true );
				one.Play();
			}
		}
	}
	public void SetDeactive()
	{
		// 先に親を殺しておかないと、Deactiveの処理が正常に動作しない
		gameObject.SetActive( false );

		// Inactive children are included because the root has just been deactivated; activeSelf
		// reads each child's own flag, not its parent's.
		ParticleSystem[] tmp = GetComponentsInChildren< ParticleSystem >( true );
		foreach( ParticleSystem one in tmp )
		{
			if( one.gameObject.activeSelf )
			{
				one.Clear();
				one.Stop();
				one.gameObject.SetActive( false );
			}
		}
	}
	public void IgnoreZTest()
	{
		// The root renderer gets the shader as well as every active particle renderer.
		GetComponent< Renderer >().material.shader = MgrGVEffect.Inst.IGNORE_ZTEST_SHADER;
		ParticleSystem[] tmp = GetComponentsInChildren< ParticleSystem >( false );
		foreach( ParticleSystem one in tmp ){	one.GetComponent< Renderer >().material.shader = MgrGVEffect.Inst.IGNORE_ZTEST_SHADER; }
	}

	/// <summary>
	/// cameraIndex defaults to ANY. A non-null exceptName limits every later shader change and
	/// parameter update to renderers with exactly that name.
	/// </summary>
	public void ScaleParticle( Vector3 scale , int cameraIndex = -1 , string exceptName = null)
	{
		m_scale = scale;
		m_exceptName = exceptName;
		m_scaleShaderCameraIndex = new CameraIndex( cameraIndex );

		// The shader is swapped first so that the parameters are written for the scaling shader.
		ChangeScaleShader();
		// OnWillRenderObjectを未使用カメラでは呼ばないため、強制反映
		SetParameterToScaleShader();
	}
	public void SetLocalPosition( string _name, Vector3 _localPos )
	{
		ParticleSystem[] tmp = GetComponentsInChildren<ParticleSystem>( false );
		foreach( ParticleSystem particle in tmp)
		{
			if( _name == particle.name)
			{
				particle.transform.localPosition = _localPos;
			}
		}
	}

	/// <summary>
	/// エミッション量を指定する
	/// </summary>
	/// <param name="_name"></param>
	/// <param name="_emissionRate"></param>
	public void SetEmissionRate( string _name, float _emissionRate )
	{
		ParticleSystem[] tmp = GetComponentsInChildren<ParticleSystem>( false );
		foreach( ParticleSystem particle in tmp)
		{
			if( _name != particle.name){  continue;}
			ParticleSystem.EmissionModule module = particle.emission;
			ParticleSystem.MinMaxCurve curve = module.rate;
			// Only constantMax changes; the curve is assigned back through the module so the
			// change reaches the system.
			curve.constantMax = _emissionRate;
			module.rate = curve;
		}
	}

	//====================

	public void Destroy()
	{
		// Destroy overrides AlwaysOn, so IsDESTROY becomes true.
		m_bAlwaysOn = false;	// AlwaysOn を外すときは常に破棄モード
		m_bDestroy = true;
	}

	//====================

	private void UpdateDirToCam()
	{
		CameraBase cam = MgrGVCamera.Inst.GetCurrentCamera();
		// The object looks toward the camera's localPosition.
		gameObject.transform.LookAt( cam.transform.localPosition );
	}
	private void Simulate( ParticleSystem partSystem )
	{
		if( null == partSystem ){ return; }

		// Simulating for the whole duration and then playing with children makes the effect look
		// as if it had already been running.
		partSystem.Simulate( 0 );
		float time = 0;
		// for truncation bug
		time = partSystem.duration;
		partSystem.Simulate( time );
		partSystem.Play( true );
	}
	private void ChangeScaleShader()
	{
		Renderer[] ar = GetComponentsInChildren< Renderer >();
		foreach( Renderer renderer in ar )
		{
			// Renderers are skipped only when a name is set and does not match.
			if( ( null != m_exceptName  ) && ( m_exceptName != renderer.name  ) ){ continue; }
			ParticleScaler.ChangeShader( renderer );
		}
	}
	private void SetParameterToScaleShader()
	{
		Matrix4x4 mtrWorldToCamera = GetScaleShaderCameraMatrix();
		Renderer[] ar = GetComponentsInChildren< Renderer >();
		foreach( Renderer renderer in ar )
		{
			if( ( null != m_exceptName  ) && ( m_exceptName != renderer.name  ) ){ continue; }
			ParticleScaler.SetParameterToShader( renderer.material, mtrWorldToCamera, transform.position, m_scale );
		}
	}
	private Matrix4x4 GetScaleShaderCameraMatrix()
	{
		Camera cam = GetScaleShaderCameraIndex();
		// With no camera, the identity matrix is written to the shader.
		if( null == cam ){  return Matrix4x4.identity; }
		return cam.worldToCameraMatrix;
	}
	private Camera GetScaleShaderCameraIndex()
	{
		if( m_scaleShaderCameraIndex.IS_ANY ){ return Camera.current; }
		// An index past the number of cameras, such as IGNORE_CAMERA, gives null.
		if( m_scaleShaderCameraIndex.INDEX >= Camera.allCameras.Length ){ return null; }
		return Camera.allCameras[ m_scaleShaderCameraIndex.INDEX ];
	}
}
/// <summary>
/// エフェクトのスケール処理カメラ別調整コード
/// </summary>
public class ParticleScaler : MonoBehaviour
{
	public static void ChangeShader( Renderer _renderer )
	{
		Material mtrl = _renderer.material;
		// Only these three built-in shaders are replaced; any other shader is left alone.
		if( mtrl.shader.name == "Particles/Alpha Blended" )
		{
			mtrl.shader = MgrGVEffect.Inst.SCALE_ALPHA_SHADER;
			return;
		}
		if( mtrl.shader.name == "Particles/Additive" )
		{
			mtrl.shader = MgrGVEffect.Inst.SCALE_ADDITIVE_SHADER;
			return;
		}
		if( mtrl.shader.name == "Particles/Additive (Soft)" )
		{
			mtrl.shader = MgrGVEffect.Inst.SCALE_ADDITIVE_SMOOTH_SHADER;
			return;
		}
	}
	public static void SetParameterToShader( Material _material, Matrix4x4 _matrixWorldToCamera, Vector3 _position, Vector3 _scale )
	{
		_material.SetVector( "_Center", _position );
		_material.SetVector( "_Scaling", _scale );
		_material.SetMatrix( "_Camera", _matrixWorldToCamera );
		// The inverse is written too, so the shader gets both directions of the transform.
		_material.SetMatrix( "_CameraInv", _matrixWorldToCamera.inverse );
	}
}
