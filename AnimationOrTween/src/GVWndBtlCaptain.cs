/*
 * Shows a captain's talk window in fleet battles, sliding in from the left edge for the ally side
 * and from the right edge for the enemy side. CreateAlly or CreateEnemy first destroys any window
 * already holding the same fixed ID, then creates one carrying a GVWPBtlCaptain parameter.
 * Creation runs OnCreate, which calls MakeParts to pick a build method by ID; each builds a
 * portrait, frame, name label and talk text area. The talk line is chosen by GetMes and its
 * helpers from the talk type, skill data, battle side, rarity and officer character. TweenVisible
 * slides the window in or out, and Update hides it MAX_TIME seconds after it was shown, with
 * m_bShow and m_fPastTime shared between the two.
 */
using UnityEngine;
using System;

/// <summary>
/// 艦隊バトル:掛け合いウィンドウ
/// </summary>
public class GVWndBtlCaptain : WndBase
{
	// 定数
	private const int	X_MSG = -40;
	private const int	Y_MSG = 364;
	private const int	W_MSG = 465;
	/// <summary>
	/// Subtracted from the start X in both Create methods, so each window starts 157 further left
	/// than its base position.
	/// </summary>
	private const int	W_MARGIN = 157;
	private const int	H_MSG = 80;

	// 変数
	private int	ID_WND_CARD = MgrWnd.GetNewWindowID();
	private int	ID_WND_BASE = MgrWnd.GetNewWindowID();
	private int	ID_WND_TALK = MgrWnd.GetNewWindowID();
	/// <summary>
	/// True between a show and a hide; TweenVisible checks it so a repeated call with the same
	/// value starts no second tween.
	/// </summary>
	private bool	m_bShow;
	/// <summary>
	/// Seconds counted since the last show transition; TweenVisible(true) resets it to zero.
	/// </summary>
	private float	m_fPastTime;
	/// <summary>
	/// Seconds the window stays shown before Update hides it.
	/// </summary>
	public float	MAX_TIME = 3.0f;

	//--------------------------------------------------------
	// MonoBehaviorメソッド
	//--------------------------------------------------------
	/// <summary>
	/// 初期化
	/// </summary>
	private void Start()
	{
		base.Start();
	}

	/// <summary>
	/// 表示物のアップデート
	/// </summary>
	private void Update()
	{
		// The base update runs first, before this class's timer logic.
		base.Update();
		if (m_bShow)
		{
			// Counts only while shown; at 3.0 seconds and about 0.016 seconds per frame, the sum
			// is 2.992 after 187 frames and 3.008 after 188, so the hide fires on frame 188.
			m_fPastTime += MgrSystem.DeltaTime();
			if (m_fPastTime > MAX_TIME)
			{
				// This sets m_bShow to false, so the timer stops and the hide is requested only
				// once.
				TweenVisible(false);
			}
		}
	}

	/// <summary>
	/// 作成用メソッド
	/// </summary>
	public override void OnCreate()
	{
		// 表示物の作成
		MakeParts();

		// 親用
		base.OnCreate();
	}

	/// <summary>
	/// Slides the window horizontally by CalcWidth() + 314 with a SIN tween over 0.5 seconds, and
	/// only on a change of state. The ally shows with a positive X and hides with its negation; the
	/// enemy uses the mirrored signs. With a width of 200, for example, an ally show passes (514,
	/// 0) and its hide passes (-514, 0).
	/// </summary>
	public void TweenVisible(bool bShow)
	{
		// IDs other than the two E_WND values fall through the switch, so the call has no effect
		// for them.
		switch (ID)
		{
			case (int)E_WND.SLAVE_BTL_CAPTAIN_ALLY:
				if (!m_bShow && bShow)
				{
					// The timer restarts only on a hidden-to-shown transition, so calling
					// TweenVisible(true) while already shown does not extend the display time.
					m_fPastTime = 0.0f;
					Vector2 v2Target = new Vector2(CalcWidth() + 314, 0);
					SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, v2Target, 0.5f);
					m_bShow = true;
				}
				else if (m_bShow && !bShow)
				{
					Vector2 v2Target = new Vector2(-CalcWidth() - 314, 0);
					SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, v2Target, 0.5f);
					m_bShow = false;
				}
				break;

