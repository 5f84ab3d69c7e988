/*
 * Builds the trade goods album: a class filter combo, a sort combo, a search button, a grid of
 * goods with page buttons under it, and a bonus button. GetFilteredList does the main work. It
 * takes either every released good or the last search hits, orders them, keeps the ones whose
 * categories match the selected class, skips the matches before the current page offset, and pads
 * the result to a 3 by 3 grid. The handlers registered in OnCreate react to the child windows: a
 * filter change or a search hit resets paging through InitListAndPageBtns, a page change rebuilds
 * only the grid, and a grid pick opens a detail modal. GetFilteredList writes m_arList and
 * m_nCategoryCount and MakePageButton reads the count, so the grid must be built before the page
 * buttons.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// Album screen for trade goods; it filters by class, sorts, searches by name and pages through
/// results in a grid.
/// </summary>
public class GVWndAlbumTrade : WndBase
{
    /// <summary>
    /// Values come from the sort combo as a plain int and go back to it as the initial selection,
    /// so the combo's entry order must match this enum: 0 CP_DES, 1 CP_ASC, 2 NAME.
    /// </summary>
    public enum E_SORT : int
    {
        CP_DES = 0
      , CP_ASC
      , NAME
    }

    public enum E_COM
    {
        /// <summary>
        /// Command values start at 22; CLOSE is 23 and is also used by the bonus panel and the page
        /// buttons.
        /// </summary>
        INVALID = 22
      , CLOSE
    }

    public GVWndAlbumTrade()
    {
    }

    public void Start()
    {
        base.Start();
    }

    public void Update()
    {
        base.Update();
    }

    /// <summary>
    /// The page buttons do not exist yet on first creation, so GetFilteredList finds no CUR_PAGE
    /// and starts at the first matching good.
    /// </summary>
    public override void OnCreate()
    {
        GVWndUtilCombo.CreateTradeGoodsFilter( ID_COMBO_TYPE_FILTER, X_FILTER, Y_FILTER, this );
        // The sort combo opens on m_eSortFilter, which is NAME unless it has been changed.
        GVWndUtilCombo.CreateSortForTradeGoods( ID_COMBO_SORT, X_SORT, Y_FILTER, this, ( int )m_eSortFilter );

        // The search button sits on the filter row; its command goes to FUNC_BTN_SEARCH, which
        // opens the search modal.
        IWBtnBtn btnInfo = new IWBtnBtn( ID_BTN_SEARCH, 1, SEARCH_BTN_X
                                    , Y_FILTER, SEARCH_BTN_W, SEARCH_BTN_H, this )
        {
            TITLE = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SEARCH ),
        };
        GVWndIconLblBtn.CreateFunc( btnInfo );

        // MakeItemList must come first because it fills m_nCategoryCount, which MakePageButton
        // hands to the page buttons as the total.
        MakeItemList();
        MakePageButton();

        int x = 655;
        int y = Y_FILTER;
        int w = 0;
        int h = 0;
        // The bonus button sends its command to FUNC_ALBUM_BONUS; its width and height are passed
        // as 0.
        InfoWnd info = new InfoWnd( ID_BTN_ALBUM_BONUS, x, y, w, h, this );
        info.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_BONUS ) );
        GVWndComBtn.CreateFunc( info );

        // The footer window is looked up by the fixed ID 16; FUNC_ALBUM_BONUS_CLOSE sets the same
        // guide message again when the screen comes back.
        GVWndFooter wndFooter = MgrWnd.Find( 16 ) as GVWndFooter;
        wndFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ALBUM_03 ) );

        // Each child window ID is mapped to its handler here, before base.OnCreate, so commands
        // from the windows created above reach this screen.
        RegCommand( ID_CHILD_GRID, new CmdTable( FUNC_CHILD_LIST ) );
        RegCommand( ID_CHILD_DETAIL, new CmdTable( FUNC_CHILD_DETAIL ) );
        RegCommand( ID_BTN_SEARCH, new CmdTable( FUNC_BTN_SEARCH ) );
        RegCommand( ID_CHILD_SEARCH, new CmdTable( FUNC_CHILD_SEARCH ) );
        RegCommand( ID_CHILD_SEARCH_RESULT, new CmdTable( FUNC_CHILD_SEARCH_RESULT ) );
        RegCommand( ID_COMBO_TYPE_FILTER, new CmdTable( FUNC_COMBO_TYPE_FILTER ) );
        RegCommand( ID_COMBO_SORT, new CmdTable( FUNC_COMBO_TYPE_SORT ) );
        RegCommand( ID_BTN_ALBUM_BONUS, new CmdTable( FUNC_ALBUM_BONUS ) );
        RegCommand( ID_LIST_ALBUM_BONUS, new CmdTable( FUNC_ALBUM_BONUS_CLOSE ) );
        RegCommand( ID_CHILD_PAGE_BTNS, new CmdTable( FUNC_CHILD_PAGEBTNS ) );
        base.OnCreate();
    }

    public override void Rebuild()
    {
        // The combos are created again with the current filter and sort so a rebuilt screen keeps
        // the user's choices.
        base.Rebuild();

        GVWndUtilCombo.CreateTradeGoodsFilter( ID_COMBO_TYPE_FILTER, X_FILTER, Y_FILTER, this, ( int )m_eSelectFilter );
        GVWndUtilCombo.CreateSortForTradeGoods( ID_COMBO_SORT, X_SORT, Y_FILTER, this, ( int )m_eSortFilter );
        // This resets the page to 0 and rebuilds both the grid and the page buttons from the
        // restored filter and sort.
        InitListAndPageBtns();
        MakeItemList();
    }

    public static int CalcWidth()
    {
        return 890;
    }

    public static int CalcHeight()
    {
        return 430;
    }

    protected void MakeItemList()
    {
        // The old grid is destroyed first; when the list is empty no grid is created, so the area
        // stays empty.
        MgrWnd.FindDestroy( ID_CHILD_GRID );
        // m_arList keeps whatever GetFilteredList returns: either the new page of cells or, after
        // a search that found nothing, the previous list.
        m_arList = GetFilteredList();
        if ( m_arList.Count == 0 )
        {
            return;
        }

        int nCols = DEF_COLS;
        int nRows = DEF_ROWS;
        // Pages are counted per column of items: 9 items over 3 columns give 3.
        int nPage = ( int )Math.Ceiling( ( float )m_arList.Count / ( float )nCols );
        int x = X_FILTER;
        int y = Y_FILTER + 42;
        // The grid size is worked out from the 3 columns, the 3 rows and the page count computed
        // above.
        int w = GVChildGridAlbumTrade.CalcWidth( nCols, nRows, nPage );
        int h = GVChildGridAlbumTrade.CalcHeight( nRows, nCols, nCols );

        InfoWnd info = new InfoWnd( ID_CHILD_GRID, x, y, w, h
                                        , this );
        // The grid shows m_arList itself, so the indices it reports on selection line up with
        // OpenDetail's lookup.
        GVSPGridAlbumTrade param = new GVSPGridAlbumTrade( nCols, nCols, nRows, nPage, m_arList );
        // The slider bar is turned off; the separate page buttons move between sets of goods
        // instead.
        param.SetSliderBar( false );
        info.PARAM = param;

        MgrWnd.CreateWindow<GVChildGridAlbumTrade>( info );
    }


    /// <summary>
    /// The page button window is rebuilt from scratch with the current match total and the page
    /// size of 21, so it must run after GetFilteredList has counted the matches.
    /// </summary>
    protected void MakePageButton()
    {
        MgrWnd.FindDestroy( ID_CHILD_PAGE_BTNS );

        InfoWnd child = new InfoWnd( ID_CHILD_PAGE_BTNS, PAGE_X, PAGE_Y, GVChildPageButtons.CalcWidth(), GVChildPageButtons.CalcHeight(), this );
        child.PARAM     = new GVCPPageButtons( m_nCategoryCount, MAX_PAGE_VIEW_NUM );
        MgrWnd.CreateWindow<GVChildPageButtons>( child );

    }

    /// <summary>
    /// The current page is set back to 0 before MakeItemList, so GetFilteredList reads CUR_PAGE 0
    /// and starts from the first match. After that the page buttons are recreated with the new
    /// total.
    /// </summary>
    protected void InitListAndPageBtns()
    {
        GVChildPageButtons pageBtns = MgrWnd.Find( ID_CHILD_PAGE_BTNS ) as GVChildPageButtons;
        if ( pageBtns != null )
        {
            pageBtns.SetCurPage( 0 );
        }

        MakeItemList();
        MakePageButton();
    }

    protected List<GVSPItemAlbumTrade> GetFilteredList()
    {
        S_RECV_ALBUM_TRADE_DATA recvAlbumTrade  = GetParam<S_RECV_ALBUM_TRADE_DATA>();
        // The received data is stored with MgrGVRecv because IsReleased reads it back from there,
        // so this must run before the filter.
        MgrGVRecv.SetData( E_PROTO.ALBUM_TRADE, recvAlbumTrade );

        // There are three possible sources: all released goods when there is no search string, the
        // stored search hits when there are some, or the unchanged previous list.
        List<S_FIX_TRADE_GOODS> arTargetGoods = new List<S_FIX_TRADE_GOODS>();
        S_FIX_ARRAY_TRADE_GOODS arGoods       = MgrGVFix.GetArrayTradeGoods();
        // 検索文字列が無い場合は開封済み貿易品を取得
        if ( string.IsNullOrEmpty( m_strSearch ) )
        {
            // Every fixed trade good is tested with IsReleased, which reads the data stored
            // through MgrGVRecv just above.
            foreach ( S_FIX_TRADE_GOODS goods in arGoods )
            {
                if ( IsReleased( goods.ID ) )
                {
                    arTargetGoods.Add( goods );
                }
            }
        }
        // 検索結果ありのときは変数をリストに入れる
        else if ( m_arGoodsList.Count > 0 )
        {
            // The hits are copied, so the ordering below does not change m_arGoodsList.
            foreach ( S_FIX_TRADE_GOODS goods in m_arGoodsList )
            {
                arTargetGoods.Add( goods );
            }
        }
        // 検索文字が入っているが、結果がひとつもない場合は最後に表示していたリストを表示する
        else
        {
            // When a search string is set but matched nothing, the previous list is kept as it
            // was.
            return m_arList;
        }


        // ソート
        arTargetGoods = S_INFO_TRADE_MARKET.OrderBy( arTargetGoods, m_eSortFilter );

        // フィルター
        m_nCategoryCount     = 0;
        // nCurPage is how many matches to skip, nCurCount counts the matches skipped so far, and
        // nSetCount counts the cells placed on this page. With CUR_PAGE 1 and 50 matches, 21 are
        // skipped, 21 are placed and 8 are only counted, so m_nCategoryCount ends at 50.
        int nSetCount   = 0;
        int nCurCount   = 0;
        int nCurPage    = 0;

        GVChildPageButtons pageButton = MgrWnd.Find( ID_CHILD_PAGE_BTNS ) as GVChildPageButtons;
        if ( null != pageButton )
        {
            // The page offset counts in MAX_PAGE_VIEW_NUM items: page 2 skips the first 42
            // matching goods.
            nCurPage = MAX_PAGE_VIEW_NUM * pageButton.CUR_PAGE;
        }

        // index is the cell position within this page and starts at 0 on every page, whatever the
        // page offset.
        int index = 0;
        List<GVSPItemAlbumTrade> arCatagorized = new List<GVSPItemAlbumTrade>();
        foreach ( S_FIX_TRADE_GOODS goods in arTargetGoods )
        {
            bool bAvailable = false;
            // A good passes when any of its category slots, up to TRADE_GOODS_TYPE_LIMIT, matches
            // the selected class.
            for ( int i = 0; i < S_FIX_TRADE_GOODS.NUM_CATEGORY; i++ )
            {
                if ( IsFiltered( ( E_TRADEGOODS_CLASS )goods.GetCategory( i ) ) )
                {
                    bAvailable = true;
                    break;
                }
            }

            if ( !bAvailable ) {
                continue;
            }

            // 表示番号まで飛ばす
            if ( nCurPage > nCurCount )
            {
                nCurCount++;
                // Skipped and overflow goods still add to m_nCategoryCount so the page buttons get
                // the full matching total.
                m_nCategoryCount++;
                continue;
            }

            // 最大ページ表示数を超えないように設定する
            if ( nSetCount >= MAX_PAGE_VIEW_NUM )
            {
                // 総数の取得だけ行う
                m_nCategoryCount++;
                continue;
            }

            // Each cell holds its page-local index and the good's ID; cells start out obtained
            // unless they are changed below.
            GVSPItemAlbumTrade item = new GVSPItemAlbumTrade( index, goods.ID );
            // The shift value is index / 3 + index % 3; index 4 gives 1 + 1 = 2.
            int nShiftCols = index / DEF_COLS;
            int nShiftRows = index % DEF_COLS;
            item.SetShift( nShiftCols + nShiftRows );
            index++;

            // Goods the player does not own still take a cell; they are only marked as not
            // obtained.
            if ( !IsTradeGoodsObtained( goods.ID, recvAlbumTrade ) )
            {
                // 未所持なのでセットし直す
                item.SetObtained( false );
            }
            arCatagorized.Add( item );

            // 総数をカウントする
            m_nCategoryCount++;

            // ページ中のアイテム表示数も加算
            nSetCount++;
        }

        // 空のラベルを追加
        int nTotalNum = DEF_COLS * DEF_ROWS;
        // Blank cells fill the page up to 9 entries. With 4 goods placed, cells 4 to 8 are added
        // with ID 0 and disabled. With 9 or more placed, nothing is added.
        for ( int i = arCatagorized.Count; i < nTotalNum; i++ )
        {
            GVSPItemAlbumTrade limit = new GVSPItemAlbumTrade( i, 0 );
            limit.SetEnable( false );
            arCatagorized.Add( limit );
        }

        // The result holds only this page's cells, between 9 and 21 entries, and MakeItemList
        // stores it as m_arList.
        return arCatagorized;
    }

    protected bool IsFiltered( E_TRADEGOODS_CLASS _eType )
    {
        bool bFilter = false;
        switch ( m_eSelectFilter )
        {
            // INVALID (all) lets every class pass; any other filter needs an exact class match.
            case E_TRADEGOODS_CLASS.INVALID:
                bFilter = true;
                break;

            default:
                bFilter = _eType == m_eSelectFilter;
                break;
        }

        return bFilter;
    }

    /// <summary>
    /// Linear scan of the owned IDs that returns on the first equal ID; an empty TRADE_ID array
    /// gives false.
    /// </summary>
    protected bool IsTradeGoodsObtained( int nTradeID, S_RECV_ALBUM_TRADE_DATA rData )
    {
        foreach ( int id in rData.TRADE_ID )
        {
            if ( nTradeID == id )
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// A good counts as released when at least one of its sale points, chosen from the received
    /// point base IDs and levels, leads through a point base, a sea and a chart to a sea release
    /// record whose OPEN_FLAG is not 0. The received data comes from MgrGVRecv, which
    /// GetFilteredList fills; IsTradeGoodSearched calls this method too and relies on that stored
    /// data.
    /// </summary>
    protected bool IsReleased( int nTradeID )
    {
        S_FIX_TRADE_GOODS goods = MgrGVFix.FindDataTradeGoods( nTradeID );
        S_RECV_ALBUM_TRADE_DATA data = MgrGVRecv.GetAlbumTrade();

        // A good with no fixed data is treated as not released.
        if ( goods == null )
        {
            return false;
        }
        // 開封済み判定
        bool bOpened        = false;

        // 貿易品のある市場一覧を取得する
        List<S_FIX_POINT> arSaleList    = MgrGVFix.GetArrayPoint().GetItemSalePointIDListForAlbum( goods.ID, data.POINT_BASE_ID, data.POINT_LV );

        if ( arSaleList.Count == 0 )
        {
            return false;
        }

        S_FIX_ARRAY_CHART       arCharts    = MgrGVFix.GetArrayChart();

        // The loop stops at the first point that passes every check; a point that fails any lookup
        // is skipped rather than ending the search.
        foreach ( S_FIX_POINT objPoint in arSaleList )
        {
            S_FIX_POINT_BASE pb = MgrGVFix.FindDataPointBase( objPoint.POINT_BASE_ID );
            if ( pb == null )
            {
                continue;
            }

            // A point whose base names a sea with no fixed sea data is skipped.
            int nSeaID = pb.SEAMAP_ID;
            S_FIX_SEA sea  = MgrGVFix.FindDataSea( nSeaID );
            if ( sea == null )
            {
                continue;
            }

            // The chart is looked up by the sale point's own SEAMAP_ID and IDENTIFY, not by the
            // base's sea ID.
            S_FIX_CHART chart   = arCharts.FindByID( objPoint.SEAMAP_ID, objPoint.IDENTIFY );
            if ( chart == null )
            {
                continue;
            }

            // The release record is keyed by the chart ID; a missing record counts as closed, the
            // same as an OPEN_FLAG of 0.
            S_FIX_SEA_RELEASE release = MgrGVFix.FindDataSeaRelease( chart.ID );
            if ( release == null || release.OPEN_FLAG == 0 ) {
                // 未開放？
                continue;
            }

            bOpened = true;
            break;
        }

        return bOpened;
    }

    protected bool FUNC_CHILD_LIST( int _type, object _param )
    {
        switch ( _type )
        {
            case ( int )E_COMMAND_TYPE.GRID_SELECT:
                {
                    // The grid sends the cell index as text; it indexes m_arList, so it must refer
                    // to the list this grid was built from.
                    int x = int.Parse( _param.ToString() );
                    OpenDetail( x );
                }
                return true;
        }

        return false;
    }

    /// <summary>
    /// Only the detail window's CLOSE closes the modal; every path returns false.
    /// </summary>
    protected bool FUNC_CHILD_DETAIL( int _type, object _param )
    {
        if ( _type == ( int )GVWndAlbumTradeDetail.E_COM.CLOSE )
        {
            MgrWnd.CloseModal( true );
        }

        return false;
    }


    protected bool FUNC_BTN_SEARCH( int _type, object _param )
    {
        if ( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            // The search modal opens at (270, 220) as a slave child with an expanding animation.
            // Its typed string comes back to FUNC_CHILD_SEARCH as UPDATE.
            int x = 270;
            int y = 220;
            int w = GVWndTradeSearch.CalcWidth();
            int h = GVWndTradeSearch.CalcHeight();
            InfoWnd info = new InfoWnd( ID_CHILD_SEARCH, x, y, w, h
                                            , this);

            info.PARAM_SUBUI = new WndParamSubUI( 0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT, null, true );
            info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
            info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

            MgrWnd.CreateModal<GVWndTradeSearch>( info, null, true );
            return true;
        }

        return false;
    }

    protected bool FUNC_CHILD_SEARCH( int _type, object _param )
    {
        switch ( _type )
        {
            case ( int )GVWndTradeSearch.E_COM.UPDATE:
                {
                    // On a hit the search string is kept and paging resets to page 0; on no hit
                    // the previous list stays and a result notice opens instead.
                    if ( IsTradeGoodSearched( ( string )_param ) )
                    {
                        // m_strSearch is changed only on a hit, so GetFilteredList then reads the
                        // fresh m_arGoodsList. An empty string also counts as a hit, clears the
                        // search and brings back all released goods.
                        m_strSearch = ( string )_param;
                        m_bInvalidate = true;
                        InitListAndPageBtns();
                        // The search modal closes only after the list and page buttons have been
                        // rebuilt.
                        MgrWnd.CloseModal( true );
                    }
                    else {
                        // The search modal is closed before the no-result notice opens at (270,
                        // 159) in its place.
                        MgrWnd.CloseModal( true );
                        int x = 270;
                        int y = 159;
                        int w = GVWndTradeSearchResult.CalcWidth();
                        int h = GVWndTradeSearchResult.CalcHeight();
                        InfoWnd info = new InfoWnd( ID_CHILD_SEARCH_RESULT, x, y, w, h
                                                        , this );
                        info.PARAM_SUBUI = new WndParamSubUI( 0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT, null, true );
                        info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
                        info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

                        MgrWnd.CreateModal<GVWndTradeSearchResult>( info, null, true );
                    }
                }
                return true;


            case ( int )GVWndTradeSearch.E_COM.CLOSE:
                MgrWnd.CloseModal( true );
                return true;
        }
        return false;
    }

    protected bool FUNC_CHILD_SEARCH_RESULT( int _type, object _param )
    {
        // Any command from the no-result notice closes it; the command type is not checked.
        MgrWnd.CloseModal( true );

        return true;
    }

    /// <summary>
    /// The item at nIndex, blank cells included, is passed unchanged as the detail window's
    /// parameter.
    /// </summary>
    protected void OpenDetail( int nIndex )
    {
        // Lists built by GetFilteredList hold at least 9 entries, so grid indices 0 to 8 always
        // find an entry there.
        GVSPItemAlbumTrade item = m_arList[nIndex];
        int x = 222;
        int y = 48;
        int w = GVWndAlbumTradeDetail.CalcWidth();
        int h = GVWndAlbumTradeDetail.CalcHeight();
        InfoWnd info = new InfoWnd( ID_CHILD_DETAIL, x, y, w, h
                                        , this );

        info.PARAM      = item;
        info.PARAM_SUBUI = new WndParamSubUI( 0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT, null, true );
        MgrWnd.CreateModal<GVWndAlbumTradeDetail>( info );
    }

    protected bool FUNC_COMBO_TYPE_FILTER( int _type, object _param )
    {
        switch ( _type )
        {
            case ( int )GVWndUtilCombo.E_COM.SELECTED:
                {
                    // The selected combo index is cast straight to E_TRADEGOODS_CLASS, so the
                    // combo's entries must follow the enum's numbering.
                    int           nFilter  = int.Parse( _param.ToString() );

                    ChangeFilter( ( E_TRADEGOODS_CLASS )nFilter );
                }
                return true;
        }
        return false;
    }

    protected void ChangeFilter( E_TRADEGOODS_CLASS _eFilter )
    {
        // Choosing the same filter again does nothing, so the page is not reset.
        if ( m_eSelectFilter == _eFilter )
        {
            return;
        }
        m_eSelectFilter   = _eFilter;
        // A new filter resets paging to page 0 and rebuilds the grid and the page buttons with the
        // new match total.
        m_bInvalidate = true;

        InitListAndPageBtns();
    }


    protected bool FUNC_COMBO_TYPE_SORT( int _type, object _param )
    {
        switch ( _type )
        {
            case ( int )GVWndUtilCombo.E_COM.SELECTED:
                {
                    // The index is cast straight to E_SORT, so 0 picks CP_DES, 1 CP_ASC and 2
                    // NAME.
                    int nSort = int.Parse( _param.ToString() );
                    ChangeSort( ( E_SORT )nSort );
                }
                return true;
        }
        return false;
    }

    protected void ChangeSort( E_SORT _eSort )
    {
        if ( m_eSortFilter == _eSort )
        {
            return;
        }
        // A new sort order is only stored and takes effect on the next list build; the grid is not
        // rebuilt here.
        m_eSortFilter = _eSort;
        m_bInvalidate = true;
    }

    protected bool IsTradeGoodSearched( string strSearch )
    {
        // The earlier search results are cleared first; an empty string counts as a hit and falls
        // back to all released goods.
        List<S_FIX_TRADE_GOODS> arPrevGoods = new List<S_FIX_TRADE_GOODS>( m_arGoodsList );
        m_arGoodsList.Clear();

        if ( string.IsNullOrEmpty( strSearch ) )
        {
            return true;
        }

        S_FIX_ARRAY_TRADE_GOODS arGoods       = MgrGVFix.GetArrayTradeGoods();

        foreach ( S_FIX_TRADE_GOODS goods in arGoods )
        {
            // The match is a substring search with IndexOf, and only released goods are counted.
            if ( goods.NAME.IndexOf( strSearch ) > -1 && IsReleased( goods.ID ) )
            {
                m_arGoodsList.Add( goods );
            }
        }

        if ( m_arGoodsList.Count > 0 ) {
            return true;
        }

        // The old hits are restored, and m_strSearch stays as it was, so GetFilteredList keeps
        // showing the earlier results.
        m_arGoodsList.AddRange( arPrevGoods );
        return false;
    }

    protected bool FUNC_ALBUM_BONUS( int _type, object _param )
    {
        switch ( _type )
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    // The screen hides itself while the bonus panel is open;
                    // FUNC_ALBUM_BONUS_CLOSE shows it again.
                    WndBase wnd = MgrWnd.Find( ID );
                    if ( wnd != null )
                    {
                        wnd.Hide();
                    }

                    int x = 145;
                    int y = 50;
                    int w = GVChildAlbumBonus.CalcWidth();
                    int h = GVChildAlbumBonus.CalcHeight();
                    InfoWnd info = new InfoWnd( ID_LIST_ALBUM_BONUS, x, y, w, h
                                                    , this);
                    info.PARAM_SUBUI = new WndParamSubUI( 0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT, null, true );
                    // The panel is told it is showing the trade album bonus.
                    info.PARAM      = E_ALBUM_TYPE.TRADE;

                    MgrWnd.CreateModal<GVChildAlbumBonus>( info, null, true );
                    return true;
                }
        }

        return false;
    }

    protected bool FUNC_ALBUM_BONUS_CLOSE( int _type, object _param )
    {
        switch ( _type )
        {
            case ( int )GVWndAlbumTrade.E_COM.CLOSE:
                {
                    // The modal closes first; the panel window is then destroyed so the next open
                    // creates a fresh one under the same ID.
                    MgrWnd.CloseModal( true );

                    // ここでListWndを破棄してから再表示する
                    WndBase listWnd = MgrWnd.Find( ID_LIST_ALBUM_BONUS );
                    if ( listWnd != null )
                    {
                        listWnd.Destroy();
                    }

                    // 戻ってきてからBGが再度表示される
                    WndBase wnd = MgrWnd.Find( ID );
                    if ( wnd != null )
                    {
                        wnd.Show();
                        GVWndFooter wndFooter = MgrWnd.Find( 16 ) as GVWndFooter;
                        // The footer goes back to the trade album guide message, since the bonus
                        // panel may have changed it.
                        wndFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ALBUM_03 ) );
                    }


                    break;
                }
        }
        return false;
    }

    protected bool FUNC_CHILD_PAGEBTNS( int _type, object _param )
    {
        switch ( _type )
        {
            // The page buttons report a page change with CLOSE, and only the grid is rebuilt at
            // the new page.
            case ( int )GVWndAlbumTrade.E_COM.CLOSE:
                {
                    // MakeItemList reads CUR_PAGE from the existing page buttons, which are not
                    // recreated here.
                    MakeItemList();
                    return true;
                }
        }
        return false;
    }


    /// <summary>
    /// The page size is 21 items, while the grid shows DEF_COLS * DEF_ROWS cells.
    /// </summary>
    private readonly int MAX_PAGE_VIEW_NUM   = 21;

    /// <summary>
    /// The grid is 3 by 3, and the cell index arithmetic in GetFilteredList uses DEF_COLS too.
    /// </summary>
    private readonly static int DEF_COLS     = 3;
    private readonly static int DEF_ROWS     = 3;

    /// <summary>
    /// Pixel positions inside this window; the grid starts 42 pixels below Y_FILTER, at y 47.
    /// </summary>
    private readonly int X_FILTER        = 40;
    private readonly int Y_FILTER        = 5;
    private readonly int X_SORT          = 206;
    private readonly int PAGE_X          = 209;
    private readonly int PAGE_Y          = 352;
    private readonly int SEARCH_BTN_X    = 410;
    private readonly int SEARCH_BTN_Y    = 5;
    private readonly int SEARCH_BTN_W    = 190;
    private readonly int SEARCH_BTN_H    = 42;

    /// <summary>
    /// The sort starts at NAME; it changes only through ChangeSort and is used on the next list
    /// build.
    /// </summary>
    E_SORT m_eSortFilter = E_SORT.NAME;
    /// <summary>
    /// Each window ID is taken per instance when the field is set, so every screen gets its own
    /// set.
    /// </summary>
    int ID_COMBO_SORT   = MgrWnd.GetNewWindowID();
    /// <summary>
    /// INVALID means no class filter, so IsFiltered lets every class through.
    /// </summary>
    E_TRADEGOODS_CLASS m_eSelectFilter  = E_TRADEGOODS_CLASS.INVALID;

    int ID_COMBO_TYPE_FILTER   = MgrWnd.GetNewWindowID();
    int ID_CHILD_GRID         = MgrWnd.GetNewWindowID();
    int ID_CHILD_DETAIL        = MgrWnd.GetNewWindowID();
    int ID_BTN_SEARCH       = MgrWnd.GetNewWindowID();
    int ID_CHILD_SEARCH     = MgrWnd.GetNewWindowID();
    int ID_CHILD_SEARCH_RESULT = MgrWnd.GetNewWindowID();
    int ID_BTN_ALBUM_BONUS  = MgrWnd.GetNewWindowID();
    int ID_LIST_ALBUM_BONUS = MgrWnd.GetNewWindowID();
    int ID_CHILD_PAGE_BTNS     = MgrWnd.GetNewWindowID();

    /// <summary>
    /// An empty string means no search, and GetFilteredList then lists every released good.
    /// </summary>
    string m_strSearch = string.Empty;
    /// <summary>
    /// Holds the goods from the last search that found something; IsTradeGoodSearched is the only
    /// method that changes it.
    /// </summary>
    List<S_FIX_TRADE_GOODS> m_arGoodsList = new List<S_FIX_TRADE_GOODS>();
    /// <summary>
    /// Stays null until MakeItemList first runs; after that it holds the current page's cells,
    /// blank ones included.
    /// </summary>
    List<GVSPItemAlbumTrade> m_arList;

    /// <summary>
    /// The total number of goods that match the filter over all pages, not just the ones shown; the
    /// page buttons receive it.
    /// </summary>
    int m_nCategoryCount = 0;
}
