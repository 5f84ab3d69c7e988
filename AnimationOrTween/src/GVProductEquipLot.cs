/*
 * Builds a layered backdrop for an equipment-lot sub UI. Emit wraps a 960x600 window info for
 * MgrWnd.CreateSubUI. OnCreate disables cancel and starts CoFunc by name. CoFunc creates a fade
 * sprite that starts scaling, a window back parented to that sprite, and a transparent second fade
 * sprite above both, then marks the product finished without waiting.
 */
using System.Collections;
using UnityEngine;

public class GVProductEquipLot : GVProductBase//IWGVProduct.
{
    public GVProductEquipLot() : base() { }
    public void Start() { base.Start(); }
    public void Update() { base.Update(); }

    //	Initialize.	------------------------.
    public override void OnCreate()
    {
        m_eCancel = E_CANCEL.DISABLE;

        // Unity runs CoFunc to its only yield here, so all sprites exist and the state is already
        // PRODUCT_END before base.OnCreate runs.
        StartCoroutine("CoFunc");
        
        //	Derivation process.	------------.
        base.OnCreate();
    }

    //サイズを求めて返す--------------------.
    public static int CalcWidth() { return 960; }
    public static int CalcHeight() { return 600; }

    //	Drawing start.	------------------------------------.
    public static GVProductEquipLot Emit(int nID, WndBase wndParent)
    {
        int nW = CalcWidth();
        int nH = CalcHeight();
        InfoWnd infoProduct = new InfoWnd(nID, 0, 0, nW, nH, wndParent);
        {
            WndParamSubUIC param = new WndParamSubUIC(0, 0, nW, nH);  //サブUI.
            infoProduct.PARAM_SUBUI = param;
        }
        GVProductEquipLot cProduct;
        cProduct = MgrWnd.CreateSubUI<GVProductEquipLot>(infoProduct, 75);
        return cProduct;

    }

    //	Stop coroutine.	----------------------------------.
    protected override void StopProductCoroutine()
    {
        StopCoroutine("CoFunc");
    }

    IEnumerator CoFunc()
    {
        m_eState = E_STATE.PRODUCT;

        //	Product.	----------------.
        int nMaxZ = GetHighestZ() + 2;                //最も大きいZ値を取得する.

        //背景		

        WndBase rWndBG = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01",
            -10, -10, CalcWidth() + 20, CalcHeight() + 20, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 1 });
        // This sprite spans 980x620 from (-10, -10) and is scaled linearly to 1.35 over 49*FPS;
        // the tween is started but never waited on.
        rWndBG.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(1.35f, 1.35f), 49.0f * FPS);

		//windowバック
		float nW = 60;
		float nH = 384;

		// The window back's parent is rWndBG, not this.
		WndBase rWin = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.DUEL_BACK, 0, 0, rWndBG) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 2 });
        // nW is a float, so the division is in floating point: the scale is 274/60 ≈ 4.57 wide and
        // 351/384 ≈ 0.91 tall.
        rWin.SetScale(274 / nW, (float)351 / (float)nH);

		WndBase rWndBG2 = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01",
            -10, -10, CalcWidth() + 20, CalcHeight() + 20, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 5 });
        // The second fade sprite covers the area at nMaxZ + 5, above the window back, but starts
        // at alpha 0.
        rWndBG2.SetAlpha(0);

        //	Product end.	----------------.
        m_eState = E_STATE.PRODUCT_END;
        // No wait comes before the end state, so PRODUCT_END is set within the same call that
        // started the coroutine.
        yield return null;
    }
}
