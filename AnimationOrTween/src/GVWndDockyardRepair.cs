/*
 * Runs the shipyard repair screen. It lists the fleet's ships in a grid, shows how much repair
 * material the player owns and the total silver cost of the checked ships, and sends repair and
 * rename requests. Grid commands toggle checks and set m_bInvalidateCost, and Update uses that
 * flag to rebuild the labels. A normal repair sends the checked UIDs with kind 1. A full repair
 * sends one ship with kind 2 and waits for a product window to close before showing its report.
 * Server replies come back through callbacks registered in OnCreate; they reload player data and
 * open dialogs whose close handler sets the base m_bInvalidate flag.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 工廠修理
/// </summary>
public class GVWndDockyardRepair : WndBase
{
	/// <summary>
	/// 座標などの定義
	/// </summary>
	const	int	X_GRID		= 34;
	/// <summary>
	/// Grid geometry: two rows of items, passed as both row and column counts to GVChildGridShip.
	/// </summary>
	const	int	Y_GRID		= 52;
	const	int	ROW_NUM		= 2;
	const	int	COL_NUM		= 2;
	/// <summary>
	/// Gold (JEWEL_TOTAL) needed for a full repair, used only when the player has no repair
	/// material.
	/// </summary>
	const	int	FULL_REPAIR_GOLD_COST = 10;  //完全修理時に必要なゴールド数
	/// <summary>
	/// Gold needed to rename a ship, checked on the client before the request is sent.
	/// </summary>
	const	int SHIP_RENAME_COST	= 20;	//艦名変更時に必要なゴールド数

	/// <summary>
	/// ウィンドウID
	/// </summary>
	int	ID_CHILD_GRID  = MgrWnd.GetNewWindowID();
	int	ID_BTN_DECIDE  = MgrWnd.GetNewWindowID();

	int	ID_LBL_MATERIAL			= MgrWnd.GetNewWindowID();
	int	ID_LBL_MATERIAL_VAL		= MgrWnd.GetNewWindowID();
	int	ID_LBL_COST				= MgrWnd.GetNewWindowID();
	int	ID_LBL_COST_VAL			= MgrWnd.GetNewWindowID();

	int ID_WND_PRODUCT			= MgrWnd.GetNewWindowID();
	int ID_WND_RENAME			= MgrWnd.GetNewWindowID();


	/// <summary>
	/// 完全修理対象の艦UID
	/// </summary>
	private S_INFO_UID	m_rFullRepairShip	= new S_INFO_UID( 0 );
	
	/// <summary>
	/// 艦名変更対象の艦UID
	/// </summary>
	private S_INFO_UID	m_rShipRenameUID = new S_INFO_UID( 0 );

	/// <summary>
	/// 再構築
	/// </summary>
	protected bool	m_bInvalidateCost = false;

	/// <summary>
	/// 艦UIDリスト
	/// </summary>
	private	List<S_INFO_UID>	m_arList	= null;
	/// <summary>
	/// Holds the last repair reply until CreateRepairResult reads it, which for a full repair
	/// happens only after the product window closes; it is cleared after use.
	/// </summary>
	private	S_RECV_REPAIR_DATA	m_rRepairRecv	= null;
	
	///<summary>
	/// 生成
	///</summary>
	public override void OnCreate()
	{
		// Places the decide button with the shared flex-button position helpers, based on the full
		// page size.
		int boxX = GVWndComBtnFlex.ComX( CalcWidth(), E_SYS_BTN.GENERIC_DECO );
		int boxY = GVWndComBtnFlex.ComY( CalcHeight() );

		InfoWnd rInfoB;

		rInfoB = new InfoWnd( ID_BTN_DECIDE, boxX, boxY, 0, 0, this );
		rInfoB.PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_DECO, 
										   MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_ACTION ), 
										   GVWPComBtnFlex.E_SIZE.SP );
		GVWndComBtn wndComB = GVWndComBtn.CreateFunc( rInfoB );
		// The button starts disabled; MakeParts enables it once the grid has at least one checked
		// ship.
		wndComB.SetEnable( false, true );
		// In the repair tutorial, an arrow is shown on the decide button.
		if (TBL_TUTORIAL.IsRepairTutorial())
		{
			TBL_TUTORIAL.SetArrow(wndComB, true);
		}

		// MakeGrid must run before MakeParts, because MakeParts reads the grid's check list and
		// does nothing if the grid is missing.
		MakeGrid();

		MakeParts();

		// In tutorial mode grid commands are not registered, so check, full-repair and rename
		// commands from the grid are not handled here.
		if (TBL_TUTORIAL.IsRepairTutorial())
			RegCommand( ID_BTN_DECIDE, FUNC_BTN_DECIDE_TUTORIAL );
		else
		{
			RegCommand( ID_BTN_DECIDE, FUNC_BTN_DECIDE );
			RegCommand( ID_CHILD_GRID,  FUNC_CHILD_GRID );
		}

		// Only one repair reply callback is registered, chosen by the same tutorial test as the
		// decide handler.
		if (TBL_TUTORIAL.IsRepairTutorial())
			MgrGVProtcol.RegCallBack(E_PROTO.REPAIR_TUTORIAL, CB_REPAIR_TUTORIAL_S);
		else
			MgrGVProtcol.RegCallBack( E_PROTO.REPAIR,		  CB_REPAIR_S );
		MgrGVProtcol.RegCallBack( E_PROTO.SHOP_READY,	  CB_SHOP_READY_S );
		MgrGVProtcol.RegCallBack( E_PROTO.SHIP_RENAME,	  CB_SHIP_RENAME_S);

// チュートリアルガイド更新
		GVWndFooter	rFooter = MgrWnd.Find( 16 ) as GVWndFooter;
		// The footer is looked up by the fixed window ID 16, and its guide text is switched to the
		// repair guide.
		rFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_REPAIR_01));

		RegCommand(ID_WND_PRODUCT, FUNC_WND_PRODUCT);

		base.OnCreate();
	}
	
	///<summary>
	/// 再生成
	///</summary>
	public override void Rebuild()
	{
		// Rebuild recreates the grid first, so ships in m_arList are marked again, and then
		// recreates the cost labels from the new check list.
		MakeGrid();
		MakeParts();
		base.Rebuild();
	}

	///<summary>
	/// 開始
	///</summary>
	public void Start()
	{
		base.Start();
	}
	
	///<summary>
	/// 更新
	///</summary>
	public void Update()
	{
		base.Update();

		// Check toggles only set the flag, so several toggles in one frame lead to a single label
		// rebuild.
		if( m_bInvalidateCost )
		{
			MakeParts();
			m_bInvalidateCost = false;
		}
	}

	/// <summary>
	/// 幅
	/// </summary>
	/// <returns></returns>
	static public int CalcWidth()
	{
		return MgrSystem.FLEX_PAGE_WIDTH;
	}
	
	/// <summary>
	/// 高さ
	/// </summary>
	/// <returns></returns>
	static public int CalcHeight()
	{
		return MgrSystem.FLEX_PAGE_HEIGHT;
	}

	/// <summary>
	/// グリッド
	/// </summary>
	protected	void	MakeGrid()
	{
		// The old grid is destroyed first because the new one reuses the same window ID.
		MgrWnd.FindDestroy( ID_CHILD_GRID );
		
		int nCol	= 1;
		int nRow	= ROW_NUM;

		List<GVSPItemShip>	arUIDList	= new List<GVSPItemShip>();
		// A fleet ship is listed only if it has both ship info and repair info; any other ship is
		// skipped.
		foreach( S_INFO_UID rUID in MgrGVPlayer.FLEET.SHIP_ARRAY )
		{
			S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( rUID );
			if( rShip == null )	continue;

			S_INFO_SHIP_REPAIR rShipRepair = MgrGVPlayer.SHIP_REPAIR.GetShipByUID( rUID );
			if (rShipRepair == null) continue;

			GVSPItemShip	rData	= new GVSPItemShip( rShip.KIND_ID, rShip.UID, nCol, 0, rShipRepair.AFTER_REPAIR_CARGO, rShipRepair.AFTER_REPAIR_CRUSE );

			int nRepairValue = rShip.GetShipRepairValue();
			// The ship starts checked when its condition is below its repair value; for example,
			// condition 40 with repair value 60 is pre-checked.
			if( rShip.CONDITION < nRepairValue )	rData.CHECK	= true;

			// Ships included in the last normal repair request are marked as repaired.
			if( m_arList != null && m_arList.Contains( rUID ) )	rData.SetRepair();
			
			arUIDList.Add( rData );
		}

		// The list is padded with disabled empty items up to six entries; for example, 3 ships get
		// 3 blank slots.
		while( arUIDList.Count < 6 )
		{
			GVSPItemShip rData = new GVSPItemShip( 0, new S_INFO_UID( 0 ), 0, 0, 0, 0 );
			rData.SetEnable( false );
			arUIDList.Add( rData );
		}

		// Then it is padded to an even count, so 7 entries become 8.
		if( arUIDList.Count % 2 != 0 )
		{
			GVSPItemShip rData = new GVSPItemShip( 0, new S_INFO_UID( 0 ), 0, 0, 0, 0 );
			rData.SetEnable( false );
			arUIDList.Add( rData );
		}

		// Each column holds two entries, so 8 entries give CeilToInt(4.0) = 4 columns.
		int nColNum = Mathf.CeilToInt( arUIDList.Count / 2f );

		int nWidth	= GVChildGridShip.CalcWidth( ROW_NUM, COL_NUM, nColNum, nCol );
		int nHeight	= GVChildGridShip.CalcHeight( ROW_NUM, COL_NUM, ROW_NUM, nCol );

		InfoWnd rInfo = new InfoWnd( ID_CHILD_GRID, X_GRID, Y_GRID, nWidth, nHeight, this );
		rInfo.PARAM = new GVSPGridShip( ROW_NUM, COL_NUM, nRow, nColNum, nCol, arUIDList );
		MgrWnd.CreateWindow<GVChildGridShip>( rInfo );
	}

	/// <summary>
	/// パーツ
	/// </summary>
	protected	void	MakeParts()
	{
		// The four labels are destroyed before they are recreated under the same IDs.
		MgrWnd.FindDestroy( ID_LBL_MATERIAL );
		MgrWnd.FindDestroy( ID_LBL_MATERIAL_VAL );
		MgrWnd.FindDestroy( ID_LBL_COST );
		MgrWnd.FindDestroy( ID_LBL_COST_VAL );

		GVChildGridShip	Child	= MgrWnd.Find( ID_CHILD_GRID ) as GVChildGridShip;
		// If there is no grid, no labels are built and the button state is left unchanged.
		if( Child == null )	return;
		List<S_INFO_UID>	arCheckList	= Child.GetCheckList();

		int nRepairCost = CalculateRepairCost( arCheckList );

		string strMaterial	= MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_OWNED_REPAIR_MATERIAL );
		InfoWndLbl rLblMaterial		= new InfoWndLbl( ID_LBL_MATERIAL, strMaterial, DefsCol.UI, MgrSystem.FS_W16, this );

		int nMaterialVal = MgrGVPlayer.ITEM_LIST.GetItemCount( (int)E_ITEM_ID.REPAIR );
		string strMaterialVal	= Util.NumToFormatedString( nMaterialVal );
		InfoWndLbl rMaterialVal		= new InfoWndLbl( ID_LBL_MATERIAL_VAL, strMaterialVal, DefsCol.UI, MgrSystem.FS_W16, this );

		string strCost = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_TOTAL_REPAIR_COST );
		InfoWndLbl rLblCost = new InfoWndLbl( ID_LBL_COST , strCost , DefsCol.UI, MgrSystem.FS_W16, this );

		// The tutorial always shows a cost of 0, whatever the checked ships would cost.
		if (TBL_TUTORIAL.IsRepairTutorial())
		{
			nRepairCost = 0;
		}
		string strCostVal = Util.NumToFormatedString( nRepairCost );
		// The cost turns red when it exceeds owned silver; for example, cost 500 with 400 silver
		// is shown in red.
		Color rCol = (nRepairCost > MgrGVPlayer.STATUS.SILVER ? DefsCol.UI_RED : DefsCol.UI);
		InfoWndLbl rLblCostVal	= new InfoWndLbl( ID_LBL_COST_VAL, strCostVal, rCol, MgrSystem.FS_W16, this );

		// The sizer lays out one row: material label, material value, a 250 blank, then cost label
		// and cost value, with the values right-aligned in fixed widths.
		m_Sizer	= new WndSizer();
		m_Sizer.BeginVertical();

		m_Sizer.BeginHorizontal();
		m_Sizer.Insert( WndLbl.CreateFunc, rLblMaterial	);
		m_Sizer.InsertFlexR( WndLbl.CreateFunc, rMaterialVal, 186 );
		m_Sizer.InsertFlexHBlank( 250 );
		m_Sizer.Insert( WndLbl.CreateFunc, rLblCost	);
		m_Sizer.InsertFlexR( WndLbl.CreateFunc, rLblCostVal, 386 + 50 );
		m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();
		m_Sizer.Create( 375 + 24, 376 );

	// 押下ボタンの設定
		GVWndComBtn rComBtn	= MgrWnd.Find( ID_BTN_DECIDE ) as GVWndComBtn;
		// The decide button is usable only while at least one ship is checked.
		if( arCheckList.Count == 0 )
		{
			rComBtn.SetEnable( false, true );
		}
		else
		{
			rComBtn.SetEnable( true, true );
		}
	}

	/// <summary>
	/// 修理費用計算
	/// </summary>
	/// <param name="arList">修理指定リスト</param>
	/// <returns>修理費用合計(int32)</returns>
	protected int	CalculateRepairCost( List<S_INFO_UID> arList )
	{
		// Adds up the COST of each listed ship's repair data; ships without repair data add
		// nothing, and an empty list gives 0.
		int nTotalCost = 0;

		foreach( S_INFO_UID rUID in arList )
		{
			S_INFO_SHIP_REPAIR rShip = MgrGVPlayer.SHIP_REPAIR.GetShipByUID( rUID );
			if( rShip == null )	continue;

			nTotalCost	+= rShip.COST;
		}

		return nTotalCost;
	}

	/// <summary>
	/// 完全修理実行
	/// </summary>
	/// <param name="rUID">対象の艦UID</param>
	protected	void	ExecFullRepair( S_INFO_UID rUID )
	{
		// The target ship is stored so the result message can name it later.
		m_rFullRepairShip	= rUID;
		S_SEND_REPAIR_DATA rSendData = new S_SEND_REPAIR_DATA();
		rSendData.UID = new ulong[ 1 ];
		rSendData.UID[ 0 ] = rUID.ID;
		// Kind 2 marks a full repair; CB_REPAIR_S and CreateRepairResult branch on the same value.
		rSendData.REPAIR_KIND = 2;
		MgrGVProtcol.Send ( E_PROTO.REPAIR , rSendData );
	}

	#region コマンド

	/// <summary>
	/// リスト
	/// </summary>
	protected bool FUNC_CHILD_GRID( int _type , object _param )
	{
		switch( _type )
		{
		// Toggles the check on one ship in the grid; a null or zero UID is ignored but still
		// reported as handled.
		case 11:	// チェック
			{
				S_INFO_UID	rUID	= _param as S_INFO_UID;
				if( rUID == null || rUID == 0 )return true;

				GVChildGridShip ChildGrid = MgrWnd.Find( ID_CHILD_GRID ) as GVChildGridShip;
				if( ChildGrid != null )
				{
					ChildGrid.Check( rUID );
				}

				// The label refresh is deferred to the next Update.
				m_bInvalidateCost = true;
				return	true;
			}
		
		// Full-repair request for one ship: the first matching branch picks the confirmation text,
		// or an error dialog that ends the command.
		case 23:
			{
				S_INFO_UID	rUID	= _param as S_INFO_UID;
				if( rUID == null || rUID == 0 )return true;
				
				S_INFO_SHIP_REPAIR rShipRepair = MgrGVPlayer.SHIP_REPAIR.GetShipByUID( rUID );
				if( rShipRepair == null )	return	true;

				S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( rUID );
				int nCost = rShipRepair.COST;
				string strMes = string.Empty;
				
				// Silver is checked first, so a ship whose repair has a silver cost is refused
				// when silver is short, even if material or gold is available.
				if( MgrGVPlayer.STATUS.SILVER < nCost )
				{
					strMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_ERROR_03 );
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI, rUID), FUNC_IDLE, null);
					return true;
				}
				else if (nCost == 0 && MgrGVPlayer.ITEM_LIST.GetItemCount((int)E_ITEM_ID.REPAIR) >= 1)
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_P_MATERIALREPAIR_YN , rShip.NAME , MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE) );
				}
				else if (nCost >0 && MgrGVPlayer.ITEM_LIST.GetItemCount((int)E_ITEM_ID.REPAIR) >= 1)
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_P_MATERIALREPAIR_G_YN, rShip.NAME, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ONE) , nCost.ToString() );
				}
				else if (nCost == 0 && MgrGVPlayer.STATUS.JEWEL_TOTAL >= FULL_REPAIR_GOLD_COST)
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_P_JEWEL_YN, rShip.NAME, FULL_REPAIR_GOLD_COST.ToString());
				}
				else if (nCost > 0 && MgrGVPlayer.STATUS.JEWEL_TOTAL >= FULL_REPAIR_GOLD_COST)
				{
					strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_P_JEWEL_G_YN, rShip.NAME, FULL_REPAIR_GOLD_COST.ToString() ,nCost.ToString());
				}
				else
				{
					// With neither material nor enough gold, an error is shown whose OK leads to
					// the shop prompt.
					strMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_ERROR_02, FULL_REPAIR_GOLD_COST.ToString() );
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI, rUID), CB_SHOP_CONFIRM, null);
					return true;
				}

				// The ship UID travels as the dialog parameter and reaches CB_FULL_REPAIR_Y on
				// yes.
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMes, DefsCol.UI, rUID), CB_FULL_REPAIR_Y, null);
				return true;
			}
		case 24:	
			{
				S_INFO_UID UID = _param as S_INFO_UID;
				// The rename target is stored before the null check, so it can be null or zero
				// when the input is skipped.
				m_rShipRenameUID = UID;
				if( UID == null || UID == 0 ) return true;

				MakeRenameInput();
				// The rename window's command handler is registered each time the input window is
				// opened.
				RegCommand( ID_WND_RENAME , FUNC_WND_RENAME );

				return true;
			}
		}

		return	false;
	}

	/// <summary>
	/// 修理ボタン
	/// </summary>
	protected bool FUNC_BTN_DECIDE( int _type , object _param )
	{
		switch( _type )
		{
		// A normal repair of every checked ship: it is refused when total silver cost exceeds
		// owned silver; otherwise a yes/no dialog shows the ship count and cost.
		case 0:	// OK
			{
				GVChildGridShip	Child	= MgrWnd.Find( ID_CHILD_GRID ) as GVChildGridShip;
				if( Child == null )	return true;
				List<S_INFO_UID>	arCheckList	= Child.GetCheckList();

				if( arCheckList.Count == 0 )	return	true;

				int nCost = CalculateRepairCost( arCheckList );
				if( MgrGVPlayer.STATUS.SILVER < nCost )
				{
					string strMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_ERROR_03 );
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_IDLE, null);
					return true;
				}

				string strMes1 = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_YN, arCheckList.Count.ToString() , nCost.ToString() );
				GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes1, DefsCol.UI), CB_REPAIR_Y, null);

				return true;
			}
		}

		return false;
	}
	/// <summary>
	/// 修理ボタン(チュートリアル)
	/// </summary>
	protected bool FUNC_BTN_DECIDE_TUTORIAL(int _type, object _param)
	{
		switch (_type)
		{
			case 0:	// OK
				{
					GVChildGridShip Child = MgrWnd.Find(ID_CHILD_GRID) as GVChildGridShip;
					// Unlike the normal handler, this returns false when the grid is missing.
					if (Child == null) return false;
					List<S_INFO_UID> arCheckList = Child.GetCheckList();

					// The tutorial sends all checked UIDs with kind 1 and skips the cost check and
					// confirmation.
					S_SEND_REPAIR_TUTORIAL_DATA SendData = new S_SEND_REPAIR_TUTORIAL_DATA();
					SendData.UID = new ulong[arCheckList.Count];
					for (int nPoint = 0; nPoint < arCheckList.Count; ++nPoint)
					{
						SendData.UID[nPoint] = arCheckList[nPoint].ID;
					}
					SendData.REPAIR_KIND = 1;
					MgrGVProtcol.Send(E_PROTO.REPAIR_TUTORIAL, SendData);

					return true;
				}
		}

		return false;
	}

	/// <summary>
	/// 修理結果
	/// </summary>
	protected bool CB_REPAIR_S( E_PROTO _proto , object _param )
	{
		// Replaces the cached ship, status, item, quest and repair data with the reply before
		// branching on the repair kind.
		m_rRepairRecv = _param as S_RECV_REPAIR_DATA;
		MgrGVPlayer.SHIP_LIST.Init( m_rRepairRecv.GET_SHIP() );
		
		// The present count must be compared before STATUS.Init overwrites PRESENT_NUM with the
		// new value.
		if( MgrGVPlayer.STATUS.PRESENT_NUM < m_rRepairRecv.PLAYER_NOTICE_PRESENT_NUM )
		{
			MgrGVQuest.Inst.InPBFlagOn();
		}

		MgrGVPlayer.STATUS.Init( m_rRepairRecv.GET_PLAYER() );
		MgrGVPlayer.ITEM_LIST.Init( m_rRepairRecv.GET_ITEM() );
		MgrGVPlayer.QUEST_LIST.Init( m_rRepairRecv.GET_QUEST(), false);
		MgrGVPlayer.SHIP_REPAIR.Init( m_rRepairRecv.GET_SHIP_REPAIR() );
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag( m_rRepairRecv.BEGINNER_CHALLENGE_NINA_FLAG );
		
		GVWndPlayerStatus.NotifyUpdate();

		switch( m_rRepairRecv.KIND )
		{
		// 通常修理
		case 1:
			CreateRepairResult();
			break;

		// 完全修理
		case 2:
			// The window lock added here is released in FUNC_WND_PRODUCT when the product window
			// reports command 23.
			MgrWnd.LockAdd();
			GVProductShipRepair.Emit( ID_WND_PRODUCT, this );
			break;
		}

		return	true;
	}

	/// <summary>
	/// 生産ウィンドウが閉じる時
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_WND_PRODUCT( int _type , object _param )
	{
		if( _type == 23 )
		{
			// The product window is closed, the lock is released, and the full-repair report is
			// shown.
			MgrWnd.FindDestroy( ID_WND_PRODUCT );
			MgrWnd.LockDel();
			CreateRepairResult();
			return true;
		}

		return false;
	}

	/// <summary>
	/// 修理結果通知の作成
	/// </summary>
	/// <returns></returns>
	protected bool CreateRepairResult()
	{
		// The repair sound plays even if the grid is gone.
		MgrGVSE.Play( E_SE.EFF_REPAIR , 1f );

		GVChildGridShip	Child	= MgrWnd.Find( ID_CHILD_GRID ) as GVChildGridShip;
		if( Child == null )
		{
			m_rRepairRecv = null;
			return true;
		}
		List<S_INFO_UID>	arCheckList	= Child.GetCheckList();
		string strMes = string.Empty;
		// Kind 1 reports the current number of checked ships. Kind 2 names the ship stored by
		// ExecFullRepair. Any other kind leaves the message empty.
		switch( m_rRepairRecv.KIND )
		{
		case 1:	strMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_REPORT, arCheckList.Count.ToString() );	break;
		// 完全修理
		case 2:
			{
				S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID( m_rFullRepairShip );
				strMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_P_REPORT, rShip.NAME );
			}
			break;
		}
		GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_REFRESH, FUNC_REFRESH);
		m_rRepairRecv = null;
		return	true;
	}

	/// <summary>
	/// 修理結果(チュートリアル)
	/// </summary>
	protected bool CB_REPAIR_TUTORIAL_S(E_PROTO _proto, object _param)
	{
		// The tutorial reply is parsed from the last raw JSON instead of the callback parameter.
		string strJSON = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_REPAIR_DATA rData = LitJson.JsonMapper.ToObject<S_RECV_REPAIR_DATA>(strJSON);

		MgrGVPlayer.QUEST_LIST.Init(rData.GET_QUEST(), false);

		//★ シナリオ君のイベント通知用受付口
		MgrGVRecv.SetData(E_PROTO.REPAIR_READY, rData);

		MgrGVPlayer.SHIP_LIST.Init(rData.GET_SHIP());
		MgrGVPlayer.STATUS.SetMaterialRepair(rData.PLAYER_MATERIAL_REPAIR);
		MgrGVPlayer.STATUS.SetMoney(rData.PLAYER_JEWEL_FREE, rData.PLAYER_JEWEL_PURCHASED, rData.PLAYER_SILVER);

		GVWndPlayerStatus.NotifyUpdate();

		MgrGVSE.Play(E_SE.EFF_REPAIR, 1f);
		// When a scenario is active, control goes back to it and no report dialog is shown.
		if (MgrGVQuest.GetActiveScenario() != null)	//シナリオあり
		{
			MgrGVQuest.MoveToScenario();			//シナリオ君に処理を戻す
		}
		else
		{
			GVChildGridShip Child = MgrWnd.Find(ID_CHILD_GRID) as GVChildGridShip;
			if (Child == null)
			{
				return true;
			}
			List<S_INFO_UID> arCheckList = Child.GetCheckList();
			string strMes = string.Empty;
			switch (rData.KIND)
			{
				case 1: strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_REPORT, arCheckList.Count.ToString()); break;
				// 完全修理
				case 2:
					{
						S_INFO_SHIP rShip = MgrGVPlayer.SHIP_LIST.GetShipByUID(m_rFullRepairShip);
						strMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_P_REPORT, rShip.NAME);
					}
					break;
			}
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_REFRESH, FUNC_REFRESH);
		}
		return true;
	}
	
	/// <summary>
	/// 通常修理
	/// </summary>
	protected void CB_REPAIR_Y( object _param )
	{
		GVChildGridShip	Child	= MgrWnd.Find( ID_CHILD_GRID ) as GVChildGridShip;
		if( Child == null )	return;
		// The checked list is kept in m_arList so that MakeGrid marks these ships after the
		// refresh.
		m_arList	= Child.GetCheckList();

		S_SEND_REPAIR_DATA rSendData = new S_SEND_REPAIR_DATA();
		rSendData.UID = new ulong[ m_arList.Count ];
		for( int i = 0 ; i != m_arList.Count ; i ++ )
		{
			rSendData.UID[ i ] = m_arList[i].ID;
		}
		// Kind 1 is a normal repair of all listed ships.
		rSendData.REPAIR_KIND = 1;
		MgrGVProtcol.Send ( E_PROTO.REPAIR , rSendData );
	}

	/// <summary>
	/// ソーラー不足でのショップへ遷移確認
	/// </summary>
	protected void CB_SHOP_CONFIRM(object _param)
	{
		// Asks whether to go to the shop; yes sends SHOP_READY.
		string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);
		GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI), CB_SHOP_CONFIRM_YES, null);
	}

	/// <summary>
	/// ショップシーンに遷移する
	/// </summary>
	protected void CB_SHOP_CONFIRM_YES(object _param)
	{
		// The reply is handled by CB_SHOP_READY_S, which switches to the shop scene.
		MgrGVProtcol.Send(E_PROTO.SHOP_READY, new JSONPack());
	}

	/// <summary>
	/// 完全修理(課金にてソーラー探査可能)
	/// </summary>
	protected void CB_FULL_REPAIR_Y(object _param)
	{
		ExecFullRepair( _param as S_INFO_UID );
	}

	/// <summary>
	/// リフレッシュ20150508
	/// </summary>
	protected void FUNC_REFRESH( object _param )
	{
		// Sets the base invalidate flag after a result or rename dialog closes.
		m_bInvalidate = true;
	}

	/// <summary>
	/// アイドル
	/// </summary>
	protected void FUNC_IDLE( object _param )
	{
	}

	// ショップ情報
	protected bool CB_SHOP_READY_S( E_PROTO _proto , object _param )
	{
		// Reloads payment, gold, items, system, campaign and account data from the shop reply,
		// then moves to the shop scene.
		S_RECV_SHOP_READY_DATA rData	= _param as S_RECV_SHOP_READY_DATA;

		// 消費財消失時のデータ書き換え
		MgrGVPlayer.PAYMENT.Init(rData.LIMIT_FEE, rData.MONTH_FEE, rData.PORTAL_POINT, rData.SALE_ID, rData.JEWELPACK_REMAIN_DAYS, rData.JEWPACK_STATUS, rData.JEWPACK_TYPE );

		// プレイヤーステータスを更新
		MgrGVPlayer.STATUS.SetJewel( rData.JEWEL_FREE, rData.JEWEL_PURCHASED );

		// プレイヤーアイテムリストの更新
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init( rData.ITEM_ID , rData.ITEM_NUM );

		MgrGVPlayer.SYSTEM.Init( rData.GET_SYSTEM() );
		MgrGVPlayer.PAYMENT.InitJewel(rData.GET_JEWEL_SHOP());
		MgrGVPlayer.PAYMENT.InitLimitItem( rData.LIMIT_ITEM_LIST,rData.LIMIT_ITEM_COUNT );
		MgrGVPlayer.CAMPAIGN_LIST.Init( rData.GET_TOOLCAMPAIGN() );
		MgrGVPlayer.ACCOUNT.Init(rData.GET_ACCOUNT());
		GVWndPlayerStatus.NotifyUpdate();

		MgrScene.SetNext((int)E_SYS_SCENE.SHOP);
		return true;
	}
	#endregion

	/// <summary>
	/// 艦名リネーム用のテキスト入力ウィンドウを作る
	/// </summary>
	protected void MakeRenameInput()
	{
		// Any open rename window is destroyed before a new modal is created under the same ID.
		MgrWnd.FindDestroy( ID_WND_RENAME );

		int nX = 300;
		int nY = 217;
		int nWidth = GVWndShipRename.CalcWidth();
		int nHeight = GVWndShipRename.CalcHeight();

		InfoWnd rInfo = new InfoWnd( ID_WND_RENAME, nX, nY, nWidth, nHeight, this );
		rInfo.PARAM = string.Empty;
        rInfo.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true);
		// The rename window is a modal slave of this screen, with an empty string as its
		// parameter.
		rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateModal<GVWndShipRename>( rInfo );
	}

	/// <summary>
	/// リネーム用ウィンドウでのコマンド定義
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_WND_RENAME( int _type, object _param )
	{
		switch( _type )
		{
			case 23:	// OK
				{
					// The modal is closed before the gold check, so the input is already gone when
					// the shop prompt appears.
					MgrWnd.CloseModal( true );
					if (MgrGVPlayer.STATUS.JEWEL_TOTAL < SHIP_RENAME_COST)
					{
						string strMes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);
						GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, strMes, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001), MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002), DefsCol.UI), CB_SHOP_CONFIRM_YES, null);
						return true;
					}

					// The parameter is taken as the entered name; an empty name sends nothing.
					string strName = _param.ToString();

					if( strName == string.Empty ) return true;

					S_SEND_SHIP_RENAME_DATA rSendData = new S_SEND_SHIP_RENAME_DATA();
					rSendData.SHIP_RENAME = strName;
					// The ship UID is sent as an int.
					rSendData.SHIP_UID = ( int )m_rShipRenameUID.ID;
					MgrGVProtcol.Send ( E_PROTO.SHIP_RENAME , rSendData );
					return true;
				}

			case 24:
				{
					// Command 24 closes the input without sending anything.
					MgrWnd.CloseModal( true );
					return true;
				}
		
		}

		return false;
	}

	/// <summary>
	/// 艦のリネーム要求応答
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_SHIP_RENAME_S( E_PROTO _proto, object _param )
	{
		S_RECV_SHIP_RENAME_DATA rData = _param as S_RECV_SHIP_RENAME_DATA;
		bool bResult = rData.RESULT;

		// On failure, a message citing a 6-character limit is shown, and closing it reopens the
		// input through FUNC_RESTART.
		if( ! bResult ) // NG
		{
			byte MAX_MOJI = 6;
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NAME_NG, MAX_MOJI.ToString() );
			WndParamYesNo rParam = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI );
			GVWndYesNo.Create( rParam, FUNC_RESTART, null );
			return true;
		}

		// OK
		MgrGVPlayer.SHIP_LIST.Init( rData.GET_SHIP() );
		// On success, the ship list, repair material and gold are updated from the reply before
		// the completion dialog.
		MgrGVPlayer.STATUS.SetMaterialRepair( rData.PLAYER_MATERIAL_REPAIR );
		MgrGVPlayer.STATUS.SetJewel(rData.PLAYER_JEWEL_FREE, rData.PLAYER_JEWEL_PURCHASED);

		GVWndPlayerStatus.NotifyUpdate();

		string strMes1 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_CHANGE_NAME_COMPLETE ) ;
		WndParamYesNo rParam1 = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes1, DefsCol.UI );
		GVWndYesNo.Create(rParam1, FUNC_REFRESH, FUNC_REFRESH);

		return true;
	}


	/// <summary>
	/// リトライ用。チェック中のリストを保持しているので、やり直し時にもそれを反映させる。
	/// </summary>
	/// <param name="_param"></param>
	protected void FUNC_RESTART( object _param )
	{
		// Reopens the rename input; m_rShipRenameUID still holds the earlier target, so a new name
		// goes to the same ship.
		MakeRenameInput();
	}
}
