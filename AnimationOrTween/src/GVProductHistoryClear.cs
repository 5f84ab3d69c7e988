/*
 * Shows a 960x600 sub-UI in which a text sprite pops in with a font effect layered beneath it,
 * then a flare on that text grows and fades, after which the sequence ends. Emit builds the window
 * through CreateSubUI. OnCreate sets the product kind, disables cancelling, picks the CITY_LV_UP
 * sound and starts CoFunc by name, which StopProductCoroutine uses to stop it. CoFunc sets
 * m_eState to PRODUCT, runs for about 2.5 seconds and then sets PRODUCT_END. Its waits are plain
 * seconds and are not scaled by FPS.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 履歴クリア.
/// </summary>
public class GVProductHistoryClear : GVProductBase {
	//! 初期化.
	public GVProductHistoryClear() {
	}

	//! MonoBehaviour.Start は何回でも呼ばれる.
	public void Start() {
		base.Start();
	}

	//! MonoBehaviour.Update は何回でも呼ばれる.
	public void Update() {
		base.Update();
	}

	//! 生成時の処理.
	public override void OnCreate() {
		m_eProduct	= E_PRODUCT.HISTORY_CLEAR;
		m_eCancel	= E_CANCEL.DISABLE;
		m_eSE		= E_SE.CITY_LV_UP;

		// メイン.
		StartCoroutine("CoFunc");

		base.OnCreate();
	}

	//! 横幅を算出.
	public static int CalcWidth() {
		return 960;
	}

	//! 縦幅を算出.
	public static int CalcHeight() {
		return 600;
	}

	/// <summary>
	/// このクラスを作成.
	/// </summary>
	/// <param name="nID">ウィンドウID.</param>
	/// <param name="wndParent">親ウィンドウ.</param>
	/// <returns>新規の場合はインスタンスが返る.</returns>
	public static GVProductHistoryClear Emit(int nID, WndBase wndParent) {
		int SIZE_W = CalcWidth();
		int SIZE_H = CalcHeight();
		
		InfoWnd info				= new InfoWnd(nID, 0,0,SIZE_W,SIZE_H, wndParent); {
			info.PARAM_SUBUI		= new WndParamSubUIC(0,0,SIZE_W,SIZE_H);
		}
		return MgrWnd.CreateSubUI<GVProductHistoryClear>(info,75);
	}

	//! コルーチンの停止.
	protected override void StopProductCoroutine() {
		StopCoroutine("CoFunc");
	}

	/// <summary>
	/// コルーチン.
	/// </summary>
	IEnumerator CoFunc() {
		m_eState		= E_STATE.PRODUCT;

		// 共通.
		IWTextCGSprC infoNormal		= new IWTextCGSprC(53, 0,55, this);
		WndBase wndNormal			= MgrWnd.CreateSpr(infoNormal);
		// The text starts at scale 2 and fully transparent; the INV_COS scale tween (argument 0.5)
		// runs for 0.5 s and the alpha tween reaches 1 in 0.4 s.
		wndNormal.SetScale(2.0f);
		wndNormal.SetAlpha(0);
		wndNormal.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, new Vector2(0.5f,0.5f), 0.5f,null, 0.0f);
		wndNormal.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 1.0f,                0.4f, null, 0.0f);
		
		InfoWnd infoTextEff			= new InfoWndC(
			MgrWnd.GetNewWindowID(), 0,0,0,0, wndNormal
		);
		infoTextEff.PARAM			= new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0, 0);
		infoTextEff.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.MANUAL;
		// One Z below the text sprite, with the text as its parent, so the font effect follows the
		// text just under it.
		infoTextEff.Z				= wndNormal.INIT_INFO.Z-1;
		MgrWnd.CreateWindow<GVWnd2DEffect>(infoTextEff);
		// After the 0.5 s pop-in tween has finished, the flare starts.
		yield return new WaitForSeconds((0.5f));
		
		// フレア	 
		IWTextCGSprC infoFlare		= new IWTextCGSprC(54, 0,0, wndNormal);
		WndBase wndFrare			= MgrWnd.CreateSpr(infoFlare);
		wndFrare.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(2.0f,2.0f),   0.5f,null, 0.0f);
		wndFrare.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f,                     0.5f, null, 0.0f);

		// Hold for 2 s so the 0.5 s flare tween can finish before the end state is set.
		yield return new WaitForSeconds(2);

		m_eState		= E_STATE.PRODUCT_END;

		yield return null;
	}
};
