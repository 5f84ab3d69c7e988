/*
 * Shows a paged beginner-challenge window: three parts of nine challenges each, a detail panel for
 * the selected challenge, and a special-reward button per part. OnCreate reads the server data
 * passed in INIT_INFO.PARAM and builds the fixed parts: arrow buttons, reward label and icon,
 * explanation text and deadline. It then calls MakeContents, which rebuilds everything that
 * depends on m_nPage. The arrow buttons change m_nPage and call Rebuild, which runs MakeContents
 * again. A grid selection rebuilds only the detail panel. The reward button sends a claim request,
 * and its response callback replaces the received-flags array and rebuilds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVWndBeginnerChallenge : WndBase
{
	//============================================================
	// 定数
	//============================================================
	private const int X_WINDOW = 36;	// 基本X
	private const int X_LIST = 405;		// リストX
	private const int X_INFO = 39;		// クエスト情報X
	private const int X_WING = 50;		// 翼X 

	private const int X_SPECIAL = 	410;// 特別報酬
	private const int X_LIMIT = 	410;// 制限

	private const int Y_WINDOW = 114;	// 基本Y
	private const int Y_LIST = 64;		// リストY
	private const int Y_INFO = 64;		// クエスト情報Y
	private const int Y_WING = 20;		// 翼Y

	/// <summary>
	/// Not read by any code in this class; the grid size comes from MAX_CHALLENGE_NUM_IN_PART and
	/// the 3,3,3 grid arguments.
	/// </summary>
	private const int NUM_QUEST = 6;	// クエストの数

	private const int Y_SPECIAL = 	250;// 特別報酬
	private const int Y_LIMIT = 	385;// 制限

	private const int REWARD_W = 94;
	private const int REWARD_H = 29;

	/// <summary>
	/// Page numbers run from 1 to MAX_PAGE, and the arrow handlers wrap around within that range.
	/// </summary>
	private const int MAX_PAGE = 3;
	/// <summary>
	/// Challenges per part. The detail panel turns a part-local ID into a global one with this same
	/// stride, written there as the literal 9.
	/// </summary>
	private const int MAX_CHALLENGE_NUM_IN_PART = 9;

	//------------------------------------------------------------
	// ボタン
	//------------------------------------------------------------
	public enum E_COM
	{
		/// <summary>
		/// CLOSE follows INVALID and therefore has the value 23.
		/// </summary>
		INVALID = 22,

		CLOSE,
	}

	//------------------------------------------------------------
	// コマンド
	//------------------------------------------------------------
	private int ID_CHILD_CHALLENGE_LIST = MgrWnd.GetNewWindowID();
	private int ID_CHILD_CHALLENGE_INFO = MgrWnd.GetNewWindowID();

	private int ID_BTN_SPECAIL 			= MgrWnd.GetNewWindowID();
	
	private int ID_LBL_TITLE 					= MgrWnd.GetNewWindowID();
	private int ID_LBL_SPECAIL 					= MgrWnd.GetNewWindowID();
	private int ID_LBL_SPECAIL_IMG 				= MgrWnd.GetNewWindowID();
	private int ID_LBL_SPECAIL_TITLE 			= MgrWnd.GetNewWindowID();
	private int ID_LBL_REWARD_TEXT 				= MgrWnd.GetNewWindowID();

	private int ID_WND_SHADOW 				= MgrWnd.GetNewWindowID();

	private int ID_BTN_L 					= MgrWnd.GetNewWindowID();
	private int ID_BTN_R 					= MgrWnd.GetNewWindowID();

	private int ID_BTN_CLOSE				= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Special-reward button state for the shown page: ENABLE shows the claim title but disabled,
	/// COMPLETE shows it clickable, RECVED shows the received title disabled.
	/// </summary>
	public enum E_STATE
	{
		ENABLE,
		COMPLETE,
		RECVED
	}

	//------------------------------------------------------------
	// 変数
	//------------------------------------------------------------
	private int m_nPage;
	/// <summary>
	/// One entry per part, indexed by page minus one, where a value above zero means that part's
	/// special reward was already received. It is replaced wholesale by the claim response.
	/// </summary>
	private int [] m_arSpecailRewardRecvFlag;

	//============================================================
	// 標準処理
	//============================================================
	public GVWndBeginnerChallenge()
	{
	}

	//------------------------------------------------------------
	// Start
	//------------------------------------------------------------
	public void Start()
	{
		base.Start();
	}

	//------------------------------------------------------------
	// Update
	//------------------------------------------------------------
	public void Update()
	{
		base.Update();
	}

	//============================================================
	// 機能
	//============================================================

	//------------------------------------------------------------
	// 作成
	//------------------------------------------------------------
	public override void OnCreate()
	{
		// INIT_INFO.PARAM must hold an S_RECV_BEGINNER_CHALLENGE_DATA; the other methods re-read
		// it the same way instead of caching it.
		S_RECV_BEGINNER_CHALLENGE_DATA recv = INIT_INFO.PARAM as S_RECV_BEGINNER_CHALLENGE_DATA;

		// The first explanation is pushed into chat only while the server reports that it has not
		// yet been shown.
		if( recv.FIRST_EXPLAIN_FLAG == 0)
		{
			List<string> mes = new List<string>();
			string text = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_EXPLAIN_01 );
			mes.Add( text );

			MgrGVChat.Inst.SetChatMessage( E_CHAT_TYPE.FREE_TALK, 0, 2001, 0, mes );
		}

		m_arSpecailRewardRecvFlag = recv.SPECIAL_REWARD_RECV_FLAG;
		m_nPage = recv.CHALLENGE_PART;

		int X = -85;
		int btnH = MgrGVAtlas.HeightBtn( (int)E_SYS_BTN.GENERIC_ALLOW_L );

		// Vertically centres the arrow button: half the window height minus half the button
		// height.
		int Y = CalcHeight() / 2 - btnH / 2;
		IWBtnBtn btnInfo = new IWBtnBtn( ID_BTN_L, (int)E_SYS_BTN.GENERIC_ALLOW_L, X, Y, this );
		WndBase L = MgrWnd.CreateBtn( btnInfo );
		// Both arrows pulse between normal size and 1.2 times scale on a one-second looping tween.
		L.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.2f, 1.2f ), 1.0f );

		int X2 =  -85;

		int Y2 = CalcHeight() / 2 - btnH / 2;
		IWBtnBtnR R_InfoBtn = new IWBtnBtnR( ID_BTN_R, (int)E_SYS_BTN.GENERIC_ALLOW_R, X2, Y2, this );
		WndBase R = MgrWnd.CreateBtn( R_InfoBtn );
		R.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.2f, 1.2f ), 1.0f );

		string textReward = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_SPECIAL_REWARD );
		InfoWndLbl iLblResultMes = new InfoWndLbl( ID_LBL_SPECAIL_TITLE, textReward , DefsCol.UI, X_SPECIAL, 220, MgrSystem.FS_W18, this );
		WndLbl.CreateFunc( iLblResultMes );

		IWIconSpr iImg = new IWIconSpr( ID_LBL_SPECAIL_IMG, (int)E_SYS_ICON.AWARD_JEWEL, this );
		iImg.X = X_SPECIAL;
		iImg.Y = Y_SPECIAL;

		iImg.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0);
		GVWndFStill.CreateFunc( iImg );

		string textExpl = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_EXPLAIN_02 );
		InfoWndLbl iLblResultExpl = new InfoWndLbl( ID_LBL_REWARD_TEXT, textExpl, DefsCol.UI, X_SPECIAL, 335, MgrSystem.FS_W16, this );
		GVWPTextArea param = new GVWPTextArea(16, MgrWnd.E_INNER_PIVOT.LEFT);
		iLblResultExpl.PARAM = param;

		GVWndTextArea.CreateFunc(iLblResultExpl);

		string createTimeStr = MgrGVPlayer.STATUS.PLAYER_CREATE_TIME;
		DateTime createTime = Util.StrToDate(createTimeStr);
		// The deadline shown is fifteen days after the player's creation time, formatted as
		// year/month/day hour:minute:second.
		createTime = createTime.AddDays( 15 );
		string createTimeLimit = createTime.ToString("yyyy/MM/dd HH:mm:ss");

		InfoWndLbl iLblLimitTime = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Quest_MSG_QUEST_TIME_LIMIT ) + createTimeLimit, DefsCol.UI, X_LIMIT, Y_LIMIT, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( iLblLimitTime );

		// Must run before the command registrations below, but the list and detail children it
		// creates are destroyed and recreated on each Rebuild.
		MakeContents();

		// Button
		RegCommand( ID_CHILD_CHALLENGE_LIST, FUNC_CHILD_CHALLENGE_LIST );
		RegCommand( ID_BTN_SPECAIL, FUNC_BTN_SPECIAL );
		RegCommand( ID_BTN_L, FUNC_BTN_L );
		RegCommand( ID_BTN_R, FUNC_BTN_R );

		// Registers the handler for the special-reward claim response sent from FUNC_BTN_SPECIAL.
		MgrGVProtcol.RegCallBack( E_PROTO.BEGINNER_CHALLENGE_SPECIAL_REWARD, CB_BEGINNER_CHALLENGE_SPECIAL_REWARD_S, null );

		base.OnCreate();
	}

	public override void Rebuild()
	{
		// Regenerates all page-dependent children from the current m_nPage and reward flags before
		// the base rebuild.
		MakeContents();

		base.Rebuild();
	}

	//------------------------------------------------------------
	// ウインドウ長さ計算
	//------------------------------------------------------------
	public static int CalcWidth()
	{
		return 751;
	}

	//------------------------------------------------------------
	// ウインドウ高さ計算
	//------------------------------------------------------------
	public static int CalcHeight()
	{
		return 460;
	}

	//------------------------------------------------------------
	// チルドレンの作成
	//------------------------------------------------------------
	public void MakeContents()
	{
		// Removes the previous page's ID-tagged children so that a rebuild replaces them instead
		// of stacking new copies.
		MgrWnd.FindDestroy(ID_CHILD_CHALLENGE_LIST);
		MgrWnd.FindDestroy(ID_CHILD_CHALLENGE_INFO);

		MgrWnd.FindDestroy(ID_BTN_SPECAIL);
		MgrWnd.FindDestroy(ID_LBL_SPECAIL);
		MgrWnd.FindDestroy(ID_WND_SHADOW);

		MgrWnd.FindDestroy(ID_LBL_TITLE);

		IWIconSpr R_No1 = new IWIconSpr( (int)E_SYS_ICON.GEN_WING_L, X_WING, Y_WING, this );
		MgrWnd.CreateSpr( R_No1 );


		string partinfo = string.Empty;
	
		// Chooses the part title for the shown page; any page outside 1 to 3 falls back to the
		// part 1 title.
		switch( m_nPage)
		{
		case 1:
			partinfo = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_PART_01 );
			break;
		case 2:
			partinfo = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_PART_02 );
			break;
		case 3:
			partinfo = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_PART_03 );
			break;
		default:
			partinfo = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_PART_01 );
			break;

		}

		InfoWndLblC iLblTitle = new InfoWndLblC( ID_LBL_TITLE, partinfo , DefsCol.UI, 0, -CalcHeight()/2 + 35, MgrSystem.FS_W24, this );
		WndLbl.CreateFunc( iLblTitle );

		IWIconSprR R_No2 = new IWIconSprR( (int)E_SYS_ICON.GEN_WING_R, X_WING, Y_WING, this );
		MgrWnd.CreateSpr( R_No2 );

		S_RECV_BEGINNER_CHALLENGE_DATA recv = INIT_INFO.PARAM as S_RECV_BEGINNER_CHALLENGE_DATA;

		int ChallengePart = recv.CHALLENGE_PART;
	
		//------------------------------------------------
		// List
		//------------------------------------------------
		InfoWnd iListWnd = new InfoWnd( ID_CHILD_CHALLENGE_LIST, X_LIST, Y_LIST, GVChildGridBeginnerChallenge.CalcWidth(3,3,3), GVChildGridBeginnerChallenge.CalcHeight(3,3,3), this );
		List<GVSPItemBeginnerChallenge> arItem = new List<GVSPItemBeginnerChallenge>();

		// Each page's nine items take their progress from where the page sits relative to the
		// server's current part. On the current part, each item uses its own completion flag. On
		// an earlier part, every item shows progress 1. On a later part, every item shows progress
		// 0 and a third argument of 0 instead of 1.
		if( m_nPage == ChallengePart )
		{
			for(int i=0;i<MAX_CHALLENGE_NUM_IN_PART;i++)
			{

				int nChallengeID = i + 1; // ID
				// COMPLETE_FLAGS must hold at least nine entries; entry i belongs to part-local
				// challenge i + 1.
				int nProgress = recv.COMPLETE_FLAGS[i]; // 進捗

				GVSPItemBeginnerChallenge item = new GVSPItemBeginnerChallenge(nChallengeID,nProgress,1);

				arItem.Add(item);
			}
			
		}
		else if( m_nPage < ChallengePart )
		{
			for(int i=0;i<MAX_CHALLENGE_NUM_IN_PART;i++)
			{
				int nChallengeID = i + 1; // ID
				int nProgress = 1; // 進捗
				
				GVSPItemBeginnerChallenge item = new GVSPItemBeginnerChallenge(nChallengeID,nProgress,1);
				arItem.Add(item);
			}
		}
		else if( m_nPage > ChallengePart )
		{
			for(int i=0;i<MAX_CHALLENGE_NUM_IN_PART;i++)
			{
				int nChallengeID = i + 1; // ID
				int nProgress = 0; // 進捗
				
				GVSPItemBeginnerChallenge item = new GVSPItemBeginnerChallenge(nChallengeID,nProgress,0);
				arItem.Add(item);
			}
		}

		iListWnd.PARAM = new GVSPGridBeginnerChallenge( 3,3,3,3,arItem );
		iListWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;

		MgrWnd.CreateWindow<GVChildGridBeginnerChallenge>( iListWnd );

		//------------------------------------------------
		// Info
		//------------------------------------------------

		CreateChallengeInfo(1, m_nPage);

		//-------------------------------

		WndLbl.CreateFunc( new InfoWndLbl( ID_LBL_SPECAIL, MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_SPECIAL_REWARD_CONDITION,  (10 * m_nPage).ToString() ) , DefsCol.UI, MgrSystem.FS_W16, this ) {X = 485, Y= 255} );

		E_STATE eState = GetState();

		IWBtnBtn btnSPECAIL = new IWBtnBtn( ID_BTN_SPECAIL, 1, 600, 260, REWARD_W, REWARD_H, this );
		btnSPECAIL.PARAM = 0;

		// ENABLE and RECVED both disable the button but keep it visible. Only COMPLETE leaves it
		// clickable, and FUNC_BTN_SPECIAL sends the claim from it.
		if( (int)eState == (int)E_STATE.ENABLE )
		{
			btnSPECAIL.TITLE = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_BTN_03);
			GVWndIconLblBtn iBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>( btnSPECAIL );
			iBtn.SetEnable(false, true);
		}
		else if( eState == E_STATE.COMPLETE )
		{
			btnSPECAIL.TITLE = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_BTN_03);
			GVWndIconLblBtn iBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>( btnSPECAIL );
		}
		else if( eState == E_STATE.RECVED )
		{
			btnSPECAIL.TITLE = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_BEGINNER_CHALLENGE_BTN_04);
			GVWndIconLblBtn iBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>( btnSPECAIL );
			iBtn.SetEnable(false, true);
		}

		// Pages beyond the server's current part get a black full-window overlay sized to the
		// whole window.
		if( ChallengePart < m_nPage )
		{
			InfoWnd iInfoWnd = new InfoWnd( ID_WND_SHADOW, MgrWnd.Inst.ATLAS, MgrWnd.PATH_BTLSAHDOW, 0, 0, CalcWidth(), CalcHeight(), this );
			iInfoWnd.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase iWndChildBase = MgrWnd.CreateWindow<WndBase>( iInfoWnd );
			iWndChildBase.SetColor( Color.black, true );
		}
	}

	/// <summary>
	/// Counts the nine completion flags of the server's current part that are above zero, whatever
	/// page is shown.
	/// </summary>
	protected int GetCompleteNum()
	{
		S_RECV_BEGINNER_CHALLENGE_DATA recv = INIT_INFO.PARAM as S_RECV_BEGINNER_CHALLENGE_DATA;
		int nComleteNum = 0;
		for(int i=0;i<MAX_CHALLENGE_NUM_IN_PART;i++)
		{
			int nChallengeID = i + 1; // ID
			int nProgress = recv.COMPLETE_FLAGS[i]; // 進捗

			if( nProgress > 0 )
			{
				nComleteNum ++;
			}
		}
		return nComleteNum;
	}

	protected E_STATE GetState()
	{
		S_RECV_BEGINNER_CHALLENGE_DATA recv = INIT_INFO.PARAM as S_RECV_BEGINNER_CHALLENGE_DATA;

		E_STATE eState = E_STATE.ENABLE;

		int ChallengePart = recv.CHALLENGE_PART;

		int CompleteNum = GetCompleteNum();


		// COMPLETE when the current part has already moved past this page, or when the current
		// part is the last page and all nine of its flags are set. For example, with current part
		// 2, page 1 is COMPLETE, while page 3 is COMPLETE only once part 3 reaches nine
		// completions.
		if( ChallengePart > m_nPage
			|| ( ChallengePart == MAX_PAGE && CompleteNum == MAX_CHALLENGE_NUM_IN_PART ) )
		{
			eState = E_STATE.COMPLETE;
		}
		else {
			eState = E_STATE.ENABLE;
		}

		// A received flag overrides the other checks. Page 2 reads element 1, so m_nPage must stay
		// between 1 and the array length.
		if( m_arSpecailRewardRecvFlag[m_nPage-1] > 0 )
		{
			eState = E_STATE.RECVED;
		}

		return eState;
	}

	//------------------------------------------------------------
	// チャレンジ情報を作成
	//------------------------------------------------------------
	protected void CreateChallengeInfo(int nChallengeID, int nPage)
	{
		S_RECV_BEGINNER_CHALLENGE_DATA recv = INIT_INFO.PARAM as S_RECV_BEGINNER_CHALLENGE_DATA;

		int ChallengePart = recv.CHALLENGE_PART;

		int nProgress = 0;
		// Progress follows the same rule as the grid items in MakeContents: the challenge's own
		// flag on the current part, 1 on earlier parts, 0 on later parts. The first check stands
		// alone, and the chain after it only covers the unequal cases.
		if( nPage == ChallengePart )
		{
			nProgress = recv.COMPLETE_FLAGS[nChallengeID-1]; // 進捗
		}
		if( nPage < ChallengePart )
		{
			nProgress = 1;
		}
		else if( nPage > ChallengePart )
		{
			nProgress = 0;
		}
		//------------------------------------------------
		// ウインドウを全て消去
		//------------------------------------------------
		MgrWnd.FindDestroy( ID_CHILD_CHALLENGE_INFO);


		// The grid must already exist; without it, the old panel has still been destroyed but no
		// new one is made.
		GVChildGridBeginnerChallenge viewGrid = MgrWnd.Find( ID_CHILD_CHALLENGE_LIST ) as GVChildGridBeginnerChallenge;
		if(viewGrid == null )
		{
			return;
		}
		
		
		//-----------------------------------
		// チルドレン作成
		//-----------------------------------
		int PARTNUM = 9;
		GVChildInfoBeginnerChallenge iChildWnd = MgrWnd.CreateWindow<GVChildInfoBeginnerChallenge>( new InfoWnd( ID_CHILD_CHALLENGE_INFO, X_INFO, Y_INFO, GVChildInfoBeginnerChallenge.CalcWidth(), GVChildInfoBeginnerChallenge.CalcHeight(), this )
		                                                                                           {
			PARAM = new GVCPBeginnerChallengeInfo((int)(nChallengeID+PARTNUM*(nPage-1)), nProgress) // チルドレンのパラメータ
		}
		);
	}

	//------------------------------------------------------------
	// 機能：リスト
	//------------------------------------------------------------
	protected bool FUNC_CHILD_CHALLENGE_LIST(int _type, object _param )
	{
		// The parse runs before the type check, so _param must print as an integer for every
		// command this list sends.
		int nChallengeID = int.Parse(_param.ToString());

		if( _type == (int)E_COMMAND_TYPE.GRID_SELECT )
		{
			// 焦点
			CreateChallengeInfo(nChallengeID, m_nPage);
		}
		return false;
	}

	//------------------------------------------------------------
	// 機能：特別報酬ボタン
	//------------------------------------------------------------
	protected bool FUNC_BTN_SPECIAL(int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			S_SEND_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA send = new S_SEND_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA();
			// Claims the special reward for the page being shown, which is not necessarily the
			// server's current part.
			send.PART = m_nPage;

			Debug.Log(m_nPage);

			MgrGVProtcol.Send( E_PROTO.BEGINNER_CHALLENGE_SPECIAL_REWARD , send );
		}
		return false;
	}

	//------------------------------------------------------------
	// 機能：ページを戻すボタン
	//------------------------------------------------------------
	protected bool FUNC_BTN_L(int _type, object _param )
	{
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			// Steps back one page, wrapping from page 1 to MAX_PAGE.
			m_nPage -- ;
			if( m_nPage <= 0)
			{
				m_nPage = MAX_PAGE;
			}
			Rebuild();
			
			return true;
		}
		}
		
		return false;
	}


	//------------------------------------------------------------
	// 機能：ページを送るボタン
	//------------------------------------------------------------
	protected bool FUNC_BTN_R(int _type, object _param )
	{
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:
		{
			// Steps forward one page, wrapping from MAX_PAGE back to page 1.
			m_nPage ++ ;
			if( m_nPage > MAX_PAGE )
			{
				m_nPage = 1;
			}
			Rebuild();
			
			return true;
		}
		}
		
		return false;
	}

	protected bool CB_BEGINNER_CHALLENGE_SPECIAL_REWARD_S( E_PROTO _proto, object _param )
	{

		S_RECV_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA recv = _param as S_RECV_BEGINNER_CHALLENGE_SPECIAL_REWARD_DATA;
		// Takes the server's updated flags so that GetState returns RECVED for the claimed part on
		// the rebuild that follows.
		m_arSpecailRewardRecvFlag = recv.SPECIAL_REWARD_RECV_FLAG;
		Rebuild();
		return true;
	}
}
