/*
 * Builds a port view screen with a bottom row of round buttons and an info panel, and runs the
 * investigate, supply and dig-event flows they start. MakeParts decides which buttons appear from
 * the current event state, lays them out left to right and binds each button and child window id
 * to a command handler. Most handlers show a yes/no prompt or send a protocol message, and the
 * registered callbacks copy the server reply into MgrGVPlayer state before opening a result
 * window, reopening a list or switching scenes. For an investigation, m_bProduct and m_rRecv let
 * the still animation and the server reply finish in either order, and InvestigateProcess runs
 * once both are done. The collection effect requested in OnCreate lowers the investigate cost used
 * by several methods.
 */
using System.IO;
using UnityEngine;

public class GVWndRuinView : GVWndPortViewTowGoal
{
	/// <summary>
	/// True from sending an investigation until the still animation reports back; while true, a
	/// reply that arrives is held in m_rRecv instead of being shown.
	/// </summary>
	private bool m_bProduct;

	/// <summary>
	/// Investigation reply waiting to be shown; null once InvestigateProcess has used it.
	/// </summary>
	private S_RECV_INVESTIGATE_EXEC_DATA m_rRecv;

	/// <summary>
	/// Every id field takes a new window id when an instance is constructed, so two views never
	/// share ids.
	/// </summary>
	private int ID_WND_RUIN_LIST = MgrWnd.GetNewWindowID();

	private int ID_BTN_INVESTIGATE = MgrWnd.GetNewWindowID();

	private int ID_BTN_EXPLORE = MgrWnd.GetNewWindowID();

	private int ID_BTN_INFO = MgrWnd.GetNewWindowID();

	private int ID_BTN_SUPPLY = MgrWnd.GetNewWindowID();

	private int ID_BTN_MILLIONAIRE = MgrWnd.GetNewWindowID();

	private int ID_WND_INFOMATION = MgrWnd.GetNewWindowID();

	private int ID_WND_DETAIL = MgrWnd.GetNewWindowID();

	private int ID_WND_RESULT = MgrWnd.GetNewWindowID();

	private int ID_PRODUCT_INVESTIGATE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Screen position of the info panel built in CreateInfo.
	/// </summary>
	private int WIN_POS_X = 454;

	private int WIN_POS_Y = 166;

	/// <summary>
	/// Screen position of the ruin list sub UI built in CreateRuinList.
	/// </summary>
	private int WIN_SELECT_X = 255;

	private int WIN_SELECT_Y = 24;

	public GVWndRuinView()
	{
	}

