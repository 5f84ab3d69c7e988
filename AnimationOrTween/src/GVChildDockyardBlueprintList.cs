/*
 * Runs the blueprint picker on the shipyard build screen. It shows a grid of the player's owned
 * ship blueprints, a detail panel for the chosen one, counters for owned blueprints and ship
 * materials, a build button and, outside the build tutorial, a button that fetches skill
 * probabilities. OnCreate reads a cost table keyed by blueprint fix ID, then MakeList, MakeChild
 * and MakeParts build child windows in that order, because MakeChild reads the item list that
 * MakeList stores. m_nSelectedIndex is shared by every handler and indexes that item list, not the
 * player's blueprint array. A valid build is posted to this window's own ID with type 0 and the
 * blueprint as payload, either directly or after a lock confirmation dialog, while the probability
 * request goes out through a protocol whose success callback opens a modal list.
 */
using UnityEngine;

using System;
using System.Collections.Generic;
using Ionic.Zlib;

//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
/*! @class GVChildDockyardBlueprintList
@brief メニュー_造船所_製造リスト
@note
// GVWndDockyardBuild 子ウィンドウ
*/
//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_//_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/
public class GVChildDockyardBlueprintList : WndBase
{
	//! 一列最大数
	private const int ROW_MAX = 4;
	//! 左上X(リスト)
	private const int X_LIST = 33;
	//! 左上X(子要素)
	private const int X_CHILD = 485;
	//! 左上X(保持部品数)
	private const int X_MATERIAL = 844;
	//! 左上Y(リスト)
	private const int Y_LIST = 21;
	//! 左上Y(子要素)
	private const int Y_CHILD = 21;
	//! 左上Y(保持部品数)
	private const int Y_MATERIAL = 388;
	//! 造船設計図数(ラベル)のX
	private const int X_COUNT_LBL = 261;
	//! 造船設計図数(数)の右上X
	private const int XR_COUNT = 435;
	//! キャラクタモデルの幅
	private const int MODEL_WIDTH = 300;
	//! キャラクタモデルの高さ
	private const int MODEL_HEIGHT = 350;

	//! 建造内容のID
	private int m_nChildListId = MgrWnd.GetNewWindowID();
	//! 詳細表示のID
	private int m_nChildDetailId = MgrWnd.GetNewWindowID();
	//! 保有するレアリティの部品ラベルのID
	private int m_nMaterialId = MgrWnd.GetNewWindowID();
	//! 内容を決定するボタンのID
	private int m_nDecideBtnId = MgrWnd.GetNewWindowID();
	//! 設計図の性能値を見るボタンのID
	private int m_nDispProbBtnId = MgrWnd.GetNewWindowID();
	//! 設計図の性能値一覧を表示するウィンドウのID
	private int m_nProbListId = MgrWnd.GetNewWindowID();
	
	//! ボタン表示位置
	private int X_BTN = GVWndComBtnFlex.ComX(CalcWidth(), E_SYS_BTN.GENERIC_DECO, 0) + 30;
	/// <summary>
	/// Both button coordinates come from the fixed static sizes 891 by 430, so they can be computed
	/// in field initializers before OnCreate runs.
	/// </summary>
	private int Y_BTN = GVWndComBtnFlex.ComY(CalcHeight());

	//! 建造コストデータ
	private Dictionary<int, int> m_htBuildCost;

	//! リスト内容インスタンス
	private List<GVSPItemBuildShip> m_arItemList;

	//! 選択中の設計図のインデックス
	protected int m_nSelectedIndex = -1;
	//! 建造前の名称
	protected string m_strName = string.Empty;
	//! 子ウィンドウ再生成のフラグ
	protected bool m_bInvalidateChild = false;

	//--------------------------------------------------------------
	/*!
	@brief 初期化
	オーバーライド用
	*/
	//--------------------------------------------------------------
	public GVChildDockyardBlueprintList()
	{
	}

	//--------------------------------------------------------------
	/*!
	@brief Startイベント

	UnityEngineから削除漏れを防ぐために継承
	*/
	//--------------------------------------------------------------
	public void Start()
	{
		base.Start();
	}

	//--------------------------------------------------------------
	/*!
	@brief Updateイベント

	UnityEngineから削除漏れを防ぐために継承
	*/
	//--------------------------------------------------------------
	public void Update()
	{
		// When a subclass or caller raises this flag, the detail panel is rebuilt once on the next
		// frame instead of inside the call that raised it.
		if (m_bInvalidateChild == true)
		{
			// The flag is cleared before MakeChild runs, so each raise causes exactly one rebuild.
			m_bInvalidateChild = false;
			MakeChild();
		}

		base.Update();
	}

