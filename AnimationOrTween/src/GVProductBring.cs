/*
 * Plays a timed presentation in which material cards rise into two rows of five fixed slots around
 * a target card, then leave in steps and shrink away before the target card appears and is
 * finished with rotations, a light ball and expanding rings. OnCreate starts the CoFunc coroutine,
 * which creates the windows, plays sound effects and waits between phases. Each window's later
 * motion runs as a chain of tween-end callbacks, each handing the window to the next static
 * method. Those callbacks read the window's PARAM: material cards carry their slot index and the
 * target's flash sprite carries a packed cycle and count. CoFunc sets m_eState to PRODUCT_END when
 * done, and Update then stops the bring sound effects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using E_TWEEN = S_INFO_TWEEN_BASE.E_TWEEN;
using FUNC_TWEEN_END = S_INFO_TWEEN_BASE.END_FUNCTON;

public class GVProductBring : GVProductBase {
    public GVProductBring() { }
    /// <summary>
    /// Distance of the first upward step after a material card is repositioned. Together with
    /// nStepSnd, the second step in BringSlow, it makes the 230-unit offset used when the card is
    /// placed.
    /// </summary>
    static int nStepOne = 170;
    static int nStepSnd = 60;
    /// <summary>
    /// Slot positions indexed by material index: entries 0–4 are the upper row (Y 50–100) and 5–9
    /// the lower row (Y 310–360), both using the same five X columns.
    /// </summary>
    private static int[] POS_CARD_X = new int[10] { 395, 735, 55, 565, 225, 395, 735, 55, 565, 225  };
    private static int[] POS_CARD_Y = new int[10] { 50, 70, 70, 100, 100, 310, 330, 330, 360, 360 };
    /// <summary>
    /// Start and Update are declared without override, so they hide the base members and call them
    /// explicitly to keep the base behaviour.
    /// </summary>
    public void Start() {
        base.Start();
    }
    public void Update() {
        // Checked every frame: on left-trigger input or once CoFunc has finished, the five bring
        // effects are stopped, including the loop started in OnCreate. EF6 and EF7 are not stopped
        // here.
        if (MgrInput.Inst.IsTrigLeft() || m_eState == E_STATE.PRODUCT_END) {
            MgrGVSE.Stop(E_SE.CHARA_BRING_EF1);
            MgrGVSE.Stop(E_SE.CHARA_BRING_EF2);
            MgrGVSE.Stop(E_SE.CHARA_BRING_EF3);
            MgrGVSE.Stop(E_SE.CHARA_BRING_EF4);
            MgrGVSE.Stop(E_SE.CHARA_BRING_EF5);
        }
        base.Update();
    }
    public override void OnCreate() {
        MgrGVSE.PlayLoop(E_SE.CHARA_BRING_EF1);

        m_eProduct = E_PRODUCT.CHARA_BRING;
        // StartCoroutine runs CoFunc synchronously up to its first yield, so parameter checks and
        // the first windows happen before base.OnCreate runs.
        StartCoroutine("CoFunc");
        base.OnCreate();
    }
    /// <summary>
    /// 960 by 600 is the frame that the centring constants 480 and 300 in CoFunc assume.
    /// </summary>
    public static int CalcWidth() {
        return 960;
    }
    public static int CalcHeight() {
        return 600;
    }

    /// <summary>
    /// Stopping by name only affects coroutines started with the string overload, so this name must
    /// match the one passed to StartCoroutine in OnCreate.
    /// </summary>
    protected override void StopProductCoroutine() {
        StopCoroutine("CoFunc");
    }
    IEnumerator CoFunc() //全体演出
    {
        GVPPBring rParam = GetParam<GVPPBring>();
        m_eState = E_STATE.PRODUCT;
        // A null target or any null material ends the product before any window is created. An
        // empty material list passes and runs the sequence with no material cards.
        if (rParam.FIX_TGT == null) {
            Debug.Log("this1");
            m_eState = E_STATE.PRODUCT_END;
            yield break;
        }
        for (int i = 0; i < rParam.AR_FIX_MAT.Count; i++) {
            if (rParam.AR_FIX_MAT[i] == null) {
                Debug.Log("this2");
                m_eState = E_STATE.PRODUCT_END;
                yield break;
            }
        }

        int nMoveTargetY = 600;

        int nWTarget = 260;
        int nHTarget = 345;

        // The target card is created at alpha 0 and stays invisible until the fade-in after all
        // materials have entered.
        InfoWndC infoTarget = new InfoWndC(MgrWnd.GetNewWindowID(), 0, -138, nWTarget, nHTarget, this);
        var rTargetParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        rTargetParam.SetAlbumInfo(rParam.FIX_TGT.GROUP_ID, rParam.FIX_TGT.GetAwakeStep(), 0);
        infoTarget.PARAM = rTargetParam;

        var wndBring = MgrWnd.CreateWindow<GVWndOfficer>(infoTarget);
        int nHighestZ = wndBring.GetHighestZ();
        wndBring.SetAlpha(0);
        // PARAM holds the material count.
        wndBring.SetParam(rParam.AR_FIX_MAT.Count);

        var bringEffect = new InfoWnd(0, 0, 1, 1, this);
        bringEffect.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_BRING2, 0f, 0f);
        bringEffect.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        // The effect sits four Z steps above the target card. nHighestZ is then raised so the
        // first material card stacks above the effect.
        bringEffect.Z = nHighestZ + 4;
        MgrWnd.CreateWindow<GVWnd2DEffect>(bringEffect);
        nHighestZ += 4;
        MgrGVSE.Play(E_SE.CHARA_BRING_EF2);

        int nMatW = 150;
        int nMatH = 200;
        List<WndBase> arWindow = new List<WndBase>();
        for (int i = 0; i < rParam.AR_FIX_MAT.Count; i++)//入ってくる素材
        {
            // Each card starts 600 units below its slot, and the tween below moves it up by the
            // same 600 over 6*FPS before FlowWait takes over.
            InfoWnd infoCard = new InfoWnd(POS_CARD_X[i], POS_CARD_Y[i]  + nMoveTargetY, nMatW, nMatH, this);
            infoCard.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
            infoCard.Z = nHighestZ + 1;
            var rMaterialParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
            rMaterialParam.SetAlbumInfo(rParam.AR_FIX_MAT[i].GROUP_ID, rParam.AR_FIX_MAT[i].GetAwakeStep(), 0);
            infoCard.PARAM = rMaterialParam;

            var wndMaterial = MgrWnd.CreateWindow<GVWndOfficer>(infoCard);
            wndMaterial.SetParam(i);
            wndMaterial.SetTweenTrans(E_TWEEN.SIN, new Vector2(0, -nMoveTargetY), 6f * FPS, new FUNC_TWEEN_END(FlowWait), 0.0f);
            arWindow.Add(wndMaterial);

            // The white flash sprite is a SLAVE child of the card. Its 6*FPS alpha tween ends at
            // the same time as the card's entry tween, so FlowWaitWhite and FlowWait fire
            // together.
            WndBase wndFlash = MgrWnd.CreateSpr(new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 0, 0, nMatW, nMatH, wndMaterial)
            { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
            wndFlash.SetAlpha(0);
            wndFlash.SetTweenAlpha(E_TWEEN.SIN, 0, 6f * FPS, new FUNC_TWEEN_END(FlowWaitWhite), 0.0f);
            // Each following card is placed one above this card's highest Z, so later cards draw
            // over earlier ones.
            nHighestZ = wndMaterial.GetHighestZ();

            yield return new WaitForSeconds(2.0f * FPS);
        }


        // Material entry plus this wait always totals 61*FPS. With 5 materials the loop takes 10,
        // nWait is 51, EF3 plays after 18 and 33 more follow.
        int nWait = 61 - (rParam.AR_FIX_MAT.Count * 2);
        yield return new WaitForSeconds(18f * FPS);
        MgrGVSE.Play(E_SE.CHARA_BRING_EF3);
        yield return new WaitForSeconds((nWait - 18) * FPS);

        wndBring.ClearTweenAlpha();
        wndBring.SetTweenAlpha(E_TWEEN.LINEAR, 1.0f, 6f * FPS, null, 0f);
        wndBring.SetTweenTrans(E_TWEEN.LINEAR, new Vector2(0f, 60), 6f * FPS, null, 0f);
        {
            // The flash sprite tweens alpha from 0 to 0, so nothing is visible for 27*FPS. Its
            // only effect is to start the CardFlash chain after that delay.
            InfoWndSpriteC flashInfo = new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", 0, 0, nWTarget, nHTarget, wndBring)
            { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = wndBring.GetHighestZ() + 1 };
            WndBase wndFlash = MgrWnd.CreateSpr(flashInfo);
            wndFlash.SetParam(rParam.AR_FIX_MAT.Count);
            wndFlash.SetAlpha(0);
            wndFlash.SetTweenAlpha(E_TWEEN.SIN, 0, 27f * FPS, new FUNC_TWEEN_END(CardFlash), 0.0f);
        }
        MgrGVSE.Play(E_SE.CHARA_BRING_EF4);
        for (int i = 0; i < 5; ++i)//上の段全体が上へ飛ぶ
        {
            // From the third upper-row card onward, the target card stops its rise and starts a
            // 10-unit looping bob.
            if(i == 2) { 
                wndBring.ClearTweenTrans();
                wndBring.SetTweenTrans(E_TWEEN.SIN_RETURN_LOOP, new Vector2(0f, 10), 25f * FPS, null, 0.0f);
            }
            // Missing cards are skipped, but the 3*FPS wait runs on every pass, so this loop
            // always takes 15*FPS.
            if (arWindow.Count > i && arWindow[i] != null) {
                int nMoveShort = nStepOne + nStepSnd;//メインステップとセカンドステップのトータル移動距離
                int nX = POS_CARD_X[i];
                // The Y comes from the lower-row entry for the same column (index i+5). After the
                // 170 and 60 steps, the card sits at that Y.
                int nY =  POS_CARD_Y[i + 5] + nMoveShort;
                arWindow[i].SetPos(new Vector2(nX, nY));
                arWindow[i].SetTweenTrans(E_TWEEN.SIN, new Vector2(0f, -nStepOne), 3f * FPS, new FUNC_TWEEN_END(BringSlow), 0.0f);
            }
            yield return new WaitForSeconds(3f * FPS);
        }

        yield return new WaitForSeconds(11f * FPS);
        InfoWnd effect1Info = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndBring);
        effect1Info.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_BRING, 0f, 0f);
        effect1Info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        effect1Info.Z = wndBring.GetHighestZ() + 4;
        MgrWnd.CreateWindow<GVWnd2DEffect>(effect1Info);
        for (int i = 5; i < 10; ++i)//下の段全体が上へ飛ぶ
        {
            // Unlike the upper loop, the wait is inside the guard, so this loop only lasts 3*FPS
            // per existing lower-row card.
            if (arWindow.Count > i && arWindow[i] != null) {
                int nMoveShort = nStepOne + nStepSnd;//メインステップとセカンドステップのトータル移動距離
                int nX = POS_CARD_X[i];
                int nY =  POS_CARD_Y[i] + nMoveShort;
                arWindow[i].SetPos(new Vector2(nX, nY));
                arWindow[i].SetTweenTrans(E_TWEEN.SIN, new Vector2(0f, -nStepOne), 3f * FPS, new FUNC_TWEEN_END(BringSlow), 0.0f);
                yield return new WaitForSeconds(3f * FPS);
            }
        }
        yield return new WaitForSeconds(21f * FPS);
        // Centres the target in the 960 by 600 frame and lifts it by 60. With 260 by 345, integer
        // division gives X 350 and Y 300-172-60 = 68.
        int nWPos = 480 - (nWTarget / 2);
        wndBring.SetPos(new Vector2(nWPos, 300 - (nHTarget / 2) - 60));
        wndBring.SetScale(0.5f);
        wndBring.ClearTweenTrans();
        wndBring.SetTweenScale(E_TWEEN.LINEAR, new Vector2(2f, 2f), 8f * FPS, null, 0.0f);
        wndBring.SetTweenRot(E_TWEEN.LINEAR, new Vector3(0, 90, 0), 4f * FPS, null, 0.0f);
        yield return new WaitForSeconds(1f * FPS);//完成演出開始
        MgrGVSE.Play(E_SE.CHARA_BRING_EF7);
        // nHighestZ still holds the last material card's highest Z, so the light ball and rings
        // draw above the cards.
        WndBase wndLight = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.LIGHT_BALL, 0, -80, this)
        { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nHighestZ + 1 });
        wndLight.SetTweenScale(E_TWEEN.SIN, new Vector2(7.5f, 7.5f), 0.5f, new FUNC_TWEEN_END(S_INFO_TWEEN_BASE.EndDestroy), 0);
        MgrGVSE.Play(E_SE.CHARA_BRING_EF6);
        yield return new WaitForSeconds(3f * FPS);
        // Snaps the Y rotation to -90 before a second 90-degree rotation tween, so the card turns
        // through another quarter turn.
        wndBring.SetRotLocal(0, -90, 0);
        wndBring.ClearTweenRot();
        wndBring.SetTweenRot(E_TWEEN.LINEAR, new Vector3(0, 90, 0), 4f * FPS, null, 0.0f);
        yield return new WaitForSeconds(5f * FPS);//完成演出終え
        // Second copy of the target's art at the same height as the rings. It fades to 0 over
        // 7*FPS and destroys itself.
        InfoWnd infoBlurCard = new InfoWndC(MgrWnd.GetNewWindowID(), 0, -60, nWTarget, nHTarget, this);
        var rBlurParam = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.OFF);
        rBlurParam.SetAlbumInfo(rParam.FIX_TGT.GROUP_ID, rParam.FIX_TGT.GetAwakeStep(), 0);
        infoBlurCard.PARAM = rBlurParam;
        infoBlurCard.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
        infoBlurCard.Z = nHighestZ + 1;
        var wndBlur = MgrWnd.CreateWindow<GVWndOfficer>(infoBlurCard);
        wndBlur.SetTweenAlpha(E_TWEEN.SIN, 0.0f, 7f * FPS, new FUNC_TWEEN_END(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

        // Two pairs of rings, one FPS unit apart, start at scales 1.56 and 1.65, grow to 2 while
        // fading over 10*FPS, then destroy themselves.
        WndBase rRingA = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, -60, this)
        { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nHighestZ + 3 });
        rRingA.SetScale(1.56f);
        rRingA.SetTweenScale(E_TWEEN.SIN, new Vector2(2f, 2f), 10f * FPS, null, 0f);
        rRingA.SetTweenAlpha(E_TWEEN.SIN, 0, 10f * FPS, new FUNC_TWEEN_END(S_INFO_TWEEN_BASE.EndDestroy), 0f);
        WndBase rRingA2 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, -60, this)
        { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nHighestZ + 3 });
        rRingA2.SetScale(1.65f);
        rRingA2.SetTweenScale(E_TWEEN.SIN, new Vector2(2f, 2f), 10f * FPS, null, 0f);
        rRingA2.SetTweenAlpha(E_TWEEN.SIN, 0, 10f * FPS, new FUNC_TWEEN_END(S_INFO_TWEEN_BASE.EndDestroy), 0f);
        yield return new WaitForSeconds(1f * FPS);

        WndBase rRingB = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, -60, this)
        { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nHighestZ + 3 });
        rRingB.SetScale(1.56f);
        rRingB.SetTweenScale(E_TWEEN.SIN, new Vector2(2f, 2f), 10f * FPS, null, 0f);
        rRingB.SetTweenAlpha(E_TWEEN.SIN, 0, 10f * FPS, new FUNC_TWEEN_END(S_INFO_TWEEN_BASE.EndDestroy), 0f);
        WndBase rRingB2 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, -60, this)
        { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nHighestZ + 3 });
        rRingB2.SetScale(1.65f);
        rRingB2.SetTweenScale(E_TWEEN.SIN, new Vector2(2f, 2f), 10f * FPS, null, 0f);
        rRingB2.SetTweenAlpha(E_TWEEN.SIN, 0, 10f * FPS, new FUNC_TWEEN_END(S_INFO_TWEEN_BASE.EndDestroy), 0f);


        yield return new WaitForSeconds(12f * FPS);


        yield return new WaitForSeconds(0.5f);
        // Setting PRODUCT_END here makes Update stop the bring sound effects from the next frame.
        m_eState = E_STATE.PRODUCT_END;
        yield return null;
    }


    /// <summary>
    /// Tween-end callback that drives the target-card flash as a chain. PARAM packs two counters as
    /// cycle*100 + material count; CoFunc set it to the count, so it starts at cycle 0. Example:
    /// PARAM 305 means cycle 3 with five materials.
    /// </summary>
    public void CardFlash(WndBase wndTarget, float fParam) {
        int nParam = (int)wndTarget.PARAM;
        int nVal = nParam % 100;
        int nCnt = (int)(nParam / 100);
        wndTarget.ClearTweenAlpha();
        wndTarget.SetParam((nCnt + 1) * 100 + nVal);

        // Odd cycles only hold alpha at 0 for 1*FPS as a gap between flashes. Even cycles below
        // the final one flash to 1 and fade out over 2*FPS.
        if (nCnt % 2 == 0) {
            if (nCnt > 0) {
                int[] TEMP = { 1, 2, 4, 5 };
                // Cycles 2, 4, 6 and 8 map to index 0–3. Index 3 always ends the chain, so the
                // chain never goes past cycle 8.
                int nIndex = (nCnt / 2) - 1;
                // The chain ends at the first threshold that reaches the material count, or at the
                // last threshold when none does. Example:
                // with 3 materials, 1 and 2 are below 3 and 4 is not, so the final flash comes at
                // cycle 6 with index 2.
                if (TEMP[nIndex] >= nVal || nIndex == TEMP.Length - 1) {
                    MgrGVSE.Play(E_SE.CHARA_BRING_EF5);
                    wndTarget.SetAlpha(1);
                    // The final flash holds full white for 45 minus 3 per index. For example,
                    // index 2 holds 39*FPS before CardFlashEnd fades it out over 4*FPS and
                    // destroys it.
                    wndTarget.SetTweenAlpha(E_TWEEN.SIN, 1, (45 - (nIndex * 3)) * FPS, new FUNC_TWEEN_END(CardFlashEnd), 0.0f);
                }
                else {
                    wndTarget.SetAlpha(1);
                    wndTarget.SetTweenAlpha(E_TWEEN.SIN, 0, 2f * FPS, new FUNC_TWEEN_END(CardFlash), 0.0f);
                }
            }
            else {
                wndTarget.SetAlpha(1);
                wndTarget.SetTweenAlpha(E_TWEEN.SIN, 0, 2f * FPS, new FUNC_TWEEN_END(CardFlash), 0.0f);
            }
        }
        else {
            wndTarget.SetTweenAlpha(E_TWEEN.SIN, 0, 1f * FPS, new FUNC_TWEEN_END(CardFlash), 0.0f);
        }
    }
    public static void CardFlashEnd(WndBase wndTarget, float fParam) {
        wndTarget.SetAlpha(1);
        wndTarget.SetTweenAlpha(E_TWEEN.SIN, 0, 4f * FPS, new FUNC_TWEEN_END(S_INFO_TWEEN_BASE.EndDestroy), 0f);
    }

    //解決の漂流士が飛ぶ系----
    public static void FlowWait(WndBase wndTarget, float fParam) {
        // Slots 1, 4, 6, 7 and 9 bob in the opposite direction. Slots 7 and 9 shift sec by -1 and
        // +1; for example, slot 9 bobs for 33*FPS and moves on after 35*FPS.
        int count = (int)wndTarget.PARAM;//0~9

        int sec = 34;
        int dist = 20;
        if (count == 1 || count == 4 || count == 6 || count == 7 || count == 9)
            dist *= -1;
        int dplus = ((count < 7) ? 0 : (count - 8));
        sec += dplus;

        wndTarget.ClearTweenTrans();
        wndTarget.SetTweenTrans(E_TWEEN.SIN_RETURN_LOOP, new Vector2(0, dist), ((float)sec - 2.0f) * FPS, null, 0.0f);
        // The alpha tween to 1 only times the call to FadeOut after sec*FPS.
        wndTarget.SetTweenAlpha(E_TWEEN.LINEAR, 1.0f, ((float)sec) * FPS, new FUNC_TWEEN_END(FadeOut), 0.0f);
    }
    /// <summary>
    /// Moves the card a further 600 units in its entry direction without changing alpha. A card
    /// that arrived at 2i+6 is gone by about 2i+45, before CoFunc repositions it at 61 or later.
    /// </summary>
    public static void FadeOut(WndBase wndTarget, float fParam) {
        int offset = 600;
        wndTarget.ClearTweenTrans();
        wndTarget.SetTweenTrans(E_TWEEN.SIN, new Vector2(0, -offset), 5f * FPS, null, 0.0f);
    }   
    /// <summary>
    /// Second 60-unit step. Upper-row slots 0–4 then hold for 12*FPS in BringWait, and lower-row
    /// slots hold for 3*FPS in BringWaitShort.
    /// </summary>
    public static void BringSlow(WndBase wndTarget, float fParam) {
        int count = (int)wndTarget.PARAM;
        wndTarget.ClearTweenTrans();

        if (count < 5) 
            wndTarget.SetTweenTrans(E_TWEEN.SIN, new Vector2(0, -nStepSnd), 3f * FPS, new FUNC_TWEEN_END(BringWait), 0.0f);
        else 
            wndTarget.SetTweenTrans(E_TWEEN.SIN, new Vector2(0, -nStepSnd), 3f * FPS, new FUNC_TWEEN_END(BringWaitShort), 0.0f);
    }
    /// <summary>
    /// Zero-distance tween used only as a 12*FPS delay before BringUpside.
    /// </summary>
    public static void BringWait(WndBase wndTarget, float fParam) {
        wndTarget.ClearTweenTrans();
        wndTarget.SetTweenTrans(E_TWEEN.SIN, new Vector2(0, 0), 12f * FPS, new FUNC_TWEEN_END(BringUpside), 0.0f);
    }
    public static void BringWaitShort(WndBase wndTarget, float fParam) {
        wndTarget.ClearTweenTrans();
        wndTarget.SetTweenTrans(E_TWEEN.SIN, new Vector2(0, 0), 3f * FPS, new FUNC_TWEEN_END(BringUpside), 0.0f);
    }
    /// <summary>
    /// Rises 100 over 12*FPS with a crack effect attached as a SLAVE child, then goes to
    /// BringFront.
    /// </summary>
    public static void BringUpside(WndBase wndTarget, float fParam) {
        wndTarget.ClearTweenTrans();
        wndTarget.SetTweenTrans(E_TWEEN.SIN, new Vector2(0, -100), 12f * FPS, new FUNC_TWEEN_END(BringFront), 0.0f);
        var infoBringCrack = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndTarget);
        infoBringCrack.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHARS_BRING3, 0f, 0f);
        infoBringCrack.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
        MgrWnd.CreateWindow<GVWnd2DEffect>(infoBringCrack);
    }
    public static void BringFront(WndBase wndTarget, float fParam) {
        Vector3 target = new Vector3(0, -100, 0);
        // Target by slot: slots 0 and 5 stay at X 0, 1/6 go to -340, 2/7 to +340, 3/8 to -170 and
        // 4/9 to +170. Y is -100, -120 or -140. For example, slot 3 aims at (-170, -140).
        int count = (int)wndTarget.PARAM;

        if (count == 1 || count == 2 || count == 6 || count == 7)
            target.y -= 20;
        if (count == 3 || count == 4 || count == 8 || count == 9)
            target.y -= 40;

        if (count == 1 || count == 6)
            target.x -= 340;
        if (count == 2 || count == 7)
            target.x += 340;
        if (count == 3 || count == 8)
            target.x -= 170;
        if (count == 4 || count == 9)
            target.x += 170;

        Vector3 pos = wndTarget.transform.position;
        // The tween delta is the target minus the window's transform.position. Shrinking to zero
        // over the same 5*FPS ends in EndDestroy.
        Vector2 dist = new Vector2(target.x - pos.x, target.y - pos.y);

        wndTarget.ClearTweenTrans();
        wndTarget.SetTweenTrans(E_TWEEN.SIN, dist, 5f * FPS, null, 0.0f);
        wndTarget.SetTweenScale(E_TWEEN.SIN, new Vector2(0, 0), 5f * FPS, new FUNC_TWEEN_END(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
    }
    //素材登場----
    public static void FlowWaitWhite(WndBase wndTarget, float fParam) {
        // The flash climbs linearly to half white over 32*FPS while the card bobs in FlowWait.
        wndTarget.ClearTweenAlpha();
        wndTarget.SetTweenAlpha(E_TWEEN.LINEAR, 0.5f, 32f * FPS, new FUNC_TWEEN_END(WhiteOut), 0.0f);
    }
    public static void WhiteOut(WndBase wndTarget, float fParam) {
        wndTarget.ClearTweenAlpha();
        wndTarget.SetAlpha(0.5f);
        // Rises from half to full white over 5*FPS, then WhiteWeek drops it back to 0.5, where it
        // stays until the card is destroyed.
        wndTarget.SetTweenAlpha(E_TWEEN.SIN, 1f, 5f * FPS, new FUNC_TWEEN_END(WhiteWeek), 0.0f);
    }
    public static void WhiteWeek(WndBase wndTarget, float fParam) {
        wndTarget.ClearTweenAlpha();
        wndTarget.SetAlpha(0.5f);
    }
}
