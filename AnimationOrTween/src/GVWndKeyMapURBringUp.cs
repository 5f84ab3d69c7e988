/*
 * Lets the player spend officer cards as material to raise a UR officer's scout points. PARAM is
 * converted to the target officer's fixed ID, which is used for the key map ID, the points needed,
 * the keyman, and the request. OnCreate registers the two buttons and the server callback and sets
 * m_bInvalidate, which the response handler sets again. Rebuild destroys and recreates the target
 * box, point panel, material list and decide button. The decide button reads the checked UIDs from
 * the list into m_arMaterial and asks for confirmation; a yes sends UR_SCOUT_BRING_UP. The
 * response replaces the card list and key map state, clears the material, and shows a confirm
 * whose OK closes this window and opens GVWndURScoutView, as the edit button also does.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 成長承認：URスカウト対象の武将に素材の武将を使ってスカウトポイントを貯める
/// （PARAM は対象の UR 武将のデータテーブルID。GVWndKeyMapURBaseSelect と同じ並び）
/// </summary>
public class GVWndKeyMapURBringUp : WndBase
{
	private const int X_TARGET = 41;

	private const int Y_TARGET = 12;

	private const int X_POINT = 471;

	private const int Y_POINT = 40;

	private const int X_MATERIAL_LIST = 41;

	private const int Y_MATERIAL_LIST = 244;

	private int m_rTargetFID;

	private byte m_nKeyMapID;

	private int ID_WND_TARGET_OFFICER = MgrWnd.GetNewWindowID();

	private int ID_WND_BRING_POINT = MgrWnd.GetNewWindowID();

	private int ID_LIST_MATERIAL = MgrWnd.GetNewWindowID();

	private int ID_BTN_TARGET_EDIT = MgrWnd.GetNewWindowID();

	private int ID_BTN_DECIDE = MgrWnd.GetNewWindowID();

	private int ID_WND_UR_SELECT = MgrWnd.GetNewWindowID();

	private List<S_INFO_UID> m_arMaterial = new List<S_INFO_UID>();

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
		// Convert.ToInt32 accepts any boxed numeric or string PARAM and returns 0 for null.
		m_rTargetFID = Convert.ToInt32(INIT_INFO.PARAM);
		// The key map ID is looked up once here and sent unchanged with every request from this
		// window.
		m_nKeyMapID = MgrGVFix.GetArrayKeyMapOfficer().GetKeyMapIDFromOfficerID((uint)m_rTargetFID);
		m_bInvalidate = true;
		RegCommand(ID_BTN_TARGET_EDIT, FUNC_BTN_TARGET_EDIT);
		RegCommand(ID_BTN_DECIDE, FUNC_BTN_DECIDE);
		MgrGVProtcol.RegCallBack(E_PROTO.UR_SCOUT_BRING_UP, CB_UR_SCOUT_BRING_UP_S);
		base.OnCreate();
	}

	public override void Rebuild()
	{
		// Destroying these IDs first keeps repeated rebuilds from stacking duplicate widgets.
		MgrWnd.FindDestroy(ID_WND_TARGET_OFFICER);
		MgrWnd.FindDestroy(ID_WND_BRING_POINT);
		MgrWnd.FindDestroy(ID_LIST_MATERIAL);
		MgrWnd.FindDestroy(ID_BTN_DECIDE);
		BringUpPage();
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
	/// 今のスカウトポイントと、解放に要るポイント
	/// </summary>
	protected GVCPURScoutBringPoint GetBringPoint()
	{
		S_FIX_ARRAY_KEYMAP_OFFICER arrayKeyMapOfficer = MgrGVFix.GetArrayKeyMapOfficer();
		S_FIX_KEYMAP_OFFICER rFix = arrayKeyMapOfficer.FindByID(arrayKeyMapOfficer.GetFixDataIDFromOfficerID((uint)m_rTargetFID));
		// With no fixed key map entry for the officer, the needed point total is 0.
		int nMax = (rFix != null) ? rFix.NEED_POINT : 0;
		return new GVCPURScoutBringPoint(MgrGVPlayer.KEYMAP_OFFICER.GetPoint((uint)m_rTargetFID), nMax);
	}

	protected void BringUpPage()
	{
		// 対象の UR 武将.
		int width = GVChildOfficerBox.CalcWidth(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);
		int height = GVChildOfficerBox.CalcHeight(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);
		GVCPOfficerBox cpTarget = new GVCPOfficerBox(GVChildOfficerBox.E_SHAPE.UR_TARGET);
		cpTarget.SetScoutInfo(m_rTargetFID, 1, false);
		cpTarget.CARD_ID = m_rTargetFID;
		cpTarget.AddButton(ID_BTN_TARGET_EDIT, MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_006));
		MgrWnd.CreateWindow<GVChildOfficerBox>(new InfoWnd(ID_WND_TARGET_OFFICER, X_TARGET, Y_TARGET, width, height, this)
		{
			PARAM = cpTarget
		});

		// スカウトポイント.
		GVChildURScoutBringPoint.CreateFunc(new InfoWnd(ID_WND_BRING_POINT, X_POINT, Y_POINT, GVChildURScoutBringPoint.CalcWidth(), GVChildURScoutBringPoint.CalcHeight(), this)
		{
			PARAM = GetBringPoint()
		});

		// 素材にできる武将（艦長・プリセット・ロック・スキルカード・キーマン本人は除く）を複数選ぶ.
		ulong nKeyManUID = MgrGVPlayer.KEYMAP_OFFICER.GetKeyManUID((uint)m_rTargetFID);
		// The same flag value is passed to every item and to the grid.
		int nFlag = 8216 | 256;
		List<GVSPItemOfficer> list = new List<GVSPItemOfficer>();
		foreach (S_INFO_CARD item in MgrGVPlayer.CARD_LIST.COMMISION_ARRAY)
		{
			// Captains, preset members, locked cards, skill cards and the target's current keyman
			// are kept out of the material list.
			if (MgrGVPlayer.FLEET.IsCaptain(item.UID) || item.PRESET_FLAG > 0 || item.IS_LOCK || item.IsSkillCard() || item.UID.ID == nKeyManUID)
			{
				continue;
			}
			GVSPItemOfficer rItem = new GVSPItemOfficer(nFlag);
			rItem.SetCommissionData(item.UID, (int)item.LV, item.ID, 0);
			list.Add(rItem);
		}
		// Pads the list with disabled entries up to 6, so the grid always shows at least three
		// rows of two; for example, one usable officer gets five blank entries.
		for (int i = list.Count; i < 6; i++)
		{
			GVSPItemOfficer rItem = new GVSPItemOfficer(nFlag);
			rItem.SetEnable(enable: false);
			list.Add(rItem);
		}
		// Row count is the item count over 2, rounded up; for example, 7 items give 4 rows.
		GVSPGridOfficer pARAM = new GVSPGridOfficer(2, 2, 2, UnityEngine.Mathf.CeilToInt((float)list.Count / 2f), nFlag, list);
		MgrWnd.CreateWindow<GVChildListKeyMapURBringUp>(new InfoWnd(ID_LIST_MATERIAL, X_MATERIAL_LIST, Y_MATERIAL_LIST, GVChildListKeyMapURBringUp.CalcWidth(pARAM), GVChildListKeyMapURBringUp.CalcHeight(pARAM), this)
		{
			PARAM = pARAM
		});

		// 決定.
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_DECIDE, GVWndComBtn.ComX(CalcWidth(), 7), GVWndComBtn.ComY(CalcHeight()), 0, 0, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION))
		});
	}

	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		// Type 0 is the button press; other types return false.
		if (_type == 0)
		{
			// チェックの付いた素材を確かめてから送る.
			GVChildListKeyMapURBringUp rList = MgrWnd.Find(ID_LIST_MATERIAL) as GVChildListKeyMapURBringUp;
			// The selection is captured at press time, and the yes handler sends this snapshot;
			// with nothing checked, no dialog opens but the press still counts as handled.
			m_arMaterial = (rList != null) ? rList.GetSelectedList() : new List<S_INFO_UID>();
			if (m_arMaterial.Count > 0)
			{
				WndParamYesNo wymParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_WARNING_001), DefsCol.UI);
				GVWndYesNo.Create(wymParam, FUNC_BRING_UP_YES, null, bTrueModal: false, bAnimeEnable: true);
			}
			return true;
		}
		return false;
	}

	protected void FUNC_BRING_UP_YES(object _param)
	{
		S_SEND_UR_SCOUT_BRING_UP_DATA data = new S_SEND_UR_SCOUT_BRING_UP_DATA();
		data.UR_OFFICER_FIX_ID = (uint)m_rTargetFID;
		data.NUM = (byte)m_arMaterial.Count;
		data.UIDS = new ulong[m_arMaterial.Count];
		for (int i = 0; i < m_arMaterial.Count; i++)
		{
			data.UIDS[i] = m_arMaterial[i].ID;
		}
		data.KEY_MAP_ID = m_nKeyMapID;
		// The keyman UID is read again at send time rather than taken from the list build.
		data.KEYMAN_UID = MgrGVPlayer.KEYMAP_OFFICER.GetKeyManUID((uint)m_rTargetFID);
		MgrGVProtcol.Send(E_PROTO.UR_SCOUT_BRING_UP, data);
	}

	/// <summary>
	/// 応答：武将とキーマップの状態を入れ替え、使った素材を外してポイントを描き直す（OK で一覧へ）
	/// </summary>
	protected bool CB_UR_SCOUT_BRING_UP_S(E_PROTO _proto, object _param)
	{
		S_RECV_UR_SCOUT_BRING_UP_DATA recv = _param as S_RECV_UR_SCOUT_BRING_UP_DATA;
		if (recv == null)
		{
			return false;
		}
		// The response replaces the player's card list and key map officer state as a whole, so
		// used material cards go away with it.
		MgrGVPlayer.CARD_LIST.Init(recv.GET_CARD());
		MgrGVPlayer.KEYMAP_OFFICER.Init(recv.GET_KEYMAP_OFFICER());
		MgrGVPlayer.STATUS.SetBundleRewardNum(recv.NOTICE_BUNDLE_REWARD_NUM);
		GVWndPlayerStatus.NotifyUpdate();

		// Clears the sent selection so it cannot be sent again, and marks the page for rebuilding
		// with the new points.
		m_arMaterial.Clear();
		m_bInvalidate = true;

		WndParamYesNo wymParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_WARNING_OK), DefsCol.UI);
		// A true-modal confirm whose OK runs CB_UR_SELECT.
		GVWndYesNo.Create(wymParam, CB_UR_SELECT, null, bTrueModal: true, bAnimeEnable: true);
		return true;
	}

	/// <summary>
	/// 確認の OK：UR スカウトの一覧に戻る（GVWndKeyMapURBaseSelect と同じ）
	/// </summary>
	protected void CB_UR_SELECT(object rParam)
	{
		// This window is destroyed first, and the view is opened with no parent under
		// ID_WND_UR_SELECT, with BRING_UP as the transit type.
		Destroy();
		MgrWnd.CreateWindow<GVWndURScoutView>(new InfoWnd(ID_WND_UR_SELECT, 0, 0, GVWndURScoutView.CalcWidth(), GVWndURScoutView.CalcHeight(), null)
		{
			PARAM = GVWndURScoutView.E_TRANSIT.BRING_UP
		});
	}

	protected bool FUNC_BTN_TARGET_EDIT(int _type, object _param)
	{
		if (_type == 0)
		{
			// Same switch as CB_UR_SELECT, but the view opens with the SETTING transit to pick
			// another target.
			Destroy();
			MgrWnd.CreateWindow<GVWndURScoutView>(new InfoWnd(ID_WND_UR_SELECT, 0, 0, GVWndURScoutView.CalcWidth(), GVWndURScoutView.CalcHeight(), null)
			{
				PARAM = GVWndURScoutView.E_TRANSIT.SETTING
			});
			return true;
		}
		return false;
	}
}
