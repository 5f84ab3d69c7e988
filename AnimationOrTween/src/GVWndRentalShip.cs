/*
 * Runs the ship rental screen: a list of rental candidates, a scrollable detail sub UI for the
 * selected one with its own scroll bar, and a decide button. OnCreate fills the list from
 * MgrGVPlayer.RENTAL_LIST and takes the first valid entry as m_nTargetID. MakeChild rebuilds the
 * detail and bar for that target, both at creation and on Rebuild. Decide opens a yes/no dialog
 * whose yes sends either a tutorial or a normal rental request. The same tutorial test picks which
 * response callback is registered. Those callbacks update player data and open dialogs that end in
 * FUNC_RENTAL_CONFIRM or an optional friend request.
 */
using UnityEngine;
using System.Collections.Generic;

// --------------------------------------------------
/// GVWndRentalShip 
/// 艦船レンタル画面に使われるUI.
// --------------------------------------------------
public class GVWndRentalShip : WndBase
{
	public enum E_COM
	{
		/// <summary>
		/// Values start at 22, so CLOSE is 23.
		/// </summary>
		INVALID =22,
		CLOSE,
	}
	
	/// <summary>
	/// Rows the rental list shows; OnCreate pads the items with disabled placeholders up to this
	/// count.
	/// </summary>
	public const int MAX_VIEW_RENTSHIP_COUNT = 4 ; 
	
	// 横の余白のMARGIN
	const int MARGIN = 4;
	
	// ウィンドウのID
	private int ID_CHILD_LIST_RENTAL = MgrWnd.GetNewWindowID ();
	private int ID_CHILD_RENTAL = MgrWnd.GetNewWindowID ();
	private int ID_BTN_RENTAL = MgrWnd.GetNewWindowID ();
		
	/// <summary>
	/// Top-left of the detail's visible area; the scroll bar position is derived from it.
	/// </summary>
	int X_CHILD = 474;
	int Y_CHILD = 7;

	int X_LIST = 50;
	int Y_LIST = 27;

	private int ID_SCROLL = MgrWnd.GetNewWindowID ();
	
	// データ保持系
	ulong		m_nTargetID;
	/// <summary>
	/// Offset last applied to the detail child by ApplyScrValue. MakeChild resets it when the child
	/// is recreated.
	/// </summary>
	private	int		 	m_nMove;
	/// <summary>
	/// Ship ID of the current target, refreshed whenever m_nTargetID changes. It decides whether
	/// the extra AP notice is appended.
	/// </summary>
	private int m_nTargetShipshipID;

	void Start()
	{
	}

	void Update()
	{
		base.Update();
	}
	
	// --------------------------------------------------
	//! ウィンドウの高さと横のサイズを計算する.
	public static int CalcWidth()
	{
		return 891;
	}
	public static int CalcHeight()
	{
		return 431;
	}

