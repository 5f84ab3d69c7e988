/*
 * Shows a looping cross-fade between two fans of light rays in a 960x600 window. Emit creates the
 * window with a caller-given Z. OnCreate starts CoFunc by name, which StopProductCoroutine uses to
 * stop it. CoFunc builds two ray bases through CreateRayBase, each a frameless window holding nine
 * ray sprites made by CreateRayParts. It then alternates their alpha forever and never sets
 * PRODUCT_END, so it runs until the coroutine is stopped.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 光線
/// </summary>
public class GVProductRay : GVProductBase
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
		m_eProduct = E_PRODUCT.RAY;
		m_eCancel = E_CANCEL.DISABLE;
		// 演出開始
		StartCoroutine( "CoFunc" );
		
		base.OnCreate ();
	}
	
	public static int CalcWidth()
	{
		return 960;
	}
	
	public static int CalcHeight()
	{
		return 600;
	}

	public static GVProductRay Emit(int nID, int nX, int nY, int nZ, WndBase wndParent)
	{
		int nW = CalcWidth();
		int nH = CalcHeight();
		InfoWnd infoWindow = new InfoWnd ( nID, nX, nY, nW, nH, wndParent );
		// Unlike the other emitters here, the caller supplies the Z layer.
		infoWindow.Z = nZ;
		GVProductRay wnd = MgrWnd.CreateWindow<GVProductRay>(infoWindow);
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
		
		WndBase rBase1 = CreateRayBase();
		
		rBase1.SetAlpha( 0 );
		// The first fan is rotated -162 degrees so that its rays fall between those of the
		// unrotated second fan. Both fans start invisible.
		rBase1.SetRotLocal( 0, 0, -162 );
		
		WndBase rBase2 = CreateRayBase();
		
		rBase2.SetAlpha( 0 );
		
		// One cycle lasts 70 steps. Fan 1 fades in over 26, fan 1 fades out while fan 2 fades in
		// over 24, then fan 2 fades out over 20.
		while ( true )
		{
			rBase1.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.8f, 26.0f * FPS, null, 0 );
			yield return new WaitForSeconds( 26.0f * FPS );
			
			rBase1.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 24.0f * FPS, null, 0 );
			rBase2.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0.8f, 24.0f * FPS, null, 0 );
			yield return new WaitForSeconds( 24.0f * FPS );
			
			rBase2.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 20.0f * FPS, null, 0 );
			yield return new WaitForSeconds( 20.0f * FPS );
		}
	}

	protected WndBase CreateRayBase()
	{
		// The frameless window is full size and acts only as a parent, so rotating or fading it
		// moves all of its rays together.
		WndBase rWindow = MgrWnd.CreateWindow<WndBase> ( new InfoWndC( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this, null, null ) );

		CreateRayParts( rWindow, 5, 3, 2.5f );
		CreateRayParts( rWindow, 30, 3, 0.5f );
		CreateRayParts( rWindow, 60, 3, 0.5f );

		CreateRayParts( rWindow, 130, 2, 2.0f );
		CreateRayParts( rWindow, 160, 3, 1.5f );
		
		CreateRayParts( rWindow, 200, 1.5f, 3.0f );
		
		CreateRayParts( rWindow, 245, 2.2f, 0.8f );
		CreateRayParts( rWindow, 290, 3, 1.4f );
		CreateRayParts( rWindow, 330, 2, 3.5f );

		return ( rWindow );
	}
	
	protected void CreateRayParts( WndBase rParent, float fRot, float fSX, float fSY )
	{
		// まずは使用しようとしているスプライト情報を決める必要がある
		E_SYS_PRODCUTCG eCG = E_SYS_PRODCUTCG.RAY1;
		// Only the x-scale is tested. For example, (5, 3, 2.5) draws RAY2 at x-scale 1.5, while
		// (200, 1.5, 3.0) keeps RAY1 at 1.5.
		if ( fSX >= 3 )
		{
			eCG = E_SYS_PRODCUTCG.RAY2;
			fSX /= 2;
		}
		float fBlockW = MgrGVAtlas.WidthProductCG( (int)eCG ) / 2.0f;
		
		IWProductCGC infoCGC = new IWProductCGC( eCG, 0, 0, rParent );
		WndBase rWndSpr = MgrWnd.CreateSpr( infoCGC );

		// The unit vector points at -fRot degrees. For fRot 0 it is (1, 0), and for fRot 90 it is
		// about (0, -1).
		float fVecX = (float)System.Math.Cos( - fRot / 180.0f * Mathf.PI ); 
		float fVecY = (float)System.Math.Sin( - fRot / 180.0f * Mathf.PI ); 
		
		// The sprite is offset from the parent's origin by half its atlas width times the x-scale,
		// along that vector.
		rWndSpr.MoveTo ( new Vector2 ( fBlockW * fSX * fVecX, fBlockW * fSX * fVecY ) );
		rWndSpr.SetScale( fSX, fSY );
		rWndSpr.SetRotLocal ( 0, 0, fRot );
	}
}
