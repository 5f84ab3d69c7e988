/*
 * Shows the guild boss history as a table: a header row of five labels and, below it, a grid
 * filled from the player's history records. OnCreate draws the headers once, while MakeList, also
 * reached through Refresh, destroys and recreates only the grid.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVChildGuildBossHistory : ChildBase
{
	int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

	public GVChildGuildBossHistory()
	{
	}
	
	void Start()
	{
		base.Start();
	}
	
	void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Column x positions are cumulative: 5, 138, 336, 509 and 648.
	/// </summary>
	const int DAY_X = 5;
	const int ROUND_X = DAY_X + 133;
	const int TIME_X = ROUND_X + 198;
	const int RESULT_X = TIME_X + 173;
	const int POINT_X = RESULT_X + 139;

	public override void OnCreate()
	{
        InfoWndLbl infoD = null;
        InfoWndLbl infoR = null;
        InfoWndLbl infoT = null;
		InfoWndLbl infoS = null;
		InfoWndLbl infoP = null;
		InfoWndLbl infoA = null;

		// All headers sit at y 0, and the grid is placed 23 pixels lower.
		infoD = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_HISTORY_ROUND), DefsCol.UI, DAY_X, 0, MgrSystem.FS_W18, this);
		infoR = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_HISTORY_COUNT ), DefsCol.UI, ROUND_X, 0, MgrSystem.FS_W18, this);
		infoT = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_HISTORY_TIME  ), DefsCol.UI, TIME_X, 0, MgrSystem.FS_W18, this);
		infoS = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_HISTORY_RESULT), DefsCol.UI, RESULT_X, 0, MgrSystem.FS_W18, this);
		infoP = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_HISTORY_SCORE ), DefsCol.UI, POINT_X, 0, MgrSystem.FS_W18, this);

		WndLbl.CreateFunc(infoD);
		WndLbl.CreateFunc(infoR);
		WndLbl.CreateFunc(infoT);
		WndLbl.CreateFunc(infoS);
		WndLbl.CreateFunc(infoP);
		MakeList();
		
        base.OnCreate();
    }

	public void Refresh()
	{
		MakeList();
	}
	
	public static int CalcWidth()
	{
		return 822;
	}
	
	public static int CalcHeight()
	{
		return 396;
	}

	protected void MakeList()
	{
		MgrWnd.FindDestroy(ID_CHILD_GRID);
		{
			List<GVSPItemGuildBossHistory> itemList = new List<GVSPItemGuildBossHistory>();
			
			int c = 1;
			int r = 1;
			int _nNum = 5;
			{
				// One row per history record, in stored order, then padded with blank rows up to
				// five; with 7 records r is 7 and no blanks are added.
				if(MgrGVPlayer.GUILD_BOSS_HISTORY.Count() > 0)
				{
					foreach(S_INFO_GUILD_BOSS_HISTORY data in MgrGVPlayer.GUILD_BOSS_HISTORY.GUILD_BOSS_HISTORY)
					{
						GVSPItemGuildBossHistory item = new GVSPItemGuildBossHistory(data);
						itemList.Add(item);
					}
				}
				
				while(itemList.Count < _nNum)
				{
					GVSPItemGuildBossHistory item = new GVSPItemGuildBossHistory();
					itemList.Add(item);
				}
				
				r = itemList.Count;
			}

			int x = 0;
			int y = 23;
			
			int w = GVChildListGuildBossHistory.CalcWidth(c, _nNum, r);
			// The height is based on five visible rows, while r counts every row.
			int h = GVChildListGuildBossHistory.CalcHeight(_nNum, c, 1);
			
			MgrWnd.CreateWindow<GVChildListGuildBossHistory>(new InfoWnd(ID_CHILD_GRID, x, y, w, h, this) { PARAM = new GVSPGridGuildBossHistory(c, 1, _nNum, r, itemList) });
		}
	}
}
