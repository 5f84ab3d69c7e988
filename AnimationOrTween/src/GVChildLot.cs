/*
 * Builds a paged panel that shows one scout or lottery entry from the parameter's LIST at a time,
 * with three category tab buttons, a banner, explanation and price text, an execute button and
 * category-specific info buttons. OnCreate, ChangeLeft and ChangeRight each create a fresh main
 * window and fill it through MakeParts, which picks the scout or lot layout from the parameter's
 * TYPE. m_nIndex is the shared cursor into LIST and wraps at both ends, and m_arBtnID holds the
 * tab button IDs of the current build. Button presses become E_COM commands posted to this
 * window's ID, or open modal table and rule windows.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 採用・開発 表示窓
/// </summary>
public class GVChildLot : ChildBase
{
	////////////////////////////////////////////////////
	// 定数定義
	////////////////////////////////////////////////////
	const int X_BANNER = 18;
	const int Y_BANNER = 76;
	/// <summary>
	/// X_EXPLAIN is also the x position of the warning label in MakeParts, and Y_SALE places the
	/// sale price line between the explanation and the execute button.
	/// </summary>
	const int X_EXPLAIN = 148;
	const int Y_EXPLAIN = 181;
	const int Y_SALE = 252;
	const float SLIDE_TIME = 0.2f;
	const int FONT_SIZE = 20;

	////////////////////////////////////////////////////
	// メンバ変数宣言
	////////////////////////////////////////////////////
	// UI ID
	int ID_WND_MAIN = MgrWnd.GetNewWindowID();
	/// <summary>
	/// ID_WND_TEMP is only destroyed and checked for a running tween in this class; it is never
	/// created here.
	/// </summary>
	int ID_WND_TEMP = MgrWnd.GetNewWindowID();
	int ID_WND_CARD = MgrWnd.GetNewWindowID();
	int ID_SPR_PICKUP = MgrWnd.GetNewWindowID();
	int ID_WND_SHIP_MODEL = MgrWnd.GetNewWindowID();
	int ID_CHILD_PROB_TABLE = MgrWnd.GetNewWindowID();
	int ID_BTN_EXEC = MgrWnd.GetNewWindowID();
	int ID_BTN_PARTS_1 = MgrWnd.GetNewWindowID();
	int ID_BTN_PARTS_2 = MgrWnd.GetNewWindowID();
	int ID_BTN_SCOUT_SP_TABLE = MgrWnd.GetNewWindowID();
	int ID_BTN_SCOUT_SP_RULE = MgrWnd.GetNewWindowID();
	int ID_BTN_PAYMENT_INFO = MgrWnd.GetNewWindowID();
	/// <summary>
	/// One window ID per parts icon slot in MakeLot. The size 9 must match _cube_max there, because
	/// slot i is destroyed and recreated through ID_SLOT_DISP[i].
	/// </summary>
	int[] ID_SLOT_DISP = new int[9];

	// データ
	int m_nIndex;
	/// <summary>
	/// Card ID last picked by MakeScout. Zero means no pick yet, and a temp build reuses a non-zero
	/// value instead of its own random pick.
	/// </summary>
	int m_nLastRecommand;
	/// <summary>
	/// Ship ID of the blueprint picked in MakeLot, handed to the ship model window.
	/// </summary>
	int m_nShipID;

	// ボタンUI実体
	List<int> m_arBtnID;

	////////////////////////////////////////////////////
	// 列挙子定義
	////////////////////////////////////////////////////
	public enum E_COM
	{
		/// <summary>
		/// The members after INVALID count up from 22, so EXEC_SCOUT is 23, EXEC_LOT 24 and
		/// SWITCH_TAB 25. These ints are what PostCommand sends, so inserting or reordering members
		/// changes the numbers the receiver sees.
		/// </summary>
		INVALID = 22,

		EXEC_SCOUT,
		EXEC_LOT,
		SWITCH_TAB,
		EXEC_SCOUT_RETRY,
		EXEC_LOT_RETRY,
		FINISH_SCOUT_RETRY,
		FINISH_LOT_RETRY,
	}

	////////////////////////////////////////////////////
	// 生成・破棄系
	////////////////////////////////////////////////////
	public GVChildLot() { }
	public void Start() { base.Start(); }
	public void Update() { base.Update(); }

	/// <summary>
	/// The nine slot IDs are allocated before MakeParts runs, because MakeLot destroys and creates
	/// the parts icons by those IDs. m_arBtnID must exist before the tab builders append to it.
	/// base.OnCreate runs only after every part and command is in place.
	/// </summary>
	public override void OnCreate()
	{
		m_arBtnID = new List<int>();

		for( int i = 0; i < 9; i++ )
		{
			ID_SLOT_DISP[i] = MgrWnd.GetNewWindowID();
		}
		
		// メインウィンドウ
		InfoWnd _window = new InfoWnd( ID_WND_MAIN, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this );
		
		// 中身
		WndBase _wnd = MgrWnd.CreateWindow<WndBase>( _window );
		// m_nIndex is still its default 0 here, so the first entry in LIST is shown first. bTemp
		// is false, so the tab buttons and the full result are built.
		MakeParts( _wnd, m_nIndex, ID_BTN_EXEC, false );


		// The table and rule buttons are created later under these fixed IDs inside MakeScout and
		// MakeLot, so their handlers are registered once here and not on each rebuild.
		RegCommand( ID_BTN_PARTS_1, new CmdTable( FUNC_PARTS_GACHA_TABLE ) );
		RegCommand( ID_BTN_PARTS_2, new CmdTable( FUNC_PARTS_RULE ) );

		RegCommand( ID_BTN_SCOUT_SP_TABLE, new CmdTable( FUNC_SCOUT_SP_TABLE ) );
		RegCommand( ID_BTN_SCOUT_SP_RULE, new CmdTable( FUNC_BTN_SCOUT_SP_RULE ) );

		RegCommand( ID_BTN_PARTS_2, new CmdTable( FUNC_BTN_SCOUT_SP_RULE ) );
		base.OnCreate();
	}

	////////////////////////////////////////////////////
	// 操作系
	////////////////////////////////////////////////////

	public void ChangeLeft()
	{
		// Page changes are ignored while the main or temp window is still tweening, so an old
		// window is never destroyed in the middle of its animation.
		if( IsActiveMove() == true )
			return;

		// Left steps forward through LIST and wraps from the last entry to the first.
		IncIndex();

		MgrWnd.FindDestroy( ID_WND_MAIN );
		MgrWnd.FindDestroy( ID_WND_TEMP );
		// The list must be emptied before rebuilding. MakeScoutBtn and MakeLotBtn read
		// m_arBtnID[0..2] as the buttons they just made, and stale IDs from the destroyed window
		// would sit in those slots.
		m_arBtnID.Clear();

		// 新ウィンドウ
		InfoWnd _window = new InfoWnd( ID_WND_MAIN, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this );
		WndBase _wnd = MgrWnd.CreateWindow<WndBase>( _window );
		MakeParts( _wnd, m_nIndex, ID_BTN_EXEC, false );
	}

	public void ChangeRight()
	{
		if( IsActiveMove() == true )
			return;

		// Right steps backward and wraps from the first entry to the last. Otherwise this mirrors
		// ChangeLeft.
		DeclIndex();

		MgrWnd.FindDestroy( ID_WND_MAIN );
		MgrWnd.FindDestroy( ID_WND_TEMP );
		m_arBtnID.Clear();

		// 新ウィンドウ
		InfoWnd _window = new InfoWnd( ID_WND_MAIN, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth(), CalcHeight(), this );
		WndBase _wnd = MgrWnd.CreateWindow<WndBase>( _window );
		MakeParts( _wnd, m_nIndex, ID_BTN_EXEC, false );
	}

	////////////////////////////////////////////////////
	// 補助系
	////////////////////////////////////////////////////
	public static int CalcWidth()
	{
		// Fixed panel size of 855 by 430, used for every main window this class creates.
		return 855;
	}

	public static int CalcHeight()
	{
		return 430;
	}

	/// <summary>
	/// bTemp skips the tab buttons and changes how the entry is picked and which IDs are used.
	/// nBtnID becomes the execute button's ID. The scout or lot body is built first, then the
	/// execute button, the warning text and the footer guide text.
	/// </summary>
	protected void MakeParts( WndBase wndTarget, int nIndex, int nBtnID, bool bTemp )
	{
		GVCPChildLot _param = GetParam<GVCPChildLot>();

		switch( _param.TYPE )
		{
		case GVCPChildLot.E_TYPE.SCOUT:
			if( !bTemp )
				MakeScoutBtn( wndTarget );
			MakeScout( wndTarget, nIndex, bTemp );
			break;

		case GVCPChildLot.E_TYPE.LOT:
			if( !bTemp )
				MakeLotBtn( wndTarget );
			MakeLot( wndTarget, nIndex, bTemp );
			break;
		}

		// The execute button's position is the same for both types.
		int _x = 42;
		int _y = 270;

		InfoWnd _btn_exec = new InfoWnd( nBtnID, _x, _y, 0, 0, wndTarget ); //widget（ボタン）
		// The button parameter carries the panel type and the ID of the entry at nIndex, which the
		// gacha button uses for its own display.
		GVCPGachaBtn _gcp_btn = new GVCPGachaBtn( _param.TYPE, _param.LIST[nIndex].ID );
		_btn_exec.PARAM = _gcp_btn;
		GVChildGachaButton _fnc = GVChildGachaButton.CreateFunc( _btn_exec );


		// 有効・無効判定
		bool _is_enable = true;
		string _warning_msg = string.Empty;
		// CheckGachaButtonStatus may clear _is_enable and fill _warning_msg through the refs. Both
		// start in their permissive state, so an entry the check leaves alone stays enabled with
		// no warning.
		GVWndLot.CheckGachaButtonStatus( _param.CATEGORY, _param.LIST[nIndex].ID, ref _is_enable, ref _warning_msg );

		// 有効
		if( _is_enable == true )
		{
			// Only an enabled button gets a command handler. A disabled one is greyed out and has
			// no FUNC_BTN_EXEC attached, so it cannot post EXEC_SCOUT or EXEC_LOT.
			RegCommand( nBtnID, new CmdTable( FUNC_BTN_EXEC ) );
		}
		// 無効
		else
		{
			_fnc.SetEnable( false, true );
		}

		// 警告メッセージがある場合
		if( _warning_msg != string.Empty )
		{
			// The warning sits below the execute button at y 366, centred in a text area 16 wide.
			int _y2 = 366;
			int _fs = MgrSystem.FS_W12;
			InfoWnd _lbl = new InfoWndLbl( MgrWnd.GetNewWindowID(), _warning_msg, DefsCol.UI, X_EXPLAIN, _y2, _fs, wndTarget );
			_lbl.PARAM = new GVWPTextArea( 16, 0, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
			GVWndTextArea.CreateFunc( _lbl );
		}

		// 人員募集/技術開発共通メッセージ
		GVWndFooter _footer = MgrWnd.Find( 16 ) as GVWndFooter;

		switch( _param.CATEGORY )
		{
		case E_LOTTERY_CATEGORY.OFFICER_SP:
			_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_GUIDE_001 ) );
			break;

		case E_LOTTERY_CATEGORY.OFFICER:
			_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_GUIDE_002 ) );
			break;

		case E_LOTTERY_CATEGORY.OFFICER_CKT:
			_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_GUIDE_003 ) );
			break;

		case E_LOTTERY_CATEGORY.EVENT:
			_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_EVDSPN_GUIDE_001 ) );
			break;

		case E_LOTTERY_CATEGORY.PARTS_SP:
			_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_GUIDE_001 ) );
			break;

		case E_LOTTERY_CATEGORY.PARTS_CKT:
			_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_GUIDE_002 ) );
			break;

		case E_LOTTERY_CATEGORY.PARTS:
			_footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_GUIDE_003 ) );
			break;

		default:
			Debug.LogError( "No Case MSG" );
			break;
		}
	}

	// タブボタンの作成
	protected void MakeScoutBtn( WndBase wndTarget )
	{
		// Builds three tab buttons. _btn_message, _categories and the created windows are parallel
		// arrays, so index i always names the same tab.
		InfoWnd[] _windows = new InfoWnd[3];
		int _eID = (int)E_SYS_BTN.GENERIC_TAB;
		int _w = MgrGVAtlas.WidthBtn( _eID );
		int _h = MgrGVAtlas.HeightBtn( _eID );
		string[] _btn_message =
		{
			MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_01 ), //スカウト
			MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_02 ), //スカウトチケット
			MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_03 ), //人員募集
		};
		E_LOTTERY_CATEGORY[] _categories =
		{
			E_LOTTERY_CATEGORY.OFFICER_SP,
			E_LOTTERY_CATEGORY.OFFICER_CKT,
			E_LOTTERY_CATEGORY.OFFICER,
		};
		
		for( int i = 0; i < 3; i++ )
		{
			int _id = MgrWnd.GetNewWindowID();
			// IDs are appended in creation order, so m_arBtnID[i] matches _categories[i] only if
			// the list was empty on entry.
			m_arBtnID.Add( _id );

			_windows[i] = new InfoWnd( _id, 0, 0, _w, _h, wndTarget ); //widget（スカウト/スカウトチケット/人員募集）
			GVWPComBtn _para = new GVWPComBtn( (E_SYS_BTN)_eID, _btn_message[i] );
			_para.SetFontSize( MgrSystem.FS_W12 );
			_para.SetSize( 104, 40 );
			_windows[i].PARAM = _para;
			
			RegCommand( _id, new CmdTable( FUNC_BTN_TAB ) );
		}	
		
		// The sizer lays the three buttons out in a row with a 2-pixel gap after each, creating
		// them at offset (2, 0). This also makes the GVWndComBtn windows that the lock and select
		// steps below look up with Find.
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		for( int i = 0; i < 3; i++ )
		{
			m_Sizer.Insert( new MgrWnd.CreateFunc( GVWndComBtn.CreateFunc ), _windows[i], _categories[i] );
			m_Sizer.InsertHBlank( 2 );
		}
		m_Sizer.EndHorizontal();
		m_Sizer.Create( 2, 0 );

		// 解放条件を満たしていない場合はスカウト以外激サイはロック
		if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.SPECIAL_SCOUT ) == false )
		{
			for( int i = 0; i < 3; i++ )
			{
				if( _categories[i] == E_LOTTERY_CATEGORY.OFFICER )
				{} //人員募集は継続
				else
				{
					GVWndComBtn _btn = MgrWnd.Find( m_arBtnID[i] ) as GVWndComBtn;
					if( _btn != null )
					{
						_btn.SetEnable( false, true );
						ReleaseCommand( m_arBtnID[i] );
					}
				}
			}
		}
		
		// スロットの中身が変わったら、選択中のボタンも変える
		GVCPChildLot _param = GetParam<GVCPChildLot>();
		// Marks the tab whose category equals the panel's CATEGORY as selected. When CATEGORY is
		// EVENT, none of the three matches, and every tab is disabled and loses its handler.
		for( int i = 0; i < _categories.Length; i++ )
		{
			if( _categories[i] == _param.CATEGORY )
			{
				GVWndComBtn _btn = MgrWnd.Find( m_arBtnID[i] ) as GVWndComBtn;
				_btn.SetSelected();
			}
			if( _param.CATEGORY == E_LOTTERY_CATEGORY.EVENT )
			{
				GVWndComBtn _btn = MgrWnd.Find( m_arBtnID[i] ) as GVWndComBtn;
				if( _btn != null )
				{
					_btn.SetEnable( false, true );
					ReleaseCommand( m_arBtnID[i] );
				}
			}
		}
	}
	
	/// <summary>
	/// Same layout and ordering rules as MakeScoutBtn, for the PARTS_SP, PARTS_CKT and PARTS tabs.
	/// </summary>
	protected void MakeLotBtn( WndBase wndTarget )
	{
		InfoWnd[] _windows = new InfoWnd[3];
		int _eID = (int)E_SYS_BTN.GENERIC_TAB;
		int _w = MgrGVAtlas.WidthBtn( _eID );
		int _h = MgrGVAtlas.HeightBtn( _eID );
		string[] _btn_message = 
		{
			MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_01 ), //設計図
			MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINCOM_02 ), //設計図チケット
			MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_MATERIALS ), //パーツ
		};
		E_LOTTERY_CATEGORY[] _categories = 
		{
			E_LOTTERY_CATEGORY.PARTS_SP,
			E_LOTTERY_CATEGORY.PARTS_CKT,
			E_LOTTERY_CATEGORY.PARTS,
		};
		
		for( int i = 0; i < 3; i++ )
		{
			int _id = MgrWnd.GetNewWindowID();
			m_arBtnID.Add( _id );
			
			_windows[i] = new InfoWnd( _id, 0, 0, _w, _h, wndTarget ); //widget（設計図/設計図チケット/パーツ）
			_windows[i].PARAM = new GVWPComBtn( (E_SYS_BTN)_eID, _btn_message[i] );

			GVWPComBtn _para = new GVWPComBtn( (E_SYS_BTN)_eID, _btn_message[i] );
			_para.SetFontSize( MgrSystem.FS_W12 );
			_para.SetSize( 104, 40 );
			_windows[i].PARAM = _para;
			
			RegCommand( _id, new CmdTable( FUNC_BTN_TAB ) );
		}	
		
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		for( int i = 0; i < 3; i++ )
		{
			m_Sizer.Insert( new MgrWnd.CreateFunc( GVWndComBtn.CreateFunc ), _windows[i], _categories[i] );
			m_Sizer.InsertHBlank( 2 );
		}
		m_Sizer.EndHorizontal();
		m_Sizer.Create( 2, 0 );

		// 解放条件を満たしていない場合はタブをロック
		if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.SPECIAL_EQUIP ) == false )
		{
			for( int i = 0; i < 3; i++ )
			{
				GVWndComBtn _btn = MgrWnd.Find( m_arBtnID[i] ) as GVWndComBtn;
				if( _btn != null )
				{
					_btn.SetEnable( false, true );
					ReleaseCommand( m_arBtnID[i] );
				}
			}
		}
				
		// スロットの中身が変わったら、選択中のボタンも変える
		GVCPChildLot _param = GetParam<GVCPChildLot>();
		for( int i = 0; i < _categories.Length; i++ )
		{
			if( _categories[i] == _param.CATEGORY )
			{
				GVWndComBtn _btn = MgrWnd.Find( m_arBtnID[i] ) as GVWndComBtn;
				_btn.SetSelected();
			}
		}	
	}
	
	/// <summary>
	/// Returns without drawing anything if the entry is not a scout record, or if its card or
	/// officer is missing. MakeParts still adds the execute button afterwards.
	/// </summary>
	protected void MakeScout( WndBase wndTarget, int nIndex, bool bTemp )
	{
		GVCPChildLot _param = GetParam<GVCPChildLot>();
		S_FIX_SCOUT_MANAGE _scout_mng = _param.LIST[nIndex] as S_FIX_SCOUT_MANAGE;
		if( _scout_mng == null )
			return;

		// A temp build shows the last recommended card when one exists and falls back to a fresh
		// random pick when m_nLastRecommand is 0.
		int _card_id = _scout_mng.GetRandID();
		if( bTemp == true )
		{
			_card_id = ( m_nLastRecommand != 0 ) ? m_nLastRecommand : _card_id;
		}
		else
		{
			m_nLastRecommand = _card_id;
		}
		m_nLastRecommand = _card_id;
		
		S_FIX_CARD _recommand_card = MgrGVFix.FindDataCard( _card_id );
		if( _recommand_card == null )
			return;

		S_FIX_OFFICER _recommand_officer = MgrGVFix.FindDataOfficer( _recommand_card.OFFICER_ID );
		if( _recommand_officer == null )
			return;
		
		// 画像でっかいの
		IWScout _iw_banner = new IWScout( _scout_mng.BANNER_CGID, X_BANNER, Y_BANNER, wndTarget );
		MgrWnd.CreateSpr( _iw_banner );

		string _explayn_text = _scout_mng.EXP;
		// Only OFFICER entries that are not free format EXP with the price as {0} and the count as
		// {1}. Other entries show EXP unchanged.
		if( _scout_mng.CATEGORY == (int)E_LOTTERY_CATEGORY.OFFICER )
		{
			if( _scout_mng.IsFree() == false )
			{
				_explayn_text = string.Format( _explayn_text, _scout_mng.GetPrice(), _scout_mng.GetNum(true) );
			}
		}
		GVWndTextArea.CreateFunc( new InfoWndLbl( _explayn_text, DefsCol.UI, X_EXPLAIN, Y_EXPLAIN, MgrSystem.FS_W14, wndTarget ) { PARAM = new GVWPTextArea( 16, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) } );
		int _fs = MgrSystem.FS_W16;
		InfoWndLbl _name = new InfoWndLbl( _recommand_officer.NAME_FULL, DefsCol.UI, 299, 50, _fs, wndTarget );
		MgrWnd.CreateLbl( _name );

		// お値段
		if( _scout_mng.IsSale() == true )
		{
			int _num = _scout_mng.VARIOUS_NUM;
			int _price = _scout_mng.SALE_PRICE;
			string _price_msg = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_DISPENCER_DISCOUNTMSG_1, _num, _price );
			if( _scout_mng.IsDiscountSale() == true )
			{
				_price = _scout_mng.GetPrice();
				_price_msg = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_DISPENCER_DISCOUNTMSG_2, _price );
			}
			// MEMO フォントサイズ小さい
			InfoWndLbl _lbl_sale = new InfoWndLbl( _price_msg, DefsCol.UI_BLUE, X_EXPLAIN, Y_SALE, MgrSystem.FS_W12, wndTarget, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
			MgrWnd.CreateLbl( _lbl_sale );
		}

		// 縦長ガジェット
		int _id = ( bTemp == true ) ? MgrWnd.GetNewWindowID() : ID_WND_CARD;
		InfoWnd _wnd_officer = new InfoWnd( _id, 294, Y_BANNER, 260, 345, wndTarget ); //widget（縦長窓）
		GVWPOfficer _para_officer = new GVWPOfficer( GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON );
		_para_officer.SetScoutInfo( _recommand_card.ID );
		_wnd_officer.PARAM = _para_officer;
		MgrWnd.CreateWindow<GVWndOfficer>( _wnd_officer );

		// FUNC_WND_CARD fades the pickup sprite in or out as the card turns front or back.
		RegCommand( ID_WND_CARD, new CmdTable( FUNC_WND_CARD ) );

		// ステータス
		InfoWnd _wnd_stats = new InfoWnd( 569, 75, GVChildOfficerStats.CalcWidth( E_FLAG_PARAM_OD.SCOUT ), GVChildOfficerStats.CalcHeight( E_FLAG_PARAM_OD.SCOUT ), wndTarget ); //widget（ステータス表示窓）
		GVCPOfficerDetail _para_officer_detail = new GVCPOfficerDetail( 4 );
		_para_officer_detail.SetScoutData( _recommand_card.ID );
		_wnd_stats.PARAM = _para_officer_detail;
		MgrWnd.CreateWindow<GVChildOfficerStats>( _wnd_stats );

		// ページ数
		int _page_max = _param.LIST.Count;
		int _page_num = m_nIndex + 1;
		int _x_lbl_page = 16;
		int _y_lbl_page = 16;

		string _page_text = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_PAGE, _page_num.ToString(), _page_max.ToString() );
		InfoWndLblR _win_lbl_page = new InfoWndLblR( _page_text, DefsCol.UI, _x_lbl_page, _y_lbl_page, MgrSystem.FS_W16, wndTarget );
		WndLbl.CreateFunc( _win_lbl_page );
		
		// アイテムイラスト
		int _id_item = ( bTemp == true ) ? MgrWnd.GetNewWindowID() : ID_SPR_PICKUP;
		MgrWnd.CreateSpr( new IWIconSpr( _id_item, Y_BANNER, 330, 300, wndTarget ) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );

		// スロット情報
		MgrWnd.FindDestroy( ID_BTN_SCOUT_SP_TABLE );
		MgrWnd.FindDestroy( ID_BTN_SCOUT_SP_RULE );
		MgrWnd.FindDestroy( ID_BTN_PAYMENT_INFO );

		// Rows sit at y 275, 323 and 371. _y4 equals _y3, so a category with a single button puts
		// it in the third row.
		int _x = 559;
		int _base_y = 275;
		int _y1 = _base_y;
		int _y2 = _base_y + 48;
		int _y3 = _base_y + 48 + 48;
		int _y4 = _y3;

		int _w = 299;
		int _h = 41;

		switch( _param.CATEGORY )
		{
		// OFFICER_SP gets two buttons: a chance table that carries the scout entry ID, and a rule
		// button in the second row. FUNC_BTN_SCOUT_SP_RULE casts its parameter to
		// GVWndLotAbout.E_KIND, matching the kinds set here.
		case E_LOTTERY_CATEGORY.OFFICER_SP:
			string _text_btn = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_001 );
			InfoWnd _win_btn_1 = new InfoWnd( ID_BTN_SCOUT_SP_TABLE, _x, _y1, 0, 0, wndTarget );
			GVWPComBtn _para_btn_sp_1 = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _text_btn );
			_para_btn_sp_1.SetSize( _w, _h );
			_win_btn_1.PARAM = _para_btn_sp_1;
			GVWndComBtn _btn_fnc_1 = GVWndComBtn.CreateFunc( _win_btn_1 );
			_btn_fnc_1.SetParam( _scout_mng.ID );
			
			string _text_btn_2 = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_002 );
			InfoWnd _win_btn_2 = new InfoWnd( ID_BTN_SCOUT_SP_RULE, _x, _y2, 0, 0, wndTarget );
			GVWPComBtn _para_btn_sp_2 = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _text_btn_2 );
			_para_btn_sp_2.SetSize( _w, _h );
			_win_btn_2.PARAM = _para_btn_sp_2;
			GVWndComBtn _btn_fnc_2 = GVWndComBtn.CreateFunc( _win_btn_2 );
			_btn_fnc_2.SetParam( GVWndLotAbout.E_KIND.JEWEL_SCOUT );
			break;
		
		case E_LOTTERY_CATEGORY.OFFICER_CKT:
			string _text_btn_4 = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_004 );
			InfoWnd _win_btn_4 = new InfoWnd( ID_BTN_SCOUT_SP_RULE, _x, _y4, 0, 0, wndTarget );
			GVWPComBtn _para_btn_4 = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _text_btn_4 );
			_para_btn_4.SetSize( _w, _h );
			_win_btn_4.PARAM = _para_btn_4;
			GVWndComBtn _btn_fnc_4 = GVWndComBtn.CreateFunc( _win_btn_4 );
			_btn_fnc_4.SetParam( GVWndLotAbout.E_KIND.TICKET_SCOUT );
			break;
		
		case E_LOTTERY_CATEGORY.OFFICER:
			string _text_btn_3 = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_LINK_003 );
			InfoWnd _win_btn_3 = new InfoWnd( ID_BTN_SCOUT_SP_RULE, _x, _y4, 0, 0, wndTarget );
			GVWPComBtn _para_btn_3 = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _text_btn_3 );
			_para_btn_3.SetSize( _w, _h );
			_win_btn_3.PARAM = _para_btn_3;
			GVWndComBtn _btn_fnc_3 = GVWndComBtn.CreateFunc( _win_btn_3 );
			_btn_fnc_3.SetParam( GVWndLotAbout.E_KIND.POINT_SCOUT );
			break;
		}
	}
		
	/// <summary>
	/// Returns early when the entry is not a lot record or its rarity table is missing. The banner,
	/// explanation and price are drawn for every build, and the picked result only when bTemp is
	/// false.
	/// </summary>
	protected void MakeLot( WndBase wndTarget, int nIndex, bool bTemp )
	{
		////////////////////
		// Master Data
		GVCPChildLot _param = GetParam<GVCPChildLot>();
		S_FIX_LOT_MANAGE _lot_mng = _param.LIST[ nIndex ] as S_FIX_LOT_MANAGE;
		if( _lot_mng == null )
			return;

		////////////////////
		// Joined Rarity
		S_FIX_LOT_RARITY _fix_limit = MgrGVFix.FindDataLotRarity( _lot_mng.RARITY_TABLE_ID );
		if( _fix_limit == null )
			return;

		////////////////////
		// CG Banner
		IWScout _iw = new IWScout( _lot_mng.BANNER_CGID, X_BANNER, Y_BANNER, wndTarget );
		MgrWnd.CreateSpr( _iw );
		
		GVWndTextArea.CreateFunc( new InfoWndLbl( _lot_mng.EXP, DefsCol.UI, X_EXPLAIN, Y_EXPLAIN, MgrSystem.FS_W14, wndTarget ) { PARAM = new GVWPTextArea( 16, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL ) } );

		// お値段
		if( _lot_mng.IsSale() == true )
		{
			int _num = _lot_mng.VARIOUS_NUM;
			int _price = _lot_mng.SALE_PRICE;
			string _price_msg = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_DISPENCER_DISCOUNTMSG_1, _num, _price );
			if( _lot_mng.IsDiscountSale() == true )
			{
				_price = _lot_mng.GetPrice();
				_price_msg = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_DISPENCER_DISCOUNTMSG_2, _price );
			}

			InfoWndLbl _lbl_sale = new InfoWndLbl( _price_msg, DefsCol.UI_BLUE, X_EXPLAIN, Y_SALE, MgrSystem.FS_W14, wndTarget, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
			MgrWnd.CreateLbl( _lbl_sale );
		} 

		////////////////////
		// Lot BluePrint Result
		if( bTemp == false )
		{
			// The blueprint comes from a mission-assigned ID when the campaign list gives a
			// non-zero one, from the entry's own random pick when it is marked recommended, and
			// from the loop below otherwise.
			int _rand_id = 0;
			S_FIX_BLUE_PRINT _fix_bp = null;

			int _ex_id = MgrGVPlayer.CAMPAIGN_LIST.GetExBlueprintID( _lot_mng.ID );
			// 設計図確殺ミッション
			if( _ex_id != 0 )
			{
				_rand_id = _ex_id;
				_fix_bp = MgrGVFix.FindDataBluePrint( _rand_id );
			}
			// おすすめフラグの場合
			else if( _lot_mng.IsRecommend() == true )
			{
				_rand_id = _lot_mng.GetRandID();
				_fix_bp = MgrGVFix.FindDataBluePrint( _rand_id );
			}
			else
			{
				// This loop keeps drawing until a blueprint passes the rarity table, the free or
				// paid weight filter for mixed categories, and has RARITY of 3 or more. The tries
				// are capped at the table size; if none passes, the last one drawn is shown.
				for( int _try = 0; _try < MgrGVFix.GetArrayBluePrint().NUM; _try++ )
				{
					int _index = UnityEngine.Random.Range( 0, MgrGVFix.GetArrayBluePrint().NUM - 1 );
					_fix_bp = MgrGVFix.GetArrayBluePrint().FindByIndex( _index );
					if( _fix_limit.IsActiveRarity( _fix_bp.RARITY ) == false )
						continue;

					if( _lot_mng.CATEGORY == (int)E_LOTTERY_CATEGORY.PARTS || _lot_mng.CATEGORY == (int)E_LOTTERY_CATEGORY.PARTS_CKT )
					{
						if( _fix_bp.LOT_PROB_FREE == 0 )
							continue;
					}
					else if( _lot_mng.CATEGORY == (int)E_LOTTERY_CATEGORY.PARTS_SP && _fix_bp.LOT_PROB_PAY == 0 )
					{
						continue;
					}

					if( _fix_bp.RARITY >= 3 )
						break;
				}
			}

			// 艦番とレア度
			m_nShipID = _fix_bp.SHIP_ID;
			int _w_1 = 308;
			int _h_1 = 323;
			int _w_2 = 238;
			int _h_2 = 27;
			int _offset = 3;
			string _ship_comment = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_KIND ) + " " + _fix_bp.GetShipName() + _fix_bp.RANK_NAME;
			// The label is drawn 3 pixels inside a 238 by 27 frame at (308, 323), so the text
			// lands at (311, 326).
			MgrWnd.CreateLbl( new InfoWndLbl( _ship_comment, DefsCol.UI, _w_1 + _offset, _h_1 + _offset, MgrSystem.FS_W16, wndTarget ) );
			string _bg_1 = MgrWnd.Inst.PATH_FRAME_CHILD;
			InfoWnd _iw_white = new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, _bg_1, _w_1, _h_1, _w_2, _h_2, wndTarget );
			MgrWnd.CreateWindow<WndBase>( _iw_white );

			// 警告
			int _x_lbl_msg = 313;
			int _y_lbl_msg = 359;
			string _text_message_caution = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_WARNING_005 );
			GVWndTextArea.CreateFunc( new InfoWndLbl( _text_message_caution, DefsCol.UI, _x_lbl_msg, _y_lbl_msg, MgrSystem.FS_W16, wndTarget ) { PARAM = new GVWPTextArea( 14, -20 ) } );


			// 結果コメント
			int _x_lbl_result = 400;
			int _y_lbl_result = 22;
			string _result_msg = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_TITLE_002_SP );
			InfoWndLbl _win_lbl_result = new InfoWndLbl( _result_msg, DefsCol.UI, _x_lbl_result, _y_lbl_result, MgrSystem.FS_W16, wndTarget );
			WndLbl.CreateFunc( _win_lbl_result );

			// ページ数
			int _page_max = _param.LIST.Count;
			int _page_num = m_nIndex + 1;
			string _page_text = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_CRUEDSPN_PAGE, _page_num.ToString(), _page_max.ToString() );
			InfoWndLblR _win_lbl_page = new InfoWndLblR( _page_text, DefsCol.UI, 10, 10, MgrSystem.FS_W16, wndTarget );
			WndLbl.CreateFunc( _win_lbl_page );

			////////////////////
			// Result Ship Model2D
			// 艦番
			int _x_model= 268;
			int _y_model = 268;
			int _pos_x_subui = 302;
			int _pos_y_subui = 43;
			InfoWnd _win_ship_model = new InfoWnd( ID_WND_SHIP_MODEL, 0, 0, _x_model, _y_model, wndTarget );
			GVCPShipInfo _para_ship_model = new GVCPShipInfo();
			_para_ship_model.ID = m_nShipID;
			_win_ship_model.PARAM = _para_ship_model;

			_win_ship_model.PARAM_SUBUI = new WndParamSubUI( _pos_x_subui, _pos_y_subui, _x_model, _y_model, wndTarget, false );
			MgrWnd.CreateSubUI<GVWndShipModel>( _win_ship_model, 2 );

			////////////////////
			// Spr Parts Icon
			// パーツキュウブ
			List<GVSPItemShipPart> _parts_list = new List<GVSPItemShipPart>();
			// Keeps drawing random parts until nine pass. A part passes when it is non-null,
			// passes the free or paid weight filter for its category, has RARITY above 2, and has
			// an IMAGE_ID not already in the list. The loop counts only accepted parts, so
			// rejected draws just repeat.
			int _cube_max = 9;
			int _count = 0;
			while( _count < _cube_max )
			{
				int _index = UnityEngine.Random.Range( 0, MgrGVFix.GetArrayShipParts().NUM - 1 );
				S_FIX_SHIP_PARTS _fix_parts = MgrGVFix.GetArrayShipParts().FindByIndex( _index );
				if( _fix_parts == null )
				{}
				else
				{
					int _parts_id = _fix_parts.ID;

					if( _lot_mng.CATEGORY == (int)E_LOTTERY_CATEGORY.PARTS || _lot_mng.CATEGORY == (int)E_LOTTERY_CATEGORY.PARTS_CKT )
					{
						if( _fix_parts.LOT_PROB_FREE == 0 )
							continue;
					}
					else if( _lot_mng.CATEGORY == (int)E_LOTTERY_CATEGORY.PARTS_SP && _fix_parts.LOT_PROB_PAY == 0 )
					{
						continue;
					}
					
					if( _fix_parts.RARITY > 2 )
					{
						if( _parts_list.Exists( ( GVSPItemShipPart item ) => MgrGVFix.FindDataShipParts( item.FIX_ID ).IMAGE_ID == _fix_parts.IMAGE_ID ) == true )
							continue;

						_parts_list.Add( new GVSPItemShipPart( 0, _parts_id, 0, 0, 0 ) );
						_count++;
					}
				}
			}

			int _x_cube = 620;
			int _y_cube = 66;
			for( int i = 0; i < _cube_max; i++ )
			{
				// Each slot is destroyed before it is created again. The icons are parented to
				// this child rather than wndTarget, and without this step a rebuild would add a
				// second icon under the same ID.
				MgrWnd.FindDestroy( ID_SLOT_DISP[i] );

				int _size = 48;
				int _offset_parts_icon = 62;

				// Slots fill three columns of three, top to bottom. Slot 4 goes to x 620 + 62 =
				// 682 and y 66 + 62 = 128.
				int _x_dispenser = _x_cube + ( _offset_parts_icon * ( i / 3 ) );
				int _y_dispenser = _y_cube + ( _offset_parts_icon * ( i % 3 ) );

				S_FIX_SHIP_PARTS _fix_parts = MgrGVFix.FindDataShipParts( _parts_list[i].FIX_ID );
				if( _fix_parts != null )
				{
					GVWndFStill.CreateFunc( new IWShipPartSpr( ID_SLOT_DISP[i], _fix_parts.IMAGE_ID, _x_dispenser, _y_dispenser, _size, _size, this ) { PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 ) } );
				}
			}

			// 確率表示ボタン
			int _x_1 = 564;
			int _y_1 = 275;
			int _y_2 = _y_1 + 48;
			int _y_3 = _y_2 + 48;
			int _y_4 = _y_3;

			int _w_btn = 299;
			int _h_btn = 41;

			// Both buttons are destroyed every time, so a category that does not create one leaves
			// no leftover button from the previous page.
			MgrWnd.FindDestroy( ID_BTN_PARTS_1 );
			// 激サイ
			if( _param.CATEGORY == E_LOTTERY_CATEGORY.PARTS_SP )
			{
				string _text = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_001 );
				InfoWnd _wnd_btn = new InfoWnd( ID_BTN_PARTS_1, _x_1, _y_1, 0, 0, wndTarget );
				GVWPComBtn _para_btn_pitem = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _text );
				_para_btn_pitem.SetSize( _w_btn, _h_btn );
				_wnd_btn.PARAM = _para_btn_pitem;
				GVWndComBtn _btn_fnc_probtable = GVWndComBtn.CreateFunc( _wnd_btn );
				_btn_fnc_probtable.SetParam( _lot_mng.ID );
			}

			MgrWnd.FindDestroy( ID_BTN_PARTS_2 );
			// 説明ボタン
			switch( _param.CATEGORY )
			{
			case E_LOTTERY_CATEGORY.PARTS_SP:
				string _text_btn_parts_jewel = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_002 );
				InfoWnd _win_btn_jewel_parts = new InfoWnd( ID_BTN_PARTS_2, _x_1, _y_2, 0, 0, wndTarget );
				GVWPComBtn _para_btn_jewel_parts = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _text_btn_parts_jewel );
				_para_btn_jewel_parts.SetSize( _w_btn, _h_btn );
				_win_btn_jewel_parts.PARAM = _para_btn_jewel_parts;
				GVWndComBtn _btn_fnc_jewel_parts = GVWndComBtn.CreateFunc( _win_btn_jewel_parts );
				_btn_fnc_jewel_parts.SetParam( GVWndLotAbout.E_KIND.JEWEL_PARTS );
				break;

			case E_LOTTERY_CATEGORY.PARTS_CKT:
				string _text_btn_parts_ticket = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_003 );
				InfoWnd _win_btn_ticket_parts = new InfoWnd( ID_BTN_PARTS_2, _x_1, _y_4, 0, 0, wndTarget );
				GVWPComBtn _para_btn_ticket_parts = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _text_btn_parts_ticket );
				_para_btn_ticket_parts.SetSize( _w_btn, _h_btn );
				_win_btn_ticket_parts.PARAM = _para_btn_ticket_parts;
				GVWndComBtn _btn_fnc_ticket_parts = GVWndComBtn.CreateFunc( _win_btn_ticket_parts );
				_btn_fnc_ticket_parts.SetParam( GVWndLotAbout.E_KIND.TICKET_PARTS );
				break;

			case E_LOTTERY_CATEGORY.PARTS:
				string _text_btn_parts_pay = MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_WPONDSPN_LINK_004 );
				InfoWnd _win_btn_pay_parts = new InfoWnd( ID_BTN_PARTS_2, _x_1, _y_4, 0, 0, wndTarget );
				GVWPComBtn _para_btn_pay_parts = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, _text_btn_parts_pay );
				_para_btn_pay_parts.SetSize( _w_btn, _h_btn );
				_win_btn_pay_parts.PARAM = _para_btn_pay_parts;
				GVWndComBtn _btn_fnc_pay_parts = GVWndComBtn.CreateFunc( _win_btn_pay_parts );
				_btn_fnc_pay_parts.SetParam( GVWndLotAbout.E_KIND.MATERIAL_PARTS );
				break;
			}
		}
	}

	/// <summary>
	/// True while either the main or the temp window is tweening. A window that does not exist
	/// counts as idle.
	/// </summary>
	protected bool IsActiveMove()
	{
		WndBase _up = MgrWnd.Find( ID_WND_MAIN );
		WndBase _down = MgrWnd.Find( ID_WND_TEMP );

		if( _up != null && _up.IsActiveTween() == true )
			return true;

		if( _down != null && _down.IsActiveTween() == true )
			return true;

		return false;
	}

	/// <summary>
	/// Wrapping neighbours for the current index. With 5 entries, index 0 has a left neighbour of
	/// 4, and index 4 has a right neighbour of 0.
	/// </summary>
	protected int GetLeftIndex()
	{
		GVCPChildLot _param = GetParam<GVCPChildLot>();
		if( m_nIndex <= 0 )
			return _param.LIST.Count - 1;
		return m_nIndex - 1;
	}

	protected int GetRightIndex()
	{
		GVCPChildLot _param = GetParam<GVCPChildLot>();
		if( m_nIndex >= _param.LIST.Count - 1 )
			return 0;
		return m_nIndex + 1;
	}

	/// <summary>
	/// With 3 entries, index 2 goes to 3, which wraps to 0. With an empty LIST the index goes to 1
	/// and is then reset to 0.
	/// </summary>
	protected void IncIndex()
	{
		GVCPChildLot _param = GetParam<GVCPChildLot>();
		m_nIndex++;
		if( m_nIndex >= _param.LIST.Count )
			m_nIndex = 0;
	}

	/// <summary>
	/// Index 0 wraps to Count - 1. With an empty LIST this leaves m_nIndex at -1.
	/// </summary>
	protected void DeclIndex()
	{
		GVCPChildLot _param = GetParam<GVCPChildLot>();
		m_nIndex--;
		if( m_nIndex < 0 )
			m_nIndex = _param.LIST.Count - 1;
	}

	/// <summary>
	/// Special-card entries take their probability straight from the special scout table. Otherwise
	/// the rank's probability is split evenly across the cards of that rank and scaled down by
	/// 10000. For example, a rank probability of 300 over 6 cards gives 300 / 6 / 10000 = 0.005.
	/// </summary>
	protected float CalculateOfficerDropRate( int nCardID, int nProbID, S_FIX_SCOUT_MANAGE rFixManage )
	{
		//////////////////	
		// スペシャルアイテム枠SR以上をスカウト
		if( rFixManage.IsSpecialCard() == true  )
		{
			return MgrGVFix.GetArrayScoutSpecial().FindProb( rFixManage.OPTION_KIND, rFixManage.OPTION_ID, nCardID );
		}

		//////////////////	
		// レア度の取得
		S_FIX_CARD _fix_card = MgrGVFix.FindDataCard( nCardID );
		int _rank = _fix_card.RANK;

		//////////////////	
		// レア度ごとの確率
		S_FIX_SCOUT_PROBABILITY _prob = MgrGVFix.FindDataScoutProbability( nProbID );
		int _rank_prob = _prob.GetProb( _rank );
		S_FIX_ARRAY_CARD _array_card = MgrGVFix.GetArrayCard();
		int _rank_num = _array_card.GetSPScoutCount( rFixManage, _rank );
		// The division is done in float, so a rank count of 0 gives infinity instead of throwing.
		float _result = (float)_rank_prob / (float)_rank_num / 10000;
		return _result;
	}

	////////////////////////////////////////////////////
	// 汎用デリゲート
	////////////////////////////////////////////////////
	protected bool FUNC_BTN_TAB( int _type, object _param )
	{
		if( _type == 0 ) //0=押された
			PostCommand( ID, (int)E_COM.SWITCH_TAB, _param );
		return false;
	}

	/// <summary>
	/// Posts the entry at m_nIndex, not a value from the button, so the command always refers to
	/// the page currently shown. The entry is cast to the record type that matches TYPE.
	/// </summary>
	protected bool FUNC_BTN_EXEC( int _type, object _param )
	{
		if( _type == 0 )
		{
			GVCPChildLot _param_local = GetParam<GVCPChildLot>();

			switch( _param_local.TYPE )
			{
			case GVCPChildLot.E_TYPE.SCOUT:
				S_FIX_SCOUT_MANAGE _scout_mng = _param_local.LIST[m_nIndex] as S_FIX_SCOUT_MANAGE;
				PostCommand( ID, (int)E_COM.EXEC_SCOUT, _scout_mng );
				break;
			
			case GVCPChildLot.E_TYPE.LOT:
				S_FIX_LOT_MANAGE _lot_mng = _param_local.LIST[m_nIndex] as S_FIX_LOT_MANAGE;
				PostCommand( ID, (int)E_COM.EXEC_LOT, _lot_mng );
				break;
			}
			return true;
		}
		return true;
	}

	/// <summary>
	/// Opens the parts probability table as a modal at (28, 65), sized by that table, with the
	/// button's parameter as its data and a 960 by 600 sub UI area.
	/// </summary>
	protected bool FUNC_PARTS_GACHA_TABLE( int _type, object _param )
	{
		if( _type == 0 )
		{
			int _window_x = 28;
			int _window_y = 65;
			int _width = GVChildPartsLotTable.CalcWidth();
			int _height = GVChildPartsLotTable.CalcHeight();
			MgrWnd.CreateModal<GVChildPartsLotTable>( new InfoWnd( ID_CHILD_PROB_TABLE, _window_x, _window_y, _width, _height, this ) {
				PARAM = _param,
				PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600 )
			} );
			return true;
		}
		return false;
	}

	/// <summary>
	/// Does nothing and returns false for every event.
	/// </summary>
	protected bool FUNC_PARTS_RULE( int _type, object _param )
	{
		return false;
	}

	/// <summary>
	/// Same modal pattern as the parts table, placed at (140, 41) for the scout chance table. Both
	/// use ID_CHILD_PROB_TABLE.
	/// </summary>
	protected bool FUNC_SCOUT_SP_TABLE( int _type, object _param )
	{
		if( _type == 0 )
		{
			int _window_x = 140;
			int _window_y = 41;
			int _width = GVChildScoutChanceTable.CalcWidth();
			int _height = GVChildScoutChanceTable.CalcHeight();
			MgrWnd.CreateModal<GVChildScoutChanceTable>( new InfoWnd( ID_CHILD_PROB_TABLE, _window_x, _window_y, _width, _height, this ) {
				PARAM = _param,
				PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600 )
			} );
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// The modal has no fixed ID and is placed at (41, 183). Its content kind comes from the
	/// button's parameter, cast to GVWndLotAbout.E_KIND.
	/// </summary>
	protected bool FUNC_BTN_SCOUT_SP_RULE( int _type, object _param )
	{
		if( _type == 0 )
		{
			int _window_x = 41;
			int _window_y = 183;

			int _width = GVWndLotAbout.CalcWidth();
			int _height = GVWndLotAbout.CalcHeight();
			MgrWnd.CreateModal<GVWndLotAbout>( new InfoWnd( _window_x, _window_y, _width, _height, this ) {
				PARAM = new GVWPLotAbout( (GVWndLotAbout.E_KIND)_param ),
				PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600 )
			} );
			return true;
		}
		return false;
	}

	/// <summary>
	/// Reacts to the officer card turning. FRONT fades the pickup sprite in to alpha 1 over 0.3
	/// seconds and BACK fades it out to 0. Any other event is ignored, and the handler always
	/// returns true.
	/// </summary>
	protected bool FUNC_WND_CARD( int _type, object _param )
	{
		switch( _type )
		{
		case (int)GVWndOfficer.E_COM.FRONT:
			WndBase _iw_effect = MgrWnd.Find( ID_SPR_PICKUP );
			if( _iw_effect != null )
				_iw_effect.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 1.0f, 0.3f, null );
			break;
		
		case (int)GVWndOfficer.E_COM.BACK:
			WndBase _iw_effect2 = MgrWnd.Find( ID_SPR_PICKUP );
			if( _iw_effect2 != null )
				_iw_effect2.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0.0f, 0.3f, null );
			break;
		}

		return true;
	}

	/////////////////////////////////
	// 人員募集（激サイ含む）「はい」のコールバック
	/////////////////////////////////
	protected void CB_OFFICER_GACHA_YES( object _param )
	{
		PostCommand( ID, (int)E_COM.EXEC_SCOUT, _param );
	}
	
	/////////////////////////////////
	// パーツガチャ「はい」のコールバック
	/////////////////////////////////
	protected void CB_PARTS_GACHA_YES( object _param )
	{
		PostCommand( ID, (int)E_COM.EXEC_LOT, _param );
	}
	
	protected bool FUNC_BTN_PAYMENT( int _type, object _param )
	{
		if( _type == 0 )
		{
			return true;
		}
		return false;
	}
}
