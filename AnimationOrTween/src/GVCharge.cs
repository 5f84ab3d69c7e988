/*
 * Shows a modal window that refills the player's food or crew for silver. Create first checks
 * whether anything is missing and whether there is enough silver. If not, it shows a notice dialog
 * and returns null; otherwise it sizes the window from the cost message and opens it. OnCreate
 * lays out the message and the confirm and return buttons, registers their commands and the server
 * callbacks for E_PROTO.CHARGE. Confirm sends the request; the success callback reloads player
 * data, refreshes the parent and calls the charge callback, while return closes and calls the
 * cancel callback.
 */
using System;
using UnityEngine;

/// <summary>
/// 補給ウィンドウ.
/// </summary>
public class GVCharge : GVChargeBase
{
	/// <summary>
	/// MARGIN_Y also serves as the silver cost per crew member in Create and GetDisplay, so
	/// changing it changes prices as well as layout.
	/// </summary>
	public const int MARGIN_X = 38;
	public const int MARGIN_Y = 40;
	public const int MARGIN_BOTTOM = 35;
	public const int STR_LEN	= 20;

	public void Start()
	{
	}

	public void Update()
	{
		base.Update();
	}

	// ============================================================
	// virtual base.
	// ============================================================

	/// <summary>
	/// 生成時初期化.
	/// </summary>
	public override void OnCreate()
	{
		// The kind comes from the param Create placed on InfoWnd, so it must be an E_CHARGE_KIND
		// value.
		E_CHARGE_KIND	kind	= (E_CHARGE_KIND)m_infoInit.PARAM;
		string			mes		= GetDisplay(kind);
		string			conf	= GetConfirm(kind);
		string			mesBtn	= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN );

		// メッセージ.
		int	messageH	= GVWndTextArea.CalcHeight(STR_LEN, MgrSystem.FS_W16, mes);
		int mesTop		= MARGIN_Y;

		// ボタン.
		int	contentH	= mesTop + messageH + MARGIN_Y;

