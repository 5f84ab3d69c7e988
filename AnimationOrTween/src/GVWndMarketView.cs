/*
 * Builds the trading-post view: a full-size view whose footer holds market-price and investment
 * tabs, with one child window per transit in its body. m_eTransit starts at MARKET, its default
 * value. OnCreate registers the TRADE_MARKET reply callback before opening that transit. The
 * market tab does not switch directly: it sends a TRADE_MARKET request for the fleet's POINT_ID,
 * and CB_TRADE_MARKET_S stores the reply in MgrGVRecv and calls ChangeTransit. ChangeTransit locks
 * tabs and sets the slide direction and m_bInvalidate. Rebuild destroys all three child windows,
 * redraws the footers and opens the window for m_eTransit; for MARKET this rebuilds the player's
 * cargo list from the stored data.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//============================================================
// <T>交易所ビュー.</T>
// <P>
// 交易所ビュー.
// </P>
//============================================================
public class GVWndMarketView : GVWndViewBase
{
	//============================================================
	// <T>交易所ビューの遷移.</T>
	//============================================================
	protected enum E_TRANSIT {
		/// <summary>
		/// The order sets the slide direction in ChangeTransit: MARKET 0, INVEST 1, OUTLET 2.
		/// Moving to a higher value slides right.
		/// </summary>
		MARKET,
		INVEST,
		OUTLET
	}
	
	//============================================================
	// <T>交易所の遷移.</T>
	//============================================================
	private E_TRANSIT	m_eTransit;
	
	//============================================================
	// <T>WND:WindowID</T>
	//============================================================
	int		ID_BTN_TRADE	= MgrWnd.GetNewWindowID();
	int		ID_BTN_INVEST	= MgrWnd.GetNewWindowID();
	int		ID_BTN_OUTLET	= MgrWnd.GetNewWindowID();
	int		ID_WND_TRADE	= MgrWnd.GetNewWindowID();
	int		ID_WND_INVEST	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// IDs are taken per instance. The window IDs are how Rebuild, RefreshByVitalCharge and
	/// FUNC_CHAT_CALLBACK find the child windows.
	/// </summary>
	int		ID_WND_OUTLET	= MgrWnd.GetNewWindowID();

	//============================================================
	// <T>コンストラクタ.</T>
	//============================================================
	public GVWndMarketView()
	{
	}
	
	//============================================================
	// <T>初期処理.</T>
	//============================================================
	public new void Start()
	{
		base.Start();
	}

	//============================================================
	// <T>更新処理.</T>
	//============================================================
	public new void Update()
	{
		base.Update();
	}
	
	//============================================================
	// <T>生成時処理.</T>
	//============================================================
	public override void OnCreate()
	{
		// ウインドウ座標.
		int wx = 0;
		int wy = 0;
		
		// ウインドウサイズ.
		int ww = GVWndViewBase.CalcWidth();
		int wh = GVWndViewBase.CalcHeight();
		
		MakeView(E_VIEW_TYPE.MARKET, new UnityEngine.Rect(wx, wy, ww, wh));
		
		MakeFooter();
		MakeCommonFooter();
		
		RegCommand(ID_BTN_TRADE, FUNC_BTN_TRADE);
		// The invest command is registered only once the INVEST tutorial is open. Before that, a
		// press on its tab reaches no handler in this view.
		if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.INVEST)) {
			RegCommand(ID_BTN_INVEST, FUNC_BTN_INVEST);
		}
		RegCommand(ID_BTN_OUTLET, FUNC_BTN_OUTLET);

		// Replies to the request sent by the market tab arrive at CB_TRADE_MARKET_S.
		MgrGVProtcol.RegCallBack(E_PROTO.TRADE_MARKET, CB_TRADE_MARKET_S);

		// 画面を開く.
		OpenTransit(m_eTransit);

		base.OnCreate();
	}
	
	//============================================================
	// <T>表示切替時処理.</T>
	//============================================================
	public override void Rebuild()
	{
		base.Rebuild();
		
		// All three child IDs are destroyed with the hide anime, so whichever window was showing
		// is removed before the new one opens.
		MgrWnd.FindDestroyWithAnime(ID_WND_TRADE	, GetHideAnime());
		MgrWnd.FindDestroyWithAnime(ID_WND_INVEST	, GetHideAnime());
		MgrWnd.FindDestroyWithAnime(ID_WND_OUTLET	, GetHideAnime());
		
		MakeFooter();
		MakeCommonFooter();
		OpenTransit(m_eTransit);
	}
	
	//============================================================
	// <T>バイタルチャージ更新時処理.</T>
	//============================================================
	public override void RefreshByVitalCharge()
	{
		// Only the investment window reacts. When it is not open, the cast yields null and nothing
		// happens.
		GVWndInvest wndInvest = MgrWnd.Find(ID_WND_INVEST) as GVWndInvest;
		if (null != wndInvest) {
			wndInvest.RefreshByVitalCharge();
		}
	}
	
	//============================================================
	// <T>幅の計算.</T>
	//============================================================
	public static int CalcWidth()
	{
		return 960;
	}
	
	//============================================================
	// <T>高さの計算.</T>
	//============================================================
	public static int CalcHeight()
	{
		return 600;
	}
	
	//============================================================
	// <T>投資情報の画像を差し替える</T>
	//============================================================
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
		// Chat callbacks are forwarded only while INVEST is current and its window exists; market
		// and outlet ignore them.
		switch (m_eTransit) {
		case E_TRANSIT.INVEST: // 投資情報
				GVWndInvest wndInvest = MgrWnd.Find(ID_WND_INVEST) as GVWndInvest;
				if (wndInvest != null) {
					wndInvest.FUNC_CHAT_CALLBACK(_chat, _menu_id);
				}
				break;
		case E_TRANSIT.MARKET: // 価格情報
		case E_TRANSIT.OUTLET: // よろずや
			break;
		}
	}

	#region Make Functions

	//============================================================
	// <T>タブフッターの作成.</T>
	//============================================================
	protected void MakeFooter()
	{
		// Parallel arrays: index i holds the button ID, the transit and the label.
		int[]		arID = {
			ID_BTN_TRADE,
			ID_BTN_INVEST
		};
		E_TRANSIT[]	arTransit = {
			E_TRANSIT.MARKET,
			E_TRANSIT.INVEST,
		};

		string[] sMes	= {
			MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_TRADING),
			MgrGVFix.GetMes(E_SYS_MES.Tradeshop_MSG_TRADE_INVEST),
		};
		// During a category event all three arrays are reversed together so they stay aligned,
		// giving the order INVEST, MARKET.
		if ( MgrGVPlayer.EVENT_LIST.IsCateEvent() ) {
			Array.Reverse( arID );
			Array.Reverse( arTransit );
			Array.Reverse( sMes );
		}

		for (int i = 0; i < arID.Length; i++) {
			// With the event order, index 0 is the invest entry, so the invest tab is not created
			// and only the market tab appears.
			if ( MgrGVPlayer.EVENT_LIST.IsCateEvent() && 0 == i ) continue ;
			GVWndComBtn	wndBtn = CreateTab(arID, sMes, i);
			// During the invest tutorial, an arrow is attached to each created tab when the fleet
			// POINT_ID is 49 or 50.
			if (TBL_TUTORIAL.IsInvestTutorial()) {
				if (MgrGVPlayer.FLEET.POINT_ID == 49 || MgrGVPlayer.FLEET.POINT_ID == 50) {
					TBL_TUTORIAL.SetArrow(wndBtn, true, 0);
				}
			}
			ChangeTabState(wndBtn, arTransit, i);
		}
	}
	
	//============================================================
	// <T>タブ状態の変更.</T>
	//============================================================
	protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
	{
		// The current transit is shown selected. Other tabs are disabled when IsEnableBtn refuses
		// them, for example INVEST before its tutorial is open.
		if (m_eTransit == arTransit[nIndex]) {
			// 現在の選択.
			wndBtn.SetSelected();
		} else if (!IsEnableBtn(arTransit[nIndex])) {
			// 遷移不可.
			wndBtn.SetEnable(false, true);
		}else {
			// 通常状態.
			wndBtn.SetNormal();
		}
	}

	//============================================================
	// <T>画面の遷移</T>
	//============================================================
	protected void ChangeTransit(E_TRANSIT eTransit)
	{
		// タブの切替がロックされていたら、なにもしない.
		if (IsTabLock()) {
			return;
		}
		
		// 遷移がかぶっていたら、なにもしない.
		if (m_eTransit == eTransit) {
			return;
		}
		
		// タブの切替をロックする.
		LockTab();
		
		// 次の画面の向き.
		m_eNext = ((int)eTransit > (int)m_eTransit) ? E_NEXT.RIGHT : E_NEXT.LEFT;
		
		// 遷移.
		m_eTransit = eTransit;
		
		// 再構築.
		m_bInvalidate = true;
	}

	//============================================================
	// <T>画面を開く.</T>
	//============================================================
	protected void OpenTransit(E_TRANSIT eTransit)
	{
		switch (eTransit) {
		case E_TRANSIT.MARKET:
			OpenMarket();
			break;
		case E_TRANSIT.INVEST:
			OpenInvest();
			break;
		case E_TRANSIT.OUTLET:
			OpenOutlet();
			break;
		}
	}

	//============================================================
	// <T>相場画面を開く.</T>
	//============================================================
	protected void OpenMarket()
	{
		// Data comes from the last stored TRADE_MARKET reply; without it an error is logged and no
		// window opens.
		S_RECV_TRADE_MARKET_DATA data = MgrGVRecv.GetTradeMarket();
		if (data == null) {
			Debug.LogError("No Recv Data.");
			return;
		}

		// アイテムを更新する.
		MgrGVPlayer.FASHION.Init(data.GET_FASHION());

		// The cargo list is rebuilt with exactly five slots, one for each index 0 to 4. Example:
		// TRADE_ID {12, 0, 7} fills slots 0 and 2 from the data, and slots 1, 3 and 4 become
		// zero-filled entries.
		MgrGVPlayer.TRADEGOODS_LIST.Clear();
		for (int i = 0; i < 5; i++) {
			if (data.TRADE_ID.Length <= i) {
				//サーバから所持地と地点情報がバグるのでフィルタする
				S_INFO_TRADE_HAVE endData = new S_INFO_TRADE_HAVE();
				endData.Init(S_INFO_TRADE_HAVE.GetNewUID(), i, 0, 0, 0, 0);
				MgrGVPlayer.TRADEGOODS_LIST.Add(endData);
				continue;
			}
			else if (data.TRADE_ID[i] == 0) {
				//サーバから所持地と地点情報がバグるのでフィルタする
				S_INFO_TRADE_HAVE endData = new S_INFO_TRADE_HAVE();
				endData.Init(S_INFO_TRADE_HAVE.GetNewUID(), i, 0, 0, 0, 0);
				MgrGVPlayer.TRADEGOODS_LIST.Add(endData);
				continue;
			}
			//所持交易品.
			S_INFO_TRADE_HAVE dataCargo = new S_INFO_TRADE_HAVE();
			// TRADE_NUM, TRADE_SELL and TRADE_PURCHASE are read at the same index as TRADE_ID, so
			// they need at least as many entries as TRADE_ID.
			dataCargo.Init(S_INFO_TRADE_HAVE.GetNewUID(), i,
				data.TRADE_ID[i],
				data.TRADE_NUM[i],
				data.TRADE_SELL[i],
				data.TRADE_PURCHASE[i]);
			MgrGVPlayer.TRADEGOODS_LIST.Add(dataCargo);
		}

		//市場交易品.
		List<S_INFO_TRADE_MARKET> ltMarket = new List<S_INFO_TRADE_MARKET>();
		// Market goods with an ID of zero or less are dropped. Each kept entry keeps its original
		// array index i.
		for (int i = 0; i < data.MARKET_ID.Length; i++)
		{
			if (data.MARKET_ID[i] <= 0) {
				continue;
			}
			S_INFO_TRADE_MARKET dataMarket = new S_INFO_TRADE_MARKET();
			dataMarket.Init(i,
				data.MARKET_ID[i],
				data.MARKET_BUY[i],
				data.MARKET_NUM[i]);
			ltMarket.Add(dataMarket);
		}

		//アルバム.
		if (data.ALBUM_TRADE_ID.Length > 0) {		//変数が無効のことがある.
			// An empty album array leaves the album's trade goods as they were.
			MgrGVPlayer.ALBUM_LIST.InitTradeGoods(data.ALBUM_TRADE_ID);
		}

		int wx = 6;
		int wy = 114;
		InfoWnd wndInfo = new InfoWnd(ID_WND_TRADE, wx, wy, GVWndMarket.CalcWidth(), GVWndMarket.CalcHeight(), this);
		// The market window receives the max capacity as its parameter, and both lists are handed
		// over right after creation.
		wndInfo.PARAM = data.TRADE_MAX_CAPACITY;
		wndInfo.ANIME_TYPE = GetShowAnime();
		GVWndMarket	wnd = MgrWnd.CreateWindow<GVWndMarket>(wndInfo);
		wnd.SetDefaultListMarket(ltMarket);
		wnd.SetDefaultListPlayer(MgrGVPlayer.TRADEGOODS_LIST);

	}

	//============================================================
	// <T>投資情報画面を開く.</T>
	//============================================================
	protected void OpenInvest()
	{
		// ウインドウ座標.
		int wx = 0;
		int wy = 112;

		// ウインドウサイズ.
		int ww = GVWndInvest.CalcWidth();
		int wh = GVWndInvest.CalcHeight();

		// Unlike the market window, the investment window gets no show animation and is created as
		// a SLAVE child.
		MgrWnd.CreateWindow<GVWndInvest>(new InfoWnd(ID_WND_INVEST, wx, wy, ww, wh, this) {
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		});
	}

	//============================================================
	// <T>よろづや画面を開く.</T>
	//============================================================
	protected void OpenOutlet()
	{

	}
	#endregion

	#region Func Base Functions

	//============================================================
	// <T>指定の画面遷移が遷移可能かどうかを判定する.</T>
	//============================================================
	protected bool IsEnableBtn(E_TRANSIT eTransit)
	{
		// OUTLET is gated by the same INVEST tutorial flag as INVEST. Every transit is refused
		// while it is the current one.
		switch (eTransit) {
		case E_TRANSIT.MARKET:
			// 相場情報に遷移できるのは、相場画面にいないとき.
			return (m_eTransit != E_TRANSIT.MARKET);
		case E_TRANSIT.INVEST:
			if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.INVEST)) {
				return false;
			}
			// 投資情報に遷移できるのは、投資画面にいないとき.
			return (m_eTransit != E_TRANSIT.INVEST);
		case E_TRANSIT.OUTLET:
			if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.INVEST)) {
				return false;
			}
			// よろづやに遷移できるのは、よろづや画面にいないとき.
			return (m_eTransit != E_TRANSIT.OUTLET);
		default:
			return false;
		}
	}
	//============================================================
	// <T>相場情報をサーバに要求する</T>
	//============================================================
	protected void RefreshData()
	{
		// Requests market data for the port the fleet is at. The reply is handled by
		// CB_TRADE_MARKET_S.
		S_SEND_TRADE_MARKET_DATA data = new S_SEND_TRADE_MARKET_DATA();
		data.PORT_ID = MgrGVPlayer.FLEET.POINT_ID;
		MgrGVProtcol.Send(E_PROTO.TRADE_MARKET, data);
	}
	#endregion

	#region Func Callback Functions

	//============================================================
	// <T>ボタン押下時処理.</T>
	//============================================================
	protected bool FUNC_BTN_TRADE(int _type, object _param)
	{
		// The market tab always requests fresh data instead of switching directly. While tabs are
		// locked, the press is consumed without sending anything.
		if (_type == 0	) {
			if (IsTabLock()) {
				return true;
			}
			RefreshData();
			return true;
		}
		return false;
	}

	//============================================================
	// <T>ボタン押下時処理.</T>
	//============================================================
	protected bool FUNC_BTN_INVEST(int _type, object _param)
	{
		if (_type == 0	) {
			if (IsTabLock()) {
				return true;
			}
			ChangeTransit(E_TRANSIT.INVEST);
			return true;
		}
		return false;
	}

	//============================================================
	// <T>ボタン押下時処理.</T>
	//============================================================
	protected bool FUNC_BTN_OUTLET(int _type, object _param)
	{
		if (_type == 0	) {
			if (IsTabLock()) {
				return true;
			}
			ChangeTransit(E_TRANSIT.OUTLET);
			return true;
		}
		return false;
	}

	//============================================================
	// <T>COMプロトコルコールバック.交易所相場情報取得処理.</T>
	//============================================================
	protected bool CB_TRADE_MARKET_S(E_PROTO _proto, object _param)
	{
		// The reply is stored first because OpenMarket reads it back through
		// MgrGVRecv.GetTradeMarket when the view reopens. The port's base data is recorded under
		// the reply's PORT_ID.
		MgrGVRecv.SetData(_proto, _param);
		S_RECV_TRADE_MARKET_DATA data = (_param as S_RECV_TRADE_MARKET_DATA);
		MgrGVPlayer.POINT_BASE_LIST.Add(data.GET_POINT_BASE(), data.PORT_ID);
		ChangeTransit(E_TRANSIT.MARKET);
		return true;
	}
	#endregion
}
