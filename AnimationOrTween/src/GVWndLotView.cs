/*
 * Builds the lottery screen view: a full-size view with a two-tab footer for officer and parts,
 * plus one child lottery window under it. OnCreate may consume a reserved command from MgrGVApp
 * and open a specific lottery category directly; otherwise it opens the default window for the
 * current transit. A tab press goes through ChangeTransit, which locks tabs, records the slide
 * direction in m_eNext, stores the new transit and sets m_bInvalidate. Rebuild destroys both child
 * windows, redraws the footers and reopens the window for m_eTransit. While the lottery-ready data
 * has a nonzero EVENT_ID, both tabs are disabled and every opened window uses the EVENT category.
 */
using UnityEngine;
using System;

//============================================================
// <T>くじ引き場ビュー.</T>
// <P>
// くじ引き場ビュー.
// </P>
//============================================================
public class GVWndLotView : GVWndViewBase
{
	// くじ引き場ビューの遷移.
	protected enum E_TRANSIT {
		/// <summary>
		/// Declaration order matters because ChangeTransit compares the integer values: OFFICER (0)
		/// to PARTS (1) slides right, and the reverse slides left.
		/// </summary>
		OFFICER,
		PARTS
	}

	// ウインドウX座標.
	private const	 int X_WINDOW = 36;
	// ウインドウY座標.
	private const	 int Y_WINDOW = 113;
	
	//============================================================
	// <T>くじ引き場の遷移.</T>
	//============================================================
	private E_TRANSIT	m_eTransit;
	
	//============================================================
	// <T>WND:WindowID</T>
	//============================================================
	int		ID_BTN_OFFICER	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance takes its own IDs from MgrWnd when it is constructed. The button IDs bind the
	/// tab commands, and the window IDs let Rebuild find and destroy the child windows.
	/// </summary>
	int		ID_BTN_PARTS	= MgrWnd.GetNewWindowID();
	int		ID_WND_OFFICER	= MgrWnd.GetNewWindowID();
	int		ID_WND_PARTS	= MgrWnd.GetNewWindowID();

	//============================================================
	// <T>コンストラクタ.</T>
	//============================================================
	public GVWndLotView()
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
		
		MakeView(E_VIEW_TYPE.LOT, new UnityEngine.Rect(wx, wy, ww, wh));
		
		// Transit defaults to OFFICER. A reserved command picks both the tab and the exact
		// category, and ClearReserve consumes it so a later OnCreate falls back to the default.
		m_eTransit = E_TRANSIT.OFFICER;
		E_LOTTERY_CATEGORY eCategory = E_LOTTERY_CATEGORY.INVALID;
		// Example: a reserved PARTS_LOTTERY_TICKET selects the PARTS tab and category PARTS_CKT.
		// Any other reserve value leaves eCategory INVALID, and that reserve is not cleared.
		switch (MgrGVApp.RESERVE_COM ) {
		case E_COM_RESERVE.OFFICER_LOTTERY_PREMIUM:
			m_eTransit = E_TRANSIT.OFFICER;
			eCategory = E_LOTTERY_CATEGORY.OFFICER_SP;
			MgrGVApp.ClearReserve();
			break;
		case E_COM_RESERVE.OFFICER_LOTTERY_TICKET:
			m_eTransit = E_TRANSIT.OFFICER;
			eCategory = E_LOTTERY_CATEGORY.OFFICER_CKT;
			MgrGVApp.ClearReserve();
			break;
		case E_COM_RESERVE.OFFICER_LOTTERY_NP:
			m_eTransit = E_TRANSIT.OFFICER;
			eCategory = E_LOTTERY_CATEGORY.OFFICER;
			MgrGVApp.ClearReserve();
			break;
		case E_COM_RESERVE.PARTS_LOTTERY_PREMIUM:
			m_eTransit = E_TRANSIT.PARTS;
			eCategory = E_LOTTERY_CATEGORY.PARTS_SP;
			MgrGVApp.ClearReserve();
			break;
		case E_COM_RESERVE.PARTS_LOTTERY_TICKET:
			m_eTransit = E_TRANSIT.PARTS;
			eCategory = E_LOTTERY_CATEGORY.PARTS_CKT;
			MgrGVApp.ClearReserve();
			break;
		case E_COM_RESERVE.PARTS_LOTTERY_MATERIAL:
			m_eTransit = E_TRANSIT.PARTS;
			eCategory = E_LOTTERY_CATEGORY.PARTS;
			MgrGVApp.ClearReserve();
			break;
		default:
			break;
		}
		
