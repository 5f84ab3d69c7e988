/*
 * Builds and switches among a fixed set of cameras, one for each E_KIND, reached through the Inst
 * singleton. The first read of Inst finds or creates the manager, parents it under a "Managers"
 * object and runs InitInternal to create the empty camera list. Init then loads one prefab per
 * kind, attaches the matching CameraBase subclass and stores it inactive. SetCurrentCamera
 * activates one camera and its AudioListener, and the getters look cameras up by KIND in the same
 * list.
 */
using UnityEngine;
using System.Collections.Generic;

public class MgrGVCamera : MonoBehaviour
{
    #region type difinition
    #region define : E_KIND
    /// <summary>
    /// Each value's integer is used as an index into STR_CAM_PATH, so the order of values and paths
    /// must match.
    /// </summary>
    public enum E_KIND
    {
        MAIN,
        SEA_MAIN,
        BTL_MAIN,
        BTL_SUB,
    }
    #endregion
    #endregion

    #region member variable
    // MgrGVCamera のカレントカメラはこの変数で管理
    private bool m_bInitialized = false;
    /// <summary>
    /// Stays at its default MAIN until a SetCurrentCamera call succeeds.
    /// </summary>
    MgrGVCamera.E_KIND m_eCurrentCam; // カレントカメラ
    List<CameraBase> m_arCamera;      // カメラクラスのリスト

    /// <summary>
    /// Indexed by (int)E_KIND; for example, BTL_MAIN is 2, so it loads "Camera/pfCameraBtlMain".
    /// </summary>
    private static string[] STR_CAM_PATH = { "Camera/pfCameraMain", "Camera/pfCameraSea", "Camera/pfCameraBtlMain", "Camera/pfCameraBtlSub" };

    #endregion

    #region the Singleton Pattern
    private static MgrGVCamera instance = null;
    public static MgrGVCamera Inst
    {
        get
        {
            // The lookup tries an existing scene object first, then the "MgrApp/MgrGVCamera"
            // prefab, then a bare GameObject with the component added.
            if (instance == null)
            {
                instance = FindObjectOfType(typeof(MgrGVCamera)) as MgrGVCamera;
                if (instance == null)
                {
                    GameObject go = (GameObject)Instantiate(Resources.Load("MgrApp/MgrGVCamera"));
                    if (go != null)
                        instance = go.GetComponent<MgrGVCamera>();
                    if (instance == null)
                    {
                        go = new GameObject("MgrGVCamera");
                        instance = go.AddComponent<MgrGVCamera>();
                    }

                    GameObject manager = GameObject.Find("Managers");
                    if (manager == null)
                    {
                        manager = new GameObject("Managers");
                        // Only a "Managers" object created here is marked to survive scene loads;
                        // one found in the scene keeps its own lifetime.
                        DontDestroyOnLoad(manager);
                    }

                    instance.transform.parent = manager.transform;
                }

                // This runs only when the static field was null, so on first access it creates the
                // camera list that Init and the lookups rely on.
                instance.InitInternal();
            }

            return instance;
        }
    }
    #endregion

    #region MonoBehaviour methods
    /// <summary>
    ///     This function is called when the object becomes enabled and active.
    /// </summary>
    void Start()
    { }

    void Update()
    { }
    #endregion

    /// <summary>
    /// 初期化
    /// </summary>
    public void Init()
    {
        // すでに生成されてるので何もしない
        if (m_bInitialized)
            return;

        foreach (MgrGVCamera.E_KIND kind in System.Enum.GetValues(typeof(MgrGVCamera.E_KIND)))
        {
            // The prefab path comes from this kind's position in STR_CAM_PATH.
            GameObject prefab = Instantiate(Resources.Load(STR_CAM_PATH[(int)kind])) as GameObject;
            DontDestroyOnLoad(prefab);
            prefab.name = "CAMERA_" + kind.ToString();
            prefab.transform.parent = gameObject.transform;

            CameraBase camera = null;
            switch (kind)
            {
                case MgrGVCamera.E_KIND.MAIN:
                    camera = prefab.AddComponent<CameraMain>();
                    break;
                case MgrGVCamera.E_KIND.SEA_MAIN:
                    camera = prefab.AddComponent<CameraSea>();
                    break;
                case MgrGVCamera.E_KIND.BTL_MAIN:
                    camera = prefab.AddComponent<CameraBtl>();
                    break;
                case MgrGVCamera.E_KIND.BTL_SUB:
                    camera = prefab.AddComponent<CameraBtlSub>();
                    break;
                default:
                    Debug.LogError("Need to add other case. => " + kind.ToString());
                    break;
            }
            camera.KIND = kind;
            // Every camera starts inactive, and none is current until SetCurrentCamera is called.
            camera.SetActive(false);
            m_arCamera.Add(camera);
        }
        m_bInitialized = true;
    }

    /// <summary>
    /// カレントカメラのセット
    /// </summary>
    /// <remarks>
    /// カメラのアクティブ処理を一括でやる
    /// オーディオリッスナーはActiveをかけることができないので別に処理
    /// </remarks>
    /// <param name="_kind"></param>
    public void SetCurrentCamera(MgrGVCamera.E_KIND _kind)
    {
        // An unregistered kind, or a call before Init, leaves the active camera and m_eCurrentCam
        // unchanged.
        CameraBase cam = m_arCamera.Find(k => k.KIND == _kind);
        if (cam == null)
        {
            return;
        }

        // Every camera and listener is switched off first, so once the target is switched on,
        // exactly one AudioListener is enabled.
        foreach (CameraBase c in m_arCamera)
        {
            c.SetActive(false);
            // Disable Audio
            AudioListener audio = c.GetComponent<AudioListener>();
            audio.enabled = false;
        }

        cam.SetActive(true);
        AudioListener tareget = cam.GetComponent<AudioListener>();
        tareget.enabled = true; // Active Audio
        m_eCurrentCam = _kind;
    }

    /// <summary>
    /// カレントカメラの取得
    /// </summary>
    /// <returns></returns>
    public CameraBase GetCurrentCamera()
    {
        // Before any SetCurrentCamera call this returns the MAIN camera, or null if no camera is
        // registered for the kind.
        return (m_arCamera.Find(k => k.KIND == m_eCurrentCam));
    }

    /// <summary>
    /// 指定のカメラの取得
    /// </summary>
    /// <param name="_kind"></param>
    /// <returns></returns>
    public CameraBase GetCamera(MgrGVCamera.E_KIND _kind)
    {
        return (m_arCamera.Find(k => k.KIND == _kind));
    }
    
    //-------------------------
    // 個別処理　
    //-------------------------
    /// <summary>
    /// Camera_SeaMain の取得
    /// </summary>
    /// <returns></returns>
    public CameraSea GetCameraSeaMain()
    {
        // The call goes through the singleton rather than this instance, and the as cast yields
        // null when the stored camera is not a CameraSea.
        return Inst.GetCamera(MgrGVCamera.E_KIND.SEA_MAIN) as CameraSea;
    }

    #region Privates
    /// <summary>
    /// 初期化
    /// </summary>
    protected void InitInternal()
    { m_arCamera = new List<CameraBase>(); }
    #endregion
}
