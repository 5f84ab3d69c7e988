/*
 * Sets up the scene's sky, fog, sun colour and weather effect from a weather value and an ocean
 * value, held in a lazily created singleton. Create, or the static ChangeState, stores the ocean
 * and weather and maps the weather to one of four sky kinds. ApplyAll then pushes that state into
 * RenderSettings, the skybox tint, the sun light and a 2D effect window. Create refuses to run
 * twice until Destroy or a scene load clears the active flag. A nested helper saves and restores
 * fog, ambient and sky tint so a thunder flash can blend between white and the saved colours.
 */
using UnityEngine;
using System;

public class MgrGVSky : MonoBehaviour
{
	////////////////////////////////////////////////////////////////////////////////////
	// Constant
 
	public enum E_SKY_KIND
	{
		SUNNY = 0,
		SUNNY_CLOUDY = 1,
		CLOUDY = 2,
		STORM = 3,
	}

	public Light							SUN_LIGHT	= null;
	/// <summary>
	/// Looked up by each entry's KIND, not by position, so its order is free; a kind with no entry
	/// makes GetSkyInfo return null.
	/// </summary>
	public S_SKY_INFO[]						SKY_INFO	= null;
	/// <summary>
	/// The colour tables are indexed by the sky kind's integer value, then by the ocean's integer
	/// value in each COLOR array, so every array needs an entry at each ocean value passed to
	/// Create or ChangeState.
	/// </summary>
	public S_COLOR_INFO[]					FOG_COLOR	= null;
	public S_COLOR_INFO[]					SKY_COLOR = null;
	public S_COLOR_INFO[]					LAND_COLOR = null;

	////////////////////////////////////////////////////////////////////////////////////
	// Field

	private int							ID_WND_WEATHER = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Set by Create and cleared by Destroy and by any scene load; while true, Create only logs an
	/// error.
	/// </summary>
	private bool						m_bActive = false;
	/// <summary>
	/// Stored by Create only; in battle ApplySkyBox replaces the entry's fog density with a
	/// constant.
	/// </summary>
	private bool						m_bBattle = false;

	private E_SKY_KIND					m_eSkyKind;
	private E_CULTURE_OCEAN				m_eOcean;			
	private E_WEATHER					m_eWeather;

	private RenderSettingsData			m_backup = new RenderSettingsData();

	// Use this for initialization
	public void Start()
	{
		// These checks only log, so the manager keeps running with mismatched tables; SKY_COLOR is
		// not compared.
		if (SKY_INFO.Length != Enum.GetValues(typeof(E_SKY_KIND)).Length)
		{
			Debug.LogError("C_ASSERT SKYINFO.len != E_SKY_KIND.len");
		}

		if (FOG_COLOR.Length != Enum.GetValues(typeof(E_SKY_KIND)).Length)
		{
			Debug.LogError("C_ASSERT FOG_COLOR.len != E_SKY_KIND.len");
		}

		if (LAND_COLOR.Length != Enum.GetValues(typeof(E_SKY_KIND)).Length)
		{
			Debug.LogError("C_ASSERT LAND_COLOR.len != E_SKY_KIND.len");
		}
	}
	
	// Update is called once per frame
	public void Update()
	{
	}

	/// <summary>
	/// After a scene load the sky counts as inactive again, so Create is accepted; RenderSettings
	/// themselves are not reset here.
	/// </summary>
	private void OnLevelWasLoaded()
	{
		m_bActive = false;
	}

	////////////////////////////////////////////////////////////////////////////////////
	// Pubilc

