/*
 * Builds the menu window that sits over the view and turns choices in its two child menus into the
 * next screen. CreateMenu places the window in the parent view and sets its layer and open
 * animation. OnCreate creates the main and sub menu children and routes each child's commands to
 * its own handler. A handler either changes scene directly, posts CLOSE to this window's parent,
 * or sends a server request. For a server request, the reply callback is registered before
 * sending; the callback loads the reply into the player data and then changes scene.
 */
using UnityEngine;

/// <summary>
/// GVWindow：メニュー画面（プレイヤーステータスのメニューボタンから開く。
/// 編成メニュー GVChildMypageMenu と サブメニュー GVChildMypageMenuSub を並べ、選ばれた画面へ移る）
/// </summary>
public class GVWndMenu : WndBase
{
	/// <summary>
	/// Position of the whole window inside its parent, used only by CreateMenu.
	/// </summary>
	private const int X_WINDOW	= 6;
	private const int Y_WINDOW	= 114;
	/// <summary>
	/// Child positions are relative to this window; the sub menu sits at X_SUB on the same row as
	/// the main menu.
	/// </summary>
	private const int X_MENU	= 40;
	private const int Y_MENU	= 40;
	private const int X_SUB		= 300;

	/// <summary>
	/// メニュー画面の ID（港ビューがこの ID の閉じるコマンドを受けてビューを戻す）
	/// </summary>
	public const int WND_ID = 12;

	/// <summary>
	/// 親（ビュー）に伝えるコマンド(INVALID以降に定義してください)
	/// </summary>
	public enum LIST
	{
		/// <summary>
		/// Commands sent up to the parent are numbered from INVALID (22), so CLOSE is 23.
		/// </summary>
		INVALID = 22,
		CLOSE,										//23
	}

	/// <summary>
	/// These IDs are drawn when each instance is built, so two menu windows never share child IDs;
	/// the same ID both creates a child and routes its commands.
	/// </summary>
	private int ID_CHILD_MENU	= MgrWnd.GetNewWindowID();
	private int ID_CHILD_SUB	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// コンストラクタ.
	/// </summary>
	public GVWndMenu()
		: base()
	{
	}

	private void Start()
	{
		base.Start();
	}

	private void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 作成したとき
	/// </summary>
	public override void OnCreate()
	{
		// Each child takes its size from its own CalcWidth/CalcHeight and has this window as its
		// parent.
		MgrWnd.CreateWindow<GVChildMypageMenu>( new InfoWnd( ID_CHILD_MENU, X_MENU, Y_MENU,
			GVChildMypageMenu.CalcWidth(), GVChildMypageMenu.CalcHeight(), this ) );
		MgrWnd.CreateWindow<GVChildMypageMenuSub>( new InfoWnd( ID_CHILD_SUB, X_SUB, Y_MENU,
			GVChildMypageMenuSub.CalcWidth(), GVChildMypageMenuSub.CalcHeight(), this ) );

		// A command from a child is routed by the child's ID to the matching handler, which
		// returns false for a command it does not handle.
		RegCommand( ID_CHILD_MENU,	FUNC_CHILD_MENU );
		RegCommand( ID_CHILD_SUB,	FUNC_CHILD_SUB );

		base.OnCreate();
	}

	public static int CalcWidth()
	{
		// Fixed size of 951 by 460, which CreateMenu uses for the window's area.
		return 951;
	}

	public static int CalcHeight()
	{
		return 460;
	}

	/// <summary>
	/// 生成（ビューの前面に右からスライドして出る）
	/// </summary>
	public static WndBase CreateMenu( WndBase wndParent )
	{
		InfoWnd info = new InfoWnd( WND_ID, X_WINDOW, Y_WINDOW, CalcWidth(), CalcHeight(), wndParent );
		info.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.MANUAL;
		// Puts the window on the view's FRONT_LAYER and opens it with the SLIDE_R_ALPHA animation.
		info.Z			= MgrGVApp.GetView().FRONT_LAYER;
		info.ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA;
		return MgrWnd.CreateWindow<GVWndMenu>( info );
	}


