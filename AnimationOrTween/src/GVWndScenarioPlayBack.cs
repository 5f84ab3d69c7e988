/*
 * Shows one page of the playback scenario chapter list, with page buttons, and asks for
 * confirmation before a chosen chapter is played back. OnCreate runs MakeList before
 * MakePageButton because MakeList sets m_nTotalScenarioCnt, which the page buttons are built from.
 * MakeList reads the current page from the page-button child, so each page command (type 23)
 * rebuilds the list for that page. Choosing a filled slot (type 10) opens a yes/no window, and
 * CB_CONFIRM queues playback and may move to the scenario scene.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVWndScenarioPlayBack : WndBase
{
	private const int				SHOW_NUM			= 5;					//   表示数.
	private const int				MAX_PAGE_VIEW_NUM	= 15;					//   表示数.
	private const int				X_CHILD				= 48;					//   表示X座標.
	private const int				Y_CHILD				= 18;					//   表示Y座標.
	private const int				PAGE_X				= 209;					//   PageX座標.
	private const int				PAGE_Y				= 382;					//   PageY座標.

	/// <summary>
	/// Each instance takes fresh IDs for its two child windows; the same IDs are used to find,
	/// create and route commands to those children.
	/// </summary>
	private int						ID_CHILD_SCENARIO_LIST = MgrWnd.GetNewWindowID( );
	private int						ID_CHILD_PAGE_BTNS = MgrWnd.GetNewWindowID( );

	private List<GVSPItemScenario>	m_arScenario;
	private int						m_nTotalScenarioCnt;

	public GVWndScenarioPlayBack()
		 : base()
	{
	}

	// 初期化.
	private new void Start()
	{
		base.Start();
	}
	
	// Update is called once per frame
	private new void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		this.MakeList();
		this.MakePageButton();

		this.RegCommand( this.ID_CHILD_SCENARIO_LIST, new CmdTable( this.FUNC_CHILD_SCENARIO_LIST ) );
		this.RegCommand( this.ID_CHILD_PAGE_BTNS, new CmdTable( this.FUNC_CHILD_PAGEBTNS ) );
		base.OnCreate( );
	}
	
	public static int CalcWidth(){
		return 862;
	}

	public static int CalcHeight(){
		return 460;
	}

	/**
	* @brief  一覧の生成.
	**/
	protected void MakeList()
	{
		S_RECV_PLAY_BACK_SCENARIO_READY_DATA work = MgrGVRecv.GetPlayBackScenario();		// フィックス.
		if( work == null ) return;

		//ページ計算.
		int offset = 0;
		// The page-button child is absent on the first call from OnCreate, so the first build
		// always starts at offset 0.
		GVChildPageButtons child = MgrWnd.Find( this.ID_CHILD_PAGE_BTNS ) as GVChildPageButtons;
		if( null != child ) {
			offset = MAX_PAGE_VIEW_NUM * child.CUR_PAGE;
		}
		// An offset equal to the chapter count passes this check; it gives no real entries, and
		// the list is then filled with five empty slots.
		if( offset > work.CHAPTER_ID.Length ) {
			Debug.LogError( "Overflow : Index = " + offset );
			return ;
		}

		//エラーチェック.
		this.m_nTotalScenarioCnt = work.CHAPTER_ID.Length;

		// リスト作成.
		this.m_arScenario = new List<GVSPItemScenario>();
		// Takes at most MAX_PAGE_VIEW_NUM chapters from offset; with 20 chapters, page 1 gives
		// offset 15, tmp 5, and entries 15 to 19.
		int tmp = (work.CHAPTER_ID.Length - offset);
		for( int n1 = offset + ( tmp > MAX_PAGE_VIEW_NUM ? MAX_PAGE_VIEW_NUM : tmp ), n = offset; n < n1; n++ ) {
			GVSPItemScenario item = new GVSPItemScenario( n, work.CHAPTER_ID[n] );
			this.m_arScenario.Add( item );
		}

		// 空枠の作成.
		for( int n1 = this.m_arScenario.Count > SHOW_NUM ? MAX_PAGE_VIEW_NUM : SHOW_NUM, n = this.m_arScenario.Count; n < n1; n++ ) {
			GVSPItemScenario item = new GVSPItemScenario( n, 0 );
			this.m_arScenario.Add( item );
		}

		// 存在していない場合はなにもしない.
		if( 0 == this.m_arScenario.Count ) return ;

		// 生成/再構築.
		GVChildListScenario list = MgrWnd.Find<GVChildListScenario>( this.ID_CHILD_SCENARIO_LIST );
		// The list window is created once; later page changes only refresh its items.
		if( list == null ){
			GVSPListScenario lpLScenario = new GVSPListScenario( SHOW_NUM, this.m_arScenario.Count, m_arScenario );
			int cw = GVChildListScenario.CalcWidth();
			int ch = GVChildListScenario.CalcHeight( SHOW_NUM );
			MgrWnd.CreateWindow<GVChildListScenario>( new InfoWnd( this.ID_CHILD_SCENARIO_LIST, X_CHILD, Y_CHILD, cw, ch, this )
					{ PARAM = lpLScenario, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
		} else {
			list.Refresh( this.m_arScenario );
		}
	}

	/**
	* @brief  ページ.
	**/
	protected void MakePageButton()
	{
		// 存在している場合は消す.
		MgrWnd.FindDestroy( this.ID_CHILD_PAGE_BTNS );

		int w = GVChildPageButtons.CalcWidth( );
		int h = GVChildPageButtons.CalcHeight( );

		MgrWnd.CreateWindow<GVChildPageButtons>( new InfoWnd( this.ID_CHILD_PAGE_BTNS, PAGE_X, PAGE_Y, w, h, this )
					{ PARAM = new GVCPPageButtons( this.m_nTotalScenarioCnt, MAX_PAGE_VIEW_NUM ) } );
	}

	/**
	* @brief  リスト選択時のイベント.
	**/
	protected bool FUNC_CHILD_SCENARIO_LIST( int _nType, object _param )
	{
		switch( _nType ) {
		case 10:
			GVSPItemScenario item = _param as GVSPItemScenario;
			// Empty padding slots and chapters missing from fix data are treated as handled
			// without opening a window.
			if( item == null || item.SCENARIO_ID == 0 ) return true ;

			S_FIX_SCENARIO_CHAPTER chapter = MgrGVFix.FindDataScenarioChapter( item.SCENARIO_ID );	// Fix
			if( chapter == null ) return true ;

			string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ALBUM_21);

			// The selected item goes with the confirmation window, and CB_CONFIRM reads its
			// SCENARIO_ID back.
			GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI, item )
				, this.CB_CONFIRM, null, false, true );
			break;

		default:
			return false;
		}

		return true ;
	}

	/**
	* @brief  ページングボタン.
	**/
	protected bool FUNC_CHILD_PAGEBTNS( int _type, object _param )
	{
		switch( _type ) {
		case 23:
			this.MakeList();
			break;

		default :
			return false;
		}

		return true;
	}

	/**
	* @brief  確認ウィンドウコールバックイベント.
	**/
	protected void CB_CONFIRM( object _param )
	{
		GVSPItemScenario item = _param as GVSPItemScenario;

		MgrGVFlashBack.AddPlayBack( item.SCENARIO_ID );

		// The playback ID is added first; the reserve, return scene and scene move happen only
		// while MgrGVFlashBack reports it is active.
		if( MgrGVFlashBack.IsActive( ) ) {
			MgrGVApp.ReserveCom( E_COM_RESERVE.SCENARIO_PLAY_BACK );
			MgrGVFlashBack.SetNextScene( E_SYS_SCENE.ALBUM );
			MgrGVFlashBack.MoveToScenario( );
		}
	}
}
