/*
 * Builds and runs the read-only profile window for another player. OnCreate reads the
 * GVWPProfileOther parameter and lays out the name, ID, level, battle record, mission count,
 * self-introduction and three ranking rows; when the rental holds a ship it also adds the ship, up
 * to three cards and the friend, block and guild controls. Button handlers open a GVWndYesNo
 * confirmation whose yes-callback sends FRIEND_REQUEST, BLOCK_REQUEST or GUILD_ORGANIZE. The last
 * friend or block action is kept in a field so the success callback can refresh the shared player
 * lists and rebuild the buttons. Guild detail and member lists open as modal windows over this
 * one.
 */
using UnityEngine;

public class GVWndProfileOther : WndBase
{
	public enum E_COM : int
	{
		INVALID = 22,
		/// <summary>
		/// Value posted to this window's own ID by the close button, by a guild join update and by
		/// a successful guild offer.
		/// </summary>
		CLOSE			= 23,				// 어떤 뎁스에서도 종료
	}

	private const int BAR_WIDTH = 147;
	private const int BAR_HEIGHT = 14;

	//버튼.
	int ID_EDIT_INTRODUCE	= MgrWnd.GetNewWindowID();	

	/// <summary>
	/// Each ID field takes a fresh value from MgrWnd.GetNewWindowID when an instance is built, so
	/// two profile windows never share button IDs; the make-button methods destroy by these IDs
	/// before rebuilding.
	/// </summary>
	int ID_BTN_FRIEND_1 = MgrWnd.GetNewWindowID();
	int ID_BTN_FRIEND_2 = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Request most recently sent by a friend button; CB_FRIEND_REQUEST_S reads its TARGET, REQUEST
	/// and NAME, so it must be set before MgrGVProtcol.Send.
	/// </summary>
	GVTPFriendBtn m_rLastRequest = null;

	int ID_BTN_CLOSE 		= MgrWnd.GetNewWindowID();

	int ID_BTN_GUILD_1 = MgrWnd.GetNewWindowID();
	int ID_BTN_GUILD_2 = MgrWnd.GetNewWindowID();
	int ID_WND_GUILD = MgrWnd.GetNewWindowID();
	int ID_WND_GUILD_MEMBER = MgrWnd.GetNewWindowID();
	int ID_LBL_GUILD    = MgrWnd.GetNewWindowID();
	int ID_BTN_BLOCK = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Block action chosen in FUNC_BTN_BLOCK, kept for CB_BLOCK_REQUEST_S to pick the message and
	/// rebuild the buttons.
	/// </summary>
	GVTPBlockBtn m_rBlock = null;

	/// <summary>
	/// Where the profile was opened from; OnCreate uses it to choose which buttons appear and
	/// MakeGuildLink uses it to pick the link position.
	/// </summary>
	GVWPProfileOther.E_COM m_eFrom = GVWPProfileOther.E_COM.OTHER;

	/// <summary>
	/// A nonzero value makes MakeGuildBtn show the guild invite button; OnCreate copies it from the
	/// profile data before MakeGuildBtn runs.
	/// </summary>
	byte  m_nGuildFlag = 0x00;

	/// <summary>
	/// StarT
	/// </summary>
	public void Start()
	{
	}

	/// <summary>
	/// Update
	/// </summary>
	public void Update()
	{
		// Forwards to the WndBase update; this class adds no per-frame work of its own.
		base.Update();
	}

