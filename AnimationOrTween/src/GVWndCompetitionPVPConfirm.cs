/*
 * Builds the confirmation window for one opponent picked from the match list; its parameter
 * carries the received match data plus a list index, and the per-player arrays it reads are all
 * read at that index. OnCreate draws the opponent's flag, name, fleet total, force name and four
 * ship slots, then the instruction label with the formation and return buttons. It then registers
 * handlers for those buttons and for the ship and face buttons of each filled slot. Fleet values
 * come from two four-entry lists that CreateInfoStyle fills before any value is read. Results
 * reach the parent GVWndCompetitionPVP only through PostCommand with E_COM: DECIDE carries the
 * formation window's payload and CANCEL carries null.
 */
using UnityEngine;
using System.Collections.Generic;

//-----------------------------------------------------------
// 演習　対戦情報確認ウィンドウ
//-----------------------------------------------------------
public class GVWndCompetitionPVPConfirm : WndBase
{
	//-------------------------------------------------------
	// Constant
	//-------------------------------------------------------
	// ボタンの位置
	private const int BTN_MANUAL_X = 162;
	/// <summary>
	/// The formation and return buttons share BUTTON_Y and differ only in x, 185 pixels apart.
	/// </summary>
	private const int BTN_CANCEL_X = 347;
	private const int BUTTON_Y = 426;

	// 対戦相手を選択してくださいの表示
	private const int CONFIRM_X = 0;
	private const int CONFIRM_Y = 136;

	// プレイヤー自身の艦隊情報
	private const int MYSELF_X = 186;
	private const int MYSELF_Y = 164;

	// 相手の艦隊情報
	private const int ENEMY_X = 144;
	private const int ENEMY_Y = 204;

	// プレイヤー情報
	private const int FLAG_X = 91;
	private const int FLAG_Y = 18;
	/// <summary>
	/// FLAG_SIZE also sets the width of each slot's attribute icon, whose height is a fixed 31.
	/// </summary>
	private const int FLAG_SIZE = 40;

	// プレイヤー名
	private const int NAME_X = 136;
	private const int NAME_Y = 26;

	// 艦隊戦力
	private const int BP_X = 91;					// ラベル
	/// <summary>
	/// BP_Y is shared by the fleet-strength label, its total and both force labels, so all four sit
	/// on one row.
	/// </summary>
	private const int BP_Y = 65;
	private const int BP_NUM_X = 450;				// 数値
	private const int FORCE_X_1 = 263;				// テキスト1
	private const int FORCE_X_2 = 348;				// テキスト2

	// 艦隊のオブジェクトの位置
	private const int ATTR_X = 20;
	/// <summary>
	/// ATTR_Y also serves as the left edge of the first slot column: slot i starts at x = 102 + 100
	/// * i, so slot 3 starts at 402.
	/// </summary>
	private const int ATTR_Y = 102;
	private const int SHIP_Y = 138;
	private const int SHIP_SIZE = 76;

	// 序列のオブジェクトの位置
	private const int ORDER_X = 57;					// アイコン
	private const int ORDER_Y = -3;
	private const int ORDER_SIZE = 35;
	private const int ORDER_LBL_X = -1;				// ラベル
	private const int ORDER_LBL_Y = -1;
	private const int ORDER_LBL_SIZE = 17;

	// 嫁のオブジェクトの位置
	private const int FACE_Y = 227;
	private const int FACE_SIZE = 82;

	// 戦力のオブジェクトの位置
	private const int BTL_ICON_Y = 315;				// アイコン
	/// <summary>
	/// BP_VAL_X is added to the slot's x, and the value label uses a right inner pivot at that
	/// point.
	/// </summary>
	private const int BP_VAL_X = 85;				// 戦力値
	private const int BP_VAL_Y = 321;
	
	// 水平線
	private const int LINE_X = 17;
	private const int LINE_Y = 343;
	private const int LINE_W = 650;

	// 自艦隊へ詳しく
	private const int SELF_X = 507;
	private const int SELF_Y = 26;

	//-------------------------------------------------------
	// Member Variable
	//-------------------------------------------------------
	// 選抜したリストのインデックス(リストの順番によって変わる)
	private int m_nSelectedIndex = 0;

	// 艦隊の船のボタンリスト
	private List<int> LIST_BTN_ENEMY_SHIP = null;

	// 艦隊の嫁のボタンリスト
	private List<int> LIST_BTN_ENEMY_OFFICER = null;

