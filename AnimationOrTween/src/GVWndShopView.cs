/*
 * Builds a four-tab shop screen (jewel, item, system and point mall), where each tab is a child
 * window under this view tracked by its own window ID. OnCreate picks the opening tab from
 * MgrGVApp's reserved command, builds the footer, registers the four tab buttons and opens the
 * chosen window. Tab buttons go through ChangeTransit, which locks the tabs, records the slide
 * direction, stores the new tab and sets m_bInvalidate. Rebuild destroys all four child windows
 * and reopens the current one. The Google Play billing service is started in Start and stopped in
 * OnDestroy.
 */
using UnityEngine;

public class GVWndShopView : GVWndViewBase
{
	/// <summary>
	/// Used for the jewel, item and system windows; the point mall window uses its own x of 51.
	/// </summary>
	private const	int		X_WINDOW	=		1;
	private const	int		Y_WINDOW	=		113;

	public enum E_PRIORITY
	{
	 PRIORITY_HIGH = 1,
	 PRIORITY_LOW  = 6,
	}

	/// <summary>
	/// ChangeTransit compares these ordinals for the slide direction, and JEWEL, as value 0, is the
	/// tab used when no reservation applies.
	/// </summary>
	protected enum E_TRANSIT
	{
		JEWEL					,
		ITEM					,
		SYSTEM					,
		POINTMALL				,
	}

	//────────────────────
	private	E_TRANSIT	m_eTransit;
	//────────────────────

	/************************************************************
	 * ボタンID
	 ************************************************************/

	private int ID_BTN_JEWEL		= MgrWnd.GetNewWindowID();
	private int ID_BTN_ITEM			= MgrWnd.GetNewWindowID();
	private int ID_BTN_SYSTEM		= MgrWnd.GetNewWindowID();
	private int ID_BTN_POINTMALL	= MgrWnd.GetNewWindowID();

	/************************************************************
	 * ウインドウID
	 ************************************************************/

	private	int ID_WND_JEWEL		= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Rebuild destroys the child windows by these IDs and the Open methods create them with the
	/// same IDs, so both sides must use the same field.
	/// </summary>
	private	int ID_WND_ITEM			= MgrWnd.GetNewWindowID();
	private	int ID_WND_SYSTEM		= MgrWnd.GetNewWindowID();
	private	int ID_WND_POINTMALL	= MgrWnd.GetNewWindowID();

	//────────────────────
	//────────────────────

	//最初の１回実行
	public new void	Start()
	{
		base.Start();

		// Paired with StopService in OnDestroy, so the billing service runs only while this view
		// exists.
		GooglePlayBilling.Inst.StartService();
	}

	//更新
	public new void	Update()
	{
		base.Update();
	}

	// 終了
	public void OnDestroy()
	{
		GooglePlayBilling.Inst.StopService();
	}

