/*
 * Builds the ladder PvP battle result window from the battle-end data received from the server.
 * OnCreate applies that data to the player's status first: present count, lottery points, cleared
 * quests and fever values. It then calls MakeEnemyInfo to lay out the title, rating and score
 * text, the grade graphic, the opponent fleet and a reward grid. A nonzero fever value adds a
 * chance animation whose end opens a message dialog. Pressing the close button clears match state
 * and sends a ladder-ready request, and the reply moves to the next scene.
 */
using UnityEngine;

public class GVWndLadderPVPResultMain : GVWndViewBase
{
	/// <summary>
	/// Collects the IDs of the child sprites, labels and windows created in MakeEnemyInfo; in this
	/// class it is only appended to.
	/// </summary>
	private System.Collections.Generic.List<int> ID_LIST;

	private int m_nFeverNow;

	private int m_nFeverOccur;

	private int m_nBtlScore;

	/// <summary>
	/// Each window ID is drawn from MgrWnd when the instance is built, so every result window gets
	/// its own button, grid and chance-animation IDs.
	/// </summary>
	private int ID_BTN_BTL_RESULT_CLOSE = MgrWnd.GetNewWindowID();

	private int ID_GRID_REWARD = MgrWnd.GetNewWindowID();

	private int ID_PRODUCT_V_CHANCE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Layout positions in pixels, relative to this window; rows run top to bottom from the title
	/// wings to the second divider line.
	/// </summary>
	private int WING_L_X = 278;

	private int TITLE_X = 414;

	private int WING_R_X = 542;

	private int WING_Y = 19;

	private int FAME_X = 44;

	private int FAME_Y = 85;

	private int GRADE_X = 480;

	private int GRADE_Y = 88;

	private int LINE1_X = 84;

	private int LINE1_Y = 116;

	private int LINE1_W = 780;

	private int FLEET_NAME_X = 196;

	private int FLEET_NAME_Y = 134;

	private int ICON_SHIP_X = 140;

	private int ICON_SHIP_Y = 162;

	private int LINE2_X = 82;

	private int LINE2_Y = 314;

	private int LINE2_W = 780;

	/// <summary>
	/// Expose the fever values copied from the end data; they stay 0 when OnCreate found no end
	/// data.
	/// </summary>
	public int FERVER_NOW => m_nFeverNow;

