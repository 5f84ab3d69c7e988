/*
 * Hosts the dockyard's tabbed view: a row of five tab buttons and one content window for the
 * current tab, held in m_eTransit. A tab press calls ChangeTransit, which records the previous tab
 * and sets the inherited invalidate flag. Rebuild destroys every content window, re-styles the
 * tabs in CommonHeader and opens the current tab's content through OpenTransit. The manage, skill
 * reset, parts and rebuild tabs open their windows at once. The repair tab first sends
 * REPAIR_READY under a window lock and opens its window from CB_REPAIR_S when the reply arrives.
 */
using UnityEngine;


public class GVWndDockyardManageView : WndBase
{
	private const int REPAIR_X = 0;
	private const int REPAIR_Y = 0;
	private const int MANAGE_X = 0;
	private const int MANAGE_Y = 0;
	/// <summary>
	/// Tabs sit on one row at y 3, spaced 133 pixels apart: 21, 154, 287, 420 and 553.
	/// </summary>
	private const int BTN_Y = 3;
	private const int BTN_REPAIR_X = 21;
	private const int BTN_MANAGE_X = 154;
	private const int BTN_RESET_X = 287;
	private const int BTN_PARTS_X = 420;
	private const int BTN_REBUILD_X = 553;

	/// <summary>
	/// One value per tab; OpenTransit maps each value to its content window and CommonHeader maps
	/// it to its selected button.
	/// </summary>
	public enum E_TRANSIT
	{
		REPAIR = 0,
		MANAGE,
		SKILL_RESET,
		PARTS_MANAGE,
		REBUILD,
	}
	#region 変数
	
	/// <summary>
	/// Both start at REPAIR, so the view opens on repair, and backtracking before any change does
	/// nothing because ChangeTransit ignores the same tab.
	/// </summary>
	private E_TRANSIT m_eTransit = E_TRANSIT.REPAIR;
	private E_TRANSIT m_eLastTransit = E_TRANSIT.REPAIR;
	
	/// <summary>
	/// Button IDs register commands, and window IDs let Rebuild and UpdateWndSkillReset find the
	/// content windows.
	/// </summary>
	private int ID_BTN_REPAIR_SHIP	= MgrWnd.GetNewWindowID();
	private int ID_BTN_MANAGE_SHIP	= MgrWnd.GetNewWindowID();
	private int ID_BTN_SKILL_RESET	= MgrWnd.GetNewWindowID();
	private int ID_BTN_PARTS_MANAGE	= MgrWnd.GetNewWindowID();
	private int ID_BTN_REBUILD_SHIP	= MgrWnd.GetNewWindowID();
	private int	ID_WND_REPAIR_SHIP	= MgrWnd.GetNewWindowID();
	private int	ID_WND_MANAGE_SHIP	= MgrWnd.GetNewWindowID();
	private int	ID_WND_SKILL_RESET	= MgrWnd.GetNewWindowID();
	private int ID_WND_PARTS_MANAGE	= MgrWnd.GetNewWindowID();
	private int ID_WND_REBUILD_SHIP	= MgrWnd.GetNewWindowID();
	
	#endregion
	
	
	// ------------------------------------------------------------------
	#region 初期化・解放

    public GVWndDockyardManageView()
	{
	}

    // Use this for initialization
    public new void Start()
    {
        base.Start();
    }
	
