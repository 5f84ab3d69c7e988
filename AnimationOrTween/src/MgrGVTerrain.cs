/*
 * Spawns scenery for a sailing scene from a field event: it picks a terrain model, a texture and a
 * landmark and computes a position and rotation. It then loads the model prefab from Resources,
 * retextures it and hangs the landmark prefab under each child whose name contains "landmark".
 * Choices come from sea, chart and point data looked up by ID, and from a ray test against coast
 * colliders whose result also feeds the placement. Spawned objects go into a list that Update
 * slides by a velocity and Destroy empties. That list is only created by InitInternal, reached
 * through Inst, so terrains must be added through the singleton.
 */
using UnityEngine;
using System.Collections.Generic;

public class MgrGVTerrain : MonoBehaviour
{
	////////////////////////////////////////////////////////////////////////////////////
	// Field

	private List<GameObject>			m_arTerrain;
	private Vector3 m_vVelocity = Vector3.zero;




	// 地形テクスチャパス
	private static readonly string[] STR_TR_MODEL = new string[]{ 
						string.Empty, // INVALID
						"DataTerrain/sailing_scene010",
						"DataTerrain/sailing_scene020",
						"DataTerrain/sailing_scene030",
						"DataTerrain/sailing_scene040",
						"DataTerrain/sailing_scene050",
						"DataTerrain/sailing_scene060",
	};
	
	/// <summary>
	/// Rows follow the model's integer value and columns the texture's; an empty cell means the
	/// model keeps the texture it was built with. Row 6, for instance, has a texture only in column
	/// 1.
	/// </summary>
	private static readonly string[,] STR_TR_TEX = new string[,]{ 
						{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty },
						{ string.Empty, "sailing_scene010", "sailing_scene011", "sailing_scene012", "sailing_scene013", string.Empty },
						{ string.Empty, "sailing_scene020", "sailing_scene021", "sailing_scene022", "sailing_scene023", string.Empty },
						{ string.Empty, "sailing_scene030", "sailing_scene031", "sailing_scene032", "sailing_scene033", string.Empty },
						{ string.Empty, "sailing_scene040", "sailing_scene041", "sailing_scene042", "sailing_scene043", string.Empty },
						{ string.Empty, "sailing_scene050", "sailing_scene051", "sailing_scene052", "sailing_scene053", "sailing_scene054" },
						{ string.Empty, "sailing_scene060", string.Empty, string.Empty, string.Empty, string.Empty },
	};
	
