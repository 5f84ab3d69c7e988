/*
 * Shows the result of a dig: the reward list, the ruin name, and a progress bar that counts from
 * the old progress to the new one before a chain of reward productions plays. OnCreate reads the
 * old progress, reloads the ruin list from the server data and then reads the new progress. Update
 * advances the bar one percent per frame, wraps past 100 and pauses once at the premium-bonus
 * boundary. When the bar settles, the close button is enabled. CallNextFlash runs the
 * E_PRODUCT_STEP chain. Each production's end handler increments m_eStep and calls it again, and
 * steps with nothing to show advance at once. FINISH releases the MgrWnd lock taken when the chain
 * started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GVChildDigResult : WndBase
{
	public delegate void OnCloseCallback();

	private enum E_PRODUCT_STEP
	{
		NONE = 0,
		COMPLETE = 1,
		DIG_COMP = 2,
		COMP_BONUS = 3,
		CHART_MISSION = 4,
		LVUP = 5,
		FINISH = 6
	}

	private OnCloseCallback m_onCloseCallback;

	private WndBar m_rProgBar;

	private int m_nPrevProg;

	private int m_nNextProg;

	private bool m_bButtonOK;

	/// <summary>
	/// While true, Update skips the bar logic, which freezes the bar during StopProgressBar's
	/// pause.
	/// </summary>
	private bool m_bWait;

	private bool m_bPremiumBonus;

	private int m_nPremiumBonusProg;

	private E_PRODUCT_STEP m_eStep;

	private int ID_GRID_DIG_LIST = MgrWnd.GetNewWindowID();

	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();

	private int ID_LBL_PROGRESS = MgrWnd.GetNewWindowID();

	private int ID_WND_PRODUCT = MgrWnd.GetNewWindowID();

	private int ID_WND_COMP_BONUS = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Reward rows handed to the grid, padded with disabled blank rows up to DEF_ROWS.
	/// </summary>
	private List<GVSPItemDig> m_arList = new List<GVSPItemDig>();

	private static int DEF_COLS = 1;

	private static int DEF_ROWS = 3;

	public new void Start()
	{
		base.Start();
	}

	public new void Update()
	{
		// Freezes the bar and the step logic but keeps the base window updating.
		if (m_bWait)
		{
			base.Update();
			return;
		}
		if (m_rProgBar != null)
		{
			if (m_nPrevProg != m_nNextProg)
			{
				MgrGVSE.Play(E_SE.METER_UP, 1f);
				m_nPrevProg++;
				// StartCoroutine runs the coroutine up to its first yield, setting m_bWait at
				// once. This frame still draws the boundary value, and the 1.2-second pause starts
				// next frame. Example: new progress 60 with a premium bonus of 10 pauses at 50.
				if (m_bPremiumBonus && m_nPrevProg == m_nPremiumBonusProg)
				{
					StartCoroutine("StopProgressBar");
				}
				// Passing 100 starts the chain at COMPLETE, but only when a bonus ruin was
				// unlocked. Otherwise m_eStep stays NONE and the chain later starts at
				// CHART_MISSION.
				if (m_nPrevProg == 100)
				{
					S_RECV_DIG_END_DATA param = GetParam<S_RECV_DIG_END_DATA>();
					if (param.DIG_BONUS != 0)
					{
						m_eStep = E_PRODUCT_STEP.COMPLETE;
						MgrWnd.LockAdd();
						CallNextFlash();
					}
				}
				else if (m_nPrevProg > 100)
				{
					// Wraps the bar. Example: from 80 to 20 the bar runs 81 to 100, then 101
					// becomes 1 and it counts up to 20.
					m_nPrevProg -= 100;
				}
				m_rProgBar.SetValue(m_nPrevProg);
				UpdateProgressMessage();
			}
			else if (!m_bButtonOK)
			{
				GVWndComBtn closeBtn = MgrWnd.Find(ID_BTN_CLOSE) as GVWndComBtn;
				if (closeBtn != null)
				{
					closeBtn.SetEnable(true, true);
				}
				m_bButtonOK = true;
				// COMPLETE, DIG_COMP and COMP_BONUS are skipped when the 100 mark never triggered
				// the chain.
				if (m_eStep == E_PRODUCT_STEP.NONE)
				{
					m_eStep = E_PRODUCT_STEP.CHART_MISSION;
					MgrWnd.LockAdd();
					CallNextFlash();
				}
			}
		}
		base.Update();
	}

	public override void OnCreate()
	{
		S_RECV_DIG_END_DATA param = GetParam<S_RECV_DIG_END_DATA>();
		// Must be read before Init replaces the ruin list. Otherwise both reads return the new
		// value and the bar does not move.
		m_nPrevProg = MgrGVPlayer.RUIN_LIST.GetProgressDig(MgrGVDig.Inst.RUIN_ID);
		MgrGVPlayer.RUIN_LIST.Init(param.GET_RUIN());
		m_nNextProg = MgrGVPlayer.RUIN_LIST.GetProgressDig(MgrGVDig.Inst.RUIN_ID);
		m_bPremiumBonus = ((param.PREMIUM_SERVICE_DIG_PROGRESS > 0) ? true : false);
		// The progress point where the premium share begins; Update pauses when the bar reaches
		// it.
		m_nPremiumBonusProg = m_nNextProg - param.PREMIUM_SERVICE_DIG_PROGRESS;
		string strDisp = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_RESULT);
		CreateHeader(this, strDisp);
		MakeDigList(param);
		int nX = 47;
		int nY = 350;
		int nX2 = 47;
		int nY2 = 374;
		int nX3 = 108;
		int nY3 = 379;
		int nW = 146;
		int nH = 19;
		int nX4 = 155;
		int nY4 = 449;
		S_FIX_RUIN ruin = MgrGVFix.FindDataRuin(MgrGVDig.Inst.RUIN_ID);
		InfoWndLbl wnd_info = new InfoWndLbl(ruin.NAME, DefsCol.UI, nX, nY, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(wnd_info);
		string strMes = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_RUIN_OPEN);
		InfoWndLbl wnd_info2 = new InfoWndLbl(strMes, DefsCol.UI, nX2, nY2, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(wnd_info2);
		InfoWndBar wnd_info3 = new InfoWndBar(MgrWnd.GetNewWindowID(), nX3, nY3, nW, nH, 0, m_nPrevProg, 100, this);
		m_rProgBar = MgrWnd.CreateBar(wnd_info3);
		UpdateProgressMessage();
		InfoWnd info = new InfoWnd(ID_BTN_CLOSE, nX4, nY4, 0, 0, this);
		string param_str = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE);
		info.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, param_str);
		GVWndComBtn closeBtn = GVWndComBtn.CreateFunc(info);
		// Stays disabled until Update sees the bar reach its target.
		closeBtn.SetEnable(false, true);
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		RegCommand(ID_WND_PRODUCT, FUNC_WND_PRODUCT);
		// Window ID 57 is routed to the same handler as the production window and is destroyed
		// with it before each step.
		RegCommand(57, FUNC_WND_PRODUCT);
		RegCommand(ID_WND_COMP_BONUS, FUNC_WND_COMP_BONUS);
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 471;
	}

	public static int CalcHeight()
	{
		return 509;
	}

	public void SetCloseFunc(OnCloseCallback _callback)
	{
		m_onCloseCallback = _callback;
	}

	protected void UpdateProgressMessage()
	{
		// The label is destroyed and rebuilt on every bar step. Its right pivot at x 320 keeps the
		// percent text right-aligned as digits are added.
		MgrWnd.FindDestroy(ID_LBL_PROGRESS);
		string strDisp = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_X_PERCENT, m_nPrevProg.ToString());
		int nX = 320;
		int nY = 374;
		InfoWndLbl info = new InfoWndLbl(ID_LBL_PROGRESS, strDisp, DefsCol.UI, nX, nY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		MgrWnd.CreateLbl(info);
	}

	protected void MakeDigList(S_RECV_DIG_END_DATA _rParam)
	{
		MgrWnd.FindDestroy(ID_GRID_DIG_LIST);
		m_arList.Clear();
		bool is_gold_plus = ((MgrGVDig.Inst.GOLD_RASH_FLAG > 0) ? true : false);
		// Indexes DIG_RESULT_ID and DIG_RESULT_NUM with the length of DIG_RESULT_TYPE, so those
		// arrays must be at least as long.
		for (int i = 0; i < _rParam.DIG_RESULT_TYPE.Length; i++)
		{
			GVSPItemDig item = new GVSPItemDig((E_REWARD_TYPE)_rParam.DIG_RESULT_TYPE[i], _rParam.DIG_RESULT_ID[i], _rParam.DIG_RESULT_NUM[i], is_gold_plus, MgrGVDig.Inst.ST_SKILL_EFFECT);
			m_arList.Add(item);
		}
		// With at least one reward, disabled blank rows pad the list to DEF_ROWS. Example: one
		// reward adds two blanks.
		if (m_arList.Count != 0)
		{
			for (int j = m_arList.Count; j < DEF_ROWS; j++)
			{
				GVSPItemDig emptyItem = new GVSPItemDig(E_REWARD_TYPE.INVALID, 0, 0, false, 1);
				emptyItem.SetEnable(false);
				m_arList.Add(emptyItem);
			}
		}
		// No rewards means no grid, only the no-item message.
		if (m_arList.Count == 0)
		{
			string strDisp = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_NO_ITEM);
			InfoWndLbl wnd_info = new InfoWndLbl(strDisp, DefsCol.UI, 47, 64, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(wnd_info);
			return;
		}
		int rows = m_arList.Count;
		// Uses the larger of the item count and DEF_ROWS, so the grid is never shorter than three
		// rows.
		rows = ((rows >= DEF_ROWS) ? rows : DEF_ROWS);
		GVSPGridDig grid = new GVSPGridDig(1, 1, DEF_ROWS, rows, m_arList);
		grid.SetSliderBar(false);
		MgrWnd.CreateWindow<GVChildGridDig>(new InfoWnd(ID_GRID_DIG_LIST, 47, 64, GVChildGridDig.CalcWidth(DEF_COLS, DEF_ROWS, DEF_ROWS), GVChildGridDig.CalcHeight(DEF_ROWS, DEF_COLS, DEF_COLS), this)
		{
			PARAM = grid
		});
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == 0)
		{
			if (m_onCloseCallback != null)
			{
				m_onCloseCallback();
			}
			return true;
		}
		return false;
	}

	protected void CallNextFlash()
	{
		// Clears the previous production before showing the next one.
		MgrWnd.FindDestroy(ID_WND_PRODUCT);
		MgrWnd.FindDestroy(57);
		S_RECV_DIG_END_DATA param = GetParam<S_RECV_DIG_END_DATA>();
		S_FIX_RUIN bonusRuin = MgrGVFix.FindDataRuin(param.DIG_BONUS);
		switch (m_eStep)
		{
		case E_PRODUCT_STEP.COMPLETE:
			GVProductComplete.EmitSubUI(ID_WND_PRODUCT, this, GVProductComplete.E_TYPE.COMPLETE);
			break;
		// Shown only when a bonus ruin exists in the fixed data; its level is passed to the
		// production.
		case E_PRODUCT_STEP.DIG_COMP:
			if (param.DIG_BONUS != 0 && bonusRuin != null)
			{
				int level = MgrGVFix.GetArrayRuin().GetLevel(bonusRuin);
				GVProductDigComp.Emit(ID_WND_PRODUCT, this, level);
			}
			else
			{
				m_eStep++;
				CallNextFlash();
			}
			break;
		case E_PRODUCT_STEP.COMP_BONUS:
			// The bonus sub-window receives the whole end data, and FUNC_WND_COMP_BONUS destroys
			// it when it reports type 23.
			if (bonusRuin != null && bonusRuin.FIVER_BONUS != 0)
			{
				MgrWnd.CreateSubUI<GVChildCompBonus>(new InfoWnd(ID_WND_COMP_BONUS, 0, 0, GVChildCompBonus.CalcWidth(), GVChildCompBonus.CalcHeight(), this)
				{
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
					PARAM = param,
					PARAM_SUBUI = new WndParamSubUIC(0, 0, GVChildCompBonus.CalcWidth(), GVChildCompBonus.CalcHeight(), null)
				}, 2);
			}
			else
			{
				m_eStep++;
				CallNextFlash();
			}
			break;
		case E_PRODUCT_STEP.CHART_MISSION:
			// CHART_MISSION 1 asks for confirmation, and both answers lead to FUNC_CHAT_CB, which
			// advances the chain. Value 2 plays the chart production. Any other value skips this
			// step.
			if (param.CHART_MISSION == 1)
			{
				S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
				string mes = string.Empty;
				int id = MgrGVFix.GetArrayChart().FindChartIDByID(point.SEAMAP_ID, point.IDENTIFY);
				S_FIX_CHART chart = MgrGVFix.FindDataChart(id);
				S_FIX_SEA sea = MgrGVFix.FindDataSea(point.SEAMAP_ID);
				if (chart != null && sea != null)
				{
					// The message argument joins the sea name with the point's identifier.
					mes = string.Format(MgrGVFix.GetMes(E_SYS_MES.General_MSG_PORTRANO_MISSION_START), sea.NAME.ToString() + point.IDENTIFY);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI), FUNC_CHAT_CB, FUNC_CHAT_CB, false, true);
				}
				else
				{
					m_eStep++;
					CallNextFlash();
				}
			}
			else if (param.CHART_MISSION == 2)
			{
				int pID = MgrGVPlayer.FLEET.POINT_ID;
				S_FIX_POINT point2 = MgrGVFix.FindDataPoint(pID);
				if (point2 == null)
				{
					break;
				}
				int chartId = MgrGVFix.GetArrayChart().FindChartIDByID(point2.SEAMAP_ID, point2.IDENTIFY);
				GVProductChartMission.Emit(ID_WND_PRODUCT, this, chartId);
			}
			else
			{
				m_eStep++;
				CallNextFlash();
			}
			break;
		case E_PRODUCT_STEP.LVUP:
		{
			// Reads index 0 of the level array and indexes 0 and 1 of the exp array, taking them
			// as before and after. The gain is shown only when they differ.
			int level = param.LOG_RESULT_LEVEL[0];
			int prevExp = param.LOG_RESULT_EXP[0];
			int nextExp = param.LOG_RESULT_EXP[1];
			if (nextExp != prevExp)
			{
				GVWndExp.Notify(level, nextExp - prevExp, prevExp);
			}
			// The level-up production is shown only when a level-up was reported. Otherwise the
			// chain goes straight to FINISH.
			if (param.LV_UP_LEVEL != 0)
			{
				GVProductLevelUp.Emit(this);
			}
			else
			{
				m_eStep++;
				CallNextFlash();
			}
			break;
		}
		case E_PRODUCT_STEP.FINISH:
			// Balances the MgrWnd.LockAdd made in Update when the chain started.
			MgrWnd.LockDel();
			break;
		}
	}

	protected void FUNC_CHAT_CB(object _param)
	{
		m_eStep++;
		CallNextFlash();
	}

	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		// Type 23 is the end signal these handlers accept. It moves the chain one step on.
		if (_type == 23)
		{
			m_eStep++;
			CallNextFlash();
			return true;
		}
		return false;
	}

	protected bool FUNC_WND_COMP_BONUS(int _type, object _param)
	{
		if (_type == 23)
		{
			MgrWnd.FindDestroy(ID_WND_COMP_BONUS);
			m_eStep++;
			CallNextFlash();
			return true;
		}
		return false;
	}

	protected void CreateHeader(WndBase rParent, string strDisp)
	{
		// Estimates the title width at 30 pixels per character. Example: 6 characters gives a half
		// width of 90, so with a center of 235 the label starts at x 145 and the icons sit at x
		// 325.
		int halfWidth = strDisp.Length * 30 / 2;
		int center = CalcWidth() / 2;
		int nF_SIZE = MgrSystem.FS_W30;
		nF_SIZE = MgrSystem.FS_W26;
		MgrWnd.CreateSpr(new IWIconSprR(MgrWnd.GetNewWindowID(), 58, center + halfWidth, 20, rParent));
		MgrWnd.CreateLbl(new InfoWndLbl(strDisp, DefsCol.UI, center - halfWidth, 14, nF_SIZE, rParent));
		MgrWnd.CreateSpr(new IWIconSpr(MgrWnd.GetNewWindowID(), 59, center + halfWidth, 20, rParent));
	}

	private IEnumerator StopProgressBar()
	{
		m_bWait = true;
		yield return new WaitForSeconds(1.2f);
		// Clearing the flag limits the premium pause to one per window.
		m_bPremiumBonus = false;
		m_bWait = false;
	}
}
