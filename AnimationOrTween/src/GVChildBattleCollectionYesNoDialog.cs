/*
 * Builds a modal confirmation dialog whose height is worked out from its message and optional
 * title before the window exists. Create sizes the window, sets it to open with an expanding
 * animation as a slave child, and hands over the parameters. It attaches the yes and no callbacks
 * only after the manager returns the instance. MakeParts later reads the same parameters back and
 * stacks title, message and button from the top down, using the same 40-unit gaps that GetHeight
 * reserves.
 */
using UnityEngine;

public class GVChildBattleCollectionYesNoDialog : GVWndYesNo
{
	public GVChildBattleCollectionYesNoDialog()
	{
	}

	public static int TITLE_FONT = MgrSystem.FS_W26;

	// Use this for initialization
	public void Start()
	{
	}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Allocates a fresh window ID and creates the dialog with no parent window.
	/// </summary>
	public static GVChildBattleCollectionYesNoDialog Create(WndParamYesNo objParam, WndYesNo.YesNoCallBack _yes, WndYesNo.YesNoCallBack _no, bool bTrueModal = false)
	{
		return Create(MgrWnd.GetNewWindowID(), null, objParam, _yes, _no, bTrueModal);
	}

	public static GVChildBattleCollectionYesNoDialog Create(int _id, WndBase _parent, WndParamYesNo objParam, WndYesNo.YesNoCallBack _yes, WndYesNo.YesNoCallBack _no, bool bTrueModal = false)
	{
		int w = GetWidth();
		int h = GetHeight(objParam);
		InfoWnd wnd = new InfoWnd(_id, 0, 0, w, h, _parent);
		wnd.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		wnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		wnd.PARAM		= objParam;
		wnd.PARAM_SUBUI	= new WndParamSubUIC(objParam.X, objParam.Y, w, h, _parent);
		GVChildBattleCollectionYesNoDialog ret = MgrWnd.CreateModal<GVChildBattleCollectionYesNoDialog>(wnd, _no, bTrueModal);
		ret.SetParam(objParam.PARAM);
		ret.SetCallBack(_yes, _no);
		return ret;
	}
	
	private static int GetWidth()
	{
		return WIDTH;
	}
	
	private static int GetHeight(WndParamYesNo objParam)
	{
		int btn_height		= GVWPComBtnFlex.HeightBtn(E_SYS_BTN.GENERIC_SQU);
		int mes_height		= GVWndTextArea.CalcHeight(20, MgrSystem.FS_W16, objParam.MES, -20);
		int title_height	= 0;
		if (objParam.TITLE != string.Empty) {
			title_height	= GVWndTextArea.CalcHeight(20, TITLE_FONT, objParam.TITLE, -20);
		}
		// The fixed gaps add up to 155 units. With no title, a 30-unit message and 50-unit
		// buttons, the height is 40+30+40+0+40+50+35 = 235.
		int h = 40 + mes_height + 40 + title_height + 40 + btn_height + 35;
		return h;
	}

	protected override void MakeParts()
	{
		WndParamYesNo pUIC = GetParam<WndParamYesNo>();
		int btn_height	= GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_SQU);
		int y = 0;
		switch (pUIC.TYPE) {
		case WndParamYesNo.E_TYPE.CONFIRM_TITLE_MES:
			WndBase title = MgrWnd.CreateLbl(new InfoWndLbl(pUIC.TITLE, pUIC.COL, 240, 40, TITLE_FONT, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL));
			int title_height	= GVWndTextArea.CalcHeight(20, TITLE_FONT, pUIC.TITLE, -20);
			y += 40 + title_height;
			break;
		}
		// With no title, y reaches 40 here, so the message sits at 40. With a 30-unit message, the
		// button then goes at 40 + 40 + 30 = 110.
		y += 40;
		GVWndTextArea message = GVWndTextArea.CreateFunc(new InfoWndLbl(pUIC.MES, pUIC.COL, 240, y, MgrSystem.FS_W16, this){PARAM=new GVWPTextArea(20, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)});
		int message_height	= GVWndTextArea.CalcHeight(20, MgrSystem.FS_W16, pUIC.MES, -20);
		y += 40 + message_height;
		int obj_top			= 71;
		int obj_btm			= obj_top + btn_height + 14;
		// Centres the button horizontally: half the window width minus half of the measured button
		// size.
		int rel_x			= m_infoInit.WIDTH/2 - (btn_height)/2;
		// Only the two confirm types get a button from this method, and any other type gets none.
		// The label falls back to OK unless the message table is built.
		switch (pUIC.TYPE) {
		case WndParamYesNo.E_TYPE.CONFIRM_TITLE_MES:
		case WndParamYesNo.E_TYPE.CONFIRM_MES:
			InfoWnd winfoconf = new InfoWnd(ID_BTN_YES, rel_x, y, 0, 0, this);
			string conf_mes = "OK";
			if (MgrGVFix.Inst.IsBuild(MgrGVFix.E_KIND.MESSAGE)) {
				conf_mes = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
			}
			winfoconf.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_SQU, conf_mes, GVWPComBtnFlex.E_SIZE.SP);
			GVWndComBtn conf_btn = GVWndComBtn.CreateFunc(winfoconf);
			BtnCommonSetting(conf_btn);
			break;
		}
	}
}
