/// <summary>
/// Draws a row of page-navigation buttons (first, previous, one numbered page, next, last) and
/// keeps the current zero-based page index. OnCreate takes the current page and the page count from
/// its parameter, assigns IDs to the numbered buttons and registers a handler for every button.
/// Each handler moves m_nCurPageNum, recreates all buttons with MakePageBtns and posts REFRESH with
/// the new index under this window's ID, for the parent to act on. For the first, previous, next
/// and last buttons, a press that leaves the page unchanged is neither redrawn nor posted.
/// </summary>
public class GVChildMiddleDetailPageButtons : ChildBase 
{
	#region Valiable
	//指令コード
	public enum E_COM  
	{
		INVALID = 22,
		/// <summary>
		/// REFRESH follows INVALID, so its value is 23; the parent compares the posted command type
		/// against it.
		/// </summary>
		REFRESH,
	}
	
	/// <summary>
	/// Only one numbered button is drawn, so i % MAX_PAGE_BTN_NUM is always 0 and ID_BTN_PAGE holds
	/// a single ID.
	/// </summary>
	private const int	MAX_PAGE_BTN_NUM=1;		//ページ選択ボタンの数
	private const int	PAGE_BTN_WIDTH=75;	//ページ選択ボタンの横
	private const int	PAGE_BTN_HEIGHT=55;	//ページ選択ボタンの縦
		
	private int		m_nCurPageNum;		//現在のページ数
	/// <summary>
	/// Page count from the parameter; the last valid index is this value minus one.
	/// </summary>
	private int		m_nMaxPageNumber;
	
	
	//ページ切り替えボタンのウィンドウID
	private int ID_BTN_PAGE_FIRST=MgrWnd.GetNewWindowID();
	private int ID_BTN_PAGE_BACKWARD=MgrWnd.GetNewWindowID();
	private int ID_BTN_PAGE_FORWARD=MgrWnd.GetNewWindowID();
	private int ID_BTN_PAGE_LAST=MgrWnd.GetNewWindowID();
	//page
	private int[] ID_BTN_PAGE = new int[MAX_PAGE_BTN_NUM];
	#endregion
	
	// Function
	//------------------------------------
	///	コンストラクタ
	//------------------------------------
	public GVChildMiddleDetailPageButtons() 
	{
		
	}
		
	//-------------------------------------
	///	現在のページ取得
	//-------------------------------------
	public int	CUR_PAGE
	{
		get
		{
			return m_nCurPageNum;
		}
	}
	//-------------------------------------
	///	全ページ数取得
	//-------------------------------------
	public int	MAX_PAGE_NUM
	{
		get
		{
			return m_nMaxPageNumber;
		}
	}
	
	#region Initialize
	/// <summary>
	/// 開始処理
	/// </summary>
	private void Start()
	{
		
	}



	/// <summary>
	/// 更新処理
	/// </summary>
	private void Update()
	{
		base.Update();
	}
	
	/// <summary>
	/// ウィンドウ生成時処理
	/// </summary>
	public override void OnCreate() 
	{
		GVCPMiddleDetailPageButtons hParam = GetParam<GVCPMiddleDetailPageButtons>();
		m_nCurPageNum	= hParam.CUR_PAGE;
		m_nMaxPageNumber	= hParam.PAGE_COUNT;
		
		for (int i = 0; i < MAX_PAGE_BTN_NUM; ++i)
		{
			// Until this loop runs, ID_BTN_PAGE holds zeros, so MakePageBtns relies on OnCreate
			// having assigned and registered these IDs first.
			ID_BTN_PAGE[i] = MgrWnd.GetNewWindowID();
			RegCommand(ID_BTN_PAGE[i], new CmdTable(FUNC_BTN_PAGE));
		}
		//ページボタンを作る
		MakePageBtns();
		

		//ページ送りのﾀﾞｲﾚｸﾄｼﾞｬﾝﾌﾟのﾎﾞﾀﾝ処理
		RegCommand(ID_BTN_PAGE_FIRST, new CmdTable(FUNC_BTN_PAGE_FIRST));
		RegCommand(ID_BTN_PAGE_FORWARD, new CmdTable(FUNC_BTN_PAGE_FORWARD));
		RegCommand(ID_BTN_PAGE_BACKWARD, new CmdTable(FUNC_BTN_PAGE_BACKWARD));
		RegCommand(ID_BTN_PAGE_LAST, new CmdTable(FUNC_BTN_PAGE_LAST));
		
		base.OnCreate();
	}
	
	/// <summary>
	/// ウィンドウ再構築時処理
	/// </summary>
	public override void Rebuild() 
	{
		// The buttons are recreated from the current fields; the page index and count are not read
		// again from the parameter.
		MakePageBtns();
		
		
		base.Rebuild();
	}
	#endregion
	
	#region Access
	//-------------------------------------
	///	現在のページ変更
	//-------------------------------------
	public void	SetCurPage( int nPage )
	{
		// Only the field changes here; the buttons are not redrawn and no REFRESH is posted.
		m_nCurPageNum	= nPage;
	}
	#endregion
	
