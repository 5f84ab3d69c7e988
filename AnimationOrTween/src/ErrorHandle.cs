/*
 * Turns protocol failure codes into player-facing dialogs and recovery steps. The constructor
 * starts a screen fade and fills a table that maps each result code to a handler. Handle logs
 * every failure, runs the matching handler if there is one and reports whether it did. Each
 * handler either shows a confirm dialog whose button moves to another scene, or goes through
 * ForceTitle, which picks the message and, based on the current scene, the logout path. The static
 * IS_MAINTENANCE flag is set by the maintenance handler and cleared only by RestartCheckAsset.
 */
using System.Collections.Generic;
using UnityEngine;

public class ErrorHandle
{
	/// <summary>
	/// Shape of every handler in the table; it receives the code it was looked up under, so one
	/// handler can serve several codes.
	/// </summary>
	private delegate void ErrorFunc(E_PROTO_RESULT eResult);

	/// <summary>
	/// Result code to handler, filled only in the constructor, so a code not added there is never
	/// handled by this class.
	/// </summary>
	private Dictionary<E_PROTO_RESULT, ErrorHandle.ErrorFunc> m_htErrFunc;

	/// <summary>
	/// Static, so it outlives any one handler object; ErrMaintenance sets it to true and
	/// RestartCheckAsset sets it back to false.
	/// </summary>
	public static bool IS_MAINTENANCE
	{
		get;
		set;
	}

	public ErrorHandle()
	{
		this.m_htErrFunc = new Dictionary<E_PROTO_RESULT, ErrorHandle.ErrorFunc>();
		// The fade starts as soon as a handler object is built, before any error is dispatched.
		MgrScene.Inst.FADE.In();
		// Dictionary.Add throws on a repeated key, so each code can be registered only once; 18
		// codes are mapped here.
		this.m_htErrFunc.Add(E_PROTO_RESULT.FATAL_ERROR, new ErrorHandle.ErrorFunc(this.ErrFatalError));
		this.m_htErrFunc.Add(E_PROTO_RESULT.TIME_OUT, new ErrorHandle.ErrorFunc(this.ErrTimeOut));
		this.m_htErrFunc.Add(E_PROTO_RESULT.ENCRYPTION_ERROR, new ErrorHandle.ErrorFunc(this.ErrEncyption));
		this.m_htErrFunc.Add(E_PROTO_RESULT.INVALID_SESSION, new ErrorHandle.ErrorFunc(this.ErrDualLogin));
		this.m_htErrFunc.Add(E_PROTO_RESULT.SERVER_MAINTENANCE, new ErrorHandle.ErrorFunc(this.ErrMaintenance));
		this.m_htErrFunc.Add(E_PROTO_RESULT.FORBID_ACCESS, new ErrorHandle.ErrorFunc(this.ErrInvalidAcc));
		this.m_htErrFunc.Add(E_PROTO_RESULT.AUTHORITY_STOP, new ErrorHandle.ErrorFunc(this.ErrAuthStop));
		this.m_htErrFunc.Add(E_PROTO_RESULT.EVENT_GAME_END, new ErrorHandle.ErrorFunc(this.ErrEventGameEnd));
		this.m_htErrFunc.Add(E_PROTO_RESULT.CLIENT_INVALID_VERSION, new ErrorHandle.ErrorFunc(this.ErrOldClient));
		this.m_htErrFunc.Add(E_PROTO_RESULT.EVENT_COOL_DOWN, new ErrorHandle.ErrorFunc(this.ErrEventCoolDown));
		this.m_htErrFunc.Add(E_PROTO_RESULT.CHANCE_TIME_END, new ErrorHandle.ErrorFunc(this.ErrChanceTimeEnd));
		this.m_htErrFunc.Add(E_PROTO_RESULT.EVENT_ROUND_END, new ErrorHandle.ErrorFunc(this.ErrEventRoundEnd));
		this.m_htErrFunc.Add(E_PROTO_RESULT.PVP_COOL_DOWN, new ErrorHandle.ErrorFunc(this.ErrPVPCoolDown));
		// Both PVP cooldown codes share one handler, so they show the same message and both return
		// to the port scene.
		this.m_htErrFunc.Add(E_PROTO_RESULT.LADDER_PVP_COOL_DOWN, new ErrorHandle.ErrorFunc(this.ErrPVPCoolDown));
		this.m_htErrFunc.Add(E_PROTO_RESULT.UNABLE_EVENT_ENHANCE, new ErrorHandle.ErrorFunc(this.ErrUnableEventEnhance));
		this.m_htErrFunc.Add(E_PROTO_RESULT.COMPETITION_END, new ErrorHandle.ErrorFunc(this.ErrCompetitionEnd));
		this.m_htErrFunc.Add(E_PROTO_RESULT.EMPTY_WATER, new ErrorHandle.ErrorFunc(this.ErrShortWater));
		this.m_htErrFunc.Add(E_PROTO_RESULT.GUILD_BOSS_COOL_DOWN, new ErrorHandle.ErrorFunc(this.ErrGuildBossCoolDown));
	}

