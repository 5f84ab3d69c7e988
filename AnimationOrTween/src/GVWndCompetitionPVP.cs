/*
 * Builds and runs the window where the player picks a PVP opponent and starts a competition
 * battle. OnCreate lays out a list padded to four rows, a battle-point display with a recover
 * button, and a start button, then binds each child ID to its handler. Picking a row stores
 * m_nSelectedIndex, which is used both to highlight the chosen player and to fill in the confirm
 * window. Pressing start hides this window, adds a UI lock and opens the confirm sub-UI. Deciding
 * there sends COMPETITION_PVP_START, and the registered reply callback stores the battle data and
 * switches to the battle scene.
 */
using UnityEngine;
using System.Collections.Generic;

//-----------------------------------------------------------
// 演習　対戦相手選択ウィンドウ
//-----------------------------------------------------------
public class GVWndCompetitionPVP : WndBase
{
	//-------------------------------------------------------
	// Constant
	//-------------------------------------------------------
	// 表示する対戦相手の数
	public const int MAX_VIEW_PVP_COUNT = 4;

	// フレーム
	private const int FRAME_X = 464;
	private const int FRAME_Y = 38;
	private const int FRAME_W = 318;
	private const int FRAME_H = 280;

	// ラベル
	private const int LBL_X = 472;
	private const int LBL_Y = 76;

	// 対戦相手一覧
	private const int X_LIST = 40;
	private const int Y_LIST = 37 ;

	// 演習ボタン
	private const int PVP_X = 517;
	private const int PVP_Y = 232;
	private const int PVP_W = 218;
	private const int PVP_H = 78;

	// 回復ボタン(BTN_ARRO_POWUP)
	private const int RECOVER_W = 115;
	private const int RECOVER_H = 52;
	private const int RECOVER_X = 670;
	private const int RECOVER_Y = 331;

	// ポイントウィンドウ
	private const int POINT_X = 470;
	private const int POINT_Y = 338;

	// 決戦情報ボタン
	private const int BTL_INFO_X = 0;
	private const int BTL_INFO_Y = 19;

	//-------------------------------------------------------
	// Variable
	//-------------------------------------------------------
	// 選択したインデックス
	private int m_nSelectedIndex = 0;

	//-------------------------------------------------------
	// Command ID
	//-------------------------------------------------------
	private int ID_WND_TARGET_CONFIRM = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each of these initializers calls MgrWnd.GetNewWindowID once per instance, so every window
	/// instance gets its own set of child and command IDs.
	/// </summary>
	private int ID_CHILD_BTL_POINT = MgrWnd.GetNewWindowID();
	private int ID_CHILD_PVP_LIST = MgrWnd.GetNewWindowID();
	private int ID_BTN_CHARGE_BP = MgrWnd.GetNewWindowID();
	private int ID_BTN_PVP = MgrWnd.GetNewWindowID();

	//-------------------------------------------------------
	// Public Function
	//-------------------------------------------------------
	//-----------------------------------------------
	// constructor
	//-----------------------------------------------
	public GVWndCompetitionPVP()
	{
	}

	//-----------------------------------------------
	// start
	//-----------------------------------------------
	public void Start()
	{
		base.Start();
	}
	
	//-----------------------------------------------
	// update
	//-----------------------------------------------
	public void Update()
	{
		// 演習開始ボタンのアップデート
		UpdatePVPButton();

		// The start button is refreshed before base.Update, so a point change seen this frame is
		// applied in the same frame.
		base.Update();
	}

	//-----------------------------------------------
	// 生成した直後の初期化
	//-----------------------------------------------
	public override void OnCreate()
	{

		// 対戦リストの作成
		MakeMatchList();

		// フレームの作成
		InfoWnd _info = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, 
									 MgrWnd.Inst.PATH_FRAME_CHILD, 
									 FRAME_X, FRAME_Y, 
									 FRAME_W, FRAME_H, this);
		// A plain framed panel sits behind the label and the start button; it has no ID field, so
		// nothing here destroys or finds it later.
		MgrWnd.CreateWindow<WndColNull>(_info);

