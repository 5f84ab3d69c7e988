/*
 * Runs a lottery screen for two kinds of draw: officer cards (lot types 1 and 2) and ship parts
 * (lot types 3 and 4). OnCreate builds a child list window from the ready data's active lots that
 * match m_eCategory, and registers command handlers and server callbacks. The child window's
 * commands send lottery or retry requests. Each success callback stores the response in
 * m_objLastRecv, refreshes player state and calls OpenLotteryProdcut. That method shows either a
 * single-card product animation or the result modal directly, and the later steps read the stored
 * response back out of m_objLastRecv.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GVWndLot : WndBase
{
		/// <summary>
		/// Lot ID of the last request sent by ExecScout, ExecScoutTutorial or ExecLot. It is later
		/// passed to the result window.
		/// </summary>
		private int m_nLotID = 0;
		/// <summary>
		/// Most recent lottery or retry response. Its concrete type varies, so readers test each
		/// type in turn. Retry requests are copied from it field by field, and the product-end and
		/// keymap-confirm handlers rebuild their results from it.
		/// </summary>
		private object m_objLastRecv = null;
		/// <summary>
		/// Each instance takes a fresh ID at construction. RegCommand routes that window's commands
		/// here, and MgrWnd.Find/FindDestroy locate it by the same ID.
		/// </summary>
		private int ID_CHILD_LOT = MgrWnd.GetNewWindowID ();
		private int ID_BTN_L = MgrWnd.GetNewWindowID ();
		private int ID_BTN_R = MgrWnd.GetNewWindowID ();
		private int ID_WND_CARD_LOTTERY_RESULT = MgrWnd.GetNewWindowID ();
		private int ID_WND_PRODUCT = MgrWnd.GetNewWindowID ();
		/// <summary>
		/// Selects which lots the child list shows. It comes from the window parameter, may be
		/// forced to OFFICER by the tutorial check in OnCreate, and is replaced by SWITCH_TAB
		/// commands.
		/// </summary>
		private E_LOTTERY_CATEGORY m_eCategory = E_LOTTERY_CATEGORY.OFFICER_SP;// 表示切り替え

		public GVWndLot ()
		{
		}

		public void Start ()
		{
				base.Start ();
		}

		public void Update ()
		{
				base.Update ();
		}

		public override void OnCreate ()
		{
				// MakeChild reads m_eCategory, so the category must be copied from the parameter
				// before the child list is built.
				GVWPLot rWP = GetParam<GVWPLot> ();
				m_eCategory = rWP.CATEGORY;
				MakeChild ();

				// Both paging buttons share the same position (-20, 159) and differ only in their
				// button class and the image number passed in. Each pulses up to 1.2 scale in a
				// looping tween.
				int nPosX = -20;
				int nPosY = 159;
				IWBtnBtn btm = new IWBtnBtn (ID_BTN_L, 75, nPosX, nPosY, this);
				WndBase wndPage1 = MgrWnd.CreateBtn (btm);
				wndPage1.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2 (1.2f, 1.2f), 1f);

				nPosX = -20;
				nPosY = 159;
				IWBtnBtnR btm2 = new IWBtnBtnR (ID_BTN_R, 73, nPosX, nPosY, this);
				WndBase wndPage2 = MgrWnd.CreateBtn (btm2);
				wndPage2.SetTweenScale (S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2 (1.2f, 1.2f), 1f);


				// コマンドの登録
				RegCommand (ID_BTN_L, FUNC_BTN_L);
				// The callbacks registered below are the only entry points for server responses on
				// this screen. Each success handler updates m_objLastRecv before opening any
				// result window.
				RegCommand (ID_BTN_R, FUNC_BTN_R);
				RegCommand (ID_CHILD_LOT, FUNC_CHILD_LOT);
				RegCommand (ID_WND_CARD_LOTTERY_RESULT, FUNC_WND_CARD_LOTTERY_RESULT);
				RegCommand (ID_WND_PRODUCT, FUNC_WND_PRODUCT);

				MgrGVProtcol.RegCallBack (E_PROTO.CARD_LOTTERY, CB_CARD_LOT_S, CB_CARD_LOT_F);
				MgrGVProtcol.RegCallBack (E_PROTO.PARTS_LOTTERY, CB_PARTS_LOT_S, CB_PARTS_LOT_F);
				MgrGVProtcol.RegCallBack (E_PROTO.SHOP_READY, CB_SHOP_READY_S);
				// チュートリアル
				MgrGVProtcol.RegCallBack (E_PROTO.CARD_LOTTERY_TUTORIAL, CB_LOT_TUTORIAL_S);
				MgrGVProtcol.RegCallBack (E_PROTO.EXEC_RETRY_CARD_LOTTERY, CB_EXEC_RETRY_SCOUT);
				MgrGVProtcol.RegCallBack (E_PROTO.EXEC_RETRY_PARTS_LOTTERY, CB_EXEC_RETRY_LOT);


				// While the special-scout tutorial is not open, the category is switched to
				// OFFICER after the child was already built with the parameter's category. Setting
				// m_bInvalidate marks the window for refresh.
				if (!TBL_TUTORIAL.IsOpen (TBL_TUTORIAL.E_COM_TBL.SPECIAL_SCOUT)) {
					// 特別採用チュートリアル
					m_eCategory = E_LOTTERY_CATEGORY.OFFICER;
					m_bInvalidate = true;
				}

			
				// Runs after all buttons, commands and callbacks exist, so the base setup sees the
				// finished window.
				base.OnCreate ();
		}

		public override void Rebuild ()
		{
				// Recreates the child list from the current m_eCategory. This is what makes a tab
				// switch or a tutorial category override take visible effect.
				MakeChild ();
				base.Rebuild ();
		}

		public static int CalcWidth ()
		{
				return 891;
		}

		public static int CalcHeight ()
		{
				return 430;
		}

		protected void MakeChild ()
		{
				// With no ready data there is nothing to list, and any existing child window is
				// left as it is.
				GVWPLot rWP = GetParam<GVWPLot> ();
				S_RECV_LOTTERY_READY_DATA rRecv = rWP.RECV;
				if (rRecv == null) {
						return;
				}

				// 表示物選別
				List<S_FIX_BASE> rlistBase = new List<S_FIX_BASE> ();
				GVCPChildLot.E_TYPE eType = GVCPChildLot.E_TYPE.INVALID;
				// Only lots whose category number equals m_eCategory are kept, and IDs with no
				// fixed data entry are skipped. For example, active IDs [10, 11] with categories
				// [OFFICER, PARTS] under OFFICER keep only lot 10. Any category outside these
				// cases leaves eType INVALID with an empty list.
				switch (m_eCategory) {
				case E_LOTTERY_CATEGORY.OFFICER_SP:
				case E_LOTTERY_CATEGORY.OFFICER_CKT:
				case E_LOTTERY_CATEGORY.OFFICER:
				case E_LOTTERY_CATEGORY.EVENT:
						eType = GVCPChildLot.E_TYPE.SCOUT;
						for (int i = 0; i < rRecv.GET_ACTIVE_LOT ().ID.Length; i++) {
								int nID = rRecv.GET_ACTIVE_LOT ().ID [i];
								int nCategory = rRecv.GET_ACTIVE_LOT ().CATEGORY [i];
								if (nCategory != (int)m_eCategory) {
										continue;
								}
								S_FIX_SCOUT_MANAGE rFixScoutManage = MgrGVFix.FindDataScoutManage (nID);
								if (rFixScoutManage == null) {
										continue;
								}
								rlistBase.Add (rFixScoutManage);
						}
						break;
				case E_LOTTERY_CATEGORY.PARTS_SP:
				case E_LOTTERY_CATEGORY.PARTS_CKT:
				case E_LOTTERY_CATEGORY.PARTS:
						eType = GVCPChildLot.E_TYPE.LOT;
						for (int i = 0; i < rRecv.GET_ACTIVE_LOT ().ID.Length; i++) {
								int nID = rRecv.GET_ACTIVE_LOT ().ID [i];
								int nCategory = rRecv.GET_ACTIVE_LOT ().CATEGORY [i];
								if (nCategory != (int)m_eCategory) {
										continue;
								}
								S_FIX_LOT_MANAGE rFixLotMnage = MgrGVFix.FindDataLotManage (nID);
								if (rFixLotMnage == null) {
										continue;
								}
								rlistBase.Add (rFixLotMnage);
						}

						break;
				}

				// 孫
				MgrWnd.FindDestroy (ID_CHILD_LOT);
				int nWindowWidth = GVChildLot.CalcWidth ();
				int nWindowHeight = GVChildLot.CalcHeight ();
				InfoWnd rInfoHistory = new InfoWnd (ID_CHILD_LOT, 0, 0, nWindowWidth, nWindowHeight, this);
				rInfoHistory.PARAM = new GVCPChildLot (eType, m_eCategory, rRecv.EVENT_LOT_POINT, rlistBase);
				// The sub-UI area starts 15 units right and is 50 units wider than the child
				// window's own size.
				rInfoHistory.PARAM_SUBUI = new WndParamSubUI (15, 0, nWindowWidth + 50, nWindowHeight, this, false);

			
				MgrWnd.CreateSubUI<GVChildLot> (rInfoHistory, 2);

		}

		// 勧誘プロダクトを開く
		protected void OpenLotteryProdcut (int _type, int[] _card_id, byte[] _parts_kind, byte[] _flag, byte[] _ur_flag, bool bDelay = true,int[] _DemoCardID = null)
		{
				// Any open modal is closed first, even when there is nothing to show, so a confirm
				// dialog never stays over the result.
				MgrWnd.CloseModal (true);

				if (_card_id == null || _card_id.Length == 0) {
						return;
				}

				// Officer types (1, 2) with exactly one card play the product animation first.
				// Multi-card officer draws and parts types (3, 4) go straight to the result
				// window. Other type values only close the modal and show nothing.
				switch (_type) {
				case 1:
				case 2:
						// 艦隊司令部トラッキング
						MgrGVAdjust.TrackEventScout ((E_LOTTERY_KIND)_type,_card_id);
			
						if (_card_id.Length == 1) {
								// The lock is released in FUNC_WND_PRODUCT when the animation
								// reports PRODUCT_END. That handler then opens the result window
								// from m_objLastRecv, so m_objLastRecv must already hold this
								// response.
								MgrWnd.LockAddMainOnly ();
								MgrWnd.FindDestroy (ID_CHILD_LOT);
								Hide ();
				
				
								int nWindowWidth = GVProductScout.CalcWidth ();
								int nWindowHeight = GVProductScout.CalcHeight ();
								InfoWnd rInfoHistory = new InfoWnd (ID_WND_PRODUCT, 0, 0, nWindowWidth, nWindowHeight, this);
								// Only the first card is passed to the animation, along with the
								// optional demo card IDs that only CB_CARD_LOT_S supplies.
								rInfoHistory.PARAM = new GVPPScout (_card_id [0], (byte)_type, _DemoCardID);
								rInfoHistory.PARAM_SUBUI = new WndParamSubUIC (0, 0, nWindowWidth, nWindowHeight);
				
								MgrWnd.CreateSubUI<GVProductScout> (rInfoHistory, 2);
						} else {
								MgrWnd.FindDestroy (ID_CHILD_LOT);

								Hide ();

								OpenCardLotteryResult (_type, _card_id, _parts_kind, _flag, _ur_flag, bDelay);
						}
						break;
				case 3:
				case 4:
						MgrWnd.FindDestroy (ID_CHILD_LOT);

						Hide ();
						
						// Only type 4, which ExecLot sends for PARTS_SP, is tracked as a lot
						// event.
						if (_type == 4) {
								MgrGVAdjust.TrackEvent (MgrGVAdjust.E_TRACK.LOT);
						}
						OpenCardLotteryResult (_type, _card_id, _parts_kind, _flag, _ur_flag, bDelay);
						break;
				}
		}

		// 結果のウィンドウを開く
		protected void OpenCardLotteryResult (int _type, int[] _card_id, byte[] _parts_type, byte[] _flag, byte[] _ur_flag, bool bDelay = true)
		{
				// Repeats the modal close and empty check because it is also called directly from
				// FUNC_WND_PRODUCT and the retry callbacks.
				MgrWnd.CloseModal (true);

				if (_card_id == null || _card_id.Length == 0) {
						return;
				}

				// 隠す
				Hide ();

			

				// ガチャに必要なパラメータ
				GVWPLotteryResult.E_TYPE eType = GVWPLotteryResult.E_TYPE.PARTS_SINGLE;
				// Picks the result layout from the card count and the lot type. One card of type 1
				// or 2 gives OFFICER_SINGLE, and many cards of type 1 or 2 give OFFICER_MULTI.
				// Parts types map to PARTS_MULTI in both branches.
				if (_card_id.Length == 1) {
						if (_type == 1 || _type == 2)
								eType = GVWPLotteryResult.E_TYPE.OFFICER_SINGLE;
						else
								eType = GVWPLotteryResult.E_TYPE.PARTS_MULTI;
				} else {
						if (_type == 1 || _type == 2)
								eType = GVWPLotteryResult.E_TYPE.OFFICER_MULTI;
						else
								eType = GVWPLotteryResult.E_TYPE.PARTS_MULTI;
				}
		
				int nPosX = 0;
				int nPosY = 0;
				// Multi layouts sit at (19, 35) and single layouts at (130, 69) inside the sub-UI.
				// The window itself is offset by -10 on x.
				switch (eType) {
				case GVWPLotteryResult.E_TYPE.OFFICER_MULTI:
				case GVWPLotteryResult.E_TYPE.PARTS_MULTI:
						
						nPosX = 19;
						nPosY = 35;
						break;
				case GVWPLotteryResult.E_TYPE.OFFICER_SINGLE:
				case GVWPLotteryResult.E_TYPE.PARTS_SINGLE:
						nPosX = 130;
						nPosY = 69;
						break;
				}

				// 孫
				int nWindowWidth = GVWndLotteryResult.CalcWidth (eType);
				int nWindowHeight = GVWndLotteryResult.CalcHeight (eType);
				InfoWnd rInfoWnd = new InfoWnd (ID_WND_CARD_LOTTERY_RESULT, - 10, 0, nWindowWidth, nWindowHeight, this);
				// Retry count and privilege retry price are read from m_objLastRecv. Each success
				// callback stores the response before reaching here so these values belong to this
				// draw.
				var nRetryLeft = GetLastRetryLeft();

				GVWPLotteryResult rWP = new GVWPLotteryResult ();
				GVWPLot rLotWP = GetParam<GVWPLot> ();
				var nChargeGainPt = 0;
				Debug.Log("nChargeGainPt:" + nChargeGainPt);
				// The event flag and event point come from the ready data held in the window
				// parameter, not from the lottery response.
				rWP.SetParam (eType, (E_LOTTERY_KIND)_type,m_nLotID, _card_id, _parts_type, _flag, _ur_flag, rLotWP.CATEGORY == E_LOTTERY_CATEGORY.EVENT, rLotWP.RECV.EVENT_LOT_POINT, nChargeGainPt);
				rWP.SetRetryLeft(nRetryLeft);
				rWP.SetDelay (bDelay);
				rWP.SetPrivilegeRetryPrice(GetLastPrivilegeRetryPrice());
						
				rInfoWnd.PARAM = rWP;
				rInfoWnd.PARAM_SUBUI = new WndParamSubUI (nPosX, nPosY, nWindowWidth, nWindowHeight, null, false);

			
				MgrWnd.CreateModal<GVWndLotteryResult> (rInfoWnd, null, true);

				// The follow-up dialog appears only for a single officer card when no retries
				// remain. If a draw can still be retried, the player is not told about the card's
				// quest yet.
				if(eType == GVWPLotteryResult.E_TYPE.OFFICER_SINGLE
					&& rWP.CARD_LIST.Count == 1
					&& rWP.FLAG_LIST.Count == 1
					&& nRetryLeft == 0)
				{
					// The keymap quest hint takes priority. The history dialog is tried only when
					// the keymap chain fails, and FUNC_CONFIRM_KEYMAP opens the history dialog
					// after the hint is dismissed.
					bool isKeymapQuest = OpenWndOfficerKeymapQuest(_card_id[0], _flag[0], _ur_flag[0]);
					if (!isKeymapQuest) {
						OpenWndOfficerHistory(_card_id[0], _flag[0]);
					}
				}
		}

		/// <summary>
		/// Returns false without a dialog unless the flag is positive and card, officer, card group
		/// and the group's quest 1 all resolve in fixed data. Returns true once a dialog is
		/// created.
		/// </summary>
		protected bool OpenWndOfficerHistory(int nCardID, byte byFlag)
		{
			if(byFlag <= 0)
				return false;

			var fixCard = MgrGVFix.FindDataCard(nCardID);
			if(fixCard == null)
				return false;

			var fixOfficer = MgrGVFix.FindDataOfficer(fixCard.OFFICER_ID);
			if(fixOfficer == null)
				return false;

			var fixCardGroup = MgrGVFix.FindDataCardGroup(fixCard.GROUP_ID);
			if(fixCardGroup == null)
				return false;

			var fixQuest = MgrGVFix.FindDataQuest(fixCardGroup.GetQuestID(1));
			if(fixQuest == null)
				return false;

			var strMsg = string.Format(MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_HISTORY_OPEN), fixOfficer.NAME_FULL);
			WndParamYesNo wpynTutorialYesNo;
			// When the album tutorial entry is open, the dialog gets a second button leading to
			// CB_HISTORY_QUEST. Otherwise it is a plain confirmation whose only callback does
			// nothing.
			if (TBL_TUTORIAL.IsOpen(TBL_TUTORIAL.E_COM_TBL.ALBUM)) {
				wpynTutorialYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CUSTOM, strMsg, MgrGVFix.GetMes(E_SYS_MES.Train_MSG_AWAKE_BUTTON_003), MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_CONFIRM), DefsCol.UI);
				GVWndYesNo.Create(wpynTutorialYesNo, CB_HISTORY_QUEST, FUNC_CONFIRM_HISTORY, true, true);
			} else {
				wpynTutorialYesNo = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMsg, DefsCol.UI);
				GVWndYesNo.Create(wpynTutorialYesNo , FUNC_CONFIRM_HISTORY, FUNC_CONFIRM_HISTORY,true, true);
			}
			return true;
		}

		/// <summary>
		/// Returns false unless the flag is positive and each lookup succeeds: card, officer,
		/// positive group ID, keymap subject, quest, keymap and sea. Returns true once the hint
		/// dialog is created.
		/// </summary>
		protected bool OpenWndOfficerKeymapQuest(int nCardID, byte byFlag, byte byURFlag)
		{
			if(byFlag <= 0)
				return false;

			var fixCard = MgrGVFix.FindDataCard(nCardID);
			if(fixCard == null)
				return false;

			var fixOfficer = MgrGVFix.FindDataOfficer(fixCard.OFFICER_ID);
			if(fixOfficer == null)
				return false;
			if(fixCard.GROUP_ID <= 0)
				return false;

			var fixKeymapSubject = MgrGVFix.GetArrayKeyMapSubject().FindByOfficerGID(fixCard.GROUP_ID);
			if(fixKeymapSubject == null)
				return false;

			var fixQuest = MgrGVFix.FindDataQuest(fixKeymapSubject.QUEST_ID);
			if(fixQuest == null)
				return false;

			var fixKeyMap = MgrGVFix.FindDataKeyMap(fixKeymapSubject.KEYMAP_ID);
			if(fixKeyMap == null)
				return false;

			var fixSea = MgrGVFix.FindDataSea(fixKeyMap.SEAMAP_ID);
			if(fixSea == null)
				return false;

			var strHintMes = string.Empty;
			// A positive UR flag uses the condition-1 message with rare rank, full name and sea
			// name. Otherwise the message depends on how many required quests have data.
			if(byURFlag > 0){
				strHintMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_1)
				                           , fixCard.GetRareRankStr()
				                           , fixOfficer.NAME_FULL
				                           , fixSea.NAME);
			}else{
				var list = new List<string>();
				// Non-positive IDs and quests with no fixed data are dropped. For example,
				// NEED_QUEST [5, 0, 9] where 9 has no data yields one name and the condition-2
				// message.
				foreach (var nQuestID in fixKeymapSubject.NEED_QUEST) {
					if (nQuestID <= 0)
						continue;

					var fixRequiredQuest = MgrGVFix.FindDataQuest(nQuestID);
					if (fixRequiredQuest == null)
						continue;
					list.Add(fixRequiredQuest.QUEST_NAME);
				}
							
				// Each branch picks the message whose format takes that many quest names, 0 to 3.
				// With more than three names strHintMes stays empty.
				if(list.Count == 0)
				{
					strHintMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_3)
					                           ,fixCard.GetRareRankStr()
					                           ,fixCard.GetName()
					                           ,fixSea.NAME
					                           ,fixKeymapSubject.NEED_POINT);
				}
				else if(list.Count == 1){
					strHintMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_2)
					                           ,fixCard.GetRareRankStr()
					                           ,fixCard.GetName()
					                           ,fixSea.NAME
					                           ,fixKeymapSubject.NEED_POINT
					                           ,list[0]);
				}else if(list.Count == 2){
					strHintMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_4)
					                           ,fixCard.GetRareRankStr()
					                           ,fixCard.GetName()
					                           ,fixSea.NAME
					                           ,fixKeymapSubject.NEED_POINT
					                           ,list[0],list[1]);
				}
				else if(list.Count == 3){
					strHintMes = string.Format(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_CONDITION_5)
					                           ,fixCard.GetRareRankStr()
					                           ,fixCard.GetName()
					                           ,fixSea.NAME
					                           ,fixKeymapSubject.NEED_POINT
					                           ,list[0],list[1],list[2]);
				}
			}

			var dlgParam = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strHintMes, DefsCol.UI);
			// Confirming calls FUNC_CONFIRM_KEYMAP, which follows up with the history dialog for
			// the same card.
			GVWndYesNo.Create(dlgParam , FUNC_CONFIRM_KEYMAP,null, true, true);
			return true;
		}
		
		
		protected void FUNC_CONFIRM_HISTORY(object _param)
		{
		}

		/// <summary>
		/// Takes the first card and new-flag from whichever officer response m_objLastRecv holds:
		/// normal, tutorial or retry, checked in that order. A parts response, or none at all,
		/// opens nothing.
		/// </summary>
		protected void FUNC_CONFIRM_KEYMAP(object _param)
		{
			bool bHasData = false;
			int nCardID = 0;
			byte byNewFlag = 0;
			var lastRecv = m_objLastRecv as S_RECV_CARD_LOTTERY_DATA;
			if(lastRecv != null)
			{
				bHasData = true;
				nCardID = lastRecv.LOT_CARD_ID[0];
				byNewFlag = lastRecv.LOT_NEW_FLAG[0];
			}

			if(!bHasData)
			{
				var lastRecvTutorial = m_objLastRecv as S_RECV_CARD_LOTTERY_TUTORIAL_DATA;
				if(lastRecvTutorial != null)
				{
					bHasData = true;
					nCardID = lastRecvTutorial.LOT_CARD_ID[0];
					byNewFlag = lastRecvTutorial.LOT_NEW_FLAG[0];
				}
			}

			if(!bHasData)
			{
				var lastRecvRetry = m_objLastRecv as S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA;
				if(lastRecvRetry != null)
				{
					bHasData = true;
					nCardID = lastRecvRetry.LOT_CARD_ID[0];
					byNewFlag = lastRecvRetry.LOT_NEW_FLAG[0];
				}
			}

			if(bHasData)
			{
				OpenWndOfficerHistory(nCardID, byNewFlag);
			}
		}

		protected void CB_HISTORY_QUEST(object _param)
		{
			// Registers the success callback immediately before sending, so the matching response
			// reaches this window. The tutorial and normal album requests use different protocols.
			if (TBL_TUTORIAL.IsHistoryTutorial ()) {
				MgrGVProtcol.RegCallBack (E_PROTO.ALBUM_OFFICER_TUTORIAL, CB_ALBUM_TUTO_S);
				MgrGVProtcol.Send (E_PROTO.ALBUM_OFFICER_TUTORIAL, new JSONPack ());
			} else {
				// チュートリアルなし
				MgrGVProtcol.RegCallBack (E_PROTO.ALBUM_OFFICER, CB_ALBUM_S);
				MgrGVProtcol.Send (E_PROTO.ALBUM_OFFICER, new JSONPack ());
			}

		}

		protected bool CB_ALBUM_TUTO_S (E_PROTO _proto, object _param)
		{
			// The tutorial response is re-parsed from the protocol manager's last raw JSON. It is
			// then stored under the normal ALBUM_OFFICER key, so the next scene reads it the same
			// way as the non-tutorial path.
			string strBuf = MgrGVProtcol.Inst.LAST_JSON;
			S_RECV_ALBUM_OFFICER_DATA rRecv = LitJson.JsonMapper.ToObject<S_RECV_ALBUM_OFFICER_DATA> (strBuf);
			MgrGVRecv.SetData (E_PROTO.ALBUM_OFFICER,  rRecv);

			MgrScene.SetNext (20);

			return true;
		}

		protected bool CB_ALBUM_S (E_PROTO _proto, object _param)
		{
			MgrGVRecv.SetData (E_PROTO.ALBUM_OFFICER,  _param);
			MgrScene.SetNext (20);

			return true;
		}

		protected void ChangeLeft ()
		{
				// Does nothing when the child list is absent, for example while it is destroyed
				// during the product animation or result display.
				GVChildLot rLot = MgrWnd.Find (ID_CHILD_LOT) as GVChildLot;
				if (rLot == null) {
						return;
				}
				rLot.ChangeLeft ();
		}

		protected void ChangeRight ()
		{
				GVChildLot rLot = MgrWnd.Find (ID_CHILD_LOT) as GVChildLot;
				if (rLot == null) {
						return;
				}
				rLot.ChangeRight ();
		}

		/// <summary>
		/// Maps the scout category to the request's LOT_TYPE: OFFICER and OFFICER_CKT send 1,
		/// OFFICER_SP sends 2, EVENT sends 1 plus the event ID from the ready data. These values
		/// come back as the response's lot type and drive OpenLotteryProdcut's switch.
		/// </summary>
		protected void ExecScout (S_FIX_SCOUT_MANAGE rFix)
		{
				S_SEND_CARD_LOTTERY_DATA rProto = new S_SEND_CARD_LOTTERY_DATA ();
				switch ((E_LOTTERY_CATEGORY)rFix.CATEGORY) {
				case E_LOTTERY_CATEGORY.OFFICER_CKT:
				case E_LOTTERY_CATEGORY.OFFICER:
						rProto.LOT_TYPE = 1;
						break;
				case E_LOTTERY_CATEGORY.OFFICER_SP:
						rProto.LOT_TYPE = 2;
						break;
				case E_LOTTERY_CATEGORY.EVENT:
						rProto.LOT_TYPE = 1;
					GVWPLot rParam = GetParam<GVWPLot>();
					S_RECV_LOTTERY_READY_DATA rRecv = rParam.RECV;
						rProto.EVENT_ID = rRecv.EVENT_ID;
						break;
				}

				
				rProto.LOT_ID = rFix.ID;
				// Recorded before sending so the result window shows the lot that was requested.
				m_nLotID = rFix.ID;

				MgrGVProtcol.Send (E_PROTO.CARD_LOTTERY, rProto);
		}

		protected void ExecScoutTutorial (S_FIX_SCOUT_MANAGE rFix)
		{
				S_SEND_CARD_LOTTERY_TUTORIAL_DATA rProto = new S_SEND_CARD_LOTTERY_TUTORIAL_DATA ();
				rProto.LOT_TYPE = 1;	//通常採用
				// The tutorial request's LOT_ID is cast to ushort, so IDs above 65535 would wrap.
				rProto.LOT_ID = (ushort)rFix.ID;

				m_nLotID = rFix.ID;

				MgrGVProtcol.Send (E_PROTO.CARD_LOTTERY_TUTORIAL, rProto);
		}

		/// <summary>
		/// PARTS and PARTS_CKT send type 3 and PARTS_SP sends type 4. Any other category leaves
		/// LOT_TYPE at its default.
		/// </summary>
		protected void ExecLot (S_FIX_LOT_MANAGE rFix)
		{
				S_SEND_PARTS_LOTTERY_DATA rProto = new S_SEND_PARTS_LOTTERY_DATA ();
				switch ((E_LOTTERY_CATEGORY)rFix.CATEGORY) {
				case E_LOTTERY_CATEGORY.PARTS_CKT:
						rProto.LOT_TYPE = 3;
						break;
				case E_LOTTERY_CATEGORY.PARTS_SP:
						rProto.LOT_TYPE = 4;
						break;
				case E_LOTTERY_CATEGORY.PARTS:
						rProto.LOT_TYPE = 3;
						break;
				}
				rProto.LOT_ID = (ushort)rFix.ID;
				m_nLotID = rFix.ID;

				

				MgrGVProtcol.Send (E_PROTO.PARTS_LOTTERY, rProto);
		}

		/// <summary>
		/// Checks the response types in a fixed order and returns the first match's LOT_RETRY_LEFT,
		/// or 0 when m_objLastRecv is null or of another type. A 0 here enables the single-officer
		/// follow-up dialogs in OpenCardLotteryResult.
		/// </summary>
		protected int GetLastRetryLeft()
		{
			var result = 0;

			var last = m_objLastRecv as S_RECV_CARD_LOTTERY_DATA;
			if(last != null)
			{
				result = last.LOT_RETRY_LEFT;
				return result;
			}

			var tutorialLast = m_objLastRecv as S_RECV_CARD_LOTTERY_TUTORIAL_DATA;
			if(tutorialLast != null)
			{
				result = tutorialLast.LOT_RETRY_LEFT;
				return result;
			}

			var partsLast = m_objLastRecv as S_RECV_PARTS_LOTTERY_DATA;
			if(partsLast != null)
			{
				result = partsLast.LOT_RETRY_LEFT;
				return result;
			}

			var retryLast = m_objLastRecv as S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA;
			if(retryLast != null)
			{
				result = retryLast.LOT_RETRY_LEFT;
				return result;
			}

			var retryTutorialLast = m_objLastRecv as S_RECV_EXEC_RETRY_PARTS_LOTTERY_DATA;
			if(retryTutorialLast != null)
			{
				result = retryTutorialLast.LOT_RETRY_LEFT;
				return result;
			}
			return result;
		}

		/// <summary>
		/// Only a normal card lottery response carries a privilege retry price. Every other stored
		/// type gives 0.
		/// </summary>
		protected int GetLastPrivilegeRetryPrice()
		{
			var result = 0;
			
			var last = m_objLastRecv as S_RECV_CARD_LOTTERY_DATA;
			if (last != null)
			{
				result = last.PRIVILEGE_RETRY_PRICE;
			}
			
			return result;
		}

		/// <summary>
		/// The left button's command is routed to the child list's ChangeRight, and the right
		/// button's command to ChangeLeft. Other command types are not handled and return false.
		/// </summary>
		protected bool FUNC_BTN_L (int _type, object _param)
		{
				switch (_type) {
				case (int)E_COMMAND_TYPE.COMMAND:
						ChangeRight ();
						return true;
				}

				return false;
		}

		protected bool FUNC_BTN_R (int _type, object _param)
		{
				switch (_type) {
				case (int)E_COMMAND_TYPE.COMMAND:
						ChangeLeft ();
						return true;
				}

				return false;
		}
		

		protected bool FUNC_CHILD_LOT (int _type, object _param)
		{
				switch (_type) {
				case (int)GVChildLot.E_COM.EXEC_SCOUT:
				{
						// Category 1 scouts cost jewels and need a confirmation dialog. Other
						// scout categories run at once, but only if the card count stays within
						// CARD_MAX.
						S_FIX_SCOUT_MANAGE rParam = _param as S_FIX_SCOUT_MANAGE;
						if (rParam.CATEGORY == 1) {			
								// If the price exceeds the total jewels, a dialog offers the shop.
								// Its yes button sends SHOP_READY through CB_LOT_F_YES, and no
								// draw request is sent.
								if (rParam.GetPrice () > MgrGVPlayer.STATUS.JEWEL_TOTAL) {
										string strProgress = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);//ジュエルが不足しています
										GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.CUSTOM_WITH_PAYMENT, strProgress, MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001), MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002), DefsCol.UI), CB_LOT_F_YES, CB_LOT_F_NO, false, true); 
										return true;
								}
				
								string strMessage = string.Empty;
								if (rParam.GET_POINT > 0) {
										strMessage = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO006, rParam.GetPrice ().ToString (), rParam.NAME, rParam.GET_POINT);
								} else {
										strMessage = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO001, rParam.GetPrice ().ToString (), rParam.NAME);
								}
								// Messages with point text are used when GET_POINT is positive.
								// The base message is replaced when cards are already at CARD_MAX,
								// or when GET_NUM more would pass it. For example, with max 100,
								// have 98 and GET_NUM 5, the DO003 or DO008 variant is chosen.
								if (MgrGVPlayer.CARD_LIST.GetNum () >= MgrGVPlayer.STATUS.CARD_MAX) {
										if (rParam.GET_POINT > 0) {
												strMessage = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO007, rParam.GetPrice ().ToString (), rParam.NAME, rParam.GET_POINT);
										} else {
												strMessage = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO002, rParam.GetPrice ().ToString (), rParam.NAME);
										}
								} else if (rParam.GET_NUM + MgrGVPlayer.CARD_LIST.GetNum () > MgrGVPlayer.STATUS.CARD_MAX) {
										if (rParam.GET_POINT > 0) {
												strMessage = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO008, rParam.GetPrice ().ToString (), rParam.NAME, rParam.GET_POINT);
										} else {
												strMessage = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO003, rParam.GetPrice ().ToString (), rParam.NAME);
										}
								}

								// チャージスカウトステーション
								if(MgrGVPlayer.CAMPAIGN_LIST.IsRequireShowScoutCP(rParam.ID)){
									strMessage += MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_PRM_DO009);
								}

								// The scout definition is passed as the dialog's payload, so
								// CB_OFFICER_GACHA_YES receives it as _param.
								GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMessage, DefsCol.UI, rParam), CB_OFFICER_GACHA_YES, null, false, true);
						} else {
								// Over the card limit, the command is swallowed without a message.
								// CheckGachaButtonStatus is where the reason is shown.
								if (rParam.GetNum (true) + MgrGVPlayer.CARD_LIST.GetNum () > MgrGVPlayer.STATUS.CARD_MAX) {
										return true;
								}

								CB_OFFICER_GACHA_YES (rParam);
						}
				}
						break;
				case (int)GVChildLot.E_COM.EXEC_LOT:
				{
						S_FIX_LOT_MANAGE rParam = _param as S_FIX_LOT_MANAGE;
						// Categories 5 and 6 skip confirmation and price, but are blocked when
						// GET_NUM more would exceed either the blueprint or the ship-part stock
						// limit. Other parts categories need enough jewels and a confirmation.
						if (rParam.CATEGORY == 5 || rParam.CATEGORY == 6) {
								// パーツ
								if (rParam.GET_NUM + MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum () > MgrGVPlayer.STATUS.GetMaxBlueprintStock() ||
						    rParam.GET_NUM + MgrGVPlayer.SHIP_PARTS_LIST.Count () > MgrGVPlayer.STATUS.GetMaxShipPartStock()) {
										return true;
								}
						
								CB_PARTS_GACHA_YES (rParam);
						} else {
								if (rParam.GetPrice () > MgrGVPlayer.STATUS.JEWEL_TOTAL) {
										string strProgress = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);//ジュエルが不足しています
										GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.CUSTOM_WITH_PAYMENT, strProgress, MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001), MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002), DefsCol.UI), CB_LOT_F_YES, CB_LOT_F_NO, false, true); 
										return true;
								}
						
								string strMessage = string.Empty;
								if (rParam.GET_POINT > 0) {
										strMessage = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_007, rParam.GetPrice ().ToString (), rParam.NAME, rParam.GET_POINT);
								} else {
										strMessage = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_001, rParam.GetPrice ().ToString (), rParam.NAME);
								}
					
								GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.YN_WITH_PAYMENT, strMessage, DefsCol.UI, rParam), CB_PARTS_GACHA_YES, null, false, true);
						}
				}
						break;
				case (int)GVChildLot.E_COM.SWITCH_TAB:
						// The tab's payload is the new category. The child list is rebuilt from it
						// when the window refreshes.
						m_eCategory = (E_LOTTERY_CATEGORY)_param;
						m_bInvalidate = true;
						break;
				case (int)GVChildLot.E_COM.EXEC_SCOUT_RETRY:
				{
						S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA req = new S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA();

						// The retry request is filled by copying matching fields from the last
						// response. A retry therefore needs a prior lottery response in
						// m_objLastRecv. RETRY_TYPE 1 is sent for the EXEC commands and 2 for the
						// FINISH commands.
						req = Util.Pack2Pack<S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA>(m_objLastRecv, req);
						req.RETRY_TYPE = 1;
						
						MgrGVProtcol.Send(E_PROTO.EXEC_RETRY_CARD_LOTTERY, req);
				}
					break;
				case (int)GVChildLot.E_COM.EXEC_LOT_RETRY:
				{		
						S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA req = new S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA();
						
						req = Util.Pack2Pack<S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA>(m_objLastRecv, req);
						req.RETRY_TYPE = 1;
						
						MgrGVProtcol.Send(E_PROTO.EXEC_RETRY_PARTS_LOTTERY, req);
					
				}
					break;
				case (int)GVChildLot.E_COM.FINISH_SCOUT_RETRY:
				{
						S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA req = new S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA();
						
						req = Util.Pack2Pack<S_SEND_EXEC_RETRY_CARD_LOTTERY_DATA>(m_objLastRecv, req);
						req.RETRY_TYPE = 2;
						
						MgrGVProtcol.Send(E_PROTO.EXEC_RETRY_CARD_LOTTERY, req);
				}
					break;
				case (int)GVChildLot.E_COM.FINISH_LOT_RETRY:
				{
						S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA req = new S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA();
						
						req = Util.Pack2Pack<S_SEND_EXEC_RETRY_PARTS_LOTTERY_DATA>(m_objLastRecv, req);
						req.RETRY_TYPE = 2;
						
						MgrGVProtcol.Send(E_PROTO.EXEC_RETRY_PARTS_LOTTERY, req);
				}
					break;
				}

				// Every command type, handled or not, reports true to the dispatcher.
				return true;
		}

		// OK
		protected void CB_OFFICER_GACHA_YES (object _param)
		{

				S_FIX_SCOUT_MANAGE rParam = _param as S_FIX_SCOUT_MANAGE;

				// While the lottery tutorial is active, the tutorial protocol is used, and its
				// response arrives in CB_LOT_TUTORIAL_S instead of CB_CARD_LOT_S.
				if (TBL_TUTORIAL.IsLotteryTutorial ()) {
						// チュートリアル
						ExecScoutTutorial (rParam);
				} else {
						// 実行
						ExecScout (rParam);
				}
		}

		protected void CB_PARTS_GACHA_YES (object _param)
		{
				S_FIX_LOT_MANAGE rParam = _param as S_FIX_LOT_MANAGE;

				// 実行
				ExecLot (rParam);
		}

		protected bool CB_EXEC_RETRY_SCOUT(E_PROTO eProto, object rParam)
		{
			var recvData = rParam as S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA;
			// A response of another type is ignored but still reported as handled.
			if(recvData == null)
				return true;

			m_objLastRecv = recvData;

			MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
			MgrGVPlayer.CARD_LIST.SetNum(recvData.CARD_NUM);
			MgrGVPlayer.ITEM_LIST.Init(recvData.GET_ITEM());
			MgrGVPlayer.PAYMENT.InitSale(
				recvData.SCOUT_SALE
				, recvData.SCOUT_SALE_PRICE
				, recvData.LOT_SALE
				, recvData.LOT_SALE_PRICE
				, recvData.PRIVILEGE_SCOUT
				, recvData.PRIVILEGE_SCOUT_PRICE);

			GVWndPlayerStatus.NotifyUpdate();
			// RETRY_TYPE 1 shows the draw again, with the product animation for a single officer
			// card. RETRY_TYPE 2 opens the result window directly with no delay. Other values only
			// update state.
			switch(recvData.RETRY_TYPE)
			{
			case 1:
				OpenLotteryProdcut(
					recvData.LOT_TYPE, recvData.LOT_CARD_ID, recvData.LOT_PARTS_KIND
					, recvData.LOT_NEW_FLAG, recvData.LOT_UR_FLAG);
				break;
			case 2:
				OpenCardLotteryResult(
					recvData.LOT_TYPE, recvData.LOT_CARD_ID, recvData.LOT_PARTS_KIND
					, recvData.LOT_NEW_FLAG, recvData.LOT_UR_FLAG, false);
					break;
			}
					
			return true;
		}
		
		protected bool CB_EXEC_RETRY_LOT(E_PROTO eProto, object rParam)
		{
			var recvData = rParam as S_RECV_EXEC_RETRY_PARTS_LOTTERY_DATA;
			if(recvData == null)
				return true;

			m_objLastRecv = recvData;
			
			MgrGVPlayer.STATUS.Init(recvData.GET_PLAYER());
			MgrGVPlayer.SHIP_BLUEPRINT_LIST.SetNum(recvData.BLUEPRINTS_NUM);
			MgrGVPlayer.SHIP_PARTS_LIST.SetNum(recvData.SHIP_PARTS_NUM);
			MgrGVPlayer.ITEM_LIST.Init(recvData.GET_ITEM());

			// Parts responses carry no privilege scout data, so empty arrays are passed in those
			// two sale slots.
			var ptSale = new int[0];
			var ptSalePrice = new int[0];
			MgrGVPlayer.PAYMENT.InitSale(
				recvData.SCOUT_SALE
				, recvData.SCOUT_SALE_PRICE
				, recvData.LOT_SALE
				, recvData.LOT_SALE_PRICE
				, ptSale
				, ptSalePrice);

			GVWndPlayerStatus.NotifyUpdate();
			// Unlike the scout retry, both retry types go through OpenLotteryProdcut. For parts
			// types that still ends in the result window, and RETRY_TYPE 2 only turns the delay
			// off.
			switch(recvData.RETRY_TYPE)
			{
			case 1:
				OpenLotteryProdcut(
					recvData.LOT_TYPE, recvData.LOT_CARD_ID, recvData.LOT_PARTS_KIND
					, recvData.LOT_NEW_FLAG, recvData.LOT_UR_FLAG);
				break;
			case 2:
				OpenLotteryProdcut(
					recvData.LOT_TYPE, recvData.LOT_CARD_ID, recvData.LOT_PARTS_KIND
					, recvData.LOT_NEW_FLAG, recvData.LOT_UR_FLAG, false);
				break;
			}
			
			return true;
		}

		protected bool FUNC_WND_PRODUCT (int _type, object _param)
		{
				switch (_type) {
				case (int)GVProductBase.E_COM.PRODUCT_END:
				{
						// Destroying the animation and releasing the main-only lock undoes what
						// OpenLotteryProdcut set up for a single-officer draw.
						MgrWnd.FindDestroy (ID_WND_PRODUCT);
						MgrWnd.LockDelMainOnly ();
			
			
						// The result is rebuilt from the stored response. Normal, tutorial and
						// retry card responses are tried in that order, and if none matches the
						// animation simply ends.
						S_RECV_CARD_LOTTERY_DATA rRecv = m_objLastRecv as S_RECV_CARD_LOTTERY_DATA;
						if(rRecv != null)
						{
							OpenCardLotteryResult (rRecv.LOT_TYPE, rRecv.LOT_CARD_ID, rRecv.LOT_PARTS_KIND, rRecv.LOT_NEW_FLAG, rRecv.LOT_UR_FLAG, true);
							return true;
						}
						
						S_RECV_CARD_LOTTERY_TUTORIAL_DATA rTutorialRecv = m_objLastRecv as S_RECV_CARD_LOTTERY_TUTORIAL_DATA;
						if(rTutorialRecv != null)
						{
								OpenCardLotteryResult (rTutorialRecv.LOT_TYPE, rTutorialRecv.LOT_CARD_ID, rTutorialRecv.LOT_PARTS_KIND, rTutorialRecv.LOT_NEW_FLAG, rTutorialRecv.LOT_UR_FLAG, true);
								return true;
						}

						var rRetryRecv = m_objLastRecv as S_RECV_EXEC_RETRY_CARD_LOTTERY_DATA;
						if(rRetryRecv != null)
						{
								OpenCardLotteryResult (rRetryRecv.LOT_TYPE, rRetryRecv.LOT_CARD_ID, rRetryRecv.LOT_PARTS_KIND, rRetryRecv.LOT_NEW_FLAG, rRetryRecv.LOT_UR_FLAG, true);
								return true;
						}
						
					return false;
				}
		
				}

				return false;
		}

		protected bool FUNC_WND_CARD_LOTTERY_RESULT (int _type, object _param)
		{
				switch (_type) {
				// Closing the result returns to this window and refreshes it. If a quest scenario
				// is active, control moves on to it.
				case (int)GVWndLotteryResult.E_COM.CLOSE:
						
						MgrWnd.CloseModal (true);
						m_bInvalidate = true;
						Show();

						if(MgrGVQuest.GetActiveScenario() != null)
						{
							MgrGVQuest.MoveToScenario();
						}
						return true;
				// Commands from the result window other than CLOSE, such as retry requests, are
				// handled exactly as if the child list had sent them.
				default:
						// 親の子の処理について透過する
					FUNC_CHILD_LOT(_type,_param);
						break;
				}

				return false;
		}

		protected bool CB_CARD_LOT_S (E_PROTO _proto, object _param)
		{
				S_RECV_CARD_LOTTERY_DATA rRecv = _param as S_RECV_CARD_LOTTERY_DATA;
				// An empty card list is logged and dropped before m_objLastRecv is touched, so the
				// previous response stays stored.
				if (rRecv.LOT_CARD_ID.Length == 0) {
						Debug.LogError ("ガチャ結果が不正");
						return true;
				}
				m_objLastRecv = rRecv;
		
				// プレゼントBOXが満タンになれる可能性がなくなった場合は、通知する
				if (MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PLAYER_NOTICE_PRESENT_NUM) {
						GVWndPresentAdd.Create (false);
				}
		
				MgrGVPlayer.STATUS.Init (rRecv.GET_PLAYER ());
				MgrGVPlayer.CARD_LIST.SetNum (rRecv.CARD_NUM);
				MgrGVPlayer.ITEM_LIST.Init (rRecv.GET_ITEM ());
				MgrGVPlayer.PAYMENT.InitSale (rRecv.SCOUT_SALE, rRecv.SCOUT_SALE_PRICE, rRecv.LOT_SALE, rRecv.LOT_SALE_PRICE, rRecv.PRIVILEGE_SCOUT, rRecv.PRIVILEGE_SCOUT_PRICE);
				MgrGVPlayer.CAMPAIGN_LIST.Init(rRecv.GET_TOOLCAMPAIGN());

				// Only the first event in the player's event list receives the new event lot
				// point.
				if (rRecv.EVENT_ID != 0) {
						S_INFO_EVENT rInfoEvent = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent ();
						if (rInfoEvent != null) {
								rInfoEvent.EVENT_LOT_POINT = rRecv.EVENT_LOT_POINT;
						}
				}
		
				GVWndPlayerStatus.NotifyUpdate ();

				MgrGVPlayer.CHARGE_SCOUT.Init(rRecv.GET_CHARGE_SCOUT());
				

				// Called last, after all player data is refreshed. Only this path passes the demo
				// card IDs.
				OpenLotteryProdcut (rRecv.LOT_TYPE, rRecv.LOT_CARD_ID, rRecv.LOT_PARTS_KIND, rRecv.LOT_NEW_FLAG, rRecv.LOT_UR_FLAG,true,rRecv.DEMO_CARD_ID);
				return true;
		}

		protected bool CB_CARD_LOT_F (E_PROTO _proto, object _param)
		{
				S_RECV_CARD_LOTTERY_DATA rRecv = _param as S_RECV_CARD_LOTTERY_DATA;
				// Only result code 6 gets a response here, a dialog offering the jewel shop. Other
				// failure codes are ignored.
				if (rRecv.PROTO_RESULT == 6)//R_NATIVE
				{
					// ジュエル不足
					string strProgress = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);//ジュエルが不足しています
					GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.CUSTOM, strProgress,MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001), MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_002), DefsCol.UI), CB_LOT_F_YES, CB_LOT_F_NO, false, true); 
				}
		
				return true;
		}
		protected bool CB_PARTS_LOT_S (E_PROTO _proto, object _param)
		{
				S_RECV_PARTS_LOTTERY_DATA rRecv = _param as S_RECV_PARTS_LOTTERY_DATA;
				if (rRecv.LOT_CARD_ID.Length == 0) {
						Debug.LogError ("ガチャ結果が不正");
						return true;
				}
				m_objLastRecv = rRecv;

				if (MgrGVPlayer.STATUS.PRESENT_NUM < rRecv.PLAYER_NOTICE_PRESENT_NUM) {
						GVWndPresentAdd.Create (false);
				}
				MgrGVPlayer.STATUS.Init (rRecv.GET_PLAYER ());
				MgrGVPlayer.SHIP_BLUEPRINT_LIST.SetNum (rRecv.BLUEPRINTS_NUM);
				MgrGVPlayer.SHIP_PARTS_LIST.SetNum (rRecv.SHIP_PARTS_NUM);
				MgrGVPlayer.ITEM_LIST.Init (rRecv.GET_ITEM ());
				int[] ptSale = new int[0];
				int[] ptSalePrice = new int[0];
				MgrGVPlayer.PAYMENT.InitSale (rRecv.SCOUT_SALE, rRecv.SCOUT_SALE_PRICE, rRecv.LOT_SALE, rRecv.LOT_SALE_PRICE, ptSale, ptSalePrice);
		
				GVWndPlayerStatus.NotifyUpdate ();
		
				OpenLotteryProdcut (rRecv.LOT_TYPE, rRecv.LOT_CARD_ID, rRecv.LOT_PARTS_KIND, rRecv.LOT_NEW_FLAG, rRecv.LOT_UR_FLAG);
		
				return true;
		}
		protected bool CB_PARTS_LOT_F (E_PROTO _proto, object _param)
		{
				S_RECV_PARTS_LOTTERY_DATA rRecv = _param as S_RECV_PARTS_LOTTERY_DATA;
				if (rRecv.PROTO_RESULT == 6)
					//R_NATIVE
				{
					// ジュエル不足
					string strProgress = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES004);//ジュエルが不足しています
					// Same as the card failure dialog, except the second button uses the parts
					// text.
					GVWndYesNo.Create (new WndParamYesNo (WndParamYesNo.E_TYPE.CUSTOM, strProgress,MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_BTN_001), MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_BTN_002), DefsCol.UI), CB_LOT_F_YES, CB_LOT_F_NO, false, true); 
				}
		
				return true;
		}

		protected void CB_LOT_F_YES (object _param)
		{
				// The shop-ready response arrives in CB_SHOP_READY_S, which refreshes payment data
				// and changes scene.
				MgrGVProtcol.Send (E_PROTO.SHOP_READY, new JSONPack ());
		}

		protected void CB_LOT_F_NO (object _param)
		{
				// Acts only if the result window is open, and then does what the result window's
				// CLOSE command does. Otherwise declining leaves the screen as it is.
				if (MgrWnd.Find (ID_WND_CARD_LOTTERY_RESULT)) {
						MgrWnd.CloseModal (true);
						m_bInvalidate = true;
						Show ();

						if(MgrGVQuest.GetActiveScenario() != null)
						{
							MgrGVQuest.MoveToScenario();
						}
				}

		}

		protected bool CB_LOT_TUTORIAL_S (E_PROTO _proto, object _param)
		{
				// 勧誘結果
				S_RECV_CARD_LOTTERY_TUTORIAL_DATA rRecv = _param as S_RECV_CARD_LOTTERY_TUTORIAL_DATA;
				if (rRecv.LOT_CARD_ID.Length == 0) {
						Debug.LogError ("ガチャ結果が不正");
						return true;
				}
				// Unlike the other success callbacks, the result flow starts before the player
				// data is refreshed. m_objLastRecv is still set first because the result window
				// reads it.
				MgrGVPlayer.QUEST_LIST.Init (rRecv.GET_QUEST (),false);
				m_objLastRecv = rRecv;
				// ガチャ
				OpenLotteryProdcut (rRecv.LOT_TYPE, rRecv.LOT_CARD_ID, rRecv.LOT_PARTS_KIND, rRecv.LOT_NEW_FLAG, rRecv.LOT_UR_FLAG);
		
				// プレイヤー
				MgrGVPlayer.STATUS.Init (rRecv.GET_PLAYER ());
				MgrGVPlayer.FLEET.Init (rRecv.GET_FLEET ());	//艦隊編成状況
				MgrGVPlayer.CARD_LIST.Init (rRecv.GET_CARD ());
				MgrGVPlayer.ITEM_LIST.Init (rRecv.GET_ITEM ());
		
				GVWndPlayerStatus.NotifyUpdate ();
		
				return true;
		}
		// プレイヤーステータス
		protected bool CB_SHOP_READY_S (E_PROTO _proto, object _param)
		{
				S_RECV_SHOP_READY_DATA rRecv = _param as S_RECV_SHOP_READY_DATA;
				MgrGVPlayer.PAYMENT.Init (rRecv.LIMIT_FEE, rRecv.MONTH_FEE, rRecv.PORTAL_POINT, rRecv.SALE_ID, rRecv.JEWELPACK_REMAIN_DAYS, rRecv.JEWPACK_STATUS, rRecv.JEWPACK_TYPE);
				// ジュエル調整
				MgrGVPlayer.STATUS.SetJewel (rRecv.JEWEL_FREE, rRecv.JEWEL_PURCHASED);
				// Cleared before Init so the item list holds only the IDs in this response, with
				// no stale entries.
				MgrGVPlayer.ITEM_LIST.Clear ();
				MgrGVPlayer.ITEM_LIST.Init (rRecv.ITEM_ID, rRecv.ITEM_NUM);
				MgrGVPlayer.SYSTEM.Init (rRecv.GET_SYSTEM ());

				MgrGVPlayer.PAYMENT.InitJewel (rRecv.GET_JEWEL_SHOP ());
				MgrGVPlayer.PAYMENT.InitLimitItem (rRecv.LIMIT_ITEM_LIST, rRecv.LIMIT_ITEM_COUNT);
				MgrGVPlayer.CAMPAIGN_LIST.Init(rRecv.GET_TOOLCAMPAIGN());
				MgrGVPlayer.ACCOUNT.Init(rRecv.GET_ACCOUNT());

				GVWndPlayerStatus.NotifyUpdate ();

				MgrScene.SetNext (22);
		
				return true;
		}
		/// <summary>
		/// Only ever lowers bEnable to false, except for OFFICER_CKT, which sets it to false and
		/// back to true when enough items exist. Callers must set both ref values before calling.
		/// The outer switch uses the requested category, but the checks follow the category stored
		/// in the fixed data.
		/// </summary>
		public static void CheckGachaButtonStatus (E_LOTTERY_CATEGORY _category, int _nLotID, ref bool bEnable, ref string strHintMes, int nEventLotPoint = 0)
		{
				switch (_category) {
				case E_LOTTERY_CATEGORY.OFFICER_SP:
				case E_LOTTERY_CATEGORY.OFFICER_CKT:
				case E_LOTTERY_CATEGORY.OFFICER:
				case E_LOTTERY_CATEGORY.EVENT:
				{
						S_FIX_SCOUT_MANAGE rFixScoutManage = MgrGVFix.FindDataScoutManage (_nLotID);
						switch ((E_LOTTERY_CATEGORY)rFixScoutManage.CATEGORY) {
						case E_LOTTERY_CATEGORY.OFFICER_SP:
								break;
						case E_LOTTERY_CATEGORY.OFFICER:
								// A free OFFICER scout fails only when the free lot is unavailable
								// and lottery points are below VARIOUS_NUM.
								if (rFixScoutManage.IsFree ()) {
										if (!MgrGVPlayer.STATUS.IsEnableFreeLot ()) {
												// 消費行動力が足りない
												if (MgrGVPlayer.STATUS.LOTTERY_POINT < rFixScoutManage.VARIOUS_NUM) {
														strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES001);//行動力が足りません
														bEnable = false;
												}
										}
								} else {
										if (MgrGVPlayer.STATUS.LOTTERY_POINT < rFixScoutManage.GetPrice ()) {
												// 購入時の行動力が足りない
												strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES001);//行動力が足りません
												bEnable = false;
										}
						
										// 行動力消費計算
										int nUse = ((2 * rFixScoutManage.VARIOUS_NUM) / rFixScoutManage.GET_NUM);
										if (MgrGVPlayer.STATUS.LOTTERY_POINT < nUse) {
												bEnable = false;
										}
								}
								break;
						case E_LOTTERY_CATEGORY.OFFICER_CKT:
								bEnable = false;
								E_SYS_MES textMsgID = E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES010;
								strHintMes = MgrGVFix.GetMes (textMsgID);

								// Disabled by default. It is enabled only when the item exists
								// with item category 4 and the player holds at least VARIOUS_NUM
								// of it. The hint then shows the item name followed by the count.
								S_FIX_ITEM rFix_item = MgrGVFix.FindDataItem (rFixScoutManage.ITEM_ID);
								if (rFix_item != null && rFix_item.CATEGORY == 4) {
			

										int itemCount = MgrGVPlayer.ITEM_LIST.GetItemCount (rFixScoutManage.ITEM_ID);
										if (itemCount < rFixScoutManage.VARIOUS_NUM) {
												break;
										}

										bEnable = true;
										strHintMes = rFix_item.NAME;
										strHintMes += MgrGVFix.GetMes (E_SYS_MES.Others_MSG_OTHERS_SHEETS, itemCount);
								}
								break;
						case E_LOTTERY_CATEGORY.EVENT:
								if (nEventLotPoint < rFixScoutManage.VARIOUS_NUM) {
										strHintMes = MgrGVFix.GetMes (E_SYS_MES.Event_MSG_EVENT_EVDSPN_NGMES_01);//スカウトポイントが足りません
										bEnable = false;
								}
								break;
						}
			
						// カード所持数上限
						int nHaveNum = MgrGVPlayer.CARD_LIST.GetNum ();
						int nAddNum = rFixScoutManage.GetNum (true);
						int nMaxNum = MgrGVPlayer.STATUS.CARD_MAX;
						int nMaxNumSP = 200;
						int nPresentNum = MgrGVPlayer.STATUS.PRESENT_NUM;
						// When the draw would pass CARD_MAX, non-category-1 scouts are disabled.
						// Category 1 scouts may still overflow into the present box up to 200
						// entries. For example, with max 100, have 100 and 197 presents, adding 5
						// gives 202, which is over 200, so the button is disabled.
						if (nAddNum + nHaveNum > nMaxNum) {
								// 上限オーバー
								if (rFixScoutManage.CATEGORY != 1) {
										bEnable = false;
										if (nHaveNum >= nMaxNum) {
												strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES002);//提督業務オーバー
										} else {
												strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES003);//手持ち上限
										}
								} else {
										// 追加時
										if (nHaveNum >= nMaxNum) {
												// 超過中の場合
												if (nPresentNum >= nMaxNumSP) {
														bEnable = false;
														strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES008_SP);//エラー
														// Returns at once so none of the later hint
														// assignments can replace this message.
														return;
												}
						
												if (nPresentNum + nAddNum > nMaxNumSP) {
														bEnable = false;
														strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES009_SP);//エラー
														return;
												}
						
												// The button stays enabled here, and the hint warns
												// that the overflow goes to the present box.
												strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES005_SP);//エラー
										} else {
												// 通常
												if (nPresentNum + nAddNum > nMaxNumSP) {
														bEnable = false;
														strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES007_SP);//エラー
														return;
												}
						
												strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES006_SP);//エラー
										}
								}
						}
				}
						break;
				case E_LOTTERY_CATEGORY.PARTS_SP:
				case E_LOTTERY_CATEGORY.PARTS_CKT:
				case E_LOTTERY_CATEGORY.PARTS:
				{
						S_FIX_LOT_MANAGE rFixLotManage = MgrGVFix.FindDataLotManage (_nLotID);
						// カテゴリが発見報奨の場合は、行動力はチェックしない
						if (rFixLotManage.CATEGORY == 5) {
				
								if (rFixLotManage.ITEM_ID == 0) {
										bEnable = false;
								}
				
								int itemCount = MgrGVPlayer.ITEM_LIST.GetItemCount (rFixLotManage.ITEM_ID);
								if (itemCount < rFixLotManage.VARIOUS_NUM) {
										strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES010);//艦船資材が不足しています
										bEnable = false;
								} else {
										S_FIX_ITEM rFix_item = MgrGVFix.FindDataItem (rFixLotManage.ITEM_ID);
										if (rFix_item != null && rFix_item.CATEGORY == 4) {
												strHintMes = rFix_item.NAME;
												strHintMes += MgrGVFix.GetMes (E_SYS_MES.Others_MSG_OTHERS_SHEETS, itemCount);
										}
								}
				
						} else if (rFixLotManage.CATEGORY == 6) {
								// 艦艇資材用		廃止(実質未使用)
								int mShipParts = MgrGVPlayer.STATUS.MATERIAL_SHIP;
								if (mShipParts < rFixLotManage.VARIOUS_NUM) {
										strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_CRUEDSPN_NGMES011);
										// 艦船資材が不足しています
										bEnable = false;
								} else {
										strHintMes = MgrGVFix.GetMes (E_SYS_MES.Info_INFO_SHIP_MATERIALS) + mShipParts.ToString ();
								}
						} else if (rFixLotManage.CATEGORY == 4) {
								// イベント限定設計図用
						}
			
			
						// パーツ所持数上限
						int nBpCount = MgrGVPlayer.SHIP_BLUEPRINT_LIST.GetNum ();
						int nBpMax = MgrGVPlayer.STATUS.GetMaxBlueprintStock();
						int nSpCount = MgrGVPlayer.SHIP_PARTS_LIST.GetNum ();
						int nSpMax = MgrGVPlayer.STATUS.GetMaxShipPartStock();
						const int nSpPresent = 200;
						int nPrNum = MgrGVPlayer.STATUS.PRESENT_NUM;
						int nAddNum = rFixLotManage.GET_NUM;

						// Categories 5 and 6 cannot overflow, so any full or would-overflow stock
						// disables the button. For example, with 48 of 50 blueprints and GET_NUM
						// 10, 58 exceeds 50 and the button is disabled.
						if(rFixLotManage.CATEGORY == 5 || rFixLotManage.CATEGORY == 6)
						{
							if (nBpCount >= nBpMax && nSpCount >= nSpMax) {
								strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_NGMES002); //エラーまたは不足しています
								bEnable = false;
							} else if (nBpCount >= nBpMax) {
								strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_NGMES002); //エラーまたは不足しています
								bEnable = false;
							} else if (nSpCount >= nSpMax) {
								strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_NGMES003);//パーツ保管庫が満室です
								bEnable = false;
							} else if (nAddNum + nBpCount > nBpMax) {
								strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_NGMES004_SP);//エラーまたは不足しています
								bEnable = false;
							} else if (nAddNum + nSpCount > nSpMax) {
								strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_NGMES005_SP);//パーツ保管庫が不足しています
								bEnable = false;
							}
						} else {
							// Other parts categories may overflow into the present box. They are
							// disabled only when both stocks are full and presents reach 200, or
							// when an overflow would push presents past 200.
							if (nBpCount >= nBpMax && nSpCount >= nSpMax && nPrNum >= nSpPresent) {
								strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_NGMES006_SP);//エラーまたは不足しています
								bEnable = false;
							} else {
								if (nAddNum + nBpCount > nBpMax || nAddNum + nSpCount > nSpMax) {
									if (nAddNum + nPrNum > nSpPresent) {
										strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_NGMES007_SP);//エラーまたは不足しています
										bEnable = false;
										// This break leaves the outer switch, skipping the
										// overflow hints below and leaving the error message in
										// place.
										break;
									}
								}
					
								// Every overflow case sets the same present-box hint while leaving
								// the button enabled.
								if(nBpCount >= nBpMax && nSpCount >= nSpMax)
								{
									strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_003_SP);// プレゼントBOX送りのみ表示
								}else if(nBpCount >= nBpMax)
								{
									strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_003_SP);// プレゼントBOX送りのみ表示
								}else if(nSpCount >= nSpMax)
								{
									strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_003_SP);// プレゼントBOX送りのみ表示
								}else if(nAddNum + nBpCount > nBpMax)
								{
									strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_003_SP);// プレゼントBOX送りのみ表示
								}else if(nAddNum + nSpCount > nSpMax)
								{
									strHintMes = MgrGVFix.GetMes (E_SYS_MES.Dispenser_MSG_WPONDSPN_CONF_003_SP);// プレゼントBOX送りのみ表示
								}
					
							}
						}
				}
						break;
				}
		}
}
