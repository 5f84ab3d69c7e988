/*
 * Shows a deposit and withdraw menu for one storage-type facility; the facility type comes from
 * the init PARAM. MakeMenu picks resource labels for that type and builds three buttons. The input
 * and output buttons destroy the other storage window and open GVWndHomebaseFacilityUseStorage in
 * INPUT or OUTPUT mode for the stored facility type. The close button destroys both storage
 * windows and posts E_COM.CLOSE under this window's ID for the parent to handle.
 */
using UnityEngine;
using System.Collections.Generic;

//! 基地施設利用メニュー.
public class GVWndHomebaseFacilityUseMenu : GVWndHomebaseMenuBase
{

	/* ----------------------------------------
	 * メンバ変数
	 * ----------------------------------------*/
	int ID_BTN_STORAGE_INPUT = MgrWnd.GetNewWindowID();		//<! 入庫
	int ID_BTN_STORAGE_OUTPUT = MgrWnd.GetNewWindowID();	//<! 出庫
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();				//<! 閉じる

	int ID_WND_STORAGE_INPUT = MgrWnd.GetNewWindowID();		//<! 入庫
	int ID_WND_STORAGE_OUTPUT = MgrWnd.GetNewWindowID();	//<! 出庫

	E_HOMEBASE_FACILITY_TYPE m_eFacilityType;

	/* ----------------------------------------
	 * 使用関数
	 * ----------------------------------------*/
	public enum E_COM
	{
		INVALID=22,
		/// <summary>
		/// CLOSE is the command FUNC_BTN_CLOSE posts to the parent.
		/// </summary>
		CLOSE=23,
	}

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		base.Update();
	}

	// インスタンス
	public override void OnCreate()
	{
		// PARAM must hold an E_HOMEBASE_FACILITY_TYPE or its underlying integer; anything else
		// makes the unboxing cast throw.
		m_eFacilityType = (E_HOMEBASE_FACILITY_TYPE)m_infoInit.PARAM;
		SetColTransparent(false);

		MakeMenu();

		//!< コマンド登録
		RegCommand(ID_BTN_STORAGE_INPUT, new CmdTable(FUNC_BTN_STORAGE_INPUT));
		RegCommand(ID_BTN_STORAGE_OUTPUT, new CmdTable(FUNC_BTN_STORAGE_OUTPUT));
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));

		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_EQUIP_02));

		base.OnCreate();
	}

	//!<倉庫用メニュー作成
	protected void MakeMenu()
	{

		string menu_input = string.Empty;
		string menu_output = string.Empty;

		// Only CASH_BOX, MATERIAL_STORAGE and PARK set labels. Any other type leaves both labels
		// as string.Empty, but all three buttons are still created.
		switch(m_eFacilityType)
		{
		case E_HOMEBASE_FACILITY_TYPE.CASH_BOX:
			string res_gold = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GOLD);
			menu_input = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CHARGE, res_gold);
			menu_output = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_WITHDRAW, res_gold);
			break;
		case E_HOMEBASE_FACILITY_TYPE.MATERIAL_STORAGE:
			string res_material = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS);
			menu_input = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CHARGE, res_material);
			menu_output = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_WITHDRAW, res_material);

			break;
		case E_HOMEBASE_FACILITY_TYPE.PARK:

			string res_navi = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT);
			menu_input = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CHARGE, res_navi);
			menu_output = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_WITHDRAW, res_navi);
			break;
		}

		string str_return = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		// Each button ID here is also registered to its handler in OnCreate.
		Dictionary<int, string> menu = new Dictionary<int, string>()
		{
			{ID_BTN_STORAGE_OUTPUT, menu_output},
			{ID_BTN_STORAGE_INPUT, menu_input},
			{ID_BTN_CLOSE, str_return},
		};
		MakeMenuButton(menu);
	}

	//!< 入庫.
	protected bool FUNC_BTN_STORAGE_INPUT(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// The output window is destroyed before the input window is opened for this facility
			// type.
			MgrWnd.FindDestroy(ID_WND_STORAGE_OUTPUT);
			GVWndHomebaseFacilityUseStorage.CreateHomebaseFacilityUseStorage(ID_WND_STORAGE_INPUT, GVWndHomebaseFacilityUseStorage.E_MODE.INPUT, m_eFacilityType, this);
			return true;
		}
		return false;
	}

	//!< 出庫
	protected bool FUNC_BTN_STORAGE_OUTPUT(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			MgrWnd.FindDestroy(ID_WND_STORAGE_INPUT);
			GVWndHomebaseFacilityUseStorage.CreateHomebaseFacilityUseStorage(ID_WND_STORAGE_INPUT, GVWndHomebaseFacilityUseStorage.E_MODE.OUTPUT, m_eFacilityType, this);
			return true;
		}
		return false;
	}

	//! 閉じる.
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if ( _type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Only COMMAND is acted on. Both storage windows are destroyed before CLOSE is posted,
			// so no storage window outlives the menu's close request.
			MgrWnd.FindDestroy(ID_WND_STORAGE_INPUT);
			MgrWnd.FindDestroy(ID_WND_STORAGE_OUTPUT);

			PostCommand(ID, (int)E_COM.CLOSE, _param);
		}
		return false;
	}
}
