/*
 * Base for a drop-down selector built from windows owned by this child: a selected-item window, a
 * toggle button, a transparent full-size layer button, and, while open, a list with a vertical
 * scroll bar. OnCreate registers the combo with MgrWnd, reads the item counts, builds the
 * closed-state windows and maps each child window ID to its handler. Clicking the button or layer
 * toggles between OpenCombo and CloseCombo, a list command closes it, and scroll drags move the
 * list inside its sub-UI viewport. Subclasses override MakeSelectItem and the size methods to
 * supply real items.
 */
using UnityEngine;

public class ChildComboBase : ChildBase
{
	/////////////////////////////////////////////////////////////
	// パラメーターここから
	//
	protected	int		m_nItemShow;				//リスト表示項目数
	protected	int		m_nItemNum;					//リスト項目総数
	//
	// パラメーターここまで
	/////////////////////////////////////////////////////////////


	/////////////////////////////////////////////////////////////
	// WindowID定義ここから
	//
	protected	int		ID_ITEM		= MgrWnd.GetNewWindowID();
	protected	int		ID_BUTTON	= MgrWnd.GetNewWindowID();
	protected	int		ID_SCROLL	= MgrWnd.GetNewWindowID();
	protected	int		ID_LIST		= MgrWnd.GetNewWindowID();
	protected	int		ID_LAYER	= MgrWnd.GetNewWindowID();
	//
	// WindowID定義ここまで
	/////////////////////////////////////////////////////////////


	public enum E_STATE
	{
		/// <summary>
		/// STR_SPRITE is indexed by this enum's integer value, so OPEN must stay 0 and CLOSE 1.
		/// </summary>
		OPEN,
		CLOSE,
	}

	/////////////////////////////////////////////////////////////
	// ステート
	//
	protected	E_STATE	m_eState	= E_STATE.CLOSE;
	//
	// ステートここまで
	/////////////////////////////////////////////////////////////

	static	string[]	STR_SPRITE	= new string[]
	{
		"WND_COMBO_01_OPEN",	//E_STATE.OPEN
		"WND_COMBO_01_CLOSE",	//E_STATE.CLOSE
	};


	/////////////////////////////////////////////////////////////
	// Unityイベントここから
	//
	// Use this for initialization
	void	Start()
	{
	}
	
	// Update is called once per frame
	protected void	Update()
	{
		//---------------------------
		//親クラス呼び出し
		//---------------------------
		base.Update();
	}
	//
	// Unityイベントここまで
	/////////////////////////////////////////////////////////////
	

	/// <summary>
	/// 初期化
	/// </summary>
	public override void OnCreate()
	{
		//WindowManagerにコンボ登録
		MgrWnd.ComboAdd( ID, this );

		//---------------------------
		//パラメーター取得
		//---------------------------
		SelParamListBase	param	= GetParam<SelParamListBase>();
		// SHOW_ITEM is the number of rows visible at once and MAX_ITEM the total; both drive the
		// list and scroll bar sizes.
		m_nItemNum		= param.MAX_ITEM;
		m_nItemShow		= param.SHOW_ITEM;

		//セレクト生成
		MakeSelectItem();

		//ボタン生成
		MakeButton();

		//解除レイヤー生成
		MakeLayer();

		//外部コマンド
		m_htCommand.Add( ID_BUTTON, FUNC_BT_OPENCLOSE );
		// The button and the full-size layer share one handler, so a click anywhere on the combo
		// toggles it.
		m_htCommand.Add( ID_LAYER,  FUNC_BT_OPENCLOSE );
		m_htCommand.Add( ID_SCROLL, FUNC_BT_SCROLL );
		m_htCommand.Add( ID_LIST,   FUNC_BT_LIST );

		base.OnCreate();
	}





