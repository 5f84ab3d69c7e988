/*
 * Shows the player's convertible items in a two-column grid and runs a confirm-then-send
 * conversion flow for the chosen item. OnCreate and Rebuild both call MakeList, which builds
 * entries with GetItemList, creates or refreshes the grid child and registers FUNC_CHILD_GRID.
 * Selecting an item stores its ID in m_nConvertItemID and opens a yes/no dialog. FUNC_CONV_YES
 * sends that ID to the server. CB_ITEM_CONV_S reloads player status and items, rebuilds m_arList
 * and shows a result dialog whose callback sets m_bInvalidate.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndItemItem : WndBase
{
	/// <summary>
	/// DEF_COLS and DEF_ROWS give the visible grid size; GetItemList pads to their product (6), and
	/// MakeList uses DEF_ROWS as the minimum row count.
	/// </summary>
	const int DEF_COLS = 2;
	const int DEF_ROWS = 3;

	int ID_GRID_ITEM_ITEM_LIST = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Holds the ID chosen in FUNC_CHILD_GRID; FUNC_CONV_YES sends it and CB_ITEM_CONV_S reads it
	/// again to build the result message, so it must be set before the dialog's yes callback runs.
	/// </summary>
	int m_nConvertItemID;
	List<GVSPItemItem> m_arList;
	
	//--------------------------------------------
	// System(Monobehavior)
	//--------------------------------------------
	public void Start()
	{
		base.Start();
	}
	public void Update()
	{
		base.Update();
	}
	//--------------------------------------------
	// 生成/破棄
	//--------------------------------------------
	public override void OnCreate()
	{
		MakeList();
		base.OnCreate();
	}
	//--------------------------------------------
	public override void Rebuild()
	{
		MakeList();
		base.Rebuild();
	}
	//--------------------------------------------
	// 計算後の巾
	//--------------------------------------------
	public static int CalcWidth()
	{
		return 911;
	}
	//--------------------------------------------
	// 計算後の高さ
	//--------------------------------------------
	public static int CalcHeight()
	{
		return 430;
	}
	//-----------------------------------------------------
	// リストを作る
	//-----------------------------------------------------
	protected void MakeList()
	{
		MgrWnd.FindDestroy( ID_GRID_ITEM_ITEM_LIST );
		m_arList = GetItemList();
		
		// Rows needed for all entries, never fewer than DEF_ROWS: 7 entries give ceil(7/2)=4 rows,
		// and because the list is padded to 6 the result is at least 3.
		int nRow = Mathf.CeilToInt( ( (float)(m_arList.Count) / (float)(DEF_COLS) ) );
		if( nRow < DEF_ROWS )
			nRow = DEF_ROWS;
		
		GVSPGridItem sp = new GVSPGridItem( DEF_COLS, DEF_COLS, DEF_ROWS, nRow, (int)E_FLAG_GITEM.ITEM_ITEM, m_arList );
		sp.SetSliderBar( true );
		
		GVChildGridItem child = MgrWnd.Find(ID_GRID_ITEM_ITEM_LIST) as GVChildGridItem;
		if( child == null )
		{
			int x = 28;
			int y = 20+17;
			// Width gets the full row count nRow, while height gets only the fixed DEF_ROWS and
			// DEF_COLS values.
			MgrWnd.CreateWindow<GVChildGridItem>( new InfoWnd( ID_GRID_ITEM_ITEM_LIST, x, y, GVChildGridItem.CalcWidth( DEF_COLS, DEF_ROWS, nRow, (int)E_FLAG_GITEM.ITEM_ITEM ), GVChildGridItem.CalcHeight( DEF_ROWS, DEF_COLS, DEF_COLS, (int)E_FLAG_GITEM.ITEM_ITEM ), this ){ PARAM = sp } );
		}
		else
		{
			child.Refresh( m_arList );
		}

		// The handler is registered again on every MakeList call, after the child has been created
		// or refreshed.
		RegCommand( ID_GRID_ITEM_ITEM_LIST, FUNC_CHILD_GRID );
	}
	//-----------------------------------------------------
	// 売却アイテムリスト作成
	//-----------------------------------------------------
	protected List<GVSPItemItem> GetItemList()
	{
		List<GVSPItemItem> list = new List<GVSPItemItem>();

		// Kinds are scanned in this order, so entries come out grouped by kind in this order; held
		// items of any other category are left out.
		E_ITEM_KIND[] kindList = new E_ITEM_KIND[]{
				E_ITEM_KIND.EXPENDABLES_UNEQUIP,
				E_ITEM_KIND.EXPENDABLES,
				E_ITEM_KIND.BAR_GIRL,
				E_ITEM_KIND.SKILL_CARD,
				E_ITEM_KIND.SEA_SEARCH_KEY,
				};
		
		bool flagInsurance = false;
		bool flagMerchant = false;
		bool flagRepair = false;
		
		// The whole inventory is scanned once per kind, so each held item is visited five times
		// but added at most once, under its own category.
		foreach( E_ITEM_KIND eKind in kindList ) {
			foreach( S_INFO_ITEM data in MgrGVPlayer.ITEM_LIST.ITEM_ARRAY ) {
				S_FIX_ITEM fix = MgrGVFix.FindDataItem( data.ID );
				
				if( fix == null ) continue;
				if( fix.CATEGORY != ( int )eKind ) continue;
				// Mode 3 is the default; IDs 137, 139 and 138 get mode 7 and set their flags, and
				// IDs 219 and 220 get mode 8.
				int nMode = 3;
				if( data.ID == 137 ){
					flagInsurance = true;
					nMode = 7;
				}
				else if( data.ID == 139 ){
					flagMerchant = true;
					nMode = 7;
				}
				else if( data.ID == 138 ){
					flagRepair = true;
					nMode = 7;
				}
				else if( data.ID == 219 || data.ID == 220 ){
					nMode = 8;
				}
				GVSPItemItem gspItem = new GVSPItemItem( data, nMode );
				gspItem.SetEnable( true );
				list.Add( gspItem );

			}
		}
		
		// When an item with this ID isn't held but the season check passes, a zero-count mode-7
		// entry is appended after the held items, so it can appear without being owned.
		if(flagInsurance == false && MgrGVPlayer.SEASON_CP.CheckInsuranceValue())
		{
			S_INFO_ITEM data = new S_INFO_ITEM();
			data.Init( 137, 0 );
			GVSPItemItem gspItem = new GVSPItemItem( data, 7 );
			gspItem.SetEnable( true );
			list.Add( gspItem );
		}
		if(flagMerchant == false && MgrGVPlayer.SEASON_CP.CheckMerchantValue())
		{
			S_INFO_ITEM data = new S_INFO_ITEM();
			data.Init( 139, 0 );
			GVSPItemItem gspItem = new GVSPItemItem( data, 7 );
			gspItem.SetEnable( true );
			list.Add( gspItem );
		}
		if(flagRepair == false && MgrGVPlayer.SEASON_CP.CheckRepairValue())
		{
			S_INFO_ITEM data = new S_INFO_ITEM();
			data.Init( 138, 0 );
			GVSPItemItem gspItem = new GVSPItemItem( data, 7 );
			gspItem.SetEnable( true );
			list.Add( gspItem );
		}
		
		// Pads with disabled mode-3 blanks up to 6 entries; 4 entries get 2 blanks, 8 entries get
		// none.
		for( int i = list.Count; i < DEF_COLS * DEF_ROWS; ++i )
		{
			GVSPItemItem sp = new GVSPItemItem(3);
			sp.SetEnable(false);
			list.Add(sp);
		}
		
		return list;
	}
	//-----------------------------------------------------
	// 選択
	//-----------------------------------------------------
	protected bool FUNC_CHILD_GRID(int _type, object _param)
	{
		// Only command type 1 is handled; the parameter is the item ID as text, and int.Parse and
		// ushort.Parse throw if it isn't numeric.
		if(_type != 1) return false;


		string strMes = ""; 
		WndParamYesNo param = null;

		//アイテム取得
		S_FIX_ITEM fixItem = MgrGVFix.FindDataItem(int.Parse(_param.ToString()));
		if(fixItem == null) return false;
		S_INFO_ITEM infoItem = MgrGVPlayer.ITEM_LIST.GetItemFromID(ushort.Parse(_param.ToString()));
		if(infoItem == null) return false;
		
		// When fewer are held than NEED_NUM (e.g. 2 of 5), only a confirm-only message is shown
		// and nothing is sent.
		if((infoItem.NUM < fixItem.NEED_NUM)==true)
		{
			strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_03);
			param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes);
			GVWndYesNo.Create(param, FUNC_CONFIRM_YES);
			return true;
		}

		string strName = fixItem.NAME;
		string strRewardName = DefsReward.GetRewardName(fixItem.CONVERT_TYPE, fixItem.CONVERT_ID);
		// Stored before the dialog opens because FUNC_CONV_YES gets no item from its own
		// parameter.
		m_nConvertItemID = fixItem.ID;
		strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_01, strName, strRewardName);
		param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes);
		GVWndYesNo.Create(param, FUNC_CONV_YES);
		return true;
	}
	//-----------------------------------------------------
	// YESならサーバに送る
	//-----------------------------------------------------
	protected void FUNC_CONV_YES(object _param)
	{
		S_SEND_ITEM_CONVERT_DATA sendItem = new S_SEND_ITEM_CONVERT_DATA();// サーバ送信クラス
		// The ID is narrowed to a byte, so only its low eight bits are sent; 300 would go out as
		// 44.
		sendItem.ITEM_ID = (byte)m_nConvertItemID;

		// サーバに変換通知
		MgrGVProtcol.RegCallBack( E_PROTO.ITEM_CONVERT, CB_ITEM_CONV_S );
		// The callback is registered before Send so the reply is routed to CB_ITEM_CONV_S.
		MgrGVProtcol.Send( E_PROTO.ITEM_CONVERT, sendItem );

		return;
	}
	//-----------------------------------------------------
	// 確認のみ
	//-----------------------------------------------------
	protected void FUNC_CONFIRM_YES(object _param)
	{
	}
	//--------------------------------------------------
	protected void FUNC_CONFIRM_REBUILD(object _param)
	{		
		// 再描画を促す
		m_bInvalidate = true;
	}
	//--------------------------------------------------
	// 変換結果受信
	//--------------------------------------------------
	protected bool CB_ITEM_CONV_S( E_PROTO _proto , object _param )
	{		
		// 受信するクラス生成
		S_RECV_ITEM_CONVERT_DATA recv = _param as S_RECV_ITEM_CONVERT_DATA;
		
		// Status and item list are replaced from the reply before the list is rebuilt, so
		// GetItemList sees the new counts.
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		MgrGVPlayer.ITEM_LIST.Init(recv.GET_ITEM());
		
		// ステータス上部バー更新通知
		GVWndPlayerStatus.NotifyUpdate();
		
		
		// リストを初期化
		m_arList = GetItemList();
		
		//表示判断
		string strMes = string.Empty;
		// A non-empty CONVERT_DATE takes priority over the count; a zero CONVERT_NUM or a missing
		// fix entry gives message 02.
		if(string.IsNullOrEmpty(recv.CONVERT_DATE) == false)
		{
			strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_06, recv.CONVERT_DATE);
		}
		else if(recv.CONVERT_NUM == 0)
		{
			strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_02);
		}
		else
		{
			S_FIX_ITEM fixItem = MgrGVFix.FindDataItem(m_nConvertItemID);
			if(fixItem == null)
			{
				strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_02);
			}
			else
			{
				string strRewardName = DefsReward.GetRewardName(fixItem.CONVERT_TYPE, fixItem.CONVERT_ID);
				// Amounts scale with the server's CONVERT_NUM: with NEED_NUM 5, fix CONVERT_NUM 2
				// and 3 conversions, 15 used and 6 received are shown.
				strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_04, fixItem.NAME, fixItem.NEED_NUM*recv.CONVERT_NUM, strRewardName, fixItem.CONVERT_NUM*recv.CONVERT_NUM);
			}
		}
		
		// 確認ウィンドウを生成
		WndParamYesNo param = null;
		param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes);
		// The grid isn't refreshed here; FUNC_CONFIRM_REBUILD sets m_bInvalidate when the dialog's
		// callback runs.
		GVWndYesNo.Create(param, FUNC_CONFIRM_REBUILD);
		return true;
	}
	
}