	// 対戦相手の艦隊情報
	private List<S_INFO_SHIP> m_arShip = null;			
	/// <summary>
	/// Parallel to m_arShip: entry k holds the officer card for ship slot k and is passed into that
	/// ship's attack and defense calculation.
	/// </summary>
	private List<S_INFO_CARD> m_arBPCap = null;

	// 対戦相手の情報
	private S_UT_MATCH_TARGET m_rTarget = null;

	//-------------------------------------------------------
	// Command ID
	//-------------------------------------------------------
	// 設定ID
	private int ID_WND_MYSELF = MgrWnd.GetNewWindowID();
	/// <summary>
	/// The formation window is created under this ID, so its commands arrive at
	/// FUNC_WND_BTL_SETTING.
	/// </summary>
	private int ID_WND_BTL_SETTING = MgrWnd.GetNewWindowID();
	/// <summary>
	/// One ID is reused for every enemy fleet info window opened from a slot.
	/// </summary>
	private int ID_WND_ENEMY = MgrWnd.GetNewWindowID();

	// ボタンID
	private int ID_BTN_MYSELF = MgrWnd.GetNewWindowID();
	private int ID_BTN_MANUAL = MgrWnd.GetNewWindowID();
	private int ID_BTN_CANCEL = MgrWnd.GetNewWindowID();

	//-------------------------------------------------------
	// Public Function
	//-------------------------------------------------------
	//-----------------------------------------------
	// constructor
	//-----------------------------------------------
	public GVWndCompetitionPVPConfirm()
	{
	}

	//-----------------------------------------------
	// start
	//-----------------------------------------------
	public void Start()
	{
	}
	
	//-----------------------------------------------
	// update
	//-----------------------------------------------
	public void Update()
	{
		base.Update();
	}

	//-----------------------------------------------
	// 生成した直後の初期化
	//-----------------------------------------------
	public override void OnCreate()
	{
		// The lists must exist before MakeEnemyInfo, because CreateInfoStyle clears and fills them
		// and the totals read them by index.
		m_arShip = new List<S_INFO_SHIP>();
		m_arBPCap = new List<S_INFO_CARD>();

		// MakeEnemyInfo creates LIST_BTN_ENEMY_SHIP and LIST_BTN_ENEMY_OFFICER, which the loops
		// below read; if it returns early on missing parameters those lists stay null.
		MakeEnemyInfo();
		// MakeButton reads no window parameter; it only uses fixed positions and messages.
		MakeButton();

		// コマンド登録
		RegCommand(ID_WND_BTL_SETTING,	new CmdTable(FUNC_WND_BTL_SETTING));
		RegCommand(ID_BTN_MYSELF,		new CmdTable(FUNC_BTN_MYSELF));
		RegCommand(ID_BTN_MANUAL,		new CmdTable(FUNC_BTN_MANUAL_SETTING));
		RegCommand(ID_BTN_CANCEL,		new CmdTable(FUNC_BTN_CANCEL));

		// 艦隊情報のボタン
		foreach (int nBtn in LIST_BTN_ENEMY_SHIP)
			RegCommand(nBtn, new CmdTable(FUNC_BTN_ENEMY));

		// 嫁情報のボタン
		foreach (int nBtn in LIST_BTN_ENEMY_OFFICER)
			RegCommand(nBtn, new CmdTable(FUNC_BTN_ENEMY));

		base.OnCreate();
	}

	//-----------------------------------------------
	// 横幅計算
	//-----------------------------------------------
	public static int CalcWidth()
	{
		// GVWndCompetitionPVP sizes both this window and its sub-UI parameter from this value.
		return 691;
	}

	//-----------------------------------------------
	// 高さ計算
	//-----------------------------------------------
	public static int CalcHeight()
	{
		return 490;
	}

