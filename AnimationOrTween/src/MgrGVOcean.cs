/*
 * Builds one ocean object from a prefab and tunes its material per weather and sea region. The
 * refraction colour comes from a table indexed by colour mode and region. Reflection and
 * refraction rates depend on the sky, wave scale and speed on the region, and special overrides
 * cover some region and sky pairs. While active, Update moves the object by a set velocity each
 * frame. A scene load discards the object. Separate height, normal and torque functions model a
 * circular ripple from time and distance to the origin, apart from the material.
 */
using System;
using UnityEngine;

public class MgrGVOcean : MonoBehaviour
{
	//--------------------------------------------------------------------

	private static MgrGVOcean instance = null;
	public static MgrGVOcean Inst
	{
		get
		{
			if ( instance == null ) {
				instance = FindObjectOfType( typeof( MgrGVOcean ) ) as MgrGVOcean;
				if ( instance == null ) {
					GameObject obj = Instantiate( Resources.Load( "MgrApp/MgrGVOcean" ) ) as GameObject;
					if ( obj != null ) {
						instance = obj.GetComponent<MgrGVOcean>();
					}
					if ( instance == null ) {
						obj = new GameObject( "MgrGVOcean" );
						instance = obj.AddComponent<MgrGVOcean>();
					}
					
					GameObject managerTops = GameObject.Find( "Managers" );
					if( managerTops == null ) {
						managerTops = new GameObject( "Managers" );
						DontDestroyOnLoad( managerTops );
					}
					instance.transform.parent = managerTops.transform;
				}
				instance.InitInternal();
			}
			return instance;
		}
	}

	//--------------------------------------------------------------------
	//海プレハブ
	public GameObject			PF_OCEAN_BATTLE;
	public GameObject			PF_OCEAN_FIELD;
	public GameObject			PF_OCEAN_NEW;

	//海の色
	public S_COLOR_INFO[]		OCEAN_COLOR;

	//--------------------------------------------------------------------

	private bool				m_bActive;

	//海の種類（ビジュアル上）
	private E_CULTURE_OCEAN		m_eOcean;
	//実際に処理に使っている海の色（天候や処理した場所で変わる）
	private E_OCEAN_COLOR		m_eColorKind;
	
	//海オブジェクト取得
	private GameObject			m_objOcean;
	
	//現在の波の状態海速度
	public	int					tempCounter;
	/// <summary>
	/// Scales the normal components that GetImageTorque turns into a torque vector.
	/// </summary>
	public float SHIP_TORQUE = 0.1f;

	Vector3 m_vVelocity = Vector3.zero;

	public float T_tempScaleTest
	{
		get{ return tempScaleTest; }
		set{ tempScaleTest = value; }
	}

	/// <summary>
	/// Mirrors of the last values sent to the material by the Change methods. They are not read
	/// back into the material here.
	/// </summary>
	public	float	tempScaleTest = 0.003f;
	public	float	tempSpeedTest = 1f;
	public	float	tempReflTest  = 1f;
	public	float	tempRefrTest  = 0.2f;

	//--------------------------------------------------------------------

	public bool isACTIVE
	{
		get { return m_bActive; }
	}

	//--------------------------------------------------------------------

	public void Start()
	{
		// ApplyOceanColor indexes COLOR by region, so each row needs one colour per
		// E_CULTURE_OCEAN value. Only row 0 is checked.
		if ( OCEAN_COLOR[0].COLOR.Length != Enum.GetValues( typeof( E_CULTURE_OCEAN ) ).Length ) {
			Debug.LogError( "C_ASSERT OCEAN_COLOR.len != E_CULTURE_OCEAN.len" );
		}
	}

	public void Update()
	{
		if ( !isACTIVE ) {
			return;
		}

		if ( m_vVelocity != Vector3.zero ) {
			// Translate moves the object in its own local space, scaled by the frame time.
			m_objOcean.transform.Translate( m_vVelocity * MgrSystem.DeltaTime() );
		}
	}
	
	private void OnLevelWasLoaded()
	{
		// The manager outlives scene loads but the ocean object does not, so the reference and
		// active flag are reset to let Create build again.
		if ( m_objOcean != null ) {
			Destroy( m_objOcean );
			m_objOcean = null;
		}
		
		m_bActive = false;
	}
	
