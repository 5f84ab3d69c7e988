/*
 * Runs a sailing minigame in which thrust builds each frame from how squarely the wind meets the
 * sail; each time thrust fills to MAX_THURST, a present is earned. Init checks the tutorial gate,
 * picks a random wind and creates the wind window. GameStart and GameStop then show or hide that
 * window and resume or pause accumulation, and GameEnd clears the progress. SetRotate turns the
 * sail, and CalcWindRatio turns the wind and sail directions into the 0 to 1 factor that drives
 * Update.
 */
using UnityEngine;

public class MgrGVSailing : MonoBehaviour 
{
	private static MgrGVSailing instance;

	protected int m_nThrust;
	protected float m_fRot;
	protected int m_nPower;
	protected Vector3 m_vWindDir = new Vector3( 1.0f, 0.0f, 0.0f);
	protected Vector3 m_vSailDir = new Vector3( 0.0f, 0.0f, 1.0f);
	protected bool m_bInit;
	protected bool m_isGameRunning;
	protected float m_fOffsetAngle;
	/// <summary>
	/// Each instance takes its own window ID when constructed; Init, GameStart and GameStop use it
	/// to find the wind window.
	/// </summary>
	private int ID_WND_WIND =  MgrWnd.GetNewWindowID();
	public static int MAX_THURST = 10000;
	
	protected DynamicVariable m_nPresent = new DynamicVariable();			//プレゼントの格納場所
	protected DynamicVariable m_nTreasureBoxDefaultNum= new DynamicVariable();			//宝箱の格納場所
	//インスタンスの作成
	public static MgrGVSailing Inst
	{
		// Same lazy lookup as the other managers: a scene object, then the MgrApp/MgrGVSailing
		// prefab, then a bare GameObject under Managers.
		get
		{
			if( null == instance)
			{
				instance = (MgrGVSailing)FindObjectOfType( typeof( MgrGVSailing));
				if ( null == instance)
				{
					// 新規作成
					GameObject go = (GameObject)Instantiate( Resources.Load( "MgrApp/MgrGVSailing"));
					if( null != go)
					{
						instance = go.GetComponent<MgrGVSailing>();
					}
					if ( null == instance)
					{
						go = new GameObject( "MgrGVSailing");
						instance = go.AddComponent<MgrGVSailing>();
					}

					GameObject goMGR = GameObject.Find( "Managers");
					if(goMGR == null)
					{
						goMGR = new GameObject("Managers");
						DontDestroyOnLoad(goMGR);
					}
										
					instance.transform.parent = goMGR.transform;
				}
				instance.InitInternal();
			}

			return instance;
		}
	}
	public Vector3 WIND_DIR
	{
		get
		{
			return Inst.m_vWindDir;
		}
	}
	public static int THURST
	{
		get
		{
			return Inst.m_nThrust;
		}
	}
	public static float ROT
	{
		get
		{
			return Inst.m_fRot;
		}
	}
	public static int POWER
	{
		get
		{
			return Inst.m_nPower;
		}
	}

	// プレゼントの値の受け渡し
	public static int PRESENT
	{
		get
		{
			return Inst.m_nPresent.INT;
		}

		set
		{
			Inst.m_nPresent.INT = value;
		}
	}

	public static int TREASURE_BOX_DEFAULT_NUM
	{
		get
		{
			return Inst.m_nTreasureBoxDefaultNum.INT;
		}
		
		set
		{
			Inst.m_nTreasureBoxDefaultNum.INT = value;
		}
	}
	public static float OFFSET_ANGLE
	{
		get
		{
			return Inst.m_fOffsetAngle;
		}
		set
		{
			Inst.m_fOffsetAngle = value;
		}
	}
	
	/// <summary>
	/// Start
	/// </summary>
	public void Start()
	{
	}