	/// <summary>
	/// 編成メニュー
	/// </summary>
	protected bool FUNC_CHILD_MENU( int _type, object _param )
	{
		// The raw command number is read as the main menu's E_COM; any value without a case falls
		// through to return false.
		switch( (GVChildMypageMenu.E_COM)_type )
		{
		case GVChildMypageMenu.E_COM.ORGANIZATION:
			// The callback is registered before Send, so the reply is handed to CB_REPAIR_READY_S.
			MgrGVProtcol.RegCallBack( E_PROTO.REPAIR_READY, CB_REPAIR_READY_S );
			MgrGVProtcol.Send( E_PROTO.REPAIR_READY, new JSONPack() );
			return true;

		case GVChildMypageMenu.E_COM.CHARA_BRING:
		// Both choices send the same request and reach the same callback, so both end in the
		// CHARACTER scene.
		case GVChildMypageMenu.E_COM.OFFICER_LIST:
			MgrGVProtcol.RegCallBack( E_PROTO.CHARA_BRING_READY, CB_CHARA_BRING_READY_S );
			MgrGVProtcol.Send( E_PROTO.CHARA_BRING_READY, new JSONPack() );
			return true;

		case GVChildMypageMenu.E_COM.CARD_LOTTERY:
			{
				MgrGVProtcol.RegCallBack( E_PROTO.LOTTERY_READY, CB_LOTTERY_READY_S );
				S_SEND_LOTTERY_READY_DATA snd = new S_SEND_LOTTERY_READY_DATA();
				// The lottery request carries a payload with EVENT_ID set to 0, unlike the other
				// requests, which send an empty JSONPack.
				snd.EVENT_ID = 0;
				MgrGVProtcol.Send( E_PROTO.LOTTERY_READY, snd );
			}
			return true;

		case GVChildMypageMenu.E_COM.INFORMATION:
			// No request is sent for this choice; it goes straight to the ALBUM scene, the same as
			// the sub menu's ALBUM.
			MgrScene.SetNext( (int)E_SYS_SCENE.ALBUM );
			return true;
		}
		return false;
	}

	/// <summary>
	/// サブメニュー
	/// </summary>
	protected bool FUNC_CHILD_SUB( int _type, object _param )
	{
		// The sub menu has its own E_COM, so the same number can mean a different choice here than
		// in FUNC_CHILD_MENU.
		switch( (GVChildMypageMenuSub.E_COM)_type )
		{
		case GVChildMypageMenuSub.E_COM.ALBUM:
			MgrScene.SetNext( (int)E_SYS_SCENE.ALBUM );
			return true;

		case GVChildMypageMenuSub.E_COM.ITEM:
			MgrScene.SetNext( (int)E_SYS_SCENE.ITEM );
			return true;

		case GVChildMypageMenuSub.E_COM.SERIAL:
			MgrScene.SetNext( (int)E_SYS_SCENE.SERIAL );
			return true;

		case GVChildMypageMenuSub.E_COM.CLOSE:
			// 閉じる：ビューがこの画面を消して港の部品とフッターを戻す.
			PostCommand( ID, (int)LIST.CLOSE, _param );
			return true;
		}
		return false;
	}

	/// <summary>
	/// 編成：艦隊情報を受け取って艦隊画面へ
	/// </summary>
	protected bool CB_REPAIR_READY_S( E_PROTO _proto, object _param )
	{
		// The whole reply is stored in MgrGVRecv before it is unpacked. Status, ships, ship parts,
		// items and repair state are then reset from it, so the fleet scene starts with that data.
		MgrGVRecv.SetData( _proto, _param );
		S_RECV_REPAIR_READY_DATA rParam = _param as S_RECV_REPAIR_READY_DATA;
		MgrGVPlayer.STATUS.Init( rParam.GET_PLAYER() );
		MgrGVPlayer.SHIP_LIST.Init( rParam.GET_SHIP() );
		MgrGVPlayer.SHIP_PARTS_LIST.Init( rParam.GET_SHIP_PARTS() );
		MgrGVPlayer.ITEM_LIST.Init( rParam.GET_ITEM() );
		MgrGVPlayer.SHIP_REPAIR.Init( rParam.GET_SHIP_REPAIR() );
		MgrScene.SetNext( (int)E_SYS_SCENE.FLEET );
		return true;
	}

	/// <summary>
	/// 武将：船員情報を受け取って武将画面へ
	/// </summary>
	protected bool CB_CHARA_BRING_READY_S( E_PROTO _proto, object _param )
	{
		// This reply is not stored in MgrGVRecv. It sets the card list and its bring ratio, the
		// items and the silver before the CHARACTER scene starts.
		S_RECV_CHARA_BRING_READY_DATA data = _param as S_RECV_CHARA_BRING_READY_DATA;
		MgrGVPlayer.CARD_LIST.Init( data.GET_CARD() );
		MgrGVPlayer.CARD_LIST.SetBringRatio( data.CP_RATIO );
		MgrGVPlayer.ITEM_LIST.Init( data.GET_ITEM() );
		MgrGVPlayer.STATUS.SetSilver( data.SILVER );
		MgrScene.SetNext( (int)E_SYS_SCENE.CHARACTER );
		return true;
	}

	/// <summary>
	/// スカウト：発見情報を受け取って発見画面へ
	/// </summary>
	protected bool CB_LOTTERY_READY_S( E_PROTO _proto, object _param )
	{
		S_RECV_LOTTERY_READY_DATA data = _param as S_RECV_LOTTERY_READY_DATA;
		MgrGVPlayer.SYSTEM.Init( data.GET_SYSTEM() );
		MgrGVPlayer.STATUS.Init( data.GET_PLAYER() );
		MgrGVPlayer.ITEM_LIST.Init( data.GET_ITEM() );
		// The reply is stored under the fixed LOTTERY_READY key after system, status and items
		// have been refreshed from it.
		MgrGVRecv.SetData( E_PROTO.LOTTERY_READY, data );
		MgrScene.SetNext( (int)E_SYS_SCENE.LOT );
		return true;
	}
}