    // Update is called once per frame
    public new void Update()
    {
        base.Update();
    }
	public override void OnCreate()
    {
		#region コールバック登録
		
		// Builds the tabs and opens the starting tab, REPAIR, which sends the REPAIR_READY
		// request.
		CommonHeader();
		
		OpenTransit( m_eTransit );
		
		RegCommand(	ID_BTN_REPAIR_SHIP, 	new CmdTable( FUNC_BTN_REPAIR_SHIP )	);
		RegCommand(	ID_BTN_MANAGE_SHIP, 	new CmdTable( FUNC_BTN_MANAGE_SHIP )	);
		RegCommand(	ID_BTN_SKILL_RESET, 	new CmdTable( FUNC_BTN_SKILL_RESET )	);
		RegCommand(	ID_BTN_PARTS_MANAGE, 	new CmdTable( FUNC_BTN_PARTS_MANAGE )	);
		// Commands coming from the skill reset content window are routed to FUNC_WND_SKILL_RESET.
		RegCommand(	ID_WND_SKILL_RESET, 	new CmdTable( FUNC_WND_SKILL_RESET )	);
		RegCommand(	ID_BTN_REBUILD_SHIP, 	new CmdTable( FUNC_BTN_REBUILD_SHIP )	);
		
		// Replies to REPAIR_READY go to CB_REPAIR_S, which opens the repair window.
		MgrGVProtcol.RegCallBack( E_PROTO.REPAIR_READY, new MgrGVProtcol.CallBackProtocol( CB_REPAIR_S ), null );

		#endregion
		
        base.OnCreate();
    }
	public override void Rebuild()
    {
        base.Rebuild();
		
		// Every content window is destroyed, whichever tab was open, so that after OpenTransit
		// only the current tab's window exists.
		MgrWnd.FindDestroy( ID_WND_REPAIR_SHIP );
		MgrWnd.FindDestroy( ID_WND_MANAGE_SHIP );
		MgrWnd.FindDestroy( ID_WND_SKILL_RESET );
		MgrWnd.FindDestroy( ID_WND_PARTS_MANAGE );
		MgrWnd.FindDestroy( ID_WND_REBUILD_SHIP );
		
		// CommonHeader finds the existing tab buttons here and only updates their states.
		CommonHeader();
		OpenTransit( m_eTransit );
    }

	/// <summary>
	/// スキルリセット画面更新.
	/// </summary>
	public void UpdateWndSkillReset()
	{
		// Refreshes the skill reset content when it is open and does nothing otherwise.
		GVWndDockyardSkillReset _wnd_skillreset = MgrWnd.Find<GVWndDockyardSkillReset>( ID_WND_SKILL_RESET );
		if( _wnd_skillreset != null )
		{
			_wnd_skillreset.Reflesh();
		}		
	}

	#endregion
	
	
	#region レイアウト・モード
	
