/*
 * Modal result window listing the ranking rewards a player received. OnCreate reads
 * GVCCompetitionRewardDisp and prints the rank. It then collects reward names into one list (the
 * regular set, plus the top set only for overall first place) and lays them out one per row. The
 * confirm button's y comes from CalcHeight of that same row count, so the window height and the
 * button position move together.
 */
using System.Collections.Generic;
using UnityEngine;//Debug.Log専用

//======================================================================
/*! @brief 大海戦 ランキング報酬表示（受け取った報酬の一覧）

*/
//======================================================================
public class GVChildCompetitionRewardDisp : ChildBase
{
	//ウィンドウ関連────────────────────────────────────

	//遷移ボタン
	int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();

	//────────────────────────────────────────────────

	//レイアウト設定
	const int Y_RANK = 40;

	const int X_LINE = 62;
	const int Y_LINE = 84;
	const int W_LINE = 324;

	const int X_LIST = 88;
	const int Y_LIST = 110;
	const int H_ITEM = 26;		//報酬1行の高さ

	const int X_BTN = 146;
	const int W_BTN = 165;
	const int H_BTN = 48;
	const int H_BOTTOM = 90;	//リストの下からウィンドウ下端まで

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
		GVCCompetitionRewardDisp fp = this.GetParam<GVCCompetitionRewardDisp>();

		//自分の順位
		string strRank = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK_1) + " " +
						 MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_RANK, fp.RANKING);
		// The rank text joins two fixed messages, the second formatted with RANKING.
		MgrWnd.CreateLbl(new InfoWndLblC(strRank, DefsCol.UI, 0, Y_RANK, MgrSystem.FS_W18, this));

		//境界線
		GVWndHLine.CreateFunc(new InfoWnd(X_LINE, Y_LINE, W_LINE, 10, this));

		//報酬LBL作成（空きの枠は出さない）
		List<string> arReward = new List<string>();
		AddReward(arReward, fp.REWARD_TYPE, fp.REWARD_ID, fp.REWARD_NUM);
		//総合1位ならトップ報酬も
		if(fp.TOTAL_RANKING == 1)
		{
			// TOTAL_RANKING, not the RANKING shown above, decides whether this extra set appears.
			AddReward(arReward, fp.TOP_REWARD_TYPE, fp.TOP_REWARD_ID, fp.TOP_REWARD_NUM);
		}
		// Rows are packed with no gaps, because empty names were never added.
		for(int i = 0; i < arReward.Count; ++i)
		{
			MgrWnd.CreateLbl(new InfoWndLbl(arReward[i], DefsCol.UI, X_LIST, Y_LIST + i * H_ITEM, MgrSystem.FS_W16, this));
		}

		//ボタン
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CONFIRM, X_BTN, CalcHeight(arReward.Count) - H_BOTTOM + 20, W_BTN, H_BTN, this)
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
	/***********************************************************/
	/*!
	  @brief  高さの取得（報酬の行数で伸びる）
	  @return 高さ
	 */
	/************************************************************/
	public static int CalcHeight(int nNum)
	{
		// With two rewards the height is 110 + 2 × 26 + 90 = 252, and the confirm button sits at
		// 252 − 90 + 20 = 182, which is 20 below the end of the list.
		return(Y_LIST + nNum * H_ITEM + H_BOTTOM);
	}

	//報酬名を加える（名前が空の枠は飛ばす）
	protected void AddReward(List<string> arReward, int[] arType, int[] arID, int[] arNum)
	{
		// A missing array makes this reward set contribute nothing.
		if(arType == null || arID == null || arNum == null)
		{
			return;
		}
		// Stops at the shortest of the three arrays, so entries past it in the longer arrays are
		// dropped.
		for(int i = 0; i < arType.Length && i < arID.Length && i < arNum.Length; ++i)
		{
			string strReward = DefsReward.GetRewardNameWithNum(arType[i], arID[i], arNum[i], false);
			if(strReward != string.Empty)
			{
				arReward.Add(strReward);
			}
		}
	}

	protected bool FUNC_CONFIRM(int _type, object _param)
	{
		// Type 0 is the button press; other types fall through unhandled.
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
