/*
 * Builds the player's profile panel as a child window and wires its buttons to server requests.
 * OnCreate reads the S_RECV_PROFILE_READY_DATA parameter and the MgrGVPlayer state, creates
 * labels, an experience gauge, the intimacy list, contribution and peerage text, a read-only
 * self-introduction box and the guild controls, and places most of them through m_Sizer. Button
 * commands send protocol requests, and the registered success callbacks open other windows, change
 * scene or rebuild parts of this panel. The introduction flow keeps the sent text in
 * m_strIntroduction until the success reply arrives. MakeGuildParts stores the guild state and
 * permit that FUNC_BTN_GUILD later reads.
 */
using System.Collections.Generic;
using UnityEngine;

//
// GV의 캐릭터정보
//
public class GVChildProfileSP : WndBase
{
	/// <summary>
	/// Size of the level gauge bar built in OnCreate; the sizer positions it, so only its width and
	/// height matter here.
	/// </summary>
	private const int BAR_WIDTH = 183;
	private const int BAR_HEIGHT = 19;

	// 인트로 윈도우
	private const int BTN_PREMIUM_X = 565;
	/// <summary>
	/// Also used as the top edge of the self-introduction edit box. The X constant above places
	/// both the introduction edit button and the complete button.
	/// </summary>
	private const int BTN_PREMIUM_Y = 295;

	/// <summary>
	/// BTN_PREMIUM_H is the height given to the VIP, level-reward, introduction edit/complete and
	/// joined-guild buttons.
	/// </summary>
	private const int BTN_PREMIUM_W = 158;
	private const int BTN_PREMIUM_H = 37;

	// 프리미엄 서비스 윈도우
	private const int WND_PREMIUM_X = 76;

	// 리네임
	private const int X_RENAME = 244;
	/// <summary>
	/// Y_RENAME is also the top of the rename button, the joined-guild button and the origin that
	/// m_Sizer.Create uses.
	/// </summary>
	private const int Y_RENAME = 20;
	private const int H_RENAME = 35;
	private const int W_RENAME = 35;
	/// <summary>
	/// This one value is used three ways: the jewel cost of a rename, the introduction's maximum
	/// length (SetMaxChars and the length check on confirm), and the value passed to each intimacy
	/// item's SetInfo. Changing it changes all three.
	/// </summary>
	private const int PLAYER_RENAME_COST = 100;

	// 커맨드 아이디
	private int ID_CHILD_FLAGSHIP_INFO	= MgrWnd.GetNewWindowID();
	private int ID_CHILD_INTIMACY_INFO	= MgrWnd.GetNewWindowID();
	private int ID_EDIT_INTRODUCE		= MgrWnd.GetNewWindowID();
	private int ID_BTN_VIP_DETAIL		= MgrWnd.GetNewWindowID();
	private int ID_BTN_EDIT_INTRODUCE	= MgrWnd.GetNewWindowID();
	private int ID_BTN_EDIT_CONFIRM		= MgrWnd.GetNewWindowID();
	private int ID_BTN_LOGOUT			= MgrWnd.GetNewWindowID();
	private int ID_BTN_GUILD			= MgrWnd.GetNewWindowID();
	private int ID_LBL_GUILD			= MgrWnd.GetNewWindowID();
	private int	ID_BTN_LEVEL_REWARD		= MgrWnd.GetNewWindowID();
	private int ID_BTN_PREMIUM_SERVICE	= MgrWnd.GetNewWindowID();
	private int ID_WND_PREMIUM_SERVICE_LIST	= MgrWnd.GetNewWindowID();
	private int	ID_BTN_PLAYER_RENAME	= MgrWnd.GetNewWindowID();
	private int ID_WND_RENAME			= MgrWnd.GetNewWindowID();
	private int ID_LBL_NAME				= MgrWnd.GetNewWindowID();
	private int ID_LBL_ID				= MgrWnd.GetNewWindowID();

	// 길드칸
	private E_GUILD_PLAYER_STATE m_eGuildState;
	private E_GUILD_PERMIT m_eGuildPermit;

	// 저장되어 있는 인트로
	private string m_strIntroduction = string.Empty;
	
	//-------------------------------------------------------------------------------------------------------

	public void	Start	()	{ base.Start(); }
	public void	Update	()	{ base.Update(); }


	//-------------------------------------------------------------------------------------------------------

	public override void OnCreate()
	{
		base.OnCreate();

		// 초기화 데이터
		S_RECV_PROFILE_READY_DATA pd = GetParam<S_RECV_PROFILE_READY_DATA>();

		// 국가 아이콘
		int iconID = S_FIX_NATION.GetIconID( MgrGVPlayer.KINGDOM.ID );
		// Created at 0,0 because the sizer below gives it its real position.
		IWIconSpr icon = new IWIconSpr(iconID, 0, 0, 34, 34, this);

		// 유저 네임
		InfoWndLbl lblNation = new InfoWndLbl(ID_LBL_NAME, MgrGVPlayer.STATUS.NAME, DefsCol.UI, MgrSystem.FS_W16, this);

		// The rename button is created directly at its fixed rename coordinates rather than
		// through the sizer, then scaled to 80%. Its command goes to FUNC_BTN_PLAYER_RENAME.
		IWBtnBtn btnLvUpParam = new IWBtnBtn(ID_BTN_PLAYER_RENAME, 1, X_RENAME, Y_RENAME, W_RENAME, H_RENAME, this);
		btnLvUpParam.PARAM = 47;
		btnLvUpParam.TITLE = string.Empty;
		WndBase btnRename = GVWndIconLblBtn.CreateFunc( btnLvUpParam );
		btnRename.SetScale( 0.8f, 0.8f );

		// VIP
		string txtVip = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_LABLE, MgrGVPlayer.STATUS.VIP_LEVEL.ToString());
		InfoWndLbl lblVip = new InfoWndLbl(txtVip, DefsCol.UI, MgrSystem.FS_W16, this);

