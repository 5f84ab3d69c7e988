/*
 * Manages NGUI windows as a singleton MonoBehaviour. It builds widgets from InfoWnd descriptions,
 * places each on a Z-ordered panel under an anchor, registers it by ID in m_htWnd, and later
 * destroys or unregisters it. Sub UIs are separate NGUI roots, each with its own camera and Unity
 * layer, kept in m_htSubUI by slot index; modal windows are built as sub UIs and tracked on three
 * parallel stacks. Input locks add a lock window over everything and switch the root and sub UI
 * cameras to accept events only on the "Lock" layer, so every add needs a matching delete. The
 * Inst getter builds the manager and its main root on first use, and static accessors such as
 * ROOT, Find and LockAdd reach the shared state through it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

/* Class Define *********************************************************/
public class MgrWnd : MonoBehaviour
{
    // 定数
    public const float MAX_BTN_LOCK = 0.5f;
    /// <summary>
    /// Default duration for LockCommand, in the units of MgrSystem.DeltaTime. Update counts
    /// m_fBtnLock down by that value each frame, and IsEnableCommand refuses commands until it
    /// reaches zero or below.
    /// </summary>
    public const float STD_BTN_LOCK = 0.2f;

    /// <summary>
    /// Number of sub UI slots. GetNewSubUIIndex hands out indices 0 to 11, and each index gives the
    /// root the name "NGUI_SUB&lt;n&gt;", which must also exist as a Unity layer with the same
    /// name.
    /// </summary>
    private const int MAX_SUBUI = 12;

    // インスタンス
    private static MgrWnd instance;

    // プロパティ
    public UIAtlas ATLAS;

    /// <summary>
    /// Font given to every label built by CreateLabel and CreateEditLabel, and used by CalcTextSize
    /// to measure strings. ATLAS above is the default atlas used for lock windows and for pooled
    /// windows and buttons created without their own atlas.
    /// </summary>
    public UIFont FONT;

    // メンバ
    private GameObject m_objUIRoot;
    /// <summary>
    /// Child named "Anchor" under the main NGUI root. CreateWidgetCommon parents windows here when
    /// their info carries no ANCHOR of its own.
    /// </summary>
    private GameObject m_objUIAnchor;
    /// <summary>
    /// Set by NotifyRefreshSubUI and cleared at the end of RefreshSubUI; Update runs the sweep
    /// while it is true.
    /// </summary>
    private bool m_bNeedRefreshSubUI;
    /// <summary>
    /// Window ID stored by CaptureBegin and reset to 0 by CaptureEnd, so 0 means no capture is
    /// active.
    /// </summary>
    private int m_nCaptureID;
    /// <summary>
    /// Parameter stored with the capture ID; CaptureEnd sets it back to null.
    /// </summary>
    private object m_rCaptureParam;
    /// <summary>
    /// Plain flag written by SetRental and read through IS_RENTAL; nothing in this class reacts to
    /// it.
    /// </summary>
    private bool m_bIsRental;
    /// <summary>
    /// Remaining button-lock time. LockCommand and the BTN_LOCK setter overwrite it, and Update
    /// only counts it down while it is above zero.
    /// </summary>
    private float m_fBtnLock;

    /// <summary>
    /// Maps each E_INNER_PIVOT value, used as an integer index, to the NGUI pivot that CreateLabel
    /// gives a label. CENTER, CENTER_LR_LBL, CENTER_TB_LBL and SUB_CENTER all map to Center, while
    /// TOPLEFT maps to TopLeft, TOP to Top, LEFT to Left and RIGHT to Right.
    /// </summary>
    private UIWidget.Pivot[] PIVOT_TABLE =
    {
        UIWidget.Pivot.Center,
        UIWidget.Pivot.Center,
        UIWidget.Pivot.Center,
        UIWidget.Pivot.TopLeft,
        UIWidget.Pivot.Top,
        UIWidget.Pivot.Left,
        UIWidget.Pivot.Right,
        UIWidget.Pivot.Center
    };

    // ウィンドウの新規ID取るよ.
    // 現在100000位からスタートで. 100は予約.
    // ※フレーム間で呼ぶのは禁止.
    private static int s_nWindowID = 100000;

    // 処理透過
    private Dictionary<int, WndBase> m_htWnd = new Dictionary<int, WndBase>();
    /// <summary>
    /// Sub UI roots keyed by the slot index from GetNewSubUIIndex. A key becomes free again when
    /// RefreshSubUI or DestroySubUIAll destroys that root.
    /// </summary>
    private Dictionary<int, GameObject> m_htSubUI = new Dictionary<int, GameObject>();
    /// <summary>
    /// Combo children keyed by window ID and registered through ComboAdd. DestroyAt, RemoveAt and
    /// DestroyExceptKeep drop an entry together with its window.
    /// </summary>
    private Dictionary<int, ChildComboBase> m_htCombo = new Dictionary<int, ChildComboBase>();
    /// <summary>
    /// IDs of the lock windows made by LockMain and LockMainWithOutBlack, newest on top. Each
    /// UnLockMain call pops and destroys one of them.
    /// </summary>
    private Stack<int> m_arLock = new Stack<int>();
    /// <summary>
    /// Lock counts per sub UI, keyed by the sub root's Unity layer rather than its slot index.
    /// LockSub pushes one entry for each sub UI on every call, and UnLockSub pops one.
    /// </summary>
    private Dictionary<int, Stack<int>> m_htSubLock = new Dictionary<int, Stack<int>>();
    /// <summary>
    /// Modal window IDs pushed by CreateModal. FindModal and CloseModal act only on the top entry.
    /// </summary>
    private Stack<int> m_stModalID = new Stack<int>();
    /// <summary>
    /// Close callbacks pushed in step with m_stModalID. Null entries are allowed; CloseModal skips
    /// calling them.
    /// </summary>
    private Stack<WndYesNo.YesNoCallBack> m_stNo = new Stack<WndYesNo.YesNoCallBack>();
    /// <summary>
    /// bTrueModal flags pushed in step with the other two modal stacks. This class only pushes,
    /// pops and exposes them through TRUE_MODAL.
    /// </summary>
    private Stack<bool> m_stTrueModal = new Stack<bool>();

    // 変更のあったLabelオブジェクトを保存しておく.
    // １週間で変更のあった月日時分をリアルタイムに反映させるため.
    private Dictionary<int, Transform> m_htChanged = new Dictionary<int, Transform>();

    /* Function *************************************************************/

    // インスタンス
    public static MgrWnd Inst
    {
        // The first access builds the manager and calls InitInternal, which loads the main NGUI
        // root. InitInternal also runs when an existing MgrWnd is found in the scene, because the
        // call sits outside the inner null check. Later accesses return the cached instance.
        get
        {
            // インスタンスエラーチェック
            if (instance == null)
            {
                // Looks for an existing instance first, then the prefab, then a bare object;
                // whichever is used is re-parented under the persistent "Managers" object.
                instance = FindObjectOfType(typeof(MgrWnd)) as MgrWnd;
                if (instance == null)
                {
                    // スタティック・プレハブから生成する.
                    GameObject obj1 = Instantiate(Resources.Load("MgrSys/MgrWnd")) as GameObject;
                    if (obj1 != null)
                    {
                        instance = obj1.GetComponent<MgrWnd>();
                    }

                    // Falls back to a bare GameObject with the component added when the prefab
                    // gives no MgrWnd.
                    if (instance == null)
                    {
                        obj1 = new GameObject("MgrWnd");
                        instance = obj1.AddComponent<MgrWnd>();
                    }

                    // Managerの親オブジェクトNew.
                    GameObject objMgr = GameObject.Find("Managers");
                    if (objMgr == null)
                    {
                        objMgr = new GameObject("Managers");
                        // A newly made Managers object is kept across scene loads, and the manager
                        // parented below it is kept with it.
                        DontDestroyOnLoad(objMgr);
                    }

                    // Managerをツリー下に収める.
                    instance.transform.parent = objMgr.transform;
                }

                // 生成開始.
                instance.InitInternal();
            }

            return instance;
        }
    }

    /// <summary>
    /// Current selection. SelectBegin replaces it, SelectEnd sets it to null and Start sets it to
    /// an empty SELECTED_PARAM, so readers must allow for null.
    /// </summary>
    public static SELECTED_PARAM SELECTED { get; set; }

    /// <summary>
    /// Main NGUI root made in InitInternal. Reading it also builds the manager when none exists
    /// yet.
    /// </summary>
    public static GameObject ROOT
    {
        get { return MgrWnd.Inst.m_objUIRoot; }
    }

    /// <summary>
    /// Hands out the live sub UI dictionary itself, so changes made by callers affect RefreshSubUI,
    /// MoveToAllSubUI and the lock handling.
    /// </summary>
    public static Dictionary<int, GameObject> ROOT_SUB
    {
        get { return MgrWnd.Inst.m_htSubUI; }
    }

    /// <summary>
    /// True from NotifyRefreshSubUI until the next Update has run the sweep.
    /// </summary>
    public bool NEED_REFRESH_SUBUI
    {
        get { return m_bNeedRefreshSubUI; }
    }

    /// <summary>
    /// Counts every registered window, including lock windows and modals.
    /// </summary>
    public int NUM_WIDGET
    {
        get { return m_htWnd.Count; }
    }

    /// <summary>
    /// Names of frame and gauge resources, returned as fixed strings. LockMain passes PATH_LOCK as
    /// the lock window's frame and LockMainWithOutBlack passes PATH_FRAME_NULL; some of these are
    /// static and some are read through Inst.
    /// </summary>
    public static string PATH_FRAME_BASE
    {
        get { return "WND_FRAME_BASE"; }
    }

    public string PATH_FRAME_NULL
    {
        get { return "WND_FRAME_NULL"; }
    }

    public string PATH_FRAME_PORT
    {
        get { return "WND_FRAME_PORT"; }
    }

    public string PATH_FRAME_POPUP
    {
        get { return "WND_FRAME_POPUP"; }
    }

    public string PATH_FRAME_MSG
    {
        get { return "WND_FRAME_MSG"; }
    }

    public string PATH_FRAME_SHADOW
    {
        get { return "WND_FRAME_SHADOW"; }
    }

