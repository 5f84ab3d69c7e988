/*
 * Runs a debug screen for tuning the ocean scene: it builds a sky, ocean, ship and coastal
 * terrain, then draws IMGUI panels that change their look live. Four colour tables (fog, sky,
 * light, ocean) are copied once from the sky and ocean managers. They are indexed by sky kind (or
 * ocean colour mode) and by sea area minus one. Every OnGUI pass reads the current cell through
 * the Get methods, shows it as sliders and writes it back through the Set methods, which push the
 * colour to the managers. Changing sky or sea rebuilds the sky and ocean, and the export button
 * turns all tables into text.
 */
using System;
using UnityEngine;

public class GVWndTesterOceanView : GVWndViewBase
{
	public Texture2D m_rTexBase;

	/// <summary>
	/// Valid values run from 1 to OCEAN_MAX, because every table lookup subtracts one from this
	/// value.
	/// </summary>
	private E_CULTURE_OCEAN m_eOcean = E_CULTURE_OCEAN.NORTH_EUROPE;

	private MgrGVSky.E_SKY_KIND m_eSkyKind;

	private E_OCEAN_COLOR m_eOceanColor;

	/// <summary>
	/// Rows are sky kinds and columns are sea areas minus one. The light colour lives in
	/// m_rColLand.
	/// </summary>
	private Color[,] m_rColFog;

	private Color[,] m_rColSky;

	private Color[,] m_rColLand;

	private Color[,] m_rColOcean;

	private GUIStyle m_rStyle;

	private int SKY_MAX = Enum.GetValues(typeof(MgrGVSky.E_SKY_KIND)).Length;

	/// <summary>
	/// Minus one because the enum's first value is left out of the tables. InitDefaultColor copies
	/// manager entry j+1 into column j.
	/// </summary>
	private int OCEAN_MAX = Enum.GetValues(typeof(E_CULTURE_OCEAN)).Length - 1;

	private int OCEAN_COLMAX = Enum.GetValues(typeof(E_OCEAN_COLOR)).Length;

	protected bool m_bShow = true;

	protected Vector2 m_vScroll = Vector2.zero;

	private string m_strExport = string.Empty;

	private int testCounter;

	private int tempCounter;

	private float scaleTest;

	private float speedTest;

	private float tempSpeed;

	private float reflectionRate;

	private float refractionRate;

	private bool b_ShowGUI = true;

	private bool b_UseNewSea = true;

	/// <summary>
	/// Loads the wave and rate values kept on the ocean manager, so settings saved with the apply
	/// button return when the view is opened again.
	/// </summary>
	private void Start()
	{
		base.Start();
		testCounter = MgrGVOcean.Inst.tempCounter;
		scaleTest = MgrGVOcean.Inst.T_tempScaleTest;
		speedTest = MgrGVOcean.Inst.tempSpeedTest;
		reflectionRate = MgrGVOcean.Inst.tempReflTest;
		refractionRate = MgrGVOcean.Inst.tempRefrTest;
	}

	private void Update()
	{
		base.Update();
		// Space must be held while Q is pressed in this frame. The view then logs out and queues
		// the title scene.
		if (Input.GetKey(KeyCode.Space) && Input.GetKeyDown(KeyCode.Q))
		{
			MgrGVConnection.Inst.LogOut();
			MgrScene.SetNext((int)E_SYS_SCENE.TITLE);
		}
		if (Input.GetKey(KeyCode.Space) && Input.GetKeyDown(KeyCode.E))
		{
			b_ShowGUI = !b_ShowGUI;
		}
	}

