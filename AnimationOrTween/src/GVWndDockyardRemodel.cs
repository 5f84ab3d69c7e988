using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The field initializers call MgrWnd.GetNewWindowID once per instance, and every later create,
/// find and destroy call reuses those stored values.
/// </summary>
public class GVWndDockyardRemodel : WndBase
{
    /// <summary>
    /// 遷移先ページ
    /// </summary>
    public enum E_PAGE
    {
        /// <summary>
        /// TOP has value 0, the default of m_eFlow, and OnCreate builds it directly, so a new
        /// instance starts on the ship list.
        /// </summary>
        TOP,
        MAIN,
    }
	public enum E_SLOTS
	{
        /// <summary>
        /// CANNON follows INVALID as 1, and each later member is one more than the one before it.
        /// </summary>
        INVALID = 0,
        CANNON,
        ARMOR,			//装甲
        FIGURE,			//船首像
        SYMBOL,			//船体紋章
        OTHERS_1,		//その他1
        OTHERS_2,		//その他2
        OTHERS_3,		//その他3
        OTHERS_4,		//その他4
	}

    /// <summary>
    /// 艦艇改造
    /// </summary>
    public enum E_EQUIP_MODE
    { 
        /// <summary>
        /// PARTS has value 0, the default of m_eEquipMode, and ChangePage also resets the mode to
        /// it on every page change.
        /// </summary>
        PARTS,
        EMBLEM,
    }
#region INFO_DEFAULT
	const int INFO_Y = 24;
	const int INFO_X = 0;

    const int X_SHIP_INFO = 307;
    const int Y_SHIP_INFO = 17;

	const int X_COLOR_BTN = 596;
	const int Y_COLOR_BTN = 373;

	const int X_RESET_BTN = 762;
	const int Y_RESET_BTN = 373;

	const int X_ALL_REMOVE_BTN = 559;
	const int Y_ALL_REMOVE_BTN = 116;

	const int X_CHANGE_KIND_BTN = 394;
	const int Y_CHANGE_KIND_BTN = 116;

	const int X_SHIP_PARTS = 18;
	const int Y_SHIP_PARTS = 17;

	const int X_POSSESS_PARTS = 18;
	const int Y_POSSESS_PARTS = 171;

	const int X_STATS_SHEET = 756;
	const int Y_STATS_SHEET = 14;

	const int X_PARTS_INFO = 405;
	const int Y_PARTS_INFO = 174;

    const int X_FILTER = 18;
    const int Y_FILTER = 129;

    /// <summary>
    /// Top-left position of the ship list grid on the list page; COL_NUM and ROW_NUM size that
    /// grid.
    /// </summary>
    const int X_GRID = 22;
    const int Y_GRID =  17;
    const int COL_NUM = 2;
    const int ROW_NUM = 4;

    /// <summary>
    /// Four columns by two rows gives eight cells, the minimum number of cells that
    /// GetPossessionPartList pads the possession grid to.
    /// </summary>
    const int PARTS_COL = 4;
    const int PARTS_ROW = 2;

    const int X_SHIP_STILL = 602;
    const int Y_SHIP_STILL = 148;
#endregion

	protected E_PAGE m_eFlow;
    protected E_EQUIP_MODE m_eEquipMode;

	/// <summary>
	/// Position of the rightmost bottom button. Both pages put their back button one button width
	/// to the left of this value.
	/// </summary>
	int X_BTN = GVWndComBtnFlex.ComX(CalcWidth(), E_SYS_BTN.GENERIC_DECO, 0);
	int Y_BTN = GVWndComBtnFlex.ComY(CalcHeight());

    System.Int32 ID_WND_SHIP_INFO = MgrWnd.GetNewWindowID();
    System.Int32 ID_WND_SHIP_LIST = MgrWnd.GetNewWindowID();
    System.Int32 ID_WND_SHIP_MODEL = MgrWnd.GetNewWindowID();
    System.Int32 ID_WND_REMODEL_PARTS = MgrWnd.GetNewWindowID();
	System.Int32 ID_WND_SHIP_DETAIL = MgrWnd.GetNewWindowID();
	System.Int32 ID_WND_STATS_SHEET = MgrWnd.GetNewWindowID();
	System.Int32 ID_WND_PARTS_INFO = MgrWnd.GetNewWindowID();
	System.Int32 ID_WND_PARTS_GRID = MgrWnd.GetNewWindowID();
	System.Int32 ID_WND_PARTS_SELECT_GRID = MgrWnd.GetNewWindowID();
    System.Int32 ID_WND_COLOR_SELECTION = MgrWnd.GetNewWindowID();
    System.Int32 ID_BTN_SELECT_SHIP = MgrWnd.GetNewWindowID();
	System.Int32 ID_BTN_SELECT_PART = MgrWnd.GetNewWindowID();
    System.Int32 ID_BTN_SELECT_PART_KIND = MgrWnd.GetNewWindowID();
	System.Int32 ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	System.Int32 ID_BTN_BACK = MgrWnd.GetNewWindowID();
	System.Int32 ID_BTN_BACK_TO_LIST = MgrWnd.GetNewWindowID();
	System.Int32 ID_BTN_RESET = MgrWnd.GetNewWindowID();
	System.Int32 ID_BTN_REMOVE_ALL = MgrWnd.GetNewWindowID();
	System.Int32 ID_BTN_CHANGE_KIND = MgrWnd.GetNewWindowID();
    System.Int32 ID_BTN_COLOR = MgrWnd.GetNewWindowID();
    System.Int32 ID_LBL_REMODEL_COST = MgrWnd.GetNewWindowID();
    System.Int32 ID_LBL_REMODEL_COST_LBL = MgrWnd.GetNewWindowID();
    System.Int32 ID_LBL_PARTS_COUNT = MgrWnd.GetNewWindowID();
    System.Int32 ID_LBL_PARTS_COUNT_LBL = MgrWnd.GetNewWindowID();
	System.Int32 ID_WND_ORG_SHIP_GRID = MgrWnd.GetNewWindowID();
	System.Int32 ID_WND_ORG_PART_GRID = MgrWnd.GetNewWindowID();
	System.Int32 ID_WND_PARTS_FILTER = MgrWnd.GetNewWindowID();
    System.Int32 ID_SPR_SHIP_STILL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID of the floating icon that follows the cursor during a drag; DrawMoveIcon creates and
	/// moves it, and Update destroys it.
	/// </summary>
	System.Int32 ID_MOVE = MgrWnd.GetNewWindowID();

    /// <summary>
    /// Ship shown on the list page and edited on the remodel page. The list grid sets it, and
    /// InitData, the page builders and SendRequest all read it.
    /// </summary>
    private S_INFO_UID m_rSlectedUID = new S_INFO_UID(0);
    /// <summary>
    /// Nine entries indexed by slot number. Only the first MAX_PARTS entries are filled from the
    /// ship; the rest keep UID 0.
    /// </summary>
    private S_INFO_SHIP_PART.SHIP_PART[] m_arCurrentParts = new S_INFO_SHIP_PART.SHIP_PART[9];
    /// <summary>
    /// Saved configuration that CalculateCost compares the working slots against; it is rewritten
    /// only by InitData.
    /// </summary>
    private S_INFO_SHIP_PART.SHIP_PART[] m_arOriginParts = new S_INFO_SHIP_PART.SHIP_PART[9];
    /// <summary>
    /// Working emblem slot used in emblem mode; m_arOriginEmblem is its saved counterpart.
    /// </summary>
    private S_INFO_SHIP_PART.SHIP_EMBLEM m_arCurrentEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM();
    private S_INFO_SHIP_PART.SHIP_EMBLEM m_arOriginEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM();
    /// <summary>
    /// Parts the player holds that are not in a slot, including emblems. GetPossessionPartList
    /// leaves out the emblems when it lists this in parts mode.
    /// </summary>
    private List<S_INFO_SHIP_PART.SHIP_PART> m_arPlayerParts = new List<S_INFO_SHIP_PART.SHIP_PART>();
    private List<S_INFO_SHIP_PART.SHIP_EMBLEM> m_arPlayerEmblem = new List<S_INFO_SHIP_PART.SHIP_EMBLEM>();
    /// <summary>
    /// UID of the highlighted part, or 0 for none. m_bPossessionSelected tells whether it was
    /// picked in the possession grid or in a ship slot.
    /// </summary>
    private ulong m_nSelectPartUID = 0;
    /// <summary>
    /// Part kind shown in the possession grid, with 0 for all kinds. InitData resets it, and the
    /// filter combo sets it.
    /// </summary>
    private int m_nFilterOption = 0;
    /// <summary>
    /// Saved color index of the ship's emblem. m_nSymbolColorIndex is the working value compared
    /// against it.
    /// </summary>
    private int m_nOriginSymbolColor = 0;
    private int m_nSymbolColorIndex = 0;
    /// <summary>
    /// Total for the current edits, recomputed by RemodelPage on each build and read by the confirm
    /// handler.
    /// </summary>
    private int m_nCost = 0;
    private bool m_bPossessionSelected = false;	//所持パーツの方を選択中か

	// ------------------------------------------------------------------ //
	// 共通メソッド
	// ------------------------------------------------------------------ //
	new public void Start()
	{
		base.Start();
	}

	//毎フレーム呼び出される
	new public void Update()
	{
        base.Update();

		// The drag icon follows the cursor only while a captured drag parameter exists; otherwise
		// any remaining icon is removed.
		if(MgrWnd.CAPTURE_ID != 0 && MgrWnd.CAPTURE_PARAM != null)
			DrawMoveIcon();
		else
			MgrWnd.FindDestroy(ID_MOVE);

        // While the window is about to be destroyed, the drag icon is also removed even if a
        // capture is still active, so the icon does not outlive this window.
        if (PRE_DESTROY)
        {
			MgrWnd.FindDestroy(ID_MOVE);
        }
	}

