/*
 * Shows the player's mid-level quests as a filtered, paged list, with a detail panel for the
 * selected entry. OnCreate builds the full list for the current filter into rListParam and cuts
 * page 0 from it with GetPageParamMiddleList. It then creates the list child, the detail panel and
 * the page buttons, and registers the command handlers. Later changes arrive as commands. A filter
 * change rebuilds rListParam and resets the paging, while a page button cuts a different page from
 * the cached rListParam. In each case the first row of the new page is shown in the detail panel.
 */
using UnityEngine;
using System.Collections.Generic;
/*
 *			中クエストリスト画面
 * 
 */
public class GVWndQuestMiddleList : WndBase
{
	//ウィンドウ関連
	private const int X_WINDOW	= 6;
	private const int X_LIST    = 17;
	private const int X_INFO	= 500;
	private const int X_FILTER	= 17;
	private const int Y_WINDOW  = 114;
	private const int Y_LIST    = 80;
	private const int Y_INFO	= 35;
	private const int Y_FILTER	= 20;
	/// <summary>
	/// リストの数
	/// </summary>
	private const int NUM_QUEST_MIDDLE	= 4;
	private const int PAGE_X = 17;
	private const int PAGE_Y = 385;
	/// <summary>
	/// ページ内の最大表示数
	/// </summary>
	private const int MAX_ITEM_ONE_PAGE	= 10;

	/// <summary>
	/// 表示中のページ
	/// </summary>
	private int		m_nCurPageNum;

	/// <summary>
	/// 現在表示中の中クエスト
	/// </summary>
	private int		m_nCurPageQuestID;

	/// <summary>
	/// ページ数。
	/// </summary>
	private int		m_nTotalPageNum	= 1;

	/// <summary>
	/// 現在のフィルター状態
	/// </summary>
	private E_FILTER	m_eFilter;
	
	/// <summary>
	/// 作成したClassリスト
	/// </summary>
	private GVSPListQuestMiddle rListParam;

	/// <summary>
	/// IDs
	/// </summary>
	private int ID_COMBO_STATE_FILTER	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each instance draws fresh window IDs from MgrWnd when it is constructed; RegCommand, Find
	/// and FindDestroy all key on these fields.
	/// </summary>
	private int ID_CHILD_MIDDLE_LIST	= MgrWnd.GetNewWindowID();
	private int ID_CHILD_MIDDLE_INFO	= MgrWnd.GetNewWindowID();
	private int ID_CHILD_PAGE_BTNS		= MgrWnd.GetNewWindowID();
	private int ID_WND_FIRST_MOVIE		= MgrWnd.GetNewWindowID();	// クレジット

	public GVWndQuestMiddleList() : base()
	{
	}
	public void Start(){base.Start();}
	public void Update(){base.Update();}
	
	/// <summary>
	/// The filter combo is created first, but the initial list uses m_eFilter's default value,
	/// CURRENT (0). base.OnCreate runs only after every child and command handler exists.
	/// </summary>
	public override void OnCreate()
	{
		//フィルター
		GVWndUtilCombo.CreateQuestMiddleFilter(ID_COMBO_STATE_FILTER, X_FILTER, Y_FILTER, this);

		//初期フィルターは現在のクエスト状態
		rListParam = GetParamMiddleList(m_eFilter);

		//リスト表示
		InfoWnd rListChild = new InfoWnd(ID_CHILD_MIDDLE_LIST, X_LIST, Y_LIST, GVChildListQuestMiddle.CalcWidth(), GVChildListQuestMiddle.CalcHeight(NUM_QUEST_MIDDLE), this);
		
		//ページ数を初期化しておく
		m_nCurPageNum = 0;
		// The padded list always has at least NUM_QUEST_MIDDLE entries, and Max keeps the page
		// count at 1 or more. For example, 23 entries give ceil(2.3) = 3 pages.
		m_nTotalPageNum = Mathf.Max((int)System.Math.Ceiling(rListParam.PARAM.Count / (double)MAX_ITEM_ONE_PAGE), 1);
		
		//0ページ目のリストをつくる
		GVSPListQuestMiddle rPageList = GetPageParamMiddleList(rListParam, m_nCurPageNum);
		rListChild.PARAM = rPageList;
		MgrWnd.CreateWindow<GVChildListQuestMiddle >(rListChild);
		
		//先頭の情報も表示しておく
		if (rPageList.PARAM.Count > 0)
		{
			CreateMiddleInfo(rPageList.PARAM[0]);
		}

		//ページボタン
		MakePageButton(m_nCurPageNum, m_nTotalPageNum);

		//遷移プロトコル定義
		RegCommand(ID_CHILD_PAGE_BTNS, FUNC_CHILD_PAGEBTNS);
		RegCommand(ID_CHILD_MIDDLE_LIST, FUNC_CHILD_MIDDLE_LIST);
		RegCommand(ID_COMBO_STATE_FILTER, FUNC_COMBO_STATE_CHANGE);

		//クレジットがあったら閉じる
		MgrWnd.FindDestroy( ID_WND_FIRST_MOVIE);

		//Viewのフッター
		MgrWnd.FindDestroy((int)E_USER_CTRL.WND_FOOTER);
		GVWndViewBase.CreateFooter(GVWndViewBase.E_VIEW_TYPE.MENU, null);

		base.OnCreate();
	}
	
