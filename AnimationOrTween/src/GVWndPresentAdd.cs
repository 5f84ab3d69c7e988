/*
 * Shows a small message panel for a sent present that fades in while sliding left, stays for three
 * seconds, then slides back and fades out before destroying itself. Create places it at window ID
 * 8 on the front layer, and OnCreate starts the CoUpdate coroutine that drives the tweens.
 */
using UnityEngine;
using System.Collections;

public class GVWndPresentAdd : WndBase {

	private int ID_WND_BACK = MgrWnd.GetNewWindowID();					// Window ID for background.
	private int ID_LBL_MSG = MgrWnd.GetNewWindowID();					// Window ID for message.

	public void Start() { base.Start(); }
	public void Update() { base.Update(); }

	public override void OnCreate()
	{
		InfoWnd backInfo = new InfoWnd( ID_WND_BACK, 0, 0, CalcWidth(), CalcHeight(), this );
		backInfo.PARAM_SUBUI = new WndParamSubUI( 0, 0, CalcWidth(), CalcHeight(), this );
		WndBase wndBack = MgrWnd.CreateSubUI<WndBase>( backInfo, 50 );
		{
			string strDraw = MgrGVFix.GetMes( E_SYS_MES.Presentbox_MSG_PBOX_SENDMES_ONLY );
			InfoWndLbl lblInfo = new InfoWndLbl( ID_LBL_MSG, strDraw, DefsCol.UI, 40, 33, MgrSystem.FS_W16, wndBack );
			MgrWnd.CreateLbl( lblInfo );
		}

		// The coroutine is started by its name as a string, so renaming CoUpdate would stop it
		// from starting.
		StartCoroutine( "CoUpdate" );
		base.OnCreate();
	}

	public static new int CalcWidth()
	{
		return 299;
	}

	public static new int CalcHeight()
	{
		return 120;
	}

	public static void Create( bool bFame = false)
	{
		// Any earlier panel with ID 8 is destroyed first, so a new message replaces the old one.
		MgrWnd.FindDestroy( 8 );
		int x = 960;
		int y = 103;
		if( bFame )
		{
			y = 203;
		}
		MgrWnd.CreateWindow<GVWndPresentAdd>( new InfoWnd( 8, x, y, CalcWidth(), CalcHeight(), null ){ Z = MgrWnd.Inst.FindFrontLayer() } );
	}

	private IEnumerator CoUpdate()
	{
		// The slide distance is the width plus 13: 299 + 13 = 312.
		int nMoveW = CalcWidth() + 13;
		
		SetAlpha( 0.0f );
		SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.5f, null );
		SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -nMoveW, 0.0f ), 0.5f, null );
		yield return new WaitForSeconds( 3.0f );
		SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.5f, null );
		SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( nMoveW, 0.0f ), 0.5f, null );
		// The wait of 0.8 seconds is longer than the 0.5 second tweens, so the fade-out and slide
		// finish before Destroy.
		yield return new WaitForSeconds( 0.8f );
		Destroy();
		yield return null;
	}
}
