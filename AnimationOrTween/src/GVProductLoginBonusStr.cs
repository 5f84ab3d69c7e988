/*
 * Plays a timed sequence of sprites and effects inside a 440x100 window. Emit sizes the window
 * from CalcWidth and CalcHeight and creates it through MgrWnd. OnCreate sets the product kind,
 * turns cancelling off, picks the sound, and starts CoFunc by its string name;
 * StopProductCoroutine stops it by the same name. CoFunc sets the state to PRODUCT, runs a
 * light-ball sprite, four text glyphs, an effect window, a rotating sprite and a completion
 * window, and ends by setting PRODUCT_END.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 強化演出（ログインボーナス）
/// </summary>
public class GVProductLoginBonusStr : GVProductBase
{
	public void Start()
	{
		base.Start ();
	}

	public void Update()
	{
		base.Update();				
	}

	public override void OnCreate()
	{
		// 各種パラメータの設定
		m_eProduct = E_PRODUCT.LOGIN_BONUS_STR;
		m_eCancel = E_CANCEL.DISABLE;
		m_eSE = E_SE.NEW_TRADEGOODS;
		// 演出開始
		StartCoroutine( "CoFunc" );
		
		base.OnCreate ();
	}

	public static int CalcWidth()
	{
		return ( 440 );
	}
	
	public static int CalcHeight()
	{
		return ( 100 );
	}

	public static GVProductLoginBonusStr Emit(int nID, int nX, int nY, WndBase wndParent)
	{
		int nW = CalcWidth();
		int nH = CalcHeight();
		// The window is always 440x100, because its size comes from the two constant Calc methods.
		InfoWnd infoWindow = new InfoWnd (nID, nX, nY, nW, nH, wndParent);
		GVProductLoginBonusStr wnd = MgrWnd.CreateWindow<GVProductLoginBonusStr>(infoWindow);
		return ( wnd );
	}
	
	// コルーチンストップ
	protected override void StopProductCoroutine ()
	{
		StopCoroutine ( "CoFunc" );
	}

	/// <summary>
	/// 演出用コルーチン
	/// </summary>
	private IEnumerator CoFunc()
	{
		m_eState = E_STATE.PRODUCT;
		WndBase rSpr = null;
		// The base layer is taken once, when the sequence starts. Sprites at nMaxZ+5 therefore sit
		// above whatever was highest at that moment.
		int nMaxZ = GetHighestZ() + 2;

		int nFontSize = 40;
		
		// Every wait and tween duration is a multiple of FPS.
		yield return new WaitForSeconds( 4.0f * FPS );
		{
			// rSpr keeps this light-ball sprite until the later reassignment, and the tweens after
			// the glyph loop still act on it.
			rSpr = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.LIGHT_BALL, -387, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nMaxZ+5 } );
			rSpr.SetScale( 1.88f );
			rSpr.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 0.45f, 0.45f ), 13.0f * FPS, null, 0 );
			rSpr.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 523, 0 ), 13.0f * FPS, null, 0 );
		}

		yield return new WaitForSeconds( 8.0f * FPS );

		WndBase[] arFlash = new WndBase[4];
		for ( int i = 0; i < 4; i ++ )
		{
			// The glyphs are centred on x=0 and spaced one font size apart. With nFontSize 40, i =
			// 0..3 gives -60, -20, 20 and 60.
			int nX = i * nFontSize - nFontSize * 2 + nFontSize / 2;
			// A second sprite is drawn one layer above this one. Only that upper sprite is kept in
			// arFlash for the later alpha changes.
			MgrWnd.CreateSpr( new IWTextCGSprC( 69 + i, nX, 0, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=GetZ()+2 } );
			IWTextCGSprC infoMes = new IWTextCGSprC( 61 + i, nX, 0, this );
			infoMes.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			infoMes.Z = GetZ()+3;
			arFlash[i] = MgrWnd.CreateSpr( infoMes );
			// Each upper glyph starts at half alpha and fades to 0 over 4 steps. The loop then
			// waits 1 step before the next glyph appears.
			arFlash[i].SetAlpha( 0.5f );
			arFlash[i].SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 4.0f * FPS, null, 0 );
			yield return new WaitForSeconds( 1.0f * FPS );
		}
		
		rSpr.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 0.7f, 0.7f ), 3.0f * FPS, null, 0 );
		rSpr.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 36, 0 ), 3.0f * FPS, null, 0 );
		
		yield return new WaitForSeconds( 3.0f * FPS );
		
		rSpr.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 2.0f * FPS, null, 0 );
		rSpr.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 4, 4 ), 2.0f * FPS, null, 0 );
		// EndDestroy on this last tween removes the light ball when it finishes. rSpr is
		// reassigned before any further use.
		rSpr.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 23, 0 ), 2.0f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0 );
		
		yield return new WaitForSeconds( 13.0f * FPS );
		{
			// A zero-sized effect window at the parent's origin is placed at GetZ()+1, below the
			// glyph layers at +2 and +3.
			InfoWnd infoEff = new InfoWndC( MgrWnd.GetNewWindowID(), 0, 0, 0, 0, this );
			infoEff.PARAM = new GVWP2DEffect( GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT3, 0, 0 );
			infoEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			infoEff.Z = GetZ()+1;
			MgrWnd.CreateWindow<GVWnd2DEffect>( infoEff );
		}
		
		// The sprite is placed at (nFontSize*4, -nFontSize/2), which is (160, -20) for a font size
		// of 40.
		rSpr = MgrWnd.CreateSpr( new IWProductCGC( E_SYS_PRODCUTCG.EFF_RADA, nFontSize * 4, -nFontSize / 2, this ){ CHILD_TYPE=InfoWnd.E_CHILD_TYPE.MANUAL, Z=nMaxZ+5 } );
		rSpr.SetScale( 2.1f );
		rSpr.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, 360 ), 4.0f * FPS, null, 0 );
		rSpr.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.5f, 4.0f * FPS, null, 0 );
		rSpr.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 0.4f, 0.4f ), 4.0f * FPS, null, 0 );
		
		yield return new WaitForSeconds( 2.0f * FPS );
		
		for ( int i = 0; i < 4; i ++ )
		{
			// The upper glyphs jump back to full alpha, then fade over 35 steps and destroy
			// themselves. arFlash is not touched afterwards.
			arFlash[i].SetAlpha( 1.0f );
			arFlash[i].SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 35.0f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0 );
		}
		yield return new WaitForSeconds( 2.0f * FPS );
		
		rSpr.SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3( 0, 0, 360 ), 4.0f * FPS, null, 0 );
		rSpr.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 4.0f * FPS, null, 0 );
		rSpr.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 0.4f, 0.4f ), 4.0f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0 );
		yield return new WaitForSeconds( 5.0f * FPS );

		GVProductComplete wndComplete = GVProductComplete.Emit( 56, this, GVProductComplete.E_TYPE.COMPLETE );
		// The completion window is shifted from its initial position by (-50, +110) and shrunk to
		// 0.6.
		Vector2 vecPos = new Vector2 ( wndComplete.INIT_X-50, wndComplete.INIT_Y+110 );
		wndComplete.SetPos ( vecPos );
		wndComplete.SetScale ( 0.6f );
		yield return new WaitForSeconds( 1.0f * FPS );
		
		// 演出終了
		m_eState = E_STATE.PRODUCT_END;

		yield return null;
	}
}