	//--------------------------------------------------------------------

	public void Create( E_OCEAN _ocean, Vector3 _pos, E_CULTURE_OCEAN eOcean, MgrGVSky.E_SKY_KIND eSky, E_OCEAN_COLOR eColorMode )
	{
		// Create does nothing while an ocean is active; call Destroy first to rebuild.
		if ( isACTIVE ) {
			return;
		}
		
		m_eOcean	= eOcean;
		m_eColorKind = eColorMode;

		//種類に合わせて海を作成
		switch ( _ocean ) {
		case E_OCEAN.OLD:
			m_objOcean = Instantiate( PF_OCEAN_FIELD, _pos, Quaternion.identity ) as GameObject;
			break;
		default:
			m_objOcean = Instantiate( PF_OCEAN_NEW, _pos, Quaternion.identity ) as GameObject;
			break;
		}

		ApplyOceanColor( m_eOcean );

		m_bActive = true;
		// The OLD field ocean keeps its prefab settings. Other kinds get sky, then region, then
		// special values, in that order, so the special overrides win.
		if ( _ocean != E_OCEAN.OLD )
		{
			//天気初期
			ChangeBySky( eSky );
			//海の場所初期
			ChangeByOcean( eOcean );
			//天気と海の場所特殊
			ChangeBySkyAndOceanSpecial( eSky, eOcean );
		}
	}
	

	//--------------------------------------------------------------------
	//空によって海の色を取得
	public static E_OCEAN_COLOR GetColorMode( MgrGVSky.E_SKY_KIND eSkyKind )
	{
		// Sunny and sunny-cloudy give SUNNY, cloudy and storm give CLOUD, and any other sky falls
		// back to SUNNY.
		switch ( eSkyKind ) {
		case MgrGVSky.E_SKY_KIND.SUNNY:			return E_OCEAN_COLOR.SUNNY;
		case MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY:	return E_OCEAN_COLOR.SUNNY;
		case MgrGVSky.E_SKY_KIND.CLOUDY:		return E_OCEAN_COLOR.CLOUD;
		case MgrGVSky.E_SKY_KIND.STORM:			return E_OCEAN_COLOR.CLOUD;
		}
		return E_OCEAN_COLOR.SUNNY;
	}
	
	//--------------------------------------------------------------------
	
	public void Destroy()
	{
		if ( !isACTIVE ) {
			return;
		}
		
		Destroy( m_objOcean );
		m_objOcean = null;
		
		m_bActive = false;
	}

	//--------------------------------------------------------------------
	//MgrGVSky側から操作できるように関数化
	public void ChangeState( E_OCEAN_COLOR eColorMode )
	{
		// Keeps the region and swaps only the colour row, so the sky side can recolour without
		// rebuilding.
		m_eColorKind = eColorMode;
		ApplyOceanColor( m_eOcean );
	}


	//--------------------------------------------------------------------
	//海の色適応
	public void ApplyOceanColor( E_CULTURE_OCEAN eOcean )
	{
		if ( m_objOcean == null ) {
			return;
		}

		// The row is the colour mode and the column the region, so both enums must fit the table's
		// sizes.
		Color col = OCEAN_COLOR[(int)m_eColorKind].COLOR[(int)eOcean];
		m_objOcean.GetComponent<Renderer>().material.SetColor ("_RefrColor", col);	
	}

	public void ApplyOceanColor( Color rCol )
	{
		if ( m_objOcean == null ) {
			return;
		}
		
		m_objOcean.GetComponent<Renderer>().material.SetColor ("_RefrColor", rCol);
	}


	//--------------------------------------------------------------------

	public void SetPos( Vector3 vPos )
	{
		if ( m_objOcean == null ) {
			return;
		}
		m_objOcean.transform.localPosition = vPos;
	}

	//--------------------------------------------------------------------
	//天候による変化
	public void ChangeBySky( MgrGVSky.E_SKY_KIND eSky )
	{
		// A sky not listed below leaves both rates at 0.
		float fReflRate = 0;
		float fRefrRate = 0;

		switch ( eSky ) {
		case MgrGVSky.E_SKY_KIND.SUNNY:
			fReflRate =1;
			fRefrRate = 0.5f;
			break;

		case MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY:
			fReflRate = 0.65f;
			fRefrRate = 0.50f;
			break;

		case MgrGVSky.E_SKY_KIND.CLOUDY:
			fReflRate = 0.6f;
			fRefrRate = 0.5f;
			break;

		case MgrGVSky.E_SKY_KIND.STORM:
			fReflRate = 0.6f;
			fRefrRate = 0.3f;
			break;
		}
		//反射率
		ChangeReflectionRate (fReflRate);
		//屈折率
		ChangeRefractionRate (fRefrRate);
	}