	//ウィンドウ再構築
	public override void Rebuild()
	{
		// The children of both pages are destroyed by ID, except the possession grid (kept for
		// reuse) and the drag icon (handled in Update). This way a rebuild never leaves the other
		// page's controls behind.
		MgrWnd.FindDestroy(ID_WND_SHIP_INFO);
		MgrWnd.FindDestroy(ID_WND_SHIP_LIST);
		MgrWnd.FindDestroy(ID_WND_SHIP_MODEL);
		MgrWnd.FindDestroy(ID_WND_REMODEL_PARTS);
		MgrWnd.FindDestroy(ID_WND_SHIP_DETAIL);
		MgrWnd.FindDestroy(ID_WND_STATS_SHEET);
		MgrWnd.FindDestroy(ID_WND_PARTS_INFO);
		MgrWnd.FindDestroy(ID_WND_PARTS_GRID);
		MgrWnd.FindDestroy(ID_WND_PARTS_SELECT_GRID);
		MgrWnd.FindDestroy(ID_BTN_SELECT_SHIP);
		MgrWnd.FindDestroy(ID_BTN_SELECT_PART_KIND);
		MgrWnd.FindDestroy(ID_BTN_SELECT_PART);
		MgrWnd.FindDestroy(ID_BTN_CONFIRM);
		MgrWnd.FindDestroy(ID_BTN_BACK);
		MgrWnd.FindDestroy(ID_BTN_BACK_TO_LIST);
		MgrWnd.FindDestroy(ID_BTN_RESET);
		MgrWnd.FindDestroy(ID_BTN_COLOR);
		MgrWnd.FindDestroy(ID_WND_ORG_SHIP_GRID);
        MgrWnd.FindDestroy(ID_LBL_REMODEL_COST);
        MgrWnd.FindDestroy(ID_LBL_REMODEL_COST_LBL);
		MgrWnd.FindDestroy(ID_BTN_REMOVE_ALL);
		MgrWnd.FindDestroy(ID_BTN_CHANGE_KIND);
		MgrWnd.FindDestroy(ID_WND_PARTS_FILTER);
        MgrWnd.FindDestroy(ID_SPR_SHIP_STILL);
        MgrWnd.FindDestroy(ID_LBL_PARTS_COUNT);
        MgrWnd.FindDestroy(ID_LBL_PARTS_COUNT_LBL);
        MgrWnd.FindDestroy(ID_WND_COLOR_SELECTION);

		MgrWnd.Inst.RefreshSubUI();
		// The page to build comes from m_eFlow, which ChangePage sets.
		switch (m_eFlow)
		{
		case E_PAGE.TOP:
			// The possession grid survives other rebuilds and is reused through Replace; it is
			// destroyed only on the way to the list page.
			MgrWnd.FindDestroy(ID_WND_ORG_PART_GRID);	//TOPに移行時のみGridも作り直しかける
			TopPage();
			break;

		case E_PAGE.MAIN:
			RemodelPage();
				break;
		}

		base.Rebuild();
	}

	//初期生成
	public override void OnCreate()
	{
		// The base class is set up before any child window is created.
		base.OnCreate();
        // The initial selection is the first ship in fleet order.
        m_rSlectedUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(1);
        // InitData must follow the assignment above, because it loads the parts and emblem of
        // m_rSlectedUID.
        InitData();
		TopPage();

		// Each registration routes one child ID's commands to its handler. Both grids share
		// FUNC_GRID_SWAP, so a drop from either grid onto the other is handled in one place.
		RegCommand(ID_WND_SHIP_LIST, FUNC_WND_SHIP_LIST);
		RegCommand(ID_BTN_SELECT_SHIP, FUNC_BTN_SELECT_SHIP);
		RegCommand(ID_BTN_BACK, FUNC_BTN_BACK);
		RegCommand(ID_BTN_BACK_TO_LIST, FUNC_BTN_BACK_TO_LIST);
		RegCommand(ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
		RegCommand(ID_BTN_RESET, FUNC_BTN_RESET);
		RegCommand(ID_BTN_REMOVE_ALL, FUNC_BTN_REMOVE_ALL);
		RegCommand(ID_BTN_CHANGE_KIND, FUNC_BTN_CHANGE_KIND);
		RegCommand(ID_WND_ORG_PART_GRID, FUNC_GRID_SWAP);
		RegCommand(ID_WND_ORG_SHIP_GRID, FUNC_GRID_SWAP);
		RegCommand(ID_WND_PARTS_FILTER, FUNC_WND_FILTER);
		RegCommand(ID_BTN_COLOR, FUNC_BTN_COLOR);
		RegCommand(ID_WND_COLOR_SELECTION, FUNC_WND_COLOR);

		// Replies to the part-replace message that SendRequest sends are delivered to
		// CB_REPLACE_S.
		MgrGVProtcol.RegCallBack(E_PROTO.SHIP_PARTS_REPLACE, CB_REPLACE_S);
	}

    /// <summary>
    /// 幅算出
    /// </summary>
    /// <returns></returns>
    public static int CalcWidth()
    {
        // The method is static so the X_BTN field initializer can call it before the instance
        // exists.
        return MgrSystem.FLEX_PAGE_WIDTH;
    }

    /// <summary>
    /// 高さ算出
    /// </summary>
    /// <returns></returns>
    public static int CalcHeight()
    {
        return MgrSystem.FLEX_PAGE_HEIGHT;
    }

#region TOP_PAGE
    /// <summary>
    /// 艦艇一覧ページ
    /// </summary>
	protected void TopPage()
	{
        // The same page number is passed to each ship item, to the grid parameter and to the size
        // calculations, so they all agree.
        int fPageNumber = 2;

        List<GVSPItemShip> arShipData = new List<GVSPItemShip>();
        // Ships are listed in fleet order. A UID with no ship record is skipped and leaves no
        // empty cell at its place.
        foreach (S_INFO_UID shipUID in MgrGVPlayer.FLEET.SHIP_ARRAY)
        {
            S_INFO_SHIP vInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(shipUID);
            if (vInfo == null) continue;

            GVSPItemShip vItem = new GVSPItemShip(vInfo.KIND_ID, vInfo.UID, fPageNumber);

            // Only the ship matching m_rSlectedUID is marked, so the highlight follows the last
            // grid selection across rebuilds.
            if (vInfo.UID == m_rSlectedUID)
            {
                vItem.SELECTED = true;
            }

            arShipData.Add(vItem);
        }

        // 6格子を10に補填する
        while (arShipData.Count < 10)
        {
            // Filler cells have kind 0 and UID 0 and are disabled so they cannot be selected. A
            // fleet of 6 ships gets 4 of them; a fleet of 10 or more gets none.
            GVSPItemShip vItem = new GVSPItemShip(0, new S_INFO_UID(0), fPageNumber);
            vItem.SetEnable(false);
            arShipData.Add(vItem);
        }

        // With 10 entries and COL_NUM 2, this gives ceil(10 / 2.0) = 5; with 11 entries it gives
        // 6.
        int nPerCol = Mathf.CeilToInt(arShipData.Count / (float)COL_NUM);
        int nWidth = GVChildGridShip.CalcWidth(COL_NUM, ROW_NUM, nPerCol, fPageNumber);
        int nHeight = GVChildGridShip.CalcHeight(ROW_NUM, COL_NUM, COL_NUM, fPageNumber);
        System.Int32 nPosX = X_GRID;
        System.Int32 nPosY = Y_GRID;

        InfoWnd kInfoList = new InfoWnd(ID_WND_SHIP_LIST, nPosX, nPosY, nWidth, nHeight, this);
        GVSPGridShip vGridShip = new GVSPGridShip(COL_NUM, COL_NUM, ROW_NUM, nPerCol, fPageNumber, arShipData);
        kInfoList.PARAM = vGridShip;
        MgrWnd.CreateWindow<GVChildGridShip>(kInfoList);

        System.Int32 nMemoX = 672;
        System.Int32 nMemoY = 17;

        /////////////////////
        //  艦艇3Dモデル
        /////////////////////
        System.Int32 nModelX = 0;
        System.Int32 nModelY = 0;
        System.Int32 nModelWidth = GVWndShipModel.CalcWidth();
        System.Int32 nModelHeight = GVWndShipModel.CalcHeight();
        // One content object built for the selected ship is shared by the 3D model sub-UI and the
        // detail panel, so both describe the same ship.
        GVCPShipInfo kModelContent = new GVCPShipInfo(GVCPShipInfo.E_MODE.NORMAL, m_rSlectedUID);
        InfoWnd kInfoModel = new InfoWndR(ID_WND_SHIP_MODEL, nModelX, nModelY, nModelWidth, nModelHeight, this);
        kInfoModel.PARAM = kModelContent;
        kInfoModel.PARAM_SUBUI = new WndParamSubUI(nMemoX, nMemoY, nModelWidth, nModelHeight, this, false);
        MgrWnd.CreateSubUI<GVWndShipModel>(kInfoModel, 2);

        /////////////////////
        //  艦艇詳細
        /////////////////////
        InfoWnd kInfoDetail = new InfoWnd(ID_WND_SHIP_DETAIL, X_SHIP_INFO, Y_SHIP_INFO, GVChildShipDetail.CalcWidth(), GVChildShipDetail.CalcRemodelHeight(), this);
        kInfoDetail.PARAM = kModelContent;
        MgrWnd.CreateWindow<GVChildShipDetail>(kInfoDetail);

        // 改装決定ボタン
        string ksCommandText = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_SHIP_DECISION);
        // The ship decision button takes the X_BTN position. The back-to-list button below is
        // placed one GENERIC_DECO button width to its left.
        int nCommandPos = X_BTN;

        InfoWnd infownd = new InfoWnd(ID_BTN_SELECT_SHIP, nCommandPos, Y_BTN, 0, 0, this);
        infownd.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, ksCommandText, GVWPComBtnFlex.E_SIZE.SP);
        GVWndComBtn.CreateFunc(infownd);

		// 戻るボタン
        string sReturn = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_COMMAND_RETURN);
        int nBackPos = X_BTN - GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_DECO);

        InfoWnd infowndBack = new InfoWnd(ID_BTN_BACK_TO_LIST, nBackPos, Y_BTN, 0, 0, this);
        infowndBack.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, sReturn, GVWPComBtnFlex.E_SIZE.SP);
        GVWndComBtn.CreateFunc(infowndBack);

        // 造船所共通ガイドメッセージを変更する
        GVWndFooter kWndFooter = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
        kWndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_REMODEL_01));
    }
#endregion

