/*
 * Shows a ladder PVP ranking table in one of two modes taken from its GVCPLadderPVPRankingList
 * parameter. The close-ranking mode builds rows from the player's own ladder data, and the
 * high-ranker mode builds them from the last received ranking result. OnCreate writes the column
 * titles for the mode, then MakeList fills a GVChildGridMatchRanking child with one item per row,
 * padded with blank items to a minimum row count. Refresh rebuilds that grid the same way, and a
 * decision press in the grid is passed on to this window's owner.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//======================================================================
/*! @brief ランキングリスト表示
	@date 2013.2/20
*/
//======================================================================
public class GVChildLadderPVPRankingList : ChildBase
{
	//ウィンドウ関連────────────────────────────────────
	
	//リスト
	int ID_CHILD_GRID = MgrWnd.GetNewWindowID();

	//────────────────────────────────────────────────
	
	//モード
	GVCPMatchRankingList.E_MODE m_eMode;

	/************************************************************/
	/*!
	  @brief  表示開始
	 */
	/************************************************************/
	void Start()
	{
		//親クラス処理
		base.Start();
	}
	/************************************************************/
	/*!
	  @brief  表示更新
	 */
	/************************************************************/
	void Update()
	{
		//親クラス処理
		base.Update();
	}
	
	/************************************************************/
	/*!
	  @brief  窓が生成される時に実行される
	  @return 無し
	 */
	/************************************************************/
	public override void OnCreate()
	{
		//パラメータを取得
		GVCPLadderPVPRankingList pParam = this.GetParam<GVCPLadderPVPRankingList>();
		// The parameter is required: its mode is read here without a null check, and MakeList
		// reads the parameter again in high-ranker mode.
		m_eMode = pParam.MODE;

		//ランキング表示────
		
		//すべてのタイトルラベル作る
		InfoWndLbl wndLblTitleRanking = null;
		InfoWndLbl wndLblTitleName = null;
		InfoWndLbl wndLblTitleWorld = null;
		InfoWndLbl wndLblTitleRate = null;
		InfoWndLbl wndLblTitleLv = null;

		//xとy
		int rx_ranking = 0;
		int rx_name = 0;
		int rx_world = 0;
		int rx_rate = 0;
		int rx_lv = 0;
		int ry_title = 0;
		
		// Modes other than these two create no title labels.
		switch(m_eMode)
		{
			case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
				//タイトル
				rx_ranking = 16;
				rx_name = 132;
				rx_rate = 256;
				ry_title = -10;
				
				//タイトル作成
				wndLblTitleRanking	= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER), DefsCol.UI, rx_ranking, ry_title, MgrSystem.FS_W18, this);
				wndLblTitleName		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05), DefsCol.UI, rx_name, ry_title, MgrSystem.FS_W18, this);
				wndLblTitleRate		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RATE), DefsCol.UI, rx_rate, ry_title, MgrSystem.FS_W18, this);

				//ウィンドウ生成
				WndLbl.CreateFunc(wndLblTitleRanking);
				WndLbl.CreateFunc(wndLblTitleName);
				WndLbl.CreateFunc(wndLblTitleRate);
				
				break;
				
			case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
				//タイトル
				rx_ranking	= 29;
				rx_name		= 176;
				rx_world	= 288;
				rx_rate		= 360;
				rx_lv		= 480;
				ry_title = -6;
				
				//タイトル作成
				wndLblTitleRanking	= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_ORDER), DefsCol.UI, rx_ranking, ry_title, MgrSystem.FS_W18, this);
				wndLblTitleName		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05), DefsCol.UI, rx_name, ry_title, MgrSystem.FS_W18, this);
				wndLblTitleWorld	= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_LADDER_PVP_WORLD), DefsCol.UI, rx_world, ry_title, MgrSystem.FS_W18, this);
				wndLblTitleRate		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RATE), DefsCol.UI, rx_rate, ry_title, MgrSystem.FS_W18, this);
				wndLblTitleLv		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LEVEL), DefsCol.UI, rx_lv, ry_title, MgrSystem.FS_W18, this);

				//ウィンドウ生成
				WndLbl.CreateFunc(wndLblTitleRanking);
				WndLbl.CreateFunc(wndLblTitleName);
				WndLbl.CreateFunc(wndLblTitleWorld);
				WndLbl.CreateFunc(wndLblTitleRate);
				WndLbl.CreateFunc(wndLblTitleLv);
				break;
		}

		//リストを作る
		MakeList();

		//親クラス処理
		base.OnCreate();
	}

	/************************************************************/
	/*!
	  @brief  更新
	 */
	/************************************************************/
	public void Refresh()
	{
		//リストを作り直す
		MakeList();
	}
	
	/***********************************************************/
	/*!
	  @brief  横幅の取得
	  @return 横幅
	 */
	/************************************************************/
	public static int CalcWidth(GVCPMatchRankingList.E_MODE eMode)
	{
		//分岐
		switch(eMode)
		{
			// Any other mode falls back to 311 for both width and height.
			case GVCPMatchRankingList.E_MODE.RANKING_CLOSE://近いランキング
				return(324);

			case GVCPMatchRankingList.E_MODE.RANKING_HIGH://ハイランカー
				return(800);
		}
		return(311);
	}
	/************************************************************/
	/*!
	  @brief  縦幅の取得
	  @return 縦幅
	 */
	/************************************************************/
	public static int CalcHeight(GVCPMatchRankingList.E_MODE eMode)
	{
		//分岐
		switch(eMode)
		{
			case GVCPMatchRankingList.E_MODE.RANKING_CLOSE://近いランキング
				return(352);

			case GVCPMatchRankingList.E_MODE.RANKING_HIGH://ハイランカー
				return(280);
		}
		return(311);
	}
	//アイテムリスト作る
	protected void MakeList()
	{
		//子供削除
		MgrWnd.FindDestroy(ID_CHILD_GRID);
		
		//────表示するアイテムを作っていく────
		
		//アイテム追加
		List<GVSPItemMatchRanking> arItemList = new List<GVSPItemMatchRanking>();
		
		// Per-mode grid settings; after padding, child_col is overwritten with the final item
		// count.
		int row = 0;
		int span = 0;
		//リスト縦幅
		int child_height = 0;
		//描画リスト数
		int child_col = 0;
		int pos_x = 0;
		int pos_y = 0;
		
		//モードによって設定を変える
		switch(m_eMode)
		{
			case GVCPMatchRankingList.E_MODE.RANKING_CLOSE:
				row = 1;
				span = 1;
				child_col = 11;
				child_height = 11;
				pos_x = -5;
				pos_y = 18;
				//リストへ追加
				string[] arStrRankingNameClose = MgrGVPlayer.LADDER_PVP.NAME;
				int[] arRankingClose = MgrGVPlayer.LADDER_PVP.RANKING;
				int[] arRankingPointClose = MgrGVPlayer.LADDER_PVP.RATING;

				// Uses the shortest of the three arrays, so every row has a name, a ranking and a
				// rating; lengths 10, 10 and 8 give 8 rows.
				int nItemNumClose = Mathf.Min(new int[]{arStrRankingNameClose.Length, arRankingClose.Length, arRankingPointClose.Length});

				for(int i = 0; i < nItemNumClose; ++i)
				{
					GVSPItemMatchRanking sp = new GVSPItemMatchRanking(arRankingClose[i],
						arStrRankingNameClose[i],
						arRankingPointClose[i],
						0,
						0,
						GVCPMatchRankingList.E_MODE.RANKING_CLOSE);
					
					arItemList.Add(sp);
				}
				break;

			case GVCPMatchRankingList.E_MODE.RANKING_HIGH:
				row = 1;
				span = 1;
				child_col = 10;
				child_height = 4;
				pos_x = 0;
				pos_y = 24;
				//リストへ追加
				S_RECV_LADDER_PVP_RANKING_HIGH_DATA result = MgrGVRecv.GetLadderPVPRankingHighResult();
				// Returning here leaves no list shown, because the old grid was already destroyed
				// above.
				if(result == null)
				{
					//結果情報がない
					return;
				}
				
				//パラメータを取得
				GVCPLadderPVPRankingList pParam = this.GetParam<GVCPLadderPVPRankingList>();
				if(pParam == null)
				{
					//パラメータがない
					return;
				}

				//情報取得
				string[] arStrRankingName = result.PVP_RANKING_NAME;
				int[] arRanking = result.PVP_RANKING_RANKING;
				int[] arRankingPoint = result.PVP_RANKING_RATING;
				byte[] arLv = result.PVP_RANKING_LV;
				int[] arPlayerID = result.PVP_RANKING_PLAYER_ID;
				ushort[] arWorldID = result.PVP_RANKING_WORLD_ID;
				// Only the result entries picked by INDEX_LIST are shown, in that list's order.
				// Each index has to fall inside all six result arrays.
				List<int> arIndex = pParam.INDEX_LIST;

				//情報が狂ってないかチェック
				if(arStrRankingName.Length == arRanking.Length && arRanking.Length == arRankingPoint.Length)
				{
					// Rows are added only when the name, ranking and rating counts match;
					// otherwise the grid holds only blank rows.
					for(int i = 0; i < arIndex.Count; ++i)
					{
						//情報取得
						int nIndex = arIndex[i];
						
						//スプライト情報
						GVSPItemMatchRanking sp = new GVSPItemMatchRanking(arRanking[nIndex],
							arStrRankingName[nIndex],
							arRankingPoint[nIndex],
							(int)arLv[nIndex],
							arPlayerID[nIndex],
							GVCPMatchRankingList.E_MODE.RANKING_CLOSE);

						//ワールドIDも設定
						sp.SetWorld(arWorldID[nIndex]);

						//情報を追加
						arItemList.Add(sp);
					}
				}
				
				break;
		}

		//空を作る
		while(arItemList.Count < child_height)
		{
			GVSPItemMatchRanking sp = new GVSPItemMatchRanking();
			arItemList.Add(sp);
		}
		// After padding to child_height (11 in close mode, 4 in high mode), the column count is
		// the item total. For example, 7 close-mode rows get 4 blanks and 11 columns, while 15
		// rows get no blanks and 15 columns.
		child_col = arItemList.Count;
		
		//────リスト描画────
		
		//子供生成────
		
		//リスト横幅
		int list_width = GVChildGridMatchRanking.CalcWidth(span, child_height, child_col, m_eMode);
		
		//リスト縦幅
		int list_height = GVChildGridMatchRanking.CalcHeight(child_height, span, row, m_eMode);

		//リスト描画
		InfoWnd iw = new InfoWnd(ID_CHILD_GRID, pos_x, pos_y, list_width, list_height, this);
		
		//子供生成
		GVSPGridMatchRanking pSP = new GVSPGridMatchRanking(span, row, child_height, child_col, arItemList, m_eMode);

		//種類設定
		pSP.TYPE = GVCPMatchRankingList.E_TYPE.LADDER;
		iw.PARAM = pSP;
		MgrWnd.CreateWindow<GVChildGridMatchRanking>(iw);
		
		//コマンド登録
		RegCommand(ID_CHILD_GRID, new CmdTable(FUNC_CHILD_GRID));
	}
	
	/***********************************************************/
	/*!
	  @brief  ランキングリスト子供
	 */
	/************************************************************/
	protected bool FUNC_CHILD_GRID(int _type, object _param)
	{
		//決定ボタン
		if(_type == 1)
		{
			//そのままコマンド番号返す
			PostCommand(ID, _type, _param);
		}
		// Every grid command counts as handled, but only type 1 is forwarded to the owner, with
		// this window's ID and the grid's parameter.
		return(true);
	}
}
