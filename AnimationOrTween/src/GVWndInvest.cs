/*
 * Drives the port investment screen through a cycle of child windows. OnCreate builds the top
 * page: an NPC portrait, a talk frame whose text comes from ConditionCheck, and the investment
 * info child. It also registers the child commands and the INVEST_READY callbacks. Pressing the
 * info child's button checks stamina and event restrictions, then asks yes/no. Yes sends
 * INVEST_READY. On success the top page is cleared, window input is locked and the game table
 * slides in. The table's command unlocks input, removes the table and slides in a result modal.
 * Its OK either plays queued event scenarios and rebuilds the top page afterwards, or rebuilds it
 * at once. m_bInvestDisable carries the ConditionCheck result between these steps.
 */
using UnityEngine;

/// <summary>
/// 投資用ウィンドウ
/// </summary>
public class GVWndInvest : WndBase {

	private const int X_NPC = 112;
	private const int X_MSG = 150;
	private const int W_MSG = 324;
	private const int H_MSG = 80;

	/// <summary>投資条件を満たさないと「決定」が押せない</summary>
	private bool m_bInvestDisable = false;

	// 生成用
	private int ID_WND_NPC = MgrWnd.GetNewWindowID();	// NPC
	/// <summary>
	/// Child IDs are taken at construction. Each handler finds or destroys its child by these IDs,
	/// so a child created under one ID is reached only through it.
	/// </summary>
	private int ID_WND_TALK = MgrWnd.GetNewWindowID();	// トーク枠
	private int ID_WND_INVEST_INFO = MgrWnd.GetNewWindowID();	// 投資プレゼンテーション
	private int ID_WND_INVEST_RESULT = MgrWnd.GetNewWindowID();	// 投資結果ビュー
	private int ID_WND_GAME_TABLE = MgrWnd.GetNewWindowID();	// 投資ゲーム台
	private int ID_LBL_NAME = MgrWnd.GetNewWindowID();	// 名前
	private int ID_LBL_TEXT = MgrWnd.GetNewWindowID();	// 本文

	/// <summary>
	/// 生成
	/// </summary>
	/// <returns>結果</returns>
	public GVWndInvest()
	{
	}

