/*
 * Builds a debug editor panel for nation relationships. It shows three sections: how nations
 * relate to each other, how nations relate to a city, and how the player relates to each nation.
 * OnCreate reads the player, fleet and point data into edit boxes and lays them out with WndSizer,
 * then wires each button ID to a handler through RegCommand. The handlers cycle nation, target,
 * policy, alliance and kingdom numbers held in fields, and refresh labels found by window ID
 * through MgrWnd.Find. FUNC_BTN_UPDATE parses every edit box into an S_SEND_EDIT_NATION_DATA and
 * sends it with the EDIT_NATION protocol, but only when the player intimacies total 100.
 */
using UnityEngine;

/// <summary>
/// Child window of the edit dialog; every control it touches is looked up by the window IDs held in
/// its fields, never by stored references.
/// </summary>
public class GVMDChildEditNation : GVMDChildEditBase
{
	public GVMDChildEditNation()
	{
	}

	/// <summary>
	/// Each control ID is taken from MgrWnd.GetNewWindowID when the instance is constructed, so two
	/// instances of this panel never share IDs.
	/// </summary>
	private int ID_BTN_SELECT_NATION = MgrWnd.GetNewWindowID();

	private int ID_BTN_TARGET_NATION = MgrWnd.GetNewWindowID();

	private int ID_BTN_POLICY = MgrWnd.GetNewWindowID();

	private int ID_BTN_POINT_INFO = MgrWnd.GetNewWindowID();

	private int ID_BTN_ALLIANCE_NATION = MgrWnd.GetNewWindowID();

	private int ID_BTN_PLAYER_KINGDOM = MgrWnd.GetNewWindowID();

	private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();

	private int ID_EDIT_POINT_ID = MgrWnd.GetNewWindowID();

	private int ID_EDIT_POINT_LV = MgrWnd.GetNewWindowID();

	private int ID_LBL_NATION_INFO = MgrWnd.GetNewWindowID();

	private int ID_LBL_TARGET_INFO = MgrWnd.GetNewWindowID();

	private int ID_LBL_POLICY_INFO = MgrWnd.GetNewWindowID();

	private int ID_LBL_POINT_INFO = MgrWnd.GetNewWindowID();

	private int ID_LBL_NATION_EDIT_EXP = MgrWnd.GetNewWindowID();

	private int ID_LBL_ALLIANCE_NATION = MgrWnd.GetNewWindowID();

	private int ID_LBL_PLAYER_KINGDOM = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Nation whose relations are shown in the top row; it starts at 1 and is cycled through 1 to 5
	/// by ChangeNationID.
	/// </summary>
	private int m_nNationID = 1;

	/// <summary>
	/// Target nation for the policy; it starts at 0, so its label is empty until the first press,
	/// and ChangeNationID keeps it different from m_nNationID.
	/// </summary>
	private int m_nTargetID;

	/// <summary>
	/// Policy index from 0 to 3, used to index the four names in ChangePolicy and sent as one byte.
	/// </summary>
	private int m_nPolicy;

	/// <summary>
	/// Alliance nation; it starts at 0, and the first press of its button makes it 1.
	/// </summary>
	private int m_nAlliancePort;

	/// <summary>
	/// Set from the player's kingdom in OnCreate and cycled from 1 to 5 by its button.
	/// </summary>
	private int m_nPlayerKingdom;

	/// <summary>
	/// Four IDs for the intimacy edits of the top row; null until the first RefreshNationWnd, which
	/// rebuilds them on every call.
	/// </summary>
	private int[] ID_EDIT_INTIMACY;

	private int[] ID_LBL_NATION_NAME;

	/// <summary>
	/// The per-nation ID arrays below are allocated in OnCreate with five slots, one for each entry
	/// of the fixed name list.
	/// </summary>
	private int[] ID_LBL_PL_NATION_NAME;

	private int[] ID_EDIT_CITY_INTIMACY;

	private int[] ID_EDIT_PL_INTIMACY;

	private int[] ID_EDIT_CONTRIBUTION;

