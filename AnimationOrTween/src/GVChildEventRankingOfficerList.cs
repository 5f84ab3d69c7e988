using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// <para>武将獲得一覧アイテム</para>
/// <para>イベントランキング報酬武将一覧子ウィンドウ.</para>
/// </summary>
public class GVChildEventRankingOfficerList : ChildBase
{
	private const int MAX_S_ROW = 2;	// 基本的に2行固定
	private const int MAX_S_COL = 2;	// 基本的に2列固定
	private const int MAX_P_ROW = 4;	// 基本的に4行固定
	private const int MAX_P_COL = 2;	// 基本的に2列固定
	private const int X_CAUTION = 0;
	private const int Y_CAUTION = -30;
	

	//----------
	// コマンド用ID(ウィンドウ作成毎に変更)
	//----------
	private int	ID_BTN_CLOSE	= MgrWnd.GetNewWindowID();
	private int	ID_CHILD_GRID	= MgrWnd.GetNewWindowID();	// 横スクロールリスト
	private int	ID_WND_DETAIL	= MgrWnd.GetNewWindowID();	// カード詳細
	private int	FONT_SIZE		= MgrSystem.FS_W20;

	/// <summary>
	/// <para>コンストラクタ.</para>
	/// </summary>
	public GVChildEventRankingOfficerList()
	{
	}


	/// <summary>
	/// <para>開始処理.</para>
	/// </summary>
	public void Start()
	{
		// 基本処理
		base.Start();

		// 処理無し
	}


	/// <summary>
	/// <para>更新処理.</para>
	/// </summary>
	public void Update()
	{
		// 基本処理
		base.Update();

		// 処理無し
	}


	/// <summary>
	/// <para>ウィンドウ生成時処理.</para>
	/// </summary>
	public override void OnCreate()
	{
		//--------------------------------
		//部分パーツ作成
		//--------------------------------
		MakeParts();

		//イベント登録
		RegCommand( ID_CHILD_GRID, new CmdTable( this.FUNC_BTN_GRID ) );
		RegCommand( ID_BTN_CLOSE, new CmdTable( this.FUNC_CLOSE ) );

		// 基本処理
		base.OnCreate();
	}



	/// <summary>
	/// <para>ウィンドウの幅を計算する.</para>
	/// </summary>
	/// <returns>幅</returns>
	public static int CalcWidth()
	{
		return 920;
	}


	/// <summary>
	/// <para>ウィンドウの高さを計算する.</para>
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight()
	{
		return 480;
	}


