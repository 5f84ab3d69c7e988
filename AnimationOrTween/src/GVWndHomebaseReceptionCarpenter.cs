/*
 * Runs the homebase reception dialogue with the shipwright NPC. It goes from an opening talk to a
 * ship-selection child window, then a yes/no confirmation, then a repair or cancel request to the
 * server, and ends with a result talk. The menu numbers passed to SetChatMessage equal E_COMMAND
 * values, which FUNC_CHAT_CALLBACK switches on to choose the next step; commands registered for
 * the selection window arrive in FUNC_WND_REPAIR. m_eAction is set just before each request is
 * sent, and CB_REPAIR_S reads it on the HOMEBASE_RECEPTION_ACTION reply to pick the result talk,
 * so the request must go out before its reply is handled.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ホームベース 受付 船大工
/// </summary>
public class GVWndHomebaseReceptionCarpenter : GVWndHomebaseMenuBase
{
	//========================================================================================
	//	定数/列挙
	//========================================================================================
	public enum E_COMMAND
	{
		/// <summary>
		/// Used as ints: NONE is 0 and REPAIR_CLOSE is 5, and these are the menu numbers given to
		/// SetChatMessage (1 for the opening, 2 and 3 for the confirmations, 5 for the results).
		/// </summary>
		NONE,
		CHOICE,
		CONFIRM_EXEC,	// 実行確認
		CONFIRM_CANCEL,	// キャンセル確認
		REPAIR_EXEC,	// 船大工実行
		REPAIR_CLOSE,	// 終了
	}

	/// <summary>
	/// NPC ID passed with every chat message this window builds.
	/// </summary>
	private const int	m_nNPCID	= 2054;	// 船大工

	// メニューサイズ
	private const int X_REPAIR		= 36;	// メニュー位置(X)
	private const int Y_REPAIR		= 155;	// メニュー位置(Y)




	
	//========================================================================================
	//	メンバ変数
	//========================================================================================
	private int ID_WND_REPAIR = MgrWnd.GetNewWindowID();


	/// <summary>
	/// Holds the last request sent and stays at its default until SendExecAction or
	/// SendCancelAction sets it; CB_REPAIR_S branches on it.
	/// </summary>
	E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE  m_eAction;	// 受付アクション




	//========================================================================================
	//	Execute関数
	//========================================================================================

	/// <summary>
	/// 開始
	/// </summary>
	private void Start()
	{
		// Forwards to the base class with no work of its own.
		base.Start();
	}

	/// <summary>
	/// 更新
	/// </summary>
	private void Update()
	{
		base.Update();
	}




	//========================================================================================
	//	Window関数
	//========================================================================================

	/// <summary>
	/// 生成コールバック
	/// </summary>
	public override void OnCreate()
	{
		// 孤立時メニューの透過率を変える
		SetColTransparent(false);

		// 初期説明セリフを組み立て
		MakeInitialTalk();



		// コマンドに関数を当てはめる
		RegCommand(ID_WND_REPAIR,	new CmdTable(FUNC_WND_REPAIR));


		// プロトコールに関数を当てはめる
		MgrGVProtcol.RegCallBack(E_PROTO.HOMEBASE_RECEPTION_ACTION, new MgrGVProtcol.CallBackProtocol(CB_REPAIR_S), null);

		// The base runs last, after the opening talk is queued and the command and protocol
		// callbacks are registered.
		base.OnCreate();
	}







	//****************************************************************************
	/// <summary>
	/// 初期語り
	/// </summary>
	protected void MakeInitialTalk()
	{
		// Four lines are shown in order under menu 1 (CHOICE), whose case in FUNC_CHAT_CALLBACK
		// creates the ship-selection window.
		List<string> tListMessage = new List<string>();
		// No.[31]船大工始めのメッセージ
		string tMessage	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_START_00);
		tListMessage.Add(tMessage);

		tMessage	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_START_01);
		tListMessage.Add(tMessage);

		tMessage	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_START_02);
		tListMessage.Add(tMessage);

		// No.[32]無駄に見えていい事絶対あります
		tMessage	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_CHOICE_FIRST);
		tListMessage.Add(tMessage);



		// 会話組み立て
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 1, m_nNPCID, 0, tListMessage);

	}




	//****************************************************************************
	/// <summary>
	/// 実行確認
	/// </summary>
	protected void ConfirmExec()
	{
		// Menu 2 is CONFIRM_EXEC, whose case sends the repair request only when
		// MgrGVChat.Inst.SELECT is true.
		List<string> tListMessage = new List<string>();
		string tMessage	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_CHOICE);
		tListMessage.Add(tMessage);

		// No.[39]修理しますか？
		string tMessageYes	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_CHOICE_DIALOG_Y);

		// 会話組み立て
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 2, m_nNPCID, 0, tListMessage, true, tMessageYes);
	}




	//****************************************************************************
	/// <summary>
	/// キャンセル確認
	/// </summary>
	protected void ConfirmCancel()
	{
		// Same prompt as ConfirmExec, but with the cancel question and menu 3 (CONFIRM_CANCEL),
		// whose case sends the cancel request.
		List<string> tListMessage = new List<string>();
		string tMessage	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_CHOICE);
		tListMessage.Add(tMessage);

		// No.[40]修理しますか？
		string tMessageYes	= MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_CHOICE_DIALOG_N);

		// 会話組み立て
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 3, m_nNPCID, 0, tListMessage, true, tMessageYes);
	}




	//****************************************************************************
	/// <summary>
	/// 終了
	/// </summary>
	protected void PostClose()
	{
		// ウィンドウを削除
		MgrWnd.FindDestroy(ID_WND_REPAIR);

		// 終了
		PostCommand(ID, 23, null);
	}




	//****************************************************************************
	/// <summary>
	/// 実行リクエスト
	/// </summary>
	protected void SendExecAction()
	{
		// If the selection window is gone there are no ships to send, so the dialogue ends through
		// PostClose, no request goes out and m_eAction keeps its old value.
		GVChildHomebaseRepairShip  tRepair = MgrWnd.Find<GVChildHomebaseRepairShip>(ID_WND_REPAIR);
		if (tRepair == null)
		{
			// 選択UIが存在しない
			PostClose();
			return;
		}

		// Set before sending so that CB_REPAIR_S shows the repair result for the reply.
		m_eAction = E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE .CARPENTER_EXEC;
		S_SEND_HOMEBASE_RECEPTION_ACTION_DATA  rSend = new S_SEND_HOMEBASE_RECEPTION_ACTION_DATA ();
		rSend.ACTION_TYPE	= (byte)m_eAction;

		// ID 格納
		rSend.ID = new ulong[tRepair.REPAIR_LIST.Count];
		// One ID per entry of REPAIR_LIST, in list order; three ships give an ID array of length
		// 3, and an empty list sends a zero-length array.
		for ( int i = 0; i < tRepair.REPAIR_LIST.Count; i++ )
		{
			S_INFO_UID  tRepairData = tRepair.REPAIR_LIST[i];
			rSend.ID[i] = tRepairData.ID;
		}

		// 通信
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_RECEPTION_ACTION, rSend);
	}




	//****************************************************************************
	/// <summary>
	/// キャンセルリクエスト
	/// </summary>
	protected void SendCancelAction()
	{
		// The cancel request carries only the action type; its ID is not assigned here.
		m_eAction = E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE .CARPENTER_CANCEL;
		S_SEND_HOMEBASE_RECEPTION_ACTION_DATA  rSend = new S_SEND_HOMEBASE_RECEPTION_ACTION_DATA ();
		rSend.ACTION_TYPE	= (byte)m_eAction;


		// 通信
		MgrGVProtcol.Send(E_PROTO.HOMEBASE_RECEPTION_ACTION, rSend);
	}





	//****************************************************************************
	/// <summary>
	/// 裏工作の結果表示
	/// </summary>
	protected void ExecResult(S_RECV_HOMEBASE_RECEPTION_ACTION_DATA rRecv)
	{
		// Any nonzero RESULT counts as success; 0 shows the failure line.
		bool bRepair	= (rRecv.RESULT != 0) ? true : false;


		List<string> tListMessage = new List<string>();
		if (bRepair)
		{
			string tMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_SUCCESS_FULL);
			tListMessage.Add(tMessage);
		}
		else
		{
			string tMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_FAIL);
			tListMessage.Add(tMessage);
		}

		// 会話組み立て
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 5, m_nNPCID, 0, tListMessage);

	}




	//****************************************************************************
	/// <summary>
	/// キャンセルを表示
	/// </summary>
	protected void CancelResult()
	{
		// Uses menu 5 (REPAIR_CLOSE), as ExecResult does, so both endings lead to the PostClose
		// case.
		List<string> tListMessage = new List<string>();
		string		tMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_DISCONTINUE);
		tListMessage.Add(tMessage);

		// 会話組み立て
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 5, m_nNPCID, 0, tListMessage);

	}






	/// <summary>
	/// 会話コールバック
	/// </summary>
	public void FUNC_CHAT_CALLBACK(E_CHAT_TYPE _eChat, int _nMenuID)
	{
		switch( _nMenuID )
		{
			//==================================================================
			case (int)E_COMMAND.NONE:
				break;




			//==================================================================
			case (int)E_COMMAND.CHOICE:
			{
				// 修理選択UIを生成
				InfoWnd		tInit = new InfoWnd(ID_WND_REPAIR,								// 管理ID
												X_REPAIR,										// 左位置
												Y_REPAIR,										// 上位置
												GVChildHomebaseRepairShip.CalcWidth(),			// ウィンドウ幅
												GVChildHomebaseRepairShip.CalcHeight(),			// ウィンドウ高
												this);											// 親ウィンドウ
				// The child window is parented to this window at X_REPAIR, Y_REPAIR, with the size
				// its own CalcWidth and CalcHeight give.
				MgrWnd.CreateWindow<GVChildHomebaseRepairShip>(tInit);

				// フッター の取得
				GVWndFooter tFooter = MgrWnd.Find(16) as GVWndFooter;
				// If the footer is not found it is created under PARENT and looked up again, then
				// shown with the repair guide text.
				if (tFooter == null)
				{
					GVWndViewBase.CreateFooter(GVWndViewBase.E_VIEW_TYPE.HOMEBASE, PARENT);
					tFooter = MgrWnd.Find(16) as GVWndFooter;
				}

				// フッターの有効化
				tFooter.SetVisible(true);

				// フッターのガイドメッセージを変える
				tFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_GUIDE));	// No.[34]修理したい船を選んでください
			}
			break;




			//==================================================================
			case (int)E_COMMAND.CONFIRM_EXEC:
			{
				// Sends only for a MENU chat answered yes; otherwise the selection window stays
				// open for another choice.
				if (_eChat == E_CHAT_TYPE.MENU && MgrGVChat.Inst.SELECT)
				{
					// SendExecAction reads REPAIR_LIST from the selection window, so it has to run
					// before that window is destroyed.
					SendExecAction();

					// 選択UIを消す
					MgrWnd.FindDestroy(ID_WND_REPAIR);

				}
				else
				{
					// ウィンドウは元に戻す
				}
			}
			break;




			//==================================================================
			case (int)E_COMMAND.CONFIRM_CANCEL:
			{
				if (_eChat == E_CHAT_TYPE.MENU && MgrGVChat.Inst.SELECT)
				{
					// Cancelling does not read the window, but the window is destroyed the same
					// way once the request is out.
					SendCancelAction();

					// 選択UIを消す
					MgrWnd.FindDestroy(ID_WND_REPAIR);

				}
				else
				{
					// ウィンドウは元に戻す
				}
			}
			break;




			//==================================================================
			case (int)E_COMMAND.REPAIR_EXEC:
			{
				if (_eChat == E_CHAT_TYPE.MENU && MgrGVChat.Inst.SELECT)
				{
					// Handled the same way as CONFIRM_EXEC.
					SendExecAction();

					// 選択UIを消す
					MgrWnd.FindDestroy(ID_WND_REPAIR);

				}
				else
				{
					// ウィンドウは元に戻す
				}
			}
			break;




			//==================================================================
			case (int)E_COMMAND.REPAIR_CLOSE:
				// Reached from menu 5, which both ExecResult and CancelResult use.
				PostClose();
				break;
		}



	}





	/// <summary>
	/// 修理結果コールバック
	/// </summary>
	protected void FUNC_REPAIR_CALLBACK(object _param)
	{
		// _param must be a boxed bool; any other value, null included, throws when it is unboxed.
		// The result lines are the same ones ExecResult builds.
		bool		tRepair = (bool)_param;
		List<string> tListMessage = new List<string>();
		if (tRepair)
		{
			string tMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_SUCCESS_FULL);
			tListMessage.Add(tMessage);
		}
		else
		{
			string tMessage = MgrGVFix.GetMes(E_SYS_MES.Homebase_MSG_EXREPAIR_FAIL);
			tListMessage.Add(tMessage);
		}

		// 会話組み立て
		MgrGVChat.Inst.SetChatMessage(E_CHAT_TYPE.MENU, 5, m_nNPCID, 0, tListMessage);
	}





	//****************************************************************************
	/// <summary>
	/// floatコマンド
	/// </summary>
	protected bool FUNC_WND_REPAIR(int _type, object _param)
	{
		// Type 0 asks for repair confirmation and type 1 for cancel confirmation; any other type
		// returns false.
		if (_type == 0)
		{
			ConfirmExec();
			return true;

		}
		else if( _type == 1 )
		{
			ConfirmCancel() ;
			return true;
		}

		return false;
	}




	//****************************************************************************
	/// <summary>
	/// プロトコールコールバック
	/// </summary>
	protected bool CB_REPAIR_S(E_PROTO _proto, object _param)
	{
		// The as cast gives null when _param is of any other type.
		S_RECV_HOMEBASE_RECEPTION_ACTION_DATA  rRecv = _param as S_RECV_HOMEBASE_RECEPTION_ACTION_DATA;

		// 船舶一覧
		MgrGVPlayer.SHIP_LIST.Init(rRecv.GET_SHIP());

		// 裏作業
		if ( m_eAction == E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE .CARPENTER_EXEC )
		{
			// Any other m_eAction value shows no message, but ship, status and visitor data are
			// still reloaded.
			ExecResult(rRecv);
		}
		else if ( m_eAction == E_HOMEBASE_VISITOR_EVENT_ACTION_TYPE .CARPENTER_CANCEL )
		{
			CancelResult();
		}


		// プレイヤー情報
		MgrGVPlayer.STATUS.Init(rRecv.GET_PLAYER());
		// Status is loaded before the notification so that anything updated reads the new values.
		GVWndPlayerStatus.NotifyUpdate();

		// ホームベース受付作業
		MgrGVPlayer.HOMEBASE.VISITOR_EVENT.SetData(rRecv.GET_HOMEBASE_VISITOR_EVENT());
     	return true;
	}
}
