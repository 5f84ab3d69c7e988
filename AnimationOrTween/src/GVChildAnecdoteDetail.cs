/*
 * Shows one anecdote: title, up to eight officer frames on a seven-per-row grid, its text and an
 * optional reward button. OnCreate makes the buttons before the contents, since MakeContents ends
 * by enabling or disabling the reward button. Text appears and the reward can be claimed only when
 * every placed officer is in the player's album. Claiming sends a request whose response updates
 * player status and opens a confirmation; closing that dialog switches the close result to
 * PARENT_REBUILD. The close button posts the result with the anecdote ID and then destroys this
 * window.
 */
using UnityEngine;


/// <summary>
/// 逸話詳細
/// </summary>
public class GVChildAnecdoteDetail : ChildBase
{
	// 結果...
	public enum E_COM
	{
		/// <summary>
		/// GVChildAnecdote branches on CLOSE and PARENT_REBUILD as posted by FUNC_BTN_CLOSE.
		/// </summary>
		INVALID	= 0,
		CLOSE	= 1,
		PARENT_REBUILD, // 常に使うとは限らないので別.
	}

	// 定数
	private const int MAX_OFFICER_NUM = 8;
	/// <summary>
	/// Frames per row in MakeContents: locations 1 to 7 fill the first row, 8 to 14 the second.
	/// </summary>
	private const int MAX_ROW_INDEX   = 7;

	//写真用
	private const int FRAME_W = 196;
	/// <summary>
	/// Horizontal pitch between frames; at half of FRAME_W, neighbouring frames overlap by 98.
	/// </summary>
	private const int OFFSET_W = 98;

	private const int FRAME_H = 123;

	// ID
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	private int ID_BTN_REWARD_GET = MgrWnd.GetNewWindowID();

	// 逸話ID
	private int			m_nAnecID;
	// 報酬受取フラグ
	private bool		m_bRewardGet;
	// 閉じると一緒に逸話一覧を閉じる必要がある.
	private E_COM		m_eCloseState	= E_COM.CLOSE;


	// Use this for initialization
	public GVChildAnecdoteDetail() { }
	// Use this for initialization
	public void Start() { base.Start(); }

	// Update is called once per frame
	public void Update() { base.Update(); }



	/*===================================================*/
	/*  Callback function.
	/*===================================================*/
	/*!----------------------------------------------------------

		@brief	作成イベント

		@param  none

		@retval none
	----------------------------------------------------------*/
	public override void OnCreate()
	{
		// データ.
		GVCPAnecdoteDetail param = GetParam<GVCPAnecdoteDetail>();
		m_nAnecID		= param.ANECDOTE_ID;
		m_bRewardGet	= param.REWARD_GET;

		// ボタン.
		MakeButton();

		// メインコンテンツ.
		MakeContents();

		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );
		RegCommand( ID_BTN_REWARD_GET, FUNC_BTN_REWARD_GET );