    public string PATH_FRAME_DEBUG
    {
        get { return "WND_FRAME_DEBUG"; }
    }

    public string PATH_FRAME_CHILD
    {
        get { return "WND_FRAME_CHILD_BASE"; }
    }

    public static string PATH_FRAME_SELITEM_BASE
    {
        get { return "WND_FRAME_SELITEM_BASE"; }
    }

    public static string PATH_FRAME_CHILD2
    {
        get { return "WND_FRAME_CHILD_BASE02"; }
    }

    public static string PATH_STILL_F
    {
        get { return "WND_FRAME_STILL"; }
    }

    public static string PATH_CHART
    {
        get { return "WND_FRAME_CHART"; }
    }

    public static string PATH_FUDDATION
    {
        get { return "WND_FRAME_FOUDDATION"; }
    }

    public static string PATH_GLASS
    {
        get { return "WND_FRAME_GLASS"; }
    }

    public static string PATH_RIBBON
    {
        get { return "WND_FRAME_RIBBON_BASE"; }
    }

    public static string PATH_GAUGE1F
    {
        get { return "WND_GAUGE01_FRONT"; }
    }

    public static string PATH_GAUGE2F
    {
        get { return "WND_GAUGE02_FRONT"; }
    }

    public static string PATH_GAUGE6F
    {
        get { return "WND_GAUGE06_FRONT"; }
    }

    public static string PATH_GAUGE7F
    {
        get { return "WND_GAUGE07_FRONT"; }
    }

    public static string PATH_GAUGE7B
    {
        get { return "WND_GAUGE07_BACK"; }
    }

    public static string PATH_GAUGE8F
    {
        get { return "WND_GAUGE08_FRONT"; }
    }

    public static string PATH_SELECT
    {
        get { return "WND_FRAME_SELECT"; }
    }

    public static string PATH_FLOWCHART
    {
        get { return "FLOWCHART_FRAME"; }
    }

    public static string PATH_FACE_F
    {
        get { return "WND_FRAME_FACE"; }
    }

    public static string PATH_BLANK
    {
        get { return "WND_FRAME_STILL_BLANK"; }
    }

    public static string PATH_SKILL
    {
        get { return "WND_FRAME_SKILL_BASE"; }
    }

    public static string PATH_CHAPTER
    {
        get { return "WND_FRAME_QUEST_TITLE"; }
    }

    public static string PATH_BTLSAHDOW
    {
        get { return "WND_FRAME_BTL_INFO_BASE"; }
    }

    public static string PATH_BTLFLEET
    {
        get { return "WND_FRAME_BASE_BTL_FLEET"; }
    }

    public static string PATH_FRAME_CURSOR
    {
        get { return "WND_FRAME_STILL_CURSOR"; }
    }

    /// <summary>
    /// Returns the same string as PATH_FRAME_SELITEM_BASE.
    /// </summary>
    public static string PATH_SELECT_BASE
    {
        get { return "WND_FRAME_SELITEM_BASE"; }
    }

    public static string PATH_HALF_FOOTER
    {
        get { return "WND_FRAME_GUIDE"; }
    }

    public static string PATH_LOCK
    {
        get { return "WND_FADE01"; }
    }

    public static string PATH_PLATE
    {
        get { return "WND_FRAME_PLATE"; }
    }

    public static string PATH_INVEST
    {
        get { return "WND_FRAME_INVEST_BASE"; }
    }

    public static string PATH_EVENT_SELECT
    {
        get { return "WND_EVENT_SELECT"; }
    }

    public static string PATH_FRAME_INPUT
    {
        get { return "WND_FRAME_INPUT"; }
    }

    public static string PATH_SKILL_F_SP
    {
        get { return "WND_FRAME_SKILL_BASE_SPhone"; }
    }

    /// <summary>
    /// Reads 0 while no capture is active, because CaptureEnd resets it to 0.
    /// </summary>
    public static int CAPTURE_ID
    {
        get { return MgrWnd.Inst.m_nCaptureID; }
    }

    public static object CAPTURE_PARAM
    {
        get { return MgrWnd.Inst.m_rCaptureParam; }
    }

    /// <summary>
    /// These three getters hand out the modal stacks themselves. Any push or pop from outside must
    /// keep all three the same depth, or CloseModal pairs the wrong callback with a window.
    /// </summary>
    public static Stack<int> MODAL_STACK
    {
        get { return MgrWnd.Inst.m_stModalID; }
    }

    public static Stack<bool> TRUE_MODAL
    {
        get { return MgrWnd.Inst.m_stTrueModal; }
    }

    public static Stack<WndYesNo.YesNoCallBack> MODAL_FUNC
    {
        get { return MgrWnd.Inst.m_stNo; }
    }

    /// <summary>
    /// Setting this directly has the same effect as LockCommand with that time.
    /// </summary>
    public static float BTN_LOCK
    {
        get { return Inst.m_fBtnLock; }
        set { Inst.m_fBtnLock = value; }
    }

    public static bool IS_RENTAL
    {
        get { return MgrWnd.Inst.m_bIsRental; }
    }

    /// <summary>
    /// This class only exposes this dictionary; the entries come from callers of CHANGED.
    /// </summary>
    public static Dictionary<int, Transform> CHANGED
    {
        get { return MgrWnd.Inst.m_htChanged; }
    }

    // Use this for initialization
    void Start()
    {
        // Replaces any earlier selection with an empty one (ID 0, UID null), for which IsValid
        // returns false.
        SELECTED = new SELECTED_PARAM();
    }

    // Update is called once per frame
    void Update()
    {
        if (m_bNeedRefreshSubUI)
        {
            // The sweep runs at most once per frame, however many NotifyRefreshSubUI calls came
            // before it.
            RefreshSubUI();
        }

        if (m_fBtnLock > 0.0f)
        {
            // The timer may go below zero; any value at or below 0 means unlocked.
            m_fBtnLock -= MgrSystem.DeltaTime();
        }
    }

    /// <summary>
    /// Runs after a scene load. It resets the lock bookkeeping and opens the root camera to the
    /// NGUI layer again, but does not destroy the lock windows themselves.
    /// </summary>
    void OnLevelWasLoaded()
    {
        // ロックリストをClear
        if (m_arLock != null)
        {
            m_arLock.Clear();
        }

        if (m_htSubLock != null)
        {
            // Dropping the sub lock map removes all counts; the sub UI cameras are not touched
            // here.
            m_htSubLock.Clear();
        }

        // ロック防止
        UICamera uiLock = m_objUIRoot.GetComponentInChildren<UICamera>();
        if (uiLock != null)
        {
            uiLock.eventReceiverMask = 1 << LayerMask.NameToLayer("NGUI");
        }

        // Modal stacks are cleared together with the locks, since any modal windows they referred
        // to belong to the old scene.
        MgrWnd.Inst.m_stModalID.Clear();
        MgrWnd.Inst.m_stTrueModal.Clear();
        MgrWnd.Inst.m_stNo.Clear();
    }

    /// <summary>
    /// S_INFO_WNDのIDを取る関数
    /// </summary>
    public static int GetNewWindowID()
    {
        // IDs only ever increase and are never reused within a run.
        return s_nWindowID++;
    }

    // シーンが変わるときの準備
    public void OnPreChangeScene()
    {

    }

    // シーンが変わったとき
    public void OnChangeScene()
    {
        // Windows are removed first; the sub UIs they lived in are destroyed next.
        DestroyExceptKeep();
        DestroySubUIAll();
    }

    /// <summary>
    /// Keeps only the windows whose IsKeepBetweenScene returns true. The rest are destroyed with
    /// DestroyItself and removed from both the window map and the combo map.
    /// </summary>
    public void DestroyExceptKeep()
    {
        List<int> arDel = new List<int>();

        // 引き継げるものは引き継ぐ.
        // それ以外は削除.
        foreach (KeyValuePair<int, WndBase> pair in m_htWnd)
        {
            if (pair.Value.IsKeepBetweenScene() == false)
            {
                arDel.Add(pair.Key);
            }
        }

        // Deletion runs over a separate list because m_htWnd cannot be changed while it is being
        // enumerated.
        foreach (int nDel in arDel)
        {
            // ウィンドウをDestroy
            m_htWnd[nDel].DestroyItself();
            m_htWnd.Remove(nDel);
            m_htCombo.Remove(nDel);
        }
    }

    /// <summary>
    /// Destroys every sub UI root whatever windows it holds, then empties the map. Their
    /// m_htSubLock entries are kept, and Unity carries out Destroy at the end of the frame.
    /// </summary>
    public void DestroySubUIAll()
    {
        foreach (KeyValuePair<int, GameObject> obj in m_htSubUI)
        {
            Destroy(obj.Value);
        }
        m_htSubUI.Clear();
    }

    /// <summary>
    /// Calls the window's Destroy before unregistering it. An unknown ID is ignored for both maps.
    /// </summary>
    public void DestroyAt(int _id)
    {
        if (m_htWnd.ContainsKey(_id))
        {
            m_htWnd[_id].Destroy();
            m_htWnd.Remove(_id);
        }

        if (m_htCombo.ContainsKey(_id))
        {
            m_htCombo.Remove(_id);
        }
    }

    public void RemoveAt(int _id)
    {
        // Unregisters the ID without destroying the window object.
        if (m_htWnd.ContainsKey(_id))
        {
            m_htWnd.Remove(_id);
        }

        if (m_htCombo.ContainsKey(_id))
        {
            m_htCombo.Remove(_id);
        }
    }

    /// <summary>
    /// Finds or creates the NORMAL panel for the given Z under the given anchor.
    /// </summary>
    public Transform GetZLayer(GameObject anchor, int _z)
    {
        return FindZLayer(anchor, _z, InfoWnd.E_LAYER_TYPE.NORMAL);
    }

    /// <summary>
    /// Returns the highest INIT_INFO.Z among registered windows, or 0 when there are none or all
    /// are at 0 or below. For windows at Z 3, 7 and 5 it returns 7.
    /// </summary>
    public int FindFrontLayer()
    {
        int nFront = 0;
        foreach (KeyValuePair<int, WndBase> pair in m_htWnd)
        {
            if (pair.Value.INIT_INFO.Z > nFront)
            {
                nFront = pair.Value.INIT_INFO.Z;
            }
        }

        return nFront;
    }

