/*
 * Builds a panel that shows the player's current status values in edit boxes, lets them be
 * changed, and sends them to the server with the EDIT_PLAYER_DATA protocol. OnCreate creates the
 * labels, edit boxes, buttons and a check box, lays them out with a WndSizer, and registers
 * handlers against the control IDs held in the instance fields. The update handler reads the
 * boxes, turns several of them into differences from the current status and sends the packet. Its
 * success callback writes the returned values back into MgrGVPlayer's status, ship list and fleet.
 * The lookup buttons only resolve an entered ID against MgrGVFix data and show the result in a
 * label.
 */
using UnityEngine;
using System;
using System.IO;

// デバック用ステータス変更
public class GVMDChildEditPlayerStatus : GVMDChildEditBase
{
	private const int W_EDIT = 100;
	private const int H_EDIT = 36;
	private const int W_EDIT_SHORT = 80;
	private const int W_BTN = 80;
	private const int H_BTN = 36;
	/// <summary>
	/// Each ID field calls MgrWnd.GetNewWindowID once when the instance is built, so every panel
	/// instance owns its own set of IDs. The same values are used to create the controls, to
	/// register commands, and to find the controls again with MgrWnd.Find and the edit-value
	/// helpers.
	/// </summary>
	private int ID_EDIT_WATER = MgrWnd.GetNewWindowID();
	private int ID_EDIT_FOOD = MgrWnd.GetNewWindowID();
	private int ID_EDIT_GOLD = MgrWnd.GetNewWindowID();
	private int ID_EDIT_SILVER = MgrWnd.GetNewWindowID();
	private int ID_EDIT_FAME = MgrWnd.GetNewWindowID();
	private int ID_EDIT_LOTPOINT = MgrWnd.GetNewWindowID();
	private int ID_EDIT_DIGPOINT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// These boxes hold IDs or counts that go into the update packet. Except for the port box,
	/// their text is not taken from the current status.
	/// </summary>
	private int ID_EDIT_MATERIAL = MgrWnd.GetNewWindowID();
	private int ID_EDIT_MORAL = MgrWnd.GetNewWindowID();
	private int ID_EDIT_BLUEPRINT = MgrWnd.GetNewWindowID();
	private int ID_EDIT_SEAMAP = MgrWnd.GetNewWindowID();
	private int ID_EDIT_PORT = MgrWnd.GetNewWindowID();
	private int ID_EDIT_SHIP_PARTS = MgrWnd.GetNewWindowID();
	private int ID_EDIT_ITEM = MgrWnd.GetNewWindowID();
	private int ID_EDIT_ITEM_NUM = MgrWnd.GetNewWindowID();
	private int ID_EDIT_DANGER_CHART = MgrWnd.GetNewWindowID();
	private int ID_EDIT_DANGER_VALUE = MgrWnd.GetNewWindowID();

	// ブループリント
	private int ID_BTN_BLUEPRINT = MgrWnd.GetNewWindowID();

	// 海図
	private int ID_BTN_SEAMAP = MgrWnd.GetNewWindowID();
	
	// 港
	private int ID_BTN_PORT = MgrWnd.GetNewWindowID();
	
	// 船舶装備
	private int ID_BTN_SHIP_PARTS = MgrWnd.GetNewWindowID();
	
	// アイテム
	private int ID_BTN_ITEM = MgrWnd.GetNewWindowID();
	
	// ログイン初期化
	private int ID_BTN_LOGIN_INIT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Commands are registered for ID_BTN_MAX, ID_BTN_GET_SVR_TIME and ID_BTN_LOGIN_INIT, but of
	/// the three, OnCreate creates only the control for ID_BTN_MAX. The other two handlers run only
	/// if a control with that ID reaches this panel's command dispatch.
	/// </summary>
	private int ID_BTN_MAX = MgrWnd.GetNewWindowID();
	private int ID_BTN_GET_SVR_TIME = MgrWnd.GetNewWindowID ();
	private int ID_BTN_ANIME_SKIP = MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Target labels for the lookup buttons. They start with empty text and are filled through
	/// SetTextToLabel.
	/// </summary>
	private int ID_LBL_BLUEPRINT = MgrWnd.GetNewWindowID();
	private int ID_LBL_SEAMAP = MgrWnd.GetNewWindowID();
	private int ID_LBL_PORT = MgrWnd.GetNewWindowID();
	private int ID_LBL_SHIP_PARTS = MgrWnd.GetNewWindowID();
	private int ID_LBL_ITEM = MgrWnd.GetNewWindowID();
	private int ID_LBL_LOGIN_INIT = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID_WND_UPDATE is the button created after the sizer. ID_EDIT_COMMAND is a free-text box
	/// whose text is sent as EDIT_COMMAND.
	/// </summary>
	private int ID_WND_UPDATE = MgrWnd.GetNewWindowID();
	private int ID_EDIT_COMMAND = MgrWnd.GetNewWindowID();
	private int ID_CHECK_BTL_DEBUG_SHOW = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Gaps between groups and rows in sizer units. X_BLANK is also used as the origin passed to
	/// m_Sizer.Create.
	/// </summary>
	private const int X_BLANK = 20;
	private const int Y_BLANK = 5;
	
