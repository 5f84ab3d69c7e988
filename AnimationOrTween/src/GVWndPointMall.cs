/*
 * Runs a point-mall window with two tabs, mileage and salvage, each showing an explanation label,
 * a framed point balance and a grid of purchasable entries. OnCreate picks the starting tab,
 * builds the header buttons, labels, grid and footer guide text, then registers the POINTMALL
 * reply callback and the tab commands. Every builder branches on m_eTransit, so it must be set
 * before they run. Picking a grid cell sends a POINTMALL request; the reply refreshes player and
 * mall data and opens a confirmation whose close flags the window invalid, as the tab buttons do
 * after switching m_eTransit.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndPointMall : WndBase
{
	private const int X_EXP		= 28;
	private const int X_POINT_MILEAGE = 15;
	private const int X_POINT_SALVAGE = 38;

	private const int X_BTN_MILEAGE = 152;
	private const int X_BTN_SALVAGE = 19;


	private const int X_GRID	= 28;
	private const int Y_GRID	= 137;

	private const int X_FRAME_MILEAGE = 539;
	private const int X_FRAME_SALVAGE = 515;
	private const int Y_FRAME	= 89;

	private const int Y_POINT	= 6;
	private const int Y_BTN     = 3;
	private const int Y_EXP		= 55;

	private const int W_FRAME_MILEAGE = 283;
	private const int W_FRAME_SALVAGE = 307;
	private const int H_FRAME	= 34;

	private const int X_PT_ICON = 10;
	private const int Y_PT_ICON = 5;
	private const int PT_ICON_SIZE = 24;

	/// <summary>
	/// Static but not const; the grid always has 3 columns and is padded to at least 2 rows.
	/// </summary>
	private static int DEF_COLS = 3;
	private static int DEF_ROWS = 2;

	public enum E_TRANSIT
	{
		SALVAGE = 0,
		MILEAGE,
	}

	/// <summary>
	/// Defaults to SALVAGE (0) when SetInitialTransit leaves it unassigned.
	/// </summary>
	private E_TRANSIT m_eTransit;
	   
	/// <summary>
	/// Instance IDs are drawn when each window is constructed, while the static IDs below are drawn
	/// once and shared by every instance.
	/// </summary>
	private int ID_LBL_EXP		= MgrWnd.GetNewWindowID();
	private int ID_WND_FRAME	= MgrWnd.GetNewWindowID();
	private int ID_LBL_POINT	= MgrWnd.GetNewWindowID();
	private int ID_CHILD_GRID	= MgrWnd.GetNewWindowID();

	private static int ID_BTN_MILEAGE		= MgrWnd.GetNewWindowID();
	private static int ID_BTN_SALVAGE		= MgrWnd.GetNewWindowID();
	private static int ID_ICON_SALVAGE	= MgrWnd.GetNewWindowID();
	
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
		// Must come first because every Make step reads m_eTransit.
		SetInitialTransit();
		MakeHeaderBtn();
		MakeLabel();
		MakeList();
		MakeGuideMsg();
		
		MgrGVProtcol.RegCallBack(E_PROTO.POINTMALL, CB_POINTMALL_S);

		RegCommand(ID_BTN_MILEAGE, FUNC_BTN_MILEAGE);
		RegCommand(ID_BTN_SALVAGE, FUNC_BTN_SALVAGE);
		base.OnCreate();
	}

	/// <summary>
	/// Does not call SetInitialTransit, so a rebuild keeps the tab the user is on.
	/// </summary>
	public override void Rebuild()
	{
		MakeHeaderBtn();
		MakeLabel();
		MakeList();
		MakeGuideMsg();
		base.Rebuild();
	}

	public static int CalcWidth()
	{
		return 863;
	}
	
	public static int CalcHeight()
	{
		return 450;
	}

	protected void MakeHeaderBtn()
	{
		// Find-or-create keeps each button alive across rebuilds; only its selected, normal or
		// disabled state is refreshed on every call.
		GVWndComBtn mileage = MgrWnd.Find<GVWndComBtn>(ID_BTN_MILEAGE);
		if (mileage == null)
		{
			string name_mileage = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_MILEAGE);

			InfoWnd mileage_info = new InfoWnd(ID_BTN_MILEAGE, X_BTN_MILEAGE, Y_BTN, 0, 0, this);
			GVWPComBtn mileage_pram = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, name_mileage);		
			mileage_info.PARAM = mileage_pram;
			mileage = GVWndComBtn.CreateFunc(mileage_info) as GVWndComBtn;
		}
		if (MgrGVPlayer.PAYMENT.IsActivePointMall())
		{
			if (m_eTransit == E_TRANSIT.MILEAGE)
			{
				mileage.SetSelected();
			}
			else
			{
				mileage.SetNormal();
			}
		}
		else
		{
			mileage.SetEnable(false, true);
		}

		GVWndComBtn salvage = MgrWnd.Find<GVWndComBtn>(ID_BTN_SALVAGE);
		if (salvage == null)
		{
			string name_salvage = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE);
			
			InfoWnd salvage_info = new InfoWnd(ID_BTN_SALVAGE, X_BTN_SALVAGE, Y_BTN, 0, 0, this);
			GVWPComBtn salvage_pram = new GVWPComBtn(E_SYS_BTN.GENERIC_TAB, name_salvage);		
			salvage_info.PARAM = salvage_pram;
			salvage = GVWndComBtn.CreateFunc(salvage_info) as GVWndComBtn;
		}
		if (MgrGVPlayer.PAYMENT.IsActivePointMallSalvage())
		{
			if (m_eTransit == E_TRANSIT.SALVAGE)
			{
				salvage.SetSelected();
			}
			else
			{
				salvage.SetNormal();
			}
		}
		else
		{
			salvage.SetEnable(false, true);
		}
	}
	
	/// <summary>
	/// A pending reserve for either mall wins and is cleared so it applies only once. Otherwise an
	/// inactive mileage mall forces SALVAGE, an inactive salvage mall forces MILEAGE, and with both
	/// active m_eTransit keeps its current value.
	/// </summary>
	protected void SetInitialTransit()
	{
		if (MgrGVApp.RESERVE_COM != E_COM_RESERVE.INVALID)
		{
			if (MgrGVApp.RESERVE_COM == E_COM_RESERVE.POINT_MALL)
			{
				m_eTransit = E_TRANSIT.MILEAGE;
				MgrGVApp.ClearReserve();
				return;
			}
			else if (MgrGVApp.RESERVE_COM == E_COM_RESERVE.SALVAGE_POINT_MALL)
			{
				m_eTransit = E_TRANSIT.SALVAGE;
				MgrGVApp.ClearReserve();
				return;
			}
		}
		
		if (!MgrGVPlayer.PAYMENT.IsActivePointMall())
		{
			m_eTransit = E_TRANSIT.SALVAGE;
		}
		else if (!MgrGVPlayer.PAYMENT.IsActivePointMallSalvage())
		{
			m_eTransit = E_TRANSIT.MILEAGE;
		}
	}

	/// <summary>
	///各ラベルを作成
	/// </summary>
	protected void MakeLabel()
	{
		// Old controls are destroyed first so the recreated ones can reuse the same IDs.
		MgrWnd.FindDestroy(ID_LBL_EXP);
		MgrWnd.FindDestroy(ID_WND_FRAME);
		MgrWnd.FindDestroy(ID_LBL_POINT);

		string txt_exp = string.Empty;
		if (m_eTransit == E_TRANSIT.MILEAGE)
		{
			txt_exp = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_POINTMALL_04);
		}
		else if (m_eTransit == E_TRANSIT.SALVAGE)
		{
			txt_exp = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_STORE_MESSAGE_1);
		}
		
		InfoWndLbl InfoLbl = new InfoWndLbl(ID_LBL_EXP, txt_exp, DefsCol.UI, X_EXP, Y_EXP, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(InfoLbl);

		int x = 0;
		int label_x = 0;
		int w = 0;
		string point_txt = string.Empty;
		// Frame position, width and label offset differ per tab because the point texts differ in
		// layout.
		if (m_eTransit == E_TRANSIT.MILEAGE)
		{
			x = X_FRAME_MILEAGE;
			label_x = X_POINT_MILEAGE;
			w = W_FRAME_MILEAGE;
			point_txt = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_POINTMALL_02, MgrGVPlayer.STATUS.MILEAGE);
		}
		else if (m_eTransit == E_TRANSIT.SALVAGE)
		{
			x = X_FRAME_SALVAGE;
			label_x = X_POINT_SALVAGE;
			w = W_FRAME_SALVAGE;
			point_txt = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_STORE_SALVAGE_PT_1, MgrGVPlayer.STATUS.SALVAGE_PT);
		}

		InfoWnd InfoFrame = new InfoWnd (ID_WND_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, x, Y_FRAME, w, H_FRAME, this);
		WndBase frame = MgrWnd.CreateWindow<WndBase>(InfoFrame);
		
		InfoWndLbl InfoLabel = new InfoWndLbl(ID_LBL_POINT, point_txt, DefsCol.UI, label_x, Y_POINT, MgrSystem.FS_W16, frame);
		WndLbl.CreateFunc(InfoLabel);

		//	アイコン描画
		if (m_eTransit == E_TRANSIT.SALVAGE)
		{
			int atlasId = 354;
			IWIconSpr info = new IWIconSpr(ID_ICON_SALVAGE, atlasId, X_PT_ICON, Y_PT_ICON, PT_ICON_SIZE, PT_ICON_SIZE, frame);
			MgrWnd.CreateSpr(info);
		}
	}
		
	protected void MakeList()
	{
		MgrWnd.FindDestroy(ID_CHILD_GRID);

		// A copy is filled so padding entries are never added to the player's own list.
		List<S_INFO_POINT_MALL> list = new List<S_INFO_POINT_MALL>();
		List<S_INFO_POINT_MALL> point_mall = new List<S_INFO_POINT_MALL>();
		if (m_eTransit == E_TRANSIT.MILEAGE)
		{
			point_mall = MgrGVPlayer.PAYMENT.POINT_MALL;
		}
		else if (m_eTransit == E_TRANSIT.SALVAGE)
		{ 
			point_mall = MgrGVPlayer.PAYMENT.POINT_MALL_SALVAGE;
		}

		// With no entries the old grid is already destroyed, so the tab shows no grid and the grid
		// command is not registered.
		if (point_mall.Count == 0)
		{
			return;
		}

		foreach (S_INFO_POINT_MALL info in point_mall)
		{
			list.Add(info);
		}
		
		// Rows needed for three columns, raised to DEF_ROWS; 4 entries give ceil(4/3)=2 rows, 7
		// give 3.
		int rows = Mathf.CeilToInt((float)list.Count / (float)DEF_COLS);
		rows = (DEF_ROWS > rows) ? DEF_ROWS : rows;
		
		// Pads with blank entries up to 3x2=6 cells, so 4 entries become 6.
		for (int i = list.Count; i < DEF_COLS * DEF_ROWS; i++)
		{
			S_INFO_POINT_MALL temp = new S_INFO_POINT_MALL(0, 0, 0, E_EVENT_POINT_MALL_TYPE.INVALID,  S_INFO_POINT_MALL.E_POINT_TYPE.MILE_POINT);
			list.Add(temp);
		}
		
		// Pads to a full last row; 7 entries leave 7%3=1, so 2 blanks are added for 9. Blank
		// entries carry zero IDs, which Send ignores.
		int free_cell = list.Count % 3;
		int loop_count = (free_cell == 0) ? 0 : DEF_COLS - free_cell;
		for (int i = 0; i < loop_count; i++)
		{
			S_INFO_POINT_MALL temp = new S_INFO_POINT_MALL(0, 0, 0, E_EVENT_POINT_MALL_TYPE.INVALID,  S_INFO_POINT_MALL.E_POINT_TYPE.MILE_POINT);
			list.Add(temp);
		}

		int x = X_GRID;
		int y = Y_GRID;
		// Width depends on the computed row count; height is computed from the default sizes only.
		int w = GVChildGridPointMall.CalcWidth(DEF_COLS, DEF_ROWS, rows);
		int h = GVChildGridPointMall.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS);
		InfoWnd grid_info = new InfoWnd(ID_CHILD_GRID,  x, y, w, h, this);
		GVSPGridPointMall grid_param = new GVSPGridPointMall(DEF_COLS, DEF_COLS, DEF_ROWS, rows, list);
		grid_info.PARAM = grid_param;
		MgrWnd.CreateWindow<GVChildGridPointMall>(grid_info);
		RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);
	}

	protected void MakeGuideMsg()
	{
		string footer_msg = string.Empty;
		if (m_eTransit == E_TRANSIT.MILEAGE)
		{
			footer_msg = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_POINTMALL_GUIDE);
		} 
		else if (m_eTransit == E_TRANSIT.SALVAGE)
		{
			footer_msg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_POINTMALL_GUIDE);
		}
		// The guide text is only changed if that footer window exists.
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
		if (footer != null)
		{
			footer.ChangeGuideMsg(footer_msg);
		}
	}

	/// <summary>
	/// Skips null entries and entries whose index is 0 or whose campaign and fix IDs are both 0,
	/// which covers the blank grid padding.
	/// </summary>
	protected void Send(S_INFO_POINT_MALL rPointMall)
	{
		if (rPointMall == null)
		{
			return;
		}
		if ((rPointMall.CAMPAIGN_ID == 0 && rPointMall.FIX_ID == 0) || (rPointMall.INDEX == 0))
		{
			return;
		}

		S_SEND_POINTMALL_DATA send = new S_SEND_POINTMALL_DATA();
		send.CAMPAIGN_ID = rPointMall.CAMPAIGN_ID;
		send.INDEX       = rPointMall.INDEX;
		send.MALL_TYPE   = (int)rPointMall.MALL_TYPE;
		send.FIX_ID      = rPointMall.FIX_ID;
		MgrGVProtcol.Send(E_PROTO.POINTMALL, send);
	}

	protected virtual bool FUNC_CHILD_GRID(int _type, object _param)
	{
		if ((int)E_COMMAND_TYPE.GRID_SELECT == _type)
		{
			// A grid selection with no mall entry is still reported handled, but nothing is sent.
			S_INFO_POINT_MALL rParam = _param as S_INFO_POINT_MALL;
			if (rParam == null)
			{
				return true;
			}

			Send(rParam);

			return true;
		}
		// Other command types are left unhandled.
		return false;
	}

	protected bool CB_POINTMALL_S(E_PROTO _proto, object _param)
	{
		// Player status is reloaded and broadcast, then the mall lists are re-read from the reply
		// and the salvage balance is overwritten from it.
		S_RECV_POINTMALL_DATA recv = _param as S_RECV_POINTMALL_DATA;
		
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVPlayer.PAYMENT.InitPointMall(recv);

		MgrGVPlayer.STATUS.SALVAGE_PT = recv.POINTMALL_SALVAGE_PT;

		string msg = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_POINTMALL_09);

		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI);
		// Both dialog buttons go to FUNC_CONFIRM, so either choice leads to the same refresh.
		GVWndYesNo.Create(param, FUNC_CONFIRM, FUNC_CONFIRM, false, true);
		
		return true;
	}

	protected void FUNC_CONFIRM(object _param)
	{
		// Marks the window invalid so the labels and grid can be rebuilt from the updated balances
		// and lists.
		m_bInvalidate = true;
	}

	protected bool FUNC_BTN_MILEAGE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Pressing the current tab again changes nothing; the handler returns true for every
			// command type.
			if (m_eTransit == E_TRANSIT.MILEAGE)
			{
				return true;
			}
	
			m_eTransit = E_TRANSIT.MILEAGE;
			m_bInvalidate = true;
		}
		return true;
	}

	protected bool FUNC_BTN_SALVAGE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Same guard as the mileage tab: reselecting the active tab does not set
			// m_bInvalidate.
			if (m_eTransit == E_TRANSIT.SALVAGE)
			{
				return true;
			}

			m_eTransit = E_TRANSIT.SALVAGE;
			m_bInvalidate = true;
		}
		return true;
	}
}
