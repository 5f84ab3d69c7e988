/*
 * Lets a tester tune, for each ship model, the camera offset, rotation, scale and light rotation,
 * and export all of them as text. OnCreate creates one S_DEUBG_SHIP_CAMERA for each model ID from
 * 1 to the model count, seeded from the fixed camera location data. It then builds the background,
 * an info window and the ship model window. OnGUI draws sliders that write straight into the entry
 * for the current model ID. Update pushes that same entry to the ship window every frame, so edits
 * show at once. Export prints every entry into a scrollable text field.
 */
using UnityEngine;
using System.Collections.Generic;

// ========================================
//! @brief	船のカメラパラメータ調整ウィンドウ
// ========================================
public class GVWndTesterShipCamera : GVWndViewBase
{
	// カメラパラメータ範囲定義
	public const float POS_RANGE = 1.0f;			// カメラオフセット範囲
	/// <summary>
	/// Position and rotation sliders run from minus to plus their range (-1 to 1 for POS_RANGE, -90
	/// to 90 for ROT_RANGE), while scale runs only between these two bounds.
	/// </summary>
	public const float SCALE_MIN = 0.2f;			// スケール最小値
	public const float SCALE_MAX = 1.5f;			// スケール最大値
	public const float ROT_RANGE = 90.0f;			// 回転値範囲
	
	private GUIStyle m_rStyle;						//!< GUIスタイル
	
	/// <summary>
	/// Both IDs are taken from the window manager when the instance is constructed. ID_WND_BASE
	/// names the info window that MakeShip uses as the ship's parent. ID_WND_SHIP names the ship
	/// model window that Update looks up.
	/// </summary>
	private int ID_WND_BASE = MgrWnd.GetNewWindowID();
	private int ID_WND_SHIP = MgrWnd.GetNewWindowID();
	
	protected Vector2 m_vScroll = Vector2.zero;		//!< スクロール
	
	/// <summary>
	/// Current model ID, 1-based; while at least one setting exists, IncShipID, DecShipID and
	/// SetShipID wrap it to stay between 1 and the number of settings.
	/// </summary>
	private int m_nModelID = 1;						//!< モデルＩＤ
	/// <summary>
	/// Keyed by the 1-based model ID, which matches each entry's ID field. Entries are class
	/// instances, so an entry fetched from here and edited changes the stored setting directly.
	/// </summary>
	private Dictionary<int, S_DEUBG_SHIP_CAMERA> m_htSetting = new Dictionary<int, S_DEUBG_SHIP_CAMERA>();
	private string m_strExport = string.Empty;		//!< エクスポートデータ文字列
	
		
	// ----------------------------------------
	//! @brief	コンストラクタ
	// ----------------------------------------
	public GVWndTesterShipCamera()
	{
	}

	
	private void Start()
	{
		base.Start();
	}
	
	//! 更新（仮想関数）
	private void Update()
	{
		base.Update();
		
		// Skip the frame when no ship window is found under ID_WND_SHIP.
		GVWndShipModel rWndShip = MgrWnd.Find(ID_WND_SHIP) as GVWndShipModel;
		if( rWndShip == null ) {
			return;
		}
		
		// The indexer throws KeyNotFoundException if m_nModelID has no entry, as when the model
		// count was zero.
		S_DEUBG_SHIP_CAMERA rData = m_htSetting[m_nModelID];
		
		rWndShip.SetShipPos( rData.POS );
		rWndShip.SetShipRot( rData.ROT );
		rWndShip.SetShipScale( rData.SCALE );
		rWndShip.SetLitRot( rData.LIT_ROT );
	}
	
