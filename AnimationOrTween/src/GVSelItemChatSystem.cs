//================================================================
//! 眶kÀIÚ:GJXgoâZÀ­
using UnityEngine;

//=======================================================================
/// <summary>
/// GJXgoâZÀ­
/// </summary>
public class GVSelItemChatSystem : SelItemBase {

	//========================================================
	// oÏ [O]
	//========================================================
	private		int			ID_LBL_TIME		= MgrWnd.GetNewWindowID();
	/// <summary>
	/// The four label IDs are kept per instance so Replace can find and rewrite the same labels
	/// that MakeContents created.
	/// </summary>
	private		int			ID_LBL_NAME		= MgrWnd.GetNewWindowID();
	private		int			ID_LBL_READ		= MgrWnd.GetNewWindowID();
	private		int			ID_LBL_MSG		= MgrWnd.GetNewWindowID();
	
	//========================================================
	// vnvÖ [F]
	//========================================================
	// ====================================================================
	/// <summary>
	/// RXgN^
	/// </summary>
	public GVSelItemChatSystem() {
    }
	
    // ====================================================================
    /// <summary>
    /// AbvD[g£
    /// </summary>
    public void Start() {
    }

    // ====================================================================
    /// <summary>
    /// XVO
    /// </summary>
    public void Update() {
		// Update only forwards to the base class.
		base.Update();
    }
	
	//========================================================
    // ÀJÜ [L]
    //
    // ** L[
	// @Proc, MakeContentsªÄÑoæéºÅg¢Ü·II
	public static int CalcWidth() {
		// The row has a fixed 774×64 size.
		return 774;
	}
	// @Proc. 
	public static int CalcHeight() {
		return 64;
	}
	
	//========================================================
	// »Ì¼ [M]
	//========================================================
	
