/*
 * Draws an animated gradient backdrop, which GVProductDigComp creates as a child window. OnCreate
 * sets the product kind and starts CoFunc by name. CoFunc stacks a scaled back image, the gradient
 * held in m_rGrad and a mask at consecutive Z values from the highest existing Z. Each frame it
 * derives a vertical scale from elapsed time on a 90*FPS cycle of rise, shrink and return, and
 * re-positions and re-scales m_rGrad from it. Sizes come from GVProductScout's width and height,
 * and the coroutine never sets PRODUCT_END.
 */
using System.Collections;
using UnityEngine;

public class GVProductGradBG : GVProductBase//IWGVProduct.
{
    /// <summary>
    /// This is the gradient sprite that CoFunc re-positions and re-scales every frame.
    /// </summary>
    WndBase m_rGrad;

    public GVProductGradBG() : base() { }
    public void Start() { base.Start(); }
    public void Update() { base.Update(); }

    //	Initialize.	------------------------.
    public override void OnCreate()
    {
        m_eProduct = E_PRODUCT.GRAD_BG;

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

        int nMaxZ = GetHighestZ();
        int nW = 60;
        int nH = 60;
        WndBase rBG;
        rBG = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.SCOUT_BACK, 0, 0, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ });
        rBG.SetScale(GVProductScout.CalcWidth() / nW + 0.5f,GVProductScout.CalcHeight() / nH);
        IWProductCG infoGrad = new IWProductCG(E_SYS_PRODCUTCG.SCOUT_GRAD, 0, 0, this);
        infoGrad.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoGrad.Z = nMaxZ + 1;
        m_rGrad = MgrWnd.CreateSpr(infoGrad);
        m_rGrad.SetPos(new Vector2(GVProductScout.CalcWidth() / 2 - nW / 2, 0));


        //	Background mask.	- - - - - - - - -.
        WndBase rMask;
        rMask = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.SCOUT_BG_MASK, 0, 0, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 2 });
        rMask.SetScale(GVProductScout.CalcWidth() / 960 + 0.5f,GVProductScout.CalcHeight() / 2);

        while (true)
        {
			// Va is a local copy of m_fSec wrapped into a 90*FPS cycle; m_fSec itself keeps
			// growing.
			float Va = m_fSec;
            while (Va > 90.0f * FPS)
            {
                Va = Va - 90.0f * FPS;
            }

            float _s = 1.0f;
            if (Va < 30.0f * FPS)
            {
                //通常0.6で上から降りてくる.
                //0.75でとまる.
                _s = 0.6f + 0.12f * Va;
                // Phase 1 is 0.6 + 0.12*Va, capped at 0.75; for example, Va 0.5 gives 0.66, under
                // the cap.
                if (_s > 0.75f)
                {
                    _s = 0.75f;
                }
            }
            else if (Va < 60.0f * FPS)
            {
                //伸びる0.75->0.47.
                _s = 0.75f - 0.24f * (Va - 30.0f * FPS);
                // Phase 2 falls from 0.75 at 30*FPS at a rate of 0.24 per unit of Va and is
                // floored at 0.47.
                if (_s < 0.47f)
                {
                    _s = 0.47f;
                }
            }
            else if (Va < 90.0f * FPS)
            {
                //戻る0.47->0.6.
                _s = 0.47f + DELAY_STD_TIME * (Va - 60.0f * FPS);
                // Phase 3 rises from 0.47 at the DELAY_STD_TIME rate and is capped at 0.6, the
                // value where phase 1 starts.
                if (_s > 0.6f)
                {
                    _s = 0.6f;
                }
            }
            int nW2 = 60;
            int nH2 = 244; //ピラミッドのkうりのグラデ部分高さ.
            // The vertical scale is the scout height divided by the 244-high gradient, taken in
            // integers first, then multiplied by _s.
            float s_y = GVProductScout.CalcHeight() / nH2 * _s;


            // x centres the 60-wide gradient, and y depends on s_y through half the scaled height,
            // so each change in _s both stretches and moves the sprite.
            m_rGrad.SetPos(new Vector2(GVProductScout.CalcWidth() / 2 - nW2 / 2, GVProductScout.CalcHeight() - nH2 * s_y / 2.0f - nH2 / 2));
            m_rGrad.SetScale(GVProductScout.CalcWidth() / nW2 + 0.5f, s_y);

            m_fSec = m_fSec + Time.deltaTime;

            yield return null;
        }
    }


}
