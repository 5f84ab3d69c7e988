/*
 * Shows a tabbed screen of friends, invites, player search, rental and block lists, keeping one
 * child list window open for the current tab in m_eTransit. OnCreate picks the first tab, builds
 * the view and footer tabs, registers button and protocol handlers, then opens that tab's window.
 * Most tab buttons send a server request, and its callback stores the reply and calls
 * ChangeTransit. ChangeTransit only records the new tab, its slide direction and an invalidate
 * flag. Rebuild then destroys the child windows, rebuilds the footer and reopens the current tab.
 * The profile popup hides the current list window and shows it again on close.
 */
using UnityEngine;

public class GVWndFriendView : GVWndViewBase
{
	//================================================================
	//	定数.
	//================================================================
	private const int	X_WINDOW	= 24;
	/// <summary>
	/// Top-left position shared by the friend, search and block windows; the rental window adds a
	/// small offset.
	/// </summary>
	private const int	Y_WINDOW	= 113;

	//================================================================
	//	列挙子定義
	//================================================================
	// 列挙子定義(トランジットのタブ)
	public enum E_TRANSIT
	{
		/// <summary>
		/// ChangeTransit compares these integer values to pick the slide direction, so reordering
		/// members changes which way tabs animate.
		/// </summary>
		INVITE = 0,
		// フレンド.
		FRIEND,
		// フレンド検索
		SEARCH,
		// 待機中レンタル/拠点出入り.
		RENTAL,
		// ブロックリスト.
		BLOCK,
	}

	// 列挙子定義(切替のタブ)
	public enum E_LIST
	{
		// 初心者招待.
		INVITE = 00,
		// フレンド.
		FRIEND = 01,
	}

	//================================================================
	//	ウィンドウ管理系
	//================================================================
	// ウィンドウID.
	private int ID_BTN_FRIEND		= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance takes fresh IDs from MgrWnd when it is built; button IDs route footer-tab
	/// commands and window IDs name the child windows.
	/// </summary>
	private int	ID_BTN_SEARCH		= MgrWnd.GetNewWindowID();
	private int	ID_BTN_RENTAL		= MgrWnd.GetNewWindowID();
	private int ID_BTN_BLOCK		= MgrWnd.GetNewWindowID();
	private int	ID_WND_FRIEND		= MgrWnd.GetNewWindowID();		// フレンド系の受け取りウォリアー
	private int	ID_WND_SEARCH		= MgrWnd.GetNewWindowID();		// フレンド検索の受け取りウォリアー
	private int	ID_WND_RENTAL		= MgrWnd.GetNewWindowID();		// レンタル/拠点の受け取りウォリアー
	private int	ID_WND_BLOCK		= MgrWnd.GetNewWindowID();		// ブロックリストの受け取りウォリアー
//for 初心者招待
	private int		ID_BTN_INVITE		= MgrWnd.GetNewWindowID();
	private int		ID_WND_INVITE		= MgrWnd.GetNewWindowID();		// 初心者招待の受け取りウォリアー

	//================================================================
	//	ＵＩ系
	//================================================================
	private E_TRANSIT	m_eTransit		= E_TRANSIT.RENTAL;			// 画面切替のタブ状態.
	/// <summary>
	/// Chooses whether the first footer tab is the invite or friend button; OpenTransit sets it,
	/// and RebuildFooter reads it.
	/// </summary>
	private E_LIST		m_eList			= E_LIST.FRIEND;				// リスト切替のタブ状態.

	// 相手プロフィール用
	GVWPProfileOther.E_COM		m_eCom			= 	GVWPProfileOther.E_COM.OTHER;		// 押したボタン

	//================================================================
	//	標準ウィンドウ系.
	//================================================================
	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVWndFriendView()
		: base()
	{
	}

	/// <summary>
	/// Use this for initialization.
	/// </summary>
	public void Start ()
	{
		base.Start();
	}
	
	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	public void Update ()
	{
		base.Update();
	}

