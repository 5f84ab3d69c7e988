/*
 * Drives the treasure-map unlock flow. OnCreate shows a centered GVWndSalvageResultList for the
 * map passed as parameter, takes a window lock and registers the TREASURE_UNLOCK callbacks.
 * Commands from that list send the unlock request with a destroy flag of 0 or 1. The success
 * callback stores the reply in MgrGVRecv and rebuilds player status, items, treasure maps and
 * search data. It then shows one of four follow-ups: a failure confirmation, a skill effect, the
 * result notice, or a missing-key message. The notice dialog reads the stored reply back, and
 * confirming it opens the reward modal before the stored reply is reset.
 */
using UnityEngine;
using System.Collections.Generic;

public class GVWndTreasureUnlock : WndBase {

	public enum E_COM
	{
		INVALID	= 22,
		CLOSE,
		PROCESSED
	};

	int ID_WND_UNLOCK_RESULT	= MgrWnd.GetNewWindowID();
	int ID_WND_TREASURE_RESULT			= MgrWnd.GetNewWindowID();
	int ID_WND_SKILL_EFF			= MgrWnd.GetNewWindowID();

	public GVWndTreasureUnlock() {}

	public override void OnCreate()
	{
		GVWPTreasureMapMinimalData param = GetParam<GVWPTreasureMapMinimalData>();
		Debug.Log("nMapID:" + param.MAP_ID);
		if( param.MAP_ID <= 0)
		{
			// A map ID of zero or less leaves the window without a lock, sub-window, command
			// handlers or protocol callbacks, and base.OnCreate is not reached.
			return;
		}
		// The lock taken here is released by the CLOSE command or by either TREASURE_UNLOCK
		// callback.
		MgrWnd.LockAdd();

		int nWidth	= GVWndSalvageResultList.CalcWidth();
		int nHeight	= GVWndSalvageResultList.CalcHeight();
		// Centers the list in the 960x600 area given as PARAM_SUBUI, with top pushed 26 lower; a
		// 400x300 list gives left = 480 - 200 = 280 and top = 300 - 150 + 26 = 176.
		int left	= 480 - nWidth / 2;
		int top		= 300 - nHeight / 2 + 26;

		MgrWnd.CreateSubUI<GVWndSalvageResultList>(new InfoWnd(ID_WND_UNLOCK_RESULT, left, top, nWidth, nHeight, this)
			{
				ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND,
				PARAM		= param,
				PARAM_SUBUI	= new WndParamSubUIC(0, 0, 960, 600)
			}, 2);

		RegCommand(ID_WND_UNLOCK_RESULT,	new WndBase.CmdTable(FUNC_WND_UNLOCK_RESULT));
		RegCommand(ID_WND_TREASURE_RESULT,			new WndBase.CmdTable(FUNC_WND_TREASURE_RESULT));

		// Every reply to a SendUnlock request lands in CB_UNLOCK_S or CB_UNLOCK_F.
		MgrGVProtcol.RegCallBack(E_PROTO.TREASURE_UNLOCK, CB_UNLOCK_S, CB_UNLOCK_F);

		base.OnCreate ();
	}

	private void SendUnlock(GVWPTreasureMapMinimalData TreasureMap, byte nDestroyFlag)
	{
		S_SEND_TREASURE_UNLOCK_DATA send = new S_SEND_TREASURE_UNLOCK_DATA();
		// The map ID and kind must fit ushort and byte, since these casts keep only the low bits.
		send.TREASURE_MAP_ID = (ushort)TreasureMap.MAP_ID;
		send.TREAUSRE_KIND = (byte)TreasureMap.TREASURE_KIND;
		send.DESTROY_FLAG = nDestroyFlag;
		MgrGVProtcol.Send(E_PROTO.TREASURE_UNLOCK, send);
	}

