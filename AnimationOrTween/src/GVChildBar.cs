/*
 * Runs the bar screen. It builds a column of command buttons for the bar master, the idle NPC or
 * the sea-search help. It routes button presses and chat-menu results to handlers, sends requests
 * through MgrGVProtcol and writes the replies into MgrGVPlayer state. OnCreate picks the region
 * and NPC ids, then starts either the blueprint upgrade-chance dialogue (when KEYMAN_FLAG is set)
 * or the normal greeting, and registers the command and protocol callbacks. Chat messages are
 * given menu ids equal to E_BAR_COMMAND values, which FUNC_CHAT_CALLBACK switches on to continue a
 * flow. After an idle action, CallNextEffect chains the skill effect, the present talk and the
 * chart mission, and each product window calls it again when it closes; treasure-map dialogs from
 * idle replies wait in flags until Update finds no chat system object.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVChildBar : ChildBase
{
	/// <summary>
	/// Bar command codes. Their integer values are also the menu ids passed to SetChatMessage in
	/// this class (18 is BAR_D_CHANCE, 20 is BAR_D_CHANCE_CLOSE), so inserting or reordering
	/// members would change which FUNC_CHAT_CALLBACK case each existing chat number reaches.
	/// </summary>
	public enum E_BAR_COMMAND
	{
		BAR_NONE,
		BAR_CREW_ADD,
		BAR_LOYALTY,
		BAR_IDLE,
		BAR_IDLE_PRESENT,
		BAR_OWNER,
		BAR_EMPLOY,
		BAR_CREW_ADD_END,
		BAR_LOYALTY_END,
		BAR_KEYMAP,
		BAR_SEASEARCH,
		BAR_SEASEARCH_HELP2,
		BAR_SEASEARCH_HELP3,
		BAR_SEASEARCH_HELP4,
		BAR_SEASEARCH_HELP5,
		BAR_SEASEARCH_BACK,
		IDLE_PRESENT_B,
		IDLE_STORY_B,
		BAR_D_CHANCE,
		BAR_D_CHANCE_EXEC,
		BAR_D_CHANCE_CLOSE
	}

	/// <summary>
	/// Idle actions. The value travels as element 0 of the int[] placed in the yes/no dialog by
	/// CreateIdleSelect and is cast back in FUNC_IDLE_COMMAND_CALLBACK and FUNC_IDLE_NONE_CALLBACK.
	/// </summary>
	public enum E_IDLE_COMMAND
	{
		CANCEL,
		HINT,
		DRINK,
		PRESENT,
		STORY
	}

	/// <summary>
	/// Which NPC's menu MakeFooter last built; FUNC_ORGANIZE_TREASURE_MAP_WINDOW reads it to
	/// rebuild that menu after the treasure-map window closes.
	/// </summary>
	public enum E_NPC_KIND
	{
		NONE,
		BAR_MASTER,
		BAR_IDLE,
		DAVINCH
	}

	/// <summary>
	/// Each ID field takes a fresh id from MgrWnd.GetNewWindowID when the instance is constructed;
	/// the same id creates the button or window, registers its handler in OnCreate and finds or
	/// destroys it later.
	/// </summary>
	private int ID_BTN_BAR_CREW_ADD = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_LOYALTY = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_IDLE = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_OWNER = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_EMPLOY = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_KEYMAP = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_SEASEARCH = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_SEASEARCH_HELP2 = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_SEASEARCH_HELP3 = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_SEASEARCH_HELP4 = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_SEASEARCH_HELP5 = MgrWnd.GetNewWindowID();

	private int ID_BTN_BAR_SEASEARCH_BACK = MgrWnd.GetNewWindowID();

	private int ID_BTN_IDLE_CANCEL = MgrWnd.GetNewWindowID();

	private int ID_BTN_IDLE_STORY = MgrWnd.GetNewWindowID();

	private int ID_BTN_IDLE_PRESENT = MgrWnd.GetNewWindowID();

	private int ID_BTN_IDLE_DRINK = MgrWnd.GetNewWindowID();

	private int ID_BTN_IDLE_HINT = MgrWnd.GetNewWindowID();

	private int ID_WND_IDLE_PRESENT = MgrWnd.GetNewWindowID();

	private int ID_WND_IDLE_STORY = MgrWnd.GetNewWindowID();

	private int ID_WND_IDLE_REWARD = MgrWnd.GetNewWindowID();

	private int ID_PRODUCT_LOYAL = MgrWnd.GetNewWindowID();

	private int ID_WND_SKILL_EMIT = MgrWnd.GetNewWindowID();

	private int ID_WND_CHART_MISSION = MgrWnd.GetNewWindowID();

	private int ID_WND_UPGRADE_BLUEPRINT = MgrWnd.GetNewWindowID();

	private int ID_BTN_ORGANIZE_ABORT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// NPC id of the bar master, chosen per region in OnCreate and passed to the NPC panel and as
	/// the speaker of bar master chat messages.
	/// </summary>
	private int m_nBarOwnerID;

	/// <summary>
	/// IMAGE_ID of the player's idle from fix data; stays 0 when MgrGVPlayer.IDLE.ID is 0 or has no
	/// fix record, and IsOpen then leaves out the idle button.
	/// </summary>
	private int m_nBarIdleID;

	/// <summary>
	/// Speaker id used for every chat message of the blueprint upgrade flow.
	/// </summary>
	private int m_nKeymanID = 52;

	/// <summary>
	/// Copied from MAX_INT_TYPE of the last idle reply. When it is nonzero, CallNextEffect speaks a
	/// present line (1 picks MAXPRESENT_OK_00, other values RANDPRESENT_OK_00) and BAR_IDLE_PRESENT
	/// emits the reward product, then resets it to 0.
	/// </summary>
	private byte m_nIntType;

	/// <summary>
	/// Copied from CHART_MISSION of the last idle reply; when it is nonzero and no present talk is
	/// pending, CallNextEffect starts the chart mission product, which clears it.
	/// </summary>
	private byte m_nChartMission;

	/// <summary>
	/// Pending skill effect, filled from a story or present reply or from the idle's avoid-skill
	/// data; CallNextEffect consumes both fields and zeroes them once the skill window is created.
	/// </summary>
	private ulong m_nSkillOfficerUID;

	private ushort m_nSkillID;

	/// <summary>
	/// Starts as BAR_MASTER; MakeFooter updates it for each menu it builds, so sea search also
	/// counts as BAR_MASTER.
	/// </summary>
	private GVChildBar.E_NPC_KIND m_eNpcKind = GVChildBar.E_NPC_KIND.BAR_MASTER;

	/// <summary>
	/// Region of the current port from GetCulture. It picks the bar master NPC id, the wording
	/// DefsBarTalk.ShiftMaster uses and the ISLAM message variants for MIDDLE_EAST.
	/// </summary>
	private E_QUEST_BAR_MASTER_NATION m_eCulture = E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_EUROPE;

	/// <summary>
	/// Set when a crew recovery reply arrives and never cleared here, so UpdateEnable keeps the
	/// recovery button disabled for the rest of this screen.
	/// </summary>
	private bool m_bEmployCrew;

	/// <summary>
	/// Sent as COST_TYPE with the upgrade request; FUNC_WND_UPGRADE_BLUEPRINT resets it to INVALID
	/// each time a pair is chosen.
	/// </summary>
	private E_SHIP_COST_TYPE m_eUpgradeCostType;

	/// <summary>
	/// NPC portrait and speech panel created in OnCreate; talk that needs no menu is shown through
	/// SetMessage on it.
	/// </summary>
	private GVChildNPCTop m_rNPCTop;

	/// <summary>
	/// One-shot intimacy effect; EmitIdleEffect destroys the previous one before it creates the
	/// next.
	/// </summary>
	private GVWnd2DEffect m_rEffect;

	/// <summary>
	/// Looping intimacy effect shown with the idle menu; FUNC_BTN_IDLE_CANCEL destroys it and sets
	/// the field to null.
	/// </summary>
	private GVWnd2DEffect m_rEffectLoop;

	/// <summary>
	/// Blueprint pair from the upgrade window: index 0 is the base and index 1 the source. The
	/// upgrade request and the success dialog both read it.
	/// </summary>
	private S_INFO_SHIP_BLUEPRINT[] m_arBluePrintList;

	/// <summary>
	/// Last crew recovery reply, kept so BAR_CREW_ADD_END can show its treasure-map dialog after
	/// the recovery chat ends.
	/// </summary>
	private S_RECV_CHARGE_DATA m_rRecvCharge;

	/// <summary>
	/// Last loyalty reply, kept so FUNC_LOYALTY_CALLBACK can show its treasure-map dialog after the
	/// result dialog is closed.
	/// </summary>
	private S_RECV_BAR_LOYALTY_DATA m_rRecvLoyalty;

	private GVWPTreasureMapDetail m_rTreasureMapParam;

	/// <summary>
	/// Treasure-map dialogs requested by talk, story or present replies. Update shows them once no
	/// GVChildChatSys exists and clears the flag of the dialog it showed.
	/// </summary>
	private bool m_bDispGetTreasureMap;

	private bool m_bDispOrganizeTreasureMap;

	/// <summary>
	/// Map id from the latest reply and the chart id found for it in TREASURE_MAP_LIST; the map
	/// dialogs read the chart id to name the terrain.
	/// </summary>
	private int m_nTreasureMapID;

	private int m_nTreasureMapChartID;

	public GVChildBar()
		: base()
	{
	}

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
		// The deferred map dialogs wait until no GVChildChatSys object can be found, so they open
		// only after the idle's chat has gone.
		GVChildChatSys chatSys = UnityEngine.Object.FindObjectOfType(typeof(GVChildChatSys)) as GVChildChatSys;
		if (chatSys == null)
		{
			// Only one dialog opens per frame: if both flags are set, the get message comes first
			// and the organize confirmation opens on a later frame.
			if (m_bDispGetTreasureMap)
			{
				DispTreasureMapGetMessage();
				m_bDispGetTreasureMap = false;
			}
			else if (m_bDispOrganizeTreasureMap)
			{
				DispTreasureMapOrganizeConfirm();
				m_bDispOrganizeTreasureMap = false;
			}
		}
	}

	public override void OnCreate()
	{
		SetColTransparent(false);
		// The region must be known before the NPC id is chosen below and before any talk text is
		// built.
		m_eCulture = GetCulture();
		// Each listed region has its own bar master id; EUROPE and any other value fall through to
		// the default.
		switch (m_eCulture)
		{
		case E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_MIDDLE_EAST:
			m_nBarOwnerID = 2021;
			break;
		case E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_INDIA:
			m_nBarOwnerID = 2032;
			break;
		case E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_CHINA:
			m_nBarOwnerID = 2058;
			break;
		case E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_TAIWAN:
			m_nBarOwnerID = 2061;
			break;
		case E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_KOREA:
			m_nBarOwnerID = 2065;
			break;
		case E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_JAPAN:
			m_nBarOwnerID = 2067;
			break;
		default:
			m_nBarOwnerID = 2005;
			break;
		}
		// With no idle (ID 0) or no fix record, m_nBarIdleID stays 0 and IsOpen leaves the idle
		// command out of the menu.
		if (MgrGVPlayer.IDLE.ID != 0)
		{
			S_FIX_IDLE fixIdle = MgrGVFix.FindDataIdle(MgrGVPlayer.IDLE.ID);
			if (fixIdle != null)
			{
				m_nBarIdleID = fixIdle.IMAGE_ID;
			}
		}
		// The window with id 16 is looked up as a GVWndFooter and hidden while the bar is shown;
		// nothing happens if it is absent.
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
		if (footer != null)
		{
			footer.Hide();
		}
		m_rNPCTop = GVChildNPCTop.Create(m_nBarOwnerID, this, GVCPNPCTop.E_MODE.NPC, true);
		// A nonzero KEYMAN_FLAG opens the upgrade dialogue instead of the greeting. MakeFooter
		// with BAR_NONE only destroys the buttons, the NPC panel is hidden, and a yes/no chat with
		// menu id 18 (BAR_D_CHANCE) asks whether to go on.
		if (MgrGVPlayer.STATUS.KEYMAN_FLAG != 0)
		{
			MakeFooter(GVChildBar.E_BAR_COMMAND.BAR_NONE);
			List<string> list = new List<string>();
			string mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_START_00);
			list.Add(mes);
			mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_START_01);
			list.Add(mes);
			m_rNPCTop.Hide();
			string mesYesNo = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_YN);
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 18, m_nKeymanID, 0, list, true, mesYesNo);
		}
		else
		{
			SetInitBar();
		}
		// BAR_SEASEARCH_BACK shares FUNC_BTN_IDLE_CANCEL, so leaving sea search restores the bar
		// master view the same way leaving the idle does.
		RegCommand(ID_BTN_BAR_CREW_ADD, FUNC_BTN_BAR_CREW_ADD);
		RegCommand(ID_BTN_BAR_LOYALTY, FUNC_BTN_BAR_LOYALTY);
		RegCommand(ID_BTN_BAR_IDLE, FUNC_BTN_BAR_IDLE);
		RegCommand(ID_BTN_BAR_OWNER, FUNC_BTN_BAR_OWNER);
		RegCommand(ID_BTN_BAR_EMPLOY, FUNC_BTN_BAR_EMPLOY);
		RegCommand(ID_BTN_BAR_KEYMAP, FUNC_BTN_BAR_KEYMAP);
		RegCommand(ID_BTN_BAR_SEASEARCH, FUNC_BTN_BAR_SEASEARCH);
		RegCommand(ID_BTN_BAR_SEASEARCH_HELP2, FUNC_BTN_BAR_SEASEARCH_HELP2);
		RegCommand(ID_BTN_BAR_SEASEARCH_HELP3, FUNC_BTN_BAR_SEASEARCH_HELP3);
		RegCommand(ID_BTN_BAR_SEASEARCH_HELP4, FUNC_BTN_BAR_SEASEARCH_HELP4);
		RegCommand(ID_BTN_BAR_SEASEARCH_HELP5, FUNC_BTN_BAR_SEASEARCH_HELP5);
		RegCommand(ID_BTN_BAR_SEASEARCH_BACK, FUNC_BTN_IDLE_CANCEL);
		RegCommand(ID_BTN_IDLE_CANCEL, FUNC_BTN_IDLE_CANCEL);
		RegCommand(ID_BTN_IDLE_STORY, FUNC_BTN_IDLE_STORY);
		RegCommand(ID_BTN_IDLE_PRESENT, FUNC_BTN_IDLE_PRESENT);
		RegCommand(ID_BTN_IDLE_DRINK, FUNC_BTN_IDLE_DRINK);
		RegCommand(ID_BTN_IDLE_HINT, FUNC_BTN_IDLE_HINT);
		RegCommand(ID_WND_IDLE_PRESENT, FUNC_PRESENT_WINDOW);
		RegCommand(ID_WND_IDLE_STORY, FUNC_STORY_WINDOW);
		RegCommand(ID_WND_IDLE_REWARD, FUNC_REWARD_WINDOW);
		RegCommand(ID_PRODUCT_LOYAL, FUNC_WND_PRODUCT);
		RegCommand(ID_WND_SKILL_EMIT, FUNC_WND_SKILL_EMIT);
		RegCommand(ID_WND_CHART_MISSION, FUNC_WND_CHART_MISSION);
		RegCommand(ID_WND_UPGRADE_BLUEPRINT, FUNC_WND_UPGRADE_BLUEPRINT);
		// 83 is the literal id of the treasure-map window. This registration, its creation in
		// DispDepositMapList and FindDestroy in FUNC_ORGANIZE_TREASURE_MAP_WINDOW must all use the
		// same value.
		RegCommand(83, FUNC_ORGANIZE_TREASURE_MAP_WINDOW);
		// Each CB_*_S method casts its parameter to the matching S_RECV type and writes the reply
		// into MgrGVPlayer before it speaks.
		MgrGVProtcol.RegCallBack(E_PROTO.CHARGE, CB_BAR_CREW_ADD_S, null);
		MgrGVProtcol.RegCallBack(E_PROTO.BAR_LOYALTY, CB_BAR_LOYALTY_S, null);
		MgrGVProtcol.RegCallBack(E_PROTO.IDLE_HINT, CB_IDLE_HINT_S, null);
		MgrGVProtcol.RegCallBack(E_PROTO.IDLE_TALK, CB_IDLE_TALK_S, null);
		MgrGVProtcol.RegCallBack(E_PROTO.IDLE_PRESENT, CB_IDLE_PRESENT_S, null);
		MgrGVProtcol.RegCallBack(E_PROTO.IDLE_STORY, CB_IDLE_STORY_S, null);
		MgrGVProtcol.RegCallBack(E_PROTO.UPGRADE_BLUEPRINT, CB_UPGRADE_S, null);
		base.OnCreate();
	}

	/// <summary>
	/// The bar covers the full window size.
	/// </summary>
	public static int CalcWidth()
	{
		return MgrSystem.MAX_WINDOW_WIDTH;
	}

	public static int CalcHeight()
	{
		return MgrSystem.MAX_WINDOW_HEIGHT;
	}

	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
		// Continues a flow after a chat ends. _menu_id is the number given to SetChatMessage, read
		// as E_BAR_COMMAND. MENU steps go on only when the chat type is MENU and
		// MgrGVChat.Inst.SELECT is true; where a cancel path exists, the other outcomes take it.
		switch ((E_BAR_COMMAND)_menu_id)
		{
		default:
			return;
		case E_BAR_COMMAND.BAR_NONE:
			return;
		// Opening step of the upgrade: on SELECT the upgrade window is created and a prompt is
		// spoken with menu id 0 (BAR_NONE, which leads nowhere); otherwise the cancel message is
		// spoken.
		case E_BAR_COMMAND.BAR_D_CHANCE:
			if (_chat == E_CHAT_TYPE.MENU && MgrGVChat.Inst.SELECT)
			{
				int x = 36;
				int y = 114;
				MgrWnd.CreateWindow<GVWndUpgradeBluePrint>(new InfoWnd(ID_WND_UPGRADE_BLUEPRINT, x, y, GVWndUpgradeBluePrint.CalcWidth(), GVWndUpgradeBluePrint.CalcHeight(), this));
				List<string> list = new List<string>();
				string mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_FIRST);
				list.Add(mes);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 0, m_nKeymanID, 0, list);
			}
			else
			{
				VinciCancelMessage();
			}
			return;
		// Sends the request for the chosen pair, with BASE_BLUEPRINT from index 0, SRC_BLUEPRINT
		// from index 1 and the stored cost type, then closes the window; CB_UPGRADE_S handles the
		// reply. If no pair was stored, nothing is sent.
		case E_BAR_COMMAND.BAR_D_CHANCE_EXEC:
			if (_chat == E_CHAT_TYPE.MENU && MgrGVChat.Inst.SELECT)
			{
				if (m_arBluePrintList != null)
				{
					S_SEND_UPGRADE_BLUEPRINT_DATA send = new S_SEND_UPGRADE_BLUEPRINT_DATA();
					send.BASE_BLUEPRINT = m_arBluePrintList[0].UID.ID;
					UnityEngine.Debug.Log(m_arBluePrintList[0].UID + "              " + m_arBluePrintList[0].UID.ID);
					send.SRC_BLUEPRINT = m_arBluePrintList[1].UID.ID;
					send.COST_TYPE = (int)m_eUpgradeCostType;
					MgrGVProtcol.Send(E_PROTO.UPGRADE_BLUEPRINT, send);
					MgrWnd.FindDestroy(ID_WND_UPGRADE_BLUEPRINT);
				}
			}
			return;
		// Menu id 20 is used by both the cancel message and the result talk, so either one ends
		// here, back at the normal bar greeting.
		case E_BAR_COMMAND.BAR_D_CHANCE_CLOSE:
			MgrWnd.FindDestroy(ID_WND_UPGRADE_BLUEPRINT);
			SetInitBar();
			return;
		case E_BAR_COMMAND.BAR_OWNER:
			return;
		// Reached after an idle chat with menu id 3. A stored avoid skill becomes the pending
		// skill so CallNextEffect plays its effect; otherwise the idle buttons hidden for jealousy
		// talk are shown again.
		case E_BAR_COMMAND.BAR_IDLE:
			if (MgrGVPlayer.IDLE.AVOID_SKILL_ID > 0)
			{
				m_nSkillOfficerUID = MgrGVPlayer.IDLE.AVOID_SKILL_OFFICER_UID;
				m_nSkillID = MgrGVPlayer.IDLE.AVOID_SKILL_ID;
			}
			else
			{
				SetButtonMenuVisible(true);
			}
			CallNextEffect();
			return;
		// After a present line (menu id 4) the reward product is emitted for the stored type. When
		// RecvCommonProcess has raised IN_PB_FLAG, GVWndPresentAdd opens and the flag is lowered.
		case E_BAR_COMMAND.BAR_IDLE_PRESENT:
			MakeIdleReward(m_nIntType);
			if (MgrGVQuest.Inst.IN_PB_FLAG)
			{
				GVWndPresentAdd.Create();
				MgrGVQuest.Inst.InPBFlagOff();
			}
			m_nIntType = 0;
			return;
		case E_BAR_COMMAND.BAR_CREW_ADD:
			if (_chat == E_CHAT_TYPE.MENU && MgrGVChat.Inst.SELECT)
			{
				SendRecoverCrew();
			}
			return;
		// Menu id 7 comes from CB_BAR_CREW_ADD_S, so that reply's treasure-map dialog appears only
		// after the recovery message has been read.
		case E_BAR_COMMAND.BAR_CREW_ADD_END:
			DispTreasureMapGetMessageCharge(m_rRecvCharge);
			return;
		case E_BAR_COMMAND.BAR_LOYALTY:
			if (_chat == E_CHAT_TYPE.MENU && MgrGVChat.Inst.SELECT)
			{
				MgrGVProtcol.Send(E_PROTO.BAR_LOYALTY, new JSONPack());
			}
			return;
		// Menu id 8 comes from CB_BAR_LOYALTY_S; the lock taken here is released in
		// FUNC_WND_PRODUCT when the product reports type 23.
		case E_BAR_COMMAND.BAR_LOYALTY_END:
			MgrWnd.LockAdd();
			GVProductStillEvent.Emit(ID_PRODUCT_LOYAL, this, 3);
			return;
		case E_BAR_COMMAND.BAR_EMPLOY:
			return;
		// Menu id 16 comes from FUNC_BTN_IDLE_PRESENT. On SELECT, the item list opens as a slave
		// window under ID_WND_IDLE_PRESENT, and its choices come back through FUNC_PRESENT_WINDOW.
		case E_BAR_COMMAND.IDLE_PRESENT_B:
		{
			if (MgrGVChat.Inst.SELECT)
			{
				int width = GVWndItemList.CalcWidth();
				int height = GVWndItemList.CalcHeight();
				MgrWnd.CreateWindow<GVWndItemList>(new InfoWnd(ID_WND_IDLE_PRESENT, 51, 114, width, height, this)
				{
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
				});
			}
			else
			{
				IdlePresentCancel();
			}
			return;
		}
		// Menu id 17 comes from FUNC_BTN_IDLE_STORY. On SELECT, the discovery list opens in BAR
		// mode, and its choices come back through FUNC_STORY_WINDOW.
		case E_BAR_COMMAND.IDLE_STORY_B:
		{
			if (MgrGVChat.Inst.SELECT)
			{
				int listWidth = GVWndDiscoverList.CalcWidth();
				int listHeight = GVWndDiscoverList.CalcHeight();
				int listX = 51;
				int listY = 114;
				MgrWnd.CreateWindow<GVWndDiscoverList>(new InfoWnd(ID_WND_IDLE_STORY, listX, listY, listWidth, listHeight, this)
				{
					ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
					PARAM = new GVWPDiscoveryList(GVWPDiscoveryList.E_TYPE.BAR),
					CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
				});
			}
			else
			{
				IdleStoryCancel();
			}
			return;
		}
		}
	}

	/// <summary>
	/// Plays the steps that follow an idle action, one per call. A pending skill wins: its effect
	/// window is created under a lock, and FUNC_WND_SKILL_EMIT calls back here when it closes. With
	/// no skill, the avoid-skill line is spoken, then either a present line with menu id 4 or,
	/// failing that, the chart mission product.
	/// </summary>
	protected void CallNextEffect()
	{
		if (m_nSkillID > 0)
		{
			MgrWnd.LockAdd();
			MgrWnd.FindDestroy(ID_WND_SKILL_EMIT);
			int width = GVProductSkillEmit.CalcWidth();
			int height = GVProductSkillEmit.CalcHeight();
			MgrWnd.CreateSubUI<GVProductSkillEmit>(new InfoWnd(ID_WND_SKILL_EMIT, 0, 0, width, height, this)
			{
				PARAM = new GVPPSkillEmit(new S_INFO_UID(m_nSkillOfficerUID), m_nSkillID),
				PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height)
			}, 2);
			// Cleared so the next call, made from FUNC_WND_SKILL_EMIT, moves on to the other steps
			// instead of creating the skill window again.
			m_nSkillOfficerUID = 0uL;
			m_nSkillID = 0;
		}
		else
		{
			// The avoid-skill fields and jealousy are reset together with the line, so the check
			// does not pass again on a later call.
			if (MgrGVPlayer.IDLE.AVOID_SKILL_ID > 0)
			{
				List<string> list = new List<string>();
				list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.IDLE_JEALOUSY_EVADE_SKILL));
				MgrGVPlayer.IDLE.AVOID_SKILL_OFFICER_UID = 0uL;
				MgrGVPlayer.IDLE.AVOID_SKILL_ID = 0;
				MgrGVPlayer.IDLE.SetJealousy(0);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 3, m_nBarIdleID, 0, list);
			}
			// Present talk comes before the chart mission. The mission runs on a later pass, after
			// BAR_IDLE_PRESENT zeroes m_nIntType and the reward window's close calls back here.
			if (m_nIntType != 0)
			{
				string talk = MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.RANDPRESENT_OK_00);
				if (m_nIntType == 1)
				{
					talk = MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.MAXPRESENT_OK_00);
				}
				List<string> list = new List<string>();
				list.Add(talk);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 4, m_nBarIdleID, 0, list);
			}
			else if (m_nChartMission != 0)
			{
				CreateChartMissionProduct();
			}
		}
	}

	/// <summary>
	/// Resets the screen to the bar master: rebuilds its buttons, puts the owner back on the NPC
	/// panel, greets with a line chosen by peerage and calls DelCheek to undo the SetCheek of the
	/// idle screens.
	/// </summary>
	protected void SetInitBar()
	{
		MakeFooter(GVChildBar.E_BAR_COMMAND.BAR_OWNER);
		List<string> list = new List<string>();
		string item = DefsBarTalk.ShiftMaster(ChkHelloMessage(), m_eCulture);
		list.Add(item);
		m_rNPCTop.UpdateNPC(m_nBarOwnerID, GVCPNPCTop.E_MODE.NPC);
		m_rNPCTop.SetMessage(list);
		m_rNPCTop.DelCheek();
	}

	/// <summary>
	/// Shows the first sea-search help line; the HELP2 to HELP5 buttons give the rest.
	/// </summary>
	protected void SetInitSeaSearch()
	{
		MakeFooter(GVChildBar.E_BAR_COMMAND.BAR_SEASEARCH);
		List<string> list = new List<string>();
		string item = DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_TREASURE_HELP1, m_eCulture);
		list.Add(item);
		m_rNPCTop.SetMessage(list);
	}

	/// <summary>
	/// Peerage of the player's kingdom, read at index Util.IDtoIDX(KINGDOM.ID); 7 or more picks
	/// HELLO_01, anything lower HELLO_00.
	/// </summary>
	protected E_QUEST_BAR_MASTER_TALK_KIND ChkHelloMessage()
	{
		int peerage = MgrGVPlayer.KINGDOM.PEERAGE[Util.IDtoIDX(MgrGVPlayer.KINGDOM.ID)];
		if (peerage >= 7)
		{
			return E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HELLO_01;
		}
		return E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HELLO_00;
	}

	/// <summary>
	/// On type 23 from the loyalty product, this releases the lock taken in BAR_LOYALTY_END,
	/// removes the product and shows the crew quality in a dialog with a text sprite and an effect
	/// attached. Closing the dialog runs FUNC_LOYALTY_CALLBACK, which shows any treasure-map dialog
	/// from the same reply.
	/// </summary>
	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		if (_type == 23)
		{
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_PRODUCT_LOYAL);
			string mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_TREAT_RESULT, MgrGVPlayer.FLEET.CREW_QUALITY.ToString());
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
			int id = 57;
			int cgWidth = MgrGVAtlas.WidthTextCG(id);
			int cgHeight = MgrGVAtlas.HeightTextCG(id);
			GVWndYesNo yesNo = GVWndYesNo.CreateSpace(param, FUNC_LOYALTY_CALLBACK, null, true);
			// The sprite is centred across the dialog at y minus its own height: for a 400-wide
			// dialog and a 120-wide sprite, x is 200 - 60 = 140.
			InfoWnd cgInfo = new IWTextCGSpr(57, (int)(yesNo.INIT_SIZE.x / 2f - cgWidth / 2), -cgHeight, yesNo);
			cgInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			cgInfo.Z = yesNo.GetHighestZ() + 3;
			WndSprite wndSprite = MgrWnd.CreateSpr(cgInfo);
			InfoWnd effectInfo = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndSprite);
			effectInfo.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0f, 0f);
			effectInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			effectInfo.Z = wndSprite.GetHighestZ() - 1;
			MgrWnd.CreateWindow<GVWnd2DEffect>(effectInfo);
			MgrGVSE.Play(E_SE.GOOD);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Silver price of an upgrade: the ship base price scaled by RATIO percent, then times a rank
	/// rate (ranks 1 to 6 give 3, 4, 5, 6, 10, 15). It returns -1 when either fix record is missing
	/// and 0 for a rank outside 1 to 6. Example: price 10000, RATIO 80, rank 3 gives 8000 * 5 =
	/// 40000.
	/// </summary>
	public static int CalcSilverUpgrade(ushort nBase)
	{
		S_FIX_BLUE_PRINT bluePrint = MgrGVFix.FindDataBluePrint(nBase);
		if (bluePrint == null)
		{
			return -1;
		}
		S_FIX_SHIP_BASE shipBase = MgrGVFix.FindDataShipBase(bluePrint.SHIP_ID);
		if (shipBase == null)
		{
			return -1;
		}
		// Integer arithmetic multiplies before dividing: a price of 150 at RATIO 33 gives 4950 /
		// 100 = 49.
		int price = shipBase.PRICE * bluePrint.RATIO / 100;
		int rate = 0;
		switch (bluePrint.RANK)
		{
		case 1:
			rate = 3;
			break;
		case 2:
			rate = 4;
			break;
		case 3:
			rate = 5;
			break;
		case 4:
			rate = 6;
			break;
		case 5:
			rate = 10;
			break;
		case 6:
			rate = 15;
			break;
		}
		price *= rate;
		return price;
	}

	/// <summary>
	/// Upgrade chance in percent, clamped to 0 to 100. It starts from the source's build silver as
	/// a percentage of the base's, divides by twice the rank gap when the base outranks the source,
	/// by 5 for different ships and by a base-rank divisor (1, 3, 5, 10, 20, 30), then multiplies
	/// by any DAVINCI_PROB boost. It returns 0 when a fix record is missing.
	/// </summary>
	public static float CalcProbUpgrade(ushort nBase, ushort nSrc)
	{
		int baseSilver = S_FIX_BLUE_PRINT.GetBuildShipSilver(nBase);
		int srcSilver = S_FIX_BLUE_PRINT.GetBuildShipSilver(nSrc);
		// The ratio is taken in integers before it becomes a float: base 3000 and source 1000 give
		// 100 * 1000 / 3000 = 33, not 33.3.
		float prob = 100 * srcSilver / baseSilver;
		S_FIX_BLUE_PRINT baseBluePrint = MgrGVFix.FindDataBluePrint(nBase);
		if (baseBluePrint == null)
		{
			return 0f;
		}
		S_FIX_BLUE_PRINT srcBluePrint = MgrGVFix.FindDataBluePrint(nSrc);
		if (srcBluePrint == null)
		{
			return 0f;
		}
		int baseRank = baseBluePrint.RANK;
		int srcRank = srcBluePrint.RANK;
		// Example on the same ship: base rank 3, source rank 1 and a ratio of 33 give 33 / 4 =
		// 8.25, and the rank-3 divisor of 5 then gives 1.65 percent.
		if (baseRank - srcRank >= 1)
		{
			prob /= (float)(2 * (baseRank - srcRank));
		}
		if (baseBluePrint.SHIP_ID != srcBluePrint.SHIP_ID)
		{
			prob /= 5f;
		}
		int divisor = 1;
		switch (baseRank)
		{
		case 1:
			divisor = 1;
			break;
		case 2:
			divisor = 3;
			break;
		case 3:
			divisor = 5;
			break;
		case 4:
			divisor = 10;
			break;
		case 5:
			divisor = 20;
			break;
		case 6:
			divisor = 30;
			break;
		}
		prob /= (float)divisor;
		// An effect value of 0 leaves the chance alone; 2 doubles it before the clamp, so 60 would
		// be capped at 100.
		int effectValue = MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue(E_REWARD_LIMITED_TIME_BOOST.DAVINCI_PROB);
		if (effectValue != 0)
		{
			prob *= (float)effectValue;
		}
		prob = Mathf.Clamp(prob, 0f, 100f);
		return prob;
	}

	/// <summary>
	/// Ship name followed by RANK_NAME; empty for ids of 0 or below or when there is no fix record.
	/// </summary>
	public static string GetBluePrintName(int nBluePrintID)
	{
		string name = string.Empty;
		if (nBluePrintID > 0)
		{
			S_FIX_BLUE_PRINT bluePrint = MgrGVFix.FindDataBluePrint(nBluePrintID);
			if (bluePrint != null)
			{
				name = bluePrint.GetShipName() + bluePrint.RANK_NAME;
			}
		}
		return name;
	}

	/// <summary>
	/// Removes the buttons of all three menus (bar master, sea search, idle) so the next menu is
	/// built on an empty column; dialogs and product windows are not touched.
	/// </summary>
	private void DestroyCommands()
	{
		MgrWnd.FindDestroy(ID_BTN_BAR_CREW_ADD);
		MgrWnd.FindDestroy(ID_BTN_BAR_LOYALTY);
		MgrWnd.FindDestroy(ID_BTN_BAR_IDLE);
		MgrWnd.FindDestroy(ID_BTN_BAR_OWNER);
		MgrWnd.FindDestroy(ID_BTN_BAR_EMPLOY);
		MgrWnd.FindDestroy(ID_BTN_BAR_KEYMAP);
		MgrWnd.FindDestroy(ID_BTN_BAR_SEASEARCH);
		MgrWnd.FindDestroy(ID_BTN_BAR_SEASEARCH_HELP2);
		MgrWnd.FindDestroy(ID_BTN_BAR_SEASEARCH_HELP3);
		MgrWnd.FindDestroy(ID_BTN_BAR_SEASEARCH_HELP4);
		MgrWnd.FindDestroy(ID_BTN_BAR_SEASEARCH_HELP5);
		MgrWnd.FindDestroy(ID_BTN_BAR_SEASEARCH_BACK);
		MgrWnd.FindDestroy(ID_BTN_IDLE_CANCEL);
		MgrWnd.FindDestroy(ID_BTN_IDLE_STORY);
		MgrWnd.FindDestroy(ID_BTN_IDLE_PRESENT);
		MgrWnd.FindDestroy(ID_BTN_IDLE_DRINK);
		MgrWnd.FindDestroy(ID_BTN_IDLE_HINT);
	}

	/// <summary>
	/// Clears the column, then builds the menu for _com and records whose menu it is. LOYALTY and
	/// EMPLOY only set the NPC kind, and other values such as BAR_NONE leave the column empty.
	/// </summary>
	private void MakeFooter(GVChildBar.E_BAR_COMMAND _com)
	{
		DestroyCommands();
		switch (_com)
		{
		case GVChildBar.E_BAR_COMMAND.BAR_OWNER:
			OpenBarMain();
			m_eNpcKind = GVChildBar.E_NPC_KIND.BAR_MASTER;
			break;
		case GVChildBar.E_BAR_COMMAND.BAR_IDLE:
			OpenBarIdle();
			m_eNpcKind = GVChildBar.E_NPC_KIND.BAR_IDLE;
			break;
		case GVChildBar.E_BAR_COMMAND.BAR_SEASEARCH:
			OpenBarSeaSearch();
			m_eNpcKind = GVChildBar.E_NPC_KIND.BAR_MASTER;
			break;
		case GVChildBar.E_BAR_COMMAND.BAR_LOYALTY:
		case GVChildBar.E_BAR_COMMAND.BAR_EMPLOY:
			m_eNpcKind = GVChildBar.E_NPC_KIND.BAR_MASTER;
			break;
		}
	}

	/// <summary>
	/// Stacks the open bar master buttons from (488, 154), each 324 by 51 with a 5-pixel gap. y
	/// grows only for buttons that are made, so a skipped command leaves no hole: the second button
	/// made sits at 154 + 56 = 210.
	/// </summary>
	private void OpenBarMain()
	{
		int x = 488;
		int y = 154;
		int width = 324;
		int height = 51;
		int fontSize = MgrSystem.FS_W16;
		Dictionary<E_BAR_COMMAND, int> ids = new Dictionary<E_BAR_COMMAND, int>();
		ids.Add(E_BAR_COMMAND.BAR_OWNER, ID_BTN_BAR_OWNER);
		ids.Add(E_BAR_COMMAND.BAR_IDLE, ID_BTN_BAR_IDLE);
		ids.Add(E_BAR_COMMAND.BAR_EMPLOY, ID_BTN_BAR_EMPLOY);
		ids.Add(E_BAR_COMMAND.BAR_CREW_ADD, ID_BTN_BAR_CREW_ADD);
		ids.Add(E_BAR_COMMAND.BAR_LOYALTY, ID_BTN_BAR_LOYALTY);
		ids.Add(E_BAR_COMMAND.BAR_KEYMAP, ID_BTN_BAR_KEYMAP);
		ids.Add(E_BAR_COMMAND.BAR_SEASEARCH, ID_BTN_BAR_SEASEARCH);
		string mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_COM_TALK);
		string mes2 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_COM_GO_IDLE);
		string mes3 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ALGIERS_PIRATES);
		string mes4 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_COM_SAILOR_RECOVER);
		string mes5 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_COM_TRAET);
		string mes6 = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_01);
		string mes7 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BAR_COM_TALK_MENU_1);
		// Middle East ports use the ISLAM wording for the idle and treat buttons.
		if (m_eCulture == E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_MIDDLE_EAST)
		{
			mes2 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_COM_GO_IDLE_ISLAM);
			mes5 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_COM_TRAET_ISLAM);
		}
		Dictionary<E_BAR_COMMAND, string> texts = new Dictionary<E_BAR_COMMAND, string>();
		texts.Add(E_BAR_COMMAND.BAR_OWNER, mes);
		texts.Add(E_BAR_COMMAND.BAR_IDLE, mes2);
		texts.Add(E_BAR_COMMAND.BAR_EMPLOY, mes3);
		texts.Add(E_BAR_COMMAND.BAR_CREW_ADD, mes4);
		texts.Add(E_BAR_COMMAND.BAR_LOYALTY, mes5);
		texts.Add(E_BAR_COMMAND.BAR_KEYMAP, mes6);
		texts.Add(E_BAR_COMMAND.BAR_SEASEARCH, mes7);
		foreach (KeyValuePair<E_BAR_COMMAND, int> item in ids)
		{
			if (IsOpen(item.Key))
			{
				string text = texts[item.Key];
				InfoWnd infoWnd = new InfoWnd(item.Value, x, y, width, height, this);
				GVWPComBtn btnParam = new GVWPComBtn(E_SYS_BTN.GENERIC_LIST_COM, text);
				btnParam.SetSize(width, height);
				btnParam.SetFontSize(fontSize);
				btnParam.SetFontColor(Color.black);
				infoWnd.PARAM = btnParam;
				GVWndComBtn.CreateFunc(infoWnd);
				y += 5 + height;
			}
		}
		// This runs after creation because UpdateEnable finds the buttons by id.
		UpdateEnable();
	}

	/// <summary>
	/// Same layout as the bar master menu with no IsOpen filter, so all five buttons are made, BACK
	/// last.
	/// </summary>
	private void OpenBarSeaSearch()
	{
		int x = 488;
		int y = 154;
		int width = 324;
		int height = 51;
		int fontSize = MgrSystem.FS_W16;
		Dictionary<E_BAR_COMMAND, int> ids = new Dictionary<E_BAR_COMMAND, int>();
		ids.Add(E_BAR_COMMAND.BAR_SEASEARCH_HELP2, ID_BTN_BAR_SEASEARCH_HELP2);
		ids.Add(E_BAR_COMMAND.BAR_SEASEARCH_HELP3, ID_BTN_BAR_SEASEARCH_HELP3);
		ids.Add(E_BAR_COMMAND.BAR_SEASEARCH_HELP4, ID_BTN_BAR_SEASEARCH_HELP4);
		ids.Add(E_BAR_COMMAND.BAR_SEASEARCH_HELP5, ID_BTN_BAR_SEASEARCH_HELP5);
		ids.Add(E_BAR_COMMAND.BAR_SEASEARCH_BACK, ID_BTN_BAR_SEASEARCH_BACK);
		string mes = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BAR_COM_TALK_MENU_2);
		string mes2 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BAR_COM_TALK_MENU_3);
		string mes3 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BAR_COM_TALK_MENU_4);
		string mes4 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BAR_COM_TALK_MENU_5);
		string mes5 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BAR_COM_TALK_MENU_6);
		Dictionary<E_BAR_COMMAND, string> texts = new Dictionary<E_BAR_COMMAND, string>();
		texts.Add(E_BAR_COMMAND.BAR_SEASEARCH_HELP2, mes);
		texts.Add(E_BAR_COMMAND.BAR_SEASEARCH_HELP3, mes2);
		texts.Add(E_BAR_COMMAND.BAR_SEASEARCH_HELP4, mes3);
		texts.Add(E_BAR_COMMAND.BAR_SEASEARCH_HELP5, mes4);
		texts.Add(E_BAR_COMMAND.BAR_SEASEARCH_BACK, mes5);
		foreach (KeyValuePair<E_BAR_COMMAND, int> item in ids)
		{
			string text = texts[item.Key];
			InfoWnd infoWnd = new InfoWnd(item.Value, x, y, width, height, this);
			GVWPComBtn btnParam = new GVWPComBtn(E_SYS_BTN.GENERIC_LIST_COM, text);
			btnParam.SetSize(width, height);
			btnParam.SetFontSize(fontSize);
			btnParam.SetFontColor(Color.black);
			infoWnd.PARAM = btnParam;
			GVWndComBtn.CreateFunc(infoWnd);
			y += 5 + height;
		}
	}

	/// <summary>
	/// A set 1 bit in EXECUTION_FLAG disables the loyalty button, and a finished crew recovery
	/// disables the recovery button; buttons not on screen are skipped.
	/// </summary>
	private void UpdateEnable()
	{
		if ((MgrGVPlayer.STATUS.EXECUTION_FLAG & 1) != 0)
		{
			GVWndComBtn loyaltyBtn = MgrWnd.Find(ID_BTN_BAR_LOYALTY) as GVWndComBtn;
			if (loyaltyBtn != null)
			{
				loyaltyBtn.SetEnable(false);
			}
		}
		if (m_bEmployCrew)
		{
			GVWndComBtn crewAddBtn = MgrWnd.Find(ID_BTN_BAR_CREW_ADD) as GVWndComBtn;
			if (crewAddBtn != null)
			{
				crewAddBtn.SetEnable(false);
			}
		}
	}

	/// <summary>
	/// Chooses which bar master commands get a button. EMPLOY never does, the idle needs a nonzero
	/// m_nBarIdleID, and KEYMAP needs TRIP_FLAG 1 in the bar-ready data from MgrGVRecv; the rest
	/// always appear.
	/// </summary>
	private bool IsOpen(GVChildBar.E_BAR_COMMAND _com)
	{
		switch (_com)
		{
		case E_BAR_COMMAND.BAR_CREW_ADD:
			return true;
		case E_BAR_COMMAND.BAR_LOYALTY:
			return true;
		case E_BAR_COMMAND.BAR_IDLE:
			if (m_nBarIdleID == 0)
			{
				return false;
			}
			return true;
		case E_BAR_COMMAND.BAR_OWNER:
			return true;
		case E_BAR_COMMAND.BAR_EMPLOY:
			return false;
		case E_BAR_COMMAND.BAR_KEYMAP:
			return MgrGVRecv.GetBarReady().TRIP_FLAG == 1;
		case E_BAR_COMMAND.BAR_SEASEARCH:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Builds the idle menu in the same layout and disables what IsEnable rejects, while CANCEL
	/// stays enabled. It then starts the loop effect for NORMAL, HIGH or MAX intimacy; LOW starts
	/// none. bTwice, passed when returning from the map window, skips the effect step.
	/// </summary>
	private void OpenBarIdle(bool bTwice = false)
	{
		int x = 488;
		int y = 154;
		int width = 324;
		int height = 51;
		int fontSize = MgrSystem.FS_W16;
		Dictionary<E_IDLE_COMMAND, int> ids = new Dictionary<E_IDLE_COMMAND, int>();
		ids.Add(E_IDLE_COMMAND.HINT, ID_BTN_IDLE_HINT);
		ids.Add(E_IDLE_COMMAND.DRINK, ID_BTN_IDLE_DRINK);
		ids.Add(E_IDLE_COMMAND.PRESENT, ID_BTN_IDLE_PRESENT);
		ids.Add(E_IDLE_COMMAND.STORY, ID_BTN_IDLE_STORY);
		ids.Add(E_IDLE_COMMAND.CANCEL, ID_BTN_IDLE_CANCEL);
		string mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_IDLE_COM_HINT);
		string mes2 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_IDLE_COM_TALK);
		string mes3 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_IDLE_COM_PRESENT);
		string mes4 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_IDLE_COM_ADV);
		string mes5 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_IDLE_COM_GO_MASTER);
		if (m_eCulture == E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_MIDDLE_EAST)
		{
			mes5 = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_IDLE_COM_GO_MASTER_ISLAM);
		}
		Dictionary<E_IDLE_COMMAND, string> texts = new Dictionary<E_IDLE_COMMAND, string>();
		texts.Add(E_IDLE_COMMAND.HINT, mes);
		texts.Add(E_IDLE_COMMAND.DRINK, mes2);
		texts.Add(E_IDLE_COMMAND.PRESENT, mes3);
		texts.Add(E_IDLE_COMMAND.STORY, mes4);
		texts.Add(E_IDLE_COMMAND.CANCEL, mes5);
		foreach (KeyValuePair<E_IDLE_COMMAND, int> item in ids)
		{
			string text = texts[item.Key];
			InfoWnd infoWnd = new InfoWnd(item.Value, x, y, width, height, this);
			GVWPComBtn btnParam = new GVWPComBtn(E_SYS_BTN.GENERIC_LIST_COM, text);
			btnParam.SetSize(width, height);
			btnParam.SetFontSize(fontSize);
			btnParam.SetFontColor(Color.black);
			infoWnd.PARAM = btnParam;
			GVWndComBtn btn = GVWndComBtn.CreateFunc(infoWnd);
			if (!IsEnable(item.Key))
			{
				btn.SetEnable(false);
			}
			y += 5 + height;
		}
		S_INFO_IDLE.E_INTIMACY_LV intimacyLevel = MgrGVPlayer.IDLE.GetIntimacyLevel();
		if (bTwice)
		{
			return;
		}
		switch (intimacyLevel)
		{
		case S_INFO_IDLE.E_INTIMACY_LV.NORMAL:
			EmitIdleEffectLoop(E_EFFECT.INTIMACY);
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.HIGH:
			EmitIdleEffectLoop(E_EFFECT.INTIMACY2);
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.MAX:
			EmitIdleEffectLoop(E_EFFECT.INTIMACY3);
			break;
		}
	}

	/// <summary>
	/// Enables the hint, story, present and drink buttons, or disables them all when bDisable is
	/// true, then disables any that IsEnable rejects. It is called with true while an idle dialog
	/// or chat is pending and without it when the flow returns; the cancel button is never changed.
	/// </summary>
	private void UpdateEnableIdle(bool bDisable = false)
	{
		GVWndComBtn hintBtn = MgrWnd.Find(ID_BTN_IDLE_HINT) as GVWndComBtn;
		if (hintBtn != null)
		{
			if (bDisable)
			{
				hintBtn.SetEnable(false);
			}
			else
			{
				hintBtn.SetEnable(true);
			}
			if (!IsEnable(GVChildBar.E_IDLE_COMMAND.HINT))
			{
				hintBtn.SetEnable(false);
			}
		}
		GVWndComBtn storyBtn = MgrWnd.Find(ID_BTN_IDLE_STORY) as GVWndComBtn;
		if (storyBtn != null)
		{
			if (bDisable)
			{
				storyBtn.SetEnable(false);
			}
			else
			{
				storyBtn.SetEnable(true);
			}
			if (!IsEnable(GVChildBar.E_IDLE_COMMAND.STORY))
			{
				storyBtn.SetEnable(false);
			}
		}
		GVWndComBtn presentBtn = MgrWnd.Find(ID_BTN_IDLE_PRESENT) as GVWndComBtn;
		if (presentBtn != null)
		{
			if (bDisable)
			{
				presentBtn.SetEnable(false);
			}
			else
			{
				presentBtn.SetEnable(true);
			}
			if (!IsEnable(GVChildBar.E_IDLE_COMMAND.PRESENT))
			{
				presentBtn.SetEnable(false);
			}
		}
		GVWndComBtn drinkBtn = MgrWnd.Find(ID_BTN_IDLE_DRINK) as GVWndComBtn;
		if (drinkBtn != null)
		{
			if (bDisable)
			{
				drinkBtn.SetEnable(false);
			}
			else
			{
				drinkBtn.SetEnable(true);
			}
			if (!IsEnable(GVChildBar.E_IDLE_COMMAND.DRINK))
			{
				drinkBtn.SetEnable(false);
			}
		}
	}

	/// <summary>
	/// EXECUTION_FLAG masks block actions: 2 blocks drink, 4 present and 8 story. Hint needs at
	/// least one quest, story at least one discovery and present at least one BAR_GIRL item.
	/// </summary>
	private bool IsEnable(GVChildBar.E_IDLE_COMMAND _com)
	{
		switch (_com)
		{
		case E_IDLE_COMMAND.CANCEL:
			return true;
		case E_IDLE_COMMAND.HINT:
			if (MgrGVPlayer.QUEST_LIST.QUEST_ARRAY.Count > 0)
			{
				return true;
			}
			return false;
		case E_IDLE_COMMAND.STORY:
			if ((MgrGVPlayer.STATUS.EXECUTION_FLAG & 8) != 0)
			{
				return false;
			}
			if (MgrGVPlayer.ALBUM_LIST.GetDiscoverCount() > 0)
			{
				return true;
			}
			return false;
		case E_IDLE_COMMAND.PRESENT:
			if ((MgrGVPlayer.STATUS.EXECUTION_FLAG & 4) != 0)
			{
				return false;
			}
			if (MgrGVPlayer.ITEM_LIST.GetItemFromKind(E_ITEM_KIND.BAR_GIRL).Count > 0)
			{
				return true;
			}
			return false;
		case E_IDLE_COMMAND.DRINK:
			if ((MgrGVPlayer.STATUS.EXECUTION_FLAG & 2) != 0)
			{
				return false;
			}
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Region of the fleet's current point, tested in the order shown so the first check that
	/// passes wins; no point record, or no passing check, gives EUROPE.
	/// </summary>
	private E_QUEST_BAR_MASTER_NATION GetCulture()
	{
		S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
		if (point != null)
		{
			if (point.IsIslam())
			{
				return E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_MIDDLE_EAST;
			}
			if (point.IsIndia())
			{
				return E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_INDIA;
			}
			if (point.IsChina())
			{
				return E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_CHINA;
			}
			if (point.IsTaiwan())
			{
				return E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_TAIWAN;
			}
			if (point.IsKorea())
			{
				return E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_KOREA;
			}
			if (point.IsJapan())
			{
				return E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_JAPAN;
			}
		}
		return E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_EUROPE;
	}

	/// <summary>
	/// Creates a 10 by 10 effect at (300, 350) on the NPC panel, one Z below the panel's initial Z;
	/// only the latest one-shot effect is kept.
	/// </summary>
	private void EmitIdleEffect(E_EFFECT _eff)
	{
		if (m_rEffect != null)
		{
			m_rEffect.Destroy();
		}
		InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), 300, 350, 10, 10, m_rNPCTop);
		infoWnd.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, _eff, 0f, 0f);
		infoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoWnd.Z = m_rNPCTop.INIT_INFO.Z - 1;
		m_rEffect = MgrWnd.CreateWindow<GVWnd2DEffect>(infoWnd);
	}

	/// <summary>
	/// Same placement as EmitIdleEffect but tracked in its own field, so a one-shot effect never
	/// removes the loop.
	/// </summary>
	private void EmitIdleEffectLoop(E_EFFECT _eff)
	{
		if (m_rEffectLoop != null)
		{
			m_rEffectLoop.Destroy();
		}
		InfoWnd infoWnd = new InfoWnd(MgrWnd.GetNewWindowID(), 300, 350, 10, 10, m_rNPCTop);
		infoWnd.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, _eff, 0f, 0f);
		infoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoWnd.Z = m_rNPCTop.INIT_INFO.Z - 1;
		m_rEffectLoop = MgrWnd.CreateWindow<GVWnd2DEffect>(infoWnd);
	}

	/// <summary>
	/// Crew recovery costs 40 silver per missing sailor. A full crew or less than 40 silver only
	/// gets a master line. Otherwise a yes/no chat with menu id 1 (BAR_CREW_ADD) offers the
	/// recovery, and confirming it calls SendRecoverCrew.
	/// </summary>
	protected bool FUNC_BTN_BAR_CREW_ADD(int _type, object _param)
	{
		if (_type == 0)
		{
			string talk = string.Empty;
			List<string> list = new List<string>();
			if (MgrGVPlayer.FLEET.GetTotalCrewMax() == MgrGVPlayer.FLEET.CREW_NUM)
			{
				talk = DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_SAILOR_RECOVER_ENOUGH, m_eCulture);
				list.Add(talk);
				m_rNPCTop.SetMessage(list);
				return true;
			}
			if (MgrGVPlayer.STATUS.SILVER < 40)
			{
				talk = DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_SAILOR_RECOVER_CANNOT, m_eCulture);
				list.Add(talk);
				m_rNPCTop.SetMessage(list);
				return true;
			}
			string confirm = string.Empty;
			// When silver is short, the offer shrinks to what can be paid: 30 missing sailors cost
			// 1200, but with 500 silver the offer is 500 / 40 = 12 sailors for 480.
			int cost = (MgrGVPlayer.FLEET.GetTotalCrewMax() - MgrGVPlayer.FLEET.CREW_NUM) * 40;
			if (cost <= MgrGVPlayer.STATUS.SILVER)
			{
				confirm = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_SAILOR_RECOVER_YN, cost.ToString());
				talk = DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_SAILOR_RECOVER_YN, m_eCulture, cost);
			}
			else
			{
				int crewNum = MgrGVPlayer.STATUS.SILVER / 40;
				int crewCost = crewNum * 40;
				confirm = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_SAILOR_RECOVER_POSSIBLE, crewNum.ToString(), crewCost.ToString());
				talk = DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_SAILOR_RECOVER__POSSIBLE_YN, m_eCulture, crewNum, crewCost);
			}
			list.Add(talk);
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 1, m_nBarOwnerID, 0, list, true, confirm);
		}
		return false;
	}

	protected static void FUNC_CHARGE_CALLBACK(object _param)
	{
	}

	/// <summary>
	/// Only CHARGE_TYPE 5 is set on the request; the reply arrives in CB_BAR_CREW_ADD_S.
	/// </summary>
	protected void SendRecoverCrew()
	{
		S_SEND_CHARGE_DATA send = new S_SEND_CHARGE_DATA();
		send.CHARGE_TYPE = 5;
		MgrGVProtcol.Send(E_PROTO.CHARGE, send);
	}

	/// <summary>
	/// Switches the column to the sea-search menu and speaks its first help line.
	/// </summary>
	protected bool FUNC_BTN_BAR_SEASEARCH(int _type, object _param)
	{
		if (_type == 0)
		{
			MakeFooter(GVChildBar.E_BAR_COMMAND.BAR_SEASEARCH);
			SetInitSeaSearch();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Treating the crew costs 2 silver per sailor, so 150 sailors cost 300. No crew, quality
	/// already at 100 or too little silver give a DIRECT chat with menu id 2, which fails the MENU
	/// check in FUNC_CHAT_CALLBACK. Only the affordable case opens a MENU chat whose confirmation
	/// sends BAR_LOYALTY.
	/// </summary>
	protected bool FUNC_BTN_BAR_LOYALTY(int _type, object _param)
	{
		if (_type == 0)
		{
			List<string> list = new List<string>();
			if (MgrGVPlayer.FLEET.CREW_NUM == 0)
			{
				list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_TREAT_NO_CREW, m_eCulture));
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 2, m_nBarOwnerID, 0, list);
				return true;
			}
			if (MgrGVPlayer.FLEET.CREW_QUALITY >= 100)
			{
				list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_TREAT_ALREADY_MAX, m_eCulture));
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 2, m_nBarOwnerID, 0, list);
				return true;
			}
			int cost = MgrGVPlayer.FLEET.CREW_NUM * 2;
			if (cost <= MgrGVPlayer.STATUS.SILVER)
			{
				list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_TREAT_COST, m_eCulture, cost));
				string item = DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_TREAT_CONFIRM, m_eCulture, MgrGVPlayer.FLEET.CREW_QUALITY, cost);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 2, m_nBarOwnerID, 0, list, true, item);
			}
			else
			{
				list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_TREAT_NO_MONEY, m_eCulture, cost));
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 2, m_nBarOwnerID, 0, list);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Switches to the idle. The greeting is the first-time hello while ENCOUNTER is above 0
	/// (EncounterOff then clears it), otherwise one line per intimacy level. The idle menu and
	/// portrait are then shown.
	/// </summary>
	protected bool FUNC_BTN_BAR_IDLE(int _type, object _param)
	{
		if (_type == 0)
		{
			List<string> list = new List<string>();
			if (MgrGVPlayer.IDLE.ENCOUNTER > 0)
			{
				list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.IDLE_FIRSTTIME_HELLO));
				MgrGVPlayer.IDLE.EncounterOff();
			}
			else
			{
				S_INFO_IDLE.E_INTIMACY_LV intimacyLevel = MgrGVPlayer.IDLE.GetIntimacyLevel();
				switch (intimacyLevel)
				{
				case S_INFO_IDLE.E_INTIMACY_LV.MAX:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.HELLO_MAX));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.HIGH:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.HELLO_HIGH));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.NORMAL:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.HELLO_NORMAL));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.LOW:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.HELLO_LOW));
					break;
				}
			}
			// Jealousy replaces the greeting. It is spoken in a chat with menu id 3, and the
			// buttons stay hidden until BAR_IDLE shows them again; a plain greeting goes straight
			// to the NPC panel.
			bool jealous = false;
			if (MgrGVPlayer.IDLE.JEALOUSY > 0)
			{
				jealous = true;
				list.Clear();
				// A JEALOUSY of exactly 1 uses the single form; 2 or more use the plural form.
				if (MgrGVPlayer.IDLE.JEALOUSY == 1)
				{
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.JEALOUSY_SINGLE));
				}
				else
				{
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.JEALOUSY_PLURAL));
				}
			}
			MakeFooter(GVChildBar.E_BAR_COMMAND.BAR_IDLE);
			m_rNPCTop.UpdateNPC(m_nBarIdleID, GVCPNPCTop.E_MODE.NPC);
			m_rNPCTop.SetCheek();
			if (!jealous)
			{
				m_rNPCTop.SetMessage(list);
			}
			else
			{
				SetButtonMenuVisible(false);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 3, m_nBarIdleID, 0, list);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Shows or hides the five idle buttons; ids with no window on screen are skipped.
	/// </summary>
	protected void SetButtonMenuVisible(bool bVisible)
	{
		int[] ids = new int[5] { ID_BTN_IDLE_CANCEL, ID_BTN_IDLE_STORY, ID_BTN_IDLE_PRESENT, ID_BTN_IDLE_DRINK, ID_BTN_IDLE_HINT };
		foreach (int id in ids)
		{
			GVWndComBtn btn = MgrWnd.Find(id) as GVWndComBtn;
			if (btn != null)
			{
				if (bVisible)
				{
					btn.Show();
				}
				else
				{
					btn.Hide();
				}
			}
		}
	}

	/// <summary>
	/// Each press draws a fresh random topic from TalkBarOwner.
	/// </summary>
	protected bool FUNC_BTN_BAR_OWNER(int _type, object _param)
	{
		if (_type == 0)
		{
			m_rNPCTop.SetMessage(TalkBarOwner());
			return true;
		}
		return false;
	}

	/// <summary>
	/// HELP2 to HELP5 each put one fixed master line on the NPC panel; the three after this follow
	/// the same pattern.
	/// </summary>
	protected bool FUNC_BTN_BAR_SEASEARCH_HELP2(int _type, object _param)
	{
		if (_type == 0)
		{
			List<string> list = new List<string>();
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_TREASURE_HELP2, m_eCulture));
			m_rNPCTop.SetMessage(list);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_BAR_SEASEARCH_HELP3(int _type, object _param)
	{
		if (_type == 0)
		{
			List<string> list = new List<string>();
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_TREASURE_HELP3, m_eCulture));
			m_rNPCTop.SetMessage(list);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_BAR_SEASEARCH_HELP4(int _type, object _param)
	{
		if (_type == 0)
		{
			List<string> list = new List<string>();
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_TREASURE_HELP4, m_eCulture));
			m_rNPCTop.SetMessage(list);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_BAR_SEASEARCH_HELP5(int _type, object _param)
	{
		if (_type == 0)
		{
			List<string> list = new List<string>();
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_TREASURE_HELP5, m_eCulture));
			m_rNPCTop.SetMessage(list);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_BAR_EMPLOY(int _type, object _param)
	{
		if (_type == 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Leaves the idle or sea search: puts the owner back, rebuilds the bar master buttons and
	/// destroys both intimacy effects. The fields are nulled so the null checks here and in the
	/// Emit methods treat them as gone.
	/// </summary>
	protected bool FUNC_BTN_IDLE_CANCEL(int _type, object _param)
	{
		if (_type == 0)
		{
			m_rNPCTop.UpdateNPC(m_nBarOwnerID, GVCPNPCTop.E_MODE.NPC);
			m_rNPCTop.DelCheek();
			MakeFooter(GVChildBar.E_BAR_COMMAND.BAR_OWNER);
			if (m_rEffect != null)
			{
				m_rEffect.Destroy();
				m_rEffect = null;
			}
			if (m_rEffectLoop != null)
			{
				m_rEffectLoop.Destroy();
				m_rEffectLoop = null;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Idle actions need at least 100 silver. With enough silver and at least one discovery, a line
	/// chosen by intimacy is shown in a chat with menu id 17 (IDLE_STORY_B), which leads to the
	/// discovery list; the idle buttons are disabled while it is pending.
	/// </summary>
	protected bool FUNC_BTN_IDLE_STORY(int _type, object _param)
	{
		if (_type == 0)
		{
			if (MgrGVPlayer.STATUS.SILVER < 100)
			{
				CreateErrorDialog();
			}
			else if (MgrGVPlayer.ALBUM_LIST.GetDiscoverCount() == 0)
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_NOT_FOUND_TARGET_DISCOVERY);
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI), FUNC_IDLE_NONE_CALLBACK, null);
			}
			else
			{
				List<string> list = new List<string>();
				S_INFO_IDLE.E_INTIMACY_LV intimacyLevel = MgrGVPlayer.IDLE.GetIntimacyLevel();
				switch (intimacyLevel)
				{
				case S_INFO_IDLE.E_INTIMACY_LV.MAX:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_BEFORE_MAX));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.HIGH:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_BEFORE_HIGH));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.NORMAL:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_BEFORE_NORMAL));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.LOW:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_BEFORE_LOW));
					break;
				}
				UpdateEnableIdle(true);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 17, m_nBarIdleID, 0, list, true, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TALK_ADVENTURE_STORY));
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Present counterpart of FUNC_BTN_IDLE_STORY: it needs 100 silver and a BAR_GIRL item, and its
	/// chat uses menu id 16 (IDLE_PRESENT_B) to open the item list.
	/// </summary>
	protected bool FUNC_BTN_IDLE_PRESENT(int _type, object _param)
	{
		if (_type == 0)
		{
			if (MgrGVPlayer.STATUS.SILVER < 100)
			{
				CreateErrorDialog();
			}
			else if (MgrGVPlayer.ITEM_LIST.GetItemFromKind(E_ITEM_KIND.BAR_GIRL).Count == 0)
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_NO_PRESENT);
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI), FUNC_IDLE_NONE_CALLBACK, null);
			}
			else
			{
				List<string> list = new List<string>();
				S_INFO_IDLE.E_INTIMACY_LV intimacyLevel = MgrGVPlayer.IDLE.GetIntimacyLevel();
				switch (intimacyLevel)
				{
				case S_INFO_IDLE.E_INTIMACY_LV.MAX:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_BEFORE_MAX));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.HIGH:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_BEFORE_HIGH));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.NORMAL:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_BEFORE_NORMAL));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.LOW:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_BEFORE_LOW));
					break;
				}
				UpdateEnableIdle(true);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 16, m_nBarIdleID, 0, list, true, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CHOOSE_PRESENT));
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Type 11 carries the chosen item id. The list is hidden rather than destroyed so a declined
	/// confirmation can show it again, the confirmation opens, and command 10 is posted to this
	/// object's ID with the same parameter. Type 23 closes the list and speaks the cancel line.
	/// </summary>
	protected bool FUNC_PRESENT_WINDOW(int _type, object _param)
	{
		switch (_type)
		{
		case 11:
		{
			WndBase presentWnd = MgrWnd.Find(ID_WND_IDLE_PRESENT);
			if (presentWnd != null)
			{
				presentWnd.Hide();
			}
			// The id narrows from ulong to int here and later to ushort in
			// FUNC_IDLE_COMMAND_CALLBACK.
			ulong itemId = (ulong)_param;
			CreateIdleSelect(GVChildBar.E_IDLE_COMMAND.PRESENT, (int)itemId);
			PostCommand(ID, 10, _param);
			return true;
		}
		case 23:
			MgrWnd.FindDestroy(ID_WND_IDLE_PRESENT);
			IdlePresentCancel();
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Discovery-list counterpart of FUNC_PRESENT_WINDOW, with the story confirmation and cancel
	/// line.
	/// </summary>
	protected bool FUNC_STORY_WINDOW(int _type, object _param)
	{
		switch (_type)
		{
		case 11:
		{
			WndBase storyWnd = MgrWnd.Find(ID_WND_IDLE_STORY);
			if (storyWnd != null)
			{
				storyWnd.Hide();
			}
			ulong discoveryId = (ulong)_param;
			CreateIdleSelect(GVChildBar.E_IDLE_COMMAND.STORY, (int)discoveryId);
			PostCommand(ID, 10, _param);
			return true;
		}
		case 23:
			MgrWnd.FindDestroy(ID_WND_IDLE_STORY);
			IdleStoryCancel();
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Hint and drink have no target, so they go straight to the confirmation with id 0.
	/// </summary>
	protected bool FUNC_BTN_IDLE_HINT(int _type, object _param)
	{
		if (_type == 0)
		{
			CreateIdleSelect(GVChildBar.E_IDLE_COMMAND.HINT, 0);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_IDLE_DRINK(int _type, object _param)
	{
		if (_type == 0)
		{
			CreateIdleSelect(GVChildBar.E_IDLE_COMMAND.DRINK, 0);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Opens the 100-silver confirmation for an idle action. Each of the four actions takes a
	/// window lock, which FUNC_IDLE_COMMAND_CALLBACK releases on yes. The action and its target
	/// travel as int[] { command, id } in the dialog parameter. Below 100 silver only the error
	/// dialog opens.
	/// </summary>
	protected void CreateIdleSelect(GVChildBar.E_IDLE_COMMAND _eIdel, int _id)
	{
		if (MgrGVPlayer.STATUS.SILVER < 100)
		{
			CreateErrorDialog();
			return;
		}
		string message = string.Empty;
		switch (_eIdel)
		{
		default:
			UnityEngine.Debug.LogError("this_root_is_critical_error.");
			return;
		case E_IDLE_COMMAND.HINT:
			MgrWnd.LockAdd();
			message = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BAR_IDLE_HINT_CONFIRM, 100.ToString());
			break;
		case E_IDLE_COMMAND.DRINK:
			MgrWnd.LockAdd();
			message = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BAR_IDLE_DRINK_CONFIRM, 100.ToString());
			// Drink at a Middle East port uses the food wording instead.
			if (m_eCulture == E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_MIDDLE_EAST)
			{
				message = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_BAR_IDLE_EAT_FOOD_CONFIRM, 100.ToString());
			}
			break;
		case E_IDLE_COMMAND.STORY:
		{
			MgrWnd.LockAdd();
			string discoveryName = string.Empty;
			S_FIX_DISCOVERY discovery = MgrGVFix.FindDataDiscovery(_id);
			if (discovery != null)
			{
				discoveryName = discovery.NAME;
			}
			// A missing discovery or item record leaves the name empty in the message.
			message = string.Format(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_ADV_CONFIRM, discoveryName));
			break;
		}
		case E_IDLE_COMMAND.PRESENT:
		{
			MgrWnd.LockAdd();
			string itemName = string.Empty;
			S_FIX_ITEM fixItem = MgrGVFix.FindDataItem(_id);
			if (fixItem != null)
			{
				itemName = fixItem.NAME;
			}
			message = string.Format(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_PRESENT_CONFIRM, itemName));
			break;
		}
		}
		int[] _param = new int[2]
		{
			(int)_eIdel,
			_id
		};
		// The idle buttons stay disabled until a callback or reply enables them again.
		UpdateEnableIdle(true);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, message, DefsCol.UI, _param);
		GVWndYesNo.Create(param, FUNC_IDLE_COMMAND_CALLBACK, FUNC_IDLE_NONE_CALLBACK);
	}

	/// <summary>
	/// Error dialog used both for too little silver and for a talk reply with IDLE_TALK_TYPE 0.
	/// </summary>
	protected void CreateErrorDialog()
	{
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_ERROR_03), DefsCol.UI);
		GVWndYesNo.Create(param, FUNC_IDLE_NONE_CALLBACK, null);
	}

	/// <summary>
	/// Runs when an idle confirmation is declined. Story or present shows the hidden list again so
	/// another target can be picked, and hint or drink enables the idle buttons again; a parameter
	/// that is not an int[] skips both.
	/// </summary>
	protected void FUNC_IDLE_NONE_CALLBACK(object _param)
	{
		MgrWnd.LockDel();
		int[] command = _param as int[];
		MgrWnd.LockDel();
		if (command != null)
		{
			switch ((GVChildBar.E_IDLE_COMMAND)command[0])
			{
			case E_IDLE_COMMAND.STORY:
			{
				WndBase storyWnd = MgrWnd.Find(ID_WND_IDLE_STORY);
				if (storyWnd != null)
				{
					storyWnd.Show();
				}
				break;
			}
			case E_IDLE_COMMAND.PRESENT:
			{
				WndBase presentWnd = MgrWnd.Find(ID_WND_IDLE_PRESENT);
				if (presentWnd != null)
				{
					presentWnd.Show();
				}
				break;
			}
			default:
				UpdateEnableIdle();
				break;
			}
		}
	}

	/// <summary>
	/// Runs when the loyalty result dialog closes; it ends by showing any treasure-map dialog from
	/// the stored loyalty reply.
	/// </summary>
	protected void FUNC_LOYALTY_CALLBACK(object _param)
	{
		MgrWnd.LockDel();
		int[] command = _param as int[];
		MgrWnd.LockDel();
		if (command != null)
		{
			switch ((GVChildBar.E_IDLE_COMMAND)command[0])
			{
			case E_IDLE_COMMAND.STORY:
			{
				WndBase storyWnd = MgrWnd.Find(ID_WND_IDLE_STORY);
				if (storyWnd != null)
				{
					storyWnd.Show();
				}
				break;
			}
			case E_IDLE_COMMAND.PRESENT:
			{
				WndBase presentWnd = MgrWnd.Find(ID_WND_IDLE_PRESENT);
				if (presentWnd != null)
				{
					presentWnd.Show();
				}
				break;
			}
			default:
				UpdateEnableIdle();
				break;
			}
		}
		DispTreasureMapGetMessageLoyalty(m_rRecvLoyalty);
	}

	/// <summary>
	/// Finds the chart for the fleet's point by SEAMAP_ID and IDENTIFY and emits the chart mission
	/// product under a lock that FUNC_WND_CHART_MISSION releases. With no point record it returns
	/// early and m_nChartMission stays set.
	/// </summary>
	protected void CreateChartMissionProduct()
	{
		int pointId = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT point = MgrGVFix.FindDataPoint(pointId);
		if (point == null)
		{
			return;
		}
		S_FIX_ARRAY_CHART chartArray = MgrGVFix.GetArrayChart();
		int chartId = chartArray.FindChartIDByID(point.SEAMAP_ID, point.IDENTIFY);
		MgrWnd.LockAdd();
		GVProductChartMission.Emit(ID_WND_CHART_MISSION, this, chartId);
		m_nChartMission = 0;
	}

	/// <summary>
	/// Runs on yes: it releases the lock from CreateIdleSelect and sends the request for the stored
	/// action. Story and present send the target cut to ushort, so an id of 70000 would go out as
	/// 4464.
	/// </summary>
	protected void FUNC_IDLE_COMMAND_CALLBACK(object _param)
	{
		int[] command = _param as int[];
		MgrWnd.LockDel();
		switch ((GVChildBar.E_IDLE_COMMAND)command[0])
		{
		case E_IDLE_COMMAND.HINT:
			MgrGVProtcol.Send(E_PROTO.IDLE_HINT, new JSONPack());
			break;
		case E_IDLE_COMMAND.DRINK:
			MgrGVProtcol.Send(E_PROTO.IDLE_TALK, new JSONPack());
			break;
		case E_IDLE_COMMAND.STORY:
		{
			S_SEND_IDLE_STORY_DATA storySend = new S_SEND_IDLE_STORY_DATA();
			storySend.ID = (ushort)command[1];
			MgrGVProtcol.Send(E_PROTO.IDLE_STORY, storySend);
			break;
		}
		case E_IDLE_COMMAND.PRESENT:
		{
			S_SEND_IDLE_PRESENT_DATA presentSend = new S_SEND_IDLE_PRESENT_DATA();
			presentSend.ID = (ushort)command[1];
			MgrGVProtcol.Send(E_PROTO.IDLE_PRESENT, presentSend);
			break;
		}
		default:
			UnityEngine.Debug.LogError("this_root_is_critical_error.");
			break;
		}
	}

	/// <summary>
	/// Applies the crew recovery reply: player, ships, crew quality and treasure maps are reloaded
	/// and the recovery button is disabled. The master's line, plus a map line when
	/// GET_TREASURE_MAP_STATUS is 1 or 2, is spoken with menu id 7 so BAR_CREW_ADD_END follows. The
	/// reply is stored for that step.
	/// </summary>
	protected bool CB_BAR_CREW_ADD_S(E_PROTO _proto, object _param)
	{
		S_RECV_CHARGE_DATA recv = _param as S_RECV_CHARGE_DATA;
		m_rRecvCharge = recv;
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		MgrGVPlayer.SHIP_LIST.Init(recv.GET_SHIP());
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(recv.BEGINNER_CHALLENGE_NINA_FLAG);
		MgrGVPlayer.FLEET.SetCrewQuality(recv.CREW_QUALITY);
		MgrGVPlayer.TREASURE_MAP_LIST.Init(recv.GET_TREASURE_MAP());
		m_bEmployCrew = true;
		// m_bEmployCrew is set first, so this call disables the recovery button at once.
		UpdateEnable();
		List<string> list = new List<string>();
		string item = DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_SAILOR_RECOVER_END, m_eCulture);
		list.Add(item);
		if (recv.GET_TREASURE_MAP_STATUS == 1 || recv.GET_TREASURE_MAP_STATUS == 2)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_GET__TREASURE_MAP_HUMAN, m_eCulture));
		}
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 7, m_nBarOwnerID, 0, list);
		return true;
	}

	/// <summary>
	/// Status 1 shows the plain map message and status 2 the organize confirmation; other statuses
	/// show nothing. The chart id is set to 0 before the search, so a map id missing from
	/// TREASURE_MAP_LIST leaves it 0.
	/// </summary>
	public void DispTreasureMapGetMessageCharge(S_RECV_CHARGE_DATA m_rRecvCharge)
	{
		if (m_rRecvCharge != null)
		{
			m_nTreasureMapID = m_rRecvCharge.GET_TREASURE_MAP_ID;
			m_nTreasureMapChartID = 0;
			foreach (S_INFO_TREASURE_MAP item in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
			{
				if (item != null && item.TREASURE_MAP_ID == m_nTreasureMapID)
				{
					m_nTreasureMapChartID = item.TREASURE_MAP_CHART_ID;
					break;
				}
			}
			if (m_rRecvCharge.GET_TREASURE_MAP_STATUS == 1)
			{
				DispTreasureMapGetMessage();
			}
			else if (m_rRecvCharge.GET_TREASURE_MAP_STATUS == 2)
			{
				DispTreasureMapOrganizeConfirm();
			}
		}
	}

	/// <summary>
	/// Loyalty counterpart of DispTreasureMapGetMessageCharge, with the same status handling.
	/// </summary>
	public void DispTreasureMapGetMessageLoyalty(S_RECV_BAR_LOYALTY_DATA m_rRecvLoyalty)
	{
		if (m_rRecvLoyalty != null)
		{
			m_nTreasureMapID = m_rRecvLoyalty.GET_TREASURE_MAP_ID;
			m_nTreasureMapChartID = 0;
			foreach (S_INFO_TREASURE_MAP item in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
			{
				if (item != null && item.TREASURE_MAP_ID == m_nTreasureMapID)
				{
					m_nTreasureMapChartID = item.TREASURE_MAP_CHART_ID;
					break;
				}
			}
			if (m_rRecvLoyalty.GET_TREASURE_MAP_STATUS == 1)
			{
				DispTreasureMapGetMessage();
			}
			else if (m_rRecvLoyalty.GET_TREASURE_MAP_STATUS == 2)
			{
				DispTreasureMapOrganizeConfirm();
			}
		}
	}

	/// <summary>
	/// Names the terrain of the new map's chart; without a chart or terrain record, the generic
	/// treasure-map text is used.
	/// </summary>
	public void DispTreasureMapGetMessage()
	{
		string terrainName = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
		S_FIX_CHART chart = MgrGVFix.FindDataChart(m_nTreasureMapChartID);
		if (chart != null)
		{
			int terrainCategory = chart.TERRAIN_CATEGORY;
			S_FIX_TREASURE_MAP_TERRAIN_NAME terrain = MgrGVFix.FindDataTreasureMapTerrainName(terrainCategory);
			if (terrain != null)
			{
				terrainName = terrain.NAME;
			}
		}
		string mes = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_GET_KIND, terrainName);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, FUNC_CONFIRM_CALLBACK, null, true, true);
	}

	/// <summary>
	/// Same text as DispTreasureMapGetMessage followed by the limit and bonus-lock notes; a yes
	/// goes to FUNC_DISPOSE_MAP, which opens the map list.
	/// </summary>
	public void DispTreasureMapOrganizeConfirm()
	{
		string terrainName = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
		S_FIX_CHART chart = MgrGVFix.FindDataChart(m_nTreasureMapChartID);
		if (chart != null)
		{
			int terrainCategory = chart.TERRAIN_CATEGORY;
			S_FIX_TREASURE_MAP_TERRAIN_NAME terrain = MgrGVFix.FindDataTreasureMapTerrainName(terrainCategory);
			if (terrain != null)
			{
				terrainName = terrain.NAME;
			}
		}
		string mes = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_GET_KIND, terrainName);
		mes = mes + "\n\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_LIMIT) + "\n\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_BONUS_LOCK);
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI);
		GVWndYesNo.Create(param, FUNC_DISPOSE_MAP, null, true, true);
	}

	protected void FUNC_DISPOSE_MAP(object _param)
	{
		DispDepositMapList();
	}

	protected static void FUNC_CONFIRM_CALLBACK(object _param)
	{
	}

	/// <summary>
	/// Removes the button column and opens the treasure-map window (id 83) in ORGANIZE mode as a
	/// sub UI under a lock. FUNC_ORGANIZE_TREASURE_MAP_WINDOW releases the lock and rebuilds the
	/// menu when it closes.
	/// </summary>
	protected void DispDepositMapList()
	{
		DestroyCommands();
		MgrWnd.LockAdd();
		int width = GVWndTreasureMap.CalcWidth();
		int height = GVWndTreasureMap.CalcHeight();
		int res_size = 0;
		GVWndTreasureMap treasureMapWnd = MgrWnd.CreateSubUI<GVWndTreasureMap>(new InfoWnd(83, 1, 113, width, height, this)
		{
			PARAM = new GVWPTreasureMap(m_rTreasureMapParam, res_size, GVWPTreasureMap.E_MODE.ORGANIZE),
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
			PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600)
		}, 2);
	}

	/// <summary>
	/// Applies the loyalty reply (execution flags, silver, crew quality, maps) and speaks the treat
	/// line with menu id 8 so BAR_LOYALTY_END plays the product. UpdateEnable runs after the new
	/// flags are stored, so a set 1 bit disables the loyalty button right away.
	/// </summary>
	protected bool CB_BAR_LOYALTY_S(E_PROTO _proto, object _param)
	{
		S_RECV_BAR_LOYALTY_DATA recv = _param as S_RECV_BAR_LOYALTY_DATA;
		m_rRecvLoyalty = recv;
		MgrGVPlayer.STATUS.SetExecutionFlag(recv.EXEC_FLAG);
		MgrGVPlayer.STATUS.SetSilver(recv.SILVER);
		GVWndPlayerStatus.NotifyUpdate();
		UpdateEnable();
		MgrGVPlayer.FLEET.SetCrewQuality(recv.CREW_QUALITY);
		MgrGVPlayer.TREASURE_MAP_LIST.Init(recv.GET_TREASURE_MAP());
		List<string> list = new List<string>();
		list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_TREAT_START, m_eCulture));
		if (recv.GET_TREASURE_MAP_STATUS == 1 || recv.GET_TREASURE_MAP_STATUS == 2)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_GET__TREASURE_MAP_LIQUOR, m_eCulture));
		}
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 8, m_nBarOwnerID, 0, list);
		return true;
	}

	/// <summary>
	/// Updates silver and the sea map stack, then asks DefsBarTalk for a quest hint, always in
	/// EUROPE wording, and uses the failed-hint line when it returns null. Menu id 3 brings the end
	/// of the chat to BAR_IDLE.
	/// </summary>
	protected bool CB_IDLE_HINT_S(E_PROTO _proto, object _param)
	{
		S_RECV_IDLE_HINT_DATA recv = _param as S_RECV_IDLE_HINT_DATA;
		MgrGVPlayer.STATUS.SetSilver(recv.SILVER);
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVPlayer.CHART.SetSeaMapStack(recv.SEAMAP_STACK_STACK);
		List<string> list = DefsBarTalk.QuestHint(true, E_QUEST_BAR_MASTER_NATION.MSG_BAR_MASTER_EUROPE);
		if (list == null)
		{
			list = DefsBarTalk.QuestHintIdleFailed();
		}
		UpdateEnableIdle();
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 3, m_nBarIdleID, 0, list);
		return true;
	}

	/// <summary>
	/// Applies the drink reply through RecvCommonProcess and flashes the one-shot effect when
	/// RESULT is above 0. An IDLE_TALK_TYPE of 0 shows the error dialog and returns false before
	/// the map and talk steps; otherwise any map dialog is queued for Update.
	/// </summary>
	protected bool CB_IDLE_TALK_S(E_PROTO _proto, object _param)
	{
		S_RECV_IDLE_TALK_DATA recv = _param as S_RECV_IDLE_TALK_DATA;
		RecvCommonProcess(recv.EXEC_FLAG, recv.SILVER, recv.MAX_INT_TYPE, recv.PRESENT_NUM, recv.CHART_MISSION, recv.LOT_POINT, recv.JEWEL_FREE, recv.JEWEL_PURCHASED);
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(recv.BEGINNER_CHALLENGE_NINA_FLAG);
		if (recv.RESULT > 0)
		{
			EmitIdleEffect(E_EFFECT.INTIMACY_SHOT);
		}
		MgrGVPlayer.TREASURE_MAP_LIST.Init(recv.GET_TREASURE_MAP());
		if (recv.IDLE_TALK_TYPE == 0)
		{
			CreateErrorDialog();
			UnityEngine.Debug.LogError("reload_please...");
			return false;
		}
		m_nTreasureMapID = recv.GET_TREASURE_MAP_ID;
		foreach (S_INFO_TREASURE_MAP item in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
		{
			if (item != null && item.TREASURE_MAP_ID == m_nTreasureMapID)
			{
				m_nTreasureMapChartID = item.TREASURE_MAP_CHART_ID;
				break;
			}
		}
		if (recv.GET_TREASURE_MAP_STATUS == 1)
		{
			m_bDispGetTreasureMap = true;
		}
		else if (recv.GET_TREASURE_MAP_STATUS == 2)
		{
			m_bDispOrganizeTreasureMap = true;
		}
		List<string> idleTalk = DefsBarTalk.GetIdleTalk(recv);
		// Only the flags are set here, and Update clears them after showing the dialog; the
		// IDLE_GET__TREASURE_MAP line is added to the idle's talk while they are set.
		if (m_bDispGetTreasureMap || m_bDispOrganizeTreasureMap)
		{
			idleTalk.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.IDLE_GET__TREASURE_MAP));
		}
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 3, m_nBarIdleID, 0, idleTalk);
		return true;
	}

	/// <summary>
	/// Closes the discovery list, applies the shared fields and records any skill for
	/// CallNextEffect. A RESULT at or above the glad threshold gives a line for the discovery's
	/// KIND_ID; a missing record or an unlisted kind gives the indifferent line. A RESULT between 1
	/// and the threshold gives a normal line, and 0 or less an indifferent one.
	/// </summary>
	protected bool CB_IDLE_STORY_S(E_PROTO _proto, object _param)
	{
		MgrWnd.FindDestroy(ID_WND_IDLE_STORY);
		S_RECV_IDLE_STORY_DATA recv = _param as S_RECV_IDLE_STORY_DATA;
		RecvCommonProcess(recv.EXEC_FLAG, recv.SILVER, recv.MAX_INT_TYPE, recv.PRESENT_NUM, recv.CHART_MISSION, recv.LOT_POINT, recv.JEWEL_FREE, recv.JEWEL_PURCHASED);
		if (recv.RESULT > 0)
		{
			EmitIdleEffect(E_EFFECT.INTIMACY_SHOT);
		}
		MgrGVPlayer.TREASURE_MAP_LIST.Init(recv.GET_TREASURE_MAP());
		if (recv.SKILL_ID > 0)
		{
			m_nSkillOfficerUID = recv.SKILL_OFFICER_UID;
			m_nSkillID = recv.SKILL_ID;
		}
		List<string> list = new List<string>();
		// The threshold is stricter for idle ids below 8: RESULT 4 is glad for idle id 10 but only
		// normal for idle id 5.
		int gladResult = 3;
		if (MgrGVPlayer.IDLE.ID < 8)
		{
			gladResult = 5;
		}
		if (recv.RESULT >= gladResult)
		{
			S_FIX_DISCOVERY discovery = MgrGVFix.FindDataDiscovery(recv.ID);
			if (discovery == null)
			{
				list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_INDIFF_00));
			}
			else
			{
				switch (discovery.KIND_ID)
				{
				case 1:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_TREASURE_GLAD));
					break;
				case 2:
				case 3:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_RELIGION_GLAD));
					break;
				case 4:
				case 5:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_HISTORY_GLAD));
					break;
				case 6:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_PLANT_GLAD));
					break;
				case 7:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_GEOGRAPHY_GLAD));
					break;
				case 8:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_FOSSIL_GLAD));
					break;
				case 9:
				case 10:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_LIVING_GLAD));
					break;
				case 11:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_ART_GLAD));
					break;
				default:
					list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_INDIFF_00));
					break;
				}
			}
		}
		else if (recv.RESULT > 0)
		{
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_NORMAL_00));
		}
		else
		{
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_INDIFF_00));
		}
		m_nTreasureMapID = recv.GET_TREASURE_MAP_ID;
		foreach (S_INFO_TREASURE_MAP item in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
		{
			if (item != null && item.TREASURE_MAP_ID == m_nTreasureMapID)
			{
				m_nTreasureMapChartID = item.TREASURE_MAP_CHART_ID;
				break;
			}
		}
		if (recv.GET_TREASURE_MAP_STATUS == 1)
		{
			m_bDispGetTreasureMap = true;
		}
		else if (recv.GET_TREASURE_MAP_STATUS == 2)
		{
			m_bDispOrganizeTreasureMap = true;
		}
		if (m_bDispGetTreasureMap || m_bDispOrganizeTreasureMap)
		{
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.IDLE_GET__TREASURE_MAP));
		}
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 3, m_nBarIdleID, 0, list);
		return true;
	}

	/// <summary>
	/// Same flow as the story reply, with present lines instead of discovery kinds; it also reloads
	/// the item list from ITEM_ID and ITEM_NUM and stores the beginner challenge flag.
	/// </summary>
	protected bool CB_IDLE_PRESENT_S(E_PROTO _proto, object _param)
	{
		MgrWnd.FindDestroy(ID_WND_IDLE_PRESENT);
		S_RECV_IDLE_PRESENT_DATA recv = _param as S_RECV_IDLE_PRESENT_DATA;
		RecvCommonProcess(recv.EXEC_FLAG, recv.SILVER, recv.MAX_INT_TYPE, recv.PRESENT_NUM, recv.CHART_MISSION, recv.LOT_POINT, recv.JEWEL_FREE, recv.JEWEL_PURCHASED);
		if (recv.RESULT > 0)
		{
			EmitIdleEffect(E_EFFECT.INTIMACY_SHOT);
		}
		MgrGVPlayer.TREASURE_MAP_LIST.Init(recv.GET_TREASURE_MAP());
		if (recv.SKILL_ID > 0)
		{
			m_nSkillOfficerUID = recv.SKILL_OFFICER_UID;
			m_nSkillID = recv.SKILL_ID;
		}
		MgrGVPlayer.ITEM_LIST.Init(recv.ITEM_ID, recv.ITEM_NUM);
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(recv.BEGINNER_CHALLENGE_NINA_FLAG);
		List<string> list = new List<string>();
		int gladResult = 3;
		if (MgrGVPlayer.IDLE.ID < 8)
		{
			gladResult = 5;
		}
		if (recv.RESULT >= gladResult)
		{
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_GLAD_00));
		}
		else if (recv.RESULT > 0)
		{
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_NORMAL_00));
		}
		else
		{
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_INDIFF_00));
		}
		m_nTreasureMapID = recv.GET_TREASURE_MAP_ID;
		foreach (S_INFO_TREASURE_MAP item in MgrGVPlayer.TREASURE_MAP_LIST.TREASURE_MAP)
		{
			if (item != null && item.TREASURE_MAP_ID == m_nTreasureMapID)
			{
				m_nTreasureMapChartID = item.TREASURE_MAP_CHART_ID;
				break;
			}
		}
		if (recv.GET_TREASURE_MAP_STATUS == 1)
		{
			m_bDispGetTreasureMap = true;
		}
		else if (recv.GET_TREASURE_MAP_STATUS == 2)
		{
			m_bDispOrganizeTreasureMap = true;
		}
		if (m_bDispGetTreasureMap || m_bDispOrganizeTreasureMap)
		{
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.IDLE_GET__TREASURE_MAP));
		}
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 3, m_nBarIdleID, 0, list);
		return true;
	}

	/// <summary>
	/// Shared by the talk, story and present replies. It stores execution flags, jewels, silver and
	/// lottery points, refreshes the idle buttons, raises IN_PB_FLAG when PRESENT_NUM grows (3 to 4
	/// does, 4 to 4 does not), and stores the chart mission and int type that CallNextEffect and
	/// BAR_IDLE_PRESENT use.
	/// </summary>
	protected void RecvCommonProcess(byte nExec, int nSil, byte nMaxInt, int nPBNum, byte nChartMission, int nLotPoint, ushort nJewelFree, ushort nJewelPurchased)
	{
		MgrGVPlayer.STATUS.SetExecutionFlag(nExec);
		MgrGVPlayer.STATUS.SetJewel(nJewelFree, nJewelPurchased);
		MgrGVPlayer.STATUS.SetSilver(nSil);
		MgrGVPlayer.STATUS.SetLottery(nLotPoint);
		GVWndPlayerStatus.NotifyUpdate();
		UpdateEnableIdle();
		// The comparison has to run before SetPresentNum overwrites the old count.
		if (MgrGVPlayer.STATUS.PRESENT_NUM < nPBNum)
		{
			MgrGVQuest.Inst.InPBFlagOn();
		}
		MgrGVPlayer.STATUS.SetPresentNum(nPBNum);
		GVWndPlayerStatus.NotifyUpdate();
		m_nChartMission = nChartMission;
		m_nIntType = nMaxInt;
		m_rNPCTop.SetCheek();
	}

	/// <summary>
	/// One roll from 0 to 99 picks the topic. Below 15 is a local price hint, 15 to 29 idle info,
	/// 30 to 44 best sea for a good, 45 to 54 the carpenter hint, 55 to 79 small talk, and 80 or
	/// more a quest hint, with small talk when none exists. A roll of 50 gives CarpenterHint.
	/// </summary>
	protected List<string> TalkBarOwner()
	{
		int roll = UnityEngine.Random.Range(0, 100);
		if (roll < 15)
		{
			return QuotationHint();
		}
		if (roll < 30)
		{
			return IdleDetail();
		}
		if (roll < 45)
		{
			return QuotationHintSea();
		}
		if (roll < 55)
		{
			return CarpenterHint();
		}
		if (roll < 80)
		{
			return NormalTalk();
		}
		List<string> list = DefsBarTalk.QuestHint(false, m_eCulture);
		if (list != null)
		{
			return list;
		}
		return NormalTalk();
	}

	/// <summary>
	/// Picks a random quoted good and compares its quoted price with the table price for the
	/// current sea map. Below 0.95 gives BUYINFO_00, below 1.06 BUYINFO_01, below 1.21 BUYINFO_02,
	/// and anything higher BUYINFO_03; a price of 110 against 100 is 1.10, so BUYINFO_02.
	/// </summary>
	private List<string> QuotationHint()
	{
		int pointId = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT point = MgrGVFix.FindDataPoint(pointId);
		if (point == null)
		{
			return NormalTalk();
		}
		int index = UnityEngine.Random.Range(0, MgrGVPlayer.QUOTATION_LIST.ID.Count);
		int goodsId = MgrGVPlayer.QUOTATION_LIST.ID[index];
		int price = MgrGVPlayer.QUOTATION_LIST.PRICE[index];
		S_FIX_TRADE_GOODS goods = MgrGVFix.FindDataTradeGoods(goodsId);
		S_FIX_TRADE_GOODS_AREA_PRICE areaPrice = MgrGVFix.FindDataTradeGoodsAreaPrice(goodsId);
		if (goods == null || areaPrice == null)
		{
			return NormalTalk();
		}
		List<string> list = new List<string>();
		// The price table is indexed by SEAMAP_ID - 1, so sea map 1 reads entry 0.
		double ratio = (double)price / areaPrice.GetPriceTbl(point.SEAMAP_ID - 1);
		if (ratio < 0.95)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_BUYINFO_00, m_eCulture, goods.NAME));
		}
		else if (ratio < 1.06)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_BUYINFO_01, m_eCulture, goods.NAME));
		}
		else if (ratio < 1.21)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_BUYINFO_02, m_eCulture, goods.NAME));
		}
		else
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_BUYINFO_03, m_eCulture, goods.NAME));
		}
		return list;
	}

	/// <summary>
	/// The master describes the idle by intimacy band: below 50, 50 to 149, 150 to 199, 200 to 239,
	/// and 240 or more give IDLEINFO_00 to IDLEINFO_04. No idle or no fix record gives small talk.
	/// </summary>
	private List<string> IdleDetail()
	{
		int idleId = MgrGVPlayer.IDLE.ID;
		int intimacy = MgrGVPlayer.IDLE.INTIMACY;
		if (idleId == 0)
		{
			return NormalTalk();
		}
		S_FIX_IDLE fixIdle = MgrGVFix.FindDataIdle(idleId);
		if (fixIdle == null)
		{
			return NormalTalk();
		}
		List<string> list = new List<string>();
		if (intimacy < 50)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_IDLEINFO_00, m_eCulture, fixIdle.NAME));
		}
		else if (intimacy < 150)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_IDLEINFO_01, m_eCulture, fixIdle.NAME));
		}
		else if (intimacy < 200)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_IDLEINFO_02, m_eCulture, fixIdle.NAME));
		}
		else if (intimacy < 240)
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_IDLEINFO_03, m_eCulture, fixIdle.NAME));
		}
		else
		{
			list.Add(DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_IDLEINFO_04, m_eCulture, fixIdle.NAME));
		}
		return list;
	}

	/// <summary>
	/// A coin flip chooses between the player's SALE goods and the quoted goods; an empty SALE list
	/// forces the quoted goods. An empty string from the helper means no hint, and small talk is
	/// returned instead.
	/// </summary>
	private List<string> QuotationHintSea()
	{
		List<string> list = new List<string>();
		int kind = UnityEngine.Random.Range(0, 2);
		if (kind != 0)
		{
			if (MgrGVPlayer.QUOTATION_LIST.SALE.Count == 0)
			{
				kind = 0;
			}
			else
			{
				string item = QuotationHintSeaSub(MgrGVPlayer.QUOTATION_LIST.SALE, true);
				if (item.Equals(string.Empty))
				{
					return NormalTalk();
				}
				list.Add(item);
				return list;
			}
		}
		if (kind == 0)
		{
			string item = QuotationHintSeaSub(MgrGVPlayer.QUOTATION_LIST.ID, false);
			if (item.Equals(string.Empty))
			{
				return NormalTalk();
			}
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// For one random good, finds the enabled sea with the highest table price among the 15 active
	/// seas of the current area. If no sea beats 0, bestSeaId stays 0 and goes to FindDataSea, and
	/// a null result gives an empty string.
	/// </summary>
	private string QuotationHintSeaSub(List<int> _arItems, bool _bMyItems)
	{
		int pointId = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT point = MgrGVFix.FindDataPoint(pointId);
		if (point == null)
		{
			return string.Empty;
		}
		S_FIX_AREA area = MgrGVFix.GetArrayArea().FindBySeaMapID(point.SEAMAP_ID);
		if (area == null)
		{
			return string.Empty;
		}
		int index = UnityEngine.Random.Range(0, _arItems.Count);
		S_FIX_TRADE_GOODS goods = MgrGVFix.FindDataTradeGoods(_arItems[index]);
		S_FIX_TRADE_GOODS_AREA_PRICE areaPrice = MgrGVFix.FindDataTradeGoodsAreaPrice(_arItems[index]);
		if (goods == null || areaPrice == null)
		{
			UnityEngine.Debug.Log(index);
			return string.Empty;
		}
		int maxPrice = 0;
		int bestSeaId = 0;
		for (int i = 0; i < 15; i++)
		{
			int activeSeaID = area.GetActiveSeaID(i);
			if (MgrGVPlayer.CHART.IsEnableSeamap(activeSeaID))
			{
				int priceTbl = areaPrice.GetPriceTbl(activeSeaID - 1);
				// The comparison is strict, so on a tie the earlier index keeps the spot.
				if (maxPrice < priceTbl)
				{
					maxPrice = priceTbl;
					bestSeaId = activeSeaID;
				}
			}
		}
		S_FIX_SEA sea = MgrGVFix.FindDataSea(bestSeaId);
		if (sea == null)
		{
			UnityEngine.Debug.Log("not_found");
			return string.Empty;
		}
		if (_bMyItems)
		{
			return DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_TRADEINFO_01_A, m_eCulture, goods.NAME, sea.NAME);
		}
		return DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_TRADEINFO_00_A, m_eCulture, goods.NAME, sea.NAME);
	}

	/// <summary>
	/// Builds all seven ETC lines and returns one picked at random.
	/// </summary>
	private List<string> NormalTalk()
	{
		List<string> list = new List<string>();
		string[] talks = new string[7]
		{
			DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_ETC_00, m_eCulture),
			DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_ETC_01, m_eCulture),
			DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_ETC_02, m_eCulture),
			DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_ETC_03, m_eCulture),
			DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_ETC_04, m_eCulture),
			DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_ETC_05, m_eCulture),
			DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_ETC_06, m_eCulture)
		};
		int index = UnityEngine.Random.Range(0, talks.Length);
		list.Add(talks[index]);
		return list;
	}

	/// <summary>
	/// Names the area and sea of CARPENTER_POSITION; a missing point, sea or area record gives
	/// small talk instead.
	/// </summary>
	private List<string> CarpenterHint()
	{
		int carpenterPosition = MgrGVPlayer.STATUS.CARPENTER_POSITION;
		S_FIX_POINT_BASE pointBase = MgrGVFix.FindDataPointBase(carpenterPosition);
		if (pointBase == null)
		{
			return NormalTalk();
		}
		int seaMapId = pointBase.SEAMAP_ID;
		S_FIX_SEA sea = MgrGVFix.FindDataSea(seaMapId);
		string seaname = string.Empty;
		if (sea == null)
		{
			return NormalTalk();
		}
		seaname = sea.NAME;
		S_FIX_AREA area = MgrGVFix.GetArrayArea().FindBySeaMapID(seaMapId);
		string areaname = string.Empty;
		if (area == null)
		{
			return NormalTalk();
		}
		areaname = area.NAME;
		List<string> list = new List<string>();
		string item = DefsBarTalk.ShiftMaster(E_QUEST_BAR_MASTER_TALK_KIND.MSG_BAR_MASTER_HINT_SHIPMASTER, m_eCulture, areaname, seaname);
		list.Add(item);
		return list;
	}

	/// <summary>
	/// Spoken when the present chat or list is cancelled: it restores the idle portrait and enables
	/// the buttons again that UpdateEnableIdle(true) disabled.
	/// </summary>
	private void IdlePresentCancel()
	{
		List<string> list = new List<string>();
		S_INFO_IDLE.E_INTIMACY_LV intimacyLevel = MgrGVPlayer.IDLE.GetIntimacyLevel();
		switch (intimacyLevel)
		{
		case S_INFO_IDLE.E_INTIMACY_LV.MAX:
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_CANCEL_MAX));
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.HIGH:
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_CANCEL_HIGH));
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.NORMAL:
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_CANCEL_NORMAL));
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.LOW:
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PRESENT_CANCEL_LOW));
			break;
		}
		m_rNPCTop.UpdateNPC(m_nBarIdleID, GVCPNPCTop.E_MODE.NPC);
		m_rNPCTop.SetCheek();
		m_rNPCTop.SetMessage(list);
		UpdateEnableIdle();
	}

	/// <summary>
	/// Story counterpart of IdlePresentCancel, using the ADV_CANCEL lines.
	/// </summary>
	private void IdleStoryCancel()
	{
		List<string> list = new List<string>();
		S_INFO_IDLE.E_INTIMACY_LV intimacyLevel = MgrGVPlayer.IDLE.GetIntimacyLevel();
		switch (intimacyLevel)
		{
		case S_INFO_IDLE.E_INTIMACY_LV.MAX:
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_CANCEL_MAX));
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.HIGH:
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_CANCEL_HIGH));
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.NORMAL:
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_CANCEL_NORMAL));
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.LOW:
			list.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.ADV_CANCEL_LOW));
			break;
		}
		m_rNPCTop.UpdateNPC(m_nBarIdleID, GVCPNPCTop.E_MODE.NPC);
		m_rNPCTop.SetCheek();
		m_rNPCTop.SetMessage(list);
		UpdateEnableIdle();
	}

	/// <summary>
	/// Only a nonzero type emits the reward product; FUNC_REWARD_WINDOW releases this lock on type
	/// 23 and resumes CallNextEffect.
	/// </summary>
	private void MakeIdleReward(byte _nType)
	{
		if (_nType != 0)
		{
			MgrWnd.LockAdd();
			GVProductIdleReward.Emit(ID_WND_IDLE_REWARD, this, MgrGVPlayer.IDLE.ID, _nType);
		}
	}

	protected bool FUNC_REWARD_WINDOW(int _type, object _param)
	{
		if (_type == 23)
		{
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_IDLE_REWARD);
			CallNextEffect();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Closing the skill effect releases the lock from CallNextEffect and calls it again, which now
	/// skips the cleared skill.
	/// </summary>
	protected bool FUNC_WND_SKILL_EMIT(int _type, object _param)
	{
		if (_type == 23)
		{
			UnityEngine.Debug.Log("called");
			MgrWnd.FindDestroy(ID_WND_SKILL_EMIT);
			MgrWnd.LockDel();
			CallNextEffect();
			return true;
		}
		return false;
	}

	/// <summary>
	/// m_nChartMission was cleared when the product started, so the CallNextEffect run here does
	/// not start it again.
	/// </summary>
	protected bool FUNC_WND_CHART_MISSION(int _type, object _param)
	{
		if (_type == 23)
		{
			MgrWnd.FindDestroy(ID_WND_CHART_MISSION);
			MgrWnd.LockDel();
			CallNextEffect();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Type 23 or 24 closes the map window and rebuilds the menu that DispDepositMapList removed.
	/// BAR_MASTER, which also covers sea search, gets the bar master view; BAR_IDLE gets the idle
	/// buttons without restarting the loop effect.
	/// </summary>
	protected bool FUNC_ORGANIZE_TREASURE_MAP_WINDOW(int _type, object _param)
	{
		if (_type == 23 || _type == 24)
		{
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(83);
			switch (m_eNpcKind)
			{
			case GVChildBar.E_NPC_KIND.BAR_MASTER:
				MakeFooter(GVChildBar.E_BAR_COMMAND.BAR_OWNER);
				SetInitBar();
				break;
			case GVChildBar.E_NPC_KIND.BAR_IDLE:
				DestroyCommands();
				OpenBarIdle(true);
				break;
			default:
				break;
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Type 0 carries the chosen pair. The upgrade is priced and a notice is shown if silver is
	/// short; otherwise the chance and cost go in a yes/no chat with menu id 19
	/// (BAR_D_CHANCE_EXEC). Type 2 closes the window and speaks the cancel message.
	/// </summary>
	protected bool FUNC_WND_UPGRADE_BLUEPRINT(int _type, object _param)
	{
		if (_type == 0)
		{
			m_eUpgradeCostType = E_SHIP_COST_TYPE.INVALID;
			List<string> list = new List<string>();
			// Any parameter other than S_INFO_SHIP_BLUEPRINT[] leaves the field null and returns
			// false, and BAR_D_CHANCE_EXEC then sends nothing.
			m_arBluePrintList = (_param as S_INFO_SHIP_BLUEPRINT[]);
			if (m_arBluePrintList == null)
			{
				return false;
			}
			int baseFixId = m_arBluePrintList[0].FIX_ID;
			int srcFixId = m_arBluePrintList[1].FIX_ID;
			int cost = CalcSilverUpgrade((ushort)baseFixId);
			int baseCost = cost;
			int costEffect = MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue(E_REWARD_LIMITED_TIME_BOOST.DAVINCI_COST);
			if (costEffect != 0)
			{
				// A DAVINCI_COST value is a percentage of the base cost, so 40000 at 80 becomes
				// 32000; 0 leaves the cost as is.
				cost = cost * costEffect / 100;
			}
			string text = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_MAIN) + GetBluePrintName(baseFixId) + "\n";
			text = text + MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_SUB) + GetBluePrintName(srcFixId) + "\n";
			text = text + MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_MONEY) + $"{cost:#,0}" + "\n\n";
			if (MgrGVPlayer.STATUS.SILVER < cost)
			{
				text += MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_NO_MONEY);
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, text, DefsCol.UI);
				GVWndYesNo.Create(param, FUNC_BTN_CONFRIM, null);
			}
			else
			{
				float prob = CalcProbUpgrade((ushort)baseFixId, (ushort)srcFixId);
				// The chance is cut to two decimals and never shown below 0.01: 1.657 becomes 165,
				// so 1.65, and 0.004 becomes 0, raised to 1, so 0.01.
				int probPercent = (int)(prob * 100f);
				if (probPercent <= 0)
				{
					probPercent = 1;
				}
				prob = (float)probPercent / 100f;
				float bonus = MgrGVPlayer.STATUS.KEYMAN_BONUS_PROB / 100f;
				int probEffect = MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue(E_REWARD_LIMITED_TIME_BOOST.DAVINCI_PROB);
				// CalcProbUpgrade already applied the boost, so the boosted share moves to the
				// bonus: with probEffect 2 and prob 3.3, 3.3 * (1 - 1/2) = 1.65 moves over,
				// leaving 1.65. KEYMAN_BONUS_PROB is divided by 100 first.
				if (probEffect > 0)
				{
					float boostBonus = prob * (1f - 1f / (float)probEffect);
					prob -= boostBonus;
					bonus += boostBonus;
				}
				string rateText = string.Empty;
				// Wording: a bonus with a cost effect uses BONUS2, a bonus alone BONUS, a cost
				// effect alone BONUS3, otherwise the plain rate.
				if (bonus > 0f && costEffect != 0)
				{
					rateText = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_PER_BONUS2, prob + bonus, bonus, cost, baseCost);
				}
				else if (bonus > 0f)
				{
					rateText = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_PER_BONUS, prob + bonus, bonus);
				}
				else if (costEffect != 0)
				{
					rateText = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_PER_BONUS3, prob, cost, baseCost);
				}
				else
				{
					rateText = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_PER, prob);
				}
				list.Add(rateText);
				text += MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_DIALOG);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 19, m_nKeymanID, 0, list, true, text);
			}
			return true;
		}
		if (_type == 2)
		{
			MgrWnd.FindDestroy(ID_WND_UPGRADE_BLUEPRINT);
			VinciCancelMessage();
			return true;
		}
		return false;
	}

	protected void FUNC_BTN_CONFRIM(object _param)
	{
	}

	/// <summary>
	/// Menu id 20 (BAR_D_CHANCE_CLOSE) closes the upgrade window if it is open and returns to the
	/// bar greeting.
	/// </summary>
	protected void VinciCancelMessage()
	{
		List<string> list = new List<string>();
		list.Add(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_DISCONTINUE));
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 20, m_nKeymanID, 0, list);
	}

	/// <summary>
	/// Shows the result dialog, clears KEYMAN_FLAG and reloads the player status, so a later
	/// OnCreate starts with the normal greeting.
	/// </summary>
	protected bool CB_UPGRADE_S(E_PROTO _proto, object _param)
	{
		S_RECV_UPGRADE_BLUEPRINT_DATA recv = _param as S_RECV_UPGRADE_BLUEPRINT_DATA;
		CreateResultDialog(recv);
		MgrGVPlayer.STATUS.SetKeymanFlag(0);
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		return true;
	}

	/// <summary>
	/// Any nonzero SUCCESS counts as success. On success the message names the base blueprint and
	/// the one with the next FIX_ID, text CG 52 replaces 51, and an effect and sound are added. The
	/// reply is attached to the dialog for FUNC_VINCI_CALLBACK.
	/// </summary>
	protected void CreateResultDialog(S_RECV_UPGRADE_BLUEPRINT_DATA rRecv)
	{
		bool success = rRecv.SUCCESS != 0;
		string mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_FAIL_DIALOG);
		int id = 51;
		if (success && m_arBluePrintList != null)
		{
			string bluePrintName = GetBluePrintName(m_arBluePrintList[0].FIX_ID);
			string bluePrintName2 = GetBluePrintName(m_arBluePrintList[0].FIX_ID + 1);
			mes = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS_DIALOG, bluePrintName, bluePrintName2);
			id = 52;
		}
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		int cgWidth = MgrGVAtlas.WidthTextCG(id);
		int cgHeight = MgrGVAtlas.HeightTextCG(id);
		GVWndYesNo yesNo = GVWndYesNo.CreateSpace(param, FUNC_VINCI_CALLBACK, null, true);
		yesNo.SetParam(rRecv);
		InfoWnd infoWnd = new IWTextCGSpr(id, (int)(yesNo.INIT_SIZE.x / 2f - cgWidth / 2), -cgHeight, yesNo);
		infoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoWnd.Z = yesNo.GetHighestZ() + 3;
		WndSprite wndSprite = MgrWnd.CreateSpr(infoWnd);
		if (success)
		{
			InfoWnd infoWnd2 = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, wndSprite);
			infoWnd2.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT, 0f, 0f);
			infoWnd2.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
			infoWnd2.Z = wndSprite.GetHighestZ() - 1;
			MgrWnd.CreateWindow<GVWnd2DEffect>(infoWnd2);
			MgrGVSE.Play(E_SE.GOOD);
		}
	}

	/// <summary>
	/// After the result dialog: a success or fail line, then one of two closing lines chosen by
	/// PREMIUM_SERVICE_FLAG, all with menu id 20 so the flow ends at the bar greeting.
	/// </summary>
	protected void FUNC_VINCI_CALLBACK(object _param)
	{
		S_RECV_UPGRADE_BLUEPRINT_DATA recv = _param as S_RECV_UPGRADE_BLUEPRINT_DATA;
		if (recv == null)
		{
			return;
		}
		bool success = recv.SUCCESS != 0;
		List<string> list = new List<string>();
		if (success)
		{
			list.Add(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SUCCESS));
		}
		else
		{
			list.Add(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_FAIL));
		}
		if (recv.PREMIUM_SERVICE_FLAG > 0)
		{
			list.Add(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_PSEND));
		}
		else
		{
			list.Add(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_END));
		}
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 20, m_nKeymanID, 0, list);
	}

	/// <summary>
	/// Forwards a press as command 1 to this object's ID with the same parameter.
	/// </summary>
	protected bool FUNC_BTN_BAR_KEYMAP(int _type, object _param)
	{
		if (_type == 0)
		{
			PostCommand(ID, 1, _param);
		}
		return false;
	}

	/// <summary>
	/// Stores the dispose reply in MgrGVRecv, reloads the map list from it and reopens the map
	/// window; with no stored data it logs and returns false.
	/// </summary>
	protected bool CB_DISPOSE_S(E_PROTO _proto, object _param)
	{
		MgrGVRecv.SetData(_proto, _param);
		S_RECV_DISPOSE_TREASURE_MAP_DATA treasureMapDispose = MgrGVRecv.GetTreasureMapDispose();
		if (treasureMapDispose == null)
		{
			UnityEngine.Debug.LogError("No Recv Data.");
			return false;
		}
		MgrGVPlayer.TREASURE_MAP_LIST.Init(treasureMapDispose.GET_TREASURE_MAP());
		DispDepositMapList();
		return true;
	}

	protected bool CB_DISPOSE_F(E_PROTO _proto, object _param)
	{
		return true;
	}
}
