/*
 * Two child windows make up a guild search flow: a search form with level and policy combos, a
 * name box, and search and close buttons, and a result view that lists the guilds found. Both
 * report button presses to their owner by posting GVWndGuildSearch.E_COM commands tagged with
 * their own ID. The form keeps the combo selections in fields that change-callbacks update, and it
 * reads the name from its edit control when asked. The result view builds rows from the search
 * result stored in MgrGVRecv and opens a detail modal under the fixed window ID 54 when a row is
 * selected. From that detail it can open a member-list modal, and each window it hides while
 * another is open is shown again when that one closes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Search form child; the owner gets its inputs through GetGuildName, GetSearchLv and
/// GetSearchPolicy.
/// </summary>
public class GVChildGuildSearch : ChildBase
{
    /// <summary>
    /// These IDs are instance fields, so each form takes fresh IDs from MgrWnd when it is
    /// constructed; they name the controls made in OnCreate and route their commands in RegCommand.
    /// </summary>
    int ID_COMBO_LV		= MgrWnd.GetNewWindowID();
    int ID_COMBO_POLICY	= MgrWnd.GetNewWindowID();
    int ID_CHILD_EDIT	= MgrWnd.GetNewWindowID();
    int ID_BTN_SEARCH	= MgrWnd.GetNewWindowID();
    int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// The combos start on these values, which are the enum defaults until a COMBO_CHANGE callback
	/// overwrites them.
	/// </summary>
	private E_GUILD_LV_SEARCH	m_eLvSearch;
	private E_GUILD_POLICY		m_ePolicy;

    //-------------------public-------------------------
    public GVChildGuildSearch()
    {

    }

    //-------------------public-------------------------
    // 初期化完了
    public void Start()
    {

    }

    //-------------------public-------------------------
    // 更新
    public void Update()
    {
        base.Update();
    }

    //-------------------public-------------------------
    // 作成した時に呼ばれる.
    public override void OnCreate()
	{
        // Labels sit at NS_X with a right pivot, so their text ends left of the controls at
        // EDIT_X; label rows are 48 apart (74, 122, 170).
        int NS_SIZE		= MgrSystem.FS_W20;

        int X_FOR		= 26;
        int Y_FOR		= 21 ;

        int NS_X		= 139;

        int Y_LAV		= 74;
        int Y_MOTTO		= 122;
        int Y_NAME		= 170;

        // エディタ
        int EDIT_X		= 151;
        int EDIT_Y_LV	= 64;
        int EDIT_Y_TYPE	= 112;
        int EDIT_Y_NAME	= 162;
        int EDIT_WIDTH  = 230;
        int EDIT_HEIGHT = 44;

        // for
        InfoWndLbl cLblFor = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_SEARCH ), DefsCol.UI,	X_FOR, Y_FOR, NS_SIZE, this );
        MgrWnd.CreateLbl( cLblFor );

        // lv
        InfoWndLbl cLblLv   =new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_LV ), DefsCol.UI,			    NS_X, Y_LAV,	NS_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT );
        MgrWnd.CreateLbl( cLblLv );

        // type
        InfoWndLbl cLblType = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INFO_MOTTO ), DefsCol.UI,   NS_X, Y_MOTTO,	NS_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT );
        MgrWnd.CreateLbl( cLblType );

        // name
        InfoWndLbl cLblName = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_NAME ), DefsCol.UI,     NS_X, Y_NAME,	NS_SIZE, this, MgrWnd.E_INNER_PIVOT.RIGHT );
        MgrWnd.CreateLbl( cLblName );

        // create LV
        GVWndUtilCombo.CreateGuildLv( ID_COMBO_LV, EDIT_X, EDIT_Y_LV, this, m_eLvSearch );

        // create TYPE
        GVWndUtilCombo.CreateGuildPolicy( ID_COMBO_POLICY, EDIT_X, EDIT_Y_TYPE, this, m_ePolicy, true );


        // EDIT
        InfoWnd cW = new InfoWnd( ID_CHILD_EDIT, EDIT_X, EDIT_Y_NAME, EDIT_WIDTH, EDIT_HEIGHT, this );
        // The name box starts empty, and GetGuildName reads this control back by ID_CHILD_EDIT.
        cW.PARAM = new ChildParamEdit( NS_SIZE, string.Empty, 6, -2 );

        ChildEdit cEdit = MgrWnd.CreateEdit( cW );
        // Input is capped at the guild name length limit and restricted by the Name validator, so
        // the owner gets a name that is bounded at entry.
        cEdit.SetMaxChars( Util.MAX_GUILD_NAME_LENGTH );
        cEdit.SetValidator( UIInputValidator.Validation.Name );

        // ボタン
        int _w      = CalcWidth();
        int _h      = CalcHeight();
        int BTN_W   = 165;
        int BTN_H   = 48;

        // Centred at the bottom: x = 446/2 - 165/2 = 223 - 82 = 141 with integer division, and y =
        // 295 - 48 - WndBase.MY.
        InfoWnd cWBtnSearch = new InfoWnd( ID_BTN_SEARCH, _w / 2 - BTN_W / 2, _h - BTN_H - WndBase.MY, BTN_W, BTN_H, this );
        string sMesBtnSc    = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_TITLE );
	
		cWBtnSearch.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sMesBtnSc);
        GVWndComBtn.CreateFunc( cWBtnSearch );


        // ボタン. X生成 .
        int X		= 21;
        int BTN_W2	= 57;
        int BTN_H2	= 60;
        // The offsets are minus half the button size, -28 and -30 after integer division.
        int _xx = 0 - BTN_W2/2;
        int _yy = 0 - BTN_H2/2;
        IWBtnBtnR iXWBtnClose = new IWBtnBtnR(
            ID_BTN_CLOSE, 
            X, 
            _xx,
            _yy,
            BTN_W2,
            BTN_H2,
            this
            );
            
        MgrWnd.CreateBtn( iXWBtnClose );


        // コールバック
        RegCommand( ID_COMBO_LV,	FUNC_COMBO_LV );
        // Each control ID is bound to its handler, which receives the command type and parameter;
        // a handler returns false for types it ignores.
        RegCommand( ID_COMBO_POLICY,FUNC_COMBO_POLICY );
        RegCommand( ID_BTN_SEARCH,	FUNC_SEARCH_BTN );
        RegCommand( ID_BTN_CLOSE,	FUNC_CLOSE_BTN );

        base.OnCreate();
    }

    //-------------------public-------------------------
    // サイズ計算
    public static int CalcWidth()
    {
        // The size is fixed at 446 by 295, and OnCreate uses it to place the search button, so
        // changing it moves that button.
        return 446;
    }

    // サイズ計算
    public static int CalcHeight()
    {
        return 295;
    }

    //-------------------public-------------------------
    // ギルド名取得
    public string GetGuildName()
    {
        string sGuildName = string.Empty;
        // The edit is looked up by ID on every call; if it does not exist, for example before
        // OnCreate, an empty string is returned.
        ChildEdit cEdit = MgrWnd.Find< ChildEdit >( ID_CHILD_EDIT );
        if( cEdit != null )
        {
            sGuildName = cEdit.GetText();
        }

        return sGuildName;
    }

    //-------------------public-------------------------
    // lv
    public E_GUILD_LV_SEARCH GetSearchLv()
    {
        // Returns the last combo selection, or the enum default if the combo never changed.
        return m_eLvSearch;
    }

    //-------------------public-------------------------
    // policy
    public E_GUILD_POLICY GetSearchPolicy()
    {
        return m_ePolicy;
    }

    //-------------------protected-------------------------
    // lv
    protected bool FUNC_COMBO_LV( int _type ,System.Object _param )
    {
        // Only COMBO_CHANGE is handled. The parameter's text must be an integer, which is cast
        // straight to the enum, so a param of 2 gives (E_GUILD_LV_SEARCH)2 with no range check.
        if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE )
        {
            int iLV = int.Parse( _param.ToString() );
            m_eLvSearch = (E_GUILD_LV_SEARCH)iLV;

            Debug.Log("LV:" + m_eLvSearch );

            return true;
        }

        return false ;
    }

    //-------------------protected-------------------------
    // policy
    protected bool FUNC_COMBO_POLICY( int _type ,System.Object _param )
    {
        if( _type == (int)E_COMMAND_TYPE.COMBO_CHANGE )
        {
            // Works the same way as the level combo, storing the parsed value as E_GUILD_POLICY.
            int iPolicy = int.Parse( _param.ToString() );
            m_ePolicy = (E_GUILD_POLICY)iPolicy;

            return true;
        }
        
        return false ;
    }

    //-------------------protected-------------------------
    // 検索ボタン
    protected bool FUNC_SEARCH_BTN( int _type ,System.Object _param )
    {
        if( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            // The form values are not read here; only a SEARCH command tagged with this child's ID
            // is posted, along with the incoming param.
            PostCommand( ID, (int)GVWndGuildSearch.E_COM.SEARCH, _param );

            return true;
        }
        
        return false ;
    }


    //-------------------protected-------------------------
    // X,バツ押下
    protected bool FUNC_CLOSE_BTN( int _type ,System.Object _param )
    {
        if( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            // Close posts CLOSE to the owner and does not destroy this child itself.
            PostCommand( ID, (int)GVWndGuildSearch.E_COM.CLOSE, _param );

			return true;
        }
        
        return false ;
    }
    
    //-------------------protected-------------------------
    //ギルド名入力
    protected bool IsValidGuildName()
    {
        // The name is trimmed first, so "  " becomes "" and is rejected just like an empty name.
        string sGuildName = GetGuildName();
        sGuildName = sGuildName.Trim();
        if (string.IsNullOrEmpty(sGuildName))
        {
            return false;
        }
        return true;

    }
}

/// <summary>
/// Result child: it renders the stored search result and manages the detail and member-list modals
/// opened from it.
/// </summary>
public class GVChildGuildSearchResult : ChildBase
{
    /// <summary>
    /// Layout constants: the list origin is (46, 44), and the column headers sit on the row at
    /// Y_NAME = 19.
    /// </summary>
    const int X_LIST    = 46;
    const int Y_LIST    = 44;

    // 項目表示
    const int X_NAME    = 147;
    const int Y_NAME    = 19;

    const int X_LV      = 287;
    const int X_LEADER  = 449;

    const int X_MEMBER  = 715;

    // ロジック変更
    const int X_CHANGE  = 612;
    const int Y_CHANGE  = 404;

    /// <summary>
    /// Number of rows the list shows; the item list is padded up to at least this many.
    /// </summary>
    const int MAX_VIEW_COUNT    = 5;

    int ID_BTN_CHANGE_FILTER    = MgrWnd.GetNewWindowID();
    int ID_BTN_CLOSE	        = MgrWnd.GetNewWindowID();
    int ID_WND_GUILD_LIST       = MgrWnd.GetNewWindowID();
    int ID_WND_GUILD_MEMBER_LIST= MgrWnd.GetNewWindowID();

    //-------------------public-------------------------
    public GVChildGuildSearchResult()
    {

    }

    //-------------------public-------------------------
    // 初期化完了
    public void Start()
    {

    }

    //-------------------public-------------------------
    // 更新
    public void Update()
    {
        base.Update();
    }

    //-------------------public-------------------------
    // 作成した時に呼ばれる.
    public override void OnCreate()
    {
        // create param
        S_RECV_GUILD_SEARCH_DATA recv = MgrGVRecv.GetGuildSearchResult();
        // With no stored result it returns before making any control, registering any command or
        // calling base.OnCreate.
        if( recv == null )
        {
            return;
        }

        // 項目表示
        // NAME
        InfoWndLbl cLE0 = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_SEARCH_DIALOG_NAME ), DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
        MgrWnd.CreateLbl( cLE0 );

        // ランク
        InfoWndLbl cLv  = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_LEVEL ), DefsCol.UI, X_LV, Y_NAME, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
        MgrWnd.CreateLbl( cLv );

        // 団長
        InfoWndLbl cCl	=new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INFO_LEADER ),DefsCol.UI,	X_LEADER, Y_NAME, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.LEFT );
        MgrWnd.CreateLbl( cCl );

        // メンバー
        InfoWndLbl cMl	=new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_INFO_MEMBER ),DefsCol.UI,	X_MEMBER, Y_NAME, MgrSystem.FS_W18, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
        MgrWnd.CreateLbl( cMl );


        // One row per entry in the result's ID array, numbered from 1; SetGuildSearchData takes
        // row data at index i from the same result object.
        List< GVSPItemGuildSearch > _liItem = new List<GVSPItemGuildSearch>();
        {
            // 転化
            S_UT_GUILD_SEARCH cGuildSearch = recv.GET_GUILD_SEARCH();

            for( int i = 0; i < cGuildSearch.ID.Length; ++i )
            {
                // item
                GVSPItemGuildSearch cItem = new GVSPItemGuildSearch( i + 1 );
                cItem.SetGuildSearchData( cGuildSearch, i );

                // add
                _liItem.Add( cItem );
            }
        }

        // 足りない分はダミーで埋める
        for( int i = _liItem.Count; i < MAX_VIEW_COUNT; ++i )
        {
            // Padding example: with 2 results, disabled dummies 3, 4 and 5 are added. With 7
            // results this loop does not run and the list holds 7 items, 5 of them in view.
            GVSPItemGuildSearch cItem = new GVSPItemGuildSearch( i + 1 );
            cItem.SetEnable( false );

            // add
            _liItem.Add( cItem );
        }

        /* 検索結果ギルド情報 list */
        int _x = X_LIST;
        int _y = Y_LIST;
        int _w = GVChildListGuildSearchResult.CalcWidth();
        // Height comes from the visible row count, and the list param gets the view count, the
        // total item count and the items.
        int _h = GVChildListGuildSearchResult.CalcHeight( MAX_VIEW_COUNT );

        MgrWnd.CreateWindow< GVChildListGuildSearchResult >(new InfoWnd( ID_WND_GUILD_LIST, _x, _y, _w, _h, this ){ PARAM = new GVSPListGuildSearch( MAX_VIEW_COUNT, _liItem.Count, _liItem ) });


        // ボタン.
        string sBtnMes   = MgrGVFix.GetMes( E_SYS_MES.Guild_MSG_GUILD_MENU_SEARCH_CHANGE );

        // 条件変更
        GVWndComBtn.CreateFunc(new InfoWnd( ID_BTN_CHANGE_FILTER, X_CHANGE, Y_CHANGE, 0, 0, this ){ 
            PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, sBtnMes ) 
        });

        // ×
        int X		= 21;
        int BTN_W2  = 57;
        int BTN_H2  = 60;
        // Same close button as the form: the offsets are minus half its size, -28 and -30.
        int _xx = 0 - BTN_W2/2;
        int _yy = 0 - BTN_H2/2;
        IWBtnBtnR iXWBtnClose = new IWBtnBtnR(
            ID_BTN_CLOSE, 
            X, 
            _xx,
            _yy,
            BTN_W2,
            BTN_H2,
            this
            );
            
        MgrWnd.CreateBtn( iXWBtnClose );

        RegCommand( ID_BTN_CHANGE_FILTER,   FUNC_BTN_CHANGE_FILTER );
        RegCommand( ID_BTN_CLOSE,	        FUNC_CLOSE_BTN );
        RegCommand( ID_WND_GUILD_LIST,	    FUNC_WND_GUILD_LIST );
        // ID 54 is the detail modal's ID, which is fixed rather than allocated, so its commands
        // reach FUNC_WND_DETAIL and other methods can find it by that ID.
        RegCommand( 54,	FUNC_WND_DETAIL );

        base.OnCreate();
    }

    //-------------------public-------------------------
    // サイズ計算
    public static int CalcWidth()
    {
        // The size is fixed at 835 by 461.
        return 835;
    }

    // サイズ計算
    public static int CalcHeight()
    {
        return 461;
    }

    //-------------------protected-------------------------
    // 条件変更
    protected bool FUNC_BTN_CHANGE_FILTER( int _type ,System.Object _param )
    {
        if( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            PostCommand( ID, (int)GVWndGuildSearch.E_COM.CHANGE_FILTER, _param );

            return true;
        }
        
        return false ;
    }

    //-------------------protected-------------------------
    // X,バツ押下
    protected bool FUNC_CLOSE_BTN( int _type ,System.Object _param )
    {
        if( _type == (int)E_COMMAND_TYPE.COMMAND )
        {
            PostCommand( ID, (int)GVWndGuildSearch.E_COM.CLOSE, _param );

			return true;
        }
        
        return false ;
    }

    //-------------------protected-------------------------
    // window one.
    protected bool FUNC_WND_GUILD_LIST( int _type ,System.Object _param )
    {
        // item を選択したとき飛んでくるよ
        if( _type == (int)E_COMMAND_TYPE.LIST_SELECT )
        {
            // A selection whose param is not a search item is reported as handled, and nothing
            // opens.
            GVSPItemGuildSearch cItem = _param as GVSPItemGuildSearch;
            if( null == cItem )
            {
                return true;
            }

            // あれだ、一回消す
            Hide();

            // 詳細を開く
            int _w  = GVWndGuildCommonInfo.CalcWidth();
            int _h  = GVWndGuildCommonInfo.CalcHeight();

            // 中心位置
            int pX  = INIT_INFO.X + (int)(INIT_SIZE.x * 0.5f);
            // The detail is centred on this window: pX is the window's X plus half its initial
            // width, so with X = 0 and width 835, pX = 417 and _x = 417 - _w/2.
            int pY  = INIT_INFO.Y + (int)(INIT_SIZE.y * 0.5f);

            int _x = pX - _w / 2;
            int _y = pY - _h / 2;

            // The detail opens as a modal owned by this window, with the item's fields, the policy
            // cast to E_GUILD_POLICY, and SEARCH display mode.
            MgrWnd.CreateModal< GVWndGuildCommonInfo >(new InfoWnd( 54, _x, _y, _w, _h, this ){
                PARAM = new GVWGCommonInfo( cItem.GUILD_ID, cItem.GUILD_NAME, cItem.LEADER_NAME, cItem.GUILD_LEVEL, ( E_GUILD_POLICY )cItem.GUILD_POLICY, cItem.MEMBER_NUM, cItem.DONATION_TOTAL, GVWGCommonInfo.E_DISP.SEARCH, cItem.PROFILE ),
                ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
                PARAM_SUBUI = new WndParamSubUIC( 0, 0, 960, 600, this ),
            } );

            return true;
        }

        return false ;
    }

    // ギルドメンバー一覧
    public void OpenGuildMemberList( S_UT_GUILD_INFO rParam )
    {
        // サイズ
        int _w = GVWndGuildMemberList.CalcWidth();
        // Any existing member-list window is destroyed before a new one is made, so at most one
        // window with ID_WND_GUILD_MEMBER_LIST exists.
        int _h = GVWndGuildMemberList.CalcHeight();

        // ポジション
        int _x = 52;
        int _y = 112;

        // オフセット
        int _ox = -56;
        int _oy = -136;

        // 一旦破棄忘れずに
        MgrWnd.FindDestroy( ID_WND_GUILD_MEMBER_LIST );

        // window
        InfoWnd cWI = new InfoWnd( ID_WND_GUILD_MEMBER_LIST, _x, _y, _w, _h, this );
        cWI.PARAM = new GVCPGuildMemberList( GVCPGuildMemberList.E_MODE.OTHER_MEMBER_LIST, rParam );
        cWI.PARAM_SUBUI = new WndParamSubUI( _ox, _oy, 960, 600, this, false );
        cWI.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

        MgrWnd.CreateModal< GVWndGuildMemberList >( cWI );

        // The close handler ignores the command type, so any command from the member list closes
        // it.
        RegCommand( ID_WND_GUILD_MEMBER_LIST,	CloseGuildMemberList );
    }

    // ギルドメンバー一覧
    public bool CloseGuildMemberList( int _type ,System.Object _param )
    {
        // 消積極に敬意を表すそして破壊
        MgrWnd.FindDestroy( ID_WND_GUILD_MEMBER_LIST );

        // window
        MgrWnd.CloseModal( true );
        // After the list is destroyed, the modal state is closed and the lock is released; the
        // detail window that was hidden when the list opened is then shown again.
        MgrWnd.LockDel();

        // enable
        MgrWnd.Find( 54 ).Show();

        return true;
    }


    //-------------------protected-------------------------
    // window detail
    protected bool FUNC_WND_DETAIL( int _type ,System.Object _param )
    {
        // 閉じる
        if( _type == (int)GVWndGuildCommonInfo.E_COM.CLOSE )
        {
            // 消積極に敬意を表すそして破壊
            MgrWnd.FindDestroy( 54 );

            // window
            MgrWnd.CloseModal( true );
            // CLOSE destroys the detail and shows this result window again, since it was hidden
            // when the detail opened.
            MgrWnd.LockDel();

            // enable
            Show();

            return true;
        }

        // 申請
        if( _type == (int)GVWndGuildCommonInfo.E_COM.UPDATE )
        {
            // 消積極に敬意を表すそして破壊
            MgrWnd.FindDestroy( 54 );

            // window
            MgrWnd.CloseModal( true );
            // UPDATE destroys the detail but does not re-show this window; it posts UPDATE to the
            // owner with a null param.
            MgrWnd.LockDel();

            // ギルド申請を出させる
            PostCommand( ID, (int)GVWndGuildSearch.E_COM.UPDATE, null );

            return true;
        }

        // メンバーを見る
        if( _type == (int)GVWndGuildCommonInfo.E_COM.MEMBER )
        {
            // hide
            MgrWnd.Find( 54 ).Hide();

            // MEMBER expects an S_RECV_GUILD_INFO_DATA param. The detail is only hidden, not
            // destroyed, so CloseGuildMemberList can show it again.
            S_RECV_GUILD_INFO_DATA sData = _param as S_RECV_GUILD_INFO_DATA;
            OpenGuildMemberList( sData.GET_GUILD_INFO() );

            return true;
        }

        return false ;
    }
}
