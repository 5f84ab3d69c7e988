//-----------------------------------------------------------------------------
// @brief  将校レイアウトウィンドウ
//-----------------------------------------------------------------------------
public class GVWndCharaListView : WndBase
{

	//-------------------------------------------------------------------------
	// 定数定義
	//-------------------------------------------------------------------------
	// 基本ページからヘッダ分ずらした表示をするためのオフセット
	private const int nHeaderHeight = 65;
	/// <summary>
	/// Tab x positions are INFO 38, STOCK 171, FIRE 304, so on screen the order differs from the
	/// enum order below.
	/// </summary>
	private const int BTN_Y = 6;
	private const int BTN_INFO_X = 38;
	private const int BTN_FIRE_X = 304;
	private const int BTN_STOCK_X = 171;

	
	//-------------------------------------------------------------------------
	// モード遷移
	//-------------------------------------------------------------------------
	public enum E_TRANSIT
	{
		/// <summary>
		/// m_eTransit is never assigned before OnCreate, so it starts at INFO, the default enum
		/// value, and the view opens on the officer list.
		/// </summary>
		INFO,
		STOCK,
		FIRE,
	}

	//-------------------------------------------------------------------------
	// 変数定義
	//-------------------------------------------------------------------------
	E_TRANSIT				m_eTransit;					// 現在のモード
	/// <summary>
	/// One ID for each content window and for each tab; FUNC_BTN_* are matched to the tabs through
	/// these IDs.
	/// </summary>
	int ID_WND_CHARA_LIST	= MgrWnd.GetNewWindowID();
	int ID_WND_CHARA_FIRING	= MgrWnd.GetNewWindowID();
	int ID_WND_STOCK_LIST	= MgrWnd.GetNewWindowID();
	int ID_BTN_INFO			= MgrWnd.GetNewWindowID();
	int ID_BTN_FIRE			= MgrWnd.GetNewWindowID();
	int ID_BTN_STOCK		= MgrWnd.GetNewWindowID();
    

	//---------------------------------------------------------------------
	// 開始()
	//---------------------------------------------------------------------
	// public:
	//---------------------------------------------------------------------
	public new void Start()
	{
		base.Start();
	}


	//---------------------------------------------------------------------
	// 毎フレーム()
	//---------------------------------------------------------------------
	public new void Update()
	{
		base.Update();
	}


	//---------------------------------------------------------------------
	// ウィンドウ生成時に呼ばれる処理
	//---------------------------------------------------------------------
	public override void OnCreate() 
	{
		// Rebuild runs the same two calls, so the view looks the same when first created and when
		// it becomes active again.
		CommonHeader();
		OpenTransit( m_eTransit );

		// Only the list window gets a command table here; commands from the firing and stock
		// windows are not handled by this view.
		RegCommand( ID_BTN_INFO, new CmdTable( FUNC_BTN_INFO ) );
		RegCommand( ID_BTN_FIRE, new CmdTable( FUNC_BTN_FIRE ) );
		RegCommand( ID_BTN_STOCK, new CmdTable( FUNC_BTN_STOCK ) );
		RegCommand( ID_WND_CHARA_LIST, new CmdTable( FUNC_WND_LIST ) );

		base.OnCreate();
	}


	//-------------------------------------------------------------------------
	// Activeになった（他のウィンドウが離れた）際に呼ばれる処理
	// 再生成
	//-------------------------------------------------------------------------
	public override void Rebuild()
	{
		base.Rebuild();

		// All three content IDs are destroyed whichever one is open, so a mode switch never leaves
		// the old content behind.
		MgrWnd.FindDestroy( ID_WND_CHARA_FIRING );
		MgrWnd.FindDestroy( ID_WND_CHARA_LIST );
		MgrWnd.FindDestroy( ID_WND_STOCK_LIST );

		CommonHeader();
		// OpenTransit reads m_eTransit, so a tab pressed before the rebuild decides which content
		// is opened.
		OpenTransit( m_eTransit );
	}


	//---------------------------------------------------------------------
	// 幅を算出
	//---------------------------------------------------------------------
	public static int CalcWidth()
	{
		// 902 wide, enough to hold the 862-wide GVWndCharaList placed at x 0.
		return 902;
	}


	//---------------------------------------------------------------------
	// 高さを算出
	//---------------------------------------------------------------------
	public static int CalcHeight()
	{
		return MgrSystem.PAGE_HEIGHT;
	}