	//海の場所による変化
	public void ChangeByOcean( E_CULTURE_OCEAN eOcean )
	{
		//波速度
		float fScale = 0;
		// A region not listed below gets wave scale 0 and speed 0.
		float fSpeed = 0;

		switch ( eOcean ) {
		case E_CULTURE_OCEAN.NORTH_EUROPE:
		case E_CULTURE_OCEAN.IBERIA:
		case E_CULTURE_OCEAN.AFRICA:
		case E_CULTURE_OCEAN.CENTER_ASIA:
		case E_CULTURE_OCEAN.EAST_ASIA:
		case E_CULTURE_OCEAN.CHINA:
		case E_CULTURE_OCEAN.JAPAN:
		case E_CULTURE_OCEAN.CARIBBEAN:
			fScale = 0.0045f;
			fSpeed = 0.80f;
			break;
		case E_CULTURE_OCEAN.MEDITERRANEAN:
		case E_CULTURE_OCEAN.MIDDLE_EAST:
		case E_CULTURE_OCEAN.RUSSIA:
			fScale = 0.003f;
			fSpeed = 0.45f;
			break;
		case E_CULTURE_OCEAN.INDIA:
		case E_CULTURE_OCEAN.PACIFIC:
		case E_CULTURE_OCEAN.NORTH_AMERICA:
			fScale = 0.006f;
			fSpeed = 1.30f;
			break;
		}
		ChangeWaveScale (fScale);
		ChangeSpeed (fSpeed);
	}

	//天候と海の場所による変化
	public void ChangeBySkyAndOceanSpecial( MgrGVSky.E_SKY_KIND eSky, E_CULTURE_OCEAN eOcean )
	{
		// Pacific under a sunny sky gets reflection 0.5 and refraction 0.9 here. The block below
		// then sets its wave scale to 0.0017 and its speed to 2.29.
		if (eOcean == E_CULTURE_OCEAN.EAST_ASIA
		    ||eOcean == E_CULTURE_OCEAN.CHINA
		    ||eOcean == E_CULTURE_OCEAN.PACIFIC){
			if (eSky == MgrGVSky.E_SKY_KIND.SUNNY){
				ChangeReflectionRate( 0.5f );
				ChangeRefractionRate( 0.9f );
			}
		}
		//太平洋
		if (eOcean == E_CULTURE_OCEAN.PACIFIC){
			ChangeWaveScale(0.0017f);
			ChangeSpeed (2.29f);
			if (eSky == MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY){
				ChangeRefractionRate( 0.7f );
			}else if (eSky == MgrGVSky.E_SKY_KIND.CLOUDY){
				ChangeRefractionRate( 0.5f );
			}	
		}
		//北米
		if (eOcean == E_CULTURE_OCEAN.NORTH_AMERICA){
			if (eSky == MgrGVSky.E_SKY_KIND.SUNNY){
				ChangeReflectionRate( 0.7f );
				ChangeRefractionRate( 0.6f );
			}else if (eSky == MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY){
				ChangeRefractionRate( 0.7f );
			}	
		}
		//カリブ海
		if (eOcean == E_CULTURE_OCEAN.CARIBBEAN){
			if (eSky == MgrGVSky.E_SKY_KIND.SUNNY){
				ChangeReflectionRate( 0.7f );
				ChangeRefractionRate( 1f );
			}else if (eSky == MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY){
				ChangeReflectionRate( 0.7f );
				ChangeRefractionRate( 0.7f );
			}	
		}
		//嵐
		if (eSky == MgrGVSky.E_SKY_KIND.STORM){
			//波早い
			ChangeSpeed( 5.0f );
		}
	}

	//--------------------------------------------------------------------
	//法線変更
	public void ChangeNormalMap( int num )
	{
		if ( m_objOcean == null ) {
			return;
		}

		m_objOcean.GetComponent<Renderer>().material.SetTexture ("_BumpMap",Resources.Load("WaterNewTest/WaterTexture") as Texture);
	}
	
