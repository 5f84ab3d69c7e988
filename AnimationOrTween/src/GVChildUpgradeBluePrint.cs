using System;
using System.Collections.Generic;
using UnityEngine;

public class GVChildUpgradeBluePrint : WndBase
{
	/// <summary>
	/// Each value lines up in order with the command code posted by the button handlers:
	/// FUNC_BTN_DECIDE posts 0, FUNC_BTN_JEWEL posts 1 and FUNC_BTN_BACK posts 2.
	/// </summary>
	public enum E_COM
	{
		DECIDE,
		JEWEL,
		CLOSE
	}

	/// <summary>
	/// Step of the two-slot selection. SEL_BASE is the first member, so a new window starts there.
	/// CONFIRM is set only once both a base row and a source row are marked.
	/// </summary>
	public enum E_MODE
	{
		SEL_BASE,
		SEL_SRC,
		CONFIRM
	}

	/// <summary>
	/// Minimum number of rows in the list. MakeList pads up to this count with the literal 4.
	/// </summary>
	private const int ROW_MAX = 4;

	/// <summary>
	/// These layout constants hold the same values as the literal coordinates passed in OnCreate,
	/// MakeList, MakeChild and MakeParts.
	/// </summary>
	private const int X_LIST = 33;

	private const int X_CHILD = 484;

	private const int X_MATERIAL = 689;

	private const int X_COUNT = 484;

	private const int X_SELINFO = 504;

	private const int X_BTN_1 = 530;

	private const int X_BTN_2 = 718;

	private const int Y_LIST = 27;

	private const int Y_CHILD = 7;

	private const int Y_COUNT = 394;

	private const int Y_MATERIAL = 394;

	private const int Y_SELINFO_BASE = 336;

	private const int Y_SELINFO_SRC = 361;

	private const int Y_BTN = 424;

	/// <summary>
	/// The frame constants match the 484, 328, 360, 65 rectangle of the frame window that OnCreate
	/// creates behind the two selection labels.
	/// </summary>
	private const int Y_FRAME = 328;

	private const int W_FRAME = 360;

	private const int H_FRAME = 65;

	/// <summary>
	/// When set, the detail pane is rebuilt on the next Update call and the flag is then cleared.
	/// </summary>
	protected bool m_bInvalidateChild;

	/// <summary>
	/// These IDs are drawn per instance when the object is built. MakeList, MakeChild and MakeParts
	/// use them to destroy and recreate their child windows, and OnCreate uses them to route
	/// commands.
	/// </summary>
	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

	private int ID_CHILD_DETAIL = MgrWnd.GetNewWindowID();

	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();

	private int ID_BTN_JEWEL = MgrWnd.GetNewWindowID();

	private int ID_BTN_BACK = MgrWnd.GetNewWindowID();

	private int ID_LBL_MATERIAL = MgrWnd.GetNewWindowID();

	private int ID_LBL_BASE = MgrWnd.GetNewWindowID();

	private int ID_LBL_SRC = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Row index shown in the detail pane, or -1 for none. Like m_nBaseIndex and m_nSrcIndex, it
	/// indexes m_arItemList.
	/// </summary>
	protected int m_nSelectedIndex = -1;

	/// <summary>
	/// Rows marked as the base and as the source. -1 means that slot is unset.
	/// </summary>
	protected int m_nBaseIndex = -1;

	protected int m_nSrcIndex = -1;

	protected GVChildUpgradeBluePrint.E_MODE m_eStep;

	/// <summary>
	/// The list's rows, padding rows included. It stays null until MakeList runs with at least one
	/// blueprint.
	/// </summary>
	private List<GVSPItemBuildShip> m_arItemList;

	public void Start()
	{
		base.Start();
	}

	public void Update()
	{
		if (this.m_bInvalidateChild)
		{
			// The flag is cleared before MakeChild runs, so each request leads to exactly one
			// rebuild.
			this.m_bInvalidateChild = false;
			this.MakeChild();
		}
		base.Update();
	}

