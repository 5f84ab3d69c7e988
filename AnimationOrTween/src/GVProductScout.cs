/*
 * Plays a timed scout animation from a per-frame coroutine. CoFunc adds m_fSec up from
 * Time.deltaTime and fires each event once, when m_fSec passes a value multiplied by
 * GVProductBase.FPS. Five sample cards each move through three tweened legs taken from the static
 * key tables: CoFunc starts leg one, the end of its scale tween calls FirstFunc, and that leg's
 * end calls SecondFunc. Then the target card m_rCard appears, with rings, flashes and a fade
 * around it. LastCardMove and LastCardMove2 carry out its final move before the state becomes
 * PRODUCT_END.
 */
using UnityEngine;

public class GVProductScout : GVProductBase
{
    /// <summary>
    /// Target card window, set once in CoFunc when 30 * FPS is reached; the null check keeps it
    /// from being created again, and LastCardMove depends on it already being set.
    /// </summary>
    private GVWndOfficer m_rCard;

    public GVProductScout()
    {
    }

    /// <summary>
    /// Each row is one sample card (index 0-4) and each column is a keyframe; a leg moves by the
    /// difference between two columns, e.g. card 0's first leg starts at (76,-46) and moves by
    /// (132-76, -32+46) = (56,14).
    /// </summary>
    private static int[,] X_LIST = new int[,]{{76, 132, 144, 163}, {-77, -147, -167, -198}, {13, 94, 106, 125}, {-42, -107, -125, -160}, {22, 75, 93, 120}};
    private static int[,] Y_LIST = new int[,]{{-46, -32, -28, -22}, {-50, -31, -20, -2}, {-64, -20, -18, -15}, {-74, -45, -38, -24}, {-88, -53, -34, -7}};
    /// <summary>
    /// Scale keyframes; tweens are given the ratio of the next key to the current one, e.g. card
    /// 0's first leg is 0.86 / 0.43 = 2.0.
    /// </summary>
    private static float[,] S_LIST = new float[,]{{0.43f, 0.86f, 0.95f, 1.1f}, {0.36f, 0.8f, 0.9f, 1.1f}, {0.29f, 0.87f, 0.96f, 1.1f}, {0.38f, 0.66f, 0.81f, 1.1f}, {0.36f, 0.76f, 0.9f, 1.1f}};
    /// <summary>
    /// Keyframe times: column 0 is when the card spawns, and the differences between columns give
    /// each leg's length, e.g. card 0 spawns at 1, then legs last 9, 2 and 3, all multiplied by
    /// FPS.
    /// </summary>
    private static int[,] F_LIST = new int[,]{{1, 10, 12, 15}, {4, 11, 13, 16}, {7, 20, 22, 25}, {15, 22, 24, 28}, {21, 27, 29, 32}};

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// The coroutine is started by its string name so that StopProductCoroutine can stop it by the
    /// same name.
    /// </summary>
    public override void OnCreate()
    {
        m_eProduct = GVProductBase.E_PRODUCT.SCOUT;
        m_eSE = E_SE.SCOUT;
        base.StartCoroutine("CoFunc");
        base.OnCreate();
    }

    /// <summary>
    /// Used as the size of the full-screen fade sprite created in CoFunc.
    /// </summary>
    public static int CalcWidth()
    {
        return 960;
    }

    public static int CalcHeight()
    {
        return 600;
    }

    /// <summary>
    /// The name must match the one used in OnCreate, or the coroutine keeps running.
    /// </summary>
    protected override void StopProductCoroutine()
    {
        base.StopCoroutine("CoFunc");
    }

