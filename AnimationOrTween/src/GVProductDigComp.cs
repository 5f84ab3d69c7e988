/*
 * Plays a dig-completion sequence on a 960x600 sub UI. Emit builds the window info, stores the
 * rank as its parameter and has MgrWnd create the sub UI. OnCreate then sets the product and
 * cancel kinds and starts CoFunc by name. CoFunc reads the rank back through INIT_INFO.PARAM as a
 * clear count from 1 to 5 and builds the layers in order: a gradient backdrop, a base image that
 * fades in, then one pyramid piece and one flash per clear. It blinks the flashes, scrolls the
 * scene up, shows a clear message and then sets PRODUCT_END. StopProductCoroutine stops CoFunc by
 * the same string name, so the two names must match.
 */
using System.Collections;
using UnityEngine;

public class GVProductDigComp : GVProductBase
{
    public GVProductDigComp() : base() { }
    public void Start() { base.Start(); }
    public void Update() { base.Update(); }

    //	Initialize.	------------------------.
    public override void OnCreate()
    {
        m_eProduct = E_PRODUCT.DIG_COMP;
        m_eCancel = E_CANCEL.DISABLE;

        // Unity runs CoFunc up to its first yield right here, so the state change, the parameter
        // check and the backdrop windows all happen before base.OnCreate runs.
        StartCoroutine("CoFunc");

        //	Derivation process.	------------.
        base.OnCreate();
    }

    //サイズを求めて返す--------------------.
    public static int CalcWidth() { return 960; }
    public static int CalcHeight() { return 600; }

    //	Drawing start.	------------------------------------.
    public static GVProductDigComp Emit(int nWndID, WndBase wndParent, int nRank)
    {
        // nRank is passed through PARAM and read by CoFunc as the clear count; any value outside 1
        // to 5 makes the sequence log an error and end at once.
        int nW = CalcWidth();
        int nH = CalcHeight();
        InfoWnd infoProduct = new InfoWnd(nWndID, 0, 0, nW, nH, wndParent);
        {
            WndParamSubUIC param = new WndParamSubUIC(0, 0, nW, nH);  //サブUI.
            infoProduct.PARAM_SUBUI = param;
            infoProduct.PARAM = nRank;
        }
        GVProductDigComp cProduct;
        cProduct = MgrWnd.CreateSubUI<GVProductDigComp>(infoProduct, 75);
        return cProduct;
    }

    //	Stop coroutine.	----------------------------------.
    protected override void StopProductCoroutine()
    {
        StopCoroutine("CoFunc");
    }

