/*
 * Builds the contents of a ship detail child window for several screens, choosing a layout in
 * OnCreate from the MODE of its GVCPShipInfo parameter. Each Make method describes widgets as Info
 * descriptors that carry ids held in fields, places them in rows on m_Sizer and then creates them
 * with Create(0, 0). The info button cycles m_eMode through parameter, parts and skill views, and
 * each rebuild first destroys the previous view's widgets by the same shared ids. Parts-lot mode
 * pairs a 3D model sub UI with stat text, and the model switch button toggles between the two. The
 * detail button opens a modal holding a second GVChildShipDetail in NORMAL mode.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

internal class GVChildShipDetail : WndBase
{
	/**
	 * 強化項目数
	 */
	private const int ENHANCE_INFO_NUM = 3;
	/**
	 * ウィンドウサイズ 幅
	 */
	private const int WIDTH = 360;
	/**
	 * ウィンドウサイズ 高さ
	 */
	private const int HEIGHT = 380;
	/**
	 * ウィンドウサイズ 高さ 設計図詳細
	 */
	private const int BLUE_PRINT_HEIGHT = 339;
	/**
	 * ウィンドウサイズ 高さ 売却画面
	 */
	private const int SELL_HEIGHT = 380;
	/**
	 *  ウィンドウサイズ 高さ 改装画面
	 */
	private const int REMODEL_HEIGHT = 380;
	/**
	 * ウィンドウサイズ 高さ
	 */
	private const int DIALOG_HEIGHT = 380;
	/**
	 * ウィンドウサイズ 幅 制圧戦
	 */
	private const int CONQUEST_INFO_WIDTH = 448;
	/**
	 * ウィンドウサイズ 高さ 制圧戦
	 */
	private const int CONQUEST_INFO_HEIGHT = 101;
	/**
	 * ウィンドウサイズ 幅 制圧戦編成
	 */
	private const int CONQUEST_ORG_WIDTH = 394;
	/**
	 * ウィンドウサイズ 高さ 制圧戦編成
	 */
	private const int CONQUEST_ORG_HEIGHT = 143;

	/**
 * 座標（改装画面のモデルサイズに依存するため変更頻度が高いと思われ）
 * 基準点　ダイアログの左上
 * 本ダイアログは left..280 right..640 Size.H..380
 */
	//*< 左記スペース
	private const int X_LABEL_1 = 20;
	//*< 左記スペース
	private const int X_STATS = 80;
	//*< 左記スペース　右寄せ
	private const int XR_STATS_NEW = 122;
	//*< 左記スペース　右寄せ
	private const int X_STATS_1 = 168;
	//*< 左記スペース２row
	private const int X_LABEL_2 = 192;
	//*< 左記スペース２row
	private const int X_STATS_2 = 340;
	//*< 左記スペース
	private const int X_SLOT = 28;
	private const int X_SLOT_ORGANIZE_EMBLEM = 10;
	/// <summary>
	/// Left inset of the slot rows in the compact organize parts view built by MakeShipParts.
	/// </summary>
	private const int X_SLOT_ORGANIZE = 65;

	//*< SLOT サイズ
	private const int W_SLOT = 48;
	//*< SLOT サイズ
	private const int H_SLOT = 48;
	//*< SLOT 間の間隔
	private const int ICON_GAP = 2;

	//*< アイコンの左端からの位置
	private const int X_ICON = 300;
	//*< アイコンの上端からの位置
	private const int Y_ICON = 7;

	//*< ％表記バーのサイズ
	private const int W_BAR = 65;
	/// <summary>
	/// W_BAR by H_BAR is the size of the condition and crew bars in MakeShipDetailShipInfo;
	/// MakeShipParam passes 52 by 4 as literals instead.
	/// </summary>
	private const int H_BAR = 6;
	//*< 水平線のサイズ
	private const int W_LINE = 340;

	//*< 装備中の設計図枠パーツの位置
	private const int X_INNER_FRAME = 10;
	/// <summary>
	/// With X_INNER_FRAME this places the framed backdrop (ID_BASE_WND) that sits behind the stat
	/// block, at x 10, y 106.
	/// </summary>
	private const int Y_INNER_FRAME = 106;
	//*< 船情報枠パーツのサイズ
	private const int W_INNER_FRAME = 168;
	/// <summary>
	/// Besides the frame height, the value 100 is reused as the upper value passed to the condition
	/// bar and as the horizontal gap after the ship sprite in the compact headers.
	/// </summary>
	private const int H_INNER_FRAME = 100;
	//*< 各種ボタンのサイズ
	private const int W_BTN = 96;
	/// <summary>
	/// Button size; the IWBtnBtn constructors take W_BTN by H_BTN, and the centring code reads the
	/// button's WIDTH back from the descriptor.
	/// </summary>
	private const int H_BTN = 36;
	//*< ボタン類のY座標
	private const int Y_BTN = 197;

	private const int LINE_DISTANCE = 18;
	private const int X_PARAM_2 = 134;
	private const int X_PARAM_3 = 206;


	/**
	 * 船情報Y座標
	 */
	private int[] Y_LINE = new int[]	{
		 10 //*< 船名
		, 34 //*< 船種
		, 58 //*< 特徴
		, 81
		, 96 //*< 耐久力
		, 117 //*< 船員数,積載量
		, 126 //*< 航続距離,攻撃力
		, 150 //*< 対空迎撃
		, 174 //*< 予備
		, 208 //*< 最大強化回数
		, 219 //*< 強化値
		, 290 //*<　ボタン
		, 341 //*< フレームの縦幅
	};

	/**
	 * コンパクト版　船情報Y座標
	 */
	private int[] Y_LINE2 = new int[]	{
		 10 //*< イメージサイズ Y始点
		, 40 //*< 船名
		, 70 //*< 船種
		, 100 //*< 特徴
		, 120
		, 141 //*<　強化値
		, 150 //*< 残りスペース
		, 180 //*< 残りスペース
		, 210 //*< 残りスペース
		, 230 //*< フレームの縦幅
	};

	/**
	 * 設計図詳細Y座標
	 */
	private int[] Y_LINE_BLUEPRINT = new int[]	{
		10 //*< 船名
		, 34
		, 58 //*< 船種
		, 72 //*< 航続距離,攻撃力
		, 96 // *< 対空迎撃
		, 120 //*< 船員数,積載量
		, 144 //*< 耐久力
		, 168 //*< 特徴
		, 182
		, 259 //*<　パーツスロット
	};

	/**
	 * パーツ画面Y座標
	 */
	private int[] Y_LINE_MODE_PARTS = new int[]	{
		 100
		, 176
		, 195 //*< パーツスロット
		, 266
	};

	/// <summary>
	/// Slot row offsets for MakeShipParts: index 0 before the first row of up to four slots, index
	/// 1 before the second row, which is only laid out when the ship has more than four parts.
	/// </summary>
	private int[] Y_LINE_ORGANIZE_PARTS = new int[]	{
		 116
		, 90
		, 140
	};

	/// <summary>
	/// Row offsets for MakeShipDetailShipInfo, read in order; indices 0 to 4 advance one per row,
	/// and index 5 is read twice, once before the enhance count row and again before the three
	/// defence rows.
	/// </summary>
	private int[] Y_LINE_SHIP_DETAIL = new int[]	{
		 96
		, 117
		, 126 //*< 航続距離,攻撃力
		, 150//*< 対空迎撃
		, 174
		, 216//*< 強化値
		, 246
		, 276
	};

	/// <summary>
	/// Font size shared by every label this window creates.
	/// </summary>
	private int FONT_SIZE = MgrSystem.FS_W16;
	/// <summary>
	/// Each id field is filled from MgrWnd.GetNewWindowID as the instance is built, so every detail
	/// window has its own id set. The Make methods create widgets under these ids and the Destroy,
	/// Hide and Show helpers find them again through MgrWnd by the same ids, so a widget only takes
	/// part in mode switching if it was created with its field id.
	/// </summary>
	private int ID_SPR_SHIP = MgrWnd.GetNewWindowID();
	private int ID_SHIP_TYPE_ICON = MgrWnd.GetNewWindowID();
	private int ID_BASE_WND = MgrWnd.GetNewWindowID();
	private int ID_SHIP_NAME_LBL = MgrWnd.GetNewWindowID();
	private int ID_SHIP_NAME = MgrWnd.GetNewWindowID();
	private int ID_SHIP_TYPE_NAME_LBL = MgrWnd.GetNewWindowID();
	private int ID_SHIP_TYPE_NAME = MgrWnd.GetNewWindowID();
	private int ID_SHIP_FEATURE_LBL = MgrWnd.GetNewWindowID();
	private int ID_SHIP_FEATURE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// ID_LINE is the header divider; ID_LINE_2 is the divider in the parts view and in the
	/// parts-lot stats, which is why DestroyPartsShipParts and the parts-lot Hide and Show helpers
	/// handle it.
	/// </summary>
	private int ID_LINE = MgrWnd.GetNewWindowID();
	private int ID_LINE_2 = MgrWnd.GetNewWindowID();

	private int ID_SHIP_HP_LABEL = MgrWnd.GetNewWindowID();
	private int ID_SHIP_HP = MgrWnd.GetNewWindowID();
	private int ID_SHIP_HP_BAR = MgrWnd.GetNewWindowID();

	private int ID_SHIP_SAILOR_LABEL = MgrWnd.GetNewWindowID();
	private int ID_SHIP_SAILOR = MgrWnd.GetNewWindowID();
	private int ID_SHIP_SAILOR_MAX = MgrWnd.GetNewWindowID();
	private int ID_SHIP_SAILOR_BAR = MgrWnd.GetNewWindowID();

	private int ID_DURABILITY_LABEL = MgrWnd.GetNewWindowID();
	private int ID_DURABILITY = MgrWnd.GetNewWindowID();
	private int ID_DURABILITY_MAX = MgrWnd.GetNewWindowID();

	private int ID_CRUSING_LABEL = MgrWnd.GetNewWindowID();
	private int ID_CRUSING = MgrWnd.GetNewWindowID();
	private int ID_CRUSING_MAX = MgrWnd.GetNewWindowID();

	private int ID_CARGO_LABEL = MgrWnd.GetNewWindowID();
	private int ID_CARGO = MgrWnd.GetNewWindowID();
	private int ID_CARGO_MAX = MgrWnd.GetNewWindowID();

	private int ID_ATTACK_LABEL = MgrWnd.GetNewWindowID();
	private int ID_ATTACK = MgrWnd.GetNewWindowID();

	private int ID_DEFFENCE_LABEL = MgrWnd.GetNewWindowID();
	private int ID_DEFFENCE = MgrWnd.GetNewWindowID();

	private int ID_LUCK_LABEL = MgrWnd.GetNewWindowID();
	private int ID_LUCK = MgrWnd.GetNewWindowID();

	private int ID_SHIP_SKILL_INFO = MgrWnd.GetNewWindowID();
	/// <summary>
	/// The mode cycle button; MakeShipCommonParts creates it with the ship UID as its parameter,
	/// and that UID comes back to FUNC_BTN_SWITCH as _param.
	/// </summary>
	private int ID_BTN_CHANGE_INFO = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Show-detail button, its close button inside the modal, and the modal window itself;
	/// MakeShipDetailDialog destroys any window still holding ID_WND_SHIP_DETAIL before building a
	/// new one.
	/// </summary>
	private int ID_BTN_SHOW_DETAIL = MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE_DETAIL = MgrWnd.GetNewWindowID();
	private int ID_WND_SHIP_DETAIL = MgrWnd.GetNewWindowID();

	/// <summary>
	/// The 3D model sub UI of parts-lot mode; MakePartsLotSubDetail looks it up by this id first,
	/// so repeated calls reuse one sub UI.
	/// </summary>
	private int ID_BLUE_PRINT_SHIPMODEL = MgrWnd.GetNewWindowID();
	private int ID_BTN_SHIPMODEL_SWITCH = MgrWnd.GetNewWindowID();

	private int ID_ENHANCE_NUM_LABEL = MgrWnd.GetNewWindowID();
	private int ID_ENHANCE_NUM = MgrWnd.GetNewWindowID();

	private int ID_PARTS_EMBLEM = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Colour given to a maximum value whose matching ENHANCE_ value on the ship is above zero,
	/// marking stats raised by enhancement.
	/// </summary>
	private UnityEngine.Color m_rColorEnhance = DefsCol.UI_BLUE;

	/// <summary>
	/// Six ids laid out as label/value pairs for the short, middle and long defence rows (indices
	/// 0/1, 2/3, 4/5). Only the BUILT_RESULT and default ship branches of OnCreate allocate it;
	/// otherwise it stays null, which DestroyPartsParam checks.
	/// </summary>
	private int[] ID_ENHANCE_DEF_INFO;	//*< 強化種類

	/// <summary>
	/// Slot window ids. OnCreate allocates eight for ORGANIZE, BUILT_RESULT and the default ship
	/// branches, so the per-slot loops depend on MAX_PARTS being at most 8; MakePartsLotSubDetail
	/// replaces it with one id per blueprint slot.
	/// </summary>
	private int[] ID_SLOTS;

	/// <summary>
	/// The three views of the ship detail; FUNC_BTN_SWITCH steps through them in declaration order
	/// and wraps from SHIP_SKILL back to PARAMETER, and the Destroy calls in each dispatcher rely
	/// on that order.
	/// </summary>
	private enum E_MODE
	{
		PARAMETER,
		PARTS,
		SHIP_SKILL,
	};
	/// <summary>
	/// Which half of the parts-lot screen is visible: the 3D model or the stat text.
	/// </summary>
	private enum E_PAGE
	{
		MODEL,
		INFO,
	}

	/// <summary>
	/// Current view; set once in OnCreate and advanced only by FUNC_BTN_SWITCH.
	/// </summary>
	private E_MODE m_eMode;
	/// <summary>
	/// Left at its default, MODEL, which matches MakePartsLotSubDetail hiding the text on creation,
	/// so the first switch press shows the text.
	/// </summary>
	private E_PAGE m_ePage;

	/// <summary>
	/// Ids of labels and slots given a looping alpha tween in the built-result views; allocated
	/// only for ORGANIZE and BUILT_RESULT and cleared by MakeBuiltResult before every rebuild.
	/// </summary>
	private List<int> m_arFlashingParts;	//*< 点滅対象パーツのID配列

	/**
 * コンストラクタ
 */
	public GVChildShipDetail()
		: base()
	{


	}

	/**
	 * 開始
	 */
	public void Start()
	{
		base.Start();

	}

	/**
	 * 更新
	 */
	new public void Update()
	{
		// Declared with new, so it hides rather than overrides the base Update; a call made
		// through a WndBase reference runs the base version directly.
		base.Update();


	}

	// 生成した時の処理
	override public void OnCreate()
	{
		// Everything below depends on this parameter; without it the window logs, finishes base
		// creation with no widgets and registers no commands.
		GVCPShipInfo info = GetParam<GVCPShipInfo>();
		if (info == null)
		{
			Debug.LogError("GetParam is null. OnCreate function need parameter!");
			base.OnCreate();
			return;
		}

		// IS_OPEN_SUB_INFO opens on the parts view instead of the parameter view; the skill view
		// is only reachable through the switch button.
		m_eMode = info.IS_OPEN_SUB_INFO ? E_MODE.PARTS : E_MODE.PARAMETER;

		switch (info.MODE)
		{
			// Organize mode uses the compact header from MakeInfoCommon plus MakeInfo; it needs
			// slot ids but never builds the defence rows, so ID_ENHANCE_DEF_INFO is not allocated
			// here.
			case GVCPShipInfo.E_MODE.ORGANIZE:
				m_arFlashingParts = new List<int>();

				ID_SLOTS = new int[8];
				for (int index = 0; index < 8; ++index)
				{
					ID_SLOTS[index] = MgrWnd.GetNewWindowID();
				}

				MakeInfoCommon();
				MakeInfo();
				break;
			// Built-result mode needs both id arrays because MakeBuiltResult can build the full
			// parameter view, which indexes ID_ENHANCE_DEF_INFO, and the parts view, which indexes
			// ID_SLOTS.
			case GVCPShipInfo.E_MODE.BUILT_RESULT:
				m_arFlashingParts = new List<int>();

				ID_SLOTS = new int[8];
				for (int index = 0; index < 8; ++index)
				{
					ID_SLOTS[index] = MgrWnd.GetNewWindowID();
				}

				// ENHANCE_INFO_NUM * 2 gives 6 ids: one label and one value for each of the three
				// defence ranges.
				ID_ENHANCE_DEF_INFO = new int[ENHANCE_INFO_NUM * 2];
				for (int index = 0; index < ID_ENHANCE_DEF_INFO.Length; ++index)
				{
					ID_ENHANCE_DEF_INFO[index] = MgrWnd.GetNewWindowID();
				}

				MakeShipCommonParts(info.UID, this);
				MakeBuiltResult(info.UID);
				break;
			// Conquest mode shows only a header with sprite, name, kind and feature, so no slot or
			// defence ids are allocated.
			case GVCPShipInfo.E_MODE.CONQUEST:
				MakeShipDetailConquest(info.UID);
				break;
			// Upgrade mode has no owned ship; it reads the blueprint by info.ID instead of a UID.
			case GVCPShipInfo.E_MODE.UPGRADE:
				MakeBlueprintDetail(info.ID);
				break;
			// Parts-lot mode builds the header and the model/stat pair; only this mode registers
			// the model switch command.
			case GVCPShipInfo.E_MODE.PARTS_LOT:
				MakePartsLotCommon(info);
				MakePartsLotSubDetail(info);
				RegCommand(ID_BTN_SHIPMODEL_SWITCH, FUNC_BTN_SHIPMODEL_SWITCH);
				break;
			default:
				// An owned ship (UID above 0) gets the header with the cycle button and then the
				// view picked by m_eMode.
				if (info.UID > 0)
				{
					ID_SLOTS = new int[8];
					for (int index = 0; index < 8; ++index)
					{
						ID_SLOTS[index] = MgrWnd.GetNewWindowID();
					}

					ID_ENHANCE_DEF_INFO = new int[ENHANCE_INFO_NUM * 2];
					for (int index = 0; index < ID_ENHANCE_DEF_INFO.Length; ++index)
					{
						ID_ENHANCE_DEF_INFO[index] = MgrWnd.GetNewWindowID();
					}

					MakeShipCommonParts(info.UID, this);
					MakeShipDetail(info.UID, this);
				}
				else if (info.UID == 0 && MgrGVPlayer.RENTAL.IsACTIVE && info.PARAM_MODE == GVCPShipInfo.E_PARAM.ORGANIZE)
				{
					//*< レンタル船
					ID_SLOTS = new int[8];
					// The rental ship has UID 0, so it is accepted only while a rental is active
					// and the parameter is in ORGANIZE mode; every other UID 0 case falls to the
					// blueprint branch.
					for (int index = 0; index < 8; ++index)
					{
						ID_SLOTS[index] = MgrWnd.GetNewWindowID();
					}

					ID_ENHANCE_DEF_INFO = new int[ENHANCE_INFO_NUM * 2];
					for (int index = 0; index < ID_ENHANCE_DEF_INFO.Length; ++index)
					{
						ID_ENHANCE_DEF_INFO[index] = MgrWnd.GetNewWindowID();
					}

					MakeShipCommonParts(info.UID, this);
					MakeShipDetail(info.UID, this);
				}
				else
				{
					// With no ship to show, the window falls back to blueprint data looked up by
					// info.ID.
					MakeBlueprintDetail(info.ID);
				}
				break;
		}

		// These three commands are registered for every mode that passed the null check;
		// base.OnCreate runs last, after all widgets and commands exist.
		RegCommand(ID_BTN_CHANGE_INFO, FUNC_BTN_SWITCH);
		RegCommand(ID_BTN_SHOW_DETAIL, FUNC_BTN_SHOW_DETAIL);
		RegCommand(ID_BTN_CLOSE_DETAIL, FUNC_BTN_CLOSE);

		base.OnCreate();
	}

	/// <summary>
	/// The static Calc methods let callers size the container before this window exists; most
	/// return the constants above, a few return literals.
	/// </summary>
	static public int CalcWidth()
	{
		return WIDTH;
	}

	static public int CalcHeight()
	{
		return HEIGHT;
	}

	static public int CalcBluePrintHeight()
	{
		return BLUE_PRINT_HEIGHT;
	}

	static public int CalcSellHeight()
	{
		return SELL_HEIGHT;
	}

	static public int CalcRemodelHeight()
	{
		return REMODEL_HEIGHT;
	}

	/// <summary>
	/// Compact organize size as literals: 288 by 207.
	/// </summary>
	static public int CalcOrgWidth()
	{
		return 288;
	}

	static public int CalcOrgHeight()
	{
		return 207;
	}

	static public int CalcUpgradeWidth()
	{
		return WIDTH;
	}

	static public int CalcUpgradeHeight()
	{
		return 315;
	}

	/// <summary>
	/// Size of the modal built by MakeShipDetailDialog, 432 by 461; the child inside it uses
	/// CalcWidth by CalcDialogInternalHeight, 360 by 380.
	/// </summary>
	static public int CalcDialogWidth()
	{
		return 432;
	}

	static public int CalcDialogHeight()
	{
		return 461;
	}

	static public int CalcDialogInternalHeight()
	{
		return HEIGHT;
	}

	static public int CalcConquestInfoWidth()
	{
		return CONQUEST_INFO_WIDTH;
	}

	static public int CalcConquestInfoHeight()
	{
		return CONQUEST_INFO_HEIGHT;
	}

	static public int CalcConquestOrganizeWidth()
	{
		return CONQUEST_ORG_WIDTH;
	}

	static public int CalcConquestOrganizeHeight()
	{
		return CONQUEST_ORG_HEIGHT;
	}

	/// <summary>
	/// Builds the current view and removes the one shown before it in the PARAMETER, PARTS,
	/// SHIP_SKILL cycle; for example, arriving at PARTS destroys the parameter widgets left from
	/// the previous press.
	/// </summary>
	protected void MakeShipDetail(S_INFO_UID rUID, WndBase rParent)
	{
		switch (m_eMode)
		{
			case E_MODE.PARAMETER:
				DestroyPartsShipSkill();
				MakeShipDetailShipInfo(rUID, rParent);
				break;
			case E_MODE.PARTS:
				DestroyPartsParam();
				MakeShipDetailShipParts(rUID, rParent);
				break;
			case E_MODE.SHIP_SKILL:
				DestroyPartsShipParts();
				MakeShipDetailShipSkill(rUID, rParent);
				break;
			default:
				Debug.LogError("Add case ... : " + m_eMode);
				break;
		}
	}

	/// <summary>
	/// Builds the header shared by the full views: rating icon, name, kind and feature rows, a
	/// divider, and the mode cycle button.
	/// </summary>
	protected void MakeShipCommonParts(S_INFO_UID rUID, WndBase rParent)
	{

		// Looks the ship up among all owned ships and falls back to the active rental ship; with
		// neither, nothing is built.
		S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(rUID);
		if (ship == null)
		{
			if (!MgrGVPlayer.RENTAL.IsACTIVE) return;
			//*< レンタル船
			ship = MgrGVPlayer.RENTAL.SHIP;
		}

		S_FIX_SHIP_BASE fixbase = MgrGVFix.FindDataShipBase(ship.KIND_ID);

		// GetAttrIcon's value is cast to E_SYS_ICON and drawn at X_ICON, Y_ICON (300, 7) in the
		// top right.
		IWIconSpr shipRatingIcon = new IWIconSprFlex(ID_SHIP_TYPE_ICON, (E_SYS_ICON)fixbase.GetAttrIcon(), X_ICON, Y_ICON, rParent);
		WndSprite.CreateFunc(shipRatingIcon);

		//*<
		InfoWndLbl shipNameLbl = new InfoWndLbl(ID_SHIP_NAME_LBL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP) /* "船名" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl shipName = new InfoWndLbl(ID_SHIP_NAME, ship.NAME, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl shipKindLbl = new InfoWndLbl(ID_SHIP_TYPE_NAME_LBL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_KIND) /* "船種" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl shipKind = new InfoWndLbl(ID_SHIP_TYPE_NAME, fixbase.NAME, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl shipFeatureLbl = new InfoWndLbl(ID_SHIP_FEATURE_LBL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FEATURE) /* "特徴" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl shipFeature = new InfoWndLbl(ID_SHIP_FEATURE, fixbase.GetFeature(), DefsCol.UI, FONT_SIZE, rParent);

		InfoWnd infowLine = new InfoWnd(ID_LINE, W_LINE, 10, rParent);

		// BTN_X goes to the button descriptor, but the sizer row below positions the button again
		// by centring it.
		int BTN_Y = 362;
		int BTN_X = 151;
		IWBtnBtn btnInfoChange = new IWBtnBtn(ID_BTN_CHANGE_INFO, BTN_X, 0, 0, W_BTN, H_BTN, this);

		// y_row walks Y_LINE from index 0; this header uses indices 0 to 3, one per row.
		int y_row = 0;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank(Y_LINE[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipNameLbl);
		m_Sizer.InsertFlexHBlank(X_STATS);
		m_Sizer.Insert(WndLbl.CreateFunc, shipName);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipKindLbl);
		m_Sizer.InsertFlexHBlank(X_STATS);
		m_Sizer.Insert(WndLbl.CreateFunc, shipKind);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipFeatureLbl);
		m_Sizer.InsertFlexHBlank(X_STATS);
		m_Sizer.Insert(WndLbl.CreateFunc, shipFeature);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(8);
		m_Sizer.Insert(GVWndHLine.CreateFunc, infowLine);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(BTN_Y);
		m_Sizer.BeginHorizontal();
		// Centres the button on x 180, half of the 360 window width; a 96-wide button starts at
		// 180 - 48 = 132.
		m_Sizer.InsertFlexHBlank(180 - btnInfoChange.WIDTH / 2);
		// The UID passed here is the parameter FUNC_BTN_SWITCH receives when the button is
		// pressed.
		m_Sizer.Insert(MgrWnd.CreateBtn, btnInfoChange, rUID);
		m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
	}

	/// <summary>
	/// Builds the stat block of the full parameter view. Under E_PARAM.ENHANCE each maximum is the
	/// ship's EB_ value and each current value is clamped to it; otherwise the ship's own current
	/// and maximum values are shown.
	/// </summary>
	protected void MakeShipDetailShipInfo(S_INFO_UID rUID, WndBase rParent)
	{
		GVCPShipInfo info = GetParam<GVCPShipInfo>();
		if (info == null) return;

		S_INFO_SHIP shipinfo = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(rUID);
		if (shipinfo == null)
		{
			if (!MgrGVPlayer.RENTAL.IsACTIVE) return;
			//*< レンタル船
			shipinfo = MgrGVPlayer.RENTAL.SHIP;
		}

		string path = MgrWnd.PATH_FRAME_CHILD2;
		// Framed backdrop behind the stat block, created as a SLAVE child; DestroyPartsParam
		// removes it by ID_BASE_WND.
		MgrWnd.CreateWindow<WndBase>(new InfoWnd(ID_BASE_WND, MgrWnd.Inst.ATLAS, path, X_INNER_FRAME, Y_INNER_FRAME, W_INNER_FRAME, H_INNER_FRAME, rParent) {CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});

		// Example under ENHANCE: DURABILITY 150 with EB_DURABILITY 120 shows 120/120, because
		// Mathf.Min clamps the current value to the EB maximum.
		int maxDur = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? shipinfo.EB_DURABILITY : shipinfo.MAX_DURABILITY;
		int nowDur = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? Mathf.Min(maxDur, shipinfo.DURABILITY) : shipinfo.DURABILITY;
		int maxCrew = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? shipinfo.EB_CREW : shipinfo.MAX_CREW;
		int nowCrew = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? Mathf.Min(maxCrew, (int)shipinfo.CREW) : shipinfo.CREW;
		int maxCargo = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? shipinfo.EB_CARGO : shipinfo.MAX_CARGO;
		int nowCargo = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? Mathf.Min(maxCargo, shipinfo.CARGO) : shipinfo.CARGO;
		int maxCrusing = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? shipinfo.EB_CRUISE : shipinfo.MAX_CRUSE_RANGE;
		int nowCrusing = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? Mathf.Min(maxCrusing, shipinfo.CRUSE_RANGE) : shipinfo.CRUSE_RANGE;
		// Luck is shown as 0 under ENHANCE rather than the ship's value.
		int nLuck = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? 0 : shipinfo.LUCK;

		// Both start at 0 and keep that value if CalcAtkAndDef finds no ship or no matching
		// branch.
		int nAtk = 0;
		int nDef = 0;
		CalcAtkAndDef(ref nAtk, ref nDef);

		// Defence per range switches between the ENHANCE_DEF_ values and the plain DEF_ values on
		// the same parameter mode test.
		int defS = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? shipinfo.ENHANCE_DEF_S : shipinfo.DEF_S;
		int defM = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? shipinfo.ENHANCE_DEF_M : shipinfo.DEF_M;
		int defL = info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE ? shipinfo.ENHANCE_DEF_L : shipinfo.DEF_L;

		//*< 船体とか船員数とかもろもろ作る
		InfoWndLbl shipHpLabel = new InfoWndLbl(ID_SHIP_HP_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CONDITION) /* "状態" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl shipHp = new InfoWndLbl(ID_SHIP_HP, shipinfo.CONDITION + "%", DefsCol.UI, FONT_SIZE, rParent);
		// The condition bar gets 0, CONDITION and H_INNER_FRAME (100) where the crew bar below
		// gets 0, CREW and MAX_CREW.
		InfoWndBar shipHpBar = new InfoWndBar(ID_SHIP_HP_BAR, W_BAR, H_BAR, 0, shipinfo.CONDITION, H_INNER_FRAME, rParent); shipHpBar.COLOR = DefsCol.SHIP_HP;

		InfoWndLbl duraLabel = new InfoWndLbl(ID_DURABILITY_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LIFE) /* "耐久力" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl duraNow = new InfoWndLbl(ID_DURABILITY, nowDur + "/", DefsCol.UI, FONT_SIZE, rParent);
		// The maximum turns m_rColorEnhance when the ship has any durability enhancement; the
		// current value keeps the normal colour.
		InfoWndLbl duraMax = new InfoWndLbl(ID_DURABILITY_MAX, maxDur.ToString(), shipinfo.ENHANCE_DURABILITY > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);

		InfoWndLbl sailorLabel = new InfoWndLbl(ID_SHIP_SAILOR_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_SAILOR_NUM) /* "乗員数" */, DefsCol.UI, FONT_SIZE, rParent);
		// {0,3} right-pads to three characters, so a crew of 45 becomes " 45/" and columns line up
		// for one- and two-digit counts.
		InfoWndLbl sailorNow = new InfoWndLbl(ID_SHIP_SAILOR, String.Format("{0,3}/", nowCrew), DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl sailorMax = new InfoWndLbl(ID_SHIP_SAILOR_MAX, String.Format("{0,3}", maxCrew), shipinfo.ENHANCE_CREW > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);
		InfoWndBar sailorBar = new InfoWndBar(ID_SHIP_SAILOR_BAR, W_BAR, H_BAR, 0, (int)shipinfo.CREW, shipinfo.MAX_CREW, rParent); sailorBar.COLOR = DefsCol.SHIP_SAILOR;

		InfoWndLbl cargoLabel = new InfoWndLbl(ID_CARGO_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LOADAGE) /* "積載量" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl cargoNow = new InfoWndLbl(ID_CARGO, nowCargo + "/", DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl cargoMax = new InfoWndLbl(ID_CARGO_MAX, maxCargo.ToString(), shipinfo.ENHANCE_CARGO > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);

		InfoWndLbl crusingSkLabel = new InfoWndLbl(ID_CRUSING_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE) /* "航続距離" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl crusingSkNow = new InfoWndLbl(ID_CRUSING, nowCrusing + "/", DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl crusingSkMax = new InfoWndLbl(ID_CRUSING_MAX, maxCrusing.ToString(), shipinfo.ENHANCE_CRUISE > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);

		InfoWndLbl luckLabel = new InfoWndLbl(ID_LUCK_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_LUCK) /* "運" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl luck = new InfoWndLbl(ID_LUCK, nLuck.ToString(), DefsCol.UI, FONT_SIZE, rParent);

		InfoWndLbl attackLabel = new InfoWndLbl(ID_ATTACK_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK) /* "攻撃力" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl attack = new InfoWndLbl(ID_ATTACK, nAtk.ToString(), shipinfo.ENHANCE_ATTACK > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);

		InfoWndLbl deffenceLabel = new InfoWndLbl(ID_DEFFENCE_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR) /* "装甲" */, DefsCol.UI, FONT_SIZE, rParent);
		InfoWndLbl deffence = new InfoWndLbl(ID_DEFFENCE, nDef.ToString(), shipinfo.ENHANCE_DEFENCE > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);

		InfoWndLbl enhanceNumLabel = new InfoWndLbl(ID_ENHANCE_NUM_LABEL, MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_COUNT) /* "改装回数" */, DefsCol.UI, FONT_SIZE, rParent);
		// Shown as done/max enhancement count, for example 2/5.
		InfoWndLbl enhanceNum = new InfoWndLbl(ID_ENHANCE_NUM, string.Format("{0}/{1}", shipinfo.ENHANCE_NUM, shipinfo.MAX_ENHANCE_NUM), DefsCol.UI, FONT_SIZE, rParent);

		InfoWndLbl[] arEnhanceDefInfo = new InfoWndLbl[ENHANCE_INFO_NUM * 2];

		{
			// add runs 0 to 5, writing label then value for each range, so even indices hold
			// labels and odd indices hold values.
			int add = 0;

			arEnhanceDefInfo[add] = new InfoWndLbl(ID_ENHANCE_DEF_INFO[add], MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_SHORT_RANGE) /* "対空迎撃（近）" */, DefsCol.UI, FONT_SIZE, rParent);
			add++;
			arEnhanceDefInfo[add] = new InfoWndLbl(ID_ENHANCE_DEF_INFO[add], defS.ToString(), shipinfo.ENHANCE_DEF_S > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);
			add++;
			arEnhanceDefInfo[add] = new InfoWndLbl(ID_ENHANCE_DEF_INFO[add], MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_MIDDLE_RANGE) /* "対空迎撃（中）" */, DefsCol.UI, FONT_SIZE, rParent);
			add++;
			arEnhanceDefInfo[add] = new InfoWndLbl(ID_ENHANCE_DEF_INFO[add], defM.ToString(), shipinfo.ENHANCE_DEF_M > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);
			add++;
			arEnhanceDefInfo[add] = new InfoWndLbl(ID_ENHANCE_DEF_INFO[add], MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_PARTS_EFFECT_DEFENCE_LONG_RANGE) /* "対空迎撃（遠）" */, DefsCol.UI, FONT_SIZE, rParent);
			add++;
			arEnhanceDefInfo[add] = new InfoWndLbl(ID_ENHANCE_DEF_INFO[add], defL.ToString(), shipinfo.ENHANCE_DEF_L > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, rParent);
			add++;
		}

		int y_row = 0;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank(Y_LINE_SHIP_DETAIL[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipHpLabel);
		// Values are right-aligned by subtracting their width from a column edge: a 40-wide value
		// placed by 168 - 40 starts at 128 and ends at 168.
		m_Sizer.InsertFlexHBlank(168 - shipHp.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, shipHp);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, sailorLabel);
		// Current and max crew end together at edge 340: with widths 30 and 25 the current value
		// starts at 285 and the max at 315.
		m_Sizer.InsertFlexHBlank(340 - sailorNow.WIDTH - sailorMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, sailorNow);
		m_Sizer.InsertFlexHBlank(340 - sailorMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, sailorMax);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_SHIP_DETAIL[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(168 - shipHpBar.WIDTH);
		m_Sizer.Insert(GVWndBarSmall.CreateFunc, shipHpBar);
		m_Sizer.InsertFlexHBlank(340 - sailorBar.WIDTH);
		m_Sizer.Insert(GVWndBarSmall.CreateFunc, sailorBar);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_SHIP_DETAIL[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, duraLabel);
		m_Sizer.InsertFlexHBlank(XR_STATS_NEW - duraNow.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, duraNow);
		m_Sizer.InsertFlexHBlank(168 - duraMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, duraMax);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, attackLabel);
		m_Sizer.InsertFlexHBlank(340 - attack.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, attack);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_SHIP_DETAIL[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingSkLabel);
		m_Sizer.InsertFlexHBlank(XR_STATS_NEW - crusingSkNow.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingSkNow);
		m_Sizer.InsertFlexHBlank(168 - crusingSkMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingSkMax);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, deffenceLabel);
		m_Sizer.InsertFlexHBlank(340 - deffence.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, deffence);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_SHIP_DETAIL[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, cargoLabel);
		m_Sizer.InsertFlexHBlank(XR_STATS_NEW - cargoNow.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, cargoNow);
		m_Sizer.InsertFlexHBlank(168 - cargoMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, cargoMax);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, luckLabel);
		m_Sizer.InsertFlexHBlank(340 - luck.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, luck);
		m_Sizer.EndHorizontal();

		// y_row is not advanced here, so this row and the defence block below both use
		// Y_LINE_SHIP_DETAIL[5].
		m_Sizer.InsertFlexVBlank(Y_LINE_SHIP_DETAIL[y_row]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, enhanceNumLabel);
		m_Sizer.InsertFlexHBlank(168 - enhanceNum.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, enhanceNum);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_SHIP_DETAIL[y_row]);

		// Each pass adds one defence row, label at X_LABEL_2 and value right-aligned at 340, then
		// 3 pixels of spacing, giving three rows in the right column.
		for (int ex = 0; ex < ENHANCE_INFO_NUM; ++ex)
		{
			if (arEnhanceDefInfo[ex * 2] == null) continue;
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank(X_LABEL_2);
			m_Sizer.Insert(WndLbl.CreateFunc, arEnhanceDefInfo[ex * 2]);
			m_Sizer.InsertFlexHBlank(340 - arEnhanceDefInfo[ex * 2 + 1].WIDTH);
			m_Sizer.Insert(WndLbl.CreateFunc, arEnhanceDefInfo[ex * 2 + 1]);
			m_Sizer.EndHorizontal();

			m_Sizer.InsertVBlank(3);
		}

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
	}

	/// <summary>
	/// Builds the parts view: the emblem, a divider, and part slots in rows of four. Rental ships
	/// read part ids from RENTAL_PARTS_ID and their emblem from GetRentalSymbolID, and their empty
	/// emblem or slot rows are left out.
	/// </summary>
	protected void MakeShipDetailShipParts(S_INFO_UID rUID, WndBase rParent)
	{
		bool isRental = false;
		S_INFO_SHIP shipinfo = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(rUID);
		if (shipinfo == null)
		{
			if (!MgrGVPlayer.RENTAL.IsACTIVE) return;

			//*< レンタル船
			shipinfo = MgrGVPlayer.RENTAL.SHIP;
			isRental = true;
		}

		// Sized by MAX_PARTS, but each slot takes its window id from ID_SLOTS.
		IWShipPartSprFlex[] infoSlots = new IWShipPartSprFlex[shipinfo.MAX_PARTS];
		bool isHavePartsFlag = false;

		for (int index = 0; index < shipinfo.MAX_PARTS; ++index)
		{
			int partsFixID;

			if (isRental)
				partsFixID = shipinfo.RENTAL_PARTS_ID[index];
			else
				partsFixID = shipinfo.GetPartFixID(index);

			// A part id with no data leaves imageID 0; isHavePartsFlag records whether any slot
			// found data.
			S_FIX_SHIP_PARTS parts = MgrGVFix.FindDataShipParts(partsFixID);
			int imageID = 0;
			if (parts != null)
			{
				imageID = parts.IMAGE_ID;
				isHavePartsFlag = true;
			}
			IWShipPartSprFlex infoSlot = new IWShipPartSprFlex(ID_SLOTS[index], imageID, rParent);
			// The third GVWPFStill argument passes the slot's upgrade count to the frame.
			infoSlot.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, shipinfo.GetPartUpgradeCount(index));
			infoSlots[index] = infoSlot;
		}
		int emblemPartsFixID = isRental ? shipinfo.GetRentalSymbolID() : shipinfo.GetEmblemPartsFixID();
		S_FIX_SHIP_PARTS emblemParts = MgrGVFix.FindDataShipParts(emblemPartsFixID);
		int emblemPartsImageId = 0;
		if (emblemParts != null)
		{
			emblemPartsImageId = emblemParts.IMAGE_ID;
		}
		IWShipPartSprFlex infoEmblem = new IWShipPartSprFlex(ID_PARTS_EMBLEM, emblemPartsImageId, rParent);
		infoEmblem.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);

		InfoWnd infoLine = new InfoWnd(ID_LINE_2, W_LINE, 10, rParent);

		int y_row = 0;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank(Y_LINE_MODE_PARTS[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_SLOT);

		// An owned ship always shows the emblem slot; a rental ship shows it only when its symbol
		// has an image.
		if (!isRental || emblemPartsImageId > 0)
		{
			m_Sizer.Insert(GVWndFStill.CreateFunc, infoEmblem);
		}

		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_MODE_PARTS[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(8);
		m_Sizer.Insert(GVWndHLine.CreateFunc, infoLine);
		m_Sizer.EndHorizontal();

		// An owned ship always shows its slot rows; a rental ship shows them only if at least one
		// part has data.
		if (!isRental || isHavePartsFlag)
		{
			m_Sizer.InsertFlexVBlank(Y_LINE_MODE_PARTS[y_row++]);
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank(X_SLOT);

			// ４個まで
			int maxNum = Mathf.Min(shipinfo.MAX_PARTS, 4);
			// The first row holds at most four slots; with MAX_PARTS 6 it takes indices 0 to 3 and
			// the second row takes 4 and 5 at Y_LINE_MODE_PARTS[3].
			for (int index = 0; index < maxNum; ++index)
			{
				m_Sizer.InsertHBlank(ICON_GAP);
				m_Sizer.Insert(GVWndFStill.CreateFunc, infoSlots[index]);
			}
			m_Sizer.EndHorizontal();

			if (shipinfo.MAX_PARTS > 4)
			{
				m_Sizer.InsertFlexVBlank(Y_LINE_MODE_PARTS[y_row++]);
				m_Sizer.BeginHorizontal();
				m_Sizer.InsertFlexHBlank(X_SLOT);
				for (int index = 4; index < shipinfo.MAX_PARTS; ++index)
				{
					m_Sizer.InsertHBlank(ICON_GAP);
					m_Sizer.Insert(GVWndFStill.CreateFunc, infoSlots[index]);
				}
				m_Sizer.EndHorizontal();
			}
		}

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);

		// Runs after Create because the slot windows must exist before a lock icon can be attached
		// to them; slots that were not laid out are not found and are skipped.
		for (int index = 0; index < shipinfo.MAX_PARTS; ++index)
		{
			WndBase wndslot = MgrWnd.Find(ID_SLOTS[index]);
			if (wndslot == null) continue;
			if (!shipinfo.GetPartLockFlag(index)) continue;

			// Each lock icon takes a fresh id as a SLAVE child of its slot rather than a field id,
			// placed at 3, 44 with size 15 by 15.
			IWIconSpr_SP iconlock = new IWIconSpr_SP(MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.OFFICER_LOCK_ON_FACE, 3, 44, 15, 15, wndslot); iconlock.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateSpr(iconlock);
		}
	}

	/// <summary>
	/// Builds the skill view by embedding a GVChildShipSkill, given a GVCPShipSkill parameter in
	/// NORMAL mode with this ship's UID, 98 pixels down.
	/// </summary>
	protected void MakeShipDetailShipSkill(S_INFO_UID rUID, WndBase rParent)
	{
		S_INFO_SHIP shipinfo = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(rUID);
		if (shipinfo == null)
		{
			if (!MgrGVPlayer.RENTAL.IsACTIVE) return;
			//*< レンタル船
			shipinfo = MgrGVPlayer.RENTAL.SHIP;
		}

		InfoWnd infowSkillInfo = new InfoWnd(ID_SHIP_SKILL_INFO, GVChildShipSkill.CalcWidth(), GVChildShipSkill.CalcHeight(), this);
		GVCPShipSkill infoSkill = new GVCPShipSkill(GVCPShipSkill.E_MODE.NORMAL, rUID);
		infowSkillInfo.PARAM = infoSkill;

		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank(98);
		m_Sizer.Insert(GVChildShipSkill.CreateFunc, infowSkillInfo);
		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
	}

	/// <summary>
	/// Organize-mode counterpart of MakeShipDetail: same mode cycle and destroy order, but the
	/// compact builders below.
	/// </summary>
	protected void MakeInfo()
	{
		switch (m_eMode)
		{
			case E_MODE.PARAMETER:
				DestroyPartsShipSkill();
				MakeShipParam();
				break;
			case E_MODE.PARTS:
				DestroyPartsParam();
				MakeShipParts();
				break;
			case E_MODE.SHIP_SKILL:
				DestroyPartsShipParts();
				MakeShipSkill();
				break;
			default:
				Debug.LogError("Add case ... : " + m_eMode);
				break;
		}
	}

	/// <summary>
	/// Builds the compact organize header: ship sprite in a frame on the left, with name, kind and
	/// feature stacked beside it, then a divider. Unlike the full views it looks the rental ship up
	/// by a zero UID and requires both ship and base data before creating anything.
	/// </summary>
	private void MakeInfoCommon()
	{
		GVCPShipInfo info = GetParam<GVCPShipInfo>();
		S_INFO_SHIP ship = null;
		if (info.UID.IsZero() && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			ship = MgrGVPlayer.RENTAL.SHIP;
		}
		else
		{
			ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(info.UID);
		}

		if (ship == null) return;

		S_FIX_SHIP_BASE fixbase = MgrGVFix.FindDataShipBase(ship.KIND_ID);
		if (fixbase == null) return;

		IWIconSpr shipRatingIcon = new IWIconSprFlex(ID_SHIP_TYPE_ICON, (E_SYS_ICON)ship.GetAttrIcon(), X_ICON, Y_ICON, this);
		WndSprite.CreateFunc(shipRatingIcon);

		// The sprite uses X_STATS (80) for both width and height.
		IWShipSpr btnSprShip = new IWShipSpr(ID_SPR_SHIP, ship.STILL_ID, 0, 0, X_STATS, X_STATS, this);
		btnSprShip.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0);

		//*<
		InfoWndLbl shipName = new InfoWndLbl(ID_SHIP_NAME, ship.NAME, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl shipKind = new InfoWndLbl(ID_SHIP_TYPE_NAME, fixbase.NAME, DefsCol.UI, FONT_SIZE, this);
		// Size and kind messages are found by offset: SIZE 1 selects Info_INFO_SHIP_SIZE_S and
		// SIZE 2 the enum value after it; GetKind offsets from Info_INFO_SHIP_KIND_CR the same
		// way. The three texts are joined as size/kind/wave resistance.
		String lblSize = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Info_INFO_SHIP_SIZE_S + fixbase.SIZE - 1));
		String lblKind = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Info_INFO_SHIP_KIND_CR + (int)fixbase.GetKind() - 1));
		String lblWaveResist = fixbase.GetWaveResistMsg();
		InfoWndLbl shipFeature = new InfoWndLbl(ID_SHIP_FEATURE, string.Format("{0}/{1}/{2}", lblSize, lblKind, lblWaveResist), DefsCol.UI, FONT_SIZE, this);

		InfoWnd infowLine = new InfoWnd(ID_LINE, W_LINE, 10, this);

		int y_row = 0;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank(8);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(8);
		m_Sizer.Insert(GVWndFStill.CreateFunc, btnSprShip);
		m_Sizer.InsertFlexHBlank(H_INNER_FRAME);
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.Insert(WndLbl.CreateFunc, shipName);
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.Insert(WndLbl.CreateFunc, shipKind);
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.Insert(WndLbl.CreateFunc, shipFeature);
		m_Sizer.EndVertical();
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(8);
		m_Sizer.Insert(GVWndHLine.CreateFunc, infowLine);
		m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
		// Called after Create so MgrWnd.Find can return the sprite window the bars are attached
		// to.
		GVSelItemOrgShip.PutDurabilityAndCrewBar(MgrWnd.Find(ID_SPR_SHIP), ship);
	}

	/// <summary>
	/// Compact parameter view for organize mode: the same condition, crew, durability, range,
	/// cargo, attack and armour rows as the full view but with plain current and maximum values and
	/// no ENHANCE handling.
	/// </summary>
	private void MakeShipParam()
	{

		GVCPShipInfo info = GetParam<GVCPShipInfo>();
		S_INFO_SHIP ship = null;
		if (info.UID.IsZero() && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			ship = MgrGVPlayer.RENTAL.SHIP;
		}
		else
		{
			ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(info.UID);
		}

		if (ship == null) return;

		S_FIX_SHIP_BASE fixbase = MgrGVFix.FindDataShipBase(ship.KIND_ID);
		if (fixbase == null) return;

		string path = MgrWnd.PATH_FRAME_CHILD2;
		MgrWnd.CreateWindow<WndBase>(new InfoWnd(ID_BASE_WND, MgrWnd.Inst.ATLAS, path, X_INNER_FRAME, Y_INNER_FRAME, W_INNER_FRAME, H_INNER_FRAME, this){CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE});

		//*< 船体とか船員数とかもろもろ作る
		InfoWndLbl shipHpLabel = new InfoWndLbl(ID_SHIP_HP_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CONDITION) /* "状態" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl shipHp = new InfoWndLbl(ID_SHIP_HP, ship.CONDITION + "%", DefsCol.UI, FONT_SIZE, this);
		InfoWndBar shipHpBar = new InfoWndBar(ID_SHIP_HP_BAR, 52, 4, 0, ship.CONDITION, H_INNER_FRAME, this); shipHpBar.COLOR = DefsCol.SHIP_HP;

		InfoWndLbl sailorLabel = new InfoWndLbl(ID_SHIP_SAILOR_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_SAILOR_NUM) /* "乗員数" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl sailorNow = new InfoWndLbl(ID_SHIP_SAILOR, String.Format("{0,3}/", ship.CREW), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl sailorMax = new InfoWndLbl(ID_SHIP_SAILOR_MAX, String.Format("{0,3}", ship.MAX_CREW), ship.ENHANCE_CREW > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, this);
		InfoWndBar sailorBar = new InfoWndBar(ID_SHIP_SAILOR_BAR, 52, 4, 0, (int)ship.CREW, ship.MAX_CREW, this); sailorBar.COLOR = DefsCol.SHIP_SAILOR;

		InfoWndLbl duraLabel = new InfoWndLbl(ID_DURABILITY_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LIFE) /* "耐久力" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl duraNow = new InfoWndLbl(ID_DURABILITY, ship.DURABILITY + "/", DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl duraMax = new InfoWndLbl(ID_DURABILITY_MAX, ship.MAX_DURABILITY.ToString(), ship.ENHANCE_DURABILITY > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl crusingSkLabel = new InfoWndLbl(ID_CRUSING_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE) /* "航続距離" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl crusingSkNow = new InfoWndLbl(ID_CRUSING, ship.CRUSE_RANGE + "/", DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl crusingSkMax = new InfoWndLbl(ID_CRUSING_MAX, ship.MAX_CRUSE_RANGE.ToString(), ship.ENHANCE_CRUISE > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl cargoLabel = new InfoWndLbl(ID_CARGO_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LOADAGE) /* "積載量" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl cargoNow = new InfoWndLbl(ID_CARGO, ship.CARGO + "/", DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl cargoMax = new InfoWndLbl(ID_CARGO_MAX, ship.MAX_CARGO.ToString(), ship.ENHANCE_CARGO > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, this);

		int nAtk = 0;
		int nDef = 0;
		CalcAtkAndDef(ref nAtk, ref nDef);

		InfoWndLbl attackLabel = new InfoWndLbl(ID_ATTACK_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK) /* "攻撃力" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl attack = new InfoWndLbl(ID_ATTACK, nAtk.ToString(), ship.ENHANCE_ATTACK > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl deffenceLabel = new InfoWndLbl(ID_DEFFENCE_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR) /* "装甲" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl deffence = new InfoWndLbl(ID_DEFFENCE, nDef.ToString(), ship.ENHANCE_DEFENCE > 0 ? m_rColorEnhance : DefsCol.UI, FONT_SIZE, this);

		// Starts at Y_LINE2[4] because indices 0 to 3 belong to the header from MakeInfoCommon,
		// placing this block under it.
		int y_row = 4;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank(8);
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipHpLabel);
		m_Sizer.InsertFlexHBlank(168 - shipHp.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, shipHp);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, sailorLabel);
		// Here the max label is inserted before the current one; the offsets are still computed so
		// the current value ends where the max begins and the max ends at 340.
		m_Sizer.InsertFlexHBlank(340 - sailorMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, sailorMax);
		m_Sizer.InsertFlexHBlank(340 - sailorNow.WIDTH - sailorMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, sailorNow);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(168 - shipHpBar.WIDTH);
		m_Sizer.Insert(GVWndBarSmall.CreateFunc, shipHpBar);
		m_Sizer.InsertFlexHBlank(340 - sailorBar.WIDTH);
		m_Sizer.Insert(GVWndBarSmall.CreateFunc, sailorBar);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, duraLabel);
		m_Sizer.InsertFlexHBlank(XR_STATS_NEW - duraNow.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, duraNow);
		m_Sizer.InsertFlexHBlank(168 - duraMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, duraMax);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, attackLabel);
		m_Sizer.InsertFlexHBlank(340 - attack.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, attack);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingSkLabel);
		m_Sizer.InsertFlexHBlank(XR_STATS_NEW - crusingSkNow.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingSkNow);
		m_Sizer.InsertFlexHBlank(168 - crusingSkMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingSkMax);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, deffenceLabel);
		m_Sizer.InsertFlexHBlank(340 - deffence.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, deffence);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, cargoLabel);
		m_Sizer.InsertFlexHBlank(XR_STATS_NEW - cargoNow.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, cargoNow);
		m_Sizer.InsertFlexHBlank(168 - cargoMax.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, cargoMax);

		m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);

	}

	/// <summary>
	/// Compact parts view for organize mode: slot rows only, with no emblem, divider or lock icons.
	/// </summary>
	private void MakeShipParts()
	{
		GVCPShipInfo info = GetParam<GVCPShipInfo>();
		S_INFO_SHIP ship = null;
		if (info.UID.IsZero() && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			ship = MgrGVPlayer.RENTAL.SHIP;
		}
		else
		{
			ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(info.UID);
		}

		if (ship == null) return;

		IWShipPartSpr[] infoSlots = new IWShipPartSpr[ship.MAX_PARTS];

		for (int index = 0; index < ship.MAX_PARTS; ++index)
		{
			S_FIX_SHIP_PARTS parts = MgrGVFix.FindDataShipParts(ship.GetPartFixID(index));
			int imageID = 0;
			if (parts != null)
			{
				imageID = parts.IMAGE_ID;
			}
			IWShipPartSpr infoSlot = new IWShipPartSpr(ID_SLOTS[index], imageID, this);
			infoSlot.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, ship.GetPartUpgradeCount(index));
			infoSlots[index] = infoSlot;
		}

		int y_row = 0;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		// First row of up to four slots at Y_LINE_ORGANIZE_PARTS[0], left inset X_SLOT_ORGANIZE.
		m_Sizer.InsertFlexVBlank(Y_LINE_ORGANIZE_PARTS[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_SLOT_ORGANIZE);

		// ４個まで
		int maxNum = Mathf.Min(ship.MAX_PARTS, 4);
		for (int index = 0; index < maxNum; ++index)
		{
			m_Sizer.InsertHBlank(ICON_GAP);
			m_Sizer.Insert(GVWndFStill.CreateFunc, infoSlots[index]);
		}
		m_Sizer.EndHorizontal();

		if (ship.MAX_PARTS > 4)
		{
			m_Sizer.InsertFlexVBlank(Y_LINE_ORGANIZE_PARTS[y_row++]);
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank(X_SLOT_ORGANIZE);
			for (int index = 4; index < ship.MAX_PARTS; ++index)
			{
				m_Sizer.InsertHBlank(ICON_GAP);
				m_Sizer.Insert(GVWndFStill.CreateFunc, infoSlots[index]);
			}
			m_Sizer.EndHorizontal();
		}
		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
	}

	/// <summary>
	/// Compact skill view for organize mode, using GVChildShipSkill's small height and the ORGANIZE
	/// skill mode, placed at Y_LINE2[4] under the header.
	/// </summary>
	private void MakeShipSkill()
	{
		GVCPShipInfo info = GetParam<GVCPShipInfo>();
		S_INFO_SHIP ship = null;
		if (info.UID.IsZero() && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			ship = MgrGVPlayer.RENTAL.SHIP;
		}
		else
		{
			ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(info.UID);
		}

		if (ship == null) return;

		InfoWnd infowSkillInfo = new InfoWnd(ID_SHIP_SKILL_INFO, GVChildShipSkill.CalcWidth(), GVChildShipSkill.CalcSmallHeight(), this);
		GVCPShipSkill infoSkill = new GVCPShipSkill(GVCPShipSkill.E_MODE.ORGANIZE, info.UID);
		infowSkillInfo.PARAM = infoSkill;

		int y_row = 4;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank(Y_LINE2[y_row++]);
		m_Sizer.BeginHorizontal();

		m_Sizer.Insert(GVChildShipSkill.CreateFunc, infowSkillInfo);

		m_Sizer.EndHorizontal();
		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
	}



	/**
	 * 設計図画面生成
	 * @param nBlueprintID 設計図ID
	 */
	protected void MakeBlueprintDetail(int nBlueprintID)
	{
		// Builds a blueprint view from base ship data: rating icon, kind and feature, base stats,
		// an enhance count of 0 and empty slots sized by the base SLOT count.
		S_FIX_BLUE_PRINT blue = MgrGVFix.FindDataBluePrint(nBlueprintID);

		S_FIX_SHIP_BASE fixbase = MgrGVFix.FindDataShipBase(blue.SHIP_ID);

		if (fixbase == null) return;

		GVCPShipInfo cpInfo = GetParam<GVCPShipInfo>();
		if (cpInfo == null) return;

		int rating = fixbase.ATTR;
		IWIconSpr shipRatingIcon = null;
		// ATTR 3, 2 and 1 select the short, middle and long attribute icons; any other value
		// leaves the icon null.
		switch (rating)
		{
			case 3: shipRatingIcon = new IWIconSprFlex(E_SYS_ICON.BTL_ATTR_SHORT_S, X_ICON, Y_ICON, this); break;
			case 2: shipRatingIcon = new IWIconSprFlex(E_SYS_ICON.BTL_ATTR_MIDDLE_S, X_ICON, Y_ICON, this); break;
			case 1: shipRatingIcon = new IWIconSprFlex(E_SYS_ICON.BTL_ATTR_LONG_S, X_ICON, Y_ICON, this); break;
		}
		WndSprite.CreateFunc(shipRatingIcon);

		//*<
		InfoWndLbl shipKindLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_KIND) /* "船種" */, DefsCol.UI, FONT_SIZE, this);
		// These labels receive none of the id fields, so the id-based Destroy and Hide helpers do
		// not reach them.
		InfoWndLbl shipName = new InfoWndLbl(fixbase.NAME, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl shipFeatureLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FEATURE) /* "特徴" */, DefsCol.UI, FONT_SIZE, this);
		String lblSize = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Info_INFO_SHIP_SIZE_S + fixbase.SIZE - 1));
		String lblKind = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Info_INFO_SHIP_KIND_CR + (int)fixbase.GetKind() - 1));
		String lblWaveResist = fixbase.GetWaveResistMsg();
		InfoWndLbl shipFeature = new InfoWndLbl(string.Format("{0}/{1}/{2}", lblSize, lblKind, lblWaveResist), DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl durabilityLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LIFE) /* "耐久力" */, DefsCol.UI, FONT_SIZE, this);
		// {0,4} pads durability to four characters, for example 120 becomes " 120".
		InfoWndLbl durability = new InfoWndLbl(string.Format("{0,4}", fixbase.MAX_DURABILITY), DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl sailorLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_SAILOR_NUM) /* "乗員数" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl sailor = new InfoWndLbl(string.Format("{0,3}", fixbase.MAX_CREW), DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl cargoLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LOADAGE) /* "積載量" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl cargo = new InfoWndLbl(string.Format("{0,3}", fixbase.MAX_CARGO), DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl crusingLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE) /* "航続距離" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl crusing = new InfoWndLbl(fixbase.MAX_CURSE_RANGE.ToString(), DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl attackLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK) /* "攻撃力" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl attack = new InfoWndLbl(fixbase.ATTACK.ToString(), DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl deffenceLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR) /* "装甲" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl deffence = new InfoWndLbl(fixbase.DEFENSE.ToString(), DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl enhanceNumLabel = new InfoWndLbl(ID_ENHANCE_NUM_LABEL, MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_COUNT) /* "改装回数" */, DefsCol.UI, FONT_SIZE, this);
		// A blueprint has not been enhanced, so the count is always shown as 0 over the base
		// MAX_ENHANCE_NUM.
		InfoWndLbl enhanceNum = new InfoWndLbl(ID_ENHANCE_NUM, string.Format("{0}/{1}", "0", fixbase.MAX_ENHANCE_NUM), DefsCol.UI, FONT_SIZE, this);

		IWShipPartSprFlex[] infoSlots = new IWShipPartSprFlex[fixbase.SLOT];
		for (int index = 0; index < fixbase.SLOT; ++index)
		{
			IWShipPartSprFlex infoSlot;
			// Upgrade mode gives each empty slot a fresh id and an explicit 48 by 48 size; other
			// modes pass only an image of 0.
			if (cpInfo.MODE == GVCPShipInfo.E_MODE.UPGRADE)
			{
				infoSlot = new IWShipPartSprFlex(MgrWnd.GetNewWindowID(), 0, 0, 0, W_SLOT, H_SLOT, this);
			}
			else
			{
				infoSlot = new IWShipPartSprFlex(0, this);
			}
			infoSlot.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
			infoSlots[index] = infoSlot;
		}

		InfoWnd infowLine = new InfoWnd(340, 10, this);
		InfoWnd infowLine2 = new InfoWnd(340, 10, this);


		int y_row = 0;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		// Row use of Y_LINE_BLUEPRINT: 0 kind, 1 feature, 2 divider, 3 to 5 stat pairs, 6 enhance
		// count, 7 divider, 8 and 9 slot rows.
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipKindLabel);
		m_Sizer.InsertFlexHBlank(X_STATS);
		m_Sizer.Insert(WndLbl.CreateFunc, shipName);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipFeatureLabel);
		m_Sizer.InsertFlexHBlank(X_STATS);
		m_Sizer.Insert(WndLbl.CreateFunc, shipFeature);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(8);
		m_Sizer.Insert(GVWndHLine.CreateFunc, infowLine);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, durabilityLabel);
		m_Sizer.InsertFlexHBlank(X_STATS_1 - durability.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, durability);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, sailorLabel);
		m_Sizer.InsertFlexHBlank(340 - sailor.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, sailor);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingLabel);
		m_Sizer.InsertFlexHBlank(X_STATS_1 - crusing.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, crusing);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, attackLabel);
		m_Sizer.InsertFlexHBlank(340 - attack.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, attack);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, cargoLabel);
		m_Sizer.InsertFlexHBlank(X_STATS_1 - cargo.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, cargo);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, deffenceLabel);
		m_Sizer.InsertFlexHBlank(340 - deffence.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, deffence);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, enhanceNumLabel);
		m_Sizer.InsertFlexHBlank(340 - enhanceNum.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, enhanceNum);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();

		m_Sizer.InsertFlexHBlank(8);
		m_Sizer.Insert(GVWndHLine.CreateFunc, infowLine2);
		m_Sizer.EndHorizontal();

		// Upgrade mode indents slots to x 40 with 6-pixel gaps; other modes use X_SLOT (28) and
		// ICON_GAP (2).
		int x_row = (cpInfo.MODE == GVCPShipInfo.E_MODE.UPGRADE) ? 40 : X_SLOT;
		int gap = cpInfo.MODE == GVCPShipInfo.E_MODE.UPGRADE ? 6 : ICON_GAP;
		int fixy = 0;
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++] + fixy);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(x_row);

		// ４個まで
		int maxNum = Mathf.Min(fixbase.SLOT, 4);
		for (int index = 0; index < maxNum; ++index)
		{
			m_Sizer.InsertHBlank(gap);
			m_Sizer.Insert(GVWndFStill.CreateFunc, infoSlots[index]);
		}
		m_Sizer.EndHorizontal();

		// Only the second slot row is shifted, 9 pixels up in upgrade mode; fixy is still 0 for
		// the first row.
		fixy = cpInfo.MODE == GVCPShipInfo.E_MODE.UPGRADE ? -9 : 0;

		if (fixbase.SLOT > 4)
		{
			m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++] + fixy);
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank(x_row);
			for (int index = 4; index < fixbase.SLOT; ++index)
			{
				m_Sizer.InsertHBlank(gap);
				m_Sizer.Insert(GVWndFStill.CreateFunc, infoSlots[index]);
			}
			m_Sizer.EndHorizontal();
		}

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
	}

	/// <summary>
	/// Top half of the parts-lot screen: rating icon, kind and feature from base data looked up by
	/// infoShip.ID, a divider, and the model switch button; it uses Y_LINE_BLUEPRINT rows 0 to 2,
	/// and MakePartsLotSubDetail continues from row 3.
	/// </summary>
	protected void MakePartsLotCommon(GVCPShipInfo infoShip)
	{
		S_FIX_SHIP_BASE fixbase = MgrGVFix.FindDataShipBase(infoShip.ID);

		if (fixbase == null) return;

		int rating = fixbase.ATTR;
		IWIconSpr shipRatingIcon = null;
		switch (rating)
		{
			case 3: shipRatingIcon = new IWIconSprFlex(E_SYS_ICON.BTL_ATTR_SHORT_S, X_ICON, Y_ICON, this); break;
			case 2: shipRatingIcon = new IWIconSprFlex(E_SYS_ICON.BTL_ATTR_MIDDLE_S, X_ICON, Y_ICON, this); break;
			case 1: shipRatingIcon = new IWIconSprFlex(E_SYS_ICON.BTL_ATTR_LONG_S, X_ICON, Y_ICON, this); break;
		}
		WndSprite.CreateFunc(shipRatingIcon);

		//*<
		InfoWndLbl shipKindLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_KIND) /* "船種" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl shipName = new InfoWndLbl(fixbase.NAME, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl shipFeatureLabel = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_FEATURE) /* "特徴" */, DefsCol.UI, FONT_SIZE, this);
		String lblSize = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Info_INFO_SHIP_SIZE_S + fixbase.SIZE - 1));
		String lblKind = MgrGVFix.GetMes((E_SYS_MES)((int)E_SYS_MES.Info_INFO_SHIP_KIND_CR + (int)fixbase.GetKind() - 1));
		String lblWaveResist = fixbase.GetWaveResistMsg();
		InfoWndLbl shipFeature = new InfoWndLbl(string.Format("{0}/{1}/{2}", lblSize, lblKind, lblWaveResist), DefsCol.UI, FONT_SIZE, this);

		InfoWnd infowLine = new InfoWnd(340, 10, this);

		// Same centring as the info button in MakeShipCommonParts: x 180 minus half the button
		// width, at y 362.
		int BTN_Y = 362;
		int BTN_X = 151;
		IWBtnBtn btnShipModelSwitch = new IWBtnBtn(ID_BTN_SHIPMODEL_SWITCH, BTN_X, 0, 0, W_BTN, H_BTN, this);

		int y_row = 0;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipKindLabel);
		m_Sizer.InsertFlexHBlank(X_STATS);
		m_Sizer.Insert(WndLbl.CreateFunc, shipName);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, shipFeatureLabel);
		m_Sizer.InsertFlexHBlank(X_STATS);
		m_Sizer.Insert(WndLbl.CreateFunc, shipFeature);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(8);
		m_Sizer.Insert(GVWndHLine.CreateFunc, infowLine);
		m_Sizer.EndHorizontal();

		m_Sizer.InsertFlexVBlank(BTN_Y);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(180 - btnShipModelSwitch.WIDTH / 2);
		m_Sizer.Insert(MgrWnd.CreateBtn, btnShipModelSwitch);
		m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
	}

	/**
	* 全パーツを外します
	*/
	protected void DestroyAllParts()
	{
		// Destroys every widget this class keys by a field id, header parts included; the slot
		// loop is skipped when ID_SLOTS was never allocated.
		MgrWnd.FindDestroy(ID_SPR_SHIP);
		MgrWnd.FindDestroy(ID_SHIP_TYPE_ICON);
		MgrWnd.FindDestroy(ID_BASE_WND);

		MgrWnd.FindDestroy(ID_SHIP_NAME);
		MgrWnd.FindDestroy(ID_SHIP_NAME_LBL);
		MgrWnd.FindDestroy(ID_SHIP_TYPE_NAME);
		MgrWnd.FindDestroy(ID_SHIP_TYPE_NAME_LBL);
		MgrWnd.FindDestroy(ID_SHIP_FEATURE);
		MgrWnd.FindDestroy(ID_SHIP_FEATURE_LBL);

		MgrWnd.FindDestroy(ID_SHIP_HP_LABEL);
		MgrWnd.FindDestroy(ID_SHIP_HP);
		MgrWnd.FindDestroy(ID_SHIP_HP_BAR);

		MgrWnd.FindDestroy(ID_SHIP_SAILOR_LABEL);
		MgrWnd.FindDestroy(ID_SHIP_SAILOR);
		MgrWnd.FindDestroy(ID_SHIP_SAILOR_MAX);
		MgrWnd.FindDestroy(ID_SHIP_SAILOR_BAR);

		MgrWnd.FindDestroy(ID_DURABILITY_LABEL);
		MgrWnd.FindDestroy(ID_DURABILITY);
		MgrWnd.FindDestroy(ID_DURABILITY_MAX);

		MgrWnd.FindDestroy(ID_CRUSING_LABEL);
		MgrWnd.FindDestroy(ID_CRUSING);
		MgrWnd.FindDestroy(ID_CRUSING_MAX);

		MgrWnd.FindDestroy(ID_CARGO_LABEL);
		MgrWnd.FindDestroy(ID_CARGO);
		MgrWnd.FindDestroy(ID_CARGO_MAX);

		MgrWnd.FindDestroy(ID_ATTACK_LABEL);
		MgrWnd.FindDestroy(ID_ATTACK);

		MgrWnd.FindDestroy(ID_DEFFENCE_LABEL);
		MgrWnd.FindDestroy(ID_DEFFENCE);

		MgrWnd.FindDestroy(ID_LINE);
		MgrWnd.FindDestroy(ID_LINE_2);

		MgrWnd.FindDestroy(ID_SHIP_SKILL_INFO);
		MgrWnd.FindDestroy(ID_BTN_CHANGE_INFO);
		if (ID_SLOTS != null)
		{
			for (int index = 0; index < ID_SLOTS.Length; ++index)
			{
				MgrWnd.FindDestroy(ID_SLOTS[index]);
			}
		}
		MgrWnd.FindDestroy(ID_PARTS_EMBLEM);
	}

	/// <summary>
	/// Removes the parameter view: backdrop, every stat label and bar, luck, the enhance count and
	/// the defence rows when their ids exist.
	/// </summary>
	protected void DestroyPartsParam()
	{
		MgrWnd.FindDestroy(ID_BASE_WND);

		MgrWnd.FindDestroy(ID_SHIP_HP_LABEL);
		MgrWnd.FindDestroy(ID_SHIP_HP);
		MgrWnd.FindDestroy(ID_SHIP_HP_BAR);

		MgrWnd.FindDestroy(ID_SHIP_SAILOR_LABEL);
		MgrWnd.FindDestroy(ID_SHIP_SAILOR);
		MgrWnd.FindDestroy(ID_SHIP_SAILOR_MAX);
		MgrWnd.FindDestroy(ID_SHIP_SAILOR_BAR);

		MgrWnd.FindDestroy(ID_DURABILITY_LABEL);
		MgrWnd.FindDestroy(ID_DURABILITY);
		MgrWnd.FindDestroy(ID_DURABILITY_MAX);

		MgrWnd.FindDestroy(ID_CRUSING_LABEL);
		MgrWnd.FindDestroy(ID_CRUSING);
		MgrWnd.FindDestroy(ID_CRUSING_MAX);

		MgrWnd.FindDestroy(ID_CARGO_LABEL);
		MgrWnd.FindDestroy(ID_CARGO);
		MgrWnd.FindDestroy(ID_CARGO_MAX);

		MgrWnd.FindDestroy(ID_ATTACK_LABEL);
		MgrWnd.FindDestroy(ID_ATTACK);

		MgrWnd.FindDestroy(ID_DEFFENCE_LABEL);
		MgrWnd.FindDestroy(ID_DEFFENCE);

		MgrWnd.FindDestroy(ID_LUCK_LABEL);
		MgrWnd.FindDestroy(ID_LUCK);

		MgrWnd.FindDestroy(ID_ENHANCE_NUM_LABEL);
		MgrWnd.FindDestroy(ID_ENHANCE_NUM);

		if (ID_ENHANCE_DEF_INFO != null)
		{
			for (int index = 0; index < ID_ENHANCE_DEF_INFO.Length; ++index)
			{
				MgrWnd.FindDestroy(ID_ENHANCE_DEF_INFO[index]);
			}
		}
	}

	/// <summary>
	/// Removes the parts view: its divider, every slot window and the emblem.
	/// </summary>
	protected void DestroyPartsShipParts()
	{
		MgrWnd.FindDestroy(ID_LINE_2);

		if (ID_SLOTS != null)
		{
			for (int index = 0; index < ID_SLOTS.Length; ++index)
			{
				MgrWnd.FindDestroy(ID_SLOTS[index]);
			}
		}

		MgrWnd.FindDestroy(ID_PARTS_EMBLEM);
	}

	/// <summary>
	/// Removes the embedded skill window.
	/// </summary>
	protected void DestroyPartsShipSkill()
	{
		MgrWnd.FindDestroy(ID_SHIP_SKILL_INFO);
	}

	/// <summary>
	/// Built-result counterpart of MakeShipDetail with the same cycle and destroy order, plus
	/// highlighting of values above the base data.
	/// </summary>
	protected void MakeBuiltResult(S_INFO_UID rUID)
	{
		// Cleared first so the list only holds ids flagged by the view about to be built.
		m_arFlashingParts.Clear();

		switch (m_eMode)
		{
			case E_MODE.PARAMETER:
				DestroyPartsShipSkill();
				MakeBuiltResultShipInfo(rUID);
				break;
			case E_MODE.PARTS:
				DestroyPartsParam();
				MakeBuiltResultShipParts(rUID);
				break;
			case E_MODE.SHIP_SKILL:
				DestroyPartsShipParts();
				MakeBuiltResultShipSkill(rUID);
				break;
			default:
				Debug.LogError("Add case ... : " + m_eMode);
				break;
		}
	}

	/// <summary>
	/// Bottom half of the parts-lot screen: creates the 3D model sub UI once, lays out base stats
	/// and empty slots from Y_LINE_BLUEPRINT row 3 on, then hides the text so the model page shows
	/// first.
	/// </summary>
	protected void MakePartsLotSubDetail(GVCPShipInfo infoShip)
	{
		S_FIX_SHIP_BASE fixbase = MgrGVFix.FindDataShipBase(infoShip.ID);

		if (fixbase == null) return;

		GVWndShipModel subui = MgrWnd.Find<GVWndShipModel>(ID_BLUE_PRINT_SHIPMODEL);
		if (subui == null)
		{
			// The sub UI shares this window's X and width, with its height taken from
			// GVChildListLottery.CalcShowHeight.
			int X = m_infoInit.X;
			int W = CalcWidth();
			int H = GVChildListLottery.CalcShowHeight();

			subui = MgrWnd.CreateSubUI<GVWndShipModel>(new InfoWnd(ID_BLUE_PRINT_SHIPMODEL, X, 0, W, H, this)
			{
				PARAM = infoShip,
				PARAM_SUBUI = new WndParamSubUI(X, 0, W, H, PARENT.PARENT, false)
			}, 2);
			// Near clip is set to 0.01 on the sub UI camera.
			subui.UI_CAM.nearClipPlane = 0.01F;

			// The model is parented to this window's parent transform.
			subui.SetShipParent(PARENT.transform, true);

			S_FIX_CAMERA_LOCATION cameraLocation = MgrGVFix.FindDataCameraLocation(fixbase.MODEL_ID);
			if (cameraLocation != null)
			{
				// Scale and position come from camera location data: SCALE 0.5 gives 70, and
				// GetPos (0.2, 1.5) gives (20, 150 - 95) = (20, 55).
				float scale = cameraLocation.SCALE * 140;
				subui.SetShipScale(scale);
				Vector2 loc = cameraLocation.GetPos();
				float xloc = loc.x * 100;
				float yloc = loc.y * 100;
				yloc -= 95;
				subui.ShipRepos(new Vector2(xloc, yloc));
				subui.DisableCollider();
			}
			else
			{
				// Without camera data the model uses scale 80 at the origin.
				Debug.LogError("Can't find fix data of ship camera location.");
				subui.SetShipScale(80);
				subui.ShipRepos(new Vector3(0, 0));
				subui.DisableCollider();
			}
		}

		//*< 船体とか船員数とかもろもろ作る
		InfoWndLbl durabilityLabel = new InfoWndLbl(ID_DURABILITY_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LIFE) /* "耐久力" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl durability = new InfoWndLbl(ID_DURABILITY, String.Format("{0,4}", fixbase.MAX_DURABILITY), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl sailorLabel = new InfoWndLbl(ID_SHIP_SAILOR_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_SAILOR_NUM) /* "乗員数" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl sailor = new InfoWndLbl(ID_SHIP_SAILOR, String.Format("{0,3}", fixbase.MAX_CREW), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl cargoLabel = new InfoWndLbl(ID_CARGO_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_LOADAGE) /* "積載量" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl cargo = new InfoWndLbl(ID_CARGO, String.Format("{0,3}", fixbase.MAX_CARGO), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl crusingSkLabel = new InfoWndLbl(ID_CRUSING_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_CRUSING_RANGE) /* "航続距離" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl crusingSkNow = new InfoWndLbl(ID_CRUSING, String.Format("{0}", fixbase.MAX_CURSE_RANGE), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl attackLabel = new InfoWndLbl(ID_ATTACK_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ATTACK) /* "攻撃力" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl attack = new InfoWndLbl(ID_ATTACK, fixbase.ATTACK.ToString(), DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl deffenceLabel = new InfoWndLbl(ID_DEFFENCE_LABEL, MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_ARMOR) /* "装甲" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl deffence = new InfoWndLbl(ID_DEFFENCE, fixbase.DEFENSE.ToString(), DefsCol.UI, FONT_SIZE, this);

		InfoWndLbl enhanceNumLabel = new InfoWndLbl(ID_ENHANCE_NUM_LABEL, MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REINFORCEMENT_COUNT) /* "改装回数" */, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl enhanceNum = new InfoWndLbl(ID_ENHANCE_NUM, string.Format("{0}/{1}", "0", fixbase.MAX_ENHANCE_NUM), DefsCol.UI, FONT_SIZE, this);

		IWShipPartSprFlex[] infoSlots = new IWShipPartSprFlex[fixbase.SLOT];
		// Slot ids are replaced with one per blueprint slot so Hide and Show reach exactly these
		// slots.
		ID_SLOTS = new int[fixbase.SLOT];
		for (int index = 0; index < fixbase.SLOT; ++index)
		{
			IWShipPartSprFlex infoSlot;
			ID_SLOTS[index] = MgrWnd.GetNewWindowID();
			infoSlot = new IWShipPartSprFlex(ID_SLOTS[index], 0, this);
			infoSlot.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true, 0);
			infoSlots[index] = infoSlot;
		}

		InfoWnd infowLine = new InfoWnd(ID_LINE_2, 340, 10, this);

		// Starts at Y_LINE_BLUEPRINT[3], the row after the three used by MakePartsLotCommon.
		int y_row = 3;
		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();

		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, durabilityLabel);
		m_Sizer.InsertFlexHBlank(X_STATS_1 - durability.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, durability);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, sailorLabel);
		m_Sizer.InsertFlexHBlank(340 - sailor.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, sailor);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingSkLabel);
		m_Sizer.InsertFlexHBlank(X_STATS_1 - crusingSkNow.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, crusingSkNow);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, attackLabel);
		m_Sizer.InsertFlexHBlank(340 - attack.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, attack);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(X_LABEL_1);
		m_Sizer.Insert(WndLbl.CreateFunc, cargoLabel);
		m_Sizer.InsertFlexHBlank(X_STATS_1 - cargo.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, cargo);
		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, deffenceLabel);
		m_Sizer.InsertFlexHBlank(340 - deffence.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, deffence);
		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();

		m_Sizer.InsertFlexHBlank(X_LABEL_2);
		m_Sizer.Insert(WndLbl.CreateFunc, enhanceNumLabel);
		m_Sizer.InsertFlexHBlank(340 - enhanceNum.WIDTH);
		m_Sizer.Insert(WndLbl.CreateFunc, enhanceNum);

		m_Sizer.EndHorizontal();
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);

		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(8);
		m_Sizer.Insert(GVWndHLine.CreateFunc, infowLine);
		m_Sizer.EndHorizontal();

		int x_row = X_SLOT;
		int gap = ICON_GAP;
		m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertFlexHBlank(x_row);

		// ４個まで
		int maxNum = Mathf.Min(fixbase.SLOT, 4);
		for (int index = 0; index < maxNum; ++index)
		{
			m_Sizer.InsertHBlank(gap);
			m_Sizer.Insert(GVWndFStill.CreateFunc, infoSlots[index]);
		}
		m_Sizer.EndHorizontal();

		if (fixbase.SLOT > 4)
		{
			m_Sizer.InsertFlexVBlank(Y_LINE_BLUEPRINT[y_row++]);
			m_Sizer.BeginHorizontal();
			m_Sizer.InsertFlexHBlank(x_row);
			for (int index = 4; index < fixbase.SLOT; ++index)
			{
				m_Sizer.InsertHBlank(gap);
				m_Sizer.Insert(GVWndFStill.CreateFunc, infoSlots[index]);
			}
			m_Sizer.EndHorizontal();
		}

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);

		// Runs after Create so the text windows exist and can be hidden; this matches m_ePage
		// starting at MODEL.
		HidePartsLotTextInfo();
	}

	/// <summary>
	/// Handler for the info button: advances m_eMode one step around the cycle and rebuilds through
	/// the dispatcher that matches the parameter's MODE.
	/// </summary>
	protected bool FUNC_BTN_SWITCH(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			switch (m_eMode)
			{
				case E_MODE.PARAMETER:
					m_eMode = E_MODE.PARTS;
					break;
				case E_MODE.PARTS:
					m_eMode = E_MODE.SHIP_SKILL;
					break;
				case E_MODE.SHIP_SKILL:
					m_eMode = E_MODE.PARAMETER;
					break;
			}

			// The UID attached when MakeShipCommonParts created the button.
			S_INFO_UID uid = _param as S_INFO_UID;
			GVCPShipInfo info = GetParam<GVCPShipInfo>();

			// Only BUILT_RESULT, NORMAL and ORGANIZE have rebuild paths; other modes log and keep
			// the mode change without a rebuild.
			switch (info.MODE)
			{
				case GVCPShipInfo.E_MODE.BUILT_RESULT:
					MakeBuiltResult(uid);
					break;
				case GVCPShipInfo.E_MODE.NORMAL:
					MakeShipDetail(uid, this);
					break;
				case GVCPShipInfo.E_MODE.ORGANIZE:
					MakeInfo();
					break;
				default:
					Debug.LogError(" Add case : " + info.MODE);
					break;
			}
			// true reports the command as handled; other command types return false.
			return true;
		}
		return false;
	}

	/// <summary>
	/// Handler for the parts-lot button: toggles m_ePage, shrinking the model to show the stat text
	/// or restoring the model and hiding the text.
	/// </summary>
	protected bool FUNC_BTN_SHIPMODEL_SWITCH(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			GVCPShipInfo cpinfo = GetParam<GVCPShipInfo>();
			if (cpinfo.MODE == GVCPShipInfo.E_MODE.PARTS_LOT)
			{
				GVWndShipModel subui = MgrWnd.Find<GVWndShipModel>(ID_BLUE_PRINT_SHIPMODEL);
				// No sub UI means there is nothing to toggle; the press still counts as handled
				// and m_ePage stays as it was.
				if (subui == null) return true;

				switch (m_ePage)
				{
					case E_PAGE.MODEL:
						m_ePage = E_PAGE.INFO;
						Debug.Log("Show Page : " + m_ePage);
						subui.HideByScaling();
						ShowPartsLotTextInfo();
						break;
					case E_PAGE.INFO:
						m_ePage = E_PAGE.MODEL;
						Debug.Log("Show Page : " + m_ePage);
						subui.ShowByScaling();
						HidePartsLotTextInfo();
						break;
					default:
						m_ePage = E_PAGE.MODEL;
						Debug.Log("Show Page : " + m_ePage);
						subui.ShowByScaling();
						break;
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Hides the parts-lot stat labels, divider and slots by id; windows not found are skipped.
	/// </summary>
	protected void HidePartsLotTextInfo()
	{
		WndBase wnd = null;

		wnd = MgrWnd.Find(ID_DURABILITY_LABEL);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_DURABILITY);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_SHIP_SAILOR_LABEL);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_SHIP_SAILOR);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_CARGO_LABEL);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_CARGO);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_CRUSING_LABEL);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_CRUSING);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_ATTACK_LABEL);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_ATTACK);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_DEFFENCE_LABEL);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_DEFFENCE);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_ENHANCE_NUM_LABEL);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_ENHANCE_NUM);
		if (wnd != null) wnd.Hide();

		wnd = MgrWnd.Find(ID_LINE_2);
		if (wnd != null) wnd.Hide();

		if (ID_SLOTS != null)
		{
			foreach (int wndId in ID_SLOTS)
			{
				wnd = MgrWnd.Find(wndId);
				if (wnd != null) wnd.Hide();
			}
		}
	}

	/// <summary>
	/// Mirror of HidePartsLotTextInfo over the same ids.
	/// </summary>
	protected void ShowPartsLotTextInfo()
	{
		WndBase wnd = null;

		wnd = MgrWnd.Find(ID_DURABILITY_LABEL);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_DURABILITY);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_SHIP_SAILOR_LABEL);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_SHIP_SAILOR);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_CARGO_LABEL);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_CARGO);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_CRUSING_LABEL);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_CRUSING);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_ATTACK_LABEL);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_ATTACK);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_DEFFENCE_LABEL);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_DEFFENCE);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_ENHANCE_NUM_LABEL);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_ENHANCE_NUM);
		if (wnd != null) wnd.Show();

		wnd = MgrWnd.Find(ID_LINE_2);
		if (wnd != null) wnd.Show();

		if (ID_SLOTS != null)
		{
			foreach (int wndId in ID_SLOTS)
			{
				wnd = MgrWnd.Find(wndId);
				if (wnd != null) wnd.Show();
			}
		}
	}

	/// <summary>
	/// Builds the normal parameter view, then gives each stat that exceeds the base data the
	/// RATIO_UP colour and adds its label ids to the flashing list.
	/// </summary>
	protected void MakeBuiltResultShipInfo(S_INFO_UID rUID)
	{
		S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(rUID);
		S_FIX_SHIP_BASE fixBase = MgrGVFix.FindDataShipBase(ship.KIND_ID);

		if (fixBase == null) return;

		MakeShipDetailShipInfo(rUID, this);

		Color compareData = DefsCol.RATIO_UP;

		// Example: base MAX_DURABILITY 100 and ship 110 marks both the current and the max
		// durability labels; a value equal to the base is not marked.
		if (ship.MAX_DURABILITY > fixBase.MAX_DURABILITY)
		{
			WndLbl wndDurability = MgrWnd.Find<WndLbl>(ID_DURABILITY);
			if (wndDurability != null)
			{
				wndDurability.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_DURABILITY);
			}

			WndLbl wndDurabilityMax = MgrWnd.Find<WndLbl>(ID_DURABILITY_MAX);
			if (wndDurabilityMax != null)
			{
				wndDurabilityMax.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_DURABILITY_MAX);
			}
		}

		if (ship.MAX_CREW > fixBase.MAX_CREW)
		{
			WndLbl wndSailor = MgrWnd.Find<WndLbl>(ID_SHIP_SAILOR);
			if (wndSailor != null)
			{
				wndSailor.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_SHIP_SAILOR);
			}

			WndLbl wndSailorMax = MgrWnd.Find<WndLbl>(ID_SHIP_SAILOR_MAX);
			if (wndSailorMax != null)
			{
				wndSailorMax.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_SHIP_SAILOR_MAX);
			}
		}

		if (ship.MAX_CARGO > fixBase.MAX_CARGO)
		{
			WndLbl wndCargo = MgrWnd.Find<WndLbl>(ID_CARGO);
			if (wndCargo != null)
			{
				wndCargo.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_CARGO);
			}

			WndLbl wndCargoMax = MgrWnd.Find<WndLbl>(ID_CARGO_MAX);
			if (wndCargoMax != null)
			{
				wndCargoMax.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_CARGO_MAX);
			}
		}

		if (ship.MAX_CRUSE_RANGE > fixBase.MAX_CURSE_RANGE)
		{
			WndLbl wndCrusing = MgrWnd.Find<WndLbl>(ID_CRUSING);
			if (wndCrusing != null)
			{
				wndCrusing.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_CRUSING);
			}

			WndLbl wndCrusingMax = MgrWnd.Find<WndLbl>(ID_CRUSING_MAX);
			if (wndCrusingMax != null)
			{
				wndCrusingMax.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_CRUSING_MAX);
			}
		}

		if (ship.ATTACK > fixBase.ATTACK)
		{
			WndLbl wndAttack = MgrWnd.Find<WndLbl>(ID_ATTACK);
			if (wndAttack != null)
			{
				wndAttack.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_ATTACK);
			}
		}

		if (ship.DEFENSE > fixBase.DEFENSE)
		{
			WndLbl wndDeffence = MgrWnd.Find<WndLbl>(ID_DEFFENCE);
			if (wndDeffence != null)
			{
				wndDeffence.SetColor(compareData, true);
				m_arFlashingParts.Add(ID_DEFFENCE);
			}
		}

		// Every flagged id gets a looping SIN_RETURN_LOOP alpha tween with 0.2F and 1F.
		if (m_arFlashingParts.Count > 0)
		{
			foreach (int wndId in m_arFlashingParts)
			{
				WndBase wndwork = MgrWnd.Find(wndId);
				if (wndwork != null)
				{
					wndwork.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2F, 1F, null);
				}
			}
		}
	}

	/// <summary>
	/// Builds the normal parts view, then flashes slots the built ship has beyond the base slot
	/// count.
	/// </summary>
	protected void MakeBuiltResultShipParts(S_INFO_UID rUID)
	{
		S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(rUID);
		S_FIX_SHIP_BASE fixBase = MgrGVFix.FindDataShipBase(ship.KIND_ID);

		if (fixBase == null) return;

		MakeShipDetailShipParts(rUID, this);

		// Example: base SLOT 4 and MAX_PARTS 6 flash ID_SLOTS[4] and ID_SLOTS[5].
		for (int index = 0; index < ship.MAX_PARTS; ++index)
		{
			if (index >= fixBase.SLOT)
			{
				m_arFlashingParts.Add(ID_SLOTS[index]);
			}
		}

		if (m_arFlashingParts.Count > 0)
		{
			foreach (int wndId in m_arFlashingParts)
			{
				WndBase wndwork = MgrWnd.Find(wndId);
				if (wndwork != null)
				{
					wndwork.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2F, 1F, null);
				}
			}
		}
	}

	/// <summary>
	/// The skill view has no highlighting; it only requires base data before building.
	/// </summary>
	protected void MakeBuiltResultShipSkill(S_INFO_UID rUID)
	{
		S_INFO_SHIP ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(rUID);
		S_FIX_SHIP_BASE fixBase = MgrGVFix.FindDataShipBase(ship.KIND_ID);

		if (fixBase == null) return;

		MakeShipDetailShipSkill(rUID, this);
	}

	/// <summary>
	/// Conquest header: sprite from the base IMAGE_ID, then name, kind and GetFeature text stacked
	/// beside it.
	/// </summary>
	protected void MakeShipDetailConquest(S_INFO_UID rUID)
	{
		S_INFO_SHIP shipinfo = MgrGVPlayer.SHIP_LIST.GetShipByUIDFromAll(rUID);
		if (shipinfo == null) return;

		S_FIX_SHIP_BASE fixbase = MgrGVFix.FindDataShipBase(shipinfo.KIND_ID);
		if (fixbase == null) return;

		IWIconSpr shipRatingIcon = new IWIconSprFlex(ID_SHIP_TYPE_ICON, (E_SYS_ICON)fixbase.GetAttrIcon(), X_ICON, Y_ICON, this);
		WndSprite.CreateFunc(shipRatingIcon);

		IWShipSpr btnSprShip = new IWShipSpr(ID_SPR_SHIP, (int)fixbase.IMAGE_ID, 0, 0, X_STATS, X_STATS, this);
		btnSprShip.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.SHIP_ALLY, true, 0);

		//*<
		InfoWndLbl shipName = new InfoWndLbl(ID_SHIP_NAME, shipinfo.NAME, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl shipKind = new InfoWndLbl(ID_SHIP_TYPE_NAME, fixbase.NAME, DefsCol.UI, FONT_SIZE, this);
		InfoWndLbl shipFeature = new InfoWndLbl(ID_SHIP_FEATURE, fixbase.GetFeature(), DefsCol.UI, FONT_SIZE, this);

		int x_row = 0;
		// The 100-pixel frame value is used here as the horizontal gap between sprite and text.
		int frame_width = H_INNER_FRAME;

		m_Sizer = new WndSizer();
		m_Sizer.BeginVertical();
		m_Sizer.InsertVBlank(8);
		m_Sizer.BeginHorizontal();
		m_Sizer.InsertHBlank(8);
		m_Sizer.Insert(GVWndFStill.CreateFunc, btnSprShip);
		m_Sizer.InsertFlexHBlank(frame_width);

		m_Sizer.BeginVertical();
		// x_row indexes the vertical Y_LINE2 offsets 0 to 2, the same rows MakeInfoCommon uses.
		m_Sizer.InsertFlexVBlank(Y_LINE2[x_row++]);
		m_Sizer.Insert(WndLbl.CreateFunc, shipName);
		m_Sizer.InsertFlexVBlank(Y_LINE2[x_row++]);
		m_Sizer.Insert(WndLbl.CreateFunc, shipKind);
		m_Sizer.InsertFlexVBlank(Y_LINE2[x_row++]);
		m_Sizer.Insert(WndLbl.CreateFunc, shipFeature);
		m_Sizer.EndVertical();

		m_Sizer.EndHorizontal();

		m_Sizer.EndVertical();
		m_Sizer.Create(0, 0);
	}

	protected bool FUNC_BTN_SHOW_DETAIL(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// LockAdd is balanced by the LockDel at the start of MakeShipDetailDialog, including
			// when it returns early.
			MgrWnd.LockAdd();
			MakeShipDetailDialog();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Opens a 432 by 461 modal holding a second GVChildShipDetail in NORMAL mode with ORGANIZE
	/// parameters, plus a close button on the modal.
	/// </summary>
	protected void MakeShipDetailDialog()
	{
		MgrWnd.LockDel();
		MgrWnd.FindDestroy(ID_WND_SHIP_DETAIL);

		GVCPShipInfo info = GetParam<GVCPShipInfo>();
		// Stops before building when there is no ship UID and no active rental.
		if (info.UID.IsZero() && !MgrGVPlayer.RENTAL.IsACTIVE) return;

		int BW = CalcDialogWidth();
		int BH = CalcDialogHeight();
		// wX = 480 - 432 / 2 = 264; wY = 300 - 461 / 2 = 300 - 230 = 70 with integer division.
		int wX = 480 - BW / 2;
		int wY = X_ICON - BH / 2;
		InfoWnd infow = new InfoWnd(ID_WND_SHIP_DETAIL, wX, wY, BW, BH, this);
		infow.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600);
		WndBase wnd = MgrWnd.CreateModal<WndBase>(infow);

		int W = CalcWidth();
		int H = CalcDialogInternalHeight();
		InfoWndC infowC = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, W, H, wnd);
		// ORGANIZE parameter mode makes the nested window show plain stats, and its attack and
		// armour come straight from ship.ATTACK and DEFENSE.
		GVCPShipInfo infoShip = new GVCPShipInfo(GVCPShipInfo.E_MODE.NORMAL, info.UID);
		infoShip.SetParamMode(GVCPShipInfo.E_PARAM.ORGANIZE);
		infowC.PARAM = infoShip;
		MgrWnd.CreateWindow<GVChildShipDetail>(infowC);

		int BTN_X = 21;
		int BTN_W = 57;
		int BTN_H = 60;
		// Integer division gives 0 - 28 = -28 for BTN_Y and 0 - 30 = -30 for BTN_Z.
		int BTN_Y = 0 - BTN_W / 2;
		int BTN_Z = 0 - BTN_H / 2;
		IWBtnBtnR btnClose = new IWBtnBtnR(ID_BTN_CLOSE_DETAIL, BTN_X, BTN_Y, BTN_Z, BTN_W, BTN_H, wnd);
		MgrWnd.CreateBtn(btnClose);

	}

	/// <summary>
	/// Closes the modal opened by MakeShipDetailDialog.
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, System.Object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			MgrWnd.CloseModal();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Writes the attack and armour to show into the ref arguments. ORGANIZE uses the ship's plain
	/// values, ENHANCE its EB_ values, and other modes compute them with GetAttack and GetDefense
	/// using a captain and a keymap bonus.
	/// </summary>
	protected void CalcAtkAndDef(ref int nAtk, ref int nDef)
	{
		GVCPShipInfo info = GetParam<GVCPShipInfo>();
		S_INFO_SHIP ship = null;
		if (info.UID.IsZero() && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			ship = MgrGVPlayer.RENTAL.SHIP;
		}
		else
		{
			ship = MgrGVPlayer.SHIP_LIST.GetShipByUID(info.UID);
		}

		// Without a ship both arguments keep the values passed in; callers pass 0.
		if (ship == null) return;

		if (info.PARAM_MODE == GVCPShipInfo.E_PARAM.ORGANIZE)
		{
			nAtk = ship.ATTACK;
			nDef = ship.DEFENSE;
			return;
		}
		else if (info.PARAM_MODE == GVCPShipInfo.E_PARAM.ENHANCE)
		{
			nAtk = ship.EB_ATTACK;
			nDef = ship.EB_DEFENCE;
			return;
		}

		S_FIX_SHIP_BASE fixbase = MgrGVFix.FindDataShipBase(ship.KIND_ID);
		if (fixbase == null) return;
		// PVP or ミリオネア か？
		bool force_flag = false;
		// PVP and MILLIONAIRE views set force_flag, as does an active event that matches in the
		// check below.
		GVWndViewBase wndView = MgrGVApp.GetView();
		if (wndView != null)
		{
			switch (wndView.VIEW_TYPE)
			{
				case GVWndViewBase.E_VIEW_TYPE.MILLIONAIRE:
				case GVWndViewBase.E_VIEW_TYPE.PVP:
					force_flag = true;
					break;
			}
		}

		// イベント航海時に募集作戦か？
		bool isEvent = MgrGVPlayer.EVENT_LIST.IsActive();
		if (isEvent && MgrGVPlayer.EVENT_LIST.IsMatchEvent())
		{
			force_flag = true;
		}

		// The bonus table is read as [row, kind]; the BP column index comes from Util.IDtoIDX.
		int[,] arBonusDat = MgrGVPlayer.KEYMAP_BONUS.GetBonusValue(E_KEYMAP_BONUS_KIND.POWER_BP, MgrGVPlayer.RENTAL.IsACTIVE, null, isEvent, force_flag);

		int bonus = 0;
		// The rental ship reads bonus row 0 and uses the rental's battle captain.
		if (info.UID.IsZero() && MgrGVPlayer.RENTAL.IsACTIVE)
		{
			bonus = arBonusDat[0, Util.IDtoIDX((int)E_OFFICER_POW_KIND.BP)];
			nAtk = ship.GetAttack(MgrGVPlayer.RENTAL.GetBtlCap(), true, bonus);
			nDef = ship.GetDefense(MgrGVPlayer.RENTAL.GetBtlCap(), true, bonus);
		}
		else
		{
			int shipOrder = MgrGVPlayer.FLEET.GetShipOrderByUID(ship.UID);
			// Fleet order 1 to 4 reads its own bonus row; the captain comes from CARD_LIST by
			// info.BP_CAP.
			if (shipOrder > 0 && shipOrder <= 4)
			{
				bonus = arBonusDat[Util.IDtoIDX(shipOrder), Util.IDtoIDX((int)E_OFFICER_POW_KIND.BP)];
				nAtk = ship.GetAttack(MgrGVPlayer.CARD_LIST.Find(info.BP_CAP), true, bonus);
				nDef = ship.GetDefense(MgrGVPlayer.CARD_LIST.Find(info.BP_CAP), true, bonus);
			}
			else if (shipOrder > 4)
			{
				// Ships ordered beyond 4 get no bonus; an order of 0 or less leaves both arguments
				// unchanged.
				nAtk = ship.GetAttack(MgrGVPlayer.CARD_LIST.Find(info.BP_CAP), true, 0);
				nDef = ship.GetDefense(MgrGVPlayer.CARD_LIST.Find(info.BP_CAP), true, 0);
			}
		}
	}
}
