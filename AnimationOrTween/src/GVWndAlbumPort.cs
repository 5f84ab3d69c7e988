/*
 * Shows the port album. OnCreate builds a sort combo, a five-row port list, a bonus button and the
 * footer guide text, then binds a handler to each child window ID. GetSortedList builds the list
 * items from the album data passed as this window's parameter, merging each port's per-index
 * arrays with its fixed point data. It then sorts them by m_eSorting and pads the result to
 * LIST_NUM rows. Choosing a sort option rebuilds and refreshes the list, and selecting a row opens
 * a port info modal. The bonus button hides this window and opens a bonus modal; closing that
 * modal destroys it and shows this window again.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

public class GVWndAlbumPort : WndBase
{
    /// <summary>
    /// Values are reached by casting the combo's selected index, so their order fixes the mapping:
    /// index 0 is NAME, 1 SEAMAP, 2 CITY_TYPE, 3 ALLY.
    /// </summary>
    public enum E_SORTING
    {
        NAME
      , SEAMAP
      , CITY_TYPE
      , ALLY
    }

    public GVWndAlbumPort()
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

    public override void OnCreate()
    {
        GVWndUtilCombo.CreatePortsFilter(ID_COMBO_SORT, X_FILTER, Y_FILTER, this);

        // The list parameter needs the already sorted and padded items, so GetSortedList runs
        // before the list window is created; m_eSorting is still NAME at this point.
        List<GVSPItemPort> arList = GetSortedList();

        GVSPListPort param = new GVSPListPort(LIST_NUM, arList.Count, arList);

        int x = X_FILTER;
        // The list shares the filter's left edge and sits 42 pixels below it.
        int y = Y_FILTER + 42;
        int w = GVChildListPort.CalcWidth();
        // Height is sized for LIST_NUM rows, matching the padding GetSortedList applies.
        int h = GVChildListPort.CalcHeight(LIST_NUM);
        InfoWnd info = new InfoWnd( ID_LIST_PORT, x, y, w, h
                                        , this );
        info.PARAM = param;
        MgrWnd.CreateWindow<GVChildListPort>( info );

        int cbx = 655;
        int cby = 15;
        int cbw = 0;
        int cbh = 0;
        InfoWnd cbinfo = new InfoWnd( ID_BTN_ALBUM_BONUS, cbx, cby, cbw, cbh, this );
        cbinfo.PARAM    = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_BONUS ) );
        GVWndComBtn.CreateFunc( cbinfo );

        // The footer is found by the fixed window ID 16 and its result is used directly, so that
        // window must already exist when this one is created.
        GVWndFooter wndFooter = MgrWnd.Find( 16 ) as GVWndFooter;
        wndFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ALBUM_02 ) );

        // Each child ID created above, plus the ID later used for the bonus modal, is bound to the
        // handler that reacts to its commands.
        RegCommand( ID_LIST_PORT, new CmdTable( FUNC_LIST_PORT ) );
        RegCommand( ID_COMBO_SORT, new CmdTable( FUNC_COMBO_SORTING ) );
        RegCommand( ID_BTN_ALBUM_BONUS, new CmdTable( FUNC_ALBUM_BONUS ) );
        RegCommand( ID_LIST_ALBUM_BONUS, new CmdTable( FUNC_ALBUM_BONUS_CLOSE ) );
        base.OnCreate();
    }

    public static int CalcWidth()
    {
        return 862;
    }

    public static int CalcHeight()
    {
        return 460;
    }

    protected bool FUNC_LIST_PORT( int _type, object _param )
    {
        switch ( _type )
        {
            // A row selection opens the port info view as a modal at a fixed offset, passing the
            // selection payload through unchanged as its parameter; its sub-UI area spans the full
            // image size.
            case ( int )E_COMMAND_TYPE.LIST_SELECT:
                {
                    int x = 171;
                    int y = 38;
                    InfoWnd info = new InfoWnd( ID_WND_PORT_INFO, x, y, GVChildPortInfo.CalcWidth(), GVChildPortInfo.CalcHeight()
                                                    , this );
                    info.PARAM      = _param;
                    info.PARAM_SUBUI = new WndParamSubUI( 0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT );

                    MgrWnd.CreateModal<GVChildPortInfo>( info );
                }
                break;
        }

        return false;
    }


    protected bool FUNC_COMBO_SORTING( int _type, object _param )
    {
        switch ( _type )
        {
            case ( int )GVWndUtilCombo.E_COM.SELECTED:
                {
                    // The payload is converted through its string form to an int before the cast
                    // to E_SORTING.
                    int iIndex = int.Parse( _param.ToString() );
                    m_eSorting = ( E_SORTING )iIndex;

                    // The existing list window is refreshed in place with a newly built list in
                    // the chosen order.
                    GVChildListPort childPortList = MgrWnd.Find( ID_LIST_PORT ) as GVChildListPort;
                    List<GVSPItemPort> arList = GetSortedList();

                    childPortList.Refresh( arList );
                }
                break;
        }

        return true;
    }

    protected List<GVSPItemPort> GetSortedList()
    {
        // The ID array drives the loop and every other array is read at the same index, so each
        // must be at least as long as ID.
        S_RECV_ALBUM_PORT_DATA data = GetParam<S_RECV_ALBUM_PORT_DATA>();

        List<GVSPItemPort> arRes = new List<GVSPItemPort>();


        if ( data.GET_ALBUM_PORT().ID.Length > 0 )
        {
            for ( int i = 0; i < data.GET_ALBUM_PORT().ID.Length; i++ )
            {
                // Fixed point data for the port supplies its name, sea map and city type.
                S_FIX_POINT_BASE fixPoint = MgrGVFix.FindDataPointBase( data.GET_ALBUM_PORT().ID[i] );
                // Ports whose base type is DEPOT are skipped and never appear in the album
                // list.
                if ( fixPoint.TYPE == ( int )E_CULTURE_CITY_KIND.DEPOT )
                {
                    continue;
                }
                GVSPItemPort work = new GVSPItemPort( ( int )data.GET_ALBUM_PORT().ID[i] );
                work.ACTIVE_POINT_ID = data.GET_ALBUM_PORT().ACTIVE_POINT[i];
                work.CITY_LV = data.GET_ALBUM_PORT().CITY_LV[i];
                work.INVESTMENT = data.GET_ALBUM_PORT().INVESTMENT[i];
                work.ALLIANCE_PORT = data.GET_ALBUM_PORT().ALLIANCE_PORT[i];
                // The five intimacy values come from five parallel arrays at index i and are
                // stored in that order.
                work.INTIMACY = new int[] { data.GET_ALBUM_PORT().INTIMACY1[i], data.GET_ALBUM_PORT().INTIMACY2[i], data.GET_ALBUM_PORT().INTIMACY3[i], data.GET_ALBUM_PORT().INTIMACY4[i], data.GET_ALBUM_PORT().INTIMACY5[i] };
                work.NAME       = fixPoint.NAME;
                work.SEAMAP_ID  = fixPoint.SEAMAP_ID;
                work.CITY_TYPE  = fixPoint.TYPE;
                work.INVEST_UNIT = data.GET_ALBUM_PORT().INVEST_UNIT[i];

                arRes.Add( work );
            }
        }

        // Every E_SORTING value has a case and each comparer sorts ascending; List.Sort is not
        // stable, so ports with equal keys may come out in any order.
        switch ( m_eSorting )
        {
            case E_SORTING.NAME:
                arRes.Sort( CompareNameAsc );
                break;

            case E_SORTING.CITY_TYPE:
                arRes.Sort( CompareCityTypeAsc );
                break;

            case E_SORTING.SEAMAP:
                arRes.Sort( CompareSeamapIDAsc );
                break;

            case E_SORTING.ALLY:
                arRes.Sort( CompareAllyAsc );
                break;
        }

        // Blank items are appended after sorting so they stay at the end and the list always holds
        // at least LIST_NUM rows: 3 ports gain 2 blanks, while 7 ports gain none.
        while ( arRes.Count < LIST_NUM )
        {
            arRes.Add( new GVSPItemPort() );
        }

        return arRes;
    }

    /// <summary>
    /// Orders by integer subtraction: city types 2 and 5 give -3, so the first item sorts ahead.
    /// </summary>
    public static int CompareCityTypeAsc( GVSPItemPort rA, GVSPItemPort rB )
    {
        return rA.CITY_TYPE - rB.CITY_TYPE;
    }


    public static int CompareSeamapIDAsc( GVSPItemPort rA, GVSPItemPort rB )
    {
        return rA.SEAMAP_ID - rB.SEAMAP_ID;
    }

    public static int CompareAllyAsc( GVSPItemPort rA, GVSPItemPort rB )
    {
        return rA.ALLIANCE_PORT - rB.ALLIANCE_PORT;
    }

    public static int CompareNameAsc( GVSPItemPort rA, GVSPItemPort rB )
    {
        // Names are compared with a case-insensitive comparer for the zh-CHT culture, created on
        // each call.
        StringComparer _comp = System.StringComparer.Create( new CultureInfo( "zh-CHT" ), true );
        var _nameA = rA.NAME;
        var _nameB = rB.NAME;
        return _comp.Compare( _nameA, _nameB );
    }



    protected bool FUNC_ALBUM_BONUS( int _type, object _param )
    {
        switch ( _type )
        {
            case (int)E_COMMAND_TYPE.COMMAND:
                {
                    // Hides the window registered under ID, the same window the close handler
                    // shows again.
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
                                                    , this );
                    // The bonus view receives E_ALBUM_TYPE.CITY as its parameter, and the command
                    // is reported as handled by returning true.
                    info.PARAM_SUBUI = new WndParamSubUI( 0, 0, MgrSystem.IMAGE_WIDTH, MgrSystem.IMAGE_HEIGHT, null, true );
                    info.PARAM      = E_ALBUM_TYPE.CITY;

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
                    // The modal is closed first; the bonus window is then destroyed, so the next
                    // button press creates a new one under the same ID.
                    MgrWnd.CloseModal( true );

                    // ここでListWndを破棄してから再表示する
                    WndBase listWnd = MgrWnd.Find( ID_LIST_ALBUM_BONUS );
                    if ( listWnd != null )
                    {
                        listWnd.Destroy();
                    }

                    // portWndを再表示する
                    WndBase albumPortWnd = MgrWnd.Find( ID );
                    if ( albumPortWnd != null )
                    {
                        albumPortWnd.Show();
                        // Sets the footer guide text back to the message OnCreate shows.
                        GVWndFooter wndFooter = MgrWnd.Find( 16 ) as GVWndFooter;
                        wndFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_ALBUM_02 ) );
                    }


                    break;
                }
        }
        return false;
    }



    /// <summary>
    /// Child window IDs are allocated per instance when the object is constructed.
    /// </summary>
    private int ID_LIST_PORT = MgrWnd.GetNewWindowID();
    private int ID_WND_PORT_INFO = MgrWnd.GetNewWindowID();
    private int ID_COMBO_SORT = MgrWnd.GetNewWindowID();
    private int ID_BTN_ALBUM_BONUS = MgrWnd.GetNewWindowID();
    private int ID_LIST_ALBUM_BONUS = MgrWnd.GetNewWindowID();

    private E_SORTING m_eSorting = E_SORTING.NAME;

    /// <summary>
    /// Row count shared by the list height, the list parameter and the padding in GetSortedList.
    /// </summary>
    private const int LIST_NUM = 5;

    private int X_FILTER = 48;

    private int Y_FILTER = 25;
}
