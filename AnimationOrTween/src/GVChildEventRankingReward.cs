using System.Collections.Generic;

/// <summary>
/// <para>ランキング報酬子ウィンドウ.</para>
/// </summary>
public class GVChildEventRankingReward : WndBase
{
	//タイトル
	private int FONT_SIZE_TITLE = MgrSystem.FS_W26;
	//説明テキスト
	private int Y_RULE = 72;

	//線
	private int X_LINE = 59;
	private int Y_LINE = 152;
	private int W_LINE = 480;

	//リスト
	private int X_LIST = 179;
	private int Y_LIST = 172;

	//確認
	private int X_BTN = 220;
	private int Y_BTN = 312;
	private int W_BTN = 165;
	private int H_BTN = 48;

	//---
	// コマンド用ID(ウィンドウ作成毎に変更)
	//---
	private int ID_BTN_CONFIRM		= MgrWnd.GetNewWindowID();

	/// <summary>
	/// <para>コンストラクタ.</para>
	/// </summary>
	public GVChildEventRankingReward() 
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
		GVCPEventRankingReward cp = GetParam<GVCPEventRankingReward>();

		int reward_id = cp.REWARD_ID;

		int myrank = 0;

		// REWARD shows the personal total rank; any other action shows the guild rank.
		if( cp.ACTION == E_EVENT_ACTION.REWARD )
		{
			//個人総合順位
			S_FIX_EVENT_RANKING_REWARD rewardrank = MgrGVFix.FindDataEventRankingReward( reward_id );

			int nEventID = rewardrank.EVENT_ID;

			// If the player has no matching event entry, myrank stays 0 and the text is built with
			// 0.
			S_INFO_EVENT rEvent = MgrGVPlayer.EVENT_LIST.LIST.Find( ( ev ) => ( ev.EVENT_ID == nEventID ) );

			if( rEvent != null )
			{
				myrank = rEvent.RANK_TOTAL;
			}
		}
		else
		{
			//ギルド順位
			myrank = MgrGVPlayer.EVENT_LIST.GUILDRANK_MYRANK;
		}

		//左の装飾
		IWIconSpr ornament1 = new IWIconSpr( 58, 58, 19, this );
		IWIconSpr ornament2 = new IWIconSpr( 59, 412, 19, this);
		MgrWnd.CreateSpr( ornament1 );
		MgrWnd.CreateSpr( ornament2 );

		//タイトル
		InfoWndLbl info = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANKING_REWARD ), DefsCol.UI, CalcWidth() / 2, 17, FONT_SIZE_TITLE, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
		WndLbl.CreateFunc( info );

		//説明を作る
		InfoWndLbl ruleTxt = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_RANKRESULT_RANKIN, myrank ), DefsCol.UI, CalcWidth() / 2, Y_RULE, MgrSystem.FS_W16, this );
		ruleTxt.PARAM = new GVWPTextArea( 24, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
		GVWndTextArea.CreateFunc(ruleTxt);

		//区切線
		InfoWnd line = new InfoWnd( X_LINE, Y_LINE, W_LINE, 10, this );
		GVWndHLine.CreateFunc( line );

		//リスト
		List<InfoWndLbl> list_rewardlabel = new List<InfoWndLbl>();
		InfoWndLbl header = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_GENERAL_RANKING_REWARD ), DefsCol.UI, MgrSystem.FS_W16, this );
		list_rewardlabel.Add( header );

		// Exactly three reward slots are read, so both reward arrays must hold at least three
		// entries or indexing throws.
		for( int i = 0; i < 3; i++ )
		{
			//報酬内容
			string rewardname = string.Empty;

			if( cp.ACTION == E_EVENT_ACTION.REWARD )
			{
				//個人総合順位
				S_FIX_EVENT_RANKING_REWARD personalrank = MgrGVFix.FindDataEventRankingReward( reward_id );
				
				rewardname = DefsReward.GetRewardNameWithNum( personalrank.REWARD_TYPE[ i ], personalrank.REWARD_ID[ i ], personalrank.REWARD_NUM[ i ], false );
			}
			else
			{
				//ギルド順位
				S_FIX_EVENT_GUILD_RANKING_REWARD guildrank = MgrGVFix.FindDataEventGuildRankingReward( reward_id );
				
				rewardname = DefsReward.GetRewardNameWithNum( guildrank.REWARD_TYPE[ i ], guildrank.REWARD_ID[ i ], guildrank.REWARD_NUM[ i ], false );
			}

			InfoWndLbl labelreward = new InfoWndLbl( rewardname, DefsCol.UI, MgrSystem.FS_W16, this );
			list_rewardlabel.Add( labelreward );
		}

		WndSizer sizer = new WndSizer();
		sizer.BeginVertical();
		for( int i = 0; i < list_rewardlabel.Count; i++ )
		{
			sizer.Insert( WndLbl.CreateFunc, list_rewardlabel[ i ] );
			// A 5-unit gap follows the header and a 2-unit gap follows each reward line.
			if( i == 0 )
			{
				sizer.InsertVBlank( 5 );
			}
			else
			{
				sizer.InsertVBlank( 2 );
			}
		}
		sizer.EndVertical();
		sizer.Create( X_LIST, Y_LIST );

		//確認ボタン
		InfoWnd infoBtn = new InfoWnd( ID_BTN_CONFIRM, X_BTN, Y_BTN, W_BTN, H_BTN, this );
		infoBtn.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_SQU, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_CONFIRM ) );
		GVWndComBtn.CreateFunc( infoBtn );

		RegCommand( ID_BTN_CONFIRM, new CmdTable( FUNC_CONFIRM ) );

		// 基本処理
		base.OnCreate();
	}

	public static int CalcWidth()
	{
		return 601;
	}
	public static int CalcHeight()
	{
		return 378;
	}

	//---
	//ここからコマンド
	//---
	/// <summary>
	/// <para>確認.</para>
	/// </summary>
	/// <param name="_type">コマンドタイプ</param>
	/// <param name="_param">引数</param>
	/// <returns>正常ならtrue</returns>
	protected bool FUNC_CONFIRM( int _type, object _param )
	{
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:	//押された
			// The modal is closed before this window is destroyed.
			MgrWnd.CloseModal( true );
			Destroy();
			return true;
		}

		return false;
	}
}
