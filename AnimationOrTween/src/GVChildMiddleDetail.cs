/// <summary>
/// Builds a quest-guide detail window. OnCreate reads the quest list and guide step from its
/// parameter and picks a start page and a page count from that step. It then creates a quest-info
/// child, a close button and a page-button child under this window. The page-button child posts
/// REFRESH with a zero-based page index, and FUNC_CHILD_PAGEBTNS turns that index into a quest ID
/// from the same list, replaces the info child's parameter and rebuilds it. Page state lives in
/// m_nCurPageNum, m_nTotalPageNum and m_nCurPageQuestID, and each child is found again through the
/// window IDs kept in fields.
/// </summary>
public class GVChildMiddleDetail : WndBase
{
	#region External Parameters
	
	public const int X_WINDOW = 238;
	public const int Y_WINDOW = 84;
	
	#endregion
	
	#region Internal Parameters
	private const int PAGE_X = 27;
	private const int PAGE_Y = 388;
	private const int X_QUEST_DETAIL = 22;
	private const int Y_QUEST_DETAIL = 18;
	
	private int				m_nCurPageNum;
	private int				m_nTotalPageNum;
	private int				m_nCurPageQuestID;
	
	//指令コード
	public enum E_COM  
	{
		INVALID=22,
		CLOSE,		//移動
	}
	
	
	//子ウィンドウID
	private int	ID_CHILD_PAGE_BTNS=MgrWnd.GetNewWindowID();					//ページ送りボタン
	/// <summary>
	/// Window IDs are drawn from MgrWnd when each instance is built, so every detail window has its
	/// own IDs, which OnCreate, MakePageButton and the handlers use to find or destroy its
	/// children.
	/// </summary>
	private int	ID_CHILD_DETAIL_QUEST_INFO=MgrWnd.GetNewWindowID();		//クエストガイドの詳細情報
	
	private int	ID_BTN_CLOSE = MgrWnd.GetNewWindowID();		//クローズボタン
	
	#endregion
	
	#region Initialize
	// Function
	//------------------------------------
	///	コンストラクタ
	//------------------------------------
	public GVChildMiddleDetail() 
	{
	}
	
