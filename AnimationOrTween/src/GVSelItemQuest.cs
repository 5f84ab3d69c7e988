/*
 * Draws one quest row in a selectable list and shows a selection frame when the row is checked.
 * MakeContents reads the row's GVSPItemQuest and looks up the quest's fixed data. It then adds a
 * type icon, the title, and either difficulty stars or key-map point and vital labels, plus
 * completion marks. Key-map entries (those with KEYMAP_PARAM set) differ in three ways: they store
 * the key-map param instead of the quest ID, they may show a blinking NEW badge, and they may hide
 * the title. Check and GetQuestID read the same param later, so MakeContents relies on GetParam
 * being filled before it runs.
 */
using UnityEngine;
using System;

public class GVSelItemQuest : SelItemBase
{
	//===================================================
	//
	//							Defines
	//
	//===================================================
	///  x座標
	const int X_NEW			= -2;
	const int X_CROWN		= 13;
	const int X_TITLE		= 20;
	const int X_DIFFICULITY	= 60;
	const int X_STAR		= 120;
	const int X_COMPLETE	= 135;
	///  Y座標
	const int Y_NEW			= 6;
	const int Y_CROWN		= 33;
	const int Y_TITLE		= 13;
	const int Y_DIFFICULITY= 50;
	const int Y_STAR		= 50;
	const int Y_COMPLETE	= 11;
	///  アイコンのサイズ
	const int ICON_W = 40;
	const int ICON_H = 40;
	
	//===================================================
	//
	//						Variables
	//
	//===================================================
	protected int ID_CHECK_FRAME = MgrWnd.GetNewWindowID();
	
	//===================================================
	//
	//						  Methods
	//
	//===================================================
	///  ctor
	public GVSelItemQuest()
	{
	}

	///  初期化
	public void Start(){}

	public void Update()
	{
	    base.Update();
	}
	
	/// <summary>	描画時の横サイズ	</summary>
	static public int CalcWidth( GVSPItemQuest.E_DISP_TYPE eType = GVSPItemQuest.E_DISP_TYPE.QUEST )
	{
		return 440;
	}
		
	/// <summary>	描画時の縦のサイズ	</summary>
	static public int CalcHeight()
	{
		return 80;
	}
	