	/// <summary>
	/// PROCESSED sends with destroy flag 0 and the list's DESTROY sends with flag 1; CLOSE releases the
	/// lock and reposts CLOSE to this window.
	/// </summary>
	protected bool FUNC_WND_UNLOCK_RESULT(int _type, object _param)
	{
		// The parameter is read from the window, so both destroy flags are sent for the map given
		// at creation.
		GVWPTreasureMapMinimalData param = GetParam<GVWPTreasureMapMinimalData>();
		if(_type !=  (int)E_COM.CLOSE) 		{
			if(_type == (int)E_COM.PROCESSED)
			{
				SendUnlock(param, 0);
				return true;
			}
			else if(_type == (int)GVWndSalvageResultList.E_COM.DESTROY)
			{
				SendUnlock(param, 1);
				return true;
			}
		}
		else
		{	//閉じる
			MgrWnd.LockDel();
			PostCommand( ID, (int)E_COM.CLOSE, null );
			return true;
		}
		return false;
	}

	/// <summary>
	/// On failure only the lock is released; nothing here closes the list.
	/// </summary>
	protected bool CB_UNLOCK_F( E_PROTO _proto, object _param )		
	{
		MgrWnd.LockDel();
		return true;
	}

	/// <summary>
	/// On CLOSE this releases the lock taken before the skill effect opened, removes the effect and
	/// only then shows the result notice; it returns false for every command type.
	/// </summary>
	private bool FUNC_PRODUCT_SKILL(int _type, object _param)
	{
		if(_type != (int)E_COM.CLOSE) {

		}else{
			//閉じる
			MgrWnd.LockDel();
			MgrWnd.FindDestroy( ID_WND_SKILL_EFF );
			OpenResultNoticeDialog();
		}
		return false;
	}

