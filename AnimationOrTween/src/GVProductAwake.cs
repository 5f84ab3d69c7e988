/*
 * Plays the card-awakening cutscene in a 960×600 area. OnCreate picks the sound effect and starts
 * the CoFunc coroutine by name, and the coroutine then builds, tweens and destroys window sprites
 * on a timeline counted in 24-fps frames (FPS). Two copies of the card at the previous awake count
 * slide in, orbit each other on an ellipse driven by m_fSec, and merge in a flash. They are then
 * replaced by the card at the new count, plus rings and a text sprite. Setting m_eState to
 * PRODUCT_END at the end lets GVProductBase.Update call EndProduct, which stops the coroutine
 * through StopProductCoroutine and posts the finish command.
 */
using UnityEngine;
using System.Collections;

//! 通常イベント演出:配属
public class GVProductAwake : GVProductBase
{
    /// <summary>
    /// The two cards animated through the whole sequence; after the merge both fields are
    /// reassigned to the new-count cards.
    /// </summary>
    WndBase m_rCardA = null;
    WndBase m_rCardB = null;
    /// <summary>
    /// Fade sprites created as SLAVE children of cards A and B; raising their alpha darkens
    /// whichever card is on the shrunken half of the orbit.
    /// </summary>
    WndBase m_rCardA2 = null;
    WndBase m_rCardB2 = null;

