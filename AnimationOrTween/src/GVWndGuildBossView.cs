using UnityEngine;


public class GVWndGuildBossView : GVWndViewBase
{
	private bool		m_bDestroyForce;
	
	/// <summary>
	/// Window IDs are drawn per instance during field initialisation, so each view gets its own
	/// set.
	/// </summary>
	private int			ID_BTN_EXPLAIN	= MgrWnd.GetNewWindowID();
	private int			ID_BTN_BATTLE	= MgrWnd.GetNewWindowID();
	private int			ID_BTN_RANK		= MgrWnd.GetNewWindowID();
	private int			ID_BTN_SHOP		= MgrWnd.GetNewWindowID();
	private int			ID_WND_EXPLAIN	= MgrWnd.GetNewWindowID();
	private int			ID_WND_BATTLE	= MgrWnd.GetNewWindowID();
	private	int			ID_WND_RANK		= MgrWnd.GetNewWindowID();
	private int			ID_WND_SHOP		= MgrWnd.GetNewWindowID();
	
	public enum E_TRANSIT
	{
		EXPLAIN = 0,
		BATTLE,
		RANK,
		SHOP,
	}
	
	/// <summary>
	/// The battle tab is shown when the view is first created.
	/// </summary>
	private E_TRANSIT	m_eTransit = E_TRANSIT.BATTLE;
	public E_TRANSIT	TRANSIT
	{
		get{ return m_eTransit; }
	}

	public GVWndGuildBossView () : base () {}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public new void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public new void Update()
	{
		base.Update();
	}
	
	/// <summary>
	/// Raises the create event.
	/// </summary>
	public override void OnCreate()
	{
		// This view fills the area given by the base class's width and height.
		int nX = 0;
		int nY = 0;
		int nW = GVWndViewBase.CalcWidth();
		int nH = GVWndViewBase.CalcHeight();
		
		// ビュー作成
		MakeView(E_VIEW_TYPE.GUILD_BOSS, new Rect((float)nX, (float)nY, (float)nW, (float)nH));
		
		MakeFooter();
		MakeCommonFooter();
		
		// Command登録
		RegCommand(ID_BTN_BATTLE, FUNC_BTN_BATTLE);
		RegCommand(ID_BTN_EXPLAIN, FUNC_BTN_EXPLAIN);
		RegCommand(ID_BTN_RANK, FUNC_BTN_RANK);
		RegCommand(ID_BTN_SHOP, FUNC_BTN_SHOP);
		
		OpenTransit(m_eTransit);

		base.OnCreate();
	}
	
	/// <summary>
	/// Rebuild this instance.
	/// </summary>
	public override void Rebuild()
	{
		// Any of the four tab windows may be open, so all are destroyed before the current one is
		// reopened. FindDestroy is applied to each ID whether or not it exists.
		MgrWnd.FindDestroy(ID_WND_BATTLE);
		
		MgrWnd.FindDestroy(ID_WND_EXPLAIN);
		MgrWnd.FindDestroy(ID_WND_RANK);
		MgrWnd.FindDestroy(ID_WND_SHOP);
		
		// Cleared on each rebuild.
		m_bDestroyForce = false;
		
		MakeFooter();
		MakeCommonFooter();
		
		// Rebuild always reopens m_eTransit, so a server fetch is repeated on every rebuild for
		// the battle, rank and shop tabs.
		OpenTransit(m_eTransit);
		
		base.Rebuild();
	}
	
	/// <summary>
	/// Calculates the width.
	/// </summary>
	public static int CalcWidth()
	{
		int nW = 0;
		
		// This class's own size is fixed at 960x600.
		nW = 960;
		
		return	nW;
	}

	/// <summary>
	/// Calculates the height.
	/// </summary>
	public static int CalcHeight()
	{
		int nH = 0;
		
		nH = 600;
		
		return	nH;
	}

	/// <summary>
	/// Hides the battle.
	/// </summary>
	/// <param name="bHideFlag">If set to <c>true</c> b hide flag.</param>
	public void HideBattle(bool bHideFlag)
	{
		// This does nothing when the battle window does not exist, for example on another tab or
		// outside the running period.
		WndBase wndBase = MgrWnd.Find( ID_WND_BATTLE );
		if( wndBase != null ){
			if( bHideFlag ) wndBase.Hide();
			else			wndBase.Show();
		}
	}
	