		//------------------

		int x = 350;
		int y = 15;
		int w = 107;
		int h = BTN_PREMIUM_H;
		// Its command is routed to FUNC_BTN_VIP_DETAIL, which asks the server for VIP detail data.
		IWBtnBtn btnPremiumServiceParam = new IWBtnBtn(ID_BTN_VIP_DETAIL, 1, x, y, w, h, this);
		btnPremiumServiceParam.TITLE = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_BTN_DETAIL);
		MgrWnd.CreateWindow<GVWndIconLblBtn>( btnPremiumServiceParam );

		//-------------------------------------------------------------------------------------------------------

		// 우리가(나의) 기함 정보
		string lvTitle = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, MgrGVPlayer.STATUS.LEVEL.ToString());
		InfoWndLbl lblPlayerLv = new InfoWndLbl(lvTitle, DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 지휘관레벨 텍스트
		InfoWndLbl lblPlayerLvTitle = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Info_INFO_FAME), DefsCol.UI, MgrSystem.FS_W16, this);

		// Stays null when GetNextInfo returns an empty string. The sizer inserts the label only
		// when it is non-null, so both checks must agree.
		InfoWndLbl lblNextLv = null;
		string txtNextLevInfo = GVWndProfile.GetNextInfo( pd.CHART_DOMINATE_NUM );
		if( txtNextLevInfo != string.Empty ) {
			lblNextLv = new InfoWndLbl(txtNextLevInfo, DefsCol.UI, MgrSystem.FS_W12, this);
		}

		// Both values are scaled by 100, so the gauge ratio is unchanged. For example, min 1000,
		// max 1500 and EXP 1200 give 20000 of 50000, a 40% fill.
		Vector2 expRange	= MgrGVFix.GetArrayLvUpTable().GetMinMaxPlayerEXP( MgrGVPlayer.STATUS.LEVEL );
		int iMinPlayerExp	= (int)expRange.x;
		int iMaxPlayerExp	= (int)expRange.y;

		// 현재 레벨 에서 얼마나 차있는가
		int iToMinPlayerExp	= MgrGVPlayer.STATUS.EXP - iMinPlayerExp;

		// 얼마나 차있는지 구해둠
		int iToMinPlayerExpPercent	= iToMinPlayerExp * 100;

		// 100분율 한 결과값
		int iCurExp		= iToMinPlayerExpPercent;

		// 1레벨과 2레벨 사이의 EXP 갭
		int iMaxExp		= (iMaxPlayerExp - iMinPlayerExp) * 100;

		// Created off-screen at -100,-100 with a minimum of 0; the sizer moves it into the layout.
		InfoWndBar lvGauge = new InfoWndBar(MgrWnd.GetNewWindowID(), -100, -100, BAR_WIDTH, BAR_HEIGHT, 0, iCurExp, iMaxExp, this);

		//-------------------------------------------------------------------------------------------------------
		// 지휘관레벨 보상 레벨 보상
		x = 363;
		y = 70;
		w = 96;
		h = BTN_PREMIUM_H;
		// Its command goes to FUNC_BTN_LEVEL_REWARD.
		IWBtnBtn btnGuildParam = new IWBtnBtn(ID_BTN_LEVEL_REWARD, 1, x, y, w, h, this);
		btnGuildParam.TITLE = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_LEVEL_REWARD);
		GVWndIconLblBtn btnLevelReward = MgrWnd.CreateWindow<GVWndIconLblBtn>( btnGuildParam );

		// 지휘관레벨 텍스트
		InfoWndLbl lblPlayerBattleRecordTitle = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_08), DefsCol.UI, MgrSystem.FS_W16, this);

		// 전적 텍스트
		int iWIn = pd.BTL_RECORD[1];
		// Index 0 is treated as the total and index 1 as wins, so the losses are their difference.
		// For example, 10 and 7 give 7 wins and 3 losses.
		int iWLo = pd.BTL_RECORD[0] - iWIn;
		InfoWndLbl lblwIn = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_WINS, iWIn.ToString()), DefsCol.UI, MgrSystem.FS_W14, this);
		InfoWndLbl lblwLo = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LOSE, iWLo.ToString()), DefsCol.UI, MgrSystem.FS_W14, this);
		
		// 차트미션 아이콘
		IWIconSpr iconChart = new IWIconSpr( 282, 0, 0, 30, 30, this);

		// 차트미션 텍스트
		InfoWndLbl lblChart		= new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CHART_MISSION), DefsCol.UI, MgrSystem.FS_W16, this );
		InfoWndLbl lblChartNum	= new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SHEETS, pd.CHART_DOMINATE_NUM.ToString()), DefsCol.UI, MgrSystem.FS_W14, this);

		//-------------------------------------------------------------------------------------------------------

		// 우리가(나의) 기함 정보
		InfoWnd inFlagShipInfo = new InfoWnd( ID_CHILD_FLAGSHIP_INFO, 83, 184, GVChildFlagShipInfo.CalcWidth(), GVChildFlagShipInfo.CalcHeight(), this );
		MgrWnd.CreateWindow<GVChildFlagShipInfo>( inFlagShipInfo );

		// 바로가기
		InfoWndLbl lblGoPage = new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_12), DefsCol.UI, 468, 63, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc( lblGoPage );

		//-------------------------------------------------------------------------------------------------------

		// 친밀도 리스트 UI 데이터
		List<GVSPItemIntimacy> items = new List<GVSPItemIntimacy>();

		// 차이메세지
		for (int i=0;i<GVChildListIntimacy.MAX_VIEW_COUNT;i++)
		{
			GVSPItemIntimacy item = new GVSPItemIntimacy( i+1 );
			item.SetEnable( false );
			item.SetShift( i );
			item.SetInfo( i+1, MgrGVPlayer.KINGDOM.INTIMACY[i], PLAYER_RENAME_COST );
			
			items.Add( item );
		}


		// 친밀도 리스트
		InfoWnd inIntimacyInfo = new InfoWnd( ID_CHILD_INTIMACY_INFO, 496, 91, GVChildListIntimacy.CalcWidth(), GVChildListIntimacy.CalcHeight(GVChildListIntimacy.MAX_VIEW_COUNT), this);
		// The list window gets the visible row count, the item count and the items themselves
		// through PARAM.
		inIntimacyInfo.PARAM = new GVSPListIntimacy( GVChildListIntimacy.MAX_VIEW_COUNT, items.Count, items );
		MgrWnd.CreateWindow<GVChildListIntimacy>( inIntimacyInfo );

		// 진영 기여도 정보
		int iOurNationIndex = Util.IDtoIDX( MgrGVPlayer.KINGDOM.ID );
		// Rows are 30 pixels apart starting at 91. For example, index 2 places the icon at y =
		// 151.
		int iOurNationPosY  = 91 + ( iOurNationIndex * 30 );

		IWIconSpr iconOurNationGroup = new IWIconSpr(72, 465, iOurNationPosY, 30, 30, this);
		WndSprite.CreateFunc( iconOurNationGroup );
			
		// 기여도 점수
		int iDegreeOfContribution = MgrGVPlayer.KINGDOM.CONTRIBUTION[iOurNationIndex];
		IWIconSpr iconDegreeOfContribution = new IWIconSpr(iconID, 509, 248, 34, 34, this);
		InfoWndLbl lblDegreeOfContribution = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEGREE_OF_CONTRIBUTION) + " " + iDegreeOfContribution.ToString(), DefsCol.UI, 562, 256, MgrSystem.FS_W16, this);
		WndSprite.CreateFunc( iconDegreeOfContribution );
		WndLbl.CreateFunc( lblDegreeOfContribution );

		// 작위 레벨
		
		string peerageStr = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_13);
		byte peerageLv = MgrGVPlayer.KINGDOM.PEERAGE[iOurNationIndex];
		S_FIX_PLAYER_PEERAGE peerage = MgrGVFix.FindDataPlayerPeerage(peerageLv);
		if (peerage != null) {
			peerageStr = peerageStr + " " + peerage.NAME;
		}
		InfoWndLbl lblPeerage = new InfoWndLbl(peerageStr, DefsCol.UI, 722, 256, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc( lblPeerage );

		//-------------------------------------------------------------------------------------------------------

		// 자기소개 편집 버튼 파라미터
		x = BTN_PREMIUM_X;
		y = 400;
		w = 107;
		h = BTN_PREMIUM_H;
		IWBtnBtn btnEditIntroduceParam = new IWBtnBtn(ID_BTN_EDIT_INTRODUCE, 1, x, y, w, h, this);
		btnEditIntroduceParam.TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EDIT_BUTTON);
		GVWndIconLblBtn btnIntroduce = MgrWnd.CreateWindow<GVWndIconLblBtn>( btnEditIntroduceParam );

		// 자기소개
		InfoWnd inIntroduce = new InfoWnd( ID_EDIT_INTRODUCE, 35, BTN_PREMIUM_Y, 525, 140, this );
		inIntroduce.PARAM = new ChildParamEdit( MgrSystem.FS_W16, pd.SELF_INTRODUCE, 6, -2 );	// Y값 한줄을 강제적으로 겹치게 조절.
		
		ChildEdit editIntroduce = MgrWnd.CreateEdit( inIntroduce );
		// Limits typing to 100 characters; FUNC_BTN_EDIT_INTRODUCE_CONFIRM checks the same limit
		// again before sending.
		editIntroduce.SetMaxChars( PLAYER_RENAME_COST );
		editIntroduce.SetMultiLine( 4, 515 );
		// Starts read-only with the child frame. The edit button switches it to the input frame
		// and enables typing.
		editIntroduce.SetEnableEdit( false );
		editIntroduce.ChangeBackground( MgrWnd.Inst.PATH_FRAME_CHILD );
		editIntroduce.SetText( pd.SELF_INTRODUCE );

		// Two horizontal divider lines inside the left column, 110 pixels apart.
		InfoWnd inHLine1 = new InfoWnd(63, 166, 400, 10, this);
		InfoWnd inHLine2 = new InfoWnd(63, 276, 400, 10, this);
		GVWndHLine.CreateFunc(inHLine1);
		GVWndHLine.CreateFunc(inHLine2);

		//-------------------------------------------------------------------------------------------------------

		m_Sizer = new WndSizer();

		m_Sizer.BeginVertical();

		m_Sizer.BeginHorizontal();

		m_Sizer.Insert(WndSprite.CreateFunc, icon);

		m_Sizer.InsertHBlank( 5 );

		m_Sizer.BeginVertical();

		m_Sizer.InsertVBlank( 8 );
		m_Sizer.Insert(WndLbl.CreateFunc, lblNation );

		m_Sizer.EndVertical();
		m_Sizer.InsertFlexHBlank( 240 );
		m_Sizer.BeginVertical();

		m_Sizer.InsertFlexVBlank( 8 );
			
		m_Sizer.Insert(WndLbl.CreateFunc, lblVip );

		m_Sizer.EndVertical();

		m_Sizer.EndHorizontal();

		int GAUGE_HEIGHT = 30;
		const int GAUGE_TEXT_HEIGHT = 30;
		
		m_Sizer.InsertFlexVBlank( 61 );

		m_Sizer.BeginHorizontal();

		// GAUGE_HEIGHT minus GAUGE_TEXT_HEIGHT is 0, so this flex blank adds no width. The later
		// blank is 135 - 60 = 75.
		m_Sizer.InsertFlexHBlank(GAUGE_HEIGHT - GAUGE_TEXT_HEIGHT);
			
		m_Sizer.Insert(WndLbl.CreateFunc, lblPlayerLv );

		m_Sizer.InsertFlexHBlank(135 - GAUGE_HEIGHT*2);

		m_Sizer.Insert(WndLbl.CreateFunc, lblPlayerLvTitle );
		
		m_Sizer.InsertHBlank( 5 );

		m_Sizer.BeginVertical();

		m_Sizer.InsertFlexVBlank( 44 );

		// Matches the null check at creation: no next-level label means only the two vertical
		// blanks precede the gauge.
		if( lblNextLv != null ) {
			m_Sizer.Insert(WndLbl.CreateFunc, lblNextLv );
		}

		m_Sizer.InsertFlexVBlank( 64 );

		m_Sizer.Insert(WndBar.CreateFunc, lvGauge );

		m_Sizer.EndVertical();

		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank( 101 );

		m_Sizer.BeginHorizontal();

		m_Sizer.Insert(WndLbl.CreateFunc, lblPlayerBattleRecordTitle );

		m_Sizer.BeginVertical();

		m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblwIn, 207);
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblwLo, 207);

		m_Sizer.EndVertical();
			
		m_Sizer.InsertFlexHBlank( 243 );

		m_Sizer.BeginVertical();

		m_Sizer.InsertFlexVBlank( 96 );

		// 차트미션 아이콘
		m_Sizer.Insert(WndSprite.CreateFunc, iconChart );

		m_Sizer.EndVertical();

		m_Sizer.BeginVertical();
		m_Sizer.InsertHBlank( 5 );
		m_Sizer.Insert(WndLbl.CreateFunc, lblChart );
		m_Sizer.InsertFlexR(WndLbl.CreateFunc, lblChartNum, 415);	// UI 상 필요한 번호이다. SHEETS
		m_Sizer.EndVertical();

		m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();

		// Builds every inserted window with the layout's origin at x 40, y 20. UpdateName later
		// rebuilds against the same origin.
		m_Sizer.Create( 40, Y_RENAME );

		// The page message is formatted with the values 1 and 2 and placed at a fixed spot outside
		// the sizer.
		string pageString = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_PAGE, 1, 2);
		InfoWndLblR pageInfo = new InfoWndLblR( pageString, DefsCol.UI, 40, 13, MgrSystem.FS_W16, this );
		WndLbl.CreateFunc	( pageInfo );

		//-------------------------------------------------------------------------------------------------------
		// 길드칸
		MakeGuildParts((E_GUILD_PLAYER_STATE)pd.GUILD_PRIVATE_FLAG, (E_GUILD_PERMIT)pd.GUILD_OFFER_PERMIT_FLAG);

		//-------------------------------------------------------------------------------------------------------

		RegCommand( ID_BTN_VIP_DETAIL, FUNC_BTN_VIP_DETAIL );
		RegCommand( ID_BTN_LEVEL_REWARD, FUNC_BTN_LEVEL_REWARD );
		RegCommand( ID_BTN_EDIT_INTRODUCE, FUNC_BTN_EDIT_INTRODUCE );
		RegCommand( ID_BTN_EDIT_CONFIRM, FUNC_BTN_EDIT_INTRODUCE_CONFIRM );
		RegCommand( ID_BTN_LOGOUT, FUNC_BTN_LOGOUT );
		RegCommand( ID_BTN_GUILD, FUNC_BTN_GUILD );
		RegCommand( ID_BTN_PREMIUM_SERVICE, FUNC_BTN_PREMIUM_SERVICE );
		RegCommand( ID_WND_PREMIUM_SERVICE_LIST, FUNC_WND_PREMIUM_SERVICE_LIST );
		RegCommand( ID_BTN_PLAYER_RENAME, FUNC_BTN_PLAYER_RENAME );


		// Failure callbacks are given only for the introduction and VIP requests; the others pass
		// null.
		MgrGVProtcol.RegCallBack(E_PROTO.INPUT_SELF_INTRODUCTION,	CB_INTRODUCTION_S,		CB_INTRODUCTION_F);
		
		// GUILD
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_READY,		CB_GUILD_READY_S,		null);
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_ORGANIZE,	CB_GUILD_ORGANIZE_S,	null);

		// VIP
		MgrGVProtcol.RegCallBack(E_PROTO.VIP_DETAIL_READY,		CB_VIP_DETAIL_S,			CB_VIP_DETAIL_F);
		
		// 지휘관레벨 보상
		MgrGVProtcol.RegCallBack(E_PROTO.LEVEL_REWARD_READY, CB_LEVEL_REWARD_READY_S, null);

		// 이름변경
		MgrGVProtcol.RegCallBack(E_PROTO.PLAYER_RENAME, CB_PLAYER_RENAME_S, null);
	}

	
	/// <summary>
	/// Calculates the width.
	/// </summary>
	/// <returns>The calc width.</returns>
	public static int CalcWidth()
	{
		// Fixed panel size, 951 by 460.
		return(951);
	}
	
	/// <summary>
	/// Calculates the height.
	/// </summary>
	/// <returns>The calc height.</returns>
	public static int CalcHeight()
	{
		return(460);
	}

	//-------------------------------------------------------------------------------------------------------
	// VIP Detail

	protected bool FUNC_BTN_VIP_DETAIL(int _type, object _param)
	{
		// Only the COMMAND type is handled; any other type returns false.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			MgrGVProtcol.Send(E_PROTO.VIP_DETAIL_READY, new JSONPack());

			return(true);
		}

		return(false);
	}

	/// <summary>
	/// On success, hides this panel and the left menu if it is showing. It then resets the VIP
	/// index to 0 and opens the VIP reward window with the reply data and an expand animation.
	/// </summary>
	protected bool CB_VIP_DETAIL_S(E_PROTO _proto, object _param)
	{
		Hide();

		WndBase wnd = MgrWnd.Find((int)E_USER_CTRL.WND_MENU);
		
		if ( wnd.IsShow() ) {
			wnd.Hide();
		}

		S_RECV_VIP_DETAIL_READY_DATA data = _param as S_RECV_VIP_DETAIL_READY_DATA;		
		
		GVWndPlayerStatus.NotifyUpdate();
		MgrGVPlayer.STATUS.SetVipIndex(0);
		MgrWnd.CreateWindow<GVWndVipReward>( new InfoWndC((int)E_USER_CTRL.WND_VIP_REWARD, 0, 0, GVWndVipReward.CalcWidth(), GVWndVipReward.CalcHeight(), this ){ ANIME_TYPE=InfoWnd.E_OPEN_ANIME.EXPAND, PARAM = data } );

		return(true);
	}

	/// <summary>
	/// Failure is absorbed with no message and no change to the UI.
	/// </summary>
	protected bool CB_VIP_DETAIL_F(E_PROTO _proto, object _param)
	{
		return(true);
	}

	//-------------------------------------------------------------------------------------------------------
	// 지휘관 레벨 보상

	protected bool FUNC_BTN_LEVEL_REWARD(int _type, object _param)
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			MgrGVProtcol.Send(E_PROTO.LEVEL_REWARD_READY, new JSONPack());

			return(true);
		}

		return(false);
	}

	/// <summary>
	/// Same sequence as the VIP reply: hide this panel and the menu, refresh the status bar, then
	/// open the level reward window with the reply data.
	/// </summary>
	protected bool CB_LEVEL_REWARD_READY_S(E_PROTO _proto, object _param)
	{
		Hide();

		WndBase wnd = MgrWnd.Find((int)E_USER_CTRL.WND_MENU);

		if ( wnd.IsShow() ) {
			wnd.Hide();
		}

		S_RECV_LEVEL_REWARD_READY_DATA data = _param as S_RECV_LEVEL_REWARD_READY_DATA;

		GVWndPlayerStatus.NotifyUpdate();
		
		InfoWnd info	= new InfoWndC((int)E_USER_CTRL.WND_LEVEL_REWARD, 0, 0, GVWndLevelReward.CalcWidth(), GVWndLevelReward.CalcHeight(), this );
		info.ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND;
		info.PARAM		= data;

		MgrWnd.CreateWindow<GVWndLevelReward>( info );

		return(true);
	}

	//-------------------------------------------------------------------------------------------------------

	// 자기소개 편집
	protected bool FUNC_BTN_EDIT_INTRODUCE(int _type, object _param)
	{
		// Switches the introduction box to editable, then replaces the edit button with a complete
		// button at the same spot. That button's ID routes to FUNC_BTN_EDIT_INTRODUCE_CONFIRM.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChildEdit edit = MgrWnd.Find(ID_EDIT_INTRODUCE) as ChildEdit;
			if( null != edit ) {
				edit.SetEnableEdit( true );
				edit.ChangeBackground( MgrWnd.PATH_FRAME_INPUT );
				edit.SetSelected( true );
			}

			MgrWnd.FindDestroy( ID_BTN_EDIT_INTRODUCE );
			int x = BTN_PREMIUM_X;
			int y = 400;
			int w = 107;
			int h = BTN_PREMIUM_H;
			IWBtnBtn btnEditConfirmParam = new IWBtnBtn(ID_BTN_EDIT_CONFIRM, 1, x, y, w, h, this);
			btnEditConfirmParam.TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_COMPLETE_BUTTON);
			MgrWnd.CreateWindow<GVWndIconLblBtn>( btnEditConfirmParam );

			return( true );
		}

		return(false);
	}

	// 자기소개 편집 완료
	protected bool FUNC_BTN_EDIT_INTRODUCE_CONFIRM(int _type, object _param)
	{
		// Text over 100 characters shows a notice and leaves the box in edit mode. Otherwise the
		// text is sent and also stored in m_strIntroduction, and the complete button stays until
		// the server replies.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			ChildEdit	edit = MgrWnd.Find(ID_EDIT_INTRODUCE) as ChildEdit;
			if( null == edit ) return( true );

			string		msg = edit.GetText();

			if( msg.Length > PLAYER_RENAME_COST ) {
				string m = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_01);
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, m, DefsCol.UI);
				
				GVWndYesNo.Create(param, FUNC_YESNO_CONFIRM, null);

				return( true );
			}

			S_SEND_INPUT_SELF_INTRODUCTION_DATA data = new S_SEND_INPUT_SELF_INTRODUCTION_DATA();

			data.MSG = msg;
			MgrGVProtcol.Send(E_PROTO.INPUT_SELF_INTRODUCTION, data);

			m_strIntroduction = msg;

			return( true );
		}

		return(false);
	}

	/// <summary>
	/// Empty handler handed to notice dialogs that need no follow-up action.
	/// </summary>
	protected static void FUNC_YESNO_CONFIRM(object _param) {
		// 없음-_-
	}

	// 자기소개 손보기 성공시 처리 사항
	protected bool CB_INTRODUCTION_S(E_PROTO _proto, object _param)
	{
		MgrGVPlayer.STATUS.SetSelfIntroduction( m_strIntroduction );
		
		// 컨펌창 제거
		ChildEdit edit = MgrWnd.Find(ID_EDIT_INTRODUCE) as ChildEdit;
		if( null == edit ) return( true );
		MgrWnd.FindDestroy( ID_BTN_EDIT_CONFIRM );
		int x = BTN_PREMIUM_X;
		int y = 400;
		int w = 107;
		int h = BTN_PREMIUM_H;
		IWBtnBtn btnEditConfirmParam = new IWBtnBtn(ID_BTN_EDIT_INTRODUCE, 1, x, y, w, h, this);
		btnEditConfirmParam.TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EDIT_BUTTON);
		MgrWnd.CreateWindow<GVWndIconLblBtn>( btnEditConfirmParam );
					
		edit.SetEnableEdit( false );
		edit.ChangeBackground( MgrWnd.Inst.PATH_FRAME_CHILD );
		edit.SetSelected( false );

		return( true );
	}

	/// <summary>
	/// Only result code 12 produces a message. On any failure the box stays editable with the
	/// complete button, so the user can change the text and confirm again.
	/// </summary>
	protected bool CB_INTRODUCTION_F(E_PROTO _proto, object _param)
	{
		S_RECV_INPUT_SELF_INTRODUCTION_DATA data = _param as S_RECV_INPUT_SELF_INTRODUCTION_DATA;

		if ( data.PROTO_RESULT == 12 ){
			string m = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_26);	// 욕보임 ~_~
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, m, DefsCol.UI), FUNC_YESNO_CONFIRM, FUNC_YESNO_CONFIRM);	// 예나 아니오나 그냥 컨펌함.....
		}

		return(true);
	}

	//-------------------------------------------------------------------------------------------------------
	// Select User

	// 로그아웃
	protected bool FUNC_BTN_LOGOUT(int _type, object _param)
	{
		// Asks for confirmation first; Yes leads to LogOut, which ends the connection and queues
		// the login scene.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			string m = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_LOGOUT_CAUTION);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, m, DefsCol.UI);
			
			GVWndYesNo.Create(param, FUNC_YESNO_LOGOUT, null);
			
			return(true);
		}
		
		return(false);
	}
	
	protected void FUNC_YESNO_LOGOUT(object _param)
	{
		LogOut();
	}
	
	protected void LogOut()
	{
		MgrGVConnection.Inst.LogOut();
		MgrScene.SetNext((int)E_SYS_SCENE.LOGIN);
	}

	//-------------------------------------------------------------------------------------------------------

	// 길드버튼
	protected bool FUNC_BTN_GUILD(int _type, object _param)
	{
		// When the player has joined a guild, a GUILD_READY request leads to CB_GUILD_READY_S.
		// Otherwise the click does not change the checkbox directly: it opens a Yes/No dialog
		// carrying the opposite permit value, INVALID when the current permit is OFFER_DENY and
		// OFFER_DENY otherwise.
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 길드에 가입 되어 있으면
			if( m_eGuildState == E_GUILD_PLAYER_STATE.JOINED )
			{
				// 길드 정보 구조체
				MgrGVProtcol.Send(E_PROTO.GUILD_READY, new JSONPack());
			}
			// 체크를 한 상태에서 클릭 했으면. YN창을 띄우고 YN 결과에 따라서 손보기
			else
			{
				// 길드 공개 설정이 불가능 하면( 체크되어있으면.., OFFER_DENY 항상 가리키고 있음 )
				if( m_eGuildPermit == E_GUILD_PERMIT.OFFER_DENY  )
				{
					string m = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITE_SET_YES);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, m, DefsCol.UI, E_GUILD_PERMIT.INVALID), CB_CHANGE_GUILD_PRIVATE_FLAG_YN, null);
				}
				// 가능하면.. OFFER_PROGRESS 항상 가리키는 중
				else
				{
					string m = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_INVITE_SET_NO);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, m, DefsCol.UI, E_GUILD_PERMIT.OFFER_DENY), CB_CHANGE_GUILD_PRIVATE_FLAG_YN, null);
				}
			}

			return(true);
		}
		
		return(false);
	}

	/// <summary>
	/// Loads the standard data, ranking, board log and boss data into MgrGVPlayer.GUILD before
	/// switching to the guild scene.
	/// </summary>
	protected bool CB_GUILD_READY_S(E_PROTO _proto, object _param)
	{
		S_RECV_GUILD_READY_DATA data = _param as S_RECV_GUILD_READY_DATA;
	
		// 가입에 대한 길드 정보
		MgrGVPlayer.GUILD.InitSTD			( data.GET_GUILD_STD() );
		MgrGVPlayer.GUILD.InitRanking		( data.GET_GUILD_RANKING() );
		MgrGVPlayer.GUILD.InitBBSLog		( data.GET_GUILD_BBS() );
		MgrGVPlayer.GUILD.InitGuildBoss		( data.GOLDEN_LEAF, data.GUILD_BOSS_RANK );

		MgrScene.SetNext( (int)E_SYS_SCENE.GUILD );

		return(true);
	}
	
	//------------------------------

	// 길드 공개여부 변경 처리 사항
	protected bool CB_GUILD_ORGANIZE_S(E_PROTO _proto, object _param)
	{
		S_RECV_GUILD_ORGANIZE_DATA data = _param as S_RECV_GUILD_ORGANIZE_DATA;
		
		// 가입에 대한 길드 정보
		MgrGVPlayer.GUILD.InitSTD( data.GET_GUILD_STD() );

		MakeGuildParts( MgrGVPlayer.GUILD.STATE, MgrGVPlayer.GUILD.PERMIT );
	
		return(true);
	}
	
	// 길드 공개 여부 Y/N
	protected void CB_CHANGE_GUILD_PRIVATE_FLAG_YN(object _param)
	{
		S_SEND_GUILD_ORGANIZE_DATA data = new S_SEND_GUILD_ORGANIZE_DATA();
		
		data.COMMAND = ( int )E_GUILD_ORGANIZE_COM.CHANGE_GUILD_PERMIT;
		data.PARAM = ( int )_param;
		
		MgrGVProtcol.Send(E_PROTO.GUILD_ORGANIZE, data);
	}
	
	/// <summary>
	/// Destroys the previous guild label and button first, so it can run again after each organize
	/// reply. ID_BTN_GUILD is a text button when the player has joined and a checkbox otherwise,
	/// and FUNC_BTN_GUILD handles both.
	/// </summary>
	protected void MakeGuildParts( E_GUILD_PLAYER_STATE eState, E_GUILD_PERMIT ePermit )
	{
		// 길드 공개여부 초기화.
		MgrWnd.FindDestroy( ID_LBL_GUILD );
		MgrWnd.FindDestroy( ID_BTN_GUILD );
		m_eGuildState	= eState;
		m_eGuildPermit	= ePermit;
						
		string	str_guild		= string.Empty;
		string	str_guild_text	= string.Empty;
			
		// 유저가 길드에 가입 돼 있을 경우 -------------------------------------------------------
		if( m_eGuildState == E_GUILD_PLAYER_STATE.JOINED )
		{
			// The guild name comes from the original profile data, not from MgrGVPlayer.GUILD.
			S_RECV_PROFILE_READY_DATA	pd	= GetParam<S_RECV_PROFILE_READY_DATA>();

			str_guild		= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SCENE_TITLE);

			// 길드 이름
			str_guild_text	= pd.GUILD_NAME;
			int	x = 468;
			int	y = Y_RENAME;
			int	w = 108;
			int	h = BTN_PREMIUM_H;

			IWBtnBtn btnGuildParam = new IWBtnBtn( ID_BTN_GUILD, 1, x, y, w, h, this );
			btnGuildParam.TITLE = str_guild;
			GVWndIconLblBtn.CreateFunc( btnGuildParam );

			// The button stays visible but is enabled only when IsOpenGuild allows it.
			if( IsOpenGuild() == true )
			{
				MgrWnd.Find( ID_BTN_GUILD ).SetEnable( true, true );
			}
			else
			{
				MgrWnd.Find( ID_BTN_GUILD ).SetEnable( false, true );
			}

			// 이름 텍스트
			int		lx = x + w;
			int		ly = 24;

			InfoWndLbl lblPlayerLV = new InfoWndLbl(ID_LBL_GUILD, str_guild_text, DefsCol.UI, lx, ly, MgrSystem.FS_W20, this);

			MgrWnd.CreateLbl( lblPlayerLV );				
		}
		// 길드에 가입 되어 있지 않을 경우 -------------------------------------------------------
		else
		{
			// 공개
			if( m_eGuildPermit == E_GUILD_PERMIT.OFFER_DENY ) 
			{
				str_guild		= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_PROFILE_GUILD_PERMIT_BUTTON_N);
				str_guild_text	= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_PROFILE_GUILD_PERMIT);
			}
			// 비공개
			else
			{
				str_guild		= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_PROFILE_GUILD_PERMIT_BUTTON_Y);
				str_guild_text	= MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_PROFILE_GUILD_PERMIT);
			}

			int	x = 478;
			int	y = 16;
			int	w = 42;
			int	h = 42;

			InfoWnd info = new InfoWnd(ID_BTN_GUILD, x, y, w, h, this);
			// Shown checked when the permit is OFFER_DENY. Auto-check is off, so the shown state
			// comes from m_eGuildPermit and changes when this method rebuilds it.
			GVWndCheck d = GVWndCheck.CreateFunc( info );
			
			d.Check	( m_eGuildPermit == E_GUILD_PERMIT.OFFER_DENY );
			d.SetAutoChk	( false );

			// 이름 텍스트
			int		lx = x + 48;
			int		ly = 24;

			InfoWndLbl lblPlayerLV = new InfoWndLbl(ID_LBL_GUILD, str_guild_text, DefsCol.UI, lx, ly, MgrSystem.FS_W20, this);

			MgrWnd.CreateLbl( lblPlayerLV );				
		}
	}
	
	
	// 길드 버튼을 오픈해도 되는지 체크
	protected bool IsOpenGuild()
	{
		if( TBL_TUTORIAL.IsOpen( TBL_TUTORIAL.E_COM_TBL.GUILD ) == false ) return( false );

		if( MgrGVPlayer.EVENT_LIST.CURRENT_ID != 0 ) return( false );

		int fromPointID = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT fromPoint = MgrGVFix.FindDataPoint( fromPointID );
		if( null == fromPoint || fromPoint.KIND == 0 || fromPoint.KIND != 1 ) return( false );
		
		return( true );
	}

	//-------------------------------------------------------------------------------------------------
	// 프리미엄 서비스 윈도우 띄우기
	protected bool FUNC_BTN_PREMIUM_SERVICE(int _type, object _param)
	{
		// Hides the left menu if it exists and is showing, then opens the premium service list at
		// WND_PREMIUM_X with an expand animation.
		if( _type == (int)E_COMMAND_TYPE.COMMAND ) 
		{
			// 좌측 UI 닫기
			WndBase covShow = MgrWnd.Find((int)E_USER_CTRL.WND_MENU);
			if( null != covShow && covShow.IsShow() ) {
				covShow.Hide();
			}

			int x = WND_PREMIUM_X;
			int y = 0;
			int w = GVWndPremiumServiceList.CalcWidth();
			int h = GVWndPremiumServiceList.CalcHeight();
			
			InfoWnd inMain = new InfoWnd(ID_WND_PREMIUM_SERVICE_LIST, x, y, w, h, this);
			inMain.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
			MgrWnd.CreateWindow<GVWndPremiumServiceList>( inMain );

			return(true);
		}
		
		return(false);
	}

	// 프리미엄 서비스 윈도우 종료
	protected bool FUNC_WND_PREMIUM_SERVICE_LIST(int _type, object _param)
	{
		// On command type 23, the list is destroyed and, if the window found under ID 27 is a
		// GVWndProfile, its main page is shown again.
		if ( _type == 23 ) 
		{
			MgrWnd.FindDestroy(ID_WND_PREMIUM_SERVICE_LIST);

			GVWndProfile wnd = MgrWnd.Find( 27 ) as GVWndProfile;
			if ( null != wnd ) wnd.ShowWithMainPage();

			return(true);
		}

		return(false);
	}
		
	//-------------------------------------------------------------------------------------------------
	// 이름 변경

	// 이름 변경 컨트롤 만들기
	protected void MakeRenameInput()
	{
		// Destroys any previous rename window first, so reopening after a rejected name leaves
		// only one. It is created as a modal slave with an empty string as its starting parameter.
		MgrWnd.FindDestroy(ID_WND_RENAME);

		int x = 300;
		int y = 217;
		int w = GVWndPlayerRename.CalcWidth();
		int h = GVWndPlayerRename.CalcHeight();
		InfoWnd inRename = new InfoWnd(ID_WND_RENAME, x, y, w, h, this);
		inRename.PARAM = string.Empty;
		inRename.PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true );
		inRename.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateModal<GVWndPlayerRename>( inRename, null, true );
	}

	// 이름 변경
	protected bool FUNC_BTN_PLAYER_RENAME(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// The handler is registered before the modal is created, so the modal's commands reach
			// FUNC_WND_RENAME.
			RegCommand( ID_WND_RENAME, FUNC_WND_RENAME );

			MakeRenameInput();

			return(true);
		}
		
		return(false);
	}

	// 이름 변경 커맨드
	protected bool FUNC_WND_RENAME(int _type, object _param)
	{
		switch ( _type )
		{
		// 접근승인
		case (int)GVWndPlayerRename.E_COM.INPUT:
			{
				// The modal closes before any check, so a shortage or an empty name ends the
				// attempt. For example, 80 jewels against the cost of 100 opens the shop prompt,
				// and Yes sends SHOP_READY.
				MgrWnd.CloseModal(true);

				// 재화가 부족 하면..
				if( MgrGVPlayer.STATUS.JEWEL_TOTAL < PLAYER_RENAME_COST ) {
					// 골드 충전 메세지
					string m = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);		// "스타듀리움 재화가 부족합니다. 충전소로 이동하시겠습니까"
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, m, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001), MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002),DefsCol.UI), CB_SHOP_CONFIRM_YES, null);

					return( true );
				}

				string newName = _param.ToString();
				// An empty name sends nothing.
				if( newName == string.Empty ) return( true );

				S_SEND_PLAYER_RENAME_DATA	snd	= new S_SEND_PLAYER_RENAME_DATA();
				snd.PLAYER_RENAME				= newName;
				MgrGVProtcol.Send(E_PROTO.PLAYER_RENAME, snd);

				return( true );
			}

		// 취소
		case (int)GVWndPlayerRename.E_COM.RETURN:
			{
				MgrWnd.CloseModal(true);
				return(true);
			}
		}

		return(false);
	}

	// 상점으로 이동
	protected void CB_SHOP_CONFIRM_YES( object _param ) {
		MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
	}

	/// <summary>
	/// A rejected name shows a notice formatted with a minimum length of 6, and its confirm reopens
	/// the rename input. On success the name and both jewel counts are stored before the completion
	/// dialog, whose buttons both call FUNC_REFRESH.
	/// </summary>
	protected bool CB_PLAYER_RENAME_S(E_PROTO _proto, object _param)
	{
		S_RECV_PLAYER_RENAME_DATA data = _param as S_RECV_PLAYER_RENAME_DATA;

		bool	bRes	= data.RESULT;
		if( !bRes ) {
			byte minLen = 6;	// Fixture check
			string m = MgrGVFix.GetMes(E_SYS_MES.General_MSG_INIT_USERNAME_NOT_WRONG, minLen.ToString());

			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, m, DefsCol.UI, null);

			GVWndYesNo.Create(param, FUNC_RESTART, null);

			return( true );
		}

		MgrGVPlayer.STATUS.SetName( data.PLAYER_NAME );
		MgrGVPlayer.STATUS.SetJewel( data.PLAYER_JEWEL_FREE, data.PLAYER_JEWEL_PURCHASED );
		GVWndPlayerStatus.NotifyUpdate();

		string title = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_CHANGE_NAME_COMPLETE);
		WndParamYesNo param1 = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, title, DefsCol.UI, null);
		GVWndYesNo.Create(param1, FUNC_REFRESH, FUNC_REFRESH);

		return(true);
	}

	protected void FUNC_RESTART(object _param) {
		MakeRenameInput();
	}

	/// <summary>
	/// Runs after the status already holds the new name, so both the label and the footer read it
	/// from MgrGVPlayer.STATUS.
	/// </summary>
	protected void FUNC_REFRESH(object _param) {
		UpdateName();
		UpdateFooter();
	}

	/// <summary>
	/// Rewrites the footer guide message using the player's current name.
	/// </summary>
	protected void UpdateFooter() {
		GVWndFooter wndFooter = MgrWnd.Find( 16 ) as GVWndFooter;	// @@ 헐.. 상수값이네.... ㅡ0ㅡ;;
		wndFooter.ChangeGuideMsg( MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_04, MgrGVPlayer.STATUS.NAME) );
	}

	/// <summary>
	/// Replaces the name label with a fresh one and a new nation icon. It builds a new m_Sizer that
	/// repeats the opening steps of the OnCreate layout with the same origin, so the name lands
	/// where it was before.
	/// </summary>
	protected void UpdateName() {
		WndLbl lbl = MgrWnd.Find(ID_LBL_NAME) as WndLbl;
		if( null != lbl ) {
			MgrWnd.FindDestroy(ID_LBL_NAME);
		}

		// 국가 아이콘
		int iconID = S_FIX_NATION.GetIconID( MgrGVPlayer.KINGDOM.ID );
		IWIconSpr icon = new IWIconSpr(iconID, 0, 0, 34, 34, this);

		// 유저 네임
		InfoWndLbl lblNation = new InfoWndLbl(ID_LBL_NAME, MgrGVPlayer.STATUS.NAME, DefsCol.UI, MgrSystem.FS_W16, this);

		m_Sizer = new WndSizer();
		
		m_Sizer.BeginVertical();
		
		m_Sizer.BeginHorizontal();
		
		m_Sizer.Insert(WndSprite.CreateFunc, icon);
		
		m_Sizer.InsertHBlank( 5 );
		
		m_Sizer.BeginVertical();
		
		m_Sizer.InsertVBlank( 8 );
		m_Sizer.Insert(WndLbl.CreateFunc, lblNation );

		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();
		
		m_Sizer.Create( 40, Y_RENAME );
	}

}