	/// <summary>
	/// IMGUI calls this several times per frame. Slider values are therefore sent to the ocean
	/// manager on every pass, not only when they change.
	/// </summary>
	private void OnGUI()
	{
		if (!b_ShowGUI)
		{
			return;
		}
		GUILayout.BeginArea(new Rect(0f, 0f, 500f, 500f), m_rStyle);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("空", m_rStyle);
		GUILayout.Label(m_eSkyKind.ToString(), m_rStyle);
		if (GUILayout.Button("＋"))
		{
			OnChangeSky(1);
		}
		if (GUILayout.Button("－"))
		{
			OnChangeSky(-1);
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("海域", m_rStyle);
		GUILayout.Label("(" + ((int)m_eOcean).ToString() + ")" + m_eOcean.ToString() + "【" + GetOceanTypeNew(m_eOcean) + "】", m_rStyle);
		if (GUILayout.Button("＋"))
		{
			OnChangeSea(1);
		}
		if (GUILayout.Button("－"))
		{
			OnChangeSea(-1);
		}
		GUILayout.EndHorizontal();
		if (GUILayout.Button("エクスポート"))
		{
			OnExport();
		}
		if (GUILayout.Button("表示／非表示"))
		{
			OnVisible();
		}
		GUILayout.BeginHorizontal();
		GUILayout.Label("WaveScale:", m_rStyle);
		GUILayout.Label(scaleTest.ToString(), m_rStyle);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		scaleTest = GUILayout.HorizontalSlider(scaleTest, 0.001f, 0.007f);
		MgrGVOcean.Inst.ChangeWaveScale(scaleTest);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("WaveSpeed:", m_rStyle);
		GUILayout.Label(speedTest.ToString(), m_rStyle);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		speedTest = GUILayout.HorizontalSlider(speedTest, 0.2f, 5f);
		// Keeps the last speed below the 5 that storm forces. OnChangeSky can then restore it when
		// a calmer sky is picked. If the slider is dragged to exactly 5, the earlier value is
		// kept.
		if (speedTest != 5f)
		{
			tempSpeed = speedTest;
		}
		MgrGVOcean.Inst.ChangeSpeed(speedTest);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("ReflectionRate:", m_rStyle);
		GUILayout.Label(reflectionRate.ToString(), m_rStyle);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		reflectionRate = GUILayout.HorizontalSlider(reflectionRate, 0f, 1f);
		MgrGVOcean.Inst.ChangeReflectionRate(reflectionRate);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("RefractionRate:", m_rStyle);
		GUILayout.Label(refractionRate.ToString(), m_rStyle);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		refractionRate = GUILayout.HorizontalSlider(refractionRate, 0f, 1f);
		MgrGVOcean.Inst.ChangeRefractionRate(refractionRate);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		// Saves the current test values on the ocean manager, where Start reads them back.
		if (GUILayout.Button("適用"))
		{
			MgrGVOcean.Inst.tempCounter = testCounter;
			MgrGVOcean.Inst.T_tempScaleTest = scaleTest;
			MgrGVOcean.Inst.tempSpeedTest = speedTest;
			MgrGVOcean.Inst.tempReflTest = reflectionRate;
			MgrGVOcean.Inst.tempRefrTest = refractionRate;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Space + Q キー: Testerシーンへ飛ぶ");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Space + E キー: GUI表示ON/OFF切替");
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.EndArea();
		if (!m_bShow)
		{
			return;
		}
		// The right-hand panel is 300 px wide and can be hidden with the show/hide button. The
		// left panel stays on screen.
		GUILayout.BeginArea(new Rect(Screen.width - 300, 0f, 300f, Screen.height), m_rStyle);
		GUILayout.BeginVertical();
		// Each colour round-trips every pass: the current cell is read, turned into sliders and
		// written back. An edit stays in the table for that sky and sea pair.
		Color fogColor = InsertColBar("フォグカラー↓", GetFogColor());
		SetFogColor(fogColor.r, fogColor.g, fogColor.b);
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		Color skyColor = InsertColBar("空カラー↓", GetSkyColor());
		SetSkyColor(skyColor.r, skyColor.g, skyColor.b);
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		Color lightColor = InsertColBar("ライトカラー↓", GetLightColor());
		SetLightColor(lightColor.r, lightColor.g, lightColor.b);
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		Color oceanColor = InsertColBar("海カラー（屈折カラー）↓", GetOceanColor());
		SetOceanColor(oceanColor.r, oceanColor.g, oceanColor.b);
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		GUILayoutOption[] scrollOptions = new GUILayoutOption[2]
		{
			GUILayout.ExpandHeight(expand: true),
			GUILayout.ExpandHeight(expand: false)
		};
		m_vScroll = GUILayout.BeginScrollView(m_vScroll, scrollOptions);
		GUILayoutOption[] textOptions = new GUILayoutOption[2]
		{
			GUILayout.Width(Screen.width),
			GUILayout.ExpandWidth(expand: false)
		};
		GUILayout.TextField(m_strExport, m_rStyle, textOptions);
		GUILayout.EndScrollView();
		GUILayout.EndVertical();
		GUILayout.EndArea();
	}

	/// <summary>
	/// Draws one slider from 0 to 1 per channel and returns the new RGB. Unity's three-argument
	/// Color constructor sets alpha to 1.
	/// </summary>
	protected Color InsertColBar(string strTitle, Color rCol)
	{
		GUILayout.Label(strTitle, m_rStyle);
		GUILayout.BeginHorizontal();
		GUILayout.Label("R:", m_rStyle);
		float r = GUILayout.HorizontalSlider(rCol.r, 0f, 1f);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("G:", m_rStyle);
		float g = GUILayout.HorizontalSlider(rCol.g, 0f, 1f);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("B:", m_rStyle);
		float b = GUILayout.HorizontalSlider(rCol.b, 0f, 1f);
		GUILayout.EndHorizontal();
		return new Color(r, g, b);
	}

	/// <summary>
	/// InitDefaultColor must run before CreateSky and CreateOcean, because both read the tables
	/// through the Get methods. The camera kind is chosen first so SetCamPos can find the current
	/// camera.
	/// </summary>
	public override void OnCreate()
	{
		m_rStyle = new GUIStyle();
		m_rStyle.normal.textColor = Color.black;
		m_rStyle.fontSize = 16;
		MgrGVCamera.Inst.SetCurrentCamera(MgrGVCamera.E_KIND.SEA_MAIN);
		InitDefaultColor();
		CreateSky();
		CreateOcean();
		CreateShip();
		CreateTerrain();
		SetCamPos();
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	/// <summary>
	/// Sorts sea areas into three labelled groups for the header. Any area not listed, including
	/// the excluded first enum value, gives an empty label.
	/// </summary>
	public string GetOceanTypeNew(E_CULTURE_OCEAN eOceanCulture)
	{
		switch (eOceanCulture)
		{
		case E_CULTURE_OCEAN.NORTH_EUROPE:
		case E_CULTURE_OCEAN.IBERIA:
		case E_CULTURE_OCEAN.AFRICA:
		case E_CULTURE_OCEAN.CENTER_ASIA:
		case E_CULTURE_OCEAN.EAST_ASIA:
		case E_CULTURE_OCEAN.CHINA:
		case E_CULTURE_OCEAN.JAPAN:
		case E_CULTURE_OCEAN.CARIBBEAN:
			return "普通";
		case E_CULTURE_OCEAN.MEDITERRANEAN:
		case E_CULTURE_OCEAN.MIDDLE_EAST:
		case E_CULTURE_OCEAN.RUSSIA:
			return "穏やか";
		case E_CULTURE_OCEAN.INDIA:
		case E_CULTURE_OCEAN.PACIFIC:
		case E_CULTURE_OCEAN.NORTH_AMERICA:
			return "外海";
		default:
			return string.Empty;
		}
	}

	protected void InitDefaultColor()
	{
		// The sizes come from enum lengths, so the tables follow the enums. The manager arrays
		// must hold at least OCEAN_MAX + 1 entries per row.
		m_rColFog = new Color[SKY_MAX, OCEAN_MAX];
		m_rColSky = new Color[SKY_MAX, OCEAN_MAX];
		m_rColLand = new Color[SKY_MAX, OCEAN_MAX];
		m_rColOcean = new Color[OCEAN_COLMAX, OCEAN_MAX];
		for (int i = 0; i < SKY_MAX; i++)
		{
			for (int j = 0; j < OCEAN_MAX; j++)
			{
				m_rColFog[i, j] = MgrGVSky.Inst.FOG_COLOR[i].COLOR[j + 1];
				m_rColSky[i, j] = MgrGVSky.Inst.SKY_COLOR[i].COLOR[j + 1];
				m_rColLand[i, j] = MgrGVSky.Inst.LAND_COLOR[i].COLOR[j + 1];
			}
		}
		for (int k = 0; k < OCEAN_COLMAX; k++)
		{
			for (int l = 0; l < OCEAN_MAX; l++)
			{
				m_rColOcean[k, l] = MgrGVOcean.Inst.OCEAN_COLOR[k].COLOR[l + 1];
			}
		}
	}

	/// <summary>
	/// Destroys the previous sky first. Its colours then come from this view's edited tables, not
	/// only from the manager defaults.
	/// </summary>
	protected void CreateSky()
	{
		MgrGVSky.Inst.Destroy();
		E_WEATHER weather = ChangeSkyToWeather(m_eSkyKind);
		MgrGVSky.Inst.Create(weather, m_eOcean, false);
		MgrGVSky.Inst.ApplyFogColor(GetFogColor());
		MgrGVSky.Inst.ApplySkyColor(GetSkyColor());
		MgrGVSky.Inst.ApplyLightColor(GetLightColor());
	}

	/// <summary>
	/// The colour mode is worked out again from the sky kind on each rebuild. The four test values
	/// are then reset from the ocean manager's stored values, which drops unsaved slider edits.
	/// </summary>
	protected void CreateOcean()
	{
		E_OCEAN eOcean = E_OCEAN.OLD;
		// b_UseNewSea is true from the start, and nothing in this view changes it, so the FIELD
		// ocean is built.
		if (b_UseNewSea)
		{
			eOcean = E_OCEAN.FIELD;
		}
		MgrGVOcean.Inst.Destroy();
		E_OCEAN_COLOR colorMode = MgrGVOcean.GetColorMode(m_eSkyKind);
		MgrGVOcean.Inst.Create(eOcean, Vector3.zero, m_eOcean, m_eSkyKind, colorMode);
		MgrGVOcean.Inst.ApplyOceanColor(GetOceanColor());
		scaleTest = MgrGVOcean.Inst.tempScaleTest;
		speedTest = MgrGVOcean.Inst.tempSpeedTest;
		reflectionRate = MgrGVOcean.Inst.tempReflTest;
		refractionRate = MgrGVOcean.Inst.tempRefrTest;
	}

	protected void CreateShip()
	{
		MgrGVShip.S_INFO_CREATE s_INFO_CREATE = new MgrGVShip.S_INFO_CREATE();
		s_INFO_CREATE.TYPE = MgrGVShip.E_TYPE.MAP;
		s_INFO_CREATE.MODEL_ID = 32;
		s_INFO_CREATE.SYMBOL_ID = 224;
		MgrGVShip.Inst.CreateShip(s_INFO_CREATE);
	}

	protected void CreateTerrain()
	{
		// Places a single coastal terrain piece at a fixed spot, turned 270 degrees about Y.
		MgrGVTerrain.Inst.AddTerrain(E_TR_MODEL.COAST, E_TR_TEX.GREAN, E_LM.AMSTERDAM, new Vector3(3500f, 0f, -3800f), new Vector3(0f, 270f, 0f));
	}

	protected void SetCamPos()
	{
		CameraBase currentCamera = MgrGVCamera.Inst.GetCurrentCamera();
		// With no current camera, only an error is logged and the camera keeps its position.
		if (!(currentCamera == null))
		{
			Vector3 vPos = new Vector3(100f, 50f, 200f);
			Vector3 vLook = new Vector3(100f, 0f, 0f);
			currentCamera.SetPosRef(vPos, vLook);
		}
		else
		{
			Debug.LogError("Camera is Null");
		}
	}

	/// <summary>
	/// Steps through sky kinds with wrap-around. With SKY_MAX of 4, kind 0 minus 1 gives -1 and
	/// becomes 3, and 3 plus 1 gives 4 and becomes 0.
	/// </summary>
	protected void OnChangeSky(int nShift)
	{
		int nSky = (int)(m_eSkyKind + nShift);
		if (nSky < 0)
		{
			nSky = SKY_MAX - 1;
		}
		else if (nSky >= SKY_MAX)
		{
			nSky = 0;
		}
		m_eSkyKind = (MgrGVSky.E_SKY_KIND)nSky;
		// Set before the rebuild so GetOceanColor and SetOceanColor use the row for the new sky's
		// colour mode.
		m_eOceanColor = MgrGVOcean.GetColorMode(m_eSkyKind);
		CreateSky();
		CreateOcean();
		// Runs after CreateOcean, so these presets replace the rates it just loaded. The new
		// values reach the manager on the next OnGUI pass.
		switch (m_eSkyKind)
		{
		case MgrGVSky.E_SKY_KIND.SUNNY:
			reflectionRate = 1f;
			refractionRate = 0.2f;
			speedTest = tempSpeed;
			testCounter = tempCounter;
			break;
		case MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY:
			reflectionRate = 0.8f;
			refractionRate = 0.3f;
			speedTest = tempSpeed;
			testCounter = tempCounter;
			break;
		case MgrGVSky.E_SKY_KIND.CLOUDY:
			reflectionRate = 0.5f;
			refractionRate = 0.2f;
			speedTest = tempSpeed;
			testCounter = tempCounter;
			break;
		case MgrGVSky.E_SKY_KIND.STORM:
			reflectionRate = 0.4f;
			refractionRate = 0.1f;
			// Saves the current speed before forcing the maximum of 5, so leaving storm brings it
			// back through tempSpeed.
			tempSpeed = speedTest;
			speedTest = 5f;
			testCounter = 3;
			break;
		}
	}

	/// <summary>
	/// Wraps within 1..OCEAN_MAX and never lands on 0. Stepping down from 1 gives 0, which becomes
	/// OCEAN_MAX. Stepping up past OCEAN_MAX returns to 1.
	/// </summary>
	protected void OnChangeSea(int nShift)
	{
		int nOcean = (int)(m_eOcean + nShift);
		if (nOcean <= 0)
		{
			nOcean = OCEAN_MAX;
		}
		else if (nOcean > OCEAN_MAX)
		{
			nOcean = 1;
		}
		m_eOcean = (E_CULTURE_OCEAN)nOcean;
		CreateSky();
		CreateOcean();
	}

	/// <summary>
	/// Builds the whole text first, then shows it in the scroll view of the right-hand panel.
	/// </summary>
	protected void OnExport()
	{
		m_strExport = string.Empty;
		string strExport = string.Empty;
		strExport += ExportKind("フォグカラー", m_rColFog);
		strExport += ExportKind("空カラー", m_rColSky);
		strExport += ExportKind("ライトカラー", m_rColLand);
		strExport += ExportSea("海カラー");
		m_strExport = strExport;
	}

	protected void OnVisible()
	{
		m_bShow = !m_bShow;
	}

	/// <summary>
	/// Writes a header for each sky kind, then one line per sea area numbered from 01. For example,
	/// an area's line could read "(01):(R,G,B)=(255,128,0)".
	/// </summary>
	protected string ExportKind(string strTitle, Color[,] rColArray)
	{
		string text = string.Empty;
		text = text + strTitle + "：\n";
		for (int i = 0; i < SKY_MAX; i++)
		{
			text += "SKY-KIND:";
			text += (MgrGVSky.E_SKY_KIND)i;
			text += " =====================\n";
			for (int j = 0; j < OCEAN_MAX; j++)
			{
				text = text + "(" + $"{j + 1:D2}" + "):";
				Color color = rColArray[i, j];
				text += "(R,G,B)=(";
				text = text + ColorF2I(color.r) + ",";
				text = text + ColorF2I(color.g) + ",";
				text += ColorF2I(color.b);
				text += ")";
				text += "\n";
			}
		}
		text += "\n";
		return text;
	}

	/// <summary>
	/// Uses the same layout as ExportKind, but its rows are ocean colour modes and it always reads
	/// m_rColOcean.
	/// </summary>
	protected string ExportSea(string strTitle)
	{
		string text = string.Empty;
		text = text + strTitle + "：\n";
		for (int i = 0; i < OCEAN_COLMAX; i++)
		{
			text += "OCEAN-COLOR-KIND:";
			text += (E_OCEAN_COLOR)i;
			text += " =====================\n";
			for (int j = 0; j < OCEAN_MAX; j++)
			{
				text = text + "(" + $"{j + 1:D2}" + "):";
				Color color = m_rColOcean[i, j];
				text += "(R,G,B)=(";
				text = text + ColorF2I(color.r) + ",";
				text = text + ColorF2I(color.g) + ",";
				text += ColorF2I(color.b);
				text += ")";
				text += "\n";
			}
		}
		text += "\n";
		return text;
	}

	/// <summary>
	/// Scales to 0..255 and truncates. For example, 0.5 gives 127.5, which becomes 127, and 1.2
	/// gives 306, which is clamped to 255.
	/// </summary>
	protected int ColorF2I(float f)
	{
		float value = 255f * f;
		return (int)Mathf.Clamp(value, 0f, 255f);
	}

	/// <summary>
	/// Maps sky kinds to weather values. An unknown kind falls back to sunny.
	/// </summary>
	protected E_WEATHER ChangeSkyToWeather(MgrGVSky.E_SKY_KIND eSkyKind)
	{
		switch (eSkyKind)
		{
		case MgrGVSky.E_SKY_KIND.SUNNY:
			return E_WEATHER.SUNNY;
		case MgrGVSky.E_SKY_KIND.SUNNY_CLOUDY:
			return E_WEATHER.SUNNY_CLOUDY;
		case MgrGVSky.E_SKY_KIND.CLOUDY:
			return E_WEATHER.CLOUD;
		case MgrGVSky.E_SKY_KIND.STORM:
			return E_WEATHER.STORM;
		default:
			return E_WEATHER.SUNNY;
		}
	}

	/// <summary>
	/// Updates only the RGB of the current cell and leaves alpha alone. It then pushes the colour
	/// so the change shows at once.
	/// </summary>
	protected void SetFogColor(float r, float g, float b)
	{
		m_rColFog[(int)m_eSkyKind, (int)(m_eOcean - 1)].r = r;
		m_rColFog[(int)m_eSkyKind, (int)(m_eOcean - 1)].g = g;
		m_rColFog[(int)m_eSkyKind, (int)(m_eOcean - 1)].b = b;
		MgrGVSky.Inst.ApplyFogColor(GetFogColor());
	}

	protected void SetSkyColor(float r, float g, float b)
	{
		m_rColSky[(int)m_eSkyKind, (int)(m_eOcean - 1)].r = r;
		m_rColSky[(int)m_eSkyKind, (int)(m_eOcean - 1)].g = g;
		m_rColSky[(int)m_eSkyKind, (int)(m_eOcean - 1)].b = b;
		MgrGVSky.Inst.ApplySkyColor(GetSkyColor());
	}

	protected void SetLightColor(float r, float g, float b)
	{
		m_rColLand[(int)m_eSkyKind, (int)(m_eOcean - 1)].r = r;
		m_rColLand[(int)m_eSkyKind, (int)(m_eOcean - 1)].g = g;
		m_rColLand[(int)m_eSkyKind, (int)(m_eOcean - 1)].b = b;
		MgrGVSky.Inst.ApplyLightColor(GetLightColor());
	}

	/// <summary>
	/// Uses the colour-mode row rather than the sky kind, matching GetOceanColor.
	/// </summary>
	protected void SetOceanColor(float r, float g, float b)
	{
		m_rColOcean[(int)m_eOceanColor, (int)(m_eOcean - 1)].r = r;
		m_rColOcean[(int)m_eOceanColor, (int)(m_eOcean - 1)].g = g;
		m_rColOcean[(int)m_eOceanColor, (int)(m_eOcean - 1)].b = b;
		MgrGVOcean.Inst.ApplyOceanColor(GetOceanColor());
	}

	protected Color GetFogColor()
	{
		return m_rColFog[(int)m_eSkyKind, (int)(m_eOcean - 1)];
	}

	protected Color GetSkyColor()
	{
		return m_rColSky[(int)m_eSkyKind, (int)(m_eOcean - 1)];
	}

	protected Color GetLightColor()
	{
		return m_rColLand[(int)m_eSkyKind, (int)(m_eOcean - 1)];
	}

	protected Color GetOceanColor()
	{
		return m_rColOcean[(int)m_eOceanColor, (int)(m_eOcean - 1)];
	}
}