	/// <summary>
	/// 開始時関数
	/// </summary>
	public void Start()
	{
		base.Start();

	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	public void Update()
	{
		base.Update();

	}

	public override void Rebuild()
	{
		base.Rebuild();
	}

	/// <summary>
	/// 生成
	/// </summary>
	public override void OnCreate()
	{
		// Here the base creation runs before any children are built, unlike the name-input
		// windows.
		base.OnCreate ();

		MakeTopPage();

		// メッセージ更新
		UpdateGuideMsg();

		// コマンド登録
		RegCommand( ID_WND_INVEST_INFO, new WndBase.CmdTable( FUNC_WND_INVEST_INFO ) );
		RegCommand( ID_WND_INVEST_RESULT, new WndBase.CmdTable( FUNC_WND_INVEST_RESULT ) );
		RegCommand( ID_WND_GAME_TABLE, new WndBase.CmdTable( FUNC_GAME_TABLE_CB ) );
		
		// The success callback drives the move from the top page to the game table.
		MgrGVProtcol.RegCallBack( E_PROTO.INVEST_READY, CB_INVEST_READY_S, CB_INVEST_READY_F );
	}

	/// <summary>
	/// 突撃に使うスタミナが増減したとき用。
	/// </summary>
	public void RefreshByVitalCharge()
	{
		// This runs only while the top-page info child exists. It recomputes ConditionCheck,
		// discards the reason text, and updates both the stored flag and the child's button state
		// together.
		GVChildInvestInfo child_invest_info = MgrWnd.Find( ID_WND_INVEST_INFO ) as GVChildInvestInfo;
		if( null != child_invest_info )
		{
			string reason = string.Empty;
			bool is_enable_invest_btn = ConditionCheck( ref reason );
			m_bInvestDisable = !is_enable_invest_btn;
			child_invest_info.SetEnableInvestBtn( is_enable_invest_btn );
		}
	}

	/// <summary>
	/// 幅計算
	/// </summary>
	/// <returns>幅</returns>
	public static int CalcWidth()
	{
		return 960;
	}

	/// <summary>
	/// 高さ計算
	/// </summary>
	/// <returns>高さ</returns>
	public static int CalcHeight()
	{
		return 488;
	}
		
	/// <summary>
	/// 投資実行条件のチェック
	/// </summary>
	/// <param name="strMsg">投資実行できない理由のメッセージ</param>
	public static bool ConditionCheck( ref string strMsg )
	{
		// 現在位置のIDを取得
		int point_id = MgrGVRecv.GetTradeMarket().PORT_ID;
		// ポイント情報を取得
		S_INFO_POINT_BASE point = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint( point_id );

		//イベント航海中は都市Lv40以上でも投資できるように　一律40にする
		if(!MgrGVPlayer.EVENT_LIST.IsTradeEvent () && point.CITY_LV >= 40)
		{
			// 友好国マークをチェック
			bool bFriendNation = false;
			// フォルテ水域かどうか
			if( point.ALLIANCE_PORT == MgrGVPlayer.KINGDOM.ID )
			{
				// A port allied to the player's kingdom counts as friendly.
				bFriendNation = true;
			}

			if( bFriendNation == false )
			{
				// If the port is not allied, a port whose fixed data has a NATION_ID above 0 also
				// counts as friendly.
				S_FIX_POINT_BASE base_point = MgrGVFix.FindDataPointBase( point.POINT_ID );
				if( base_point != null && base_point.NATION_ID > 0 )
				{
					bFriendNation = true;
				}
			}

			// 友好国持ってる場合はマックス、持ってない場合は
			if( bFriendNation == true )
			{
				// At city level 40 or above outside a trade event, a friendly port blocks
				// investment with the max-level message.
				strMsg = MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_INVEST_CITY_LEVEL_MAX );
				return false;
			}
			else
			{
				// A non-friendly port at level 40 or above only sets the message. Evaluation
				// continues, so if the money check passes, the method returns true and this
				// message becomes the talk text.
				strMsg = MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_INVEST_CITY_LEVEL_MAX_NO_ALLY );
			}
		}

