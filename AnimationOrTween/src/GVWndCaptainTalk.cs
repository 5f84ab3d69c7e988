/*
 * Builds a speech bubble that shows a line from either a random fleet captain or the current idol,
 * choosing between them at random in OnCreate. On the captain path, one of the GetMesKind
 * selectors looks at where the fleet is and what state it is in. It picks an E_MES_KIND and may
 * fill a numeric argument. GetMesDefine maps that kind to the first entry of a message group, and
 * GetComment offsets that entry by the officer's character and fills in names or numbers. On the
 * idol path, the line depends on the intimacy level. Both paths build a portrait, a bubble frame,
 * a name label and a text area, and add the line to the back log.
 */
using System;
using UnityEngine;

/// <summary>
/// キャプテン艦ウインドウクラス
/// </summary>
public class GVWndCaptainTalk : WndBase
{
	#region 定数　※個別定数
	// 吹き出し関連
	private const int X_MSG = -(40);
	private const int Y_MSG = 356;
	private const int W_MSG = 485;
	private const int H_MSG = 96;
	private const int X_NAME = 13;
	private const int Y_NAME = 12;
	#endregion

	#region 変数
	/// <summary>
	/// Each ID is drawn from MgrWnd when the instance is made and names one child window or sprite
	/// built by MakeOfficerTalk or MakeIdleTalk.
	/// </summary>
	private int ID_WND_CARD = MgrWnd.GetNewWindowID();					//! カードID
	private int ID_WND_BASE = MgrWnd.GetNewWindowID();					//! 吹き出しベースID
	private int ID_WND_TALK = MgrWnd.GetNewWindowID();					//! 吹き出しテキスト枠ID
	private int ID_SPR_CHEEK = MgrWnd.GetNewWindowID();					//! ほっぺIＤ

	private int NAME_FONT_SIZE = MgrSystem.FS_W16;
	private int MSG_FONT_SIZE = MgrSystem.FS_W16;

	private int MES_X = 12;
	private int MES_Y = 47;
	#endregion


	#region 定数(name or use) & 変数(args)
	/// <summary>
	/// The numeric values matter because GetMesKind, GetMesKind_Ruin and GetMesKind_Sea cast random
	/// integers straight to this enum: TRADE is 6, ALLY_CITY 7, SEA_DANGE 8, SEA_SAFETY 9, TIRED
	/// 10, MOTIVATE 11, NEXT 12, BASE_NEXT 13, SKEPTIC 14, OCEAN_TIPS 15 and OCEAN_NEXT 16.
	/// Inserting or reordering members changes which kind each random pick yields.
	/// </summary>
	public enum E_MES_KIND
	{
		INVALID = 0,

		ENEMY_CITY,													//! 敵対国
		REPAIR_SHIP,												//! 要メンテナンス
		SAILOR_EMPTY,												//! 船員枯渇
		MORALE_DOWN,												//! 士気低下
		FASHION,													//! ファッション
		TRADE,														//! 特産品売買推奨
		ALLY_CITY,													//! 同盟国おすすめ
		SEA_DANGE,													//! 海が危険
		SEA_SAFETY,													//! 海が安全
		TIRED,														//! 退屈
		MOTIVATE,													//! 意気込み
		NEXT,														//! 運任せ.airoku
		BASE_NEXT,													//! 運任せ.base
		SKEPTIC,													//! 純粋疑問.base
		OCEAN_TIPS,													//! 海上ベース
		OCEAN_NEXT,													//! 海上従来
		EVENT_NORMAL1,												//! イベントログインコメント
		EVENT_NORMAL2,												//! イベントログインコメント
		TAIEVENT_NORMAL1,											//! 対戦イベントログインコメント
		TAIEVENT_NORMAL2,											//! 対戦イベントログインコメント
		DIGEVENT_TYPE,												//! アイテム秘宝
		DIGEVENT_COLOR,												//! アイテム秘宝
		DEPOT,														//! 商館
		DEPOT_ENEMY,												//! 商館（敵国のセリフ）
	}
	#endregion


	#region Start & Update
	/// <summary>
	/// 初期化
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// フレーム更新
	/// </summary>
	private void Update()
	{
		base.Update();
	}
	#endregion


	#region Public Static 関数
	/// <summary>
	/// 作成
	/// </summary>
	public override void OnCreate()
	{
		// 寄港時アイドル発生フラグ
		bool IdleUpdataFlag = false;

		// 現在のイベント固有ならアイドル発生を止める
		if(MgrGVPlayer.IDLE.UpdateNowPortIdle(MgrGVPlayer.FLEET.POINT_ID) && TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.IDLE_APPEAR))
		{
			// Because of the short-circuit &&, the tutorial check runs only after
			// UpdateNowPortIdle returns true. Range with int bounds excludes the upper bound, so
			// seed is 0 to CaptainNum and the idol speaks with chance 1/(CaptainNum+1). With 3
			// captains, seed is 0 to 3, a 1 in 4 chance.
			int CaptainNum = MgrGVPlayer.FLEET.GetCaptainList().Count;
			int seed = UnityEngine.Random.Range(0, CaptainNum + 1);

			// 0の時はIDLE
			if(0 == seed)
			{
				IdleUpdataFlag = true;
			}
		}

		// 誰のセリフなのか
		MgrWnd.FindDestroy(ID_SPR_CHEEK);
		// Any cheek sprite from an earlier build has just been removed, so only MakeIdleTalk can
		// add one back, and a captain portrait never keeps an old cheek.
		if(IdleUpdataFlag)
		{
			// アイドルの場合
			MakeIdleTalk();
		}
		else
		{
			// 船長の場合
			MakeOfficerTalk();
		}
		