    /// <summary>
    /// Runs the same scan, limited to windows whose GameObject is on Unity layer nLayer.
    /// </summary>
    public int FindFrontLayer(int nLayer)
    {
        int nFront = 0;
        foreach (KeyValuePair<int, WndBase> pair in m_htWnd)
        {
            if (pair.Value.INIT_INFO.Z > nFront
                && pair.Value.gameObject.layer == nLayer)
            {
                nFront = pair.Value.INIT_INFO.Z;
            }
        }

        return nFront;
    }

    /// <summary>
    /// Only sets the flag; the sweep itself happens in the next Update.
    /// </summary>
    public void NotifyRefreshSubUI()
    {
        m_bNeedRefreshSubUI = true;
    }

    /* STATIC FUNCTION ******************************************************/

    public static void MoveToAllSubUI(Vector2 vMove)
    {
        // Shifts every sub UI by vMove in 960x600 design pixels. The camera rect is in viewport
        // units, so the shift is divided by the design size and scaled by the real ratio; for
        // example, vMove.x 96 with ratio 1 moves the viewport by 0.1.
        foreach (KeyValuePair<int, GameObject> sub in Inst.m_htSubUI)
        {
            Camera cam = sub.Value.GetComponentInChildren<Camera>();
            if (cam != null)
            {
                // Move.
                float fCamX = cam.rect.x + vMove.x / 960.0f * MgrSystem.GetRealRatioW();
                // Viewport y grows upward, so a positive vMove.y moves the camera up the screen.
                float fCamY = cam.rect.y + vMove.y / 600.0f * MgrSystem.GetRealRatioH();
                float fCamW = cam.rect.width;
                float fCamH = cam.rect.height;
                cam.rect = new Rect(fCamX, fCamY, fCamW, fCamH);
            }

            UISubScaler scaler = sub.Value.GetComponentInChildren<UISubScaler>();
            if (scaler != null)
            {
                // The scaler rect is kept in design pixels with y pointing down, so y is
                // subtracted here while the camera rect above adds it.
                scaler.rParam.SetCamRect(
                    scaler.rParam.CAM_RECT.x + vMove.x,
                    scaler.rParam.CAM_RECT.y - vMove.y,
                    scaler.rParam.CAM_RECT.width,
                    scaler.rParam.CAM_RECT.height);
            }
        }
    }

    /// <summary>
    /// Applies the same shift as MoveToAllSubUI to a single sub root. It does not check that the
    /// root is in m_htSubUI.
    /// </summary>
    public static void MoveToSubUI(GameObject objSubRoot, Vector2 vMove)
    {
        Camera cam = objSubRoot.GetComponentInChildren<Camera>();
        if (cam != null)
        {
            // Move.
            float fCamX = cam.rect.x + vMove.x / 960.0f * MgrSystem.GetRealRatioW();
            float fCamY = cam.rect.y + vMove.y / 600.0f * MgrSystem.GetRealRatioH();
            float fCamW = cam.rect.width;
            float fCamH = cam.rect.height;
            cam.rect = new Rect(fCamX, fCamY, fCamW, fCamH);
        }

        UISubScaler scaler = objSubRoot.GetComponentInChildren<UISubScaler>();
        if (scaler != null)
        {
            scaler.rParam.SetCamRect(
                scaler.rParam.CAM_RECT.x + vMove.x,
                scaler.rParam.CAM_RECT.y - vMove.y,
                scaler.rParam.CAM_RECT.width,
                scaler.rParam.CAM_RECT.height);
        }
    }

