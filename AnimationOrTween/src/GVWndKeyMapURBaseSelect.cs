/*
 * Builds a page where the player picks one material card to register as the key man for a target
 * officer, then sends that choice to the server. OnCreate reads the target officer id from the
 * window parameter and looks up its key map id. It also registers the command handlers and the
 * server reply callback. Rebuild tears down the child windows, and KeyManSelectPage draws them
 * again from the current material UID, filter and sort order. The list, combo and button handlers
 * change that state and set m_bInvalidate. The decide button leads through a yes/no dialog to a
 * send, and the reply callback refreshes player data and switches to the scout view.
 */
using System;
using System.Collections.Generic;

public class GVWndKeyMapURBaseSelect : WndBase
{
	public enum E_FLOW
	{
		TARGET,
		MATERIAL,
		PRODUCT,
		RESULT
	}

	/// <summary>
	/// Top-left offsets of the child windows inside this window; KeyManSelectPage uses X_MATERIAL
	/// and writes the other positions as literals with the same values.
	/// </summary>
	private const int X_TARGET = 41;

	private const int Y_TARGET = 12;

	private const int X_MATERIAL_LIST = 41;

	private const int Y_MATERIAL_LIST = 244;

	private const int X_MATERIAL = 471;

	private const int Y_MATERIAL = 12;

	private const int X_RESULT = 176;

	private const int Y_RESULT = 11;

	private const int X_WINDOW = 51;

	private const int Y_WINDOW = 114;

	private S_LIST_CARD.E_FILTER m_eMaterialTypeFilter;

	private S_LIST_CARD.E_SORTING m_eMaterialSorting;

	/// <summary>
	/// Officer fix id of the target, parsed from INIT_INFO.PARAM in OnCreate and sent as
	/// UR_OFFICER_FIX_ID.
	/// </summary>
	private int m_rTargetFID;

	private byte m_nKeyMapID;

	/// <summary>
	/// Stays zero unless set elsewhere; any card whose UID equals it is left out of the candidate
	/// list.
	/// </summary>
	private S_INFO_UID m_rTargetUID = new S_INFO_UID(0L);

	/// <summary>
	/// A zero ID means no material is chosen: the material box stays empty and the decide button is
	/// disabled.
	/// </summary>
	private S_INFO_UID m_rMaterialUID = new S_INFO_UID(0L);

	/// <summary>
	/// Each instance draws fresh ids at construction; the same id serves as the child window id and
	/// as the command id passed to RegCommand.
	/// </summary>
	private int ID_LIST_OFFICER = MgrWnd.GetNewWindowID();

	private int ID_LIST_MATERIAL = MgrWnd.GetNewWindowID();

	private int ID_WND_TARGET_OFFICER = MgrWnd.GetNewWindowID();

	private int ID_WND_MATERIAL_OFFICER = MgrWnd.GetNewWindowID();

	private int ID_WND_MATERIAL_LIST = MgrWnd.GetNewWindowID();

	private int ID_WND_TARGET_DETAIL = MgrWnd.GetNewWindowID();

	private int ID_WND_MATERIAL_DETAIL = MgrWnd.GetNewWindowID();

	private int ID_WND_AWAKE_RESULT_PREVIEW = MgrWnd.GetNewWindowID();

	private int ID_BTN_TARGET_EDIT = MgrWnd.GetNewWindowID();

	private int ID_BTN_MATERIAL_LIST_EDIT = MgrWnd.GetNewWindowID();

	private int ID_BTN_CHARA_BRING_DECIDE = MgrWnd.GetNewWindowID();

	private int ID_BTN_MATERIAL_DECIDE = MgrWnd.GetNewWindowID();

	private int ID_BTN_MATERIAL_CANCEL = MgrWnd.GetNewWindowID();

	private int ID_COMBO_MATERIAL_TYPE_FILTER = MgrWnd.GetNewWindowID();

	private int ID_COMBO_MATERIAL_SORTING = MgrWnd.GetNewWindowID();

	private int ID_CHILD_DETAIL = MgrWnd.GetNewWindowID();

