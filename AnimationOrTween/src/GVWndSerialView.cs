/*
 * Builds a two-tab serial screen with an input tab and an output tab, each shown as a child window
 * created under this view. The current tab is held in m_eTransit. The input button switches tabs
 * through ChangeTransit, which locks the tabs, records the slide direction, stores the new tab and
 * sets m_bInvalidate. The output button does not switch directly: it sends a SERIAL_READY request,
 * and the registered callback stores the reply and then switches, so OpenOutput can read that
 * stored data. Rebuild destroys both child windows and reopens the one for the current tab.
 */
using UnityEngine;

public class GVWndSerialView : GVWndViewBase
{
	/// <summary>
	/// Top-left position used for both child tab windows.
	/// </summary>
	private const	int		X_WINDOW	=		24;
	private const	int		Y_WINDOW	=		113;

	/// <summary>
	/// Ordinal order matters because ChangeTransit compares the values to pick the slide direction,
	/// so reordering members flips the directions.
	/// </summary>
	protected enum E_TRANSIT
	{
		INPUT					,
		OUTPUT					,
	}

	//────────────────────
	private	E_TRANSIT	m_eTransit;
	//────────────────────

	/************************************************************
	 * ボタンID
	 ************************************************************/

	private int ID_BTN_INPUT		= MgrWnd.GetNewWindowID();
	private int ID_BTN_OUTPUT		= MgrWnd.GetNewWindowID();

	/************************************************************
	 * ウインドウID
	 ************************************************************/

	private	int ID_WND_INPUT	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Rebuild destroys the child windows by these IDs and OpenInput/OpenOutput create them with
	/// the same IDs. Each view instance draws fresh IDs when it is constructed.
	/// </summary>
	private	int ID_WND_OUTPUT	= MgrWnd.GetNewWindowID();

	//────────────────────
	//────────────────────

	//最初の１回実行
	public new void	Start()
	{
		base.Start();
	}

	//更新
	public new void	Update()
	{
		base.Update();
	}
	
	//ウインドウ作成時
    public override void OnCreate()
	{
		//タブ構築
		m_eTransit = E_TRANSIT.INPUT;
		int x = 0;
		int y = 0;
		int w = GVWndViewBase.CalcWidth();
		int h = GVWndViewBase.CalcHeight();

		// Sized with GVWndViewBase's CalcWidth/CalcHeight, not this class's 960x600 versions.
		MakeView(E_VIEW_TYPE.SERIAL, new Rect(x, y, w, h));

		//タブ作成
		MakeFooter();

		//コモンタブを加える
		MakeCommonFooter();

	    //コマンドの登録
		RegCommand( ID_BTN_INPUT , FUNC_BTN_INPUT );
		RegCommand( ID_BTN_OUTPUT , FUNC_BTN_OUTPUT );
		// The reply to the output button's SERIAL_READY request arrives in CB_SERIAL_OUTPUT_S,
		// which performs the actual switch to the output tab.
		MgrGVProtcol.RegCallBack( E_PROTO.SERIAL_READY , CB_SERIAL_OUTPUT_S );

		// m_eTransit was just set to INPUT, so the input child window always opens first, before
		// base.OnCreate runs.
		OpenTransit( m_eTransit );

		base.OnCreate();
	}

	//リビルド…
	public override void Rebuild()
	{
		//基礎
		base.Rebuild();

		//タブ削除
		MgrWnd.FindDestroyWithAnime( ID_WND_INPUT , InfoWnd.E_OPEN_ANIME.DELAY );
		// Both child windows are destroyed whichever one is open, because by this point m_eTransit
		// may already name the new tab.
		MgrWnd.FindDestroyWithAnime( ID_WND_OUTPUT , InfoWnd.E_OPEN_ANIME.DELAY );

		//タブ作成
		MakeFooter();

		//コモンタブを加える
		MakeCommonFooter();

		//destroyだからな
		OpenTransit( m_eTransit );
	}

	/************************************************************
	 * サイズ関連
	 ************************************************************/

	//ウインドウ横幅を計算
	public static	int	CalcWidth()
	{
		return 960;
	}
	//ウインドウ縦幅を計算
	public static	int	CalcHeight()
	{
		return 600;
	}
	
	/******************************************************************************************
	 * タブフッター
	 ******************************************************************************************/