    private IEnumerator CoFunc()
    {
        m_eState = E_STATE.PRODUCT;

        //	Product.	----------------.
        int nClear = (int)INIT_INFO.PARAM; //Clear count.
        // The count sizes both sprite arrays and is added to PYRAMID01 and PYRAMID_FLASH01 as an
        // enum offset, so it is bounded first; on a bad value the state is still set to
        // PRODUCT_END, so the product is marked finished.
        if (nClear <= 0 || nClear > 5)
        {
            Debug.LogError("param_error.");
            m_eState = E_STATE.PRODUCT_END;
            yield break;
        }
        //バックグラウンド.
        int nMaxZ = GetHighestZ() + 2;       //最も大きいZ値を取得する.
        //	Background gradation.	- - - - - - - .
        {
            // nMaxZ is two above the highest existing Z, and every layer is placed relative to it:
            // gradient +0, base image +6, pieces +7, flashes and the text effect +8, message +9.
            InfoWnd infoProduct;
            infoProduct = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this);
            infoProduct.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoProduct.Z = nMaxZ;
            MgrWnd.CreateWindow<GVProductGradBG>(infoProduct);
        }
        //	Back ground.	- - - - - - - - - - - - - .
        IWProductCGC infoBG;
        infoBG = new IWProductCGC(E_SYS_PRODCUTCG.PYRAMID00, 0, 0, this);
        infoBG.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoBG.Z = nMaxZ + 6;
        WndBase rBG = MgrWnd.CreateSpr(infoBG);
        rBG.SetAlpha(0.0f);
        // The base image fades in over 10*FPS; together with the next wait, the two waits hold for
        // 14*FPS before the first piece appears.
        rBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 10.0f * FPS);
        yield return new WaitForSeconds(10.0f * FPS);
        yield return new WaitForSeconds(4.0f * FPS);
        //発掘完了.
        WndBase[] arSpr = new WndBase[nClear];
        WndBase[] arSpr2 = new WndBase[nClear];
        for (int i = 0; i < nClear; ++i)
        {
            //	Pyramid.	- - - - - - - - - - - - - .
            IWProductCGC infoSpr;
            // Pieces alternate sides, even i on the left and odd i on the right; y = 80 - 40i, so
            // for i = 0..4 the rows are at 80, 40, 0, -40, -80.
            int nX = (i % 2 == 0) ? -256 : 256;
            int nY = (80 - i * 40);
            int nMoveX = (i % 2 == 0) ? -10 : 10;
            infoSpr = new IWProductCGC((E_SYS_PRODCUTCG)(E_SYS_PRODCUTCG.PYRAMID01 + i), nX, nY, this);
            infoSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoSpr.Z = nMaxZ + 7;
            arSpr[i] = MgrWnd.CreateSpr(infoSpr);
            arSpr[i].SetAlpha(0.0f);
            arSpr[i].SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 5.0f * FPS);
            // The slide vector is -(nX + nMoveX): for i = 0 it is -(-256 - 10) = 266, and for i =
            // 1 it is -266, so each piece moves toward the centre and slightly past it.
            arSpr[i].SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2((nX + nMoveX) * -1, 0.0f), 5.0f * FPS);
            yield return new WaitForSeconds(5.0f * FPS);
            // Runs only after the 5*FPS slide has been waited out.
            arSpr[i].MoveTo(new Vector2(nMoveX, 0.0f));
            //	Light.	- - - - - - - - - - - - - -.
            infoSpr = new IWProductCGC((E_SYS_PRODCUTCG)(E_SYS_PRODCUTCG.PYRAMID_FLASH01 + i), 0, nY, this);
            infoSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoSpr.Z = nMaxZ + 8;
            arSpr2[i] = MgrWnd.CreateSpr(infoSpr);
            // The flash is centred at x 0 on the piece's row and starts opaque, then fades over
            // 2*FPS; it is not waited on, so it overlaps the next piece's slide.
            arSpr2[i].SetAlpha(1.0f);
            arSpr2[i].SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 2.0f * FPS);
        }
        // After all pieces are placed, the flashes are shown, hidden and shown again at 1*FPS
        // steps, then faded out over 11*FPS.
        yield return new WaitForSeconds(10.0f * FPS);
        for (int i = 0; i < nClear; ++i)
        {
            //	Light.	- - - - - - - - - - - - - -.
            arSpr2[i].SetAlpha(1.0f);
        }
        yield return new WaitForSeconds(1.0f * FPS);
        for (int i = 0; i < nClear; ++i)
        {
            //	Light.	- - - - - - - - - - - - - -.
            arSpr2[i].SetAlpha(0.0f);
        }
        yield return new WaitForSeconds(1.0f * FPS);
        for (int i = 0; i < nClear; ++i)
        {
            //	Light.	- - - - - - - - - - - - - -.
            arSpr2[i].SetAlpha(1.0f);
            arSpr2[i].SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 11.0f * FPS);
        }
        // Each clear already spent 5*FPS in the loop, so the hold shrinks as clears grow: nClear 1
        // gives 50 - 5 - 12 = 33, and nClear 5 gives 13.
        int nTime = 50 - (nClear * 5) - 12;
        yield return new WaitForSeconds(nTime * FPS);
        // The base image and every piece scroll together by (0, 60) over 13*FPS; the flashes are
        // not moved.
        rBG.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0.0f, 60.0f), 13.0f * FPS);
        for (int i = 0; i < nClear; ++i)
        {
            arSpr[i].SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0.0f, 60.0f), 13.0f * FPS);
        }
        yield return new WaitForSeconds(13.0f * FPS);
        yield return new WaitForSeconds(3.0f * FPS);

        //	Message.	- - - - - - - - - - - - - - - - - .
        E_SYS_TEXTCG eStr = E_SYS_TEXTCG.DIG_CLEAR;
        // Only five clears, the upper bound the guard allows, select the all-clear message.
        if (nClear == 5)
        {
            eStr = E_SYS_TEXTCG.DIG_CLEAR_ALL;
        }
        IWTextCGSprC infoStr;
        infoStr = new IWTextCGSprC((int)(eStr), 0, -8, this);
        infoStr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoStr.Z = nMaxZ + 9;
        WndBase rStr = MgrWnd.CreateSpr(infoStr);
        rStr.SetAlpha(0.0f);
        rStr.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 11.0f * FPS);
        rStr.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0.0f, -63.0f), 11.0f * FPS);

        //	Text Eff.	- - - - - - - - - - - - - - . 
        InfoWnd infoTextEff = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rStr);
        infoTextEff.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT3);
        infoTextEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        // The text effect is parented to the message sprite and sits one Z below it, at nMaxZ + 8.
        infoTextEff.Z = rStr.INIT_INFO.Z - 1;
        MgrWnd.CreateWindow<GVWnd2DEffect>(infoTextEff);

        yield return new WaitForSeconds(11.0f * FPS);

        yield return new WaitForSeconds(20 * FPS);

        //	Product end.	----------------.
        m_eState = E_STATE.PRODUCT_END;
        yield return null;
    }
}