	public int FERVER_OCCUR => m_nFeverOccur;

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
		ID_LIST = new System.Collections.Generic.List<int>();
		m_nFeverNow = 0;
		m_nFeverOccur = 0;
		m_nBtlScore = 0;
		// The end data is taken by a type test; any other received object is treated as absent,
		// and the window is created empty apart from the base setup.
		S_RECV_BATTLE_MANUAL_END_DATA endData = MgrGVApp.ExtratRecv() as S_RECV_BATTLE_MANUAL_END_DATA;
		if (endData == null)
		{
			base.OnCreate();
			return;
		}
		m_nBtlScore = endData.PVP_BTL_RESULT_GET_SCORE;
		// The stored present count is compared before it is overwritten, so the flag is raised
		// only when the server reports more presents than the player had.
		if (MgrGVPlayer.STATUS.PRESENT_NUM < endData.PRESENT_NUM)
		{
			MgrGVQuest.Inst.InPBFlagOn();
		}
		MgrGVPlayer.STATUS.SetPresentNum(endData.PRESENT_NUM);
		// Points are added rather than replaced: with 120 stored and 15 earned, 135 is stored.
		int lotteryPoint = MgrGVPlayer.STATUS.LOTTERY_POINT;
		lotteryPoint += endData.BATTLE_RESULT_NP;
		MgrGVPlayer.STATUS.SetLottery(lotteryPoint);
		GVWndPlayerStatus.NotifyUpdate();
		if (endData.CLEAR_QUEST_ID.Length > 0)
		{
			MgrGVQuest.Inst.SetClearQuestID(endData.CLEAR_QUEST_ID);
		}
		m_nFeverNow = endData.MATCH_RESULT_FERVER_NOW;
		m_nFeverOccur = endData.MATCH_RESULT_FERVER_OCCUR;
		// The flag may have been raised by the comparison above or set earlier; either way the
		// present popup is shown once and the flag is then cleared.
		if (MgrGVQuest.Inst.IN_PB_FLAG)
		{
			GVWndPresentAdd.Create(true);
			MgrGVQuest.Inst.InPBFlagOff();
		}
		MakeEnemyInfo();
		// The close button is placed from this window's fixed size, so CalcWidth and CalcHeight
		// must match the real layout.
		int x = GVWndComBtn.ComX(CalcWidth(), 7, 0);
		int y = GVWndComBtn.ComY(CalcHeight());
		GVWndComBtn.CreateFunc(new IWBtnBtn(ID_BTN_BTL_RESULT_CLOSE, 7, x, y, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE))
		});
		// The chance animation starts only when a fever occurred; its completion is handled by
		// FUNC_WND_PRODUCT, registered below.
		if (m_nFeverOccur != 0)
		{
			CreateChanceProduct();
		}
		RegCommand(ID_BTN_BTL_RESULT_CLOSE, FUNC_BTN_CONFIRM);
		RegCommand(ID_PRODUCT_V_CHANCE, FUNC_WND_PRODUCT);
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 530;
	}

	protected void MakeEnemyInfo()
	{
		S_INFO_BATTLE_RESULT battleResult = MgrGVPlayer.BATTLE_RESULT;
		IWIconSpr wingLeft = new IWIconSpr(58, WING_L_X, WING_Y, this);
		ID_LIST.Add(MgrWnd.CreateSpr(wingLeft).ID);
		IWIconSpr wingRight = new IWIconSpr(59, WING_R_X, WING_Y, this);
		ID_LIST.Add(MgrWnd.CreateSpr(wingRight).ID);
		string title = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_BATTLE_RESULT);
		int fontSize = MgrSystem.FS_W26;
		InfoWndLbl label = new InfoWndLbl(title, DefsCol.UI, TITLE_X, WING_Y, fontSize, this);
		ID_LIST.Add(MgrWnd.CreateLbl(label).ID);
		string sign = string.Empty;
		// The difference is split into sign and magnitude, so a difference of -5 shows as " - 5"
		// and 0 shows as " + 0".
		sign = ((MgrGVPlayer.LADDER_PVP.DIFF_RATING >= 0) ? " + " : " - ");
		string rateText = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RATE) + sign + Mathf.Abs(MgrGVPlayer.LADDER_PVP.DIFF_RATING);
		fontSize = MgrSystem.FS_W16;
		label = new InfoWndLbl(rateText, DefsCol.UI, FAME_X, FAME_Y, fontSize, this);
		ID_LIST.Add(MgrWnd.CreateLbl(label).ID);
		int scoreOffsetX = 120;
		System.Text.StringBuilder scoreText = new System.Text.StringBuilder();
		scoreText.Append(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_29));
		scoreText.Append(" + ");
		// Unlike the rating, the score always shows " + " followed by its absolute value, so a
		// score of -30 reads " + 30".
		scoreText.Append(Mathf.Abs(m_nBtlScore));
		fontSize = MgrSystem.FS_W16;
		label = new InfoWndLbl(scoreText.ToString(), DefsCol.UI, FAME_X + scoreOffsetX, FAME_Y, fontSize, this);
		ID_LIST.Add(MgrWnd.CreateLbl(label).ID);
		E_SYS_TEXTCG resultTextCG = GetTextCG_ID(battleResult.RESULT);
		int cgWidth = MgrGVAtlas.WidthTextCG((int)resultTextCG);
		int cgHeight = MgrGVAtlas.HeightTextCG((int)resultTextCG);
		int gradeHeight = 55;
		// The grade graphic is scaled to a fixed height of 55 and keeps its aspect ratio. For a
		// 200x100 source, scale is 0.55 and width is 110. It is drawn at x 480-55=425 and y
		// 88-27=61, centred on GRADE_X and GRADE_Y.
		float scale = (float)gradeHeight / (float)cgHeight;
		float scaledWidth = (float)cgWidth * scale;
		int gradeWidth = (int)scaledWidth;
		IWTextCGSpr gradeSpr = new IWTextCGSpr((int)resultTextCG, GRADE_X - gradeWidth / 2, GRADE_Y - gradeHeight / 2, gradeWidth, gradeHeight, this);
		gradeSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		// The grade sprite is placed above everything created so far, and the effect below is
		// placed just beneath the grade sprite's highest Z.
		gradeSpr.Z = GetHighestZ() + 3;
		WndSprite gradeSprite = MgrWnd.CreateSpr(gradeSpr);
		if (resultTextCG == E_SYS_TEXTCG.WIN || resultTextCG == E_SYS_TEXTCG.PERFECT)
		{
			InfoWnd effectWnd = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, gradeSprite);
			effectWnd.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0f, 0f);
			effectWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			effectWnd.Z = gradeSprite.GetHighestZ() - 1;
			MgrWnd.CreateWindow<GVWnd2DEffect>(effectWnd);
		}
		ID_LIST.Add(gradeSprite.ID);
		InfoWnd line1 = new InfoWnd(LINE1_X, LINE1_Y, LINE1_W, 10, this);
		ID_LIST.Add(GVWndHLine.CreateFunc(line1).ID);
		int shipBaseX = 161;
		S_UT_MATCH_TARGET target = MgrGVPlayer.LADDER_PVP.UT_PVP;
		int targetIndex = 0;
		// Finds the opponent entry whose player ID matches the battle's NPC deck ID; with no match
		// the first entry, index 0, is used.
		for (int i = 0; i < target.PLAYER_ID.Length; i++)
		{
			if (target.PLAYER_ID[i] == battleResult.NPC_DECK_ID)
			{
				targetIndex = i;
				break;
			}
		}
		string fleetName = string.Empty;
		if (target.PLAYER_NAME.Length > 0)
		{
			fleetName = target.PLAYER_NAME[targetIndex];
		}
		InfoWndLbl fleetLabel = new InfoWndLbl(fleetName, DefsCol.UI, FLEET_NAME_X, FLEET_NAME_Y, MgrSystem.FS_W16, this);
		ID_LIST.Add(MgrWnd.CreateLbl(fleetLabel).ID);
		// Five ship slots are laid out 140 pixels apart starting at x 161, so slot 2 sits at x
		// 441. Slot 4 has no case in the switch, so its kind stays 0.
		for (int j = 0; j < 5; j++)
		{
			int shipKind = 0;
			int maxDurability = 0;
			int maxCrew = 0;
			switch (j)
			{
			case 1:
				if (target.SHIP2_KIND.Length > 0)
				{
					shipKind = target.SHIP2_KIND[targetIndex];
					maxDurability = target.SHIP2_MAX_DURABILITY[targetIndex];
					maxCrew = target.SHIP2_MAX_CREW[targetIndex];
				}
				break;
			case 0:
				if (target.SHIP1_KIND.Length > 0)
				{
					shipKind = target.SHIP1_KIND[targetIndex];
					maxDurability = target.SHIP1_MAX_DURABILITY[targetIndex];
					maxCrew = target.SHIP1_MAX_CREW[targetIndex];
				}
				break;
			case 3:
				if (target.SHIP4_KIND.Length > 0)
				{
					shipKind = target.SHIP4_KIND[targetIndex];
					maxDurability = target.SHIP4_MAX_DURABILITY[targetIndex];
					maxCrew = target.SHIP4_MAX_CREW[targetIndex];
				}
				break;
			case 2:
				if (target.SHIP3_KIND.Length > 0)
				{
					shipKind = target.SHIP3_KIND[targetIndex];
					maxDurability = target.SHIP3_MAX_DURABILITY[targetIndex];
					maxCrew = target.SHIP3_MAX_CREW[targetIndex];
				}
				break;
			}
			S_FIX_SHIP_BASE shipBase = MgrGVFix.FindDataShipBase(shipKind);
			// A slot gets a window only when its ship kind is found in the fixed data.
			if (shipBase != null)
			{
				int w = GVChildBtlResultShip.CalcWidth();
				int h = GVChildBtlResultShip.CalcHeight();
				InfoWnd shipWnd = new InfoWnd(MgrWnd.GetNewWindowID(), shipBaseX + j * ICON_SHIP_X, ICON_SHIP_Y, w, h, this);
				// Condition and crew come from the battle result by slot position, while the
				// maximum values come from the opponent entry chosen above.
				shipWnd.PARAM = new GVCPBtlResultShip(j + 1, shipBase, battleResult.ENEMY_CONDITION_ARRAY[j], (ushort)maxDurability, battleResult.ENEMY_CREW_ARRAY[j], (ushort)maxCrew, E_BATTLE_SIDE.ENEMY, 0);
				ID_LIST.Add(MgrWnd.CreateWindow<GVChildBtlResultShip>(shipWnd).ID);
			}
		}
		InfoWnd line2 = new InfoWnd(LINE2_X, LINE2_Y, LINE2_W, 10, this);
		ID_LIST.Add(GVWndHLine.CreateFunc(line2).ID);
		System.Collections.Generic.List<GVSPItemReward> rewards = new System.Collections.Generic.List<GVSPItemReward>();
		int shift = 0;
		float delay = 0.5f;
		// Each positive reward takes the next grid position and appears 0.5 seconds after the
		// previous one. With silver, NP and two parts, shifts are 0 to 3 and delays are 0.5, 1.0,
		// 1.5 and 2.0.
		if (battleResult.SILVER > 0)
		{
			GVSPItemReward silverReward = new GVSPItemReward(1, battleResult.SILVER);
			silverReward.SetShift(shift);
			silverReward.SetDelay(delay);
			delay += 0.5f;
			rewards.Add(silverReward);
			shift++;
		}
		if (battleResult.MATERIAL > 0)
		{
			GVSPItemReward materialReward = new GVSPItemReward(2, (int)battleResult.MATERIAL);
			materialReward.SetShift(shift);
			materialReward.SetDelay(delay);
			delay += 0.5f;
			rewards.Add(materialReward);
			shift++;
		}
		if (battleResult.FOOD > 0)
		{
			GVSPItemReward foodReward = new GVSPItemReward(4, (int)battleResult.FOOD);
			foodReward.SetShift(shift);
			foodReward.SetDelay(delay);
			delay += 0.5f;
			rewards.Add(foodReward);
			shift++;
		}
		if (battleResult.NP > 0)
		{
			GVSPItemReward npReward = new GVSPItemReward(8, (int)battleResult.NP);
			npReward.SetShift(shift);
			npReward.SetDelay(delay);
			delay += 0.5f;
			rewards.Add(npReward);
			shift++;
		}
		// Part entries with ID 0 are skipped and take no grid position.
		for (int k = 0; k < battleResult.PARTS_ID.Length; k++)
		{
			if (battleResult.PARTS_ID[k] != 0)
			{
				GVSPItemReward partsReward = new GVSPItemReward(16, (int)battleResult.PARTS_ID[k]);
				partsReward.SetShift(shift);
				partsReward.SetDelay(delay);
				delay += 0.5f;
				rewards.Add(partsReward);
				shift++;
			}
		}
		// Pads the list with empty entries up to six positions and gives them no delay; with four
		// rewards, fillers take positions 4 and 5. With six or more rewards nothing is added.
		for (int l = shift; l < 6; l++)
		{
			GVSPItemReward emptyReward = new GVSPItemReward(0, 0);
			emptyReward.SetShift(shift);
			rewards.Add(emptyReward);
			shift++;
		}
		int gridX = 102;
		int gridY = 327;
		int gridW = GVChildGridReward.CalcWidth(3, 1, 1);
		int gridH = GVChildGridReward.CalcHeight(1, 3, 3);
		InfoWnd gridWnd = new InfoWnd(ID_GRID_REWARD, gridX, gridY, gridW, gridH, this);
		gridWnd.PARAM = new GVSPGridReward(3, 3, 1, 1, rewards);
		MgrWnd.CreateWindow<GVChildGridReward>(gridWnd);
		// The grid window is created with the preassigned ID_GRID_REWARD, so that ID is recorded
		// directly.
		ID_LIST.Add(ID_GRID_REWARD);
	}

	/// <summary>
	/// Both losing results share one graphic, and any result not listed falls back to the draw
	/// graphic.
	/// </summary>
	protected E_SYS_TEXTCG GetTextCG_ID(E_BATTLE_RESULT eResult)
	{
		return eResult switch
		{
			E_BATTLE_RESULT.WIN_COMPLETE => E_SYS_TEXTCG.PERFECT, 
			E_BATTLE_RESULT.WIN_SUPERIORITY => E_SYS_TEXTCG.WIN, 
			E_BATTLE_RESULT.LOSE_COMPLETE => E_SYS_TEXTCG.LOSE, 
			E_BATTLE_RESULT.LOSE_INFERIORITY => E_SYS_TEXTCG.LOSE, 
			E_BATTLE_RESULT.DRAW => E_SYS_TEXTCG.DRAW, 
			_ => E_SYS_TEXTCG.DRAW, 
		};
	}

	protected void CreateChanceProduct()
	{
		// The lock taken here is released in FUNC_WND_PRODUCT when the animation reports
		// completion.
		MgrWnd.LockAdd();
		E_SYS_TEXTCG eType = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
		switch (m_nFeverOccur)
		{
		case 1:
			eType = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
			break;
		case 2:
			eType = E_SYS_TEXTCG.MATCH_STRIKE_CHANCE;
			break;
		case 3:
			eType = E_SYS_TEXTCG.MATCH_NP_CHANCE;
			break;
		case 4:
			eType = E_SYS_TEXTCG.MATCH_DOUBLE_CHANCE;
			break;
		case 5:
			eType = E_SYS_TEXTCG.MATCH_DEEDS_CHANCE;
			break;
		default:
			// An unlisted fever value is logged, and eType keeps its initial economy value, so an
			// animation is still emitted.
			Debug.LogError("undifined_type:" + m_nFeverOccur);
			break;
		}
		GVProductTextRainbow.Emit(ID_PRODUCT_V_CHANCE, this, (int)eType);
	}

	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		// Only command type 23 from the chance animation is handled; it removes the animation,
		// releases the lock, and shows the matching fever message in a dialog.
		if (_type == 23)
		{
			MgrWnd.FindDestroy(ID_PRODUCT_V_CHANCE);
			MgrWnd.LockDel();
			string strFeverMsg = string.Empty;
			switch (m_nFeverOccur)
			{
			case 1:
				strFeverMsg = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_ECONOMY);
				break;
			case 2:
				strFeverMsg = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_STRIKE);
				break;
			case 3:
				strFeverMsg = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_NP);
				break;
			case 4:
				strFeverMsg = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_DOUBLE);
				break;
			case 5:
				strFeverMsg = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_FEVERTIME_FAME);
				break;
			// For an unlisted fever value the message stays empty but the dialog is still shown.
			default:
				Debug.LogError("undifined_type:" + m_nFeverOccur);
				break;
			}
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strFeverMsg, DefsCol.UI);
			GVWndYesNo.Create(param, FUNC_CONFIRM_PRODUCT, FUNC_CONFIRM_PRODUCT, false, true);
			return true;
		}
		return false;
	}

	protected void FUNC_CONFIRM_PRODUCT(object _param)
	{
	}

	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		// Type 0 from the close button clears the match and ladder data and requests fresh ladder
		// data. The callback is registered before sending so the reply is handled.
		if (_type == 0)
		{
			MgrGVPlayer.MATCH.Clear();
			MgrGVPlayer.LADDER_PVP.Clear();
			MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_READY, CB_LADDER_PVP_READY_S, null);
			MgrGVProtcol.Send(E_PROTO.LADDER_PVP_READY, new JSONPack());
			return true;
		}
		return false;
	}

	protected bool CB_LADDER_PVP_READY_S(E_PROTO _proto, object _param)
	{
		S_RECV_LADDER_PVP_READY_DATA readyData = _param as S_RECV_LADDER_PVP_READY_DATA;
		// Rebuilds the ladder PvP state from the ready reply: basic info, match target, wave
		// resist value and ranking. The reward flag is set only when the reply carries 1, and a
		// flag already set is left as is.
		MgrGVPlayer.LADDER_PVP.Init(readyData.GET_PVP_BASIC_INFO(), readyData.GET_MATCH_TARGET(), readyData.WAVE_RESIST_VAL);
		MgrGVPlayer.LADDER_PVP.Init(readyData.GET_PVP_RANKING());
		if (readyData.REWARD_FLAG == 1)
		{
			MgrGVPlayer.LADDER_PVP.SetRewardFlag(_flag: true);
		}
		MgrScene.SetNext(45);
		return true;
	}
}
