/*
 * Builds a full-screen 960x600 window that swings a hammer sprite back and forth twice, with an
 * effect sprite that pulses under the second swing. Emit creates the window as a manual child at
 * the caller's position and Z. OnCreate sets the product kind, turns cancelling off and starts
 * CoFunc by name before base.OnCreate runs. StopProductCoroutine stops that same named coroutine,
 * so the string and the method name must stay in step. CoFunc sets m_eState to PRODUCT at its
 * start and to PRODUCT_END once the whole timed sequence has run.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 作る.
/// </summary>
public class GVProductHammer : GVProductBase {
	//! 初期化.
	public GVProductHammer() {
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
		m_eProduct	= E_PRODUCT.HAMMER;
		m_eCancel	= E_CANCEL.DISABLE;
		
		// Started by string name so that StopCoroutine("CoFunc") in StopProductCoroutine can stop
		// it; renaming CoFunc means changing both strings.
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
	/// <param name="nWndID">ウィンドウID.</param>
	/// <param name="wndParent">親ウィンドウ.</param>
	/// <param name="nOX">自分の位置.</param>
	/// <param name="nOY">自分の位置.</param>
	/// <param name="nZ">Z.</param>
	/// <returns>新規の場合はインスタンスが返る.</returns>
	public static GVProductHammer Emit(int nWndID, WndBase wndParent, int nOX, int nOY, int nZ) {
		int SIZE_W = CalcWidth();
		int SIZE_H = CalcHeight();
		
		// The window is created as a manual child with the caller's Z, not an automatically
		// ordered one.
		InfoWnd info			= new InfoWndC(nWndID, nOX, nOY, SIZE_W, SIZE_H, wndParent); {
			info.CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.MANUAL;
			info.Z				= nZ;
		} 
        return MgrWnd.CreateWindow<GVProductHammer>(info);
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

		// 一番前に登録.
		int nMaxZ		= GetHighestZ() + 2;
		
		int nW = MgrGVAtlas.WidthProductCG(93);
		int nH = MgrGVAtlas.HeightProductCG(93);
		// The swing distance is 90% of the sprite width; for example, a 100-pixel sprite gives
		// nMoveX = 90, so each swing moves 26+90 = 116 pixels across and 5 down.
		float nMoveX = nW*0.9f;
		float nMoveY = 5.0f;
		
		WndBase rHammer				= MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.HAMMER,0,0,this) {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z=nMaxZ+1});
		// Swing out: translate by (26+nMoveX, 5) and rotate by -21 over 5*FPS, then wait the same
		// time so the next tween starts only after this one.
		rHammer.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(26.0f+nMoveX,nMoveY),5.0f*FPS, null, 0.0f);
		rHammer.SetTweenRot(  S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector3(0,0,-21),5.0f*FPS, null, 0.0f);
		yield return new WaitForSeconds((5.0f)*FPS);
		// Swing back, using the negated offset and angle over the shorter 2*FPS.
		rHammer.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(-(26.0f+nMoveX),-nMoveY),2.0f*FPS, null, 0.0f);
		rHammer.SetTweenRot(  S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector3(0,0,21),2.0f*FPS, null, 0.0f);
		yield return new WaitForSeconds((2.0f)*FPS);
		
		// エフェクト
		WndBase rEffect				= MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.HAMMER_EFFECT,-nW/2,-nH/2+20,this) {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z=nMaxZ});
		rEffect.SetScale(1.0f);
		rEffect.SetAlpha(0.5f);
		
		rHammer.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(26.0f+nMoveX,nMoveY),5.0f*FPS, null, 0.0f);
		rHammer.SetTweenRot(  S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector3(0,0,-21),5.0f*FPS, null, 0.0f);
		// Only 1*FPS passes before the effect changes, so the effect steps run while the 5*FPS
		// swing is still moving; the waits 1+1+3 add up to the same 5*FPS.
		yield return new WaitForSeconds((1.0f)*FPS);
		
		// The effect goes from alpha 0.5 at scale 1 to alpha 0.25 at scale 2.08, then to alpha 0.
		rEffect.SetAlpha(0.25f);
		rEffect.SetScale(2.08f);
		yield return new WaitForSeconds((1.0f)*FPS);
		
		rEffect.SetAlpha(0.0f);
		yield return new WaitForSeconds((3.0f)*FPS);
		
		rHammer.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector2(-(26.0f+nMoveX),-nMoveY),2.0f*FPS, null, 0.0f);
		rHammer.SetTweenRot(  S_INFO_TWEEN_BASE.E_TWEEN.SIN,new Vector3(0,0,21),2.0f*FPS, null, 0.0f);
		yield return new WaitForSeconds((2.0f)*FPS);
		
		// A second pulse of the effect starts after the second swing back.
		rEffect.SetScale(1.0f);
		rEffect.SetAlpha(0.5f);		
		yield return new WaitForSeconds((1.0f)*FPS);
		
		rEffect.SetAlpha(0.25f);
		rEffect.SetScale(2.08f);
		yield return new WaitForSeconds((1.0f)*FPS);
		
		// Once the state is PRODUCT_END, the hammer has completed its second swing back and the
		// effect was last set to alpha 0.25 at scale 2.08.
		m_eState		= E_STATE.PRODUCT_END;

		yield return null;
	}
}