	public bool Handle(E_PROTO eProto, E_PROTO_RESULT eResult)
	{
		// This log runs for every call, including codes with no handler.
		Debug.LogError("Protocol Error => PROTO[" + eProto + "] RESULT[" + eResult + "]");
		// A false return leaves the failure to the caller; true means a dialog has already been
		// opened.
		if (this.m_htErrFunc.ContainsKey(eResult))
		{
			this.m_htErrFunc[eResult](eResult);
			return true;
		}
		return false;
	}

	public static void RestartCheckAsset()
	{
		// The flag is cleared and the network and bundle state are reset before the asset-check
		// scene is queued to reload, so that scene starts from reset state.
		ErrorHandle.IS_MAINTENANCE = false;
		MgrGVNet.Inst.Reset();
		MgrGVBundle.ResetInit();
		MgrScene.SetNextReload((int)E_SYS_SCENE.CHECK_ASSET);
	}

	/// <summary>
	/// Replaces two known Java socket failure texts with the localized connect error and returns
	/// anything else, including null or empty, unchanged. For example, "java.net.SocketException:
	/// recvfrom failed: ECONNRESET" contains the second pattern and becomes the CONNECT_ERROR
	/// message.
	/// </summary>
	public static string ConvertConnectError(string error)
	{
		if (string.IsNullOrEmpty(error))
		{
			return error;
		}
		// These are substring checks, so any detail that follows these prefixes still matches.
		if (error.Contains("java.net.ConnectException: failed to connect to") || error.Contains("java.net.SocketException: recvfrom failed"))
		{
			return UtilFixMes.GetMes(E_FIX_MES.CONNECT_ERROR);
		}
		return error;
	}

	/// <summary>
	/// Runs the same logout and asset recheck as the dialog callback; the callback ignores its
	/// argument, so null is passed.
	/// </summary>
	public void LogoutAndCheckAssert()
	{
		this.CB_LOGOUT_CHECK_ASSET(null);
	}

