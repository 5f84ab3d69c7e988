/*
 * Shows a scout's charge-point result in a fixed 490×321 window. OnCreate copies the gained and
 * total points from the GVWPLotteryResult parameter and works out the starting value from them.
 * Unless confirm mode is set, it then builds the gauge, the notice label and two buttons.
 * MakeChargeResult puts the window in the BRING state, so Update calls UpdateBring once per frame.
 * UpdateBring raises the gauge from the old total toward the new one and refreshes the max or
 * shortfall label each step, until it stops in BRING_STOP. Button presses reach the registered
 * command handlers, which post E_COM values back to the owner.
 */
using UnityEngine;

/// <summary>
/// チャージスカウト結果ウィンドウ
/// </summary>
public class GVWndChargeScoutResult : WndBase
{
	public const int X_GLOBAL = 284;
	public const int Y_GLOBAL = 171;

	private const int SPR_GET_ADJ_Y = -80;
	private const int BTN1_X = 78;
	private const int BTN2_X = 248;
	private const int BTN_CONFIRM_X = 166;
	private const int BTN_Y = 240;
	private const int GAUGE_X = 134;
	private const int GAUGE_Y = 120;
	private const int SPR_MAX_X = 184;
	private const int SPR_MAX_Y = 114;
	private const int BAR_W = 220;
	private const int BAR_H = 52;
	private const int TXT_X = 0;
	private const int TXT_Y = 20;
	private const int TXT_MAX_X = 0;
	private const int TXT_MAX_Y = 40;
	/// <summary>
	/// Divisor of the 0..1000 gauge range for types other than PARTS_SINGLE in UpdateBring: 1000 /
	/// 200 gives a step of 5 points per frame.
	/// </summary>
	private const int UP_RATIO = 200;
	//--------------------------------------------------------
	private const float BRING_PAUSE_TIME = 1f;	// バー上げ待機時間

