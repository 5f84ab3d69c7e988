/*
 * Shows the battle's skills as a modal list read from the S_RECV_GUILD_BOSS_BATTLE_DATA in
 * INIT_INFO.PARAM, with a close button that closes the modal. OnCreate adds the button and then
 * builds the grid; Refresh rebuilds the grid, and MakeList destroys the previous grid first so the
 * grids never stack.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVChildGuildBossBattleSkillList : WndBase
{
	void Start()
	{
		base.Start();
	}
	
	void Update()
	{
		base.Update();
	}

	const int ICON_X = 5;
	const int NAME_X = ICON_X + 101;
	const int LV_X = NAME_X + 188;
	const int DATE_X = LV_X + 130 + 101;
	const int RES_X = DATE_X + 130 + 1;

	int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	public override void OnCreate()
	{
		int w = 57;
		int h = 60;
		
		// Centers the 57 by 60 close button on the window's top-left corner: x = -28, y = -30.
		int x = 0 - (w / 2);
		int y = 0 - (h / 2);
		MgrWnd.CreateBtn(new IWBtnBtnR(ID_BTN_CLOSE, (int)E_SYS_BTN.CLOSE, x, y, w, h, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		MakeList();
		
        base.OnCreate();
    }

	public void Refresh()
	{
		MakeList();
	}

	public static int CalcWidth()
	{
		return 594;
	}
	
	public static int CalcHeight()
	{
		return 396;
	}

	protected void MakeList()
	{
		S_RECV_GUILD_BOSS_BATTLE_DATA param = INIT_INFO.PARAM as S_RECV_GUILD_BOSS_BATTLE_DATA;

		MgrWnd.FindDestroy(ID_CHILD_GRID);
		{
			List<GVSPItemGuildBossBattleSkillDetail> itemList = new List<GVSPItemGuildBossBattleSkillDetail>();

			int c = 1;
			int r = 1;
			int _nNum = 4;
			{
				// Builds the same rows as the result screen: one per skill, read index by index
				// from SKILL_ID, SKILL_SIDE and SKILL_LV, then padded with blanks to four, so r is
				// at least 4.
				if(param.SKILL_ID.Length > 0)
				{
					for(int i = 0; i < param.SKILL_ID.Length; i++)
					{
						GVSPItemGuildBossBattleSkillDetail item = new GVSPItemGuildBossBattleSkillDetail(i, (int)param.SKILL_SIDE[i], param.SKILL_ID[i], (int)param.SKILL_LV[i]);
						itemList.Add(item);
					}
				}

				while(itemList.Count < _nNum)
				{
					GVSPItemGuildBossBattleSkillDetail item = new GVSPItemGuildBossBattleSkillDetail();
					itemList.Add(item);
				}

				r = itemList.Count;
			}

			int detail_x = 0;
			int detail_y = 0;

			int detail_w = GVChildListGuildBossBattleSkillDetail.CalcWidth(c, _nNum, r);
			int detail_h = GVChildListGuildBossBattleSkillDetail.CalcHeight(_nNum, c, c);

			// The grid sits at 0,0 and is sized from one column, four visible rows and r total
			// rows.
			MgrWnd.CreateWindow<GVChildListGuildBossBattleSkillDetail>(new InfoWnd(ID_CHILD_GRID, detail_x, detail_y, detail_w, detail_h, this) { PARAM = new GVSPGridGuildBossBattileSkillDetail(c, c, _nNum, r, itemList) });
		}
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			MgrWnd.CloseModal(true);

			return true;
		}
		return false;
	}
}