	/// <summary>
	/// 作られたとき.
	/// </summary>
	public override void OnCreate()
	{
		// ロンチ時.拠点が開けたら.
		if (MgrGVPlayer.RENTAL.IsACTIVE == true)
		{
			// With a rental already active the rental tab is disabled by IsEnableBtn, so the
			// screen starts on the friend tab instead.
			m_eTransit		= E_TRANSIT.FRIEND;
		}
		else
		{
			// Starting on rental relies on OpenRental finding rental-ready data already stored in
			// MgrGVRecv; without it no child window opens.
			m_eTransit		= E_TRANSIT.RENTAL;
		}

		int nX			= 0;
		int nY			= 0;
		// Uses the GVWndViewBase static sizes, not this class's CalcWidth and CalcHeight, which
		// hide them.
		int nWidth		= GVWndViewBase.CalcWidth();
		int nHeight		= GVWndViewBase.CalcHeight();
		MakeView(E_VIEW_TYPE.FRIEND, new Rect(nX, nY, nWidth, nHeight));

		// フッター作成.
		MakeFooter();

		// 共通フッター.
		MakeCommonFooter();

		// プロトコルに対するコマンドの登録.
		RegCommand(ID_BTN_FRIEND, FUNC_BTN_FRIEND);
		// Handlers for the window IDs take commands sent up from the child windows, such as the
		// friend window's invite request.
		RegCommand(ID_BTN_SEARCH, FUNC_BTN_SEARCH);
		RegCommand(ID_BTN_RENTAL, FUNC_BTN_RENTAL);
		RegCommand(ID_BTN_INVITE, FUNC_BTN_INVITE);

		RegCommand(ID_WND_FRIEND, FUNC_WND_FRIEND);
		RegCommand(ID_WND_INVITE, FUNC_WND_INVITE);
		// The block tab button has a handler here, and protocol callbacks below handle the server
		// replies.
		RegCommand(ID_BTN_BLOCK, FUNC_BTN_BLOCK);

		// プロトコル登録.
		// フレンドリスト.
		MgrGVProtcol.RegCallBack(E_PROTO.FRIEND_LIST, CB_FRIEND_LIST_S);
		// フレンド検索.
		MgrGVProtcol.RegCallBack(E_PROTO.PLAYER_SEARCH, CB_PLAYER_SEARCH_S);
		// フレンド/レンタル確定.
		MgrGVProtcol.RegCallBack(E_PROTO.RENTAL_READY, CB_RENTAL_READY_S);
		// ブロックリスト
		MgrGVProtcol.RegCallBack(E_PROTO.BLOCK_LIST, CB_BLOCK_LIST_S);
		// プロフィール.
		RegCommand((int)E_USER_CTRL.WND_PROFILE, FUNC_WND_PROFILE);

		// 初期ウィンドウ開く.
		OpenTransit(m_eTransit);

		// 親の処理.
		base.OnCreate();
	}
	
	/// <summary>
	/// ウィンドウの再標準化通知.
	/// </summary>
	public override void Rebuild()
	{
		// 親の処理.
		base.Rebuild();

		// Every child window is torn down before the current tab's window is reopened, so only one
		// list stays on screen.
		MgrWnd.FindDestroyWithAnime(ID_WND_FRIEND, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(ID_WND_SEARCH, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(ID_WND_RENTAL, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(ID_WND_INVITE, InfoWnd.E_OPEN_ANIME.DELAY);
		MgrWnd.FindDestroyWithAnime(ID_WND_BLOCK, GetHideAnime());

		// フッター再構築.
		RebuildFooter();

		// 共通フッター.
		MakeCommonFooter();

		// 初期ウィンドウ開く.
		OpenTransit(m_eTransit);
	}

	//================================================================
	//	ウィンドウ管理系
	//================================================================
	/// <summary>
	/// メインウィンドウの幅取得.
	/// </summary>
	public static int CalcWidth()
	{
		// Same 960 by 600 area that ShowProfileWnd uses for its sub-UI cover.
		return 960;
	}

	/// <summary>
	/// メインウィンドウの高さ取得.
	/// </summary>
	public static int CalcHeight()
	{
		return 600;
	}

	/// <summary>
	/// フッター作成.
	/// </summary>
	protected void MakeFooter()
	{
		// レンタル.
		int[] arID					= new int[]
		{ ID_BTN_FRIEND, ID_BTN_BLOCK,	ID_BTN_SEARCH,	ID_BTN_RENTAL, };

		// These three arrays are parallel by index: slot i gets button ID, tab and label from the
		// same position.
		E_TRANSIT[] arTransits		= new E_TRANSIT[]
		{ E_TRANSIT.FRIEND, E_TRANSIT.BLOCK,	E_TRANSIT.SEARCH, E_TRANSIT.RENTAL, };

		// The array order sets the visible tab order: friend, block, search, rental.
		string[] arMes				= new string[]
		{MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_FRIEND),
		 MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_01),
		 MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ADMIRAL_SEARCH),
		 MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_RENTAL)};

