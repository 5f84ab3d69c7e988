/*
 * Drives the dockyard panel for scrapping a ship. It shows the fleet's ships in a two-column grid
 * with their sell prices, and a detail window and model view for the selected ship. OnCreate
 * copies per-ship price and material from its parameter into two dictionaries keyed by ship UID,
 * then builds the windows. A grid selection changes m_rSelectedUID and refreshes the detail
 * windows and the list. The sell button runs checks in a fixed order before a final yes sends
 * SHIP_SELL. The server reply in CB_SHIP_SELL_S reloads the player's ships, fleet, status and
 * quests, reselects a ship and rebuilds the panel.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ドック 解体 ChildBase継承
/// </summary>
public class GVChildDockyardSellShip : ChildBase
{

	// 定数 ...................................................
	private const int			COL_NUM						= 2;		// 列数
	/// <summary>
	/// COL_NUM and ROW_NUM are passed to GVChildGridShip's size calculations and to its
	/// GVSPGridShip parameter in MakeWndParts.
	/// </summary>
	private const int			ROW_NUM						= 3;		// 行数
	private const int			X_GRID						= 25;		// 艦船選択大X座標
	private const int			Y_GRID						= 61;		// 艦船選択大Y座標
	private const int			X_SHIP_INFO					= 314;		// 艦船情報X座標
	private const int			Y_SHIP_INFO					= 19;		// 艦船情報Y座標
	/// <summary>
	/// Instance field initializers can only call static members, which is why CalcWidth and
	/// CalcHeight are static. The button is placed by GVWndComBtnFlex for this page's full size.
	/// </summary>
	private int					X_BTN						= GVWndComBtnFlex.ComX( CalcWidth(), E_SYS_BTN.GENERIC_DECO, 0 ); // 解体ボタンX
	private int					Y_BTN						= GVWndComBtnFlex.ComY( CalcHeight() ); // 解体ボタンY

	// フィールド宣言 .........................................
	private S_INFO_UID			m_rSelectedUID				= new S_INFO_UID( 0 ); // 選択艦船UID
	/// <summary>
	/// Cached price of the selected ship, reloaded by RefreshShipInfo on every selection change. It
	/// is used by the cap check and in the prompt texts.
	/// </summary>
	private int					m_nShipPrice;
	/// <summary>
	/// Cached scrap material of the selected ship; it comes from the ushort dictionary and is
	/// widened to int.
	/// </summary>
	private int					m_nSellMaterial;
	/// <summary>
	/// IDs are taken once per instance, so every rebuild reuses them. The handlers registered with
	/// RegCommand stay bound to the recreated windows.
	/// </summary>
	private int					ID_WND_SHIP_INFO			= MgrWnd.GetNewWindowID();
	private int					ID_WND_SHIP_LIST			= MgrWnd.GetNewWindowID();
	private int					ID_WND_SHIP_MODEL			= MgrWnd.GetNewWindowID();
	private int					ID_BTN_SELL_SHIP			= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Keyed by the raw UID ID and filled only in OnCreate. MakeWndParts and RefreshList read it
	/// with the indexer, while GetSellPrice falls back to 0 for an absent key.
	/// </summary>
	private	Dictionary<ulong, int>		m_htSellPrice		= new Dictionary<ulong, int>();
	private Dictionary<ulong, ushort>		m_htSellMaterial	= new Dictionary<ulong, ushort>();

	//------------------------------------------------------------------------
	/// <summary>
	/// コンストラクタ
	/// </summary>
	//------------------------------------------------------------------------
	public GVChildDockyardSellShip() : base()
	{
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// イニシャライズ
	/// </summary>
	//------------------------------------------------------------------------
	public void	Start()
	{
		// Start and Update only forward to ChildBase.
		base.Start();
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 更新
	/// </summary>
	//------------------------------------------------------------------------
	public void	Update()
	{
		base.Update();
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 生成時
	/// </summary>
	//------------------------------------------------------------------------
	public override void OnCreate()
	{
		// The default selection is the ship at fleet order 1, the same order IsFlagShip treats as
		// the flagship.
		m_rSelectedUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder( 1 );

		// 解体情報処理
		S_RECV_SHIP_SELL_READY_DATA rData = GetParam<S_RECV_SHIP_SELL_READY_DATA>();
		// With no parameter both dictionaries stay empty.
		if( rData != null ) {
			for( int i = 0; i < rData.SHIP_UID.Length; ++i ) {
				// SHIP_UID, SELL_PRICE and SELL_MATERIAL are parallel arrays read at the same
				// index. A repeated UID keeps its first entry, which also keeps Dictionary.Add
				// from throwing. Example: UIDs [5,7,5] with prices [100,200,300] give 5→100 and
				// 7→200.
				if( m_htSellPrice.ContainsKey( rData.SHIP_UID[ i ] ) ) { continue; }
				m_htSellPrice.Add( rData.SHIP_UID[ i ], rData.SELL_PRICE[ i ] );
				m_htSellMaterial.Add( rData.SHIP_UID[ i ], rData.SELL_MATERIAL[ i ] );
			}
		}
		// This runs after the dictionaries are filled, because the list items and RefreshShipInfo
		// read prices from them.
		MakeWndParts();
		
		// 解体ボタン生成
		string strSell = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ACTION );
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_SELL_SHIP, X_BTN, Y_BTN, 0, 0, this ) { PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, strSell, GVWPComBtnFlex.E_SIZE.SP ) } );

		// コマンド
		RegCommand( ID_WND_SHIP_LIST, FUNC_WND_SHIP_LIST );
		// Clicks on the grid and on the sell button are routed by window ID to these handlers.
		RegCommand( ID_BTN_SELL_SHIP, FUNC_BTN_SELL_SHIP );

		// コールバック登録
		MgrGVProtcol.RegCallBack( E_PROTO.SHIP_SELL, CB_SHIP_SELL_S, null );

		base.OnCreate();
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 大外機能のサイズ計算
	/// </summary>
	/// <returns>幅</returns>
	//------------------------------------------------------------------------
	public static int CalcWidth()
	{
		// Static so the X_BTN and Y_BTN field initializers can call it.
		return MgrSystem.FLEX_PAGE_WIDTH;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 大外機能のサイズ計算.
	/// </summary>
	/// <returns>高さ</returns>
	//------------------------------------------------------------------------
	public static int CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// ウインドウの再生成
	/// </summary>
	//------------------------------------------------------------------------
	public override void	Rebuild()
	{
		// Rebuild recreates the list, detail and model windows before the base rebuild runs.
		MakeWndParts();
		base.Rebuild();
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// ウインドウパーツの生成
	/// </summary>
	//------------------------------------------------------------------------
	protected void MakeWndParts()
	{
		// Any earlier list window with this ID is removed before a new one is created under the
		// same ID below. RefreshShipInfo does the same for the detail and model windows.
		MgrWnd.FindDestroy( ID_WND_SHIP_LIST );
		RefreshShipInfo();

		// 艦船リストアイテム設定
		int strWidth							= 4;
		List<GVSPItemShip>	uidList				= new List<GVSPItemShip> ();
		// Fleet ships missing from SHIP_LIST are skipped, so the item count can be lower than the
		// fleet size.
		foreach( S_INFO_UID uid in MgrGVPlayer.FLEET.SHIP_ARRAY ) {
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID( uid );
			if( null == info ) { continue; }
			GVSPItemShip spParts = new GVSPItemShip( info.KIND_ID, info.UID, strWidth, m_htSellPrice[ uid.ID ], 0, 0);
			// 初期選択状態はトッププレイヤー艦船
			if( info.UID == m_rSelectedUID ) {
				// Marks the item that matches the current selection.
				spParts.SELECTED = true;
			}
			uidList.Add( spParts );
		}
		// ８件に満たない場合ブランク行で埋める
		while( uidList.Count < 8 ) {
			// Pads with disabled blank items (UID 0, price 0) up to 8. Example: 3 ships get 5
			// blanks, giving 8 items.
			GVSPItemShip spParts = new GVSPItemShip( 0, new S_INFO_UID(0), strWidth, 0, 0, 0 );
			spParts.SetEnable( false );
			uidList.Add( spParts );
		}
		// 偶数行に満たない場合ブランクで埋める
		if( uidList.Count % 2 != 0 ) {
			// After the padding above, the count is odd only for 9, 11 or more ships. One more
			// blank fills the last two-column row, so 9 ships become 10 items.
			GVSPItemShip spParts = new GVSPItemShip( 0, new S_INFO_UID(0), strWidth, 0, 0, 0 );
			spParts.SetEnable( false );
			uidList.Add( spParts );
		}

		// リスト表示のために必要な縦の長さ
		int lines = Mathf.CeilToInt( uidList.Count / (float)COL_NUM );
		// 艦船リスト生成
		int sizeW					= GVChildGridShip.CalcWidth( COL_NUM, ROW_NUM, lines, strWidth );
		// Example: 10 items give lines = ceil(10/2) = 5, and lines feeds the width calculation and
		// the grid parameter. The height is computed without lines, so it is the same for any
		// fleet size.
		int sizeH					= GVChildGridShip.CalcHeight( ROW_NUM, COL_NUM, 2, strWidth );
		MgrWnd.CreateWindow< GVChildGridShip >( new InfoWnd( ID_WND_SHIP_LIST, X_GRID, Y_GRID, sizeW, sizeH, this ) { PARAM = new GVSPGridShip ( COL_NUM, 2, ROW_NUM, lines, strWidth, uidList ) } );

		// Window 16 is read as a footer. The as-cast and the null check skip the guide text when
		// that window is absent or of another type.
		GVWndFooter footer = MgrWnd.Find( 16 ) as GVWndFooter;
		if( null != footer ) {
			footer.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_SELL_01 ) );
		}
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 選択艦船情報の更新
	/// </summary>
	//------------------------------------------------------------------------
	protected void RefreshShipInfo()
	{
		// Selection changes must pass through here, since this is where the price and material
		// caches are refreshed before the sell button reads them.
		MgrWnd.FindDestroy( ID_WND_SHIP_INFO );
		MgrWnd.FindDestroy( ID_WND_SHIP_MODEL );

		//解体額の取得
		m_nShipPrice = GetSellPrice();
		m_nSellMaterial = GetSellMaterial();

		// One parameter object is shared by the detail window and the model view, so both show the
		// same ship.
		GVCPShipInfo InfoParam = new GVCPShipInfo( GVCPShipInfo.E_MODE.NORMAL, m_rSelectedUID );
		// モデルビューサブUI生成/更新
		MgrWnd.CreateWindow< GVChildShipDetail >( new InfoWnd( ID_WND_SHIP_INFO, X_SHIP_INFO, Y_SHIP_INFO, GVChildShipDetail.CalcWidth(), GVChildShipDetail.CalcSellHeight(), this ) { PARAM = InfoParam } );

		// モデルビュー生成/更新
		int modelWidth							= GVWndShipModel.CalcWidth();
		int modelHeight							= GVWndShipModel.CalcHeight();
		// The window is built at 0,0, while the position 672,18 is carried in PARAM_SUBUI for
		// CreateSubUI.
		InfoWnd infoModel						= new InfoWndR( ID_WND_SHIP_MODEL, 0, 0, modelWidth, modelHeight, this );
		infoModel.PARAM							= InfoParam;
		int modelX								= 672;
		int modelY								= 18;
		infoModel.PARAM_SUBUI					= new WndParamSubUI( modelX, modelY, modelWidth, modelHeight, this, false );
		MgrWnd.CreateSubUI< GVWndShipModel >( infoModel, 2 );
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// リスト項目更新
	/// </summary>
	//------------------------------------------------------------------------
	protected void RefreshList()
	{
		// RefreshList updates the existing grid in place through Refresh instead of recreating it.
		// Unlike MakeWndParts, it pads to 10, doesn't call SetEnable(false) on the blanks and adds
		// no odd-count blank.
		List<GVSPItemShip>	uidList				= new List<GVSPItemShip> ();
		int strWidth							= 4;
		foreach( S_INFO_UID uid in MgrGVPlayer.FLEET.SHIP_ARRAY ) {
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID( uid );
			if( null == info ) { continue; }
			GVSPItemShip spParts = new GVSPItemShip( info.KIND_ID, info.UID, strWidth, m_htSellPrice[ uid.ID ], 0, 0 );
			// 初期選択状態はトッププレイヤー艦船
			if( info.UID == m_rSelectedUID ) {
				spParts.SELECTED = true;
			}
			uidList.Add( spParts );
		}
		// １０件に満たない場合ブランク行で埋める
		while( uidList.Count < 10 ) {
			GVSPItemShip spParts = new GVSPItemShip( 0, new S_INFO_UID(0), strWidth, 0, 0, 0 );
			uidList.Add( spParts );
		}

		// 項目を更新
		GVChildGridShip childList	= MgrWnd.Find( ID_WND_SHIP_LIST ) as GVChildGridShip;
		childList.Refresh( uidList );
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// ウインドウコールバック：艦船リスト
	/// </summary>
	/// <param name="_type">タイプ</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>処理結果</returns>
	//------------------------------------------------------------------------
	protected bool FUNC_WND_SHIP_LIST	( int _type, object _param )
	{
		// Only GRID_SELECT is handled; every type returns true.
		switch( _type ) {
		case (int)E_COMMAND_TYPE.GRID_SELECT:	// 艦船選択
			{
				// Unboxing requires _param to be an S_INFO_UID, or an InvalidCastException is
				// thrown.
				S_INFO_UID rUID			= (S_INFO_UID)_param;
				m_rSelectedUID			= rUID;
				// The selection is stored first so RefreshShipInfo reloads price and material for
				// the new ship, then RefreshList moves the highlight.
				RefreshShipInfo();
				RefreshList();
			}
			break;
		}
		return true;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 解体ボタン
	/// </summary>
	//------------------------------------------------------------------------
	protected bool FUNC_BTN_SELL_SHIP( int _type, object _param )
	{
		//解体コールバック
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) {

			//旗艦の場合はメッセージが違う
			if( IsFlagShip() ) {
				// The flagship, cargo and fitted-parts checks run in that order. Each shows a
				// CONFIRM_MES message whose callback FUNC_SELL_SHIP_CONFIRM has an empty body, so
				// none of these branches sends a sale.
				string strTxt		= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ERROR_02 );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strTxt, DefsCol.UI ), FUNC_SELL_SHIP_CONFIRM );
				return true;
				//補給物資があるならエラー
			} else if( IsHaveCargo() ) {
				string strTxt		= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ERROR_03 );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strTxt, DefsCol.UI ), FUNC_SELL_SHIP_CONFIRM );
				return true;
				//装備・エンブレムのアンロードが必要なら確認表示
			} else if( IsHaveShipParts() ) {
				string strTxt		= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ERROR_05 );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strTxt, DefsCol.UI ), FUNC_SELL_SHIP_CONFIRM );
				return true;
			}
			// This is reached only after the three checks above pass, and it returns before the
			// cap check. For a preset ship the cap warning is never shown, and
			// FUNC_OVERFLOW_CONFIRM leads straight to the final prompt.
			if( IsPresetDeck() ) {
				string strTxt		= MgrGVFix.GetMes( E_SYS_MES.Info_MSG_PRESET_04 );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strTxt, DefsCol.UI ), FUNC_OVERFLOW_CONFIRM );
				return true;
			}

			//額面に達していたら確認メッセージ表示
			if( MgrGVPlayer.STATUS.SILVER + m_nShipPrice > 9999999 || MgrGVPlayer.STATUS.MATERIAL_SHIP + m_nSellMaterial > MgrGVPlayer.STATUS.MATERIAL_SHIP_MAX ) {
				// Shown when silver would pass 9,999,999 or material would pass MATERIAL_SHIP_MAX.
				// For example, 9,999,500 silver plus a price of 600 gives 10,000,100. The sale
				// stays possible through the second prompt in FUNC_OVERFLOW_CONFIRM.
				string strTxt		= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SELL_ERROR_01 );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strTxt, DefsCol.UI ), FUNC_OVERFLOW_CONFIRM );
				return true;

			} else {
				// The final prompt shows the name, price and material. FUNC_SELL_SHIP_YES reads
				// m_rSelectedUID from the field, not the UID handed to the dialog.
				string strTxt		= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_SELL_YN, GetSellShipName(), m_nShipPrice.ToString(), m_nSellMaterial.ToString() );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strTxt, DefsCol.UI, m_rSelectedUID ), FUNC_SELL_SHIP_YES );
				return true;
			}
		}

		// Any command type other than COMMAND returns false.
		return false;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 解体確認:はいの場合(コールバック)
	/// </summary>
	//------------------------------------------------------------------------
	protected void FUNC_SELL_SHIP_YES( object _param )
	{
		// Only the selected UID's ID is sent; the result arrives later in CB_SHIP_SELL_S,
		// registered in OnCreate.
		S_SEND_SHIP_SELL_DATA sData = new S_SEND_SHIP_SELL_DATA();
		sData.UID = m_rSelectedUID.ID;

		MgrGVProtcol.Send( E_PROTO.SHIP_SELL, sData );
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 解体不可確認(コールバック)
	/// </summary>
	//------------------------------------------------------------------------
	protected void FUNC_SELL_SHIP_CONFIRM( object _param )
	{
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 額面に達していた場合(コールバック)
	/// </summary>
	//------------------------------------------------------------------------
	protected void FUNC_OVERFLOW_CONFIRM( object _param )
	{
		// Same final prompt as the direct branch, so the preset and cap warnings add exactly one
		// extra step before sending.
		string strTxt		= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_SELL_YN, GetSellShipName(), m_nShipPrice.ToString(), m_nSellMaterial.ToString() );
		GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strTxt, DefsCol.UI, m_rSelectedUID ), FUNC_SELL_SHIP_YES );
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 艦船解体コールバック
	/// </summary>
	/// <param name="_proto">E_PROTO 受信プロトコルcast済み</param>
	/// <param name="_param">S_RECV_SHIP_SELL_DATA 受信データcast済み</param>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected bool CB_SHIP_SELL_S( E_PROTO _proto, object _param )
	{
		// The fields of rData are read directly from here on.
		S_RECV_SHIP_SELL_DATA rData			= _param as S_RECV_SHIP_SELL_DATA;

		// 解体艦船名を取得
		S_INFO_SHIP rInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID( new S_INFO_UID( rData.UID ) );
		string strMesName = ( rInfo != null ) ? rInfo.NAME : string.Empty;

		// 紐付け
		if( rInfo == null ) Debug.LogError( "Sell ship data is null." );
		// The ship list, fleet, silver, material and player status are replaced from the reply,
		// then the status window is told to update.
		MgrGVPlayer.SHIP_LIST.Init( rData.GET_SHIP() );
		MgrGVPlayer.FLEET.Init( rData.GET_FLEET() );
		MgrGVPlayer.STATUS.SetSilver( rData.SILVER );
		MgrGVPlayer.STATUS.SetMaterialShip( rData.MATERIAL );
		MgrGVPlayer.STATUS.Init( rData.GET_PLAYER() );
		GVWndPlayerStatus.NotifyUpdate();

		// 艦隊一覧リストの再表示
		m_rSelectedUID			= MgrGVPlayer.SHIP_LIST.GetShipByIndex( 0 ).UID;
		MakeWndParts();

		// モデルビューアーを再生成
		MgrWnd.Inst.RefreshSubUI();

		// The report uses the reply's SOLD_PRICE and SOLD_MATERIAL, not the cached m_nShipPrice
		// and m_nSellMaterial.
		string strMes			= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_SELL_RESULT_REPORT, new string[3]{ strMesName, rData.SOLD_PRICE.ToString(), rData.SOLD_MATERIAL.ToString() } );
		GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ), FUNC_SELL_SHIP_CONFIRM );

		// クエストリスト更新
		MgrGVPlayer.QUEST_LIST.Init( rData.GET_QUEST(), false );

		// クエストクリアがあった場合は専用セットへ
		if( rData.QUEST_CLEAR_ID.Length > 0 ) {
			// Clear IDs are stored first, then the quest-clear chat is triggered.
			MgrGVQuest.Inst.SetClearQuestID( rData.QUEST_CLEAR_ID );
			MgrGVChat.Inst.CallQuestClearChat();
		}

		return true;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 解体艦船名の取得
	/// </summary>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected string GetSellShipName()
	{
		S_INFO_SHIP rInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rSelectedUID );
		// A missing ship logs an error and yields an empty name for the prompt text.
		if( rInfo == null ) {
			Debug.LogError( "Select ship data is null." );
			return string.Empty;
		}

		return rInfo.NAME;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 解体価格の取得
	/// </summary>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected int GetSellPrice()
	{
		// Returns 0 when the UID has no entry, for example when OnCreate received no parameter.
		if( m_htSellPrice.ContainsKey( m_rSelectedUID.ID ) ) {
			return m_htSellPrice[ m_rSelectedUID.ID ];
		}
		return 0;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 解体物資の取得
	/// </summary>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected int GetSellMaterial()
	{
		if( m_htSellMaterial.ContainsKey( m_rSelectedUID.ID ) ) {
			return m_htSellMaterial[ m_rSelectedUID.ID ];
		}
		return 0;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 旗艦か否かのチェック
	/// </summary>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected bool IsFlagShip()
	{
		//旗艦の場合はメッセージが違う
		int nNum								= MgrGVPlayer.FLEET.GetShipOrderByUID( m_rSelectedUID );
		// Fleet order 1 counts as the flagship; any other order, including 0, does not.
		if( nNum == 1 ) {
			return true;
		}

		return false;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 補給物資所持チェック
	/// </summary>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected bool IsHaveCargo()
	{
		int nNum								= MgrGVPlayer.FLEET.GetShipOrderByUID( m_rSelectedUID );
		S_RECV_SHIP_SELL_READY_DATA rLoad		= MgrGVRecv.GetShipSellReady();
		// Fleet order is 1-based, and 0 is treated as not in the fleet. Only orders 1–4 map to
		// CARGO slots 0–3, so order 3 checks CARGO[2]. The data is read from MgrGVRecv, not from
		// the OnCreate parameter.
		if( nNum != 0 && nNum <= 4 && rLoad.CARGO[ nNum -1 ] > 0 ) {
			return true;
		}

		return false;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// プリセットデッキかどうか
	/// </summary>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected bool IsPresetDeck()
	{
		S_INFO_SHIP info					= MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rSelectedUID );
		// A missing ship counts as preset and returns true.
		if( info == null ) {
			Debug.LogError( "Select ship data is null." );
			return true;
		}
		// Any positive PRESET_FLAG counts as a preset.
		if( info.PRESET_FLAG > 0 ) {
			return true;
		}
		return false;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 装備品やエンブレムの装着有無
	/// </summary>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected bool IsHaveShipParts()
	{
		S_INFO_SHIP info					= MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rSelectedUID );
		// A missing ship returns true, which makes the sell button show the blocking parts
		// message.
		if( info == null ) {
			Debug.LogError( "Select ship data is null." );
			return true;
		}
		// Only the first MAX_PARTS entries of PARTS are checked; any positive part ID, or an
		// EMBLEM_UID above 0, counts as fitted.
		for( int i = 0; i < info.MAX_PARTS; ++i ) {
			if( info.PARTS[ i ] > 0 ) {
				return true;
			}
		}
		if( info.EMBLEM_UID > 0 ) {
			return true;
		}

		return false;
	}

	//------------------------------------------------------------------------
	/// <summary>
	/// 解体艦船に装備中の提督数をカウント
	/// </summary>
	/// <returns></returns>
	//------------------------------------------------------------------------
	protected int CaptainCount()
	{
		int nNum								= MgrGVPlayer.FLEET.GetShipOrderByUID( m_rSelectedUID );
		// The 1-based fleet order becomes a 0-based index, so order 1 becomes index 0. Each of the
		// AP, BP and CP captain slots with a UID above 0 adds one, giving a result from 0 to 3.
		nNum--;
		int nCnt								= 0;
		if( MgrGVPlayer.FLEET.GetCaptainUID( E_OFFICER_POW_KIND.AP, nNum ) > 0 ) {
			nCnt++;
		}
		if( MgrGVPlayer.FLEET.GetCaptainUID( E_OFFICER_POW_KIND.BP, nNum ) > 0 ) {
			nCnt++;
		}
		if( MgrGVPlayer.FLEET.GetCaptainUID( E_OFFICER_POW_KIND.CP, nNum ) > 0 ) {
			nCnt++;
		}
		return nCnt;
	}

}
