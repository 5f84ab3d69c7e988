/*
 * Shows a ranking list in one of two modes: fixed column headers, plus a scrolling grid child
 * window of ranking rows. OnCreate reads the mode from the creation parameter, places the headers
 * for that mode and calls MakeList. MakeList, also reached through Refresh, tears down any
 * previous grid and builds a new one. Its rows come from the player's PVP arrays in close mode, or
 * from received high-ranking data filtered by the parameter's index list. Commands of type 1 from
 * the grid are passed up to this window's parent.
 */
using System.Collections.Generic;
using UnityEngine;

public class GVChildMatchRankingList : ChildBase
{
	// ================================================================ //

	private GVCPMatchRankingList.E_MODE m_eMode;

	// ================================================================ //

	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

	// ================================================================ //

	public GVChildMatchRankingList() {
	}

	//! 初期化.
	void Start() {
		base.Start();
	}

	void Update() {
		base.Update();
	}

	//! ウインドウ生成関数.
	override public void OnCreate() {
		GVCPMatchRankingList param = GetParam<GVCPMatchRankingList>();
		m_eMode = param.MODE;

		InfoWndLbl iw1 = null;
		InfoWndLbl iw2 = null;
		InfoWndLbl iw3 = null;
		InfoWndLbl iw4 = null;
		int offsetX1 = 0;
		int offsetX2 = 0;
		int offsetX3 = 0;
		int offsetY = 0;
		// Close mode lays out three headers; high mode adds a fourth level column and spreads the
		// columns wider.
		switch (m_eMode) {
		case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
			offsetX1 = 16;
			offsetX2 = 132;
			offsetX3 = 256;
			offsetY = -10;
			iw1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER), DefsCol.UI, offsetX1, offsetY, MgrSystem.FS_W18, this);
			iw2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05), DefsCol.UI, offsetX2, offsetY, MgrSystem.FS_W18, this);
			iw3 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RATE), DefsCol.UI, offsetX3, offsetY, MgrSystem.FS_W18, this);
			WndLbl.CreateFunc(iw1);
			WndLbl.CreateFunc(iw2);
			WndLbl.CreateFunc(iw3);
			break;
		case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
			int offsetX4 = 421;
			offsetX1 = 29;
			offsetX2 = 176;
			offsetX3 = 330;
			offsetY = -6;
			iw1 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER), DefsCol.UI, offsetX1, offsetY, MgrSystem.FS_W18, this);
			iw2 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05), DefsCol.UI, offsetX2, offsetY, MgrSystem.FS_W18, this);
			iw3 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RATE), DefsCol.UI, offsetX3, offsetY, MgrSystem.FS_W18, this);
			iw4 = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL), DefsCol.UI, offsetX4, offsetY, MgrSystem.FS_W18, this);
			WndLbl.CreateFunc(iw1);
			WndLbl.CreateFunc(iw2);
			WndLbl.CreateFunc(iw3);
			WndLbl.CreateFunc(iw4);
			break;
		}

		MakeList();
		base.OnCreate();
	}

	public void Refresh() {
		MakeList();
	}



	// ================================================================ //

	static public int CalcWidth(GVCPMatchRankingList.E_MODE eMode) {
		// Fixed window sizes per mode; any other mode gets 311 by 311.
		switch (eMode) {
		case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
			return 324;
		case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
			return 800;
		default:
			return 311;
		}
	}
	static public int CalcHeight(GVCPMatchRankingList.E_MODE eMode) {
		switch (eMode) {
		case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
			return 352;
		case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
			return 280;
		default:
			return 311;
		}
	}

	protected void MakeList() {
		// 先に、コンテンツ側を削除
		MgrWnd.FindDestroy(ID_CHILD_GRID);
		
		// リストを作成
		List<GVSPItemMatchRanking> list = new List<GVSPItemMatchRanking>();
		
		// グリッド引数
		int row = 0;
		int col = 0;
		int itemNum = 0;
		int viewNum = 0;
		int offsetX = 0;
		int offsetY = 0;

		switch (m_eMode) {
		case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
			row = 1;
			col = 1;
			itemNum = 11;
			viewNum = 11;
			offsetX = -5;
			offsetY = 18;

			string[] names = MgrGVPlayer.PVP.NAME;
			int[] rankings = MgrGVPlayer.PVP.RANKING;
			int[] ratings = MgrGVPlayer.PVP.RATING;
			int[] playerids = MgrGVPlayer.PVP.PLAYER_ID;
			// Row count is the shortest of these three arrays, e.g. lengths 10, 12 and 11 give 10
			// rows.
			int showNum = Mathf.Min(new int[] { names.Length, rankings.Length, ratings.Length });
			for (int i = 0; i < showNum; i++) {
				GVSPItemMatchRanking param = new GVSPItemMatchRanking(rankings[i], names[i], ratings[i], 0, playerids[i], GVCPMatchRankingList.E_MODE.RANKING_CLOSE);
				list.Add(param);
			}
			break;

		case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
			row = 1;
			col = 1;
			itemNum = 10;
			viewNum = 4;
			offsetX = 0;
			offsetY = 24;

			S_RECV_PVP_RANKING_HIGH_DATA data = MgrGVRecv.GetPVPRankingHighResult();
			// These early returns leave no grid at all, since the old one was already destroyed
			// and no command is registered.
			if (data == null) return;
			GVCPMatchRankingList param2 = GetParam<GVCPMatchRankingList>();
			if (param2 == null) return;
			
			string[] names2 = data.PVP_RANKING_NAME;
			int[] rankings2 = data.PVP_RANKING_RANKING;
			int[] ratings2 = data.PVP_RANKING_RATING;
			byte[] levels2 = data.PVP_RANKING_LV;
			int[] playerids2 = data.PVP_RANKING_PLAYER_ID;
			List<int> indexList = param2.INDEX_LIST;
			// If the three arrays differ in length, no real rows are added and the grid shows only
			// padding rows.
			if (names2.Length == rankings2.Length && rankings2.Length == ratings2.Length) {
				// Each entry of the index list is a position in the received arrays, so the
				// parameter decides which rows appear and in what order.
				for (int i2 = 0; i2 < indexList.Count; i2++) {
					int index = indexList[i2];
					GVSPItemMatchRanking param = new GVSPItemMatchRanking(rankings2[index], names2[index], ratings2[index], levels2[index], playerids2[index], GVCPMatchRankingList.E_MODE.RANKING_CLOSE);
					list.Add(param);
				}
			}
			
			break;
		default:
			break;
		}

		// ダミーでリストを埋める
		while(list.Count < viewNum) {
			GVSPItemMatchRanking param = new GVSPItemMatchRanking();
			list.Add(param);
		}
		// The preset item counts are replaced here, so close mode with 15 players passes 15 to the
		// grid.
		itemNum = list.Count;

		// 大きさを推定
		int width = GVChildGridMatchRanking.CalcWidth(col, viewNum, itemNum, m_eMode);
		int height = GVChildGridMatchRanking.CalcHeight(viewNum, col, row, m_eMode);

		InfoWnd iw_grid = new InfoWnd(ID_CHILD_GRID, offsetX, offsetY, width, height, this);
		iw_grid.PARAM = new GVSPGridMatchRanking(col, row, viewNum, itemNum, list, m_eMode);
		MgrWnd.CreateWindow<GVChildGridMatchRanking>(iw_grid);
		
		// Routes the new grid's commands to FUNC_CHILD_GRID.
		RegCommand(ID_CHILD_GRID, FUNC_CHILD_GRID);
	}
	
	
	protected bool FUNC_CHILD_GRID(int _type, object _param) {
		// Only type 1 is forwarded, tagged with this window's ID; every type returns true.
		if (_type == 1) {
			// 親に伝える
			PostCommand(ID, _type, _param);
		}
		return true;
	}
}
