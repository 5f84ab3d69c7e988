/*
 * Lets the player pick a fleet ship to rebuild from a grid, shows that ship's blueprint rank and
 * the number of rebuilds left, and confirms the rebuild through an NPC talk, a jewel-cost yes/no
 * dialog and a server request. OnCreate creates the decide button in a disabled state, builds the
 * grid and info labels, and shows a notice that returns to the parent view when rebuilds are used
 * up or no ship qualifies. A grid click sets m_bInvalidateCost so the next Update refreshes the
 * labels and the button. Deciding hides the parent GVWndDockyardManageView, locks input, and opens
 * the NPC whose callback leads to the cost dialog. "Yes" either sends the rebuild or, when jewels
 * are short, offers the shop, whose reply switches scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndDockyardRebuildShip : WndBase
{
	/// <summary>
	/// Per-instance window IDs, used to find, destroy and register commands for the grid, the
	/// button and the two labels.
	/// </summary>
	private			int				ID_CHILD_GRID		= MgrWnd.GetNewWindowID();
	private			int				ID_BTN_DECIDE		= MgrWnd.GetNewWindowID();
	private			int				ID_LBL_INFO			= MgrWnd.GetNewWindowID();
	private			int				ID_LBL_REMAIN		= MgrWnd.GetNewWindowID();

	private const	int				X_GRID				= 34;
	private const	int				Y_GRID				=	52;
	/// <summary>
	/// The grid shows 2 rows by 2 columns.
	/// </summary>
	private	const	int				ROW_NUM				=	2;
	private const	int				COL_NUM				=	2;

	/// <summary>
	/// Set by a grid click; Update consumes it after base.Update by calling MakeParts.
	/// </summary>
	protected		bool			m_bInvalidateCost	= false;
	/// <summary>
	/// True only when MakeGrid found at least one rebuildable ship; it controls the decide button
	/// and the notice shown in OnCreate.
	/// </summary>
	protected		bool			m_bEnableRebuild	= false;

	private			List<S_INFO_UID> m_arList			= null;
	private			S_RECV_SHIP_REBUILD_DATA m_rRebuildRecv		= null;

	/// <summary>
	/// Static, so the selection outlives this window; an ID of 0 means nothing has been chosen yet.
	/// </summary>
	static private S_INFO_UID	m_rShipRebuildUID		= new S_INFO_UID( 0 );

	private const int m_nNPCID = 2002;
	private GVChildNPCTop			m_rNPCTop			= null;

	/// <summary>
	/// 初期化
	/// </summary>
	public void Start()
	{
		// 基底呼び出し
		base.Start();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update()
	{
		base.Update();

		if( m_bInvalidateCost == true )
		{
			MakeParts();

			m_bInvalidateCost = false;
		}
	}

	/// <summary>
	/// ウィンドウ構築時のコールバック
	/// </summary>
	public override void OnCreate()
	{
		// The button starts disabled; MakeParts enables it only when a rebuild is allowed.
		int posX = GVWndComBtnFlex.ComX( CalcWidth(), E_SYS_BTN.GENERIC_DECO, 0 );
		int posY = GVWndComBtnFlex.ComY( CalcHeight() );

		InfoWnd	btnOK = new InfoWnd( ID_BTN_DECIDE, posX, posY, 0, 0, this );
		btnOK.PARAM		= new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_BTN_02 ), GVWPComBtnFlex.E_SIZE.SP );
		GVWndComBtn btn = GVWndComBtn.CreateFunc( btnOK );
		btn.SetEnable( false, true );

		// MakeGrid must run before MakeParts, because MakeParts reads the grid's check list and
		// m_bEnableRebuild.
		MakeGrid();
		MakeParts();
		
		// 再建造不能
		if ( MgrGVPlayer.SHIP_LIST.REBUILD_TIME_REMAIN == 0 )
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_EXPLAIN_06 );
			GVWndYesNo.Create
			(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				this.CB_NONE_CONFIRM,
				null,
				true,
				true
			);
		}
		// 再建造可能な艦艇がない
		else if( m_bEnableRebuild == false )
		{
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_EXPLAIN_05 );
			GVWndYesNo.Create
			(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				this.CB_NONE_CONFIRM,
				null,
				true,
				true
			);
		}
		
		RegCommand( ID_BTN_DECIDE,	new CmdTable( FUNC_BTN_DECIDE ) );
		RegCommand( ID_CHILD_GRID,	new CmdTable( FUNC_CHILD_GRID ) );


		// Only success handlers are registered for these two protocols.
		MgrGVProtcol.RegCallBack( E_PROTO.SHIP_REBUILD, CB_SHIP_REBUILD_S, null );
		MgrGVProtcol.RegCallBack( E_PROTO.SHOP_READY, CB_SHOP_READY_S, null );
		
		GVWndFooter wndFooter = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
		// The footer is not null-checked here, unlike in the parts window.
		wndFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_EXPLAIN_07 ) );

		base.OnCreate();
	}
	
	/// <summary>
	/// 再構築
	/// </summary>
	public override void Rebuild()
	{
		// Rebuilds both the grid and the labels from current player data.
		MakeGrid();
		MakeParts();

		base.Rebuild();
	}
	
	public static int CalcWidth() { return MgrSystem.FLEX_PAGE_WIDTH; }
	public static int CalcHeight() { return MgrSystem.FLEX_PAGE_HEIGHT; }
	
	/// <summary>
	/// グリッドの構築
	/// </summary>
	protected void MakeGrid()
	{
		MgrWnd.FindDestroy( ID_CHILD_GRID );

		List<GVSPItemShipRebuild> listInfo = new List<GVSPItemShipRebuild>();
		
		// 艦船
		foreach ( S_INFO_UID uid in MgrGVPlayer.FLEET.SHIP_ARRAY )
		{
			// リストから取り出し
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID( uid );
			
			// エラー
			if ( info == null )
				continue;
			
			// 再建造不能
			if ( info.CalcBluePrintRank() == 1 )
				continue;

			// 初期値
			if ( m_rShipRebuildUID.ID == 0 )
			{
				// The first eligible ship becomes the default only while no UID is stored; a UID
				// stored earlier is kept even if that ship is no longer listed.
				m_rShipRebuildUID = info.UID;
			}
			
			// Only fleet ships found in the ship list whose blueprint rank is not 1 reach this
			// point.
			GVSPItemShipRebuild item = new GVSPItemShipRebuild( info.KIND_ID, info.UID );
			listInfo.Add( item );
		}
		
		// 再建造可能な艦船がない
		m_bEnableRebuild = ( listInfo.Count != 0 );
		
		// 足長６にするダミー
		while( listInfo.Count < 6 )
		{
			// UIDの指定はその他情報なので0固定
			GVSPItemShipRebuild item = new GVSPItemShipRebuild( 0, new S_INFO_UID( 0 ) );
			// Pads the list to 6 cells with disabled dummies that carry UID 0.
			item.SetEnable( false );
			listInfo.Add( item );
		}
		
		// A single cell is enough to even out the count because COL_NUM is 2; for example, 7 cells
		// become 8.
		if ( listInfo.Count % COL_NUM != 0 )
		{
			// UIDの指定はその他情報なので0固定
			GVSPItemShipRebuild item = new GVSPItemShipRebuild( 0, new S_INFO_UID( 0 ) );
			item.SetEnable( false );
			listInfo.Add( item );
		}
		
		// 子供数
		int nCnt = Mathf.CeilToInt( listInfo.Count / (float)COL_NUM );
		int nWidth = GVChildGridShipRebuild.CalcWidth ( COL_NUM, ROW_NUM, nCnt );
		int nHeight = GVChildGridShipRebuild.CalcHeight( ROW_NUM, COL_NUM, 2 );
		InfoWnd grid			= new InfoWnd( ID_CHILD_GRID, X_GRID, Y_GRID, nWidth, nHeight, this );
		grid.PARAM				= new GVSPGridShipRebuild( ROW_NUM, COL_NUM, 2, nCnt, listInfo );
		GVChildGridShipRebuild child	= MgrWnd.CreateWindow<GVChildGridShipRebuild>( grid );
		
		// m_rShipRebuildUID の選択状態
		child.Check( m_rShipRebuildUID );
	}

	protected void	MakeParts()
	{
		GVChildGridShipRebuild connect = MgrWnd.Find( ID_CHILD_GRID ) as GVChildGridShipRebuild;

		if( connect == null ) return;

		// Only the first checked UID is used for the labels.
		List<S_INFO_UID>	list	= connect.GetCheckList();

		// 初期値
		if ( list.Count != 0 )
		{
			S_INFO_SHIP info	= MgrGVPlayer.SHIP_LIST.GetShipByUID( list[0] );
			S_FIX_SHIP_BASE	baseData = MgrGVFix.FindDataShipBase( info.KIND_ID );
			
			MgrWnd.FindDestroy( ID_LBL_INFO );
			MgrWnd.FindDestroy( ID_LBL_REMAIN );
			
			// RankStr is indexed by rank − 1. For example, rank 4 shows "B" and passes 3 to the
			// first message; rank 1 would give "E", but such ships are kept out of the grid.
			string[] RankStr = { "E", "D", "C", "B", "A", "S", "X" };
			
			string strMes = baseData.NAME;
			strMes += " ";
			strMes += MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_EXPLAIN_03, info.CalcBluePrintRank() - 1 );
			strMes += " ";
			strMes += MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_EXPLAIN_02, RankStr[info.CalcBluePrintRank()-1] );
	
			InfoWndLbl	info1	= new InfoWndLbl( ID_LBL_INFO, strMes, DefsCol.UI, MgrSystem.FS_W16, this );
			
			//残り回数
			string strMes2 = string.Empty;
			// A negative remaining count leaves this label empty; a count of zero is shown, but
			// the button stays disabled.
			if( MgrGVPlayer.SHIP_LIST.REBUILD_TIME_REMAIN >= 0 )
			{
				strMes2 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_EXPLAIN_04, MgrGVPlayer.SHIP_LIST.REBUILD_TIME_REMAIN );
			}
			
			InfoWndLbl	info2	= new InfoWndLbl( ID_LBL_REMAIN, strMes2, DefsCol.UI_RED, MgrSystem.FS_W16, this );
		
			// A new sizer stacks the info label and the remaining-count label in two rows.
			m_Sizer = new WndSizer();
			m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexR( WndLbl.CreateFunc,	info1, 436 );
			m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexR( WndLbl.CreateFunc,	info2, 436 );
			m_Sizer.EndHorizontal();
			m_Sizer.EndVertical();
			m_Sizer.Create( 399, 362 );
		}

		// The button is enabled only when an eligible ship exists and rebuilds remain.
		GVWndComBtn wnd = MgrWnd.Find( ID_BTN_DECIDE ) as GVWndComBtn;

		// 再建造可能な艦船がない / 再建造不能
		if ( ( m_bEnableRebuild == false ) || ( MgrGVPlayer.SHIP_LIST.REBUILD_TIME_REMAIN == 0 ) )
		{
			wnd.SetEnable( false, true );
		}
		else
		{
			wnd.SetEnable( true, true );
		}
	}

	/// <summary>
	/// 艦船選択のコールバック
	/// </summary>
	/// <returns>
	/// true:処理済み / false:破棄
	/// </returns>
	/// <param name='_type'>
	/// _param の型
	/// </param>
	/// <param name='_param'>
	/// クリックした艦船の S_INFO_UID のクローン.
	/// </param>
	protected bool	FUNC_CHILD_GRID( int _type, object _param )
	{
		switch( _type )
		{
		case 11:	// クリック(ボタン：左)
			{
				S_INFO_UID uid = _param as S_INFO_UID;
				// Null UIDs and the UID-0 dummy cells are ignored.
				if ( ( uid == (S_INFO_UID)null ) || ( uid == 0 ) )
					return( true );
				
				GVChildGridShipRebuild grid = MgrWnd.Find( ID_CHILD_GRID ) as GVChildGridShipRebuild;
				if( grid != null )
				{
					// Clearing before checking keeps exactly one ship selected.
					grid.ClearCheck();
					grid.Check( uid );
				}
				
				// The label and button refresh is left to the next Update.
				m_bInvalidateCost = true;

				return( true );
			}
		}
		
		return( false );
	}

	/// <summary>
	/// 確定ボタンのコールバック
	/// </summary>
	/// <returns>
	/// true:処理済み / false:破棄
	/// </returns>
	/// <param name='_type'>
	/// _param の型.
	/// </param>
	/// <param name='_param'>
	/// INFO_PILOT
	/// </param>
	protected bool	FUNC_BTN_DECIDE( int _type, object _param )
	{
		switch( _type )
		{
		// For the button, type 0 means a click, unlike the grid's 11.
		case 0:	// クリック
			{
				GVChildGridShipRebuild grid = MgrWnd.Find( ID_CHILD_GRID ) as GVChildGridShipRebuild;
				if( grid == null ) return( true );
				
				List<S_INFO_UID>	list	= grid.GetCheckList();

				//チェック無しでクリックされたら抜ける
				if ( list.Count == 0 ) return( true );

				// The checked ship is stored in the static field, which the later callbacks read.
				m_rShipRebuildUID = list[0];
				
				//船リスト押した時の画面から来ているので、そっち持ってきて対応部分だけ消し
				GVWndDockyardManageView	shipList	= MgrWnd.Find( PARENT.ID ) as GVWndDockyardManageView;
				// The parent stays hidden and input stays locked until CB_REBUILD_Y or
				// CB_REBUILD_N destroys the NPC and releases the lock.
				shipList.Hide();
				MgrWnd.LockAddMainOnly();

				//NPCからの視線演出
				var subUI = new InfoWnd( 0, 0, GVChildNPCTop.CalcWidth(), GVChildNPCTop.CalcHeight(),  this );
				subUI.PARAM = new GVCPNPCTop( m_nNPCID );
				subUI.PARAM_SUBUI = new WndParamSubUIC( 0, 0, GVChildNPCTop.CalcWidth(), GVChildNPCTop.CalcHeight(), null );
				// The NPC sub UI shows a message naming the ship, then calls CB_INITIAL_TALK when
				// the talk ends.
				m_rNPCTop = MgrWnd.CreateSubUI<GVChildNPCTop>( subUI, 2 );
				
				List<string> arStr = new List<string>();
				S_INFO_SHIP info	= MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rShipRebuildUID );
				S_FIX_SHIP_BASE	shipBase	= MgrGVFix.FindDataShipBase( info.KIND_ID );
				arStr.Add( MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_EXPLAIN_08, shipBase.NAME ) );
				m_rNPCTop.UpdateNPC( m_nNPCID, GVCPNPCTop.E_MODE.NPC );
				m_rNPCTop.SetMessage( arStr );
				//最後にコールバック登録して呼んで貰うように変更
				m_rNPCTop.SetCallBack( CB_INITIAL_TALK );

				return( true );
			}
		}
		
		return( false );
	}

	/// <summary>
	/// 再建造受注
	/// </summary>
	protected void	CB_INITIAL_TALK()
	{
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rShipRebuildUID );
		S_FIX_SHIP_BASE	shipBase	= MgrGVFix.FindDataShipBase( info.KIND_ID );
		
		// 再建造受注ＹＥＳ／ＮＯ
		string strMes = MgrGVFix.GetMes
		(
			E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_COST_COMFIRM,	// strMes	を
			shipBase.NAME,									// 再建造可能です。
			shipBase.REBUILD_COST							// 必要ジュエルが strCost 個ですが再建造しますか？
		);

		// The ship record is passed as the dialog parameter, so CB_REBUILD_Y receives it as
		// _param.
		WndParamYesNo paramYesNo = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI, info );
		// Offsets the dialog a quarter width right and a sixth height up; for example, a page 960
		// wide and 600 high gives (240, −100).
		paramYesNo.SetPos( CalcWidth() / 4, -( CalcHeight() / 6 ) );

		GVWndYesNo.Create
		(
			paramYesNo,
			this.CB_REBUILD_Y,
			this.CB_REBUILD_N,
			true,
			true
		);
	}

	/// <summary>
	/// 再建造ＹＥＳ
	/// </summary>
	/// <param name='_param'>
	/// INFO_PILOT
	/// </param>
	protected void	CB_REBUILD_Y( object _param )
	{
		// The NPC and the input lock are released before either branch runs.
		if( m_rNPCTop ) m_rNPCTop.Destroy();
		MgrWnd.LockDel();

		S_INFO_SHIP info	= _param as S_INFO_SHIP;
		S_FIX_SHIP_BASE	shipBase	= MgrGVFix.FindDataShipBase( info.KIND_ID );
		
		// 必要ジュエルが足りない
		if ( MgrGVPlayer.STATUS.JEWEL_TOTAL < shipBase.REBUILD_COST )
		{
			// When jewels are short, "yes" requests the shop and "no" returns to the parent
			// through CB_REBUILD_N.
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004 );	// Warning C0039.3  ジュエルが足りません。
			GVWndYesNo.Create
			(
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI ),
				this.CB_SHOP_CONFIRM_YES,
				this.CB_REBUILD_N,
				true,
				true
			);
		}
		// 再建造受注経由
		else
		{
			S_SEND_SHIP_REBUILD_DATA	data = new S_SEND_SHIP_REBUILD_DATA();
			// Sends the stored UID rather than the ship passed in _param.
			data.SHIP_UID_OLD			= (int)m_rShipRebuildUID.ID;
			MgrGVProtcol.Send( E_PROTO.SHIP_REBUILD, data );
		}
	}

	/// <summary>
	/// 再建造ＮＯ
	/// </summary>
	/// <param name='_param'>
	/// INFO_PILOT
	/// </param>
	protected void	CB_REBUILD_N( object _param )
	{
		if( m_rNPCTop ) m_rNPCTop.Destroy();
		MgrWnd.LockDel();

		GVWndDockyardManageView	view	= MgrWnd.Find( PARENT.ID ) as GVWndDockyardManageView;
		
		// Shows the parent again and rebuilds it, reversing the hide done on decide.
		view.Show();
		view.Rebuild();
	}

	/// <summary>
	/// 再建造受注（サーバ成功）
	/// </summary>
	protected bool	CB_SHIP_REBUILD_S( E_PROTO _proto, object _param )
	{
		S_RECV_SHIP_REBUILD_DATA	data		= _param as S_RECV_SHIP_REBUILD_DATA;
		// The old ship is looked up by the UID echoed in the reply, and the jewel totals are
		// updated from the same reply.
		S_INFO_SHIP					info		= MgrGVPlayer.SHIP_LIST.GetShipByUID( new S_INFO_UID(data.SHIP_UID_OLD) );
		S_FIX_SHIP_BASE				shipBase	= MgrGVFix.FindDataShipBase( info.KIND_ID );
		MgrGVPlayer.STATUS.SetJewel( data.JEWEL_FREE, data.JEWEL_PURCHASED );
		GVWndPlayerStatus.NotifyUpdate();
		
		
		// The confirmation modal receives the whole reply as its parameter.
		MgrWnd.CreateModal<GVChildShipRebuildConfirm>( new InfoWndC( MgrWnd.GetNewWindowID(), 8, 114, CalcWidth(), CalcHeight(), this ) { PARAM = data, PARAM_SUBUI = new WndParamSubUIC( 0, 0, 960, 600 ) }, null, true );
		
		return( true );
	}

	protected void CB_NONE_CONFIRM( object _param )
	{
		GVWndDockyardManageView	children	= MgrWnd.Find( PARENT.ID ) as GVWndDockyardManageView;
		// Returns the parent view to its previous screen.
		children.BackTrackTransit();
	}

	protected void CB_SHOP_CONFIRM_YES( object _param )
	{
		// Sends an empty JSON payload; the reply is handled by CB_SHOP_READY_S.
		MgrGVProtcol.Send( E_PROTO.SHOP_READY, new JSONPack() );
	}

	protected bool CB_SHOP_READY_S( E_PROTO _proto, object _param )
	{
		S_RECV_SHOP_READY_DATA	data = _param as S_RECV_SHOP_READY_DATA;
		
		// Reloads payment, jewels, items and system data from the shop reply before changing
		// scene.
		MgrGVPlayer.PAYMENT.Init( data.LIMIT_FEE, data.MONTH_FEE, data.PORTAL_POINT, data.SALE_ID, data.JEWELPACK_REMAIN_DAYS, data.JEWPACK_STATUS, data.JEWPACK_TYPE );
		MgrGVPlayer.STATUS.SetJewel( data.JEWEL_FREE, data.JEWEL_PURCHASED );
		// The item list is cleared before Init so that stale entries do not remain.
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init( data.ITEM_ID, data.ITEM_NUM );

		MgrGVPlayer.SYSTEM.Init( data.GET_SYSTEM() );
		MgrGVPlayer.PAYMENT.InitJewel( data.GET_JEWEL_SHOP() );
		MgrGVPlayer.PAYMENT.InitLimitItem( data.LIMIT_ITEM_LIST, data.LIMIT_ITEM_COUNT );
		GVWndPlayerStatus.NotifyUpdate();
		
		MgrScene.SetNext( 22 );
		
		return( true );
	}
}
