/*
 * Flashes a full-screen fade sprite in and out. Emit creates the 960x600 sub UI. OnCreate sets the
 * product kind, disables cancel and starts CoFunc by name. CoFunc fades the sprite up, holds it,
 * fades it back down and then marks the product finished. Unlike the sequences scaled by FPS, its
 * timings are plain seconds.
 */
using System.Collections;
using UnityEngine;

public class GVProductFadeEffect : GVProductBase
{
    public GVProductFadeEffect() : base() { }
    public void Start() { base.Start(); }
    public void Update() { base.Update(); }

    //	Initialize.	------------------------.
    public override void OnCreate()
    {
        m_eProduct = E_PRODUCT.FADE_EFFECT;
        m_eCancel = E_CANCEL.DISABLE;

        StartCoroutine("CoFunc");

        //	Derivation process.	------------.
        base.OnCreate();
    }


    //サイズを求めて返す--------------------.
    public static int CalcWidth() { return 960; }
    public static int CalcHeight() { return 600; }

    //	Drawing start.	------------------------------------.
    public static GVProductFadeEffect Emit(int nWndID, WndBase wndParent)
    {
        int nW = CalcWidth();
        int nH = CalcHeight();
        InfoWnd infoProduct = new InfoWnd(nWndID, 0, 0, nW, nH, wndParent);
        {
            WndParamSubUIC param = new WndParamSubUIC(0, 0, nW, nH);  //サブUI.
            infoProduct.PARAM_SUBUI = param;
        }
        GVProductFadeEffect cProduct;
        cProduct = MgrWnd.CreateSubUI<GVProductFadeEffect>(infoProduct, 75);
        return cProduct;

    }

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
        int nMaxZ = GetHighestZ() + 2;       //最も大きいZ値を取得する.
        WndBase wndWhite;            //白いやつ.
        // The sprite spans 980x620 from (-10, -10), 10 pixels beyond the 960x600 area on every
        // side, and sits six above the highest Z.
        wndWhite = MgrWnd.CreateSpr(new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01",
            -10, -10, CalcWidth() + 20, CalcHeight() + 20, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
        wndWhite.SetAlpha(0.0f);
        wndWhite.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 0.5f);
        // The 1 second wait covers the 0.5 second fade-in plus a 0.5 second hold at full alpha.
        yield return new WaitForSeconds(1.0f);
        wndWhite.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, 0.5f);
        // The wait matches the fade-out length, so the sprite has reached alpha 0 when the end
        // state is set.
        yield return new WaitForSeconds(0.5f);


        //	Product end.	----------------.
        m_eState = E_STATE.PRODUCT_END;
        yield return null;
    }
}