		base.OnCreate();
	}

	
	public override void Rebuild() {
		base.Rebuild();
	}


	/*!----------------------------------------------------------

		@brief	逸話ウィンドウの幅算出

		@param  none

		@retval none
	----------------------------------------------------------*/
	public static int CalcWidth()
	{
		return 891;
	}
	
	/*!----------------------------------------------------------

		@brief	逸話詳細の高さ算出

		@param  none

		@retval none
	----------------------------------------------------------*/
	public static int CalcHeight()
	{
		return 550;
	}

	/*!----------------------------------------------------------

		@brief	ボタンを作成する
	
		@param  none
			
		@retval none
	----------------------------------------------------------*/
	protected void MakeButton()
	{
		{
			// 戻るボタン.
			const int posX   = +682;
			const int infoX  = +491;

			const int nBtnW = 142;
			const int nBtnH = 50;

			string strMenu		= MgrGVFix.GetMes(E_SYS_MES.Info_MSG_INFO_RETURN_HOME);

			// Both buttons take 491 as their second position value and share a row, the return
			// button at 682 and the reward button at 502.
			InfoWnd info = new InfoWnd(ID_BTN_CLOSE, posX, infoX, 0, 0, this);

			// ボタン作成.
			GVWPComBtn wp = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMenu);
			wp.SetSize(nBtnW, nBtnH);
			info.PARAM = wp;
			GVWndComBtn.CreateFunc(info);
		}

		// The reward button exists only when IsRewardBtnDisp is true; SetRewardBtnEnable does
		// nothing when it was not created.
		if(IsRewardBtnDisp())
		{ // 報酬受取ボタン.
			const int posX   = +502;
			const int infoX  = +491;

			const int nBtnW = 142;
			const int nBtnH = 50;

			string strMenu = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_REMUNERATION_RECEIVED);

			InfoWnd info = new InfoWnd(ID_BTN_REWARD_GET, posX, infoX, 0, 0, this);

			// ボタン作成.
			GVWPComBtn wp = new GVWPComBtn(E_SYS_BTN.GENERIC_SQU, strMenu);
			wp.SetSize(nBtnW, nBtnH);
			info.PARAM = wp;
			GVWndComBtn.CreateFunc(info);
		}
	}

	/*!----------------------------------------------------------

		@brief	写真表示を作成する.

		@param  none

		@retval none
	----------------------------------------------------------*/
	protected void MakeContents()
	{
		// Without fixed data for the ID nothing is drawn and the reward button keeps its initial
		// state.
		S_FIX_ANECDOTE anecdote = MgrGVFix.FindDataAnecdote(m_nAnecID);
		if (anecdote == null)
		{
			return;
		}

		{
			// タイトル名
			int posX = 27;
			int posY = 26;
			// Message IDs are offset by anecdote ID, so ID 1 uses ANECDOTE_1 and ID 3 the entry
			// two after it; the text below uses the same scheme.
			string strAnecdoteName = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ANECDOTE_1 + anecdote.ID - 1);
			InfoWndLbl info = new InfoWndLbl(strAnecdoteName, DefsCol.UI, posX, posY,
			                                 MgrSystem.FS_W20, this);
			MgrWnd.CreateLbl(info);
		}

		int baseX = 51;
		int baseY = 64;
	

		const int nPitchX = OFFSET_W;
		const int nPitchY = FRAME_H;

		// Cleared when any placed officer is missing from the album; the text is then left out and
		// the reward stays disabled.
		bool bDefact = true; //デフォルト会話のフラグ
		
		int activeIndex = 0;
		
		for(int i = 0; i < MAX_OFFICER_NUM; i++)
		{
			int officerID = anecdote.OFFICER_ID[i];
			int officerLocation = anecdote.LOCATION[i];
			
			
			// Slots with ID 0 or location 0 are empty; slots whose card lacks fixed data are
			// skipped too and leave bDefact unchanged.
			if (officerID==0 || officerLocation==0)
			{
				continue;
			}
			S_FIX_CARD fixCardDate = MgrGVFix.FindDataCard(officerID);
			if(fixCardDate==null)
			{
				continue;
			}
				
			// Location is 1-based: location 9 gives column 8 % 7 = 1 and row 8 / 7 = 1, so x = 51
			// + 98 = 149 and y = 64 + 123 = 187.
			int nPosX = baseX + (int)(nPitchX * ((officerLocation - 1) % MAX_ROW_INDEX));
			int nPosY = baseY + (int)(nPitchY * ((officerLocation - 1) / MAX_ROW_INDEX));
			
			InfoWnd image = new InfoWnd(MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD,
			                           	nPosX, nPosY, FRAME_W, FRAME_H, this );
			WndBase emptyframe = MgrWnd.CreateWindow <WndBase> (image);
			
			// 兵士フレーム.
			const int na_OffsetX = 66; // 右にどのくらいオフセットを取るか(0で取らない)
			int nSmallWidth = GVWndOfficerSmall.CalcWidth(na_OffsetX);
			int nSmallHeight = GVWndOfficerSmall.CalcHeight(na_OffsetX);				

			S_INFO_ALBUM_OFFICER albumOfficer = MgrGVPlayer.ALBUM_LIST.FindOfficer(fixCardDate.GROUP_ID);
			
			// The officer widget is a child of the frame window, offset 49, 8 inside it.
			InfoWndC menu = new InfoWndC(MgrWnd.GetNewWindowID(), 49, 8, nSmallWidth, nSmallHeight, emptyframe);
			GVWPOfficer wp = new GVWPOfficer(GVWPOfficer.E_FRAME.ON, GVWPOfficer.E_EFFECT.ON);
			
			//所持していないとき.
			if(albumOfficer == null){
				
				// Officers not in the album are shown from fixed card data with awake 0 and the
				// last argument true.
				wp.SetAnecInfo(fixCardDate.GROUP_ID , 0, true);
				bDefact = false;
			}else{
				wp.SetAnecInfo(albumOfficer.GROUP_ID , albumOfficer.AWAKE, false);
			}
			
			menu.PARAM = wp;
			MgrWnd.CreateWindow<GVWndOfficerSmall>(menu);
			activeIndex++;			
		}

		if(bDefact){
			
			// 逸話テキストエリアの作成
			// 位置調整もすぐに行えるように、ウィンドウを細かく分ける
			{
				const int nPosX = +51;
				int nPosY = +(246 + baseY + WndBase.MY);

				string strAnecText	= MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_ANECDOTE_1_TEXT + anecdote.ID - 1);
				
				GVWndTextArea.CreateFunc(new InfoWndLbl(strAnecText, DefsCol.UI, nPosX, nPosY, MgrSystem.FS_W16, this)
				{PARAM = new GVWPTextArea(40, MgrWnd.E_INNER_PIVOT.LEFT)});
			}
		}

		// A reward already received keeps the button disabled; otherwise it is enabled only if
		// every officer is owned.
		if (m_bRewardGet) {
			// 受け取ったことがある場合.
			SetRewardBtnEnable(false);
		}
		else {
			SetRewardBtnEnable(bDefact);
		}
	}

	protected void SetRewardBtnEnable(bool bEnable) {
		GVWndComBtn btn_component = MgrWnd.Find<GVWndComBtn>(ID_BTN_REWARD_GET);
		if (btn_component == null) {
			return;
		}

		btn_component.SetEnable(bEnable, true);
	}

	protected bool IsRewardBtnDisp()
	{
		S_FIX_ANECDOTE anecdote = MgrGVFix.FindDataAnecdote(m_nAnecID);
		if (anecdote == null) {
			return false;
		}

		// Entry 7 of the anecdote's FLAG array decides whether the reward button appears; only a
		// value of 1 shows it.
		const int index = 7; // 報酬受け取りボタンを表示するか.
		return anecdote.FLAG[index] == 1;
	}

	/*!----------------------------------------------------------

		@brief	閉じるボタンを押された時の処理.
	
		@param  _param		[I/-] パラメータ.
			
		@retval なし.
	----------------------------------------------------------*/
	protected void FUNC_BTN_CONFIRM(object _param)
	{
		// Passed as both callbacks of the confirmation dialog, so the next close posts
		// PARENT_REBUILD and the parent sets the anecdote's byte and rebuilds.
		m_eCloseState = E_COM.PARENT_REBUILD;
	}

	/*!----------------------------------------------------------

		@brief	閉じるボタン.

		@param  _type		[I/-] Dialogで渡ってくる_typeの値.
		@param  _param		[I/-] Dialogで渡ってくる_paramの値.

		@retval なし.
	----------------------------------------------------------*/
	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		// The result is posted before Destroy, with the anecdote ID as parameter; CLOSE is posted
		// unless the reward dialog was confirmed.
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// 成功を知らせる.
			PostCommand(ID, (int)m_eCloseState, m_nAnecID);

			Destroy();
			return true;
		}
		return false;
	}

	/*!----------------------------------------------------------

		@brief	報酬獲得ボタン.

		@param  _type		[I/-] Dialogで渡ってくる_typeの値.
		@param  _param		[I/-] Dialogで渡ってくる_paramの値.

		@retval なし.
	----------------------------------------------------------*/
	protected bool FUNC_BTN_REWARD_GET(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{											  
			S_SEND_ANECDOTE_REWARD_DATA sendDat = new S_SEND_ANECDOTE_REWARD_DATA();
			// The cast keeps only the low 8 bits, so IDs above 255 wrap.
			sendDat.ANECDOTE_ID = (byte)m_nAnecID;

			// The callback is registered before sending so the response reaches CB_REWARD_GET_S.
			MgrGVProtcol.RegCallBack(E_PROTO.ANECDOTE_REWARD, CB_REWARD_GET_S, null);
			MgrGVProtcol.Send(E_PROTO.ANECDOTE_REWARD, sendDat);
			return true;
		}
		return false;
	}
	

	/*!----------------------------------------------------------

		@brief	報酬獲得成功

		@param   _proto		プロトコル
		@param   _param		受信データ

		@retval none
	----------------------------------------------------------*/
	protected bool CB_REWARD_GET_S(E_PROTO _proto, System.Object _param)
	{
		S_RECV_ANECDOTE_REWARD_DATA reward_data = _param as S_RECV_ANECDOTE_REWARD_DATA;
		// Player status is reinitialised from the response and GVWndPlayerStatus is notified to
		// update.
		MgrGVPlayer.STATUS.Init (reward_data.GET_PLAYER ());
		GVWndPlayerStatus.NotifyUpdate ();
		
		// 今回のみだが、二度と押せなくする.
		SetRewardBtnEnable(false);

		WndParamYesNo yesno_param = new WndParamYesNo(WndParamYesNo.E_TYPE.CONFIRM_MES, "報酬がプレゼントボックスに送られました(仮)", DefsCol.UI);
		GVWndYesNo.Create (yesno_param, FUNC_BTN_CONFIRM, FUNC_BTN_CONFIRM, false, true);

		return true;
	}
}
