/*
 * Builds the master-data debug view: a top row of label buttons that leave for test scenes, a
 * footer of seven buttons that switch between editor child windows, and the child window for the
 * current screen. OnCreate registers a handler for every button id and for the ship-ready reply,
 * then opens the first screen. Rebuild destroys every child, remakes the footer and reopens the
 * screen stored in m_eTransit. A footer press only stores the new screen and sets m_bInvalidate.
 * The ship screen is opened by the success callback of an EDIT_SHIP_READY request rather than
 * directly.
 */
using UnityEngine;

/// <summary>
/// マスターデータエディタウィンドウ
/// </summary>
public class GVMDWndEditDataView : GVWndViewBase
{
	/// <summary>
	/// The seven editor screens; STATUS is 0, so m_eTransit starts on the status screen, matching
	/// what OnCreate opens.
	/// </summary>
	protected enum E_TRANSIT
	{
		STATUS,
		OFFICER,
		HIGHLIGHT,
		QUEST,
		RUIN,
		SHIP,
		NATION,
	};

	const int X_WINDOW	= 36;
	const int Y_WINDOW	= 118;

	/// <summary>
	/// Each field draws its own id from MgrWnd when an instance is built; the button ids key the
	/// RegCommand handlers and footer windows, and the window ids key the child windows Rebuild
	/// destroys.
	/// </summary>
	int ID_BTN_STATUS = MgrWnd.GetNewWindowID();
	int ID_BTN_OFFICER = MgrWnd.GetNewWindowID();
	int ID_BTN_HIGHLIGHT = MgrWnd.GetNewWindowID();
	int ID_BTN_QUEST = MgrWnd.GetNewWindowID();
	int ID_BTN_RUIN = MgrWnd.GetNewWindowID();
	int ID_BTN_SHIP = MgrWnd.GetNewWindowID();
	int ID_BTN_NATION = MgrWnd.GetNewWindowID();
	int ID_BTN_BTL = MgrWnd.GetNewWindowID();
	int ID_BTN_EFFECT = MgrWnd.GetNewWindowID();
	int ID_BTN_MODEL = MgrWnd.GetNewWindowID();
	int ID_BTN_CHARA = MgrWnd.GetNewWindowID();
	int ID_BTN_PRODUCT = MgrWnd.GetNewWindowID();
	int ID_BTN_2ND_DEBUG = MgrWnd.GetNewWindowID();

	int ID_WND_STATUS = MgrWnd.GetNewWindowID();
	int ID_WND_OFFICER = MgrWnd.GetNewWindowID();
	int ID_WND_HIGHLIGHT = MgrWnd.GetNewWindowID();
	int ID_WND_QUEST = MgrWnd.GetNewWindowID();
	int ID_WND_RUIN = MgrWnd.GetNewWindowID();
	int ID_WND_SHIP = MgrWnd.GetNewWindowID();
	int ID_WND_NATION = MgrWnd.GetNewWindowID();

	/// <summary>
	/// Current screen; IsEnableBtn reads it to disable that screen's footer button, and Rebuild
	/// reads it to reopen the screen.
	/// </summary>
	E_TRANSIT m_eTransit;

	public GVMDWndEditDataView ()
	{

	}

	public void Start()
	{
		// 継承
		base.Start ();
	}

	public void Update()
	{
		base.Update ();
	}

