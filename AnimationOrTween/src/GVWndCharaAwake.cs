/*
 * Runs a multi-step window for two operations on a player's cards: awakening a target card by
 * consuming a second card with the same ID, and breaking a target card by spending items. The
 * current step lives in m_eFlow; command handlers and server callbacks change it and raise
 * m_bInvalidate, and Rebuild tears down the page controls and draws the page for that step. The
 * awake path is target list, detail popup, material page, confirm and preview, server request,
 * effect, then result. The break path is target list, detail popup, item check and preview, server
 * request, effect, then result. The selected cards are kept in m_rTargetUID and m_rMaterialUID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GVWndCharaAwake : WndBase
{
	/// <summary>
	/// Steps Rebuild can draw. TARGET is the default value, so a new window starts on the target
	/// list. PRODUCT and PRODUCT_BREAK play the effect, and RESULT and RESULT_BREAK show the modal
	/// result.
	/// </summary>
	public enum E_FLOW
	{
		TARGET,
		MATERIAL,
		BREAK,
		PRODUCT,
		PRODUCT_BREAK,
		RESULT,
		RESULT_BREAK,
	}

	/// <summary>
	/// Layout positions in pixels, relative to this window, for the target box, the material list,
	/// the material box and the result previews.
	/// </summary>
	const int X_TARGET = 41;
	const int Y_TARGET = 12;
	const int X_MATERIAL_LIST = 41;
	const int Y_MATERIAL_LIST = 244;
	const int X_MATERIAL = 471;
	const int Y_MATERIAL = 12;
	const int X_RESULT = 176;
	const int Y_RESULT = 11;
	/// <summary>
	/// Combo contents shared by every instance and filled once by the static constructor. The
	/// combos receive these lists in the order they were added.
	/// </summary>
	readonly static List<S_LIST_CARD.E_FILTER>	LIST_FILTER;
	readonly static List<S_LIST_CARD.E_FILTER>	LIST_AWAKE_BREAK_FILTER;

	/// <summary>
	/// Each instance takes its own set of window IDs at construction. These IDs route commands to
	/// the handlers registered in OnCreate and let Rebuild find and destroy the controls it
	/// created.
	/// </summary>
	int					ID_LIST_OFFICER				= MgrWnd.GetNewWindowID();
	int					ID_LIST_MATERIAL			= MgrWnd.GetNewWindowID();
	int					ID_WND_TARGET_OFFICER		= MgrWnd.GetNewWindowID();
	int					ID_WND_MATERIAL_OFFICER		= MgrWnd.GetNewWindowID();
	int					ID_WND_MATERIAL_LIST		= MgrWnd.GetNewWindowID();
	int					ID_WND_RESULT				= MgrWnd.GetNewWindowID();
	int					ID_WND_BREAK_RESULT			= MgrWnd.GetNewWindowID();
	int					ID_WND_TARGET_DETAIL		= MgrWnd.GetNewWindowID();
	int					ID_WND_MATERIAL_DETAIL		= MgrWnd.GetNewWindowID();
	int					ID_WND_AWAKE_RESULT_PREVIEW	= MgrWnd.GetNewWindowID();
	int					ID_WND_BREAK_RESULT_PREVIEW	= MgrWnd.GetNewWindowID();
	int					ID_BTN_TARGET_EDIT			= MgrWnd.GetNewWindowID();
	int					ID_BTN_MATERIAL_LIST_EDIT	= MgrWnd.GetNewWindowID();
	int					ID_BTN_CHARA_BRING_DECIDE	= MgrWnd.GetNewWindowID();
	int					ID_BTN_TARGET_CANCEL		= MgrWnd.GetNewWindowID();
	int					ID_BTN_MATERIAL_DECIDE		= MgrWnd.GetNewWindowID();
	int					ID_BTN_MATERIAL_CANCEL		= MgrWnd.GetNewWindowID();
	int					ID_LBL_PRICE				= MgrWnd.GetNewWindowID();
	int					ID_LBL_PRIVE_VAL			= MgrWnd.GetNewWindowID();
	int					ID_COMBO_TARGET_TYPE_FILTER	= MgrWnd.GetNewWindowID();
	int					ID_COMBO_TARGET_SORTING		= MgrWnd.GetNewWindowID();
	int					ID_COMBO_AWAKE_BREAK_FILTER	= MgrWnd.GetNewWindowID();
	int					ID_COMBO_MATERIAL_TYPE_FILTER= MgrWnd.GetNewWindowID();
	int					ID_COMBO_MATERIAL_SORTING	= MgrWnd.GetNewWindowID();
	int					ID_CHILD_DETAIL				= MgrWnd.GetNewWindowID();
	int					ID_WND_PRODUCT				= MgrWnd.GetNewWindowID();
	int					ID_WND_PRODUCT_BREAK		= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Filter and sort choices held across rebuilds. The combo handlers write them, and the page
	/// builders read them when they fetch sorted card lists.
	/// </summary>
	S_LIST_CARD.E_FILTER	m_eTargetTypeFilter;
	S_LIST_CARD.E_SORTING	m_eTargetSorting;
	/// <summary>
	/// AWAKE_BREAK lists every card that can be awakened or broken. AWAKE and BREAK each narrow the
	/// target list to one ability.
	/// </summary>
	S_LIST_CARD.E_FILTER	m_eAwakeBreakFilter = S_LIST_CARD.E_FILTER.AWAKE_BREAK;
	S_LIST_CARD.E_FILTER	m_eMaterialTypeFilter;
	S_LIST_CARD.E_SORTING	m_eMaterialSorting;
	E_FLOW					m_eFlow;
	/// <summary>
	/// Built by the awake or break server callback and read by the product and result pages. Those
	/// pages return without drawing while it is null.
	/// </summary>
	GVWPAwakeResult 		m_objResultData;
	bool					m_bBreakFlag;

	/// <summary>
	/// A UID of 0 means nothing is selected. The code tests for a selection with "&gt; 0" and
	/// clears one by assigning a new S_INFO_UID(0).
	/// </summary>
	S_INFO_UID				m_rTargetUID= new S_INFO_UID(0);
	S_INFO_UID				m_rMaterialUID= new S_INFO_UID(0);

#region CLASS METHODS
	void Start ()
	{
		base.Start();
	}

	void Update ()
	{
		base.Update();
	}

	/// <summary>
	/// LIST_FILTER holds ALL, AP, BP, CP, EV in that order. LIST_AWAKE_BREAK_FILTER holds
	/// AWAKE_BREAK, AWAKE, BREAK in that order.
	/// </summary>
	static GVWndCharaAwake ()
	{
		LIST_FILTER = new List<S_LIST_CARD.E_FILTER>();
		LIST_AWAKE_BREAK_FILTER = new List<S_LIST_CARD.E_FILTER>();
		LIST_FILTER.Add(S_LIST_CARD.E_FILTER.ALL);
		LIST_FILTER.Add(S_LIST_CARD.E_FILTER.AP);
		LIST_FILTER.Add(S_LIST_CARD.E_FILTER.BP);
		LIST_FILTER.Add(S_LIST_CARD.E_FILTER.CP);
		LIST_FILTER.Add(S_LIST_CARD.E_FILTER.EV);
		LIST_AWAKE_BREAK_FILTER.Add(S_LIST_CARD.E_FILTER.AWAKE_BREAK);
		LIST_AWAKE_BREAK_FILTER.Add(S_LIST_CARD.E_FILTER.AWAKE);
		LIST_AWAKE_BREAK_FILTER.Add(S_LIST_CARD.E_FILTER.BREAK);
	}

	public override void OnCreate()
	{
		// The opening parameter may carry a target UID, which resumes a plan that is already under
		// way. Without one, a new plan starts on the target list.
		S_INFO_UID uID = INIT_INFO.PARAM as S_INFO_UID;

		if (uID > 0)
		{
			// 計画進行中
			m_rTargetUID= uID;

			// TO_BREAK on the incoming UID decides whether the resumed plan goes to the break
			// check or to material selection. The page itself is drawn later by Rebuild.
			if(uID.TO_BREAK) {
				m_eFlow = E_FLOW.BREAK;
			}
			else {
				m_eFlow = E_FLOW.MATERIAL;
			}
			
			m_bInvalidate = true;
		}
		else
		{
			// 新しい計画
			TargetSelectionPage();
		}

		// Each control ID is tied to its handler here. Both target and material lists report
		// through FUNC_CHILD_LIST, which tells them apart by command type.
		RegCommand(ID_BTN_TARGET_EDIT, FUNC_BTN_TARGET_EDIT);
		RegCommand(ID_BTN_MATERIAL_LIST_EDIT, FUNC_BTN_MATERIAL_LIST_EDIT);
		RegCommand(ID_LIST_OFFICER, FUNC_CHILD_LIST);
		RegCommand(ID_LIST_MATERIAL, FUNC_CHILD_LIST);
		RegCommand(ID_WND_MATERIAL_LIST, FUNC_MATERIAL_LIST);	// Dummy
		RegCommand(ID_WND_AWAKE_RESULT_PREVIEW,FUNC_WND_RESULT_PREVIEW);
		RegCommand(ID_WND_BREAK_RESULT_PREVIEW,FUNC_WND_BREAK_PREVIEW);
		RegCommand(ID_WND_RESULT, FUNC_WND_RESULT);
		RegCommand(ID_WND_BREAK_RESULT, FUNC_WND_BREAK_RESULT);
		RegCommand(ID_BTN_TARGET_CANCEL, FUNC_BTN_TARGET_CANCEL);
		RegCommand(ID_BTN_MATERIAL_DECIDE, FUNC_BTN_MATERIAL_CONFIRM);
		RegCommand(ID_BTN_MATERIAL_CANCEL, FUNC_BTN_MATERIAL_CANCEL);
		RegCommand(ID_COMBO_TARGET_TYPE_FILTER, FUNC_COMBO_TARGET_TYPE_FILTER);
		RegCommand(ID_COMBO_TARGET_SORTING, FUNC_COMBO_TARGET_SORTING);
		RegCommand(ID_COMBO_AWAKE_BREAK_FILTER, FUNC_COMBO_AWAKE_BREAK_FILTER);
		RegCommand(ID_COMBO_MATERIAL_TYPE_FILTER, FUNC_COMBO_MATERIAL_TYPE_FILTER);
		RegCommand(ID_COMBO_MATERIAL_SORTING, FUNC_COMBO_MATERIAL_SORTING);
		RegCommand(ID_CHILD_DETAIL, FUNC_CHILD_DETAIL);
		
		// The effect handler is chosen once, at creation. During the awake tutorial the end of the
		// effect moves to the scenario instead of opening the result page.
		if (TBL_TUTORIAL.IsCharaAwakeTutorial() == true) {
			RegCommand(ID_WND_PRODUCT, FUNC_WND_PRODUCT_TUTO);
		}
		else {
			RegCommand(ID_WND_PRODUCT, FUNC_WND_PRODUCT);
		}

		RegCommand(ID_WND_PRODUCT_BREAK, FUNC_WND_PRODUCT_BREAK);

		base.OnCreate();
	}

	public override void Rebuild()
	{
		// Every control that a page builder may have created is destroyed first, so the builder
		// for the new step starts from an empty window. FindDestroy is also called for IDs the
		// current page never created.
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
		MgrWnd.FindDestroy(ID_WND_BREAK_RESULT_PREVIEW);
		MgrWnd.FindDestroy(ID_COMBO_TARGET_SORTING);
		MgrWnd.FindDestroy(ID_COMBO_TARGET_TYPE_FILTER);
		MgrWnd.FindDestroy(ID_COMBO_AWAKE_BREAK_FILTER);
		MgrWnd.FindDestroy(ID_COMBO_MATERIAL_SORTING);
		MgrWnd.FindDestroy(ID_COMBO_MATERIAL_TYPE_FILTER);
		MgrWnd.FindDestroy(ID_BTN_MATERIAL_DECIDE);
		MgrWnd.FindDestroy(ID_LBL_PRICE);
		MgrWnd.FindDestroy(ID_LBL_PRIVE_VAL);

		switch (m_eFlow)
		{
		case E_FLOW.TARGET:
			TargetSelectionPage();
			break;
		case E_FLOW.MATERIAL:
			MaterialSelectionPage();
			break;
		// For BREAK the target list is drawn again behind the break check. ShowBreakWindow then
		// opens either the item-shortage message or the break preview.
		case E_FLOW.BREAK:
			TargetSelectionPage();
			ShowBreakWindow();
			break;
		case E_FLOW.PRODUCT:
			ProductPage();
			break;
		case E_FLOW.PRODUCT_BREAK:
			ProductBreakPage();
			break;
		case E_FLOW.RESULT:
			ResultPage();
			break;
		case E_FLOW.RESULT_BREAK:
			ResultPageBreak();
			break;
		}

		base.Rebuild();
	}

	/// <summary>
	/// Fixed window size. MaterialSelectionPage uses it to place the decide button.
	/// </summary>
	public static int CalcWidth()
	{
		return 951;
	}

	public static int CalcHeight()
	{
		return 440;
	}
#endregion

#region PROC
	protected void MaterialSelectionPage()
	{
		int _targetX = X_TARGET;
		int _targetY = Y_TARGET;
		// The material box reuses these dimensions, so both boxes have the same shape.
		int _targetW = GVChildOfficerBox.CalcWidth(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);
		int _targetH = GVChildOfficerBox.CalcHeight(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);
		InfoWnd infoTarget = new InfoWnd(ID_WND_TARGET_OFFICER
											,_targetX
											,_targetY
											,_targetW
											,_targetH
											,this);
		GVCPOfficerBox boxTarget = new GVCPOfficerBox(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);
		// FindAll is used for the target. If the target card is no longer found, the page stops
		// here and draws nothing else.
		S_INFO_CARD infoTargetCard = MgrGVPlayer.CARD_LIST.FindAll(m_rTargetUID);

		if (infoTargetCard == null)
			return;

		boxTarget.SetCommissionInfo(infoTargetCard.UID
									,infoTargetCard.LV
									,infoTargetCard.ID
									,0);

		// The edit button, which clears the selection and returns to the target list, is left out
		// during the tutorial.
		if (TBL_TUTORIAL.IsCharaAwakeTutorial() == false)
		{
			string strBtnTitle = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_006);
			boxTarget.AddButton(ID_BTN_TARGET_EDIT, strBtnTitle);
		}

		infoTarget.PARAM = boxTarget;

		MgrWnd.CreateWindow<GVChildOfficerBox>(infoTarget);

		// The tutorial always preselects material UID 2, so its box is filled without any user
		// choice.
		if (TBL_TUTORIAL.IsCharaAwakeTutorial() == true) {
			m_rMaterialUID = new S_INFO_UID(2);
		}
		
		int _materialX = X_MATERIAL;
		int _materialY = Y_MATERIAL;
		int _materialW = _targetW;					// 使いまわし
		int _materialH = _targetH;					// 使いまわし
		InfoWnd infoMaterialBox = new InfoWnd(ID_WND_MATERIAL_OFFICER
												,_materialX
												,_materialY
												,_materialW
												,_materialH
												,this);
		GVCPOfficerBox boxMaterial = new GVCPOfficerBox(GVChildOfficerBox.E_SHAPE.BRING_TARGET_BOX);

		// The material box is only filled when a material is selected. Otherwise it stays an empty
		// frame.
		if (m_rMaterialUID > 0)
		{
			S_INFO_CARD infoMaterialCard = MgrGVPlayer.CARD_LIST.Find(m_rMaterialUID);
			boxMaterial.SetCardData(infoMaterialCard);

			if (TBL_TUTORIAL.IsCharaAwakeTutorial() == false)
			{
				string strBtnTitle = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_BUTTON_006);
				boxMaterial.AddButton(ID_BTN_MATERIAL_CANCEL, strBtnTitle);
			}
		}

		infoMaterialBox.PARAM = boxMaterial;

		MgrWnd.CreateWindow<GVChildOfficerBox>(infoMaterialBox);

		// 素材キャラリスト
		int _sortBringCnt = 0;
		List<GVSPItemOfficer>	_itemMaterialBringCharaList = new List<GVSPItemOfficer>();
		// Candidate materials come from the commission array, filtered and sorted with the
		// material combo settings.
		List<S_INFO_CARD>		_infoMaterialBringCharaList
			= S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY,
										m_eMaterialTypeFilter,
										m_eMaterialSorting,
										false,
									    E_EVENT_BONUS_CONDITION.INVALID);
		// This flag value is given to every list item and to the grid.
		_sortBringCnt = 8216;
		foreach (S_INFO_CARD _infoMaterialBringChara in _infoMaterialBringCharaList)
		{
			// _idLv is the card ID taken from Find and is passed as the item's third value. It
			// stays 0 when Find returns null.
			int	_idLv = 0;
			S_INFO_CARD _infoMaterialCard = MgrGVPlayer.CARD_LIST.Find(_infoMaterialBringChara.UID);
			if (_infoMaterialCard != null) {
				_idLv = _infoMaterialCard.ID;
			}

			// ----フリート艦長----
			if (MgrGVPlayer.FLEET.IsCaptain(_infoMaterialCard.UID)) {
				continue;
			}

			// ----プリセットキャラ----
			if (_infoMaterialCard.PRESET_FLAG > 0) {
				continue;
			}

			// ----素材にするキャラ----
			if (m_rTargetUID == _infoMaterialCard.UID) {
				continue;
			}

			if (_infoMaterialBringChara.IS_LOCK) {
				continue;
			}

			// A material must have exactly the same card ID as the target. With the checks above,
			// this also excludes fleet captains, preset cards, the target itself and locked cards.
			if (infoTargetCard.ID != _infoMaterialCard.ID) {
				continue;
			}

			// The material already placed in the box is hidden from the list so it cannot be
			// picked twice.
			if (m_rMaterialUID == _infoMaterialCard.UID) {
				continue;
			}

			GVSPItemOfficer bringMaterial = new GVSPItemOfficer(_sortBringCnt);
			bringMaterial.SetCommissionData(_infoMaterialBringChara.UID
											, _infoMaterialBringChara.LV
											, _idLv
											, 0
										);
			_itemMaterialBringCharaList.Add(bringMaterial);
		}

		// Pads the list to at least 6 entries with disabled items. For example, 2 candidates gain
		// 4 blanks and 7 candidates gain none.
		for (int _spaceCnt = _itemMaterialBringCharaList.Count; _spaceCnt < 6; _spaceCnt++)
		{
			GVSPItemOfficer bringMaterial = new GVSPItemOfficer(_sortBringCnt);
			bringMaterial.SetEnable(false);
			_itemMaterialBringCharaList.Add(bringMaterial);
		}

		int _vsize = 2;
		int _hsize = 2;
		// The fourth value is the item count divided by 2, rounded up. For example, 6 items give 3
		// and 7 items give 4.
		GVSPGridOfficer listBringMaterial = new GVSPGridOfficer(_vsize
																,_vsize
																,_hsize
																,Mathf.CeilToInt(_itemMaterialBringCharaList.Count/(float)_vsize)
																,_sortBringCnt
																,_itemMaterialBringCharaList);
		int _listX = X_MATERIAL_LIST;
		int _listY = Y_MATERIAL_LIST;
		int _listW = GVChildListCharaBring.CalcWidth(listBringMaterial);
		int _listH = GVChildListCharaBring.CalcHeight(listBringMaterial);
		InfoWnd infoMaterialList = new InfoWnd(ID_LIST_MATERIAL
												,_listX
												,_listY
												,_listW
												,_listH
												,this);
		infoMaterialList.PARAM = listBringMaterial;
		MgrWnd.CreateWindow<GVChildListCharaBring>(infoMaterialList);

		// The label shows the target's awake cost. The value is drawn in red when the cost exceeds
		// the player's silver, for example a cost of 5000 against 3000 silver.
		int _value = (int)infoTargetCard.AWAKE_COST;
		string _strPrice = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_TEMPCOST);
		InfoWndLbl infoPrice = new InfoWndLbl(ID_LBL_PRICE,
											_strPrice,
											DefsCol.UI,
											X_MATERIAL,
											202, //Change
											MgrSystem.FS_W20,
											this);
		WndLbl.CreateFunc(infoPrice);
		string _strValue = Util.NumToFormatedString(_value);
		Color _colorValue = (_value<=MgrGVPlayer.STATUS.SILVER) ? DefsCol.UI : DefsCol.UI_RED;
		InfoWndLbl infoValue = new InfoWndLbl(ID_LBL_PRIVE_VAL,
											_strValue,
											_colorValue,
											636,
											202, //Change
											MgrSystem.FS_W20,
											this,
											MgrWnd.E_INNER_PIVOT.RIGHT);
		WndLbl.CreateFunc(infoValue);

		// 引数ComboBox設定
		int _commitFilterX = 41;
		int _commitY = 202; //Change
		// The type filter combo starts at x=41 and the sort combo sits 92 px to its right, on the
		// same row as the price.
		GVWndUtilCombo.CreateLinage(ID_COMBO_MATERIAL_TYPE_FILTER
			, LIST_FILTER
			, _commitFilterX, _commitY, this
			, (int)m_eMaterialTypeFilter
			, 82, 42);
		_commitFilterX += 92;

		// ソートComboBox設定
		GVWndUtilCombo.CreateSortForMaterialSelection(ID_COMBO_MATERIAL_SORTING
			, _commitFilterX, _commitY, this
			, (int)m_eMaterialSorting);

		string _decideText = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);

		// The decide button is positioned from this window's size through the shared button layout
		// helpers.
		int _btnX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
		int _btnY = GVWndComBtn.ComY(CalcHeight());
		InfoWnd btnDecideInfo = new InfoWnd(ID_BTN_MATERIAL_DECIDE, _btnX, _btnY, 0, 0, this);
		btnDecideInfo.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, _decideText);
		GVWndComBtn btnDecideWnd = GVWndComBtn.CreateFunc(btnDecideInfo);

		if (TBL_TUTORIAL.IsCharaAwakeTutorial() == true) {
			TBL_TUTORIAL.SetArrow (btnDecideWnd, true, 0);
		} else {
			// Outside the tutorial the decide button stays disabled until a material is chosen.
			// FUNC_BTN_MATERIAL_CONFIRM also checks this again.
			if (m_rMaterialUID <= 0) {
				btnDecideWnd.SetEnable (false, true);
			}
		}

		// フッター設定
		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		// priceUpEvent counts an active bring campaign and a BRING_COST boost. bringEvent counts
		// only the campaign. Both active gives 2 and 1, only the boost gives 1 and 0, and neither
		// gives the default guide text.
		int priceUpEvent = 0;
		int bringEvent = 0;
		if (MgrGVPlayer.CAMPAIGN_LIST.GetActiveBringCampaign() != null)
		{
			priceUpEvent++;
			bringEvent++;
		}
		if (MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue(E_REWARD_LIMITED_TIME_BOOST.BRING_COST) > 0)
		{
			priceUpEvent++;
		}

		// The first branch is the only case where priceUpEvent reaches 2, because the campaign is
		// the only thing that raises bringEvent.
		if (priceUpEvent == 2 && bringEvent == 1)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_015), DefsCol.UI_BLUE);
		}
		else if (priceUpEvent == 1 && bringEvent == 1)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_010), DefsCol.UI_BLUE);
		}
		else if (priceUpEvent == 1 && bringEvent == 0)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_012), DefsCol.UI_BLUE);
		}
		else
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_004));
		}

		// --------バリデーション--------
		// 他キャラがいない場合
		if (TBL_TUTORIAL.IsCharaAwakeTutorial() == false)
		{
			// This check repeats the material eligibility tests without the captain exclusion.
			// _materialNum counts every eligible copy, and _materialEvNum counts only those that
			// are not fleet captains.
			int _materialNum = 0;
			int _materialEvNum = 0;
			S_INFO_CARD _infoMaterialCard = MgrGVPlayer.CARD_LIST.FindAll(m_rTargetUID);
			foreach (S_INFO_CARD info in MgrGVPlayer.CARD_LIST.COMMISION_ARRAY)
			{
				S_INFO_CARD _targetCard = MgrGVPlayer.CARD_LIST.Find(info.UID);
				if (_targetCard == null)
				{
					continue;
				}

				if (m_rTargetUID == _targetCard.UID) {
					continue;
				}

				if (_infoMaterialCard.ID != _targetCard.ID) {
					continue;
				}

				if (_targetCard.IS_LOCK) {
					continue;
				}

				// プリセットキャラ
				if (_targetCard.PRESET_FLAG > 0) {
					continue;
				}
				
				if (MgrGVPlayer.FLEET.IsCaptain(_targetCard.UID)) {
					++_materialNum;
				} else {
					++_materialNum;
					++_materialEvNum;
				}
			}

			// With no other copy, a message is shown whose close returns to the target list. If
			// every copy is a fleet captain, for example two copies that are both captains, a
			// different message is shown with the same return.
			if (_materialNum <= 0)
			{
				GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.CONFIRM_MES,
					MgrGVFix.GetMes (E_SYS_MES.Train_MSG_TRAIN_NGMES004),
					DefsCol.UI),
					FUNC_BACK_TO_TARGET, null, true, true);
			}
			else if (_materialEvNum <= 0)
			{
				GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.CONFIRM_MES,
					MgrGVFix.GetMes (E_SYS_MES.Train_MSG_AWAKE_NGMES_002),
					DefsCol.UI),
					FUNC_BACK_TO_TARGET, null, true, true);
			}
		}
	}

	protected void TargetSelectionPage()
	{
		// Grid of 2 by 4. Lists shorter than 8 entries are padded with disabled items.
		int		_vsize = 2;
		int		_hsize = 4;
		int		_sortCnt = 0;
		List<GVSPItemOfficer>	_itemBringCharaList = new List<GVSPItemOfficer>();
		// Combines this base value with the flag below, and in the tutorial with 1024. The result
		// is passed to every item and to the grid.
		_sortCnt = 4104;
		_sortCnt |= 2097152;		// 母港
		if (TBL_TUTORIAL.IsCharaAwakeTutorial() == true)
			_sortCnt |= 1024;

		// 艦隊
		// 表示対象キャラをすべて取得
		int _viewCount = 0;
		List<S_INFO_CARD> _infoBringCharaList
			= S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY,
										m_eTargetTypeFilter,
										m_eTargetSorting,
										false,
										E_EVENT_BONUS_CONDITION.INVALID);
		foreach (S_INFO_CARD _infoBringChara in _infoBringCharaList)
		{
			// The same three checks are applied to the commission list and to the home-base list.
			// AWAKE keeps only cards that can be awakened, BREAK keeps only cards that can be
			// broken, and cards that can do neither are always dropped.
			if (m_eAwakeBreakFilter == S_LIST_CARD.E_FILTER.AWAKE
				&& !_infoBringChara.IsEnableAwake())
			{
				continue;
			}

			if (m_eAwakeBreakFilter == S_LIST_CARD.E_FILTER.BREAK
				&& !_infoBringChara.IsEnableBreak())
			{
				continue;
			}

			if (!_infoBringChara.IsEnableAwake() &&
				!_infoBringChara.IsEnableBreak())
			{
				continue;
			}

			GVSPItemOfficer bringTarget = new GVSPItemOfficer(_sortCnt);
			bringTarget.SetCommissionData(_infoBringChara.UID
											,_infoBringChara.LV
											,_infoBringChara.ID
											,0);
			_itemBringCharaList.Add(bringTarget);
			++_viewCount;
		}

		// 母港
		List<S_INFO_CARD> _infoHomeBaseList
			= S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.HOMEBASE_ARRAY,
										m_eTargetTypeFilter,
										m_eTargetSorting,
										false,
										E_EVENT_BONUS_CONDITION.INVALID);
		// Home-base cards follow the commission cards in one combined list, each part sorted
		// separately with the target combo settings.
		foreach (S_INFO_CARD _infoBringChara in _infoHomeBaseList)
		{
			if (m_eAwakeBreakFilter == S_LIST_CARD.E_FILTER.AWAKE
				&& !_infoBringChara.IsEnableAwake())
			{
				continue;
			}

			if (m_eAwakeBreakFilter == S_LIST_CARD.E_FILTER.BREAK
				&& !_infoBringChara.IsEnableBreak())
			{
				continue;
			}

			if (!_infoBringChara.IsEnableAwake() &&
				!_infoBringChara.IsEnableBreak())
			{
				continue;
			}

			GVSPItemOfficer bringTarget = new GVSPItemOfficer(_sortCnt);
			bringTarget.SetCommissionData(_infoBringChara.UID
											,_infoBringChara.LV
											,_infoBringChara.ID
											,0);
			_itemBringCharaList.Add(bringTarget);
			++_viewCount;
		}

		// 空欄を埋める
		for (int _spaceCnt = _itemBringCharaList.Count; _spaceCnt < (_hsize*_vsize); _spaceCnt++)
		{
			// Blanks are not counted in _viewCount, so the empty-list warning depends only on real
			// cards.
			GVSPItemOfficer bringTarget = new GVSPItemOfficer(_sortCnt);
			bringTarget.SetEnable(false);
			_itemBringCharaList.Add(bringTarget);
		}

		// The row count is the item count divided by 2, rounded up. For example, 11 cards give 6
		// and the 8 padded blanks give 4.
		GVSPGridOfficer listBringTarget = new GVSPGridOfficer(_vsize
																,_vsize
																,_hsize
																,Mathf.CeilToInt((float)_itemBringCharaList.Count/_vsize)
																,_sortCnt
																,_itemBringCharaList);
		int _listX = X_TARGET + 6;	// 訓の見切れ対応
		int _listY = Y_TARGET + 47;
		int _listW = GVChildListCharaBring.CalcWidth(listBringTarget);
		int _listH = GVChildListCharaBring.CalcHeight(listBringTarget);
		InfoWnd infoTargetList = new InfoWnd(ID_LIST_OFFICER
												,_listX
												,_listY
												,_listW
												,_listH
												,this);
		infoTargetList.PARAM = listBringTarget;
		MgrWnd.CreateWindow<GVChildListCharaBring>(infoTargetList);

		// 引数ComboBox設定
		if (TBL_TUTORIAL.IsCharaAwakeTutorial() == false)
		{
			// The three combos sit at x=47, 139 and 288 on one row. They are not created in the
			// tutorial, so the filters keep their current values there.
			int _commitFilterX = 47;
			int _commitY = 15; //Change
			GVWndUtilCombo.CreateLinage(ID_COMBO_TARGET_TYPE_FILTER
				, LIST_FILTER
				, _commitFilterX, _commitY, this
				, (int)m_eTargetTypeFilter
				, 82, 42);
			_commitFilterX += 92;

			// ソートComboBox設定
			GVWndUtilCombo.CreateSortForTargetSelection(ID_COMBO_TARGET_SORTING
				, _commitFilterX, _commitY, this
				, (int)m_eTargetSorting);
			_commitFilterX += 149;

			// 訓練/限界突破/編成BOXから表示キャラをフィルタリング
			GVWndUtilCombo.CreateAwakeBreakFilter(ID_COMBO_AWAKE_BREAK_FILTER
				, LIST_AWAKE_BREAK_FILTER
				, _commitFilterX, _commitY, this
				, (int)m_eAwakeBreakFilter
				, 92, 42);
		}

		// フッター設定
		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		int priceUpEvent = 0;
		int bringEvent = 0;
		if (MgrGVPlayer.CAMPAIGN_LIST.GetActiveBringCampaign() != null)
		{
			priceUpEvent++;
			bringEvent++;
		}
		if (MgrGVPlayer.PREMIUM_SERVICE.GetEffectValue(E_REWARD_LIMITED_TIME_BOOST.BRING_COST) > 0)
		{
			priceUpEvent++;
		}

		// Campaign and boost messages take priority. Without either, the guide text follows the
		// awake/break filter.
		if (priceUpEvent == 2 && bringEvent == 1)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_015), DefsCol.UI_BLUE);
		}
		else if (priceUpEvent == 1 && bringEvent == 1)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_010), DefsCol.UI_BLUE);
		}
		else if (priceUpEvent == 1 && bringEvent == 0)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_012), DefsCol.UI_BLUE);
		}
		else if (m_eAwakeBreakFilter == S_LIST_CARD.E_FILTER.AWAKE)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_003));
		}
		else if (m_eAwakeBreakFilter == S_LIST_CARD.E_FILTER.BREAK)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_019));
		}
		else
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_MES_018));
		}

		// 表示対象キャラ無し警告
		if (_viewCount == 0)
		{
			// If no card qualifies, a confirm message is shown whose callback posts a command to
			// this window.
			GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.CONFIRM_MES,
				MgrGVFix.GetMes (E_SYS_MES.Train_MSG_AWAKE_NGMES_001),
				DefsCol.UI),
				FUNC_BACK_TO_BRING, null, true, true);
		}
	}

	protected void ProductPage()
	{
		// The effect needs both the result data and the target card in the refreshed card list.
		// Either one missing leaves the page blank.
		if (m_objResultData == null) return;

		S_INFO_CARD _info = MgrGVPlayer.CARD_LIST.FindAll(m_objResultData.UID);
		if (_info == null) return;
		int id = _info.GetGroupID();
		int count = _info.GetAwakeCount();

		// A target with an awake count below 1 gets no effect, and the lock below is not taken.
		if (count < 1) return;

		// This lock is released in FUNC_WND_PRODUCT, or in FUNC_WND_PRODUCT_TUTO, when the effect
		// sends PRODUCT_END.
		MgrWnd.LockAdd();

		int _width = GVProductAwake.CalcWidth();
		int _height = GVProductAwake.CalcHeight();
		InfoWnd _info_wnd
			= new InfoWnd(ID_WND_PRODUCT,
							0, 0,
							_width, _height,
							this);
		// The effect receives the card's group ID and its awake count after the server update.
		GVPPAwake product_param = new GVPPAwake(id, count);
		_info_wnd.PARAM			= product_param;
		WndParamSubUIC _ui_info = new WndParamSubUIC(0, 0, _width, _height);
		_info_wnd.PARAM_SUBUI	= _ui_info;
		MgrWnd.CreateSubUI<GVProductAwake>(_info_wnd,2);
	}

	protected void ProductBreakPage()
	{
		if (m_objResultData == null) return;

		S_INFO_CARD _info = MgrGVPlayer.CARD_LIST.FindAll(m_objResultData.UID);
		if (_info == null) return;
		int count = _info.GetAwakeCount();

		// physical breakthrough(type break)
		// once only
		count = 1;

		// The effect window created below is released by FUNC_WND_PRODUCT_BREAK, which deletes
		// this lock when PRODUCT_END arrives.
		if (count < 1) return;

		MgrWnd.LockAdd();

		int _width = GVProductAwake.CalcWidth();
		int _height = GVProductAwake.CalcHeight();
		InfoWnd _info_wnd
			= new InfoWnd(ID_WND_PRODUCT_BREAK,
							0, 0,
							_width, _height,
							this);
		// Unlike the awake effect, the break effect receives the whole card record.
		GVPPBreak product_param = new GVPPBreak(_info);
		_info_wnd.PARAM			= product_param;
		WndParamSubUIC _ui_info = new WndParamSubUIC(0, 0, _width, _height);
		_info_wnd.PARAM_SUBUI	= _ui_info;
		MgrWnd.CreateSubUI<GVProductBreak>(_info_wnd,2);
	}
	protected bool FUNC_WND_PRODUCT( int _type, object _param )
	{
		// The effect window is removed, and the flow moves to RESULT once the effect reports its
		// end.
		if (_type == (int)GVProductBase.E_COM.PRODUCT_END)
		{
			MgrWnd.FindDestroy(ID_WND_PRODUCT);
			MgrWnd.LockDel();
			m_bInvalidate = true;
			m_eFlow = E_FLOW.RESULT;
			return true;
		}

		return false;
	}

	protected bool FUNC_WND_PRODUCT_TUTO(int _type, object _param)
	{
		// During the tutorial the end of the effect hands over to the quest scenario. m_eFlow is
		// left unchanged.
		if (_type == (int)GVProductBase.E_COM.PRODUCT_END)
		{
			MgrWnd.FindDestroy(ID_WND_PRODUCT);
			MgrWnd.LockDel();
			MgrGVQuest.MoveToScenario();
			return true;
		}

		return false;
	}

	protected bool FUNC_WND_PRODUCT_BREAK( int _type, object _param )
	{
		if (_type == (int)GVProductBase.E_COM.PRODUCT_END)
		{
			MgrWnd.FindDestroy(ID_WND_PRODUCT_BREAK);
			MgrWnd.LockDel();
			m_bInvalidate = true;
			m_eFlow = E_FLOW.RESULT_BREAK;
			return true;
		}

		return false;
	}

	protected void ResultPage()
	{
		// Both result pages hide this window while the modal is open. The close handlers call Show
		// again.
		if (m_objResultData == null) return;

		this.Hide();
		int _x = 75;
		int _y = 60;
		int _w = GVWndCharaAwakeResult.CalcWidth(GVWndCharaAwakeResult.E_MODE.RESULT);
		int _h = GVWndCharaAwakeResult.CalcHeight(GVWndCharaAwakeResult.E_MODE.RESULT);
		// The window ID decides which handler receives the close. RESULT mode goes to
		// FUNC_WND_RESULT and any other mode goes to FUNC_WND_BREAK_RESULT. Both pages size the
		// modal with RESULT mode.
		int _id = ID_WND_RESULT;
		if (m_objResultData.MODE == GVWndCharaAwakeResult.E_MODE.RESULT)
			_id = ID_WND_RESULT;
		else
			_id = ID_WND_BREAK_RESULT;

		InfoWnd info = new InfoWnd(_id,
									0, 0,
									_w, _h, this);
		info.PARAM_SUBUI = new WndParamSubUI(_x, _y, _w, _h, null, false);
		info.PARAM = m_objResultData;
		MgrWnd.CreateModal<GVWndCharaAwakeResult>(info, null, true);
	}

	protected void ResultPageBreak()
	{
		if (m_objResultData == null) return;

		this.Hide();
		int _x = 75;
		int _y = 60;
		int _w = GVWndCharaAwakeResult.CalcWidth(GVWndCharaAwakeResult.E_MODE.RESULT);
		int _h = GVWndCharaAwakeResult.CalcHeight(GVWndCharaAwakeResult.E_MODE.RESULT);
		int _id = ID_WND_RESULT;
		if (m_objResultData.MODE == GVWndCharaAwakeResult.E_MODE.RESULT)
			_id = ID_WND_RESULT;
		else
			_id = ID_WND_BREAK_RESULT;

		InfoWnd info = new InfoWnd(_id,
			0, 0,
			_w, _h, this);
		info.PARAM_SUBUI = new WndParamSubUI(_x, _y, _w, _h, null, false);
		info.PARAM = m_objResultData;
		MgrWnd.CreateModal<GVWndCharaAwakeResult>(info, null, true);
	}

	protected void OpenDetail(E_FLAG_PARAM_OD _flag, ulong nID)
	{
		// ﾊﾟﾋﾞｯﾄﾌﾗｸﾞ付与
		int _convFlag = ((int)_flag | (int)E_FLAG_PARAM_OD.CLOSE);
		// The detail popup is placed relative to the target area, 89 px right and 57 px down.
		int _x = X_TARGET + 89;
		int _y = Y_TARGET + 57;
		int _w = GVChildOfficerDetail.CalcWidth();
		int _h = GVChildOfficerDetail.CalcHeight();
		InfoWnd infoDetail = new InfoWnd(ID_CHILD_DETAIL
												,_x
												,_y
												,_w
												,_h
												,this);
		// The CLOSE flag is always added to the flag passed by the caller.
		GVCPOfficerDetail detailDecide = new GVCPOfficerDetail(_convFlag);
		S_INFO_CARD infoCommission = MgrGVPlayer.CARD_LIST.FindAll(nID);
		detailDecide.SetCardData(infoCommission);

		// The popup learns which actions the card allows. These flags can enable the awake and
		// break actions, which report back through FUNC_CHILD_DETAIL.
		if (infoCommission.IsEnableAwake())
		{
			detailDecide.FLAG |= (int)E_FLAG_PARAM_OD.AWAKE_TARGET;
		}

		if (infoCommission.IsEnableBreak())
		{
			detailDecide.FLAG |= (int)E_FLAG_PARAM_OD.BREAK_TARGET;
		}

		infoDetail.PARAM = detailDecide;
		// The popup's sub UI covers a 960 by 600 area.
		infoDetail.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, false);
		
		MgrWnd.CreateModal<GVChildOfficerDetail>(infoDetail, null, false);
	}

	protected void ShowConfirmPopup()
	{
		// 破壊ゴミが存在する場合
		S_INFO_CARD _infoMaterial = MgrGVPlayer.CARD_LIST.Find(m_rMaterialUID);
		// If the material has a break count above zero, a yes/no popup with a check box must be
		// accepted before the preview opens. Otherwise the preview opens at once.
		if (_infoMaterial.BREAK_COUNT > 0)
		{
			string _strMes = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_BREAKT_CREW);
			string _strChkBox = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_BREAKT_CHKBOX_1);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_CHECK_BOX, _strMes, _strChkBox, DefsCol.UI);
			GVWndYesNo.Create(param, ShowAwakeResult, null, true, true);
		}
		else
		{
			ShowAwakeResult(null);
		}
	}

	protected void ShowAwakeResult(object _param)
	{
		// The preview shows the material's ID and the evolved card ID from the material's fixed
		// data. Because the material shares the target's card ID, this is also the target's
		// evolution.
		S_INFO_CARD			_infoMaterial = MgrGVPlayer.CARD_LIST.Find(m_rMaterialUID);
		S_FIX_CARD			_fixAwake = MgrGVFix.FindDataCard(_infoMaterial.ID);
		GVWPAwakeResult		_data = new GVWPAwakeResult();
		_data.UID = m_rTargetUID;
		_data.MATERIAL = m_rMaterialUID;
		_data.OLD_ID = _infoMaterial.ID;
		// The preview's buttons arrive at FUNC_WND_RESULT_PREVIEW through
		// ID_WND_AWAKE_RESULT_PREVIEW.
		_data.NEW_ID = _fixAwake.EVO_CARD_ID;
		_data.MODE = GVWndCharaAwakeResult.E_MODE.PREVIEW;
		int _x = X_RESULT;
		int _y = Y_RESULT;
		int _w = GVWndCharaAwakeResult.CalcWidth(GVWndCharaAwakeResult.E_MODE.PREVIEW);
		int _h = GVWndCharaAwakeResult.CalcHeight(GVWndCharaAwakeResult.E_MODE.PREVIEW);
		InfoWnd _info_wnd = new InfoWnd(ID_WND_AWAKE_RESULT_PREVIEW,
			0, 0,
			_w, _h, this);
		_info_wnd.PARAM_SUBUI = new WndParamSubUI(_x, _y, _w, _h, null, false);
		_info_wnd.PARAM = _data;

		MgrWnd.CreateModal<GVWndCharaAwakeResult>(_info_wnd, null, false);
	}

	protected void ShowBreakWindow()
	{
		// The required item and amount come from the break table for the target's rarity and its
		// next break level. For example, a card with BREAK_COUNT 0 is checked against level 1.
		S_INFO_CARD _infoTarget = MgrGVPlayer.CARD_LIST.FindAll(m_rTargetUID);
		S_FIX_ARRAY_OFFICER_BREAK _breakArray = MgrGVFix.GetArrayOfficerBreak();
		int nItemID = _breakArray.GetBreakItemID(
				(E_OFFICER_RANK)_infoTarget.GetRarity(),
				_infoTarget.BREAK_COUNT + 1
			);
		int nItemNum = _breakArray.GetBreakItemNum(
				(E_OFFICER_RANK)_infoTarget.GetRarity(),
				_infoTarget.BREAK_COUNT + 1
			);
		int nItemRecordNum = MgrGVPlayer.ITEM_LIST.GetItemCount(nItemID);
		string strItemName = string.Empty;
		S_FIX_ITEM fix_item = MgrGVFix.FindDataItem(nItemID);
		if (fix_item != null) strItemName = fix_item.NAME;

		// When the player owns fewer items than required, the flow goes back to TARGET and a
		// message shows the item name, the required amount and the owned amount. The target list
		// drawn by Rebuild stays on screen.
		if (nItemNum > nItemRecordNum) {
			m_eFlow = E_FLOW.TARGET;
			string _strMes = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_BREAKT_ITEMCHECK_NG, strItemName, nItemNum, nItemRecordNum);
			GVWndYesNo.Create (
				new WndParamYesNo (	WndParamYesNo.E_TYPE.CONFIRM_MES,
									_strMes,
									DefsCol.UI),
				FUNC_IDLE_NONE_CALLBACK, null, true, true);
		}
		else {
			ShowBreakPreview (null);
		}
	}

	protected void ShowBreakPreview(object _param)
	{
		// The break preview shows the target's current card ID as the new ID.
		S_INFO_CARD			_infoTarget = MgrGVPlayer.CARD_LIST.FindAll(m_rTargetUID);
		GVWPAwakeResult		_data = new GVWPAwakeResult();
		_data.UID = m_rTargetUID;
		_data.NEW_ID = _infoTarget.ID;
		_data.MODE = GVWndCharaAwakeResult.E_MODE.BREAK_PREVIEW;
		int _x = X_RESULT;
		int _y = Y_RESULT;
		int _w = GVWndCharaAwakeResult.CalcWidth(GVWndCharaAwakeResult.E_MODE.BREAK_PREVIEW);
		int _h = GVWndCharaAwakeResult.CalcHeight(GVWndCharaAwakeResult.E_MODE.BREAK_PREVIEW);
		InfoWnd _info_wnd = new InfoWnd(ID_WND_BREAK_RESULT_PREVIEW,
			0, 0,
			_w, _h, this);
		_info_wnd.PARAM_SUBUI = new WndParamSubUI(_x, _y, _w, _h, null, false);
		_info_wnd.PARAM = _data;

		// Closing the preview resets the flow to TARGET through FUNC_WND_BREAK_PREVIEW_CLOSE. Its
		// buttons also arrive at FUNC_WND_BREAK_PREVIEW.
		MgrWnd.CreateModal<GVWndCharaAwakeResult>(_info_wnd, FUNC_WND_BREAK_PREVIEW_CLOSE, false);
	}

	protected bool SetBringTarget(S_INFO_UID rUID)
	{
		// Returns false and logs without changing the stored target if the card is missing or has
		// a non-positive ID or UID. On success it stores the card's own UID.
		S_INFO_CARD infoTarget = MgrGVPlayer.CARD_LIST.FindAll(rUID);
		if (infoTarget == null)
		{
			Debug.LogError("S_INFO_CARD is null. UID =" + rUID);
			return false;
		}

		if (infoTarget.ID <= 0 || infoTarget.UID <= 0)
		{
			Debug.LogError("Invalid card id or uid. CharaID[" + infoTarget.ID + "], UID[" + infoTarget.UID + "].");
			return false;
		}

		m_rTargetUID = infoTarget.UID;
		return true;
	}

	protected bool SetMaterialTarget(S_INFO_UID _uid)
	{
		// Stores the material without validation. The material page's list filters decide which
		// UIDs can arrive here.
		m_rMaterialUID = _uid;
		return true;
	}

	// Send - 限界突破のリクエスト
	protected bool SendAwakeRequest()
	{
		// The request carries the ID fields of the stored target and material UIDs.
		S_SEND_CHARA_AWAKE_DATA _data = new S_SEND_CHARA_AWAKE_DATA();
		_data.TARGET = m_rTargetUID.ID;
		_data.MATERIAL = m_rMaterialUID.ID;
		// Callbacks are registered before sending. The success callback rebuilds the card list and
		// starts the PRODUCT step.
		MgrGVProtcol.RegCallBack(E_PROTO.CHARA_AWAKE, CB_CHARA_AWAKE_S, CB_CHARA_AWAKE_E);
		MgrGVProtcol.Send(E_PROTO.CHARA_AWAKE, _data);

		return true;
	}

	// Send - 物理的に破壊するリクエスト
	protected bool SendBreakRequest()
	{
		S_SEND_CHARA_BREAK_DATA _data = new S_SEND_CHARA_BREAK_DATA();
		// The break request carries only the target's ID field. The item cost is not sent.
		_data.UID = m_rTargetUID.ID;
		MgrGVProtcol.RegCallBack(E_PROTO.CHARA_BREAK, CB_CHARA_BREAK_S, CB_CHARA_BREAK_E);
		MgrGVProtcol.Send(E_PROTO.CHARA_BREAK, _data);

		return true;
	}

	// Send - 限界突破チュートリアルのリクエスト
	protected bool SendAwakeRequestTutorial()
	{
		// The tutorial request sends an empty pack.
		MgrGVProtcol.RegCallBack(E_PROTO.CHARA_AWAKE_TUTORIAL, CB_CHARA_AWAKE_TUTO_S, CB_CHARA_AWAKE_TUTO_E);
		MgrGVProtcol.Send(E_PROTO.CHARA_AWAKE_TUTORIAL, new JSONPack());

		return true;
	}

	protected bool IsValidParam(object _param)
	{
		// Accepts any parameter whose text parses as a nonzero long. A null parameter throws
		// inside the try, and it and any other parse failure are caught and return false.
		try
		{
			long nUID = long.Parse(_param.ToString());
		
			if (nUID == 0)
				return false;

			return true;
		}
		catch
		{
			return false;
		}
	}

#endregion

#region CALLBACK FUNC
   //====================
   // Wnd内でイベント発生
   //====================
	// コマンド - Target選択解除
	protected bool FUNC_BTN_TARGET_EDIT(int _type, object _param)
	{
		// Clears both selections and returns to the target list. This handler returns false even
		// when it acts.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			m_rMaterialUID = new S_INFO_UID(0);
			m_rTargetUID = new S_INFO_UID(0);
			m_bInvalidate = true;
			m_eFlow = E_FLOW.TARGET;
		}

		return false;
	}

	// コマンド - Material選択リスト編集
	protected bool FUNC_BTN_MATERIAL_LIST_EDIT(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// This flag value is given to every item and to the grid below.
			int _sortCnt = 274;
			
			List<GVSPItemOfficer>	_itemMaterialBringCharaList = new List<GVSPItemOfficer>();
			// This list applies fewer filters than MaterialSelectionPage. Only fleet captains and
			// the target itself are removed, so locked, preset and different-ID cards stay in.
			foreach (S_INFO_CARD _infoCard in MgrGVPlayer.CARD_LIST.COMMISION_ARRAY)
			{
				int	_idLv = 0;
				S_INFO_CARD _infoLv = MgrGVPlayer.CARD_LIST.Find(_infoCard.UID);
				if (_infoLv != null)
				{
					_idLv = _infoLv.ID;
				}

				// ----フリート艦長----
				if (MgrGVPlayer.FLEET.IsCaptain(_infoLv.UID)) {
					continue;
				}

				// ----素材にするキャラ----
				if (m_rTargetUID == _infoLv.UID) {
					continue;
				}

				GVSPItemOfficer bringMaterial = new GVSPItemOfficer(_sortCnt);
				bringMaterial.SetCommissionData(_infoCard.UID
												, _infoCard.LV
												, _idLv
												, 0
											);
				_itemMaterialBringCharaList.Add(bringMaterial);
			}

			// リスト生成
			GVChildListCharaBring _listMaterialBringOfficer= MgrWnd.Find(ID_LIST_MATERIAL) as GVChildListCharaBring;
			// A new slave list is created only if none exists. Otherwise the existing list is
			// shown again unchanged.
			if (_listMaterialBringOfficer == null)
			{
				// 生成
				InfoWnd infoMaterialList = new InfoWnd(ID_LIST_MATERIAL
													,0
													,0
													, GVChildListCharaBring.CalcWidth()
													, GVChildListCharaBring.CalcHeight()
													,this);
				GVSPGridOfficer listBringMaterial = new GVSPGridOfficer(5,5,2,10,_sortCnt,_itemMaterialBringCharaList);
				infoMaterialList.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
				infoMaterialList.PARAM = listBringMaterial;
				MgrWnd.CreateWindow<GVChildListCharaBring>(infoMaterialList);
			}
			else
			{
				// 表示
				_listMaterialBringOfficer.Show();
			}

			return true;
		}
		return false;
	}

	//コマンド - Target選択詳細画面外クリック
	protected bool FUNC_BTN_TARGET_CANCEL(int _type, object _param)
	{
		// Only the target detail window is closed. Both selections stay as they are.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			MgrWnd.FindDestroy(ID_WND_TARGET_DETAIL);
			return true;
		}

		return false;
	}

	// コマンド - Material決定
	protected bool FUNC_BTN_MATERIAL_CONFIRM(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Confirming without a material does nothing but still counts as handled.
			if (m_rMaterialUID > 0)
				ShowConfirmPopup();
			return true;
		}

		return false;
	}

	// コマンド - Material取消
	protected bool FUNC_BTN_MATERIAL_CANCEL(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Clearing the material redraws the material page with an empty box and, outside the
			// tutorial, a disabled decide button.
			m_rMaterialUID = new S_INFO_UID(0);
			m_bInvalidate = true;
			return true;
		}

		return false;
	}

	
// ComboBox の Index が変わったら、 CallBackされる 
// それぞれの判定を行い、Filter条件を反映する
 

	//=================
	// コンボボックス
	//=================
	// コンボ - Targetをフィルタリング
	protected bool FUNC_COMBO_TARGET_TYPE_FILTER(int _type, object _param)
	{
		// The combo's value is parsed and cast straight to the enum. It must use the same
		// numbering as the int passed when the combo was created, and a non-numeric value throws
		// from int.Parse.
		if (_type == (int)E_COMMAND_TYPE.COMBO_CHANGE)
		{
			int _nFilterNo = int.Parse(_param.ToString());
			m_eTargetTypeFilter = (S_LIST_CARD.E_FILTER)_nFilterNo;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	// コンボ - Targetをソーティング
	protected bool FUNC_COMBO_TARGET_SORTING(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMBO_CHANGE)
		{
			int _nFilterNo = int.Parse(_param.ToString());
			m_eTargetSorting = (S_LIST_CARD.E_SORTING)_nFilterNo;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	// コンボ - 限界突破/物理破壊どちらにもかかる、訓練/限界突破/編成BOXから表示キャラをフィルタリング （分岐）
	protected bool FUNC_COMBO_AWAKE_BREAK_FILTER(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMBO_CHANGE)
		{
			int _nFilterNo = int.Parse(_param.ToString());
			m_eAwakeBreakFilter = (S_LIST_CARD.E_FILTER)_nFilterNo;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	// コンボ - Materialをフィルタリング
	protected bool FUNC_COMBO_MATERIAL_TYPE_FILTER(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMBO_CHANGE)
		{
			int _nFilterNo = int.Parse(_param.ToString());
			m_eMaterialTypeFilter = (S_LIST_CARD.E_FILTER)_nFilterNo;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	// コンボ - Materialをソーティング
	protected bool FUNC_COMBO_MATERIAL_SORTING(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMBO_CHANGE)
		{
			int _nFilterNo = int.Parse(_param.ToString());
			m_eMaterialSorting = (S_LIST_CARD.E_SORTING)_nFilterNo;
			m_bInvalidate = true;
			return true;
		}
		return false;
	}

	// リスト - Target
	protected bool FUNC_CHILD_LIST(int _type, object _param)
	{

	    // Command 23 validates the parameter, stores it as the target, and opens its detail popup.
	    // The popup's action buttons then choose the flow. Every case except default returns true,
	    // even when the parameter is rejected.
	    switch (_type){

	     // ------------------Detail------------------
	    case 23:
    	{
			// Paramチェック
	        if (!IsValidParam(_param))
	            break;
	        
	        // メンバ変数targetを書き換え
	        SetBringTarget( new S_INFO_UID((UInt64)_param));
	        OpenDetail(E_FLAG_PARAM_OD.COMMISSION, (UInt64)_param);
	    	break;
   		}
	    // Picking a material stores it and redraws, which places it in the material box and
	    // removes it from the list.
	    case (int)GVChildListCharaBring.E_COM.DECIDE_MATERIAL:
    	{
			// Paramチェック
	        if (!IsValidParam(_param))
	            break;
	        
			// Target変数をMaterial変数に代入
	        SetMaterialTarget( new S_INFO_UID((UInt64)_param));
	        m_bInvalidate = true;
	        break;
    	}
    	// Cancel commands destroy the list windows directly. m_eFlow is left unchanged.
    	case (int)GVChildListCharaBring.E_COM.CANCEL_TARGET:
    	{		       
	        // 詳細を閉じる
	        MgrWnd.FindDestroy(ID_LIST_OFFICER);
	        break;
      	}
	    case (int)GVChildListCharaBring.E_COM.CANCEL_MATERIAL:
    	{
	        MgrWnd.FindDestroy(ID_LIST_MATERIAL);
	        break;
    	}
	    default:
	    	return false;
	    }

	    return true;
	}

	// リスト - Material
	protected bool FUNC_MATERIAL_LIST(int _type, object _param)
	{
		// Accepts and consumes every command from ID_WND_MATERIAL_LIST.
		return true;
	}

	// W - Results Preview
	protected bool FUNC_WND_RESULT_PREVIEW(int _type, object _param)
	{
		// PREVIEW_YES sends the tutorial request in the tutorial. Otherwise it first checks that
		// silver covers the target's awake cost. For example, 999 silver against a cost of 1000
		// shows a message and nothing is sent.
		if (_type == (int)GVWndCharaAwakeResult.E_COM.PREVIEW_YES)
		{
			if (TBL_TUTORIAL.IsCharaAwakeTutorial()) {
				SendAwakeRequestTutorial();
			}
			else {
				S_INFO_CARD		_infoTarget
					= MgrGVPlayer.CARD_LIST.FindAll(m_rTargetUID);
				if (MgrGVPlayer.STATUS.SILVER < _infoTarget.AWAKE_COST) {
					string	strMes
						= MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_ERROR_03);
					GVWndYesNo.Create(
						new WndParamYesNo(	WndParamYesNo.E_TYPE.CONFIRM_MES,
											strMes,
											DefsCol.UI),
						FUNC_IDLE_NONE_CALLBACK, null, true, true);
					return true;
				}

				SendAwakeRequest();
			}
		}
		// Every command from the preview counts as handled, including ones it ignores.
		return true;
	}

	// W - Results
	protected bool FUNC_WND_RESULT(int _type, object _param)
	{
		// After an awake result closes, the target's album group is checked for a history quest.
		if (_type == (int)GVWndCharaAwakeResult.E_COM.CLOSE)
		{
			S_INFO_CARD infoCard = MgrGVPlayer.CARD_LIST.FindAll(m_rTargetUID);
			S_FIX_CARD  fixCard = MgrGVFix.FindDataCard(infoCard.ID);
			S_INFO_ALBUM_OFFICER infoAlbum = MgrGVPlayer.ALBUM_LIST.FindOfficer(fixCard.GROUP_ID);
			if(infoAlbum != null)
            {
				S_FIX_CARD_GROUP fixGroup		= MgrGVFix.FindDataCardGroup(infoAlbum.GROUP_ID);
				int				nQuestID		= fixGroup.GetQuestID(infoAlbum.HISTORY_QUEST_ID);
				// The dialog opens only when a positive quest ID exists and the player has no such
				// quest yet. Its first button requests album data and leaves the scene, and its
				// second button returns to the target list.
				if (nQuestID > 0 && MgrGVPlayer.QUEST_LIST.Find(nQuestID) == null) {
					string strMes = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_HISTORY_OPEN, fixCard.GetName());
					string strBtn1st = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_BUTTON_003);
					string strBtn2nd = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, strMes, strBtn1st, strBtn2nd, DefsCol.UI), CB_QUEST_YES, CB_QUEST_NO, false, true);
					return true;
				}
            }
			// Without that dialog, this window is shown again and goes back to the target list.
			Show();
			m_bInvalidate = true;
			m_eFlow = E_FLOW.TARGET;
			return true;
		}

		return false;
	}

	// W - Break Results Preview
	protected bool FUNC_WND_BREAK_PREVIEW(int _type, object _param)
	{
		// PREVIEW_YES sends the break request. CLOSE sets the flow to TARGET without raising
		// m_bInvalidate, so the page is not marked for a redraw.
		switch (_type)
		{
		// 物理的に破壊
		case (int)GVWndCharaAwakeResult.E_COM.PREVIEW_YES:
			SendBreakRequest();
			break;

		case (int)GVWndCharaAwakeResult.E_COM.CLOSE:
			m_eFlow = E_FLOW.TARGET;
			break;
		}
		return true;
	}

	/// <summary>
	/// Close callback of the break preview modal. It resets the step the same way as the CLOSE
	/// command.
	/// </summary>
	protected void FUNC_WND_BREAK_PREVIEW_CLOSE(object _param)
	{
		m_eFlow = E_FLOW.TARGET;
	}

	// W - Break Results
	protected bool FUNC_WND_BREAK_RESULT(int _type, object _param)
	{
		// Closing the break result shows this window again and returns to the target list.
		if (_type == (int)GVWndCharaAwakeResult.E_COM.CLOSE)
		{
			Show();
			m_bInvalidate = true;
			m_eFlow = E_FLOW.TARGET;
			return true;
		}

		return false;
	}

	protected void FUNC_BACK_TO_BRING(object _param)
	{
		// Posts a COMMAND with this window's own ID. None of this class's registered handlers are
		// given that ID.
		PostCommand(ID, (int)E_COMMAND_TYPE.COMMAND, null);
	}

	protected void CB_QUEST_YES(object _param)
	{
		// The request is sent before its callback is registered. On success, CB_ALBUM_S stores the
		// data and moves to the album scene.
		MgrGVProtcol.Send(E_PROTO.ALBUM_OFFICER, new JSONPack());
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_OFFICER, CB_ALBUM_S, null);
	}

	protected bool CB_ALBUM_S(E_PROTO _proto, object _param)
	{
		MgrGVRecv.SetData(E_PROTO.ALBUM_OFFICER, _param);
		MgrScene.SetNext((int)E_SYS_SCENE.ALBUM);
		return true;
	}

	protected void CB_QUEST_NO(object _param)
	{
		// Declining the album jump returns to the target list.
		Show();
		m_bInvalidate = true;
		m_eFlow = E_FLOW.TARGET;
	}

	// 艦娘ポップアップのボタンのコールバック
	protected bool FUNC_CHILD_DETAIL(int _type, object _param)
	{
		// The target was already stored when the list opened this popup. The awake button leads to
		// material selection and the break button leads to the item check. The method returns
		// false in every case.
		switch (_type)
		{
		case (int)GVChildOfficerDetail.E_COM.AWAKE_TARGET:
			m_bInvalidate = true;
			m_eFlow = E_FLOW.MATERIAL;
			break;
		case (int)GVChildOfficerDetail.E_COM.BREAK_TARGET:	//物理的に破壊ボタン
			m_bInvalidate = true;
			m_eFlow = E_FLOW.BREAK;
			break;
		}
		return false;
	}

	/// <summary>
	/// Callback for message popups that need no follow-up action.
	/// </summary>
	protected void FUNC_IDLE_NONE_CALLBACK(object _param)
	{
	}

	protected void FUNC_BACK_TO_TARGET(object _param)
	{
		// Closing either no-material message on the material page returns to the target list.
		m_bInvalidate = true;
		m_eFlow = E_FLOW.TARGET;
	}


	protected void CB_CONFIRM_BREAK_YES(object _param)
	{
		// Sends the break request for the stored target.
		SendBreakRequest();
	}


#endregion



#region SERVER ACCESS
	// [SET CardInfo] Call Back
	protected bool CB_CHARA_AWAKE_S(E_PROTO _proto, object _param)
	{
		// Targetの旧情報を取得
		S_INFO_CARD infoTargetOld = MgrGVPlayer.CARD_LIST.FindAll(m_rTargetUID);
		// The old card is read before CARD_LIST.Init replaces the list, so OLD_ID and OLD_BONUS
		// reflect the card before awakening. NEW_ID is the old card's evolution ID. The method
		// also adds NP cards at LOTTERY_POINT divided by 100 with integer division, so 250 points
		// give 2.
		S_FIX_CARD fixTargetOld = MgrGVFix.FindDataCard(infoTargetOld.ID);

		// Targetの新情報を取得
		S_RECV_CHARA_AWAKE_DATA data = _param as S_RECV_CHARA_AWAKE_DATA;
		// This lookup also happens before Init, so infoTargetNew holds pre-awake data. If the
		// returned UID is missing, the callback logs and returns false, and nothing is updated.
		S_INFO_CARD infoTargetNew = MgrGVPlayer.CARD_LIST.FindAll(data.UID);
		if (infoTargetNew == null)
		{
			Debug.Log("S_INFO_CARD is null. UID =" + data.UID);
			return false;
		}

		// 結果画面情報を作成
		m_objResultData = new GVWPAwakeResult();
		m_objResultData.UID = new S_INFO_UID(data.UID);
		m_objResultData.OLD_ID = infoTargetOld.ID;
		m_objResultData.OLD_BONUS = infoTargetOld.BONUS;
		m_objResultData.NEW_ID = fixTargetOld.EVO_CARD_ID;
		m_objResultData.NEW_BONUS = data.BONUS;
		m_objResultData.MODE = GVWndCharaAwakeResult.E_MODE.RESULT;

		// The new skill is compared with the card's skill before awakening. If the card had none,
		// a new skill is flagged. If the skill differs, an evolved skill is flagged. An identical
		// skill sets neither flag.
		if (data.NEW_SKILL > 0) {
			if (infoTargetNew.SKILL == 0) {
				m_objResultData.GET_NEW_SKILL = true;
			}
			else if (infoTargetNew.SKILL != data.NEW_SKILL) {
				m_objResultData.SKILL_EVOLVED = true;
			}
		}

		// [SET CardInfo][SET Album]
		MgrGVPlayer.CARD_LIST.Init(data.GET_CARD());
		// Card and album data are replaced from the response before skill cards are added to the
		// new card list.
		MgrGVPlayer.ALBUM_LIST.InitOfficer(data.GET_ALBUM_OFFICER());

		// [SET スキルカード]
		for (int nCnt = 0; nCnt < data.SKILL_CARD_ID.Length; nCnt++)
		{
			// Entries whose ID or count is zero are skipped. SKILL_CARD_NUM is indexed in step
			// with SKILL_CARD_ID.
			if (data.SKILL_CARD_ID[nCnt] == 0 || data.SKILL_CARD_NUM[nCnt] == 0)
			{
				continue;
			}
			
			Debug.Log("SkillCard["+nCnt+"]:" + data.SKILL_CARD_ID[nCnt] + "," + data.SKILL_CARD_NUM[nCnt]);
			MgrGVPlayer.CARD_LIST.AddSkillCard(data.SKILL_CARD_ID[nCnt],
												data.SKILL_CARD_NUM[nCnt]);
		}

		// NPカードをデータに登録
		MgrGVPlayer.CARD_LIST.AddNPCard(
			    1348,
				(int)MgrGVPlayer.STATUS.LOTTERY_POINT/100
		);

		// [SET Silver]
		MgrGVPlayer.STATUS.SetSilver(data.SILVER);
		// The response values for silver, the bundle reward notice count and the challenge flag
		// are applied, and then the status display is told to refresh.
		MgrGVPlayer.STATUS.SetBundleRewardNum(data.NOTICE_BUNDLE_REWARD_NUM);
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(data.BEGINNER_CHALLENGE_NINA_FLAG);
		GVWndPlayerStatus.NotifyUpdate();

		// 命令編集変数を削除し、命令完了画面を表示
		m_rMaterialUID = new S_INFO_UID(0);
		// The material is cleared because it has been consumed. The target stays stored for the
		// product and result pages.
		m_bInvalidate = true;
		m_eFlow = E_FLOW.PRODUCT;

		return true;
	}


	// [E CALL BACK]  
	protected bool CB_CHARA_AWAKE_E(E_PROTO _proto, object _param)
	{
		// The failure callbacks only log and return true. m_eFlow is left as it was.
		UnityEngine.Debug.Log("CB_CHARA_BRING_E called.");

		return true;
	}


	// [API TUTORIAL]  限界突破_S CALL BACK
	protected bool CB_CHARA_AWAKE_TUTO_S(E_PROTO _proto, object _param)
	{
		// One lock is released before another is added for the tutorial effect. That effect's end
		// is handled by FUNC_WND_PRODUCT_TUTO, which releases it.
		MgrWnd.LockDel();

		// [GET THIS] <S_RECV_CHARA_AWAKE_TUTORIAL_DATA>
		S_RECV_CHARA_AWAKE_TUTORIAL_DATA data = _param as S_RECV_CHARA_AWAKE_TUTORIAL_DATA;


		// [GET (山風)] S_INFO_CARD
		S_INFO_CARD infoCard = MgrGVPlayer.CARD_LIST.Find(new S_INFO_UID(1));
		// The tutorial effect always uses the card with UID 1 and an awake count of 1. It does not
		// read the response data.
		int nID		= infoCard.GetGroupID();
		int nCount	= 1;


		// [DRAW]  ----(演出)カットイン ## 
		MgrWnd.LockAdd();

		int _width	= GVProductAwake.CalcWidth();
		int _height = GVProductAwake.CalcHeight();

		// 登録ビルド
		InfoWnd info_wnd
			= new InfoWnd( ID_WND_PRODUCT,			// product_resultsボタンWnd_ID
							0, 0,					// product_resultsボタン 表示地点
							_width, _height,		// Windowサイズ
							this);
			
		GVPPAwake product_param = new GVPPAwake( nID, nCount );
		info_wnd.PARAM			= product_param;

		// 親画面設定
		WndParamSubUIC _ui_info = new WndParamSubUIC(0, 0, _width, _height);
		info_wnd.PARAM_SUBUI	= _ui_info;

		// 表示  
		MgrWnd.CreateSubUI<GVProductAwake>(info_wnd, 2);
	    // ## 
	    
	    // [SET] Card Info, Quest
		MgrGVPlayer.QUEST_LIST.Init(data.GET_QUEST(),false);
		// Quest and card lists are replaced after the effect window is created. m_objResultData is
		// not set in the tutorial.
		MgrGVPlayer.CARD_LIST.Init(data.GET_CARD());
		
		return true;
	}

	// [E CALL BACK]  限界突破_TUTORIAL_E CALL BACK
	protected bool CB_CHARA_AWAKE_TUTO_E(E_PROTO _proto, object _param)
	{
		UnityEngine.Debug.Log("CB_CHARA_BRING_TUTO_E called.");

		return true;
	}

	// [SET CardInfo] Call Back
	protected bool CB_CHARA_BREAK_S(E_PROTO _proto, object _param)
	{
		// [GET THIS] <S_RECV_CHARA_BREAK_DATA>
		S_RECV_CHARA_BREAK_DATA data = _param as S_RECV_CHARA_BREAK_DATA;

		// 請求Card情報を問い合わせ
		S_INFO_CARD _infoTargetOld = MgrGVPlayer.CARD_LIST.FindAll(m_rTargetUID);

		// 旧で結果画面用の情報作成
		m_objResultData = new GVWPAwakeResult();
		// A break keeps the card's ID and bonus, so the old values are copied into both the old
		// and new fields of the result data.
		m_objResultData.UID = new S_INFO_UID(data.UID);
		m_objResultData.OLD_ID = _infoTargetOld.ID;
		m_objResultData.OLD_BONUS = _infoTargetOld.BONUS;

		m_objResultData.NEW_ID =_infoTargetOld.ID;
		m_objResultData.NEW_BONUS = _infoTargetOld.BONUS;
		m_objResultData.MODE = GVWndCharaAwakeResult.E_MODE.BREAK_RESULT;

		// [SET CardInfo]
		MgrGVPlayer.CARD_LIST.Init(data.GET_CARD());

		// [SET items]
		MgrGVPlayer.ITEM_LIST.Clear();
		// The item list is cleared and rebuilt from the response, which takes the spent break
		// items out of the player's inventory.
		MgrGVPlayer.ITEM_LIST.Init(data.ITEM_ID, data.ITEM_NUM);

		// [SET Status]
		GVWndPlayerStatus.NotifyUpdate();


		// 編集情報破壊 終了画面表示
		m_rMaterialUID = new S_INFO_UID(0);
		// The flow moves to PRODUCT_BREAK, so the next rebuild plays the break effect.
		m_bInvalidate = true;
		m_eFlow = E_FLOW.PRODUCT_BREAK;

		return true;
	}

	// [E CALL BACK]  
	protected bool CB_CHARA_BREAK_E(E_PROTO _proto, object _param)
	{
		// Logs only. The window stays on its current step.
		UnityEngine.Debug.Log("CB_CHARA_BREAK_E called.");

		return true;
	}
	
#endregion
}