	// ランドマークパス
	private static readonly string[] STR_LM_PATH	= new string[]{ 
																	string.Empty, // INVALID

																	"DataLandmark/LANDMARK_CAPITAL_001",
																	"DataLandmark/LANDMARK_CAPITAL_002",
																	"DataLandmark/LANDMARK_CAPITAL_003",	
																	"DataLandmark/LANDMARK_CAPITAL_004",
																	"DataLandmark/LANDMARK_CAPITAL_005",

																	"DataLandmark/LANDMARK_CULTURE_001",
																	"DataLandmark/LANDMARK_CULTURE_002",
																	"DataLandmark/LANDMARK_CULTURE_003",
																	"DataLandmark/LANDMARK_CULTURE_004",
																	"DataLandmark/LANDMARK_CULTURE_005",
																	"DataLandmark/LANDMARK_CULTURE_006",
																	"DataLandmark/LANDMARK_CULTURE_007",
																	"DataLandmark/LANDMARK_CULTURE_008",
																	"DataLandmark/LANDMARK_CULTURE_009",
																	"DataLandmark/LANDMARK_CULTURE_010",
																	"DataLandmark/LANDMARK_CULTURE_011",
																	"DataLandmark/LANDMARK_CULTURE_012",
																	"DataLandmark/LANDMARK_CULTURE_013",
																	"DataLandmark/LANDMARK_CULTURE_014",
																	"DataLandmark/LANDMARK_CULTURE_015",
																	"DataLandmark/LANDMARK_CULTURE_016",
																	"DataLandmark/LANDMARK_CULTURE_017",
																	"DataLandmark/LANDMARK_CULTURE_018",
																	"DataLandmark/LANDMARK_CULTURE_019",
																	"DataLandmark/LANDMARK_CULTURE_020",
																	"DataLandmark/LANDMARK_CULTURE_021",
																	"DataLandmark/LANDMARK_CULTURE_022",
																	"DataLandmark/LANDMARK_CULTURE_023",
																	"DataLandmark/LANDMARK_CULTURE_024",
																	"DataLandmark/LANDMARK_CULTURE_025",
																	"DataLandmark/LANDMARK_CULTURE_026",
																	"DataLandmark/LANDMARK_CULTURE_027",
																	"DataLandmark/LANDMARK_CULTURE_028",
																	"DataLandmark/LANDMARK_CULTURE_029",
																	"DataLandmark/LANDMARK_CULTURE_030",
																	"DataLandmark/LANDMARK_CULTURE_031",
																	"DataLandmark/LANDMARK_CULTURE_032",
																	"DataLandmark/LANDMARK_CULTURE_033",
																	"DataLandmark/LANDMARK_CULTURE_034",
																	"DataLandmark/LANDMARK_CULTURE_035",
																	"DataLandmark/LANDMARK_CULTURE_036",
																	"DataLandmark/LANDMARK_CULTURE_037",
																	"DataLandmark/LANDMARK_CULTURE_038",
																	"DataLandmark/LANDMARK_CULTURE_039",
																	"DataLandmark/LANDMARK_CULTURE_040",
																	"DataLandmark/LANDMARK_CULTURE_041",
																	"DataLandmark/LANDMARK_CULTURE_042",

																	"DataLandmark/LANDMARK_CULTURE_016",
																	"DataLandmark/LANDMARK_CULTURE_017",
																	"DataLandmark/LANDMARK_CULTURE_018",
																	"DataLandmark/LANDMARK_CULTURE_022",
																	"DataLandmark/LANDMARK_CULTURE_023",
																	"DataLandmark/LANDMARK_CULTURE_024",};

	////////////////////////////////////////////////////////////////////////////////////
	// MonoBehaviour


	// Use this for initialization
	public void Start()
	{
	}
	
	// Update is called once per frame
	public void Update()
	{
		// Each frame every spawned terrain moves by velocity times MgrSystem.DeltaTime();
		// Translate uses each object's local axes, so rotated terrains move along their own
		// facing.
		if (m_vVelocity != Vector3.zero)
		{
			foreach (GameObject r_terrain in m_arTerrain)
			{
				r_terrain.transform.Translate(m_vVelocity * MgrSystem.DeltaTime());
			}
		}
	}

	void OnLevelWasLoaded()
	{
	}



	////////////////////////////////////////////////////////////////////////////////////
	// Pubilc

