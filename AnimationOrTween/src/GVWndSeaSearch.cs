/*
 * Shows the result of one sea search step as a dialog built from the S_RECV_SEA_SEARCH_DATA
 * parameter, and turns the player's button choice into a command posted back to this window's ID.
 * OnCreate first calls CreateDiscoveryDialog, which picks one of four layouts: treasure salvage,
 * small reward, large discovery or fishing. That builder also records the fishing or salvage
 * status and the progress pair m_nPrev/m_nNext. OnCreate then adds buttons and a progress bar
 * based on the raw state values, and for discovered or completed statuses it hides the window
 * behind a text effect. FUNC_WND_TEXT_NORMAL later shows the window again, possibly after a skill
 * effect, and may open a reward modal. Update animates the bar one percent per frame, and
 * UpdateRestTime refreshes a ten-minute fishing countdown once a second.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each instance is one result popup, and every button handler removes it with Destroy after
/// posting its command.
/// </summary>
public class GVWndSeaSearch : WndBase {
	/// <summary>
	/// Created in OnCreate only when progress is pending or a completed state is shown; Update
	/// checks it for null, so layouts without the bar never animate.
	/// </summary>
	private WndBar m_rProgBar;
	/// <summary>
	/// Both statuses are reset to INVALID in OnCreate and then set by the dialog builders; OnCreate
	/// reads them afterwards to decide whether to hide the window and play the text effect.
	/// </summary>
	private E_SEA_SEARCH_FISHING_STATE m_eStatus;
	private E_SEA_SEARCH_SALVAGE_STATE m_eSalvageStatus;
	/// <summary>
	/// Cached in OnCreate from GetParam and read by the builders and by FUNC_WND_TEXT_NORMAL
	/// alongside fresh GetParam calls.
	/// </summary>
	private S_RECV_SEA_SEARCH_DATA m_rSeaSearchResult;
	/// <summary>
	/// Progress in percent: m_nPrev is the value currently drawn and m_nNext the target. Example:
	/// progress 60 with a gain of 15 gives m_nPrev 45 and m_nNext 60, so Update animates for 15
	/// frames.
	/// </summary>
	private int m_nPrev;
	private int m_nNext;
	/// <summary>
	/// Every ID is allocated per instance when fields initialize; OnCreate binds the button IDs to
	/// handlers with RegCommand, and the label IDs let rebuilds FindDestroy earlier copies.
	/// </summary>
	private int ID_BTN_RETRY = MgrWnd.GetNewWindowID();
	private int ID_BTN_FISHING = MgrWnd.GetNewWindowID();
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_BTN_ABORT_FISHING = MgrWnd.GetNewWindowID();
	private int ID_BTN_SALVAGE = MgrWnd.GetNewWindowID();
	private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	private int ID_WND_PROGRESS = MgrWnd.GetNewWindowID();
	private int ID_LBL_PROGRESS = MgrWnd.GetNewWindowID();
	private int ID_WND_TEXT_NORMAL = MgrWnd.GetNewWindowID();
	private int ID_WND_RESULT_PARENT = MgrWnd.GetNewWindowID();
	private int ID_MSG_FISHING_REST = MgrWnd.GetNewWindowID();
	private int ID_MSG_FISHING_SITUATION = MgrWnd.GetNewWindowID();
	private int ID_MSG_FISH_LENGTH = MgrWnd.GetNewWindowID();
	private int ID_MSG_FISH_WEIGHT = MgrWnd.GetNewWindowID();
	private int ID_SPR_NEW = MgrWnd.GetNewWindowID();
	private int ID_MSG_NEW_RECORD = MgrWnd.GetNewWindowID();
	private int ID_WND_FISHING_REWARD = MgrWnd.GetNewWindowID();
	private int ID_WND_SKILL_EFF = MgrWnd.GetNewWindowID();
	/// <summary>
	/// Base x of the progress row: the rate caption sits at +80, the bar at +145 and the percentage
	/// label at +295.
	/// </summary>
	private int ICON_POS_X = 35;
	/// <summary>
	/// Parsed from the server's fishing start string in CreateDiscoveryDialog; UpdateRestTime
	/// counts ten minutes down from it.
	/// </summary>
	private DateTime m_dtFishingStart = DateTime.MinValue;

	/// <summary>
	/// Posted as the command type to this window's ID. Numbering starts at 22, so RETRY is 23 and
	/// CLOSE is 28.
	/// </summary>
	public enum E_COM : int {
		INVALID = 22,
		RETRY,
		FISHING,
		ABORT_FISHING,
		SALVAGE,
		SALVAGE_COMPLETE,
		CLOSE
	}

	/// <summary>
	/// Stored on each dialog with SetParam and read back in OnCreate for button placement;
	/// CalcTypeWidth and CalcTypeHeight map each kind to a size.
	/// </summary>
	public enum E_DISP_TYPE : int {
		NORMAL = 0,
		DISCOVERY,
		SALVAGE,
		FISHING,
		FIND_RUIN,
		SEARCH,
		FAKE
	}

	/// <summary>
	/// Selects the label text and award icon in CreateMiniDialog; BLANK has an icon but no item
	/// text.
	/// </summary>
	public enum E_MINI_TYPE : int {
		NP = 0,
		FOOD,
		MONEY,
		MATERIAL,
		BLANK
	}

	void Start() {

	}

	/// <summary>
	/// Moves the bar one step per frame while the drawn value trails the target, playing the meter
	/// sound and rebuilding the percentage label each step. The m_nPrev &lt; 100 test stops it when
	/// the start value is already at or above 100, e.g. progress 120 with gain 10 gives a start of
	/// 110 and a target of 100.
	/// </summary>
	void Update() {
		base.Update();
		if (null != m_rProgBar && m_nPrev != m_nNext && m_nPrev < 100) {
			MgrGVSE.Play(E_SE.METER_UP);
			m_nPrev++;
			m_rProgBar.SetValue(m_nPrev);
			UpdateProgressMessage();
		}
	}

	public override void OnCreate() {
		m_eStatus = E_SEA_SEARCH_FISHING_STATE.INVALID;
		m_eSalvageStatus = E_SEA_SEARCH_SALVAGE_STATE.INVALID;
		// The builders run after this assignment and read m_rSeaSearchResult, so it has to be set
		// first.
		m_rSeaSearchResult = GetParam<S_RECV_SEA_SEARCH_DATA>();

		// Must come before the button logic, because the builder sets m_nPrev, m_nNext and both
		// statuses that the rest of OnCreate tests.
		WndBase w = CreateDiscoveryDialog();
		// The dialog height anchors the button row near its bottom edge.
		int nYDialog = (int)w.INIT_SIZE.y;

		int nWidth = 3;
		int nBtnW = MgrGVAtlas.WidthBtn(nWidth);
		int nBtnH = MgrGVAtlas.HeightBtn(nWidth);
		nBtnW = (int)(nBtnW * 1.25F);
		nBtnH = (int)(nBtnH * 1.25F);

		// Button row top equals dialog height minus the scaled button height and the MHY margin
		// from the base class.
		int nPosY = nYDialog - (nBtnH + MHY);
		// Reads back the kind the builder stored with SetParam, so buttons are centered on the
		// stored kind's width.
		GVWndSeaSearch.E_DISP_TYPE nType = (GVWndSeaSearch.E_DISP_TYPE)((int)w.PARAM);
		bool isSalvageComplete = false;
		// A raw state of 5 marks completion here; either flag forces the progress row to appear
		// even when no animation is pending.
		if (5 == m_rSeaSearchResult.TREASURE_DETAIL_SALVAGE_STATE) {
			isSalvageComplete = true;
		}
		bool isFishingComplete = false;
		if (5 == m_rSeaSearchResult.TREASURE_DETAIL_FISHING_STATE) {
			isFishingComplete = true;
		}

		// For salvage state 3 only one confirm button is made, centered as (width - button width)
		// / 2.
		if (3 == m_rSeaSearchResult.TREASURE_DETAIL_SALVAGE_STATE) {
			GVWndComBtn btnConfirm = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CONFIRM, (CalcTypeWidth(nType) - nBtnW) / 2, nPosY, 0, 0, w) {
				PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM))
			});
		} else {

			// Left-hand buttons sit at width/2 - button width - 10 and right-hand ones at width/2
			// + 10, leaving a 20 px gap about the center. For a 511 wide dialog the center is 255
			// and the right button starts at 265.
			if (0 != m_rSeaSearchResult.TREASURE_DETAIL_TREASURE_TYPE
				&& 3 != m_rSeaSearchResult.TREASURE_DETAIL_SALVAGE_STATE) {
				//宝箱サルベージ持ち帰り
				string strMsgKeep = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_KEEP);
				// State 1 keeps the salvage command but labels the button with the yes text.
				if (1 == m_rSeaSearchResult.TREASURE_DETAIL_SALVAGE_STATE) {
					strMsgKeep = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_YES);
				}
				GVWndComBtn btnSalvage = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_SALVAGE, (CalcTypeWidth(nType) / 2 - nBtnW) - 10, nPosY, 0, 0, w) {
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMsgKeep)
				});
			} else if (0 != m_rSeaSearchResult.TREASURE_DETAIL_TREASURE_TYPE
				&& 3 == m_rSeaSearchResult.TREASURE_DETAIL_SALVAGE_STATE) {
				//宝箱サルベージ再開
				GVWndComBtn btnRetry = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_RETRY, (CalcTypeWidth(nType) / 2 - nBtnW) - 10, nPosY, 0, 0, w) {
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REVIEW))
				});
			} else if (0 == m_rSeaSearchResult.TREASURE_DETAIL_FISHING_STATE
				|| 3 == m_rSeaSearchResult.TREASURE_DETAIL_FISHING_STATE
				|| 8 == m_rSeaSearchResult.TREASURE_DETAIL_FISHING_STATE) {
				//立ち去る
				GVWndComBtn btnRetry = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_RETRY, (CalcTypeWidth(nType) / 2 - nBtnW) - 10, nPosY, 0, 0, w) {
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REVIEW))
				});
			} else {
				GVWndComBtn btnFishing = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_FISHING, (CalcTypeWidth(nType) / 2 - nBtnW) - 10, nPosY, 0, 0, w) {
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FISHIING))
				});
			}

			// The row is built when an animation is pending or a completed state must show its
			// final value.
			if (m_nPrev != m_nNext || isSalvageComplete || isFishingComplete) {
			  // A 100 by 100 container placed 36 px above the MY-adjusted button row;
			  // UpdateProgressMessage finds it by ID_WND_PROGRESS.
			  InfoWnd infoProg = new InfoWnd(ID_WND_PROGRESS, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 
					(nYDialog - (nBtnH + MY) - 36), 100, 100, w);

				WndBase cProg = MgrWnd.CreateWindow<WndBase>(infoProg);
				string strRateMsg = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_PROGRESS_RATE);
				MgrWnd.CreateLbl(new InfoWndLbl(MgrWnd.GetNewWindowID(), strRateMsg, DefsCol.UI, ICON_POS_X + 80, 0, MgrSystem.FS_W16, cProg));
				// Range 0 to 100 starting at m_nPrev; Update then raises it toward m_nNext.
				m_rProgBar = MgrWnd.CreateBar(new InfoWndBar(MgrWnd.GetNewWindowID(), ICON_POS_X + 145, 5, 135, 20, 0, m_nPrev, 100, cProg));
				// A completed state may have m_nPrev equal to m_nNext, in which case Update never
				// draws the percentage, so it is drawn once here.
				if (isSalvageComplete || isFishingComplete) {
					UpdateProgressMessage();
				}
			}

			// The right-hand button closes for treasure results and for fishing states 0, 3 and 8;
			// for other fishing states it aborts fishing.
			if (0 != m_rSeaSearchResult.TREASURE_DETAIL_TREASURE_TYPE) {
				//キャンセルボタン
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_CANCEL);
				GVWndComBtn btnCancel = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, (CalcTypeWidth(nType) / 2 + 10), nPosY, 0, 0, w) {
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMsg)
				});
			} else if (0 == m_rSeaSearchResult.TREASURE_DETAIL_FISHING_STATE
				|| 3 == m_rSeaSearchResult.TREASURE_DETAIL_FISHING_STATE
				|| 8 == m_rSeaSearchResult.TREASURE_DETAIL_FISHING_STATE) {
				//OKボタン
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM);
				GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_CLOSE, (CalcTypeWidth(nType) / 2 + 10), nPosY, 0, 0, w) {
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMsg)
				});
			} else {
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FISHIING_ESCAPE);
				//釣り中断ボタン
				GVWndComBtn btnAbort = GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_ABORT_FISHING, (CalcTypeWidth(nType) / 2 + 10), nPosY, 0, 0, w) {
					PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMsg)
				});
			}
		}

		// Discovered or completed results hide the dialog and emit a text effect under
		// ID_WND_TEXT_NORMAL. The input lock added here is released by FUNC_WND_TEXT_NORMAL or
		// FUNC_PRODUCT_SKILL once the effect reports back.
		if (E_SEA_SEARCH_FISHING_STATE.DISCOVERED == m_eStatus 
			|| E_SEA_SEARCH_SALVAGE_STATE.DISCOVERED == m_eSalvageStatus) {
			MgrWnd.LockAdd();
			Hide();
			GVProductTextNormal.Emit(ID_WND_TEXT_NORMAL, this, 103);
		} else if (E_SEA_SEARCH_FISHING_STATE.COMPLETE == m_eStatus
			|| E_SEA_SEARCH_SALVAGE_STATE.COMPLETE == m_eSalvageStatus) {
			MgrWnd.LockAdd();
			Hide();
			GVProductTextNormal.Emit(ID_WND_TEXT_NORMAL, this, 101);
		}

		// Handlers are registered after the windows exist; the confirm button posts
		// SALVAGE_COMPLETE through FUNC_BTN_SALVAGE_COMPLETE.
		RegCommand(ID_BTN_RETRY, new CmdTable(FUNC_BTN_RETRY));
		RegCommand(ID_BTN_FISHING, new CmdTable(FUNC_BTN_FISHING));
		RegCommand(ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE));
		RegCommand(ID_BTN_ABORT_FISHING, new CmdTable(FUNC_BTN_ABORT_FISHING));
		RegCommand(ID_BTN_SALVAGE, new CmdTable(FUNC_BTN_SALVAGE));
		RegCommand(ID_WND_TEXT_NORMAL, new CmdTable(FUNC_WND_TEXT_NORMAL));
		RegCommand(ID_BTN_CONFIRM, new CmdTable(FUNC_BTN_SALVAGE_COMPLETE));

		base.OnCreate();
	}

	/// <summary>
	/// ウィンドウの横幅
	/// </summary>
	/// <returns>The width.</returns>
	public static int CalcWidth() { return 960; }

	/// <summary>
	/// ウィンドウの縦幅
	/// </summary>
	/// <returns>The height.</returns>
	public static int CalcHeight() { return 600; }

	//1秒ごとに更新処理を呼ぶ
	public void UpdateRestTime() {

		DateTime dtStart = m_dtFishingStart;
		DateTime dtNow = MgrGVPlayer.SYSTEM.SERVER_TIME;
		TimeSpan time = dtStart.AddMinutes(10) - dtNow;

		string strMin = time.Minutes.ToString();
		string strSec = time.Seconds.ToString();
		string strMsg = "\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_TIME_LIMIT_DETAIL, strMin, strSec);

		// The label is found by ID every tick because CreateDiscoveryDialog may have destroyed and
		// recreated it.
		WndLbl restage = MgrWnd.Find(ID_MSG_FISHING_REST) as WndLbl;
		if (restage == null) {
			return;
		}
		if (dtNow >= dtStart.AddMinutes(10)) {
			strMsg = "\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_TIME_LIMIT_END);
			restage.SetText(strMsg);
			CancelInvoke("UpdateRestTime");
		}
		restage.SetText(strMsg);
	}

	/// <summary>
	/// サルベージ再開
	/// </summary>
	/// <param name="_type"></param>
	/// <returns></returns>
	protected bool FUNC_BTN_RETRY(int _type, object _param) {
		// Only type 0 is handled. With water below 10 a charge dialog opens and this window stays;
		// otherwise the lock is released, RETRY is posted with the parameter and the window is
		// destroyed.
		if (_type == 0) {
			if (MgrGVPlayer.STATUS.WATER < 10) {
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
				GVChargeVital.Create(null, null, this, strMsg);
				return true;
			}
			MgrWnd.LockDel();
			PostCommand(ID, (int)E_COM.RETRY, GetParam<S_RECV_SEA_SEARCH_DATA>());
			Destroy();
			return true;
		}
		return false;
	}

	/// <summary>
	/// サルベージ
	/// </summary>
	/// <param name="_type"></param>
	/// <returns></returns>
	protected bool FUNC_BTN_SALVAGE(int _type, object _param) {
		// Uses the same water check of 10 as retry before posting SALVAGE.
		if (_type == 0) {
			if (MgrGVPlayer.STATUS.WATER < 10) {
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
				GVChargeVital.Create(null, null, this, strMsg);
				return true;
			}
			MgrWnd.LockDel();
			PostCommand(ID, (int)E_COM.SALVAGE, GetParam<S_RECV_SEA_SEARCH_DATA>());
			Destroy();
			return true;
		}
		return false;
	}

	/// <summary>
	/// 釣り
	/// </summary>
	/// <param name="_type"></param>
	/// <returns></returns>
	protected bool FUNC_BTN_FISHING(int _type, object _param) {
		if (_type == 0) {
			// The resume target is set before the water check, so it stays FISHING even when the
			// charge dialog blocks the action.
			MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = GVWndSeaView.E_RESUME.FISHING;
			if (MgrGVPlayer.STATUS.WATER < 10) {
				string strMsg = MgrGVFix.GetMes(E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT);
				GVChargeVital.Create(null, null, this, strMsg);
				return true;
			}
			MgrWnd.LockDel();
			PostCommand(ID, (int)E_COM.FISHING, GetParam<S_RECV_SEA_SEARCH_DATA>());
			Destroy();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Closing has no water check and always posts CLOSE with the current parameter.
	/// </summary>
	protected bool FUNC_BTN_CLOSE(int _type, object _param) {
		if (_type == 0) {
			MgrWnd.LockDel();
			PostCommand(ID, (int)E_COM.CLOSE, GetParam<S_RECV_SEA_SEARCH_DATA>());
			Destroy();
			return true;
		}
		return false;
	}


	protected bool FUNC_BTN_ABORT_FISHING(int _type, object _param) {
		if (_type == 0) {
			// Aborting sets the resume target back to SEA_SEARCH before posting ABORT_FISHING.
			MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = GVWndSeaView.E_RESUME.SEA_SEARCH;
			MgrWnd.LockDel();
			//釣りやめる
			PostCommand(ID, (int)E_COM.ABORT_FISHING, GetParam<S_RECV_SEA_SEARCH_DATA>());
			Destroy();
			return true;
		}
		return false;
	}

	/// <summary>
	/// 回収OK
	/// </summary>
	/// <param name="_type"></param>
	/// <returns></returns>
	protected bool FUNC_BTN_SALVAGE_COMPLETE(int _type, object _param) {
		// Bound to ID_BTN_CONFIRM, which OnCreate only creates for salvage state 3.
		if (_type == 0) {
			MgrWnd.LockDel();
			PostCommand(ID, (int)E_COM.SALVAGE_COMPLETE, GetParam<S_RECV_SEA_SEARCH_DATA>());
			Destroy();
			return true;
		}
		return false;
	}


	/// <summary>
	/// Picks the layout from the first non-zero field in a fixed order: treasure type, food, lot
	/// point, material, money, blank, then discovery ID with fishing state 0. Example: food 5 and
	/// money 100 give only the food dialog. With none of these set it falls through to the fishing
	/// layout built below.
	/// </summary>
	protected WndBase CreateDiscoveryDialog() {

		S_RECV_SEA_SEARCH_DATA param = GetParam<S_RECV_SEA_SEARCH_DATA>();
		// System data is refreshed first so that SERVER_TIME, used for the countdown, comes from
		// this response.
		MgrGVPlayer.SYSTEM.Init(param.GET_SYSTEM());		//システムデータ更新

		if (0 != param.TREASURE_DETAIL_TREASURE_TYPE) {
			MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = GVWndSeaView.E_RESUME.SALVAGING;
			return CreateTreasureDialog(param);
		} else if (0 != param.TREASURE_DETAIL_FOOD) {
			return CreateMiniDialog(GVWndSeaSearch.E_MINI_TYPE.FOOD, param.TREASURE_DETAIL_FOOD);
		} else if (0 != param.TREASURE_DETAIL_LOT_POINT) {
			return CreateMiniDialog(GVWndSeaSearch.E_MINI_TYPE.NP, param.TREASURE_DETAIL_LOT_POINT);
		} else if (0 != param.TREASURE_DETAIL_MATERIAL) {
			return CreateMiniDialog(GVWndSeaSearch.E_MINI_TYPE.MATERIAL, param.TREASURE_DETAIL_MATERIAL);
		} else if (0 != param.TREASURE_DETAIL_MONEY) {
			return CreateMiniDialog(GVWndSeaSearch.E_MINI_TYPE.MONEY, param.TREASURE_DETAIL_MONEY);
		} else if (0 != param.TREASURE_DETAIL_BLANK) {
			return CreateMiniDialog(GVWndSeaSearch.E_MINI_TYPE.BLANK, 0);
		} else if (0 != param.TREASURE_DETAIL_DICOVERY_ID
			&& 0 == param.TREASURE_DETAIL_FISHING_STATE) {
			MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = GVWndSeaView.E_RESUME.SALVAGING;
			return CreateLargeDialog(param);
		}

		int nPosY = 20;
		int nPosWndX = 226;
		int nPosWndY = 166;
		int nPosCartoonX = 35;
		int nPosCartoonY = 76;
		int nPosTextX = 178;
		int nPosTextY = 80;
		int nPrevPosY = 178;
		int nTextDetailY = 132;
		m_nPrev = 0;
		m_nNext = 0;
		// Removes any result dialog with this ID from an earlier build before the new one is
		// created.
		MgrWnd.FindDestroy(ID_WND_RESULT_PARENT);
		WndBase dlg = MgrWnd.CreateWindow<WndBase>(new InfoWnd(ID_WND_RESULT_PARENT, nPosWndX, nPosWndY,
			CalcTypeWidth(E_DISP_TYPE.FIND_RUIN),
			CalcTypeHeight(E_DISP_TYPE.FIND_RUIN), this));
		dlg.SetParam(E_DISP_TYPE.FIND_RUIN);
		// FISHING is the default resume target for this layout; the COMPLETE case switches it to
		// SEA_SEARCH.
		MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = GVWndSeaView.E_RESUME.FISHING;

		bool isSizeMsg = false;

		int nMsgPosY = 0;
		// DateTime.Parse throws FormatException if the server string cannot be parsed, which would
		// abort the whole build.
		m_dtFishingStart = DateTime.Parse(param.SEA_SEARCH_FISHING_START_DATE);
		string strEnemyName = string.Empty;
		string strMsg = string.Empty;
		string strResult = string.Empty;
		string strMsgTime = string.Empty;
		string strResultBonus = string.Empty;
		string strLengthMsg = string.Empty;
		string strWeightMsg = string.Empty;
		int id = 0;
		int nLimit = 10;
		string strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_AGAIN, nLimit.ToString());
		float fTotalLength = 0;
		float fWeight = 0;
		float fMaxWeight = 0;
		// Length is the maximum scaled by a percent ratio and clamped to the species range.
		// Example: maximum 200 with ratio 50 gives 100. Weight is computed the same way against
		// WEIGHT_MIN and WEIGHT_MAX.
		S_FIX_DISCOVERY fish = MgrGVFix.FindDataDiscovery(param.SEA_SEARCH_FISHING_TARGET_ID);
		if (null != fish) {
			strEnemyName = fish.NAME;				//敵名
			id = fish.IMAGE_ID;
			fTotalLength = (fish.TOTAL_LENGTH_MAX * param.SEA_SEARCH_LENGTH_RATIO) / 100.0f;
			fTotalLength = Mathf.Clamp(fTotalLength, fish.TOTAL_LENGTH_MIN, fish.TOTAL_LENGTH_MAX);
			fMaxWeight = fish.WEIGHT_MAX;
			fWeight = (fMaxWeight * param.SEA_SEARCH_WEIGHT_RATIO) / 100.0f;
			fWeight = Mathf.Clamp(fWeight, fish.WEIGHT_MIN, fMaxWeight);
		} else if (8 == param.TREASURE_DETAIL_FISHING_STATE) {
			fish = MgrGVFix.FindDataDiscovery(param.FISHING_TARGET_ID);
			if (null != fish) {
				strEnemyName = fish.NAME;				//敵名
				id = fish.IMAGE_ID;
			}
		}

		// A catch counts as big when either the length or the weight ratio is 70 or more.
		bool isBigShot = (param.SEA_SEARCH_LENGTH_RATIO >= 70 || param.SEA_SEARCH_WEIGHT_RATIO >= 70) ? true : false;

		//見える文章を
		switch ((E_SEA_SEARCH_FISHING_STATE)param.TREASURE_DETAIL_FISHING_STATE) {
			case E_SEA_SEARCH_FISHING_STATE.DISCOVERED:                   //発見
				nMsgPosY = nPosY;
				m_eStatus = E_SEA_SEARCH_FISHING_STATE.DISCOVERED;
				CreateTextHeader(dlg, E_DISP_TYPE.FIND_RUIN, 103);
				strMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_BASE_HIT_DISCOVERY_01, strEnemyName);	//魚影を見つけた。
				strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_START);		
				DateTime stCreate = DateTime.Parse(param.SEA_SEARCH_FISHING_START_DATE);
				strMsgTime = "\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_TIME_LIMIT_START, 10);
				break;
			case E_SEA_SEARCH_FISHING_STATE.RESTART_CONFIRM:                    //再開
				nMsgPosY = nPosY;
				// Restart confirmation records SEARCH, not a discovered status, so OnCreate shows
				// this dialog directly without the text effect.
				m_eStatus = E_SEA_SEARCH_FISHING_STATE.SEARCH;
				CreateHeader(dlg, E_DISP_TYPE.FISHING);
				strMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_BASE_HIT_DISCOVERY_01, strEnemyName);
				strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_START);
				m_nPrev = Mathf.Max(param.SEA_SEARCH_FISHING_PROGRESS - param.TREASURE_DETAIL_GAIN_PROGRESS, 0);
				m_nNext = Mathf.Min(param.SEA_SEARCH_FISHING_PROGRESS, 100);
				DateTime stStart = DateTime.Parse(param.SEA_SEARCH_FISHING_START_DATE);
				DateTime now = MgrGVPlayer.SYSTEM.SERVER_TIME;
				// The countdown text is computed once here for the first frame; UpdateRestTime
				// takes over each second afterwards.
				TimeSpan time = stStart.AddMinutes(10) - now;
				string strMin = time.Minutes.ToString();
				string strSec = time.Seconds.ToString();
				strMsgTime = "\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_TIME_LIMIT_DETAIL, strMin, strSec);
				break;
			case E_SEA_SEARCH_FISHING_STATE.SEARCH:                     //釣り中
				nMsgPosY = nPosY;
				m_eStatus = E_SEA_SEARCH_FISHING_STATE.SEARCH;
				CreateHeader(dlg, E_DISP_TYPE.FISHING);
				strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_PROGRESS, strEnemyName,
					param.SEA_SEARCH_FISHING_PROGRESS.ToString());
				m_nPrev = Mathf.Max(param.SEA_SEARCH_FISHING_PROGRESS - param.TREASURE_DETAIL_GAIN_PROGRESS, 0);
				m_nNext = Mathf.Min(param.SEA_SEARCH_FISHING_PROGRESS, 100);
				DateTime stStartF = DateTime.Parse(param.SEA_SEARCH_FISHING_START_DATE);
				DateTime nowF = MgrGVPlayer.SYSTEM.SERVER_TIME;
				TimeSpan timeF = stStartF.AddMinutes(10) - nowF;
				string strMinF = timeF.Minutes.ToString();
				string strSecF = timeF.Seconds.ToString();
				strMsgTime = "\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_TIME_LIMIT_DETAIL, strMinF, strSecF);
				break;
			// Time over clears the countdown text, so no timer label or repeating update is
			// created.
			case E_SEA_SEARCH_FISHING_STATE.TIME_OVER:
				nMsgPosY = nPosY;
				m_eStatus = E_SEA_SEARCH_FISHING_STATE.TIME_OVER;
				CreateTextHeader(dlg, E_DISP_TYPE.SEARCH, 51);
				strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FISHIING_ESCAPED, strEnemyName);
				strMsgTime = string.Empty;
				break;

			case E_SEA_SEARCH_FISHING_STATE.COMPLETE:                    //完了
				// The completed message moves down to 4 × 20 = 80.
				nMsgPosY = (nPosY * 4);
				m_eStatus = E_SEA_SEARCH_FISHING_STATE.COMPLETE;
				CreateTextHeader(dlg, E_DISP_TYPE.SEARCH, 101);
				if (isBigShot) {
					strEnemyName += MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_BIG_SHOT_RESULT);
				}
				strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_FINISH, strEnemyName);
				strResult = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_POINT_GET, m_rSeaSearchResult.TREASURE_DETAIL_ADD_SALVAGE_POINT.ToString());
				strMsgTime = string.Empty;
				MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = GVWndSeaView.E_RESUME.SEA_SEARCH;
				strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_RESEARCH_AGAIN, 10);
				isSizeMsg = true;
				strLengthMsg = GetSeaBioTotalLengthSizeString(fTotalLength);
				strWeightMsg = GetSeaBioWeightString(fWeight);
				break;
		}
		// The bonus line appears only while the target is at least 80 and below 100 and the catch
		// is big; a maximum species weight of 100001 or more selects the full text, and anything
		// lower selects the little variant.
		if (m_nNext >= 80 && m_nNext < 100 && isBigShot) {
			strResultBonus = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_BIG_SHOT);
			if (fMaxWeight >= 100001) {
				strResultBonus = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_BIG_SHOT);
			} else {
				strResultBonus = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_BIG_SHOT_LITTLE);
			}
		}

		IWDiscoverySpr cspr = new IWDiscoverySpr(MgrWnd.GetNewWindowID(), id, nPosCartoonX, nPosCartoonY, dlg) {
			PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true)
		};
		GVWndFStill.CreateFunc(cspr);

		int nTextUp = 15;
		int nTextDUp = 20;
		GVWndTextArea.CreateFunc(new InfoWndLbl(strMsg, DefsCol.UI, nPosTextX, nPosTextY, MgrSystem.FS_W16, dlg) {
			PARAM = new GVWPTextArea(nTextUp, -20)
		});

		// The salvage point line sits 48 px under the main message and only exists for the
		// completed case.
		if (strResult != string.Empty) {
			GVWndTextArea.CreateFunc(new InfoWndLbl(strResult, DefsCol.UI_BLUE, nPosTextX, nPosTextY + 48, MgrSystem.FS_W16, dlg) {
				PARAM = new GVWPTextArea(nTextUp, -20)
			});
		}

		// The bonus label replaces any earlier one under the same ID. It blinks with a looping
		// alpha tween whenever the target is 80 or more, which always holds when a bonus text
		// exists.
		InfoWndLbl tdlbl = new InfoWndLbl(ID_MSG_FISHING_SITUATION, strResultBonus, DefsCol.UI_BLUE, nPosTextX, nPosTextY + 118, MgrSystem.FS_W16, dlg);
		if (strResultBonus != string.Empty) {
			MgrWnd.FindDestroy(ID_MSG_FISHING_SITUATION);
			tdlbl.PARAM = new GVWPTextArea(nTextUp, -20);
			WndBase tdwnd = WndLbl.CreateFunc(tdlbl);
			if (m_nNext >= 80) {
				tdwnd.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 0.5f, null, 0.0f);
			}
		}

		// When the record flag is set, the size labels shift right by 72 px to make room for the
		// NEW icon drawn at the base x.
		int nNew = (param.TREASURE_DETAIL_IS_FISHING_DATA_UPDATE > 0) ? 72 : 0;

		MgrWnd.FindDestroy(ID_MSG_FISH_LENGTH);
		MgrWnd.FindDestroy(ID_MSG_FISH_WEIGHT);
		MgrWnd.FindDestroy(ID_MSG_NEW_RECORD);
		string strNewRecordMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_NEW_RECORD);
		InfoWndLbl lengthlbl = new InfoWndLbl(ID_MSG_FISH_LENGTH, strLengthMsg, DefsCol.UI, nPosTextX + nNew, nPosTextY + 72, MgrSystem.FS_W16, dlg);
		InfoWndLbl weightlbl = new InfoWndLbl(ID_MSG_FISH_WEIGHT, strWeightMsg, DefsCol.UI, nPosTextX + nNew, nPosTextY + 96, MgrSystem.FS_W16, dlg);
		// Size labels need both strings, which only the completed case fills.
		if (strLengthMsg != string.Empty && strWeightMsg != string.Empty) {
			lengthlbl.PARAM = new GVWPTextArea(nTextUp, -20);
			weightlbl.PARAM = new GVWPTextArea(nTextUp, -20);
			WndBase lengthwnd = WndLbl.CreateFunc(lengthlbl);
			WndBase weightwnd = WndLbl.CreateFunc(weightlbl);

			MgrWnd.FindDestroy(ID_SPR_NEW);
			if (param.TREASURE_DETAIL_IS_FISHING_DATA_UPDATE > 0) {
				IWIconSpr sprNew = new IWIconSpr(ID_SPR_NEW, (int)E_SYS_ICON.GEN_NEW,
				nPosTextX, nPosTextY + 72, dlg);
				WndBase sprHandleNew = MgrWnd.CreateSpr(sprNew);
				if (lengthwnd != null) {
					// The icon is placed 10 above the length label's z so it draws on top.
					sprHandleNew.SetZ(lengthwnd.GetZ() + 10);
				}
				sprHandleNew.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, 0.2f, 1f, null, 0.0f);
				InfoWndLbl newwndlbl = new InfoWndLbl(ID_MSG_NEW_RECORD, strNewRecordMsg, DefsCol.UI_BLUE, nPosTextX, nPosTextY + 130, MgrSystem.FS_W16, dlg);
				WndBase newwnd = WndLbl.CreateFunc(newwndlbl);
			}
		}
		// The countdown label is built only when a time text exists; the repeating call then
		// starts after one second and repeats every second.
		InfoWndLbl timelbl = new InfoWndLbl(ID_MSG_FISHING_REST, strMsgTime, DefsCol.UI_RED, nPosTextX, nPosTextY + 116, MgrSystem.FS_W16, dlg);
		if (strMsgTime != string.Empty) {
			MgrWnd.FindDestroy(ID_MSG_FISHING_REST);
			timelbl.PARAM = new GVWPTextArea(nTextUp, -20);
			WndBase timewnd = WndLbl.CreateFunc(timelbl);
			InvokeRepeating("UpdateRestTime", 1, 1);
		}

		// Fishing state 3 skips the repeat prompt.
		if (3 != param.TREASURE_DETAIL_FISHING_STATE) {
			InfoWndLbl lbl = new InfoWndLbl(strMsgRepeat, DefsCol.UI, nPrevPosY, nTextDetailY + nMsgPosY, MgrSystem.FS_W16, dlg) {
				PARAM = new GVWPTextArea(nTextUp, -20)
			};
			GVWndTextArea.CreateFunc(lbl);
		}

		// The fear warning is centered horizontally. FISHING falls to the 330 height default, so
		// its y is (330 - 130) / 2 = 100.
		if (isSizeMsg) {
			int nPosTextBaseX = CalcTypeHeight(E_DISP_TYPE.FISHING) - 130;
			nPosTextBaseX = nPosTextBaseX / 2;
			if (param.TREASURE_DETAIL_IS_SEABIO_FEAR > 0) {
				string strControll = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FISHING_CONTROL);
				InfoWndLblC lbl1 = new InfoWndLblC(strControll, DefsCol.UI_RED, 0, nPosTextBaseX, MgrSystem.FS_W16, dlg) {
					PARAM = new GVWPTextArea(nTextDUp, -20)
				};
				GVWndTextArea.CreateFunc(lbl1);
			}
		}
		return dlg;
	}

	/// <summary>
	/// Runs when the skill effect window posts type 23: releases the lock from OnCreate, removes
	/// the effect and shows this window again; it returns false in every case.
	/// </summary>
	protected bool FUNC_PRODUCT_SKILL(int _type, object _param) {
		if (_type == 23) {
			MgrWnd.LockDel();
			MgrWnd.FindDestroy(ID_WND_SKILL_EFF);
			Show();
		}
		return false;
	}

	protected void FUNC_GET_FISHING_REWARD_NOTICE(object _param) {
	}

	/// <summary>
	/// Lengths below 100 are truncated to an integer for the cm text (99.9 shows 99). Larger values
	/// are divided by 100 and shown with one decimal, so 153 becomes 1.5.
	/// </summary>
	public static string GetSeaBioTotalLengthSizeString(float fTotalLength) {
		string strResult = string.Empty;
		if (fTotalLength < 100) {
			int zentyou = (int)fTotalLength;
			strResult = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_HEIGHT_CM, zentyou.ToString());
		} else {
			fTotalLength = fTotalLength / 100;
			strResult = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_HEIGHT, fTotalLength.ToString("F1"));
		}
		return strResult;
	}

	/// <summary>
	/// Values below 1000 are printed as they are. Otherwise the value is divided by 1000 and shown
	/// with one decimal, or as an integer once the quotient reaches 1000. Example: 2500 gives 2.5,
	/// and 1500000 gives 1500.
	/// </summary>
	public static string GetSeaBioWeightString(float fWeight) {
		string strResult = string.Empty;
		if (fWeight < 1000) {
			strResult = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_WEIGHT_G, fWeight.ToString());
		} else {
			fWeight = fWeight / 1000;
			if (fWeight >= 1000) {
				int zentyou = (int)fWeight;
				strResult = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_WEIGHT, zentyou.ToString());
			} else {
				strResult = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_WEIGHT, fWeight.ToString("F1"));
			}
		}
		return strResult;
	}

	/// <summary>
	/// Handles type 23 from the text effect. With a positive skill ID it opens the skill effect and
	/// leaves unlocking and showing to FUNC_PRODUCT_SKILL; otherwise it unlocks and shows at once.
	/// In both paths a positive reward ID then opens the reward modal.
	/// </summary>
	protected bool FUNC_WND_TEXT_NORMAL(int _type, object _param) {
		if (_type == 23) {
			MgrWnd.FindDestroy(ID_WND_TEXT_NORMAL);
			S_RECV_SEA_SEARCH_DATA param = GetParam<S_RECV_SEA_SEARCH_DATA>();
			if (0 < param.SKILL_ID) {
				MgrWnd.FindDestroy(ID_WND_SKILL_EFF);
				int w = GVProductSkillEmit.CalcWidth();
				int h = GVProductSkillEmit.CalcHeight();
				MgrWnd.CreateSubUI<GVProductSkillEmit>(new InfoWnd(ID_WND_SKILL_EFF, 0, 0, w, h, this) {
					PARAM = new GVPPSkillEmit(new S_INFO_UID(param.SKILL_OFFICER_UID), param.SKILL_ID),
					PARAM_SUBUI = new WndParamSubUIC(0, 0, w, h)
				}, 2);
				RegCommand(ID_WND_SKILL_EFF, new CmdTable(FUNC_PRODUCT_SKILL));
			} else {
				MgrWnd.LockDel();
				Show();
			}

			if (m_rSeaSearchResult.TREASURE_DETAIL_FISHING_REWARD_ID > 0) {
				UnityEngine.Debug.Log("param.TREASURE_DETAIL_FISHING_REWARD_ID:" + param.TREASURE_DETAIL_FISHING_REWARD_ID);
				S_FIX_FISHING_TREASURE_TABLE fishing = MgrGVFix.FindDataFishingTreasureTable(param.TREASURE_DETAIL_FISHING_REWARD_ID);
				if (fishing != null) {
					// Only the first entry of the reward arrays is named in the message.
					string strReward = DefsReward.GetRewardNameWithNum(fishing.REWARD_TYPE[0],
						fishing.REWARD_ID[0], fishing.REWARD_NUM[0]);
					string strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_PRESENT)
						+ "\n\n" + strReward;
					WndParamYesNo param_yn = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI);
					param_yn.PLAY_SE_YES = false;
					// A positive priority adds a font effect 10 above this window's z and plays
					// the good sound effect.
					if (fishing.PRIORITY > 0) {
						InfoWnd wi = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, this);
						wi.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT);
						wi.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
						wi.Z = GetZ() + 10;
						MgrWnd.CreateWindow<GVWnd2DEffect>(wi);
						MgrGVSE.Play(E_SE.GOOD);
					}

					int w = GVWndFishingReward.CalcWidth();
					int h = GVWndFishingReward.CalcHeight();
					// Centers the modal on the 960 by 600 screen with a 26 px downward shift; for
					// example, a 400 by 300 modal lands at 280, 176.
					int nx = 480 - w / 2;
					int ny = 300 - h / 2 + 26;
					WndBase cSub = MgrWnd.CreateModal<GVWndFishingReward>(new InfoWnd(ID_WND_FISHING_REWARD, nx, ny, w, h, this) {
						ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND, PARAM = param,
						PARAM_SUBUI = new WndParamSubUIC(0, 0, 960, 600)
					});
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Rebuilds the percentage label from m_nPrev under the progress container, which is looked up
	/// by ID; Update calls this on every animation step.
	/// </summary>
	protected void UpdateProgressMessage() {
		MgrWnd.FindDestroy(ID_LBL_PROGRESS);
		WndBase cProg = MgrWnd.Find(ID_WND_PROGRESS);
		MgrWnd.CreateLbl(new InfoWndLbl(ID_LBL_PROGRESS, string.Format("{0}%", m_nPrev), DefsCol.UI, ICON_POS_X + 295, 0, MgrSystem.FS_W16, cProg));
	}

	/// <summary>
	/// If the treasure map detail is missing, an empty dialog is returned and the salvage status
	/// stays INVALID, so OnCreate neither hides the window nor plays the text effect.
	/// </summary>
	protected WndBase CreateTreasureDialog(S_RECV_SEA_SEARCH_DATA param) {
		int nPosY = 16;
		int nPosWndX = 226;
		int nPosWndY = 166;
		int nCartoonX = 35;
		int nCartoonY = 76;
		int nTextX = 178;
		int nTextY = 80;
		int nPrevPosY = 178;
		int nTextDetailY = 167;
		WndBase dlg = MgrWnd.CreateWindow<WndBase>(new InfoWnd(nPosWndX, nPosWndY,
			CalcTypeWidth(E_DISP_TYPE.SALVAGE),
			CalcTypeHeight(E_DISP_TYPE.SALVAGE), this));
		// The dialog is sized as SALVAGE but records FIND_RUIN; both are 511 wide, so button
		// centering in OnCreate matches.
		dlg.SetParam(E_DISP_TYPE.FIND_RUIN);
		string strMsg = string.Empty;
		int id = 5308;

		int nTreasureID = param.TREASURE_DETAIL_TARGET_TREASURE_MAP_ID;
		S_INFO_TREASURE_MAP treasureInfo = new S_INFO_TREASURE_MAP().GetTreausreMapDetail(nTreasureID);
		if (treasureInfo == null) {
			return dlg;
		}
		string strMsgAgain = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FINISH_WARNING_2);
		switch ((E_SEA_SEARCH_TREASURE_KIND)treasureInfo.TREASURE_MAP_TREASURE_KIND) {
			case E_SEA_SEARCH_TREASURE_KIND.SMALL_SHIP:
			case E_SEA_SEARCH_TREASURE_KIND.MIDDLE_SHIP:
			case E_SEA_SEARCH_TREASURE_KIND.LARGE_SHIP:
				strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TRESURE_SHIP);
				id = 5172;
				break;
			case E_SEA_SEARCH_TREASURE_KIND.FAMOUS_SHIP:
				// An empty famous ship name falls back to the generic ship text.
				strMsg = MgrGVFix.GetArrayTreasureUnlockBonus().GetFamousShipName(nTreasureID);
				if (strMsg == string.Empty) {
					strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TRESURE_SHIP);
				}
				id = 5172;
				break;
			case E_SEA_SEARCH_TREASURE_KIND.SMALL_TREASURE_BOX:
			case E_SEA_SEARCH_TREASURE_KIND.MIDDLE_TREASURE_BOX:
			case E_SEA_SEARCH_TREASURE_KIND.LARGE_TREASURE_BOX:
				strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_BOX);
				string kaijo = string.Empty;
				// The unlock entry supplies the box name, and its DURABILITY is matched against
				// POWER of items in category 9 to find the unlocking item's name. The first match
				// wins, and with no match the warning text is cleared.
				S_FIX_TREASURE_UNLOCK fix = MgrGVFix.FindDataTreasureUnlock(treasureInfo.TREASURE_MAP_TREASURE_KIND);
				if (fix != null) {
					strMsg = fix.NAME;
					int keyID = fix.DURABILITY;
					kaijo = string.Empty;
					List<S_FIX_ITEM> itemList = MgrGVFix.GetArrayItem().GetItemArrayFromCategory(9);
					foreach (S_FIX_ITEM item in itemList) {
						if (item == null) {
							continue;
						}
						if (item.POWER == keyID) {
							kaijo = item.NAME;
							break;
						}
					}
				}
				strMsgAgain = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FINISH_WARNING_1, new string[] { strMsg, kaijo });
				if (kaijo == string.Empty) {
					//開場アイテムなければ表示しない
					strMsgAgain = string.Empty;
				}
				id = 5308;
				break;
		}
		// Set before the state switch so that a state with no case below still counts as
		// discovered, which makes OnCreate hide the window and play the text effect.
		m_eSalvageStatus = E_SEA_SEARCH_SALVAGE_STATE.DISCOVERED;
		IWDiscoverySpr cspr = new IWDiscoverySpr(MgrWnd.GetNewWindowID(), id, nCartoonX, nCartoonY, dlg) {
			PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true)
		};

		GVWndFStill.CreateFunc(cspr);
		int nPosTextY = 0;
		string strMsgResult = string.Empty;
		string strMsgResultBonus = string.Empty;
		string strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_AGAIN, 10);
		bool isAddMsg = false;
		switch ((E_SEA_SEARCH_SALVAGE_STATE)param.TREASURE_DETAIL_SALVAGE_STATE) {
			case E_SEA_SEARCH_SALVAGE_STATE.DISCOVERED:
				nPosTextY = nPosY;
				m_eSalvageStatus = E_SEA_SEARCH_SALVAGE_STATE.DISCOVERED;
				CreateTextHeader(dlg, E_DISP_TYPE.FIND_RUIN, 103);
				strMsgResult = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_BASE_HIT_DISCOVERY_01, strMsg);
				strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_YESNO, 10);
				break;
			case E_SEA_SEARCH_SALVAGE_STATE.RESTART:
				nPosTextY = nPosY;
				CreateHeader(dlg, E_DISP_TYPE.SALVAGE);
				m_eSalvageStatus = E_SEA_SEARCH_SALVAGE_STATE.RESTART;
				strMsgResult = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_BASE_HIT_DISCOVERY_01, strMsg);
				strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_YESNO, 10);
				m_nPrev = Mathf.Max(treasureInfo.TREASURE_MAP_SALVAGE_PROGRESS - param.TREASURE_DETAIL_SALVAGE_GAIN_PROGRESS, 0);
				m_nNext = Mathf.Min(treasureInfo.TREASURE_MAP_SALVAGE_PROGRESS, 100);
				// Redraws the percentage for the restart start value right away.
				UpdateProgressMessage();
				break;
			case E_SEA_SEARCH_SALVAGE_STATE.SALVAGING:
				nPosTextY = nPosY;
				m_eSalvageStatus = E_SEA_SEARCH_SALVAGE_STATE.SALVAGING;
				CreateHeader(dlg, E_DISP_TYPE.SALVAGE);
				strMsgResult = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_PROGRESS, strMsg, treasureInfo.TREASURE_MAP_SALVAGE_PROGRESS.ToString());
				m_nPrev = Mathf.Max(treasureInfo.TREASURE_MAP_SALVAGE_PROGRESS - param.TREASURE_DETAIL_SALVAGE_GAIN_PROGRESS, 0);
				m_nNext = Mathf.Min(treasureInfo.TREASURE_MAP_SALVAGE_PROGRESS, 100);
				break;
			case E_SEA_SEARCH_SALVAGE_STATE.COMPLETE:
				// The completed text moves down to 4 × 16 = 64.
				nPosTextY = (nPosY * 4);
				strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_RESEARCH_AGAIN, 10);
				m_eSalvageStatus = E_SEA_SEARCH_SALVAGE_STATE.COMPLETE;
				isAddMsg = true;
				CreateTextHeader(dlg, E_DISP_TYPE.SEARCH, 101);
				strMsgResult = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_FINISH, strMsg);
				strMsgResultBonus = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_POINT_GET, m_rSeaSearchResult.TREASURE_DETAIL_ADD_SALVAGE_POINT.ToString());
				MgrGVPlayer.CACHE.SEA_SEARCH_RESUME = GVWndSeaView.E_RESUME.SEA_SEARCH;
				break;
		}
		int nTextUp = 15;
		int nTextDUp = 23;
		InfoWndLbl lblResult = new InfoWndLbl(strMsgResult, DefsCol.UI, nTextX, nTextY, MgrSystem.FS_W16, dlg) {
			PARAM = new GVWPTextArea(nTextUp, -20)
		};
		GVWndTextArea.CreateFunc(lblResult);

		if (strMsgResultBonus != string.Empty) {
			InfoWndLbl lblResultB = new InfoWndLbl(strMsgResultBonus, DefsCol.UI_BLUE, nTextX, nTextY + 48, MgrSystem.FS_W16, dlg) {
				PARAM = new GVWPTextArea(nTextUp, -20)
			};
			GVWndTextArea.CreateFunc(lblResultB);
		}

		// Unfinished salvage shows the repeat prompt at y 167 + 16 = 183. Completion instead shows
		// the red warning centered at (360 - 200) / 2 = 80, which may be empty for a box with no
		// unlocking item.
		if (isAddMsg == false) {
			InfoWndLbl lblDetail = new InfoWndLbl(strMsgRepeat, DefsCol.UI, nPrevPosY, nTextDetailY + nPosTextY, MgrSystem.FS_W16, dlg) {
				PARAM = new GVWPTextArea(nTextUp, -20)
			};
			GVWndTextArea.CreateFunc(lblDetail);
		} else {
			int nPosTextBaseX = CalcTypeHeight(E_DISP_TYPE.SALVAGE) - 200;
			nPosTextBaseX = nPosTextBaseX / 2;
			InfoWndLblC lblDetailAdd = new InfoWndLblC(strMsgAgain, DefsCol.UI_RED, 0, nPosTextBaseX, MgrSystem.FS_W16, dlg) {
				PARAM = new GVWPTextArea(nTextDUp, -20)
			};
			GVWndTextArea.CreateFunc(lblDetailAdd);
		}
		return dlg;
	}

	/// <summary>
	/// Small 451 by 270 dialog for a plain reward or an empty result. It leaves both statuses
	/// INVALID, so OnCreate never hides it behind a text effect.
	/// </summary>
	protected WndBase CreateMiniDialog(E_MINI_TYPE _nType, int nVal) {
		int nPosY = 256;
		int nPosWndX = 176;
		int nPosWndY = 46;
		int nPosCartoonX = 60;
		int nTextX = 128;
		int nTextY = 66;
		int nTextDetailY = 48;
		int nPrevPosY = 161;
		WndBase dlg = MgrWnd.CreateWindow<WndBase>(new InfoWnd(nPosY, nPosWndX,
			CalcTypeWidth(E_DISP_TYPE.NORMAL),
			CalcTypeHeight(E_DISP_TYPE.NORMAL), this));
		dlg.SetParam(E_DISP_TYPE.NORMAL);
		string strMsg = string.Empty;
		string strItem = string.Empty;
		E_SYS_ICON eIcon = E_SYS_ICON.INVALID;

		switch (_nType) {
			case E_MINI_TYPE.NP:
				strItem = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_NAVIGATION_POINT);
				eIcon = E_SYS_ICON.AWARD_NP;
				break;
			case E_MINI_TYPE.FOOD:
				strItem = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_FOOD);
				eIcon = E_SYS_ICON.AWARD_MILE;
				break;
			case E_MINI_TYPE.MONEY:
				strItem = MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_GOLD);
				eIcon = E_SYS_ICON.AWARD_GOLD;
				break;
			case E_MINI_TYPE.MATERIAL:
				strItem = MgrGVFix.GetMes(E_SYS_MES.Info_INFO_SHIP_MATERIALS);
				eIcon = E_SYS_ICON.AWARD_MATERIAL;
				break;
			case E_MINI_TYPE.BLANK:
				eIcon = E_SYS_ICON.AWARD_MATERIAL;
				break;
		}
		if (_nType == E_MINI_TYPE.BLANK) {
			strMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_BASE_INVEST_BLANK);
		} else {
			strMsg = MgrGVFix.GetMes(E_SYS_MES.Adventure_MSG_ADV_BASE_INVEST_HIT, strItem, nVal.ToString());
		}
		// The fake flag is checked before the reward type, so even a blank result uses this
		// branch. It names the chart's terrain when one is found and parents its two centered
		// labels to this window rather than to the dialog.
		if (m_rSeaSearchResult.TREASURE_DETAIL_FAKE_FLAG > 0) {
			CreateHeader(dlg, E_DISP_TYPE.FAKE);
			//ダミーの未発見の宝箱がなければ、海域の場所名を使う
			string strTreasueName = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP);
			S_FIX_CHART rChart = MgrGVFix.FindDataChart(m_rSeaSearchResult.TREASURE_DETAIL_TARGET_CHART_ID);
			if (rChart != null) {
				int nTerrainCategory = rChart.TERRAIN_CATEGORY;
				S_FIX_TREASURE_MAP_TERRAIN_NAME rTerrain = MgrGVFix.FindDataTreasureMapTerrainName(nTerrainCategory);
				if (rTerrain != null) {
					strTreasueName = rTerrain.NAME;
				}
			}
			strMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_RESEARCH_NO_TREASURE, strTreasueName);
			MgrWnd.CreateLbl(new InfoWndLblC(strMsg, DefsCol.UI, 0, -32, MgrSystem.FS_W16, this));
			string lootgetMsg = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE_POINT_GET, m_rSeaSearchResult.TREASURE_DETAIL_ADD_SALVAGE_POINT.ToString());
			MgrWnd.CreateLbl(new InfoWndLblC(lootgetMsg, DefsCol.UI_BLUE, 0, 22, MgrSystem.FS_W16, this));

		} else if (_nType != E_MINI_TYPE.BLANK) {
			CreateHeader(dlg, E_DISP_TYPE.NORMAL);
			// The award icon is drawn on the left, and the reward text follows at 128, 66.
			InfoWnd wi = new IWIconSpr_SP((int)eIcon, nPosWndY, nPosCartoonX, dlg);
			wi.PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true);
			GVWndFStill.CreateFunc(wi);
			MgrWnd.CreateLbl(new InfoWndLbl(strMsg, DefsCol.UI, nTextX, nTextY, MgrSystem.FS_W16, dlg));
		} else {
			//何も見つからなかった場合
			CreateHeader(dlg, E_DISP_TYPE.NORMAL);
			MgrWnd.CreateLbl(new InfoWndLblC(strMsg, DefsCol.UI, 0, -30, MgrSystem.FS_W16, this));
		}

		// Every small variant ends with the same research-again prompt at 48, 161.
		string strMsgRepeat = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_RESEARCH_AGAIN, 10);
		MgrWnd.CreateLbl(new InfoWndLbl(strMsgRepeat, DefsCol.UI, nTextDetailY, nPrevPosY, MgrSystem.FS_W16, dlg));

		return dlg;
	}

	/// <summary>
	/// Discovery layout at 511 by 290. Name and image come from the discovery table, with the trove
	/// text and image 1 as defaults. It records DISCOVERED, so OnCreate hides it behind the text
	/// effect.
	/// </summary>
	protected WndBase CreateLargeDialog(S_RECV_SEA_SEARCH_DATA param) {
		int nPosY = 35;
		int nCartoonY = 76;
		int nTextX = 178;
		int nTextY = 80;
		int nPrevPosY = 178;
		int nTextDetailY = 167;
		WndBase dlg = MgrWnd.CreateWindow<WndBase>(new InfoWnd(226, 166,
			CalcTypeWidth(E_DISP_TYPE.DISCOVERY), //発見するとき
			CalcTypeHeight(E_DISP_TYPE.DISCOVERY), this));
		dlg.SetParam(E_DISP_TYPE.DISCOVERY);
		string strMsg = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_TROVE);
		int cartoonId = 1;
		S_FIX_DISCOVERY fish = MgrGVFix.FindDataDiscovery(param.TREASURE_DETAIL_DICOVERY_ID);
		if (fish != null) {
			strMsg = fish.NAME;
			cartoonId = fish.IMAGE_ID;
		}
		m_eStatus = E_SEA_SEARCH_FISHING_STATE.DISCOVERED;
		CreateTextHeader(dlg, E_DISP_TYPE.DISCOVERY, 103);
		IWDiscoverySpr cspr = new IWDiscoverySpr(MgrWnd.GetNewWindowID(), cartoonId, nPosY, nCartoonY, dlg) {
			PARAM = new GVWPFStill(GVWPFStill.E_FRAME.NONE, true)
		};
		GVWndFStill.CreateFunc(cspr);
		string msg = string.Format(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_RUIN_SEARCH_GET, new string[] { strMsg, string.Empty }), new object[0]);
		InfoWndLbl lbl = new InfoWndLbl(msg, DefsCol.UI, nTextX, nTextY, MgrSystem.FS_W16, dlg) {
			PARAM = new GVWPTextArea(15, -20)
		};
		GVWndTextArea.CreateFunc(lbl);
		// A positive fishing state offers the fishing yes/no prompt; otherwise the fishing-again
		// prompt is shown.
		if (m_rSeaSearchResult.TREASURE_DETAIL_FISHING_STATE > 0) {
			string msgDetail = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_YESNO, 10);
			InfoWndLbl lblDetail2 = new InfoWndLbl(msgDetail, DefsCol.UI, nPrevPosY, nTextDetailY, MgrSystem.FS_W16, dlg) {
				PARAM = new GVWPTextArea(13, -20)
			};
			GVWndTextArea.CreateFunc(lblDetail2);
		} else {
			string msgDetail = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING_AGAIN, 10);
			InfoWndLbl lblDetail = new InfoWndLbl(msgDetail, DefsCol.UI, nPrevPosY, nTextDetailY, MgrSystem.FS_W16, dlg) {
				PARAM = new GVWPTextArea(13, -20)
			};
			GVWndTextArea.CreateFunc(lblDetail);
		}
		return dlg;
	}


	/// <summary>
	/// ヘッダー作成
	/// </summary>
	/// <param name="rParent"></param>
	/// <param name="eType"></param>
	protected void CreateHeader(WndBase rParent, E_DISP_TYPE eType) {
		string strMsg1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TITLE);
		switch (eType) {
			case E_DISP_TYPE.DISCOVERY:
				strMsg1 = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_DISCOVERY);
				break;
			case E_DISP_TYPE.SALVAGE:
				strMsg1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_SALVAGE);
				break;
			case E_DISP_TYPE.FISHING:
				strMsg1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_FISHING);
				break;
			case E_DISP_TYPE.FAKE:
				strMsg1 = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_MAP_REGRET);
				break;
		}
		int nCenterX = CalcTypeWidth(eType) / 2;
		int nPX = MgrSystem.FS_W30;
		nPX = MgrSystem.FS_W26;
		int nXSize = (int)MgrWnd.CalcTextSize(strMsg1, nPX).x;
		MgrWnd.CreateSpr(new IWIconSprR(MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.GEN_WING_R, nCenterX + (nXSize / 2), 20, rParent));
		MgrWnd.CreateLbl(new InfoWndLbl(strMsg1, DefsCol.UI, nCenterX - (nXSize / 2), 14, nPX, rParent));
		MgrWnd.CreateSpr(new IWIconSpr(MgrWnd.GetNewWindowID(), (int)E_SYS_ICON.GEN_WING_L, nCenterX + (nXSize / 2), 20, rParent));
	}

	/// <summary>
	/// The text CG is positioned at half the dialog width minus half its width, at y 5 - height/4.
	/// It is placed one above the highest z, added as a manual child and drawn at half scale.
	/// </summary>
	protected void CreateTextHeader(WndBase rParent, E_DISP_TYPE eType, int nTextCGID) {
		int nYSize = MgrGVAtlas.WidthTextCG(nTextCGID);
		int nYHeight = MgrGVAtlas.HeightTextCG(nTextCGID);
		IWTextCGSpr spr = new IWTextCGSpr(nTextCGID, (CalcTypeWidth(eType) / 2) - nYSize / 2, 5 - nYHeight / 4, rParent);
		spr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		spr.Z = GetHighestZ() + 1;
		WndBase w = MgrWnd.CreateSpr(spr);
		w.SetScale(0.5f);
	}

	/// <summary>
	/// 種類ごとの横幅
	/// </summary>
	/// <param name="_eType"></param>
	/// <returns></returns>
	protected int CalcTypeWidth(E_DISP_TYPE _eType) {
		// NORMAL and FAKE are 451 wide; every other kind, FISHING included, is 511.
		switch (_eType) {
			case E_DISP_TYPE.NORMAL:
			case E_DISP_TYPE.FAKE:
				return 451;
			case E_DISP_TYPE.DISCOVERY:
			case E_DISP_TYPE.SALVAGE:
			case E_DISP_TYPE.FIND_RUIN:
			case E_DISP_TYPE.SEARCH:
				return 511;
		}
		return 511;
	}

	/// <summary>
	/// 種類ごとの縦幅
	/// </summary>
	/// <param name="_eType"></param>
	/// <returns></returns>
	protected int CalcTypeHeight(E_DISP_TYPE _eType) {
		// NORMAL and FAKE are 270 high, DISCOVERY 290 and SALVAGE, FIND_RUIN and SEARCH 360;
		// FISHING has no case and gets 330.
		switch (_eType) {
			case E_DISP_TYPE.NORMAL:
			case E_DISP_TYPE.FAKE:
				return 270;
			case E_DISP_TYPE.DISCOVERY:
				return 290;
			case E_DISP_TYPE.SALVAGE:
			case E_DISP_TYPE.FIND_RUIN:
			case E_DISP_TYPE.SEARCH:
				return 360;
		}
		return 330;
	}
}