			case (int)E_WND.SLAVE_BTL_CAPTAIN_ENEMY:
				if (!m_bShow && bShow)
				{
					m_fPastTime = 0.0f;
					Vector2 v2Target = new Vector2(-CalcWidth() - 314, 0);
					SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, v2Target, 0.5f);
					m_bShow = true;
				}
				else if (m_bShow && !bShow)
				{
					Vector2 v2Target = new Vector2(CalcWidth() + 314, 0);
					SetTweenTrans(S_INFO_TWEEN_BASE.E_TWEEN.SIN, v2Target, 0.5f);
					m_bShow = false;
				}
				break;
		}
	}

	/// <summary>
	/// Used both as the window width at creation and inside the tween distance, so changing it
	/// moves both.
	/// </summary>
	public static int CalcWidth()
	{
		return MgrGVAtlas.WIDTH_OFFICER;
	}

	public static int CalcHeight()
	{
		return MgrGVAtlas.HEIGHT_OFFICER;
	}

	/// <summary>
	/// 作成用メソッド
	/// </summary>
	public static GVWndBtlCaptain CreateAlly(S_BTL_SHIP rShip, GVWPBtlCaptain.E_TALK eTalk, S_INFO_SKILL rSkill)
	{
		// 生成位置決定(左端)
		int nX = -CalcWidth() - W_MARGIN;
		// Height is HEIGHT_OFFICER and Y is 600 minus that height, so Y plus height is 600 for
		// both sides. X is -width - 157, placing the ally window left of zero by its own width
		// plus the margin.
		int nY = 600 - MgrGVAtlas.HEIGHT_OFFICER;
		int nW = CalcWidth();
		int nH = CalcHeight();

		// 既存のものを削除
		MgrWnd.FindDestroy((int)E_WND.SLAVE_BTL_CAPTAIN_ALLY);

		// 生成実行
		return MgrWnd.CreateWindow<GVWndBtlCaptain>(
			new InfoWnd((int)E_WND.SLAVE_BTL_CAPTAIN_ALLY, nX, nY, nW, nH)
			{
				PARAM			= new GVWPBtlCaptain(rShip, eTalk, rSkill),
				LAYER_TYPE		= InfoWnd.E_LAYER_TYPE.FRONT,
			}
		);
	}

	/// <summary>
	/// X is 1274 - 157 = 1117 whatever the width; Y and size match CreateAlly. FindDestroy below
	/// keeps at most one enemy talk window under this ID.
	/// </summary>
	public static GVWndBtlCaptain CreateEnemy(S_BTL_SHIP rShip, GVWPBtlCaptain.E_TALK eTalk, S_INFO_SKILL rSkill)
	{
		// 生成位置決定(右端)
		int nX = 1274 - W_MARGIN;
		int nY = 600 - MgrGVAtlas.HEIGHT_OFFICER;
		int nW = CalcWidth();
		int nH = CalcHeight();

		// 既存のものを削除
		MgrWnd.FindDestroy((int)E_WND.SLAVE_BTL_CAPTAIN_ENEMY);

		// 生成実行
		return MgrWnd.CreateWindow<GVWndBtlCaptain>(
			new InfoWnd((int)E_WND.SLAVE_BTL_CAPTAIN_ENEMY, nX, nY, nW, nH)
			{
				PARAM			= new GVWPBtlCaptain(rShip, eTalk, rSkill),
				LAYER_TYPE		= InfoWnd.E_LAYER_TYPE.FRONT,
			}
		);
	}

	/// <summary>
	/// 表示物を作成する
	/// </summary>
	protected void MakeParts()
	{
		// The ID chosen by the Create method decides the layout: ally windows split into rental
		// and own captains, and enemy windows have one path.
		GVWPBtlCaptain cParam = GetParam<GVWPBtlCaptain>();
		switch (ID)
		{
			case (int)E_WND.SLAVE_BTL_CAPTAIN_ALLY:
				// レンタル艦長かどうか
				if (cParam.SHIP.IsRENTAL)
					MakePartsRental();
				else
					MakePartsAlly();
				break;

			case (int)E_WND.SLAVE_BTL_CAPTAIN_ENEMY:
				MakePartsEnemy();
				break;
		}
	}

	/// <summary>
	// 表示物を作成する
	/// </summary>
	protected void MakePartsRental()
	{
		// Builds the window for a rental captain. The card comes from MgrGVPlayer.RENTAL, chosen
		// by the skill's KIND (1 adventure, 2 battle, 3 trade captain).
		int nImageID = 0;
		string strName = string.Empty;
		string strMes = string.Empty;

//		---------------------------------------------------		
		// パラメータからスキルのデータを取得する
		GVWPBtlCaptain cParam = GetParam<GVWPBtlCaptain>();
		
		S_INFO_CARD CardLooks = null;
		
		if (cParam.SKILL != null)
		{	// スキルIDからデータを取得
			S_FIX_SKILL SkillLooksFix = MgrGVFix.FindDataSkill(cParam.SKILL.SKILL_ID);
			if (SkillLooksFix != null)
			{
				switch (SkillLooksFix.KIND)
				{
					case 1:
						CardLooks = MgrGVPlayer.RENTAL.GetAdvCap();
						break;
					
					case 2:
						CardLooks = MgrGVPlayer.RENTAL.GetBtlCap();
						break;
					
					case 3:
						CardLooks = MgrGVPlayer.RENTAL.GetTradeCap();
						break;
				}
			}
		}

		// Fallback order is battle, then adventure, then trade. For example, a KIND 3 skill with
		// no trade captain returns null above, and the battle captain is used here instead.
		if (CardLooks == null)
			CardLooks = MgrGVPlayer.RENTAL.GetBtlCap();
		if (CardLooks == null)
			CardLooks = MgrGVPlayer.RENTAL.GetAdvCap();
		if (CardLooks == null)
			CardLooks = MgrGVPlayer.RENTAL.GetTradeCap();
		
		// On this and the next two early returns no child window is created, so the window appears
		// with nothing in it.
		if (CardLooks == null)
			return ;
		
	//	---------------------------------------------------		
		// ユーザーカードのIDを取得
		S_FIX_CARD CardFix = MgrGVFix.FindDataCard(CardLooks.ID);
		if (CardFix == null)
			return ;
				
		// 外見のIDを取得
		S_FIX_OFFICER fixOfficer = MgrGVFix.FindDataOfficer(CardFix.OFFICER_ID);
		if (fixOfficer == null)
			return ;
		
		// A rare rank of 10 or more counts as UR. That flag and the officer ID let the message
		// helpers try per-officer UR lines before the generic ones.
		nImageID			= CardFix.IMAGE_ID;
		strName				= fixOfficer.NAME_FULL;
		
		// URカードかどうか
		bool bIsURCard = (CardFix.GetRareRank() >= 10);
		UInt16 nOfficerID = (UInt16)CardFix.OFFICER_ID;
		int nCharacter = fixOfficer.CHARACTER;
		
		string strRaidBossName =  string.Empty;
		if (cParam!=null && IsRaidAllyMes(cParam.TALK))
		{	// ボスイベントの場合、ボス名を取得する
			// The boss fleet name comes from the NPC deck matching the current raid event's
			// FIX_ID. If no deck matches, the name stays empty and GetMes still runs with it.
			S_FIX_NPC_DECK eventData = MgrGVFix.GetArrayNPCDeck().FindByID(MgrGVPlayer.EVENT_RAIDBOSS.FIX_ID);
			if (eventData!=null)
				strRaidBossName = eventData.FLEET_NAME;
			
			strMes				= GetMes(nCharacter, bIsURCard, nOfficerID, strRaidBossName);
		}
		else
		{
			strMes				= GetMes(nCharacter, bIsURCard, nOfficerID);
		}
		
		// 艦隊編成用の船長画像
		InfoWnd iwnCard = new InfoWnd(ID_WND_CARD	// ID
					,0																														// 位置
					,0																														// 
					,GVWndOfficer.CalcWidth()	// サイズ
					,GVWndOfficer.CalcHeight()																														// 
					,this);																												// 親
		// Parent chain: the portrait is a child of this window, the frame is a child of the
		// portrait, and both labels are children of the frame. Frame and label coordinates are
		// therefore relative to the portrait.
		GVWPOfficer wpOfficer = new GVWPOfficer(GVWPOfficer.E_FRAME.OFF, GVWPOfficer.E_EFFECT.ON);
		wpOfficer.SetImageInfo(nImageID);
		iwnCard.PARAM = wpOfficer;
		WndBase pCard = MgrWnd.CreateWindow<GVWndOfficer>(iwnCard);
		
		// フレーム
		InfoWnd iwnFrame = new InfoWnd(ID_WND_BASE	// ID
					,MgrWnd.Inst.ATLAS								// Atlas
					,MgrWnd.Inst.PATH_FRAME_MSG						// Path
					,X_MSG																														// 位置
					,Y_MSG																																//
					,W_MSG																														// サイズ
					,H_MSG																														//
					,pCard);																											// 親
		// The frame is marked as a SLAVE child of the portrait.
		iwnFrame.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase pFrame = MgrWnd.CreateWindow<WndBase>(iwnFrame);
		
		// 名前
		InfoWndLbl iwlName = new InfoWndLbl(strName							// Text
											,DefsCol.MSG_NAME										// Color
											,  8							// X
											,  8							// Y
											,MgrSystem.FS_W18						// Size
											,pFrame);							// Parent
		MgrWnd.CreateLbl(iwlName);
		
		// 掛け合い
		int nMesFontSize = MgrSystem.FS_W14;
		InfoWndLbl iwlTalk = new InfoWndLbl(ID_WND_TALK							// ID
											,strMes										// Text	
											,DefsCol.UI									// Color
											, 32							// X
											, 40							// Y
											,nMesFontSize					// Size
											,pFrame)							// Parent
		{
			PARAM = new GVWPTextArea(22, -20)
		};
		// The talk text goes through GVWndTextArea.CreateFunc with a GVWPTextArea parameter, while
		// the name above is a plain label.
		GVWndTextArea.CreateFunc(iwlTalk);
	}
	/// <summary>
	/// Same layout as MakePartsRental, but the card is looked up in the player's CARD_LIST by the
	/// ship's officer UIDs. KIND 1 uses the adventure officer and KIND 3 the trade officer. Any
	/// other kind, a missing skill or missing skill data uses OFFICER_UID.
	/// </summary>
	protected void MakePartsAlly()
	{
		int nImageID = 0;
		string strName = string.Empty;
		string strMes = string.Empty;

//		---------------------------------------------------		
		// パラメータからスキルのデータを取得する
		GVWPBtlCaptain cParam = GetParam<GVWPBtlCaptain>();
		
		S_INFO_CARD CardLooks = null;
		
		if (cParam.SKILL != null)
		{	// スキルIDからデータを取得
			S_FIX_SKILL SkillLooksFix = MgrGVFix.FindDataSkill(cParam.SKILL.SKILL_ID);
			if (SkillLooksFix != null)
			{
				switch (SkillLooksFix.KIND)
				{
					case 1:
						CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.ADV_OFFICER.UID);
						break;
					
					case 2:
						CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.OFFICER_UID);
						break;
					
					case 3:
						CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.TRD_OFFICER.UID);
						break;
						
					default:
						CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.OFFICER_UID);
						break;
				}
			}
			else
				CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.OFFICER_UID);
		}
		else
			CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.OFFICER_UID);
		
		// Unlike the rental path, there is no fallback to another officer: a UID not found in
		// CARD_LIST leaves the window empty.
		if (CardLooks == null)
			return ;
		
	//	---------------------------------------------------		
		// ユーザーカードのIDを取得
		S_FIX_CARD CardFix = MgrGVFix.FindDataCard(CardLooks.ID);
		if (CardFix == null)
			return ;
				
		// 外見のIDを取得
		S_FIX_OFFICER fixOfficer = MgrGVFix.FindDataOfficer(CardFix.OFFICER_ID);
		if (fixOfficer == null)
			return ;
		
		nImageID			= CardFix.IMAGE_ID;
		strName				= fixOfficer.NAME_FULL;
		
		// URカードかどうか
		bool bIsURCard = (CardFix.GetRareRank() >= 10);
		UInt16 nOfficerID = (UInt16)CardFix.OFFICER_ID;
		int nCharacter = fixOfficer.CHARACTER;
		
		string strRaidBossName =  string.Empty;
		if (IsRaidAllyMes(cParam.TALK))
		{	// ボスイベントの場合、ボス名を取得する
			S_FIX_NPC_DECK eventData = MgrGVFix.GetArrayNPCDeck().FindByID(MgrGVPlayer.EVENT_RAIDBOSS.FIX_ID);
			if (eventData!=null)
				strRaidBossName = eventData.FLEET_NAME;
			
			strMes				= GetMes(nCharacter, bIsURCard, nOfficerID, strRaidBossName);
		}
		else
		{
			strMes				= GetMes(nCharacter, bIsURCard, nOfficerID);
		}
		
		// 艦隊編成用の船長画像
		InfoWnd iwnCard = new InfoWnd(ID_WND_CARD	// ID
					,0																														// 位置
					,0																														// 
					,GVWndOfficer.CalcWidth()	// サイズ
					,GVWndOfficer.CalcHeight()																														// 
					,this);																												// 親
		GVWPOfficer wpOfficer = new GVWPOfficer(GVWPOfficer.E_FRAME.OFF, GVWPOfficer.E_EFFECT.ON);
		wpOfficer.SetImageInfo(nImageID);
		iwnCard.PARAM = wpOfficer;
		WndBase pCard = MgrWnd.CreateWindow<GVWndOfficer>(iwnCard);
		
		// フレーム
		InfoWnd iwnFrame = new InfoWnd(ID_WND_BASE	// ID
					,MgrWnd.Inst.ATLAS								// Atlas
					,MgrWnd.Inst.PATH_FRAME_MSG						// Path
					,X_MSG																														// 位置
					,Y_MSG																																//
					,W_MSG																														// サイズ
					,H_MSG																														//
					,pCard);																											// 親
		iwnFrame.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase pFrame = MgrWnd.CreateWindow<WndBase>(iwnFrame);
		
		// 名前
		InfoWndLbl iwlName = new InfoWndLbl(strName							// Text
											,DefsCol.MSG_NAME										// Color
											,  8							// X
											,  8							// Y
											,MgrSystem.FS_W18						// Size
											,pFrame);							// Parent
		MgrWnd.CreateLbl(iwlName);
		
		// 掛け合い
		int nMesFontSize = MgrSystem.FS_W14;
		InfoWndLbl iwlTalk = new InfoWndLbl(ID_WND_TALK							// ID
											,strMes										// Text	
											,DefsCol.UI									// Color
											, 32							// X
											, 40							// Y
											,nMesFontSize					// Size
											,pFrame)							// Parent
		{
			PARAM = new GVWPTextArea(22, -20)
		};
		GVWndTextArea.CreateFunc(iwlTalk);
	}
	
	/// <summary>
	// 表示物を作成する
	/// </summary>
	protected void MakePartsEnemy()
	{
		// 表示物の初期化
		GVWPBtlCaptain cParam = GetParam<GVWPBtlCaptain>();

		// For a non-NPC ship, the name, character and rarity come from the fixed card data for
		// SHIP.CARD_ID, and the image ID comes from SHIP.IMAGE_ID. For an NPC, they come from the
		// NPC officer found by NPC_ID and the NPC card it points to.
		int nImageID = 0;
		string strName = string.Empty;
		string strMes = string.Empty;
		int nCharacter = 0;
		bool bIsURCard = false;
		UInt16 nOfficerID = 0;
		
	//	---------------------------------------------------		
		// 艦長カードを取得
		S_INFO_CARD CardLooks = null;
		if (!cParam.SHIP.IsNPC)
		{
			if (cParam.SKILL != null)
			{
				S_FIX_SKILL SkillLooksFix = MgrGVFix.FindDataSkill(cParam.SKILL.SKILL_ID);
				if (SkillLooksFix != null)
				{
					switch (SkillLooksFix.KIND)
					{
						case 1:
							CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.ADV_OFFICER.UID);
							break;
						
						case 2:
							CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.OFFICER_UID);
							break;
						
						case 3:
							CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.TRD_OFFICER.UID);
							break;
							
						default:
							CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.OFFICER_UID);
							break;
					}
				}
				else
					CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.OFFICER_UID);
			}
			else
				CardLooks = MgrGVPlayer.CARD_LIST.Find(cParam.SHIP.OFFICER_UID);
			
			// ユーザーカードのIDを取得
			S_FIX_CARD CardFix = MgrGVFix.FindDataCard(cParam.SHIP.CARD_ID);
			// Either lookup returning null ends the build before any child window is created.
			if (CardFix == null)
				return ;
			S_FIX_OFFICER fixOfficer = MgrGVFix.FindDataOfficer(CardFix.OFFICER_ID);
			if (fixOfficer == null)
				return ;
			
			nImageID		= cParam.SHIP.IMAGE_ID;
			strName			= fixOfficer.NAME_FULL;
			nCharacter		= fixOfficer.CHARACTER;
			bIsURCard = (CardFix.GetRareRank() >= 10);
			nOfficerID = (UInt16)CardFix.OFFICER_ID;
		}
		else
		{
			// NPCの艦長ID
			S_FIX_NPC_OFFICER fixNpcOfficer = MgrGVFix.FindDataNPCOfficer(cParam.SHIP.NPC_ID);
			if (fixNpcOfficer == null)
				return ;
			
			// NPCカードデータ
			S_FIX_NPC fixNpc = MgrGVFix.FindDataNPC(fixNpcOfficer.CARD_ID);
			if (fixNpc == null)
				return ;
			
			nImageID		= (int)fixNpcOfficer.IMAGE_ID;
			strName			= fixNpc.NAME;
			nCharacter		= fixNpcOfficer.CHARACTER;
			// With bIsURCard false, every helper skips the UR comment table and goes straight to
			// the generic per-character message.
			bIsURCard		= false;			// NPCはボイスがないのでfalse
			// The NPC_ID is cast to UInt16 here, as card officer IDs are elsewhere.
			nOfficerID = (UInt16)cParam.SHIP.NPC_ID;
		}
		
		// 掛け合いの内容
		strMes				= GetMes(nCharacter, bIsURCard, nOfficerID);
		
		// 艦隊編成用の船長画像
		InfoWnd iwnCard = new InfoWnd(ID_WND_CARD	// ID
					,0																														// 位置
					,0																														// 
					,GVWndOfficer.CalcWidth()	// サイズ
					,GVWndOfficer.CalcHeight()																														// 
					,this);																												// 親
		GVWPOfficer wpOfficer = new GVWPOfficer(GVWPOfficer.E_FRAME.OFF, GVWPOfficer.E_EFFECT.ON);
		wpOfficer.SetImageInfo(nImageID);
		iwnCard.PARAM = wpOfficer;
		// Only the enemy portrait sets the FRONT layer on the portrait itself; ally portraits keep
		// the default layer.
		iwnCard.LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT;
		WndBase pCard = MgrWnd.CreateWindow<GVWndOfficer>(iwnCard);
		
		// フレーム
		InfoWnd iwnFrame = new InfoWnd(ID_WND_BASE	// ID
					,MgrWnd.Inst.ATLAS								// Atlas
					,MgrWnd.Inst.PATH_FRAME_MSG						// Path
					,X_MSG																														// 位置
					,Y_MSG																																//
					,W_MSG																														// サイズ
					,H_MSG																														//
					,pCard);																											// 親
		iwnFrame.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase pFrame = MgrWnd.CreateWindow<WndBase>(iwnFrame);
		
		// 名前
		InfoWndLbl iwlName = new InfoWndLbl(strName							// Text
											,DefsCol.MSG_NAME										// Color
											,  8							// X
											,  8							// Y
											,MgrSystem.FS_W18						// Size
											,pFrame);							// Parent
		MgrWnd.CreateLbl(iwlName);
		
		// 掛け合い
		int nMesFontSize = MgrSystem.FS_W14;
		InfoWndLbl iwlTalk = new InfoWndLbl(ID_WND_TALK							// ID
											,strMes										// Text	
											,DefsCol.UI									// Color
											, 32							// X
											, 40							// Y
											,nMesFontSize					// Size
											,pFrame)							// Parent
		{
			PARAM = new GVWPTextArea(22, -20)
		};
		GVWndTextArea.CreateFunc(iwlTalk);
	}
	
	
	/// <summary>
	/// ボスイベント掛け合いか
	/// </summary>
	protected bool IsRaidAllyMes(GVWPBtlCaptain.E_TALK eTalk)
	{
		// RAIDBOSS_BOSS is left out, so callers fetch the boss name only for the two attack talks.
		// The BOSS branch in GetRaidBossBtlMes never uses the name anyway.
		if (eTalk==GVWPBtlCaptain.E_TALK.RAIDBOSS_ATK_FULLSCALE
		||	eTalk==GVWPBtlCaptain.E_TALK.RAIDBOSS_ATK_SKILL
		)
			return true;
		
		return false;
	}
	
	/// <summary>
	/// 掛け合いの内容を取得
	/// </summary>
	protected string GetMes(int nCharacter, bool bIsURCard, UInt16 nOfficerID, string strRaidBossName = null)
	{
		// Normalised to empty so the message helpers and GetMes formatting calls never receive
		// null.
		if (strRaidBossName==null)
			strRaidBossName = string.Empty;
		
		// URボイス取得
		string strMessage = string.Empty;
		
		// バトル種別ごとのメッセージを取得
		GVWPBtlCaptain cParam = GetParam<GVWPBtlCaptain>();
		// CANNON and the three raid talks go to their helpers. Every other talk value gets the
		// battle-start line.
		switch (cParam.TALK)
		{
			case GVWPBtlCaptain.E_TALK.CANNON:
				return GetCannonMes(nCharacter, bIsURCard, nOfficerID, strRaidBossName);
				
			case GVWPBtlCaptain.E_TALK.RAIDBOSS_ATK_FULLSCALE:
			case GVWPBtlCaptain.E_TALK.RAIDBOSS_ATK_SKILL:
			case GVWPBtlCaptain.E_TALK.RAIDBOSS_BOSS:
				return GetRaidBossBtlMes(cParam.TALK, nCharacter, bIsURCard, nOfficerID, strRaidBossName);

			default:
				if (bIsURCard)
					strMessage = MgrGVFix.GetArrayURCommentMessage().GetMsg(
						E_OFFICER_UR_COMMENT.MSG_BATTLE_TALK_START, (int)nOfficerID);
		
				// An empty result, either because the card is not UR or because the UR table has
				// no line for this officer, falls back to the generic line. Generic lines are
				// offset from the _1 member by character, so character 3 picks
				// CAPTAIN_BATTLE_START_1 + 2.
				if ( strMessage == string.Empty )
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_START_1 + nCharacter - 1 );
				
				break;
		}

		return strMessage;
	}
	
	/// <summary>
	/// Skill messages take priority; without a skill, or for an unknown MES_ID, the line depends on
	/// the ship's side. Only the MES_ID 3 case tries a UR comment first.
	/// </summary>
	protected string GetCannonMes(int nCharacter, bool bIsURCard, UInt16 nOfficerID, string strRaidBossName)
	{
		// URボイス取得
		string strMessage = string.Empty;
		
		// バトル種別ごとのメッセージを取得
		GVWPBtlCaptain cParam = GetParam<GVWPBtlCaptain>();
		if (cParam.SKILL != null)
		{	// スキルデータを取得
			S_FIX_SKILL SkillLooksFix = MgrGVFix.FindDataSkill(cParam.SKILL.SKILL_ID);
			// When the skill ID has no fixed data, the ally start line is returned whatever the
			// ship's side.
			if (SkillLooksFix == null)
			{	// 艦長データを取得
				if (bIsURCard)
					strMessage = MgrGVFix.GetArrayURCommentMessage().GetMsg(
						E_OFFICER_UR_COMMENT.MSG_BATTLE_TALK_START, (int)nOfficerID);
				
				if ( strMessage == string.Empty )
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_START_1 + nCharacter - 1 );
				return strMessage;
			}

			// スキルデータから
			int nSkillKind = SkillLooksFix.MES_ID;
			switch (nSkillKind)
			{
				// 修理 
				case 1:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_REPAIR_1 + nCharacter - 1 );
				
				// 回避
				case 2:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_AVOID_1 + nCharacter - 1 );
				
				// 攻撃アップ
				case 3:
					// The UR attack-up comment is tried first, then the generic attack-up line for
					// the character.
					if (bIsURCard)
						strMessage = MgrGVFix.GetArrayURCommentMessage().GetMsg(
							E_OFFICER_UR_COMMENT.MSG_BATTLE_SKILL_ATTACK_UP, (int)nOfficerID);
					
					if ( strMessage == string.Empty )
						strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_ATK_UP_1 + nCharacter - 1 );
					return strMessage;
				
				// 攻撃ダウン
				case 4:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_DEF_UP_1 + nCharacter - 1 );
				
				// 命中アップ
				case 5:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_HIT_UP_1 + nCharacter - 1 );
					
				// 命中ダウン
				case 6:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_HIT_DOWN_1 + nCharacter - 1 );
				
				// 回避アップ
				case 7:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_AVOID_UP_1 + nCharacter - 1 );
					
				// 回避ダウン
				case 8:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_AVOID_DOWN_1 + nCharacter - 1 );
				
				// 回復
				case 9:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_REPAIR_HP_1 + nCharacter - 1 );
				
				// ダメージ
				case 10:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_DAMAGE_1 + nCharacter - 1 );
				
				// 先制
				case 11:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_FIRST_ATACK_1 + nCharacter - 1 );
				
				// 小破回避
				case 12:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_SMALLDAMAGE_AVOID_1 + nCharacter - 1 );
				
				// 攻撃後回復
				case 13:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_ATTACK_REPAIR_1 + nCharacter - 1 );
				
				// 攻撃後追撃
				case 14:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_ATTACK_FOLLOW_1 + nCharacter - 1 );
				
				// 回避後追撃
				case 15:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_AVOID_FOLLOW_1 + nCharacter - 1 );
				
				// 甲板解除
				case 16:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_CANCEL_FIRST_1 + nCharacter - 1 );
				
				// 先制封じ
				case 17:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_CANCEL_ATACK_1 + nCharacter - 1 );
				
				// 追撃阻止
				case 18:
					return MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_SKILL_CANCEL_FOLLOW_1 + nCharacter - 1 );
					
				// Unlisted MES_ID values leave the switch and fall through to the side-based start
				// line below.
				default:
					break;
			}
		}
		
		// 敵・味方
		switch (cParam.SHIP.SIDE)
		{
			case E_BATTLE_SIDE.ALLY:
				if (bIsURCard)
					strMessage = MgrGVFix.GetArrayURCommentMessage().GetMsg(
						E_OFFICER_UR_COMMENT.MSG_BATTLE_TALK_START, (int)nOfficerID);
				
				if ( strMessage == string.Empty )
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_START_1 + nCharacter - 1 );
				return strMessage;
				
			// Enemy ships use the separate E_START entries in both the UR table and the generic
			// messages.
			case E_BATTLE_SIDE.ENEMY:
				if (bIsURCard)
					strMessage = MgrGVFix.GetArrayURCommentMessage().GetMsg(
						E_OFFICER_UR_COMMENT.MSG_BATTLE_TALK_E_START, (int)nOfficerID);
				
				if ( strMessage == string.Empty )
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_START_E_1 + nCharacter - 1 );
				return strMessage;
				

			// Any side other than ALLY or ENEMY gets the same line as ALLY.
			default:
				if (bIsURCard)
					strMessage = MgrGVFix.GetArrayURCommentMessage().GetMsg(
						E_OFFICER_UR_COMMENT.MSG_BATTLE_TALK_START, (int)nOfficerID);
				
				if ( strMessage == string.Empty )
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_START_1 + nCharacter - 1 );
				return strMessage;
				
				
		}
		
	}
	
	/// <summary>
	/// UnityEngine.Random.Range with int arguments excludes the maximum. The first draw is
	/// therefore 0 or 1, and the second draw is 0 to 3.
	/// </summary>
	protected string GetRaidBossBtlMes(GVWPBtlCaptain.E_TALK eTalk, int nCharacter, bool bIsURCard, UInt16 nOfficerID, string strRaidBossName)
	{
		// URボイス取得
		string strMessage = string.Empty;
		
		// ランダムでどのメッセージか決める
		int nRnd = UnityEngine.Random.Range(0, 2);
		// For the boss's own talk, a draw of 1 picks the START entry and 0 picks the END entry,
		// each about half the time.
		if (eTalk == GVWPBtlCaptain.E_TALK.RAIDBOSS_BOSS)
		{
			if (nRnd==1)
				strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_BOOS_START_1 + nCharacter - 1 );
			else
				strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_BOOS_END_1 + nCharacter - 1 );
			return strMessage;
		}
		
		// バトル種別ごとのメッセージを取得
		nRnd = UnityEngine.Random.Range(0, 4);
		// Draws 0 and 1 pick the first or second attack line, trying the UR comment before the
		// generic entry. Draws 2 and 3 pick lines that take the boss name as a format argument.
		if (eTalk == GVWPBtlCaptain.E_TALK.RAIDBOSS_ATK_FULLSCALE)
		{
			switch (nRnd)
			{
				case 0:
				case 1:
					if (bIsURCard)
						strMessage = MgrGVFix.GetArrayURCommentMessage().GetMsg(
							(nRnd==0)? E_OFFICER_UR_COMMENT.MSG_BATTLE_RAID_ATTACK1 : E_OFFICER_UR_COMMENT.MSG_BATTLE_RAID_ATTACK2
							, (int)nOfficerID);
					
					// The ternary picks the base member for the draw first, then adds the
					// character offset, e.g. nRnd 1 with character 2 gives
					// CAPTAIN_BATTLE_RAID_ATK_SP1 + 1.
					if ( strMessage == string.Empty )
						strMessage = MgrGVFix.GetMes( ((nRnd==0)? E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_S1 : E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_SP1) + nCharacter - 1 );
					return strMessage;
					
				case 2:
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_S_CP1 + nCharacter - 1 , strRaidBossName);
					return strMessage;
					
				case 3:
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_S_E_CP1 + nCharacter - 1 , strRaidBossName);
					return strMessage;
				
				default:
					break;
			}
		}
		
		// No UR lookup is made on this path, so UR captains get the same four generic lines as
		// others.
		if ( eTalk == GVWPBtlCaptain.E_TALK.RAIDBOSS_ATK_SKILL)
		{
			switch (nRnd)
			{
				case 0:
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_S_S1 + nCharacter - 1 );
					return strMessage;
					
				case 1:
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_S_SP1 + nCharacter - 1 );
					return strMessage;
					
				case 2:
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_S_CP1 + nCharacter - 1 , strRaidBossName);
					return strMessage;
					
				case 3:
					strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_S_E_CP1 + nCharacter - 1 , strRaidBossName);
					return strMessage;
				
				default:
					break;
			}
		}
		
		// Reached only when eTalk is none of the three raid values, because every draw from
		// Range(0, 4) matches a case above.
		strMessage = MgrGVFix.GetMes( E_SYS_MES.CAPTAIN_BATTLE_RAID_ATK_S_CP1 + nCharacter - 1 , strRaidBossName);
		return strMessage;
	}
	// 掛け合いウィンドウの固定ID（味方は左端、敵は右端に1枚ずつ）。
	// 戦闘の他の固定ID（34～37, 40～42）と重ならない番号。
	public enum E_WND
	{
		/// <summary>
		/// MakeParts and TweenVisible switch on these values, so a window created under any other
		/// ID builds no parts and ignores show and hide requests.
		/// </summary>
		SLAVE_BTL_CAPTAIN_ALLY	= 38,
		SLAVE_BTL_CAPTAIN_ENEMY	= 39,
	}
}
