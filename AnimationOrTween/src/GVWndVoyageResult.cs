/*
 * Shows the report screen after a voyage, built from the S_RECV_VOYAGE_RESULT_FINISH_DATA passed
 * as the window parameter. OnCreate draws the title, lists the resources that rose (or, for food,
 * fell), draws two divider lines, item icons and fleet ship panels, then adds the OK button and
 * the treasure-box area. Treasure totals are subtracted from the status values it applies, so the
 * rewards are not shown yet. When boxes exist, OK is disabled and the open button starts CoFunc.
 * CoFunc reveals one box every half second, then UpdateHeader re-applies the player snapshot from
 * the log and OK is enabled again. A level change also starts a level-up effect under a window
 * lock, and FUNC_WND_PRODUCT releases that lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GVWndVoyageResult : WndBase
{
    public enum E_COM{
        /// <summary>
        /// INVALID is 22, so CONFIRM is 23, the value posted to the parent when OK is pressed.
        /// </summary>
        INVALID=22,
        CONFIRM,               //クリックイベント
    }
	
	//アイコン宝箱
	private const int X_ICON_TREASURE_BOX = 750;
	private const int Y_ICON_TREASURE_BOX = 366;
	private const int W_ICON_TREASURE_BOX = 80;
	
	//文字宝箱数
	private const int X_LBL_TREASURE_NUM = 824;
	private const int Y_LBL_TREASURE_NUM = 408;
	
	//宝箱を開くボタン
	private const int X_BTN_TREASURE_OPEN = 728;
	private const int Y_BTN_TREASURE_OPEN = 445;
	
	//ライン座標
	private const int X_LINE_POS = 74;
	private const int Y_LINE_UP_POS = 206;
	private const int Y_LINE_DOWN_POS = 364;

	//各テキスト
	private const int X_LBL_ITEM = 479;
	private const int Y_LBL_ITEM_USE = 58;
	private const int Y_LBL_ITEM_GET = 133;
	
	//アイテムアイコン
	private const int X_SPAN_ITEM = 45;
	private const int Y_SPR_ITEM_USE = 83;
	private const int Y_SPR_ITEM_GET = 158;
	private const int W_SPR_ITEM = 40;
	private const int H_SPR_ITEM = 40;

	//船子
	private const int X_CHILD_SHIP = 141;
	private const int Y_CHILD_SHIP = 219;
	private const int W_STILL_SHIP = 70;
	private const int H_STILL_SHIP = 70; 
	private const int W_GAUGE_SHIP = 60;
	private const int H_GAUGE_SHIP = 10;
	private const int W_SPR_NUM_BACK = 28; 
	private const int H_SPR_NUM_BACK = 28; 
	private const int W_SPR_NUM = 14;
	private const int H_SPR_NUM = 14; 
	private const int X_SPAN_SHIP = 140;

	//宝箱の中身演出
	private const int X_SPR_TREASURE_IN = 775;
	private const int Y_SPR_TREASURE_IN = 391;
	private const int X_LBL_TREASURE_IN = 66;
	private const int Y_LBL_TREASURE_IN = 375;
	private const int W_SPR_TREASURE_IN = 60;
	private const int H_SPR_TREASURE_IN = 60;
	private const int X_SPAN_TREASURE_IN = 78;
	
	//帆羽
	private const int X_WING_L = 268;
	private const int X_TITLE = 404;
	private const int X_WING_R = 532;
	private const int Y_WING = 13;
	
	//矩形
	private const int W_LINE = 780;
	private const int H_LINE = 10;

	//船子レベル
	private const int LEVEL_MIN = 1;
	
	//パラメータ出力用
	private List<int> ID_LIST_CHLID_SHIP;
	//獲得生命力
	private int m_nTreasureVital;
	private int m_nTreasureSilver;
	private int m_nTreasureNP;
	
	//宝箱処理用
	private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	private int ID_BTN_TREASURE_OPEN = MgrWnd.GetNewWindowID();
	private int ID_LBL_TREASURE_NUM = MgrWnd.GetNewWindowID();
	private int ID_ICON_TREASURE_BOX = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Box kinds and values copied from the log only when at least one box exists; CoFunc walks
	/// them in step by index.
	/// </summary>
	private byte[] m_arTreasureBoxKind;
	private ushort[] m_arTreasureBoxValue;
	/// <summary>
	/// Player snapshot from the log; UpdateHeader re-initialises the status from it.
	/// </summary>
	private S_UT_PLAYER m_rUtPlayer;
    //============================
	// 基本動作
	//============================ 
    public GVWndVoyageResult()
    {
    }

	//--------------------------------
	// 初期化処理
	//--------------------------------
	public void Start()
	{
		base.Start();
	}

	//--------------------------------
	// 更新処理
	//--------------------------------
	public void Update()
	{
		base.Update();
	}
	
	//============================
	// ウィンドウ生成用処理
	//============================ 
	public override void OnCreate()
	{
		// The list must exist before MakeShipInfo iterates it.
		ID_LIST_CHLID_SHIP = new List<int>();
        S_RECV_VOYAGE_RESULT_FINISH_DATA log = GetParam<S_RECV_VOYAGE_RESULT_FINISH_DATA>();
		
		//横並びの帆羽を作る
		InfoWnd InfoR = new IWIconSpr(58, X_WING_L, Y_WING, this);
		MgrWnd.CreateSpr(InfoR);
		
		InfoWnd InfoL = new IWIconSpr(59, X_WING_R, Y_WING, this);
		MgrWnd.CreateSpr(InfoL);
		
		//報告書の文字を作る
		int nSizeResult = MgrSystem.FS_W24;
		InfoWndLbl Result = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_VOYAGE_REPORT), DefsCol.UI, X_TITLE, Y_WING , nSizeResult, this);
		MgrWnd.CreateLbl(Result);
		
		//獲得項目のテキストを作る
		string[] TEXT_RESULT =
		{
			MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD), 					//食糧
			MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXP),						//EXP
			MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS), 					//船舶資材
			MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT), 	//航海点
			MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_EXCAVATION_PT) 		//発掘点
		};
		// Each log array holds the value before the voyage at [0] and after at [1]. Food is before
		// minus after (the amount used), and the other values are after minus before. Dig points
		// are divided by 18 in integer division before subtracting; for example 40 and 75 give 2
		// and 4, shown as +2.
		int[] nTextNum =
		{	//減った食糧を走査する、増えた数値を計算する
			log.LOG_RESULT_FOOD[0] - log.LOG_RESULT_FOOD[1],		//食料
			log.LOG_RESULT_EXP[1] - log.LOG_RESULT_EXP[0],				//EXP
			log.LOG_RESULT_MATERIAL[1] - log.LOG_RESULT_MATERIAL[0],	//資材
			log.LOG_RESULT_LOT_POINT[1] - log.LOG_RESULT_LOT_POINT[0],	//航海点
			log.LOG_RESULT_DIG_POINT[1] / 18 - log.LOG_RESULT_DIG_POINT[0] / 18	//発掘点
		};
		string[] TEXT_GET =
		{
			string.Format("-{0}",nTextNum[0]),	//食糧
            string.Format("+{0}", nTextNum[1]),	//EXP
            string.Format("+{0}", nTextNum[2]),	//資材
            string.Format("+{0}", nTextNum[3]),	//航海点
            string.Format("+{0}", nTextNum[4])	//発掘点
		};
		
		InfoWndLblR[] Name = new InfoWndLblR[TEXT_RESULT.Length];
		InfoWndLbl[] Get = new InfoWndLbl[TEXT_GET.Length];
		// nSort counts only the rows that are shown, so skipped items leave no gap. The row Y is
		// 58 + 30 * nSort; for example, the third shown row is at 118.
		int nSort = 0;
		for(int i=0;i<Name.Length;i++)
		{
			//0個以下の項目は表示しない
			if(nTextNum[i] <= 0){
				continue;
			}
			int nOutPutX = 702;
			int nOutPutGetX = 239;
			int nLineInterval = 30; //項目の行間を作る
			int nOutP = Y_LBL_ITEM_USE + nLineInterval*nSort;
			//右にテキストを表示
			Name[nSort] = new InfoWndLblR(TEXT_RESULT[i], DefsCol.UI, nOutPutX, nOutP, MgrSystem.FS_W16, this);
			// && binds tighter than ||, so the note shows when VIP level > 0 and level < 40, or
			// VIP level > 4 and level < 60. The note is placed after the EXP number at 239 + 13 +
			// digits * 12; for example, EXP 350 puts it at 239 + 13 + 36 = 288.
			if(MgrGVPlayer.STATUS.VIP_LEVEL > 0 && MgrGVPlayer.STATUS.LEVEL < 40 || MgrGVPlayer.STATUS.VIP_LEVEL > 4 && MgrGVPlayer.STATUS.LEVEL < 60)//VIPレベルがいて、レベル解放EXPによる未入手表示
		    {
				// The EXP row is identified by comparing its localized text with the EXP message.
				if(TEXT_RESULT[i] ==  MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_EXP))
			    {
				    string strVipEXP = MgrGVFix.GetMes(E_SYS_MES.Tc_Msg_MSG_VIP_EXP_UP); //レベル解放EXPによる未入手。
				
				    InfoWndLbl vipMsg = new InfoWndLbl(strVipEXP, DefsCol.UI, nOutPutGetX + Y_WING + nTextNum[1].ToString().Length * 12, Y_LBL_ITEM_USE + nLineInterval*nSort, MgrSystem.FS_W16, this);
					MgrWnd.CreateLbl(vipMsg);
			    }
		    }
			//左に獲得数を表示
			Get[nSort] = new InfoWndLbl(TEXT_GET[i], DefsCol.UI, nOutPutGetX, nOutP, MgrSystem.FS_W16, this);
			MgrWnd.CreateLbl(Name[nSort]);
			MgrWnd.CreateLbl(Get[nSort]);
			nSort++;
		}
		
		// The sizer stacks a vertical blank of Y_LINE_UP_POS, a 780x10 line indented by
		// X_LINE_POS, a blank of Y_LINE_DOWN_POS, then a second line with the same indent.
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		
		m_Sizer.InsertFlexVBlank(Y_LINE_UP_POS);
		//まずX座標を調整	
		m_Sizer.BeginHorizontal();	
		m_Sizer.InsertFlexHBlank(X_LINE_POS);	
		//線のサイズを作る	
		m_Sizer.Insert(GVWndHLine.CreateFunc, new InfoWndLine(W_LINE,H_LINE,this));	
		m_Sizer.EndHorizontal();
		
		m_Sizer.InsertFlexVBlank(Y_LINE_DOWN_POS);
		//まずX座標を調整	
		m_Sizer.BeginHorizontal();	
		m_Sizer.InsertFlexHBlank(X_LINE_POS);	
		//線のサイズを作る	
		m_Sizer.Insert(GVWndHLine.CreateFunc, new InfoWndLine(W_LINE,H_LINE,this));	
		m_Sizer.EndHorizontal();	
		
		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
		//アイテムの文字1
		MgrWnd.CreateLbl(new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_USE_ITEMS), DefsCol.UI, X_LBL_ITEM, Y_LBL_ITEM_USE, MgrSystem.FS_W16, this));
		//アイテムの文字2
		MgrWnd.CreateLbl(new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ACQUISITION_ITEMS), DefsCol.UI, X_LBL_ITEM, Y_LBL_ITEM_GET, MgrSystem.FS_W16, this));
		//アイテムアイコン１
		MakeUseItemIcon(log.LOG_RESULT_ITEM_ID_USE, Y_SPR_ITEM_USE);		
		//アイテムアイコン２
		MakeGetItemIcon(log.LOG_RESULT_ITEM_ID_GET, log.LOG_RESULT_ITEM_NUM_GET, Y_SPR_ITEM_GET);
		//船子を作る
		MakeShipInfo();
		
		//OKボタン
		int nBtnX = GVWndComBtn.ComX(CalcWidth(), 7);
		int nBtnY = GVWndComBtn.ComY(CalcHeight());
		WndBase wndConf = GVWndComBtn.CreateFunc((new InfoWnd(ID_BTN_CONFIRM, nBtnX, nBtnY, 0, 0, this)
			{
				PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM) )
			})
		);
		//宝箱画像
		IWIconSpr IconTreasureBox = new IWIconSpr(ID_ICON_TREASURE_BOX, 160, X_ICON_TREASURE_BOX, Y_ICON_TREASURE_BOX, W_ICON_TREASURE_BOX, W_ICON_TREASURE_BOX, this);
		MgrWnd.CreateSpr(IconTreasureBox );
		
		//宝箱数表示
		string TreasureNum = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + log.TREASURE_BOX_TYPE.Length;
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_TREASURE_NUM, TreasureNum, DefsCol.UI, X_LBL_TREASURE_NUM, Y_LBL_TREASURE_NUM, MgrSystem.FS_W16, this));

		// The open button exists only when there are boxes. OK stays disabled until CoFunc
		// finishes, so the player must open the boxes before confirming.
		if(log.TREASURE_BOX_TYPE.Length != 0)
		{
			InfoWnd InfoBtn = new InfoWnd(ID_BTN_TREASURE_OPEN, X_BTN_TREASURE_OPEN, Y_BTN_TREASURE_OPEN, 0, 0, this);
			InfoBtn.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_OPEN));
			GVWndComBtn.CreateFunc(InfoBtn);
		
			m_arTreasureBoxKind = log.TREASURE_BOX_TYPE;
			m_arTreasureBoxValue = log.TREASURE_BOX_VALUE;
			MgrWnd.CreateLblBtn(InfoBtn);
			//OKボタン見えないする
			wndConf.SetEnable(false, true);
		}
		RegCommand(ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
		RegCommand(ID_BTN_TREASURE_OPEN ,FUNC_BTN_TREASURE_OPEN);

        // A level change takes a window lock and shows the level-up effect. The effect's end
        // command reaches FUNC_WND_PRODUCT, which releases the lock.
        if (log.LOG_RESULT_LEVEL[1] != log.LOG_RESULT_LEVEL[0])
        {
            // レベルアップ演出の追加
            MgrWnd.LockAdd();
            GVProductLevelUp.Emit(this);
            RegCommand((int)E_USER_CTRL.PRODUCT_LVUP, FUNC_WND_PRODUCT);
        }
        
        MgrGVPlayer.FLEET.SetSneakSkill(log.SKILL_OFFICER_UID, log.SKILL_ID);
		
		//宝箱の中身を集計
		for (int i=0; i<log.TREASURE_BOX_TYPE.Length;i++)
		{
			if(log.TREASURE_BOX_TYPE[i] == 1 && log.LOG_RESULT_LEVEL[1] == log.LOG_RESULT_LEVEL[0])
			{//それぞれのタイプに合わせて情報を出力
				m_nTreasureVital += log.TREASURE_BOX_VALUE[i];
			}
			if (log.TREASURE_BOX_TYPE[i] == 2)
			{
				m_nTreasureSilver += log.TREASURE_BOX_VALUE[i];
			}
			if(log.TREASURE_BOX_TYPE[i] == 3)
			{
				m_nTreasureNP += log.TREASURE_BOX_VALUE[i];
			}
		}
		
		m_rUtPlayer = log.GET_PLAYER();
		//プレイヤーの残り体力を適用する
		//宝箱で回復する生命力は宝箱を開けた後に反映するため減算しておく
		MgrGVPlayer.STATUS.SetVital(log.PLAYER_WATER_NOW - m_nTreasureVital,
		                            (int)log.PLAYER_WATER_MAX,
		                            log.PLAYER_WATER_TO_RECOVER);

		//プレイヤーの所持金と航海点を適用する
		MgrGVPlayer.STATUS.SetSilver(log.PLAYER_SILVER - m_nTreasureSilver);
		MgrGVPlayer.STATUS.SetLottery(log.PLAYER_LOTTERY_POINT - m_nTreasureNP);
		GVWndPlayerStatus.NotifyUpdate();

		base.OnCreate();
	}

	//============================
	// 公開処理
	//============================ 
	public static int CalcWidth()
	{
		return 931;
	}
	
	public static int CalcHeight()
	{
		return 510;
	}
	
	//============================
	// 内部処理
	//============================ 
	protected void UpdateHeader()
	{
		//ヘッド情報のアップデートだけする
		if(m_rUtPlayer == null){
			return;
		};

		MgrGVPlayer.STATUS.Init(m_rUtPlayer);

		GVWndPlayerStatus.NotifyUpdate();
	}
	
	//アイテムアイコン分入ったものを呼び出して、個数分デフォで表示作る
	protected void MakeUseItemIcon(ushort[] arItemID, int nY)
	{
		// Counts duplicate IDs, so [5, 5, 9] becomes {5: 2, 9: 1}: two icons, the first with a "2"
		// label.
		Dictionary<int, int> dicItemCnt = new Dictionary<int, int>();
		for (int i = 0; i < arItemID.Length; i++)
		{
			if (dicItemCnt.ContainsKey(arItemID[i]))
			{
				dicItemCnt[arItemID[i]] += 1;
			}
			else
			{
				dicItemCnt.Add(arItemID[i], 1);
			}
		}
		// アイコン表示
		int addX = 0;
		// addX grows only for items found in fix data, so unknown IDs leave no gap. Each icon X is
		// 479 + 45 * addX.
		foreach(KeyValuePair<int, int> itemCnt in dicItemCnt)
		{
			S_FIX_ITEM fixitem = MgrGVFix.FindDataItem(itemCnt.Key);
			if (fixitem == null) {
				continue;
			}
			InfoWnd infoIcon = null;
			WndBase wndIcon = null;
			int pos_X = X_LBL_ITEM + addX * X_SPAN_ITEM;
            // Category 6 items are drawn as a face window; all others are drawn as an item sprite.
            if (fixitem.CATEGORY == 6)
            {
                // フェイスアイテム
                infoIcon = new InfoWnd(pos_X, nY, W_SPR_ITEM, H_SPR_ITEM, this);
				infoIcon.PARAM = new GVWPFFace(fixitem.IMAGE_ID,
                                                      fixitem.POWER,
                                                      0,
                                                      0,
                                                      true,
													  false,
													  E_BATTLE_SIDE.INVALID);
				wndIcon = MgrWnd.CreateWindow<GVWndFFace>(infoIcon);
            }
            else {
                infoIcon = new IWItemSpr(fixitem.IMAGE_ID, pos_X, nY, W_SPR_ITEM, H_SPR_ITEM, this);
                wndIcon = MgrWnd.CreateSpr(infoIcon);
            }
			// The count label appears only for more than one, so a single item shows a bare icon.
			if(itemCnt.Value > 1)
			{
				int cnt = itemCnt.Value;
				MgrWnd.CreateLbl(new InfoWndLblRB(cnt.ToString(), DefsCol.SYS, 2, 5, MgrSystem.FS_W12, wndIcon));
			}
			addX++;
		}
    }

	protected void MakeGetItemIcon(ushort[] arItemID, ushort[] arItemNum, int nY)
	{
		Dictionary<int, int> dicItemCnt = new Dictionary<int, int>();
		// The loop stops at the shorter of the two arrays and sums quantities per ID, unlike the
		// used-item list, which counts occurrences.
		for (int i = 0; i < arItemID.Length && i < arItemNum.Length; i++)
		{
			if (dicItemCnt.ContainsKey(arItemID[i]))
			{
				dicItemCnt[arItemID[i]] += arItemNum[i];
			}
			else
			{
				dicItemCnt.Add(arItemID[i], arItemNum[i]);
			}
		}
		// アイコン表示
		int addX = 0;
		foreach(KeyValuePair<int, int> itemCnt in dicItemCnt)
		{
			S_FIX_ITEM fixitem = MgrGVFix.FindDataItem(itemCnt.Key);
			if (fixitem == null) {
				continue;
			}
			InfoWnd infoIcon = null;
			WndBase wndIcon = null;
			int pos_X = X_LBL_ITEM + addX * X_SPAN_ITEM;
			if (fixitem.CATEGORY == 6) {
				// フェイスアイテム
				infoIcon = new InfoWnd(pos_X, nY, W_SPR_ITEM, H_SPR_ITEM, this);
				infoIcon.PARAM = new GVWPFFace(fixitem.IMAGE_ID,
				                               fixitem.POWER,
				                               0,
				                               0,
				                               true,
				                               false,
				                               E_BATTLE_SIDE.INVALID);
				wndIcon = MgrWnd.CreateWindow<GVWndFFace>(infoIcon);
			}
			else {
				infoIcon = new IWItemSpr(fixitem.IMAGE_ID, pos_X, nY, W_SPR_ITEM, H_SPR_ITEM, this);
				wndIcon = MgrWnd.CreateSpr(infoIcon);
			}
			if(itemCnt.Value > 1)
			{
				int cnt = itemCnt.Value;
				MgrWnd.CreateLbl(new InfoWndLblRB(cnt.ToString(), DefsCol.SYS, 2, 5, MgrSystem.FS_W12, wndIcon));
			}
			addX++;
		}
	}

	protected void MakeShipInfo()
	{
		// Old ship panels are destroyed first, so calling this again does not stack duplicates.
		foreach(int child_id in ID_LIST_CHLID_SHIP)
		{
			MgrWnd.FindDestroy(child_id);
		}
		ID_LIST_CHLID_SHIP.Clear();
		
	    // Fleet orders 1 to 4 are read. Empty slots are skipped but keep their position, X = 141 +
	    // 140 * i; for example, order 3 (i = 2) is at 421.
	    for (int i = 0; i < 4; i++)
		{
			S_INFO_UID shipUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(i+1);
			S_INFO_SHIP shipInfo = MgrGVPlayer.SHIP_LIST.GetShipByUID(shipUID);
			
			if (shipInfo == null)
			{
				continue;
			}
			//infoにIDと座標を設定する	
			
			int wnd_Id = MgrWnd.GetNewWindowID();
			
			ID_LIST_CHLID_SHIP.Add(wnd_Id);
			
			int nChild_x = X_CHILD_SHIP + i*X_SPAN_SHIP;
			int nChild_y = Y_CHILD_SHIP;
			
			MgrWnd.CreateWindow<GVChildVoyageResultShip>(new InfoWnd(wnd_Id, nChild_x , nChild_y, GVChildVoyageResultShip.CalcWidth(), GVChildVoyageResultShip.CalcHeight(), this)
            {
                PARAM = shipInfo
            });
		}
	}
	//============================
	// 個別処理
	//============================
	protected bool FUNC_WND_PRODUCT(int _type, object _param)
	{
		// Type 23 marks the end of the effect. This releases the lock taken in OnCreate and
		// removes the effect window.
		if (_type == 23) {
			// 演出の終了
			MgrWnd.LockDel();
			MgrWnd.FindDestroy((int)E_USER_CTRL.PRODUCT_LVUP);
			return true;
		}
		return false;
	}
	
	protected bool FUNC_BTN_CONFIRM(int _type,object _param)
	{
		if(_type == 0)
		{
			//確認ボタンを押した場合は閉じる
			PostCommand(ID, (int)E_COM.CONFIRM, _param);
			return true;
		}
		return false;
	}
	
	
	protected bool FUNC_BTN_TREASURE_OPEN(int _type, object _param)
	{
		if(_type == 0)
		{
			// The coroutine is started by name. It destroys this button first, so it cannot be
			// pressed twice.
			StartCoroutine("CoFunc");
			return true;
		}
		return false;
	}
	
	//============================
	// コルーチンで処理します
	//============================ 
	private IEnumerator CoFunc()
	{
		// Removes the closed box icon, its count label and the open button before the contents are
		// revealed.
		MgrWnd.FindDestroy(ID_ICON_TREASURE_BOX);
		MgrWnd.FindDestroy(ID_LBL_TREASURE_NUM);
		MgrWnd.FindDestroy(ID_BTN_TREASURE_OPEN);
		for(int i = 0; i < m_arTreasureBoxKind.Length; i++)
		{
			if(m_arTreasureBoxKind.Length != m_arTreasureBoxValue.Length)
			{
				UnityEngine.Debug.LogError("Invalid TreasureList.");
				yield return null;
			}
			
			int nTreasureIconID = 0;
			string strKind = string.Empty;
			// Maps the kind to an icon and a label. Kind 6 has no icon ID because it is drawn as
			// an officer face, and an unknown kind logs an error and keeps icon 0.
			switch(m_arTreasureBoxKind[i])
			{
				case 1:
					nTreasureIconID = 215;
					strKind = MgrGVFix.GetMes(E_SYS_MES.General_MSG_RECOVER_ITEM_STAMINA);
					break;
				case 2:
					nTreasureIconID = 206;
					strKind = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GOLD);
					break;
				case 3:
					nTreasureIconID = 210;
					strKind = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT);
					break;
				case 4:
					nTreasureIconID = 216;
					strKind = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
					break;
				case 5:
					nTreasureIconID = 208;
					strKind = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS);
					break;
				case 6:
					strKind = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_SCOUT_MAN);
					break;
				default:
					UnityEngine.Debug.LogError("Invalid TreasureList.");
					break;
			}
			
			// Boxes run from right to left: X = 775 - 78 * i, so the third box (i = 2) sits at
			// 619.
			int nX = X_SPR_TREASURE_IN - i*X_SPAN_TREASURE_IN;
			int nY = Y_SPR_TREASURE_IN;
			int nNumX = 8;
			int nNumY = 8;

			GVWndFStill wndIconSpr = null;
			if (m_arTreasureBoxKind[i] == 6)
			{
				// For kind 6 the value is a card ID, resolved to an officer. If either lookup is
				// missing, that box is skipped with no label, sound or wait.
				S_FIX_CARD rFixCard = MgrGVFix.FindDataCard(m_arTreasureBoxValue[i]);
				if (rFixCard == null)
				{
					continue;
				}
				S_FIX_OFFICER rFixOfficer = MgrGVFix.FindDataOfficer(rFixCard.OFFICER_ID);
				if (rFixOfficer == null)
				{
					continue;
				}
				// 顔画像
				wndIconSpr = GVWndFStill.CreateFunc(
					new IWOfficerFaceSpr(rFixCard.IMAGE_ID, nX, nY, W_SPR_TREASURE_IN, H_SPR_TREASURE_IN, this)
					{
						PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true ),
					}) as GVWndFStill;
				
			}
			else
			{
				// 宝へ一つのアイテムが出現		
				wndIconSpr = GVWndFStill.CreateFunc(
					new IWIconSpr(MgrWnd.GetNewWindowID(), nTreasureIconID, nX, nY, W_SPR_TREASURE_IN, H_SPR_TREASURE_IN, this)
					{
						PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true ),
					}) as GVWndFStill;
				// 獲得数表示
				MgrWnd.CreateWindow<GVChildNumberDisplay>(new InfoWndRB(MgrWnd.GetNewWindowID(), nNumX, nNumY
				    , GVChildNumberDisplay.CalcWidth(m_arTreasureBoxValue[i])
				    , GVChildNumberDisplay.CalcHeight(m_arTreasureBoxValue[i]), wndIconSpr)
				{
				   	CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
					PARAM = (int)m_arTreasureBoxValue[i],
				});
			}
			// アイテム名表示
			int nLblX = -4;
			int nLblY = 42;
			MgrWnd.CreateLbl(new InfoWndLblC(strKind, DefsCol.UI, nLblX, nLblY, MgrSystem.FS_W14, wndIconSpr));
			
			// 効果音
			MgrGVSE.Play(E_SE.MARKET);
			
			// アイテム演出の待機
			yield return new WaitForSeconds(0.5f);
		}
		// ステータスアップデートは一回する
		UpdateHeader();
		//OKボタン
		WndBase wndConf = MgrWnd.Find(ID_BTN_CONFIRM);
		// Re-enables the OK button that OnCreate disabled while boxes were unopened.
		wndConf.SetEnable(true, true);
		yield return null;
	}

	protected void FUNC_CONFIRM_LEVEL_UP(System.Object _param)
	{
		//レベルアップの演出
		
	}
}