	//ウインドウ作成時
    public override void OnCreate()
	{
		//予約タブ
		if( MgrGVApp.RESERVE_COM == E_COM_RESERVE.SHOP_ITEM )
		{
			// The SHOP_ITEM reservation is handled and cleared here. The switch below maps it as
			// well, so whether that case also runs depends on what ClearReserve leaves in
			// RESERVE_COM.
			m_eTransit = E_TRANSIT.ITEM;
			MgrGVApp.ClearReserve();
		}

		//予約に応じて開くところを決める
		if( MgrGVApp.RESERVE_COM != E_COM_RESERVE.INVALID )
		{
			// With no matching reservation, m_eTransit keeps its default of 0, which is JEWEL.
			switch( MgrGVApp.RESERVE_COM )
			{
				case E_COM_RESERVE.SHOP_ITEM	:		m_eTransit = E_TRANSIT.ITEM;		MgrGVApp.ClearReserve();	break;
				case E_COM_RESERVE.SHOP_OTHERS	:		m_eTransit = E_TRANSIT.SYSTEM;		MgrGVApp.ClearReserve();	break;

				// Both point-mall reservations open the same tab and, unlike the shop ones, are
				// not cleared here.
				case E_COM_RESERVE.POINT_MALL			:	m_eTransit = E_TRANSIT.POINTMALL;	break;
				case E_COM_RESERVE.SALVAGE_POINT_MALL	:	m_eTransit = E_TRANSIT.POINTMALL;	break;
			}
		}
		//タブ構築
		int x = 0;
		int y = 0;
		int w = GVWndViewBase.CalcWidth();
		int h = GVWndViewBase.CalcHeight();

		// Sized with GVWndViewBase's dimensions rather than this class's 960x600.
		MakeView(E_VIEW_TYPE.SHOP, new Rect(x, y, w, h));

		//タブ作成
		MakeFooter();

		//コモンタブを加える
		MakeCommonFooter();

	    //コマンドの登録
		RegCommand( ID_BTN_JEWEL , FUNC_BTN_JEWEL );
		RegCommand( ID_BTN_ITEM , FUNC_BTN_ITEM );
		RegCommand( ID_BTN_SYSTEM , FUNC_BTN_SYSTEM );
		RegCommand( ID_BTN_POINTMALL , FUNC_BTN_POINTMALL );
		// All commands are registered before the first tab window opens, and base.OnCreate runs
		// last.
		OpenTransit( m_eTransit );


		base.OnCreate();
	}

	//リビルド…
	public override void Rebuild()
	{
		//基礎
		base.Rebuild();

		//タブ削除
		MgrWnd.FindDestroyWithAnime( ID_WND_JEWEL , InfoWnd.E_OPEN_ANIME.DELAY );
		MgrWnd.FindDestroyWithAnime( ID_WND_ITEM , InfoWnd.E_OPEN_ANIME.DELAY );
		MgrWnd.FindDestroyWithAnime( ID_WND_SYSTEM , InfoWnd.E_OPEN_ANIME.DELAY );
		// All four windows are destroyed regardless of which was open, since m_eTransit may
		// already hold the new tab.
		MgrWnd.FindDestroyWithAnime( ID_WND_POINTMALL , InfoWnd.E_OPEN_ANIME.DELAY );

		//タブ作成
		MakeFooter();

		//コモンタブを加える
		MakeCommonFooter();

		//destroyだからな
		OpenTransit( m_eTransit );
	}