	protected bool CB_UNLOCK_S(E_PROTO _proto, object _param)
	{
		MgrWnd.LockDel();

		// The reply is stored first because OpenResultNoticeDialog and
		// FUNC_CONFIRM_AND_DISP_REWARD run later from dialog callbacks and read it back from
		// MgrGVRecv.
		S_RECV_TREASURE_UNLOCK_DATA rData = _param as S_RECV_TREASURE_UNLOCK_DATA;

		MgrGVRecv.SetData(_proto, rData );

		//プレイヤー情報取得
		MgrGVPlayer.STATUS.Init( rData.GET_PLAYER() );

		//アイテムの取得
		MgrGVPlayer.ITEM_LIST.Clear();
		// Clearing before Init leaves the item list holding only what this reply carries.
		MgrGVPlayer.ITEM_LIST.Init(rData.ITEM_ID, rData.ITEM_NUM);

		//宝の地図リスト更新
		MgrGVPlayer.TREASURE_MAP_LIST.Init(rData.GET_TREASURE_MAP());

		//調査情報更新
		MgrGVPlayer.SEA_SEARCH.Init(rData.GET_SEA_SEARCH());

		//ステータス内容を更新
		GVWndPlayerStatus.NotifyUpdate();

		// A destroyed map with RESULT_STATUS 1 refreshes the map list, shows the failure message
		// and stops here, so no skill effect or reward follows; confirming posts PROCESSED through
		// FUNC_CONFIRM.
		if(rData.IS_DESTROY == 1 && rData.RESULT_STATUS == 1)
		{
			// The window found under ID 83 is refreshed only when it is a GVWndTreasureMap.
			GVWndTreasureMap treasureMap = MgrWnd.Find(83) as GVWndTreasureMap;
			if(null != treasureMap)
			{
				treasureMap.UpdateList();
			}

			string strMessage = MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_FAIL);
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI, _param)
				{
					PLAY_SE_YES = false
				},
				FUNC_CONFIRM);

			return true;
		}

		bool bGetOfficerSkill = false;
		// A destroyed map that carries a skill opens the effect window first; FUNC_PRODUCT_SKILL
		// shows the notice when it closes, and bGetOfficerSkill skips the immediate notice below.
		if(rData.IS_DESTROY == 1 && rData.SKILL_ID > 0)
		{//スキルを得られる地図だったらスキル取得
			// Released in FUNC_PRODUCT_SKILL on CLOSE; any earlier effect window with the same ID
			// is removed before the new one is made.
			MgrWnd.LockAdd();
			MgrWnd.FindDestroy(ID_WND_SKILL_EFF);
			int nWidth	= GVProductSkillEmit.CalcWidth();
			int nHeight	= GVProductSkillEmit.CalcHeight();
			MgrWnd.CreateSubUI<GVProductSkillEmit>(new InfoWnd(ID_WND_SKILL_EFF, 0, 0, nWidth, nHeight, this)
				{
					PARAM		= new GVPPSkillEmit(new S_INFO_UID(rData.SKILL_OFFICER_UID), rData.SKILL_ID),
					PARAM_SUBUI	= new WndParamSubUIC(0, 0, nWidth, nHeight)
				}, 2);
			RegCommand(ID_WND_SKILL_EFF,	new WndBase.CmdTable(FUNC_PRODUCT_SKILL));
			bGetOfficerSkill = true;
		}

		if (rData.IS_DESTROY == 1 && !bGetOfficerSkill)
		{
			OpenResultNoticeDialog();

		}else if(rData.IS_DESTROY == 0){

			// RESULT_STATUS 2 on a kept map takes the success path; any other status is handled as
			// a missing key.
			if(rData.RESULT_STATUS == 2)
			{//開放済み
				OpenResultNoticeDialog();
			}else{//鍵不足
				//不足しているアイテム名
				string itemName = string.Empty;
				// If the needed item is not in the fixed item data, the item name in the message
				// stays empty.
				S_FIX_ITEM fixItem = MgrGVFix.GetArrayItem().FindByID( rData.NEED_ITEM_ID );
				if( fixItem != null ){
					itemName = fixItem.NAME;
				}
				string strMessage = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_SHOP, itemName);
				string strCommandOK = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_TO_SHOP );
				string strCommandNG = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN );
				string strCommand = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN );
				strMessage = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_KEY_SHORT_END, itemName );
				WndParamYesNo param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, strCommand, DefsCol.UI);
				// The dialog shows the key-shortage text with a single return command, and closing
				// it runs FUNC_CLOSE.
				GVWndYesNo.Create(param, FUNC_CLOSE, null);
			}
		}

		return true;
	}

	/// <summary>
	/// FUNC_CLOSE and FUNC_CONFIRM mark the window for redraw and post CLOSE or PROCESSED to this
	/// window's own ID, not to the list's ID.
	/// </summary>
	protected void FUNC_CLOSE(object _param)
	{
		m_bInvalidate = true;
		PostCommand( ID, (int)E_COM.CLOSE, null );
	}

	protected void FUNC_CONFIRM(object _param)
	{
		m_bInvalidate = true;
		PostCommand( ID, (int)E_COM.PROCESSED, null );
	}

	/// <summary>
	/// Reserves the item shop as the next command and sends an empty SHOP_READY request.
	/// </summary>
	protected static void FUNC_GOTO_SHOP_CALLBACK(object _param)
	{
		MgrGVApp.ReserveCom( E_COM_RESERVE.SHOP_ITEM );
		MgrGVProtcol.Send( E_PROTO.SHOP_READY, new JSONPack() );
	}

	/// <summary>
	/// Builds rewards from parallel TYPE, ID and NUM arrays, skipping slots whose type is 0: TYPE
	/// {3, 0, 5} gives two rewards, from slots 0 and 2, so ID and NUM must be at least as long as
	/// TYPE.
	/// </summary>
	private void OpenTreasureResult(S_RECV_TREASURE_UNLOCK_DATA rData)
	{
		S_UT_REWARD_INFO rewardInfo = rData.GET_REWARD_INFO();
		if( rewardInfo == null ){
			Debug.LogError("NO DATA.");
			return;
		}
		List<S_INFO_REWARD> list = new List<S_INFO_REWARD>();
		for (int i = 0; i < rewardInfo.TYPE.Length; i++) {

			if(rewardInfo.TYPE[i] == 0)		continue;

			S_INFO_REWARD reward = new S_INFO_REWARD( (byte)rewardInfo.TYPE[i], (ushort)rewardInfo.ID[i], rewardInfo.NUM[i],  0 );
			list.Add( reward );
		}
		int left		= 26;
		int top			= 114;
		int nWidth		= GVChildTreasureResult.CalcWidth();
		int nHeight		= GVChildTreasureResult.CalcHeight();
		// RESULT_STATUS is cast straight to E_SEA_SEARCH_UNLOCK_RESULT_STATUS, so the reply's
		// values must match that enum.
		GVCPTreasureResult visual = new GVCPTreasureResult(list, rData.NOTIFY_BONUS_ID, (E_SEA_SEARCH_UNLOCK_RESULT_STATUS)rData.RESULT_STATUS);

		MgrWnd.CreateModal<GVChildTreasureResult>(new InfoWnd(ID_WND_TREASURE_RESULT, left, top, nWidth, nHeight, this)
			{
				PARAM		= visual,
				ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND,
				PARAM_SUBUI	= new WndParamSubUI(0, 0, 960, 600, null, false)
			}, FUNC_REWARD_CB, true);

	}

	/// <summary>
	/// Closing the reward modal posts PROCESSED to this window.
	/// </summary>
	protected void FUNC_REWARD_CB(object _param) {
		PostCommand(ID, (int)E_COM.PROCESSED, null);
	}

	/// <summary>
	/// On CLOSE the reward modal is closed and destroyed; false is returned in every case.
	/// </summary>
	protected bool FUNC_WND_TREASURE_RESULT(int _type, object _obj)
	{
		if(_type == (int)E_COM.CLOSE) {

			MgrWnd.CloseModal(true);
			MgrWnd.FindDestroy(ID_WND_TREASURE_RESULT);
			m_bInvalidate = true;
		}
		return false;
	}

	/// <summary>
	/// Refreshes the treasure map window, then builds the success text from the reply stored by
	/// CB_UNLOCK_S; without stored data no dialog opens.
	/// </summary>
	protected void OpenResultNoticeDialog()
	{
		GVWndTreasureMap treasureMap = MgrWnd.Find(83) as GVWndTreasureMap;
		if(null != treasureMap)
		{
			treasureMap.UpdateList();
		}

		S_RECV_TREASURE_UNLOCK_DATA rData = MgrGVRecv.GetData(E_PROTO.TREASURE_UNLOCK) as S_RECV_TREASURE_UNLOCK_DATA;
		if( rData == null ){
			return;
		}
		string strMessage = MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_SUCCESS);

		//報酬の表示
		if(rData.NOTIFY_BONUS_ID > 0)
		{
			// Bonus text is added only when the bonus ID is positive and found in fixed data; the
			// count comes from the sea-search data refreshed in CB_UNLOCK_S.
			S_FIX_TREASURE_UNLOCK_BONUS fixNotifyBonus = MgrGVFix.FindDataTreasureUnlockBonus(rData.NOTIFY_BONUS_ID);
			if (null != fixNotifyBonus)
			{
				int nCount = MgrGVPlayer.SEA_SEARCH.GetTreasureUnlockCnt();

				strMessage += "\n\n" + MgrGVFix.GetMes(E_SYS_MES.SeaSearch_MSG_SEASEARCH_BONUS_TRESURE_OPEN, nCount);
				strMessage += Util.ReplaceMsg("\n\n{CB}"+fixNotifyBonus.EXPLAIN+"{CE}");
			}
		}

		// Confirming runs FUNC_CONFIRM_AND_DISP_REWARD, which opens the reward modal.
		GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, strMessage, DefsCol.UI)
			{
				PLAY_SE_YES = false
			},
			FUNC_CONFIRM_AND_DISP_REWARD,
			null,
			true
		);
	}

	protected void FUNC_CONFIRM_AND_DISP_REWARD(object _param)
	{
		S_RECV_TREASURE_UNLOCK_DATA rData = MgrGVRecv.GetData(E_PROTO.TREASURE_UNLOCK) as S_RECV_TREASURE_UNLOCK_DATA;
		if( rData == null ){
			return;
		}
		OpenTreasureResult(rData);
		// The stored reply is reset only after OpenTreasureResult has built its reward list from
		// it.
		MgrGVRecv.InitTreasureUnlock();
	}
}
