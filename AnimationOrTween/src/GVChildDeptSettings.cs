/*
 * Builds and runs a departure-settings dialog that shows the route, supply needs, crew, morale,
 * equipped items and (during battle or match events) event details, plus buttons for supply
 * charging, item changes, closing and emergency return. OnCreate reads the S_DEPT_SETTING
 * parameter, copies the equipped item UIDs, draws the ship condition row and frame once, then
 * calls MakeDeptInfo. MakeDeptInfo can run again later: UpdateInvalidate or a confirmed item
 * change sets m_bInvalidateSetting, and the next Update recalculates the food need and rebuilds
 * the info area. Emergency return goes from a yes/no dialog to a DEPT_EMERGENCY request, whose
 * callback reloads player state and switches to the port scene.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 出港設定
/// </summary>
public class GVChildDeptSettings : ChildBase
{
	/// <summary>
	/// Commands this dialog posts under its own ID; because CLOSE and ORGANIZE follow INVALID
	/// without values, they are 23 and 24.
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// Later members count up from this value, so changing it shifts the values of CLOSE and
		/// ORGANIZE.
		/// </summary>
		INVALID = 22,		// 履歴を残したくない命令
		CLOSE,							// 閉じる
		ORGANIZE,						// 編成へ
	}

	/// <summary>出港情報で作成したウィンドウのID一覧.</summary>
	List<int> ID_LBL_INFO_LIST = null;
	/// <summary>資材充填(生命)を操作するボタン.</summary>
	int ID_BTN_CHARGE_VITAL = MgrWnd.GetNewWindowID();
	/// <summary>資材充填(兵糧)を操作するボタン.</summary>
	int ID_BTN_CHARGE_FOOD = MgrWnd.GetNewWindowID();
	/// <summary>資材充填(乗員)を操作するボタン.</summary>
	int ID_BTN_CHARGE_SAILOR = MgrWnd.GetNewWindowID();
	/// <summary>閉じるボタン.</summary>
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	/// <summary>緊急帰還.</summary>
	int ID_BTN_EMERGENCY = MgrWnd.GetNewWindowID();

	/// <summary>通常バトルの敵編成を見るウィンドウ</summary>
	int ID_WND_BTLINFO = MgrWnd.GetNewWindowID();

	/// <summary>装備アイテム変更ボタン.</summary>
	int ID_BTN_CHANGE_ITEM = MgrWnd.GetNewWindowID();
	/// <summary>装備アイテム変更.</summary>
	int ID_WND_CHANGE_ITEM = MgrWnd.GetNewWindowID();
	/// <summary>装備アイテムの並び</summary>
	List<int> m_arItemEquip = null;
	/// <summary>出港情報</summary>
	S_DEPT_SETTING m_rSetting = null;
	/// <summary>情報を更新する必要がある場合true</summary>
	bool m_bInvalidateSetting = false;

	/// <summary>
	/// 開始.
	/// </summary>
	void Start()
	{
		// Only forwards to the base class; all setup happens in OnCreate.
		base.Start();
	}

	/// <summary>
	/// 更新.
	/// </summary>
	void Update()
	{
		// The base update runs first; the rebuild below runs at most once per frame, however many
		// times the flag was set.
		base.Update();

		// 情報の更新が必要なら再計算して描画
		if( m_bInvalidateSetting )
		{
			// nNeedFood is recalculated before the rebuild because MakeDeptInfo reads it both for
			// the food label and for the safety warning.
			m_rSetting.nNeedFood = GVChildChart.CalcNeedFood( m_rSetting );
			MakeDeptInfo( m_rSetting );
			// The flag is cleared only after the rebuild, so the dialog is redrawn once per
			// invalidation and not on every frame.
			m_bInvalidateSetting = false;
		}
	}

	/// <summary>
	/// 生成.
	/// </summary>
	public override void OnCreate()
	{
		// The setting object is kept in a field because Update passes the same instance to later
		// rebuilds and writes nNeedFood into it.
		m_rSetting = GetParam<S_DEPT_SETTING>();

		// The list must exist before MakeDeptInfo runs, because the first thing that method does
		// is walk this list and destroy the windows in it.
		ID_LBL_INFO_LIST = new List<int>();

		// 装備アイテムの取得
		m_arItemEquip = new List<int>();
		// The UIDs are stored as ushort and are widened to int here; this list is the one passed
		// to the equipped-item view and the item change window.
		foreach( ushort nUID in MgrGVPlayer.ITEM_LIST.ITEM_EQUIP_ARRAY )
			m_arItemEquip.Add( (int)nUID );

		// 艦船のコンディション表示
		MakeShipCondition();

        // ウィンドウ作成
        int BASE_X = 82;
        int BASE_Y = 22;
        int nInnerWidth = 360;
		int nInnerHeight = 410;
        // The frame has a 360 by 410 inner area at (82, 22); the MakeDeptInfo call below fills it,
        // and the sizer places the content at (103, 41).
        InfoWnd rInfo = new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, BASE_X, BASE_Y, nInnerWidth, nInnerHeight, this );
        WndBase rFrame = MgrWnd.CreateWindow<WndBase>( rInfo );
		// After this the info area is built, which also creates the item change button; the
		// tutorial check further down looks that button up by ID.
		rFrame.SetColTransparent( false );

		// 出港情報の表示
        MakeDeptInfo( m_rSetting );

		// ボタン
		int nBtnX = 21;
		// The negative Y value places the close button above the frame's top edge.
		int nBtnY = -33;			
		{
			// The close button uses a fixed ID, so FUNC_BTN_CLOSE can be registered for it before
			// any press.
			IWBtnBtnR rInfoBtn = new IWBtnBtnR( ID_BTN_CLOSE, nBtnX, nBtnY, -33, 57, 57, this );
			MgrWnd.CreateBtn( rInfoBtn );
		}

		// The emergency return button is created only when the fleet allows emergency return; its
		// command is registered further down in either case.
		if( MgrGVPlayer.FLEET.IsEnableEmergency() )
		{
	        int BASE_X2 = 180;
			int BASE_Y2 = 482;
			// The InfoWnd is created with zero size; SetSize on the button parameter gives the
			// real 165 by 48 size.
			InfoWnd rInfoBtn = new InfoWnd( ID_BTN_EMERGENCY, BASE_X2, BASE_Y2,0,0, this );
			GVWPComBtn rWPBtn = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_EMERGENCY_RETUEN ) );
			rWPBtn.SetFontColor( DefsCol.EMERGENCY_SP );
			rWPBtn.SetSize( 165, 48 );
			rInfoBtn.PARAM = rWPBtn;
			// The red background and special font colour apply only to this button.
			GVWndComBtn rBtn = GVWndComBtn.CreateFunc( rInfoBtn );
			rBtn.SetBackColor( DefsCol.BTN_RED, false );
		}

		// イベント登録
		RegCommand( ID_BTN_CLOSE, new CmdTable( FUNC_BTN_CLOSE ) );
		// This handler opens the yes/no dialog whose "yes" sends the emergency return request.
		RegCommand( ID_BTN_EMERGENCY, new CmdTable( FUNC_BTN_EMERGENCY ) );

		// When the item equip tutorial is not open, the change button is only disabled. No handler
		// is registered for it or for the change window. The Find can return null during battle or
		// match events, because MakeDeptInfo does not create the button then.
		if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.ITEM_EQUIP ) == false )
		{
			WndBase rWnd = MgrWnd.Find(ID_BTN_CHANGE_ITEM);
			if (rWnd != null)
				rWnd.SetEnable(false, true);
		}
		else
		{
			// Two registrations are needed: one for the button press and one for the result posted
			// back by the item change sub UI.
			RegCommand( ID_BTN_CHANGE_ITEM, new CmdTable( FUNC_BTN_CHANGE_ITEM ) );
			RegCommand( ID_WND_CHANGE_ITEM, new CmdTable( FUNC_WND_CHANGE_ITEM ) );
		}

		// プロコトル登録
		MgrGVProtcol.RegCallBack( E_PROTO.DEPT_EMERGENCY, CB_DEPT_EMERGENCY_S, null );

		// The DEPT_EMERGENCY callback is registered before this call, so a reply to a request sent
		// from this dialog reaches CB_DEPT_EMERGENCY_S.
		base.OnCreate();
	}

    /// <summary>ダイアログの幅を計算する</summary>
    public static int CalcWidth() { int nX = 0; return nX + 521; }

    /// <summary>ダイアログの高さを計算する</summary>
    public static int CalcHeight() { int nY = 0; return nY + 552; }

	/// <summary>
	/// 更新無効化フラグの立け下げ.
	/// </summary>
	public void UpdateInvalidate( bool _bFlag = true )
	{
		// The argument defaults to true. The rebuild waits for the next Update, so callers can set
		// the flag at any time without redrawing at once.
		m_bInvalidateSetting = _bFlag;
	}

	/// <summary>
	/// 艦船のコンディションを描画.
	/// </summary>
	protected void MakeShipCondition()
	{
		// The condition row sits below the info area at y = 444. It is drawn only here, once per
		// dialog, and MakeDeptInfo's rebuilds do not touch it.
		int nX = 31;
		int nY = 444;
		InfoWndLbl rInfo = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_CONDITION ), DefsCol.UI, nX, nY, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( rInfo );

		// Each entry in the sortie array is looked up by UID; a UID with no ship is skipped, but
		// its slot still uses up horizontal space.
		List<S_INFO_UID> rSortieArray = MgrGVPlayer.FLEET.GetSortieArray();
		for( int i = 0; i < rSortieArray.Count; i++ )
		{
			S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( rSortieArray[i] );
			if( rShip == null )
				continue;

			// Each slot is 100 pixels wide: for i = 2, the icon sits at x = 302 and the bar at x =
			// 327, nine pixels lower.
			int _nX = 102 + 100 * i;
			int _nY = nY;
			IWIconSpr rInfoSpr = new IWIconSpr( 93 + i, _nX, _nY, this );
			MgrWnd.CreateSpr( rInfoSpr );

			int _nX2 = 127 + 100 * i;
			int _nY2 = nY + 9;
			int nCondition = rShip.CONDITION;
			// The bar runs from 0 to 100 and its value is the ship's CONDITION.
			InfoWndBar rInfoBar = new InfoWndBar( MgrWnd.GetNewWindowID(), _nX2, _nY2, 52, 4, 0, nCondition, 100, this );
			GVWndBarSmall rBar = GVWndBarSmall.CreateFunc( rInfoBar, DefsCol.SHIP_HP );
			// When the condition is below 50 (for example 49), an extra sprite is created with the
			// bar as its parent, so it moves with the bar.
			if( nCondition < 50 )
			{
				IWIconSprC rInfoSpr2 = new IWIconSprC( 64, 0, 0, rBar );
				MgrWnd.CreateSpr( rInfoSpr2 );
			}
		}
	}

	/// <summary>
	/// 出港可否情報の表示.
	/// 何度も呼ばれるので、ウィンドウの破棄必要
	/// </summary>
	protected void MakeDeptInfo( S_DEPT_SETTING rSetting )
	{
		// ウィンドウの破棄
		foreach( int nID in ID_LBL_INFO_LIST )
			MgrWnd.FindDestroy( nID );
		// Every label, line and sprite from the previous build was recorded in this list,
		// including the event windows from MakeEventInfo. Destroying and clearing them first stops
		// repeated rebuilds from stacking duplicate windows.
		ID_LBL_INFO_LIST.Clear();

		// These buttons keep the same field IDs for the whole life of the dialog, so they must be
		// destroyed before being created again with those IDs below.
		MgrWnd.FindDestroy( ID_BTN_CHARGE_VITAL );
		MgrWnd.FindDestroy( ID_BTN_CHARGE_FOOD );
		MgrWnd.FindDestroy( ID_BTN_CHARGE_SAILOR );
		MgrWnd.FindDestroy( ID_BTN_CHANGE_ITEM );

		// Current and maximum food and crew are read fresh on each rebuild, so the numbers follow
		// changes made by the charge windows.
		int MAT_NOW_FOOD = MgrGVPlayer.STATUS.FOOD;			//現在の食料
		int MAT_MAX_FOOD = MgrGVPlayer.STATUS.FOOD_MAX;		//食料の最大数
		int FLEET_SAILOR = MgrGVPlayer.FLEET.CREW_NUM;		//現在の艦船乗組員数
		int FLEET_SAILOR_MAX = MgrGVPlayer.FLEET.GetTotalCrewMax();	//現在の艦船最大乗組員数
		
		// Each rebuild takes fresh IDs for its labels instead of reusing old ones; the list below
		// is the only record of them for the next cleanup.
		int _LBL_PORT_FROM = MgrWnd.GetNewWindowID();		//出港元表示
		int _LBL_PORT_TO = MgrWnd.GetNewWindowID();		//出港先表示
		int _LBL_PORT_TO_NAME = MgrWnd.GetNewWindowID();	//出港先表示名
		int _LBL_PORT_HLINE = MgrWnd.GetNewWindowID();	//Ｗｉｎｄｏｗ線表示
		int _LBL_PORT_RANGE = MgrWnd.GetNewWindowID();	//航続距離表示
		int _LBL_PORT_RANGE_NUM = MgrWnd.GetNewWindowID();//航続距離数値表示

		int _LBL_NEED_WATER = MgrWnd.GetNewWindowID();	//必要生命表示
		int _LBL_NEED_WATER_NUM = MgrWnd.GetNewWindowID();//必要生命数値表示
		int _LBL_NEED_FOOD = MgrWnd.GetNewWindowID();		//必要食料表示
		int _LBL_NEED_FOOD_NUM = MgrWnd.GetNewWindowID();	//必要食料数値表示

		int _LBL_MAT_NOW_FOOD = MgrWnd.GetNewWindowID();		//現在の食料表示
		int _LBL_MAT_NOW_FOOD_NUM = MgrWnd.GetNewWindowID();	//現在の食料数値表示

		int _LBL_SAFE_RATE = MgrWnd.GetNewWindowID();			//出港安全度表示

		int _LBL_SAIL_SAILOR = MgrWnd.GetNewWindowID();		//乗組員数表示

		int _LBL_SAIL_SAILOR_NUM = MgrWnd.GetNewWindowID();	//乗組員数数値表示
		int _LBL_MORALE = MgrWnd.GetNewWindowID();			//士気表示
		int _LBL_MORALE_NUM = MgrWnd.GetNewWindowID();		//士気数値表示
		int _LBL_ITEM = MgrWnd.GetNewWindowID();				//アイテム表示
		int _LBL_HLINE = MgrWnd.GetNewWindowID();				//Ｗｉｎｄｏｗ線表示
		int _SPR_ITEM = MgrWnd.GetNewWindowID();				//装備アイテム表示
		int _LBL_SAIL_SAFE = MgrWnd.GetNewWindowID();			//出港安全状態表示

		// All 21 IDs are recorded, even the ones whose windows end up not created (the item
		// section during events), and the next rebuild destroys each of them.
		ID_LBL_INFO_LIST.Add( _LBL_PORT_FROM );
		ID_LBL_INFO_LIST.Add( _LBL_PORT_TO );
		ID_LBL_INFO_LIST.Add( _LBL_PORT_TO_NAME );
		ID_LBL_INFO_LIST.Add( _LBL_PORT_HLINE );
		ID_LBL_INFO_LIST.Add( _LBL_PORT_RANGE );
		ID_LBL_INFO_LIST.Add( _LBL_PORT_RANGE_NUM );
		ID_LBL_INFO_LIST.Add( _LBL_NEED_WATER );
		ID_LBL_INFO_LIST.Add( _LBL_NEED_WATER_NUM );
		ID_LBL_INFO_LIST.Add( _LBL_NEED_FOOD );
		ID_LBL_INFO_LIST.Add( _LBL_NEED_FOOD_NUM );
		ID_LBL_INFO_LIST.Add( _LBL_MAT_NOW_FOOD );
		ID_LBL_INFO_LIST.Add( _LBL_MAT_NOW_FOOD_NUM );
		ID_LBL_INFO_LIST.Add( _LBL_SAFE_RATE );
		ID_LBL_INFO_LIST.Add( _LBL_SAIL_SAILOR );
		ID_LBL_INFO_LIST.Add( _LBL_SAIL_SAILOR_NUM );
		ID_LBL_INFO_LIST.Add( _LBL_MORALE );
		ID_LBL_INFO_LIST.Add( _LBL_MORALE_NUM );
		ID_LBL_INFO_LIST.Add( _LBL_ITEM );
		ID_LBL_INFO_LIST.Add( _LBL_HLINE );
		ID_LBL_INFO_LIST.Add( _SPR_ITEM );
		ID_LBL_INFO_LIST.Add( _LBL_SAIL_SAFE );

		// The full-width space joins each caption to its value inside one label.
		string strMes0 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_START ) + "　" + rSetting.strBeginName;
		string strMes1 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_DESTINATION ) + "　";
		string strMes2 = rSetting.strEndName;
		string strMes3 = MgrGVFix.GetMes( E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE );
		// Shown as sailed distance over maximum range, for example "30/50".
		string strMes4 = string.Format( "{0}/{1}", rSetting.nSailLength, rSetting.nMaxLength );
		string strMes5 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_NEED_WATER );
		// The life-supply figure is calculated here from the sail length; it is not stored in the
		// setting.
		string strMes6 = string.Format( "{0}", GetNeedVital( rSetting.nSailLength ) );
		string strMes7 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_NEED_FOOD );
		string strMes8 = string.Format( "{0}", rSetting.nNeedFood );
		string strMes9 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_STOCK_FOOD );
		string strMes10 = string.Format( "{0}/{1}", MAT_NOW_FOOD, MAT_MAX_FOOD );
		string strMes11 = "";
		// The warning text appears when the safety rate is below 60, which happens once stocked
		// food exceeds the need by less than 2. A surplus of 1 gives 55 and shows the warning; a
		// surplus of 2 gives 60 and does not. Without the warning the label is still created, with
		// empty text.
		if( GetSafetyRate( rSetting.nNeedFood, MAT_NOW_FOOD ) < 60 )
			strMes11 = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SAIL_RISK );
		string strMes12 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_SAILOR );
		string strMes13 = string.Format( "{0}/{1}", FLEET_SAILOR, FLEET_SAILOR_MAX );
		string strMes18 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_MORALE );
		// Morale is shown by passing the fleet's CREW_QUALITY into the generic percent message.
		string strMes19 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_X_PERCENT, MgrGVPlayer.FLEET.CREW_QUALITY );
		string strMes20 = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_ROUTE_ITEM );

		// ウィンドウ描画
		Color col = DefsCol.UI;
		// These label infos have no position; their placement comes from the sizer below.
		InfoWndLbl rInfo0 = new InfoWndLbl( _LBL_PORT_FROM, strMes0, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo1 = new InfoWndLbl( _LBL_PORT_TO, strMes1, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo2 = new InfoWndLbl( _LBL_PORT_TO_NAME, strMes2, col, MgrSystem.FS_W16, this );
		InfoWnd rInfo3 = new InfoWnd( _LBL_PORT_HLINE, 350, 10, this );
		InfoWndLbl rInfo4 = new InfoWndLbl( _LBL_PORT_RANGE, strMes3, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo5 = new InfoWndLbl( _LBL_PORT_RANGE_NUM, strMes4, DefsCol.UI, MgrSystem.FS_W22, this );

		InfoWndLbl rInfo6 = new InfoWndLbl( _LBL_NEED_WATER, strMes5, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo7 = new InfoWndLbl( _LBL_NEED_WATER_NUM, strMes6, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo8 = new InfoWndLbl( _LBL_NEED_FOOD, strMes7, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo9 = new InfoWndLbl( _LBL_NEED_FOOD_NUM, strMes8, DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWndLbl rInfo10 = new InfoWndLbl( _LBL_MAT_NOW_FOOD, strMes9, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo11 = new InfoWndLbl( _LBL_MAT_NOW_FOOD_NUM, strMes10, DefsCol.UI, MgrSystem.FS_W16, this );

		// This is the only label built with an explicit pivot and the red colour; it holds the
		// risk warning or stays empty.
		InfoWndLbl rInfo12 = new InfoWndLbl( _LBL_SAFE_RATE, strMes11, DefsCol.UI_RED, 0, 0, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );

		InfoWndLbl rInfo13 = new InfoWndLbl( _LBL_SAIL_SAILOR, strMes12, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo14 = new InfoWndLbl( _LBL_SAIL_SAILOR_NUM, strMes13, DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWndLbl rInfo15 = new InfoWndLbl( _LBL_MORALE, strMes18, DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl rInfo16 = new InfoWndLbl( _LBL_MORALE_NUM, strMes19, DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWndLbl rInfo17 = new InfoWndLbl( _LBL_ITEM, strMes20, DefsCol.UI, MgrSystem.FS_W16, this );

		InfoWnd rInfo18 = new InfoWnd( _LBL_HLINE, 350, 10, this );

		// The equipped-item view is sized by its own class and gets m_arItemEquip as its
		// parameter, so it shows whatever list the last item change decided.
		InfoWnd rInfo19 = new InfoWnd( _SPR_ITEM, GVChildItemEquip.CalcWidth(), GVChildItemEquip.CalcHeight(), this );
		rInfo19.PARAM = m_arItemEquip;


		int OPT_BTN_WIDTH = 115;
		int OPT_BTN_HEIGHT = 52;

		// The three charge buttons share x = 323 and the size 115 by 52, and are spaced 59 pixels
		// apart vertically (122, 181, 240).
		IWBtnBtn rBtnInfo_1 = new IWBtnBtn( ID_BTN_CHARGE_VITAL, 1, 323, 122, OPT_BTN_WIDTH, OPT_BTN_HEIGHT, this );
		rBtnInfo_1.PARAM = 47;
		rBtnInfo_1.TITLE = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER );

		IWBtnBtn rBtnInfo_2 = new IWBtnBtn( ID_BTN_CHARGE_FOOD, 1, 323, 181, OPT_BTN_WIDTH, OPT_BTN_HEIGHT, this );
		rBtnInfo_2.PARAM = 48;
		rBtnInfo_2.TITLE = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_CHARGE_FOOD );

		IWBtnBtn rBtnInfo_3 = new IWBtnBtn( ID_BTN_CHARGE_SAILOR, 1, 323, 240, OPT_BTN_WIDTH, OPT_BTN_HEIGHT, this );
		rBtnInfo_3.PARAM = 48;
		rBtnInfo_3.TITLE = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_CHARGE_SAILOR );

		// 装備アイテム変更
		IWBtnBtn rBtnInfo_4 = new IWBtnBtn(ID_BTN_CHANGE_ITEM, 1, 323, 326, OPT_BTN_WIDTH, 54, this);
		// The item change button sits further down, at y = 326, and is 54 high instead of 52.
		rBtnInfo_4.PARAM = 0;
		rBtnInfo_4.TITLE = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_006);

		// 配置
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rInfo0 );
				m_Sizer.InsertVBlank( 4 );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rInfo1 );
				m_Sizer.Insert( WndLbl.CreateFunc, rInfo2 );
			}
			m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.InsertHBlank( -16 );
				m_Sizer.Insert( GVWndHLine.CreateFunc, rInfo3 ); // ■Ｗｉｎｄｏｗ線表示
			}
			m_Sizer.EndHorizontal();

			m_Sizer.InsertFlexVBlank( 62 );
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.BeginVertical();
				{
					m_Sizer.InsertVBlank( 8 );
					m_Sizer.Insert( WndLbl.CreateFunc, rInfo4 ); // ○航続距離表示
				}
				m_Sizer.EndVertical();
				// Each value row inserts the caption first and then the value with the same 193
				// argument, so all value labels line up in one column.
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rInfo5, 193 ); // ・[航続距離]の数値表示
			}
			m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rInfo6 ); // ○必要生命表示
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rInfo7, 193 ); // ・[必要生命]の数値表示
			}
			m_Sizer.EndHorizontal();
			
			m_Sizer.InsertFlexVBlank( 128 );
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rInfo8 ); // ○必要食料表示
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rInfo9, 193 ); // ・[必要食料]の数値表示
			}
			m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rInfo10 ); // ○現在の食料表示
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rInfo11, 193 ); // ・[現在の食料]の数値表示		
			}
			m_Sizer.EndHorizontal();
			
			// The risk label gets its own row with a 203 argument, unlike the 193 used by the
			// value rows.
			m_Sizer.InsertFlexR( WndLbl.CreateFunc, rInfo12, 203);
			
			m_Sizer.InsertFlexVBlank( 210 );
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rInfo13 ); // ■乗組員数表示
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rInfo14, 193 ); // ・[乗組員]の数値表示
			}
			m_Sizer.EndHorizontal();

			m_Sizer.InsertFlexVBlank( 244 );
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert( WndLbl.CreateFunc, rInfo15 ); // ■士気表示
				m_Sizer.InsertFlexR( WndLbl.CreateFunc, rInfo16, 193 ); // ■士気数値表示
			}
			m_Sizer.EndHorizontal();

			m_Sizer.InsertVBlank( 4 );
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.InsertHBlank( -16 );
				m_Sizer.Insert( GVWndHLine.CreateFunc, rInfo18 ); // ■Ｗｉｎｄｏｗ線表示
			}
			m_Sizer.EndHorizontal();

			// The item caption and item view are added only when there is no battle or match
			// event. The check at the end of the method uses the opposite test, so that area shows
			// either the items or the event information.
			if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() == false && MgrGVPlayer.EVENT_LIST.IsMatchEvent() == false )
			{
				m_Sizer.InsertFlexVBlank( 314 );
				m_Sizer.BeginHorizontal();
				{
					m_Sizer.Insert( WndLbl.CreateFunc, rInfo17 ); // ■アイテム
				}
				m_Sizer.EndHorizontal();
				m_Sizer.Insert( GVChildItemEquip.CreateFunc, rInfo19 ); // ■アイテム
			}
		}
		m_Sizer.EndVertical();
		// The layout is created at (103, 41), the content origin inside the frame.
		m_Sizer.Create( 103, 41 );

		// The charge buttons are created outside the sizer at their own positions; the attached
		// E_CHARGE_KIND value is the parameter their handlers receive.
		WndBase rWnd1 = GVWndIconLblBtn.CreateFunc( rBtnInfo_1 );
		rWnd1.SetParam( E_CHARGE_KIND.VITAL );
		WndBase rWnd2 = GVWndIconLblBtn.CreateFunc( rBtnInfo_2 );
		rWnd2.SetParam( E_CHARGE_KIND.FOOD );
		WndBase rWnd3 = GVWndIconLblBtn.CreateFunc( rBtnInfo_3 );
		rWnd3.SetParam( E_CHARGE_KIND.CREW );

		// During a battle or match event the item change button is not created at all, so the
		// lookups for ID_BTN_CHANGE_ITEM elsewhere find nothing.
		if( MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent() )
			MakeEventInfo();
		else
			GVWndIconLblBtn.CreateFunc( rBtnInfo_4 );

		// アニメーション
		WndBase rWnd5 = MgrWnd.Find( _LBL_SAFE_RATE );
		// The risk label is new on each rebuild, so the looping scale tween has to be set again
		// each time; it runs even when the label is empty.
		if( rWnd5 != null )
			rWnd5.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.5f, 1.5f ), 1.0f, null, 0.0f );

		// 資材充填可能か
		if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.VITAL_RECOVER ) == false )
		{
			// Each charge button is disabled when its tutorial step is not open, and gets a
			// handler only when it is open; food and crew share FUNC_BTN_CHARGE.
			WndBase rWnd = MgrWnd.Find( ID_BTN_CHARGE_VITAL );
			if( rWnd != null )
				rWnd.SetEnable( false, true );
		}
		else
			RegCommand( ID_BTN_CHARGE_VITAL, new CmdTable( FUNC_BTN_CHARGE_VITAL ) );

		{
			// イベント登録
			if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.FOOD_RECOVER ) == false )
			{
				WndBase rWnd = MgrWnd.Find( ID_BTN_CHARGE_FOOD );
				if( rWnd != null )
					rWnd.SetEnable( false, true );
			}
			else
				RegCommand( ID_BTN_CHARGE_FOOD, new CmdTable( FUNC_BTN_CHARGE ) );

			// イベント登録
			if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.SAILOR_RECOVER ) == false )
			{
				WndBase rWnd = MgrWnd.Find( ID_BTN_CHARGE_SAILOR );
				if( rWnd != null )
					rWnd.SetEnable( false, true );
			}
			else
				RegCommand( ID_BTN_CHARGE_SAILOR, new CmdTable( FUNC_BTN_CHARGE ) );
		}

		// The battle-info command is registered again on each rebuild, along with the charge
		// handlers above.
		RegCommand( ID_WND_BTLINFO, new CmdTable( FUNC_WND_BTLINFO ) );
	}

	/// <summary>
	/// イベントの情報
	/// </summary>
	protected void MakeEventInfo()
	{
		// Reads the current event and its fixed step data; without step data the method returns
		// before creating any window.
		S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.GetCurrentEvent();
		S_FIX_EVENT_STEP_INFO rEventInfo = MgrGVFix.FindDataEventStepInfo( rEvent.EVENT_ID );
		if( rEventInfo == null )
			return;
		// This index selects the event name and the cleared step level for non-match events.
		int idx = Util.IDtoIDX( MgrGVPlayer.EVENT_LIST.GetIdentify() );

		int _LBL0 = MgrWnd.GetNewWindowID();
		int _LBL1 = MgrWnd.GetNewWindowID();
		int _LBL2 = MgrWnd.GetNewWindowID();
		int _LBL3 = MgrWnd.GetNewWindowID();
		int _LBL4 = MgrWnd.GetNewWindowID();
		int _LINE = MgrWnd.GetNewWindowID();
		int _BAR = MgrWnd.GetNewWindowID();
		int _SPR = MgrWnd.GetNewWindowID();

		// These IDs go into the shared list so the next MakeDeptInfo destroys the event windows
		// too; the IDs of windows that end up not created are included.
		ID_LBL_INFO_LIST.Add( _LBL0 );
		ID_LBL_INFO_LIST.Add( _LBL1 );
		ID_LBL_INFO_LIST.Add( _LBL2 );
		ID_LBL_INFO_LIST.Add( _LBL3 );
		ID_LBL_INFO_LIST.Add( _LBL4 );
		ID_LBL_INFO_LIST.Add( _LINE );
		ID_LBL_INFO_LIST.Add( _BAR );
		ID_LBL_INFO_LIST.Add( _SPR );

		string strMes1 = "";
		// A match takes its name through a difficulty derived from the enemy's league; other
		// events use the index worked out above.
		if ( MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.MATCH )
		{
			strMes1 = rEventInfo.NAME[ S_INFO_EVENT.GetDifficultyByLeague( MgrGVPlayer.EVENT_ENEMY.LEAGUE ) ];
		}
		else
		{
			strMes1 = rEventInfo.NAME[idx];
		}
		InfoWndLbl rInfo0 = new InfoWndLbl( _LBL0, strMes1, DefsCol.UI, 103, 334, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( rInfo0 );

		string strMes2 = "";
		if ( MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.MATCH )
		{
			// In a match the second label shows the league rank at x = 294; otherwise it shows the
			// stage level at x = 223.
			strMes2 = S_INFO_EVENT.GetRankByLeague( MgrGVPlayer.EVENT_ENEMY.LEAGUE );
			InfoWndLbl rInfo2 = new InfoWndLbl( _LBL1, strMes2, DefsCol.UI, 294, 334, MgrSystem.FS_W16, this );
			MgrWnd.CreateLbl( rInfo2 );
		}
		else
		{
			strMes2 = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_STAGELEVEL, rEvent.CLEAR_STEP[idx] );
			InfoWndLbl rInfo2 = new InfoWndLbl( _LBL1, strMes2, DefsCol.UI, 223, 334, MgrSystem.FS_W16, this );
			MgrWnd.CreateLbl( rInfo2 );
		}

		string strMes3 = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_BOSS_APPEAR_PROBABILITY );
		InfoWndLbl rInfo3 = new InfoWndLbl( _LBL2, strMes3, DefsCol.UI, 103, 368, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( rInfo3 );

		int _nBossProb = MgrGVPlayer.EVENT_ENEMY.BOSS_PROB;
		string strMes30 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_X_PERCENT, _nBossProb );
		// The percent value uses a right pivot at x = 350, so its right edge stays fixed whatever
		// the length of the number.
		InfoWndLbl rInfo30 = new InfoWndLbl( _LBL3, strMes30, DefsCol.UI, 350, 368, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT );
		MgrWnd.CreateLbl( rInfo30 );

		// MATCH
		if ( MgrGVPlayer.EVENT_LIST.CURRENT_TYPE == E_EVENT_TYPE.MATCH )
		{
			// Leagueランク名
			InfoWndLbl rInfo31 = new InfoWndLbl( _SPR, MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANKNAME ), DefsCol.UI, 103, 404, MgrSystem.FS_W16, this );
			MgrWnd.CreateLbl( rInfo31 );

			// Leagueランク
			string _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_1 );
			// Ranks 1 to 9 each pick their own message; any other value keeps the rank-1 text set
			// just above.
			switch ( MgrGVPlayer.EVENT_ENEMY.RANK )
			{
				case 1: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_1 ); break;
				case 2: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_2 ); break;
				case 3: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_3 ); break;
				case 4: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_4 ); break;
				case 5: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_5 ); break;
				case 6: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_6 ); break;
				case 7: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_7 ); break;
				case 8: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_8 ); break;
				case 9: _strLeague = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_TAIEVENT_RATINGRANK_9 ); break;
			}
			InfoWndLbl rInfo32 = new InfoWndLbl( _BAR, _strLeague, DefsCol.UI, 294, 404, MgrSystem.FS_W16, this );
			MgrWnd.CreateLbl( rInfo32 );
		}
		// 通常
		else
		{
			string strMes4 = MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_VGAGE );
			InfoWndLbl rInfo4 = new InfoWndLbl( _LBL4, strMes4, DefsCol.UI, 103, 402, MgrSystem.FS_W16, this );
			MgrWnd.CreateLbl( rInfo4 );

			// The gauge value defaults to 0 when there is no current event.
			int _nVgage = 0;
			if( MgrGVPlayer.EVENT_LIST.GetCurrentEvent() != null )
				_nVgage = MgrGVPlayer.EVENT_LIST.GetCurrentEvent().V_COUNTER;
			// The bar runs from 0 to 100 and shows V_COUNTER.
			InfoWndBar rInfoBar = new InfoWndBar( _LINE, 254, 406, 130, 20, 0, _nVgage, 100, this );
			MgrWnd.CreateBar( rInfoBar );
		}
	}

	/// <summary>ボタン：閉じる.</summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		// Only type 0 is handled; other types return false. The close request is posted under this
		// dialog's own ID.
		if( _type == 0 )
		{
			PostCommand( ID, (int)E_COM.CLOSE, _param );
			return true;
		}
		return false;
	}

	/// <summary>ボタン：編成へ.</summary>
	protected bool FUNC_BTN_ORGANIZE( int _type, object _param )
	{
		// Works like the close handler but posts ORGANIZE.
		if( _type == 0 )
		{
			PostCommand( ID, (int)E_COM.ORGANIZE, _param );
			return true;
		}
		return false;
	}

	/// <summary>ボタン：資材充填(兵糧)/(乗員).</summary>
	protected bool FUNC_BTN_CHARGE( int _type, object _param )
	{
		if( _type == 0 )
		{
			// The parameter is the E_CHARGE_KIND attached to the button and is cast to int. A
			// value of 2 is refused at sea, on a ruin, or at a forbidden depot. A value of 3 is
			// refused at sea or at a forbidden depot; a ruin is not checked for it.
			if( (int)_param == 2 )
			{
				// Each refusal opens a message-only dialog whose callback does nothing and returns
				// true without opening the charge window.
				if( MgrGVPlayer.FLEET.IsFleetOnTheSea() || MgrGVPlayer.FLEET.IsFleetOnTheRuin() )
				{
					string strMes = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_FOOD_RECOVER_CANNOT_BASE );
					WndParamYesNo rWndParam =  new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI );
					GVWndYesNo.Create( rWndParam, FUNC_CONFIRM_CALLBACK );
					return true;
				}
				if( MgrGVPlayer.FLEET.IsForbiddenOnDepot() )
				{
					string strMes = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_RECOVER_IMPOSSIBLE_ENEMYPORT );
					WndParamYesNo rWndParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI );
					GVWndYesNo.Create( rWndParam, FUNC_CONFIRM_CALLBACK );
					return true;
				}
			}
			else if( (int)_param == 3 )
			{
				if( MgrGVPlayer.FLEET.IsFleetOnTheSea() )
				{
					string strMes = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_SAILOR_CANNOT_OCEAN );
					WndParamYesNo rWndParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI );
					GVWndYesNo.Create( rWndParam, FUNC_CONFIRM_CALLBACK );
					return true;
				}
				if( MgrGVPlayer.FLEET.IsForbiddenOnDepot() )
				{
					string strMes = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_RECOVER_IMPOSSIBLE_ENEMYPORT );
					WndParamYesNo rWndParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI );
					GVWndYesNo.Create( rWndParam, FUNC_CONFIRM_CALLBACK );
					return true;
				}
			}
			// Reached when no refusal applied, including for parameter values other than 2 and 3;
			// the charge window gets the same parameter and this dialog.
			GVCharge.Create( null, null, _param, this );
			return true;
		}
		return false;
	}

	/// <summary>ボタン：装備アイテム変更.</summary>
	protected bool FUNC_BTN_CHANGE_ITEM( int _type, object _param )
	{
		if( _type == 0 )
		{
			// The dialog is hidden and a window lock is added before the sub UI opens;
			// FUNC_WND_CHANGE_ITEM removes the lock and shows the dialog again on DECIDE.
			Hide();

			MgrWnd.LockAdd();

			int BASE_X = 63;
			int BASE_Y = 68;
			int w = GVWndDeptChangeItem.CalcWidth();
			int h = GVWndDeptChangeItem.CalcHeight();
			InfoWnd rInfo = new InfoWnd( ID_WND_CHANGE_ITEM, 0, 0, w, h, this );
			rInfo.PARAM = m_arItemEquip;
			rInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
			rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			rInfo.PARAM_SUBUI = new WndParamSubUI( BASE_X, BASE_Y, w, h, null, false );
			// The sub UI gets the current m_arItemEquip, opens with the expand animation, and is
			// created as a slave child at (63, 68) with its own size.
			MgrWnd.CreateSubUI<GVWndDeptChangeItem>( rInfo, 2 );

			return true;
		}
		return false;
	}

	/// <summary>ボタン：装備変更の結果(親が呼ばれたい).</summary>
	protected bool FUNC_WND_CHANGE_ITEM( int _type, object _param )
	{
		// Only DECIDE restores the dialog. Every call returns true, whatever the type.
		if ( _type == (int)GVWndDeptChangeItem.E_COM.DECIDE )
		{
			// The decided list replaces the field, so later item views and sub UIs start from the
			// new choice; the player's equip list is set up from it as well.
			m_arItemEquip = _param as List<int>;
			MgrGVPlayer.ITEM_LIST.InitEquipItem( m_arItemEquip );
			UpdateInvalidate( true );

			// This removes the lock added when the change window opened; the two calls must stay
			// paired.
			MgrWnd.LockDel();

			Show();

			// The sub UI is destroyed after this dialog is shown again. The flag set below makes
			// the next Update rebuild the info area with the new items.
			MgrWnd.FindDestroy( ID_WND_CHANGE_ITEM );

			m_bInvalidateSetting = true;
		}
		return true;
	}

	/// <summary>ボタン：資材充填(生命)のウィンドウ開く.</summary>
	protected bool FUNC_BTN_CHARGE_VITAL( int _type, object _param )
	{
		// Opens the life-supply charge window for this dialog; it takes no charge kind, unlike the
		// food and crew buttons.
		if( _type == 0 )
		{
			GVChargeVital.Create( null, null, this );
			return true;
		}
		return false;
	}


	/// <summary>
	/// 通常バトルの敵を見る.
	/// </summary>
	protected bool FUNC_WND_BTLINFO( int _type, object _param )
	{
		// Both results from the battle confirmation do the same thing: remove the lock, destroy
		// the confirmation window, and show this dialog again.
		switch( _type )
		{
			case (int)GVWndBtlConfirm.E_COM.DEPT_CANCEL:
				MgrWnd.LockDel();
				MgrWnd.FindDestroy( ID_WND_BTLINFO );
				Show();
				return true;

			case (int)GVWndBtlConfirm.E_COM.ESCAPE:
				MgrWnd.LockDel();
				MgrWnd.FindDestroy( ID_WND_BTLINFO );
				Show();
				return true;
		}
		return false;
	}

	/// <summary>ボタンコールバック：決定</summary>
	protected static void FUNC_CONFIRM_CALLBACK( object _param )
	{
	}

	/// <summary>
	/// ボタン：緊急帰還表示.
	/// </summary>
	protected bool FUNC_BTN_EMERGENCY( int _type, object _param )
	{
		if( _type == 0 )
		{
			// The base confirmation text can gain extra warning lines before the dialog opens.
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_RETURN_CONFIRM );

			// A towing status above 0 is used as the key to look up a treasure map.
			if ( MgrGVPlayer.SEA_SEARCH.TOWING_STATUS > 0 )
			{
				S_INFO_TREASURE_MAP rTreasureMapInfo = MgrGVPlayer.TREASURE_MAP_LIST.Find( MgrGVPlayer.SEA_SEARCH.TOWING_STATUS );
				if ( rTreasureMapInfo != null )
				{
					S_FIX_ARRAY_TREASURE_SALVAGE_POINT salvageArray = MgrGVFix.GetArrayTreasureSalvagePt();
					// The first salvage entry whose grade equals the map's grade adds two warning
					// lines, the second filled with that entry's POINT_KIND_8 value; the loop
					// stops there, so later matching entries are never used.
					foreach ( S_FIX_TREASURE_SALVAGE_POINT rSalvageInfo in salvageArray )
					{
						if ( rSalvageInfo.GRADE == rTreasureMapInfo.TREASURE_MAP_GRADE )
						{
							strMes += '\n' + MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_EMERGENCY_RETURN_WARNING_2 );
							strMes += '\n' + MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_EMERGENCY_RETURN_WARNING_3, rSalvageInfo.POINT_KIND_8 );
							break;
						}
					}
				}
			}

			// A yes/no dialog; only "yes" goes on to send the request.
			WndParamYesNo rWndParam = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI );
			GVWndYesNo.Create( rWndParam, FUNC_BTN_EMERGENCY_YES );
			return true;
		}
		return false;
	}

	/// <summary>
	/// ボタン：緊急帰還表示(はい).
	/// </summary>
	protected void FUNC_BTN_EMERGENCY_YES( object _param )
	{
		// The request carries an empty pack; the reply is handled by CB_DEPT_EMERGENCY_S,
		// registered in OnCreate.
		MgrGVProtcol.Send( E_PROTO.DEPT_EMERGENCY, new JSONPack() );
	}

	/// <summary>
	/// プロコトル：出港の通信結果受け取る.
	/// </summary>
	protected bool CB_DEPT_EMERGENCY_S( E_PROTO _proto, object _param )
	{
		// The reply is cast with as, so a parameter of any other type gives null here.
		S_RECV_DEPT_EMERGENCY_DATA rData = _param as S_RECV_DEPT_EMERGENCY_DATA;

		MgrGVPlayer.STATUS.Init( rData.GET_PLAYER() );
		MgrGVPlayer.FLEET.Init( rData.GET_FLEET() );
		MgrGVPlayer.POINT_BASE_LIST.Add( rData.GET_POINT_BASE(), rData.FLEET_POINT_ID );
		// A completed-tow record is passed only when LOST_TREASURE_MAP is above 0; otherwise the
		// port info is set up with null.
		MgrGVPlayer.PORTINFO.Init( rData.GET_PORTINFO(), rData.LOST_TREASURE_MAP > 0 ? new S_INFO_PORT.S_COMPLETED_TOW( rData.LOST_TREASURE_MAP, rData.SALVAGE_PT, false, 0, 0 ) : null );
		MgrGVPlayer.EVENT_LIST.Init( rData.GET_EVENT_LIST(), true );
		// After the event list is reloaded, the current event is reset to 0.
		MgrGVPlayer.EVENT_LIST.InitCurrent( 0 );
		MgrGVPlayer.TREASURE_MAP_LIST.Init( rData.GET_TREASURE_MAP() );
		MgrGVPlayer.SEA_SEARCH.Init( rData.GET_SEA_SEARCH() );
		// The scene switch comes last, so the port scene starts with all the player data reloaded
		// above.
		MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
		return true;
	}

	/// <summary>食料（生命）の必要消費量を計算する</summary>
	protected int GetNeedVital( int nSailLength )
	{
        // Returns 0 when the player is under the departure-bonus level check. Otherwise it scales
        // the sail length by a percentage from the fleet's average AP, halves the part above 10,
        // and clamps the result to at least 1.
        if ( MgrGVPlayer.STATUS.IsDeptBonusLessThanLv() ) return 0;

		// 艦隊の平均戦力
		int nShipPower = MgrGVPlayer.FLEET.GetAveragePower( E_OFFICER_POW_KIND.AP, false, true );
		// 戦力2000以下は距離の100パーセントを消費、それを超えると戦力に応じて減少(最低50パーセント)
		int nVaricableValue = ( nSailLength * Mathf.Max( 50, 110 - Mathf.Max( 2000, nShipPower ) / 200 ) / 100 );

		// 10を超えた分は半分に(切り捨て)
		if ( nVaricableValue > 10 )
        {
			// With power 4000 the percentage is max(50, 110 - 4000/200) = 90. A sail length of 30
			// then gives 30*90/100 = 27. The 17 over 10 halves to 8 (rounded down), so the result
			// is 19. Any power of 12000 or more gives the 50 percent floor.
			int nOver = ( nVaricableValue - 10 );
			int nHalf = ( nOver / 2 );
			nVaricableValue -= nHalf;
        }

		// 1以下は１消費
		nVaricableValue = Mathf.Max( 1, nVaricableValue );

		// A sail length of 0 (or one short enough to round to 0) still returns 1.
		return nVaricableValue;
	}

	/// <summary>出港安全度 過度な出港をして部隊が全滅しないように表示する。</summary>
	protected int GetSafetyRate( int nNeedFood, int nHaveFood )
	{
		// The result comes from the surplus of stocked food over needed food; MakeDeptInfo shows
		// the risk warning when the result is below 60.
		int nDiff = nHaveFood - nNeedFood;
		if( nDiff >= 10 )
			return 100;
		// A surplus of 0 to 9 maps to 50 to 95 in steps of 5; a surplus of 10 or more returned 100
		// above.
		if( nDiff >= 0 )
			return 50 + ( nDiff * 5 );
		// A shortfall lowers the rate one point per unit from 50, so -5 gives 45, and any
		// shortfall of 40 or more gives the floor of 10.
		return System.Math.Max( 10, 50 + nDiff );
	}
}