	/// <summary>
	/// Toggled by FUNC_BTN_LOGIN_INIT and sent as 1 or 0 in EDIT_LOGIN_INIT on every update. It
	/// stays set after a send until toggled again.
	/// </summary>
	private bool m_bLoginInit = false;
	
	public GVMDChildEditPlayerStatus() : base()
	{
		
	}
	
	/// <summary>
	/// Start and Update only forward to the base class, so all per-frame behaviour comes from
	/// GVMDChildEditBase.
	/// </summary>
	private void Start()
	{
		base.Start();
	}
	
	// 毎フレーム
	private void Update()
	{
		base.Update();
	}
	
	// ウインドの作成
	public override void OnCreate()
	{
		// Every status edit box is seeded from this snapshot or from MgrGVPlayer.FLEET when the
		// window is created. The boxes do not refresh later unless their text is set again.
		S_INFO_STATUS info_status = MgrGVPlayer.STATUS;
		
		// 設定項目の作成
		// 行動力
		InfoWndLbl LBL_WATER = new InfoWndLbl("行動力",
			DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);

		// 食材
		InfoWndLbl LBL_FOOD = new InfoWndLbl("食糧",
			DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);
		
		// ゴールド
		InfoWndLbl LBL_GOLD = new InfoWndLbl("ジュエル",
			DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);

		// シルバー
		InfoWndLbl LBL_SILVER = new InfoWndLbl("金貨",
			DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);

		// 名声
		InfoWndLbl LBL_FAME = new InfoWndLbl("　名声",
			DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);

		// 海運ポイント
		InfoWndLbl LBL_LOTPOINT = new InfoWndLbl("ＮＰ",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);

		// 発掘ポイント
		InfoWndLbl LBL_DIGPOINT = new InfoWndLbl("発掘Pt",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);

		// 資材
		InfoWndLbl LBL_MATERIAL = new InfoWndLbl("　資材",
			DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);

		// 士気
		InfoWndLbl LBL_MORALE = new InfoWndLbl("　　士気",
			DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);

		// ブループリント
		InfoWndLbl LBL_BLUEPRINT = new InfoWndLbl("設計図入手 　ID:",
			DefsCol.UI, MX, MY, MgrSystem.FS_W16, this);
		
		// 港ID
		InfoWndLbl LBL_POINT = new InfoWndLbl("港移動　　 　ID:",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);
		
		// 海図ID
		InfoWndLbl LBL_SEAMAP = new InfoWndLbl("海図入手　 　ID:",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);
		
		// 船舶装備ID
		InfoWndLbl LBL_SHIP_PARTS = new InfoWndLbl("船装備入手 　ID:",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);
		
		// アイテムID
		InfoWndLbl LBL_ITEM = new InfoWndLbl("消費アイテム ID:",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);
		
		// アイテム数
		InfoWndLbl LBL_ITEM_NUM = new InfoWndLbl("個数:",
			DefsCol.Get( E_COL.BLACK), MX, MX, MgrSystem.FS_W16, this);
		
		InfoWndLbl LBL_COMMAND = new InfoWndLbl("コマンド",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);
		
		// 海図ID
		InfoWndLbl LBL_DANGER_CHART = new InfoWndLbl("海図ID",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);
		
		// 危険度
		InfoWndLbl LBL_DANGER_VALUE = new InfoWndLbl("の危険度:",
			DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);
		
		
		InfoWndLbl LBL_WATCH_BTL_DEBUG = new InfoWndLbl ("戦闘デバックを見る：",
		                                                 DefsCol.UI, MX, MX, MgrSystem.FS_W16, this);
		
		// 行動力
		InfoWnd EDIT_WATER = new InfoWnd(ID_EDIT_WATER, 90, H_EDIT, this);
		// Water, food, fame and morale are later sent as absolute values. Gold, silver, lottery,
		// dig and material are sent as differences, so what is shown here is the base the player
		// edits from.
		EDIT_WATER.PARAM = new ChildParamEdit(MgrSystem.FS_W16,
			info_status.WATER.ToString(), 6, -2);

		// 食料
		InfoWnd EDIT_FOOD = new InfoWnd(ID_EDIT_FOOD, 90, H_EDIT, this);
		EDIT_FOOD.PARAM = new ChildParamEdit(MgrSystem.FS_W16, 
			info_status.FOOD.ToString(), 6, -2);
		
		// ゴールド
		InfoWnd EDIT_GOLD = new InfoWnd(ID_EDIT_GOLD, W_EDIT, H_EDIT, this);
		// This box starts from JEWEL_FREE, while FUNC_SYNC_EDIT_DATA subtracts JEWEL_TOTAL from
		// it. For example, if free is 300 and total is 500, leaving the box unchanged sends 300 −
		// 500 = −200.
		EDIT_GOLD.PARAM = new ChildParamEdit(MgrSystem.FS_W16, 
			info_status.JEWEL_FREE.ToString(), 6, -2);

		// シルバー
		InfoWnd EDIT_SILVER = new InfoWnd(ID_EDIT_SILVER, 120, H_EDIT, this);
		EDIT_SILVER.PARAM = new ChildParamEdit(MgrSystem.FS_W16, 
			info_status.SILVER.ToString(), 6, -2);

		// 名声
		InfoWnd EDIT_FAME = new InfoWnd(ID_EDIT_FAME, W_EDIT, H_EDIT, this);
		EDIT_FAME.PARAM = new ChildParamEdit(MgrSystem.FS_W16, 
			info_status.EXP.ToString(), 6, -2);
		
		// 海運ポイント
		InfoWnd EDIT_LOTPOINT = new InfoWnd(ID_EDIT_LOTPOINT, 90, H_EDIT, this);
		EDIT_LOTPOINT.PARAM = new ChildParamEdit(MgrSystem.FS_W16, 
			info_status.LOTTERY_POINT.ToString(), 6, -2);
		
		// 発掘ポイント
		InfoWnd EDIT_DIGPOINT = new InfoWnd(ID_EDIT_DIGPOINT, W_EDIT, H_EDIT, this);
		EDIT_DIGPOINT.PARAM = new ChildParamEdit(MgrSystem.FS_W16, 
			info_status.DIG_POINT.ToString(), 6, -2);
		
		// 資材
		InfoWnd EDIT_MATERIAL = new InfoWnd(ID_EDIT_MATERIAL, 90, H_EDIT, this);
		EDIT_MATERIAL.PARAM = new ChildParamEdit(MgrSystem.FS_W16, 
			info_status.MATERIAL_SHIP.ToString(), 6, -2);
		
		// 士気
		InfoWnd EDIT_MORALE = new InfoWnd(ID_EDIT_MORAL, W_EDIT, H_EDIT, this);
		// Morale is read from the fleet's CREW_QUALITY rather than from info_status, and it is
		// later read back as a byte.
		EDIT_MORALE.PARAM = new ChildParamEdit(MgrSystem.FS_W16,
			MgrGVPlayer.FLEET.CREW_QUALITY.ToString(), 6, -2);

		// ブループリント
		InfoWnd EDIT_BLUEPRINT = new InfoWnd(ID_EDIT_BLUEPRINT, W_BTN, H_EDIT, this);
		// Starts at "0". An unchanged box therefore sends blueprint ID 0 with every update.
		EDIT_BLUEPRINT.PARAM = new ChildParamEdit(MgrSystem.FS_W16, "0", 6, -2);
		
		// 設計図を入手
		InfoWndLblBtn BTN_BLUEPRINT = new InfoWndLblBtn(ID_BTN_BLUEPRINT, "詳細",
			DefsCol.UI, W_BTN, H_EDIT, this);
		InfoWndLbl LBL_BLUEPRINT_INFO = new InfoWndLbl(ID_LBL_BLUEPRINT, string.Empty,
			DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 海図ID
		InfoWnd EDIT_DANGER_CHART = new InfoWnd(ID_EDIT_DANGER_CHART, W_BTN, H_EDIT, this);
		EDIT_DANGER_CHART.PARAM = new ChildParamEdit(MgrSystem.FS_W16, "0", 6, -2);
		
		// 危険度
		InfoWnd EDIT_DANGER_VALUE = new InfoWnd(ID_EDIT_DANGER_VALUE, W_BTN, H_EDIT, this);
		EDIT_DANGER_VALUE.PARAM = new ChildParamEdit(MgrSystem.FS_W16, "0", 6, -2);

		// 港を移動
		InfoWnd EDIT_PORT = new InfoWnd(ID_EDIT_PORT, W_BTN, H_EDIT, this);
		// The port box is the only ID box seeded from live data: the fleet's current POINT_ID.
		EDIT_PORT.PARAM = new ChildParamEdit(MgrSystem.FS_W16,
			MgrGVPlayer.FLEET.POINT_ID.ToString(), 6, -2);
		
		InfoWndLblBtn BTN_PORT = new InfoWndLblBtn(ID_BTN_PORT, "詳細",
			DefsCol.UI, W_BTN, H_EDIT, this);
		InfoWndLbl LBL_PORT = new InfoWndLbl(ID_LBL_PORT, string.Empty,
			DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 海図を入手
		InfoWnd EDIT_SEAMAP = new InfoWnd(ID_EDIT_SEAMAP, W_BTN, H_EDIT, this);
		EDIT_SEAMAP.PARAM = new ChildParamEdit(MgrSystem.FS_W16, "0", 6, -2);
		
		InfoWndLblBtn BTN_SEAMAP = new InfoWndLblBtn(ID_BTN_SEAMAP, "詳細",
			DefsCol.UI, W_BTN, H_EDIT, this);
		InfoWndLbl LBL_SEAMAP_INFO = new InfoWndLbl(ID_LBL_SEAMAP, string.Empty,
			DefsCol.UI, MgrSystem.FS_W16, this);
		
		// 船舶装備を入手
		InfoWnd EDIT_SHIP_PARTS = new InfoWnd(ID_EDIT_SHIP_PARTS, W_BTN, H_EDIT, this);
		EDIT_SHIP_PARTS.PARAM = new ChildParamEdit(MgrSystem.FS_W16, "0", 6, -2);
		
		InfoWndLblBtn BTN_SHIP_PARTS = new InfoWndLblBtn(ID_BTN_SHIP_PARTS, "詳細",
			DefsCol.UI, W_BTN, H_EDIT, this);
		InfoWndLbl LBL_SHIP_PARTS_INFO = new InfoWndLbl(ID_LBL_SHIP_PARTS, string.Empty,
			DefsCol.UI, MgrSystem.FS_W16, this);
		
		// アイテムを入手
		InfoWnd EDIT_ITEM = new InfoWnd(ID_EDIT_ITEM, W_BTN, H_EDIT, this);
		EDIT_ITEM.PARAM = new ChildParamEdit(MgrSystem.FS_W16, "0", 6, -2);
		InfoWnd EDIT_NUM = new InfoWnd(ID_EDIT_ITEM_NUM, W_BTN, H_EDIT, this);
		// The item count defaults to "1", while the item ID box defaults to "0".
		EDIT_NUM.PARAM = new ChildParamEdit(MgrSystem.FS_W16, "1", 6, -2);
		
		InfoWndLblBtn BTN_ITEM = new InfoWndLblBtn(ID_BTN_ITEM, "詳細",
			DefsCol.UI, W_BTN, H_EDIT, this);
		InfoWndLbl LBL_ITEM_INFO = new InfoWndLbl(ID_LBL_ITEM, string.Empty,
			DefsCol.UI, MgrSystem.FS_W16, this);
		
		// コマンド
		InfoWnd EDIT_COMMAND = new InfoWnd(ID_EDIT_COMMAND, W_BTN*5, H_EDIT, this);
		EDIT_COMMAND.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, 6, -2);
		
		// 戦闘デバック
		InfoWnd CHK_BTL_DEBUG_SHOW = new InfoWnd (ID_CHECK_BTL_DEBUG_SHOW,
		                                          36,
		                                          H_EDIT,
		                                          this);

		// 全MAX
		InfoWndLblBtn BTN_MAX = new InfoWndLblBtn(ID_BTN_MAX, "全MAX",
			DefsCol.UI, W_BTN*3/2, H_EDIT*4/3, this);
		
		// A new sizer is built on each OnCreate call. Each Begin call must be closed by the
		// matching End call before Create is called.
		m_Sizer = new WndSizer();
		
		// One vertical stack of horizontal rows. Controls are placed in the order they are
		// inserted, left to right within a row.
		m_Sizer.BeginVertical();
		{
			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_FOOD);
				m_Sizer.Insert(ChildEdit.CreateFunc, EDIT_FOOD);
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_WATER);
				m_Sizer.Insert(ChildEdit.CreateFunc, EDIT_WATER);
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_FAME);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_FAME);
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_GOLD);
				m_Sizer.Insert(ChildEdit.CreateFunc, EDIT_GOLD);
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_SILVER);
				m_Sizer.Insert(ChildEdit.CreateFunc, EDIT_SILVER);
			}
			m_Sizer.EndHorizontal();

			m_Sizer.InsertVBlank(5);

			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_LOTPOINT);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_LOTPOINT);
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_MATERIAL);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_MATERIAL);
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_DIGPOINT);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_DIGPOINT);
				m_Sizer.InsertHBlank(X_BLANK);
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_MORALE);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_MORALE);
				m_Sizer.InsertHBlank(X_BLANK);
				// 全MAX
				m_Sizer.Insert(WndLblBtn.CreateFunc, BTN_MAX);
			}
			m_Sizer.EndHorizontal();

			m_Sizer.InsertVBlank(15);

			m_Sizer.BeginHorizontal();
			{
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_DANGER_CHART);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_DANGER_CHART);
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_DANGER_VALUE);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_DANGER_VALUE);
				
				// The flexible blank sits between the danger-value controls and the battle-debug
				// check box, filling the space on that row.
				m_Sizer.InsertFlexHBlank (350);
				
				m_Sizer.Insert (WndLbl.CreateFunc, LBL_WATCH_BTL_DEBUG);
				m_Sizer.Insert (GVWndCheck.CreateFunc, CHK_BTL_DEBUG_SHOW);
				
			} m_Sizer.EndHorizontal();
				
			m_Sizer.InsertVBlank(15);
			
			m_Sizer.BeginHorizontal(); {
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_COMMAND);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_COMMAND);
			} m_Sizer.EndHorizontal();
				
			m_Sizer.InsertVBlank(5);
				
			m_Sizer.BeginHorizontal(); {
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_BLUEPRINT);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_BLUEPRINT);
				m_Sizer.Insert(WndLblBtn.CreateFunc, BTN_BLUEPRINT);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_BLUEPRINT_INFO);
				m_Sizer.InsertFlexHBlank(350);
			} m_Sizer.EndHorizontal();
				
			m_Sizer.InsertVBlank(5);
				
			m_Sizer.BeginHorizontal(); {
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_POINT);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_PORT);
				m_Sizer.Insert(WndLblBtn.CreateFunc, BTN_PORT);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_PORT);
			} m_Sizer.EndHorizontal();
				
			m_Sizer.InsertVBlank(5);
				
			m_Sizer.BeginHorizontal(); {
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_SEAMAP);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_SEAMAP);
				m_Sizer.Insert(WndLblBtn.CreateFunc, BTN_SEAMAP);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_SEAMAP_INFO);
			} m_Sizer.EndHorizontal();
				
			m_Sizer.InsertVBlank(5);
				
			m_Sizer.BeginHorizontal(); {
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_SHIP_PARTS);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_SHIP_PARTS);
				m_Sizer.Insert(WndLblBtn.CreateFunc, BTN_SHIP_PARTS);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_SHIP_PARTS_INFO);
			} m_Sizer.EndHorizontal();
				
			m_Sizer.InsertVBlank(5);

			m_Sizer.BeginHorizontal(); {
				m_Sizer.Insert(MgrWnd.CreateLbl, LBL_ITEM);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_ITEM);
				m_Sizer.Insert(WndLblBtn.CreateFunc, BTN_ITEM);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_ITEM_INFO);
			} m_Sizer.EndHorizontal();

			// This row is indented by 115 so the count box sits under the item row. No vertical
			// blank separates it from the item row.
			m_Sizer.BeginHorizontal(); {
				m_Sizer.InsertHBlank(115);
				m_Sizer.Insert(WndLbl.CreateFunc, LBL_ITEM_NUM);
				m_Sizer.Insert(MgrWnd.CreateEdit, EDIT_NUM);
			} m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();

		// Create is called only after all rows are inserted, using X_BLANK for both coordinates.
		// MgrWnd.Find calls and edit-value reads depend on these controls existing.
		m_Sizer.Create(X_BLANK, X_BLANK);

		// 更新ボタン (the other edit panels' button; FUNC_SYNC_EDIT_DATA is registered on it below)
		WndLblBtn.CreateFunc(new InfoWndLblBtnRB(ID_WND_UPDATE, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RENEWAL), DefsCol.UI, 10, 10, 100, 50, this));

		// The check box is looked up only after m_Sizer.Create, which is the point where it
		// exists. The branch taken when it is found does nothing.
		GVWndCheck check = MgrWnd.Find (ID_CHECK_BTL_DEBUG_SHOW) as GVWndCheck;
		if (check != null) {
		}
		
		// ウインドのコマンドを登録
		RegCommand(ID_WND_UPDATE, FUNC_SYNC_EDIT_DATA);
		// Each lookup handler is registered on its button ID, not on the edit box. Typing in a box
		// does nothing until the button's command arrives.
		RegCommand(ID_BTN_BLUEPRINT, FUNC_BTN_BLUEPRINT);
		RegCommand(ID_BTN_SEAMAP, FUNC_BTN_SEAMAP);
		RegCommand(ID_BTN_PORT, FUNC_BTN_PORT);
		RegCommand(ID_BTN_SHIP_PARTS, FUNC_BTN_SHIP_PARTS);
		RegCommand(ID_BTN_ITEM, FUNC_BTN_ITEM);
		RegCommand(ID_BTN_LOGIN_INIT, FUNC_BTN_LOGIN_INIT);
		RegCommand(ID_BTN_MAX, FUNC_BTN_MAX);
		RegCommand(ID_BTN_GET_SVR_TIME, this.FUNC_GET_SVR_TIME);
		RegCommand (ID_CHECK_BTL_DEBUG_SHOW, FUNC_CHECK_SHOW_BTLWND);
				
		// base.OnCreate runs last, after the controls and command registrations are in place.
		base.OnCreate();
	}
	
	/// <summary>
	/// Fixed panel size, independent of the layout built in OnCreate.
	/// </summary>
	public static int CalcWidth()
	{
		return 920;
	}
	
	public static int CalcHeight()
	{
		return 400;
	}

	// ステータス更新
	protected bool FUNC_SYNC_EDIT_DATA(int _type, object _param)
	{
		// Only the COMMAND event type builds and sends the packet. Any other type returns true
		// without doing anything.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			S_SEND_EDIT_PLAYER_DATA_DATA data = new S_SEND_EDIT_PLAYER_DATA_DATA();
			
			// Each value goes through the helper matching its packet field's width: ushort, byte
			// or int.
			data.EDIT_WATER = GetEditValueUshort(ID_EDIT_WATER);
			data.EDIT_FOOD = GetEditValueByte(ID_EDIT_FOOD);
			// The difference from the current status is sent. For example, if silver is 1000 and
			// the box says 1500, EDIT_SILVER is 500.
			data.EDIT_GOLD = GetEditValueInt(ID_EDIT_GOLD) - MgrGVPlayer.STATUS.JEWEL_TOTAL;
			data.EDIT_SILVER = GetEditValueInt(ID_EDIT_SILVER) - MgrGVPlayer.STATUS.SILVER;
			data.EDIT_FAME = GetEditValueInt(ID_EDIT_FAME);
			data.EDIT_LOTTERY_POINT = GetEditValueInt(ID_EDIT_LOTPOINT) - MgrGVPlayer.STATUS.LOTTERY_POINT;
			data.EDIT_DIG_POINT = GetEditValueInt(ID_EDIT_DIGPOINT) - MgrGVPlayer.STATUS.DIG_POINT;
			data.EDIT_MORAL = GetEditValueByte(ID_EDIT_MORAL);
			data.EDIT_MATERIAL_SHIP = GetEditValueInt (ID_EDIT_MATERIAL) - MgrGVPlayer.STATUS.MATERIAL_SHIP;
			
			data.EDIT_BLUEPRINT_ID = GetEditValueUshort(ID_EDIT_BLUEPRINT);
			data.EDIT_POINT_ID = GetEditValueInt(ID_EDIT_PORT);
			data.EDIT_SHIP_PARTS_ID = GetEditValueUshort(ID_EDIT_SHIP_PARTS);
			data.EDIT_ITEM_ID = GetEditValueUshort(ID_EDIT_ITEM);
			data.EDIT_ITEM_NUM = GetEditValueUshort(ID_EDIT_ITEM_NUM);
			// Converts the toggle flag to the byte form the packet expects.
			data.EDIT_LOGIN_INIT = (byte)(m_bLoginInit ? 1 : 0);
			
			// A two-element array: index 0 is the chart ID and index 1 is the danger value from
			// the boxes beside it.
			data.EDIT_DANGER = new ushort[2];
			data.EDIT_DANGER[0] = GetEditValueUshort(ID_EDIT_DANGER_CHART);
			data.EDIT_DANGER[1] = GetEditValueUshort(ID_EDIT_DANGER_VALUE);
			
			// The sea-map box holds a chart ID. It is resolved locally, and the chart's SEAMAP_ID
			// and IDENTIFY are sent as bytes. If the ID is not found, neither field is set here.
			S_FIX_CHART map_data = MgrGVFix.FindDataChart(GetEditValueInt(ID_EDIT_SEAMAP));
			if (map_data != null)
			{
				data.EDIT_SEAMAP_ID = (byte)map_data.SEAMAP_ID;
				data.EDIT_SEAMAP_IDENTIFY = (byte)map_data.IDENTIFY;
			}
			
			// OnSubmit is called before TEXT is read, so the text currently in the box is what
			// gets sent.
			ChildEdit edit_command = MgrWnd.Find(ID_EDIT_COMMAND) as ChildEdit;
			if (edit_command != null)
			{
				edit_command.OnSubmit();

				data.EDIT_COMMAND = edit_command.TEXT;
			}

			// IndexOf == 0 means the command starts with "track del". The local tracking data is
			// deleted first, then a space and the platform string are appended. For example,
			// "track del" becomes "track del " plus the platform.
			if (data.EDIT_COMMAND.IndexOf ("track del") == 0) {
				MgrGVPlayer.SYSTEM.DeleteTrackingData();

				data.EDIT_COMMAND = data.EDIT_COMMAND + " " + MgrGVApp.GetPlatform();
			}

			// The callbacks are registered again just before each Send. Success goes to
			// CB_EDIT_DATA_S and failure to CB_EDIT_DATA_E.
			MgrGVProtcol.RegCallBack(E_PROTO.EDIT_PLAYER_DATA,
				CB_EDIT_DATA_S, CB_EDIT_DATA_E);
			
			MgrGVProtcol.Send(E_PROTO.EDIT_PLAYER_DATA, data);
		}
		
		return true;
	}

	// ブループリント
	protected bool FUNC_BTN_BLUEPRINT(int _type, object _param)
	{
		// Returns false when no blueprint has the entered ID, leaving the label's previous text
		// unchanged. Otherwise the label shows "ID:" followed by the ship name and rank name.
		S_FIX_BLUE_PRINT data = MgrGVFix.FindDataBluePrint(GetEditValueInt(ID_EDIT_BLUEPRINT));
		if(data == null)
		{
			return false;
		}
		
		// The result has the form "ID:nameRank", with no separator between the name and the rank.
		string str = string.Format("{0}:{1}{2}", data.ID, data.GetShipName(), data.RANK_NAME);
		
		SetTextToLabel(ID_LBL_BLUEPRINT, str);
		
		return true;
	}
	
	// 海図
	protected bool FUNC_BTN_SEAMAP(int _type, object _param)
	{
		// The sea-map lookup has two steps: box ID → chart, then chart.SEAMAP_ID → sea. A miss at
		// either step returns false without touching the label.
		S_FIX_CHART chart = MgrGVFix.FindDataChart(GetEditValueInt(ID_EDIT_SEAMAP));
		if(chart == null)
		{
			return false;
		}
		
		// The label combines the chart ID, the sea's NAME and the chart's IDENTIFY value.
		S_FIX_SEA data = MgrGVFix.FindDataSea(chart.SEAMAP_ID);
		if(data == null)
		{
			return false;
		}
		
		string str = string.Format("{0}:{1}{2}", chart.ID, data.NAME, chart.IDENTIFY);
		
		SetTextToLabel(ID_LBL_SEAMAP, str);
		
		return true;
	}
	
	// 港
	protected bool FUNC_BTN_PORT(int _type, object _param)
	{
		// Only looks up and displays the entered port. The move itself is sent as EDIT_POINT_ID by
		// the update handler.
		S_FIX_POINT data = MgrGVFix.FindDataPoint(GetEditValueInt(ID_EDIT_PORT));
		if(data == null)
		{
			return false;
		}
		
		string str = string.Format("{0}:{1}", data.ID, data.GetBaseName());
		
		SetTextToLabel(ID_LBL_PORT, str);
		
		return true;
	}
	
	// 船舶装備
	protected bool FUNC_BTN_SHIP_PARTS(int _type, object _param)
	{
		S_FIX_SHIP_PARTS data = MgrGVFix.FindDataShipParts(GetEditValueInt(ID_EDIT_SHIP_PARTS));
		if(data == null)
		{
			return false;
		}
		
		string str = string.Format("{0}:{1}", data.ID, data.NAME);
		
		SetTextToLabel(ID_LBL_SHIP_PARTS, str);
		
		return true;
	}
	
	// アイテム
	protected bool FUNC_BTN_ITEM(int _type, object _param)
	{
		S_FIX_ITEM data = MgrGVFix.FindDataItem(GetEditValueInt(ID_EDIT_ITEM));
		if(data == null)
		{
			return false;
		}
		
		string str = string.Format("{0}:{1}", data.ID, data.NAME);
		
		SetTextToLabel(ID_LBL_ITEM, str);
		
		return true;
	}

	// 全MAX
	protected bool FUNC_BTN_MAX(int _type, object _param)
	{
		// Fills the boxes as text only. Nothing reaches the server until the update button's
		// handler reads and sends them.
		SetTextToEdit(ID_EDIT_FOOD, 50.ToString());
		SetTextToEdit(ID_EDIT_WATER, "178");
		SetTextToEdit(ID_EDIT_GOLD, 65535.ToString());
		SetTextToEdit(ID_EDIT_SILVER, 9999999.ToString());
		SetTextToEdit(ID_EDIT_FAME, 107130.ToString());
		SetTextToEdit(ID_EDIT_LOTPOINT, 50000.ToString());
		SetTextToEdit(ID_EDIT_DIGPOINT, 180.ToString());
		// Material is the only value filled from live data, here the status's MATERIAL_SHIP_MAX,
		// instead of a literal.
		SetTextToEdit(ID_EDIT_MATERIAL, MgrGVPlayer.STATUS.MATERIAL_SHIP_MAX.ToString());
		SetTextToEdit(ID_EDIT_MORAL, 100.ToString());
		
		return true;
	}

	protected bool FUNC_GET_SVR_TIME(int _type, object _param) {
		// Sends an empty JSONPack. No error callback is registered for this request.
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {
			MgrGVProtcol.RegCallBack (E_PROTO.EDIT_GET_SERVER_TIME,
			                         CB_GET_SERVER_TIME_S, null);
			MgrGVProtcol.Send (E_PROTO.EDIT_GET_SERVER_TIME, new JSONPack());
		}

		return true;
	}

	// ログイン初期化
	protected bool FUNC_BTN_LOGIN_INIT(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Each command flips the flag, so pressing twice returns it to off.
			m_bLoginInit = !m_bLoginInit;
			
			// The old notice label is always destroyed first and recreated only when the flag is
			// on. Turning the flag off therefore leaves no notice.
			MgrWnd.FindDestroy(ID_LBL_LOGIN_INIT);
			
			if(m_bLoginInit)
			{
				InfoWndLblRB LBL_LOGIN_INIT = new InfoWndLblRB(ID_LBL_LOGIN_INIT, "更新ボタンを押すと\n"
					+ "ログインボーナスを初期化します",
					DefsCol.UI_RED, 170, 105, MgrSystem.FS_W14, this);
				
				MgrWnd.CreateLbl(LBL_LOGIN_INIT);
			}
		}
		
		return true;
	}

	// 入力ステータス更新確認(コールバック)
	protected void FUNC_CONFIRM(object _param)
	{
		
	}
	
	// ステータス更新成功
	protected bool CB_EDIT_DATA_S(E_PROTO _proto, object _param)
	{
		UnityEngine.Debug.Log("データを更新しました.");

		// The success packet carries absolute values: the server's results, not the differences
		// that were sent.
		S_RECV_EDIT_PLAYER_DATA_DATA data =
			_param as S_RECV_EDIT_PLAYER_DATA_DATA;
		
		// The maximum is raised to the received value when that value is larger. For example, with
		// WATER_MAX 100 and EDIT_WATER 178, SetVital gets (178, 178, 0). Food follows the same
		// rule with FOOD_MAX.
		int water_max = MgrGVPlayer.STATUS.WATER_MAX;
		if (data.EDIT_WATER > water_max) {
			water_max = data.EDIT_WATER;
		}
		MgrGVPlayer.STATUS.SetVital(data.EDIT_WATER,
		                            water_max,
		                            0);

		int food_max = MgrGVPlayer.STATUS.FOOD_MAX;
		if (data.EDIT_FOOD > food_max) {
			food_max = data.EDIT_FOOD;
		}
		MgrGVPlayer.STATUS.SetFood(data.EDIT_FOOD,
		                           food_max);

		// Jewels are set from the free and purchased counts in the response, not from EDIT_GOLD.
		MgrGVPlayer.STATUS.SetJewel(data.JEWEL_FREE,
		                            data.JEWEL_PURCHASED);
		MgrGVPlayer.STATUS.SetSilver(data.EDIT_SILVER);
		MgrGVPlayer.STATUS.SetLevel((byte)data.EDIT_PLAYER_LV,
		                            data.EDIT_FAME,
		                            0);
		MgrGVPlayer.STATUS.SetLottery(data.EDIT_LOTTERY_POINT);
		MgrGVPlayer.STATUS.SetDigPoint(data.EDIT_DIG_POINT);
		MgrGVPlayer.STATUS.SetMaterialShip(data.EDIT_MATERIAL_SHIP);

		// After the individual setters, status, ship list and fleet are each initialised from the
		// full objects contained in the response.
		MgrGVPlayer.STATUS.Init(data.GET_PLAYER());
		MgrGVPlayer.SHIP_LIST.Init(data.GET_SHIP());
		MgrGVPlayer.FLEET.Init(data.GET_FLEET());
		
		// The command box is cleared only on success, so a failed send leaves the command text in
		// place.
		SetTextToEdit(ID_EDIT_COMMAND, string.Empty);
		
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
			"データを更新しました.", DefsCol.UI);
		GVWndYesNo.Create(param, FUNC_CONFIRM);

		return true;
	}

	// ゲームサーバー時間取得成功
	protected bool CB_GET_SERVER_TIME_S(E_PROTO _proto, object _param) {
		// Returns false, showing nothing, when the parameter is not the expected response type.
		S_RECV_EDIT_GET_SERVER_TIME_DATA data =
				_param as S_RECV_EDIT_GET_SERVER_TIME_DATA;

		if (data == null) {
			return false;
		}

		// The server time string is shown as received, under a fixed heading line.
		string curr_time = data.SYSTEM_SERVER_TIME;

		string message = "現在のサーバー時刻\n" + curr_time;
		WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
		                                        message, DefsCol.UI);
		GVWndYesNo.Create(param, FUNC_CONFIRM);

		return true;
	}

	// ステータス更新失敗
	protected bool CB_EDIT_DATA_E(E_PROTO _proto, object _param)
	{
		return true;
	}
	
	// 戦闘デバック画面チェックボックス有効化操作
	protected bool FUNC_CHECK_SHOW_BTLWND(int _type, object _param) {
		// Only COMMAND events look up the check box. Finding it triggers no further action, and
		// the handler always returns true.
		if (_type == (int)E_COMMAND_TYPE.COMMAND) {

			GVWndCheck chk = MgrWnd.Find (ID_CHECK_BTL_DEBUG_SHOW) as GVWndCheck;
			if (chk != null) {
			}
		}
		
		return true;
	}
}
