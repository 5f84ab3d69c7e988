/*
 * Shows a modal with the result of opening a treasure box. OnCreate reads a GVCPTreasureResult
 * param and builds a two-column reward grid, two buttons and the title labels, then registers the
 * button handlers. The present button reserves the present command, then either changes scene to
 * the port or, on the main view, sends a present sync request. The reply callback refreshes the
 * player's presents and opens the present box. The close button closes the modal.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// [GV子] 宝箱開封結果
/// </summary>
public class GVChildTreasureResult : ChildBase
{
	/// <summary>
	/// These are instance field initializers, so each window instance takes fresh IDs from MgrWnd;
	/// the same IDs key the child windows and RegCommand.
	/// </summary>
	private int ID_BTN_MOVE_PRESENT	= MgrWnd.GetNewWindowID();		// ID プレゼントへ
	private int ID_BTN_CLOSE		= MgrWnd.GetNewWindowID();		// ID 閉じる
	private int ID_WND_GRID_LIST	= MgrWnd.GetNewWindowID();		// ID グリッドリスト
	private const int WIDTH			= 911;							// 幅
	private const int HEIGHT		= 430;							// 高さ
	/// <summary>
	/// Grid layout: MakeList pads the items up to 3 × DEF_COL and never uses fewer than DEF_ROW
	/// rows.
	/// </summary>
	private const int DEF_COL		= 2;							// 列数
	private const int DEF_ROW		= 3;							// 行数
	private const int WING_L_X		= 245;							// 羽(左)X
	private const int WING_R_X		= 539;							// 羽(右)X
	private const int WING_Y		= 20;							// 羽Y
	private const int WING_W		= 128;							// 羽の幅
	private const int WING_H		= 30;							// 羽の高さ
	private const int TITLE_X		= 381;							// タイトルX
	private const int TITLE_Y		= 12;							// タイトルY
	private const int BTN_Y			= 365;							// ボタンY
	private const int BTN_PRESENT_X	= 523;							// プレゼントボタンX
	private const int BTN_CLOSE_X	= 683;							// 閉じるボタンX
	private const int GRID_X		= 44;							// グリッドX
	private const int GRID_Y		= 70;							// グリッドY
	private const int TEXT_X		= 44;							// テキストX
	private const int TEXT_Y		= 8;							// テキストY
	private const int TEXT_2_Y		= 370;							// テキスト2Y
	
	/// <summary>
	/// コマンド
	/// </summary>
	public enum E_COM
	{
		INVALID					= 22,							// 無効
		CLOSE,													// 終了
	}
	
	
	/// <summary>
	///  コンストラクタ
	/// </summary>
	public GVChildTreasureResult()
	{
		
	}
	
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start()
	{
		base.Start();
	}
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update()
	{
		base.Update();
	}

	/// <summary>
	/// 生成時のイベント
	/// </summary>
	public override void OnCreate()
	{
		// With no param, only the base creation runs, so no grid, buttons, labels or commands are
		// made.
		GVCPTreasureResult	pParam		= this.GetParam<GVCPTreasureResult>();
		if( null == pParam ){
			base.OnCreate();
			return;
		}
		// リスト作成
		MakeList();
		// ボタン作成
		MakeButton();
		// パーツの生成
		MakeParts();

		// コマンド登録
		RegCommand( ID_BTN_MOVE_PRESENT, new CmdTable(FUNC_BTN_MOVE_PRESENT) );
		RegCommand( ID_BTN_CLOSE, new CmdTable(FUNC_BTN_CLOSE) );
		
		base.OnCreate();
	}

	/// <summary>
	/// 幅を返す
	/// </summary>
	public static int CalcWidth()
	{
		return( WIDTH );
	}
	/// <summary>
	/// 高さを返す
	/// </summary>
	public static int CalcHeight()
	{
		return( HEIGHT );
	}



#region PRIVATE

	/// <summary>
	/// リストの生成
	/// </summary>
	protected void MakeList()
	{
		GVCPTreasureResult	pParam		= this.GetParam<GVCPTreasureResult>();
		if( null == pParam ){
			return;
		}

		// This is the row count needed for two columns, but never fewer than three: 7 rewards give
		// ceil(3.5) = 4 rows, and 0 to 6 rewards give 3.
		int	nColMin	= DEF_ROW;
		int	nRowMax	= Mathf.CeilToInt( ( float )pParam.LIST.Count / ( float )DEF_COL );
		nRowMax		= ( nRowMax < 3 )? nColMin : nRowMax;

		List<GVSPItemTreasureResult>	arList	= new List<GVSPItemTreasureResult>();

		// 報酬の項目を作成
		for( int ii = 0; ii < pParam.LIST.Count; ii++ )
		{
			S_INFO_REWARD	rReward	= pParam.LIST[ ii ];

			GVSPItemTreasureResult pItemParam = new GVSPItemTreasureResult( ii,rReward );

			arList.Add( pItemParam );
		}

		// 表示枠に満たない分を空の項目で埋める
		for( int ii = arList.Count, iLimit = 3 * DEF_COL; ii < iLimit; ii++ )
		{
			// Padding items have a null reward and continue the index sequence. With 2 rewards,
			// indices 2 to 5 are blank, so all six visible cells exist; six or more rewards get no
			// padding.
			GVSPItemTreasureResult	pItemParam = new GVSPItemTreasureResult( ii,null );
			arList.Add( pItemParam );
		}


		// DEF_COL is passed as both the column count and the column max, and 3 as the shown rows,
		// so only the row total (nRowMax) can exceed what is shown.
		GVSPGridTreasureResult	pGridParam	= new GVSPGridTreasureResult( DEF_COL, DEF_COL, nColMin, nRowMax, arList );
		pGridParam.SetSliderBar( true );

		int	nX			= GRID_X;			// グリッドX
		int	nY			= GRID_Y;			// グリッドY
		// The width gains WndBase.SCR_W only when nRowMax exceeds DEF_ROW, that is, with more than
		// six rewards. The height call passes equal column values, so it is always exactly three
		// item heights.
		int	nW			= GVChildGridTreasureResult.CalcWidth( DEF_COL, DEF_ROW, nRowMax );
		int	nH			= GVChildGridTreasureResult.CalcHeight( DEF_ROW, DEF_COL, DEF_COL );
		MgrWnd.CreateWindow<GVChildGridTreasureResult>(new InfoWnd( ID_WND_GRID_LIST, nX, nY, nW, nH, this ){ PARAM = pGridParam, } );
	}

	/// <summary>
	/// ボタン作成
	/// </summary>
	protected void MakeButton()
	{
		// プレゼントへ
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_MOVE_PRESENT, BTN_PRESENT_X, BTN_Y, 0, 0, this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_PRESENT ) ),} );
		// 閉じる
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CLOSE, BTN_CLOSE_X, BTN_Y, 0, 0, this ){ PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_RETURN_HOME ) ), } );
	}

	/// <summary>
	/// パーツの生成
	/// </summary>
	protected void MakeParts()
	{

		// タイトル文字列
		string	strMes	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_RESULT );


		// タイトル
		InfoWndLbl		pLbl	= new InfoWndLbl( strMes, DefsCol.UI, TITLE_X, TITLE_Y, MgrSystem.FS_W30, this );
		// 羽
		IWIconSpr		pWingL	= new IWIconSpr( (int)E_SYS_ICON.GEN_WING_R, WING_L_X, WING_Y, WING_W, WING_H, this );
		IWIconSpr		pWingR	= new IWIconSpr( (int)E_SYS_ICON.GEN_WING_L, WING_R_X, WING_Y, WING_W, WING_H, this );
		MgrWnd.CreateSpr(pWingL);
		MgrWnd.CreateSpr(pWingR);
		MgrWnd.CreateLbl(pLbl);

		// プレゼント案内の文字列
		string	strMes2	= MgrGVFix.GetMes( E_SYS_MES.SeaSearch_MSG_SEASEARCH_TREASURE_UNLOCK_PRESENT_INFO );
		InfoWndLbl		pLbl2	= new InfoWndLbl( strMes2, DefsCol.UI_RED, TEXT_X, TEXT_2_Y, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl(pLbl2);
	}
	/// <summary>
	/// ボタン処理：プレゼントへ
	/// </summary>
	protected bool FUNC_BTN_MOVE_PRESENT( int _type, object _param )
	{
		// Only _type 0 is handled and returns true; any other type returns false. The close
		// handler follows the same convention.
		if( _type == 0 )
		{
			// プレゼント表示を予約
			MgrGVApp.ReserveCom( E_COM_RESERVE.PRESENT );

			// メインビューでなければシーンを移動
			if( !MgrGVApp.GetView().IsMainView() )
			{
				// Off the main view, only the scene change happens here; on the main view the
				// present sync starts at once.
				MgrScene.SetNext( (int)E_SYS_SCENE.PORT );
			}
			else
			{
				OpenPresent();
			}
			return( true );
		}
		return( false );
	}
	/// <summary>
	/// ボタン処理：閉じる
	/// </summary>
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == 0 )
		{
			// モーダルを閉じる
			MgrWnd.CloseModal( true );
			return( true );
		}
		return( false );
	}

	/// <summary>
	/// プレゼントデータの同期を要求
	/// </summary>
	protected void OpenPresent()
	{
		GVWndViewBase	pView	= MgrGVApp.GetView();

		// ビューがなければ何もしない
		if( null == pView )
		{
			return;
		}
		// プレゼント画面
		WndBase	 pWnd	= MgrWnd.Find( 24 );
		if( null != pWnd )
		{
			// 表示中なら何もしない
			if( pWnd.IsShow() )
			{
				return;
			}
			// 非表示なら破棄
			MgrWnd.FindDestroy( 24 );
		}

		
		// 港のパーツを隠す
		pView.HidePortParts();

		// The callback is registered before sending so that the PRESENT_SYNC reply reaches
		// CB_PRESENT_READY_S.
		MgrGVProtcol.RegCallBack( E_PROTO.PRESENT_SYNC, CB_PRESENT_READY_S, null);
		MgrGVProtcol.Send( E_PROTO.PRESENT_SYNC, new JSONPack());
	}

	/// <summary>
	/// プレゼント同期の受信(プレゼント画面を開く)
	/// </summary>
	protected bool CB_PRESENT_READY_S( E_PROTO _proto, object _param )
	{
		GVWndViewBase pView =MgrGVApp.GetView();
		if( null == pView )
		{
			return(true);
		}
		S_RECV_PRESENT_SYNC_DATA	recv = _param as S_RECV_PRESENT_SYNC_DATA;
		
		// The player's present list and count are refreshed from the reply before the window that
		// shows them is created.
		MgrGVPlayer.PRESENT_LIST.Init( recv.GET_PRESENT() );
		MgrGVPlayer.STATUS.SetPresentNum( recv.PRESENT_ID.Length );

		// ピックアップ画面を破棄
		MgrWnd.FindDestroy( 16 );

		GVWndViewBase.CreateFooter(GVWndViewBase.E_VIEW_TYPE.MENU, (WndBase)null);
		// プレゼント画面を開く
		int nX = 0;
		int nY = 26;
		// Its param flag is true only when the reply's DEL_COUNT is positive.
		MgrWnd.CreateWindow<GVWndPresentBox>(new InfoWndC( 24, nX, nY,  GVWndPresentBox.CalcWidth(), GVWndPresentBox.CalcHeight(), pView )
		{
			ANIME_TYPE = InfoWnd.E_OPEN_ANIME.EXPAND,
			PARAM = new GVWPPresentBox( GVWndPresentBox.E_MAKE_FROM.PLAYER_STATUS, recv.DEL_COUNT>0 ),
		} );

		return(true);
	}
	
#endregion // PRIVATE

}
