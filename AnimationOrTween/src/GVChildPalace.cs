/*
 * Runs the palace screen: it builds up to four command buttons, shows the palace NPC with a
 * greeting, and drives three request flows (reporting a discovery, proposing a kingdom policy,
 * changing the supported kingdom) plus a keymap jump. Each flow goes button handler, then a chat
 * line or Yes/No dialog, then MgrGVProtcol.Send, then CB_PALACE_CALLBACK_S or its tutorial
 * variant, and finally a product or reward window whose close handler applies the result.
 * InitKingdomID must run first, because m_nKingdomID and m_nPalaceOwnerID feed every message, rank
 * lookup and chat speaker. MgrWnd.LockAdd and LockDel calls are spread across these callbacks, so
 * their order matters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVChildPalace : ChildBase
{
	/// <summary>
	/// Each instance draws fresh IDs from MgrWnd.GetNewWindowID when it is constructed; buttons,
	/// child windows and their RegCommand handlers are matched to each other only through these
	/// values.
	/// </summary>
	private int ID_BTN_PALACE_CHANGE = MgrWnd.GetNewWindowID();
	private int ID_BTN_PALACE_PROPOSAL = MgrWnd.GetNewWindowID();
	private int ID_BTN_PALACE_PRESENTATION = MgrWnd.GetNewWindowID();
	private int ID_BTN_PALACE_KEYMAP = MgrWnd.GetNewWindowID();
	private int ID_WND_PRESENTATION = MgrWnd.GetNewWindowID();
	private int ID_WND_ADMIRE = MgrWnd.GetNewWindowID();
	private int ID_WND_KINGDOM_CHOOSE = MgrWnd.GetNewWindowID();
	private int ID_WND_KINGDOM_DIRECTION = MgrWnd.GetNewWindowID();
	private int ID_WND_PRODUCT = MgrWnd.GetNewWindowID();
	private int ID_WND_PRODUCT3 = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Command types that FUNC_SELECT_DIRECTION accepts from the direction window: ATTACK becomes
	/// E_WORLD_KINGDOM_POLICY.OPPOSE and FRIEND becomes E_WORLD_KINGDOM_POLICY.FRIEND.
	/// </summary>
	private const int DIRECTION_RESULT_ATTACK = 23;
	private const int DIRECTION_RESULT_FRIEND = 24;

	/// <summary>
	/// Members double as chat menu ids: the integers given to SetChatMessage here (0 NONE, 1
	/// QUEST_CHK, 2 QUEST_CHK_NO, 3 CHANGE, 4 PROPOSAL, 5 PROPOSAL_SEND, 6 PRESENTATION) equal
	/// these members in declaration order, and FUNC_CHAT_CALLBACK casts the menu id back to this
	/// enum, so reordering members changes which case runs.
	/// </summary>
	public enum E_PALACE_COMMAND
	{
		PALACE_NONE,
		PALACE_QUEST_CHK,
		PALACE_QUEST_CHK_NO,
		PALACE_CHANGE,
		PALACE_PROPOSAL,
		PALACE_PROPOSAL_SEND,
		PALACE_PRESENTATION,
		PALACE_KEYMAP
	}
	
	/// <summary>
	/// Tier returned by GetPeerageType; CheckPalaceDirection and ExplainKingdomPolicy compare tiers
	/// with &lt;=, so the member order is part of the logic.
	/// </summary>
	public enum E_PEERAGE_TYPE
	{
		ZERO,
		LOW,
		MIDDLE,
		HIGH
	}

	/// <summary>
	/// Speaker id for every chat line and for the NPC top window, set only by InitKingdomID; it
	/// stays 0 when the kingdom cannot be resolved.
	/// </summary>
	private int							m_nPalaceOwnerID;
	/// <summary>
	/// Kingdom of the palace at the fleet's current point, or 0 when unresolved; 0 disables the
	/// change button and blocks quest acceptance and the change request.
	/// </summary>
	private int							m_nKingdomID;
	/// <summary>
	/// Kingdom picked in the selection window; ExecDirection compares it with the current relation
	/// and PALACE_PROPOSAL_SEND sends it as a byte.
	/// </summary>
	private int                         m_nProposalTargetID;

	private GVChildNPCTop				m_rNPCTop;
	/// <summary>
	/// Set once the tutorial presentation response arrives; from then on RecvPresentation does not
	/// call CallQuestClearChat itself.
	/// </summary>
	private bool						m_bTutorial			= false;
	/// <summary>
	/// True once a report response has arrived, which stops the PALACE_PRESENTATION chat case from
	/// opening another discovery list; the report button sets it back to false.
	/// </summary>
	private bool						m_bAfterReport		= false;
	/// <summary>
	/// Policy response kept from CB_PALACE_CALLBACK_S until the fade product ends;
	/// FUNC_WND_PRODUCT2 reads it and then clears it.
	/// </summary>
	private S_RECV_PALACE_DIRECTION_DATA	m_rRecv				= null;
	/// <summary>
	/// Report response kept until RecvPresentation runs, either straight from the callback or after
	/// the skill product closes.
	/// </summary>
	private S_RECV_PALACE_PRESENTATION_DATA	m_rRecvPresent = null;
	/// <summary>
	/// Policy chosen in FUNC_SELECT_DIRECTION; compared against the current relation and sent as a
	/// byte.
	/// </summary>
	private E_WORLD_KINGDOM_POLICY		m_ePolicy;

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
		// 背景透過させない
		SetColTransparent(false);

		// Layout in pixels: buttons sit at x 488, start at y 154 and are 324 wide by 51 high.
		int baseX		= 0x1E8;
		int baseY		= 0x9A;
		int btn_width	= 0x144;
		int btn_height	= 0x33;
		int fontSize	= MgrSystem.FS_W16;

		// 自分の所属している国家情報を取得
		InitKingdomID();

		// テストフッター非表示
		GVWndFooter footer = MgrWnd.Find(16) as GVWndFooter;
		if(footer != null){
			footer.Hide();
		}

		// Buttons are placed in the order kMap is enumerated; each entry pairs a command with its
		// generated button ID.
		Dictionary<E_PALACE_COMMAND, int> 		kMap	= new Dictionary<E_PALACE_COMMAND, int>();
		kMap.Add(E_PALACE_COMMAND.PALACE_PRESENTATION,	ID_BTN_PALACE_PRESENTATION);
		kMap.Add(E_PALACE_COMMAND.PALACE_PROPOSAL,		ID_BTN_PALACE_PROPOSAL);
		kMap.Add(E_PALACE_COMMAND.PALACE_CHANGE,		ID_BTN_PALACE_CHANGE);
		kMap.Add(E_PALACE_COMMAND.PALACE_KEYMAP,		ID_BTN_PALACE_KEYMAP);
		
		Dictionary<E_PALACE_COMMAND, string>	strMap	= new Dictionary<E_PALACE_COMMAND, string>();
		strMap.Add(E_PALACE_COMMAND.PALACE_PRESENTATION,	MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REPORT));
		strMap.Add(E_PALACE_COMMAND.PALACE_PROPOSAL,		MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_POLICY_RECOMMENDATIONS));
		strMap.Add(E_PALACE_COMMAND.PALACE_CHANGE,			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CHANGE_IN_AFFILIATION));

		string	 strKV	= string.Empty;
		// At step MAIN the button is shown with the _08 text; above MAIN it shows _01; below MAIN
		// a text is still chosen but IsOpen keeps the button from being created.
		if( (int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP <= (int)E_KEYMAP_COMMAND_STEP.MAIN ){
			// おすすめセリフ
			strKV	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_08);
		}else{
			strKV	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_KEYMAP_SAINTGERMAIN_MENU_01);
		}
		strMap.Add(E_PALACE_COMMAND.PALACE_KEYMAP,			strKV);
		
		// ボタンを生成	
		foreach( KeyValuePair<E_PALACE_COMMAND, int> kKV in kMap )
		{
			// A skipped command does not advance baseY, so the remaining buttons stay packed with
			// no gap.
			if( !IsOpen(kKV.Key) )	continue;
			
			string	strButton	= strMap[kKV.Key];

			InfoWnd				info	= new InfoWnd( kKV.Value, baseX, baseY, btn_width, btn_height, this );
			GVWPComBtn			param	= new GVWPComBtn( E_SYS_BTN.GENERIC_LIST_COM, strButton );
			param.SetSize(btn_width,btn_height);
			param.SetFontSize(fontSize);
			param.SetFontColor(Color.black);
			info.PARAM		= param;
			
			GVWndComBtn			wndbtn	= GVWndComBtn.CreateFunc(info);
			// Only the change button can start disabled, at the player's own palace or when the
			// kingdom is unresolved (see IsEnableBtn).
			wndbtn.SetEnable(IsEnableBtn(kKV.Key), true);
			// Each button sits 5 pixels below the previous one: with four buttons the tops are at
			// y 154, 210, 266 and 322.
			baseY += 5 + btn_height;

			// 状況報告のボタンには矢印エフェクトをつける。
			if( kKV.Key == E_PALACE_COMMAND.PALACE_PRESENTATION && TBL_TUTORIAL.IsReportTutorial() ){
				TBL_TUTORIAL.SetArrow(wndbtn);
			}

		}
		
		// コマンド登録
		RegCommand(ID_BTN_PALACE_PRESENTATION, FUNC_BTN_PALACE_PRESENTATION);
		RegCommand(ID_BTN_PALACE_PROPOSAL, FUNC_BTN_PALACE_PROPOSAL);
		RegCommand(ID_BTN_PALACE_CHANGE, FUNC_BTN_PALACE_CHANGE);
		RegCommand(ID_BTN_PALACE_KEYMAP, FUNC_BTN_PALACE_KEYMAP);
		
		// NPC表示
		this.m_rNPCTop	= GVChildNPCTop.Create( this.m_nPalaceOwnerID, this, GVCPNPCTop.E_MODE.NPC, false );
		
		// NPC会話
		if(MakePeerageDialog() == false)
		{
			List<string> kMessage	= new List<string>();
			kMessage.Add( this.GetFirstMessage() );
			this.m_rNPCTop.SetMessage(kMessage);
		}

		// 各種コールバック（交援国家変更）
		MgrGVProtcol.RegCallBack(E_PROTO.PALACE_COUNTRY_CHANGE, this.CB_PALACE_CALLBACK_S);	// 交援国家変更							
		MgrGVProtcol.RegCallBack(E_PROTO.PALACE_DIRECTION, this.CB_PALACE_CALLBACK_S);		// 国家政策提案	

		// 状況報告/天啓の閲覧
		if( TBL_TUTORIAL.IsPresentationTutorial() ){
			// 天啓の閲覧
			MgrGVProtcol.RegCallBack(E_PROTO.PALACE_PRESENTATION_TUTORIAL, this.CB_PALACE_CALLBACK_TUTORIAL_S);	
		}else{
			// 状況報告
			MgrGVProtcol.RegCallBack(E_PROTO.PALACE_PRESENTATION, this.CB_PALACE_CALLBACK_S);			
		}
		
		// 報酬画面
		RegCommand(ID_WND_ADMIRE,	FUNC_WND_ADMIRE);

		// 天啓発見表示画面
		RegCommand(ID_WND_PRESENTATION, FUNC_WND_PRESENTATION);

		// コマンド登録（商品画面）
		RegCommand(57,	FUNC_WND_PRODUCT);
		// ID_WND_PRODUCT is the fade product emitted for a policy response, ID_WND_PRODUCT3 the
		// skill product shown before a report result.
		RegCommand(ID_WND_PRODUCT,	FUNC_WND_PRODUCT2);
		RegCommand(ID_WND_PRODUCT3,	FUNC_WND_PRODUCT3);

		// 親へ制御を譲る
		base.OnCreate();

	}

	/// <summary>
	/// Width and height are the system maximums, so the palace fills the window area.
	/// </summary>
	public static int CalcWidth()
	{
		return MgrSystem.MAX_WINDOW_WIDTH;
	}
	
	public static int CalcHeight()
	{
		return MgrSystem.MAX_WINDOW_HEIGHT;
	}
	
	//=========================================================================================
	// 会話窓からのコールバック
	//=========================================================================================
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _chat, int _menu_id)
	{
		// When the quest acceptance chat ends with no choice, the decline line is spoken first;
		// the menu id is then still handled by the switch below.
		if( _chat == E_CHAT_TYPE.QUEST_ACCEPT )
		{
			// 選択してない場合はコマンドパラメータを処理する前にここで処理
			if( MgrGVChat.Inst.SELECT == false ) 
				QuestSelectNo();
		}

		switch((E_PALACE_COMMAND)_menu_id)
		{
			case E_PALACE_COMMAND.PALACE_NONE:
					this.MakePeerageDialog();	//選択無し。任官クエスト受けるか聞く
				break;
			case E_PALACE_COMMAND.PALACE_QUEST_CHK:		// 任官クエストを受ける
					// Accepting needs both a Yes and a resolved kingdom; anything else leads to
					// the decline line.
					if(MgrGVChat.Inst.SELECT == true && m_nKingdomID != 0)
					{	MakePeerageConfirm();	}
					else
					{	QuestSelectNo();	}
				break;
			case E_PALACE_COMMAND.PALACE_QUEST_CHK_NO:	// 任官クエストを受けない
					this.SetButtonMenuVisible(true);
				break;
			case E_PALACE_COMMAND.PALACE_CHANGE:		// 交援国家変更
				// Only a Yes sends the change; the response is handled in CB_PALACE_CALLBACK_S.
				if( MgrGVChat.Inst.SELECT == true && m_nKingdomID != 0 ){
					MgrGVProtcol.Send(E_PROTO.PALACE_COUNTRY_CHANGE, new JSONPack());
				}
				break;
			case E_PALACE_COMMAND.PALACE_PROPOSAL:		// 国家政策提案
				// Chat lines with menu id 4 but DIRECT type (refusals, the current-policy line,
				// the result line) also land in this case and are ignored; only the MENU-type
				// suggestion from FUNC_SELECT_DIRECTION proceeds.
				if( _chat == E_CHAT_TYPE.MENU ){
					if( MgrGVChat.Inst.SELECT == true ){
						this.ExecDirection();
					}else{
						SetButtonMenuVisible(true);
					}
				}
				break;
			// Reached through ExecDirection's chat with menu id 5; sends the target and policy
			// stored by FUNC_SELECT_KINGDOM and FUNC_SELECT_DIRECTION.
			case E_PALACE_COMMAND.PALACE_PROPOSAL_SEND:		// 国家政策提案 政策通知メッセージの『はい』を押した
				S_SEND_PALACE_DIRECTION_DATA	kSend	= new S_SEND_PALACE_DIRECTION_DATA();
				kSend.KINGDOM_ID	= (byte)this.m_nProposalTargetID;
				kSend.DIRECTION		= (byte)this.m_ePolicy;
				MgrGVProtcol.Send(E_PROTO.PALACE_DIRECTION, kSend);
				break;
			case E_PALACE_COMMAND.PALACE_PRESENTATION:	// 状況報告
				{
					// The discovery list opens only before a report response; after one arrives,
					// menu id 6 does nothing until the report button clears the flag.
					if( !this.m_bAfterReport ){
						int	x		= 51;
						int y		= 114;
						
						WndBase		_parent 			= this;
						// The list is a SLAVE child of this window; its selections and close
						// arrive at FUNC_WND_PRESENTATION.
						InfoWnd _info 					= new InfoWnd(ID_WND_PRESENTATION, x, y, GVWndDiscoverList.CalcWidth(), GVWndDiscoverList.CalcHeight(), _parent);
						_info.ANIME_TYPE				= InfoWnd.E_OPEN_ANIME.EXPAND;
						_info.PARAM		= new GVWPDiscoveryList(GVWPDiscoveryList.E_TYPE.PALACE);	// 天啓一覧画面
						_info.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE;
						MgrWnd.CreateWindow<GVWndDiscoverList>(_info);
					}
				}
				break;
			default:
				break;
		}
		
	}

	//=========================================================================================
	// コマンドのボタンを表示するか？
	//=========================================================================================
	private	bool				IsOpen(E_PALACE_COMMAND _com)
	{
		// Change, proposal and report are always shown; keymap only from step MAIN onward.
		switch( _com )
		{
			case E_PALACE_COMMAND.PALACE_CHANGE:		//交援国家変更
			case E_PALACE_COMMAND.PALACE_PROPOSAL:	    //国家政策提案
			case E_PALACE_COMMAND.PALACE_PRESENTATION:	//状況報告
				return true;
			case E_PALACE_COMMAND.PALACE_KEYMAP://キーマップボタン表示チェック
				return	(int)MgrGVPlayer.STATUS.KEYMAP_COMMAND_STEP>=(int)E_KEYMAP_COMMAND_STEP.MAIN;
			default:
				break;
		}
		return	false;
	}
	
	//=========================================================================================
	// コマンドのボタンを活性化状態にしておくか？
	//=========================================================================================
	private	bool				IsEnableBtn(E_PALACE_COMMAND _com)
	{
		switch( _com )
		{
			case E_PALACE_COMMAND.PALACE_CHANGE:		//交援国家変更
				// Changing to the kingdom the player already supports is refused, as is a palace
				// whose kingdom id stayed 0.
				if( this.IsMyKingdom() || m_nKingdomID==0){		//所属国家 または　自分が亡命区画にいた場合
					return	false;
				}
			return	true;
			case E_PALACE_COMMAND.PALACE_PROPOSAL:	    //国家政策提案
			case E_PALACE_COMMAND.PALACE_PRESENTATION:	//状況報告
			case E_PALACE_COMMAND.PALACE_KEYMAP:
				return	true;
			default:
				break;
		}
		return	false;
	}
		
	protected	bool				FUNC_WND_PRESENTATION( int _type, object _param )
	{
		switch(_type){
			case (int)E_COMMAND_TYPE.GRID_SELECT:	// 天啓をタップしたら
				{
					// The list passes the discovery id as ulong; it is narrowed to int here and to
					// ushort when FUNC_PALACE_CALLBACK sends it.
					ulong discoveryID = (ulong)_param;
					// 天啓報告確認ダイアログ
					this.CreateConfirmDialog(E_PALACE_COMMAND.PALACE_PRESENTATION, (int)discoveryID);

					// After the dialog is queued, the same command and param are re-posted under
					// this window's own ID.
					PostCommand(ID, _type, _param);
					return	true;
				}
			case (int)GVWndDiscoverList.E_COM.CLOSE:	// 自身の画面が閉じられた
				MgrWnd.FindDestroy(ID_WND_PRESENTATION);
				return true;
		}
		return	false;
	}

	//=========================================================================================
	// 「本当に天啓を報告しますか？」
	//=========================================================================================
	protected	void				CreateConfirmDialog(E_PALACE_COMMAND _eType, int _id)
	{
		string	question	= string.Empty;

		switch( _eType ){
		case E_PALACE_COMMAND.PALACE_CHANGE:
			break;
		case E_PALACE_COMMAND.PALACE_PRESENTATION:
			// Lock pairing: a No releases it in FUNC_NONE_CALLBACK; a Yes sends the request, and
			// the presentation response handler calls LockDel.
			MgrWnd.LockAdd();
			// Falls back to the generic name when no discovery data exists for the id.
			string	productname	= MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TROVE);// 天啓
			S_FIX_DISCOVERY fixDis = MgrGVFix.FindDataDiscovery(_id);
			if( fixDis != null ){
				productname	= fixDis.NAME;
			}
			question	= MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CONFIRM_REPORT, productname );
			break;
		default:
			Debug.LogError( "this_root_is_critical_error." );
			return;
		}
		
		// The tag carries the command and the id so FUNC_PALACE_CALLBACK knows what was confirmed:
		// reporting discovery 12 gives {6, 12}.
		int[]	taginfo		= new int[]{ (int)_eType, _id };
		GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, question,  DefsCol.UI, taginfo ), FUNC_PALACE_CALLBACK, FUNC_NONE_CALLBACK );
	}
	
	protected	void				CreateErrorDialog()
	{
		WndParamYesNo wkParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SHORT_AP),  DefsCol.UI );
		GVWndYesNo.Create( wkParam, FUNC_NONE_CALLBACK);
	}

	//=========================================================================================
	// ダイアログのコールバック（いいえの場合）
	//=========================================================================================
	protected	void				FUNC_NONE_CALLBACK( object _param )
	{
		// Releases one lock taken before a dialog; it closes both the report confirmation (No) and
		// the empty-discovery message.
		MgrWnd.LockDel();
	}

	//=========================================================================================
	// 状況報告確認ダイアログのコールバック
	//=========================================================================================
	protected	void				FUNC_PALACE_CALLBACK( object _param )
	{
		// taginfo[0] picks the request, taginfo[1] is the discovery id.
		int[]	taginfo	= _param as int[];
		switch((E_PALACE_COMMAND)taginfo[0]){
			case E_PALACE_COMMAND.PALACE_CHANGE:
				MgrGVProtcol.Send(E_PROTO.PALACE_COUNTRY_CHANGE, new JSONPack());
				break;
			case E_PALACE_COMMAND.PALACE_PRESENTATION:
			{
				// Tutorial and normal requests carry the same discovery id but use different
				// protocols, matching the callback OnCreate registered.
				if( TBL_TUTORIAL.IsPresentationTutorial() ){
					S_SEND_PALACE_PRESENTATION_TUTORIAL_DATA kSend = new S_SEND_PALACE_PRESENTATION_TUTORIAL_DATA();
					kSend.DISCOVERY_ID = (ushort)taginfo[1];
					MgrGVProtcol.Send(E_PROTO.PALACE_PRESENTATION_TUTORIAL, kSend);
				}else{
					S_SEND_PALACE_PRESENTATION_DATA kSend = new S_SEND_PALACE_PRESENTATION_DATA();
					kSend.DISCOVERY_ID = (ushort)taginfo[1];
					MgrGVProtcol.Send(E_PROTO.PALACE_PRESENTATION, kSend);
				}
			}
			break;
			default:
			Debug.LogError( "this_root_is_critical_error." );
			break;
		}			
	}
		
	//=========================================================================================
	// 交援国家変更
	//=========================================================================================
	protected bool FUNC_BTN_PALACE_CHANGE(int _type, object _param)
	{
		// Checks run in order and the first failure is spoken: already in this kingdom or
		// unresolved, vital below 20, silver below the change cost, then an active mission. Only
		// if all pass does the owner ask to confirm, with menu id 3 so a Yes in FUNC_CHAT_CALLBACK
		// sends the change. Example: vital 25, cost 500, silver 300 gives the money message.
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			List<string> message = new List<string>();
			if( MgrGVPlayer.KINGDOM.ID == this.m_nKingdomID || this.m_nKingdomID == 0 ){
				message.Add( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CANNOT_CHANGE_ALREADY_AFFILIATED));	// すでに所属しているので、交援国家を変更することはできない。
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, m_nPalaceOwnerID, 0, message);
			}else if(GVWndPlayerStatus.GetPlayerStatusCurVital() < 20){
				message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_DEFECTION_CANNOT_POWER));	// 活力のストックが20未満なので変更を行えない。
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, m_nPalaceOwnerID, 0, message);
			}else{
				// 所持金不足はクエスト着手できないというロジックなためここでもチェックしておく
				int	changeCost	= MgrGVPlayer.KINGDOM.CHANGE_COST;
				// Silver exactly equal to the cost passes.
				if( changeCost > MgrGVPlayer.STATUS.SILVER ){
					message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_DEFECTION_CANNOT_MONEY, changeCost.ToString()));	// {1}の所持金を{0}パック持っていないので、変更を行えない。
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, m_nPalaceOwnerID, 0, message);
				}else if(MgrGVPlayer.QUEST_LIST.IsQuestType(E_QUEST_TYPE.MISSION)){
					message.Add( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CANNOT_CHANGE_CAUSE_OF_CONSTRACTED_MISSION));	// 締結中の盟約があるので、交援国家の変更はできない。
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 0, m_nPalaceOwnerID, 0, message);
				}else{ 
					message.Add(this.GetChangeMessage());
					string	from		= GetNationName(MgrGVPlayer.KINGDOM.ID);
					string	goal		= GetNationName(this.m_nKingdomID);
					string	dialogMes	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_DEFECTION_CONFIRM,from,goal,changeCost.ToString());	//判事ごときが…本気か？(はい/いいえ)
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 3, m_nPalaceOwnerID, 0, message, true, dialogMes);
				}
			}

			return true;
		}

		return false;
	}
		
	//=========================================================================================
	// 国家政策提案
	//=========================================================================================
	protected bool FUNC_BTN_PALACE_PROPOSAL(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			
			// Refusals are spoken inside CheckPalaceDirection; the menu is hidden only when the
			// proposal proceeds, and ExecDirection, FUNC_WND_PRODUCT2 or a No in
			// FUNC_CHAT_CALLBACK shows it again.
			if( CheckPalaceDirection() ) {
				// 自分の所属国か他国家かで政策が異なる
				SetButtonMenuVisible(false );
				//この国家が現在とっている政策を通知しておく
				ExplainKingdomPolicy();
				CreateChooseKingdom();
			}
			return true;
		}
		
		return false;
	}
		
	/// <summary>
	/// The selection window gets the palace kingdom id as its param and sits on the front layer;
	/// its handler is registered right after creation.
	/// </summary>
	protected	void				CreateChooseKingdom(){
		int x		= 399;
		int y		= 116;
		WndBase		_parent 			= this;
		InfoWnd _info 					= new InfoWnd(ID_WND_KINGDOM_CHOOSE, x, y, GVChildKingdomSelect.CalcWidth(), GVChildKingdomSelect.CalcHeight(), _parent);
		_info.PARAM		= this.m_nKingdomID;
		_info.LAYER_TYPE				= InfoWnd.E_LAYER_TYPE.FRONT;
		MgrWnd.CreateWindow<GVChildKingdomSelect>(_info);
		RegCommand(ID_WND_KINGDOM_CHOOSE, this.FUNC_SELECT_KINGDOM);
	}

	protected bool FUNC_SELECT_KINGDOM(int _type, object _param)
	{
		switch(_type)
		{
			case (int)E_COMMAND_TYPE.COMMAND:
				// The window posts the chosen kingdom id as the param.
				this.m_nProposalTargetID	= (int)_param;
				// The selection window is closed before the direction window opens, so only one of
				// them is shown at a time.
				MgrWnd.FindDestroy( this.ID_WND_KINGDOM_CHOOSE );
				CreateDirectionDialog(this.m_nProposalTargetID);
				return true;
		}
		return	false;
	}

	protected	void				CreateDirectionDialog( int _nTargetID )
	{
		int x		= 453;
		int y		= 184;
		WndBase		_parent 			= this;
		InfoWnd _info 					= new InfoWnd(ID_WND_KINGDOM_DIRECTION, x, y, GVChildKingdomDirection.CalcWidth(), GVChildKingdomDirection.CalcHeight(), _parent);
		_info.LAYER_TYPE				= InfoWnd.E_LAYER_TYPE.FRONT;
		_info.PARAM		= _nTargetID;
		MgrWnd.CreateWindow<GVChildKingdomDirection>(_info);
		RegCommand(ID_WND_KINGDOM_DIRECTION, FUNC_SELECT_DIRECTION);
	}

	protected	bool				FUNC_SELECT_DIRECTION( int _type, object _param )
	{
		switch(_type)
		{
			// 攻撃選択
			// 友好選択
			case DIRECTION_RESULT_ATTACK:
			case DIRECTION_RESULT_FRIEND:
					MgrWnd.FindDestroy( this.ID_WND_KINGDOM_DIRECTION );
					string targetName	= GetNationName(this.m_nProposalTargetID);
					// The suggestion is spoken as MENU type with menu id 4 and a Yes/No, so
					// FUNC_CHAT_CALLBACK runs ExecDirection on Yes and restores the menu on No.
					string policyName	= _type == DIRECTION_RESULT_ATTACK ? MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_POLICY_ATTACK) : MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_POLICY_FRIEND);
					string strDialogMes	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_POLICY_SUGGEST,targetName,policyName);
					this.m_ePolicy		= (E_WORLD_KINGDOM_POLICY)( _type == DIRECTION_RESULT_ATTACK ? E_WORLD_KINGDOM_POLICY.OPPOSE : E_WORLD_KINGDOM_POLICY.FRIEND );
					List<string> message	= new List<string>();
					message.Add( strDialogMes );
					string dialogMes	= MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CONFIRM_ADVISE);// 実行する
					MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 4, m_nPalaceOwnerID, 0, message, true, dialogMes);
				return true;
		}
		return	false;
	}
			
	//=========================================================================================
	// 状況報告
	//=========================================================================================
	protected bool FUNC_BTN_PALACE_PRESENTATION(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			// With zero discoveries there is no list, only a message; its LockAdd is released by
			// FUNC_NONE_CALLBACK.
			if( MgrGVPlayer.ALBUM_LIST.GetDiscoverCount() == 0 ){
				//天啓の数が０なら確認ダイアログだけ出してこのコマンドから抜け出る
				string strDialog	= MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_NOT_FOUND_TARGET_DISCOVERY_YET);
				MgrWnd.LockAdd();
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strDialog, DefsCol.UI ), this.FUNC_NONE_CALLBACK );
			}else{
				// Cleared so the following chat with menu id 6 opens the discovery list.
				m_bAfterReport = false;
				List<string> message	= new List<string>();
				message.Add( this.GetBeforeReportMessage() );
				// 状況報告開始セリフ 
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 6, m_nPalaceOwnerID, 0, message);
			}
			return true;
		}
		
		return false;
	}
		
	//=========================================================================================
	// キーマップ
	//=========================================================================================
	protected bool FUNC_BTN_PALACE_KEYMAP(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND ){
			// Posts the keymap switch under this window's ID; the handler returns false in every
			// case.
			PostCommand(ID, (int)GVWndRequestView.E_PALACE_COM.CHANGE_TO_KEYMAP, _param);
		}
		return false;
	}
	
	protected	bool				FUNC_WND_PRODUCT( int _type, object _param )
	{
		switch(_type)
		{
			case (int)GVProductBase.E_COM.PRODUCT_END:	// 閉じられた
					MgrWnd.FindDestroy(57);
					
					// チュートリアル時はクエストをクリアしていても表示しない。
					if( TBL_TUTORIAL.IsPresentationTutorial() == false ){
						// Quest-clear chat runs only when cleared quest ids are pending.
						if( MgrGVQuest.Inst.CLEAR_QUEST_ID.Count > 0){
							// クエストクリア確認
							MgrGVChat.Inst.CallQuestClearChat();
						}
					}
					return true;
		}
		return	false;
	}
	
	protected	bool				FUNC_WND_PRODUCT2( int _type, object _param )
	{
		switch(_type)
		{
			case (int)GVProductBase.E_COM.PRODUCT_END:	// 閉じられた
				MgrWnd.FindDestroy(this.ID_WND_PRODUCT);
				MgrWnd.LockDel();
				
				// ついでにSYNC情報だけ反映する
				MgrGVPlayer.STATUS.SetVital(m_rRecv.GET_SYNC_WATER());
				GVWndPlayerStatus.NotifyUpdate();
				
				// 結果表示会話
				MgrGVPlayer.KINGDOM_RELATION.Init(m_rRecv.GET_KINGDOM_RELATION());
				List<string> message	= new List<string>();
				string		resultMes	= string.Empty;
				// RESULT 0 is failure; any other value is success, and the line then depends on
				// the applied direction; a direction that is neither OPPOSE nor FRIEND leaves the
				// line empty.
				if( m_rRecv.RESULT == 0 ){	// 失敗・・
					MgrGVSE.Play(E_SE.BAD,1);
					resultMes	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CHANGE_FAILED);
				}else{	// 変更成功
					MgrGVSE.Play(E_SE.GOOD,1);
					switch( m_rRecv.DIRECTION ){
						case (int)E_WORLD_KINGDOM_POLICY.OPPOSE:
							resultMes	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CHANGE_ATTACK_SUCCESS, GetNationName(m_rRecv.KINGDOM_ID));
							break;
						case (int)E_WORLD_KINGDOM_POLICY.FRIEND:
							resultMes	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CHANGE_FRIEND_SUCCESS, GetNationName(m_rRecv.KINGDOM_ID));
							break;
					}
				}
				message.Add(resultMes);
				MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 4, m_nPalaceOwnerID, 0, message);
				
				// Cleared once applied.
				m_rRecv = null;

				// Ends the proposal flow by bringing the command buttons back.
				this.SetButtonMenuVisible(true);
				return true;
		}
		return	false;
	}
	
	protected	bool				FUNC_WND_PRODUCT3( int _type, object _param )
	{
		switch(_type)
		{
			case (int)GVProductBase.E_COM.PRODUCT_END:	// 閉じられた
					// Releases the lock taken when the skill product was created; RecvPresentation
					// then takes its own.
					MgrWnd.LockDel();
					MgrWnd.FindDestroy(ID_WND_PRODUCT3);
				
					// 状況報告の結果を処理する
					RecvPresentation();
				
				return true;
		}
		return	false;
	}
		
	protected	void				InitKingdomID()
	{
		// Resolves fleet point, then point base, then nation; if either lookup fails the kingdom
		// and owner fields keep their previous values (0 at creation).
		S_FIX_POINT data = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
		if( data == null ){
			Debug.Log("not_found_point_data.");
			return;
		}
			
		S_FIX_NATION data2	= MgrGVFix.GetArrayNation().FindByPointBaseID( data.POINT_BASE_ID );
		if( data2 == null ){
			Debug.Log("not_found_nation_data.");
			return;
		}
		
		// 5国家のみで動作
		if( data2.ID <= 5 ){
			m_nKingdomID	= data2.ID;
			switch(m_nKingdomID){
				case 1: this.m_nPalaceOwnerID = 2008;	break;
				case 2:	this.m_nPalaceOwnerID = 2012;	break;
				case 3:	this.m_nPalaceOwnerID = 2013;	break;
				case 4:	this.m_nPalaceOwnerID = 2014;	break;
				case 5:	this.m_nPalaceOwnerID = 2015;	break;
			}
		}
	}
	
	protected	bool				MakePeerageDialog()
	{
		// A foreign palace returns false so OnCreate shows the greeting; at the player's own
		// palace an active mission gets a refusal and returns true.
		if(this.IsMyKingdom() == false){
			return false;
		}
		else if(MgrGVPlayer.QUEST_LIST.IsQuestType(E_QUEST_TYPE.MISSION)){	// 締結者は弾く
			this.QuestNotFinish();
			return true;
		}
	
		// A quest is offered only when GetPeerageQuest finds one; the chat uses menu id 1, so
		// FUNC_CHAT_CALLBACK handles the answer as PALACE_QUEST_CHK.
		S_FIX_QUEST quest = this.GetPeerageQuest();
		if( quest != null ){
			string	message		= string.Empty;
			switch(this.GetPeerageType()){
				case E_PEERAGE_TYPE.ZERO:	//任官/昇官クエストを未着手（位が0）
				case E_PEERAGE_TYPE.LOW:	//低位（位が"1～4で"の時に位官クエストを受ける時
					message	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_PALACE_TITLE_ACCEPT_LOW);
					break;
				case E_PEERAGE_TYPE.MIDDLE:	//中位（位が"5～9"の時に任官クエストを受ける時）
					message	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_PALACE_TITLE_ACCEPT_MIDDLE);
					break;
				case E_PEERAGE_TYPE.HIGH:	//高位（位が"10以上"の時に任官クエストを受ける時）
					message	= MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_PALACE_TITLE_ACCEPT_HIGH);
					break;
			}
			List<string>	kMessage	= new List<string>();
			kMessage.Add( message );
			
			string	dialogMes	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_ACCEPT_YESNO);
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 1, m_nPalaceOwnerID, 0, kMessage, true, dialogMes);
			SetButtonMenuVisible(false);
			return true;
		}
		return false;
	}
		
	protected	void				RecvPresentation()
	{
		// Without a stored response nothing is applied and no lock is taken.
		if( m_rRecvPresent == null ){
			Debug.Log("critical_error");
			return;
		}
		
		// Released in FUNC_WND_ADMIRE when the reward window closes.
		MgrWnd.LockAdd();
		// 受け取った天啓情報表示
		// ゴングを発見済に（他のフラグもろもろのタイミングはプロダクト画面で掲示したあとなので豪快にアップデート）
		MgrGVPlayer.ALBUM_LIST.InitDiscover(m_rRecvPresent.GET_ALBUM_DISCOVER());
		MgrGVPlayer.KINGDOM.Init( m_rRecvPresent.GET_PL_KINGDOM() );
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag( m_rRecvPresent.BEGINNER_CHALLENGE_NINA_FLAG );
		
		// Index 0 holds the values before the report, index 1 the exp after: base 120 and after
		// 150 notify a gain of 30 from level LOG_RESULT_LEVEL[0]; equal values show nothing.
		int		baseLv			= m_rRecvPresent.LOG_RESULT_LEVEL[0];
		int		baseEx			= m_rRecvPresent.LOG_RESULT_EXP[0];
		int		getEx			= m_rRecvPresent.LOG_RESULT_EXP[1];

		if( getEx != baseEx ){
			GVWndExp.Notify( baseLv, (getEx-baseEx), baseEx );		
		}
		
		// プレイヤーステータスはここで再同期
		MgrGVPlayer.STATUS.Init( m_rRecvPresent.GET_PLAYER() );
		MgrGVPlayer.QUEST_LIST.Init( m_rRecvPresent.GET_QUEST(), false );
		//受け取ったクエストクリアIDを保存
		if(m_rRecvPresent.QUEST_CLEAR_ID.Length > 0){
			MgrGVQuest.Inst.SetClearQuestID(m_rRecvPresent.QUEST_CLEAR_ID);			
		}

		// 称賛報酬ダイアログ（良ければレベルアップも）
		GVWPAdmireReward admireWindowParam	= new GVWPAdmireReward(GVWPAdmireReward.E_TYPE.SINGLE, m_rRecvPresent.GET_PRESENTATION() , (int)m_rRecvPresent.DISCOVERY_ID);

		// The reward window's close comes back through FUNC_WND_ADMIRE.
		GVWndAdmireReward.Create( ID_WND_ADMIRE, admireWindowParam, this);

		// レベルアップ
		if( m_rRecvPresent.LV_UP_LEVEL != 0 ){
			GVProductLevelUp.Emit(this);
		}else{	// レベルアップ時はレベルアップ後にクエストクリア確認をする
			// クエストクリア確認 
			if( m_bTutorial == false ){	// チュートリアル内はこのタイミングを狙ってキャラが話しかけてくる。
				MgrGVChat.Inst.CallQuestClearChat();
			}
		}

		GVWndPlayerStatus.NotifyUpdate();
	}

	//========================================================================
	// 任官クエストの受諾確認
	//========================================================================
	protected	bool				MakePeerageConfirm()
	{
		S_FIX_QUEST quest = this.GetPeerageQuest();
		if( quest != null ){
			List<string>	kMessage	= new List<string>();
			// '@' separates talk lines, each becoming one chat line; the quest id is passed as the
			// menu id with QUEST_ACCEPT type.
			kMessage.AddRange( quest.QUEST_TALK.Split('@') );
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.QUEST_ACCEPT, quest.ID, m_nPalaceOwnerID, 0, kMessage);
			SetButtonMenuVisible(false);
			return true;
		}
		return false;
	}

	//========================================================================
	// 次の位の任官クエスト取得（受けられない場合はnull）
	//========================================================================
	protected	S_FIX_QUEST			GetPeerageQuest()
	{
		// A quest needs a kingdom id from 1 to PEERAGE.Length, data for the next rank, enough
		// contribution and a quest id above 0. Example: rank 3 with contribution 40 returns the
		// rank-4 quest when it needs 30, and null when it needs 50.
		if( m_nKingdomID > 0 && m_nKingdomID <= MgrGVPlayer.KINGDOM.PEERAGE.Length ){
			int		idx				= Util.IDtoIDX(m_nKingdomID);
			int		rank			= MgrGVPlayer.KINGDOM.PEERAGE[idx];
			int		contribution	= MgrGVPlayer.KINGDOM.CONTRIBUTION[idx];
			S_FIX_PLAYER_PEERAGE nextPeerage = MgrGVFix.FindDataPlayerPeerage(rank + 1);
			if( nextPeerage != null ){
				int	questID	= nextPeerage.GetQuestStID(m_nKingdomID);
				if( nextPeerage.CONTRIBUTION <= contribution && questID > 0 ){
					return MgrGVFix.FindDataQuest(questID);
				}
			}
		}
		return null;
	}

	//========================================================================
	// 任官クエストを受けなかった時のセリフ
	//========================================================================
	protected	void				QuestSelectNo()
	{
		string	message		= string.Empty;
		// Spoken with menu id 2 (QUEST_CHK_NO), so FUNC_CHAT_CALLBACK shows the buttons again
		// afterwards.
		switch(this.GetPeerageType()){
			case E_PEERAGE_TYPE.ZERO:
			case E_PEERAGE_TYPE.LOW:
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_ACCEPT_NO_LOW);
				break;
			case E_PEERAGE_TYPE.MIDDLE:
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_ACCEPT_NO_MIDDLE);
				break;
			case E_PEERAGE_TYPE.HIGH:
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_ACCEPT_NO_HIGH);
				break;
		}
		List<string>	kMessage	= new List<string>();
		kMessage.Add( message );
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 2, m_nPalaceOwnerID, 0, kMessage);
	}

	//========================================================================
	// 盟約締結中で任官クエストを受けられない時のセリフ
	//========================================================================
	protected	void				QuestNotFinish()
	{
		string	message		= string.Empty;
		switch(this.GetPeerageType()){
			case E_PEERAGE_TYPE.ZERO:
			case E_PEERAGE_TYPE.LOW:
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_NO_ACHIEVE_LOW);
				break;
			case E_PEERAGE_TYPE.MIDDLE:
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_NO_ACHIEVE_MIDDLE);
				break;
			case E_PEERAGE_TYPE.HIGH:
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_TITLE_NO_ACHIEVE_HIGH);
				break;
		}
		// Shows the menu right away and sets the line on the NPC top window directly rather than
		// through the chat.
		SetButtonMenuVisible(true);
		List<string>	kMessage	= new List<string>();
		kMessage.Add( message );
		this.m_rNPCTop.SetMessage( kMessage );
	}

	//========================================================================
	// コマンドボタンの表示切替
	//========================================================================
	protected	void				SetButtonMenuVisible(bool bVisible)
	{
		// Buttons that were never created, such as a hidden keymap, are null and skipped.
		int[]	buttonIDs	= new int[]{ ID_BTN_PALACE_PRESENTATION, ID_BTN_PALACE_PROPOSAL, ID_BTN_PALACE_CHANGE, ID_BTN_PALACE_KEYMAP };
		foreach( int buttonID in buttonIDs ){
			GVWndComBtn	btn	= MgrWnd.Find(buttonID) as GVWndComBtn;
			if( btn == null )	continue;
			
			if( bVisible ){
				btn.Show();
			}else{
				btn.Hide();
			}
		}
	}

	//========================================================================
	// この宮殿が所属国家のものか？
	//========================================================================
	protected	bool				IsMyKingdom()
	{
		return	MgrGVPlayer.KINGDOM.ID == this.m_nKingdomID;
	}
		
	protected	bool				CB_PALACE_CALLBACK_S(E_PROTO _proto, object _param)
	{
		switch(_proto){
			case E_PROTO.PALACE_COUNTRY_CHANGE:
			
				S_RECV_PALACE_COUNTRY_CHANGE_DATA	pkRecv	= _param as S_RECV_PALACE_COUNTRY_CHANGE_DATA;
				MgrGVPlayer.KINGDOM.Init(pkRecv.GET_PL_KINGDOM());
				
				// Vital and silver are updated from the response, since the change costs both.
				MgrGVPlayer.STATUS.SetVital((int)pkRecv.SYNC_WATER_NOW, (int)pkRecv.SYNC_WATER_MAX, pkRecv.SYNC_WATER_TO_RECOVER);
				MgrGVPlayer.STATUS.SetSilver(pkRecv.SILVER);
				GVWndPlayerStatus.NotifyUpdate();
				
				
				GVWndPlayerStatus	kPlayerStatus = GVWndPlayerStatus.Find();
				if( kPlayerStatus != null ){
					kPlayerStatus.NotifyNation();
				}
				
				// Kingdom and owner are re-derived from the fleet's point after the kingdom data
				// is replaced.
				this.InitKingdomID();
				WndBase				kChangeBtn	= MgrWnd.Find( ID_BTN_PALACE_CHANGE );
				if( kChangeBtn != null ){
					// Disabled because the palace kingdom is now the player's own.
					kChangeBtn.SetEnable( false,true );
				}
				string	kingdomName		= GetNationName(this.m_nKingdomID);
				string	strDialogMes	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_DEFECTION_DIALOG, kingdomName);
				WndParamYesNo	wkParam			= new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strDialogMes,  DefsCol.UI );
				GVWndYesNo.Create( wkParam, FUNC_CONFIRM_CALLBACK);
				break;
			case E_PROTO.PALACE_PRESENTATION:
			{
				// The response closes the list and releases the confirmation's lock. A non-zero
				// SKILL_ID shows the skill product first and leaves RecvPresentation to
				// FUNC_WND_PRODUCT3; otherwise the result is applied at once.
				m_bAfterReport	= true;

				MgrWnd.FindDestroy(ID_WND_PRESENTATION);
				MgrWnd.LockDel();
				
				m_rRecvPresent	= _param as S_RECV_PALACE_PRESENTATION_DATA;
				// スキル所得があったら商品画面に移る。
				if( m_rRecvPresent.SKILL_ID != 0 ){
					
					MgrWnd.LockAdd();
					// Any product still open under the same id is removed before a new one is
					// created.
					MgrWnd.FindDestroy(ID_WND_PRODUCT3);	//タイムラグ対策
					
					int		width				= GVProductSkillEmit.CalcWidth();
					int 	height		= GVProductSkillEmit.CalcHeight();
					
					InfoWnd	_info 					= new InfoWnd(ID_WND_PRODUCT3, 0, 0, width, height, this);
					_info.PARAM		= new GVPPSkillEmit(new S_INFO_UID(m_rRecvPresent.UID), (int)m_rRecvPresent.SKILL_ID);
					_info.PARAM_SUBUI		= new WndParamSubUIC(0, 0, width, height);
					MgrWnd.CreateSubUI<GVProductSkillEmit>( _info, 2 );
				}else{
					RecvPresentation();
				}
				
			}
			break;
			case E_PROTO.PALACE_DIRECTION:
				// The fade product's end reaches FUNC_WND_PRODUCT2, which reads the response
				// stored next.
				GVProductFadeEffect.Emit(ID_WND_PRODUCT, this);
				// 確認はコールバックの時点で上げない
				this.m_rRecv	= _param as S_RECV_PALACE_DIRECTION_DATA;
				break;
			default:
				break;
		}
		// Returns true for every protocol, including unhandled ones.
		return	true;
	}

	protected	bool				CB_PALACE_CALLBACK_TUTORIAL_S(E_PROTO _proto, object _param)
	{
		this.m_bTutorial	= true;

		this.m_bAfterReport	= true;
		
		MgrWnd.FindDestroy(ID_WND_PRESENTATION);
		MgrWnd.LockDel();

		// The tutorial path ignores _param, parses MgrGVProtcol.Inst.LAST_JSON with LitJson into
		// the normal presentation type, and decides on the skill product by UID rather than
		// SKILL_ID.
		string	lastJson	= MgrGVProtcol.Inst.LAST_JSON;
		m_rRecvPresent	= LitJson.JsonMapper.ToObject<S_RECV_PALACE_PRESENTATION_DATA>(lastJson);
		if( m_rRecvPresent.UID != 0 ){
			MgrWnd.LockAdd();
			MgrWnd.FindDestroy(ID_WND_PRODUCT3);	//タイムラグ対策
			
			int		width	= GVProductSkillEmit.CalcWidth();
			int 	height	= GVProductSkillEmit.CalcHeight();
			
			InfoWnd	_info 		= new InfoWnd(ID_WND_PRODUCT3, 0, 0, width, height, this);
			_info.PARAM			= new GVPPSkillEmit(new S_INFO_UID(m_rRecvPresent.UID), m_rRecvPresent.SKILL_ID);
			_info.PARAM_SUBUI	= new WndParamSubUIC(0, 0, width, height);
			MgrWnd.CreateSubUI<GVProductSkillEmit>( _info, 2 );
		}else{
			RecvPresentation();
		}
				
		return	true;
	}

	protected	bool				FUNC_WND_ADMIRE( int _type, object _param)
	{
		switch(_type)
		{
			case (int)GVWndAdmireReward.E_COM.CLOSE:	// 自身の画面が閉じられた
				{
					// Releases RecvPresentation's lock; the closing line is chosen from the
					// reward's contribution.
					MgrWnd.LockDel();
					GVWPAdmireReward	param	= _param as GVWPAdmireReward;
					List<string>		message	= new List<string>();
					message.Add( GetAfterReportMessage(param.ADMIRE.CONTRIBUTION) );
					this.m_rNPCTop.SetMessage( message );
				}
				return	true;
		}
		return	false;
	}
		
	//=========================================================================================
	// ダイアログのコールバック
	//=========================================================================================
	protected	static void			FUNC_CONFIRM_CALLBACK( object _param )
	{
	}
		
	// 初回会話メッセージ取得用メソッド
	protected string GetFirstMessage()
	{
		string	message	= string.Empty;
		string	myName	= MgrGVPlayer.STATUS.NAME;
		string	strKingdom	= string.Empty;
		// Foreign greetings name the player's own kingdom (KINGDOM.ID), not the palace's; the name
		// stays empty if no nation data is found.
		S_FIX_NATION fixNation = MgrGVFix.FindDataNation(MgrGVPlayer.KINGDOM.ID);
		if( fixNation != null ){
			strKingdom	= fixNation.NAME;
		}

		// The greeting depends on the rank tier and on whether this palace is the player's own
		// kingdom.
		switch(this.GetPeerageType()){
			case E_PEERAGE_TYPE.ZERO:	//任官/昇官クエストを未着手（位が0）
			case E_PEERAGE_TYPE.LOW:	//低位（位が"1～4で"の時に位官クエストを受ける時
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_GREETING_LOW);
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_GREETING_FOREIGN_LOW,strKingdom);
				}
				break;
			case E_PEERAGE_TYPE.MIDDLE:	//中位（位が"5～9"の時に任官クエストを受ける時）
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_GREETING_MIDDLE, myName);
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_GREETING_FOREIGN_MIDDLE,myName,strKingdom);
				}
				break;
			case E_PEERAGE_TYPE.HIGH:	//高位（位が"10以上"の時に任官クエストを受ける時）
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_GREETING_MIDDLE, myName);
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_GREETING_FOREIGN_HIGH,myName,strKingdom);
				}
				break;
			default:
				break;
		}
		
		return	message;
	}
	
	protected	string				GetBeforeReportMessage()
	{
		string	message		= string.Empty;
		string	myName		= MgrGVPlayer.STATUS.NAME;

		// 位官クエストを受けた後「状況報告」を行う前のセリフ
		switch(this.GetPeerageType()){
			case E_PEERAGE_TYPE.ZERO:	//任官/昇官クエストを未着手（位が0）
			case E_PEERAGE_TYPE.LOW:	//低位（位が"1～4で"の時に位官クエストを受ける時
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_REPORT_START_LOW);
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_REPORT_START_FOREIGN_LOW);
				}
				break;
			case E_PEERAGE_TYPE.MIDDLE:	//中位（位が"5～9"の時に任官クエストを受ける時）
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_REPORT_START_MIDDLE);
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_REPORT_START_FOREIGN_MIDDLE);
				}
				break;
			case E_PEERAGE_TYPE.HIGH:	//高位（位が"10以上"の時に任官クエストを受ける時）
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_REPORT_START_HIGH);
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_REPORT_START_FOREIGN_HIGH,myName);
				}
				break;
			default:
				break;
		}
		
		return	message;
	}
		
	
	//========================================================================
	// 位官クエストを報告した後のセリフ
	//========================================================================
	protected	string				GetAfterReportMessage(int _contribution)
	{
		string	message		= string.Empty;
		// check counts thresholds passed: contribution 5 gives 0, 6 to 11 give 1, 12 and 13 give
		// 2, 14 and up give 3. It offsets from each tier's _1 message, so the four numbered
		// messages must be consecutive in E_SYS_MES.
		int	check			= 0;
		if( _contribution > 5 ){
			++check;
		}
		
		if( _contribution > 11 ){
			++check;
		}
		
		if( _contribution > 13 ){
			++check;
		}
		
		switch(this.GetPeerageType()){
			case E_PEERAGE_TYPE.ZERO:	//任官/昇官クエストを未着手（位が0）
			case E_PEERAGE_TYPE.LOW:	//低位（位が"1～4で"の時に位官クエストを受ける時
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Quest_MSG_PALACE_REPORT_SUCCESS_LOW_1+check));
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Quest_MSG_PALACE_REPORT_SUCCESS_LOW_FOREIGN_1+check));
				}
				break;
			case E_PEERAGE_TYPE.MIDDLE:	//中位（位が"5～9"の時に任官クエストを受ける時）
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Quest_MSG_PALACE_REPORT_SUCCESS_MIDDLE_1+check));
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Quest_MSG_PALACE_REPORT_SUCCESS_MIDDLE_FOREIGN_1+check));
				}
				break;
			case E_PEERAGE_TYPE.HIGH:	//高位（位が"10以上"の時に任官クエストを受ける時）
				if(this.IsMyKingdom()){//専属は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Quest_MSG_PALACE_REPORT_SUCCESS_HIGH_1+check));
				}else{						// 他国は
					// 各国家ごとに大賢人家会話
					message	= MgrGVFix.GetMes((E_SYS_MES)(E_SYS_MES.Quest_MSG_PALACE_REPORT_SUCCESS_HIGH_FOREIGN_1+check));
				}
				break;
			default:
				break;
		}
		
		return	message;
	}
		
	
	//========================================================================
	// 交援国家変更
	//========================================================================
	protected	string				GetChangeMessage()
	{
		string message		= string.Empty;
		// from is the player's current kingdom, goal the palace kingdom.
		string	from		= GetNationName(MgrGVPlayer.KINGDOM.ID);
		string	goal		= GetNationName(this.m_nKingdomID);
		// いつ交援国家を変更する事になるのか
		switch(this.GetPeerageType()){
			case E_PEERAGE_TYPE.ZERO:	//任官/昇官クエストを未着手（位が0）
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_DEFECTION_FIRST, from, goal);
				break;
			case E_PEERAGE_TYPE.LOW:	//低位（位が"1～4"の時に交援国家を変更する時）
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_DEFECTION_AGAIN_LOW);
				break;
			case E_PEERAGE_TYPE.MIDDLE:	//中位（位が"5～9"の時に交援国家を変更する時）
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_DEFECTION_AGAIN_MIDDLE);
				break;
			case E_PEERAGE_TYPE.HIGH:	//高位（位が"10以上"の時に交援国家を変更する時）
				message	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_DEFECTION_AGAIN_HIGH,goal);
				break;
			default:
				break;
		}

		return		message;
	}



	//========================================================================
	// 国家名取得
	//========================================================================
	protected	string				GetNationName(int _nNationID)
	{
		// Returns an empty string when the nation id has no data.
		string	strName		= string.Empty;
		S_FIX_NATION data = MgrGVFix.FindDataNation(_nNationID);
		if( data != null ){
			strName	= data.NAME;
		}
		return	strName;
	}
	
	//========================================================================
	//　任官クエスト情報取得
	//========================================================================
	protected	E_PEERAGE_TYPE		GetPeerageType()
	{
		// Tiers from rank: 0 or 1 gives ZERO, 2 to 4 LOW, 5 to 9 MIDDLE, 10 and up HIGH; for
		// example rank 4 is LOW and rank 10 is HIGH. PEERAGE is indexed with m_nKingdomID - 1.
		int rank		= MgrGVPlayer.KINGDOM.PEERAGE[this.m_nKingdomID-1];
		if( rank <= 1 ){
			return E_PEERAGE_TYPE.ZERO;
		}else if( rank < 5 ){
			return E_PEERAGE_TYPE.LOW;
		}else if( rank < 10 ){
			return E_PEERAGE_TYPE.MIDDLE;
		}
		return E_PEERAGE_TYPE.HIGH;
	}
	
	//========================================================================
	// 国家政策提案が行えるか？
	//========================================================================
	protected	bool				CheckPalaceDirection()
	{
		// Every refusal speaks with DIRECT type and menu id 4, which FUNC_CHAT_CALLBACK ignores,
		// then returns false so the menu stays visible.
		if( MgrGVPlayer.STATUS.WATER < 30 ){
			List<string>	message	= new List<string>();
			message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CANNOT_POWER));
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 4, m_nPalaceOwnerID, 0, message);
			return	false;
		}
		
		E_PEERAGE_TYPE	rank	= GetPeerageType();
		// At the player's own palace a proposal needs MIDDLE (rank 5+); at a foreign palace it
		// needs HIGH (rank 10+).
		if( this.IsMyKingdom() && rank <= E_PEERAGE_TYPE.LOW ){
			List<string>	message	= new List<string>();	
			message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CANNOT_STATUS));
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 4, m_nPalaceOwnerID, 0, message);
			return	false;
		}else if( !this.IsMyKingdom() && rank <= E_PEERAGE_TYPE.MIDDLE ){
			
			List<string>	message	= new List<string>();
			message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CANNOT_FOREIGN, GetNationName( MgrGVPlayer.KINGDOM.ID )));
			
			// The foreign refusal adds a line naming the palace kingdom's current target when its
			// policy is OPPOSE or FRIEND; any other policy adds nothing.
			E_WORLD_KINGDOM_POLICY	ePolicy	= (E_WORLD_KINGDOM_POLICY)MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[ Util.IDtoIDX(m_nKingdomID) ].POLICY;
			switch( ePolicy ){
				case E_WORLD_KINGDOM_POLICY.OPPOSE:
					int nTargetID	= MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[ Util.IDtoIDX(m_nKingdomID) ].TARGET_ID;
					message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CANNOT_ATTACK, GetNationName(nTargetID)));
				break;
				case E_WORLD_KINGDOM_POLICY.FRIEND:
					int nTargetID2	= MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[ Util.IDtoIDX(m_nKingdomID) ].TARGET_ID;
					message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CANNOT_FRIEND, GetNationName(nTargetID2)));
				break;
			}
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 4, m_nPalaceOwnerID, 0, message);
			return	false;
		}
		
		return	true;
	}
		
	//========================================================================
	// 国家政策提案のメニューのおじいちゃんセリフ
	//========================================================================
	protected	void				ExplainKingdomPolicy()
	{
		//専属は外交関係が違う
		E_PEERAGE_TYPE	rank	= GetPeerageType();
		// Current policy and target of the palace kingdom; tiers up to MIDDLE get the _MIDDLE
		// wording, HIGH the _HIGH wording.
		E_WORLD_KINGDOM_POLICY	ePolicy	= (E_WORLD_KINGDOM_POLICY)MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[ Util.IDtoIDX(m_nKingdomID) ].POLICY;
		int	nTargetID	= MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[ Util.IDtoIDX(m_nKingdomID) ].TARGET_ID;
		string strKingdom	= GetNationName(nTargetID);
		string	strMessage	= string.Empty;
		if( rank <= E_PEERAGE_TYPE.MIDDLE ){
			switch(ePolicy){
				case E_WORLD_KINGDOM_POLICY.OPPOSE:
					strMessage	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_NOW_ATTACK_MIDDLE,strKingdom);
				break;
				case E_WORLD_KINGDOM_POLICY.FRIEND:
					strMessage	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_NOW_FRIEND_MIDDLE,strKingdom);
				break;
			}
		}else{
			switch(ePolicy){
				case E_WORLD_KINGDOM_POLICY.OPPOSE:
					strMessage	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_NOW_ATTACK_HIGH,strKingdom);
				break;
				case E_WORLD_KINGDOM_POLICY.FRIEND:
					strMessage	= MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_NOW_FRIEND_HIGH,strKingdom);
				break;
			}
		}
		
		// With a policy that is neither OPPOSE nor FRIEND the message stays empty and nothing is
		// spoken.
		if( strMessage != string.Empty){			
			List<string>	message	= new List<string>();
			message.Add( strMessage );
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 4, m_nPalaceOwnerID, 0, message);
		}
	}

	//========================================================================
	// 国家政策提案の実行（変更が無ければメニューに戻る）
	//========================================================================
	protected	void				ExecDirection()
	{
		// The relation is found by kingdom ID; a missing one ends the flow and restores the menu.
		S_INFO_KINGDOM_RELATION	relation	= MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY.Find( k => k.ID == m_nKingdomID );
		if( relation == null ){
			Debug.Log("Relation data is null. ");
			SetButtonMenuVisible(true);
			return;
		}
		
		List<string>	message	= new List<string>();
		// No request is made when target and policy both match the current relation, e.g. already
		// OPPOSE toward kingdom 2 and proposing OPPOSE toward kingdom 2.
		if( relation.TARGET_ID == m_nProposalTargetID && relation.POLICY == (int)m_ePolicy ){
			// 現在の政策と同じ
			message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_NOT_CHANGE) );
			MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 4, m_nPalaceOwnerID, 0, message);
			SetButtonMenuVisible(true);
			return;
		}
		
		message.Add( MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_PALACE_STRATEGY_CHANGE_WAIT) );
		// Menu id 5 makes FUNC_CHAT_CALLBACK run PALACE_PROPOSAL_SEND, which sends the request.
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.DIRECT, 5, m_nPalaceOwnerID, 0, message);
	}
		

}