	//! 作成時のコールバック
	public override void OnCreate()
	{
		// One entry per model with keys 1..nMods; with 3 models the keys are 1, 2 and 3.
		int nMods = MgrGVFix.GetArrayShipBase().GetModelNum();
		for( int ii = 0; ii < nMods; ii++ ) {
			S_DEUBG_SHIP_CAMERA rData = new S_DEUBG_SHIP_CAMERA();
			rData.ID = ii + 1;
			
			S_FIX_CAMERA_LOCATION rFix = MgrGVFix.FindDataCameraLocation( rData.ID );
			// Models without camera location data still get an entry with the defaults: zero
			// offset, rotation and light rotation, and scale 1. This keeps every ID from 1 to
			// nMods present for the lookups in Update and OnGUI and for ID wrapping.
			if( rFix == null ) {
				Debug.LogError( "no data:" + rData.ID );
				m_htSetting.Add( rData.ID, rData );
				continue;
			}
			
			rData.POS = rFix.GetPos();
			rData.ROT = rFix.GetRot();
			rData.SCALE = rFix.SCALE;
			rData.LIT_ROT = rFix.GetLitRot();
			
			m_htSetting.Add( rData.ID, rData );
		}
		
		// スタイルの生成
		m_rStyle = new GUIStyle();
		m_rStyle.normal.textColor = Color.black;
		m_rStyle.fontSize = 16;
		
		// 背景
		MgrWnd.CreateSpr( new IWViewFacilitySpr( 22, 1, 0, 0, GVWndTesterShipCamera.CalcWidth(), GVWndTesterShipCamera.CalcHeight(), this ) {
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.BACK,
		});
		
		// データ参照ウィンドウ
		MgrWnd.CreateWindow<WndBase>( new InfoWnd( ID_WND_BASE, 500, 100, 400, 400, this ) {
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
		});
		
		// Must come after the info window above is created, since MakeShip looks that window up by
		// ID_WND_BASE to parent the ship's sub-UI.
		MakeShip();
		
		base.OnCreate();	
	}
	
	/*
		@brief コンテンツ再構築
	*/
	public override void Rebuild()
	{
		// Recreates the ship window for the current m_nModelID.
		MakeShip();
		
		base.Rebuild();
	}
	
