/*
 * Builds the battle forecast cut-in, which shows a success chance and a predicted enemy attribute
 * icon. MakeParts runs in OnCreate before the base call. It first works out the chance from five
 * inputs: the skill's effect kind and level, the officer card's rarity, the ally's AP and the
 * ally's forecast ratio. It then creates a sliding face sprite and a sliding message frame, with
 * title labels, a percent label and the attribute icon as children of the frame. The icon is the
 * enemy's real attribute unless a random roll below 100 minus the chance swaps it for one of the
 * other two.
 */
using System;
using UnityEngine;

public class GVWndBtlAlgoForeCast : WndBase
{
	private const int X_MSG = 155;
	private const int W_MSG = 235;
	private const int H_MSG = 123;
	private const int Y_MSG = 3;

	public GVWndBtlAlgoForeCast()
	{
	}

	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		this.MakeParts();
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 498;
	}

	public static int CalcHeight()
	{
		return 128;
	}

	protected void MakeParts()
	{
		GVWPBtlAlgoForecast param = base.GetParam<GVWPBtlAlgoForecast>();
		// The kind stays INVALID unless the skill, its fixed skill record and that record's effect
		// entry are all found. In that case no skill bonus and no fixed-chance override apply.
		E_SKILL_EFF_CONTENTS e_SKILL_EFF_CONTENTS = E_SKILL_EFF_CONTENTS.INVALID;
		S_INFO_SKILL skill = param.SKILL;
		if (skill != null)
		{
			S_FIX_SKILL s_FIX_SKILL = MgrGVFix.FindDataSkill(skill.SKILL_ID);
			if (s_FIX_SKILL != null)
			{
				S_FIX_SKILL_EFFECT s_FIX_SKILL_EFFECT = MgrGVFix.FindDataSkillEffect(s_FIX_SKILL.DETAIL_ID);
				if (s_FIX_SKILL_EFFECT != null)
				{
					e_SKILL_EFF_CONTENTS = s_FIX_SKILL_EFFECT.GetKind();
				}
			}
		}
		// Each skill level moves the chance by 3 points. For example, level 4 gives +12 with
		// FORECAST_TACTICS_UP and -12 with FORECAST_TACTICS_DOWN.
		int nSkillBonus = 0;
		if (e_SKILL_EFF_CONTENTS == E_SKILL_EFF_CONTENTS.FORECAST_TACTICS_UP)
		{
			nSkillBonus = param.SKILL.SKILL_LV * 3;
		}
		else if (e_SKILL_EFF_CONTENTS == E_SKILL_EFF_CONTENTS.FORECAST_TACTICS_DOWN)
		{
			nSkillBonus = 0 - param.SKILL.SKILL_LV * 3;
		}
		S_INFO_UID uid = param.ALLY.ADV_OFFICER.UID;
		S_INFO_CARD s_INFO_CARD = null;
		// Rental allies take their card from MgrGVPlayer.RENTAL.AP, and other allies look up the
		// officer UID in the card list. With no card, the default image ID is kept and the rarity
		// bonus below stays 0.
		int nImageID = 2014;
		if (param.ALLY.IsRENTAL)
		{
			s_INFO_CARD = MgrGVPlayer.RENTAL.AP;
		}
		else
		{
			s_INFO_CARD = MgrGVPlayer.CARD_LIST.Find(uid);
		}
		if (s_INFO_CARD != null)
		{
			nImageID = s_INFO_CARD.GetImageID();
		}
		int nRarityBonus = 0;
		int nRareBase = 5;
		int nSuperRareBase = 15;
		if (s_INFO_CARD != null)
		{
			int rarity = s_INFO_CARD.GetRarity();
			// The bonus grows with the raw rarity integer. In the rare group a value of 5 gives 5
			// + (5-4)*2 = 7, and in the super-rare group a value of 8 gives 15 + (8-7)*5 = 20.
			// Ranks outside these cases leave it at 0.
			switch ((E_OFFICER_RANK)rarity)
			{
			case E_OFFICER_RANK.NORMAL:
			case E_OFFICER_RANK.NORMAL_PLUS:
			case E_OFFICER_RANK.HIGHNORMAL:
				nRarityBonus = rarity;
				break;
			case E_OFFICER_RANK.RARE:
			case E_OFFICER_RANK.RARE_PLUS:
			case E_OFFICER_RANK.HIGHRARE:
				nRarityBonus = nRareBase + (rarity - 4) * 2;
				break;
			case E_OFFICER_RANK.SUPERRARE:
			case E_OFFICER_RANK.SUPERRARE_PLUS:
			case E_OFFICER_RANK.S_SUPERRARE:
			case E_OFFICER_RANK.ULTRARARE:
			case E_OFFICER_RANK.ULTRARARE_PLUS:
			case E_OFFICER_RANK.S_ULTRARARE:
				nRarityBonus = nSuperRareBase + (rarity - 7) * 5;
				break;
			}
		}
		int ap = param.ALLY.AP;
		// The bonuses are capped at 90, then shifted by the forecast ratio's distance from 100,
		// then clamped to 33..90. For example, skill +6, AP 840 (840/420 = 2) and rarity 7 give
		// 48. A ratio of 110 makes that 58, which the clamp keeps.
		int nChance = Mathf.Min(33 + nSkillBonus + ap / 420 + nRarityBonus, 90);
		nChance += param.ALLY.RATIO_FORECAST - 100;
		nChance = Mathf.Clamp(nChance, 33, 90);
		// These effect kinds replace the computed value outright, so GET_TACTICS always shows 100
		// and PROTECT_TACTICS always shows 33.
		if (e_SKILL_EFF_CONTENTS == E_SKILL_EFF_CONTENTS.GET_TACTICS)
		{
			nChance = 100;
		}
		else if (e_SKILL_EFF_CONTENTS == E_SKILL_EFF_CONTENTS.PROTECT_TACTICS)
		{
			nChance = 33;
		}
		int nFaceW = 128;
		int nFaceH = 128;
		// The face starts one face-width to the left of the origin and is tweened along x by that
		// width over the shared cut-in time. The message frame below does the same with its own
		// width.
		IWOfficerFaceSpr faceParam = new IWOfficerFaceSpr(MgrWnd.GetNewWindowID(), nImageID, -nFaceW, 0, nFaceW, nFaceH, this);
		WndBase faceWnd = MgrWnd.CreateSpr(faceParam);
		faceWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(nFaceW, 0f), GVWndViewBase.CUTIN_TIME, null, 0f);
		InfoWnd msgParam = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, -80, 3, 235, 123, this, (UIAtlas)null, (string)null);
		WndBase msgWnd = MgrWnd.CreateWindow<WndBase>(msgParam);
		msgWnd.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(235f, 0f), GVWndViewBase.CUTIN_TIME, null, 0f);
		IWIconSpr iconParam = new IWIconSpr(MgrWnd.GetNewWindowID(), 141, -26, 55, msgWnd)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
		};
		MgrWnd.CreateSpr(iconParam);
		int xTitle1 = 22;
		int xTitle2 = 130;
		int yTitle = 16;
		MgrWnd.CreateLbl(new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_PREDICTION_01), DefsCol.UI, xTitle1, yTitle, MgrSystem.FS_W18, msgWnd));
		MgrWnd.CreateLbl(new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_PREDICTION_02), DefsCol.UI, xTitle2, yTitle, MgrSystem.FS_W18, msgWnd));
		int xPercent = 148;
		int yPercent = 59;
		int b_font_size = MgrSystem.FS_W14;
		Color color = DefsCol.UI_RED;
		// There are three display tiers: 70 and up is large and blue, 40 to 69 is medium in the
		// default UI colour, and anything lower is small and red. Each tier shifts the label so it
		// stays placed in the frame.
		if (nChance >= 70)
		{
			xPercent = 130;
			yPercent = 53;
			b_font_size = MgrSystem.FS_W22;
			color = DefsCol.UI_BLUE;
		}
		else if (nChance >= 40)
		{
			xPercent = 138;
			yPercent = 51;
			b_font_size = MgrSystem.FS_W20;
			color = DefsCol.UI;
		}
		string strPercent = nChance.ToString() + MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PERCENT);
		MgrWnd.CreateLbl(new InfoWndLbl(strPercent, color, xPercent, yPercent, b_font_size, msgWnd));
		E_SYS_ICON e_SYS_ICON = E_SYS_ICON.INVALID;
		switch (param.ALGO_ENEMY)
		{
		case E_BATTLE_ATTR.LONG:
			e_SYS_ICON = E_SYS_ICON.BTL_ATTR_LONG_E;
			break;
		case E_BATTLE_ATTR.MIDDLE:
			e_SYS_ICON = E_SYS_ICON.BTL_ATTR_MIDDLE_E;
			break;
		case E_BATTLE_ATTR.SHORT:
			e_SYS_ICON = E_SYS_ICON.BTL_ATTR_SHORT_E;
			break;
		}
		// With a chance of 58 the miss band is 42, so rolls 0..41, which is 42 of the 100 equally
		// likely values, show a wrong attribute. At 100 the band is empty and the real attribute
		// is always shown.
		int nRoll = UnityEngine.Random.Range(0, 100);
		int nMissChance = 0;
		if (nChance != 100)
		{
			nMissChance = 100 - nChance;
		}
		if (nRoll < nMissChance)
		{
			int nPick = UnityEngine.Random.Range(0, 2);
			switch (param.ALGO_ENEMY)
			{
			case E_BATTLE_ATTR.LONG:
				if (nPick == 0)
				{
					e_SYS_ICON = E_SYS_ICON.BTL_ATTR_MIDDLE_E;
				}
				else
				{
					e_SYS_ICON = E_SYS_ICON.BTL_ATTR_SHORT_E;
				}
				break;
			case E_BATTLE_ATTR.MIDDLE:
				if (nPick == 0)
				{
					e_SYS_ICON = E_SYS_ICON.BTL_ATTR_LONG_E;
				}
				else
				{
					e_SYS_ICON = E_SYS_ICON.BTL_ATTR_SHORT_E;
				}
				break;
			case E_BATTLE_ATTR.SHORT:
				if (nPick == 0)
				{
					e_SYS_ICON = E_SYS_ICON.BTL_ATTR_MIDDLE_E;
				}
				else
				{
					e_SYS_ICON = E_SYS_ICON.BTL_ATTR_LONG_E;
				}
				break;
			}
		}
		int xIcon = 20;
		int yIcon = 40;
		int w = 85;
		int h = 70;
		// If ALGO_ENEMY is none of the three attributes, the icon stays INVALID, because the swap
		// switch above also matches nothing.
		IWIconSpr sparam = new IWIconSpr(MgrWnd.GetNewWindowID(), (int)e_SYS_ICON, xIcon, yIcon, w, h, msgWnd);
		WndSprite.CreateFunc(sparam);
	}
}