	/// <summary>
	/// Shows a one-button error dialog whose confirm logs out and goes to the title scene by
	/// default. In the asset-check scene, any code except SERVER_MAINTENANCE restarts the asset
	/// check instead. In the asset-check, logo and login scenes, the next scene is also set to logo
	/// and the fade runs at once; in other scenes nothing moves until the button is pressed.
	/// </summary>
	protected void ForceTitle(E_PROTO_RESULT eResult)
	{
		string generalErrorMessageOrOtherMessage = this.GetGeneralErrorMessageOrOtherMessage(eResult);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, generalErrorMessageOrOtherMessage, DefsCol.UI);
		WndYesNo.YesNoCallBack right = new WndYesNo.YesNoCallBack(this.CB_FORCE_TITLE);
		switch ((E_SYS_SCENE)MgrScene.Inst.NOW)
		{
		case E_SYS_SCENE.CHECK_ASSET:
			if (eResult != E_PROTO_RESULT.SERVER_MAINTENANCE)
			{
				right = new WndYesNo.YesNoCallBack(this.CB_LOGOUT_CHECK_ASSET);
			}
			// Falls through, so the asset-check case also queues the logo scene and runs the fade.
			goto case E_SYS_SCENE.LOGO;
		case E_SYS_SCENE.LOGO:
		case E_SYS_SCENE.LOGIN:
			MgrScene.SetNext((int)E_SYS_SCENE.LOGO);
			MgrScene.Inst.FADE.In();
			break;
		}
		GVWndYesNo.Create(param, right, null, true, true);
		UnityEngine.Debug.LogError(eResult);
	}

	/// <summary>
	/// Picks text in this order: SERVER_MAINTENANCE always gets the fixed maintenance text.
	/// FORBID_ACCESS gets the deactivation text if the table has one. FATAL_ERROR gets the last web
	/// error if there is one. Otherwise it uses the general table error, then the web error, and
	/// last "scene:result". Example: INVALID_SESSION with an empty general message and web error
	/// "timeout" returns "timeout".
	/// </summary>
	private string GetGeneralErrorMessageOrOtherMessage(E_PROTO_RESULT eResult)
	{
		switch (eResult)
		{
		case E_PROTO_RESULT.SERVER_MAINTENANCE:
			return UtilFixMes.GetMes(E_FIX_MES.MAINTENANCE);
		case E_PROTO_RESULT.FORBID_ACCESS:
		{
			string mes = MgrGVFix.GetMes(E_SYS_MES.Login_MSG_LOGIN_ACCOUNT_DEACTIVATE);
			if (!string.IsNullOrEmpty(mes))
			{
				return mes;
			}
			break;
		}
		}
		// Read once here, because both the fatal-error branch and the final fallbacks use it.
		string text = ErrorHandle.ConvertConnectError(MgrGVProtcol.Inst.GetWebError());
		if (eResult == E_PROTO_RESULT.FATAL_ERROR && !string.IsNullOrEmpty(text))
		{
			return text;
		}
		string mes2 = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MES_ERROR);
		if (!string.IsNullOrEmpty(mes2))
		{
			return mes2;
		}
		if (!string.IsNullOrEmpty(text))
		{
			return text;
		}
		// Used when there is no table text and no web error, so the dialog still shows the scene
		// and the code.
		return MgrScene.Inst.NOW.ToString() + ":" + eResult.ToString();
	}

	/// <summary>
	/// Used as the default confirm in ForceTitle, the second button of the timeout dialog and both
	/// CHECK_STATUS replies.
	/// </summary>
	protected void CB_FORCE_TITLE(object rParam)
	{
		MgrGVConnection.Inst.LogOut();
		MgrScene.SetNext((int)E_SYS_SCENE.TITLE);
	}

	protected void CB_LOGOUT_CHECK_ASSET(object rParam)
	{
		MgrGVConnection.Inst.LogOut();
		ErrorHandle.RestartCheckAsset();
	}

	protected void ErrFatalError(E_PROTO_RESULT eResult)
	{
		this.ForceTitle(eResult);
	}

	/// <summary>
	/// Until the message table is built, the dialog uses the fixed connect text and the literal
	/// labels "retry" and "exit"; after that, all three come from the table. Retry resends the last
	/// request, and the other button logs out to the title scene.
	/// </summary>
	protected void ErrTimeOut(E_PROTO_RESULT eResult)
	{
		string jAPN = UtilFixMes.GetMes(E_FIX_MES.CONNECT_ERROR);
		string jAPN2 = "retry";
		string jAPN3 = "exit";
		if (MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE))
		{
			jAPN = MgrGVFix.GetMes(E_SYS_MES.General_MSG_ERROR_000);
			jAPN2 = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_RETRY);
			jAPN3 = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
		}
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, jAPN, jAPN2, jAPN3, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_TIMEOUT_RETRY), new WndYesNo.YesNoCallBack(this.CB_FORCE_TITLE), true, true);
	}

	protected void CB_TIMEOUT_RETRY(object rParam)
	{
		MgrGVProtcol.Resend();
	}

	protected void ErrEncyption(E_PROTO_RESULT eResult)
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_ERROR_000);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_RESYNC_KEY), null, true, true);
	}

	/// <summary>
	/// Sends CHECK_STATUS with empty tokens and OS and platform 0, then registers the two reply
	/// handlers. Both success and failure log out to the title scene, and both return true.
	/// </summary>
	protected void CB_RESYNC_KEY(object _param)
	{
		S_SEND_CHECK_STATUS_DATA s_SEND_CHECK_STATUS_DATA = new S_SEND_CHECK_STATUS_DATA();
		s_SEND_CHECK_STATUS_DATA.TOKEN_FORMER = string.Empty;
		s_SEND_CHECK_STATUS_DATA.TOKEN_NEW = string.Empty;
		s_SEND_CHECK_STATUS_DATA.OS = string.Empty;
		s_SEND_CHECK_STATUS_DATA.PLATFORM = 0;
		MgrGVProtcol.Send(E_PROTO.CHECK_STATUS, s_SEND_CHECK_STATUS_DATA);
		MgrGVProtcol.RegCallBack(E_PROTO.CHECK_STATUS, new MgrGVProtcol.CallBackProtocol(this.CB_CHECK_STATUS_S), new MgrGVProtcol.CallBackProtocol(this.CB_CHECK_STATUS_F));
	}

	protected bool CB_CHECK_STATUS_S(E_PROTO _proto, object _param)
	{
		this.CB_FORCE_TITLE(null);
		return true;
	}

	protected bool CB_CHECK_STATUS_F(E_PROTO _proto, object _param)
	{
		this.CB_FORCE_TITLE(null);
		return true;
	}

	protected void ErrDualLogin(E_PROTO_RESULT eResult)
	{
		this.ForceTitle(eResult);
	}

	/// <summary>
	/// The flag is set before the dialog, so it is already true while the message is shown. In the
	/// asset-check scene this code also keeps the default logout-to-title path.
	/// </summary>
	protected void ErrMaintenance(E_PROTO_RESULT eResult)
	{
		ErrorHandle.IS_MAINTENANCE = true;
		this.ForceTitle(eResult);
	}

	protected void ErrInvalidAcc(E_PROTO_RESULT eResult)
	{
		this.ForceTitle(eResult);
	}

	protected void ErrAuthStop(E_PROTO_RESULT eResult)
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_ERROR_001);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_AUTH_STOP), null, true, true);
	}

	protected void CB_CONFIRM_AUTH_STOP(object _param)
	{
	}

	protected void ErrEventGameEnd(E_PROTO_RESULT eResult)
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_KICKOUT);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_EVENT_GAME_END), null, true, true);
	}

	/// <summary>
	/// Trade and cate events get the invest cooldown text, and every other event gets the generic
	/// one; both confirm through the event-end callback.
	/// </summary>
	protected void ErrEventCoolDown(E_PROTO_RESULT eResult)
	{
		string text = string.Empty;
		if (MgrGVPlayer.EVENT_LIST.IsTradeEvent() || MgrGVPlayer.EVENT_LIST.IsCateEvent())
		{
			text = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_INVEST);
		}
		else
		{
			text = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_OTHER);
		}
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, text, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_EVENT_GAME_END), null, true, true);
	}

	protected void ErrChanceTimeEnd(E_PROTO_RESULT eResult)
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_INVEST_FEVERTIME_ERROR1);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.FUNC_BTN_CONFIRM), null, true, true);
	}

	protected void ErrEventRoundEnd(E_PROTO_RESULT eResult)
	{
		string mes = string.Empty;
		mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_OTHER);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_EVENT_GAME_END), null, true, true);
	}

	protected void ErrPVPCoolDown(E_PROTO_RESULT eResult)
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_COOLDOWNALERT);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_PVP_COOL_DOWN), null, true, true);
	}

	protected void ErrCompetitionEnd(E_PROTO_RESULT eResult)
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_ERRORHANDLING_1);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_COMPETITION_END), null, true, true);
	}

	protected void ErrShortWater(E_PROTO_RESULT eResult)
	{
		string mes = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_SHORT_WATER_END), null, true, true);
	}

	protected void ErrGuildBossCoolDown(E_PROTO_RESULT eResult)
	{
		string mes = string.Empty;
		mes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_EVENT_COLDDOWN_TIME);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_GUILD_BOSS_COOL_DOWN), null, true, true);
	}

	/// <summary>
	/// Shared confirm for event end, event cooldown and round end. A current id of 0 means there is
	/// no event to leave: it closes the modal and shows window 16 again if it exists and is hidden.
	/// Otherwise it sends EVENT_ACTION with action 3 for that event.
	/// </summary>
	protected void CB_CONFIRM_EVENT_GAME_END(object _param)
	{
		int currentId = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
		if (currentId == 0)
		{
			MgrWnd.CloseModal(true);
			GVWndFooter gVWndFooter = MgrWnd.Find(16) as GVWndFooter;
			if (gVWndFooter != null && !gVWndFooter.IsShow())
			{
				gVWndFooter.Show();
			}
			return;
		}
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ACTION, new MgrGVProtcol.CallBackProtocol(this.CB_EVENT_ACTION_S), null);
		S_SEND_EVENT_ACTION_DATA s_SEND_EVENT_ACTION_DATA = new S_SEND_EVENT_ACTION_DATA();
		s_SEND_EVENT_ACTION_DATA.ACTION = 3;
		// The cast keeps only the low 16 bits, so an id of 65536 would be sent as 0.
		s_SEND_EVENT_ACTION_DATA.EVENT_ID = (ushort)currentId;
		MgrGVProtcol.Send(E_PROTO.EVENT_ACTION, s_SEND_EVENT_ACTION_DATA);
	}

	/// <summary>
	/// Rebuilds player state from the reply. Match data is cleared only if the refreshed list
	/// reports a match event, and that check runs before InitCurrent(0) resets the current event.
	/// The port scene is reloaded only when the reply's ACTION_ID is 3, the action that was sent.
	/// </summary>
	protected bool CB_EVENT_ACTION_S(E_PROTO eProto, object rParam)
	{
		S_RECV_EVENT_ACTION_DATA s_RECV_EVENT_ACTION_DATA = rParam as S_RECV_EVENT_ACTION_DATA;
		MgrGVPlayer.EVENT_LIST.Init(s_RECV_EVENT_ACTION_DATA.GET_EVENT_LIST(), true);
		if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			MgrGVPlayer.MATCH.Clear();
		}
		MgrGVPlayer.EVENT_LIST.InitCurrent(0);
		MgrGVPlayer.EXCURSION_SPECIAL.Init(s_RECV_EVENT_ACTION_DATA.GET_EXCURSION_SPECIAL());
		MgrGVPlayer.FLEET.Init(s_RECV_EVENT_ACTION_DATA.GET_FLEET());
		MgrGVPlayer.TRADEGOODS_LIST.Init(s_RECV_EVENT_ACTION_DATA.GET_TRADE());
		MgrGVPlayer.STATUS.Init(s_RECV_EVENT_ACTION_DATA.GET_PLAYER());
		MgrGVPlayer.STATUS.SetDrivePoint(s_RECV_EVENT_ACTION_DATA.GET_SYNC_DP());
		MgrGVPlayer.PORTINFO.Init(s_RECV_EVENT_ACTION_DATA.GET_PORTINFO(), null);
		if (s_RECV_EVENT_ACTION_DATA.ACTION_ID == 3)
		{
			MgrScene.SetNextReload((int)E_SYS_SCENE.PORT);
		}
		return true;
	}

	protected void CB_CONFIRM_PVP_COOL_DOWN(object _param)
	{
		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
	}

	protected void CB_CONFIRM_COMPETITION_END(object _param)
	{
		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
	}

	protected void CB_CONFIRM_SHORT_WATER_END(object _param)
	{
		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
	}

	protected void CB_CONFIRM_GUILD_BOSS_COOL_DOWN(object _param)
	{
		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
	}

	protected void FUNC_BTN_CONFIRM(object _param)
	{
	}

	/// <summary>
	/// Shows a fixed literal message instead of a table entry, and both buttons go to the port
	/// scene.
	/// </summary>
	protected void ErrUnableEventEnhance(E_PROTO_RESULT eResult)
	{
		string s = "<仮>現在、強化を行うことができません。";
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, s, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.CB_CONFIRM_UNABLE_EVENT_ENHANCE), new WndYesNo.YesNoCallBack(this.CB_CONFIRM_UNABLE_EVENT_ENHANCE), true, true);
	}

	protected void CB_CONFIRM_UNABLE_EVENT_ENHANCE(object _param)
	{
		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
	}

	/// <summary>
	/// The only button quits the application, so the player cannot go on with this client.
	/// </summary>
	protected void ErrOldClient(E_PROTO_RESULT eResult)
	{
		string mes = UtilFixMes.GetMes(E_FIX_MES.OLD_CLIENT);
		WndParamYesNo.E_TYPE type = WndParamYesNo.E_TYPE.CONFIRM_MES;
		WndYesNo.YesNoCallBack right = new WndYesNo.YesNoCallBack(this.CB_QUIT_APPLICATION);
		WndYesNo.YesNoCallBack down = null;
		WndParamYesNo param = new WndParamYesNo(type, mes, DefsCol.UI);
		GVWndYesNo.Create(param, right, down, true, true);
	}

	protected void CB_QUIT_APPLICATION(object _param)
	{
		Application.Quit();
	}
}
