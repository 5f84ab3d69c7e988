/*
 * Runs the dockyard sale screen, which switches between two tab pages: a ship sale child window
 * and a grid of ship parts and blueprints for sale. OnCreate and Rebuild both build the tab
 * buttons first and then open the page that m_ePage names. Rebuild destroys both page windows
 * before reopening, so only one page window exists at a time. The tab handlers only record the new
 * page through ChangePage, and the tab of the current page is drawn as selected.
 */
using UnityEngine;

public class GVWndDockyardSell : WndBase
{
	// ================================================================ //
	// enum
	// ================================================================ //

	public enum E_SELL_PAGE
	{
		SHIP,
		SHIP_PARTS,
	}

	/// <summary>
	/// Current page, read by OpenPage, IsEnableBtn and Rebuild. It is kept across rebuilds, so a
	/// rebuild reopens the same tab.
	/// </summary>
	E_SELL_PAGE m_ePage	= E_SELL_PAGE.SHIP;

	// ================================================================ //
	// instance
	// ================================================================ //

	int ID_WND_SELL_SHIP		= MgrWnd.GetNewWindowID();
	int ID_WND_SELL_SHIP_PARTS	= MgrWnd.GetNewWindowID();
	int ID_BTN_SELL_SHIP		= MgrWnd.GetNewWindowID();
	int ID_BTN_SELL_SHIP_PARTS	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Built fresh on every OpenSellShipParts call and handed to the grid parameter.
	/// </summary>
	System.Collections.Generic.List<GVSPItemShipPart> m_arList;

	// ================================================================ //
	// base method	[WndBase]
	// ================================================================ //

	public override void	Start()
	{
		base.Start();
	}

	public override void	Update()
	{
		base.Update();
	}

	public override void	OnCreate()
	{
		// Tabs are built before the page because OpenSellShipParts looks up the parts tab button
		// by its ID.
		MakeTabButton();
		RegCommand( ID_BTN_SELL_SHIP,			new CmdTable( FUNC_BTN_SELL_SHIP ));
		RegCommand( ID_BTN_SELL_SHIP_PARTS,		new CmdTable( FUNC_BTN_SELL_SHIP_PARTS ));
		OpenPage( m_ePage );
		base.OnCreate();
	}

	public override void	Rebuild()
	{
		base.Rebuild();
		// Both page windows are destroyed whichever one is open, so a page switch never leaves the
		// previous page behind.
		MgrWnd.FindDestroy( ID_WND_SELL_SHIP );
		MgrWnd.FindDestroy( ID_WND_SELL_SHIP_PARTS );
		MakeTabButton();
		OpenPage( m_ePage );
	}

	public static int	CalcWidth()
	{
		return MgrSystem.FLEX_PAGE_WIDTH;
	}

