/*
 * Runs the treasure-dig screen: it builds a grid of dig slots with a side panel for progress, the
 * remaining dig count and the rewards found so far, then drives each dig through pick, crack and
 * reveal animations, trap, battle and hint handling, and finally the server result and an optional
 * retry. Control moves through m_eState: chat callbacks, product-window close events and slot taps
 * change the state, and Update starts the coroutine named for that state in STR_COROUTINE.
 * ResetState returns the view to NONE, the only state in which slot taps are accepted. Server
 * responses are stored on arrival, and result windows open only once the dig manager's SHOW_RESULT
 * is set.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class GVWndDigView : GVWndViewBase
{
	/// <summary>
	/// Menu ids for chat callbacks. Their values 0 to 8 are the numbers passed as the second
	/// argument of SetChatMessage in this class (for example DIG_END with 6 for FIN1 and 8 for
	/// FIN3), and FUNC_CHAT_CALLBACK casts the menu id back to this enum.
	/// </summary>
	protected enum E_CHAT_MENU
	{
		START,
		GOLD_RASH,
		TRAP,
		BATTLE,
		BATTLE_END,
		HINT,
		FIN1,
		FIN2,
		FIN3
	}

	/// <summary>
	/// Phase of the view. The integer value of each member indexes STR_COROUTINE, so members must
	/// stay in step with that array's order and length (11 entries).
	/// </summary>
	protected enum E_UPDATE_STATE
	{
		START,
		NONE,
		GOLD_RASH,
		SKILL_EMIT,
		DIG_EFFECT,
		RET_EFFECT,
		BATTLE_EFFECT,
		TRAP_EFFECT,
		HINT_EFFECT,
		BOMB_EFFECT,
		RES_SKILL
	}

	private const int BUNDIT_MES_NUM = 3;

	/// <summary>
	/// One frame at 24 frames per second (1/24 s). The coroutine waits are multiples of it, such as
	/// 0.0833 for 2 frames and 0.4166667 for 10 frames.
	/// </summary>
	private const float FPS = 0.041666668f;

	/// <summary>
	/// Starts at START, whose STR_COROUTINE entry is empty, so no coroutine runs until a chat or
	/// product callback moves the state on.
	/// </summary>
	private GVWndDigView.E_UPDATE_STATE m_eState = GVWndDigView.E_UPDATE_STATE.START;

	/// <summary>
	/// Coroutine name per E_UPDATE_STATE value. An empty entry means that state runs no coroutine.
	/// RET_EFFECT, TRAP_EFFECT and HINT_EFFECT share CoNullEffect, so switching between those three
	/// starts nothing new.
	/// </summary>
	private static string[] STR_COROUTINE = new string[]
	{
		string.Empty,
		string.Empty,
		string.Empty,
		string.Empty,
		"CoDigEffect",
		"CoNullEffect",
		"CoBattleEffect",
		"CoNullEffect",
		"CoNullEffect",
		"CoBombEffect",
		"CoResultSkill"
	};

	/// <summary>
	/// Name of the coroutine most recently started by Update. ResetState clears it, so the same
	/// coroutine can be started again on a later dig.
	/// </summary>
	private string m_strCoroutine = string.Empty;

	/// <summary>
	/// Each window id is taken from MgrWnd.GetNewWindowID when the instance is built. Each widget
	/// can therefore be found, destroyed and recreated under a fixed id for the life of this view.
	/// </summary>
	private int ID_WND_PROGRESS = MgrWnd.GetNewWindowID();

	private int ID_LBL_COUNTER = MgrWnd.GetNewWindowID();

	private int ID_WND_REWARD_LIST = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Window id of each dig slot, indexed by slot number. It is sized to BLOCK_NUM in OnCreate,
	/// and every slot lookup in this class goes through it.
	/// </summary>
	private int[] ID_BTN_SLOT;

	private int ID_WND_REWARD = MgrWnd.GetNewWindowID();

	private int ID_WND_RESULT = MgrWnd.GetNewWindowID();

	private int ID_BTN_DROPOUT = MgrWnd.GetNewWindowID();

	private int ID_WND_PRODUCT = MgrWnd.GetNewWindowID();

	private int ID_WND_PRODUCT2 = MgrWnd.GetNewWindowID();

	private int ID_WND_CATE_RESULT = MgrWnd.GetNewWindowID();

	private int ID_WND_FEVER = MgrWnd.GetNewWindowID();

	private WndBase m_rHeadrInfo;

	private DigMapInfo m_rDigMapInfo;

	private int m_nMapID = -1;

	private WndBase m_rSubDisp;

	private WndSprite m_rSprBox;

	private GVWnd2DEffect m_rEff;

	private Vector2 m_vPickPos = Vector2.zero;

	private byte[] m_arHintParam;

	private S_RECV_DIG_END_DATA m_rRecv;

	private S_RECV_EVENT_DIG_END_DATA m_rEventRecv;

	private S_RECV_EVENT_CATE_DIG_END_DATA m_rEventCateRecv;

	private List<int> m_arBlink = new List<int>();

	/// <summary>
	/// Bit flags that gate the start of the battle animation. Bit 1 is set when the battle starts
	/// and is cleared by the BATTLE chat menu. Bit 2 is set when a skill product is shown and is
	/// cleared when that product closes. Example: 3, then 2 after the chat, then 0 after the
	/// product, and 0 switches the state to BATTLE_EFFECT.
	/// </summary>
	private byte m_nBattleStart;

	private bool m_bBtlLose;

	private int m_nLeftIn;

	/// <summary>
	/// Frames of the treasure box opening. Frame 0 is the sprite that is first created, and frames
	/// 1 to 6 are swapped in by the reveal loops. It pairs index for index with m_arWaitTime.
	/// </summary>
	private E_SYS_PRODCUTCG[] m_arBoxAnim = new E_SYS_PRODCUTCG[]
	{
		E_SYS_PRODCUTCG.TRE_BOX01,
		E_SYS_PRODCUTCG.TRE_BOX02,
		E_SYS_PRODCUTCG.TRE_BOX03,
		E_SYS_PRODCUTCG.TRE_BOX04,
		E_SYS_PRODCUTCG.TRE_BOX05,
		E_SYS_PRODCUTCG.TRE_BOX06,
		E_SYS_PRODCUTCG.TRE_BOX07
	};

	/// <summary>
	/// Seconds to hold each box frame. Values are close to 3, 2 or 15 frames at 24 fps. Index 0 is
	/// waited before the loop, and indexes 1 to 6 are waited after each frame swap, about 1.12 s in
	/// total for the loop.
	/// </summary>
	private float[] m_arWaitTime = new float[]
	{
		0.125f,
		0.125f,
		0.083f,
		0.083f,
		0.125f,
		0.083f,
		0.625f
	};

	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// Polls m_eState every frame and starts the matching coroutine only when its name differs from
	/// the one already running. The previous coroutine is stopped by name first, so two state
	/// coroutines never run at once through this path.
	/// </summary>
	private void Update()
	{
		base.Update();
		// The cast relies on every E_UPDATE_STATE value having an entry. A new enum member without
		// a new array entry would throw here.
		string strCoroutine = GVWndDigView.STR_COROUTINE[(int)this.m_eState];
		if (strCoroutine != string.Empty && strCoroutine != this.m_strCoroutine)
		{
			base.StopCoroutine(this.m_strCoroutine);
			base.StartCoroutine(strCoroutine);
			this.m_strCoroutine = strCoroutine;
		}
	}

	/// <summary>
	/// Builds the whole screen and registers every command and protocol callback before
	/// base.OnCreate. The start chat message (menu START) opens the sequence that leads to the
	/// first tappable state.
	/// </summary>
	public override void OnCreate()
	{
		// Releases one window lock at the start of the screen. The LockAdd and LockDel calls in
		// this class are kept in pairs around each modal product or dialog.
		MgrWnd.LockDel();
		this.m_bBtlLose = false;
		MgrGVBGM.Stop();
		MgrGVSE.PlayLoop(E_SE.DIG_LOOP);
		int x = 0;
		int y = 0;
		int w = GVWndViewBase.CalcWidth();
		int h = GVWndViewBase.CalcHeight();
		base.MakeView(GVWndViewBase.E_VIEW_TYPE.DIG, new Rect((float)x, (float)y, (float)w, (float)h));
		int progressDig = MgrGVPlayer.RUIN_LIST.GetProgressDig(MgrGVDig.Inst.RUIN_ID);
		this.m_rHeadrInfo = MgrWnd.CreateWindow<WndBase>(new InfoWnd(MgrWnd.GetNewWindowID(), 4, 115, 451, 436, this));
		GVWndFStill.CreateFunc(new IWDiscoverySpr(MgrWnd.GetNewWindowID(), MgrGVDig.GetCGID(), 38, 32, 64, 64, this.m_rHeadrInfo)
		{
			PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0)
		});
		MgrWnd.CreateLbl(new InfoWndLbl(MgrGVDig.GetBaseName(), DefsCol.UI, 117, 34, MgrSystem.FS_W16, this.m_rHeadrInfo));
		MgrWnd.CreateLbl(new InfoWndLbl(MgrGVDig.GetStageName(), DefsCol.UI, 117, 59, MgrSystem.FS_W16, this.m_rHeadrInfo));
		this.UpdateDigProgress(progressDig);
		this.UpdateDigCounter();
		MgrWnd.CreateWindow<GVWndHLine>(new InfoWnd(27, 156, 320, 8, this.m_rHeadrInfo));
		this.UpdateDigRewardList();
		IWIconSpr iconInfo = new IWIconSpr(317, 458, 73, this);
		MgrWnd.CreateSpr(iconInfo);
		// One button per grid block. The GVCPDigSlot(i) parameter carries the slot index, which
		// the slot handlers read back by casting _param to int.
		this.ID_BTN_SLOT = new int[MgrGVDig.Inst.BLOCK_NUM];
		for (int i = 0; i < MgrGVDig.Inst.BLOCK_NUM; i++)
		{
			this.ID_BTN_SLOT[i] = MgrWnd.GetNewWindowID();
			GVChildDigSlot slot = MgrWnd.CreateWindow<GVChildDigSlot>(new InfoWnd(this.ID_BTN_SLOT[i], GVChildDigSlot.CalcWidth(), GVChildDigSlot.CalcHeight(), this)
			{
				PARAM = new GVCPDigSlot(i)
			});
			// Tutorial digs route taps to a handler that uses the scripted DiggingTutorial results
			// and skips the drop-out and event bookkeeping.
			if (TBL_TUTORIAL.IsDigTutorial())
			{
				base.RegCommand(this.ID_BTN_SLOT[i], new WndBase.CmdTable(this.FUNC_BTN_SLOT_TUTO));
			}
			else
			{
				base.RegCommand(this.ID_BTN_SLOT[i], new WndBase.CmdTable(this.FUNC_BTN_SLOT));
			}
			// In event digs every slot starts disabled. The SetSlotEnable call further down
			// enables only the start slot.
			if (slot != null && MgrGVDig.IsEvent())
			{
				slot.SetEnableDig(false);
			}
		}
		List<string> arMes = new List<string>();
		arMes.Add(MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_START));
		// Menu 0 is E_CHAT_MENU.START, so closing this message leads to the gold rush or skill
		// emission step in FUNC_CHAT_CALLBACK.
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, 2001, 0, arMes);
		InfoWnd infoWnd = new InfoWnd(this.ID_BTN_DROPOUT, 760, 547, 0, 0, this);
		string strDropOut = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_INTERRUPT);
		infoWnd.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, strDropOut);
		GVWndComBtn.CreateFunc(infoWnd);
		// The drop-out button starts disabled. ResetState enables it only once more slots have
		// been dug than BLAST_NUM.
		this.UpdateDropOutButton(false);
		base.RegCommand(this.ID_BTN_DROPOUT, new WndBase.CmdTable(this.FUNC_DROP_OUT));
		base.RegCommand(this.ID_WND_PRODUCT, new WndBase.CmdTable(this.FUNC_WND_PRODUCT));
		base.RegCommand(this.ID_WND_PRODUCT2, new WndBase.CmdTable(this.FUNC_WND_PRODUCT2));
		base.RegCommand(this.ID_WND_CATE_RESULT, new WndBase.CmdTable(this.FUNC_WND_CATE_RESULT));
		// Tutorial and normal digs listen on different end protocols but share the failure
		// handler. DIG_MORE and both event end protocols are registered in every mode.
		if (TBL_TUTORIAL.IsDigTutorial())
		{
			MgrGVProtcol.RegCallBack(E_PROTO.DIG_END_TUTORIAL, new MgrGVProtcol.CallBackProtocol(this.CB_DIG_TUTO_S), new MgrGVProtcol.CallBackProtocol(this.CB_DIG_F));
		}
		else
		{
			MgrGVProtcol.RegCallBack(E_PROTO.DIG_END, new MgrGVProtcol.CallBackProtocol(this.CB_DIG_S), new MgrGVProtcol.CallBackProtocol(this.CB_DIG_F));
		}
		MgrGVProtcol.RegCallBack(E_PROTO.DIG_MORE, new MgrGVProtcol.CallBackProtocol(this.CB_DIG_MORE_S), new MgrGVProtcol.CallBackProtocol(this.CB_DIG_MORE_F));
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_DIG_END, new MgrGVProtcol.CallBackProtocol(this.CB_EVENT_DIG_END_S), null);
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_DIG_END, new MgrGVProtcol.CallBackProtocol(this.CB_EVENT_CATE_DIG_END_S), null);
		if (MgrGVDig.IsEvent())
		{
			List<int> arStartIndex = new List<int>();
			arStartIndex.Add(MgrGVDig.START_INDEX);
			this.SetSlotEnable(arStartIndex);
			// The fever banner is shown only for a category event with a positive fever value. It
			// holds a window lock until FUNC_WND_FEVER receives the close event. An unknown fever
			// value is logged and leaves textCG as INVALID, so no banner is shown.
			if (MgrGVPlayer.EVENT_LIST.IsCateEvent() && (int)MgrGVDig.FEVER > 0)
			{
				MgrWnd.LockAdd();
				E_SYS_TEXTCG textCG = E_SYS_TEXTCG.INVALID;
				switch (MgrGVDig.FEVER)
				{
				case E_EVENT_CATE_FEVER.DOUBLE_CHANCE:
					textCG = E_SYS_TEXTCG.EVENT_W_CHANCE;
					break;
				case E_EVENT_CATE_FEVER.ECONOMY_CHANCE:
					textCG = E_SYS_TEXTCG.MATCH_ECHONOMY_CHANCE;
					break;
				default:
					Debug.LogError("undifined_type:" + (int)MgrGVDig.FEVER);
					break;
				}
				// The check compares the enum's integer value with 0, so it assumes INVALID is 0.
				// The banner and its close handler are created only for a mapped fever type.
				if ((int)textCG != 0)
				{
					GVProductTextRainbow.Emit(this.ID_WND_FEVER, this, (int)textCG);
					base.RegCommand(this.ID_WND_FEVER, new WndBase.CmdTable(this.FUNC_WND_FEVER));
				}
			}
		}
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	/// <summary>
	/// Dispatches on the chat message that just closed. The menu id is the number given to
	/// SetChatMessage when that message was queued, and each case advances the dig flow by one
	/// step.
	/// </summary>
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
		switch ((GVWndDigView.E_CHAT_MENU)_menu_id)
		{
		case GVWndDigView.E_CHAT_MENU.START:
			// A GOLD_RASH_FLAG of 2 plays the rainbow text product first. Its close in
			// FUNC_WND_PRODUCT shows the gold rush message (menu GOLD_RASH), which in turn calls
			// StartSkillEffect. Any other flag value goes straight to the skill step.
			if (MgrGVDig.Inst.GOLD_RASH_FLAG == 2)
			{
				this.m_eState = GVWndDigView.E_UPDATE_STATE.GOLD_RASH;
				MgrWnd.LockAdd();
				MgrWnd.FindDestroy(this.ID_WND_PRODUCT);
				GVProductTextRainbow.Emit(this.ID_WND_PRODUCT, this, 100);
			}
			else
			{
				this.StartSkillEffect();
			}
			break;
		case GVWndDigView.E_CHAT_MENU.GOLD_RASH:
			this.StartSkillEffect();
			break;
		case GVWndDigView.E_CHAT_MENU.HINT:
			this.BlinkHint();
			this.ResetState();
			break;
		case GVWndDigView.E_CHAT_MENU.BATTLE:
			// Clears the chat bit of m_nBattleStart. The battle animation starts only when the
			// skill-product bit is also clear, so whichever of the two finishes last triggers
			// BATTLE_EFFECT.
			this.m_nBattleStart ^= 1;
			if (this.m_nBattleStart == 0)
			{
				this.m_eState = GVWndDigView.E_UPDATE_STATE.BATTLE_EFFECT;
			}
			break;
		case GVWndDigView.E_CHAT_MENU.TRAP:
		// After a trap message or a won battle, the dig continues with the hint for the slot just
		// opened.
		case GVWndDigView.E_CHAT_MENU.BATTLE_END:
			this.StartHint();
			break;
		case GVWndDigView.E_CHAT_MENU.FIN1:
			// FIN1 is the chat with a choice that CallEnd queues while digs remain. The dig end is
			// sent only if the player confirmed it.
			if (MgrGVChat.Inst.SELECT)
			{
				MgrGVDig.Inst.SendDigEnd(true);
			}
			break;
		case GVWndDigView.E_CHAT_MENU.FIN2:
			// Marks the result as wanted, then processes it. If the server response has not
			// arrived yet, the Recv methods return early, and the protocol callback shows the
			// result when the response lands because SHOW_RESULT is now set.
			MgrGVDig.Inst.SetShowResult();
			if (MgrGVDig.IsEvent())
			{
				this.RecvEventProcess();
			}
			else
			{
				this.RecvProcess();
			}
			break;
		case GVWndDigView.E_CHAT_MENU.FIN3:
			// FIN3 follows a lost battle or an empty treasure pool. With no digs left the result
			// is shown now. Otherwise the end is requested first, and its callback shows the
			// result.
			if (MgrGVDig.Inst.COUNTER <= 0)
			{
				MgrGVDig.Inst.SetShowResult();
				if (MgrGVDig.IsEvent())
				{
					this.RecvEventProcess();
				}
				else
				{
					this.RecvProcess();
				}
			}
			else
			{
				MgrGVDig.Inst.SendDigEnd(true);
			}
			break;
		}
	}

	/// <summary>
	/// Event digs only: enables and blinks the slots whose indexes are listed, and disables every
	/// other slot and stops its hint. Indexes at or beyond ID_BTN_SLOT.Length are skipped.
	/// </summary>
	protected void SetSlotEnable(List<int> arIndex)
	{
		if (!MgrGVDig.IsEvent())
		{
			return;
		}
		for (int i = 0; i < MgrGVDig.Inst.BLOCK_NUM; i++)
		{
			if (i < this.ID_BTN_SLOT.Length)
			{
				int id = this.ID_BTN_SLOT[i];
				GVChildDigSlot slot = MgrWnd.Find<GVChildDigSlot>(id);
				if (slot != null)
				{
					if (arIndex.Contains(i))
					{
						slot.SetEnableDig(true);
						slot.HintStop();
						// float.MaxValue as the animation time keeps the reachable slots blinking
						// until HintStop is called for them.
						slot.HintStart(GVChildDigSlot.E_HINT.HINT, GVChildDigSlot.E_HINT.NONE, float.MaxValue);
					}
					else
					{
						slot.SetEnableDig(false);
						slot.HintStop();
					}
				}
			}
		}
	}

	/// <summary>
	/// The button is looked up by id, so a call made before the button exists does nothing. The
	/// tutorial always forces the button off, whatever is requested.
	/// </summary>
	protected void UpdateDropOutButton(bool bEnable)
	{
		WndBase wndBase = MgrWnd.Find(this.ID_BTN_DROPOUT);
		if (wndBase != null)
		{
			if (TBL_TUTORIAL.IsDigTutorial())
			{
				bEnable = false;
			}
			wndBase.SetEnable(bEnable, true);
		}
	}

	/// <summary>
	/// Rebuilds the ruin-progress row by destroying and recreating it under the same id, so
	/// repeated calls do not stack widgets. nProgress is used as a 0 to 100 bar value and as the
	/// percent label. Event digs show no progress row.
	/// </summary>
	protected void UpdateDigProgress(int nProgress)
	{
		if (MgrGVDig.IsEvent())
		{
			return;
		}
		MgrWnd.FindDestroy(this.ID_WND_PROGRESS);
		InfoWnd info = new InfoWnd(this.ID_WND_PROGRESS, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, 100, 100, this.m_rHeadrInfo, null, null);
		WndBase parent = MgrWnd.CreateWindow<WndBase>(info);
		MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_RUIN_OPEN), DefsCol.UI, 117, 84, MgrSystem.FS_W16, parent));
		MgrWnd.CreateBar(new InfoWndBar(MgrWnd.GetNewWindowID(), 178, 88, 147, 19, 0, nProgress, 100, parent));
		MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), string.Format("{0}%", nProgress), DefsCol.UI, 386, 84, MgrSystem.FS_W16, parent, MgrWnd.E_INNER_PIVOT.RIGHT));
	}

	/// <summary>
	/// Recreates the remaining-dig label from MgrGVDig.Inst.COUNTER. It must be called after each
	/// dig or trap that changes the counter, or the label shows the old value.
	/// </summary>
	protected void UpdateDigCounter()
	{
		MgrWnd.FindDestroy(this.ID_LBL_COUNTER);
		MgrWnd.CreateLbl(new InfoWndLbl(this.ID_LBL_COUNTER, string.Format("{0} x {1}", MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_TIMES), MgrGVDig.Inst.COUNTER), DefsCol.UI, 37, 127, MgrSystem.FS_W16, this.m_rHeadrInfo));
	}

	/// <summary>
	/// Rebuilds the found-items list from the dig manager's current results. Event digs show only
	/// normal and special box counts. Normal digs list each reward on its own 25 px row (row i at y
	/// = 25 + 25*i) with any multiplier labels appended.
	/// </summary>
	protected void UpdateDigRewardList()
	{
		MgrWnd.FindDestroy(this.ID_WND_REWARD_LIST);
		List<int> arKind = new List<int>();
		List<int> arValue = new List<int>();
		MgrGVDig.Inst.GetDigResult(ref arKind, ref arValue);
		int listX = 37;
		int listY = 179;
		int textX = 10;
		int textY = 25;
		int lineHeight = 25;
		WndBase parent = MgrWnd.CreateWindow<WndBase>(new InfoWnd(this.ID_WND_REWARD_LIST, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, listX, listY, 320, 300, this.m_rHeadrInfo, null, null));
		string mes = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_FIND_LIST);
		MgrWnd.CreateLbl(new InfoWndLbl(mes, DefsCol.UI, 0, 0, MgrSystem.FS_W16, parent));
		// Event rows place the box names at listX (37) and the counts at textX + 150 (160), both
		// inside the list window.
		if (MgrGVDig.IsEvent())
		{
			string strBox = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_DIG_TREASURE_BOX);
			string strBigBox = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_DIG_BIG_TREASURE_BOX);
			string strBoxNum = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, MgrGVDig.NORMAL_NUM);
			string strBigBoxNum = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, MgrGVDig.SPECIAL_NUM);
			InfoWndLbl infoBox = new InfoWndLbl(strBox, DefsCol.UI, listX, textY, MgrSystem.FS_W16, parent);
			MgrWnd.CreateLbl(infoBox);
			InfoWndLbl infoBoxNum = new InfoWndLbl(strBoxNum, DefsCol.UI, textX + 150, textY, MgrSystem.FS_W16, parent);
			MgrWnd.CreateLbl(infoBoxNum);
			InfoWndLbl infoBigBox = new InfoWndLbl(strBigBox, DefsCol.UI, listX, textY + lineHeight, MgrSystem.FS_W16, parent);
			MgrWnd.CreateLbl(infoBigBox);
			InfoWndLbl infoBigBoxNum = new InfoWndLbl(strBigBoxNum, DefsCol.UI, textX + 150, textY + lineHeight, MgrSystem.FS_W16, parent);
			MgrWnd.CreateLbl(infoBigBoxNum);
		}
		else
		{
			for (int i = 0; i < arKind.Count; i++)
			{
				int kind = arKind[i];
				int value = arValue[i];
				ushort rewardId = 0;
				ushort rewardNum = 0;
				DefsReward.ConvLumpToReward(kind, value, ref rewardId, ref rewardNum);
				string rewardNameWithNum = DefsReward.GetRewardNameWithNum(kind, rewardId, rewardNum, false);
				string strSkillRate = string.Empty;
				MgrWnd.CreateLbl(new InfoWndLbl(rewardNameWithNum, DefsCol.UI, textX, textY + i * lineHeight, MgrSystem.FS_W16, parent));
				// The skill multiplier text is built only for this fixed set of reward kinds, and
				// only when the skill effect value is above 1.
				if (kind == 1 || kind == 3 || kind == 4 || kind == 7 || kind == 8 || kind == 9 || kind == 12 || kind == 14)
				{
					if (MgrGVDig.Inst.ST_SKILL_EFFECT > 1)
					{
						strSkillRate = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, MgrGVDig.Inst.ST_SKILL_EFFECT);
					}
				}
				// During a gold rush every kind except 13 gets a fixed "3" multiplier label,
				// followed by the skill rate when one was built. Otherwise only the skill rate is
				// shown, and only for the kinds listed above.
				bool bGoldRush = MgrGVDig.Inst.GOLD_RASH_FLAG > 0;
				if (bGoldRush && kind != 13)
				{
					// The label is offset by 20 px per character of the reward text. Example: a
					// 6-character name puts the multiplier at textX + 120 = 130.
					int offsetX = rewardNameWithNum.Length * 20;
					MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CROSS, 3.ToString()) + strSkillRate, DefsCol.Get(E_COL.RATIO_UP), textX + offsetX, textY + i * lineHeight, MgrSystem.FS_W16, parent));
				}
				else if (MgrGVDig.Inst.ST_SKILL_EFFECT > 1 && strSkillRate != string.Empty)
				{
					int offsetX = rewardNameWithNum.Length * 20;
					MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), strSkillRate, DefsCol.Get(E_COL.RATIO_UP), textX + offsetX, textY + i * lineHeight, MgrSystem.FS_W16, parent));
				}
			}
		}
	}

	/// <summary>
	/// Close handler for the shared product window (ID_WND_PRODUCT). Only event type 23 is handled.
	/// It releases the lock taken when the product was emitted and then continues according to the
	/// state that emitted it.
	/// </summary>
	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		if (_type != 23)
		{
			return false;
		}
		MgrWnd.LockDel();
		MgrWnd.FindDestroy(this.ID_WND_PRODUCT);
		// Gold rush text finished: queue the gold rush chat (menu 1, GOLD_RASH), whose close then
		// starts the skill step.
		if (this.m_eState == GVWndDigView.E_UPDATE_STATE.GOLD_RASH)
		{
			List<string> arMes = new List<string>();
			arMes.Add(MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_GOLDRUSH));
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 1, 2001, 0, arMes);
			return true;
		}
		// Skill emission at dig start finished. The view returns to NONE first, then the skill's
		// passive effect is applied: kinds 34 and 35 blink the hint slots for 4 s, and kind 36
		// starts the bomb sequence, which puts the state back to BOMB_EFFECT.
		if (this.m_eState == GVWndDigView.E_UPDATE_STATE.SKILL_EMIT)
		{
			this.ResetState();
			S_FIX_SKILL_EFFECT skillEffect = MgrGVFix.FindDataSkillEffect(MgrGVDig.Inst.ST_SKILL_ID);
			if (skillEffect != null)
			{
				switch (skillEffect.EFFECT_KIND)
				{
				// For kind 34 the blink style is HINT in normal digs and TRAP in event digs. Kind
				// 35 always uses TRAP.
				case 34:
				{
					List<DigMapInfo> hintArray = MgrGVDig.Inst.GetHintArray();
					GVChildDigSlot.E_HINT main = GVChildDigSlot.E_HINT.HINT;
					if (MgrGVDig.IsEvent())
					{
						main = GVChildDigSlot.E_HINT.TRAP;
					}
					this.BlinkWindowAll(MgrGVDig.Inst.GetSlotIndex(hintArray), main, GVChildDigSlot.E_HINT.NONE, 4f);
					break;
				}
				case 35:
				{
					List<DigMapInfo> hintArray = MgrGVDig.Inst.GetHintArray();
					this.BlinkWindowAll(MgrGVDig.Inst.GetSlotIndex(hintArray), GVChildDigSlot.E_HINT.TRAP, GVChildDigSlot.E_HINT.NONE, 4f);
					break;
				}
				case 36:
					this.BlastMap();
					break;
				}
			}
		}
		else if (this.m_eState == GVWndDigView.E_UPDATE_STATE.TRAP_EFFECT)
		{
			// A skill product in TRAP_EFFECT comes from StartTrap with RESULT 0. The avoided-trap
			// message uses menu 2 (TRAP), so StartHint follows its close, and TrapExec is still
			// run for the slot.
			List<string> arMes = new List<string>();
			string mes = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_AVOID_TRAP_01);
			arMes.Add(mes);
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 2, 2001, this.m_nLeftIn, arMes);
			MgrGVDig.Inst.TrapExec(this.m_nMapID);
		}
		// A skill product shown for a battle clears bit 2. If the chat bit is already clear, the
		// battle animation starts now.
		if (this.m_nBattleStart != 0)
		{
			this.m_nBattleStart ^= 2;
			if (this.m_nBattleStart == 0)
			{
				this.m_eState = GVWndDigView.E_UPDATE_STATE.BATTLE_EFFECT;
			}
		}
		return true;
	}

	/// <summary>
	/// Plays the start-of-dig skill emission when a skill applies, leaving the state at SKILL_EMIT
	/// until FUNC_WND_PRODUCT handles the close. With no skill uid and either no skill id or no
	/// active rental, it goes straight to ResetState and the grid becomes tappable.
	/// </summary>
	protected void StartSkillEffect()
	{
		int width = GVProductSkillEmit.CalcWidth();
		int height = GVProductSkillEmit.CalcHeight();
		// A null uid means no owned captain carries the skill. It is then shown only for an active
		// rental with a nonzero skill id, and the same emission window is built with the null uid.
		if (MgrGVDig.Inst.ST_SKILL_UID == null)
		{
			if (MgrGVDig.Inst.ST_SKILL_ID != 0 && MgrGVPlayer.RENTAL.IsACTIVE)
			{
				this.m_eState = GVWndDigView.E_UPDATE_STATE.SKILL_EMIT;
				MgrWnd.LockAdd();
				MgrWnd.FindDestroy(this.ID_WND_PRODUCT);
				MgrWnd.CreateSubUI<GVProductSkillEmit>(new InfoWnd(this.ID_WND_PRODUCT, 0, 0, width, height, this)
				{
					PARAM = new GVPPSkillEmit(MgrGVDig.Inst.ST_SKILL_UID, MgrGVDig.Inst.ST_SKILL_ID),
					PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height)
				}, 2);
			}
			else
			{
				this.ResetState();
			}
		}
		else
		{
			this.m_eState = GVWndDigView.E_UPDATE_STATE.SKILL_EMIT;
			MgrWnd.LockAdd();
			MgrWnd.FindDestroy(this.ID_WND_PRODUCT);
			MgrWnd.CreateSubUI<GVProductSkillEmit>(new InfoWnd(this.ID_WND_PRODUCT, 0, 0, width, height, this)
			{
				PARAM = new GVPPSkillEmit(MgrGVDig.Inst.ST_SKILL_UID, MgrGVDig.Inst.ST_SKILL_ID),
				PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height)
			}, 2);
		}
	}

	/// <summary>
	/// Plays the skill that affected the final result, then sets RES_SKILL so that Update starts
	/// CoResultSkill, which opens the result window after the emission.
	/// </summary>
	protected void ResultSkillEffect(int nOrderID, int nSkillID)
	{
		int width = GVProductSkillEmit.CalcWidth();
		int height = GVProductSkillEmit.CalcHeight();
		S_INFO_UID uid = null;
		// ORDER_ID is 1-based into the captain array. Example: order 2 with four captains uses
		// AP_CAP_ARRAY[1]. Order 5, an order past the array, skill id 0 or an unknown skill leaves
		// uid null.
		if (nOrderID != 5 && nOrderID <= MgrGVPlayer.FLEET.AP_CAP_ARRAY.Count && nSkillID != 0)
		{
			S_FIX_SKILL skill = MgrGVFix.FindDataSkill(nSkillID);
			if (skill != null)
			{
				uid = MgrGVPlayer.FLEET.AP_CAP_ARRAY[nOrderID - 1];
			}
		}
		this.m_eState = GVWndDigView.E_UPDATE_STATE.RES_SKILL;
		MgrWnd.LockAdd();
		MgrWnd.FindDestroy(this.ID_WND_PRODUCT);
		MgrWnd.CreateSubUI<GVProductSkillEmit>(new InfoWnd(this.ID_WND_PRODUCT, 0, 0, width, height, this)
		{
			PARAM = new GVPPSkillEmit(uid, nSkillID),
			PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height)
		}, 2);
	}

	/// <summary>
	/// Close handler for the battle product. It opens the reward or battle-result dialog for the
	/// current slot, and FUNC_WND_REWARD releases the lock CoBattleEffect took.
	/// </summary>
	protected bool FUNC_WND_PRODUCT2(int _type, object _param)
	{
		if (_type != 23)
		{
			return false;
		}
		MgrWnd.FindDestroy(this.ID_WND_PRODUCT2);
		this.CreateRewardDialog();
		return true;
	}

	/// <summary>
	/// The category event result closed: drop the lock taken in RecvEventCateProcess and leave the
	/// screen.
	/// </summary>
	protected bool FUNC_WND_CATE_RESULT(int _type, object _param)
	{
		if (_type != 23)
		{
			return false;
		}
		MgrWnd.FindDestroy(this.ID_WND_CATE_RESULT);
		MgrWnd.LockDel();
		this.BackToTheScene();
		return true;
	}

	/// <summary>
	/// Dig animation for slot m_nMapID. It swings the pick sprite made in StartPicker, cracks and
	/// then breaks the slot, plays the box reveal for normal item slots or the trap effect for trap
	/// slots, and then branches into battle, reward or hint.
	/// </summary>
	private IEnumerator CoDigEffect()
	{
		GVChildDigSlot gvw_slot = MgrWnd.Find(this.ID_BTN_SLOT[this.m_nMapID]) as GVChildDigSlot;
		// The swing tweens z rotation through -30, 120, -120 and 120 over 1, 2, 4 and 2 frames,
		// 0.375 s in total. The crack icon appears after the second step.
		this.m_rSubDisp.SetRotLocal(0f, 0f, 0f);
		this.m_rSubDisp.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, -30f), 0.041666668f, null, 0f);
		yield return new WaitForSeconds(0.041666668f);
		this.m_rSubDisp.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, 120f), 0.0833333358f, null, 0f);
		yield return new WaitForSeconds(0.0833333358f);
		gvw_slot.UpdateIconStill(GVChildDigSlot.E_SLOT_STATE.CRACK);
		this.m_rSubDisp.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, -120f), 0.166666672f, null, 0f);
		yield return new WaitForSeconds(0.166666672f);
		this.m_rSubDisp.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, 120f), 0.0833333358f, null, 0f);
		yield return new WaitForSeconds(0.0833333358f);
		gvw_slot.UpdateIconStill(GVChildDigSlot.E_SLOT_STATE.BROKEN);
		this.m_rSubDisp.Destroy();
		// The box reveal plays only for item slots outside events. Any box sprite left from
		// earlier is destroyed first, so only one box sprite exists at a time.
		if (this.m_rDigMapInfo.TYPE == E_DIG_TYPE.ITEM && !MgrGVDig.IsEvent())
		{
			if (this.m_rSprBox != null)
			{
				this.m_rSprBox.Destroy();
			}
			E_SYS_PRODCUTCG eStartID = this.m_arBoxAnim[0];
			int nW = MgrGVAtlas.WidthProductCG((int)eStartID);
			int nH = MgrGVAtlas.HeightProductCG((int)eStartID);
			// Centres the first box frame on the pick position, shifted 20 px right. Its size is
			// kept in nW and nH to scale the later frames.
			IWProductCG info = new IWProductCG(eStartID, (int)(this.m_vPickPos.x - nW / 2 + 20f), (int)(this.m_vPickPos.y - nH / 2), this)
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			};
			this.m_rSprBox = MgrWnd.CreateSpr(info);
			this.m_rSprBox.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(5f, 0f), 0.0833333358f, null, 0f);
			this.m_rSprBox.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, 3.2f), 0.0833333358f, null, 0f);
			yield return new WaitForSeconds(0.0833333358f);
			this.m_rSprBox.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-8f, 4f), 0.0833333358f, null, 0f);
			this.m_rSprBox.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, -7.6f), 0.0833333358f, null, 0f);
			yield return new WaitForSeconds(0.0833333358f);
			this.m_rSprBox.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(10f, -13f), 0.0833333358f, null, 0f);
			this.m_rSprBox.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, -5f), 0.0833333358f, null, 0f);
			yield return new WaitForSeconds(0.0833333358f);
			this.m_rSprBox.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-7f, 13f), 0.0833333358f, null, 0f);
			this.m_rSprBox.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, -6.8f), 0.0833333358f, null, 0f);
			yield return new WaitForSeconds(0.0833333358f);
			this.m_rSprBox.MoveTo(new Vector2(0f, -4f));
			this.m_rSprBox.SetRotLocal(0f, 0f, 0f);
			yield return new WaitForSeconds(0.4166667f);
			MgrGVSE.Play(E_SE.PRODUCT_OPEN_BOX, 1f);
			gvw_slot.UpdateIconStill(GVChildDigSlot.E_SLOT_STATE.OPEN);
			yield return new WaitForSeconds(this.m_arWaitTime[0]);
			// Frames 1 to 6 replace the sprite image. Scaling by the ratio of each frame's size to
			// frame 0 keeps its real size. Example: frame 0 is 100 wide and this frame 150, so x
			// scale is 1.5.
			for (int i = 1; i < 7; i++)
			{
				E_SYS_PRODCUTCG eID = this.m_arBoxAnim[i];
				this.m_rSprBox.ChangeSprite(MgrGVAtlas.AtlasProductCG((int)eID), MgrGVAtlas.PathProductCG((int)eID));
				float nNewW = MgrGVAtlas.WidthProductCG((int)eID);
				float nNewH = MgrGVAtlas.HeightProductCG((int)eID);
				nNewW /= nW;
				nNewH /= nH;
				this.m_rSprBox.SetScale(nNewW, nNewH);
				yield return new WaitForSeconds(this.m_arWaitTime[i]);
				if (i == 2)
				{
					if (this.m_rEff != null)
					{
						this.m_rEff.Destroy();
					}
					// The effect window uses coordinates measured from the centre of the 960 by
					// 600 view, so 480 and 300 are subtracted. The extra -50 centres the 100 px
					// window. Example: pick at (500, 320) gives (-30, -30).
					int x = -480 + (int)(this.m_vPickPos.x - 50f);
					int y = -300 + (int)(this.m_vPickPos.y - 50f);
					InfoWnd infoParticle = new InfoWnd(x, y, 100, 100, this);
					infoParticle.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.TREASURE_2D, 0f, 0f);
					infoParticle.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
					infoParticle.Z = this.m_rSprBox.GetHighestZ() + 20;
					this.m_rEff = MgrWnd.CreateWindow<GVWnd2DEffect>(infoParticle);
				}
				if (i == 4)
				{
					IWProductCG infoFlare = new IWProductCG(E_SYS_PRODCUTCG.TRE_FLARE, (int)(this.m_vPickPos.x - 20f), (int)(this.m_vPickPos.y - 50f), this);
					WndBase wndFlare = MgrWnd.CreateSpr(infoFlare);
					wndFlare.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(1.2f, 1.2f), 1f, null, 0f);
					wndFlare.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(20f, 20f), 1f, null, 0f);
					wndFlare.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0f, 1f, null, 0f);
				}
			}
		}
		// A trap slot shows its particle effect for 0.8 s before the flow continues.
		if (this.m_rDigMapInfo.TYPE == E_DIG_TYPE.TRAP)
		{
			if (this.m_rEff != null)
			{
				this.m_rEff.Destroy();
			}
			int x = -480 + (int)(this.m_vPickPos.x - 20f);
			int y = -300 + (int)(this.m_vPickPos.y - 20f);
			InfoWnd infoParticle = new InfoWnd(x, y, 100, 100, this);
			infoParticle.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.TRAP_2D, 0f, 0f);
			infoParticle.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			infoParticle.Z = 20;
			this.m_rEff = MgrWnd.CreateWindow<GVWnd2DEffect>(infoParticle);
			yield return new WaitForSeconds(0.8f);
		}
		// Both the box sprite and any particle effect are removed before the next step. The battle
		// effect below is created after this cleanup and stays up during the battle.
		if (this.m_rSprBox != null)
		{
			this.m_rSprBox.Destroy();
			this.m_rSprBox = null;
		}
		if (this.m_rEff != null)
		{
			this.m_rEff.Destroy();
		}
		// Battle slots start the battle chat and skill flags. Other slots open the reward dialog,
		// and when one was opened the found list is refreshed. When none was opened (no slot info,
		// or TYPE NONE) the hint step runs.
		if (this.m_rDigMapInfo.TYPE == E_DIG_TYPE.BATTLE)
		{
			int x = -480 + (int)(this.m_vPickPos.x - 20f);
			int y = -300 + (int)(this.m_vPickPos.y - 20f);
			InfoWnd infoParticle = new InfoWnd(x, y, 100, 100, this);
			infoParticle.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.COMBAT_2D, 0f, 0f);
			infoParticle.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			infoParticle.Z = 20;
			this.m_rEff = MgrWnd.CreateWindow<GVWnd2DEffect>(infoParticle);
			this.StartBattle();
		}
		else
		{
			bool bReward = this.CreateRewardDialog();
			if (bReward)
			{
				this.StartResult();
			}
			else
			{
				this.StartHint();
			}
		}
		yield return null;
	}

	/// <summary>
	/// Opens the battle product under the lock that FUNC_WND_REWARD later releases. Its close goes
	/// to FUNC_WND_PRODUCT2.
	/// </summary>
	private IEnumerator CoBattleEffect()
	{
		MgrWnd.LockAdd();
		MgrWnd.FindDestroy(this.ID_WND_PRODUCT2);
		int nW = GVProductRuinBattle.CalcWidth();
		int nH = GVProductRuinBattle.CalcHeight();
		MgrWnd.CreateSubUI<GVProductRuinBattle>(new InfoWnd(this.ID_WND_PRODUCT2, 0, 0, nW, nH, this)
		{
			PARAM_SUBUI = new WndParamSubUIC(0, 0, nW, nH)
		}, 2);
		yield return null;
	}

	/// <summary>
	/// Bomb skill sequence. All hint slots blink, crack and break together, then one slot chosen by
	/// BlastOpenSlot gets the full box reveal, and the reward flow follows.
	/// </summary>
	private IEnumerator CoBombEffect()
	{
		List<DigMapInfo> arHint = MgrGVDig.Inst.GetHintArray();
		this.BlinkWindowAll(MgrGVDig.Inst.GetSlotIndex(arHint), GVChildDigSlot.E_HINT.HINT, GVChildDigSlot.E_HINT.NONE, 3f);
		// The 2 s wait ends while the 3 s blink started above is still running.
		yield return new WaitForSeconds(2f);
		for (int i = 0; i < arHint.Count; i++)
		{
			GVChildDigSlot slot = MgrWnd.Find(this.ID_BTN_SLOT[arHint[i].SLOT]) as GVChildDigSlot;
			slot.Digging(arHint[i].TYPE);
			slot.UpdateIconStill(GVChildDigSlot.E_SLOT_STATE.CRACK);
		}
		yield return new WaitForSeconds(0.25f);
		for (int i = 0; i < arHint.Count; i++)
		{
			GVChildDigSlot slot = MgrWnd.Find(this.ID_BTN_SLOT[arHint[i].SLOT]) as GVChildDigSlot;
			slot.UpdateIconStill(GVChildDigSlot.E_SLOT_STATE.BROKEN);
		}
		// m_nMapID is set to -1 so that StartHint, reached after the reward, goes straight to
		// ResetState instead of giving a hint for one slot.
		this.m_nMapID = -1;
		// Uses the info of the hint slot whose SLOT equals the returned index. If the index is -1
		// or matches no hint, m_rDigMapInfo is left as it was.
		int nIndex = MgrGVDig.Inst.BlastOpenSlot();
		if (nIndex != -1)
		{
			for (int i = 0; i < arHint.Count; i++)
			{
				if (arHint[i].SLOT == nIndex)
				{
					this.m_rDigMapInfo = arHint[i];
					break;
				}
			}
		}
		if (this.m_rDigMapInfo != null)
		{
			GVChildDigSlot slot_main = MgrWnd.Find(this.ID_BTN_SLOT[this.m_rDigMapInfo.SLOT]) as GVChildDigSlot;
			this.m_vPickPos = slot_main.Digging(this.m_rDigMapInfo.TYPE);
			if (this.m_rSprBox != null)
			{
				this.m_rSprBox.Destroy();
			}
			E_SYS_PRODCUTCG eStartID = this.m_arBoxAnim[0];
			int nW = MgrGVAtlas.WidthProductCG((int)eStartID);
			int nH = MgrGVAtlas.HeightProductCG((int)eStartID);
			IWProductCG info = new IWProductCG(eStartID, (int)(this.m_vPickPos.x - nW / 2 + 20f), (int)(this.m_vPickPos.y - nH / 2), this)
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			};
			this.m_rSprBox = MgrWnd.CreateSpr(info);
			this.m_rSprBox.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(5f, 0f), 0.0833333358f, null, 0f);
			this.m_rSprBox.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, 3.2f), 0.0833333358f, null, 0f);
			yield return new WaitForSeconds(0.0833333358f);
			this.m_rSprBox.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-8f, 4f), 0.0833333358f, null, 0f);
			this.m_rSprBox.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, -7.6f), 0.0833333358f, null, 0f);
			yield return new WaitForSeconds(0.0833333358f);
			this.m_rSprBox.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(10f, -13f), 0.0833333358f, null, 0f);
			this.m_rSprBox.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, -5f), 0.0833333358f, null, 0f);
			yield return new WaitForSeconds(0.0833333358f);
			this.m_rSprBox.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2(-7f, 13f), 0.0833333358f, null, 0f);
			this.m_rSprBox.SetTweenRot(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector3(0f, 0f, -6.8f), 0.0833333358f, null, 0f);
			yield return new WaitForSeconds(0.0833333358f);
			this.m_rSprBox.MoveTo(new Vector2(0f, -4f));
			this.m_rSprBox.SetRotLocal(0f, 0f, 0f);
			yield return new WaitForSeconds(0.4166667f);
			MgrGVSE.Play(E_SE.PRODUCT_OPEN_BOX, 1f);
			// Every blasted slot shows the open icon at once, not only the one whose box is
			// animated.
			for (int i = 0; i < arHint.Count; i++)
			{
				GVChildDigSlot slot = MgrWnd.Find(this.ID_BTN_SLOT[arHint[i].SLOT]) as GVChildDigSlot;
				slot.UpdateIconStill(GVChildDigSlot.E_SLOT_STATE.OPEN);
			}
			yield return new WaitForSeconds(this.m_arWaitTime[0]);
			for (int i = 1; i < 7; i++)
			{
				E_SYS_PRODCUTCG eID = this.m_arBoxAnim[i];
				this.m_rSprBox.ChangeSprite(MgrGVAtlas.AtlasProductCG((int)eID), MgrGVAtlas.PathProductCG((int)eID));
				float nNewW = MgrGVAtlas.WidthProductCG((int)eID);
				float nNewH = MgrGVAtlas.HeightProductCG((int)eID);
				nNewW /= nW;
				nNewH /= nH;
				this.m_rSprBox.SetScale(nNewW, nNewH);
				yield return new WaitForSeconds(this.m_arWaitTime[i]);
				if (i == 2)
				{
					if (this.m_rEff != null)
					{
						this.m_rEff.Destroy();
					}
					int x = -480 + (int)(this.m_vPickPos.x - 50f);
					int y = -300 + (int)(this.m_vPickPos.y - 50f);
					InfoWnd infoParticle = new InfoWnd(x, y, 100, 100, this);
					infoParticle.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.TREASURE_2D, 0f, 0f);
					infoParticle.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
					infoParticle.Z = this.m_rSprBox.GetHighestZ() + 20;
					this.m_rEff = MgrWnd.CreateWindow<GVWnd2DEffect>(infoParticle);
				}
				if (i == 4)
				{
					IWProductCG infoFlare = new IWProductCG(E_SYS_PRODCUTCG.TRE_FLARE, (int)(this.m_vPickPos.x - 20f), (int)(this.m_vPickPos.y - 50f), this);
					WndBase wndFlare = MgrWnd.CreateSpr(infoFlare);
					wndFlare.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(1.2f, 1.2f), 1f, null, 0f);
					wndFlare.SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2(20f, 20f), 1f, null, 0f);
					wndFlare.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN, 0f, 1f, null, 0f);
				}
			}
		}
		if (this.m_rSprBox != null)
		{
			this.m_rSprBox.Destroy();
			this.m_rSprBox = null;
		}
		if (this.m_rEff != null)
		{
			this.m_rEff.Destroy();
		}
		// Same ending as CoDigEffect. With m_nMapID at -1, the hint branch returns to NONE through
		// StartHint.
		bool bReward = false;
		bReward = this.CreateRewardDialog();
		if (bReward)
		{
			this.StartResult();
		}
		else
		{
			this.StartHint();
		}
		yield return null;
	}

	/// <summary>
	/// The 2.25 s wait lets the result-skill emission play before the result window opens over it.
	/// Closing that window goes to FUNC_WND_RESULT.
	/// </summary>
	private IEnumerator CoResultSkill()
	{
		yield return new WaitForSeconds(2.25f);
		int nW = GVChildDigResult.CalcWidth();
		int nH = GVChildDigResult.CalcHeight();
		GVChildDigResult result = MgrWnd.CreateSubUI<GVChildDigResult>(new InfoWnd(this.ID_WND_RESULT, 0, 0, nW, nH, this)
		{
			PARAM = this.m_rRecv,
			PARAM_SUBUI = new WndParamSubUI(246, 75, nW, nH, null, false)
		}, 2);
		result.SetCloseFunc(new GVChildDigResult.OnCloseCallback(this.FUNC_WND_RESULT));
		yield return null;
	}

	private IEnumerator CoNullEffect()
	{
		yield return null;
	}

	/// <summary>
	/// Returns the view to the idle NONE state and clears the coroutine name, so the next state
	/// change starts its coroutine. It then checks in order: no digs left ends the dig, an empty
	/// treasure pool queues the FIN3 message (menu 8), and otherwise the drop-out button is enabled
	/// once more slots have been dug than BLAST_NUM.
	/// </summary>
	protected void ResetState()
	{
		this.m_eState = GVWndDigView.E_UPDATE_STATE.NONE;
		this.m_strCoroutine = string.Empty;
		if (this.m_rSubDisp != null)
		{
			this.m_rSubDisp.Destroy();
		}
		if (MgrGVDig.Inst.COUNTER <= 0)
		{
			this.CallEnd();
		}
		else if (!MgrGVDig.Inst.IsItemRemain())
		{
			List<string> list = new List<string>();
			string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DIG_ITEM_EMPTY);
			list.Add(mes);
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIG_END, 8, 2001, this.m_nLeftIn, list);
		}
		else if (MgrGVDig.Inst.HIS.Count > MgrGVDig.Inst.BLAST_NUM)
		{
			this.UpdateDropOutButton(true);
		}
	}

	/// <summary>
	/// Ends the dig. With no slot dug yet it changes scene directly (scene 6) without a result.
	/// Otherwise it queues FIN1 (menu 6) with a confirm choice while digs remain, or FIN2 (menu 7)
	/// when the counter is used up.
	/// </summary>
	protected void CallEnd()
	{
		if (MgrGVDig.Inst.HIS.Count == 0)
		{
			MgrScene.SetNext(6);
		}
		else
		{
			List<string> list = new List<string>();
			string mes = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_END_TIME);
			list.Add(mes);
			if (MgrGVDig.Inst.COUNTER > 0)
			{
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIG_END, 6, 2001, this.m_nLeftIn, list, true, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EXCAVATION_STOP));
			}
			else
			{
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIG_END, 7, 2001, this.m_nLeftIn, list);
			}
		}
	}

	/// <summary>
	/// Enters DIG_EFFECT for slot m_nMapID, so Update starts CoDigEffect, and puts the pick sprite
	/// 50 px right of and 50 px above the point Digging returns, on the front layer.
	/// </summary>
	protected void StartPicker()
	{
		this.m_eState = GVWndDigView.E_UPDATE_STATE.DIG_EFFECT;
		GVChildDigSlot slot = MgrWnd.Find(this.ID_BTN_SLOT[this.m_nMapID]) as GVChildDigSlot;
		this.m_vPickPos = slot.Digging(this.m_rDigMapInfo.TYPE);
		InfoWndSprite info = new InfoWndSprite(MgrGVAtlas.AtlasIcon(154), MgrGVAtlas.PathIcon(154), (int)this.m_vPickPos.x + 50, (int)this.m_vPickPos.y - 50, 60, 100, this);
		this.FrontSetting(info);
		this.m_rSubDisp = MgrWnd.CreateSpr(info);
		// If this dig used the last count, the end request is sent now so the server response can
		// arrive while the animations play.
		if (MgrGVDig.Inst.COUNTER <= 0)
		{
			MgrGVDig.Inst.SendDigEnd(false);
		}
		else if (this.m_rDigMapInfo.TYPE == E_DIG_TYPE.TRAP && this.m_rDigMapInfo.ID == 1 && MgrGVDig.Inst.COUNTER > 0 && MgrGVDig.Inst.COUNTER <= this.m_rDigMapInfo.RESULT)
		{
			MgrGVDig.Inst.SendDigEnd(false);
		}
	}

	/// <summary>
	/// Only item slots change the found list. Trap and battle refreshes happen in StartTrap or
	/// through the later flow.
	/// </summary>
	protected void StartResult()
	{
		if (this.m_rDigMapInfo.TYPE == E_DIG_TYPE.ITEM)
		{
			this.UpdateDigRewardList();
		}
	}

	/// <summary>
	/// Starts a battle found in slot m_nMapID. The chat (menu 3, BATTLE) sets bit 1 of
	/// m_nBattleStart. If a skill is tied to this slot, its emission also sets bit 2. Both must
	/// finish before BATTLE_EFFECT.
	/// </summary>
	protected void StartBattle()
	{
		List<string> list = new List<string>();
		// Random.Range with integers excludes the upper bound, so one of three consecutive message
		// ids is chosen.
		list.Add(MgrGVFix.GetMes((E_SYS_MES)(3379 + UnityEngine.Random.Range(0, 3))));
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 3, 2017, 0, list);
		// Assigning 1 rather than OR-ing resets any flags left from an earlier battle.
		this.m_nBattleStart = 1;
		for (int i = 0; i < MgrGVDig.Inst.SKILL_SLOT.Count; i++)
		{
			if (MgrGVDig.Inst.SKILL_SLOT[i] == this.m_nMapID)
			{
				MgrWnd.LockAdd();
				MgrWnd.FindDestroy(this.ID_WND_PRODUCT);
				int width = GVProductSkillEmit.CalcWidth();
				int height = GVProductSkillEmit.CalcHeight();
				InfoWnd info = new InfoWnd(this.ID_WND_PRODUCT, 0, 0, width, height, this);
				S_INFO_UID uid = null;
				if (MgrGVDig.Inst.ORDER_ID[i] != 5 && MgrGVDig.Inst.ORDER_ID[i] <= MgrGVPlayer.FLEET.AP_CAP_ARRAY.Count)
				{
					uid = MgrGVPlayer.FLEET.AP_CAP_ARRAY[MgrGVDig.Inst.ORDER_ID[i] - 1];
				}
				info.PARAM = new GVPPSkillEmit(uid, MgrGVDig.Inst.SKILL_ID[i]);
				info.PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height);
				MgrWnd.CreateSubUI<GVProductSkillEmit>(info, 2);
				this.m_nBattleStart |= 2;
				break;
			}
		}
	}

	/// <summary>
	/// Handles a trap slot. RESULT 0 means a skill tied to this slot emits its product, and
	/// FUNC_WND_PRODUCT then shows the avoided message. Any other RESULT shows the fall-in message
	/// and applies the trap now. In both cases the counter and list are redrawn and the state
	/// becomes TRAP_EFFECT.
	/// </summary>
	protected void StartTrap()
	{
		if (this.m_rDigMapInfo.RESULT == 0)
		{
			for (int i = 0; i < MgrGVDig.Inst.SKILL_SLOT.Count; i++)
			{
				if (MgrGVDig.Inst.SKILL_SLOT[i] == this.m_nMapID)
				{
					MgrWnd.LockAdd();
					MgrWnd.FindDestroy(this.ID_WND_PRODUCT);
					int width = GVProductSkillEmit.CalcWidth();
					int height = GVProductSkillEmit.CalcHeight();
					InfoWnd info = new InfoWnd(this.ID_WND_PRODUCT, 0, 0, width, height, this);
					S_INFO_UID uid = null;
					if (MgrGVDig.Inst.ORDER_ID[i] != 5 && MgrGVDig.Inst.ORDER_ID[i] <= MgrGVPlayer.FLEET.AP_CAP_ARRAY.Count)
					{
						uid = MgrGVPlayer.FLEET.AP_CAP_ARRAY[MgrGVDig.Inst.ORDER_ID[i] - 1];
					}
					info.PARAM = new GVPPSkillEmit(uid, MgrGVDig.Inst.SKILL_ID[i]);
					info.PARAM_SUBUI = new WndParamSubUIC(0, 0, width, height);
					MgrWnd.CreateSubUI<GVProductSkillEmit>(info, 2);
				}
			}
		}
		else
		{
			List<string> list = new List<string>();
			string mes = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_FALL_TRAP);
			list.Add(mes);
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 2, 2001, this.m_nLeftIn, list);
			MgrGVDig.Inst.TrapExec(this.m_nMapID);
		}
		this.UpdateDigCounter();
		this.UpdateDigRewardList();
		this.m_eState = GVWndDigView.E_UPDATE_STATE.TRAP_EFFECT;
	}

	/// <summary>
	/// Queues the hint chat (menu 5) for slot m_nMapID, and BlinkHint plus ResetState run when that
	/// chat closes. An item message from the dig manager takes priority. Only when there is none is
	/// the numeric hint computed into m_arHintParam for BlinkHint.
	/// </summary>
	protected void StartHint()
	{
		// -1 is set by the bomb sequence, so there is no single slot to give a hint about.
		if (this.m_nMapID == -1)
		{
			this.ResetState();
			return;
		}
		List<string> list = MgrGVDig.Inst.GetItemMessage(this.m_nMapID);
		this.m_arHintParam = null;
		if (list == null)
		{
			this.m_arHintParam = MgrGVDig.Inst.GetHintType(this.m_nMapID);
			list = MgrGVDig.Inst.GetHintMessage(this.m_arHintParam);
		}
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 5, 2001, this.m_nLeftIn, list);
		this.m_eState = GVWndDigView.E_UPDATE_STATE.HINT_EFFECT;
	}

	/// <summary>
	/// Blinks slots from the hint bytes. Byte 0 bit 0 and bit 1 select the main and sub styles for
	/// the neighbouring slots. Bit 2 blinks a horizontal or vertical line chosen by byte 1.
	/// Example: byte 0 = 3 blinks the neighbours with main 1 and sub 2. A null param or a zero byte
	/// 0 blinks nothing.
	/// </summary>
	protected void BlinkHint()
	{
		if (this.m_arHintParam == null || this.m_arHintParam[0] == 0)
		{
			return;
		}
		byte mask = 3;
		if ((this.m_arHintParam[0] & mask) != 0)
		{
			int i;
			if ((this.m_arHintParam[0] & 1) != 0)
			{
				i = 1;
			}
			else
			{
				i = 0;
			}
			GVChildDigSlot.E_HINT main = (GVChildDigSlot.E_HINT)i;
			// The sub style is E_HINT value 2 when bit 1 is set and 0 otherwise, independent of
			// the main style chosen from bit 0.
			GVChildDigSlot.E_HINT sub = (GVChildDigSlot.E_HINT)(((this.m_arHintParam[0] & 2) == 0) ? 0 : 2);
			List<int> nearIndex = MgrGVDig.Inst.GetNearIndex(this.m_nMapID);
			this.BlinkWindowAll(nearIndex, main, sub, 3f);
		}
		if ((this.m_arHintParam[0] & 4) != 0)
		{
			List<int> list = new List<int>();
			List<int> list2 = new List<int>();
			// Byte 1 values 1 and 2 use the horizontal pair (1 takes the first list, 2 the
			// second). Any other value uses the vertical pair, where 3 takes the first list and
			// others the second.
			if (this.m_arHintParam[1] == 1 || this.m_arHintParam[1] == 2)
			{
				MgrGVDig.Inst.GetCrossHorizontalIndex(this.m_nMapID, ref list, ref list2);
				this.BlinkWindowAll((this.m_arHintParam[1] != 1) ? list2 : list, GVChildDigSlot.E_HINT.HINT, GVChildDigSlot.E_HINT.NONE, 3f);
			}
			else
			{
				MgrGVDig.Inst.GetCrossVerticalIndex(this.m_nMapID, ref list, ref list2);
				this.BlinkWindowAll((this.m_arHintParam[1] != 3) ? list2 : list, GVChildDigSlot.E_HINT.HINT, GVChildDigSlot.E_HINT.NONE, 3f);
			}
		}
	}

	/// <summary>
	/// Stops the blink on every slot blinked by the previous call, starts it on allIndex and
	/// remembers those indexes, so at most one hint set blinks at a time. Slots that cannot be
	/// found are skipped.
	/// </summary>
	protected void BlinkWindowAll(List<int> allIndex, GVChildDigSlot.E_HINT main, GVChildDigSlot.E_HINT sub, float fAnimTime = 3f)
	{
		foreach (int index in this.m_arBlink)
		{
			GVChildDigSlot slot = MgrWnd.Find(this.ID_BTN_SLOT[index]) as GVChildDigSlot;
			if (slot != null)
			{
				slot.HintStop();
			}
		}
		for (int i = 0; i < allIndex.Count; i++)
		{
			GVChildDigSlot slot2 = MgrWnd.Find(this.ID_BTN_SLOT[allIndex[i]]) as GVChildDigSlot;
			if (slot2 != null)
			{
				slot2.HintStart(main, sub, fAnimTime);
			}
		}
		this.m_arBlink.Clear();
		foreach (int index2 in allIndex)
		{
			this.m_arBlink.Add(index2);
		}
	}

	/// <summary>
	/// Returns whether a reward step was started for m_rDigMapInfo. Event digs skip the dialog and
	/// continue directly through FUNC_WND_REWARD. Normal digs open the reward dialog, whose close
	/// calls FUNC_WND_REWARD. False is returned when there is no slot info or its TYPE is NONE.
	/// </summary>
	protected bool CreateRewardDialog()
	{
		if (this.m_rDigMapInfo == null || this.m_rDigMapInfo.TYPE == E_DIG_TYPE.NONE)
		{
			return false;
		}
		if (MgrGVDig.IsEvent())
		{
			this.FUNC_WND_REWARD();
			return true;
		}
		MgrWnd.FindDestroy(this.ID_WND_REWARD);
		InfoWnd info = new InfoWnd(this.ID_WND_REWARD, 0, 0, GVChildDigReward.CalcWidth(), GVChildDigReward.CalcHeight(), null);
		info.PARAM_SUBUI = new WndParamSubUIC(0, 0, GVChildDigReward.CalcWidth(), GVChildDigReward.CalcHeight(), null);
		info.PARAM = this.m_rDigMapInfo;
		GVChildDigReward rewardDialog = MgrWnd.CreateSubUI<GVChildDigReward>(info, 2);
		rewardDialog.SetCloseFunc(new GVChildDigReward.OnCloseCallback(this.FUNC_WND_REWARD));
		return true;
	}

	/// <summary>
	/// Places the window one layer above the current front layer with manual child handling, so it
	/// draws over the slots.
	/// </summary>
	protected void FrontSetting(InfoWnd info)
	{
		int frontLayer = MgrWnd.Inst.FindFrontLayer();
		info.Z = frontLayer + 1;
		info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
	}

	/// <summary>
	/// BOMB_EFFECT makes Update start CoBombEffect. Drop-out stays off while the sequence plays.
	/// </summary>
	protected void BlastMap()
	{
		this.m_eState = GVWndDigView.E_UPDATE_STATE.BOMB_EFFECT;
		this.UpdateDropOutButton(false);
	}

	/// <summary>
	/// Tap on a slot. Taps are ignored unless the view is idle (NONE) and the event type is 0. A
	/// null Digging result means nothing can be dug there, and no state changes except m_nMapID.
	/// </summary>
	protected bool FUNC_BTN_SLOT(int _type, object _param)
	{
		if (this.m_eState != GVWndDigView.E_UPDATE_STATE.NONE)
		{
			return false;
		}
		int slotIndex = (int)_param;
		if (_type != 0)
		{
			return false;
		}
		this.m_rDigMapInfo = MgrGVDig.Inst.Digging(slotIndex);
		this.m_nMapID = slotIndex;
		if (this.m_rDigMapInfo == null)
		{
			return false;
		}
		this.StartPicker();
		this.UpdateDropOutButton(false);
		this.UpdateDigCounter();
		// Event digs move the current position to this slot, enable only the slots around it and
		// record the found item.
		if (MgrGVDig.IsEvent())
		{
			MgrGVDig.SetCurrent(slotIndex);
			List<int> list = MgrGVDig.GetAroundCurrent();
			this.SetSlotEnable(list);
			MgrGVDig.AddItem(this.m_rDigMapInfo);
		}
		return true;
	}

	/// <summary>
	/// Tutorial version of the tap: it takes scripted results and does not touch the drop-out
	/// button or event state.
	/// </summary>
	protected bool FUNC_BTN_SLOT_TUTO(int _type, object _param)
	{
		if (this.m_eState != GVWndDigView.E_UPDATE_STATE.NONE)
		{
			return false;
		}
		int slotIndex = (int)_param;
		if (_type != 0)
		{
			return false;
		}
		this.m_rDigMapInfo = MgrGVDig.Inst.DiggingTutorial(slotIndex);
		this.m_nMapID = slotIndex;
		if (this.m_rDigMapInfo == null)
		{
			return false;
		}
		this.StartPicker();
		this.UpdateDigCounter();
		return true;
	}

	protected bool FUNC_DROP_OUT(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		this.CallEnd();
		return true;
	}

	/// <summary>
	/// Runs after the reward dialog closes, or directly for events. Battles queue a win chat (menu
	/// 4, BATTLE_END) for RESULT 1 to 3 or a lose chat (menu 8, FIN3) otherwise. Traps go to
	/// StartTrap, and all other slots go to StartHint.
	/// </summary>
	protected void FUNC_WND_REWARD()
	{
		MgrWnd.FindDestroy(this.ID_WND_REWARD);
		if (this.m_rDigMapInfo.TYPE == E_DIG_TYPE.BATTLE)
		{
			string message = string.Empty;
			bool isWin = false;
			// Any RESULT outside 1 to 6 leaves isWin false and message empty, so it takes the
			// losing branch.
			switch (this.m_rDigMapInfo.RESULT)
			{
			case 1:
				isWin = true;
				message = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_NAVI_WIN_BIGLEAD);
				break;
			case 2:
				isWin = true;
				message = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_NAVI_WIN_NORMAL);
				break;
			case 3:
				isWin = true;
				message = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_NAVI_WIN_FINELINE);
				break;
			case 4:
				message = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_NAVI_LOSE_FINELINE);
				break;
			case 5:
				message = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_NAVI_LOSE_NORMAL);
				break;
			case 6:
				message = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_SINGLE_COMBAT_NAVI_LOSE_BIGLEAD);
				break;
			}
			List<string> list = new List<string>();
			if (isWin)
			{
				list.Add(message);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIG_END, 4, 2009, this.m_nLeftIn, list);
			}
			else
			{
				// The loss flag blocks the retry offer in FUNC_WND_RESULT.
				this.m_bBtlLose = true;
				list.Add(message);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIG_END, 8, 2011, this.m_nLeftIn, list);
			}
			// Releases the lock taken by CoBattleEffect for the battle product.
			MgrWnd.LockDel();
		}
		else if (this.m_rDigMapInfo.TYPE == E_DIG_TYPE.TRAP)
		{
			this.StartTrap();
		}
		else if (this.m_rDigMapInfo != null)
		{
			this.StartHint();
		}
		else
		{
			this.ResetState();
		}
	}

	protected void FUNC_WND_BATTLE()
	{
		this.StartHint();
	}

	/// <summary>
	/// Stores the normal dig-end response. It is shown now only if a chat has already asked for the
	/// result. Otherwise FUNC_CHAT_CALLBACK shows it later, so the result appears after whichever
	/// of the two arrives last.
	/// </summary>
	protected bool CB_DIG_S(E_PROTO _proto, object _param)
	{
		this.m_rRecv = (_param as S_RECV_DIG_END_DATA);
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(this.m_rRecv.BEGINNER_CHALLENGE_NINA_FLAG);
		if (MgrGVDig.Inst.SHOW_RESULT)
		{
			this.RecvProcess();
		}
		return true;
	}

	protected bool CB_DIG_F(E_PROTO _proto, object _param)
	{
		return true;
	}

	/// <summary>
	/// The tutorial response is read again from the last raw JSON into the same data type as a
	/// normal end, so RecvProcess and FUNC_WND_RESULT can treat it the same way.
	/// </summary>
	protected bool CB_DIG_TUTO_S(E_PROTO _proto, object _param)
	{
		string json = MgrGVProtcol.Inst.LAST_JSON;
		this.m_rRecv = JsonMapper.ToObject<S_RECV_DIG_END_DATA>(json);
		if (MgrGVDig.Inst.SHOW_RESULT)
		{
			this.RecvProcess();
		}
		return true;
	}

	protected bool CB_EVENT_DIG_END_S(E_PROTO eProto, object rParam)
	{
		string json = MgrGVProtcol.Inst.LAST_JSON;
		this.m_rEventRecv = JsonMapper.ToObject<S_RECV_EVENT_DIG_END_DATA>(json);
		if (MgrGVDig.Inst.SHOW_RESULT)
		{
			this.RecvEventProcess();
		}
		return true;
	}

	/// <summary>
	/// The parsed category result is also handed to MgrGVRecv before it is shown.
	/// </summary>
	protected bool CB_EVENT_CATE_DIG_END_S(E_PROTO eProto, object rParam)
	{
		string json = MgrGVProtcol.Inst.LAST_JSON;
		this.m_rEventCateRecv = JsonMapper.ToObject<S_RECV_EVENT_CATE_DIG_END_DATA>(json);
		MgrGVRecv.SetData(E_PROTO.EVENT_CATE_DIG_END, this.m_rEventCateRecv);
		if (MgrGVDig.Inst.SHOW_RESULT)
		{
			this.RecvEventProcess();
		}
		return true;
	}

	/// <summary>
	/// Applies the dig-end response to the player data and opens the result window, or plays the
	/// result skill first when DIG_RESULT_SKILL_ID is nonzero. Without a stored response it does
	/// nothing, and the protocol callback calls it again later.
	/// </summary>
	protected void RecvProcess()
	{
		if (this.m_rRecv == null)
		{
			return;
		}
		// Clearing all locks and then adding one leaves exactly one lock for the result window,
		// which FUNC_WND_RESULT releases.
		MgrWnd.LockDelAll();
		MgrWnd.LockAdd();
		MgrGVPlayer.ALBUM_LIST.InitDiscover(this.m_rRecv.GET_ALBUM_DISCOVER());
		MgrGVPlayer.QUEST_LIST.Init(this.m_rRecv.GET_QUEST(), false);
		MgrGVQuest.Inst.SetClearQuestID(this.m_rRecv.QUEST_CLEAR_ID);
		// The present notice is raised only when the server count exceeds the locally known count,
		// and the local status is updated right after.
		if (MgrGVPlayer.STATUS.PRESENT_NUM < this.m_rRecv.PLAYER_NOTICE_PRESENT_NUM)
		{
			GVWndPresentAdd.Create(false);
		}
		MgrGVPlayer.STATUS.Init(this.m_rRecv.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVPlayer.ITEM_LIST.Init(this.m_rRecv.ITEM_ID, this.m_rRecv.ITEM_NUM);
		int resultOrderId = this.m_rRecv.DIG_RESULT_ORDER_ID;
		int resultSkillId = this.m_rRecv.DIG_RESULT_SKILL_ID;
		if (resultSkillId != 0)
		{
			this.ResultSkillEffect(resultOrderId, resultSkillId);
		}
		else
		{
			int nW = GVChildDigResult.CalcWidth();
			int nH = GVChildDigResult.CalcHeight();
			InfoWnd info = new InfoWnd(this.ID_WND_RESULT, 0, 0, nW, nH, this)
			{
				PARAM = this.m_rRecv,
				PARAM_SUBUI = new WndParamSubUI(246, 75, nW, nH, null, false)
			};
			GVChildDigResult result = MgrWnd.CreateSubUI<GVChildDigResult>(info, 2);
			result.SetCloseFunc(new GVChildDigResult.OnCloseCallback(this.FUNC_WND_RESULT));
		}
	}

	/// <summary>
	/// Category events are routed to their own result. Otherwise the event treasure result opens
	/// under a single lock, once the event response is stored.
	/// </summary>
	protected void RecvEventProcess()
	{
		if (MgrGVPlayer.EVENT_LIST.IsCateEvent())
		{
			this.RecvEventCateProcess();
			return;
		}
		if (this.m_rEventRecv == null)
		{
			return;
		}
		MgrWnd.LockDelAll();
		MgrWnd.LockAdd();
		MgrGVPlayer.EVENT_DIG.Init(this.m_rEventRecv.GET_EVENT_DIG_STD());
		int nW = GVWndEventDigTreasure.CalcWidth();
		int nH = GVWndEventDigTreasure.CalcHeight();
		MgrWnd.CreateSubUI<GVWndEventDigTreasure>(new InfoWnd(this.ID_WND_RESULT, 0, 0, nW, nH, this)
		{
			PARAM = this.m_rEventRecv,
			PARAM_SUBUI = new WndParamSubUI(80, 124, nW, nH, null, false)
		}, 2);
	}

	/// <summary>
	/// Opens the category result under one lock. Its close in FUNC_WND_CATE_RESULT releases the
	/// lock and leaves the screen.
	/// </summary>
	protected void RecvEventCateProcess()
	{
		if (this.m_rEventCateRecv == null)
		{
			return;
		}
		MgrWnd.LockDelAll();
		MgrWnd.LockAdd();
		int width = GVWndEventCateDigResult.CalcWidth();
		int height = GVWndEventCateDigResult.CalcHeight();
		int x = 6;
		int y = 24;
		MgrWnd.CreateSubUI<GVWndEventCateDigResult>(new InfoWnd(this.ID_WND_CATE_RESULT, 0, 0, width, height, this)
		{
			PARAM = this.m_rEventCateRecv,
			PARAM_SUBUI = new WndParamSubUI(x, y, width, height, null, false)
		}, 2);
	}

	/// <summary>
	/// After the result closes, the player is offered another dig only when all of these hold: they
	/// own item 21, the last battle was not lost, treasure remains, this is not the tutorial, the
	/// server allows a retry, and no level-up happened. Otherwise the screen is left.
	/// </summary>
	protected void FUNC_WND_RESULT()
	{
		MgrWnd.FindDestroy(this.ID_WND_RESULT);
		MgrWnd.LockDel();
		if (MgrGVPlayer.ITEM_LIST.GetItemCount(21) != 0 && !this.m_bBtlLose && MgrGVDig.Inst.IsItemRemain() && !TBL_TUTORIAL.IsDigTutorial() && this.m_rRecv.DIG_RESULT_RETRY == 1 && this.m_rRecv.LV_UP_LEVEL == 0)
		{
			string mes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CONTINUE_EXCAVATION_CONFIRM);
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI), new WndYesNo.YesNoCallBack(this.FUNC_DIG_MORE_CALLBACK_YES), new WndYesNo.YesNoCallBack(this.FUNC_DIG_MORE_CALLBACK_NO), true, false);
		}
		else
		{
			this.BackToTheScene();
		}
	}

	/// <summary>
	/// Holds a lock while the retry request is pending. Both DIG_MORE callbacks release it.
	/// </summary>
	protected void FUNC_DIG_MORE_CALLBACK_YES(object _param)
	{
		MgrWnd.LockAdd();
		S_SEND_DIG_MORE_DATA sendData = new S_SEND_DIG_MORE_DATA();
		sendData.DIG_RETRY = 1;
		MgrGVProtcol.Send(E_PROTO.DIG_MORE, sendData);
	}

	protected void FUNC_DIG_MORE_CALLBACK_NO(object _param)
	{
		this.BackToTheScene();
	}

	/// <summary>
	/// A PROTO_RESULT of 0 resets the dig in place: points, counter, progress, list and items are
	/// refreshed, and ResetState makes the grid tappable again. Any other result leaves the screen.
	/// </summary>
	protected bool CB_DIG_MORE_S(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();
		S_RECV_DIG_MORE_DATA recvData = _param as S_RECV_DIG_MORE_DATA;
		if (recvData.PROTO_RESULT == 0)
		{
			MgrGVPlayer.STATUS.SetDigPoint(recvData.DIG_POINT);
			MgrGVDig.Inst.Retry();
			int progressDig = MgrGVPlayer.RUIN_LIST.GetProgressDig(MgrGVDig.Inst.RUIN_ID);
			this.UpdateDigProgress(progressDig);
			this.UpdateDigCounter();
			this.UpdateDigRewardList();
			MgrGVPlayer.ITEM_LIST.Init(recvData.ITEM_ID, recvData.ITEM_NUM);
			// Clearing the stored response stops RecvProcess from showing the previous round's
			// result when the next round ends.
			this.m_rRecv = null;
			GVWndPlayerStatus playerStatus = MgrWnd.Find(5) as GVWndPlayerStatus;
			if (playerStatus != null)
			{
				playerStatus.SetDisableBtn();
			}
			this.ResetState();
		}
		else
		{
			this.BackToTheScene();
		}
		return true;
	}

	protected bool CB_DIG_MORE_F(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();
		return true;
	}

	/// <summary>
	/// Returns to the active scenario if one exists, otherwise to scene 6.
	/// </summary>
	protected void BackToTheScene()
	{
		if (MgrGVQuest.GetActiveScenario() != null)
		{
			MgrGVQuest.MoveToScenario();
		}
		else
		{
			MgrScene.SetNext(6);
		}
	}

	/// <summary>
	/// Only event type 23 destroys the fever banner and drops its lock from OnCreate. Other types
	/// are also reported as handled.
	/// </summary>
	protected bool FUNC_WND_FEVER(int _type, object _param)
	{
		if (_type == 23)
		{
			MgrWnd.FindDestroy(this.ID_WND_FEVER);
			MgrWnd.LockDel();
		}
		return true;
	}
}
