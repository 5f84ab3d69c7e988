/*
 * Builds the event trial window: a title, four column headers, a three-row GVChildListEvent and a
 * close button. Rows come from the fixed trial table, merged with server progress and reward flags
 * from GVWPCateTrial. Claiming a reward records the trial ID in m_rRewardList and rebuilds the
 * list, so that row reads as claimed without new server data. OnCreate builds everything before
 * calling the base.
 */
using UnityEngine;
using System.Collections.Generic;

//=========================================================
/*!@class GVWndCateTrial
	@brief アイテム合成の図鑑実績報酬受け取り/進行品物*/
//=========================================================
public class GVWndCateTrial : WndBase
{
	/*===============================================*/
	//	CONST MEMBER
	const int WIDTH		= 923;
	const int HEIGHT	= 431;
	/// <summary>
	/// IDs are reserved per instance when it is constructed.
	/// </summary>
	int ID_WND_LIST = MgrWnd.GetNewWindowID();					//!< アイテム図鑑実績リスト
	int ID_BTN_CLOSE = MgrWnd.GetNewWindowID();					//!< アイテム図鑑実績画面閉じるボタン

	/*===============================================*/
	//	MEMBER
	List<int> m_rRewardList = new List<int>();					//!< 報酬を取得したリスト
	
	/*===============================================*/
	//	Public METHOD
	public GVWndCateTrial() : base() {}
	public override void OnCreate()
	{
		MakeList();
		base.OnCreate();
	}
	public static int CalcWidth()	{ return( WIDTH ); }
	public static int CalcHeight()	{ return( HEIGHT ); }

	/*===============================================*/
	//	Private CALLBACK
	protected void	MakeList()
	{
		// Removes the previous list, so a rebuild from FUNC_CHILD_LIST replaces it instead of
		// stacking.
		MgrWnd.FindDestroy( ID_WND_LIST );

		GVWPCateTrial rParam = GetParam<GVWPCateTrial>();

		const int POS_Y_BTN = 28;		//!< ボタン表示位置Y軸
		const int POS_Y_LIST = 85;		//!< リスト表示位置Y軸
		const int POS_X_LBL_1 = 73;		//!< リストラベル1表示位置X軸
		const int POS_X_LBL_2 = 315;	//!< リストラベル2表示位置X軸
		const int POS_X_LBL_3 = 615;	//!< リストラベル3表示位置X軸
		const int POS_X_LBL_4 = 780;	//!< リストラベル4表示位置X軸
		const int WND_X_LIST = 29;		//!< リスト表示位置X軸
		const int WND_Y_LIST = 112;		//!< リスト表示位置Y軸
		const int LIST_COUNT = 3;		//!< リスト表示数

		//***************************************************************************
		// タイトル文
		string mes_msgBtn = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_MAIN_BUTTON_TASK );
		InfoWndLbl infoLabel = new InfoWndLbl( mes_msgBtn, DefsCol.UI, 462, POS_Y_BTN, MgrSystem.FS_W24, this, MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL );
		MgrWnd.CreateLbl( infoLabel );

