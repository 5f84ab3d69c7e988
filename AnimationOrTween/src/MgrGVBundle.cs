/*
 * Downloads patch asset bundles in a fixed order of stages, then serves assets from those local
 * files, falling back to Resources. InitBundle builds four download lists by comparing the version
 * table in MgrGVPlayer.SYSTEM with the versions recorded in PlayerPrefs and the files on disk.
 * BeginDownload sets the first stage, and Update starts the coroutine named for the current stage.
 * Each stage downloads, inflates and saves its files, records their versions, then calls CallNext.
 * CallNext picks the next stage or, on error, shows a dialog that sends the game back to the
 * title.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Runtime.InteropServices;
using UnityEngine;
using Ionic.Zlib;

/// <summary>
/// A component rather than a plain class, so that Update can drive the stages each frame and the
/// stage work can run as coroutines started by name.
/// </summary>
public class MgrGVBundle : MonoBehaviour
{
	//// アセットバンドル読み込み処理内で、ユーザーの選択を待っているか
	private bool IsWaitUserChoide = false;

	public GUIStyle STYLE;

	///**
	/// * ユーザーの選択肢Wndを生成する.
	private void OpenUserChoiceWnd()
	{
		// すでに選択肢Wndが出ていたらを表示する必要なし.
		if (IsWaitUserChoide) 
		{
			// Only one window is opened: every stalled coroutine waits on the same flag, so one
			// answer releases them all.
			return;
		}

		Debug.Log("Time out and OpenUserChoiceWnd");

		// Set before the window opens; download coroutines spin on this flag and stop their timers
		// until UserChoiceRetry clears it.
		IsWaitUserChoide = true;

		string message = "無法連接伺服器，請檢查網路連接並重試";
		string retry_button_text = "重試";
		string quit_button_text = "退出";

		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, message, retry_button_text, quit_button_text, DefsCol.UI);

		// The first callback answers the retry button and the second answers the quit button.
		GVWndYesNo.Create(param, UserChoiceRetry, UserChoiceQuit, true, true);
	}

	///**
	///* ユーザーの選択肢Wndで再ダウンロードを選んだときのコールバック.
	protected void UserChoiceRetry(object _param)
	{
		// ダウンロード継続のため、ユーザーの選択を待たない状態にしてからreturn.
		IsWaitUserChoide = false;
	}
	///**
	///* ユーザーの選択肢Wndでアプリ終了を選んだときのコールバック.
	protected void UserChoiceQuit(object _param)
	{
		Application.Quit();
	}

	/**
	 * Bundler実体へのアクセス
	 */
	private static MgrGVBundle instance = null;
	public static MgrGVBundle Inst
	{
		get
		{
			if (instance == null)
			{
				// Reuses a manager already in the scene before creating a new one.
				instance = FindObjectOfType(typeof(MgrGVBundle)) as MgrGVBundle;
				if (instance == null)
				{
					// Next tries the prefab at the Resources path MgrApp/MgrGVBundle, so values
					// set on the prefab apply.
					GameObject rPrefab = (GameObject)Instantiate(Resources.Load("MgrApp/MgrGVBundle"));
					if (rPrefab != null)
					{
						instance = rPrefab.GetComponent<MgrGVBundle>();
					}

					if (instance == null)
					{
						// Last resort: a bare object with a default component.
						GameObject rObj = new GameObject("MgrGVBundle");
						instance = rObj.AddComponent<MgrGVBundle>();
					}

					// New managers go under one shared Managers root. When the root is created
					// here it is marked DontDestroyOnLoad, which also carries its children across
					// scene loads.
					GameObject rRoot = GameObject.Find("Managers");
					if (rRoot == null)
					{
						rRoot = new GameObject("Managers");
						DontDestroyOnLoad(rRoot);
					}
					instance.transform.parent = rRoot.transform;
				}

				// Runs whenever the cached instance is first resolved, whether found or created,
				// and gives it an empty static resource table and an empty patch name list.
				instance.InitInternal();
			}
			return instance;
		}
	}

	/** 初期化を通過しているか */
	public static bool IsINIT { get { return Inst.m_bInitialized; } }

	/// <summary>
	/// Set only when CallNext reaches NONE; ResetInit and the delete methods clear it so a later
	/// BeginDownload runs the stages again.
	/// </summary>
	private bool m_bInitialized = false;


	/**
	 * インターフェース
	 */
	 /** 初期化コールバック */
	public delegate void CB_INIT();
	/** 今のステップ */
	public static int STEP_NOW { get { return Inst.m_nNowStep; } }
	/** 全体のステップ */
	public static int STEP_MAX { get { return Inst.m_nMaxStep; } }
	/** 現在の進捗状況 */
	public static int CURRENT_PROG { get { return Inst.m_nCurrentProg; } }

	/**
	 * Unity関数
	 */
	public void Start()
	{

	}

	/// <summary>
	/// Current stage. Update maps it to a coroutine name through STR_COROUTINE by its integer
	/// value, so the enum order and the array order must match.
	/// </summary>
	E_STATE m_eState;
	/// <summary>
	/// Name of the coroutine Update last started; ChangeState empties it so the next Update starts
	/// the new stage.
	/// </summary>
	string m_strCoroutine;
	/// <summary>
	/// Number of files to download across all four lists, recomputed at the start of each list
	/// stage.
	/// </summary>
	int m_nMaxStep;
	/// <summary>
	/// Files saved so far. Only PrepareDLList resets it, so it keeps counting across stages and
	/// STEP_NOW of STEP_MAX shows overall progress.
	/// </summary>
	int m_nNowStep;
	int m_nCurrentProg;

	/**
	 * ダウンロード（のコルーチン）の更新.
	 */
	public void Update()
	{
		// コルーチンは処理以下の管理が出来ないので
		// ここで管理してあげる
		string strCoroutine = STR_COROUTINE[(int)m_eState];
		// Starts a stage coroutine once per stage change. NONE maps to the empty name and starts
		// nothing. A name equal to the running one is left alone, including after a stage has
		// failed and ended itself.
		if (strCoroutine != string.Empty && strCoroutine != m_strCoroutine)
		{
			StopCoroutine(m_strCoroutine);
			StartCoroutine(strCoroutine);

			m_strCoroutine = strCoroutine;
		}
	}

	/**
	 * 初期化
	 * @param	rCBInit	初期化後のコールバック
	 * @retval bool	開始したか
	 */
	 CB_INIT m_rCallBack;
	/// <summary>
	/// Prepares the lists and stores the callback but starts no download; BeginDownload does that.
	/// The screen is kept awake until CallNext reaches NONE.
	/// </summary>
	public static bool InitBundle(CB_INIT rCallBack)
	{
		Inst.PrepareDLList();

		// サーバーから指定情報(アセットバンドル,Unity3D等)をダウンロード.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		Inst.m_rCallBack = rCallBack;

		// Already done: m_eState is NONE, so CallNext matches no case and goes straight to
		// invoking the callback, and the caller is still notified.
		if (Inst.m_bInitialized)
		{
			// 完了していたらスルー
			Inst.CallNext();
			return true;
		}

		// Returns true whether or not anything was done.
		return true; // ios対応により一旦の実装停止のため戻り値はtrue固定.
	}

	/**
	 * コールバック設定のみリセット.
	 */
	public static void ResetInit()
	{
		// Only the callback and the done flag are cleared; the stage, the lists and the loaded
		// resources stay.
		Inst.m_rCallBack = null;
		Inst.m_bInitialized = false;
	}

	/**
	 * 初期化
	 * @param	rCBInit	初期化後のコールバック
	 * @retval bool	開始したか
	 */
	public static bool BeginDownload()
	{

		// 完了中の場合呼び出しを行う
		if (Inst.m_bInitialized)
		{
			Inst.CallNext();
			return true;
		}


		// Starts the chain at INIT_DATA; its coroutine begins on the next Update. CallNext then
		// walks through data, sound, common images, localized images, then NONE.
		Inst.ChangeState(E_STATE.INIT_DATA);

		return true;
	}

	/**
	 * ビルド中か
	 */
	public static bool IsBuilding()
	{
		// Reports false unconditionally.
		return false;
	}

	/**
	 * 内部初期化
	 */
	protected void InitInternal()
	{
		// Static resource table, filled by CoInitStatic and read by GetRsc.
		m_htStaticRsc = new Dictionary<E_STATIC_LIST, UnityEngine.Object>();
		// Patch names that GetData and GetSound look up as local bundle files.
		m_arPatchIdentify = new List<string>();
	}

	/**
	 * ステートの変更
	 */
	protected void ChangeState(E_STATE _state)
	{
		m_eState = _state;
		// Stops the previous stage's coroutine by name. When CallNext runs inside that coroutine,
		// this stops the caller itself.
		if (m_strCoroutine != string.Empty)
		{
			StopCoroutine(m_strCoroutine);
		}
		// Emptying the name makes Update see a difference and start the coroutine for the new
		// stage, even one with the same name.
		m_strCoroutine = string.Empty;
	}

	/**
	 * 次の処理へ行く
	 */
	protected void CallNext(string error = null)
	{
		// On error the stage is left as it is and nothing advances; recovery goes through the
		// dialog, which restarts the asset check.
		if (error != null)
		{
			//全滅でもアセットバンドル読み込み.
			error = ErrorHandle.ConvertConnectError(error);

			DispAssetErrorDialog(error);
			return;
		}

		switch (m_eState)
		{
            // From INIT_STATIC the chain goes to the sound stage, skipping data.
            case E_STATE.INIT_STATIC:
				ChangeState(E_STATE.INIT_SOUND);
			break;
			case E_STATE.INIT_DATA:
				ChangeState(E_STATE.INIT_SOUND);
			break;
			case E_STATE.INIT_SOUND:
				ChangeState(E_STATE.INIT_IMAGEC);
			break;
			case E_STATE.INIT_IMAGEC:
				ChangeState(E_STATE.INIT_IMAGEL);
			break;
			case E_STATE.INIT_IMAGEL:
				ChangeState(E_STATE.NONE);
			break;
		}

		// Reached after the last stage. The callback runs once and is then cleared, so a later
		// CallNext at NONE finds nothing to call.
		if (m_eState == E_STATE.NONE)
		{
			m_bInitialized = true;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			if (m_rCallBack != null)
			{
				m_rCallBack();
			}

			m_rCallBack = null;
		}
	}

	void DispAssetErrorDialog(string error)
	{
		// Brings the screen back if a fade is active before the dialog opens.
		if (MgrScene.Inst.FADE.IsFade())
		{
			MgrScene.Inst.FADE.In();
		}

		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, error, DefsCol.UI);
		GVWndYesNo.Create(param, CB_FORCE_CHECK_ASSET, null, true, true);
		// Queues the title scene as the next scene while the dialog is up.
		MgrScene.SetNext((int)E_SYS_SCENE.TITLE);
	}

	protected void CB_FORCE_CHECK_ASSET(object rParam)
	{
		// The dialog's button hands control to ErrorHandle to restart the asset check.
		ErrorHandle.RestartCheckAsset();
	}

	private static void DebugLog(string message)
	{
        Debug.Log(message);
	}

	/// <summary>
	/// Static resources keyed by E_STATIC_LIST.
	/// </summary>
	private Dictionary<E_STATIC_LIST, UnityEngine.Object> m_htStaticRsc;
	// ビルドで上げてるディレクトリ
	private string m_strPlatform = "ANDROID";

	/*
	 * ダウンロードリスト取り出し.
	 */
	protected void PrepareDLList()
	{
		Debug.Log("PrepareDLList start");
		// ダウンロードリスト初期化
		m_htImageCList = new Dictionary<string, int>();
		m_htImageLList = new Dictionary<string, int>();
		m_htDataList = new Dictionary<string, int>();
		m_htSoundList = new Dictionary<string, int>();

		// The saved-file counter restarts along with the lists.
		m_nNowStep = 0;

		foreach (var rPair in MgrGVPlayer.SYSTEM.IMAGE_COMMON_LIST)
		{
			// URL取得
			string strURL = GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_IMAGEC);
			// Only the file name is used here. GetPatchURL puts the version in the folder, so key
			// "a" at version 7 in the data stage gives DATA0007/a.unity3d and the local file
			// a.unity3d for every version. The installed version is tracked only in PlayerPrefs.
			string strFileName = System.IO.Path.GetFileName(strURL);

			// キーが存在しないか
			if (!PlayerPrefs.HasKey(rPair.Key) && !m_htImageCList.ContainsKey(rPair.Key))
			{
				// Never installed: there is no PlayerPrefs entry for this name.
				m_htImageCList.Add(rPair.Key, rPair.Value);
				Debug.Log("■■cパッチ対象" + strFileName);

			}
			else
			{
				// 存在しているが、実際にファイルが無い.
				string loadpath = GetLocalLoadPath(strFileName);
				// A version is recorded, but the file is gone from the patch folder.
				if (!File.Exists(loadpath) && !m_htImageCList.ContainsKey(rPair.Key))
				{
					m_htImageCList.Add(rPair.Key, rPair.Value);
					Debug.Log("■■Cパッチ対象" + strFileName);
				}
				// バージョンが違うので追加する
				else if (PlayerPrefs.GetInt(rPair.Key, 0) != rPair.Value && !m_htImageCList.ContainsKey(rPair.Key))
				{
					// The recorded version differs from the table, e.g. stored 3 against table 4;
					// a higher or a lower table value both trigger a download.
					m_htImageCList.Add(rPair.Key, rPair.Value);
					Debug.Log("■□Cパッチ対象" + strFileName);
				}
				else
				{
					// Up to date, so nothing is queued.
					DebugLog("ローカルロード：" + loadpath);
				}
			}
		}

		// Same three checks for localized images.
		foreach (var rPair in MgrGVPlayer.SYSTEM.IMAGE_LOCALIZE_LIST)
		{
			// URL取得
			string strURL = GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_IMAGEL);
			string strFileName = System.IO.Path.GetFileName(strURL);

			// キーが存在しないか
			if (!PlayerPrefs.HasKey(rPair.Key) && !m_htImageLList.ContainsKey(rPair.Key))
			{
				m_htImageLList.Add(rPair.Key, rPair.Value);
				Debug.Log("■■lパッチ対象" + strFileName);

			}
			else
			{
				// 存在しているが、実際にファイルが無い.
				string loadpath = GetLocalLoadPath(strFileName);
				if (!File.Exists(loadpath) && !m_htImageLList.ContainsKey(rPair.Key))
				{
					m_htImageLList.Add(rPair.Key, rPair.Value);
					Debug.Log("■■Lパッチ対象" + strFileName);
				}
				// バージョンが違うので追加する
				else if (PlayerPrefs.GetInt(rPair.Key, 0) != rPair.Value && !m_htImageLList.ContainsKey(rPair.Key))
				{
					m_htImageLList.Add(rPair.Key, rPair.Value);
					Debug.Log("■□Lパッチ対象" + strFileName);
				}
				else
				{
					DebugLog("ローカルロードL：" + loadpath);
				}
			}
		}

		// Same three checks for data.
		foreach (var rPair in MgrGVPlayer.SYSTEM.DATA_LIST)
		{
			// URL取得
			string strURL = GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_DATA);
			string strFileName = System.IO.Path.GetFileName(strURL);

			// キーが存在しないか
			if (!PlayerPrefs.HasKey(rPair.Key) && !m_htDataList.ContainsKey(rPair.Key))
			{
				m_htDataList.Add(rPair.Key, rPair.Value);
				Debug.Log("■■dパッチ対象" + strFileName);

			}
			else
			{
				// 存在しているが、実際にファイルが無い.
				string loadpath = GetLocalLoadPath(strFileName);
				if (!File.Exists(loadpath) && !m_htDataList.ContainsKey(rPair.Key))
				{
					m_htDataList.Add(rPair.Key, rPair.Value);
					Debug.Log("■■Dパッチ対象" + strFileName);
				}
				// バージョンが違うので追加する
				else if (PlayerPrefs.GetInt(rPair.Key, 0) != rPair.Value && !m_htDataList.ContainsKey(rPair.Key))
				{
					m_htDataList.Add(rPair.Key, rPair.Value);
					Debug.Log("■□Dパッチ対象" + strFileName);
				}
				else
				{
					DebugLog("ローカルロードD：" + loadpath);
				}
			}
		}

		// Sound checks the version before the file, which selects the same entries: a patch is
		// fetched if its key is missing, its version differs, or its file is missing.
		foreach (var rPair in MgrGVPlayer.SYSTEM.SOUND_LIST)
		{
			// URL取得
			string strURL = GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_SOUND);
			string strFileName = System.IO.Path.GetFileName(strURL);

			// キーが存在しないか
			if (!PlayerPrefs.HasKey(rPair.Key) && !m_htSoundList.ContainsKey(rPair.Key))
			{
				m_htSoundList.Add(rPair.Key, rPair.Value);
				Debug.Log("■■sパッチ対象" + strFileName);
			}
			// バージョンが違うので追加する
			else if (PlayerPrefs.GetInt(rPair.Key, 0) != rPair.Value && !m_htSoundList.ContainsKey(rPair.Key))
			{
				m_htSoundList.Add(rPair.Key, rPair.Value);
				Debug.Log("■■Sパッチ対象" + strFileName);
			}
			else
			{
				// 存在しているが、実際にファイルが無い.
				string loadpath = GetLocalLoadPath(strFileName);
				if (!File.Exists(loadpath) && !m_htSoundList.ContainsKey(rPair.Key))
				{
					m_htSoundList.Add(rPair.Key, rPair.Value);
					Debug.Log("■□Sパッチ対象" + strFileName);
				}
				else
				{
					DebugLog("ローカルロードS：" + loadpath);
				}
			}
		}
	}

	/**
	 * アセットバンドルのURLを取得する.
	 */
	protected string GetStaticBundleURL(int nVersion)
	{
		string strCDNURL = string.Empty;

		//サーバーのURL取得
		strCDNURL += MgrGVNet.BUNDLE_URL + m_strPlatform + "/";

		// D4 pads the version to four digits, so version 3 gives STATIC0003; five-digit versions
		// are written in full.
		strCDNURL += string.Format("STATIC{0:D4}/", nVersion);
		strCDNURL += "staticbundle.unity3d";

		return strCDNURL;
	}

	/**
	 * アセットバンドルのURLを取得する.
	 */
	public string GetPatchInfoURL(string strName)
	{
		string strCDNURL = string.Empty;

		//サーバーのURL取得
		strCDNURL += MgrGVNet.BUNDLE_URL + m_strPlatform + "/";
		// Patch info bundles come from one fixed folder with no version in the path.
		strCDNURL += "PATCH_INFO3/";

		//アセットバンドル取得
		strCDNURL += strName + ".unity3d";

		return strCDNURL;
	}

	/**
	 * アセットバンドルのURLを取得する.
	 */
	protected string GetPatchURL(string strName, int nVersion, E_STATE eState)
	{
		string strCDNURL = string.Empty;

		//サーバーのURL取得
		strCDNURL += MgrGVNet.BUNDLE_URL + m_strPlatform + "/";

		// 再生指定
		switch (eState)
		{
			// States outside the four list stages add no version folder, giving a path directly
			// under the platform folder.
			case E_STATE.INIT_IMAGEC:
				strCDNURL += string.Format("IMAGEC{0:D4}/", nVersion);
				break;
			case E_STATE.INIT_IMAGEL:
				strCDNURL += string.Format("IMAGEL{0:D4}/", nVersion);
				break;
			case E_STATE.INIT_DATA:
				strCDNURL += string.Format("DATA{0:D4}/", nVersion);
				break;
			case E_STATE.INIT_SOUND:
				strCDNURL += string.Format("SOUND{0:D4}/", nVersion);
				break;
		}

		//アセットバンドル取得
		strCDNURL += strName + ".unity3d";

		return strCDNURL;
	}

    

    /**
	 * リスソースの読み出し.
	 */
    public static T GetRsc<T>(E_STATIC_LIST eRsc, string strPath) where T : class
    {
        // アセットバンドルから展開したリソースの場合
        if (Inst.m_htStaticRsc.ContainsKey(eRsc))
        {
            // The as cast gives null if the stored object is not a T.
            return Inst.m_htStaticRsc[eRsc] as T;
        }
        else
        {
            // Used until CoInitStatic has stored the resource, and for any key it did not load.
            Debug.Log("ローカルリソースを利用します : " + strPath);
            // 展開していない場合はAPKファイルから直接読み込む
            UnityEngine.Object obj = Resources.Load(strPath, typeof(T));
            if (obj != null)
            {
                return obj as T;
            }
            return null;
        }
    }

    /// <summary>
    /// Loads the asset named strName from the local bundle file strName.unity3d once its stage has
    /// finished, otherwise from Resources at strDir plus strName. Returns null if neither source
    /// yields a T.
    /// </summary>
    public static T GetData<T>(string strDir, string strName) where T : class
    {
		string strPath = strDir + strName;

		// 配置されているファイルを指定
		if (Inst.m_arPatchIdentify.Contains(strName))
		{

			// The bundle file name is the asset name plus .unity3d, matching the name
			// PrepareDLList and CoInitData use.
			string strFileName = Inst.GetLocalLoadPath(strName + ".unity3d");

			DebugLog("アセットバンドルを利用します : " + strFileName);
			AssetBundle rBundle = AssetBundle.LoadFromFile(strFileName);
			if (rBundle == null)
			{
				Debug.LogError("ファイルが見つかりません:" + strFileName);
			}

			if (rBundle != null)
			{
				T obj_asset = rBundle.LoadAsset(strName, typeof(T)) as T;
				// Unload(false) frees the bundle but keeps the loaded asset usable, and lets the
				// next call load the same file again.
				rBundle.Unload(false);
				// A missing asset or a wrong type falls through to Resources.
				if (obj_asset != null)
				{
					return obj_asset;
				}
			}
		}
		// アセットバンドルから展開したリソースの場合
		// 展開していない場合はAPKファイルから直接読み込む
		T obj = Resources.Load(strPath, typeof(T)) as T;
		if (obj != null)
		{
			Debug.Log("ローカルリソースを利用します : " + strPath);
			return obj;
		}
		return null;

    }

	/// <summary>
	/// サウンド専用で作成.
	/// 今のところのiosロードがurlではないとロードできない仕様のため.
	/// return 失敗ならnullが返ってくるので、そのまんまResources.Load
	/// </summary>
	public static T GetSound<T>(string strDir, string strName) where T : class
	{
		// Same lookup as GetData: the local bundle first, then Resources.
		string strPath = strDir + strName;

		// 配置されているファイルを指定
		if (Inst.m_arPatchIdentify.Contains(strName))
		{

			string strFileName = Inst.GetLocalLoadPath(strName + ".unity3d");

			DebugLog("アセットバンドルを利用します : " + strFileName);
			AssetBundle rBundle = AssetBundle.LoadFromFile(strFileName);
			if (rBundle == null)
			{
				Debug.LogError("ファイルが見つかりません:" + strFileName);
			}

			if (rBundle != null)
			{
				T obj_asset = rBundle.LoadAsset(strName, typeof(T)) as T;
				rBundle.Unload(false);
				if (obj_asset != null)
				{
					return obj_asset;
				}
			}
		}
		// アセットバンドルから展開したリソースの場合
		// 展開していない場合はAPKファイルから直接読み込む
		T obj = Resources.Load(strPath, typeof(T)) as T;
		if (obj != null)
		{
			Debug.Log("ローカルリソースを利用します : " + strPath);
			return obj;
		}
		return null;

	}

    /**
	 * 総ダウンロード数
	 */
    public static int GetTotalDLNum()
    {
		// PrepareDLList must have run first, since the lists are created there.
		return Inst.m_htImageCList.Count + Inst.m_htDataList.Count + Inst.m_htImageLList.Count + Inst.m_htSoundList.Count;
    }
	
	/**
	 * アセットバンドル初期化コルーチンのリソースファイル.
	 */
	public static string[] STR_COROUTINE = new string[]
	{
		string.Empty,
		"CoInitStatic",
		"CoInitImageCommon",
		"CoInitImageLocalize",
		"CoInitData",
		"CoInitSound",
	};

	/// <summary>
	/// Parallel to E_STATIC_LIST and STATIC_TYPE: entry i is the asset name loaded for enum value
	/// i.
	/// </summary>
	public static string[] STATIC_NAME = new string[]{
		"GV5_OP",
	};


	/// <summary>
	/// Type used to load the asset at the same index.
	/// </summary>
	public static System.Type[] STATIC_TYPE = new System.Type[]{
		typeof(GameObject),
	};

	/**
	 * 常駐リソースの初期化
	 */
	public enum E_STATIC_LIST : int
	{
		MOVIE,
	}

	/**
	 * リソースの初期化ステート
	 */
	public enum E_STATE : int
	{
		/// <summary>
		/// The values index STR_COROUTINE, so adding a stage needs an entry at the same position
		/// there.
		/// </summary>
		NONE,
		INIT_STATIC,
		INIT_IMAGEC,
		INIT_IMAGEL,
		INIT_DATA,
		INIT_SOUND,
	}

	private IEnumerator CoInitStatic()
	{
		int nVersion = MgrGVPlayer.SYSTEM.STATIC_VER;
		string strURL = GetStaticBundleURL(nVersion);
		// Goes through Unity's cache keyed by version, so an unchanged version can load without a
		// new download.
		WWW rWWW = WWW.LoadFromCacheOrDownload(strURL, nVersion);
		// Counts total time since the request started, not time without progress; the limit is 300
		// seconds.
		float fTime = 0.0f;
		m_nCurrentProg = 0;// 初期化
		while (!rWWW.isDone)
		{
			// Time stops while the dialog is open.
			if (IsWaitUserChoide == false)
			{
				fTime += MgrSystem.DeltaTime();
			}
			m_nCurrentProg = (int)(rWWW.progress * 100);
			if (fTime > 300.0f)
			{
				// After the timeout the coroutine waits for the user. Quit ends the app; retry
				// starts a new request and resets the timer.
				OpenUserChoiceWnd();

				while (IsWaitUserChoide)
				{
					yield return null;
				}
				// ユーザーの選択で一番下までリトライを選択しなくては進んでこないのでリトライをする
				rWWW = WWW.LoadFromCacheOrDownload(strURL, nVersion);
				fTime = 0;
				Debug.LogError("再試行します:" + strURL);
			}
			yield return null;
		}

		// Error
		if (rWWW.error != null)
		{
			Debug.LogError(rWWW.error);
			// Errors go to CallNext, which shows the error dialog instead of advancing.
			CallNext(rWWW.error);
			yield break;
		}

		// アセットバンドルの取得
		AssetBundle rBundle = rWWW.assetBundle;
		if (rBundle == null)
		{
			Debug.LogError("no assetBundle");
			CallNext("no assetBundle");
			yield break;
		}

		// Loads one asset per E_STATIC_LIST value, named and typed by STATIC_NAME and STATIC_TYPE
		// at the same index.
		foreach (E_STATIC_LIST eRsc in System.Enum.GetValues(typeof(E_STATIC_LIST)))
		{
			// アセットの取得
			string strRscName = STATIC_NAME[(int)eRsc];
			UnityEngine.Object rObj = rBundle.LoadAsset(strRscName, STATIC_TYPE[(int)eRsc]);
			// Add throws if the key is already present, so each key must be absent, as
			// InitInternal leaves the table.
			m_htStaticRsc.Add(eRsc, rObj);
		}

		rBundle.Unload(false);

		CallNext();
		yield return null;
	}

	/*
	 * ダウンロード先のパスを取得.
	 */
	protected string GetLocalLoadPath(string strFileName)
	{
		// e.g. persistentDataPath/PATCH/a.unity3d.
		return GetDataPath() + "/PATCH/" + strFileName;
	}

	/**
	 * 保存先のディレクトリを取得.
	 */
	protected string GetDataPath()
	{
		// Uses the first existing directory of persistentDataPath and dataPath, else
		// temporaryCachePath.
		string path = Application.persistentDataPath;
		if (Directory.Exists(path))
			return path;

		path = Application.dataPath;
		if (Directory.Exists(path))
			return path;

		return Application.temporaryCachePath;
	}

	/// <summary>
	/// Patch name to version for each stage, filled by PrepareDLList with only the entries that
	/// need downloading.
	/// </summary>
	private Dictionary<string, int> m_htImageCList;
	private Dictionary<string, int> m_htImageLList;
	private Dictionary<string, int> m_htDataList;
	private Dictionary<string, int> m_htSoundList;
	/// <summary>
	/// All patch names of finished stages; GetData and GetSound check this list before opening
	/// local files.
	/// </summary>
	private List<string> m_arPatchIdentify;

	private IEnumerator CoInitImageCommon()
	{
		// Each named entry point binds a stage to its download list and its full version list;
		// STR_COROUTINE starts these by name.
		return CoInitData(E_STATE.INIT_IMAGEC, m_htImageCList, MgrGVPlayer.SYSTEM.IMAGE_COMMON_LIST);
	}
	private IEnumerator CoInitImageLocalize()
	{
		return CoInitData(E_STATE.INIT_IMAGEL, m_htImageLList, MgrGVPlayer.SYSTEM.IMAGE_LOCALIZE_LIST);
	}

	private IEnumerator CoInitData()
	{
		return CoInitData(E_STATE.INIT_DATA, m_htDataList, MgrGVPlayer.SYSTEM.DATA_LIST);
	}
	private IEnumerator CoInitSound()
	{
		return CoInitData(E_STATE.INIT_SOUND, m_htSoundList, MgrGVPlayer.SYSTEM.SOUND_LIST);
	}
	/// <summary>
	/// Downloads each entry of m_htList, inflates it into the patch folder and records its version.
	/// On success it registers every name in m_version and advances. Any failure stops the stage
	/// and shows the error dialog through CallNext.
	/// </summary>
	private IEnumerator CoInitData(E_STATE state, Dictionary<string, int> m_htList, Dictionary<string, int> m_version)
	{
		// Recomputed at each stage with the same result, since the lists are not changed during
		// the download.
		m_nMaxStep = GetTotalDLNum();

		m_nCurrentProg = 0;// 初期化
		// Seconds without a progress change before a retry; the limit is 300 for
		// MgrGVNet.IsNEW_CLIENT.
		float fMaxQuietTime = 40f;
		if (MgrGVNet.IsNEW_CLIENT)
		{
			fMaxQuietTime = 300f;
		}

		// 自動再試行回数
		int nMaxAutoRetryCount = 0;
		// Shared by every file in the stage. With a limit of 0, the first stall retries silently
		// (count 0 is not above 0, so count becomes 1), and every later stall opens the dialog
		// first.
		int nAutoRetryCount = 0;
		foreach (var rPair in m_htList)
		{
			string strURL = GetPatchURL(rPair.Key, rPair.Value, state);
			string strFileName = System.IO.Path.GetFileName(strURL);

			Debug.Log("アセットバンドル接続:" + strURL);
			WWW rWWW = new WWW(strURL);
			m_nCurrentProg = 0;// 初期化
            // Stall tracking restarts for each file.
            float fLastProgress = 0;
            float fQuietTime = 0;
			while (!rWWW.isDone)
			{

				m_nCurrentProg = (int)(rWWW.progress * 100);
				//プログレスが動いていないか
                if (fLastProgress != rWWW.progress)
                {
               	 	// Any change in progress resets the stall timer, so a slow but moving download
               	 	// never times out.
               	 	fLastProgress = rWWW.progress;
                	fQuietTime = 0;
                }
                else
                {
					// ユーザーの選択を待っているなら時間をストップする.
	                if (IsWaitUserChoide == false)
	                {
	                    fQuietTime += MgrSystem.DeltaTime();
	                }
	                if (fQuietTime > fMaxQuietTime)
	                {
						if (nAutoRetryCount > nMaxAutoRetryCount)
						{
							OpenUserChoiceWnd();

							while (IsWaitUserChoide)
							{
								yield return null;
							}

						}
						else
						{
							nAutoRetryCount ++;
							Debug.LogError("Auto Retry:" + nAutoRetryCount);
						}
	                    Debug.Log("再試行:" + strURL);
	                    // A fresh request replaces the stalled one and restarts that file from
	                    // zero.
	                    rWWW = new WWW(strURL);
	                    fQuietTime = 0;
	                }
                }
				yield return null;
			}

			// Error
			if (rWWW.error != null)
			{
				Debug.LogError(rWWW.error);
				CallNext(rWWW.error);
				yield break;
			}

			// Bundleファイルを展開した後、そのままファイルに書き込む

			// セーブ先の場所をフルパス指定にする
			string strLocalPath = GetLocalLoadPath(strFileName);

			Debug.Log("保存先：" + strLocalPath);
			// セーブ先のファイルが存在しなければ、ディレクトリの作成のみ行う.
			string strDir = Path.GetDirectoryName(strLocalPath);
			// Creates the patch folder on first use.
			if(!Directory.Exists(strDir))
			{
				Directory.CreateDirectory(strDir);
			}

			//書き込むstreamを作る
			using (FileStream outStream = new FileStream(strLocalPath, FileMode.Create))
			{
				//ここから展開用のストリームを噛ませる
				using (ZlibStream zStream = new ZlibStream(outStream, CompressionMode.Decompress))
				{
					// Writing the downloaded bytes into a decompressing ZlibStream inflates them
					// into outStream, so the file on disk is the inflated bundle. FileMode.Create
					// truncates any older copy.
					try
					{
						//書き込む
						zStream.Write(rWWW.bytes, 0, rWWW.bytes.Length);
						zStream.Close();
					}
					catch (ZlibException e)
					{
						Debug.LogError("TYPE:" + e.GetType().Name + ", MES:" + e.Message);
						// Bad compressed data fails the stage with the exception message.
						CallNext(e.Message);
						yield break;
					}
				}
			}

			// The version is recorded only once the file exists, which PrepareDLList relies on to
			// skip the file next time. Saving at once keeps the record if the app exits mid-stage.
			if (File.Exists(GetLocalLoadPath(strFileName)))
			{
				PlayerPrefs.SetInt(rPair.Key, rPair.Value);
				PlayerPrefs.Save();
			}
			else
			{
				Debug.LogError("保存に失敗：" + strFileName);
				CallNext("FILE SAVE ERROR");
				yield break;
			}
			// Counts files across stages for STEP_NOW.
			m_nNowStep++;
		}

		foreach (var rPair in m_version)
		{
			// Registers the full list, not only the downloaded entries, since up-to-date files
			// were already on disk.
			m_arPatchIdentify.Add(rPair.Key);
		}

		// An empty download list also reaches here and advances.
		CallNext();
		yield return null;
	}

	public static bool IsCurrentPatch()
	{
        // Returns true only when every name in all four lists has a PlayerPrefs version equal to
        // the table. Files on disk are not checked, and empty lists give true.
        foreach (var rPair in MgrGVPlayer.SYSTEM.IMAGE_COMMON_LIST)
        {
            if (PlayerPrefs.HasKey(rPair.Key))
            {
                // キーが存在する.
                if (PlayerPrefs.GetInt(rPair.Key) != rPair.Value)
                {
                    // バージョンが違うのでパッチ適用していない.
                    return false;
                }
            }

            else
            {
                // キーが存在しないのでパッチ適用していない
                return false;
            }
        }

        foreach (var rPair in MgrGVPlayer.SYSTEM.IMAGE_LOCALIZE_LIST)
        {
          if (PlayerPrefs.HasKey(rPair.Key))
            {
                // キーが存在する.
                if (PlayerPrefs.GetInt(rPair.Key) != rPair.Value)
                {
                    // バージョンが違うのでパッチ適用していない.
                    return false;
                }
            }

            else
            {
                // キーが存在しないのでパッチ適用していない
                return false;
            }
        }


        foreach (var rPair in MgrGVPlayer.SYSTEM.DATA_LIST)
        {
			if (PlayerPrefs.HasKey(rPair.Key))
			{
				// キーが存在する.
				if (PlayerPrefs.GetInt(rPair.Key) != rPair.Value)
				{
					// バージョンが違うのでパッチ適用していない.
					return false;
				}
			}

			else
			{
				// キーが存在しないのでパッチ適用していない
				return false;
			}
        }
        foreach (var rPair in MgrGVPlayer.SYSTEM.SOUND_LIST)
        {
			if (PlayerPrefs.HasKey(rPair.Key))
			{
				// キーが存在する.
				if (PlayerPrefs.GetInt(rPair.Key) != rPair.Value)
				{
					// バージョンが違うのでパッチ適用していない.
					return false;
				}
			}

			else
			{
				// キーが存在しないのでパッチ適用していない
				return false;
			}
        }

		// もし問題なければ最後まで付け適用チェックした事になり
		// falseは中途で帰っているのでtrueっす
        return true;
	}


	// パッチの削除(Assets/破棄対象/dp_api_tccs_assetbundle.shより移行。).
	// PlayerPrefsに記録されている各パッチ対応バージョン番号と、実データのシリアルデータから読み込んだ各パッチバージョンを比較して、
	// 削除する.
	public static void DeletePatch()
	{
		// 画像（バトル用画像など）.
		foreach (var rPair in MgrGVPlayer.SYSTEM.IMAGE_COMMON_LIST)
		{
			// For each name in every list, forgets the recorded version and deletes the local
			// file. The version only shapes the folder, so the file name matches whichever version
			// was saved.
			string strPath = Inst.GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_IMAGEC);
			string strFileName = Path.GetFileName(strPath);
            //     PlayerPrefsで持っていればまず削除
            if (PlayerPrefs.HasKey(rPair.Key)){
                PlayerPrefs.DeleteKey(rPair.Key);
            }
            string rdpath = Inst.GetLocalLoadPath(strFileName);
            if (File.Exists(rdpath))
            {
                File.Delete(rdpath);
            }
            Debug.Log("ファイル情報を削除:" + rPair.Key);
		}
		foreach (var rPair in MgrGVPlayer.SYSTEM.IMAGE_LOCALIZE_LIST)
		{
			string strPath = Inst.GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_IMAGEL);
			string strFileName = Path.GetFileName(strPath);
			//     PlayerPrefsで持っていればまず削除
			if (PlayerPrefs.HasKey(rPair.Key)){
				PlayerPrefs.DeleteKey(rPair.Key);
			}
			string rdpath = Inst.GetLocalLoadPath(strFileName);
			if (File.Exists(rdpath))
			{
				File.Delete(rdpath);
			}
			Debug.Log("ファイル情報を削除:" + rPair.Key);
		}

        // データっす.
        foreach (var rPair in MgrGVPlayer.SYSTEM.DATA_LIST)
        {
            string strPath = Inst.GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_DATA);
            string strFileName = Path.GetFileName(strPath);
            //     PlayerPrefsで持っていればまず削除
            if (PlayerPrefs.HasKey(rPair.Key)){
                PlayerPrefs.DeleteKey(rPair.Key);
            }
            string rdpath = Inst.GetLocalLoadPath(strFileName);
            if (File.Exists(rdpath))
            {
                File.Delete(rdpath);
            }
            Debug.Log("ファイル情報を削除:" + rPair.Key);
        }
        // 音っす.
        foreach (var rPair in MgrGVPlayer.SYSTEM.SOUND_LIST)
        {
            string strPath = Inst.GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_SOUND);
            string strFileName = Path.GetFileName(strPath);
            //     PlayerPrefsで持っていればまず削除
            if (PlayerPrefs.HasKey(rPair.Key)){
                PlayerPrefs.DeleteKey(rPair.Key);
            }
            string rdpath = Inst.GetLocalLoadPath(strFileName);
            if (File.Exists(rdpath))
            {
                File.Delete(rdpath);
            }
            Debug.Log("ファイル情報を削除:" + rPair.Key);
        }

		// Emptying the names makes GetData and GetSound fall back to Resources.
		Inst.m_arPatchIdentify.Clear();

		//再作成をする後に使用する
		MgrGVAtlas.ClearAtlas();
		MgrGVFix.ClearData();
		
        PlayerPrefs.Save();
        // Lets the next InitBundle or BeginDownload run the stages again.
        Inst.m_bInitialized = false;
    }

	/// <summary>
	/// Does the same as DeletePatch for the data list only, leaving the patch name list as it is.
	/// </summary>
	public static void DeleteData(){

		// データっす.
		foreach (var rPair in MgrGVPlayer.SYSTEM.DATA_LIST)
		{
			string strPath = Inst.GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_DATA);
			string strFileName = Path.GetFileName(strPath);
			//     PlayerPrefsで持っていればまず削除
			if (PlayerPrefs.HasKey(rPair.Key)){
				PlayerPrefs.DeleteKey(rPair.Key);
			}
			string rdpath = Inst.GetLocalLoadPath(strFileName);
			if (File.Exists(rdpath))
			{
				File.Delete(rdpath);
			}
			Debug.Log("ファイル情報を削除:" + rPair.Key);
		}

		//再作成をする後に使用する
		MgrGVAtlas.ClearAtlas();
		MgrGVFix.ClearData();

		PlayerPrefs.Save();
		Inst.m_bInitialized = false;
	}

	/// <summary>
	/// Removes recorded versions and local files for both image lists only.
	/// </summary>
	public static void DeleteImageData(){
		// 画像（バトル用画像など）.
		foreach (var rPair in MgrGVPlayer.SYSTEM.IMAGE_COMMON_LIST)
		{
			string strPath = Inst.GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_IMAGEC);
			string strFileName = Path.GetFileName(strPath);
			//     PlayerPrefsで持っていればまず削除
			if (PlayerPrefs.HasKey(rPair.Key)){
				PlayerPrefs.DeleteKey(rPair.Key);
			}
			string rdpath = Inst.GetLocalLoadPath(strFileName);
			if (File.Exists(rdpath))
			{
				File.Delete(rdpath);
			}
			Debug.Log("ファイル情報を削除:" + rPair.Key);
		}
		foreach (var rPair in MgrGVPlayer.SYSTEM.IMAGE_LOCALIZE_LIST)
		{
			string strPath = Inst.GetPatchURL(rPair.Key, rPair.Value, E_STATE.INIT_IMAGEL);
			string strFileName = Path.GetFileName(strPath);
			//     PlayerPrefsで持っていればまず削除
			if (PlayerPrefs.HasKey(rPair.Key)){
				PlayerPrefs.DeleteKey(rPair.Key);
			}
			string rdpath = Inst.GetLocalLoadPath(strFileName);
			if (File.Exists(rdpath))
			{
				File.Delete(rdpath);
			}
			Debug.Log("ファイル情報を削除:" + rPair.Key);
		}
	}




    /// <summary>
    /// Builds each MgrGVFix kind, then loads static resources through MgrGVApp and advances with
    /// CallNext.
    /// </summary>
    private IEnumerator CoBuild()
	{
        // データのセットアップ
		Debug.Log("MgrGVBundle.CoBuild start");
		foreach (MgrGVFix.E_KIND _kind in System.Enum.GetValues(typeof(MgrGVFix.E_KIND)))
		{
			MgrGVFix.Inst.BuildData(_kind);
			// Yields after each kind, spreading the build over frames.
			yield return null;
		}
		Debug.Log("MgrGVBundle.CoBuild end");

        // 常駐リソースの取得.
        MgrGVApp.InitStatic();
		
        CallNext();
		yield return null;
	}
}
