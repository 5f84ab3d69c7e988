using UnityEngine;

/// <summary>
/// 入力管理.
/// マウスの瞬間位置、ドラッグ、選択管理を行う。.
/// </summary>
public class MgrInput : MonoBehaviour
{
    /// <summary>
    /// このマネージャのインスタンスを取得.
    /// <returns>The instance.</returns>
    /// </summary>
		private static MgrInput instance = null;
		/// <summary>
		/// Lazily resolves the singleton: an existing component first, then the prefab, then a bare
		/// component. InitInternal runs only on that first lookup.
		/// </summary>
		public static MgrInput Inst {
				get {
						if (null == instance) {
								instance = FindObjectOfType (typeof(MgrInput)) as MgrInput;
								if (null == instance) {
										//プレハブから作る
										GameObject objTemp = (GameObject)Instantiate (Resources.Load ("MgrSys/MgrInput"));
										if (null != objTemp) {
												instance = objTemp.GetComponent<MgrInput> ();
										}
										if (null == instance) {
												objTemp = new GameObject ("MgrInput");
												instance = objTemp.AddComponent<MgrInput> ();
										}
										//シーン間で保持するようにルートにアタッチする
										GameObject objMngs = GameObject.Find ("Managers");
										if (null == objMngs) {
												objMngs = new GameObject ("Managers");
												DontDestroyOnLoad (objMngs);
										}
										// Parenting under the "Managers" root keeps the manager
										// alive across scene loads. A pre-existing "Managers"
										// object is used as found, without calling
										// DontDestroyOnLoad on it.
										instance.transform.parent = objMngs.transform;
								}
								instance.InitInternal ();
						}
						return instance;
				}
		}

		/// <summary>
		/// Flick and long press are tested in opposite ways against these two limits. A short, fast
		/// move (distance at most 20, time under 0.3) is neither. A long, slow move (distance over
		/// 20, time 0.3 or more) is also neither.
		/// </summary>
		private const float FLICK_MIN_DIST = 20;	//フリック時の最小移動点
		private const float FLICK_MAX_TIME = 0.3f;	//フリック時の開放時間値
		private Vector3 m_vImageMousePos = Vector3.zero;
		public GameObject RAYCAST_PLANE;	//マウス座標を計らせる平面

		public void Start ()
		{
		}
	
		public void Update ()
		{
				// The image coordinates must be refreshed before the modal check and the hit tests
				// below, so they use this frame's pointer.
				SetImageMousePos ();
				if (Input.GetMouseButtonDown (0)) {
						CloseIfOutOfModal ();
				}
				// The release is routed only while a window holds the capture. A release with no
				// capture is ignored here.
				if (MgrWnd.CAPTURE_ID != 0 && Input.GetMouseButtonUp (0)) {
						WndBase wndRecv = MgrWnd.FindAttr (GetMousePos (), 16);
						ReleaseMouseButton (wndRecv);
				}
				//ホイールスクロールは、一律にここで。
				float fScroll = Input.GetAxis ("Mouse ScrollWheel");
				if (fScroll != 0) {
						WndBase scrWnd = MgrWnd.FindAttr (GetMousePos (), 32);
						if (null != scrWnd) {
								scrWnd.OnWheelScroll (fScroll);
						}
				}
		}
		
		public void Init ()
		{
		}

		/// <summary>
		/// Triggers the left.
		/// </summary>
		/// <returns><c>true</c>, if left was triggered, <c>false</c> otherwise.</returns>
		public bool IsTrigLeft ()
		{
				if (Input.GetMouseButtonDown (0)) {
						return true;
				}
				return false;
		}
		
		/// <summary>
		/// フリックかどうか判定.
		/// </summary>
		/// <returns><c>true</c>, if flick was ised, <c>false</c> otherwise.</returns>
		/// <param name="_wnd">対象.</param>
		public bool IsFlick (WndBase _wnd)
		{
				float	fDistBE = Vector2.Distance (_wnd.CAPTURE_BEGIN, _wnd.CAPTURE_END);
				float	fSpanTime = _wnd.CAPTURE_TIME;
				if (fDistBE > FLICK_MIN_DIST && fSpanTime < FLICK_MAX_TIME) {
						return true;
				}
				return false;
		}
		
		/// <summary>
		/// 長押しかどうか判定.
		/// </summary>
		/// <returns><c>true</c>, if flick was ised, <c>false</c> otherwise.</returns>
		/// <param name="_wnd">Window.</param>
		public bool IsLongPress (WndBase _wnd)
		{
				float	fDistBE = Vector2.Distance (_wnd.CAPTURE_BEGIN, _wnd.CAPTURE_END);
				float	fSpanTime = _wnd.CAPTURE_TIME;
				if (fDistBE <= FLICK_MIN_DIST && fSpanTime >= FLICK_MAX_TIME) {
						return true;
				}
				return false;
		}
		