	/// <summary>
	/// Everything is built from the profile data in the parameter. The order matters: windows are
	/// created, commands and protocol callbacks are registered, and base.OnCreate runs last.
	/// </summary>
	public override void OnCreate()
	{
		GVWPProfileOther p = GetParam<GVWPProfileOther>();
		S_RECV_OTHER_PROFILE_READY_DATA rRecvOtherProfileReadyData = p.PARAM;
		m_eFrom = p.FROM;


		// 나가기 버튼.
		int EXT_W        = 143;
		// The close button sits at the top right just above the window: with a width of 951 its x
		// is 951 - 143 = 808 and its y is -49.
		int EXT_H        = 49;

		InfoWnd swBase;
		swBase = new InfoWnd(ID_BTN_CLOSE, CalcWidth() - EXT_W , -EXT_H, 0, 0, this );
		GVWPComBtn rb = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME));
		swBase.PARAM = rb;
		GVWndComBtn.CreateFunc(swBase);

		// 대륙.
		int nContinentIconID = S_FIX_NATION.GetIconID(rRecvOtherProfileReadyData.PROFILE_NATION);
		IWIconSpr swContinentIcon = new IWIconSpr(nContinentIconID, 0, 0, 32, 32, this);

		// 이름.
		InfoWndLbl swName = new InfoWndLbl(rRecvOtherProfileReadyData.PROFILE_NAME, DefsCol.UI, MgrSystem.FS_W16, this);

		// ID.
		int nPLAYER_ID = rRecvOtherProfileReadyData.RENTAL_PLAYER_ID[(0)];
		// The label joins five message strings around the first rental player ID, in the order
		// left bracket, ID text, middle dot, number, right bracket.
		string strID = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEFT_BRACKET) + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_ID) + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MIDDLE_DOT) + nPLAYER_ID + MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_RIGHT_BRACKET);
		InfoWndLbl swID = new InfoWndLbl(strID, DefsCol.UI, MgrSystem.FS_W16, this);

		// Lv.
		string strLevel = MgrGVFix.GetMes( E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006, rRecvOtherProfileReadyData.PROFILE_LEVEL.ToString() );
		InfoWndLbl swLevel = new InfoWndLbl(strLevel, DefsCol.UI, MgrSystem.FS_W16, this);

		// HLine.
		InfoWnd swHLine0 = new InfoWnd(425, 10, this);
		InfoWnd swHLine1 = new InfoWnd(425, 10, this );

		// Record.
		InfoWndLbl swRecordTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_08), DefsCol.UI, MgrSystem.FS_W16, this);
		int nWinCount = rRecvOtherProfileReadyData.PROFILE_BTL_RECORD[(1)];
		// Losses are index 0 minus index 1; for a record of 30 and 12 this shows 12 wins and 18
		// losses.
		int nLoseCount = rRecvOtherProfileReadyData.PROFILE_BTL_RECORD[(0)] - rRecvOtherProfileReadyData.PROFILE_BTL_RECORD[(1)];
		InfoWndLbl swWinCount = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_WINS, nWinCount.ToString()), DefsCol.UI, MgrSystem.FS_W14, this);
		InfoWndLbl swLoseCount = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LOSE, nLoseCount.ToString()), DefsCol.UI, MgrSystem.FS_W14, this);

		// Mission.
		IWIconSpr swMissionIcon = new IWIconSpr(282, 0, 0, 24, 24, this);
		// The mission icon is a fixed sprite shown at 24x24 beside the mission title and count.
		InfoWndLbl swMissionTitle = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CHART_MISSION), DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl swBossCount = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SHEETS,rRecvOtherProfileReadyData.PROFILE_CHART_DOMINATE_NUM.ToString()), DefsCol.UI, MgrSystem.FS_W14, this);

		// Stored before MakeGuildBtn is called further down, because that method reads this field
		// rather than the profile data.
		m_nGuildFlag = rRecvOtherProfileReadyData.PROFILE_GUILD_FLAG;

		// 선박.
		S_UT_RENTAL rRental = rRecvOtherProfileReadyData.GET_RENTAL();
		// Only a rental with at least one ship ID builds the ship row and the friend, block and
		// guild controls; without one these buttons are never created.
		if(rRental.SHIP_ID.Length > 0) {
			int SW = 72;
			int SFW = 80;
			int SFX = 103;
			int BTNX = 184;
			S_FIX_SHIP_BASE rFix = MgrGVFix.FindDataShipBase(rRental.SHIP_ID[(0)]);
			if(null == rFix)
				return;

			// The ship icon gets its own window ID so it can be found again after the sizer
			// creates it, to attach the rental badge.
			int nShipIconID = MgrWnd.GetNewWindowID();
			IWShipSpr swShipIcon = new IWShipSpr(nShipIconID, (int)rFix.IMAGE_ID, 0, 0, SW, SW, this);
			swShipIcon.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true);
		
			// Card lookups can return null; a missing card leaves an empty face param and an
			// 80-wide blank in the layout instead of a face window.
			S_FIX_CARD rCardAP = MgrGVFix.GetArrayCard().FindByID(rRental.AP_ID[(0)]);
			S_FIX_CARD rCardBP = MgrGVFix.GetArrayCard().FindByID(rRental.BP_ID[(0)]);
			S_FIX_CARD rCardCP = MgrGVFix.GetArrayCard().FindByID(rRental.CP_ID[(0)]);
			
			// Each face shows the card image, rarity rank, level from the rental, and break count
			// set right after construction.
			InfoWnd swCardFaceA = new InfoWnd(0, 0, SFW, SFW, this);
			if(null != rCardAP)
        	{
				swCardFaceA.PARAM = new GVWPFFace(rCardAP.IMAGE_ID, rCardAP.GetRareRank(), rRental.AP_LV[0], 0, true, false, E_BATTLE_SIDE.INVALID);
            	((GVWPFFace)swCardFaceA.PARAM).SetBreakCount(rRental.AP_BREAK_COUNT[0]);
			}
			else
			{
				swCardFaceA.PARAM = new GVWPFFace(0,0,0,0);
			}
			InfoWnd swCardFaceB = new InfoWnd(0, 0, SFW, SFW, this);
			if(null != rCardBP)
			{
				swCardFaceB.PARAM = new GVWPFFace(rCardBP.IMAGE_ID, rCardBP.GetRareRank(), rRental.BP_LV[0], 0, true, false, E_BATTLE_SIDE.INVALID);
				((GVWPFFace)swCardFaceB.PARAM).SetBreakCount(rRental.BP_BREAK_COUNT[0]);
			}
			else
			{
				swCardFaceB.PARAM = new GVWPFFace(0,0,0,0);
			}
			InfoWnd swCardFaceC = new InfoWnd(0, 0, SFW, SFW, this);
			if(null != rCardCP)
			{
				swCardFaceC.PARAM = new GVWPFFace(rCardCP.IMAGE_ID, rCardCP.GetRareRank(), rRental.CP_LV[0], 0, true, false, E_BATTLE_SIDE.INVALID);
				((GVWPFFace)swCardFaceC.PARAM).SetBreakCount(rRental.CP_BREAK_COUNT[0]);
			}
			else
			{
				swCardFaceC.PARAM = new GVWPFFace(0,0,0,0);
			}

			// Ship row layout: ship icon, a 10 gap, then three 80-wide slots separated by 5 gaps.
			// A blank of the same width stands in for a missing card so later slots keep their x
			// positions.
			m_Sizer = new WndSizer();
			m_Sizer.BeginVertical();
				m_Sizer.BeginHorizontal();
					m_Sizer.Insert(GVWndFStill.CreateFunc, swShipIcon);
					m_Sizer.InsertHBlank(10);
				if(null != rCardAP)
					m_Sizer.Insert(GVWndFFace.CreateFunc, swCardFaceA);
				else
					m_Sizer.InsertHBlank(SFW);
					m_Sizer.InsertHBlank(5);
				if(null != rCardBP)
					m_Sizer.Insert(GVWndFFace.CreateFunc, swCardFaceB);
				else
					m_Sizer.InsertHBlank(SFW);
					m_Sizer.InsertHBlank(5);
				if(null != rCardCP)
					m_Sizer.Insert(GVWndFFace.CreateFunc, swCardFaceC);
				else
					m_Sizer.InsertHBlank(SFW);
				m_Sizer.EndHorizontal();
			m_Sizer.EndVertical();
			
			// The row is placed at (103, 184). m_Sizer is then replaced by a new sizer for the
			// main layout further down.
			m_Sizer.Create(SFX, BTNX);
			
			// The lookup comes after m_Sizer.Create so that the window built from swShipIcon
			// exists; if it is not found, no badge is added.
			WndBase wndBase	= MgrWnd.Find(nShipIconID);
			if (null != wndBase)
			{
				int BTN_X = -6;
				int BTN_Y = -6;
				int BTN_W = 36;
				int BTN_H = 18;
				// A rental-number badge is created as a SLAVE child of the ship icon at offset
				// (-6, -6), and an 18x18 icon is placed inside it.
				IWBtnSpr btnSpr = new IWBtnSpr((int)E_SYS_BTN.RENTAL_NUM, BTN_X, BTN_Y, BTN_W, BTN_W, wndBase);
				btnSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
				WndBase wb= MgrWnd.CreateSpr(btnSpr);
	
				int iS = 30;
				IWIconSprC iconBtn = new IWIconSprC(MgrWnd.GetNewWindowID(), iS, -1, -1, BTN_H, BTN_H, wb);
				MgrWnd.CreateSpr(iconBtn);
			}

			// The friend button is left out when the profile was opened from the block list.
			if(p.FROM != GVWPProfileOther.E_COM.BLOCK)
			{
				MakeFriendBtn(rRecvOtherProfileReadyData.RENTAL_PLAYER_ID[(0)], rRecvOtherProfileReadyData.PROFILE_NAME);
			}
			
			// The block button appears only when the origin is neither INVALID nor OTHER.
			if(p.FROM != GVWPProfileOther.E_COM.INVALID && p.FROM != GVWPProfileOther.E_COM.OTHER)
			{
				MakeBlockBtn(rRecvOtherProfileReadyData.RENTAL_PLAYER_ID[(0)], rRecvOtherProfileReadyData.PROFILE_NAME);
			}

			MakeGuildBtn(rRecvOtherProfileReadyData.RENTAL_PLAYER_ID[(0)], rRecvOtherProfileReadyData.PROFILE_NAME);

			// The guild link is built from the guild search record; MakeGuildLink does nothing
			// when that record is null or has no ID.
			MakeGuildLink(rRecvOtherProfileReadyData.GET_GUILD_SEARCH());
		}

		// Introduce.
		int EDIT_W = 35;		
		// The self-introduction box is a read-only multi-line edit; its text is passed both
		// through ChildParamEdit and through SetText after creation.
		int EDIT_H = 295;
		int EDIT_X = 525;
		int EDIT_Y = 140;
		int FS_EDIT = 4;
		
		InfoWnd swEdit;
		swEdit = new InfoWnd(ID_EDIT_INTRODUCE, EDIT_W, EDIT_H, EDIT_X, EDIT_Y, this);
		// The edit box uses a 16 font with the introduction text; the last two values are offsets
		// into ChildParamEdit.
		swEdit.PARAM = new ChildParamEdit(MgrSystem.FS_W16,rRecvOtherProfileReadyData.PROFILE_SELF_INTRODUCE,6,-2);
		ChildEdit cEdit = MgrWnd.CreateEdit(swEdit);
		// The length limit is applied even though editing is switched off two lines below.
		cEdit.SetMaxChars(DefsLimit.PLAYER_MAX_SELF_INTRODUCTION);
		cEdit.SetMultiLine(FS_EDIT, 515);
		cEdit.SetEnableEdit(false);
		cEdit.ChangeBackground( MgrWnd.Inst.PATH_FRAME_CHILD );
		cEdit.SetText( rRecvOtherProfileReadyData.PROFILE_SELF_INTRODUCE );

		int X1 = 487;
		int X2 = 673;
		int X3 = 758;
		int Y = 94;

		int X4 = 801;
		int Y5 =	96;

		InfoWndLbl swRakingLabel11 = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_15 ), DefsCol.UI, X1, Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(swRakingLabel11);

		InfoWndLbl swRakingLabel12 = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_16 ), DefsCol.UI, X2, Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(swRakingLabel12);
		
		InfoWndLbl swRakingLabel13 = new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER ), DefsCol.UI, X3, Y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(swRakingLabel13);

		// DateTime.Parse throws a FormatException if the server string cannot be parsed, which
		// stops the rest of OnCreate.
		System.DateTime rDT = System.DateTime.Parse( rRecvOtherProfileReadyData.RANKING_HOUR_UPDATE_DATE );
		// The minute is padded to two digits, so 9 hours and 5 minutes shows as 9:05; the hour is
		// not padded.
		string UPDATE_HOUR = string.Format("{0}:{1:00}", rDT.Hour, rDT.Minute );
		InfoWndLbl swRakingHour = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_27, UPDATE_HOUR ), DefsCol.UI, X4, Y5, MgrSystem.FS_W14, this);
		MgrWnd.CreateLbl(swRakingHour);
		
		// Three ranking rows are drawn in order 1 to 3; each row's y and even/odd color come from
		// the order passed here.
		CreateRankingLabel(E_RANKING_RANKING_KIND.RANKING_BATTLE_POINT, 1);
		CreateRankingLabel(E_RANKING_RANKING_KIND.RANKING_TRADE, 2);
		CreateRankingLabel(E_RANKING_RANKING_KIND.RANKING_HELP_POINT, 3);
		
		// CARO
		m_Sizer = new WndSizer();
		// Main layout: nation icon with name and ID, then level, then record and mission columns,
		// then two horizontal rules. The flex blanks position items inside the window, and the
		// whole layout is created at (40, 20).
		m_Sizer.BeginVertical();
			m_Sizer.BeginHorizontal();
				m_Sizer.Insert(WndSprite.CreateFunc, swContinentIcon);
				m_Sizer.InsertHBlank(5);
				m_Sizer.BeginVertical();
					m_Sizer.InsertVBlank(8);
					m_Sizer.Insert(WndLbl.CreateFunc, swName);
					m_Sizer.InsertFlexVBlank(34);
					m_Sizer.Insert(WndLbl.CreateFunc, swID);
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();

			m_Sizer.InsertFlexVBlank(61);
			m_Sizer.BeginHorizontal();
				m_Sizer.InsertFlexHBlank(30);
				m_Sizer.Insert(WndLbl.CreateFunc, swLevel);
			m_Sizer.EndHorizontal();
			
			m_Sizer.InsertFlexVBlank(101);
			m_Sizer.BeginHorizontal();
				m_Sizer.InsertFlexHBlank(30);
				m_Sizer.Insert(WndLbl.CreateFunc, swRecordTitle);
				m_Sizer.BeginVertical();
					m_Sizer.InsertFlexR(WndLbl.CreateFunc, swWinCount, 207);
					m_Sizer.InsertFlexR(WndLbl.CreateFunc, swLoseCount, 207);
				m_Sizer.EndVertical();
				m_Sizer.InsertFlexHBlank(243);
				m_Sizer.BeginVertical();
					m_Sizer.InsertFlexVBlank(96);
					m_Sizer.Insert(WndSprite.CreateFunc, swMissionIcon);
				m_Sizer.EndVertical();
				m_Sizer.BeginVertical();
					m_Sizer.InsertHBlank(5);
					m_Sizer.Insert(WndLbl.CreateFunc, swMissionTitle);
					m_Sizer.InsertFlexR(WndLbl.CreateFunc, swBossCount, 415);
				m_Sizer.EndVertical();
			m_Sizer.EndHorizontal();

			m_Sizer.InsertFlexVBlank(146);
			m_Sizer.BeginHorizontal();
				m_Sizer.InsertFlexHBlank(23);
				m_Sizer.Insert(GVWndHLine.CreateFunc, swHLine0);
			m_Sizer.EndHorizontal();
			m_Sizer.InsertFlexVBlank(256);
			m_Sizer.BeginHorizontal();
				m_Sizer.InsertFlexHBlank(23);
				m_Sizer.Insert(GVWndHLine.CreateFunc, swHLine1);
			m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();

		m_Sizer.Create(40, 20);
		
		// The window found by that ID is cast to GVWndFooter, and its guide line is set to a
		// message built from the profile name; if the cast fails, the call on the result throws.
		GVWndFooter wndFooter = MgrWnd.Find(16) as GVWndFooter;
		wndFooter.ChangeGuideMsg( MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_PRIFILE_04, rRecvOtherProfileReadyData.PROFILE_NAME ) );
		
		// Only the close button is registered here; the friend, block and guild buttons register
		// their own commands when they are built.
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		// Server replies for friend, guild-offer and block requests are routed to the success and
		// failure callbacks below; GUILD_ORGANIZE has no failure callback.
		MgrGVProtcol.RegCallBack(E_PROTO.FRIEND_REQUEST, CB_FRIEND_REQUEST_S, CB_FRIEND_REQUEST_F);
		MgrGVProtcol.RegCallBack(E_PROTO.GUILD_ORGANIZE, CB_GUILD_ORGANIZE_S, null);
		MgrGVProtcol.RegCallBack(E_PROTO.BLOCK_REQUEST, CB_BLOCK_REQUEST_S, CB_BLOCK_REQUEST_F);		

		base.OnCreate();
	}

	/// <summary>
	/// A press posts CLOSE to this window; any other command type is returned as false.
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;		
	}

	//
	public static int CalcWidth()
	{
		// Fixed window width, also used to place the close button; the height below is fixed at
		// 460.
		return 951;
	}
	
	public static int CalcHeight()
	{
		return 460;
	}

	/// <summary>
	/// Rebuilds the friend buttons from the current FRIEND_LIST and BLOCK_LIST. It is called at
	/// creation and again after friend or block replies, so it first destroys any previous buttons
	/// by ID.
	/// </summary>
	protected void MakeFriendBtn(int nTargetID, string strName)
	{
		MgrWnd.FindDestroy(ID_BTN_FRIEND_1);
		MgrWnd.FindDestroy(ID_BTN_FRIEND_2);

		// A blocked target gets no friend buttons at all, but the old ones are already destroyed,
		// so blocking removes them.
		if(MgrGVPlayer.BLOCK_LIST.IsBlock(nTargetID))
			return;

		// Both IDs share one handler; the action performed comes from the GVTPFriendBtn param
		// attached to each button.
		RegCommand(ID_BTN_FRIEND_1, FUNC_BTN_FRIEND);
		RegCommand(ID_BTN_FRIEND_2, FUNC_BTN_FRIEND);

		int nLeft = 283;
		int nLeft2 = nLeft;
		int nTop = 20;
		int DY = 70;
		int nLblW = 158;
		int nLblH = 37;
		// Check
		bool bExist = false;
		GVSPItemFriend rFriend = null;
		// A linear search over the friend array; the loop stops on the first entry whose PLAYER_ID
		// matches the target.
		foreach(S_INFO_FRIEND rInfo in MgrGVPlayer.FRIEND_LIST.FRIEND_ARRAY)
		{
			rFriend = new GVSPItemFriend( rInfo, false );
			if(nTargetID == rFriend.FRIEND.PLAYER_ID)
			{
				bExist = true;
				break;
			}
		}

		// A non-friend gets an apply button, which is disabled once the list already holds 100 or
		// more entries.
		if(false == bExist)
		{
			IWBtnBtn rIWBtn = new IWBtnBtn(ID_BTN_FRIEND_1, 1, nLeft, nTop, nLblW, nLblH, this);
			rIWBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_APPLY);
			WndBase rWndBase = GVWndIconLblBtn.CreateFunc(rIWBtn);
			rWndBase.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.FRIEND_REQUEST, nTargetID, strName));

			if(MgrGVPlayer.FRIEND_LIST.GetFriendCount() >= 100)
			{
				rWndBase.SetEnable(false, true);
			}
		}
		else if (null != rFriend)
		{
			// For a listed player the status picks the button: FRIEND shows delete, PENDING shows
			// withdraw, and BEEN_REQUESTED shows accept plus deny. Any other status shows no
			// button.
			switch (rFriend.FRIEND.STATUS)
			{
				case E_FRIEND_STATUS.FRIEND:
				{
					IWBtnBtn rIWBtn	  = new IWBtnBtn(ID_BTN_FRIEND_1, 1, nLeft, nTop, nLblW, nLblH, this);
					rIWBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_DELETE);
					WndBase rWndBase     = GVWndIconLblBtn.CreateFunc(rIWBtn);
					rWndBase.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.FRIEND_REMOVE, rFriend.FRIEND.PLAYER_ID, rFriend.FRIEND.NAME));
					break;
				}
				case E_FRIEND_STATUS.PENDING:
				{
					IWBtnBtn rIWBtn	  = new IWBtnBtn(ID_BTN_FRIEND_1, 1, nLeft, nTop, nLblW, nLblH, this);
					rIWBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_WITHDRAW);
					WndBase rWndBase     = GVWndIconLblBtn.CreateFunc(rIWBtn);
					rWndBase.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.CANCLE_REQUEST, rFriend.FRIEND.PLAYER_ID, rFriend.FRIEND.NAME));
					break;
				}
				case E_FRIEND_STATUS.BEEN_REQUESTED:
				{
					IWBtnBtn rIWBtn	  = new IWBtnBtn(ID_BTN_FRIEND_1, 1, nLeft, nTop, nLblW, nLblH, this);
					rIWBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_ACCEPT);
					WndBase lbl = GVWndIconLblBtn.CreateFunc(rIWBtn);
					lbl.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.ACCEPT, rFriend.FRIEND.PLAYER_ID, rFriend.FRIEND.NAME));

					// The deny button uses the second ID and is placed at y 70, below the accept
					// button at y 20, in the same column.
					IWBtnBtn rIWBtnNo	  = new IWBtnBtn(ID_BTN_FRIEND_2, 1, nLeft2, DY, nLblW, nLblH, this);
					rIWBtnNo.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_DENY);
					WndBase rWndBase	 = GVWndIconLblBtn.CreateFunc(rIWBtnNo);
					rWndBase.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.REFUSE, rFriend.FRIEND.PLAYER_ID, rFriend.FRIEND.NAME));
					break;
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the single block button; its label and GVTPBlockBtn type switch between add and
	/// remove depending on whether BLOCK_LIST already holds the target.
	/// </summary>
	protected void MakeBlockBtn(int nTargetID, string strName)
	{
		MgrWnd.FindDestroy(ID_BTN_BLOCK);

		RegCommand(ID_BTN_BLOCK, FUNC_BTN_BLOCK);
		
		int nLeft = 450;
		int nTop = 20;
		int nLblW = 158;
		int nLblH = 37;

		// The button is placed at (450, 20) with a size of 158x37, to the right of the friend
		// buttons at x 283.
		IWBtnBtn rIWBtn	  = new IWBtnBtn(ID_BTN_BLOCK, 1, nLeft, nTop, nLblW, nLblH, this);
		if(MgrGVPlayer.BLOCK_LIST.IsBlock(nTargetID))
		{
			rIWBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_03);
			WndBase rWndBase = GVWndIconLblBtn.CreateFunc(rIWBtn);
			rWndBase.SetParam(new GVTPBlockBtn(nTargetID, strName, E_BLOCK_REQUEST_TYPE.BLOCK_REMOVE));
		}
		else
		{
			rIWBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_02);
			WndBase rWndBase = GVWndIconLblBtn.CreateFunc(rIWBtn);
			rWndBase.SetParam(new GVTPBlockBtn(nTargetID, strName, E_BLOCK_REQUEST_TYPE.BLOCK_ADD));
		}
	}

	/// <summary>
	/// Builds the guild invite button at (617, 20) only when m_nGuildFlag is nonzero. It reuses
	/// GVTPFriendBtn with request INVALID just to carry the target and name.
	/// </summary>
	protected void MakeGuildBtn(int nTargetID, string strName)
	{
		MgrWnd.FindDestroy(ID_BTN_GUILD_1);

		RegCommand(ID_BTN_GUILD_1, FUNC_BTN_GUILD);
		
		int nLeft = 617;
		int nTop = 20;
		int nLblW = 158;
		int nLblH = 37;

		if(m_nGuildFlag > 0)
		{
			IWBtnBtn rIWBtn	  = new IWBtnBtn(ID_BTN_GUILD_1, 1, nLeft, nTop, nLblW, nLblH, this);
			rIWBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_FRIEND_INVITE);
			WndBase rWndBase = GVWndIconLblBtn.CreateFunc(rIWBtn);
			rWndBase.SetParam(new GVTPFriendBtn(E_FRIEND_REQUEST.INVALID, nTargetID, strName));
		}
	}

	/// <summary>
	/// Shows a button that opens the target's guild detail, followed by the guild name as a label.
	/// </summary>
	protected void MakeGuildLink(S_UT_GUILD_SEARCH rUtGuildSearch)
	{
		MgrWnd.FindDestroy(ID_LBL_GUILD);
		MgrWnd.FindDestroy(ID_BTN_GUILD_2);

		// No guild record, or an empty ID array, leaves only the destroyed old controls; the
		// NAME[0] read below relies on this check.
		if(rUtGuildSearch == null || rUtGuildSearch.ID.Length <= 0)
		{
			return;
		}

		// The detail window's ID is registered here with FUNC_WND_GUILD_DETAIL, and
		// FUNC_BTN_GUILD_DETAIL later registers the same ID with FUNC_WIN_GUILD_INFO.
		RegCommand(ID_BTN_GUILD_2, FUNC_BTN_GUILD_DETAIL);
		RegCommand(ID_WND_GUILD, FUNC_WND_GUILD_DETAIL);

		string strLabel = string.Empty;
		string strGuildName = string.Empty;

		strLabel = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_SCENE_TITLE);
		strGuildName = rUtGuildSearch.NAME[0];

		int nBtnX = 617;
		int nBtnY = 20;
		int nBtnW = 108;
		int nBtnH = 37;
		
		// From OTHER there is no block button, so the link moves left into its slot at x 450;
		// otherwise it stays at x 617.
		if(m_eFrom == GVWPProfileOther.E_COM.OTHER)
		{
			nBtnX = 450;
			nBtnY = 20;
			nBtnW = 108;
			nBtnH = 37;			
		}
		
		WndBase rWndBase	  = GVWndIconLblBtn.CreateFunc( new IWBtnBtn(ID_BTN_GUILD_2, 1, nBtnX, nBtnY, nBtnW, nBtnH, this){TITLE = strLabel} );
		
		// The name label starts 4 pixels right of the button: at x 617 it lands at 617 + 108 + 4 =
		// 729, and at x 450 it lands at 562.
		int nLabelX = nBtnX + nBtnW + 4;
		int nLabelY = 26;
		InfoWndLbl swGuildName  = new InfoWndLbl( ID_LBL_GUILD, strGuildName, DefsCol.UI, nLabelX, nLabelY, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(swGuildName);
	}

	/// <summary>
	/// Handles both friend button IDs. Requests for friend, remove, accept and cancel are confirmed
	/// first; any other request, such as REFUSE, is sent right away.
	/// </summary>
	protected bool FUNC_BTN_FRIEND(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{			
			GVTPFriendBtn rData = _param as GVTPFriendBtn;
			// Targets at or below 10000 are ignored, but the press is still reported as
			// handled.
			if(rData.TARGET <= 10000) { return true; }
		
			string strMessage = string.Empty;
			// Each confirmed case only picks the confirmation text; the send happens in
			// CB_YN_FRIEND_Y after the player agrees.
			switch( rData.REQUEST )
			{
				case E_FRIEND_REQUEST.FRIEND_REQUEST: 
					strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_01, rData.NAME);
					break;
				case E_FRIEND_REQUEST.FRIEND_REMOVE:
					strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_02,rData.NAME);
					break;
				case E_FRIEND_REQUEST.ACCEPT: 
					strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_04,rData.NAME);
					break;
				case E_FRIEND_REQUEST.CANCLE_REQUEST: 
					strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_09,rData.NAME);
					break;
				default:
				{
					// The immediate-send path stores the request in m_rLastRequest before sending
					// so the success callback knows what was done.
					S_SEND_FRIEND_REQUEST_DATA rData2 = new S_SEND_FRIEND_REQUEST_DATA();
					m_rLastRequest = rData;
					rData2.REQUEST = (byte)(int)rData.REQUEST;
					rData2.TARGET_PLAYER = rData.TARGET;
					MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, rData2);
					return true;
				}
			}
			
			// The GVTPFriendBtn is passed as the dialog param and comes back to CB_YN_FRIEND_Y on
			// yes; no-callback is null.
			GVWndYesNo.Create(new WndParamYesNo(
					WndParamYesNo.E_TYPE.YN_MES,
					strMessage,
					DefsCol.UI,
					rData
			), CB_YN_FRIEND_Y, null, false, true);
		}
		return true;
	}

	/// <summary>
	/// Yes-callback for the friend confirmation; it repeats the target check from FUNC_BTN_FRIEND
	/// before sending.
	/// </summary>
	protected void CB_YN_FRIEND_Y(object _param)
	{
		GVTPFriendBtn rData = _param as GVTPFriendBtn;
		if(rData.TARGET <= 10000)
			return;

		switch( rData.REQUEST )
		{
			case E_FRIEND_REQUEST.FRIEND_REQUEST:
			{
				// The 100-entry limit is checked again at send time, because the list may have
				// grown after the button was built; if it is full, nothing is sent.
				if(MgrGVPlayer.FRIEND_LIST.GetFriendCount() < 100)
				{
					S_SEND_FRIEND_REQUEST_DATA rData2 = new S_SEND_FRIEND_REQUEST_DATA();
					m_rLastRequest = rData;
					rData2.REQUEST = (byte)(int)rData.REQUEST;
					rData2.TARGET_PLAYER = rData.TARGET;
					MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, rData2);
				}
			}
			break;
			default:
			{
				S_SEND_FRIEND_REQUEST_DATA rData2 = new S_SEND_FRIEND_REQUEST_DATA();
				m_rLastRequest = rData;
				rData2.REQUEST = (byte)(int)rData.REQUEST;
				rData2.TARGET_PLAYER = rData.TARGET;
				MgrGVProtcol.Send(E_PROTO.FRIEND_REQUEST, rData2);
			}
			break;
		}
	}

	protected void CB_IDLE(object _param)
	{
	}

	// OK
	protected bool CB_FRIEND_REQUEST_S(E_PROTO _proto, object _param)
	{
		// On success the shared friend list and player status are replaced with the server copies
		// before anything is rebuilt.
		S_RECV_FRIEND_REQUEST_DATA rData = _param as S_RECV_FRIEND_REQUEST_DATA;
		MgrGVPlayer.FRIEND_LIST.Init(rData.GET_FRIEND());
		MgrGVPlayer.STATUS.Init(rData.GET_PLAYER());
		
		// A cached player-search result, if present, has the target's status patched so it matches
		// without a new search.
		S_RECV_PLAYER_SEARCH_DATA rData2 = MgrGVRecv.GetPlayerSearchResult();
		if(null != rData2)
		{
			S_UT_FRIEND rFriend = rData2.GET_FRIEND();
			for(int i = 0 ; i < rFriend.PLAYER_ID.Length; ++i)
			{
				// The matching entry's STATUS is set to 1 after ACCEPT, 3 after FRIEND_REQUEST,
				// and 0 for any other request.
				if(m_rLastRequest.TARGET == (int)rFriend.PLAYER_ID[i])
				{
					switch(m_rLastRequest.REQUEST)
					{
						case E_FRIEND_REQUEST.ACCEPT :
							rFriend.STATUS[i] = 1;
							break;
						case E_FRIEND_REQUEST.FRIEND_REQUEST :
							rFriend.STATUS[i] = 3;
							break;
						default :
							rFriend.STATUS[i] = 0;
							break;
					}
				}
			}
		}

		// Only an accept shows a confirmation; a list that has reached exactly 100 entries picks a
		// different message.
		if(m_rLastRequest.REQUEST == E_FRIEND_REQUEST.ACCEPT)
		{
			string strMes = string.Empty;
			if(MgrGVPlayer.FRIEND_LIST.GetFriendCount() == 100 )
			{
				strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_06,m_rLastRequest.NAME);
			}
			else
			{
				strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_05,m_rLastRequest.NAME);
			}
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes , DefsCol.UI),CB_IDLE, null, false, true);
		}

		GVWndPlayerStatus.NotifyUpdate();
		// The buttons are rebuilt for the same target, so the label moves on; for example, apply
		// becomes withdraw after a request is accepted.
		MakeFriendBtn(m_rLastRequest.TARGET, m_rLastRequest.NAME);

		return true;
	}

	protected bool CB_FRIEND_REQUEST_F(E_PROTO _proto, object _param)
	{
		// The failure reply's PROTO_RESULT is turned into text by FRIEND_LIST and shown in a
		// single-button dialog.
		S_RECV_FRIEND_REQUEST_DATA rData = _param as S_RECV_FRIEND_REQUEST_DATA;
		string strMessage = MgrGVPlayer.FRIEND_LIST.GetErrorMsg((E_PROTO_RESULT)rData.PROTO_RESULT);
		WndParamYesNo rPr = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI);
		GVWndYesNo.Create(rPr, CB_IDLE, null, false, true);

		return true;
	}

	/// <summary>
	/// Draws one ranking row of three colored cells (name, points, rank), reading the profile data
	/// from the window parameter again.
	/// </summary>
	protected void CreateRankingLabel(E_RANKING_RANKING_KIND eKind, int nOrder)
	{
		GVWPProfileOther p = GetParam<GVWPProfileOther>();
		S_RECV_OTHER_PROFILE_READY_DATA r = p.PARAM;

		// The row index sets the vertical spacing: each row is 40 high starting at y 118, so an
		// index of 2 gives y 198.
		int iNo = Util.IDtoIDX(nOrder);

		int Y = 40;

		int X1 = 489;
		int xOrder = 617;
		int w1 = 747;
		int Y1 = 118 + (iNo * Y);

		int W = 136;
		int W1 = 138;
		int W2 = 137;
		int BT = 5;
		int BB = 13;

		InfoWnd rRankInfo = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, X1, Y1, W, Y, this, null, null); // Date
		InfoWnd rRankInfo1 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, xOrder+8, Y1, W1, Y, this, null, null); // Date
		InfoWnd rRankInfo2 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE, w1+16, Y1, W2, Y, this, null, null); // Date

		WndBase wnd = MgrWnd.CreateWindow<WndBase>(rRankInfo);
		WndBase wnd1 = MgrWnd.CreateWindow<WndBase>(rRankInfo1);
		WndBase wnd2 = MgrWnd.CreateWindow<WndBase>(rRankInfo2);

		// Rows alternate between the even and odd selection colors by index parity, for all three
		// cells at once.
		if( (iNo%2) == 0 )
		{
			wnd.SetColor(DefsCol.SEL_EVEN, false);
			wnd1.SetColor(DefsCol.SEL_EVEN, false);
			wnd2.SetColor(DefsCol.SEL_EVEN, false);
		}		
		else
		{
			wnd.SetColor(DefsCol.SEL_ODD, false);
			wnd1.SetColor(DefsCol.SEL_ODD, false);
			wnd2.SetColor(DefsCol.SEL_ODD, false);
		}

		// The ranking kind is turned into an index into RANKING_CUR_POINT and RANKING_CUR_RANK.
		int iOrderPoint = Util.IDtoIDX((int)eKind);
		string strRankingName = string.Empty;
		string strRankingPoint = Util.NumToFormatedString(r.RANKING_CUR_POINT[iOrderPoint]);
		string strRanking = string.Empty;
		// A rank of 0 is shown as a dash padded with spaces instead of a formatted position.
		if (r.RANKING_CUR_RANK[iOrderPoint] == 0)
		{
			strRanking = "-         ";
		}
		else
		{
			string strTemp = Util.NumToFormatedString(r.RANKING_CUR_RANK[iOrderPoint]);
			strRanking = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_24, strTemp);
		}
		// Only the listed kinds get a name; any other kind leaves the name label empty.
		switch (eKind)
		{
			case E_RANKING_RANKING_KIND.RANKING_MATCH_POINT:
				{
					strRankingName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_29);
				}
				break;
			case E_RANKING_RANKING_KIND.RANKING_BATTLE_POINT:
				{
					strRankingName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_19);
				}
				break;
			case E_RANKING_RANKING_KIND.RANKING_TRADE:
				{
					strRankingName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_20);
				}
				break;
			case E_RANKING_RANKING_KIND.RANKING_HELP_POINT:
				{
					strRankingName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_21);
				}
				break;
			case E_RANKING_RANKING_KIND.RANKING_SAILLENGTH:
				{
					strRankingName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_18);
				}
				break;
		}

		InfoWndLblC rNameLbl = new InfoWndLblC( strRankingName, DefsCol.UI, 0, 0, MgrSystem.FS_W14, wnd);
		InfoWndLblR rPointLbl = new InfoWndLblR( strRankingPoint, DefsCol.UI, BAR_HEIGHT, BB, MgrSystem.FS_W14, wnd1);
		InfoWndLblR rOrder = new InfoWndLblR(strRanking, DefsCol.UI, BT, BB, MgrSystem.FS_W14, wnd2);
		
		WndLbl.CreateFunc(rNameLbl);
		WndLbl.CreateFunc(rPointLbl);
		WndLbl.CreateFunc(rOrder);
	}

	/// <summary>
	/// Confirms a block action. Adding a current friend uses a different warning than adding a
	/// stranger, and removal has its own message.
	/// </summary>
	protected bool FUNC_BTN_BLOCK(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{			
			GVTPBlockBtn rData = _param as GVTPBlockBtn;
		
			string strMessage = "";
			if(rData.TYPE == E_BLOCK_REQUEST_TYPE.BLOCK_ADD)
			{
				strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_05,rData.NAME);
				// The friend status comes back as an int and is compared with the FRIEND enum
				// value.
				if(MgrGVPlayer.FRIEND_LIST.GetFriendStatus((ulong)rData.TARGET) == ((int)E_FRIEND_STATUS.FRIEND))
				{
					strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_10, rData.NAME);
				}
			}
			else
			{
				strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_11, rData.NAME);
			}

			// Saved before the dialog opens so CB_BLOCK_REQUEST_S can use the type and name after
			// the server replies.
			m_rBlock = rData;
			GVWndYesNo.Create(new WndParamYesNo(
					WndParamYesNo.E_TYPE.YN_MES,
					strMessage,
					DefsCol.UI,
					rData
			), CB_YN_BLOCK_Y, null, false, true);
		}
		return true;
	}

	/// <summary>
	/// Asks for confirmation before offering the target a guild invite; the send happens in
	/// CB_YN_GUILD_Y.
	/// </summary>
	protected bool FUNC_BTN_GUILD(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{			
			GVTPFriendBtn rData = _param as GVTPFriendBtn;

			string strMessage = string.Empty;

			strMessage = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_FRIEND_INVITE_CONFIRM, rData.NAME);

			GVWndYesNo.Create(new WndParamYesNo(
					WndParamYesNo.E_TYPE.YN_MES,
					strMessage,
					DefsCol.UI,
					rData
			), CB_YN_GUILD_Y, null, false, true);
		}
		return true;
	}

	protected bool FUNC_BTN_GUILD_DETAIL(int _type, object _param)
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{			
			// reset
			MgrWnd.FindDestroy(ID_WND_GUILD);
			
			// Profile data is read again to fill the guild detail from the first entry of each
			// guild search array.
			GVWPProfileOther p = GetParam<GVWPProfileOther>();
			S_RECV_OTHER_PROFILE_READY_DATA r = p.PARAM;
			// This profile window is hidden while the modal guild detail is open; the CLOSE
			// handlers call Show to bring it back.
			Hide();

			int nW = GVWndGuildCommonInfo.CalcWidth();
			int nH = GVWndGuildCommonInfo.CalcHeight();

			// The detail is centered on this window: at X 0 and width 951 the center is 475, so a
			// 600-wide panel would start at x 175.
			int nCX = INIT_INFO.X + (int)(INIT_SIZE.x/2);
			int nCY = INIT_INFO.Y + (int)(INIT_SIZE.y/2);
			
			int nX = nCX-(nW/2);
			int nY = nCY-(nH/2);
			
			// The modal opens with an expand animation and APPROVAL display mode, over a 960x600
			// sub-UI area.
			MgrWnd.CreateModal<GVWndGuildCommonInfo>(
					new InfoWnd(ID_WND_GUILD, nX, nY, nW, nH, this)
				{	PARAM = new GVWGCommonInfo(r.GET_GUILD_SEARCH().ID[0],
				                           r.GET_GUILD_SEARCH().NAME[0],
				                           r.GET_GUILD_SEARCH().LEADER[0],
				                           r.GET_GUILD_SEARCH().LEVEL[0],
				                           (E_GUILD_POLICY)r.GET_GUILD_SEARCH().POLICY[0],
				                           r.GET_GUILD_SEARCH().MEMBER_NUM[0],
				                           r.GET_GUILD_SEARCH().DONATION[0],
				                           GVWGCommonInfo.E_DISP.APPROVAL, r.GET_GUILD_SEARCH().PROFILE[0]),
				ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, PARAM_SUBUI =new WndParamSubUIC(0, 0, 960, 600, this)}, null, true);
			MgrWnd.LockDel();

			// Registered after the modal is created, which replaces the handler attached to this
			// ID in MakeGuildLink.
			RegCommand(ID_WND_GUILD, FUNC_WIN_GUILD_INFO);
			
			return true;
		}
		return true;
	}

	protected bool FUNC_WND_GUILD_DETAIL(int _type, object _param)
	{
		
		// CLOSE and UPDATE both destroy the detail, close the modal, release the lock and show
		// this window again.
		switch(_type)
		{
			case (int)GVWndGuildCommonInfo.E_COM.CLOSE:
			{
				MgrWnd.FindDestroy(ID_WND_GUILD);
				MgrWnd.CloseModal(true);
				MgrWnd.LockDel();
				Show();
			}
			return true;
			case (int)GVWndGuildCommonInfo.E_COM.UPDATE:
			{
				MgrWnd.FindDestroy(ID_WND_GUILD);
				MgrWnd.CloseModal(true);
				MgrWnd.LockDel();
				Show();
				// UPDATE (a join request sent) closes both the guild detail and this profile window.
				PostCommand(ID, (int)E_COM.CLOSE, _param);
			}
			return true;
			// MEMBER hides the detail instead of destroying it, so closing the member list can
			// show the detail again.
			case (int)GVWndGuildCommonInfo.E_COM.MEMBER:
			{
				GVWndGuildCommonInfo rGuildDetal = MgrWnd.Find<GVWndGuildCommonInfo>(ID_WND_GUILD);
				if(null != rGuildDetal)
				{
					rGuildDetal.Hide();
				}
				
				S_RECV_GUILD_INFO_DATA rData = _param as S_RECV_GUILD_INFO_DATA;
				OpenGuildMemberList(rData.GET_GUILD_INFO());
			}
			return true;
		}
		return false;
	}

	/******************************************************************************************/
	// OK
	protected void CB_YN_BLOCK_Y(object _param)
	{
		// Yes-callback for the block confirmation; it copies the type and target into the send
		// structure.
		GVTPBlockBtn rData = _param as GVTPBlockBtn;
		// Targets at or below 10000 are dropped without sending a request.
		if(rData.TARGET <= 10000)
		{
			return;
		}
			
		S_SEND_BLOCK_REQUEST_DATA rData2 = new S_SEND_BLOCK_REQUEST_DATA();
		rData2.REQUEST_TYPE = (byte)(int)rData.TYPE;
		rData2.TARGET_ID = (ulong)rData.TARGET;
		MgrGVProtcol.Send(E_PROTO.BLOCK_REQUEST, rData2);
	}

	// OK
	protected bool CB_BLOCK_REQUEST_S(E_PROTO _proto, object _param)
	{
		// On success the shared block and friend lists are replaced, and the tweet comments are
		// refreshed from the same reply.
		S_RECV_BLOCK_REQUEST_DATA rData = _param as S_RECV_BLOCK_REQUEST_DATA;
		MgrGVPlayer.BLOCK_LIST.Init(rData.GET_BLOCK());
		MgrGVPlayer.FRIEND_LIST.Init(rData.GET_FRIEND()); 
		MgrGVTweet.Inst.SetComment(rData.TWEET_TARGET_ID, rData.TWEET_CONTENT, rData.NOTICE_TWEET_CONTENT, rData.NOTICE_TWEET_END_DATE);
		
		string strMes = string.Empty;
		// Only adding a block shows a confirmation message; removal updates silently.
		if(m_rBlock.TYPE == E_BLOCK_REQUEST_TYPE.BLOCK_ADD)
		{
			strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_BLOCK_06,m_rBlock.NAME);
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes , DefsCol.UI),CB_IDLE, null, false, true);
		}
		// Both buttons are rebuilt: the block button flips its label, and MakeFriendBtn removes
		// the friend buttons when the target is now blocked.
		MakeBlockBtn(m_rBlock.TARGET, m_rBlock.NAME);
		MakeFriendBtn(m_rBlock.TARGET, m_rBlock.NAME);
		
		return true;
	}

	protected bool CB_BLOCK_REQUEST_F(E_PROTO _proto, object _param)
	{
		// Turns the failure result into text through BLOCK_LIST and shows it in a single-button
		// dialog.
		S_RECV_BLOCK_REQUEST_DATA rData = _param as S_RECV_BLOCK_REQUEST_DATA;
		string strMessage = MgrGVPlayer.BLOCK_LIST.GetErrorMsg((E_PROTO_RESULT)rData.PROTO_RESULT);
		WndParamYesNo rPr = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI);
		GVWndYesNo.Create(rPr, CB_IDLE, null, false, true);

		return true;
	}


	/******************************************************************************************/

	protected void CB_YN_GUILD_Y(object _param)
	{
		// The same target limit as the friend and block paths applies before the guild offer is
		// sent.
		GVTPFriendBtn rData = _param as GVTPFriendBtn;
		if(rData.TARGET <= 10000)
			return;

		// The offer is sent as GUILD_ORGANIZE with command OFFER and the target ID as PARAM.
		S_SEND_GUILD_ORGANIZE_DATA rData2 = new S_SEND_GUILD_ORGANIZE_DATA();
		rData2.COMMAND = (int)E_GUILD_ORGANIZE_COM.OFFER;
		rData2.PARAM = (int)rData.TARGET;
		MgrGVProtcol.Send(E_PROTO.GUILD_ORGANIZE, rData2);
	}

	protected bool CB_GUILD_ORGANIZE_S(E_PROTO _proto, object _param)
	{
		S_RECV_GUILD_ORGANIZE_DATA rData = _param as S_RECV_GUILD_ORGANIZE_DATA;
		// The player's guild data is updated from the reply, and this window is asked to close
		// whatever the result.
		MgrGVPlayer.GUILD.InitSTD(rData.GET_GUILD_STD());
		
		PostCommand(ID, (int)E_COM.CLOSE, _param);
		
		// Any result other than 1 is handed to GVWndGuildView.ErrorHandle to show the error.
		if(rData.RESULT != 1)
		{
			GVWndGuildView.ErrorHandle((E_GUILD_RESULT)(rData.RESULT));
		}

		return true;
	}

	/// <summary>
	/// Handles the guild detail modal. CLOSE destroys it and shows this profile again; UPDATE does
	/// nothing here; MEMBER opens the member list.
	/// </summary>
	protected bool FUNC_WIN_GUILD_INFO(int _type, object _param)
	{
		if(_type == (int)GVWndGuildCommonInfo.E_COM.CLOSE)
		{
			MgrWnd.FindDestroy(ID_WND_GUILD);
			// The window is looked up again by its own ID before Show, rather than calling Show on
			// this instance.
			GVWndProfileOther rProfile = MgrWnd.Find<GVWndProfileOther>(ID);
			if(null != rProfile)
			{
				rProfile.Show();
			}
			MgrWnd.CloseModal(true);
			return false;
		}
		else if(_type == (int)GVWndGuildCommonInfo.E_COM.UPDATE)
		{

		}
		else if(_type == (int)GVWndGuildCommonInfo.E_COM.MEMBER)
		{
			// The detail window is hidden, not destroyed, so FUNC_WIN_GUILD_MEMBER can show it
			// again when the member list closes.
			GVWndGuildCommonInfo rGuildDetal = MgrWnd.Find<GVWndGuildCommonInfo>(ID_WND_GUILD);
			if(null != rGuildDetal)
			{
				rGuildDetal.Hide();
			}
			S_RECV_GUILD_INFO_DATA rData = _param as S_RECV_GUILD_INFO_DATA;
			OpenGuildMemberList(rData.GET_GUILD_INFO());
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Opens the guild member list as a modal in OTHER_MEMBER_LIST mode, replacing any member list
	/// already open.
	/// </summary>
	protected void OpenGuildMemberList(S_UT_GUILD_INFO rParam)
	{
		int nW = GVWndGuildMemberList.CalcWidth();
		int nH = GVWndGuildMemberList.CalcHeight();

		// Fixed position (76, 112); the sub-UI area is offset by (-6, -114) and covers 960x600.
		int nX = 76;
		int nY = 108+4;
		int xD = -6;
		int yD = -114;

		MgrWnd.FindDestroy(ID_WND_GUILD_MEMBER);
			
		InfoWnd rWnd = new InfoWnd(ID_WND_GUILD_MEMBER, nX, nY, nW, nH, this);
		GVCPGuildMemberList.E_MODE eMode = GVCPGuildMemberList.E_MODE.OTHER_MEMBER_LIST;
		rWnd.PARAM = new GVCPGuildMemberList(eMode, rParam);
		rWnd.PARAM_SUBUI = new WndParamSubUI(xD, yD, 960, 600, this, false);
		rWnd.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;		
		MgrWnd.CreateModal<GVWndGuildMemberList>(rWnd, null, true);
		
		RegCommand(ID_WND_GUILD_MEMBER, FUNC_WIN_GUILD_MEMBER);			
	}

	/// <summary>
	/// Closing the member list destroys it, brings the hidden guild detail back and closes this
	/// modal layer; other commands return false.
	/// </summary>
	protected bool FUNC_WIN_GUILD_MEMBER(int _type, object _param)
	{
		if(_type == (int)GVWndGuildMemberList.E_COM.CLOSE)
		{
			MgrWnd.FindDestroy(ID_WND_GUILD_MEMBER);
			GVWndGuildCommonInfo rGuildDetal = MgrWnd.Find<GVWndGuildCommonInfo>(ID_WND_GUILD);
			if(null != rGuildDetal)
			{
				rGuildDetal.Show();
			}
			MgrWnd.LockDel();
			MgrWnd.CloseModal(true);
			return true;
		}
		
		return false;
	}
}