	/// <summary>
	/// 初回に一度だけ作る物はｺｺ
	/// </summary>
	public override void OnCreate()
	{
		// MakeFooter runs before any screen is opened, while m_eTransit is still STATUS, so the
		// status button starts disabled.
		MakeFooter();
		MakeCommonFooter();

		// ボタン
		InfoWndLblBtn rBtnInfo0	= new InfoWndLblBtn( this.ID_BTN_BTL, "BATTLE", DefsCol.UI, 10, 10,   120, 40, this );
		InfoWndLblBtn rBtnInfo1	= new InfoWndLblBtn( this.ID_BTN_EFFECT, "EFFECT", DefsCol.UI, 150,  10,  120, 40, this );
		InfoWndLblBtn rBtnInfo2	= new InfoWndLblBtn( this.ID_BTN_MODEL, "MODEL", DefsCol.UI, 290,    10,  120, 40, this );
		InfoWndLblBtn rBtnInfo3	= new InfoWndLblBtn( this.ID_BTN_CHARA, "CHARA", DefsCol.UI,  430,   10,  120, 40, this );
		InfoWndLblBtn rBtnInfo4	= new InfoWndLblBtn( this.ID_BTN_PRODUCT, "PRODUCT", DefsCol.UI,  570,   10,  120, 40, this );
		InfoWndLblBtn rBtnInfo5	= new InfoWndLblBtn( this.ID_BTN_2ND_DEBUG, "2ND_DEBUG", DefsCol.UI,  710,   10,  120, 40, this );
		WndLblBtn.CreateFunc( rBtnInfo0	);
		WndLblBtn.CreateFunc( rBtnInfo1	);
		WndLblBtn.CreateFunc( rBtnInfo2	);
		WndLblBtn.CreateFunc( rBtnInfo3	);
		WndLblBtn.CreateFunc( rBtnInfo4	);
		WndLblBtn.CreateFunc( rBtnInfo5	);

		// 船情報を作る前
		MgrGVProtcol.RegCallBack( E_PROTO.EDIT_SHIP_READY, CB_SHIP_READY_S, CB_SHIP_READY_F );

		// 各ボタンのアクション
		RegCommand( ID_BTN_STATUS,	FUNC_BTN_STATUS );
		RegCommand( ID_BTN_OFFICER,	FUNC_BTN_OFFICER );
		RegCommand( ID_BTN_HIGHLIGHT,FUNC_BTN_HIGHLIGHT );
		RegCommand( ID_BTN_QUEST,	FUNC_BTN_QUEST );
		RegCommand( ID_BTN_RUIN,	FUNC_BTN_RUIN );
		RegCommand( ID_BTN_SHIP,	FUNC_BTN_SHIP );
		RegCommand( ID_BTN_NATION,	FUNC_BTN_NATION );
		// The top-row ids go to scene-change handlers; the seven above go to screen switches.
		RegCommand( ID_BTN_BTL,		FUNC_BTN_SYS_MD_BTL );
		RegCommand( ID_BTN_EFFECT,		FUNC_BTN_EFFECT );
		RegCommand( ID_BTN_MODEL,		FUNC_BTN_MODEL );
		RegCommand( ID_BTN_CHARA,		FUNC_BTN_CHARA );
		RegCommand( ID_BTN_PRODUCT,		FUNC_BTN_PRODUCT );
		RegCommand( ID_BTN_2ND_DEBUG,		FUNC_BTN_2ND_DEBUG );

		// 最初のアニメ
		OpenTransit( E_TRANSIT.STATUS );

		// ウィンドウを作る
		base.OnCreate();
	}

	/// <summary>
	/// 再起動時に作成する場合はここに
	/// </summary>
	public override void Rebuild()
	{
		// Base rebuild runs first; then every child window id is destroyed, whichever screen is
		// current, before the footer and the current screen are made again.
		base.Rebuild();

		// 子を消す
		MgrWnd.FindDestroyWithAnime( this.ID_WND_STATUS );
		MgrWnd.FindDestroyWithAnime( this.ID_WND_OFFICER );
		MgrWnd.FindDestroyWithAnime( this.ID_WND_HIGHLIGHT );
		MgrWnd.FindDestroyWithAnime( this.ID_WND_QUEST );
		MgrWnd.FindDestroyWithAnime( this.ID_WND_RUIN );
		MgrWnd.FindDestroyWithAnime( this.ID_WND_SHIP );
		MgrWnd.FindDestroyWithAnime( this.ID_WND_NATION );

		// フッター
		MakeFooter();
		MakeCommonFooter();

		// 状態を戻す
		OpenTransit( m_eTransit );
	}

	/// <summary>
	/// Fixed size, independent of the screen.
	/// </summary>
	public static int CalcWidth()
	{
		return 960;
	}

	public static int CalcHeight()
	{
		return 600;
	}

