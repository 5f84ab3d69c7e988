/*
 * Builds and maintains a one-column list of ship slots in one of three modes, taken from the init
 * parameter in OnCreate. OnCreate reads the slot limit, fills m_arShipList with real and empty
 * GVSPItemShip entries, creates the grid child and then the labels, in that order, because the
 * grid and the count label read the list and m_nMaxCount. Reflesh repeats the same sequence on a
 * window that already exists. When the grid reports command 23, the grid is refreshed on the next
 * Update. Callers read results through GetChangeList and GetShipUIDList, which look up each slot
 * UID in the player's full ship list.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// m_arShipList is the one list behind the grid, the count label and both UID getters; each
/// MakeDataList* method clears it and fills it again.
/// </summary>
public class GVChildManageShip : ChildBase
{
	// ==============================================================
	// 定数

	/// <summary>
	///  列数
	/// </summary>
	private const int COL_NUM = 1;

	/// <summary>
	///  行数
	/// </summary>
	private const int ROW_NUM = 3;

	/// <summary>
	/// 艦隊アイコンX座標
	/// </summary>
	private const int X_GRID_LIST = 0;

	/// <summary>
	/// 艦隊アイコンY座標
	/// </summary>
	private const int Y_GRID_LIST = 24;
	
	/// <summary>
	/// 名前入力表示座標
	/// </summary>
	private const int HEADER_X = 0;
	
	/// <summary>
	/// 名前入力表示座標
	/// </summary>
	private const int HEADER_Y = 0;


	/// <summary>
	/// 数X座標
	/// </summary>
	private const int COUNT_X = 204;
	
	/// <summary>
	/// 数Y座標
	/// </summary>
	private const int COUNT_Y = 310;

	/// <summary>
	/// 率X座標
	/// </summary>
	private const int RATE_X = 338;
	
	/// <summary>
	/// 率Y座標
	/// </summary>
	private const int RATE_Y = 310;

	// ==============================================================
	// 列挙子

	/// <summary>
	/// 配下モード
	/// </summary>
	public enum E_MODE
	{
		/// <summary>
		///  出撃中
		/// </summary>
		COMMISSION,
		
		/// <summary>
		///  休息中
		/// </summary>
		RESERVE,

		/// <summary>
		///  征服中
		/// </summary>
		CONQUEST,
	}

	// ==============================================================
	// メンバ変数

	/// <summary>
	/// 出撃艦リスト
	/// </summary>
	private List<GVSPItemShip> m_arShipList;

	/// <summary>
	/// リスト更新フラグ
	/// </summary>
	private bool m_bInvalidateList;

	/// <summary>
	/// 艦隊配下のモード
	/// </summary>
	private E_MODE m_eMode;

	/// <summary>
	/// 艦隊最大数
	/// </summary>
	private int m_nMaxCount;

	// ==============================================================
	// 子Window ID
	
	/// <summary>
	/// 輸送船リスト
	/// </summary>
	private int ID_WND_GRID_LIST = MgrWnd.GetNewWindowID();

	/// <summary>
	/// 出撃率ラベル
	/// </summary>
	private int ID_LBL_RATE = MgrWnd.GetNewWindowID();

	// ==============================================================
	// Unity Event

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVChildManageShip()
	{
	}
	
	/// <summary>
	/// Start
	/// </summary>
	private new void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// Update
	/// </summary>
	private new void Update()
	{
		// The refresh requested by FUNC_GRID_LIST runs here, after base.Update, not inside the
		// command callback; resetting the flag limits it to one refresh per request.
		base.Update();

		// リスト更新
		if(m_bInvalidateList == true)
		{
			MakeGrid();
			m_bInvalidateList = false;
		}
	}
	
	//==============================================================
	// witicuiコールバック
	
	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		// 初期化
		m_arShipList = new List<GVSPItemShip>();

		// モード登録
		m_eMode = (E_MODE)((int)m_infoInit.PARAM);

		// 最大艦隊数取得
		SetMaxCount();

		// リスト作成
		MakeDataList();

		// 艦リスト表示
		MakeGrid();

		// 表示物をつくる
		MakeParts();

		// コマンド登録
		RegCommand(ID_WND_GRID_LIST, new CmdTable(FUNC_GRID_LIST));

		// 基底呼び出し
		base.OnCreate();
	}

	// ==============================================================
	// staticアクセッサ

	/// <summary>
	/// 横幅算出
	/// </summary>
	public static int CalcWidth(E_MODE _eMode)
	{
		// All three modes share a width of 340; any other value logs an error and returns 0.
		// CalcHeight follows the same pattern with 310.
		switch(_eMode)
		{
		case E_MODE.COMMISSION:
		case E_MODE.RESERVE:
		case E_MODE.CONQUEST:
			return (340);

		default: Debug.LogError("Add case : " + _eMode); break;
		}
		
		return (0);
	}
	
	/// <summary>
	/// 縦幅算出
	/// </summary>
	public static int CalcHeight(E_MODE _eMode)
	{
		switch(_eMode)
		{
		case E_MODE.COMMISSION:
		case E_MODE.RESERVE:
		case E_MODE.CONQUEST:
			return (310);

		default: Debug.LogError("Add case : " + _eMode); break;
		}

		return (0);
	}

	// ==============================================================
	// publicメソッド

	/// <summary>
	/// 変更リストの取得
	/// </summary>
	public List<S_INFO_UID> GetChangeList()
	{
		// A UID is reported when its ship's STATE differs from the value tied to the mode:
		// anything but 0 in COMMISSION, 1 in RESERVE, 4 in CONQUEST. UIDs that do not resolve in
		// the full ship list are skipped.
		List<S_INFO_UID> arRet = new List<S_INFO_UID>();

		// データリスト
		foreach(GVSPItemShip itemShip in m_arShipList)
		{
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(itemShip.UID);
			if(info == null) continue;

			// 出撃→休憩
			if(m_eMode == E_MODE.COMMISSION && info.STATE != 0)
			{
				arRet.Add(itemShip.UID);
			}
			// 休憩→出撃
			else if(m_eMode == E_MODE.RESERVE && info.STATE != 1)
			{
				arRet.Add(itemShip.UID);
			}
			// 征服利用を戻す
			else if(m_eMode == E_MODE.CONQUEST && info.STATE != 4)
			{
				arRet.Add(itemShip.UID);
			}
		}

		return(arRet);
	}

	/// <summary>
	/// 選択されているシップUIDを取得
	/// </summary>
	/// <returns>The item index.</returns>
	public List<S_INFO_UID> GetShipUIDList()
	{
		// Same lookup as GetChangeList without the state test, so the result is every slot UID
		// that still resolves, in list order.
		List<S_INFO_UID> arRet = new List<S_INFO_UID>();
		
		// データリスト
		foreach(GVSPItemShip itemShip in m_arShipList)
		{
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(itemShip.UID);
			if(info == null) continue;

			arRet.Add(itemShip.UID);
		}
		
		return(arRet);
	}
	
	/// <summary>
	/// 再設定
	/// </summary>
	public void Reflesh()
	{
		// 最大艦隊数取得
		SetMaxCount();

		// リスト作成
		MakeDataList();
		
		// 艦リスト表示
		MakeGrid();

		// 艦隊配下数更新
		UpdateShipCount();
	}

	/// <summary>
	/// 最大数の設定
	/// </summary>
	protected void SetMaxCount()
	{
		// An unlisted mode leaves m_nMaxCount unchanged. This must run before MakeDataList, which
		// reads m_nMaxCount and, in COMMISSION, lowers it.
		switch(m_eMode)
		{
		case E_MODE.COMMISSION:
			// 艦隊数
			m_nMaxCount = MgrGVPlayer.STATUS.GetMaxShip(0);
			break;
			
		case E_MODE.RESERVE:
			// 艦修理所数
			m_nMaxCount = MgrGVPlayer.STATUS.GetMaxShipStock();
			break;
		
		case E_MODE.CONQUEST:
			// 征服スロットは1つ
			m_nMaxCount = 1;
			break;
		}
	}

	/// <summary>
	/// パーツ作成
	/// </summary>
	protected void MakeParts()
	{
		// CONQUEST sets only the title, so in that mode the label at (204, 310) is not created.
		string strTitle = string.Empty;
		string strTitleCommand = string.Empty;
		switch(m_eMode)
		{
		case E_MODE.COMMISSION:
			strTitle = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPDOCK_07);
			strTitleCommand = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPDOCK_03);
			break;
			
		case E_MODE.RESERVE:
			strTitle = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPDOCK_08);
			strTitleCommand = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPDOCK_04);
			break;
			
		case E_MODE.CONQUEST:
			strTitle = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXPEND_SHIP);
			break;
		}
		
		if(strTitle != string.Empty)
		{
			// 説明
			InfoWndLbl iwLblWord = new InfoWndLbl(strTitle, DefsCol.UI, HEADER_X, HEADER_Y, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(iwLblWord);
		}
		
		if(strTitleCommand != string.Empty)
		{
			// 出撃数
			InfoWndLbl iwLblWord = new InfoWndLbl(strTitleCommand, DefsCol.UI, COUNT_X, COUNT_Y, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(iwLblWord);
		}

		// 艦隊配下数
		UpdateShipCount();
	}
	
	/// <summary>
	/// 艦隊数更新
	/// </summary>
	protected void UpdateShipCount()
	{
		// Padding items carry UID 0 and are not counted. Example: three slots, two filled, limit 3
		// gives the text "2/3".
		int nShipCount = 0;

		// データリスト
		foreach(GVSPItemShip itemShip in m_arShipList)
		{
			if(itemShip.UID == 0) continue;

			nShipCount++;
		}

		// 残り可能艦数
		int nCharge = nShipCount;

		string strPer = string.Empty;

		switch(m_eMode)
		{
		case E_MODE.COMMISSION:
			strPer = string.Format("{0}/{1}", nCharge, m_nMaxCount);
			break;

		case E_MODE.RESERVE:
			strPer = string.Format("{0}/{1}", nCharge, m_nMaxCount);
			break;
			
		case E_MODE.CONQUEST:
			break;
		}
		
		// CONQUEST produces no text, so that mode never creates a rate label.
		if(strPer == string.Empty) return;
		
		// The label is created on the first call and only its text changes after that, so repeated
		// calls from MakeGrid and Reflesh do not stack labels.
		WndLbl wndLbl = MgrWnd.Find<WndLbl>(ID_LBL_RATE);
		if(wndLbl == null)
		{
			// 出撃率ラベル
			InfoWndLbl iwLbl = new InfoWndLbl(ID_LBL_RATE, strPer, DefsCol.UI, RATE_X, RATE_Y, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
			WndLbl.CreateFunc(iwLbl);
		}
		else
		{
			wndLbl.SetText(strPer);
		}
	}

	/// <summary>
	/// データリスト作成
	/// </summary>
	protected void MakeDataList()
	{
		switch(m_eMode)
		{
		case E_MODE.COMMISSION:
			MakeDataListCommission();
			break;
			
		case E_MODE.RESERVE:
			MakeDataListReserve();
			break;
			
		case E_MODE.CONQUEST:
			MakeDataListConquest();
			break;
		}
	}

	/// <summary>
	/// 出撃用データリスト作成
	/// </summary>
	protected void MakeDataListCommission()
	{
		// 初期化
		m_arShipList.Clear();

		int nSortieCount = 0;
		// nSortieCount counts fleet ships left out because they are sortied or preset; nFleetCount
		// counts ships added as selectable items.
		int nFleetCount = 0;

		int typeID = 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/;

		// 艦隊艦リスト作成
		for(int nIndex = 0; nIndex < 15; ++nIndex)
		{
			// 艦UID
			S_INFO_UID UID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(nIndex + 1);
			// Fleet order positions 1 to 15 are scanned; an empty position counts toward neither
			// total.
			if(UID.IsZero()) continue;

			// 出撃中は何もしない
			if(MgrGVPlayer.FLEET.IsSortie(UID))
			{
				nSortieCount++;
			}
			else
			{
				S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(UID);
				if(info == null) continue;

				// プリセットされていた
				if(info.PRESET_FLAG > 0)
				{
					nSortieCount++;
				}
				else
				{
					// アイテム作成
					GVSPItemShip item = new GVSPItemShip(info.KIND_ID, info.UID, typeID);
					m_arShipList.Add(item);
					
					nFleetCount++;
				}
			}
		}
		
		// 出撃艦隊数の残りだけ空データを作る
		int nReamin = m_nMaxCount - nSortieCount - nFleetCount;
		// Pads to the limit and then lowers m_nMaxCount by the excluded ships. Example: limit 5,
		// one sortied, two listed gives nReamin 2, four slots, and the label reads 2/4. A negative
		// nReamin adds no padding. Because of the subtraction, SetMaxCount must run before every
		// rebuild.
		for(int nWork = 0; nWork < nReamin; ++nWork)
		{
			// 空アイテム作成
			GVSPItemShip item = new GVSPItemShip(0, new S_INFO_UID(0), typeID);
			m_arShipList.Add(item);
		}
		
		// 現在の数を最大艦隊数とする
		m_nMaxCount -= nSortieCount;
	}
	
	/// <summary>
	/// 休養用データリスト作成
	/// </summary>
	protected void MakeDataListReserve()
	{
		// 初期化
		m_arShipList.Clear();

		int typeID = 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/;

		// A null slot is skipped, so filled slots move to the front and the second loop pads the
		// rest. Example: limit 4 with ships in slots 0 and 2 gives two items, then two empty ones.
		for(int nSlot = 0; nSlot < m_nMaxCount; ++nSlot)
		{
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetReserveShipByIndex(nSlot);
			if(info == null) continue;
					
			// アイテム作成
			GVSPItemShip item = new GVSPItemShip(info.KIND_ID, info.UID, typeID);
			m_arShipList.Add(item);
		}
		
		// データリスト
		for(int nSlot = m_arShipList.Count; nSlot < m_nMaxCount; ++nSlot)
		{
			// 空のアイテムを作る
			GVSPItemShip item = new GVSPItemShip(0, new S_INFO_UID(0), typeID);
			m_arShipList.Add(item);
		}
	}
	
	/// <summary>
	/// 征服利用用データリスト作成
	/// </summary>
	protected void MakeDataListConquest()
	{
		// 初期化
		m_arShipList.Clear();

		int typeID = 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/;
		
		// With the limit of 1 set for CONQUEST, the result is exactly one item, filled or empty.
		for(int nSlot = 0; nSlot < m_nMaxCount; ++nSlot)
		{
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetHomebaseShipByIndex(nSlot);
			if(info == null) continue;
						
			// アイテム作成
			GVSPItemShip item = new GVSPItemShip(info.KIND_ID, info.UID, typeID);
			m_arShipList.Add(item);
		}
		
		// データリスト
		for(int nSlot = m_arShipList.Count; nSlot < m_nMaxCount; ++nSlot)
		{
			// 空のアイテムを作る
			GVSPItemShip item = new GVSPItemShip(0, new S_INFO_UID(0), typeID);
			m_arShipList.Add(item);
		}
	}

	/// <summary>
	/// 一覧表作成
	/// </summary>
	protected void MakeGrid()
	{
		// Since COL_NUM is 1, the row count equals the item count; for example, 4 items give 4
		// rows.
		int typeID = 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/;
		
		// 行数選択
		int nRow = Mathf.CeilToInt(m_arShipList.Count / (float)COL_NUM);

		// リスト回り大きさ
		int w = GVChildGridShip.CalcWidth(COL_NUM, ROW_NUM, nRow, typeID);
		int h = GVChildGridShip.CalcHeight(ROW_NUM, COL_NUM, 1, typeID);
		
		// パラメータ
		GVSPGridShip param = new GVSPGridShip(COL_NUM, 1, ROW_NUM, nRow, typeID, m_arShipList);
		
		// 作成済みならデータ上書き
		GVChildGridShip child = MgrWnd.Find<GVChildGridShip>(ID_WND_GRID_LIST);
		// The grid is created once with the list in its parameter; after that it gets the current
		// list through Refresh and the count label is updated. On the first call, the label is
		// left to MakeParts.
		if(child == null)
		{
			// 一覧表
			InfoWnd iWnd = new InfoWnd(ID_WND_GRID_LIST, X_GRID_LIST, Y_GRID_LIST, w, h, this) { PARAM = param };
			
			MgrWnd.CreateWindow<GVChildGridShip>(iWnd);
		}
		else
		{
			child.Refresh(m_arShipList);
			
			// 艦隊配下数更新
			UpdateShipCount();
		}
	}

	// ==============================================================
	// コマンド
	
	/// <summary>
	/// コマンド
	/// </summary>
	protected bool FUNC_GRID_LIST(int _type, object _param)
	{
		// Type 23 marks the list dirty and passes the same type and parameter on under this
		// window's ID; any other type returns false, meaning not handled.
		switch(_type)
		{
		case 23:
			
			m_bInvalidateList = true;
			
			PostCommand(ID, 23, _param);
			return true;
		}
		
		return false;
	}
}
