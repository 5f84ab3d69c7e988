/*
 * Shows the detail window for one factory recipe, built from a
 * GVSPItemHomebaseFacilityFactoryRecipe parameter, and sends the player's factory actions to the
 * server. OnCreate checks the parameter and the fixed recipe data, then builds these parts: the
 * materials child window, two pulsing buttons that swap it with a restriction child window, the
 * return button, and (through MakeButton) one action button chosen from the mode and the factory
 * status. Button IDs are mapped to the FUNC_BTN_* handlers with RegCommand. Make and cancel go
 * through yes/no dialogs whose callbacks call SendFactoryAction. Receive sends at once. While the
 * factory is working, UpdateWorkingStatus polls every second and swaps the cancel button for an
 * update button once the end time passes.
 */
using UnityEngine;

/// <summary>
/// ファクトリレシピ
/// </summary>
public class GVWndHomebaseFacilityFactoryRecipe : WndBase
{
	// ================================================================================
	// データ定義
	// ========================================= =======================================
	// メンバ定数

	// メンバ変数

	// ================================================================================
	// プロパティ関数
	// ================================================================================
	// メンバ関数

	// -------------------------------------------------
	// Comコマンド
	// -------------------------------------------------
	// Comコマンド
	public enum E_COM
	{
		INVALID = 22,   // 無効値(未設定)
		CLOSE = 23,     // 画面を閉じる（アイテム詳細に戻る）
	};

	// -------------------------------------------------
	// ID情報
	// -------------------------------------------------
	// 画面全体用
	private int ID_BTN_CONFIRM  = MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定

	// 製造タブボタン
	private const int	BTN_X = 233;				// 製造ボタン
	/// <summary>
	/// The make, cancel, receive and update buttons all use this one position, so the button that
	/// replaces another appears in the same spot.
	/// </summary>
	private const int	BTN_Y = 400;
	/// <summary>
	/// These IDs are instance field initializers, so every window instance draws its own set of IDs
	/// when it is constructed.
	/// </summary>
	private int ID_BTN_MAKE	= MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定
	private int ID_BTN_MAKE_CANCEL	= MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定
	private int ID_BTN_UPDATE = MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定
	private int ID_BTN_RECV	= MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定

	// LRボタン
	private int ID_BTN_L = MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定
	private int ID_BTN_R = MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定

	// 子画面
	private int ID_CHILD_MATTER	= MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定
	private int ID_CHILD_RESTRICTION = MgrWnd.GetNewWindowID();	// Windowのユニークな値を設定


	// ================================================================================
	// MonoBehaviour
	// ================================================================================

	// -------------------------------------------------
	// Start
	// -------------------------------------------------
	private void Start()
	{
		base.Start();

	}

	// -------------------------------------------------
	// Update
	// -------------------------------------------------
	private void Update()
	{
		base.Update();
	}


	// ================================================================================
	// 機能関数
	// ================================================================================
	// -------------------------------------------------
	// 横幅計算.
	// -------------------------------------------------
	static public int CalcWidth()
	{
		// Fixed size. The select window uses it to size this window, and MakeButton uses it to
		// place the return button at x = 605 - 143 = 462.
		return 605;
	}

	// -------------------------------------------------
	// 縦幅計算.
	// -------------------------------------------------
	static public int CalcHeight()
	{
		return 450;
	}

