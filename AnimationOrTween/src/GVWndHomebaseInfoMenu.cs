/*
 * Homebase menu screen whose content depends on the mode passed as the window param. CREATE shows
 * a build button, RELOCATE shows a move button, and HOMEBASE embeds the GVWndHomebaseInfo panel.
 * Building asks for confirmation and sends a SET_UP HOMEBASE_ACTION. Relocating first checks
 * whether the homebase is busy, and otherwise opens a facility detail sub-UI set up for
 * relocation. A successful HOMEBASE_ACTION response reloads the player's homebase, item, status,
 * quest and related data, then posts UPDATE, sometimes after a confirmation dialog. Each
 * MgrWnd.LockAdd here is matched by a LockDel in the related response or close handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndHomebaseInfoMenu : GVWndHomebaseMenuBase 
{

	private const int X_HOMEBASE_INFO = 464;
	private const int Y_HOMEBASE_INFO = 114;

    // ボタン
	int ID_BTN_HOMEBASE_BUILD 	 = MgrWnd.GetNewWindowID();
	int ID_BTN_HOMEBASE_RELOCATE 	 = MgrWnd.GetNewWindowID();

    // ウィンドウ
	private int ID_WND_HOMEBASE_INFO = MgrWnd.GetNewWindowID();
    private int ID_WND_FACILITY_INFO_DETAIL = MgrWnd.GetNewWindowID();
	private int ID_WND_CONQUEST_RESULT = MgrWnd.GetNewWindowID();

	private const int ORGANIZE_COL_NUM	   = 2;
	private const int ORGANIZE_ROW_NUM	   = 2;

	private GVWndHomebaseView.E_MODE m_eMode = GVWndHomebaseView.E_MODE.INVALID;

	public GVWndHomebaseInfoMenu():base()
	{
	}
		
	// Use this for initialization
	void Start () 
	{
		base.Start ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		base.Update ();
	}

    public override void OnCreate()
    {
		SetColTransparent (false);
		// PARAM must hold a GVWndHomebaseView.E_MODE value, or this cast fails.
		m_eMode = (GVWndHomebaseView.E_MODE)m_infoInit.PARAM;
		// Modes other than CREATE and RELOCATE get no menu button.
		MakeMenu ();
		MakeParts ();

        RegCommand(ID_BTN_HOMEBASE_BUILD, FUNC_HOMEBASE_BUILD);
		RegCommand(ID_BTN_HOMEBASE_RELOCATE, FUNC_HOMEBASE_RELOCATE);
        RegCommand(ID_WND_FACILITY_INFO_DETAIL, FUNC_WND_FACILITY_INFO_DETAIL);
        RegCommand(ID_WND_HOMEBASE_INFO, FUNC_WND_HOMEBASE_INFO);
        MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_ACTION
                                 , new MgrGVProtcol.CallBackProtocol(CB_HOMEBASE_ACTION_S)
                                 , new MgrGVProtcol.CallBackProtocol(CB_HOMEBASE_ACTION_F));
        base.OnCreate();
    }

	protected void MakeMenu()
	{
		Dictionary<int, string> htButton = new Dictionary<int, string> ();
		switch (m_eMode) 
		{
		case GVWndHomebaseView.E_MODE.CREATE:
			// Only one entry is added, so the button takes the first menu row.
			htButton.Add (ID_BTN_HOMEBASE_BUILD, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_FIRM));
			MakeMenuButton(htButton);
			SetButtonEnable(ID_BTN_HOMEBASE_BUILD, true);
			break;
		case GVWndHomebaseView.E_MODE.RELOCATE:
			htButton.Add (ID_BTN_HOMEBASE_RELOCATE, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_MOVE_FIRM));
			MakeMenuButton(htButton);
			SetButtonEnable(ID_BTN_HOMEBASE_RELOCATE, true);
			break;
		default:
			break;
		}
	}

	protected void MakeParts()
	{
        // Destroys any earlier info panel so that running this again does not duplicate it.
        MgrWnd.FindDestroy(ID_WND_HOMEBASE_INFO);
		switch (m_eMode) 
		{
		case GVWndHomebaseView.E_MODE.HOMEBASE:
			int nWidth = GVWndHomebaseInfo.CalcWidth ();
			int nHeight = GVWndHomebaseInfo.CalcHeight ();
			MgrWnd.CreateWindow<GVWndHomebaseInfo> (new InfoWnd (ID_WND_HOMEBASE_INFO, X_HOMEBASE_INFO, Y_HOMEBASE_INFO, nWidth, nHeight, this) {
				PARAM = new GVCPHomebaseInfo(GVCPHomebaseInfo.E_MODE.HOMEBASE)
			});
			RegCommand (ID_WND_HOMEBASE_INFO, FUNC_WND_HOMEBASE_INFO);
			break;
		default:
			break;
		}
	}

	protected void OpenConquestResult()
	{
		int nWidth = GVWndHomebaseConquestResult.CalcWidth ();
		int nHeight = GVWndHomebaseConquestResult.CalcHeight ();
		InfoWnd rInfo = new InfoWnd (ID_WND_CONQUEST_RESULT, 0, 0, nWidth, nHeight, this);
		MgrWnd.CreateWindow<GVWndHomebaseConquestResult> (rInfo);
		RegCommand (ID_WND_CONQUEST_RESULT, FUNC_WND_CONQUEST_RESULT);
	}

	protected bool FUNC_HOMEBASE_BUILD(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) 
		{
			// The build site is the fleet's current point. If there is no fixed data for it, the
			// command is consumed without a prompt.
			S_FIX_POINT fix = MgrGVFix.FindDataPoint (MgrGVPlayer.FLEET.POINT_ID);
			if (fix == null)
			{
				return true;
			}
			
			string plane = MgrGVFix.GetMes (E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_FIRM_YN, fix.GetBaseName());
			// The point base ID is given as the dialog param, which CB_CONFIRM_BUILD expects to
			// read back as an int.
			GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.YN_MES, plane, DefsCol.UI, fix.POINT_BASE_ID)
			                   , CB_CONFIRM_BUILD, null);
			return true;
		}
		
		return false;
	}

	protected bool FUNC_HOMEBASE_RELOCATE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND) 
		{
			// 移住出来るかどうかのチェックを行う
			string message = string.Empty;
			bool bIsMove = true;
			// The checks run in order, so only the first blocking reason is shown: relocation,
			// then building, then development.
			if(MgrGVPlayer.HOMEBASE.STATE == (int)E_HOMEBASE_STATUS.RELOCATE)
			{
				bIsMove = false;
				message = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_NOT_DO_MOVING);
			}
			else if(MgrGVPlayer.HOMEBASE.IsExtensionStatusHomebase()
			   || MgrGVPlayer.HOMEBASE.IsExistBuildingFacility())
			{
				bIsMove = false;
				message = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_BUILDING);
			}
			else if(MgrGVPlayer.HOMEBASE.IsExistWorkingFacility())
			{
				bIsMove = false;
				message = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_DEVELOPING);
			}

			if(bIsMove == false)
			{
				// Shows the first blocking reason as a confirmation message; CB_CONFIRM does
				// nothing, so closing it just returns to the menu.
				GVWndYesNo.Create (new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI, _param), CB_CONFIRM, null);
				return true;
			}

			// 拠点詳細情報の起動
			
			MgrWnd.LockAdd();

			GVSPItemHomebaseFacilityInfo rParam = new GVSPItemHomebaseFacilityInfo(0, true);
			rParam.SetHomebaseRelocateInfo();
			int nWidth = GVWndHomebaseFacilityDetailBase.CalcWidth();
			int nHeight = GVWndHomebaseFacilityDetailBase.CalcHeight();
			// Centres the detail on the 960x600 area; for example, a width of 600 gives x = 480 -
			// 300 = 180.
			int x = 480 - nWidth / 2;
			int y = 300 - nHeight / 2;
			MgrWnd.CreateSubUI<GVWndHomebaseFacilityDetail>( new InfoWnd(ID_WND_FACILITY_INFO_DETAIL,x,y,nWidth,nHeight,this)
			                                                {
				PARAM = rParam,
				PARAM_SUBUI = new WndParamSubUIC(0,0,960, 600)
			}, 2 );
			return true;
		}
		
		return false;
	}

	protected bool FUNC_WND_HOMEBASE_INFO(int _type, object _param)
	{
		if( _type == (int)GVChildHomebaseInfo.E_COM.UPDATE )
		{
			// Passes the update on first, then shows the conquest result over this menu.
			PostCommand(ID, _type, _param);
			OpenConquestResult();
			return true;
		}
		
		if (_type == (int)GVChildHomebaseInfo.E_COM.RELOCATE_COMPLTE)
		{
			// A completed relocation is turned into CLOSE for this menu's parent.
			PostCommand(ID, (int)GVWndHomebaseInfoMenu.E_COM.CLOSE, _param);
			return true;
		}
		
		return false;
	}

	protected bool FUNC_WND_FACILITY_INFO_DETAIL(int _type, object _param)
	{
		if (_type == (int)GVWndHomebaseFacilityDetailBase.E_COM.CLOSE)
		{
			MgrWnd.FindDestroy(ID_WND_FACILITY_INFO_DETAIL);
			MgrWnd.LockDel();

			return true;
		}
		return false;
	}
	
	protected bool FUNC_WND_CONQUEST_RESULT(int _type, object _param)
	{
		if (_type == (int)GVWndHomebaseConquestResult.E_COM.CLOSE)
		{
			// Closing the conquest result is reported upward as UPDATE.
			PostCommand (ID, (int)E_COM.UPDATE, _param);
			return true;
		}
		return false;
	}
	//----------------------------------
	
	protected void CB_CONFIRM_BUILD(object _param)
	{
		// フリック禁止
		MgrWnd.LockAdd ();
		
		// 建築指令
		S_SEND_HOMEBASE_ACTION_DATA check = new S_SEND_HOMEBASE_ACTION_DATA ();
		check.ACTION_TYPE = (int)E_HOMEBASE_ACTION_TYPE.SET_UP;
		check.VALUE = new int[1]{(int)_param};
		MgrGVProtcol.Send (E_PROTO.HOMEBASE_ACTION, check);
	}
	
	protected bool CB_HOMEBASE_ACTION_S(E_PROTO _proto, object _param)
	{
		S_RECV_HOMEBASE_ACTION_DATA recv = _param as S_RECV_HOMEBASE_ACTION_DATA;
		// 拠点情報初期化
		MgrGVPlayer.HOMEBASE.InitHomebaseData(recv.GET_HOMEBASE());
		// 拠点施設情報初期化
		MgrGVPlayer.HOMEBASE.InitHomebaseFacility (recv.GET_HOMEBASE_FACILITY ());
		// 拠点攻略情報初期化
		MgrGVPlayer.HOMEBASE.InitHomebaseConquest (recv.GET_HOMEBASE_CONQUEST ());
		// 拠点サブオフィサー情報初期化
		MgrGVPlayer.HOMEBASE.InitHomebaseOfficer(recv.GET_HOMEBASE_OFFICER());
		// 拠点加工情報初期化
		MgrGVPlayer.HOMEBASE.InitRecipeData (recv.RECIPE_LIST);
		MgrGVPlayer.HOMEBASE.InitRecipeDataWorking(recv.GET_RECIPE ());
		// アイテム一覧.初期化アップデート
		MgrGVPlayer.ITEM_LIST.Init (recv.GET_ITEM ());
		
		// プレゼントを受け取ったことを表示
		if(MgrGVPlayer.STATUS.PRESENT_NUM < recv.PLAYER_NOTICE_PRESENT_NUM)
		{
			// This check must stay before STATUS.Init below, which replaces the PRESENT_NUM it
			// compares against.
			GVWndPresentAdd.Create(false);
		}
		// プレイヤー情報初期化
		MgrGVPlayer.STATUS.Init(recv.GET_PLAYER());
		// システム情報初期化
		MgrGVPlayer.SYSTEM.Init(recv.GET_SYSTEM());
		// 交易情報初期化
		MgrGVPlayer.TRADEGOODS_LIST.Init (recv.GET_TRADE ());
		// カード一覧.初期化アップデート
		MgrGVPlayer.CARD_LIST.Init(recv.GET_CARD());
		// クエスト一覧.初期化
		MgrGVPlayer.QUEST_LIST.Init(recv.GET_QUEST(), false);
		MgrGVQuest.Inst.SetClearQuestID( recv.QUEST_CLEAR_ID );
		MgrGVQuest.Inst.SetCancelQuestID( recv.CANCEL_ID );
		
		// ホームベースデータ更新通知
		GVWndPlayerStatus.NotifyUpdate();

		string sHomebaseAction = MgrGVPlayer.HOMEBASE.LAST_ACTION.LastActionConfirmMessage();
		// When the last action has a message, unlocking and UPDATE wait for the dialog.
		// CB_CONFIRM_TO_UPDATE is given as both callbacks, so either answer continues.
		if (sHomebaseAction.Length > 0) 
		{
			GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.CONFIRM_MES, sHomebaseAction, DefsCol.UI, _param), CB_CONFIRM_TO_UPDATE, CB_CONFIRM_TO_UPDATE, true);
		}
		else 
		{
			// フリック許可
			MgrWnd.LockDel();
			PostCommand(ID, (int)E_COM.UPDATE, _param);
            // The quest-clear chat is only triggered on this path, where no message is shown.
            MgrGVChat.Inst.CallQuestClearChat();
		}

		return true;
	}

	protected void CB_CONFIRM_TO_UPDATE(object _param)
	{
		// フリック許可
		MgrWnd.LockDel();
		PostCommand(ID, (int)E_COM.UPDATE, _param);
	}
	
	protected bool CB_HOMEBASE_ACTION_F(E_PROTO _proto, object _param)
	{
		// フリック許可
		MgrWnd.LockDel();
		
		return true;
	}
	
	
	// 確認ダイアログ
	protected static void CB_CONFIRM(object _param)
	{

	}
}
