/*
 * Shows the raid boss log, the detail of one selected boss and a reward button, and runs the
 * reward-claim sequence. MakeParts builds the buttons and the padded log list, then opens the
 * detail for the first log entry. A claim passes through a confirmation dialog, a server request,
 * and then a chain of modal reward windows, one per defeated boss. That chain is driven by the
 * m_arFlash queue. MgrWnd.LockAdd and LockDel calls are paired across these callbacks, so input
 * stays locked from the request until the last reward window is answered.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
/*
 *		レイドボスログ画面
 * 
 */
public class GVWndRaidBossLog : WndBase
{
	public enum E_COM
	{
		/// <summary>
		/// The values start at 22, so CLOSE is 23.
		/// </summary>
		INVALID		= 22,

		CLOSE,			/// こっちにも共通でイベントから抜けてくるようにしてます
	}

	public enum E_FLASH
	{
		EVENT_CLEAR_REWARD,	/// 全撃破の演出表示中
		END,					/// 演出が終了した
	}

	/// <summary>
	/// モード
	/// </summary>
	public enum E_MODE
	{
		IN_EVENT,
		OUT_EVENT,
	}

	/// <summary>
	/// 描画位置など
	/// </summary>
	private const int RAID_LOG_SHOW_MAX	= 3;	/// ログの表示最大値
	/// <summary>
	/// The log list always shows RAID_LOG_SHOW_MAX rows, padding them when there are fewer log
	/// entries.
	/// </summary>
	private const int RAID_SELECT_SHOW_MAX = 3;	/// 詳細ウィンドウの表示数
	private const int RAID_BOSS_LIST_X	= 21;
	private const int RAID_BOSS_LIST_Y	= 21;
	private const int RAID_BOSS_DETAIL_X	= 423;
	private const int RAID_BOSS_DETAIL_Y	= 21;

	/// <summary>
	/// IDs内
	/// </summary>
	private int ID_BTN_REWARD			= MgrWnd.GetNewWindowID();
	private int ID_BTN_RETURN			= MgrWnd.GetNewWindowID();
	private int ID_WND_REWARD			= MgrWnd.GetNewWindowID();	/// ごほうびウィンドウIDs。
	private int ID_CHILD_RAID_LOG			= MgrWnd.GetNewWindowID();
	private int ID_CHILD_RAID_LOG_DETAIL	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// 2連続ごほうびの処理とめよう
	/// </summary>
	private bool	m_bNeedDelLock;

	/// <summary>
	/// Holds the reward screens still to show. The queue is rebuilt on each claim and ends with an
	/// END marker.
	/// </summary>
	private Queue<E_FLASH>	m_arFlash;

	private E_MODE	m_eMode;

	public GVWndRaidBossLog() : base()
	{
	}
	private void Start(){base.Start();}
	private void Update(){base.Update();}
	
	public override void OnCreate()
	{
		// The creator passes the mode as a boxed int in PARAM.
		m_eMode = (E_MODE)(int)m_infoInit.PARAM;

		//小物作る
		MakeParts();

		//プロトコル設定
		RegCommand (ID_BTN_REWARD	, FUNC_BTN_REWARD);
		RegCommand (ID_BTN_RETURN	, FUNC_BTN_RETURN);
		RegCommand (ID_CHILD_RAID_LOG, FUNC_CHILD_RAID_LOG);

		//サーバー受信
		MgrGVProtcol.RegCallBack(E_PROTO.EVENT_RAID_BOSS_REWARD, CB_EVENT_RAID_BOSS_REWARD_S);
		
		base.OnCreate();
	}
	
	//描画サイズ
	public static int CalcWidth() {
		return 951;
	}
	public static int CalcHeight() {
		return 430;
	}