	public static MgrGVSky Inst
	{
		get
		{
			// Resolution order: an existing component in the scene, then the MgrApp/MgrGVSky
			// prefab from Resources, then a bare GameObject with the component added. A newly made
			// one is parented under a Managers object, which is created and kept across scene
			// loads if missing.
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(MgrGVSky)) as MgrGVSky;

				if (instance == null)
				{
					GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("MgrApp/MgrGVSky"));

					if (obj != null)
					{
						instance = obj.GetComponent<MgrGVSky>();
					}

					if (instance == null)
					{
						obj = new GameObject("MgrGVSky");
						instance = obj.AddComponent<MgrGVSky>();
					}

					GameObject rParentObj = GameObject.Find("Managers");

					if (rParentObj == null)
					{
						rParentObj = new GameObject("Managers");
						DontDestroyOnLoad(rParentObj);
					}

					instance.transform.parent = rParentObj.transform;
				}
				instance.InitInternal();
			}
			return instance;
		}
	}

	public bool isACTIVE{ get { return m_bActive; } }
	/// <summary>
	/// These static getters go through Inst, so reading them can create the manager; before any
	/// Create they return the enums' default value.
	/// </summary>
	public static E_SKY_KIND SKY_KIND{ get { return Inst.m_eSkyKind;} }
	public static E_CULTURE_OCEAN OCEAN { get { return Inst.m_eOcean; } }
	public static E_WEATHER WEATHER { get { return Inst.m_eWeather; } }

	////////////////////////////////////////////////////////////////////////////////////
	// Static

	private static MgrGVSky	instance = null; 

	////////////////////////////////////////////////////////////////////////////////
	// Pulic

	public void Create(E_WEATHER eWeather, E_CULTURE_OCEAN eOcean, bool bBattle=false)
	{
		// A second Create without Destroy or a scene load in between is rejected, leaving the
		// current sky and the stored battle flag untouched.
		if (isACTIVE)
		{
			Debug.LogError("Sky is Already Created.");
			return;
		}

		m_bBattle = bBattle;

		// 天候計算
		E_WEATHER eFixedWeather = eWeather;

		// 引数情報保存
		m_eOcean = eOcean;

		// 抽選済み条件から、スカイタイプを計算
		ChangeSkyKind(eFixedWeather);
		// ChangeSkyKind runs first because ApplyAll reads m_eSkyKind, and m_eWeather is set before
		// ApplyAll because ApplyWeather picks the effect from it.
		m_eWeather = eFixedWeather;

		// 適用
		ApplyAll();

		m_bActive = true;
	}

	/// <summary>
	/// ApplySkyBox must precede ApplySkyColor, which tints whatever RenderSettings.skybox holds at
	/// that moment, here the material just assigned from SKY_INFO; the tint is written onto that
	/// Material object itself.
	/// </summary>
	public void ApplyAll()
	{
		ApplySkyBox();
		ApplyWeather();
		ApplyFogColor(m_eSkyKind, m_eOcean);
		ApplySkyColor(m_eSkyKind, m_eOcean);
		ApplyLightColor(m_eSkyKind, m_eOcean);

	}

	public void ApplySkyBox()
	{
		// Both branches copy the same fields from the matching entry; only fog density differs.
		// Density only affects the exponential fog modes, while linear fog uses the start and end
		// distances.
		if (m_bBattle)
		{
			S_SKY_INFO info = GetSkyInfo(m_eSkyKind);
			RenderSettings.skybox = info.SKYBOX;
			RenderSettings.fog = info.FOG;
			RenderSettings.fogMode = info.FOG_MODE;
			RenderSettings.fogDensity = 0.0003f;
			RenderSettings.fogStartDistance = info.FOG_START;
			RenderSettings.fogEndDistance = info.FOG_END;
		}
		else
		{
			S_SKY_INFO info = GetSkyInfo(m_eSkyKind);
			RenderSettings.skybox = info.SKYBOX;
			RenderSettings.fog = info.FOG;
			RenderSettings.fogMode = info.FOG_MODE;
			RenderSettings.fogDensity = info.FOG_DENSITY;
			RenderSettings.fogStartDistance = info.FOG_START;
			RenderSettings.fogEndDistance = info.FOG_END;
		}
	}

	public void ApplyWeather()
	{
		// Removes the previous effect window first, so switching to a clear weather leaves no
		// effect running.
		MgrWnd.FindDestroy(ID_WND_WEATHER);
		
		// Only these four weathers create an effect; SUNNY, SUNNY_CLOUDY, CLOUD or any other value
		// end with no window.
		switch (m_eWeather)
		{
		case E_WEATHER.RAIN:
			ApplyWeather(GVWP2DEffect.E_KIND.RAIN);
			break;

		case E_WEATHER.SNOW:
			ApplyWeather(GVWP2DEffect.E_KIND.SNOW);
			break;

		case E_WEATHER.STORM:
			ApplyWeather(GVWP2DEffect.E_KIND.STORM);
			break;

		case E_WEATHER.WEAK_STORM:
			ApplyWeather(GVWP2DEffect.E_KIND.WEAK_STORM);
			break;
		}
	}
	
	/// <summary>
	/// Call before ChangeThunerLight: it captures fog colour, ambient light and the skybox _Tint,
	/// so a skybox must be set.
	/// </summary>
	public void PushRenderSettings()
	{
		m_backup.Push();
	}
	
	public void PopRenderSettings()
	{
		m_backup.Pop();
	}
	
	/// <summary>
	/// Delta 0, the default, shows the full thunder colours and 1 the saved ones; 0.5 gives colours
	/// halfway between white and the pushed ones.
	/// </summary>
	public void ChangeThunerLight(float delta = 0)
	{
		m_backup.Lerp(delta);
	}

	public void ApplyFogColor(E_SKY_KIND eKind, E_CULTURE_OCEAN eOcean)
	{
		// A storm always uses this constant fog colour, so the STORM row of FOG_COLOR is never
		// read.
		if (eKind == E_SKY_KIND.STORM)
		{
			RenderSettings.fogColor = new Color(0.3764706f, 0.43529412f, 0.44313726f);

		}
		else
		{
			RenderSettings.fogColor = FOG_COLOR[(int)eKind].COLOR[(int)eOcean];
		}
	}

	public void ApplyFogColor(Color rCol)
	{
		RenderSettings.fogColor = rCol;
	}

	public void ApplySkyColor(E_SKY_KIND eKind, E_CULTURE_OCEAN eOcean)
	{
		// Skipped when there is no colour table or no skybox, for example after Destroy cleared
		// it.
		if (SKY_COLOR != null && RenderSettings.skybox != null)
		{
			Color rCol = SKY_COLOR[(int)eKind].COLOR[(int)eOcean];
			RenderSettings.skybox.SetColor("_Tint", rCol);
		}
	}

	public void ApplySkyColor(Color rCol)
	{
		RenderSettings.skybox.SetColor("_Tint", rCol);
	}

	public void ApplyLightColor(E_SKY_KIND eKind, E_CULTURE_OCEAN eOcean)
	{
		if (SUN_LIGHT != null)
		{
			Color rCol = LAND_COLOR[(int)eKind].COLOR[(int)eOcean];
			SUN_LIGHT.color = rCol;
		}
	}

	public void ApplyLightColor(Color rCol)
	{
		SUN_LIGHT.color = rCol;
	}

	public void Destroy()
	{
		// Only acts after a Create; it resets fog and clears the skybox but leaves the sun colour,
		// the effect window and the stored kind, weather and ocean as they are.
		if (!isACTIVE)
		{
			return;
		}

		// SKY
		RenderSettings.skybox	= null;
	
		// FOG
		RenderSettings.fog			= false;
		RenderSettings.fogColor		= Color.white;
		RenderSettings.fogMode		= FogMode.Linear;
		RenderSettings.fogDensity	= 0.0f;
	
		m_bActive					= false;
	}

