/*
 * Plays a timed two-card presentation on a 960x600 area, driven by the CoFunc coroutine that
 * OnCreate starts by name and StopProductCoroutine stops by the same name. CoFunc reads its
 * GVPPURScout parameter and stacks background, fade and effect windows at Z offsets from
 * GetHighestZ. It then shows two officer cards, built from UR_OFFICER_ID and MATERIAL_ID, that
 * slide in, circle each other on an ellipse and close in under flashes. The cards are then rebuilt
 * at the centre and the MATERIAL_ID card fades out while RING and LIGHT_BALL sprites expand, and
 * m_eState moves from PRODUCT to PRODUCT_END. Timing mixes waits of whole multiples of FPS with a
 * per-frame loop driven by m_fSec.
 */
using System.Collections;
using UnityEngine;


public class GVProductURScout : GVProductBase
{
    /// <summary>
    /// m_rCardA and m_rCardB hold the two officer-card windows, and m_rCardA2 and m_rCardB2 hold
    /// the WND_FADE01 overlays created with those cards as parents. CoFunc assigns them in order
    /// and later replaces both card windows with new ones at the centre.
    /// </summary>
    private WndBase m_rCardA;
    private WndBase m_rCardB;
    private WndBase m_rCardA2;
    private WndBase m_rCardB2;

    /// <summary>
    /// Forwards to GVProductBase.Start so the base setup still runs when Unity calls Start on this
    /// component.
    /// </summary>
    public void Start()
    {
        base.Start();
    }

    /// <summary>
    /// Forwards Unity's per-frame Update to the base class.
    /// </summary>
    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// StartCoroutine runs CoFunc synchronously up to its first yield. So the parameter is read,
    /// m_eState becomes PRODUCT and the background windows exist before base.OnCreate runs, with
    /// m_eSE and m_eProduct set before either.
    /// </summary>
    public override void OnCreate()
    {
        m_eSE = E_SE.CHARA_AWAKE;
        m_eProduct = E_PRODUCT.UR_SCOUT;
        base.StartCoroutine("CoFunc");
        base.OnCreate();
    }


    /// <summary>
    /// These fixed sizes are used to centre the cards, e.g. 960/2 - 260/2 = 350 as an unscaled
    /// card's left edge.
    /// </summary>
    public static int CalcWidth() { return 960; }
    public static int CalcHeight() { return 600; }

    /// <summary>
    /// The string must match the method name, because a coroutine started with the string overload
    /// is stopped through that same name.
    /// </summary>
    protected override void StopProductCoroutine()
    {
        base.StopCoroutine("CoFunc");
    }