	//--------------------------------------------------------------
	/*!
	@brief 生成時
	オーバーライド用
	*/
	//--------------------------------------------------------------
	public override void OnCreate()
	{
		// 建造コストデータを登録
		m_htBuildCost = GetParam<Dictionary<int, int>>();

		// The frame takes no taps: its click would post this window's ID and type 0 with the cost
		// data, which the parent reads as the chosen blueprint.
		SetColTransparent(false);

		// 所持設計図数を取得
		int nBluePrintNum = MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum();

		// 所持している設計図が存在する場合
		if (nBluePrintNum != 0)
		{
			// 設計図インデックスを初期化
			m_nSelectedIndex = 0;
		}

		// 設計図一覧を作成
		MakeList();

		// 設計図の変更に伴い詳細表示も作成する
		MakeChild();

		// 所持している素材を作成
		MakeParts();

		// 質問文ラベルを作成
		// 所持設計図数
		InfoWndLbl infoLblHave		= new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_PLAYER_BLUEPRINT), DefsCol.UI, X_COUNT_LBL, Y_MATERIAL, MgrSystem.FS_W16, this);
		// This label sits at the same Y as the material counter, so the owned blueprint count and
		// the owned material count share one row.
		WndLbl.CreateFunc(infoLblHave);

		// 所持設計図数/所持上限数
		string strStockNum = MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRACTION, nBluePrintNum, MgrGVPlayer.STATUS.GetMaxBlueprintStock());
		// The count is formatted as a fraction of the current number over the stock limit from the
		// player status, for example 7 and 20 as "7/20" if the fraction message uses that layout.
		InfoWndLbl infoLblStock		= new InfoWndLbl(strStockNum, DefsCol.UI, XR_COUNT, Y_MATERIAL, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		WndLbl.CreateFunc(infoLblStock);

		// 決定ボタン生成
		InfoWnd	infoBtnDecide		= new InfoWnd(m_nDecideBtnId, X_BTN, Y_BTN, 0, 0, this);
		// The decide button is placed from the X_BTN and Y_BTN field values, which are derived
		// from this window's width and height.
		infoBtnDecide.PARAM			= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_CONSTRUCTION), GVWPComBtnFlex.E_SIZE.SP);
		GVWndComBtn btnD			= GVWndComBtn.CreateFunc(infoBtnDecide);

		// チュートリアル中なら
		if (TBL_TUTORIAL.IsBuildTutorial() == true)
		{
			// During the build tutorial an arrow is attached to the decide button, and the
			// probability button below is never created.
			TBL_TUTORIAL.SetArrow(btnD, true, 0);
		}

		// 性能値一覧ボタン生成
		if (TBL_TUTORIAL.IsBuildTutorial() == false)
		{
			// The probability button sits exactly one generic button width to the left of the
			// decide button, so the two line up side by side.
			int x = X_BTN - GVWPComBtnFlex.WidthBtn(E_SYS_BTN.GENERIC_DECO);

			InfoWnd infoBtnProb = new InfoWnd(m_nDispProbBtnId, x, Y_BTN, 0, 0, this);
			infoBtnProb.PARAM	= new GVWPComBtnFlex(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD__PROPERTY_LIST), GVWPComBtnFlex.E_SIZE.SP);
			GVWndComBtn.CreateFunc(infoBtnProb);
		}
		
		// コールバック登録
		RegCommand(m_nChildListId, new CmdTable(FUNC_WND_CHILD));
		// Each child window ID is tied to its own handler, so list selections, the two buttons and
		// the modal list each reach a separate method.
		RegCommand(m_nDecideBtnId, new CmdTable(FUNC_BTN_DECIDE));
		RegCommand(m_nDispProbBtnId, new CmdTable(FUNC_BTN_DISP_PROB));
		// The ID registered here has no window yet; OpenSkillProbList later creates the modal
		// under this same ID, so its commands land in FUNC_WND_PROB_LIST.
		RegCommand(m_nProbListId, new CmdTable(FUNC_WND_PROB_LIST));

		// 性能値照会プロトコルを登録する
		MgrGVProtcol.RegCallBack(E_PROTO.GET_SHIP_SKILL_PROB, new MgrGVProtcol.CallBackProtocol(CB_GET_SHIP_SKILL_PROB_S), new MgrGVProtcol.CallBackProtocol(CB_GET_SHIP_SKILL_PROB_F));

		// 下部メッセージエリア
		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		// The footer is fetched by its fixed control ID and its guide text is replaced for this
		// screen.
		footer.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_GUIDE_BUILD_01));

		// The base class is called last, after all child windows and handlers exist.
		base.OnCreate();
	}

	//--------------------------------------------------------------
	/*!
	@brief 再構築
	オーバーライド用
	*/
	//--------------------------------------------------------------
	public override void Rebuild()
	{
		// MakeList must run before MakeChild, because MakeChild reads the item list that MakeList
		// stores in the field.
		MakeList();
		MakeChild();
		MakeParts();

		// 決定ボタン取得
		GVWndComBtn btnD = MgrWnd.Find(m_nDecideBtnId) as GVWndComBtn;

		// 選択設計図が存在はしているなら
		if (m_nSelectedIndex >= 0)
		{
			// The decide button is enabled only when the selected index is zero or more.
			btnD.SetEnable(true, true);
		}
		// 選択設計図が存在しないなら
		else
		{
			// With no blueprint selected the button is greyed out; MakeChild has also returned
			// early in that case and left any earlier detail panel in place.
			btnD.SetEnable(false, true);
		}

		// The base rebuild runs only after the children are recreated and the button state is set.
		base.Rebuild();
	}

	//--------------------------------------------------------------
	/*!
	@brief 横幅計算
	@return 横幅
	*/
	//--------------------------------------------------------------
	public static int CalcWidth() { return 891; }
	//--------------------------------------------------------------
	/*!
	@brief 縦幅計算
	@return 縦幅
	*/
	//--------------------------------------------------------------
	public static int CalcHeight() { return 430; }
	
	//--------------------------------------------------------------
	/*!
	@brief 設計図一覧を作成する
	*/
	//--------------------------------------------------------------
	protected void MakeList()
	{
		// 既存の一覧を破棄
		MgrWnd.FindDestroy(m_nChildListId);

		// 設計図が存在しなければ
		int nSetBlueprintNum = MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum();
		// With zero blueprints, the old list window is destroyed and none is created, so the grid
		// area stays empty.
		if (nSetBlueprintNum == 0)
		{
			// This early return also skips storing a new list, so the field keeps whatever list an
			// earlier call stored.
			return;
		}

		// ウィンドウインスタンスを作成
		InfoWnd infoList		= new InfoWnd(m_nChildListId, X_LIST, Y_LIST, GVChildListBuildShip.CalcWidth(), GVChildListBuildShip.CalcHeight(ROW_MAX), this);

		// 設計図リストアイテム
		List<GVSPItemBuildShip> m_arItemList = new List<GVSPItemBuildShip>();

		// リストに列挙される設計図は配列上で非連続であるため、リスト上でカウントした番号をインデックスとする
		int nIndex = 0;
		// Array slots may be null, so the list index counts only real blueprints; for example, an
		// array of A, null, B gives A index 0 and B index 1.
		foreach (S_INFO_SHIP_BLUEPRINT infoBluePrint in MgrGVPlayer.SHIP_BLUEPRINT_LIST.SHIP_BLUEPRINTS_ARRAY)
		{
			if (infoBluePrint == null)
			{
				continue;
			}

			int nFixId = infoBluePrint.FIX_ID;
			// The cost comes from the table passed in OnCreate and is looked up by FIX_ID; a
			// FIX_ID missing from the table throws KeyNotFoundException.
			GVSPItemBuildShip item = new GVSPItemBuildShip(infoBluePrint, nFixId, nIndex++, 1, m_htBuildCost[nFixId]);
			m_arItemList.Add(item);
		}

		// RowMax分まで空白を入れる
		for (int i = m_arItemList.Count; i < ROW_MAX; i++)
		{
			// Padding fills the first row: with 2 blueprints, disabled empty items get indexes 2
			// and 3 with no blueprint and cost 0, and with 4 or more none are added.
			GVSPItemBuildShip itemEmpty = new GVSPItemBuildShip(null, 0, i, 1, 0);
			itemEmpty.SetEnable(false);
			m_arItemList.Add(itemEmpty);
		}

		// ウィンドウインスタンスにリストアイテム配列を渡す
		this.m_arItemList = m_arItemList;
		// The local list shadows the field of the same name; the preceding line publishes it to
		// the field so MakeChild and the button handlers index the fresh list.
		infoList.PARAM		= new GVSPListBuildShip(ROW_MAX, m_arItemList.Count, m_arItemList);
		GVChildListBuildShip winList = MgrWnd.CreateWindow<GVChildListBuildShip>(infoList);

		// 選択しているボタンに青枠を表示する
		winList.RefreshSelected(m_nSelectedIndex);
	}
	
	//--------------------------------------------------------------
	/*!
	@brief 所持している部品を一覧データから取得し、ウィンドウに出力する
	*/
	//--------------------------------------------------------------
	protected void MakeParts()
	{
		// The previous label is destroyed first, so repeated calls from Rebuild do not stack
		// duplicate labels.
		MgrWnd.FindDestroy(m_nMaterialId);

		// 文字列整形
		string strMaterial	= string.Format("{0} {1}", MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS_OWN), Util.NumToFormatedString(MgrGVPlayer.STATUS.MATERIAL_SHIP));

		// ウィンドウインスタンスを作成
		InfoWndLbl infoName		= new InfoWndLbl(m_nMaterialId, strMaterial, DefsCol.UI, X_MATERIAL, Y_MATERIAL, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT);
		// The label uses the right inner pivot at X_MATERIAL, as the blueprint count label does at
		// XR_COUNT.
		MgrWnd.CreateLbl(infoName);
	}
	
	//--------------------------------------------------------------
	/*!
	@brief 詳細項目を作成する
	*/
	//--------------------------------------------------------------
	protected void MakeChild()
	{
		// 設計図が無いなら
		if (m_nSelectedIndex < 0)
		{
			// No selection means no detail panel is built, and any existing one is left as it is.
			return;
		}

		// 一覧がなければ
		if (m_arItemList == null)
		{
			// The list field stays null when no blueprints existed when MakeList ran, so there is
			// nothing to index.
			return;
		}

		// 既に設計図の内容が表示されていれば
		MgrWnd.FindDestroy(m_nChildDetailId);

		// ウィンドウ情報
		InfoWnd info			= new InfoWnd(m_nChildDetailId, X_CHILD, Y_CHILD, GVChildShipDetail.CalcWidth(), GVChildShipDetail.CalcBluePrintHeight(), this);

		// ウィンドウに渡すパラメータ
		GVCPShipInfo param		= new GVCPShipInfo();
		// m_nSelectedIndex is a position in the item list, which matches the consecutive numbers
		// MakeList gave each item.
		param.ID				= m_arItemList[m_nSelectedIndex].PRINT_ID;		// 選択している設計図基本のID

		info.PARAM				= param;

		// 生成
		MgrWnd.CreateWindow<GVChildShipDetail>(info);
	}
	
	//--------------------------------------------------------------
	/*!
	@brief リストの選択時にキューに積まれる処理
	@param [i]	int		_type	リスト内ボタンの状態
	@param [i]	object	_param	ボタンに格納されているパラメータ
	@return 処理実行の成否
	*/
	//--------------------------------------------------------------
	protected bool FUNC_WND_CHILD(int _type, object _param)
	{
		// 選択されたら
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT)
		{
			// 戦艦模型図のインデックスを格納
			m_nSelectedIndex = int.Parse(_param.ToString());
				
			// 戦艦模型図の内容を差し替え
			MakeChild();

			// リストへ選択した設計図が反映された旨を通知する
			GVChildListBuildShip winChild	= MgrWnd.Find(m_nChildListId) as GVChildListBuildShip;
			// If the list window no longer exists, the highlight refresh is skipped, but the
			// selection and the detail panel are still updated.
			if (winChild != null)
			{
				winChild.RefreshSelected(m_nSelectedIndex);
			}
		}
		// Returns false for every command type, including a handled selection.
		return false;
	}

	//--------------------------------------------------------------
	/*!
	@brief 決定ボタンを押したときにキューに積まれる処理
	@param [i]	int		_type	ボタンの状態
	@param [i]	object	_param	ボタンに格納されているパラメータ
	@return 処理実行の成否
	*/
	//--------------------------------------------------------------
	protected bool FUNC_BTN_DECIDE(int _type, object _param)
	{
		// ボタンを押したなら
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// 一覧がなければ
			if (m_arItemList == null)
			{
				// Without a list there is nothing to build, and the press is reported as handled.
				return true;
			}

			// During the build tutorial every check below is skipped and the selected blueprint is
			// posted at once.
			if (TBL_TUTORIAL.IsBuildTutorial() == false)
			{
				// 選択された設計図の建造コストを取得
				S_FIX_BLUE_PRINT ff	= MgrGVFix.FindDataBluePrint(m_arItemList[m_nSelectedIndex].PRINT_ID);
				// The fixed blueprint data supplies both the cost lookup key and the material
				// requirement used below.
				if (ff == null)
				{
					return true;
				}

				// 選択された設計図のデータを取得
				S_INFO_SHIP_BLUEPRINT infoBluePrint	= m_arItemList[m_nSelectedIndex].BLUEPRINT;
				// An item without blueprint data, such as an empty padding item, cannot be built.
				if (infoBluePrint == null)
				{
					return true;
				}

				// 建造費用を取得
				int nCommissionFee = m_htBuildCost[ff.ID];

				// 所持ゴールドが足りていない時
				if (MgrGVPlayer.STATUS.SILVER < nCommissionFee)
				{
					string strMes	= MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NO_GOLD);
					// The message dialog's callback only releases a window lock, so the screen
					// returns to idle when it closes.
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_IDLE_NONE_CALLBACK, null, false, true);
					
					return true;
				}

				// 所持素材数が足りていない時
				if (MgrGVPlayer.STATUS.MATERIAL_SHIP < ff.NEED_MATERIAL)
				{
					string strMes	= MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NO_MATERIALS);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_IDLE_NONE_CALLBACK, null, false, true);
					
					return true;
				}

				// 建造上限に達しているとき
				if (MgrGVPlayer.SHIP_LIST.GetShipCount() >= MgrGVPlayer.STATUS.GetMaxShip(0))
				{
					string strMes	= MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_BUILD_SHIP_NO_SPACE);
					GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI), FUNC_IDLE_NONE_CALLBACK, null, false, true);
					
					return true;
				}

				// ロックされている設計図なら確認後にコールバック内で建造する
				if (infoBluePrint.IsLock())
				{
					// チェックボックスを生成する
					CreateCheckBoxDialog();
					// For a locked blueprint, the build is not posted here; it is posted from
					// CB_BUILD_S_YES only after the player agrees.
					return true;
				}
			}

			// 設計図データを建造コマンドで投げる
			PostCommand(ID, 0, m_arItemList[m_nSelectedIndex].BLUEPRINT);
			return true;
		}
		// Commands other than a button press are left unhandled.
		return false;
	}

	//--------------------------------------------------------------
	/*!
	@brief コールバックがNULLだとアクセスできないためもらう処理
	@param [i]	object	_param	ボタンに格納されているパラメータ
	*/
	//--------------------------------------------------------------
	protected void FUNC_IDLE_NONE_CALLBACK(object _param)
	{
		// Only a window lock is released here; no game state changes when the message dialog
		// closes.
		MgrWnd.LockDel();
	}

	//--------------------------------------------------------------
	/*!
	@brief ロック中の設計図を建造する際の確認ダイアログを作成する
	*/
	//--------------------------------------------------------------
	protected void CreateCheckBoxDialog()
	{
		// チェックボックスの作成
		string strMes		= MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_ITEMLOCK_WARNING);
		string strCheckBox	= MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_ITEMLOCK_CHKBOX);

		// The dialog pairs the lock warning text with a checkbox caption.
		WndParamYesNo ynWParam = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_WITH_CHECK_BOX, strMes, strCheckBox, DefsCol.UI);
		// Only a Yes answer has a callback; a null No callback means declining builds nothing.
		GVWndYesNo.Create(ynWParam, CB_BUILD_S_YES, null, true, true);
	}

	//--------------------------------------------------------------
	/*!
	@brief 建艦はいを選択した時のコールバック
	@param [i]	object	_param	ボタンに格納されているパラメータ
	*/
	//--------------------------------------------------------------
	protected void CB_BUILD_S_YES(object _param)
	{
		// The blueprint is read with the selection current at the moment Yes is chosen.
		PostCommand(ID, 0, m_arItemList[m_nSelectedIndex].BLUEPRINT);
	}
	
	//--------------------------------------------------------------
	/*!
	@brief 性能値一覧ボタンを押したときにキューに積まれる処理
	@param [i]	int		_type	ボタンの状態
	@param [i]	object	_param	ボタンに格納されているパラメータ
	@return 処理実行の成否
	*/
	//--------------------------------------------------------------
	protected bool FUNC_BTN_DISP_PROB(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// 一覧がなければ
			if (m_arItemList == null || m_nSelectedIndex < 0)
			{
				// This guard covers both an unbuilt list and no selection.
				return true;
			}

			// 選択している設計図のIDをもとに戦艦図面のメインIDを取得する
			S_FIX_BLUE_PRINT infoFixBluePrint = MgrGVFix.FindDataBluePrint(m_arItemList[m_nSelectedIndex].PRINT_ID);
			// The fixed blueprint gives the ship kind ID that the protocol request needs.
			if (infoFixBluePrint == null)
			{
				return true;
			}

			// 建造した戦艦のエントリーが無いなら、この処理を行わないで条件分岐終了する
			if (GVChildShipSkillProb.IsEnableSetShipSkill(infoFixBluePrint.SHIP_ID) == false)
			{
				// エントリー無しの旨を伝えて終了
				MakeWarning();

				// Ships that have no skill entry get a warning dialog instead of a server request.
				return true;
			}
			
			// 送信登録
			MgrWnd.LockAdd();
			S_SEND_GET_SHIP_SKILL_PROB_DATA pac = new S_SEND_GET_SHIP_SKILL_PROB_DATA();
			// The request is keyed by the ship kind from the fixed blueprint, not by the player's
			// blueprint instance.
			pac.SHIP_KIND_ID = infoFixBluePrint.SHIP_ID;

			// プロトコルを実行する
			MgrGVProtcol.Send(E_PROTO.GET_SHIP_SKILL_PROB, pac);

			return true;
		}
		return false;
	}

	//--------------------------------------------------------------
	/*!
	@brief エントリーが無い旨の警告を表示する
	*/
	//--------------------------------------------------------------
	protected void MakeWarning()
	{
		// 文章
		string strMessage = MgrGVFix.GetMes(E_SYS_MES.Institution_MSG_SHIPYARD_REBUILD_PROPERTY_05);

		// 作る
		GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI), CB_WARNING, null, true, true);
	}

	//--------------------------------------------------------------
	/*!
	@brief 警告ダイアログのコールバック
	*/
	//--------------------------------------------------------------
	protected void CB_WARNING(object _param)
	{
	}

	//--------------------------------------------------------------
	/*!
	@brief 性能値一覧をモーダルで開く
	*/
	//--------------------------------------------------------------
	protected void OpenSkillProbList()
	{
		int width		= GVChildShipSkillProb.CalcWidth();
		int height		= GVChildShipSkillProb.CalcHeight();

		// リストの値を作る
		InfoWndC wndData	= new InfoWndC(m_nProbListId, 0, 80, width, height, this);
		// The modal gets its own sub-UI area of 960 by 600 at the origin.
		wndData.PARAM_SUBUI	= new WndParamSubUI(0, 0, 960, 600, null, false);

		// リストの作成
		MgrWnd.CreateModal<GVChildShipSkillProb>(wndData, null, true);
	}

	//--------------------------------------------------------------
	/*!
	@brief 性能値照会成功時のコールバック
	@param [i]	E_PROTO	_proto	プロトコル
	@param [i]	object	_param	受信データ
	@return 処理の成否
	*/
	//--------------------------------------------------------------
	protected bool CB_GET_SHIP_SKILL_PROB_S(E_PROTO _proto, object _param)
	{
		// The lock taken before sending is released first; the received data is stored before the
		// modal opens so the modal can read it.
		MgrWnd.LockDel();
		
		// パラメータセット
		MgrGVRecv.SetData(_proto, _param);

		// ここでモーダルを開く
		OpenSkillProbList();
		return true;
	}

	//--------------------------------------------------------------
	/*!
	@brief 性能値照会失敗時のコールバック
	@param [i]	E_PROTO	_proto	プロトコル
	@param [i]	object	_param	受信データ
	@return 処理の成否
	*/
	//--------------------------------------------------------------
	protected bool CB_GET_SHIP_SKILL_PROB_F(E_PROTO _proto, object _param)
	{
		// On failure, only the lock is released and no list is shown.
		MgrWnd.LockDel();

		return true;
	}

	//--------------------------------------------------------------
	/*!
	@brief 性能値一覧のコールバック
	*/
	//--------------------------------------------------------------
	protected bool FUNC_WND_PROB_LIST(int _type, object _param)
	{
		// Command type 23 from the modal list closes the modal; other types are reported as
		// unhandled.
		if (_type == 23)
		{
			MgrWnd.CloseModal(true);
			return true;
		}
		return false;
	}

}
