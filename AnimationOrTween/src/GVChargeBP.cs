/*
 * A modal window that refills battle points, which are capped at 6, by spending biscuit items or,
 * in ladder mode, jewels. Create reads the current points for the active context, checking the dig
 * event first, then ladder mode, then regular PVP. If the points are full it only shows a message;
 * otherwise it opens the modal with the mode in its init parameter. The window switches between a
 * TOP page of amount buttons and a CONFIRM summary by setting m_eState and m_bInvalidate, and
 * Rebuild recreates the main window for the current state. Confirming sends a use-item or ladder
 * recovery request, and each reply callback closes the window after refreshing player data.
 */
using UnityEngine;

public class GVChargeBP : GVChargeBase
{
	//---------------------------------------------------------
	// ■definition
	//---------------------------------------------------------
	// 内置类型
	public enum E_MODE
	{
		/// <summary>
		/// The mode is read back from the init PARAM in OnCreate. LADDER spends jewels and uses the
		/// ladder point store, and MATCH_EVENT splits the amount between limited and normal
		/// biscuits.
		/// </summary>
		INVALID,
		MATCH,
		MATCH_EVENT,
		LADDER,
	}
	// State
	enum E_STATE
	{
		/// <summary>
		/// TOP is the amount selection page and CONFIRM is the before/after summary; Rebuild picks
		/// the page builder from this value.
		/// </summary>
		TOP,
		CONFIRM,
	}

	
	E_STATE m_eState;
	// ID
	int m_nSelectID;
	/// <summary>
	/// Set by CalcUsePoint from the chosen amount. The sum of these two fields is the recovery
	/// total that MakeConfirm shows and FUNC_BTN_CHARGE sends.
	/// </summary>
	int m_nSelectNum;
	int m_nUseLimitedItemNum;
	/// <summary>
	/// Holds seven IDs: indexes 0 to 5 are the "recover 1..6" buttons and index 6 is the
	/// full-recovery button.
	/// </summary>
	int[] ID_BTN_LIST;
	/// <summary>
	/// Each instance takes its own fresh window IDs at field initialisation, so Find and
	/// FindDestroy calls target only this window's parts.
	/// </summary>
	int ID_WND_MAIN = MgrWnd.GetNewWindowID();
	int ID_CHILD_BTL_POINT = MgrWnd.GetNewWindowID();
	int ID_LBL_UPDATE_TIME = MgrWnd.GetNewWindowID();
	int ID_BTN_BACK = MgrWnd.GetNewWindowID();
	E_MODE m_eMode;
	

	//---------------------------------------------------------
	// ■MonoBehaviour
	//---------------------------------------------------------
	public void Start()
	{
	}
	
	public void Update()
	{
		// After the base update, the point child is polled so the amount buttons are rebuilt
		// whenever that child flags a change.
		base.Update();
		UpdateTopButton();
	}
	
	//---------------------------------------------------------
	// ■virtual 関数
	//---------------------------------------------------------
	public override void OnCreate()
	{
		// Create stored the requested mode in PARAM. Reading it here means the later steps in
		// OnCreate see the right mode.
		m_eMode = (E_MODE)m_infoInit.PARAM;
		// Six single-amount buttons plus one full-recovery button.
		int nButtonNum = 1 + 1 + 5;
		// Unity calls UpdateTimer once a second, starting after one second, to refresh the
		// recovery-time label.
		InvokeRepeating("UpdateTimer", 1f, 1f);

		// 全員「IDを」作る
		ID_BTN_LIST = new int[nButtonNum];
		// The IDs must exist before MakeTop runs, because MakeTopButton indexes ID_BTN_LIST
		// directly.
		for (int dwIndex = 0; dwIndex < nButtonNum; dwIndex++)
		{
			ID_BTN_LIST[dwIndex] = MgrWnd.GetNewWindowID();
		}

		MakeTop();

		// ボタン
		for (int dwIndex = 0; dwIndex < nButtonNum; dwIndex++)
		{
			// All seven buttons share one handler. The amount is taken from the param that
			// MakeTopButton sets with SetParam(dwIndex+1).
			RegCommand(ID_BTN_LIST[dwIndex], new CmdTable(FUNC_BTN_SELECT));
		}
		RegCommand(ID_BTN_BACK, new CmdTable(FUNC_BTN_BACK));
		// The confirm page's yes/no commands are registered up front, even though those buttons
		// exist only while the CONFIRM page is built.
		RegCommand(ID_BTN_CHARGE, new CmdTable(FUNC_BTN_CHARGE));
		RegCommand(ID_BTN_CANCEL, new CmdTable(FUNC_BTN_CANCEL));

		// 「コールバック」派宣言
		MgrGVProtcol.RegCallBack(E_PROTO.USE_RECOVER_VITAL_ITEM, CB_CHARGE_S, CB_CHARGE_F);
		MgrGVProtcol.RegCallBack(E_PROTO.SHOP_READY,			 CB_SHOP_READY_S);
		// Only ladder mode sends LADDER_PVP_RECOVERY_POINT, so its reply handler is registered
		// only in that mode.
		if (m_eMode == E_MODE.LADDER)
		{
			MgrGVProtcol.RegCallBack(E_PROTO.LADDER_PVP_RECOVERY_POINT, CB_LADDER_PVP_RECOVERY_S);
		}
		

		base.OnCreate();
	}
	
