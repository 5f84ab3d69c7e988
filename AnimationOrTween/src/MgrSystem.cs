/*
 * Maps the fixed 960x600 image onto the real screen and keeps runtime statistics. The screen
 * aspect is compared with IMAGE_RATIO: at or above it the screen is "long width", below it "long
 * height". The real area is then the largest rectangle of that ratio, centred with an offset. The
 * GetReal* methods give those sizes and offsets, and ImageToReal and the input code convert
 * between image and screen coordinates with them. Init, run once, creates two cover cameras that
 * Update resizes each frame to fill the bars. Update also samples cache use, widget count, frame
 * rate and elapsed active time.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Diagnostics;

public class MgrSystem : MonoBehaviour
{
    /// <summary>
    /// このマネージャのインスタンスを取得.
    /// <returns>The instance.</returns>
    /// </summary>
		private static MgrSystem instance = null;
		/// <summary>
		/// The instance is resolved as a scene component, then the Resources prefab, then a bare
		/// GameObject. A newly made one is kept across scenes under "Managers". InitInternal runs
		/// on every null-to-instance resolution.
		/// </summary>
		public static MgrSystem Inst {
				get {
						if (null == instance) {
								instance = FindObjectOfType (typeof(MgrSystem)) as MgrSystem;
								if (null == instance) {
										//プレハブから作る
										GameObject objTemp = (GameObject)Instantiate (Resources.Load ("MgrSys/MgrSystem"));
										if (null != objTemp) {
												instance = objTemp.GetComponent<MgrSystem> ();
										}
										if (null == instance) {
												objTemp = new GameObject ("MgrSystem");
												instance = objTemp.AddComponent<MgrSystem> ();
										}
										//シーン間で保持するようにルートにアタッチする
										GameObject objMngs = GameObject.Find ("Managers");
										if (null == objMngs) {
												objMngs = new GameObject ("Managers");
												DontDestroyOnLoad (objMngs);
										}
										instance.transform.parent = objMngs.transform;
								}
								instance.InitInternal ();
						}
						return instance;
				}
		}

		/// <summary>
		/// イメージサイズ
		/// </summary>
		public const int IMAGE_WIDTH = 960;
		public const int IMAGE_HEIGHT = 600;

		private bool m_bInitialized;
		private long m_nMaxCache;
		private long m_nUsedCache;
		private int m_nWidgetNum;
		private float m_fFrameRate;
		private Queue<float> m_qFrameSpan;
		private float m_fActiveTime;
		private GameObject m_rCoverL;
		private GameObject m_rCoverR;

		/// <summary>
		/// イメージサイズ比率のx:yで黒塗り設定
		/// </summary>
		public float IMAGE_RATIO = 1.6f;
		public Texture TEX_FILL;
		
		/// <summary>
		/// ウインドウ矩形設定
		/// </summary>
		private int m_nScreenMargin = 16;
		/// <summary>
		/// This holds 900 until Init replaces it with IMAGE_WIDTH minus both margins (960 - 32 =
		/// 928).
		/// </summary>
		private int m_nWindowWidth = 900;
		private int m_nWindowHeight = 550;
		public static int MAX_WINDOW_WIDTH		{ get { return Inst.m_nWindowWidth; } }
		public static int MAX_WINDOW_HEIGHT		{ get { return Inst.m_nWindowHeight; } }

		//前作の固定ページ幅
		private const int m_nPageWidthWeb = 891;
		private const int m_nPageWidthSp = 891;
		private const int m_nPageWidthOther = 891;
		private const int m_nPageHeight = 430;

		//可変ページ幅
		private const int m_nSmartphonePageWidth = 951;
		private const int m_nSmartphonePageHeight = 430;

		//ウェブ固定ページ幅
		public static int PAGE_WIDTH {
				// IsSP always returns true, so this always yields the fixed 891.
				get {
						//SPでそんなにWeb幅用の広さを必要としない
						return m_nPageWidthSp;
				}
		}
		public static int PAGE_HEIGHT { get { return m_nPageHeight; } }
		/// <summary>
		/// スマートフォンページサイズ：幅可変
		/// </summary>
		public static int FLEX_PAGE_WIDTH { get { return m_nSmartphonePageWidth; } }
		public static int FLEX_PAGE_HEIGHT { get { return m_nSmartphonePageHeight; } }

		/// <summary>
		/// UIレイヤー上のウインドウのYのオフセット
		/// </summary>
		public static int WINDOW_OFFSET_Y {
				// With the values shown: -(600 - 550) / 2 + 16 = -25 + 16 = -9.
				get { return -(IMAGE_HEIGHT - Inst.m_nWindowHeight) / 2 + Inst.m_nScreenMargin; }
		}

    /// <summary>
    /// フォントサイズ定義.
    /// </summary>
		public enum E_FONT_SIZE
		{
				W12,
				W14,
				W16,
				W18,
				W20,
				W22,
				W24,
				W26,
				W28,
				W30,
				W32,
		}
		/// <summary>
		/// The array is indexed by E_FONT_SIZE order, and its 11 entries match the 11 members.
		/// Leading zeros are plain decimal in C#, so FS_W12 returns 16.
		/// </summary>
		public static int[] FONT_SIZE = new int[] {
				016, 018, 020, 022, 024, 030, 032, 036, 038, 040, 042,
		};
		
		public static int FS_W12 { get { return FONT_SIZE [(int)E_FONT_SIZE.W12]; } }
		public static int FS_W14 { get { return FONT_SIZE [(int)E_FONT_SIZE.W14]; } }
		public static int FS_W16 { get { return FONT_SIZE [(int)E_FONT_SIZE.W16]; } }
		public static int FS_W18 { get { return FONT_SIZE [(int)E_FONT_SIZE.W18]; } }
		public static int FS_W20 { get { return FONT_SIZE [(int)E_FONT_SIZE.W20]; } }
		public static int FS_W22 { get { return FONT_SIZE [(int)E_FONT_SIZE.W22]; } }
		public static int FS_W24 { get { return FONT_SIZE [(int)E_FONT_SIZE.W24]; } }
		public static int FS_W26 { get { return FONT_SIZE [(int)E_FONT_SIZE.W26]; } }
		public static int FS_W28 { get { return FONT_SIZE [(int)E_FONT_SIZE.W28]; } }
		public static int FS_W30 { get { return FONT_SIZE [(int)E_FONT_SIZE.W30]; } }
		public static int FS_W32 { get { return FONT_SIZE [(int)E_FONT_SIZE.W32]; } }

		public long	USED_CACHE { get { return m_nUsedCache; } }
		public int	NUM_WIDGET { get { return m_nWidgetNum; } }
		public float FPS { get { return m_fFrameRate; } }
		
		public Vector2	IMAGE_SIZE		{ get { return new Vector2(IMAGE_WIDTH, IMAGE_HEIGHT); } }
		public Vector2	IMAGE_CENTER	{ get { return new Vector2(IMAGE_WIDTH/2, IMAGE_HEIGHT/2); } }
		public Rect		IMAGE_RECT		{ get { return new Rect(0, 0, IMAGE_WIDTH, IMAGE_HEIGHT); } }

		public float ACTIVE_TIME { get { return m_fActiveTime; } }
		
		/// <summary>
		/// 内部初期化.
		/// </summary>
		protected void InitInternal ()
		{
				/* ここから処理開始 */
				m_nMaxCache = Caching.spaceFree;
		}

		public void Start ()
		{
		}
	
		public void Update ()
		{
				/**
				 * 前後のフィルを描く
				*/
				if (IsLongWidth ()) {
						if (null != m_rCoverL) {
								Camera cam = m_rCoverL.GetComponent<Camera> ();
								if (null != cam) {
										cam.rect = new Rect (0, 0, GetRealOffsetXRatio (), 1);
								}
						}
						if (null != m_rCoverR) {
								Camera cam = m_rCoverR.GetComponent<Camera> ();
								if (null != cam) {
										cam.rect = new Rect (1.0f - GetRealOffsetXRatio (), 0, GetRealOffsetXRatio (), 1);
								}
						}
				} else if (IsLongHeight ()) {
						if (null != m_rCoverL) {
								Camera cam = m_rCoverL.GetComponent<Camera> ();
								if (null != cam) {
										// On an 1100x900 screen the real height is 687 and each
										// bar is about 0.118 of the height. This cover takes the
										// bottom bar and the other takes the top.
										cam.rect = new Rect (0, 0, 1, GetRealOffsetYRatio ());	//上下からはみ出た場合は下を描画
								}
								
						}
						if (null != m_rCoverR) {
								Camera cam = m_rCoverR.GetComponent<Camera> ();
								if (null != cam) {
										cam.rect = new Rect (0, 1.0f - GetRealOffsetYRatio (), 1, GetRealOffsetYRatio ());
								}
								
						}
				}
		
				/* ここから処理開始 */
				m_nUsedCache = m_nMaxCache - Caching.spaceFree;
				m_nWidgetNum = MgrWnd.Inst.NUM_WIDGET;
				CalcFPS ();
				m_fActiveTime += DeltaTime ();
		}

		/// <summary>
		/// ColliderよりUpdateを後にするという意味.
		/// </summary>
		public void LateUpdate ()
		{
		}
		
		public void OnGUI()
		{
		}
		
		public static bool IsWeb ()
		{
				// IsSP always returns true, so this always returns false.
				return !IsSP ();
		}
		
		public static bool IsSP ()
		{
				return true;
		}
		
		/// <summary>
		/// マウスカーソルの調整.
		/// </summary>
		/// <param name="bFalse">If set to <c>true</c> b false.</param>
		public static void ChangeCursor (bool bFalse)
		{
		}

    /// <summary>
    /// ビルド設定.
    /// </summary>
		public enum E_BUILD
		{
				DEBUG,
				RELEASE,
		}
    /// <summary>
    /// 初期化.
    /// </summary>
    /// <param name="eBuild">構成.</param>
		public void Init (E_BUILD eBuild)
		{
				if (false == m_bInitialized) {
						
						/* ウインドウ矩形 */
						m_nWindowWidth = IMAGE_WIDTH - m_nScreenMargin * 2;
						m_nWindowHeight = 550;
			
						//左だけカバーが欲しい
						m_rCoverR = new GameObject ("COVER_R");
						m_rCoverR.transform.parent = gameObject.transform;
						Camera m_camR = m_rCoverR.AddComponent<Camera> ();
						//非表示状態
						m_camR.rect = new Rect (0, 0, 0, 0);
						//背景のみ
						m_camR.clearFlags = CameraClearFlags.SolidColor;
						// Zero shifted by any amount is zero. The camera renders no layers and
						// only clears its rect to black, with BackFill drawing the texture.
						m_camR.cullingMask = (0 << LayerMask.NameToLayer ("UI"));
						m_camR.backgroundColor = Color.black;
						//UIの上に描く
						m_camR.depth = 10000;
						//背景塗り
						BackFill back = m_rCoverR.AddComponent<BackFill> ();
						back.Init (TEX_FILL, m_camR);
			
						//上も黒くしたい
						m_rCoverL = new GameObject ("COVER_L");
						m_rCoverL.transform.parent = gameObject.transform;
						Camera camc = m_rCoverL.AddComponent<Camera> ();
						//非表示状態
						camc.rect = new Rect (0, 0, 0, 0);
						//背景のみ
						camc.clearFlags = CameraClearFlags.SolidColor;
						camc.cullingMask = (0 << LayerMask.NameToLayer ("UI"));
						camc.backgroundColor = Color.black;
						//UIの上に描く
						camc.depth = 10000;
						//背景塗り
						BackFill backc = m_rCoverL.AddComponent<BackFill> ();
						backc.Init (TEX_FILL, camc);
			
						/* 描画判定計測用 */
						m_qFrameSpan = new Queue<float> ();

						switch (eBuild) {
						/* dbg */
						case E_BUILD.DEBUG:
								CreateOvserveWindow ();

								break;
						/* 本番 */
						case E_BUILD.RELEASE:
								break;
						}
						
						// The guard makes later calls no-ops, so the covers and the debug window
						// are created at most once.
						m_bInitialized = true;
				}
		}

		public static float DeltaTime ()
		{
				return Time.deltaTime;
		}
	
		/// <summary>
		/// 使用キャッシュの取得.
		/// </summary>
		public string GetUsedCache ()
		{
				return GetSizeString (m_nUsedCache);
		}

		/// <summary>
		/// 現在のフレームレートを取得.
		/// </summary>
		public string GetFrameRate ()
		{
				int x = (int)m_fFrameRate;
				float fx = m_fFrameRate - x;		//小数点以下
				int y = (int)(fx * 100);			//0-99になるはず
				// The fraction is truncated, not rounded: 59.876 gives x = 59, y = 87 and "59.87".
				return string.Format ("{0:D2}.{1:D2}", x, y);
		}

		/// <summary>
		/// 時速アルファ値を設定（β）.
		/// </summary>
		/// <returns>The hour alpha.</returns>
		/// <param name="_ratio">Ratio.</param>
		/// <param name="_offset">Offset.</param>
		public float GetTimeAlpha (float _ratio, float _offset)
		{
				// Pulses _ratio times per second of active time. With _offset 0.5 the result
				// sweeps 0 to 1. With _offset 0 the negative half of the sine clamps to 0.
				float fSin = Mathf.Sin (2 * Mathf.PI * m_fActiveTime * _ratio);
				return Mathf.Clamp01 (_offset + (fSin * (1.0f - _offset)));
		}
		
		/// <summary>
		/// ウインドウ中心座標.
		/// </summary>
		public Vector2 GetCenter ()
		{
				return new Vector2 (IMAGE_CENTER.x, IMAGE_CENTER.y);
		}

		/// <summary>
		/// 実画面横幅取得
		/// </summary>
		/// <returns>The real width.</returns>
		public static int GetRealWidth ()
		{
				if (IsLongWidth ()) {
						// The real area is height-bound. At 1920x1080 this gives (int)(1080 * 1.6)
						// = 1728.
						return (int)(Screen.height * Inst.IMAGE_RATIO);
				} else if (IsLongHeight ()) {
						return Screen.width;
				}
				return Screen.width;
		}

		/// <summary>
		/// 実画面縦幅取得
		/// </summary>
		/// <returns>The real width.</returns>
		public static int GetRealHeight ()
		{
				if (IsLongWidth ()) {
						return Screen.height;
				} else if (IsLongHeight ()) {
						// The real area is width-bound. At 1100x900 this gives 687 after
						// truncation.
						return (int)(Screen.width / Inst.IMAGE_RATIO);
				}
				return Screen.height;
		}
		
		/// <summary>
		/// 実画面先頭位置のx座標オフセット比率取得
		/// </summary>
		/// <returns>The real offset x ratio.</returns>
		public static float GetRealOffsetXRatio ()
		{
				if (IsLongWidth ()) {
						float fw = GetRealWidth ();
						//λ=(全体サイズ - 余り ) / 余り≒四分割
						float fWindowWidth = (float)Screen.width;
						// At 1920x1080: (1920 - 1728) / 2 / 1920 = 0.05, the width fraction of one
						// side bar.
						return (fWindowWidth - fw) / 2 / fWindowWidth;
				}
				return 0;
		}
		
		/// <summary>
		/// 実画面先頭位置のx座標オフセット位置取得
		/// </summary>
		/// <returns>The real offset x.</returns>
		public static int GetRealOffsetX ()
		{
				if (IsLongWidth ()) {
						// At 1920x1080: (1920 - 1728) / 2 = 96 pixels.
						return (Screen.width - GetRealWidth ()) / 2;
				}
				return 0;
		}
		
		/// <summary>
		/// 実画面先頭位置のy座標オフセット比率取得
		/// </summary>
		/// <returns>The real offset al ratio.</returns>
		public static float GetRealOffsetYRatio ()
		{
				if (IsLongHeight ()) {
						float fh = GetRealHeight ();
						//λ=(全体サイズ - 余り ) / 余り≒四分割
						float fWindowHeight = (float)Screen.height;
						float fs = (fWindowHeight - fh) / 2;
						// This equals the height fraction of one bar. At 1100x900: 1 - 106.5/900 -
						// 687/900 ≈ 0.118.
						return 1.0f - fs / fWindowHeight - fh / fWindowHeight;
				}
				return 0;
		}
		
		/// <summary>
		/// 実画面先頭位置のy座標オフセット位置取得
		/// </summary>
		/// <returns>The real offset al ratio.</returns>
		public static int GetRealOffsetY ()
		{
				if (IsLongHeight ()) {
						return (Screen.height - GetRealHeight ()) / 2;
				}
				return 0;
		}
		
		/// <summary>
		/// 横長か判定.
		/// </summary>
		/// <returns><c>true</c> if this instance is long width; otherwise, <c>false</c>.</returns>
		public static bool IsLongWidth ()
		{
				float fRatioWH = (float)Screen.width / (float)Screen.height;
				// A ratio exactly equal to IMAGE_RATIO counts as long width, so exactly one of
				// IsLongWidth and IsLongHeight is true.
				if (fRatioWH >= Inst.IMAGE_RATIO) {
						return true;
				}
				return false;
		}
		
		/// <summary>
		/// 縦長か判定.
		/// </summary>
		/// <returns><c>true</c> if this instance is long height; otherwise, <c>false</c>.</returns>
		public static bool IsLongHeight ()
		{
				float fRatioWH = (float)Screen.width / (float)Screen.height;
				if (fRatioWH < Inst.IMAGE_RATIO) {
						return true;
				}
				return false;
		}
		
		/// <summary>
		/// 実横幅と表示領域の比率を取得.
		/// </summary>
		/// <returns>The real ratio w.</returns>
		public static float GetRealRatioW ()
		{
				return (float)GetRealWidth () / (float)Screen.width;
		}
		
		/// <summary>
		/// 実.
		/// </summary>
		/// <returns>The real ratio h.</returns>
		public static float GetRealRatioH ()
		{
				return (float)GetRealHeight () / (float)Screen.height;
		}

		/// <summary>
		/// イメージサイズから実サイズまで変換する.
		/// </summary>
		/// <returns>The to real.</returns>
		/// <param name="_rc">Rc.</param>
		public Rect ImageToReal (Rect _rc)
		{
				Rect rcOut = new Rect ();
				// At 1920x1080 both ratios are 1.8. A rect (100,50,200,100) becomes
				// (276,90,360,180), with x shifted by the 96-pixel bar.
				rcOut.x = _rc.x * ImageToRealRatioW () + GetRealOffsetX ();				//縮小した後にオフセット
				rcOut.y = _rc.y * ImageToRealRatioH () + GetRealOffsetY ();				//縮小した後にオフセット
				rcOut.width = _rc.width * ImageToRealRatioW ();							//縮小サイズ
				rcOut.height = _rc.height * ImageToRealRatioH ();						//縮小サイズ
				return rcOut;
		}
		
		/// <summary>
		/// イメージサイズから実サイズまで変換する際の比率横幅.
		/// ※拡張時の画像荒れ防止のため、拡大してから割る.
		/// </summary>
		/// <returns>The to real ratio w.</returns>
		public float ImageToRealRatioW ()
		{
				return GetRealWidth () / (float)IMAGE_WIDTH;
		}
		
		/// <summary>
		/// イメージサイズから実サイズまで変換する際の比率高さ.
		/// </summary>
		/// <returns>The to real ratio h.</returns>
		public float ImageToRealRatioH ()
		{
				return GetRealHeight () / (float)IMAGE_HEIGHT;
		}

		/// <summary>
		/// 1.10以降置き換えメソッド
		/// </summary>
		protected void CalcFPS ()
		{
				if (null == m_qFrameSpan) {	//！なので一旦ばっくれる
						return;
				}
				
				m_qFrameSpan.Enqueue (DeltaTime ());
				// Keeps only the last 10 frame times, so FPS is a moving average. At a steady 0.02
				// s per frame it reads 50.
				while (m_qFrameSpan.Count > 10) {
						m_qFrameSpan.Dequeue ();
				}
				
				float fAvrFrame = 1.0f;
				if (m_qFrameSpan.Count > 0) {
						fAvrFrame = 0;
						foreach (float t in m_qFrameSpan) {
								fAvrFrame += t;
						}
						fAvrFrame /= m_qFrameSpan.Count;
				}
				m_fFrameRate = 1.0f / fAvrFrame;
		}
	
		/// <summary>
		/// オブザーブ用ウインドウ生成.
		/// ※最後に表示しておきたいため一番最後に生成
		/// </summary>
		protected void CreateOvserveWindow ()
		{
				// Created only for DEBUG builds. isKEEP_BETWEEN_SCENE keeps it across scene loads.
				WndSysObserve wndObs = MgrWnd.CreateWindow<WndSysObserve> (new InfoWndRB ((int)E_CTRL.SYS_OBSERVE, 0, 0, 500, 50, null) {
						isKEEP_BETWEEN_SCENE = true
				});
		}
		/// <summary>
		/// Size(long)から表記用のサイズ文字列にする.
		/// </summary>
		/// <returns>The size string.</returns>
		/// <param name="size">Size.</param>
		public string GetSizeString (long size)
		{
				string[] strUnit = { "[B]", "[KB]", "[MB]", "[GB]" };	//日本語入力設定する場合。項目前後に半角空白
				long sz = size;
				int nUnitNum = 0;
				// Integer division with a strict comparison. 1024 stays "1024 [B]", 1536 becomes
				// "1 [KB]", and anything past GB stays in GB.
				while (sz > 1024 && nUnitNum < strUnit.Length - 1) {
						sz /= 1024;
						nUnitNum++;
				}
				string str = sz.ToString ();
				str += " " + strUnit [nUnitNum];
				return str;
		}
	
		/// <summary>
		/// 背景データの生成.
		/// </summary>
		[Conditional("DEBUG_CAMERA_SEA")]	//デバッグシンボルがあるか
		private void DebugCreateOvserveWindow()
		{
		}
}//MgrSystem
