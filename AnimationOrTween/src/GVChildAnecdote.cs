/*
 * Shows the anecdote list with a title label, a close button and a changed footer guide.
 * INIT_INFO.PARAM is a byte array with one entry per anecdote ID, which GetAnecdoteList turns into
 * rows padded to six. Selecting a row hides this window and opens GVChildAnecdoteDetail; its CLOSE
 * result shows this window again, while PARENT_REBUILD also sets that anecdote's byte to 1 and
 * rebuilds the list. The close button posts E_COM.CLOSE under this window's ID.
 */
using System.Collections.Generic;


public class GVChildAnecdote : ChildBase
{
	public enum E_COM
	{
		/// <summary>
		/// Numbering starts at 22, so CLOSE is posted as 23.
		/// </summary>
		INVALID = 22,
		CLOSE,
	}

	/// <summary>
	/// Minimum row count: GetAnecdoteList pads to it and MakeItemList sizes the list window for it.
	/// </summary>
	const int				DEF_SHOW_CNT		= 6;					//表示可能最大数

	//-----------------------------------
	List<GVSPItemAnecdote>	m_arList;								//逸話データリスト

	// 逸話リストの子ウィンドウ
	private int ID_CHILD_LIST = MgrWnd.GetNewWindowID();
	//閉じるボタン用.
	private int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();
	//逸話詳細用.
	private int ID_WND_DETAIL = MgrWnd.GetNewWindowID();
	//-----------------------------------

	//--------------------------------------------
	//初期化

	public GVChildAnecdote(){}

	public void Start() { base.Start(); }
	public void	Update() { base.Update(); }

	/*===================================================*/
	/*  Callback functions.
	/*===================================================*/
	/*!----------------------------------------------------------
		@brief	作成イベント

		@param	none

		@retval	none
	----------------------------------------------------------*/
	public override void OnCreate()
	{
		// フォントの大きさ.
		int fontSizeMSG = MgrSystem.FS_W20;

		{
			// 逸話...
			int posX = +19;
			int posY = +20;
			MgrWnd.CreateLbl(
				new InfoWndLbl(MgrWnd.GetNewWindowID(), "逸話詳細(SysMesではない)",
				               DefsCol.UI, posX, posY, fontSizeMSG, this)
			);
		}

		// ガイドメッセージを変更する.
		GVWndFooter footer = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		footer.ChangeGuideMsg(
			MgrGVFix.GetMes(E_SYS_MES.General_MSG_MENU_GUIDE_COMP_GACHA));

		{
			// 閉じるボタン.
			int nBtnType = 21;
			const int nBtnX = 57;
			const int nBtnY = 60;
			int nInfoX = 0 - nBtnX / 2; // InfoWndの原点はウィンドウの中心から.
			int nInfoY = 0 - nBtnY / 2; // InfoWndの原点はウィンドウの中心から.
			IWBtnBtnR btnClose =
				new IWBtnBtnR(ID_BTN_CLOSE, nBtnType, nInfoX, nInfoY, nBtnX, nBtnY, this);
			MgrWnd.CreateBtn(btnClose);
		}

		//逸話リストの作成
		this.MakeItemList();

		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );
		RegCommand( ID_CHILD_LIST, FUNC_CHILD_LIST );
		RegCommand( ID_WND_DETAIL, FUNC_CHILD_DETAIL );
		