		for (int i = 0; i < arID.Length; ++i)
		{
			// CreateTab builds slot i, and ChangeTabState then marks it selected, disabled or
			// normal.
			GVWndComBtn wndBtn			= CreateTab(arID, arMes, i);
			ChangeTabState(wndBtn, arTransits, i);
		}
	}

	/// <summary>
	/// フッター再構築.
	/// </summary>
	protected void RebuildFooter()
	{
		// 削除.
		MgrWnd.FindDestroy(ID_BTN_FRIEND);
		// Existing buttons are destroyed first so that recreating them with the same IDs doesn't
		// leave duplicates.
		MgrWnd.FindDestroy(ID_BTN_BLOCK);
		MgrWnd.FindDestroy(ID_BTN_SEARCH);
		MgrWnd.FindDestroy(ID_BTN_RENTAL);
		MgrWnd.FindDestroy(ID_BTN_INVITE);

		// Slot 0 defaults to the friend tab and switches to invite when m_eList is INVITE.
		int nBtn = ID_BTN_FRIEND;
		E_TRANSIT eTranse = E_TRANSIT.FRIEND;
		string szMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_FRIEND);
		if (m_eList == E_LIST.INVITE)
		{
			nBtn = ID_BTN_INVITE;
			eTranse = E_TRANSIT.INVITE;
			szMes = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_INVITE);
		}

		// レンタル.
		int[] arID					= new int[]
		{ nBtn, ID_BTN_BLOCK,	ID_BTN_SEARCH,	ID_BTN_RENTAL, };

		E_TRANSIT[] arTransits		= new E_TRANSIT[]
		{ eTranse, E_TRANSIT.BLOCK,	E_TRANSIT.SEARCH, E_TRANSIT.RENTAL, };

		string[] arMes				= new string[]
		{szMes,
		 MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_01),
		 MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ADMIRAL_SEARCH),
		 MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_RENTAL)};

		for (int i = 0; i < arID.Length; ++i)
		{
			GVWndComBtn wndBtn			= CreateTab(arID, arMes, i);
			ChangeTabState(wndBtn, arTransits, i);

			// On iOS the invite tab is hidden when the hot-update flag for stopping invite bonuses
			// is set; the slot is still created.
			if (Application.platform == RuntimePlatform.IPhonePlayer && arID[i] == ID_BTN_INVITE)
			{
				if (MgrHotUpdate.GetHotUpdateFlagBool(E_HOT_UPDATE_FLAG._INVITE_BONUS_STOP))
				{
					wndBtn.SetVisible(false);
				}
			}
		}
	}

	/// <summary>
	/// タブの状態を決定.
	/// </summary>
	protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
	{
		// 選択されているか確認.
		if (m_eTransit == arTransit[nIndex])
		{
			// The current tab is always shown as selected, so IsEnableBtn is consulted only for
			// the other tabs.
			wndBtn.SetSelected();
		}
		else
		{
			// 選択可能な状態か確認.
			if (IsEnableBtn(arTransit[nIndex]) == false)
			{
				// Shown but not pressable, for example every tab except rental during the rental
				// tutorial.
				wndBtn.SetEnable(false, true);
			}
			else
			{
				wndBtn.SetNormal();
			}
		}
	}

	/// <summary>
	/// タブで切り替える.
	/// </summary>
	protected void ChangeTransit(E_TRANSIT eTransit)
	{
		// タブロック中だったらはじく.
		if (IsTabLock() == true)
		{
			// Ignores switches while a previous tab change still holds the lock.
			return;
		}

		// すでに現在のタブと同じならはじく.
		if (m_eTransit == eTransit)
		{
			return;
		}

		// The lock stops a second tab press from starting another switch until the current one
		// finishes.
		LockTab();

		// Example: going from FRIEND (1) to RENTAL (3) gives RIGHT, and from BLOCK (4) to SEARCH
		// (2) gives LEFT; this follows enum values, not footer order.
		m_eNext			= (int)eTransit > (int)m_eTransit ? E_NEXT.RIGHT : E_NEXT.LEFT;

		m_eTransit		= eTransit;

		// The window is not opened here; the invalidate flag leaves it to Rebuild to reopen the
		// window for the new tab.
		m_bInvalidate	= true;
	}

	/// <summary>
	/// Openのトランジットから呼ばれることをケアする.
	/// </summary>
	protected void OpenTransit(E_TRANSIT eTransit)
	{
		// Friend and invite first set m_eList and rebuild the footer, so that slot 0 shows the
		// button for the list being opened.
		switch (eTransit)
		{
		// フレンド.
		case E_TRANSIT.FRIEND:
			m_eList = E_LIST.FRIEND;
			RebuildFooter();
			OpenFriend();
			break;

		// フレンド検索
		case E_TRANSIT.SEARCH:
			OpenSearch();
			break;

		// レンタル
		case E_TRANSIT.RENTAL:
			OpenRental();
			break;
		case E_TRANSIT.BLOCK:
			OpenBlockList();
			break;

//for 初心者招待
		case E_TRANSIT.INVITE:
			m_eList = E_LIST.INVITE;
			RebuildFooter();
			OpenInvite();
			break;
		}
	}

	/// <summary>
	/// ウィンドウを開く：フレンド.
	/// </summary>
	protected void OpenFriend()
	{
		// 画面の開く位置調整.
		int nX				= X_WINDOW;
		int nY				= Y_WINDOW;
		int nWidth			= GVWndFriend.CalcWidth();
		int nHeight			= GVWndFriend.CalcHeight();
		// The view is passed as owner, so commands from the child window arrive at handlers
		// registered with its ID.
		InfoWnd _infoWnd	= new InfoWnd(ID_WND_FRIEND, nX, nY, nWidth, nHeight, this);
		_infoWnd.ANIME_TYPE				= GetShowAnime();
		MgrWnd.CreateWindow<GVWndFriend>(_infoWnd);
	}

	/// <summary>
	/// ウィンドウを開く：フレンド検索.
	/// </summary>
	protected void OpenSearch()
	{
		// 画面の開く位置調整.
		int nX				= X_WINDOW;
		int nY				= Y_WINDOW;
		int nWidth			= GVWndPlayerSearch.CalcWidth();
		int nHeight			= GVWndPlayerSearch.CalcHeight();
		InfoWnd _infoWnd	= new InfoWnd(ID_WND_SEARCH, nX, nY, nWidth, nHeight, this);
		_infoWnd.ANIME_TYPE				= GetShowAnime();
		MgrWnd.CreateWindow<GVWndPlayerSearch>(_infoWnd);
	}

	/// <summary>
	/// ウィンドウを開く：レンタル.
	/// </summary>
	protected void OpenRental()
	{
		// Data comes from CB_RENTAL_READY_S; a missing reply logs an error and leaves the rental
		// area empty.
		S_RECV_RENTAL_READY_DATA rentalReady = MgrGVRecv.GetRentalReady();
		if (rentalReady == null)
		{
			Debug.LogError("No Recv Data.");
			return;
		}

		// レンタル情報登録.
		MgrGVPlayer.RENTAL_LIST.Register(rentalReady.GET_RENTAL());

		// 画面の開く位置調整.
		int nX				= X_WINDOW + 12;
		int nY				= Y_WINDOW + 1;
		int nWidth			= GVWndRentalShip.CalcWidth();
		int nHeight			= GVWndRentalShip.CalcHeight();
		InfoWnd _infoWnd	= new InfoWnd(ID_WND_RENTAL, nX, nY, nWidth, nHeight, this);
		_infoWnd.ANIME_TYPE				= GetShowAnime();
		MgrWnd.CreateWindow<GVWndRentalShip>(_infoWnd);
	}

	/// <summary>
	/// ウィンドウを開く：招待.
	/// </summary>
	protected void OpenInvite()
	{
		// 画面の開く位置調整.
		int nY				= 42;
		int nWidth			= GVWndBeginnerInvite.CalcWidth();
		int nHeight			= GVWndBeginnerInvite.CalcHeight();
		// Unlike the other tabs, this uses InfoWndC, X zero and its own Y, not the shared window
		// position.
		InfoWnd _infoWnd	= new InfoWndC(ID_WND_INVITE, 0, nY, nWidth, nHeight, this);
		_infoWnd.ANIME_TYPE				= GetShowAnime();
		MgrWnd.CreateWindow<GVWndBeginnerInvite>(_infoWnd);
	}

	/// <summary>
	/// ウィンドウを開く：ブロックリスト.
	/// </summary>
	protected void OpenBlockList()
	{
		// 画面の開く位置調整.
		int nX				= X_WINDOW;
		int nY				= Y_WINDOW;
		int nWidth			= GVWndBlock.CalcWidth();
		int nHeight			= GVWndBlock.CalcHeight();
		InfoWnd _infoWnd	= new InfoWnd(ID_WND_BLOCK, nX, nY, nWidth, nHeight, this);
		_infoWnd.ANIME_TYPE				= GetShowAnime();
		MgrWnd.CreateWindow<GVWndBlock>(_infoWnd);
	}

	/// <summary>
	/// ボタンの有効状態取得.
	/// </summary>
	protected bool IsEnableBtn(E_TRANSIT eTransit)
	{
		switch (eTransit)
		{
		case E_TRANSIT.FRIEND:
			// During the rental tutorial only the rental tab can be enabled.
			if (TBL_TUTORIAL.IsRentalTutorial() == true)
			{
				return false;
			}
			// The current tab counts as not enabled, so pressing it again does nothing.
			return m_eTransit != E_TRANSIT.FRIEND;

		case E_TRANSIT.SEARCH:
			if (TBL_TUTORIAL.IsRentalTutorial() == true)
			{
				return false;
			}
			return m_eTransit != E_TRANSIT.SEARCH;

		case E_TRANSIT.RENTAL:
			if (m_eTransit == E_TRANSIT.RENTAL)
			{
				return false;
			}
			// Rental stays disabled while a rental is already active, matching OnCreate's choice
			// of starting tab.
			if (MgrGVPlayer.RENTAL.IsACTIVE == true)
			{
				return false;
			}
			return true;

		case E_TRANSIT.INVITE:
			if (TBL_TUTORIAL.IsRentalTutorial() == true)
			{
				return false;
			}
			return m_eTransit != E_TRANSIT.INVITE;

		case E_TRANSIT.BLOCK:
			if (TBL_TUTORIAL.IsRentalTutorial() == true)
			{
				return false;
			}
			if (m_eTransit == E_TRANSIT.BLOCK)
			{
				return false;
			}
			return true;

		default:
			// Returning false disables any tab value without a case here.
			return false;
		}
	}

	/// <summary>
	/// タブ：フレンド.
	/// </summary>
	protected bool FUNC_BTN_FRIEND(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// タブロック中だったら終了.
			if (IsTabLock() == true)
			{
				// Returning true marks the command as handled even when ignored because of the tab
				// lock.
				return true;
			}

			// フレンドリストを取得.
			MgrGVProtcol.Send(E_PROTO.FRIEND_LIST, new JSONPack());

			return true;
		}
		return false;
	}

	/// <summary>
	/// ウィンドウ：フレンド.
	/// </summary>
	protected bool FUNC_WND_FRIEND(int _type, object _param)
	{
		switch (_type)
		{
		// フレンドウィンドウ閉じ.
		case (int)GVWndFriend.E_COM.BEGINNER_INVITE:
			// The callback is registered just before sending, so the reply switches to the invite
			// tab via CB_BEGINNER_INVITE_READY_S.
			MgrGVProtcol.RegCallBack(E_PROTO.BEGINNER_INVITE_READY, CB_BEGINNER_INVITE_READY_S);
			MgrGVProtcol.Send(E_PROTO.BEGINNER_INVITE_READY, new JSONPack());
			return true;
		}
		return false;
	}

	/// <summary>
	/// タブ：フレンド検索.
	/// </summary>
	protected bool FUNC_BTN_SEARCH(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// タブロック中だったら終了.
			if (IsTabLock() == true)
			{
				return true;
			}

			// 画面切り替え.
			ChangeTransit(E_TRANSIT.SEARCH);

			return true;
		}
		return false;
	}

	/// <summary>
	/// タブ：レンタル.
	/// </summary>
	protected bool FUNC_BTN_RENTAL(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// タブロック中だったら終了.
			if (IsTabLock() == true)
			{
				return true;
			}

			// レンタル情報リクエスト.
			MgrGVProtcol.Send(E_PROTO.RENTAL_READY, new JSONPack());

			return true;
		}
		return false;
	}