	private int ID_WND_UR_SELECT = MgrWnd.GetNewWindowID();

	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	public override void OnCreate()
	{
		UnityEngine.Debug.Log("PARAM:" + INIT_INFO.PARAM);
		// Convert.ToInt32 returns 0 for a null parameter and throws on text that is not a number.
		m_rTargetFID = Convert.ToInt32(INIT_INFO.PARAM);
		S_FIX_ARRAY_KEYMAP_OFFICER arrayKeyMapOfficer = MgrGVFix.GetArrayKeyMapOfficer();
		m_nKeyMapID = arrayKeyMapOfficer.GetKeyMapIDFromOfficerID((uint)m_rTargetFID);
		m_rTargetUID = new S_INFO_UID(0L);
		m_bInvalidate = true;
		RegCommand(ID_BTN_TARGET_EDIT, FUNC_BTN_TARGET_EDIT);
		RegCommand(ID_LIST_OFFICER, FUNC_CHILD_LIST);
		RegCommand(ID_LIST_MATERIAL, FUNC_CHILD_LIST);
		RegCommand(ID_WND_MATERIAL_LIST, FUNC_MATERIAL_LIST);
		RegCommand(ID_BTN_MATERIAL_DECIDE, FUNC_BTN_KEYMAN_CONFIRM);
		RegCommand(ID_BTN_MATERIAL_CANCEL, FUNC_BTN_MATERIAL_CANCEL);
		RegCommand(ID_COMBO_MATERIAL_TYPE_FILTER, FUNC_COMBO_MATERIAL_TYPE_FILTER);
		RegCommand(ID_COMBO_MATERIAL_SORTING, FUNC_COMBO_MATERIAL_SORTING);
		RegCommand(ID_CHILD_DETAIL, FUNC_CHILD_DETAIL);
		// The reply to the send made in FUNC_KEYMAN_SET_YES arrives through this callback.
		MgrGVProtcol.RegCallBack(E_PROTO.UR_SCOUT_KEYMAN_SET, CB_UR_SCOUT_KEYMAN_S);
		base.OnCreate();
	}

