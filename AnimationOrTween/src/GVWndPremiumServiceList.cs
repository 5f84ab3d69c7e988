/*
 * Shows the premium service list window: a title label, a child list of the player's valid premium
 * services padded to three rows, and a close button. OnCreate builds these parts and registers one
 * handler per child window ID. Rebuild calls MakeList again, which destroys and recreates the
 * list. When the list sends command 23 (the value of E_COM.CLOSE) with a row index, this window
 * hides, takes a window lock and opens a detail window for that row. When the detail window sends
 * 23 back, it is destroyed, the lock is released and this window shows again.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVWndPremiumServiceList : WndBase
{
	public enum E_COM
	{
		INVALID = 22,
		CLOSE
	}

	private const int X_LIST = 61;
	private const int Y_LIST = 80;
	private const int X_TITLE = 65;
	private const int Y_TITLE = 48;
	private const int X_BTN_CLOSE = 71;
	private const int Y_BTN_CLOSE = 49;
	private const int W_BTN_CLOSE = 142;
	private const int H_BTN_CLOSE = 50;
	private const int SHOW_ITEM_NUM = 3;
	private int ID_CHILD_PREMIUM_SERVICE_LIST = MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_WND_PREMIUM_SERVICE = MgrWnd.GetNewWindowID();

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
		string strTitle = MgrGVFix.GetMes(E_SYS_MES.Shop_MSG_PREMIUMSERVICE_TITLE);
		InfoWndLbl info_lbl = new InfoWndLbl(strTitle, DefsCol.UI, 65, 48, MgrSystem.FS_W20, this);
		WndLbl.CreateFunc(info_lbl);
		MakeList();
		// The close button's x is measured from the right edge: 766 - 71 = 695.
		InfoWnd info_wnd = new InfoWnd(ID_BTN_CLOSE, CalcWidth() - 71, -49, 0, 0, this);
		GVWPComBtn gVWPComBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME));
		gVWPComBtn.SetSize(142, 50);
		info_wnd.PARAM = gVWPComBtn;
		GVWndComBtn.CreateFunc(info_wnd);
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		RegCommand(ID_CHILD_PREMIUM_SERVICE_LIST, FUNC_CHILD_PREMIUM_SERVICE_LIST);
		RegCommand(ID_WND_PREMIUM_SERVICE, FUNC_WND_PREMIUM_SERVICE);
		base.OnCreate();
	}

	public override void Rebuild()
	{
		MakeList();
		base.Rebuild();
	}

	public static new int CalcWidth()
	{
		return 766;
	}

	public static new int CalcHeight()
	{
		return 430;
	}

	public void MakeList()
	{
		// MakeList can run again from Rebuild, so any earlier list is destroyed before a new one
		// is made.
		MgrWnd.FindDestroy(ID_CHILD_PREMIUM_SERVICE_LIST);
		int nRow = 0;
		List<GVSPItemPremiumService> list = new List<GVSPItemPremiumService>();
		foreach (KeyValuePair<int, S_INFO_PREMIUM_SERVICE> kvService in MgrGVPlayer.PREMIUM_SERVICE.PREMIUM_SERVICE_LIST)
		{
			S_INFO_PREMIUM_SERVICE value = kvService.Value;
			// Null entries and services that fail IsValidPremiumService get no row, and nRow
			// counts only the rows that were added.
			if (value != null && MgrGVPlayer.PREMIUM_SERVICE.IsValidPremiumService(value.PREMIUM_SERVICE_ID))
			{
				GVSPItemPremiumService serviceItem = new GVSPItemPremiumService(nRow++, value);
				serviceItem.SetEnable(false);
				list.Add(serviceItem);
			}
		}
		// Blank items fill the list up to three rows; for example, one valid service gets two
		// blanks, giving list.Count 3.
		for (int nPad = list.Count; nPad < 3; nPad++)
		{
			GVSPItemPremiumService blankItem = new GVSPItemPremiumService(0);
			blankItem.SetEnable(false);
			list.Add(blankItem);
		}
		MgrWnd.CreateWindow<GVChildListPremiumService>(new InfoWnd(ID_CHILD_PREMIUM_SERVICE_LIST, 61, 80, GVChildListPremiumService.CalcWidth(), GVChildListPremiumService.CalcHeight(3), this)
		{
			PARAM = new GVSPListPremiumService(3, list.Count, list)
		});
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == 0)
		{
			// The button's click is passed on as command 23 to this window's own ID, so the owner
			// decides how to close it.
			PostCommand(ID, 23, _param);
			return true;
		}
		return false;
	}

	protected bool FUNC_CHILD_PREMIUM_SERVICE_LIST(int _type, object _param)
	{
		if (_type == 23)
		{
			Hide();
			// This LockAdd is paired with the LockDel in FUNC_WND_PREMIUM_SERVICE when the detail
			// window returns.
			MgrWnd.LockAdd();
			MgrWnd.FindDestroy(ID_WND_PREMIUM_SERVICE);
			int nRow = (int)_param;
			int width = GVWndPremiumService.CalcWidth();
			int height = GVWndPremiumService.CalcHeight();
			// Centers the detail window in the 960 by 600 sub-UI area, with y pushed down 26; for
			// example, a width of 400 gives x = 480 - 200 = 280.
			int x = 480 - width / 2;
			int y = 300 - height / 2 + 26;
			MgrWnd.CreateSubUI<GVWndPremiumService>(new InfoWnd(ID_WND_PREMIUM_SERVICE, x, y, width, height, this)
			{
				PARAM = new GVWPPremiumService(GVWPPremiumService.E_MODE.PROFILE, nRow, 0),
				PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600),
				ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND
			}, 2);
			return true;
		}
		return false;
	}

	protected bool FUNC_WND_PREMIUM_SERVICE(int _type, object _param)
	{
		if (_type == 23)
		{
			MgrWnd.FindDestroy(ID_WND_PREMIUM_SERVICE);
			MgrWnd.LockDel();
			Show();
			return true;
		}
		return false;
	}
}
