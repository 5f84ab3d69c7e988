/*
 * Lets the player choose how many traps to add to one treasure, which arrives as the window's
 * GVSPItemEventDigTreasure param. The selectable count is capped by both the treasure's remaining
 * room under 9 and the number of traps owned, and the decide button is disabled when that cap is
 * 0. Decide opens a yes/no confirmation whose text depends on IsEnableComplete. A yes writes the
 * count into the param with SetAddTrap and posts DECIDE to the parent, while the close button
 * posts CLOSE. The buy button requests shop data, and the reply refreshes payment, item and
 * account state before switching to the shop scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVWndEventDigTrapAction : WndBase
{
	//============================================================
	private const int X_LBL_TITLE       = 25;
	private const int X_COMBO           = 32;
	private const int X_LBL_NOTICE1     = 49;
	private const int X_BTN_BUY         = 32;
	private const int X_LBL_HAVE        = 118;
	private const int X_BTN_DECIDE      = 316;
	private const int Y_COMBO           = 46;
	private const int Y_LBL_NOTICE1     = 98;
	private const int Y_BTN_BUY         = 244;
	private const int Y_LBL_HAVE        = 251;
	private const int Y_BTN_DECIDE      = 237;
	private const int W_COMBO           = 194;
	private const int W_BTN_BUY         = 87;
	private const int W_BTN_DECIDE      = 154;
	private const int H_COMBO           = 42;
	private const int H_BTN_BUY         = 37;
	private const int H_BTN_DECIDE      = 45;
	private const int Y_LBL_TITLE       = 16;
	
	private int ID_COMBO_TRAP_NUM	= MgrWnd.GetNewWindowID();
	private int ID_BTN_DECIDE		= MgrWnd.GetNewWindowID();
	private int ID_BTN_BUY			= MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE		= MgrWnd.GetNewWindowID();

	/// <summary>
	/// The trap count chosen in the combo. It starts at 1, which is always the combo's first entry.
	/// </summary>
	private int m_nSelectNum = 1;

	//============================================================
	public enum E_COM
	{
		/// <summary>
		/// Values start at 22, so CLOSE is 23 and DECIDE is 24. The parent compares posted commands
		/// against these values.
		/// </summary>
		INVALID = 	22,
		CLOSE,
		DECIDE
	}
	//============================================================
	//============================================================
	public GVWndEventDigTrapAction()
	{
	}
	//============================================================
	// 初期化.
	//============================================================
	public void Start()
	{
		base.Start ();
	}
	//============================================================
	// 更新.
	//============================================================
	public void Update()
	{
		base.Update ();
	}
	//============================================================
	public static int CalcWidth()
	{
		// Fixed size of 487 by 296. The subject window uses it to size this sub-window.
		return 487;
	}
	//============================================================
	public static int CalcHeight()
	{
		return 296;
	}
	//============================================================
	public override void OnCreate()
	{
		// All three makers read the param. Without one, the buttons and labels are skipped, and
		// the combo still appears with the single entry 1.
		this.MakeLabels();
		this.MakeButtons();

		this.MakeCombo();

		base.OnCreate ();
	}
	//============================================================
	protected void MakeButtons()
	{
		GVSPItemEventDigTreasure param = this.GetParam<GVSPItemEventDigTreasure>();
		// Without a param, no buttons are made, no commands are registered and the SHOP_READY
		// callback is not hooked.
		if( param == null ){	return;	}

		int sx = 57, sy = 60;

		int sOx = 0, sOy = 0;
		
		// The close button sits at the window's top-left corner and is 57 by 60.
		IWBtnBtnR infoClose = new IWBtnBtnR( ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, sOx, sOy, sx, sy, this );
		MgrWnd.CreateBtn( infoClose );

		int sbx = X_BTN_BUY, sby = Y_BTN_BUY, sbw = W_BTN_BUY, sbh = H_BTN_BUY;

		string strBuy = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SECONDHAND_BUY );
		GVWndIconLblBtn.CreateFunc( new IWBtnBtn( this.ID_BTN_BUY, (int)E_SYS_BTN.SHOP, sbx, sby, sbw, sbh, this )
		{ TITLE = strBuy, PARAM = 47 } );

		int sdx = X_BTN_DECIDE, sdy = Y_BTN_DECIDE, sdw = W_BTN_DECIDE, sdh = H_BTN_DECIDE;
		
		InfoWnd infoDecide = new InfoWnd( this.ID_BTN_DECIDE, sdx, sdy, 0, 0, this );
		string str = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DICISION );
		infoDecide.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, str );
		( infoDecide.PARAM as GVWPComBtn ).SetSize( sdw, sdh );

		WndBase rWindow = GVWndComBtn.CreateFunc( infoDecide );

		// When no trap can be placed, the decide button is disabled, so the combo's fallback entry
		// of 1 cannot be confirmed.
		if( this.GetEnableTrapNum() == 0 )
		{
			rWindow.SetEnable( false, true );
		}

		this.RegCommand( ID_BTN_BUY, this.FUNC_BTN_BUY );
		this.RegCommand( ID_BTN_DECIDE, this.FUNC_BTN_DECIDE );
		this.RegCommand( ID_BTN_CLOSE, this.FUNC_BTN_CLOSE );

		// Shop replies come back to CB_SHOP_READY_S, which moves to the shop scene.
		MgrGVProtcol.RegCallBack( E_PROTO.SHOP_READY, this.CB_SHOP_READY_S, null );
	}
	//============================================================
	protected void MakeLabels()
	{
		GVSPItemEventDigTreasure param = this.GetParam<GVSPItemEventDigTreasure>();
		if( param == null ){ return; }

		//============================================================
		// タイトル.
		//============================================================
		string strTitle = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SET_MINE_HOWMUCH, param.TRAP_NUM );
		// The title includes the treasure's current TRAP_NUM.
		InfoWndLbl infoTitle = new InfoWndLbl( strTitle, DefsCol.UI, X_LBL_TITLE, Y_LBL_TITLE, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( infoTitle );
		//============================================================
		// 注記(1).
		//============================================================
		string sTip1 = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SET_TRAP_DIALOG_NOTE );
		GVWndTextArea.CreateFunc( new InfoWndLbl( sTip1, DefsCol.UI, X_LBL_NOTICE1, Y_LBL_NOTICE1, MgrSystem.FS_W14, this )
		{ PARAM = new GVWPTextArea( 0x14, -0x14 ) } );
		//============================================================
		// ストック.
		//============================================================
		int nItemCount = MgrGVPlayer.ITEM_LIST.GetItemCount( (int)E_ITEM_ID.EVENTDIG_TRAP );

		// The stock label shows the owned EVENTDIG_TRAP item count at the time the window is
		// built.
		string sHave = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ITEM_NUM, nItemCount );
		InfoWndLbl infoHave = new InfoWndLbl( sHave, DefsCol.UI, X_LBL_HAVE, Y_LBL_HAVE, MgrSystem.FS_W14, this );
		MgrWnd.CreateLbl( infoHave );
	}
	//============================================================
	protected void MakeCombo()
	{
		// The combo lists 1 up to the placeable count; for example, a cap of 3 gives 1, 2, 3.
		int mx = this.GetEnableTrapNum();

		//============================================================
		// コンボ.
		//============================================================
		List<int> rLst = new List<int>();
		for( int i = 0; i < mx; ++i )
		{
			rLst.Add( i + 1 );
		}

		// An empty list falls back to the single entry 1, so the combo is never empty.
		if( rLst.Count == 0 )
		{
			rLst.Add( 1 );
		}

		GVWndUtilCombo.CreateUseNum( this.ID_COMBO_TRAP_NUM, 10, X_COMBO, Y_COMBO, this, rLst.ToArray(), 1, W_COMBO, H_COMBO );
		this.RegCommand( this.ID_COMBO_TRAP_NUM, this.FUNC_COMBO_TRAP_NUM );
	}
	//============================================================
	// 設置数取得.
	//============================================================
	protected int GetEnableTrapNum()
	{
		// The placeable count is the room left under 9 on this treasure, floored at 0 and capped
		// by the trap items owned. For example, TRAP_NUM 6 with 5 items gives min(5, 3) = 3, and
		// TRAP_NUM 10 gives 0.
		GVSPItemEventDigTreasure param = this.GetParam<GVSPItemEventDigTreasure>();
		if( param == null ){ return 0;	}

		int raw = Mathf.Max( 0, 9 - param.TRAP_NUM );
		int item = MgrGVPlayer.ITEM_LIST.GetItemCount( (int)E_ITEM_ID.EVENTDIG_TRAP );

		return Mathf.Min( item, raw );
	}
	//============================================================
	// 配置可能判定.
	//============================================================
	protected bool IsEnableComplete( int nTrasureID, int nAddNum )
	{
		// Checks the neighbours at ID minus 6, plus 6, minus 1 and plus 1, treating IDs as rows of
		// six. The ID % 6 tests skip the left neighbour when the remainder is 1 and the right
		// neighbour when ID is a multiple of 6. For ID 8 with 3 added, IDs 2, 14, 7 and 9 are
		// read, and a count of 7 on any of them gives 10, which exceeds 9 and returns false.
		if( nTrasureID >= 6 )
		{
			int v1 = MgrGVPlayer.EVENT_DIG.GetTrapNum( nTrasureID - 6 );
			if( v1 + nAddNum > 9 ){	return false;	}
		}
		if( nTrasureID <= 30 )
		{
			int v2 = MgrGVPlayer.EVENT_DIG.GetTrapNum( nTrasureID + 6 );
			if( v2 + nAddNum > 9 ){	return false;	}
		}
		if( nTrasureID % 6 != 1 )
		{
			int v3 = MgrGVPlayer.EVENT_DIG.GetTrapNum( nTrasureID - 1 );
			if( v3 + nAddNum > 9 ){	return false;	}
		}
		if( nTrasureID % 6 != 0 )
		{
			int v4 = MgrGVPlayer.EVENT_DIG.GetTrapNum( nTrasureID + 1 );
			if( v4 + nAddNum > 9 ){	return false;	}
		}
		return true;
	}
	//============================================================
	protected bool FUNC_COMBO_TRAP_NUM( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE )
		{
			// The combo passes its value as an object, which is parsed from its string form into
			// the selected count.
			this.m_nSelectNum = int.Parse( _param.ToString() );
			return true;
		}
		return false;
	}
	//============================================================
	protected bool FUNC_BTN_BUY( int nType, object rParam )
	{
		if( nType == (int)E_COMMAND_TYPE.COMMAND )
		{
			JSONPack pack = new JSONPack();
			MgrGVProtcol.Send( E_PROTO.SHOP_READY, pack );
			return true;
		}
		return false;
	}
	//============================================================
	protected bool FUNC_BTN_DECIDE( int nType, object rParam )
	{
		if( nType == (int)E_COMMAND_TYPE.COMMAND )
		{
			GVSPItemEventDigTreasure param = this.GetParam<GVSPItemEventDigTreasure>();
			// A missing param is still reported as handled.
			if( param == null ){ return true; }

			string strMes = string.Empty;
			string strTWord = MgrGVPlayer.EVENT_DIG.GetNameStr( param.TREASURE_ID, false );
			string strTColor = MgrGVPlayer.EVENT_DIG.GetColorStr( param.TREASURE_ID, true );
			// The confirmation text depends on IsEnableComplete. Both forms show the treasure's
			// colour, name and selected count.
			if( this.IsEnableComplete( param.TREASURE_ID, this.m_nSelectNum ) )
			{
				strMes = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SET_TRAP_OK, strTColor, strTWord, this.m_nSelectNum );
			}
			else
			{
				strMes = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_ADVEVENT_SET_TRAP_OK2, strTColor, strTWord, this.m_nSelectNum );
			}
			
			WndParamYesNo rParamWindow = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI );
			GVWndYesNo.Create( rParamWindow, this.FUNC_YES_DECIDE, null );
			return true;
		}
		return false;
	}
	//============================================================
	protected void FUNC_YES_DECIDE( object rParam )
	{
		GVSPItemEventDigTreasure param = this.GetParam<GVSPItemEventDigTreasure>();
		if( param == null ){ return; }
		
		// The count is written into the shared param before DECIDE is posted, so the parent's
		// ExecTrap reads it as ADD_TRAP.
		param.SetAddTrap( this.m_nSelectNum );
		this.PostCommand( this.ID, (int)E_COM.DECIDE, param );
	}
	//============================================================
	protected bool FUNC_BTN_CLOSE( int nType, object rParam )
	{
		// The close button reacts to RELEASE rather than COMMAND and forwards its own rParam with
		// CLOSE.
		if( nType == (int)E_COMMAND_TYPE.RELEASE )
		{
			this.PostCommand( this.ID, (int)E_COM.CLOSE, rParam );
			return true;
		}
		return false;
	}
	//============================================================
	// ショップデータ受信.
	//============================================================
	protected bool CB_SHOP_READY_S( E_PROTO _proto, object _param )
	{
		S_RECV_SHOP_READY_DATA recv = _param as S_RECV_SHOP_READY_DATA;

		MgrGVPlayer.PAYMENT.Init( recv.LIMIT_FEE, recv.MONTH_FEE, recv.PORTAL_POINT, recv.SALE_ID, recv.JEWELPACK_REMAIN_DAYS, recv.JEWPACK_STATUS, recv.JEWPACK_TYPE );

		MgrGVPlayer.STATUS.SetJewel( recv.JEWEL_FREE, recv.JEWEL_PURCHASED );

		// The item list is cleared and then refilled from the reply's item ID and count arrays.
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init( recv.ITEM_ID, recv.ITEM_NUM );

		MgrGVPlayer.SYSTEM.Init( recv.GET_SYSTEM() );
		MgrGVPlayer.PAYMENT.InitJewel( recv.GET_JEWEL_SHOP() );
		MgrGVPlayer.PAYMENT.InitLimitItem( recv.LIMIT_ITEM_LIST, recv.LIMIT_ITEM_COUNT );

		MgrGVPlayer.CAMPAIGN_LIST.Init( recv.GET_TOOLCAMPAIGN() );
		MgrGVPlayer.ACCOUNT.Init( recv.GET_ACCOUNT() );

		// The status display is notified after every store has been updated, and then the next
		// scene is set to the shop.
		GVWndPlayerStatus.NotifyUpdate();

		MgrScene.SetNext( (int)E_SYS_SCENE.SHOP );

		return true;
	}
	//============================================================
}
