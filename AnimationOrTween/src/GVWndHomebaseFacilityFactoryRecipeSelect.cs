/*
 * Lists the player's factory recipes as a paged 3-column grid of up to 21 cells per page, and
 * opens the recipe detail window for a chosen cell. OnCreate reads the entry mode from the init
 * parameter, then builds the grid, the page buttons and the return button, and registers their
 * commands. GetFilteredList turns the page offset into the cells for the current page and pads
 * short pages to 9 disabled cells. It also leaves the total recipe count in m_nCategoryCount for
 * the page buttons. Selecting a cell hides this window while the detail window is open; the detail
 * window's CLOSE destroys it and shows this window again.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ファクトリの一番最初の選択画面
/// </summary>
public class GVWndHomebaseFacilityFactoryRecipeSelect : WndBase
{
	// ================================================================================
	// データ定義
	// ================================================================================
	// メンバ定数
	private const int	MAX_PAGE_VIEW_NUM	= 21;					// 一画面あたりの表示数

	// アイテムリスト
	private const int	PAGE_X	= 209;					// アイテム数が同じ場合は座標が変わらず、切り替わるごとに再作成
	private const int	PAGE_Y	= 352;					// 

	// 詳細画面なので固定のレイアウトで OK
	private const int	GRID_X = 40;
	private const int	GRID_Y = 47;

	// メンバ変数
	private int ID_CHILD_GRID = MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定
	private int ID_CHILD_DETAIL = MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定
	private int ID_CHILD_PAGE_BTNS = MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定

	/// <summary>
	/// Set by GetFilteredList to the total number of recipes across all pages. It is the count
	/// given to the page buttons.
	/// </summary>
	private int m_nCategoryCount;

	private GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM m_eModeFrom;
	/// <summary>
	/// Holds the current page's cells. The grid's selected index is used directly as an index into
	/// this list.
	/// </summary>
	private List<GVSPItemHomebaseFacilityFactoryRecipe> m_arList;

	// 画面全体用
	private int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定


	// ================================================================================
	// プロパティ関数
	// ================================================================================
	// メンバ関数

	// -------------------------------------------------
	// Comコマンド
	// -------------------------------------------------
	public enum E_COM
	{
		INVALID = 22,       // 無効値（未設定）
		CLOSE = 23,         // 画面を閉じるメッセージ
	};

	// -------------------------------------------------
	// 採取Euipから遷移か
	// -------------------------------------------------
	public enum E_MODE_FROM
	{
		/// <summary>
		/// INVALID also marks the padding cells. The detail window returns from OnCreate without
		/// building anything for that mode.
		/// </summary>
		INVALID = 0,        // 無効値（未設定）
		MENU,				// ホームベースメニューからの遷移
		FACILITY_DETAIL,       // 施設詳細からの遷移
	};

	// -------------------------------------------------
	// プロパティ.
	// -------------------------------------------------
	// グリッド列数ごとの横幅調整用
	static int			DEF_COLS				= 3;
	/// <summary>
	/// Changing these also changes the padding: a short page is filled up to DEF_COLS × DEF_ROWS
	/// cells.
	/// </summary>
	static int			DEF_ROWS				= 3;

	// ================================================================================
	// MonoBehaviour
	// ================================================================================
	// -------------------------------------------------
	// Start
	// -------------------------------------------------
	public void Start()
	{
		base.Start();
	}

	// -------------------------------------------------
	// Update
	// -------------------------------------------------
	public void Update()
	{
		base.Update();
	}

	// -------------------------------------------------
	// 画面生成.
	// -------------------------------------------------
	public override void OnCreate()
	{
		// PARAM is unboxed as int, so it must hold a boxed mode number.
		m_eModeFrom = (GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM)(int)m_infoInit.PARAM;

        // The item list must come first: building it sets m_nCategoryCount, which MakePageButton
        // passes to the page buttons.
        MakeItemList();
		MakePageButton();

		// --------------------------------------------
		// 戻るボタンのフレームの生成
		// --------------------------------------------
        // ※戻るの位置はどこを指定するとダイアログ同士で上手い位置になるか未検討
		// とりあえず、取扱説明書に合わせて良い感じの位置にしておく
		int nPosX = 143;
		int nPosY = -49;
		GVWPComBtn cBtnCmd = new GVWPComBtn( E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_RETURN_HOME ) );
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CLOSE,
			              CalcWidth() - nPosX,
			              nPosY,
			              0, 0, this ){ PARAM = cBtnCmd } );

		// --------------------------------------------
		// ガイドメッセージ 解説を直接設定
		// --------------------------------------------
		GVWndFooter rFooter = MgrWnd.Find( 16 ) as GVWndFooter;
		string strMsgGuide01 = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_WORK_01 );
		if( m_eModeFrom == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.MENU )
		{
			// Menu entry shows the general recipe text, other modes keep GUIDE_WORK_01. The footer
			// is found by the fixed window ID 16.
			strMsgGuide01 = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_RECIPE );
		}
		rFooter.ChangeGuideMsg( strMsgGuide01 );

		// --------------------------------------------
		// コマンド
		// --------------------------------------------
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );
		RegCommand( ID_CHILD_GRID, FUNC_CHILD_LIST );
		RegCommand( ID_CHILD_DETAIL, FUNC_CHILD_DETAIL );
		RegCommand( ID_CHILD_PAGE_BTNS, FUNC_CHILD_PAGEBTNS );

		base.OnCreate();
	}

	public override void Rebuild() {
		// Resets the page buttons to page 0 before rebuilding, so after a rebuild the list starts
		// at the first page.
		InitListAndPageBtns();
		MakeItemList();
		base.Rebuild();
	}

	// ================================================================================
	// 機能関数
	// ================================================================================
	// -------------------------------------------------
	// 横幅計算.
	// -------------------------------------------------
	static public int CalcWidth()
	{
		return 890;
	}

	// -------------------------------------------------
	// 縦幅計算.
	// -------------------------------------------------
	static public int CalcHeight()
	{
		return 430;
	}

	// -------------------------------------------------
	// アイテムリスト生成(フレームがあるので処理とフレームは別に出す形式にしてみます)
	// -------------------------------------------------
	protected void MakeItemList()
	{
		// --------------------------------------------
		// アイテムリストのフレームの生成
		// --------------------------------------------

		// リストも毎回再生成せざるを得ないようです
		MgrWnd.FindDestroy( ID_CHILD_GRID );

		m_arList = GetFilteredList();
		if( m_arList.Count == 0 ) { return; }

		// For example, 9 cells give 3 rows, 10 give 4, and a full page of 21 gives 7.
		int nRows = Mathf.CeilToInt( m_arList.Count / (float)DEF_COLS );

		// 装飾ウィンドウ入れるとき用のを殺しているので再計算
		int nWidth = GVChildGridHomebaseFacilityFactoryRecipe.CalcWidth( DEF_COLS, DEF_ROWS, nRows );
		int nHeight = GVChildGridHomebaseFacilityFactoryRecipe.CalcHeight( DEF_ROWS, DEF_COLS, DEF_COLS ); // 調整

		// アイテムグリッドのフレーム生成
		InfoWnd rWndParent = new InfoWnd( ID_CHILD_GRID,
			GRID_X, GRID_Y, 
			nWidth, nHeight, this );

		// 後方互換用
		// まとめて作り直し（製造とか以外はページング機能での表示数が３×３で３固定に見えるけども）
		GVSPGridHomebaseFacilityFactoryRecipe mParam = new GVSPGridHomebaseFacilityFactoryRecipe( DEF_COLS, DEF_COLS, DEF_ROWS, nRows, m_arList );

		// 元データではデフォくついていたり、ついてなかったりだけど
		mParam.SetSliderBar( false );

		// 作ってセットして表示
		rWndParent.PARAM = mParam;
		MgrWnd.CreateWindow<GVChildGridHomebaseFacilityFactoryRecipe>( rWndParent );
	}

	protected void MakePageButton()
	{
		// --------------------------------------------
		// ページボタン生成
		// --------------------------------------------
		MgrWnd.FindDestroy( ID_CHILD_PAGE_BTNS );
		// Any existing page buttons are destroyed and rebuilt with the current total count and 21
		// per page.
		MgrWnd.CreateWindow<GVChildPageButtons>( 	new InfoWnd( ID_CHILD_PAGE_BTNS,
			PAGE_X, PAGE_Y,
			GVChildPageButtons.CalcWidth(),
			GVChildPageButtons.CalcHeight(),
			this )	{ PARAM = new GVCPPageButtons( m_nCategoryCount, MAX_PAGE_VIEW_NUM ) } );
	}

	protected void InitListAndPageBtns()
	{

		// リストページの初期化が必要
		GVChildPageButtons rChild = MgrWnd.Find( ID_CHILD_PAGE_BTNS ) as GVChildPageButtons;
		if( rChild != null )
		{
			rChild.SetCurPage( 0 );
		}

		// リスト初期化
		MakeItemList();

		// ページ
		MakePageButton();
	}

	// -------------------------------------------------
	// フィルター済みリストの取得
	// -------------------------------------------------
	protected List<GVSPItemHomebaseFacilityFactoryRecipe> GetFilteredList()
	{
		// ページを合わせていく
		m_nCategoryCount = 0;
		int nFilterd = 0;
		int nCountIndex = 0;

		// 空タグ回避
		int nPageOfs = 0;
        GVChildPageButtons rChild = MgrWnd.Find( ID_CHILD_PAGE_BTNS ) as GVChildPageButtons;
		if( null != rChild )
		{
			// Before the page buttons exist (the first OnCreate), the offset stays 0. On page 2
			// (CUR_PAGE 1) it is 21.
			nPageOfs = MAX_PAGE_VIEW_NUM * rChild.CUR_PAGE;
		}

		// ページ切り替え再計算をして返す
		int nIndex = 0;
		List<GVSPItemHomebaseFacilityFactoryRecipe> arListRet = new List<GVSPItemHomebaseFacilityFactoryRecipe>();
		foreach( int nIDRecipe in MgrGVPlayer.HOMEBASE.RECIPE_LIST )
		{
			// Recipes before the page offset are counted but get no cell, so the count covers
			// every recipe and not only the current page.
			if( nPageOfs > nCountIndex )
			{
				nCountIndex++;
				m_nCategoryCount++;
				continue;
			}

			// Recipes after the 21st on this page are only counted. For example, 30 recipes on
			// page 1 skip 21, take 9, and leave the count at 30.
			if( nFilterd >= MAX_PAGE_VIEW_NUM )
			{
				m_nCategoryCount++;
				continue;
			}

			GVSPItemHomebaseFacilityFactoryRecipe item = new GVSPItemHomebaseFacilityFactoryRecipe( nIndex, nIDRecipe, m_eModeFrom );

			// ズレる形
			// スロット数とレシピ数があっていない（スロットが足りない）と使用不可に見える
			int nRow = nIndex / DEF_COLS;
			int nCol = nIndex % DEF_COLS;
			item.SetShift( nRow + nCol );	// 素の左上はずれてはぁはぁできないのでall0ならこれで良し

			arListRet.Add( item );
			m_nCategoryCount++;

			nIndex++;
			nFilterd++;

		}

		// Pads up to 9 cells with disabled entries that have recipe ID 0 and mode INVALID. For
		// example, 4 recipes get 5 blank cells. A page with 9 or more cells gets none.
		for( int nDefIndex = (DEF_COLS * DEF_ROWS), nSizeIndex = arListRet.Count; nDefIndex > nSizeIndex; nSizeIndex++ )
		{
			GVSPItemHomebaseFacilityFactoryRecipe rItem = new GVSPItemHomebaseFacilityFactoryRecipe( nSizeIndex, 0, GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.INVALID );
			rItem.SetEnable( false );

			arListRet.Add( rItem );
		}
		return arListRet;
	}

	// ================================================================================
	// コマンド処理.
	// ================================================================================
	// -------------------------------------------------
	// リストコマンド.
	protected bool FUNC_CHILD_LIST( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.GRID_SELECT )
		{
			// The parameter's text form is parsed as the cell index; int.Parse throws
			// FormatException if it is not an integer.
			int nIndex = int.Parse( _param.ToString() );
			OpenDetail( nIndex );
			return true;
		}
		else
		{
		    return false;
		}
	}

	// -------------------------------------------------
	// 詳細画面遷移コマンド.
	protected bool FUNC_CHILD_DETAIL( int _type, object _param )
	{
		// Compared against the detail window's CLOSE value. The handler returns false even after
		// acting on it.
		if( _type == (int)GVWndHomebaseFacilityFactoryRecipe.E_COM.CLOSE )
		{
			// 戻る
			MgrWnd.FindDestroy( ID_CHILD_DETAIL );
			Show();
		}

		return false;
	}

	// -------------------------------------------------
	// リストの詳細画面遷移
	// -------------------------------------------------
	protected void OpenDetail( int nIndex )
	{
		GVSPItemHomebaseFacilityFactoryRecipe rParam = m_arList[ nIndex ];
		// This list window stays hidden while the detail window is open, and FUNC_CHILD_DETAIL
		// shows it again.
		Hide();

		int nPosX = 148;

		int nPosY = 0;
		int nWidth = GVWndHomebaseFacilityFactoryRecipe.CalcWidth();
		int nHeight = GVWndHomebaseFacilityFactoryRecipe.CalcHeight();
		
		InfoWnd rInfo = new InfoWnd( ID_CHILD_DETAIL, nPosX, nPosY, nWidth, nHeight, this );
		rInfo.PARAM = rParam;
		// The detail window is 605 × 450 at x 148 and opens with the EXPAND animation.
		rInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND;
		MgrWnd.CreateWindow<GVWndHomebaseFacilityFactoryRecipe>( rInfo );
	}

	// -------------------------------------------------
	// ページコマンド.
	// -------------------------------------------------
	protected bool FUNC_CHILD_PAGEBTNS( int _type, object _param )
	{
		if( _type == (int)E_COM.CLOSE )
		{
			// リセット種類が全部同じなのでのでリストかえる用に関数かえるだけで統一してしまいました。
			MakeItemList();

			return true;
		}
		else
		{
			return false;
		}
	}

	// -------------------------------------------------
	// 画面を閉じるボタン.
	// -------------------------------------------------
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			//閉じる
			PostCommand( m_nID, (int)E_COM.CLOSE, _param );

		    return true;
		}
		else
		{
		    return false;
		}
	}
}
