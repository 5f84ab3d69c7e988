/*
 * Shows the reward for a given ladder PVP ranking: a sentence naming the rank bracket, a divider,
 * three reward lines and a confirm button. OnCreate walks the fixed reward table to find the
 * bracket that holds the rank. It builds the reward labels from the parameter's first three
 * entries, stacks them vertically with a sizer and then places the button. Pressing confirm
 * destroys this window and then removes the modal lock.
 */
using System.Collections.Generic;
using UnityEngine;//Debug.Log専用

//======================================================================
/*! @brief ランキング報酬表示

*/
//======================================================================
public class GVChildLadderPVPRewardDisp : ChildBase
{
	//ウィンドウ関連────────────────────────────────────
	
	//遷移ボタン
	int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	
	//────────────────────────────────────────────────
	
	//レイアウト設定
	int Y_RULE = 55;
	
	/// <summary>
	/// Fixed layout positions inside the 450×318 window.
	/// </summary>
	int X_LINE = 62;
	int Y_LINE = 132;
	int W_LINE = 324;

	int X_LIST = 88;
	int Y_LIST = 158;

	int X_BTN = 146;
	int Y_BTN = 252;
	int W_BTN = 165;
	int H_BTN = 48;

	/************************************************************/
	/*!
	  @brief  表示開始
	 */
	/************************************************************/
	public void Start()
	{
		//親クラス処理
		base.Start();
	}
	/************************************************************/
	/*!
	  @brief  表示更新
	 */
	/************************************************************/
	public void Update()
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
		GVCPLadderPVPRewardDisp fp = this.GetParam<GVCPLadderPVPRewardDisp>();
		int nMyRanking = fp.RANKING;

		//自分のランキング
		//次のランキングが同じ順位になるまでループ
		int nRankingPrevious = 1;
		int nRankingNext = 1;

		// Entries are read in table order, and each RANK acts as the upper bound of a bracket.
		// With ranks 1, 3 and 10 and a player rank of 5, the start becomes 2 and then 4, and the
		// loop stops at 10, which gives the 4–10 message.
		foreach(S_FIX_LADDER_PVP_RANKING_REWARD fd in MgrGVFix.GetArrayLadderPVPRankingReward())
		{
			if(fd == null)
			{
				continue;
			}

			if(nMyRanking <= fd.RANK)
			{
				//次表示用
				nRankingNext = fd.RANK;

				//ランキング確定
				break;
			}else
			{
				//次ランキング
				nRankingPrevious = fd.RANK + 1;
			}
		}
		
		//ルール説明ラベル設定
		string strRuleExplain = string.Empty;
		// Equal bounds mean a one-rank bracket, for example rank 1 when the first entry is 1, so
		// the single-rank message is used.
		if(nRankingPrevious == nRankingNext)
		{
			//XX位ならXX位の報酬
			strRuleExplain = MgrGVFix.GetMes(//"ランキング{0}位の称号と報酬"
				E_SYS_MES.Kr_Msg_MSG_PVP_WEEKLY_RANK_BATTLE_01, nRankingPrevious);
		}else
		{
			//xx位~xx位ならXXの報酬
			strRuleExplain = MgrGVFix.GetMes(//"ランキング{0}位～{1}位の称号と報酬"
				E_SYS_MES.Kr_Msg_MSG_PVP_WEEKLY_RANK_BATTLE_02, nRankingPrevious, nRankingNext);
		}

		//ルール説明
		InfoWndLbl iwRuleExplain = new InfoWndLbl(strRuleExplain, DefsCol.UI, CalcWidth()/2, Y_RULE, MgrSystem.FS_W16, this);
		iwRuleExplain.PARAM = new GVWPTextArea(24, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL);
		GVWndTextArea.CreateFunc(iwRuleExplain);

		//境界線
		InfoWnd wnLine = new InfoWnd(X_LINE, Y_LINE, W_LINE, 10, this);
		GVWndHLine.CreateFunc(wnLine);

		//報酬LBL作成
		List<InfoWndLbl> arListRewardLbl = new List<InfoWndLbl>();
		
		// Exactly three rewards are read, so each parameter array needs at least three entries.
		for(int i = 0; i < 3; ++i)
		{
			//テキスト
			string strReward = DefsReward.GetRewardNameWithNum(fp.REWARD_TYPE[i], fp.REWARD_ID[i], fp.REWARD_NUM[i]);

			//子供作る
			InfoWndLbl il = new InfoWndLbl(strReward, DefsCol.UI, MgrSystem.FS_W16, this);
			
			//登録
			arListRewardLbl.Add(il);
		}

		//子供をならば
		WndSizer wsPos = new WndSizer();
		wsPos.BeginVertical();

		//リスト追加
		for(int i = 0; i < arListRewardLbl.Count;++i)
		{
			// A gap of 5 follows the first line and a gap of 2 follows each later line.
			wsPos.Insert(WndLbl.CreateFunc, arListRewardLbl[i]);

			//一個目なら
			if(i == 0)
			{
				//幅設定
				wsPos.InsertVBlank(5);
			}else
			{
				//幅設定
				wsPos.InsertVBlank(2);
			}
		}
		wsPos.EndVertical();
		
		//配置
		wsPos.Create(X_LIST, Y_LIST);

		//ボタン
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CONFIRM, X_BTN, Y_BTN, W_BTN, H_BTN, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM)),
		});

		RegCommand(ID_BTN_CONFIRM, new CmdTable(FUNC_CONFIRM));

		base.OnCreate();
	}
	
	/***********************************************************/
	/*!
	  @brief  横幅の取得
	  @return 横幅
	 */
	/************************************************************/
	public static int CalcWidth()
	{
		return(450);
	}
	public static int CalcHeight()
	{
		return(318);
	}

	protected bool FUNC_CONFIRM(int _type, object _param)
	{
		// Only press type 0 closes; the window is destroyed before the modal lock is released.
		if(_type == 0)
		{
			//縮小で消す
			Destroy();

			//モーダル解除
			MgrWnd.LockDel();
			return(true);
		}
		return(false);
	}
}