	private int[] ID_EDIT_PEERAGE;

	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// Order matters here: the controls are built, the nation row is laid out, the main sizer is
	/// built and created, commands are registered, and only then is SetPointBaseData called,
	/// because it needs the created windows to be found by ID.
	/// </summary>
	public override void OnCreate()
	{
		this.m_nPlayerKingdom = MgrGVPlayer.KINGDOM.ID;
		int nFontSize = MgrSystem.FS_W12;
		InfoWndLbl relationTitleLbl = new InfoWndLbl("国家間関係", DefsCol.Get(E_COL.BLUE), nFontSize, this);
		InfoWndLblBtn selectNationBtn = new InfoWndLblBtn(this.ID_BTN_SELECT_NATION, "国家切替", DefsCol.UI, 0x78, 0x1e, this);
		// The label starts on nation 1, which matches the initial value of m_nNationID.
		InfoWndLbl nationInfoLbl = new InfoWndLbl(this.ID_LBL_NATION_INFO, this.GetNationName(1), DefsCol.Get(E_COL.RED), nFontSize, this);
		InfoWndLbl nationEditExpLbl = new InfoWndLbl(this.ID_LBL_NATION_EDIT_EXP, "親密度", DefsCol.UI, MgrSystem.FS_W18, this);
		InfoWndLblBtn targetNationBtn = new InfoWndLblBtn(this.ID_BTN_TARGET_NATION, "相手国切替", DefsCol.UI, 0x78, 0x1e, this);
		InfoWndLbl targetInfoLbl = new InfoWndLbl(this.ID_LBL_TARGET_INFO, string.Empty, DefsCol.Get(E_COL.RED), MgrSystem.FS_W18, this);
		InfoWndLblBtn policyBtn = new InfoWndLblBtn(this.ID_BTN_POLICY, "方針切替", DefsCol.UI, 0x78, 0x1e, this);
		InfoWndLbl policyInfoLbl = new InfoWndLbl(this.ID_LBL_POLICY_INFO, string.Empty, DefsCol.Get(E_COL.RED), MgrSystem.FS_W18, this);
		// RefreshNationWnd builds and creates its own sizer at once, so m_Sizer is replaced
		// further down by the main layout.
		this.RefreshNationWnd();
		InfoWndLbl cityTitleLbl = new InfoWndLbl("都市-国家関係", DefsCol.Get(E_COL.BLUE), MgrSystem.FS_W18, this);
		InfoWndLbl pointIdCaptionLbl = new InfoWndLbl("ポイント基本ID", DefsCol.UI, MgrSystem.FS_W18, this);
		InfoWnd infoPointIdEdit = new InfoWnd(this.ID_EDIT_POINT_ID, 60, 30, this);
		// City values default to zero and are filled only when the fleet's point is found, is of
		// KIND 1, and the first entry of the player's point base list exists.
		int nFleetPointId = MgrGVPlayer.FLEET.POINT_ID;
		S_FIX_POINT s_FIX_POINT = MgrGVFix.FindDataPoint(nFleetPointId);
		int nPointBaseId = 0;
		int nCityLv = 0;
		int[] nCityIntimacy = new int[5];
		for (int i = 0; i < nCityIntimacy.Length; i++)
		{
			nCityIntimacy[i] = 0;
		}
		// This always reads index 0 of the list, whichever point the fleet is at.
		S_INFO_POINT_BASE s_INFO_POINT_BASE = MgrGVPlayer.POINT_BASE_LIST.POINT_BASE_ARRAY[0];
		if (s_FIX_POINT != null && s_INFO_POINT_BASE != null && s_FIX_POINT.KIND == 1)
		{
			nPointBaseId = s_FIX_POINT.POINT_BASE_ID;
			nCityLv = s_INFO_POINT_BASE.CITY_LV;
			for (int j = 0; j < nCityIntimacy.Length; j++)
			{
				nCityIntimacy[j] = s_INFO_POINT_BASE.INTIMACY[j];
			}
		}
		// The edit shows the point base ID as text; SetPointBaseData and FUNC_BTN_UPDATE parse it
		// back later, so it has to stay numeric.
		infoPointIdEdit.PARAM = new ChildParamEdit(MgrSystem.FS_W12, nPointBaseId.ToString(), 6, -2);
		InfoWndLblBtn pointInfoBtn = new InfoWndLblBtn(this.ID_BTN_POINT_INFO, "詳細", DefsCol.UI, 0x78, 0x1e, this);
		InfoWndLbl pointInfoLbl = new InfoWndLbl(this.ID_LBL_POINT_INFO, string.Empty, DefsCol.Get(E_COL.RED), MgrSystem.FS_W18, this);
		InfoWndLbl cityLvCaptionLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_MUNICIPAL_LEVEL), DefsCol.UI, MgrSystem.FS_W18, this);
		InfoWnd infoPointLvEdit = new InfoWnd(this.ID_EDIT_POINT_LV, 60, 30, this);
		infoPointLvEdit.PARAM = new ChildParamEdit(MgrSystem.FS_W12, nCityLv.ToString(), 6, -2);
		InfoWndLblBtn allianceNationBtn = new InfoWndLblBtn(this.ID_BTN_ALLIANCE_NATION, "同盟国切替", DefsCol.UI, 0x78, 0x1e, this);
		InfoWndLbl allianceNationLbl = new InfoWndLbl(this.ID_LBL_ALLIANCE_NATION, string.Empty, DefsCol.Get(E_COL.RED), MgrSystem.FS_W18, this);
		InfoWndLbl playerTitleLbl = new InfoWndLbl("プレイヤー-国家関係", DefsCol.Get(E_COL.BLUE), MgrSystem.FS_W18, this);
		InfoWndLblBtn playerKingdomBtn = new InfoWndLblBtn(this.ID_BTN_PLAYER_KINGDOM, "所属国切替", DefsCol.UI, 0x78, 0x1e, this);
		InfoWndLbl playerKingdomLbl = new InfoWndLbl(this.ID_LBL_PLAYER_KINGDOM, this.GetNationName(this.m_nPlayerKingdom), DefsCol.Get(E_COL.RED), MgrSystem.FS_W18, this);
		// Five padded names for the per-nation columns; their order gives the column index k used
		// for the city intimacy, player intimacy, contribution and peerage arrays.
		string[] strNationNames = new string[]
		{
			"ポルトガル　　",
			"イスパニア　　",
			"イングランド　",
			"フランス　　　",
			"ネーデルラント"
		};
		InfoWndLbl closenessCaptionLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CLOSENESS), DefsCol.UI, MgrSystem.FS_W18, this);
		InfoWndLbl contributionCaptionLbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DEGREE_OF_CONTRIBUTION), DefsCol.UI, MgrSystem.FS_W18, this);
		InfoWndLbl peerageCaptionLbl = new InfoWndLbl("爵位　", DefsCol.UI, MgrSystem.FS_W18, this);
		// The five slots here set the length of every per-nation array and the count of both
		// column loops below.
		this.ID_LBL_PL_NATION_NAME = new int[5];
		this.ID_EDIT_CITY_INTIMACY = new int[this.ID_LBL_PL_NATION_NAME.Length];
		this.ID_EDIT_PL_INTIMACY = new int[this.ID_LBL_PL_NATION_NAME.Length];
		this.ID_EDIT_CONTRIBUTION = new int[this.ID_LBL_PL_NATION_NAME.Length];
		this.ID_EDIT_PEERAGE = new int[this.ID_LBL_PL_NATION_NAME.Length];
		InfoWndLbl[] cityNationLbls = new InfoWndLbl[this.ID_LBL_PL_NATION_NAME.Length];
		InfoWndLbl[] plNationLbls = new InfoWndLbl[this.ID_LBL_PL_NATION_NAME.Length];
		InfoWnd[] cityIntimacyEdits = new InfoWnd[this.ID_LBL_PL_NATION_NAME.Length];
		InfoWnd[] plIntimacyEdits = new InfoWnd[this.ID_LBL_PL_NATION_NAME.Length];
		InfoWnd[] contributionEdits = new InfoWnd[this.ID_LBL_PL_NATION_NAME.Length];
		InfoWnd[] peerageEdits = new InfoWnd[this.ID_LBL_PL_NATION_NAME.Length];
		// For each nation index k, this takes new window IDs and creates a city intimacy edit plus
		// three player edits, each filled from the KINGDOM arrays at the same index.
		for (int k = 0; k < this.ID_LBL_PL_NATION_NAME.Length; k++)
		{
			this.ID_LBL_PL_NATION_NAME[k] = MgrWnd.GetNewWindowID();
			this.ID_EDIT_CITY_INTIMACY[k] = MgrWnd.GetNewWindowID();
			this.ID_EDIT_PL_INTIMACY[k] = MgrWnd.GetNewWindowID();
			this.ID_EDIT_CONTRIBUTION[k] = MgrWnd.GetNewWindowID();
			this.ID_EDIT_PEERAGE[k] = MgrWnd.GetNewWindowID();
			cityNationLbls[k] = new InfoWndLbl(strNationNames[k], DefsCol.UI, MgrSystem.FS_W16, this);
			plNationLbls[k] = new InfoWndLbl(strNationNames[k], DefsCol.UI, MgrSystem.FS_W16, this);
			cityIntimacyEdits[k] = new InfoWnd(this.ID_EDIT_CITY_INTIMACY[k], 0x5a, 0x1e, this);
			plIntimacyEdits[k] = new InfoWnd(this.ID_EDIT_PL_INTIMACY[k], 0x5a, 0x1e, this);
			contributionEdits[k] = new InfoWnd(this.ID_EDIT_CONTRIBUTION[k], 0x5a, 0x1e, this);
			peerageEdits[k] = new InfoWnd(this.ID_EDIT_PEERAGE[k], 0x5a, 0x1e, this);
			cityIntimacyEdits[k].PARAM = new ChildParamEdit(MgrSystem.FS_W12, nCityIntimacy[k].ToString(), 6, -2);
			plIntimacyEdits[k].PARAM = new ChildParamEdit(MgrSystem.FS_W12, MgrGVPlayer.KINGDOM.INTIMACY[k].ToString(), 6, -2);
			contributionEdits[k].PARAM = new ChildParamEdit(MgrSystem.FS_W12, MgrGVPlayer.KINGDOM.CONTRIBUTION[k].ToString(), 6, -2);
			peerageEdits[k].PARAM = new ChildParamEdit(MgrSystem.FS_W12, MgrGVPlayer.KINGDOM.PEERAGE[k].ToString(), 6, -2);
		}
		// Layout is one vertical stack of horizontal rows; every Begin call must be matched by its
		// End, or the nesting of later rows shifts.
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginVertical();
		this.m_Sizer.BeginHorizontal();
		WndSizer sizer = this.m_Sizer;
		MgrWnd.CreateFunc func = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		InfoWnd infoItem = relationTitleLbl;
		sizer.Insert(func, infoItem);
		WndSizer sizer2 = this.m_Sizer;
		MgrWnd.CreateFunc func2 = new MgrWnd.CreateFunc(WndLblBtn.CreateFunc);
		infoItem = selectNationBtn;
		sizer2.Insert(func2, infoItem);
		WndSizer sizer3 = this.m_Sizer;
		MgrWnd.CreateFunc func3 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = nationInfoLbl;
		sizer3.Insert(func3, infoItem);
		this.m_Sizer.InsertHBlank(60);
		WndSizer sizer4 = this.m_Sizer;
		MgrWnd.CreateFunc func4 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = nationEditExpLbl;
		sizer4.Insert(func4, infoItem);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(20);
		this.m_Sizer.BeginHorizontal();
		WndSizer sizer5 = this.m_Sizer;
		MgrWnd.CreateFunc func5 = new MgrWnd.CreateFunc(WndLblBtn.CreateFunc);
		infoItem = targetNationBtn;
		sizer5.Insert(func5, infoItem);
		WndSizer sizer6 = this.m_Sizer;
		MgrWnd.CreateFunc func6 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = targetInfoLbl;
		sizer6.Insert(func6, infoItem);
		this.m_Sizer.InsertHBlank(200);
		WndSizer sizer7 = this.m_Sizer;
		MgrWnd.CreateFunc func7 = new MgrWnd.CreateFunc(WndLblBtn.CreateFunc);
		infoItem = policyBtn;
		sizer7.Insert(func7, infoItem);
		WndSizer sizer8 = this.m_Sizer;
		MgrWnd.CreateFunc func8 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = policyInfoLbl;
		sizer8.Insert(func8, infoItem);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(10);
		WndSizer sizer9 = this.m_Sizer;
		MgrWnd.CreateFunc func9 = new MgrWnd.CreateFunc(GVWndHLine.CreateFunc);
		infoItem = new InfoWndLine(800, 10, this);
		sizer9.Insert(func9, infoItem);
		this.m_Sizer.InsertVBlank(10);
		this.m_Sizer.BeginHorizontal();
		WndSizer sizer10 = this.m_Sizer;
		MgrWnd.CreateFunc func10 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = cityTitleLbl;
		sizer10.Insert(func10, infoItem);
		WndSizer sizer11 = this.m_Sizer;
		MgrWnd.CreateFunc func11 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = pointIdCaptionLbl;
		sizer11.Insert(func11, infoItem);
		WndSizer sizer12 = this.m_Sizer;
		MgrWnd.CreateFunc func12 = new MgrWnd.CreateFunc(ChildEdit.CreateFunc);
		infoItem = infoPointIdEdit;
		sizer12.Insert(func12, infoItem);
		WndSizer sizer13 = this.m_Sizer;
		MgrWnd.CreateFunc func13 = new MgrWnd.CreateFunc(WndLblBtn.CreateFunc);
		infoItem = pointInfoBtn;
		sizer13.Insert(func13, infoItem);
		WndSizer sizer14 = this.m_Sizer;
		MgrWnd.CreateFunc func14 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = pointInfoLbl;
		sizer14.Insert(func14, infoItem);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(10);
		this.m_Sizer.BeginHorizontal();
		WndSizer sizer15 = this.m_Sizer;
		MgrWnd.CreateFunc func15 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = cityLvCaptionLbl;
		sizer15.Insert(func15, infoItem);
		WndSizer sizer16 = this.m_Sizer;
		MgrWnd.CreateFunc func16 = new MgrWnd.CreateFunc(ChildEdit.CreateFunc);
		infoItem = infoPointLvEdit;
		sizer16.Insert(func16, infoItem);
		this.m_Sizer.InsertHBlank(10);
		// One small vertical column per nation, a name above its city intimacy edit, with a 5
		// pixel gap between columns.
		for (int l = 0; l < this.ID_LBL_PL_NATION_NAME.Length; l++)
		{
			this.m_Sizer.BeginVertical();
			WndSizer sizer17 = this.m_Sizer;
			MgrWnd.CreateFunc func17 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
			infoItem = cityNationLbls[l];
			sizer17.Insert(func17, infoItem);
			WndSizer sizer18 = this.m_Sizer;
			MgrWnd.CreateFunc func18 = new MgrWnd.CreateFunc(ChildEdit.CreateFunc);
			infoItem = cityIntimacyEdits[l];
			sizer18.Insert(func18, infoItem);
			this.m_Sizer.EndVertical();
			this.m_Sizer.InsertHBlank(5);
		}
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.BeginHorizontal();
		WndSizer sizer19 = this.m_Sizer;
		MgrWnd.CreateFunc func19 = new MgrWnd.CreateFunc(WndLblBtn.CreateFunc);
		infoItem = allianceNationBtn;
		sizer19.Insert(func19, infoItem);
		WndSizer sizer20 = this.m_Sizer;
		MgrWnd.CreateFunc func20 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = allianceNationLbl;
		sizer20.Insert(func20, infoItem);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(10);
		WndSizer sizer21 = this.m_Sizer;
		MgrWnd.CreateFunc func21 = new MgrWnd.CreateFunc(GVWndHLine.CreateFunc);
		infoItem = new InfoWndLine(800, 10, this);
		sizer21.Insert(func21, infoItem);
		this.m_Sizer.InsertVBlank(10);
		this.m_Sizer.BeginHorizontal();
		WndSizer sizer22 = this.m_Sizer;
		MgrWnd.CreateFunc func22 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = playerTitleLbl;
		sizer22.Insert(func22, infoItem);
		WndSizer sizer23 = this.m_Sizer;
		MgrWnd.CreateFunc func23 = new MgrWnd.CreateFunc(WndLblBtn.CreateFunc);
		infoItem = playerKingdomBtn;
		sizer23.Insert(func23, infoItem);
		WndSizer sizer24 = this.m_Sizer;
		MgrWnd.CreateFunc func24 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = playerKingdomLbl;
		sizer24.Insert(func24, infoItem);
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.InsertVBlank(10);
		this.m_Sizer.BeginHorizontal();
		WndSizer sizer25 = this.m_Sizer;
		MgrWnd.CreateFunc func25 = new MgrWnd.CreateFunc(WndLblBtn.CreateFunc);
		infoItem = playerKingdomBtn;
		sizer25.Insert(func25, infoItem);
		WndSizer sizer26 = this.m_Sizer;
		MgrWnd.CreateFunc func26 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = playerKingdomLbl;
		sizer26.Insert(func26, infoItem);
		this.m_Sizer.EndHorizontal();
		// The player section puts a column of three captions on the left, then one column per
		// nation holding a name and its intimacy, contribution and peerage edits, so each caption
		// lines up with its row of edits.
		this.m_Sizer.BeginHorizontal();
		this.m_Sizer.BeginVertical();
		WndSizer sizer27 = this.m_Sizer;
		MgrWnd.CreateFunc func27 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = closenessCaptionLbl;
		sizer27.Insert(func27, infoItem);
		WndSizer sizer28 = this.m_Sizer;
		MgrWnd.CreateFunc func28 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = contributionCaptionLbl;
		sizer28.Insert(func28, infoItem);
		WndSizer sizer29 = this.m_Sizer;
		MgrWnd.CreateFunc func29 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
		infoItem = peerageCaptionLbl;
		sizer29.Insert(func29, infoItem);
		this.m_Sizer.EndVertical();
		this.m_Sizer.InsertHBlank(10);
		for (int m = 0; m < this.ID_LBL_PL_NATION_NAME.Length; m++)
		{
			this.m_Sizer.BeginVertical();
			this.m_Sizer.InsertVBlank(-28);
			WndSizer sizer30 = this.m_Sizer;
			MgrWnd.CreateFunc func30 = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
			infoItem = plNationLbls[m];
			sizer30.Insert(func30, infoItem);
			WndSizer sizer31 = this.m_Sizer;
			MgrWnd.CreateFunc func31 = new MgrWnd.CreateFunc(ChildEdit.CreateFunc);
			infoItem = plIntimacyEdits[m];
			sizer31.Insert(func31, infoItem);
			WndSizer sizer32 = this.m_Sizer;
			MgrWnd.CreateFunc func32 = new MgrWnd.CreateFunc(ChildEdit.CreateFunc);
			infoItem = contributionEdits[m];
			sizer32.Insert(func32, infoItem);
			WndSizer sizer33 = this.m_Sizer;
			MgrWnd.CreateFunc func33 = new MgrWnd.CreateFunc(ChildEdit.CreateFunc);
			infoItem = peerageEdits[m];
			sizer33.Insert(func33, infoItem);
			this.m_Sizer.EndVertical();
		}
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.EndVertical();
		// Creating the sizer makes the child windows at offset 10, 30; the update button is made
		// separately with its own create call.
		this.m_Sizer.Create(10, 30);
		WndLblBtn.CreateFunc(new InfoWndLblBtnRB(this.ID_BTN_UPDATE, "更新する", DefsCol.UI, 10, 10, 100, 50, this));
		// Each handler receives _type and acts only when it is 0.
		this.RegCommand(this.ID_BTN_SELECT_NATION, new WndBase.CmdTable(this.FUNC_BTN_SELECT_NATION));
		this.RegCommand(this.ID_BTN_TARGET_NATION, new WndBase.CmdTable(this.FUNC_BTN_TARGET_NATION));
		this.RegCommand(this.ID_BTN_POLICY, new WndBase.CmdTable(this.FUNC_BTN_POLICY));
		this.RegCommand(this.ID_BTN_POINT_INFO, new WndBase.CmdTable(this.FUNC_BTN_POINT_INFO));
		this.RegCommand(this.ID_BTN_ALLIANCE_NATION, new WndBase.CmdTable(this.FUNC_BTN_ALLIANCE_NATION));
		this.RegCommand(this.ID_BTN_PLAYER_KINGDOM, new WndBase.CmdTable(this.FUNC_BTN_PLAYER_KINGDOM));
		this.RegCommand(this.ID_BTN_UPDATE, new WndBase.CmdTable(this.FUNC_BTN_UPDATE));
		base.OnCreate();
		// Fills the point name label and city fields from the point ID that was just placed in the
		// edit.
		this.SetPointBaseData();
	}

	/// <summary>
	/// Fixed panel size that the parent dialog can read without an instance.
	/// </summary>
	public static int CalcWidth()
	{
		return 920;
	}

	public static int CalcHeight()
	{
		return 400;
	}

	/// <summary>
	/// Rebuilds the row of intimacy edits between m_nNationID and the four other nations, and
	/// destroys any previous row first so its windows do not pile up across nation changes.
	/// </summary>
	protected void RefreshNationWnd()
	{
		// On the first call both arrays are null, so nothing is destroyed.
		if (this.ID_EDIT_INTIMACY != null && this.ID_LBL_NATION_NAME != null)
		{
			foreach (int nWndId in this.ID_EDIT_INTIMACY)
			{
				MgrWnd.FindDestroy(nWndId);
			}
			foreach (int nWndId in this.ID_LBL_NATION_NAME)
			{
				MgrWnd.FindDestroy(nWndId);
			}
		}
		this.ID_EDIT_INTIMACY = new int[4];
		this.ID_LBL_NATION_NAME = new int[4];
		InfoWnd[] intimacyEdits = new InfoWnd[this.ID_EDIT_INTIMACY.Length];
		InfoWndLbl[] nationLbls = new InfoWndLbl[this.ID_EDIT_INTIMACY.Length];
		for (int i = 0; i < this.ID_EDIT_INTIMACY.Length; i++)
		{
			this.ID_EDIT_INTIMACY[i] = MgrWnd.GetNewWindowID();
			intimacyEdits[i] = new InfoWnd(this.ID_EDIT_INTIMACY[i], 0x5a, 0x1e, this);
			// This maps slot i to every nation id except m_nNationID. With m_nNationID = 3, slots
			// 0 to 3 give 1, 2, 4 and 5; with 1 they give 2, 3, 4 and 5.
			E_WORLD_NATION e_WORLD_NATION = (E_WORLD_NATION)((i + 1 < this.m_nNationID) ? (i + 1) : (i + 2));
			// The relation row comes from RELATION_ARRAY at m_nNationID - 1, so nation ids are
			// 1-based here.
			intimacyEdits[i].PARAM = new ChildParamEdit(MgrSystem.FS_W12, MgrGVPlayer.KINGDOM_RELATION.RELATION_ARRAY[this.m_nNationID - 1].GetIntimacy(e_WORLD_NATION).ToString(), 6, -2);
			this.ID_LBL_NATION_NAME[i] = MgrWnd.GetNewWindowID();
			nationLbls[i] = new InfoWndLbl(this.ID_LBL_NATION_NAME[i], this.GetNationName((int)e_WORLD_NATION), DefsCol.UI, MgrSystem.FS_W12, this);
		}
		// This gets a separate sizer created at x = 420, which places the row to the right of the
		// nation label in the top section.
		this.m_Sizer = new WndSizer();
		this.m_Sizer.BeginVertical();
		this.m_Sizer.BeginHorizontal();
		for (int j = 0; j < this.ID_EDIT_INTIMACY.Length; j++)
		{
			this.m_Sizer.BeginVertical();
			WndSizer sizer = this.m_Sizer;
			MgrWnd.CreateFunc func = new MgrWnd.CreateFunc(WndLbl.CreateFunc);
			InfoWnd infoWnd = nationLbls[j];
			sizer.Insert(func, infoWnd);
			WndSizer sizer2 = this.m_Sizer;
			MgrWnd.CreateFunc func2 = new MgrWnd.CreateFunc(ChildEdit.CreateFunc);
			infoWnd = intimacyEdits[j];
			sizer2.Insert(func2, infoWnd);
			this.m_Sizer.EndVertical();
			this.m_Sizer.InsertHBlank(20);
		}
		this.m_Sizer.EndHorizontal();
		this.m_Sizer.EndVertical();
		this.m_Sizer.Create(420, 30);
	}

	/// <summary>
	/// Returns an empty string for ids of 0 or less and for ids with no fixed nation data, so unset
	/// fields such as a target of 0 show as blank.
	/// </summary>
	protected string GetNationName(int _id = 1)
	{
		if (_id <= 0)
		{
			return string.Empty;
		}
		S_FIX_NATION s_FIX_NATION = MgrGVFix.FindDataNation(_id);
		if (s_FIX_NATION == null)
		{
			return string.Empty;
		}
		return s_FIX_NATION.NAME;
	}

	/// <summary>
	/// Advances the nation number passed by ref, then refreshes both the nation and the target
	/// labels from the fields.
	/// </summary>
	protected void ChangeNationID(ref int _id)
	{
		// This cycles 1→2→3→4→5→1, and a starting value of 0 becomes 1.
		_id = _id % 5 + 1;

		WndLbl nationLbl = MgrWnd.Find(this.ID_LBL_NATION_INFO) as WndLbl;
		if (nationLbl == null)
		{
			return;
		}
		WndLbl targetLbl = MgrWnd.Find(this.ID_LBL_TARGET_INFO) as WndLbl;
		if (targetLbl == null)
		{
			return;
		}
		// Both labels are reread from the fields, so this works whichever field was passed in.
		nationLbl.SetText(this.GetNationName(this.m_nNationID));
		targetLbl.SetText(this.GetNationName(this.m_nTargetID));
		// If the nation and the target collide, the target is advanced again. For example, with
		// nation 1 and target 0, one target press gives 1, then 2. The recursive call rewrites the
		// labels.
		if (this.m_nNationID == this.m_nTargetID)
		{
			this.ChangeNationID(ref this.m_nTargetID);
		}
	}

	/// <summary>
	/// With -1 the policy steps 0→1→2→3→0; any other argument is stored as it is and must be 0 to
	/// 3, because it indexes the four names.
	/// </summary>
	protected void ChangePolicy(int _kind = -1)
	{
		string[] strPolicyNames = new string[]
		{
			"なし",
			"敵対",
			"友好",
			"特殊"
		};
		if (_kind == -1)
		{
			this.m_nPolicy = (this.m_nPolicy + 1) % strPolicyNames.Length;
		}
		else
		{
			this.m_nPolicy = _kind;
		}
		WndLbl wndLbl = MgrWnd.Find(this.ID_LBL_POLICY_INFO) as WndLbl;
		if (wndLbl == null)
		{
			return;
		}
		wndLbl.SetText(strPolicyNames[this.m_nPolicy]);
	}

	/// <summary>
	/// Loads the point base named by the ID edit: the player's city level and five city intimacies
	/// go into their edits, and the fixed point base name goes into the label.
	/// </summary>
	protected void SetPointBaseData()
	{
		WndLbl wndLbl = MgrWnd.Find(this.ID_LBL_POINT_INFO) as WndLbl;
		if (wndLbl == null)
		{
			return;
		}
		ChildEdit pointIdEdit = MgrWnd.Find(this.ID_EDIT_POINT_ID) as ChildEdit;
		if (pointIdEdit == null)
		{
			return;
		}
		// OnSubmit is called before TEXT is read, the same pattern used for every edit in this
		// file.
		pointIdEdit.OnSubmit();
		// int.Parse throws on text that is empty or not a number, so the ID edit must hold digits.
		S_INFO_POINT_BASE s_INFO_POINT_BASE = MgrGVPlayer.POINT_BASE_LIST.FindFromBase(int.Parse(pointIdEdit.TEXT));
		// When the player has no data for this base, the city edits keep their current values, but
		// the name label is still updated below.
		if (s_INFO_POINT_BASE != null)
		{
			ChildEdit cityLvEdit = MgrWnd.Find(this.ID_EDIT_POINT_LV) as ChildEdit;
			if (cityLvEdit == null)
			{
				return;
			}
			cityLvEdit.SetText(s_INFO_POINT_BASE.CITY_LV.ToString());
			for (int i = 0; i < this.ID_EDIT_CITY_INTIMACY.Length; i++)
			{
				ChildEdit cityIntimacyEdit = MgrWnd.Find(this.ID_EDIT_CITY_INTIMACY[i]) as ChildEdit;
				if (!(cityIntimacyEdit == null))
				{
					cityIntimacyEdit.SetText(s_INFO_POINT_BASE.INTIMACY[i].ToString());
				}
			}
		}
		// This lookup is independent of the player lookup, so the name can show even when no
		// player data exists.
		S_FIX_POINT_BASE s_FIX_POINT_BASE = MgrGVFix.FindDataPointBase(int.Parse(pointIdEdit.TEXT));
		if (s_FIX_POINT_BASE == null)
		{
			return;
		}
		wndLbl.SetText(s_FIX_POINT_BASE.NAME);
	}

	/// <summary>
	/// Changing the source nation also rebuilds the intimacy row, because the four partner nations
	/// and their values depend on m_nNationID.
	/// </summary>
	protected bool FUNC_BTN_SELECT_NATION(int _type, object _param)
	{
		if (_type == 0)
		{
			this.ChangeNationID(ref this.m_nNationID);
			this.RefreshNationWnd();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only the labels change here; the intimacy row does not depend on the target.
	/// </summary>
	protected bool FUNC_BTN_TARGET_NATION(int _type, object _param)
	{
		if (_type == 0)
		{
			this.ChangeNationID(ref this.m_nTargetID);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_POLICY(int _type, object _param)
	{
		if (_type == 0)
		{
			this.ChangePolicy(-1);
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_POINT_INFO(int _type, object _param)
	{
		if (_type == 0)
		{
			this.SetPointBaseData();
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_ALLIANCE_NATION(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		// The value cycles 1 to 5 as in ChangeNationID, without the collision check against other
		// fields.
		this.m_nAlliancePort = this.m_nAlliancePort % 5 + 1;
		WndLbl wndLbl = MgrWnd.Find(this.ID_LBL_ALLIANCE_NATION) as WndLbl;
		if (wndLbl == null)
		{
			return false;
		}
		wndLbl.SetText(this.GetNationName(this.m_nAlliancePort));
		return true;
	}

	/// <summary>
	/// Changes only the local kingdom number and its label; the per-nation player edits are not
	/// reloaded.
	/// </summary>
	protected bool FUNC_BTN_PLAYER_KINGDOM(int _type, object _param)
	{
		if (_type != 0)
		{
			return false;
		}
		this.m_nPlayerKingdom = this.m_nPlayerKingdom % 5 + 1;
		WndLbl wndLbl = MgrWnd.Find(this.ID_LBL_PLAYER_KINGDOM) as WndLbl;
		if (wndLbl == null)
		{
			return false;
		}
		wndLbl.SetText(this.GetNationName(this.m_nPlayerKingdom));
		return true;
	}

	protected void FUNC_CONFIRM(object _param)
	{
	}

	/// <summary>
	/// Collects every edit into one request and sends it. Each byte.Parse or ushort.Parse throws if
	/// its text is not a number in range, and a window that is not found leaves its slot at zero.
	/// </summary>
	protected bool FUNC_BTN_UPDATE(int _type, object _param)
	{
		if (_type == 0)
		{
			// Target and policy go as one-element arrays. The intimacy array has one entry per
			// slot of the top row, in the same partner order built by RefreshNationWnd.
			S_SEND_EDIT_NATION_DATA s_SEND_EDIT_NATION_DATA = new S_SEND_EDIT_NATION_DATA();
			s_SEND_EDIT_NATION_DATA.NATION_ID = (ushort)this.m_nNationID;
			s_SEND_EDIT_NATION_DATA.KINGDOM_REALTION_TARGET_NATION = new byte[1];
			s_SEND_EDIT_NATION_DATA.KINGDOM_REALTION_TARGET_NATION[0] = (byte)this.m_nTargetID;
			s_SEND_EDIT_NATION_DATA.KINGDOM_REALTION_TARGET_POLICY = new byte[1];
			s_SEND_EDIT_NATION_DATA.KINGDOM_REALTION_TARGET_POLICY[0] = (byte)this.m_nPolicy;
			s_SEND_EDIT_NATION_DATA.KINGDOM_REALTION_INTIMACY = new byte[this.ID_EDIT_INTIMACY.Length];
			for (int i = 0; i < this.ID_EDIT_INTIMACY.Length; i++)
			{
				ChildEdit intimacyEdit = MgrWnd.Find(this.ID_EDIT_INTIMACY[i]) as ChildEdit;
				if (intimacyEdit != null)
				{
					intimacyEdit.OnSubmit();
					s_SEND_EDIT_NATION_DATA.KINGDOM_REALTION_INTIMACY[i] = byte.Parse(intimacyEdit.TEXT);
				}
			}
			s_SEND_EDIT_NATION_DATA.POINT_BASE_ALLIANCE_PORT = (byte)this.m_nAlliancePort;
			ChildEdit pointIdEdit = MgrWnd.Find(this.ID_EDIT_POINT_ID) as ChildEdit;
			if (pointIdEdit != null)
			{
				pointIdEdit.OnSubmit();
				s_SEND_EDIT_NATION_DATA.POINT_ID = ushort.Parse(pointIdEdit.TEXT);
			}
			ChildEdit cityLvEdit = MgrWnd.Find(this.ID_EDIT_POINT_LV) as ChildEdit;
			if (cityLvEdit != null)
			{
				cityLvEdit.OnSubmit();
				s_SEND_EDIT_NATION_DATA.POINT_BASE_CITY_LV = byte.Parse(cityLvEdit.TEXT);
			}
			s_SEND_EDIT_NATION_DATA.POINT_BASE_INTIMACY = new byte[this.ID_EDIT_CITY_INTIMACY.Length];
			for (int j = 0; j < this.ID_EDIT_CITY_INTIMACY.Length; j++)
			{
				ChildEdit cityIntimacyEdit = MgrWnd.Find(this.ID_EDIT_CITY_INTIMACY[j]) as ChildEdit;
				if (cityIntimacyEdit != null)
				{
					cityIntimacyEdit.OnSubmit();
					s_SEND_EDIT_NATION_DATA.POINT_BASE_INTIMACY[j] = byte.Parse(cityIntimacyEdit.TEXT);
				}
			}
			s_SEND_EDIT_NATION_DATA.PL_KINGDOM_ID = (byte)this.m_nPlayerKingdom;
			// Player values are sent for the five nation columns, in the order of the name list in
			// OnCreate.
			s_SEND_EDIT_NATION_DATA.PL_KINGDOM_INTIMACY = new byte[5];
			s_SEND_EDIT_NATION_DATA.PL_KINGDOM_CONTRIBUTION = new ushort[5];
			s_SEND_EDIT_NATION_DATA.PL_KINGDOM_PEERAGE = new byte[5];
			// The player intimacies for all nations are summed in a byte while they are parsed.
			byte nIntimacySum = 0;
			for (int k = 0; k < this.ID_EDIT_PL_INTIMACY.Length; k++)
			{
				ChildEdit plIntimacyEdit = MgrWnd.Find(this.ID_EDIT_PL_INTIMACY[k]) as ChildEdit;
				if (plIntimacyEdit != null)
				{
					plIntimacyEdit.OnSubmit();
					byte nIntimacy = byte.Parse(plIntimacyEdit.TEXT);
					nIntimacySum += nIntimacy;
					s_SEND_EDIT_NATION_DATA.PL_KINGDOM_INTIMACY[k] = nIntimacy;
				}
				ChildEdit contributionEdit = MgrWnd.Find(this.ID_EDIT_CONTRIBUTION[k]) as ChildEdit;
				if (contributionEdit != null)
				{
					contributionEdit.OnSubmit();
					s_SEND_EDIT_NATION_DATA.PL_KINGDOM_CONTRIBUTION[k] = ushort.Parse(contributionEdit.TEXT);
				}
				ChildEdit peerageEdit = MgrWnd.Find(this.ID_EDIT_PEERAGE[k]) as ChildEdit;
				if (peerageEdit != null)
				{
					peerageEdit.OnSubmit();
					s_SEND_EDIT_NATION_DATA.PL_KINGDOM_PEERAGE[k] = byte.Parse(peerageEdit.TEXT);
				}
			}
			// The total must be exactly 100. Otherwise an error dialog is shown and nothing is
			// sent; for example, 20 in each of the five columns passes.
			if ((int)nIntimacySum != 100)
			{
				this.CreateError("プレイヤーの国親密度は\n各国の合計100固定です");
				return false;
			}
			// Callbacks are registered before Send, so the reply for EDIT_NATION is routed to the
			// success or error handler below.
			MgrGVProtcol.RegCallBack(E_PROTO.EDIT_NATION, new MgrGVProtcol.CallBackProtocol(this.CB_EDIT_NATION_S), new MgrGVProtcol.CallBackProtocol(this.CB_EDIT_NATION_E));
			MgrGVProtcol.Send(E_PROTO.EDIT_NATION, s_SEND_EDIT_NATION_DATA);
		}
		return true;
	}

	/// <summary>
	/// Shows a confirm-only message box whose callback does nothing.
	/// </summary>
	protected void CreateError(string strMsg)
	{
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(GVMDChildEditNation.FUNC_ERROR_CALLBACK), null, false, true);
	}

	protected static void FUNC_ERROR_CALLBACK(object _param)
	{
	}

	/// <summary>
	/// Success handler: it logs the update and shows a confirm box whose callback, FUNC_CONFIRM,
	/// takes no action.
	/// </summary>
	protected bool CB_EDIT_NATION_S(E_PROTO _proto, object _param)
	{
		Debug.Log("データを更新しました.");
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, "データを更新しました.", DefsCol.UI);
		GVWndYesNo.Create(param, new WndYesNo.YesNoCallBack(this.FUNC_CONFIRM), null, false, true);
		return true;
	}

	/// <summary>
	/// Error handler: it returns true and shows nothing.
	/// </summary>
	protected bool CB_EDIT_NATION_E(E_PROTO _proto, object _param)
	{
		return true;
	}
}
