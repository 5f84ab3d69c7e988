/*
 * Builds the millionaire view: a full-size view with a single tab and one child subject window.
 * OnCreate registers the EVENT_DIG_SUBJECT_READY reply callback, then opens the subject window at
 * once from subject-ready data already held by MgrGVRecv. Pressing the tab sends an empty
 * EVENT_DIG_SUBJECT_READY request. The reply callback loads event-dig state, history and items
 * into MgrGVPlayer and then calls ChangeTransit. Rebuild destroys the subject window, redraws the
 * footers and reopens it.
 */
using UnityEngine;

//============================================================
// <T>億万長者ビュー.</T>
// <P>
// 億万長者ビュー.
// </P>
//============================================================
public class GVWndMillionaireView : GVWndViewBase
{
	//============================================================
	// <T>億万長者ビューの遷移.</T>
	//============================================================
	public enum E_TRANSIT {
		/// <summary>
		/// SUBJECT is the only value and the default of m_eTransit, so the view always starts on
		/// it.
		/// </summary>
		SUBJECT,
	}
	
	//============================================================
	// <T>億万長者の遷移.</T>
	//============================================================
	private E_TRANSIT	m_eTransit;
	
	//============================================================
	// <T>WND:WindowID</T>
	//============================================================
	int		ID_BTN_SUBJECT	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Per-instance IDs: the button ID binds FUNC_BTN_SUBJECT, and the window ID lets Rebuild
	/// destroy the subject window.
	/// </summary>
	int		ID_WND_SUBJECT	= MgrWnd.GetNewWindowID();

	//============================================================
	// <T>コンストラクタ.</T>
	//============================================================
	public GVWndMillionaireView()
	{
	}

	//============================================================
	// <T>プロパティ:億万長者ビューの遷移</T>
	//============================================================
	public E_TRANSIT TRANSIT
	{
		// Read-only access to the current transit for callers outside the view.
		get { return m_eTransit; }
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
		
		MakeView(E_VIEW_TYPE.MILLIONAIRE, new UnityEngine.Rect(wx, wy, ww, wh));
		
		MakeFooter();
		MakeCommonFooter();
		
		RegCommand(ID_BTN_SUBJECT	, FUNC_BTN_SUBJECT);

		// Replies to the request sent by FUNC_BTN_SUBJECT are routed to CB_SUBJECT_READY_S.
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIG_SUBJECT_READY, CB_SUBJECT_READY_S);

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
		
		MgrWnd.FindDestroyWithAnime(ID_WND_SUBJECT	, GetHideAnime());
		
		MakeFooter();
		MakeCommonFooter();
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

	#region Make Functions

	//============================================================
	// <T>タブフッターの作成.</T>
	//============================================================
	protected void MakeFooter()
	{
		// One-entry parallel arrays with the same layout as the other views, so CreateTab and
		// ChangeTabState index them the same way.
		int[]		arID = {
			ID_BTN_SUBJECT
		};
		E_TRANSIT[]	arTransit = {
			E_TRANSIT.SUBJECT,
		};

		string[] sMes	= {
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKCHECK),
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
		// With a single transit, the tab is the current one and is shown selected.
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
		case E_TRANSIT.SUBJECT:
			OpenSubject();
			break;
		}
	}

	//============================================================
	// <T>お題画面を開く.</T>
	//============================================================
	protected void OpenSubject()
	{
		// Without stored subject-ready data, an error is logged and no window opens.
		S_RECV_EVENT_DIG_SUBJECT_READY_DATA data = MgrGVRecv.GetEventDigSubjectReadyData();
		if (data == null) {
			Debug.LogError("No Recv Data.");
			return;
		}

		int wx = 80;
		int wy = 124;
		
		// ウインドウサイズ.
		int ww = GVWndEventDigSubject.CalcWidth();
		int wh = GVWndEventDigSubject.CalcHeight();

		// The window is placed at 80, 124 with GVWndEventDigSubject's own size and opens with the
		// show anime.
		MgrWnd.CreateWindow<GVWndEventDigSubject>(new InfoWnd(ID_WND_SUBJECT, wx, wy, ww, wh, this){
			ANIME_TYPE = GetShowAnime()
		});
	}
	#endregion

	#region Func Base Functions

	//============================================================
	// <T>指定の画面遷移が遷移可能かどうかを判定する.</T>
	//============================================================
	protected bool IsEnableBtn(E_TRANSIT eTransit)
	{

		switch (eTransit) {
		case E_TRANSIT.SUBJECT:
			// SUBJECT is refused only while it is current; any other value is refused.
			return (m_eTransit != E_TRANSIT.SUBJECT);
		default:
			return false;
		}
	}
	#endregion

	#region Func Callback Functions

	//============================================================
	// <T>ボタン押下時処理.</T>
	//============================================================
	protected bool FUNC_BTN_SUBJECT(int _type, object _param)
	{
		if (_type == 0	) {
			// A locked tab consumes the press without sending the request.
			if (IsTabLock()) {
				return true;
			}

			MgrGVProtcol.Send(E_PROTO.EVENT_DIG_SUBJECT_READY, new JSONPack());
			return true;
		}
		return false;
	}

	//============================================================
	// <T>COMプロトコルコールバック.億万長者初期処理.</T>
	//============================================================
	protected bool CB_SUBJECT_READY_S(E_PROTO _proto, object _param)
	{
		// Event-dig state and history are loaded before items, all from the same reply. Unlike the
		// trading view, this callback does not store the reply in MgrGVRecv.
		S_RECV_EVENT_DIG_SUBJECT_READY_DATA data = (_param as S_RECV_EVENT_DIG_SUBJECT_READY_DATA);
		MgrGVPlayer.EVENT_DIG.Init(data.GET_EVENT_DIG_STD());
		MgrGVPlayer.EVENT_DIG.InitHistory(data.GET_EVENT_DIG_HISTORY());
		MgrGVPlayer.ITEM_LIST.Init(data.GET_ITEM());
		ChangeTransit(E_TRANSIT.SUBJECT);
		return true;
	}
	#endregion
}
