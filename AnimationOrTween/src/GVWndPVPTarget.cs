/*
 * Builds the PvP opponent-selection window from the match target stored in MgrGVPlayer.PVP.UT_PVP.
 * OnCreate first converts that target into four ship infos and four officer cards. It then lays
 * out the opponent's header, then each ship slot with its sprite, officer face and BP value, then
 * the confirm and refresh buttons, and finally registers handlers for all of them. Ship and face
 * buttons carry their slot index, which FUNC_BTN_ENEMY uses to open a modal detail window for that
 * slot. A refresh asks for confirmation, sends PVP_REFRESH, stores the reply and posts REFRESH,
 * while DECIDE and CANCEL only post commands to the window's own ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// PVP - Creating an oppenent fleet to fight.
/// </summary>
public class GVWndPVPTarget : WndBase
{
	/// <summary>
	/// Commands: 1:1 for every window.
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// Numbering starts at 22, so DECIDE is 23, CANCEL is 24 and REFRESH is 25; these are the
		/// values passed to PostCommand.
		/// </summary>
		INVALID = 22,							//! Invalid
		DECIDE,									//! Selecting Target
		CANCEL,									//! Canceling the selection
		REFRESH,								//! Refreshing enemy list								
	}
	
	/// <summary>
	/// My Ship's Info
	/// </summary>
	protected List<S_INFO_SHIP> m_arShip;
	/// <summary>
	/// My Ship's BattlePower officers.
	/// </summary>
	protected List<S_INFO_CARD> m_arBPCap;

	/// <summary>
	/// Indized WindowW
	/// </summary>
	protected int ID_WND_MYSELF = MgrWnd.GetNewWindowID();
	/// <summary>
	/// FK002
	/// :PVP Checking my fleet.
	/// </summary>
	protected int ID_BTN_MYSELF = MgrWnd.GetNewWindowID();
	/// <summary>
	/// :PVP Selecting Target
	/// </summary>
	protected int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// :Cancel PVP
	/// </summary>
	protected int ID_BTN_CANCEL = MgrWnd.GetNewWindowID();
	/// <summary>
	/// :Refresh Enemy List
	/// </summary>
	protected int ID_BTN_REFRESH = MgrWnd.GetNewWindowID();
	/// <summary>
	/// :Enemy
	/// </summary>
	protected int ID_WND_ENEMY = MgrWnd.GetNewWindowID();

	/// <summary>
	/// List of ship buttons.
	/// </summary>
	protected List<int> LIST_BTN_ENEMY_SHIP;
	/// <summary>
	/// List of officer buttons.
	/// </summary>
	protected List<int> LIST_BTN_ENEMY_OFFICER;


	/// <summary>
	/// Location - Y
	/// </summary>
	static int BUTTON_Y = 426;

	/// <summary>
	/// Selected Index
	/// </summary>
	protected int m_nSelectedIndex;
	

	//! Functions
	void Start()
	{
	}
	
	/// <summary>
	/// This calls base.Update() explicitly so that the base window's per-frame work still runs
	/// alongside this method.
	/// </summary>
	void Update()
	{
		base.Update();
	}

	// Overriding OnCreate
	public override void OnCreate()
	{
		// CommandSettings
		m_arShip = new List<S_INFO_SHIP>();
		// Both lists must exist before MakeEnemyInfo runs, because CreateInfoStyle calls Clear on
		// them and every battle-power lookup indexes them.
		m_arBPCap = new List<S_INFO_CARD>();

		// Making Info
		MakeEnemyInfo();

		// Making Button
		MakePVPButton();

		// Registration has to come after MakeEnemyInfo, because that method creates and fills
		// LIST_BTN_ENEMY_SHIP and LIST_BTN_ENEMY_OFFICER; iterating them earlier would dereference
		// null.
		RegCommand( ID_BTN_MYSELF, new CmdTable( FUNC_BTN_MYSELF ));
		RegCommand( ID_BTN_DECIDE, new CmdTable( FUNC_BTN_DECIDE ));
		RegCommand( ID_BTN_CANCEL, new CmdTable( FUNC_BTN_CANCEL ));
		RegCommand( ID_BTN_REFRESH, new CmdTable( FUNC_BTN_REFRESH ));
		// Every ship and face button shares FUNC_BTN_ENEMY, and the handler tells them apart by
		// the slot index each button was given through SetParam.
		foreach( int nBtn in LIST_BTN_ENEMY_SHIP )
		{
			RegCommand(nBtn, new CmdTable( FUNC_BTN_ENEMY ));
		}
		foreach( int nBtn in LIST_BTN_ENEMY_OFFICER)
		{
			RegCommand(nBtn, new CmdTable( FUNC_BTN_ENEMY ));
		}

		// Callback
		MgrGVProtcol.RegCallBack(E_PROTO.PVP_REFRESH, CB_PVP_REFRESH_S, null);

		// Base OnCreate
		base.OnCreate();
	}

	/// <summary>
	/// Function to calculate the expected window width
	/// </summary>
	/// <returns>
	/// Absolute resolution that will be made.
	/// </returns>
	public static int CalcWidth()
	{ 
		// The width is a fixed 691 and is not derived from the content.
		return 691;
	}
	/// <summary>
	/// Function to calculate the expected window Height
	/// </summary>
	/// <returns>Height after calculation</returns>
	public static int CalcHeight()
	{ 
		return 490;
	}

	/// <summary>
	/// Making PVP Target's Fleet Info
	/// </summary>
	protected void MakeEnemyInfo()
	{
		// Every per-player field of the target is read at index 0 throughout this method.
		S_UT_MATCH_TARGET enTarget = MgrGVPlayer.PVP.UT_PVP;
		// Creating Enemy View Styles
		CreateInfoStyle(MgrGVPlayer.PVP.UT_PVP, 0);

		//------------------//
		// Creating Enemy Infomation
		//------------------//
		// Enemy Icon
		int nIcon = S_FIX_NATION.GetIconID(enTarget.PLAYER_NATION[0]);
		// The icon is a 40x40 square at (91,18), so it ends at x=131, and the name label at x=136
		// sits 5 pixels to its right.
		int nIconX = 91;
		int nIconY = 18;
		int nWidth = 40;
		IWIconSpr sprIconN = new IWIconSpr(nIcon, nIconX, nIconY, nWidth, nWidth, this);
		MgrWnd.CreateSpr(sprIconN);

		// Name
		string strName = enTarget.PLAYER_NAME[0];
		int nNameX = 136;
		int nNameY = 26;
		int nSize = MgrSystem.FS_W20;
		InfoWndLbl lblName = new InfoWndLbl( strName, DefsCol.UI, nNameX, nNameY,nSize, this);
		MgrWnd.CreateLbl(lblName);

		// Total sum of Battle power
		int nTBPX = 91;
		int nTPX = 450;
		int nY = 65;
		int nSizeLabel = MgrSystem.FS_W16;
		InfoWndLbl lblTBP = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL), DefsCol.UI, nTBPX, nY, nSizeLabel, this);
		WndLbl.CreateFunc(lblTBP);

		// This total depends on CreateInfoStyle having already filled m_arShip and m_arBPCap a few
		// lines above.
		int nTotalBP = GetTotalBattlePower();
		InfoWndLblR lblTP = new InfoWndLblR(nTotalBP.ToString(), DefsCol.UI, nTPX, nY, nSizeLabel, this);
		WndLbl.CreateFunc(lblTP);

		// PVP_BATTLE, Grade
		int nMatchPX = 261;
		int nRankPX = 254;
		int nRankMyPX = 462;
		int nRankTitleMyPX = 123;
		// PvP Match
		System.Text.StringBuilder sbMatchLbl = new System.Text.StringBuilder();
		sbMatchLbl.Append(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE));
		sbMatchLbl.Append(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER));
		InfoWndLbl lblMatch = new InfoWndLbl(sbMatchLbl.ToString(), DefsCol.UI, nMatchPX, nY, nSizeLabel, this);
		WndLbl.CreateFunc(lblMatch);
		
		// Rank
		string strRanking = MgrGVPlayer.PVP.TARGET_RANKING.ToString();
		// A ranking of 0 is not shown as a number; the aggregate message text is displayed in its
		// place.
		if( MgrGVPlayer.PVP.TARGET_RANKING == 0)
		{
			strRanking = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RANKING_AGGREGATE);
		}
		InfoWndLblR lblMatchRank = new InfoWndLblR(strRanking, DefsCol.UI, nRankPX, nY, nSizeLabel, this);
		WndLbl.CreateFunc(lblMatchRank);

		
		// Grade
		InfoWndLbl lblMygrade = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_GRADE), DefsCol.UI, nRankMyPX, nY, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblMygrade);

		string strRankTitle = MgrGVPlayer.PVP.GetRankTitle(MgrGVPlayer.PVP.TARGET_RANK);
		InfoWndLblR lblRank = new InfoWndLblR(strRankTitle, DefsCol.UI, nRankTitleMyPX, nY, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(lblRank);

		//------------------//
		// Creating Enemy Fleet Info
		//------------------//
		LIST_BTN_ENEMY_SHIP = new List<int>();
		LIST_BTN_ENEMY_OFFICER = new List<int>();
		// There are always four slots, matching the SHIP1 to SHIP4 fields and the four entries
		// that CreateInfoStyle adds to each list.
		for( int nIndex = 0; nIndex < 4; nIndex++)
		{
			S_FIX_SHIP_BASE rShipBase = null;
			int nCardId = 0;
			// BattlePower
			int nBPVal = GetBPVal(nIndex);
			// BreakCount
			int nBreakCount = 0;
			// CreateInfoStyle always adds four cards, so once the list is non-empty, indices 0 to
			// 3 all exist.
			if( m_arBPCap != null && m_arBPCap.Count > 0)
			{
				nBreakCount = m_arBPCap[nIndex].BREAK_COUNT;
			}

			switch(nIndex)
			{
				case 0:
					rShipBase = MgrGVFix.FindDataShipBase(enTarget.SHIP1_KIND[0]);
					nCardId = enTarget.SHIP1_BP_ID[0];
					break;
				case 1:
					rShipBase = MgrGVFix.FindDataShipBase(enTarget.SHIP2_KIND[0]);
					nCardId = enTarget.SHIP2_BP_ID[0];
					break;
				case 2:
					rShipBase = MgrGVFix.FindDataShipBase(enTarget.SHIP3_KIND[0]);
					nCardId = enTarget.SHIP3_BP_ID[0];
					break;
				case 3:
					rShipBase = MgrGVFix.FindDataShipBase(enTarget.SHIP4_KIND[0]);
					nCardId = enTarget.SHIP4_BP_ID[0];
					break;
			}
			
			// A slot whose ship kind is not found gets no sprites and no buttons at all. The
			// button lists can therefore hold fewer than four ids, and a list position need not
			// equal the slot index.
			if( rShipBase == null)
			{
				continue;
			}

			// If the card id is not found, the face falls back to image 2014 and rank 0.
			int nCImg = 2014;
			int nCPip = 0;

			S_FIX_CARD rCard = MgrGVFix.FindDataCard(nCardId);
			if( rCard != null)
			{
				nCImg = rCard.IMAGE_ID;
				nCPip = rCard.RANK;
			}
			
			// Ship
			int nShipPX = 102 + nIndex*100;
			int nExPX = 20;		// ShipPX - ExPX

			int nIconAttrPX = 102;
			int nIconAttrPY = 40;
			int nIconAttrS = 31;

			// Enemy Ship
			int nShipXY = 138;
			int nShipSize = 76;

			int nExBtnX = 57;
			int nExBtnY = -3;
			int nExBtnS = nIconAttrS + 4;

			int nExPipXY = -1;

			int nCommonPipXY = -1;
			int nCommonPipY = 17;

			int nFaceY = 227;
			int nFaceSize = 82;
			int nBPIconY = 315;
			int nBPTextX = 85;
			int nBPTextY = 321;

			// Attribute
			int nAttr = rShipBase.GetAttrIcon();
			IWIconSpr sprIconAttr = new IWIconSpr( nAttr, nShipPX + nExPX, nIconAttrPX, nIconAttrPY, nIconAttrS,this);
			MgrWnd.CreateSpr(sprIconAttr);

			// Enemy Ship
			IWShipSpr sprEnemyShip = new IWShipSpr((int)rShipBase.IMAGE_ID, nShipPX, nShipXY, nShipSize, nShipSize, this);
			// The ship sprite is wrapped in a still-frame window. The invisible 80x80 button
			// created next is placed at (0,0) inside that frame, so clicking the ship image
			// triggers FUNC_BTN_ENEMY.
			sprEnemyShip.PARAM = new GVWPFStill( GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0);
			WndBase wndStill = GVWndFStill.CreateFunc(sprEnemyShip);
			int nBtnID = MgrWnd.GetNewWindowID();
			LIST_BTN_ENEMY_SHIP.Add(nBtnID);
			InfoWndC infoShipBtn = new InfoWndC(nBtnID, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, 80, 80, wndStill);
			infoShipBtn.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase wndBtn = MgrWnd.CreateBtn(infoShipBtn);
			// The slot index stored here is the value FUNC_BTN_ENEMY casts back from _param, and
			// the face window receives the same index further down.
			wndBtn.SetParam(nIndex);

			IWBtnSpr sprButton = new IWBtnSpr( 85, nExBtnX, nExBtnY, nExBtnS, nExBtnS, wndStill);
			sprButton.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase wndButton = MgrWnd.CreateSpr(sprButton);
			// The sprite id varies with the slot, running from 30 to 33, and it is attached to the
			// small button sprite on the still frame.
			IWIconSprC nRareBtn = new IWIconSprC( MgrWnd.GetNewWindowID(), 30 + nIndex, nExPipXY, nCommonPipXY, nCommonPipY, nCommonPipY, wndButton);
			MgrWnd.CreateSpr(nRareBtn);

			// Face
			int nFaceBtnID = MgrWnd.GetNewWindowID();
			LIST_BTN_ENEMY_OFFICER.Add(nFaceBtnID);
			InfoWnd infoFace = new InfoWnd( nFaceBtnID, nShipPX, nFaceY, nFaceSize, nFaceSize, this);
			infoFace.PARAM = new GVWPFFace( nCImg, nCPip, 0, 0, false, true, E_BATTLE_SIDE.INVALID);
			((GVWPFFace)infoFace.PARAM).SetBreakCount(nBreakCount);
			// The face window's id was added to LIST_BTN_ENEMY_OFFICER above, so OnCreate routes
			// clicks on it to FUNC_BTN_ENEMY as well.
			WndBase wndFace = GVWndFFace.CreateFunc( infoFace );
			wndFace.SetParam(nIndex);

			// BP
			IWIconSpr sprBPIcon = new IWIconSpr( 55, nShipPX, nBPIconY, this);
			MgrWnd.CreateSpr(sprBPIcon);

			// nBPVal is never below 300 because of GetBPVal. The label is right-pivoted at
			// nShipPX+85, so slot 0 ends at x=187.
			string strBPVal = Util.PowVal(nBPVal);
			InfoWndLbl lblBP = new InfoWndLbl(strBPVal, DefsCol.UI, nShipPX + nBPTextX, nBPTextY, MgrSystem.FS_W12, this, MgrWnd.E_INNER_PIVOT.RIGHT );
			MgrWnd.CreateLbl(lblBP);
		}
		
		// Box
		int nFrameX = 17;
		int nFrameY = 343;
		int nFrameWidth = 650;
		// A 650-wide horizontal line at y=343 separates the per-ship rows, which end at the BP
		// text at y=321, from the area below.
		InfoWnd infoBox = new InfoWnd( nFrameX, nFrameY, nFrameWidth, 10, this);
		GVWndHLine.CreateFunc(infoBox);
		// My Fleet button
		int nMyFPX = 507;
		int nMyFPY = 16;
		InfoWnd infoMyF = new InfoWnd( ID_BTN_MYSELF, nMyFPX, nMyFPY, 0, 0, this);
		string strMyF = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MY_FLEET);
		infoMyF.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMyF);
		GVWndComBtn.CreateFunc(infoMyF);
	}
	
	/// <summary>
	/// Target Fleet's info
	/// </summary>
	/// <param name="rUtMatchTgt"></param>
	/// <param name="nID"></param>
	protected void CreateInfoStyle(S_UT_MATCH_TARGET rUtMatchTgt, int nID)
	{
		// Clearing first means a repeated call rebuilds the lists instead of appending to them,
		// and position i in both lists always corresponds to ship slot i.
		m_arShip.Clear();
		m_arBPCap.Clear();
		for (int nIndex = 0 ; nIndex < 4 ; nIndex++)
		{
			S_INFO_SHIP infoShip = new S_INFO_SHIP();
			infoShip.Init(rUtMatchTgt, nIndex, nID, (byte)100);
			m_arShip.Add(infoShip);
			
			S_INFO_CARD infoMainCard = new S_INFO_CARD();
			infoMainCard.Init(rUtMatchTgt, E_OFFICER_POW_KIND.BP, nIndex, nID);
			m_arBPCap.Add(infoMainCard);
		}
	}
	/// <summary>
	/// GetTotalBattlePower
	/// </summary>
	/// <returns>Total Battle Pow</returns>
	protected int GetTotalBattlePower()
	{
		int nTBP = 0;
		// The total is the sum of attack plus defense over slots with KIND_ID > 0, passing true as
		// the second argument. For example, attack 1200 and defense 800 in slot 0 with every other
		// slot empty gives 2000.
		for( int nInd = 0 ; nInd < 4; nInd++)
		{
			if( m_arShip[nInd].KIND_ID > 0)
			{
				//! Battle Power
				S_INFO_SHIP rShip = m_arShip[nInd];
				int nAtk = rShip.GetAttack( m_arBPCap[nInd], true, 0 );
				int nDef = rShip.GetDefense( m_arBPCap[nInd], true, 0 );
				nTBP += (nAtk + nDef);
			}
		}
		return nTBP;
	}

	/// <summary>
	/// Getting Battle Power
	/// </summary>
	/// <param name="nIndex"></param>
	/// <returns></returns>
	protected int GetBPVal(int nIndex)
	{
		// Officer power is floored at 300, so a power of 120 is reported as 300 while a power of
		// 450 stays 450.
		return Math.Max( m_arBPCap[nIndex].GetPower(E_OFFICER_POW_KIND.BP), 300);
	}

	/// <summary>
	/// Clicking the button for my entire fleet.
	/// </summary>
	protected bool FUNC_BTN_MYSELF( int _type, object _param)
	{
		// Only _type 0 opens the modal. Other types are ignored but still return true, unlike the
		// other button handlers, which return false.
		if(_type == 0)
		{
			// My Fleet Window creating
			int nWindowX = 186;
			int nWindowY = 164;
			int nWindowWidth = GVWndPVPMyFleetInfo.CalcWidth();
			int nWindowHeight = GVWndPVPMyFleetInfo.CalcHeight();
			InfoWnd infoMyF = new InfoWnd( ID_WND_MYSELF, nWindowX, nWindowY, nWindowWidth, nWindowHeight, this );
			infoMyF.PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true);
			MgrWnd.CreateModal<GVWndPVPMyFleetInfo>(infoMyF);
			return true;
		}
		return true;
	}

	/// <summary>
	/// Making PvP Buttons
	/// </summary>
	protected void MakePVPButton()
	{
		int nPX = 0;
		// Text
		string strPVPConfirm = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_START_DIALOG);
		// The start prompt and its alert are joined with a newline into a single label.
		strPVPConfirm = strPVPConfirm + "\n" + MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_BATTLE_START_DIALOG_ALERT);
		int nlblX = 0 ;
		int nlblY = 136;
		MgrWnd.CreateLbl(new InfoWndLblC( strPVPConfirm, DefsCol.UI, nlblX, nlblY, MgrSystem.FS_W16, this));

		// Battle Confirmation Button
		nPX = 257;
		InfoWnd infoConfirm = new InfoWnd( ID_BTN_DECIDE, nPX, BUTTON_Y, 0, 0, this);
		string strConfirm = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
		infoConfirm.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strConfirm);
		GVWndComBtn.CreateFunc(infoConfirm);

		// Refresh
		nPX = 533;
		int nRef = 419;
		int nBtnWidth = 135;
		int nBtnHeight = 52;
		// The refresh button sits at y=419 with a height of 52, a little above the confirm
		// button's BUTTON_Y of 426.
		GVWndIconLblBtn.CreateFunc(new IWBtnBtn( ID_BTN_REFRESH, 1, nPX, nRef, nBtnWidth, nBtnHeight, this){PARAM = 47, TITLE = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_ENEMY_CHANGE) });
	}

	/// <summary>
	/// Final Confirmation: PvP
	/// </summary>
	protected bool FUNC_BTN_DECIDE( int _type, object _param)
	{
		if( _type == 0 )
		{
			// The lock is added only on this path; canceling posts its command without adding one.
			MgrWnd.LockAdd();
			PostCommand(ID, (int)E_COM.DECIDE, null);
			return true;
		}
		
		return false;
	}
	
	// 종료
	protected bool FUNC_BTN_CANCEL( int _type, object _param)
	{
		if( _type == 0 )
		{
			PostCommand(ID, (int)E_COM.CANCEL, null);
			return true;
		}
		
		return false;
	}

	/// <summary>
	/// Refresh Function
	/// </summary>
	protected bool FUNC_BTN_REFRESH( int _type, object _param)
	{
		if( _type == 0 )
		{
			// Free refreshes are 3 minus CHANGE_CNT, clamped at 0. A count of 1 leaves 2 free
			// refreshes, and a count of 5 gives -2, which is clamped to 0.
			int nChanceVal = 3 - MgrGVPlayer.PVP.CHANGE_CNT;
			if( nChanceVal < 0)
			{
				nChanceVal = 0;
			}
			
			// With no free refresh and no jewels, only a message dialog appears, and its callback
			// CB_CONFRIM does nothing, so no request is sent. Otherwise a paid yes/no dialog shows
			// the remaining count, and answering yes reaches CB_REFRESH_YES.
			if( nChanceVal <= 0 && MgrGVPlayer.STATUS.JEWEL_TOTAL <= 0)
			{
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_WATER_RECOVER_SHORT);
				// Callback
				GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
				                                    strMsg, DefsCol.UI, _param ),
				                  CB_CONFRIM, null);
				return true;
			}
			else
			{
				// Type
				WndParamYesNo.E_TYPE eType = WndParamYesNo.E_TYPE.YN_WITH_PAYMENT;
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_ENEMY_CHANCE_YN, nChanceVal );
				GVWndYesNo.Create( new WndParamYesNo(eType, strMsg, DefsCol.UI, _param),
				                  CB_REFRESH_YES, null);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Yes confirmation: Refresh
	/// </summary>
	/// <param name="_param"></param>
	protected void CB_REFRESH_YES(object _param)
	{
		// The request is sent with a freshly created body. The reply arrives at CB_PVP_REFRESH_S,
		// which OnCreate registered for PVP_REFRESH.
		S_SEND_PVP_REFRESH_DATA data = new S_SEND_PVP_REFRESH_DATA();
		MgrGVProtcol.Send( E_PROTO.PVP_REFRESH, data);
	}

	/// <summary>
	/// Refresh OFF 
	/// </summary>
	/// <param name="_param"></param>
	protected void CB_CONFRIM(object _param)
	{
	}

	/// <summary>
	/// Receiving refreshed Enemy data from PvP.
	/// </summary>
	protected bool CB_PVP_REFRESH_S(E_PROTO eProto, object rParam)
	{
		S_RECV_PVP_REFRESH_DATA rRecvData = rParam as S_RECV_PVP_REFRESH_DATA;

		// Saving data
		MgrGVPlayer.PVP.Init( rRecvData.GET_PVP_BASIC_INFO(), rRecvData.GET_MATCH_TARGET(), rRecvData.WAVE_RESIST_VAL);
		
		// The comparison must happen before SetPresentNum; setting the count first would make the
		// new total equal the old one, and the add notice would never appear.
		if( MgrGVPlayer.STATUS.PRESENT_NUM < rRecvData.NOTICE_PRESENT_NUM)
		{
			GVWndPresentAdd.Create(false);
		}
		MgrGVPlayer.STATUS.SetPresentNum(rRecvData.NOTICE_PRESENT_NUM);
		MgrGVPlayer.STATUS.SetJewel(rRecvData.JEWEL_FREE, rRecvData.JEWEL_PURCHASED);
		// The status display is notified only after both the present count and the jewels have
		// been updated.
		GVWndPlayerStatus.NotifyUpdate();

		string strMsg = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_ENEMY_CHANCE);
		// This window's labels are not rebuilt here. Closing the dialog leads to
		// CB_REFRESH_CONFIRM, which posts REFRESH for whoever handles that command.
		GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
		                                    strMsg, DefsCol.UI, rParam ),
		                  CB_REFRESH_CONFIRM, null, true);
		return true;
	}

	/// <summary>
	/// Refreshing
	/// </summary>
	/// <param name="_param"></param>
	protected void CB_REFRESH_CONFIRM(object _param)
	{
		PostCommand( ID, (int)E_COM.REFRESH , null);
	}


	/// <summary>
	/// Enemy Fleet Info
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_BTN_ENEMY( int _type, object _param)
	{
		if( _type == 0 )
		{
			// Index
			int	nIndex = (int)_param;
			// Any existing detail window with ID_WND_ENEMY is destroyed first, so repeated clicks
			// leave at most one such modal open.
			MgrWnd.FindDestroy( ID_WND_ENEMY);

			// Enemy Fleet Window creating
			int nWindowX = 147;
			int nWindowY = 204;
			int nWindowWidth = GVWndEnemyFleetInfo.CalcWidth();
			int nWindowHeight = GVWndEnemyFleetInfo.CalcHeight();
			InfoWnd infoMyF = new InfoWnd( ID_WND_ENEMY, nWindowX, nWindowY, nWindowWidth, nWindowHeight, this);
			infoMyF.PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null, true);
			// The modal receives this slot's own battle power from GetBattlePower, which is
			// computed with a different flag from the one used for the header total.
			infoMyF.PARAM = new GVWPEnemyFleetInfo( nIndex, GVWndEnemyFleetInfo.E_DISP.PVP, MgrGVPlayer.PVP.UT_PVP, m_nSelectedIndex, GetBattlePower(nIndex));
			MgrWnd.CreateModal<GVWndEnemyFleetInfo>(infoMyF);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Getting BP.
	/// </summary>
	/// <param name="nShipIndex"></param>
	/// <returns></returns>
	protected int GetBattlePower(int nShipIndex)
	{ 
		int nBP = 0;
		
		// Only indices below 4 are looked up. For those, a slot with KIND_ID 0 still returns 0.
		if(nShipIndex < 4)
		{
			if(m_arShip[nShipIndex].KIND_ID > 0)
			{
				//! Battle Power
				S_INFO_SHIP rShip = m_arShip[nShipIndex];
				// Here false is passed where GetTotalBattlePower passes true, so the values for a
				// single ship can differ from that ship's share of the header total.
				int nAtk = rShip.GetAttack( m_arBPCap[nShipIndex], false, 0 );
				int nDef = rShip.GetDefense( m_arBPCap[nShipIndex], false, 0 );
				nBP = (nAtk + nDef);
			}
		}
		return nBP;
	}
}
