/*
 * Manages a single chat window. SetChatMessage adjusts its arguments for some chat types, splits
 * the text into pages and passes it to a newly created window. Hide destroys that window and arms
 * a delayed after-call. Update counts the delay down, then hands the stored chat type and index to
 * FUNC_CHAT_CALLBACK. That callback either re-enters CallQuestClearChat or forwards to the current
 * view. CallQuestClearChat works through a priority list of notices and opens at most one chat or
 * yes/no dialog per call, so the QUEST_CLEAR callback and the dialog callbacks chain the remaining
 * notices one at a time.
 */
using UnityEngine;
using System.Collections.Generic;

public class MgrGVChat : MonoBehaviour {

	//=========================================================================
	// 定数
	//=========================================================================
	private	const	float	m_fDelayMax	= 0.1f;
	
	
	//=========================================================================
	// public変数
	//=========================================================================

        public static int STILL_X = 112;
        public static int STILL_Y = 149;
        public static int TEXT_X = 220;
        public static int TEXT_Y = 451;


	//=========================================================================
	// private変数
	//=========================================================================
	
	// 画面表示制御
	private	int	ID_CHAT_SYSTEM = MgrWnd.GetNewWindowID();
	private int ID_WND_RENTAL_RETURN = MgrWnd.GetNewWindowID();

	private	int ID_WND_SALVAGE_SHOP_RESET = MgrWnd.GetNewWindowID();
	private	int ID_WND_LADDER_PVP_HINT = MgrWnd.GetNewWindowID();
	private int ID_WND_PRODUCT_LVUP = MgrWnd.GetNewWindowID();
	
	 
	private int ID_WND_SUPPORT_RECV = MgrWnd.GetNewWindowID();
	
	// データ
	private static MgrGVChat instance;
	/// <summary>
	/// Chat type of the window last opened; ExecAfterCall resets it to INVALID just before
	/// dispatching, so TYPE reads INVALID outside an active chat.
	/// </summary>
	private E_CHAT_TYPE		m_eChatType	= E_CHAT_TYPE.INVALID;
	/// <summary>
	/// Value handed back to FUNC_CHAT_CALLBACK: the menu id by default, a random 1-4 for FREE_TALK,
	/// or the NPC id for OFFICER.
	/// </summary>
	private	int				m_nIndex	= 0;// 台詞を探す原本
	
	/// <summary>
	/// Cleared by every SetChatMessage, so a choice stored through SELECT for one chat never
	/// carries into the next.
	/// </summary>
	private bool			m_bSelectYes = false;
	/// <summary>
	/// Armed by Hide and cleared by ExecAfterCall once the callback has run; Update only does work
	/// while it is set.
	/// </summary>
	private	bool			m_bAfterCall	= false;
	private	float			m_fDelay		= m_fDelayMax;
	
	
	
	//=========================================================================
	// Properties
	//=========================================================================


	public static MgrGVChat Inst
	{
		// Lookup order: the cached field, then any MgrGVChat in the scene, then an instance of the
		// Resources prefab, then a bare GameObject with the component added. Only a newly created
		// instance is parented under "Managers". InitInternal runs whenever the cache was empty,
		// including when Unity reports a destroyed instance as null.
		get {
			if (instance == null) {
				instance = FindObjectOfType(typeof(MgrGVChat)) as MgrGVChat;
				if (instance == null) {
					GameObject obj = Instantiate(Resources.Load("MgrApp/MgrGVChat")) as GameObject;
					if (obj != null) {
						instance = obj.GetComponent<MgrGVChat>();
					}
					// Fallback for when the prefab is missing or lacks the component.
					if (instance == null) {
						obj = (new GameObject("MgrGVChat"));
						instance = obj.AddComponent<MgrGVChat>();
					}
					GameObject managerObject = GameObject.Find("Managers");
					// The Managers object is marked DontDestroyOnLoad only when it is created
					// here; one found in the scene is used as it is.
					if (managerObject == null) {
						managerObject = new GameObject("Managers");
						DontDestroyOnLoad(managerObject);
					}
					instance.transform.parent = managerObject.transform;		
				}
				instance.InitInternal();
			}
			return instance; 
		}
	}
	/// <summary>
	/// Read and written from outside during a chat; SetChatMessage resets it to false.
	/// </summary>
	public bool SELECT {
		get {
			return m_bSelectYes;
		}
		set {
			m_bSelectYes = value;
		}
	}
	public E_CHAT_TYPE TYPE {
		get {
			return m_eChatType;
		}
	}
	
	//=========================================================================
	// public関数
	//=========================================================================

