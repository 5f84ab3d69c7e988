/*
 * Builds a fixed-size info panel that describes either the homebase or one of its facilities, and
 * lets the player pay jewels to finish construction at once. OnCreate reads the window parameter
 * and, from its facility type, status and level, picks one of five builders. Unless a fixed-data
 * lookup fails, each builder turns fixed data and player state into labels, stacks them top to
 * bottom in m_Sizer and places them at (13, 12); the builders for a building homebase or facility
 * also add a finish button. The two button handlers price the instant finish, then open either a
 * charge window or a yes/no dialog, and a yes sends a HOMEBASE_ACTION request. A repeating timer
 * started in OnCreate polls the end date and, once server time passes it, marks the parameter
 * NEED_UPDATE, disables the button, extends the end-time label and posts UPDATE_BUILD_STATUS.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// 施設詳細情報ウィンドウクラス
/// </summary>
public class GVChildHomebaseFacilityDetail : ChildBase
{
	// ローカル用define
	private const int X_CHILD_START			= 13;								/// 子の表示X座標
	private const int Y_CHILD_START			= 12;								/// 子の表示Y座標
	private const int X_BTN_FINISH			= 328;								/// 完了ボタンX座標
	private const int Y_BTN_FINISH			= 312;								/// 完了ボタンY座標
	private const int W_BTN_FINISH			= 96;								/// 完了ボタン幅
	private const int H_BTN_FINISH			= 39;								/// 完了ボタン高さ

	private const int BLANK_FLEX_1			= 91;								/// 隙間1:拡張幅91
	private const int BLANK_FLEX_2			= 140;								/// 隙間2:拡張幅140
	private const int BLANK_FLEX_3			= 284;								/// 隙間3:拡張幅284
	private const int BLANK_BIG				= 2;								/// 大きめの隙間
	private const int BLANK_SMALL			= 0;								/// 小さめの隙間
	private const int BLANK_FLEX_BUILDING	= 197;								/// 建設中の表示行拡張幅197
	private const int BLANK_BUILDING		= 86;								/// 建設中の表示行の隙間
	/// <summary>
	/// BLANK_NEEDCOST (10) is used well beyond spacing: it is the height of every horizontal-line
	/// window, the indent of the status line in MakePartsFacility, and the level that OnCreate and
	/// MakePartsHomebase treat as the maximum, so changing it changes all of these at once.
	/// </summary>
	private const int BLANK_NEEDCOST		= 10;								/// 必要コスト隙間

	private const int WIDTH_H_LINE			= 400;								/// 横線幅

	// コマンドID
	public enum E_COM
	{
		/// <summary>
		/// UPDATE_BUILD_STATUS follows INVALID and so has the value 23; it is the only command this
		/// class posts, from UpdateBuildStatus.
		/// </summary>
		INVALID = 22,															/// 不正値
		UPDATE_BUILD_STATUS,													/// 建設状態更新
	}
		
	/// <summary>
	/// ローカル変数定義
	/// </summary>
	private E_HOMEBASE_FACILITY_TYPE	m_eType;				   				/// 施設タイプ名

	/// <summary>
	/// IDを発行
	/// </summary>
	private int ID_LBL_UPDATE_END_TIME			  = MgrWnd.GetNewWindowID();
	/// <summary>
	/// These window IDs are drawn for each instance by field initialisers; the builders give them
	/// to the end-time label and the two finish buttons, and UpdateBuildStatus later finds those
	/// windows through MgrWnd.Find with the same IDs.
	/// </summary>
	private int ID_BTN_INSTANT_FINISH			  = MgrWnd.GetNewWindowID();
	private int ID_BTN_FACILITY_INSTANT_FINISH    = MgrWnd.GetNewWindowID();

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVChildHomebaseFacilityDetail()
	{

	}

	/// <summary>
	/// 初期化時に呼び出し
	/// </summary>
	private void Start()
	{
		// Unity calls Start and Update on this component by message name; forwarding to the base
		// versions keeps whatever ChildBase does in them running.
		base.Start();
	}

	/// <summary>
	/// 更新前に呼び出し
	/// </summary>
	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 生成時に呼ばれます.
	/// </summary>
	public override void OnCreate()
    {

		// 引数を取得（親からの引数取得はここのみ）
		GVSPItemHomebaseFacilityInfo param = GetParam<GVSPItemHomebaseFacilityInfo>();		
	
		// m_eType is kept because CB_FACILITY_INSTANT_FINISH_HOMEBASE_Y sends it as the facility
		// sub-type without reading the parameter again. An INVALID type means the panel describes
		// the homebase itself; RELOCATE then selects the relocation layout, and any other status
		// selects the homebase layout.
		m_eType = param.FACILITY_TYPE;
		if(( true == (param.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.INVALID) ) ) {
			if(( true == (param.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.RELOCATE) ) ) {
				// ホームベース移設中の情報を生成します
				MakePartsHomebaseRelocate();
			}else{
				// ホームベースの情報を生成します
				MakePartsHomebase();
			}
		}else{
			if(( true == (param.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) ) ) {
				// 建設中の情報を生成します
				MakePartsFacility_Building();
			}else{
				// A facility whose level equals BLANK_NEEDCOST (10) gets the max-level layout,
				// which has no cost list, time rows or button; any other facility that is not
				// building gets the full upgrade layout. For example, level 9 goes to
				// MakePartsFacility and level 10 to MakePartsFacility_MaxLevel.
				if(( true == (param.FACILITY_LEVEL == BLANK_NEEDCOST) ) ) {
					// レベル最大の情報を生成します
					MakePartsFacility_MaxLevel();		
				}else{
					// 施設の情報を生成します
					MakePartsFacility();
				}
			}
		}

		// コマンド追加
		RegCommand(ID_BTN_INSTANT_FINISH,FUNC_BTN_INSTANT_FINISH);
		// Both handlers are registered whichever layout was built, even when that layout has no
		// finish button. The timer below is started for every status except NEED_UPDATE and first
		// fires after 2 seconds, then once a second, but UpdateBuildStatus does nothing unless the
		// status is BUILDING.
		RegCommand(ID_BTN_FACILITY_INSTANT_FINISH,FUNC_BTN_FACILITY_INSTANT_FINISH);

		// データ更新
		if(( false == (param.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE) ) ) {
			// 建設完了じゃないものは建設完了終了時間を判定
			InvokeRepeating("UpdateBuildStatus",2.0f,1.0f);
		}
	    // 基底の生成処理を呼び出して終了
	    base.OnCreate();
	}

	/// <summary>
	/// 幅を計算.
	/// </summary>
	/// <returns>The width.</returns>
    public static int CalcWidth()
    {
		// パーツごとに異なる
		int calc_w	 = 426;			  			// 内容
		// The width is a constant and does not depend on the layout OnCreate picks, so any layout
		// has to fit within 426 units.
		return calc_w;
	}

	/// <summary>
	/// 高さを計算.
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight()
    {  
		// パーツごとに異なる
		int calc_h	 = 320+42;			  		// 内容
		// The height is fixed in the same way: 320 + 42 = 362, whatever rows the chosen layout
		// adds.
		return calc_h;
	}

	/// <summary>
	/// ホームベースの情報を生成します
	/// </summary>
	protected void MakePartsHomebase()
	{
		// Builds the homebase layout: the title, the effect texts, and the cost change from the
		// current level to the next. It then adds either a single status line or the next-level
		// resource list, and finally the build time or end date.
		GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();

		// ホームベースのレベル最大フラグ
		bool isMaxLvHomebase = false;
		// Levels at or above BLANK_NEEDCOST (10) count as the maximum; for example, level 10 sets
		// the flag and level 9 does not.
		if(BLANK_NEEDCOST <= info.FACILITY_LEVEL) {
			isMaxLvHomebase = true;
		}

		// ホームベースの現在データ取得
		S_FIX_HOMEBASE currentData = MgrGVFix.GetArrayHomebase().FindByLv(info.FACILITY_LEVEL);
		// Without fixed data for the current level, the method returns before anything is laid
		// out.
		if(currentData == null) {
			return;
		}
		// ホームベースの次のデータ取得
		S_FIX_HOMEBASE nextData = null;
		// Below the maximum, the next level's data must exist or the method returns before layout.
		// At the maximum, the current data is reused as nextData, so the cost label then shows the
		// same cost on both sides, for example 12 and 12.
		if(( false == (isMaxLvHomebase == true) ) ) {
			nextData = MgrGVFix.GetArrayHomebase().FindByLv(info.FACILITY_LEVEL + 1);
			if(nextData == null) {
				return;
			}
		}else{
			// 最大レベルの場合は次のデータが取得できないので、建設中・建設待ちしかありえないから、建設中表示に必要な情報のみ現在のデータを見る
			nextData = currentData;
		}

		// The title's level comes from nextData, so below the maximum the title names the level
		// being built toward; for example, a level 3 homebase is titled with level 4.
		string nextHomebaseLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006,nextData.LV);

		// 施設名作成
		string shipFormationName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_HOMEBASE) + " " + nextHomebaseLv;									// 船団編成
		// While the status is BUILDING, the "extending now" text is appended to the title.
		if(info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
			shipFormationName += MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_NOW);
		}

		// ラベル作成
		InfoWndLbl talkEffectLbl = new InfoWndLbl(shipFormationName, DefsCol.UI, MgrSystem.FS_W16, this);

		string talkEffectExplain = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_EXPLANATION);		// 他の船団とおしゃべりできます
		InfoWndLbl talkEffectExplainLbl = new InfoWndLbl(talkEffectExplain, DefsCol.UI, MgrSystem.FS_W16, this);

		string shipMaxUp = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_MAX_COSTUP);				// 編成可能艦エリアが広がります
		InfoWndLbl shipMaxUpLbl = new InfoWndLbl(shipMaxUp, DefsCol.UI, MgrSystem.FS_W16, this);

		string shipFormationEffect = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_EFFECT);			// 効果
		InfoWndLbl shipFormationEffectLbl = new InfoWndLbl(shipFormationEffect, DefsCol.UI, MgrSystem.FS_W16, this);

		// The cost label is given the current and the next COST values, for example 6 and 10.
		string upCostLbl = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_AWAKE_PRM_003,currentData.COST,nextData.COST);	// 艦の編成可能コスト:0→6up
		InfoWndLbl upCost = new InfoWndLbl(upCostLbl, DefsCol.UI, MgrSystem.FS_W16, this);

        // 施設の状態に応じて作成
		InfoWndLbl growingStatus = null;
		InfoWndLbl limitTime = null;
		InfoWndLbl limitTimeNum = null;
		List<InfoWndLbl> extendRewardLbl = new List<InfoWndLbl>();
		// At the maximum, only the "already max level" line is built. limitTime and limitTimeNum
		// stay null, which is why the time rows below are skipped when isMaxLvHomebase is set.
		if(isMaxLvHomebase == true) {
			// レベル上げ不可
			string maxLvStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_MAXLV);
			growingStatus = new InfoWndLbl(maxLvStr, DefsCol.UI, MgrSystem.FS_W16, this);
		}else{
			// 建設中or建設完了だったらメッセージ変える
			string statusStr = string.Empty;
			// BUILDING and NEED_UPDATE show the "extending now" text with the target level; every
			// other status shows the heading for next-level costs.
			if(info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING || info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE) {
				statusStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXTENDING_NOW,nextHomebaseLv);												// 拡張工程中
			}else{
				statusStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_COST_NEXTLV);		// 次のレベルへの拡張に必要なコスト　　船団編成個数：6艦→10艦
			}
			growingStatus = new InfoWndLbl(statusStr, DefsCol.UI, MgrSystem.FS_W16, this);
			// Resource rows are built only for READY. In other statuses extendRewardLbl stays
			// empty, and the resource loop in the layout adds nothing.
			if(info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY) {
				for(int i = 0; i < nextData.NEED_ITEM_CATEGORY.Length; i++) {
					int category = nextData.NEED_ITEM_CATEGORY[i];
					// A category of 0 marks an unused slot. The NEED_ITEM_* arrays are read at the
					// same index, so the ID and count arrays must be at least as long as the
					// category array.
					if(category == 0) {
						continue;
					}
					int id = nextData.NEED_ITEM_ID[i];
					int num = nextData.NEED_ITEM_NUM[i];
					Color col = DefsCol.UI;
					// Rows the player cannot currently pay for are drawn in UI_RED instead of UI.
					if(MgrGVPlayer.HOMEBASE.CheckPayCost((E_REWARD_TYPE)category ,id , num) == false) {
						// 足りない場合は名前を赤にして個数を表示しない
						col = DefsCol.UI_RED;
					}

					string extendCostStr = DefsReward.GetRewardNameWithNum(category, id, num, false);
					// Only PARTS rows get the multiplier text and the formatted count appended
					// after the name.
					if(category == (int)E_REWARD_TYPE.PARTS) {
						// パーツの場合は数を表示
						extendCostStr += MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(num);
					}

					extendRewardLbl.Add(new InfoWndLbl(extendCostStr, col, MgrSystem.FS_W16, this));
				}
			}

			int needTime = 0;
			string limitTimeStr = string.Empty;
			string limitTimeNumStr = string.Empty;
			// READY and RELOCATE show how long the build takes; any other status shows the end
			// date taken from UPDATE_END_DATE.
			if(info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY || info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.RELOCATE) {
				limitTimeStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_NEEDTIME);								// 建設工事に必要な時間

				needTime = nextData.REQUIRE_TIME;

				// The required time is split as minutes. For example, 135 gives hour 2 and
				// remainder 15, shown as 2, the hour text, 15 and the minute text. 45 gives hour
				// 0, so only 45 and the minute text appear.
				int hour = needTime / 60;
				string notHourStr = needTime.ToString();
				if(hour > 0) {
					int notHour = needTime % 60;
					notHourStr = hour.ToString() + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_HOUR) + notHour.ToString();
				}
				limitTimeNumStr = notHourStr	+ MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MINUTE);
			}else{
				// 一回でも建設行動進んだあとなので建設終了時間を表示
				limitTimeStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_FINISHTIME);								// 建設工事終了予定日時
				limitTimeNumStr = Util.DateToBonus(Util.StrToDate(info.UPDATE_END_DATE));
			}
			limitTime = new InfoWndLbl(limitTimeStr, DefsCol.UI, MgrSystem.FS_W16, this);
			// Within this layout, only this label carries ID_LBL_UPDATE_END_TIME, so
			// UpdateBuildStatus can later find it and append the completion text.
			limitTimeNum = new InfoWndLbl(ID_LBL_UPDATE_END_TIME, limitTimeNumStr, DefsCol.UI, MgrSystem.FS_W16, this);
		}

		// 水平線ウインドウ作成
		InfoWnd hrizonLineWnd1 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd2 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd3 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);

		// ウインドウサイザー作成
		m_Sizer = new WndSizer();
		// ここから縦配置
		m_Sizer.BeginVertical();
		// 施設名作成
		m_Sizer.Insert(WndLbl.CreateFunc,talkEffectLbl);
		// 横線いれて
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd1);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 施設説明
		m_Sizer.Insert(WndLbl.CreateFunc,talkEffectExplainLbl);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		// 施設効果説明
		m_Sizer.Insert(WndLbl.CreateFunc,shipMaxUpLbl);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_1);
		// コスト上限
		m_Sizer.Insert(WndLbl.CreateFunc,shipFormationEffectLbl);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		m_Sizer.Insert(WndLbl.CreateFunc,upCost);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_2);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd2);
		// Max level, BUILDING and NEED_UPDATE show only the status line, pushed down by
		// BLANK_FLEX_BUILDING and indented by BLANK_BUILDING in a horizontal row. Other statuses
		// show the status heading followed by one row per required resource.
		m_Sizer.InsertVBlank(BLANK_BIG);

		// 上限に達している場合は、建設中と同様の表示
		if(isMaxLvHomebase == true ||
		   info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING ||
		   info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE) {
			// 建設中の場合ここで配置する
			m_Sizer.InsertFlexVBlank(BLANK_FLEX_BUILDING);
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertHBlank(BLANK_BUILDING);
			m_Sizer.Insert(WndLbl.CreateFunc, growingStatus);
			m_Sizer.EndHorizontal();
		} else {
			// 一般表示とレベル最大表示
			// 必要コスト
			m_Sizer.Insert(WndLbl.CreateFunc, growingStatus);
			m_Sizer.InsertVBlank(BLANK_BIG);
			// 拡張に必要なリソース一覧
			for(int nowLine = 0;nowLine < extendRewardLbl.Count;nowLine++) {
				m_Sizer.Insert(WndLbl.CreateFunc, extendRewardLbl[nowLine]);
				m_Sizer.InsertVBlank(BLANK_SMALL);
			}
		}

		// The closing divider and the time rows follow the status block in every homebase case.
		// EndVertical closes the column opened by BeginVertical before Create places the children
		// at (X_CHILD_START, Y_CHILD_START).
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_3);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc, hrizonLineWnd3);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 建設予定日時
		if(isMaxLvHomebase == false) {
			// Reached only below the maximum, where both limitTime and limitTimeNum were built.
			m_Sizer.Insert(WndLbl.CreateFunc, limitTime);
			m_Sizer.InsertVBlank(BLANK_SMALL);
			m_Sizer.Insert(WndLbl.CreateFunc, limitTimeNum);
		}
		// ここで縦配置終了
		m_Sizer.EndVertical();
		// 配置
		m_Sizer.Create(X_CHILD_START,Y_CHILD_START);

		// 建設中の場合、完了ボタン生成
		if(info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
			// The finish button appears only while the status is BUILDING, not NEED_UPDATE. It
			// sits at (328, 312) with size 96 by 39, and ID_BTN_INSTANT_FINISH routes its presses
			// to FUNC_BTN_INSTANT_FINISH.
			MgrWnd.CreateFunc createBtnInstantFinish = GVWndIconLblBtn.CreateFunc;
			createBtnInstantFinish(new IWBtnBtn(ID_BTN_INSTANT_FINISH,1,X_BTN_FINISH,Y_BTN_FINISH,W_BTN_FINISH,H_BTN_FINISH,this)
								{
									PARAM		= 47,
									TITLE		= MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_COMPLETE_BUTTON)	,// 完了
									CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE
								});
		}
	}

	/// <summary>
	/// ホームベース移設中の情報を生成します
	/// </summary>
	protected void MakePartsHomebaseRelocate()
	{
		// Builds the relocation layout: the current title, a sentence naming the homebase's base
		// and the fleet's base, the relocation resources and the relocation time.
		GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();

		// ホームベースの現在データ取得
		S_FIX_HOMEBASE currentData = MgrGVFix.GetArrayHomebase().FindByLv(info.FACILITY_LEVEL);
		if(currentData == null) {
			return;
		}

		// The title and all costs here come from the current level's data; no next-level record is
		// read.
		string nextHomebaseLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006,currentData.LV);

		// 施設名作成
		string shipFormationName = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_HOMEBASE) + " " + nextHomebaseLv;									// 船団編成

		// ラベル作成
		InfoWndLbl talkEffectLbl = new InfoWndLbl(shipFormationName, DefsCol.UI, MgrSystem.FS_W16, this);

		// 移設先の座標取得
		// ホームベース基点
		S_FIX_POINT_BASE baseHomebasePoint = MgrGVFix.FindDataPointBase(MgrGVPlayer.HOMEBASE.POINT_ID);
		// If the homebase's base point cannot be found, the method returns before layout.
		if(baseHomebasePoint == null) {
			return;
		}

		// 出撃船団艦隊情報取得
		S_FIX_POINT sortieFleet = MgrGVFix.FindDataPoint(MgrGVPlayer.FLEET.POINT_ID);	
		// The destination is found through the player's fleet: first the fleet's point, then that
		// point's base. A missing record at either step returns before layout.
		if(sortieFleet == null) {
			return;
		}
		// 拠点名取得	
		S_FIX_POINT_BASE baseSortiePoint = MgrGVFix.FindDataPointBase(sortieFleet.POINT_BASE_ID);
		if(baseSortiePoint == null) {
			return;
		}

		// The message receives the homebase's base name first, and the fleet's base name in the
		// remaining arguments.
		string relocationStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_MOVE_FIRM_THISPORT,baseHomebasePoint.NAME,baseSortiePoint.NAME,baseSortiePoint.NAME);
		InfoWndLbl relocationLbl = new InfoWndLbl(relocationStr, DefsCol.UI, MgrSystem.FS_W16, this);

		List<InfoWndLbl> extendRewardLbl = new List<InfoWndLbl>();
		string moveCost = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_MOVECOST);				// 移設に必要な資源
		InfoWndLbl moveCostLbl = new InfoWndLbl(moveCost, DefsCol.UI, MgrSystem.FS_W16, this);

		// The rules match the upgrade list: category 0 skips a slot, unpayable rows turn red, and
		// PARTS rows add a count. The RELOCATE_ITEM_* arrays are read in parallel by index.
		for(int i = 0; i < currentData.RELOCATE_ITEM_CATEGORY.Length; i++) {
			int category = currentData.RELOCATE_ITEM_CATEGORY[i];
			if(category == 0) {
				continue;
			}
			int id = currentData.RELOCATE_ITEM_ID[i];
			int num = currentData.RELOCATE_ITEM_NUM[i];
			Color col = DefsCol.UI;
			if(MgrGVPlayer.HOMEBASE.CheckPayCost((E_REWARD_TYPE)category ,id , num) == false) {
				// 足りない場合は名前を赤にして個数を表示しない
				col = DefsCol.UI_RED;
			}

			string extendCostStr = DefsReward.GetRewardNameWithNum(category, id, num, false);
			if(category == (int)E_REWARD_TYPE.PARTS) {
				// パーツの場合は数を表示
				extendCostStr += MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(num);
			}

			extendRewardLbl.Add(new InfoWndLbl(extendCostStr, col, MgrSystem.FS_W16, this));
		}
			
		InfoWndLbl limitTime = new InfoWndLbl(
					MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_NEEDTIME),								// 建設工事に必要な時間
					DefsCol.UI, MgrSystem.FS_W16, this);

		string timeStr = string.Empty;

		// RELOCATE_TIME uses the same minutes split as the upgrade time; for example, 60 becomes
		// 1, the hour text, 0 and the minute text.
		int needTime = currentData.RELOCATE_TIME;

		int hour = needTime / 60;
		string notHourStr = needTime.ToString();
		if(hour > 0) {
			int notHour = needTime % 60;
			notHourStr = hour.ToString() + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_HOUR) + notHour.ToString();
		}
		timeStr = notHourStr	+ MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MINUTE);
		// This duration label also takes ID_LBL_UPDATE_END_TIME, but UpdateBuildStatus returns
		// before touching it while the status stays RELOCATE.
		InfoWndLbl limitTimeNum = new InfoWndLbl(ID_LBL_UPDATE_END_TIME, timeStr, DefsCol.UI, MgrSystem.FS_W16, this);

		// 水平線ウインドウ作成
		InfoWnd hrizonLineWnd1 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd2 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd3 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);

		// ウインドウサイザー作成
		m_Sizer = new WndSizer();
		// ここから縦配置
		m_Sizer.BeginVertical();
		// 施設名作成
		m_Sizer.Insert(WndLbl.CreateFunc,talkEffectLbl);
		// 横線いれて
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd1);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 移設先
		m_Sizer.Insert(WndLbl.CreateFunc,relocationLbl);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_2);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd2);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 必要資源
		m_Sizer.Insert(WndLbl.CreateFunc, moveCostLbl);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 拡張に必要なリソース一覧
		for(int nowLine = 0;nowLine < extendRewardLbl.Count;nowLine++) {
			m_Sizer.Insert(WndLbl.CreateFunc, extendRewardLbl[nowLine]);
			m_Sizer.InsertVBlank(BLANK_SMALL);
		}
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_3);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd3);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 移設にかかる時間
		m_Sizer.Insert(WndLbl.CreateFunc,limitTime);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		m_Sizer.Insert(WndLbl.CreateFunc,limitTimeNum);
		// ここで縦配置終了
		m_Sizer.EndVertical();
		// 配置
		m_Sizer.Create(X_CHILD_START,Y_CHILD_START);
	}

	/// <summary>
	/// 建設中の場合の情報を生成します
	/// </summary>
	protected void MakePartsFacility_Building()
	{
		// Builds the layout for a facility under construction from the current level's data only.
		// It always shows the end date and, while the status is BUILDING, the facility finish
		// button.
		GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();

		// 施設の現在データ取得
		S_FIX_HOMEBASE_FACILITY currentData = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv(info.FACILITY_TYPE,info.FACILITY_LEVEL);
		if(currentData == null) {
			return;
		}

		// The title uses the current record's LEVEL, with the "extending now" text appended.
		string nextFacilityLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006,currentData.LEVEL);

		// 施設名作成
		string facilityName = currentData.FACILITY_NAME+ " " + nextFacilityLv; 	// 名称
		facilityName += MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_NOW);

		// ラベル作成
		InfoWndLbl nameLbl = new InfoWndLbl(facilityName, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityExplain = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EQUIP_EXPLAIN);		// 外見を変更するだけです
		InfoWndLbl facilityExplainLbl = new InfoWndLbl(facilityExplain, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityDescription = currentData.FACILITY_EXP;										// 説明文
		InfoWndLbl facilityDescriptionLbl = new InfoWndLbl(facilityDescription, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityEffect = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_EFFECT);		// 効果
		InfoWndLbl facilityEffectLbl = new InfoWndLbl(facilityEffect, DefsCol.UI, MgrSystem.FS_W16, this);

		// GetEffectExplain supplies the effect text for the current level.
		string facilityNeedCost = currentData.GetEffectExplain();
		InfoWndLbl facilityNeedCostLbl = new InfoWndLbl(facilityNeedCost, DefsCol.UI, MgrSystem.FS_W16, this);

		// 建設中・建設待ちの情報
		string statusStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXTENDING_NOW,nextFacilityLv);
		InfoWndLbl growingStatus = new InfoWndLbl(statusStr, DefsCol.UI, MgrSystem.FS_W16, this);
	
		string limitTimeStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_FINISHTIME);	// 建設工事終了予定
		// UPDATE_END_DATE goes through StrToDate and DateToBonus for display; UpdateBuildStatus
		// parses the same string separately with DateTime.Parse.
		string limitTimeNumStr = Util.DateToBonus(Util.StrToDate(info.UPDATE_END_DATE));
		InfoWndLbl limitTime = new InfoWndLbl(limitTimeStr, DefsCol.UI, MgrSystem.FS_W16, this);
		InfoWndLbl limitTimeNum = new InfoWndLbl(ID_LBL_UPDATE_END_TIME, limitTimeNumStr, DefsCol.UI, MgrSystem.FS_W16, this);

		// 水平線ウインドウ作成
		InfoWnd hrizonLineWnd1 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd2 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd3 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);

		// ウインドウサイザー作成
		m_Sizer = new WndSizer();
		// ここから縦配置
		m_Sizer.BeginVertical();
		// 施設名作成
		m_Sizer.Insert(WndLbl.CreateFunc,nameLbl);
		// 横線いれて
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd1);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 施設説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityExplainLbl);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		// 施設説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityDescriptionLbl);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_1);
		// 施設効果説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityEffectLbl);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		// 必要コスト
		m_Sizer.Insert(WndLbl.CreateFunc,facilityNeedCostLbl);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_2);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd2);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// The status line sits in a horizontal row, pushed down by BLANK_FLEX_BUILDING and
		// indented by BLANK_BUILDING, the same arrangement the homebase layout uses while
		// building.
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_BUILDING);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(BLANK_BUILDING);
		m_Sizer.Insert(WndLbl.CreateFunc, growingStatus);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(BLANK_FLEX_3);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd3);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 建設予定日時
		m_Sizer.Insert(WndLbl.CreateFunc,limitTime);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		m_Sizer.Insert(WndLbl.CreateFunc,limitTimeNum);
		// ここで縦配置終了
		m_Sizer.EndVertical();
		// 配置
		m_Sizer.Create(X_CHILD_START,Y_CHILD_START);

		// 建設中の場合、完了ボタン生成
		if(info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
			// Same position and size as the homebase button, but with
			// ID_BTN_FACILITY_INSTANT_FINISH, so presses go to FUNC_BTN_FACILITY_INSTANT_FINISH.
			MgrWnd.CreateFunc createBtnInstantFinish = GVWndIconLblBtn.CreateFunc;
			createBtnInstantFinish(new IWBtnBtn(ID_BTN_FACILITY_INSTANT_FINISH,1,X_BTN_FINISH,Y_BTN_FINISH,W_BTN_FINISH,H_BTN_FINISH,this)
								{
									PARAM		= 47,
									TITLE		= MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_COMPLETE_BUTTON)	,// 完了
									CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE
								});
		}
	}

	/// <summary>
	/// 施設レベル最大の時の情報を生成します.
	/// </summary>
	protected void MakePartsFacility_MaxLevel()
	{
		// Builds the max-level facility layout: the usual header rows and the "already max level"
		// line, with no cost list, time rows or button. No window here carries
		// ID_LBL_UPDATE_END_TIME, so the timer's label update finds nothing.
		GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();

		// 施設の現在データ取得
		S_FIX_HOMEBASE_FACILITY currentData = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv(info.FACILITY_TYPE,info.FACILITY_LEVEL);
		if(currentData == null) {
			return;
		}

		string nextFacilityLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006,currentData.LEVEL);

		// 施設名作成
		string facilityName = currentData.FACILITY_NAME+ " " + nextFacilityLv; 	// 名称

		// ラベル作成
		InfoWndLbl nameLbl = new InfoWndLbl(facilityName, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityExplain = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EQUIP_EXPLAIN);	// 外見を変更するだけです
		InfoWndLbl facilityExplainLbl = new InfoWndLbl(facilityExplain, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityDescription = currentData.FACILITY_EXP;										// 説明文
		InfoWndLbl facilityDescriptionLbl = new InfoWndLbl(facilityDescription, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityEffect = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_EFFECT);			// 効果
		InfoWndLbl facilityEffectLbl = new InfoWndLbl(facilityEffect, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityNeedCost = currentData.GetEffectExplain();
		InfoWndLbl facilityNeedCostLbl = new InfoWndLbl(facilityNeedCost, DefsCol.UI, MgrSystem.FS_W16, this);

		// レベル最大の情報
		string maxLvStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_MAXLV);
		InfoWndLbl growingStatus = new InfoWndLbl(maxLvStr, DefsCol.UI, MgrSystem.FS_W16, this);

		// 水平線ウインドウ作成
		InfoWnd hrizonLineWnd1 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd2 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd3 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);

		// ウインドウサイザー作成
		m_Sizer = new WndSizer();
		// ここから縦配置
		m_Sizer.BeginVertical();
		// 施設名作成
		m_Sizer.Insert(WndLbl.CreateFunc,nameLbl);
		// 横線いれて
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd1);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 施設説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityExplainLbl);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		// 施設説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityDescriptionLbl);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_1);
		// 施設効果説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityEffectLbl);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		// 必要コスト
		m_Sizer.Insert(WndLbl.CreateFunc,facilityNeedCostLbl);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_2);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd2);
		m_Sizer.InsertVBlank(BLANK_BIG);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_BUILDING);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(BLANK_BUILDING);
		m_Sizer.Insert(WndLbl.CreateFunc, growingStatus);
		m_Sizer.EndHorizontal();
		// After the last divider the column ends without time rows; the BLANK_BIG below only adds
		// space.
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_3);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd3);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// ここで縦配置終了
		m_Sizer.EndVertical();
		// 配置
		m_Sizer.Create(X_CHILD_START,Y_CHILD_START);
	}

	/// <summary>
	/// 施設生成時に表示するパーツを生成します
	/// </summary>
	protected void MakePartsFacility()
	{
		// Builds the upgrade layout for a facility that is not under construction. The lower block
		// is decided in this order: WORKING status first, then a shortage of homebase cost, then
		// the dock level limit, and otherwise the next-level resource list.
		GVSPItemHomebaseFacilityInfo info = GetParam<GVSPItemHomebaseFacilityInfo>();

		// 施設の現在データ取得
		S_FIX_HOMEBASE_FACILITY currentData = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv(info.FACILITY_TYPE,info.FACILITY_LEVEL);
		if(currentData == null) {
			return;
		}
		// The next level is looked up with the type stored in the fixed-data record, not with the
		// parameter's type.
		E_HOMEBASE_FACILITY_TYPE type = (E_HOMEBASE_FACILITY_TYPE)currentData.TYPE;

		string nextFacilityLv = MgrGVFix.GetMes(E_SYS_MES.Train_MSG_TRAIN_RES_HEAD_006,currentData.LEVEL);

		// 施設名作成
		string facilityName = currentData.FACILITY_NAME+ " " + nextFacilityLv; 	// 名称

		// ラベル作成
		InfoWndLbl nameLbl = new InfoWndLbl(facilityName, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityExplain = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EQUIP_EXPLAIN);					// 外見を変更するだけです
		InfoWndLbl facilityExplainLbl = new InfoWndLbl(facilityExplain, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityDescription = currentData.FACILITY_EXP;										// 説明文
		InfoWndLbl facilityDescriptionLbl = new InfoWndLbl(facilityDescription, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityEffect = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FORMATION_EFFECT);		// 効果
		InfoWndLbl facilityEffectLbl = new InfoWndLbl(facilityEffect, DefsCol.UI, MgrSystem.FS_W16, this);

		string facilityNeedCost = currentData.GetEffectExplain();
		InfoWndLbl facilityNeedCostLbl = new InfoWndLbl(facilityNeedCost, DefsCol.UI, MgrSystem.FS_W16, this);

		// 施設の次のデータ取得
		S_FIX_HOMEBASE_FACILITY nextData = MgrGVFix.GetArrayHomebaseFacility().GetHomebaseFacilityByTypeAndLv(type,info.FACILITY_LEVEL+1);
		// Without next-level data, the method returns before creating the sizer.
		if(nextData == null) {
			return;
		}	
		// 次のレベルへの拡張時にかかる必要コスト取得
		int needHomebaseCost = 0;

		// 現在のレベルと次のレベルのコストを解析して使用可能コストを超えるか確認
		bool isShortCost = false;											// コスト不足でしか拡張出来ないかのチェック変数
		// The upgrade needs the cost difference to fit in the homebase's unused capacity. For
		// example, COST 3 now and 5 next means 2 is needed; with TOTAL_MAX_COST 20 and COST 19,
		// only 1 is unused, so isShortCost becomes true and the shortfall shown is 1.
		int prevNeedCost = currentData.COST;								// もともとのコスト
		int nextNeedCost = nextData.COST;									// 次のレベルのコスト
		needHomebaseCost = nextNeedCost - prevNeedCost;				// 差分を取得
		int NotUseCost =  MgrGVPlayer.HOMEBASE.TOTAL_MAX_COST - MgrGVPlayer.HOMEBASE.COST;
		if(NotUseCost < needHomebaseCost) {
			isShortCost = true;
		}
		// 施設の状態に応じて作成
		InfoWndLbl growingStatus = null;							// ラベル
		InfoWndLbl limitTime = null;								// 建設終了時間
		InfoWndLbl limitTimeNum = null;								// 建設終了時間
		List<InfoWndLbl> extendRewardLbl = new List<InfoWndLbl>();	// 拡張に必要リソースの名前
		if(info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.WORKING) {
			// 作業中
			S_FIX_HOMEBASE_RECIPE data = MgrGVFix.FindDataHomebaseRecipe(MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_RECIPE_ID);
			// WORKING shows the item produced by the homebase's factory recipe and its end time. A
			// missing recipe or result item returns before layout.
			if(data == null) {
				return;
			}

			S_FIX_ITEM item = MgrGVFix.FindDataItem(data.RESULT_ID);
			if(item == null) {
				return;
			}

			// アイテム名取得
			string itemName = item.NAME;

			// 作業中アイテム表示
			string growingStatusStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_DOING,itemName);
			growingStatus = new InfoWndLbl(growingStatusStr, DefsCol.UI, MgrSystem.FS_W16, this);

			limitTime = new InfoWndLbl(
						MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_FINISHTIME),						// 建設工事終了予定
						DefsCol.UI, MgrSystem.FS_W16, this);

			// The end time here comes from the factory recipe's WORK_END_TIME, not from the
			// parameter's UPDATE_END_DATE.
			limitTimeNum = new InfoWndLbl(ID_LBL_UPDATE_END_TIME, Util.DateToBonus(Util.StrToDate(MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME)), DefsCol.UI, MgrSystem.FS_W16, this);
		}else if(isShortCost == true) {
			// コスト不足
			int shortCost = needHomebaseCost - NotUseCost;
			string growingStatusStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EXTEND_SHORT_COST,shortCost);
			growingStatus = new InfoWndLbl(growingStatusStr, DefsCol.UI_RED, MgrSystem.FS_W16, this);
		}else{
			// 拡張必要リソース表示
			if(( true == (info.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.DOCK) ) && ( true == (info.FACILITY_LEVEL >= 5) )){
				// 艦のパーツアップの施工が5からは作業不可
				string rocedString = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_SHIPPARTS_UPGRADE_FAIL_02);
				// A DOCK at level 5 or higher gets a red "cannot upgrade" line instead of costs,
				// even when cost is sufficient.
				growingStatus = new InfoWndLbl(rocedString, DefsCol.UI_RED, MgrSystem.FS_W16, this);
			}else{
				// 建設中・建設待ち以外は次のレベルの拡張に必要な内容表示
				string statusStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_COST_NEXTLV);
				growingStatus = new InfoWndLbl(statusStr, DefsCol.UI, MgrSystem.FS_W16, this);
				// Resources and time are built only for READY and NEED_UPDATE; for any other
				// status, limitTime and limitTimeNum stay null.
				if(( true == (info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY) ) || ( true == (info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE) ) ) {
					// Facility data uses NEED_CATEGORY, NEED_ITEM_ID and NEED_COUNT as parallel
					// arrays, and category 0 is skipped as in the homebase list.
					for(int i = 0; i < nextData.NEED_CATEGORY.Length; i++) {
						int category = nextData.NEED_CATEGORY[i];
						if(category == 0) {
							continue;
						}
						int id = nextData.NEED_ITEM_ID[i];
						int num = nextData.NEED_COUNT[i];
						Color col = DefsCol.UI;
						if(MgrGVPlayer.HOMEBASE.CheckPayCost((E_REWARD_TYPE)category ,id , num) == false) {
							// 足りない場合は名前を赤にして個数を表示しない
							col = DefsCol.UI_RED;
						}

						string extendCostStr = DefsReward.GetRewardNameWithNum(category, id, num, false);
						if(category == (int)E_REWARD_TYPE.PARTS) {
							// パーツの場合は数を表示
							extendCostStr += MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_MULTI) + Util.NumToFormatedString(num);
						}

						extendRewardLbl.Add(new InfoWndLbl(extendCostStr, col, MgrSystem.FS_W16, this));
					}

					string limitTimeStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_TIME);						// 建設工事に必要な時間
					string limitTimeNumStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_ALREADY_MAXLV);
					// READY shows the next level's BUILD_TIME split into hours and minutes;
					// NEED_UPDATE shows the end date from the parameter instead.
					if(( true == (info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.READY) ) && ( true == (nextData != null) ) ) {
						int needTime = nextData.BUILD_TIME;

						int hour = needTime / 60;
						string notHourStr = needTime.ToString();
						if(hour > 0) {
							int notHour = needTime % 60;
							notHourStr = hour.ToString() + MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_HOUR) + notHour.ToString();
						}
						limitTimeNumStr = notHourStr	+ MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_MINUTE);
					}else{
						// 一回でも建設行動進んだあとなので建設終了時間を表示
						limitTimeStr = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_BUILD_FINISHTIME);
						limitTimeNumStr = Util.DateToBonus(Util.StrToDate(info.UPDATE_END_DATE));
					}
					limitTime = new InfoWndLbl(limitTimeStr, DefsCol.UI, MgrSystem.FS_W16, this);
					limitTimeNum = new InfoWndLbl(ID_LBL_UPDATE_END_TIME, limitTimeNumStr, DefsCol.UI, MgrSystem.FS_W16, this);
				}
			}
		}

		// 水平線ウインドウ作成
		InfoWnd hrizonLineWnd1 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd2 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);
		InfoWnd hrizonLineWnd3 = new InfoWnd(WIDTH_H_LINE, BLANK_NEEDCOST, this);

		// ウインドウサイザー作成
		m_Sizer = new WndSizer();
		// ここから縦配置
		m_Sizer.BeginVertical();
		// 施設名作成
		m_Sizer.Insert(WndLbl.CreateFunc,nameLbl);
		// 横線いれて
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd1);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 施設説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityExplainLbl);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		// 施設説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityDescriptionLbl);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_1);
		// 施設効果説明
		m_Sizer.Insert(WndLbl.CreateFunc,facilityEffectLbl);
		m_Sizer.InsertVBlank(BLANK_SMALL);
		// 必要コスト
		m_Sizer.Insert(WndLbl.CreateFunc,facilityNeedCostLbl);
		m_Sizer.InsertFlexVBlank(BLANK_FLEX_2);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd2);
		m_Sizer.InsertVBlank(BLANK_BIG);
			
		// 作業中・コスト不足・艦のパーツアップは拡張に必要なリソースを表示せず下記の処理を行う
		if(( true == (info.FACILITY_STATUS == GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.WORKING) ) ||
		   ( true == (isShortCost == true) ) ||
		   ( true == ( ( true == (info.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.DOCK) ) && ( true == (info.FACILITY_LEVEL >= 5) ) ) )) {
			// WORKING, a cost shortage and the dock limit all show a single status line in a
			// horizontal row. Here the indent is BLANK_NEEDCOST rather than the BLANK_BUILDING
			// used in the other layouts.
			m_Sizer.InsertFlexVBlank(BLANK_FLEX_BUILDING);
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertHBlank(BLANK_NEEDCOST);
			m_Sizer.Insert(WndLbl.CreateFunc, growingStatus);
			m_Sizer.EndHorizontal();
		} else {
			// 作業中とコスト不足以外の場合、次のレベルへの拡張に必要な情報を表示
			// 必要コスト
			m_Sizer.Insert(WndLbl.CreateFunc, growingStatus);
			m_Sizer.InsertVBlank(BLANK_BIG);
			// 拡張に必要なリソース一覧
			for(int nowLine = 0;nowLine < extendRewardLbl.Count;nowLine++) {
				m_Sizer.Insert(WndLbl.CreateFunc, extendRewardLbl[nowLine]);
				m_Sizer.InsertVBlank(BLANK_SMALL);
			}
		}

		m_Sizer.InsertFlexVBlank(BLANK_FLEX_3);
		// 横線いれておく
		m_Sizer.Insert(GVWndHLine.CreateFunc,hrizonLineWnd3);
		m_Sizer.InsertVBlank(BLANK_BIG);
		// 建設予定日時
		if(( false == (isShortCost == true) ) && ( ( false == (info.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.DOCK) ) || ( false == (info.FACILITY_LEVEL >= 5) ) ) ) {
			m_Sizer.Insert(WndLbl.CreateFunc,limitTime);
			m_Sizer.InsertVBlank(BLANK_SMALL);
			m_Sizer.Insert(WndLbl.CreateFunc,limitTimeNum);
		}
		// ここで縦配置終了
		m_Sizer.EndVertical();
		// 配置
		m_Sizer.Create(X_CHILD_START,Y_CHILD_START);
	} 

	#region Command_Func

	/// <summary>
	/// 建設中に即時完了を押下した場合のコールバック
	/// </summary>
	protected bool FUNC_BTN_INSTANT_FINISH(int _type,object _param)
	{
		// ダウンの場合
		if(_type == (int)E_COMMAND_TYPE.PRESS) {
			// ホームベース拡張中以外は失敗
			if(MgrGVPlayer.HOMEBASE.IsExtensionStatusHomebase() == false
			){
				// Only PRESS is handled: it returns true whatever the outcome, and every other
				// event type returns false. The press is ignored unless the homebase is currently
				// extending.
				return true;
			}

        	// 引数を取得（親からの引数取得はここのみ）
			GVSPItemHomebaseFacilityInfo param = GetParam<GVSPItemHomebaseFacilityInfo>();		
			if(param == null) {
				return true;
			}

			// jewel用データ作成
			int jewel = MgrGVPlayer.HOMEBASE.CalcInstantFinishJewel(param.UPDATE_END_DATE);
			// ジュエルチェック
			if(MgrGVPlayer.HOMEBASE.IsEnableInstantFinish(jewel) == false) {
				// When IsEnableInstantFinish rejects the price, the charge window is opened with
				// the difference; for example, a price of 30 jewels with 12 held asks for 18.
				int chargeNum = jewel - MgrGVPlayer.STATUS.JEWEL_TOTAL;
				GVChargeInstantFinish.Create(chargeNum);
				return true;
			}

			// YN
			string str = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_FIRM_EXTEND_FINISH_JEWEL,jewel);
			// No request is sent here. It goes out only from CB_INSTANT_FINISH_HOMEBASE_Y if the
			// player picks yes, and no callback is given for no.
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, str,DefsCol.UI,_param), CB_INSTANT_FINISH_HOMEBASE_Y, null, false, true);

			return true;
		}
		return false;
	}

	/// <summary>
	/// ホームベース即時完了OKのコールバック
	/// </summary>
	protected void CB_INSTANT_FINISH_HOMEBASE_Y(object _param)
	{
		// The homebase finish sets only the action type, whereas the facility callback also sends
		// the facility type.
		S_SEND_HOMEBASE_ACTION_DATA o_senddata = new S_SEND_HOMEBASE_ACTION_DATA();
		o_senddata.ACTION_TYPE = (byte)E_HOMEBASE_ACTION_TYPE.EXTENSION_INSTANT_FINISH;
		MgrGVProtcol.Send( E_PROTO.HOMEBASE_ACTION, o_senddata );
	}

	/// <summary>
	/// 建設中に即時完了を押下した場合のコールバック
	/// </summary>
	protected bool FUNC_BTN_FACILITY_INSTANT_FINISH(int _type,object _param)
	{
		// ダウンの場合
		if(_type == (int)E_COMMAND_TYPE.PRESS) {
        	// 引数を取得（親からの引数取得はここのみ）
			GVSPItemHomebaseFacilityInfo param = GetParam<GVSPItemHomebaseFacilityInfo>();		
			if(param == null) {
				return true;
			}
			// NONEは失敗
			if(param.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.INVALID) {
				// The facility handler refuses the homebase case (INVALID type) and any status
				// other than BUILDING, such as the NEED_UPDATE written by UpdateBuildStatus.
				return true;
			}
			// 建設中以外は失敗
			if(param.FACILITY_STATUS != GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
				return true;
			}

			// jewel用データ作成
			int jewel = MgrGVPlayer.HOMEBASE.CalcInstantFinishJewel(param.UPDATE_END_DATE);
			// ジュエルチェック
			if(MgrGVPlayer.HOMEBASE.IsEnableInstantFinish(jewel) == false) {
				int chargeNum = jewel - MgrGVPlayer.STATUS.JEWEL_TOTAL;
				GVChargeInstantFinish.Create(chargeNum);
				return true;
			}

			// YN
			string str = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_HOMEBASE_EQUIP_EXTEND_FINISH_JEWEL,jewel);
			// Same pricing and charge flow as the homebase handler, with the facility confirmation
			// text; a yes leads to CB_FACILITY_INSTANT_FINISH_HOMEBASE_Y.
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, str,DefsCol.UI,_param), CB_FACILITY_INSTANT_FINISH_HOMEBASE_Y, null, false, true);

			return true;
		}
		return false;
	}

	/// <summary>
	/// ホームベース即時完了OKのコールバック
	/// </summary>
	protected void CB_FACILITY_INSTANT_FINISH_HOMEBASE_Y(object _param)
	{
		S_SEND_HOMEBASE_ACTION_DATA o_senddata = new S_SEND_HOMEBASE_ACTION_DATA();
		o_senddata.ACTION_TYPE = (byte)E_HOMEBASE_ACTION_TYPE.FACILITY_LV_UP_INSTANT_FINISH;
		// The facility type stored in OnCreate is sent as a one-byte sub-type array; the cast
		// keeps only the low 8 bits of the enum value.
		byte[] _work = {(byte)m_eType};
		o_senddata.ACTION_SUB_TYPE = _work;// 施設のタイプ
		MgrGVProtcol.Send( E_PROTO.HOMEBASE_ACTION, o_senddata );
	}

	/// <summary>
	/// 建設状態を更新
	/// </summary>
	protected void UpdateBuildStatus()
	{

    	// 引数を取得（親からの引数取得はここのみ）
		GVSPItemHomebaseFacilityInfo param = GetParam<GVSPItemHomebaseFacilityInfo>();		
		// Runs from the InvokeRepeating timer started in OnCreate, and acts only while the status
		// is BUILDING.
		if(param == null) {
			return;
		}

		// 時間更新関数なので建設中以外のときは図る必要なし
		if(param.FACILITY_STATUS != GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.BUILDING) {
			return;
		}

		// DateTime.Parse throws FormatException if UPDATE_END_DATE is not a parsable date. The
		// result is compared with the server's clock, not the device's.
		DateTime buildEndTime = DateTime.Parse(param.UPDATE_END_DATE);
		// Acts once the end date is strictly earlier than server time; for example, an end of
		// 12:00:00 is acted on by the first tick after that moment. Once the NEED_UPDATE written
		// here is read back on a later tick, the status check above stops this block from
		// repeating.
		if(buildEndTime < MgrGVPlayer.SYSTEM.SERVER_TIME) {
			// 建設完了時間を超過しているのでデータの状態を変更
			param.FACILITY_STATUS = GVSPItemHomebaseFacilityInfo.E_FACILITY_STATUS.NEED_UPDATE;
			// 即完了ボタンを無効化
			WndBase btn = MgrWnd.Find(ID_BTN_FACILITY_INSTANT_FINISH);
			// The homebase and facility panels use different button IDs, so an INVALID type
			// selects the homebase one; the null check covers layouts that built no button.
			if(param.FACILITY_TYPE == E_HOMEBASE_FACILITY_TYPE.INVALID) {
				btn = MgrWnd.Find(ID_BTN_INSTANT_FINISH);
			}
			if(btn != null) {
				btn.SetEnable(false,true);
			}

			// 「建設工事終了予定」を「完了待ち」に変更するために更新
			WndLbl lbl = MgrWnd.Find(ID_LBL_UPDATE_END_TIME) as WndLbl;
			// The completion text is appended to the end-time label's current text. Layouts
			// without that label, such as max level or cost shortage, are skipped by this check.
			if(null != lbl) {
				StringBuilder str = new StringBuilder();
				str.Append(lbl.GetText());
				str.Append(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_COMPLETE_BUTTON));						// 完了
				lbl.SetText(str.ToString());
			}

			// Posts UPDATE_BUILD_STATUS, with no parameter, to this panel's own ID, after the
			// local status, button and label have already been changed.
			PostCommand(ID, (int)E_COM.UPDATE_BUILD_STATUS, null);
		}
	}

	#endregion
}