	public static MgrGVTerrain Inst
	{
		get
		{
			if (instance == null) 
			{
				instance = FindObjectOfType(typeof(MgrGVTerrain)) as MgrGVTerrain;
				
				if (instance == null) 
				{
					GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("MgrApp/MgrGVTerrain"));
					
					if (obj != null)
					{
						instance = obj.GetComponent<MgrGVTerrain>();
					}
					
					if (instance == null) 
					{
						obj = new GameObject("MgrGVTerrain");
						instance = obj.AddComponent<MgrGVTerrain>();
					}
					
					GameObject rParentObj = GameObject.Find("Managers");
					
					if (rParentObj == null)
					{
						rParentObj = new GameObject("Managers");
						DontDestroyOnLoad(rParentObj);
					}
					
					instance.transform.parent = rParentObj.transform;
				}
				// Creates a fresh, empty terrain list whenever the cached reference was empty,
				// including when the component was found in the scene; AddTerrain, Update and
				// Destroy all rely on it.
				instance.InitInternal();
			}
			return instance;
		}
	}


	public void AddTerrain(S_INFO_EVENT_FIELD rEvent)
	{
		// The same collider info is passed by reference to GetSuitModel, CalcPos and CalcRot, so
		// the ray test in GetSuitModel comes before the coast position and rotation are read from
		// it. For LEAVE and CALL events the ray test is skipped.
		S_INFO_TR_COLLIDER infoTrCol = new S_INFO_TR_COLLIDER();

		// モデル取得
		E_TR_MODEL eModel = GetSuitModel(rEvent, ref infoTrCol);

		// テクスチャ
		E_TR_TEX eTex = GetSuitTexture(eModel, rEvent);

		// ランドマーク取得
		E_LM eLM = GetSuitLandMark(rEvent);

		// 位置・回転
		Vector3 vPos = CalcPos(eModel, rEvent, ref infoTrCol);
		Vector3 vRot = CalcRot(eModel, rEvent, ref infoTrCol);
		

		// Terrain追加
		AddTerrain(
			eModel,
			eTex,
			eLM,
			vPos,
			vRot);
	}

	/// <summary>
	/// An empty model path means no object is made, so texture and landmark are skipped and nothing
	/// is tracked. The object is created without a parent, so its local position and rotation are
	/// world values.
	/// </summary>
	public void AddTerrain(E_TR_MODEL eMD, E_TR_TEX eTX, E_LM eLM, Vector3 vPos, Vector3 vRot)
	{
		GameObject obj = null;

		// モデルパス作成
		string strModelPath = GetModelPath(eMD);

		// モデル
		if (strModelPath != string.Empty)
		{
			obj = Instantiate(Resources.Load(strModelPath, typeof(GameObject))) as GameObject;
			obj.transform.localPosition = vPos;
			obj.transform.localRotation = Quaternion.Euler(vRot);
			obj.transform.localScale = new Vector3(1,1,1);
		}

		string strTexPath = GetTexPath(eMD, eTX);

		// 陸
		if (obj != null && strTexPath != string.Empty)
		{
			
			// Replaces the main texture on every material of the first MeshRenderer found below
			// the model; reading renderer.materials gives per-renderer copies, so the prefab's
			// shared materials stay unchanged.
			Texture tgt = Resources.Load(strTexPath, typeof(Texture)) as Texture;
			
			MeshRenderer renderer = obj.GetComponentInChildren<MeshRenderer>();
			foreach (Material rMat in renderer.materials)
			{
				rMat.mainTexture = tgt;
			}
		}

		string strLmPath = GetLandmarkPath(eLM);

		// ランドマーク
		if (obj != null && strLmPath != string.Empty)
		{
			// The pattern is a plain case-sensitive substring, so every transform whose name
			// contains "landmark", the model root included, gets its own copy of the landmark
			// prefab.
			System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex ("landmark");

			Transform[] rArTrans = obj.GetComponentsInChildren<Transform> ();
			
			foreach (Transform r_trans in rArTrans)
			{
				System.Text.RegularExpressions.Match  matche;
				
				matche = reg.Match(r_trans.gameObject.name);
				
				if(matche.Success){

					//Instance landmark	
					GameObject	obj_lm = Instantiate(Resources.Load(strLmPath, typeof(GameObject))) as GameObject;
					// Parenting puts the landmark at the marker's exact pose and scale and lets
					// Destroy remove it together with the terrain.
					obj_lm.transform.parent			= r_trans;
					obj_lm.transform.localPosition	= Vector3.zero;
					obj_lm.transform.localRotation	= Quaternion.identity;
					obj_lm.transform.localScale		= Vector3.one;
				}
			}
		}
		if (obj != null)
		{
			m_arTerrain.Add(obj);
		}
	}

	

	public void Destroy()
	{
		// Destroys each tracked object, then clears the list; Unity removes the objects at the end
		// of the frame, with their landmark children.
		for (int i = m_arTerrain.Count-1 ; 0 <= i ; --i)
		{
			GameObject.Destroy(m_arTerrain[i]);
		}
		m_arTerrain.Clear();
	}


	////////////////////////////////////////////////////////////////////////////////////
	// Static

	private static MgrGVTerrain	instance	= null; 

	////////////////////////////////////////////////////////////////////////////////////
	// Pulic

	protected void InitInternal()
	{
		m_arTerrain = new List<GameObject>();
	}
	
	protected E_TR_MODEL GetSuitModel(S_INFO_EVENT_FIELD rEvent, ref S_INFO_TR_COLLIDER rCol)
	{
		// それだけでモデルを確定できるもの
		switch (rEvent.KIND)
		{
		// Leaving and calling at port always use the port model, with no sea lookup or ray test.
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.LEAVE:
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.CALL:
			return E_TR_MODEL.PORT;
		}

		// 適した海峡と地形
		int nID_S = rEvent.LOG.SEAMAP_START_ID;
		// The player's chart entry for the starting sea selects the strait chart looked up below.
		int nID_SEA_CHART = MgrGVPlayer.CHART.SEA_MAP[Util.IDtoIDX(nID_S)];

		// 海
		S_FIX_SEA infoSea = MgrGVFix.FindDataSea(nID_S);
		// An unknown sea falls back to plain coast.
		if (infoSea == null)
		{
			return E_TR_MODEL.COAST;
		}

		// 砂漠
		if (infoSea.SKIN == 5)
		{
			// Sea skin 5 always gives the sand model, before any chart or ray check.
			return E_TR_MODEL.SAND;
		}

		// 海峡チャート
		int nID_I = MgrGVFix.GetArrayChart().FindChartIDByID(nID_S, nID_SEA_CHART);

		S_FIX_CHART info_c = MgrGVFix.FindDataChart(nID_I);
		
		if (info_c == null)
		{
			// With no chart found, INVALID is returned and the ray test is skipped.
			return E_TR_MODEL.INVALID;
		}
		
		
		// Rayであたり判定
		Vector3 vRSTART		= new Vector3(rEvent.LOG.BEGIN.x, 0f, rEvent.LOG.BEGIN.y);
		// The logbook's 2D begin and end points become a ray on the ground plane, with map y
		// placed on world z; the direction is not normalised and spans the whole leg.
		Vector3 vRCENT		= new Vector3(rEvent.LOG.END.x, 0f, rEvent.LOG.END.y);
		Vector3 vRDIRE		= vRCENT - vRSTART;
		
		E_TR_MODEL eModel = rCol.CheckCol(vRSTART, vRDIRE);

		// 陸地に当たってしまったらこっちのデータを適用する
		if (eModel == E_TR_MODEL.INVALID)
		{
			// When the ray test yields INVALID, only a FIND event still gets a coast; every other
			// kind stays INVALID.
			eModel = GetSuitModelForDiscovery(rEvent.KIND);
		}

		// 陸地で断崖もある場合は断崖適用
		if(eModel == E_TR_MODEL.COAST && infoSea.CLIFF > 0)
		{
			// Plain coast on a sea with cliffs becomes rock; other models are kept.
			eModel = E_TR_MODEL.ROCK;
		}

		return eModel;
	}


	/// <summary>
	/// 発見した時・陸が見えた時の近寄る際の適したモデルを
	/// 発見イベントから返す
	/// </summary>
	private E_TR_MODEL GetSuitModelForDiscovery(S_INFO_EVENT_FIELD.E_EVENT_KIND kind)
	{
		switch (kind)
		{
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.FIND:return E_TR_MODEL.COAST;
		default: return E_TR_MODEL.INVALID;
		}
	} 
	
	protected E_TR_TEX GetSuitTexture(E_TR_MODEL eModel, S_INFO_EVENT_FIELD rEvent)
	{
		// A sand model always gets the sand texture, whatever the sea skin.
		switch (eModel)
		{
		case E_TR_MODEL.SAND:	return E_TR_TEX.SAND;
		}

		// テクスチャ決定
		int		nID_S	= rEvent.LOG.SEAMAP_START_ID;
		S_FIX_SEA		info_S	= MgrGVFix.FindDataSea(nID_S);
		
		if (info_S == null)
		{
			return E_TR_TEX.GREAN;
		}
		
		switch (info_S.SKIN)
		{
		// Skin values map to textures; an unknown sea or an unlisted skin falls back to GREAN.
		case 1:	return E_TR_TEX.GREAN;
		case 2:	return E_TR_TEX.BLUE_GREEN;
		case 4:	return E_TR_TEX.SNOW;
		case 3:	return E_TR_TEX.SOIL;
		case 5:
			// Through AddTerrain(event) this case is reached only with a PORT model, since other
			// events on skin-5 seas already got the sand model; the error is only logged and sand
			// is returned anyway.
			if (eModel != E_TR_MODEL.PORT)
			{
				Debug.LogError("港モデル以外に砂漠は適用不可");
			}
			return E_TR_TEX.SAND;
		}

		return E_TR_TEX.GREAN;
	}
	
	
	// ランドマーク
	protected E_LM GetSuitLandMark(S_INFO_EVENT_FIELD rEvent)
	{
		// LMを使用するのは到着
		if (rEvent.LOG.TYPE != E_LOGBOOK_KIND.ARRIVAL_PORT)
		{
			// Only arrival-at-port logbook entries get a landmark; missing point or point-base
			// data also yields INVALID.
			return E_LM.INVALID;
		}
		
		int nID_P = rEvent.LOG.TARGET_ID;

		S_FIX_POINT infoP = MgrGVFix.FindDataPoint(nID_P);
		if (infoP == null)
		{
			return E_LM.INVALID;
		}

		int nID_PB = infoP.POINT_BASE_ID;
		S_FIX_POINT_BASE infoPB = MgrGVFix.FindDataPointBase(nID_PB);
		if (infoPB == null)
		{
			return E_LM.INVALID;
		}
		
		// マップから特定都市は特殊指定必要
		switch (infoP.POINT_BASE_ID)
		{
		// These five point bases always get their named landmark, skipping the level and culture
		// calculation.
		case 0x0001:	return E_LM.LISBON;
		case 0x0003:	return E_LM.TOLEDO;
		case 0x000A:	return E_LM.LONDON;
		case 0x0007:	return E_LM.PALIS;		// (Paris)
		case 0x001D:	return E_LM.AMSTERDAM;
		}
		
		
		// デフォルトパターン
		int nLv = MgrGVPlayer.POINT_BASE_LIST.GetDevLevel(nID_PB);
		int nCit = GVWndViewBase.PortCultureToStillCulture(infoPB.CULTURE);

		// Level and culture both count from 1, so subtracting 1 makes level 1 and culture 1 add
		// nothing to the base.
		int ofsLv = nLv-1;	// 0始まり
		int ofsCu = nCit-1;	// 0始まり
		
		// Base 6 is the first culture landmark. Each culture's stills start three apart (1, 4, 7,
		// ...), one per level, so adding the level offset gives each pair its own landmark. For
		// example, level 2 with culture 1 gives EUROPE2 (7), and level 1 with culture 4 N_AFRICA1 (9).
		E_LM lmCur = (E_LM)(6 + ofsLv + ofsCu);
		
		// 存在しなければ村
		if (!System.Enum.IsDefined(typeof(E_LM), lmCur))
		{
			// When the sum is not an E_LM value, the culture offset is dropped, so level 3 gives 6
			// + 2 = 8, and the error names the culture and city.
			lmCur = (E_LM)(6 + ofsLv);
			Debug.LogError("LM : Undefined. CultureType is " + infoPB.CULTURE + ", City:" + infoPB.NAME);
		}
		
		return lmCur;
	}
	
	// 位置
	protected Vector3 CalcPos(E_TR_MODEL eModel, S_INFO_EVENT_FIELD rEvent, ref S_INFO_TR_COLLIDER rCol)
	{
		// Ground models on LEAVE, CALL and FIND are placed along the event direction: LEAVE at
		// -3000 times GetDir(), CALL at +3000 times it, FIND at
		// S_INFO_TR_COLLIDER.GetDistanceToCoast() times it. With GetDir() = (0, 0, 1), CALL gives
		// (0, 0, 3000) and LEAVE (0, 0, -3000).
		switch (rEvent.KIND)
		{
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.LEAVE:
			if (IsGround(eModel))
			{
				Vector3 posMap = -rEvent.GetDir();
				return posMap * 3000;
			}
			break;
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.CALL:
			if (IsGround(eModel))
			{
				Vector3 posMap = rEvent.GetDir();
				return posMap * 3000;
			}
			break;
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.FIND:
			if (IsGround(eModel))
			{
				Vector3 posMap = rEvent.GetDir();
				return posMap * S_INFO_TR_COLLIDER.GetDistanceToCoast();
			}
			break;
		}

		// Reached for other event kinds or non-ground models: straits and islands sit at the
		// origin, ground models at the coast point from the ray test, anything else at the origin.
		switch (eModel)
		{
		case E_TR_MODEL.STRAIT:	
		case E_TR_MODEL.ISLAND:
			return Vector3.zero;

		default:
			// 陸
			if (IsGround(eModel))
			{
				return rCol.GetCoastPos();
			}
			break;
		}

		return Vector3.zero;
	}
	
	// 回転
	protected Vector3 CalcRot(E_TR_MODEL eModel, S_INFO_EVENT_FIELD rEvent, ref S_INFO_TR_COLLIDER rCol)
	{
		// Mirrors CalcPos: LEAVE looks along the event direction, CALL is turned 180 degrees about
		// y and FIND 90 degrees.
		switch (rEvent.KIND)
		{
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.LEAVE:
			if (IsGround(eModel))
			{
				Vector3 posMap = rEvent.GetDir();
				return Quaternion.LookRotation(posMap).eulerAngles;
				
			}
			break;
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.CALL:
			if (IsGround(eModel))
			{
				Vector3 posMap = rEvent.GetDir();
				Vector3 rot = Quaternion.LookRotation(posMap).eulerAngles;
				// The y angle may now exceed 360, which Quaternion.Euler in AddTerrain accepts.
				rot.y += 180f;
				return rot;
			}
			break;
		case S_INFO_EVENT_FIELD.E_EVENT_KIND.FIND:
			if (IsGround(eModel))
			{
				Vector3 posMap = rEvent.GetDir();
				Vector3 rot = Quaternion.LookRotation(posMap).eulerAngles;
				rot.y += 90f;
				return rot;
			}
			break;
		}
		
		// Outside those events, ground models take the rotation from the ray test, and straits,
		// islands and anything else get none.
		switch (eModel)
		{
		case E_TR_MODEL.STRAIT:
		case E_TR_MODEL.ISLAND:
			return Vector3.zero;

		case E_TR_MODEL.COAST:
		case E_TR_MODEL.ROCK:
		case E_TR_MODEL.PORT:
		case E_TR_MODEL.SAND:
			return rCol.GetCoastRot();
		}

		return Vector3.zero;
	}

	/// <summary>
	/// Only an INVALID landmark returns false; every model, port or not, returns true otherwise.
	/// </summary>
	protected bool IsNeedLM(E_TR_MODEL eModel, E_LM eLM)
	{
		// 必要としないやつ
		if (eLM == E_LM.INVALID)
		{
			return false;
		}

		switch (eModel)
		{
		case E_TR_MODEL.PORT:
			return true;
		}
		return true;
	}

	////////////////////////////////////////////////////////////////////////////
	// 検索

	protected string GetModelPath(E_TR_MODEL eModel)
	{
		// The model's integer value must lie within the table's seven entries; index 0 is empty,
		// so no model is loaded for it.
		return STR_TR_MODEL[(int)eModel];
	}

	protected string GetTexPath(E_TR_MODEL eModel, E_TR_TEX eTex)
	{
		// The table has seven rows and six columns; an empty cell returns empty so AddTerrain
		// keeps the model's own texture, otherwise the DataTerrain/ folder is prefixed.
		string strTx = STR_TR_TEX[(int)eModel, (int)eTex];

		if (strTx == string.Empty)
		{
			return string.Empty;
		}

		return "DataTerrain/" + STR_TR_TEX[(int)eModel, (int)eTex];
	}

	protected string GetLandmarkPath(E_LM eLm)
	{
		// Index 0 is empty; the last six entries repeat culture landmark paths 016 to 018 and 022
		// to 024 already listed earlier.
		return STR_LM_PATH[(int)eLm];
	}

	private bool IsGround(E_TR_MODEL eModel)
	{
		// The four land-placed models; CalcPos and CalcRot use this to decide whether a model
		// follows the event direction or the coast data.
		switch (eModel)
		{
		case E_TR_MODEL.COAST:
		case E_TR_MODEL.ROCK:
		case E_TR_MODEL.PORT:
		case E_TR_MODEL.SAND:
			return true;
			
		default:
			return false;
		}
	}
}
