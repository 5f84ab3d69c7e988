/*
 * Shows the rewards for one guild boss ranking position in a confirm dialog. OnCreate reads the
 * rank and the total-or-daily choice from its GVCPGuildBossRankingReward parameter. It draws the
 * borders, the title, a rule text carrying the rank, and an underline. Below these it lists a
 * header and three reward names centred in the window, followed by a confirm button that closes
 * the modal.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
///ギルドバトルランキングでの詳細表示時
/// </summary>
public class GVChildGuildBossRankingReward : WndBase
{
		// 閉じる
		private int ID_BTN_CONFIRM	= MgrWnd.GetNewWindowID();
		private int FONT_SIZE_TITLE	= MgrSystem.FS_W26;
		private int Y_RULE			= 72;
		
		private int X_LINE			= 59;
		private int Y_LINE			= 152;
		private int W_LINE			= 480;
		
		//報酬名をリストに 
		private int X_LIST			= 179;
		private int Y_LIST			= 172;
	
		private int X_BTN = 220;
		private int Y_BTN = 312;
		private int W_BTN = 165;
		private int H_BTN = 48;
	
		
		//--------------------------------
		//--------------------------------
		public GVChildGuildBossRankingReward() { }
		//--------------------------------
		public void Start() { base.Start(); }
		//--------------------------------
		public void Update() { base.Update(); }
		//--------------------------------
		public override void OnCreate()
		{
				//--------------------------
				//引数取得
				int rank = 0;
				// The parameter is dereferenced at once, so it has to be present. RANK and TRAN
				// decide which reward table is read below.
				GVCPGuildBossRankingReward param = GetParam<GVCPGuildBossRankingReward>();
				rank = param.RANK;
				GVWndGuildBossRank.E_TRAN tran = param.TRAN;
		
				
				//--------------------------
				//--------------------------
				IWIconSpr lBorder = new IWIconSpr(58, 58,  19, this);
				IWIconSpr rBorder = new IWIconSpr(59, 412, 19, this);
				MgrWnd.CreateSpr(lBorder);
				MgrWnd.CreateSpr(rBorder);
		
				//--------------------------
				//タイトル
				InfoWndLbl title = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANKING_REWARD ), 
			                                  DefsCol.UI, CalcWidth() / 2, 17,
			                                  FONT_SIZE_TITLE,this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
				WndLbl.CreateFunc(title);
		
				//--------------------------
				//ルールの説明
				GVWndTextArea.CreateFunc(new InfoWndLbl(MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_RANKRESULT_RANKIN, rank),
			                                        DefsCol.UI, CalcWidth() / 2, Y_RULE,
			                                        MgrSystem.FS_W16,this){
					PARAM = new GVWPTextArea(24, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL)});
		
				//--------------------------
				//下線
				InfoWnd lineInfo = new InfoWnd(X_LINE,Y_LINE,W_LINE,10,this);
				GVWndHLine.CreateFunc(lineInfo);
		
		
				//--------------------------
				//内容(報酬)
		
				List<InfoWndLbl> rewardList = new List<InfoWndLbl>();
				//リストのヘッダー
				InfoWndLbl headerReward = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANKING_REWARD ), DefsCol.UI, MgrSystem.FS_W16, this );
				rewardList.Add(headerReward);
				
				// Three reward slots are read, so the found reward's ITEM_TYPE, ITEM_ID and
				// ITEM_NUM need at least three entries each. TOTAL reads the total rank table by
				// event and rank; any other TRAN reads the daily table with GUILD_BOSS_DAY minus
				// one.
				for(int i = 0; i < 3; i++)
				{
					string name = string.Empty;
					//総合か、日毎かで報酬を切り替える。
					if( tran == GVWndGuildBossRank.E_TRAN.TOTAL )
					{
						S_FIX_GUILD_BOSS_TOTAL_RANK_REWARD rwd = MgrGVFix.GetArrayGuildBossTotalRankReward().GetRewardIDBySelfRank( MgrGVPlayer.GUILD_BOSS.EVENT_ID, rank );
						name = DefsReward.GetRewardNameWithNum( rwd.ITEM_TYPE[i], rwd.ITEM_ID[i], rwd.ITEM_NUM[i] , false);
					}
					else
					{
						S_FIX_GUILD_BOSS_DAILY_RANK_REWARD rwd = MgrGVFix.GetArrayGuildBossDailyRankReward().GetRewardIDBySelfRank( MgrGVPlayer.GUILD_BOSS.EVENT_ID, MgrGVPlayer.GUILD_BOSS.GUILD_BOSS_DAY -1, rank );
						name = DefsReward.GetRewardNameWithNum( rwd.ITEM_TYPE[i], rwd.ITEM_ID[i], rwd.ITEM_NUM[i] , false);
					}
					InfoWndLbl infoRewardName = new InfoWndLbl(name , DefsCol.UI, MgrSystem.FS_W16,this);
					rewardList.Add(infoRewardName);
				}
				// The header and reward rows are centred horizontally in the 601 pixel width and
				// stacked from y 172 with 5 pixels between them. For example, a 100 wide, 20 high
				// label lands at x 250, and rows 0 to 3 sit at y 172, 197, 222 and 247.
				for(int row = 0; row < rewardList.Count; row++)
				{
					rewardList[row].X = ( CalcWidth() - rewardList[row].WIDTH ) / 2 ;
					rewardList[row].Y = Y_LIST + (row) * (5 + rewardList[row].HEIGHT);
					WndBase wb = WndLbl.CreateFunc( rewardList[row] );
				}
		
				//--------------------------
		
				GVWndComBtn.CreateFunc(new InfoWnd( ID_BTN_CONFIRM, X_BTN, Y_BTN, W_BTN, H_BTN,this ){
					PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_CONFIRM) ) });
				
				//--------------------------
				//Command登録
				RegCommand( ID_BTN_CONFIRM, FUNC_CONFIRM);
				
				base.OnCreate();
		}
		//--------------------------
		public static int CalcWidth(){ return 601; }
		//--------------------------
		public static int CalcHeight(){ return 378; }
		
		//--------------------------
		//報酬確認画面
		//--------------------------
		protected bool FUNC_CONFIRM(int _type,object _param)
		{
				switch (_type)
				{
				// Type 0 is the confirm press: it closes the modal, destroys this window and calls
				// MgrWnd.LockDel. Other types return false.
				case 0:
				{
						MgrWnd.CloseModal(true);
						Destroy();
						MgrWnd.LockDel();
						return true;
				}
				}
				return false;
		}
}
