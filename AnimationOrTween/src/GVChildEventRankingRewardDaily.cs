using UnityEngine;

/// <summary>
/// <para>デイリー報酬子ウィンドウ.</para>
/// </summary>
public class GVChildEventRankingRewardDaily : WndBase
{
	private int m_nDay;		//何日目
	private int m_nLeague;	//参加リーグ
	private int m_nRank;	//順位
	private E_EVENT_DAILY_REWARD_STATE m_eRewardState;
	private S_INFO_EVENT m_rEvent;

	//---
	// 日
	//---
	private int LBL_Y_DAY;
	private int LBL_X_DAY = 20;
	//---
	// ランク
	//---
	private int LBL_Y_RANK = 44;
	private int LBL_X_RANK;
	//---
	// 宝箱・ボタン
	//---
	private int BTNICON_X = 14;
	private int BTNICON_Y = 21;
	private int BTNICON_W = 64;
	private int BTNICON_H = 64;
	//---
	// コマンド用ID(ウィンドウ作成毎に変更)
	//---
	private int ID_BTN_CONFIRM = MgrWnd.GetNewWindowID();
	private int ID_SPR_TREASURE = MgrWnd.GetNewWindowID();
	private int ID_BTN_REWARD_GET = MgrWnd.GetNewWindowID();
	private int ID_LBL_NOTICE = MgrWnd.GetNewWindowID();
	private int ID_PRODUCT_COMPLETE = MgrWnd.GetNewWindowID();

	/// <summary>
	/// <para>コンストラクタ.</para>
	/// </summary>
	public GVChildEventRankingRewardDaily() 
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
		// The day is passed in as a boxed int and is 1-based: day 1 reads index 0.
		m_nDay = (int)INIT_INFO.PARAM;
		// This index runs before the m_nDay > 0 check below, so a day of 0 or less throws here.
		m_eRewardState = (E_EVENT_DAILY_REWARD_STATE)MgrGVPlayer.EVENT_LIST.REWARD_FLAG[ m_nDay - 1 ];
		m_rEvent = MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent();
		if( m_nDay > 0 )
		{
			m_nLeague = MgrGVPlayer.EVENT_LIST.LEAGUE_DAYS[ m_nDay - 1 ];
		}

		//---
		// 日
		//---
		InfoWndLbl dayLbl = new InfoWndLbl( MgrGVFix.GetMes( E_SYS_MES.Move_MSG_DIARY_DATE, m_nDay ), DefsCol.UI, LBL_X_DAY, LBL_Y_DAY, MgrSystem.FS_W14, this );
		WndLbl.CreateFunc( dayLbl );

