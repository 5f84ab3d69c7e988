/*
 * Shows a still event image as a 960x600 sub-UI: the image slides in from the right while fading
 * in, holds, then slides on and fades out. Emit stores the still ID as the window parameter, and
 * CoFunc casts it back to E_SYS_STILL_EVENT to build the sprite. Unlike the other animations, its
 * durations are plain seconds, not multiples of FPS, so the whole sequence takes 2.5 s before
 * PRODUCT_END.
 */
using UnityEngine;
using System.Collections;

//--
//	演出.
//--
public class GVProductStillEvent : GVProductBase
{
	//-----------------------------------.
	//	機能.
	//-----------------------------------.
	public	void	Start			() { base.Start(); }
	/// <summary>
	/// Start and Update only forward to GVProductBase.
	/// </summary>
	public	void	Update			() { base.Update(); }

	//--
	//	コールバック.
	//--
	public override void OnCreate()
	{
		//--
		m_eProduct	= E_PRODUCT.STILL_EVENT;
		
		// Started by its string name so that StopCoroutine("CoFunc") can stop it.
		StartCoroutine("CoFunc");
		base.OnCreate();
	}
	//--
	//	横幅計算.
	//--
	public static int CalcWidth     () { return 960; }

	//--
	//	縦幅計算.
	//--
	public static int CalcHeight    () { return 600; }

	//--
	//	派生クラスごとの出現.
	//--
	public static GVProductStillEvent Emit( int nID, WndBase wndParent, int nStillID )
	{
		int nW = CalcWidth();
		int nH = CalcHeight();
		//--

		InfoWnd	infoSubUI = new InfoWnd( nID, 0, 0, nW, nH, wndParent );

		// The still ID is stored as a boxed int, which is what CoFunc's cast expects.
		infoSubUI.PARAM		= nStillID;
		infoSubUI.PARAM_SUBUI	= new WndParamSubUIC( 0, 0, nW, nH );
		return	MgrWnd.CreateSubUI<GVProductStillEvent>( infoSubUI, 75 );
	}

	//--
	//	製造演出コルーチン停止.
	//--
	protected override void StopProductCoroutine()
	{
		StopCoroutine( "CoFunc" );
	}
	//================================
	//　製造演出コルーチン関数
	//================================
	private IEnumerator	CoFunc()
	{
		//--
		m_eState = E_STATE.PRODUCT;
		// The cast expects PARAM to hold an int, as Emit supplies.
		int	nStillID = (int)m_infoInit.PARAM;
		//--
		Vector2 vMove = new Vector2( -960, 0 );

		// The sprite starts at x = 960 and is moved by vMove = (-960, 0) over 0.5 s while its
		// alpha goes from 0 to 1.
		IWStillEventCGC	info		= new IWStillEventCGC( (E_SYS_STILL_EVENT)nStillID, 960, 0, this );
		WndBase			wndEvent	= MgrWnd.CreateSpr( info );

		wndEvent.SetAlpha( 0f );
		wndEvent.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1f, 0.5f );
		wndEvent.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, vMove, 0.5f );

		//---
		yield return new WaitForSeconds( 2.0f );
		// After the 2 s wait, which includes the 0.5 s entry, the same vMove tween runs again
		// while the alpha falls to 0.
		wndEvent.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.5f );
		wndEvent.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, vMove, 0.5f );
		yield return new WaitForSeconds( 0.5f );

		// The state becomes PRODUCT_END only after the 0.5 s exit tween has finished.
		m_eState = E_STATE.PRODUCT_END;
		yield return null;
	}
}
