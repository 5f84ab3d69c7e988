/*
 * Shows the player's ship parts and blueprints in a four-column grid next to two count labels, and
 * lets a click on an entry toggle that entry's lock flag through a server request. OnCreate builds
 * the grid and labels, registers the grid click handler, and registers a success handler and a
 * failure handler for the lock protocol. A click opens the detail pane and a yes/no dialog, and
 * "yes" sends the opposite of the current lock state. The server reply either reloads both player
 * lists and shows a confirmation, or only marks the grid dirty. Grid rebuilds are deferred through
 * m_bInvalidateList, which Update consumes, and m_rCurrentPart carries the selection from the
 * click to the send.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndDockyardPartsManage : WndBase
{
	/// <summary>
	/// The grid always has at least COL_NUM × ROW_MIN = 12 cells, and its cell count is always a
	/// multiple of COL_NUM.
	/// </summary>
	public const int	COL_NUM					= 4;
	public const int	ROW_MIN					= 3;
	
	private const int	X_WND					= 27;
	private const int	Y_WND					= 61;
	
	private const int	LBL_TITLE_X				= 805;
	private const int	LBL_VALUE_X				= 915;
	private const int	LBL_PARTS_CNT_Y			= 323;
	private const int	LBL_BLUEPRINT_CNT_Y		= 353;
	
	private const int	PARTS_DETAIL_X			= 567;

	/// <summary>
	/// These IDs are allocated per instance when the window object is made, and are used to find
	/// and destroy the detail pane and the grid.
	/// </summary>
	private int ID_WND_PARTS_INFO	= MgrWnd.GetNewWindowID();
	private int ID_WND_PARTS_GRID	= MgrWnd.GetNewWindowID();

	//グリッドに表示されてるアイテムリスト
	private List<GVSPItemShipPart>	m_arList						= null;
	//現在選択中のアイテム
	private GVSPItemShipPart		m_rCurrentPart					= null;

	/// <summary>
	/// Set by the protocol and dialog callbacks, so the grid is rebuilt on the next Update rather
	/// than inside the callback.
	/// </summary>
	bool							m_bInvalidateList				= false;

	public GVWndDockyardPartsManage()
	{
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public override void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public override void Update()
	{
		if( m_bInvalidateList )
		{
			// The flag is cleared only after the rebuild, so several requests in one frame cause a
			// single rebuild.
			MakePartsList();
			m_bInvalidateList = false;
		}

		base.Update(); 
	}

	/// <summary>
	/// ウィンドウ構築時のコールバック
	/// </summary>
	public override void OnCreate()
	{
		MakePartsList();
		// The count labels are built only here; later refreshes rebuild the grid but not these
		// labels.
		MakeHaveCountLbl();
		
		RegCommand( ID_WND_PARTS_GRID,	new CmdTable( FUNC_PARTS_SELECT ) );
		
		// The success handler reloads both player lists, while the failure handler only schedules
		// a grid rebuild from the unchanged data.
		MgrGVProtcol.RegCallBack( E_PROTO.SHIP_PARTS_CHANGE_LOCK_FLAG,	new MgrGVProtcol.CallBackProtocol( CB_CHANGE_LOCK_S ),		new MgrGVProtcol.CallBackProtocol( CB_CHANGE_LOCK_F ) );
		
		GVWndFooter wnd = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
		// If no footer window exists, the guide message is simply not changed.
		if( wnd != null )
		{
			// ガイドメッセージ変更
			wnd.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ITEMLOCK_GUIDE ) );
		}
		
		base.OnCreate();
	}
	
	public static int CalcWidth() { return MgrSystem.FLEX_PAGE_WIDTH; }
	public static int CalcHeight() { return MgrSystem.FLEX_PAGE_HEIGHT; }

	/// <summary>
	/// グリッドの構築
	/// </summary>
	protected void	MakePartsList()
	{
		// Destroys the previous grid first so the same ID can be reused for the new one.
		MgrWnd.FindDestroy( ID_WND_PARTS_GRID );
		
		if( m_arList != null ) m_arList.Clear();
		m_arList = new List<GVSPItemShipPart>();

		// パーツリスト
		foreach( S_INFO_SHIP_PART part in MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY )
		{
			if( part == null ) continue;
			// Part records with a FIX_ID of zero or below get no grid cell.
			if( part.FIX_ID <= 0 ) continue;

			GVSPItemShipPart info	= new GVSPItemShipPart( part.UID, part.FIX_ID, part.STATE, part.UPGRADE_BONUS, part.UPGRADE_COUNT );
			info.MODE				= GVChildGridShipPart.E_MODE.PARTS_MANAGE;
			m_arList.Add( info );
		}

		// 設計図リスト
		foreach( S_INFO_SHIP_BLUEPRINT bluePrint in MgrGVPlayer.SHIP_BLUEPRINT_LIST.SHIP_BLUEPRINTS_ARRAY )
		{
			if( bluePrint == null ) continue;

			// Blueprints are appended after every part, so they always appear after the parts in
			// the grid.
			GVSPItemShipPart info	= new GVSPItemShipPart( bluePrint );
			info.MODE				= GVChildGridShipPart.E_MODE.PARTS_MANAGE;
			m_arList.Add( info );
		}

		int colMax = COL_NUM;
		int rowMax = ROW_MIN;
		
		// Pads a short list with disabled empty cells up to 12; for example, 5 real entries get 7
		// padding cells.
		while( m_arList.Count < ( colMax * rowMax ) )
		{
			GVSPItemShipPart emptyItem = new GVSPItemShipPart( 0, 0, 0, 0, 0 );
			emptyItem.MODE  = GVChildGridShipPart.E_MODE.PARTS_MANAGE;
			emptyItem.EMPTY = true;
			emptyItem.SetEnable( false );
			m_arList.Add( emptyItem );
		}
		
		// Pads a longer list to a full last row; for example, 13 entries get 3 more cells, making
		// 16.
		while( m_arList.Count % colMax != 0 )
		{
			GVSPItemShipPart emptyItem = new GVSPItemShipPart( 0, 0, 0, 0, 0 );
			emptyItem.MODE  = GVChildGridShipPart.E_MODE.PARTS_MANAGE;
			emptyItem.EMPTY = true;
			emptyItem.SetEnable( false );
			m_arList.Add( emptyItem );
		}
		
		// Number of grid rows; for example, 16 cells / 4 columns = 4 rows.
		int colmul = Mathf.CeilToInt( (float)m_arList.Count / (float)colMax );

		// COL_NUM is passed both as the shown columns and as the maximum columns, and ROW_MIN as
		// the shown rows.
		GVSPGridShipPart param = new GVSPGridShipPart( colMax, colMax, rowMax, colmul, m_arList );
		param.MODE	= GVChildGridShipPart.E_MODE.PARTS_MANAGE;

		// 子供であるグリッドは、作成時無条件に親の中心に配置されるので
		// まず、足長４×３の枠を型に作る
		int	itemWnd_W, itemWnd_H;
		// The width and height helpers take their row and column arguments in a different order.
		itemWnd_W	=	GVChildGridShipPart.CalcWidth ( param.COL_SHOW, param.ROW_SHOW, param.ROW_MAX, GVChildGridShipPart.E_MODE.PARTS_MANAGE );
		itemWnd_H	=	GVChildGridShipPart.CalcHeight( param.ROW_SHOW, param.COL_SHOW, param.COL_MAX, GVChildGridShipPart.E_MODE.PARTS_MANAGE );
		
		MgrWnd.CreateWindow<GVChildGridShipPart>( new InfoWnd( ID_WND_PARTS_GRID, X_WND, Y_WND, itemWnd_W, itemWnd_H, this ) { PARAM = param } );
	}
	
	/// <summary>
	/// 所持数の表示構築
	/// </summary>
	protected void	MakeHaveCountLbl()
	{
		//右揃え
		MgrWnd.E_INNER_PIVOT	Pivot = MgrWnd.E_INNER_PIVOT.RIGHT;

		string label1 = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_PARTS_NUM );	//パーツ所持数：
		InfoWndLbl info = new InfoWndLbl( label1, DefsCol.UI, LBL_TITLE_X, LBL_PARTS_CNT_Y, MgrSystem.FS_W16, this, Pivot );
		MgrWnd.CreateLbl( info );

		// Shows the current count over the stock limit, for example "37/100".
		string label2 = MgrGVPlayer.SHIP_PARTS_LIST.GetNum() + "/" + MgrGVPlayer.STATUS.GetMaxShipPartStock();
		info = new InfoWndLbl( label2, DefsCol.UI, LBL_VALUE_X, LBL_PARTS_CNT_Y, MgrSystem.FS_W16, this, Pivot );
		MgrWnd.CreateLbl( info );

		string label3 = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PLAYER_BLUEPRINT );	//設計図所持数：
		info = new InfoWndLbl( label3, DefsCol.UI, LBL_TITLE_X, LBL_BLUEPRINT_CNT_Y, MgrSystem.FS_W16, this, Pivot );
		MgrWnd.CreateLbl( info );

		string label4 = MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum() + "/" + MgrGVPlayer.STATUS.GetMaxBlueprintStock();
		info = new InfoWndLbl( label4, DefsCol.UI, LBL_VALUE_X, LBL_BLUEPRINT_CNT_Y, MgrSystem.FS_W16, this, Pivot );
		MgrWnd.CreateLbl( info );
	}

	/// <summary>
	/// パーツ情報の構築
	/// </summary>
	/// <param name='rData'>
	/// 構築に使用する選択されたアイテムデータのインスタンス
	/// </param>
	protected void	MakePartsInfo( GVSPItemShipPart rData )
	{
		if( rData == null ) return;

		// 作成済み削除
		MgrWnd.FindDestroy( ID_WND_PARTS_INFO );

		// Padding cells have ID 0, so clicking one opens no pane and leaves m_rCurrentPart at its
		// previous value.
		if( 0 < rData.ID )
		{
			m_rCurrentPart = rData;
			MgrWnd.CreateWindow<GVChildShipPartInfo>( new InfoWnd( ID_WND_PARTS_INFO, PARTS_DETAIL_X, Y_WND, GVChildShipPartInfo.CalcWidth(), GVChildShipPartInfo.CalcHeight(), this ) { PARAM = rData } );
		}
	}
	
	/// <summary>
	/// アイテム選択のコールバック
	/// </summary>
	/// <returns>
	/// true:処理済み / false:破棄
	/// </returns>
	/// <param name='_type'>
	/// _param の型
	/// </param>
	/// <param name='_param'>
	/// クリックしたアイテムデータのクローン.
	/// </param>
	protected bool	FUNC_PARTS_SELECT( int _type, object _param )
	{
		switch( _type )
		{
		// Only type 11, a left click, is handled; every other type returns false.
		case 11:	// クリック(ボタン：左)
			{
				GVSPItemShipPart rData = _param as GVSPItemShipPart;
				if( rData == null ) return( true );
				
				MakePartsInfo( rData );
				
				// m_rCurrentPart is null only until a real entry has been clicked.
				if( m_rCurrentPart == null ) return( true );
				
				string strLock	= string.Empty;
				string strName	= string.Empty;
				// The live record is looked up by UID rather than read from the clicked clone, so
				// the offered action follows the current lock state; if the record is missing, no
				// dialog is shown.
				if( m_rCurrentPart.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT )
				{
					S_INFO_SHIP_BLUEPRINT blueprint = MgrGVPlayer.SHIP_BLUEPRINT_LIST.Find( m_rCurrentPart.UID );
					if( blueprint == null ) return( true );
					
					if( blueprint.IsLock() == true )
					{
						strLock	= MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_OFF );	//ロック解除
					}
					else
					{
						strLock	= MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_ON );	//ロック
					}
					
					strName	= blueprint.GetBluePrintFullName();
				}
				else
				{
					S_INFO_SHIP_PART part = MgrGVPlayer.SHIP_PARTS_LIST.Find( m_rCurrentPart.UID );
					if( part == null ) return( true );
					
					if( part.IsLock() == true )
					{
						strLock	= MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_OFF );	//ロック解除
					}
					else
					{
						strLock	= MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_OFFICERLOCK_ON );	//ロック
					}
					
					strName	= part.GetPartsName();
				}
				
				// The message is filled with the item name and the lock or unlock verb chosen
				// above.
				string	strMes	= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ITEMLOCK_MSG_01, strName, strLock );	//strNameを strLockしますか？
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI ),
					this.FUNC_LOCK_YES,
					this.FUNK_LOCK_NO,
					false,
					true );
				
				return( true );
			}
		}
		
		return( false );
	}

	/// <summary>
	/// ロック確認ダイアログの [はい]
	/// </summary>
	protected void	FUNC_LOCK_YES( object _param )
	{
		// The lock state is read again at confirm time and its inverse is sent: a locked item
		// sends 0 and an unlocked one sends 1.
		if( m_rCurrentPart == null ) return;
		
		//送受信のコールバックの内容
		if( m_rCurrentPart.TYPE == GVSPItemShipPart.CONTENT_TYPE.BLUEPRINT )
		{
			S_INFO_SHIP_BLUEPRINT blueprint = MgrGVPlayer.SHIP_BLUEPRINT_LIST.Find( m_rCurrentPart.UID );
			if( blueprint == null ) return;
			// ロックフラグ
			byte byLockFlg	= blueprint.IsLock() ? (byte)0 : (byte)1;
			// データ送信
			S_SEND_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA	lockData;
			lockData		= new S_SEND_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA();
			// TYPE 2 marks a blueprint here, and TYPE 1 a part in the other branch.
			lockData.TYPE	= (byte)2;					//設計図
			lockData.UID	= blueprint.UID.ID;			//UID
			lockData.LOCK_FLAG	= byLockFlg;			//ロックフラグ
			MgrGVProtcol.Send( E_PROTO.SHIP_PARTS_CHANGE_LOCK_FLAG, lockData );
		}
		else
		{
			S_INFO_SHIP_PART part = MgrGVPlayer.SHIP_PARTS_LIST.Find( m_rCurrentPart.UID );
			if( part == null ) return;
			// ロックフラグ
			byte byLockFlg	= part.IsLock() ? (byte)0 : (byte)1;
			// データ送信
			S_SEND_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA	lockData;
			lockData		= new S_SEND_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA();
			lockData.TYPE	= (byte)1;					//パーツ
			lockData.UID	= part.UID.ID;				//UID
			lockData.LOCK_FLAG	= byLockFlg;			//ロックフラグ
			MgrGVProtcol.Send( E_PROTO.SHIP_PARTS_CHANGE_LOCK_FLAG, lockData );
		}
	}
	
	/// <summary>
	/// ロック確認ダイアログの [いいえ]
	/// </summary>
	protected void	FUNK_LOCK_NO( object _param )
	{
		// 何もしない
	}
	
	/// <summary>
	/// ロック連携（サーバ成功）
	/// </summary>
	protected bool	CB_CHANGE_LOCK_S( E_PROTO eProto, object rParam )
	{
		S_RECV_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA data = rParam as S_RECV_SHIP_PARTS_CHANGE_LOCK_FLAG_DATA;
		// A reply of the wrong type is refused with false and leaves the lists untouched.
		if( data == null ) return( false );
		
		// Replaces both player lists with the copies sent back by the server, which the deferred
		// grid rebuild will then read.
		MgrGVPlayer.SHIP_PARTS_LIST.Init	( data.GET_SHIP_PARTS() );
		MgrGVPlayer.SHIP_BLUEPRINT_LIST.Init( data.GET_BLUEPRINT() );

		string strMes	= MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_ITEMLOCK_MSG_02 );	//処理を完了しました。
		// Both buttons route to FUNC_CONFIRM, which clears the pane and selection and schedules
		// the grid rebuild.
		GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ),
				this.FUNC_CONFIRM,
				this.FUNC_CONFIRM,
				false,
				true );

		return( true );
	}

	/// <summary>
	/// ロック連携（サーバ失敗）
	/// </summary>
	protected bool	CB_CHANGE_LOCK_F( E_PROTO eProto, object rParam )
	{
		// On failure, the detail pane and m_rCurrentPart stay as they were; only the grid is
		// rebuilt.
		m_bInvalidateList = true;

		return( true );
	}

	/// <summary>
	/// ロック確認ダイアログの [OK]
	/// </summary>
	protected void	FUNC_CONFIRM( object _param )
	{
		//パーツ情報作成済み削除
		MgrWnd.FindDestroy( ID_WND_PARTS_INFO );
		//パーツ選択情報を空に
		m_rCurrentPart = null;
		//グリッド再取得
		m_bInvalidateList = true;
	}
}
