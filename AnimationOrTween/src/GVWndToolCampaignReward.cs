/*
 * Shows the reward grid of one campaign, opened either with a campaign ID or with jewel-consume
 * reply data. With reply data, OnCreate also draws a progress header: a label, a jewel icon, a
 * count clamped to its target and, once the target is reached, a completion icon; it also sets the
 * close command to CLOSE_JEWEL. Both paths then resolve m_nCampaignID, build the grid in MakeList
 * and add a close button whose handler posts the command chosen in OnCreate.
 */
using UnityEngine;
using System.Collections.Generic;

///////////////////////////////////////////////////////////////////////////////////////////////////
// キャンペーン報酬ウィンドウ

public class GVWndToolCampaignReward : WndBase
{
	private const int		X_GRID		= 28;
	private const int		X_CLOSE		= 748;		// 閉じるボタンのX座標
	private const int		Y_GRID		= 48;
	private const int		Y_CLOSE		= 429;		// 閉じるボタンのY座標

	private	const int		X_TITLE		=  284;
	private	const int		Y_TITLE		=   10;

	private	const int		COL_NUM		= 2;	// アイテムの並び.
	private	const int		ROW_NUM		= 3;	// アイテムの並び.

	// 内部変数.
	private int		m_nCampaignID;							// キャンペーンウィンドウから

	//------------------------

	// 子WindowのID.
	private int		ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();	// 閉じる.
	private int		ID_CHILD_LIST	= MgrWnd.GetNewWindowID();	// リスト.
	private int		ID_BTN_JEWEL	= MgrWnd.GetNewWindowID();	// 宝石アイコン.
	private int		ID_BTN_COMPLETE	= MgrWnd.GetNewWindowID();	// コンプリートアイコン.

    // ウィンドウのタイプ
    private GVWndToolCampaignReward.E_COM m_eCloseType = GVWndToolCampaignReward.E_COM.CLOSE;

	/// <summary>
	/// Starts at 22 like the campaign window's E_COM, so CLOSE_JEWEL is 23 and CLOSE is 24.
	/// </summary>
	public enum E_COM
	{
		INVALID 			= 22,
		CLOSE_JEWEL,		// 宝石履歴から遷移したのでstart()で呼ぶリスト化処理抑止
		CLOSE,				// 閉じる.
	};

	void	Start ()
	{
	}

	void	Update ()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		//ToolWindowから呼ばれた or JewelHistoryから呼ばれた

		S_RECV_JEWEL_CONSUME_NUM_GET_DATA Data = GetParam<S_RECV_JEWEL_CONSUME_NUM_GET_DATA>();
		// When GetParam yields jewel-consume data, the event ID becomes the campaign ID; otherwise
		// the else branch reads PARAM as a campaign ID.
		if( Data != null )
		{
			m_nCampaignID = Data.EVENT_ID;
            m_eCloseType = GVWndToolCampaignReward.E_COM.CLOSE_JEWEL;	//埋めてないともれなくリストが再生成される　これはこれで問題

			int nNum = Data.JEWEL_CONSUME_NUM;
			int nTarget = Data.JEWEL_CONSUME_TARGET;

			//次回上昇目標ラベル
			string	nextPointText	= MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_JEWEL_CONSUME_01);	//次回上昇目標
			MgrWnd.CreateLbl(new InfoWndLbl(nextPointText, DefsCol.UI, X_TITLE, Y_TITLE, MgrSystem.FS_W20, this));

			//宝石アイコン
			int nButtanX = X_TITLE + 194;
			// The jewel icon sits at x 284 + 194 = 478, y 10, and the count label at 478 + 28 =
			// 506.
			int nButtanY = Y_TITLE;
			WndSprite.CreateFunc(new IWIconSpr(ID_BTN_JEWEL, 47, nButtanX, nButtanY, this));

			//目標ラベル	nTarget	/		nNum
			if( nNum >= nTarget )	{nNum = nTarget;}

