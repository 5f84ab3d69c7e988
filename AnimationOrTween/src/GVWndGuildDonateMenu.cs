/*
 * Provides a transparent guild donation menu with six buttons built from an ID-to-text dictionary.
 * The lapis and leaf donate buttons open a donation window under the shared ID_WND_DONATE, and the
 * lapis one first refuses when the guild is at max level. The four history and ranking buttons
 * only send a GUILD_LAPIS_HISTORY request with COMMAND 1 to 4. CB_LAPIS_HISTORY_S then picks a
 * window from the COMMAND in the reply: a log modal for 1 and 3, or a ranking modal for 2 and 4.
 * FUNC_WND_RANKING destroys the ranking window when it reports CLOSE.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 寄付メニュー
/// </summary>
public class GVWndGuildDonateMenu : GVWndGuildMenuBase
{
	/*
	 * ==================================================
	 * Const.
	 * ==================================================
	 */
	/// <summary>
	/// Definition of the window ID to be used in addition to the window ID in the base class.
	/// </summary>
	private int ID_BTN_DONATE			= MgrWnd.GetNewWindowID();
	private int ID_BTN_HISTORY			= MgrWnd.GetNewWindowID();
	private int ID_BTN_RANKING			= MgrWnd.GetNewWindowID();
	private int ID_BTN_DONATE_LEAF		= MgrWnd.GetNewWindowID();
	private int ID_BTN_HISTORY_LEAF		= MgrWnd.GetNewWindowID();
	private int ID_BTN_RANKING_LEAF		= MgrWnd.GetNewWindowID();
	private int ID_WND_DONATE			= MgrWnd.GetNewWindowID();
	private int ID_WND_RANKING			= MgrWnd.GetNewWindowID();
	
	/*
	 * ==================================================
	 * 標準
	 * ==================================================
	 */
	/// <summary>
	/// ウィンドウ作成.
	/// </summary>
	public GVWndGuildDonateMenu() : base()
	{
	}
	
	/// <summary>
	/// 継承禁止.
	/// </summary>
	public void Start ()
	{
		base.Start();
	}
	
	/// <summary>
	/// 継承禁止 .
	/// </summary>
	public void Update ()
	{
		base.Update();
	}
	
	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		//-------------------------------------
		//	背景を透明に.
		//-------------------------------------
		SetColTransparent( false );
		
		//-------------------------------------.
		//	メニューボタン作成.
		//-------------------------------------.
		MakeMenu();
		
		//-------------------------------------.
		RegCommand(ID_BTN_DONATE,		new WndBase.CmdTable(FUNC_BTN_DONATE)		);
		RegCommand(ID_BTN_HISTORY,		new WndBase.CmdTable(FUNC_BTN_DONATE_HISTORY)		);
		RegCommand(ID_BTN_RANKING,		new WndBase.CmdTable(FUNC_BTN_RANKING)		);
		RegCommand(ID_BTN_DONATE_LEAF,		new WndBase.CmdTable(FUNC_BTN_DONATE_LEAF)		);
		RegCommand(ID_BTN_HISTORY_LEAF,		new WndBase.CmdTable(FUNC_BTN_DONATE_HISTORY_LEAF)		);
		RegCommand(ID_BTN_RANKING_LEAF,		new WndBase.CmdTable(FUNC_BTN_RANKING_LEAF)		);
		// The ranking window's CLOSE command arrives through ID_WND_RANKING. The protocol callback
		// registered next is what turns each history or ranking request's reply into a window.
		RegCommand(ID_WND_RANKING,		new WndBase.CmdTable(FUNC_WND_RANKING)		);
		
		//-------------------------------------.
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_LAPIS_HISTORY, CB_LAPIS_HISTORY_S);

		//-------------------------------------.
		base.OnCreate();
	}
	
	
	/*
	 * ==================================================
	 * 内部で使う
	 * ==================================================
	 */
	/// <summary>
	/// 項目生成
	/// メニュー.
	/// </summary>
	protected void MakeMenu()
	{
		//-------------------------------------.
		//	アイテムリストを作成
		//-------------------------------------.
		Dictionary<int, string> dicMenu	= new Dictionary<int, string>() {
			{ ID_BTN_DONATE,			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_CONTRIBUTE_LAPIS) },
			{ ID_BTN_HISTORY,			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_CONTRIBUTE_LOG) },
			{ ID_BTN_RANKING,			MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_MENU_CONTRIBUTE_RANK) },
			{ ID_BTN_DONATE_LEAF,		MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_DONATE_BUTTON) },
			{ ID_BTN_HISTORY_LEAF,		MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_DONATE_HISTORY_BUTTON) },
			{ ID_BTN_RANKING_LEAF,		MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_DONATE_RANK_BUTTON) },
		};
		
		//-------------------------------------.
		//	メニューボタン作成.
		//-------------------------------------.
		MakeMenuButton( dicMenu );
	}


	/*
	 * ==================================================
	 * Internal UI.
	 * ==================================================
	 */
	/// <summary>
	/// 寄付ボタン.
	/// </summary>
	protected bool FUNC_BTN_DONATE(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			// At max level, a confirm-only message appears with do-nothing callbacks, and the
			// donate window is not opened.
			if(MgrGVPlayer.GUILD.IsMaxLevel() == true)
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_CONTRIBUTE_MAX);
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI ),
					CB_GUILD_CREATE,
					CB_GUILD_CREATE,
					true,
					true	// Modal.
				);
				return true;
			}
			
			// Unlike the leaf handler, this does not destroy an existing ID_WND_DONATE window
			// first.
			GVWndGuildLapisDonate.CreateLapisDonate(ID_WND_DONATE,this);
			return true;
		}
		}
		return false;
	}
	protected static void CB_GUILD_CREATE(object _param){}

	/// <summary>
	/// 寄付履歴ボタン.
	/// </summary>
	protected bool FUNC_BTN_DONATE_HISTORY(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			// The COMMAND value decides what CB_LAPIS_HISTORY_S opens once the reply arrives: 1
			// opens the log, 2 the ranking, 3 the leaf log and 4 the leaf ranking.
			S_SEND_GUILD_LAPIS_HISTORY_DATA sSend	= new S_SEND_GUILD_LAPIS_HISTORY_DATA();
			sSend.COMMAND = 1;
			MgrGVProtcol.Send(E_PROTO.GUILD_LAPIS_HISTORY, sSend);
			return true;
		}
		}
		return false;
	}
	

	/// <summary>
	/// ランキング.
	/// </summary>
	protected bool FUNC_BTN_RANKING(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			S_SEND_GUILD_LAPIS_HISTORY_DATA sSend	= new S_SEND_GUILD_LAPIS_HISTORY_DATA();
			sSend.COMMAND = 2;
			MgrGVProtcol.Send(E_PROTO.GUILD_LAPIS_HISTORY, sSend );
			return true;
		}
		}
		return false;
	}

	/// <summary>
	/// 寄付ボタン.
	/// </summary>
	protected bool FUNC_BTN_DONATE_LEAF(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			// Any window already at ID_WND_DONATE, such as a donate window opened earlier by
			// either donate button, is removed before the leaf donate window takes that ID.
			MgrWnd.FindDestroy(ID_WND_DONATE);
			GVWndGuildLeafDonate.CreateLeafDonate(ID_WND_DONATE,this);
			return true;
		}
		}
		return false;
	}

	/// <summary>
	/// 寄付履歴ボタン.
	/// </summary>
	protected bool FUNC_BTN_DONATE_HISTORY_LEAF(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			S_SEND_GUILD_LAPIS_HISTORY_DATA sSend	= new S_SEND_GUILD_LAPIS_HISTORY_DATA();
			sSend.COMMAND = 3;
			MgrGVProtcol.Send(E_PROTO.GUILD_LAPIS_HISTORY, sSend);
			return true;
		}
		}
		return false;
	}
	

	/// <summary>
	/// ランキング.
	/// </summary>
	protected bool FUNC_BTN_RANKING_LEAF(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			S_SEND_GUILD_LAPIS_HISTORY_DATA sSend	= new S_SEND_GUILD_LAPIS_HISTORY_DATA();
			sSend.COMMAND = 4;
			MgrGVProtcol.Send(E_PROTO.GUILD_LAPIS_HISTORY, sSend );
			return true;
		}
		}
		return false;
	}

	/// <summary>
	/// 寄付履歴受信.
	/// </summary>
	protected bool CB_LAPIS_HISTORY_S(E_PROTO _proto, object _param)
	{
		S_RECV_GUILD_LAPIS_HISTORY_DATA rParam	= _param as S_RECV_GUILD_LAPIS_HISTORY_DATA;
		
		// The reply's COMMAND selects the view: 1 and 3 both open the log modal, which itself
		// picks its message from COMMAND, while 2 and 4 both open the ranking.
		switch(rParam.COMMAND)
		{
		case 1:
			GVWndGuildDonateLog.OpenBacklogModeal(this, rParam);
			break;
			
		case 2:
			OpenGuildRanking( rParam.GET_GUILD_LAPIS_HISTORY() );
			break;
			
		case 3:
			GVWndGuildDonateLog.OpenBacklogModeal(this, rParam);
			break;
			
		case 4:
			OpenGuildRanking( rParam.GET_GUILD_LAPIS_HISTORY() );
			break;
			
		// An unexpected COMMAND only logs an error and opens nothing.
		default :
			Debug.LogError("critical_error");
			break;
		}
		return true;	// Request_Endの方に返す
	}
	
	/// <summary>
	/// ランキングの表示.
	/// </summary>
	protected void OpenGuildRanking( S_UT_GUILD_LAPIS_HISTORY rParam )
	{
		//-------------------------------------.
		//	次の生成
		//-------------------------------------.
		int WIDTH	= GVWndGuildMemberList.CalcWidth();
		int HEIGHT	= GVWndGuildMemberList.CalcHeight();
		// These offsets work out to 74 and 113; the window size comes from GVWndGuildMemberList,
		// while the sub-UI area is a fixed 960 by 600.
		const int OFF_X		= 80 -6;
		const int OFF_Y		= 107 +6;

		//-------------------------------------.
		MgrWnd.FindDestroy(ID_WND_RANKING);
		// The old ranking window was destroyed just before this, so reopening replaces it, and
		// ID_WND_RANKING stays tied to the FUNC_WND_RANKING handler.
		InfoWnd iw = new InfoWnd(
			ID_WND_RANKING,
			OFF_X, OFF_Y,
			WIDTH, HEIGHT,
			this
		);
		const GVCPGuildMemberList.E_MODE	eMode	= GVCPGuildMemberList.E_MODE.RANKING;
		iw.PARAM	= new GVCPGuildMemberList( eMode, rParam );
		iw.PARAM_SUBUI	= new WndParamSubUI(
			0, 0,
			960, 600,		// サブUIの幅高さ.
			this,				// サブUIの中で並んでる兄弟.
			false				// 背景適用.
		);
		iw.ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND;
		MgrWnd.CreateModal<GVWndGuildMemberList>(iw, null, true);
	}

	/// <summary>
	/// Handles only the ranking window's CLOSE: it destroys that window and calls MgrWnd.LockDel;
	/// other command types return false.
	/// </summary>
	protected bool FUNC_WND_RANKING(int _type , object _param)
	{
		switch( _type )
		{
		case (int)GVWndGuildMemberList.E_COM.CLOSE:
			MgrWnd.FindDestroy(ID_WND_RANKING);
			MgrWnd.LockDel();
			return true;
		}
		return false;
	}
}
