/*
 * Draws one selectable item cell whose body layout depends on the parameter's FLAG: equipment,
 * idle items, or the consumable kinds. For some flags it also adds a use or convert button that
 * opens a yes/no dialog and sends a protocol request; the server reply then refreshes player
 * status, the item list and the parent grid. MakeContents builds the body and the check mark, and
 * MakeLayerChild adds the buttons and registers their command and reply handlers. Check toggles
 * selection and leaves the check sprite to be rebuilt on the next Update. The season and VIP trial
 * item IDs are cached in fields when the buttons are built and read back when the request is sent.
 */
using System;

public class GVSelItemItem : SelItemBase
{
	public enum E_COM
	{
		INVALID,
		CONVERT
	}

	/// <summary>
	/// Pixel sizes for the layout. Several build steps below pass the same numbers as literals, for
	/// example 354, 28, 97 and 56 for the event-item button and 62 for icons, so a size change has
	/// to be made in both places.
	/// </summary>
	private const int ICON_SIZE = 78;

	private const int ICON_SIZE_S = 62;

	private const int OFFICER_ICON_SIZE = 68;

	private const int NAME_POS_X = 88;

	private const int Y_NUM = 85;

	private const int nSizerX = 10;

	private const int nSizerY = 10;

	private const int BTN_POS_X = 354;

	private const int BTN_POS_Y = 28;

	private const int BTN_CONV_X = 10;

	private const int BTN_CONV_Y = 80;

	private const int BTN_SIZE_X = 97;

	private const int BTN_SIZE_Y = 56;

	private const int BTN_CONV_W = 72;

	private const int BTN_CONV_H = 33;

	/// <summary>
	/// Set by Check and cleared by Update, so however many toggles arrive within one frame, the
	/// check sprite is rebuilt only once.
	/// </summary>
	private bool m_bInvalidateCheck;

	/// <summary>
	/// Allocated per instance when the cell is constructed. MakeCheck destroys and recreates the
	/// sprite under this ID, which keeps at most one check sprite per cell.
	/// </summary>
	private int ID_SPR_CHECK = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Cached by MakeLayerChild for flag 7 (and for flag 8 in the next field) whether or not the
	/// button is enabled, and sent by the matching YES handler. For other flags it stays 0.
	/// </summary>
	private int m_nSeasonCPItem_ID;

	private int m_nVipTrialItemID;

	/// <summary>
	/// Per-instance button IDs, so each RegCommand routes presses to this cell and not to a sibling
	/// cell.
	/// </summary>
	private int ID_BTN_USE = MgrWnd.GetNewWindowID();

	private int ID_BTN_CONVERT = MgrWnd.GetNewWindowID();

	public void Start()
	{
		base.Start();
	}

	/// <summary>
	/// The check sprite is rebuilt here rather than inside Check, so the sprite is only touched
	/// during the frame update.
	/// </summary>
	public void Update()
	{
		base.Update();
		if (m_bInvalidateCheck)
		{
			m_bInvalidateCheck = false;
			MakeCheck();
		}
	}

	/// <summary>
	/// Static so a grid can size cells before creating them. Flag 5 gives 455, flag 1 gives 382,
	/// flags 3, 4, 6, 7 and 8 give 418, and anything else, such as 0 or 2, gives 260.
	/// </summary>
	public static int CalcWidth(int _flag)
	{
		switch (_flag)
		{
		case 3:
		case 4:
		case 6:
		case 7:
		case 8:
			return 418;
		case 5:
			return 455;
		case 1:
			return 382;
		default:
			return 260;
		}
	}

	/// <summary>
	/// Flags 3 through 8 get the taller 115 to fit the button row; every other flag, including 1
	/// and 2, gets 91.
	/// </summary>
	public static int CalcHeight(int _flag)
	{
		switch (_flag)
		{
		default:
			return 91;
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
			return 115;
		}
	}

	/// <summary>
	/// SetParam stores the item ID before the body is built. MakeCheck runs after the body, reading
	/// CHECK from the same parameter, so the sprite is created on top of the body's windows.
	/// </summary>
	protected override void MakeContents()
	{
		GVSPItemItem rParam = GetParam<GVSPItemItem>();
		SetParam(rParam.ID);
		MakeItemContents(rParam);
		MakeCheck();
		ChangeBack();
	}

