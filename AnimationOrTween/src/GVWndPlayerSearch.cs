/*
 * Player search screen: a name field with a search button above a friend-list child in
 * search-result mode. Pressing search sends a PLAYER_SEARCH request with the raw field text. The
 * success callback loads the reply into the shared friend list, hands the data to MgrGVRecv and
 * refreshes the child list. OnCreate also rewrites the footer guide text and must register the
 * button and protocol callbacks before the screen is used.
 */
using UnityEngine;

public class GVWndPlayerSearch : WndBase
{
	const byte MAX_LENGTH_CHARACTER_NAME = 6; // キャラクター名の最大文字数(全角).
	
#region WINDOW_POSITION
	/// <summary>
	/// Layout offsets in pixels relative to this window: label, input field, search button and
	/// result list.
	/// </summary>
	const int LBL_X  = 54;
	const int LBL_Y  = 21;
	
	const int INPUT_X = 119;
	const int INPUT_Y = 8;
	const int INPUT_W = 201;
	const int INPUT_H = 40;
	
	const int BTN_X = 323;
	const int BTN_Y = 14;
	const int BTN_W = 108;
	const int BTN_H = 36;
	
	const int LIST_X = 26;
	const int LIST_Y = 59;
#endregion WINDOW_POSITION

	/// <summary>
	/// Child IDs are allocated per instance; MakeList, RefreshList and the callbacks reach the
	/// children through these.
	/// </summary>
	private int ID_WND_LIST		= MgrWnd.GetNewWindowID(); 
	private int ID_WND_INPUT		= MgrWnd.GetNewWindowID(); 
	private int ID_BTN_SEARCH		= MgrWnd.GetNewWindowID(); 
	
	/*==================================================================================================================================================================================================================================================================================================================================================*/
	/*  NGUI標準
	/*==================================================================================================================================================================================================================================================================================================================================================*/
	public GVWndPlayerSearch()
	{
	}
	
	public void Start()
	{
		base.Start();
	}
	
	public void Update()
	{
		base.Update();
	}
	
	public override void OnCreate()
	{
		MakeSearchField();
		MakeList();
		// フッターに一言コメントを表示しなければならないので無理矢理書く
		GVWndFooter rfooter = MgrWnd.Find(16) as GVWndFooter;
		rfooter.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.General_MSG_FRIEND_08));
		
		RegCommand(ID_BTN_SEARCH, new CmdTable(FUNC_BTN_SEARCH));
		// The success and failure handlers receive every PLAYER_SEARCH reply after this
		// registration.
		MgrGVProtcol.RegCallBack(E_PROTO.PLAYER_SEARCH, CB_PLAYER_SEARCH_S, CB_PLAYER_SEARCH_F);
		
		base.OnCreate();
	}
	
	public void RefreshList()
	{
		GVChildFriendList parts = MgrWnd.Find(ID_WND_LIST) as GVChildFriendList;
		// Null-safe, so calling before MakeList has run does nothing.
		if( parts != null )
		{
			parts.Refresh();
		}
		return ;
	}
		
	public static int CalcWidth()
	{
		return 915;
	}
	
	public static int CalcHeight()
	{
	    return 461;
	}
	
	/*==================================================================================================================================================================================================================================================================================================================================================*/
	/*  内部メソッド
	/*==================================================================================================================================================================================================================================================================================================================================================*/
	// 検索入力部分の作成.
	protected void MakeSearchField ()
	{
		InfoWndLbl Lbl = new InfoWndLbl(MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_PRIFILE_05), DefsCol.UI, LBL_X, LBL_Y, MgrSystem.FS_W16, this);
		WndLbl.CreateFunc(Lbl);
		InfoWnd I1 = new InfoWnd(ID_WND_INPUT, INPUT_X, INPUT_Y, INPUT_W, INPUT_H, this);
		I1.PARAM = new ChildParamEdit(MgrSystem.FS_W16, string.Empty, MAX_LENGTH_CHARACTER_NAME, -2);
		ChildEdit edit = MgrWnd.CreateEdit(I1);
		edit.SetMaxChars(Util.MAX_NAME_LENGTH);
		edit.SetValidator(UIInputValidator.Validation.Name);
		
		IWBtnBtn rBtn = new IWBtnBtn(ID_BTN_SEARCH, 1, BTN_X, BTN_Y, BTN_W, BTN_H, this);
        rBtn.TITLE = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_SEARCH);
        GVWndIconLblBtn.CreateFunc(rBtn);
	}
	
	// リスト部分の作成.
	protected void MakeList()
	{
		// Any existing list is destroyed first, so calling MakeList again replaces the list rather
		// than adding a duplicate.
		MgrWnd.FindDestroy(ID_WND_LIST);
		
		GVCPFriendList.E_MODE mode = GVCPFriendList.E_MODE.SEARCH_RESULT;
		// Width and height come from GVChildFriendList for SEARCH_RESULT mode, so the list sizes
		// itself to that mode's layout.
		MgrWnd.CreateWindow<GVChildFriendList>(new InfoWnd(ID_WND_LIST, LIST_X, LIST_Y, GVChildFriendList.CalcWidth(mode), GVChildFriendList.CalcHeight(mode), this){
			PARAM = new GVCPFriendList(GVCPFriendList.E_MODE.SEARCH_RESULT)
        });
	}
	
	// 入力を行ったプレイヤー名を取得.
	protected string GetInputName ()
	{
		ChildEdit rEdit = MgrWnd.Find(ID_WND_INPUT) as ChildEdit;
		if( rEdit == null ) return string.Empty;
		
		return rEdit.GetText();
	}
		
	protected bool FUNC_BTN_SEARCH(int _type, object _param)	{
		if(_type == 0)
		{
			string strPlayerName = GetInputName();
			// An empty field returns false (not handled) and sends nothing; the text is not
			// trimmed, so a name of only spaces is sent as typed.
			if( strPlayerName == string.Empty ) return false;
			
			S_SEND_PLAYER_SEARCH_DATA sendData = new S_SEND_PLAYER_SEARCH_DATA();
			sendData.NAME = strPlayerName;
			
			MgrGVProtcol.Send(E_PROTO.PLAYER_SEARCH, sendData);
			
			return true;
		}
		return false;
	}
	
	protected bool CB_PLAYER_SEARCH_S(E_PROTO _proto, object _param)	{
	  S_RECV_PLAYER_SEARCH_DATA recv = _param as S_RECV_PLAYER_SEARCH_DATA;
	  // The shared friend list is updated from the reply first, so the Refresh below shows the new
	  // results.
	  MgrGVPlayer.FRIEND_LIST.Update(recv.GET_FRIEND());				  
	  
	  // The raw reply is also stored through MgrGVRecv under the same protocol.
	  MgrGVRecv.SetData(_proto,_param);
	  GVChildFriendList wnd = MgrWnd.Find(ID_WND_LIST) as GVChildFriendList;
	  wnd.Refresh();
	  
	  return true;
	}

	protected bool CB_PLAYER_SEARCH_F(E_PROTO _proto, object _param)	{
	  // A failed search is accepted and changes nothing on screen.
	  return true;
	}
}