		// ラベル
		GVWndTextArea.CreateFunc(new InfoWndLbl( MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_BATTLE_ADVICE), 
												DefsCol.UI, LBL_X , LBL_Y, 
												MgrSystem.FS_W16, this)
								{ PARAM = new GVWPTextArea(15, -20)});

		// ボタン
		MakeButton();

		// 演習ポイント
		MakePVPPoint();

		// 対戦相手のフレーム
		MakeSelectFrame();

		// ヘルプ
		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		// The footer is looked up by a fixed ID and may be absent, in which case the guide text is
		// simply not changed.
		if (footer != null)
		{
			footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Competition_MSG_COMPETITION_GUIDE_BATTLE));
		}

		// コマンド登録
		RegCommand(ID_WND_TARGET_CONFIRM,	new CmdTable(FUNC_WND_TARGET_CONFIRM));
		// Only these four IDs get handlers; ID_CHILD_BTL_POINT is used only to find and destroy
		// the point display.
		RegCommand(ID_CHILD_PVP_LIST,		new CmdTable(FUNC_CHILD_PVP_LIST));
		RegCommand(ID_BTN_CHARGE_BP,		new CmdTable(FUNC_BTN_CHARGE_PVP_POINT));
		RegCommand(ID_BTN_PVP,				new CmdTable(FUNC_BTN_PVP));

		//-----------------------------------------------------
		// 通信
		//-----------------------------------------------------
		// 決戦開始の通信
		MgrGVProtcol.RegCallBack(E_PROTO.COMPETITION_PVP_START, CB_COMPETITION_PVP_START_S, null); 

		//------------------------------------------------------

		// 演習開始ボタンの更新
		UpdatePVPButtonState();

		// base.OnCreate runs after every child exists and every handler is registered.
		base.OnCreate();
	}

	//-----------------------------------------------
	// Rebuild
	//-----------------------------------------------
	public override void Rebuild()
	{
		// 演習ポイントの再表示
		MakePVPPoint();

		// 演習開始ボタンの更新
		UpdatePVPButtonState();

		// 対戦相手のフレーム
		MakeSelectFrame();

		// Rebuild refreshes points, button state and highlight but not the opponent list, which is
		// built only in OnCreate.
		base.Rebuild();
	}

	//-----------------------------------------------
	// 横幅計算
	//-----------------------------------------------
	public static int CalcWidth()
	{
		// Width and height are fixed values and do not depend on the number of opponents.
		return 826;
	}

	//-----------------------------------------------
	// 高さ計算
	//-----------------------------------------------
	public static int CalcHeight()
	{
		return 460;
	}

	//-------------------------------------------------------
	// Protected Function
	//-------------------------------------------------------
	//-----------------------------------------------
	// 対戦リストの作成
	//-----------------------------------------------
	protected void MakeMatchList()
	{
		// パラメータ
		S_RECV_COMPETITION_PVP_DATA rParam = GetParam<S_RECV_COMPETITION_PVP_DATA>();
		// Without the received PVP data no list is made, and UpdatePVPButtonState then disables
		// the start button.
		if (rParam == null) return;

		// リストフレーム
		MgrWnd.FindDestroy(ID_CHILD_PVP_LIST);

		// 対戦相手の個数を取得
		int nTgtNum = rParam.GET_MATCH_TARGET().PLAYER_ID.Length;

		// 対戦者のリスト
		List<GVSPItemMatch> rUtTargetList = new List<GVSPItemMatch>();

		// 対戦リスト
		for (int i = 0; i < nTgtNum; i++)
		{
			// 個人情報
			GVSPItemMatch ut = new GVSPItemMatch(i + 1);
			// Rows are numbered from 1, so the third opponent (i = 2) becomes item 3.
			ut.SetPlayerInfo(rParam.GET_MATCH_TARGET(), i);

			// 追加
			rUtTargetList.Add(ut);
		}

		// 配列の数が符合するまで空のリストを追加していく
		for (int i = rUtTargetList.Count; i < MAX_VIEW_PVP_COUNT; i++)
		{
			// Padding keeps the list at four rows. For example, with 2 opponents rows 3 and 4 are
			// added disabled. With more than four opponents no padding is added and the full count
			// goes to GVSPListMatch.
			GVSPItemMatch ut = new GVSPItemMatch(i + 1);
			ut.SetEnable(false);

			rUtTargetList.Add(ut);
		}

		// リストの横幅高さ計算
		int nListWidth = GVChildListMatch.CalcWidth();
		int nListHeight = GVChildListMatch.CalcHeight(MAX_VIEW_PVP_COUNT);

		// リストの作成
		MgrWnd.CreateWindow<GVChildListMatch>(new InfoWnd( ID_CHILD_PVP_LIST, X_LIST, Y_LIST, nListWidth, nListHeight, this)
											{ PARAM = new GVSPListMatch(MAX_VIEW_PVP_COUNT, rUtTargetList.Count, rUtTargetList) });
	}

	//-----------------------------------------------
	// ボタンの作成
	//-----------------------------------------------
	protected void MakeButton()
	{
		// 演習開始
		MgrWnd.FindDestroy(ID_BTN_PVP);

		IWBtnBtn _info = new IWBtnBtn(ID_BTN_PVP, 
										(int)E_SYS_BTN.SCOUT_EXEC, 
										PVP_X, PVP_Y, PVP_W, PVP_H, 
										this);

		// 作成
		WndBase btn = MgrWnd.CreateBtn(_info);

		string attack_msg = MgrGVFix.GetMes(E_SYS_MES.Bar_master_MSG_BAR_VSBATTLE_VSSTART);
		InfoWndLblC lbl = new InfoWndLblC(attack_msg, DefsCol.UI,
								0 , -4,
								MgrSystem.FS_W24, btn);
		WndLbl.CreateFunc(lbl);
	}

	//-----------------------------------------------
	// 決戦ポイント
	//-----------------------------------------------
	protected void MakePVPPoint()
	{
		// Both IDs are destroyed first so that repeated calls from Rebuild replace the point
		// display and recover button instead of stacking new copies.
		MgrWnd.FindDestroy(ID_CHILD_BTL_POINT);
		MgrWnd.FindDestroy(ID_BTN_CHARGE_BP);

		int w = GVChildPVPPoint.CalcWidth();
		int h = GVChildPVPPoint.CalcHeight();

		// 行動力
		MgrWnd.CreateWindow<GVChildPVPPoint>(new InfoWnd( ID_CHILD_BTL_POINT, 
														POINT_X, POINT_Y, w, h, this)
														{PARAM = 8});

		// 回復ボタン
		WndBase recover = GVWndIconLblBtn.CreateFunc(new IWBtnBtn(ID_BTN_CHARGE_BP, (int)E_SYS_BTN.GENERIC_BLOCK
								 ,RECOVER_X, RECOVER_Y, RECOVER_W, RECOVER_H
								 ,this)
								{ PARAM = 0
								, TITLE = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_COMMAND_RECOVER)
								, CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});

		// Recovery is blocked once BTL_POINT reaches 6. At 5 the button stays enabled, and at 6 or
		// more it is disabled.
		if (MgrGVPlayer.PVP.BTL_POINT >= 6)
			recover.SetEnable(false, true);
	}

	//-----------------------------------------------
	// 対戦相手の選択状況を視覚的に表す.
	//-----------------------------------------------
	protected void MakeSelectFrame()
	{
		// パラメータ
		S_RECV_COMPETITION_PVP_DATA rParam = GetParam<S_RECV_COMPETITION_PVP_DATA>();
		if (rParam == null) return;

		// The highlight is applied only when the selected index points at a real opponent.
		// Selecting a padded row (for example index 3 with 2 opponents) leaves the list unchanged.
		if (rParam.GET_MATCH_TARGET().PLAYER_ID.Length > m_nSelectedIndex)
		{
			GVChildListMatch rList = MgrWnd.Find(ID_CHILD_PVP_LIST) as GVChildListMatch;
			if (rList == null) return;
			
			// 選択してるプレーヤのIDを元に、選択状態にする
			int nID = rParam.GET_MATCH_TARGET().PLAYER_ID[m_nSelectedIndex];
			// The list is checked by player ID, not by row, so the ID array and the row order must
			// agree.
			rList.Check(nID);
		}
	}

	//-----------------------------------------------
	// 演習開始ボタンのアップデート
	//-----------------------------------------------
	protected void UpdatePVPButton()
	{
		// 演習ポイントのUIステートを取得
		GVChildPVPPoint _child = MgrWnd.Find(ID_CHILD_BTL_POINT) as GVChildPVPPoint;

		// 演習ポイントの個数が変化した
		if (_child != null && _child.UPDATE)
		{

			// The flag is cleared before the state refresh so that each change on the point child
			// triggers only one refresh.
			_child.UPDATE = false;
			UpdatePVPButtonState();
		}
	}

	//-----------------------------------------------
	// 演習ボタンのステートを演習ポイントの個数に併せて変化させる
	//-----------------------------------------------
	protected void UpdatePVPButtonState()
	{
		// 演習ボタン
		WndBtn btn = MgrWnd.Find(ID_BTN_PVP) as WndBtn;
		// The button must already exist, so this is called only after MakeButton in OnCreate.
		if (btn == null) return;

		// 開始可能にする.
		btn.SetEnable(true, true);

		// パラメータ
		S_RECV_COMPETITION_PVP_DATA rParam = GetParam<S_RECV_COMPETITION_PVP_DATA>();

		// 取得できない場合
		if (rParam == null) btn.SetEnable(false, true);

		// ターゲットがいない場合	
		if (rParam != null && rParam.GET_MATCH_TARGET().PLAYER_ID.Length == 0) btn.SetEnable(false, true);

		// 残PVPポイントが0の場合のみ、押せなくする
		if (MgrGVPlayer.PVP.BTL_POINT <= 0)
		{
			// The button starts out enabled and each failed condition disables it. For example,
			// data with 3 opponents but BTL_POINT 0 still ends up disabled.
			btn.SetEnable(false, true);
		}
	}

	//-------------------------------------------------------
	// Comand
	//-------------------------------------------------------
	//-----------------------------------------------
	// 決戦ポイントの充填ウィンドウ
	//-----------------------------------------------
	protected bool FUNC_BTN_CHARGE_PVP_POINT(int _type, object _param)
	{
		// Only COMMAND events open the charge window; other event types fall through to return
		// false.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// 方法選択ウィンドウの作成
			GVChargeBP.Create(CallbackCharge, null, this, GVChargeBP.E_MODE.MATCH);
			return true;
		}
		return false;
	}

	//-----------------------------------------------
	// 決戦ポイントの充填ウィンドウのコールバック
	//-----------------------------------------------
	protected void CallbackCharge()
	{
		// After charging, this only marks the window invalid instead of rebuilding it directly.
		m_bInvalidate = true;
	}

	//-----------------------------------------------
	// 対戦相手の一覧
	//-----------------------------------------------
	protected bool FUNC_CHILD_PVP_LIST(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT)
		{
			// 選択したプレイヤーのIDを受け取る
			int nID = int.Parse(_param.ToString());
			// The list reports a 1-based value that is parsed from text, so a value of 3 becomes
			// index 2. A value that cannot be parsed makes int.Parse throw.
			m_nSelectedIndex = nID - 1;

			// 対戦相手のフレーム
			MakeSelectFrame();

			return true;
		}

		return false;
	}

	//-----------------------------------------------
	// 演習開始ボタン
	//-----------------------------------------------
	protected bool FUNC_BTN_PVP(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// パラメータ
			S_RECV_COMPETITION_PVP_DATA rParam = GetParam<S_RECV_COMPETITION_PVP_DATA>();
			// Without data the press is treated as handled but nothing opens.
			if (rParam == null) return true;
			
			// 行動ポイントが足りない場合は「行動ポイントが足りません。よろしいですか？」の問い合わせ
			if (MgrGVPlayer.PVP.BTL_POINT == 0)
			{
				// 確認メッセージ
				string msg = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_TAIEVENT_NOPOINT);

				// At exactly 0 points a yes/no dialog opens, and both answers are routed to
				// FUNC_CONFIRM.
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, msg, DefsCol.UI);

				// 確認ダイアログを作成する
				GVWndYesNo.Create(param, FUNC_CONFIRM, FUNC_CONFIRM, false, true);
			}
			else 
			{
				// Hiding the window and adding a lock must be undone together; the cancel path and
				// the failed-decide path of FUNC_WND_TARGET_CONFIRM call LockDel and Show.
				Hide();

				// ロックの加算.
				MgrWnd.LockAdd();

				// ターゲットの確認ウィンドウを作成
				int nConfW = GVWndCompetitionPVPConfirm.CalcWidth();
				int nConfH = GVWndCompetitionPVPConfirm.CalcHeight();
				// The confirm window receives the full received data and the current
				// m_nSelectedIndex, so it shows whichever row was last picked, including index 0
				// if none was picked.
				MgrWnd.CreateSubUI<GVWndCompetitionPVPConfirm>(
					new InfoWnd(ID_WND_TARGET_CONFIRM, 0, 0, nConfW, nConfH, this)
					{ ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, 
						PARAM = new GVWPCompetitionPVPConfirm(rParam, m_nSelectedIndex),
						PARAM_SUBUI = new WndParamSubUIC(0, BTL_INFO_Y, nConfW, nConfH)
					}, 2);
			}

			return true;
		}

		return false;
	}

	//-----------------------------------------------
	// 決戦演習開始の確認ウィンドウのコールバック.
	//-----------------------------------------------
	protected bool FUNC_WND_TARGET_CONFIRM(int _type, object _param)
	{
		// The confirm window's result is passed in as _type and read as its E_COM value; any other
		// value returns false.
		switch ((GVWndCompetitionPVPConfirm.E_COM)_type)
		{
		// 決定
		case GVWndCompetitionPVPConfirm.E_COM.DECIDE:

			// 閉じる
			MgrWnd.FindDestroy(ID_WND_TARGET_CONFIRM);

			//----------------------------------------

			// 解析する
			S_SEND_COMPETITION_PVP_START_DATA rTargetID = new S_SEND_COMPETITION_PVP_START_DATA();
			// The payload must be the use-point info built by the confirm window; any other type
			// aborts.
			S_INFO_COMPETITION_PVP_USE_POINT rInfo = _param as S_INFO_COMPETITION_PVP_USE_POINT;

			if (rTargetID == null || rInfo == null)
			{	
				// ロックの加算を解除する.
				MgrWnd.LockDel();
				// Aborting restores the window and releases the lock taken in FUNC_BTN_PVP.
				Show();
				return true;
			}

			// 演習開始のパラメータを作成
			rTargetID.TARGET_ID = rInfo.TARGET_ID;
			// The casts narrow the values to the send structure's field types. In an unchecked
			// context, a USE_POINT of 256 would be sent as 0.
			rTargetID.USE_ITEM = (ushort)rInfo.USE_ITEM;
			rTargetID.USE_POINT = (byte)rInfo.USE_POINT;

			// クライアントへ
			MgrGVProtcol.Send(E_PROTO.COMPETITION_PVP_START, rTargetID);

			// On success the window stays hidden and locked while the start request is pending;
			// the reply is handled by CB_COMPETITION_PVP_START_S.
			return true;
			
			// 戻る
		case GVWndCompetitionPVPConfirm.E_COM.CANCEL:
			
			// 閉じる
			MgrWnd.FindDestroy(ID_WND_TARGET_CONFIRM);

			// Cancel undoes both the lock and the hide from FUNC_BTN_PVP before returning.
			MgrWnd.LockDel();
			Show();

			return true;
		}
		return false;
	}

	//-----------------------------------------------
	// 決戦の開始確認のコールバック
	//-----------------------------------------------
	protected bool CB_COMPETITION_PVP_START_S(E_PROTO _proto, object _param)
	{
		// 決戦開始の通信データ
		S_RECV_COMPETITION_PVP_START_DATA rStartData = _param as S_RECV_COMPETITION_PVP_START_DATA;
		// A reply payload of any other type is rejected and the scene does not change.
		if (rStartData == null) return false;

		// パラメータ格納
		MgrGVPlayer.PVP.InitCompetitionBtl(rStartData.GET_MATCH_TARGET(), rStartData.WAVE_RESIST_VAL);

		// 決戦ポイント
		MgrGVBattle2.Inst.DRIVE_POINT = rStartData.USE_POINT;

		// 種別を変更
		MgrGVBattle2.Inst.BATTLE_KIND = E_BATTLE_KIND.COMPETITION_PVP;

		// 出撃
		MgrScene.SetNext((int)E_SYS_SCENE.BATTLE);


		// All battle state is stored before the scene change is requested, so the battle scene
		// finds the opponent, resist value, drive point and battle kind already set.
		return true;
	}

	//-----------------------------------------------
	// はいを押した時の処理
	//-----------------------------------------------
	protected void FUNC_CONFIRM(object _param)
	{

	}
}