	/// <summary>
	/// フッターメニュー作成
	/// </summary>
	protected void MakeFooter()
	{
		// ボタン作成
		int[] nIDArray = new int[4]{
			ID_BTN_EXPLAIN,
			ID_BTN_BATTLE,
			ID_BTN_RANK,
			ID_BTN_SHOP
		};
		E_TRANSIT[] transitArray = new E_TRANSIT[4]{
			E_TRANSIT.EXPLAIN,
			E_TRANSIT.BATTLE,
			E_TRANSIT.RANK,
			E_TRANSIT.SHOP,
		};
		
		string[] strArray = new string[4]{
			MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_MAIN_BUTTON_EXPLAIN),
			MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_MAIN_BUTTON_CHALLENGE),
			MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_MAIN_BUTTON_RANK),
			MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_MAIN_BUTTON_EXCHANGE),
		};
		
		for (int i = 0; i < nIDArray.Length; i++)
		{
			// ボタン作成
			GVWndComBtn wndBtn = CreateTab(nIDArray, strArray, i);
			// ボタン状態設定
			ChangeTabState(wndBtn, transitArray, i);
			
			// The campaign info is read once per tab. When it is null, no event-state disabling is
			// applied.
			S_INFO_CAMPAIGN info = MgrGVPlayer.CAMPAIGN_LIST.GetGuildBossActiveInfo();
			if( info != null ){
				if( info.IsNotice() ){
					// Index 0 is EXPLAIN, so during the notice period every tab except the rules
					// tab is disabled. This relies on nIDArray, transitArray and strArray keeping
					// the same order.
					if( i != 0 ){
						wndBtn.SetEnable( false , true );
					}
				}else if( info.IsEnd() && i == 1 ){
					wndBtn.SetEnable( false , true );
				}
			}
		}
	}

	/// <summary>
	/// Changes the state of the tab.
	/// </summary>
	/// <param name="wndBtn">Wnd button.</param>
	/// <param name="arTransit">Ar transit.</param>
	/// <param name="nIndex">N index.</param>
	protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
	{
		// The tab for the current transit is shown selected; the others go through IsEnableBtn.
		if (m_eTransit == arTransit[nIndex])	wndBtn.SetSelected();
		else if (!IsEnableBtn(arTransit[nIndex]))	wndBtn.SetEnable(false, true);
		else wndBtn.SetNormal();
	}
	
	/// <summary>
	/// Determines whether this instance is enable button the specified eTransit.
	/// </summary>
	/// <param name="eTransit">E transit.</param>
	protected bool IsEnableBtn(E_TRANSIT eTransit)
	{
		// A tab is enabled exactly when it is not the current one. An unknown value yields false.
		switch (eTransit)
		{
			case E_TRANSIT.BATTLE:
				return m_eTransit != E_TRANSIT.BATTLE;

			case E_TRANSIT.EXPLAIN:
				return m_eTransit != E_TRANSIT.EXPLAIN;
				
			case E_TRANSIT.RANK:
				return m_eTransit != E_TRANSIT.RANK;
				
			case E_TRANSIT.SHOP:
				return m_eTransit != E_TRANSIT.SHOP;

		}
		
		return false;
	}
	
	/// <summary>
	/// Changes the transit.
	/// </summary>
	/// <param name="eTransit">E transit.</param>
	protected void ChangeTransit(E_TRANSIT eTransit)
	{
		// A tab press while the tab lock is held, or on the current tab, is ignored. The lock is
		// taken only when a change will actually happen.
		if (IsTabLock()) return;
		if (m_eTransit == eTransit) return;
		LockTab();
		
		// Slide direction comes from the enum order, which matches the footer's left-to-right
		// order. For example, RANK(2) from BATTLE(1) slides RIGHT.
		m_eNext = (int)eTransit > (int)m_eTransit ?	E_NEXT.RIGHT : E_NEXT.LEFT;
		m_eTransit = eTransit;
		// Only the state and flag are set here; the new tab's window is opened by OpenTransit in
		// Rebuild or OnCreate.
		m_bInvalidate = true;
	}

	/// <summary>
	/// Opens the transit.
	/// </summary>
	/// <param name="eTransit">E transit.</param>
	protected void OpenTransit(E_TRANSIT eTransit)
	{
		switch (eTransit)
		{
			case E_TRANSIT.BATTLE: OpenBattle(); break;
			case E_TRANSIT.EXPLAIN: OpenExplain(); break;
			case E_TRANSIT.RANK: OpenRank(); break;
			case E_TRANSIT.SHOP: OpenShop(); break;
		}
	}

	/// <summary>
	/// Func_btns the battle.
	/// </summary>
	/// <returns><c>true</c>, if button battle was functed, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_BTN_BATTLE(int _type, object _param)
	{
		// Only a push is handled; other event types return false.
		if ((int)E_COMMAND_TYPE.COMMAND == _type)
		{
			ChangeTransit(E_TRANSIT.BATTLE);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Func_buttons the explain.
	/// </summary>
	/// <returns><c>true</c>, if button explain was functed, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_BTN_EXPLAIN(int _type, object _param)
	{
		if ((int)E_COMMAND_TYPE.COMMAND == _type)
		{
			ChangeTransit(E_TRANSIT.EXPLAIN);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Func_buttons the rank.
	/// </summary>
	/// <returns><c>true</c>, if button rank was functed, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_BTN_RANK(int _type, object _param)
	{
		if ((int)E_COMMAND_TYPE.COMMAND == _type)
		{
			ChangeTransit(E_TRANSIT.RANK);
			return true;
		}
		return false;
	}
	

	/// <summary>
	/// Func_buttons the shop.
	/// </summary>
	/// <returns><c>true</c>, if button shop was functed, <c>false</c> otherwise.</returns>
	/// <param name="_type">Type.</param>
	/// <param name="_param">Parameter.</param>
	protected bool FUNC_BTN_SHOP(int _type, object _param)
	{
		if ((int)E_COMMAND_TYPE.COMMAND == _type)
		{
			ChangeTransit(E_TRANSIT.SHOP);
			return true;
		}
		return false;
	}
	
	
	/// <summary>
	/// Opens the battle.
	/// </summary>
	protected new void OpenBattle()
	{
		// The callback is registered before the request is sent, so the reply has a handler when
		// it arrives.
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_READY, CB_GUILD_BOSS_READY_S, null);
		MgrGVProtcol.Send( E_PROTO.GUILD_BOSS_READY, new JSONPack() );
	}
	

	/// <summary>
	/// Callbacks the gui ld_ boss_ rea d_ s.
	/// </summary>
	/// <returns><c>true</c>, if gui ld_ boss_ rea d_ s was callbacked, <c>false</c> otherwise.</returns>
	/// <param name="_proto">Proto.</param>
	/// <param name="_param">Parameter.</param>
	protected bool CB_GUILD_BOSS_READY_S( E_PROTO _proto , object _param )
	{
		S_RECV_GUILD_BOSS_READY_DATA pDat = _param as S_RECV_GUILD_BOSS_READY_DATA;
		// The raw reply is also stored under its protocol for other readers.
		MgrGVRecv.SetData(E_PROTO.GUILD_BOSS_READY, _param);
		
		// GUILD_BOSS is reinitialised before the per-field setters, so those setters apply to
		// fresh data.
		MgrGVPlayer.GUILD_BOSS.Init( pDat.GET_GUILD_BOSS() );
		MgrGVPlayer.GUILD_BOSS.SetData(pDat.EVENT_ID, pDat.GUILD_BOSS_DAY, pDat.GUILD_TOTAL_POINT);
		MgrGVPlayer.GUILD_BOSS.SetAppointTime(pDat.GUILD_APPOINT_TIME);
		MgrGVPlayer.GUILD_BOSS.SetGoldenLeaf( pDat.GUILD_GOLDEN_LEAF );
		MgrGVPlayer.GUILD_BOSS.SetDefeatTime( pDat.GUILD_BOSS_DEFEAT_TIME );
		MgrGVPlayer.SYSTEM.Init(pDat.GET_SYSTEM());
		// This is read after SYSTEM.Init so the event state reflects the reply just received.
		S_INFO_CAMPAIGN info = MgrGVPlayer.CAMPAIGN_LIST.GetGuildBossActiveInfo();
		// Battle data is always fetched first, but during the notice period the explain tab opens
		// instead, and after the end the rank tab opens. The battle window is only created while
		// the event is running.
		if( info != null && info.IsNotice() ){
			OpenTransit(E_TRANSIT.EXPLAIN);
			
			return	true;
		}else if( info != null && info.IsEnd() ){
			OpenTransit(E_TRANSIT.RANK);
			return true;
		}
		
		// All four tab windows share the offset (6, 114) inside the 960x600 view.
		int nX = 6;
		int nY = 114;
		int nW = GVWndGuildBossBattle.CalcWidth();
		int nH = GVWndGuildBossBattle.CalcHeight();
		InfoWnd info2 = new InfoWnd( ID_WND_BATTLE , nX , nY , nW , nH , this );
		MgrWnd.CreateWindow<GVWndGuildBossBattle>( info2 );
		
		return	true;
	}
	
	
	/// <summary>
	/// Opens the explain.
	/// </summary>
	protected void OpenExplain()
	{
		int nX = 6;
		int nY = 114;
		int nW = GVWndGuildBossExplain.CalcWidth();
		int nH = GVWndGuildBossExplain.CalcHeight();
		InfoWnd info = new InfoWnd( ID_WND_EXPLAIN , nX , nY , nW , nH , this );
		MgrWnd.CreateWindow<GVWndGuildBossExplain>( info );
	}
	
	
	/// <summary>
	/// Opens the rank.
	/// </summary>
	protected void OpenRank()
	{
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_RANK, CB_GUILD_BOSS_RANK_S, null);
		MgrGVProtcol.Send( E_PROTO.GUILD_BOSS_RANK, new JSONPack() );
	}
	
	
	/// <summary>
	/// Callbacks the gui ld_ boss_ rank_ s.
	/// </summary>
	/// <returns><c>true</c>, if gui ld_ boss_ rank_ s was callbacked, <c>false</c> otherwise.</returns>
	/// <param name="_proto">Proto.</param>
	/// <param name="_param">Parameter.</param>
	protected bool CB_GUILD_BOSS_RANK_S( E_PROTO _proto , object _param )
	{
		S_RECV_GUILD_BOSS_RANK_DATA pDat = _param as S_RECV_GUILD_BOSS_RANK_DATA;
		
		MgrGVPlayer.GUILD_BOSS.SetRewardFlag( pDat.REWARD_RECV_FLAG );
		MgrGVPlayer.GUILD_BOSS.SetDailyRank( pDat.DAILY_RANK_HISTORY );
		
		int nX = 6;
		int nY = 114;
		int nW = GVWndGuildBossRank.CalcWidth();
		int nH = GVWndGuildBossRank.CalcHeight();
		// The rank reply is handed to the rank window through PARAM as well as being stored in
		// GUILD_BOSS.
		MgrWnd.CreateWindow<GVWndGuildBossRank>( new InfoWnd( ID_WND_RANK , nX , nY , nW , nH , this ){ PARAM = pDat } );
		
		return	true;
	}
	

	/// <summary>
	/// Opens the shop.
	/// </summary>
	protected void OpenShop()
	{
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_BOSS_SHOP, CB_GUILD_BOSS_SHOP_S, null);
		MgrGVProtcol.Send( E_PROTO.GUILD_BOSS_SHOP, new JSONPack() );
	}

	/// <summary>
	/// Callbacks the gui ld_ boss_ shop_ s.
	/// </summary>
	/// <returns><c>true</c>, if gui ld_ boss_ shop_ s was callbacked, <c>false</c> otherwise.</returns>
	/// <param name="_proto">Proto.</param>
	/// <param name="_param">Parameter.</param>
	protected bool CB_GUILD_BOSS_SHOP_S( E_PROTO _proto , object _param )
	{
		S_RECV_GUILD_BOSS_SHOP_DATA pDat = _param as S_RECV_GUILD_BOSS_SHOP_DATA;
		
		// The piece count is stored before the shop window is created.
		MgrGVPlayer.GUILD_BOSS.SetBossPiece(pDat.BOSS_PIECE_NUM);
		
		int nX = 6;
		int nY = 114;
		int nW = GVWndGuildBossShop.CalcWidth();
		int nH = GVWndGuildBossShop.CalcHeight();
		InfoWnd info = new InfoWnd( ID_WND_SHOP , nX , nY , nW , nH , this );
		MgrWnd.CreateWindow<GVWndGuildBossShop>( info );
		
		return	true;
	}
}
