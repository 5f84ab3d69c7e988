/*
 * UR scout screen view. OnCreate reads where it was entered from out of INIT_INFO.PARAM, builds
 * the full-screen view and common footer, creates the return button only for the SELECT case,
 * registers its command, sets the UR scout flag and opens the UR select window. Rebuild tears down
 * the select window and return button and builds them again along with the footer. The return
 * handler destroys the view, records which request screen to go back to according to SCENE_BACK,
 * and moves to the REQUEST scene.
 */
using UnityEngine;

/// <summary>
/// URスカウト画面用のビュー
/// </summary>
public class GVWndURScoutView : GVWndViewBase
{
	/// <summary>
	/// 遷移先
	/// </summary>
	public enum E_TRANSIT : int
	{
		SELECT = 0 ,				// URスカウト選択へ
		SETTING ,					// 職業選択セットアップへ
		BRING_UP ,					// 職業育成へ
		EVOLUTION ,					// 職業進化へ
	}

   	/// <summary>
   	/// Window IDs drawn from MgrWnd per instance; the return command and the select window are
   	/// reached through them.
   	/// </summary>
   	int ID_BTN_RETURN_PALACE = MgrWnd.GetNewWindowID();
	int ID_WND_UR_SELECT = MgrWnd.GetNewWindowID();

	private const int X_WINDOW = 51;					// ウィンドウサイズ
	private const int Y_WINDOW = 114;					// ウィンドウサイズ

	private const int X_LIST = 48;						// 一覧
	private const int Y_LIST = 18;						// 一覧

	// サブタイトル
	private const int X_WND_SUBJECT = 6;																												// ウィンドウサイズ
	private const int Y_WND_SUBJECT = 114;																											// ウィンドウサイズ

	/// <summary>
	/// どこから遷移したのか
	/// </summary>
	private E_TRANSIT	m_eTransit;			

	public void Start()
	{
		// Base.
		base.Start();
	}

	public void Update()
	{
		// Base.
		base.Update();
	}


