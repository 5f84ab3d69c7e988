/*
 * Shows a 3D ship model inside a UI window, lit by a single directional light named "Ship3DLight".
 * OnCreate resolves the model and colours from a GVCPShipInfo parameter and looks up the camera
 * location for that model. It then replaces any existing light of that name, creates the ship
 * through MgrGVShip, and places, scales and rotates it from the camera data. The public setters
 * adjust the ship or light afterwards and do nothing while the object they change is null. Destroy
 * removes both objects.
 */
using UnityEngine;

public class GVWndShipModel : WndBase {
    #region -Constant-
    public const int WIDTH_STD = 295;
    public const int HEIGHT_STD = 340;
    private const int WIDTH_SMALL = 257;
    private const int HEIGHT_SMALL = 379;
    #endregion

    private ShipDisplay m_rShip;
    private GameObject m_objLight;

    /// <summary>
    /// The base scale chosen in OnCreate, 0.05 or 0.035. SetShipScale multiplies it by its
    /// argument.
    /// </summary>
    private float m_fScale;
    /// <summary>
    /// Added to the Y rotation by both OnCreate and SetShipRot, so callers give angles without this
    /// 180-degree turn.
    /// </summary>
    private float m_fRotYOffset = 180f;

    /// <summary>
    /// The scale saved by HideByScaling. Zero means nothing is saved, and ShowByScaling then leaves
    /// the scale alone.
    /// </summary>
    private Vector3 m_vShipHideTemp = Vector3.zero;

    public GVWndShipModel()
        : base() {
    }

    #region -Func-
    void Start() {

    }

    // Update is called once per frame
    void Update() {
        base.Update();
    }

    public override void OnCreate() {
        MgrGVShip.S_INFO_CREATE rInfo = new MgrGVShip.S_INFO_CREATE();
        GVCPShipInfo rShipInfo = GetParam<GVCPShipInfo>();

        // Data is taken from the first positive source: an owned ship by UID, then a ship base ID,
        // then a raw MODEL_ID. If none is positive, OnCreate returns without calling
        // base.OnCreate.
        if (rShipInfo.UID > 0) {
            S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID(rShipInfo.UID);
            if(rShip != null) {
                rInfo.MODEL_ID = rShip.MODEL_ID;
                rInfo.SYMBOL_ID = rShip.GetSymbolID();
                rInfo.SYMBOL_COLOR_INDEX = rShip.SYMBOL_COLOR;
                rInfo.BODY_COLOR_INDEX = rShip.BODY_COLOR;
                rInfo.SAIL_COLOR_INDEX = rShip.SAIL_COLOR;

                S_FIX_SHIP_BASE rBase = MgrGVFix.FindDataShipBase(rShip.KIND_ID);
                if(rBase != null) {
                    // When the ship's kind has base data, its MODEL_ID replaces the ship's own
                    // MODEL_ID.
                    rInfo.MODEL_ID = rBase.MODEL_ID;
                }
            }
        } else if (rShipInfo.ID > 0) {
            S_FIX_SHIP_BASE rBase = MgrGVFix.FindDataShipBase(rShipInfo.ID);
            if(rBase != null) {
                rInfo.MODEL_ID = rBase.MODEL_ID;
                rInfo.BODY_COLOR_INDEX = rBase.BODY_COLOR;
                rInfo.SAIL_COLOR_INDEX = rBase.SAIL_COLOR;
            }
        } else if (rShipInfo.MODEL_ID > 0) {
            rInfo.MODEL_ID = rShipInfo.MODEL_ID;
            rInfo.BODY_COLOR_INDEX = 0;
            rInfo.SAIL_COLOR_INDEX = 0;
        } else {
            return;
        }

        // In colour-change mode, the first listed part of KIND 2 supplies the symbol ID, and the
        // symbol colour comes from the parameter.
        if(rShipInfo.MODE == GVCPShipInfo.E_MODE.CHANGE_COLOR) {
            for(int i = 0; i < rShipInfo.PARTS.Length; ++i) {
                if(rShipInfo.PARTS[i] > 0) {
                    S_FIX_SHIP_PARTS rParts = MgrGVFix.FindDataShipParts(rShipInfo.PARTS[i]);
                    if(rParts.KIND == 2) {
                        rInfo.SYMBOL_ID = rParts.ID;
                        break;
                    }
                }
            }

            rInfo.SYMBOL_COLOR_INDEX = rShipInfo.SYMBOL_COLOR_INDEX;
        }

        S_FIX_CAMERA_LOCATION rCam = MgrGVFix.FindDataCameraLocation(rInfo.MODEL_ID);
        // Without camera data for the model, OnCreate stops before any light or ship is made and
        // without calling base.OnCreate.
        if (rCam == null)
            return;

        GameObject existingLight = GameObject.Find("Ship3DLight");
        if (existingLight != null)
        {
            // DestroyImmediate removes the old light at once rather than at the end of the frame,
            // so two lights of this name never coexist.
            GameObject.DestroyImmediate(existingLight);
        }
        m_objLight = new GameObject("Ship3DLight");
        Light rLight = m_objLight.AddComponent<Light>();
        m_objLight.transform.position = Vector3.zero;
        rLight.type = LightType.Directional;
        rLight.color = Color.gray;
        rLight.transform.localRotation = Quaternion.Euler(rCam.GetLitRot());

        int nID = MgrGVShip.Inst.CreateShip(rInfo);
        m_rShip = MgrGVShip.Find(nID) as ShipDisplay;
        // If the ship can't be found, base.OnCreate still runs, but the light created above stays.
        if (m_rShip == null) {
            base.OnCreate();
            return;
        }

        // Stops every animation on the model so it is shown still.
        foreach (Animation rAnim in m_rShip.gameObject.GetComponentsInChildren<Animation>()) {
            rAnim.Stop();
        }

        Vector3 vPos = (Vector3)rCam.GetPos();
        vPos.z = 2.0f;
        Vector3 vRot = rCam.GetRot();
        vRot.y += m_fRotYOffset;
        // CalcWidth returns WIDTH_SMALL, so a window sized with it takes the 0.035 branch and the
        // ship is raised 0.2. Example: a camera SCALE of 2 gives a final scale of 0.07, against
        // 0.1 in the other branch.
        bool isCorrectRatio = (INIT_SIZE.x == WIDTH_SMALL);

        if(false == isCorrectRatio)
        {
            m_fScale = 0.05f;
        } else
        {
            m_fScale = 0.035f;
            vPos.y += 0.2f;
        }

        float fScale = m_fScale * rCam.SCALE;
        m_rShip.transform.localScale = new Vector3(fScale, fScale, fScale);
        m_rShip.transform.position = vPos;
        m_rShip.transform.localRotation = Quaternion.Euler(vRot);

        // The ship and all its children are moved to the anchor's layer, because
        // GetComponentsInChildren also returns the root transform.
        if (INIT_INFO.ANCHOR) {
            GameObject guiRoot = INIT_INFO.ANCHOR;
            m_rShip.gameObject.layer = guiRoot.layer;
            Transform[] childrenTransforms = m_rShip.gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform trans in childrenTransforms) {
                trans.gameObject.layer = guiRoot.layer;
            }
        }

