/*
 * Builds a screen for assigning one kind of home base officer (adjutant by default, or the type
 * given as the init parameter) and sends the server requests that save or clear that assignment.
 * OnCreate filters the player's commission cards into m_arCommissionCardList. It then builds a
 * panel for the current holder, an empty panel for the candidate and a grid of candidates, and
 * registers the button commands and the HOMEBASE_OFFICER_SETTING response callback. Picking a grid
 * entry stores it in m_rAdjutantSelect and sets m_bInvalidate; filter and sort changes also set
 * that flag. Rebuild redraws the candidate panel and the grid from the current selection, filter
 * and sort. Update and relieve each ask through a yes/no dialog, lock the window manager and send
 * the setting; the response reloads officer and card data, posts UPDATE to this window and
 * unlocks.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//=========================================================================
/**
 * @brief オフィサー編成画面
 *        以下のウィンドウから構成される
 *        - オフィサー編成本体
 *        - 従軍中オフィサー情報
 *        - オフィサー更新時の選択オフィサー情報
 *        - 出撃可能オフィサーリスト
*/
//=========================================================================
public class GVWndHomebaseAdjutantOrganize : WndBase
{
	// メッセージ
	public enum E_COM
	{
		/// <summary>
		/// Codes start at 22, so UPDATE is 23 and CLOSE is 24; both are posted to this window's own
		/// ID through PostCommand, CLOSE from the close button and UPDATE after the server answers.
		/// </summary>
		INVALID = 22,
		UPDATE,
		CLOSE,
	};
	/// <summary>
	/// Passed to GVSPGridOfficer as the visible columns; MakeCommissionList also divides the entry
	/// count by it to get the total row count.
	/// </summary>
	const int ORGANIZE_COL_NUM = 2; // オフィサー編成表示カラム数
	const int ORGANIZE_ROW_NUM = 2; // オフィサー編成表示ロウ数

	/// <summary>
	/// Top-left corners of the two officer panels, current holder at (41,12) and selected candidate
	/// at (471,12), each 414 by 186.
	/// </summary>
	const int ADJUTANT_X = 41;
	const int ADJUTANT_Y = 12;
	const int ADJUTANT_SELECT_X = 471;
	const int ADJUTANT_SELECT_Y = 12;
	const int W_ADJUTANT = 414;
	const int H_ADJUTANT = 186;

	const int W_FACE = 80;
	const int H_FACE = 80;

	/// <summary>
	/// Placement of the relieve button inside the current-holder panel; Y_RELIEVE is also passed
	/// twice to m_Sizer.Create for every panel layout.
	/// </summary>
	const int X_RELIEVE = 260;
	const int Y_RELIEVE = 10;
	const int W_RELIEVE = 146;
	const int H_RELIEVE = 48;

	const int X_COMMISION_LIST = 41;
	const int Y_COMMISION_LIST = 202;

	/// <summary>
	/// Right-hand anchor of the no-candidates warning, which is created with a RIGHT pivot.
	/// </summary>
	const int X_ERR_MSG = 887;
	const int Y_ERR_MSG = 213;

	// ボタン ID
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance takes fresh IDs from MgrWnd.GetNewWindowID when it is constructed; commands
	/// are routed by these IDs through RegCommand.
	/// </summary>
	private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();
	private int ID_BTN_RELIEVE = MgrWnd.GetNewWindowID();

	// ウィンドウ ID
	private int ID_WND_ORGANIZE = MgrWnd.GetNewWindowID();
	private int ID_WND_ADJUTANT = MgrWnd.GetNewWindowID();
	private int ID_WND_UPDATE_ADJUTANT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Kept fixed so MakeCommissionList can destroy the previous warning before deciding whether to
	/// show it again.
	/// </summary>
	private int ID_LBL_WARNING = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Candidate picked in the grid. While null, the candidate panel is only an empty frame and
	/// CB_CONFIRM_UPDATE sends nothing.
	/// </summary>
	private S_INFO_CARD m_rAdjutantSelect;
	/// <summary>
	/// Also sent to the server as the category byte and posted as the parameter of the UPDATE
	/// message.
	/// </summary>
	private E_HOMEBASE_OFFICER_TYPE m_eOfficerType = E_HOMEBASE_OFFICER_TYPE.ADJUTANT; // 初期値は副官

