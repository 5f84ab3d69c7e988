/*
 * Builds one row of the guild boss battle history, with day, round, time, result and points
 * centred in five fixed columns across an 850-wide row. The labels are created only when history
 * data exists and DAY is positive. ChangeBack runs in every case, so an empty row still gets its
 * background.
 */
using System;
using UnityEngine;

public class GVSelItemGuildBossHistory : SelItemBase
{
	private int ID_BTN1 = MgrWnd.GetNewWindowID();

	private int ID_BTN2 = MgrWnd.GetNewWindowID();

	private int ID_BTN_PROFILE = MgrWnd.GetNewWindowID();

	private const int DAY_X = 14;

	private const int DAY_W = 32;

	private const int ROUND_Y = 27;

	private const int ROUND_W = 180;

	private const int TIME_X = 358;

	private const int TIME_W = 36;

	private const int RESULT_X = 470;

	private const int RESULT_W = 144;

	private const int POINT_X = 659;

	private const int POINT_W = 64;

	private int ROUND_X = 90;

	public GVSelItemGuildBossHistory()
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
		return 850;
	}

	public static int CalcHeight()
	{
		return 70;
	}

	protected override void MakeContents()
	{
		GVSPItemGuildBossHistory param = GetParam<GVSPItemGuildBossHistory>();
		// With null history data or a DAY of 0 or less, the row shows only the background from
		// ChangeBack.
		if (param.GUILD_BOSS_HOSTORY != null && param.GUILD_BOSS_HOSTORY.DAY > 0)
		{
			Color color = DefsCol.UI;
			InfoWndLbl dayLabel = new InfoWndLbl(param.GUILD_BOSS_HOSTORY.DAY.ToString(), color, 14, 27, MgrSystem.FS_W16, this);
			InfoWndLbl roundLabel = new InfoWndLbl(param.GUILD_BOSS_HOSTORY.ROUND.ToString(), color, ROUND_X, 27, MgrSystem.FS_W16, this);
			InfoWndLbl timeLabel = null;
			// TIME is a string: Util.StrToDate parses it, and Util.DateToBonus formats the result
			// for display.
			DateTime dateTime = Util.StrToDate(param.GUILD_BOSS_HOSTORY.TIME);
			timeLabel = new InfoWndLbl(Util.DateToBonus(dateTime), color, 358, 27, MgrSystem.FS_W16, this);
			string txt = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RESULT_WIN);
			// A RESULT of 0 shows the lose message; any other value shows win.
			if (param.GUILD_BOSS_HOSTORY.RESULT == 0)
			{
				txt = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RESULT_LOSE);
			}
			InfoWndLbl resultLabel = new InfoWndLbl(txt, color, 470, 27, MgrSystem.FS_W16, this);
			InfoWndLbl pointLabel = new InfoWndLbl(param.GUILD_BOSS_HOSTORY.POINT.ToString(), color, 659, 27, MgrSystem.FS_W16, this);
			// Each X is columnX + (columnWidth - textWidth) / 2; for example, points text 40 wide
			// in the 64-wide column at 659 starts at 671.
			dayLabel.X = 14 + (32 - (int)dayLabel.SIZE.x) / 2;
			roundLabel.X = ROUND_X + (180 - (int)roundLabel.SIZE.x) / 2;
			timeLabel.X = 358 + (36 - (int)timeLabel.SIZE.x) / 2;
			resultLabel.X = 470 + (144 - (int)resultLabel.SIZE.x) / 2;
			pointLabel.X = 659 + (64 - (int)pointLabel.SIZE.x) / 2;
			WndLbl.CreateFunc(dayLabel);
			WndLbl.CreateFunc(roundLabel);
			WndLbl.CreateFunc(timeLabel);
			WndLbl.CreateFunc(resultLabel);
			WndLbl.CreateFunc(pointLabel);
		}
		ChangeBack();
	}
}