// static -----------------------------------------------------------------
	
	public static void ChangeState(int nSeaID, E_WEATHER? weatherForce=null)
	{
		// Unlike Create, this ignores the active flag and keeps the stored battle flag; an unknown
		// sea ID changes nothing.
		S_FIX_SEA info = MgrGVFix.FindDataSea(nSeaID);
		if (info == null)
		{
			return;
		}

		E_CULTURE_OCEAN eCulture = (E_CULTURE_OCEAN)info.OCEAN_KIND;
		// A forced weather wins; otherwise one is rolled from the sea's rain chance.
		E_WEATHER eWeather = weatherForce ?? GetSuitWeather(nSeaID);

		Inst.m_eOcean = eCulture;

		Inst.ChangeSkyKind(eWeather);
		Inst.m_eWeather = eWeather;

		Inst.ApplyAll();
	}
	
	public static E_WEATHER GetSuitWeather(int nSeaID)
	{
		S_FIX_SEA info = MgrGVFix.FindDataSea(nSeaID);
		if (info == null)
		{
			return E_WEATHER.SUNNY;
		}

		// 雨
		int rnd1 = UnityEngine.Random.Range(0, 100);
		// Integer Random.Range excludes 100, so rnd1 runs 0 to 99 and RAIN acts as a percentage:
		// RAIN 30 rains on 30 of the 100 values.
		if (rnd1 < info.RAIN)
		{
			return E_WEATHER.RAIN;
		}

		// 3テクスチャから選択
		int rnd2 = UnityEngine.Random.Range(0, 100);
		// Without rain, 0 to 39 gives sunny, 40 to 79 sunny-cloudy and 80 to 99 cloud. With RAIN
		// 30 the overall odds are 30% rain, 28% sunny, 28% sunny-cloudy and 14% cloud; snow and
		// storms never come from this roll.
		if (rnd2 < 40)
		{
			return E_WEATHER.SUNNY;
		}
		else if (rnd2 < 80)
		{
			return E_WEATHER.SUNNY_CLOUDY;
		}

		return E_WEATHER.CLOUD;
	}