	// -------------------------------------------------
	// 画面生成.
	// -------------------------------------------------
	public override void OnCreate()
	{
		// Every early return below also skips the base OnCreate call at the end of this method, so
		// a rejected parameter leaves the window with no children and no registered commands.
		GVSPItemHomebaseFacilityFactoryRecipe rParam = GetParam<GVSPItemHomebaseFacilityFactoryRecipe>();

		if( rParam == null )
		{
			return;
		}

		// 製造方法が指定なしなら無視
		if( rParam.MAKEFROM == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.INVALID )
		{
			return;
		}

		// 元データが無ければ無視
		S_FIX_HOMEBASE_RECIPE rFixRecipe = MgrGVFix.FindDataHomebaseRecipe( rParam.RECIPE_ID );
		if( rFixRecipe == null )
		{
			return;
		}

		// --------------------------------------------
		// 正味
		// --------------------------------------------
		// 基準位置補正
		int nX = 0;
		int nY = 0;
		// The materials child is shown first. The restriction child is only created later, on the
		// first page swap.
		MgrWnd.CreateWindow<GVChildHomebaseFacilityFactoryRecipeMatterSP>( 
			new InfoWnd( ID_CHILD_MATTER, nX, nY,
				GVChildHomebaseFacilityFactoryRecipeMatterSP.CalcWidth(),
				GVChildHomebaseFacilityFactoryRecipeMatterSP.CalcHeight(),
				this )
			{ PARAM = rParam } );

		// --------------------------------------------
		// 素材ボタン
		// --------------------------------------------
		int ID_BTN_LEFT = ID_BTN_L;
		int nBtnX = 15;
		int nBtnY = 152;
		WndBase rLBtn = MgrWnd.CreateBtn( new IWBtnBtn( ID_BTN_LEFT, 75, nBtnX, nBtnY, this ) );
		rLBtn.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.2f, 1.2f ) , 1.0f );
		int ID_BTN_RIGHT = ID_BTN_R;
		// 820 - 273 = 547 puts the right button near the right edge of the 605-wide window,
		// mirroring the left button at x 15.
		int nBtnX2 = 820-273;
		int nBtnY2 = 152;
		WndBase rRBtn = MgrWnd.CreateBtn( new IWBtnBtn( ID_BTN_RIGHT, 73, nBtnX2, nBtnY2, this ));
		rRBtn.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, new Vector2( 1.2f, 1.2f ), 1.0f );

		// Both arrows share one handler that only toggles between the two child windows, so the
		// direction pressed makes no difference.
		RegCommand( ID_BTN_L, FUNC_BTN_CHANGE_PAGE );
		RegCommand( ID_BTN_R, FUNC_BTN_CHANGE_PAGE );

		// --------------------------------------------
		// ボタンのフレームの生成
		// --------------------------------------------
		MakeButton( rParam.MAKEFROM, rFixRecipe );

		// --------------------------------------------
		// ガイドメッセージ 解説を直接設定
		// --------------------------------------------
		GVWndFooter rFooter = MgrWnd.Find( 16 ) as GVWndFooter;
		// The menu entry shows WORK_03 and every other mode keeps WORK_02. The footer is looked up
		// by the fixed window ID 16.
		string strMsgGuide03 = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_WORK_02 );
		if( rParam.MAKEFROM == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.MENU )
		{
			strMsgGuide03 = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_GUIDE_WORK_03 );
		}
		rFooter.ChangeGuideMsg( strMsgGuide03 );


		// --------------------------------------------
		// コマンド
		// --------------------------------------------
		RegCommand( ID_BTN_CONFIRM, FUNC_BTN_CONFIRM );
		RegCommand( ID_BTN_MAKE, FUNC_BTN_MAKE );
		RegCommand( ID_BTN_MAKE_CANCEL, FUNC_BTN_MAKE_CANCEL );
		RegCommand( ID_BTN_UPDATE, FUNC_BTN_UPDATE );
		RegCommand( ID_BTN_RECV, FUNC_BTN_RECV );

        // 製造中のタイマー
        if (rParam.MAKEFROM == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.FACILITY_DETAIL)
        {
            // Polling starts only when all of these hold: the window was opened from facility
            // detail, a work recipe exists, its result has not been received, and the factory is
            // WORKING.
            S_INFO_HOMEBASE_FACILITY facility = MgrGVPlayer.HOMEBASE.GetFacilityByType(E_HOMEBASE_FACILITY_TYPE.FACTORY);

            if (MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE != null && !MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_RECV_FLAG && facility.STATUS==(int)E_HOMEBASE_FACILITY_STATUS.WORKING)
			{
                // Unity calls the method by its string name, first after 2 seconds and then every
                // 1 second, until CancelInvoke. Renaming UpdateWorkingStatus without changing this
                // string stops the calls without any compile error.
                InvokeRepeating("UpdateWorkingStatus", 2.0f, 1.0f);
			}
        }

        base.OnCreate();
	}

	/// <summary>
	/// The return button is always built. After that, the action button depends on the mode and
	/// factory status. MENU gets no action button. A working factory gets cancel or receive. An
	/// idle factory reached from facility detail gets a make button, enabled only when
	/// IsMakeBtnEnable allows it.
	/// </summary>
	protected void MakeButton( GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM eMode, S_FIX_HOMEBASE_RECIPE rFixRecipe )
	{

		// --------------------------------------------
		// 戻るボタンのフレームの生成
		// --------------------------------------------
        // ※戻るの位置はどこを指定するとダイアログ同士で上手い位置になるか未検討
		// とりあえず、取扱説明書・製造画面に合わせて良い感じの位置にしておく
		int nPosX = 143;
		int nPosY = -49;
		GVWPComBtn cBtnCmd = new GVWPComBtn( E_SYS_BTN.GENERIC_CIR, MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_RETURN_HOME ) );
		// The width and height are passed as 0; the button's own parameter decides its shape.
		GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_CONFIRM,
			              CalcWidth() - nPosX,
			              nPosY,
			              0, 0, this ){ PARAM = cBtnCmd } );

		// --------------------------------------------
		// アイテムからの遷移なら製造ボタンは不要
		// --------------------------------------------
		if( eMode == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.MENU )
		{
			// なにもナシ
			return;
		}

		// --------------------------------------------
		// ボタンのみ
		// --------------------------------------------
		// ファクトリのステータスによっては遷移不要
		S_INFO_HOMEBASE_FACILITY rFacility = MgrGVPlayer.HOMEBASE.GetFacilityByType( E_HOMEBASE_FACILITY_TYPE.FACTORY );
		if( rFacility == null )	{ return; }

		// 製造中なら進捗ボタン押下が可能
		if( rFacility.STATUS == (int)E_HOMEBASE_FACILITY_STATUS.WORKING )
		{
			// A WORKING status with no work recipe shows no action button at all.
			if( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE == null )	{ return; }

			// 製造中断ボタンのフレームの生成
			int nIDBtn = ID_BTN_MAKE_CANCEL;
			string strButtonLabel = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_STOP );
			// DateTime.Parse throws FormatException if WORK_END_TIME is not a parseable date
			// string.
			System.DateTime iEndTime = System.DateTime.Parse( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME );
			// The work counts as finished when the flag is set or when the end time is strictly
			// earlier than server time. For example, an end of 12:00:00 against a server time of
			// 12:00:01 turns the button into receive. At exactly 12:00:00 it stays cancel.
			if( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_RECV_FLAG
			    || ( iEndTime < MgrGVPlayer.SYSTEM.SERVER_TIME ) )
			{
				nIDBtn = ID_BTN_RECV;
				strButtonLabel = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_GET );
			}

			// 製造ボタンのフレームの生成
			GVWPComBtn cBtnMakeCancel = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, strButtonLabel, GVWPComBtnFlex.E_SIZE.SP );
			GVWndComBtn rBtnCancel = GVWndComBtn.CreateFunc( new InfoWnd( nIDBtn,
				BTN_X, BTN_Y, 0, 0, this ){ PARAM = cBtnMakeCancel } );
		}
		// 空きならスロットは関係なく開始可能
		else if( eMode == GVWndHomebaseFacilityFactoryRecipeSelect.E_MODE_FROM.FACILITY_DETAIL )
		{
			// 製造ボタンのフレームの生成
			int nIDBtn = ID_BTN_MAKE;
			string strButtonLabel = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DO_DEVELOP );
			GVWPComBtn cBtnMake = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, strButtonLabel, GVWPComBtnFlex.E_SIZE.SP );
			GVWndComBtn rBtn = GVWndComBtn.CreateFunc( new InfoWnd( nIDBtn,
				BTN_X, BTN_Y, 0, 0, this ){ PARAM = cBtnMake } );
			// The make button still appears when the recipe cannot be made, but it is disabled.
			rBtn.SetEnable( IsMakeBtnEnable( (E_HOMEBASE_FACILITY_STATUS)rFacility.STATUS, rFixRecipe ), true );
		}


	}

	protected bool IsMakeBtnEnable( E_HOMEBASE_FACILITY_STATUS eStatus, S_FIX_HOMEBASE_RECIPE rFixRecipe )
	{
		// A working factory skips both checks and returns true before any recipe data is read.
		if( eStatus == E_HOMEBASE_FACILITY_STATUS.WORKING )
		{
			return true;
		}

		// 消費素材チェック
		if( !rFixRecipe.CheckPayCostAll() )
		{
			return false;
		}
		// 条件チェック
		if( !rFixRecipe.CheckConditionAll() )
		{
			return false;
		}

		return true;
	}

    protected void UpdateWorkingStatus()
	{
		// Runs on the InvokeRepeating timer. Each guard below returns quietly and leaves the timer
		// running, so the next tick checks again.
		if( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE == null ) { return; }

		// 先に受け取りボタンが出ていれば無視する
		WndBase rBtnFin = MgrWnd.Find( ID_BTN_RECV );
		// If MakeButton already built a receive button, there is no cancel button to replace.
		if( rBtnFin != null ) { return; }

		// ファクトリのステータスによっては遷移不要
		S_INFO_HOMEBASE_FACILITY rFacility = MgrGVPlayer.HOMEBASE.GetFacilityByType( E_HOMEBASE_FACILITY_TYPE.FACTORY );
		if( rFacility == null )	{ return; }
        if (rFacility.STATUS != (int)E_HOMEBASE_FACILITY_STATUS.WORKING) { return; }

        // パラメータが無ければ無視
        GVSPItemHomebaseFacilityFactoryRecipe cParent = GetParam<GVSPItemHomebaseFacilityFactoryRecipe>();
        if (cParent == null) { return; }

        System.DateTime iEndTime = System.DateTime.Parse( MgrGVPlayer.HOMEBASE.FACTORY_WORK_RECIPE.WORK_END_TIME );
        // Same strict comparison as in MakeButton: only an end time earlier than server time
        // triggers the swap.
        if( iEndTime < MgrGVPlayer.SYSTEM.SERVER_TIME )
		{
			// 稼働中であればるタンを戻す
			MgrWnd.FindDestroy( ID_BTN_MAKE_CANCEL );
			string strMsgConfimr = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_CONFIRM );
			// The update button takes the removed cancel button's position and is handled by
			// FUNC_BTN_UPDATE.
			GVWndComBtn rBtn = GVWndComBtn.CreateFunc( new InfoWnd( ID_BTN_UPDATE,
				BTN_X, BTN_Y, 0, 0, this ){ PARAM = new GVWPComBtnFlex( E_SYS_BTN.GENERIC_SQU, strMsgConfimr, GVWPComBtnFlex.E_SIZE.SP ) }
			);
			// After one swap the polling stops, so the update button is created only once.
			CancelInvoke( "UpdateWorkingStatus" );
		}
	}

	/// <summary>
	/// Builds a label, then the colon text, then the value. For example, CITY_LEVEL with 5 gives
	/// the municipal-level text, the colon and "5". FACTORY_LEVEL puts the develop text before the
	/// level text. Any other condition type returns an empty string.
	/// </summary>
	protected string GetRestrictionString( E_HOMEBASE_RECIPE_CONDITION eType, int nValue )
	{
		string strData = string.Empty;
		string strColon = MgrGVFix.GetMes( E_SYS_MES.General_MSG_GENERAL_COLON );
		switch( eType )
		{
		case E_HOMEBASE_RECIPE_CONDITION.CITY_LEVEL:
			strData = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_MUNICIPAL_LEVEL ) + strColon + (nValue).ToString();
			break;
		case E_HOMEBASE_RECIPE_CONDITION.FACTORY_LEVEL:
			string strDevelop = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_INFO_DEVELOP );
			string strLevel = MgrGVFix.GetMes( E_SYS_MES.Info_MSG_INFO_LEVEL );

			strData = strDevelop + strLevel + strColon + (nValue).ToString();
			break;
		}

		return strData;
	}

	// ================================================================================
	// 通信処理
	// ================================================================================
	// -------------------------------------------------
	// ファクトリアクション要素セット.
	// -------------------------------------------------
	protected void SendFactoryAction( E_HOMEBASE_ACTION_SUB_TYPE eSubActionType )
	{

		GVSPItemHomebaseFacilityFactoryRecipe cParent = GetParam<GVSPItemHomebaseFacilityFactoryRecipe>();
		if( cParent == null )
		{
			return;
		}

		// The packet carries one sub type byte and one value, the recipe ID from this window's
		// parameter. This method only sends; it does not wait for a reply.
		S_SEND_HOMEBASE_ACTION_DATA rSend = new S_SEND_HOMEBASE_ACTION_DATA();
		rSend.ACTION_TYPE = (int)E_HOMEBASE_ACTION_TYPE.USE_FACTORY;
		rSend.ACTION_SUB_TYPE = new byte[1] { (byte)eSubActionType };
		rSend.VALUE = new int[1] { cParent.RECIPE_ID };

		// 通信送信
		MgrGVProtcol.Send( E_PROTO.HOMEBASE_ACTION, rSend );
	}


	// ================================================================================
	// コマンド処理
	// ================================================================================
	// -------------------------------------------------
	// 戻るボタン.
	// -------------------------------------------------
	protected bool FUNC_BTN_CONFIRM( int _type, object _param )
	{
		// Every FUNC_BTN_* handler returns true only for the COMMAND type it acts on, and false
		// for any other command type.
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 非表示
			PostCommand( ID, (int)E_COM.CLOSE, _param );
		    return true;
		}
		else
		{
		    return false;
		}
	}

	// -------------------------------------------------
	// 更新ボタン.
	// -------------------------------------------------
	protected bool FUNC_BTN_UPDATE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			GVSPItemHomebaseFacilityFactoryRecipe cParent = GetParam<GVSPItemHomebaseFacilityFactoryRecipe>();
			if( cParent == null )
			{
				// A missing parameter still returns true, so the press counts as handled even
				// though nothing is sent.
				return true;
			}
		
			// デベロップ更新は通信必要
			S_SEND_HOMEBASE_ACTION_DATA rSend = new S_SEND_HOMEBASE_ACTION_DATA();
			// Only ACTION_TYPE is set, with no sub type or value.
			rSend.ACTION_TYPE = (int)E_HOMEBASE_ACTION_TYPE.USE_FACTORY;

			// 通信送信
			MgrGVProtcol.Send( E_PROTO.HOMEBASE_ACTION, rSend );

			return true;
		}
		else
		{
		    return false;
		}
	}

	// -------------------------------------------------
	// 製造ボタン.
	// -------------------------------------------------
	protected bool FUNC_BTN_MAKE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			GVSPItemHomebaseFacilityFactoryRecipe cParent = GetParam<GVSPItemHomebaseFacilityFactoryRecipe>();
			if( cParent == null )
			{
				return true;
			}

			// 元データが無ければ無視
			S_FIX_HOMEBASE_RECIPE rFixRecipe = MgrGVFix.FindDataHomebaseRecipe( cParent.RECIPE_ID );
			if( rFixRecipe == null )
			{
				return true;
			}

			int nPossM = MgrGVPlayer.ITEM_LIST.GetItemCount( rFixRecipe.RESULT_ID );
			// The check uses the count after making. For example, owning 990 with RESULT_NUM 9
			// gives 999 and is refused, while owning 989 gives 998 and is allowed.
			if( ( nPossM + rFixRecipe.RESULT_NUM ) >= 999 )
			{
				// --------------------------------------------
				// 999個はゆるさねぇ
				// --------------------------------------------
				string strMesSend = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_MAXNG );
				// The refusal dialog only confirms; its callback CB_CONFIRM does nothing, so no
				// packet is sent.
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMesSend, DefsCol.UI, _param ),
					CB_CONFIRM );
			}
			else
			{
				// 確認ダイアログ
				// 通信後SPの更新と画面のリセット。通信内容をそのまま使う
				string strMesSend = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_YN, rFixRecipe.RECIPE_NAME );
				// The yes/no dialog names the recipe, and only a yes reaches CB_MAKE_Y, which
				// sends FACTORY_MAKE.
				GVWndYesNo.Create(
					new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMesSend, DefsCol.UI, _param ),
					CB_MAKE_Y );
			}

			return true;
		}
		else
		{
		    return false;
		}
	}

	// -------------------------------------------------
	// 製造・キャンセルボタン.
	// -------------------------------------------------
	protected bool FUNC_BTN_MAKE_CANCEL( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// 確認ダイアログ
			// 通信後SPの更新と画面のリセット。通信内容をそのまま使う
			string strMesSend = MgrGVFix.GetMes( E_SYS_MES.Homebase_MSG_HOMEBASE_DEVELOP_CANCEL );
			// No parameter check here; SendFactoryAction in the yes callback skips sending when
			// the parameter is missing.
			GVWndYesNo.Create(
				new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMesSend, DefsCol.UI, _param ),
				CB_CANCEL_Y );

			return true;
		}
		else
		{
		    return false;
		}
	}

	// -------------------------------------------------
	// 受け取りボタン.
	// -------------------------------------------------
	protected bool FUNC_BTN_RECV( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Receive has no confirmation dialog: one press sends FACTORY_RECV right away.
			GVSPItemHomebaseFacilityFactoryRecipe cParent = GetParam<GVSPItemHomebaseFacilityFactoryRecipe>();
			if( cParent == null )
			{
                return true;
			}

			// プロトコル送信
			SendFactoryAction( E_HOMEBASE_ACTION_SUB_TYPE.FACTORY_RECV );


			// 実処理は保存後のサーバーからの結果で行う
			MgrGVPlayer.HOMEBASE.LAST_ACTION.SetLastActionInfo(
				E_HOMEBASE_ACTION_TYPE.USE_FACTORY,
				E_HOMEBASE_ACTION_SUB_TYPE.FACTORY_RECV,
				cParent.RECIPE_ID
			);
			
			return true;
		}
		else
		{
		    return false;
		}
	}

	// -------------------------------------------------
	// 確認ダイアログCB
	// -------------------------------------------------
	protected void CB_MAKE_Y( object _param )
	{
		// プロトコル送信
		SendFactoryAction( E_HOMEBASE_ACTION_SUB_TYPE.FACTORY_MAKE );
	}

	// -------------------------------------------------
	// 確認ダイアログCB
	// -------------------------------------------------
	protected void CB_CANCEL_Y( object _param )
	{
		// プロトコル送信
		SendFactoryAction( E_HOMEBASE_ACTION_SUB_TYPE.FACTORY_CANCEL );
	}

	// -------------------------------------------------
	// 確認ダイアログCB
	// -------------------------------------------------
	protected void CB_CONFIRM( object _param )
	{
		// なにもしない
	}

	/// <summary>
	/// Reports whether either child window is still tweening, so a page swap is not started while
	/// the previous one is still animating.
	/// </summary>
	protected bool IsChanging()
	{
		// 子画面のチェック
		WndBase rChild0 = MgrWnd.Find( ID_CHILD_MATTER );
		WndBase rChild1 = MgrWnd.Find( ID_CHILD_RESTRICTION );
		if( rChild0 != null && rChild0.IsActiveTween()) { return true; }
		if( rChild1 != null && rChild1.IsActiveTween()) { return true; }
		return false;
	}

	// -------------------------------------------------
	// ボタンで子画面入れ替え
	// -------------------------------------------------
	protected bool FUNC_BTN_CHANGE_PAGE( int _type, object _param )
	{
		if( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Returns false, not true, so a press made during an animation is reported as not
			// handled.
			if( IsChanging() ) { return false; }

			WndBase rChild0 = MgrWnd.Find( ID_CHILD_MATTER );
			WndBase rChild1 = MgrWnd.Find( ID_CHILD_RESTRICTION );
			// This toggles between the two children. The restriction child is created the first
			// time with the same parameter as this window, and shown again after that.
			if( rChild0.IsShow() )
			{
				rChild0.Hide();
				if( rChild1 == null )
				{
					MgrWnd.CreateWindow<GVChildHomebaseFacilityFactoryRecipeRestrictionSP>(
						new InfoWnd( ID_CHILD_RESTRICTION, 0, 0,
							GVChildHomebaseFacilityFactoryRecipeRestrictionSP.CalcWidth(),
							GVChildHomebaseFacilityFactoryRecipeRestrictionSP.CalcHeight(),
							this )
						{ PARAM = GetParam<GVSPItemHomebaseFacilityFactoryRecipe>() } );
				}
				else
				{
					rChild1.Show();
				}
			}
			else
			{
				rChild0.Show();
				rChild1.Hide();
			}

			return true;
		}

		return false;
	}
}