    /// <summary>
    /// Unity looks up Start and Update by name on the concrete component, so these hide the base
    /// methods and must forward to them.
    /// </summary>
    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        // Without this call the base class's tap-to-cancel, PRODUCT_END check and delayed finish
        // command would never run for this product.
        base.Update();
    }

    // 作成
    public override void OnCreate()
    {
        // SE再生
        m_eSE = E_SE.CHARA_AWAKE;

        // コルーチン開始
        m_eProduct = GVProductBase.E_PRODUCT.CHARA_AWAKE;
        // Started by string name because StopCoroutine("CoFunc") only stops coroutines started
        // that way; base.OnCreate must come after the m_eSE assignment because it is where the
        // sound is played.
        StartCoroutine("CoFunc");

        // 親の処理呼び出し
        base.OnCreate();
    }

    // ウィドス幅算出
    public static int CalcWidth()
    {
        // The play area is a fixed 960×600; the 480 and 300 used below for centring are half of
        // these.
        return 960;
    }

    // 高さ算出
    public static int CalcHeight()
    {
        return 600;
    }

    // 演出コルーチン停止
    protected override void StopProductCoroutine()
    {
        // Called from GVProductBase.EndProduct, both on tap-cancel and after CoFunc itself sets
        // PRODUCT_END.
        StopCoroutine("CoFunc");
    }

    // 演出コルーチン
    IEnumerator CoFunc()
    {
        // Supplies MATERIAL_ID and AWAKE_COUNT for every card built below.
        GVPPAwake rParam = GetParam <GVPPAwake> ();

        // 演出開始
        m_eState = GVProductBase.E_STATE.PRODUCT;
        // Each layer's Z is nMaxZ plus a fixed offset, so the relative order of background, cards,
        // flashes and effects is set by those offsets alone.
        int nMaxZ = GetHighestZ()+2;

        // nWT×nHT is the unscaled card size; nWHalf is half the card width at the usual 0.6 scale
        // (260×0.6/2 = 78), and nOffsetX/nOffsetY (350, 127.5) are the SetPos position that
        // centres an unscaled card.
        float nWT = 260;
        float nHT = 345;
        float nWHalf = nWT*0.6f/2;
        float nOffsetX = 480-nWT/2;
        float nOffsetY = 300-nHT/2;
        int nW = 60;
        int nH = 60;

        // 背景
        IWProductCGC infoBG = new IWProductCGC(E_SYS_PRODCUTCG.SCOUT_BACK, 0, 0, this);
        infoBG.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoBG.Z = nMaxZ;
        WndBase rBG = MgrWnd.CreateSpr(infoBG);
        rBG.SetScale(GVProductScout.CalcWidth()/nW, GVProductScout.CalcHeight()/nH);

        // グラデ背景
        InfoWnd infoGradBG = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this);
        infoGradBG.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoGradBG.Z = nMaxZ+1;
        MgrWnd.CreateWindow <GVProductGradBG> (infoGradBG);

        // 背景2
        InfoWndSprite infoWndBG = new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, CalcWidth()+20, CalcHeight()+20, this);
        // Reaches 10 px past every edge (−10, −10, width+20, height+20), so the cover spans the
        // whole area.
        infoWndBG.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoWndBG.Z = nMaxZ+5;
        WndBase rWndBG = MgrWnd.CreateSpr(infoWndBG);

        // FPS is 1/24 s, so FPS*n waits n frames at 24 fps; here 5 frames ≈ 0.21 s.
        yield return new WaitForSeconds (FPS*5);

        // 光演出
        InfoWnd infoLight = new InfoWnd(0, 0, 100, 100, this);
        infoLight.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.LIGHTING_2D, 0, 0);
        infoLight.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoLight.Z = nMaxZ+12;

        GVWnd2DEffect rEff = MgrWnd.CreateWindow <GVWnd2DEffect> (infoLight);

        yield return new WaitForSeconds (FPS*6);

        rEff.Destroy ();

        yield return new WaitForSeconds (FPS*9);

        // Fades the full-screen cover to 0 over 20 frames; EndDestroy removes it when done, which
        // is why rWndBG can be reused for a new sprite later.
        rWndBG.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 20*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);

        yield return new WaitForSeconds (FPS*20);

        // アルバム生成(目標・吸い込まれる-左)
        InfoWndC infoTarget = new InfoWndC(MgrWnd.GetNewWindowID(), -457, -6, (int)nWT, (int)nHT, this);
        GVWPOfficer rTargetParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        // AWAKE_COUNT-1 shows the card at the count before this awakening; the merged cards later
        // use AWAKE_COUNT.
        rTargetParam.SetAlbumInfo(rParam.MATERIAL_ID, rParam.AWAKE_COUNT-1, 0);
        infoTarget.PARAM = rTargetParam;
        infoTarget.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoTarget.Z = nMaxZ+2;
        // Starts at x −457 and slides right by 402 on an INV_COS curve over 5 frames; card B
        // starts 3 frames later from 455 and moves by −356 in 2 frames.
        m_rCardA = MgrWnd.CreateWindow <GVWndOfficer> (infoTarget);
        m_rCardA.SetScale(0.6f);
        m_rCardA.SetTweenTrans (S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2(402, 0), 5*FPS, null, 0);

        // 3フレーム後
        yield return new WaitForSeconds (FPS*3);

        // アルバム生成(目標・吸い込まれる-右)
        InfoWndC infoTarget2 = new InfoWndC(MgrWnd.GetNewWindowID(), 455, -6, (int)nWT, (int)nHT, this);
        GVWPOfficer rTargetParam2 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        rTargetParam2.SetAlbumInfo(rParam.MATERIAL_ID, rParam.AWAKE_COUNT-1, 0);
        infoTarget2.PARAM = rTargetParam2;
        infoTarget2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoTarget2.Z = nMaxZ+2;
        m_rCardB = MgrWnd.CreateWindow <GVWndOfficer> (infoTarget2);
        m_rCardB.SetScale(0.6f);
        m_rCardB.SetTweenTrans (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-356, 0), 2*FPS, null, 0);

        // 2フレーム後
        yield return new WaitForSeconds (FPS*2);

        // 光演出
        InfoWnd infoLight2 = new InfoWnd(0, 0, 100, 100, this);
        infoLight2.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.IMPACT_2D, 0, 0);
        infoLight2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoLight2.Z = nMaxZ+12;

        rEff = MgrWnd.CreateWindow <GVWnd2DEffect> (infoLight2);

        // Card-sized sprites that start transparent; the loop below raises their alpha to tint a
        // card as it shrinks.
        InfoWndSpriteC infoFil = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", 0, 0, (int)nWT, (int)nHT, m_rCardA);
        infoFil.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        m_rCardA2 = MgrWnd.CreateSpr(infoFil);
        m_rCardA2.SetAlpha(0);

        InfoWndSpriteC infoFil2 = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", 0, 0, (int)nWT, (int)nHT, m_rCardB);
        infoFil2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        m_rCardB2 = MgrWnd.CreateSpr(infoFil2);
        m_rCardB2.SetAlpha(0);

        // m_fSec starts at frame 45 so the thresholds below read as absolute frame times: 45–50
        // approach, 50–90 orbit, 90 on settle.
        m_fSec = FPS*45;
        while (true)
        {
            // Uses Time.deltaTime, so phase lengths are measured in seconds, not in rendered
            // frames.
            m_fSec += Time.deltaTime;

            ///////////// 引き付け前
            if (m_fSec < FPS*50)
            {
                // fV runs 0→1 over 5 frames; card A moves from (350, 127.5) to (50, 182.5) and
                // card B from (466, 127.5) to (696, 77.5), overriding the slide-in positions.
                float fV = (m_fSec-FPS*45)/(FPS*5);
                Vector2 vPosA = Vector2.zero;
                Vector2 vPosB = Vector2.zero;

                m_rCardB.SetScale(0.6f-DELAY_STD_TIME*fV);
                m_rCardB2.SetAlpha(0.2f*fV);
                vPosA.x = CalcWidth()/2-nWT/2-300*fV;
                vPosA.y = CalcHeight()/2-nHT/2+55*fV;
                vPosB.x = (CalcWidth()/2-14)+230*fV;
                vPosB.y = CalcHeight()/2-nHT/2-50*fV;
                m_rCardA.SetPos (vPosA);
                m_rCardB.SetPos (vPosB);
            }
            ///////////// 引き付け中
            else if (m_fSec < FPS*90)
            {
                // Before frame 65 the IMPACT_2D effect still held in rEff is removed; from 65 on a
                // single LIGHT_2D effect is created, since rEff then stays non-null.
                if (m_fSec < FPS*65)
                {
                    if (rEff != null)
                    {
                        rEff.Destroy ();
                        rEff = null;
                    }
                }
                else
                {
                    if (rEff == null)
                    {
                    // 光演出
                    InfoWnd infoLoopLight = new InfoWnd(0, 0, 100, 100, this);
                    infoLoopLight.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.LIGHT_2D, 0, 0);
                    infoLoopLight.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
                    infoLoopLight.Z = nMaxZ+12;
                    rEff = MgrWnd.CreateWindow <GVWnd2DEffect> (infoLoopLight);
                    }
                }

                // 集中線に吸い込まれる
                float fV = (m_fSec-FPS*50)/(FPS*40);
                // The angle sweeps from −20 to −30.5 rad, about 1.7 turns; fCosA holds its sine
                // and fSinA its cosine.
                double fCosA = System.Math.Sin (-20-(fV*10.5f));
                double fSinA = System.Math.Cos (-20-(fV*10.5f));
                Vector2 vPosA = Vector2.zero;
                Vector2 vPosB = Vector2.zero;
                float fOffsetX = CalcWidth()/2-nWT/2;
                float fOffsetY = CalcHeight()/2-nHT/2;

                // Card A traces an ellipse with radii 350 and 120 around (350, 127.5) and B takes
                // the opposite point; at fV=0, sin(−20)≈−0.913 and cos(−20)≈0.408, so A sits at
                // (30.5, 176.5) and B at (669.5, 78.5).
                vPosA.x = ((float)(fCosA*350))+fOffsetX;
                vPosA.y = ((float)(fSinA*120))+fOffsetY;
                vPosB.x = ((float)(fCosA*-350))+fOffsetX;
                vPosB.y = ((float)(fSinA*-120))+fOffsetY;

                // A card with y at or below 127.5 shrinks and darkens in proportion to its
                // distance: B above, at 49/120 ≈ 0.41, gets scale 0.6−0.2×0.41 ≈ 0.52 and overlay
                // alpha ≈ 0.20, and at the far end 0.4 and 0.5.
                if (vPosA.y > fOffsetY)
                {
                    m_rCardA.SetScale(0.6f);
                    m_rCardA2.SetAlpha(0);
                }
                else
                {
                    float fScale = (fOffsetY-vPosA.y)/120;
                    m_rCardA.SetScale(0.6f-0.2f*fScale);
                    m_rCardA2.SetAlpha(0.5f*fScale);
                }

                if (vPosB.y > fOffsetY)
                {
                    m_rCardB.SetScale(0.6f);
                    m_rCardB2.SetAlpha(0);
                }
                else
                {
                    float fScale = (fOffsetY-vPosB.y)/120;
                    m_rCardB.SetScale(0.6f-0.2f*fScale);
                    m_rCardB2.SetAlpha(0.5f*fScale);
                }

                m_rCardA.SetPos (vPosA);
                m_rCardB.SetPos (vPosB);
            }
            else
            {
                // Runs once, on the first frame past 90: it relies on rEff still holding the
                // LIGHT_2D effect and then clears it, so later frames only poll the tween.
                if (rEff != null)
                {
                    rEff.Destroy ();
                    rEff = null;
                    m_rCardA2.SetAlpha(0.3f);
                    m_rCardB2.SetAlpha(0);
                    m_rCardA2.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 4*FPS, null, 0);
                    m_rCardB2.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 4*FPS, null, 0);

                    // Card A jumps to (70, 50.5) at scale 0.5 and card B to (630, 197.5); moves of
                    // (202, 60) and (−202, −88), with 202 = 280−nWHalf, bring them inward over 4
                    // frames.
                    m_rCardA.SetPos (new Vector2(-280+nOffsetX, -77+nOffsetY));
                    m_rCardA.SetScale(0.5f);
                    m_rCardA.SetTweenTrans (S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(280-nWHalf, 60), 4*FPS, null, 0);
                    m_rCardA.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(1.2f, 1.2f), 4*FPS, null, 0);

                    m_rCardB.SetPos (new Vector2(280+nOffsetX, 70+nOffsetY));
                    m_rCardB.SetScale(0.6f);
                    m_rCardB.SetTweenTrans (S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-(280-nWHalf), -88), 4*FPS, null, 0);
                }

                // Leaves the loop once card B's tweens are done, about 4 frames after the setup
                // above.
                if (m_rCardB.IsActiveTween () == false)
                {
                    break;
                }
            }

            // Yields one frame so m_fSec advances between iterations.
            yield return null;
        }

        // 光演出
        InfoWnd infoLight3 = new InfoWnd(0, 0, 100, 100, this);
        infoLight3.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.LIGHTING_2D, 0, 0);
        infoLight3.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoLight3.Z = nMaxZ+12;
        rEff = MgrWnd.CreateWindow <GVWnd2DEffect> (infoLight3);

        // 移し変える
        m_rCardA.SetPos (new Vector2(-nWHalf+nOffsetX, -17+nOffsetY));
        m_rCardA.SetScale(0.6f);
        m_rCardA.SetTweenTrans (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(nWHalf, 0), 48*FPS, null, 0);

        m_rCardB.SetPos (new Vector2(nWHalf+nOffsetX, -17+nOffsetY));
        m_rCardB.SetScale(0.6f);
        m_rCardB.SetTweenTrans (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-nWHalf, 0), 48*FPS, null, 0);

        // 光演出・左側垂直フラッシュ
        InfoWndSpriteC infoFlashA = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -(int)(nWHalf), -17, (int)nWT, (int)nHT, this);
        infoFlashA.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoFlashA.Z = nMaxZ+8;
        WndBase rFlashA = MgrWnd.CreateSpr(infoFlashA);
        rFlashA.SetAlpha(0);
        rFlashA.SetScale(0.6f);
        rFlashA.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 48*FPS, null, 0);
        rFlashA.SetTweenTrans (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(nWHalf, 0), 48*FPS, null, 0);

        // 光演出・右側垂直フラッシュ
        InfoWndSpriteC infoFlashB = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", (int)(nWHalf), -17, (int)nWT, (int)nHT, this);
        infoFlashB.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoFlashB.Z = nMaxZ+8;
        WndBase rFlashB = MgrWnd.CreateSpr(infoFlashB);
        rFlashB.SetAlpha(0);
        rFlashB.SetScale(0.6f);
        rFlashB.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 48*FPS, null, 0);
        rFlashB.SetTweenTrans (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-nWHalf, 0), 48*FPS, null, 0);

        // 光演出・中央水平フラッシュ
        InfoWndSpriteC infoFlashC = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 0, -17, (int)nWT, (int)nHT, this);
        infoFlashC.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoFlashC.Z = nMaxZ+9;
        WndBase rFlashC = MgrWnd.CreateSpr(infoFlashC);
        // Starts as a thin sliver, 0.01 wide and 0.6 tall, and widens through the scale tween over
        // the same 48 frames.
        rFlashC.SetScale(0.01f, 0.6f);
        rFlashC.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(60, 1), 48*FPS, null, 0);

        // The 43-frame wait is shorter than the 48-frame tweens, so the light ball appears while
        // they are still running.
        yield return new WaitForSeconds (FPS*43);

        // 光演出
        IWProductCGC infoLight4 = new IWProductCGC(E_SYS_PRODCUTCG.LIGHT_BALL, 0, 0, this);
        WndSprite rLight = MgrWnd.CreateSpr (infoLight4);
        rLight.SetScale(0.3f);
        rLight.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2(7, 7), 8*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);

        yield return new WaitForSeconds (FPS*5);

        // Runs 5 frames into the light ball's 8-frame growth, so the old cards and flashes are
        // removed while it is still growing.
        rEff.Destroy ();
        m_rCardA.Destroy ();
        m_rCardB.Destroy ();
        rFlashA.Destroy ();
        rFlashB.Destroy ();
        rFlashC.Destroy ();

        // アルバム生成(今の何か)
        InfoWndC infoTarget1 = new InfoWndC(MgrWnd.GetNewWindowID(), 0, -17, (int)nWT, (int)nHT, this);
        GVWPOfficer rTargetParam1 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        // Both new cards use AWAKE_COUNT at the same spot; B, at half alpha, is a copy that later
        // spreads and fades.
        rTargetParam1.SetAlbumInfo(rParam.MATERIAL_ID, rParam.AWAKE_COUNT, 0);
        infoTarget1.PARAM = rTargetParam1;
        infoTarget1.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoTarget1.Z = nMaxZ+9;
        m_rCardA = MgrWnd.CreateWindow <GVWndOfficer> (infoTarget1);

        // アルバム生成(今の何か)
        InfoWndC infoTarget3 = new InfoWndC(MgrWnd.GetNewWindowID(), 0, -17, (int)nWT, (int)nHT, this);
        GVWPOfficer rTargetParam3 = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        rTargetParam3.SetAlbumInfo(rParam.MATERIAL_ID, rParam.AWAKE_COUNT, 0);
        infoTarget3.PARAM = rTargetParam3;
        infoTarget3.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoTarget3.Z = nMaxZ+9;
        m_rCardB = MgrWnd.CreateWindow <GVWndOfficer> (infoTarget3);
        m_rCardB.SetAlpha(0.5f);

        // 演出エフェクト
        InfoWnd infoEff = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, this);
        infoEff.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_AWAKE, 0, 0);
        infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        infoEff.Z = nMaxZ+16;
        MgrWnd.CreateWindow <GVWnd2DEffect> (infoEff);

        // 背景チカ
        InfoWndSprite infoWndBG2 = new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth()+20, CalcHeight()+20, this);
        infoWndBG2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoWndBG2.Z = nMaxZ+13;
        // Reuses rWndBG because the first cover was already removed by its EndDestroy fade.
        rWndBG = MgrWnd.CreateSpr(infoWndBG2);

        yield return new WaitForSeconds (FPS*2);

        m_rCardB.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(1.5f, 1.2f), 8*FPS, null, 0);
        // EndDestroy removes card B when this fade ends, so only card A remains for the final
        // placement.
        m_rCardB.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 8*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);

        rWndBG.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0, 5*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);

        // 輪
        IWProductCGC infoRingA = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
        infoRingA.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoRingA.Z = nMaxZ+8;
        WndBase rRingA = MgrWnd.CreateSpr(infoRingA);
        rRingA.SetScale(1.5f);
        rRingA.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(2.2f, 2.2f), 7*FPS, null, 0);
        // The rings are staggered by 2 frames; each grows from 1.5 over 7 frames while fading,
        // then removes itself.
        rRingA.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 7*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);

        yield return new WaitForSeconds (FPS*2);

        // 輪
        IWProductCGC infoRingB = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
        infoRingB.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoRingB.Z = nMaxZ+8;
        WndBase rRingB = MgrWnd.CreateSpr(infoRingB);
        rRingB.SetScale(1.5f);
        rRingB.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(2.2f, 2.2f), 7*FPS, null, 0);
        rRingB.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 7*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);

        yield return new WaitForSeconds (FPS*5);

        // 配属文字
        IWTextCGSprC infoStr = new IWTextCGSprC(60, 0, 0, this);
        infoStr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoStr.Z = nMaxZ+15;
        WndBase rStrA = MgrWnd.CreateSpr(infoStr);
        rStrA.SetPos(new Vector2(300, 100));
        rStrA.SetScale(2.6f);
        rStrA.SetAlpha(0);
        // The scale snaps bracket the tweens: 2.6 × 0.3 ≈ 0.78 is near the 0.8 set after 3 frames,
        // and 1.2 × 0.83 ≈ 1.0 is the final value, giving a settle-overshoot-settle bounce.
        rStrA.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.3f, 0.3f), 3*FPS, null, 0);
        rStrA.SetTweenAlpha (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 3*FPS, null, 0);

        yield return new WaitForSeconds (FPS*3);

        // 固定
        rStrA.SetScale(0.8f);

        yield return new WaitForSeconds (FPS*2);

        // 固定
        rStrA.SetScale(1.2f);

        rStrA.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.83f, 0.83f), 2*FPS, null, 0);

        yield return new WaitForSeconds (FPS*2);

        // 固定
        rStrA.SetScale(1.0f);

        yield return new WaitForSeconds (FPS*12);

        // The text holds at scale 1.0 for 12 frames before it is removed.
        rStrA.Destroy ();

        // 配置換え
        m_rCardA.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(1.25f, 1.25f), 3*FPS, null, 0);
        m_rCardA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-112, 18), 3*FPS, null, 0);

        yield return new WaitForSeconds (FPS*3);

        m_rCardA.ClearTweenScale ();
        m_rCardA.ClearTweenTrans ();
        m_rCardA.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2(0.8f, 0.8f), 2*FPS, null, 0);
        m_rCardA.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-58, 12), 2*FPS, null, 0);

        yield return new WaitForSeconds (FPS*3);

        // 演出終了
        m_eState = GVProductBase.E_STATE.PRODUCT_END;

        // PRODUCT_END was set above; base Update sees it and calls EndProduct, which stops this
        // coroutine and schedules the finish command.
        yield return null;
    }
}
