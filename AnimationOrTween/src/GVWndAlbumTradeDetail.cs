/*
 * Shows a detail pane for one trade good from the album: a framed still, the goods name, its
 * categories, its CP value, its description and the cities that sell it, plus a close button.
 * OnCreate builds the close button first, then MakeContentsForSP reads the GVSPItemAlbumTrade
 * parameter, looks up the fixed goods data and lays the labels out with a vertical WndSizer. The
 * city section comes from GetProductCityNameList as a two-row grid of GVSPItemSalePoint entries.
 * When that returns null, GetProductCityName supplies plain newline-separated text instead. Both
 * helpers filter sale points against the received album data and the player's chart state.
 */
using UnityEngine;

public class GVWndAlbumTradeDetail : WndBase
{
	/// <summary>
	/// Both IDs are drawn from MgrWnd when the instance is constructed, so each window gets its own
	/// pair: one for the sale-point grid and one for the close button and its command.
	/// </summary>
	private int ID_WND_SALE_POINT = MgrWnd.GetNewWindowID ();
	private int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID ();
	
	// スチルの左原点からの位置：横幅調整用
	private const int	STILL_X		= 38;
	private const int	STILL_Y		= 24;
	// 子ウィンドウの左上の原点からの相対位置
	private const int	CHILD_X		= 116;
	private const int	CHILD_Y		= 24;
	// ----- 子ウィンドウの表示サイズ -----
	//横
	private const int	CHILD_W		= 348;
	//縦
	private const int	CHILD_H		= 481;
	
	/// <summary>
	/// The grid always shows MAX_ROW rows in MAX_COL columns; shorter city lists are padded with
	/// disabled entries in MakeContentsForSP.
	/// </summary>
	private const int MAX_ROW							= 2;		//最大行数
	private const int MAX_COL							= 1;		//最大列数
	
	public enum E_COM
	{
		/// <summary>
		/// Starting at 22 makes CLOSE equal 23, the command value that FUNC_BTN_CLOSE posts to the
		/// owner.
		/// </summary>
		INVALID		= 22,
		CLOSE,
	}
	
	public GVWndAlbumTradeDetail ()
	{
	}
	
	public void Start ()
	{
		//親：自身
		base.Start ();
	}
	
	public void Update ()
	{
		base.Update ();
	}
	
	public override void OnCreate ()
	{
		// --- 閉じるボタン ---
		int nRW = 21;	// モーダルを開いた時ボタンの背景の見えている部分を考慮した数値
		int nW  = 57;	// サイズ
		int nH  = 60;	// サイズ
		// Integer halves of the 57x60 size give -28 and -30, so the button is centred on the
		// window's top-left corner.
		int nX  = 0 - (nW / 2);
		int nY  = 0 - (nH / 2);
		
		IWBtnBtnR info_btn = new IWBtnBtnR (ID_BTN_CLOSE, nRW, nX, nY, nW, nH, this);
		MgrWnd.CreateBtn (info_btn);
		
		// 画面に表示を必要としているパーツを作成
		MakeContentsForSP ();
		
		// The early return in MakeContentsForSP only leaves that method, so the close button and
		// this handler exist even when the goods data is missing.
		RegCommand (ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		
		// 親処理呼び出し
		base.OnCreate ();
	}
	
	public static int CalcWidth ()
	{
		// Fixed size, 511 wide by 530 high, that does not depend on the content.
		return 511;
	}
	public static int CalcHeight ()
	{
		return 520+10;
	}
	
	#region ===== ボタン処理 =====
	
	protected bool FUNC_BTN_CLOSE (int _type, object _param)
	{
		// Only COMMAND-type events post CLOSE; any other type returns false.
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			PostCommand(this.ID,(int)E_COM.CLOSE,_param);
			return true;
		}
		return false;
	}
	#endregion
	
