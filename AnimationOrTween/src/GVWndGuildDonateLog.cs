/*
 * Shows, as a modal window, the history list carried by a received
 * S_RECV_GUILD_LAPIS_HISTORY_DATA. OpenBacklogModeal creates the window with that data as PARAM,
 * and OnCreate reads it back with GetParam. Each entry of the parallel date, name and value arrays
 * becomes one formatted line in a scrollable child list. The return button closes the modal.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// リスト
/// </summary>
public class GVWndGuildDonateLog : WndBase
{
	/*
	 * ==================================================
	 * Const.
	 * ==================================================
	 */
	/// <summary>
	/// Definition of the window ID to be used in addition to the window ID in the base class.
	/// </summary>
	private int ID_CHILD_LIST	= MgrWnd.GetNewWindowID();
	private int ID_BTN_RETURN		= MgrWnd.GetNewWindowID();

	/*
	 * ==================================================
	 * 標準
	 * ==================================================
	 */
	/// <summary>
	/// ウィンドウ作成.
	/// </summary>
	public GVWndGuildDonateLog() : base()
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
		//-------------------------------------.
		//	戻るボタン
		//-------------------------------------.		
		InfoWnd iwBtn = new InfoWnd(
			ID_BTN_RETURN,
			792, 534,
			0,
			0,
			this
		);
		// The return button is placed at a fixed 792, 534; its FUNC_BTN_RETURN handler is
		// registered near the end of OnCreate.
		string text = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		iwBtn.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, text );
		GVWndComBtn.CreateFunc( iwBtn );


		//-------------------------------------.
		//	ラベルリスト作成
		//-------------------------------------.
		const GVSPItemGuildDonateLog.E_KIND	eKind = GVSPItemGuildDonateLog.E_KIND.GUILD;
		string gName = MgrGVPlayer.GUILD.NAME;
		
		List<GVSPItemGuildDonateLog> arr = new List<GVSPItemGuildDonateLog>();
		S_RECV_GUILD_LAPIS_HISTORY_DATA rParam = this.GetParam<S_RECV_GUILD_LAPIS_HISTORY_DATA>();

		var eMes = E_SYS_MES.Guild_MSG_GUILD_DONATION_LOG;
		// A reply with COMMAND 3 formats every line with the leaf-donation message instead of the
		// default donation-log message.
		if(rParam.COMMAND == 3) {
			eMes = E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_LEAF_DONATE_HISTORY;
		}
		
		// The count comes from the player-ID array, so the date, name and value arrays must be at
		// least as long. The loop runs backwards, so the arrays' last entry is listed first.
		int count = rParam.GUILD_LAPIS_HISTORY_PLAYER_ID.Length;
		for( int i=count-1;i>=0;i-- ) {
			string data = rParam.GUILD_LAPIS_HISTORY_DATE[i];
			string name = rParam.GUILD_LAPIS_HISTORY_PLAYER_NAME[i];
			int val = rParam.GUILD_LAPIS_HISTORY_VALUE[i];
			
			string log = MgrGVFix.GetMes(eMes, name, gName, val);
			// The displayed number is the entry's array index plus one: with 3 entries the list
			// reads 3, 2, 1.
			GVSPItemGuildDonateLog its	= new GVSPItemGuildDonateLog(eKind, i+1, data, log);
			arr.Add(its);
		}

		//-------------------------------------.
		//	自動Child、リスト生成.
		//-------------------------------------.
		int CHILD_LIST_WIDTH	= GVChildListGuildDonateLog.CalcWidth(eKind);
		// The list is sized for 7 visible rows, and the same 7 is passed to
		// GVSPListGuildDonateLog.
		int CHILD_LIST_HEIGHT	= GVChildListGuildDonateLog.CalcHeight(eKind, 7);

		//-------------------------------------.
		//	ChildList作成.
		//-------------------------------------.
		InfoWnd iwChGframe	= new InfoWnd(
			ID_CHILD_LIST,
			221,
			34,
			CHILD_LIST_WIDTH,
			CHILD_LIST_HEIGHT,
			this) {
		  	PARAM = new GVSPListGuildDonateLog(eKind, 7, arr.Count, arr)
		};
		
		GVChildListGuildDonateLog iwCh_ListGframe = MgrWnd.CreateWindow<GVChildListGuildDonateLog>(iwChGframe);
		// Scrolling is enabled only when there are more entries than the 7 rows shown; 7 or fewer
		// stay static.
		if ( count > 7 ) {
			iwCh_ListGframe.SetScroll(1);
		}

		//-------------------------------------.
		RegCommand(ID_BTN_RETURN, new WndBase.CmdTable(FUNC_BTN_RETURN)	);

		//-------------------------------------.
		base.OnCreate();
	}
	

	/*
	 * ==================================================
	 * MyFunc
	 * ==================================================
	 */	
	/// <summary>
	/// 横幅計算.
	/// </summary>
	public static int	CalcWidth()
	{
		return 960;
	}
	
	/// <summary>
	/// 高さ計算.
	/// </summary>
	public static int	CalcHeight()
	{
		return 600;
	}

	/// <summary>
	/// モーダルとして生成.
	/// </summary>
	public static void OpenBacklogModeal(WndBase wndParent, S_RECV_GUILD_LAPIS_HISTORY_DATA rRecv)
	{
		//-------------------------------------.
		//	生成.
		//-------------------------------------.
		int WIDTH	= CalcWidth();
		int HEIGHT	= CalcHeight();
		// Any window already holding ID 53 is destroyed first, so opening the log again replaces
		// the old modal instead of stacking a second one with the same ID.
		MgrWnd.FindDestroy(53);
		MgrWnd.CreateModal<GVWndGuildDonateLog>( new InfoWnd(
			53, // IDがかぶらないように.
			0, 0,
			WIDTH, HEIGHT,
			wndParent
		) {
			PARAM_SUBUI = new WndParamSubUI(
				0, 0,
				WIDTH, HEIGHT,
				wndParent,
				false
			),
		  	PARAM = rRecv
		}, null, true);
		
		// If a window with ID 2 exists, its alpha is set to 0.7; if it does not, this step is
		// skipped.
		WndBase wndAlpha	= MgrWnd.Find( 2 );
		if ( wndAlpha != null ) {
			wndAlpha.SetAlpha( 0.7f );
		}
	}

	/*
	 * ==================================================
	 * 内部で使う
	 * ==================================================
	 */
	/// <summary>
	/// 戻るボタン.
	/// </summary>
	protected bool FUNC_BTN_RETURN(int _type , object _param)
	{
		switch( _type ) {
		case (int)E_COMMAND_TYPE.COMMAND:
			// Closes the modal opened by OpenBacklogModeal.
			MgrWnd.CloseModal(true);
			return true;
		}
		return false;
	}
}
