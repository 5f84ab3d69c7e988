/*
 * Plays the full-screen PvP rank-change effect. Emit opens it as a 960 by 600 sub-UI with the rank
 * result as its parameter. OnCreate disables cancelling and starts the CoFunc coroutine, which
 * creates timed, tweened text and fade sprites. The coroutine sets the product state to PRODUCT
 * while it runs and to PRODUCT_END when it finishes, and StopProductCoroutine halts it by the same
 * name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GVProductPVPRank : GVProductBase {
    //-----------------------------------------------------------
    public void Start() {
        base.Start();
    }
	public void Update () {
        base.Update();
	}

    //-----------------------------------------------------------
    // コールバック
    public override void OnCreate() {
        // メンバ
        m_eProduct = E_PRODUCT.PVP_RANK;
        m_eCancel = E_CANCEL.DISABLE;

        // プロダクトコルーチン
        StartCoroutine("CoFunc");
        
        base.OnCreate();
    }

    //-----------------------------------------------------------
    // 生成
    public static int CalcWidth() { 
        return 960; 
    } 
    public static int CalcHeight() { 
        return 600;
    }
    public static GVProductPVPRank Emit(int nID, WndBase wndParent, E_BATTLE_PVP_RANK eResult) {
        int nW = CalcWidth();
        int nH = CalcHeight();
        // The result enum travels in PARAM and is read back by GetTextID and CoFunc; the sub-UI
        // area matches the full size.
        return MgrWnd.CreateSubUI<GVProductPVPRank>(new InfoWnd(nID, 0, 0, nW, nH, wndParent) {

            PARAM = eResult,
            PARAM_SUBUI = new WndParamSubUIC(0, 0, nW, nH),

        }, 75);
    }

    //-----------------------------------------------------------
    // リバート
    protected override void StopProductCoroutine() {
        StopCoroutine("CoFunc");
    }

    //-----------------------------------------------------------
    // テキストID
    protected int GetTextID() {
        // Text graphic 141 is chosen for UP and 142 for every other result.
        E_BATTLE_PVP_RANK eRank = (E_BATTLE_PVP_RANK)m_infoInit.PARAM;
        if (eRank == E_BATTLE_PVP_RANK.UP) {
            return 141;
        } else {
            return 142;
        }
    }

    //-----------------------------------------------------------
    // プロダクトコルーチン
    IEnumerator CoFunc() {
        m_eState = E_STATE.PRODUCT;

        E_BATTLE_PVP_RANK eResult = (E_BATTLE_PVP_RANK)m_infoInit.PARAM;
        int nTextID = GetTextID();
        // Most waits are multiples of FPS. Results other than DOWN and UP skip both branches and
        // go straight to PRODUCT_END.
        switch(eResult) {
        case E_BATTLE_PVP_RANK.DOWN:
            // 背景、そのあと文字
            // 文字CG表示
            MgrGVSE.Play(E_SE.DUEL_LOSE);
            yield return new WaitForSeconds(4 * FPS);
            {
                // The text starts 40 above centre and invisible, then fades in over 16*FPS while
                // moving by (0, 56).
                WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(
                                                    nTextID,
                                                    0, -40,
                                                    this) {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
                    Z = GetZ() + 2,
                });
                wndText.SetAlpha(0);
                wndText.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1, 16 * FPS);
                wndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0, 56), 16 * FPS);
                
                yield return new WaitForSeconds(6 * FPS);
                // 背景フェード
                {
                    // The fade sheet overhangs the area by 10 on every side and sits one Z below
                    // the text while tweening to 0.35 alpha.
                    WndBase rWndBG = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE01", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this) {
                        CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
                        Z = GetZ() + 1,
                    });
                    rWndBG.SetAlpha(0);
                    rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.35f, 10 * FPS);
                }
                yield return new WaitForSeconds(10 * FPS);
                // Once the fade has run, the text is moved again by (0, -16), and the coroutine
                // then holds for 30*FPS before finishing.
                wndText.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0, -16), 4 * FPS);
            }
            yield return new WaitForSeconds(30 * FPS);
            break;
        case E_BATTLE_PVP_RANK.UP:
            MgrGVSE.Play(E_SE.DUEL_WIN);
            yield return new WaitForSeconds(4 * FPS);
            {
                WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(
                                                    nTextID,
                                                    0, 0,
                                                    this) {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
                    Z = GetZ() + 2,
                });
                // The first copy starts at scale 0.08 and tweens toward 12.5 over 9*FPS.
                wndText.SetScale(0.08f);
                wndText.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(12.50f, 12.50f), 9 * FPS);
            }
            yield return new WaitForSeconds(9 * FPS);
            {
                // A second copy at the same spot tweens its scale toward 1.62 while fading to 0,
                // then destroys itself when the tween ends.
                WndBase wndText = MgrWnd.CreateSpr(new IWTextCGSprC(
                                                    nTextID,
                                                    0, 0,
                                                    this) {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
                    Z = GetZ() + 2,
                });
                wndText.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(1.62f, 1.62f), 9 * FPS);
                wndText.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 9 * FPS, S_INFO_TWEEN_BASE.EndDestroy);
            }

            yield return new WaitForSeconds(1 * FPS);
            {
                WndBase rWndBG = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this) {
                    CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
                    Z = GetZ() + 1,
                });
                // This sheet tweens its alpha to 0 over 8*FPS and then destroys itself.
                rWndBG.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 8 * FPS, S_INFO_TWEEN_BASE.EndDestroy);
            }
            // The last wait is a flat 1.5 seconds, not a multiple of FPS.
            yield return new WaitForSeconds(1.50f);
            break;
        }

        // Only here is the product marked as finished.
        m_eState = E_STATE.PRODUCT_END;
        yield return null;
    }
}
