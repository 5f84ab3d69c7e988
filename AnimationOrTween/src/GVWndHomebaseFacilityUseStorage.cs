/*
 * Shows a dialog for moving a chosen amount of silver, ship material or lottery points between the
 * player and one of three homebase storage facilities, in deposit (INPUT) or withdraw (OUTPUT)
 * mode. CreateHomebaseFacilityUseStorage opens it with a mode and facility type, and OnCreate
 * reads them back from the window param. MakeItemRelation then works out the held amount, the step
 * size and the upper limit, and builds the amount combo. Selecting a value in the combo updates
 * m_nUseNum and re-checks the decide button. Pressing that button asks for yes/no confirmation,
 * and a yes sends a HOMEBASE_ACTION request with the facility-specific sub type and the amount.
 */
using UnityEngine;

public class GVWndHomebaseFacilityUseStorage : WndBase 
{
	public enum E_COM
	{
		INVALID = 22,
		CLOSE = 23,
	}

	public enum E_MODE
	{
		INVALID = 0,

		INPUT = 1,
		OUTPUT = 2,
	}

	/// <summary>
	/// These IDs are drawn from MgrWnd.GetNewWindowID when the instance is constructed, so the
	/// button, combo and label IDs belong to this dialog instance.
	/// </summary>
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	int ID_COMBO_NUM = MgrWnd.GetNewWindowID();
	int ID_LBL_HAVE_NUM = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Amount chosen for the transfer. A value of 0 means nothing can be moved, which hides the
	/// combo and blocks confirmation. It keeps its value across MakeItemRelation runs and is only
	/// reset to the step size while it is 0.
	/// </summary>
	int m_nUseNum = 0;
	/// <summary>
	/// Player's held amount of the facility's resource, captured in MakeItemRelation and compared
	/// against m_nBasic in UpdateDecideButton.
	/// </summary>
	int m_nCount = 0;
	/// <summary>
	/// Step size for the facility: 10000 for CASH_BOX and 1000 for the other two. Transfer limits
	/// are rounded down to multiples of it.
	/// </summary>
	int m_nBasic = 0;
	E_MODE m_eStorageMode = E_MODE.INVALID;
	E_HOMEBASE_FACILITY_TYPE m_eFacilityType = E_HOMEBASE_FACILITY_TYPE.INVALID;

	public GVWndHomebaseFacilityUseStorage() : base()
	{
	}

	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		// The param must already be set, as CreateHomebaseFacilityUseStorage does. Mode and type
		// are copied first because MakeItemRelation reads them.
		GVWPHomebaseFacilityUseStorage param = GetParam<GVWPHomebaseFacilityUseStorage>();
		m_eStorageMode = param.m_eMode;
		m_eFacilityType = param.m_eType;

		int fsw = MgrSystem.FS_W18;
		int ypos = 30;
		string plane = MgrGVFix.GetMes (E_SYS_MES.Homebase_MSG_HOMEBASE_CHARGE_HOWMANY);
		if (m_eStorageMode == E_MODE.OUTPUT) {
			plane = MgrGVFix.GetMes (E_SYS_MES.Homebase_MSG_HOMEBASE_WITHDRAW_HOWMANY);
		}
		WndLbl.CreateFunc (new InfoWndLbl (plane, DefsCol.UI, CalcWidth () / 2, ypos, fsw, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL));

		// Sets m_nUseNum and builds the label and combo; UpdateDecideButton below relies on that
		// value.
		MakeItemRelation ();

		int wbtn = MgrGVAtlas.WidthBtn (3);
		int hbtn = MgrGVAtlas.HeightBtn (3);
		// Widens the confirm button by 20% (a width of 100 becomes 120), and it is centred using
		// half of the widened width.
		wbtn = (int)((float)wbtn * 1.2f);

