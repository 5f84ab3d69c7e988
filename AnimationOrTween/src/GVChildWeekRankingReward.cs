/*
 * Builds a weekly ranking reward window from a GVCPWeekRankingReward parameter. OnCreate lays out
 * a centered rule text chosen by ranking kind and rank band, a horizontal line, three stacked
 * reward labels and a confirm button, then calls the base. The button's handler closes the window.
 */
using System.Collections.Generic;

using UnityEngine;

public class GVChildWeekRankingReward : WndBase
{
	private int ID_BTN_CONFIRM	 = MgrWnd.GetNewWindowID();
	private int Y_RULE			  = 55;
	private int X_LINE			  = 62;
	private int Y_LINE			  = 132;
	private int W_LINE			  = 324;
	private int X_LIST			  = 88;
	private int Y_LIST			  = 158;
	private int X_BTN			   = 146;
	private int Y_BTN			   = 252;
	private int W_BTN			   = 165;
	private int H_BTN			   = 48;
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	public void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// Update this instance.
	/// </summary>
	public void Update()
	{
		base.Update();
	}
	
	/// <summary>
	/// Called when [create].
	/// </summary>
	public override void OnCreate()
	{
		GVCPWeekRankingReward param = GetParam<GVCPWeekRankingReward>();
		
		int ranking = param.RANKING;
		// The rank band gives a level that is added to the kind's message base: rank 1 gives 0,
		// ranks 2 to 10 give 1, up to 100 give 2, up to 1000 give 3, and up to 5000 give 4.
		int level = 0;
		if(ranking == 1)
		{
			level = 0;
		}
		else if(ranking <= 10)
		{
			level = 1;
		}
		else if(ranking <= 100)
		{
			level = 2;
		}
		else if(ranking <= 1000)
		{
			level = 3;
		}
		else if(ranking <= 5000)
		{
			level = 4;
		}
		// A kind that is not listed in the switch leaves the message as INVALID.
		E_SYS_MES sys_mes = E_SYS_MES.INVALID;
		switch(param.KIND)
		{
		case E_RANKING_RANKING_KIND.RANKING_MATCH_POINT :
			// For example, rank 50 gives level 2, so the match point message ID is 3198 + 2 =
			// 3200.
			sys_mes = (E_SYS_MES)(3198 + level);
			break;
		case E_RANKING_RANKING_KIND.RANKING_BATTLE_POINT :
			sys_mes = (E_SYS_MES)(3183 + level);
			break;
		case E_RANKING_RANKING_KIND.RANKING_TRADE :
			sys_mes = (E_SYS_MES)(3188 + level);
			break;
		case E_RANKING_RANKING_KIND.RANKING_HELP_POINT :
			sys_mes = (E_SYS_MES)(3193 + level);
			break;
		}
		// The X position is half of CalcWidth with a center pivot, so the text sits centered
		// across the 450-wide window.
		GVWndTextArea.CreateFunc(new InfoWndLbl(
			MgrGVFix.GetMes(sys_mes),
			DefsCol.UI,
			CalcWidth()/2,
			Y_RULE,
			MgrSystem.FS_W16,
			this
		){
			PARAM = new GVWPTextArea(24, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)
		});
		
		InfoWnd   wndInfo      = new InfoWnd(X_LINE, Y_LINE, W_LINE, 10, this);
		
		GVWndHLine gvwnd      = GVWndHLine.CreateFunc(wndInfo) as GVWndHLine;
		
		List<InfoWndLbl> wndLbls = new List<InfoWndLbl>();
		// Reads indices 0 to 2 only, so each of the three reward arrays must hold at least three
		// entries.
		for(int i =0; i < 3; ++i)
		{
			string reward = DefsReward.GetRewardNameWithNum(param.REWARD_TYPE[i], param.REWARD_ID[i], param.REWARD_NUM[i], false);
			InfoWndLbl   wndLbl     = new InfoWndLbl(reward, DefsCol.UI, MgrSystem.FS_W16, this);
			wndLbls.Add(wndLbl);
		}
		WndSizer wndSizer = new WndSizer();
		wndSizer.BeginVertical();
		for(int i=0; i<wndLbls.Count; ++i)
		{
			wndSizer.Insert(WndLbl.CreateFunc, wndLbls[i]);
			// A 5-unit gap follows the first label and 2-unit gaps follow the others.
			if(i == 0)
			{
				wndSizer.InsertVBlank(5);
			}
			else
			{
				wndSizer.InsertVBlank(2);
			}
		}
		wndSizer.EndVertical();
		wndSizer.Create(X_LIST, Y_LIST);
		
		InfoWnd  wndInfo2  = new InfoWnd(ID_BTN_CONFIRM, X_BTN, Y_BTN, W_BTN, H_BTN, this){PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))};
		GVWndComBtn gvwnd2    = GVWndComBtn.CreateFunc(wndInfo2) as GVWndComBtn;
		RegCommand(ID_BTN_CONFIRM, new CmdTable(FUNC_CONFIRM));
		
		base.OnCreate();
	}
	
	public static int CalcWidth()
	{
		return 450;
	}
	
	public static int CalcHeight()
	{
		return 318;
	}
	
	protected bool FUNC_CONFIRM(int _type, object _param)
	{
		// Only COMMAND is handled and returns true; any other type falls through to false.
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.COMMAND:
			Destroy();
			MgrWnd.LockDel();
			return true;
		}
		return false;
	}
}