	// *****************************************************************************
	//	Proc : Create
	// *****************************************************************************
	/// <summary>
	/// 事前作成
	/// </summary>
	public override void OnCreate()
	{
		UnityEngine.Debug.Log("INIT_PARAM:"+INIT_INFO.PARAM);
		// Convert.ToInt32 returns 0 for a null PARAM, so no parameter means SELECT, while a PARAM
		// of 2 gives BRING_UP. Only SELECT gets the return button below.
		m_eTransit = (E_TRANSIT)(System.Convert.ToInt32( INIT_INFO.PARAM ));

		int nX = 0;									// ウィンドウ座標
		int nY = 0 ;								// ウィンドウ座標

		int nW = GVWndViewBase.CalcWidth();			// ウィンドウサイズ
		int nH = GVWndViewBase.CalcHeight();		// ウィンドウサイズ
	
		MakeView( E_VIEW_TYPE.UR_SCOUT, new Rect(nX, nY, nW, nH) );

		// ====================
		// 	共通フッター作成
		// ====================
		MakeCommonFooter();

		// Removes any button still registered under this ID before a new one is built.
		MgrWnd.FindDestroy(ID_BTN_RETURN_PALACE);
		int nBtnX01 = CalcButtonPositionX(0); 										// 常に 左から(1)番目 に設置する。
		int nBtnY01 = 65;
		string strBtn01 = MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN);
		InfoWnd rwInfo03 = new InfoWnd(ID_BTN_RETURN_PALACE, nBtnX01, nBtnY01, 0, 0, this);
		rwInfo03.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, strBtn01, GVWPComBtnFlex.E_SIZE.SP );
	
		if( (int)m_eTransit == 0 )
		{
			GVWndComBtn rwBtn = GVWndComBtn.CreateFunc(rwInfo03);
			rwBtn.ExpandColSize(1.0f, 1.5f);							// 内容量を拡張して、細長く
			
			m_eTransit = E_TRANSIT.SELECT;
		}

	    // The command is registered even when no return button was created.
	    RegCommand( ID_BTN_RETURN_PALACE, new CmdTable(FUNC_BTN_RETURN_PALACE) );

		// カウンターリセット
		MgrGVPlayer.KEYMAP_OFFICER.SetURScoutFlag(1);		// 未初期化でないとき

		// UR選択
		OpenURSelect();
		
		// Base.
		base.OnCreate();
	}

	/// <summary>
	/// 再構築(From別ウィンドウ)
	/// </summary>
	public override void Rebuild()
	{
		base.Rebuild();
		
		// Rebuild replaces the select window and return button, and recreates the footer, the
		// return button and the select window.
		MgrWnd.FindDestroyWithAnime(ID_WND_UR_SELECT, GetHideAnime());
		MgrWnd.FindDestroy(ID_BTN_RETURN_PALACE);
		// Only SELECT gets the return button back; views entered from other places stay without it
		// after a rebuild.
		if( m_eTransit == E_TRANSIT.SELECT )
		{
			InfoWnd rwInfo03 = new InfoWnd(ID_BTN_RETURN_PALACE, CalcButtonPositionX(0), 65, 0, 0, this);
			rwInfo03.PARAM = new GVWPComBtnFlex(E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes(E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN), GVWPComBtnFlex.E_SIZE.SP );
			GVWndComBtn rwBtn = GVWndComBtn.CreateFunc(rwInfo03);
			rwBtn.ExpandColSize(1.0f, 1.5f);							// 内容量を拡張して、細長く
		}

		// ====================
		// 	共通フッター作成
		// ====================
		MakeCommonFooter();


		// Runs after the footer is remade, because OpenURSelect looks up the footer window to
		// change its guide message.
		OpenURSelect();	
	}

	/// <summary>
	/// 要求サイズを返却
	/// </summary>
	public static int CalcWidth()
	{
		return 960;
	}

	/// <summary>
	/// 要求サイズを返却
	/// </summary>
	public static int CalcHeight()
	{
		return 600;
	}

	// *****************************************************************************
	//	Func : Button
	// *****************************************************************************
    /// <summary>
    /// 王宮にもどる処理
    /// </summary>
	protected bool FUNC_BTN_RETURN_PALACE(int _type, object _param)
	{
		if( _type == 0 )
		{
			// 破棄（自分自身で破棄指定してから遷移するまでのあいだにIDが解放されたらまずい)
			Destroy();

			// 遷移元で違う処理にわけたいと思いまする。
			if(MgrGVPlayer.KEYMAP_OFFICER.SCENE_BACK == S_INFO_KEYMAP_OFFICER.E_REQUEST_SCENE.PALACE)
			{
				// For PALACE and BAR, this records where the request screen returns to, sets the
				// flag and posts command 1 to this view's own ID. Any other SCENE_BACK skips all
				// of that but still moves to REQUEST.
				MgrGVPlayer.CACHE.REQUEST_TRANSIT = GVWndRequestView.E_TRANSIT.PALACE;

				MgrGVPlayer.KEYMAP_OFFICER.SetURScoutFlag(1);		// 未初期化でないとき
				PostCommand( ID, 1, _param );
			}
			else if( MgrGVPlayer.KEYMAP_OFFICER.SCENE_BACK == S_INFO_KEYMAP_OFFICER.E_REQUEST_SCENE.BAR )
			{
				MgrGVPlayer.CACHE.REQUEST_TRANSIT = GVWndRequestView.E_TRANSIT.BAR;

				MgrGVPlayer.KEYMAP_OFFICER.SetURScoutFlag(1);		// 未初期化でないとき
				PostCommand( ID, 1, _param );
			}
			// 遷移
			MgrScene.SetNext( (int)E_SYS_SCENE.REQUEST );
			return true;
		}
		return false;
	}

	// *****************************************************************************
	//	UR選択
	// *****************************************************************************
	/// <summary>
    /// UR選択
    /// </summary>
	protected void OpenURSelect()
	{
		int nW = GVWndKeyMapURSelect.CalcWidth();
		int nH = GVWndKeyMapURSelect.CalcHeight();
		// Placed at 51,114 with the view's show animation. Rebuild destroys it with the hide
		// animation before calling this again.
		InfoWnd rwInfo = new InfoWnd(ID_WND_UR_SELECT, X_WINDOW, Y_WINDOW, nW, nH, this);
		rwInfo.ANIME_TYPE	= GetShowAnime();
		MgrWnd.CreateWindow<GVWndKeyMapURSelect>(rwInfo);

		// スカウト説明をコマンド画面へ持っていく
		GVWndFooter rwWnd = MgrWnd.Find((int)E_USER_CTRL.WND_FOOTER) as GVWndFooter;
		// The footer is found through the shared E_USER_CTRL.WND_FOOTER ID, so it must already
		// exist when this runs.
		rwWnd.ChangeGuideMsg(MgrGVFix.GetMes(E_SYS_MES.Dispenser_MSG_URSCOUT_GUIDEMSG_001));				
	}
}
