/*
 * Shows a modal window with one labelled button per byte in the param's BUILD_LIST, laid out in a
 * grid, plus a close button. Pressing a build button registers CB_BUILD_S for VILLAGE_BUILD, then
 * sends the param's INDEX with the chosen byte. The reply handler reloads the player's system and
 * village data, redraws the village and closes the window. Registering the callback before Send
 * means a handler is already set when the reply arrives.
 */
using UnityEngine;

// 村の建築ウィンドウ（区画に建てる建物を選ぶ。PARAM は GVWPVillageBuild）
public class GVWndVillageBuild : WndBase
{
	//===============================
	// メンバ変数
	//===============================
	private const int	X_BTN		= 30;
	private const int	Y_BTN		= 30;
	private const int	W_BTN		= 120;
	private const int	H_BTN		= 60;
	private const int	NUM_COL		= 3;	// 横に並べる数

	private int ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();	// 閉じる

	//===============================
	// メンバ関数
	//===============================
	// コンストラクタ
	public GVWndVillageBuild() : base()
	{
	}

	// 初期化
	public void Start()
	{
		base.Start();
	}

	// 更新
	public void Update()
	{
		base.Update();
	}

	// オブジェクトが生成された
	public override void OnCreate()
	{
		GVWPVillageBuild	rParam	= GetParam<GVWPVillageBuild>();
		// A missing param or list gives an empty array, so only the close button is shown.
		byte[]				arList	= ( rParam != null && rParam.BUILD_LIST != null ) ? rParam.BUILD_LIST : new byte[0];

		// 建てられる建物ごとのボタン（ラベルは建物の種類）
		for( int i = 0; i < arList.Length; i++ )
		{
			int		nID		= MgrWnd.GetNewWindowID();
			// nBuild is declared inside the loop, so each lambda captures its own building byte
			// rather than the shared loop counter.
			byte	nBuild	= arList[i];
			// Buttons fill rows of NUM_COL with a 10-pixel gap; for index 4 that is column 1, row
			// 1, so x = 30 + 130 = 160 and y = 30 + 70 = 100.
			int		x		= X_BTN + ( i % NUM_COL ) * ( W_BTN + 10 );
			int		y		= Y_BTN + ( i / NUM_COL ) * ( H_BTN + 10 );
			MgrWnd.CreateLblBtn( new InfoWndLblBtn( nID, nBuild.ToString(), DefsCol.UI, x, y, W_BTN, H_BTN, this ) );
			RegCommand( nID, ( _type, _param ) => FUNC_BTN_BUILD( _type, nBuild ) );
		}

		// 閉じる
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CLOSE, CalcWidth() / 2 - 165 / 2, CalcHeight() - 70, 0, 0, this ) {
			PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE ) )
		} );
		// The close button is centred with integer division: 440 / 2 - 165 / 2 = 220 - 82 = 138.
		RegCommand( ID_BTN_CLOSE, FUNC_BTN_CLOSE );

		base.OnCreate();
	}

	//---------------------------------------------
	// ウィンドウのサイズを計算する
	//---------------------------------------------
	public static int CalcWidth()
	{
		return 440;
	}

	public static int CalcHeight()
	{
		return 300;
	}

	//===============================
	// コマンド
	//===============================
	// 建物を選んだ：建築を送る
	protected bool FUNC_BTN_BUILD( int _type, byte nBuildID )
	{
		// Events other than COMMAND return false and send nothing.
		if( _type != (int)E_COMMAND_TYPE.COMMAND )
		{
			return false;
		}
		GVWPVillageBuild	rParam	= GetParam<GVWPVillageBuild>();

		MgrGVProtcol.RegCallBack( E_PROTO.VILLAGE_BUILD, CB_BUILD_S, null );
		S_SEND_VILLAGE_BUILD_DATA	data	= new S_SEND_VILLAGE_BUILD_DATA();
		data.INDEX		= rParam.INDEX;
		data.BUILD_ID	= nBuildID;
		MgrGVProtcol.Send( E_PROTO.VILLAGE_BUILD, data );
		return true;
	}

	// 閉じる
	protected bool FUNC_BTN_CLOSE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			MgrWnd.CloseModal( true );
			return true;
		}
		return false;
	}

	//-----------------------
	//通信処理
	//-----------------------
	protected bool CB_BUILD_S( E_PROTO eProto, System.Object rParam )
	{
		S_RECV_VILLAGE_BUILD_DATA	cData	= rParam as S_RECV_VILLAGE_BUILD_DATA;

		//情報更新
		MgrGVPlayer.SYSTEM.Init( cData.GET_SYSTEM() );
		// The player data is refreshed before the redraw, so the village is drawn with the new
		// building.
		MgrGVPlayer.VILLAGE.Init( cData.GET_VILLAGE() );

		//村を描き直して閉じる
		MgrGVVillage.Draw();
		MgrWnd.CloseModal( true );
		return true;
	}
}