		string mes_tit1 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TASK_TITLE_01 );
		InfoWndLbl infoLabel1 = new InfoWndLbl( mes_tit1, DefsCol.UI, POS_X_LBL_1, POS_Y_LIST, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( infoLabel1 );

		string mes_tit2 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TASK_TITLE_02 );
		InfoWndLbl infoLabel2 = new InfoWndLbl( mes_tit2, DefsCol.UI, POS_X_LBL_2, POS_Y_LIST, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( infoLabel2 );

		string mes_tit3 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TASK_TITLE_03 );
		InfoWndLbl infoLabel3 = new InfoWndLbl( mes_tit3, DefsCol.UI, POS_X_LBL_3, POS_Y_LIST, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( infoLabel3 );

		string mes_tit4 = MgrGVFix.GetMes( E_SYS_MES.Sc_Msg_MSG_EVENT_CATE_TASK_TITLE_04 );
		InfoWndLbl infoLabel4 = new InfoWndLbl( mes_tit4, DefsCol.UI, POS_X_LBL_4, POS_Y_LIST, MgrSystem.FS_W16, this );
		MgrWnd.CreateLbl( infoLabel4 );

		//*********************************
		// リスト
		int show = LIST_COUNT;
		int max = 262144;
		// The same max is used for sizing, for each item and for the list parameter.
		int cx = GVChildListEvent.CalcWidth( max );
		int cy = GVChildListEvent.CalcHeight( max, show );
		InfoWnd infoList = new InfoWnd( ID_WND_LIST, WND_X_LIST, WND_Y_LIST, cx, cy, this );

		// アイテム情報を生成
		List<GVSPItemEvent> rList = new List<GVSPItemEvent>();

		S_FIX_ARRAY_EVENT_CATE_TRIAL rFixArray = MgrGVFix.GetArrayEventCateTrial();

		//-------------------------------
		// サーバーから送られた情報。報酬獲得情報と達成状況。
		int cnt = 1;
		// One row per fixed trial entry, numbered from 1 by cnt.
		foreach( S_FIX_EVENT_CATE_TRIAL fix in rFixArray ){
			
			GVSPItemEvent rParamItem = new GVSPItemEvent( cnt, max );
			// 記述を取得
			S_FIX_EVENT_CATE_TRIAL_CATEGORY rFixCate
							= MgrGVFix.FindDataEventCateTrialCategory( fix.CATEGORY_ID );

			    // アイテム数記述
			string strInfo = string.Empty;

			// The description format depends on the category; any category not listed leaves
			// strInfo empty. SPEED_UP fills only REQUIRE_NUM, and the rank categories fill only
			// the recipe name.
			switch( rFixCate.ID ){
				// #####合成したアイテムの「#####」を##回までアイテムを合成する。
				case (int)E_EVENT_CATE_TRIAL.COOKING_COMPLETE:
				case (int)E_EVENT_CATE_TRIAL.SAUCE_EFFECT:
					strInfo = string.Format( rFixCate.INFO, 
						MgrGVFix.FindDataEventCateRecipe( fix.CONDITION_1 ).NAME,
						fix.REQUIRE_NUM );
					break;

				// 合成したアイテムの名称「#####」を##回までアイテムを合成する。
				case (int)E_EVENT_CATE_TRIAL.SPEED_UP:
					strInfo = string.Format( rFixCate.INFO, fix.REQUIRE_NUM );
					break;

				case (int)E_EVENT_CATE_TRIAL.EVOLUTION_RANK_C:
				case (int)E_EVENT_CATE_TRIAL.EVOLUTION_RANK_B:
				case (int)E_EVENT_CATE_TRIAL.EVOLUTION_RANK_A:
				case (int)E_EVENT_CATE_TRIAL.EVOLUTION_RANK_S:
					strInfo = string.Format( rFixCate.INFO,
						MgrGVFix.FindDataEventCateRecipe( fix.CONDITION_1 ).NAME );
					break;
			}	

			//サーバーから送られた報酬獲得情報と達成状況。
			int progress = 0;
			int rewardFlag = 0;
			// Linear search where the first match on both trial ID and event ID wins. Unmatched
			// trials show progress 0 and flag 0. IDs claimed in this window force flag 1 over the
			// server value.
			if( rParam.TRIAL_ID != null && rParam.TRIAL_PROGRESS != null ) {
				for( int i = 0; i < rParam.TRIAL_ID.Length; ++i ) {
					if( rParam.TRIAL_ID[i] == fix.ID && rParam.EVENT_ID == fix.EVENT_ID ) {
						progress = rParam.TRIAL_PROGRESS[i];
						if( m_rRewardList.Contains( rParam.TRIAL_ID[i] ) ){
							rewardFlag = 1;
						}
						else{
							rewardFlag = rParam.TRIAL_REWARD_FLAG[i];
						}
						break;
					}
				}
			}
			rParamItem.SetEventCateTrial( cnt,				// 可変項目説明
										 strInfo,				// 見出し
										 progress,			// サーバから獲得情報
										 fix.REQUIRE_NUM,   // 上限まで何回機器投入をするか
										 rewardFlag				// サーバから獲得情報
										 );
			// 実績は選択できないようにする
			rParamItem.SetEnable( false );

			rList.Add( rParamItem );
			cnt += 1;
		}

		// リストの要素の個数が足りない時、空の要素で埋める
		for( int i = rList.Count; i < show; ++i ) {
			// Pads with disabled items of ID 0 up to three rows; one trial gives two blanks, and
			// three or more give none.
			GVSPItemEvent rParamItem = new GVSPItemEvent( 0, max );
			rParamItem.SetEnable( false );
			rList.Add( rParamItem );
		}

		// リスト情報設定
		infoList.PARAM = new GVSPListEvent( show, rList.Count, rList, max );

		// 生成
		MgrWnd.CreateWindow< GVChildListEvent >( infoList );

		//*********************************
		// 閉じるボタン
		int BTN_X = GVWndComBtn.ComX( WIDTH, 7, 0 );
		int BTN_Y = GVWndComBtn.ComY( GVWndCateTrial.HEIGHT );
		InfoWnd rInfoBtn = new InfoWnd( ID_BTN_CLOSE, BTN_X, BTN_Y, 0, 0, this );
        string mes_close = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COMMAND_RETURN );
		rInfoBtn.PARAM = new GVWPComBtn( E_SYS_BTN.GENERIC_DECO, mes_close );
		GVWndComBtn.CreateFunc( rInfoBtn );

		// 関数登録
		RegCommand( ID_BTN_CLOSE, new CmdTable( FUNC_BTN_CLOSE ) );
		RegCommand( ID_WND_LIST, new CmdTable( FUNC_CHILD_LIST ) );
	}

	protected bool	FUNC_BTN_CLOSE( int _type, object _param )
	{
		// Closes only on COMMAND; other types return false.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			MgrWnd.CloseModal( true );
			return( true );
		}
		return( false );
	}
	
	protected bool FUNC_CHILD_LIST( int _type, object _param )
	{
		// _param must be a boxed int trial ID. Server arrays are not updated here, so
		// m_rRewardList alone marks the row claimed on rebuild, and a repeat ID changes nothing on
		// screen.
		if( _type == (int)GVSelItemEvent.E_COM.BTN_GET_REWARD )
		{
			// 報酬を受け取ったのでTRIALを受け取り済みとして記録し、チェックできないようにする
			int id = (int)_param;
			// Adding the ID before MakeList makes the rebuilt row show flag 1 (claimed).
			m_rRewardList.Add( id );
			// リスト更新
			MakeList();
			return( true );
		}
		return( false );
	}
}
