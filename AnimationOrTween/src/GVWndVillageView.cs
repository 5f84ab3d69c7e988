/*
 * Builds the village screen: OnCreate prepares the village manager, then creates a full-screen
 * click layer and a sliding village-list button, and registers their handlers. Clicks on the layer
 * go to whichever village object the manager reports as active. The village button registers a
 * response callback and then sends a village-move request with action 2. When that action comes
 * back, the callback moves to the port scene. CreateBuildWindow opens a modal build window under
 * the click layer and replaces any earlier one.
 */
using UnityEngine;

// 村ビュー
public class GVWndVillageView : GVWndViewBase
{
	//===============================
	// メンバ変数
	//===============================
	private int ID_BTN_LAYER	= MgrWnd.GetNewWindowID();	// ウィンドウID(どこでもクリック検知)
	private int ID_WND_BUILD	= MgrWnd.GetNewWindowID();	// ウィンドウID(建築窓用)

	//===============================
	// メンバ関数
	//===============================
	// コンストラクタ
	public GVWndVillageView() : base()
	{
	}

	// 初期化
	public void Start()
	{
		// 親を呼ぶ
		base.Start();
	}

	// 更新
	public void Update()
	{
		// 親
		base.Update();
	}

	// オブジェクトが生成された
	public override void OnCreate()
	{
		// マネージャのインスタンスは先に呼んでおく
		MgrGVVillage.Init(this);

		// 無駄かもしれないが、背景描画を先に呼んでおく
		MgrGVVillage.Draw();

		// The layer covers the whole 960x600 view, so a click anywhere reaches FUNC_BTN_LAYER.
		InfoWnd	iwWndLayer	= new InfoWnd( ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL,
											   0, 0,
											   CalcWidth(), CalcHeight(),
											   this );
		WndBase	rWnd		= MgrWnd.CreateBtn( iwWndLayer );

		// Removing any existing button with this ID first means a repeated OnCreate does not leave
		// two village buttons.
		MgrWnd.FindDestroy( ID_BTN_VILLAGE );

		// 村キングリストボタン作成
		int				w	= MgrGVAtlas.WidthBtn( (int)E_SYS_BTN.VILLAGE );
		// The button is placed w to the right of x 863 so the -w translation tween below can slide
		// it into place; with w = 80 it starts at 943.
		IWBtnBtn		iwBtnVillage = new IWBtnBtn( ID_BTN_VILLAGE, (int)E_SYS_BTN.VILLAGE, 863 + w, 458, rWnd );
		iwBtnVillage.CHILD_TYPE	= InfoWnd.E_CHILD_TYPE.SLAVE;
		WndBase			rWndWrite	= MgrWnd.CreateBtn( iwBtnVillage );
		rWndWrite.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -w, 0 ), GVWndViewBase.CUTIN_TIME );

		// コマンド登録
		RegCommand( ID_BTN_LAYER, FUNC_BTN_LAYER );
		RegCommand( ID_BTN_VILLAGE, FUNC_BTN_VILLAGE );

		base.OnCreate();
	}

	// 建築ウィンドウ作成
	public WndBase CreateBuildWindow( S_RECV_VILLAGE_BUILD_READY_DATA rRecv )
	{
		// Any previous build window is destroyed, so only one is open at a time.
		MgrWnd.FindDestroy( ID_WND_BUILD );
		WndBase	rWndLayer	= MgrWnd.Find( ID_BTN_LAYER );
		int		x			= 100;
		int		y			= 100;
		int		w			= GVWndVillageBuild.CalcWidth();
		int		h			= GVWndVillageBuild.CalcHeight();
		MgrWnd.CreateModal<GVWndVillageBuild>(
			new InfoWnd( ID_WND_BUILD, 0, 0, w, h, rWndLayer )
			 {
				PARAM		= new GVWPVillageBuild( rRecv.INDEX, rRecv.BUILD_LIST ),
				PARAM_SUBUI	= new WndParamSubUI( x, y, w, h, null, false ),
			 }, null );
		// The window is created, but the caller always receives null.
		return null;
	}
	//===============================
	// 静的メンバ関数
	//===============================

	//---------------------------------------------
	// ウィンドウのサイズを計算する
	//---------------------------------------------
	public static int CalcWidth()
	{
		return 960;
	}

	//---------------------------------------------
	// ウィンドウのサイズを計算する
	//---------------------------------------------
	public static int CalcHeight()
	{
		return 600;
	}

	//===============================
	// コマンド
	//===============================
	// ビューボタン
	protected bool FUNC_BTN_LAYER( int _type, object _param )
	{
		// Only type 0 (a click) is handled; other types return false.
		switch( _type )
		{
		// クリック
		case 0:
			{
				VillageObjBase	rBase	= MgrGVVillage.FindActive();
				if( rBase == null )
				{
					// With no active object, the click is still reported as handled.
					return true;
				}
				rBase.OnClick();
			}
			return true;
		}

		return false;
	}
	protected bool FUNC_BTN_VILLAGE( int _type, object _param )
	{
		switch( _type )
		{
		case 0:
			{
				// The callback is registered before sending so that the response has a handler.
				MgrGVProtcol.RegCallBack( E_PROTO.VILLAGE_MOVE, CB_VILLAGE_MOVE_S, null );
				S_SEND_VILLAGE_MOVE_DATA	sSend		= new S_SEND_VILLAGE_MOVE_DATA();
				sSend.ACTION	= 2;	// 2:村キングリスト
				MgrGVProtcol.Send( E_PROTO.VILLAGE_MOVE, sSend );
			}
			return true;
		}

		return false;
	}

	//===============================
	// コールバック
	//===============================
	// 村キングリスト
	protected bool CB_VILLAGE_MOVE_S( E_PROTO eProto, object rParam )
	{
		var	sRecv	= rParam as S_RECV_VILLAGE_MOVE_DATA;
		if( sRecv.ACTION == 2 )
		{
			// 情報がないので村キングから呼んでもらうようにする
			MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
		}
		return true;
	}
}