	/// <summary>
	/// 関数テーブル
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// Starts at 22, so CLOSE is 23 and EXEC_SCOUT is 24; these are the values posted to the
		/// owner through PostCommand.
		/// </summary>
		INVALID = 22,
		CLOSE,
		EXEC_SCOUT,
	}

	/// <summary>
	/// 状態
	/// </summary>
	private enum E_STATE
	{
		NONE,
		BRING,
		BRING_STOP,

		PAUSE,
	}

	/// <summary>
	/// Drives Update: only PAUSE and BRING do work, while NONE and BRING_STOP leave the gauge where
	/// it is.
	/// </summary>
	private E_STATE m_eState = E_STATE.NONE;

	private int m_nMinPoint = 0;
	private int m_nMaxPoint = 0;
	/// <summary>
	/// Before is the new total minus the gain, and the now value starts at before and is stepped up
	/// to after in UpdateBring; e.g. a total of 400 with a gain of 100 animates from 300 to 400.
	/// </summary>
	private int m_nBeforePoint = 0;
	private int m_nAfterPoint = 0;
	private int m_nNowPolint = 0;
	private int m_nAddPoint = 0;
	private bool m_bConfirmMode = false;
	//--------------------------------------------------------
	private int	ID_BTN_AGAIN			= MgrWnd.GetNewWindowID();
	private int ID_BTN_RESULT_CLOSE		= MgrWnd.GetNewWindowID();
	private int	ID_SPR_MAX				= MgrWnd.GetNewWindowID();
	private int	ID_TEXT					= MgrWnd.GetNewWindowID();
	private int	ID_TEXT_MAX				= MgrWnd.GetNewWindowID();
	private int	ID_BTN_CONFIRM_CLOSE	= MgrWnd.GetNewWindowID();
	private int	ID_WND_BAR				= MgrWnd.GetNewWindowID();

	private float fPauseSecond;	// バー上げ待機時間計測カウンタ

	private GVWPLotteryResult.E_TYPE m_nScoutType = GVWPLotteryResult.E_TYPE.PARTS_SINGLE;

	/// <summary>
	/// 開始時に呼ばれます
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		base.Update();

		// PAUSE adds frame time until BRING_PAUSE_TIME has built up and then switches to BRING;
		// the BRING check below then runs in the same frame.
		if(m_eState == E_STATE.PAUSE) {
			fPauseSecond += MgrSystem.DeltaTime();
			if(fPauseSecond >= BRING_PAUSE_TIME) {
				m_eState = E_STATE.BRING;
			}
		}

		// The meter sound is played on every frame spent in BRING, along with one gauge step.
		if( m_eState == E_STATE.BRING ) {
			MgrGVSE.Play(E_SE.METER_UP, 1.0f);	// Se
			UpdateBring();
		}
	}

	/// <summary>
	/// ウィンドウ作成
	/// </summary>
	public override void OnCreate()
	{
		GVWPLotteryResult param = GetParam<GVWPLotteryResult>();

		m_nAddPoint = param.GAIN_CHARGE_POINT;
		// The parameter's CHARGE_POINT already includes the gain, so subtracting the gain gives
		// the total before this scout.
		m_nBeforePoint = param.CHARGE_POINT - m_nAddPoint;
		m_nAfterPoint = param.CHARGE_POINT;
		m_nNowPolint = m_nBeforePoint;
		m_bConfirmMode = param.IS_CHARGE_POINT_CONFIRM;
		m_nScoutType = param.TYPE;

		//----------------------------------------------

		// 羽
		// Left&Up
		IWIconSpr iw = new IWIconSpr( 336, -2, -1, this );
		MgrWnd.CreateSpr( iw );
		// Left&Down
		iw = new IWIconSpr( 335, -2, CalcHeight() - 49, this );
		MgrWnd.CreateSpr( iw );
		// Right&Up
		iw = new IWIconSpr( 338, CalcWidth() - 53, -1, this );
		MgrWnd.CreateSpr( iw );
		// Right&Down
		iw = new IWIconSpr( 337, CalcWidth() - 53, CalcHeight() - 48, this );
		MgrWnd.CreateSpr( iw );

		//----------------------------------------------

		if( m_bConfirmMode == true ) {
			// 確認モード
		}
		else {
			// 結果
			MakeChargeResult();

			//【Repeat】
			string strText = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_003 );	//【もう1回】
			InfoWnd btnInfo01 = new InfoWnd( ID_BTN_AGAIN, BTN1_X, BTN_Y, 0, 0, this );
			btnInfo01.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strText );
			GVWndComBtn comBtn01 = GVWndComBtn.CreateFunc( btnInfo01 );
			// The repeat button is always created, but whether it is enabled follows
			// ENABLE_CHARGE_SCOUT from the parameter.
			comBtn01.SetEnable( param.ENABLE_CHARGE_SCOUT, true );
			//
			InfoWnd btnInfo02 = new InfoWnd( ID_BTN_RESULT_CLOSE, BTN2_X, BTN_Y, 0, 0, this );
			btnInfo02.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM));
			GVWndComBtn.CreateFunc( btnInfo02 );

			// コマンド
			RegCommand( ID_BTN_AGAIN, new CmdTable( FUNC_BTN_AGAIN ) );
			RegCommand( ID_BTN_RESULT_CLOSE, new CmdTable( FUNC_BTN_CLOSE ) );
		}

		//----------------------------------------------

		// 基底クラス作成
		base.OnCreate();
	}

	/// <summary>
	/// Fixed window size, also used to place the corner sprites and to center the title in
	/// MakeConfirmDialog.
	/// </summary>
	public static int CalcWidth()
	{
		return 490;
	}

	public static int CalcHeight()
	{
		return 321;
	}

	/// <summary>
	/// チャージ結果
	/// スカウト結果上部の SP Power:20 
	/// </summary>
	protected void MakeChargeResult()
	{
		// Entering BRING here is what starts the per-frame gauge animation in Update.
		m_eState = E_STATE.BRING;
		//
		WndSprite.CreateFunc(new IWTextCGSprC((int)E_SYS_TEXTCG.SEA_GET, 0, SPR_GET_ADJ_Y, this)); 

		// The gauge range is fixed to 0..1000 here, and UpdateBring derives its step size from
		// this range.
		m_nMinPoint = 0;
		m_nMaxPoint = 1000;
		//
		InfoWndBar barInfo = new InfoWndBar(ID_WND_BAR, GAUGE_X, GAUGE_Y, BAR_W, BAR_H, m_nMinPoint, m_nBeforePoint, (int)m_nMaxPoint, this);
		GVWndBarChargeScout bar = GVWndBarChargeScout.CreateFunc(barInfo);
		//
		GVWndBarChargeScout wnd = MgrWnd.Find(ID_WND_BAR) as GVWndBarChargeScout;
		if( wnd != null )
		{
			wnd.SetValue(Mathf.Clamp( m_nBeforePoint, 0, 1000 ));
		}
		
		//
		string strText = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CHARGESCOUT_CHARGE_POINT_NOTICE, m_nAddPoint.ToString() );
		// The notice label shows the gained points, formatted into the system message.
		InfoWndLblC infoText = new InfoWndLblC(ID_TEXT, strText
			, DefsCol.UI
			, 0, TXT_Y
			, MgrSystem.FS_W14
			, this);
		WndLbl.CreateFunc(infoText);
	}

	/// <summary>
	/// チャージ更新
	/// </summary>
	protected void UpdateBring()
	{
		// Step size per frame: PARTS_SINGLE divides the 1000-point range by 500 for 2 points,
		// other types by UP_RATIO for 5, and Max keeps it at least 1. E.g. 300 to 400 takes 50
		// frames for PARTS_SINGLE and 20 for the others.
		int d = (m_nScoutType == GVWPLotteryResult.E_TYPE.PARTS_SINGLE) ? m_nMaxPoint / 2 : UP_RATIO;

		m_nNowPolint += Mathf.Max(1, (m_nMaxPoint - m_nMinPoint) /d);	// 上がる速度
		// Clamped so the last step lands exactly on the target; reaching it switches to
		// BRING_STOP, which ends the animation after this frame's redraw.
		m_nNowPolint = Mathf.Min(m_nNowPolint, m_nAfterPoint );
		if( m_nNowPolint >= m_nAfterPoint ) {
			m_eState = E_STATE.BRING_STOP;
		}

		// ゲージ設定
		GVWndBarChargeScout wnd = MgrWnd.Find(ID_WND_BAR) as GVWndBarChargeScout;
		// Without the gauge window no label is refreshed, though the point and state updates above
		// still take effect.
		if( wnd == null ) {
			return;
		}
		//
		if( wnd != null )
		{
			wnd.SetValue(Mathf.Clamp( m_nNowPolint, 0, 1000 ));
		}


		// ピーク演出
		if( m_nNowPolint >= 1000 )
		{
			// Once the animated total reaches 1000, the max sprite is destroyed and recreated by
			// ID so only one exists. It is drawn 10 above the gauge and starts at scale 5, with a
			// scale tween and a looping alpha blink.
			MgrWnd.FindDestroy( ID_SPR_MAX );
			E_SYS_TEXTCG eSys = E_SYS_TEXTCG.CHARGE_MAX;
			IWTextCGSpr icoSpr = new IWTextCGSpr( ID_SPR_MAX, (int)eSys, SPR_MAX_X, SPR_MAX_Y, this ) ;
			WndBase ico = MgrWnd.CreateSpr(icoSpr);
			if( ico != null )
			{
				ico.SetZ(wnd.GetZ() + 10);
			}
			//
			ico.SetScale( 5.0f );
			ico.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0.2f, 0.2f), 0.2f, null );
			ico.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 2f, null );
			//
			string strText = "";
			// The notice text needs both the scout management row for LOT_ID and the special scout
			// table; if either is missing, the label is created with empty text.
			GVWPLotteryResult param = GetParam<GVWPLotteryResult>();
			S_FIX_SCOUT_MANAGE scout_fix = MgrGVFix.FindDataScoutManage( param.LOT_ID );
			if( scout_fix != null )
			{
				S_FIX_ARRAY_SCOUT_SPECIAL scoutSp_fix = MgrGVFix.GetArrayScoutSpecial();
				if( scoutSp_fix != null )
				{
					strText = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CHARGESCOUT_CHARGE_MAX_NOTICE, scoutSp_fix.GetMaxRarityStr( scout_fix.OPTION_KIND, scout_fix.OPTION_ID ) );
				}
			}
			//
			MgrWnd.FindDestroy( ID_TEXT_MAX );
			int fs = MgrSystem.FS_W14;
			InfoWndLblC infoText = new InfoWndLblC(ID_TEXT_MAX, strText
				, DefsCol.UI_BLUE
				, 0, TXT_MAX_Y
				, fs
				, this);
			WndLbl.CreateFunc(infoText);
		}else{
			// The shortfall is taken from the final total, not the animated one, so the label
			// shows the end result from the first frame: e.g. a final total of 400 gives 600, and
			// Clamp keeps it within 0..1000.
			int nSub = 1000 - m_nAfterPoint;	// 足りないポイント数
			int nConvSub = Mathf.Clamp( nSub, 0, 1000 );
			//
			int fs = MgrSystem.FS_W14;
			// The label is recreated every frame under the same ID, replacing the previous one.
			MgrWnd.FindDestroy( ID_TEXT_MAX );
			string strText = "";
			//
			GVWPLotteryResult param = GetParam<GVWPLotteryResult>();
			S_FIX_SCOUT_MANAGE scout_fix = MgrGVFix.FindDataScoutManage( param.LOT_ID );
			if( scout_fix != null )
			{
				S_FIX_ARRAY_SCOUT_SPECIAL scoutSp_fix = MgrGVFix.GetArrayScoutSpecial();
				if( scoutSp_fix != null )
				{
					strText = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CHARGESCOUT_CHARGE_MAX_SHORT, scoutSp_fix.GetMaxRarityStr( scout_fix.OPTION_KIND, scout_fix.OPTION_ID ), nConvSub.ToString() );
				}
			}
			//
			InfoWndLblC infoText = new InfoWndLblC(ID_TEXT_MAX, strText
				, DefsCol.UI_BLUE
				, 0, TXT_MAX_Y
				, fs
				, this);
			WndLbl.CreateFunc(infoText);
		}
	}
	
	/// <summary>
	/// チャージ確認
	/// スカウト結果上部の ページ数
	/// </summary>
	protected void MakeConfirmDialog()
	{
		// NONE keeps Update from animating; the confirm view is drawn once, at the final values.
		m_eState = E_STATE.NONE;

		int font = MgrSystem.FS_W18;
		string strAtk = "Charge Point";
		Vector2 size = MgrWnd.CalcTextSize(strAtk, font);
		// Centers the title horizontally: for text 120 wide, 245 - 60 = 185.
		int x = (int)( CalcWidth() / 2.0f ) - (int)( (int)size.x / 2.0f );
		int y = 55;
		//
		InfoWndLbl infoText = new InfoWndLbl(strAtk, DefsCol.UI, x, y, font, this);
		//
		MgrWnd.CreateLbl(infoText);

		m_nMinPoint = 0;
		m_nMaxPoint = 1000;
		//
		InfoWndBar barInfo = new InfoWndBar(ID_WND_BAR, GAUGE_X, GAUGE_Y, BAR_W, BAR_H, m_nMinPoint, m_nBeforePoint, (int)m_nMaxPoint, this);
		GVWndBarChargeScout bar = GVWndBarChargeScout.CreateFunc(barInfo);
		//
		GVWndBarChargeScout wnd = MgrWnd.Find(ID_WND_BAR) as GVWndBarChargeScout;
		if( wnd != null )
		{
			// The gauge shows the pre-scout total, while the label below shows the final total
			// over 1000, e.g. 400／1000.
			wnd.SetValue(Mathf.Clamp( m_nBeforePoint, 0, 1000 ));
		}
		
		//
		string strText = m_nAfterPoint.ToString() + "／" + m_nMaxPoint.ToString();
		InfoWndLblC infoText2 = new InfoWndLblC(ID_TEXT, strText
			, DefsCol.UI
			, 0, TXT_Y
			, MgrSystem.FS_W14
			, this);
		WndLbl.CreateFunc(infoText2);

		// The max sprite and notice appear only when the final total reaches 1000; unlike
		// UpdateBring there is no scale-in, only the blinking alpha tween.
		if( m_nAfterPoint >= 1000 )
		{
			MgrWnd.FindDestroy( ID_SPR_MAX );
			E_SYS_TEXTCG eSys = E_SYS_TEXTCG.CHARGE_MAX;
			IWTextCGSpr icoSpr = new IWTextCGSpr( ID_SPR_MAX, (int)eSys, SPR_MAX_X, SPR_MAX_Y, this ) ;
			WndBase ico = MgrWnd.CreateSpr(icoSpr);
			if( ico != null )
			{
				ico.SetZ(wnd.GetZ() + 10);
			}
			ico.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 2f, null );
			//
			string strText3 = "";
			GVWPLotteryResult param = GetParam<GVWPLotteryResult>();
			S_FIX_SCOUT_MANAGE scout_fix = MgrGVFix.FindDataScoutManage( param.LOT_ID );
			if( scout_fix != null )
			{
				S_FIX_ARRAY_SCOUT_SPECIAL scoutSp_fix = MgrGVFix.GetArrayScoutSpecial();
				if( scoutSp_fix != null )
				{
					strText3 = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CHARGESCOUT_CHARGE_MAX_NOTICE, scoutSp_fix.GetMaxRarityStr( scout_fix.OPTION_KIND, scout_fix.OPTION_ID ) );
				}
			}
			//
			InfoWndLblC infoText3 = new InfoWndLblC(ID_TEXT_MAX, strText3
				, DefsCol.UI_BLUE
				, 0, TXT_MAX_Y
				, MgrSystem.FS_W14
				, this);
			WndLbl.CreateFunc(infoText3);
		}
	}

	//--------------------------------------------------------
	#region Command
	// 戻る
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		// Only the COMMAND event type is handled and other types return false. The modal is closed
		// before CLOSE is posted to the owner with the original parameter.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// ウィンドウ削除
			MgrWnd.CloseModal(true);

			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}

	//--------------------------------------------------------
	// 再抽選
	protected bool FUNC_BTN_AGAIN( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Only the officer scout types post EXEC_SCOUT with LOT_ID; for any other type the
			// press is consumed with no effect.
			GVWPLotteryResult param = GetParam<GVWPLotteryResult>();
			//
			if( param.TYPE == GVWPLotteryResult.E_TYPE.OFFICER_MULTI
			|| param.TYPE == GVWPLotteryResult.E_TYPE.OFFICER_SINGLE ) {
				PostCommand(ID, (int)E_COM.EXEC_SCOUT, param.LOT_ID);
			}
			return true;
		}
		return false;
	}

	//--------------------------------------------------------
	// 確認ダイアログを閉じる
	protected bool FUNC_BTN_CONFIRM_CLOSE( int _type, object _param )
	{
		// Same sequence as FUNC_BTN_CLOSE: close the modal, then post CLOSE to the owner.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// ウィンドウ削除
			MgrWnd.CloseModal(true);

			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}
	#endregion
}