	//-------------------------------------------------------
	// Protected Function
	//-------------------------------------------------------
	//-----------------------------------------------
	// 対戦相手の艦隊情報を作成.
	//-----------------------------------------------
	protected void MakeEnemyInfo()
	{
		// 対戦で使うパラメータ
		GVWPCompetitionPVPConfirm param = GetParam<GVWPCompetitionPVPConfirm>();
		// Without a GVWPCompetitionPVPConfirm parameter nothing opponent-specific is drawn and
		// m_nSelectedIndex stays 0.
		if (param == null) return;

		// 対戦相手の艦隊情報.
		m_rTarget = param.GetCompetitionPVPData();
		// m_rTarget stays null when this returns, which FUNC_BTN_MANUAL_SETTING checks before use.
		if (m_rTarget == null) return;

		// 選択したリストのインデックス.
		m_nSelectedIndex = param.INDEX;

		// FORまわしで描画しやすいように取っておく.
		S_UT_MATCH_TARGET rTgt = m_rTarget;

		// 艦隊情報の表示
		CreateInfoStyle(rTgt, m_nSelectedIndex);

		// 所属国籍の表示
		int nNationID = S_FIX_NATION.GetIconID(rTgt.PLAYER_NATION[m_nSelectedIndex]);
		IWIconSpr _spr_n = new IWIconSpr(nNationID, FLAG_X, FLAG_Y, FLAG_SIZE, FLAG_SIZE, this);
		MgrWnd.CreateSpr(_spr_n);

		// プレイヤー名の表示.
		string _name = rTgt.PLAYER_NAME[m_nSelectedIndex];
		// The name starts 5 pixels past the flag's right edge: the flag spans 91 to 131 and NAME_X
		// is 136.
		InfoWndLbl _lbl = new InfoWndLbl(
			_name, DefsCol.UI,
			NAME_X, NAME_Y,
			MgrSystem.FS_W20,
			this);

		MgrWnd.CreateLbl(_lbl);


		//------------------------------------------

		// 艦隊戦力の表示(ラベル)
		string unit_lbl = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FLEET_WAR_POTENTIAL);

		InfoWndLbl _lbl_u = new InfoWndLbl(unit_lbl, DefsCol.UI,
							 BP_X, BP_Y, 
							 MgrSystem.FS_W16,
							 this);
			
		WndLbl.CreateFunc(_lbl_u);

		// 艦隊戦力(数値)の取得
		int nBPValue = GetTotalBattlePower();

		// 艦隊戦力(数値)の表示.
		InfoWndLblR _lbl_v = new InfoWndLblR(nBPValue.ToString(), DefsCol.UI,
							 BP_NUM_X, BP_Y, 
							 MgrSystem.FS_W16,
							 this);
			
		// The total is drawn as a plain integer string, unlike the per-slot values, which go
		// through Util.PowVal.
		WndLbl.CreateFunc(_lbl_v);


		// 部隊(戦闘中の表記の代わり)の表示
		S_FIX_COMPETITION_FORCE rForceData = MgrGVFix.FindDataCompetitionForce(param.GetTargetForceID());
		// When no force data matches the target's force ID, the row shows only the strength label
		// and total.
		if (rForceData != null)
		{
			InfoWndLbl _lbl_force1 = new InfoWndLbl(
				MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_FORCENAME_TITLE), 
				DefsCol.UI,
				FORCE_X_1,
				BP_Y, 
				MgrSystem.FS_W16,
				this);

			WndLbl.CreateFunc(_lbl_force1);

			InfoWndLbl _lbl_force2 = new InfoWndLbl(rForceData.FORCE_NAME, 
				DefsCol.UI,
				FORCE_X_2,
				BP_Y, 
				MgrSystem.FS_W16,
				this);