        base.OnCreate();

    }

    public void SetShipPos(Vector3 vPos) {
        if (m_rShip == null)
            return;

        // Keeps the ship's current local Z and replaces only X and Y.
        vPos.z = m_rShip.transform.localPosition.z;
        //should not SET
        m_rShip.transform.position = vPos;
    }

    public void SetShipRot(Vector3 vRot) {
        if (m_rShip == null)
            return;

        // Example: a vRot.y of 30 is applied as 210.
        vRot.y += m_fRotYOffset;
        m_rShip.transform.localRotation = Quaternion.Euler(vRot);
    }

    public void SetShipScale(float fScale) {
        if (m_rShip == null)
            return;

        // The argument is relative to the base scale, so 1 restores OnCreate's scale only when the
        // camera SCALE was 1.
        float fScal = m_fScale * fScale;
        m_rShip.transform.localScale = new Vector3(fScal, fScal, fScal);
    }

    public void SetLitRot(Vector3 vRot) {
        if (m_objLight == null)
            return;

        m_objLight.transform.localRotation = Quaternion.Euler(vRot);
    }

    public override void Destroy() {
        if (m_rShip != null)
            GameObject.Destroy(m_rShip.gameObject);

        GameObject.Destroy(m_objLight);
        base.Destroy();
    }

    public void HideByScaling() {
        if (m_rShip == null)
            return;

        m_vShipHideTemp = m_rShip.transform.localScale;
        m_rShip.transform.localScale = Vector3.zero;
    }

    public void ShowByScaling() {
        if (m_rShip == null)
            return;

        if (m_vShipHideTemp != Vector3.zero)
        {
            m_rShip.transform.localScale = m_vShipHideTemp;
        }
    }

    public void ShowWithAnimation() {
    }

    public void SetShipParent(Transform parent_trans, bool worldPositionStays = true) {
        if (m_rShip == null)
            return;

        m_rShip.transform.parent = parent_trans;
    }

    public void ShipRepos(Vector2 vPosOffset) {
        if (m_rShip == null)
            return;

        Vector3 kPos = m_rShip.transform.localPosition;

        // Sets local X and Y directly to the offset and keeps the local Z.
        m_rShip.transform.localPosition = new Vector3(vPosOffset.x, vPosOffset.y, kPos.z);
    }

    public void DisableCollider() {
        if (m_rShip == null)
            return;

        BoxCollider[] childColliders;
        childColliders = m_rShip.gameObject.GetComponentsInChildren<BoxCollider>();
        foreach (BoxCollider childCollider in childColliders)
        {
            childCollider.enabled = false;
        }
    }

    public static int CalcWidth() {
        return WIDTH_SMALL;
    }

    public static int CalcHeight() {
        return HEIGHT_SMALL;
    }

    #endregion
}