	private void OnGUI()
	{
		// This is the object held in m_htSetting, so the sliders below assign into the stored
		// setting. Only x and y of POS are editable; POS z is never changed here.
		S_DEUBG_SHIP_CAMERA rData = m_htSetting[m_nModelID];
		
		GUILayout.BeginArea( new Rect( 20,20,400,500), m_rStyle );
		
		GUILayout.BeginVertical();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Label( m_nModelID.ToString() );
		// The plus and minus buttons cycle through model IDs; the label to their left shows the
		// current one.
		if( GUILayout.Button( "＋", GUILayout.MinHeight( 60.0f ) ) ) {
			IncShipID();
		}

		if( GUILayout.Button( "－", GUILayout.MinHeight( 60.0f ) ) ) {
			DecShipID();
		}
		
		GUILayout.EndHorizontal();
		
		// オフセット
		GUILayout.BeginHorizontal();
		GUILayout.Label( "POS:X " + rData.POS.x.ToString("F2") );
		rData.POS.x = GUILayout.HorizontalSlider( rData.POS.x, -POS_RANGE, POS_RANGE );
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label( "POS:Y " + rData.POS.y.ToString("F2") );
		rData.POS.y = GUILayout.HorizontalSlider( rData.POS.y, -POS_RANGE, POS_RANGE );
		GUILayout.EndHorizontal();
		
		// スケール
		GUILayout.BeginHorizontal();
		GUILayout.Label( "SCALE:" + rData.SCALE.ToString("F2") );
		rData.SCALE = GUILayout.HorizontalSlider( rData.SCALE, SCALE_MIN, SCALE_MAX );
		GUILayout.EndHorizontal();
		
		// 回転
		GUILayout.BeginHorizontal();
		GUILayout.Label( "ROT:X " + rData.ROT.x.ToString("F2") );
		rData.ROT.x = GUILayout.HorizontalSlider( rData.ROT.x, -ROT_RANGE, +ROT_RANGE );
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label( "ROT:Y " + rData.ROT.y.ToString("F2") );
		rData.ROT.y = GUILayout.HorizontalSlider( rData.ROT.y, -ROT_RANGE, +ROT_RANGE );
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label( "ROT:Z " + rData.ROT.z.ToString("F2") );
		rData.ROT.z = GUILayout.HorizontalSlider( rData.ROT.z, -ROT_RANGE, +ROT_RANGE );
		GUILayout.EndHorizontal();
		
		// ライト
		GUILayout.BeginHorizontal();
		GUILayout.Label( "LITROT:X " + rData.LIT_ROT.x.ToString("F2") );
		rData.LIT_ROT.x = GUILayout.HorizontalSlider( rData.LIT_ROT.x, -ROT_RANGE, +ROT_RANGE );
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label( "LITROT:Y " + rData.LIT_ROT.y.ToString("F2") );
		rData.LIT_ROT.y = GUILayout.HorizontalSlider( rData.LIT_ROT.y, -ROT_RANGE, +ROT_RANGE );
		GUILayout.EndHorizontal();
		
		// エクスポートボタン
		if( GUILayout.Button( "エクスポート" ) ) {
			Export();
		}
		
		// エクスポートエリア
		GUILayoutOption[] rGLO2 = {
			GUILayout.ExpandHeight( true ),
			GUILayout.ExpandHeight( false ),
		};
		
		// m_vScroll keeps the scroll position between frames, so the export text stays where the
		// user scrolled it.
		m_vScroll = GUILayout.BeginScrollView( m_vScroll, rGLO2 );
		GUILayoutOption[] rGLO = {
			GUILayout.Width( Screen.width ),
			GUILayout.ExpandWidth( false ),
		};
		
		// The return value of TextField is discarded, so typing is not kept and m_strExport
		// changes only through Export.
		GUILayout.TextField( m_strExport, m_rStyle, rGLO );
		
		GUILayout.EndScrollView();

		GUILayout.EndVertical();
		
		GUILayout.EndArea();
		
		
		// A separate area 100 pixels above the bottom of the screen holds the return button.
		GUILayout.BeginArea( new Rect( 20,Screen.height - 100,400,100), m_rStyle );
		
		if( GUILayout.Button( "ゲームに戻る" ) ) {
			Exit();
		}
		GUILayout.EndArea();
		
		
		GUILayout.BeginArea( new Rect( 420,20,400,100), m_rStyle );
		
		GUILayout.BeginHorizontal();
		if( GUILayout.Button( "次へコピー" ) ) {
			// Copies onto the next ID. On the last model, ID + 1 has no entry, so Copy returns
			// without changing anything.
			Copy( m_nModelID, m_nModelID + 1 );
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndArea();
		
	}
	
	// ----------------------------------------
	//! @brief	横幅計算
	// ----------------------------------------
	public static new int CalcWidth()
	{
		// new hides the base class static; OnCreate sizes the background sprite with this 960 by
		// 600.
		return 960;
	}

	
	// ----------------------------------------
	//! @brief	縦幅計算
	// ----------------------------------------
	public static new int CalcHeight()
	{
		return 600;
	}

	
	// ----------------------------------------
	//! @brief	船
	// ----------------------------------------
	protected void MakeShip()
	{
		// Any existing ship window is destroyed first, so the ship window is replaced rather than
		// duplicated.
		MgrWnd.FindDestroy( ID_WND_SHIP );
		
		WndBase rWndBase = MgrWnd.Find( ID_WND_BASE );
		
		int nTranslucentMargin = 40;
		
		int nWidth = GVWndShipModel.CalcWidth();
		int nHeight = GVWndShipModel.CalcHeight();
		
		InfoWnd rShip = new InfoWnd( ID_WND_SHIP, 0, 0, nWidth, nHeight, this );
		rShip.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		
		GVCPShipInfo rParam = new GVCPShipInfo();
		rParam.MODEL_ID = m_nModelID;
		
		rShip.PARAM = rParam;
		// The sub-UI sits 40 pixels in on both axes inside the info window found above, at the
		// ship window's own size.
		rShip.PARAM_SUBUI = new WndParamSubUI( nTranslucentMargin,nTranslucentMargin,nWidth,nHeight, rWndBase ,false);
		
		MgrWnd.CreateSubUI<GVWndShipModel>( rShip, 2 );
	}

	
	
	// ----------------------------------------
	//! @brief	船ID増加
	// ----------------------------------------
	protected void IncShipID()
	{
		int nMax = m_htSetting.Count;
		
		// Wraps past the end: with 5 models, 5 becomes 6, which exceeds 5, so the ID returns to 1.
		m_nModelID++;
		if( m_nModelID > nMax ) {
			m_nModelID = 1;
		}
		
		m_bInvalidate = true;
	}
	// ----------------------------------------
	//! @brief	船ID減少
	// ----------------------------------------
	protected void DecShipID()
	{
		int nMax = m_htSetting.Count;
		
		m_nModelID--;
		// Wraps below the start: 1 becomes 0, which is replaced by the model count.
		if( m_nModelID == 0 ) {
			m_nModelID = nMax;
		}
		
		m_bInvalidate = true;
	}
	
	// ----------------------------------------
	//! @brief	船ID設定
	// ----------------------------------------
	protected void SetShipID( int id )
	{
		int nMax = m_htSetting.Count;
		
		m_nModelID = id;
		// Out-of-range IDs wrap to the opposite end: with 5 models, 0 or -3 becomes 5 and 9
		// becomes 1.
		if( m_nModelID <= 0 ) {
			m_nModelID = nMax;
		}
		else if( m_nModelID > nMax ) {
			m_nModelID = 1;
		}
		
		m_bInvalidate = true;
	}
	
	// ----------------------------------------
	//! @brief	エクスポート
	// ----------------------------------------
	protected void Export()
	{
		// Cleared first so a second press rebuilds the text instead of appending to it. Entries
		// follow the dictionary's enumeration order.
		m_strExport = string.Empty;
		
		foreach( KeyValuePair<int, S_DEUBG_SHIP_CAMERA> pair in m_htSetting ) {
			
			S_DEUBG_SHIP_CAMERA rData = pair.Value;
			m_strExport += rData.Print();
		}
	}
	
	// ----------------------------------------
	//! @brief	終了
	// ----------------------------------------
	protected void Exit()
	{
		MgrScene.SetNext( (int)E_SYS_SCENE.MD_EDIT );
	}
	
	// ----------------------------------------
	//! @brief	コピー
	// ----------------------------------------
	protected void Copy( int nFrom, int nTo )
	{
		// Both IDs must have entries; otherwise nothing is copied.
		if( m_htSetting.ContainsKey( nFrom ) == false ){
			return;
		}
		
		if( m_htSetting.ContainsKey( nTo ) == false ) {
			return;
		}
		
		S_DEUBG_SHIP_CAMERA rFrom = m_htSetting[nFrom];
		S_DEUBG_SHIP_CAMERA rTo = m_htSetting[nTo];
		
		// Position, rotation and scale are copied, and the target's LIT_ROT keeps its own value.
		// Vector3 is a struct, so the target gets its own copy and later edits to one model leave
		// the other alone.
		rTo.POS = rFrom.POS;
		rTo.ROT = rFrom.ROT;
		
		rTo.SCALE = rFrom.SCALE;
		
	}
}

// ========================================
//! @brief	船カメラデバッグデータ
// ========================================
public class S_DEUBG_SHIP_CAMERA
{
	public int ID;											//!< ID

	public Vector3 POS = Vector3.zero;						//!< 位置
	public Vector3 ROT = Vector3.zero;						//!< 回転
	public float SCALE = 1.0f;								//!< スケール

	public Vector3 LIT_ROT = Vector3.zero;					//!< ライト回転
	
	/// <summary>
	/// Formats one block with three decimals in the current culture. POS and LIT_ROT print only x
	/// and y, the axes the sliders edit. For example, ID 2 with POS (0.1, -0.25, 0) yields a line
	/// starting "ID: 2" and then "POS:0.100,-0.250".
	/// </summary>
	public string Print()
	{	
		string strResult =string.Empty;
		
		strResult += "ID: " + ID + " ========================\n";
		
		strResult += "POS:" + POS.x.ToString("F3") + "," + POS.y.ToString("F3") + "\n";
		
		strResult += "ROT:" + ROT.x.ToString("F3") + "," + ROT.y.ToString("F3") + "," + ROT.z.ToString("F3") + "\n";
		strResult += "SCL:" + SCALE.ToString("F3") + "\n";
		
		strResult += "LIT:" + LIT_ROT.x.ToString("F3") + "," + LIT_ROT.y.ToString("F3") + "\n";

		
		return strResult;
	}
}
