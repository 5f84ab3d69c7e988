/*
 * Plays a timed ship-build animation in a sub-UI window whose rank is chosen by the caller. Emit
 * creates the window and stores the rank in PARAM. OnCreate sets the product type, disables
 * cancelling, sets the sound and starts the CoFunc coroutine by name. CoFunc stacks sprites above
 * the window's highest Z and drives them with tweens and timed waits. It adds figures and
 * shockwaves on the left once the rank reaches 4 and mirrored ones on the right at 6, then sets
 * m_eState to PRODUCT_END. StopProductCoroutine stops the coroutine through the same string name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//艦船建造演出挿入先（β機体）
public class GVProductShipBuild : GVProductBase {

	//コンストラクタ
	public GVProductShipBuild() {
	}
	
	/// <summary>
	/// Forwards to the base so its start-up work still runs for this window.
	/// </summary>
	public void Start() {
		base.Start();
	}
	
	public void Update() {
		base.Update();
	}
	
	//演出スタート時処理追加
	public override void OnCreate() {
		//演出設定
		m_eProduct = E_PRODUCT.SHIP_BUILD;
		m_eCancel = E_CANCEL.DISABLE;
		m_eSE = E_SE.SHIP_BUILD;
		
		//演出コルーチン開始
		StartCoroutine("CoFunc");
        // The base OnCreate is called only after the three settings are assigned and the coroutine
        // has been started.
        base.OnCreate();
	}
	
	//サイズ計算
	public static int CalcWidth() {
		return 960;
	}
	public static int CalcHeight()
    {
        return 600;
	}
	
	//演出ウィンドウ生成
	public static GVProductShipBuild Emit( int nWndID, WndBase wndParent, int nRank) {
		int nW = CalcWidth();
        // Width comes from this class, but height is taken from GVProductChartChange.CalcHeight.
        int nH = GVProductChartChange.CalcHeight();

        // The rank travels in PARAM and is read back in CoFunc through INIT_INFO.PARAM; the window
        // and its sub-UI area both span (0,0,nW,nH).
        return MgrWnd.CreateSubUI<GVProductShipBuild>(new InfoWnd(nWndID,0,0,nW,nH, wndParent){
            PARAM_SUBUI = new WndParamSubUIC(0, 0, nW, nH),
            PARAM = nRank }, 75 );
	}
	
	//演出破棄前処理
	protected override void StopProductCoroutine() {
		// Stopping by string only works while the name matches the coroutine started in OnCreate.
		StopCoroutine("CoFunc");
	}

	
	//演出コルーチン
	private IEnumerator CoFunc() {
		//進度表示開始
		m_eState = E_STATE.PRODUCT;
		
		//エフェクト表示先ウィンドウ
		InfoWnd infoFontEff = null;

		//待ち
		yield return new WaitForSeconds(5f*FPS);
		//ウィンドウの最大Z
		int nMaxZ = GetHighestZ() + 2;
		
		// Emit stores an int here, so this cast holds for windows made through Emit.
		int nRank = (int)INIT_INFO.PARAM;
		//Debug出力
		Debug.Log(nRank);
		
		/*** 数秒たった時の艦船建造の演出 ***/
		//赤と黒の四角と青文字が周辺に広がる
		WndBase rBase = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.CHART_BASE, 0, 0, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 1 });
		// Layering relative to nMaxZ: base +1, flash and second white +3, blueprint +4, rank text
		// +5, figures, fade and outer waves +6, inner waves +7.
		WndBase rBlue = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.BLUEPRINT, 0, 0, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 4 });
		// The text index falls as the rank rises: rank 2 gives 85 and rank 6 gives 81; it is
		// parented to rBlue so it follows the blueprint's scale tweens.
		WndBase rRank = MgrWnd.CreateSpr(new IWTextCGSprC(85  - (nRank-2), 188, 139, rBlue) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 5 });
		
		rRank.SetScale(1.8f);
		// Both sprites start tiny and grow linearly to 44 over 8*FPS; for the base that is 0.025
		// to 44, about 1760 times.
		rBase.SetScale(0.025f);	// 初期スケール
		rBlue.SetScale(0.013f); // 初期スケール
		rBase.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(44.0f, 44.0f), 8.0f*FPS, null, 0);	// スケールアップ
		rBlue.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(44.0f, 44.0f), 8.0f*FPS, null, 0);	// スケールアップ
		// The wait equals the tween length, so the next tween starts from the full scale of 44.
		yield return new WaitForSeconds(8.0f*FPS);
		rBase.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.9f, 0.9f), 3.0f*FPS, null, 0);	// 中間スケール
		rBlue.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.9f, 0.9f), 3.0f*FPS, null, 0);	// 中間スケール
		// The shrink to 0.9 takes 3*FPS, so the sprites hold at 0.9 for the remaining 10*FPS of
		// this wait.
		yield return new WaitForSeconds(13.0f*FPS);
		
		/*** ヴィーナスの乗艦
             */
		WndBase rVenus1 = null;
		WndBase rVenus2 = null;
		// Rank 4 and above adds the left figure; it fades in while its scale and position ease
		// over the same 17*FPS.
		if (nRank >= 4) {
			
			rVenus1 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.VENUS, -220, -100, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
			rVenus1.SetAlpha(0);
			rVenus1.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 17.0f*FPS, null, 0);
			rVenus1.SetScale(2.45f);
			rVenus1.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0.4f, 0.4f), 17.0f*FPS, null, 0);
			rVenus1.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-135, 80), 17.0f*FPS, null, 0);
		}
		if (nRank >= 6) {
			// The right figure is the left one mirrored: x is +220 instead of -220, the sprite is
			// turned 180 degrees on Y, and it moves to +135.
			rVenus2 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.VENUS, 220, -100, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
			rVenus2.SetAlpha(0);
			rVenus2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 17.0f*FPS, null, 0);
			rVenus2.SetScale(2.45f);
			rVenus2.SetRotLocal(0,180.0f,0);
			rVenus2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0.4f, 0.4f), 17.0f*FPS, null, 0);
			rVenus2.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(135, 80), 17.0f*FPS, null, 0);
		
		}
		
		// 白いフェードが増幅
		WndBase wndWhite = MgrWnd.CreateSpr(new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS,"WND_FADE02"
			, 0
			, 0
			,400
			,246
			, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
		wndWhite.SetAlpha(0);
		// The 29*FPS fade covers the 17*FPS wait below plus the 12*FPS wave phase (17 + 12 = 29),
		// and EndDestroy removes it when it finishes.
		wndWhite.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 29.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		
		// This wait matches the 17*FPS figure tweens.
		yield return new WaitForSeconds(17.0f*FPS);

		/*** 白い衝撃波が飛んでくる***/
		WndBase rBress2 = null;
		WndBase rBress3 = null;
		if (nRank >= 4) {
			// The two BRESS0 sprites destroy themselves after 12*FPS, while the BRESS1 sprite is
			// kept in rBress2 so the loop below can move it each frame.
			WndBase rBress0 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.BRESS0, -272, -46, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
			rBress0.SetScale(0.2f);
			rBress0.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 0, 12.0f*FPS, null, 0);
			rBress0.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(5.0f, 5.0f), 12.0f*FPS, null, 0);
			rBress0.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(160, -28), 12.0f*FPS, null, 0);
			rBress0.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0.0f, 0.0f, 8.0f), 12.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
			WndBase rBress1 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.BRESS0, -290, -21, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
			rBress1.SetScale(0.2f);
			rBress1.SetRotLocal(180, 0, 25);
			rBress1.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 0, 12.0f*FPS, null, 0);
			rBress1.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(5.0f, 5.0f), 12.0f*FPS, null, 0);
			rBress1.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(115, 110), 12.0f * FPS, null, 0);
			rBress1.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0.0f, 0.0f, 18.0f), 12.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
			
			rBress2 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.BRESS1, -252, -26, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 7 });
			rBress2.SetScale(0.33f);
			rBress2.SetRotLocal(0, 0, -23);
			rBress2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 0, 12.0f*FPS, null, 0);
			rBress2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(3.0f, 3.0f), 12.0f*FPS, null, 0);
			rBress2.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0, 0, 23), 12.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		}
		if (nRank >= 6) {
			// Mirror of the rank-4 waves: positive x, 180 degrees on Y and negated move targets.
			WndBase rBress0 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.BRESS0, 272, -46, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
			rBress0.SetScale(0.2f);
			rBress0.SetRotLocal(0, 180, 0);
			rBress0.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 0, 12.0f*FPS, null, 0);
			rBress0.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(5.0f, 5.0f), 12.0f*FPS, null, 0);
			rBress0.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-160, -28), 12.0f*FPS, null, 0);
			rBress0.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0.0f, 0.0f, 8.0f), 12.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
			WndBase rBress1 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.BRESS0, 290, -21, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
			rBress1.SetScale(0.2f);
			rBress1.SetRotLocal(180, 180, 25);
			rBress1.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 0, 12.0f*FPS, null, 0);
			rBress1.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(5.0f, 5.0f), 12.0f*FPS, null, 0);
			rBress1.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-115, 110), 12.0f*FPS, null, 0);
			rBress1.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0.0f, 0.0f, 18.0f), 12.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
			
			rBress3 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.BRESS1, 252, -26, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 7 });
			rBress3.SetScale(0.33f);
			rBress3.SetRotLocal(0, 180, -23);
			rBress3.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 0, 12.0f*FPS, null, 0);
			rBress3.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(3.0f, 3.0f), 12.0f*FPS, null, 0);
			rBress3.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector3(0, 0, 23), 12.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		}
		if (nRank < 4) {
			// Below rank 4 there are no waves, and this plain wait gives the same 12*FPS length as
			// the loop.
			yield return new WaitForSeconds(12.0f*FPS);
		}
		else {
			// m_fSec is a shared field and must restart at zero for the loop to run its full
			// 12*FPS.
			m_fSec = 0.0f;
			while (m_fSec < 12.0f * FPS) {
				
				// Each frame passes MoveTo this frame's share of 287 and 40: if deltaTime is one
				// hundredth of 12*FPS, fA is 0.01 and the step is (2.87, 0.4).
				float nMoveX = 287.0f;
				float nMoveY = 40.0f;
				
				//経過時間を加算します
                float nF = Time.deltaTime;

				//補間計算
                float fA = nF / (12.0f * FPS);

				//移動値適用
				rBress2.MoveTo( new Vector2(fA*nMoveX, fA*nMoveY) );

                // fRate runs from 0 to 1 over the phase, so cos(PI*fRate) falls from 1 to -1 and
                // the y value passed falls from 2 to -2.
                float fRate = m_fSec / (12.0f * FPS);
				float fy = Mathf.Cos(Mathf.PI*fRate);
				rBress2.MoveTo( new Vector2(0, fy*2) );

				// rBress3 exists only from rank 6, and it gets the same motion with x negated.
				if (nRank >= 6) {
					//移動値適用
					rBress3.MoveTo( new Vector2(-fA*nMoveX, fA*nMoveY) );
					fy = Mathf.Cos(Mathf.PI*fRate);
					rBress3.MoveTo( new Vector2(0, fy*2) );
				}
				
				//時間を加算
				m_fSec += nF;

				// 描画処理作成
				yield return null;
				
			}
		}
		// These guards repeat the creation guards, so rVenus1 and rVenus2 are non-null whenever
		// they are used here.
		if (nRank >= 4) {
			rVenus1.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 10.0f*FPS, null, 0);
			rVenus1.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(-8, 0), 10.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		}
		if (nRank >= 6) {
			rVenus2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 10.0f*FPS, null, 0);
			rVenus2.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(8, 0), 10.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		}

		//赤い四角（最初に出てくる背景）は削除する
		rBase.Destroy();

		// The blueprint, and the rank text parented to it, grows to 2.35 while fading out, and is
		// then destroyed by EndDestroy.
		rBlue.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(2.35f, 2.35f), 10.0f*FPS, null, 0);
		rBlue.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 10.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		
		// The flash overhangs each edge by 10: it starts at -10 and is 980 by 620, so no edge
		// shows; it sits at +3, below the blueprint.
		WndBase wndFlash = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS,"WND_FADE02"
			, -10
			, -10
			, CalcWidth() + 20
			, CalcHeight() + 20
			, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 3 });
		wndFlash.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, 10.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		
		// It starts at its full size with no alpha set, and it is grown, pulled back and faded
		// over the next three steps.
		WndBase wndWhite2 = MgrWnd.CreateSpr(new InfoWndSpriteC(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS,"WND_FADE02"
			, 0
			, 0
			,400
			,246
			, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 3 });
		
		// Each scale step below lasts exactly as long as the wait that follows it.
		wndWhite2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(1.76f, 1.76f), 3.0f*FPS, null, 0);
		
		//エフェクト表示先ウィンドウ
		if (infoFontEff == null) {
			// The zero-size window hosts the SUB_TITLE effect and is a SLAVE child, unlike the
			// MANUAL sprites.
			infoFontEff = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, this);
			
			
			infoFontEff.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.SUB_TITLE, 0.0f, 0.0f);
			infoFontEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateWindow<GVWnd2DEffect>(infoFontEff);
		}
		
		yield return new WaitForSeconds(3.0f*FPS);

        wndWhite2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.96f, 0.96f), 2.0f*FPS, null, 0);
		
		yield return new WaitForSeconds(2.0f*FPS);

		// Only the height returns to 1.0 while the width stays at 0.96, and the fade to 0 ends in
		// EndDestroy.
		wndWhite2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.96f, 1.0f), 5.0f*FPS, null, 0);
		wndWhite2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 5.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		
		yield return new WaitForSeconds(5.0f*FPS);
		
		//進度表示終了
		m_eState = E_STATE.PRODUCT_END;

		// The state is already PRODUCT_END, so this last frame only lets the coroutine end.
		yield return null;
	}
}
