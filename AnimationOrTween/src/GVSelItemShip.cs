/*
 * Builds one ship entry window and picks its layout from the bit flags in a GVSPItemShip
 * parameter. The static CalcWidth and CalcHeight give the entry size for a flag value.
 * MakeContents builds the body for the chosen mode, and MakeLayerButton and MakeLayerChild add a
 * clickable layer and its buttons on top. Check flips the parameter's CHECK bit and marks the
 * entry dirty, and the next Update rebuilds the repair preview through MakeCheck. Button handlers
 * pass presses up to the parent as E_COM codes or as forwarded codes, and the detail button opens
 * a modal ship-detail dialog.
 */
using UnityEngine;

//------------------------------------------------------------------------------
// [RS]Ship選択状態子ウィンドウ定義
//------------------------------------------------------------------------------
class GVSelItemShip : SelItemBase
{
	//==============================================
	// 定義
	//==============================================
	// 子ウィンドウのコマンド
	public enum E_COM : int
	{
		/// <summary>
		/// The enum starts at 22, so FULL_REPAIR is posted as 23 and SHIP_RENAME as 24;
		/// FUNC_BTN_SHIP also matches on the value 23.
		/// </summary>
		INVALID = 22,	// 無効な数値
		FULL_REPAIR,	// 高速修繕
		SHIP_RENAME,	// 名称変更
	};

	//==============================================
	// 定数
	//==============================================
	// 子ウィンドウのサイズ
	public const int H_FULL_SP = 44;		// 高速修理開催時拡張size
	// 子ウィンドウのレイアウト設定
	const int X_SIZER = 25;				// 調整用
	private const int Y_SIZER = 7;				// 調整用

	const int X_STILL = 30;				// ship still位置
	private const int Y_STILL = 12;
	const int X_FULL = 32;		// 高速修理btn位置(開催時)
	const int X_CHECK = 67;		// チーク位置
	private const int X_ORDER = -17;			// 艦隊切り替えボタン左上座標
	private const int X_ORDER_NUM = 8;			// 艦隊切り替え数字表示左上座標
	const int X_DISP_SAMPLE = 4;		// 表示サンプル位置
	
	private const int X_NAME = 109;				// 名称位置
	private const int Y_NAME = 10;
	private const int X_RATE = 109;		// 耐久値位置
	private const int Y_RATE = 42;
	private const int X_BAR = 109;		// 耐久値bar位置
	private const int Y_BAR = 62;
	private const int Y_FULL = 91;
	private const int X_ARROW = 148;	// 矢印位置
	private const int X_80 = 166;		// 80%表記位置
	// パーツ用追加
	private const int Y_ORDER = -5;			// 艦隊切り替えボタン左上座標
	private const int Y_ORDER_NUM = 8;			// 艦隊切り替え数字表示左上座標
	const int Y_DISP_SAMPLE = 4;		// 表示サンプル位置
	private const int Y_CHECK = 1;		// 赤丸位置
	// 子ウィンドウのサイズ
	const int W_STILL = 64;				// ship still位置
	const int W_BAR = 111;				// 耐久値bar位置
	const int W_FULL = 146;		// 高速修理btn位置(開催時)
	const int W_ORDER = 36;		// 艦隊切り替え数字表示左上座標
	const int W_ORDER_NUM = 17;	// 艦隊切り替えボタン左上座標
	const int W_PRESET_ICON = 16;	// プリセット艦隊アイコン
	const int W_DISP_SAMPLE = 48;		// 表示サンプル位置

	const int H_STILL = 64;					// ship still位置
	const int H_BAR = 6;					// 耐久値bar位置
	const int H_FULL = 44;					// 高速修理btn位置(開催時)
	const int H_ORDER = 36;		// 艦隊切り替え数字表示左上座標
	const int H_ORDER_NUM = 17;	// 艦隊切り替えボタン左上座標
	const int H_PRESET_ICON = 16;	// プリセット艦隊アイコン
	const int H_DISP_SAMPLE = 48;		// 表示サンプル位置

	// 選択枠用
	const int W_SELECT_FRAME = 88;
	const int H_SELECT_FRAME = 88;
	
	const int Y_DURABILITY	 = 49;		// 耐久値
	const int Y_CRUISE		 = 74;		// 航続距離
	const int Y_CARGO		 = 99;		// 出撃料

	// 詳細ボタン
	const int X_BTN_DETAIL = 224;
	const int Y_BTN_DETAIL =  34;
	const int W_BTN_DETAIL =  85;
	const int H_BTN_DETAIL =  48;
	
	// 名称変更
	const int X_RENAME = 294;
	const int Y_RENAME = 7;
	const int H_RENAME = 35;
	const int W_RENAME = 86;

	//==============================================
	// 変数(static)
	//==============================================
	
	//==============================================
	// 変数
	//==============================================
	bool		m_bInvalidateCheck;		// 無効化チェック更新
	
	/// <summary>
	/// Each field below is filled from MgrWnd.GetNewWindowID when the instance is constructed. The
	/// methods below find, replace and destroy this entry's child windows by these values.
	/// </summary>
	int		ID_STILL_SHIP			 = MgrWnd.GetNewWindowID();
	int		ID_BTN_FULL_REPAIR		 = MgrWnd.GetNewWindowID();	// 高速修理開催時btn
	int		ID_SPR_CHECK			 = MgrWnd.GetNewWindowID();	// チェック画像
	int		ID_LBL_REPAIR			 = MgrWnd.GetNewWindowID();	// 修理情報表記
	int		ID_LBL_REPAIR_VAL		 = MgrWnd.GetNewWindowID();	// 修理情報表記
	int		ID_CHILD_BAR			 = MgrWnd.GetNewWindowID();	// 耐久値バー
	int		ID_FRAME_SELECT			 = MgrWnd.GetNewWindowID();	// 選択画像
	// 艦隊編成画面用
	int ID_BTN_SHIP					 = MgrWnd.GetNewWindowID();	// 編成画面遷移ボタン
	int ID_BTN_SHIP_DETAIL			 = MgrWnd.GetNewWindowID();	// 艦船詳細確認ボタン
	int	ID_WND_SHIP_DETAIL			 = MgrWnd.GetNewWindowID();	// 艦船詳細モーダルウィンドウ
	int ID_BTN_SHIP_RENAME			 = MgrWnd.GetNewWindowID();	// 名称変更ボタン
	int ID_LBL_DURABILITY			 = MgrWnd.GetNewWindowID();	// 耐久値ラベル
	int ID_LBL_CRUISE				 = MgrWnd.GetNewWindowID();	// 航続距離ラベル
	int ID_LBL_CARGO				 = MgrWnd.GetNewWindowID();	// 出撃料ラベル
	int ID_LBL_DURABILITY_VAL		 = MgrWnd.GetNewWindowID();	// 耐久値
	int ID_LBL_CRUISE_VAL			 = MgrWnd.GetNewWindowID();	// 航続距離
	int ID_LBL_CARGO_VAL			 = MgrWnd.GetNewWindowID();	// 出撃料
	int ID_BTN_CLOSE				 = MgrWnd.GetNewWindowID();	// とじるボタン