	/// <summary>
	/// Filled once by InitData; MakeCommissionList builds a new filtered and sorted list from it on
	/// each call and does not change it.
	/// </summary>
	private List<S_INFO_CARD> m_arCommissionCardList;
	/// <summary>
	/// Start at the enum defaults and change only through FILTER and SORT commands from the grid
	/// window.
	/// </summary>
	private S_LIST_CARD.E_FILTER m_eOfficerFilter;
	private S_LIST_CARD.E_SORTING m_eOfficerSort;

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
		// オフィサータイプに初期値がある場合は変更
		if (m_infoInit.PARAM != null)
		{
			// This must run before InitData and MakeParts, because the type decides which assigned
			// officers are excluded, whose panel is shown and which guide text appears.
			m_eOfficerType = (E_HOMEBASE_OFFICER_TYPE)(int)m_infoInit.PARAM;
		}

		// InitData has to come first, since MakeCommissionList inside MakeParts reads
		// m_arCommissionCardList.
		InitData();		// データの初期化
		MakeParts();	// パーツを作る

		// コマンド登録
		RegCommand(ID_WND_ORGANIZE, FUNC_WND_ORGANIZE);
		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		RegCommand(ID_BTN_UPDATE, FUNC_BTN_UPDATE);
		RegCommand(ID_BTN_RELIEVE, FUNC_BTN_RELIEVE);