	public static int	CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT;
	}

	// ================================================================ //
	// instance method
	// ================================================================ //

	protected void	MakeTabButton()
	{
		const int nLeft = 3 + 1;

		/////////////////////////////////
		// 艦船売却
		{
			MgrWnd.FindDestroy( ID_BTN_SELL_SHIP );
			string _strName = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP );

			InfoWnd				rInfo	= new InfoWnd( ID_BTN_SELL_SHIP, 21, nLeft, 0, 0, this );
			GVWPComBtnFlex		rParam	= new GVWPComBtnFlex( E_SYS_BTN.GENERIC_TAB, _strName, GVWPComBtnFlex.E_SIZE.SP );
			rInfo.PARAM					= rParam;
			GVWndComBtn			rWindow	= GVWndComBtn.CreateFunc( rInfo );
	 		// IsEnableBtn returns false only for the page that is open, so this marks the current
	 		// page's tab as selected.
	 		if( IsEnableBtn( E_SELL_PAGE.SHIP ) == false)
	 			rWindow.SetSelected();
		}
		/////////////////////////////////
		// 艦船、部品売却
		{
			int nX = 154;
			MgrWnd.FindDestroy( ID_BTN_SELL_SHIP_PARTS );
			string _strName	= MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_SCOUT_SHIP );
			InfoWnd				rInfo	= new InfoWnd( ID_BTN_SELL_SHIP_PARTS, nX, nLeft, 0, 0, this );
			rInfo.PARAM					= new GVWPComBtnFlex( E_SYS_BTN.GENERIC_TAB, _strName, GVWPComBtnFlex.E_SIZE.SP );
			GVWndComBtn			rWind	= GVWndComBtn.CreateFunc( rInfo );
			if( IsEnableBtn( E_SELL_PAGE.SHIP_PARTS ) == false)
				rWind.SetSelected();
			// The parts tab is disabled when the player owns no parts and no blueprints.
			rWind.SetEnable( IsEnableSellShipParts() );
		}
	}
	protected bool	IsEnableSellShipParts()
	{
		// Counts raw inventory entries. Locked parts, or parts with a non-zero state, still count
		// here even though OpenSellShipParts leaves them out. So the tab can be enabled while the
		// grid shows only blanks.
		if (MgrGVPlayer.SHIP_PARTS_LIST.GetNum() != 0)
			return true;
		if (MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum() != 0)
			return true;
		return false;
	}

	/////////////////////////////////

	protected void	ChangePage( E_SELL_PAGE _ePage )
	{
		// Clicking the tab of the open page does nothing. Otherwise only m_ePage and the inherited
		// m_bInvalidate flag change; Rebuild is what reopens a page from m_ePage.
		if( m_ePage == _ePage )	return;
		m_ePage						= _ePage;
		m_bInvalidate				= true;
	}

	protected void	OpenPage( E_SELL_PAGE _ePage )
	{
		switch( _ePage )
		{
		case E_SELL_PAGE.SHIP			: OpenSellShip();			break;
		case E_SELL_PAGE.SHIP_PARTS		: OpenSellShipParts();		break;
		}
	}

	protected bool	IsEnableBtn( E_SELL_PAGE _ePage )
	{
		switch( _ePage )
		{
		case E_SELL_PAGE.SHIP			: return (m_ePage != E_SELL_PAGE.SHIP);
		case E_SELL_PAGE.SHIP_PARTS		: return (m_ePage != E_SELL_PAGE.SHIP_PARTS);
		}
		return false;
	}

	/////////////////////////////////

	protected void	OpenSellShip()
	{
		InfoWnd				rInfo	= new InfoWnd( ID_WND_SELL_SHIP, 0, 0, GVChildDockyardSellShip.CalcWidth(), GVChildDockyardSellShip.CalcHeight(), this );
		rInfo.PARAM					= INIT_INFO.PARAM;
		MgrWnd.CreateWindow<GVChildDockyardSellShip>( rInfo );
	}
	protected void	OpenSellShipParts()
	{

		m_arList = new System.Collections.Generic.List<GVSPItemShipPart>();
		/////////////////////////////////
		// 部品
		foreach( S_INFO_SHIP_PART _rShipPart in MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY )
		{
			// Only parts with a positive FIX_ID, a STATE of zero and no lock are listed.
			if (_rShipPart == null || _rShipPart.FIX_ID <= 0)
				continue;
			if (_rShipPart.STATE != 0)
				continue;
			if (_rShipPart.IsLock())
				continue;

			GVSPItemShipPart		_rItem		= new GVSPItemShipPart( _rShipPart.UID, _rShipPart.FIX_ID, _rShipPart.STATE, _rShipPart.UPGRADE_BONUS, _rShipPart.UPGRADE_COUNT );
			_rItem.MODE = GVChildGridShipPart.E_MODE.SELL;
			m_arList.Add( _rItem );
		}

		/////////////////////////////////
		// 設計図
		foreach( S_INFO_SHIP_BLUEPRINT _rBlueprint in MgrGVPlayer.SHIP_BLUEPRINT_LIST.SHIP_BLUEPRINTS_ARRAY )
		{
			if (_rBlueprint == null)
				continue;

			if (_rBlueprint.IsLock())
				continue;

			// Blueprints are skipped only when null or locked. They use the same item type as
			// parts, so both share one grid.
			GVSPItemShipPart		_rItem		= new GVSPItemShipPart( _rBlueprint );
			_rItem.MODE = GVChildGridShipPart.E_MODE.SELL;
			m_arList.Add( _rItem );
		}

		int wid = 4;
		int row = 3;
		// Pads the list to a full 4 by 3 screen with blank cells that stay enabled. For example, 5
		// real items get 7 blanks, reaching 12.
		while( m_arList.Count < wid * row )
		{
			GVSPItemShipPart	_rItem	= new GVSPItemShipPart( 0, 0, 0, 0, 0 );
			_rItem.MODE = GVChildGridShipPart.E_MODE.SELL;
			_rItem.EMPTY				= true;
			m_arList.Add( _rItem );
		}
		int nNum = m_arList.Count;
		// Then fills the last row with disabled blanks. For example, 14 items get 2, reaching 16;
		// 12 items get none.
		while( nNum % wid != 0 )
		{
			GVSPItemShipPart	_rItem	= new GVSPItemShipPart( 0, 0, 0, 0, 0 );
			_rItem.MODE = GVChildGridShipPart.E_MODE.SELL;
			_rItem.SetEnable( false );
			_rItem.EMPTY				= true;
			m_arList.Add( _rItem );
			nNum++;
		}

		// Row count, rounded up: 16 items over 4 columns gives 4.
		int nPage					= Mathf.CeilToInt((float)nNum / (float)wid);
		GVSPGridShipPart			rParam	= new GVSPGridShipPart( wid, wid, row, nPage, m_arList );
		rParam.MODE = GVChildGridShipPart.E_MODE.SELL;

		InfoWnd				rInfo	= new InfoWnd( ID_WND_SELL_SHIP_PARTS, 0, 0, GVChildDockyardSellShipParts.CalcWidth(), GVChildDockyardSellShipParts.CalcHeight(), this );
		rInfo.PARAM					= rParam;
		MgrWnd.CreateWindow<GVChildDockyardSellShipParts>( rInfo );

		GVWndComBtn rButton = MgrWnd.Find(ID_BTN_SELL_SHIP_PARTS) as GVWndComBtn;

		if( IsEnableBtn( E_SELL_PAGE.SHIP_PARTS ) == false)
			rButton.SetSelected();
	}

	//////////////////////////////////////////////////

	protected bool	FUNC_BTN_SELL_SHIP( int _type, object _param )
	{
		// Only COMMAND events switch pages; any other event type returns false.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangePage( E_SELL_PAGE.SHIP );
			return true;
		}
		return false;
	}

	protected bool	FUNC_BTN_SELL_SHIP_PARTS( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChangePage( E_SELL_PAGE.SHIP_PARTS );
			return true;
		}
		return false;
	}

}
