/*
 * Shows market goods icons and a detail button on the trade screen, and turns their button events
 * into E_COM commands posted under this window's ID. The owner supplies data through
 * SetMarketDataList and RebuildVendor; Rebuild then recreates the icons from m_arMarket and posts
 * REBUILD. Icon windows reuse five IDs allocated in OnCreate. Reserve-goods sprites get new IDs on
 * each MakeReserve call and are tracked in ID_RESERVE_LIST so the next call can destroy them. The
 * detail modal receives the same market list object.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVChildMarketBuy : ChildBase
{
	// ==============================================================
	// 定数

	// コマンドタイプ
	public enum E_COM
	{
		/// <summary>
		/// Values run from INVALID 22: BUY 23, BUY_ALL 24, SELL_DROP 25, DETAIL 26, REBUILD 27.
		/// </summary>
		INVALID = 22,
		
		BUY,				/* 買取 */
		BUY_ALL,			/* 全部買う */
		SELL_DROP,			/* 売りたい資源をドラッグドロップ */
		DETAIL,				/* 市場詳細 */
		
		REBUILD,			/* 再構築 */
		
	}

	/// <summary>
	/// ブロック横座標
	/// </summary>
	private const int XR_LABEL = 2;
	private const int X_ICON = 8;

	/// <summary>
	/// ブロック縦座標
	/// </summary>
	private const int Y_LABEL = 7;
	private const int Y_ICON = 1;
	
	/// <summary>
	/// 詳細ボタンX位置
	/// </summary>
	private const int X_DETAIL_BTN = -74;
	
	/// <summary>
	/// 詳細ボタンY位置
	/// </summary>
	private const int Y_DETAIL_BTN = 45;
	
	/// <summary>
	/// 詳細ボタン幅
	/// </summary>
	private const int W_DETAIL_BTN = 70;
	
	/// <summary>
	/// 詳細ボタン高さ
	/// </summary>
	private const int H_DETAIL_BTN = 51;

	// ==============================================================
	// 定数 ID

	/// <summary>
	/// 詳細ボタン
	/// </summary>
	private int ID_BTN_DETAIL = MgrWnd.GetNewWindowID();
	/// <summary>
	/// FUNC_BTN_DETAIL creates the modal under this ID and FUNC_WND_DETAIL destroys it.
	/// </summary>
	private int ID_WND_DETAIL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// アイコン
	/// </summary>
	private int[] ID_ICON_MARKET = new int[5];

	/// <summary>
	/// 品物
	/// </summary>
	private int ID_BLOCK_VENDOR = MgrWnd.GetNewWindowID();


	// ==============================================================
	// メンバ変数
	
	/// <summary>
	/// 市場品
	/// </summary>
	List<S_INFO_TRADE_MARKET> m_arMarket;

	/// <summary>
	/// 交易所所有品リスト
	/// </summary>
	private List<int> m_arReserve;
	
	/// <summary>
	/// 交易所所有品リスト
	/// </summary>
	private List<int> ID_RESERVE_LIST;

	/// <summary>
	/// 指数の合計
	/// </summary>
	private int m_nTotalResult;

	/// <summary>
	/// 現在選択中のブロック
	/// </summary>
	private S_INFO_TRADE_MARKET m_sSelectGoods;

	/// <summary>
	/// 交易所再構築判定
	/// </summary>
	protected bool m_bInvalidateReserve;

	// ==============================================================
	// アクセサ

	/// <summary>
	/// 選択中アイテム
	/// </summary>
	public S_INFO_TRADE_MARKET SELECT_GOODS { get{return(m_sSelectGoods);} }

	// ==============================================================
	// Unity Event
	
	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVChildMarketBuy()
	{
	}
	
	/// <summary>
	/// Start
	/// </summary>
	public new void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// Update
	/// </summary>
	public new void Update()
	{
		base.Update();
	}
	
	//==============================================================
	// witicuiコールバック
	
	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		// 初期化
		m_arReserve = new List<int>();
		ID_RESERVE_LIST = new List<int>();

		// アイコンボタン
		for(int nWork = 0; nWork < 5; ++nWork)
		{
			// The IDs are registered before any icon exists, so every MakeIcon call reuses them
			// and clicks keep reaching FUNC_ICON_MARKET.
			ID_ICON_MARKET[nWork] = MgrWnd.GetNewWindowID();
			RegCommand(ID_ICON_MARKET[nWork],	new CmdTable(FUNC_ICON_MARKET));
		}

		// 商品ラベル
		{
			string strMes = MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_MERCHANDISE);
			// The label's x is CalcWidth() + XR_LABEL = 833.
			MgrWnd.CreateLbl(new InfoWndLblR(strMes, DefsCol.UI, CalcWidth() + XR_LABEL, Y_LABEL, MgrSystem.FS_W20, this));
		}
		
		// 詳細ボタン
		GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_DETAIL, (int)E_SYS_BTN.GENERIC_BLOCK, X_DETAIL_BTN, Y_DETAIL_BTN, W_DETAIL_BTN, H_DETAIL_BTN, this) {PARAM = 0, TITLE = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DETAIL)});
		RegCommand(ID_BTN_DETAIL, new CmdTable(FUNC_BTN_DETAIL));

		// 詳細ウィンドウ
		RegCommand(ID_WND_DETAIL, new CmdTable(FUNC_WND_DETAIL));

		// 基底呼び出し
		base.OnCreate();
	}
	
	/// <summary>
	/// リビルド
	/// </summary>
	public override void Rebuild()
	{
		// 表示物作成
		MakeIcon();

		// 再描画要求
		PostCommand(ID, (int)E_COM.REBUILD, null);

		// 基底
		base.Rebuild();
	}
	
	// ==============================================================
	// staticアクセッサ
	
	/// <summary>
	/// 横幅
	/// </summary>
	public static int CalcWidth(int nBlockNum)
	{
		// Example: three blocks give 8 + 136 × 3 = 416. CalcHeight ignores its argument.
		return(X_ICON + 136 * nBlockNum);
	}
	
	/// <summary>
	/// 縦幅
	/// </summary>
	public static int CalcHeight(int nBlockNum)
	{
		return (178);
	}
	
	/// <summary>
	/// 横幅
	/// </summary>
	public static int CalcWidth()
	{
		return(831);
	}
	
	/// <summary>
	/// 縦幅
	/// </summary>
	public static int CalcHeight()
	{
		return(188);
	}
	
	// ==============================================================
	// publicメソッド
	
	/// <summary>
	/// 交易船一覧から買取フィールドへ戻ってきたときの演出
	/// </summary>
	public void BrinkVendor()
	{
		// 所有品
		GVChildMarketTradeGoods child = MgrWnd.Find(ID_BLOCK_VENDOR) as GVChildMarketTradeGoods;
		if(child != null)
		{
			child.Blink();
		}
	}
	
	/// <summary>
	/// 交易所所有品リストの受け取り
	/// </summary>
	public void RebuildVendor(List<S_INFO_TRADE_HAVE> arReserve)
	{
		// 初期化
		m_arReserve.Clear(); 
		
		// 情報だけ取得しておく
		foreach(S_INFO_TRADE_HAVE reserve in arReserve)
		{
			// Only goods IDs are kept; MakeReserve skips entries whose ID is 0.
			m_arReserve.Add(reserve.TRADE_GOODS_ID);
		}
		
		// 再構築フラグ
		m_bInvalidateReserve = true;
	}
	
	/// <summary>
	/// 市場アイコンの点滅開始
	/// </summary>
	public void BlinkMarket(int nIndex)
	{
		// nIndex is a market INDEX, not a slot. GetDisplayIndex maps it to a slot and returns -1
		// for an unknown INDEX, which is outside ID_ICON_MARKET.
		GVChildMarketTradeGoods child = MgrWnd.Find(ID_ICON_MARKET[GetDisplayIndex(nIndex)]) as GVChildMarketTradeGoods;
		if(child != null)
		{
			child.Blink();
		}
	}
	
	/// <summary>
	/// 市場アイコンの点滅停止
	/// </summary>
	public void StopBlinkMarket()
	{
		// Loops over the current entries, the same range MakeIcon filled; windows that are missing
		// are skipped.
		for(int nIndex = 0; nIndex < m_arMarket.Count; ++nIndex)
		{
			GVChildMarketTradeGoods child = MgrWnd.Find(ID_ICON_MARKET[nIndex]) as GVChildMarketTradeGoods;
			if(child == null) continue;
			
			child.BlinkEnd();
		}
	}

	/// <summary>
	/// 市場の取引情報を取得
	/// </summary>
	public S_INFO_TRADE_MARKET GetMarketTrade(int nIndex)
	{
		// Returns the entry with a matching INDEX, or the type's default value if none matches.
		S_INFO_TRADE_MARKET info = m_arMarket.Find((S_INFO_TRADE_MARKET c) => { return c.INDEX == nIndex; });

		return (info);
	}

	/// <summary>
	/// データリスト設定
	/// </summary>
	public void SetMarketDataList(List<S_INFO_TRADE_MARKET> _list, int _nTotalResult)
	{
		// The caller's list is kept by reference, so later changes to it show here and in the
		// detail modal.
		m_arMarket = _list;
		m_nTotalResult = _nTotalResult;

		m_bInvalidate = true;
	}

	// 表示アイテム一覧から、返す
	public int GetDisplayIndex(int nIndex)
	{
		// The returned position is the slot in ID_ICON_MARKET and the value given to SetParam.
		for(int nWork = 0; nWork < m_arMarket.Count; ++nWork)
		{
			// 見つかった
			if(m_arMarket[nWork].INDEX == nIndex)
			{
				return(nWork);
			}
		}
		
		return (-1);
	}

	/// <summary>
	/// 矢印表示録漢
	/// </summary>
	public void SetArrow()
	{
		for(int nIndex = 0; nIndex < ID_ICON_MARKET.Length; ++nIndex)
		{
			GVChildMarketTradeGoods child = MgrWnd.Find(ID_ICON_MARKET[nIndex]) as GVChildMarketTradeGoods;
			if(child == null) continue;

			child.SetAllBtnArrow();

			// Stops at the first icon window found, so only that icon gets the arrow.
			break;
		}
	}
	
	/// <summary>
	/// 交易船に矢印を録漢
	/// </summary>
	public void SetSellArrow()
	{
		GVChildMarketTradeGoods child = MgrWnd.Find(ID_BLOCK_VENDOR) as GVChildMarketTradeGoods;
		if(child == null) return;

		TBL_TUTORIAL.SetArrow(child, true, 0);
	}
	
	/// <summary>
	/// アイコンX座標
	/// </summary>
	public static int GetIconX(int _nIndex)
	{
		// Icons are spaced 5 pixels apart: slot n starts at 6 + n × (icon width + 5).
		return(6 + _nIndex * (GVChildMarketTradeGoods.CalcWidth() + 5));
	}

	/// <summary>
	/// アイコンY座標
	/// </summary>
	public static int GetIconY(int _nIndex)
	{
		return (6);
	}

	/// <summary>
	/// アイコン作成
	/// </summary>
	protected void MakeIcon()
	{
		// コマ削除
		for(int nWork = 0; nWork < ID_ICON_MARKET.Length; ++nWork)
		{
			// All five slots are cleared first, so icons from a longer previous list do not
			// remain.
			MgrWnd.FindDestroy(ID_ICON_MARKET[nWork]);
		}

		// アイコン設置
		for(int nIndex = 0; nIndex < m_arMarket.Count; ++nIndex) 
		{
			// m_arMarket must hold at most five entries, the length of ID_ICON_MARKET.
			S_INFO_TRADE_MARKET info = m_arMarket[nIndex];

			int nX = GetIconX(nIndex);
			int nY = GetIconY(nIndex);

			// インフォ
			InfoWnd infoWnd = new InfoWnd(ID_ICON_MARKET[nIndex], nX, nY, GVChildMarketTradeGoods.CalcWidth(), GVChildMarketTradeGoods.CalcHeight(), this);
			infoWnd.PARAM = new GVCPMarketTradeGoods(GVCPMarketTradeGoods.E_KIND.MARKET, true, info, true);

			// 部品作成
			GVChildMarketTradeGoods child = MgrWnd.CreateWindow<GVChildMarketTradeGoods>(infoWnd);
			child.SetParam(nIndex);

			// 利益が前回多いとき点滅
			if(info.PRICE > m_nTotalResult)
			{
				child.BlinkPrice();
			}
		}
	}
	
	/// <summary>
	/// 所有品作成
	/// </summary>
	protected void MakeReserve()
	{
		// コマ削除
		foreach(int ID in ID_RESERVE_LIST)
		{
			// Sprites from the previous call are destroyed by their stored IDs before new ones are
			// made.
			MgrWnd.FindDestroy(ID);
		}

		// ID消しておく
		ID_RESERVE_LIST.Clear();

		// データリスト
		for(int nSlot = 0; nSlot < m_arReserve.Count; ++nSlot)
		{
			int nGoodsID = m_arReserve[nSlot];
			
			// データなし
			if(nGoodsID == 0) continue;

			// 親
			WndBase parent = MgrWnd.Find(ID_BLOCK_VENDOR);
			
			// 枠	
			int id = MgrWnd.GetNewWindowID();
			// Sprites step 18 pixels right per slot and alternate between y 8 and y 44; for
			// example, slot 3 sits at (64, 44). Each is half the atlas trade-still size and
			// parented to the vendor block.
			int nX = 10 + 18 * nSlot;
			int nY = 8 + 36 * (nSlot % 2);
			
			// 設定
			int w = MgrGVAtlas.WIDTH_STILL_TRADE / 2;
			int h = MgrGVAtlas.HEIGHT_STILL_TRADE / 2;
			IWTradeSpr iwSpr = new IWTradeSpr(id, nGoodsID, nX, nY, w, h, parent);
			
			// 生成
	        MgrWnd.CreateSpr(iwSpr);

			ID_RESERVE_LIST.Add(id);
		}
	}
	
	// ==============================================================
	// コマンド
	
	/// <summary>
	/// コマンド
	/// </summary>
	protected bool FUNC_ICON_MARKET(int _type, object _param)
	{
		// Icon event types 3, 0 and 4 become DETAIL, BUY and BUY_ALL, carrying the icon's
		// parameter; any other type returns false.
		switch(_type)
		{
		case 3:
			PostCommand(ID, (int)E_COM.DETAIL, _param);
			break;
		case 0:
			PostCommand(ID, (int)E_COM.BUY, _param);
			break;
		case 4:
			PostCommand(ID, (int)E_COM.BUY_ALL, _param);
			break;

		default: return (false);
		}
		
		return (true);
	}
	
	/// <summary>
	/// コマンド
	/// </summary>
	protected bool FUNC_BLOCK_VENDOR(int _type, object _param)
	{
		// Type 1 is posted as SELL_DROP.
		switch(_type)
		{
		case 1:

			PostCommand(ID, (int)E_COM.SELL_DROP, _param);
			break;
			
		default: return (false);
		}
		
		return (true);
	}

	/// <summary>
	/// コマンド
	/// </summary>
	protected bool FUNC_BTN_DETAIL(int _type, object _param)
	{
		switch(_type)
		{
		case 0:

			{
				int w = GVWndMarketDetail.CalcWidth();
				int h = GVWndMarketDetail.CalcHeight();

				// パラメータ
				InfoWnd iwModal = new InfoWnd(ID_WND_DETAIL, 24, 39, w, h, this);
				// The modal gets a 960×600 sub-UI area and m_arMarket itself as PARAM.
				iwModal.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);
				iwModal.PARAM = m_arMarket;

				MgrWnd.CreateModal<GVWndMarketDetail>(iwModal, null, true);
			}

			break;
			
		default: return (false);
		}
		
		return (true);
	}

	/// <summary>
	/// ウィンドウ閉じたら
	/// </summary>
	protected bool FUNC_WND_DETAIL(int _type, object _param)
	{
		switch(_type)
		{
		case 23:
			
			MgrWnd.FindDestroy(ID_WND_DETAIL);
			MgrWnd.LockDel();
			MgrWnd.Inst.NotifyRefreshSubUI();
			
			break;
			
		default: return (false);
		}
		
		return (true);
	}

}
