/*
 * Scrolls a looping strip behind other content. OnCreate sets the product kind and starts CoFunc
 * by name. CoFunc lays a dark fill over the whole area at the highest Z, then places four copies
 * of one image 400 apart, one Z above the fill. Each frame it shifts the copies right by up to 400
 * pixels over a 10*FPS period and wraps, so the strip flows continuously. It never sets
 * PRODUCT_END and keeps running until StopProductCoroutine stops it.
 */
using System.Collections;
using UnityEngine;

public class GVProductFlowBG : GVProductBase//IWGVProduct.
{
    public GVProductFlowBG() : base() { }
    public void Start() { base.Start(); }
    public void Update() { base.Update(); }

    //	Initialize.	------------------------.
    public override void OnCreate()
    {
        m_eProduct = E_PRODUCT.FLOW_BG;

        StartCoroutine("CoFunc");

        //	Derivation process.	------------.
        base.OnCreate();
    }

    //サイズを求めて返す--------------------.
    public static int CalcWidth() { return 960; }
    public static int CalcHeight() { return 600; }

    //	Stop coroutine.	----------------------------------.
    protected override void StopProductCoroutine()
    {
        StopCoroutine("CoFunc");
    }

    //	Coroutine function.	----------------------------------------------.
    IEnumerator CoFunc()
    {
        m_eState = E_STATE.PRODUCT;

        //	Product.	----------------.
        int nMaxZ = GetHighestZ();
        {
            WndSprite rWndBG; //BG.
            rWndBG = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 
                -10, -10, CalcWidth() + 20, CalcHeight() + 20, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ });
            // The fade sprite is tinted to RGB 17, 26, 57 out of 255, fully opaque.
            rWndBG.SetColor(new Color(17.0f/255.0f, 26.0f/255.0f, 57.0f/255.0f,1.0f), true);
        }
        WndBase[] arBG = new WndBase[4];
        int nW = 400;
        int nH = 305;
        // This centres the 305-high strip vertically; with integer division it is 600/2 - 305/2 =
        // 300 - 152 = 148.
        int nY = CalcHeight() / 2 - nH / 2;
        for (int nI = 0; nI < 4; ++nI)
        {
            int nX = (nI * nW) + -400;
            IWProductCG infoBG;
            infoBG = new IWProductCG(E_SYS_PRODCUTCG.SCOUT_BG_EFF, 0, 0, this);
            infoBG.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoBG.Z = nMaxZ + 1;
            arBG[nI] = MgrWnd.CreateSpr(infoBG);
            // The width scale is 400/200 + 0.01 = 2.01, while the copies are spaced exactly 400
            // apart.
            arBG[nI].SetScale(400.0f / 200.0f + 0.01f, 1.0f);
            arBG[nI].SetPos(new Vector2(nX, nY));
        }

        // The clock starts halfway through the period, so on the first frame the copies are
        // already shifted by 200.
        m_fSec = 5.0f * FPS;
        while (true)
        {
            // This wraps m_fSec into the range (0, 10*FPS], so Va runs from 0 to 1 in each period.
            while (m_fSec > 10.0f * FPS)
            {
                m_fSec = m_fSec - 10.0f * FPS;
            }

            float Va = m_fSec / (10.0f * FPS);
            for (int nI = 0; nI < 4; ++nI)
            {
                // Copy nI sits at 400*nI - 400 + 400*Va. At Va 0 the copies are at -400, 0, 400
                // and 800; at Va 1 each has reached its right neighbour's starting place, so
                // wrapping back to 0 shows the same layout.
                int nX = (nI * nW) + (int)(400.0f * Va) + -400;
                arBG[nI].SetPos(new Vector2(nX, nY));
            }
            m_fSec = m_fSec + Time.deltaTime;
            yield return null;
        }
    }
}
