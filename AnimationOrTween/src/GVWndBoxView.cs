/*
 * Shows a full-screen view with an NPC panel and tab buttons that switch between a box-lot child
 * window and an enhance child window. OnCreate picks the starting tab from the window parameter,
 * binds the tab button IDs to their handlers and starts the NPC's opening talk. The header, footer
 * and first child window are built only in the talk callback. A tab click goes through
 * ChangeTransit, which locks the tabs, records the slide direction, stores the new tab and sets
 * the invalidate flag. Rebuild then tears down both child windows and opens the one for the stored
 * tab.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVWndBoxView : GVWndViewBase
{
	
	/// <summary>
	/// ChangeTransit compares these as integers to pick the slide direction, so the declaration
	/// order matters: ENHANCE is 0 and BOX_LOT is 1.
	/// </summary>
	public enum E_TRANSIT
	{
		ENHANCE,
		BOX_LOT,
	}
	
	/// <summary>
	/// The same NPC ID is passed both when the panel is created and again in MakeInitialTalk.
	/// </summary>
	const int m_nNPCID = 1008; 
	
	protected GVChildNPCTop m_rNPCTop;
	
	/// <summary>
	/// Only the enhance window is offset by these values; the box-lot window opens at 0,0.
	/// </summary>
	const int X_WND_ENHANCE = 67;
	const int Y_WND_ENHANCE = 114;
	
	/// <summary>
	/// These IDs are allocated per instance when the fields are set. They are used to find and
	/// destroy the child windows and tab buttons, and to route button commands.
	/// </summary>
	int ID_WND_BOX_LOT = MgrWnd.GetNewWindowID();
	int ID_WND_ENHANCE = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Kept when there is no parameter or its mode matches neither branch below.
	/// </summary>
	E_TRANSIT m_eTransit = E_TRANSIT.BOX_LOT;
	
	int ID_BTN_ENHANCE = MgrWnd.GetNewWindowID();
	int ID_BTN_BOX_LOT = MgrWnd.GetNewWindowID();
	
	public GVWndBoxView(){}
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		int nX = 0;
		int nY = 0;
		int nWidth = GVWndViewBase.CalcWidth();
		int nHeight = GVWndViewBase.CalcHeight();
		
		MakeView( E_VIEW_TYPE.BOX, new Rect( nX, nY, nWidth, nHeight ) );
		
		// パラメータ受け取り
		GVWPBoxView rWP = GetParam<GVWPBoxView>();
		if(rWP != null)
		{
			if(rWP.MODE == GVWPBoxView.E_MODE.ENHANCE) m_eTransit = E_TRANSIT.ENHANCE;
			if(rWP.MODE == GVWPBoxView.E_MODE.BOX_LOT) m_eTransit = E_TRANSIT.BOX_LOT;
		}
		
		// The commands are bound to the IDs before any tab button exists, so buttons created later
		// by the header already route to these handlers.
		RegCommand(ID_BTN_BOX_LOT, new CmdTable(FUNC_BTN_BOX_LOT));
		RegCommand(ID_BTN_ENHANCE, new CmdTable(FUNC_BTN_ENHANCE));
		
		m_rNPCTop = GVChildNPCTop.Create(m_nNPCID, this, GVCPNPCTop.E_MODE.NPC, false);
		// This also sets CB_NPC_TOP as the panel callback, which builds the header, footer and
		// child window.
		MakeInitialTalk();
		
		GVWndFooter.Visible(false);
		
		base.OnCreate();
	}
	
	public static int CalcWidth()
	{
		return 960;
	}
	
	public static int CalcHeight()
	{
		return 600;
	}
	
	public override void Rebuild()
	{
		base.Rebuild();
		
		// Both windows are destroyed whichever one is open, so only the window OpenTransit creates
		// remains.
		MgrWnd.FindDestroyWithAnime( ID_WND_BOX_LOT, GetHideAnime() );
		MgrWnd.FindDestroyWithAnime( ID_WND_ENHANCE, GetHideAnime() );
		
		MakeHeader();
		MakeCommonFooter();
		
		OpenTransit(m_eTransit);
	}
	
	// 回復薬ボックス遷移
	protected void OpenBoxLot()
	{
		int nWidth = GVWndBoxLot.CalcWidth();
		int nHeight = GVWndBoxLot.CalcHeight();
		MgrWnd.CreateWindow<GVWndBoxLot>(new InfoWnd(ID_WND_BOX_LOT, 0, 0, nWidth, nHeight, this){ANIME_TYPE=GetShowAnime()});
		
		if(!m_rNPCTop.IsShow())
		{
			m_rNPCTop.Show();
		}
	}
	
	// 強化遷移
	protected void OpenEnhance()
	{
		int nWidth = GVWndEventEnhance.CalcWidth();
		int nHeight = GVWndEventEnhance.CalcHeight();
		MgrWnd.CreateWindow<GVWndEventEnhance>(new InfoWnd(ID_WND_ENHANCE, X_WND_ENHANCE, Y_WND_ENHANCE, nWidth,nHeight, this){ANIME_TYPE=GetShowAnime()});
		
		// Opening the enhance window hides the NPC panel, and OpenBoxLot shows it again when
		// returning.
		m_rNPCTop.Hide();
	}
	
	protected void MakeHeader()
	{
		// Only the first-index event's flag is read; a value of 0 leaves out the enhance tab, and
		// any other value shows both tabs.
		if(MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().ENHANCE_FLAG == 0)
		{
			// 強化遷移表示しない場合
			MakeHeaderWithoutEnhance();
		}
		else
		{
			// 強化遷移表示する場合
			MakeHeaderWithEnhance();
		}
	}
	
	// 強化遷移表示する場合
	protected void MakeHeaderWithEnhance()
	{
		// Existing buttons are destroyed first, so repeated header builds from Rebuild and the NPC
		// callback do not stack duplicates.
		MgrWnd.FindDestroy(ID_BTN_ENHANCE);
		MgrWnd.FindDestroy(ID_BTN_BOX_LOT);
		
		// The three arrays are parallel, so index i gives one tab's button ID, target tab and
		// label.
		int[] aryID = new int[]{ID_BTN_ENHANCE, ID_BTN_BOX_LOT};
		E_TRANSIT[] aryTransit = new E_TRANSIT[]{E_TRANSIT.ENHANCE, E_TRANSIT.BOX_LOT};
		string[] aryText = new string[]{
			MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_STRENGTHEN_BTN),
			MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_NAME_SCOUT_BTN)
		};
		for(int i = 0; i < aryID.Length; i++)
		{
			GVWndComBtn wndCommand = CreateTab(aryID, aryText, i);
			ChangeTabState(wndCommand, aryTransit, i);
		}
	}
	
	// 強化遷移表示しない場合
	protected void MakeHeaderWithoutEnhance()
	{
		MgrWnd.FindDestroy(ID_BTN_ENHANCE);
		MgrWnd.FindDestroy(ID_BTN_BOX_LOT);
		
		int[] aryID = new int[]{ID_BTN_BOX_LOT};
		E_TRANSIT[] aryTransit = new E_TRANSIT[]{E_TRANSIT.BOX_LOT};
		string[] aryText = new string[]{
			MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EVDSPN_NAME_SCOUT_BTN)
		};
		for(int i = 0; i < aryID.Length; i++)
		{
			GVWndComBtn wndCommand = CreateTab(aryID, aryText, i);
			ChangeTabState(wndCommand, aryTransit, i);
		}
	}
	
	// タブボタンの状態を更新する
	protected void ChangeTabState(GVWndComBtn wndBtn, E_TRANSIT[] arTransit, int nIndex)
	{
		// For example, with BOX_LOT current, the BOX_LOT tab is selected. For the ENHANCE tab,
		// IsEnableBtn returns true, so it ends at SetNormal.
		if(m_eTransit == arTransit[nIndex])
		{
			wndBtn.SetSelected();
		}
		// ボタン状態を変更
		else if(!IsEnableBtn(arTransit[nIndex]))
		{
			wndBtn.SetEnable(false, true);
		}
		else
		{
			wndBtn.SetNormal();
		}
	}
	
	protected void ChangeTransit(E_TRANSIT eTransit)
	{
		// Clicks are ignored while the tabs are locked or when the target is already showing.
		if(IsTabLock()) return;
		
		if(m_eTransit == eTransit) return;
		
		LockTab();
		
		// For example, going from BOX_LOT (1) to ENHANCE (0) tests 0 > 1, which is false, so the
		// result is LEFT.
		m_eNext = (int)eTransit > (int)m_eTransit ? E_NEXT.RIGHT : E_NEXT.LEFT;
		m_eTransit = eTransit;
		
		// The actual window swap happens in Rebuild, which opens the window for the new
		// m_eTransit.
		m_bInvalidate = true;
	}
	
	protected void OpenTransit(E_TRANSIT eTransit)
	{
		switch(eTransit)
		{
		case E_TRANSIT.BOX_LOT:
			OpenBoxLot();
			break;
		
		case E_TRANSIT.ENHANCE:
			OpenEnhance();
			break;
		}
	}
	
	// ボタンが有効か
	protected bool IsEnableBtn(E_TRANSIT eTransit)
	{
		switch(eTransit)
		{
		case E_TRANSIT.ENHANCE:
			return m_eTransit != E_TRANSIT.ENHANCE;
			
		case E_TRANSIT.BOX_LOT:
			return m_eTransit != E_TRANSIT.BOX_LOT;
		}
		
		return false;		
	}
	
	///////////////////////////////////////////////////////////////
	// EVNET_FUNCTION
	///////////////////////////////////////////////////////////////
	
	// 回復薬ボックス
	protected bool FUNC_BTN_BOX_LOT(int _type,object _param)
	{
		// Only type 0 is handled. It returns true even while the tabs are locked, so the event
		// counts as consumed without switching.
		if(_type==0)
		{
			if(IsTabLock()) return true;
			ChangeTransit(E_TRANSIT.BOX_LOT);
			return true;
		}
		return false;
	}
	
	// 強化
	protected bool FUNC_BTN_ENHANCE(int _type,object _param)
	{
		if(_type==0)
		{
			if(IsTabLock()) return true;
			ChangeTransit(E_TRANSIT.ENHANCE);
			return true;
		}
		return false;
	}
	
	protected void MakeInitialTalk()
	{
		List<string> cTalkList = new List<string>();
		string strMES = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ASLOT_OPENING_TALK);
		cTalkList.Add(strMES);
		
		// The panel is reset to this NPC before the single-line opening message is set.
		m_rNPCTop.UpdateNPC(m_nNPCID, GVCPNPCTop.E_MODE.NPC);
		m_rNPCTop.SetMessage(cTalkList);
		m_rNPCTop.DelCheek();
		m_rNPCTop.SetCallBack(CB_NPC_TOP);
	}
	
	/// <summary>
	/// Runs after the opening talk ends and does the first header, footer and window build. The
	/// message is cleared after the window opens.
	/// </summary>
	protected void CB_NPC_TOP()
	{
		MakeCommonFooter();
		
		MakeHeader();
		
		OpenTransit(m_eTransit);
		
		m_rNPCTop.DelMessage();
	}
}
