/*
 * Drives a window where the player swaps which numbered chart is held for each sea map, paying
 * with the item counted by GetLapis. OnCreate copies the player's SEA_MAP into m_arSeaMap, builds
 * labels, buttons and a GVChildChangeChart grid for the current area, and registers command
 * handlers and protocol callbacks. Edits come back from the grid and from the GVWndSelectChart
 * popup; after each one, the grid's identify array is compared with MgrGVPlayer.CHART.SEA_MAP to
 * count and mark changes. Confirming sends the changed entries. The success callback then updates
 * player data, and CheckChartMission steps through the returned chart data, opening one popup at a
 * time before applying it. MgrWnd.LockAdd and LockDel calls are paired across these handlers.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndChangeChart : WndBase
{
	#region enum
	public enum E_COM : int
	{
		/// <summary>
		/// INVALID starts at 22, so CLOSE is 23. FUNC_WND_PRODUCT_CHANGE, FUNC_WND_PRODUCT_MISSION
		/// and FUNC_WND_PRODUCT_LVUP compare command types against CLOSE, and FUNC_BTN_CLOSE posts
		/// it with this window's ID.
		/// </summary>
		INVALID = 22,
		CLOSE,
	}
	#endregion

	#region variable

	/// <summary>
	/// Each instance field takes a fresh ID from MgrWnd.GetNewWindowID when the window object is
	/// constructed. These IDs name child windows for Find and FindDestroy and key the RegCommand
	/// table in OnCreate.
	/// </summary>
	private int ID_CHILD_CHANGE_CHART = MgrWnd.GetNewWindowID();
	private int ID_WND_SELECT_CHART = MgrWnd.GetNewWindowID();
	private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_BTN_LEFT = MgrWnd.GetNewWindowID();
	private int ID_BTN_RIGHT = MgrWnd.GetNewWindowID();
	private int ID_ICON_LAPIS = MgrWnd.GetNewWindowID();
	private int ID_LBL_LAPIS_NUM = MgrWnd.GetNewWindowID();
	private int ID_LBL_CHANGE_NUM = MgrWnd.GetNewWindowID();
	private int ID_LBL_CURRENT_AREA = MgrWnd.GetNewWindowID();
	private int ID_PRODUCT_CHART = MgrWnd.GetNewWindowID();
	private int ID_PRODUCT_MISSION = MgrWnd.GetNewWindowID();
	private int ID_SPR_RIBBON = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Upper bound for area IDs when paging with the arrow buttons; RefNextArea wraps past it back
	/// to 1, and RefPrevArea wraps 0 up to it.
	/// </summary>
	private int m_nAreaNum;
	/// <summary>
	/// Position in m_rUtUpdate.ID where CheckChartMission resumes after a popup closes; it is reset
	/// to 0 once every entry has been walked.
	/// </summary>
	private int m_nProductIndex;
	/// <summary>
	/// Chart data returned by a successful update, held until CheckChartMission has shown all
	/// popups and applied it with SetChartData; null when nothing is pending.
	/// </summary>
	private S_UT_CHARTDATA m_rUtUpdate;
	/// <summary>
	/// Count of sea maps whose grid selection differs from the player's current SEA_MAP, refreshed
	/// by SetChangeNum; FUNC_BTN_UPDATE compares it with the held item count.
	/// </summary>
	private int m_nChangeChartNum;
	/// <summary>
	/// Area ID currently shown in the grid, set by GetCurrentArea and stepped by RefNextArea and
	/// RefPrevArea.
	/// </summary>
	private int m_nDispAreaID;
	/// <summary>
	/// Set in OnCreate when any held sea map lies in an area other than the current one; only then
	/// are the left and right arrows created.
	/// </summary>
	private bool m_bDispArrow;
	/// <summary>
	/// Set when the update response reports a level up; CheckChartMission plays the level-up
	/// production after applying chart data and then clears it.
	/// </summary>
	private bool m_bLvUpFlag;
	/// <summary>
	/// Working copy of per-sea-map chart numbers, indexed by Util.IDtoIDX of a sea map ID; seeded
	/// from the player in OnCreate and replaced by the grid's array in GetChartArray.
	/// </summary>
	private byte[] m_arSeaMap;

	#endregion

	#region methods

	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate() 
	{
		//エリア数所得
		m_nAreaNum = MgrGVFix.GetArrayArea().NUM;

		//個別海図情報初期化
		m_arSeaMap = new byte[89];
		// Copies each entry into a new array, so element writes to m_arSeaMap do not write into
		// SEA_MAP. Non-zero entries are checked with JudgeDispArrow using i + 1 as the sea map ID,
		// e.g. index 0 checks sea map 1; once m_bDispArrow is true the check is skipped.
		for(int i = 0; i < 89; i++)
		{
			m_arSeaMap[i] = MgrGVPlayer.CHART.SEA_MAP[i];
			if(m_arSeaMap[i] != 0 && m_bDispArrow == false)
				JudgeDispArrow(i + 1);
		}

		//ラピス(アイテム)情報取得
		S_FIX_ITEM rItem = MgrGVFix.FindDataItem(22);
		// The icon is only created when item 22 exists in the master data; the count label below
		// is created either way.
		if(rItem != null)
		{
			IWItemSpr rInfoSpr = new IWItemSpr(ID_ICON_LAPIS, rItem.IMAGE_ID, 652, 10, 24, 24, this);
			MgrWnd.CreateSpr(rInfoSpr);
		}
		
		//窓作成(保持ラピス表示)
		InfoWndLbl rInfoLbl1 = new InfoWndLbl(ID_LBL_LAPIS_NUM, GetLapis().ToString(), DefsCol.UI, 681, 12, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rInfoLbl1);

		//窓作成(変更数表示)
		InfoWndLbl rInfoLbl2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CHANGE_NUMBER), DefsCol.UI, 746, 12, MgrSystem.FS_W16, this);
		InfoWndLbl rInfoLbl3 = new InfoWndLbl(ID_LBL_CHANGE_NUM, "0", DefsCol.UI, 830, 12, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(rInfoLbl2);
		MgrWnd.CreateLbl(rInfoLbl3);

		//タイトル画像表示
		InfoWnd rInfo = new InfoWnd(ID_SPR_RIBBON, MgrWnd.Inst.ATLAS, MgrWnd.PATH_RIBBON, 265, -33, 358, 71, this);
		WndBase rWnd = MgrWnd.CreateWindow<WndBase>(rInfo);
		rWnd.SetColor(DefsCol.RBN_EV, true);

		//子UI作成
		MakeChild(GetCurrentArea());

		//エリア変更矢印
		if(m_bDispArrow == true)
		{
			// Both arrows are SLAVE children that loop a SIN_RETURN_LOOP scale tween up to 1.2x.
			var rBtnLeft = new IWBtnBtn(ID_BTN_LEFT, 75, 312, -22, 26, 54, this);
			rBtnLeft.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBtn rWndBtnLeft = MgrWnd.CreateBtn(rBtnLeft);
			rWndBtnLeft.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f,1.2f), 1f);

			var rBtnRight = new IWBtnBtn(ID_BTN_RIGHT, 73, 552, -22, 26, 54, this);
			rBtnRight.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			WndBtn rWndright = MgrWnd.CreateBtn(rBtnRight);
			rWndright.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2(1.2f,1.2f), 1f);
		}

		//変更ボタン
		int nX = GVWndComBtn.ComX(CalcWidth(), 7);
		int nY = GVWndComBtn.ComY(CalcHeight());
		GVWPComBtn rWndPram1 = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RENEWAL));
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_UPDATE, nX, nY, 0, 0, this){ PARAM = rWndPram1 });

		//終了ボタン
		int nXX = 775;
		int nYY = -52;
		GVWPComBtn rWndPram2 = new GVWPComBtn(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME));
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nXX, nYY, 0, 0, this){ PARAM = rWndPram2 });

		//フッターメッセージ
		GVWndFooter rWndFooter = MgrWnd.Find(16) as GVWndFooter;
		rWndFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_CAPROOM_MAP_GUIDE_SELECT));

		//コマンド登録
		RegCommand(ID_CHILD_CHANGE_CHART, new CmdTable(FUNC_CHILD_CHANGE_CHART));
		RegCommand(ID_WND_SELECT_CHART, new CmdTable(FUNC_WND_SELECT_CHART));
		RegCommand(ID_BTN_UPDATE, new CmdTable(FUNC_BTN_UPDATE));
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_BTN_LEFT, new CmdTable(FUNC_BTN_LEFT));
		RegCommand(ID_BTN_RIGHT, new CmdTable(FUNC_BTN_RIGHT));
		RegCommand(ID_PRODUCT_CHART, new CmdTable(FUNC_WND_PRODUCT_CHANGE));
		RegCommand(ID_PRODUCT_MISSION, new CmdTable(FUNC_WND_PRODUCT_MISSION));
		
		// Only one of the two update protocols gets a success callback, chosen by the tutorial
		// state at creation. SendChangeChart makes the same choice when sending, and both
		// protocols share CB_CHANGE_CHART_UPDATE_F on failure.
		if(TBL_TUTORIAL.IsChartUpdateTutorial() == true)
			MgrGVProtcol.RegCallBack(E_PROTO.CHANGE_CHART_UPDATE_TUTORIAL, CB_CHANGE_CHART_UPDATE_TUTORIAL_S, CB_CHANGE_CHART_UPDATE_F);
		else
			MgrGVProtcol.RegCallBack(E_PROTO.CHANGE_CHART_UPDATE, CB_CHANGE_CHART_UPDATE_S, CB_CHANGE_CHART_UPDATE_F);

		// Mission info is registered with no failure callback.
		MgrGVProtcol.RegCallBack(E_PROTO.CHART_MISSION_INFO, CB_CHART_MISSION_S, null);

		//親方生成
		base.OnCreate();
	}
	private void Start()
	{
	}
	private void Update()
	{
		// Forwards to WndBase.Update; Start is empty.
		base.Update();
	}

	/// <summary>
	/// 座標計算処理
	/// </summary>
	public static int CalcWidth()
	{
		return 891;
	}
	public static int CalcHeight()
	{
		return 430;
	}

	/// <summary>
	/// 海図選択子ウィンドウ作成
	/// </summary>
	/// <param name="rArea"></param>
	protected void MakeChild(S_FIX_AREA rArea)
	{
		// Returns before destroying anything when no area is found, so the previous grid stays on
		// screen.
		if(rArea == null)
			return;

		// Destroys the previous grid and area label before recreating them, since both reuse the
		// same IDs.
		MgrWnd.FindDestroy(ID_CHILD_CHANGE_CHART);
		MgrWnd.FindDestroy(ID_LBL_CURRENT_AREA);

		//割合設定
		int nRateX		= 20;
		int nRateY		= 37;
		int nWidth		= GVChildChangeChart.CalcWidth();
		int nHeight		= GVChildChangeChart.CalcHeight();

		// The grid receives this window's ID as its parent, the area ID and m_arSeaMap, and is
		// placed at the 20/37 offset with the grid's own size.
		GVCPChangeChart rPram = new GVCPChangeChart(ID, rArea.ID, m_arSeaMap);
		InfoWnd rInfo = new InfoWnd(ID_CHILD_CHANGE_CHART, 0, 0, nWidth, nHeight, this);
		rInfo.PARAM = rPram;
		rInfo.PARAM_SUBUI = new WndParamSubUI(nRateX, nRateY, nWidth, nHeight, this);
		MgrWnd.CreateSubUI<GVChildChangeChart>(rInfo, 2);

		//現在地域UI設定
		WndBase rWndRibbon = MgrWnd.Find(ID_SPR_RIBBON);
		if(rWndRibbon == null)
			return;

		//現在地域
		InfoWndLblC rInfoLbl = new InfoWndLblC(ID_LBL_CURRENT_AREA, rArea.NAME, DefsCol.UI, 0, 7, MgrSystem.FS_W20, rWndRibbon);
		MgrWnd.CreateLbl(rInfoLbl);
	}
	protected int GetLapis()
	{
		// Uses the same item ID 22 as the icon in OnCreate. This count is shown in the label and
		// compared against m_nChangeChartNum.
		return MgrGVPlayer.ITEM_LIST.GetItemCount(22);
	}
	protected void SetLblLapis()
	{
		WndLbl rWndLabel = MgrWnd.Find(ID_LBL_LAPIS_NUM) as WndLbl;
		if (rWndLabel == null)
			return;

		rWndLabel.SetText(GetLapis().ToString());
	}
	protected void JudgeDispArrow(int _seamap)
	{
		// Sets the arrow flag for a sea map whose area is found and differs from the one
		// GetCurrentArea returns; the flag is never cleared here.
		S_FIX_ARRAY_AREA rArr = MgrGVFix.GetArrayArea();
		if(rArr == null)
			return;
			
		// GetCurrentArea is called again for each checked entry and also sets m_nDispAreaID as a
		// side effect.
		S_FIX_AREA rArea = rArr.FindBySeaMapID(_seamap);
		if(rArea != null && rArea != GetCurrentArea())
			m_bDispArrow = true;
	}
	protected S_FIX_AREA GetCurrentArea()
	{
		S_FIX_AREA rNullArea = null;

		//現在いる港のポイントID-> マスターデータからポイントIDをもとにその地域を検索 -> 地域データ返す
		int nPointID = MgrGVPlayer.FLEET.POINT_ID;
		if(nPointID == 0)
		{
			S_FIX_ARRAY_AREA rArr = MgrGVFix.GetArrayArea();
			if(rArr == null)
				return rNullArea;
			
			S_FIX_AREA rArea = rArr.FindBySeaMapID(MgrGVPlayer.FLEET.SEAMAP_ID);
			if(rArea == null)
				return rNullArea;

			m_nDispAreaID = rArea.ID;
			return rArea;
		}

		S_FIX_POINT rPoint = MgrGVFix.FindDataPoint(nPointID);
		if(rPoint == null)
			return rNullArea;

		int nSeaMapID = rPoint.SEAMAP_ID;

		S_FIX_ARRAY_AREA rArray = MgrGVFix.GetArrayArea();
		if(rArray == null)
			return rNullArea;
		
		S_FIX_AREA rAreaData = rArray.FindBySeaMapID(nSeaMapID);
		if(rAreaData == null)
			return rNullArea;

		m_nDispAreaID = rAreaData.ID;

		return rAreaData;
	}
	protected List<int> GetChartArray(int nSeaMapID)
	{
		// Builds the chart choices for one sea map: first the currently selected chart, then
		// stacked charts with a higher number, then stacked charts with a lower number.
		var rList = new List<int>();

		GVChildChangeChart rWnd = MgrWnd.Find(ID_CHILD_CHANGE_CHART) as GVChildChangeChart;
		if (rWnd == null)
			return rList;

		// Takes the grid's current selections, so the current number reflects unsaved edits, and
		// keeps them in m_arSeaMap for later area paging.
		m_arSeaMap = rWnd.GetIdentifyArray();
	
		//現在の番号を取得
		int nNum = m_arSeaMap[Util.IDtoIDX(nSeaMapID)];

		//現在の海図を取得
		int nID = MgrGVFix.GetArrayChart().FindChartIDByID(nSeaMapID, nNum);
		rList.Add(nID);

		//スタックされているかどうか判断
		short[] arrStack = MgrGVPlayer.CHART.SEA_MAP_STACK;
		// Sorting puts entries within each of the two groups below in stack order; e.g. current
		// number 2 with stacked numbers 1, 3 and 4 gives current, then 3 and 4, then 1.
		System.Array.Sort(arrStack);

		//表示したい海図をセット
		for(int i = 0; i < arrStack.Length; i ++)
		{
			S_FIX_CHART rChart = MgrGVFix.FindDataChart(arrStack[i]);
			if(rChart == null)
				continue;

			if(rChart.IDENTIFY > nNum && rChart.SEAMAP_ID == nSeaMapID && rChart.IDENTIFY != nNum)
				rList.Add(rChart.ID);
		}

		for(int i = 0; i < arrStack.Length; i ++)
		{
			S_FIX_CHART rChart = MgrGVFix.FindDataChart(arrStack[i]);
			if(rChart == null)
				continue;

			if(rChart.IDENTIFY < nNum && rChart.SEAMAP_ID == nSeaMapID && rChart.IDENTIFY != nNum)
				rList.Add(rChart.ID);
		}

		return rList;
	}
	protected void SetChangeNum()
	{
		// Counts sea maps where the player holds a non-zero number and the grid shows a different
		// one. E.g. SEA_MAP {0,2,1} and grid {3,2,4} counts 1, because index 0 is skipped and
		// index 1 matches.
		GVChildChangeChart rWnd = MgrWnd.Find(ID_CHILD_CHANGE_CHART) as GVChildChangeChart;
		if (rWnd == null)
		{
			Debug.LogError("GVChildChangeChart is null.");
			return;
		}

		//加算開始
		int nNum = 0;

		//配列取得
		byte[] arrIdentify = rWnd.GetIdentifyArray();

		//海図IDループ
		for(int i = 0; i < 89; i ++)
		{
			//現在海図選択状態
			int nCurrent = MgrGVPlayer.CHART.SEA_MAP[i];
			if(nCurrent == 0)
				continue;

			//変更後と保持している番号が異なっている場合
			if(arrIdentify[i] != nCurrent)
				nNum ++;
		}

		//代入
		m_nChangeChartNum = nNum;
	}
	protected void ChangeSel()
	{
		// Builds a flag array with 1 where a held non-zero number differs from the grid, by the
		// same rule as SetChangeNum, and hands it to the grid for marking; entries held as 0 stay
		// 0.
		GVChildChangeChart rWnd = MgrWnd.Find(ID_CHILD_CHANGE_CHART) as GVChildChangeChart;
		if (rWnd == null)
			return;
		
		//配列取得
		byte[] arrIdentify = rWnd.GetIdentifyArray();
		byte[] arrCheck = new byte[89];

		//海図IDループ
		for(int i = 0; i < 89; i ++)
		{
			//現在海図選択状態
			int nCurrent = MgrGVPlayer.CHART.SEA_MAP[i];
			if(nCurrent == 0)
				continue;

			//変更後と保持している番号が異なっている場合
			if(arrIdentify[i] != nCurrent)
				arrCheck[i] = 1;
			else
				arrCheck[i] = 0;
		}

		//代入
		rWnd.SetCheck(arrCheck);
	}
	protected void SetLblChangeNum()
	{
		WndLbl rWndLabel = MgrWnd.Find(ID_LBL_CHANGE_NUM) as WndLbl;
		if (rWndLabel == null)
		{
			Debug.LogError("ID_LBL_CHANGE_NUM is null.");
			return;
		}

		// Recounts before writing, so one call refreshes both m_nChangeChartNum and the label.
		SetChangeNum();
		rWndLabel.SetText(m_nChangeChartNum.ToString());
	}
	protected void RefNextArea()
	{
		// Steps to the next area ID, wrapping from m_nAreaNum to 1; e.g. with 5 areas, 5 goes to
		// 1.
		m_nDispAreaID ++;
		if(m_nDispAreaID > m_nAreaNum)
			m_nDispAreaID = 1;

		S_FIX_AREA rArea = MgrGVFix.FindDataArea(m_nDispAreaID);
		if(rArea == null)
			return;

		//配列から次に表示するエリアを探す
		bool bUnlisted = true;
		// An area counts as listed once any of its ACTIVE_SEA_ID sea maps has a chart for the
		// number in m_arSeaMap; a FindChartIDByID result below 0 means no chart.
		foreach(var rSeaID in rArea.ACTIVE_SEA_ID)
		{
			S_FIX_SEA rSea = MgrGVFix.FindDataSea(rSeaID);
			if(rSea == null)
				continue;

			//該当海図番号検索
			int nNum = m_arSeaMap[Util.IDtoIDX(rSea.ID)];

			//存在しなければ探しても意味ないので
			int nID = MgrGVFix.GetArrayChart().FindChartIDByID(rSea.ID, nNum);
			if(nID < 0)
				continue;

			bUnlisted = false;
		}

		//1ページ以上情報が無いのはバグなので
		if(m_nDispAreaID == 1)
			return;

		//バグなので
		if(bUnlisted == false)
			return;

		// Reached only for an unlisted area other than area 1, so the search stops at area 1 or at
		// the first listed area. A missing area record also stops it, leaving m_nDispAreaID on
		// that ID.
		RefNextArea();
	}
	protected void RefPrevArea()
	{
		// Mirror of RefNextArea going backwards: 1 wraps to m_nAreaNum, and the search likewise
		// stops at area 1 or a listed area.
		m_nDispAreaID --;
		if(m_nDispAreaID <= 0)
			m_nDispAreaID = m_nAreaNum;

		S_FIX_AREA rArea = MgrGVFix.FindDataArea(m_nDispAreaID);
		if(rArea == null)
			return;

		//配列から次に表示するエリアを探す
		bool bUnlisted = true;
		foreach(var rSeaID in rArea.ACTIVE_SEA_ID)
		{
			S_FIX_SEA rSea = MgrGVFix.FindDataSea(rSeaID);
			if(rSea == null)
				continue;

			//該当海図番号検索
			int nNum = m_arSeaMap[Util.IDtoIDX(rSea.ID)];

			//存在しなければ探しても意味ないので
			int nID = MgrGVFix.GetArrayChart().FindChartIDByID(rSea.ID, nNum);
			if(nID < 0)
				continue;

			bUnlisted = false;
		}

		//1ページ以上情報が無いのはバグなので
		if(m_nDispAreaID == 1)
			return;

		//バグなので
		if(bUnlisted == false)
			return;

		RefPrevArea();
	}


	#region command

	/// <summary>
	/// 子ウィンドウからのコマンド
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_CHILD_CHANGE_CHART(int _type, object _param)
	{
		// CHANGE opens the chart selection popup for the sea map ID passed in _param; INFO asks
		// the server for that chart's mission info, which arrives in CB_CHART_MISSION_S.
		if(_type == (int)GVChildChangeChart.E_COM.CHANGE)
		{
			// The lock is released by FUNC_WND_SELECT_CHART on either CHANGE or CANCEL.
			MgrWnd.LockAdd();

			//作成子ウィンドウ
			int nWidth = GVWndSelectChart.CalcWidth();
			int nHeight = GVWndSelectChart.CalcHeight();

			InfoWnd rInfo = new InfoWnd(ID_WND_SELECT_CHART, 0, 0, nWidth, nHeight, this);

			// The popup lists choices from GetChartArray, which also refreshes m_arSeaMap from the
			// grid.
			var rArray = GetChartArray((int)_param);
			rInfo.PARAM = new GVWPSelectChart(ID, rArray, 0);
			rInfo.PARAM_SUBUI = new WndParamSubUI(156, 94, nWidth, nHeight);

			rInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;

			MgrWnd.CreateSubUI<GVWndSelectChart>(rInfo, 2);
			return true;
		}
		else if(_type == (int)GVChildChangeChart.E_COM.INFO)
		{
			int nSeaMap = (int)_param;

			S_SEND_CHART_MISSION_INFO_DATA rSend = new S_SEND_CHART_MISSION_INFO_DATA();
			rSend.CHART_ID = nSeaMap;
			MgrGVProtcol.Send(E_PROTO.CHART_MISSION_INFO, rSend);
		}

		// INFO returns false after sending.
		return false;
	}

	/// <summary>
	/// 子ウィンドウからのコマンド
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_WND_SELECT_CHART(int _type, object _param)
	{
		if(_type == (int)GVWndSelectChart.E_COM.CHANGE)
		{
			MgrWnd.FindDestroy(ID_WND_SELECT_CHART);

			// The chosen chart is passed to the grid first. The count label and change marks are
			// then recomputed from the grid's new state, so they must follow ChangeChart.
			GVChildChangeChart rWnd = MgrWnd.Find(ID_CHILD_CHANGE_CHART) as GVChildChangeChart;
			if(rWnd != null)
				rWnd.ChangeChart((int)_param);

			MgrWnd.LockDel();
			SetLblChangeNum();
			ChangeSel();

			// During the chart-update tutorial, an arrow is attached to the update button after a
			// pick.
			if(TBL_TUTORIAL.IsChartUpdateTutorial() == true)
			{
				WndBase rWndBtn = MgrWnd.Find(ID_BTN_UPDATE);
				if(rWndBtn != null)
					TBL_TUTORIAL.SetArrow(rWndBtn, true, 0); 
			}

			return true;
		}
		else if(_type == (int)GVWndSelectChart.E_COM.CANCEL)
		{
			MgrWnd.FindDestroy(ID_WND_SELECT_CHART);
			MgrWnd.LockDel();

			return true;
		}

		return false;
	}

	protected void SendChangeChart()
	{
		// Collects {IDXtoID(i), new number} pairs for every index where the grid differs from
		// SEA_MAP. Unlike SetChangeNum, this loop does not skip entries the player holds as 0.
		List<byte[]> arrData = new List<byte[]>();

		GVChildChangeChart rWnd = MgrWnd.Find(ID_CHILD_CHANGE_CHART) as GVChildChangeChart;
		if (rWnd == null)
			return;

		byte[] arrIdentify = rWnd.GetIdentifyArray();
		for(int i = 0; i < 89; i ++)
		{
			//現在の海図数
			int nCurrent = MgrGVPlayer.CHART.SEA_MAP[i];

			//現在のIDとブランクしかない状態ならスルー
			if(arrIdentify[i] == nCurrent)
				continue;

			byte[] arrParam = new byte[2];
			// The sea map ID is cast to byte, so it must fit in 0 to 255.
			arrParam[0] = (byte)Util.IDXtoID(i);
			arrParam[1] = arrIdentify[i];

			arrData.Add(arrParam);
		}

		// Both branches unpack the pairs into parallel AREA and IDENTIFY arrays of equal length;
		// only the message type and protocol differ, matching the callback chosen in OnCreate.
		if(TBL_TUTORIAL.IsChartUpdateTutorial() == true)
		{
			//送信
			S_SEND_CHANGE_CHART_UPDATE_TUTORIAL_DATA rSend = new S_SEND_CHANGE_CHART_UPDATE_TUTORIAL_DATA();
			rSend.AREA = new byte[arrData.Count];
			rSend.IDENTIFY = new byte[arrData.Count];

			for(int i = 0; i < arrData.Count; i ++)
			{
				byte[] arrArray = arrData[i];
				rSend.AREA[i] = arrArray[0];
				rSend.IDENTIFY[i] = arrArray[1];
			}
			
			MgrGVProtcol.Send(E_PROTO.CHANGE_CHART_UPDATE_TUTORIAL, rSend);
		}
		else
		{
			//送信
			S_SEND_CHANGE_CHART_UPDATE_DATA rSend = new S_SEND_CHANGE_CHART_UPDATE_DATA();
			rSend.AREA = new byte[arrData.Count ];
			rSend.IDENTIFY =  new byte[arrData.Count];
			
			for(int i = 0; i < arrData.Count; i ++)
			{
				byte[] arrArray = arrData[i];
				rSend.AREA[i] = arrArray[0];
				rSend.IDENTIFY[i] = arrArray[1];
			}
			
			MgrGVProtcol.Send(E_PROTO.CHANGE_CHART_UPDATE, rSend);
		}
	}

	/// <summary>
	/// 海図変更後の警告
	/// </summary>
	protected void CheckChartMission()
	{
		// Walks m_rUtUpdate from m_nProductIndex. An undominated player chart that the update
		// marks dominated opens the mission production, and a changed domination degree opens a
		// confirm message. Either way, the index moves past the entry and the method returns, to
		// be resumed by FUNC_WND_PRODUCT_MISSION or FUNC_YN_MISSION_PROGRESS.
		if(m_rUtUpdate == null)
			return;

		for(int i = m_nProductIndex; i < m_rUtUpdate.ID.Length; i ++)
		{
			int nID = m_rUtUpdate.ID[i];
			S_CHARTDATA rCurrent = MgrGVPlayer.CHART.GetChartData(nID);
			if(rCurrent == null)
				continue;

			//未支配 > 支配の場合
			if(rCurrent.DOMINATE_FLAG == 0 && m_rUtUpdate.DOMINATION_FLAG[i] != 0)
			{
				// This lock is released in FUNC_WND_PRODUCT_MISSION when the production closes.
				MgrWnd.LockAdd();
				GVProductChartMission.Emit(ID_PRODUCT_MISSION, this, nID);

				m_nProductIndex = i + 1;
				return;
			}

			if(rCurrent.DOMINATE_DEGREE != m_rUtUpdate.DOMINATION_DEGREE[i])
			{
				S_FIX_CHART rChart = MgrGVFix.FindDataChart(nID);
				if(rChart == null)
					continue;

				S_FIX_SEA rSea = MgrGVFix.FindDataSea(rChart.SEAMAP_ID);
				if(rSea == null)
					continue;
				
				// The message argument is the sea name followed by the chart number appended as
				// text.
				string strMesKey = rSea.NAME + rChart.IDENTIFY;
				string strMes = MgrGVFix.GetMes(E_SYS_MES.General_MSG_PORTRANO_MISSION_START, strMesKey);

				WndParamYesNo rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes);
				GVWndYesNo.Create(MgrWnd.GetNewWindowID(), this, rParam, FUNC_YN_MISSION_PROGRESS);

				m_nProductIndex = i + 1;
				return;
			}
		}

		//進行ポイント初期化
		m_nProductIndex = 0;

		//プレイヤーの海図データを更新
		MgrGVPlayer.CHART.SetChartData(m_rUtUpdate);
		// Player data is replaced only after the loop has compared every entry against the old
		// values; clearing the field makes later calls return at once.
		m_rUtUpdate = null;

		//子を作り直す
		MakeChild(MgrGVFix.FindDataArea(m_nDispAreaID));

		// The level-up production is registered under window ID 57 while this window is hidden
		// behind a lock; FUNC_WND_PRODUCT_LVUP shows it again and releases the lock.
		if(m_bLvUpFlag == true)
		{
			RegCommand(57, new CmdTable(FUNC_WND_PRODUCT_LVUP));
			MgrWnd.LockAdd();
			Hide();

			GVProductLevelUp.Emit(this);
			m_bLvUpFlag = false;
		}
	}


	/// <summary>
	/// ボタン
	/// </summary>
	/// <param name="_type"></param>
	/// <param name="_param"></param>
	protected bool FUNC_BTN_UPDATE(int _type, object _param)
	{
		// Rejects with a message when nothing changed, or when the change count exceeds the held
		// item count, e.g. 3 changes with 2 held. Otherwise it scans the changes to choose the
		// confirm text.
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			if(m_nChangeChartNum == 0)
			{
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_NO_CHANGE_MAP);
				var rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes);
				GVWndYesNo.Create(rParam, FUNC_CHART_CHANGE_NONE);
				return true;
			}

			//ラピスが足りない場合
			if(m_nChangeChartNum > GetLapis())
			{
				string strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_NO_LAPIS_LAZULI);
				var rParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes);
				GVWndYesNo.Create(rParam, FUNC_CHART_CHANGE_NONE);
				return true;
			}

			GVChildChangeChart rWnd = MgrWnd.Find(ID_CHILD_CHANGE_CHART) as GVChildChangeChart;
			if (rWnd == null)
				return true;

			//配列取得
			bool bLapis = false;
			bool bFashion = false;

			byte[] arrIdentify = rWnd.GetIdentifyArray();
			for(int i = 0; i < 89; i ++)
			{
				int nCurrent = MgrGVPlayer.CHART.SEA_MAP[i];

				//現在のIDとブランクしかない状態ならスルー
				if(arrIdentify[i] == nCurrent)
					continue;

				// During the tutorial, the button proceeds only if index 22 is changed to number
				// 1; otherwise it returns without a prompt.
				if(i == 22 && arrIdentify[i] == 1)
					bLapis = true;

				//その海図の港を調査
				int nSeaMapID = Util.IDXtoID(i);

				var rArray = new List<S_FIX_POINT>();
				// For each changed sea map, checks the points whose number matches the currently
				// held one, and picks the fashion confirm text if any has a non-zero fashion or
				// disrepute value.
				MgrGVFix.GetArrayPoint().GetArrayBySeaMapID(ref rArray, nSeaMapID);

				//全てループして
				foreach(var rPoint in rArray)
				{
					//現在保持してる番号と今回選択した番号で違った
					if (rPoint.IDENTIFY != nCurrent)
						continue;

					//それの規則を調査してくる
					if(MgrGVPlayer.FASHION.GetFashionGood(rPoint.ID) != 0 || MgrGVPlayer.FASHION.GetDisreputeGood(rPoint.ID) != 0)
						bFashion = true;
				}
			}

			if(TBL_TUTORIAL.IsChartUpdateTutorial() == true && bLapis == false)
				return true;

			string strMesYN = string.Empty;
			
			//ファッション用変更
			if(bFashion == true)
				strMesYN = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_CAPROOM_MAP_EXCHANGE_YN_FASHION, m_nChangeChartNum.ToString(), GetLapis().ToString());
			else
				strMesYN = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_CAPROOM_MAP_EXCHANGE_YN, m_nChangeChartNum.ToString(), GetLapis().ToString());

			WndParamYesNo rParamYN = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, strMesYN);
			GVWndYesNo.Create(rParamYN, FUNC_CHART_CHANGE_YES);

			return true;
		}

		return false;
	}

	/// <summary>
	/// Empty callback for the information-only messages.
	/// </summary>
	protected void FUNC_CHART_CHANGE_NONE(object _param)
	{
	}

	protected void FUNC_CHART_CHANGE_YES(object _param)
	{
		//メッセージウィンドウ作成
		MgrWnd.LockAdd();
		GVProductChartChange.Emit(ID_PRODUCT_CHART, this);
	}

	protected bool FUNC_WND_PRODUCT_CHANGE(int _type, object _param)
	{
		if(_type == (int)E_COM.CLOSE)
		{
			MgrWnd.FindDestroy(ID_PRODUCT_CHART);
			// The update request is sent only after the change production closes.
			SendChangeChart();

			return true;
		}

		return false;
	}

	protected bool FUNC_WND_PRODUCT_MISSION(int _type, object _param)
	{
		if(_type == (int)E_COM.CLOSE)
		{
			MgrWnd.FindDestroy(ID_PRODUCT_MISSION);
			// Releases the lock taken in CheckChartMission, then resumes the walk at
			// m_nProductIndex.
			MgrWnd.LockDel();

			//ミッションを誰からも確認されていない場合
			CheckChartMission();
			return true;
		}

		return false;
	}

	protected bool FUNC_WND_PRODUCT_LVUP(int _type, object _param)
	{
		if(_type == (int)E_COM.CLOSE)
		{
			//レベルアップ演出閉じた
			MgrWnd.FindDestroy(57);

			Show();
			MgrWnd.LockDel();

			return true;
		}

		return false;
	}

	protected void FUNC_YN_MISSION_PROGRESS(object _param)
	{
		//ミッションを誰からも確認されていない場合
		CheckChartMission();
	}


	/// <summary>
	/// 閉じる
	/// </summary>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Posts CLOSE to this window's own ID rather than destroying anything here.
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}

		return false;
	}

	/// <summary>
	/// エリア後退
	/// </summary>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_BTN_LEFT(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Order matters: the area ID moves first, MakeChild rebuilds the grid from m_arSeaMap,
			// and then ChangeSel marks differences on the new grid.
			RefPrevArea();
			MakeChild(MgrGVFix.FindDataArea(m_nDispAreaID));
			ChangeSel();

			return true;
		}

		return false;
	}

	/// <summary>
	/// エリア前進
	/// </summary>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool FUNC_BTN_RIGHT(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Same order as FUNC_BTN_LEFT, stepping forward instead.
			RefNextArea();
			MakeChild(MgrGVFix.FindDataArea(m_nDispAreaID));
			ChangeSel();

			return true;
		}

		return false;
	}

	/// <summary>
	/// 海図ミッション受信
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_CHART_MISSION_S(E_PROTO _proto, object _param)
	{
		S_RECV_CHART_MISSION_INFO_DATA nResult = _param as S_RECV_CHART_MISSION_INFO_DATA;
		int nChartID = nResult.CHART_ID;

		var rParam = new GVCPChartMission(nChartID, nResult.TARGET_RESULT);

		int nPosX = 138;
		int nPosY = 14;

		InfoWnd rInfo = new InfoWnd(
			MgrWnd.GetNewWindowID(), 
			nPosX,
			nPosY,
			GVChildChartMission.CalcWidth(),
			GVChildChartMission.CalcHeight(),
			this);

		rInfo.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600);
		rInfo.PARAM = rParam;

		// Takes a lock before opening the mission child at 138,14 within a 960 x 600 sub-UI area.
		MgrWnd.LockAdd();
		MgrWnd.CreateSubUI<GVChildChartMission>(rInfo, 2);

		return true;
	}

	/// <summary>
	/// 海図変更適応
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_CHANGE_CHART_UPDATE_S(E_PROTO _proto, object _param)
	{
		S_RECV_CHANGE_CHART_UPDATE_DATA rParam = _param as S_RECV_CHANGE_CHART_UPDATE_DATA;

		//プレイヤーの海図番号更新
		MgrGVPlayer.CHART.SetSeaMap(rParam.SEAMAP_SLOT);

		//ラピスの所持数を更新
		MgrGVPlayer.ITEM_LIST.Remove(22);
		if(rParam.LAPIS != 0)
		{
			S_INFO_ITEM rInfoLapis = new S_INFO_ITEM();
			rInfoLapis.Init(22, rParam.LAPIS);

			MgrGVPlayer.ITEM_LIST.Add(rInfoLapis);
		}

		//見た目用
		SetLblChangeNum();
		SetLblLapis();
		MgrWnd.LockDel();

		m_rUtUpdate = rParam.GET_CHARTDATA();

		//レベルアップ
		if(rParam.LV_UP_LEVEL != 0)
		{
			m_bLvUpFlag = true;
			// EXP gain is the returned total minus the old EXP, computed before STATUS.Init
			// overwrites it; e.g. 1500 - 1200 gives 300.
			int nNum = rParam.PLAYER_EXP - MgrGVPlayer.STATUS.EXP;
			GVWndExp.Notify(MgrGVPlayer.STATUS.LEVEL, nNum, MgrGVPlayer.STATUS.EXP);
		}

		//プレイヤー情報の更新
		MgrGVPlayer.STATUS.Init(rParam.GET_PLAYER());
		GVWndPlayerStatus.NotifyUpdate();

		// Starts the mission walk from m_nProductIndex over the newly stored data.
		CheckChartMission();
		return true;
	}


	/// <summary>
	/// チュートリアル変更受信
	/// </summary>
	/// <param name="_proto"></param>
	/// <param name="_param"></param>
	/// <returns></returns>
	protected bool CB_CHANGE_CHART_UPDATE_TUTORIAL_S(E_PROTO _proto, object _param)
	{
		// The tutorial reply is parsed from the last raw JSON with LitJson rather than taken from
		// _param; it updates slots and quests and then moves the scenario on.
		string strJson = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_CHANGE_CHART_UPDATE_DATA rParam = LitJson.JsonMapper.ToObject<S_RECV_CHANGE_CHART_UPDATE_DATA>(strJson);

		//プレイヤーの海図番号更新
		MgrGVPlayer.CHART.SetSeaMap(rParam.SEAMAP_SLOT);

		//クエストを更新せよ
		MgrGVPlayer.QUEST_LIST.Init(rParam.GET_QUEST(), false);

		//クエスト更新
		MgrGVQuest.MoveToScenario();

		return true;
	}

	protected bool CB_CHANGE_CHART_UPDATE_F(E_PROTO _proto, object _param)
	{
		// Failure only releases the lock; the grid keeps its edits.
		MgrWnd.LockDel();
		return true;
	}
	#endregion

	#endregion
}