		// プロトコル登録
		MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_OFFICER_SETTING, CB_ADJUTANT_SETTING_S, null);

		// フッターのガイドへ変更
		GVWndFooter.Visible(true);
		// The guide caption uses message 01 for the adjutant and message 02 for any other officer
		// type.
		GVWndFooter footer = MgrWnd.Find<GVWndFooter>(16);

		String strMsg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CAP_01);

		if(m_eOfficerType != E_HOMEBASE_OFFICER_TYPE.ADJUTANT) {
			strMsg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_CAP_02);
		}

		footer.ChangeGuideMsg(strMsg);

		base.OnCreate();
	}

	//=========================================================================
	/**
	 * @brief 幅計算
	   @return 幅
	*/
	//=========================================================================
	public static int CalcWidth()
	{
		// Fixed size; MakeParts feeds both values to GVWndComBtn.ComX and ComY to place the update
		// button.
		int nWidth = 951;
		return nWidth;
	}

	//=========================================================================
	/**
	 * @brief 高さ計算
	   @return 高さ
	*/
	//=========================================================================
	public static int CalcHeight()
	{
		int nHeight = 440;
		return nHeight;
	}

	//=========================================================================
	/**
	 * @brief 再構築
	*/
	//=========================================================================
	public override void Rebuild()
	{
		// Only the candidate panel and the list are rebuilt; the current-holder panel is built
		// once in MakeParts.
		MakeUpdateAdjutant();	// オフィサー更新ウィンドウの再構築
		MakeCommissionList();	// 従軍オフィサーリストの再構築

		base.Rebuild();
	}

	//=========================================================================
	/**
	 * @brief クエストフラグ 取得
	   @return フラグ
	*/
	//=========================================================================
	protected int GetConquestFlag()
	{
		int nFlag = 0x00200004;
		return nFlag;
	}

	//=========================================================================
	/**
	 * @brief 従軍フラグ 取得
	   @return フラグ
	*/
	//=========================================================================
	protected int GetCommissionFlag()
	{
		int nFlag = 0x18;
		return nFlag;
	}

	//=========================================================================
	/**
	 * @brief 従軍できるオフィサーを精査して、リストを作る
	*/
	//=========================================================================
	protected void InitData()
	{
		// A new list is made on each call, so calling again does not duplicate entries. Cards pass
		// only if they are not the fleet captain, have fixed data, are not conquest officers, are
		// not already assigned for this officer type and have no preset flag; survivors keep the
		// order of COMMISION_ARRAY.
		m_arCommissionCardList = new List<S_INFO_CARD>();

		// 従軍候補から外すもの
		foreach(S_INFO_CARD rCard in MgrGVPlayer.CARD_LIST.COMMISION_ARRAY)
		{
			// 旗艦オフィサーは出ない
			if(MgrGVPlayer.FLEET.IsCaptain(rCard.UID) == true)
			{
				continue;
			}

			// The fixed data is needed for OFFICER_ID, so a card without it is dropped before the
			// two home base checks.
			S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(rCard.ID);
			if(rFixCard == null)
			{
				continue;
			}

			// クエストのオフィサーは出ない
			if(MgrGVPlayer.HOMEBASE.IsConquestOfficer((ushort)rFixCard.OFFICER_ID) == true)
			{
				continue;
			}

			// 派遣オフィサーは出ない
			if(MgrGVPlayer.HOMEBASE.IsHomebaseOfficer((ushort)rFixCard.OFFICER_ID, m_eOfficerType) == true)
			{
				continue;
			}

			// プリセットフラグのあるオフィサーはリストに含めない
			if(rCard.PRESET_FLAG > 0)
			{
				continue;
			}

			m_arCommissionCardList.Add(rCard);
		}
	}

	//=========================================================================
	/**
	 * @brief パーツを作る
 	*/
	//=========================================================================
	protected void MakeParts()
	{
		MakeAdjutant();			// 副官情報用ウィンドウを作る
		MakeUpdateAdjutant();	// 派遣オフィサー用ウィンドウを作る
		MakeCommissionList();	// 従軍オフィサーリスト用ウィンドウを作る

		// 閉じるボタン
		int nWBX = 57;
		int nWBY = 60;
		int nLayerX = 21;
		int nX = 0;
		// With a 60-pixel button this gives -60 / 4 = -15, lifting the close button above the top
		// edge.
		int nY = -nWBY / 4;
		IWBtnBtnR rInfo = new IWBtnBtnR(ID_BTN_CLOSE, nLayerX, nX, nY, nWBX, nWBY, this);
		MgrWnd.CreateBtn(rInfo);

		// ボタン
		int nBtnX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
		int nBtnY = GVWndComBtn.ComY(CalcHeight());
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_UPDATE, nBtnX, nBtnY, 0, 0, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO,MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_COMMAND_SAVE))
		});
		// Update starts disabled; FUNC_WND_ORGANIZE enables it once a different card is picked
		// from the grid.
		MgrWnd.Find(ID_BTN_UPDATE).SetEnable(false);
	}

	//=========================================================================
	/**
	 * @brief 副官情報用ウィンドウを作る
	*/
	//=========================================================================
	protected void MakeAdjutant()
	{
		// If no officer holds this type, the lookup result is passed on as null and the panel
		// stays an empty frame.
		S_INFO_CARD rAdjutant = MgrGVPlayer.CARD_LIST.FindHomebase(MgrGVPlayer.HOMEBASE.GetOfficerUID(m_eOfficerType));

		MakeAdjutantInfo(ID_WND_ADJUTANT, rAdjutant, ADJUTANT_X, ADJUTANT_Y, true);
	}

	//=========================================================================
	/**
	 * @brief オフィサー更新時の選択オフィサー情報用ウィンドウを作る
	*/
	//=========================================================================
	protected void MakeUpdateAdjutant()
	{
		MakeAdjutantInfo(ID_WND_UPDATE_ADJUTANT, m_rAdjutantSelect, ADJUTANT_SELECT_X, ADJUTANT_SELECT_Y, false);
	}

	//=========================================================================
	/**
	 * @brief 副官情報用ウィンドウを作る
	   @param nWndID : ウィンドウID
	   @param rAdjutant : 副官仕様情報
	   @param nAdjutantX : X座標
	   @param nAdjutantY : Y座標
	   @param bAdjutant : 副官か
	*/
	//=========================================================================
	protected void MakeAdjutantInfo(int nWndID, S_INFO_CARD rAdjutant, int nAdjutantX, int nAdjutantY,
		bool bAdjutant)
	{
		// 登録解除
		MgrWnd.FindDestroy(nWndID);

		// The old window with this ID is destroyed just above, so calls from Rebuild replace the
		// panel instead of stacking a second one; the frame is created even when there is no
		// officer to show.
		InfoWnd rAdjutantInfo = new InfoWnd(nWndID, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD,
													nAdjutantX, nAdjutantY, W_ADJUTANT, H_ADJUTANT, this);
		WndBase rAdjutantWnd = MgrWnd.CreateWindow<WndBase>(rAdjutantInfo);

		// With no card or no fixed data, only the empty frame remains.
		if(rAdjutant == null)
		{
			return;
		}
		
		S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(rAdjutant.ID);
		if(rFixCard == null)
		{
			return ;
		}

		// 名前
		InfoWndLbl rNameInfo = new InfoWndLbl(rAdjutant.GetName(), DefsCol.UI, MgrSystem.FS_W16, rAdjutantWnd);
		
		// 顔
		InfoWnd rFaceInfo = new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, W_FACE, H_FACE, rAdjutantWnd);
		GVWPFFace kFace = new GVWPFFace(rAdjutant.GetImageID(), rAdjutant.GetRarity(), rAdjutant.LV, 0, true, false, E_BATTLE_SIDE.INVALID);
		kFace.SetBreakCount(rAdjutant.BREAK_COUNT);
		rFaceInfo.PARAM = kFace;
		
		// 派遣解除ボタン
		if(bAdjutant == true) {
			InfoWnd rReliveInfo = new InfoWnd(ID_BTN_RELIEVE, X_RELIEVE, Y_RELIEVE, W_RELIEVE, H_RELIEVE, rAdjutantWnd);
			GVWPComBtn kReliveButton = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_REMOVE_CAP));
			kReliveButton.SetSize(W_RELIEVE, H_RELIEVE);
			rReliveInfo.PARAM = kReliveButton;
			GVWndComBtn rReliveButton = GVWndComBtn.CreateFunc(rReliveInfo);

			// Relieving returns the officer to the card list, so the button is disabled once the
			// list is at or above CARD_MAX.
			if(MgrGVPlayer.CARD_LIST.GetNum() >= MgrGVPlayer.STATUS.CARD_MAX) {
				rReliveButton.SetEnable(false);
			}
		}

		// 経験値
		int nExpWidth = GVChildOfficerExp.CalcWidth();
		int nExpHeight = GVChildOfficerExp.CalcHeight();
		InfoWnd rExpInfo = new InfoWnd(0, 0, nExpWidth, nExpHeight, rAdjutantWnd);
		
		int nLv			= rAdjutant.LV;
		int nMaxLv		= rAdjutant.GetMaxLevel();
		int nPureExp	= rAdjutant.GetPureEXP();
		int nNextExp	= rAdjutant.GetEXPToLvUp();

		rExpInfo.PARAM = new GVCPOfficerExpMaxFull(nLv, nMaxLv, nPureExp, nNextExp,(int)rAdjutant.BREAK_COUNT);

		// 出撃情報
		string strSortie = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_OFRINFO_HEAD_007) + " " + rAdjutant.DEEDS;
		InfoWndLbl rDeedsInfo = new InfoWndLbl(strSortie, DefsCol.UI, MgrSystem.FS_W16, rAdjutantWnd);
		
        // オフィサーパワー
		int nCompareDefAP = rAdjutant.GetPower(E_OFFICER_POW_KIND.AP);
		int nCompareWarAP = rAdjutant.GetPower(E_OFFICER_POW_KIND.BP);
		int nCompareTraAP = rAdjutant.GetPower(E_OFFICER_POW_KIND.CP);

		int nWidth = 22;

		S_INFO_CARD rCaptain = null;

		// Only the candidate panel looks up the current holder, so that each of its three powers
		// can be colored against the holder's values.
		if(bAdjutant == false)
		{
			rCaptain = MgrGVPlayer.CARD_LIST.FindHomebase(MgrGVPlayer.HOMEBASE.GetOfficerUID(m_eOfficerType));		
		}

		IWIconSpr rDefIcon = new IWIconSpr((int)E_SYS_ICON.GEN_ADV,0, 0, nWidth, nWidth, rAdjutantWnd);
		IWIconSpr rWarIcon = new IWIconSpr((int)E_SYS_ICON.GEN_BTL,0, 0, nWidth, nWidth, rAdjutantWnd);
		IWIconSpr rTraIcon = new IWIconSpr((int)E_SYS_ICON.GEN_TRD,0, 0, nWidth, nWidth, rAdjutantWnd);
		
		InfoWndLbl rDefParaInfo = null;
		InfoWndLbl rWarParaInfo = null;
		InfoWndLbl rTraParaInfo = null;

		Color kDefColor = DefsCol.UI;
		Color kWarColor = DefsCol.UI;
		Color kTraColor = DefsCol.UI;

		if(rCaptain != null)
		{
			S_FIX_CARD rCaptainFixCard = MgrGVFix.FindDataCard(rCaptain.ID);
			if(rCaptainFixCard == null)
			{
				// If the holder has no fixed data, the method returns before the labels, skill and
				// layout are built, leaving the candidate panel as a bare frame.
				return ;
			}

			int nImproveDefAP = rCaptain.GetPower(E_OFFICER_POW_KIND.AP);
			int nImproveWarAP = rCaptain.GetPower(E_OFFICER_POW_KIND.BP);
			int nImproveTraAP = rCaptain.GetPower(E_OFFICER_POW_KIND.CP);

			// Red means the current holder is higher than the candidate, blue means the candidate
			// is higher, and equal values or no holder keep the UI color. Example: holder AP 120
			// against candidate AP 100 shows the candidate's 100 in red.
			if(nImproveDefAP > nCompareDefAP)
			{
				kDefColor = DefsCol.UI_RED;
			}
			else if(nImproveDefAP < nCompareDefAP)
			{
				kDefColor = DefsCol.UI_BLUE;
			}
			
			if(nImproveWarAP > nCompareWarAP)
			{
				kWarColor = DefsCol.UI_RED;
			}
			else if(nImproveWarAP < nCompareWarAP)
			{
				kWarColor = DefsCol.UI_BLUE;
			}
			
			if(nImproveTraAP > nCompareTraAP)
			{
				kTraColor = DefsCol.UI_RED;
			}
			else if(nImproveTraAP < nCompareTraAP)
			{
				kTraColor = DefsCol.UI_BLUE;
			}
		}

		rDefParaInfo = new InfoWndLbl(nCompareDefAP.ToString(), kDefColor, MgrSystem.FS_W12, rAdjutantWnd);
		rWarParaInfo = new InfoWndLbl(nCompareWarAP.ToString(), kWarColor, MgrSystem.FS_W12, rAdjutantWnd);
		rTraParaInfo = new InfoWndLbl(nCompareTraAP.ToString(), kTraColor, MgrSystem.FS_W12, rAdjutantWnd);

		// オフィサースキル
		int nSkillWidth = GVChildOfficerSkill.CalcWidth(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		int nSkillHeight = GVChildOfficerSkill.CalcHeight(GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN);
		InfoWnd rSkillInfo = new InfoWnd(0, 0, nSkillWidth, nSkillHeight, rAdjutantWnd);

		// The holder shows skills in LARGE_RESERVE mode and the candidate in LARGE_RESERVE_MAIN,
		// though the size is always computed for LARGE_RESERVE_MAIN.
		GVCPOfficerSkill.E_MODE kOfficerMode = (bAdjutant == true) ?
												GVCPOfficerSkill.E_MODE.LARGE_RESERVE :
												GVCPOfficerSkill.E_MODE.LARGE_RESERVE_MAIN;
		
		rSkillInfo.PARAM = new GVCPOfficerSkill(kOfficerMode ,rAdjutant.UID);

		// 配置
		m_Sizer = new WndSizer();

		m_Sizer.BeginVertical();
		
		m_Sizer.Insert(WndLbl.CreateFunc, rNameInfo);
		
		m_Sizer.InsertFlexVBlank(25);
		
		m_Sizer.BeginHorizontal();
		
		m_Sizer.Insert(GVWndFFace.CreateFunc, rFaceInfo);  
		
		m_Sizer.InsertFlexHBlank(87);
		
		m_Sizer.BeginVertical();

		m_Sizer.InsertFlexVBlank(30);
		
		m_Sizer.Insert(GVChildOfficerExp.CreateFunc, rExpInfo);
		
		m_Sizer.InsertFlexVBlank(80);
		
		m_Sizer.BeginHorizontal();
		
		m_Sizer.Insert(WndSprite.CreateFunc, rDefIcon);
		
		m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rDefParaInfo,158,5);

		m_Sizer.InsertFlexHBlank(193);

		m_Sizer.Insert(WndSprite.CreateFunc, rWarIcon);
		
		m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rWarParaInfo,264,5);

		m_Sizer.InsertFlexHBlank(299);

		m_Sizer.Insert(WndSprite.CreateFunc, rTraIcon);
		
		m_Sizer.InsertFlexRVBlock(WndLbl.CreateFunc, rTraParaInfo,370,5);
		
		m_Sizer.EndHorizontal();
		
		m_Sizer.EndVertical();
		
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(113);
		
		m_Sizer.BeginHorizontal();
		
		m_Sizer.Insert(GVChildOfficerSkill.CreateFunc, rSkillInfo);
		
		m_Sizer.InsertFlexHBlank(305);

		// 出撃情報
		m_Sizer.Insert(WndLbl.CreateFunc, rDeedsInfo);

		m_Sizer.EndHorizontal();
		
		m_Sizer.EndVertical();
		
		
		m_Sizer.Create(Y_RELIEVE, Y_RELIEVE);
	}

	//=========================================================================
	/**
	 * @brief 従軍オフィサーリスト用ウィンドウを作る
 	*/
	//=========================================================================
	protected void MakeCommissionList()
	{
		// 登録解除
		MgrWnd.FindDestroy(ID_LBL_WARNING);

		// The same flag goes to every item and to the grid, blank entries included.
		int nFlag = GetCommissionFlag();
		List<S_INFO_CARD> rArray = S_LIST_CARD.GetSortedList(m_arCommissionCardList, m_eOfficerFilter,
																	m_eOfficerSort, false);

		// スプライトパラメータリストを作る
		List<GVSPItemOfficer> rSPList = new List<GVSPItemOfficer>();
		foreach(S_INFO_CARD rCard in rArray)
		{
			GVSPItemOfficer rSP = new GVSPItemOfficer(nFlag);
			rSP.SetCommissionData(rCard.UID, rCard.LV, rCard.ID);
			
			rSPList.Add(rSP);
		}
		
		// 少なかったら空のスプライトパラメータを作って増やしておく
		// グリッドの調整用に空白を増やす
		int MAX_COMMISION_NUM = 4;
		// The grid always gets at least four entries. Example: one matching card gets three blank
		// entries with an empty UID, level 0 and ID 0. The warning is shown only when no card
		// matches.
		if(rSPList.Count < MAX_COMMISION_NUM)
		{
			if(rSPList.Count == 0)
			{
				MakeWarning();
			}

			int nAddNum = MAX_COMMISION_NUM - rSPList.Count;
			for(int idx = 0;idx < nAddNum; ++idx)
			{
				GVSPItemOfficer rSP = new GVSPItemOfficer(nFlag);
				rSP.SetCommissionData(new S_INFO_UID(), 0, 0);
				
				rSPList.Add(rSP);
			}
		}
		
		// グリッドサイズ

		int nRows = Mathf.Max(ORGANIZE_COL_NUM,(rSPList.Count + 1) / ORGANIZE_COL_NUM);
		
		GVSPGridOfficer rSPGrid = new GVSPGridOfficer(ORGANIZE_COL_NUM, ORGANIZE_ROW_NUM, ORGANIZE_COL_NUM, nRows, nFlag, rSPList);

		// The first call creates the grid window with rSPGrid as its parameter; later calls pass
		// the new grid to Refresh on the existing window.
		GVChildHomebaseConquestOrganizeOfficer rOrganizeOfficer = MgrWnd.Find<GVChildHomebaseConquestOrganizeOfficer>(ID_WND_ORGANIZE);
		if(rOrganizeOfficer == null) {
			int nWidth = GVChildHomebaseConquestOrganizeOfficer.CalcWidth();
			int nHeight = GVChildHomebaseConquestOrganizeOfficer.CalcHeight();
			MgrWnd.CreateWindow<GVChildHomebaseConquestOrganizeOfficer>(new InfoWnd(ID_WND_ORGANIZE, X_COMMISION_LIST, Y_COMMISION_LIST, nWidth, nHeight, this)
			{
				PARAM = rSPGrid
			});
		} else {
			rOrganizeOfficer.Refresh(rSPGrid);
		}
	}

	//=========================================================================
	/**
	 * @brief 出撃可能オフィサーがいない旨を表示するラベル
 	*/
	//=========================================================================
	protected void MakeWarning()
	{
		InfoWndLbl rInfo = new InfoWndLbl(ID_LBL_WARNING, MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_NO_CAP_LIST),
											 DefsCol.UI_RED,X_ERR_MSG, Y_ERR_MSG, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		WndLbl.CreateFunc(rInfo);
	}

	protected bool FUNC_BTN_UPDATE(int _type, object _param)
	{
		// Only COMMAND is handled; any other type returns false. The confirmation text differs for
		// the adjutant and for other types, and a yes leads to CB_CONFIRM_UPDATE.
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			String strMsg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CHANGE_CAP_YN);
			if(m_eOfficerType != E_HOMEBASE_OFFICER_TYPE.ADJUTANT) {
					strMsg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_CHANGE_CAP_02_YN);
			}

			GVWndYesNo.Create(
				new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMsg),
				CB_CONFIRM_UPDATE,
				null,
				false,
				true
			);

			return true;
		}

		return false;
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// The close request is forwarded as a CLOSE message to this window's own ID, carrying
			// the button's parameter.
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}

		return false;
	}

	protected bool FUNC_BTN_RELIEVE(int _type, object _param)
	{
		// Same pattern as update, but a yes leads to CB_CONFIRM_RELIVE.
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			String strMsg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ABSENCE_CAP_YN);
			if(m_eOfficerType != E_HOMEBASE_OFFICER_TYPE.ADJUTANT) {
					strMsg = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ABSENCE_CAP_02_YN);
			}

			GVWndYesNo.Create(
				new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMsg),
				CB_CONFIRM_RELIVE,
				null,
				false,
				true
			);
			
			return true;
		}

		return false;
	}

	protected bool FUNC_WND_ORGANIZE(int _type, object _param)
	{
		// The grid sends the selected card's UID as a UInt64. Picking the card already selected
		// changes nothing, and an unknown UID is ignored, but both still return true.
		if(_type == (int)E_COMMAND_TYPE.GRID_SELECT)
		{
			S_INFO_CARD rCard = MgrGVPlayer.CARD_LIST.Find((UInt64)_param);
			
			if(rCard != null)
			{
				if(m_rAdjutantSelect == null || (m_rAdjutantSelect != null && rCard.UID.ID != m_rAdjutantSelect.UID.ID))
				{
					m_rAdjutantSelect = rCard;
					m_bInvalidate = true;

					MgrWnd.Find(ID_BTN_UPDATE).SetEnable(true);
				}
			}
			
			return true;
		}
		else
		{
			// Every other command type is parsed from its parameter's text before the switch, so
			// its parameter has to print as an integer or int.Parse throws.
			int nParam = int.Parse(_param.ToString());

			GVChildHomebaseConquestOrganizeOfficer.E_COM eCom = (GVChildHomebaseConquestOrganizeOfficer.E_COM)_type;
			switch(eCom)
			{
			case GVChildHomebaseConquestOrganizeOfficer.E_COM.FILTER:
				m_eOfficerFilter = (S_LIST_CARD.E_FILTER)nParam;
				m_bInvalidate = true;
				return true;
			case GVChildHomebaseConquestOrganizeOfficer.E_COM.SORT:
				m_eOfficerSort = (S_LIST_CARD.E_SORTING)nParam;
				m_bInvalidate = true;
				return true;
			default:
				return false;
			}
		}
	}

	//=========================================================================
	/**
	 * @brief 確認ウインドウ(OK)時のコールバック関数
	 * @param var param
	*/
	//=========================================================================
	protected void CB_CONFIRM_UPDATE(object _param)
	{
		// Without a selection nothing is sent and no lock is taken.
		if(m_rAdjutantSelect == null)
		{
			return ;
		}

		// The lock is released by LockDel in CB_ADJUTANT_SETTING_S when the response arrives.
		MgrWnd.LockAdd();

		// プロトコル
		S_SEND_HOMEBASE_OFFICER_SETTING_DATA rSend = new S_SEND_HOMEBASE_OFFICER_SETTING_DATA();
		rSend.CATEGORY = new byte[1];
		rSend.UID = new UInt64[1];
		// One-element arrays carry a single entry: the officer type as the category and the
		// selected card's UID.
		rSend.CATEGORY[0] = (byte)(int)m_eOfficerType;
		rSend.UID[0] = m_rAdjutantSelect.UID.ID;
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_OFFICER_SETTING, rSend);
	}

	//=========================================================================
	/**
	 * @brief 副官を解除してよいかどうかのYESNO
	 * @param var param
	*/
	//=========================================================================
	protected void CB_CONFIRM_RELIVE(object _param)
	{
		MgrWnd.LockAdd();
		
		// プロトコル
		S_SEND_HOMEBASE_OFFICER_SETTING_DATA rSend = new S_SEND_HOMEBASE_OFFICER_SETTING_DATA();
		rSend.CATEGORY = new byte[1];
		rSend.UID = new UInt64[1];
		rSend.CATEGORY[0] = (byte)(int)m_eOfficerType;
		// It differs from the update request only in sending UID 0 for the same category.
		rSend.UID[0] = 0;
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_OFFICER_SETTING, rSend);
	}

	//=========================================================================
	/**
	 * @brief オフィサー設定
	   @param _param : COMMUNICATION DATA
	*/
	//=========================================================================
	protected bool CB_ADJUTANT_SETTING_S(E_PROTO _proto,object _param)
	{
		// Home base officers are reloaded before the card list, then UPDATE with the officer type
		// is posted to this window and the lock from the request is released. This window's own
		// candidate list and panels are not rebuilt here.
		S_RECV_HOMEBASE_OFFICER_SETTING_DATA data = _param as S_RECV_HOMEBASE_OFFICER_SETTING_DATA;

		MgrGVPlayer.HOMEBASE.InitHomebaseOfficer(data.GET_HOMEBASE_OFFICER());
		
		MgrGVPlayer.CARD_LIST.Init(data.GET_CARD());
		
		PostCommand(ID, (int)E_COM.UPDATE, (int)m_eOfficerType);

		MgrWnd.LockDel();
		
		return true;
	}
}