		//---
		// 背景
		//---
		InfoWnd wndBack = new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_CHILD, 0, 19, CalcWidth(), 68, this );
		MgrWnd.CreateWindow<WndColNull>( wndBack );

		//---
		// ランク
		//---
		if( m_eRewardState != E_EVENT_DAILY_REWARD_STATE.FUTURE )
		{
			if( m_nDay > 0 )
			{
				m_nRank = MgrGVPlayer.EVENT_LIST.RANK_DAYS[ m_nDay - 1 ];
			}
		}
		// Rank 0 means no rank for the day; the rank label and the claim button both depend on a
		// nonzero rank.
		if( m_nRank != 0 )
		{
			// The message id steps down one per league above 1: league 3 uses the TEXT1 id minus
			// 2; leagues 0 and 1 both use TEXT1.
			int rankpat = (int)E_SYS_MES.Event_MSG_EVENT_DAIRYRANK_TEXT1;
			rankpat -= Mathf.Max( m_nLeague - 1, 0 );
			InfoWndLblC rankLbl = new InfoWndLblC( MgrGVFix.GetMes( (E_SYS_MES)rankpat, m_nRank ), DefsCol.UI, LBL_X_RANK, LBL_Y_RANK, MgrSystem.FS_W14, this );
			WndLbl.CreateFunc( rankLbl );
		}

		//---
		// 報酬状態
		//---
		IWIconSpr spr_treasure = null;
		switch( m_eRewardState )
		{
		case E_EVENT_DAILY_REWARD_STATE.FUTURE:
			break;
		// The claim button is only offered when the reward is claimable and a rank exists.
		case E_EVENT_DAILY_REWARD_STATE.ENABLE_GET:
			if( m_nRank != 0 )
			{
				//宝箱
				IWBtnBtn btn_get = new IWBtnBtn( ID_BTN_REWARD_GET, 1, BTNICON_X, BTNICON_Y, BTNICON_W, BTNICON_H, this );
				btn_get.PARAM = 160;
				btn_get.TITLE = string.Empty;
				GVWndIconLblBtn.CreateFunc( btn_get );
				
				//ボタンイベント
				RegCommand( ID_BTN_REWARD_GET, new CmdTable( FUNC_BTN_REWARD_GET ) );
			}

			break;
		case E_EVENT_DAILY_REWARD_STATE.ALREADY_GOT:
			//宝箱
			spr_treasure = new IWIconSpr( MgrWnd.GetNewWindowID(), 161, BTNICON_X, BTNICON_Y, BTNICON_W, BTNICON_H, this );
			WndBase wnd_back = MgrWnd.CreateSpr( spr_treasure );

			// The done stamp is parented to the treasure sprite, so it sits on the chest and is
			// scaled to 0.28.
			IWTextCGSprC cg_done = new IWTextCGSprC( 86, 0, 0, wnd_back );
			WndBase wnd_done = MgrWnd.CreateSpr( cg_done );
			wnd_done.SetScale( 0.28f, 0.28f );
			break;
		case E_EVENT_DAILY_REWARD_STATE.NOT_JOIN:
			//説明
			InfoWndLblC lbl_notjoin = new InfoWndLblC( ID_LBL_NOTICE, MgrGVFix.GetMes( E_SYS_MES.Event_MSG_EVENT_DAIRY_NOENTRY ), DefsCol.UI, -2, 0, MgrSystem.FS_W16, this );
			WndLbl.CreateFunc( lbl_notjoin );
			break;
		}

		RegCommand( ID_BTN_CONFIRM, new CmdTable( FUNC_CONFIRM ) );

		// 基本処理
		base.OnCreate();
	}

	/// <summary>
	/// <para>ウィンドウのサイズ計算.</para>
	/// </summary>
	public static int CalcWidth()
	{
		return 92;
	}
	public static int CalcHeight()
	{
		return 106;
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
			Destroy();
			MgrWnd.LockDel();
			return true;
		}

		return false;
	}

	/// <summary>
	/// <para>宝箱タッチ.</para>
	/// </summary>
	/// <param name="_type">コマンドタイプ</param>
	/// <param name="_param">引数</param>
	/// <returns>正常ならtrue</returns>
	protected bool FUNC_BTN_REWARD_GET( int _type, object _param )
	{
		switch( _type )
		{
		case (int)E_COMMAND_TYPE.COMMAND:		// 押された
			//報酬受け取りリクエスト
			S_SEND_EVENT_DAILY_REWARD_GET_DATA rSend = new S_SEND_EVENT_DAILY_REWARD_GET_DATA();
			// The day is sent as a byte and the event id as ushort; if no event was found the id
			// is left at its default.
			rSend.DAY = (byte)m_nDay;
			if( m_rEvent != null )
			{
				rSend.EVENT_ID = (ushort)(m_rEvent.EVENT_ID);
			}
			// The callback is registered before sending so the reply is handled by this window.
			MgrGVProtcol.RegCallBack( E_PROTO.EVENT_DAILY_REWARD_GET, this.CB_REWARD_GET_S, null );
			MgrGVProtcol.Send( E_PROTO.EVENT_DAILY_REWARD_GET, rSend );

			return true;
		}
		return false;
	}

	/// <summary>
	/// <para>報酬受け取り完了.</para>
	/// </summary>
	/// <param name="eProto">プロトコル</param>
	/// <param name="rParam">受信データ</param>
	/// <returns>受け取る結果</returns>
	protected bool CB_REWARD_GET_S( E_PROTO eProto, object rParam )
	{
		S_RECV_EVENT_DAILY_REWARD_GET_DATA rRecv = rParam as S_RECV_EVENT_DAILY_REWARD_GET_DATA;

		//プレイヤー情報更新
		MgrGVPlayer.STATUS.Init( rRecv.GET_PLAYER() );
		GVWndPlayerStatus.NotifyUpdate();

		//クライアント側での受け取り完了扱い
		MgrGVPlayer.EVENT_LIST.SetDailyRewardFlag( m_nDay );

		//イベント画面の表示更新
		if( PARENT != null )
		{
			// Event points are only updated when the grandparent is the event screen.
			GVWndEvent wndEvent = PARENT.PARENT as GVWndEvent;
			if( wndEvent != null )
			{
				MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().EVENT_LOT_POINT = rRecv.ASTRAL_PT;
				MgrGVPlayer.EVENT_LIST.GetFirstIndexEvent().LIMITED_ITEM_NUM = rRecv.LIMITED_ITEM;
				wndEvent.UpdateAstralLabel();
			}
		}

		//報酬取得ボタンを消す
		MgrWnd.FindDestroy( ID_BTN_REWARD_GET );

		//報酬表示アニメ
		IWIconSpr icon_spr_treasure = new IWIconSpr( ID_SPR_TREASURE, 161, BTNICON_X, BTNICON_Y, BTNICON_W, BTNICON_H, this );
		WndBase wnd_back = MgrWnd.CreateSpr( icon_spr_treasure );

		// The lock taken here is released in FUNC_BTN_CONFIRM after the popup closes.
		MgrWnd.LockAdd();
		GVProductComplete complete = GVProductComplete.Emit( ID_PRODUCT_COMPLETE, wnd_back, GVProductComplete.E_TYPE.GET );
		complete.SetScale( 0.5f, 0.5f );

		RegCommand( ID_PRODUCT_COMPLETE, new CmdTable( FUNC_PRODUCT_COMPLETE ) );

		return true;
	}

	/// <summary>
	/// <para>取得演出.終了.</para>
	/// </summary>
	/// <param name="_type">コマンドタイプ</param>
	/// <param name="_param">引数</param>
	/// <returns>正常ならtrue</returns>
	protected bool FUNC_PRODUCT_COMPLETE( int _type, object _param )
	{
		switch( _type )
		{
		// DROP marks the end of the get animation and opens the rank popup.
		case (int)GVProductBase.E_COM.PRODUCT_END:
			//ポップアップ
			WndParamYesNo wpym = new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, MgrGVFix.GetMes( E_SYS_MES.Event_MSG_BTLEVENT_RANKRESULT_RANKIN, m_nRank ), DefsCol.UI );
			GVWndYesNo.Create( wpym, FUNC_BTN_CONFIRM, FUNC_BTN_CONFIRM, false, true );
			return true;
		}
		return false;
	}

	/// <summary>
	/// <para>ポップアップボタンタッチ.</para>
	/// </summary>
	/// <param name="_param">親から(GVWndYesNo)</param>
	protected void FUNC_BTN_CONFIRM( object _param )
	{
		MgrWnd.LockDel();
	}
}