	/////////////////////////////////////////////////////////////
	// ////////////////////////////////////////////////////////
	// オープン－クローズ系ここから
	//
	/// <summary>
	/// オープン状態
	/// </summary>
	public	void	OpenCombo()
	{
		// Runs before this combo switches to OPEN, through the same manager that OnCreate
		// registered the combo with via ComboAdd.
		MgrWnd.ComboCloseAll();

		//ステートを変更し、リストを生成
		m_eState = E_STATE.OPEN;
		// The list and scroll bar are created only on opening, and FUNC_BT_SCROLL relies on both
		// existing when a drag arrives.
		MakeSelectList();
		MakeScroll();

		//ボタン画像を変更
		ChangeSprite();

	}
	/// <summary>
	/// クローズ状態
	/// </summary>
	public	virtual	void	CloseCombo()
	{
		//ステートを変更し、アイテム窓を生成
		m_eState = E_STATE.CLOSE;

		//モーダル状態解除
		MgrWnd.CloseModal(true);

		// The selected-item window is rebuilt so it shows any SEL_INDEX chosen while the list was
		// open.
		MakeSelectItem();

		//ボタン画像を変更
		ChangeSprite();
	}

	/// <summary>
	/// 内部で持つIndexを変更する
	/// </summary>
	/// <param name="nIndex"></param>
	public virtual	void	RefreshIndex( int nIndex )
	{
		SelParamListBase param	= GetParam<SelParamListBase>();
		// The index is written into the shared parameter object, so every later MakeSelectItem
		// call uses it.
		param.SEL_INDEX = nIndex;
		MakeSelectItem();
	}

	//
	// クローズ－オープン系ここまで
	// ////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////

	/// <summary>
	/// アイテム窓生成
	/// </summary>
	protected virtual void	MakeSelectItem()
	{

	}

	/// <summary>
	/// ボタン生成
	/// </summary>
	protected virtual void	MakeButton()
	{
		//生成先座標
		int		nWidth		= 20;
		int		nHeight		= 20;
		// The 20x20 button sits at x 20, y 0, with the sprite for the current state.
		int		nButton_x	= nWidth;
		int		nButton_y	= 0;
		InfoWnd	infoBtn	= new InfoWndR( ID_BUTTON, MgrWnd.Inst.ATLAS, STR_SPRITE[(int)m_eState], nButton_x, nButton_y, nWidth, nHeight, this, null, null );
		//ボタン生成
		MgrWnd.CreateBtn( infoBtn );
	}

	/// <summary>
	/// レイヤー生成
	/// </summary>
	protected virtual void	MakeLayer()
	{
		//生成先座標
		int		nLayer_x	= 0;
		int		nLayer_y	= 0;
		int		nLayer_w	= m_infoInit.WIDTH;
		int		nLayer_h	= m_infoInit.HEIGHT;
		MgrWnd.CreateBtn( new InfoWnd( ID_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, nLayer_x, nLayer_y, nLayer_w, nLayer_h, this, null, null ){ CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE } );
	}

	/// <summary>
	/// リスト生成
	/// </summary>
	protected virtual void	MakeSelectList()
	{
		//パラメーター取得
		SelParamListBase	param		= GetParam<SelParamListBase>();
		
		//生成先座標
		int		nList_x		= WndBase.MX;
		// The list is built at the full height of all items at 0, 0, while the sub-UI viewport
		// below the item is only SHOW_ITEM rows tall; scrolling moves the list inside that
		// viewport.
		int		nList_y		= ( m_infoInit.HEIGHT + WndBase.MX );
		int		nList_W		= CalcItemWidth();
		int		nList_H		= CalcItemHeight()*m_nItemNum;


		//ウィンドウ生成
		MgrWnd.CreateSubUI<SelListBase>( new InfoWnd( ID_LIST, 0, 0, nList_W, nList_H, this ){ PARAM = param, PARAM_SUBUI = new WndParamSubUI( nList_x, nList_y, nList_W, CalcItemHeight() * m_nItemShow ) }, WndParamSubUI.DEPTH_FRONT );

	}