#region REMODEL_PAGE
    /// <summary>
    /// 改装ページ
    /// </summary>
    protected void RemodelPage()
    {
        // 艤装スロットを生成する
		MakeShipParts();

		// パーツ情報
		MakePartsInfo();

		//ステータス
		InfoWnd kInfoStatus = new InfoWnd(ID_WND_STATS_SHEET, X_STATS_SHEET, Y_STATS_SHEET, GVChildShipStatsCompare.CalcWidth(), GVChildShipStatsCompare.CalcHeight(), this);
		// The comparison sheet is given the working parts and emblem, so it reflects unsaved edits
		// rather than the saved ship.
		GVCPShipStatsCompare kStatusContent = new GVCPShipStatsCompare(m_rSlectedUID, m_arCurrentParts, m_arCurrentEmblem);
		kInfoStatus.PARAM = kStatusContent;
		MgrWnd.CreateWindow<GVChildShipStatsCompare>(kInfoStatus);

		// 所持パーツ一覧
		MakePossessionParts();

        /////////////////////
        //  改装総額
        /////////////////////
        int nCost = 0;
        // A zero remodel cost from player data leaves the base at 0, which makes every change free
        // and keeps confirm disabled.
        if (MgrGVPlayer.SHIP_REPAIR.REMODEL_COST != 0)
        {
            nCost = MgrGVPlayer.SHIP_REPAIR.REMODEL_COST;
        }
        // For example, with a base of 100 and one slot changed from one part to another, the total
        // is 200.
        m_nCost = CalculateCost(nCost);

        string sCost = Util.NumToFormatedString(m_nCost);
        // The total is drawn in red when it exceeds the player's current silver.
        Color c = m_nCost > MgrGVPlayer.STATUS.SILVER ? DefsCol.UI_RED : DefsCol.UI;
        // The amount label and the parts-count label below are both right-aligned at the same x
        // position.
        InfoWndLbl kInfoCost = new InfoWndLbl(ID_LBL_REMODEL_COST, sCost, c, 927, 346, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(kInfoCost);

        string sCostLbl = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_TOTAL);
        InfoWndLbl kInfoCostLbl = new InfoWndLbl(ID_LBL_REMODEL_COST_LBL, sCostLbl, DefsCol.UI, 742, 346, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(kInfoCostLbl);

        //////////////////////////
        //  保持できるパーツ数
        //////////////////////////
        int nCurPartsCount = MgrGVPlayer.SHIP_PARTS_LIST.GetNum();

        string sCurPartsCount = nCurPartsCount.ToString();
        InfoWndLbl kInfoCurPartsCount = new InfoWndLbl(ID_LBL_PARTS_COUNT, sCurPartsCount, DefsCol.UI, 927, 322, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
        MgrWnd.CreateLbl(kInfoCurPartsCount);

        string sCurPartsCountLbl = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_SHIP_PARTS_NUM);
        InfoWndLbl kInfoCurPartsCountLbl = new InfoWndLbl(ID_LBL_PARTS_COUNT_LBL, sCurPartsCountLbl, DefsCol.UI, 742, 322, MgrSystem.FS_W16, this);
        MgrWnd.CreateLbl(kInfoCurPartsCountLbl);

		// 全解除ボタン
		string sReleaseAll = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_ALL_OFF);

		InfoWnd kInfoReleaseAll = new InfoWnd(ID_BTN_REMOVE_ALL, X_ALL_REMOVE_BTN, Y_ALL_REMOVE_BTN, 0, 0, this);
		kInfoReleaseAll.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sReleaseAll);
		GVWndComBtn.CreateFunc(kInfoReleaseAll);

		// 装備/紋章切り替え
		string sChangeKind = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_EMBLEM);
		// In parts mode the toggle shows the emblem text, and in emblem mode it shows the parts
		// text.
		if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
			sChangeKind = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_PARTS_CHANGE);

		InfoWnd kInfoToggle = new InfoWnd(ID_BTN_CHANGE_KIND, X_CHANGE_KIND_BTN, Y_CHANGE_KIND_BTN, 0, 0, this);
		kInfoToggle.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sChangeKind);
		GVWndComBtn.CreateFunc(kInfoToggle);
    
		// リセットボタン
		string sReset = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_RESET);

		InfoWnd kInfoReset = new InfoWnd(ID_BTN_RESET, X_RESET_BTN, Y_RESET_BTN, 0, 0, this);
		kInfoReset.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sReset);
		GVWndComBtn.CreateFunc(kInfoReset);

        // カラー変更ボタン
        string sColorChange = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_EMBLEM_COLOR_CHANGE);

        InfoWnd kInfoColor = new InfoWnd(ID_BTN_COLOR, X_COLOR_BTN, Y_COLOR_BTN, 0, 0, this);
        kInfoColor.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, sColorChange);
        // HasSymbol also requires emblem mode, so the color button is disabled in parts mode
        // whatever is equipped.
        GVWndComBtn vColorBtn = GVWndComBtn.CreateFunc(kInfoColor);
        vColorBtn.SetEnable(HasSymbol());	// 条件を満たしてないと非活性

		//パーツフィルター
		GVComboBtnText vFilter = GVWndUtilCombo.CreateShipPartFilter(ID_WND_PARTS_FILTER, X_FILTER, Y_FILTER, this, m_nFilterOption);
		if (m_eEquipMode == GVWndDockyardRemodel.E_EQUIP_MODE.EMBLEM) vFilter.Hide();
		else vFilter.Show();

		// 構成決定ボタン
		string sDecision = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DICISION);
		// The confirm button takes the X_BTN position, and the back button below is placed one
		// button width to its left, as on the list page.
		InfoWnd kInfoDecision = new InfoWnd(ID_BTN_CONFIRM, X_BTN, Y_BTN, 0, 0, this);
		kInfoDecision.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, sDecision, GVWPComBtnFlex.E_SIZE.SP);
        GVWndComBtn vBtn = GVWndComBtn.CreateFunc(kInfoDecision);
        // A zero cost means nothing differs from the saved configuration, so the confirm button
        // stays disabled.
        if (m_nCost == 0)
        {
            vBtn.SetEnable(false);
        }

		// 戻るボタン
		string sReturn = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_RETURN);
        int nPosBack = X_BTN - GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_DECO);

        InfoWnd kInfoBack = new InfoWnd(ID_BTN_BACK, nPosBack, Y_BTN, 0, 0, this);
        kInfoBack.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, sReturn, GVWPComBtnFlex.E_SIZE.SP);
        GVWndComBtn.CreateFunc(kInfoBack);

        // 造船所共通ガイドメッセージを変更する
        GVWndFooter kWndFooter = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
        kWndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_REMODEL_02_SP));
    }

	protected void MakePartsInfo()
	{
		// The panel is destroyed and recreated on every call. This lets the handlers show a new
		// selection without a full rebuild; with nothing selected it receives UID 0.
		MgrWnd.FindDestroy(ID_WND_PARTS_INFO);

		//パーツ詳細
		InfoWnd kInfoWeapon = new InfoWnd(ID_WND_PARTS_INFO, X_PARTS_INFO, Y_PARTS_INFO, GVChildShipPartInfo.CalcWidth(), GVChildShipPartInfo.CalcHeight(), this);
		GVSPItemShipPart kInfoContent = new GVSPItemShipPart();
		kInfoContent.UID = m_nSelectPartUID;
		kInfoWeapon.PARAM = kInfoContent;
		MgrWnd.CreateWindow<GVChildShipPartInfo>(kInfoWeapon);
	}

	protected void RefreshShipParts()
	{
		// Builds the same slot data as MakeShipParts but hands it to the existing slot grid
		// through ResetData. Entries past MAX_PARTS stay null, and in emblem mode only entry 0 is
		// filled.
		GVSPItemShipPart[] arPartsInfo = new GVSPItemShipPart[9];
		GVSPItemShipPart kInfo;

		S_INFO_SHIP shipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(m_rSlectedUID);
		if (m_eEquipMode == E_EQUIP_MODE.PARTS)
		{
			for (int i = 0; i < shipInfo.MAX_PARTS; i++)
			{
				kInfo = new GVSPItemShipPart(m_arCurrentParts[i].UID, m_arCurrentParts[i].ID, 0, m_arCurrentParts[i].UPGRADE_BONUS, m_arCurrentParts[i].UPGRADE_COUNT);
				kInfo.SLOT = i;
				kInfo.MODE = GVChildGridShipPart.E_MODE.SHIP_SLOT;
				// The UID > 0 test keeps empty slots, whose UID is also 0, from matching when
				// nothing is selected.
				if (m_nSelectPartUID > 0 && m_arCurrentParts[i].UID == m_nSelectPartUID)
					kInfo.SELECTED = true;

				arPartsInfo[i] = kInfo;
			}
		}
		else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
		{
			kInfo = new GVSPItemShipPart(m_arCurrentEmblem.UID, m_arCurrentEmblem.ID, 0, 0, 0);
			kInfo.SLOT = 0;
			kInfo.MODE = GVChildGridShipPart.E_MODE.SHIP_SLOT;
			if (m_nSelectPartUID > 0 && m_arCurrentEmblem.UID == m_nSelectPartUID)
				kInfo.SELECTED = true;

			arPartsInfo[0] = kInfo;
		}

		// Slots blink only when the selection came from the possession grid, to show where that
		// part could be placed.
		if (m_bPossessionSelected && m_nSelectPartUID > 0)
		{
			if (m_eEquipMode == E_EQUIP_MODE.PARTS)
			{
				List<GVSPItemShipPart> arList = GetPossessionPartList();
				// The lookup uses the filtered and limit-checked list, so ENABLE already reflects
				// the ship's attribute and the current kind counts.
				GVSPItemShipPart kSelectPart = arList.Find(delegate(GVSPItemShipPart part) { return part.UID == m_nSelectPartUID; });

				// 装着可能箇所表示
				if (kSelectPart.ENABLE == true)
				{
					// In parts mode every slot up to MAX_PARTS blinks, empty or filled, because a
					// swap can target any of them.
					for (int i = 0; i < shipInfo.MAX_PARTS; i++)
					{
						arPartsInfo[i].BLINK = true;
					}
				}
			}
			else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
			{
				List<GVSPItemShipPart> arList = GetPossessionPartList();
				GVSPItemShipPart kSelectPart = arList.Find(delegate(GVSPItemShipPart part) { return part.UID == m_nSelectPartUID; });

				// 装着可能箇所表示
				if (kSelectPart.ENABLE == true)
				{
					arPartsInfo[0].BLINK = true;
				}
			}
		}

		// The grid found here is the one MakeShipParts created under ID_WND_ORG_SHIP_GRID.
		GVChildRemodelShipSlots vSlots = MgrWnd.Find(ID_WND_ORG_SHIP_GRID) as GVChildRemodelShipSlots;
		vSlots.ResetData(arPartsInfo);
	}

	protected void MakeShipParts()
	{
		// Unlike RefreshShipParts, this destroys the slot grid and creates a new one.
		MgrWnd.FindDestroy(ID_WND_ORG_SHIP_GRID);
		GVSPItemShipPart[] arPartsInfo = new GVSPItemShipPart[9];
		GVSPItemShipPart kInfo;

		S_INFO_SHIP shipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(m_rSlectedUID);
		if (m_eEquipMode == E_EQUIP_MODE.PARTS)
		{
			for (int i = 0; i < shipInfo.MAX_PARTS; i++)
			{
				kInfo = new GVSPItemShipPart(m_arCurrentParts[i].UID, m_arCurrentParts[i].ID, 0, m_arCurrentParts[i].UPGRADE_BONUS, m_arCurrentParts[i].UPGRADE_COUNT);
				kInfo.SLOT = i;
				kInfo.MODE = GVChildGridShipPart.E_MODE.SHIP_SLOT;
				if (m_nSelectPartUID > 0 && m_arCurrentParts[i].UID == m_nSelectPartUID)
					kInfo.SELECTED = true;

				arPartsInfo[i] = kInfo;
			}

            InfoWnd kInfo2 = new InfoWnd(ID_WND_ORG_SHIP_GRID, X_SHIP_PARTS, Y_SHIP_PARTS, 
                                         GVChildRemodelShipSlots.CalcWidth(), GVChildRemodelShipSlots.CalcHeight(), this);
            kInfo2.PARAM = arPartsInfo;
            MgrWnd.CreateWindow<GVChildRemodelShipSlots>(kInfo2);
		}
		else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
		{
			kInfo = new GVSPItemShipPart(m_arCurrentEmblem.UID, m_arCurrentEmblem.ID, 0, 0, 0);
			kInfo.SLOT = 0;
			kInfo.MODE = GVChildGridShipPart.E_MODE.SHIP_SLOT;
			if (m_nSelectPartUID > 0 && m_arCurrentEmblem.UID == m_nSelectPartUID)
				kInfo.SELECTED = true;

			arPartsInfo[0] = kInfo;

            // In emblem mode the same slot grid window is created, with only its first entry
            // filled.
            InfoWnd kInfo2 = new InfoWnd(ID_WND_ORG_SHIP_GRID, X_SHIP_PARTS, Y_SHIP_PARTS,
                                         GVChildRemodelShipSlots.CalcWidth(), GVChildRemodelShipSlots.CalcHeight(), this);
            kInfo2.PARAM = arPartsInfo;
            MgrWnd.CreateWindow<GVChildRemodelShipSlots>(kInfo2);
		}
	}
    /// <summary>
    /// 持っているパーツリストを生成する
    /// </summary>
    /// <returns></returns>
	protected List<GVSPItemShipPart> GetPossessionPartList()
	{
        // 艤装スロットに装着されているパーツは除外する
        List<GVSPItemShipPart> arPartList = new List<GVSPItemShipPart>();

		// 装着済み、装備不可パーツの数取得
		S_INFO_SHIP shipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(m_rSlectedUID);
		S_FIX_SHIP_BASE shipBase = MgrGVFix.FindDataShipBase(shipInfo.KIND_ID);

		if (shipInfo == null || shipBase == null) return arPartList;

		// 種類ごとに構成中のパーツの数を数え、上限に達している種類は装着不可と判定する
		int[] cnt = new int[12];
		for (int i = 0; i < cnt.Length; i++) { cnt[i] = 0; }
		// Only equipped slots are counted, so the limits below compare against the working
		// configuration rather than the saved one.
		for (int i = 0; i < shipInfo.MAX_PARTS; i++)
		{
            // Parts are looked up in the player's part list by UID; empty slots find no part and
            // are not counted.
            S_INFO_SHIP_PART kSrcPart = MgrGVPlayer.SHIP_PARTS_LIST.Find(m_arCurrentParts[i].UID);
			if (kSrcPart != null)
			{
                S_FIX_SHIP_PARTS kPartsInfo = MgrGVFix.FindDataShipParts(kSrcPart.FIX_ID);
				if (m_eEquipMode == E_EQUIP_MODE.PARTS)
				{
                    // Parts mode counts every equipped kind except the emblem, and emblem mode
                    // counts only the emblem kind. Each mode therefore checks its own limits.
                    if (kPartsInfo.KIND != (int) E_SHIP_EQUIPMENT_KIND.SYMBOL)cnt[kPartsInfo.KIND] += 1;	// 構成中のパーツの数を数える
				}
				else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
				{
                    if (kPartsInfo.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL) cnt[kPartsInfo.KIND] += 1;	// 構成中のパーツの数を数える
				}
			}
		}

		// The list draws on the working possession lists, not the saved data. Parts taken out of
		// slots in this session appear here, and parts just placed in a slot do not.
		List<S_INFO_SHIP_PART> arSortedList = new List<S_INFO_SHIP_PART>();
		if (m_eEquipMode == E_EQUIP_MODE.PARTS)
		{
			for (int j = 0; j < m_arPlayerParts.Count; j++)
			{
                // Entries with fix ID 0 are skipped.
                if (m_arPlayerParts[j].ID > 0)
                {
                    S_FIX_SHIP_PARTS pi = MgrGVFix.FindDataShipParts(m_arPlayerParts[j].ID);
                    if (pi.KIND != (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)	// 紋章は条件を満たしてないと非表示
                    {
                        arSortedList.Add(MgrGVPlayer.SHIP_PARTS_LIST.Find(m_arPlayerParts[j].UID));
                    }
                }
			}
		}
		else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
		{
			for (int j = 0; j < m_arPlayerEmblem.Count; j++)
			{
                if (m_arPlayerEmblem[j].ID > 0)
                {
                    S_FIX_SHIP_PARTS pi = MgrGVFix.FindDataShipParts(m_arPlayerEmblem[j].ID);
                    if (pi.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)	// 紋章は条件を満たしてないと非表示
                    {
                        arSortedList.Add(MgrGVPlayer.SHIP_PARTS_LIST.Find(m_arPlayerEmblem[j].UID));
                    }
                }
			}
		}
		// The display order comes from S_INFO_SHIP_PART.OrderBy; the loop below keeps that order.
		arSortedList = S_INFO_SHIP_PART.OrderBy(arSortedList);
        
		// 艤装
		for (int i = 0; i < arSortedList.Count; i++)
		{
            // Parts without fixed data are left out of the grid entirely.
            S_FIX_SHIP_PARTS vPartFix = MgrGVFix.FindDataShipParts(arSortedList[i].FIX_ID);
			if (vPartFix == null) continue;

			// A filter value other than 0 keeps only parts whose kind equals it.
			if (m_nFilterOption > 0 && vPartFix.KIND != m_nFilterOption) continue;

			// The state comes from the player's part record, and the upgrade values are read from
			// the player part list by ID.
			GVSPItemShipPart vPart = new GVSPItemShipPart(arSortedList[i].UID, arSortedList[i].FIX_ID, arSortedList[i].STATE, 
                MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeBonus(arSortedList[i].UID.ID), MgrGVPlayer.SHIP_PARTS_LIST.GetUpgradeCount(arSortedList[i].UID.ID));
			vPart.MODE = GVChildGridShipPart.E_MODE.PART_SLOT;
			if (arSortedList[i].UID == m_nSelectPartUID)	vPart.SELECTED = true;

			// 艦艇の属性に合わない種類は装着不可
			if (vPartFix.KIND == 7 && shipBase.ATTR != 1)
			{
				vPart.SetEnable(false);
			}
			if (vPartFix.KIND == 6 && shipBase.ATTR != 2)
			{
				vPart.SetEnable(false);
			}
			if (vPartFix.KIND == 5 && shipBase.ATTR != 3)
			{
				vPart.SetEnable(false);
			}

			// 装着数が上限に達している種類は装着不可
			switch (vPartFix.KIND)
			{
			// Kinds 5, 6 and 7 allow two equipped at once, and kinds 1 and 2 allow one; other
			// kinds have no limit here. With two kind-6 parts already in slots, every kind-6 part
			// in possession is disabled.
			case 5:
			case 6:
			case 7:
				if (cnt[vPartFix.KIND] >= 2)
					vPart.SetEnable(false);
				break;

			case 1:
			case 2:
				if (cnt[vPartFix.KIND] >= 1)
					vPart.SetEnable(false);
				break;
			}

			arPartList.Add(vPart);
		}
		// 指定のマスまで達してなかったら空白マスを補填する
		int nFillNum = 8;
		if (arPartList.Count >= nFillNum)
		{
            // Extra rows beyond the base two rows of four cells: with 11 listed parts, (11 - 8) /
            // 4 rounds up to one extra row.
            int nNumOfRow = Mathf.CeilToInt(((float)arPartList.Count - (float)nFillNum) / 4);
            // One more row is added when the sorted list has an even count; for 11 listed parts
            // from 10 sorted ones this gives 4 * (2 + 1 + 1) = 16 cells.
            int nOneBlockAmendNum = (arSortedList.Count % 2) == 0 ? 1 : 0;
			nFillNum = 4 * (2 + nNumOfRow + nOneBlockAmendNum);
		}

		// With three listed parts, five disabled blank cells are appended; with eleven listed
		// parts from ten sorted ones, five blanks bring the total to sixteen.
		for (int i = arPartList.Count; i < nFillNum; i++)
		{
            GVSPItemShipPart vPart = new GVSPItemShipPart();
            vPart.SetEnable(false);
			arPartList.Add(vPart);
		}

		return arPartList;
	}

	protected void MakePossessionParts()
    {
        // Used by RemodelPage, which may create the grid.
        MakePossessionParts(true);
	}

	protected void RefreshPossesionParts()
	{
		// Used by the handlers, which only update a grid that already exists.
		MakePossessionParts(false);
	}

	private void MakePossessionParts(bool isCreate)
	{
        List<GVSPItemShipPart> arPartList = GetPossessionPartList();

        // With sixteen cells, ceil(16 / 4.0) = 4.
        int nPartsPerRow = Mathf.CeilToInt(arPartList.Count / (float)PARTS_COL);
        int nWidth = GVChildGridShipPart.CalcWidth(PARTS_COL, PARTS_ROW, nPartsPerRow, GVChildGridShipPart.E_MODE.PART_SLOT);
        int nHeight = GVChildGridShipPart.CalcHeight(PARTS_ROW, PARTS_COL, PARTS_COL, GVChildGridShipPart.E_MODE.PART_SLOT);
        System.Int32 nPosX = X_POSSESS_PARTS;
        System.Int32 nPosY = Y_POSSESS_PARTS;

        GVSPGridShipPart content = new GVSPGridShipPart(PARTS_COL, PARTS_COL, PARTS_ROW, nPartsPerRow, arPartList);
        content.MODE = GVChildGridShipPart.E_MODE.PART_SLOT;

        GVChildGridShipPart vGrid = MgrWnd.Find(ID_WND_ORG_PART_GRID) as GVChildGridShipPart;
        // An existing grid is updated in place; a refresh never creates the grid when it is
        // missing.
        if (vGrid != null)  //作成済みの場合はインスタンスは生成しなおさない
        {
            vGrid.Replace(content);
        }
        else
        {
			if(isCreate)
			{
				InfoWnd infownd = new InfoWnd(ID_WND_ORG_PART_GRID, nPosX, nPosY, nWidth, nHeight, this);
				infownd.PARAM = content;
				MgrWnd.CreateWindow<GVChildGridShipPart>(infownd);
			}
        }
    }
#endregion

	/// <summary>
	/// Calls to this method are kept only in builds that define the WEB symbol.
	/// </summary>
	[System.Diagnostics.Conditional("WEB")]
	private void MakeShipStill()
	{
		//艤装後に差し替えが発生しそうならIDを共有しておいてアップデートかける
		S_INFO_SHIP kInfoShip = MgrGVPlayer.SHIP_LIST.GetShipByUID(m_rSlectedUID);
		// Square size of the ship still image; later reused for the badge size.
		int nWidthHeight = 48;
		WndBase kBase = GVWndFStill.CreateFunc(new IWShipSpr(ID_SPR_SHIP_STILL, kInfoShip.STILL_ID, X_SHIP_STILL, Y_SHIP_STILL, nWidthHeight, nWidthHeight, this)
			{ PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0) });

		int nSlotNo = MgrGVPlayer.FLEET.GetShipOrderByUID(kInfoShip.UID);
		// Fleet order numbers 1 to 4 show a numbered badge; other ships with a preset flag get a
		// different icon.
		if (nSlotNo != 0 && nSlotNo <= 4)
		{
			int nTexIdx = 85;
			nWidthHeight = 26;

			// For a badge width of 26, the offsets are -(26 / 2) = -13 and -(26 / 5) = -5 in
			// integer division, relative to the still image.
			IWBtnSpr kInfoModuleIcon = new IWBtnSpr(nTexIdx, -(nWidthHeight / 2), -(nWidthHeight / 5), nWidthHeight, nWidthHeight, kBase);
			kInfoModuleIcon.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBase kWnd = MgrWnd.CreateSpr(kInfoModuleIcon);

			// The fleet order number is drawn as a label on the badge window.
			InfoWndLblC kInfoNum = new InfoWndLblC(nSlotNo.ToString(), DefsCol.UI, -1, -2, MgrSystem.FS_W12, kWnd);
			MgrWnd.CreateLbl(kInfoNum);
		}
		else if (kInfoShip.PRESET_FLAG > 0)
		{
			int nTexIdx = 334 ;
			IWIconSpr kInfo = new IWIconSpr(nTexIdx, 7, 7, 16, 16, kBase);
			kInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateSpr(kInfo);
		}
	}

	private void ChangePage(E_PAGE flow)
	{
		// Rebuild reads m_eFlow to decide which page to build.
		m_bInvalidate = true;

        // Every page change starts in parts mode.
        m_eEquipMode = E_EQUIP_MODE.PARTS;      //どの道パーツ装着から始まるので
		m_eFlow = flow;
	}

	/// <summary>
	/// アイコンをカーソルに置いて移動できるように
	/// </summary>
	protected void DrawMoveIcon()
	{
		// The drag icon is a 64 by 64 square centered on the cursor.
		int nSprWidth = 64;
		int nSprHeight = 64;

		// 座標算出
		float nHalfWidth = (float)nSprWidth / 2;
		float nHalfHeight = (float)nSprHeight / 2;
		Vector3 mousePos = MgrInput.Inst.GetMousePos();
		// The icon center is kept inside a 960 by 600 area, so the whole 64-pixel icon stays
		// visible.
		mousePos.x = Mathf.Clamp(mousePos.x, nHalfWidth, 960 - nHalfWidth);
		mousePos.y = Mathf.Clamp(mousePos.y, nHalfHeight, 600 - nHalfHeight);

		// Screen position of this window, subtracted below to get local coordinates.
		Vector3 topLeft = GetTopLeft();
		// The position is converted to window-local coordinates because the icon is created as a
		// child of this window.
		Vector3 movePos = mousePos - topLeft;

		// The icon window is created on the first frame of a drag and only moved on later frames;
		// Update destroys it when the capture ends.
		WndBase wnd = MgrWnd.Find(ID_MOVE);
		if (wnd == null)
		{
			// The top-left corner is the center minus half the size. A local cursor at (100, 50)
			// puts the icon at (68, 18).
			InfoWnd infoMove = new InfoWnd(ID_MOVE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, (int)(movePos.x - nHalfWidth), (int)(movePos.y - nHalfHeight), nSprWidth, nSprHeight, this);
			wnd = MgrWnd.CreateWindow<WndBase>(infoMove);

			// The dragged part's parameter is handed to the sub-UI so the icon shows that part.
			GVSPItemShipPart param = MgrWnd.CAPTURE_PARAM as GVSPItemShipPart;
			MgrWnd.CreateSubUI<GVChildShipPartMove>(new InfoWnd(MgrWnd.GetNewWindowID(), 0, 0, nSprWidth, nSprHeight, wnd)
			{
				PARAM = param,
				PARAM_SUBUI = new WndParamSubUI((int)(movePos.x - nHalfWidth), (int)(movePos.y - nHalfHeight), nSprWidth, nSprHeight, this, false),
			}, 2);
		}
		else
		{
			wnd.SetPos(new Vector2(movePos.x - nHalfWidth, movePos.y - nHalfHeight));
		}
	}

	/// <summary>
	/// パーツの外し処理
	/// </summary>
	protected void DropParts()
	{
        // ドロップする時のパラメータを利用して
        // 1つのロジックを各グリッドから利用する
        GVSPItemShipPart kParam = MgrWnd.CAPTURE_PARAM as GVSPItemShipPart;
        // Only parts dragged out of a ship slot are removed; drags from the possession grid are
        // ignored.
        if (kParam.MODE != GVChildGridShipPart.E_MODE.SHIP_SLOT) return;

        if (m_eEquipMode == E_EQUIP_MODE.PARTS)
        {
            // The slot becomes empty and the part returns to the possession list, which keeps each
            // part in exactly one of the two.
            m_arCurrentParts[kParam.SLOT] = new S_INFO_SHIP_PART.SHIP_PART();
            // The upgrade values are copied with the part, so placing it in a slot again keeps
            // them.
            m_arPlayerParts.Add(new S_INFO_SHIP_PART.SHIP_PART(kParam.UID, kParam.FIX_ID, kParam.UPGRADE_BONUS, kParam.UPGRADE_COUNT));

            //紋章だったらシンボルカラーを白に
            S_FIX_SHIP_PARTS kPartsInfo = MgrGVFix.FindDataShipParts(kParam.FIX_ID);
            if (kPartsInfo.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)
            {
                // Removing an emblem resets the color to index 0.
                m_nSymbolColorIndex = 0;
            }

			// The sound starts only if it is not already playing, so rapid removals do not stack
			// it.
			if(!MgrGVSE.IsPlay(E_SE.SWIPE))
				MgrGVSE.Play(E_SE.SWIPE);
        }
        else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
        {
            // Emblem mode has one slot, so removal simply empties m_arCurrentEmblem.
            m_arCurrentEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM();
            m_arPlayerEmblem.Add(new S_INFO_SHIP_PART.SHIP_EMBLEM(kParam.UID, kParam.FIX_ID));

            //紋章だったらシンボルカラーを白に
            S_FIX_SHIP_PARTS kPartsInfo = MgrGVFix.FindDataShipParts(kParam.FIX_ID);
            if (kPartsInfo.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)
            {
                m_nSymbolColorIndex = 0;
            }

			if(!MgrGVSE.IsPlay(E_SE.SWIPE))
				MgrGVSE.Play(E_SE.SWIPE);
        }

		// A full rebuild follows because the slots, the possession grid and the cost all change.
		m_bInvalidate = true;
	}

	/// <summary>
	/// Does the same removal as the capture-based overload, but for a part passed in directly. It
	/// is used when an already selected ship slot is pressed again.
	/// </summary>
	protected void DropParts(GVSPItemShipPart rPart)
	{
		if (rPart.MODE != GVChildGridShipPart.E_MODE.SHIP_SLOT) return;

		if (m_eEquipMode == E_EQUIP_MODE.PARTS)
		{
			m_arCurrentParts[rPart.SLOT] = new S_INFO_SHIP_PART.SHIP_PART();
			m_arPlayerParts.Add(new S_INFO_SHIP_PART.SHIP_PART(rPart.UID, rPart.FIX_ID, rPart.UPGRADE_BONUS, rPart.UPGRADE_COUNT));

			//紋章だったらシンボルカラーを白に
			S_FIX_SHIP_PARTS kPartsInfo = MgrGVFix.FindDataShipParts(rPart.FIX_ID);
			if (kPartsInfo.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)
			{
				m_nSymbolColorIndex = 0;
			}

			if (!MgrGVSE.IsPlay(E_SE.SWIPE))
				MgrGVSE.Play(E_SE.SWIPE);
		}
		else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
		{
			m_arCurrentEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM();
			m_arPlayerEmblem.Add(new S_INFO_SHIP_PART.SHIP_EMBLEM(rPart.UID, rPart.FIX_ID));

			//紋章だったらシンボルカラーを白に
			S_FIX_SHIP_PARTS kPartsInfo = MgrGVFix.FindDataShipParts(rPart.FIX_ID);
			if (kPartsInfo.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)
			{
				m_nSymbolColorIndex = 0;
			}

			if (!MgrGVSE.IsPlay(E_SE.SWIPE))
				MgrGVSE.Play(E_SE.SWIPE);
		}

		m_bInvalidate = true;
	}

	/// <summary>
	/// 一括パーツ外し
	/// </summary>
	protected void DropAllParts()
	{
		// All nine entries are walked. Entries beyond MAX_PARTS hold UID 0 and are skipped, and
		// each removed part goes back to possession with its upgrade values.
		if (m_eEquipMode == E_EQUIP_MODE.PARTS)
		{
            for (int i = 0; i < m_arCurrentParts.Length; i++)
            {
                S_INFO_SHIP_PART.SHIP_PART body = m_arCurrentParts[i];
                if (body.UID > 0)
                {
                    m_arCurrentParts[i] = new S_INFO_SHIP_PART.SHIP_PART();
                    m_arPlayerParts.Add(new S_INFO_SHIP_PART.SHIP_PART(body.UID, body.ID, body.UPGRADE_BONUS, body.UPGRADE_COUNT));

                    //紋章だったらシンボルカラーを白に
                    S_FIX_SHIP_PARTS kPartsInfo = MgrGVFix.FindDataShipParts(body.ID);
                    if (kPartsInfo.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)
                    {
                        m_nSymbolColorIndex = 0;
                    }
                }
            }
		}
		else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
		{
            // 装着可能判定があるので紋章single
            S_INFO_SHIP_PART.SHIP_EMBLEM body = m_arCurrentEmblem;
            // An empty emblem slot is left untouched.
            if (m_arCurrentEmblem.UID > 0)
            {
                m_arCurrentEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM();
                m_arPlayerEmblem.Add(new S_INFO_SHIP_PART.SHIP_EMBLEM(body.UID, body.ID));

                //紋章だったらシンボルカラーを白に
                S_FIX_SHIP_PARTS kPartsInfo = MgrGVFix.FindDataShipParts(body.ID);
                if (kPartsInfo.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)
                {
                    m_nSymbolColorIndex = 0;
                }
            }
		}

		m_bInvalidate = true;
		// Possession stays marked as selected after a remove-all so the player can still act on
		// the possession grid.
		m_bPossessionSelected = true;	//操作できなくなったら詰む
	}

	/// <summary>
	/// 装備紋章切り替え
	/// </summary>
	protected void ChangeKind()
	{
		// The two modes toggle; any other value leaves the mode unchanged.
		switch (m_eEquipMode)
		{
		case E_EQUIP_MODE.EMBLEM:
			m_eEquipMode = E_EQUIP_MODE.PARTS;
			break;

		case E_EQUIP_MODE.PARTS:
			m_eEquipMode = E_EQUIP_MODE.EMBLEM;
			break;

		default:
			break;
		}

		// Switching modes discards unsaved edits of the previous mode, since the cost and the
		// request cover only the active mode. InitData also clears the selection and the filter.
		InitData();
		m_bInvalidate = true;
	}

	protected int CalculateCost(int nBaseCost)
	{
		// Each slot whose UID changed costs one base fee for the part removed, if any, and one for
		// the part added, if any. With a base of 100, replacing a part costs 200, while emptying
		// or filling a slot costs 100.
		int cost = 0;

        // 一つでも差分あったらとりあえず費用かかるようにしとく
        ulong nOrigSymbol = 0;
        ulong nChangedSymbol = 0;
		if (m_eEquipMode == E_EQUIP_MODE.PARTS)
		{
			for (int i = 0; i < m_arCurrentParts.Length; i++)
			{
                if (m_arOriginParts[i].UID != m_arCurrentParts[i].UID)
                {
                    if (m_arOriginParts[i].UID > 0)
                        cost += nBaseCost;
                    if (m_arCurrentParts[i].UID > 0)
                        cost += nBaseCost;
                }

                // Emblems found in ordinary slots are tracked for the color check below; if more
                // than one slot holds an emblem, the last one found wins.
                if (m_arOriginParts[i].UID > 0)
                {
                    S_FIX_SHIP_PARTS pi = MgrGVFix.FindDataShipParts(m_arOriginParts[i].ID);
                    if (pi.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)	// カラー更新に使うのでキープ
                    {
                        nOrigSymbol = m_arOriginParts[i].UID;
                    }
                }
                if (m_arCurrentParts[i].UID > 0)
                {
                    S_FIX_SHIP_PARTS pi = MgrGVFix.FindDataShipParts(m_arCurrentParts[i].ID);
                    if (pi.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)	// カラー更新に使うのでキープ
                    {
                        nChangedSymbol = m_arCurrentParts[i].UID;
                    }
                }
			}
		}
		else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
		{
            // Emblem mode applies the same per-slot rule to its single slot.
            if (m_arOriginEmblem.UID != m_arCurrentEmblem.UID)
            {
                if (m_arOriginEmblem.UID > 0)
                    cost += nBaseCost;
                if (m_arCurrentEmblem.UID > 0)
                    cost += nBaseCost;
            }
            if (m_arOriginEmblem.UID > 0)
            {
                S_FIX_SHIP_PARTS pi = MgrGVFix.FindDataShipParts(m_arOriginEmblem.ID);
                if (pi.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)	// カラー更新に使うのでキープ
                {
                    nOrigSymbol = m_arOriginEmblem.UID;
                }
            }
            if (m_arCurrentEmblem.UID > 0)
            {
                S_FIX_SHIP_PARTS pi = MgrGVFix.FindDataShipParts(m_arCurrentEmblem.ID);
                if (pi.KIND == (int)E_SHIP_EQUIPMENT_KIND.SYMBOL)	// カラー更新に使うのでキープ
                {
                    nChangedSymbol = m_arCurrentEmblem.UID;
                }
            }
		}

        // When the same emblem stays, a color change alone costs one base fee; when the emblem
        // changes, any non-zero color index costs one more fee.
        if (nOrigSymbol == nChangedSymbol)
        {
            // With base cost 100, keeping the emblem and only recoloring it gives a total of 100.
            if (m_nSymbolColorIndex != m_nOriginSymbolColor)
            {
                cost += nBaseCost;
            }
        }
        else if(m_nSymbolColorIndex > 0)
        {
            cost += nBaseCost;
        }

		return cost;
	}

	// ------------------------------------------------------------------ //
	// コールバック
	// ------------------------------------------------------------------ //
    private bool FUNC_WND_SHIP_LIST(int _type, System.Object _param)
    {
        // Other command types are accepted without effect. The parameter of a grid selection is
        // the ship's UID.
        if (_type == (int)E_COMMAND_TYPE.GRID_SELECT)	//子ウィンドウで何かが選択された
        {
            S_INFO_UID shipUID = (S_INFO_UID)_param;
            // The page builders read this UID for the highlight, the 3D model and the detail
            // panel.
            m_rSlectedUID = shipUID;
            m_bInvalidate = true;
        }

        return true;
    }

	private bool FUNC_BTN_SELECT_SHIP (int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// InitData runs before the page change so the remodel page starts from the newly
			// chosen ship's saved parts.
			InitData();
			ChangePage(E_PAGE.MAIN);
			return true;
		}
		return true;
	}

	private bool FUNC_BTN_BACK(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Going back steps to the previous page value, which only works while MAIN directly
			// follows TOP in the enum.
			ChangePage(m_eFlow - 1);
			return true;
		}
		return true;
	}

    protected bool FUNC_BTN_BACK_TO_LIST(int _type, System.Object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            // Instead of changing page here, this posts OPEN_LIST from
            // GVWndDockyardEnhanceView.E_COM under this window's own ID.
            PostCommand(ID, (int)GVWndDockyardEnhanceView.E_COM.OPEN_LIST, _param);
            return true;
        }
        return true;
    }

	private bool FUNC_BTN_CONFIRM(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
            // The handler still returns early on zero cost, because the button can receive
            // callbacks while disabled.
            if (m_nCost == 0) return true;

			// The confirmation text carries the total as its argument.
			string sContent = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_YN, m_nCost.ToString());
            // With too little silver only a notice is shown; the request is sent only through the
            // yes/no path.
            if (MgrGVPlayer.STATUS.SILVER < m_nCost)
            {
                sContent = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_ERROR_01);

                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sContent, DefsCol.UI),
                    new WndYesNo.YesNoCallBack(CB_IDEL));
            }
            else
            {
                GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, sContent, DefsCol.UI),
                    CB_CONFIRM_YES);
            }
			return true;
		}
		return true;
	}

	/// <summary>
	/// No action follows the insufficient-silver notice.
	/// </summary>
	private void CB_IDEL(System.Object _param) { }

    private void CB_CONFIRM_YES(System.Object _param)
    {
        // The server's answer comes back through CB_REPLACE_S.
        SendRequest();
    }

    //以下、フィルター
    private bool FUNC_WND_FILTER(int _type, System.Object _param)
    {
        if (_type == (int)E_COMMAND_TYPE.COMBO_CHANGE)
        {
            // The combo passes its option as an object; parsing its string form yields the part
            // kind to show, where 0 means no filter.
            m_nFilterOption = int.Parse(_param.ToString());
            // A possession selection is cleared because the chosen part may now be filtered out. A
            // ship-slot selection is kept, since slots are not filtered.
            if (m_bPossessionSelected)
            {
                m_nSelectPartUID = 0;
                m_bPossessionSelected = false;
            }

            // The possession grid is refreshed before the slots, so the blink check in
            // RefreshShipParts sees the new filter.
            MakePartsInfo();
            RefreshPossesionParts();
            RefreshShipParts();

            return true;
        }

        // Returning false for other command types leaves them unhandled by this callback.
        return false;
    }

    /// 以下、スロット選択
    private bool FUNC_SELECT_SLOT(int _type, System.Object _param)
    {
		// A press on a filled slot selects its part and shows its details; empty slots are ignored
		// and the grids are not redrawn.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
        {
            GVSPItemShipPart kParam = _param as GVSPItemShipPart;

            if (kParam.UID > 0)
            {
				m_nSelectPartUID = kParam.UID;
				MakePartsInfo();
            }
        }

        return false;
    }

    private bool FUNC_SELECT_PART(int _type, System.Object _param)
    {
        // Hovering over a filled cell shows that part's details without changing either grid.
        if (_type == (int)E_COMMAND_TYPE.OVER_ON)
        {
			if(!MgrGVSE.IsPlay(E_SE.SWIPE))
				MgrGVSE.Play(E_SE.SWIPE);

			GVSPItemShipPart kParam = _param as GVSPItemShipPart;
            if (kParam.UID > 0)
            {
				m_nSelectPartUID = kParam.UID;
				MakePartsInfo();
            }
        }

        return false;
    }

	private bool FUNC_BTN_RESET(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Reloading the saved data drops every edit in the current mode, including the color,
			// and also clears the filter and the selection.
			InitData();
			m_bInvalidate = true;
		}
		return false;
	}

	private bool FUNC_GRID_SWAP(int _type, System.Object _param)
	{
		// Hover and press share one path. RECEIVE handles a drop onto a cell, and DRAG_RELEASE
		// handles a drag that ends anywhere.
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.OVER_ON:
		case (int)E_COMMAND_TYPE.COMMAND:
			// The swipe sound is skipped while a select or swipe sound is already playing.
			if (!MgrGVSE.IsPlay(E_SE.SELECT) && !MgrGVSE.IsPlay(E_SE.SWIPE))
				MgrGVSE.Play(E_SE.SWIPE);

			GVSPItemShipPart kParam = _param as GVSPItemShipPart;

			if (kParam.MODE == GVChildGridShipPart.E_MODE.SHIP_SLOT)
			{
				// Pressing an already selected ship slot a second time removes that part.
				if (m_nSelectPartUID == kParam.UID && m_bPossessionSelected == false && kParam.UID > 0)	//外すだけした場合
				{
                    DropParts(kParam);
					m_nSelectPartUID = 0;
					m_bPossessionSelected = false;
					return true;
				}
				else if (m_nSelectPartUID > 0 && m_bPossessionSelected)
				{
                    List<GVSPItemShipPart> arList = GetPossessionPartList();
					GVSPItemShipPart kSelectPart = arList.Find(delegate (GVSPItemShipPart part) { return part.UID == m_nSelectPartUID; });
					// A possession part disabled by attribute or count limits cannot be swapped
					// in; pressing the slot then selects that slot's part instead.
					if (kSelectPart.ENABLE == true)
					{
						int nSlotNo = kParam.SLOT;
						//実際に取って変える処理
						if (m_eEquipMode == E_EQUIP_MODE.PARTS)
						{
							// If no entry matches, Find returns the default value; its UID 0 keeps
							// it out of the removal below.
							S_INFO_SHIP_PART.SHIP_PART swap = m_arPlayerParts.Find(delegate (S_INFO_SHIP_PART.SHIP_PART item) { return item.UID == m_nSelectPartUID; });
							// The slot's previous content goes back to possession after the swap,
							// unless the slot was empty.
							S_INFO_SHIP_PART.SHIP_PART swap2 = m_arCurrentParts[nSlotNo];
							m_arCurrentParts[nSlotNo] = swap;
							// Empty entries are not moved between lists, so neither list gains
							// placeholder items.
							if (swap.UID > 0)
								m_arPlayerParts.Remove(swap);
							if (swap2.UID > 0)
								m_arPlayerParts.Add(swap2);
						}
						else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
						{
							S_INFO_SHIP_PART.SHIP_EMBLEM swap = m_arPlayerEmblem.Find(delegate (S_INFO_SHIP_PART.SHIP_EMBLEM item) { return item.UID == m_nSelectPartUID; });
							S_INFO_SHIP_PART.SHIP_EMBLEM swap2 = m_arCurrentEmblem;
							m_arCurrentEmblem = swap;
							if (swap.UID > 0)
								m_arPlayerEmblem.Remove(swap);
							if (swap2.UID > 0)
								m_arPlayerEmblem.Add(swap2);
							// A different emblem starts with the default color.
							m_nSymbolColorIndex = 0;	//紋章が違うなら色戻し
						}
						m_bPossessionSelected = false;	//swap完了したので更新
						m_bInvalidate = true;
						return true;
					}
					else
					{
						// A filled slot then becomes the new selection, and the possession
						// selection ends.
						if (kParam.UID > 0)
						{
							m_nSelectPartUID = kParam.UID;
							m_bPossessionSelected = false;
						}
					}
				}
				else
				{
					if (kParam.UID > 0)
					{
						m_nSelectPartUID = kParam.UID;
						m_bPossessionSelected = false;
					}
				}

			}

			// A press on a possession cell toggles its selection. Ship-slot presses that did not
			// return above only fall through to the redraw.
			if (kParam.UID > 0)
			{
				if (kParam.MODE == GVChildGridShipPart.E_MODE.PART_SLOT)
				{
					// Pressing the selected possession part again deselects it.
					if (m_nSelectPartUID == kParam.UID)
					{
						m_nSelectPartUID = 0;
						m_bPossessionSelected = false;
					}
					else
					{
						m_nSelectPartUID = kParam.UID;
						m_bPossessionSelected = true;
					}
				}
			}
			// The details panel, the slots and the possession grid are redrawn in place instead of
			// through a full rebuild.
			MakePartsInfo();
			RefreshShipParts();
			RefreshPossesionParts();

            return true;

		// A drop: the dragged part comes from the capture parameter, and the cell under the cursor
		// comes from the event parameter.
		case (int)E_COMMAND_TYPE.RECEIVE:
			if (!MgrGVSE.IsPlay(E_SE.SWIPE))
				MgrGVSE.Play(E_SE.SWIPE);
			GVSPItemShipPart kFromParam = MgrWnd.CAPTURE_PARAM as GVSPItemShipPart;
			GVSPItemShipPart kToParam = _param as GVSPItemShipPart;
            if (kFromParam == null || kToParam == null) return true;

			//slot => slot 間のswapは許可しない
			if (kFromParam.MODE != kToParam.MODE)
			{
				S_FIX_SHIP_PARTS fix = MgrGVFix.FindDataShipParts(kFromParam.FIX_ID);
				if (kFromParam.MODE == GVChildGridShipPart.E_MODE.PART_SLOT)
				{
					// A dragged part without fixed data is not placed, and the event is reported
					// as unhandled.
					if (fix == null) return false;
					int nSlot = kToParam.SLOT;
					//実際に取って変える処理
					if (m_eEquipMode == E_EQUIP_MODE.PARTS)
					{
						// The slot's previous part is saved first so it can go back to possession
						// with its upgrade values.
						ulong target = m_arCurrentParts[nSlot].UID;
						int nTargetFixId = m_arCurrentParts[nSlot].ID;	// 元々装着されてたUIDとFIXIDを入れておき後で入れ直す
						int nTargetBonus = m_arCurrentParts[nSlot].UPGRADE_BONUS;
						int nTargetNum = m_arCurrentParts[nSlot].UPGRADE_COUNT;
						// The new slot entry takes its values from the dragged possession cell.
						m_arCurrentParts[nSlot] = new S_INFO_SHIP_PART.SHIP_PART(kFromParam.UID, kFromParam.FIX_ID, kFromParam.UPGRADE_BONUS, kFromParam.UPGRADE_COUNT);	// FIXIDは所持パーツ側から取る

						// The dragged part leaves the possession list; if it is not found, the
						// default value with UID 0 skips the removal.
						S_INFO_SHIP_PART.SHIP_PART origin = m_arPlayerParts.Find(delegate (S_INFO_SHIP_PART.SHIP_PART item) { return item.UID == kFromParam.UID; });
						if (origin.UID > 0) m_arPlayerParts.Remove(origin);
						if (target > 0) m_arPlayerParts.Add(new S_INFO_SHIP_PART.SHIP_PART(target, nTargetFixId, nTargetBonus, nTargetNum));
					}
					else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
					{
						//現在 <=> 所持 のプレイヤーパーツ取得
						ulong target = m_arCurrentEmblem.UID;
						int nTargetFixId = m_arCurrentEmblem.ID;	// 元々装着されてたUIDとFIXIDを入れておき後で入れ直す
						m_arCurrentEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM(kFromParam.UID, kFromParam.FIX_ID);

						S_INFO_SHIP_PART.SHIP_EMBLEM origin = m_arPlayerEmblem.Find(delegate (S_INFO_SHIP_PART.SHIP_EMBLEM item) { return item.UID == kFromParam.UID; });
						if (origin.UID > 0) m_arPlayerEmblem.Remove(origin);
						// The previous emblem is added back even when its UID is 0.
						m_arPlayerEmblem.Add(new S_INFO_SHIP_PART.SHIP_EMBLEM(target, nTargetFixId));
						m_nSymbolColorIndex = 0;	//紋章が変わったので色戻し
					}
					m_bInvalidate = true;
					return true;
				}
			}
			// A ship slot dropped onto the possession grid is not handled by this case and only
			// returns true.
			return true;

		case (int)E_COMMAND_TYPE.DRAG_RELEASE:
			//SELECT_PARTS_CHANGEのキャンセル
			//カーソル下が艦艇スロットなら外さない
			WndBase kTargetWnd = MgrWnd.FindAttr((Vector2)MgrInput.Inst.GetMousePos(), 16);
			if (kTargetWnd != null)
			{
				// The exact type test means only windows whose PARAM is a GVSPItemShipPart can
				// stop the removal.
				if (kTargetWnd.PARAM.GetType() == typeof(GVSPItemShipPart))
				{
					GVSPItemShipPart kParamP = kTargetWnd.PARAM as GVSPItemShipPart;
					if (kParamP.MODE == GVChildGridShipPart.E_MODE.SHIP_SLOT)
					{
						return true;
					}
				}
			}
			// DropParts itself ignores drags that began in the possession grid, so releasing those
			// anywhere changes nothing.
			DropParts();
			return true;

		// Unhandled command types return false.
		default:
			return false;
		}

	}

	/// パーツ一括外し
	protected bool FUNC_BTN_REMOVE_ALL(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// DropAllParts sets m_bInvalidate, so the page is rebuilt with the emptied slots and
			// the new cost.
			DropAllParts();
			return true;
		}
		return false;
	}

	/// パーツと紋章を切り替える
	protected bool FUNC_BTN_CHANGE_KIND(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// ChangeKind reloads data through InitData, which clears the selected UID; the
			// possession flag is cleared here as well.
			ChangeKind();
            if (m_bPossessionSelected)
            {
                m_nSelectPartUID = 0;
                m_bPossessionSelected = false;
            }
            // The children are refreshed at once, while m_bInvalidate from ChangeKind also
            // requests a rebuild.
            MakePartsInfo();
            RefreshPossesionParts();
            RefreshShipParts();
			return true;
		}
		return false;
	}

	/// シンボルカラーの変更
	protected bool FUNC_BTN_COLOR(int _type, System.Object _param)
	{
		// Color selection runs only in emblem mode.
		if (m_eEquipMode != E_EQUIP_MODE.EMBLEM) return false;				//艦型紋章の編集モード以外の時は透かす
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
            // Input is locked while the color picker is open; both exits from the picker release
            // the lock.
            MgrWnd.LockAdd();
			InfoWnd infoChangeColor = new InfoWnd(ID_WND_COLOR_SELECTION, 0, 0, GVChildChangeSymbolColor.CalcWidth(), GVChildChangeSymbolColor.CalcHeight(), this);
            List<int> arSymbol = new List<int>();
            // The emblem's fix ID is passed only when one is equipped; otherwise the picker gets
            // an empty array.
            if (m_arCurrentEmblem.ID > 0) arSymbol.Add(m_arCurrentEmblem.ID);
			GVCPShipInfo kContent = new GVCPShipInfo(GVCPShipInfo.E_MODE.CHANGE_COLOR, m_rSlectedUID, arSymbol.ToArray());
			// The picker opens on the working color index, not the saved one.
			kContent.SYMBOL_COLOR_INDEX = m_nSymbolColorIndex;
			infoChangeColor.PARAM = kContent;

			infoChangeColor.PARAM_SUBUI = new WndParamSubUI(157 + 4, 28, GVChildChangeSymbolColor.CalcWidth(), GVChildChangeSymbolColor.CalcHeight(), null, false);
			MgrWnd.CreateSubUI<GVChildChangeSymbolColor>(infoChangeColor, 2);
			return true;
		}
		return false;
	}

	protected bool FUNC_WND_COLOR(int _type, System.Object _param)
	{
		// Type 16 delivers the chosen color index as a boxed int; type 17 closes the picker with
		// no change.
		if (_type == 16)
		{
			// The new index is priced by CalculateCost on the next rebuild of the remodel page.
			m_nSymbolColorIndex = (int)_param;
			m_bInvalidate = true;
			// The picker is closed and the lock released, on both the apply and the back path.
			MgrWnd.FindDestroy(ID_WND_COLOR_SELECTION);
            MgrWnd.LockDel();
			return true;
		}
        else if (_type == 17)
        {
			MgrWnd.FindDestroy(ID_WND_COLOR_SELECTION);
            MgrWnd.LockDel();
			return true;
        }
		// Any other command type from the picker is left unhandled.
		return false;
	}

	// 改装リクエスト後
	protected bool CB_REPLACE_S(E_PROTO _proto, object _param)
	{
		// The reply carries the updated ship list, the part list and the player's silver.
		S_RECV_SHIP_PARTS_REPLACE_DATA vSRecvShipPartsReplaceData = (S_RECV_SHIP_PARTS_REPLACE_DATA)_param;

		S_UT_SHIP arSrcShip = vSRecvShipPartsReplaceData.GET_SHIP();
		S_UT_SHIP_PARTS arSrcShipParts = vSRecvShipPartsReplaceData.GET_SHIP_PARTS();
		// The ship and part lists are rebuilt from the server reply before the screen reloads its
		// working copies from them.
		MgrGVPlayer.SHIP_LIST.Init(arSrcShip);
		MgrGVPlayer.SHIP_PARTS_LIST.Init(arSrcShipParts);
        // The silver after the charge comes from the server, and the status display is told to
        // update.
        MgrGVPlayer.STATUS.SetSilver(vSRecvShipPartsReplaceData.SILVER);
        GVWndPlayerStatus.NotifyUpdate();
		
		string sMes = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REMODEL_REPORT);
        // Reloading the screen waits until the player closes this report.
        GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sMes, DefsCol.UI),
            CB_REPLACE_MSG_CONFIRM);
		return true;
	}

    // 更新完了画面
    protected void CB_REPLACE_MSG_CONFIRM(System.Object _param)
    {
		// The working data must be reloaded from the refreshed lists before returning to the ship
		// list, otherwise the old configuration would show as unsaved changes.
		InitData();
		// ChangePage also resets the mode to parts, so the next remodel starts in parts mode.
		ChangePage(E_PAGE.TOP);
	}

	// 初期化
	protected void InitData()
	{
		// Both arrays are reallocated, so slots beyond the ship's maximum stay default with UID 0.
		m_arCurrentParts = new S_INFO_SHIP_PART.SHIP_PART[9];
		m_arOriginParts = new S_INFO_SHIP_PART.SHIP_PART[9];
		m_arCurrentEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM();
		m_arOriginEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM();
        // The selection and the filter are reset, but m_bPossessionSelected is left as it was.
        m_nSelectPartUID = 0;
        m_nFilterOption = 0;

        S_INFO_SHIP shipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(m_rSlectedUID);
        // Slots 0 to MAX_PARTS - 1 are copied by index from the ship's PARTS, along with each
        // part's fix ID and upgrade values.
        for (int i = 0; i < shipInfo.MAX_PARTS; i++)
        {
            //生成時に引数が１つしかないバージョンが見つからなかったので
            m_arCurrentParts[i] = new S_INFO_SHIP_PART.SHIP_PART(shipInfo.PARTS[i], 
                shipInfo.GetPartFixID(i), shipInfo.GetPartUpgradeBonus(i), shipInfo.GetPartUpgradeCount(i));
            m_arOriginParts[i] = new S_INFO_SHIP_PART.SHIP_PART(shipInfo.PARTS[i],
                shipInfo.GetPartFixID(i), shipInfo.GetPartUpgradeBonus(i), shipInfo.GetPartUpgradeCount(i));
        }
        // Current and original copies are built separately so that editing the current one never
        // changes the comparison baseline used for cost.
        m_arCurrentEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM(shipInfo.EMBLEM_UID.ID,                    // S_INFO_UID -> ulong
             shipInfo.GetEmblemPartsFixID());
        m_arOriginEmblem = new S_INFO_SHIP_PART.SHIP_EMBLEM(shipInfo.EMBLEM_UID.ID,
             shipInfo.GetEmblemPartsFixID());

		// Both lists are cleared before refilling, so repeated calls do not duplicate entries.
		m_arPlayerParts.Clear();
		m_arPlayerEmblem.Clear();
        List<S_INFO_SHIP_PART> source = MgrGVPlayer.SHIP_PARTS_LIST.SHIP_PARTS_ARRAY;
        foreach (S_INFO_SHIP_PART shipPart in source)
        {
            // Only parts with state 0 enter the possession lists; the possession list for parts
            // includes emblems, which are filtered out later.
            if (shipPart.STATE == 0)
            {
                m_arPlayerParts.Add(new S_INFO_SHIP_PART.SHIP_PART(shipPart.UID.ID, shipPart.FIX_ID,
                    shipPart.UPGRADE_BONUS, shipPart.UPGRADE_COUNT));
            }
        }
        foreach (S_INFO_SHIP_PART shipPart in source)
        {
            // The emblem list holds only the emblem kind, so emblem mode never shows ordinary
            // parts.
            if (shipPart.STATE == 0 && shipPart.GetKind() == E_SHIP_EQUIPMENT_KIND.SYMBOL)			// 一部以外非表示
            {
                m_arPlayerEmblem.Add(new S_INFO_SHIP_PART.SHIP_EMBLEM(shipPart.UID.ID, shipPart.FIX_ID));
            }
        }
		// The baseline color lets the cost check detect a color-only change.
		m_nSymbolColorIndex = shipInfo.SYMBOL_COLOR;
		m_nOriginSymbolColor = shipInfo.SYMBOL_COLOR;
	}

	/// <summary>
	/// 改装リクエスト送信
	/// </summary>
	protected void SendRequest()
	{
		// The ship is looked up again so the slot count matches its current MAX_PARTS.
		S_INFO_SHIP shipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(m_rSlectedUID);
        // Emblem mode sends a single slot and parts mode sends every slot up to the ship's
        // maximum, with empty slots sent as 0.
        int nSlotsNum = (m_eEquipMode == E_EQUIP_MODE.PARTS) ? shipInfo.MAX_PARTS : 1;
        ulong[] rArrayOfParts = new ulong[nSlotsNum];

		if (m_eEquipMode == E_EQUIP_MODE.PARTS)
		{
			for (int i = 0; i < nSlotsNum; i++)
			{
                // Slot indexes match the server array, so an empty slot at index 2 is sent as 0 at
                // index 2.
                rArrayOfParts[i] = m_arCurrentParts[i].UID;
			}
		}
		else if (m_eEquipMode == E_EQUIP_MODE.EMBLEM)
		{
            rArrayOfParts[0] = m_arCurrentEmblem.UID;
		}
		else return;

		// The ship's UID is sent as its numeric ID.
		S_SEND_SHIP_PARTS_REPLACE_DATA updateData = new S_SEND_SHIP_PARTS_REPLACE_DATA();
		updateData.SHIP_PARTS_UID = rArrayOfParts;
		updateData.UID = m_rSlectedUID.ID;
		// The color index is narrowed to a byte, so it must stay within 0 to 255.
		updateData.SYMBOL_COLOR = (byte)m_nSymbolColorIndex;
        // The server is told which kind of change is sent: 0 for parts and 1 for the emblem.
        updateData.IS_EMBLEM = (m_eEquipMode == E_EQUIP_MODE.PARTS ? (byte)0 : (byte)1);

		//送る
		MgrGVProtcol.Send(E_PROTO.SHIP_PARTS_REPLACE, updateData);
	}

	/// <summary>
	/// 紋章が付いているかどうか
	/// </summary>
	protected bool HasSymbol()
	{
		// Recoloring requires an emblem equipped in emblem mode whose color data allows changes.
		if (m_arCurrentEmblem.ID > 0 && m_eEquipMode == GVWndDockyardRemodel.E_EQUIP_MODE.EMBLEM)
		{
            // The part's fixed data must have the emblem kind before its color data is checked.
            S_FIX_SHIP_PARTS kPartsFix = MgrGVFix.FindDataShipParts(m_arCurrentEmblem.ID);
			if (kPartsFix.KIND == (int) E_SHIP_EQUIPMENT_KIND.SYMBOL)
			{
                // Color data is looked up by the part's fixed ID; a CHANGE_FLAG above 0 allows
                // recoloring.
                S_FIX_SHIP_PARTS_COLOR kPartsColorFix = MgrGVFix.FindDataShipPartsColor(kPartsFix.ID);
				if (kPartsColorFix.CHANGE_FLAG > 0)
				{
					return true;
				}
			}
		}

		return false;
	}
}
