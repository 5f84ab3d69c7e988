/*
 * Plays the player level-up sequence: a ship watermark rising, a ship sprite fading in with a mask
 * over it, a wind-storm child, a rising effect, a level-up text sprite and a message box. Both
 * Emit overloads refresh the sub-UI and snapshot the player's LEVEL and WATER_MAX into a GVPPLvUp.
 * OnCreate reads it back, tracks the level, registers the wind-storm command, starts CoFunc by
 * name and plays the level-up sound. If there is no param, OnCreate only calls base.OnCreate.
 * CoFunc steps through FPS-scaled waits and ends with a 3-second plain wait before PRODUCT_END.
 * FUNC_WIND_STORM destroys the wind-storm window when command 23 arrives.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 昇進.
/// </summary>
public class GVProductLevelUp : GVProductBase {
	/// <summary>
	/// Allocated once per instance when it is created; the same ID links RegCommand, the wind-storm
	/// Emit in CoFunc and FindDestroy in FUNC_WIND_STORM.
	/// </summary>
	int					ID_WIND_STORM	= MgrWnd.GetNewWindowID();

	//! 初期化.
	public GVProductLevelUp() {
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
		GVPPLvUp param				= GetParam<GVPPLvUp>();
		// Without a param, nothing is tracked, no coroutine starts and m_eProduct and m_eState are
		// left as they are.
		if(param == null) {
			base.OnCreate();
			return;
		}
		
		// 計測:プレイヤーレベルの分布を把握.
		MgrGVAdjust.TrackEventLevel(param.LEVEL);
		
		m_eProduct		= E_PRODUCT.LEVEL_UP;
		m_eCancel		= E_CANCEL.DISABLE;

		// The handler is registered before CoFunc starts, so it is in place before the wind-storm
		// window with this ID is created.
		RegCommand(ID_WIND_STORM, FUNC_WIND_STORM);
		StartCoroutine("CoFunc");

		// SE再生.
		MgrGVSE.Play(E_SE.PLAYER_LV_UP, 1.0f);
		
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
	/// <param name="wndParent">親ウィンドウ.</param>
	/// <returns>新規の場合はインスタンスが返る.</returns>
	public static GVProductLevelUp Emit(WndBase wndParent) {
		// The sub-UI is refreshed before the new one is created; the other overload repeats the
		// same steps with a caller-chosen window ID instead of 57.
		MgrWnd.Inst.RefreshSubUI();
		
		int SIZE_W = CalcWidth();
		int SIZE_H = CalcHeight();
		
		InfoWnd info			= new InfoWnd(57, 0,0,SIZE_W,SIZE_H, wndParent); {
			// Level and WATER_MAX are captured at Emit time; CoFunc reads the second one as
			// MAX_VITAL for the message.
			info.PARAM			= new GVPPLvUp(MgrGVPlayer.STATUS.LEVEL, MgrGVPlayer.STATUS.WATER_MAX);
			info.PARAM_SUBUI	= new WndParamSubUIC(0,0,SIZE_W,SIZE_H);
		}
		return MgrWnd.CreateSubUI<GVProductLevelUp>(info,75);
	}

	/// <summary>
	/// このクラスを作成.
	/// </summary>
	/// <param name="nWndID">ウィンドウID.</param>
	/// <param name="wndParent">親ウィンドウ.</param>
	/// <returns>新規の場合はインスタンスが返る.</returns>
	public static GVProductLevelUp Emit(int nWndID, WndBase wndParent) {
		MgrWnd.Inst.RefreshSubUI();
		
		int SIZE_W = CalcWidth();
		int SIZE_H = CalcHeight();
		
		InfoWnd info			= new InfoWnd(nWndID, 0,0,SIZE_W,SIZE_H, wndParent); {
			info.PARAM			= new GVPPLvUp(MgrGVPlayer.STATUS.LEVEL, MgrGVPlayer.STATUS.WATER_MAX);
			info.PARAM_SUBUI	= new WndParamSubUIC(0,0,SIZE_W,SIZE_H);
		}
		return MgrWnd.CreateSubUI<GVProductLevelUp>(info,75);
	}

	//! コルーチンの停止.
	protected override void StopProductCoroutine() {
		StopCoroutine("CoFunc");
	}

	/// <summary>
	/// コルーチン.
	/// </summary>
	IEnumerator CoFunc() {
		GVPPLvUp param		= GetParam<GVPPLvUp>();
		m_eState			= E_STATE.PRODUCT;
		
		// Layers are stacked from this base: rising effect nZ+1, ship nZ+2, wind nZ+3, particles
		// and watermark nZ+4, text nZ+7.
		int nZ				= GetHighestZ();

		// エフェクト.
		MgrWnd.CreateWindow<GVWnd2DEffect>(
			new InfoWnd(0, 0,1,1,this) {
				PARAM		= new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.PARTICLE_2D, 0, 0),
				CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL,
				Z			= nZ+4
			}
		);

		// 船の透かし.
		WndBase wndShipFade	= MgrWnd.CreateSpr(
			new IWProductCGC(E_SYS_PRODCUTCG.LVUP_SHIP,0,400,this) {
				CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL,
				Z			= nZ+4
			}
		);
		// The watermark starts 400 below centre at 1.5 scale and alpha 0.43, then rises by 275
		// while its alpha reaches 1 over 15*FPS.
		wndShipFade.SetScale(1.5f);
		wndShipFade.SetAlpha(0.43f);
		wndShipFade.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f, 15.0f*FPS, null, 0.0f);
		wndShipFade.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new UnityEngine.Vector2(0,-275), 15.0f*FPS, null, 0.0f);

		// 待機.
		yield return new WaitForSeconds((15.0f)*FPS);

		WndBase wndShip			= MgrWnd.CreateSpr(
			new IWProductCGC(E_SYS_PRODCUTCG.LVUP_SHIP,0,10,this) {
				CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL,
				Z			= nZ+2
			}
		);
		// The ship starts hidden and fades in over 14*FPS while its scale tween runs with 0.95.
		wndShip.SetAlpha(0);
		wndShip.SetTweenAlpha(  S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1.0f,                     14.0f*FPS, null, 0.0f);
		wndShip.SetTweenScale(  S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new UnityEngine.Vector2(0.95f,0.95f), 14.0f*FPS, null, 0.0f);
		
		WndBase wndShipMask		= MgrWnd.CreateSpr(
			new IWProductCGC(E_SYS_PRODCUTCG.LVUP_SHIP_MASK,0,0, wndShip) {
				CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE
			}
		);
		// The mask is a SLAVE child of the ship, hidden at double scale; it fades in at 616 and
		// back out at 626.
		wndShipMask.SetAlpha(0);
		wndShipMask.SetScale(2);
		// This gives the watermark a new translate tween of -120 once its first 15*FPS rise has
		// ended.
		wndShipFade.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new UnityEngine.Vector2(0,-120), 14.0f*FPS, null, 0.0f);

		// 少し間.
		yield return new WaitForSeconds((7.0f)*FPS);
		
		// 風.
		GVProductWindStorm.Emit(ID_WIND_STORM, this, 130,40,nZ+3);
		
		// 待機.
		yield return new WaitForSeconds((7.0f)*FPS);
		
		// After the two 7*FPS waits the ship scales again and moves up by 13.
		wndShip.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new UnityEngine.Vector2(0.95f,0.95f),13.0f*FPS, null, 0.0f);
		wndShip.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new UnityEngine.Vector2(0,-13), 13.0f*FPS, null, 0.0f);

		wndShipFade.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0,                  16.0f*FPS, null, 0.0f);
		// The watermark's last tween passes S_INFO_TWEEN_BASE.EndDestroy as its end callback,
		// together with a 16*FPS fade to 0.
		wndShipFade.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new UnityEngine.Vector2(0,-30), 16.0f*FPS, S_INFO_TWEEN_BASE.EndDestroy, 0.0f);

		wndShipMask.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS,1.0f,            13.0f*FPS, null, 0.0f);
		
		// 待っている間.
		yield return new WaitForSeconds(13.0f*FPS);
		
		// This 14*FPS scale tween overlaps the following 8*FPS and 5*FPS waits, and the 22*FPS
		// mask fade from 626 is still running when the text appears.
		wndShip.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new UnityEngine.Vector2(0.95f,0.95f),  14.0f*FPS, null, 0.0f);

		// 待っている間.
		yield return new WaitForSeconds(8.0f*FPS);

		wndShipMask.SetTweenAlpha(  S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0,    22.0f*FPS, null, 0.0f);

		// 待機.
		yield return new WaitForSeconds(5.0f*FPS);
		
		wndShip.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new UnityEngine.Vector2(0.83f,0.83f), 14.0f*FPS, null, 0.0f);
		
		// 上昇エフェクト.
		MgrWnd.CreateWindow<GVWnd2DEffect>(
			new InfoWnd(0, 0,100,100,this) {
				PARAM		= new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.LEVEL_UP, 0, 0),
				CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL,
				Z			= nZ+1
			}
		);

		// 文字.
		WndBase wndLvUP		= MgrWnd.CreateSpr(
			new IWTextCGSprC(77,0,0,wndShip) {
				CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL,
				Z			= nZ+7
			}
		);
		wndLvUP.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new UnityEngine.Vector2(0,-10), 0.4f,null, 0.0f);
		
		InfoWnd infoEff		= new InfoWndC(
			MgrWnd.GetNewWindowID(), 0,0,0,0, wndLvUP
		);
		infoEff.PARAM		= new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0, 0);
		infoEff.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		// One Z below the highest Z under the level-up text, so the font effect sits just beneath
		// it.
		infoEff.Z			= wndLvUP.GetHighestZ()-1;
		MgrWnd.CreateWindow<GVWnd2DEffect>(infoEff);

		// メッセージ出力.
		InfoWndC infoMsg					= new InfoWndC(
			MgrWnd.GetNewWindowID(),
			MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG,
			0, 200, 520,160,
			wndShip, null, null
		);
		
		WndBase wndMsg						= MgrWnd.CreateWindow<WndBase>(infoMsg);

		string strMes		= string.Empty;
		
		// メッセージ.
		int nBeforeLimit	= MgrGVPlayer.STATUS.GetMaxShip(param.LEVEL-1);
		// The ship limit is compared between the previous and new level; for example, level 10
		// compares GetMaxShip(9) with GetMaxShip(10).
		int nAfterLimit		= MgrGVPlayer.STATUS.GetMaxShip(param.LEVEL);
		
		// Only when the limit changed does the message take the new limit as a third argument.
		if(nAfterLimit != nBeforeLimit) {
			strMes			= MgrGVFix.GetMes(
				E_SYS_MES.General_MSG_GENERAL_PLAYER_LEVELUP_SHIP,
				param.LEVEL.ToString(),
				param.MAX_VITAL.ToString(),
				nAfterLimit.ToString()
			);
		}
		else {
			strMes			= MgrGVFix.GetMes(
				E_SYS_MES.General_MSG_GENERAL_PLAYER_LEVELUP,
				param.LEVEL.ToString(),
				param.MAX_VITAL.ToString()
			);
		}

		// The message label is placed at (24,24) inside the message frame, which is a child of the
		// ship.
		InfoWndLbl infoExp					= new InfoWndLbl(strMes, DefsCol.UI, 24,24, MgrSystem.FS_W22, wndMsg);
		
		MgrWnd.CreateLbl(infoExp);

		// 待機.
		yield return new WaitForSeconds(3.0f);
		
		// Set after a 3-second wait, which is not scaled by FPS.
		m_eState		= E_STATE.PRODUCT_END;
		yield return null;
	}

	
	/// <summary>
	/// 風のコマンド.
	/// </summary>
	protected bool FUNC_WIND_STORM(int _type, object _param) {
		// Only command type 23 is handled: it destroys the wind-storm window by its shared ID and
		// returns true; every other type returns false.
		switch(_type) {
		case	23:
			MgrWnd.FindDestroy(ID_WIND_STORM);
			return true;
		}
		return false;
	}
};