	//描画サイズ
	public static int CalcWidth() {
		return 951;
	}
	public static int CalcHeight() {
		return 460;
	}

	/// <summary>
	/// フィルター状態かわった。 
	/// </summary>
	protected bool FUNC_COMBO_STATE_CHANGE(int _type, object _param)
	{
		if(_type == (int)GVWndUtilCombo.E_COMMAND.CHANGE)
		{
			// The combo sends its selection as an object whose text is the filter's integer value,
			// which maps directly onto E_FILTER.
			int n = int.Parse(_param.ToString());
			m_eFilter = (E_FILTER)n;
				
			GVChildListQuestMiddle rList = MgrWnd.Find(ID_CHILD_MIDDLE_LIST) as GVChildListQuestMiddle;

			//新しいステートからリスト取得
			rListParam = GetParamMiddleList(m_eFilter);
			m_nCurPageNum = 0;

			//ページ数を初期化しておく
			m_nTotalPageNum = Mathf.Max((int)System.Math.Ceiling(rListParam.PARAM.Count / (double)MAX_ITEM_ONE_PAGE), 1);

			//0ページ目の再ビルド
			GVSPListQuestMiddle rPageList = GetPageParamMiddleList(rListParam, m_nCurPageNum);
			// The existing list child is rebuilt in place rather than recreated, so its window ID
			// and command registration stay valid.
			rList.Rebuild(rPageList);

			//先頭の情報も表示しておく
			if (rPageList.PARAM.Count > 0)
			{
				CreateMiddleInfo(rPageList.PARAM[0]);
			}

			//ページボタン
			MakePageButton(m_nCurPageNum, m_nTotalPageNum);

			//遷移プロトコル定義
			RegCommand(ID_CHILD_PAGE_BTNS, FUNC_CHILD_PAGEBTNS);

		}

		// Returns true for every command type, including ones other than CHANGE.
		return true;
	}
	
	/// <summary>
	/// 中クエストの情報
	/// </summary>
	protected void CreateMiddleInfo(GVSPItemQuestMiddle _param)
	{
		// The old panel is destroyed first, so at most one detail window holds
		// ID_CHILD_MIDDLE_INFO at a time.
		MgrWnd.FindDestroy(ID_CHILD_MIDDLE_INFO);

		//選択したリストにチェックを付ける
		GVChildListQuestMiddle rList = MgrWnd.Find(ID_CHILD_MIDDLE_LIST) as GVChildListQuestMiddle;
		// Rows with MIDDLE_ID 0 are not checked in the list, although a detail panel is still
		// created for them.
		if (rList != null && _param.MIDDLE_ID != 0)
		{
			rList.Check(_param.MIDDLE_ID);
		}

		MgrWnd.CreateWindow<GVChildInfoQuestMiddle >(new InfoWnd(ID_CHILD_MIDDLE_INFO, X_INFO, Y_INFO,
		/*	Info情報				*/GVChildInfoQuestMiddle.CalcWidth(), GVChildInfoQuestMiddle.CalcHeight(), this)
		{
			PARAM = new GVCPQuestMiddleInfo(_param)
		});
	}
	/// <summary>
	/// リスト選択
	/// </summary>
	protected bool FUNC_CHILD_MIDDLE_LIST(int _type, object _param)
	{
		GVSPItemQuestMiddle split = _param as GVSPItemQuestMiddle;
		// Commands other than LIST_SELECT return false so the caller can see they were not
		// handled.
		if (_type == (int)E_COMMAND_TYPE.LIST_SELECT)
		{
			Debug.Log("Click MiddleId :" + split.MIDDLE_ID + ",Clear Time:" + split.CLEAR_TIME);
			CreateMiddleInfo(split);
			return true;
		}
		return false;
	}