	/// <summary>
	/// スクロールバー生成
	/// </summary>
	protected virtual	void	MakeScroll()
	{
		//生成先座標
		int		nScroll_x		= m_infoInit.WIDTH - WndBase.MX - 44;
		int		nScroll_y		= (m_infoInit.HEIGHT + WndBase.MY);
		int		nScroll_width	= 44;
		int		nScroll_height	= CalcItemHeight() * m_nItemShow;


		//---------------------------
		//パラメーター設定
		//---------------------------
		ChildParamScrollBarV	parScl	= new ChildParamScrollBarV( (float)m_nItemShow / m_nItemNum );

		//---------------------------
		//ウィンドウ生成
		//---------------------------
		InfoWnd		infoScroll	= new InfoWnd( ID_SCROLL, nScroll_x, nScroll_y, nScroll_width, nScroll_height, this );
		// The scroll parameter is the visible share of the list: 5 shown of 20 items gives 0.25.
		infoScroll.PARAM		= parScl;
		MgrWnd.CreateScr( infoScroll );
	}

	/// <summary>
	/// ステートに合わせて、ボタン画像変更
	/// </summary>
	protected virtual	void	ChangeSprite()
	{
		WndBtn	wndBtn	= MgrWnd.Find( ID_BUTTON ) as WndBtn;
		if( wndBtn != null )
		{
			wndBtn.ChangeSprite( MgrWnd.Inst.ATLAS, STR_SPRITE[(int)m_eState] );
		}
	}

	/// <summary>
	/// アイテム幅取得
	/// </summary>
	/// <returns></returns>
	protected	virtual	int		CalcItemWidth()		{ return SelItemBase.CalcWidth(); }

	/// <summary>
	/// アイテム高さ取得
	/// </summary>
	/// <returns></returns>
	protected	virtual	int		CalcItemHeight()	{ return SelItemBase.CalcHeight(); }
	/// <summary>
	/// 現在表示されているリスト高さ取得
	/// </summary>
	/// <returns></returns>
	protected	virtual	int		CalcListShowHeight()
	{
		return CalcItemHeight()*m_nItemShow;
	}
	/// <summary>
	/// リストの全体高さ取得
	/// </summary>
	/// <returns></returns>
	protected	virtual	int		CalcListMaxHeight()
	{
		return CalcItemHeight()*m_nItemNum;
	}

	/// <summary>
	/// スクロールで移動させる高さを取得
	/// </summary>
	/// <returns></returns>
	protected	virtual	float	CalcMoveHeight()
	{
		// The distance the list can travel: with item height 30, 20 items and 5 shown, 600 - 150 =
		// 450.
		return CalcListMaxHeight() - CalcListShowHeight();
	}




	/////////////////////////////////////////////////////////////
	// イベント処理ここから
	//
	//---------------------------
	//ボタン処理
	//---------------------------
	protected virtual	bool	FUNC_BT_OPENCLOSE( int _type, System.Object _param )
	{
		// A disabled combo ignores clicks and reports them as unhandled.
		if( isEnabled == false )		return false;


		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			switch( m_eState )
			{
			case E_STATE.CLOSE:
				OpenCombo();
				PostCommand( m_nID, (int)E_COMMAND_TYPE.COMBO_OPEN, 0 );
				break;
			case E_STATE.OPEN:
				CloseCombo();
				PostCommand( m_nID, (int)E_COMMAND_TYPE.COMBO_CLOSE, 0 );
				break;
			}
			return true;
		}
		return false;
	}
	//リストボタン処理
	protected virtual	bool	FUNC_BT_LIST( int _type, System.Object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// A command from the list closes the combo; unlike the toggle handler, no COMBO_CLOSE
			// is posted here.
			CloseCombo();
			return true;
		}
		return false;
	}
	//スクロールバー処理
	protected virtual	bool	FUNC_BT_SCROLL( int _type, System.Object _param )
	{
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.DRAG:
			//----------------------------
			//スライドバーの値を適用
			ChildScrollBar		scrLoc		= MgrWnd.Find( ID_SCROLL ) as ChildScrollBar;
			WndBase				wndList		= MgrWnd.Find( ID_LIST );
			// The list y runs from 0 at VALUE 0 down to -CalcMoveHeight at 1; with a move height
			// of 450, VALUE 0.5 places the list at y -225.
			Vector2				vPosList	= new Vector2( 0.0f, -CalcMoveHeight() * scrLoc.VALUE );
			wndList.SetPos( vPosList );
			break;
		}
		// Every event type is reported as handled, though only DRAG moves the list.
		return true;
	}
	//
	// イベント処理ここまで
	/////////////////////////////////////////////////////////////
}