	public override void OnCreate()
	{
		int nBlueprintNum = MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum();
		if (nBlueprintNum != 0)
		{
			// Preselecting row 0 lets MakeChild show the first blueprint's detail as soon as the
			// window opens.
			this.m_nSelectedIndex = 0;
		}
		// MakeList must run before MakeChild, because MakeChild reads m_arItemList and returns
		// early while it is null.
		this.MakeList();
		this.MakeChild();
		this.MakeParts();
		// Stock label in the form message, tab, count/max. For example, 3 blueprints with a cap of
		// 10 gives "...\t 3/10".
		string stockText = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PLAYER_BLUEPRINT) + "\t " + nBlueprintNum + "/" + MgrGVPlayer.STATUS.GetMaxBlueprintStock();
		InfoWndLbl infoWndLbl = new InfoWndLbl(stockText, DefsCol.UI, 484, 394, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(infoWndLbl);
		InfoWnd infoWndFrame = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, "WND_FRAME_CHILD_BASE", 484, 328, 360, 65, this, null, null);
		infoWndFrame.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		MgrWnd.CreateWindow<WndBase>(infoWndFrame);
		InfoWnd infoWndBack = new InfoWnd(this.ID_BTN_BACK, 530, 424, 0, 0, this);
		infoWndBack.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN));
		GVWndComBtn.CreateFunc(infoWndBack);
		GVWPComBtn decideBtnParam = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION));
		InfoWnd infoWnd = new InfoWnd(this.ID_BTN_DECIDE, 718, 424, 0, 0, this);
		infoWnd.PARAM = decideBtnParam;
		GVWndComBtn gVWndComBtn = GVWndComBtn.CreateFunc(infoWnd);
		// The decide button starts disabled because m_eStep starts at SEL_BASE. UpdateButton
		// enables it only in CONFIRM.
		gVWndComBtn.SetEnable(false, true);
		base.RegCommand(this.ID_CHILD_LIST, new WndBase.CmdTable(this.FUNC_WND_CHILD));
		base.RegCommand(this.ID_BTN_BACK, new WndBase.CmdTable(this.FUNC_BTN_BACK));
		base.RegCommand(this.ID_BTN_DECIDE, new WndBase.CmdTable(this.FUNC_BTN_DECIDE));
		base.RegCommand(this.ID_BTN_JEWEL, new WndBase.CmdTable(this.FUNC_BTN_JEWEL));
		GVWndFooter gVWndFooter = MgrWnd.Find(16) as GVWndFooter;
		gVWndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_TIPS));
		base.OnCreate();
	}

	/// <summary>
	/// Recreates the list, the detail pane and the labels from the current indices, then syncs the
	/// decide button. The selection indices themselves are kept.
	/// </summary>
	public override void Rebuild()
	{
		this.MakeList();
		this.MakeChild();
		this.MakeParts();
		this.UpdateButton();
		base.Rebuild();
	}

	public static int CalcWidth()
	{
		return 891;
	}

	public static int CalcHeight()
	{
		return 430;
	}

	protected void MakeList()
	{
		// The old list is destroyed first so rebuilding never stacks duplicates. With no
		// blueprints the method returns before touching m_arItemList, so that field keeps its
		// previous value.
		MgrWnd.FindDestroy(this.ID_CHILD_LIST);
		if (MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum() == 0)
		{
			return;
		}
		InfoWnd infoWnd = new InfoWnd(this.ID_CHILD_LIST, 33, 27, GVChildListBuildShip.CalcWidth(), GVChildListBuildShip.CalcHeight(5), this);
		List<GVSPItemBuildShip> list = new List<GVSPItemBuildShip>();
		// nRow advances only for non-null blueprints, so rows stay contiguous and a row number
		// equals its index in m_arItemList. FUNC_WND_CHILD relies on this when it parses the
		// clicked index.
		int nRow = 0;
		foreach (S_INFO_SHIP_BLUEPRINT rBlueprint in MgrGVPlayer.SHIP_BLUEPRINT_LIST.SHIP_BLUEPRINTS_ARRAY)
		{
			if (rBlueprint != null)
			{
				int nFixID = rBlueprint.FIX_ID;
				GVSPItemBuildShip item = new GVSPItemBuildShip(rBlueprint, nFixID, nRow++, 4, 0);
				list.Add(item);
			}
		}
		// Pads with disabled empty rows. For example, 2 blueprints give rows 0 and 1 plus padding
		// rows 2 and 3, for a count of 4. With 6 blueprints no padding is added.
		for (int i = list.Count; i < 4; i++)
		{
			GVSPItemBuildShip gVSPItemBuildShip = new GVSPItemBuildShip(null, 0, i, 4, 0);
			gVSPItemBuildShip.SetEnable(false);
			list.Add(gVSPItemBuildShip);
		}
		this.m_arItemList = list;
		infoWnd.PARAM = new GVSPListBuildShip(4, list.Count, list);
		MgrWnd.CreateWindow<GVChildListBuildShip>(infoWnd);
	}

	protected void MakeParts()
	{
		MgrWnd.FindDestroy(this.ID_LBL_MATERIAL);
		string materialText = string.Format("{0} {1}", MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS_OWN), Util.NumToFormatedString(MgrGVPlayer.STATUS.MATERIAL_SHIP));
		InfoWndLbl infoWndMaterial = new InfoWndLbl(this.ID_LBL_MATERIAL, materialText, DefsCol.UI, 689, 394, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoWndMaterial);
		// This one variable serves both the base lookup and the source lookup below.
		S_FIX_BLUE_PRINT s_FIX_BLUE_PRINT = null;
		string shipName = string.Empty;
		if (this.m_nBaseIndex != -1)
		{
			if (this.m_arItemList != null)
			{
				s_FIX_BLUE_PRINT = MgrGVFix.FindDataBluePrint(this.m_arItemList[this.m_nBaseIndex].PRINT_ID);
			}
			if (s_FIX_BLUE_PRINT != null)
			{
				shipName = s_FIX_BLUE_PRINT.GetShipName() + s_FIX_BLUE_PRINT.RANK_NAME;
			}
		}
		MgrWnd.FindDestroy(this.ID_LBL_BASE);
		// The label is the prompt text followed by the ship name and rank name, or the prompt
		// alone when the slot is unset.
		string baseText = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_MAIN) + shipName;
		InfoWndLbl infoWndBase = new InfoWndLbl(this.ID_LBL_BASE, baseText, DefsCol.UI, 504, 336, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoWndBase);
		shipName = string.Empty;
		if (this.m_nSrcIndex != -1)
		{
			if (this.m_arItemList != null)
			{
				s_FIX_BLUE_PRINT = MgrGVFix.FindDataBluePrint(this.m_arItemList[this.m_nSrcIndex].PRINT_ID);
			}
			if (s_FIX_BLUE_PRINT != null)
			{
				shipName = s_FIX_BLUE_PRINT.GetShipName() + s_FIX_BLUE_PRINT.RANK_NAME;
			}
		}
		MgrWnd.FindDestroy(this.ID_LBL_SRC);
		string srcText = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_CHOICE_SUB) + shipName;
		InfoWndLbl infoWndSrc = new InfoWndLbl(this.ID_LBL_SRC, srcText, DefsCol.UI, 504, 361, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(infoWndSrc);
	}

	protected void MakeChild()
	{
		// No detail pane is built until a row is selected and the list exists.
		if (this.m_nSelectedIndex < 0)
		{
			return;
		}
		if (this.m_arItemList == null)
		{
			return;
		}
		MgrWnd.FindDestroy(this.ID_CHILD_DETAIL);
		InfoWnd infoWnd = new InfoWnd(this.ID_CHILD_DETAIL, 484, 7, GVChildShipDetail.CalcUpgradeWidth(), GVChildShipDetail.CalcUpgradeHeight(), this);
		GVCPShipInfo gVCPShipInfo = new GVCPShipInfo(GVCPShipInfo.E_MODE.UPGRADE, S_INFO_UID.ZERO);
		// The detail pane is driven only by the PRINT_ID of the selected row.
		gVCPShipInfo.ID = this.m_arItemList[this.m_nSelectedIndex].PRINT_ID;
		infoWnd.PARAM = gVCPShipInfo;
		MgrWnd.CreateWindow<GVChildShipDetail>(infoWnd);
	}

	protected void UpdateButton()
	{
		GVWndComBtn gVWndComBtn = MgrWnd.Find(this.ID_BTN_DECIDE) as GVWndComBtn;
		if (null == gVWndComBtn)
		{
			return;
		}
		// Only the CONFIRM step, where both slots are filled, enables decide.
		if (this.m_eStep == GVChildUpgradeBluePrint.E_MODE.CONFIRM)
		{
			gVWndComBtn.SetEnable(true, true);
		}
		else
		{
			gVWndComBtn.SetEnable(false, true);
		}
	}

	protected bool FUNC_WND_CHILD(int _type, object _param)
	{
		// Only command type 10 from the list is handled here. Any other type returns false.
		if (_type != 10)
		{
			return false;
		}
		GVChildListBuildShip gVChildListBuildShip = MgrWnd.Find(this.ID_CHILD_LIST) as GVChildListBuildShip;
		if (gVChildListBuildShip == null)
		{
			return true;
		}
		// The parameter's string form is parsed as the clicked row index, and the detail pane
		// follows every click.
		this.m_nSelectedIndex = int.Parse(_param.ToString());
		this.MakeChild();
		// Clicking the marked base row unmarks it. The step returns to SEL_BASE even if a source
		// is still marked, so the next pick refills the base.
		if (this.m_nSelectedIndex == this.m_nBaseIndex)
		{
			this.m_nBaseIndex = -1;
			this.m_eStep = GVChildUpgradeBluePrint.E_MODE.SEL_BASE;
			gVChildListBuildShip.SetCheck(false, this.m_nSelectedIndex);
			this.MakeParts();
			this.UpdateButton();
			return true;
		}
		if (this.m_nSelectedIndex == this.m_nSrcIndex)
		{
			// Clicking the marked source row unmarks it. The step then goes back to whichever slot
			// is still missing.
			this.m_nSrcIndex = -1;
			if (this.m_nBaseIndex != -1)
			{
				this.m_eStep = GVChildUpgradeBluePrint.E_MODE.SEL_SRC;
			}
			else
			{
				this.m_eStep = GVChildUpgradeBluePrint.E_MODE.SEL_BASE;
			}
			gVChildListBuildShip.SetCheck(false, this.m_nSelectedIndex);
			this.MakeParts();
			this.UpdateButton();
			return true;
		}
		// Any other click fills the slot for the current step. In CONFIRM neither case matches, so
		// the click only refreshes the detail pane, labels and button.
		switch (this.m_eStep)
		{
		case GVChildUpgradeBluePrint.E_MODE.SEL_BASE:
		{
			S_FIX_BLUE_PRINT s_FIX_BLUE_PRINT = null;
			if (this.m_arItemList != null)
			{
				s_FIX_BLUE_PRINT = MgrGVFix.FindDataBluePrint(this.m_arItemList[this.m_nSelectedIndex].PRINT_ID);
			}
			// A rank 7 blueprint is refused as the base. A dialog shows a message, receives the
			// clicked parameter, and m_nBaseIndex is left unchanged.
			if (s_FIX_BLUE_PRINT != null && s_FIX_BLUE_PRINT.RANK == 7)
			{
				string mes_ = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SELECT_X);
				WndParamYesNo wndParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes_, DefsCol.UI);
				GVWndYesNo gVWndYesNo = GVWndYesNo.Create(wndParam, new WndYesNo.YesNoCallBack(this.FUNC_BTN_CONFRIM), null, false, true);
				gVWndYesNo.SetParam(_param);
				return true;
			}
			// Example: with source row 2 already marked, clicking row 0 in SEL_BASE sets base to 0
			// and moves the step to CONFIRM.
			this.m_nBaseIndex = this.m_nSelectedIndex;
			if (this.m_nSrcIndex != -1)
			{
				this.m_eStep = GVChildUpgradeBluePrint.E_MODE.CONFIRM;
			}
			else
			{
				this.m_eStep = GVChildUpgradeBluePrint.E_MODE.SEL_SRC;
			}
			gVChildListBuildShip.SetCheck(true, this.m_nSelectedIndex);
			break;
		}
		case GVChildUpgradeBluePrint.E_MODE.SEL_SRC:
		{
			S_INFO_SHIP_BLUEPRINT s_INFO_SHIP_BLUEPRINT = null;
			if (this.m_arItemList != null)
			{
				s_INFO_SHIP_BLUEPRINT = this.m_arItemList[this.m_nSelectedIndex].BLUEPRINT;
				// A locked blueprint is refused as the source. A dialog is shown and m_nSrcIndex
				// is left unchanged.
				if (s_INFO_SHIP_BLUEPRINT != null && s_INFO_SHIP_BLUEPRINT.IsLock())
				{
					string mes_ = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_VINCI_CHANCE_SELECT_LOCK);
					WndParamYesNo wndParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes_, DefsCol.UI);
					GVWndYesNo.Create(wndParam, new WndYesNo.YesNoCallBack(this.FUNC_BTN_CONFRIM), null, false, true);
					return true;
				}
			}
			this.m_nSrcIndex = this.m_nSelectedIndex;
			if (this.m_nBaseIndex != -1)
			{
				this.m_eStep = GVChildUpgradeBluePrint.E_MODE.CONFIRM;
			}
			else
			{
				this.m_eStep = GVChildUpgradeBluePrint.E_MODE.SEL_BASE;
			}
			gVChildListBuildShip.SetCheck(true, this.m_nSelectedIndex);
			break;
		}
		}
		// Rebuilding the detail pane, the labels and the button after every accepted pick keeps
		// them in step with the indices.
		this.MakeChild();
		this.MakeParts();
		this.UpdateButton();
		return true;
	}

	protected void FUNC_BTN_CONFRIM(object _param)
	{
	}

	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		// Only command type 0 is acted on.
		if (_type != 0)
		{
			return false;
		}
		if (this.m_arItemList == null)
		{
			return true;
		}
		// Collects the base blueprint, then the source blueprint, and posts command 0 with them to
		// this window's own ID. Both indices must be set, and the decide button is enabled only in
		// CONFIRM, where they are.
		S_INFO_SHIP_BLUEPRINT[] value = new S_INFO_SHIP_BLUEPRINT[]
		{
			this.m_arItemList[this.m_nBaseIndex].BLUEPRINT,
			this.m_arItemList[this.m_nSrcIndex].BLUEPRINT
		};
		base.PostCommand(this.ID, 0, value);
		return true;
	}

	protected bool FUNC_BTN_JEWEL(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		if (this.m_arItemList == null)
		{
			return true;
		}
		// Same pairing as FUNC_BTN_DECIDE, in the same base-then-source order, but posted as
		// command 1.
		S_INFO_SHIP_BLUEPRINT[] value = new S_INFO_SHIP_BLUEPRINT[]
		{
			this.m_arItemList[this.m_nBaseIndex].BLUEPRINT,
			this.m_arItemList[this.m_nSrcIndex].BLUEPRINT
		};
		base.PostCommand(this.ID, 1, value);
		return true;
	}

	protected bool FUNC_BTN_BACK(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		// Posts command 2 with no payload, regardless of the selection state.
		base.PostCommand(this.ID, 2, null);
		return true;
	}
}