		// The footer is built after m_eTransit is settled because ChangeTabState shows the tab
		// that matches m_eTransit as selected.
		MakeFooter();
		MakeCommonFooter();
		
		// Tab presses reach FUNC_BTN_OFFICER and FUNC_BTN_PARTS through these registrations.
		RegCommand(ID_BTN_OFFICER	, FUNC_BTN_OFFICER	);
		RegCommand(ID_BTN_PARTS		, FUNC_BTN_PARTS);
		
		// A reserved category opens exactly that lottery; otherwise OpenTransit chooses the
		// default category for the tab.
		if (eCategory != E_LOTTERY_CATEGORY.INVALID) {
			OpenInternal(eCategory);
		}else{
			// 画面を開く.
			OpenTransit(m_eTransit);
		}
		
		base.OnCreate();
	}
	
	//============================================================
	// <T>表示切替時処理.</T>
	//============================================================
	public override void Rebuild()
	{
		base.Rebuild();
		
		// Both child IDs are destroyed whichever one is open, since OpenInternal places either
		// window at X_WINDOW, Y_WINDOW. Removal here uses the DELAY anime, not GetHideAnime.
		MgrWnd.FindDestroyWithAnime(ID_WND_OFFICER	, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(ID_WND_PARTS	, InfoWnd.E_OPEN_ANIME.DELAY);
		
		MakeFooter();
		MakeCommonFooter();
		// Reopens using the m_eTransit that ChangeTransit stored.
		OpenTransit(m_eTransit);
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
	// <T>タブフッターの作成.</T>
	//============================================================
	protected void MakeFooter()
	{
		// The three arrays are parallel: index i gives the button ID, its transit and its label.
		int[]		arID = {
			ID_BTN_OFFICER,
			ID_BTN_PARTS
		};
		E_TRANSIT[]	arTransit = {
			E_TRANSIT.OFFICER,
			E_TRANSIT.PARTS,
		};

		string[] sMes	= {
			MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINTAB_01),
			MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_MAINTAB_02),
		};

		for (int i = 0; i < arID.Length; i++) {
			GVWndComBtn	wndBtn = CreateTab(arID, sMes, i);
			ChangeTabState(wndBtn, arTransit, i);
		}
	}
	
	//============================================================
	// <T>タブ状態の変更.</T>
	//============================================================
	protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
	{
		// Order of checks: a closed SPECIAL_EQUIP tutorial disables only the parts tab. Next, a
		// nonzero EVENT_ID disables every tab. Only after both checks pass is the selected or
		// normal state chosen.
		if (arTransit[nIndex] == E_TRANSIT.PARTS) {
			if (!TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.SPECIAL_EQUIP)) {
				wndBtn.SetEnable(false, true);
				return;
			}
		}
		{
			S_RECV_LOTTERY_READY_DATA data = MgrGVRecv.GetLotteryReady();
			if ( data.EVENT_ID != 0 ) {
				wndBtn.SetEnable( false, true );
				return ;
			}
		}

		// The current transit is handled first, so IsEnableBtn is true here for the other tab and
		// that tab ends up normal.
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
		case E_TRANSIT.OFFICER:
			OpenOfficer();
			break;
		case E_TRANSIT.PARTS:
			OpenParts();
			break;
		}
	}

	//============================================================
	// <T>オフィサー画面を開く.</T>
	//============================================================
	protected void OpenOfficer()
	{
		// If a free lottery is available, the normal OFFICER lottery opens. Otherwise 30 or more
		// total jewels open OFFICER_SP, and fewer fall back to OFFICER. Example: no free lot and
		// JEWEL_TOTAL 45 gives OFFICER_SP.
		if (MgrGVPlayer.STATUS.IsEnableFreeLot()) {
			OpenInternal(E_LOTTERY_CATEGORY.OFFICER);
		}else{
			if (MgrGVPlayer.STATUS.JEWEL_TOTAL >= 30) {
				OpenInternal(E_LOTTERY_CATEGORY.OFFICER_SP);
			}else{
				OpenInternal(E_LOTTERY_CATEGORY.OFFICER);
			}
		}
	}
	
	//============================================================
	// <T>パーツ画面を開く.</T>
	//============================================================
	protected void OpenParts()
	{
		// The parts tab always opens with PARTS_SP; the other parts categories are reached only
		// through a reserved command.
		OpenInternal(E_LOTTERY_CATEGORY.PARTS_SP);
	}

	//============================================================
	// <T>内部で開く.</T>
	//============================================================
	protected void OpenInternal(E_LOTTERY_CATEGORY eCategory)
	{
		S_RECV_LOTTERY_READY_DATA data = MgrGVRecv.GetLotteryReady();
		// An active event (nonzero EVENT_ID) overrides the requested category. A parts request
		// then also becomes EVENT and opens under the officer window ID.
		if ( data.EVENT_ID != 0 ) {
			eCategory = E_LOTTERY_CATEGORY.EVENT ;
		}

		int wndID = 0;
		// The category decides only which of the two window IDs is used. Both open the same
		// GVWndLotManageView type at the same position and size, and the category and
		// lottery-ready data are passed in as GVWPLot.
		switch(eCategory) {
		case E_LOTTERY_CATEGORY.OFFICER_SP:
		case E_LOTTERY_CATEGORY.OFFICER_CKT:
		case E_LOTTERY_CATEGORY.OFFICER:
		case E_LOTTERY_CATEGORY.EVENT:
			wndID = ID_WND_OFFICER;
			break;
		case E_LOTTERY_CATEGORY.PARTS_SP:
		case E_LOTTERY_CATEGORY.PARTS_CKT:
		case E_LOTTERY_CATEGORY.PARTS:
			wndID = ID_WND_PARTS;
			break;
		}
		MgrWnd.CreateWindow<GVWndLotManageView>(new InfoWnd(wndID, X_WINDOW, Y_WINDOW, GVWndLot.CalcWidth(), GVWndLot.CalcHeight(), this) {
			PARAM = new GVWPLot(eCategory, MgrGVRecv.GetLotteryReady()),
			ANIME_TYPE = GetShowAnime()
		});
	}

	#region Func Base Functions

	//============================================================
	// <T>指定の画面遷移が遷移可能かどうかを判定する.</T>
	//============================================================
	protected bool IsEnableBtn(E_TRANSIT eTransit)
	{
		// A tab is enabled whenever it is not the current transit.
		return (m_eTransit != eTransit);
	}

	#endregion

	#region Func Callback Functions

	//============================================================
	// <T>ボタン押下時処理.</T>
	//============================================================
	protected bool FUNC_BTN_OFFICER(int _type, object _param)
	{
		// Only command type 0 is handled and reported as consumed; other types return false.
		if (_type == 0) {
			ChangeTransit(E_TRANSIT.OFFICER);
			return true;
		}
		return false;
	}

	//============================================================
	// <T>ボタン押下時処理.</T>
	//============================================================
	protected bool FUNC_BTN_PARTS(int _type, object _param)
	{
		if (_type == 0) {
			ChangeTransit(E_TRANSIT.PARTS);
			return true;
		}
		return false;
	}
	#endregion
}