		// 一定以上の投資費用を持っていない場合
		if( MgrGVPlayer.STATUS.SILVER < CalculateMinCost( point.CITY_LV ) )
		{
			// Example: at city level 25, the minimum cost is 50000. With 30000 silver the method
			// returns false and the message carries "50000".
			strMsg = MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_INVEST_CANNOT_MONEY_SHORT, CalculateMinCost( point.CITY_LV ).ToString() );
			return false;
		}

		// スタミナが足りない場合
		int vital = CalcNeedVital( point.CITY_LV );
		if( GVWndPlayerStatus.GetPlayerStatusCurVital() < vital )
		{
			strMsg = MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_INVEST_CANNOT_STAMINA_SHORT);
		}

		// 以上をくぐり抜ければ投資可能
		return true;
	}

	/// <summary>
	/// 投資必要最低投資金を計算する
	/// </summary>
	/// <param name="city_lv">都市Lv</param>
	public static int CalculateMinCost( int city_lv )
	{
		// Levels map by strict upper bounds. Levels 0 to 9 cost 5000, 10 to 19 cost 10000, 20 to
		// 29 cost 50000, and 30 and above cost 100000. For example, level 10 costs 10000.
		int cost = 0;
		if( city_lv < 10 )
		{
			cost = 5000;
		}
		else if( city_lv < 20 )
		{
			cost = 10000;
		}
		else if( city_lv < 30 )
		{
			cost = 50000;
		}
		else
		{
			cost = 100000;
		}
		return cost;
	}

	/// <summary>
	/// 突撃に必要な最低スタミナ量を元々の突撃都市Lvから決める
	/// </summary>
	/// <param name="nCityLv">都市Lv</param>
	/// <returns>突撃に必要なスタミナ量</returns>
	public static int CalcNeedVital( int nCityLv )
	{
		// Outside a trade event, the city level is ignored and the requirement is always 5.
		if( !MgrGVPlayer.EVENT_LIST.IsTradeEvent() )
		{
			return 5;
		}

		// Inside a trade event the bounds are inclusive, unlike the cost table. Level 10 needs 3,
		// 11 to 20 need 5, 21 to 30 need 6, and anything higher needs 8.
		if( nCityLv <= 10 )
		{
			return 3;
		}
		else if( nCityLv <= 20 )
		{
			return 5;
		}
		else if( nCityLv <= 30 )
		{
			return 6;
		}
		else
		{
			return 8;
		}
	}

	/// <summary>
	/// チャットの入力が終了したときに呼び出すコールバック
	/// </summary>
	/// <param name="_chat">タイプ</param>
	/// <param name="_menu_id">定型文の選択肢</param>
	public void FUNC_CHAT_CALLBACK( E_CHAT_TYPE _chat, int _menu_id )
	{
		// Only FREE_TALK is acted on. It is forwarded to whichever of the top-page info child and
		// the result child currently exist, possibly both.
		switch( _chat )
		{
		case E_CHAT_TYPE.FREE_TALK:		// 個別メッセージ
			// 一番最初のやつ
			GVChildInvestInfo child_info = MgrWnd.Find( ID_WND_INVEST_INFO ) as GVChildInvestInfo;
			if( child_info != null )
			{
				child_info.FUNC_CHAT_CALLBACK( _chat, _menu_id );
			}
			
			// 結果が表示されているやつ
			GVChildInvestInfo child_info_result = MgrWnd.Find( ID_WND_INVEST_RESULT ) as GVChildInvestInfo;
			if( child_info_result != null )
			{
				child_info_result.FUNC_CHAT_CALLBACK( _chat, _menu_id );
			}
			break;
		}
	}

	//*********************************************************************
	// プライベート
	//*********************************************************************
	/// <summary>
	/// 最上部プレゼンテーションを生成
	/// </summary>
	protected void MakeTopPage() 
	{
		// 説明ウィンドウ生成
		string szMes = MgrGVFix.GetMes (E_SYS_MES.Others_MSG_OTHERS_DECIDE_INVESTMENT);
		// szMes starts as the default prompt. ConditionCheck overwrites it on failure and in the
		// high-level branch, so the talk text shows either the prompt or the reason. This only
		// ever sets the flag to true; RefreshByVitalCharge is the method that clears it.
		if (!ConditionCheck (ref szMes)) 
		{
			m_bInvestDisable = true;
		}
		
		MakeTalk(szMes);

		// The info child's width depends on whether a trade event is running.
		int nW = GVChildInvestInfo.CalcWidth( MgrGVPlayer.EVENT_LIST.IsTradeEvent() );
		int nH = GVChildInvestInfo.CalcHeight();
		int nX = 454;
		int nY = 12;
		InfoWnd infoInvestInfo = new InfoWnd( ID_WND_INVEST_INFO, nX, nY, nW, nH, this );
		infoInvestInfo.ANIME_TYPE = InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA;
		MgrWnd.CreateWindow<GVChildInvestInfo>( infoInvestInfo );
	}

	protected void MakeTalk( string strMes )
	{
		//--------------------------------
		// トーク部分用のNPC
		//--------------------------------
		int nNPCID = 2006;
		// The default NPC is kept when the fleet's point is unknown or no region check matches.
		// The checks run in order, and the first match wins.
		S_FIX_POINT point = MgrGVFix.FindDataPoint( MgrGVPlayer.FLEET.POINT_ID );
		if( point != null )
		{
			if( point.IsIslam() )
			{
				nNPCID = 2022;
			}
			else if( point.IsIndia() )
			{
				nNPCID = 2033;
			}
			else if( point.IsChina() )
			{
				nNPCID = 2057;
			}
			else if( point.IsTaiwan() )
			{
				nNPCID = 2060;
			}
			else if( point.IsKorea() )
			{
				nNPCID = 2064;
			}
			else if( point.IsJapan() )
			{
				nNPCID = 2066;
			}
		}
		
		S_FIX_NPC npc_data = MgrGVFix.FindDataNPC( nNPCID );
		// Without NPC data, the method returns before creating the portrait, the talk frame or
		// either label, so the condition message is not shown.
		if( npc_data == null )	return;

		int npc_image_id = npc_data.IMAGE_ID;
		int nNPC_X = X_NPC;
		int nNPC_Y = -5;
		MgrWnd.CreateSpr( new IWOfficerB( ID_WND_NPC, npc_image_id, nNPC_X, nNPC_Y, this ) );

		//--------------------------------
		// トーク部分
		//--------------------------------
		InfoWnd infoTalk = new InfoWnd( ID_WND_TALK, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_MSG, 264, 358, 473, 125, this );
		infoTalk.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		int nFront = MgrWnd.Inst.FindFrontLayer();
		// Placing the frame one layer above the current front layer makes the talk frame draw
		// above the windows already shown.
		infoTalk.Z = nFront + 1;
		WndBase talk = MgrWnd.CreateWindow<WndBase>( infoTalk );
		
		//名前
		string szName = npc_data.NAME;
		// The name and text labels are parented to the talk frame, not to this window, so they
		// follow the frame.
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_NAME, szName, DefsCol.MSG_NAME, 10, 10, MgrSystem.FS_W16, talk ) );

		//説明
		MgrWnd.CreateLbl( new InfoWndLbl( ID_LBL_TEXT, strMes, DefsCol.UI, 34, 34, MgrSystem.FS_W16, talk ){PIVOT = MgrWnd.E_INNER_PIVOT.TOPLEFT} );
	}

	/// <summary>
	/// 最上部プレゼンテーションを削除
	/// </summary>
	protected void ClearTopPage()
	{
		// Removes exactly the three windows MakeTopPage creates, each with its closing animation.
		MgrWnd.FindDestroyWithAnime (ID_WND_NPC);
		MgrWnd.FindDestroyWithAnime (ID_WND_TALK);
		MgrWnd.FindDestroyWithAnime (ID_WND_INVEST_INFO);
	}

	/// <summary>メッセージ更新</summary>
	protected void UpdateGuideMsg()
	{
		// The only effect is to hide the footer window, if it exists.
		GVWndFooter header = MgrWnd.Find( (int)E_USER_CTRL.WND_FOOTER ) as GVWndFooter;
		if( header != null )
		{
			header.Hide();
		}
	}

	/// <summary>
	/// 投資情報の「投資して、現金を増やす」を押したとき
	/// </summary>
	/// <param name="_type">押下時の挙動</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>ハンドリングしたかしてないか</returns>
	private bool FUNC_WND_INVEST_INFO( int _type, object _param )
	{
		// When investing is disabled, a type-0 press is still reported as handled but does
		// nothing.
		if( _type != 0 )	return false;

		if( !m_bInvestDisable )
		{
			// スタミナが足りなかったら回復ウィンドウを登場
			int vital = 5;
			// The requirement defaults to 5 when the fleet's point has no base info. Otherwise it
			// comes from that point's city level.
			S_INFO_POINT_BASE point = MgrGVPlayer.POINT_BASE_LIST.FindFromPoint( MgrGVPlayer.FLEET.POINT_ID );
			if( point != null )
			{
				vital = CalcNeedVital( point.CITY_LV );
			}
			// スタミナの足りなさを判定
			if( MgrGVPlayer.STATUS.WATER < vital )
			{
				// If WATER is below the requirement, the stamina-charge window opens instead of
				// the confirmation.
				string msg = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT );
				GVChargeVital.Create( null, null, this, msg );
			}
			else
			{
				if(MgrGVPlayer.EVENT_LIST.IsActive())
				{
					E_EVENT_BONUS_CONDITION RESTRICTION = MgrGVPlayer.EVENT_LIST.GetCurrentEvent(). RESTRICTION;
					// During an active event, a fleet that fails the event's restriction (other
					// than INVALID) gets a notice and the flow stops there.
					if(RESTRICTION  != E_EVENT_BONUS_CONDITION.INVALID &&
					   !MgrGVPlayer.FLEET.ChkCurFleetRestriction(RESTRICTION))
					{
						WndParamYesNo param_yn = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES,MgrGVFix.GetMes(E_SYS_MES.Event_MSG_EVENT_CONDITION_NOT_LEAVING02) , DefsCol.UI );
						GVWndYesNo.Create( param_yn, FUNC_CONFIRM_CALLBACK );
						return true;
					}

				}

				// The introduction message includes the stamina cost. Only "yes" leads on to the
				// protocol send.
				string szMes = MgrGVFix.GetMes( E_SYS_MES.Shop_MSG_INVEST_INTRODUCTION, vital );
				GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, szMes, DefsCol.UI ), CB_CONFIRM_YES, CB_CONFIRM_NO );
			}
		}
		return true;
	}

	protected static void FUNC_CONFIRM_CALLBACK(object _param)
	{
	
	}

	private void PlayEventScenario_CB()
	{
		// Runs after the event scenarios finish. It shows the market view and the status window
		// again, fades the scene in, then rebuilds the top page.
		GVWndMarketView view = MgrGVApp.GetView() as GVWndMarketView;
		if( view != null )
		{
			view.Show();
		}

		GVWndPlayerStatus playerStatus = MgrWnd.Find<GVWndPlayerStatus>( 5 );
		if(playerStatus != null && !playerStatus.IsShow())
		{
			playerStatus.Show();
		}

		MgrScene.Inst.FADE.In();

		MakeTopPage();
		
		// メッセージ更新
		UpdateGuideMsg();
	}

	/// <summary>
	/// 投資結果の「OK」が押された時
	/// </summary>
	/// <param name="_type">押下時の挙動</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>ハンドリングしたかしてないか</returns>
	private bool FUNC_WND_INVEST_RESULT( int _type, object _param )
	{
		if( _type != 0 )	return false;

		// Releases the lock that was taken before the game table opened.
		MgrWnd.LockDel();
		GVChildInvestInfo child_info_result = MgrWnd.Find( ID_WND_INVEST_RESULT ) as GVChildInvestInfo;

		// The sub-event queue is turned into an array before the result child is destroyed, so the
		// events can still be read afterwards.
		int[] arEvent = ( child_info_result == null ) ? null : child_info_result.SUBEVENT_QUE.ToArray();

		if( child_info_result != null )
		{
			child_info_result.Destroy();
		}

		GVWndMarketView view = MgrGVApp.GetView() as GVWndMarketView;
		// Scenarios play only when the view is a market view and at least one event is queued.
		// Otherwise the top page is rebuilt immediately.
		if( view != null && arEvent != null && arEvent.Length > 0 )
		{
			view.PlayEventScenario( arEvent,PlayEventScenario_CB );
		}
		else
		{
			MakeTopPage();
		}

		return false;
	}

	/// <summary>
	/// 投資ゲームの解放時に呼び出されるコールバック
	/// </summary>
	/// <param name="_type">押下時の挙動</param>
	/// <param name="_param">パラメータ</param>
	/// <returns>ハンドリングしたかしてないか</returns>
	private bool FUNC_GAME_TABLE_CB( int _type, object _param )
	{
		if( _type != 0 )	return false;

		// モーダルを解除
		MgrWnd.LockDel();

		// The LockDel just above pairs with the LockAdd in CB_INVEST_READY_S.
		MgrWnd.FindDestroyWithAnime( ID_WND_GAME_TABLE );

		int nScreenW = 960;
		int nW = GVChildInvestInfo.CalcWidth(false);
		int nH = GVChildInvestInfo.CalcHeight();
		int nX = 249;
		int nY = 28;
		InfoWnd infoInvestResult = new InfoWnd( ID_WND_INVEST_RESULT, nX, nY, nW, nH, this );
		infoInvestResult.PARAM = GVChildInvestInfo.E_MODE.RESULT;
		infoInvestResult.PARAM_SUBUI = new WndParamSubUI( 0,0, 960, 600, null, true );
		WndBase wnd = MgrWnd.CreateModal<GVChildInvestInfo>(infoInvestResult,null,true );
		// The window starts off-screen at x = 960 + 249 = 1209. The tween then moves it by -960
		// over 0.5 s, so it settles at x = 249.
		wnd.SetPos( new Vector2( nScreenW+nX, nY ) );
		wnd.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -nScreenW, 0 ), 0.5f );
	
		
		// メッセージ更新
		UpdateGuideMsg();

		return false;
	}

	/// <summary>
	/// 「投資して、・・・・」の後出てくる確認ダイアログの「はい」が押されたとき
	/// </summary>
	/// <param name="_param">パラメータ</param>
	private void CB_CONFIRM_YES( object _param )
	{
		// スタミナが足りなかったら回復ウィンドウを登場
		int vital = 5;
		// Uses a fixed threshold of 5, whatever the city level.
		if( MgrGVPlayer.STATUS.WATER < vital )
		{
			string msg = MgrGVFix.GetMes( E_SYS_MES.Move_MSG_MOVE_FOOD_SHORT );
			GVChargeVital.Create( null, null, this, msg );
		}
		else
		{
			// プロトコル送信(中身はもうありません)
			JSONPack pack = new JSONPack();
			// The request carries an empty pack. The reply goes to the INVEST_READY callbacks
			// registered in OnCreate.
			MgrGVProtcol.Send( E_PROTO.INVEST_READY, pack );
		}
	}

	/// <summary>
	/// 「投資して、・・・・」の後出てくる確認ダイアログの「いいえ」が押されたとき
	/// </summary>
	/// <param name="_param">パラメータ</param>
	private void CB_CONFIRM_NO( object _param )
	{
	}

	/// <summary>
	/// 投資準備プロトコル受信成功コールバック
	/// </summary>
	/// <param name="_proto">受信プロトコル</param>
	/// <param name="_param">受信パラメータ</param>
	/// <returns>処理結果</returns>
	private bool CB_INVEST_READY_S( E_PROTO _proto, object _param )
	{
		S_RECV_INVEST_READY_DATA recv_param = _param as S_RECV_INVEST_READY_DATA;
		// The raw reply is stored in MgrGVRecv before the system data and stamina are taken from
		// it.
		MgrGVRecv.SetData( _proto, _param );
		MgrGVPlayer.SYSTEM.Init( recv_param.GET_SYSTEM() );
		// スタミナ回復
		MgrGVPlayer.STATUS.SetVital( (int)recv_param.SYNC_WATER_NOW, (int)recv_param.SYNC_WATER_MAX, recv_param.SYNC_WATER_TO_RECOVER );
		// Run after SetVital so the status display shows the stamina returned by the server.
		GVWndPlayerStatus.NotifyUpdate();
		
		// 最上部プレゼンテーションを削除
		ClearTopPage();

		// ウィンドウをモーダルにする
		MgrWnd.LockAdd();

		// 生成部分
		int nScreenW = 960;
		int nW = GVWndInvestProcess.CalcWidth();
		int nH = GVWndInvestProcess.CalcHeight();
		int nX = 64;
		int nY = 60;
		InfoWnd infoProcess = new InfoWnd( ID_WND_GAME_TABLE, MgrWnd.Inst.ATLAS, MgrWnd.PATH_INVEST, nX, nY, nW, nH, this );
		infoProcess.FILL_TYPE = InfoWnd.E_FILL_TYPE.TILED;
		infoProcess.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		infoProcess.PARAM_SUBUI = new WndParamSubUI( 0,0, 960, 600, null, false );
		// The table starts at x = 960 + 64 = 1024 and slides by -960 over 0.5 s to x = 64.
		WndBase window = MgrWnd.CreateSubUI<GVWndInvestProcess>( infoProcess, 2 );
		window.SetPos( new Vector2( nScreenW+nX, nY ) );
		window.SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -nScreenW, 0 ), 0.5f );
		
		return true;
	}

	/// <summary>
	/// 投資準備プロトコル受信失敗コールバック
	/// </summary>
	/// <param name="_proto">受信プロトコル</param>
	/// <param name="_param">受信パラメータ</param>
	/// <returns>処理結果</returns>
	private bool CB_INVEST_READY_F( E_PROTO _proto, object _param )
	{
		// A failure changes nothing, so the top page stays in place.
		return true;
	}
}