		base.OnCreate();
	}

	/*!----------------------------------------------------------
		@brief	逸話画面作成
		
		@param	_wndID		[I/ ] 親とわたすウィンドウのID
		@param	_param		[I/ ] パラメータ
		@param	_parent		[I/ ] 親クラスのWndBase
		
		@retval	none
	----------------------------------------------------------*/
	public static void Create(int _wndID, object _param, WndBase _parent)
	{
		// Fixed 670 by 500 size from CalcWidth and CalcHeight, placed at 145, 50 under _parent.
		int nWidth = CalcWidth();
		int nHeight = CalcHeight();

		int nPosX = 145,
		    nPosY = 50;
		
		MgrWnd.CreateSubUI<GVChildAnecdote> (
			new InfoWnd(_wndID, nPosX, nPosY, nWidth, nHeight, _parent)
			{
				PARAM_SUBUI = new WndParamSubUI(
					0, 0, 960, 600, null, true
				),
				PARAM = _param
			}, 
			2
		);
	}

	public static int CalcWidth()
	{
		return 670;
	}
	public static int CalcHeight()
	{
		return 500;
	}

	/// <summary>
	/// UIの再作成.
	/// </summary>
	public override void Rebuild() {
		//逸話リストの作成
		this.MakeItemList();
		base.Rebuild();
	}

	//逸話リストの作成
	protected void MakeItemList()
	{
		// 変更するので削除.
		MgrWnd.FindDestroy(ID_CHILD_LIST);

		// The list window is destroyed first and rebuilt from freshly read flags, so a Rebuild
		// shows changed bytes.
		m_arList = this.GetAnecdoteList();

		int nWidth  = GVChildListAlbumBonus.CalcWidth();
		int nheight = GVChildListAlbumBonus.CalcHeight(DEF_SHOW_CNT);

		GVSPListAnecdote item = new GVSPListAnecdote(DEF_SHOW_CNT, m_arList.Count, m_arList);
		item.SetSliderBar(true);

		GVChildListAnecdote list = MgrWnd.Find(ID_CHILD_LIST) as GVChildListAnecdote;
		if (list == null)
		{
			const int POS_X = +24;
			const int POS_Y = +56;
			MgrWnd.CreateWindow<GVChildListAnecdote>(
											new InfoWnd(ID_CHILD_LIST, POS_X, POS_Y, nWidth, nheight, this)
											{
												PARAM = item
											}
											);
		}
		else
		{
			//既に作成済みの場合には、refreshする.-.
			list.Refresh(m_arList);
		}
	}
	//--------------------------------------------

	/*===================================================*/
	/*  Commands functions.
	/*===================================================*/
	//逸話の情報取得
	protected List<GVSPItemAnecdote> GetAnecdoteList()
	{
		List<GVSPItemAnecdote> retList = new List<GVSPItemAnecdote>();

		byte[] arBit	= (byte[])INIT_INFO.PARAM;
		// Entry i of the byte array belongs to anecdote ID i + 1.
		int nMaxNum		= arBit.Length;
		for(int i=0; i<nMaxNum; i++)
		{
			// anec_idは1開始.
			S_FIX_ANECDOTE anecdote = MgrGVFix.FindDataAnecdote(i + 1);
			// IDs without fixed data get no row, so the list can be shorter than the array.
			if (anecdote == null)
			{
				continue;
			}
			// Only a byte of exactly 1 sets the flag; any other value gives false.
			GVSPItemAnecdote sendInfo = new GVSPItemAnecdote(i, anecdote.ID, (arBit[i] == 1) ? true : false);
			retList.Add(sendInfo);
		}

		// 存在しない分は空のデータで埋める
		for(int i = retList.Count; i < DEF_SHOW_CNT; ++i)
		{
			// Disabled placeholders with ID 0 fill up to DEF_SHOW_CNT; three real rows get blanks
			// with indices 3, 4 and 5.
			GVSPItemAnecdote sendInfo = new GVSPItemAnecdote(i, 0, false);
			sendInfo.SetEnable(false);
			retList.Add(sendInfo);
		}
		
		return retList;
	}

	protected bool FUNC_BTN_CLOSE(int _type, object _param)
	{
		if (_type == (int)E_COMMAND_TYPE.COMMAND)
		{	// 戻る.
			PostCommand(ID, (int)E_COM.CLOSE, _param);
			return true;
		}
		return false;
	}

	//注視する
	protected bool FUNC_CHILD_LIST(int _type, object _param)
	{
		if(_type == (int)E_COMMAND_TYPE.LIST_SELECT)
		{
			// Hidden while the detail is open; FUNC_CHILD_DETAIL shows it again.
			Hide();

			int nWidth = GVChildAnecdoteDetail.CalcWidth();
			int nHeight = GVChildAnecdoteDetail.CalcHeight();

			int nPosX = -109;
			int nPosY = -36;

			// The list's selection parameter goes through unchanged as the detail's PARAM, which
			// GVChildAnecdoteDetail reads as GVCPAnecdoteDetail.
			MgrWnd.CreateWindow<GVChildAnecdoteDetail>(
											new InfoWnd(ID_WND_DETAIL, nPosX, nPosY, nWidth, nHeight, this)
											{
												 CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE
												,PARAM = _param
											}
											);

			return true;
		}
		return false;
	}

	//逸話詳細用
	protected bool FUNC_CHILD_DETAIL(int _type, object _param)
	{
		if(_type == (int)GVChildAnecdoteDetail.E_COM.CLOSE)
		{
			Show();
			return true;
		}
		else if(_type == (int)GVChildAnecdoteDetail.E_COM.PARENT_REBUILD)
		{// 逸話が既読になったことを親に通知...
			byte[] arBit	= (byte[])INIT_INFO.PARAM;
			// The detail posts its anecdote ID as the parameter, so ID 3 sets arBit[2]. The write
			// lands in the array INIT_INFO.PARAM refers to, which the following Rebuild reads
			// again.
			int nIndex = (int)_param - 1; // anec_idは1開始.
			arBit[nIndex] = 1;
			Show();

			Rebuild();

			return true;
		}
		return false;
	}

}