	//------------------------------------------------
	// eNXg
	protected override void MakeContents() {
		// ÎÛ¡]
		ChangeBack();
		
		// ãÊ
		// p{E¸Ê
		GVSPItemChatSystem _rParam	= GetParam<GVSPItemChatSystem>();

		// The whole chat parameter is registered; Replace later swaps it for a new one.
		SetParam(_rParam);
		
		string strTime = _rParam.END_TIME;
		InfoWndLbl	iwTitle = new InfoWndLbl(ID_LBL_TIME, strTime, DefsCol.UI, 16, 4, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl(iwTitle);

		// ÍOªgpáid½çÊ¾u¯vªÁÄê»­ÍÊM
		string strName = string.Empty;		
		// A name appears only when TARGET_ID is positive. SHOW_FROM shows NAME, SHOW_TO shows
		// TARGET_NAME, and any other flag falls back to NAME, each followed by " : ".
		if (_rParam.TARGET_ID > 0) {		
			if (_rParam.SOURCE_FLAG == MgrGVChatSystem.CHAT_MSG_SHOW_FROM) {
				strName = _rParam.NAME + " : "; 
			} else if (_rParam.SOURCE_FLAG == MgrGVChatSystem.CHAT_MSG_SHOW_TO) {
				strName = _rParam.TARGET_NAME + " : ";
			} else {
				strName = _rParam.NAME + " : "; 
			}

		}

		// GVBML·Ñfgt®bg·é
		InfoWndLbl	iwName = new InfoWndLbl(ID_LBL_NAME, strName, DefsCol.MSG_NAME, 340, 4, MgrSystem.FS_W16, this );
		// The created label is kept because the overlord icon is attached to it.
		WndBase lblName = MgrWnd.CreateLbl(iwName);

		// The overlord icon is added only for SHOW_FROM messages whose TARGET_ID is in the guild
		// boss's overlord list.
		if ( (_rParam.SOURCE_FLAG == MgrGVChatSystem.CHAT_MSG_SHOW_FROM) &&
			 (MgrGVPlayer.GUILD_BOSS.IsInOverLordList((int)_rParam.TARGET_ID)) ) {
		
			//GVBML·êÈç
			MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(lblName);
		}

		string strRead;
		// "New" shows only for a SHOW_NEW message with a positive TARGET_ID; otherwise the label
		// holds an empty string.
		if (_rParam.READ_FLAG == MgrGVChatSystem.CHAT_MSG_SHOW_NEW && _rParam.TARGET_ID > 0) {
			strRead = "New";		// r/~
		} else {
			strRead = string.Empty;
		}
		InfoWndLbl	iwRead = new InfoWndLbl(ID_LBL_READ, strRead, DefsCol.UI_BLUE, 620, 4, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl(iwRead);

		string strMessage = _rParam.MESSAGE;
		// The message body goes on a second line at y 36, below the time, name and read labels at
		// y 4.
		InfoWndLbl	iwMessage = new InfoWndLbl(ID_LBL_MSG, strMessage, DefsCol.UI, 16, 36, MgrSystem.FS_W16, this);
		MgrWnd.CreateLbl(iwMessage);
	}
	

	//------------------------------------------------
	protected override void MakeLayerButton() {
		GVSPItemChatSystem	rParam		= GetParam<GVSPItemChatSystem>();
		// Rows with no positive TARGET_ID get no button layer.
		if (rParam.TARGET_ID > 0) {
			//------------------------------------------------
			// Ç¿ç©Æ¢¤½çGo¨Tv
			base.MakeLayerButton();
		}
	}

	//------------------------------------------------
	//! Ö·é
	public void Replace( GVSPItemChatSystem rParam, int nMove = 0 ) {

		//--------------------------------------------------------
		WndLbl  wMain = MgrWnd.Find(ID_LBL_TIME) as WndLbl;
		// Replace updates labels in place by ID instead of rebuilding the row, and skips any label
		// it cannot find.
		if( wMain != null ) {
			wMain.SetText(rParam.END_TIME);
		}

		//--------------------------------------------------------
		WndLbl wLbl = MgrWnd.Find(ID_LBL_NAME) as WndLbl;
		if (wLbl != null) {
			string str = string.Empty;
		
			if (rParam.TARGET_ID > 0) {		
				if (rParam.SOURCE_FLAG == MgrGVChatSystem.CHAT_MSG_SHOW_FROM) {
					str = rParam.NAME + " : "; 
				} else if (rParam.SOURCE_FLAG == MgrGVChatSystem.CHAT_MSG_SHOW_TO) {
					str = rParam.TARGET_NAME + " : ";
				} else {
					str = rParam.NAME + " : "; 
				}
			}
			wLbl.SetText(str);		
		}

		// Here the overlord icon depends only on TARGET_ID being in the list, with no SOURCE_FLAG
		// test.
		if (MgrGVPlayer.GUILD_BOSS.IsInOverLordList((int)rParam.TARGET_ID)) {
			//GVBML·êÈç
			MgrGVPlayer.GUILD_BOSS.SetOverLordIcon(wLbl);
		}
		
		//--------------------------------------------------------
		WndLbl  wRead = MgrWnd.Find(ID_LBL_READ) as WndLbl;
		if (wRead != null) {
			string strRead;
			if (rParam.READ_FLAG == MgrGVChatSystem.CHAT_MSG_SHOW_NEW && rParam.TARGET_ID > 0) {
				strRead = "New";	// r/~
			} else {
				strRead = string.Empty;
			}
			wRead.SetText(strRead);
		}

		//--------------------------------------------------------
		WndLbl wContent = MgrWnd.Find(ID_LBL_MSG) as WndLbl;
			if( wContent != null ) {
			wContent.SetText(rParam.MESSAGE);
		}
		
		// Both the init info and the registered parameter are updated, so later GetParam calls,
		// such as in MakeLayerButton, see the new message.
		m_infoInit.PARAM = rParam;
		SetParam(rParam);
	}
}