//for 初心者招待
	/// <summary>
	/// タブ：初心者招待.
	/// </summary>
	protected bool FUNC_BTN_INVITE(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// タブロック中だったら終了.
			if (IsTabLock() == true)
			{
				return true;
			}
			
			// 画面切り替え.
			MgrGVProtcol.RegCallBack(E_PROTO.BEGINNER_INVITE_READY, CB_BEGINNER_INVITE_READY_S);
			MgrGVProtcol.Send(E_PROTO.BEGINNER_INVITE_READY, new JSONPack());
			
			return true;
		}
		return false;
	}

	/// <summary>
	/// ウィンドウ：初心者招待.
	/// </summary>
	protected bool FUNC_WND_INVITE(int _type, object _param)
	{
		switch (_type)
		{
			// 初心者招待ウィンドウ閉じ.
		case (int)GVWndBeginnerInvite.E_COM.FRIEND:
			// Returning from invite to friend goes through the friend-list request, so the list is
			// reloaded before the tab changes.
			MgrGVProtcol.Send(E_PROTO.FRIEND_LIST, new JSONPack());
			return true;
		}
		return false;
	}

	/// <summary>
	/// タブ：ブロック.
	/// </summary>
	protected bool FUNC_BTN_BLOCK(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			// タブロック中だったら終了.
			if (IsTabLock() == true)
			{
				return true;
			}

			// ブロックリストを取得.
			MgrGVProtcol.Send(E_PROTO.BLOCK_LIST, new JSONPack());

			return true;
		}
		return false;
	}


	//================================================================
	//	プロトコル受信.
	//================================================================
	/// <summary>
	/// Protocol : Friend List.
	/// </summary>
	protected bool CB_FRIEND_LIST_S(E_PROTO _proto, object _param)
	{
		// 情報保持.
		S_RECV_FRIEND_LIST_DATA recvInfo	= _param as S_RECV_FRIEND_LIST_DATA;
		// Stores the reply's friends in the player's friend list so that GVWndFriend can show them
		// once the tab reopens.
		MgrGVPlayer.FRIEND_LIST.Init(recvInfo.GET_FRIEND());

		ChangeTransit(E_TRANSIT.FRIEND);

		return true;
	}

	/// <summary>
	/// Protocol : Player Search.
	/// </summary>
	protected bool CB_PLAYER_SEARCH_S(E_PROTO _proto, object _param)
	{
		// Takes the reply without storing anything or changing tabs.
		return true;
	}
	
	/// <summary>
	/// Protocol : Rental Ready.
	/// </summary>
	protected bool CB_RENTAL_READY_S(E_PROTO _proto, object _param)
	{
		// レンタル情報保持.
		MgrGVRecv.SetData(_proto, _param);

		// Stores the raw reply first, because OpenRental later reads it from MgrGVRecv.
		ChangeTransit(E_TRANSIT.RENTAL);

		return true;
	}

	/// <summary>
	/// Protocol : Beginner Invite Ready.
	/// </summary>
	protected bool CB_BEGINNER_INVITE_READY_S(E_PROTO _proto, object _param)
	{
		// 情報保持.
		S_RECV_BEGINNER_INVITE_READY_DATA recvInfo	= _param as S_RECV_BEGINNER_INVITE_READY_DATA;
		// Stored under the invite protocol key for the invite window to read.
		MgrGVRecv.SetData(E_PROTO.BEGINNER_INVITE_READY, recvInfo);
		
		ChangeTransit(E_TRANSIT.INVITE);
		
		return true;
	}
	
	/// <summary>
	/// Protocol : Block List.
	/// </summary>
	protected bool CB_BLOCK_LIST_S(E_PROTO _proto, object _param)
	{
		// 情報保持.
		S_RECV_BLOCK_LIST_DATA recvInfo	= _param as S_RECV_BLOCK_LIST_DATA;
		MgrGVPlayer.BLOCK_LIST.Init(recvInfo.GET_BLOCK());
		
		ChangeTransit(E_TRANSIT.BLOCK);
		
		return true;
	}

	/// <summary>
	/// Wnd : Profile用
	/// </summary>
	public void ShowProfileWnd(S_RECV_OTHER_PROFILE_READY_DATA rData)
	{
		// Defaults to the friend window and FRIEND, which also covers rental and invite tabs;
		// search and block override both.
		int nOldWndID	= ID_WND_FRIEND;
		m_eCom			= GVWPProfileOther.E_COM.FRIEND;

		if (m_eTransit == E_TRANSIT.SEARCH)
		{
			nOldWndID	= ID_WND_SEARCH;
			m_eCom		= GVWPProfileOther.E_COM.SEARCH;
		}
		else if (m_eTransit == E_TRANSIT.BLOCK)
		{
			nOldWndID	= ID_WND_BLOCK;
			m_eCom		= GVWPProfileOther.E_COM.BLOCK;
		}

		// 隠す
		WndBase wnd = MgrWnd.Find(nOldWndID);
		// The list window is only hidden, not destroyed, so FUNC_WND_PROFILE can refresh and show
		// it again.
		if (wnd != null)
		{
			wnd.Hide();
		}

		int nX				= 6;
		int nY				= 114;
		InfoWnd _infoWnd	= new InfoWnd((int)E_USER_CTRL.WND_PROFILE, nX, nY, GVWndProfileOther.CalcWidth(), GVWndProfileOther.CalcHeight(), this);
		_infoWnd.ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND;
		GVWPProfileOther p	= new GVWPProfileOther(rData, m_eCom);
		_infoWnd.PARAM		= p;
		// The sub-UI covers the full 960 by 600 view while the modal profile is shown.
		_infoWnd.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, this, false);
		MgrWnd.CreateModal<GVWndProfileOther>(_infoWnd);
	}


	/// <summary>
	/// ウィンドウ：プロフィール
	/// </summary>
	protected bool FUNC_WND_PROFILE(int _type, object _param)
	{
		switch (_type)
		{
		case (int)GVWndProfileOther.E_COM.CLOSE:
			// Closing destroys the profile, releases the modal and locks deletion before showing
			// the earlier list again.
			MgrWnd.FindDestroy((int)E_USER_CTRL.WND_PROFILE);
			// 前窓ロック解除と戻る音.
			MgrWnd.CloseModal(true);
			
			// 削除操作をロック.
			MgrWnd.LockDel();
			
			// Expects the list window for the current tab to still exist; it is refreshed and
			// shown again.
			if (m_eTransit == E_TRANSIT.SEARCH)
			{
				GVWndPlayerSearch w = MgrWnd.Find(ID_WND_SEARCH) as GVWndPlayerSearch;
				w.RefreshList();
				w.Show();
			}
			else if (m_eTransit == E_TRANSIT.FRIEND)
			{
				GVWndFriend w = MgrWnd.Find(ID_WND_FRIEND) as GVWndFriend;
				w.RefreshList();
				w.Show();
			}
			else if (m_eTransit == E_TRANSIT.BLOCK)
			{
				GVWndBlock w = MgrWnd.Find(ID_WND_BLOCK) as GVWndBlock;
				w.RefreshList();
				w.Show();
			}

			// The footer guide text is reset to match the tab that is visible again; other tabs
			// leave it unchanged.
			GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
			if (footer != null)
			{
				if (m_eTransit == E_TRANSIT.FRIEND)
				{
					footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_07));
				}
				else if (m_eTransit == E_TRANSIT.SEARCH)
				{
					footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_08));
				}
				else if (m_eTransit == E_TRANSIT.BLOCK)
				{
					footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_04));
				}
			}

			return true;
		}
		return false;
	}
}