	/// <summary>
	/// 共通ヘッダー.
	/// </summary>
	protected void CommonHeader()
	{
		// Each tab button is created only when Find returns null, so later calls keep the same
		// button and change only its selected or normal state.
		GVWndComBtn _wnd = MgrWnd.Find<GVWndComBtn>( ID_BTN_REPAIR_SHIP );
		if( _wnd == null )
		{
			string _ty = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_COMMAND_REPAIR );
			_wnd = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_REPAIR_SHIP, BTN_REPAIR_X, BTN_Y, 0, 0, this ) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_TAB, _ty ) } );
		}
		
		if( m_eTransit == E_TRANSIT.REPAIR )
		{
			_wnd.SetSelected();
		}
		else
		{
			_wnd.SetNormal();
		}
		
		GVWndComBtn _wnd_manage = MgrWnd.Find<GVWndComBtn>( ID_BTN_MANAGE_SHIP );
		if( _wnd_manage == null )
		{
			string _ty = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPDOCK_02 );
			_wnd_manage = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_MANAGE_SHIP, BTN_MANAGE_X, BTN_Y, 0, 0, this ) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_TAB, _ty ) } );
		}
		if( m_eTransit == E_TRANSIT.MANAGE )
		{
			_wnd_manage.SetSelected();
		}
		else
		{
			_wnd_manage.SetNormal();
		}
		
		GVWndComBtn _wnd_reset = MgrWnd.Find<GVWndComBtn>( ID_BTN_SKILL_RESET );
		if( _wnd_reset == null )
		{
			string _ty = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_04 );
			_wnd_reset = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_SKILL_RESET, BTN_RESET_X, BTN_Y, 0, 0, this ) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_TAB, _ty ) } );
		}
		// The skill reset tab is enabled only while IsCarpenterStayPort is true, and when it is
		// false the tab is not set back to normal here.
		_wnd_reset.SetEnable( MgrGVPlayer.STATUS.IsCarpenterStayPort() );
		// On the skill reset tab its own button is selected but hidden, and the parts and rebuild
		// tabs are hidden too, so only repair and manage stay visible.
		if( m_eTransit == E_TRANSIT.SKILL_RESET )
		{
			_wnd_reset.SetSelected();
			_wnd_reset.Hide();
		}
		else
		{
			_wnd_reset.Show();
			if( MgrGVPlayer.STATUS.IsCarpenterStayPort() )
			{
				_wnd_reset.SetNormal();
			}
		}
		
		GVWndComBtn _wnd_parts = MgrWnd.Find<GVWndComBtn>( ID_BTN_PARTS_MANAGE );
		if( _wnd_parts == null )
		{
			string _ty = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ITEMLOCK_MSG_03 );
			_wnd_parts = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_PARTS_MANAGE, BTN_PARTS_X, BTN_Y, 0, 0, this ) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_TAB, _ty ) } );
		}
		if( _wnd_parts != null )
		{
			if( m_eTransit == E_TRANSIT.PARTS_MANAGE )
			{
				_wnd_parts.SetSelected();
			}
			else if( m_eTransit == E_TRANSIT.SKILL_RESET )
			{
				_wnd_parts.Hide();
			}
			else
			{
				_wnd_parts.Show();
				_wnd_parts.SetNormal();
			}
		}
		
		GVWndComBtn _wnd_rebuild = MgrWnd.Find<GVWndComBtn>( ID_BTN_REBUILD_SHIP );
		if( _wnd_rebuild == null )
		{
			string _ty = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_SHIP_REBUILD_BTN_01 );
			_wnd_rebuild = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_REBUILD_SHIP, BTN_REBUILD_X, BTN_Y, 0, 0, this ) { PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_TAB, _ty ) } );
		}
		if( m_eTransit == E_TRANSIT.REBUILD )
		{
			_wnd_rebuild.SetSelected();
		}
		else if( m_eTransit == E_TRANSIT.SKILL_RESET )
		{
			_wnd_rebuild.Hide();
		}
		else
		{
			_wnd_rebuild.Show();
			_wnd_rebuild.SetNormal();
			// The rebuild tab is enabled only while a ship rebuild campaign is active, and this is
			// checked only when neither rebuild nor skill reset is current.
			_wnd_rebuild.SetEnable( MgrGVPlayer.CAMPAIGN_LIST.IsActiveShipRebuild() );
		}
	}
	
	#endregion
	
	// ------------------------------------------------------------------
	#region ローカル関数
	
	/// <summary>
	/// モード遷移.
	/// </summary>
	protected void ChangeTransit( E_TRANSIT eTransit )
	{
		// Choosing the current tab is ignored, which keeps m_eLastTransit from being overwritten
		// with the same value.
		if( m_eTransit == eTransit )
		{
			return;
		}
		
		m_eLastTransit = m_eTransit;
		m_eTransit = eTransit;
		
		// The inherited invalidate flag is set here instead of opening content directly.
		m_bInvalidate = true;
	}
	
	
	/// <summary>
	/// 遷移先画面の展開.
	/// </summary>
	protected void OpenTransit( GVWndDockyardManageView.E_TRANSIT eTransit )
	{
		// A value outside the five cases opens nothing.
		switch( eTransit )
		{
		case E_TRANSIT.REPAIR			:
			{
				RequestRepairReady();
				break;
			}
			
		case E_TRANSIT.MANAGE			:
			{
				OpenManageShip();
				break;
			}
			
		case E_TRANSIT.SKILL_RESET		:
			{
				OpenSkillReset();
				break;
			}
			
		case E_TRANSIT.PARTS_MANAGE		:
			{
				OpenPartsManage();
				break;
			}
		case E_TRANSIT.REBUILD			:
			{
				OpenShipRebuild();
				break;
			}
		}
    }
	
	/// <summary>
	/// 直前の遷移クラスと遷移する.
	/// </summary>
	public void BackTrackTransit()
	{
		// Because ChangeTransit records the tab it leaves, two calls in a row return to the start:
		// MANAGE with last REPAIR goes to REPAIR with last MANAGE.
		ChangeTransit( m_eLastTransit );
	}
	
	
	/// <summary>
	/// おして良いかどうか チュートリアル敵.
	/// </summary>
	protected bool IsEnableBtn( GVWndDockyardManageView.E_TRANSIT eTransit )
	{
		// A tab is disabled while its feature is not yet open or a repair or build tutorial blocks
		// it; otherwise REPAIR and MANAGE are enabled unless they are already current.
		switch( eTransit )
		{
		case E_TRANSIT.REPAIR			:
			{
				// 修復が解放されていない.
				if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.REPAIR ) == false )
				{
					return false;
				}
				
				if( TBL_TUTORIAL.IsBuildTutorial() )
				{
					return false;
				}
				
				return m_eTransit != E_TRANSIT.REPAIR;
			}
			
		case E_TRANSIT.MANAGE			:
			{
				// 艦船解体が解放されていない.
				if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.SHIP_SELL ) == false )
				{
					return false;
				}
				
				if( TBL_TUTORIAL.IsRepairTutorial() )
				{
					return false;
				}
				
				if( TBL_TUTORIAL.IsBuildTutorial() )
				{
					return false;
				}
				
				return m_eTransit != E_TRANSIT.MANAGE;
			}
			
		case E_TRANSIT.SKILL_RESET		:
			{
				// 艦船解体が解放されていない.
				if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.SHIP_SELL ) == false )
				{
					return false;
				}
				
				if( TBL_TUTORIAL.IsRepairTutorial() )
				{
					return false;
				}
				
				if( TBL_TUTORIAL.IsBuildTutorial() )
				{
					return false;
				}
				
				return m_eTransit != E_TRANSIT.MANAGE;
			}

			
		default							:
			{
				// Tabs without a case here are logged as errors and treated as disabled.
				Debug.LogError( "Add case : " +  eTransit );
				break;	
			}
		}
		
		return false;
	}
	
	#endregion
	
	
	#region 修復
	
	/// <summary>
	/// 修復情報要求.
	/// </summary>
	protected void RequestRepairReady()
	{
		// The lock added here is released in CB_REPAIR_S when the reply arrives.
		MgrWnd.LockAdd();
		MgrGVProtcol.Send( E_PROTO.REPAIR_READY, new JSONPack() );
	}

	
	/// <summary>
	/// 修復ウィンドウ展開.
	/// </summary>
	protected void OpenRepairShip()
	{
		// Reads the reply stored by CB_REPAIR_S; when no data is stored it logs an error and opens
		// no window.
		S_RECV_REPAIR_READY_DATA _recv_data = MgrGVRecv.GetRepairReady();
		if( _recv_data == null )
		{
			Debug.LogError( "No Recv Data." );
			return;
		}
		
		// Player status, ships, parts, items and season data are reloaded from the reply before
		// the repair window is created with the reply as its PARAM.
		MgrGVPlayer.STATUS.Init				( _recv_data.GET_PLAYER() );
		MgrGVPlayer.SHIP_LIST.Init			( _recv_data.GET_SHIP() );
		MgrGVPlayer.SHIP_PARTS_LIST.Init	( _recv_data.GET_SHIP_PARTS() );
		MgrGVPlayer.ITEM_LIST.Init			( _recv_data.GET_ITEM() );
		MgrGVPlayer.SEASON_CP.Init			( _recv_data.GET_SEASON_CP() );
		
		MgrWnd.CreateWindow<GVWndDockyardRepair>(
			new InfoWnd(
				ID_WND_REPAIR_SHIP,
				0, 0,
				GVWndDockyardRepair.CalcWidth(), GVWndDockyardRepair.CalcHeight(),
				this
			)
			{ PARAM = _recv_data }
		);
	}
	#endregion

	
	// ------------------------------------------------------------------
	#region 艦船管理
	
	/// <summary>
	/// 艦船管理.
	/// </summary>
	protected void OpenManageShip()
	{
		// The content opens at the view's origin, sized by GVWndDockyardManageShip's full-page
		// CalcWidth and CalcHeight, as the other tabs are sized by their own classes.
		InfoWnd _wnd_info = new InfoWnd(
			ID_WND_MANAGE_SHIP,
			0, 0,
			GVWndDockyardManageShip.CalcWidth(), GVWndDockyardManageShip.CalcHeight(),
			this
		);
		GVWndDockyardManageShip _wnd = MgrWnd.CreateWindow<GVWndDockyardManageShip>( _wnd_info );
	}
	#endregion
	
	
	#region スキルリセット

	/// <summary>
	/// 近代化改修初期化.
	/// </summary>
	protected void OpenSkillReset()
	{
		InfoWnd _wnd_info = new InfoWnd(
			ID_WND_SKILL_RESET,
			0, 0,
			GVWndDockyardSkillReset.CalcWidth(), GVWndDockyardSkillReset.CalcHeight(),
			this
		);
		GVWndDockyardSkillReset _wnd = MgrWnd.CreateWindow<GVWndDockyardSkillReset>( _wnd_info );
	}
	#endregion

	
	// ---------------------------------------------------------
	#region 部品管理
	
	/// <summary>
	/// 部品管理.
	/// </summary>
	protected void OpenPartsManage()
	{
		InfoWnd _wnd_info = new InfoWnd(
			ID_WND_PARTS_MANAGE,
			0, 0,
			GVWndDockyardPartsManage.CalcWidth(), GVWndDockyardPartsManage.CalcHeight(),
			this
		);
		GVWndDockyardPartsManage _wnd = MgrWnd.CreateWindow<GVWndDockyardPartsManage>( _wnd_info );
	}
	#endregion

	
	// ---------------------------------------------------------
	#region 艦船改装

	protected void OpenShipRebuild()
	{
		InfoWnd _wnd_info = new InfoWnd(
			ID_WND_REBUILD_SHIP,
			0, 0,
			GVWndDockyardRebuildShip.CalcWidth(), GVWndDockyardRebuildShip.CalcHeight(),
			this
		);
		GVWndDockyardRebuildShip _wnd = MgrWnd.CreateWindow<GVWndDockyardRebuildShip>( _wnd_info );
	}
	#endregion
	// ------------------------------------------------------------------
	#region コールバック

	
	/// <summary>
	/// ボタン用共通コールバック.
	/// </summary>
	protected bool FUNC_BTN_REPAIR_SHIP( int _type, object _param )
	{
		// Tab handlers act only on COMMAND; any other type returns false as unhandled.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangeTransit( GVWndDockyardManageView.E_TRANSIT.REPAIR );
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// ボタン用共通コールバック.
	/// </summary>
	protected bool FUNC_BTN_MANAGE_SHIP( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangeTransit( GVWndDockyardManageView.E_TRANSIT.MANAGE );
			return true;
		}
		return false;
	}

	/// <summary>
	/// ボタン用共通コールバック.
	/// </summary>
	protected bool FUNC_BTN_SKILL_RESET( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangeTransit( GVWndDockyardManageView.E_TRANSIT.SKILL_RESET );
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// ボタン用共通コールバック.
	/// </summary>
	protected bool FUNC_BTN_PARTS_MANAGE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangeTransit( GVWndDockyardManageView.E_TRANSIT.PARTS_MANAGE );
			return true;
		}
		return false;
	}

	/// <summary>
	/// スキルリセット用共通コールバック.
	/// </summary>
	protected bool FUNC_WND_SKILL_RESET( int _type, object _param )
	{
		// Type 24 is posted again unchanged under this view's own ID.
		if( _type == 24 )
		{
			// そのまま反映.
			PostCommand( ID, _type, _param );
			return true;
		}

		// Type 25 always returns to the REPAIR tab, not to m_eLastTransit.
		if( _type == 25 )
		{
			// 戻る.
			ChangeTransit( GVWndDockyardManageView.E_TRANSIT.REPAIR );
			return true;
		}

		return false;
	}
	
	
	/// <summary>
	/// ボタン用共通コールバック.
	/// </summary>
	protected bool FUNC_BTN_REBUILD_SHIP( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangeTransit( GVWndDockyardManageView.E_TRANSIT.REBUILD );
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// 修復情報通信コールバック：応答　[E_PROTO.REPAIR_READY]
	/// </summary>
	/// <param name="_proto">プロトコル</param>
	/// <param name="_param">JSON文字列や変換済みデータ</param>
	/// <returns>実行判定</returns>
	protected bool CB_REPAIR_S( E_PROTO _proto, object _param )
	{
		// The lock from RequestRepairReady is released first, so it is released even when
		// OpenRepairShip finds no data and returns early.
		MgrWnd.LockDel();
		
		// チュートリアル中でないなら変更可能データセット.
		if( TBL_TUTORIAL.IsRepairTutorial() == false )
		{
			// During the repair tutorial the reply is not stored, so OpenRepairShip works from
			// whatever MgrGVRecv already holds.
			MgrGVRecv.SetData( _proto, _param );
		}	
		OpenRepairShip();
		return true;
	}
	
	#endregion
}