// private ----------------------------------------------------------------
	
	protected void InitInternal()
	{
		
	}

	/// <summary>
	/// Several weathers share a sky kind: rain and snow use the cloudy sky, and both storm
	/// strengths use the storm sky. A weather not listed leaves the previous sky kind in place.
	/// </summary>
	protected void ChangeSkyKind(E_WEATHER eWeather)
	{
		switch (eWeather)
		{
		case E_WEATHER.SUNNY:		m_eSkyKind = E_SKY_KIND.SUNNY;		break;
		case E_WEATHER.SUNNY_CLOUDY:m_eSkyKind = E_SKY_KIND.SUNNY_CLOUDY; break;
		case E_WEATHER.CLOUD:		m_eSkyKind = E_SKY_KIND.CLOUDY;		break;
		case E_WEATHER.RAIN:		m_eSkyKind = E_SKY_KIND.CLOUDY;		break;
		case E_WEATHER.SNOW:		m_eSkyKind = E_SKY_KIND.CLOUDY;		break;
		case E_WEATHER.STORM:		m_eSkyKind = E_SKY_KIND.STORM;		break;
		case E_WEATHER.WEAK_STORM:	m_eSkyKind = E_SKY_KIND.STORM;		break;
		}
	}

	protected S_SKY_INFO GetSkyInfo(E_SKY_KIND eKind)
	{
		// The first entry whose KIND matches wins, so a later duplicate kind is never used.
		foreach (S_SKY_INFO rSky in SKY_INFO)
		{
			if (rSky.KIND == eKind)
			{
				return rSky;
			}
		}

		return null;
	}

	private void ApplyWeather(GVWP2DEffect.E_KIND weather)
	{

		// Created under ID_WND_WEATHER so the next ApplyWeather can find and destroy it.
		MgrWnd.CreateWindow<GVWnd2DEffect>(
			new InfoWndC (
				ID_WND_WEATHER, 0, 0, 0, 0, null
				)
			{
				PARAM = new GVWP2DEffect(weather)
			}
			);
	}

	/// <summary>
	/// Each Push overwrites the saved colours; Pop restores them once and then ignores calls until
	/// the next Push.
	/// </summary>
	private class RenderSettingsData
	{
		private static readonly Color		m_thunderFog		= Color.white;
		/// <summary>
		/// Doubled white, so at delta 0 the ambient channels reach 2, above the usual 0 to 1 range.
		/// </summary>
		private static readonly Color		m_thunderAmbient	= Color.white * 2f;
		private static readonly Color		m_thunderSky		= Color.white;

		private bool	m_isPushd	= false;
		private Color	m_fog;
		private Color	m_ambientLight;
		private Color	m_skybox;

		public void Push()
		{
			m_isPushd			= true;

			m_fog				= RenderSettings.fogColor;
			m_ambientLight		= RenderSettings.ambientLight;
			m_skybox			= RenderSettings.skybox.GetColor("_Tint");
		}
		
		public void Pop()
		{
			if (!m_isPushd)
			{
				return;
			}

			RenderSettings.fogColor		= m_fog;
			RenderSettings.ambientLight	= m_ambientLight;
			RenderSettings.skybox.SetColor("_Tint",m_skybox);

			m_isPushd = false;
		}

		public void Lerp(float delta)
		{
			// Color.Lerp clamps delta to 0..1. The pushed fields are read even when no Push
			// happened, and then they hold default colours with every channel zero.
			RenderSettings.fogColor		= Color.Lerp(m_thunderFog,		m_fog,			delta);
			RenderSettings.ambientLight	= Color.Lerp(m_thunderAmbient,	m_ambientLight, delta);
			RenderSettings.skybox.SetColor("_Tint",Color.Lerp( m_thunderSky, m_skybox ,delta));
		}
	}

}

/// <summary>
/// One serialized entry per sky kind, matched by KIND; FOG_DENSITY is only used outside battle.
/// </summary>
[System.Serializable]
public class S_SKY_INFO
{
	public MgrGVSky.E_SKY_KIND	KIND;
	public Material				SKYBOX;
	public bool					FOG;
	public float				FOG_START;
	public float				FOG_END;
	public Color				FOG_COLOR	= Color.white;
	public FogMode				FOG_MODE	= FogMode.Linear;
	public float				FOG_DENSITY	= 1f;
}

/// <summary>
/// One colour per ocean, indexed by the ocean's integer value.
/// </summary>
[System.Serializable]
public class S_COLOR_INFO
{
	public Color[]				COLOR;
}
