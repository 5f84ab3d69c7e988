/*
 * Tracks scene ids and runs each scene change as a timed sequence. Callers only reserve a target
 * through the static SetNext, SetNextReload or CallNext. Update passes a reservation to
 * SetNextInternal once no fade is running, which checks the id, notifies MgrWnd and starts a
 * fade-out. A later frame calls ChangeScene once IsNeedChange passes. It shifts prev/now/next,
 * notifies the windows, clears the atlases and loads the scene by name. FinishBuild then ends the
 * change with a fade-in.
 */
using UnityEngine;

public class MgrScene : MonoBehaviour
{
    /// <summary>
    /// このマネージャのインスタンスを取得.
    /// <returns>The instance.</returns>
    /// </summary>
		private static MgrScene instance = null;
		/// <summary>
		/// The instance is resolved in this order: an existing component in the scene, then the
		/// Resources prefab, then a bare GameObject. Only a newly made instance is parented under
		/// the DontDestroyOnLoad "Managers" object. InitInternal runs whenever this resolves a null
		/// instance, including for a found one.
		/// </summary>
		public static MgrScene Inst {
				get {
						if (null == instance) {
								instance = FindObjectOfType (typeof(MgrScene)) as MgrScene;
								if (null == instance) {
										//プレハブから作る
										GameObject objTemp = (GameObject)Instantiate (Resources.Load ("MgrSys/MgrScene"));
										if (null != objTemp) {
												instance = objTemp.GetComponent<MgrScene> ();
										}
										if (null == instance) {
												objTemp = new GameObject ("MgrScene");
												instance = objTemp.AddComponent<MgrScene> ();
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
		/// True from the moment a change is accepted into m_nNext until ChangeScene resets m_nNext
		/// to INVALID.
		/// </summary>
		public static bool IsCHANGE {
				get { return (Inst.m_nNext != (int)E_SYS_SCENE.INVALID) ? true : false; }
		}
		
		public int		NEXT	{ get { return m_nNext; } }
		public int		NOW		{ get { return m_nNow; } }
		public int		PREV	{ get { return m_nPrev; } }
		public int		RESERVE	{ get { return m_nReserveNext; } }
		public bool		isBUILD	{ get { return m_bBuild; } }

		public InterfaceFade				FADE		{ get { return m_InterfaceFade; } }
		public InterfaceFadeColor			FADE_COLOR 	{ get { return m_InterfaceFadeColor; } }

		private bool 						m_bInitialized = false;	//シーン間で保持するべき時に初めだけ初期化するため
		private int							m_nPrev = 0;			//前のシーン
		private int							m_nNow = 0;				//現在のシーン
		private int 						m_nNext = 0;			//すぐに変わる次のシーン
		private int 						m_nReturn = 0;			//戻り先のシーン
		/// <summary>
		/// Zero means nothing is reserved. Update consumes and clears it.
		/// </summary>
		private int 						m_nReserveNext = 0;		//次の次のシーン
		/// <summary>
		/// Passed along with m_nReserveNext and becomes m_nReturn only if that change is accepted.
		/// </summary>
		private int 						m_nReserveReturn = 0;	//終了した時に戻るシーン
		private bool 						m_bReload = false;		//まったく同じシーンでも切り替える
		protected bool						m_bBuild = false;		//ビルド終了コール
		private InterfaceFade  				m_InterfaceFade;		//フェードインタフェース
		private InterfaceFadeColor  		m_InterfaceFadeColor;	//ステータス用フェードインタフェース
	
		public void Start ()
		{
		}
	
		/// <summary>
		/// Runs in two stages, so a scene is loaded at least one frame after its fade-out starts.
		/// </summary>
		public void Update ()
		{
				///終わり次第次のシーンに移る
				if (m_nReserveNext != 0 && false == m_InterfaceFade.IsDuring ()) {
						// The reservation is cleared even when SetNextInternal rejects it (unknown
						// id, or the current scene without reload), so a rejected request is
						// dropped rather than retried.
						if (m_nReserveReturn != 0) {		//戻り先があれば設定
								SetNextInternal (m_nReserveNext, m_nReserveReturn);
								m_nReserveNext = 0;	
								m_nReserveReturn = 0;
						} else {							//戻り先が無い
								SetNextInternal (m_nReserveNext);
								m_nReserveNext = 0;
						}
				}
				// Checked every frame, so the load waits until the fade-out started by
				// SetNextInternal or CallNextInternal has finished.
				if (IsNeedChange ()) {
						ChangeScene ();
				}
		}
		
		/// <summary>
		/// The first call sets now and next to the same scene, so IsNeedChange returns false and no
		/// load is triggered. Each call clears m_bBuild until FinishBuild runs.
		/// </summary>
		public void OnChangeScene (int nScene)
		{
				//初めての初期化
				if (false == m_bInitialized) {
						m_nPrev = (int)E_SYS_SCENE.INVALID;
						m_nNow = nScene;
						m_nNext = nScene;
						m_bInitialized = true;
				}

				//毎回Build
				m_bBuild = false;
		}

		/// <summary>
		/// 次のシーンにセット.
		/// </summary>
		public static bool SetNext (int nScene)
		{
				// Only records the target and always returns true. It is validated later in
				// Update, and if this is called more than once before that frame, the last call
				// wins.
				Inst.m_nReserveNext = nScene;
				return true;
		}
		
		/// <summary>
		/// 同じシーンでも再読み込み.
		/// </summary>
		/// <returns><c>true</c>, if next reload was set, <c>false</c> otherwise.</returns>
		/// <param name="nScene">N scene.</param>
		public static bool SetNextReload (int nScene)
		{
				// The reload flag stays set until FinishBuild, so it also lets IsNeedChange accept
				// a target equal to the current scene.
				Inst.m_nReserveNext = nScene;
				Inst.m_bReload = true;
				return true;
		}
		
		/// <summary>
		/// 次のシーンをコール予約.
		/// ※戻り先が無い場合はfalseを返す.
		/// </summary>
		public static bool CallNext ()
		{
				// Unlike SetNext this takes effect immediately rather than through the
				// reservation, and it fails while a fade is running.
				return Inst.CallNextInternal ();
		}
		
		/// <summary>
		/// 履歴付きで次のシーンにジャンプ.
		/// </summary>
		public static bool SetNext (int nScene, int nRet)
		{
				Inst.m_nReserveNext = nScene;
				Inst.m_nReserveReturn = nRet;
				return true;
		}

		/// <summary>
		/// ビルド終了処理.
		/// </summary>
		public static void FinishBuild ()
		{
				// Marks the end of a change: reload is cleared, the build flag is raised and the
				// fade-in starts.
				Debug.Log ("Finish Scene Build : " + Inst.m_nNow + " (" + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + ")");
				Inst.m_bReload = false;
				Inst.m_bBuild = true;
				Inst.m_InterfaceFade.In ();
		}

		/// <summary>
		/// 内部初期化.
		/// </summary>
		protected void InitInternal ()
		{
				// Each fade component is added per InitInternal run.
				m_InterfaceFade = gameObject.AddComponent<InterfaceFade> ();
				m_InterfaceFadeColor = gameObject.AddComponent<InterfaceFadeColor> ();

				string NowSceneName = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
				// A linear scan matching the active scene's name. If several entries match the
				// last key wins, and if none match m_nNow keeps its previous value.
				foreach (var item in SceneRsc.SCENE_TABLE) {
						if (item.Value.Equals (NowSceneName)) {
								m_nNow = item.Key;
						}
				}
				Debug.Log ("Initialized Scene id => " + m_nNow);
				m_InterfaceFade.InitOut ();	//シーン開始時はフェードアウト済みから始める
				m_InterfaceFadeColor.Init ();
		}

		/// <summary>
		/// 次のシーンにセット.
		/// </summary>
		protected bool SetNextInternal (int nScene)
		{
				if (false == SceneRsc.SCENE_TABLE.ContainsKey (nScene)) {
						Debug.LogError ("No Exist Scene [" + nScene + "]");
						return false;
				}
				//他のシーンかリロードするなら
				if (!m_bReload && m_nNow == nScene) {
						return false;
				}
				m_nNext = nScene;
				// The windows are notified before the fade-out. IsNeedChange then holds the load
				// until the fade ends.
				MgrWnd.Inst.OnPreChangeScene ();
				m_InterfaceFade.Out (null);
				Debug.Log ("Reserve Scene:" + (E_SYS_SCENE)m_nNext);
				return true;
		}
		
		/// <summary>
		/// 次のシーンをコール(いわばpop)予約.
		/// ※戻り先が無い場合はfalseを返す.
		/// </summary>
		protected bool CallNextInternal ()
		{
				//シーン切り替え中
				if (m_InterfaceFade.IsDuring ()) {
						return false;
				}
				// The return target is used once and then cleared.
				if (m_nReturn != (int)E_SYS_SCENE.INVALID) {
						m_nNext = m_nReturn;
						m_nReturn = 0;
				} else {
						return false;
				}
				MgrWnd.Inst.OnPreChangeScene ();
				m_InterfaceFade.Out (null);
				Debug.Log ("Reserve Scene:" + m_nNext);
				return true;
		}

		/// <summary>
		/// 次のシーンにセット.
		/// </summary>
		
		public bool SetNextInternal (int nScene, int nRet)
		{
				// The return scene is recorded only if the change itself was accepted.
				if (SetNextInternal (nScene)) {
						m_nReturn = nRet;
						Debug.Log ("Scene reserved : " + m_nReturn);
						return true;
				}
				return false;
		}
	
		/// <summary>
		/// Scene変更処理.
		/// </summary>
		protected void ChangeScene ()
		{
				//シーンIDを更新
				m_nPrev = m_nNow;
				m_nNow = m_nNext;
				// Resetting next makes IsNeedChange false again, so the load below happens once.
				m_nNext = (int)E_SYS_SCENE.INVALID;
				//対象シーン開始の通知を全てのウインドウに届かせる
				MgrWnd.Inst.OnChangeScene ();
				//利用アトラス削除
				MgrGVAtlas.ClearAtlas ();
				//シーンロード
				UnityEngine.SceneManagement.SceneManager.LoadScene (SceneRsc.GetName (m_nNow));
		}

		/// <summary>
		/// Determines whether this instance is need change.
		/// </summary>
		/// <returns><c>true</c> if this instance is need change; otherwise, <c>false</c>.</returns>
		protected bool IsNeedChange ()
		{
				// The checks run in order: no target, same scene without reload, fade running,
				// one-shot sound effect playing. Any of them postpones the change to a later
				// frame.
				if (m_nNext == (int)E_SYS_SCENE.INVALID) {
						return false;
				}
				if (!m_bReload && m_nNow == m_nNext) {
						return false;
				}
				/* フェード中は移動しない */
				if (m_InterfaceFade.IsDuring ()) {
						return false;
				}
				/* SEが流れているなら移動しない */
				if (MgrGVSE.IsPlayShot ()) {
						return false;
				}
				return true;	//遷移
		}
}
