/*
 * Builds one row of the guild boss skill history: a side label, the skill name and its level, each
 * centred in its own column. The row is coloured red and uses message 01 when SKILL_SIDE is 2. Any
 * other nonzero side uses the UI colour and message 02.
 */
using UnityEngine;

public class GVSelItemGuildBossBattleSkillDetail : SelItemBase
{
	private int ID_BTN1 = MgrWnd.GetNewWindowID();

	private int ID_BTN2 = MgrWnd.GetNewWindowID();

	private int ID_BTN_PROFILE = MgrWnd.GetNewWindowID();

	private const int DAY_X = 46;

	private const int DAY_W = 32;

	private const int ROUND_Y = 27;

	private const int ROUND_W = 180;

	private const int TIME_X = 358;

	private const int TIME_W = 36;

	private int ROUND_X = 130;

	public GVSelItemGuildBossBattleSkillDetail()
	{
	}

	public new void Start()
	{
	}

	public void Update()
	{
		base.Update();
	}

	public static int CalcWidth()
	{
		return 472;
	}

	public static int CalcHeight()
	{
		return 50;
	}

	protected override void MakeContents()
	{
		GVSPItemGuildBossBattleSkillDetail param = GetParam<GVSPItemGuildBossBattleSkillDetail>();
		// With SKILL_SIDE 0 the method returns before creating labels and before ChangeBack.
		if (param.SKILL_SIDE == 0)
		{
			return;
		}
		Color color = DefsCol.UI;
		if (param.SKILL_SIDE == 2)
		{
			color = DefsCol.UI_RED;
		}
		string txt = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_SKILL_HISTORY_02);
		if (param.SKILL_SIDE == 2)
		{
			txt = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_GUILD_BOSS_SKILL_HISTORY_01);
		}
		InfoWndLbl sideLabel = new InfoWndLbl(txt, color, 46, 27, MgrSystem.FS_W16, this);
		// The skill name comes from the fixed skill table, looked up by SKILL_ID.
		S_FIX_SKILL skill = MgrGVFix.FindDataSkill(param.SKILL_ID);
		InfoWndLbl skillLabel = new InfoWndLbl(skill.NAME, color, ROUND_X, 27, MgrSystem.FS_W16, this);
		InfoWndLbl levelLabel = null;
		levelLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_STAGELEVEL, param.SKILL_LV), color, 358, 27, MgrSystem.FS_W16, this);
		// Centring works as columnX + (columnWidth - textWidth) / 2; for example, a 20-wide side
		// text in the 32-wide column at 46 lands at 52. Text wider than its column gives a
		// negative offset.
		sideLabel.X = 46 + (32 - (int)sideLabel.SIZE.x) / 2;
		skillLabel.X = ROUND_X + (180 - (int)skillLabel.SIZE.x) / 2;
		levelLabel.X = 358 + (36 - (int)levelLabel.SIZE.x) / 2;
		WndLbl.CreateFunc(sideLabel);
		WndLbl.CreateFunc(skillLabel);
		WndLbl.CreateFunc(levelLabel);
		ChangeBack();
	}
}