	// 回復チャージのタイマが動いている場合に外から更新する
	public override void RefreshByVitalCharge()
	{
		// Only the item tab reacts, and only if its window is found and is a GVWndShopItem; on any
		// other tab the call does nothing.
		if( m_eTransit == E_TRANSIT.ITEM )
		{
			GVWndShopItem item = MgrWnd.Find(ID_WND_ITEM) as GVWndShopItem;
			if( null != item )
			{
				item.RefreshByVitalCharge();
			}
		}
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
						ID_BTN_JEWEL			,
						ID_BTN_ITEM				,
						ID_BTN_SYSTEM			,
						ID_BTN_POINTMALL		,
		};
		//定義表
		E_TRANSIT[] ar_trans	=	{
						E_TRANSIT.JEWEL			,
						E_TRANSIT.ITEM			,
						E_TRANSIT.SYSTEM		,
						E_TRANSIT.POINTMALL		,
		};
		//ボタンタイトル
		string[] ar_strTitle	=	{
						MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_GEM ) ,
						MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_ITEM ) ,
						MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_ETC ),
						MgrGVFix.GetMes( E_SYS_MES.Dispenser_MSG_POINTMALL_01 ),
		};

		// The four arrays are parallel and indexed by i, so jewel, item, system and point mall
		// must stay in the same order in each.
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
		// This check comes first, so the point-mall tab is disabled even when it is the current
		// tab if neither the point mall nor the salvage point mall is active.
		if( arTransit[nIndex] == E_TRANSIT.POINTMALL
			&& !MgrGVPlayer.PAYMENT.IsActivePointMall()
			&& !MgrGVPlayer.PAYMENT.IsActivePointMallSalvage()
			)
		{
			wndBtn.SetEnable( false , true);
		}
		else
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
			case E_TRANSIT.JEWEL:
				OpenJewel();
				break;
				
			case E_TRANSIT.ITEM:
				OpenItem();
				break;
				
			case E_TRANSIT.SYSTEM:
				OpenSystem();
				break;

			case E_TRANSIT.POINTMALL:
				// Both the POINT_MALL and SALVAGE_POINT_MALL reservations end up here.
				OpenPointMallSalvage();
				break;
		}
	}

	//開く
	protected void	OpenJewel()
	{
		MgrWnd.CreateWindow<GVWndShopJewel>( new InfoWnd( ID_WND_JEWEL , X_WINDOW , Y_WINDOW , GVWndShopJewel.CalcWidth() , GVWndShopJewel.CalcHeight() , this ){ ANIME_TYPE=GetShowAnime() } );
	}
	//開く
	protected void	OpenItem()
	{
		MgrWnd.CreateWindow<GVWndShopItem>( new InfoWnd( ID_WND_ITEM , X_WINDOW , Y_WINDOW , GVWndShopItem.CalcWidth() , GVWndShopItem.CalcHeight() , this ){ ANIME_TYPE=GetShowAnime() } );
	}
	//開く
	protected void	OpenSystem()
	{
		MgrWnd.CreateWindow<GVWndShopSystem>( new InfoWnd( ID_WND_SYSTEM , X_WINDOW , Y_WINDOW , GVWndShopSystem.CalcWidth() , GVWndShopSystem.CalcHeight() , this ){ ANIME_TYPE=GetShowAnime() } );
	}
	//開く
	protected void	OpenPointMallSalvage()
	{
		// The point mall window is placed at x 51 instead of X_WINDOW (1), while y is shared with
		// the other tabs.
		int window_x = 51;
		MgrWnd.CreateWindow<GVWndPointMall>( new InfoWnd( ID_WND_POINTMALL , window_x , Y_WINDOW , GVWndPointMall.CalcWidth() , GVWndPointMall.CalcHeight() , this ){ ANIME_TYPE=GetShowAnime() } );
	}

	// ボタンを有効か？
	protected bool	IsEnableBtn( E_TRANSIT eTransit )
	{
		// Every tab other than the current one counts as enabled.
		return ( m_eTransit != eTransit );
	}

	//切り替えボタン押された時に行う
	protected bool FUNC_BTN_JEWEL( int _type , object _param )
	{
		switch( _type )
		{ 
			// Only type 0 is handled. It returns true even when the tabs are locked, and false for
			// any other type.
			case 0 :
				if( IsTabLock() == true )
					return true;
				// ChangeTransit drops the request when the tabs are locked or the tab is already
				// current. Otherwise it picks the slide direction by ordinal: JEWEL (0) to SYSTEM
				// (2) gives RIGHT, and SYSTEM to ITEM (1) gives LEFT.
				ChangeTransit( E_TRANSIT.JEWEL );
				return true;
		}
		return false;
	}

	//切り替えボタン押された時に行う
	protected bool FUNC_BTN_ITEM( int _type , object _param )
	{
		switch( _type )
		{ 
			case 0 :
				if( IsTabLock() == true )
					return true;
				ChangeTransit( E_TRANSIT.ITEM );
				return true;
		}
		return false;
	}

	//切り替えボタン押された時に行う
	protected bool FUNC_BTN_SYSTEM( int _type , object _param )
	{
		switch( _type )
		{ 
			case 0 :
				if( IsTabLock() == true )
					return true;
				ChangeTransit( E_TRANSIT.SYSTEM );
				return true;
		}
		return false;
	}

	//切り替えボタン押された時に行う
	protected bool FUNC_BTN_POINTMALL( int _type , object _param )
	{
		switch( _type )
		{ 
			case 0 :
				if( IsTabLock() == true )
					return true;
				// Same flow as the other tab handlers, so it ends in ChangeTransit with POINTMALL.
				ChangeTransit( E_TRANSIT.POINTMALL );
				return true;
		}
		return false;
	}
}
