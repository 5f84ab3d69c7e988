/*
 * Plays a frame-by-frame CG animation in a 960x600 window. Emit builds the window with a given ID,
 * parent, offset and Z. OnCreate marks the product WIND_STORM, disables cancelling and starts
 * CoFunc by name, and StopProductCoroutine stops it through that same name. CoFunc shows
 * LVUP_WIND_01 at double scale, swaps in 23 more CG images one every 2*FPS, then sets m_eState to
 * PRODUCT_END.
 */
using System.Collections;
using UnityEngine;


public class GVProductWindStorm : GVProductBase
{
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }


    //生成.
    public override void OnCreate()
    {
        m_eProduct = E_PRODUCT.WIND_STORM;
        m_eCancel = E_CANCEL.DISABLE;
        base.StartCoroutine("CoFunc");
        base.OnCreate();
    }

    public static int CalcWidth() { return 960; }
    public static int CalcHeight() { return 600; }

    public static GVProductWindStorm Emit(int nWndID, WndBase wndParent, int nOX, int nOY, int nZ)
    {
        int nWidth = CalcWidth(); int nHeight = CalcHeight();
        InfoWnd rInfo = new InfoWnd(nWndID, nOX, nOY, nWidth, nHeight, wndParent);
        rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        rInfo.Z = nZ;
        return MgrWnd.CreateWindow<GVProductWindStorm>(rInfo);
    }


    protected override void StopProductCoroutine()
    {
        base.StopCoroutine("CoFunc");
    }


    private IEnumerator CoFunc()
    {
        m_eState = E_STATE.PRODUCT;
        int nDefScale = 2;

        int nMaxZ = GetHighestZ() + 1;

        E_SYS_PRODCUTCG eCGID = E_SYS_PRODCUTCG.LVUP_WIND_01;
        int nW = MgrGVAtlas.WidthProductCG((int)eCGID) * nDefScale;
        int nH = MgrGVAtlas.HeightProductCG((int)eCGID) * nDefScale;
        IWProductCG rInfo = new IWProductCG(eCGID, 0, 0, this);
        rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        rInfo.Z = nMaxZ + 1;
        WndBase rWnd = MgrWnd.CreateSpr(rInfo);
        rWnd.SetScale(nDefScale);
        rWnd.SetPos(new Vector2(213f, 380f));

        yield return new WaitForSeconds(2 * FPS);

        // Index 0 matches the first frame's (213, 380); the loop reads indices 1 through 23.
        int[] arX = new int[] { 213, 226, 254, 402, 415, 207, 206, 191, 193, 198, 200, 295, 435, 305, 310, 310, 107, 107, 121, 71, 107, 132, 216, 366 };
        int[] arY = new int[] { 380, 363, 328, 326, 324, 379, 302, 300, 290, 242, 228, 225, 217, 220, 159, 159, 125, 125, 101, 97, 97, 187, 197, 197 };

        for (int i = 1; i < 24; ++i)
        {
            // The frames are enum values 16 through 38.
            eCGID = (E_SYS_PRODCUTCG)(15 + i);
            float nNewW = MgrGVAtlas.WidthProductCG((int)eCGID) * 2;
            float nNewH = MgrGVAtlas.HeightProductCG((int)eCGID) * 2;
            rWnd.ChangeSprite(MgrGVAtlas.AtlasProductCG((int)eCGID), MgrGVAtlas.PathProductCG((int)eCGID));
            // The position is the table entry plus half the doubled frame size.
            rWnd.SetPos(new Vector2(arX[i] + nNewW / 2.0f, arY[i] + nNewH / 2.0f));
            // Scale becomes 2 * newSize / firstSize per axis, e.g. a frame half as wide as the
            // first gets x scale 1.
            nNewW /= nW; nNewH /= nH;
            rWnd.SetScale(nNewW * nDefScale, nNewH * nDefScale);
            yield return new WaitForSeconds(2f * FPS);
        }

        m_eState = E_STATE.PRODUCT_END;
        yield return null;
    }
}