    /// <summary>
    /// Runs forever, one pass per frame; setting PRODUCT_END does not leave the loop, so it ends
    /// only when the coroutine is stopped from outside.
    /// </summary>
    private System.Collections.IEnumerator CoFunc()
    {
        GVPPScout rParam = GetParam<GVPPScout>();
        S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(rParam.CARD_ID);
        // If no card data is found, rank stays 0 and the shorter non-rare timeline is used.
        int nRare = 0;
        if (rFixCard != null)
        {
            nRare = rFixCard.GetCardRank();
        }
        m_eState = GVProductBase.E_STATE.PRODUCT;
        int nCardW = 320;
        int nCardH = 425;
        // Depths are offsets from this top Z: gradient background +0, flow background +1, rings
        // and lines +3, target card +5, sample cards 25 - 3*i so that card 0 lies above the rest.
        int nMaxZ = GetHighestZ();
        MgrWnd.CreateWindow<GVWnd2DEffect>(new InfoWnd(0, 0, 1, 1, this){PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.PARTICLE_2D, 0f, 0f), CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 4});
        GVProductGradBG rGradBG = MgrWnd.CreateWindow<GVProductGradBG>(new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ});
        m_fSec = 0f;
        // One-shot flags: slots 0-4 for the sample cards, 5-7 for ring, line and fade, 8-10 for
        // the rare-only steps and the final move, 11-12 for the two late rings; each is
        // incremented right after its event so it never fires again.
        byte[] arState = new byte[13];
        {
            int i = 0;
            while (i < 13)
            {
                arState[i] = 0;
                ++i;
            }
        }
        while (true)
        {
            {
                int i = 0;
                while (i < 5)
                {
                    // Checking the flag first means a card spawns only on the first frame its
                    // start time is reached.
                    if (arState[i] == 0 && m_fSec >= F_LIST[i, 0] * GVProductBase.FPS)
                    {
                        float fM = (float)(F_LIST[i, 1] - F_LIST[i, 0]);
                        int nX = X_LIST[i, 0];
                        int nY = Y_LIST[i, 0];
                        int nMX = X_LIST[i, 1] - nX;
                        int nMY = Y_LIST[i, 1] - nY;
                        float nS = S_LIST[i, 0];
                        // Scale change for leg one as a multiplier of the starting scale, not an
                        // absolute size.
                        float nMS = S_LIST[i, 1] / nS;
                        var infoCard = new InfoWndC(MgrWnd.GetNewWindowID(), nX, nY, nCardW, nCardH, this);
                        infoCard.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
                        infoCard.Z = nMaxZ + 25 - i*3;
                        GVWPOfficer rMaterialParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
                        // When DEMO_CARD_ID is null the sample list is used; whichever array is
                        // chosen needs at least five entries.
                        if (rParam.DEMO_CARD_ID == null)
                        {
                            rMaterialParam.SetScoutInfo(rParam.SAMPLE_ARRAY[i]);
                        }
                        else
                        {
                            rMaterialParam.SetScoutInfo(rParam.DEMO_CARD_ID[i]);
                        }
                        infoCard.PARAM = rMaterialParam;
                        WndBase rMat = MgrWnd.CreateWindow<GVWndOfficer>(infoCard);
                        rMat.SetScale(nS);
                        // Stores the index in the window's PARAM, which FirstFunc and SecondFunc
                        // cast back to int to read the right table row.
                        rMat.SetParam(i);
                        // Cards 1-4 start partly transparent; FirstFunc brings them back to full
                        // alpha during leg two.
                        if (i != 0)
                        {
                            rMat.SetAlpha(0.75f);
                        }
                        rMat.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2((float)nMX, (float)nMY), fM * GVProductBase.FPS, null, 0f);
                        // Only the scale tween carries the callback; both tweens have the same
                        // length, so FirstFunc runs when the whole leg is done.
                        rMat.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(nMS, nMS), fM * GVProductBase.FPS, FirstFunc, 0f);
                        ++arState[i];
                    }
                    ++i;
                }
            }

            if (m_fSec >= 30f * GVProductBase.FPS)
            {
                if (m_rCard == null)
                {
                    var infoTarget = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, nCardW, nCardH, this);
                    infoTarget.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
                    infoTarget.Z = nMaxZ + 5;
                    GVWPOfficer rTargetaParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
                    rTargetaParam.SetScoutInfo(rParam.CARD_ID);
                    infoTarget.PARAM = rTargetaParam;
                    m_rCard = MgrWnd.CreateWindow<GVWndOfficer>(infoTarget);
                    // 0.36 scaled by 2.78 gives about 1.0, and the card spins one full turn about
                    // Y over 8 * FPS.
                    m_rCard.SetScale(0.36f);
                    m_rCard.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(2.78f, 2.78f), 8f * GVProductBase.FPS, null, 0f);
                    m_rCard.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0f, 360f, 0f), 8f * GVProductBase.FPS, null, 0f);
                    // A white sprite the size of the card, 8 taller and shifted down by 2, follows
                    // the card's spin and then destroys itself.
                    WndBase wndWhite = MgrWnd.CreateSpr(new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 0, -2, nCardW, nCardH + 8, this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 10});
                    wndWhite.SetScale(0.36f);
                    wndWhite.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(2.78f, 2.78f), 8f * GVProductBase.FPS, null, 0f);
                    wndWhite.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0f, 360f, 0f), 8f * GVProductBase.FPS, S_INFO_TWEEN_BASE.EndDestroy, 0f);
                    // Parented to m_rCard as a SLAVE child, so the effect is attached to the
                    // target card.
                    InfoWnd infoEff = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, m_rCard);
                    infoEff.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_AWAKE, 0f, 0f);
                    infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
                    infoEff.Z = nMaxZ + 11;
                    MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff);
                }
                if (arState[5] == 0 && m_fSec >= 35f * GVProductBase.FPS)
                {
                    // Grows by a factor of 700 from 0.01, to 7, then destroys itself.
                    WndSprite wndLight = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.SCOUT_RING, 0, 0, this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 3});
                    wndLight.SetScale(0.01f);
                    wndLight.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(700f, 700f), 8f * GVProductBase.FPS, S_INFO_TWEEN_BASE.EndDestroy, 0f);
                    ++arState[5];
                }
                if (arState[6] == 0 && m_fSec >= 37f * GVProductBase.FPS)
                {
                    WndSprite wndWhite = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.LVUP_LINE, 0, 0, this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 3});
                    wndWhite.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(2f, 10f), DELAY_STD_TIME, S_INFO_TWEEN_BASE.EndDestroy, 0f);
                    ++arState[6];
                }
                if (arState[7] == 0 && m_fSec >= 38f * GVProductBase.FPS)
                {
                    WndBase wndWhite = MgrWnd.CreateSpr(new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 0, 0, CalcWidth(), CalcHeight(), this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 20});
                    // Full-screen sprite over everything but the sample cards (+20), faded to
                    // alpha 0 and then destroyed.
                    wndWhite.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 1f, S_INFO_TWEEN_BASE.EndDestroy, 0f);
                    ++arState[7];
                }
                if (arState[11] == 0 && m_fSec >= 40f * GVProductBase.FPS)
                {
                    // Two identical rings, started at 40 and 42; each grows from 1.5 to 3.3 while
                    // fading out over 7 * FPS.
                    WndBase rRingA = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 18});
                    rRingA.SetScale(1.5f);
                    rRingA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(2.2f, 2.2f), 7f * GVProductBase.FPS, null, 0f);
                    rRingA.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 7f * GVProductBase.FPS, S_INFO_TWEEN_BASE.EndDestroy, 0f);
                    ++arState[11];
                }
                if (arState[12] == 0 && m_fSec >= 42f * GVProductBase.FPS)
                {
                    WndBase rRingB = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 18});
                    rRingB.SetScale(1.5f);
                    rRingB.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(2.2f, 2.2f), 7f * GVProductBase.FPS, null, 0f);
                    rRingB.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 7f * GVProductBase.FPS, S_INFO_TWEEN_BASE.EndDestroy, 0f);
                    ++arState[12];
                }
                // Cards of rank 1 or higher add a flowing background at 38, remove the gradient at
                // 39, and move the card at 58 before ending at 71; other cards keep the gradient,
                // move at 54 and end at 67.
                if (nRare >= 1)
                {
                    if (arState[8] == 0 && m_fSec >= 38f * GVProductBase.FPS)
                    {
                        MgrWnd.CreateWindow<GVProductFlowBG>(new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 1});
                        ++arState[8];
                    }
                    if (arState[9] == 0 && m_fSec >= 39f * GVProductBase.FPS)
                    {
                        rGradBG.Destroy();
                        ++arState[9];
                    }
                    if (arState[10] == 0 && m_fSec >= 58f * GVProductBase.FPS)
                    {
                        LastCardMove();
                        ++arState[10];
                    }
                    if (m_fSec >= 71f * GVProductBase.FPS)
                    {
                        // Set again on every later frame, since the loop keeps running.
                        m_eState = GVProductBase.E_STATE.PRODUCT_END;
                    }
                }
                else
                {
                    if (arState[10] == 0 && m_fSec >= 54f * GVProductBase.FPS)
                    {
                        LastCardMove();
                        ++arState[10];
                    }
                    if (m_fSec >= 67f * GVProductBase.FPS)
                    {
                        m_eState = GVProductBase.E_STATE.PRODUCT_END;
                    }
                }
            }

            // Time advances only after the checks, so on the first frame m_fSec is 0; even card 0
            // spawns only once 1 * FPS is reached.
            m_fSec += Time.deltaTime;
            yield return null;
        }
    }

    /// <summary>
    /// Leg two: its start values are the keys the previous leg ended on, and the old move and scale
    /// tweens are cleared before the new ones are set.
    /// </summary>
    public static void FirstFunc(WndBase wndTarget, float fParam)
    {
        int nIdx = (int)wndTarget.PARAM;
        float fM = (float)(F_LIST[nIdx, 2] - F_LIST[nIdx, 1]);
        int nX = X_LIST[nIdx, 1];
        int nY = Y_LIST[nIdx, 1];
        int nMX = X_LIST[nIdx, 2] - nX;
        int nMY = Y_LIST[nIdx, 2] - nY;
        float nS = S_LIST[nIdx, 1];
        float nMS = S_LIST[nIdx, 2] / nS;
        if (nIdx != 0)
        {
            wndTarget.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, fM * GVProductBase.FPS, null, 0f);
        }
        wndTarget.ClearTweenTrans();
        wndTarget.ClearTweenScale();
        wndTarget.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2((float)nMX, (float)nMY), fM * GVProductBase.FPS, null, 0f);
        wndTarget.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(nMS, nMS), fM * GVProductBase.FPS, SecondFunc, 0f);
    }

    /// <summary>
    /// Leg three uses SIN easing and clears the alpha tween left by FirstFunc, then fades the card
    /// to 0 and destroys it; for card 0 the scale multiplier is 1.1 / 0.95.
    /// </summary>
    public static void SecondFunc(WndBase wndTarget, float fParam)
    {
        int nIdx = (int)wndTarget.PARAM;
        float fM = (float)(F_LIST[nIdx, 3] - F_LIST[nIdx, 2]);
        int nX = X_LIST[nIdx, 2];
        int nY = Y_LIST[nIdx, 2];
        int nMX = X_LIST[nIdx, 3] - nX;
        int nMY = Y_LIST[nIdx, 3] - nY;
        float nS = S_LIST[nIdx, 2];
        float nMS = S_LIST[nIdx, 3] / nS;
        wndTarget.ClearTweenAlpha();
        wndTarget.ClearTweenTrans();
        wndTarget.ClearTweenScale();
        wndTarget.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2((float)nMX, (float)nMY), fM * GVProductBase.FPS, null, 0f);
        wndTarget.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(nMS, nMS), fM * GVProductBase.FPS, null, 0f);
        wndTarget.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, fM * GVProductBase.FPS, S_INFO_TWEEN_BASE.EndDestroy, 0f);
    }

    /// <summary>
    /// Needs m_rCard set, which is true once the 30 * FPS step has run; moves by (-68,20) and
    /// scales by 1.05 over 6 * FPS, then chains to LastCardMove2.
    /// </summary>
    protected void LastCardMove()
    {
        m_rCard.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-68f, 20f), 6f * GVProductBase.FPS, null, 0f);
        m_rCard.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(1.05f, 1.05f), 6f * GVProductBase.FPS, LastCardMove2, 0f);
    }

    /// <summary>
    /// Static so it can act as a tween callback; moves the given window by a further (-65,25) and
    /// scales it by 0.78 over 7 * FPS.
    /// </summary>
    public static void LastCardMove2(WndBase wndTarget, float fParam)
    {
        wndTarget.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-65f, 25f), 7f * GVProductBase.FPS, null, 0f);
        wndTarget.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0.78f, 0.78f), 7f * GVProductBase.FPS, null, 0f);
    }
}