		int btnW		= GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);
		int btnChargeL	= 28;
		int btnCancelL	= btnChargeL + btnW + 14;
		// Buttons sit below the message block: top margin, message height, then another margin.
		int	btnT		= contentH;
		GVWndTextArea.CreateFunc(new InfoWndLbl(mes, DefsCol.UI, 200, MARGIN_Y, MgrSystem.FS_W16, this)
		{
			PARAM = new GVWPTextArea(STR_LEN, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
		});

		GVWndComBtn wndBtnCharge = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CHARGE, btnChargeL, btnT, 0, 0, this)
		{
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, conf )
		});
		// FUNC_BTN_CHARGE casts its _param to E_CHARGE_KIND, which depends on this value being
		// set.
		wndBtnCharge.SetParam(kind);
		BtnCommonSetting(wndBtnCharge);
		GVWndComBtn wndBtnCancel = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CANCEL, btnCancelL, btnT, 0, 0, this)
		{
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, mesBtn )
		});
		BtnCommonSetting(wndBtnCancel);

		RegCommand(ID_BTN_CHARGE,	new CmdTable(FUNC_BTN_CHARGE));
		RegCommand(ID_BTN_CANCEL,	new CmdTable(FUNC_BTN_CANCEL));

		// Callbacks are registered before base.OnCreate so a response to the request sent from the
		// confirm button reaches this window.
		MgrGVProtcol.RegCallBack(E_PROTO.CHARGE, CB_CHARGE_S, CB_CHARGE_F);

		base.OnCreate();
	}

	/// <summary>
	/// ウィンドウのサイズを返却する.
	/// </summary>
	/// <returns>The wnd W.</returns>
	public static int CalcWidth()
	{
		// Fixed values; they do not follow the width and height that Create computes.
		return 400;
	}
	public static int CalcHeight()
	{
		return 200;
	}

	// ============================================================
	// static.
	// ============================================================

	/// <summary>
	/// 生成.
	/// </summary>
	/// <returns>The create.</returns>
	/// <param name="_charge">Charge.</param>
	/// <param name="_cancel">Cancel.</param>
	/// <param name="_param">Parameter.</param>
	/// <param name="_parent">Parent.</param>
	public static GVCharge Create(GVChargeBase.ChargeCallBack _charge, GVChargeBase.ChargeCallBack _cancel, object _param, WndBase _parent)
	{
		E_CHARGE_KIND	eKind	= (E_CHARGE_KIND)_param;

		// 全満タン
		if( eKind == E_CHARGE_KIND.FOOD ) {
			if( MgrGVPlayer.STATUS.FOOD_MAX == MgrGVPlayer.STATUS.FOOD ) {
				CreateEnoughDialog(eKind);
				return null;
			}
			if( MgrGVPlayer.STATUS.SILVER < 50 ) {
				CreateErrorDialog(eKind);
				return null;
			}
		} else if ( ( eKind == E_CHARGE_KIND.CREW ) || ( eKind == E_CHARGE_KIND.CREW_BAR ) ) {
			if( MgrGVPlayer.FLEET.GetTotalCrewMax() == MgrGVPlayer.FLEET.CREW_NUM ) {
				CreateEnoughDialog(eKind);
				return null;
			}
			// Crew needs at least MARGIN_Y (40) silver, the price of one crew member.
			if( MgrGVPlayer.STATUS.SILVER < MARGIN_Y ) {
				CreateErrorDialog(eKind);
				return null;
			}
		}

		int		btnH 		= MgrGVAtlas.HeightBtn(3);
		int		messageH	= GVWndTextArea.CalcHeight(STR_LEN, MgrSystem.FS_W16, GetDisplay(eKind));

		int		wndW		= 392;
		// Height is top margin, message, margin, button height and bottom margin. For example,
		// with a 60-pixel message and 50-pixel buttons this gives 40+60+40+50+35 = 225.
		int 	wndH		= MARGIN_Y + messageH + MARGIN_Y + btnH + MARGIN_BOTTOM;

		InfoWnd	infoWnd = new InfoWnd( 65, 0, 0, wndW, wndH, _parent );
		infoWnd.PARAM				= _param;
		infoWnd.ANIME_TYPE			= InfoWnd.E_OPEN_ANIME.EXPAND;
		infoWnd.ENABLE_ANIME		= false;
		infoWnd.PARAM_SUBUI			= new WndParamSubUIC(0, 0, wndW, wndH);
		// The callbacks are attached after the modal is created, so they are null while OnCreate
		// runs.
		GVCharge	charge = MgrWnd.CreateModal<GVCharge>(infoWnd);

		charge.SetOnCharge(_charge);
		charge.SetOnCancel(_cancel);

		return charge;
	}

	/// <summary>
	/// 補給額を返す.
	/// </summary>
	/// <returns>The charge.</returns>
	/// <param name="type">Type.</param>
	public static string GetDisplay(E_CHARGE_KIND eKind)
	{
		if(eKind == E_CHARGE_KIND.FOOD) {
			// Full refill cost at 50 silver per food unit. For example, FOOD_MAX 100 and FOOD 80
			// give 1000.
			int diff = (MgrGVPlayer.STATUS.FOOD_MAX - MgrGVPlayer.STATUS.FOOD) * 50;

			if( diff <= MgrGVPlayer.STATUS.SILVER ) {
				return MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_SHORT_RECOVER_YN, diff.ToString() );

			} else {
				// If silver falls short, the message offers the affordable part instead. For
				// example, 700 silver buys 14 units for 700 silver, and any remainder is dropped
				// by integer division.
				int possFood	= MgrGVPlayer.STATUS.SILVER / 50;
				int possStock	= possFood * 50;

				return MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_FOOD_RECOVER_POSSIBLE, possFood.ToString(), possStock.ToString() );
			}

		} else if( ( eKind == E_CHARGE_KIND.CREW ) || ( eKind == E_CHARGE_KIND.CREW_BAR ) ) {
			// Same logic as for food, priced at MARGIN_Y (40) per missing crew member.
			int	diff	= ( MgrGVPlayer.FLEET.GetTotalCrewMax() - MgrGVPlayer.FLEET.CREW_NUM) * MARGIN_Y;
			if( diff <= MgrGVPlayer.STATUS.SILVER ) {
				return MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_SAILOR_RECOVER_YN, diff.ToString() );
			} else {
				int possCrew	= MgrGVPlayer.STATUS.SILVER / MARGIN_Y;
				int possStock	= possCrew * MARGIN_Y;
				return MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_SAILOR_RECOVER_POSSIBLE, possCrew.ToString(), possStock.ToString() );
			}
		}

		// Any other kind gives an empty message, so the window shows no text.
		return string.Empty;
	}

	/// <summary>
	/// 確認メッセージを返す.
	/// </summary>
	/// <returns>The charge.</returns>
	/// <param name="type">Type.</param>
	public static string GetConfirm(E_CHARGE_KIND eKind)
	{
		switch (eKind) {
			case E_CHARGE_KIND.FOOD:
				return MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_CHARGE_FOOD);
			case E_CHARGE_KIND.CREW:
			case E_CHARGE_KIND.CREW_BAR:
				return MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_CHARGE_SAILOR);
		}

		return string.Empty;
	}

	/// <summary>
	/// 既に満タンのため補給の必要がありません
	/// </summary>
	protected static void CreateEnoughDialog(E_CHARGE_KIND eKind)
	{
		string	message = string.Empty;

		if(eKind == E_CHARGE_KIND.FOOD) {
			message = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_FOOD_RECOVER_ENOUGH );
		} else {
			message = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_SAILOR_RECOVER_ENOUGH );
		}

		// The notice dialog's callback is an empty method, so closing the dialog has no further
		// effect.
		WndParamYesNo	param	= new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);

		GVWndYesNo		wndYesNo = GVWndYesNo.Create(param, FUNC_ENOUGH_CHARGE_CALLBACK);
	}

	/// <summary>
	/// 銀（しろがね）が足りません
	/// </summary>
	protected static void CreateErrorDialog(E_CHARGE_KIND eKind)
	{
		string	message = string.Empty;

		if(eKind == E_CHARGE_KIND.FOOD) {
			message = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_FOOD_RECOVER_CANNOT );
		} else {
			message = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_SAILOR_RECOVER_CANNOT );
		}

		WndParamYesNo	param	= new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);

		GVWndYesNo		wndYesNo = GVWndYesNo.Create(param, FUNC_SHORT_CHARGE_CALLBACK);
	}

	/// <summary>
	/// 既に満タンのため補給の必要がありません / ダイアログ.
	/// </summary>
	/// <param name="_param">Parameter.</param>
	protected static void FUNC_ENOUGH_CHARGE_CALLBACK( object _param )
	{
	}

	/// <summary>
	/// 銀（しろがね）が足りません / ダイアログ.
	/// </summary>
	/// <param name="_param">Parameter.</param>
	protected static void FUNC_SHORT_CHARGE_CALLBACK( object _param )
	{
	}

	// ============================================================
	// inner.
	// ============================================================

	/// <summary>
	/// 決定ボタン.
	/// </summary>
	/// <param name="_type">ボタンタイプ.</param>
	/// <param name="_param">パラメタ.</param>
	protected bool FUNC_BTN_CHARGE(int _type, object _param)
	{
		
		switch( _type ) {
			case (int)E_COMMAND_TYPE.COMMAND :
				// 補給
				E_CHARGE_KIND eKind	= (E_CHARGE_KIND)_param;
				S_SEND_CHARGE_DATA	send	= new S_SEND_CHARGE_DATA();
				send.CHARGE_TYPE	= (byte)eKind;
				// The window stays open here; it closes in CB_CHARGE_S or CB_CHARGE_F once the
				// server answers.
				MgrGVProtcol.Send(E_PROTO.CHARGE, send);

				return true;
		}
		
		// Any button type other than COMMAND is reported as not handled.
		return false;
	}

	/// <summary>
	/// 戻るボタン.
	/// </summary>
	/// <param name="_type">ボタンタイプ.</param>
	/// <param name="_param">パラメタ.</param>
	protected bool FUNC_BTN_CANCEL(int _type, object _param)
	{
		switch( _type ) {
			case (int)E_COMMAND_TYPE.COMMAND :
				// The window closes before the cancel callback runs, so the caller receives
				// control with the window already gone.
				Close();
				if( m_FuncCancel != null ) {
					m_FuncCancel();
				}
				return true;
		}
		return false;
	}

	protected bool CB_CHARGE_S(E_PROTO _proto, object _param)
	{
		Close();

		S_RECV_CHARGE_DATA	recv	= _param as S_RECV_CHARGE_DATA;

		// サウンド再生.
		if (recv.PLAYER_SILVER != MgrGVPlayer.STATUS.SILVER) {
			MgrGVSE.Play(E_SE.MARKET);
		}

		// 情報更新.
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		MgrGVPlayer.SHIP_LIST.Init(recv.GET_SHIP());
		// Crew count is derived from the ship list, so it has to follow SHIP_LIST.Init.
		MgrGVPlayer.FLEET.SetCrewNumFromShip();
		MgrGVPlayer.FLEET.SetCrewQuality(recv.CREW_QUALITY);
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(recv.BEGINNER_CHALLENGE_NINA_FLAG);
		GVWndPlayerStatus.NotifyUpdate();

		// The parent must be a GVChildDeptSettings; this cast throws if the window was created
		// under another parent type.
		GVChildDeptSettings		p = (GVChildDeptSettings)PARENT;
		p.UpdateInvalidate(true);

		// コールバック.
		if( m_FuncCharge != null ) {
			m_FuncCharge();
		}

		return true;
	}

	protected bool CB_CHARGE_F(E_PROTO _proto, object _param)
	{
		// On failure the window only closes; no player data is updated and neither callback runs.
		Close();

		return true;
	}
}