	//==============================================
	// ファンクション(static)
	//==============================================
	
	//==============================================
	// ファンクション
	//==============================================
	//----------------------------------------------
	// [RW]初期化処理
	//----------------------------------------------
	public GVSelItemShip() : base()
	{
	}
	public void Start()
	{
	}
	public new void Update()
	{
		base.Update();
		// The flag is cleared before MakeCheck runs, so a rebuild that sets it again is handled on
		// a later frame rather than in a loop.
		if( m_bInvalidateCheck ){
			m_bInvalidateCheck = false;
			MakeCheck();
		}
	}

	/// <summary>
	/// Bits are tested in the fixed order 2, 4, 1, 8, 16, 32, 64, 128, and the first set bit
	/// decides the width. For example, a flag of 3 (bits 1 and 2) returns 127 and not 400.
	/// </summary>
	public static int CalcWidth(int nFlag)
	{
		if ((nFlag & 2/*GVWndIllustItem.E_FLAG.REPAIR*/) > 0)
		{
			return 127;
		}
		else if ((nFlag & 4/*GVWndIllustItem.E_FLAG.CHECK*/) > 0)
		{
			return 125;
		} else if ((nFlag & 1/*GVWndIllustItem.E_FLAG.DETAIL*/) > 0)
		{
			return 286 + 114;
		}
		else if ((nFlag & 8/*GVWndIllustItem.E_FLAG.MANAGE*/) > 0)
		{
			return 100;
		}
		else if ((nFlag & 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/) > 0)
		{
			return 340;
		}
		else if ((nFlag & 32/*GVWndIllustItem.E_FLAG.SELECT_VIEW_R*/) > 0)
		{
			return 125;
		}
		else if ((nFlag & 64/*GVWndIllustItem.E_FLAG.DETAIL_RECEPTION*/) > 0)
		{
			return 286 + 114;
		}
		else if ((nFlag & 128/*GVWndIllustItem.E_FLAG.SAMPLE*/) > 0)
		{
			return W_STILL;
		}

		// A flag with none of the eight bits set, including zero, logs an error and gives a
		// zero-size entry.
		Debug.LogError("Invalid Flag:" + nFlag);
		return 0;
	}
	/// <summary>
	/// Uses the same bit order as CalcWidth, so a given flag chooses the same mode in both methods.
	/// For example, flag 4 gives 64 + 48 = 112, and flag 64 gives 64 + 86 = 150.
	/// </summary>
	public static int CalcHeight(int nFlag)
	{
		if( (nFlag &  2/*GVWndIllustItem.E_FLAG.REPAIR*/   ) > 0 ){
			return 90;
		}else if( (nFlag &  4/*GVWndIllustItem.E_FLAG.CHECK*/    ) > 0 ){
			return H_STILL + 48;
		}else if( (nFlag &  1/*GVWndIllustItem.E_FLAG.DETAIL*/   ) > 0 ){
			return 148;
		}else if( (nFlag &  8/*GVWndIllustItem.E_FLAG.MANAGE*/   ) > 0 ){
			return H_STILL + 11;
		}else if( (nFlag & 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/) > 0 ){
			return 91;
		}else if( (nFlag & 32/*GVWndIllustItem.E_FLAG.SELECT_VIEW_R*/) > 0 ){
			return H_STILL + 48;
		}else if( (nFlag & 64/*GVWndIllustItem.E_FLAG.DETAIL_RECEPTION*/) > 0 ){
			return H_STILL + 86;
		}else if( (nFlag &128/*GVWndIllustItem.E_FLAG.SAMPLE*/   ) > 0 ){
			return H_STILL;
		}
		
		Debug.LogError("Invalid Flag:" + nFlag);
		return 0;
	}
	/// <summary>
	/// Bits are tested here in the order 1, 8, 4, 16, 64, 128. Any flag that matches none of them
	/// falls to the last branch, which covers the REPAIR (2) and SELECT_VIEW_R (32) layouts.
	/// </summary>
	protected override void MakeContents()
	{
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		// In detail mode the body and the first preview are built now. The two button handlers are
		// registered by ID so that presses on the buttons made later in MakeLayerChild reach them.
		if( (_param.FLAG & 1/*GVWndIllustItem.E_FLAG.DETAIL*/) > 0 ){
			MakeRepair();
			MakeCheck();	// 無効化チェック項目初期化
			RegCommand(ID_BTN_FULL_REPAIR,	new CmdTable(FUNC_BTN_FULL_REPAIR));
			RegCommand(ID_BTN_SHIP_RENAME,	new CmdTable(FUNC_BTN_SHIP_RENAME));
		}
		// 艦隊編成画面
		else if( (_param.FLAG & 8/*GVWndIllustItem.E_FLAG.MANAGE*/) > 0 ){
			// Manage mode draws a ship from fixed NPC data looked up by the parameter's ID, not
			// from the player's list. If nothing is found, the method returns before SetParam.
			S_FIX_NPC_SHIP info = MgrGVFix.FindDataNPCShip((int)_param.ID);
			if( info == null ) {
				return;
			}
			GVWndFStill.CreateFunc(new IWShipSprC(ID_STILL_SHIP, info.ID,
												  -5, 0, W_STILL, H_STILL, this
												 ){ PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ENEMY, true, 0) }
								  );

			// The selection cursor is offset 8 pixels up and left of the still at (-5, 0), which
			// gives (-13, -8).
			if( _param.SELECTED ){
				string strPath = MgrWnd.PATH_FRAME_CURSOR;
				var frm = new InfoWnd( ID_FRAME_SELECT, MgrWnd.Inst.ATLAS, strPath,
										-13, -8, W_SELECT_FRAME, H_SELECT_FRAME, this )
											{CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE};
				MgrWnd.CreateWindow<WndBase>(frm);

			}
			WndBase wndStill = MgrWnd.Find(ID_STILL_SHIP);
			if( wndStill != null ){
				// An order of 1 to 4 draws a badge button with a number icon. The icon's first
				// argument is X_STILL + order - 1, so orders 1 to 4 give 30 to 33. An order of 0,
				// or above 4, draws no badge.
				int nNum = MgrGVPlayer.FLEET.GetShipOrderByUID(_param.UID);
				if( nNum != 0 && nNum <= 4 ){
					int ID_BTN = W_BTN_DETAIL;
					IWBtnSpr wb = new IWBtnSpr(ID_BTN, X_ORDER, Y_ORDER, W_ORDER, H_ORDER, wndStill);
					wb.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
					WndBase wnd = MgrWnd.CreateSpr(wb);
					int	ID_NUM = X_STILL+(nNum-1);
					IWIconSpr wi = new IWIconSpr(ID_NUM, X_ORDER_NUM, Y_ORDER_NUM, W_ORDER_NUM, H_ORDER_NUM, wnd);
					MgrWnd.CreateSpr(wi);
				}
			}

			ChangeBack();
		}
		// 艦隊編成画面の艦船情報
		else if( (_param.FLAG & 4/*GVWndIllustItem.E_FLAG.CHECK*/) > 0 ){
			// ChangeBack is called before the null check, so the background is updated even when
			// the ship is not found and the method returns early.
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(_param.UID);
			ChangeBack();
			if( info == null ){
				return;
			}
			// The still sits at (26, 10). The selection frame below is drawn 8 pixels up and left
			// of it, at (18, 2).
			int nAdjustXframe = 26;
			int nAdjustYframe = 10; //Y_NAME
			WndBase frameStill = GVWndFStill.CreateFunc(new IWShipSpr(ID_STILL_SHIP, info.STILL_ID, nAdjustXframe, nAdjustYframe, W_STILL, H_STILL, this
																	 ){ PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0) }
														);
			// 選択表示枠
			if (_param.SELECTED)
			{
				string strPath = MgrWnd.PATH_FRAME_CURSOR;
				var frm = new InfoWnd(ID_FRAME_SELECT, MgrWnd.Inst.ATLAS, strPath,
										nAdjustXframe-8, nAdjustYframe-8, W_SELECT_FRAME, H_SELECT_FRAME, this);
				MgrWnd.CreateWindow<WndBase>(frm);
			}
			// 艦隊編成bar
			int nNum = MgrGVPlayer.FLEET.GetShipOrderByUID(info.UID);
			if (nNum != 0 && nNum <= 4 )
			{
				int ID_BTN = W_BTN_DETAIL;
				IWBtnSpr wb = new IWBtnSpr(ID_BTN, X_ORDER, Y_ORDER, W_ORDER, H_ORDER, frameStill);
				wb.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
				WndBase wnd = MgrWnd.CreateSpr(wb);
				int	ID_NUM = X_STILL+(nNum-1);
				IWIconSpr wi = new IWIconSpr(ID_NUM, X_ORDER_NUM, Y_ORDER_NUM, W_ORDER_NUM, H_ORDER_NUM, wnd);
				MgrWnd.CreateSpr(wi);
			}
			else if (info.PRESET_FLAG > 0)
			{
				int	ID_PRESET = 334;
				MgrWnd.CreateSpr( new IWIconSpr(ID_PRESET, X_ORDER_NUM, Y_ORDER_NUM, W_PRESET_ICON, H_PRESET_ICON, frameStill){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT});
			}
			// 出撃料
			int nNextValue = _param.SELL_PRICE;
			int ID_IMAGE_CA = Y_DISP_SAMPLE;
			int W_IMAGE_CA = 83;
			int W_ICON_CA = 20;
			int X_WAIT_CA = 0;
			int Y_WAIT_CA = 28+10;
			IWIconSpr tmpIconCost = new IWIconSpr(48, ID_IMAGE_CA, W_IMAGE_CA, W_ICON_CA, W_ICON_CA, this );
			WndSprite.CreateFunc(tmpIconCost);
			MgrWnd.CreateLbl(new InfoWndLblC(nNextValue.ToString("N0"), DefsCol.UI, X_WAIT_CA, Y_WAIT_CA+3,MgrSystem.FS_W12, this));
			
		} else if( (_param.FLAG & 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/) > 0 ){
			// MakeLayerChildで生成する
		} else if( (_param.FLAG & 64/*GVWndIllustItem.E_FLAG.DETAIL_RECEPTION*/) > 0 ){
			MakeRepairReception();
			MakeCheckReception();	// 無効化チェック項目初期化
		} else if( (_param.FLAG & 128/*GVWndIllustItem.E_FLAG.SAMPLE*/) > 0 ){
			MakeDispSample();
		} else {
			// This fallback branch serves REPAIR, SELECT_VIEW_R and any other flags. A missing
			// ship still gets ChangeBack, then the method returns before SetParam.
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(_param.UID);
			if( info == null ){
				ChangeBack();
				return;
			}
			// The default still position is (34, 15). REPAIR changes it to (30, 10). SELECT_VIEW_R
			// is tested second, so when both bits are set it wins with (26, 10).
			int nAdjustX = Y_BTN_DETAIL;
			int nAdjustY = 15;
			if( (_param.FLAG & 2/*GVWndIllustItem.E_FLAG.REPAIR*/) > 0 ){
				nAdjustX = X_STILL;
				nAdjustY = Y_NAME;
			}
			if( (_param.FLAG & 32/*GVWndIllustItem.E_FLAG.SELECT_VIEW_R*/) > 0 ){
				nAdjustX = 26;
				nAdjustY = Y_NAME;
			}
			WndBase frameStill = GVWndFStill.CreateFunc(new IWShipSpr(ID_STILL_SHIP, info.STILL_ID, nAdjustX, nAdjustY, W_STILL, H_STILL, this
																	 ){ PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0) }
													   );
			// 選択表示枠
			if( _param.SELECTED ){
				string strPath = MgrWnd.PATH_FRAME_CURSOR;
				var frm = new InfoWnd( ID_FRAME_SELECT, MgrWnd.Inst.ATLAS, strPath,
										nAdjustX-8, nAdjustY-8, W_SELECT_FRAME, H_SELECT_FRAME, this );
				MgrWnd.CreateWindow<WndBase>(frm);

			}
			WndBase wndStill = MgrWnd.Find(ID_STILL_SHIP);
			if( wndStill != null ){
				int nNum = MgrGVPlayer.FLEET.GetShipOrderByUID(info.UID);
				if( nNum != 0 && nNum <= 4 ){
					int ID_BTN = W_BTN_DETAIL;
					IWBtnSpr wb = new IWBtnSpr(ID_BTN, X_ORDER, Y_ORDER, W_ORDER, H_ORDER, wndStill);
					wb.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
					WndBase wnd = MgrWnd.CreateSpr(wb);
					int	ID_NUM = X_STILL+(nNum-1);
					IWIconSpr wi = new IWIconSpr(ID_NUM, X_ORDER_NUM, Y_ORDER_NUM, W_ORDER_NUM, H_ORDER_NUM, wnd);
					MgrWnd.CreateSpr(wi);
				} else if (info.PRESET_FLAG > 0)
				{
					int	ID_PRESET = 334;
					MgrWnd.CreateSpr( new IWIconSpr(ID_PRESET, X_ORDER_NUM, Y_ORDER_NUM, W_PRESET_ICON, H_PRESET_ICON, wndStill){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT});
				}
			}
			ChangeBack();
		}
		// Reached by every branch that does not return early. In detail mode this includes a ship
		// missing inside MakeRepair, because that return only leaves MakeRepair.
		SetParam(_param.UID);
	}
	/// <summary>
	/// The toggle is refused in three cases: the UID does not match this entry, the ship is not in
	/// the player's list, or its condition is already at or above the value from
	/// GetShipRepairValue. For example, with a limit of 80, a ship at 80 cannot be checked, while a
	/// ship at 79 can.
	/// </summary>
	public override bool Check(object rParam)
	{
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		S_INFO_UID uid = rParam as S_INFO_UID;
		if( _param.UID != uid ){ return false; }
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(_param.UID);
		// 情報が見つからない場合はfalse(変更しない)
		if( info == null ){ return false; }
		int nLimit = info.GetShipRepairValue();
		if( info.CONDITION >= nLimit ){ return false; }
		if( _param.UID == uid ){
			// Flips the checkmark state and leaves the preview rebuild to the next Update through
			// m_bInvalidateCheck.
			_param.CHECK = _param.CHECK ? false : true;
			m_bInvalidateCheck = true;
			return true;
		}
		return false;
	}

	protected override void MakeLayerChild()
	{
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		// Child buttons are parented to the layer button made in MakeLayerButton. They are looked
		// up by ID_LAYER_BUTTON, so that window must already exist.
		WndBase wndLayerButton = MgrWnd.Find(ID_LAYER_BUTTON);
		if( (_param.FLAG & 1/*GVWndIllustItem.E_FLAG.DETAIL*/) > 0 ){
			// 艦船情報確認
			// 情報が取得できない時
			S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(_param.UID);
			if( info == null ){ return; }
			// 高速修理ボタン
			if( info.CONDITION < 100 && !TBL_TUTORIAL.IsRepairTutorial() ){
				IWBtnBtn wb = new IWBtnBtn(ID_BTN_FULL_REPAIR, 1, X_FULL, Y_FULL, W_FULL, H_FULL, wndLayerButton );
				wb.PARAM = 47;
				wb.TITLE = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REPAIR_PERFECT);
				WndBase WND = GVWndIconLblBtn.CreateFunc(wb);
				WND.SetParam(info.UID);
			}
			// 艦船名変更ボタン
			if( !TBL_TUTORIAL.IsRepairTutorial() ){
				IWBtnBtn wb = new IWBtnBtn(ID_BTN_SHIP_RENAME, 1, X_RENAME, Y_RENAME, W_RENAME, H_RENAME, wndLayerButton );
				wb.PARAM = 47;
				wb.TITLE = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_CHANGE_NAME);
				WndBase WND = GVWndIconLblBtn.CreateFunc(wb);
				WND.SetParam(info.UID);
			}
		}
		// Manage-select entries get their whole body here and not in MakeContents, whose branch
		// for bit 16 is empty.
		if( (_param.FLAG & 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/) > 0 ){
			MakeManage();
		}
	}
	protected override void MakeLayerButton()
	{
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		// For manage-select, a frameless button is made that covers the whole entry (m_infoInit
		// size). The offset attribute is set and EnableOffset is turned off, and the entry's own
		// parameter is handed to the button.
		if( (_param.FLAG & 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/) > 0 ){
			var frm = new InfoWnd(ID_LAYER_BUTTON, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL,
									0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE };
			frm.ATTR |= 16/*InfoWnd.E_ATTR.IS_NO_OFFSET*/;
			WndBtn wndLayerButton = MgrWnd.CreateBtn(frm);
			wndLayerButton.EnableOffset(false);
			wndLayerButton.SetParam(m_objParam);
			return;
		}
		// 入渠画面の時はレイヤーボタンを作らない
		else if( (_param.FLAG & 64/*GVWndIllustItem.E_FLAG.DETAIL_RECEPTION*/) > 0 ){
			return;
		}
		base.MakeLayerButton();
	}
	
	//----------------------------------------------
	/// <summary>
	/// StillImage・艦船名を生成するのです。
	/// </summary>
	//----------------------------------------------
	protected void MakeRepair()
	{
		// Builds the detail-mode body: still, name, condition text and bar, and three stat rows.
		// MakeCheck later adds its preview next to these and removes it by ID.
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(_param.UID);
		if( info == null ){
			ChangeBack();
			return;
		}
		GVWndFStill.CreateFunc(new IWShipSpr(ID_STILL_SHIP, info.STILL_ID, X_STILL, Y_STILL, W_STILL, H_STILL, this
											){ PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0) }
							  );

		// 名称
		WndLbl.CreateFunc( new InfoWndLbl(info.NAME, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this));
		// 耐久値
		int nCondition = info.CONDITION;
		int nLimit = info.GetShipRepairValue();
		// The condition text turns red below the ship's repair value. For example, a condition of
		// 75 with a limit of 80 shows "75％" in red.
		Color color = nCondition < nLimit ? DefsCol.Get(E_COL.RED) : DefsCol.UI;
		string strRate = string.Format("{0:D}％",  nCondition);
		WndBase tmp = WndLbl.CreateFunc(new InfoWndLbl(strRate, color, X_RATE, Y_RATE, MgrSystem.FS_W12, this, MgrWnd.E_INNER_PIVOT.CENTER));
		// After a repair, the condition text pulses up to 1.3 times its size over 1 second with
		// the SIN_RETURN tween.
		if( _param.AFTER_REAPIR ){
			tmp.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, Vector2.one*1.3f, 1f, null);
		}

		// 耐久値バー
		GVWndBarSmall.CreateFunc(new InfoWndBar(ID_CHILD_BAR, X_BAR, Y_BAR, W_BAR, H_BAR, 0, nCondition, 100, this));

		GVWndBarSmall child = MgrWnd.Find(ID_CHILD_BAR) as GVWndBarSmall;
		if( child != null ) child.SetColor(DefsCol.SHIP_HP);

		// Stat captions sit at x 232 and values at x 82 in the right-label variant, on rows at y
		// 49, 74 and 99. These labels get no IDs, so MakeCheck never destroys them.
		int L_X = 232;
		int V_X = 82;
				
		// 耐久値
		string strDurability = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_SHIP_LIFE_MAX);
		WndLbl.CreateFunc(new InfoWndLbl(strDurability, DefsCol.UI, L_X, Y_DURABILITY, MgrSystem.FS_W16, this));
		WndLbl.CreateFunc(new InfoWndLblR(info.DURABILITY.ToString(), DefsCol.UI, V_X, Y_DURABILITY, MgrSystem.FS_W16, this));
		// 航続距離
		string strCruise = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE);
		WndLbl.CreateFunc(new InfoWndLbl(strCruise, DefsCol.UI, L_X, Y_CRUISE, MgrSystem.FS_W16, this));
		WndLbl.CreateFunc(new InfoWndLblR(info.CRUSE_RANGE.ToString(), DefsCol.UI, V_X, Y_CRUISE, MgrSystem.FS_W16, this));
		// 出撃料
		string strCargo = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LOADAGE);
		WndLbl.CreateFunc(new InfoWndLbl(strCargo, DefsCol.UI, L_X, Y_CARGO, MgrSystem.FS_W16, this));
		WndLbl.CreateFunc(new InfoWndLblR(info.CARGO.ToString(), DefsCol.UI, V_X, Y_CARGO, MgrSystem.FS_W16, this));

		WndBase wndStill = MgrWnd.Find(ID_STILL_SHIP);
		if( wndStill != null ){
			int nNum = MgrGVPlayer.FLEET.GetShipOrderByUID(info.UID);
			if( nNum != 0 && nNum <= 4 ){
				int ID_BTN = W_BTN_DETAIL;
				IWBtnSpr wb = new IWBtnSpr(ID_BTN, X_ORDER, Y_ORDER, W_ORDER, H_ORDER, wndStill);
				wb.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
				WndBase wnd = MgrWnd.CreateSpr(wb);
				int	ID_NUM = X_STILL+(nNum-1);
				IWIconSpr wi = new IWIconSpr(ID_NUM, X_ORDER_NUM, Y_ORDER_NUM, W_ORDER_NUM, H_ORDER_NUM, wnd);
				MgrWnd.CreateSpr(wi);
			}
			else if (info.PRESET_FLAG > 0)
			{
				int	ID_PRESET = 334;
				MgrWnd.CreateSpr( new IWIconSpr(ID_PRESET, X_ORDER_NUM, Y_ORDER_NUM, W_PRESET_ICON, H_PRESET_ICON, wndStill){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT});
			}
		}

		// Only a ship at exactly 100 condition gets the blue "no repair needed" note, at (53,
		// 100).
		if( info.CONDITION == 100 ){
			const int X_NOT_NEED = 53;
			const int Y_NOT_NEED = 100;
			int nFontSize = MgrSystem.FS_W16;
			var makeSpr = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_NOT_NEED_REPAIR), DefsCol.Get(E_COL.BLUE), X_NOT_NEED, Y_NOT_NEED, nFontSize, this){};
			MgrWnd.CreateLbl( makeSpr );
		}
		ChangeBack();
	}
	//----------------------------------------------
	/// <summary>
	/// チェック状態で、高速修理の追加生成を行います。
	/// </summary>
	//----------------------------------------------
	protected void MakeCheck()
	{
		// Rebuilds the repair preview from CHECK, using the ship's repair value as the target. It
		// can be called more than once, from MakeContents and from Update.
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(_param.UID);
		if( info == null ){ return; }
		// 作成済み高速修理の削除
		MgrWnd.FindDestroy(ID_SPR_CHECK);
		MgrWnd.FindDestroy(ID_LBL_REPAIR);
		MgrWnd.FindDestroy(ID_LBL_REPAIR_VAL);
		MgrWnd.FindDestroy(ID_LBL_DURABILITY);
		MgrWnd.FindDestroy(ID_LBL_CRUISE);
		MgrWnd.FindDestroy(ID_LBL_CARGO);
		MgrWnd.FindDestroy(ID_LBL_DURABILITY_VAL);
		MgrWnd.FindDestroy(ID_LBL_CRUISE_VAL);
		MgrWnd.FindDestroy(ID_LBL_CARGO_VAL);
		if( _param.CHECK ){
			MgrWnd.CreateSpr(new IWIconSpr(ID_SPR_CHECK, 60, X_CHECK, Y_CHECK, this){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
			string strArrow = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
			InfoWndLbl wil = new InfoWndLbl(ID_LBL_REPAIR, strArrow, DefsCol.UI,  X_ARROW, Y_RATE, MgrSystem.FS_W12, this);
			MgrWnd.CreateLbl( wil );

			// The target percentage comes from GetShipRepairValue and is shown at x 166 on the
			// same row as the condition text.
			int nLimit = info.GetShipRepairValue();
			string strLimit = string.Format("{0:D}％",  nLimit);
			InfoWndLbl orgWil = new InfoWndLbl(ID_LBL_REPAIR_VAL, strLimit, DefsCol.UI,  X_80, Y_RATE, MgrSystem.FS_W12, this, MgrWnd.E_INNER_PIVOT.CENTER);
			MgrWnd.CreateLbl( orgWil );
			// 耐久値バー
			GVWndBarSmall child = MgrWnd.Find(ID_CHILD_BAR) as GVWndBarSmall;
			if( child != null ) {
				// The yellow segment is the gap to the target. For example, a condition of 60 with
				// a limit of 80 adds 20 to the bar.
				int nVal = nLimit - info.CONDITION;
				child.AddBar(nVal, Color.yellow);
			}
			// 差分情報も表示している
			int L_X = 320;
			int V_X = 15;
			// 耐久値
			InfoWndLbl lbl = new InfoWndLbl(ID_LBL_DURABILITY, strArrow, DefsCol.UI, L_X, Y_DURABILITY, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lbl );

			// The product and the division are done in integers before the float cast, so the
			// value is already truncated. For example, 1234 and 80 give 98720 / 100 = 987.
			int nRepairLimit = Mathf.CeilToInt((float)(info.MAX_DURABILITY * nLimit / 100));
			InfoWndLblR llb = new InfoWndLblR(ID_LBL_DURABILITY_VAL, nRepairLimit.ToString(), DefsCol.UI, V_X, Y_DURABILITY, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(llb );
			// 航続距離
			InfoWndLbl lbl1 = new InfoWndLbl(ID_LBL_CRUISE, strArrow, DefsCol.UI, L_X, Y_CRUISE, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lbl1 );
			// The cruise and cargo values after repair come ready-made from the parameter's
			// REPAIR_CRUSE and REPAIR_CARGO fields. Nothing is computed here.
			InfoWndLblR lb1 = new InfoWndLblR(ID_LBL_CRUISE_VAL, _param.REPAIR_CRUSE.ToString(), DefsCol.UI, V_X, Y_CRUISE, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lb1 );
			// 出撃料
			InfoWndLbl lbl2 = new InfoWndLbl(ID_LBL_CARGO, strArrow, DefsCol.UI, L_X, Y_CARGO, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lbl2 );
			InfoWndLblR lb2 = new InfoWndLblR(ID_LBL_CARGO_VAL, _param.REPAIR_CARGO.ToString(), DefsCol.UI, V_X, Y_CARGO, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lb2 );
		} else {
			// When the ship is unchecked, only the bar's added segment is removed. The other
			// preview windows were already destroyed above.
			GVWndBarSmall child = MgrWnd.Find(ID_CHILD_BAR) as GVWndBarSmall;
			if( child != null ) child.DelAddBar();
		}
	}

	//----------------------------------------------
	/// <summary>
	/// [RW]チェック状態で、高速修理の追加生成を行う
	/// </summary>
	//----------------------------------------------
	protected void MakeCheckReception()
	{
		// Same flow as MakeCheck, but for the reception layout.
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(_param.UID);
		if( info == null ){ return; }
		// 作成済み高速修理の削除
		MgrWnd.FindDestroy(ID_SPR_CHECK);
		MgrWnd.FindDestroy(ID_LBL_REPAIR);
		MgrWnd.FindDestroy(ID_LBL_REPAIR_VAL);
		MgrWnd.FindDestroy(ID_LBL_DURABILITY);
		MgrWnd.FindDestroy(ID_LBL_CRUISE);
		MgrWnd.FindDestroy(ID_LBL_CARGO);
		MgrWnd.FindDestroy(ID_LBL_DURABILITY_VAL);
		MgrWnd.FindDestroy(ID_LBL_CRUISE_VAL);
		MgrWnd.FindDestroy(ID_LBL_CARGO_VAL);
		if( _param.CHECK ){
			MgrWnd.CreateSpr(new IWIconSpr(ID_SPR_CHECK, 60, X_CHECK, Y_CHECK, this){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});
			string strArrow = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_R_ARROW);
			InfoWndLbl wil = new InfoWndLbl(ID_LBL_REPAIR, strArrow, DefsCol.UI,  X_ARROW, Y_RATE, MgrSystem.FS_W12, this);
			MgrWnd.CreateLbl( wil );

			// The target is fixed at 90 instead of the ship's repair value. For example, a
			// condition of 70 adds a yellow segment of 20 and shows "90％".
			int nLimit = 90;
			string strLimit = string.Format("{0:D}％",  nLimit);
			InfoWndLbl orgWil = new InfoWndLbl(ID_LBL_REPAIR_VAL, strLimit, DefsCol.UI,  X_80, Y_RATE, MgrSystem.FS_W12, this, MgrWnd.E_INNER_PIVOT.CENTER);
			MgrWnd.CreateLbl( orgWil );
			// 耐久値バー
			GVWndBarSmall child = MgrWnd.Find(ID_CHILD_BAR) as GVWndBarSmall;
			if( child != null ) {
				int nVal = nLimit - info.CONDITION;
				child.AddBar(nVal, Color.yellow);
			}
			// 差分情報も表示している
			int L_X = 320;
			int V_X = 15;
			// 耐久値
			InfoWndLbl lbl = new InfoWndLbl(ID_LBL_DURABILITY, strArrow, DefsCol.UI, L_X, Y_DURABILITY, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lbl );

			// Uses the same integer truncation as MakeCheck. For example, a MAX_DURABILITY of 1234
			// gives 1234 * 90 / 100 = 1110.
			int nRepairLimit = Mathf.CeilToInt((float)(info.MAX_DURABILITY * nLimit / 100));
			InfoWndLblR llb = new InfoWndLblR(ID_LBL_DURABILITY_VAL, nRepairLimit.ToString(), DefsCol.UI, V_X, Y_DURABILITY, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(llb );
			// 航続距離
			InfoWndLbl lbl1 = new InfoWndLbl(ID_LBL_CRUISE, strArrow, DefsCol.UI, L_X, Y_CRUISE, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lbl1 );
			InfoWndLblR lb1 = new InfoWndLblR(ID_LBL_CRUISE_VAL, _param.REPAIR_CRUSE.ToString(), DefsCol.UI, V_X, Y_CRUISE, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lb1 );
			// 出撃料
			InfoWndLbl lbl2 = new InfoWndLbl(ID_LBL_CARGO, strArrow, DefsCol.UI, L_X, Y_CARGO, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lbl2 );
			InfoWndLblR lb2 = new InfoWndLblR(ID_LBL_CARGO_VAL, _param.REPAIR_CARGO.ToString(), DefsCol.UI, V_X, Y_CARGO, MgrSystem.FS_W16, this);
			WndLbl.CreateFunc(lb2 );
		} else {
			GVWndBarSmall child = MgrWnd.Find(ID_CHILD_BAR) as GVWndBarSmall;
			if( child != null ) child.DelAddBar();
		}
	}
	//----------------------------------------------
	/// <summary>
	/// [RW]艦隊編成専用　艦船情報生成
	/// </summary>
	//----------------------------------------------
	protected void MakeManage()
	{
		// Builds the manage-select body inside the layer button, which must already exist. If it
		// is missing, an error is logged and nothing is built.
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		WndBtn manage = MgrWnd.Find<WndBtn>(ID_LAYER_BUTTON);
		if( manage == null ){ Debug.LogError(" Layer button is null. "); return; }
		int nStill = 0;
		S_INFO_UID uid = new S_INFO_UID();
		// The ship is searched with GetShipByUIDFromAll, not GetShipByUID as in the other modes.
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(_param.UID);
		// The name, condition, bar and detail button are added only when the ship is found.
		if (info != null) {
			uid = info.UID;
			nStill = info.STILL_ID;
			InfoWndLbl orgWil = new InfoWndLbl(info.NAME, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, manage);
			WndLbl.CreateFunc(orgWil);

			int nCondition = info.CONDITION;
			int nLimit = info.GetShipRepairValue();
			Color color = nCondition < nLimit ? DefsCol.Get(E_COL.RED) : DefsCol.UI;
			string strRate = string.Format("{0:D}％", nCondition);
			WndBase tmp = WndLbl.CreateFunc(new InfoWndLbl(strRate, color, X_RATE, Y_RATE, MgrSystem.FS_W12, manage, MgrWnd.E_INNER_PIVOT.CENTER));
			// 耐久値バー
			GVWndBarSmall.CreateFunc(new InfoWndBar(ID_CHILD_BAR, X_BAR, Y_BAR, W_BAR, H_BAR, 0, nCondition, 100, manage));

			GVWndBarSmall child = MgrWnd.Find(ID_CHILD_BAR) as GVWndBarSmall;
			if (child != null) child.SetColor(DefsCol.SHIP_HP);

			MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_SHIP_DETAIL, 1, X_BTN_DETAIL, Y_BTN_DETAIL, W_BTN_DETAIL, H_BTN_DETAIL, manage){TITLE = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_DETAIL)});
			
			// The detail handler is registered only together with its button, when the ship was
			// found.
			RegCommand(ID_BTN_SHIP_DETAIL, new CmdTable(FUNC_BTN_SHIP_DETAIL));
		}

		// 編成画面遷移ボタン
		InfoWnd frmManage = new InfoWnd(ID_BTN_SHIP, X_STILL, Y_STILL, GVWndManageShip.CalcWidth(), GVWndManageShip.CalcHeight(), manage);
		var wp = new GVWPManageShip(uid, nStill);
		frmManage.PARAM = wp;
		MgrWnd.CreateWindow<GVWndManageShip>(frmManage);
		ChangeBack();
		RegCommand(ID_BTN_SHIP, new CmdTable(FUNC_BTN_SHIP));
	}
	//----------------------------------------------
	/// <summary>
	/// [RW]入渠時専用の艦船情報を生成です
	/// </summary>
	//----------------------------------------------
	protected void MakeRepairReception()
	{
		// Reception-mode body. It mirrors MakeRepair with a fixed 90 threshold and has no "no
		// repair needed" note.
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		S_INFO_SHIP info = MgrGVPlayer.SHIP_LIST.GetShipByUID(_param.UID);
		if( info == null ){
			ChangeBack();
			return;
		}
		GVWndFStill.CreateFunc(new IWShipSpr(ID_STILL_SHIP, info.STILL_ID, X_STILL, Y_STILL, W_STILL, H_STILL, this
											){ PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0) }
														);

		// 名称
		WndLbl.CreateFunc( new InfoWndLbl(info.NAME, DefsCol.UI, X_NAME, Y_NAME, MgrSystem.FS_W16, this));
		// 耐久値
		int nCondition = info.CONDITION;
		// A condition below 90 is drawn in red. For example, 89 is red and 90 is in the normal UI
		// colour.
		int nLimit = 90;
		Color color = nCondition < nLimit ? DefsCol.Get(E_COL.RED) : DefsCol.UI;
		string strRate = string.Format("{0:D}％",  nCondition);
		WndBase tmp = WndLbl.CreateFunc(new InfoWndLbl(strRate, color, X_RATE, Y_RATE, MgrSystem.FS_W12, this, MgrWnd.E_INNER_PIVOT.CENTER));
		if( _param.AFTER_REAPIR ){
			tmp.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, Vector2.one*1.3f, 1f, null);
		}

		// 耐久値バー
		GVWndBarSmall.CreateFunc(new InfoWndBar(ID_CHILD_BAR, X_BAR, Y_BAR, W_BAR, H_BAR, 0, nCondition, 100, this));

		GVWndBarSmall child = MgrWnd.Find(ID_CHILD_BAR) as GVWndBarSmall;
		if( child != null ) child.SetColor(DefsCol.SHIP_HP);

		int L_X = 232;
		int V_X = 82;
				
		// 耐久値
		string strDurability = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_SHIP_LIFE_MAX);
		WndLbl.CreateFunc(new InfoWndLbl(strDurability, DefsCol.UI, L_X, Y_DURABILITY, MgrSystem.FS_W16, this));
		WndLbl.CreateFunc(new InfoWndLblR(info.DURABILITY.ToString(), DefsCol.UI, V_X, Y_DURABILITY, MgrSystem.FS_W16, this));
		// 航続距離
		string strCruise = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE);
		WndLbl.CreateFunc(new InfoWndLbl(strCruise, DefsCol.UI, L_X, Y_CRUISE, MgrSystem.FS_W16, this));
		WndLbl.CreateFunc(new InfoWndLblR(info.CRUSE_RANGE.ToString(), DefsCol.UI, V_X, Y_CRUISE, MgrSystem.FS_W16, this));
		// 出撃料
		string strCargo = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LOADAGE);
		WndLbl.CreateFunc(new InfoWndLbl(strCargo, DefsCol.UI, L_X, Y_CARGO, MgrSystem.FS_W16, this));
		WndLbl.CreateFunc(new InfoWndLblR(info.CARGO.ToString(), DefsCol.UI, V_X, Y_CARGO, MgrSystem.FS_W16, this));
		// The fleet order badge and preset icon follow the same rules as in MakeRepair.
		WndBase wndStill = MgrWnd.Find(ID_STILL_SHIP);
		if( wndStill != null ){
			int nNum = MgrGVPlayer.FLEET.GetShipOrderByUID(info.UID);
			if( nNum != 0 && nNum <= 4 ){
				int ID_BTN = W_BTN_DETAIL;
				IWBtnSpr wb = new IWBtnSpr(ID_BTN, X_ORDER, Y_ORDER, W_ORDER, H_ORDER, wndStill);
				wb.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
				WndBase wnd = MgrWnd.CreateSpr(wb);
				int	ID_NUM = X_STILL+(nNum-1);
				IWIconSpr wi = new IWIconSpr(ID_NUM, X_ORDER_NUM, Y_ORDER_NUM, W_ORDER_NUM, H_ORDER_NUM, wnd);
				MgrWnd.CreateSpr(wi);
			}
			else if (info.PRESET_FLAG > 0)
			{
				int	ID_PRESET = 334;
				MgrWnd.CreateSpr( new IWIconSpr(ID_PRESET, X_ORDER_NUM, Y_ORDER_NUM, W_PRESET_ICON, H_PRESET_ICON, wndStill){ LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT});
			}
		}
		ChangeBack();
	}

	//----------------------------------------------
	/// <summary>
	/// [RW]サンプル表示用　艦船情報生成
	/// </summary>
	//----------------------------------------------
	protected void MakeDispSample()
	{
		// Sample mode shows only a frameless 48x48 still at (4, 4). Unlike the other modes, this
		// path never calls ChangeBack.
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		if( _param == null ) return;
		// The parameter's ID is used as a fixed ship base ID, and the picture comes from that
		// record's IMAGE_ID. If there is no record, nothing is drawn.
		int SHIP = (int)_param.ID;
		S_FIX_SHIP_BASE info = MgrGVFix.FindDataShipBase(SHIP);
		if( info == null ){
			return;
		}
		GVWndFStill.CreateFunc(new IWShipSpr(ID_STILL_SHIP, (int)info.IMAGE_ID, X_DISP_SAMPLE, Y_DISP_SAMPLE, W_DISP_SAMPLE, H_DISP_SAMPLE, this
											){ PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0) }
														);
	}

	// COMMAND:高速修理ボタン
	protected bool FUNC_BTN_FULL_REPAIR(int _type, object _param)
	{
		// Only event type 0 is handled. It posts E_COM.FULL_REPAIR (23) with the event's parameter
		// under this entry's ID, and any other type returns false.
		switch( _type ){
		case 0:	// ボタン押したとき
			PostCommand(ID, (int)E_COM.FULL_REPAIR, _param);
			return true;
		}
		return false;
	}
	// COMMAND:名称変更ボタン
	protected bool FUNC_BTN_SHIP_RENAME(int _type, object _param)
	{
		switch( _type ){
		case 0:	// ボタン押したとき
			PostCommand(ID, (int)E_COM.SHIP_RENAME, _param);
			return true;
		}
		return false;
	}
	// COMMAND:編成画面遷移ボタン
	protected bool FUNC_BTN_SHIP(int _type, object _param)
	{
		// This handler is registered for the GVWndManageShip child by MakeManage.
		switch( _type ){
		// Type 23 must carry a GVWndManageShip parameter. Its UID replaces this entry's UID before
		// the event is passed up unchanged. Any other parameter type returns false.
		case (int)E_COM.FULL_REPAIR:
			GVWPManageShip manageParam = _param as GVWPManageShip;
			if( manageParam == null ) { return false; }
			GVSPItemShip itemParam = GetParam<GVSPItemShip>();
			itemParam.UID = manageParam.UID;
			PostCommand(ID, _type, _param);
			return true;
		// Types 7 and 5 are passed up unchanged under m_nID. Any other type is not handled.
		case 7:
			PostCommand(m_nID, 7, _param);
			return true;
		case 5:
			PostCommand(m_nID, 5, _param);
			return true;
		}
		return false;
	}
	// 艦船詳細ボタンクリック
	protected bool FUNC_BTN_SHIP_DETAIL(int _type, object _param)
	{
		switch (_type)
		{
		case 0:	// ボタン押したとき
			MakeShipDetail();
			return true;
		}
		return false;
	}
	//----------------------------------------------
	/// <summary>
	/// (RS) ship detailモーダルウィンドウ生成
	/// </summary>
	//----------------------------------------------
	protected void MakeShipDetail()
	{
		// Any open detail dialog is destroyed first, so there is at most one per entry. The method
		// then returns without opening a new one if the UID is zero.
		MgrWnd.FindDestroy(ID_WND_SHIP_DETAIL);
		GVSPItemShip _param = GetParam<GVSPItemShip>();
		if( _param.UID.IsZero() ) { return; }

		int nDialogWidth = GVChildShipDetail.CalcDialogWidth();
		int nDialogHeight = GVChildShipDetail.CalcDialogHeight();
		int nShipDetailModalW = nDialogWidth;
		int nShipDetailModalH = nDialogHeight;
		// Centres the dialog on (480, 300), the middle of the 960x600 area given to PARAM_SUBUI.
		// For example, a dialog 400 wide and 300 high is placed at (280, 150).
		int nShipDetailModalX = 480 - nDialogWidth/2;
		int nShipDetailModalY = 300 - nDialogHeight/2;
		var modal = new InfoWnd(ID_WND_SHIP_DETAIL, nShipDetailModalX, nShipDetailModalY, nShipDetailModalW, nShipDetailModalH, this);
		modal.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600);
		WndBase wndModal = MgrWnd.CreateModal<WndBase>(modal);
		// 艦船情報の本体
		int modalContentW = GVChildShipDetail.CalcWidth();
		int modalContentH = GVChildShipDetail.CalcDialogInternalHeight();
		// The content window gets a fresh ID on each opening, because it is destroyed together
		// with the modal and is never looked up again.
		MgrWnd.CreateWindow<GVChildShipDetail>(new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, modalContentW, modalContentH, wndModal){PARAM = new GVCPShipInfo(GVCPShipInfo.E_MODE.NORMAL, _param.UID)});
		// とじるボタンの生成
		const int ID_IMAGE_CLOSE = 21;
		const int ID_W_CLOSE = 57;
		const int ID_H_CLOSE = 60;
		// Each offset is half of the size, negated. Integer division gives -28 for the width of 57
		// and -30 for the height of 60.
		const int ID_X_CLOSE = 0 - ID_W_CLOSE/2;
		const int ID_Y_CLOSE = 0 - ID_H_CLOSE/2;
		IWBtnBtnR wb = new IWBtnBtnR(ID_BTN_CLOSE, ID_IMAGE_CLOSE, ID_X_CLOSE, ID_Y_CLOSE, ID_W_CLOSE, ID_H_CLOSE, wndModal);
		MgrWnd.CreateBtn( wb );
		// The close handler is registered again each time the dialog opens, because ID_BTN_CLOSE
		// is reused for every new button.
		RegCommand(ID_BTN_CLOSE,	new CmdTable(FUNC_BTN_CLOSE));
	}
	// とじるボタン
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		switch( _type ){
		case 0:
			// Event type 0 closes the top modal with the argument false.
			MgrWnd.CloseModal(false);
			return true;
		}
		return false;
	}
	protected override bool FUNC_BT_LAYER_BUTTON(int _type, object _param)
	{
		// For event type 12 on a manage-select entry, the event goes to the GVWndManageShip
		// child's Receive and is consumed.
		if( _type == 12 ){
			GVSPItemShip spItemShip = GetParam<GVSPItemShip>();
			if (spItemShip != null)
			{
				if( (spItemShip.FLAG & 16/*GVWndIllustItem.E_FLAG.MANAGE_SELECT*/) > 0 ){
					GVWndManageShip batManageSw = MgrWnd.Find<GVWndManageShip>(ID_BTN_SHIP);
					if( batManageSw != null )
					{
						batManageSw.Receive();
						return true;
					}
				}
			}
		}
		// Every other event, or a type 12 event with no manage-ship child found, goes to the base
		// handling.
		return base.FUNC_BT_LAYER_BUTTON(_type, _param);
	}
}