    /// <summary>
    /// Refuses commands while the button timer runs, while MgrScene reports a fade, or while
    /// MgrGVNet reports IsConnecting. The checks are independent; their order only decides which
    /// one is evaluated first.
    /// </summary>
    public static bool IsEnableCommand()
    {
        //========================================
        // UI出現(フェードor数値増加)中

        if (Inst.m_fBtnLock > 0.0f)
        {
            return false;
        }

        //========================================
        // Fade中.
        if (MgrScene.Inst.FADE.IsFade())
        {
            return false;
        }

        //========================================
        // 通信中.
        if (MgrGVNet.Inst.IsConnecting())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Overwrites the timer rather than extending it, so a shorter lock cuts a longer one short.
    /// For example, LockCommand(0.5) followed by LockCommand() leaves 0.2.
    /// </summary>
    public static void LockCommand(float fTime = STD_BTN_LOCK)
    {
        Inst.m_fBtnLock = fTime;
    }

    /// <summary>
    /// A second CaptureBegin replaces the first without needing a CaptureEnd.
    /// </summary>
    public void CaptureBegin(int nWndID, object rParam)
    {
        m_nCaptureID = nWndID;
        m_rCaptureParam = rParam;
    }

    public void CaptureEnd()
    {
        m_nCaptureID = 0;
        m_rCaptureParam = null;
    }

    public void SetRental(bool bIsRental)
    {
        m_bIsRental = bIsRental;
    }

    /// <summary>
    /// Builds a new object on each call, so copies that callers took from earlier selections keep
    /// their old values.
    /// </summary>
    public static void SelectBegin(int nWndID, S_INFO_UID infoUid, GVWPOfficer.E_TYPE type)
    {
        SELECTED = new MgrWnd.SELECTED_PARAM();
        SELECTED.ID = nWndID;
        SELECTED.UID = infoUid;
        SELECTED.TYPE = type;
    }

    /// <summary>
    /// SELECTED stays null from here until the next SelectBegin.
    /// </summary>
    public static void SelectEnd()
    {
        SELECTED = null;
    }

    /// <summary>
    /// Returns null for an ID that is not registered.
    /// </summary>
    public static WndBase Find(int _id)
    {
        if (Inst.m_htWnd.ContainsKey(_id))
        {
            return Inst.m_htWnd[_id];
        }

        return null;
    }

    /// <summary>
    /// The as cast also gives null when the window exists but is not a T.
    /// </summary>
    public static T Find<T>(int _id)
        where T : WndBase
    {
        if (Inst.m_htWnd.ContainsKey(_id))
        {
            return Inst.m_htWnd[_id] as T;
        }

        return null;
    }

    /// <summary>
    /// Destroys through the window's own Destroy; this method does not touch m_htWnd itself.
    /// </summary>
    public static bool FindDestroy(int _id)
    {
        var wnd = Find(_id);
        if (wnd != null)
        {
            wnd.Destroy();
            return true;
        }

        return false;
    }

    public static bool FindDestroyWithAnime(int _id)
    {
        var wnd = Find(_id);
        if (wnd != null)
        {
            wnd.DestroyWithAnime();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Overwrites the stored ANIME_TYPE before closing, so the chosen animation plays instead of
    /// the one set at creation.
    /// </summary>
    public static bool FindDestroyWithAnime(int _id, InfoWnd.E_OPEN_ANIME eAnime)
    {
        var wnd = Find(_id);
        if (wnd != null)
        {
            wnd.INIT_INFO.ANIME_TYPE = eAnime;
            wnd.DestroyWithAnime();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the first window in dictionary order that has the attribute, contains the point, is
    /// in camera and is shown. When windows overlap, the result follows enumeration order, not Z.
    /// </summary>
    public static WndBase FindAttr(Vector2 vPos, int nAttr)
    {
        foreach (KeyValuePair<int, WndBase> pair in Inst.m_htWnd)
        {
            if (pair.Value.IsAttr(nAttr) == false)
            {
                continue;
            }

            if (pair.Value.IsInRect(vPos) == false)
            {
                continue;
            }

            if (pair.Value.IsInCam() == false)
            {
                continue;
            }

            if (pair.Value.IsShow() == false)
            {
                continue;
            }

            return pair.Value;
        }

        return null;
    }

    /// <summary>
    /// Matches only the top modal, and only when vPos lies in its rect and it is in camera. Unlike
    /// FindAttr, IsShow is not checked here.
    /// </summary>
    public static WndBase FindModal(Vector2 vPos)
    {
        foreach (KeyValuePair<int, WndBase> pair in Inst.m_htWnd)
        {
            if (pair.Value.IsAttr(64) == false)
            {
                continue;
            }

            // Peek throws on an empty stack, so this must only be called while a modal is open.
            if (pair.Value.ID != Inst.m_stModalID.Peek())
            {
                continue;
            }

            if (pair.Value.IsInRect(vPos) == false)
            {
                continue;
            }

            if (pair.Value.IsInCam() == false)
            {
                continue;
            }

            return pair.Value;
        }

        return null;
    }

    // ドロップする場所を探す場合
    public WndBase FindReceiver(WndBase Sender)
    {
        var vSender = Sender.GetTopLeft();
        // The drop point is the centre of the sender. A receiver matches when that point lies
        // strictly inside its rect and, if the sender has a movable type, the receiver's type is
        // the same.
        float fSX = vSender.x + Sender.INIT_SIZE.x / 2;
        float fSY = vSender.y + Sender.INIT_SIZE.y / 2;
        int nType = -1;
        // Without a param the sender keeps type -1, and any receiver whose rect holds the drop
        // point is accepted.
        if (Sender.INIT_INFO.PARAM != null)
        {
            WndParamMovable param = Sender.INIT_INFO.PARAM as WndParamMovable;
            nType = (int)param.TYPE;
        }

        foreach (var wndPair in m_htWnd)
        {
            var wnd = wndPair.Value;

            if (wnd.IsReceiver() == false)
            {
                continue;
            }

            // The sender's own parent and its children are excluded as drop targets.
            if (Sender.PARENT.ID == wnd.ID)
            {
                continue;
            }

            // 子要素に自分が居たら無視.
            if (Sender.CHILD.Find(k => k.ID == wnd.ID) != null)
            {
                continue;
            }

            // 表示されていなかったら無視.
            if (wnd.IsShow() == false)
            {
                continue;
            }

            var vTarget = wnd.GetTopLeft();
            // Example: a sender at (100, 100) sized 40x20 drops at (120, 110). A receiver at (100,
            // 100) sized 50x50 matches, because 100 < 120 < 150 and 100 < 110 < 150; a point
            // exactly on an edge does not match.
            if (vTarget.x < fSX)
            {
                if (vTarget.x + wnd.INIT_SIZE.x > fSX)
                {
                    if (vTarget.y < fSY)
                    {
                        if (vTarget.y + wnd.INIT_SIZE.y > fSY)
                        {
                            // OK.
                            bool bOk = false;

                            if (nType == -1)
                            {
                                bOk = true;
                            }
                            else
                            {
                                if (wnd.INIT_INFO.PARAM != null)
                                {
                                    WndParamMovable param_target = wnd.INIT_INFO.PARAM as WndParamMovable;
                                    if (nType == (int)param_target.TYPE)
                                    {
                                        bOk = true;
                                    }
                                }
                            }

                            if (bOk)
                            {
                                // The first match in dictionary order is returned, regardless of
                                // Z.
                                return wnd;
                            }
                        }
                    }
                }
            }
        }

        return null;
    }

    // 関数登録
    public static void ComboAdd(int nID, ChildComboBase rCombo)
    {
        // Registration goes through Dictionary.Add, so an ID that already has a combo makes it
        // throw.
        Inst.ComboAddInternal(nID, rCombo);
    }

    public static void ComboCloseAll()
    {
        // Closes every registered combo but leaves them all registered.
        Inst.ComboCloseAllInternal();
    }

    // 操作ロック ON
    public static void LockAdd()
    {
        // Every LockAdd needs exactly one LockDel. Each call adds a lock window and one count on
        // every sub UI that exists at that moment.
        Inst.LockAddInternal();
    }

    // メインのみ
    public static void LockAddMainOnly()
    {
        // A main-only lock must be released with LockDelMainOnly, so that the sub UI counts stay
        // balanced.
        Inst.LockAddMainOnlyInternal();
    }

    // メインのみWIthoutBlack
    public static void LockAddWithOutBlack()
    {
        // Works like LockAdd, but the lock window uses PATH_FRAME_NULL instead of PATH_LOCK.
        Inst.LockAddWithOutBlackInternal();
    }

    // 操作ロック OFF
    public static void LockDel()
    {
        // Removes the newest lock window and one count from each sub UI.
        Inst.LockDelInternal();
    }

    public static void LockDelMainOnly()
    {
        Inst.LockDelMainOnlyInternal();
    }

    public static void LockDelAll()
    {
        // Releases every lock at once, however many adds were made.
        Inst.LockDelAllInternal();
    }

    // 縦の解像度
    public static int GetHeight()
    {
        // Returns the manualHeight of the main root's UIRoot, or 0 when the root has no UIRoot.
        UIRoot uiRoot = Inst.m_objUIRoot.GetComponent<UIRoot>();
        if (uiRoot != null)
        {
            return uiRoot.manualHeight;
        }

        // エラー.
        return 0;
    }

    public static T CreateWindow<T>(InfoWnd _info)
        where T : WndBase
    {
        // Window IDs must be unique; when an ID is already registered, null is returned and
        // nothing is created.
        if (Inst.m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = null;

        // GC.lockup対策
        string strTypeOfT = typeof(T).ToString() + ":" + _info.ID;
        applyRoot = MgrGVPrefab.Inst.Spwan<T>(strTypeOfT);

        // A custom frame needs both ATLAS and SPRITE; with only one of them set, the default
        // branch runs.
        if (_info.ATLAS != null && _info.SPRITE != null)
        {
            UISlicedSprite slice = applyRoot.GetComponentInChildren<UISlicedSprite>();
            if (slice != null)
            {
                slice.atlas = _info.ATLAS;
                slice.spriteName = _info.SPRITE;
                slice.Tiled = (_info.FILL_TYPE == InfoWnd.E_FILL_TYPE.TILED) ? true : false;
                slice.color = Color.white;
            }
        }
        else
        {
            // Pooled instances may still carry another window's sprite, so the default atlas and
            // sprite are set again on each spawn.
            if (MgrGVPrefab.IsSpawnTarget<T>())
            {
                // ATLASとSPRITEを毎回初期化する.
                UISlicedSprite slice = applyRoot.GetComponentInChildren<UISlicedSprite>();
                if (slice != null)
                {
                    slice.atlas = Inst.ATLAS;
                    // The default sprite and tiling come from WndRsc for the type T.
                    slice.spriteName = WndRsc.GetSprite<T>();
                    slice.Tiled = WndRsc.GetTile<T>();
                    slice.color = Color.white;
                }
            }
        }

        // Placement, registration and OnCreate happen in CreateWidgetCommon, using the info's own
        // pivot.
        T wndT = Inst.CreateWidgetCommon<T>(_info, applyRoot, _info.PIVOT);

        return wndT;
    }

    /// <summary>
    /// These Create* wrappers forward to builders that each return null when the ID is already
    /// registered.
    /// </summary>
    public static WndLbl CreateLbl(InfoWnd _info)
    {
        return Inst.CreateLabel(_info);
    }

    public static WndLbl CreateEditLbl(InfoWnd _info)
    {
        return Inst.CreateEditLabel(_info);
    }

    public static WndCircleBtn CreateCircleBtn(InfoWnd _info)
    {
        return Inst.CreateCircleButton(_info);
    }

    public static WndBtn CreateBtn(InfoWnd _info)
    {
        return Inst.CreateButton(_info);
    }

    public static WndTgl CreateTgl(InfoWnd _info)
    {
        return Inst.CreateToggle(_info);
    }

    public static WndLblBtn CreateLblBtn(InfoWnd _info)
    {
        return CreateWindow<WndLblBtn>(_info);
    }

    public static WndLblCircleBtn CreateLblCircleBtn(InfoWnd _info)
    {
        return CreateWindow<WndLblCircleBtn>(_info);
    }

    public static WndSprite CreateSpr(InfoWnd _info)
    {
        return Inst.CreateSprite(_info);
    }

    public static WndSprite CreateSprTxtr(InfoWnd _info)
    {
        return Inst.CreateSpriteFromTexture(_info);
    }

    public static WndLine CreateLine(InfoWnd _info)
    {
        return CreateWindow<WndLine>(_info);
    }

    public static WndChk CreateChk(InfoWnd _info)
    {
        return Inst.CreateCheck(_info);
    }

    public static WndBar CreateBar(InfoWnd _info)
    {
        return Inst.CreateBarInternal(_info);
    }

    public static ChildEdit CreateEdit(InfoWnd _info)
    {
        return CreateWindow<ChildEdit>(_info);
    }

    public static ChildScrollBar CreateScr(InfoWnd _info)
    {
        return Inst.CreateScroll(_info);
    }

    public static Vector2 CalcTextSize(string _str, int nSize)
    {
        // An empty string is given zero width but one line of height.
        if (_str == string.Empty)
        {
            return new Vector2(0.0f, nSize);
        }

        // Example: a printed size of (3.5, 1) with nSize 20 gives (70, 20).
        Vector2 vSize = Inst.FONT.CalculatePrintedSize(_str, true, UIFont.SymbolStyle.None);
        // CalculatePrintedSize returns a size in units of one font size, so it is multiplied by
        // nSize.
        return new Vector2(vSize.x * nSize, vSize.y * nSize);
    }

    /// <summary>
    /// Each call loads a new NGUI_SUB root, takes a free slot and builds the window inside it with
    /// its own camera. depth sets the camera's draw order, and the caller's sprite and tiling are
    /// applied after creation.
    /// </summary>
    public static T CreateSubUI<T>(InfoWnd _info, int depth = 2)
        where T : WndBase
    {
        // info and _info refer to the same object, so setting CAMERA_TYPE here also changes the
        // caller's InfoWnd.
        InfoWnd info = _info;
        info.CAMERA_TYPE = InfoWnd.E_CAMERA_TYPE.SUB;

        // 新規NGUIルートをロード.
        GameObject subRoot = Instantiate(Resources.Load("WndSys/NGUI_SUB")) as GameObject;
        // Sub-UI indices run from 0 to MAX_SUBUI-1, and each has a matching Unity layer
        // "NGUI_SUB<n>". When all slots are used, -1 comes back and the Add on the next line would
        // reuse that key.
        int nNo = Inst.GetNewSubUIIndex();
        // The name must match a Unity layer, because CreateInSubUI moves the root onto
        // LayerMask.NameToLayer of this name.
        subRoot.name = "NGUI_SUB" + nNo.ToString();
        Inst.m_htSubUI.Add(nNo, subRoot);

        GameObject anchor;
        anchor = FindInternal(subRoot, "Anchor");
        // bNew true makes CreateInSubUI set up the sub camera, scaler and event mask from
        // info.PARAM_SUBUI.
        T returnWidget = Inst.CreateInSubUI<T>(_info, subRoot, anchor, true, depth);

        // サイズ決める.
        if (_info.ATLAS != null && _info.SPRITE != null)
        {
            returnWidget.ChangeSprite(_info.ATLAS, _info.SPRITE);

            // タイル化
            UISlicedSprite slice = returnWidget.GetComponentInChildren<UISlicedSprite>();

            if (slice != null)
            {
                slice.Tiled = (_info.FILL_TYPE == InfoWnd.E_FILL_TYPE.TILED) ? true : false;
            }
        }

        return returnWidget;
    }

    public static T CreateModal<T>(InfoWnd _info, WndYesNo.YesNoCallBack rClose = null, bool bTrueModal = false)
        where T : WndBase
    {
        // Each modal takes one lock, which CloseModal releases with LockDel before running the
        // callback.
        LockAdd();

        // The three modal stacks are pushed and popped together; CloseModal relies on their tops
        // referring to the same modal.
        Inst.m_stModalID.Push(_info.ID);
        Inst.m_stTrueModal.Push(bTrueModal);
        Inst.m_stNo.Push(rClose);

        InfoWnd info = _info;
        // Attribute 64 marks a window as modal; FindModal only matches windows that carry it.
        info.ATTR = info.ATTR | 64;
        info.CAMERA_TYPE = InfoWnd.E_CAMERA_TYPE.SUB;

        // 新規NGUIルートをロード.
        GameObject subRoot = Instantiate(Resources.Load("WndSys/NGUI_SUB")) as GameObject;
        int nNo = Inst.GetNewSubUIIndex();
        subRoot.name = "NGUI_SUB" + nNo.ToString();
        Inst.m_htSubUI.Add(nNo, subRoot);

        GameObject anchor;
        anchor = FindInternal(subRoot, "Anchor");
        // Modal sub cameras always use depth 2, the same as lock windows.
        T returnWidget = Inst.CreateInSubUI<T>(_info, subRoot, anchor, true, 2);

        // サイズ決める.
        if (_info.ATLAS != null && _info.SPRITE != null)
        {
            // タイル化
            UISlicedSprite slice = returnWidget.GetComponentInChildren<UISlicedSprite>();
            if (slice != null)
            {
                slice.atlas = _info.ATLAS;
                slice.spriteName = _info.SPRITE;
                slice.Tiled = (_info.FILL_TYPE == InfoWnd.E_FILL_TYPE.TILED) ? true : false;
            }
        }

        return returnWidget;
    }

    public static void CloseModal(bool bNo = true)
    {
        // スタックがなかったら止める.
        if (Inst.m_stModalID.Count == 0)
        {
            return;
        }

        // If the top modal window has already been destroyed, its caller has destroyed it and
        // releases its lock itself: only its stack entries are dropped.
        var wnd = Find(Inst.m_stModalID.Peek());
        if (wnd == null)
        {
            Inst.m_stModalID.Pop();
            Inst.m_stTrueModal.Pop();
            Inst.m_stNo.Pop();
            return;
        }

        // 先にロックを解除.
        LockDel();

        // 該当モーダルパラメータを抹消.
        Inst.m_stModalID.Pop();
        Inst.m_stTrueModal.Pop();
        // The stacks are popped before the callback runs, so a callback that opens another modal
        // pushes onto a consistent top.
        WndYesNo.YesNoCallBack rNo = Inst.m_stNo.Pop();

        // コールバック.
        if (bNo && rNo != null)
        {
            // With bNo false the modal closes without calling the callback. When the callback
            // runs, it receives the window's PARAM.
            rNo.Invoke(wnd.PARAM);
        }

        // ウィンドウを滅ぼす.
        wnd.Destroy();
    }

    /// <summary>
    /// Builds a window inside a sub root. Unlike CreateWidgetCommon, it always instantiates a fresh
    /// prefab copy, does not look up the ID first, and calls ApplyCreateInfo before resizing the
    /// children.
    /// </summary>
    public T CreateInSubUI<T>(InfoWnd _info, GameObject _subRoot, GameObject _anchor, bool bNew, int nDepth)
        where T : WndBase
    {
        InfoWnd info = _info;
        // The anchor is written into the caller's info, so the window and later position math see
        // the sub root's anchor.
        _info.ANCHOR = _anchor;

        // ベースを生成.
        GameObject applyRoot = Instantiate(WndRsc.Get<T>()) as GameObject;

        // IDを付加する.
        applyRoot.gameObject.name = typeof(T).ToString() + ":" + _info.ID;

        // Zレイヤを割り出す.
        int z = CalcZLayer(_info);
        // Z is written back before parenting, so FindZLayer and the window's stored info use the
        // same value.
        _info.Z = z;

        // Zレイヤに下ろして.
        applyRoot.transform.parent = FindZLayer(_anchor, z, info.LAYER_TYPE);

        // サブUIレイヤにチェンジ.
        ChangeLayersInObject(_subRoot, LayerMask.NameToLayer(_subRoot.name));

        // 座標を割り出し.
        applyRoot.transform.localPosition = CalcPos(_info, E_INNER_PIVOT.SUB_CENTER);

        // スケールを割り出し.
        applyRoot.transform.localScale = CalcRootScale(_info);

        // パターン分岐で使うコード
        T wndT = applyRoot.AddComponent<T>();

        // Info設定
        wndT.ApplyCreateInfo(_info);

        // ウィンドウはScaleで大きさを決める.
        Transform[] children = applyRoot.GetComponentsInChildren<Transform>();
        foreach (Transform child in children)
        {
            if (child != applyRoot.transform)
            {
                // Children take the width and height as scale, so a child sprite of unit size ends
                // up WIDTH by HEIGHT. GetComponentsInChildren skips inactive children by default,
                // so those keep their scale.
                child.localScale = new Vector3(_info.WIDTH, _info.HEIGHT, 0.0f);
            }
        }

        // Listに索引登録.
        Inst.m_htWnd.Add(_info.ID, wndT);

        if (bNew)
        {
            Camera cam = _subRoot.GetComponentInChildren<Camera>();
            WndParamSubUI subParam = info.PARAM_SUBUI;
            float fCamX = subParam.CAM_RECT.x;
            float fCamY = subParam.CAM_RECT.y;
            float fCamW = subParam.CAM_RECT.width;
            float fCamH = subParam.CAM_RECT.height;
            // Normalises the sub-camera rect from 960x600 design pixels to viewport space. Design
            // y grows downward and viewport y upward, so y is 1 minus the offset minus the bottom
            // edge. Example with ratio 1 and offsets 0: CAM_RECT (0, 0, 960, 600) gives viewport
            // (0, 0, 1, 1).
            cam.rect = new Rect(
                fCamX / 960.0f * MgrSystem.GetRealRatioW() + MgrSystem.GetRealOffsetXRatio(),
                1.0f - MgrSystem.GetRealOffsetYRatio() - (fCamY / 600.0f * MgrSystem.GetRealRatioH() + fCamH / 600.0f * MgrSystem.GetRealRatioH()),
                fCamW / 960.0f * MgrSystem.GetRealRatioW(),
                fCamH / 600.0f * MgrSystem.GetRealRatioH()
            );

            // モデル画面は暗くならないは便利.
            if (typeof(T).ToString().Equals("GVWndShipModel"))
            {
                // This type is matched by name, so the camera does not clear the screen and it
                // also gets a short far clip.
                cam.clearFlags = CameraClearFlags.Nothing;
                cam.farClipPlane = 10.0f;
            }

            cam.cullingMask = 0;
            // Cameras with a higher depth draw later, so this sub UI draws over cameras with a
            // lower depth.
            cam.depth = nDepth;

            UISubScaler scaler = _subRoot.GetComponentInChildren<UISubScaler>();
            // The sub camera's own cullingMask is set to 0 just above; the scaler is given the sub
            // layer mask and the scaler parameters instead.
            scaler.CULLING = (1 << LayerMask.NameToLayer(_subRoot.name));
            scaler.rParam = subParam;

            UICamera uiCam = _subRoot.GetComponentInChildren<UICamera>();
            // The sub UI accepts events only on its own layer until LockSub switches it to Lock.
            uiCam.eventReceiverMask = 1 << LayerMask.NameToLayer(_subRoot.name);

            if (wndT.PARENT != null)
            {
                // The parent records this sub root in SLAVE_SUBUI.
                wndT.PARENT.SLAVE_SUBUI = _subRoot;
            }

            wndT.UI_CAM = cam;
        }

        // えいっ.
        wndT.OnCreate();

        return wndT;
    }

    /* MGR FUNC *************************************************************/

    // 初期セットアップ
    protected void InitInternal()
    {
        // CalcPos and the label pivot lookup index PIVOT_TABLE by E_INNER_PIVOT, so both must hold
        // the same number of entries in the same order.
        if (PIVOT_TABLE.Length != System.Enum.GetValues(typeof(E_INNER_PIVOT)).Length)
        {
            Debug.LogError("PIVOT_TABLE.len != E_PIVOT.len");
        }

        // 新規NGUIルートをロード.
        GameObject baseRoot = Instantiate(Resources.Load("WndSys/NGUIRoot")) as GameObject;
        baseRoot.name = "NGUIRoot";

        // このシーンを初期シーン起点として格納
        DontDestroyOnLoad(baseRoot);

        m_objUIRoot = baseRoot;
        if (m_objUIRoot == null)
        {
            Debug.LogError("Please Create UI Root (2D)");
        }

        // The anchor is the default parent for windows created without their own ANCHOR.
        m_objUIAnchor = FindInternal(baseRoot, "Anchor");
        if (m_objUIAnchor == null)
        {
            Debug.LogError("Please Create UI Root (2D)");
        }
    }

    // 関数登録
    public void ComboAddInternal(int nID, ChildComboBase rCombo)
    {
        // Dictionary.Add throws on a duplicate ID, so a combo must be removed before its ID is
        // registered again.
        m_htCombo.Add(nID, rCombo);
    }

    // コンボ全消去
    public void ComboCloseAllInternal()
    {
        foreach (KeyValuePair<int, ChildComboBase> pair in m_htCombo)
        {
            pair.Value.CloseCombo();
        }
    }

    // 操作ロック ON
    protected void LockAddInternal()
    {
        // The main lock comes first. LockMain builds its window as a sub UI, so the LockSub call
        // after it also counts and locks that new sub root.
        LockMain();
        LockSub();
    }

    protected void LockAddMainOnlyInternal()
    {
        LockMain();
    }

    protected void LockAddWithOutBlackInternal()
    {
        LockMainWithOutBlack();
        LockSub();
    }

    // 操作ロック OFF
    protected void LockDelInternal()
    {
        // The root camera goes back to NGUI only when the last lock window is popped, while each
        // sub UI goes back to its own layer when its count reaches zero.
        UnLockMain();
        UnLockSub();
    }

    protected void LockDelMainOnlyInternal()
    {
        UnLockMain();
    }

    protected void LockDelAllInternal()
    {
        // Pops every main lock; once the last one is gone, UnLockMain restores the root camera's
        // mask.
        while (m_arLock.Count > 0)
        {
            UnLockMain();
        }

        // Entries in the sub-lock stacks are only the placeholder 1 pushed by LockSub, so they
        // are cleared without looking up any window.
        foreach (KeyValuePair<int, Stack<int>> pair in m_htSubLock)
        {
            pair.Value.Clear();
        }

        // With every stack empty, UnLockSub restores each sub UI camera's own layer mask.
        UnLockSub();
    }

    //========================================
    // InternalCreate
    protected WndLbl CreateLabel(InfoWnd _info)
    {
        // A duplicate ID returns null before any object is spawned.
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = null;

        // GC.lockup対策
        string strTypeOfT = typeof(WndLbl).ToString() + ":" + _info.ID;
        applyRoot = MgrGVPrefab.Inst.Spwan<WndLbl>(strTypeOfT);

        UILabel label = applyRoot.GetComponent<UILabel>();
        label.font = FONT;
        label.text = _info.TITLE;
        // The label's NGUI pivot comes from PIVOT_TABLE; for example, E_INNER_PIVOT.LEFT gives
        // Left, and the same pivot is passed to CalcPos.
        label.pivot = PIVOT_TABLE[(int)_info.PIVOT];
        label.color = _info.COLOR;

        return CreateWidgetCommon<WndLbl>(_info, applyRoot, _info.PIVOT);
    }

    /// <summary>
    /// Edit labels always anchor TopLeft in NGUI but are placed with the CENTER pivot, and
    /// CreateWidgetCommon writes CENTER into the info's PIVOT.
    /// </summary>
    protected WndLbl CreateEditLabel(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = Instantiate(WndRsc.Get<WndLbl>()) as GameObject;

        // IDを付加する.
        applyRoot.gameObject.name = typeof(WndLbl).ToString() + ":" + _info.ID;

        // Fontと文字を設定.
        applyRoot.GetComponent<UILabel>().font = FONT;
        applyRoot.GetComponent<UILabel>().text = _info.TITLE;
        applyRoot.GetComponent<UILabel>().pivot = UIWidget.Pivot.TopLeft;

        return CreateWidgetCommon<WndLbl>(_info, applyRoot, E_INNER_PIVOT.CENTER);
    }

    protected WndBtn CreateButton(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = null;

        // GC.lockup対策
        string strTypeOfT = typeof(WndBtn).ToString() + ":" + _info.ID;
        applyRoot = MgrGVPrefab.Inst.Spwan<WndBtn>(strTypeOfT);

        if (_info.ATLAS != null && _info.SPRITE != null)
        {
            // This branch does not null-check the slice, so the button prefab must contain a
            // UISlicedSprite whenever ATLAS and SPRITE are given.
            UISlicedSprite slice = applyRoot.GetComponentInChildren<UISlicedSprite>();
            slice.atlas = _info.ATLAS;
            slice.spriteName = _info.SPRITE;
            slice.Tiled = (_info.FILL_TYPE == InfoWnd.E_FILL_TYPE.TILED) ? true : false;
            slice.color = Color.white;
        }
        else
        {
            if (MgrGVPrefab.IsSpawnTarget<WndBtn>())
            {
                // ATLASとSPRITEを毎回初期化する.
                UISlicedSprite slice = applyRoot.GetComponentInChildren<UISlicedSprite>();
                if (slice != null)
                {
                    slice.atlas = Inst.ATLAS;
                    slice.spriteName = WndRsc.GetSprite<WndBtn>();
                    // Pooled default buttons are never tiled, unlike CreateWindow, which asks
                    // WndRsc.GetTile.
                    slice.Tiled = false;
                    slice.color = Color.white;
                }
            }
        }

        return CreateWidgetCommon<WndBtn>(_info, applyRoot, _info.PIVOT);
    }

    /// <summary>
    /// Toggles are always fresh prefab copies. Without both ATLAS and SPRITE, the prefab's own
    /// sprite stays.
    /// </summary>
    protected WndTgl CreateToggle(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = Instantiate(WndRsc.Get<WndTgl>()) as GameObject;

        // IDを付加する.
        applyRoot.gameObject.name = typeof(WndTgl).ToString() + ":" + _info.ID;

        if (_info.ATLAS != null && _info.SPRITE != null)
        {
            // タイル化
            UISlicedSprite slice = applyRoot.GetComponentInChildren<UISlicedSprite>();
            slice.atlas = _info.ATLAS;
            slice.spriteName = _info.SPRITE;
            slice.Tiled = (_info.FILL_TYPE == InfoWnd.E_FILL_TYPE.TILED) ? true : false;
        }

        return CreateWidgetCommon<WndTgl>(_info, applyRoot, _info.PIVOT);
    }

    /// <summary>
    /// Circle buttons keep the prefab's sprite; no atlas or sprite from the info is applied.
    /// </summary>
    protected WndCircleBtn CreateCircleButton(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = Instantiate(WndRsc.Get<WndCircleBtn>()) as GameObject;

        // IDを付加する.
        applyRoot.gameObject.name = typeof(WndCircleBtn).ToString() + ":" + _info.ID;

        return CreateWidgetCommon<WndCircleBtn>(_info, applyRoot, _info.PIVOT);
    }

    protected WndSprite CreateSprite(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = null;

        // GC.lockup対策
        string strTypeOfT = typeof(WndSprite).ToString() + ":" + _info.ID;
        applyRoot = MgrGVPrefab.Inst.Spwan<WndSprite>(strTypeOfT);

        UISprite sp = applyRoot.GetComponent<UISprite>();
        sp.atlas = _info.ATLAS;
        sp.spriteName = _info.SPRITE;
        sp.color = Color.white;
        // NGUI pivot Center is fixed here, while the info's PIVOT still decides the position in
        // CalcPos.
        sp.pivot = UIWidget.Pivot.Center;

        return CreateWidgetCommon<WndSprite>(_info, applyRoot, _info.PIVOT);
    }

    protected WndSprite CreateSpriteFromTexture(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = null;

        // GC.lockup対策
        string strTypeOfT = typeof(WndSprite).ToString() + ":" + _info.ID;
        applyRoot = MgrGVPrefab.Inst.Spwan<WndSprite>(strTypeOfT);

        UISprite sp = applyRoot.GetComponent<UISprite>();
        sp.atlas = _info.ATLAS;
        sp.spriteName = _info.SPRITE;
        sp.color = Color.white;
        if (_info.PARAM != null)
        {
            // When PARAM is set it must hold a Texture2D, because the cast throws otherwise. The
            // texture scale is reset to 1x1 so that no scale from earlier use remains.
            sp.material.mainTexture = (Texture2D)_info.PARAM;
            sp.material.mainTextureScale = new Vector2(1, 1);
        }
        return CreateWidgetCommon<WndSprite>(_info, applyRoot, _info.PIVOT);
    }

    protected WndChk CreateCheck(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = Instantiate(WndRsc.Get<WndChk>()) as GameObject;

        // IDを付加する.
        applyRoot.gameObject.name = typeof(WndChk).ToString() + ":" + _info.ID;

        return CreateWidgetCommon<WndChk>(_info, applyRoot, _info.PIVOT);
    }

    protected WndBar CreateBarInternal(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = Instantiate(WndRsc.Get<WndBar>()) as GameObject;

        // IDを付加する.
        applyRoot.gameObject.name = typeof(WndBar).ToString() + ":" + _info.ID;

        return CreateWidgetCommon<WndBar>(_info, applyRoot, _info.PIVOT);
    }

    protected ChildScrollBar CreateScroll(InfoWnd _info)
    {
        if (m_htWnd.ContainsKey(_info.ID))
        {
            return null;
        }

        // インスタンスを作る.
        GameObject applyRoot = Instantiate(WndRsc.Get<ChildScrollBar>()) as GameObject;

        // IDを付加する.
        applyRoot.gameObject.name = typeof(ChildScrollBar).ToString() + ":" + _info.ID;

        // Any other TYPE returns null after the object has already been instantiated.
        ChildParamScrollBar param = _info.PARAM as ChildParamScrollBar;
        // HORIZONTAL scroll bars are placed by their left edge and VERTICAL ones by their top
        // edge.
        switch (param.TYPE)
        {
            case ChildParamScrollBar.E_TYPE.HORIZONTAL:
                {
                    return CreateWidgetCommon<ChildScrollBar>(_info, applyRoot, E_INNER_PIVOT.LEFT);
                }
            case ChildParamScrollBar.E_TYPE.VERTICAL:
                {
                    return CreateWidgetCommon<ChildScrollBar>(_info, applyRoot, E_INNER_PIVOT.TOP);
                }
        }

        return null;
    }

    /// <summary>
    /// Shared tail of the create methods. It picks the anchor, copies its layer, computes Z,
    /// parents the object to the Z panel, positions and scales it, attaches a fresh T, sizes the
    /// children, then registers the window and calls OnCreate. ApplyCreateInfo runs after Z and
    /// PIVOT are written back, so the window stores the values actually used.
    /// </summary>
    protected T CreateWidgetCommon<T>(InfoWnd _info, GameObject _obj, E_INNER_PIVOT _pivot)
        where T : WndBase
    {
        //========================================
        // ローカル変数：アンカー
        GameObject Anchor = null;
        if (_info.ANCHOR == null)
        {
            Anchor = this.m_objUIAnchor;
        }
        else
        {
            Anchor = _info.ANCHOR;
        }

        // レイヤを同化させる.
        _obj.layer = Anchor.layer;
        // The whole hierarchy is moved onto the anchor's layer, so the camera of that root renders
        // it and sends it events.
        ChangeLayersInObject(_obj, _obj.layer);

        // Zレイヤを割り出す.
        int z = CalcZLayer(_info);
        _info.Z = z;

        // Zレイヤに下ろして.
        _obj.transform.parent = FindZLayer(Anchor, z, _info.LAYER_TYPE);

        // 座標を割り出し.
        _obj.transform.localPosition = CalcPos(_info, _pivot);

        // Pivotを更新.
        _info.PIVOT = _pivot;

        // スケールを割り出し.
        _obj.transform.localScale = CalcRootScale(_info);

        // Removeすることで対処.
        var com = _obj.GetComponent<T>();
        // A pooled object may still carry a component from its previous use, so it is removed and
        // AddComponent below gives a fresh one. Unity runs Destroy at the end of the frame, so
        // both components exist briefly.
        if (com != null)
        {
            Destroy(com);
        }

        // パターン分岐で使うコード
        T wndT = _obj.AddComponent<T>();

        // ウィンドウはScaleで大きさを決める.
        Transform[] children = _obj.GetComponentsInChildren<Transform>();
        foreach (Transform child in children)
        {
            // Child size is set through localScale (width, height); the root keeps the scale from
            // CalcRootScale.
            if (child != _obj.transform)
            {
                child.localScale = new Vector3(_info.WIDTH, _info.HEIGHT, 0.0f);
            }
        }

        // Info設定
        wndT.ApplyCreateInfo(_info);

        // Listに索引登録.
        Inst.m_htWnd.Add(_info.ID, wndT);

        // えいっ.
        wndT.OnCreate();

        return wndT;
    }

    protected int CalcZLayer(InfoWnd _info)
    {
        // Without a parent, the Z given in the info is used as is.
        int nZ = _info.Z;

        // 親が居たら親の上になる.
        if (_info.PARENT != null)
        {
            switch (_info.CHILD_TYPE)
            {
                case InfoWnd.E_CHILD_TYPE.NORMAL:
                    // NORMAL sits one step above the parent; SLAVE and OVER sit above the parent's
                    // highest child, by 1 and by 50. For example, a parent whose highest Z is 3
                    // gives SLAVE 4 and OVER 53.
                    nZ = _info.PARENT.INIT_INFO.Z + 1;
                    break;

                case InfoWnd.E_CHILD_TYPE.SLAVE:
                    nZ = _info.PARENT.GetHighestZ() + 1;
                    break;

                case InfoWnd.E_CHILD_TYPE.MANUAL:
                    // MANUAL keeps the given Z even when there is a parent.
                    nZ = _info.Z;
                    break;

                case InfoWnd.E_CHILD_TYPE.OVER:
                    nZ = _info.PARENT.GetHighestZ() + 50;
                    break;

                default:
                    // An unknown child type logs an error and falls back to the info's Z.
                    Debug.LogError("you have to add.");
                    break;
            }
        }

        return nZ;
    }

    protected Transform FindZLayer(GameObject _root, int _z, InfoWnd.E_LAYER_TYPE _layer)
    {
        switch (_layer)
        {
            case InfoWnd.E_LAYER_TYPE.NORMAL:
                {
                    // Panels are found by name anywhere under the root, so a matching name at any
                    // depth is reused.
                    GameObject panel = FindInObject(_root, "Panel" + _z.ToString());
                    // The panel's local z is -Z, so a higher Z is placed nearer the camera. FRONT
                    // is offset by -100, OVER by -200, MIDDLEBACK uses 20-Z and BACK uses 40-Z.
                    // For example, Z 5 gives NORMAL -5, FRONT -95, OVER -195, MIDDLEBACK 15 and
                    // BACK 35.
                    panel = (panel == null) ? CreateNewLayer(_root, _z, -_z) : panel;
                    return panel.transform;
                }

            case InfoWnd.E_LAYER_TYPE.FRONT:
                {
                    GameObject panelFront = FindInObject(_root, "PanelFront" + _z.ToString());
                    panelFront = (panelFront == null) ? CreateNewLayer(_root, _z, -100 + _z) : panelFront;
                    // CreateNewLayer always names the panel "Panel<n>", so the name is overwritten
                    // here to make later lookups of this layer type succeed.
                    panelFront.name = "PanelFront" + _z.ToString();
                    return panelFront.transform;
                }

            case InfoWnd.E_LAYER_TYPE.OVER:
                {
                    GameObject panelOver = FindInObject(_root, "PanelOver" + _z.ToString());
                    panelOver = (panelOver == null) ? CreateNewLayer(_root, _z, -200 + _z) : panelOver;
                    panelOver.name = "PanelOver" + _z.ToString();
                    return panelOver.transform;
                }

            case InfoWnd.E_LAYER_TYPE.MIDDLEBACK:
                {
                    GameObject panelMB = FindInObject(_root, "PanelMiddleBack" + _z.ToString());
                    panelMB = (panelMB == null) ? CreateNewLayer(_root, _z, 20 - _z) : panelMB;
                    panelMB.name = "PanelMiddleBack" + _z.ToString();
                    return panelMB.transform;
                }

            case InfoWnd.E_LAYER_TYPE.BACK:
                {
                    GameObject panelB = FindInObject(_root, "PanelBack" + _z.ToString());
                    panelB = (panelB == null) ? CreateNewLayer(_root, _z, 40 - _z) : panelB;
                    panelB.name = "PanelBack" + _z.ToString();
                    return panelB.transform;
                }

            default:
                Debug.LogError("You have to add other case:" + _layer);
                break;
        }

        // Null comes back only for an unknown layer type; a caller that uses it as parent leaves
        // the window at the scene root.
        return null;
    }

    //========================================
    // 新しいレイヤを作る.

    protected GameObject CreateNewLayer(GameObject objRoot, int nIndex, int nNewZ)
    {
        GameObject newPanel = null;
        GameObject panelPrefab = Resources.Load("WndSys/Panel") as GameObject;
        newPanel = (GameObject)MonoBehaviour.Instantiate(panelPrefab);
        // Each panel takes the root's layer so that it renders and receives events through the
        // same camera as the root.
        newPanel.name = "Panel" + nIndex.ToString();
        newPanel.transform.parent = objRoot.transform;
        // nNewZ sets the local z, while nIndex only names the panel.
        newPanel.transform.localPosition = new Vector3(0.0f, 0.0f, nNewZ);
        // Scale 1 keeps the panel from changing the size of the windows under it.
        newPanel.transform.localScale = Vector3.one;
        newPanel.layer = objRoot.layer;

        return newPanel;
    }

    protected Vector3 CalcPos(InfoWnd _info, E_INNER_PIVOT ePivot)
    {
        // 算出表.
        float nX = 0, nY = 0, nZ = 0;

        //========================================
        // 絶対に通る処理
        switch (ePivot)
        {
            case E_INNER_PIVOT.CENTER:
                {
                    // Y grows downward in the info but upward in NGUI, hence the negation. For
                    // example, X 100, Y 50, W 200, H 80 gives the centre (200, -90).
                    nX = _info.X + _info.WIDTH / 2;
                    nY = -_info.Y - _info.HEIGHT / 2;
                    break;
                }
            case E_INNER_PIVOT.CENTER_LR_LBL:
                {
                    nX = _info.X;
                    // CENTER_LR_LBL keeps X at the left edge and centres vertically, while
                    // CENTER_TB_LBL centres horizontally and keeps the top edge.
                    nY = -_info.Y - _info.HEIGHT / 2;
                    break;
                }
            case E_INNER_PIVOT.CENTER_TB_LBL:
                {
                    nX = _info.X + _info.WIDTH / 2;
                    nY = -_info.Y;
                    break;
                }
            case E_INNER_PIVOT.TOPLEFT:
                {
                    nX = _info.X;
                    // TOPLEFT uses the info position as it is and only flips Y; for example, (30,
                    // 40) gives (30, -40).
                    nY = -_info.Y;
                    break;
                }
            case E_INNER_PIVOT.TOP:
                {
                    nX = _info.X + _info.WIDTH / 2;
                    nY = -_info.Y;
                    break;
                }
            case E_INNER_PIVOT.LEFT:
                {
                    nX = _info.X;
                    nY = -_info.Y - _info.HEIGHT / 2;
                    break;
                }
            case E_INNER_PIVOT.RIGHT:
                {
                    // RIGHT uses the same anchor point as LEFT; only the label pivot taken from
                    // PIVOT_TABLE differs.
                    nX = _info.X;
                    nY = -_info.Y - _info.HEIGHT / 2;
                    break;
                }
            case E_INNER_PIVOT.SUB_CENTER:
                {
                    nX = _info.X + _info.WIDTH / 2;
                    nY = -_info.Y - _info.HEIGHT / 2;
                    break;
                }
            default:
                // An unknown pivot logs an error and leaves the position at the origin before any
                // parent offset.
                Debug.LogError("you have to add. [" + ePivot + "]");
                break;
        }

        //========================================
        // オプション条件に応じて通る処理
        switch (ePivot)
        {
            case E_INNER_PIVOT.CENTER:
            case E_INNER_PIVOT.CENTER_LR_LBL:
            case E_INNER_PIVOT.CENTER_TB_LBL:
            case E_INNER_PIVOT.TOPLEFT:
            case E_INNER_PIVOT.TOP:
            case E_INNER_PIVOT.LEFT:
            case E_INNER_PIVOT.RIGHT:
                {
                    if (_info.PARENT != null)
                    {
                        // 親の左上座標を足す.
                        Vector2 vLeftTop = _info.PARENT.GetTopLeft();
                        // The parent's top-left is added in the same flipped convention. For
                        // example, a parent at (200, 100) and a CENTER child at (200, -90) end at
                        // (400, -190).
                        nX += vLeftTop.x;
                        nY -= vLeftTop.y;
                    }
                    break;
                }
            // Sub-UI windows are positioned inside their own camera rect, so the parent offset is
            // not added.
            case E_INNER_PIVOT.SUB_CENTER:
                break;
            default:
                Debug.LogError("you have to add. [" + ePivot + "]");
                break;
        }

        // 座標として返す.
        return new Vector3(nX, nY, nZ);
    }

    protected Vector3 CalcRootScale(InfoWnd _info)
    {
        float fX = 1.0f, fY = 1.0f, fZ = 1.0f;

        switch (_info.SCALE_TYPE)
        {
            case InfoWnd.E_SCALE_TYPE.ROOT:
                // ROOT scaling copies SX and SY, while z stays 1.
                fX = _info.SX;
                fY = _info.SY;
                break;
            // With CHILD scaling the root stays at scale 1, and size comes only from the child
            // scale.
            case InfoWnd.E_SCALE_TYPE.CHILD:
                //［タイル化］タイプのWindowにはRootScale変更機能がない.
                break;
            default:
                Debug.LogError("Add new case.");
                break;
        }

        return new Vector3(fX, fY, fZ);
    }

    public void RefreshSubUI()
    {
        List<int> arDelete = new List<int>();

        foreach (KeyValuePair<int, GameObject> pair in m_htSubUI)
        {
            GameObject obj = pair.Value;

            int nCount = 0;
            // An exception while counting is logged, and the count reached so far decides whether
            // the sub UI is removed.
            try
            {
                foreach (KeyValuePair<int, WndBase> wnd in m_htWnd)
                {
                    // A sub UI counts as still in use while any registered window shares its
                    // layer.
                    if (wnd.Value.gameObject.layer == obj.layer)
                    {
                        nCount++;
                    }
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }

            // An empty sub UI has its lock stack cleared and is then destroyed outside the loop,
            // because the dictionary cannot be changed during enumeration.
            if (nCount == 0)
            {
                // 連結するロックが居たら削除する.
                if (m_htSubLock.ContainsKey(obj.layer))
                {
                    // Only the stack is cleared; the key stays for a later sub UI that lands on
                    // the same layer.
                    m_htSubLock[obj.layer].Clear();
                }

                arDelete.Add(pair.Key);
            }
        }

        // Destroyを実行する.
        foreach (int nKey in arDelete)
        {
            Destroy(m_htSubUI[nKey]);
            m_htSubUI.Remove(nKey);
        }

        Debug.Log("Refresh Sub UI ( this function is slow ).");
        // The flag is cleared only after the sweep, so each NotifyRefreshSubUI call leads to
        // exactly one sweep on the next Update.
        m_bNeedRefreshSubUI = false;
    }

    // 処理抑止
    protected void LockMain()
    {
        // すべて素通りO.K.
        UICamera uiLock = m_objUIRoot.GetComponentInChildren<UICamera>();
        // While a lock exists, the root camera only accepts events on the "Lock" layer, so
        // ordinary widgets on "NGUI" stop receiving input.
        uiLock.eventReceiverMask = 1 << LayerMask.NameToLayer("Lock");

        // Lock windows use ID 2 unless that ID is taken, in which case a fresh ID from the 100000
        // range is used instead, so nested locks never collide.
        int i = 2;
        // The lock window takes the current front-most Z plus one, so it is created after and
        // above every window registered at that moment.
        if (Find(i) != null)
        {
            i = GetNewWindowID();
        }

        //========================================
        // 黒いブロック

        // Lock先頭.
        InfoWnd infoLock = new InfoWndC(
                i,
                Inst.ATLAS,
                PATH_LOCK,
                0, 0, 1060, 700,
                null,
                null,
                null
            );

        // Zオーダーを設定.
        int nFront = Inst.FindFrontLayer();
        // One above the current front-most Z, so the lock covers every registered window.
        infoLock.Z = nFront + 1;

        // The lock spans the whole 960x600 design screen on its own sub camera.
        infoLock.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);

        // Lockを作成.
        WndBase retWidget = CreateSubUI<WndLock>(infoLock, 2);
        // UnLockMain later finds and destroys the window through this pushed ID. CreateSubUI has
        // also put the lock in a sub UI slot of its own.
        m_arLock.Push(retWidget.ID);
    }

    //========================================

    protected void LockMainWithOutBlack()
    {
        // すべて素通りO.K.
        UICamera uiLock = m_objUIRoot.GetComponentInChildren<UICamera>();
        // Same as LockMain except for the frame resource. The event mask switches before the lock
        // window exists.
        uiLock.eventReceiverMask = 1 << LayerMask.NameToLayer("Lock");

        int i = 2;
        if (Find(i) != null)
        {
            i = GetNewWindowID();
        }

        //========================================
        // 黒いブロック
        InfoWnd infoLock = new InfoWndC(
                i,
                Inst.ATLAS,
                Inst.PATH_FRAME_NULL,
                0, 0, 1060, 700,
                null,
                null,
                null
            );

        // Zオーダーを設定.
        int nFront = Inst.FindFrontLayer();
        infoLock.Z = nFront + 1;

        infoLock.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);

        // Lockを作成.
        WndBase retWidget = CreateSubUI<WndLock>(infoLock, 2);
        m_arLock.Push(retWidget.ID);
    }

    protected void LockSub()
    {
        foreach (KeyValuePair<int, GameObject> pair in m_htSubUI)
        {
            GameObject obj = pair.Value;

            UICamera uiLock = obj.GetComponentInChildren<UICamera>();
            // Every sub UI camera, including ones already locked, is set to accept only Lock layer
            // events.
            uiLock.eventReceiverMask = 1 << LayerMask.NameToLayer("Lock");

            if (m_htSubLock.ContainsKey(obj.layer) == false)
            {
                m_htSubLock.Add(obj.layer, new Stack<int>());
            }

            // The pushed value is only a counter entry; UnLockSub restores the sub camera's own
            // layer mask once this stack is empty.
            m_htSubLock[obj.layer].Push(1);
        }
    }

    protected void UnLockMain()
    {
        if (m_arLock.Count == 0)
        {
            // A delete with no lock left logs an error and changes nothing.
            Debug.LogError("not_found_lock_window.");
            return;
        }

        int nID = m_arLock.Pop();
        WndBase lockChild = Find(nID);
        if (lockChild != null)
        {
            // A lock window already destroyed elsewhere still has its ID popped here.
            lockChild.Destroy();
        }

        // 最後のLockだったらイベントレシーバーを閉じる.

        if (m_arLock.Count == 0)
        {
            UICamera uiLock = m_objUIRoot.GetComponentInChildren<UICamera>();
            uiLock.eventReceiverMask = 1 << LayerMask.NameToLayer("NGUI");
        }
    }

    protected void UnLockSub()
    {
        foreach (KeyValuePair<int, GameObject> pair in m_htSubUI)
        {
            GameObject obj = pair.Value;

            if (m_htSubLock.ContainsKey(obj.layer))
            {
                if (m_htSubLock[obj.layer].Count > 0)
                {
                    // An empty stack is not popped, so extra deletes cannot push the count below
                    // zero.
                    m_htSubLock[obj.layer].Pop();
                }
            }

            if (m_htSubLock.ContainsKey(obj.layer) == false
                || m_htSubLock[obj.layer].Count == 0)
            {
                // Sub UIs with no entry at all are reset too. The restored mask comes from the sub
                // root's name, which matches its layer name "NGUI_SUB<n>".
                UICamera uiLock = obj.GetComponentInChildren<UICamera>();
                // ロック防止
                uiLock.eventReceiverMask = 1 << LayerMask.NameToLayer(obj.name);
            }
        }
    }

    //========================================

    protected int GetNewSubUIIndex()
    {
        // Returns the lowest free slot, so freed indices are reused; for example, with 0 and 2 in
        // use it returns 1.
        for (int i = 0; i < MAX_SUBUI; i++)
        {
            if (m_htSubUI.ContainsKey(i))
            {
                continue;
            }

            return i;
        }

        // おっきすぎ.
        Debug.LogError("SubUI Created Too Much.");

        return -1;
    }

    /// <summary>
    /// Returns null for a null object before searching, because FindInternal needs a non-null
    /// object.
    /// </summary>
    public static GameObject FindInObject(GameObject _obj, string _name)
    {
        if (_obj == null)
        {
            return null;
        }

        return FindInternal(_obj, _name);
    }

    protected static GameObject FindInternal(GameObject _obj, string _name)
    {
        if (_obj.transform.childCount == 0)
        {
            // Only descendants are compared, never the object itself.
            return null;
        }

        // Direct children are checked before any recursion, so a shallower match wins over a
        // deeper one with the same name.
        foreach (Transform child in _obj.transform)
        {
            GameObject obj = child.gameObject;
            if (obj.name == _name)
            {
                return obj;
            }
        }

        foreach (Transform child in _obj.transform)
        {
            // Recurses depth-first into each child only after every direct child has been compared
            // by name.
            GameObject obj = FindInternal(child.gameObject, _name);
            if (obj != null)
            {
                return obj;
            }
        }

        return null;
    }

    /// <summary>
    /// GetComponentsInChildren includes the object itself and, by default, only active descendants,
    /// so inactive children keep their old layer.
    /// </summary>
    protected static void ChangeLayersInObject(GameObject _obj, int nLayer)
    {
        Transform[] transforms = _obj.GetComponentsInChildren<Transform>();
        foreach (var child in transforms)
        {
            child.gameObject.layer = nLayer;
        }
    }
    /* INNER CLASSES ********************************************************/

    public delegate WndBase CreateFunc(InfoWnd _info);

    /// <summary>
    /// CreateInSubUI always uses SUB_CENTER, which CalcPos places without adding the parent offset.
    /// </summary>
    public enum E_INNER_PIVOT
    {
        CENTER,
        CENTER_LR_LBL,
        CENTER_TB_LBL,
        TOPLEFT,
        TOP,
        LEFT,
        RIGHT,
        SUB_CENTER,
    }

    /// <summary>
    /// Holds the selection set by SelectBegin. TYPE is nullable, so a selection with no type
    /// differs from one holding the enum's default value.
    /// </summary>
    public class SELECTED_PARAM
    {
        public int ID { get; set; }

        public S_INFO_UID UID { get; set; }

        public GVWPOfficer.E_TYPE? TYPE { get; set; }

        public bool IsValid()
        {
            // This reads this instance, so Clone copies are judged by their own values.
            return ID != 0 && UID != null;
        }

        public SELECTED_PARAM Clone()
        {
            // MemberwiseClone copies fields shallowly, so the copy and the original share the same
            // UID reference.
            return (SELECTED_PARAM)this.MemberwiseClone();
        }

        public bool IsEqual(SELECTED_PARAM other)
        {
            // The default of a class is null, so this is a null check.
            if (other == default(SELECTED_PARAM))
            {
                return false;
            }

            // UID is compared with S_INFO_UID's == operator, which is reference equality unless
            // that type overloads it. Two null TYPEs are equal, and the HasValue check keeps a
            // null TYPE from matching one that holds the default value.
            return
                ID == other.ID &&
                UID == other.UID &&
                TYPE.GetValueOrDefault() == other.TYPE.GetValueOrDefault() &&
                TYPE.HasValue == other.TYPE.HasValue;
        }
    }

    /// <summary>
    /// Height of the band between the top of the screen and the view bodies. A 450-high window
    /// centred on the 600-high screen (y 75) and moved down by it starts at y 113, where the
    /// view bodies begin.
    /// </summary>
    public const int WINDOW_TITLE_HEIGHT = 38;

    // 演出・メッセージ用サブUIのカメラ深度（演出の Emit と同じ）
    public const int MSGBOX = 75;
}