	//-------------------------------------------------------------------------
	// 共通ヘッダ
	//-------------------------------------------------------------------------
	protected void CommonHeader()
	{
		// Each tab is destroyed and made again under its ID, so repeated calls replace the
		// buttons; only the tab matching m_eTransit is marked selected.
		MgrWnd.FindDestroy( ID_BTN_INFO );
		string _title = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_OFRINFO_BTN_004 );
		GVWndComBtn gvWnd = GVWndComBtn.CreateFunc(new InfoWnd( ID_BTN_INFO, BTN_INFO_X, BTN_Y, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, _title) });
		if( m_eTransit == E_TRANSIT.INFO) {
			// モードに合わせて表示状態を決める
			gvWnd.SetSelected();
		}

		MgrWnd.FindDestroy( ID_BTN_FIRE );
		string _title2 = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_OFRINFO_BTN_001 );
		GVWndComBtn gvWnd2 = GVWndComBtn.CreateFunc(new InfoWnd( ID_BTN_FIRE, BTN_FIRE_X, BTN_Y, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, _title2) });
		if( m_eTransit == E_TRANSIT.FIRE ) {
			// モードに合わせて表示状態を決める
			gvWnd2.SetSelected();
		}

		MgrWnd.FindDestroy( ID_BTN_STOCK );
		string _title3 = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERSTANDBY_02 );
		GVWndComBtn gvWnd3 = GVWndComBtn.CreateFunc(new InfoWnd( ID_BTN_STOCK, BTN_STOCK_X, BTN_Y, 0, 0, this) { PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, _title3) });
		if( m_eTransit == E_TRANSIT.STOCK ) {
			// モードに合わせて表示状態を決める
			gvWnd3.SetSelected();
		}
    }


	//-------------------------------------------------------------------------
	// モードの宣言
	//-------------------------------------------------------------------------
	protected void OpenTransit( E_TRANSIT _transit )
	{
		// A value outside the three cases opens no content window.
		switch(_transit) {
		// 編成
		case E_TRANSIT.INFO:	OpenCharaList();	break;
		case E_TRANSIT.FIRE:	OpenCharaFiring();	break;
		case E_TRANSIT.STOCK:	OpenStockList();	break;
		}
	}


	//-------------------------------------------------------------------------
	// 編成画面
	//-------------------------------------------------------------------------
	protected void OpenCharaList()
	{
		// Content windows start at y nHeaderHeight, 65, below the tabs, and take each class's own
		// CalcWidth and CalcHeight.
		InfoWnd info = new InfoWnd( ID_WND_CHARA_LIST, 0, nHeaderHeight, GVWndCharaList.CalcWidth(), GVWndCharaList.CalcHeight(), this);
		GVWndCharaList charaL = MgrWnd.CreateWindow<GVWndCharaList>( info );
	}


	//-------------------------------------------------------------------------
	// 解雇画面
	//-------------------------------------------------------------------------
	protected void OpenCharaFiring()
	{
		InfoWnd info = new InfoWnd( ID_WND_CHARA_FIRING, 0, nHeaderHeight, GVWndCharaFiring.CalcWidth(), GVWndCharaFiring.CalcHeight(), this);
		GVWndCharaFiring charaF = MgrWnd.CreateWindow<GVWndCharaFiring>( info );
	}


	//-------------------------------------------------------------------------
	// ストック一覧画面
	//-------------------------------------------------------------------------
	protected void OpenStockList()
	{
		InfoWnd info = new InfoWnd( ID_WND_STOCK_LIST, 0, nHeaderHeight, GVWndCharaStock.CalcWidth(), GVWndCharaStock.CalcHeight(), this);
		GVWndCharaStock charaS = MgrWnd.CreateWindow<GVWndCharaStock>( info );
	}


	//-------------------------------------------------------------------------
	// 上記ボタンのコールバック
	//-------------------------------------------------------------------------
	protected bool FUNC_BTN_INFO( int _type, object _param )
	{
		// Type 0 is a tab press; the handler only records the mode and sets m_bInvalidate, while
		// Rebuild and OnCreate read m_eTransit to open the content.
		if( _type == 0 ) {
			m_eTransit = E_TRANSIT.INFO;
			m_bInvalidate = true;
		}
		return true;
	}
	protected bool FUNC_BTN_FIRE( int _type, object _param )
	{
		if( _type == 0 ) {
			m_eTransit = E_TRANSIT.FIRE;
			m_bInvalidate = true;
		}
		return true;
	}
	protected bool FUNC_BTN_STOCK( int _type, object _param )
	{
		if( _type == 0 ) {
			m_eTransit = E_TRANSIT.STOCK;
			m_bInvalidate = true;
		}
		return true;
	}

	/// <summary>
	/// Relays commission types 23 to 25 from GVWndCharaList one level up with PostCommand under
	/// this view's ID and returns true; any other type returns false.
	/// </summary>
	protected bool FUNC_WND_LIST( int _type, object _param )
	{
		switch( _type ) {
		case 23:    // COMMISSION_ガーン
		case 24:    // COMMISSION_ばーん
		case 25:    // COMMISSION_ごーん
			// WndChild.TRAN_BACK_COMMISSION 再生のためPostCommandに変える
			PostCommand(ID, _type, _param );
			return true;
        }
		return false;
	}
}