		/// <summary>
		/// フリックの情報を取得.
		/// </summary>
		/// <returns>The flick info.</returns>
		/// <param name="_wnd">Window.</param>
		public S_INFO_FLICK GetFlickInfo (WndBase _wnd)
		{
				Vector2 vecout = _wnd.CAPTURE_END - _wnd.CAPTURE_BEGIN;
				// The cast truncates toward zero, so 20.7 becomes 20 and -3.9 becomes -3.
				int ofsx = (int)vecout.x;	//ドラッグ移動量x
				int ofsy = (int)vecout.y;	//ドラッグ移動量y
				S_INFO_FLICK	stInfo = new S_INFO_FLICK (ofsx, ofsy);
				return stInfo;
		}
		
		/// <summary>
		/// マウスの補正後のイメージ座標を取得.
		/// </summary>
		/// <returns>The mouse position.</returns>
		public Vector3 GetMousePos ()
		{
				return m_vImageMousePos;
		}
		
		/// <summary>
		/// 現在のマウス座標のレイを飛ばす.
		/// </summary>
		/// <returns>The mouse ray.</returns>
		public Ray GetMouseRay ()
		{
				return Camera.current.ScreenPointToRay (Input.mousePosition);
		}
		
		/// <summary>
		/// Ys the get mouse pos plane.
		/// </summary>
		/// <returns>The get mouse position plane y.</returns>
		/// <param name="_y">m Height.</param>
		public Vector3 GetMousePosPlaneY (float _y)
		{
				// Moves the raycast plane to height _y, so the ray hits at that height. Only the
				// "Input" layer is hit, up to a distance of 5000.
				RAYCAST_PLANE.transform.position = new Vector3 (0.0f, _y, 0.0f);
				Ray ray = GetMouseRay ();
				RaycastHit	rHit;
				int uiLayer = LayerMask.NameToLayer ("Input");
				if (Physics.Raycast (ray, out rHit, 5000, 1 << uiLayer)) {
						return rHit.point;
				}
				// A miss returns zero, which is the same value as a hit at the origin.
				return Vector3.zero;
		}
		
		/// <summary>
		/// Releases the button.
		/// </summary>
		/// <param name="wndRecv">Window.</param>
		public void ReleaseMouseButton (WndBase wndRecv)
		{
				//受け取ったWindowにレシーブを送る
				if (null != wndRecv) {
						// The receiving window is notified before the captured window gets its
						// drag release. The capture is cleared last, so that MgrWnd.CAPTURE_ID is
						// still valid for the Find call above.
						wndRecv.OnReceive ();
				}
				WndBase wndCapt = MgrWnd.Find (MgrWnd.CAPTURE_ID);
				if (null != wndCapt) {
						wndCapt.OnDragRelease ();
				}
				MgrWnd.Inst.CaptureEnd ();
		}
		
		/// <summary>
		/// モーダルの外にいたら閉じる処理.
		/// </summary>
		public bool CloseIfOutOfModal ()
		{
				// Only a modal whose top TRUE_MODAL flag is false can be closed by clicking
				// outside it. Nothing happens while commands are disabled or the modal stack is
				// empty.
				if (MgrWnd.IsEnableCommand () && MgrWnd.MODAL_STACK.Count > 0 && !MgrWnd.TRUE_MODAL.Peek ()) {
						//TRUE_MODALでない
						WndBase modalWnd = MgrWnd.FindModal (GetMousePos ());
						if (null == modalWnd) {
								//下地に当たっていない。モーダルを閉じてreturn
								MgrGVSE.OnCancel ();
								MgrWnd.CloseModal (true);
								// After a modal is closed this way, further commands are blocked
								// for 0.5 through MgrWnd.
								MgrWnd.LockCommand (0.5f);	//コマンドロックを行う：直接作用
								return true;
						}
				}
				return false;
		}

		/// <summary>
		/// ホイールスクロール.
		/// 移動したらtrue.
		/// </summary>
		public bool WheelScroll (WndBase wndScr, float fScroll)
		{
				if (fScroll != 0) {
						//スクロールを受ける
						wndScr.OnWheelScroll (fScroll);
						return true;
				}
				return false;
		}

		/// <summary>
		/// 内部初期化.
		/// </summary>
		protected void InitInternal ()
		{
				if (null == RAYCAST_PLANE) {
						Debug.LogError ("RAYCAST_PLANE is undefined.");
				}
		}
		
		/// <summary>
		/// 毎フレーム、マウスのイメージ座標更新.
		/// </summary>
		protected void SetImageMousePos ()
		{
				Vector3 mousePos = Input.mousePosition;
				//画面の始点を左上スタートに切り替え
				mousePos.y = Screen.height - mousePos.y;
				
				int nx = (int)mousePos.x - MgrSystem.GetRealOffsetX ();
				int ny = (int)mousePos.y - MgrSystem.GetRealOffsetY ();
				
				//先に倍率を掛けて大きくし、割って小さくしないとほつれが出る
				m_vImageMousePos.x = nx * MgrSystem.IMAGE_WIDTH / MgrSystem.GetRealWidth ();
				m_vImageMousePos.y = ny * MgrSystem.IMAGE_HEIGHT / MgrSystem.GetRealHeight ();
				m_vImageMousePos.z = 0.0f;
		}
}