	public void	Start()
	{
	}
	
	public void Update()
	{
		// Polled every frame; the after-call runs from here rather than from Hide, which lets the
		// window close before the follow-up logic runs.
		if (IsNeedAfterCall()) {
			ExecAfterCall();
		}
	}
	
	public void	Init()
	{
	}

	public void	Hide()
	{
		// Destroying the window and arming the countdown together is the only path in the code
		// shown that leads to FUNC_CHAT_CALLBACK.
		MgrWnd.FindDestroy(ID_CHAT_SYSTEM);
		m_bAfterCall = true;
		m_fDelay = m_fDelayMax;
		MgrWnd.LockCommand(0.5f);
	}

	// 会話ウインドウの表示
	public	void	SetChatMessage(E_CHAT_TYPE _type)
	{
		// Every overload forwards to the eight-argument form, filling gaps with 0, null, false,
		// string.Empty and null.
		SetChatMessage(_type, 0, 0, 0, null, false, string.Empty, null);
	}
	public	void	SetChatMessage(E_CHAT_TYPE _type, int _menu_id)
	{
		SetChatMessage(_type, _menu_id, 0, 0, null, false, string.Empty, null);
	}
	public	void	SetChatMessage(E_CHAT_TYPE _type, int _menu_id, int _npc_id)
	{
		SetChatMessage(_type, _menu_id, _npc_id, 0, null, false, string.Empty, null);
	}
	public	void	SetChatMessage(E_CHAT_TYPE _type, int _menu_id, int _npc_id, int _effect_id)
	{
		SetChatMessage(_type, _menu_id, _npc_id, _effect_id, null, false, string.Empty, null);
	}
	public	void	SetChatMessage(E_CHAT_TYPE _type, int _menu_id, int _npc_id, int _effect_id, List<string> _msg)
	{
		SetChatMessage(_type, _menu_id, _npc_id, _effect_id, _msg, false, string.Empty, null);
	}
	public	void	SetChatMessage(E_CHAT_TYPE _type, int _menu_id, int _npc_id, int _effect_id, List<string> _msg, bool _select, string _dlg_msg)
	{
		SetChatMessage(_type, _menu_id, _npc_id,  _effect_id,  _msg,  _select, _dlg_msg, null);
	}
	public	void	SetChatMessage(E_CHAT_TYPE _type, int _menu_id, int _npc_id, int _effect_id, List<string> _msg, bool _select, string _dlg_msg, string _str_name)
	{
		// Any existing chat window is destroyed before the new one is built.
		GVChildChatSys cs = CreateChatWindow();
		
		m_bSelectYes	= false;

		m_eChatType		= _type;
		// The menu id is the default index; the switch below may overwrite it.
		m_nIndex			= _menu_id;
		switch(_type)
		{
		case E_CHAT_TYPE.FREE_TALK:
			// The integer Random.Range excludes its upper bound, so the index is 1, 2, 3 or 4,
			// whatever menu id was passed.
			m_nIndex = Random.Range(1, 5);	// 1-4
			break;
		case E_CHAT_TYPE.OFFICER:
			m_nIndex = _npc_id;
			break;
		case E_CHAT_TYPE.QUEST_ACCEPT:
			// A yes/no prompt is forced here even when the caller passed false.
			_select = true;
			_dlg_msg = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACCEPT_YESNO);
			break;
		case E_CHAT_TYPE.QUEST_CANCEL:
			_select = true;
			_dlg_msg = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_CANCEL);
			break;
		case E_CHAT_TYPE.DAILY_CONFIRM:
			// The daily text is appended to the list object the caller passed, not to a copy; a
			// new list is created only when none was given.
			if( _msg == null )
			{
				_msg = new List<string>();
			}
			_msg.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_START) );
			// The caller's NPC id is replaced with 2001 for this type.
			_npc_id = 2001;
			break;
		case E_CHAT_TYPE.DAILY_CANCEL:
			if( _msg == null )
			{
				_msg = new List<string>();
			}
			_msg.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_ACCEPT_REFUSE) );
			_select = true;
			_npc_id = 2001;
			_dlg_msg = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_QUEST_BANNER_DISP_CUT_CONFIRM);
			break;
		}
		// Pages are built after the switch, so the lines added by the daily cases are also split
		// and run through Util.ReplaceMsg.
		List<string> arMessage = ConvStrPager(_msg);
		cs.SetChatInfo(m_eChatType, m_nIndex, _npc_id, _effect_id, arMessage, _select, _dlg_msg, _str_name);
	}
	
	// クエストヒントチャット内容の生成
	public void QuestTips(S_FIX_QUEST _quest) {
		// The hint is read from the record returned by MgrGVFix.FindDataQuest for _quest.ID, not
		// from the passed object. Because the type is FREE_TALK, SetChatMessage replaces the quest
		// ID index with a random 1-4.
		List<string> msg = new List<string>();
		
		S_FIX_QUEST quest = MgrGVFix.FindDataQuest(_quest.ID);
		
		string sMsg = Util.ReplaceMsg(quest.QUEST_HINT);
		msg.Add(sMsg);
		
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.FREE_TALK, _quest.ID, 2001, 2, msg);
	}
	
	// クエスト取消チャット内容の生成
	public void QuestCancel(S_FIX_QUEST _quest) {
		// QUEST_CANCEL makes SetChatMessage add the cancel yes/no prompt. The quest ID becomes the
		// index returned to the view callback after Hide.
		List<string> msg = new List<string>();
		
		string sMsg = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_QUEST_CANCEL_CONFIRM);
		
		msg.Add(string.Format(sMsg));
		
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CANCEL, _quest.ID, 2001, 2, msg);
	}
	
	// クエスト取消チャット内容の生成
	public void QuestCancelYes(int id) {
		// An id of 0 swaps the completion text for Move_MSG_MOVE_FOOD_SHORT; the id is still
		// passed on as the index.
		List<string> msg = new List<string>();
		
		string sMsg = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_QUEST_CANCEL_COMPLETE);
		
		if (id == 0) {
			sMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
		}
		
		msg.Add(string.Format(sMsg));
		
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QOEST_CANCEL_YES, id, 2001, 2, msg);
	}
	
	// クエスト完了チャット内容の生成
	public void CallQuestClearChat() {
		// Window 46 is hidden for the whole chain. It is shown again only at the end, when no
		// notice takes over.
		WndBase wnd = MgrWnd.Find(46);
		if (wnd != null) wnd.Hide();
				
		// Every branch that adds a line to msg also returns, so each later section starts with msg
		// empty.
		List<string> msg = new List<string>();
		// IDs are dequeued up to and including the first one that produces a chat; the rest stay
		// queued for the next call. For example, with [trial, mail, X] queued, the trial ID is
		// consumed silently, the mail chat opens and X waits.
		while(MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0)
		{
			int nQuestID = MgrGVQuest.Inst.CLEAR_QUEST_ID.Dequeue();
			S_FIX_QUEST quest_base = MgrGVFix.FindDataQuest(nQuestID);
			if (quest_base == null) continue;
			
			// FUND_LOAN quests skip both filters below and always reach the switch.
			if( quest_base.KIND != E_QUEST_KIND.FUND_LOAN )
			{
				if( quest_base.SCE_NUM2 > 0 ) continue; //継続移行クエストは表示しない
				if( quest_base.TYPE == E_QUEST_TYPE.TRIAL || quest_base.TYPE == E_QUEST_TYPE.BIOGRAPHY ||
				    quest_base.TYPE == E_QUEST_TYPE.MISSION || quest_base.TYPE == E_QUEST_TYPE.LIMIT ||
				    quest_base.TYPE == E_QUEST_TYPE.KEYMAP || quest_base.TYPE == E_QUEST_TYPE.KEYMAP_TRIAL )
				{
					continue;	//メイン以外はここでは表示しない
				}
			}
			
			if( quest_base.TYPE == E_QUEST_TYPE.CHALLENGE && quest_base.KIND != E_QUEST_KIND.FUND_LOAN )
			{
				//デイリークエストの場合納品可能イベントには表示しない
				bool bHintChat = true;
				// A TRADE daily with an entry in the player's list that is not yet ACHIEVE or
				// COMPLETE gets no chat. A missing entry does not block it.
				if( quest_base.KIND == E_QUEST_KIND.TRADE )
				{
					S_INFO_QUEST info = MgrGVPlayer.QUEST_LIST.Find( nQuestID );
					if( info != null && info.PROC != E_QUEST_STEP.ACHIEVE && info.PROC != E_QUEST_STEP.COMPLETE )
					{
						bHintChat = false;
					}
				}
				
				if( bHintChat && !MgrGVQuest.Inst.DAILY_CLEAR_CHAT_FLAG )
				{
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_DAILYQUEST_CLEAR_NABI));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					MgrGVQuest.Inst.DaliyChatFlagON();
					return;
				}
			}
			else
			{
				// This branch receives every non-CHALLENGE quest that passed the filters, plus
				// every FUND_LOAN quest.
				switch(quest_base.KIND)
				{
				case E_QUEST_KIND.MAIL:
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_COMPLETE_MAIL_MAN));
					// The speaking NPC depends on the region of the fleet's current point.
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, GetMarketNPCID(), 0, msg);
					return;
				case E_QUEST_KIND.BATTLE_SPOT:
					// A NATIONALITY_ID of 0 selects the pirate text. A missing deck logs an error
					// and leaves msg empty, and the loop moves to the next ID.
					S_FIX_NPC_DECK npc_deck_spot = MgrGVFix.FindDataNPCDeck(quest_base.TARGET_B);
					if (npc_deck_spot == null) {
						Debug.LogError("unkhown_npc_deck.");
					} else {
						if (npc_deck_spot.NATIONALITY_ID == 0) {
							msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_PIRATE_SPOT_NABI));
						} else {
							msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_SHIP_SPOT_NABI));
						}
						MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
						return;
					}
					break;
				case E_QUEST_KIND.BATTLE_NUMBER:
					S_FIX_NPC_DECK npc_deck_number = MgrGVFix.FindDataNPCDeck(quest_base.TARGET_B);
					if (npc_deck_number == null) {
						Debug.LogError("unkhown_npc_deck.");
					} else {
						if (npc_deck_number.NATIONALITY_ID == 0) {
							msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_PIRATE_NUMBER_NABI));
						} else {
							msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_SHIP_NUMBER_NABI));
						}
						MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
						return;
                     }
					break;
				case E_QUEST_KIND.BATTLE_FLEET:
					S_FIX_NPC_DECK npc_deck_fleet = MgrGVFix.FindDataNPCDeck(quest_base.TARGET_B);
					if (npc_deck_fleet == null) {
						Debug.LogError("unkhown_npc_deck.");
					} else {
						if (npc_deck_fleet.NATIONALITY_ID == 0) {
							msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_PIRATE_FLEET_NABI));
						} else {
							msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_SHIP_FLEET_NABI));
						}
						MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
						return;
                     }
					break;
				case E_QUEST_KIND.BODYGUARD:
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_BODYGUARD_OFFICIAL_01));
					// For BODYGUARD, TARGET_B is passed as the NPC id.
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, quest_base.TARGET_B, 0, msg);
					return;
				case E_QUEST_KIND.DEBT_COLLECTION:
					// The lookup chain is player quest, then card, then officer; a failure at any
					// step logs and moves on to the next queued ID.
					S_INFO_QUEST info_quest = MgrGVPlayer.QUEST_LIST.Find(quest_base.ID);
					if (info_quest == null) {
						Debug.LogError("unkhown_quest.");
					} else {
						S_FIX_CARD card = MgrGVFix.FindDataCard(quest_base.TARGET_B);
						if (card == null) {
							Debug.LogError("unkhown_card_ID:" + quest_base.TARGET_B);
						} else {
							S_FIX_OFFICER officer = MgrGVFix.FindDataOfficer(card.OFFICER_ID);
							if (officer == null) {
								Debug.LogError("unkhown_officer_ID:" + card.OFFICER_ID);
							} else {
								int nCharacter = officer.CHARACTER;
								// PARAM 100 selects BAD_END, 50 or more otherwise selects
								// HAPPY_MILD, and lower values select BAD_MILD. For example,
								// CHARACTER 3 with PARAM 60 yields Swim_MSG_HAPPY_MILD_SUGGEST +
								// 2, which relies on per-character messages being consecutive enum
								// values.
								if (info_quest.PARAM == 100) {
									msg.Add(MgrGVFix.GetMes((E_SYS_MES.Swim_MSG_BAD_END_SUGGEST + nCharacter-1)));
								} else if (info_quest.PARAM >= 50) {
									msg.Add(MgrGVFix.GetMes((E_SYS_MES.Swim_MSG_HAPPY_MILD_SUGGEST + nCharacter-1)));
								} else {
									msg.Add(MgrGVFix.GetMes((E_SYS_MES.Swim_MSG_BAD_MILD_SUGGEST + nCharacter-1)));
								}
								MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, quest_base.TARGET_B, 0, msg);
								return;
							}
						}
					}
					break;
				case E_QUEST_KIND.TRADE:
					S_INFO_QUEST info_quest_trade = MgrGVPlayer.QUEST_LIST.Find(nQuestID);
					// An unfinished trade quest shows the remaining amount, TARGET_C - PARAM. When
					// TARGET_D is 7, the name becomes the ship-materials text and the amount is
					// multiplied by 1000, so TARGET_C 5 with PARAM 2 reads 3000. When TARGET_D is
					// 1, the name comes from the item in TARGET_E if it is found.
					if( info_quest_trade != null && info_quest_trade.PROC != E_QUEST_STEP.ACHIEVE && info_quest_trade.PROC != E_QUEST_STEP.COMPLETE )
					{
						S_FIX_TRADE_GOODS goods = MgrGVFix.FindDataTradeGoods(quest_base.TARGET_A);
						string nameGooodsg = (goods != null) ? goods.NAME : string.Empty;
						int nCount = quest_base.TARGET_C - info_quest_trade.PARAM;
						if( quest_base.TARGET_D == 7 ) {
							nameGooodsg = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS);
							nCount *= 1000;
						}
						else if( quest_base.TARGET_D == 1 ) {
							S_FIX_ITEM item = MgrGVFix.FindDataItem(quest_base.TARGET_E);
							if(item!=null) nameGooodsg = item.NAME;
						}
						
						string msg_achi = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_ACHI_TRADE_SHOP_HALFWAY_01, nameGooodsg, nCount.ToString() );
						msg.Add( msg_achi );
					}
					else
					{
						msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_TRADE_SHOP_01));	
					}
					
					
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, GetMarketNPCID(), 0, msg);
					return;
				case E_QUEST_KIND.INVEST:
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_INVEST_NABI));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.ALLIANCE:
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_ALLIANCE_NABI));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.FUND_LOAN:
					
					// This collects every point whose base ID is TARGET_B. If the fleet stands on
					// one of them, the arrival chat opens with a yes/no and the quest ID as index,
					// which the callback receives. Otherwise a go-to-goal chat with index 0 is
					// shown.
					int pointid = MgrGVPlayer.FLEET.POINT_ID;
					List<S_FIX_POINT> pointList = new List<S_FIX_POINT>();
					MgrGVFix.GetArrayPoint().GetArrayByPointBaseID(ref pointList, quest_base.TARGET_B);
					
					for(int idx=0; idx<pointList.Count; idx++)
					{
						if(pointList[idx].ID == pointid) {
							msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUET_SUPPLY_ARRIVAL_GOAL_NABI) );
							// 「投資者への支払いはこちらで行いますか？」
							string sDlgArriveMsg = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUET_SUPPLY_PAY_MONEY_YESNO );
							MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, nQuestID, 2001, 0, msg, true, sDlgArriveMsg);
							return;
						}
					}
					
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUET_SUPPLY_GO_GOAL_NABI) );
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.RUIN_SURVEY:
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_RUIN_SURVEY_NABI));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.DISCOVERY:
					
					string nameRuin = string.Empty;
					// The name falls back to empty when the ruin is not found.
					S_FIX_RUIN_BASE ruin_base = MgrGVFix.FindDataRuinBase(quest_base.TARGET_A);
					if (ruin_base != null) {
						nameRuin = ruin_base.NAME;
					}
					
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_DISCOVERY_NABI, nameRuin));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.TREASURE:
					
					string nameTreasure = string.Empty;
					S_FIX_DISCOVERY discovery = MgrGVFix.FindDataDiscovery(quest_base.TARGET_A);
					if (discovery != null) {
						nameTreasure = discovery.NAME;
					}
					
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_TREASURE_NABI, nameTreasure));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.FASHION:
					S_FIX_TRADE_GOODS fashion = MgrGVFix.FindDataTradeGoods(quest_base.TARGET_B);
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_FASHION_NABI, fashion.NAME));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.BAD_REPTATION:
					S_FIX_TRADE_GOODS badreputation = MgrGVFix.FindDataTradeGoods(quest_base.TARGET_B);
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_BAD_REPTATION_NABI, badreputation.NAME));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.MATCH_POINT:
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_MATCH_POINT_NABI));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				case E_QUEST_KIND.MATCH_WIN:
					msg.Add(MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ACHI_MATCH_WIN_NABI));
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
					return;
				// Unhandled kinds are logged and consumed without a chat.
				default:
					Debug.Log("not_set_message:" + quest_base.KIND);
					break;
				}
			}
		}
		
		// Reached only when the clear queue is empty and nothing was shown, which lets the next
		// batch show one daily notice again.
		MgrGVQuest.Inst.DaliyChatFlagOFF();
		
		// 旅の仲間
		if (MgrGVPlayer.IDLE.APPEAR != 0) {
			MgrGVPlayer.IDLE.APPEAR = 0;
			
			S_FIX_IDLE fix_idle = MgrGVFix.FindDataIdle(MgrGVPlayer.IDLE.NOW_IDLE);
			if (fix_idle != null) {
				S_INFO_IDLE.E_INTIMACY_LV intimacy = MgrGVPlayer.IDLE.GetIntimacyLevel();
				switch(intimacy) {
				case S_INFO_IDLE.E_INTIMACY_LV.MAX:
					msg.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PORT_HELLO_MAX));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.HIGH:
					msg.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PORT_HELLO_HIGH));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.NORMAL:
					msg.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PORT_HELLO_NORMAL));
					break;
				case S_INFO_IDLE.E_INTIMACY_LV.LOW:
					msg.Add(MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PORT_HELLO_LOW));
					break;
				}
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, fix_idle.IMAGE_ID, 0, msg);
				return;
			}
		}
		
		//キャンペーンイベント情報チャットを表示
		if( MgrGVPlayer.CAMPAIGN_LIST.ACTIVE_TALK && TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.EVENT_INFO ) )
		{
			// 表示可能な会話会話を抽出
			S_INFO_CAMPAIGN pCamp = MgrGVPlayer.CAMPAIGN_LIST.FindLoginConversation();
			if(pCamp!=null)
			{
				MgrGVPlayer.CAMPAIGN_LIST.ACTIVE_TALK = false;
				msg.Add( pCamp.EXPLAIN );
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, pCamp.TARGET_ARRAY[0], 0, msg, false, string.Empty, pCamp.TITLE );
				return;
			}
		}

		
		// CHALLENGE cancellations are consumed silently. The first other one shows the time-up
		// text, and the rest stay queued.
		while (MgrGVQuest.Inst.CANCEL_QUEST_ID.Count > 0)
		{
			int nQuestID = MgrGVQuest.Inst.CANCEL_QUEST_ID.Dequeue();
			S_FIX_QUEST quest_base = MgrGVFix.FindDataQuest(nQuestID);
			if (quest_base == null) continue;
			
			if( quest_base.TYPE == E_QUEST_TYPE.CHALLENGE ) continue; //デイリー失敗はここでは表示しない
			
			string msg_cancel = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUET_TIMEUP);
			msg.Add(msg_cancel);
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg);
			return;
		}
		
		// 船舶レンタル返却
		if (MgrGVPlayer.STATUS.RENTAL_RETURN) {
			if(MgrWnd.Find(ID_WND_RENTAL_RETURN) == null) {
				string sContent = MgrGVFix.GetMes(E_SYS_MES.General_MSG_RENTAL_SHIP_06);
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sContent, DefsCol.UI);
				GVWndYesNo.Create(ID_WND_RENTAL_RETURN, null, param, CB_RETURN_CNFIRM, CB_RETURN_CNFIRM, true, true);
			}
			return;
		}
		GVWndViewBase view = MgrGVApp.GetView();
		
		// 依頼不可解除(サルベージショップリミット)
		if (MgrGVPlayer.STATUS.SALVAGE_SHOP_RESET) {
			if(MgrWnd.Find(ID_WND_SALVAGE_SHOP_RESET) == null) {
				string sContent = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_SHOP_LIMIT_RESET);
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sContent, DefsCol.UI);
				GVWndYesNo.Create(ID_WND_SALVAGE_SHOP_RESET, null, param, CB_SALVAGE_SHOP_RESET_CNFIRM, CB_SALVAGE_SHOP_RESET_CNFIRM, false, true);
			}
			return;
		}
		
		//初心者パーティーイベント 勝利時メッセージ 判定以上に入る を前提とする
		if( view != null && view.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.PORT )
		{
			if( MgrGVPlayer.STATUS.BEGINNER_CHALLENGE_NINA_FLAG == 1 )
			{
				if( wnd != null ) wnd.Hide();
				MgrGVPlayer.STATUS.CleartBeginnerChallengeNinaFlag();
				string str = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_COMPLETE_01);
				msg.Add(str);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg); //ニーナ
				return;	
			}
			if( MgrGVPlayer.STATUS.BEGINNER_CHALLENGE_NINA_FLAG == 2 )
			{
				if( wnd != null ) wnd.Hide();
				MgrGVPlayer.STATUS.CleartBeginnerChallengeNinaFlag();
				string str = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_COMPLETE_02);
				msg.Add(str);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_CLEAR, 0, 2001, 0, msg); //ニーナ
				return;	
			}
		}
		
			
		// サポーター応援メッセージウィンドウ判定
		if(MgrGVPlayer.STATUS.BEGINNER_INVITE_SUPPORT_RECV_FLAG ==0 ) {
			if(MgrWnd.Find(ID_WND_SUPPORT_RECV) == null) {
				int lv = MgrGVPlayer.STATUS.LEVEL;
				Vector2 vMinMax = MgrGVFix.GetArrayLvUpTable().GetMinMaxPlayerEXP(lv);
				int nMinExp = (int)vMinMax.x;
				int nMaxExp = (int)vMinMax.y;
				// The reward shown is 20% of the current level's experience span, truncated. For
				// example, min 1000 and max 2000 give 200.
				int nExp =  (int)((nMaxExp - nMinExp) * 0.2f);
				
				string sContent = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_NEW_PLAYER_RECEIVED_HELP_3,
					MgrGVPlayer.STATUS.BEGINNER_INVITE_SUPPORT_RECV_NAME,
					nExp);
				
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sContent, DefsCol.UI);
				// Both buttons route to FUNC_RECV_SUPPORT.
				GVWndYesNo.Create(ID_WND_SUPPORT_RECV, null, param, FUNC_RECV_SUPPORT, FUNC_RECV_SUPPORT, true, true);
			}
			return;
		}

		// ラダー大会ヒント表示
		if(MgrGVPlayer.STATUS.LADDER_PVP_HINT == 1) {
			if(MgrWnd.Find(ID_WND_LADDER_PVP_HINT) == null) {
				string sContent = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_HINT);
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sContent, DefsCol.UI);
				GVWndYesNo.Create(ID_WND_LADDER_PVP_HINT, null, param, CB_LADDER_PVP_HINT_CNFIRM, CB_LADDER_PVP_HINT_CNFIRM, true, true);
			}
			return;
		}

				
		// チャットウィンドウ回復
		if(wnd != null) wnd.Show();
		if(MgrGVQuest.GetActiveScenario() != null) {
			MgrWnd.LockDelAll();
			if(wnd != null) wnd.Hide();
			MgrGVQuest.MoveToScenario();
		}
	}
	
	/// 返却確認コールバック
	public void CB_RETURN_CNFIRM(System.Object _param) {
		// レンタル返却済みにする
		MgrGVPlayer.STATUS.EndNoticeReturn();
		CallQuestClearChat();
	}
	
	
	/// 依頼不可解除確認コールバック
	public void CB_SALVAGE_SHOP_RESET_CNFIRM(System.Object _param) {
		// 依頼不可解除済みにする
		MgrGVPlayer.STATUS.EndSalvageShopResetNoticeReturn();
		CallQuestClearChat();
	}
	
	/// ラダー大会ヒント表示確認コールバック
	public void CB_LADDER_PVP_HINT_CNFIRM(System.Object _param) {
		// ラダー大会ヒント表示済みにする
		MgrGVPlayer.STATUS.EndLadderPVPHintReturn();
		CallQuestClearChat();
	}
	
	// ページャー用に文字列の整形
	public List<string> ConvStrPager(List<string> _arStr) {
		
		if (_arStr == null) {
			return _arStr;
		}
		List<string> create_list = new List<string>();
		
		for (int i=0 ; i<_arStr.Count; ++i) {
			_arStr[i] = Util.ReplaceMsg(_arStr[i]);
			string[] temp = _arStr[i].Split('@');
			for (int j=0 ; j<temp.Length ; ++j) {
				create_list.Add(temp[j]);
			}
		}
		return create_list;
	}
	
	
	// サポーター応援受け取りメッセージ確認
	protected void FUNC_RECV_SUPPORT(System.Object _param){
		MgrGVProtcol.Send(E_PROTO.BEGINNER_INVITE_SUPPORT_RECV, new JSONPack());
	}
	
	
	//=========================================================================
	// private関数
	//=========================================================================

	protected	void		InitInternal()
	{
	}
	
	protected bool	IsNeedAfterCall()
	{
		return	m_bAfterCall;
	}

	/// <summary>
	/// Regions are tested in a fixed order and the first match wins; an unknown point or one with
	/// no matching region falls back to 2006.
	/// </summary>
	protected	int		GetMarketNPCID()
	{
		S_FIX_POINT point = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);
		if (point != null) {
			if (point.IsIslam()) {
				return 2022;
			}
			if (point.IsIndia()) {
				return 2033;
			}
			if (point.IsChina()) {
				return 2057;
			}
			if (point.IsTaiwan()) {
				return 2060;
			}
			if (point.IsKorea()) {
				return 2064;
			}
			if (point.IsJapan()) {
				return 2066;
			}
		}
		// 洋上
		return 2006;
	}
	
	/// <summary>
	/// With a 0.1 start and 0.033 per frame, the callback fires on the fourth frame, since the test
	/// is strictly below zero. The type is cleared before the callback so that a chat opened inside
	/// it keeps its own type. m_bAfterCall is cleared only after the callback returns.
	/// </summary>
	protected	void	ExecAfterCall()
	{
		m_fDelay -= MgrSystem.DeltaTime();
		if (m_fDelay < 0.0f) {			
			E_CHAT_TYPE type	= m_eChatType; 
			m_eChatType		= E_CHAT_TYPE.INVALID;
			
			FUNC_CHAT_CALLBACK(type, m_nIndex);

			m_bAfterCall	= false;
		}
	}

	protected	GVChildChatSys	CreateChatWindow()
	{
		// チャットウィンドウ消去
		MgrWnd.FindDestroy(ID_CHAT_SYSTEM);

		// The new window spans a 960 by 600 area at origin 0,0, with a sub-UI parameter of the
		// same size.
		return MgrWnd.CreateSubUI<GVChildChatSys>(
				new InfoWndC(ID_CHAT_SYSTEM, 0, 0, 960, 600, null)
			{
					PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null)
			},
			2
		);
	}

	/// <summary>
	/// QUEST_CLEAR re-enters CallQuestClearChat, which is how queued notices appear one after
	/// another. BTL_ESCAPE sends the escape data. Every other type goes to the callback of the
	/// current view.
	/// </summary>
	protected	void	FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
		if(_chat == E_CHAT_TYPE.QUEST_CLEAR)
		{
			CallQuestClearChat();
			return;
		}
		
		if (_chat == E_CHAT_TYPE.BTL_ESCAPE) {
			// 戦闘の結果、逃げた場合.
			S_SEND_BATTLE_ESCAPE_DATA data = new S_SEND_BATTLE_ESCAPE_DATA();
			data.LOG_INDEX = _menu_id;
			// One CHOICE byte is taken from PARAM of each current log entry, in order; LOG_INDEX
			// carries the menu id.
			data.CHOICE = new byte[MgrGVPlayer.LOG.INFO_LOG.Count];
			for (int i=0 ; i<MgrGVPlayer.LOG.INFO_LOG.Count ; ++i) {
				data.CHOICE[i] = MgrGVPlayer.LOG.INFO_LOG[i].PARAM;
			}
			MgrGVProtcol.Send(E_PROTO.BATTLE_ESCAPE, data);
			return;
		}
		
		// 現在表示中のビュー判定
		GVWndViewBase view = MgrGVApp.GetView();
		// When there is no view, the view type is not one of these, or the cast fails, the
		// callback does nothing.
		if (view != null) {
			switch(view.VIEW_TYPE){
			case GVWndViewBase.E_VIEW_TYPE.DIG: {
				GVWndDigView dig_wnd = view as GVWndDigView;
				if (dig_wnd != null) {
					dig_wnd.FUNC_CHAT_CALLBACK(_chat, _menu_id);
				}
 				break;
			}
			case GVWndViewBase.E_VIEW_TYPE.REQUEST: {
				GVWndRequestView req_wnd = view as GVWndRequestView;
				if (req_wnd != null) {
					req_wnd.FUNC_CHAT_CALLBACK(_chat, _menu_id);
				}
 				break;
			}
			
			// ポートビュー
			case GVWndViewBase.E_VIEW_TYPE.PORT:
			// The PORT, RUIN and SEA views share the GVWndPortViewBase handler.
			case GVWndViewBase.E_VIEW_TYPE.RUIN:
			case GVWndViewBase.E_VIEW_TYPE.SEA: {
				GVWndPortViewBase port_wnd = view as GVWndPortViewBase;
				if (port_wnd != null) {
					port_wnd.FUNC_CHAT_CALLBACK(_chat, _menu_id);
				}
 				break;
			}
			
			case GVWndViewBase.E_VIEW_TYPE.MARKET: {
				GVWndMarketView port_wnd = view as GVWndMarketView;
				if (port_wnd != null) {
					port_wnd.FUNC_CHAT_CALLBACK(_chat, _menu_id);
				}
 				break;
			}
			
			case GVWndViewBase.E_VIEW_TYPE.HOMEBASE: {
				GVWndHomebaseView port_wnd = view as GVWndHomebaseView;
				if (port_wnd != null) {
					port_wnd.FUNC_CHAT_CALLBACK(_chat, _menu_id);
				}
				break;
			}
			}
		}
	}
}