	/// <summary>	クエスト説明描画	</summary>
	protected override void MakeContents()
	{
		GVSPItemQuest cParam = GetParam<GVSPItemQuest>();
		// The value stored here is what the row carries afterwards, so key-map rows and plain rows
		// hold different param types.
		if( cParam.KEYMAP_PARAM != null )
		{
			//  새로운 퀘스트 일 때는 보상 정보를 사용해 둔다(기밀퀘스트에 필요하기 때문에)
			SetParam( cParam.KEYMAP_PARAM );
		}
		else
		{
			SetParam( cParam.ID );
		}
		
		S_FIX_QUEST fix = MgrGVFix.FindDataQuest( (int)cParam.ID );
		// SetParam has already run, so a row whose quest has no fixed data still carries its param
		// but draws nothing.
		if( fix == null ){	return;	}
		//===================================
		// タイプアイコン
		//===================================
		int nQuestType = -1;
		// TRIAL and KEYMAP_TRIAL share one icon; any type not listed keeps -1, and the row then
		// gets no type icon.
		switch (fix.TYPE)
		{
		case E_QUEST_TYPE.MISSION:	///  おつかい 
			nQuestType = 145;
			break;
		case E_QUEST_TYPE.BIOGRAPHY:	///  任務
			nQuestType = 147;
			break;
		case E_QUEST_TYPE.TRIAL:
		case E_QUEST_TYPE.KEYMAP_TRIAL:
			nQuestType = 149;
			break;
		case E_QUEST_TYPE.CHALLENGE:	///  단련
			nQuestType = 148;
			break;
		case E_QUEST_TYPE.LIMIT:		///  한정
			nQuestType = 150;
			break;
		}
		if( nQuestType != -1 )
		{
			IWIconSpr pIcon = new IWIconSpr( nQuestType,
										X_CROWN, Y_CROWN,
										ICON_W, ICON_H, this );
			MgrWnd.CreateSpr( pIcon );
		}
		int x = X_TITLE;
		if( cParam.KEYMAP_PARAM != null )
		{
			// The NEW badge appears only for key-map rows whose quest ID is in the player's
			// new-quest list; the title then starts 40 pixels further right to clear it.
			if( MgrGVPlayer.KEYMAP_LIST.NEW_QUEST.Contains( cParam.KEYMAP_PARAM.QUEST_ID ) )
			{
				IWIconSpr newIcon = new IWIconSpr( 65,
										X_NEW, Y_NEW,
										64, 28, this );
				WndSprite pIcon = MgrWnd.CreateSpr( newIcon );
				pIcon.SetScale( 0.8f );
				pIcon.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 1.0f );
				x = X_TITLE+40;
			}
		}
		//=========================================
		// クエスト名前
		//=========================================
		string strQuest = cParam.NAME;
		if( cParam.KEYMAP_PARAM != null )
		{
			//  퀘스트 발견&&미클리어 -> 퀘스트 명을 숨긴다
			if( cParam.KEYMAP_PARAM.SUBJECT_ACCEPT_STATE == E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE
				&& !cParam.QUEST_CLEAR_FLAG )
			{
				strQuest = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_NAME );
			}
		}
		InfoWndLbl ln = new InfoWndLbl( strQuest ,DefsCol.UI,x , Y_TITLE, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl( ln );
		
		//=========================================
		// 難易度
		//=========================================
		if( cParam.KEYMAP_PARAM == null )
		{
			//  难易度
			InfoWndLbl difLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_DIFFICULTY ) + ":" ,DefsCol.UI,X_DIFFICULITY ,Y_DIFFICULITY, MgrSystem.FS_W14, this);
			MgrWnd.CreateLbl( difLbl );
			int SPAN = 18;
			int nDeffi = fix.DEFFICULTY;
			// INVEST quests get their star count from MgrGVQuest instead of the fixed DEFFICULTY
			// value.
			if( fix.KIND == E_QUEST_KIND.INVEST )
			{
				nDeffi = MgrGVQuest.GetInvestDifficulty( fix );
			}
			// One 18-pixel star per difficulty level, laid left to right; for example, a
			// difficulty of 3 puts stars at x 120, 138 and 156, and a difficulty of 0 draws none.
			for( int i = 0; i < nDeffi; i++ )
			{
				IWIconSpr hIcon = new IWIconSpr( 144, 
									X_STAR + (i * SPAN), Y_STAR, 
									SPAN, SPAN, this );
				MgrWnd.CreateSpr( hIcon );
			}
		}
		
		//=========================================
		// クリアマーク
		//=========================================
		if( cParam.STEP == E_QUEST_STEP.COMPLETE ||
			cParam.STEP == E_QUEST_STEP.DAILY_COMPLETE )
		{
			IWIconSprR cr = new IWIconSprR(	143,
											X_COMPLETE, Y_COMPLETE, this );
			cr.SetRect( X_COMPLETE, Y_COMPLETE, 102, 52 );
			cr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateSpr( cr );
		}
		

		
		if( cParam.KEYMAP_PARAM != null )
		{
			string str = MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_UNKNOWN_QUEST_VALUE );
			
			S_FIX_KEYMAP_SUBJECT fix_s = MgrGVFix.FindDataKeyMapSubject( cParam.KEYMAP_PARAM.SUBJECT_ID );
			// Without subject data, the point and vital labels and the FINISH mark are all
			// skipped.
			if( fix_s == null )
			{
				return;
			}

			Color c = DefsCol.UI;
			// Blue marks a bonus on top of the subject's base clear points.
			if( cParam.KEYMAP_PARAM.PT_INCREASE > 0 )
			{
				c = DefsCol.UI_BLUE;
			}
			int increase = fix_s.CLEAR_POINT + cParam.KEYMAP_PARAM.PT_INCREASE;
			// An active key-map campaign adds TARGET_ARRAY[0] to the points; for example, 100
			// clear points plus a campaign bonus of 50 plus a PT_INCREASE of 20 gives 170.
			S_INFO_CAMPAIGN campaign = MgrGVPlayer.CAMPAIGN_LIST.GetActiveKeyMapCampaign();
			if( campaign != null )
			{
				int add = campaign.TARGET_ARRAY[0];
				increase = fix_s.CLEAR_POINT + add + cParam.KEYMAP_PARAM.PT_INCREASE;
			}
			InfoWndLbl keymapLbl = null;
			// The real points are shown when the subject is acceptable, or when it cannot be
			// retried and is already cleared; otherwise the unknown-value text is shown in their
			// place.
			if( cParam.KEYMAP_PARAM.SUBJECT_ACCEPT_STATE != E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE )
			{
				keymapLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_KEYMAP_POINT_04, increase ) ,c,X_DIFFICULITY ,Y_DIFFICULITY, MgrSystem.FS_W14, this);
			}
			else if( fix_s.RETRY_FLAG == 0 && cParam.QUEST_CLEAR_FLAG )
			{
				keymapLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_KEYMAP_POINT_04, increase ) ,c,X_DIFFICULITY ,Y_DIFFICULITY, MgrSystem.FS_W14, this);
			}
			else
			{
				keymapLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_KEYMAP_POINT_04, str ) ,c,X_DIFFICULITY ,Y_DIFFICULITY, MgrSystem.FS_W14, this);
			}
			MgrWnd.CreateLbl( keymapLbl );
			
			int startX = 247;
			Color c2 = DefsCol.UI;
			if( cParam.KEYMAP_PARAM.VITAL_SAVE > 0 )
			{
				c2 = DefsCol.UI_BLUE;
			}
			// Cost is the subject's vital minus the saved amount, clamped to 0..USE_VITAL so it
			// never goes negative or above the base cost.
			int vital = Mathf.Clamp( fix_s.USE_VITAL - cParam.KEYMAP_PARAM.VITAL_SAVE , 0, fix_s.USE_VITAL );
			if( campaign != null )
			{
				int add = campaign.TARGET_ARRAY[ 1 ];
				// A positive second campaign value halves the base before the saving is taken off;
				// for example, a cost of 10 with a saving of 2 gives (int)(10*0.5)-2 = 3.
				if( add > 0 )
				{
					vital = Mathf.Clamp( (int)((float)fix_s.USE_VITAL * 0.5f) - cParam.KEYMAP_PARAM.VITAL_SAVE , 0, fix_s.USE_VITAL );
				}
			}
			InfoWndLbl keymapLbl2 = null;
			if( cParam.KEYMAP_PARAM.SUBJECT_ACCEPT_STATE != E_KEYMAP_SUBJECT_ACCEPT_STATE.SUBJECT_NOT_ACCEPTABLE )
			{
				keymapLbl2 = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_KEYMAP_QUEST_01, vital ) ,c2,startX ,Y_DIFFICULITY, MgrSystem.FS_W14, this);
			}
			else if( fix_s.RETRY_FLAG == 0 && cParam.QUEST_CLEAR_FLAG )
			{
				keymapLbl2 = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_CANNT_RETRY ) ,c2,startX ,Y_DIFFICULITY, MgrSystem.FS_W14, this);
			}
			else
			{
				keymapLbl2 = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_KEYMAP_QUEST_01, str ) ,c2,startX ,Y_DIFFICULITY, MgrSystem.FS_W14, this);
			}
			MgrWnd.CreateLbl( keymapLbl2 );
			if( cParam.STEP == E_QUEST_STEP.FINISH )
			{
				IWIconSpr finish = new IWIconSpr(		344,
														X_COMPLETE, Y_COMPLETE, this );
				finish.SetRect( X_COMPLETE, Y_COMPLETE, 102, 52 );
				finish.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
				MgrWnd.CreateSpr( finish );
			}

		}
	}

	public int GetQuestID()
	{
		GVSPItemQuest cParam = GetParam<GVSPItemQuest>();
		return (int)cParam.ID;
	}

	///************************************************
	//
	//! @brief					押されたら選択枠を出す
	//! @param rParam			引数
	//! @return					選択されたか
	//
	///************************************************
	public override bool Check( object rParam )
	{
		GVSPItemQuest cParam = GetParam< GVSPItemQuest >();
		
		bool bSelect = false;

		///  変換
		try { bSelect = bool.Parse( rParam.ToString() ); } catch{}

		MgrWnd.FindDestroy( ID_CHECK_FRAME );
		
		if( cParam.ENABLE == false )
		{
			return false;
		}
		
		if( bSelect == true )
		{
			InfoWnd pFrame = new InfoWnd	(	ID_CHECK_FRAME, MgrWnd.Inst.ATLAS, MgrWnd.PATH_SELECT,
							0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this );
			MgrWnd.CreateWindow< WndColNull >( pFrame );
		}
		
		
		return bSelect;
	}
}