	/// <summary>
	/// ページ送りボタン表示
	/// </summary>
	protected void MakePageButton(int nCurPageNum, int nPageCount)
	{
		// The buttons are recreated rather than updated, so the current page and page count passed
		// here replace the old ones.
		MgrWnd.FindDestroy(ID_CHILD_PAGE_BTNS);
		MgrWnd.CreateWindow <GVChildMiddleDetailPageButtons >(new InfoWnd(ID_CHILD_PAGE_BTNS, PAGE_X, PAGE_Y,
			GVChildMiddleDetailPageButtons.CalcWidth(), GVChildMiddleDetailPageButtons.CalcHeight(), this)
		{
			PARAM = new GVCPMiddleDetailPageButtons(nCurPageNum, nPageCount)
		});
	}

	/// <summary>
	/// ページ送りボタンの処理受信
	/// </summary>
	protected bool FUNC_CHILD_PAGEBTNS(int _type, object _param)
	{
		if(_type == (int)GVChildMiddleDetailPageButtons.E_COM.REFRESH)
		{
			GVChildListQuestMiddle rList = MgrWnd.Find(ID_CHILD_MIDDLE_LIST) as GVChildListQuestMiddle;

			//まだ引っかかってる可能性があるので
			if (rList == null)
			{
				return true;
			}

			// The page buttons send the zero-based target page as a boxed int. The page count is
			// not recomputed here, because rListParam only changes on a filter change.
			int n = (int)_param;

			//次のページをつくる
			m_nCurPageNum = n;
			GVSPListQuestMiddle rPageList = GetPageParamMiddleList(rListParam, m_nCurPageNum);
			rList.Rebuild(rPageList);
			
			//リスト選択もリセット
			if (rPageList.PARAM.Count > 0)
			{
				CreateMiddleInfo(rPageList.PARAM[0]);
			}

			return true;
		}
		
		return false;
	}

	/// <summary>
	/// 新しいページ用のパラメータを構築 nPage : 0始まり
	/// </summary>
	protected GVSPListQuestMiddle GetPageParamMiddleList(GVSPListQuestMiddle rAllQuestMiddle, int nPage)
	{
		// Page nPage covers indices nPage*10 up to but not including (nPage+1)*10. For example,
		// with 23 entries, page 2 reads indices 20 to 29 and keeps the 3 that exist.
		List<GVSPItemQuestMiddle> ret = new List<GVSPItemQuestMiddle>();

		//指定ページ範囲を切り取る
		for (int i = nPage * MAX_ITEM_ONE_PAGE; i < (nPage + 1) * MAX_ITEM_ONE_PAGE ; i ++)
		{
			//範囲オーバーは終了
			if (i >= rAllQuestMiddle.PARAM.Count)
			{
				// Indices past the end of the full list are skipped, so the last page simply comes
				// out shorter.
				continue;
			}

			//無効IDは省く
			if (rAllQuestMiddle.PARAM[i].ID == 0)
			{
				// Entries whose ID is 0 are dropped, so a page can hold fewer items than its
				// slice.
				continue;
			}

			ret.Add(rAllQuestMiddle.PARAM[i]);
		}

		//足りない分は無効データで埋める
		for (int i = ret.Count; i < NUM_QUEST_MIDDLE ; i ++)
		{
			// Short pages are padded with disabled items up to NUM_QUEST_MIDDLE (4), not up to the
			// 10-item page size.
			GVSPItemQuestMiddle rItem = new GVSPItemQuestMiddle(0);
			rItem.SetEnable(false);
			ret.Add( rItem );
		}

		GVSPListQuestMiddle retList = new GVSPListQuestMiddle(NUM_QUEST_MIDDLE,
		                                                      ret.Count,
		                                                      ret);
		return retList;
	}

