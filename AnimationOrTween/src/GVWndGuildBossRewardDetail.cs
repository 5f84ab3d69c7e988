/*
 * Shows a guild boss reward detail window whose mode comes from INIT_INFO.PARAM; the mode decides
 * the title, the tips line, the effect button and which fixed reward table fills the list.
 * OnCreate draws the labels, an optional area effect button and a close button, then MakeList
 * builds a list window of disabled reward items, padded to at least four. The effect button hides
 * this window and opens a GVChildGuildBossAreaEffectDetail child. When that child posts
 * E_COM.CLOSE, FUNC_WND_EFFECT destroys it and shows this window again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GVWndGuildBossRewardDetail : WndBase
{
	const int EFFECT_X_R = 55;
	const int EFFECT_Y = 70;
	const int EFFECT_W = 120;//最終報酬の文言の長さ
	const int EFFECT_H = 45;//2行になった際の長さ
	const int TIPS_X = 30;
	const int TIPS_Y = 60;
	const int TITLE_YC = -205;

	public		GVWndGuildBossRewardDetail()
	{
	}

	public void	Start()
	{
		base.Start();
	}

	public void	Update()
	{
		base.Update();
	}

	/// <summary>
	/// IDs are allocated per instance; ID_WND_LIST lets MakeList find and replace its own list
	/// window.
	/// </summary>
	int ID_LBL_TITLE = MgrWnd.GetNewWindowID();
	int ID_LBL_TIPS = MgrWnd.GetNewWindowID();
	int ID_WND_LIST = MgrWnd.GetNewWindowID();
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	int ID_WND_EFFECT = MgrWnd.GetNewWindowID();
	int ID_BTN_EFFECT = MgrWnd.GetNewWindowID();

	#region enum
	public enum E_COM
	{
		/// <summary>
		/// CLOSE is therefore 23; FUNC_BTN_CLOSE posts it and FUNC_WND_EFFECT handles it when it
		/// comes from the effect child.
		/// </summary>
		INVALID	= 22,		// ここより前にメンバを追加する場合は200で拡張する
		CLOSE,
		
	};
	#endregion


	public override void	OnCreate()
	{
		GVWndGuildBossRank.E_TRAN eTran = (GVWndGuildBossRank.E_TRAN)(int)INIT_INFO.PARAM;

		// Mode 0 shows only a title, while every other mode also gets a tips line.
		if ((int)eTran == 0)
		{
			string strTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_DETAIL_02);
			InfoWndLblC Title = new InfoWndLblC(ID_LBL_TITLE, strTitle, DefsCol.UI, 0, TITLE_YC, MgrSystem.FS_W24, this);
			MgrWnd.CreateLbl( Title );
		}
		else
		{

			// ROUND and SEA_BONUS are the defaults, so any nonzero mode other than TOTAL shows the
			// same text as YESTERDAY.
			string strTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_ROUND);
			string strTips = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_SEA_BONUS);
			if (eTran == GVWndGuildBossRank.E_TRAN.YESTERDAY)
			{
				strTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_ROUND);
				strTips = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_SEA_BONUS);
			}
			else if (eTran == GVWndGuildBossRank.E_TRAN.TOTAL)
			{
				strTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_TOTAL);
				strTips = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_REWARD_SEVENSEA_BONUS);
			}

			InfoWndLblC Title = new InfoWndLblC(ID_LBL_TITLE, strTitle, DefsCol.UI, 0, TITLE_YC, MgrSystem.FS_W24, this);
			MgrWnd.CreateLbl(Title);

			InfoWndLbl Tips = new InfoWndLbl(ID_LBL_TIPS, strTips, DefsCol.UI, TIPS_X, TIPS_Y, MgrSystem.FS_W14, this);
			MgrWnd.CreateLbl(Tips);
		}

		// The effect button sits at y 70 for YESTERDAY after the first boss day and at y 40 for
		// mode 0; TOTAL, and YESTERDAY on boss day 1, get no button.
		if (eTran == GVWndGuildBossRank.E_TRAN.YESTERDAY && MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY > 1)
		{
			string strEffect = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_BADGE_SEA_BONUS);

			GVWndIconLblBtn.CreateFunc(new IWBtnBtnR(ID_BTN_EFFECT, 1, EFFECT_X_R, EFFECT_Y, EFFECT_W, EFFECT_H, this)
			{
				TITLE = strEffect,
			});
		}
		else
		{
			if ((int)eTran == 0)
			{
				string strEffect = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_GUILD_BADGE_SEA_BONUS);

				GVWndIconLblBtn.CreateFunc(new IWBtnBtnR(ID_BTN_EFFECT, 1, EFFECT_X_R, 40, EFFECT_W, EFFECT_H, this)
				{
					TITLE = strEffect,
				});
			}
		}


		MakeList();

		// The close rectangle is 57 by 60 and centred on the origin; integer division gives x =
		// -28 and y = -30.
		int CLOSE_W = 57;
		int CLOSE_H = TIPS_Y;
		int CLOSE_X = 0 - CLOSE_W / 2;
		int CLOSE_Y = 0 - CLOSE_H / 2;

		MgrWnd.CreateBtn(new IWBtnBtnR(ID_BTN_CLOSE, 21, CLOSE_X, CLOSE_Y, CLOSE_W, CLOSE_H, this)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
		});

		// The ID_WND_EFFECT handler is only reached once FUNC_BTN_EFFECT has created a child with
		// that ID.
		RegCommand(ID_BTN_EFFECT, FUNC_BTN_EFFECT);
		RegCommand( ID_WND_EFFECT, FUNC_WND_EFFECT);
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		base.OnCreate();
	}

	// 最大
	public static int CalcWidth()
	{ return 915; }
	public static int CalcHeight()
	{ return 491; }

	protected void MakeList()
	{
		// Removing any existing list first lets MakeList run again without leaving a second window
		// under ID_WND_LIST.
		MgrWnd.FindDestroy(ID_WND_LIST);

		GVWndGuildBossRank.E_TRAN eTran = (GVWndGuildBossRank.E_TRAN)(int)INIT_INFO.PARAM;
		// Each branch pads its items with ID 0 placeholders up to this count, and every item is
		// disabled.
		int nDispNum = 4;
		List<GVSPItemEvent> items = new List<GVSPItemEvent>();

		int WIDTH_BASE = TIPS_X;
		int HEIGHT_BASE = 130;
	
		if(eTran == GVWndGuildBossRank.E_TRAN.TOTAL)
		{
			//GuildRank
			
			int nIconSize = 16384;

			int nItemWidth = GVChildListEvent.CalcWidth(nIconSize);
			int nItemHeight = GVChildListEvent.CalcHeight(nIconSize, nDispNum);

			InfoWnd ListSelect = new InfoWnd(ID_WND_LIST, WIDTH_BASE, HEIGHT_BASE, nItemWidth, nItemHeight, this);

			List<S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD> rewards = new List<S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD>();

			MgrGVFix.GetArrayGuildBossTotalRankReward().GetGuildRewardArray(MgrGVPlayer.GUILD_BOSS.EVENT_ID,  ref rewards);

			foreach (S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD reward in rewards)
			{
				GVSPItemEvent item;
				item 			= new GVSPItemEvent(reward.ID, nIconSize);
				item.SetEnable(false);
				items.Add(item);
			}

			// With 2 rewards, i runs over 2 and 3 and adds two placeholders; with 4 or more
			// rewards it adds none.
			for (int i = items.Count; i < nDispNum; i++)
			{
				GVSPItemEvent item;
				item 			= new GVSPItemEvent(0, nIconSize);
				item.SetEnable(false);
				items.Add(item);
			}

			ListSelect.PARAM = new GVSPListEvent(nDispNum, items.Count, items, nIconSize);
			MgrWnd.CreateWindow<GVChildListEvent>( ListSelect );
		}
		else if(eTran == GVWndGuildBossRank.E_TRAN.YESTERDAY)
		{
			//NormalRank
			
			int nIconSize = 32768;

			int nItemWidth	= GVChildListEvent.CalcWidth(nIconSize);
			int nItemHeight = GVChildListEvent.CalcHeight(nIconSize, nDispNum);

			InfoWnd ListSelect = new InfoWnd(ID_WND_LIST, WIDTH_BASE, HEIGHT_BASE, nItemWidth, nItemHeight, this);

			List<S_FIX_GUILD_BOSS_DAILY_RANK_REWARD> rewards = new  List<S_FIX_GUILD_BOSS_DAILY_RANK_REWARD>();
			// Reads the previous boss day, clamped to day 1: boss day 4 reads day 3, and boss days
			// 1 and 2 both read day 1.
			int nBossDay = Mathf.Max(1, MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY - 1);
			MgrGVFix.GetArrayGuildBossDailyRankReward().GetGuildRewardArray(MgrGVPlayer.GUILD_BOSS.EVENT_ID, nBossDay, ref rewards);

			foreach (S_FIX_GUILD_BOSS_DAILY_RANK_REWARD reward in rewards)
			{
				GVSPItemEvent item;
				item 			= new GVSPItemEvent(reward.ID, nIconSize);
				item.SetEnable(false);
				items.Add(item);
			}

			for (int i = items.Count; i < nDispNum; i++)
			{
				GVSPItemEvent item;
				item 			= new GVSPItemEvent(0, nIconSize);
				item.SetEnable(false);
				items.Add(item);
			}

			ListSelect.PARAM = new GVSPListEvent(nDispNum, items.Count, items, nIconSize);
			MgrWnd.CreateWindow<GVChildListEvent>( ListSelect );
		}
		else
		{
			//loginrank
			HEIGHT_BASE -= TIPS_X; 
			
			int nIconSize = 65536;

			int nItemWidth	= GVChildListEvent.CalcWidth(nIconSize);
			int nItemHeight = GVChildListEvent.CalcHeight(nIconSize, nDispNum);

			// This list starts at y = 130 - 30 = 100, higher than in the other two branches.
			InfoWnd ListSelect = new InfoWnd(ID_WND_LIST, WIDTH_BASE, HEIGHT_BASE, nItemWidth, nItemHeight, this);

			S_FIX_GUILD_BOSS_LOGIN_BONUS reward = MgrGVFix.GetArrayGuildBossLoginBonus().GetRewardID(MgrGVPlayer.GUILD_BOSS.EVENT_ID);

			// One item for each day 1 to 7 of the same login bonus row, so items.Count is 7 and
			// the padding loop below adds nothing.
			for(int i = 1; i <= 7; i++)
			{
				GVSPItemEvent item;
				item	= new GVSPItemEvent(reward.ID, i, nIconSize);
				item.SetEnable(false);

				items.Add(item);
			}

			for (int i = items.Count; i < nDispNum; i++)
			{
				GVSPItemEvent item;
				item 			= new GVSPItemEvent(0, nIconSize);
				item.SetEnable(false);
				items.Add(item);
			}

			ListSelect.PARAM = new GVSPListEvent(nDispNum, items.Count, items, nIconSize);
			MgrWnd.CreateWindow<GVChildListEvent>( ListSelect );
		}
	}

	protected bool	FUNC_BTN_EFFECT(int _type, object _param)
	{
		switch(_type)
		{
		case 0:
			{
				// Hides rather than destroys this window, so FUNC_WND_EFFECT can Show it again;
				// the child receives the same mode.
				Hide();

				MgrWnd.CreateWindow<GVChildGuildBossAreaEffectDetail>(new InfoWndC(ID_WND_EFFECT, 0, 0, GVChildGuildBossAreaEffectDetail.CalcWidth(), GVChildGuildBossAreaEffectDetail.CalcHeight(), this)
				{ 
					PARAM		= (GVWndGuildBossRank.E_TRAN)(int)INIT_INFO.PARAM,
				});

				return true;
			}
		}

		return false;
	}
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		switch(_type)
		{
		case 0:
			// Posts E_COM.CLOSE under this window's own ID instead of destroying the window here.
			PostCommand( ID, (int)E_COM.CLOSE, _param );
			return true;
		}

		return false;
	}

	protected bool FUNC_WND_EFFECT(int _type, object _param)
	{
		switch( _type )
		{
		case (int)E_COM.CLOSE:

			// Removes the effect child by its ID and restores the window that FUNC_BTN_EFFECT hid.
			MgrWnd.FindDestroy(ID_WND_EFFECT);

			Show();

			return true;
		}

		return false;
	}
}