			WndLbl.CreateFunc(_lbl_force2);
		}


		//------------------------------------------

		// ボタンのIDリスト
		LIST_BTN_ENEMY_SHIP		= new List<int>();
		// Both ID lists are created fresh here, so each call starts from empty lists.
		LIST_BTN_ENEMY_OFFICER	= new List<int>();

		// まずは艦隊情報からご開帳.
		for (int i = 0; i < 4; ++i)
		{
			int nBP = 0;
			S_FIX_SHIP_BASE rShip = null;

			// 特定の船と嫁のID
			switch (i) 
			{
			// 1つ目
			case 0:
				// Each case reads the matching SHIPn_KIND and SHIPn_BP_ID arrays at the selected
				// player's index; the BP ID is then looked up as a card.
				rShip	= MgrGVFix.FindDataShipBase (rTgt.SHIP1_KIND [m_nSelectedIndex]);
				nBP		= rTgt.SHIP1_BP_ID[m_nSelectedIndex];
				break;

			// 2つ目
			case 1:
				rShip	= MgrGVFix.FindDataShipBase (rTgt.SHIP2_KIND [m_nSelectedIndex]);
				nBP		= rTgt.SHIP2_BP_ID[m_nSelectedIndex];
				break;

			// 3つ目
			case 2:
				rShip	= MgrGVFix.FindDataShipBase (rTgt.SHIP3_KIND [m_nSelectedIndex]);
				nBP		= rTgt.SHIP3_BP_ID[m_nSelectedIndex];
				break;

			// 4つ目
			case 3:
				rShip	= MgrGVFix.FindDataShipBase (rTgt.SHIP4_KIND [m_nSelectedIndex]);
				nBP		= rTgt.SHIP4_BP_ID[m_nSelectedIndex];
				break;
			}

			// 誰もいない
			if (rShip == null) continue;

			// 嫁のID取得
			int nImageID	= 2014;
			int nRank		= 0;

			// 嫁のIDから嫁のイメージ作成.
			S_FIX_CARD rCard = MgrGVFix.FindDataCard(nBP);
			// Without a matching card the face keeps image ID 2014 and rank 0 from the defaults
			// above.
			if (rCard != null)
			{
				nImageID	= rCard.IMAGE_ID;
				nRank 		= rCard.RANK;
			}

			// 船X位置算出
			int x = ATTR_Y + i * 100;

			// 属性アイコン.
			IWIconSpr _spr_attr = new IWIconSpr( rShip.GetAttrIcon(), x + ATTR_X, ATTR_Y, FLAG_SIZE, 31, this);
			// For slot 1, x is 202, so the attribute icon is placed at 222, 102.
			MgrWnd.CreateSpr(_spr_attr);

			//----------------------------------------

			IWShipSpr _ship = new IWShipSpr((int)rShip.IMAGE_ID, x, SHIP_Y, SHIP_SIZE, SHIP_SIZE, this);
			// The window GVWndFStill.CreateFunc returns for this still becomes the parent of the
			// click button and the order badge below.
			_ship.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ENEMY, true);

			// 船の画像
			WndBase _btn_ship = GVWndFStill.CreateFunc(_ship);

			//----------------------------------------

			// ボタン
			InfoWndC _info = new InfoWndC(
				MgrWnd.GetNewWindowID(),
				MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 
				0, 0, 
				80, 80, _btn_ship);

			// The button is an 80x80 null-frame window placed at 0, 0 inside the 76x76 ship image,
			// so it covers the whole image.
			_info.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

			// 艦隊ウィンドウを表示するのに使う
			WndBase btn = MgrWnd.CreateBtn(_info);
			// The slot number is stored as the button parameter; FUNC_BTN_ENEMY casts it back to
			// int to pick the fleet entry to show.
			btn.SetParam(i);

			// Only filled slots reach this point, so a skipped slot gets neither a ship button nor
			// a face button, and the list can hold fewer than four IDs.
			LIST_BTN_ENEMY_SHIP.Add(_info.ID);

			//----------------------------------------

			// 序列の表示.
			IWBtnSpr _spr = new IWBtnSpr((int)E_SYS_BTN.GENERIC_SQU,  ORDER_X, ORDER_Y, 
												ORDER_SIZE, ORDER_SIZE, 
												_btn_ship);

			_spr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

			WndBase _msg_bg = MgrWnd.CreateSpr(_spr);

			// The badge icon ID is 30 plus the slot number, so slots 0 to 3 use icons 30 to 33.
			IWIconSprC _spr_attr_bg = new IWIconSprC( MgrWnd.GetNewWindowID(), 
													  30 + i,
													  ORDER_LBL_X, ORDER_LBL_Y,
													  ORDER_LBL_SIZE, ORDER_LBL_SIZE,
													  _msg_bg);

			MgrWnd.CreateSpr(_spr_attr_bg);

			//----------------------------------------

			// 嫁の顔
			WndBase _btn_face;
			int nFaceID = MgrWnd.GetNewWindowID();
			InfoWnd _face_info = new InfoWnd(nFaceID, x, FACE_Y, FACE_SIZE, FACE_SIZE, this);
			_face_info.PARAM = new GVWPFFace(nImageID, nRank, 0, 0, false, true);
			_btn_face = GVWndFFace.CreateFunc(_face_info);
			// The face carries the same slot number as the ship button, so either one opens the
			// same entry in the enemy info window.
			_btn_face.SetParam(i);

			//----------------------------------------

			LIST_BTN_ENEMY_OFFICER.Add(nFaceID);

			// 戦力アイコン.
			IWIconSpr _icon_bpval = new IWIconSpr(55, 
												  x, BTL_ICON_Y,
												  this);

			MgrWnd.CreateSpr(_icon_bpval);

			// 戦力値の文字列.
			InfoWndLbl _lbl_bpval = new InfoWndLbl(Util.PowVal(GetBPVal(i)), DefsCol.UI,
														x + BP_VAL_X, BP_VAL_Y, 
														MgrSystem.FS_W12,
														this, MgrWnd.E_INNER_PIVOT.RIGHT );
			
			// GetBPVal indexes m_arBPCap by slot; CreateInfoStyle filled that list before this
			// loop ran.
			MgrWnd.CreateLbl(_lbl_bpval);
		}

		// 水平線
		InfoWnd _line = new InfoWnd( 17, LINE_Y, LINE_W, 10, this);
		GVWndHLine.CreateFunc(_line);

		// 自艦隊へ
		InfoWnd btn_see = new InfoWnd(ID_BTN_MYSELF, SELF_X, SELF_Y, 0, 0, this);
		string msg = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MY_FLEET);
		btn_see.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, msg);
		// Created under ID_BTN_MYSELF, which OnCreate binds to FUNC_BTN_MYSELF.
		GVWndComBtn.CreateFunc(btn_see);
	}

	//-----------------------------------------------
	// ボタンを作成.
	//-----------------------------------------------
	protected void MakeButton()
	{
		// 対戦相手を選択してください.
		MgrWnd.CreateLbl((new InfoWndLblC(
			MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_BATTLE_CONTACT), 
			DefsCol.UI,
			CONFIRM_X , 
			CONFIRM_Y, 
			MgrSystem.FS_W16,
			this)));

		// 編成ボタン.
		InfoWnd _btn_sortie = new InfoWnd(ID_BTN_MANUAL, BTN_MANUAL_X, BUTTON_Y, 0, 0, this);
		string manual_msg = MgrGVFix.GetMes(E_SYS_MES.Battle_MSG_BATTLE_SEA_COMMAND_PERMISSION_BATTLE);
		_btn_sortie.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, manual_msg);
		// Created under ID_BTN_MANUAL, which opens the formation window through
		// FUNC_BTN_MANUAL_SETTING.
		GVWndComBtn.CreateFunc(_btn_sortie);

		// 戻るボタン.
		InfoWnd _btn_cancel = new InfoWnd(ID_BTN_CANCEL, BTN_CANCEL_X, BUTTON_Y, 0, 0, this);
		string _cancel_msg = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		_btn_cancel.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, _cancel_msg);
		// Created under ID_BTN_CANCEL, whose handler posts CANCEL to the parent.
		GVWndComBtn.CreateFunc(_btn_cancel);

	}

	//-----------------------------------------------
	// 艦隊情報作成.
	//-----------------------------------------------
	protected void CreateInfoStyle(S_UT_MATCH_TARGET rUtMatchTgt, int nID)
	{
		// Clearing first keeps both lists at exactly four entries if this runs more than once.
		m_arShip.Clear();
		m_arBPCap.Clear();

		// 艦隊と嫁情報を作成.
		for (int i = 0; i < 4; ++i)
		{
			// Both lists always get four entries, even for empty slots, so GetBPVal and
			// GetTotalBattlePower can index 0-3 directly.
			S_INFO_SHIP _ship = new S_INFO_SHIP();_ship.Init(rUtMatchTgt, i, nID);
			m_arShip.Add(_ship);

			// The card is initialized for the BP power kind, the same kind GetBPVal later asks
			// for.
			S_INFO_CARD _bp = new S_INFO_CARD();_bp.Init(rUtMatchTgt, E_OFFICER_POW_KIND.BP, i, nID);
			m_arBPCap.Add(_bp);
		}
	}

	//-----------------------------------------------
	// 戦力値を取得.
	//-----------------------------------------------
	protected int GetBPVal(int nIndex)
	{
		// Shown strength is floored at 300: a card power of 120 displays as 300, while 450 stays
		// 450.
		return Mathf.Max(m_arBPCap[nIndex].GetPower(E_OFFICER_POW_KIND.BP), 300);
	}

	//-----------------------------------------------
	// 戦力値の合計を取得.
	//-----------------------------------------------
	protected int GetTotalBattlePower()
	{
		int nResult = 0;

		for (int k = 0; k < 4; k++)
		{
			// Slots with KIND_ID 0 or below are treated as empty and add nothing; e.g. ships with
			// 500+300 and 400+200 attack and defense total 1400.
			if (m_arShip[k].KIND_ID > 0)
			{
				S_INFO_SHIP rShip = m_arShip[k];
				// Attack and defense both take the card from the same slot k, so each ship is
				// paired with its own officer.
				int nAtk = rShip.GetAttack(m_arBPCap[k], false);
				int nDef = rShip.GetDefense(m_arBPCap[k], false);

				nResult += nAtk + nDef;
			}
		}

		return nResult;
	}

	//-----------------------------------------------
	// 自艦隊情報へ
	//-----------------------------------------------
	protected bool FUNC_BTN_MYSELF(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// ウィンドウを作る.
			int nWndW = GVWndMyFleetInfo.CalcWidth();
			int nWndH = GVWndMyFleetInfo.CalcHeight();

			// Opened as a modal under ID_WND_MYSELF at MYSELF_X, MYSELF_Y, with the MATCH display
			// mode and a 960x600 sub-UI area from 0, 0.
			MgrWnd.CreateModal<GVWndMyFleetInfo>(
				new InfoWnd(
				ID_WND_MYSELF,
				MYSELF_X, MYSELF_Y,
				nWndW, nWndH, this)
				{ PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true),
					PARAM = GVWndMyFleetInfo.E_DISP.MATCH 
				},null,false
				);

			return true;
		}

		// Unlike the other handlers, every command type is reported as handled here.
		return true;
	}

	//-----------------------------------------------
	// 敵艦隊情報へ
	//-----------------------------------------------
	protected bool FUNC_BTN_ENEMY(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// Unboxes the slot number stored with SetParam on the ship or face button, a value
			// from 0 to 3.
			int nNO = (int)_param;
		
			// Any earlier enemy info window is closed first so only one exists under ID_WND_ENEMY.
			MgrWnd.FindDestroy(ID_WND_ENEMY);

			int nWndW = GVWndEnemyFleetInfo.CalcWidth();
			int nWndH = GVWndEnemyFleetInfo.CalcHeight();

			// The enemy window receives the slot number together with the full target data and the
			// selected index, so it reads the same player's arrays as this window.
			MgrWnd.CreateModal<GVWndEnemyFleetInfo>(
					new InfoWnd( 
							ID_WND_ENEMY,
							ENEMY_X, ENEMY_Y, 
							nWndW, nWndH, this)
							{ PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null, true),
							  PARAM = new GVWPEnemyFleetInfo(nNO, GVWndEnemyFleetInfo.E_DISP.MATCH, 
								null, m_rTarget, m_nSelectedIndex, false, 0)
							}, null, false
						);

			return true;
		}

		return false;
	}

	//-----------------------------------------------
	// 編成ウィンドウへ
	//-----------------------------------------------
	protected bool FUNC_WND_BTL_SETTING(int _type, object _param)
	{
		// The formation window's payload is passed through unchanged as the DECIDE parameter; the
		// parent only proceeds when it is an S_INFO_COMPETITION_PVP_USE_POINT.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// しゅつげきー！
			PostCommand(ID, (int)E_COM.DECIDE, _param);
			return true;
		}

		return false;
	}

	//-----------------------------------------------
	// 編成ボタンが押された.
	//-----------------------------------------------
	protected bool FUNC_BTN_MANUAL_SETTING(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// With no target data the command is still reported as handled, but no formation
			// window opens.
			if (m_rTarget == null) return true;
			// The opponent is identified to the formation window by the PLAYER_ID entry at the
			// selected index.
			int nID = m_rTarget.PLAYER_ID[m_nSelectedIndex];

			// 編成画面を作成.
			GVChildCompetitionBtlSetting.CreateCompetitionBtlSetWindow(ID_WND_BTL_SETTING, nID, this);

			return true;
		}

		return false;
	}

	//-----------------------------------------------
	// 戻るボタンが押された.
	//-----------------------------------------------
	protected bool FUNC_BTN_CANCEL(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// CANCEL makes the parent close this window, release its lock and show the list again.
			PostCommand(ID, (int)E_COM.CANCEL, null);
			return true;
		}

		return false;
	}

	//-----------------------------------------------
	// コマンド種別
	//-----------------------------------------------
	public enum E_COM
	{
		/// <summary>
		/// Values must match the command types GVWndCompetitionPVP casts from in
		/// FUNC_WND_TARGET_CONFIRM.
		/// </summary>
		INVALID = 0x16,				// 戻る
		/// <summary>
		/// Posted by FUNC_WND_BTL_SETTING together with the formation window's payload.
		/// </summary>
		DECIDE = 0x17,				// 決定.
		/// <summary>
		/// Posted by FUNC_BTN_CANCEL with a null parameter.
		/// </summary>
		CANCEL = 0x18				// キャンセル
	}
}