	/// <summary>
	/// 開始処理
	/// </summary>
	public void Start()
	{
		base.Start();
	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	public void Update()
	{
		base.Update();
	}
	
	/// <summary>
	/// ウィンドウ生成時処理
	/// </summary>
	public override void OnCreate()
	{
		GVCPInfoMiddleDetail hParam = GetParam<GVCPInfoMiddleDetail>();
		// Without a quest list no children or commands are set up, but base.OnCreate still runs so
		// the window itself finishes creating.
		if (hParam.QUEST_LIST == null)
		{
			UnityEngine.Debug.LogError("Lack data of quest guide(MiddleID:"+hParam.MIDDLE_ID+")!");
			base.OnCreate();
			return;
		}
		// This reads index 0, so the list must hold at least one entry by this point.
		UnityEngine.Debug.Log ("Click quest_guide witch start_quest_id is:"+hParam.QUEST_LIST[0]);
		
		//クエスト情報
		int nWidth = GVChildMiddleDetailQuestInfo.CalcWidth();
		int nHeight = GVChildMiddleDetailQuestInfo.CalcHeight();
		InfoWnd kInfo = new InfoWnd(ID_CHILD_DETAIL_QUEST_INFO, X_QUEST_DETAIL, Y_QUEST_DETAIL, nWidth, nHeight, this);
		
		System.Collections.Generic.List<int> listQuest = hParam.QUEST_LIST;
		switch (hParam.STEP)
		{
			case E_QUEST_GUIDE_STEP.NONE:		//受注前
			{
				// Before the quest is accepted only the first quest in the list is shown, as a
				// single page.
				m_nTotalPageNum = 1;
				m_nCurPageNum = 0;
				m_nCurPageQuestID = listQuest[m_nCurPageNum];
				
				S_FIX_QUEST QuestFix = MgrGVFix.FindDataQuest(m_nCurPageQuestID);
				kInfo.PARAM = new GVCPQuestInfo(
					QuestFix,
					E_QUEST_STEP.NONE,
					GVCPQuestInfo.E_TYPE.LIST
					);
			} break;
			case E_QUEST_GUIDE_STEP.CONTRACT:		//受注後
			{
				// After acceptance the pages run up to the first quest not yet cleared. With
				// NUM_CLEAR 2 there are 3 pages and index 2 is current, so listQuest[2] is shown
				// with progress and date from the player's quest record.
				m_nTotalPageNum = hParam.NUM_CLEAR+1;
				m_nCurPageNum = hParam.NUM_CLEAR;
				m_nCurPageQuestID = listQuest[m_nCurPageNum];
				
				S_FIX_QUEST QuestFix = MgrGVFix.FindDataQuest(m_nCurPageQuestID);
				S_INFO_QUEST QuestInfo = MgrGVPlayer.QUEST_LIST.Find(m_nCurPageQuestID);
				kInfo.PARAM = new GVCPQuestInfo(
					QuestFix,
					QuestInfo.PROC,
					GVCPQuestInfo.E_TYPE.LIST,
					QuestInfo.DATE
					);
			} break;
			case E_QUEST_GUIDE_STEP.COMPLETE:		//完了
			{
				// When the guide is complete every quest is a page and the last one is shown.
				// NUM_TOTAL 4 gives pages 0 to 3, with index 3 current.
				m_nTotalPageNum = hParam.NUM_TOTAL;
				m_nCurPageNum = hParam.NUM_TOTAL-1;
				m_nCurPageQuestID = listQuest[m_nCurPageNum];
				
				S_FIX_QUEST QuestFix = MgrGVFix.FindDataQuest(m_nCurPageQuestID);
				kInfo.PARAM = new GVCPQuestInfo(
					QuestFix,
					E_QUEST_STEP.COMPLETE,
					GVCPQuestInfo.E_TYPE.LIST
					);
			} break;
		}		
		//ウィンドウ生成
		MgrWnd.CreateWindow<GVChildMiddleDetailQuestInfo>(kInfo);

		// Any existing button with this ID is removed first, so a repeated OnCreate does not leave
		// two.
		MgrWnd.FindDestroy(ID_BTN_CLOSE);
		
		int	sizeX = 57;
		int	sizeY = 60;

		// The offsets -sizeX/2 and -sizeY/2, which are -28 and -30 with integer division, shift
		// the button up and left by half its size.
		MgrWnd.CreateBtn(new IWBtnBtnR(ID_BTN_CLOSE,21, -sizeX/2, -sizeY/2 , sizeX, sizeY, this) {
				LAYER_TYPE = InfoWnd.E_LAYER_TYPE.OVER
			}) ;
		
		
		RegCommand(ID_BTN_CLOSE,new CmdTable( FUNC_BTN_CLOSE ) );

		//ページボタンを作る
		MakePageButton(m_nCurPageNum, m_nTotalPageNum);
		
		// This handler is keyed on the page-button child's window ID, and that child posts its
		// REFRESH notification under the same ID.
		RegCommand(ID_CHILD_PAGE_BTNS,new CmdTable( FUNC_CHILD_PAGEBTNS ) );
		
		base.OnCreate();
	}
	#endregion
	
	#region Calculate
	// Function
	//------------------------------------
	///	幅計算
	//------------------------------------
	static public int CalcWidth()
	{
		// The size is fixed; no layout is measured.
		return 484;
	}
	//------------------------------------
	///	高さ計算
	//------------------------------------
	static public int CalcHeight()
	{
		return 460;
	}
	#endregion
	
	#region MakePageButton
	// Function
	//------------------------------------
	///	ページボタン作成
	//------------------------------------
	protected void		MakePageButton(int nCurPageNum, int nPageCount)
	{
		//ページボタンがいたら、破棄
		MgrWnd.FindDestroy(ID_CHILD_PAGE_BTNS);
		
	
		//ページボタンを作る
		MgrWnd.CreateWindow<GVChildMiddleDetailPageButtons>(new InfoWnd(
			ID_CHILD_PAGE_BTNS,
			PAGE_X,
			PAGE_Y,
			GVChildPageButtons.CalcWidth(),
			GVChildPageButtons.CalcHeight(),
			this
			) {
			PARAM	= new GVCPMiddleDetailPageButtons(nCurPageNum, nPageCount)				//パラメータ
		});
	}
	#endregion
		
	#region ページ切り替え処理
	// Function
	//------------------------------------
	///	ページボタンからの通知
	//------------------------------------
	protected bool		FUNC_CHILD_PAGEBTNS( int _type,System.Object _param)
	{
		//コマンド処理
		if(_type == (int)GVChildMiddleDetailPageButtons.E_COM.REFRESH)
		{
			//情報画面
			GVChildMiddleDetailQuestInfo hChild = MgrWnd.Find(ID_CHILD_DETAIL_QUEST_INFO) as GVChildMiddleDetailQuestInfo;
			// If the info child is gone, the notification is still reported as handled and nothing
			// is rebuilt.
			if ( hChild == null ) { return true; }
			
			
			// _param is the zero-based page index and is used directly as an index into
			// QUEST_LIST.
			int nSelectPageNum = (int)_param;
			//詳細を書き直す
			GVCPInfoMiddleDetail hParam = GetParam<GVCPInfoMiddleDetail>();
			System.Collections.Generic.List<int> listQuest = hParam.QUEST_LIST;
			m_nCurPageQuestID = listQuest[nSelectPageNum];
			S_FIX_QUEST QuestFix = MgrGVFix.FindDataQuest(m_nCurPageQuestID);
			
			UnityEngine.Debug.Log ("Click Quest Page/QuestId/Name :" + nSelectPageNum+"/"+m_nCurPageQuestID+"/"+QuestFix.QUEST_NAME);
		
			// For step NONE neither case matches, so the child keeps its old parameter and is only
			// rebuilt.
			switch (hParam.STEP)
			{
				case E_QUEST_GUIDE_STEP.CONTRACT:		//受注後
				{
					S_INFO_QUEST QuestInfo = MgrGVPlayer.QUEST_LIST.Find(m_nCurPageQuestID);

					// A quest with no player record is shown with the COMPLETE step and an empty
					// date.
					if(QuestInfo == null)
					{
						// 未受注
						hChild.INIT_INFO.PARAM = new GVCPQuestInfo(
							QuestFix,
							E_QUEST_STEP.COMPLETE,
							GVCPQuestInfo.E_TYPE.LIST,
							string.Empty
						);
					}
					else
					{
						// 受注済み
						hChild.INIT_INFO.PARAM = new GVCPQuestInfo(
							QuestFix,
							QuestInfo.PROC,
							GVCPQuestInfo.E_TYPE.LIST,
							QuestInfo.DATE
						);
					}
				} break;
				case E_QUEST_GUIDE_STEP.COMPLETE:		//完了
				{
					hChild.INIT_INFO.PARAM = new GVCPQuestInfo(
						QuestFix,
						E_QUEST_STEP.COMPLETE,
						GVCPQuestInfo.E_TYPE.LIST
					);
				} break;
			}
			// Rebuild redraws the child from the INIT_INFO.PARAM that was just replaced.
			hChild.Rebuild();
			return true;	//破棄
		}
		
		return false;	//破棄しない
	}
	#endregion
	
	#region 閉じるボタン処理
	
	//------------------------------------
	///	閉じるボタンが押された
	//------------------------------------
	protected bool FUNC_BTN_CLOSE(int _type,System.Object _param)
	{
		//コマンド処理
		if(_type == (int)E_COMMAND_TYPE.COMMAND)
		{
			//親モーダルウィンドウ以外のウィンドウを閉じる
			MgrWnd.CloseModal(true);
			return true;
		}
		
		return false;
	}
	
	#endregion
	
}