	#region Calculate
	// Function
	//------------------------------------
	///	ページボタン生成（GuildSelfInfoで使う場合、GVChildCharaListの参照を避けるためにPublicで）
	//------------------------------------
	static public void		MakePageButton(int nBtnID, int nListID, int nX, int nY,WndBase wndParent)
	{
		// If the list window is not found, nothing is created. Otherwise any window with nBtnID is
		// replaced by a GVChildPageButtons sized by this class's CalcWidth and CalcHeight and fed
		// the list's category count and page view number.
		GVChildCharaList hList = MgrWnd.Find(nListID) as GVChildCharaList;
		if (hList == null) { return; }
		//ページボタンを作る
		MgrWnd.FindDestroy(nBtnID);
		MgrWnd.CreateWindow<GVChildPageButtons>(new InfoWnd(
			nBtnID,
			nX,
			nY,
			CalcWidth(),
			CalcHeight(),
			wndParent
			) {
			PARAM	= new GVCPPageButtons(hList.CATEGORY_COUNT,hList.MAX_PAGE_VIEW_NUM)				//パラメータ
		});

	}
	//------------------------------------
	///	幅計算
	//------------------------------------
	static public int CalcWidth()
	{
		// This is the size of a single button, 75 by 55, not of the whole row.
		return PAGE_BTN_WIDTH;
	}
	//------------------------------------
	///	高さ計算
	//------------------------------------
	static public int CalcHeight()
	{
		return PAGE_BTN_HEIGHT;
	}
	#endregion