		base.OnCreate();
	}
	#endregion
	
	#region Static関数
	/// <summary>
	/// 横幅を計算
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth()
	{
		// Width is the officer card atlas width, the same size the portrait uses when drawn at
		// 0,0.
		return MgrGVAtlas.WIDTH_OFFICER;
	}

	/// <summary>
	/// 縦幅を計算
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight()
	{
		return MgrGVAtlas.HEIGHT_OFFICER + MY;
	}
	#endregion


	#region Private 関数
	/// <summary>
	/// 船長の吹き出し作成
	/// </summary>
	protected void MakeOfficerTalk()
	{
		// A random captain is chosen on every create, so repeated opens can show different
		// speakers.
		S_INFO_UID Captain = MgrGVPlayer.FLEET.GetRandCaptain();

		S_INFO_CARD Crew = MgrGVPlayer.CARD_LIST.Find(Captain);
		
		// If the captain has no card in the player's list, an error is logged and nothing is
		// built.
		if(null == Crew)
		{
			Debug.LogError(Captain.ID + "is null");
			return;
		}

		// The portrait card is a child of this window at its origin, sized by GVWndOfficer's own
		// width and height.
		InfoWnd WndParamCard = new InfoWnd(ID_WND_CARD, 0, 0,
		                                   GVWndOfficer.CalcWidth(), GVWndOfficer.CalcHeight(), this);
		
		GVWPOfficer Param = new GVWPOfficer(GVWPOfficer.E_FRAME.OFF, GVWPOfficer.E_EFFECT.ON);
		Param.SetCommissionInfo(Captain, Crew.LV, Crew.ID);
		WndParamCard.PARAM = Param;
		
		WndBase BaseCard = MgrWnd.CreateWindow<GVWndOfficer>(WndParamCard);


		// The bubble frame is a child of the card, not of this window, and is created with the
		// SLAVE child type at X_MSG, Y_MSG with size W_MSG by H_MSG.
		InfoWnd WndParam = new InfoWnd(ID_WND_BASE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, X_MSG, Y_MSG, W_MSG, H_MSG, BaseCard);
		WndParam.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase WndBase = MgrWnd.CreateWindow<WndBase>(WndParam);


		S_FIX_CARD CardData = MgrGVFix.FindDataCard(Crew.ID);
		
		// The card and bubble already exist when these fixed-data lookups run, so a miss here
		// leaves an empty bubble with no name or text.
		if(null == CardData)
		{
			return;
		}
		
		S_FIX_OFFICER OfficerData = MgrGVFix.FindDataOfficer(CardData.OFFICER_ID);

		if(null == OfficerData)
		{
			return;
		}

		// 船員の名前
		InfoWndLbl WndParamName = new InfoWndLbl(OfficerData.NAME_FULL, DefsCol.MSG_NAME, X_NAME, Y_NAME, NAME_FONT_SIZE, WndBase);
		MgrWnd.CreateLbl(WndParamName);

		// 吹き出しテキスト
		string Comment = GetComment(OfficerData, CardData);
		// The line is logged under the speaker's full name before the text area is built.
		MgrGVApp.AddBackLog(OfficerData.NAME_FULL, Comment);
		InfoWndLbl WndParamMes = new InfoWndLbl(ID_WND_TALK, Comment, DefsCol.UI, MES_X, MES_Y, MSG_FONT_SIZE, WndBase);
		GVWPTextArea TextArea = new GVWPTextArea(22, -20);
		WndParamMes.PARAM = TextArea;
		GVWndTextArea.CreateFunc(WndParamMes);	
	}

	/// <summary>
	/// アイドルの吹き出し作成
	/// </summary>
	protected void MakeIdleTalk()
	{
		S_FIX_IDLE IdleData = MgrGVFix.FindDataIdle(MgrGVPlayer.IDLE.NOW_IDLE);
		// With no data for the current idol, nothing is drawn, not even the portrait.
		if(null == IdleData)
		{
			return;
		}

		// The portrait sprite uses the idol's IMAGE_ID and becomes the parent of both the cheek
		// sprite and the bubble.
		WndSprite WndSprite = MgrWnd.CreateSpr(new IWOfficer(ID_WND_CARD, IdleData.IMAGE_ID, 0, 0, this));

		// ほっぺを表示するかどうかのフラグ
		bool CheekFlag = false;

		// アイドルが選択されており、好感度が高いならtrue
		if(IdleData.ID != 0 && IdleData.ID == MgrGVPlayer.IDLE.NOW_IDLE && MgrGVPlayer.IDLE.INTIMACY >= 230)
		{
			// Cheeks need a nonzero idol ID that equals NOW_IDLE and an intimacy of at least 230.
			// An intimacy of 229 or an ID of 0 shows none.
			CheekFlag = true;
		}
		
		// 表示
		if(CheekFlag)
		{
			// ほっぺデータを作成
			S_FIX_IDLE IdleCheek = MgrGVFix.FindDataIdle(IdleData.ID);
			if(null != IdleCheek)
			{
				int TextureNum = 371;
				
				// The sprite ID is 371 plus CHEEK_ID minus one, so CHEEK_ID 1 gives 371 and
				// CHEEK_ID 4 gives 374. The position comes from CHEEK_X and CHEEK_Y cast to int,
				// with the portrait sprite as parent.
				int CheekID = TextureNum + IdleCheek.CHEEK_ID - 1;
				IWIconSpr Param = new IWIconSpr(ID_SPR_CHEEK, CheekID, (int)IdleCheek.CHEEK_X, (int)IdleCheek.CHEEK_Y, WndSprite);
				
				MgrWnd.CreateSpr(Param);
			}
		}
		else
		{
			// フラグが立てられていなかったら消しておく
			MgrWnd.FindDestroy(ID_SPR_CHEEK);
		}

		// Unlike the captain path, the bubble here hangs from the portrait sprite instead of an
		// officer card window.
		InfoWnd WndParam = new InfoWnd(ID_WND_BASE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, X_MSG, Y_MSG, W_MSG, H_MSG, WndSprite);
		WndParam.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase WndBase = MgrWnd.CreateWindow<WndBase>(WndParam);

		// アイドルの名前
		InfoWndLbl WndParamName = new InfoWndLbl(IdleData.NAME, DefsCol.MSG_NAME, X_NAME, Y_NAME, NAME_FONT_SIZE, WndBase);
		MgrWnd.CreateLbl(WndParamName);

		// 吹き出しテキスト
		string Comment = GetComment(IdleData);
		MgrGVApp.AddBackLog(IdleData.NAME, Comment);
		InfoWndLbl WndParamMes = new InfoWndLbl(ID_WND_TALK, Comment, DefsCol.UI, MES_X, MES_Y, MSG_FONT_SIZE, WndBase);
		GVWPTextArea TextArea = new GVWPTextArea(22, -20);
		WndParamMes.PARAM = TextArea;
		GVWndTextArea.CreateFunc(WndParamMes);
	}

	/// <summary>
	/// 船長用のコメントを取得
	/// </summary>
	protected string GetComment(S_FIX_OFFICER rOfficer, S_FIX_CARD rFixCard)
	{
		// セリフがあるカードのみ
		if(null == rFixCard)
		{
			// A null card gives an empty line. rOfficer must be non-null, which MakeOfficerTalk
			// ensures before calling.
			return string.Empty;
		}


		// 性格定義
		int Character = (int)rOfficer.CHARACTER - 1;


		// nParam1 carries whatever argument the selector found: a nation ID, a ship order from 1
		// to 4, or a dig-event index. It stays 0 for kinds that need none.
		int nParam1 = 0;
		
		// 発言内容の種類を取得
		GVWndCaptainTalk.E_MES_KIND eKind = GVWndCaptainTalk.E_MES_KIND.NEXT;

		// The checks run in this order, so an active battle or match event wins over any location,
		// and the event ruin is tested before the plain ruin. The port selector runs only when
		// nothing else applies.
		if(MgrGVPlayer.EVENT_LIST.IsBattleEvent() || MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			eKind = GetMesKind_Event(ref nParam1);

		}
		else if(MgrGVPlayer.FLEET.IsFleetOnTheEventRuin())
		{		
			eKind = GetMesKind_EventRuin(ref nParam1);
		}
		else if(MgrGVPlayer.FLEET.IsFleetOnTheRuin())
		{
			eKind = GetMesKind_Ruin(ref nParam1);
		}
		else if(MgrGVPlayer.FLEET.IsFleetOnTheSea())
		{
			eKind = GetMesKind_Sea(ref nParam1);
		}
		else if(MgrGVPlayer.FLEET.IsFleetOnTheDepot())
		{
			eKind = GetMesKind_Depot(ref nParam1);
		}
		else
		{
			eKind = GetMesKind(ref nParam1);
		}

		// メッセージの種類に合わせた発言集を取得
		E_SYS_MES eMes = GetMesDefine(eKind);
		// Each kind's lines are laid out in a run, one per character, starting at the _1 entry
		// from GetMesDefine. CHARACTER 1 uses that entry itself, and CHARACTER 3 uses the entry
		// two after it.
		E_SYS_MES TalkMsg = (E_SYS_MES)((int)eMes + Character);


		Debug.Log("eKind:" + eKind);

		// UR船長かどうか
		bool UrFlag = rFixCard.GetRareRank() >= 10;
		// UrFlag is true when the card's rare rank is 10 or more. Such officers try a per-officer
		// comment keyed by OFFICER_ID before the generic line.
		ushort OfficerID = (ushort)rFixCard.OFFICER_ID;


		string Comment = string.Empty;

		// 外向きの一言
		switch(eKind)
		{
		// For ENEMY_CITY and DEPOT_ENEMY, nParam1 is a nation ID. If no nation matches, Comment
		// stays empty.
		case E_MES_KIND.ENEMY_CITY:
		{
			// 敵対国
			S_FIX_NATION Nation = MgrGVFix.FindDataNation(nParam1);
			if(null != Nation)
			{
				Comment = MgrGVFix.GetMes(TalkMsg, Nation.NAME);
			}
			break;
		}
		// For REPAIR_SHIP and SAILOR_EMPTY, nParam1 is the ship order from GetRepairOrder or
		// GetEmptyOrder, inserted as a number.
		case E_MES_KIND.REPAIR_SHIP:
			// 要メンテナンス
			Comment = MgrGVFix.GetMes(TalkMsg, nParam1.ToString());
			break;
		case E_MES_KIND.SAILOR_EMPTY:
			// 船員枯渇
			Comment = MgrGVFix.GetMes(TalkMsg, nParam1.ToString());
			break;
		// TRADE, ALLY_CITY and FASHION ignore nParam1 and read their name from the current port
		// info.
		case E_MES_KIND.TRADE:
			// 特産品
			Comment = MgrGVFix.GetMes(TalkMsg, MgrGVPlayer.PORTINFO.GetRandTradeName());
			break;
		case E_MES_KIND.ALLY_CITY:
			// 同盟国の名前
			Comment = MgrGVFix.GetMes(TalkMsg, MgrGVPlayer.PORTINFO.GetAllyNationName());
			break;
		case E_MES_KIND.FASHION:
			// ファッション
			Comment = MgrGVFix.GetMes(TalkMsg, MgrGVPlayer.PORTINFO.GetFashionName());
			break;
		case E_MES_KIND.DEPOT:
		{
			// 商館
			Comment = MgrGVFix.GetMes(TalkMsg);
			break;
		}
		case E_MES_KIND.DEPOT_ENEMY:
		{
			// 商館（同盟国の名前）
			S_FIX_NATION Nation = MgrGVFix.FindDataNation(nParam1);
			if(null != Nation)
			{
				Comment = MgrGVFix.GetMes(TalkMsg, Nation.NAME);
			}
			break;
		}

		// For dig events, nParam1 is the value from GetMajorKindInEventRuin or the favourite
		// colour index, turned into text by EVENT_DIG.
		case E_MES_KIND.DIGEVENT_TYPE:
		{
			// 種類分布
			Comment = MgrGVFix.GetMes(TalkMsg, MgrGVPlayer.EVENT_DIG.GetNameStr(nParam1, false));		
			break;
		}
		case E_MES_KIND.DIGEVENT_COLOR:
		{
			// 色分布
			Comment = MgrGVFix.GetMes(TalkMsg, MgrGVPlayer.EVENT_DIG.GetColorStr(nParam1, true));
			break;
		}

		
		// For the chatter kinds below, the UR table is tried only when UrFlag is set. The generic
		// TalkMsg line is used whenever the result is still empty.
		case E_MES_KIND.BASE_NEXT:

			// 貴重な一言
			if(UrFlag)
			{
				Comment = MgrGVFix.GetArrayURCommentMessage().GetMsg(E_OFFICER_UR_COMMENT.MSG_GENERAL_BASE_TALK_NEXT, (int)OfficerID);
			}
			if(Comment == string.Empty)
			{
				Comment = MgrGVFix.GetMes(TalkMsg);
			}
			
			break;

		case E_MES_KIND.SKEPTIC:

			// 純粋な疑問
			if(UrFlag)
			{
				Comment = MgrGVFix.GetArrayURCommentMessage().GetMsg(E_OFFICER_UR_COMMENT.MSG_GENERAL_BASE_TALK_SKEPTIC, (int)OfficerID);
			}
			if(Comment == string.Empty)
			{
				Comment = MgrGVFix.GetMes(TalkMsg);
			}

			break;

		case E_MES_KIND.TIRED:

			// 退屈
			if(UrFlag)
			{
				Comment = MgrGVFix.GetArrayURCommentMessage().GetMsg(E_OFFICER_UR_COMMENT.MSG_GENERAL_PORT_TALK_TIRED, (int)OfficerID);
			}
			if(Comment == string.Empty)
			{
				Comment = MgrGVFix.GetMes(TalkMsg);
			}

			break;
		case E_MES_KIND.MOTIVATE:

			// 意気込み
			if(UrFlag)
			{
				Comment = MgrGVFix.GetArrayURCommentMessage().GetMsg(E_OFFICER_UR_COMMENT.MSG_GENERAL_PORT_TALK_MOTIVATED, (int)OfficerID);
			}
			if(Comment == string.Empty)
			{
				Comment = MgrGVFix.GetMes(TalkMsg);
			}

			break;

		case E_MES_KIND.NEXT:

			// 運任せ
			if(UrFlag)
			{
				Comment = MgrGVFix.GetArrayURCommentMessage().GetMsg(E_OFFICER_UR_COMMENT.MSG_GENERAL_PORT_TALK_NEXT, (int)OfficerID);
			}
			if(Comment == string.Empty)
			{
				Comment = MgrGVFix.GetMes(TalkMsg);
			}

			break;

		// These kinds take no argument and always use the generic line for the character.
		case E_MES_KIND.MORALE_DOWN:
		case E_MES_KIND.SEA_DANGE:
		case E_MES_KIND.SEA_SAFETY:
		case E_MES_KIND.OCEAN_TIPS:
		case E_MES_KIND.OCEAN_NEXT:
		case E_MES_KIND.EVENT_NORMAL1:
		case E_MES_KIND.EVENT_NORMAL2:
		case E_MES_KIND.TAIEVENT_NORMAL1:
		case E_MES_KIND.TAIEVENT_NORMAL2:
			// それ以外
			Comment = MgrGVFix.GetMes(TalkMsg);
			break;
		}

		// Both GetComment overloads pass their final line through Util.ReplaceMsg. A kind with no
		// case here reaches it as an empty string.
		return Util.ReplaceMsg(Comment);
	}

	/// <summary>
	/// アイドル用のコメントを取得
	/// </summary>
	protected string GetComment(S_FIX_IDLE rIdle)
	{
		string Comment = string.Empty;

		// Each intimacy level maps to its own port talk kind. Any other level leaves the line
		// empty.
		S_INFO_IDLE.E_INTIMACY_LV IntimacyLv = MgrGVPlayer.IDLE.GetIntimacyLevel();
		switch(IntimacyLv)
		{
		case S_INFO_IDLE.E_INTIMACY_LV.MAX:
			Comment = MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PORT_MAX);
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.HIGH:
			Comment = MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PORT_HIGH);
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.NORMAL:
			Comment = MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PORT_NORMAL);
			break;
		case S_INFO_IDLE.E_INTIMACY_LV.LOW:
			Comment = MgrGVPlayer.IDLE.GetTalk(E_QUEST_IDLE_TALK_KIND.PORT_LOW);
			break;
		}
		
		return Util.ReplaceMsg(Comment);
	}


	/// <summary>
	/// メッセージの種類に合わせた発言集を取得する
	/// </summary>
	/// <param name="eKind"></param>
	/// <returns></returns>
	private E_SYS_MES GetMesDefine(GVWndCaptainTalk.E_MES_KIND eKind)
	{
		// Each kind returns only the first entry of its group. GetComment adds the character
		// offset to reach the variant.
		switch(eKind)
		{
		case GVWndCaptainTalk.E_MES_KIND.ENEMY_CITY:
			
			// 敵対国
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_ENEMY_1;
			
		case GVWndCaptainTalk.E_MES_KIND.REPAIR_SHIP:
			
			// 要メンテナンス
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_BROKEN_1;
			
		case GVWndCaptainTalk.E_MES_KIND.SAILOR_EMPTY:
			
			// 船員枯渇
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_SAILOR_1;
			
		case GVWndCaptainTalk.E_MES_KIND.MORALE_DOWN:
			
			// 士気低下
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_MORALE_1;
			
		case GVWndCaptainTalk.E_MES_KIND.FASHION:
			
			// ファッション
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_FASHION_1;
			
		case GVWndCaptainTalk.E_MES_KIND.DEPOT:
			
			// 商館
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_SUPPLY_1;

		case GVWndCaptainTalk.E_MES_KIND.DEPOT_ENEMY:
			
			// 商館(敵対国)
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_NATION2_1;
	
		case GVWndCaptainTalk.E_MES_KIND.TRADE:
			
			// 特産品
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_TRADE_1;
			
		case GVWndCaptainTalk.E_MES_KIND.ALLY_CITY:
			
			// 同盟国
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_NATION_1;
			
		case GVWndCaptainTalk.E_MES_KIND.SEA_DANGE:
			
			// 危険な海域
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_CAUTION_1;
			
		case GVWndCaptainTalk.E_MES_KIND.SEA_SAFETY:
			
			// 安全な海域
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_SAFETY_1;
			
		case GVWndCaptainTalk.E_MES_KIND.TIRED:
			
			// 退屈
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_TIRED_1;
			
		case GVWndCaptainTalk.E_MES_KIND.MOTIVATE:
			
			// 意気込み
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_MOTIVATED_1;
			
		case GVWndCaptainTalk.E_MES_KIND.NEXT:
			
			// 運任せ
			return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_NEXT_1;
			
		case GVWndCaptainTalk.E_MES_KIND.BASE_NEXT:
			
			// 貴重な一言
			return E_SYS_MES.General_MSG_GENERAL_BASE_TALK_NEXT_1;
			
		case GVWndCaptainTalk.E_MES_KIND.SKEPTIC:
			
			// 純粋な疑問
			return E_SYS_MES.General_MSG_GENERAL_BASE_TALK_SKEPTIC_1;

		case GVWndCaptainTalk.E_MES_KIND.OCEAN_TIPS:	
			// 海上ベースに移動
			return E_SYS_MES.General_MSG_GENERAL_OCEAN_TALK_TIPS_1;

		case GVWndCaptainTalk.E_MES_KIND.OCEAN_NEXT:
			// 海上ベースに移動
			return E_SYS_MES.General_MSG_GENERAL_OCEAN_TALK_NEXT_1;

		case GVWndCaptainTalk.E_MES_KIND.EVENT_NORMAL1:
			// イベントログインコメント
			return E_SYS_MES.Event_MSG_GENERAL_PORT_EVENT_TALK1_1;

		case GVWndCaptainTalk.E_MES_KIND.EVENT_NORMAL2:
			// イベントログインコメント
			return E_SYS_MES.Event_MSG_GENERAL_PORT_EVENT_TALK2_1;

		case GVWndCaptainTalk.E_MES_KIND.TAIEVENT_NORMAL1:
			// 対戦イベントログインコメント
			return E_SYS_MES.Event_MSG_GENERAL_PORT_TAIEVENT_TALK1_1;

		case GVWndCaptainTalk.E_MES_KIND.TAIEVENT_NORMAL2:
			// 対戦イベントログインコメント
			return E_SYS_MES.Event_MSG_GENERAL_PORT_TAIEVENT_TALK2_1;

		case GVWndCaptainTalk.E_MES_KIND.DIGEVENT_COLOR:
			// イベント秘宝色分布
			return E_SYS_MES.General_MSG_GENERAL_BASE_TALK_EVADV_2_01;

		case GVWndCaptainTalk.E_MES_KIND.DIGEVENT_TYPE:
			// イベント秘宝種類分布
			return E_SYS_MES.General_MSG_GENERAL_BASE_TALK_EVADV_1_01;
		}

		// Kinds with no mapping, such as INVALID, log an error and fall back to the motivated
		// group.
		Debug.LogError("INVALID KIND:" + eKind);
		
		return E_SYS_MES.General_MSG_GENERAL_PORT_TALK_MOTIVATED_1;
	}
	
	/// <summary>
	/// どんなメッセージで発言するのか
	/// </summary>
	/// <param name="nParam1">ナムにしか使わないよ！</param>
	/// <param name="bDepotFlag"></param>
	private GVWndCaptainTalk.E_MES_KIND GetMesKind(ref int nParam1, bool bDepotFlag = false)
	{
		// bDepotFlag is true only when called from GetMesKind_Depot. It skips the enemy-city and
		// fashion checks, and it turns the trade pick into NEXT.
		if(bDepotFlag == false)
		{
			// 敵対国
			int NowNationID = MgrGVPlayer.KINGDOM.ID;
			int EnemyNationID = MgrGVPlayer.PORTINFO.ENEMY_NATION_ID;
			
			// Enemy-city talk fires when the player's kingdom ID equals the port's ENEMY_NATION_ID
			// and that ID is not 0.
			if((NowNationID == EnemyNationID) && (EnemyNationID != 0))
			{
				nParam1 = EnemyNationID;
				return GVWndCaptainTalk.E_MES_KIND.ENEMY_CITY;
			}
		}
		
		
		// 要メンテナンス
		int Repair = GetRepairOrder();
		// The fixed checks come in priority order: damaged ship, short crew, crew quality below
		// 40, then fashion. The first one that holds decides the kind, and random chatter is used
		// only if none do.
		if(Repair > 0)
		{
			nParam1 = Repair;
			return GVWndCaptainTalk.E_MES_KIND.REPAIR_SHIP;
		}
		
		
		// 船員枯渇
		int Sailor = GetEmptyOrder();
		if(Sailor > 0)
		{
			nParam1 = Sailor;
			return GVWndCaptainTalk.E_MES_KIND.SAILOR_EMPTY;
		}
		
		
		// 士気低下
		if(MgrGVPlayer.FLEET.CREW_QUALITY < 40)
		{
			return GVWndCaptainTalk.E_MES_KIND.MORALE_DOWN;
		}
		
		
		// ファッション
		if(bDepotFlag == false)
		{
			int Fashion = MgrGVPlayer.FASHION.GetFashionGood(MgrGVPlayer.FLEET.POINT_ID);
			// Fashion talk needs a nonzero GetFashionGood for the current point and a nonempty
			// fashion name. Otherwise the code falls through to random chatter.
			if(Fashion != 0)
			{
				nParam1 = MgrGVPlayer.PORTINFO.FASHION_ID;
				
				if(MgrGVPlayer.PORTINFO.GetFashionName().Equals(string.Empty) == false)
				{
					return GVWndCaptainTalk.E_MES_KIND.FASHION;
				}
			}
		}
		
		// 雑談のメッセージを<6~12>で決定。
		// 範囲内の数値は、GetMesDefineで呼び出されるenum「GVWndCaptainTalk.E_MES_KIND」の下から7番目の値から何番目まで雑談扱いか、の値になる。
		// E_MES_KIND内の値と変更があった場合は調整が必要。
		int SETA_E_MES = 6;
		int SETA_E_MES_END = 13;
		// nRand is 6 to 12. 6 is TRADE, 7 is ALLY_CITY, 8 and 9 are sea talk, and 10 to 12 cast
		// straight to TIRED, MOTIVATE and NEXT.
		int nRand = UnityEngine.Random.Range(SETA_E_MES, SETA_E_MES_END);
		int Danger = MgrGVPlayer.PORTINFO.SEA_DANGER;
		
		switch(nRand)
		{
		case 8:
		case 9:
			// With danger of 70 or more the line warns, and below 30 it reassures. From 30 to 69
			// the switch breaks and NEXT is returned.
			if(Danger >= 70)
			{
				return GVWndCaptainTalk.E_MES_KIND.SEA_DANGE;
			}
			else if(Danger < 30)
			{
				return GVWndCaptainTalk.E_MES_KIND.SEA_SAFETY;
			}
			break;
		case 7:
		{
			// When the port has no ally nation, an error is logged and NEXT is used instead.
			if(MgrGVPlayer.PORTINFO.ALLY_NATION_ID == 0)
			{
				Debug.LogError("同盟国なし");
				return GVWndCaptainTalk.E_MES_KIND.NEXT;
			}
			
			return(GVWndCaptainTalk.E_MES_KIND)nRand;
		}
		case 6:
		{
			if(bDepotFlag)
			{
				return E_MES_KIND.NEXT;
			}
			
			// An empty trade list logs an error and gives NEXT. An active trade event also
			// replaces the trade line with NEXT.
			if(MgrGVPlayer.PORTINFO.TRADE_ARRAY.Count == 0)
			{
				Debug.LogError("交易品なし");
				return GVWndCaptainTalk.E_MES_KIND.NEXT;
			}
			
			// 特産品のコメント
			if(MgrGVPlayer.EVENT_LIST.IsTradeEvent())
			{
				return E_MES_KIND.NEXT;
			}
			return(GVWndCaptainTalk.E_MES_KIND)nRand;
		}
		case 10:	//退屈
		case 11:	//意気込み
		case 12:	//運任せ
			return(GVWndCaptainTalk.E_MES_KIND)nRand;
		}
		
		return GVWndCaptainTalk.E_MES_KIND.NEXT;
	}

	/// <summary>
	/// どんなメッセージで発言するのか
	/// </summary>
	/// <param name="nParam1">ナムにしか使わないよ！</param>
	private GVWndCaptainTalk.E_MES_KIND GetMesKind_EventRuin(ref int nParam1)
	{
		// イベント秘宝吹き出しをランダムに出す
		if(MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			// nRand is 0 or 1. A 0, or a favourite colour index of 0, takes the type branch, so
			// colour talk needs both a 1 and a nonzero index.
			int nRand = UnityEngine.Random.Range(0, 2);

			// 種類もしくは色を取得してGetComment()で使用
			int ColorIndex = MgrGVPlayer.EVENT_DIG.GetFavColorIndex();

			if(nRand == 0 || ColorIndex == 0)
			{
				// 種類
				nParam1 = GetMajorKindInEventRuin();
				// A type of 0 means one of the lookups in GetMajorKindInEventRuin failed, so the
				// generic ruin line is used.
				if(nParam1 == 0)
				{
					return GVWndCaptainTalk.E_MES_KIND.BASE_NEXT;
				}

				return GVWndCaptainTalk.E_MES_KIND.DIGEVENT_TYPE;
			}
			else
			{
				// 色
				nParam1 = ColorIndex;
				if(nParam1 == 0)
				{
					return GVWndCaptainTalk.E_MES_KIND.BASE_NEXT;
				}

				return GVWndCaptainTalk.E_MES_KIND.DIGEVENT_COLOR;
			}

		}

		// Outside a dig event, an event ruin gets the generic BASE_NEXT line.
		return GVWndCaptainTalk.E_MES_KIND.BASE_NEXT;
	}

	/// <summary>
	/// 遺跡のベスト大分類を取得
	/// </summary>
	/// <returns></returns>
	protected int GetMajorKindInEventRuin()
	{
		// The lookups run from the current point to its base, then to the ruin base for that base,
		// then to the dig-event ruin data. A miss at any step returns 0.
		int PointID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT Point = MgrGVFix.FindDataPoint(PointID);
		if(Point == null)
		{
			return 0;
		}
		
		// ベースIDを引いてくる
		S_FIX_RUIN_BASE Base = MgrGVFix.GetArrayRuinBase().FindRuinBaseFromPointBaseID(Point.POINT_BASE_ID);
		if(Base == null)
		{
			return 0;
		}
		
		S_FIX_EVENT_DIG_RUIN Ruin = MgrGVFix.FindDataEventDigRuin(Base.ID);
		if(Ruin == null)
		{
			return 0;
		}
		
		int nMaxIndex = Ruin.GetMaxRatioIndex();
		if(nMaxIndex == 0)
		{
			return 0;
		}
		
		// A max ratio index n maps to (n-1)*6+1: 1 gives 1, 2 gives 7, and 3 gives 13. 0 stays
		// reserved for failure, and the result goes to EVENT_DIG.GetNameStr.
		return (nMaxIndex - 1) * 6 + 1;
	}
	
	/// <summary>
	/// 遺跡を調べた時に表示するメッセージを種類分け
	/// </summary>
	/// <param name="nParam1"></param>
	/// <returns></returns>
	private GVWndCaptainTalk.E_MES_KIND GetMesKind_Ruin(ref int nParam1)
	{
		// 要メンテナンス
		int Repair = GetRepairOrder();
		// On a ruin, the fixed checks are repair, crew and morale only. There is no enemy-city or
		// fashion check.
		if(Repair > 0)
		{
			nParam1 = Repair;
			return GVWndCaptainTalk.E_MES_KIND.REPAIR_SHIP;
		}
		
		
		// 船員枯渇
		int Sailor = GetEmptyOrder();
		if(Sailor > 0)
		{
			nParam1 = Sailor;
			return GVWndCaptainTalk.E_MES_KIND.SAILOR_EMPTY;
		}
		
		
		// 士気低下
		if(MgrGVPlayer.FLEET.CREW_QUALITY < 40)
		{
			return GVWndCaptainTalk.E_MES_KIND.MORALE_DOWN;
		}
		
		
		// 雑談のメッセージを<8~14>で決定。
		// E_MES_KIND内の値と変更があった場合は調整が必要。
		int SETA_E_MES = 8;
		int SETA_E_MES_END = 15;
		// nRand is 8 to 14. 8 and 9 give sea talk when danger is 70 or more or below 30, 10 is
		// TIRED, 11 is MOTIVATE, 13 is BASE_NEXT and 14 is SKEPTIC. 12 and the middle danger band
		// fall through to BASE_NEXT, so NEXT is never returned here.
		int nRand = UnityEngine.Random.Range(SETA_E_MES, SETA_E_MES_END);
		int Danger = MgrGVPlayer.PORTINFO.SEA_DANGER;
		
		switch(nRand)
		{
		case 8:
		case 9:
			if(Danger >= 70)
			{
				return GVWndCaptainTalk.E_MES_KIND.SEA_DANGE;
			}
			else if(Danger < 30)
			{
				return GVWndCaptainTalk.E_MES_KIND.SEA_SAFETY;
			}
			break;
		case 10:
		case 11:
		case 13:
		case 14:
			return(GVWndCaptainTalk.E_MES_KIND)nRand;
		}
		
		return GVWndCaptainTalk.E_MES_KIND.BASE_NEXT;
	}
	
	/// <summary>
	/// 海域を調べた時に表示するメッセージを種類分け
	/// </summary>
	/// <param name="nParam1"></param>
	/// <returns></returns>
	private GVWndCaptainTalk.E_MES_KIND GetMesKind_Sea(ref int nParam1)
	{
		// 海には特殊メッセージが無いのでdefaultで処理
		int SETA_E_MES = 16;


		// On the sea, only ship damage is checked. Crew and morale play no part.
		int Repair = GetRepairOrder();
		if(Repair > 0)
		{
			nParam1 = Repair;
			SETA_E_MES = 15;
		}
		
		
		// With no damaged ship, Range(16, 17) always yields 16, which is OCEAN_NEXT. With a
		// damaged ship, the lower bound is 15, so OCEAN_TIPS and OCEAN_NEXT are equally likely.
		int nRand = UnityEngine.Random.Range(SETA_E_MES, 17);
		switch(nRand)
		{
		case 15:
		case 16:
			return(GVWndCaptainTalk.E_MES_KIND)nRand;
		}

		return GVWndCaptainTalk.E_MES_KIND.OCEAN_NEXT;
	}
	
	/// <summary>
	/// 商館を調べた時に表示するメッセージを種類分け
	/// </summary>
	/// <param name="nParam1"></param>
	/// <returns></returns>
	private GVWndCaptainTalk.E_MES_KIND GetMesKind_Depot(ref int nParam1)
	{
		// 同盟国クリックか商館クリックかを決める
		// ０＝商館クリック
		// １＝同盟国からランダム
		int nCheck = UnityEngine.Random.Range(0, 3);
		// nCheck is 0, 1 or 2. 0 gives the depot line, 1 gives an allied-nation line when the
		// point and its base are found, and 2 or a failed lookup on 1 runs the port selector with
		// bDepotFlag set.
		if(nCheck == 0)
		{
			// 商館クリックした時
			return GVWndCaptainTalk.E_MES_KIND.DEPOT;
		}
		else if(nCheck == 1)
		{
			// 同盟国クリックした時
			// 同盟ベースから同盟国ファイルに保存されている国名を適当に一つ取る
			// 商館では同盟国ベースから国名を取ってセリフを言うので、もし同盟国がない時はデフォルトの商館セリフになるようにする
			int PointID = MgrGVPlayer.FLEET.POINT_ID;
			S_FIX_POINT Point = MgrGVFix.FindDataPoint(PointID);
			if(Point != null)
			{
				// The nation ID chosen here goes out as nParam1 and is turned into a name in
				// GetComment. If no nation matches, the line is empty.
				S_FIX_POINT_BASE StaticBase = MgrGVFix.FindDataPointBase(Point.POINT_BASE_ID);
				if(StaticBase != null)
				{
					// 保存されている国IDの中から一つを取る
					nParam1 = StaticBase.GetOneOfAllianceNation();
					
					// それを送る
					return GVWndCaptainTalk.E_MES_KIND.DEPOT_ENEMY;
				}
			}
		}
		
		// 調べた時のメッセージ以外の時は航海時のメッセージを出す
		return GetMesKind(ref nParam1, true);
	}
	
	/// <summary>
	/// イベント中のメッセージを種類分け
	/// </summary>
	/// <param name="nParam1"></param>
	/// <returns></returns>
	private GVWndCaptainTalk.E_MES_KIND GetMesKind_Event(ref int nParam1)
	{
		// 要メンテナンス
		int Repair = GetRepairOrder();
		if(Repair > 0)
		{
			nParam1 = Repair;
			return GVWndCaptainTalk.E_MES_KIND.REPAIR_SHIP;
		}
		
		
		// 船員枯渇
		int Sailor = GetEmptyOrder();
		if(Sailor > 0)
		{
			nParam1 = Sailor;
			return GVWndCaptainTalk.E_MES_KIND.SAILOR_EMPTY;
		}
		
		
		// 士気低下
		if(MgrGVPlayer.FLEET.CREW_QUALITY < 40)
		{
			return GVWndCaptainTalk.E_MES_KIND.MORALE_DOWN;
		}
		
		
		// 一言メッセージ

		if(MgrGVPlayer.EVENT_LIST.IsBattleEvent())
		{
			// Each event type has two login lines, picked with equal chance.
			int nRand = UnityEngine.Random.Range(0, 2);

			if(nRand == 0)
			{
				return GVWndCaptainTalk.E_MES_KIND.EVENT_NORMAL1;
			}
			else
			{
				return GVWndCaptainTalk.E_MES_KIND.EVENT_NORMAL2;
			}
		}
		else if(MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{

			int nRand = UnityEngine.Random.Range(0, 2);
			
			if(nRand == 0)
			{
				return GVWndCaptainTalk.E_MES_KIND.TAIEVENT_NORMAL1;
			}
			else
			{
				return GVWndCaptainTalk.E_MES_KIND.TAIEVENT_NORMAL2;
			}
		}
		else
		{
			// GetComment calls this only after one of the two event checks held, so this branch
			// logs an error and uses EVENT_NORMAL1.
			Debug.LogError("unset.");
			return GVWndCaptainTalk.E_MES_KIND.EVENT_NORMAL1;
		}
		

	}
	
	#region ユーティリティ
	/// <summary>
	/// ダメージを受けていて一番修理が必要な艦のオーダーを返す
	/// </summary>
	/// <returns>艦のオーダー</returns>
	public int GetRepairOrder()
	{
		// Orders 1 to 4 are scanned in turn, and the first ship with CONDITION below 50 is
		// returned. If order 1 is at 45 and order 3 is at 10, the result is 1. Empty slots are
		// skipped, and 0 means no ship qualifies.
		for(int i = 1;i <= 4;i++)
		{
			S_INFO_UID UID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(i);
			S_INFO_SHIP Ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(UID);
			
			if(Ship == null)
			{
				continue;
			}
			
			if(Ship.CONDITION < 50)
			{
				return i;
			}
		}
		return 0;
	}
	
	/// <summary>
	/// 船員が足りず一番船員数が少ない艦のオーダーを返す
	/// </summary>
	/// <returns>艦のオーダー</returns>
	public int GetEmptyOrder()
	{
		for(int i = 1;i <= 4;i++)
		{
			S_INFO_UID UID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(i);
			S_INFO_SHIP Ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(UID);
			
			if(Ship == null)
			{
				continue;
			}
			
			// This is an integer percentage of crew left. 30 of 80 gives 3000/80 = 37, which is
			// below 40, so that order is returned. As in GetRepairOrder, the first match wins.
			int Per = (100 * Ship.CREW) / Ship.MAX_CREW;
			if(Per < 40)
			{
				return i;
			}
		}
		return 0;
	}
	#endregion
	#endregion
}