	// WndBase ------------------------------------
	// インスタンス化された直後に呼ばれる関数(まだオブジェクト生成されていない)
	public override void OnCreate()
	{
		S_UT_RENTAL	infoData = MgrGVPlayer.RENTAL_LIST.LIST;
		
		List<GVSPItemRental> itemList = new List<GVSPItemRental>();
		// Indexes failing IsValid are skipped, but SetInfo and SetShift still receive the original
		// RENTAL_LIST index.
		for( int nIndex = 0 ; nIndex < MgrGVPlayer.RENTAL_LIST.COUNT ; nIndex++ )
		{
			//! 有効な者だけ追加する.
			if( ! MgrGVPlayer.RENTAL_LIST.IsValid(nIndex) ) continue;
			
			GVSPItemRental param = new GVSPItemRental(infoData.PLAYER_ID[nIndex]);
			param.SetInfo(infoData,nIndex);
			param.SetShift(nIndex);
				
			itemList.Add(param);
			// 一番最初にターゲットIDを作る
			if( m_nTargetID == 0 )
			{
				// Only the first valid entry becomes the target, because m_nTargetID is 0 until
				// then. If no entry is valid it stays 0, and the decide button does nothing.
				m_nTargetID = (ulong)infoData.PLAYER_ID[nIndex];
				m_nTargetShipshipID = MgrGVPlayer.RENTAL_LIST.GetShipID(m_nTargetID);
			}
		}
		
		//! 足りないところを埋める.
		for(int nCount = itemList.Count ; nCount < MAX_VIEW_RENTSHIP_COUNT ; nCount++ )
		{
			// For example, 1 valid entry gets 3 placeholders, while 6 entries get none and the
			// list holds 6.
			GVSPItemRental param2 = new GVSPItemRental(0);
			param2.SetEnable(false);
			
			itemList.Add(param2);
		}
		
		// リストを追加する.
		// List
		MgrWnd.CreateWindow<GVChildListRental>( new InfoWnd(ID_CHILD_LIST_RENTAL,
			X_LIST,Y_LIST,
			GVChildListRental.CalcWidth(),GVChildListRental.CalcHeight(MAX_VIEW_RENTSHIP_COUNT),this)
		{
			PARAM = new GVSPListRental(
				MAX_VIEW_RENTSHIP_COUNT,
				itemList.Count,
				itemList)
		});
		
		// 子を作る
		MakeChild();
		
		// ボタン生成する
		int nBtnX = GVWndComBtn.ComX(CalcWidth(), 7, 0);
		int nBtnY = GVWndComBtn.ComY(CalcHeight());
		string strBtn = MgrGVFix.GetMes (E_SYS_MES.Info_MSG_INFO_DICISION);
		GVWndComBtn pBTN = GVWndComBtn.CreateFunc(new IWBtnBtn(ID_BTN_RENTAL,
			(int)E_SYS_BTN.GENERIC_DECO,nBtnX,nBtnY,this)
		{
			PARAM = new GVWPComBtn(E_SYS_BTN.GENERIC_DECO,strBtn)
		});
		
		// チュートリアル開示
		if (TBL_TUTORIAL.IsRentalTutorial())
		{
			// 矢印
			TBL_TUTORIAL.SetArrow(pBTN,true,0);	
		}
		
		// ガイド説明を出す
		GVWndFooter pFooter = MgrWnd.Find(16) as GVWndFooter;
		// The footer is looked up by the fixed ID 16 to show the rental guide text.
		pFooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_RENTAL_SHIP_01_SP));
		
		RegCommand(ID_BTN_RENTAL, new WndBase.CmdTable(FUNC_BTN_RENTAL));
		RegCommand(ID_CHILD_LIST_RENTAL, new WndBase.CmdTable(FUNC_CHILD_LIST));
		
		// Only one rental response gets a callback. It is chosen by the same test FUNC_RENTAL_YES
		// uses to pick the request it sends.
		if (TBL_TUTORIAL.IsRentalTutorial())
		{
			// チュートリアル専用イベントに登録
			MgrGVProtcol.RegCallBack( E_PROTO.RENTAL_TUTORIAL ,
		                             new MgrGVProtcol.CallBackProtocol( CB_RENTAL_TUTORIAL_S),
		                             null);
		}
		else
		{
			// 通常のレンタル
			MgrGVProtcol.RegCallBack( E_PROTO.RENTAL ,
		                             new MgrGVProtcol.CallBackProtocol( CB_RENTAL_S),
		                             null);
		}
		
		// フレンド申請response
		MgrGVProtcol.RegCallBack( E_PROTO.FRIEND_REQUEST,
		                         new MgrGVProtcol.CallBackProtocol( CB_FRIEND_REQUEST_S),
		                         new MgrGVProtcol.CallBackProtocol( CB_FRIEND_REQUEST_F));
		
		m_infoInit.ATTR |= 32;
		// Flick and drag commands from the detail sub UI go to FUNC_FLICK, and bar changes go to
		// FUNC_SCROLL.
		RegCommand( ID_CHILD_RENTAL, new WndBase.CmdTable(FUNC_FLICK));
		RegCommand( ID_SCROLL, new WndBase.CmdTable(FUNC_SCROLL));
		
		base.OnCreate();
	}
	
	// --------------------------------------------------
	//! 再構築.
	public override void Rebuild ()
	{
		//make child
		MakeChild();
		
		base.Rebuild ();
	}
	
	/// <summary>
	/// Destroys and recreates the detail for m_nTargetID along with its scroll bar. If the target
	/// is not in RENTAL_LIST, or the list window is missing, it stops right after destroying the
	/// old detail.
	/// </summary>
	protected void	MakeChild()
	{
		// さよなら
		MgrWnd.FindDestroy(ID_CHILD_RENTAL);
		
		//無効
		if(MgrGVPlayer.RENTAL_LIST.GetIndex(m_nTargetID) < 0) return;

		// リストから見る. 
		GVChildListRental pChildList = MgrWnd.Find(ID_CHILD_LIST_RENTAL) as GVChildListRental;
		if(pChildList == null)return;
		
		// 今選択しているのにチェックボックスをする
		pChildList.Check(m_nTargetID);
		
		// 子を作る
		// SubUI用の数字
		int nChildWidth = GVChildRental.CalcSubUIWidth();
		// Full content size of the sub UI. CalcWidth and CalcHeight give the visible area it is
		// shown through.
		int nChildHeight = GVChildRental.CalcSubUIHeight();

		// 可視範囲
		int nChildSubUIHeight = GVChildRental.CalcHeight();
		MgrWnd.CreateSubUI<GVChildRental>(
			new InfoWnd(ID_CHILD_RENTAL,0,0,nChildWidth,nChildHeight,this)
			{
				PARAM = (object)m_nTargetID,
				PARAM_SUBUI = new WndParamSubUI(X_CHILD,Y_CHILD,
					GVChildRental.CalcWidth(),
					GVChildRental.CalcHeight(),
					this,false)
			},2);
		
		
		// スクロールバー
		m_nMove = 0;
		
		// 一旦死なせ
		MgrWnd.FindDestroy(ID_SCROLL);
		
		// m_nMove was reset just before this, so ApplyScrValue never negates an offset that
		// belonged to the destroyed child.
		ChildParamScrollBarV param = new ChildParamScrollBarV(0.25f);
				
		// Placed MARGIN (4) right of the visible area, 18 wide and as tall as it.
		MgrWnd.CreateScr(new InfoWnd(ID_SCROLL,X_CHILD+GVChildRental.CalcWidth()+MARGIN,Y_CHILD,18,nChildSubUIHeight,this)
		{
			PARAM = param,
		});
	}
	
	// リストの中継
	protected bool FUNC_CHILD_LIST(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.LIST_SELECT:
			// id渡して新しく作る.
			int nChecked = int.Parse(_param.ToString());
			if(nChecked != 0)
			{
				m_nTargetID = ulong.Parse(_param.ToString());
				// The window is marked invalidated instead of calling MakeChild directly.
				m_bInvalidate = true;
				m_nTargetShipshipID = MgrGVPlayer.RENTAL_LIST.GetShipID(m_nTargetID);
			}
			return true;
		default:
			return false;
		}
	}

	
	// --------------------------------------------------
	//! レンタルボタンを押した時の挙動.
	protected bool FUNC_BTN_RENTAL(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.COMMAND){
			// 何かおかしな
			if(m_nTargetID == 0) {
				// With no target the press is consumed without opening a dialog.
				return true;
			}
			string strName = MgrGVPlayer.RENTAL_LIST.GetName(m_nTargetID);
			string strData = MgrGVPlayer.RENTAL_LIST.GetShipName(m_nTargetID);
			string strYesNo = MgrGVFix.GetMes(E_SYS_MES.General_MSG_RENTAL_SHIP_03,strName,strData);
			
			// 韋駄天ランス02レアの場合は注意文を出す
			if( MgrGVPlayer.FLEET.IsAPShipWithSize05(m_nTargetShipshipID) )
			{
				// Two line breaks separate the extra AP notice from the confirmation text.
				strYesNo += "\n";
				strYesNo += "\n";
				strYesNo += MgrGVFix.GetMes(E_SYS_MES.Sc_Msg_MSG_RENTAL_SHIP_AP_01);
			}
			
			// Yes runs FUNC_RENTAL_YES; no has no handler.
			GVWndYesNo.Create(
				new WndParamYesNo(WndParamYesNo.E_TYPE.YN_MES,
				                  strYesNo,DefsCol.UI),
				FUNC_RENTAL_YES,
				null,
				false,true);
		}
		// True is returned for every command type, not only COMMAND.
		return true;	
	}
	
	protected void FUNC_RENTAL_YES(object _param)
	{
		if (TBL_TUTORIAL.IsRentalTutorial())
		{
			// ターゲットIDを格納する
			S_SEND_RENTAL_TUTORIAL_DATA sData = new S_SEND_RENTAL_TUTORIAL_DATA();
			sData.TARGET_ID = (int)m_nTargetID;
			
			MgrGVProtcol.Send( E_PROTO.RENTAL_TUTORIAL, sData );
		}
		else
		{
			// ターゲットIDを格納する
			S_SEND_RENTAL_DATA sData = new S_SEND_RENTAL_DATA();
			sData.TARGET_ID = (int)m_nTargetID;
			
			MgrGVProtcol.Send( E_PROTO.RENTAL, sData );
		}
	}
	
	protected void FUNC_RENTAL_CONFIRM(object _param)
	{
		// Shared end point of the rental and friend request dialogs, moving to the PORT scene.
		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
	}



	protected bool CB_RENTAL_S( E_PROTO eProto, object rParam )
	{
		S_RECV_RENTAL_DATA rData = rParam as S_RECV_RENTAL_DATA;

		// プレイヤー情報
		MgrGVPlayer.STATUS.Init( rData.GET_PLAYER() );

		// レンタル情報
		MgrGVPlayer.RENTAL.Init( rData.GET_BORROW() );

		// The candidate list is cleared once a rental response succeeds.
		MgrGVPlayer.RENTAL_LIST.Clear();
		
		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(rData.BEGINNER_CHALLENGE_NINA_FLAG);


		string strPlayerName = MgrGVPlayer.RENTAL.NAME;
		int nStatus = MgrGVPlayer.FRIEND_LIST.GetFriendStatus( rData.BORROW_TARGET_ID );
		// 他プレイヤー且つ、人数が100を超えていない且つ、レンタル艦船であれば、フレンド申請を追加する
		if( MgrGVPlayer.FRIEND_LIST.GetFriendCount() < 100 &&
		   nStatus == 0 && rData.BORROW_TARGET_ID > 10000 )
		{
			// The friend offer needs fewer than 100 friends, friend status 0 and a lender ID over
			// 10000. For example, ID 10000 itself gets the plain notice.
			string strBtn = MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRIEND_01, strPlayerName );
			
			// 韋駄天ランス02レアの場合は注意文を出す
			if( MgrGVPlayer.FLEET.IsAPShipWithSize05(m_nTargetShipshipID) )
			{
				// FOOD_MAX is read after STATUS.Init above, so it reflects this response.
				int nPoint = MgrGVPlayer.STATUS.FOOD_MAX;
				
				strBtn += "\n";
				strBtn += "\n";
				strBtn += MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_RENTAL_SHIP_AP_02, nPoint );
			}
			
			GVTPFriendBtn param = new GVTPFriendBtn( E_FRIEND_REQUEST.FRIEND_REQUEST, (int)rData.BORROW_TARGET_ID, string.Empty );
			
			WndParamYesNo info = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strBtn, DefsCol.UI );
			
			// Yes sends the request through FUNC_FRIEND_REQ using the GVTPFriendBtn attached by
			// SetParam. No goes to FUNC_RENTAL_CONFIRM.
			WndBase wnd = GVWndYesNo.Create( info, FUNC_FRIEND_REQ, FUNC_RENTAL_CONFIRM, false,true );
			wnd.SetParam( param );
		}
		else
		{
			string strShipName = MgrGVPlayer.RENTAL.SHIP_NAME;
			string strNotice = MgrGVFix.GetMes(E_SYS_MES.General_MSG_RENTAL_SHIP_04,strPlayerName,strShipName);
			
			// 韋駄天ランス02レアの場合は注意文を出す
			if( MgrGVPlayer.FLEET.IsAPShipWithSize05(m_nTargetShipshipID) )
			{
				int nPoint = MgrGVPlayer.STATUS.FOOD_MAX;
				
				strNotice += "\n";
				strNotice += "\n";
				strNotice += MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_RENTAL_SHIP_AP_02, nPoint );
			}
			
			GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,strNotice,DefsCol.UI),
		       FUNC_RENTAL_CONFIRM, null, true,true );
		}
		
		return true;
    }


	protected bool CB_RENTAL_TUTORIAL_S( E_PROTO eProto, object rParam )
	{
		// The passed object is not used. The data is parsed again from the last JSON text with
		// LitJson.
		string strJSON = MgrGVProtcol.Inst.LAST_JSON;
		S_RECV_RENTAL_DATA rData = LitJson.JsonMapper.ToObject<S_RECV_RENTAL_DATA>( strJSON );
				
		MgrGVPlayer.RENTAL.Init( rData.GET_BORROW() );

		// Unlike the normal path, player status is not reinitialized, quests are, and no friend
		// offer is made.
		MgrGVPlayer.RENTAL_LIST.Clear();
		MgrGVPlayer.QUEST_LIST.Init(rData.GET_QUEST(), false);

		string strPlayer = MgrGVPlayer.RENTAL.NAME;
		string strShipName = MgrGVPlayer.RENTAL.SHIP_NAME;
		string strNotice = MgrGVFix.GetMes(E_SYS_MES.General_MSG_RENTAL_SHIP_04,strPlayer,strShipName);
		GVWndYesNo.Create( new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES,strNotice,DefsCol.UI),
		                  FUNC_RENTAL_CONFIRM, null, true,true );

		return true;
    }

	// フレンドに申請を行う
	protected static void FUNC_FRIEND_REQ(object _param)
	{
		// The parameter is what the dialog got through SetParam. Any other object sends nothing.
		GVTPFriendBtn pData = _param as GVTPFriendBtn;
		if( pData == null ) return;

		S_SEND_FRIEND_REQUEST_DATA infoSend = new S_SEND_FRIEND_REQUEST_DATA();
		// The enum is converted to int, then narrowed to byte.
		infoSend.REQUEST = (byte)(int)pData.REQUEST;
		infoSend.TARGET_PLAYER = pData.TARGET;

		MgrGVProtcol.Send( E_PROTO.FRIEND_REQUEST, infoSend );
	}

	// フレンドに申請した時のコールバック
	protected bool CB_FRIEND_REQUEST_S(E_PROTO _proto, object _param)
	{
		S_RECV_FRIEND_REQUEST_DATA	rData = _param as S_RECV_FRIEND_REQUEST_DATA;

		// Friend list and status are refreshed before the status display is told to update.
		MgrGVPlayer.FRIEND_LIST.Init( rData.GET_FRIEND() );

		MgrGVPlayer.STATUS.Init( rData.GET_PLAYER() );

		MgrGVPlayer.STATUS.SetBeginnerChallengeNinaFlag(rData.BEGINNER_CHALLENGE_NINA_FLAG);

		GVWndPlayerStatus.NotifyUpdate();

		// 成功時はそのまま作戦開始
		MgrScene.SetNext((int)E_SYS_SCENE.PORT);
		return true;
	}

	// フレンドに申請した時のコールバック
	protected bool CB_FRIEND_REQUEST_F( E_PROTO _proto, object _param )
	{
		S_RECV_FRIEND_REQUEST_DATA	rData = _param as S_RECV_FRIEND_REQUEST_DATA;

		// PROTO_RESULT picks the error text. The dialog's handler is FUNC_RENTAL_CONFIRM, which
		// moves to PORT.
		string strErrMsg = MgrGVPlayer.FRIEND_LIST.GetErrorMsg( (E_PROTO_RESULT)rData.PROTO_RESULT );
		WndParamYesNo info = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strErrMsg, DefsCol.UI );
		GVWndYesNo.Create( info, FUNC_RENTAL_CONFIRM, null, false,true );
		
		return true;
	}
	
	// --------------------------------------------------
	/*! マウスホイールイベントを推奨するメソッド. 
	　必要がため独自で実装する. 
	 @param fDelta : ホイールする量 
	　@return なし.
	 */
	public	override void	OnWheelScroll( float fDelta )
	{
		ChildScrollBar pScroll = MgrWnd.Find (ID_SCROLL) as ChildScrollBar;
		WndBase 		pWndChild = MgrWnd.Find (ID_CHILD_RENTAL);
		
		// Either window can be gone, for example after MakeChild returned early, and then the
		// wheel is ignored.
		if(pScroll == null || pWndChild == null) {
			return;
		}
		
		// スクロールバー
		pScroll.AddSliderValue(fDelta);
		
		// 行う
		ApplyScrValue();
	}
	
	// --------------------------------------------------
	/*! 移動ベース.
	 @param なし.
	 @return なし.
	 */
	protected	void		ApplyScrValue()
	{
		ChildScrollBar pScroll = 		MgrWnd.Find (ID_SCROLL) as ChildScrollBar;
		WndBase 		pWndChild 	= 	MgrWnd.Find (ID_CHILD_RENTAL);

		if(pScroll == null || pWndChild == null) {
			return;
		}	
		
		// スクロールバー
		int nMove = (int)Mathf.Ceil( (GVChildRental.CalcHeight()-GVChildRental.CalcSubUIHeight())*pScroll.VALUE);
		// As in GVWndRegulation, the old offset is passed negated before the new one is stored in
		// m_nMove.
		pWndChild.MoveTo(new Vector2(0,-m_nMove));
		pWndChild.MoveTo(new Vector2(0,nMove));

		m_nMove = nMove;
	}
	
	protected bool FUNC_FLICK(int _type, object _param)
	{		
		switch(_type)
		{
		// A flick: Y divided by the window height and negated scrolls like the wheel.
		case 7:
			int nID = (int)_param;
			S_INFO_FLICK fInfo = new S_INFO_FLICK(nID);
			
			float fDelta = fInfo.Y/INIT_INFO.HEIGHT;
			OnWheelScroll(-fDelta);
			return true;
		// Type 5 scrolls by the found window's CAPTURE_DIFF.y, scaled the same way.
		case 5:
			WndBase pBase = MgrWnd.Find((int)_param);
			
			if(pBase != null) {
				float fDiff = pBase.CAPTURE_DIFF.y/INIT_INFO.HEIGHT;
				OnWheelScroll(-fDiff);
			}
			return true;
		default:
			PostCommand(ID, _type, _param);
			return false;	
		}
	}
	
	// --------------------------------------------------
	//! スクロールバー関連のメッセージを処理する.
	protected virtual bool FUNC_SCROLL(int _type, object _param)
	{
		switch(_type)
		{
		case (int)E_COMMAND_TYPE.SCROLL_CHANGE:
			ApplyScrValue();
			break;
		}
		// Every type is reported handled.
		return true;
	}
}