			// nNum was just clamped to nTarget, so 12 of 10 is shown as 10 of 10, and the
			// completion icon below still appears.
			int  x = nButtanX + X_GRID;
			int  y = nButtanY;
			string nextCountText = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_JEWEL_CONSUME_02, nNum, nTarget);
			MgrWnd.CreateLbl(new InfoWndLbl(nextCountText, DefsCol.UI, x, y, MgrSystem.FS_W20, this));

			// Only when the count has reached the target is a completion icon added, and its x
			// grows with the count text. For a 7-character text and an FS_W20 of 20, x is 478 + 35
			// + 7 * 20 / 2 = 583, and y is 4 above the row.
			if( nNum == nTarget )
			{
				//コンプリートアイコン
				int icon_x = nButtanX + 35 + nextCountText.Length * MgrSystem.FS_W20/2;
				int icon_y = nButtanY-4 ;
				WndSprite.CreateFunc(new IWIconSpr(ID_BTN_COMPLETE, 143, icon_x, icon_y, this));//143.png
			}
		}
		else
		{
			// initialInfo.PARAM 経由から　CampaignID取得
			m_nCampaignID = int.Parse(m_infoInit.PARAM.ToString());
		}


		S_INFO_CAMPAIGN activeCampaignData = MgrGVPlayer.CAMPAIGN_LIST.FindDataByID(m_nCampaignID);
		if (activeCampaignData == null)
		{
			Debug.LogError("キャンペーンIDが不正の状態:" + m_nCampaignID);
			// With an unknown ID, base.OnCreate is called here once and creation stops, so no reward
			// list or close button is built.
			base.OnCreate(); //済ませとかないと、別のウィンドウに処理が移り、生成の必要のないウィンドウが作られてしまう
			return;
		}

		// リスト.
		MakeList();


		//以下二つのフレーム
		//	リスト
		//	閉じるボタン


		// 閉じる.
		int nX = X_CLOSE;
		int nY = Y_CLOSE;
		GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, nX, nY, 0, 0, this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DB_CLOSE)),
		});

		RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);

		base.OnCreate();
	}

	///////////
	//リストなど
	
	public static int CalcWidth()
	{
		return 911;
	}

	public static int CalcHeight()
	{
		return 430;
	}


	// リストの作成.
	protected void	MakeList()
	{
		// いったんリスト消去.
		MgrWnd.FindDestroy(ID_CHILD_LIST);

		// リストデータ作成.
		S_INFO_CAMPAIGN activeCampaignData = MgrGVPlayer.CAMPAIGN_LIST.FindDataByID(m_nCampaignID);
		// MakeList repeats the lookup and builds nothing for an unknown ID.
		if (activeCampaignData == null)	{return;}

        // nCount numbers only the rewards actually added, so skipped entries leave no gaps: with
        // reward types 0, 3, 5, the two kept ones get 1 and 2.
        int nCount = 1;
		List<GVSPItemPresent> aLData = new List<GVSPItemPresent>();
		for (int i = 0; i < activeCampaignData.REWARD_ARRAY.Count; i++)
		{
			S_INFO_REWARD Info = activeCampaignData.REWARD_ARRAY[i];
			if (Info.TYPE == 0) { continue; }
		
			// A reward without a TARGET_ARRAY entry at the same index is skipped, so the grid
			// shows at most TARGET_ARRAY.Count rewards.
			if ((i >= activeCampaignData.TARGET_ARRAY.Count)) { continue; }

			// Campaign type 25 marks items as premium rewards and attaches the target at the same
			// index as the card ID.
			if ((activeCampaignData.TYPE == 25))
			{
				GVSPItemPresent	pData	= new GVSPItemPresent(Info, nCount, GVSPItemPresent.E_FLAG.PREMIUM_REWARD);
				pData.SetPremiumCardID(activeCampaignData.TARGET_ARRAY [i]);
				aLData.Add(pData);
			}
			else
			{
				GVSPItemPresent	pData	= new GVSPItemPresent(Info, nCount, GVSPItemPresent.E_FLAG.TOOL_REWARD);
				aLData.Add(pData);
			}
            nCount++;
		}
		
			
		// 空きがある場合はそこを埋める. 6固定
		for (int i = 6, nSz = aLData.Count; i > nSz; --i)
		{
			// The loop adds 6 - nSz disabled fillers: 4 rewards get 2, while 6 or more get none.
			GVSPItemPresent	pData	= new GVSPItemPresent(0);
			pData.SetEnable(false);
			aLData.Add(pData);
		}

		// リスト作成.
		int nItemCnt = (aLData.Count + 1) >> 1;//切り上げ計算
		// nItemCnt, computed just above, is the item count halved and rounded up (6 items give 3,
		// 7 give 4), and it feeds the grid width.
		int nX	= X_GRID;
		int nY	= Y_GRID;
		int width	= GVChildGridPresent.CalcWidth(COL_NUM, ROW_NUM, nItemCnt);
		int height	= GVChildGridPresent.CalcHeight(ROW_NUM, COL_NUM, 2);
		MgrWnd.CreateWindow<GVChildGridPresent>(new InfoWnd(ID_CHILD_LIST, nX, nY, width, height, this)
		{
			PARAM = new GVSPGridPresent(COL_NUM, COL_NUM, ROW_NUM, nItemCnt, aLData)
		});
	}
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
            // Posts CLOSE_JEWEL (23) when opened with jewel data and CLOSE (24) otherwise; the
            // campaign window tests these numbers as its own CLOSE and DETAIL.
            if (m_eCloseType == E_COM.CLOSE_JEWEL)
            {
                PostCommand(ID, (int)E_COM.CLOSE_JEWEL, 0); // 閉じる要求を行う.
            }
            else
            {
                PostCommand(ID, (int)E_COM.CLOSE, 0); // 閉じる要求を行う.
            }
			return (true);
		}
		return (false);
	}
}
