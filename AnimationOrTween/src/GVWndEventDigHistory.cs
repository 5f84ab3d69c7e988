/*
 * Shows a modal backlog of dig event history, with a return button and a list built from
 * MgrGVPlayer.EVENT_DIG.HISTORY_ARRAY. OpenBacklogModeal replaces any window with ID 55, opens
 * this one modally, and dims window 2 to 0.7 alpha. The return button closes the modal.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//==================================================
//!	発掘バックログ
//==================================================
public class GVWndEventDigHistory : WndBase {
	int ID_CHILD_LIST = MgrWnd.GetNewWindowID();

	int ID_BTN_RETURN = MgrWnd.GetNewWindowID();

//--------------------------------------------------
	public GVWndEventDigHistory() {
	}
//--------------------------------------------------
	public void Start() {
		base.Start();
	}
//--------------------------------------------------
	public void Update() {
		base.Update();
	}
//--------------------------------------------------
	public override void OnCreate() {
		MakeButton();
		MakeList();

		RegCommand( ID_BTN_RETURN, new CmdTable(FUNC_BTN_RETURN) );

		base.OnCreate();
	}
//--------------------------------------------------
	public static int CalcWidth() {
		return 960;
	}
//--------------------------------------------------
	public static int CalcHeight() {
		return 600;
	}
//--------------------------------------------------
	public static void OpenBacklogModeal(WndBase wndParent){
		int nWidth = GVWndEventDigHistory.CalcWidth();
		int nHeight = GVWndEventDigHistory.CalcHeight();
		// The fixed ID 55 is destroyed first, so opening the backlog again leaves a single
		// instance.
		MgrWnd.FindDestroy( 55 );
		MgrWnd.CreateModal<GVWndEventDigHistory>( new InfoWnd( 55, 0, 0,  nWidth, nHeight, wndParent){ PARAM_SUBUI=new WndParamSubUI(0, 0, nWidth, nHeight, null, false) }, null, true );
		WndBase windowC = MgrWnd.Find( 2 );	//	2 SYS_COMMON
		if( windowC != null ){
			windowC.SetAlpha( 0.7f );
		}
	}

//--------------------------------------------------
	protected void MakeButton(){
		InfoWnd stInfo = new InfoWnd( ID_BTN_RETURN, 792, 534, 0, 0, this );
		string strText = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);		//! とじる
		stInfo.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, strText );
		GVWndComBtn.CreateFunc( stInfo );
	}
//---------------------------------------------------
	protected void MakeList(){
		GVSPItemGuildDonateLog.E_KIND stKind = GVSPItemGuildDonateLog.E_KIND.EVENT_DIG;

		List<GVSPItemGuildDonateLog> stListParam = new List<GVSPItemGuildDonateLog>();
		int nCount = 0;
		// Rows are numbered from 1 in array order, with the date written as, for example, 03/07
		// 14:05.
		foreach( S_EVENT_DIG_HISTORY stHistory in MgrGVPlayer.EVENT_DIG.HISTORY_ARRAY ){
			nCount++;
			string strDate = stHistory.DATE.ToString("MM/dd HH:mm");
			string strName = string.Empty;
			switch( stHistory.RESULT ){
			// Results 1 to 3 use the steal log message with name, treasure name, colour and count,
			// and 5 uses the trap message; any other result still adds a row with empty text.
			case 1:	case 2:	case 3:	//	幸運、大成功、成功
				strName = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_STEAL_LOG, stHistory.NAME, MgrGVPlayer.EVENT_DIG.GetNameStr(stHistory.TREASURE_ID, false), MgrGVPlayer.EVENT_DIG.GetColorStr(stHistory.TREASURE_ID, true), stHistory.TREASURE_NUM);
				break;
			case 5:	//	トラップ
				strName = MgrGVFix.GetMes(E_SYS_MES.Event_MSG_ADVEVENT_TRAP_BOMB_LOG, stHistory.NAME);
				break;
			}
			GVSPItemGuildDonateLog stItem = new GVSPItemGuildDonateLog( stKind, nCount, strDate, strName );
			stListParam.Add( stItem );
		}
		int nWidth = GVChildListGuildDonateLog.CalcWidth( stKind );
		int nHeight = GVChildListGuildDonateLog.CalcHeight( stKind, 7 );
		GVChildListGuildDonateLog stList = MgrWnd.CreateWindow<GVChildListGuildDonateLog>( new InfoWnd( ID_CHILD_LIST, 46, 35, nWidth, nHeight, this ) { PARAM=new GVSPListGuildDonateLog( stKind, 7, stListParam.Count, stListParam ) } );
		// The list shows 7 rows, and when there are more, the scroll position is set to 1.0.
		if( nCount > 7 ){
			stList.SetScroll( 1.0f );
		}
	}
//--------------------------------------------------
	protected bool FUNC_BTN_RETURN(int _type, object _param) { switch( _type ) {
	// A click closes the modal opened by OpenBacklogModeal.
	case 0:	//	ON_CLICK
		MgrWnd.CloseModal(true);
		return true;
	}
	return false;}
}