	//フッター作成
	protected void	MakeFooter()
	{
		//タブ関連
		int[]	ar_id	=	{
						ID_BTN_INPUT			,
						ID_BTN_OUTPUT			,
		};
		//定義表
		E_TRANSIT[] ar_trans	=	{
						E_TRANSIT.INPUT			,
						E_TRANSIT.OUTPUT		,
		};
		//ボタンタイトル
		string[] ar_strTitle	=	{
						MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SERIAL_INPUT_BTN ) ,
						MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_SERIAL_OUTPUT_BTN ) ,
		};

		// ar_id, ar_trans and ar_strTitle are parallel arrays indexed by i, so a new tab needs an
		// entry at the same position in all three.
		for( int i = 0 ; i < ar_id.Length ; i ++ )
		{
			GVWndComBtn wndBtn = CreateTab( ar_id , ar_strTitle , i );

			//ボタンの状態を決める
			ChangeTabState( wndBtn , ar_trans , i );
		}
	}

	//タブボタンの状態を変更
	protected void ChangeTabState( GVWndComBtn wndBtn , E_TRANSIT[] arTransit , int nIndex )
	{
		// The current tab is shown selected, and every other tab is disabled or normal according
		// to IsEnableBtn.
		if( m_eTransit == arTransit[ nIndex ] )
			wndBtn.SetSelected();
		else if( IsEnableBtn( arTransit[ nIndex ] ) == false )
			wndBtn.SetEnable( false , true );
		else
			wndBtn.SetNormal();
	}

	//切り替え
	protected void ChangeTransit( E_TRANSIT eTransit )
	{
		//ロック中なら許可しない
		if( IsTabLock() == true )
			return;
		//同じものでも許可しない
		if( m_eTransit == eTransit )
			return;

		// 開閉中
		LockTab();

		//移動させる
		m_eNext = ( int)eTransit > ( int)m_eTransit ? E_NEXT.RIGHT : E_NEXT.LEFT;
		//全く新たなものだとまずい
		m_eTransit = eTransit;

		//消える準備
		m_bInvalidate = true;
	}

	//トランジット系終了時に起動
	protected void OpenTransit( E_TRANSIT eTransit )
	{
		//開く理解
		switch( eTransit )
		{
			// Called from OnCreate and Rebuild with the current tab; a value not listed opens
			// nothing.
			case E_TRANSIT.INPUT:
				OpenInput();
				break;

			case E_TRANSIT.OUTPUT:
				OpenOutput();
				break;
		}
	}

	//開く
	protected void	OpenInput()
	{
		int w = GVWndFriend.CalcWidth();
		int h = GVWndFriend.CalcHeight();
		// The input window borrows GVWndFriend's dimensions, is parented to this view and uses
		// GetShowAnime for its entrance.
		MgrWnd.CreateWindow<GVWndSerialInput>( new InfoWnd( ID_WND_INPUT , X_WINDOW , Y_WINDOW , w , h , this ){ ANIME_TYPE=GetShowAnime() } );
	}
	//開く
	protected void	OpenOutput()
	{ 
		int w	= GVWndPlayerSearch.CalcWidth();
		int h	= GVWndPlayerSearch.CalcHeight();
		// Passes the serial-ready data stored by CB_SERIAL_OUTPUT_S into the output window through
		// PARAM.
		MgrWnd.CreateWindow<GVWndSerialOutput>( new InfoWnd( ID_WND_OUTPUT , X_WINDOW , Y_WINDOW , w , h , this ){ ANIME_TYPE=GetShowAnime() , PARAM=new GVWPSerialOutputList( MgrGVRecv.GetSerialReadyData() ) } );
	}

	//ボタンを有効か？
	protected bool	IsEnableBtn( E_TRANSIT eTransit )
	{
		switch( eTransit )
		{
			case E_TRANSIT.INPUT:
				// A tab counts as enabled only when it is not the current one; an unlisted value
				// falls through to false.
				return ( m_eTransit != E_TRANSIT.INPUT );

			case E_TRANSIT.OUTPUT:
				return ( m_eTransit != E_TRANSIT.OUTPUT );
		}
		return false;
	}

	//切り替えボタン押された時に行う
	protected bool FUNC_BTN_INPUT( int _type , object _param )
	{
		switch( _type )
		{ 
			// Only type 0 is handled. It returns true even when the tabs are locked, and false for
			// any other type.
			case 0 :
				if( IsTabLock() == true )
					return true;
				// ChangeTransit ignores the request when the tabs are locked or the tab is already
				// current. Otherwise it sets m_eNext: from OUTPUT (1) to INPUT (0) gives LEFT, and
				// the reverse gives RIGHT.
				ChangeTransit( E_TRANSIT.INPUT );
				return true;
		}
		return false;
	}

	//切り替えボタン押された時に行う
	protected bool FUNC_BTN_OUTPUT( int _type , object _param )
	{
		switch( _type )
		{ 
			case 0 :
				if( IsTabLock() == true )
					return true;
				// Sends an empty JSONPack; the tab switch happens later, in CB_SERIAL_OUTPUT_S.
				MgrGVProtcol.Send( E_PROTO.SERIAL_READY , new JSONPack() );
				return true;
		}
		return false;
	}


	//シリアル出力GET
	protected bool	CB_SERIAL_OUTPUT_S( E_PROTO _proto , object _param )
	{
		//データ保管
		MgrGVRecv.SetData( _proto , _param );
		
		// The data is stored before switching so that OpenOutput finds it. The switch itself is
		// skipped when the tabs are locked or OUTPUT is already current, but the data is still
		// stored.
		ChangeTransit( E_TRANSIT.OUTPUT );
		return true;
	}
	//シリアル入力GET
	protected bool	CB_SERIAL_INPUT_S( E_PROTO _proto , object _param )
	{
		return true;
	}
}
