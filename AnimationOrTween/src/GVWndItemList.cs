/*
 * Lists the player's BAR_GIRL-kind items in a page-sized three-column grid, narrowed by a filter
 * combo. OnCreate creates the combo, the list and a close button, and registers three handlers. A
 * combo command of type 15 goes through ChangeTab, which stores the new tab and sets
 * m_bInvalidate; Rebuild then recreates the combo and the list using that tab. Item touches and
 * the close press are not handled here but forwarded to the parent with PostCommand.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndItemList : WndBase
{
	/// <summary>
	/// Three by four visible cells; GetFilteredList pads to 12 entries.
	/// </summary>
	const int DEF_COLS = 3;
	const int DEF_ROWS = 4;
	
	const int BTN_FILETR_X = 40;
	const int BTN_FILETR_Y = 5;
	const int LIST_Y = 20+27;
	
	/// <summary>
	/// Current filter tab; IsFiltered compares each item's sub-category with it.
	/// </summary>
	E_ITEM_IDLE_ITEM m_eSelectTab;
	List<GVSPItemItem> m_arList;
	
	int ID_GRID_ITEM_LIST		= MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE			= MgrWnd.GetNewWindowID();
	int ID_CMB_BTN				= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Values start at 22, so CLOSE is 23; FUNC_BTN_CLOSE sends it to the parent.
	/// </summary>
	public enum E_COM{
		INVALID = 22,
		CLOSE,
	};
	//--------------------------------------------
	// System(Monobehavior)
	//--------------------------------------------
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		base.Update();
	}
	//--------------------------------------------
	// 生成/破棄
	//--------------------------------------------
	public override void OnCreate()
	{
		GVWndUtilCombo.CreateIdleItemFilter( ID_CMB_BTN, BTN_FILETR_X, BTN_FILETR_Y, this );
		MakeItemList();
		// 戻る
		string str = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE);
		// The close button's position is derived from the page width and height.
		int x = GVWndComBtnFlex.ComX( CalcWidth(), E_SYS_BTN.GENERIC_DECO, 0 );
		int y = GVWndComBtnFlex.ComY( CalcHeight() );
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CLOSE, x, y, 0, 0, this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, str ) } );
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );

		RegCommand( ID_GRID_ITEM_LIST, FUNC_BTN_SEL_SELECT );
		RegCommand( ID_CMB_BTN, FUNC_WND_FILTER );
		
		base.OnCreate();
	}
	//--------------------------------------------
	// 再生成
	//--------------------------------------------
	public override void Rebuild()
	{
		base.Rebuild();
		// Rebuild recreates only the combo and the list; the close button and command
		// registrations made in OnCreate are not repeated.
		GVWndUtilCombo.CreateIdleItemFilter( ID_CMB_BTN, BTN_FILETR_X, WndBase.MHY, this );
		MakeItemList();
	}
	//--------------------------------------------
	// 計算後の巾
	//--------------------------------------------
	public static int CalcWidth()
	{
		return MgrSystem.PAGE_WIDTH;
	}
	//--------------------------------------------
	// 計算後の高さ
	//--------------------------------------------
	public static int CalcHeight()
	{
		return MgrSystem.PAGE_HEIGHT;
	}
	//--------------------------------------------
	// 戻る
	//--------------------------------------------
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Type 0 is the button press; any other type is reported as unhandled.
		if( _type == 0 ) // 戻る
		{
			PostCommand( ID, (int)E_COM.CLOSE, _param ); // 親Wndに通知
			return true;
		}
		return false;
	}
	//--------------------------------------------
	// 選択された
	//--------------------------------------------
	protected bool FUNC_BTN_SEL_SELECT(int _type, object _param)
	{
		if( _type == 11 )// アイテムが触れられた
		{
			// The touched item's parameter is passed on unchanged; the handler returns false in
			// every case.
			PostCommand( ID, 11, _param ); // 親Wndに通知
		}		

		return false;
	}

	//--------------------------------------------
	// フィルタ
	//--------------------------------------------
	protected bool FUNC_WND_FILTER( int _type, object _param )
	{
		if( _type == 15 )
		{
			// The combo parameter is a tab index as text, cast directly to E_ITEM_IDLE_ITEM;
			// int.Parse throws on non-numeric text.
			int nIdx = int.Parse(_param.ToString());
			ChangeTab( (E_ITEM_IDLE_ITEM)nIdx );
			return true;
		}
		return false;
	}
	//--------------------------------------------
	// タブ切り替え
	//--------------------------------------------
	protected void ChangeTab( E_ITEM_IDLE_ITEM _eTab )
	{
		// Choosing the current tab again returns early, so no rebuild is requested.
		if( m_eSelectTab == _eTab )
			return;
		m_eSelectTab = _eTab;
		m_bInvalidate = true;
	}
	//-----------------------------------------------------
	// リストを作る
	//-----------------------------------------------------
	protected void MakeItemList()
	{
		MgrWnd.FindDestroy( ID_GRID_ITEM_LIST );
		m_arList = GetFilteredList();
		
		if( m_arList.Count == 0 ) 
			return;
			
		// The 12 padded entries give 4 rows; 14 entries give ceil(14/3)=5.
		int nRow = Mathf.CeilToInt( ( (float)(m_arList.Count) / (float)(DEF_COLS) ) );
		if( nRow < DEF_ROWS )
			nRow = DEF_ROWS;
		
		GVSPGridItem sp = new GVSPGridItem( DEF_COLS, DEF_COLS, DEF_ROWS, nRow, (int)E_FLAG_GITEM.IDLE, m_arList );
		sp.SetSliderBar( false );
		
		GVChildGridItem child = MgrWnd.Find(ID_GRID_ITEM_LIST) as GVChildGridItem;
		if( child == null )
		{
			int x = 36;
			MgrWnd.CreateWindow<GVChildGridItem>( new InfoWnd( ID_GRID_ITEM_LIST, x, LIST_Y, GVChildGridItem.CalcWidth( DEF_COLS, DEF_ROWS, DEF_ROWS, (int)E_FLAG_GITEM.IDLE ), GVChildGridItem.CalcHeight( DEF_ROWS, DEF_COLS, DEF_COLS, (int)E_FLAG_GITEM.IDLE ), this ){ PARAM = sp } );
		}
		else
		{
			child.Refresh( m_arList );
		}
	}
	//-----------------------------------------------------
	// 指定リストを返す。Fix を参照する
	//-----------------------------------------------------
	protected List<GVSPItemItem> GetFilteredList()
	{
		int nShift = 0;
		List<GVSPItemItem> list = new List<GVSPItemItem>();
		
		// Only BAR_GIRL-kind items are candidates; IsFiltered decides using each fix entry's
		// SUB_CATEGORY.
		foreach( S_INFO_ITEM infoItem in MgrGVPlayer.ITEM_LIST.GetItemFromKind(E_ITEM_KIND.BAR_GIRL))
		{
			S_FIX_ITEM fixItem = MgrGVFix.FindDataItem( infoItem.ID );
			if( !IsFiltered( (E_ITEM_IDLE_ITEM)fixItem.SUB_CATEGORY ) )
				continue;
				
			GVSPItemItem item = new GVSPItemItem( infoItem, 2 );
			// Shift counts only kept items from 0: the third item that passes the filter gets 2.
			item.SetShift( nShift );
			nShift++;
			list.Add( item );
		}
		
		// 足りない分は空白で埋める
		for( int i = list.Count; i < DEF_COLS * DEF_ROWS; ++i )
		{
			// Blanks use mode 2 like the real entries but are disabled.
			GVSPItemItem sp = new GVSPItemItem(2);
			sp.SetEnable(false);
			list.Add(sp);
		}
		
		return list;
	}
	//-----------------------------------------------------
	// フィルタにかかるかどうか
	//-----------------------------------------------------
	protected bool IsFiltered( E_ITEM_IDLE_ITEM _eType )
	{
		bool b = false;
		switch( m_eSelectTab )
		{
		// INVALID shows every item; each other listed tab matches only its own type, and any tab
		// value not listed leaves b false so only blanks remain.
		case E_ITEM_IDLE_ITEM. INVALID		:b = true; break;
		case E_ITEM_IDLE_ITEM.IDLE_JEWEL		:b = ( _eType == E_ITEM_IDLE_ITEM.IDLE_JEWEL ); break;
		case E_ITEM_IDLE_ITEM.IDLE_CLOTHES	:b = ( _eType == E_ITEM_IDLE_ITEM.IDLE_CLOTHES ); break;
		case E_ITEM_IDLE_ITEM.IDLE_BOOK :b = ( _eType == E_ITEM_IDLE_ITEM.IDLE_BOOK ); break;
		case E_ITEM_IDLE_ITEM.IDLE_GOODS :b = (_eType == E_ITEM_IDLE_ITEM.IDLE_GOODS ); break;
		}
		return b;
	}
	
}
