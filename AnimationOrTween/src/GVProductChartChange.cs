/*
 * Plays the chart-change animation on a 960×600 sub-UI. A stone chart rises in three slowing
 * steps, then shrinks away. A compass needle then rotates and swells into an orb under a white
 * fade, and finally fades out. Every layer gets its Z from one base taken at the start, and each
 * step is paced by WaitForSeconds in multiples of FPS. The state goes to PRODUCT when CoFunc
 * starts and to PRODUCT_END when it ends.
 */
using UnityEngine;
using System.Collections;

public class GVProductChartChange : GVProductBase
{
	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		this.m_eProduct = GVProductBase.E_PRODUCT.CHART_CHANGE;
		this.m_eCancel = GVProductBase.E_CANCEL.DISABLE;
		// The sound is stored on the base class in m_eSE, and CoFunc itself plays none.
		this.m_eSE = E_SE.CHART_CHANGE;

		StartCoroutine("CoFunc");

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	public static GVProductChartChange Emit(int nWndID, WndBase wndParent)
	{
		int nWidth = CalcWidth();
		int nHeight = CalcHeight();
		InfoWnd info = new InfoWnd(nWndID, 0, 0, nWidth, nHeight, wndParent);
		info.PARAM_SUBUI = new WndParamSubUIC(0, 0, nWidth, nHeight);

		GVProductChartChange rRet = MgrWnd.CreateSubUI<GVProductChartChange>(info, 75);

		return rRet;
	}

	protected override void StopProductCoroutine()
	{
		StopCoroutine("CoFunc");;
	}

	private IEnumerator CoFunc()
	{
		this.m_eState = GVProductBase.E_STATE.PRODUCT;

		// All layers sit above the current highest Z. The background is at +0, the pedestal and
		// stone particles at +5, the stone at +6, the flash at +7, the needle at +16 and the white
		// fade at +20.
		int nMaxZ = GetHighestZ() + 2;

		//背景生成
		MgrWnd.CreateWindow<GVProductGradBG>(new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = nMaxZ
		});

		//チャート生成
		WndBase rStone = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.STONE, 0, -154, this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = nMaxZ + 6
		});
		WndBase rFlash = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.STONE_FLASH, 0, -154, this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = nMaxZ + 7
		});
		rFlash.SetAlpha(0.0f);
		// The flash pulses on a loop to 0.65 alpha, and it keeps pulsing until it is cleared
		// before the shrink.
		rFlash.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.65f, 22.0f * FPS);

		//方位磁針（台座）生成
		WndBase rPed = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.COMPASS0, 0, 71, this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = nMaxZ + 5
		});
		//２D背景演出生成
		MgrWnd.CreateWindow<GVWnd2DEffect>(new InfoWnd(MgrWnd.GetNewWindowID(), 480, 410, 0, 0, this)
		{
			PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHART_CHANGE),
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		});

		//チャート演出用のパーティクル生成
		int nWndEff3 = MgrWnd.GetNewWindowID();
		GVWP2DEffect param2DEff3 = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHART_CHANGE3);
		// These particles are parented to the stone so they follow it. The window ID is kept in
		// nWndEff3 so the particles can be removed with FindDestroy later.
		InfoWnd infoEff3 = new InfoWndC(nWndEff3, 0, 0, 0, 0, rStone);
		infoEff3.PARAM = param2DEff3;
		infoEff3.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoEff3.Z = nMaxZ + 5;
		MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff3);

		//チャート移動
		rStone.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 62.0f), 20.0f * FPS, null, 0.0f);

		//フラッシュも移動
		rFlash.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 62.0f), 20.0f * FPS, null, 0.0f);

		// The stone and flash get the same moves of 62, 26 and 13 over 20, 16 and 8 units, so they
		// stay aligned as the rise slows down.
		yield return new WaitForSeconds(20.0f * FPS);

		//チャート移動
		rStone.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 26.0f), 16.0f * FPS, null, 0.0f);

		//フラッシュも移動
		rFlash.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 26.0f), 16.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(16.0f * FPS);

		//チャート移動
		rStone.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 13.0f), 8.0f * FPS, null, 0.0f);

		//フラッシュも移動
		rFlash.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 13.0f), 8.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(8.0f * FPS);

		//縮小しつつ破棄
		rStone.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.32f, 0.26f), 5.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);
		//フラッシュも縮小しつつ破棄
		rFlash.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.32f, 0.26f), 5.0f * FPS, null, 0.0f);
		// The looping alpha is cleared so the one-shot SIN tween can take over, and its EndDestroy
		// removes the flash.
		rFlash.ClearTweenAlpha();
		rFlash.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 5.0f * FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0.0f);

		// This waits 4 units against a 5-unit shrink, so the pedestal particles start before the
		// stone has finished disappearing.
		yield return new WaitForSeconds(4.0f * FPS);

		//方位磁針（台座）演出用のパーティクル生成
		MgrWnd.CreateWindow<GVWnd2DEffect>(new InfoWnd(MgrWnd.GetNewWindowID(), 480, 245, 0, 0, this)
		{
			PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.CHART_CHANGE2),
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		});

		//針回転
		WndBase rCom = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.COMPASS1, 0, -53, this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = nMaxZ + 16
		});
		rCom.SetScale(DELAY_STD_TIME);
		rCom.SetRotLocal(60.0f, 0.0f, 0.0f);
		rCom.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0.0f, 0.0f, -225.0f), 30.0f * FPS);

		// One unit after the needle appears, the stone particles created earlier are destroyed
		// through their saved ID.
		yield return new WaitForSeconds(1.0f * FPS);

		//チャート演出用のパーティクル削除
		MgrWnd.FindDestroy(nWndEff3);

		//白フェードフェードイン
		WndBase rBase = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FADE02", -10, -10, CalcWidth() + 20, CalcHeight() + 20, this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = nMaxZ + 20
		});
		// No SetAlpha is called, so the white fade starts at its default alpha and clears over 7
		// units.
		rBase.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.0f, 7.0f * FPS);

		yield return new WaitForSeconds(2.0f * FPS);

		//台座からオーブに拡大
		rCom.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(10.0f, 10.0f), 3.0f * FPS, null, 0.0f);
		rCom.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.75f, 3.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(3.0f * FPS);

		//オーブ拡大
		rCom.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(3.8f, 3.8f), 19.0f * FPS, null, 0.0f);
		rCom.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.8f, 19.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(19.0f * FPS);

		// After the 19-unit grow, the scale is snapped to a fixed 1.57 before the upward move.
		rCom.SetScale(1.57f);

		//上にちょっとどいて
		rCom.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(0.0f, 174.0f), 5.0f * FPS, null, 0.0f);
		rCom.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 5.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(1.0f * FPS);

		//収っていく
		rCom.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2(0.28f, 0.28f), 4.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(5.0f * FPS);

		// The needle is hidden while the white fade comes back in, then shown again one unit later
		// so it can fade out over 2 units.
		rCom.SetAlpha(0.0f);
		rBase.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 9.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(1.0f * FPS);

		//最後方位磁針フェードアウト
		rCom.SetAlpha(1.0f);
		rCom.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 2.0f * FPS, null, 0.0f);

		yield return new WaitForSeconds(16.0f * FPS);

		// The full sequence takes 20+16+8+4+1+2+3+19+1+5+1+16 = 96 FPS units.
		this.m_eState = GVProductBase.E_STATE.PRODUCT_END;
		yield return null;
	}
}