		GVWndComBtn.CreateFunc (new InfoWnd (ID_BTN_CONFIRM, CalcWidth () / 2 - wbtn / 2, CalcHeight () - hbtn - WndBase.MY, wbtn, hbtn, this) {
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION))
		});
		// Runs right after the button is created, so its first enabled state already matches
		// m_nUseNum.
		UpdateDecideButton ();

		int wbtnClose = 57;
		int hbtnClose = 60;
		// The close button is shifted by half its own size in both directions.
		int xbtnClose = 0 - wbtnClose / 2;
		int ybtnClose = 0 - hbtnClose / 2;
		IWBtnBtnR close = new IWBtnBtnR (ID_BTN_CLOSE, 21, xbtnClose, ybtnClose, wbtnClose, hbtnClose, this);
		MgrWnd.CreateBtn (close);

		RegCommand (ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		RegCommand (ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
		RegCommand (ID_COMBO_NUM, FUNC_COMBO_NUM);
		base.OnCreate ();
	}

	public static int CalcWidth()
	{
		return 460;
	}

	public static int CalcHeight()
	{
		return 275;
	}

	public static void CreateHomebaseFacilityUseStorage(int nWndID, E_MODE eMode, E_HOMEBASE_FACILITY_TYPE eType, WndBase rParent)
	{		
		// Only these three facility types have a storage dialog; any other type returns without
		// creating a window.
		if(eType != E_HOMEBASE_FACILITY_TYPE.CASH_BOX
		   && eType != E_HOMEBASE_FACILITY_TYPE.MATERIAL_STORAGE
		   && eType != E_HOMEBASE_FACILITY_TYPE.PARK)
		{
			return;
		}

		// Destroys any existing window with this ID first, so repeated calls replace the dialog
		// instead of stacking another one.
		MgrWnd.FindDestroy(nWndID);
		int w = CalcWidth();
		int h = CalcHeight();
		MgrWnd.CreateWindow<GVWndHomebaseFacilityUseStorage>(new InfoWnd(nWndID, 40, 128, w, h, rParent)
		                                                     {
			PARAM = new GVWPHomebaseFacilityUseStorage(eMode, eType)
		});
	}

	/// <summary>
	/// Can be run again, since it first destroys the previous label and combo. It returns without a
	/// combo when the facility record or its fixed data is missing, and it forces m_nUseNum to 0
	/// when nothing can be moved.
	/// </summary>
	protected void MakeItemRelation()
	{
		MgrWnd.FindDestroy (ID_LBL_HAVE_NUM);
		MgrWnd.FindDestroy (ID_COMBO_NUM);

		int fsw = MgrSystem.FS_W18;
		int yMove = 54;

		int nHaveMoney = 0;
		switch(m_eFacilityType)
		{
		case E_HOMEBASE_FACILITY_TYPE.CASH_BOX:			// 金庫
			nHaveMoney = MgrGVPlayer.STATUS.SILVER;
			m_nBasic = 10000;
			break;
		case E_HOMEBASE_FACILITY_TYPE.MATERIAL_STORAGE:	// 材料倉庫
			nHaveMoney = MgrGVPlayer.STATUS.MATERIAL_SHIP;
			m_nBasic = 1000;
			break;
		case E_HOMEBASE_FACILITY_TYPE.PARK:				// コイン置き場
			nHaveMoney = MgrGVPlayer.STATUS.LOTTERY_POINT;
			m_nBasic = 1000;
			break;
		default:
			Debug.LogError("施設タイプエラー");
			return;
		}
		m_nCount = nHaveMoney;

		S_INFO_HOMEBASE_FACILITY rInfo 
			= MgrGVPlayer.HOMEBASE.GetFacilityByType(m_eFacilityType);
		if(rInfo == null) return;

		S_FIX_HOMEBASE_FACILITY rFixFacility
			= MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv(m_eFacilityType, rInfo.LV);
		if(rFixFacility == null) return;

		// The first line shows the player's held amount and the second shows the amount currently
		// stored (VALUE).
		string haveMoney = MgrGVFix.GetMes(E_SYS_MES.Guild_MSG_GUILD_DONATION_DIALOG_NUM, nHaveMoney) + "\n"
						 + MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_SAVING_NOW) + rInfo.VALUE;
		WndLbl.CreateFunc (new InfoWndLbl (ID_LBL_HAVE_NUM, haveMoney, DefsCol.UI, CalcWidth () / 2, yMove, fsw, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL));

		// 操作数量の初期化
		if (m_nUseNum == 0)
		{
			m_nUseNum = m_nBasic;
		}


		// 数値0である現象を回避するために存在そのものを無視
		if (m_eStorageMode == E_MODE.INPUT) 
		{
			// 入れる場合に持っている量か、施設の最大量が0ならアラートしない
			if (rFixFacility.EFFECTIVE_VAL[0] == rInfo.VALUE || nHaveMoney == 0)
			{
				m_nUseNum = 0;
				return;
			}
		}
		else if (m_eStorageMode == E_MODE.OUTPUT) 
		{
			// 出す場合に施設の持っている量が0ならアラートしない
			if(rInfo.VALUE == 0)
			{
				m_nUseNum = 0;
				return;
			}
		}

		// 上限値を計算
		int nMax = nHaveMoney;
		if (m_eStorageMode == E_MODE.INPUT) 
		{
			// For example, with 23456 silver, capacity 50000 and 40000 stored, the limit is
			// min(10000, 20000) = 10000.
			nMax = GetMaxInputValue(rInfo, rFixFacility.EFFECTIVE_VAL[0]);
			if(nHaveMoney < m_nBasic)
			{
				nMax = m_nBasic;
			}
		}
		else if(m_eStorageMode == E_MODE.OUTPUT)
		{
			// If the withdraw limit is below one step, the chosen amount drops to that limit. A
			// limit of 0 leaves m_nUseNum at 0, so no combo is built and confirm stays disabled.
			nMax = GetMaxOutputValue(rInfo, rFixFacility.EFFECTIVE_VAL[0]);
			if(nMax < m_nBasic)
			{
				m_nUseNum = nMax;
			}
		}

		if (m_nUseNum != 0) 
		{
			GVWndUtilCombo.CreateHomebaseFacilityUseNum (ID_COMBO_NUM, nMax, m_eFacilityType
			                                           , CalcWidth () / 2 - 194 / 2, 124
			                                           , this, m_nUseNum, 194, 42);
		}
	}

	/// <summary>
	/// The deposit limit is the smaller of free space (capacity minus stored VALUE) and the held
	/// amount truncated to a whole step. A facility type not listed here yields 0.
	/// </summary>
	protected int GetMaxInputValue(S_INFO_HOMEBASE_FACILITY rInfo, int nStorageMax)
	{
		int nMax = 0;
		switch(m_eFacilityType)
		{
		case E_HOMEBASE_FACILITY_TYPE.CASH_BOX:			// 金庫
			// Truncates to whole steps: 23456 becomes 2 and then 20000.
			double cashBox = MgrGVPlayer.STATUS.SILVER / 10000;
			int nCashMax = (int)cashBox;
			nCashMax *= 10000;
			nMax = Mathf.Min (nStorageMax - rInfo.VALUE, nCashMax);
			break;
		case E_HOMEBASE_FACILITY_TYPE.MATERIAL_STORAGE:	// 材料倉庫
			double material = MgrGVPlayer.STATUS.MATERIAL_SHIP / 1000;
			int nMaterialMax = (int)material;
			nMaterialMax *= 1000;
			nMax = Mathf.Min (nStorageMax - rInfo.VALUE, nMaterialMax);
			break;
		case E_HOMEBASE_FACILITY_TYPE.PARK:				// コイン置き場
			double park = MgrGVPlayer.STATUS.LOTTERY_POINT / 1000;
			int nParkMax = (int)park;
			nParkMax *= 1000;
			nMax = Mathf.Min (nStorageMax - rInfo.VALUE, nParkMax);
			break;
		}
		return nMax;
	}

	/// <summary>
	/// The withdraw limit is the smaller of the stored VALUE and the room left under the player's
	/// cap, truncated to a whole step. The caps are 9999999 silver, MATERIAL_SHIP_MAX material and
	/// 50000 lottery points.
	/// </summary>
	protected int GetMaxOutputValue(S_INFO_HOMEBASE_FACILITY rInfo, int nStorageMax)
	{
		int nMax = 0;
		switch(m_eFacilityType)
		{
		case E_HOMEBASE_FACILITY_TYPE.CASH_BOX:			// 金庫
			double cashBox = (9999999 - MgrGVPlayer.STATUS.SILVER) / 10000;
			int nCashMax = (int)cashBox;
			nCashMax *= 10000;
			nMax = Mathf.Min (nCashMax, rInfo.VALUE);
			break;
		case E_HOMEBASE_FACILITY_TYPE.MATERIAL_STORAGE:	// 材料倉庫
			double material = (MgrGVPlayer.STATUS.MATERIAL_SHIP_MAX - MgrGVPlayer.STATUS.MATERIAL_SHIP) / 1000;
			int nMaterialMax = (int)material;
			nMaterialMax *= 1000;
			nMax = Mathf.Min (nMaterialMax, rInfo.VALUE);
			break;
		case E_HOMEBASE_FACILITY_TYPE.PARK:				// コイン置き場
			// For example, 47500 points leaves 2500 of room, which becomes 2000; with 3000 stored,
			// the limit is 2000.
			double park = (50000 - MgrGVPlayer.STATUS.LOTTERY_POINT) / 1000;
			int nParkMax = (int)park;
			nParkMax *= 1000;
			nMax = Mathf.Min (nParkMax, rInfo.VALUE);
			break;
		}
		return nMax;
	}

	/// <summary>
	/// Confirm is disabled when withdrawing 0, and when depositing 0 or holding less than one step.
	/// In every other case it is enabled. It does nothing if the button has not been created yet.
	/// </summary>
	protected void UpdateDecideButton()
	{
		GVWndComBtn rBtn = MgrWnd.Find(ID_BTN_CONFIRM) as GVWndComBtn;
		if(rBtn == null) return;

		if((m_eStorageMode == E_MODE.OUTPUT) && (m_nUseNum == 0))
		{
			rBtn.SetEnable(false, true);
			return;
		}
		if (m_eStorageMode == E_MODE.INPUT) 
		{
			// 投入数が０なら通さない
			if((m_nUseNum == 0) || (m_nCount < m_nBasic))
			{
				rBtn.SetEnable(false, true);
				return;
			}
		}
		rBtn.SetEnable(true, true);
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// Only a COMMAND-type event closes the dialog; any other type is reported as unhandled.
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			Destroy();
			return true;
		}

		return false;
	}

	protected bool FUNC_COMBO_NUM(int _type, object _param)
	{
		if (_type == (int)GVWndUtilCombo.E_CMD.SELECT_VALUE) 
		{
			// The param's string form must be an integer, otherwise int.Parse throws.
			int value = int.Parse(_param.ToString());
			m_nUseNum = value;
			UpdateDecideButton ();
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_CONFIRM(int _type, object _param)
	{
		// With nothing to move, the press is consumed (true) without opening a dialog.
		if(m_nUseNum == 0)
		{
			return true;
		}

		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			string message = MgrGVFix.GetMes (E_SYS_MES.Homebase_MSG_HOMEBASE_CHARGE_YN, m_nUseNum);
			if (m_eStorageMode == E_MODE.OUTPUT) 
			{
				message = MgrGVFix.GetMes (E_SYS_MES.Homebase_MSG_HOMEBASE_WITHDRAW_YN, m_nUseNum);
			}
			// No callback is given for the No answer, so declining just closes the prompt.
			GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.YN_MES, message)
			                   , CB_YN_CONFIRM_Y, null);
			return true;
		}


		return false;
	}

	// YESコールバック
	protected void CB_YN_CONFIRM_Y(object _param)
	{
		S_SEND_HOMEBASE_ACTION_DATA sendData = new S_SEND_HOMEBASE_ACTION_DATA();
		sendData.ACTION_TYPE = (int)E_HOMEBASE_ACTION_TYPE.USE_FACILITY;
		E_HOMEBASE_ACTION_SUB_TYPE eActionSubType = E_HOMEBASE_ACTION_SUB_TYPE.INVALID;
		switch(m_eFacilityType)
		{
		case E_HOMEBASE_FACILITY_TYPE.CASH_BOX:			// 金庫
			// Any mode other than INPUT maps to the withdraw (debit) sub type.
			eActionSubType = (m_eStorageMode == E_MODE.INPUT) 
							 ? E_HOMEBASE_ACTION_SUB_TYPE.CASH_DEPOSIT 
							 : E_HOMEBASE_ACTION_SUB_TYPE.CASH_DEBIT;
			break;
		case E_HOMEBASE_FACILITY_TYPE.MATERIAL_STORAGE:	// 材料倉庫
			eActionSubType = (m_eStorageMode == E_MODE.INPUT) 
							 ? E_HOMEBASE_ACTION_SUB_TYPE.MATERIAL_DEPOSIT 
							 : E_HOMEBASE_ACTION_SUB_TYPE.MATERIAL_DEBIT;
			break;
		case E_HOMEBASE_FACILITY_TYPE.PARK:				// コイン置き場
			eActionSubType = (m_eStorageMode == E_MODE.INPUT)
							 ? E_HOMEBASE_ACTION_SUB_TYPE.NP_DEBPOSIT
							 : E_HOMEBASE_ACTION_SUB_TYPE.NP_DEBIT;
			break;
		}
		// Sends a single action: the sub type narrowed to one byte and the amount as a one-element
		// array.
		sendData.ACTION_SUB_TYPE = new byte[1]{(byte)eActionSubType};
		sendData.VALUE = new int[1]{m_nUseNum};

		MgrGVProtcol.Send (E_PROTO.HOMEBASE_ACTION, sendData);
	}
}