    private IEnumerator CoFunc()
    {
        GVPPURScout rParam = GetParam<GVPPURScout>();
        m_eState = E_STATE.PRODUCT;

        // Every window below is placed at nMaxZ plus an offset, so the presentation is layered
        // relative to the highest Z present when CoFunc starts, and the offsets fix the order
        // among its own windows.
        int nMaxZ = GetHighestZ() + 2;

        // Cards are 260x345. At the 0.6 scale used below, half a card's width is 260*0.6/2 = 78.
        // nOffsetX and nOffsetY come to 480-130 = 350 and 300-172.5 = 127.5.
        float nWT = 260f;
        float nHT = 345f;
        float nWHalf = (nWT * 0.6f) / 2f;
        float nOffsetX = (float)(480 - (float)nWT / 2f);
        float nOffsetY = (float)(300 - (float)nHT / 2f);

        int nW = 60;
        int nH = 60;

        //背景.
        {
            IWProductCGC rInfo = new IWProductCGC(E_SYS_PRODCUTCG.SCOUT_BACK, 0, 0, this);
            rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfo.Z = nMaxZ;
            WndBase rWnd = MgrWnd.CreateSpr(rInfo);
            // The division is between ints, so any remainder is dropped before the cast to float.
            float nSX = (float)(GVProductScout.CalcWidth() / nW);
            float nSY = (float)(GVProductScout.CalcHeight() / nH);
            rWnd.SetScale(nSX, nSY);
        }
        //黒背景.
        {
            InfoWnd rInfo = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this);
            rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfo.Z = nMaxZ + 1;
            GVProductGradBG rWnd = MgrWnd.CreateWindow<GVProductGradBG>(rInfo);
        }
        WndBase rWndBG = null;
        {
            // The WND_FADE01 sprite overshoots the area by 10 on every side (origin -10,-10, size
            // 980x620). It is kept in rWndBG so it can be faded out and destroyed later.
            InfoWndSprite rInfo = new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this);
            rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfo.Z = nMaxZ + 5;
            rWndBG = MgrWnd.CreateSpr(rInfo);
        }
        //背景キラキラ.
        yield return new WaitForSeconds(5 * FPS);
        // rEff is reused for each 2D effect in turn (LIGHTING_2D, IMPACT_2D, LIGHT_2D, then
        // LIGHTING_2D again). In the flow below, each earlier effect is destroyed before the
        // variable is reassigned.
        GVWnd2DEffect rEff = null;
        {
            GVWP2DEffect rInfo = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.LIGHTING_2D, 0, 0);
            InfoWnd rInfoWnd = new InfoWnd(0, 0, 100, 100, this);
            rInfoWnd.PARAM = rInfo;
            rInfoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfoWnd.Z = nMaxZ + 12;
            rEff = MgrWnd.CreateWindow<GVWnd2DEffect>(rInfoWnd);
        }
        //萎む.
        yield return new WaitForSeconds(6 * FPS);
        rEff.Destroy();
        yield return new WaitForSeconds(9 * FPS);
        // This starts 5+6+9 = 20*FPS after the fade sprite was created: a 20*FPS linear fade to
        // alpha 0, after which EndDestroy removes the sprite.
        rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 20 * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
        //入れ替わる.
        yield return new WaitForSeconds(20 * FPS);
        // Card A passes UR_OFFICER_ID with AWAKE_COUNT - 1 to SetAlbumInfo. It starts at x -457
        // and is brought in by an INV_COS translate tween of (402, 0) over 5*FPS.
        InfoWndC infoTarget = new InfoWndC(MgrWnd.GetNewWindowID(), -457, -6, (int)nWT, (int)nHT, this);
        GVWPOfficer rTargetParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        rTargetParam.SetAlbumInfo(rParam.UR_OFFICER_ID, rParam.AWAKE_COUNT - 1, 0);
        infoTarget.PARAM = rTargetParam;
        infoTarget.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoTarget.Z = nMaxZ + 2;
        m_rCardA = MgrWnd.CreateWindow<GVWndOfficer>(infoTarget);
        m_rCardA.SetScale(0.6f);
        m_rCardA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2(402f, 0), FPS * 5, null, 0);

        yield return new WaitForSeconds(3 * FPS);

        // Card B, created 3*FPS after card A, shows MATERIAL_ID with AWAKE_COUNT + 1. It starts at
        // x 455 and gets a (-356, 0) linear tween over 2*FPS.
        InfoWndC infoTarget2 = new InfoWndC(MgrWnd.GetNewWindowID(), 455, -6, (int)nWT, (int)nHT, this);
        GVWPOfficer rTargetParam2 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        rTargetParam2.SetAlbumInfo(rParam.MATERIAL_ID, rParam.AWAKE_COUNT + 1, 0);
        infoTarget2.PARAM = rTargetParam2;
        infoTarget2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoTarget2.Z = nMaxZ + 2;
        m_rCardB = MgrWnd.CreateWindow<GVWndOfficer>(infoTarget2);
        m_rCardB.SetScale(0.6f);
        m_rCardB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-356, 0), 2 * FPS, null, 0);

        yield return new WaitForSeconds(2 * FPS);

        // The LIGHTING_2D effect was already destroyed, so clearing rEff only drops the stale
        // reference before IMPACT_2D is created.
        rEff = null;
        {
            GVWP2DEffect rInfo = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.IMPACT_2D, 0, 0);
            InfoWnd rInfoWnd = new InfoWnd(0, 0, 100, 100, this);
            rInfoWnd.PARAM = rInfo;
            rInfoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfoWnd.Z = nMaxZ + 12;
            rEff = MgrWnd.CreateWindow<GVWnd2DEffect>(rInfoWnd);
        }
        // Each card gets a card-sized WND_FADE01 overlay created with the card as its parent and
        // started fully transparent. The loop below raises the overlay's alpha as its card
        // shrinks.
        InfoWndSpriteC infoFil = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", 0, 0, (int)nWT, (int)nHT, m_rCardA);
        infoFil.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        m_rCardA2 = MgrWnd.CreateSpr(infoFil);
        m_rCardA2.SetAlpha(0f);
        InfoWndSpriteC infoFil2 = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", 0, 0, (int)nWT, (int)nHT, m_rCardB);
        infoFil2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        m_rCardB2 = MgrWnd.CreateSpr(infoFil2);
        m_rCardB2.SetAlpha(0f);

        // 45*FPS equals the sum of the waits so far (5+6+9+20+3+2), so m_fSec carries on the same
        // timeline. It then advances by Time.deltaTime each frame, and its value picks the phase
        // below.
        m_fSec = (45 * FPS);
        float fDefSec = m_fSec;
        while (true)
        {
            // The increment comes before the checks, so on the first pass nValue is already
            // slightly above 0.
            m_fSec += Time.deltaTime;
            // Phase 1, 45 to 50 *FPS: nValue runs 0 to 1. Card A moves from (350, 127.5) by (-300,
            // +55) to about (50, 182.5), and card B from (466, 127.5) by (+230, -50) to (696,
            // 77.5). Meanwhile card B shrinks by DELAY_STD_TIME*nValue and its overlay reaches
            // alpha 0.2.
            if (m_fSec < (float)((50 * FPS)))
            {
                float nSec = m_fSec - fDefSec;
                float nValue = nSec / (float)((5 * FPS));

                Vector2 v1 = Vector2.zero;
                Vector2 v2 = Vector2.zero;
                m_rCardB.SetScale(0.6f - DELAY_STD_TIME * nValue);
                m_rCardB2.SetAlpha((0.2f * nValue));

                v1.x = (CalcWidth() / 2.0f) - nWT / 2.0f - (300.0f) * nValue;
                v1.y = (CalcHeight() / 2.0f) - nHT / 2.0f + (55.0f) * nValue;
                v2.x = (CalcWidth() / 2.0f) - 14 + 230.0f * nValue;
                v2.y = (CalcHeight() / 2.0f) - nHT / 2.0f - (50.0f) * nValue;

                m_rCardA.SetPos(v1);
                m_rCardB.SetPos(v2);
            }
            else if (m_fSec < 90 * FPS)
            {
                // Phase 2, 50 to 90 *FPS: IMPACT_2D is removed while under 65*FPS. From 65*FPS on,
                // a LIGHT_2D effect is created once, the null check keeping it from being
                // recreated each frame.
                if (m_fSec < 65 * FPS)
                {
                    if (rEff != null) { rEff.Destroy(); rEff = null; }
                }
                else
                {
                    if (rEff == null)
                    {
                        GVWP2DEffect rInfo = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.LIGHT_2D, 0, 0);
                        InfoWnd rInfoWnd = new InfoWnd(0, 0, 100, 100, this);
                        rInfoWnd.PARAM = rInfo;
                        rInfoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
                        rInfoWnd.Z = nMaxZ + 12;
                        rEff = MgrWnd.CreateWindow<GVWnd2DEffect>(rInfoWnd);
                    }
                }

                // Value runs 0 to 1 over 40*FPS, and the angle -20 - 10.5*Value radians sweeps
                // 10.5 radians, about 1.7 turns. Card A sits at (350 sin, 120 cos) and card B at
                // the opposite point, both around (350, 127.5). At Value 0, sin(-20) is about
                // -0.913 and cos(-20) about 0.408. So A starts near (30.5, 176.5) and B near
                // (669.5, 78.5), close to where phase 1 left them.
                float nSec = m_fSec - (50 * FPS);

                float Value = (nSec / (40 * FPS));
                double nX = System.Math.Sin(-20f - Value * 10.5f);
                double nY = System.Math.Cos(-20f - Value * 10.5f);

                Vector2 v1 = Vector2.zero;
                Vector2 v2 = Vector2.zero;
                float offset_x = (CalcWidth() / 2.0f) - nWT / 2.0f;
                float offset_y = (CalcHeight() / 2.0f) - nHT / 2.0f;
                v1.x = (float)(nX * 350) + offset_x;
                v1.y = (float)(nY * 120) + offset_y;
                v2.x = (float)(nX * -350) + offset_x;
                v2.y = (float)(nY * -120) + offset_y;

                // A card whose y is at or below offset_y gets s_v = (offset_y - y)/120, from 0 to
                // 1. At the smallest y (cos = -1 for card A) s_v is 1, giving scale 0.4 and
                // overlay alpha 0.5. Since the cards are opposite, only one of them is shrunk at
                // any moment.
                if (v1.y > offset_y)
                {
                    m_rCardA.SetScale(0.6f);
                    m_rCardA2.SetAlpha(0f);
                }
                else
                {
                    float s_v = (offset_y - v1.y) / 120;
                    m_rCardA.SetScale(0.6f - (0.2f * s_v));
                    m_rCardA2.SetAlpha(0.5f * s_v);
                }
                if (v2.y > offset_y)
                {
                    m_rCardB.SetScale(0.6f);
                    m_rCardB2.SetAlpha(0f);
                }
                else
                {
                    float s_v = (offset_y - v2.y) / 120;
                    m_rCardB.SetScale(0.6f - (0.2f * s_v));
                    m_rCardB2.SetAlpha(0.5f * s_v);
                }

                m_rCardA.SetPos(new Vector2(v1.x, v1.y));
                m_rCardB.SetPos(new Vector2(v2.x, v2.y));
            }
            else
            {
                // Phase 3, from 90*FPS: the block is keyed on rEff, so it runs only on the first
                // frame past 90*FPS that finds LIGHT_2D alive, then clears rEff. It sets card A to
                // (70, 50.5) at scale 0.5 and card B to (630, 197.5) at 0.6, with 4*FPS SIN
                // translate tweens of (202, 60) and (-202, -88). Card A's overlay fades from 0.3
                // to 0.
                if (rEff != null)
                {
                    rEff.Destroy(); rEff = null;
                    m_rCardA2.SetAlpha(0.3f); m_rCardB2.SetAlpha(0f);
                    m_rCardA2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0f, 4 * FPS, null, 0);
                    m_rCardB2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0f, 4 * FPS, null, 0);
                    m_rCardA.SetPos(new Vector2(-280f + nOffsetX, -77 + nOffsetY));
                    m_rCardA.SetScale(0.5f);
                    m_rCardA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(280f - nWHalf, 60), 4 * FPS, null, 0);
                    m_rCardA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(1.2f, 1.2f), 4 * FPS, null, 0);
                    m_rCardB.SetPos(new Vector2(280f + nOffsetX, 70 + nOffsetY));
                    m_rCardB.SetScale(0.6f);
                    m_rCardB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-(280f - nWHalf), -88), 4 * FPS, null, 0);
                }
                // The loop ends on the first phase-3 frame in which IsActiveTween reports false
                // for card B.
                if (!m_rCardB.IsActiveTween()) { break; }
            }
            yield return null;
        }
        {
            GVWP2DEffect rInfo = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.LIGHTING_2D, 0, 0);
            InfoWnd rInfoWnd = new InfoWnd(0, 0, 100, 100, this);
            rInfoWnd.PARAM = rInfo;
            rInfoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfoWnd.Z = nMaxZ + 12;
            rEff = MgrWnd.CreateWindow<GVWnd2DEffect>(rInfoWnd);
        }
        // Both cards are placed 78 either side of x 350 (at 272 and 428, y 110.5) at scale 0.6.
        // They get mirror-image linear tweens of +78 and -78 on x over 48*FPS.
        m_rCardA.SetPos(new Vector2(-nWHalf + nOffsetX, -17 + nOffsetY));
        m_rCardA.SetScale(0.6f);
        m_rCardA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(nWHalf, 0), 48 * FPS, null, 0);
        m_rCardB.SetPos(new Vector2(nWHalf + nOffsetX, -17 + nOffsetY));
        m_rCardB.SetScale(0.6f);
        m_rCardB.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-nWHalf, 0), 48 * FPS, null, 0);
        WndBase Flash_A;
        WndBase Flash_B;
        WndBase Flash_C;
        {
            // Flash_A and Flash_B are WND_FADE02 sprites at offsets of ±78, -17 and scale 0.6.
            // They fade from 0 to 1 and get the same 48*FPS translate tweens as the cards.
            InfoWndSpriteC infoTMP = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -(int)nWHalf, -17, (int)nWT, (int)nHT, this);
            infoTMP.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoTMP.Z = nMaxZ + 8;
            Flash_A = MgrWnd.CreateSpr(infoTMP);
        }
        Flash_A.SetAlpha(0); Flash_A.SetScale(0.6f);
        Flash_A.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 48 * FPS, null, 0);
        Flash_A.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(nWHalf, 0), 48 * FPS, null, 0);
        {
            InfoWndSpriteC infoTMP = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", (int)nWHalf, -17, (int)nWT, (int)nHT, this);
            infoTMP.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoTMP.Z = nMaxZ + 8;
            Flash_B = MgrWnd.CreateSpr(infoTMP);
        }

        Flash_B.SetAlpha(0); Flash_B.SetScale(0.6f);
        Flash_B.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 48 * FPS, null, 0);
        Flash_B.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-nWHalf, 0), 48 * FPS, null, 0);
        {
            InfoWndSpriteC infoTMP = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 0, -17, (int)nWT, (int)nHT, this);
            infoTMP.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoTMP.Z = nMaxZ + 9;
            Flash_C = MgrWnd.CreateSpr(infoTMP);
        }
        // Flash_C starts 0.01 wide and 0.6 tall; over 48*FPS its x scale grows to 60 and its y
        // scale to 1.
        Flash_C.SetScale(0.01f, 0.6f);
        Flash_C.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(60, 1), 48 * FPS, null, 0);

        yield return new WaitForSeconds(43 * FPS);
        {
            // The LIGHT_BALL sprite grows from 0.3 to 7 over 8*FPS and then removes itself through
            // EndDestroy, so no reference to it is kept.
            IWProductCGC infoLight = new IWProductCGC(E_SYS_PRODCUTCG.LIGHT_BALL, 0, 0, this);
            WndSprite RLight = MgrWnd.CreateSpr(infoLight);
            RLight.SetScale(0.3f);
            RLight.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2(7.0f, 7.0f), 8 * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
        }
        yield return new WaitForSeconds(5 * FPS);
        // This comes 43+5 = 48*FPS after the tweens began, matching their length. The current
        // effect, both cards and all three flashes are destroyed here.
        rEff.Destroy();
        m_rCardA.Destroy();
        m_rCardB.Destroy();
        Flash_A.Destroy();
        Flash_B.Destroy();
        Flash_C.Destroy();
        // Both replacement cards sit at (0, -17) with Z offset 9 and reuse the earlier
        // SetAlbumInfo arguments; card B starts at half alpha.
        InfoWndC infoTarget1 = new InfoWndC(MgrWnd.GetNewWindowID(), 0, -17, (int)nWT, (int)nHT, this);
        GVWPOfficer rTargetParam1 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        rTargetParam1.SetAlbumInfo(rParam.UR_OFFICER_ID, rParam.AWAKE_COUNT - 1, 0);
        infoTarget1.PARAM = rTargetParam1;
        infoTarget1.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoTarget1.Z = nMaxZ + 9;
        m_rCardA = MgrWnd.CreateWindow<GVWndOfficer>(infoTarget1);
        InfoWndC infoTarget3 = new InfoWndC(MgrWnd.GetNewWindowID(), 0, -17, (int)nWT, (int)nHT, this);
        GVWPOfficer rTargetParam3 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        rTargetParam3.SetAlbumInfo(rParam.MATERIAL_ID, rParam.AWAKE_COUNT + 1, 0);
        infoTarget3.PARAM = rTargetParam3;
        infoTarget3.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoTarget3.Z = nMaxZ + 9;
        m_rCardB = MgrWnd.CreateWindow<GVWndOfficer>(infoTarget3);
        m_rCardB.SetAlpha(0.5f);

        // The CHARS_AWAKE effect is created as a SLAVE child at Z offset 16 and is not kept in a
        // variable.
        InfoWnd infoEff = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, this);
        infoEff.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_AWAKE, 0, 0);
        infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        infoEff.Z = nMaxZ + 16;
        MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff);
        // rWndBG is reused because the first fade sprite already removed itself. This WND_FADE02
        // cover overshoots by 10 like the first and is faded out 2*FPS later, then destroyed the
        // same way.
        rWndBG = null;
        {
            InfoWndSprite rInfo = new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this);
            rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfo.Z = nMaxZ + 13;
            rWndBG = MgrWnd.CreateSpr(rInfo);
        }

        yield return new WaitForSeconds(2 * FPS);
        // Card B stretches to (1.5, 1.2) while fading to 0 over 8*FPS and is then destroyed,
        // leaving card A alone.
        m_rCardB.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(1.5f, 1.2f), 8 * FPS, null, 0);
        m_rCardB.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 8 * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
        rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 5 * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
        WndBase rRingA;
        {
            IWProductCGC rInfoCGC = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
            rInfoCGC.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfoCGC.Z = nMaxZ + 8;
            rRingA = MgrWnd.CreateSpr(rInfoCGC);
        }
        rRingA.SetScale(1.5f);
        // Each ring grows from 1.5 to 2.2 while fading out over 7*FPS and then destroys itself.
        rRingA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(2.2f, 2.2f), 7 * FPS, null, 0);
        rRingA.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 7 * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);

        yield return new WaitForSeconds(2 * FPS);

        // The second ring starts 2*FPS after the first, so the two 7*FPS rings overlap.
        WndBase rRingB;
        {
            IWProductCGC rInfoCGC = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
            rInfoCGC.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            rInfoCGC.Z = nMaxZ + 8;
            rRingB = MgrWnd.CreateSpr(rInfoCGC);
        }
        rRingB.SetScale(1.5f);
        rRingB.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(2.2f, 2.2f), 7 * FPS, null, 0);
        rRingB.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 7 * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);

        yield return new WaitForSeconds(5 * FPS);
        // Card A gets a 3*FPS SIN scale to 1.25 and a translate of (-112, 18); the next wait
        // matches that duration.
        m_rCardA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(1.25f, 1.25f), 3 * FPS, null, 0);
        m_rCardA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-112, 18), 3 * FPS, null, 0);

        yield return new WaitForSeconds(3 * FPS);
        // The finished tweens are cleared before the second pair, an INV_COS scale to 0.8 and a
        // (-58, 12) translate over 2*FPS.
        m_rCardA.ClearTweenScale();
        m_rCardA.ClearTweenTrans();
        m_rCardA.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2(0.8f, 0.8f), 2 * FPS, null, 0);
        m_rCardA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-58, 12), 2 * FPS, null, 0);

        yield return new WaitForSeconds(3 * FPS);
        // The state becomes PRODUCT_END 3*FPS after the last tweens started, one more than their
        // 2*FPS; the final yield ends the coroutine.
        m_eState = E_STATE.PRODUCT_END;
        yield return null;
    }
}