	/// <summary>
	/// <para>部分パーツ作成.</para>
	/// </summary>
	protected void MakeParts()
	{
		S_INFO_EVENT info_event = INIT_INFO.PARAM as S_INFO_EVENT;

		//--------------------------------
		//表示用武将リスト
		//--------------------------------
		List<GVSPItemOfficer> itemofficerlist = new List<GVSPItemOfficer>();
		int eventid = info_event.EVENT_ID;
		List<S_FIX_EVENT_RANKING_REWARD> rankingrewardlist = new List<S_FIX_EVENT_RANKING_REWARD>();
		MgrGVFix.GetArrayEventRankingReward().GetEventArray( eventid, ref rankingrewardlist );
		int param_scf = 2056;
		HashSet<int> charaids = new HashSet<int>();
		foreach (S_FIX_EVENT_RANKING_REWARD entry in rankingrewardlist)
		{
			for( int j = 0; j < entry.REWARD_TYPE.Length; j++ )
			{
				// Reward type 2 is the only type turned into a list item; every other type is
				// skipped.
				if( entry.REWARD_TYPE[ j ] != 2 )continue;	//カード以外は除外

				S_FIX_CARD cardfix = MgrGVFix.FindDataCard( entry.REWARD_ID[ j ] );

				// Reward ids with no card master data are skipped rather than shown blank.
				if( cardfix == null )continue;

				GVSPItemOfficer item = new GVSPItemOfficer( param_scf );
				// Ranking rewards are shown at the card's maximum level ignoring breaks, unlike
				// the killer card list which uses level 1.
				item.SetRewardData( entry.REWARD_ID[ j ], (int)( cardfix.GetMaxLevelIgnoreBreak() ) );
				// Duplicates across all ranking tiers collapse by character id, so a card awarded
				// at several ranks appears once, with the first tier's entry.
				if( charaids.Add( item.CHARA_ID ) == false )continue;
				itemofficerlist.Add( item );
			}
		}

		//リストの行数
		int iItemListNum = Mathf.CeilToInt( itemofficerlist.Count / 2f );

		//リストのサイズ
		int iGridWidth  = GVChildGridOfficer.CalcWidth( MAX_P_COL, MAX_S_ROW, iItemListNum, param_scf );
		// Height always fits 2 visible rows; only the width depends on how many items exist.
		int iGridHeight = GVChildGridOfficer.CalcHeight( MAX_P_COL, MAX_S_ROW, 2, param_scf );

		//ウィンドウ
		GVSPGridOfficer sp_officer_grid = new GVSPGridOfficer( MAX_S_COL, MAX_S_ROW, 2, iItemListNum, param_scf, itemofficerlist );
		InfoWnd grid = new InfoWndC( ID_CHILD_GRID, 0, 0, iGridWidth, iGridHeight, this );
		grid.PARAM = sp_officer_grid;
		GVChildGridOfficer child_grid = MgrWnd.CreateWindow<GVChildGridOfficer>( grid );
		//--------------------------------
		//注意
		//--------------------------------
		InfoWndLbl label_alert = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Info_MSG_ALERT_OFFICER_EVENT ), DefsCol.UI_RED, X_CAUTION, Y_CAUTION, FONT_SIZE, child_grid );
		MgrWnd.CreateLbl( label_alert );
		//--------------------------------
		//閉じるボタン
		//--------------------------------
		int iBtnX = GVWndComBtn.ComX( CalcWidth(), 7 );
		int iBtnY = GVWndComBtn.ComY( CalcHeight() );
		InfoWnd btn_close = new InfoWnd( ID_BTN_CLOSE, iBtnX, iBtnY, 0, 0, this );
		btn_close.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_DB_CLOSE ) );
		GVWndComBtn.CreateFunc( btn_close );
	}

	//------------------
	//以下、コマンド
	//------------------

	
	/// <summary>
	/// <para>ウィンドウを削除.</para>
	/// </summary>
	/// <param name="_type">コマンドタイプ</param>
	/// <param name="_param">引数</param>
	/// <returns>正常ならtrue</returns>
	protected bool FUNC_CLOSE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{//コマンドタイプによる振り分け
			//ウィンドウの削除
			Destroy();
			// Releases the window manager lock once the window is destroyed.
			MgrWnd.LockDel();
			return true;
		}

		return false;
	}


	/// <summary>
	/// <para>グリッド</para>
	/// <para>詳細表示.</para>
	/// </summary>
	/// <param name="_type">コマンドタイプ</param>
	/// <param name="_param">引数</param>
	/// <returns>正常ならtrue</returns>
	protected bool FUNC_BTN_GRID( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{//コマンドタイプによる振り分け
			//詳細表示
			int selectcharaid = (int)_param;

			int funcid = 268959744;
			int x = 130;
			int y = 69;
			int w = GVChildOfficerDetail.CalcWidth();
			int h = GVChildOfficerDetail.CalcHeight();
			InfoWnd wnd = new InfoWnd( ID_WND_DETAIL, x, y, w, h, this );
			GVCPOfficerDetail param  = new GVCPOfficerDetail( funcid );

			//カード情報を仮生成
			S_INFO_CARD tmpinfo = new S_INFO_CARD();
			// A placeholder card is built from the selected character id with uid 1 and level 1
			// just to feed the detail view.
			tmpinfo.SetDataFromFix( new S_INFO_UID( 1 ), selectcharaid, 1 ); 
			param.SetCardData( tmpinfo );
			wnd.PARAM = param;
			//サブUIのサイズ
			wnd.PARAM_SUBUI = new WndParamSubUI( 0, 0, 960, 600, null );	//エフェクトを入れるため960*600あるサイズが基本

			//カード詳細表示
			MgrWnd.CreateModal<GVChildOfficerDetail>( wnd );

			return true;
		}

		return false;
	}
}
