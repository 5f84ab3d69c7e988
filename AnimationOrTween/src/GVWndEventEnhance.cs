/*
 * Shows the event's enhancement and exchange list with the player's current event point count, and
 * runs an enhance through a confirm dialog and a server round trip. OnCreate builds the title
 * parts, the point frame and the list child, registers handlers for the list and the detail
 * window, and registers the EVENT_ENHANCE_EXEC callback. An EXEC_ENHANCE command from the list
 * opens a yes/no dialog under a window lock. Yes sends the request, and the reply callback
 * refreshes player data, releases the lock and flags a rebuild. A DETAIL command hides this window
 * until the detail modal reports CLOSE. Every lookup uses the player's first-index event.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndEventEnhance : WndBase
{
	private const int WIDTH		= 826;
	private const int HEIGHT	= 430;
	/// <summary>
	/// MakeListWindow pads the list with empty items up to SHOW_NUM_MIN; SHOW_NUM is passed to the
	/// list parameter.
	/// </summary>
	private const int SHOW_NUM_MIN	= 2;
	private const int SHOW_NUM		= 3;
	
	private const int X_CHILD		= 34;
	private const int Y_CHILD		= 104;
	
	private const int WING_L_X	= 217;
	private const int WING_R_X	= 481;
	private const int WING_Y	= 13;
	private const int WING_W	= 128;
	private const int WING_H	= 30;

	private const int TITLE_X	= 383;
	
	private const int X_FRAME	= 464;
	private const int Y_FRAME	= 58;
	private const int W_FRAME	= 300;
	private const int H_FRAME	= 40;
	
	private const int X_POINT	= 19;
	private const int Y_POINT	= 10;
	
	private const int X_DETAIL	= 0;
	private const int Y_DETAIL	= X_DETAIL;
	
	private int ID_CHILD_LIST		= MgrWnd.GetNewWindowID();
	private int ID_WND_FRAME		= MgrWnd.GetNewWindowID();
	private int ID_LBL_POINT		= MgrWnd.GetNewWindowID();
	private int ID_WND_DETAIL		= MgrWnd.GetNewWindowID();

	//---------------------------------------------------
	public GVWndEventEnhance()
	{
	}

	//---------------------------------------------------
	private void Start()
	{
		base.Start();
	}
	
	//---------------------------------------------------
	private void Update()
	{
		base.Update();
	}

	//---------------------------------------------------
	public override void OnCreate()
	{
		// パーツ配置
		MakeParts();
	
		// ポイント配置
		MakePoint();
	
		// 一覧作成
		MakeListWindow();
	
		// コマンド登録
		RegCommand(ID_CHILD_LIST, new CmdTable(FUNC_CHILD_LIST));
		RegCommand(ID_WND_DETAIL,new CmdTable(FUNC_WND_DETAIL));
	
		// プロトコールコールバック登録
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_ENHANCE_EXEC, new MgrGVProtcol.CallBackProtocol(CB_EVENT_ENHANCE_EXEC));
	
		// フッター非表示
		GVWndFooter.Visible( false );
	
		base.OnCreate();
	}

	//---------------------------------------------------
	public static int CalcWidth()
	{
		return WIDTH;
	}
	
	//---------------------------------------------------
	public static int CalcHeight()
	{
		return HEIGHT;
	}

	//---------------------------------------------------
	public override void Rebuild()
	{
		// ポイント変化
		base.Rebuild();
		// Rebuild runs the base first, then refreshes the points and the list; the title parts
		// from MakeParts are not recreated.
		MakePoint();
		MakeListWindow();
	}

	//---------------------------------------------------
	protected void MakeParts()
	{
		// 強化
		string strLbl1 = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_STRENGTHEN);
		InfoWndLbl infoLbl1 = new InfoWndLbl(strLbl1, DefsCol.UI, TITLE_X, WING_Y, MgrSystem.FS_W30, this);
		
		// 強化翼左
		IWIconSpr	iwWingL	= new IWIconSpr((int)E_SYS_ICON.GEN_WING_L, WING_L_X, WING_Y, WING_W, WING_H, this);
		// 強化翼右
		IWIconSpr	iwWingR	= new IWIconSpr((int)E_SYS_ICON.GEN_WING_R, WING_R_X, WING_Y, WING_W, WING_H, this);
	
		MgrWnd.CreateSpr(iwWingL);
		MgrWnd.CreateSpr(iwWingR);
		MgrWnd.CreateLbl(infoLbl1);
	}

	//---------------------------------------------------
	protected void MakePoint()
	{
		// The frame and the point label are reused if they already exist, so repeated calls only
		// replace the text through SetText.
		WndBase wndFrame = MgrWnd.Find<WndBase>(ID_WND_FRAME);
		if (wndFrame == null)
		{
			InfoWnd infoWnd = new InfoWnd(ID_WND_FRAME,
									  MgrWnd.Inst.ATLAS, MgrWnd.PATH_FRAME_SELITEM_BASE,
									  X_FRAME, Y_FRAME, W_FRAME, H_FRAME,
									  this);
			wndFrame = MgrWnd.CreateWindow<WndBase>(infoWnd);
		}

		// Falls back to 0 points when there is no first-index event.
		int nPoint = 0;
		S_INFO_EVENT info = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
		if (info != null)
		{
			nPoint = info.EVENT_LOT_POINT;
		}

		string str = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_ASTRAL_OWN, nPoint);
		// ポイント表示
		WndLbl lblPoint = MgrWnd.Find<WndLbl>(ID_LBL_POINT);
		if (lblPoint == null)
		{
			InfoWndLbl infoLblPoint = new InfoWndLbl(ID_LBL_POINT, str, DefsCol.UI,
												X_POINT, Y_POINT,
												MgrSystem.FS_W16, wndFrame);
			WndLbl.CreateFunc(infoLblPoint);
		}
		else
		{
			lblPoint.SetText(str);
		}
	}

	//---------------------------------------------------
	protected void MakeListWindow()
	{
		// データ取得
		S_INFO_EVENT infoEvent = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
		if (infoEvent == null) { return; }
		
		// An event in the END state is treated as closed, which filters the list below.
		bool isClosed = (infoEvent.GetState() == E_EVENT_STATE.END);

		List<S_FIX_EVENT_ENHANCE_DATA> fixInfo = MgrGVFix.GetArrayEventEnhanceData().GetEventData(infoEvent.EVENT_ID);
		// With no master entries for the event, the method returns and the existing list child is
		// left as it is.
		if (fixInfo.Count == 0) { return; }
		
		// PARAMテーブル作成
		List<GVSPItemEventEnhance> itemList = new List<GVSPItemEventEnhance>();
		
		int idx = 0;
		foreach(S_FIX_EVENT_ENHANCE_DATA data in fixInfo)
		{
			// プレイヤーの現在のステップ
			S_INFO_EVENT_ENHANCE enhInfo = MgrGVPlayer.EVENT_ENHANCE.FindByGroupID(data.GROUP_ID);
			// A group the player has not enhanced yet counts as step 0.
			int enStep = (enhInfo != null) ? enhInfo.STEP : 0;
			
			if (isClosed)
			{
				E_EVENT_ENHANCE_CATEGORY category = E_EVENT_ENHANCE_CATEGORY.INVALID;

				// For a closed event the category is looked up at the player's current step;
				// groups without data for that step are skipped.
				S_FIX_EVENT_ENHANCE_GROUP_DATA groupData = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataWithStep(data.GROUP_ID, enStep);
				if (groupData == null) { continue; }
				category = (E_EVENT_ENHANCE_CATEGORY)groupData.ENHANCE_CATEGORY_ID;

				// 終了済みはアイテム交換のみ表示する.
				switch (category)
				{
				// Only TRADE_ITEM groups remain on a closed event; every other category is dropped
				// with continue.
				case E_EVENT_ENHANCE_CATEGORY.TRADE_ITEM:
					break;
				default:
					continue;
				}
			}

			// idx counts only added items, so indices stay contiguous after skipped groups.
			var item = new GVSPItemEventEnhance(idx++, data.GROUP_ID, enStep, data.MAX_STEP, GVSPItemEventEnhance.E_MODE.ENHANCE);
			itemList.Add(item);
		}
		
		// If the filter removes every group, the method returns before the previous list child is
		// destroyed.
		if (itemList.Count == 0) { return; }

		// 最少表示数に満たないなら空のオブジェクト作成
		for (int ii = itemList.Count; ii < SHOW_NUM_MIN; ii++)
		{
			var item = new GVSPItemEventEnhance(idx++, 0, 0, 0, GVSPItemEventEnhance.E_MODE.ENHANCE);
			itemList.Add(item);
		}

		// 一旦削除
		MgrWnd.FindDestroy(ID_CHILD_LIST);
		
		// オープン
		GVSPListEventEnhance param = new GVSPListEventEnhance(SHOW_NUM, itemList.Count, itemList);
		int wc = GVChildEventEnhanceList.CalcWidth();
		int hc = GVChildEventEnhanceList.CalcHeight();
		// Created as a SLAVE child at 34,104, with its size taken from the list class.
		MgrWnd.CreateWindow<GVChildEventEnhanceList>(new InfoWnd(ID_CHILD_LIST, X_CHILD, Y_CHILD, wc, hc, this)
														{PARAM = param, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
	}

	//---------------------------------------------------
	protected bool FUNC_CHILD_LIST(int _nType, object _param)
	{
		switch (_nType)
		{
		case (int)GVSelItemEventEnhance.E_COM.EXEC_ENHANCE:
			{
				GVSPItemEventEnhance info = _param as GVSPItemEventEnhance;
				MakeConfirmDialog(info);
				return true;
			}
		case (int)GVSelItemEventEnhance.E_COM.DETAIL:
			{
				// For DETAIL the command argument is unboxed directly to an int group ID.
				int nGroupID = (int)_param;
				S_INFO_EVENT info = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
				if (info == null) { return true; }
				OpenDetail(info.EVENT_ID, nGroupID);
				return true;
			}
		}
		return false;
	}

	//---------------------------------------------------
	protected void MakeConfirmDialog(GVSPItemEventEnhance rInfo)
	{
		if (rInfo == null) { return; }

		// The confirm text is for the next step, capped at the maximum: STEP 2 of MAX_STEP 5 asks
		// about step 3, while STEP 5 of 5 stays at 5.
		int nFixStep = (rInfo.STEP == rInfo.MAX_STEP)
							? rInfo.MAX_STEP
							: (rInfo.STEP + 1);
		
		S_FIX_EVENT_ENHANCE_GROUP_DATA fixGroupData = MgrGVFix.GetArrayEventEnhanceGroupData().GetGroupDataWithStep(rInfo.GROUP_ID, nFixStep);
		
		// This return comes before the lock is taken, so nothing needs releasing.
		if (fixGroupData == null) { return; }

		// The lock taken here is released by CB_CONFIRM_CANCEL, by the early return in
		// CB_CONFIRM_EXEC, or by CB_EVENT_ENHANCE_EXEC.
		MgrWnd.LockAdd();

		string strConfirm = string.Empty;
		// 確認メッセージ
		switch ((E_EVENT_ENHANCE_CATEGORY)fixGroupData.ENHANCE_CATEGORY_ID)
		{
		case E_EVENT_ENHANCE_CATEGORY.TRADE_ITEM:
			{
				// With a reward count above 1 the item name includes the count; otherwise only the
				// name is used.
				string itemName = (fixGroupData.REWARD_NUM > 1)
										? DefsReward.GetRewardNameWithNum(fixGroupData.REEWARD_TYPE, fixGroupData.REWARD_ID, fixGroupData.REWARD_NUM)
										: DefsReward.GetRewardName(fixGroupData.REEWARD_TYPE, fixGroupData.REWARD_ID);

				strConfirm = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_GET_YN, itemName);
			}
			break;
		default:
			strConfirm = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_EXCHANGE_STRENGTHEN_YN);
			break;
		}
		
		// rInfo is passed as the dialog parameter and comes back as _param in CB_CONFIRM_EXEC.
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strConfirm, DefsCol.UI, rInfo);
		GVWndYesNo.Create(param, CB_CONFIRM_EXEC, CB_CONFIRM_CANCEL, true, true);
	}
	
	//---------------------------------------------------
	protected void CB_CONFIRM_EXEC(object _param)
	{
		S_INFO_EVENT info = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
		if (info == null) {
			MgrWnd.LockDel();
			return;
		}

		GVSPItemEventEnhance rInfo = _param as GVSPItemEventEnhance;

		// 送信データの作成
		S_SEND_EVENT_ENHANCE_EXEC_DATA sendData = new S_SEND_EVENT_ENHANCE_EXEC_DATA();
		sendData.GROUP_ID	= rInfo.GROUP_ID;
		// The event ID is narrowed to ushort for the request.
		sendData.EVENT_ID	= (ushort)info.EVENT_ID;
		// 送信
		MgrGVProtcol.Send(E_PROTO.EVENT_ENHANCE_EXEC, sendData);
	}
	
	//---------------------------------------------------
	protected void CB_CONFIRM_CANCEL(object _param)
	{
		MgrWnd.LockDel();
	}

	//---------------------------------------------------
	protected bool CB_EVENT_ENHANCE_EXEC(E_PROTO _proto, object _obj)
	{
		// Releases the lock taken in MakeConfirmDialog before the reply is applied.
		MgrWnd.LockDel();
	
		// 受信データ取得
		S_RECV_EVENT_ENHANCE_EXEC_DATA recvData = _obj as S_RECV_EVENT_ENHANCE_EXEC_DATA;
	
		// 更新
		MgrGVPlayer.EVENT_LIST.InitState(recvData.GET_EVENT_STATE());
		// Event state, enhance steps and player status are all replaced from the reply, then the
		// status display is told to update.
		MgrGVPlayer.EVENT_ENHANCE.Init(recvData.GET_EVENT_ENHANCE());
		MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();

		// 再構築
		m_bInvalidate = true;
	
		return true;
	}

	//---------------------------------------------------
	protected void OpenDetail(int nEventID, int nGroupID)
	{
		Hide();
		
		int wd = GVWndEventEnhanceDetail.CalcWidth();
		int hd = GVWndEventEnhanceDetail.CalcHeight();
		// With the detail window's width of 826 this gives 480 - 413 = 67.
		int xd = 480 - (wd / 2);	// 画面中央に来るように(SafeZoneを含めた画面サイズを前提)
		// With the detail height of 430 this gives 300 - 215 = 85, using W_FRAME as the base.
		int yd = (W_FRAME - (hd / 2));

		InfoWnd info = new InfoWnd(ID_WND_DETAIL, xd, yd, wd, hd, this);
		GVWPEventEnhanceDetail param = new GVWPEventEnhanceDetail(nEventID, nGroupID);
		info.PARAM = param;
		info.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		info.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600, null, true);
		// This window stays hidden until CB_CLOSE_MODAL calls Show.
		MgrWnd.CreateModal<GVWndEventEnhanceDetail>(info, CB_CLOSE_MODAL, false);
	}

	//---------------------------------------------------
	protected bool FUNC_WND_DETAIL(int _type, object _param)
	{
		switch (_type)
		{
		case (int)GVWndEventEnhanceDetail.E_COM.CLOSE:
			// The detail window posts CLOSE instead of closing itself, so the modal is closed here
			// and this window is shown again by calling CB_CLOSE_MODAL directly.
			MgrWnd.CloseModal(false);
			CB_CLOSE_MODAL(null);
			return true;
		}

		return false;
	}

	//---------------------------------------------------
	protected void CB_CLOSE_MODAL(object _param)
	{
		Show();
	}
}
