/*
 * Shows the player's discovered items as a grid of up to 20 per page, filtered by kind through one
 * combo box and ordered through a sort combo. GetFilteredList walks the sorted album, applies the
 * kind filter and the window-type rule, and keeps only the current page's slice. It also counts
 * every match into m_nCategoryCount. MakeItemList turns that slice into the grid child, and
 * MakePageButton then builds the page buttons from that count, so the list must be built before
 * the buttons. Child windows report back through handlers registered in OnCreate: grid picks open
 * a detail modal in album mode or are passed upward, and album mode adds a bonus modal that hides
 * this window while it is open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 発見物図鑑一覧ウィンドウ.
/// </summary>
public class GVWndDiscoverList : WndBase
{
	
	/* ======================================================================= */
	// Private 変数
	/* ======================================================================= */
	protected int ID_GRID_ITEM_LIST = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance draws fresh window IDs; children are created under these IDs, and OnCreate
	/// registers one handler per ID, which is how their commands reach this window.
	/// </summary>
	protected int ID_BTN_CLOSE      = MgrWnd.GetNewWindowID();
	protected int ID_CMB_BTN        = MgrWnd.GetNewWindowID();
	protected int ID_WND_DETAIL     = MgrWnd.GetNewWindowID();
	protected int ID_SORT_BTN       = MgrWnd.GetNewWindowID();
	protected int ID_BTN_ALBUM_BONUS = MgrWnd.GetNewWindowID();
	protected int ID_LIST_ALBUM_BONUS = MgrWnd.GetNewWindowID();
	protected int ID_CHILD_PAGE_BTNS  = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Items per page: GetFilteredList keeps at most this many and skips this many times the
	/// current page, and the page buttons receive it as their page size.
	/// </summary>
	private   const int MAX_PAGE_VIEW_NUM = 20;
	
	/// <summary>
	/// DEF_COLS is the divisor for row count and slot shift, DEF_ROWS is the minimum row count, and
	/// their product 6 is the least number of entries the list is padded to.
	/// </summary>
	protected static int DEF_COLS  = 2;
	protected static int DEF_ROWS  = 3;
	
	private   const int X_ALBUM_BONUS = 655;
	private   const int Y_ALBUM_BONUS = 5;
	
	private const int PAGE_X = 209;
	private const int PAGE_Y = 352;

	
	private   const int X_COMBO = 40;
	private   const int Y_COMBO = 5;
	private   const int X_FILTER = 206;
		
	/// <summary>
	/// Total items passing the filter across all pages, reset and recounted by GetFilteredList;
	/// MakePageButton passes it on, so it is only current after a list build.
	/// </summary>
	protected int m_nCategoryCount;

	protected E_DIG_DISCOV_KIND m_eSelectTab;
	protected List<GVSPItemDiscover> m_arList;
	/// <summary>
	/// Sort order handed to the album's GetSortedDiscover; starts as NAME.
	/// </summary>
	protected S_INFO_DISCOVER.E_SORT m_eSort = S_INFO_DISCOVER.E_SORT.NAME;
	
	
	
	/* ======================================================================= */
	// コマンド
	/* ======================================================================= */
	public enum E_COM
	{
		/// <summary>
		/// CLOSE follows INVALID, so its value is 23, the same number FUNC_ALBUM_BONUS_CLOSE tests
		/// as a literal.
		/// </summary>
		INVALID = 22,
		CLOSE,
	}
	
	/* ======================================================================= */
	// ソート
	/* ======================================================================= */
	public enum E_SORT
	{
		NAME,
		VALUE_HIGH,
		VALUE_LOW,
		ORDER_ID,
	}
	

	/* ======================================================================= */
	/* */
	/* インターフェイス */
	/* */
	/* ======================================================================= */
	/* ======================================================================= */
	/// <summary>
	/// 初期化.
	/// </summary>
	public void Start()
	{
		base.Start();
	}

	/* ======================================================================= */
	/// <summary>
	/// 更新.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	
	/* ======================================================================= */
	/// <summary>
	/// ウィンドウ生成時のイベント.
	/// </summary>
	public override void OnCreate()
	{
		// The window type decides the extras: PALACE and BAR add a stop button, ALBUM adds the
		// bonus button, and PALACE also limits the list to unreported items.
		GVWPDiscoveryList wpParam = this.GetParam<GVWPDiscoveryList>();
		
		/* =================================================================== */
		// コンボボックス
		/* =================================================================== */
		GVWndUtilCombo.CreateDiscoverFilter(ID_CMB_BTN, X_COMBO, Y_COMBO, this );

		/* =================================================================== */
		// ソート
		/* =================================================================== */
		GVWndUtilCombo.CreateSortForDiscover(ID_SORT_BTN, X_FILTER, Y_COMBO, this, 0);

		/* =================================================================== */
		// アイテムリスト
		/* =================================================================== */
		this.MakeItemList();
		// Built after MakeItemList because the buttons take the item count that the list build has
		// just set.
		this.MakePageButton();
		
		switch (wpParam.TYPE)
		{
		case GVWPDiscoveryList.E_TYPE.PALACE:
		case GVWPDiscoveryList.E_TYPE.BAR:
			//取引終了
			string strClose = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_COMMAND_STOP );
			// Placed from the fixed 862 x 430 size through the flexible command button layout
			// helpers.
			int nX = GVWndComBtnFlex.ComX(CalcWidth(), E_SYS_BTN.GENERIC_DECO, 0 );
			int nY = GVWndComBtnFlex.ComY(CalcHeight() );
			GVWndComBtn wndDeck = GVWndComBtn.CreateFunc(
				new InfoWnd( ID_BTN_CLOSE, nX, nY, 0, 0, this ) 
				{
					PARAM    = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, strClose )
				}
			);
			RegCommand( ID_BTN_CLOSE,   new CmdTable(FUNC_BTN_CLOSE) );
			//シナリオ用TIPS表示
			if(wpParam.TYPE == GVWPDiscoveryList.E_TYPE.PALACE && TBL_TUTORIAL.IsReportTutorial())
			{
				// During the report tutorial in palace mode the stop button is created but
				// disabled, so it cannot be used while that tutorial runs.
				wndDeck.SetEnable(false, true);
			}
			break;
		}
		
		// Album mode only: a bonus button in the top right at (655, 5).
		if(wpParam.TYPE == GVWPDiscoveryList.E_TYPE.ALBUM)
		{
			//発見物ボーナスリストを開くボタン
			int nX = X_ALBUM_BONUS;
			int nY = Y_ALBUM_BONUS;
			GVWndComBtn wndComBtn = GVWndComBtn.CreateFunc(
				new InfoWnd( ID_BTN_ALBUM_BONUS, nX, nY, 0, 0, this ) 
				{
					PARAM   = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_BONUS ) ),
				}
			);
			// The button opens the bonus modal; the second handler, on the modal's ID, brings this
			// window back when the modal sends 23.
			RegCommand( ID_BTN_ALBUM_BONUS, new CmdTable(FUNC_ALBUM_BONUS) );
			RegCommand( ID_LIST_ALBUM_BONUS, new CmdTable(FUNC_ALBUM_BONUS_CLOSE));
		}
		
		
		
		// These handlers are registered for every window type.
		RegCommand( ID_GRID_ITEM_LIST, new CmdTable(FUNC_BTN_SEL_SELECT) );
		RegCommand( ID_CMB_BTN, new CmdTable(FUNC_WND_FILTER) );
		RegCommand( ID_WND_DETAIL, new CmdTable(FUNC_WND_DETAIL) );
		RegCommand( ID_SORT_BTN, new CmdTable(FUNC_BTN_SORT) );
		RegCommand( ID_CHILD_PAGE_BTNS, new CmdTable(FUNC_CHILD_PAGEBTNS) );

		// Called last, after all children and handlers exist.
		base.OnCreate();
	}


	/* ======================================================================= */
	/// <summary>
	/// リビルド.
	/// </summary>
	public override void Rebuild()
	{
		// A rebuild returns to the first page and rebuilds both the list and the page buttons.
		this.InitListAndPageBtns();

		base.Rebuild();
	}

	
	/* ======================================================================= */
	/// <summary>
	/// 横幅計算.
	/// </summary>
	public static int CalcWidth()
	{
		return 862;
	}

	/* ======================================================================= */
	/// <summary>
	/// 高さ計算.
	/// </summary>
	public static int CalcHeight()
	{
		return 430;
	}
	
	/* ======================================================================= */
	/// <summary>
	/// 高さ計算.
	/// 特殊な（タイプ別で設定する必要のある）高さ計算
	/// </summary>
	public static int CalcHeightFromType(GVWPDiscoveryList.E_TYPE eType)
	{
		// Album mode gets 450, 20 more than the fixed 430 of CalcHeight; every other type gets
		// 430.
		switch (eType)
		{
		case GVWPDiscoveryList.E_TYPE.ALBUM:
			return 450;
		default:
			return 430;
		}
		
	}
	
	/* ======================================================================= */
	/// <summary>
	/// 許可されたタブにするかを設定
	/// @param	フィルタID
	/// @return Void
	/// </summary>
	protected void ChangeTab( E_DIG_DISCOV_KIND _eTab )
	{
		// Picking the tab already shown does nothing; otherwise the list goes back to page 0 under
		// the new filter.
		if ( m_eSelectTab == _eTab)
		{
			return;
		}
		m_eSelectTab = _eTab;
		m_bInvalidate = true;
		InitListAndPageBtns();
	}
		

	/* ======================================================================= */
	/// <summary>
	/// 発見物リストの生成.
	/// </summary>
	protected void MakeItemList()
	{
		// The old grid is destroyed first so the new one reflects the current filter, sort and
		// page.
		MgrWnd.FindDestroy( ID_GRID_ITEM_LIST );

		int nY = 2;
		m_arList   = GetFilteredList();
		if ( m_arList.Count == 0 )
		{
			return;
		}
		// nCols is fixed at 3; nRows is entries divided by 2, rounded up, e.g. 20 entries give 10
		// rows, 7 give 4, and the padded 6 give 3.
		int nCols = DEF_ROWS;
		int nRows = Mathf.CeilToInt((float)m_arList.Count/DEF_COLS);
		// Rows below DEF_ROWS are raised to nCols (also 3), so the grid never has fewer than three
		// rows.
		nRows = nRows < DEF_ROWS ? nCols: nRows;
		
		GVSPGridDiscover spParam = new GVSPGridDiscover( DEF_COLS, DEF_COLS, nCols, nRows, nY, m_arList );
		spParam.SetSliderBar(false);
		
		// If a grid under this ID is still found it is given the new list; otherwise a panel at
		// (40, 48) is created, sized by GVChildGridDiscover from the column and row constants.
		GVChildGridDiscover wndSel = MgrWnd.Find(  ID_GRID_ITEM_LIST ) as GVChildGridDiscover;
		if ( wndSel != null )
		{
			wndSel.Refresh( m_arList );
		}
		else
		{
			int nPnlX = X_COMBO;
			int nPnlY = 48;
			int nPnlW = GVChildGridDiscover.CalcWidth( DEF_COLS, nCols, nCols, nY );
			int nPnlH = GVChildGridDiscover.CalcHeight( nCols, DEF_COLS, DEF_COLS, nY );
			MgrWnd.CreateWindow<GVChildGridDiscover>(
				new InfoWnd( ID_GRID_ITEM_LIST, nPnlX, nPnlY, nPnlW, nPnlH, this ) 
				{ PARAM = spParam, }
			);
		}
	}

	/* ======================================================================= */
	/// <summary>
	/// ページボタンの作成	
	/// </summary>
	protected void MakePageButton()
	{
		// Recreated with the current m_nCategoryCount and a page size of 20, so it must follow
		// MakeItemList.
		MgrWnd.FindDestroy( ID_CHILD_PAGE_BTNS );

		MgrWnd.CreateWindow<GVChildPageButtons>(
			new InfoWnd( ID_CHILD_PAGE_BTNS, PAGE_X, PAGE_Y, GVChildPageButtons.CalcWidth(), GVChildPageButtons.CalcHeight(), this ) 
			{
				 PARAM = new GVCPPageButtons( m_nCategoryCount, MAX_PAGE_VIEW_NUM )
			}
		);
	}

	
	/* ======================================================================= */
	/// <summary>
	/// リストとページボタンの初期化
	/// </summary>
	protected void InitListAndPageBtns()
	{		  
		// The page is reset on the old buttons before the list is built, because GetFilteredList
		// reads CUR_PAGE from them to pick which slice to keep.
		GVChildPageButtons wndPBtn = MgrWnd.Find( ID_CHILD_PAGE_BTNS ) as GVChildPageButtons;

		if(wndPBtn != null)
		{ 
			wndPBtn.SetCurPage(0);
		}

		this.MakeItemList();//ページをめくった時もリストを作り直す
		this.MakePageButton();
	}
	
	/* ======================================================================= */
	/// <summary>
	/// 表示窓用アイテムリスト取得
	/// @param
	/// @return 表示条件を満たしたリスト
	/// </summary>
	protected List<GVSPItemDiscover> GetFilteredList()
	{ 	
		// nPageCount counts items placed on this page, nCategoryPageCount counts matches used so
		// far (skipped or placed), and m_nCategoryCount counts every match, including those past
		// this page.
		int nPageCount = 0;
		m_nCategoryCount = 0;
		int nCategoryPageCount = 0; //フィルター対象のページ数
		int nSkipCount = 0;
		
		GVChildPageButtons wndPBtn = MgrWnd.Find( ID_CHILD_PAGE_BTNS ) as GVChildPageButtons;
		if(null != wndPBtn)
		{ 
			// Skip is 20 times the current page, e.g. page 2 skips the first 40 matches; with no
			// page buttons yet the first page is shown.
			nSkipCount = MAX_PAGE_VIEW_NUM * wndPBtn.CUR_PAGE;
		}
		
		GVWPDiscoveryList wpParam = this.GetParam<GVWPDiscoveryList>();
		List<GVSPItemDiscover> arList = new List<GVSPItemDiscover>();
		// The source is the player's album, already ordered by m_eSort; the grid keeps that order.
		List<S_INFO_DISCOVER> arSeaBio = MgrGVPlayer.ALBUM_LIST.GetSortedDiscover( m_eSort );
		
		foreach ( S_INFO_DISCOVER rSeaBio in arSeaBio )
		{			
			S_FIX_DISCOVERY rSeaBioFix = MgrGVFix.FindDataDiscovery( rSeaBio.ID );
			if ( rSeaBioFix == null )
			{
				// Entries without fixed data are logged and left out of both the list and the
				// counts.
				Debug.LogError( "Discover Item ID:" + rSeaBio.ID + " is null." );
				continue;
			}
			
			//フィルター
			if ( !IsFiltered( ( E_DIG_DISCOV_KIND )( rSeaBioFix.KIND_ID ) ) )
			{
				continue;
			}
			
			//種類別に表示条件が変わるため、各種類での分岐に変更
			switch (wpParam.TYPE)
			{
			case GVWPDiscoveryList.E_TYPE.PALACE:
				// Palace mode lists only items still in the UNREPORT state; other types take every
				// kind match.
				if(rSeaBio.REPORT != (int)S_INFO_DISCOVER.E_REPORT.UNREPORT) continue;
				break;
			}
			
			//前のページに表示される分は読み飛ばす
			if(nCategoryPageCount < nSkipCount)
			{
				nCategoryPageCount ++;
				m_nCategoryCount ++;
				continue;
			}
			
			//20個で改ページ
			if(nPageCount >= MAX_PAGE_VIEW_NUM)
			{
				// Matches beyond this page are still counted so the buttons know the total, e.g.
				// 45 matches on page 1: 20 skipped, 20 placed, 5 counted only, m_nCategoryCount =
				// 45.
				m_nCategoryCount ++;
				continue;
			}
			
			// SetShift gets row plus column of the slot in a two-wide layout: slot 5 is row 2,
			// column 1, shift 3.
			GVSPItemDiscover sp = new GVSPItemDiscover( rSeaBio, DEF_COLS );
			int x = nPageCount / DEF_COLS;
			int y = nPageCount % DEF_COLS;
			sp.SetShift( x + y );
			nPageCount++;
			arList.Add( sp );
			m_nCategoryCount++;
			nCategoryPageCount++;
			
		}
		
		// Pads with disabled blank entries up to 6 (DEF_ROWS x DEF_COLS) so a short result still
		// fills the minimum grid; blanks are not added to m_nCategoryCount.
		for ( int nLoop = arList.Count; nLoop < DEF_ROWS * DEF_COLS ; nLoop++ )
		{            
			GVSPItemDiscover rEmptyP = new GVSPItemDiscover( DEF_COLS );
			rEmptyP.SetEnable( false );
			arList.Add( rEmptyP );
		}
		
		return arList;
	}

	/* ======================================================================= */
	/// <summary>
	/// フィルターにかかっているか判定
	/// @param
	/// @return Bool
	/// </summary>
	protected bool IsFiltered( E_DIG_DISCOV_KIND _eType )
	{      	
	    bool bRet = false;
	    
	    // An INVALID tab means no kind filter, so every kind passes; any other tab needs an exact
	    // kind match.
	    switch(m_eSelectTab)
	    {
	        //全て
	        case E_DIG_DISCOV_KIND.INVALID:
		        bRet = true;
				break;
	    
	        default:
				bRet = ( _eType == m_eSelectTab);
				break;
		}
		
		return bRet;
	}
	
	/* ======================================================================= */
	/// <summary>
	/// 海洋生物詳細モーダル表示.
	/// </summary>
	protected void OpenDetail( GVSPItemDiscover rSelParam )
	{
		// A null selection, such as an ID not found in m_arList, opens nothing.
		if ( rSelParam == null )
		{
			return;
		}
		int nX = 176;
		int nY = 112;
		int nW = GVWndDiscoveryDetail.CalcWidth();
		int nH = GVWndDiscoveryDetail.CalcHeight();
		
		// Opened as a modal under ID_WND_DETAIL, so the detail's close command arrives at
		// FUNC_WND_DETAIL.
		MgrWnd.CreateModal<GVWndDiscoveryDetail>
		(
			new InfoWnd( ID_WND_DETAIL, nX, nY, nW, nH, this )
			{		
			PARAM = rSelParam ,
				PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true),
			}
		);
	}
	
	
	/* ======================================================================= */
	/// <summary>
	/// 閉じるボタン押下時の処理.
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		switch ( _type )
		{   
		case (int)E_COMMAND_TYPE.COMMAND:
			// Posts CLOSE under this window's own ID, leaving the close itself to the window that
			// owns this list.
			PostCommand( ID, (int)E_COM.CLOSE, _param );
			return true;
		}
		return false;
	}

	/* ======================================================================= */
	/// <summary>
	/// アイテムリストボタン押下時の処理.
	/// </summary>
	protected bool FUNC_BTN_SEL_SELECT( int _type, object _param )
	{		
		GVWPDiscoveryList wpParam = this.GetParam<GVWPDiscoveryList>();
		
		switch ( _type )
		{   
		case (int)E_COMMAND_TYPE.GRID_SELECT:
			// The grid sends the picked discovery ID as its parameter; Int32.Parse throws if it is
			// not a number.
			int nId = Int32.Parse( _param.ToString() );
			// While the report tutorial runs, only the CARNAC_ID entry can be picked; other picks
			// return false as unhandled.
			if(TBL_TUTORIAL.IsReportTutorial() && nId != GVSelGridDiscover.CARNAC_ID ) return false;
			
			S_FIX_DISCOVERY rFix = MgrGVFix.FindDataDiscovery( nId );
			if ( rFix == null )
			{
				// IDs with no fixed data are absorbed: true is returned and nothing happens.
				return true;
			}
			
			switch(wpParam.TYPE)
			{
			case GVWPDiscoveryList.E_TYPE.ALBUM:
				int nID = Int32.Parse( _param.ToString() );
				// Album mode looks the item up in the current page's list and passes that entry to
				// the detail modal.
				GVSPItemDiscover rSelParam = m_arList.Find(
					delegate( GVSPItemDiscover wk )
					{
						return ( (int)wk.ID == nID ); 
					}
				);
				this.OpenDetail( rSelParam );
				break;
			default:
				// Other modes pass the pick up unchanged under this window's ID for the owner to
				// act on.
				PostCommand( ID, (int)E_COMMAND_TYPE.GRID_SELECT, _param );
				break;
			}
			
			return true;
		}
		return false;
	}

	/* ======================================================================= */
	/// <summary>
	/// 表示種類変更コンボボックスでのイベント.
	/// </summary>
	protected bool FUNC_WND_FILTER( int _type, object _param )
	{		
		switch ( _type )
		{   
		case (int)E_COMMAND_TYPE.COMBO_CHANGE:
			// The combo parameter is the kind value as text, cast straight to E_DIG_DISCOV_KIND.
			int nTab = int.Parse( _param.ToString() );
			ChangeTab( (E_DIG_DISCOV_KIND)nTab );
			return true;
		}
		return false;
	}

	/* ======================================================================= */
	/// <summary>
	/// 詳細ウィンドウからの制御をうけとる
	/// </summary>
	protected bool FUNC_WND_DETAIL( int _type, object _param )
	{
		switch( _type )
		{
		case (int)GVWndDiscoveryDetail.E_COM.CLOSE://閉じるボタン押下
			// Closes the detail modal opened by OpenDetail; this handler returns false in every
			// case.
			MgrWnd.CloseModal(true);
			break;

		}
		return false;
	}

	/* ======================================================================= */
	/// <summary>
	/// ソートコンボボックスでのイベント.
	/// </summary>
	protected bool FUNC_BTN_SORT( int _type, object _param )
	{		
		switch ( _type )
		{   
		case (int)E_COMMAND_TYPE.COMBO_CHANGE:
			// The combo parameter is the sort value as text, cast straight to
			// S_INFO_DISCOVER.E_SORT.
			int nSort = int.Parse( _param.ToString() );
			ChangeSort( (S_INFO_DISCOVER.E_SORT)nSort );
			return true;
		}
		return false;
	}
	
	/* ======================================================================= */
	/// <summary>
	/// ソートを設定
	/// </summary>
	protected void ChangeSort( S_INFO_DISCOVER.E_SORT _eSort )
	{
		if ( m_eSort == _eSort)
		{
			return;
		}
		// Unlike ChangeTab, only the invalidate flag is set; the list is not rebuilt in this call.
		m_eSort = _eSort;
		this.m_bInvalidate = true;
	}

	/* ======================================================================= */
	/// <summary>
	/// 発見物ボーナスリストウィンドウを開く
	/// </summary>
	protected bool FUNC_ALBUM_BONUS( int _type, object _param )
	{
		switch ( _type )
		{   
		case (int)E_COMMAND_TYPE.COMMAND:
			// Find(ID) returns this window; it is hidden, not closed, while the bonus modal is up,
			// and FUNC_ALBUM_BONUS_CLOSE shows it again.
			WndBase Wnd = MgrWnd.Find( ID ) as WndBase;

			if( Wnd != null )
			{ 
				Wnd.Hide();
			}

			int nX = 145;
			int nY = 50;
			int nW = GVChildAlbumBonus.CalcWidth();
			int nH = GVChildAlbumBonus.CalcHeight();

			// The modal gets the DISCOVERY album type and is created under ID_LIST_ALBUM_BONUS,
			// which routes its commands to FUNC_ALBUM_BONUS_CLOSE.
			MgrWnd.CreateModal<GVChildAlbumBonus>(
				new InfoWnd( ID_LIST_ALBUM_BONUS, nX, nY, nW, nH, this )
				{
					PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true),
					PARAM = E_ALBUM_TYPE.DISCOVERY,
			}
			,	null, true
			);
			return true;
		}
		return false;
	}		
	
	/* ======================================================================= */
	/// <summary>
	/// 発見物ボーナスウィンドウコントロール
	/// CloseModal()するためのイベント
	/// </summary>
	protected bool FUNC_ALBUM_BONUS_CLOSE( int _type, object _param )
	{
		switch( _type )
		{
		
		// 23 is the same number as E_COM.CLOSE in these windows.
		case 23://閉じるボタン押下
			MgrWnd.CloseModal(true);
			// After the modal closes, the bonus window is also destroyed if it is still found,
			// then this window is shown and the footer guide text is set to the album message.
			WndBase WndBonus = MgrWnd.Find( ID_LIST_ALBUM_BONUS ) as WndBase;

			if( WndBonus != null )
			{ 
				WndBonus.Destroy();
			}

			WndBase Wnd = MgrWnd.Find( ID ) as WndBase;
			
			if( Wnd != null )
			{ 
				Wnd.Show();
				GVWndFooter wndF = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
				wndF.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ALBUM_04 ) );
			}

			break;
		}
		return false;
	}

	/* ======================================================================= */
	/// <summary>
	/// 全体ページ変更時にマップをリビルドする
	/// </summary>
	protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param )
	{
		switch(_type)
		{
		
		case (int)GVChildPageButtons.E_COM.REFRESH:
			// A page change rebuilds only the list; the page buttons stay, so GetFilteredList
			// reads the page they now show.
			this.MakeItemList();
			return true;
		}
		return false;
	}
}