	#region ボタン最初ページへ
	// Function
	//------------------------------------
	///	最初のページへ進むボタンが押された
	//------------------------------------
	protected bool FUNC_BTN_PAGE_FIRST(int _type,System.Object _param)
	{
		//コマンド処理
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			//今が一番最初なら無視する
			if (m_nCurPageNum == 0)
			{
				return true;
			}
			//通知する
			m_nCurPageNum = 0;
			MakePageBtns();
			// Posting under this window's ID reaches the parent handler registered for that ID,
			// which shows the quest at this index.
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPageNum);
			return true;
		}
		
		return false;
	}
	#endregion
	
	#region ボタン全ページ→→との境目へ
	// Function
	//------------------------------------
	///	全ページ→→との境目へ
	//------------------------------------
	protected bool FUNC_BTN_PAGE_BACKWARD(int _type,System.Object _param)
	{
		//コマンド処理
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			//全ページ」に移動する
			m_nCurPageNum--;
			// The index is decremented first and then clamped. From page 0 it goes to -1, is reset
			// to 0, and nothing is redrawn or posted.
			if (m_nCurPageNum < 0)
			{
				m_nCurPageNum = 0;
				return true;	//これより前はない
			}
			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPageNum);
			return true;
		}
		
		return false;
	}
	#endregion
	

	#region ボタン全ページ↓への境目へ
	// Function
	//------------------------------------
	///	全ページ↓への境目へ
	//------------------------------------
	protected bool FUNC_BTN_PAGE_FORWARD(int _type,System.Object _param)
	{
		//コマンド処理
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// With 3 pages the border is 2. Pressing next on page 2 makes the index 3, which is
			// clamped back to 2 without a REFRESH.
			int nBorderMaxPage = MAX_PAGE_NUM-1;		//残りのページの基準境目
			//全ページ↓への境目へ
			m_nCurPageNum++;
			
			//すでに最後なら終わり
			if (m_nCurPageNum > nBorderMaxPage)
			{
				m_nCurPageNum = nBorderMaxPage;		//これより進まない
				return true;
			}
			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPageNum);
			return true;
		}
		
		return false;
	}
	#endregion
	
	#region	ページ送りのダイレクトジャンプのボタン処理
	// Function
	//------------------------------------
	///	ページ送りのダイレクトジャンプのボタンが押された
	//------------------------------------
	protected bool FUNC_BTN_PAGE_LAST(int _type,System.Object _param)
	{
		//コマンド処理
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			int nBorderMaxPage = MAX_PAGE_NUM-1;		//残りのページの基準境目
			
			//すでに最後なら終わり
			if (m_nCurPageNum == nBorderMaxPage)
			{
				// On the last page already, so there is no rebuild and no notification.
				return true;
			}
			
			//一番後ろのページに移動する
			m_nCurPageNum = nBorderMaxPage;
			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPageNum);
			return true;
		}
		
		return false;
	}
	
	#endregion
	
	#region ページボタン表示
	
	//------------------------------------
	///	ページボタンが押された
	//------------------------------------
	protected bool FUNC_BTN_PAGE(int _type,System.Object _param)
	{
		//コマンド処理
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			// The index is the value MakePageBtns stored on the numbered button with SetParam.
			// Unlike the arrow handlers, this handler posts REFRESH even when the page is
			// unchanged.
			int nBtnPageNum = (int)_param;
			m_nCurPageNum = nBtnPageNum;
			MakePageBtns();
			PostCommand(ID, (int)E_COM.REFRESH, m_nCurPageNum);
			return true;
		}
		
		return false;
	}
	//------------------------------------
	///	ページボタン表示生成処理
	//------------------------------------
	protected void	MakePageBtns()
	{
		for (int i = 0; i < MAX_PAGE_BTN_NUM; ++i)
		{
			// All five buttons are destroyed before they are recreated, because the same IDs are
			// reused each time.
			MgrWnd.FindDestroy(ID_BTN_PAGE[i]);
		}
		MgrWnd.FindDestroy(ID_BTN_PAGE_FIRST);
		MgrWnd.FindDestroy(ID_BTN_PAGE_BACKWARD);
		MgrWnd.FindDestroy(ID_BTN_PAGE_FORWARD);
		MgrWnd.FindDestroy(ID_BTN_PAGE_LAST);
		
		
		int nBorderMaxPage = MAX_PAGE_NUM-1;		//残りのページの基準境目
		// This is the one-based label of the numbered button. With one button per group,
		// CenterPageNum equals the current index and the loop adds 1 for each page, so current
		// index 2 gives label 3. On page 0, or when there is only one page, the label stays 1.
		int nStartBtnPageNum = 1;	//ページ数
		
		//最大ページが1ページ以上で、今のページが1ページ目以上なら
		if (nBorderMaxPage >= 1 && m_nCurPageNum >= 1)
		{
			//現在のページ数から、基準境目、ページボタンを start
			int CenterPageNum	= m_nCurPageNum / MAX_PAGE_BTN_NUM;
			for (int i = 0; i < CenterPageNum; ++i)
			{
				nStartBtnPageNum++;	//１ページ目、２ページ目で考慮しなくていいように
			}
		}
		const int img_header = 1;	//0:パラメータ 1:強化 2:緊急度 3:アイテム
		int sx	= 0;
		int sy	= 0;
		// Buttons are laid out left to right, 85 apart from x 0: first at 0, previous at 85,
		// numbered at 170, next at 255 and last at 340. If the numbered button is skipped, next
		// and last move left by 85.
		int dx	= 85;
		//ページ送りのダイレクトジャンプ
		MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_FIRST, img_header, sx,sy, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this) {
				PARAM 	= (int)E_SYS_ICON.PAGE_LL,
				TITLE	= System.String.Empty
			});
		//ボタン
		sx	+= dx;
		MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_BACKWARD, img_header, sx, sy, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT,this) {
				PARAM 	= (int)E_SYS_ICON.PAGE_L,
				TITLE	= System.String.Empty
			});
		for (int i = 0; i < MAX_PAGE_BTN_NUM; ++i)
		{
			// A numbered button whose label is beyond the page count is not created.
			if (nStartBtnPageNum + i > nBorderMaxPage + 1)
			{
				continue;
			}
			
			int nBtnPageNum = i%MAX_PAGE_BTN_NUM;
			//ボタン
			sx	+= dx;
			IWBtnBtn btnIWInfo	= new IWBtnBtn(ID_BTN_PAGE[nBtnPageNum],img_header,sx,sy,PAGE_BTN_WIDTH,PAGE_BTN_HEIGHT,this);
			btnIWInfo.PARAM		= 0;
			btnIWInfo.TITLE		= (nStartBtnPageNum + i).ToString();
			WndBase btn	= MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(btnIWInfo);
			// The title is one-based, but the stored value is the zero-based index that
			// FUNC_BTN_PAGE reads back, so label 3 stores 2.
			btn.SetParam(nStartBtnPageNum - 1 + i);
		}
		//ページ送りのダイレクトジャンプ
		sx	+= dx;
		MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_FORWARD, img_header, sx, sy, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this) {
				PARAM 	= (int)E_SYS_ICON.PAGE_R,
				TITLE	= System.String.Empty
			});
		//ページ送りのダイレクトジャンプ
		sx	+= dx;
		MgrWnd.CreateWindow<GVWndIconLblBtn_SP>(new IWBtnBtn(ID_BTN_PAGE_LAST, img_header, sx, sy, PAGE_BTN_WIDTH, PAGE_BTN_HEIGHT, this) {
				PARAM 	= (int)E_SYS_ICON.PAGE_RR,
				TITLE	= System.String.Empty
			});
		
		
		// With a single page the numbered button still gets label 1, because 1 > 1 is false, so
		// Find returns all five buttons here and each one is disabled.
		if (MAX_PAGE_NUM == 1)
		{
			WndBase hWind = MgrWnd.Find(ID_BTN_PAGE_FIRST);
			hWind.SetEnable(false, true);
			hWind = MgrWnd.Find(ID_BTN_PAGE_BACKWARD);
			hWind.SetEnable(false, true);
			hWind = MgrWnd.Find(ID_BTN_PAGE_FORWARD);
			hWind.SetEnable(false, true);
			hWind = MgrWnd.Find(ID_BTN_PAGE_LAST);
			hWind.SetEnable(false, true);
			hWind = MgrWnd.Find(ID_BTN_PAGE[0]);
			hWind.SetEnable(false, true);
		}
	}
	#endregion
	
}
