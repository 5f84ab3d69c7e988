/*
 * Shows the cooking event's sauce panel, which has three states. In READY the player moves sauces
 * from a row of four owned sauces into three slots. In COOKING it shows a countdown with speed-up
 * and finish-now buttons. In FINISH it shows the finished dish and a confirm button. MakePart
 * first runs CheckStates, then rebuilds the owned-sauce row and calls BuildCookingDetail to draw
 * the part for the current state. Taps on the invisible button layers change m_arReserveSauceList
 * and redraw single windows. Every handler passes an E_COOKING_FUNC code to the parent through
 * PostCommand. The parent can read the chosen sauces with GetReserveSauce.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//レシピ詳細情報
public class GVChildCateCookingDetail : ChildBase {
	//選択し
	private const int X_LBL_SAUCE = 22;
	private const int Y_LBL_SAUCE = 10;
	//アイコン
	private const int X_ICON_SAUCE = 22;
	private const int Y_ICON_SAUCE = 34;
	//アイコン
	private const int X_MERGE = 98;
	//個数
	private const int X_LBL_SAUCE_SUB = 22;
	private const int Y_LBL_SAUCE_SUB = 116;
	//入れる場所
	private const int X_MAT_SAUCE = 110;
	private const int Y_MAT_SAUCE = 167;
	private const int X_LBL_GEN_SAUCE = 22;
	private const int Y_LBL_GEN_SAUCE = 190;
	private const int Y_MERGE_MAT_SAUCE = 70;
	//料理補助
	private const int X_LBL_HINT = 22;
	private const int Y_LBL_HINT = 141;
	//調理中
	private const int X_LBL_COOKING = 10;
	private const int Y_LBL_COOKING  = 150;
	private const int X_RECIPE_STILL = 18;
	private const int Y_RECIPE_STILL = 180;
	//調理中
	private const int X_LBL_COUNTDOWN= 18;
	private const int Y_LBL_COUNTDOWN  = 226;
	//調理するよ
	private const int X_LBL_FINISH= 18;
	private const int Y_LBL_FINISH = 266;
	//ボタン
	private const int X_BTN_SPEED_UP = 40;
	private const int Y_BTN_SPEED_UP = 316;
	private const int W_BTN_SPEED_UP_SIZE = 150;
	private const int H_BTN_SPEED_UP_SIZE = 52;
	private const int X_BTN_FINISH = 240;
	private const int Y_BTN_FINISH = 316;
	private const int W_BTN_FINISH_SIZE = 150;
	private const int H_BTN_FINISH_SIZE = 52;

	//ボタン
	private const int X_BTN_CONFIRM = 145;
	private const int Y_BTN_CONFIRM = 320;
	//注意
	private const int X_LBL_WARNING = 30;
	private const int Y_LBL_WARNING = 290;

	//静止画像サイズ
	private const int SIZE_STILL = 62;
	//スピードアップ一つの効果秒数
	private const int SPEED_UP_EFFECT = 300;

	/// <summary>
	/// 調理関数
	/// </summary>
	public enum E_COOKING_FUNC
	{
		/// <summary>
		/// Command codes posted to the parent window. The cancel handler also sends SELECT, with
		/// the slot index as its parameter.
		/// </summary>
		SELECT,
		SPEED_UP,
		COMPLETE,
		CONFIRM,
	}

	/// <summary>
	/// 使うソース
	/// </summary>
	public enum E_SAUCE_KIND
	{
		//無し
		INVALID,
		//ソースA
		SAUCE_A,
		//ソースB
		SAUCE_B,
		//ソースC
		SAUCE_C,
		//ソースD
		SAUCE_D,

	}

	/// <summary>
	/// GVChildCateCookingSauceUsed に渡すリストの添字
	/// </summary>
	public enum E_SAUCE_ID
	{
		KIND,
	}

	/// <summary>
	/// ステート
	/// </summary>
	public enum E_STATES
	{
		/// <summary>
		/// Chosen by CheckStates from the player's cooking flags and the server time.
		/// BuildCookingDetail draws a different set of windows for each value.
		/// </summary>
		READY,
		COOKING,
		FINISH,
	}

	//現在のステート
	private E_STATES m_eStates;
	//ソースの絵ID
	private static int[] m_arSauceImageID = new int[]{
		368,
		369,
		370,
		218,
	};
	//----
	//ウィンドウID
	//----
	//持っているソース情報
	private int ID_LBL_GENERAL = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Four entries, one per owned sauce (A to D), in the same order as m_arSauceImageID. MakePart
	/// reassigns them on every rebuild.
	/// </summary>
	private int[] ID_BTN_SAUCE = new int[4];
	private int[] ID_LBL_SAUCE = new int[4];
	private int[] ID_LBL_NUM = new int[4];
	private int ID_LBL_CHOICE = MgrWnd.GetNewWindowID();
	//置く場所
	private int[] ID_MAT_SAUCE = new int[3];
	/// <summary>
	/// Three entries, one per sauce slot. They are filled in the READY branch of BuildCookingDetail
	/// and destroyed in ClearChild.
	/// </summary>
	private int[] ID_LBL_GEN_SAUCE = new int[3];
	private int[] ID_LBL_MAT_SAUCE = new int[3];
	/// <summary>
	/// Invisible buttons laid over the owned-sauce icons. Their parameter is the sauce kind, which
	/// FUNC_SAUCE_SELECT receives.
	/// </summary>
	private int[] ID_BTN_SAUCE_LAYER = new int[4];
	private int[] ID_MAT_SAUCE_LAYER = new int[3];
	//料理補助
	private int ID_LBL_HINT = MgrWnd.GetNewWindowID();
	//調理中ラベル
	private int ID_LBL_COOKING = MgrWnd.GetNewWindowID();
	//レシピのスチル
	private int ID_RECIPE_STILL = MgrWnd.GetNewWindowID();
	//ラベル
	private int ID_LBL_COUNTDOWN = MgrWnd.GetNewWindowID();
	private int ID_LBL_FINISH = MgrWnd.GetNewWindowID();
	private int ID_LBL_WARNING = MgrWnd.GetNewWindowID();
	//ボタン
	private int ID_BTN_SPEED_UP = MgrWnd.GetNewWindowID();
	private int ID_BTN_FINISH = MgrWnd.GetNewWindowID();
	private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	//フォントサイズ
	private int FONT_SIZE = MgrSystem.FS_W16;
	//----

	//デフォで使うソース
	private E_SAUCE_KIND[] m_arDefaultSauceList = new E_SAUCE_KIND[3];
	//選んでるソース情報
	private E_SAUCE_KIND[] m_arReserveSauceList = new E_SAUCE_KIND[3];

	/// <summary>
	/// 起動時の処理
	/// </summary>
	public void Start(){
		base.Start();
	}

	/// <summary>
	/// 更新
	/// </summary>
	public void Update() {
		base.Update();
	}

	/// オーバーライド

	/**
	 * @brief	作成
	 */
	public override void OnCreate(){
		// MakePart runs before the base call so the child windows exist when creation finishes.
		// Rebuild uses the same order.
		MakePart();
		base.OnCreate();
	}

	/**
	 * @brief	リビルド
	 */
	public override void Rebuild(){
		MakePart();
		base.Rebuild();
	}

	/// <summary>
	///パーツ作り
	/// </summary>
	public void MakePart() {
		// Must run first, because BuildCookingDetail switches on the m_eStates value it sets.
		CheckStates();

		//削除
		MgrWnd.FindDestroy(ID_LBL_GENERAL);
		// Destroys the windows under the previous IDs before new IDs are taken below. Without
		// this, each rebuild would leave the old row on screen.
		for( int i = 0; i < 4; i++ ) {
			MgrWnd.FindDestroy(ID_BTN_SAUCE[i]);
			MgrWnd.FindDestroy(ID_LBL_SAUCE[i]);
			MgrWnd.FindDestroy(ID_LBL_NUM[i]);
			MgrWnd.FindDestroy(ID_BTN_SAUCE_LAYER[i]);
		}

		string sTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_HAVE);
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_GENERAL,sTitle,DefsCol.UI,X_LBL_SAUCE,Y_LBL_SAUCE,FONT_SIZE,this));

		//4つソース情報生成
		for( int i = 0; i < 4; i++ ) {
			//ボタン
			ID_BTN_SAUCE[i] = MgrWnd.GetNewWindowID();
			int nStillGVID = m_arSauceImageID[i];
			WndBase objStillWnd;

			// Icons sit 98 pixels apart, at x = 22, 120, 218 and 316. The first three entries are
			// used directly as image IDs.
			if( i < 3 ) {
				IWIconBtn objStill = new IWIconBtn(ID_BTN_SAUCE[i],nStillGVID,X_LBL_SAUCE+i*X_MERGE,Y_ICON_SAUCE,this);
				objStill.PARAM = new GVWPFStill();
				objStill.SetRect(X_LBL_SAUCE+i*X_MERGE,Y_ICON_SAUCE,64,64);	//固定値
				objStillWnd = GVWndFStill.CreateFunc(objStill);
			}
			else {
				// The fourth sauce is an item. Its table entry is looked up as item data, and the
				// icon uses that item's IMAGE_ID.
				S_FIX_ITEM objItem = MgrGVFix.FindDataItem(nStillGVID);
				nStillGVID = objItem.IMAGE_ID;
				objStillWnd = GVWndFStill.CreateFunc(new IWItemBtn(ID_BTN_SAUCE[i],nStillGVID,X_LBL_SAUCE+i*X_MERGE,Y_ICON_SAUCE,this){
					PARAM			= new GVWPFStill()
				});
			}

			//選ぶ場所
			ID_BTN_SAUCE_LAYER[i] = MgrWnd.GetNewWindowID();
			// A transparent SIZE_STILL square over the icon. It takes the taps that go to
			// FUNC_SAUCE_SELECT.
			WndBase objCell = MgrWnd.CreateBtn(new InfoWnd(
				ID_BTN_SAUCE_LAYER[i],
				MgrWnd.Inst.ATLAS,
				MgrWnd.Inst.PATH_FRAME_NULL,
				X_LBL_SAUCE+i*X_MERGE,
				Y_ICON_SAUCE,
				SIZE_STILL,
				SIZE_STILL,
				this
			){
				CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE
			});
			objCell.SetParam(GetSauceKind(i));
			RegCommand(ID_BTN_SAUCE_LAYER[i] , FUNC_SAUCE_SELECT);

			//所持数
			int nNum = 0;
			// Sauces A to C are counted from CATE_INFO.SAUCE_COUNT. The fourth sauce is counted in
			// the item list under the same ID as its table entry.
			if( i != 3) {
				nNum = MgrGVPlayer.CATE_INFO.SAUCE_COUNT[i];
			}
			else {
				nNum = MgrGVPlayer.ITEM_LIST.GetItemCount(218);
			}


			ID_LBL_NUM[i] = MgrWnd.GetNewWindowID();
			Color objColor = DefsCol.SYS;
			// With zero or fewer owned, the icon is disabled and the count is drawn in red.
			if(nNum <= 0){
				objStillWnd.SetEnable(false,true);
				objColor = Color.red;
			}
			MgrWnd.CreateWindow<GVWndDecoLbl>(
				new InfoWndLblRB(
					ID_LBL_NUM[i],nNum.ToString(),objColor,13,14,MgrSystem.FS_W12,objStillWnd
				){PARAM = new GVWPDecoLbl(objColor,DefsCol.UI)
				}
			);

		}

		//調理詳細を作る
		BuildCookingDetail();

	}

	/// <summary>
	/// 調理詳細部を作る
	/// </summary>
	protected void BuildCookingDetail()
	{
		// Also resets every reserved slot to INVALID, so each rebuild discards the player's
		// current selection.
		ClearChild();


		// The recipe record supplies the HINT used in READY and the REQUIRE_TIME used in COOKING.
		S_FIX_EVENT_CATE_RECIPE objRecipe = MgrGVFix.FindDataEventCateRecipe(MgrGVPlayer.CATE_INFO.RECIPE_ID);

		switch(m_eStates)
		{
			case E_STATES.READY:
				string sSelectTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_GUIDE);
				MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_CHOICE,sSelectTitle,DefsCol.UI,X_LBL_SAUCE,Y_LBL_SAUCE_SUB,FONT_SIZE,this));
				//3つソースを入れる場所を生成
				for( int i = 0; i < 3; i++ ) {

					// Each slot gets fresh IDs for its sauce child, its caption and its tap layer.
					// The slots are 70 pixels apart, at y = 167, 237 and 307.
					ID_MAT_SAUCE[i] = MgrWnd.GetNewWindowID();
					ID_LBL_MAT_SAUCE[i] = MgrWnd.GetNewWindowID();
					ID_LBL_GEN_SAUCE[i] = MgrWnd.GetNewWindowID();

					MakeSauceItem(i,m_arDefaultSauceList[i]);
					string sGeneralSauceTitle = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_SQUARE,i+1);
					MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_GEN_SAUCE[i],sGeneralSauceTitle,DefsCol.UI,X_LBL_GEN_SAUCE,Y_LBL_GEN_SAUCE+i*Y_MERGE_MAT_SAUCE,FONT_SIZE,this));

					//設置場所を置く
					ID_MAT_SAUCE_LAYER[i] = MgrWnd.GetNewWindowID();
					// The tap layer has the same size as the GVChildCateCookingSauceUsed child
					// drawn by MakeSauceItem, so a tap anywhere on the slot cancels it.
					int nWidth  = GVChildCateCookingSauceUsed.CalcWidth();
					int nHeight = GVChildCateCookingSauceUsed.CalcHeight();
					WndBase objCell = MgrWnd.CreateBtn(new InfoWnd(
						ID_MAT_SAUCE_LAYER[i],
						MgrWnd.Inst.ATLAS,
						MgrWnd.Inst.PATH_FRAME_NULL,
						X_MAT_SAUCE,
						Y_MAT_SAUCE+i*Y_MERGE_MAT_SAUCE,
						nWidth,nHeight,
						this
					){
						CHILD_TYPE		= InfoWnd.E_CHILD_TYPE.SLAVE
					});
					// The slot index becomes the parameter FUNC_SAUCE_CANCEL receives.
					objCell.SetParam(i);
					RegCommand(ID_MAT_SAUCE_LAYER[i], FUNC_SAUCE_CANCEL);

				}

				//補助。ヒントを作る
				if( objRecipe.HINT > 0 ){
					// Shown only when the recipe has a positive HINT ID. The hint text is inserted
					// into a message template.
					string sHint = MgrGVFix.GetMes(
						E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_HINT,
						MgrGVFix.FindDataEventCateRecipeHint(objRecipe.HINT).INFO);

					MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_HINT,sHint,DefsCol.UI,X_LBL_HINT,Y_LBL_HINT,FONT_SIZE,this));
				}

				break;

			case E_STATES.COOKING:
				int nRequiredTime = objRecipe.REQUIRE_TIME;
				//使用したスピードアップのアイテム
				int nSpeedUpTime  = MgrGVPlayer.CATE_INFO.SPEED_UP_ITEM_USED * SPEED_UP_EFFECT;
				//開始時間
				string sBeginTime = MgrGVPlayer.CATE_INFO.BEGIN_TIME;
				// BEGIN_TIME is stored as a string and parsed with Convert.ToDateTime before it is
				// subtracted from the server time.
				DateTime auxBeginTime = Convert.ToDateTime(sBeginTime);
				//差。引かれて時間を求める
				TimeSpan objSpanSec = MgrGVPlayer.SYSTEM.SERVER_TIME - auxBeginTime;

				// Remaining seconds are the required time, minus the whole elapsed seconds,
				// minus the speed-up credit, clamped to the range 0 to REQUIRE_TIME. For example,
				// with 1800 required, 5m10s elapsed and 2 items used (600): 1800 - 310 - 600 =
				// 890, shown as 14:50.
				nRequiredTime = Mathf.Clamp( (nRequiredTime - (int)objSpanSec.TotalSeconds - nSpeedUpTime), 0,nRequiredTime);

				//残り時間
				string sLeftTime = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_TIME_HINT,nRequiredTime / 60,nRequiredTime % 60);
				MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_COUNTDOWN,sLeftTime,DefsCol.UI,X_LBL_COUNTDOWN ,Y_LBL_COUNTDOWN ,FONT_SIZE,this));
				// After one second, UpdateTimer runs once a second and takes over the countdown
				// text.
				InvokeRepeating("UpdateTimer",1.0f,1.0f);

				//加速
				WndBase objSpeedUp = GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_SPEED_UP, 1,X_BTN_SPEED_UP,Y_BTN_SPEED_UP,W_BTN_SPEED_UP_SIZE,H_BTN_SPEED_UP_SIZE, this){
						PARAM			= 0,
						TITLE			= MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_HURRY_BUTTON),
					});

				// With no speed-up uses left, a warning is shown and the speed-up button is
				// disabled. The button is still registered below.
				if( MgrGVPlayer.CATE_INFO.SPEED_UP_CNT <= 0 ){
					string sWarning = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_HURRY_BUTTON_HINT);
					MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_WARNING,sWarning,DefsCol.UI,X_LBL_WARNING ,Y_LBL_WARNING ,FONT_SIZE,this));
					objSpeedUp.SetEnable(false,true);
				}

				//即時終了
				GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_FINISH, 1,X_BTN_FINISH,Y_BTN_FINISH,W_BTN_FINISH_SIZE,H_BTN_FINISH_SIZE, this){
						PARAM			= 47 ,	//料理即時終了
						 TITLE			= MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_FINISH_NOW_BUTTON),
				});

				RegCommand(ID_BTN_SPEED_UP , FUNC_BTN_SPEED_UP);
				RegCommand(ID_BTN_FINISH , FUNC_BTN_FINISH);

				break;

			case E_STATES.FINISH:

				// The dish picture comes from the recipe under COOKING_RECIPE_ID, while the other
				// states look up RECIPE_ID.
				S_FIX_EVENT_CATE_RECIPE objRes = MgrGVFix.FindDataEventCateRecipe(MgrGVPlayer.CATE_INFO.COOKING_RECIPE_ID);
				InfoWnd objRecipeStill = new IWItemSpr(ID_RECIPE_STILL,objRes.STILL_ID,X_RECIPE_STILL,Y_RECIPE_STILL,SIZE_STILL,SIZE_STILL,this);
				objRecipeStill.PARAM = new GVWPFStill();
				GVWndFStill.CreateFunc(objRecipeStill);
				string sFinish = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_SUCESS);
				MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_FINISH,sFinish,DefsCol.UI,X_LBL_FINISH ,Y_LBL_FINISH ,FONT_SIZE,this));

				//完了ボタン
				InfoWnd objConfirm = new InfoWnd(
						ID_BTN_CONFIRM,
						X_BTN_CONFIRM,
						Y_BTN_CONFIRM,
						0,
						0,
						this);
				// Confirm is a generic decorated button with a fixed size of 188 by 55. Tapping it
				// reaches FUNC_BTN_CONFIRM.
				GVWPComBtn objComBtn = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO,MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_RESULT_BUTTON));
				RegCommand(ID_BTN_CONFIRM, FUNC_BTN_CONFIRM);
				objComBtn.SetSize(188,55);
				objConfirm.PARAM = objComBtn;
		
				GVWndComBtn.CreateFunc(objConfirm);

				break;
		}
	}

	/// <summary>
	/// 残り時間を更新する
	/// </summary>
	protected void UpdateTimer()
	{
		// Stops quietly once the countdown label no longer exists, for example after a rebuild
		// into another state.
		WndLbl objTime = MgrWnd.Find(ID_LBL_COUNTDOWN) as WndLbl;
		if(objTime == null) {
			return;
		}
		
		string sBeginTime = MgrGVPlayer.CATE_INFO.BEGIN_TIME;
		DateTime auxBeginTime = Convert.ToDateTime(sBeginTime);
		S_FIX_EVENT_CATE_RECIPE objRecipe = MgrGVFix.FindDataEventCateRecipe(MgrGVPlayer.CATE_INFO.RECIPE_ID);

		double dbSpeedUpTime = MgrGVPlayer.CATE_INFO.SPEED_UP_ITEM_USED * SPEED_UP_EFFECT;
		// Finish time = begin time + REQUIRE_TIME - 300 seconds per speed-up item used. This is
		// the same formula CheckStates uses, so the countdown reaches zero when the state turns to
		// FINISH. For example, 1800 required with 2 items used finishes 1200 seconds after the
		// start.
		DateTime dbFinishTime = auxBeginTime.AddSeconds(objRecipe.REQUIRE_TIME - dbSpeedUpTime);
		TimeSpan objSpanSec = dbFinishTime - MgrGVPlayer.SYSTEM.SERVER_TIME;

		// nMM is the span in whole minutes and nSS its seconds part. After the finish time both become
		// zero or negative, which triggers the rebuild below.
		int nMM = (int)objSpanSec.TotalMinutes;
		int nSS = objSpanSec.Seconds;

		//もし残り時間が０を超えたら
		if(nMM <= 0 && nSS <= 0) {
			//配置し直す
			MakePart();
			return;
		}

		// Uses the same template as BuildCookingDetail. For example, a remaining span of 890
		// seconds gives 14 and 50.
		objTime.SetText(MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_COOKING_TIME_HINT,nMM,nSS));
	}
	
	/// <summary>
	/// 必要な表示オブジェクトを削除する
	/// </summary>
	protected void ClearChild()
	{
		//選んでるソースパートを削除
		for( int i = 0; i < 3; i++ ) {
			// Destroying an ID that was never filled is part of every call, because the COOKING
			// and FINISH states never create these windows.
			MgrWnd.FindDestroy(ID_MAT_SAUCE[i]);
			MgrWnd.FindDestroy(ID_LBL_GEN_SAUCE[i]);
			MgrWnd.FindDestroy(ID_LBL_MAT_SAUCE[i]);
			MgrWnd.FindDestroy(ID_MAT_SAUCE_LAYER[i]);
		}

		//ソースを選ぶ
		MgrWnd.FindDestroy(ID_LBL_CHOICE);
		//ヒント
		MgrWnd.FindDestroy(ID_LBL_HINT);
		//調理中
		MgrWnd.FindDestroy(ID_LBL_COOKING);
		//レシピのスチル
		MgrWnd.FindDestroy(ID_RECIPE_STILL);
		//残り時間のラベル
		MgrWnd.FindDestroy(ID_LBL_COUNTDOWN);
		//調理完了のラベル
		MgrWnd.FindDestroy(ID_LBL_FINISH);

		//スピードアップボタンを削除
		MgrWnd.FindDestroy(ID_BTN_SPEED_UP);
		//調理完了ボタン
		MgrWnd.FindDestroy(ID_BTN_FINISH);
		//完了決定ボタン
		MgrWnd.FindDestroy(ID_BTN_CONFIRM);
		//注意
		MgrWnd.FindDestroy(ID_LBL_WARNING);

		//予約しているソース
		for( int i = 0; i < 3 ; i++ ) {
			// Later calls to GetNowSauceNum count these slots as free again.
			m_arReserveSauceList[i] = E_SAUCE_KIND.INVALID;
		}

	}
	
	/// <summary>
	/// 幅を取得
	/// </summary>
	/// <returns>The width.</returns>
	public static int CalcWidth() {
		// Fixed panel size. It is not derived from the layout constants.
		return 424;
	}
	
	/// <summary>
	/// 高さを取得
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight() {
		return 377;
	}
	
	/// <summary>
	/// ソースアイテムを作る
	/// </summary>
	/// <param name="nIndex">N index.</param>
	/// <param name="eKind">E kind.</param>
	protected void MakeSauceItem(int nIndex , E_SAUCE_KIND eKind ){
		// Replaces the slot's sauce child so that it shows eKind. INVALID is passed to show an
		// empty slot.
		MgrWnd.FindDestroy(ID_MAT_SAUCE[nIndex]);
		MgrWnd.FindDestroy(ID_LBL_MAT_SAUCE[nIndex]);
		int nWidth = GVChildCateCookingSauceUsed.CalcWidth();
		int nHeight = GVChildCateCookingSauceUsed.CalcHeight();
		InfoWnd objParts = new InfoWnd(
			ID_MAT_SAUCE[nIndex],X_MAT_SAUCE,Y_MAT_SAUCE+nIndex*Y_MERGE_MAT_SAUCE,
			nWidth,nHeight,this);
		// The child reads this list by E_SAUCE_ID. Index KIND (0) holds the sauce kind as an int.
		List<int> arrPara = new List<int>();
		arrPara.Add((int)eKind);
		objParts.PARAM = arrPara;
		MgrWnd.CreateWindow<GVChildCateCookingSauceUsed>(objParts);
	}
	
	//登録した関数
	/// <summary>
	/// ソースを選べた
	/// </summary>
	/// <param name="_type">_type.</param>
	/// <param name="_param">_param.</param>
	protected bool FUNC_SAUCE_SELECT(int _type , System.Object _param){
		//タッチ終了
		if(_type == (int)E_COMMAND_TYPE.COMMAND){
			//デフォでない時は何もしない
			if(m_eStates != E_STATES.READY) {
				return false;
			}

			//どこを触ったのか
			E_SAUCE_KIND eKind = (E_SAUCE_KIND)(int)_param;

			//選ぶ個数を数える
			int nReserveCount = GetNowSauceNum(eKind);
			//もしもうないなら終わり
			if(nReserveCount <= 0) {
				// Stops when every owned unit of this kind is already placed in a slot, or when
				// none is owned.
				return false;
			}

			//空いてる所を見つけて次第に入れて行く
			for( int i = 0; i < 3 ; i++ ) {
				// Fills the first empty slot, from top to bottom. If all three slots are full,
				// nothing is placed.
				if(m_arReserveSauceList[i] == E_SAUCE_KIND.INVALID) {
					//ほかんして
					m_arReserveSauceList[i] = eKind;
					MakeSauceItem(i,m_arReserveSauceList[i]);
					//一個減らして表示し直す
					RefreshOwnSauce(eKind,nReserveCount - 1);
					break;
				}
			}

			// The parent is notified even when no slot was free, and the handler still returns
			// true.
			PostCommand( ID , (int)E_COOKING_FUNC.SELECT , _param);

			return true;
		}
		return false;
	}
	
	/// <summary>
	/// ソースを取り消した
	/// </summary>
	/// <param name="_type">_type.</param>
	/// <param name="_param">_param.</param>
	protected bool FUNC_SAUCE_CANCEL(int _type , System.Object _param){
		//タッチ終了
		if(_type == (int)E_COMMAND_TYPE.COMMAND){
			//デフォでない時は何もしない
			if(m_eStates != E_STATES.READY) {
				return false;
			}

			// The parameter is the slot index that was set on the tap layer in BuildCookingDetail.
			int nIndex = (int)_param;

			//入ってない所を触った時は何もしない
			if(m_arReserveSauceList[nIndex] == E_SAUCE_KIND.INVALID) {
				return false;
			}

			//取ったやつを消す
			E_SAUCE_KIND eKind = m_arReserveSauceList[nIndex];
			// The count is read while the slot is still reserved, so adding 1 after clearing gives
			// the new free count. For example, with 2 owned and this slot plus one other holding
			// the kind, 0 + 1 = 1.
			int nReserveCount = GetNowSauceNum(eKind);
			m_arReserveSauceList[nIndex] = E_SAUCE_KIND.INVALID;
			MakeSauceItem(nIndex,m_arReserveSauceList[nIndex]);
			//＋１して表示し直す
			RefreshOwnSauce(eKind , nReserveCount + 1);

			PostCommand( ID , (int)E_COOKING_FUNC.SELECT , _param);

			return true;
		}
		return false;
	}
	
	/// <summary>
	/// 完了ボタン
	/// </summary>
	/// <param name="_type">_type.</param>
	/// <param name="_param">_param.</param>
	protected bool FUNC_BTN_CONFIRM(int _type , System.Object _param){
		//タッチ終了
		if(_type == (int)E_COMMAND_TYPE.COMMAND){

			//親に通知
			PostCommand( ID , (int)E_COOKING_FUNC.CONFIRM , _param);

			// Returning true marks the tap as handled. Other command types fall through to false.
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// 調理即時完了
	/// </summary>
	/// <param name="_type">_type.</param>
	/// <param name="_param">_param.</param>
	protected bool FUNC_BTN_FINISH(int _type , System.Object _param){
		//タッチ終了
		if(_type == (int)E_COMMAND_TYPE.COMMAND){

			//親に通知
			PostCommand( ID , (int)E_COOKING_FUNC.COMPLETE , _param);

			// Sends COMPLETE to the parent, which handles finishing the cooking at once.
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// スピードアップ
	/// </summary>
	/// <param name="_type">_type.</param>
	/// <param name="_param">_param.</param>
	protected bool FUNC_BTN_SPEED_UP(int _type , System.Object _param){
		//タッチ終了
		if(_type == (int)E_COMMAND_TYPE.COMMAND){

			//親に通知
			PostCommand( ID , (int)E_COOKING_FUNC.SPEED_UP , _param);

			// Sends SPEED_UP to the parent. The countdown is only recomputed on a later rebuild or
			// timer tick.
			return true;
		}
		return false;
	}


	/// <summary>
	///  インデックスからソースを取得する
	/// </summary>
	/// <returns>The sauce kind.</returns>
	/// <param name="nIndex">N index.</param>
	public E_SAUCE_KIND GetSauceKind(int nIndex) {
		// Maps the row position 0 to 3 to sauces A to D. Any other index gives INVALID.
		switch( nIndex ){
			case 0: return E_SAUCE_KIND.SAUCE_A;
			case 1: return E_SAUCE_KIND.SAUCE_B;
			case 2: return E_SAUCE_KIND.SAUCE_C;
			case 3: return E_SAUCE_KIND.SAUCE_D;
			default: return E_SAUCE_KIND.INVALID;
		}
	}

	/// <summary>
	/// ソースからインデックスを取得する
	/// </summary>
	/// <returns>The sauce index.</returns>
	/// <param name="eKind">E kind.</param>
	public int GetSauceIndex(E_SAUCE_KIND eKind)
	{
		// The inverse of GetSauceKind. INVALID gives -1, which RefreshOwnSauce uses to skip work.
		switch(eKind){
			case E_SAUCE_KIND.SAUCE_A: return 0;
			case E_SAUCE_KIND.SAUCE_B: return 1;
			case E_SAUCE_KIND.SAUCE_C: return 2;
			case E_SAUCE_KIND.SAUCE_D: return 3;
			default: return -1;
		}
	}
	
	/// <summary>
	/// ソースから絵のIDを取得する
	/// </summary>
	/// <returns>The sauce image I.</returns>
	/// <param name="eKind">E kind.</param>
	public static int GetSauceImageID(E_SAUCE_KIND eKind)
	{
		// INVALID or any unknown kind gives 0.
		switch(eKind){
			case E_SAUCE_KIND.SAUCE_A: return m_arSauceImageID[0];
			case E_SAUCE_KIND.SAUCE_B: return m_arSauceImageID[1];
			case E_SAUCE_KIND.SAUCE_C: return m_arSauceImageID[2];
			case E_SAUCE_KIND.SAUCE_D: return m_arSauceImageID[3];
			default: return 0;
		}
	}
	
	/// <summary>
	/// ソースから今の個数を取得する
	/// </summary>
	/// <returns>The now sauce number.</returns>
	/// <param name="eKind">E kind.</param>
	public int GetNowSauceNum(E_SAUCE_KIND eKind) {
		//ソースの本数を取得
		int nNum = 0;
		// The owned count comes from CATE_INFO.GetSauceNum for all four kinds. INVALID returns 0
		// right away.
		switch(eKind){
			case E_SAUCE_KIND.SAUCE_A: nNum = MgrGVPlayer.CATE_INFO.GetSauceNum(0); break;
			case E_SAUCE_KIND.SAUCE_B: nNum = MgrGVPlayer.CATE_INFO.GetSauceNum(1); break;
			case E_SAUCE_KIND.SAUCE_C: nNum = MgrGVPlayer.CATE_INFO.GetSauceNum(2); break;
			case E_SAUCE_KIND.SAUCE_D: nNum = MgrGVPlayer.CATE_INFO.GetSauceNum(3); break;
			default: return 0;
		}
		int nRes = nNum;

		// Subtracts one for each slot that holds this kind, then clamps to 0..owned. For example,
		// 3 owned with 2 reserved gives 1.
		foreach(E_SAUCE_KIND eReserveSauce in m_arReserveSauceList) {
			if( eReserveSauce == eKind ) {
				nRes--;
			}
		}
		return Mathf.Clamp(nRes,0,nNum);
	}

	/// <summary>
	/// ソース名を取得する
	/// </summary>
	/// <returns>The sauce kind.</returns>
	/// <param name="eKind">E kind.</param>
	public static string GetSauceName(E_SAUCE_KIND eKind) {
		switch( eKind ) {
			case E_SAUCE_KIND.SAUCE_A: return MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_RED);
			case E_SAUCE_KIND.SAUCE_B: return MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_YELLOW);
			case E_SAUCE_KIND.SAUCE_C: return MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_SAUCE_GREEN);

			case E_SAUCE_KIND.SAUCE_D:
				// SAUCE_D is 4, so this reads index 3, the fourth table entry. That entry is
				// looked up as item data for its name.
				int nID = m_arSauceImageID[(int)E_SAUCE_KIND.SAUCE_D-1];
				S_FIX_ITEM objItem = MgrGVFix.FindDataItem(nID);
				return objItem.NAME;
		}
		return string.Empty;
	}
	
	/// <summary>
	/// ステートを調べる
	/// </summary>
	protected void CheckStates()
	{
		// A positive COMPLETE_FLAG with a zero FINISH_FLAG means FINISH. A positive FINISH_FLAG
		// means READY, whatever COMPLETE_FLAG holds. Otherwise the state follows the time.
		byte nFinishFlag = MgrGVPlayer.CATE_INFO.FINISH_FLAG;
		byte nCompleteFlag = MgrGVPlayer.CATE_INFO.COMPLETE_FLAG;

		//もし完了状態なら完成を表示
		if( nCompleteFlag >0 && nFinishFlag == 0) {
			m_eStates = E_STATES.FINISH;
		}
		//まだ始まっていない時
		else if(nFinishFlag > 0) {
			m_eStates = E_STATES.READY;
		}
		else {
			//開始時間
			string sBeginTime = MgrGVPlayer.CATE_INFO.BEGIN_TIME;
			DateTime auxBeginTime = Convert.ToDateTime(sBeginTime);
			DateTime auxNowTime = MgrGVPlayer.SYSTEM.SERVER_TIME;

			S_FIX_EVENT_CATE_RECIPE objRecipe = MgrGVFix.FindDataEventCateRecipe(MgrGVPlayer.CATE_INFO.RECIPE_ID);
			double dbSpeedUpTime = MgrGVPlayer.CATE_INFO.SPEED_UP_ITEM_USED * SPEED_UP_EFFECT;
			// Cooking counts as done once the server time reaches the begin time + REQUIRE_TIME -
			// 300 seconds per speed-up item.
			DateTime dbFinishTime = auxBeginTime.AddSeconds(objRecipe.REQUIRE_TIME - dbSpeedUpTime);
			if(dbFinishTime <= auxNowTime) {
				m_eStates = E_STATES.FINISH;
			}
			else {
				m_eStates = E_STATES.COOKING;
			}
		}
	}


	/// <summary>
	/// 持っている方を選んだり、戻したりしたときに足し算引き算して表示し直す
	/// </summary>
	/// <param name="eKind">E kind.</param>
	/// <param name="nCnt">N cnt.</param>
	protected void RefreshOwnSauce(E_SAUCE_KIND eKind , int nCnt) {
		//ヘルパー的な感じで持っているやつの方を表示し直す。
		int nIndex = GetSauceIndex(eKind);
		// Only a valid sauce kind has a count label to redraw.
		if(nIndex >= 0) {

			MgrWnd.FindDestroy(ID_LBL_NUM[nIndex]);

			// The count label is drawn as a child of the sauce icon, and a count of zero or less
			// disables that icon.
			WndBase objStillWnd = MgrWnd.Find(ID_BTN_SAUCE[nIndex]);
			Color objColor = DefsCol.SYS;
			//アイテムが足りない時
			if(nCnt <= 0) {
				objStillWnd.SetEnable(false,true);
				objColor = Color.red;
			}

			MgrWnd.CreateWindow<GVWndDecoLbl>(
				new InfoWndLblRB(
					ID_LBL_NUM[nIndex],nCnt.ToString(),objColor,13,14,MgrSystem.FS_W12,objStillWnd
				){PARAM = new GVWPDecoLbl(objColor,DefsCol.UI)
				}
			);

		}
	}

	/// <summary>
	/// 選んでいるソースを取得する
	/// </summary>
	/// <returns>The reserve sauce.</returns>
	public E_SAUCE_KIND[] GetReserveSauce() {
		// Returns the array itself, so the caller sees any later taps and the reset in ClearChild.
		return m_arReserveSauceList;
	}

	/// <summary>
	/// 現在のステート
	/// </summary>
	/// <returns>The states.</returns>
	public E_STATES GetStates() {
		// Holds the value CheckStates set during the last MakePart.
		return m_eStates;
	}
}