	protected void MakeFooter()
	{
		// Step used per button in the slide-in offset below.
		int nBtnHeight	= MgrGVAtlas.WidthBtn( 5 );
		int nWindowWidth= 960;
		int nWindowHeight = 65;

		// The three arrays are parallel by index and must keep the same order; NATION comes before
		// SHIP in all three.
		int[] idBtn = new int[ 7 ]{ ID_BTN_STATUS, ID_BTN_OFFICER, ID_BTN_HIGHLIGHT, ID_BTN_QUEST, ID_BTN_RUIN, ID_BTN_NATION, ID_BTN_SHIP };
		E_TRANSIT[] eTransit = new E_TRANSIT[ 7 ]{ E_TRANSIT.STATUS, E_TRANSIT.OFFICER, E_TRANSIT.HIGHLIGHT, E_TRANSIT.QUEST, E_TRANSIT.RUIN, E_TRANSIT.NATION, E_TRANSIT.SHIP };
		string[] strMes	= new string[ 7 ]{ "ステータス", MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_SCOUT_MAN ), "洋上画面", "クエスト", "遺跡・BGM", "国家・都市", "船・その他" };
		for( int i = 0; i < idBtn.Length; i++ ){
			// The offset grows toward the first button: with seven buttons, i = 0 gives 8 steps
			// plus MX and i = 6 gives 2 steps plus MX.
			int nSpaceX			= nBtnHeight * ( idBtn.Length + 1 - i ) + WndBase.MX;
			// Any button with the same id is removed first, so a second call from Rebuild makes
			// fresh buttons in place of the old ones.
			MgrWnd.FindDestroy( idBtn[ i ] );

			// 情報
			string strButtonMes		= strMes[ i ];
			InfoWnd rBtnInfo0		= new InfoWnd( idBtn[ i ], nWindowWidth + 0, nWindowHeight + 0, 0, 0, this );

			GVWPComBtn prm			= new GVWPComBtn( E_SYS_BTN.GENERIC_CIR, strButtonMes );
			prm.SetSize( 112, 40 );
			prm.SetFontSize( MgrSystem.FS_W12 );
			rBtnInfo0.PARAM			= prm;
			WndBase rBtn0			= GVWndComBtn.CreateFunc( rBtnInfo0 );
			// The button for the current screen is disabled.
			rBtn0.SetEnable(		IsEnableBtn( eTransit[ i ] ), true );
			// Each button tweens over CUTIN_TIME with the sine curve by an x offset of -nSpaceX.
			rBtn0.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN,		new Vector2( -nSpaceX - 0, 0.0f ),	CUTIN_TIME );
		}
	}

	/// <summary>
	/// 画面遷移
	/// </summary>
	protected void ChangeTransit( E_TRANSIT eTransit )
	{
		// Pressing the button of the current screen changes nothing.
		if( m_eTransit == eTransit ) return;

		// 記憶して再生成
		m_eTransit		= eTransit;
		// Only stores the target; the window is remade later, and Rebuild reads m_eTransit to open
		// it.
		m_bInvalidate	= true;
	}

	/// <summary>
	/// 画面遷移
	/// </summary>
	protected void OpenTransit( E_TRANSIT eTransit )
	{
		// Every case except SHIP creates its child window at once, at 0,0 with the size the child
		// class reports.
		switch( eTransit )
		{
		case E_TRANSIT.STATUS:
			OpenStatus();
			break;
		case E_TRANSIT.OFFICER:
			OpenOfficer();
			break;
		case E_TRANSIT.HIGHLIGHT:
			OpenHighlight();
			break;
		case E_TRANSIT.QUEST:
			OpenQuest();
			break;
		case E_TRANSIT.RUIN:
			OpenRuin();
			break;
		case E_TRANSIT.SHIP:
			OpenShip();
			break;
		case E_TRANSIT.NATION:
			OpenNation();
			break;
		}
	}

	/// <summary>
	/// ステータス
	/// </summary>
	protected void OpenStatus()
	{
		InfoWnd rInfo	= new InfoWndC( ID_WND_STATUS, 0, 0, GVMDChildEditPlayerStatus.CalcWidth(), GVMDChildEditPlayerStatus.CalcHeight(), this );
		MgrWnd.CreateWindow<GVMDChildEditPlayerStatus>( rInfo );
	}

	/// <summary>
	/// オフィサー
	/// </summary>
	protected void OpenOfficer()
	{
		InfoWnd rInfo	= new InfoWndC( ID_WND_OFFICER, 0, 0, GVMDChildEditOfficer.CalcWidth(), GVMDChildEditOfficer.CalcHeight(), this );
		MgrWnd.CreateWindow<GVMDChildEditOfficer>( rInfo );
	}

	/// <summary>
	/// 洋上画面
	/// </summary>
	protected void OpenHighlight()
	{
		InfoWnd rInfo	= new InfoWndC( ID_WND_HIGHLIGHT, 0, 0, GVMDChildEditHighlight.CalcWidth(), GVMDChildEditHighlight.CalcHeight(), this );
		MgrWnd.CreateWindow<GVMDChildEditHighlight>( rInfo );
	}

	/// <summary>
	/// クエスト
	/// </summary>
	protected void OpenQuest()
	{
		InfoWnd rInfo	= new InfoWndC( ID_WND_QUEST, 0, 0, GVMDChildEditPlayerQuest.CalcWidth(), GVMDChildEditPlayerQuest.CalcHeight(), this );
		MgrWnd.CreateWindow<GVMDChildEditPlayerQuest>( rInfo );
	}

	/// <summary>
	/// 遺跡
	/// </summary>
	protected void OpenRuin()
	{
		InfoWnd rInfo	= new InfoWndC( ID_WND_RUIN, 0, 0, GVMDChildEditRuin.CalcWidth(), GVMDChildEditRuin.CalcHeight(), this );
		MgrWnd.CreateWindow<GVMDChildEditRuin>( rInfo );
	}

	/// <summary>
	/// 船
	/// </summary>
	protected void OpenShip()
	{
		// Sends an empty request; the ship window appears only if CB_SHIP_READY_S runs, which
		// needs the callback registered in OnCreate before any OpenTransit.
		JSONPack rParam	= new JSONPack();
		MgrGVProtcol.Send( E_PROTO.EDIT_SHIP_READY, rParam );
	}

	/// <summary>
	/// 国家
	/// </summary>
	protected void OpenNation()
	{
		InfoWnd rInfo	= new InfoWndC( ID_WND_NATION, 0, 0, GVMDChildEditNation.CalcWidth(), GVMDChildEditNation.CalcHeight(), this );
		MgrWnd.CreateWindow<GVMDChildEditNation>( rInfo );
	}

	/// <summary>
	/// ボタンを取り出せるか
	/// </summary>
	protected bool IsEnableBtn( E_TRANSIT eTransit )
	{
		// True for every screen but the current one.
		switch( eTransit )
		{
		case E_TRANSIT.STATUS:
			return ( m_eTransit != E_TRANSIT.STATUS );
		case E_TRANSIT.OFFICER:
			return ( m_eTransit != E_TRANSIT.OFFICER );
		case E_TRANSIT.HIGHLIGHT:
			return ( m_eTransit != E_TRANSIT.HIGHLIGHT );
		case E_TRANSIT.QUEST:
			return ( m_eTransit != E_TRANSIT.QUEST );
		case E_TRANSIT.RUIN:
			return ( m_eTransit != E_TRANSIT.RUIN );
		case E_TRANSIT.SHIP:
			return ( m_eTransit != E_TRANSIT.SHIP );
		case E_TRANSIT.NATION:
			return ( m_eTransit != E_TRANSIT.NATION );
		}
		// Reached only for values outside the enum.
		return false;
	}

	/// <summary> 画面切替ステ </summary>
	protected bool FUNC_BTN_STATUS( int _type, object _param )
	{
		// Only _type 0 switches the screen; any other type returns false. The other handlers
		// follow the same rule.
		if( _type == 0 ){
			ChangeTransit( E_TRANSIT.STATUS );
			return true;
		}
		return false;
	}
	
	/// <summary> 画面切替オフィサー </summary>
	protected bool FUNC_BTN_OFFICER( int _type, object _param )
	{
		if( _type == 0 ){
			ChangeTransit( E_TRANSIT.OFFICER );
			return true;
		}
		return false;
	}
	
	/// <summary> 洋上画面 </summary>
	protected bool FUNC_BTN_HIGHLIGHT( int _type, object _param )
	{
		if( _type == 0 ){
			ChangeTransit( E_TRANSIT.HIGHLIGHT );
			return true;
		}
		return false;
	}
	
	/// <summary> クエスト </summary>
	protected bool FUNC_BTN_QUEST( int _type, object _param )
	{
		if( _type == 0 ){
			ChangeTransit( E_TRANSIT.QUEST );
			return true;
		}
		return false;
	}
	
	/// <summary> 遺跡 </summary>
	protected bool FUNC_BTN_RUIN( int _type, object _param )
	{
		if( _type == 0 ){
			ChangeTransit( E_TRANSIT.RUIN );
			return true;
		}
		return false;
	}
	
	/// <summary> 船 </summary>
	protected bool FUNC_BTN_SHIP( int _type, object _param )
	{
		if( _type == 0 ){
			ChangeTransit( E_TRANSIT.SHIP );
			return true;
		}
		return false;
	}

	/// <summary> 国家 </summary>
	protected bool FUNC_BTN_NATION( int _type, object _param )
	{
		if( _type == 0 ){
			ChangeTransit( E_TRANSIT.NATION );
			return true;
		}
		return false;
	}

	/// <summary>
	/// Passes the reply's payload through as the child window's PARAM.
	/// </summary>
	protected bool CB_SHIP_READY_S( E_PROTO _proto, object _param )
	{
		InfoWnd rInfo	= new InfoWndC( ID_WND_SHIP, 0, 0, GVMDChildEditShip.CalcWidth(), GVMDChildEditShip.CalcHeight(), this );
		rInfo.PARAM		= _param;
		MgrWnd.CreateWindow<GVMDChildEditShip>( rInfo );
		return true;
	}

	/// <summary>
	/// On failure nothing is opened, while m_eTransit stays SHIP and its footer button stays
	/// disabled.
	/// </summary>
	protected bool CB_SHIP_READY_F( E_PROTO _proto, object _param )
	{
		return true;
	}

	protected bool FUNC_BTN_SYS_MD_BTL( int _type, object _param )
	{
		if( _type == 0 ){
			// Unity's integer Random.Range excludes the maximum, so the dummy quest id is 1 to
			// 127.
			int nQuestID	= Random.Range( 1, 128 );
			MgrGVPlayer.Inst.CreateDummyBattleReport( E_BATTLE_KIND.QUEST, nQuestID );

			// The debug flag is set before the scene change is requested.
			MgrGVBattle2.DEBUG	= true;
			MgrScene.SetNext( (int)E_SYS_SCENE.BATTLE );
			return true;
		}
		return false;
	}

	/// <summary>
	/// Calls to this method are dropped at compile time unless DEBUG_CAMERA_BATTLE is defined.
	/// </summary>
	[System.Diagnostics.Conditional("DEBUG_CAMERA_BATTLE")]
	void DebugCameraBattle()
	{
	}

	protected bool FUNC_BTN_EFFECT( int _type, object _param )
	{
		if( _type == 0 ){
			// This and the next handlers only request the next scene.
			MgrScene.SetNext( (int)E_SYS_SCENE.TESTER );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_MODEL( int _type, object _param )
	{
		if( _type == 0 ){
			MgrScene.SetNext( (int)E_SYS_SCENE.TESTER_SHIP_CAMERA );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_CHARA( int _type, object _param )
	{
		if( _type == 0 ){
			MgrScene.SetNext( (int)E_SYS_SCENE.TESTER_CHARA );
			return true;
		}
		return false;
	}

	/// <summary>
	/// デバッグ画面を新バージョン
	/// </summary>
	protected bool FUNC_BTN_PRODUCT( int _type, object _param )
	{
		if( _type == 0 ){
			MgrScene.SetNext( (int)E_SYS_SCENE.TESTER_PRODUCT );
			return true;
		}
		return false;
	}

	protected bool FUNC_BTN_2ND_DEBUG( int _type, object _param )
	{
		if( _type == 0 ){
			// Sets 2 where GVMDWndEdit2's back button sets 1, then reloads the same MD_EDIT scene.
			SceneMDEdit.DEBUG_INDEX = 2;
			MgrScene.SetNextReload( (int)E_SYS_SCENE.MD_EDIT );
			return true;
		}
		return false;
	}
}
