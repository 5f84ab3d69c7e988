/*
 * Runs the fleet organization screen. OnCreate builds the child windows: ship list, officer list,
 * power panels, fleet info panel, preset controls and buttons. It then registers command handlers
 * and protocol callbacks. Handlers do not redraw at once; they set m_bInvalidatePower or
 * m_bInvalidateInfo, and the next Update rebuilds the power and fleet panels or opens an officer
 * or ship detail dialog. CheckFormation enables the update button only when the current setting
 * passes every check. ExecUpdate sends the setting, and CB_FLEET_UPDATE_S reloads player data from
 * the reply. Most steps look up the ship list window by ID_CHILD_SHIP, so it must exist before
 * MakePower, MakeFleetInfo or CheckFormation can use it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// 艦隊編成
/// </summary>
public class GVWndOrganize : WndBase
{
	/// <summary>
	/// コマンドリスト
	/// </summary>
	public enum E_COM
	{
		/// <summary>
		/// Numbering starts at 22, so SWAP is 23 and CLOSE is 30; CLOSE is the value FUNC_BTN_CLOSE
		/// posts to this window's own ID.
		/// </summary>
		INVALID = 22,														// コマンド開始
		SWAP,																// 現在の艦隊にひとつ上のorderの艦を追加
		SELSHIP,																// 艦が選択された
		ORDER,																// オーダー変更
		SELSHIP_RENTAL,															// 艦がレンタル選択された
		RENTAL_AP,																// 戦艦レンタルが選択された
		RENTAL_BP,																// 重巡レンタルが選択された
		RENTAL_CP,																// 軽巡レンタルが選択された
		CLOSE,																// 閉じる
	}/// E_COM

	/// <summary>
	/// Numbering starts at 22, so LADDER_PVP has the value 23.
	/// </summary>
	public enum E_TYPE
	{
		INVALID = 22,														// コマンド開始
		LADDER_PVP,															// ラダーPVP
	}/// E_TYPE

	/// <summary>
	/// Clone of the last valid MgrWnd.SELECTED that UpdataeCursor drew; it is compared every frame
	/// to detect a change, and it is null when nothing is selected.
	/// </summary>
	private MgrWnd.SELECTED_PARAM SELECTED_Previous = null;

	/// <summary>
	/// Each instance takes its own IDs from MgrWnd.GetNewWindowID when the fields initialize. Every
	/// child window is found, destroyed and recreated under the same ID, and RegCommand routes
	/// commands by these IDs, so an ID must not be reused for a second purpose.
	/// </summary>
	private int ID_CHILD_AP = MgrWnd.GetNewWindowID();
	private int ID_CHILD_CP = MgrWnd.GetNewWindowID();
	private int ID_CHILD_BP = MgrWnd.GetNewWindowID();
	private int ID_LBL_AP_CHANGE = MgrWnd.GetNewWindowID();
	private int ID_LBL_BP_CHANGE = MgrWnd.GetNewWindowID();
	private int ID_LBL_CP_CHANGE = MgrWnd.GetNewWindowID();
	private int ID_CHILD_SHIP = MgrWnd.GetNewWindowID();
	private int ID_CHILD_OFFICER = MgrWnd.GetNewWindowID();
	private int ID_CHILD_DETAIL = MgrWnd.GetNewWindowID();
	private int ID_CHILD_SHIP_INFO = MgrWnd.GetNewWindowID();
	private int ID_MOVE = MgrWnd.GetNewWindowID();
	private int ID_MOVE_SUB = MgrWnd.GetNewWindowID();
	private int ID_BTN_AUTO = MgrWnd.GetNewWindowID();
	private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();
	private int ID_BTN_PRESET_PAGE_TEXT = MgrWnd.GetNewWindowID();
	private int ID_BTN_PRESET_LEFT = MgrWnd.GetNewWindowID();
	private int ID_BTN_PRESET_RIGHT = MgrWnd.GetNewWindowID();
	private int ID_BTN_PRESET_NAME_EDIT = MgrWnd.GetNewWindowID();
	private int ID_BTN_PRESET_NAME_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_WND_INPUT = MgrWnd.GetNewWindowID();
	private int ID_BTN_PRESET_NAME_TEXT = MgrWnd.GetNewWindowID();
	private int ID_CLOSE_BTN = MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_LBL_ERR = MgrWnd.GetNewWindowID();
	private int ID_BTN_SHOW_COLLECTION_EFFECT = MgrWnd.GetNewWindowID();
	private int ID_WND_COLLECTION_EFFECT = MgrWnd.GetNewWindowID();
	private int ID_WND_LOCK = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Error label anchor used by CreateErrorInfo, left pivoted, so the Y coordinate works out to
	/// 401.
	/// </summary>
	private int X_ErrorMsg = 391;																	// メッセージを時X座標
	private int Y_ErrorMsg = 393 + 8;																// メッセージを時Y座標
	private MgrWnd.E_INNER_PIVOT PIVOT_ErrorMsg = MgrWnd.E_INNER_PIVOT.LEFT;		// メッセージの回転

	/// <summary>
	/// Dirty flags consumed by Update. Power rebuilds the power panels and fleet info once per
	/// frame however many handlers set it; Info opens one detail dialog.
	/// </summary>
	bool m_bInvalidatePower = false;
	bool m_bInvalidateInfo = false;
	/// <summary>
	/// Source is the preset the server fleet currently reflects: it is set at creation and after a
	/// successful update. Disp is the preset on screen and moves with the left and right buttons.
	/// </summary>
	int m_nSourcePresetNo = 0;
	int m_nDispPresetNo = 0;
	/// <summary>
	/// Set by ChangeOrg and by a confirmed name change; cleared by ExecUpdate and by preset paging.
	/// When true, paging first asks for confirmation.
	/// </summary>
	bool m_bEdited = false;

	/// <summary>
	/// Food bonus of the source preset's first four ships, kept as the baseline that
	/// GetFoodBonusInc and GetFoodBonusDec compare against after an update.
	/// </summary>
	int m_nSourceAPShipFoodBonus = 0;

	/// <summary>
	/// A selected owned officer and a selected rental slot. The officer setters here are followed
	/// by UnselectRentalOfficer; when both are set, MakeOfficerInfo shows the rental card.
	/// </summary>
	private S_INFO_UID m_rSelOfficerUID = null;									// 選択されているオフィサーのUID
	private E_OFFICER_POW_KIND m_eSelRental = E_OFFICER_POW_KIND.INVALID;		// 選択されているレンタルオフィサー


	//--------------------------------------------------------
	// WndBase
	//--------------------------------------------------------

	/// <summary>
	/// Start
	/// </summary>
	private void Start( )
	{
		// 所属オフィサー一覧選択状態の解除
		MgrWnd.SelectEnd();

		// Clearing the global selection before base.Start means a selection left by another screen
		// is not drawn as a cursor on the first Update.
		base.Start();
	}/// Start

	/// <summary>
	/// Clears the global selection on teardown so the next screen does not inherit an officer
	/// picked here.
	/// </summary>
	public void OnDestroy( )
	{
		// 所属オフィサー一覧選択状態の解除
		MgrWnd.SelectEnd();
	}/// OnDestroy

	/// <summary>
	/// 更新
	/// </summary>
	private void Update( )
	{
		// Per frame, in order: sync the cursor to the global selection, then handle the power
		// flag, then handle the info flag, then clean up the drag icon during teardown.
		base.Update();

		UpdataeCursor();// カーソルの更新

		if (m_bInvalidatePower)
		{
			// The swipe sound plays only when no decision or select sound is already playing, so
			// it does not overlap with them.
			if (!MgrGVSE.IsPlay(E_SE.DECISION) && !MgrGVSE.IsPlay(E_SE.SELECT))
			{
				MgrGVSE.Play(E_SE.SWIPE, 1.0f);
			}

			// Both panels are rebuilt from the ship list's current setting, and the tutorial
			// marker is refreshed in non-drag mode after them.
			MakePower();
			MakeFleetInfo();

			CheckTutorialMarker(false);

			m_bInvalidatePower = false;
		}

		if (m_bInvalidateInfo)
		{
			// The flag is cleared before the dialog is built, so each request opens exactly one
			// dialog.
			m_bInvalidateInfo = false;
			// With an officer or rental slot selected, the officer stats dialog opens; with
			// neither, for example after a ship button or command 26, the ship detail dialog for
			// the selected ship opens.
			if (IsSelectedOfficer() || IsSelectedRentalOfficer())
			{
				MakeOfficerInfo();
			}
			else
			{
				MakeShipDetailDialog();
			}
		}

		// When the base reports PRE_DESTROY, the drag icon created by DrawMoveIcon is removed with
		// the window.
		if (PRE_DESTROY)
		{
			// スワップアイコン破棄
			MgrWnd.FindDestroy(ID_MOVE);
		}

	}/// Update

	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate( )
	{
		// Both preset numbers start at the player's current preset, so the screen opens with no
		// preset difference.
		m_nSourcePresetNo = MgrGVPlayer.PRESET.PRESET_NO;
		m_nDispPresetNo = MgrGVPlayer.PRESET.PRESET_NO;

		// The ship list is built first because MakePower, MakeFleetInfo, CheckFormation and
		// CheckTutorialMarker all look it up. Without it they return early or, in MakePower, fall
		// back to fleet totals.
		MakeChildShipList();
		// Sends the album request. Its callback reruns CheckFormation when the response arrives,
		// so the collection button state can change after OnCreate finishes.
		UpdateCollectionInfo();

		// オフィサー一覧
		int nX = 575;
		int nY = 17;
		int nW = GVChildOrganizeOfficer.CalcWidth();
		int nH = GVChildOrganizeOfficer.CalcHeight();

		InfoWnd inf = new InfoWnd(ID_CHILD_OFFICER, nX, nY, nW, nH, this);

		MgrWnd.CreateWindow<GVChildOrganizeOfficer>(inf);

		// 艦隊情報
		MakePresetInfo();

		// 艦隊合計戦力
		MakePower();

		// 艦隊詳細情報
		MakeFleetInfo();

		// おまかせ編成ボタン
		int BTN_W = 130;
		int BTN_H = 50;
		int BTN_X = 585;
		int BTN_Y = 391;
		string msg = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_COMMAND_INTRUST);
		GVWndIconLblBtn comBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_AUTO, 9, BTN_X, BTN_Y, BTN_W, BTN_H, this) { TITLE = msg });

		// チュートリアルの場合は消す
		if (TBL_TUTORIAL.IsFleetUpdateTutorial())
		{
			// In the fleet update tutorial the auto organize button is shown but disabled.
			comBtn.SetEnable(false, true);
		}

		// 編成完了ボタン
		int COM_W = 174;
		int COM_H = BTN_H;
		InfoWnd info = new InfoWnd(ID_BTN_UPDATE, 762, 448, 0, 0, this);
		GVWPComBtn param = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RENEWAL));
		param.SetSize(COM_W, COM_H);
		info.PARAM = param;
		GVWndComBtn btn = GVWndComBtn.CreateFunc(info);
		// The update button starts disabled. It is disabled again after CheckFormation runs below,
		// so it only becomes usable after an edit reruns CheckFormation through ChangeOrg or a
		// child command.
		btn.SetEnable(false, true);

		if (TBL_TUTORIAL.IsFleetUpdateTutorial())
		{
			// In the tutorial only the update button gets a handler, and it is the tutorial
			// handler. Preset paging, name editing and collection effect commands are not
			// registered, so those controls do nothing there.
			RegCommand(ID_BTN_UPDATE, FUNC_BTN_UPDATE_TUTORIAL);
		}
		else
		{
			RegCommand(ID_BTN_UPDATE, FUNC_BTN_UPDATE);
			RegCommand(ID_BTN_PRESET_LEFT, FUNC_BTN_PRESET_LEFT);
			RegCommand(ID_BTN_PRESET_RIGHT, FUNC_BTN_PRESET_RIGHT);
			RegCommand(ID_BTN_PRESET_NAME_CLOSE, FUNC_BTN_PRESET_NAME_CLOSE);
			RegCommand(ID_BTN_PRESET_NAME_EDIT, FUNC_BTN_PRESET_NAME_EDIT);
			RegCommand(ID_WND_INPUT, FUNC_WND_INPUT);
			RegCommand(ID_BTN_SHOW_COLLECTION_EFFECT, FUNC_BTN_SHOW_COLLECTION_EFFECT);
			RegCommand(ID_WND_COLLECTION_EFFECT, FUNC_WND_COLLECTION_INPUT);
		}
		RegCommand(ID_CHILD_OFFICER, FUNC_CHILD_OFFICER);

		// 外部イベントから開かれた場合はCloseボタンをつける
		if ((GetParam<object>() != null) && ((int)GetParam<object>() == 23))
		{
			// When the window parameter is the int 23, a close button is added; its handler posts
			// E_COM.CLOSE rather than closing directly.
			int WIDTH = 57;
			int HEIGHT = 60;
			int X = 21;
			int Y = -10;
			int Z = -10;
			IWBtnBtnR info1R = new IWBtnBtnR(ID_BTN_CLOSE, X, Y, Z, WIDTH, HEIGHT, this);
			MgrWnd.CreateBtn(info1R);
			RegCommand(ID_BTN_CLOSE, FUNC_BTN_CLOSE);
		}
		RegCommand(ID_CHILD_SHIP, FUNC_CHILD_SHIP);
		RegCommand(ID_BTN_AUTO, FUNC_BTN_AUTO);

		// プロトコルコールバック登録
		if (TBL_TUTORIAL.IsFleetUpdateTutorial())
		{
			// Each mode listens for a different protocol, but both share CB_FLEET_UPDATE_ERR.
			MgrGVProtcol.RegCallBack(E_PROTO.FLEET_UPDATE_TUTORIAL, CB_FLEET_UPDATE_TUTORIAL_S, CB_FLEET_UPDATE_ERR);
		}
		else
		{
			MgrGVProtcol.RegCallBack(E_PROTO.FLEET_UPDATE, CB_FLEET_UPDATE_S, CB_FLEET_UPDATE_ERR);
		}

		// 外部呼出し以外はガイドメッセージを表示
		if ((GetParam<object>() == null) || ((int)GetParam<object>() != 23))
		{
			// The footer guide text changes only when the screen was not opened with parameter 23.
			UpdateGuideMsg();
		}


		// チュートリアルの場合は
		CheckTutorialMarker(false);

		// Validates the opening formation (error label, collection button), but the line after it
		// forces the update button off regardless of the result.
		CheckFormation();

		btn.SetEnable(false, true);

		// すでに編集しているかどうか
		m_bEdited = false;

		// Baseline for the food bonus dialogs shown after the first successful update.
		GetSourceAPShipFoodBonus();


		// base.OnCreate runs after all children and handlers exist.
		base.OnCreate();
	}/// OnCreate


	/// <summary>
	/// 再表示
	/// </summary>
	public void ChangeOrg( )
	{
		// 再計算
		m_bInvalidatePower = true;

		// 編成完了
		CheckFormation();

		// Marks the formation as edited after requesting a recalculation; the power panels are
		// redrawn on the next Update, not here.
		m_bEdited = true;
	}/// ChangeOrg

	/// <summary>
	/// Fixed window size of 951 x 454 used by whoever creates this window.
	/// </summary>
	public static int CalcWidth( )
	{
		return 951;
	}/// CalcWidth

	public static int CalcHeight( )
	{
		return 454;
	}/// CalcHeight


	/// <summary>
	/// 艦隊情報リストの作成
	/// </summary>
	protected void MakeChildShipList( )
	{
		// Destroying first lets preset paging rebuild the list under the same ID without leaving a
		// duplicate.
		MgrWnd.FindDestroy(ID_CHILD_SHIP);

		int nX = 51;
		int nY = 73;
		int nW = GVChildOrganizeShip.CalcWidth();
		int nH = GVChildOrganizeShip.CalcHeight();

		InfoWnd inf = new InfoWnd(ID_CHILD_SHIP, nX, nY, nW, nH, this);
		GVChildOrganizeShip info = MgrWnd.CreateWindow<GVChildOrganizeShip>(inf);

		// The initial ship cursor goes to the displayed preset's order 1 ship. If that UID is
		// zero, it goes to the fleet flagship; then the NONE target is cleared with null.
		S_INFO_UID ship = MgrGVPlayer.PRESET.PRESET_LIST[m_nDispPresetNo].GetShipUIDbyOrder(1);
		if (ship.IsZero() == true)
		{
			ship = MgrGVPlayer.FLEET.GetFlagShip().UID;
		}
		info.SetCursor(GVSelItemOrgShip.E_CURSOR_TGT.SHIP, ship);
		info.SetCursor(GVSelItemOrgShip.E_CURSOR_TGT.NONE, null);
	}/// MakeChildShipList


	/// <summary>
	/// プリセット情報作成
	/// </summary>
	protected void MakePresetInfo( )
	{
		// All preset controls are destroyed first so repeated calls during paging do not stack.
		// When presets are disabled they simply stay destroyed.
		MgrWnd.FindDestroy(ID_BTN_PRESET_PAGE_TEXT);
		MgrWnd.FindDestroy(ID_BTN_PRESET_LEFT);
		MgrWnd.FindDestroy(ID_BTN_PRESET_RIGHT);
		MgrWnd.FindDestroy(ID_BTN_PRESET_NAME_EDIT);
		MgrWnd.FindDestroy(ID_BTN_PRESET_NAME_CLOSE);
		
		if (true == MgrGVPlayer.PRESET.IS_ENABLE)
		{
			int RIGHT_X = 167;
			int LEFT_X = 165;
			int L_R_Y = 51;
			int PAGE_Y = 37;
			int PAGE_X = 191;

			int PAGE_PAGE_WIDTH = 109;
			int PAGE_PAGE_HEIGHT = 42;
			int PAGE_PAGE_SIZE = MgrSystem.FS_W20;

			// The shown page number is 1-based: preset index 0 is displayed as 1.
			int pageNo = (int)(m_nDispPresetNo + 1);
			string str = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_PRESET_02, pageNo.ToString());
			InfoWndLbl info_W = new InfoWndLbl(ID_BTN_PRESET_PAGE_TEXT, str, DefsCol.UI, PAGE_PAGE_WIDTH, PAGE_PAGE_HEIGHT, PAGE_PAGE_SIZE, this);
			MgrWnd.CreateLbl(info_W);

			// Both arrow buttons are 33 x 33 slave children of this window; their commands go to
			// FUNC_BTN_PRESET_LEFT and FUNC_BTN_PRESET_RIGHT.
			MgrWnd.CreateBtn(new IWBtnBtn(ID_BTN_PRESET_LEFT, RIGHT_X, L_R_Y, PAGE_Y, 33, 33, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });
			MgrWnd.CreateBtn(new IWBtnBtn(ID_BTN_PRESET_RIGHT, LEFT_X, PAGE_X, PAGE_Y, 33, 33, this) { CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE });

			int NAME_TOP = 826;
			int NAME_Y = 17;
			int NAME_W = 78;
			int NAME_H = 52;
			int NAME_OW = 9;// キーの横の開始位置

			//編集ボタン
			MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_PRESET_NAME_EDIT, NAME_OW, NAME_TOP, NAME_Y, NAME_W, NAME_H, this)
			{
				TITLE = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_PRESET_01),
				LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT,
				TITLE_MOVE_Y = 3
			});

			// The name label is built separately so a rename can redraw just the label.
			MakePresetNameInfoForSP();
		}
	}/// MakePresetInfo

	/// <summary>
	/// プリセット名情報作成
	/// </summary>
	protected void MakePresetNameInfoForSP( )
	{
		// Destroys and recreates the label each time, so it always shows the current name of the
		// displayed preset.
		MgrWnd.FindDestroy(ID_BTN_PRESET_NAME_TEXT);
		string presetName = MgrGVPlayer.PRESET.GetPresetName(m_nDispPresetNo);
		InfoWndLbl info_N = new InfoWndLbl(ID_BTN_PRESET_NAME_TEXT, presetName, DefsCol.UI, 51, 10, MgrSystem.FS_W20, this);
		MgrWnd.CreateLbl(info_N);
	}/// MakePresetNameInfoForSP


	/// <summary>
	/// 別ウインドでキャプテンになっているかどうかをチェック.
	/// </summary>
	public static bool IsSettingCaptain(S_INFO_UID rUID)
	{
		// Static check used from outside. It finds this screen by window ID 20 and its ship list,
		// and asks the current setting whether the UID is placed. If either window is missing, it
		// logs "CHECK" and returns false.
		GVWndOrganize wnd = MgrWnd.Find(20) as GVWndOrganize;
		if (wnd == null)
		{
			Debug.LogError("CHECK");
			return false;
		}

		GVChildOrganizeShip child = MgrWnd.Find(wnd.ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (child == null)
		{
			Debug.LogError("CHECK");
			return false;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		child.GetSetting(ref setting);

		return setting.IsContain(rUID);
	}/// IsSettingCaptain


	/// <summary>
	/// カーソルの更新
	/// </summary>
	private void UpdataeCursor( )
	{
		// Drives the cursor from the global selection. A change to null clears the cursors once. A
		// change to a different valid selection draws the cursors and records a clone. An invalid
		// selection leaves the record alone, so it is retried next frame.
		if (MgrWnd.SELECTED == null)
		{
			if (SELECTED_Previous != null)
			{
				// カーソルのクリア
				ClearCursor();
				// 現在の選択記録
				SELECTED_Previous = null;
			}
		}
		else
		{
			if (MgrWnd.SELECTED.IsEqual(SELECTED_Previous) == false)
			{
				if (MgrWnd.SELECTED.IsValid() == true)
				{
					// 新規カーソルの描画
					DrawCursor();

					// 現在の選択記録
					SELECTED_Previous = MgrWnd.SELECTED.Clone();
				}
			}
		}
	}/// UpdataeCursor


	/// <summary>
	/// 艦隊合計戦力の作成
	/// </summary>
	protected void MakePower( )
	{
		// ap, bp and cp are the fleet totals with flag false, passed as the reference value of
		// each panel. The active values come from the ship list's setting, or equal the fleet
		// totals when the list is missing.
		int active_ap = 0;
		int active_cp = 0;
		int active_bp = 0;
		int ap = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.AP, false);
		int bp = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.BP, false);
		int cp = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, false);

		GVChildOrganizeShip childShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (childShip == null)
		{
			active_ap = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.AP, false);
			active_cp = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.CP, false);
			active_bp = MgrGVPlayer.FLEET.GetTotalPower(E_OFFICER_POW_KIND.BP, false);
		}
		else
		{
			S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
			if (childShip.GetSetting(ref setting))
			{
				active_ap = setting.m_nTotalAP;
				active_cp = setting.m_nTotalCP;
				active_bp = setting.m_nTotalBP;

				// レンタルキャプテンのケミカルMAPボーナス
				if (MgrGVPlayer.RENTAL.IsACTIVE)
				{
					if (MgrGVPlayer.RENTAL.GetAdvCap() != null)
					{
						active_ap += setting.m_nRentalKeyMapBonusAP;
					}
					if (MgrGVPlayer.RENTAL.GetBtlCap() != null)
					{
						active_bp += setting.m_nRentalKeyMapBonusBP;
					}
					if (MgrGVPlayer.RENTAL.GetTradeCap() != null)
					{
						active_cp += setting.m_nRentalKeyMapBonusCP;
					}
				}
			}
		}

		// レンタルボーナスによる戦力上昇
		if (MgrGVPlayer.RENTAL.IsACTIVE)
		{
			// Rental power is added on both paths, including the fallback that used fleet totals.
			active_ap += MgrGVPlayer.RENTAL.GetPower(E_OFFICER_POW_KIND.AP);
			active_bp += MgrGVPlayer.RENTAL.GetPower(E_OFFICER_POW_KIND.BP);
			active_cp += MgrGVPlayer.RENTAL.GetPower(E_OFFICER_POW_KIND.CP);
		}


		/// AP
		MgrWnd.FindDestroy(ID_CHILD_AP);
		int APPosX = 233;
		// The three panels sit at x 233, 333 and 433, each 100 wide, and are recreated under fixed
		// IDs every call.
		InfoWnd info_AP = new InfoWnd(ID_CHILD_AP, APPosX, 33, 100, 37, this) { PARAM = new GVCPFleetPower(E_OFFICER_POW_KIND.AP, active_ap, ap) };
		MgrWnd.CreateWindow<GVChildFleetPower>(info_AP);


		/// BP
		int BPPosX = 333;
		MgrWnd.FindDestroy(ID_CHILD_BP);
		InfoWnd info_BP = new InfoWnd(ID_CHILD_BP, BPPosX, 33, 100, 37, this) { PARAM = new GVCPFleetPower(E_OFFICER_POW_KIND.BP, active_bp, bp) };
		MgrWnd.CreateWindow<GVChildFleetPower>(info_BP);


		/// CP
		int CPPosX = BPPosX + 100;
		MgrWnd.FindDestroy(ID_CHILD_CP);
		InfoWnd info_CP = new InfoWnd(ID_CHILD_CP, CPPosX, 33, 100, 37, this) { PARAM = new GVCPFleetPower(E_OFFICER_POW_KIND.CP, active_cp, cp) };
		MgrWnd.CreateWindow<GVChildFleetPower>(info_CP);


		/// AP変化値表示
		int sizeTxt = MgrSystem.FS_W14;
		/// テキスト描画
		MgrWnd.FindDestroy(ID_LBL_AP_CHANGE);
		// 変化値の取得
		int ap_diff = CalcDiff(E_OFFICER_POW_KIND.AP);
		// プラスかマイナスか見分ける
		if (ap_diff != 0)
		{
			string txt = (ap_diff > 0 ? "+" : "") + ap_diff;
			Color color = ap_diff > 0 ? DefsCol.UI_BLUE : DefsCol.UI_RED;
			// テキストの幅を計算する
			Vector2 size = MgrWnd.CalcTextSize(txt, sizeTxt);
			int num_w_ap = 326;
			int num_pos_x_ap = num_w_ap - (int)size.x;
			InfoWndLbl info = new InfoWndLbl(ID_LBL_AP_CHANGE, txt, color, num_pos_x_ap, 11, sizeTxt, this);
			MgrWnd.CreateLbl(info);
		}

		/// BP変化値表示
		/// テキスト描画
		MgrWnd.FindDestroy(ID_LBL_BP_CHANGE);
		// 変化値の取得
		int bp_diff = CalcDiff(E_OFFICER_POW_KIND.BP);
		// プラスかマイナスか見分ける
		if (bp_diff != 0)
		{
			string txt = (bp_diff > 0 ? "+" : "") + bp_diff;
			Color color = bp_diff > 0 ? DefsCol.UI_BLUE : DefsCol.UI_RED;
			// テキストの幅を計算する
			Vector2 size = MgrWnd.CalcTextSize(txt, sizeTxt);
			int num_w_bp = 426;
			int num_pos_x_bp = num_w_bp - (int)size.x;
			InfoWndLbl info = new InfoWndLbl(ID_LBL_BP_CHANGE, txt, color, num_pos_x_bp, 11, sizeTxt, this);
			MgrWnd.CreateLbl(info);
		}

		/// CP変化値表示
		/// テキスト描画
		MgrWnd.FindDestroy(ID_LBL_CP_CHANGE);
		// 変化値の取得
		int cp_diff = CalcDiff(E_OFFICER_POW_KIND.CP);
		// プラスかマイナスか見分ける
		if (cp_diff != 0)
		{
			string txt = (cp_diff > 0 ? "+" : "") + cp_diff;
			Color color = cp_diff > 0 ? DefsCol.UI_BLUE : DefsCol.UI_RED;
			// テキストの幅を計算する
			Vector2 size = MgrWnd.CalcTextSize(txt, sizeTxt);
			int num_w_cp = 526;
			int num_pos_x_cp = num_w_cp - (int)size.x;
			InfoWndLbl info = new InfoWndLbl(ID_LBL_CP_CHANGE, txt, color, num_pos_x_cp, 11, sizeTxt, this);
			MgrWnd.CreateLbl(info);
		}
	}/// MakePower


	/// <summary>
	/// 値の変化値を取得
	/// プラスの場合は増加
	/// マイナスの場合は減少
	/// </summary>
	protected int CalcDiff( E_OFFICER_POW_KIND eKind )
	{
		/// 指定された戦力タイプの現在の値を取得
		int ret = MgrGVPlayer.FLEET.GetTotalPower(eKind, true);
		int active_inc = 0;

		GVChildOrganizeShip childShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (childShip == null)
		{
			// With no ship list the difference is 0, so MakePower shows no label.
			return active_inc;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (childShip.GetSetting(ref setting))
		{
			/// 指定された戦力タイプのアクティブカードの値を取得
			switch (eKind)
			{
				case E_OFFICER_POW_KIND.AP:
					active_inc = setting.m_nTotalAP;
					if (MgrGVPlayer.RENTAL.IsACTIVE)
					{
						active_inc += setting.m_nRentalKeyMapBonusAP;
					}
					break;
				case E_OFFICER_POW_KIND.BP:
					active_inc = setting.m_nTotalBP;
					if (MgrGVPlayer.RENTAL.IsACTIVE)
					{
						active_inc += setting.m_nRentalKeyMapBonusBP;
					}
					break;
				case E_OFFICER_POW_KIND.CP:
					active_inc = setting.m_nTotalCP;
					if (MgrGVPlayer.RENTAL.IsACTIVE)
					{
						active_inc += setting.m_nRentalKeyMapBonusCP;
					}
					break;
			}
		}

		// レンタルキャプテンによる戦力上昇
		active_inc += MgrGVPlayer.RENTAL.GetPower(eKind);

		/// 差を増加分量として返す
		return active_inc - ret;
	}/// CalcDiff



	/// <summary>
	/// ガイドメッセージ更新
	/// </summary>
	protected void UpdateGuideMsg( )
	{
		// Looks up the footer by the fixed window ID 16 and replaces its guide text with the main
		// organization guide.
		GVWndFooter info = MgrWnd.Find(16) as GVWndFooter;

		string message = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_GUIDE_MAIN_01);
		info.ChangeGuideMsg(message);
	}/// UpdateGuideMsg


	/// <summary>
	/// 艦隊情報
	/// </summary>
	protected void MakeFleetInfo( )
	{
		// Returns without touching the old panel when there is no ship list, no setting or no
		// selected ship, so the previous panel stays on screen.
		GVChildOrganizeShip info = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (info == null)
		{
			return;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (info.GetSetting(ref setting) != true)
		{
			return;
		}

		if (null == setting.m_rSelShip)
		{
			return;
		}

		// 艦隊情報パネル生成
		MgrWnd.FindDestroy(ID_CHILD_DETAIL);

		int x = 45;
		// The panel sits at (45, 387). The setting passed to it carries the displayed preset
		// number as a byte.
		int y = 320 + 62 + 5;
		int w = GVChildFleetInfo.CalcWidth();
		int h = GVChildFleetInfo.CalcHeight();

		int activePage = 350;
		int inactivePage = 330;

		InfoWnd i = new InfoWnd(ID_CHILD_DETAIL, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, x, y, w, h, this, null, null);
		setting.m_nPresetNo = (byte)m_nDispPresetNo;
		i.PARAM = (object)setting;
		MgrWnd.CreateWindow<GVChildFleetInfo>(i);

		// コレクションオーダーエフェクトボタンを表示する.
		int COLLECTION_X = x + activePage + inactivePage;
		int COLLECTION_Y = y + 4;
		int COLLECTION_W = 130;
		int COLLECTION_H = 50;
		int COLLECTION_O_X = 9;													// キーの横の開始位置

		MgrWnd.FindDestroy(ID_BTN_SHOW_COLLECTION_EFFECT);
		string iconString = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_COLLECTION_EXERTING);
		GVWndIconLblBtn comBtn = MgrWnd.CreateWindow<GVWndIconLblBtn>(new IWBtnBtn(ID_BTN_SHOW_COLLECTION_EFFECT, COLLECTION_O_X, COLLECTION_X, COLLECTION_Y, COLLECTION_W, COLLECTION_H, this)
		{
			TITLE = iconString,
			LAYER_TYPE = InfoWnd.E_LAYER_TYPE.FRONT
		});

		// コレクションオーダーエフェクト情報を更新する.
		CheckCollectionInfo(setting);

	}/// MakeFleetInfo



	/// <summary>
	/// オフィサー情報
	/// </summary>
	protected void MakeOfficerInfo( )
	{
		// Any existing detail dialog is destroyed before the new one is chosen.
		MgrWnd.FindDestroy(ID_CHILD_SHIP_INFO);

		GVCPOfficerDetail param = null;
		S_INFO_CARD card = null;

		if (IsSelectedRentalOfficer())
		{
			// A rental selection reads the card from the matching rental slot. A kind other than
			// AP, BP or CP leaves card null, and the method then returns without a dialog.
			switch (GetSelectedRentalOfficer())
			{
				case E_OFFICER_POW_KIND.AP:
					card = MgrGVPlayer.RENTAL.AP;
					break;
				case E_OFFICER_POW_KIND.BP:
					card = MgrGVPlayer.RENTAL.BP;
					break;
				case E_OFFICER_POW_KIND.CP:
					card = MgrGVPlayer.RENTAL.CP;
					break;
			}
			// The level type constant is passed to GVCPOfficerDetail as is, one value for rental
			// cards and another for owned cards.
			int lvType = 393216;
			param = new GVCPOfficerDetail(lvType);
			param.SetRentalData(card);
		}
		else
		{
			// An owned officer is looked up by UID; an unknown UID returns without opening a
			// dialog.
			card = MgrGVPlayer.CARD_LIST.Find(GetSelectedOfficer());
			if (card == null) return;
			int lvType = 131072;
			param = new GVCPOfficerDetail(lvType);
			param.SetCommissionData(card.UID, card.LV, card.ID);
		}

		if (card == null) return;

		// Centers a 408 x 298 box on the 960 x 600 screen, giving (276, 151).
		int X = (960 - 408) / 2;
		int Y = (600 - 298) / 2;
		int WIDTH = GVChildOfficerStatsDialog.CalcWidth();
		int HEIGHT = GVChildOfficerStatsDialog.CalcHeight();
		MgrWnd.CreateModal<GVChildOfficerStatsDialog>(new InfoWnd(ID_CHILD_SHIP_INFO, X, Y, WIDTH, HEIGHT, this)
			{ PARAM = param, PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600, null) }
			, CB_WND_DETAIL_CLOSE, false);

	}/// MakeOfficerInfo

	/// <summary>
	/// 艦情報
	/// </summary>
	protected void MakeShipInfo( )
	{

		// Builds a modal ship detail for the selected ship. The BP captain is found by scanning
		// the ship UID array: if several slots match, the last one wins, and if none match, UID 0
		// is passed.
		GVChildOrganizeShip child = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (child == null)
		{
			return;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (child.GetSetting(ref setting) != true)
		{
			return;
		}

		S_INFO_UID capbp = new S_INFO_UID(0);
		for (int n = 0; n < setting.GetShipUID().Length; n++)
		{
			if (setting.GetShipUID()[n] == setting.m_rSelShip.ID)
			{
				capbp = new S_INFO_UID(setting.GetCapBPUID()[n]);
			}
		}

		MgrWnd.FindDestroy(ID_CHILD_SHIP_INFO);

		GVCPShipInfo param = new GVCPShipInfo(GVCPShipInfo.E_MODE.ORGANIZE, setting.m_rSelShip, capbp, GVCPShipInfo.E_PARAM.ORGANIZE);
		int X = 0;
		int Y = 50;
		int WIDTH = GVChildShipDetailDialog.CalcWidth();
		int HEIGHT = GVChildShipDetailDialog.CalcHeight();
		InfoWnd info_SI = new InfoWndC(ID_CHILD_SHIP_INFO, X, Y, WIDTH, HEIGHT, this);
		info_SI.PARAM = param;
		info_SI.PARAM_SUBUI = new WndParamSubUI(0, 0, 960, 600);

		// The close callback is empty, so closing the modal resets no selection here.
		MgrWnd.CreateModal<GVChildShipDetailDialog>(info_SI, CB_WND_DETAIL_CLOSE, false);

	}/// MakeShipInfo

	/// <summary>
	/// 艦隊詳細を閉じる
	/// </summary>
	protected void CB_WND_DETAIL_CLOSE( object _param )
	{

	}/// CB_WND_DETAIL_CLOSE


	/// <summary>
	/// spritemoveアイコンを描画
	/// </summary>
	protected void DrawMoveIcon( )
	{
		// The mouse position is clamped so the centered 64 x 64 icon stays on the 960 x 600 screen
		// (x in 32..928, y in 32..568), then made relative to this window's top left.
		int SPRITE_W = 64;
		int SPRITE_H = 64;
		float HALF_W = SPRITE_W / 2;
		float HALF_H = SPRITE_H / 2;

		Vector3 pos = MgrInput.Inst.GetMousePos();
		pos.x = Mathf.Clamp(pos.x, HALF_W, 960f - HALF_W);
		pos.y = Mathf.Clamp(pos.y, HALF_H, 600f - HALF_H);

		Vector3 tl = GetTopLeft();
		Vector3 relative = pos - tl;

		WndBase sv = MgrWnd.Find(ID_MOVE);
		// The first call starts the drag. It selects the captured officer, clears the rental
		// selection, points both cursors at it, creates the icon and the move sub UI, and puts the
		// tutorial marker in drag mode. Later calls only move the icon.
		if (sv == null)
		{
			// 移動用オーダー
			if (!MgrGVSE.IsPlay(E_SE.SWIPE))
			{
				MgrGVSE.Play(E_SE.SWIPE, 1.0f);
			}

			S_INFO_UID uid = MgrWnd.CAPTURE_PARAM as S_INFO_UID;
			SetSelectedOfficer(uid);
			UnselectRentalOfficer();
			m_bInvalidateInfo = true;

			// クリアでなくなったのでカーソル描画
			GVChildOrganizeShip s = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
			if (s != null)
			{
				s.SetCursor(GVSelItemOrgShip.E_CURSOR_TGT.AP, uid);
			}
			GVChildOrganizeOfficer o = MgrWnd.Find(ID_CHILD_OFFICER) as GVChildOrganizeOfficer;
			if (o != null)
			{
				o.SetCursor(uid);
			}

			InfoWnd info = new InfoWnd(ID_MOVE, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, (int)(relative.x - HALF_W), (int)(relative.y - HALF_H), SPRITE_W, SPRITE_H, this, null, null);
			sv = MgrWnd.CreateWindow<WndBase>(info);

			// オーダー作成
			MgrWnd.CreateSubUI<GVChildOrganizeMove>(new InfoWnd(ID_MOVE_SUB, 0, 0, SPRITE_W, SPRITE_H, sv) { PARAM = MgrWnd.CAPTURE_PARAM, PARAM_SUBUI = new WndParamSubUI((int)(relative.x - HALF_W), (int)(relative.y - HALF_H), SPRITE_W, SPRITE_H, this) }, 2);
			//チュートリアルの場合は抜き出すとき
			CheckTutorialMarker(true);
		}
		else
		{
			sv.SetPos(new Vector2(relative.x - HALF_W, relative.y - HALF_H));
		}
	}/// DrawMoveIcon


	/// <summary>
	/// カーソルのクリア
	/// </summary>
	protected void ClearCursor( )
	{
		// Clears both selections and both cursors; each child window is skipped if it does not
		// exist.
		GVChildOrganizeShip s = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		GVChildOrganizeOfficer o = MgrWnd.Find(ID_CHILD_OFFICER) as GVChildOrganizeOfficer;

		UnselectOfficer();
		UnselectRentalOfficer();

		if (s != null)
		{
			s.SetCursor(GVSelItemOrgShip.E_CURSOR_TGT.AP, null);
		}

		if (o != null)
		{
			o.SetCursor(null);
		}
	}/// ClearCursor

	/// <summary>
	/// カーソルの描画
	/// </summary>
	protected void DrawCursor( )
	{
		// Takes the global selection's UID as the selected officer and shows the cursor for it in
		// both the ship list and the officer list.
		GVChildOrganizeShip s = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		GVChildOrganizeOfficer o = MgrWnd.Find(ID_CHILD_OFFICER) as GVChildOrganizeOfficer;

		SetSelectedOfficer(MgrWnd.SELECTED.UID);
		UnselectRentalOfficer();

		if (s != null)
		{
			s.SetCursor(GVSelItemOrgShip.E_CURSOR_TGT.AP, GetSelectedOfficer());
		}

		if (o != null)
		{
			o.SetCursor(GetSelectedOfficer());
		}

	}/// DrawCursor


	/// <summary>
	/// 編成完了チェック
	/// </summary>
	protected void CheckFormation( )
	{
		//データの破棄
		MgrWnd.FindDestroy(ID_LBL_ERR);

		GVChildOrganizeShip childShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		// With no ship list, the button state is left as it was.
		if (childShip == null)
		{
			return;
		}

		// 編成完了ボタンの取得
		GVWndComBtn btn = MgrWnd.Find(ID_BTN_UPDATE) as GVWndComBtn;
		// 設定の取得
		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (childShip.GetSetting(ref setting) == true)
		{
			// コレクションオーダーエフェクト情報初期化
			CheckCollectionInfo(setting);

			// 特殊エラー
			if (setting.m_nTotalAP <= 0)
			{
				// A total AP of zero or less means no officer is placed.
				CreateErrorInfo(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_NO_OFFICER);		// オフィサーがいません
				btn.SetEnable(false, true);
				return;
			}

			S_ORDER_LIST ROrder = childShip.ORDER;
			// An empty order list disables the button without showing a message.
			if (ROrder.Count <= 0)
			{
				btn.SetEnable(false, true);
				return;
			}

			// 統率カード一覧
			List<S_INFO_UID> commissionLit = setting.GetActiveOfficerList();

			// オフィサーIDと統率のUIDのディクショナリ
			Dictionary<int, S_INFO_UID> wrkOfficerDic = new Dictionary<int, S_INFO_UID>();

			//重複の検出
			foreach (S_INFO_UID commisionUID in commissionLit)
			{
				S_INFO_CARD sCard = MgrGVPlayer.CARD_LIST.Find(commisionUID);
				if (null == sCard)
				{
					// エラー
					btn.SetEnable(false, true);
					return;
				}
				// 艦隊カード（個人カード?）の取得
				S_FIX_CARD sCard2 = MgrGVFix.FindDataCard(sCard.ID);
				if (null == sCard2)
				{
					// エラー
					btn.SetEnable(false, true);
					return;
				}
				// オフィサーの取得
				S_FIX_OFFICER sOfficer = MgrGVFix.FindDataOfficer(sCard2.OFFICER_ID);
				if (null == sOfficer)
				{
					// エラー
					btn.SetEnable(false, true);
					return;
				}
				// データの中に入っているかどうか
				if (wrkOfficerDic.ContainsKey(sOfficer.ID))
				{
					// 重複オフィサーがいます
					CreateErrorInfo(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_DUPLICATION_OFFICER);
					btn.SetEnable(false, true);
					return;
				}
				wrkOfficerDic.Add(sOfficer.ID, commisionUID);
			}

			// 順番のチェック
			int nOrder = 1;
			// Orders above 4 are skipped; the rest must read 1, 2, 3 … in list order. For example,
			// [1, 2, 5, 3] passes, while [2, 1] fails at the first entry.
			for (int ii = 0; ii < ROrder.Count; ii++)
			{
				S_ORDER order = ROrder[ii];
				if (order.nOrder > (4))
				{
					continue;
				}
				if (order.nOrder != nOrder)
				{
					// 旗艦が指定されていません
					CreateErrorInfo(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_SHIP_ORDER);
					btn.SetEnable(false, true);
					return;
				}
				nOrder++;
			}


			// 編成艦にオフィサーを配置していない
			bool isOfficer = false;
			// Of the first four slots, every ship that is present needs at least one captain of
			// any kind, and at least one slot must have an AP captain.
			for (int ii = 0; ii < 4; ii++)
			{
				// 編成艦が設定されていなければ次へ
				if (setting.m_arShipUID[ii] <= 0)
				{
					continue;
				}

				// オフィサー接続チェック
				if (setting.m_arCapAPUID[ii] == 0
				&& setting.m_arCapBPUID[ii] == 0
				&& setting.m_arCapCPUID[ii] == 0)
				{
					// 許可しない
					CreateErrorInfo(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_NEED_OFFICER);
					btn.SetEnable(false, true);
					return;
				}
				if (setting.m_arCapAPUID[ii] > 0)
				{
					isOfficer = true;
				}
			}

			// APの指揮官がひともいない場合は出航不可
			if (!isOfficer)
			{
				// オフィサーがいません
				CreateErrorInfo(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_NO_OFFICER);
				btn.SetEnable(false, true);
				return;
			}

			// 物資運送しているのに、物資の運送設定がない場合は出航不可
			for (int ii = 0; ii < 4; ii++)
			{
				// ORDER(1~4)
				int ORDER = (ii + 1);

				// 艦が配置されているか
				S_INFO_UID sInfoUID = MgrGVPlayer.FLEET.GetShipUIDbyOrder(ORDER);
				if (sInfoUID.IsZero() == true)
				{
					continue;
				}

				S_INFO_TRADE_HAVE tghave = MgrGVPlayer.TRADEGOODS_LIST.GetTradeInfo(ORDER);
				if (tghave == null)
				{
					continue;
				}

				// 物資が設定されている
				if (tghave.TRADE_GOODS_ID > 0)
				{
					// この艦を編成艦からはずしている場合
					int RES_INDEX = setting.m_arShipUID.FindIndex(uid => uid == sInfoUID);
					if (RES_INDEX < 0 || RES_INDEX >= 4)
					{
						CreateErrorInfo(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_TRADEGOODS_DESTRUCTION);
						btn.SetEnable(false, true);
						return;
					}
				}
			}

			// When the active event has a restriction above 0, the setting must satisfy it or the
			// button is disabled.
			S_LIST_EVENT sEvent = MgrGVPlayer.EVENT_LIST;
			if (sEvent.IsActive() == true)
			{
				E_EVENT_BONUS_CONDITION eEventCond = sEvent.GetCurrentEvent().RESTRICTION;
				if (0 < (int)eEventCond)
				{
					if (!setting.ChkCurFleetRestriction(eEventCond))
					{
						//艦隊編成が特定のボーナスが受けられない条件を満たしているのに艦隊を編成しようとしたとき
						CreateErrorInfo(E_SYS_MES.Event_MSG_EVENT_CONDITION_NO_BONUS);
						btn.SetEnable(false, true);
						return;
					}
				}
			}
		}
		// Reached when every check passes.
		btn.SetEnable(true, true);


	}/// CheckFormation

	/// <summary>
	/// エラー情報生成
	/// </summary>
	protected void CreateErrorInfo( E_SYS_MES eMes )
	{
		// Uses the single ID_LBL_ERR ID, so CheckFormation's destroy at its start removes the
		// previous message.
		InfoWndLbl info = new InfoWndLbl(ID_LBL_ERR, MgrGVFix.GetMes(eMes), DefsCol.UI, X_ErrorMsg, Y_ErrorMsg, MgrSystem.FS_W14, this, PIVOT_ErrorMsg) { PARAM = new GVWPTextArea(10, -20) };
		GVWndTextArea.CreateFunc(info);

	}/// CreateErrorInfo


	/// <summary>
	/// 統率カードコレクション情報更新
	/// </summary>
	protected void UpdateCollectionInfo( )
	{
		// プロトコルコールバック登録
		MgrGVProtcol.RegCallBack(E_PROTO.ALBUM_OFFICER_COLLECTION, CB_OFFICER_COLLECTION_ID_INFO_S, null);
		// The callback is registered before the request is sent, and the request body is an empty
		// pack.
		MgrGVProtcol.Send(E_PROTO.ALBUM_OFFICER_COLLECTION, new JSONPack());
	}/// UpdateCollectionInfo

	/// <summary>
	/// 統率カードコレクション情報初期化
	/// </summary>
	protected bool CB_OFFICER_COLLECTION_ID_INFO_S(E_PROTO _proto, object _param)
	{
		// Stores the response, initializes the album officers and collections when data came back,
		// then reruns CheckFormation so the collection button reflects it. It returns true in both
		// cases.
		MgrGVRecv.SetData(_proto, _param);

		S_RECV_ALBUM_OFFICER_COLLECTION_DATA recvData = MgrGVRecv.GetAlbumCollectionData();

		if (recvData != null)
		{
			MgrGVPlayer.ALBUM_LIST.InitOfficer(recvData.GET_ALBUM_OFFICER());
			MgrGVPlayer.ALBUM_LIST.InitAllOfficerCollection(recvData.OFFICER_COLLECTION_ID);
		}

		CheckFormation();

		return true;
	}
	/// CB_OFFICER_COLLECTION_ID_INFO_S

	/// <summary>
	/// コレクションオーダーエフェクト情報チェック
	/// </summary>
	protected void CheckCollectionInfo(S_ORGANIZE_SETTING rSetting)
	{
		// コレクションオーダーボタンを取得する.
		GVWndIconLblBtn btn = MgrWnd.Find(ID_BTN_SHOW_COLLECTION_EFFECT) as GVWndIconLblBtn;
		// Does nothing until MakeFleetInfo has created the button.
		if (btn == null) { return; }

		// Active collections are computed for the given setting. If there are any, they become the
		// edit collection IDs and the button is enabled; a null or empty list clears the IDs and
		// disables it.
		List<int> activeIDList = MgrGVPlayer.FLEET.FLEET_COLLECTION.getActiveFleetCollections(rSetting);

		if (activeIDList != null && activeIDList.Count > 0)
		{
			// アクティブなコレクションオーダーがある場合、編集用コレクションオーダーを編集中コレクションオーダーエフェクトIDにセットする.
			MgrGVPlayer.FLEET.FLEET_COLLECTION.SetEditCollectionID(activeIDList);
			// アクティブなコレクションオーダーがある場合、コレクションオーダーエフェクトボタンを有効にする.
			btn.SetEnable(true, true);
		}
		else
		{
			// アクティブなコレクションオーダーがない場合、編集中コレクションオーダーエフェクトIDを初期化する.
			MgrGVPlayer.FLEET.FLEET_COLLECTION.ClearEditCollectionID();
			// アクティブなコレクションオーダーがない場合、コレクションオーダーエフェクトボタンを無効にする
			btn.SetEnable(false, true);
		}
	}
	/// CheckCollectionInfo

	/// <summary>
	/// 艦隊を指揮をゲームメインに送る
	/// </summary>
	protected void ExecUpdate( )
	{
		// Copies ships and the three captain arrays from the current setting into the send data.
		// The preset name is read from the player's preset list at the setting's preset index.
		GVChildOrganizeShip childShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (childShip == null)
		{
			return;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (childShip.GetSetting(ref setting) == true)
		{
			S_SEND_FLEET_UPDATE_DATA send = new S_SEND_FLEET_UPDATE_DATA();
			send.ACTIVE = setting.m_nActive;
			send.SHIP_UID = setting.GetShipUID();
			send.CAP_UID_AP = setting.GetCapAPUID();
			send.CAP_UID_CP = setting.GetCapCPUID();
			send.CAP_UID_BP = setting.GetCapBPUID();
			send.PRESET_INDEX = setting.m_nPresetNo;
			send.PRESET_NAME = MgrGVPlayer.PRESET.PRESET_LIST[setting.m_nPresetNo].NAME;
			MgrGVProtcol.Send(E_PROTO.FLEET_UPDATE, send);
		}

		// The edited flag is cleared when the request is made, before the server answers.
		m_bEdited = false;

	}/// ExecUpdate


	/// <summary>
	/// 艦隊を指揮をゲームメインに送る
	/// </summary>
	protected void ExecUpdateTutorial( )
	{
		// Same as ExecUpdate but with no preset fields, sent on the tutorial protocol so that
		// CB_FLEET_UPDATE_TUTORIAL_S handles the reply.
		GVChildOrganizeShip childShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (childShip == null)
		{
			return;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (childShip.GetSetting(ref setting) != true)
		{
			return;
		}

		S_SEND_FLEET_UPDATE_TUTORIAL_DATA send = new S_SEND_FLEET_UPDATE_TUTORIAL_DATA();
		send.ACTIVE = setting.m_nActive;
		send.SHIP_UID = setting.GetShipUID();
		send.CAP_UID_AP = setting.GetCapAPUID();
		send.CAP_UID_CP = setting.GetCapCPUID();
		send.CAP_UID_BP = setting.GetCapBPUID();

		MgrGVProtcol.Send(E_PROTO.FLEET_UPDATE_TUTORIAL, send);

	}/// ExecUpdateTutorial

	/// <summary>
	/// オフィサIDを追加
	/// </summary>
	protected void AddOfficerID( List<UInt16> arCommisionOfficerID, S_INFO_UID rUID )
	{
		// Appends the officer master ID of a card; cards or master records that cannot be found
		// add nothing.
		S_INFO_CARD sCard = MgrGVPlayer.CARD_LIST.Find(rUID);
		if (sCard != null)
		{
			S_FIX_CARD sFixCard = MgrGVFix.FindDataCard(sCard.ID);
			if (sFixCard != null)
			{
				arCommisionOfficerID.Add((ushort)sFixCard.OFFICER_ID);
			}
		}
	}/// AddOfficerID

	/// <summary>
	/// カードが配置されているかどうか調査する
	/// </summary>
	protected bool IsPlacementOfficer( List<S_INFO_UID> arCommisionCapUID, List<UInt16> arCommisionOfficerID, S_INFO_UID rUID )
	{
		#region CHECK
		// Reports whether a card is already used during auto organize, either because the same
		// card UID is placed or because another card of the same officer is. A zero UID is never
		// treated as placed.
		if (rUID == 0)
		{
			Debug.Log("IsPlacementOfficer ZERO");
			return false;
		}
		#endregion // CHECK

		// 統率カードを指していないかどうか調べる
		if (arCommisionCapUID.Find(k => k.ID == rUID.ID) != null)
		{
			return true;
		}

		// オフィサーIDを調べる
		UInt16 OfficerID = 0;
		// OfficerID stays 0 when the card or its master record is missing, and then only the
		// direct UID match above can return true.
		S_INFO_CARD sCard = MgrGVPlayer.CARD_LIST.Find(rUID);
		if (sCard != null)
		{
			S_FIX_CARD sFixCard = MgrGVFix.FindDataCard(sCard.ID);
			if (sFixCard != null)
			{
				OfficerID = (ushort)sFixCard.OFFICER_ID;
			}
		}

		if (OfficerID != 0)
		{
			foreach (UInt16 n in arCommisionOfficerID)
			{
				if (n == OfficerID)
				{
					return true;
				}
			}
		}

		return false;

	}/// IsPlacementOfficer

	/// <summary>
	/// 確認ダイアログのコールバック
	/// </summary>
	protected void FUNC_CONFIRM( object _param )
	{
	}/// FUNC_CONFIRM

	/// <summary>
	/// Returns INVALID when no event is active; FUNC_BTN_AUTO passes it to GetSortedList as the
	/// card filter condition.
	/// </summary>
	protected E_EVENT_BONUS_CONDITION GetEventCondition()
	{
		S_LIST_EVENT sEvent = MgrGVPlayer.EVENT_LIST;
		E_EVENT_BONUS_CONDITION eEventCond = E_EVENT_BONUS_CONDITION.INVALID;
		if (sEvent.IsActive() == true)
		{
			eEventCond = sEvent.GetCurrentEvent().RESTRICTION;
		}
		return eEventCond;
	}

	/// <summary>
	/// Returns INVALID when no event is active, which sends FUNC_BTN_AUTO to its default fill
	/// order.
	/// </summary>
	protected E_EVENT_TYPE GetEventType()
	{
		S_LIST_EVENT sEvent = MgrGVPlayer.EVENT_LIST;
		E_EVENT_TYPE eEventType = E_EVENT_TYPE.INVALID;
		if (sEvent.IsActive() == true)
		{
			eEventType = sEvent.GetCurrentEvent().TYPE;
		}
		return eEventType;
	}


	/// <summary>
	/// おまかせ編成
	/// </summary>
	protected bool FUNC_BTN_AUTO( int _type, object _param )
	{
		// 所有オフィサーを指揮艦に配置する.

		if (0 == _type)
		{

			// このままだと旗艦が指定されていないのでエラーにしちゃう.
			{
				// Without a ship in order 1, a message dialog opens and nothing is placed.
				GVChildOrganizeShip info = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
				if (info == null) { return true; }


				// 順番のチェック
				S_ORDER_LIST ROrder = info.ORDER;
				if (ROrder.IsContainOrder(1) == false)
				{
					// ORDER情報に"1"が含まれていないとき.
					// 旗艦が指定されていません.
					string message = MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_FLEET_ORGANIZATION_NO_FLAGSHIP);
					WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);
					GVWndYesNo.Create(param, FUNC_CONFIRM, null);
					return true;
				}
			}
			/// 所有オフィサーを指揮艦に配置

			E_EVENT_BONUS_CONDITION cond = GetEventCondition();

			E_EVENT_TYPE type = GetEventType();

			/// 各艦種別で所有カードの値の大きい順に並び変えたカードリストを取得する
			/// 条件を満たしているかどうか
			List<S_INFO_CARD> all_AP = S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY, S_LIST_CARD.E_FILTER.ALL, S_LIST_CARD.E_SORTING.AP_DES, true, cond);
			List<S_INFO_CARD> all_BP = S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY, S_LIST_CARD.E_FILTER.ALL, S_LIST_CARD.E_SORTING.BP_DES, true, cond);
			List<S_INFO_CARD> all_CP = S_LIST_CARD.GetSortedList(MgrGVPlayer.CARD_LIST.COMMISION_ARRAY, S_LIST_CARD.E_FILTER.ALL, S_LIST_CARD.E_SORTING.CP_DES, true, cond);
			int all_apSize = all_AP.Count;

			/// 取得した所有カードの戦艦、重巡、軽巡の順にリストにひとつずつ取得する
			/// 艦隊秘書艦として並び変えられし所属艦隊を取得する
			GVChildOrganizeShip info_B = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
			// orgShips gives the slot index of each sortie ship. The three sorted ship lists give
			// the order in which ships receive captains of each kind.
			List<S_INFO_UID> orgShips = info_B.GetSortieArray();

			/// 艦種別で並び変えしリストを取得する
			List<S_INFO_SHIP> orgShips_AP = info_B.GetSortieArraySorted(E_OFFICER_POW_KIND.AP);
			List<S_INFO_SHIP> orgShips_BP = info_B.GetSortieArraySorted(E_OFFICER_POW_KIND.BP);
			List<S_INFO_SHIP> orgShips_CP = info_B.GetSortieArraySorted(E_OFFICER_POW_KIND.CP);

			/// 並び変えた艦隊に当てはめるための空なリストを用意する
			List<S_INFO_UID> new_APships = new List<S_INFO_UID>();
			List<S_INFO_UID> new_BPships = new List<S_INFO_UID>();
			List<S_INFO_UID> new_CPships = new List<S_INFO_UID>();
			/// APグループの枠を用意
			for (int n = 0; n < MgrGVPlayer.FLEET.AP_CAP_ARRAY.Count; n++)
			{
				new_APships.Add(new S_INFO_UID(0));
			}
			/// BPグループの枠を用意
			for (int n = 0; n < MgrGVPlayer.FLEET.BP_CAP_ARRAY.Count; n++)
			{
				new_BPships.Add(new S_INFO_UID(0));
			}
			/// CPグループの枠を用意
			for (int n = 0; n < MgrGVPlayer.FLEET.CP_CAP_ARRAY.Count; n++)
			{
				new_CPships.Add(new S_INFO_UID(0));
			}
			/// 配置済みカードのリスト
			List<S_INFO_UID> insertedList = new List<S_INFO_UID>();
			/// 配置済みオフィサーIDのリスト
			List<UInt16> commisionOfficerList = new List<ushort>();
			/// 旗艦のAP枠を決める
			if (all_apSize == 0)
			{
				return true;
			}
			// Flagship AP slot: the first card in AP order whose strongest kind is AP, otherwise
			// the top AP card. For example, [B 700 BP-type, A 500 AP-type] gives A.
			new_APships[0].ID = all_AP[0].UID.ID;
			for (int a = 0; a < all_AP.Count; a++)
			{
				// AP特化のカードを優先する
				if (all_AP[a].GetExcellentPowerKind() != E_OFFICER_POW_KIND.AP)
				{
					continue;
				}
				new_APships[0].ID = all_AP[a].UID.ID;
				break;
			}
			S_INFO_UID tmp = new S_INFO_UID(new_APships[0].ID);
			insertedList.Add(tmp);
			AddOfficerID(commisionOfficerList, tmp);
			/// カード数が１だとここで終了
			if (all_apSize == 1)
			{
				ReBuildOrgShip(new_APships, new_BPships, new_CPships);
				return true;// 一端終了
			}
			int got = 1;
			switch (type)
			{
				// Battle and match events fill BP first, then CP, then AP.
				case E_EVENT_TYPE.BTL:
				case E_EVENT_TYPE.MATCH:

					// For each ship in BP order, find its slot in orgShips (ships not found are
					// skipped), then give it the highest BP card that IsPlacementOfficer does not
					// reject. Each placed card is recorded in both tracking lists.
					for (int bp = 0; bp < orgShips_BP.Count; bp++)
					{
						int wrkIndex = -1;
						for (int zz = 0; zz < orgShips.Count; zz++)
						{
							if (orgShips_BP[bp].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_BP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_BP[ii].UID) == false)
							{
								new_BPships[wrkIndex].ID = all_BP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_BPships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}

						}
					}

					for (int cp = 0; cp < orgShips_CP.Count; cp++)
					{

						int wrkIndex = -1;
						for (int zz = 0; zz < orgShips.Count; zz++)
						{
							if (orgShips_CP[cp].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_CP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_CP[ii].UID) == false)
							{
								new_CPships[wrkIndex].ID = all_CP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_CPships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}
						}
					}

					// The AP pass searches from index 1 because slot 0's AP captain was already
					// chosen as the flagship.
					for (int apm = 0; apm < orgShips_AP.Count; apm++)
					{
						int wrkIndex = -1;
						for (int zz = 1; zz < orgShips.Count; zz++)
						{
							if (orgShips_AP[apm].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_AP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_AP[ii].UID) == false)
							{
								new_APships[wrkIndex].ID = all_AP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_APships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}

						}
					}

					break;

				// Dig events fill AP first, then BP, then CP.
				case E_EVENT_TYPE.DIG:

					for (int apm = 0; apm < orgShips_AP.Count; apm++)
					{
						int wrkIndex = -1;
						for (int zz = 1; zz < orgShips.Count; zz++)
						{
							if (orgShips_AP[apm].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_AP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_AP[ii].UID) == false)
							{
								new_APships[wrkIndex].ID = all_AP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_APships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}

						}
					}

					for (int bp = 0; bp < orgShips_BP.Count; bp++)
					{
						int wrkIndex = -1;
						for (int zz = 0; zz < orgShips.Count; zz++)
						{
							if (orgShips_BP[bp].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_BP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_BP[ii].UID) == false)
							{
								new_BPships[wrkIndex].ID = all_BP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_BPships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}

						}
					}

					for (int cp = 0; cp < orgShips_CP.Count; cp++)
					{

						int wrkIndex = -1;
						for (int zz = 0; zz < orgShips.Count; zz++)
						{
							if (orgShips_CP[cp].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_CP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_CP[ii].UID) == false)
							{
								new_CPships[wrkIndex].ID = all_CP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_CPships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;

							}
						}
					}

					break;

				// Invest events fill CP first, then BP, then AP.
				case E_EVENT_TYPE.INVEST:

					for (int cp = 0; cp < orgShips_CP.Count; cp++)
					{

						int wrkIndex = -1;
						for (int zz = 0; zz < orgShips.Count; zz++)
						{
							if (orgShips_CP[cp].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_CP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_CP[ii].UID) == false)
							{
								new_CPships[wrkIndex].ID = all_CP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_CPships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}
						}
					}

					for (int bp = 0; bp < orgShips_BP.Count; bp++)
					{
						int wrkIndex = -1;
						for (int zz = 0; zz < orgShips.Count; zz++)
						{
							if (orgShips_BP[bp].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_BP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_BP[ii].UID) == false)
							{
								new_BPships[wrkIndex].ID = all_BP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_BPships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}

						}
					}

					for (int apm = 0; apm < orgShips_AP.Count; apm++)
					{
						int wrkIndex = -1;
						for (int zz = 1; zz < orgShips.Count; zz++)
						{
							if (orgShips_AP[apm].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_AP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_AP[ii].UID) == false)
							{
								new_APships[wrkIndex].ID = all_AP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_APships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}

						}
					}

					break;

				// With no event or another type, the order is BP, then AP, then CP.
				default:

					for (int bp = 0; bp < orgShips_BP.Count; bp++)
					{
						int wrkIndex = -1;
						for (int zz = 0; zz < orgShips.Count; zz++)
						{
							if (orgShips_BP[bp].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_BP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_BP[ii].UID) == false)
							{
								new_BPships[wrkIndex].ID = all_BP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_BPships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}

						}
					}

					for (int apm = 0; apm < orgShips_AP.Count; apm++)
					{
						int wrkIndex = -1;
						for (int zz = 1; zz < orgShips.Count; zz++)
						{
							if (orgShips_AP[apm].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_AP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_AP[ii].UID) == false)
							{
								new_APships[wrkIndex].ID = all_AP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_APships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;
							}

						}
					}

					for (int cp = 0; cp < orgShips_CP.Count; cp++)
					{

						int wrkIndex = -1;
						for (int zz = 0; zz < orgShips.Count; zz++)
						{
							if (orgShips_CP[cp].UID == orgShips[zz])
							{
								wrkIndex = zz;
								break;
							}
						}
						if (wrkIndex == -1) { continue; }

						for (int ii = 0; ii < all_CP.Count; ii++)
						{
							// データをさらに獲得する-----------------------------
							if (IsPlacementOfficer(insertedList, commisionOfficerList, all_CP[ii].UID) == false)
							{
								new_CPships[wrkIndex].ID = all_CP[ii].UID.ID;

								S_INFO_UID uidOfficer = new S_INFO_UID(new_CPships[wrkIndex].ID);
								insertedList.Add(uidOfficer);
								AddOfficerID(commisionOfficerList, uidOfficer);

								got++;
								if (all_apSize == got)
								{
									ReBuildOrgShip(new_APships, new_BPships, new_CPships);
									return true;// 一端終了
								}
								break;

							}
						}
					}

					break;

			}

			// Reached when the candidates are not all placed after every pass; the partial
			// assignment is applied anyway.
			ReBuildOrgShip(new_APships, new_BPships, new_CPships);
			return true;
		}

		// Only command type 0 (the press) is handled.
		return false;
	}/// FUNC_BTN_AUTO

	/// <summary>
	/// 指揮官の再配置
	/// </summary>
	protected void ReBuildOrgShip( List<S_INFO_UID> arAPCap, List<S_INFO_UID> arBPCap, List<S_INFO_UID> arCPCap )
	{
		// 所属艦選択状態の解除
		MgrWnd.SelectEnd();

		// 艦の再編成
		GVChildOrganizeShip shipWnd = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		shipWnd.RefreshCaptain(arAPCap, arBPCap, arCPCap);
		GVChildOrganizeOfficer offiWnd = MgrWnd.Find(ID_CHILD_OFFICER) as GVChildOrganizeOfficer;
		offiWnd.Rebuild();

		// 艦隊パワー情報描画
		m_bInvalidatePower = true;

	}/// ReBuildOrgShip

	/// <summary>
	/// 艦のアップデートチェック
	/// </summary>
	protected bool FUNC_CHILD_SHIP( int _type, object _param )
	{
		// Commands from the ship list. All handled cases return true except case 10, which always
		// returns false.
		switch (_type)
		{
			case 25:	// 更新
				m_bInvalidatePower = true;
				CheckFormation();
				return true;

			case 24:	// 詳細選択
				return true;

			// Clearing both selections before setting the info flag makes the next Update open the
			// ship detail dialog.
			case 26:	// 艦情報を閉じる
				UnselectOfficer();
				UnselectRentalOfficer();
				m_bInvalidateInfo = true;
				return true;

			// Rental slot commands set the rental kind. The owned officer selection is not
			// cleared, but MakeOfficerInfo gives the rental card priority.
			case 27:	// レンタルAP枠選択
				SetSelectedRentalOfficer(E_OFFICER_POW_KIND.AP);
				m_bInvalidateInfo = true;
				return true;

			case 28:	// レンタルBP枠選択
				SetSelectedRentalOfficer(E_OFFICER_POW_KIND.BP);
				m_bInvalidateInfo = true;
				return true;

			case 29:	// レンタルCP枠選択
				SetSelectedRentalOfficer(E_OFFICER_POW_KIND.CP);
				m_bInvalidateInfo = true;
				return true;

			// A ship button opens ship detail; AP, BP or CP buttons open officer detail for that
			// captain, checked in that order.
			case 21:	// 選択
				// 所属艦選択でないボタンが押された
				GVSPItemOrgShip sp = _param as GVSPItemOrgShip;
				if (null != sp.SHIP)
				{
					// 指揮官・レンタルオフィサーの選択を解除する
					UnselectOfficer();
					UnselectRentalOfficer();
					m_bInvalidateInfo = true;
				}
				else if (null != sp.AP)
				{
					// オフィサー情報表示
					SetSelectedOfficer(sp.AP);
					UnselectRentalOfficer();
					m_bInvalidateInfo = true;
				}
				else if (null != sp.BP)
				{
					// オフィサー情報表示
					SetSelectedOfficer(sp.BP);
					UnselectRentalOfficer();
					m_bInvalidateInfo = true;
				}
				else if (null != sp.CP)
				{
					// オフィサー情報表示
					SetSelectedOfficer(sp.CP);
					UnselectRentalOfficer();
					m_bInvalidateInfo = true;
				}
				return true;
			case 10:	// 入れ替え
				//戻り値trueで動く移動のスライド
				S_INFO_UID info = _param as S_INFO_UID;

				// In the tutorial, the marker refreshes in drag mode when the moved card is one of
				// the two IDs CheckTutorialMarker looks for, and in normal mode otherwise.
				if (TBL_TUTORIAL.IsFleetUpdateTutorial())
				{
					S_INFO_CARD sCard = MgrGVPlayer.CARD_LIST.Find(info);
					if (null != sCard)
					{
						// チュートリアル対象のカードを移動したらマーカー更新
						if (sCard.ID == 110 || sCard.ID == 372)
						{
							CheckTutorialMarker(true);
							// 戻り値falseだと動かない
							return false;
						}
					}
					CheckTutorialMarker(false);
				}
				break;

		}// end switch
		return false;
	}/// FUNC_CHILD_SHIP

	/// <summary>
	/// オフィサー一覧のコマンド
	/// </summary>
	protected bool FUNC_CHILD_OFFICER( int _type, object _param )
	{
		// Only the AP field of the selection parameter is used here; other fields are ignored.
		switch (_type)
		{
			case 21:	// 選択
				{
					// 所属艦選択でないボタンが押された
					GVSPItemOrgShip sp = _param as GVSPItemOrgShip;
					if (null != sp.AP)
					{
						// オフィサー情報表示
						SetSelectedOfficer(sp.AP);
						UnselectRentalOfficer();
						m_bInvalidateInfo = true;
					}
				}
				return true;
		}// end switch
		return false;
	}/// FUNC_CHILD_OFFICER


	/// <summary>
	/// 艦隊指揮
	/// </summary>
	protected bool FUNC_BTN_UPDATE( int _type, object _param )
	{
		// Type 0 is the press and triggers the network update.
		switch (_type)
		{
			case 0:
				// 艦隊指揮
				ExecUpdate();

				return true;
		}

		return false;
	}/// FUNC_BTN_UPDATE

	/// <summary>
	/// 艦隊指揮
	/// </summary>
	protected bool FUNC_BTN_UPDATE_TUTORIAL( int _type, object _param )
	{
		switch (_type)
		{
			case 0:
				// 艦隊指揮
				ExecUpdateTutorial();
				return true;
		}

		return false;
	}/// FUNC_BTN_UPDATE_TUTORIAL

	/// <summary>
	/// プリセット前へ
	/// </summary>
	protected bool FUNC_BTN_PRESET_LEFT( int _type, object _param )
	{
		// When there are unsent edits, a yes/no dialog opens and the page changes only through its
		// callback; otherwise it changes at once.
		switch (_type)
		{
			case 0:
				if (m_bEdited)
				{
					// 編成中の艦隊があります
					string message = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_PRESET_03);
					WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, message, DefsCol.UI);
					GVWndYesNo.Create(param, FUNC_BTN_PRESET_LEFT_EXEC, null);
					return true;
				}
				else
				{
					FUNC_BTN_PRESET_LEFT_EXEC(_param);
					return true;
				}
		}
		
		return false;
	}/// FUNC_BTN_PRESET_LEFT

	/// <summary>
	/// RefPrevPreset must run first because MakeChildShipList reads the preset at m_nDispPresetNo.
	/// The later steps rebuild the preset controls, fleet panel and officer list, and revalidate.
	/// </summary>
	protected void FUNC_BTN_PRESET_LEFT_EXEC(object _param)
	{
		// ひとつ前のプリセットを表示する
		RefPrevPreset();

		MakeChildShipList();

		//現在編成表示中の艦隊情報を持っているので使う
		MakePresetInfo();

		MakeFleetInfo();
		GVChildOrganizeOfficer officerWnd = MgrWnd.Find(ID_CHILD_OFFICER) as GVChildOrganizeOfficer;
		officerWnd.Rebuild();

		// 艦隊パワー情報描画
		m_bInvalidatePower = true;

		// 要素確認
		CheckFormation();

		//編集中フラグを初期化
		m_bEdited = false;

		// Returning to the preset the server already has leaves nothing to send, so the update
		// button is turned off even if CheckFormation enabled it.
		if (m_nSourcePresetNo == m_nDispPresetNo)
		{
			GVWndComBtn btn = MgrWnd.Find(ID_BTN_UPDATE) as GVWndComBtn;
			if (btn != null)
			{
				btn.SetEnable(false, true);
			}
		}
	}

	/// <summary>
	/// プリセット次へ
	/// </summary>
	protected bool FUNC_BTN_PRESET_RIGHT( int _type, object _param )
	{
		switch (_type)
		{
			case 0:
				if (m_bEdited)
				{
					// 編成中の艦隊があります
					string message = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_PRESET_03);
					WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, message, DefsCol.UI);
					GVWndYesNo.Create(param, FUNC_BTN_PRESET_RIGHT_EXEC, null);
					return true;
				}
				else
				{
					FUNC_BTN_PRESET_RIGHT_EXEC(_param);
					return true;
				}
		}
		
		return false;
	}/// FUNC_BTN_PRESET_RIGHT

	/// <summary>
	/// Same sequence as FUNC_BTN_PRESET_LEFT_EXEC but moving to the next preset.
	/// </summary>
	protected void FUNC_BTN_PRESET_RIGHT_EXEC(object _param)
	{
		// ひとつ後ろのプリセットを表示する
		RefNextPreset();

		MakeChildShipList();

		//現在編成表示中の艦隊情報を持っているので使う
		MakePresetInfo();

		MakeFleetInfo();
		GVChildOrganizeOfficer officerWnd = MgrWnd.Find(ID_CHILD_OFFICER) as GVChildOrganizeOfficer;
		officerWnd.Rebuild();

		// 艦隊パワー情報描画
		m_bInvalidatePower = true;

		// 要素確認
		CheckFormation();

		// 編集フラグを初期化
		m_bEdited = false;

		if (m_nSourcePresetNo == m_nDispPresetNo)
		{
			GVWndComBtn btn = MgrWnd.Find(ID_BTN_UPDATE) as GVWndComBtn;
			if (btn != null)
			{
				btn.SetEnable(false, true);
			}
		}
	}/// FUNC_BTN_PRESET_RIGHT_EXEC

	/// <summary>
	/// 閉じる
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		switch (_type)
		{
			case 0:
				// Closing goes through a posted CLOSE command on this window's ID, with the
				// original parameter passed along.
				PostCommand(ID, (int)E_COM.CLOSE, _param);
				return true;
		}

		return false;
	}/// FUNC_BTN_CLOSE



	#region プロトコルコールバック

	/// <summary>
	/// 艦隊更新成功
	/// </summary>
	protected bool CB_FLEET_UPDATE_S( E_PROTO _proto, object _param )
	{
		// Reloads status, cards, fleet, presets and ships from the reply before anything reads
		// them below.
		S_RECV_FLEET_UPDATE_DATA recvData = _param as S_RECV_FLEET_UPDATE_DATA;

		MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
		MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
		MgrGVPlayer.CARD_LIST.Init(recvData.GET_CARD());
		MgrGVPlayer.FLEET.Init(recvData.GET_FLEET());
		MgrGVPlayer.PRESET.Init(recvData.GET_PRESET());
		MgrGVPlayer.SHIP_LIST.Init(recvData.GET_SHIP());

		MgrGVSE.Play(E_SE.DECISION, 1.0f);

		// The food bonus of the displayed active ships is compared with the baseline taken before
		// the update. Inc and Dec cannot both be positive, so at most one dialog appears; for
		// example, baseline 20 and now 35 gives an Inc of 15.
		if ( 0 < GetFoodBonusInc() )
		{
			int fMax = MgrGVPlayer.STATUS.FOOD_MAX;

			string message = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_FLEET_ORGANIZATION_SHIP_AP, fMax);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);
			GVWndYesNo.Create(MgrWnd.GetNewWindowID(), null, param, FUNC_TIPS, FUNC_TIPS, true, true);
		}

		if ( 0 < GetFoodBonusDec() )
		{
			int fMax = MgrGVPlayer.STATUS.FOOD_MAX;

			string message = MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_FLEET_ORGANIZATION_SHIP_AP_OFF, fMax);
			WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, message, DefsCol.UI);
			GVWndYesNo.Create(MgrWnd.GetNewWindowID(), null, param, FUNC_TIPS, FUNC_TIPS, true, true);
		}


		// 艦隊編成ボタンを無効にする
		GVWndComBtn btn = MgrWnd.Find(ID_BTN_UPDATE) as GVWndComBtn;
		if (btn != null)
		{
			btn.SetEnable(false, true);
		}

		// 艦隊パワーを更新
		m_bInvalidatePower = true;

		// 現在のプリセット番号を保存する
		m_nSourcePresetNo = m_nDispPresetNo;

		GetSourceAPShipFoodBonus();

		return true;
	}/// CB_FLEET_UPDATE_S

	/// <summary>
	/// 艦隊更新エラー
	/// </summary>
	protected bool CB_FLEET_UPDATE_ERR( E_PROTO _proto, object _param )
	{
		S_RECV_FLEET_UPDATE_DATA recvData = _param as S_RECV_FLEET_UPDATE_DATA;

		// Only result code 12 shows a message; any other error is absorbed silently, and the
		// callback returns true either way.
		if (recvData.PROTO_RESULT == 12)
		{
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,
				MgrGVFix.GetMes(E_SYS_MES.General_MSG_INIT_SHIP_FLEETNAME_NOT_WRONG), DefsCol.UI)
			{
				PLAY_SE_YES = false
			}, FUNC_IDLE, null);
		}

		return true;
	}/// CB_FLEET_UPDATE_ERR


	/// <summary>
	/// 何もしない
	/// </summary>
	protected void FUNC_IDLE( object _param )
	{
	}/// FUNC_IDLE

	#endregion // プロトコルコールバック


	#region プレートネーム変更機能

	/// <summary>
	/// プリセット名編集ボタン
	/// </summary>
	protected bool FUNC_BTN_PRESET_NAME_EDIT( int _type, object _param )
	{
		// Type 0 opens the name dialog, which locks input until FUNC_WND_INPUT closes it.
		switch (_type)
		{
			case 0:
				// プリセット名編集ダイアログを表示
				OpenPresetNameEditDialog();
				return true;
		}

		return false;
	}/// FUNC_BTN_PRESET_NAME_EDIT

	/// <summary>
	/// プリセット名折りたたみ
	/// </summary>
	protected bool FUNC_BTN_PRESET_NAME_CLOSE( int _type, object _param )
	{
		// The press is consumed but changes nothing.
		switch (_type)
		{
			case 0:
				return true;
		}

		return false;
	}/// FUNC_BTN_PRESET_NAME_CLOSE

	/// <summary>
	/// プリセット名編集ダイアログを表示
	/// </summary>
	protected void OpenPresetNameEditDialog( )
	{
		// LockAdd here is balanced by LockDel in FUNC_WND_INPUT on the close path and on both
		// confirm paths that close the dialog.
		MgrWnd.LockAdd();

		int INIT_X = 0;
		int INIT_Y = (0);
		int WIDTH = GVChildPresetNameEdit.CalcWidth();
		int HEIGHT = GVChildPresetNameEdit.CalcHeight();

		MgrWnd.CreateSubUI<GVChildPresetNameEdit>(new InfoWndC(ID_WND_INPUT, INIT_X, INIT_Y, WIDTH, HEIGHT, this)
		{ PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600), CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE, ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND }, 2);
	}/// OpenPresetNameEditDialog

	/// <summary>
	/// プリセット名入力ダイアログのコマンド
	/// </summary>
	protected bool FUNC_WND_INPUT( int _type, object _param )
	{
		// Type 23 closes the dialog and type 24 confirms it.
		switch (_type)
		{
			case 23:	// 閉じる
				MgrWnd.LockDel();
				MgrWnd.FindDestroy(ID_WND_INPUT);

				return true;

			case 24:	// 決定
				{
					GVChildPresetNameEdit child = MgrWnd.Find<GVChildPresetNameEdit>(ID_WND_INPUT);
					if (child == null)
					{
						return true;
					}

					// An empty input closes the dialog and keeps the old name.
					String input = child.GetInputText();
					if (input.Length == 0)
					{
						MgrWnd.LockDel();
						MgrWnd.FindDestroy(ID_WND_INPUT);
						return true;
					}
					// The new name is stored only in the local preset list. It is marked as an
					// edit so that ExecUpdate can send it as PRESET_NAME.
					MgrGVPlayer.PRESET.PRESET_LIST[m_nDispPresetNo].SetName(input);

					MakeFleetInfo();
					MakePresetNameInfoForSP();

					MgrWnd.LockDel();
					MgrWnd.FindDestroy(ID_WND_INPUT);

					m_bEdited = true;
					CheckFormation();

					return true;
				}
		}

		return false;
	}/// FUNC_WND_INPUT

	/// <summary>
	/// コレクションオーダーエフェクト表示ボタン
	/// </summary>
	protected bool FUNC_BTN_SHOW_COLLECTION_EFFECT( int _type, object _param )
	{
		switch (_type)
		{
			case 0:
				// 一旦画面から消す.
				Vector2 parentPos = new Vector2(0, -2000);
				// Moves this window to (0, -2000), off screen, and passes that position on so the
				// list dialog can correct for the offset.
				SetPos(parentPos);

				// 表示ボタンを押したときはコレクションオーダー画面を開く.
				OpenCollectionEffectDialog(parentPos);
				return true;
		}

		return false;
	}/// FUNC_BTN_SHOW_COLLECTION_EFFECT

	/// <summary>
	/// コレクションオーダーエフェクト一覧表示ダイアログを表示
	/// </summary>
	protected void OpenCollectionEffectDialog( Vector2 posParent )
	{
		// Recreates a grey, half-transparent 1060 x 700 lock layer one above the current front
		// layer, then the list two above it.
		MgrWnd.FindDestroy(ID_WND_COLLECTION_EFFECT);
		MgrWnd.FindDestroy(ID_WND_LOCK);
		InfoWnd Linfo = new InfoWndC(ID_WND_LOCK, MgrWnd.Inst.ATLAS, MgrWnd.PATH_LOCK, 0, 0, 1060, 700, null);
		int zz = MgrWnd.Inst.FindFrontLayer();
		Linfo.Z = zz + 1;// 最大にする
		WndBase Lwnd = MgrWnd.CreateBtn(Linfo);
		Lwnd.SetColor(new Color(0.5f, 0.5f, 0.5f, 0.5f), true);

		int wind_Width = GVWndOfficerCollectionList.CalcWidth();
		int wind_Height = GVWndOfficerCollectionList.CalcHeight();
		int nX = 40;
		int nY = (0);
		// 親ウィンドウが全体の中央からずれていたら座標補正.
		if (posParent != Vector2.zero)
		{
			nX = nX + INIT_X - (int)posParent.x;
			nY = nY + INIT_Y - (int)posParent.y;
		}

		WndBase listWind = MgrWnd.CreateWindow<GVWndOfficerCollectionList>(new InfoWnd(ID_WND_COLLECTION_EFFECT, nX, nY, wind_Width, wind_Height, this)
		{
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL,
			Z = (zz + 2),
			PARAM = GVWndOfficerCollectionList.E_TYPE.HENNSEI
		});

	}/// OpenCollectionEffectDialog

	/// <summary>
	/// コレクションオーダーエフェクト一覧のコマンド
	/// </summary>
	protected bool FUNC_WND_COLLECTION_INPUT( int _type, object _param )
	{
		switch (_type)
		{
			// Closing removes the list and the lock layer and returns this window to INIT_X,
			// INIT_Y.
			case 23:	// 閉じる
				MgrWnd.FindDestroy(ID_WND_COLLECTION_EFFECT);
				MgrWnd.FindDestroy(ID_WND_LOCK);
				SetPos(new Vector2(INIT_X, INIT_Y));

				return true;
		}
		return false;
	}/// FUNC_WND_COLLECTION_INPUT

	/// <summary>
	/// チュートリアル艦隊更新成功
	/// </summary>
	protected bool CB_FLEET_UPDATE_TUTORIAL_S( E_PROTO _proto, object _param )
	{
		// The reply is parsed with LitJson from the last raw JSON rather than from _param. Only
		// quests and the fleet are reloaded.
		string jsonStr = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_FLEET_UPDATE_DATA recvData = JsonMapper.ToObject<S_RECV_FLEET_UPDATE_DATA>(jsonStr);

		MgrGVPlayer.QUEST_LIST.Init(recvData.GET_QUEST(), false);
		MgrGVPlayer.FLEET.Init(recvData.GET_FLEET());

		MgrGVSE.Play(E_SE.DECISION, 1.0f);

		// Continues an active scenario if there is one; otherwise goes to the port scene.
		if (MgrGVQuest.GetActiveScenario() != null)
		{
			MgrGVQuest.MoveToScenario();
		}
		else
		{
			MgrScene.SetNext((int)E_SYS_SCENE.PORT);
		}

		return true;
	}/// CB_FLEET_UPDATE_TUTORIAL_S

	/// <summary>
	/// チュートリアルマーカーの更新
	/// </summary>
	protected void CheckTutorialMarker(bool _bDrag)
	{
		// Runs only while the fleet update tutorial marker is active.
		if (!TBL_TUTORIAL.IsMarker(TBL_TUTORIAL.E_COM_TBL.DEPT_FLEET_UPDATE))
		{
			return;
		}

		const int UPDATE_CARD_ID_1 = 110;
		const int UPDATE_CARD_ID_2 = 372;

		GVChildOrganizeShip child = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (child == null)
		{
			return;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (child.GetSetting(ref setting) != true)
		{
			return;
		}
		WndBase update = MgrWnd.Find(ID_BTN_UPDATE);
		if (update == null)
		{
			return;
		}

		// If the first AP captain is one of the two tutorial cards, the update button is enabled
		// with an arrow on it; otherwise it is disabled and the arrow guides the card.
		bool bUpdate = ChkTutorialCard(setting.GetCapAPUID(), UPDATE_CARD_ID_1);
		bool bUpdate2 = ChkTutorialCard(setting.GetCapAPUID(), UPDATE_CARD_ID_2);
		bUpdate = bUpdate2 || bUpdate;
		if (bUpdate)
		{
			update.SetEnable(true, true);
			TBL_TUTORIAL.SetArrow(update, true, 0);
		}
		else
		{
			update.SetEnable(false, true);
			// During a drag the arrow points at the AP slot. Otherwise it points at the BP or CP
			// slot that holds the card first, with CP set last when both match.
			if(_bDrag)
			{
				child.SetArrow(E_OFFICER_POW_KIND.AP);
			}
			else
			{
				// 対象カードがBP・CP枠にある場合はマーカーを移動する.
				if (ChkTutorialCard(setting.GetCapBPUID(), UPDATE_CARD_ID_1) || ChkTutorialCard(setting.GetCapBPUID(), UPDATE_CARD_ID_2))
				{
					child.SetArrow(E_OFFICER_POW_KIND.BP);
				}
				if (ChkTutorialCard(setting.GetCapCPUID(), UPDATE_CARD_ID_1) || ChkTutorialCard(setting.GetCapCPUID(), UPDATE_CARD_ID_2))
				{
					child.SetArrow(E_OFFICER_POW_KIND.CP);
				}
			}
		}
	}/// CheckTutorialMarker

	/// <summary>
	/// 先頭のカードが指定IDかどうか
	/// </summary>
	protected bool ChkTutorialCard( ulong[] _rUID, int _nCID )
	{
		// Only the first UID of the array is checked. An empty array or an unknown card gives
		// false; for example, [uid of card 110, …] with ID 110 gives true.
		if (_rUID.Length == 0)
		{
			return false;
		}
		S_INFO_CARD sCard = MgrGVPlayer.CARD_LIST.Find(_rUID[0]);
		if (sCard == null)
		{
			return false;
		}
		if (sCard.ID == _nCID)
		{
			return true;
		}

		return false;
	}/// ChkTutorialCard

	/// <summary>
	/// Null means no owned officer is selected.
	/// </summary>
	private void SetSelectedOfficer(S_INFO_UID rUID)
	{
		m_rSelOfficerUID = rUID;
	}

	private S_INFO_UID GetSelectedOfficer()
	{
		return m_rSelOfficerUID;
	}

	private bool IsSelectedOfficer()
	{
		return (null != m_rSelOfficerUID);
	}

	private void UnselectOfficer()
	{
		m_rSelOfficerUID = null;
	}

	/// <summary>
	/// INVALID means no rental slot is selected.
	/// </summary>
	private void SetSelectedRentalOfficer(E_OFFICER_POW_KIND kind)
	{
		m_eSelRental = kind;
	}

	private E_OFFICER_POW_KIND GetSelectedRentalOfficer()
	{
		return m_eSelRental;
	}

	private bool IsSelectedRentalOfficer()
	{
		return (E_OFFICER_POW_KIND.INVALID != m_eSelRental);
	}

	private void UnselectRentalOfficer()
	{
		m_eSelRental = E_OFFICER_POW_KIND.INVALID;
	}

	#endregion


	#region プリセット情報

	/// <summary>
	/// Moves to the next preset and wraps around, then writes the index back to the player's
	/// PRESET_NO. With a stock of 3, index 2 goes to 0.
	/// </summary>
	protected void RefNextPreset()
	{
		m_nDispPresetNo++;
		if (m_nDispPresetNo >= MgrGVPlayer.PRESET.PRESET_STOCK)
		{
			m_nDispPresetNo = 0;
		}

		MgrGVPlayer.PRESET.PRESET_NO = (byte)m_nDispPresetNo;
	}

	/// <summary>
	/// Moves to the previous preset and wraps around; with a stock of 3, index 0 goes to 2. Then
	/// writes PRESET_NO back.
	/// </summary>
	protected void RefPrevPreset()
	{
		m_nDispPresetNo--;
		if ( m_nDispPresetNo < 0 )
		{
			m_nDispPresetNo = MgrGVPlayer.PRESET.PRESET_STOCK-1;
		}

		MgrGVPlayer.PRESET.PRESET_NO = (byte)m_nDispPresetNo;
	}

	#endregion

	/// <summary>
	/// 艦情報
	/// </summary>
	protected void MakeShipDetailDialog()
	{
		// The old dialog is destroyed before the early returns, so a failed lookup still closes
		// any open detail.
		MgrWnd.FindDestroy(ID_CHILD_SHIP_INFO);

		GVChildOrganizeShip child = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (child == null)
		{
			return;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (child.GetSetting(ref setting) != true)
		{
			return;
		}

		// The BP captain of the selected ship is found the same way as in MakeShipInfo, staying
		// UID 0 when there is no match.
		S_INFO_UID capbp = new S_INFO_UID(0);
		for (int n = 0; n < setting.GetShipUID().Length; n++)
		{
			if (setting.GetShipUID()[n] == setting.m_rSelShip.ID)
			{
				capbp = new S_INFO_UID(setting.GetCapBPUID()[n]);
			}
		}

		int WIDTH = GVChildShipDetail.CalcDialogWidth();
		int HEIGHT = GVChildShipDetail.CalcDialogHeight();

		// subUI分の座標補正
		int POS_X = 960 / 2 - WIDTH / 2;
		int POS_Y = 600 / 2 - HEIGHT / 2;

		InfoWnd info_B = new InfoWnd(ID_CHILD_SHIP_INFO, POS_X, POS_Y, WIDTH, HEIGHT, this);
		info_B.PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600);
		// A plain modal container holds the detail view and the close button; the button is
		// registered on every open.
		WndBase wb = MgrWnd.CreateModal<WndBase>(info_B, null, false);

		int WIDTH_B = GVChildShipDetail.CalcWidth();
		int HEIGHT_B = GVChildShipDetail.CalcDialogInternalHeight();
		InfoWndC info_BG = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, WIDTH_B, HEIGHT_B, wb);
		GVCPShipInfo param = new GVCPShipInfo(GVCPShipInfo.E_MODE.NORMAL, setting.m_rSelShip, capbp, GVCPShipInfo.E_PARAM.NORMAL);
		param.SetParamMode(GVCPShipInfo.E_PARAM.ORGANIZE);
		info_BG.PARAM = param;
		MgrWnd.CreateWindow<GVChildShipDetail>(info_BG);

		int CLOSE_BTN_W = 57;
		int CLOSE_BTN_H = 60;
		int CLOSE_BTN_X = 21;
		int CLOSE_BTN_O_X = 0 - (CLOSE_BTN_W / 2);
		int CLOSE_BTN_O_Y = 0 - (CLOSE_BTN_H / 2);

		// 閉じるボタン
		IWBtnBtnR btn = new IWBtnBtnR(ID_CLOSE_BTN, CLOSE_BTN_X, CLOSE_BTN_O_X, CLOSE_BTN_O_Y, CLOSE_BTN_W, CLOSE_BTN_H, wb);
		MgrWnd.CreateBtn(btn);
		RegCommand(ID_CLOSE_BTN, FUNC_BTN_DETAIL_CLOSE);

	}/// MakeShipDetailDialog

	/// <summary>
	/// 艦情報ダイアログを閉じる
	/// </summary>
	private bool FUNC_BTN_DETAIL_CLOSE( int _type, object _param )
	{
		switch (_type)
		{
			case 0:
				// Type 0 closes the top modal, which is the container from MakeShipDetailDialog.
				MgrWnd.CloseModal(false);
				return true;
		}

		return false;
	}/// FUNC_BTN_DETAIL_CLOSE

	#region 食料ボーナス情報取得とチェック

	/// <summary>
	/// 編成元の隊の食料ボーナス合計を取得する.
	/// </summary>
	protected void GetSourceAPShipFoodBonus()
	{
		// Uses the first four ship entries of the source preset, matching the four slots checked
		// by CheckFormation.
		List<S_INFO_UID> arSource = new List<S_INFO_UID>();
		for (int ii = 0; ii < 4; ii++)
		{
			arSource.Add(MgrGVPlayer.PRESET.PRESET_LIST[m_nSourcePresetNo].SHIP_ARRAY[ii]);
		}
		m_nSourceAPShipFoodBonus = MgrGVPlayer.FLEET.GetFoodBonus(arSource);
	}

	/// <summary>
	/// 現在表示している隊の食料ボーナス合計を取得する.
	/// </summary>
	protected int GetAPShipFoodBonus()
	{
		// Food bonus of the current setting's active ships, or 0 when the ship list or setting is
		// unavailable.
		GVChildOrganizeShip childShip = MgrWnd.Find(ID_CHILD_SHIP) as GVChildOrganizeShip;
		if (childShip == null)
		{
			return 0;
		}

		S_ORGANIZE_SETTING setting = new S_ORGANIZE_SETTING();
		if (childShip.GetSetting(ref setting))
		{
			List<S_INFO_UID> ship_uid = setting.GetActiveShipList();
			return MgrGVPlayer.FLEET.GetFoodBonus(ship_uid);
		}

		return 0;
	}

	/// <summary>
	/// 食料ボーナス増加分を取得する.
	/// </summary>
	protected int GetFoodBonusInc()
	{
		// Positive only when the current bonus exceeds the baseline; otherwise 0.
		if (m_nSourceAPShipFoodBonus < GetAPShipFoodBonus())
		{
			return (GetAPShipFoodBonus() - m_nSourceAPShipFoodBonus);
		}

		return 0;
	}

	/// <summary>
	/// 食料ボーナス減少分を取得する.
	/// </summary>
	protected int GetFoodBonusDec()
	{
		// Positive only when the current bonus is below the baseline; otherwise 0.
		if (m_nSourceAPShipFoodBonus > GetAPShipFoodBonus())
		{
			return (m_nSourceAPShipFoodBonus - GetAPShipFoodBonus());
		}

		return 0;
	}

	/// <summary>
	/// 通知ダイアログのコールバック
	/// </summary>
	protected void FUNC_TIPS(object _param)
	{
	}

	#endregion


}/// GVWndOrganize

/* EOF */