	public override void Rebuild()
	{
		// Every child this page creates is destroyed first, so KeyManSelectPage can create them
		// again under the same ids without duplicates; the detail modal under ID_CHILD_DETAIL is
		// not among them.
		MgrWnd.FindDestroy(ID_WND_MATERIAL_LIST);
		MgrWnd.FindDestroy(ID_WND_TARGET_OFFICER);
		MgrWnd.FindDestroy(ID_LIST_OFFICER);
		MgrWnd.FindDestroy(ID_LIST_MATERIAL);
		MgrWnd.FindDestroy(ID_BTN_CHARA_BRING_DECIDE);
		MgrWnd.FindDestroy(ID_BTN_MATERIAL_LIST_EDIT);
		MgrWnd.FindDestroy(ID_BTN_TARGET_EDIT);
		MgrWnd.FindDestroy(ID_WND_MATERIAL_OFFICER);
		MgrWnd.FindDestroy(ID_WND_TARGET_DETAIL);
		MgrWnd.FindDestroy(ID_WND_MATERIAL_DETAIL);
		MgrWnd.FindDestroy(ID_WND_AWAKE_RESULT_PREVIEW);
		MgrWnd.FindDestroy(ID_COMBO_MATERIAL_SORTING);
		MgrWnd.FindDestroy(ID_COMBO_MATERIAL_TYPE_FILTER);
		MgrWnd.FindDestroy(ID_BTN_MATERIAL_DECIDE);
		KeyManSelectPage();
		base.Rebuild();
	}

	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 440;
	}

	/// <summary>
	/// Opens the page as a SLAVE child of wndParent with the fixed 951 by 440 size; rParam becomes
	/// INIT_INFO.PARAM and must hold the target officer id.
	/// </summary>
	public static GVWndKeyMapURBaseSelect Create(int nID, WndBase wndParent, int nX, int nY, object rParam = null, InfoWnd.E_OPEN_ANIME eAnime = InfoWnd.E_OPEN_ANIME.EXPAND)
	{
		return MgrWnd.CreateWindow<GVWndKeyMapURBaseSelect>(new InfoWnd(nID, nX, nY, CalcWidth(), CalcHeight(), wndParent)
		{
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
			ANIME_TYPE = eAnime,
			PARAM = rParam
		});
	}

	protected void KeyManSelectPage()
	{
		int x_TARGET = 41;
		int y_TARGET = 12;
		int width = GVChildOfficerBox.CalcWidth(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);
		int height = GVChildOfficerBox.CalcHeight(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);
		InfoWnd infoTarget = new InfoWnd(ID_WND_TARGET_OFFICER, x_TARGET, y_TARGET, width, height, this);
		// The target box uses the UR_TARGET shape but is sized with the BRING_TARGET_BOX
		// measurements, so both boxes share one width and height.
		GVCPOfficerBox targetBox = new GVCPOfficerBox(GVChildOfficerBox.E_SHAPE.UR_TARGET);
		targetBox.SetScoutInfo(m_rTargetFID, 1, false);
		targetBox.CARD_ID = m_rTargetFID;
		string strTargetBtn = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_006);
		targetBox.AddButton(ID_BTN_TARGET_EDIT, strTargetBtn);
		infoTarget.PARAM = targetBox;
		MgrWnd.CreateWindow<GVChildOfficerBox>(infoTarget);
		int x_MATERIAL = X_MATERIAL;
		int y_MATERIAL = 12;
		InfoWnd infoMaterial = new InfoWnd(ID_WND_MATERIAL_OFFICER, x_MATERIAL, y_MATERIAL, width, height, this);
		GVCPOfficerBox materialBox = new GVCPOfficerBox(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);
		// The material box is only filled when a material is chosen; during the chara awake
		// tutorial it gets no cancel button, so the choice cannot be cleared from the box.
		if (m_rMaterialUID.ID > 0uL)
		{
			S_INFO_CARD cardData = MgrGVPlayer.CARD_LIST.Find(m_rMaterialUID);
			materialBox.SetCardData(cardData);
			if (!TBL_TUTORIAL.IsCharaAwakeTutorial())
			{
				string strMaterialBtn = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_006);
				materialBox.AddButton(ID_BTN_MATERIAL_CANCEL, strMaterialBtn);
			}
		}
		infoMaterial.PARAM = materialBox;
		MgrWnd.CreateWindow<GVChildOfficerBox>(infoMaterial);
		int nFlag = 0;
		List<GVSPItemOfficer> list = new List<GVSPItemOfficer>();
		// Candidates come from the commission cards, already filtered and ordered by the two combo
		// box settings.
		List<S_INFO_CARD> sortedList = S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY, m_eMaterialTypeFilter, m_eMaterialSorting, false, E_EVENT_BONUS_CONDITION.INVALID);
		S_FIX_ARRAY_KEYMAP_OFFICER arrayKeyMapOfficer = MgrGVFix.GetArrayKeyMapOfficer();
		// Only cards whose fix data has this officer id may serve as key man for the target.
		ushort keyManCharaIDFromUROfficerID = arrayKeyMapOfficer.GetKeyManCharaIDFromUROfficerID((uint)m_rTargetFID);
		nFlag = 8216;
		foreach (S_INFO_CARD item in sortedList)
		{
			int nCardId = 0;
			S_INFO_CARD s_INFO_CARD = MgrGVPlayer.CARD_LIST.Find(item.UID);
			if (s_INFO_CARD != null)
			{
				nCardId = s_INFO_CARD.ID;
			}
			// Captains, preset cards, the target itself, locked cards, skill cards and any card
			// whose rarity is not 9 are skipped.
			if (MgrGVPlayer.FLEET.IsCaptain(s_INFO_CARD.UID) || s_INFO_CARD.PRESET_FLAG > 0 || m_rTargetUID == s_INFO_CARD.UID || item.IS_LOCK || item.IsSkillCard() || s_INFO_CARD.GetRarity() != 9)
			{
				continue;
			}
			S_FIX_CARD s_FIX_CARD = MgrGVFix.FindDataCard(s_INFO_CARD.ID);
			if (s_FIX_CARD == null)
			{
				UnityEngine.Debug.Log("rFixKeyManCard null");
				continue;
			}
			if (s_FIX_CARD.OFFICER_ID != keyManCharaIDFromUROfficerID)
			{
				UnityEngine.Debug.Log("キャラID違う" + s_FIX_CARD.OFFICER_ID + " need:" + keyManCharaIDFromUROfficerID);
				continue;
			}
			// The card already chosen as material is shown in the material box, so it is left out
			// of the list.
			if (m_rMaterialUID == s_INFO_CARD.UID)
			{
				continue;
			}
			GVSPItemOfficer officerItem = new GVSPItemOfficer(nFlag);
			officerItem.SetCommissionData(item.UID, (int)item.LV, nCardId, 0);
			list.Add(officerItem);
		}
		// The list is padded with disabled blank items to at least 6 entries, filling a 2 by 3
		// grid even when few cards qualify.
		for (int nSlot = list.Count; nSlot < 6; nSlot++)
		{
			GVSPItemOfficer blankItem = new GVSPItemOfficer(nFlag);
			blankItem.SetEnable(enable: false);
			list.Add(blankItem);
		}
		int nCol = 2;
		int nRow = 2;
		// Rows are the item count halved and rounded up: 3 candidates padded to 6 give 3 rows,
		// while 7 candidates give 4 rows.
		GVSPGridOfficer gridParam = new GVSPGridOfficer(nCol, nCol, nRow, UnityEngine.Mathf.CeilToInt(list.Count / 2f), nFlag, list);
		int nListW = GVChildListKeyMapURBringUp.CalcWidth(gridParam);
		int nListH = GVChildListKeyMapURBringUp.CalcHeight(gridParam);
		MgrWnd.CreateWindow<GVChildListKeyMapURBringUp>(new InfoWnd(ID_LIST_MATERIAL, 41, 244, nListW, nListH, this)
		{
			PARAM = gridParam
		});
		int nComboX = 41;
		int nY = 202;
		GVWndUtilCombo.CreateLinage(ID_COMBO_MATERIAL_TYPE_FILTER, GVWndUtilCombo.LIST_DEFAULT_FILTER, nComboX, nY, this, (int)m_eMaterialTypeFilter, 82, 42);
		// The sort combo sits 92 to the right of the filter combo, at x 133.
		nComboX += 92;
		GVWndUtilCombo.CreateURKeyManOfficerSort(ID_COMBO_MATERIAL_SORTING, nComboX, nY, this, (int)m_eMaterialSorting);
		string strSubjectByDeco = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
		int nX = GVWndComBtn.ComX(CalcWidth(), 7);
		int nBtnY = GVWndComBtn.ComY(CalcHeight());
		GVWndComBtn gVWndComBtn = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_MATERIAL_DECIDE, nX, nBtnY, 0, 0, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, strSubjectByDeco)
		});
		// With no material chosen the decide button is greyed out, so FUNC_BTN_KEYMAN_CONFIRM is
		// only reached with a material set.
		if (m_rMaterialUID.ID == 0uL)
		{
			gVWndComBtn.SetEnable(bEnable: false, bChangeColor: true);
		}
		GVWndFooter gVWndFooter = MgrWnd.Find(16) as GVWndFooter;
		string strGuide = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_GUIDEMSG_002);
		// The footer window found under id 16 gets the key-man guide message.
		gVWndFooter.ChangeGuideMsg(strGuide);
	}

	protected void OpenDetail(E_FLAG_PARAM_OD _flag, ulong nID)
	{
		// The UR_SCOUT flag is always added to whatever flags the caller passes. SHOW_LOCK_FLAG is added
		// after the detail parameter is made.
		int param = (int)(_flag | E_FLAG_PARAM_OD.UR_SCOUT);
		int nX = 130;
		int nY = 69;
		int nWidth = GVChildOfficerDetail.CalcWidth();
		int height = GVChildOfficerDetail.CalcHeight();
		InfoWnd info = new InfoWnd(ID_CHILD_DETAIL, nX, nY, nWidth, height, this);
		GVCPOfficerDetail gVCPOfficerDetail = new GVCPOfficerDetail(param);
		// FindAll is used here, while the rest of the class looks cards up with Find.
		S_INFO_CARD cardData = MgrGVPlayer.CARD_LIST.FindAll(nID);
		gVCPOfficerDetail.SetCardData(cardData);
		gVCPOfficerDetail.FLAG |= (int)E_FLAG_PARAM_OD.SHOW_LOCK_FLAG;
		info.PARAM = gVCPOfficerDetail;
		info.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600);
		MgrWnd.CreateModal<GVChildOfficerDetail>(info);
	}

	/// <summary>
	/// Runs when the server answers UR_SCOUT_KEYMAN_SET. A reply of another type returns false and
	/// changes nothing; otherwise the card list and key map officer data are reloaded from the
	/// reply before the confirm dialog opens.
	/// </summary>
	protected bool CB_UR_SCOUT_KEYMAN_S(E_PROTO _proto, object _param)
	{
		S_RECV_UR_SCOUT_KEYMAN_SET_DATA s_RECV_UR_SCOUT_KEYMAN_SET_DATA = _param as S_RECV_UR_SCOUT_KEYMAN_SET_DATA;
		if (s_RECV_UR_SCOUT_KEYMAN_SET_DATA == null)
		{
			UnityEngine.Debug.Log("S_RECV_UR_SCOUT_KEYMAN_SET_DATA: false");
			return false;
		}
		MgrGVPlayer.CARD_LIST.Init(s_RECV_UR_SCOUT_KEYMAN_SET_DATA.GET_CARD());
		MgrGVPlayer.KEYMAP_OFFICER.Init(s_RECV_UR_SCOUT_KEYMAN_SET_DATA.GET_KEYMAP_OFFICER());
		GVWndPlayerStatus.NotifyUpdate();
		string mes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_WARNING_OK);
		WndParamYesNo wymParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, mes, DefsCol.UI);
		WndYesNo.YesNoCallBack fnCbYes = CB_UR_SELECT;
		GVWndYesNo.Create(wymParam, fnCbYes, null, bTrueModal: true, bAnimeEnable: true);
		return true;
	}

	/// <summary>
	/// Yes handler of the confirm dialog: closes this page and opens the scout view in SETTING
	/// mode.
	/// </summary>
	protected void CB_UR_SELECT(object rParam)
	{
		Destroy();
		MgrWnd.CreateWindow<GVWndURScoutView>(new InfoWnd(ID_WND_UR_SELECT, 0, 0, GVWndURScoutView.CalcWidth(), GVWndURScoutView.CalcHeight(), null)
		{
			PARAM = GVWndURScoutView.E_TRANSIT.SETTING
		});
	}

	protected bool SetMaterialTarget(S_INFO_UID _uid)
	{
		m_rMaterialUID = _uid;
		return true;
	}

	/// <summary>
	/// Accepts only a parameter whose text parses as a nonzero long: "0" and "abc" both give false,
	/// and a null parameter throws inside the try and also gives false.
	/// </summary>
	protected bool IsValidParam(object _param)
	{
		try
		{
			long nUid = long.Parse(_param.ToString());
			if (nUid == 0)
			{
				return false;
			}
			return true;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Only _type 0 acts. It clears both UIDs, closes this page and returns to the scout view in
	/// SETTING mode; the handler returns false in every case.
	/// </summary>
	protected bool FUNC_BTN_TARGET_EDIT(int _type, object _param)
	{
		if (_type == 0)
		{
			m_rMaterialUID = new S_INFO_UID(0L);
			m_rTargetUID = new S_INFO_UID(0L);
			m_bInvalidate = true;
			Destroy();
			MgrWnd.CreateWindow<GVWndURScoutView>(new InfoWnd(ID_WND_UR_SELECT, 0, 0, GVWndURScoutView.CalcWidth(), GVWndURScoutView.CalcHeight(), null)
			{
				PARAM = GVWndURScoutView.E_TRANSIT.SETTING
			});
		}
		return false;
	}

	/// <summary>
	/// For _type 0 it returns true even when no material is set, though then no dialog opens.
	/// </summary>
	protected bool FUNC_BTN_KEYMAN_CONFIRM(int _type, object _param)
	{
		if (_type == 0)
		{
			if (m_rMaterialUID.ID > 0uL)
			{
				string mes = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_WARNING_001);
				WndParamYesNo wymParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, mes, DefsCol.UI);
				// The dialog is opened non-modal; only its yes button sends the request.
				GVWndYesNo.Create(wymParam, FUNC_KEYMAN_SET_YES, FUNC_KEYMAN_SET_NO, bTrueModal: false, bAnimeEnable: true);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Clears the chosen material, which empties the material box and disables the decide button on
	/// the next draw.
	/// </summary>
	protected bool FUNC_BTN_MATERIAL_CANCEL(int _type, object _param)
	{
		if (_type == 0)
		{
			m_rMaterialUID = new S_INFO_UID(0L);
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Type 15 carries the new combo index as text; it is parsed and cast to the filter enum
	/// without a range check.
	/// </summary>
	protected bool FUNC_COMBO_MATERIAL_TYPE_FILTER(int _type, object _param)
	{
		if (_type == 15)
		{
			int eMaterialTypeFilter = int.Parse(_param.ToString());
			m_eMaterialTypeFilter = (S_LIST_CARD.E_FILTER)eMaterialTypeFilter;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	protected bool FUNC_COMBO_MATERIAL_SORTING(int _type, object _param)
	{
		if (_type == 15)
		{
			int eMaterialSorting = int.Parse(_param.ToString());
			m_eMaterialSorting = (S_LIST_CARD.E_SORTING)eMaterialSorting;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Type 24 selects a material card by the UID text in _param; an invalid or zero UID is ignored
	/// but still reported as handled. Types 25 and 26 close the officer and material lists.
	/// </summary>
	protected bool FUNC_CHILD_LIST(int _type, object _param)
	{
		switch (_type)
		{
		case 24:
			if (!IsValidParam(_param))
			{
				return true;
			}
			SetMaterialTarget(new S_INFO_UID(ulong.Parse(_param.ToString())));
			m_bInvalidate = true;
			return true;
		case 25:
			MgrWnd.FindDestroy(ID_LIST_OFFICER);
			return true;
		case 26:
			MgrWnd.FindDestroy(ID_LIST_MATERIAL);
			return true;
		default:
			return false;
		}
	}

	protected bool FUNC_MATERIAL_LIST(int _type, object _param)
	{
		return true;
	}

	/// <summary>
	/// A type 24 event from the detail child sets m_bInvalidate, but the handler always returns
	/// false.
	/// </summary>
	protected bool FUNC_CHILD_DETAIL(int _type, object _param)
	{
		if (_type == 24)
		{
			m_bInvalidate = true;
		}
		return false;
	}

	protected void FUNC_KEYMAN_SET_NO(object _param)
	{
	}

	/// <summary>
	/// Sends the key map id, the target officer fix id and the chosen material UID;
	/// CB_UR_SCOUT_KEYMAN_S handles the reply.
	/// </summary>
	protected void FUNC_KEYMAN_SET_YES(object _param)
	{
		S_SEND_UR_SCOUT_KEYMAN_SET_DATA s_SEND_UR_SCOUT_KEYMAN_SET_DATA = new S_SEND_UR_SCOUT_KEYMAN_SET_DATA();
		s_SEND_UR_SCOUT_KEYMAN_SET_DATA.KEY_MAP_ID = m_nKeyMapID;
		s_SEND_UR_SCOUT_KEYMAN_SET_DATA.UR_OFFICER_FIX_ID = (uint)m_rTargetFID;
		s_SEND_UR_SCOUT_KEYMAN_SET_DATA.UID = m_rMaterialUID.ID;
		MgrGVProtcol.Send(E_PROTO.UR_SCOUT_KEYMAN_SET, s_SEND_UR_SCOUT_KEYMAN_SET_DATA);
	}

	protected void FUNC_BACK_TO_TARGET(object _param)
	{
		m_bInvalidate = true;
	}
}