	/// <summary>
	/// Branches on the raw FLAG value. Buttons go into the button layer, and a command and server
	/// callback are registered only when ENABLE is true, so a disabled item shows no button at all.
	/// Flags other than 3, 4, 5, 7 and 8 return without adding anything.
	/// </summary>
	protected override void MakeLayerChild()
	{
		GVSPItemItem rParam = GetParam<GVSPItemItem>();
		if (rParam.FLAG == 5)
		{
			if (rParam.ENABLE)
			{
				WndBase rButtonLayer = MgrWnd.Find(ID_LAYER_BUTTON);
				MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_USE, 1, 354, 28, 97, 56, rButtonLayer)
				{
					PARAM = 0,
					TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_USE_ITEM)
				});
				RegCommand(ID_BTN_USE, FUNC_USE_EVENTITEM);
				// The reply callback is registered per cell when the button is made, so the reply
				// is handled by CB_CHARGE_DRIVEPT_S of the cell that registered it.
				MgrGVProtcol.RegCallBack(E_PROTO.USE_RECOVER_VITAL_ITEM, CB_CHARGE_DRIVEPT_S);
			}
		}
		else if (rParam.FLAG == 3 || rParam.FLAG == 4)
		{
			if (rParam.ENABLE && rParam.IS_CONVERT)
			{
				WndBase rButtonLayer = MgrWnd.Find(ID_LAYER_BUTTON);
				// A convert button is added only when the item is both usable and convertible. The
				// button's own parameter carries the item ID, which FUNC_BTN_CONVERT forwards.
				IWBtnBtn rConvertInfo = new IWBtnBtn(ID_BTN_CONVERT, 1, 10, 80, 72, 33, rButtonLayer);
				rConvertInfo.PARAM = 0;
				rConvertInfo.TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_ITEM_CONVERT_05);
				WndBase rConvertBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>(rConvertInfo);
				rConvertBtn.SetParam(rParam.ID);
				RegCommand(ID_BTN_CONVERT, FUNC_BTN_CONVERT);
			}
		}
		else if (rParam.FLAG == 8)
		{
			m_nVipTrialItemID = (int)rParam.ID;
			if (rParam.ENABLE)
			{
				WndBase rButtonLayer = MgrWnd.Find(ID_LAYER_BUTTON);
				MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_USE, 1, 10, 80, 72, 33, rButtonLayer)
				{
					PARAM = 0,
					TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_USE_ITEM)
				});
				RegCommand(ID_BTN_USE, FUNC_USE_VIP_TRIAL_ITEM);
				MgrGVProtcol.RegCallBack(E_PROTO.VIP_TRIAL_USE_ITEM, CB_VIP_TRIAL_USE_ITEM_S);
			}
		}
		else
		{
			if (rParam.FLAG != 7)
			{
				return;
			}
			m_nSeasonCPItem_ID = (int)rParam.ID;
			if (rParam.ENABLE)
			{
				WndBase rButtonLayer = MgrWnd.Find(ID_LAYER_BUTTON);
				GVWndIconLblBtn gVWndIconLblBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_USE, 1, 10, 80, 72, 33, rButtonLayer)
				{
					PARAM = 0,
					TITLE = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_USE_ITEM)
				});
				// IDs other than the three listed keep MinValue, which is never later than the
				// epoch, so their button stays enabled and no time label appears.
				DateTime dateTime = DateTime.MinValue;
				switch ((E_ITEM_ID)rParam.ID)
				{
				case E_ITEM_ID.ITEM_INSURENCE:
					// Only the first entry of each time list is read. DateTime.Parse throws a
					// FormatException on a string it cannot read.
					dateTime = DateTime.Parse(MgrGVPlayer.SEASON_CP.INSURANCE_TIME[0]);
					break;
				case E_ITEM_ID.ITEM_SPECIALMERCHANT:
					dateTime = DateTime.Parse(MgrGVPlayer.SEASON_CP.MERCHANT_TIME[0]);
					break;
				case E_ITEM_ID.ITEM_SPECIALREPAIR:
					dateTime = DateTime.Parse(MgrGVPlayer.SEASON_CP.REPAIR_TIME[0]);
					break;
				}
				DateTime dtEpoch = DateTime.Parse("1970-01-01 00:00:00");
				// A time exactly at the epoch counts as "no limit". Any later time disables the
				// button and shows that time as HH:mm:ss at (225, 85). The command is still
				// registered below even when the button is disabled.
				if (dateTime > dtEpoch)
				{
					gVWndIconLblBtn.SetEnable(false, true);
					string strTime = dateTime.ToString("HH:mm:ss");
					int left = 225;
					int top = 85;
					InfoWndLbl rTimeLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_TIME_LIMIT, strTime), DefsCol.UI, left, top, MgrSystem.FS_W16, this);
					MgrWnd.CreateLbl(rTimeLbl);
				}
				RegCommand(ID_BTN_USE, FUNC_USE_SEASON_CP_ITEM);
				MgrGVProtcol.RegCallBack(E_PROTO.SEASON_CP_USE_ITEM, CB_SEASON_CP_USE_ITEM_S);
			}
		}
	}

	/// <summary>
	/// FLAG is cast to E_FLAG_GITEM. Values not listed build no body, leaving m_Sizer as it was.
	/// </summary>
	protected void MakeItemContents(GVSPItemItem _rParam)
	{
		switch ((E_FLAG_GITEM)_rParam.FLAG)
		{
		case E_FLAG_GITEM.EQUIP:
			MakeEquipItem(_rParam);
			break;
		case E_FLAG_GITEM.IDLE:
			MakeIdleItem(_rParam);
			break;
		case E_FLAG_GITEM.ITEM_ITEM:
		case E_FLAG_GITEM.EVENT_ITEM:
		case E_FLAG_GITEM.SKILL_CARD:
		case E_FLAG_GITEM.SEASON_CP:
		case E_FLAG_GITEM.VIP_TRIAL:
			MakeItemItem(_rParam);
			break;
		}
	}

	/// <summary>
	/// If the ID is missing from the item table, the method returns before m_Sizer is replaced, so
	/// the cell shows no body. The count from the parameter is appended to the name in parentheses;
	/// for example, a NUM of 3 appends "(3)".
	/// </summary>
	protected void MakeEquipItem(GVSPItemItem _rParam)
	{
		S_FIX_ITEM sFIX_ITEM = MgrGVFix.FindDataItem((int)_rParam.ID);
		if (sFIX_ITEM == null)
		{
			return;
		}
		IWItemSpr iWItemSpr = new IWItemSpr(sFIX_ITEM.IMAGE_ID, 0, 0, ICON_SIZE_S, ICON_SIZE_S, this);
		iWItemSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		string strNameNum = sFIX_ITEM.NAME + "(" + _rParam.NUM + ")";
		InfoWndLbl rNameLbl = new InfoWndLbl(strNameNum, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl infoWndLbl = new InfoWndLbl(sFIX_ITEM.COMMENT, DefsCol.UI, 0, 0, MgrSystem.FS_W16, this);
		infoWndLbl.PARAM = new GVWPTextArea(14, -20);
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(GVWndFStill.CreateFunc, iWItemSpr);
		m_Sizer.InsertFlexHBlank(78);
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank(2);
		m_Sizer.Insert(WndLbl.CreateFunc, rNameLbl);
		m_Sizer.InsertVBlank(5);
		m_Sizer.Insert(GVWndTextArea.CreateFunc, infoWndLbl);
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.Create(10, 10);
	}

	/// <summary>
	/// The kind comes from SUB_CATEGORY, and the count is the parameter's NUM, not a live lookup in
	/// ITEM_LIST as MakeItemItem does.
	/// </summary>
	protected void MakeIdleItem(GVSPItemItem _rParam)
	{
		S_FIX_ITEM sFIX_ITEM = MgrGVFix.FindDataItem((int)_rParam.ID);
		if (sFIX_ITEM == null)
		{
			return;
		}
		string strName = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ITEM_NAME);
		string strKind = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ITEM_NAME);
		int nImageID = 0;
		if (sFIX_ITEM != null)
		{
			strName = sFIX_ITEM.NAME;
			strKind = sFIX_ITEM.GetKindString((E_ITEM_IDLE_ITEM)sFIX_ITEM.SUB_CATEGORY);
			nImageID = sFIX_ITEM.IMAGE_ID;
		}
		IWItemSpr iWItemSpr = new IWItemSpr(nImageID, 0, 0, 62, 62, this);
		iWItemSpr.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
		InfoWndLbl rNameLbl = new InfoWndLbl(strName, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl rKindLbl = new InfoWndLbl($"【{strKind}】", DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl rNumLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ITEM_NUM, _rParam.NUM), DefsCol.UI, MgrSystem.FS_W16, this);
		m_Sizer = new WndSizer();
		m_Sizer.BeginHorizontal();
		m_Sizer.Insert(GVWndFStill.CreateFunc, iWItemSpr);
		m_Sizer.InsertFlexHBlank(78);
		m_Sizer.BeginVertical();
		m_Sizer.Insert(WndLbl.CreateFunc, rNameLbl);
		m_Sizer.Insert(WndLbl.CreateFunc, rKindLbl);
		m_Sizer.Insert(WndLbl.CreateFunc, rNumLbl);
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.Create(10, 10);
	}

	/// <summary>
	/// Empty parameters and IDs missing from the item table draw nothing. Category 6 uses a face
	/// frame built from POWER at 68 pixels; other categories use a 62-pixel still sprite.
	/// </summary>
	protected void MakeItemItem(GVSPItemItem _rParam)
	{
		if (!_rParam.IsEMPTY)
		{
			S_FIX_ITEM sFIX_ITEM = MgrGVFix.FindDataItem((int)_rParam.ID);
			if (sFIX_ITEM != null)
			{
				string strName = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ITEM_NAME);
				string strKind = MgrGVFix.GetMes(E_SYS_MES.Quest_MSG_QUEST_ITEM_NAME);
				int nImageID = 0;
				if (sFIX_ITEM != null)
				{
					strName = sFIX_ITEM.NAME;
					strKind = sFIX_ITEM.GetKindString((E_ITEM_KIND)sFIX_ITEM.CATEGORY);
					nImageID = sFIX_ITEM.IMAGE_ID;
				}
				InfoWnd iwsp = null;
				if (sFIX_ITEM.CATEGORY == 6)
				{
					iwsp = new InfoWnd(0, 0, 68, 68, this);
					iwsp.PARAM = new GVWPFFace(nImageID, sFIX_ITEM.POWER);
				}
				else
				{
					iwsp = new IWItemSpr(nImageID, 0, 0, 62, 62, this);
					iwsp.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
				}
				InfoWndLbl rNameLbl = new InfoWndLbl(strName, DefsCol.UI, MgrSystem.FS_W16, this);
				string strKindBracket = string.Empty;
				// Omits the 【】 brackets when the item has no kind text, so no empty brackets
				// appear next to the name.
				if (!strKind.Equals(string.Empty))
				{
					strKindBracket = $"【{strKind}】";
				}
				InfoWndLbl rKindLbl = new InfoWndLbl(strKindBracket, DefsCol.UI, MgrSystem.FS_W16, this);
				InfoWndLbl infoWndLbl = new InfoWndLbl(sFIX_ITEM.COMMENT, DefsCol.UI, MgrSystem.FS_W16, this);
				if (_rParam.FLAG == 5)
				{
					infoWndLbl.PARAM = new GVWPTextArea(13, -20);
				}
				else
				{
					infoWndLbl.PARAM = new GVWPTextArea(15, -20);
				}
				// The count is read live from the player's item list, so a refreshed grid shows
				// the stock left after a use reply.
				int itemCount = MgrGVPlayer.ITEM_LIST.GetItemCount((int)_rParam.ID);
				InfoWndLbl rNumLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ITEM_NUM, itemCount), DefsCol.UI, MgrSystem.FS_W16, this);
				m_Sizer = new WndSizer();
				m_Sizer.BeginHorizontal();
				// The create function must match the info type chosen above: a face frame for
				// category 6, a still frame otherwise.
				if (sFIX_ITEM.CATEGORY == 6)
				{
					m_Sizer.Insert(GVWndFFace.CreateFunc, iwsp);
				}
				else
				{
					m_Sizer.Insert(GVWndFStill.CreateFunc, iwsp);
				}
				m_Sizer.InsertFlexHBlank(78);
				m_Sizer.BeginVertical();
				m_Sizer.InsertVBlank(2);
				m_Sizer.BeginHorizontal();
				m_Sizer.Insert(WndLbl.CreateFunc, rNameLbl);
				m_Sizer.Insert(WndLbl.CreateFunc, rKindLbl);
				m_Sizer.EndHorizontal();
				m_Sizer.InsertVBlank(5);
				m_Sizer.Insert(GVWndTextArea.CreateFunc, infoWndLbl);
				// The flexible gap pushes the count label to the bottom of the column.
				m_Sizer.InsertFlexVBlank(75);
				m_Sizer.Insert(WndLbl.CreateFunc, rNumLbl);
				m_Sizer.EndVertical();
				m_Sizer.EndHorizontal();
				m_Sizer.Create(10, 10);
			}
		}
	}

	/// <summary>
	/// Destroying first makes repeated calls idempotent. When CHECK is false the sprite is only
	/// removed.
	/// </summary>
	protected void MakeCheck()
	{
		GVSPItemItem rParam = GetParam<GVSPItemItem>();
		MgrWnd.FindDestroy(ID_SPR_CHECK);
		if (rParam.CHECK)
		{
			MgrWnd.CreateSpr(new IWIconSpr_SP(ID_SPR_CHECK, 60, 37, 1, this)
			{
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
			});
		}
	}

	/// <summary>
	/// The argument is turned into text and parsed as an int, so anything that does not print as a
	/// whole number throws. For example, an argument of "12" on a cell with ID 12 flips CHECK and
	/// returns true; any other ID returns false and leaves the cell unchanged.
	/// </summary>
	public override bool Check(object rParam)
	{
		GVSPItemItem rItemParam = GetParam<GVSPItemItem>();
		int nItemID = int.Parse(rParam.ToString());
		if ((int)rItemParam.ID == nItemID)
		{
			rItemParam.CHECK = !rItemParam.CHECK;
			m_bInvalidateCheck = true;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Closing handler for confirm-only messages; it does nothing.
	/// </summary>
	protected static void FUNC_CONFIRM_CALLBACK(object _param)
	{
	}

	/// <summary>
	/// Only a press (type 0) is handled. It is reposted as command 1 under this cell's own ID with
	/// the button's parameter, which holds the item ID.
	/// </summary>
	protected bool FUNC_BTN_CONVERT(int _type, object _param)
	{
		if (0 == _type)
		{
			PostCommand(ID, 1, _param);
			return true;
		}
		return false;
	}

	/// <summary>
	/// The checks run in order: a DRIVE_POINT of exactly 6 gets the full message, an unknown item
	/// stops silently, a zero stock gets the no-item message, and only then is the confirm dialog
	/// shown. Type 0 always returns true, even when nothing is sent.
	/// </summary>
	protected bool FUNC_USE_EVENTITEM(int _type, object _param)
	{
		if (0 == _type)
		{
			if (MgrGVPlayer.STATUS.DRIVE_POINT == 6)
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_ATRACK_POINT_FULL);
				WndParamYesNo wndParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
				GVWndYesNo.Create(wndParamYesNo, FUNC_CONFIRM_CALLBACK);
				return true;
			}
			GVSPItemItem rParam = GetParam<GVSPItemItem>();
			S_FIX_ITEM sFIX_ITEM = MgrGVFix.FindDataItem((int)rParam.ID);
			if (sFIX_ITEM == null)
			{
				return true;
			}
			if (MgrGVPlayer.ITEM_LIST.GetItemCount((int)rParam.ID) == 0)
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ITEM_NO);
				WndParamYesNo wndParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
				GVWndYesNo.Create(wndParamYesNo, FUNC_CONFIRM_CALLBACK);
				return true;
			}
			string strConfirm = string.Empty;
			// Item 37 passes 6 into the message and confirms through FUNC_BTN_USE_YES_FULL. Every
			// other ID passes 1 and confirms through FUNC_BTN_USE_YES.
			if (rParam.ID == 37)
			{
				strConfirm = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_USE_ATRACK_POINT_ITEM_YN, sFIX_ITEM.NAME, 6);
				WndParamYesNo wndParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strConfirm, DefsCol.UI);
				GVWndYesNo.Create(wndParamYesNo, FUNC_BTN_USE_YES_FULL);
			}
			else
			{
				strConfirm = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BTLEVENT_USE_ATRACK_POINT_ITEM_YN, sFIX_ITEM.NAME, 1);
				WndParamYesNo wndParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strConfirm, DefsCol.UI);
				GVWndYesNo.Create(wndParamYesNo, FUNC_BTN_USE_YES);
			}
			return true;
		}
		return false;
	}

	protected bool FUNC_USE_SEASON_CP_ITEM(int _type, object _param)
	{
		if (0 == _type)
		{
			GVSPItemItem rParam = GetParam<GVSPItemItem>();
			S_FIX_ITEM sFIX_ITEM = MgrGVFix.FindDataItem((int)rParam.ID);
			if (sFIX_ITEM == null)
			{
				return true;
			}
			if (MgrGVPlayer.ITEM_LIST.GetItemCount((int)rParam.ID) == 0)
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_ITEM_NO);
				WndParamYesNo wndParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
				GVWndYesNo.Create(wndParamYesNo, FUNC_CONFIRM_CALLBACK);
				return true;
			}
			string strConfirm = string.Empty;
			strConfirm = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_USE_ITEM_CONFIRM, sFIX_ITEM.NAME);
			WndParamYesNo wndParamConfirm = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strConfirm, DefsCol.UI);
			GVWndYesNo.Create(wndParamConfirm, FUNC_BTN_SEASON_CP_ITEM_YES);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Unlike the season item path, the stock is not checked before confirming.
	/// </summary>
	protected bool FUNC_USE_VIP_TRIAL_ITEM(int _type, object _param)
	{
		if (0 == _type)
		{
			GVSPItemItem rParam = GetParam<GVSPItemItem>();
			S_FIX_ITEM sFIX_ITEM = MgrGVFix.FindDataItem((int)rParam.ID);
			if (sFIX_ITEM == null)
			{
				return true;
			}
			string strConfirm = string.Empty;
			strConfirm = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SEASON_CP_USE_ITEM_CONFIRM, sFIX_ITEM.NAME);
			WndParamYesNo wndParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strConfirm, DefsCol.UI);
			GVWndYesNo.Create(wndParamYesNo, FUNC_BTN_VIP_TRIAL_ITEM_YES);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Requests use of the whole current stock of item 37. A count above 65535 wraps when cast to
	/// ushort.
	/// </summary>
	protected void FUNC_BTN_USE_YES_FULL(object _param)
	{
		S_SEND_USE_RECOVER_VITAL_ITEM_DATA s_SEND_USE_RECOVER_VITAL_ITEM_DATA = new S_SEND_USE_RECOVER_VITAL_ITEM_DATA();
		s_SEND_USE_RECOVER_VITAL_ITEM_DATA.ITEM_ID = 37;
		s_SEND_USE_RECOVER_VITAL_ITEM_DATA.ITEM_CNT = (ushort)MgrGVPlayer.ITEM_LIST.GetItemCount(37);
		MgrGVProtcol.Send(E_PROTO.USE_RECOVER_VITAL_ITEM, s_SEND_USE_RECOVER_VITAL_ITEM_DATA);
	}

	/// <summary>
	/// Always sends item 39 with its full stock, whichever item ID this cell holds.
	/// </summary>
	protected void FUNC_BTN_USE_YES(object _param)
	{
		S_SEND_USE_RECOVER_VITAL_ITEM_DATA s_SEND_USE_RECOVER_VITAL_ITEM_DATA = new S_SEND_USE_RECOVER_VITAL_ITEM_DATA();
		s_SEND_USE_RECOVER_VITAL_ITEM_DATA.ITEM_ID = 39;
		s_SEND_USE_RECOVER_VITAL_ITEM_DATA.ITEM_CNT = (ushort)MgrGVPlayer.ITEM_LIST.GetItemCount(39);
		MgrGVProtcol.Send(E_PROTO.USE_RECOVER_VITAL_ITEM, s_SEND_USE_RECOVER_VITAL_ITEM_DATA);
	}

	/// <summary>
	/// Uses the ID cached by MakeLayerChild, not the current parameter.
	/// </summary>
	protected void FUNC_BTN_SEASON_CP_ITEM_YES(object _param)
	{
		S_SEND_SEASON_CP_USE_ITEM_DATA s_SEND_SEASON_CP_USE_ITEM_DATA = new S_SEND_SEASON_CP_USE_ITEM_DATA();
		s_SEND_SEASON_CP_USE_ITEM_DATA.ITEM_ID = m_nSeasonCPItem_ID;
		MgrGVProtcol.Send(E_PROTO.SEASON_CP_USE_ITEM, s_SEND_SEASON_CP_USE_ITEM_DATA);
	}

	protected void FUNC_BTN_VIP_TRIAL_ITEM_YES(object _param)
	{
		S_SEND_VIP_TRIAL_USE_ITEM_DATA s_SEND_VIP_TRIAL_USE_ITEM_DATA = new S_SEND_VIP_TRIAL_USE_ITEM_DATA();
		s_SEND_VIP_TRIAL_USE_ITEM_DATA.ITEM_ID = m_nVipTrialItemID;
		MgrGVProtcol.Send(E_PROTO.VIP_TRIAL_USE_ITEM, s_SEND_VIP_TRIAL_USE_ITEM_DATA);
	}

	/// <summary>
	/// The reply replaces player status and drive point. It then clears the whole item list and
	/// reloads it from the reply, so the local list matches the server exactly. The parent grid and
	/// window 72 are refreshed only if they have the expected types.
	/// </summary>
	protected bool CB_CHARGE_DRIVEPT_S(E_PROTO _proto, object _param)
	{
		S_RECV_USE_RECOVER_VITAL_ITEM_DATA sp = _param as S_RECV_USE_RECOVER_VITAL_ITEM_DATA;
		// The cast uses "as", so a reply of another type leaves sp null and the next line throws.
		MgrGVPlayer.STATUS.Init(sp.GET_PLAYER());
		MgrGVPlayer.STATUS.SetDrivePoint(sp.GET_SYNC_DP());
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(sp.ITEM_ID, sp.ITEM_NUM);
		GVWndPlayerStatus.NotifyUpdate();
		GVSelGridItem gVSelGridItem = PARENT as GVSelGridItem;
		if (gVSelGridItem != null)
		{
			gVSelGridItem.Refresh();
		}
		GVWndEventItem gVWndEventItem = MgrWnd.Find(72) as GVWndEventItem;
		if (gVWndEventItem != null)
		{
			gVWndEventItem.ManualRefresh();
		}
		return true;
	}

	protected bool CB_SEASON_CP_USE_ITEM_S(E_PROTO _proto, object _param)
	{
		S_RECV_SEASON_CP_USE_ITEM_DATA sp = _param as S_RECV_SEASON_CP_USE_ITEM_DATA;
		MgrGVPlayer.STATUS.Init(sp.GET_PLAYER());
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(sp.ITEM_ID, sp.ITEM_NUM);
		// Season state is reloaded too, so time limits read by MakeLayerChild on the next rebuild
		// reflect the use.
		MgrGVPlayer.SEASON_CP.Init(sp.GET_SEASON_CP());
		GVWndPlayerStatus.NotifyUpdate();
		GVSelGridItem gVSelGridItem = PARENT as GVSelGridItem;
		if (gVSelGridItem != null)
		{
			gVSelGridItem.Refresh();
		}
		return true;
	}

	protected bool CB_VIP_TRIAL_USE_ITEM_S(E_PROTO _proto, object _param)
	{
		S_RECV_VIP_TRIAL_USE_ITEM_DATA sp = _param as S_RECV_VIP_TRIAL_USE_ITEM_DATA;
		// Any VALID_DATE other than string.Empty, null included, shows notice 3 and applies
		// nothing.
		string validity_time = sp.VALID_DATE;
		if (validity_time != string.Empty)
		{
			string mes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_EXPERIENCE_NOTICE_3);
			WndParamYesNo wndParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
			GVWndYesNo.Create(wndParamYesNo, FUNC_CONFIRM_CALLBACK);
			return true;
		}
		int trial_level = sp.TRIAL_LEVEL;
		// For example, a player VIP level of 3 against a trial level of 3 shows notice 2 and
		// changes no state. Only a lower player level reaches the update below.
		if (sp.PLAYER_VIP_LEVEL >= trial_level)
		{
			string mes = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_EXPERIENCE_NOTICE_2);
			WndParamYesNo wndParamYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
			GVWndYesNo.Create(wndParamYesNo, FUNC_CONFIRM_CALLBACK);
			return true;
		}
		MgrGVPlayer.STATUS.Init(sp.GET_PLAYER());
		MgrGVPlayer.ITEM_LIST.Clear();
		MgrGVPlayer.ITEM_LIST.Init(sp.ITEM_ID, sp.ITEM_NUM);
		GVWndPlayerStatus.NotifyUpdate();
		GVSelGridItem gVSelGridItem = PARENT as GVSelGridItem;
		if (gVSelGridItem != null)
		{
			gVSelGridItem.Refresh();
		}
		return true;
	}
}