	/// <summary>
	/// 画面に表示を必要としているパーツを作成
	/// </summary>
	protected void MakeContentsForSP ()
	{
		// 間移譲品目情報取得
		GVSPItemAlbumTrade info		= GetParam<GVSPItemAlbumTrade> ();
		// If the lookup misses, nothing but the close button is built.
		S_FIX_TRADE_GOODS goods_info	= MgrGVFix.FindDataTradeGoods (info.TRADE_GOODS_ID);
		
		if(goods_info == null){
			return;
		}
		
		// --- スチル表示 ---
		GVWndFStill.CreateFunc (new IWTradeSpr (
			MgrWnd.GetNewWindowID (), 
			goods_info.ID, 
			STILL_X, 
			24, 
			64, 
			64, 
			this)
			{
				PARAM = new GVWPFStill (GVWPFStill.E_FRAME.TRADE)
			});
		
		// 平行棒
		InfoWnd wnd = new InfoWndLine (325, 10, this);
		// There is one line info for each separator position in the layout: after the CP line,
		// after the description and at the bottom.
		InfoWnd wnd2 = new InfoWndLine (325, 10, this);
		InfoWnd wnd3 = new InfoWndLine (325, 10, this);
		
		// --- 子ウィンドウ作成 ---
		InfoWnd wnd_child = new InfoWnd (
			MgrWnd.GetNewWindowID (), 
			MgrWnd.Inst.ATLAS, 
			MgrWnd.Inst.PATH_FRAME_CHILD, 
			CHILD_X, 
			CHILD_Y, 
			CHILD_W, 
			CHILD_H, 
			this);
		// The framed child is created directly at CHILD_X, CHILD_Y with size 348x481. The labels
		// below are parented to this window and placed by the sizer, not inside the child.
		MgrWnd.CreateWindow<WndBase> (wnd_child);
		
		// 品目名
		string name = goods_info.NAME;
		InfoWndLbl wnd_name = new InfoWndLbl (name, DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 分類
		string class_name = string.Empty;
		// cnt counts the names already appended, so the separator is only added from the second
		// shown name on.
		int cnt = 0;
		// Up to three category slots are read. INVALID (empty) slots are skipped, and a middle dot goes only
		// between names that are actually shown, so no separator leads or trails.
		for (int i = 0; i < 3; i++) {
			E_TRADEGOODS_CLASS category = (E_TRADEGOODS_CLASS)goods_info.GetCategory (i);
			if (category == E_TRADEGOODS_CLASS.INVALID) {
				continue;
			}
			if (cnt > 0) {		// 2周目以降は中黒調整を付加
				class_name = class_name + MgrGVFix.GetMes (E_SYS_MES.Others_MSG_OTHERS_MIDDLE_DOT);
			}
			// The category's index from Util.IDtoIDX is added to City_01 to pick its name message,
			// so category names must follow City_01 in E_SYS_MES order.
			int get_class_id = Util.IDtoIDX ((int)(category));
			class_name = class_name + MgrGVFix.GetMes ((E_SYS_MES)((int)E_SYS_MES.City_01+(int)(get_class_id)));
			cnt++;
		}
		// The joined names are inserted into this message; when all three slots are INVALID, an
		// empty string is passed.
		string msg_class_name = MgrGVFix.GetMes (E_SYS_MES.Info_INFO_SHIP_EQUIPMENT_KIND_01, class_name);
		InfoWndLbl wnd_class_name = new InfoWndLbl (msg_class_name, DefsCol.UI, MgrSystem.FS_W16, this);
		
		// CP
		string msg_cp = MgrGVFix.GetMes (E_SYS_MES.Tradeshop_MSG_TRADE_SORT_002);
		// The CP number follows the heading after a full-width space.
		msg_cp = msg_cp + "　" + goods_info.CP.ToString();
		InfoWndLbl wnd_cp = new InfoWndLbl (msg_cp, DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 品物説明
		string comment = goods_info.COMMENT;
		InfoWndLbl wnd_com = new InfoWndLbl (comment, DefsCol.UI, MgrSystem.FS_W16, this);
		wnd_com.PARAM = new GVWPTextArea (20, -20);
		
		// 産地
		string msg_name = MgrGVFix.GetMes (E_SYS_MES.Others_MSG_OTHERS_PRODUCTION_CITY);
		InfoWndLbl wnd_name2 = new InfoWndLbl (msg_name, DefsCol.UI, MgrSystem.FS_W16, this);
		
		//--------------------------------------
		
		// 産地取得
		System.Collections.Generic.List<GVSPItemSalePoint> info_list = GetProductCityNameList ();
		
		// A non-null list always has at least one entry, because GetProductCityNameList returns
		// null instead of an empty list.
		if (info_list != null) {
			// できるかぎり最大行を表示する
			for (int i = info_list.Count; i < MAX_ROW; i++) {
				GVSPItemSalePoint temp = new GVSPItemSalePoint ();
				
				temp.SetEnable (false);
				info_list.Add (temp);
			}
			
			// 子ウィンドウへ渡す
			int child_w = GVChildGridSalePoint.CalcWidth (MAX_COL, MAX_ROW, 2);
			int child_h = GVChildGridSalePoint.CalcHeight (MAX_ROW, MAX_COL, 1);
			
			InfoWnd wnd_child_sp = new InfoWnd (
				ID_WND_SALE_POINT, 
				0, 
				0, 
				child_w, 
				child_h, 
				this);
			// The padded list and the grid dimensions become the grid's parameter; the grid itself
			// is created by the sizer under ID_WND_SALE_POINT.
			wnd_child_sp.PARAM = new GVSPGridSalePoint (1, 1, MAX_COL, MAX_ROW, info_list);
			
			// レイアウト
			this.m_Sizer = new WndSizer ();
			// Both branches share this layout except the city block and the flexible blank after
			// it, which is 405 here and 365 in the text branch.
			this.m_Sizer.BeginVertical ();
			{this.m_Sizer.Insert (WndLbl.CreateFunc, wnd_name);}
			{this.m_Sizer.Insert (WndLbl.CreateFunc, wnd_class_name);}
			{this.m_Sizer.Insert (WndLbl.CreateFunc, wnd_cp);}
			this.m_Sizer.InsertFlexVBlank (78);
			{this.m_Sizer.Insert (GVWndHLine.CreateFunc, wnd);}
			this.m_Sizer.InsertVBlank (8);
			{this.m_Sizer.Insert (GVWndTextArea.CreateFunc, wnd_com);}
			this.m_Sizer.InsertFlexVBlank (195);
			{this.m_Sizer.Insert (GVWndHLine.CreateFunc, wnd2);}
			this.m_Sizer.InsertVBlank (8);
			{this.m_Sizer.Insert (WndLbl.CreateFunc, wnd_name2);}
			this.m_Sizer.InsertVBlank (8);
			{this.m_Sizer.Insert (GVChildGridSalePoint.CreateFunc, wnd_child_sp);}
			this.m_Sizer.InsertFlexVBlank (405);
			{this.m_Sizer.Insert (GVWndHLine.CreateFunc, wnd3);}
			this.m_Sizer.InsertVBlank (8);
			this.m_Sizer.EndVertical ();
			// The origin is 38 + 64 + 26 = 128 on x and 24 + 11 = 35 on y, which puts the labels
			// 26 pixels to the right of the 64-wide still.
			this.m_Sizer.Create (STILL_X + 64 + 26, STILL_Y + 11);
		} else {
			// Text branch: up to five city names on separate lines, or the
			// General_MSG_GENERAL_ALBUM_06 message.
			string tmp_city_name = GetProductCityName ();
			InfoWndLbl wnd_city_name = new InfoWndLbl (tmp_city_name, DefsCol.UI, MgrSystem.FS_W16, this);
			wnd_city_name.PARAM = new GVWPTextArea (16, -20);
			
			this.m_Sizer = new WndSizer ();
			this.m_Sizer.BeginVertical ();
			{this.m_Sizer.Insert (WndLbl.CreateFunc, wnd_name);}
			{this.m_Sizer.Insert (WndLbl.CreateFunc, wnd_class_name);}
			{this.m_Sizer.Insert (WndLbl.CreateFunc, wnd_cp);}
			this.m_Sizer.InsertFlexVBlank (78);
			{this.m_Sizer.Insert (GVWndHLine.CreateFunc, wnd);}
			this.m_Sizer.InsertVBlank (8);
			{this.m_Sizer.Insert (GVWndTextArea.CreateFunc, wnd_com);}
			this.m_Sizer.InsertFlexVBlank (195);
			{this.m_Sizer.Insert (GVWndHLine.CreateFunc, wnd2);}
			this.m_Sizer.InsertVBlank (8);
			{this.m_Sizer.Insert (WndLbl.CreateFunc, wnd_name2);}
			this.m_Sizer.InsertVBlank (8);
			{this.m_Sizer.Insert (GVWndTextArea.CreateFunc, wnd_city_name);}
			this.m_Sizer.InsertFlexVBlank (365);
			{this.m_Sizer.Insert (GVWndHLine.CreateFunc, wnd3);}
			this.m_Sizer.InsertVBlank (8);
			this.m_Sizer.EndVertical ();
			this.m_Sizer.Create (STILL_X + 64 + 26, STILL_Y + 11);
		}
	}
	
	/// <summary>
	/// 生産都市の名称取得
	/// </summary>
	protected string GetProductCityName ()
	{
		// Re-reads the parameter and the goods data instead of taking them from the caller; a
		// missing goods entry yields the ALBUM_06 message.
		GVSPItemAlbumTrade goods = GetParam<GVSPItemAlbumTrade> ();
		
		S_RECV_ALBUM_TRADE_DATA album_data = MgrGVRecv.GetAlbumTrade ();
		
		S_FIX_TRADE_GOODS goods_info = MgrGVFix.FindDataTradeGoods (goods.TRADE_GOODS_ID);
		
		if (goods_info == null) {
			
			return MgrGVFix.GetMes (E_SYS_MES.General_MSG_GENERAL_ALBUM_06);
		}
		
		// Uses GetItemSalePointIDList, not the ForAlbum variant that the grid list uses, with the
		// album's base IDs and levels.
		System.Collections.Generic.List <S_FIX_POINT>	point_list = MgrGVFix.GetArrayPoint ().GetItemSalePointIDList (
			goods_info.ID, 
			album_data.POINT_BASE_ID, 
			album_data.POINT_LV);
		
		int find_cnt = 0;
		// Output is capped at five names.
		int max_cnt = 5;
		string temp = string.Empty;
		
		foreach (S_FIX_POINT point in point_list) {
			
			S_FIX_POINT_BASE point_base = MgrGVFix.FindDataPointBase (point.POINT_BASE_ID);
			
			if (point_base == null) {
				continue;
			}
			
			int sea_id = point_base.SEAMAP_ID;
			
			S_FIX_SEA sea = MgrGVFix.FindDataSea (sea_id);
			
			if (sea == null) {
				continue;
			}
			
			// A point counts only when the player's chart entry for its sea, indexed through
			// Util.IDtoIDX, equals the point's IDENTIFY.
			if (MgrGVPlayer.CHART.SEA_MAP [Util.IDtoIDX (sea_id)] != point.IDENTIFY) {
				continue;
			}
			
			temp = temp + point_base.NAME;
			
			find_cnt++;
			
			// A newline follows each name until the fifth, then the loop stops. For example, two
			// matches give "A\nB\n" and five give "A\nB\nC\nD\nE".
			if (find_cnt < max_cnt) {
				temp = temp + "\n";
			} else {
				break;
			}
		}
		
		// When nothing matched, the whole text becomes the ALBUM_06 message.
		if (find_cnt == 0) {
			temp = MgrGVFix.GetMes (E_SYS_MES.General_MSG_GENERAL_ALBUM_06);
		}
		
		return temp;
	}
	
	/// <summary>
	/// 販売都市名称リスト取得
	/// </summary>
	protected System.Collections.Generic.List<GVSPItemSalePoint> GetProductCityNameList ()
	{
		// Returns null when the goods entry is missing, when there are no sale points, or when
		// none survive the filters. MakeContentsForSP treats null as the cue for the text layout.
		GVSPItemAlbumTrade goods		= GetParam<GVSPItemAlbumTrade> ();
		
		S_RECV_ALBUM_TRADE_DATA	album_data	= MgrGVRecv.GetAlbumTrade ();
		
		S_FIX_TRADE_GOODS goods_info	= MgrGVFix.FindDataTradeGoods (goods.TRADE_GOODS_ID);
		
		
		if (goods_info == null) {
			
			return null;
		}
		
		// The album's POINT_BASE_ID and POINT_LV arrays are passed along and are also used below
		// for the level tags.
		System.Collections.Generic.List<S_FIX_POINT>	list_sale_point = MgrGVFix.GetArrayPoint ().GetItemSalePointIDListForAlbum (
			goods_info.ID, album_data.POINT_BASE_ID, album_data.POINT_LV);
		
		if (list_sale_point.Count == 0) {
			return null;
		}
		
		System.Collections.Generic.List<GVSPItemSalePoint> list_point_data = new System.Collections.Generic.List<GVSPItemSalePoint> ();
		
		string	name		= string.Empty;// 都市名
		string	sea_no		= string.Empty;// 海図No
		S_FIX_ARRAY_CHART	array_chart = MgrGVFix.GetArrayChart ();
		foreach (S_FIX_POINT point in list_sale_point) {
			// Both flags start true and are only cleared, so undiscovered or unopened points are
			// still listed, just flagged.
			bool is_discover		= true;	// 発見済
			bool is_open			= true;	// 海図解放済
			
			S_FIX_POINT_BASE point_base = MgrGVFix.FindDataPointBase (point.POINT_BASE_ID);
			if (point_base == null) {
				continue;
			}
			
			int sea_id = point_base.SEAMAP_ID;
			S_FIX_SEA sea = MgrGVFix.FindDataSea (sea_id);
			if (sea == null) {
				continue;
			}
			
			// The chart is found by the point's own SEAMAP_ID and IDENTIFY; its ID then keys the
			// sea-release record and the open-chart check.
			S_FIX_CHART chart = array_chart.FindByID (point.SEAMAP_ID, point.IDENTIFY);
			if (chart == null) {
				continue;
			}
			
			// 海域マップリリース海図でのみ絞り込みを行います
			S_FIX_SEA_RELEASE sea_release = MgrGVFix.FindDataSeaRelease (chart.ID);
			if (sea_release == null) {
				continue;
			}
			
			// リリース用なので開放フラグが0の場合はスキップ
			if (sea_release.OPEN_FLAG == 0) {
				continue;
			}
			
			if (!MgrGVPlayer.POINT.IsDiscover ((ushort)point.ID)) {
				is_discover	= false;
			}
			
			if (!MgrGVPlayer.CHART.IsOpenChart (chart.ID)) {
				is_open		= false;
			}
			
			name = point_base.NAME;
			// Scans the six specialty slots. Each slot that matches this goods with a non-zero
			// level can append a level tag, so repeated matches append repeated tags.
			for (int i = 0; i < 6; i++) {
				if (point.SPECIALITY_ID [i] == goods_info.ID) {
					//　即売りLvが0ならLv999で処理されているので触らない
					if (point.SPECIALITY_LEVEL [i] != 0) {
						
						// 品薄かどうかの判別を行う
						int menu_index = System.Array.IndexOf<ushort> (album_data.POINT_BASE_ID, (ushort)point.POINT_BASE_ID);
						if (menu_index != -1) {	// 発見した場合のみ
							UnityEngine.Debug.Log ("FIND POINT");
							// The tag is added when the album's recorded level at this base is
							// below the required level. For example, required 3 with recorded 2
							// adds it, while recorded 3 does not. Bases missing from the album
							// data always get the tag.
							if (album_data.POINT_LV [menu_index] < point.SPECIALITY_LEVEL [i]) {
								name = name + " " + MgrGVFix.GetMes (E_SYS_MES.Sc_Msg_MSG_TRADECOODS_DICTIONARY_CITY_LEVEL, point.SPECIALITY_LEVEL [i]);
							}
						} else {
							// 品薄かどうかの判別を行う
							name = name + " " + MgrGVFix.GetMes (E_SYS_MES.Sc_Msg_MSG_TRADECOODS_DICTIONARY_CITY_LEVEL, point.SPECIALITY_LEVEL [i]);
						}
					}
				}
			}
			
			//海図No = 海域名 +（寄港地番号-１００）
			// 番号が101の場合は番号を表示しない
			if (point.IDENTIFY == 101) {
				// The sea name comes from point.SEAMAP_ID. IDENTIFY 101 shows the name alone; any
				// other value is appended after a hyphen, so 102 gives "Name-102".
				sea_no = MgrGVFix.FindDataSea (point.SEAMAP_ID).NAME;
			} else {
				sea_no = MgrGVFix.FindDataSea (point.SEAMAP_ID).NAME + "-" + point.IDENTIFY;
			}
			
			// The discovery and open flags travel with the display strings into each grid item.
			GVSPItemSalePoint temp = new GVSPItemSalePoint (name, sea_no, is_discover, is_open);
			list_point_data.Add (temp);
		}
		
		if (list_point_data.Count > 0) {
			return list_point_data;
		}
		
		return null;
	}
}