	/// <summary>
	/// フィルター状態にあわせて、paramを用意する
	/// </summary>
	protected GVSPListQuestMiddle GetParamMiddleList(E_FILTER efilter)
	{
		// Builds the full, unpaged list for one filter. The result is padded to at least
		// NUM_QUEST_MIDDLE entries before it is wrapped in a GVSPListQuestMiddle.
		List<GVSPItemQuestMiddle> rRetList = new List<GVSPItemQuestMiddle>();

		switch (efilter)
		{
		case E_FILTER.CURRENT:
			// CURRENT maps each quest the player holds to its guide entry through the fixed quest
			// data's MIDDLE_TITLE_ID. Quests without a guide are skipped, and the order of the
			// player's quest array is kept without sorting.
			foreach(S_INFO_QUEST rGiven in MgrGVPlayer.QUEST_LIST.QUEST_ARRAY)
			{
				S_FIX_QUEST rQuest = MgrGVFix.FindDataQuest(rGiven.ID);
				S_INFO_QUEST_GUIDE rGuide = MgrGVPlayer.QUEST_GUIDE_LIST.FindByMiddleID(rQuest.MIDDLE_TITLE_ID);

				if(rGuide == null)
				{
					continue;
				}

				GVSPItemQuestMiddle rItem = new GVSPItemQuestMiddle(rGuide);
				// Several quests can share one mid-level quest, so only the first item for each
				// MIDDLE_ID is kept.
				if (rRetList.Exists((x)=>{return x.MIDDLE_ID == rItem.MIDDLE_ID;}))
				{
					//すでにあるので入れない
					continue;
				}

				rRetList.Add(rItem);
			}
			break;
		// CLEAR keeps only cleared guides and orders them newest clear first.
		case E_FILTER.CLEAR:
			foreach(S_INFO_QUEST_GUIDE rGiven in MgrGVPlayer.QUEST_GUIDE_LIST.QUEST_GUIDE_ARRAY)
			{
				if (rGiven.IsClear())
				{
					GVSPItemQuestMiddle rItem = new GVSPItemQuestMiddle(rGiven);
					rRetList.Add(rItem);
				}
			}
			rRetList.Sort(CompareClearTimeDsc);
			break;
		// ALL takes every guide and orders it by MIDDLE_ID, breaking ties by ID.
		case E_FILTER.ALL:
			foreach(S_INFO_QUEST_GUIDE rGiven in MgrGVPlayer.QUEST_GUIDE_LIST.QUEST_GUIDE_ARRAY)
			{
				GVSPItemQuestMiddle rItem = new GVSPItemQuestMiddle(rGiven);
				rRetList.Add(rItem);
			}
			rRetList.Sort(CompareMiddleIDAsc);
			break;
		// An unknown filter yields no entries, so the result is padding only.
		default:
			break;
		}

		//ダミー埋め
		for (int i = rRetList.Count; i < NUM_QUEST_MIDDLE ; i ++)
		{
			// With no matches, the list becomes 4 disabled items, which gives exactly one page.
			GVSPItemQuestMiddle rItem = new GVSPItemQuestMiddle(0);
			rItem.SetEnable(false);
			rRetList.Add( rItem );
		}
		
		GVSPListQuestMiddle rResult = new GVSPListQuestMiddle(NUM_QUEST_MIDDLE, rRetList.Count, rRetList);
		return rResult;
	}
	
	/// <summary>
	/// 中クエストIDで昇順
	/// </summary>
	/// <returns>0	=	同順 
	/// 		正	rA が後 
	/// 		負	rA が先 
	/// 									</returns>
	/// <param name='rA'>
	/// The first object to compare. 
	/// </param>
	/// <param name='rB'>
	/// The second object to compare. 
	/// </param>
	private int CompareMiddleIDAsc(GVSPItemQuestMiddle rA, GVSPItemQuestMiddle rB)
	{
		// A negative result places rA first, so smaller MIDDLE_IDs sort earlier. Equal MIDDLE_IDs
		// fall back to ID so the order is fully determined.
		if (rA.MIDDLE_ID != rB.MIDDLE_ID)
		{
			return	rA.MIDDLE_ID - rB.MIDDLE_ID;
		}

		//ユニークに
		return (int)(rA.ID - rB.ID);
	}

	/// <summary>
	/// クリア日時で降順
	/// </summary>
	/// <returns>0	=	同順 
	/// 		正	rA が後 
	/// 		負	rA が先 
	/// 									</returns>
	/// <param name='rA'>
	/// The first object to compare. 
	/// </param>
	/// <param name='rB'>
	/// The second object to compare. 
	/// </param>
	private int CompareClearTimeDsc(GVSPItemQuestMiddle rA, GVSPItemQuestMiddle rB)
	{
		if (rA.CLEAR_TIME != rB.CLEAR_TIME)
		{
			// CLEAR_TIME values that are unequal are parsed with Convert.ToDateTime before they
			// are compared.
			System.DateTime dt1 = System.Convert.ToDateTime(rA.CLEAR_TIME);
			System.DateTime dt2 = System.Convert.ToDateTime(rB.CLEAR_TIME);
			// The arguments are swapped (dt2 before dt1), which makes later clear times sort
			// first. Ties fall back to ID, also in descending order.
			return System.DateTime.Compare(dt2, dt1);
		}

		//ユニークに
		return (int)(rB.ID - rA.ID);
	}


	/// <summary>
	/// These values must match the integers the filter combo sends, because FUNC_COMBO_STATE_CHANGE
	/// casts the parsed number directly.
	/// </summary>
	public enum E_FILTER
	{
		CURRENT		= 0,
		CLEAR		= 1,
		ALL			= 2
	}

}