	public override void Rebuild()
	{
		// The current main window is destroyed first so the rebuilt page does not duplicate
		// ID_WND_MAIN.
		MgrWnd.FindDestroy(ID_WND_MAIN);
		switch (m_eState)
		{
		case E_STATE.TOP:	 MakeTop();		break;
		case E_STATE.CONFIRM:MakeConfirm();	break;
		}

		base.Rebuild();
	}
	
	//---------------------------------------------------------
	// ■Static 関数
	//---------------------------------------------------------
	public static int CalcWidth()
	{
		// Fixed modal size. Create uses these values for both the window and its sub-UI parameter.
		return 960;
	}
	public static int CalcHeight()
	{
		return 600;
	}
	public void setMode(E_MODE _mode)
	{
		// Only changes the field. OnCreate overwrites it from the init PARAM, so a call before
		// creation has no lasting effect.
		m_eMode = _mode;
	}
	public static GVChargeBP Create(ChargeCallBack _charge, ChargeCallBack _cancel, WndBase _parent, E_MODE _mode = E_MODE.MATCH)
	{
		// The dig event takes precedence over the mode. For example, a LADDER request during a dig
		// event still reads MATCH points.
		int iNowPoint = MgrGVPlayer.PVP.BTL_POINT;
		int iMaxPoint = 6;
		if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			iNowPoint = MgrGVPlayer.MATCH.BTL_POINT;
			iMaxPoint = 6;
		}
		else if (_mode == E_MODE.LADDER)
		{
			iNowPoint = MgrGVPlayer.LADDER_PVP.BTL_POINT;
		}
		// When the points are already full, a message is shown and null is returned. The charge
		// and cancel callbacks are then never stored, so callers must handle null.
		if (iNowPoint >= iMaxPoint)
		{
			string strMsg = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_BP_FULL); // 既に最大まで充電されています。
			WndParamYesNo param = new WndParamYesNo(
				WndParamYesNo.E_TYPE.CONFIRM_MES,
				strMsg,
				DefsCol.UI
				);
			GVWndYesNo.Create(param, FUNC_ENOUGH_CHARGE_CALLBACK);
			return null;
		}

		InfoWnd menu = new InfoWnd(
			68,
			0,0,
			CalcWidth(), CalcHeight(),
			null
			);
		menu.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		menu.PARAM_SUBUI = new WndParamSubUIC(
			0, 0,
			CalcWidth(), CalcHeight(),
			null
			);
		// The mode travels through PARAM and is cast back to E_MODE in OnCreate.
		menu.PARAM = _mode;
		GVChargeBP ret = MgrWnd.CreateModal<GVChargeBP>(menu);
		
		// The callbacks are attached only after CreateModal has returned the new window.
		ret.SetOnCharge(_charge);
		ret.SetOnCancel(_cancel);
		
		return ret;
	}
	//---------------------------------------------------------
	// ■各ページ
	//---------------------------------------------------------
	protected void MakeTop()
	{
		int WND_WIDTH	= 502;
		int WND_HEIGHT	= 346;

		int PROGRESS_X	 = 40;
		int PROGRESS_Y	 = 20;
		int COVER_Y		 = 20;
		int COVER_H		 = 20;

		int NUM_WINDOW_Y = 66;

		WndBase parent = MgrWnd.CreateWindow<WndBase>(new InfoWndC(
			ID_WND_MAIN, 0, 0, WND_WIDTH, WND_HEIGHT, this
			));

		
		// 「P」点（上に表示）」
		if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			// The three point-child types share ID_CHILD_BTL_POINT, which lets UpdateTopButton
			// find whichever one was built. They are chosen with the same precedence as in Create.
			InfoWnd infoPoint = new InfoWnd(ID_CHILD_BTL_POINT, PROGRESS_X, PROGRESS_Y, GVChildBtlPoint.CalcWidth(), GVChildBtlPoint.CalcHeight(), parent);
			infoPoint.PARAM = 4;
			MgrWnd.CreateWindow<GVChildBtlPoint>(infoPoint);
		}
		else if (m_eMode == E_MODE.LADDER)
		{
			InfoWnd infoPoint = new InfoWnd(ID_CHILD_BTL_POINT, PROGRESS_X, PROGRESS_Y, GVChildLadderPVPPoint.CalcWidth(), GVChildLadderPVPPoint.CalcHeight(), parent);
			infoPoint.PARAM = 4;
			MgrWnd.CreateWindow<GVChildLadderPVPPoint>(infoPoint);
		}
		else
		{
			InfoWnd infoPoint = new InfoWnd(ID_CHILD_BTL_POINT, PROGRESS_X, PROGRESS_Y, GVChildPVPPoint.CalcWidth(), GVChildPVPPoint.CalcHeight(), parent);
			infoPoint.PARAM = 4;
			MgrWnd.CreateWindow<GVChildPVPPoint>(infoPoint);
		}

		// 横線
		InfoWnd info1 = new InfoWnd(COVER_Y, NUM_WINDOW_Y, WND_WIDTH-COVER_Y*2, 10, parent);
		GVWndHLine.CreateFunc(info1);
		
		// An 80-pixel band under the line. The two labels sit COVER_H above and below its origin.
		InfoWnd info2 = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, NUM_WINDOW_Y, WND_WIDTH, 80, parent);
		WndBase _parent = MgrWnd.CreateWindow<WndBase>(info2);

		string strUseName = string.Empty;
		if (m_eMode == E_MODE.LADDER)
		{
			strUseName = MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_BAR_VSBATTLE_USE_JEWEL);	
		}
		else
		{
			strUseName = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_USE_BISCUIT);
			
		}
		
		// Only the initial text. UpdateTimer later finds this label by ID_LBL_UPDATE_TIME and
		// rewrites it.
		string strRecoveryTime = GetBtlPointFullRecoverTime(); // 「00：30（P）全回復まで」
		// 使用素材の表示
		WndLbl.CreateFunc(new InfoWndLblC(
			strUseName, DefsCol.UI, 0, -COVER_H, MgrSystem.FS_W16,
			_parent
			));
		// 回復までの時間表示
		WndLbl.CreateFunc(new InfoWndLblC(
			ID_LBL_UPDATE_TIME, strRecoveryTime, DefsCol.UI, 0, COVER_H, MgrSystem.FS_W16,
			_parent
			));

		// ボタン
		MakeTopButton();

		
		// 最後に戻るボタン
		int nReturnX = WND_WIDTH - 132 - 40;
		int nReturnY = WND_HEIGHT - 38 - 20;
		GVWndComBtn.CreateFunc(new InfoWnd(
			ID_BTN_BACK, nReturnX, nReturnY, 0, 0, parent
			){ PARAM=new GVWPComBtn(
				E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME)) }
			);
		
	}
	// 座標計算
	protected int GetBtnX(int nIndex, int nWidth)
	{
		// Three columns with a 10-pixel gap. With width 115, index 4 is in column 1, so x = 69 +
		// 125 = 194.
		return 69 + ((nIndex%3) * (nWidth + 10));
	}
	protected int GetBtnY(int nIndex, int nHeight)
	{
		// A new row every three buttons. With height 52, index 6 is in row 2, so y = 150 + 2 * 62
		// = 274.
		return 150 + ((nIndex/3) * (nHeight + 10));
	}
	// Topエリア描画
	protected void UpdateTopButton()
	{
		// TOPのみ書き換えが入るエリア
		if (m_eState != E_STATE.TOP) return;

		// Each mode makes its own point child (PVP, ladder or dig event), so each type is polled.
		GVChildPVPPoint getBtlPoint = MgrWnd.Find(ID_CHILD_BTL_POINT) as GVChildPVPPoint;
		// The "as" cast succeeds only for the matching child type. Clearing UPDATE before
		// rebuilding makes each change trigger only one rebuild.
		if (getBtlPoint != null && getBtlPoint.UPDATE)
		{
			getBtlPoint.UPDATE = false;
			MakeTopButton();
		}
		GVChildLadderPVPPoint getLadderPoint = MgrWnd.Find(ID_CHILD_BTL_POINT) as GVChildLadderPVPPoint;
		if (getLadderPoint != null && getLadderPoint.UPDATE)
		{
			getLadderPoint.UPDATE = false;
			MakeTopButton();
		}
		GVChildBtlPoint getEventPoint = MgrWnd.Find(ID_CHILD_BTL_POINT) as GVChildBtlPoint;
		if (getEventPoint != null && getEventPoint.UPDATE)
		{
			getEventPoint.UPDATE = false;
			MakeTopButton();
		}
	}
	protected void MakeTopButton()
	{
		// TOPのみ書き換えが入るエリア
		if (m_eState != E_STATE.TOP) return;
		
		WndBase parent = MgrWnd.Find(ID_WND_MAIN);
		// ボタンサイズイニシャライズ
		int BUTTON_WIDTH	= 115;
		int BUTTON_HEIGHT	= 52;
		// 使用可能な素材数
		int iMaxBiscuit = MgrGVPlayer.ITEM_LIST.GetItemCount(40) + MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().LIMITED_ITEM_NUM;
		if (m_eMode == E_MODE.LADDER)
		{
			iMaxBiscuit = MgrGVPlayer.STATUS.JEWEL_TOTAL;
		}
		// 回復可能ビスケットポイント
		int nMaxPoint	= 6 - MgrGVPlayer.PVP.BTL_POINT;
		
		if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			nMaxPoint = 6 - MgrGVPlayer.MATCH.BTL_POINT;
		}
		else if (m_eMode == E_MODE.LADDER)
		{
			nMaxPoint	= 6 - MgrGVPlayer.LADDER_PVP.BTL_POINT;
		}
		nMaxPoint = Mathf.Min(nMaxPoint, iMaxBiscuit);
		
		for (int dwIndex = 0; dwIndex < 6; dwIndex++)
		{
			// タブボタン
			MgrWnd.FindDestroy(ID_BTN_LIST[dwIndex]);
			int dwX = GetBtnX(dwIndex, BUTTON_WIDTH);
			int dwY = GetBtnY(dwIndex, BUTTON_HEIGHT);

			IWBtnBtn protoParam	= new IWBtnBtn(ID_BTN_LIST[dwIndex], 1, dwX, dwY, BUTTON_WIDTH, BUTTON_HEIGHT, parent);
			protoParam.PARAM	= 0;
			string strTitle		= (dwIndex+1) + MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER); // 1回回復する(0/10) <= MOVEの表示が流用
			protoParam.TITLE	= strTitle;
			protoParam.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

			WndBase button	= GVWndIconLblBtn.CreateFunc(protoParam);
			// The param is the amount, 1 to 6, that FUNC_BTN_SELECT passes to CalcUsePoint.
			button.SetParam(dwIndex+1);
			// 回復可能点数より、ビスケットポイントが少ない
			if (nMaxPoint <= dwIndex)
			{
				button.SetEnable(false);
			}
		}

		// チャージ
		if (m_eMode != E_MODE.LADDER)
		{
			const int dwIndex = 6;
			MgrWnd.FindDestroy(ID_BTN_LIST[dwIndex]);
			int dwX = GetBtnX(dwIndex, BUTTON_WIDTH);
			int dwY = GetBtnY(dwIndex, BUTTON_HEIGHT);
			
			IWBtnBtn protoParam	= new IWBtnBtn(ID_BTN_LIST[dwIndex], 1, dwX, dwY, BUTTON_WIDTH, BUTTON_HEIGHT, parent);
			protoParam.PARAM	= 0;
			string strTitle		= MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_ALLRECOVER); // 全回復する
			protoParam.TITLE	= strTitle;
			protoParam.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			
			WndBase button	= GVWndIconLblBtn.CreateFunc(protoParam);
			button.SetParam(dwIndex+1);
			// Disabled only when the points are already full. Whether the player has the item is
			// checked later, in FUNC_BTN_SELECT.
			bool bFull = MgrGVPlayer.PVP.BTL_POINT >= 6;
			if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
			{
				bFull = MgrGVPlayer.MATCH.BTL_POINT >= 6;
			}
			if (bFull)
			{
				button.SetEnable(false);
			}
		}
	}

	protected void MakeConfirm()
	{
		int WND_WIDTH	= 404;	
		int WND_HEIGHT	= 266;
		
		if (m_eMode == E_MODE.MATCH_EVENT)
		{
			// The extra 20 pixels make room for the limited-biscuit row. The yes/no buttons move
			// down by the same amount.
			WND_HEIGHT += 20;
		}
		WndBase parent = MgrWnd.CreateWindow<WndBase>(new InfoWndC(
			ID_WND_MAIN, 0, 0, WND_WIDTH, WND_HEIGHT, this
			));
		
		// 「→」ビジュアル
		string strArrow = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);

		// use
		m_nSelectID = 40;
		int nTotal = m_nSelectNum + m_nUseLimitedItemNum;
		// A total above 6 comes only from the full-recovery param 7, since each single button adds
		// at most 6. It is then replaced by one item 41 for 6 points, and the fields are
		// overwritten here so FUNC_BTN_CHARGE sends these adjusted values.
		if (nTotal > 6)
		{
			m_nSelectID = 41;
			nTotal = 6;
			m_nSelectNum = 1;
			m_nUseLimitedItemNum = 0;
		}
		
		string strNameMaterial = string.Empty;
		if (m_eMode == E_MODE.LADDER)
		{
			strNameMaterial = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GEM);
		}
		else
		{
			S_FIX_ITEM item = MgrGVFix.FindDataItem(m_nSelectID);
			if (item != null)
			{
				strNameMaterial = item.NAME;
			}
		}

		
		// The "after" value is the current limited count minus m_nUseLimitedItemNum. For example,
		// 3 limited with 2 used shows 3 → 1.
		int nLimitedBiscuitNum = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().LIMITED_ITEM_NUM;
		// 限定ビスケット
		InfoWndLbl l_limite_name	= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_LIMITED_BISCUIT_NAME), DefsCol.UI, MgrSystem.FS_W16, parent); // 限定ビスケット
		InfoWndLbl l_limite_now		= new InfoWndLbl(nLimitedBiscuitNum.ToString(), DefsCol.UI, MgrSystem.FS_W16, parent); // 現在個数
		InfoWndLbl l_limite_arrow	= new InfoWndLbl(strArrow, DefsCol.UI, MgrSystem.FS_W16, parent); // 「→」ビジュアル
		InfoWndLbl l_limite_after	= new InfoWndLbl((nLimitedBiscuitNum - m_nUseLimitedItemNum).ToString(), DefsCol.UI, MgrSystem.FS_W16, parent); // 消費後個数
		// ビスケット or ジュエル
		int numMaterial = (m_eMode == E_MODE.LADDER) ? MgrGVPlayer.STATUS.JEWEL_TOTAL : MgrGVPlayer.ITEM_LIST.GetItemCount(m_nSelectID);
		InfoWndLbl l_material_name	= new InfoWndLbl(strNameMaterial, DefsCol.UI, MgrSystem.FS_W16, parent); // 素材名
		InfoWndLbl l_material_now	= new InfoWndLbl(numMaterial.ToString(), DefsCol.UI, MgrSystem.FS_W16, parent); // 現在個数
		InfoWndLbl l_material_arrow	= new InfoWndLbl(strArrow, DefsCol.UI, MgrSystem.FS_W16, parent); // 「→」ビジュアル
		InfoWndLbl l_material_after	= new InfoWndLbl((numMaterial - m_nSelectNum).ToString(), DefsCol.UI, MgrSystem.FS_W16, parent); // 消費後個数
		// バトルパワー
		InfoWndLbl l_bp_name		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSPOWER), DefsCol.UI, MgrSystem.FS_W16, parent); // バトルパワー
		int iNowPoint = MgrGVPlayer.PVP.BTL_POINT;
		if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			iNowPoint = MgrGVPlayer.MATCH.BTL_POINT;
		}
		else if(m_eMode == E_MODE.LADDER)
		{
			iNowPoint = MgrGVPlayer.LADDER_PVP.BTL_POINT;
		}
		// The shown result is capped at 6. For example, 2 current points with a total of 6 shows
		// 6, not 8.
		int iAfterPoint = Mathf.Min(6, nTotal + iNowPoint);
		InfoWndLbl l_bp_now			= new InfoWndLbl(iNowPoint.ToString(), DefsCol.UI, MgrSystem.FS_W16, parent); // 現BP
		InfoWndLbl l_bp_arrow		= new InfoWndLbl(strArrow, DefsCol.UI, MgrSystem.FS_W16, parent); // 「→」ビジュアル
		InfoWndLbl l_bp_after		= new InfoWndLbl(iAfterPoint.ToString(), DefsCol.UI, MgrSystem.FS_W16, parent); // 消費後BP
		// The size of the divider line that the sizer inserts below the point row.
		InfoWnd dialog_info			= new InfoWnd(340, 10, parent);

		InfoWndLbl dialog			= null;
		// Ladder mode gets the jewel prompt. A VIP level above 3, with no free recovery, on item
		// 41 and outside a dig event gets the VIP message without an amount. Every other case gets
		// the generic use-item prompt.
		if (m_eMode == E_MODE.LADDER)
		{
			dialog = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_DIALOG_POWER_CHARGE_YN, strNameMaterial, nTotal), DefsCol.UI, MgrSystem.FS_W16, parent, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		}
		else if (MgrGVPlayer.STATUS.VIP_LEVEL > 3
		    && !MgrGVPlayer.STATUS.IsFreePVPRecv()
		    && m_nSelectID == 41
		    && !MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			dialog = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_DAILY_SERVERS_CONFIRM), DefsCol.UI, MgrSystem.FS_W16, parent, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		}
		else
		{
			dialog = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_USE_ITEM_YN, strNameMaterial, nTotal), DefsCol.UI, MgrSystem.FS_W16, parent, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		}

		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		{
			m_Sizer.BeginHorizontal();{
				m_Sizer.InsertHBlank(48);
				
				// The limited-biscuit row appears only in MATCH_EVENT with item 40, so it is
				// absent after a switch to item 41.
				if (m_eMode == E_MODE.MATCH_EVENT && m_nSelectID == 40)
				{
					m_Sizer.Insert(WndLbl.CreateFunc, l_limite_name);
					m_Sizer.InsertFlexR(WndLbl.CreateFunc, l_limite_now, 231);
					m_Sizer.Insert(WndLbl.CreateFunc, l_limite_arrow);
					m_Sizer.InsertFlexR(WndLbl.CreateFunc, l_limite_after, 293);
				}
			}m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();{
				m_Sizer.InsertHBlank(48);
				
				// This is the negation of the VIP condition used for the dialog, since VIP_LEVEL <
				// 4 is the complement of > 3 for integers. The material row and the VIP message
				// therefore never appear together.
				if (MgrGVPlayer.STATUS.VIP_LEVEL < 4
				    || MgrGVPlayer.STATUS.IsFreePVPRecv()
				    || m_nSelectID != 41
				    || MgrGVPlayer.EVENT_LIST.IsDigEvent())
				{
					m_Sizer.Insert(WndLbl.CreateFunc, l_material_name);
					m_Sizer.InsertFlexR(WndLbl.CreateFunc, l_material_now, 231);
					m_Sizer.Insert(WndLbl.CreateFunc, l_material_arrow);
					m_Sizer.InsertFlexR(WndLbl.CreateFunc, l_material_after, 293);
				}
				else
				{
					m_Sizer.InsertFlexVBlank(10);
				}
			}m_Sizer.EndHorizontal();
			m_Sizer.BeginHorizontal();{
				m_Sizer.InsertHBlank(48);

				m_Sizer.Insert(WndLbl.CreateFunc, l_bp_name);
				m_Sizer.InsertFlexR(WndLbl.CreateFunc, l_bp_now, 231);
				m_Sizer.Insert(WndLbl.CreateFunc, l_bp_arrow);
				m_Sizer.InsertFlexR(WndLbl.CreateFunc, l_bp_after, 293);
			}m_Sizer.EndHorizontal();
			m_Sizer.InsertVBlank(5);
			m_Sizer.BeginHorizontal();{
				m_Sizer.InsertHBlank(31);
				// 区切り線
				m_Sizer.Insert(GVWndHLine.CreateFunc, dialog_info);
			}m_Sizer.EndHorizontal();
			m_Sizer.InsertVBlank(11);
			m_Sizer.BeginHorizontal();{
				m_Sizer.InsertHBlank(201);
				m_Sizer.Insert(WndLbl.CreateFunc, dialog);
			}m_Sizer.EndHorizontal();
		}m_Sizer.EndVertical();

		// The sizer lays out the rows top to bottom, starting 24 pixels from the top of the page
		// window.
		m_Sizer.Create(0, 24);


		int COVER_WIDTH		= 136;
		int BUTTON_X		= 36;
		int BUTTON_Y		= 205;
		if (m_eMode == E_MODE.MATCH_EVENT)
		{
			BUTTON_Y += 20;
		}
		// The "no" button starts at 36 + 136 + 30 = 202.
		int BUTTON_NEXTX	= BUTTON_X+COVER_WIDTH+30;
		
		int nButtonY = BUTTON_Y;
		// シンプル汎用ボタン
		InfoWnd info_right = new InfoWnd(
			ID_BTN_CHARGE, BUTTON_X, BUTTON_Y, 0, 0, parent
			);
		// The "yes" button uses ID_BTN_CHARGE, so pressing it runs FUNC_BTN_CHARGE. The "no"
		// button uses ID_BTN_CANCEL.
		GVWPComBtn param_right = new GVWPComBtnFlex(
			E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES)
			, GVWPComBtnFlex.E_SIZE.SP
			);
		info_right.PARAM = param_right;
		GVWndComBtn button_right = GVWndComBtn.CreateFunc(info_right);
		BtnCommonSetting(button_right);
		// シンプル汎用ボタン
		InfoWnd info_left = new InfoWnd(
			ID_BTN_CANCEL, BUTTON_NEXTX, nButtonY, 0, 0, parent
			);
		GVWPComBtn param_left = new GVWPComBtnFlex(
			E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NO)
			, GVWPComBtnFlex.E_SIZE.SP
			);
		info_left.PARAM = param_left;
		GVWndComBtn button_left =  GVWndComBtn.CreateFunc(info_left);
		BtnCommonSetting(button_left);
	}

	protected void CreateShopDialog()
	{
		// Built when full recovery is chosen without item 41. The prompt names item 41, the first
		// answer goes to the shop callback, and the second returns to TOP through
		// FUNC_BACK_CALLBACK.
		string strMessage = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP);
		string strDeviceBack = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		
		string strName = string.Empty;
		S_FIX_ITEM item = MgrGVFix.FindDataItem(41);
		if (item != null)
		{
			strName = item.NAME;
		}
		string strPurchase = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_DIALOG_POWER_BUY_YN, strName);
		
		WndParamYesNo param = new WndParamYesNo(
			WndParamYesNo.E_TYPE.CUSTOM,
			strPurchase,
			strMessage,
			strDeviceBack,
			DefsCol.UI
			);
		GVWndYesNo.Create(param, FUNC_GOTO_SHOP_CALLBACK, FUNC_BACK_CALLBACK);
	}

	protected string GetBtlPointFullRecoverTime()
	{
		// The remaining seconds wrap modulo 1800 and are formatted as mm:ss. For example, 2500
		// becomes 700, shown as 11:40. The same dig/ladder/PVP precedence picks the source.
		int nRecoverBpTime = MgrGVPlayer.PVP.BTL_POINT_TO_RECOVER % 1800;
		if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			nRecoverBpTime = MgrGVPlayer.MATCH.BTL_POINT_TO_RECOVER % 1800;
		}
		else if (m_eMode == E_MODE.LADDER)
		{
			nRecoverBpTime = MgrGVPlayer.LADDER_PVP.BTL_POINT_TO_RECOVER % 1800;
		}
		int nMinutes	= nRecoverBpTime / 60;
		int nMinutesSec	= nRecoverBpTime % 60;

		return string.Format(
			"{0} {1:D2}:{2:D2}",
			MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_RECOVER_TIME),	// 「（P）全回復まで」
			nMinutes, nMinutesSec
			);
	}

	protected void UpdateTimer()
	{
		WndLbl lbl = MgrWnd.Find(ID_LBL_UPDATE_TIME) as WndLbl;
		// The label exists only on the TOP page, so this timer does nothing while the confirm page
		// is shown.
		if (lbl == null) return;

		// The label is blanked once the points are full, since there is no time left to show.
		if (IsNeedLeftTime())
		{
			lbl.SetText(GetBtlPointFullRecoverTime());
		}
		else
		{
			lbl.SetText(string.Empty);
		}
	}

	protected bool IsNeedLeftTime()
	{
		// Uses the same precedence as the other point reads: dig event, then ladder, then PVP.
		if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			return MgrGVPlayer.MATCH.BTL_POINT < 6;
		}
		else if (m_eMode == E_MODE.LADDER)
		{
			return MgrGVPlayer.LADDER_PVP.BTL_POINT < 6;
		}
		return MgrGVPlayer.PVP.BTL_POINT < 6;
	}

	protected void CalcUsePoint(int _nUseNum)
	{
		// MATCH and LADDER spend only the normal material. In any other mode, INVALID included,
		// both fields keep their previous values.
		if (m_eMode == E_MODE.MATCH)
		{
			// マッチは「大会で使おう」と並列させる
			m_nSelectNum			= _nUseNum;
			m_nUseLimitedItemNum	= 0;
		}
		else if (m_eMode == E_MODE.LADDER)
		{
			m_nSelectNum			= _nUseNum;
			m_nUseLimitedItemNum	= 0;
		}
		else if (m_eMode == E_MODE.MATCH_EVENT)
		{
			// 「限定ビスケット」と「ビスケット」で
			int numLimited = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().LIMITED_ITEM_NUM;
			// Limited biscuits are used first. With 3 limited, an amount of 2 gives 2 limited and
			// 0 normal, and an amount of 5 gives 3 limited and 2 normal. An amount equal to the
			// limited count takes the else branch with the same result.
			if (_nUseNum < numLimited)
			{
				// 限定ビスケットが足りる
				m_nUseLimitedItemNum	= _nUseNum;
				m_nSelectNum			= 0;
			}
			else
			{
				m_nUseLimitedItemNum	= numLimited;
				m_nSelectNum			= _nUseNum - numLimited;
			}
		}
	}
	
	//---------------------------------------------------------
	// ■Event
	//---------------------------------------------------------
	protected static void FUNC_ENOUGH_CHARGE_CALLBACK(object _param)
	{
		// Static because the static Create passes it. The "already full" dialog needs no follow-up
		// action.
		return; // 充電済みダイアログ
	}
	
	protected void FUNC_BACK_CALLBACK(object _param)
	{
		// The shop dialog's "back" answer returns to the amount page. The main window was
		// destroyed before the dialog opened.
		m_eState = E_STATE.TOP;
		m_bInvalidate = true;
	}
	
	//---------------------------------------------------------
	protected bool FUNC_BTN_SELECT(int _type, object _param)
	{
		// Only type 0 is handled; any other type returns false.
		if (_type == 0)
		{
			int dwIndex = (int)_param;
			Debug.Log(dwIndex);
			
			// For full recovery, when the VIP exemption does not apply and the player has no item
			// 41, the page is replaced by the shop prompt instead of the confirm page.
			if (dwIndex > 6) // 7は全回復
			{
				//「VIP特典なし」または「無料回復あり」または「イベント中」
				if (MgrGVPlayer.STATUS.IsVipLevelLargeThan(3) == false
				    || MgrGVPlayer.STATUS.IsFreePVPRecv()
				    || MgrGVPlayer.EVENT_LIST.IsDigEvent())
				{
					if (MgrGVPlayer.ITEM_LIST.GetItemCount(41) <= 0)
					{
						MgrWnd.FindDestroy(ID_WND_MAIN);
						CreateShopDialog();
						return true;
					}
				}
			}
			CalcUsePoint(dwIndex);

			m_eState = E_STATE.CONFIRM;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}
	//---------------------------------------------------------
	protected bool FUNC_BTN_BACK(int _type, object _param)
	{
		switch (_type)
		{
		case 0:
			// 汎用ボタン
			Close();
			if (m_FuncCancel != null)
				m_FuncCancel();
			return true;
		}
		return false;
	}
	
	//---------------------------------------------------------
	protected bool FUNC_BTN_CHARGE(int _type, object _param)
	{
		if (_type == 0)
		{
			int dwChargePoint = (int)_param;
			
			Debug.Log(dwChargePoint);
			//「イベント」で「イベント期間外」
			// もしくは「クールダウン中」の場合、
			if (MgrGVPlayer.EVENT_LIST.IsMatchEvent())
			{
				if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsEventTerm() == false
				    || MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime()
				    )
				{
					string strMessage = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_KICKOUT);
					if (MgrGVPlayer.EVENT_LIST.GetCurrentEvent().IsCoolDownTime())
					{
						strMessage = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_COOLDOWNALERT_OTHER);
					}
					WndParamYesNo param = new WndParamYesNo(
						WndParamYesNo.E_TYPE.CONFIRM_MES,
						strMessage,
						DefsCol.UI
						);
					GVWndYesNo.Create(param, CB_CONFIRM_EVENT_GAME_END, null, true);
						
					return true;	
				}
			}
			int nMaxPoint	= 6 - MgrGVPlayer.PVP.BTL_POINT;
			if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
			{
				nMaxPoint = 6 - MgrGVPlayer.MATCH.BTL_POINT;
			}
			else if (m_eMode == E_MODE.LADDER)
			{
				nMaxPoint	= 6 - MgrGVPlayer.LADDER_PVP.BTL_POINT;
			}
			// The points are checked again at send time. If they are already full, nothing is sent
			// and the confirm page stays open.
			if (nMaxPoint == 0)
			{
				return true;
			}

			if (m_eMode == E_MODE.LADDER)
			{
				S_SEND_LADDER_PVP_RECOVERY_POINT_DATA send = new S_SEND_LADDER_PVP_RECOVERY_POINT_DATA();
				// The ladder request carries only m_nSelectNum, narrowed to a byte.
				send.ACTION = (byte)m_nSelectNum;
				MgrGVProtcol.Send(E_PROTO.LADDER_PVP_RECOVERY_POINT, send);
			}
			else
			{
				S_SEND_USE_RECOVER_VITAL_ITEM_DATA send = new S_SEND_USE_RECOVER_VITAL_ITEM_DATA();
				send.ITEM_ID		= (ushort)m_nSelectID;
				// The VIP case sends one item 41. Otherwise the count is the sum of the two
				// fields; for example, 3 limited plus 2 normal sends 5.
				if (MgrGVPlayer.STATUS.IsVipLevelLargeThan(3)
				    && m_nSelectID == 41
				    && MgrGVPlayer.EVENT_LIST.IsDigEvent() == false)
				{
					send.ITEM_CNT	= 1;
				}
				else
				{
					send.ITEM_CNT	= (ushort)(m_nSelectNum + m_nUseLimitedItemNum);
				}
				if (m_eMode == E_MODE.LADDER)
				{
					send.LADDER_PVP = true;
				}
				MgrGVProtcol.Send ( E_PROTO.USE_RECOVER_VITAL_ITEM, send );	// プロトコルを送る
			}
			
			return true;
		}
		return false;
	}
	
	// 「終了が確定時の処理（button_yes）」
	protected void CB_CONFIRM_EVENT_GAME_END ( object _param )
	{
		
		int nPlayingEventId = MgrGVPlayer.EVENT_LIST.CURRENT_ID;
		// Without a current event there is nothing to leave, so the error is logged and the modal
		// closes.
		if (nPlayingEventId == 0)
		{
			Debug.LogError("critical_error.");
			MgrWnd.CloseModal();
			return;
		}
		
		// The reply handler is registered before sending so the EVENT_ACTION response is caught.
		MgrGVProtcol.RegCallBack ( E_PROTO.EVENT_ACTION, CB_EVENT_ACTION_S );
		
		// 必要情報入力
		S_SEND_EVENT_ACTION_DATA send = new S_SEND_EVENT_ACTION_DATA();
		send.ACTION		= 3;					// 退場を指定する
		send.EVENT_ID	= (ushort)nPlayingEventId;	// 現在のEVENT情報
		
		// プロトコル送信
		MgrGVProtcol.Send ( E_PROTO.EVENT_ACTION, send );
	}
	
	// 「退場の応答（CB_CONFIRM_EVENT_GAME_END）」
	protected bool CB_EVENT_ACTION_S ( E_PROTO eProto, object rParam )
	{
		// 帰ってくるデータ型　強制変換
		S_RECV_EVENT_ACTION_DATA data = rParam as S_RECV_EVENT_ACTION_DATA;
		
		// 保持情報更新 「基本情報、現在のイベント情報、遠征セットアップ」
		MgrGVPlayer.EVENT_LIST.Init ( data.GET_EVENT_LIST(), true );
		
		MgrGVPlayer.EXCURSION_SPECIAL.Init ( data.GET_EXCURSION_SPECIAL() );
		MgrGVPlayer.EVENT_LIST.InitCurrent(0);
		MgrGVPlayer.FLEET.Init ( data.GET_FLEET() );
		MgrGVPlayer.STATUS.SetDrivePoint ( data.GET_SYNC_DP() );
		
		
		// 「アクションによる処理判定」
		if ( data.ACTION_ID == 3 )
		{
			MgrScene.SetNextReload ( 6 );
		}
		return true;
	}
	
	//---------------------------------------------------------
	protected bool FUNC_BTN_CANCEL(int _type, object _param)
	{
		switch (_type)
		{
		case 0:
			// 汎用ボタン
			m_eState = E_STATE.TOP;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	//---------------------------------------------------------
	protected bool CB_CHARGE_S ( E_PROTO _proto, object _param)
	{
		// The window closes first, then player data is refreshed from the reply. The item list is
		// cleared and rebuilt from the returned IDs and counts.
		Close();
		
		// 帰ってくるデータ型　強制変換
		S_RECV_USE_RECOVER_VITAL_ITEM_DATA data = _param as S_RECV_USE_RECOVER_VITAL_ITEM_DATA;
		MgrGVPlayer.STATUS.Init(data.GET_PLAYER());
		MgrGVPlayer.ITEM_LIST.Clear ();
		MgrGVPlayer.ITEM_LIST.Init ( data.ITEM_ID, data.ITEM_NUM );
		MgrGVPlayer.STATUS.SetDrivePoint ( data.GET_SYNC_DP() );
		// The point info goes to the ladder or PVP store by mode. Dig events also refresh the
		// MATCH info.
		if (m_eMode == E_MODE.LADDER)
		{
			MgrGVPlayer.LADDER_PVP.InitBasic(data.GET_PVP_BASIC_INFO()); // PVPの情報更新
		}
		else
		{
			MgrGVPlayer.PVP.InitBasic(data.GET_PVP_BASIC_INFO()); // PVPの情報更新
		}
		if (MgrGVPlayer.EVENT_LIST.IsDigEvent())
		{
			MgrGVPlayer.MATCH.InitBasic(data.GET_MATCH_BASIC()); // MATCHの情報更新
		}
		GVWndPlayerStatus.NotifyUpdate();
		
		// イベントの処理では「Free_Itemの保存」が必要になる
		S_INFO_EVENT current = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
		// The returned limited count is stored on the first event, which MakeTopButton and
		// MakeConfirm read next time.
		current.LIMITED_ITEM_NUM = data.LIMITED_ITEM_NUM;
		
		// The charge callback runs after all updates, so it sees the new values.
		if (m_FuncCharge != null)
			m_FuncCharge();
		
		return true;
	}
	protected bool CB_CHARGE_F ( E_PROTO _proto, object _param )
	{
		// Failure only closes the window; neither callback is called.
		Close();
		return true;
	}
	
	//---------------------------------------------------------
	protected bool CB_LADDER_PVP_RECOVERY_S(E_PROTO eProto, object rParam)
	{
		// Ladder success updates the ladder points and jewels and marks the window for rebuild.
		// The charge callback is not called.
		Close();
		// 帰ってくるデータ型　強制変換
		S_RECV_LADDER_PVP_RECOVERY_POINT_DATA data = rParam as S_RECV_LADDER_PVP_RECOVERY_POINT_DATA;

		MgrGVPlayer.LADDER_PVP.InitBasic(data.GET_PVP_BASIC_INFO()); // PVPの情報更新
		MgrGVPlayer.STATUS.SetJewel(data.JEWEL_FREE, data.JEWEL_PURCHASED);
		GVWndPlayerStatus.NotifyUpdate();
		m_bInvalidate = true;

		return true;
	}
}