	/// <summary>
	/// Update
	/// </summary>
	public void Update()
	{
		if( m_isGameRunning && m_bInit)
		{
			float fWindRatio = CalcWindRatio();
			float fAdd = 2000.0f; 
			// Thrust grows by 2000 per second times the ratio, plus bonuses: an extra 1.5 times
			// above 0.7 and a further 2 times above 0.95. At ratio 1 that totals 9000 per second,
			// so an empty bar fills in about 1.1 seconds; casting each frame's gain to int drops
			// fractions.
			m_nThrust += (int)( fAdd * fWindRatio * MgrSystem.DeltaTime() );
			if( 0.95f < fWindRatio)
			{

				m_nThrust += (int)( fAdd * 2.0f * fWindRatio * MgrSystem.DeltaTime() );
			}
			if( 0.7f < fWindRatio)
			{
				m_nThrust += (int)( fAdd * 1.5f * fWindRatio * MgrSystem.DeltaTime() );
			}
			// POWER is the ratio in steps of 0.18, capped at 5: ratio 0.5 gives 2, and ratio 1
			// gives 5.
			m_nPower = Mathf.Clamp( (int)(fWindRatio / 0.18f), 0, 5);
			m_nThrust = Mathf.Clamp( m_nThrust, 0, MAX_THURST);
			if( m_nThrust == MAX_THURST)
			{
				// A full bar earns one present, up to 10, and thrust restarts from zero.
				m_nPresent.INT = Mathf.Clamp(m_nPresent.INT +1, 0, 10);
				
				int bk_nPresent = m_nPresent.INT;
				m_nPresent = new DynamicVariable(bk_nPresent);
	
				m_nThrust = 0;
			}
				
		}
	}

	public void Init()
	{
		// Without the sailing tutorial unlocked, nothing is set up and m_bInit is not set here.
		if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.SAILING_GAME) == false)
		{
			Debug.LogError( "No Ready Sailing");
			return;
		}

		m_isGameRunning = true;
		// The random wind may point up or down; ChangeWind flattens it when GameStart runs.
		m_vWindDir = Random.onUnitSphere;
		m_vSailDir = new Vector3( 0.0f, 0.0f, 1.0f);

		m_fOffsetAngle = 0.0f;

		// Any earlier wind window is destroyed, so repeated Init calls leave only one.
		MgrWnd.FindDestroy( ID_WND_WIND);

		int nWidth = GVWndSailWind.CalcWidth();
		int nHeight = GVWndSailWind.CalcHeight();
		MgrWnd.CreateSubUI< GVWndSailWind>( new InfoWnd( ID_WND_WIND, 0, 0, nWidth, nHeight, null)
		{PARAM_SUBUI = new WndParamSubUI(752, 361, nWidth, nHeight, null, false)},2);
		
		m_bInit = true;
	}

	public static float CalcWindRatio()
	{
		float VWDot = Vector3.Dot( Inst.m_vWindDir, Inst.m_vSailDir);
		// The ratio is the negated dot product clamped to 0..1. Wind exactly opposite the sail
		// direction gives 1, and perpendicular or same-direction wind gives 0.
		float fRatio = VWDot / -1.0f;
		fRatio = Mathf.Clamp( fRatio, 0.0f, 1.0f);

		return fRatio;
	}

	public static void SetRotate( float fRot)
	{
		Inst.m_fRot = fRot;
		// The sail direction is the forward axis (0,0,1) turned about Y by fRot.
		Inst.m_vSailDir = MathVector.RotY(new Vector3( 0.0f, 0.0f, 1.0f), fRot);
	}

	/// <summary>
	/// 風を変えるとき処理
	/// </summary>
	public void ChangeWind()
	{
		m_vWindDir.y = 0.0f;
		m_vWindDir.Normalize();
	}

	/// <summary>
	/// ゲーム停止
	/// </summary>
	public static void GameStop()
	{
		if( !Inst.m_bInit)
		{
			return;
		}

		GVWndSailWind wnd = MgrWnd.Find( Inst.ID_WND_WIND) as GVWndSailWind;

		if ( wnd != null)
		{
			wnd.EndSailCapture();
			wnd.Hide();
		}

		// Accumulation pauses, but thrust and presents are kept; GameEnd clears them.
		Inst.m_isGameRunning = false;
	}

	/// <summary>
	/// ゲームスタート
	/// </summary>
	public static void GameStart()
	{
		if( !Inst.m_bInit)
		{
			return;
		}

		GVWndSailWind wnd = MgrWnd.Find( Inst.ID_WND_WIND) as GVWndSailWind;
	
		if ( wnd != null)
		{
			wnd.Show();
			wnd.SetRotYard();
		}
		
		Inst.ChangeWind();
		Inst.m_isGameRunning = true;
		// Each start adds the treasure-box default count to the presents.
		Inst.m_nPresent.INT += Inst.m_nTreasureBoxDefaultNum.INT;				//プレゼントのメモリを加算
	}
	
	/// <summary>
	/// ゲーム終了
	/// </summary>
	public static void GameEnd()
	{
		Inst.m_isGameRunning = false;
		// The present store is recreated empty and thrust is reset; the window and m_bInit are
		// left untouched.
		Inst.m_nPresent = new DynamicVariable();
		Inst.m_nThrust = 0;
	}
	
	
	protected void InitInternal()
	{
	}
}