	protected void MakeParts()
	{
		// nComno is the slot index for the bottom buttons. The return button exists only in
		// OUT_EVENT and takes slot 0, which pushes the reward button to slot 1.
		int nComno = 0;
		
		//戻る
		if (m_eMode == E_MODE.OUT_EVENT)
		{
			int nX = GVWndComBtn.ComX(CalcWidth(), 7,nComno);
			int nY = GVWndComBtn.ComY(CalcHeight() );
			
			GVWndComBtn.CreateFunc(new InfoWnd(ID_BTN_RETURN, nX, nY, 0, 0, this)
			                       {
				CHILD_TYPE  = InfoWnd.E_CHILD_TYPE.SLAVE,
				PARAM       = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN))
			});
			nComno ++;
		}

		//ごほうびボタン
		int nXSection = GVWndComBtn.ComX(CalcWidth(), 7,nComno);
		int nYSection = GVWndComBtn.ComY(CalcHeight() );
		InfoWnd rBtnInfo = new InfoWnd(ID_BTN_REWARD, nXSection, nYSection, 0, 0, this);
		rBtnInfo.CHILD_TYPE  = InfoWnd.E_CHILD_TYPE.SLAVE;
		rBtnInfo.PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_GENERAL_REWARD_BUTTON));
		GVWndComBtn rBtn =  GVWndComBtn.CreateFunc(rBtnInfo);
		// The button starts disabled when there is no reward to claim.
		rBtn.SetEnable(MgrGVPlayer.RAID_BOSS_LOG.IsEnableRecvReward());

		//色々作る
		List<GVSPItemRaidBossInfo> rArRaidBossLog = new List<GVSPItemRaidBossInfo>();
		for (int i = 0; i < MgrGVPlayer.RAID_BOSS_LOG.LOG.Count; i ++)
		{
			GVSPItemRaidBossInfo rInfo = new GVSPItemRaidBossInfo(i, MgrGVPlayer.RAID_BOSS_LOG.LOG[i].RAID_BOSS_ID, GVSPItemRaidBossInfo.E_MODE.LOG);
			rInfo.SetBossData(MgrGVPlayer.RAID_BOSS_LOG.LOG[i].FIX_ID,
			                  MgrGVPlayer.RAID_BOSS_LOG.LOG[i].BOSS_LV,
			                  MgrGVPlayer.RAID_BOSS_LOG.LOG[i].BOSS_HP,
			                  MgrGVPlayer.RAID_BOSS_LOG.LOG[i].BOSS_HP_MAX,
			                  MgrGVPlayer.RAID_BOSS_LOG.LOG[i].FIND_PLAYER_NAME);
			//討伐報酬受け取り待ち
			if (MgrGVPlayer.RAID_BOSS_LOG.LOG[i].STATE == (int)S_INFO_RAID_BOSS_LOG.E_STATE.DEFEAT_NO_REWARD)
			{
				// A boss that is defeated but not yet rewarded shows its defeat date, and a
				// rewarded one shows its end date. Entries in any other state get no end date.
				rInfo.SetEndDate(MgrGVPlayer.RAID_BOSS_LOG.LOG[i].DEFEAT_DATE);
			}
			//報酬受け取り済み
			if (MgrGVPlayer.RAID_BOSS_LOG.LOG[i].STATE == (int)S_INFO_RAID_BOSS_LOG.E_STATE.DEFEAT_REWARD)
			{
				rInfo.SetEndDate(MgrGVPlayer.RAID_BOSS_LOG.LOG[i].END_DATE);
			}
			rArRaidBossLog.Add(rInfo);
		}

		//足りない分は無効データで埋める
		int nLogLength = rArRaidBossLog.Count;
		// Empty UID rows fill the list up to 3 entries.
		for (int i = nLogLength; i < RAID_LOG_SHOW_MAX ; i ++)
		{
			GVSPItemRaidBossInfo rItem = new GVSPItemRaidBossInfo(i, new S_INFO_UID(), GVSPItemRaidBossInfo.E_MODE.LOG);
			rArRaidBossLog.Add( rItem );
		}
		GVSPListRaidBossInfo rListParam = new GVSPListRaidBossInfo(RAID_LOG_SHOW_MAX, rArRaidBossLog.Count, rArRaidBossLog, GVSPListRaidBossInfo.E_MODE.LOG);
		
		//リストの表示子ウィンドウ
		GVChildListRaidBossInfo rChildWnd = MgrWnd.Find<GVChildListRaidBossInfo >(ID_CHILD_RAID_LOG);
		// The list child is created only if it does not exist yet. If it does exist, the
		// rListParam built above is not applied to it.
		if (rChildWnd == null)
		{
			int nWidth = GVChildListRaidBossInfo.CalcWidth(GVSPListRaidBossInfo.E_MODE.LOG);
			int nHeight = GVChildListRaidBossInfo.CalcHeight(RAID_LOG_SHOW_MAX, GVSPListRaidBossInfo.E_MODE.LOG);
			
			MgrWnd.CreateWindow<GVChildListRaidBossInfo>(new InfoWnd(ID_CHILD_RAID_LOG, RAID_BOSS_LIST_X, RAID_BOSS_LIST_Y, nWidth, nHeight, this)
			{
				PARAM = rListParam,
				CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
			});
		}
		
		//表示用
		S_INFO_RAID_BOSS_LOG rLog = MgrGVPlayer.RAID_BOSS_LOG.GetLogByIndex(0);
		// The detail opens only when the first log entry exists and has a non-zero UID.
		if (rLog != null)
		{
			if (rLog.RAID_BOSS_ID.IsZero() == false)
			{
				OpenRaidBossDetail(rLog.RAID_BOSS_ID);
			}
		}
	}

	/// <summary>
	/// 詳細ウィンドウを開く
	/// </summary>
	protected void OpenRaidBossDetail(S_INFO_UID rUID)
	{
		// Any earlier detail window is destroyed first, so only one exists at a time.
		MgrWnd.FindDestroy(ID_CHILD_RAID_LOG_DETAIL);
		
		int nWidth  = GVWndRaidBossInfoDetail.CalcWidth();
		int nHeight = GVWndRaidBossInfoDetail.CalcHeight();
		MgrWnd.CreateWindow<GVWndRaidBossInfoDetail>(new InfoWnd(ID_CHILD_RAID_LOG_DETAIL
		        , RAID_BOSS_DETAIL_X, RAID_BOSS_DETAIL_Y, nWidth, nHeight, this)
		{
			PARAM = rUID,
			CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE,
		});

		//リストにチェック
		GVChildListRaidBossInfo rChildWnd = MgrWnd.Find<GVChildListRaidBossInfo >(ID_CHILD_RAID_LOG);
		if (rChildWnd != null)
		{
			rChildWnd.Check(rUID);
		}
	}

	/// <summary>
	/// 報酬ごほうびを受け取る
	/// </summary>
	protected bool FUNC_BTN_REWARD(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			//are you sure?
			GVWndComBtn rBtn = MgrWnd.Find<GVWndComBtn>(ID_BTN_REWARD);
			if (rBtn != null) {
				// The button is disabled while the dialog is open. The No callback, CB_END_REWARD,
				// enables it again based on the current reward state.
				rBtn.SetEnable(false, true);
			}

			string sMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_COMFIRM);
			GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES, sMes, DefsCol.UI, null), CB_CONFIRM_REWARD, CB_END_REWARD, false);

			return true;
		}
		return false;
	}
	
	/// <summary>
	/// ごほうびボタンをEnable/Disableかえる
	/// </summary>
	protected void ChangeRewardBtn(bool bEnable)
	{
		GVWndComBtn rBtn = MgrWnd.Find<GVWndComBtn>(ID_BTN_REWARD);
		if (rBtn != null) {
			rBtn.SetEnable(bEnable, true);
		}
	}

	/// <summary>
	/// 報酬を受け取ることにした。
	/// </summary>
	protected void CB_CONFIRM_REWARD(object _param)
	{
		// This lock is released in CB_EVENT_RAID_BOSS_REWARD_S when the server answers.
		MgrWnd.LockAdd();
		
		S_SEND_EVENT_RAID_BOSS_REWARD_DATA rSend = new S_SEND_EVENT_RAID_BOSS_REWARD_DATA();

		if (m_eMode == E_MODE.IN_EVENT)
		{
			//あんまりよくないけど
			rSend.EVENT_ID = (ushort)MgrGVPlayer.EVENT_LIST.GetCurrentEvent().EVENT_ID;
		}
		else //OUT_EVENT
		{
			//イベント画面でログ見てるのでひもづきを変える
			GVWndEvent rWndEvent = PARENT as GVWndEvent;
			// In OUT_EVENT the event comes from the parent event window, and the player's current
			// event is switched to it so that later reward data lines up. If no such parent
			// exists, EVENT_ID is left unset.
			if (rWndEvent != null)
			{
				rSend.EVENT_ID = (ushort)rWndEvent.EVENT.EVENT_ID;
				//swapしないといけない
				MgrGVPlayer.EVENT_LIST.InitCurrent(rWndEvent.EVENT.EVENT_ID);
			}
		}
	
		MgrGVProtcol.Send(E_PROTO.EVENT_RAID_BOSS_REWARD, rSend);
	}

	//報酬受け取り済みだったので、演出と受け取り処理をしてビューにもどる。
	protected void CB_RECV_REWARD(object _param)
	{
		//Event報酬演出データつくりなおし
		m_arFlash = new Queue<E_FLASH>();
		
		//報酬の演出数ぶん
		int nMax = MgrGVPlayer.EVENT_REWARD.DEFEAT_FIX_ARRAY.Count;
		// One EVENT_CLEAR_REWARD step is queued per defeated boss in the reward data, followed by
		// END. For example, 2 bosses give [R, R, END].
		for (int i = 0; i < nMax ; i ++)
		{
			m_arFlash.Enqueue(E_FLASH.EVENT_CLEAR_REWARD);
		}
		
		//検証:最終Index
		m_arFlash.Enqueue(E_FLASH.END);
		
		//報酬開始
		DispNextEmit();
	}
	
	/// <summary>
	/// 次の演出
	/// </summary>
	protected void DispNextEmit()
	{
		//報酬受取が使っていたので、とりあえず１回終了させる
		if (MgrWnd.Inst.NEED_REFRESH_SUBUI)
		{
			// The step is retried every 0.2 seconds through MonoBehaviour.Invoke until the sub-UI
			// refresh flag clears.
			Invoke("DispNextEmit", 0.2f);
			return;
		}
		
		//報酬2連続で処理とめよう
		if (m_bNeedDelLock == true)
		{
			// Only one lock is held across the chain. The first call adds it, and each later call
			// comes from FUNC_COM_REWARD, which sets the flag so that the existing lock is reused.
			// Trace for [R, R, END]: the first call adds a lock and R opens a modal. The answer
			// reuses the lock and R opens another modal. The next answer reuses it again and END
			// removes it.
			m_bNeedDelLock = false;
		}else{
			MgrWnd.LockAdd();
		}
		
		//キューからデータ取りだし
		if (m_arFlash != null && m_arFlash.Count > 0)
		{
			E_FLASH eFlash = m_arFlash.Dequeue();;
			
			switch (eFlash)
			{
			case E_FLASH.EVENT_CLEAR_REWARD:
				// The reward window stays modal while it holds the lock, and the reward data's
				// index moves on so that the next window shows the next boss.
				MakeEventRewardWnd();
				
				//次にまわす
				MgrGVPlayer.EVENT_REWARD.SetNextIndex();
				
				break;
				
			// END releases the chain's lock and restores the reward button.
			case E_FLASH.END:
				//終了
				MgrWnd.LockDel();

				//Eventの演出が終わったのでフラグ関連さようなら。
				CB_END_REWARD(null);

				break;
			default:
				// An unexpected queue value still releases the lock, so input is not left blocked.
				Debug.LogError("Add case ...");
				MgrWnd.LockDel();
				break;
			}
		}else{
			//終わり
			MgrWnd.LockDel();
		}
	}
	
	/// <summary>
	/// Event報酬ウィンドウをつくろう
	/// </summary>
	protected void MakeEventRewardWnd()
	{
		int x = 166;
		int y = 76;

		int nWidth	= GVWndEventRewardGet.CalcWidth();
		int nHeight	= GVWndEventRewardGet.CalcHeight();
		// Every reward window reuses ID_WND_REWARD. Its answer returns through FUNC_COM_REWARD.
		MgrWnd.CreateModal<GVWndEventRewardGet>(new InfoWnd(ID_WND_REWARD, 0, 0, nWidth, nHeight, this)
		{
			PARAM_SUBUI	= new WndParamSubUI( x, y, nWidth, nHeight, null, true)
		}, FUNC_COM_REWARD );
	}
	
	/// <summary>
	/// 報酬ウィンドウの応答
	/// </summary>
	protected void FUNC_COM_REWARD(object _param)
	{
		//あとＯＫ
		m_bNeedDelLock = true;
		
		// Setting the flag first means the next step does not add a second lock.
		DispNextEmit();
	}

	/// <summary>
	/// 報酬受け取りの終了。ごほうびボタンの状態を戻す
	/// </summary>
	protected void CB_END_REWARD(object _param)
	{
		// The button state is read again from the log, which is refreshed after a claim.
		ChangeRewardBtn(MgrGVPlayer.RAID_BOSS_LOG.IsEnableRecvReward());
	}

	/// <summary>
	/// 報酬ボタンをおした答えがかえってきた。
	/// </summary>
	protected bool CB_EVENT_RAID_BOSS_REWARD_S(E_PROTO eProto, object rParam)
	{
		// Releases the lock taken in CB_CONFIRM_REWARD.
		MgrWnd.LockDel();

		//報酬が返ってくる
		S_RECV_EVENT_RAID_BOSS_REWARD_DATA rSean = rParam as S_RECV_EVENT_RAID_BOSS_REWARD_DATA;

		//ごほうび系
		MgrGVPlayer.RAID_BOSS_LOG.Init(rSean.GET_RAID_BOSS_LOG());
		// The log, the reward data and the event state are all replaced from the response before
		// any reward window is shown.
		MgrGVPlayer.EVENT_REWARD.Init (rSean.GET_EVENT_REWARD());
		
		MgrGVPlayer.EVENT_LIST.SetLimitedItemNum(rSean.GET_EVENT_REWARD().LIMITED_ITEM);
		MgrGVPlayer.EVENT_LIST.SetPointDefeat(rSean.EVENT_TOTAL_POINT);
		MgrGVPlayer.EVENT_LIST.InitState(rSean.GET_EVENT_STATE());

		//Event情報画面の報酬赤点　おしてたら切りかえる
		GVWndEventInfo rEventInfo = MgrWnd.Find((int)E_USER_CTRL.WND_EVENT_INFO) as GVWndEventInfo;
		// An open event info window is told to rebuild so that its reward indicator matches the
		// new state.
		if (rEventInfo != null)
		{
			rEventInfo.NotifyRebuild();
		}

		//確認してから受け取り
		string sMes = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_BATTLE_RAID_RESULT_ITEM, rSean.GET_RAID_BOSS_REWARD().GET_POINT);
		// The dialog shows the points gained. Its OK button starts CB_RECV_REWARD, and it has no
		// cancel path.
		GVWndYesNo.Create(new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, sMes, DefsCol.UI, null), CB_RECV_REWARD, null, false);

		return true;
	}

	/// <summary>
	/// リスト表示からの受信
	/// </summary>
	protected bool FUNC_CHILD_RAID_LOG(int _type, object _param)
	{
		switch (_type)
		{
		case (int)E_COMMAND_TYPE.LIST_SELECT:
			{
				S_INFO_UID rUID = _param as S_INFO_UID;
				// A null or zero UID opens nothing, but LIST_SELECT still counts as handled.
				if (rUID != null && rUID.IsZero() == false)
				{
					OpenRaidBossDetail(rUID);
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// 戻る
	/// </summary>
	protected bool FUNC_BTN_RETURN(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// CLOSE is posted under this window's own ID for the parent to handle.
			PostCommand (this.ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}
}