	/// <summary>
	/// Start and Update only forward to the base class.
	/// </summary>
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
		base.OnCreate();
		// Asks for the collection effect first, since it lowers the investigate cost computed
		// later.
		this.CheckOfficerCollection();
		S_RECV_EVENT_CATE_DIG_END_DATA eventCateDigEnd = MgrGVRecv.GetEventCateDigEnd();
		if (eventCateDigEnd != null)
		{
			int[] recipeProgress = eventCateDigEnd.RECIPE_PROGRESS;
			int[] recipeID = eventCateDigEnd.RECIPE_ID;
			// The recipe notice appears only when the second progress entry is above zero; the
			// stored data is then cleared so it is not shown again on the next create.
			if (recipeProgress[1] > 0)
			{
				GVWndEventCateRecipeExp.Notify(recipeID, recipeProgress);
			}
			MgrGVRecv.InitializeEventCateDigEnd();
		}
	}

	public override void RefreshByVitalCharge()
	{
		WndBase wndBase = MgrWnd.Find(this.ID_BTN_INVESTIGATE);
		if (wndBase != null)
		{
			// Cost is 5 lowered by the collection effect, never below 0; an effect of 2 gives 3
			// and an effect of 7 gives 0.
			int nCost = Mathf.Abs(5);
			if (MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL > 0)
			{
				nCost = Mathf.Max(0, nCost - MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL);
			}
			bool bEnough = MgrGVPlayer.STATUS.WATER >= nCost;
			// SetEnable is called only when the button's state actually changes.
			if (wndBase.isEnabled != bEnough)
			{
				wndBase.SetEnable(bEnough, true);
			}
		}
	}

	public override void RefreshByDigPointCharge()
	{
		this.CreateInfo(false);
		this.UpdateDigButtonStatus();
	}

	protected override void MakeBasicParts()
	{
		// Common parts and this view's buttons are created before base.MakeBasicParts runs, and
		// the supply callbacks are registered in between.
		base.MakeCommonParts();
		this.MakeParts();
		MgrGVProtcol.RegCallBack(E_PROTO.SUPPLY_EXEC, new MgrGVProtcol.CallBackProtocol(this.CB_SUPPLY_EXEC_S), new MgrGVProtcol.CallBackProtocol(this.CB_SUPPLY_EXEC_F));
		base.MakeBasicParts();
	}

	protected void MakeParts()
	{
		// Container for the button row, 960 wide and 50 high; it slides in by the tween set near
		// the end of this method.
		WndBase wndBase = MgrWnd.CreateWindow<WndBase>(new InfoWnd(ID_WND_BTN_MGR, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, 960, 50, this, null, null));
		int nSY = 64 + MgrGVAtlas.HeightBtn(57);
		// nX is the left edge of the next button and grows by each created button's width, so
		// hidden buttons leave no gap. If the two buttons before explore were each 80 wide,
		// explore would sit at 5 + 80 + 80 = 165.
		int nX = 5;
		if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.DEPT))
		{
			int nDeptW = MgrGVAtlas.WidthBtn(59);
			int nDeptH = MgrGVAtlas.HeightBtn(59);
			// Each button's y offset is its own negative height.
			WndBase pDeptBtn = MgrWnd.CreateCircleBtn(new IWBtnBtnR(ID_BTN_DEPT, 59, nX, -nDeptH, wndBase));
			if (TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT))
			{
				TBL_TUTORIAL.SetArrow(pDeptBtn, true, 0);
			}
			nX += nDeptW;
		}
		if (this.IsOpenInvestigate())
		{
			int nInvestigateW = MgrGVAtlas.WidthBtn(61);
			int nInvestigateH = MgrGVAtlas.HeightBtn(61);
			MgrWnd.CreateCircleBtn(new IWBtnBtnR(this.ID_BTN_INVESTIGATE, 61, nX, -nInvestigateH, wndBase));
			nX += nInvestigateW;
		}
		int nExploreW = MgrGVAtlas.WidthBtn(63);
		int nExploreH = MgrGVAtlas.HeightBtn(63);
		// The explore button is always created, and UpdateDigButtonStatus must run after it exists
		// because it looks the button up by id.
		MgrWnd.CreateCircleBtn(new IWBtnBtnR(this.ID_BTN_EXPLORE, 63, nX, -nExploreH, wndBase));
		this.UpdateDigButtonStatus();
		nX += nExploreW;
		if (this.IsOpenObtain())
		{
			int nSupplyW = MgrGVAtlas.WidthBtn(67);
			int nSupplyH = MgrGVAtlas.HeightBtn(67);
			MgrWnd.CreateCircleBtn(new IWBtnBtnR(this.ID_BTN_SUPPLY, 67, nX, -nSupplyH, wndBase));
			nX += nSupplyW;
		}
		if (this.IsOpenInfo())
		{
			int nInfoW = MgrGVAtlas.WidthBtn(65);
			int nInfoH = MgrGVAtlas.HeightBtn(65);
			MgrWnd.CreateCircleBtn(new IWBtnBtnR(this.ID_BTN_INFO, 65, nX, -nInfoH, wndBase));
			nX += nInfoW;
		}
		if (this.IsOpenMillionaire())
		{
			int nMillionaireW = MgrGVAtlas.WidthBtn(121);
			int nMillionaireH = MgrGVAtlas.HeightBtn(121);
			MgrWnd.CreateCircleBtn(new IWBtnBtnR(this.ID_BTN_MILLIONAIRE, 157, nX, -nMillionaireH, wndBase));
			nX += nMillionaireW;
		}
		wndBase.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(0f, nSY), GVWndViewBase.CUTIN_TIME, null, 0f);
		this.CreateInfo(false);
		// Handlers are bound for every id, including buttons not created under the current event
		// state.
		this.RegCommand(this.ID_BTN_INVESTIGATE, new WndBase.CmdTable(this.FUNC_BTN_INVESTIGATE));
		this.RegCommand(this.ID_BTN_EXPLORE, new WndBase.CmdTable(this.FUNC_BTN_EXPLORE));
		this.RegCommand(this.ID_BTN_INFO, new WndBase.CmdTable(this.FUNC_BTN_INFO));
		this.RegCommand(this.ID_BTN_SUPPLY, new WndBase.CmdTable(this.FUNC_BTN_SUPPLY));
		this.RegCommand(this.ID_WND_RESULT, new WndBase.CmdTable(this.FUNC_INVESTIGATE_RESULT_CONFIRM));
		this.RegCommand(this.ID_WND_RUIN_LIST, new WndBase.CmdTable(this.FUNC_WND_RUIN_LIST));
		this.RegCommand(this.ID_PRODUCT_INVESTIGATE, new WndBase.CmdTable(this.FUNC_WND_PRODUCT));
		this.RegCommand(this.ID_BTN_MILLIONAIRE, new WndBase.CmdTable(this.FUNC_BTN_MILLIONAIRE));
		MgrGVProtcol.RegCallBack(E_PROTO.INVESTIGATE_EXEC, new MgrGVProtcol.CallBackProtocol(this.CB_INVESTIGATE_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIG_SUBJECT_READY, new MgrGVProtcol.CallBackProtocol(this.CB_EVENT_DIG_SUBJECT_READY_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIG_TRAP_READY, new MgrGVProtcol.CallBackProtocol(this.CB_EVENT_DIG_TRAP_READY_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_DIG_LEVEL_SELECT, new MgrGVProtcol.CallBackProtocol(this.CB_EVENT_CATE_DIG_LEVEL_SELECT_S), null);
	}

	/// <summary>
	/// With a dig event, investigate, supply and info are hidden and millionaire shows unless a
	/// cate event is also on. With only a cate event, supply is the only one of these four that
	/// shows. With neither event, all show except millionaire.
	/// </summary>
	protected bool IsOpenInvestigate()
	{
		return !MgrGVPlayer.EVENT_LIST.IsDigEvent() && !MgrGVPlayer.EVENT_LIST.IsCateEvent();
	}

	protected bool IsOpenObtain()
	{
		return !MgrGVPlayer.EVENT_LIST.IsDigEvent();
	}

	protected bool IsOpenInfo()
	{
		return !MgrGVPlayer.EVENT_LIST.IsDigEvent() && !MgrGVPlayer.EVENT_LIST.IsCateEvent();
	}

	protected bool IsOpenMillionaire()
	{
		return MgrGVPlayer.EVENT_LIST.IsDigEvent() && !MgrGVPlayer.EVENT_LIST.IsCateEvent();
	}

	protected bool FUNC_BTN_INVESTIGATE(int _type, object _param)
	{
		bool result;
		switch (_type)
		{
		// Only command type 0 is handled; other types return false.
		case 0:
		{
			int nCost = 5;
			string text;
			// With a positive collection effect the prompt shows the lowered cost; otherwise a
			// fixed message is used. _param is passed on into the prompt.
			if (MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL > 0)
			{
				nCost = Mathf.Max(0, nCost - MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL);
				text = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_ADV_BASE_INVEST_YESNO_CE, nCost);
			}
			else
			{
				text = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_BASE_INVEST_YESNO);
			}
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, text, DefsCol.UI, _param);
			GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.FUNC_INVESTIGATE_YES), null, false, true);
			result = true;
			break;
		}
		default:
			result = false;
			break;
		}
		return result;
	}

	protected bool FUNC_BTN_INFO(int _type, object _param)
	{
		bool result;
		switch (_type)
		{
		case 0:
			this.CreateDetail();
			result = true;
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	protected bool FUNC_BTN_EXPLORE(int _type, object _param)
	{
		bool result;
		switch (_type)
		{
		case 0:
			// Explore does three different things: a dig event asks the server to prepare a trap,
			// a cate event asks for level selection, and otherwise the ruin list opens at once
			// after a window lock is taken.
			if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
			{
				MgrGVProtcol.Send(E_PROTO.EVENT_DIG_TRAP_READY, new JSONPack());
			}
			else if (MgrGVPlayer.EVENT_LIST.IsCateEvent())
			{
				MgrGVProtcol.Send(E_PROTO.EVENT_CATE_DIG_LEVEL_SELECT, new JSONPack());
			}
			else
			{
				MgrWnd.LockAdd();
				this.CreateRuinList(E_LIST_RTS.RUIN_SELECT, 0, null, null);
			}
			result = true;
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	protected bool CB_EVENT_DIG_TRAP_READY_S(E_PROTO _proto, object _param)
	{
		S_RECV_EVENT_DIG_TRAP_READY_DATA s_RECV_EVENT_DIG_TRAP_READY_DATA = _param as S_RECV_EVENT_DIG_TRAP_READY_DATA;
		// Event dig data is stored before the vital check, because REQUIRE_VITAL is read from it.
		MgrGVPlayer.EVENT_DIG.Init(s_RECV_EVENT_DIG_TRAP_READY_DATA.GET_EVENT_DIG_STD());
		if (MgrGVPlayer.STATUS.WATER >= MgrGVPlayer.EVENT_DIG.REQUIRE_VITAL)
		{
			string strStartMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_EXCAVATE_START_YN, MgrGVPlayer.EVENT_DIG.REQUIRE_VITAL);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strStartMes, DefsCol.UI);
			GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.FUNC_EVENT_DIG_START_Y), null, false, true);
		}
		else
		{
			string strShortMes = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
			// Too little water opens the vital charge window with a shortage message instead of
			// the start prompt.
			GVChargeVital.Create(null, null, this, strShortMes);
		}
		return true;
	}

	protected bool CB_EVENT_CATE_DIG_LEVEL_SELECT_S(E_PROTO _proto, object _param)
	{
		S_RECV_EVENT_CATE_DIG_LEVEL_SELECT_DATA s_RECV_EVENT_CATE_DIG_LEVEL_SELECT_DATA = _param as S_RECV_EVENT_CATE_DIG_LEVEL_SELECT_DATA;
		// Takes a window lock and opens the list for the returned ruin, passing its open-level and
		// new flags.
		MgrWnd.LockAdd();
		this.CreateRuinList(E_LIST_RTS.EVENT_CATE_LEVEL_SELECT, s_RECV_EVENT_CATE_DIG_LEVEL_SELECT_DATA.RUIN_ID, s_RECV_EVENT_CATE_DIG_LEVEL_SELECT_DATA.OPEN_FLAG, s_RECV_EVENT_CATE_DIG_LEVEL_SELECT_DATA.NEW_FLAG);
		return true;
	}

	protected bool FUNC_BTN_SUPPLY(int _type, object _param)
	{
		bool result;
		switch (_type)
		{
		case 0:
		{
			// The prompt shows current and maximum food.
			string text = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_FOODSUPPLY_YN, MgrGVPlayer.STATUS.FOOD.ToString(), MgrGVPlayer.STATUS.FOOD_MAX.ToString());
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, text, DefsCol.UI, _param);
			GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.FUNC_SUPPLY_YES), null, false, true);
			result = true;
			break;
		}
		default:
			result = false;
			break;
		}
		return result;
	}

	protected bool FUNC_BTN_MILLIONAIRE(int _type, object _param)
	{
		bool result;
		switch (_type)
		{
		case 0:
			// The reply is handled by CB_EVENT_DIG_SUBJECT_READY_S, which changes the scene.
			MgrGVProtcol.Send(E_PROTO.EVENT_DIG_SUBJECT_READY, new JSONPack());
			result = true;
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	protected void FUNC_INVESTIGATE_YES(object _param)
	{
		// The check here uses the same cost that was shown in the prompt: 5 minus the collection
		// effect, never below 0.
		int nCost = 5;
		if (MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL > 0)
		{
			nCost = Mathf.Max(0, nCost - MgrGVPlayer.FLEET.FLEET_COLLECTION.CURRENT_COLLECTION.EFFECT_VAL);
		}
		if (GVWndPlayerStatus.GetPlayerStatusCurVital() < nCost)
		{
			string text = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
			GVChargeVital.Create(null, null, this, text);
		}
		else
		{
			// The flag is set before the still animation starts and the request is sent, so a
			// reply arriving during the animation is held rather than shown over it.
			this.m_bProduct = true;
			GVProductStillEvent.Emit(this.ID_PRODUCT_INVESTIGATE, this, 1);
			S_SEND_INVESTIGATE_EXEC_DATA param = new S_SEND_INVESTIGATE_EXEC_DATA();
			MgrGVProtcol.Send(E_PROTO.INVESTIGATE_EXEC, param);
		}
	}

	protected bool CB_INVESTIGATE_S(E_PROTO _proto, object _param)
	{
		// The reply is always stored; it is processed now only if the animation has already
		// finished, otherwise FUNC_WND_PRODUCT processes it when the animation ends.
		this.m_rRecv = (_param as S_RECV_INVESTIGATE_EXEC_DATA);
		if (!this.m_bProduct)
		{
			this.InvestigateProcess();
		}
		return true;
	}

	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		bool result;
		// Only command type 23 from the still animation is handled: it removes the animation,
		// clears the flag and processes the reply if one has arrived.
		if (_type != 23)
		{
			result = false;
		}
		else
		{
			MgrWnd.FindDestroy(this.ID_PRODUCT_INVESTIGATE);
			this.m_bProduct = false;
			if (this.m_rRecv != null)
			{
				this.InvestigateProcess();
			}
			result = true;
		}
		return result;
	}

	protected void InvestigateProcess()
	{
		// Compares the old present count with the reply's count before STATUS.Init replaces the
		// old one; a higher count opens the present window.
		if (MgrGVPlayer.STATUS.PRESENT_NUM < this.m_rRecv.PLAYER_NOTICE_PRESENT_NUM)
		{
			GVWndPresentAdd.Create(false);
		}
		MgrGVPlayer.STATUS.Init(this.m_rRecv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVPlayer.ALBUM_LIST.InitDiscover(this.m_rRecv.GET_ALBUM_DISCOVER());
		MgrGVQuest.Inst.SetClearQuestID(this.m_rRecv.QUEST_CLEAR_ID);
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(this.m_rRecv.BEGINNER_CHALLENGE_NINA_FLAG);
		MgrWnd.LockAdd();
		// Any earlier result window is destroyed first, since the same id is reused; the new one
		// gets the reply as its PARAM.
		MgrWnd.FindDestroy(this.ID_WND_RESULT);
		InfoWnd resultInfo = new InfoWnd(this.ID_WND_RESULT, 0, 0, GVWndRuinInvestigate.CalcWidth(), GVWndRuinInvestigate.CalcHeight(), this)
		{
			PARAM = this.m_rRecv,
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
			PARAM_SUBUI = new WndParamSubUIC(0, 0, GVWndRuinInvestigate.CalcWidth(), GVWndRuinInvestigate.CalcHeight())
		};
		MgrWnd.CreateSubUI<GVWndRuinInvestigate>(resultInfo, 2);
		// The ruin list is reloaded before the explore button is rechecked, because that check
		// reads RUIN_LIST.
		MgrGVPlayer.RUIN_LIST.Init(this.m_rRecv.GET_RUIN());
		this.UpdateDigButtonStatus();
		MgrGVPlayer.QUEST_LIST.Init(this.m_rRecv.GET_QUEST(), false);
		// Clearing the reply keeps FUNC_WND_PRODUCT from processing it a second time.
		this.m_rRecv = null;
	}

	protected bool FUNC_INVESTIGATE_RESULT_CONFIRM(int _type, object _param)
	{
		bool result;
		switch (_type)
		{
		// Type 23 from the result window sends another investigation directly, with no cost check
		// or animation; m_bProduct is false here, so the reply is processed as soon as it arrives.
		case 23:
		{
			this.CreateInfo(false);
			S_SEND_INVESTIGATE_EXEC_DATA param = new S_SEND_INVESTIGATE_EXEC_DATA();
			MgrGVProtcol.Send(E_PROTO.INVESTIGATE_EXEC, param);
			result = true;
			break;
		}
		case 24:
			this.CreateInfo(false);
			// Type 24 closes out the result: the info panel is rebuilt and the quest clear chat
			// runs only if any quest was cleared.
			if (MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0)
			{
				MgrGVChat.Inst.CallQuestClearChat();
			}
			result = true;
			break;
		default:
			result = false;
			break;
		}
		return result;
	}

	protected void FUNC_SUPPLY_YES(object _param)
	{
		// Full food only shows a notice whose callback does nothing; less than 10 vital opens the
		// charge window; otherwise the supply request is sent.
		if (MgrGVPlayer.STATUS.FOOD_MAX == MgrGVPlayer.STATUS.FOOD)
		{
			string strEnoughMes = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_RECOVER_ENOUGH);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strEnoughMes, DefsCol.UI);
			GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(GVWndRuinView.FUNC_CONFIRM_CALLBACK), null, false, true);
		}
		else if (GVWndPlayerStatus.GetPlayerStatusCurVital() < 10)
		{
			string strShortMes = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
			GVChargeVital.Create(null, null, this, strShortMes);
		}
		else
		{
			MgrGVProtcol.Send(E_PROTO.SUPPLY_EXEC, new JSONPack());
		}
	}

	protected static void FUNC_CONFIRM_CALLBACK(object _param)
	{
	}

	protected bool CB_SUPPLY_EXEC_S(E_PROTO _proto, object _param)
	{
		S_RECV_SUPPLY_EXEC_DATA s_RECV_SUPPLY_EXEC_DATA = _param as S_RECV_SUPPLY_EXEC_DATA;
		MgrGVPlayer.STATUS.Init(s_RECV_SUPPLY_EXEC_DATA.GET_PLAYER());
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(s_RECV_SUPPLY_EXEC_DATA.BEGINNER_CHALLENGE_NINA_FLAG);
		GVWndPlayerStatus.NotifyUpdate();
		S_INFO_LOG s_INFO_LOG = new S_INFO_LOG();
		if (s_INFO_LOG != null)
		{
			// The log gets the FOOD value from the reply and the player's food after the update.
			s_INFO_LOG.SetFoodInfo(s_RECV_SUPPLY_EXEC_DATA.FOOD, MgrGVPlayer.STATUS.FOOD);
			// When the result text finishes, EndDestroyCatch destroys it and rebuilds the info
			// panel with a fade-in.
			GVChildVoyageResultText.Create(s_INFO_LOG, 0, new S_INFO_TWEEN_BASE.END_FUNCTON(this.EndDestroyCatch));
		}
		WndBase x = MgrWnd.Find(this.ID_WND_INFOMATION);
		if (null != x)
		{
			// The old info panel fades to 0 over 0.5 seconds and is destroyed at the end of the
			// fade.
			x.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 0.5f, new S_INFO_TWEEN_BASE.END_FUNCTON(S_INFO_TWEEN_BASE.EndDestroy), 0f);
		}
		return true;
	}

	protected void EndDestroyCatch(WndBase wndTarget, float fParam)
	{
		wndTarget.Destroy();
		this.CreateInfo(true);
	}

	protected bool CB_SUPPLY_EXEC_F(E_PROTO _proto, object _param)
	{
		S_RECV_SUPPLY_EXEC_DATA s_RECV_SUPPLY_EXEC_DATA = _param as S_RECV_SUPPLY_EXEC_DATA;
		// A failed supply is only logged; no window opens.
		Debug.LogError(s_RECV_SUPPLY_EXEC_DATA.PROTO_RESULT);
		return true;
	}

	protected bool CB_EVENT_DIG_SUBJECT_READY_S(E_PROTO _proto, object _param)
	{
		// The raw reply is also kept in MgrGVRecv before the dig data, history and items are
		// loaded and scene 29 is set as the next scene.
		MgrGVRecv.SetData(_proto, _param);
		S_RECV_EVENT_DIG_SUBJECT_READY_DATA s_RECV_EVENT_DIG_SUBJECT_READY_DATA = _param as S_RECV_EVENT_DIG_SUBJECT_READY_DATA;
		MgrGVPlayer.EVENT_DIG.Init(s_RECV_EVENT_DIG_SUBJECT_READY_DATA.GET_EVENT_DIG_STD());
		MgrGVPlayer.EVENT_DIG.InitHistory(s_RECV_EVENT_DIG_SUBJECT_READY_DATA.GET_EVENT_DIG_HISTORY());
		MgrGVPlayer.ITEM_LIST.Init(s_RECV_EVENT_DIG_SUBJECT_READY_DATA.GET_ITEM());
		MgrScene.SetNext(29);
		return true;
	}

	protected void UpdateDigButtonStatus()
	{
		WndBase wndBase = MgrWnd.Find(this.ID_BTN_EXPLORE);
		if (wndBase == null)
		{
			return;
		}
		int pointID = MgrGVPlayer.FLEET.POINT_ID;
		// Points above 10000 always enable explore. Otherwise, no explorable ruins disables it,
		// and fewer than 18 dig points enables it only during the dig tutorial. For example, point
		// 500 with two explorable ruins, 12 dig points and no tutorial gives a disabled button.
		if (pointID > 10000)
		{
			wndBase.SetEnable(true, true);
		}
		else if (MgrGVPlayer.RUIN_LIST.GetEnableExploreList(pointID, true).Count == 0)
		{
			wndBase.SetEnable(false, true);
		}
		else if (MgrGVPlayer.STATUS.DIG_POINT < 18)
		{
			if (TBL_TUTORIAL.IsDigTutorial())
			{
				wndBase.SetEnable(true, true);
			}
			else
			{
				wndBase.SetEnable(false, true);
			}
		}
		else
		{
			wndBase.SetEnable(true, true);
		}
	}

	public override void ShowPortParts()
	{
		// The info panel is a separate window, so it is shown and hidden along with the base port
		// parts.
		WndBase x = MgrWnd.Find(this.ID_WND_INFOMATION);
		if (null != x)
		{
			x.Show();
		}
		base.ShowPortParts();
	}

	public override void HidePortParts()
	{
		WndBase x = MgrWnd.Find(this.ID_WND_INFOMATION);
		if (null != x)
		{
			x.Hide();
		}
		base.HidePortParts();
	}

	protected void CreateInfo(bool bFade = false)
	{
		// No info panel is built during a dig or cate event, the same states that hide the info
		// button.
		if (MgrGVPlayer.EVENT_LIST.IsDigEvent() || MgrGVPlayer.EVENT_LIST.IsCateEvent())
		{
			return;
		}
		// The old panel is destroyed so the id is reused by exactly one window; the panel's height
		// depends on IsGoldRash(true).
		MgrWnd.FindDestroy(this.ID_WND_INFOMATION);
		bool bDirty = MgrGVPlayer.STATUS.IsGoldRash(true);
		InfoWnd infoPanel = new InfoWnd(this.ID_WND_INFOMATION, this.WIN_POS_X, this.WIN_POS_Y, GVWndRuinInfo.CalcWidth(), GVWndRuinInfo.CalcHeight(bDirty), this);
		WndBase wndBase = MgrWnd.CreateWindow<GVWndRuinInfo>(infoPanel);
		if (bFade)
		{
			// With bFade the panel starts fully transparent and tweens to opaque over 0.5 seconds.
			wndBase.SetAlpha(0f);
			wndBase.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, 0.5f, null, 0f);
		}
	}

	protected void CreateDetail()
	{
		MgrWnd.FindDestroy(this.ID_WND_DETAIL);
		int width = GVWndRuinDetail.CalcWidth();
		int height = GVWndRuinDetail.CalcHeight();
		// The detail window opens as a modal at 294, 79, with a 960 by 600 sub UI area.
		InfoWnd cInfoWnd = new InfoWnd(this.ID_WND_DETAIL, 294, 79, width, height, this)
		{
			PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null, true)
		};
		MgrWnd.CreateModal<GVWndRuinDetail>(cInfoWnd, null, false);
	}

	protected void CreateRuinList(E_LIST_RTS _eType, int _nRuinID, byte[] _aOpenLevel = null, byte[] _aNewFlag = null)
	{
		// Any open list is replaced. Size depends on the list type, and the sub UI height adds the
		// button margin below the list.
		MgrWnd.FindDestroy(this.ID_WND_RUIN_LIST);
		int nWidth = GVWndRuinList.CalcWidth(_eType);
		int nHeight = GVWndRuinList.CalcHeight(_eType);
		InfoWnd infoWnd = new InfoWnd(this.ID_WND_RUIN_LIST, 0, 0, nWidth, nHeight, this);
		GVWPRuinList param = new GVWPRuinList(_eType, _nRuinID, E_LIST_RCS.DIG, 0, _aOpenLevel, _aNewFlag);
		infoWnd.PARAM = param;
		infoWnd.PARAM_SUBUI = new WndParamSubUI(this.WIN_SELECT_X, this.WIN_SELECT_Y, nWidth, nHeight + GVWndRuinList.CalcBtnMargin(), null, false);
		infoWnd.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		MgrWnd.CreateSubUI<GVWndRuinList>(infoWnd, 2);
	}

	protected bool FUNC_WND_RUIN_LIST(int _type, object _param)
	{
		bool result;
		if (_type != 24)
		{
			result = false;
		}
		else
		{
			// Type 24 reopens the list in level select for the ruin given by _param; its text must
			// parse as an int, or int.Parse throws.
			this.CreateRuinList(E_LIST_RTS.LEVEL_SELECT, int.Parse(_param.ToString()), null, null);
			result = true;
		}
		return result;
	}

	protected void FUNC_EVENT_DIG_START_Y(object rParam)
	{
		// The start callback is registered right before each send, so the reply always reaches
		// CB_EVENT_DIG_START_S.
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIG_START, new MgrGVProtcol.CallBackProtocol(this.CB_EVENT_DIG_START_S), null);
		MgrGVProtcol.Send(E_PROTO.EVENT_DIG_START, new JSONPack());
	}

	protected void FUNC_EVENT_DIG_CONFIRM(object rParam)
	{
	}

	protected bool CB_EVENT_DIG_START_S(E_PROTO eProto, object rParam)
	{
		S_RECV_EVENT_DIG_START_DATA s_RECV_EVENT_DIG_START_DATA = rParam as S_RECV_EVENT_DIG_START_DATA;
		// A reply of the wrong type or null is ignored and still reported as handled.
		if (s_RECV_EVENT_DIG_START_DATA == null)
		{
			return true;
		}
		MgrGVPlayer.STATUS.Init(s_RECV_EVENT_DIG_START_DATA.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVDig.Inst.Init(s_RECV_EVENT_DIG_START_DATA);
		// Player status and dig manager are set up from the reply before scene 19 is set as the
		// next scene.
		MgrScene.SetNext(19);
		return true;
	}

	protected void CheckOfficerCollection()
	{
		MgrGVProtcol.RegCallBack(E_PROTO.OFFICER_COLLECTION_CHECK, new MgrGVProtcol.CallBackProtocol(this.CB_OFFICER_COLLECTION_CHECK_S), null);
		S_SEND_OFFICER_COLLECTION_CHECK_DATA s_SEND_OFFICER_COLLECTION_CHECK_DATA = new S_SEND_OFFICER_COLLECTION_CHECK_DATA();
		// The request asks for effect kind 2 only.
		s_SEND_OFFICER_COLLECTION_CHECK_DATA.EFFECT_KIND = new int[]
		{
			2
		};
		MgrGVProtcol.Send(E_PROTO.OFFICER_COLLECTION_CHECK, s_SEND_OFFICER_COLLECTION_CHECK_DATA);
	}

	protected bool CB_OFFICER_COLLECTION_CHECK_S(E_PROTO _proto, object _param)
	{
		S_RECV_OFFICER_COLLECTION_CHECK_DATA s_RECV_OFFICER_COLLECTION_CHECK_DATA = _param as S_RECV_OFFICER_COLLECTION_CHECK_DATA;
		int[] cOLLECTION_ID = s_RECV_OFFICER_COLLECTION_CHECK_DATA.COLLECTION_ID;
		int[] eFFECT_VAL = s_RECV_OFFICER_COLLECTION_CHECK_DATA.EFFECT_VAL;
		S_INFO_COLLECTION_EFFECT s_INFO_COLLECTION_EFFECT = new S_INFO_COLLECTION_EFFECT();
		// Only the first returned collection is used. An empty reply still sets a new effect
		// object with its fields unset, replacing any earlier effect read by the cost checks.
		if (cOLLECTION_ID.Length > 0)
		{
			s_INFO_COLLECTION_EFFECT.COLLECTION_ID = cOLLECTION_ID[0];
			s_INFO_COLLECTION_EFFECT.EFFECT_VAL = eFFECT_VAL[0];
		}
		MgrGVPlayer.FLEET.FLEET_COLLECTION.SetCurrentCollection(s_INFO_COLLECTION_EFFECT);
		return true;
	}
}