	//--------------------------------------------------------------------
	//波の高さ変更
	public void ChangeWaveScale( float num )
	{
		if ( m_objOcean == null ) {
			return;
		}

		m_objOcean.GetComponent<Renderer>().material.SetFloat ("_WaveScale", num);
		tempScaleTest = num;
	}

	//--------------------------------------------------------------------
	//速度変更
	public void ChangeSpeed( float num )
	{
		if ( m_objOcean == null ) {
			return;
		}
		// The base vector is scaled component-wise. A speed of 0.8 sends (153.6, 73.6, -129.6,
		// -57.6).
		Vector4 vSpeed = new Vector4 (192, 92, -162, -72);
		m_objOcean.GetComponent<Renderer>().material.SetVector ("WaveSpeed", new Vector4 (vSpeed.x * num, vSpeed.y * num, vSpeed.z * num, vSpeed.w * num));
		tempSpeedTest = num;
	}

	//--------------------------------------------------------------------
	//反射率
	public void ChangeReflectionRate( float num )
	{
		if ( m_objOcean == null ) {
			return;
		}

		m_objOcean.GetComponent<Renderer>().material.SetFloat ("_ReflRate", num);
		tempReflTest = num;
	}

	//--------------------------------------------------------------------
	//屈折率
	public void ChangeRefractionRate( float num )
	{
		if ( m_objOcean == null ) {
			return;
		}
		
		m_objOcean.GetComponent<Renderer>().material.SetFloat ("_RefrRate", num);
		tempRefrTest = num;
	}

	//--------------------------------------------------------------------

	public void SetVelocity( Vector3 vVelocity )
	{
		m_vVelocity = vVelocity;
	}

	//高さを取得する
	public float GetImageHeight( float _x, float _y )
	{
		float currentTime = MgrSystem.Inst.ACTIVE_TIME;
		// 6.2831855 is 2π, so 0.25 * cos(t + 2π·d/5) is a ring wave with a 5-unit wavelength and a
		// 0.25 amplitude. At t = 0, d = 0 gives 0.25 and d = 2.5 gives -0.25.
		float seikatu = 6.2831855f;
		float fDistance = Vector2.Distance( new Vector2(_x, _y) , Vector2.zero );
		float currentPositionXZ = 0.25f * Mathf.Cos(currentTime + (seikatu * fDistance / 5f));
		return currentPositionXZ;
	}
	
	public float GetImageHeight( Vector3 _pos )
	{
		// The second argument is the world z coordinate, so the wave lies on the XZ plane.
		return GetImageHeight( _pos.x, _pos.z );
	}
	
	//法線ベクトル取得
	public Vector3 GetImageNormal( float _x, float _y )
	{
		float currentTime = MgrSystem.Inst.ACTIVE_TIME;
		float seikatu = 6.2831855f;
		float fDistance = Vector2.Distance(new Vector2(_x, _y), Vector2.zero);
		// x and z share the same sine term, and y is fixed at 1 before normalising. A sine of 1
		// gives about (0.577, 0.577, 0.577).
		float x = Mathf.Sin(currentTime + (seikatu * fDistance / 5f));
		float z = Mathf.Sin(currentTime + (seikatu * fDistance / 5f));
		float y = 1f;
		Vector3 vNormal = new Vector3( x, y, z );
		vNormal.Normalize();

		return vNormal;
	}
	
	public Vector3 GetImageNormal( Vector3 _pos )
	{
		return GetImageNormal( _pos.x, _pos.z );
	}
	
	//トルク回転に使うベクトル取得
	public Vector3 GetImageTorque( Vector3 _pos, float _mass )
	{
		Vector3 vNormal = GetImageNormal( _pos );
		// The normal's z drives the torque's x and its x drives the torque's z. With SHIP_TORQUE
		// 0.1 and the normal above, this gives about (0.0577, 0, 0.0577).
		Vector3 vTorque = new Vector3( SHIP_TORQUE * vNormal.z, 0, SHIP_TORQUE * vNormal.x );
		
		return vTorque;
	}

	//--------------------------------------------------------------------

	protected void InitInternal()
	{
	}
}
