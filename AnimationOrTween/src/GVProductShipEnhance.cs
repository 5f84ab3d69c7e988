/*
 * Plays a ship-enhance animation in a 960 by 600 sub-UI window. OnCreate reserves seven window IDs
 * and registers a command handler under each, then starts CoFunc. CoFunc shows a background and a
 * falling ship, then creates seven hammers one by one from the position, rotation and wait tables
 * using those IDs. It follows with a flash, a caption with an effect, and finally sets m_eState to
 * PRODUCT_END. Each handler destroys its hammer when it gets command type 23, and
 * StopProductCoroutine also clears a quest flag if it is still set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//艦船改修演出挿入先（β機体）
public class GVProductShipEnhance : GVProductBase {

	/// <summary>
	/// These IDs are filled in OnCreate before CoFunc starts, so each hammer window and its handler
	/// share one ID.
	/// </summary>
	private int[] m_arHammer = new int[7];

	//コンストラクタ
	public GVProductShipEnhance() {
	}
	
	public void Start() {
		base.Start();
	}
	
	public void Update() {
		base.Update();
	}
	
	// 位置の配列
	private static int[] POS_X = new int[]{ 170, -70, -48, 64, 174, -127, 131};
	private static int[] POS_Y = new int[]{ -58, -130, 66, -78, 144, 113, 144};
	// 待ち時間
	private static int[] WAIT = new int[]{ 6, 8, 6, 8, 6, 14, 0};
	private static Vector3[] ROT = new Vector3[]
	{
	    new Vector3(0,0,0),
	    new Vector3(0,180,9),
	    new Vector3(0,0,0),
	    new Vector3(0,180,9),
	    new Vector3(0,0,0),
	    new Vector3(0,180,15),
	    new Vector3(0,0,0),
	};
	

	//演出スタート時処理追加
	public override void OnCreate() {
		for (int i = 0;i < 7;i++) {
			m_arHammer[i] = MgrWnd.GetNewWindowID();
		}
		// Each handler reads its own fixed index, so handler n answers only for hammer n.
		RegCommand( m_arHammer[0], new WndBase.CmdTable( FUNC_HAMMER_CLOSE0 ) );
		RegCommand( m_arHammer[1], new WndBase.CmdTable( FUNC_HAMMER_CLOSE1 ) );
		RegCommand( m_arHammer[2], new WndBase.CmdTable( FUNC_HAMMER_CLOSE2 ) );
		RegCommand( m_arHammer[3], new WndBase.CmdTable( FUNC_HAMMER_CLOSE3 ) );
		RegCommand( m_arHammer[4], new WndBase.CmdTable( FUNC_HAMMER_CLOSE4 ) );
		RegCommand( m_arHammer[5], new WndBase.CmdTable( FUNC_HAMMER_CLOSE5 ) );
		RegCommand( m_arHammer[6], new WndBase.CmdTable( FUNC_HAMMER_CLOSE6 ) );
		
		//演出設定
		m_eProduct = E_PRODUCT.SHIP_ENHANCE;
		m_eCancel = E_CANCEL.DISABLE;
        m_eSE = E_SE.PERFECT_REPAIR;

		//演出コルーチン開始
		StartCoroutine("CoFunc");
		// The settings and the coroutine are in place before the base OnCreate runs.
		base.OnCreate();
	}
	
	//サイズ計算
	public static int CalcWidth() {
		return 960;
	}
	public static int CalcHeight() {
		return 600;
	}
	
	//演出ウィンドウ生成
	public static GVProductShipEnhance Emit( int nWndID, WndBase wndParent ) {
		int nW = CalcWidth(),nH = CalcHeight();
		return MgrWnd.CreateSubUI<GVProductShipEnhance>(new InfoWnd(nWndID,0,0,nW,nH, wndParent){
			PARAM_SUBUI = new WndParamSubUIC(0, 0, nW, nH) }, 75 );
	}
	
	//演出破棄前処理
	protected override void StopProductCoroutine() {
		// If IN_PB_FLAG is still on when the animation is cut short, GVWndPresentAdd.Create(false)
		// is called and the flag is cleared.
		StopCoroutine("CoFunc");
		// 問答無用で切った場合、クラフトシリーズ演出を止める
		if( MgrGVQuest.Inst.IN_PB_FLAG ) {
			GVWndPresentAdd.Create(false);
			MgrGVQuest.Inst.InPBFlagOff();
		}
	}

	//演出コルーチン
	private IEnumerator CoFunc() {
		//進度表示開始
		m_eState = E_STATE.PRODUCT;

		//ウィンドウの最大Z
		int nMaxZ = GetHighestZ() + 2;
		
		//背景のグレード
		MgrWnd.CreateWindow<GVProductGradBG>(new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, GVProductGradBG.CalcWidth(), GVProductGradBG.CalcHeight(), this ){
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = nMaxZ
		});
		
		//艦船が落ちてくる
		WndBase rShip = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.LVUP_SHIP,0,70, this){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 6 });
		// The ship starts part-visible at y 70 and eases to full alpha and toward (0,-70) over
		// 10*FPS, the same length as the wait below.
		rShip.SetAlpha(0.36f);
		rShip.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 10.0f*FPS, null, 0);
		rShip.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0,-70), 10.0f*FPS, null, 0);
		
		//待ち
		yield return new WaitForSeconds(10.0f*FPS);
		
		//ハンマーを作成
		int i = 0;
		for ( i = 0 ; i < 7 ; i ++ ){
			// The hammer is created with the reserved ID, so a later type-23 command can find and
			// destroy it.
			GVProductHammer rHammer = GVProductHammer.Emit(m_arHammer[i], this, POS_X[i], POS_Y[i], nMaxZ + 8);
			rHammer.SetRotLocal(ROT[i].x, ROT[i].y, ROT[i].z);
			//待ち
			yield return new WaitForSeconds(WAIT[i]*FPS);
		}
		//止め
		WndBase rShip2 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.LVUP_SHIP, 0, 0, this){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 9 });
		// This first sprite fades in and destroys itself after 6*FPS; the variable is then reused
		// for the zooming copy at +11.
		rShip2.SetAlpha(0.0f);
		rShip2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 6.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		//待ち
		yield return new WaitForSeconds(6.0f*FPS);
		rShip2 = MgrWnd.CreateSpr(new IWProductCGC(E_SYS_PRODCUTCG.LVUP_SHIP, -50, -50, this){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 11 });
		rShip2.SetAlpha(1.0f);
		rShip2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(1.45f, 1.45f), 17.0f*FPS, null, 0);
		rShip2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 17.0f*FPS, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0);
		
		//ズーム開始と共に白いフェード表示
		WndBase rFlash = MgrWnd.CreateSpr(new InfoWndSprite(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS,"WND_FADE02"
			, -10
			, -10
			, CalcWidth() + 20
			, CalcHeight() + 20
			, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 12 });
		// The flash starts at the sprite's initial alpha and eases to 0 over 17*FPS; it has no end
		// callback, so it stays as an invisible window.
		rFlash.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 0.0f, 17.0f*FPS, null, 0);
		
		//待ち
		yield return new WaitForSeconds(3.0f*FPS);

		//パワーアップ！！
		WndBase rStr = MgrWnd.CreateSpr(new IWTextCGSprC(149, 25, 48, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL, Z = nMaxZ + 13 });
		rStr.SetAlpha(0);
		rStr.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 13.0f*FPS, null, 0);
		// The move ends at 11*FPS, two units before the 13*FPS fade-in.
		rStr.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0, -66), 11.0f*FPS, null, 0);
		
		//星雲５
		InfoWnd infoTextEff = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, rStr);
		
		// The effect window is a child of rStr and sits one Z below it.
		infoTextEff.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0, 0);
		infoTextEff.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		// 重なっているので演出の微調整で後ろに持っていく
		infoTextEff.Z = rStr.INIT_INFO.Z - 1;
		MgrWnd.CreateWindow<GVWnd2DEffect>(infoTextEff);
		
		//待ち
		yield return new WaitForSeconds(20.0f*FPS);
		
		//進度表示終了
		m_eState = E_STATE.PRODUCT_END;
		
		yield return null;
	}
	
	
	/// <summary>
	/// Every handler returns true only for type 23, after destroying its hammer by ID; any other
	/// type is reported back as not handled.
	/// </summary>
	protected bool FUNC_HAMMER_CLOSE0( int _type, object _param ) {
		if (_type == 23) {
			MgrWnd.FindDestroy(m_arHammer[0]);
			return true;
		}
		return false;
	}
	//コマンドコールバック ハンマーをよけます
	protected bool FUNC_HAMMER_CLOSE1( int _type, object _param ) {
		if (_type == 23) {
			MgrWnd.FindDestroy(m_arHammer[1]);
			return true;
		}
		return false;
	}
	//コマンドコールバック ハンマーをよけます
	protected bool FUNC_HAMMER_CLOSE2( int _type, object _param ) {
		if (_type == 23) {
			MgrWnd.FindDestroy(m_arHammer[2]);
			return true;
		}
		return false;
	}
	//コマンドコールバック ハンマーをよけます
	protected bool FUNC_HAMMER_CLOSE3( int _type, object _param ) {
		if (_type == 23) {
			MgrWnd.FindDestroy(m_arHammer[3]);
			return true;
		}
		return false;
	}
	//コマンドコールバック ハンマーをよけます
	protected bool FUNC_HAMMER_CLOSE4( int _type, object _param ) {
		if (_type == 23) {
			MgrWnd.FindDestroy(m_arHammer[4]);
			return true;
		}
		return false;
	}
	//コマンドコールバック ハンマーをよけます
	protected bool FUNC_HAMMER_CLOSE5( int _type, object _param ) {
		if (_type == 23) {
			MgrWnd.FindDestroy(m_arHammer[5]);
			return true;
		}
		return false;
	}
	//コマンドコールバック ハンマーをよけます
	protected bool FUNC_HAMMER_CLOSE6( int _type, object _param ) {
		if (_type == 23) {
			MgrWnd.FindDestroy(m_arHammer[6]);
			return true;
		}
		return false;
	}
}
