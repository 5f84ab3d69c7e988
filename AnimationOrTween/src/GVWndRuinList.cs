/*
 * Builds a ruin dialog in one of three forms, chosen by the parameter's TYPE in OnCreate: a ruin
 * picker, a floor picker for one ruin, or an event floor picker driven by per-floor open and new
 * flags. Each builder adds labels, fills a GVChildListRuin child, registers list commands and ends
 * with MakeClose. Selecting a floor stores its level in m_nLevel and the builder's ruin in
 * m_nCurrentRuinID. The normal floor path confirms, plays a still event, then either builds a
 * local tutorial map or sends DIG_START. The event path checks and confirms a water cost, then
 * sends EVENT_CATE_DIG_START. Both reply callbacks initialise MgrGVDig and switch to the dig
 * scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

//----------------------------------------------------------------------
// 遺跡リスト
//----------------------------------------------------------------------
public class GVWndRuinList : WndBase {
	//-------------------------------------------------------
	// enum & const
	//-------------------------------------------------------
	public enum E_COM : int {
		/// <summary>
		/// The values after INVALID number on from 22, so CLOSE is 23 and UPDATE is 24. These are
		/// posted to this window's own ID through PostCommand.
		/// </summary>
		INVALID = 22,

		CLOSE,
		UPDATE,
	}

	/// <summary>
	/// Sets the visible row count and the minimum item count for the ruin picker. Shorter lists are
	/// padded with dummy rows whose value is 0.
	/// </summary>
	protected const int	MAX_RUIN_ROW = 3;	// 最大遺跡行数
	/// <summary>
	/// Sets the same row count and padding target for the normal floor picker.
	/// </summary>
	protected const int	MAX_LEVEL_ROW = 5;	// 最大レベル行数

	//----------------------------------------------------------------------
	// member
	//----------------------------------------------------------------------
	int m_nCurrentRuinID;
	/// <summary>
	/// The selection handlers set m_nLevel, and the send paths read it. m_nCurrentRuinID is set
	/// only by the two floor builders. A value of 0 marks a padding row.
	/// </summary>
	int m_nLevel;

	/// <summary>
	/// Each instance takes fresh IDs from MgrWnd when it is constructed. These IDs tie child
	/// windows to the handlers registered with RegCommand.
	/// </summary>
	protected int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	protected int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
	/// <summary>
	/// The still event emitted in FUNC_DIG_YES uses this ID, so FUNC_WND_PRODUCT, registered under
	/// it, receives PRODUCT_END.
	/// </summary>
	protected int ID_PRODUCT_DIG = MgrWnd.GetNewWindowID();

	//----------------------------------------------------------------------
	// method
	//----------------------------------------------------------------------
	//
	//
	public GVWndRuinList() : base() {
	}

	//
	//
	public void Start() {
		base.Start();
	}

	//
	//
	public void Update() {
		base.Update();
	}

	//
	//
	public override void OnCreate() {
		// Any TYPE other than RUIN_SELECT and EVENT_CATE_LEVEL_SELECT falls through to the normal
		// floor list. The DIG_START callback is registered for every type. The
		// EVENT_CATE_DIG_START callback is registered only by the event builder, and only in DIG
		// call mode.
		var	rParam = GetParam<GVWPRuinList>();

		if (rParam.TYPE == E_LIST_RTS.RUIN_SELECT) {

			//------------------------
			// 遺跡選択
			//------------------------
			CreateRuinSelectList(rParam);

		} else if (rParam.TYPE == E_LIST_RTS.EVENT_CATE_LEVEL_SELECT) {

			//------------------------
			// 感染漏出：フロア選択
			//------------------------
			CreateEventCateLevelSelectList(rParam);

		} else {

			//------------------------
			// フロア選択
			//------------------------
			CreateRuinLevelSelectList(rParam);

		}

		//
		MgrGVProtcol.RegCallBack(E_PROTO.DIG_START, CB_DIG_START_S);

		//
		base.OnCreate();
	}

	/// <summary>
	/// 幅計算
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth() {
		// Returns a fixed 400 whatever the type. MakeClose uses the typed overload instead.
		int result = 400;

		return result;
	}

	/// <summary>
	/// 高さ計算
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight() {
		int result = 400;
		return result;
	}

	/// <summary>
	/// 幅計算
	/// </summary>
	/// <returns></returns>
	public static int CalcWidth(E_LIST_RTS _eType) {
		// Every branch returns 438, so the width is the same for all three list types.
		if (_eType == E_LIST_RTS.RUIN_SELECT) {
			return 438;
		}
		else if (_eType == E_LIST_RTS.EVENT_CATE_LEVEL_SELECT) {
			return 438;
		}
		else {
			return 438;
		}
	}

	/// <summary>
	/// 高さ計算
	/// </summary>
	/// <returns></returns>
	public static int CalcHeight(E_LIST_RTS _eType) {
		// Heights are 483 for the ruin picker, 423 for the event floor picker and 503 otherwise.
		// MakeClose places the close button from this value, so changing it moves the button.
		if (_eType == E_LIST_RTS.RUIN_SELECT) {
			return 483;
		}
		else if (_eType == E_LIST_RTS.EVENT_CATE_LEVEL_SELECT) {
			return 423;
		}
		else {
			return 503;
		}
	}

	/// <summary>
	///  共通ボタンマージン
	/// </summary>
	public static int CalcBtnMargin() {
		int nBtnHeight = MgrGVAtlas.HeightBtn((int)E_SYS_BTN.GENERIC_DECO);
		// Returns the decorated button's atlas height less 4; a 40-pixel button gives 36.
		return nBtnHeight - 4;
	}

	/// <summary>
	/// ランダム遺跡像の作成
	/// </summary>
	/// <param name="_rParam"></param>
	protected void CreateRuinSelectList(GVWPRuinList _rParam) {
		// nRuinX/nRuinY place the caption label and nCaptionX/nCaptionY place the list window. The
		// disconnection alert goes at (27,360).
		int nRuinX = 27;
		int nRuinY = 26;
		int nCaptionX = 27;
		int nCaptionY = 66;

		int nMesX = 27;
		int nMesY = 360;

		// 遺跡情報
		int nRuinID = MgrGVPlayer.FLEET.POINT_ID;

		// キャプション
		string sCaption = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_SELECT_RUIN);
		// リプレイ時にキャプション変更
		if (_rParam.CALL == E_LIST_RCS.DEPT) {
			// In DEPT call mode the ruin list is keyed by the parameter's POINT_ID rather than the
			// fleet's current point.
			nRuinID = _rParam.POINT_ID;
			sCaption = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ADV_INFO_CHOICE_RUIN);
		}

		//--------------------------------------------------
		// 遺跡リスト取得
		List<S_FIX_RUIN_BASE> rRuinList = MgrGVPlayer.RUIN_LIST.GetEnableExploreList(nRuinID);
		// An empty list returns before anything is created, including the close button.
		if (rRuinList.Count == 0) {
			// 存在しないので終了
			return;
		}

		// キャプション
		InfoWndLbl rInfoLbl = new InfoWndLbl(sCaption, DefsCol.UI, nRuinX, nRuinY, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rInfoLbl);

		// グループ
		int nRuinGroup = 0x00000001;

		//---------------------
		// 遺跡リスト
		//---------------------
		List<GVSPItemRuin> pBtnList = new List<GVSPItemRuin>();
		// A ruin is shown only if the player has info for it and the fix table has a row for its
		// current level. A miss on either check drops the ruin with no placeholder.
		foreach (S_FIX_RUIN_BASE rRuinBase in rRuinList) {
			//---------------------------------
			// 遺跡情報
			//
			// 遺跡基礎データから探索した遺跡IDでレベルに合ったデータを引けるようにする。
			S_INFO_RUIN rInfo = MgrGVPlayer.RUIN_LIST.GetInfoRuin(rRuinBase.ID);
			if(rInfo == null) {
				continue;
			}

			// 遺跡基礎情報
			S_FIX_RUIN rData = MgrGVFix.GetArrayRuin().FindByRuinIDAndLV(rInfo.ID, rInfo.GetLevel());
			if (rData == null) {
				continue;
			}

			// Real rows carry the ruin base ID, and padding rows carry 0. FUNC_CHILD_RUIN ignores
			// a selection whose parsed value is 0.
			GVSPItemRuin pBtnInfo = new GVSPItemRuin(rRuinBase.ID, nRuinGroup);
			// Shows the base name together with the level-specific name and the player's progress.
			pBtnInfo.SetRuinInfo(rRuinBase.CGID, rRuinBase.NAME, rData.NAME, rInfo.PROGRESS);
			pBtnList.Add(pBtnInfo);
		}

		//------------------------
		// ダミーのデータで最低限リストを埋める(必要なら)
		for (int i = pBtnList.Count; i < MAX_RUIN_ROW; i++) {
			// With one valid ruin, two dummies are added to make three rows. With four or more
			// ruins, nothing is added.
			GVSPItemRuin pBtnInfo = new GVSPItemRuin(0,nRuinGroup);
			pBtnList.Add(pBtnInfo);
		}

		// リスト
		int nX = GVChildListRuin.CalcWidth(nRuinGroup);
		// The list is sized for MAX_RUIN_ROW rows, but GVSPListRuin receives the full item count,
		// which can be larger.
		int nY = GVChildListRuin.CalcHeight(MAX_RUIN_ROW, nRuinGroup);
		MgrWnd.CreateWindow<GVChildListRuin>(new InfoWnd(ID_CHILD_LIST, nCaptionX, nCaptionY, nX, nY, this) {
			PARAM = new GVSPListRuin(MAX_RUIN_ROW, pBtnList.Count, pBtnList, nRuinGroup)
		});

		// コマンド登録
		RegCommand(ID_CHILD_LIST, FUNC_CHILD_RUIN);

		//---------------------
		// 注意
		if (_rParam.CALL != E_LIST_RCS.DEPT) {
			// The disconnection alert is omitted in DEPT call mode.
			string sMes = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_ALERT_DISCONNECTION);
			GVWndTextArea.CreateFunc(new InfoWndLbl(sMes, DefsCol.UI, nMesX, nMesY, MgrSystem.FS_W16, this) {
				PARAM = new GVWPTextArea(19, -20)
			});
		}

		//--------------------------------------------------
		// 閉じるボタン
		MakeClose();
	}

	/// <summary>
	/// 遺跡のレベル別リストの作成
	/// </summary>
	/// <param name="_rParam"></param>
	protected void CreateRuinLevelSelectList(GVWPRuinList _rParam) {
		//=====================
		// 引数の遺跡IDから遺跡情報を引いてくるようにする。
		S_INFO_RUIN rInfo = MgrGVPlayer.RUIN_LIST.GetInfoRuin(_rParam.RUIN_ID);
		// Both the player's ruin info and the base data must exist. Otherwise the method returns
		// with nothing drawn and no close button.
		if (rInfo == null) {
			return;
		}

		// 遺跡基礎情報
		S_FIX_RUIN_BASE rRuinData = MgrGVFix.FindDataRuinBase(_rParam.RUIN_ID);
		if(rRuinData == null) {
			// 存在しないので終了
			return;
		}

		// Stored only after both checks pass. The dig handlers later look up floors and fill the
		// DIG_START request with this ID.
		m_nCurrentRuinID = _rParam.RUIN_ID;

		int nCaptionX = 26;
		int nCaptionY = 25;
		int nRuinX = 26;
		int nRuinY = 65;

		int nListX = 26;
		int nListY = 166;

		// キャプション
		string sCaption = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG_SELECT_LEVEL);
		// リプレイ時にキャプション変更
		if (_rParam.CALL == E_LIST_RCS.DEPT) {
			sCaption = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_ADV_INFO_RUIN);
		}

		// キャプション
		InfoWndLbl rInfoLbl = new InfoWndLbl(sCaption, DefsCol.UI, nCaptionX, nCaptionY, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rInfoLbl);

		//---------------------
		// 遺跡
		//---------------------
		int nRuinGroup = 0x10000000 | 0x00000004;
		// Combines group bit 4 with the 0x10000000 bit, the same bit the floor loop below sets on
		// floors whose required attack exceeds the fleet's.
		GVSPItemRuin pRuinInfo = new GVSPItemRuin(_rParam.RUIN_ID, nRuinGroup);
		// Progress counts only fully cleared levels: at level 3 of 5 this is (3-1)*100/5 = 40.
		int nProgress = (rInfo.GetLevel() - 1) * 100 / rRuinData.MAX_LEVEL;
		// The formula can never reach 100, so level 5 at 100% progress is forced to 100.
		if(rInfo.GetLevel() == 5 && rInfo.PROGRESS == 100) {
			// 末制覇ならユーザー情報で置き換えて100%にする
			nProgress = 100;
		}
		// The header row passes an empty level name, together with the computed progress rather
		// than the raw PROGRESS.
		pRuinInfo.SetRuinInfo(rRuinData.CGID, rRuinData.NAME, string.Empty, nProgress);
		int nRuinX2 = GVSelItemRuin.CalcWidth(nRuinGroup);
		int nRuinY2 = GVSelItemRuin.CalcHeight(nRuinGroup);
		// The header window gets a new ID that is not kept, so nothing here finds it again.
		MgrWnd.CreateWindow<GVSelItemRuin>(new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, nRuinX, nRuinY, nRuinX2, nRuinY2, this) {
			PARAM = pRuinInfo
		});


		//---------------------
		// フロアリスト
		//---------------------
		// グループ
		int nLevelGroup = 0x00000002;

		// 上限の階の攻撃力
		int nLimitAp = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.AP, true);

		// With the player at level 3, this loop adds rows for levels 3, 2 and 1 in that order.
		List<GVSPItemRuin> pLevelList = new List<GVSPItemRuin>();
		// Floors are listed from the current level down to 1, so the current floor is first and
		// only it shows partial progress; every lower floor shows 100.
		for (int i = rInfo.GetLevel(); i > 0; i--) {
			// A level with no fix row is skipped, so the list can have gaps before the trailing
			// padding.
			S_FIX_RUIN rData = MgrGVFix.GetArrayRuin().FindByRuinIDAndLV(rInfo.ID, i);
			if (rData == null) {
				continue;
			}

			//----------------------------------
			// 上限チェック
			//
			int nFlag = nLevelGroup;				// フラグ
			int nReferFlagNum = 0;					// チェック用の値：必要攻撃力  ※必要なければ 0設定

			// A floor whose required attack exceeds the fleet's total is flagged with 0x10000000
			// and carries that requirement for display; otherwise the value stays 0.
			if (rData.REQUIRE_AP > nLimitAp) {
				nReferFlagNum = rData.REQUIRE_AP;
				nFlag |= 0x10000000;
			}
			// 情報作成
			GVSPItemRuin pInfo = new GVSPItemRuin(i, nFlag);
			int nProcess = 100;
			// Only the current level shows the player's PROGRESS. Cleared floors below it always
			// report 100.
			if (i == rInfo.GetLevel()) {
				nProcess = rInfo.PROGRESS;
			}

			// 情報設定
			pInfo.SetLevelInfo(i, rData.NAME, nProcess, nReferFlagNum);
			pLevelList.Add(pInfo);
		}

		// ダミーのデータで最低限リストを埋める(必要なら)
		for (int i = pLevelList.Count; i < MAX_LEVEL_ROW; i++) {
			// At level 3, three real rows are followed by two dummies to reach MAX_LEVEL_ROW.
			GVSPItemRuin pInfo = new GVSPItemRuin(0, nLevelGroup);
			pLevelList.Add(pInfo);
		}

		// s is the list width and x is its height, here for five rows.
		int s = GVChildListRuin.CalcWidth(nLevelGroup);
		int x = GVChildListRuin.CalcHeight(MAX_LEVEL_ROW, nLevelGroup);
		MgrWnd.CreateWindow<GVChildListRuin>(new InfoWnd(ID_CHILD_LIST, nListX, nListY, s, x, this) {
			PARAM = new GVSPListRuin(MAX_LEVEL_ROW, pLevelList.Count, pLevelList, nLevelGroup)
		});

		// コマンド登録
		// 調査/発掘
		if (_rParam.CALL == E_LIST_RCS.DIG) {
			// 調査/発掘選択RCS
			RegCommand(ID_CHILD_LIST, FUNC_CHILD_DIG);

			// アイテム使用ウィンドウ
			RegCommand(ID_PRODUCT_DIG, FUNC_WND_PRODUCT);
		}

		//--------------------------------------------------
		// 閉じるボタン
		MakeClose();
	}

	/// <summary>
	/// 感染漏出遺跡の作成
	/// </summary>
	/// <param name="_rParam"></param>
	protected void CreateEventCateLevelSelectList(GVWPRuinList _rParam) {
		//-----------------------------
		// 基本データ類
		S_FIX_ARRAY_EVENT_CATE_DIG_RUIN rRuinLevelArray = MgrGVFix.GetArrayEventCateDigRuin();
		// A missing event table returns before any child or close button is created.
		if(rRuinLevelArray == null) {
			return;
		}

		// This list, OPEN_FLAG and NEW_FLAG are all read by the same index i. The displayed floor
		// number and row value are i+1.
		List<S_FIX_EVENT_CATE_DIG_RUIN> rRuinLevelList = rRuinLevelArray.GetRuinLevelList(_rParam.RUIN_ID);
		if(rRuinLevelList.Count <= 0) {
			return;
		}


		//-----------------------------
		m_nCurrentRuinID = _rParam.RUIN_ID;

		//-----------------------------
		// 定数定義
		const int _rui_size				= 64;
		// These layout constants are copied into locals below before use.
		const int _rui_padding_x		= 26;
		const int _rui_padding_y		= 25;
		const int _nam_lbl_padding_x	= 116;
		const int _nam_lbl_padding_y	= 25;
		const int _mes_lbl_padding_x	= 26;
		const int _mes_lbl_padding_y	= 126;
		const int _flr_list_padding_x	= 26;
		const int _flr_list_padding_y	= 166;

		//-----------------------------
		// 遺跡基礎情報
		S_FIX_RUIN_BASE rRuinData = MgrGVFix.FindDataRuinBase(_rParam.RUIN_ID);
		if(rRuinData == null) {
			return;
		}

		//-----------------------------
		// 遺跡画像アイコン表示
		int rui_size		= _rui_size;
		int rui_padding_x	= _rui_padding_x;
		int rui_padding_y	= _rui_padding_y;
		// Draws the ruin CG as a 64x64 still at (26,25). The name label starts at x 116, to the
		// right of it.
		GVWndFStill.CreateFunc(new IWDiscoverySpr(MgrWnd.GetNewWindowID(), rRuinData.CGID, rui_padding_x, rui_padding_y, rui_size, rui_size, this) {
			PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0)
		});

		//-----------------------------
		// 遺跡名ラベル表示
		int nam_lbl_padding_x = _nam_lbl_padding_x;
		int nam_lbl_padding_y = _nam_lbl_padding_y;
		InfoWndLbl rNameLabelInfo = new InfoWndLbl(rRuinData.NAME, DefsCol.UI, nam_lbl_padding_x, nam_lbl_padding_y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rNameLabelInfo);

		//-----------------------------
		// メッセージ表示
		int mes_lbl_padding_x = _mes_lbl_padding_x;
		int mes_lbl_padding_y = _mes_lbl_padding_y;
		string sMessageLabel = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_FLOOR_SELECT_MESSAGE_01);
		InfoWndLbl rMessageLabelInfo = new InfoWndLbl(sMessageLabel, DefsCol.UI, mes_lbl_padding_x, mes_lbl_padding_y, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rMessageLabelInfo);

		//-----------------------------
		// フロアリスト表示
		int flr_list_padding_x	= _flr_list_padding_x;
		int flr_list_padding_y	= _flr_list_padding_y;
		// The block below fills this value, and the trailing message then uses it for its y
		// position. For example, 166 plus the list height plus 10.
		int flr_list_height		= 0;
		{
			//-----------------------------
			// グループ
			int nLevelGroup = 8;

			//-----------------------------
			// フロアリスト作成
			List<GVSPItemRuin> pLevelList = new List<GVSPItemRuin>();
			for (int i = 0; i < rRuinLevelList.Count; i++) {
				// フロア開放条件
				S_FIX_EVENT_CATE_DIG_RUIN rDigRuinData = rRuinLevelList[i];

				// Floors without an entry in both flag arrays are skipped entirely, so a short or
				// null array hides floors rather than showing them locked.
				if (_rParam.OPEN_FLAG == null || i >= _rParam.OPEN_FLAG.Length) {
					continue;
				}
				if (_rParam.NEW_FLAG == null || i >= _rParam.NEW_FLAG.Length) {
					continue;
				}

				//-----------------------------
				// フラグ
				bool bIsOpen	= _rParam.OPEN_FLAG[i] > 0 ? true : false;
				// Any positive flag value counts as set.
				bool bIsNew		= _rParam.NEW_FLAG[i] > 0 ? true : false;

				//-----------------------------
				// グループフラグ
				int nFlag = nLevelGroup;
				// A floor that is not open gets the 0x10000000 bit in its group flag.
				if(bIsOpen == false) {
					// 開放されていない
					nFlag |= 0x10000000;
				}

				//-----------------------------
				// バー用テキスト
				string sText = string.Empty;

				//-----------------------------
				// 開放条件に応じてテキスト作成
				if(rDigRuinData.REQUIRE_TYPE == 1) {
					// 条件なし
					sText = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NOTHING);
				}
				else if(rDigRuinData.REQUIRE_TYPE == 2) {
					// 先行フロア制覇条件あり
					sText = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_FLOOR_CONDITION_01, rDigRuinData.REQUIRE);
				}
				else if(rDigRuinData.REQUIRE_TYPE == 3) {
					// REQUIRE_TYPE 3 uses the second condition text with REQUIRE. Types other than
					// 1, 2 and 3 leave sText empty.
					sText = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_FLOOR_CONDITION_02, rDigRuinData.REQUIRE);
				}

				//-----------------------------
				//-----------------------------
				// バー領域用テキスト
				//-----------------------------
				//-----------------------------
				// 制覇状況
				string sLabel = string.Empty;
				// An open floor reads as the floor count, fifteen space messages, then the clear
				// text. A locked floor reads as the floor count, one space, the condition heading,
				// then sText.
				if(bIsOpen == true) {
					// 開放されていたら
					sLabel = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_FLOOR_COUNT, i + 1)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_FLOOR_CONDITION_CLEAR);
				}
				else {
					// 開放されていなければ
					sLabel = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_FLOOR_COUNT, i + 1)
						+ MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_SPACE)
						+ MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_FLOOR_CONDITION)
						+ sText;
				}

				//-----------------------------
				// 情報作成
				GVSPItemRuin pInfo = new GVSPItemRuin(i + 1, nFlag);

				// 情報設定
				pInfo.SetLevelInfo(i + 1, sLabel, bIsNew);
				// Unlike the other lists, this one gets no padding rows. The row count is the
				// number of floors that had entries in both flag arrays.
				pLevelList.Add(pInfo);
			}

			//-----------------------------
			int maxRow = 3;
			int s = GVChildListRuin.CalcWidth(nLevelGroup);
			// The list is sized for three rows and is placed 166 pixels down the window.
			flr_list_height = GVChildListRuin.CalcHeight(maxRow, nLevelGroup);
			MgrWnd.CreateWindow<GVChildListRuin>(new InfoWnd(ID_CHILD_LIST, flr_list_padding_x, flr_list_padding_y, s, flr_list_height, this) {
				PARAM = new GVSPListRuin(maxRow, pLevelList.Count, pLevelList, nLevelGroup)
			});

			// 調査/発掘
			if (_rParam.CALL == E_LIST_RCS.DIG) {
				// 調査/発掘選択RCS
				RegCommand(ID_CHILD_LIST, FUNC_CHILD_EVENT_CATE_DIG);
				// Reply handling for the event dig is registered here, only when floor selection
				// can start a dig.
				MgrGVProtcol.RegCallBack(E_PROTO.EVENT_CATE_DIG_START, CB_EVENT_CATE_DIG_START_S);
			}
		}

		//-----------------------------
		// 追加メッセージ表示
		{
			//-----------------------------
			// 位置
			int mes2_lbl_padding_x = flr_list_padding_x;
			// The second message sits 10 pixels under the floor list, whose height depends on
			// maxRow.
			int mes2_lbl_padding_y = flr_list_padding_y + flr_list_height + 10;

			//-----------------------------
			// 文言
			string sMessageLabel2 = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_RUIN_FLOOR_SELECT_MESSAGE_02);

			//-----------------------------
			// 情報
			InfoWndLbl rMessageLabelInfo2 = new InfoWndLbl(sMessageLabel2, DefsCol.UI, mes2_lbl_padding_x, mes2_lbl_padding_y, MgrSystem.FS_W16, this);

			//-----------------------------
			// 生成
			MgrWnd.CreateLbl(rMessageLabelInfo2);
		}

		//--------------------------------------------------
		// 閉じるボタン
		MakeClose();
	}

	/// <summary>
	/// 閉じるボタンの生成
	/// </summary>
	protected void MakeClose() {
		var	rParam = GetParam<GVWPRuinList>();
		// The button x is the typed width less 1.25 times the button's atlas width. With a width
		// of 438 and an 80-pixel button this gives 438 − 100 = 338.
		int	nWid = CalcWidth(rParam.TYPE);
		int	nBtnWid = MgrGVAtlas.WidthBtn((int)E_SYS_BTN.GENERIC_DECO);		// Base画像に依存するので気を付けること
		int	nY = GVWndComBtn.ComY(CalcHeight(rParam.TYPE));

		nBtnWid = (int)(nBtnWid * 1.25f);

		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nWid - nBtnWid, nY, 0, 0, this) {
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE))
		});

		// コマンド登録
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
	}

	/// <summary>
	/// 終了ボタン
	/// </summary>
	/// <param name="_type">コールバックタイプ</param>
	/// <param name="_param">イベントパラメータ</param>
	/// <returns>このウィンドウ内でイベントを吸収したらtrue</returns>
	protected bool FUNC_BTN_CLOSE(int _type, object _param) {
		// Only COMMAND is handled and absorbed. Every other type returns false so it passes on.
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			// The window lock is released before destroying so input is not left blocked.
			MgrWnd.LockDel();
			Destroy();

			var rParam = GetParam<GVWPRuinList>();
			// When opened from a departure, closing sends the replay-back command to the parent
			// move window.
			if(rParam.CALL == E_LIST_RCS.DEPT) {
				PostCommand(ID, (int)E_COM.CLOSE, null);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// 子リストからのコマンド(遺跡選択)
	/// </summary>
	/// <param name="_type">コマンド</param>
	/// <param name="_param">引数</param>
	/// <returns>コマンドを受け取ったらtrue</returns>
	protected bool FUNC_CHILD_RUIN(int _type, object _param) {
		//-------------------------------------------
		// リストから指定
		//-------------------------------------------
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT) {
			// The pushed row's value arrives as an object and is parsed; 0 identifies a padding
			// row.
			var nCallbackedCgID = int.Parse(_param.ToString());
			if(nCallbackedCgID == 0) {
				// 空は処理しない
				return true;
			}

			//----------------
			// セレクトリスト作成
			PostCommand(ID, (int)GVWndRuinList.E_COM.UPDATE, nCallbackedCgID);
		}
		// Returns true for every command type, so all list events stop here.
		return true;
	}
	/// <summary>
	/// 子リストからのコマンド(フロア選択)
	/// </summary>
	/// <param name="_type">コマンド</param>
	/// <param name="_param">引数</param>
	/// <returns>コマンドを受け取ったらtrue</returns>
	protected bool FUNC_CHILD_DIG(int _type, object _param) {
		//-------------------------------------------
		// リストから指定
		//-------------------------------------------
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT) {
			// The parsed value is stored before the 0 check, so selecting a padding row overwrites
			// the previous level with 0.
			m_nLevel = int.Parse(_param.ToString());

			// 空は処理しない
			if (m_nLevel == 0) return true;

			// チュートリアル項目クリア時のみはい/いいえウィンドウを飛ばす
			if (TBL_TUTORIAL.IsDigTutorial() == true) {
				// そのまま次へ
				this.FUNC_DIG_YES(null);
			}
			else {

				//----------------
				// 確認に移行
				// 遺跡の名前とフロア
				S_FIX_RUIN rRuinData = MgrGVFix.GetArrayRuin().FindByRuinIDAndLV(m_nCurrentRuinID, m_nLevel);

				// A level with no fix row returns false without showing a confirmation.
				if (rRuinData == null) return false;

				string sYN = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_DIG__SELECT_LEVEL_CHECK, rRuinData.NAME);

				//----------------
				// 確認ウィンドウ作成
				WndParamYesNo pYN = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, sYN, DefsCol.UI);
				// Answering yes calls FUNC_DIG_YES. This is the same path the tutorial branch
				// takes directly.
				GVWndYesNo.Create(pYN, FUNC_DIG_YES);
			}
		}
		return true;
	}

	//-------------
	protected void FUNC_DIG_YES(object _param) {
		// ウィンドウロック
		MgrWnd.LockAdd();

		// Locks window input and then emits the dig still event under ID_PRODUCT_DIG, whose
		// PRODUCT_END is handled by FUNC_WND_PRODUCT.
		GVProductStillEvent.Emit(ID_PRODUCT_DIG, this, (int)E_SYS_STILL_EVENT.DIG);
	}

	//
	protected bool FUNC_WND_PRODUCT(int _type, object _param) {
		// When the still event ends, its window is destroyed. The tutorial case then builds a
		// local map, and the other case sends the request.
		if(_type == (int)GVProductBase.E_COM.PRODUCT_END) {
			//________________________________________________________________
			// 探索開始

			// ウィンドウ破棄
			MgrWnd.FindDestroy(ID_PRODUCT_DIG);

			// チュートリアルチェック
			if (TBL_TUTORIAL.IsDigTutorial() == true) {
				// チュートリアル項目クリアできて無い場合はチュートリアル用マップ作成
				this.CreateTutorialMap(m_nCurrentRuinID, m_nLevel);
			}
			else {
				//----------
				// プロトコル作成
				S_SEND_DIG_START_DATA data = new S_SEND_DIG_START_DATA();
				// Uses the ruin stored by CreateRuinLevelSelectList and the level stored by
				// FUNC_CHILD_DIG.
				data.RUIN_ID = m_nCurrentRuinID;
				// The level is narrowed to a byte for the protocol, so it must stay within 0 to
				// 255.
				data.LV = (byte)m_nLevel;

				// 通信開始
				MgrGVProtcol.Send(E_PROTO.DIG_START, data);
			}

			//
			return true;
		}
		return false;
	}

	//
	protected bool CB_DIG_START_S(E_PROTO _proto, System.Object _param) {
		// Takes the server reply through the same two steps that CreateTutorialMap ends with:
		// initialise the dig manager, then set the next scene.
		S_RECV_DIG_START_DATA rData = _param as S_RECV_DIG_START_DATA;

		// 発掘シーン初期化
		MgrGVDig.Inst.Init(rData);

		// シーン変更
		MgrScene.SetNext((int)E_SYS_SCENE.DIG);

		return true;
	}

	// チュートリアル用マップ作成
	private void CreateTutorialMap(int nRuinID, int nLevel) {
		// 遺跡データ取得
		S_FIX_RUIN rRuinData = MgrGVFix.GetArrayRuin().FindByRuinIDAndLV(nRuinID, nLevel);
		// Either failed lookup logs an error and returns, so the scene does not change.
		if(rRuinData == null) {
			Debug.LogError("critical_error.");
			return;
		}

		// マップタイプ取得
		S_FIX_RUIN_MAP rRuinMapData = MgrGVFix.FindDataRuinMap(rRuinData.MAP_TYPE);
		if(rRuinMapData == null) {
			Debug.LogError("critical_error.");
			return;
		}

		//----------
		// プロトコル作成
		S_RECV_DIG_START_DATA rData = new S_RECV_DIG_START_DATA();

		//------------------
		// データ設定

		// 残発掘回数
		rData.DIG_MAP_COUNTER = (byte)6;

		// ID
		rData.RUIN_ID = rRuinData.ID;

		// データ数
		int num = rRuinMapData.BLOCK_NUM;

		//--------------------------
		// マップ
		rData.DIG_MAP_ID = new ushort[num];
		// These four arrays are parallel and indexed by map block, each BLOCK_NUM long.
		rData.DIG_MAP_HINT = new byte[num];
		rData.DIG_MAP_TYPE = new byte[num];
		rData.DIG_MAP_RESULT = new ushort[num];

		// Every block gets ID 1 and zero for hint, type and result, so the tutorial map is
		// uniform.
		for(int i=0; i<num; i++) {
			//----------------
			// ブロック情報

			// ミノ(00:無 01:銅(底) 02:銅(上添) 03:銅(中棒) 04:銅(下留) 05:銅(縦) 06:銅(横) 07:銅(ぶつ切り)
			//      08:銀(底) 09:銀(上添) 10:銀(中棒) 11:銀(下留) 12:銀(縦) 13:銀(横) 14:銀(ぶつ切り)
			//      15:金(底) 16:金(上添) 17:金(中棒) 18:金(下留) 19:金(縦) 20:金(横) 21:金(ぶつ切り)
			//      22:黒 23:白 24:緑 25:紫 26:桃目 27:紅目) 
			rData.DIG_MAP_ID[i]			= (ushort)1;

			// ヒント(0:無 1:空白 2:本体 3:空白&本体)
			rData.DIG_MAP_HINT[i]		= (byte)0;

			// ミノの種類(00:無しor正解. 01:銅縦 02:銅横 03:銅ぶつ切り 04:銀縦 05:銀横 06:銀ぶつ切り 07:金縦 08:金横 09:金ぶつ切り)
			rData.DIG_MAP_TYPE[i]		= (byte)0;

			// ミノを削った時の結果(0:変わらない, 1:正解, 2:00:銅(底) 02:銅(上添) 03:銅(中棒) 04:銅(下留) 05:銅(縦) 06:銅(横) 07:銅(ぶつ切り)
			//      08:銀(底) 09:銀(上添) 10:銀(中棒) 11:銀(下留) 12:銀(縦) 13:銀(横) 14:銀(ぶつ切り)
			//      15:金(底) 16:金(上添) 17:金(中棒) 18:金(下留) 19:金(縦) 20:金(横) 21:金(ぶつ切り)
			//      22:黒 23:白 24:緑 25:紫 26:桃目 27:紅目)
			rData.DIG_MAP_RESULT[i] = (ushort)0;
		}

		//--------------------------
		// スキル
		rData.DIG_MAP_SKILL_ID = new ushort[0];
		// No skills are passed, and the dig counter above is fixed at 6.
		rData.DIG_MAP_SKILL_LV = new byte[0];
		rData.DIG_MAP_SKILL_SLOT = new byte[0];

		//--------------------------
		// アイテム
		//その他アイテム数を復元する
		int nOtherItemCount = MgrGVPlayer.ITEM_LIST.ITEM_ARRAY.Count;

		//その他アイテムの配列を作る
		ushort[] nItemIds  = new ushort[nOtherItemCount];
		// Both arrays are sized to the full item count. Null entries are skipped, so with five
		// entries and one null the last slot stays 0 ID and 0 count.
		ushort[] nItemNums = new ushort[nOtherItemCount];

		//その他アイテム全件
		int nCount = 0;
		foreach (S_INFO_ITEM item in MgrGVPlayer.ITEM_LIST.ITEM_ARRAY)
		{
			if (item != null)
			{
				nItemIds[nCount]  = item.ID;
				nItemNums[nCount] = item.NUM;
				nCount++;
			}
		}

		// ここで復元した情報をDIGシーンへ引き継ぐ
		rData.ITEM_ID	= nItemIds;	// アイテムID保存領域の作成
		// Passes the player's current items to the dig scene in place of a server reply.
		rData.ITEM_NUM	= nItemNums;	// アイテム数保存領域の作成

		//____________________________________________________________________
		// 復元した情報をDIGシーンへ渡す

		// 発掘シーン初期化
		MgrGVDig.Inst.Init(rData);

		// シーン変更
		MgrScene.SetNext((int)E_SYS_SCENE.DIG);

	}

	//
	protected bool FUNC_CHILD_EVENT_CATE_DIG(int _type, object _param) {
		//-------------------------------------------
		// リストから指定
		//-------------------------------------------
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT) {
			// 0 marks a padding row, as in FUNC_CHILD_DIG.
			m_nLevel = int.Parse(_param.ToString());

			// 空は処理しない
			if (m_nLevel == 0) {
				return true;
			}

			//----------
			// 消費予定数
			int nCost = 20;

			//----------
			// [感染異常]補正
			if(MgrGVPlayer.STATUS.IsVictoryChance() == true) {
				// The cost halves only when both the victory chance and the ECONOMY_CHANCE fever
				// are active, taking 20 down to 10.
				if(MgrGVPlayer.STATUS.EVENT_CATE_FERVER == E_EVENT_CATE_FEVER.ECONOMY_CHANCE) {
					// エコノミーチャンススキルが発動中で感染中

					// 消費量半減
					nCost = nCost / 2;
				}
			}

			//----------
			// チェック
			if (MgrGVPlayer.STATUS.WATER >= nCost) {
				//----------------
				// 確認に移行

				// コスト分
				string sYN = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_EXCAVATE_START_YN, nCost);

				//----------------
				// 確認ウィンドウ作成
				WndParamYesNo pYN = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, sYN, DefsCol.UI);
				// Answering yes sends EVENT_CATE_DIG_START through FUNC_EVENT_CATE_DIG_START_Y.
				GVWndYesNo.Create(pYN, FUNC_EVENT_CATE_DIG_START_Y);
			}
			else {
				//----------------
				// 足りない場合は食料チャージ

				// ウィンドウDestroy
				MgrWnd.LockDel();
				// If water is below the cost, this window releases the lock and closes, and a
				// charge window opens with the food-shortage message.
				Destroy();

				string sMes = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
				GVChargeVital.Create(null, null, this, sMes);
			}
		}
		return true;
	}

	/// <summary>
	/// 感染遺跡発掘開始コールバック
	/// </summary>
	/// <param name="eProto">プロトコル</param>
	/// <param name="rParam">受け取ったデータ</param>
	/// <returns></returns>
	protected bool CB_EVENT_CATE_DIG_START_S(E_PROTO eProto, System.Object rParam) {
		// データ取得
		S_RECV_EVENT_CATE_DIG_START_DATA rData = rParam as S_RECV_EVENT_CATE_DIG_START_DATA;
		// A reply of any other type is absorbed without changing status or scene.
		if(rData == null) {
			return true;
		}

		// プレイヤーステータスの更新
		MgrGVPlayer.STATUS.Init(rData.GET_PLAYER());

		// 共通情報のアップデート
		GVWndPlayerStatus.NotifyUpdate();

		//----------
		// [感染異常]の上書き
		if(rData.FEVER_TYPE > 0) {
			// 感染異常
			MgrGVPlayer.STATUS.VICTORY_END_DATE		= Util.StrToDate(rData.FEVER_TIME);
			// Fever data is overwritten only when FEVER_TYPE is positive. The end date is parsed
			// from FEVER_TIME, and the special info panel is refreshed afterwards.
			MgrGVPlayer.STATUS.SetCateEventFerver((E_EVENT_CATE_FEVER)rData.FEVER_TYPE);

			// 感染異常は特殊情報なので、付随してアップデートが必要
			GVWndPlayerStatus.Find().RefreshSpecialInfo();
		}

		// 発掘シーン初期化
		MgrGVDig.Inst.Init(rData);

		// シーン変更
		MgrScene.SetNext((int)E_SYS_SCENE.DIG);

		//
		return true;
	}

	/// <summary>
	/// 感染フロアの発掘コマンド送信
	/// </summary>
	/// <param name="_param"></param>
	protected void FUNC_EVENT_CATE_DIG_START_Y(System.Object _param) {
		//----------
		// プロトコル作成
		S_SEND_EVENT_CATE_DIG_START_DATA rData = new S_SEND_EVENT_CATE_DIG_START_DATA();
		// The ruin comes from the event builder and the level from FUNC_CHILD_EVENT_CATE_DIG. The
		// level is narrowed to a byte for the request.
		rData.RUIN_ID	= m_nCurrentRuinID;
		rData.LEVEL		= (byte)m_nLevel;

		//----------
		// 通信開始
		MgrGVProtcol.Send(E_PROTO.EVENT_CATE_DIG_START, rData);
	}
}
