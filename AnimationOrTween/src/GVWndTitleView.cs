/*
 * Title screen view. OnCreate lays out the full-screen title view, a version label and the start
 * button, and, outside maintenance, the news button with two unread-signal sprites, the system
 * sound button and the delete-patch button, then binds their IDs to handlers through RegCommand.
 * Update blinks the two signal sprites while the last time the player opened the news is older
 * than MgrGVNet.LATEST_INFORMATION_DATE. Pressing start logs in through CayenneSDK when logged
 * out, and otherwise sends a CHECK_ASSETS request whose reply, in CB_CHECK_ASSET, either moves to
 * the asset-check scene or restarts the check. The news window is created once and after that only
 * hidden and shown, with the info buttons toggled the opposite way. The delete-patch button asks
 * for confirmation, then deletes the patch and restarts the asset check.
 */
using UnityEngine;

public class GVWndTitleView : GVWndViewBase
{

	/// <summary>
	/// Each instance draws fresh window IDs from MgrWnd when it is constructed, and every Find and
	/// RegCommand below goes through these fields.
	/// </summary>
	int ID_BTN_GAMESTART = MgrWnd.GetNewWindowID();
	int ID_BTN_NEWS = MgrWnd.GetNewWindowID();
	int ID_SPR_SIGNAL = MgrWnd.GetNewWindowID();
	int ID_SPR_SIGNAL_VIBRATION = MgrWnd.GetNewWindowID();

	int ID_WND_NEWS = MgrWnd.GetNewWindowID();
	int ID_BTN_DELPATCH = MgrWnd.GetNewWindowID();
	int ID_BTN_SYSTEM_SOUND = MgrWnd.GetNewWindowID();

	int ID_WND_BANNER = MgrWnd.GetNewWindowID();

	// 各配置座標
	private const int	X_SOUND				= 16;
	private const int	Y_SOUND				= 527;
	private const int	SIZE_SOUND			= 80;

	private const int	BTN_START_X			= 347;					// ボタン座標
	private const int	BTN_START_Y			= 470;					// ボタン座標

	private const int	BTN_NEWS_X			= 138;					// お知らせボタン座標
	private const int	BTN_NEWS_Y			= 490;					// お知らせボタン座標

	private const int	BTN_PATCH_X			= 621;					// 差分消すボタン座標
	private const int	BTN_PATCH_Y			= 490;					// 差分消すボタン座標

	private const int	WND_BANNER_X		= 16;					// バナーのウィンドウここから
	private const int	WND_BANNER_Y		= 16;					// バナーのウィンドウここから


	/// <summary>
	/// Blink phase in seconds, kept in [0, 1): below 0.5 the plain signal sprite shows, otherwise
	/// the vibrating one.
	/// </summary>
	protected float m_fSwitch;
	/// <summary>
	/// Time in seconds, as produced by Util.DateToSecond, when the news was last opened. It is
	/// loaded from prefs in OnCreate only outside maintenance, and updated by FUNC_BTN_NEWS.
	/// </summary>
	protected int	m_nLastLookInformationDateTime;

	public void Start()
	{
		base.Start ();
	}
	

	public void Update ()
	{
		// Base.
		base.Update();

		// お知らせを未読アイコンのアニメーション.
		if ( m_nLastLookInformationDateTime < MgrGVNet.LATEST_INFORMATION_DATE )
		{
			WndBase rwIcon = MgrWnd.Find(ID_SPR_SIGNAL);
			WndBase rwVibrationIcon = MgrWnd.Find(ID_SPR_SIGNAL_VIBRATION);
			// Under maintenance the sprites are never created, so both lookups fail and this
			// branch does nothing.
			if ( rwIcon != null && rwVibrationIcon != null )
			{
				// Example: with m_fSwitch at 0.9 and a 0.3 s frame, the sum of 1.2 wraps to 0.2,
				// so the plain sprite shows. One full plain-then-vibrating cycle takes one second.
				m_fSwitch += MgrSystem.DeltaTime();
				if ( m_fSwitch > 1.0f )
				{
					m_fSwitch -= 1.0f;
				}

				bool bIsShow1 = ( m_fSwitch < 0.5f ) ? true : false;
				if ( bIsShow1 )
				{
					rwIcon.Show();
					rwVibrationIcon.Hide();
				}
				else
				{
					rwIcon.Hide();
					rwVibrationIcon.Show();
				}
			}
		}
		else
		{
			// The news has been seen since the latest information date, so both sprites are forced
			// hidden every frame.
			WndBase rwIcon = MgrWnd.Find(ID_SPR_SIGNAL);
			WndBase rwVibrationIcon = MgrWnd.Find(ID_SPR_SIGNAL_VIBRATION);
			if ( rwIcon != null && rwVibrationIcon != null )
			{
				rwVibrationIcon.Hide();
				rwIcon.Hide();
			}
		}
	}


	/// <summary>
	/// 事前作成
	/// </summary>
	public override void OnCreate()
	{
		int nX = 0 ;								// ウィンドウ座標
		int nY = 0 ;								// ウィンドウ座標

		// The size comes from GVWndViewBase, not from this class's own CalcWidth/CalcHeight.
		int nW = GVWndViewBase.CalcWidth();			// ウィンドウサイズ
		int nH = GVWndViewBase.CalcHeight();		// ウィンドウサイズ
	
		MakeView( E_VIEW_TYPE.TITLE, new Rect(nX, nY, nW, nH) );					// とりあえずぬれたタイトル画面

		// バージョン
		InfoWndLblR rwVersion = new InfoWndLblR("Ver." + MgrGVNet.VERSION, DefsCol.UI, 8, 8, MgrSystem.FS_W14, this);
		MgrWnd.CreateLbl(rwVersion);

		// ゲームスタートボタン
		IWBtnBtn rwBtn = new IWBtnBtn( ID_BTN_GAMESTART, 25, BTN_START_X, BTN_START_Y, this );
		// The start button is created even under maintenance; it is the only button besides the
		// version label in that case.
		MgrWnd.CreateBtn(rwBtn);
		
		// メンテナンス表示以外のボタンをスキップ
		if(MgrGVProtcol.Inst.IS_MAINTENANCE == false)
		{
			rwBtn = new IWBtnBtn( ID_BTN_NEWS, 29, BTN_NEWS_X, BTN_NEWS_Y, this );
			MgrWnd.CreateBtn(rwBtn);


			// The signal sprites are given the news button as parent, so they are only built if
			// that button can be found.
			WndBase rwBar				= MgrWnd.Find(ID_BTN_NEWS);

			if( rwBar != null )
			{
				// お知らせ未いちアイコン
				IWIconSpr rwSignal			= new IWIconSpr( ID_SPR_SIGNAL, 151, 24, 12, rwBar);
				MgrWnd.CreateSpr( rwSignal );

				IWIconSpr rwSignalVib		= new IWIconSpr( ID_SPR_SIGNAL_VIBRATION, 152, 24, 12, rwBar);
				MgrWnd.CreateSpr( rwSignalVib );
			}
			// Read only outside maintenance. Under maintenance the value stays 0, but Update then
			// finds no sprites to blink.
			m_nLastLookInformationDateTime = MgrGVPlayer.SYSTEM.LoadLastLookInformationDateFromPrefs();

			// システム音設定
			rwBtn = new IWBtnBtn( ID_BTN_SYSTEM_SOUND, 145, X_SOUND, Y_SOUND , SIZE_SOUND, SIZE_SOUND, this );
			MgrWnd.CreateBtn(rwBtn);
		}

		// ダウンロード差分削除
		CreateButtonForDelPatch();


		// Start is bound to the CayenneSDK handler. The news, news-close and sound commands are
		// registered only outside maintenance, matching the windows created above. base.OnCreate
		// runs last, after every child and command exists.
		RegCommand( ID_BTN_GAMESTART, new CmdTable(FUNC_BTN_GAMESTART_CAYENNE) );
 		if(MgrGVProtcol.Inst.IS_MAINTENANCE == false)
		{
			RegCommand( ID_BTN_NEWS, new CmdTable(FUNC_BTN_NEWS) );
			RegCommand( ID_WND_NEWS, new CmdTable(FUNC_WND_NEWS) );			// お知らせ閉じる
			RegCommand( ID_BTN_SYSTEM_SOUND, new CmdTable(FUNC_SOUND_BTN) );	// サウンド音量タッチ
		}


		// Base.
		base.OnCreate();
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

	/// <summary>
	/// ゲームスタートボタン
	/// </summary>
	protected bool FUNC_BTN_GAMESTART(int _type, object _param)
	{
		// Only _type 0 is acted on and returns true; every other type returns false.
		if( _type == 0 )
		{
			// If the change to the CHECK_ASSET scene is already reserved, a repeated press sends
			// nothing.
			if( MgrScene.Inst.RESERVE == (int)E_SYS_SCENE.CHECK_ASSET )		// 既にパッチ画面へ遷移予約済み
			{
				return true;
			}
			// 転送開始
			GameLogin();

			return true;
		}
		return false;
	}

	protected void GameLogin()
	{
		// 転送開始
		S_SEND_CHECK_ASSETS_DATA sSend = new S_SEND_CHECK_ASSETS_DATA();
		sSend.PLATFORM = MgrGVApp.GetPlatform();
		MgrGVProtcol.CallBackProtocol cb = new MgrGVProtcol.CallBackProtocol( CB_CHECK_ASSET );
		// The callback is registered before Send so that the reply is routed to CB_CHECK_ASSET.
		MgrGVProtcol.RegCallBack( E_PROTO.CHECK_ASSETS, cb, null );
		MgrGVProtcol.Send(E_PROTO.CHECK_ASSETS, sSend);
	}

	protected bool FUNC_BTN_GAMESTART_CAYENNE(int _type, object _param)
	{
		if( _type == 0 )
		{
			// When logged out, the press only starts the SDK login. When neither logged in nor
			// token success, nothing is sent, but the press still returns true.
			if( CayenneSDK.Inst.isLogout() )
			{
				CayenneSDK.Inst.doLogin();
			}
			else if( CayenneSDK.Inst.isLogin() || CayenneSDK.Inst.isTokenSuccess() )
			{
				GameLogin();
			}

			return true;
		}
		return false;
	}

	protected bool CB_CHECK_ASSET(E_PROTO _proto, object _param)
	{
		S_RECV_CHECK_ASSETS_DATA sRecv = (_param as S_RECV_CHECK_ASSETS_DATA);
		// The asset version from the reply is stored before the patch state is checked.
		MgrGVPlayer.SYSTEM.InitVersion(sRecv.GET_ASSET_VERSION());

		// If the current patch is in place, the next scene is the asset check; otherwise the asset
		// check is restarted.
		if( MgrGVBundle.IsCurrentPatch() )
		{
			MgrScene.SetNext((int)E_SYS_SCENE.CHECK_ASSET);
		}
		else			// 再確認
		{
			ErrorHandle.RestartCheckAsset();
		}


		return true ;
	}


	/// <summary>
	/// 情報ボタン類を非表示
	/// </summary>
    protected void HideInfoButton()
    {
		// Windows that are not found are skipped, since under maintenance neither button exists.
		// The sound button is not affected.
		WndBase rwBtn = MgrWnd.Find( ID_BTN_NEWS );
		if( rwBtn != null )
		{
			rwBtn.Hide();
		}

		rwBtn = MgrWnd.Find( ID_BTN_DELPATCH );
		if( rwBtn != null )
		{
			rwBtn.Hide();
		}
	}

	/// <summary>
	/// 情報ボタン類を再表示
	/// </summary>
    protected void ShowInfoButton()
    {
		WndBase rwBtn = MgrWnd.Find( ID_BTN_NEWS );
		if( rwBtn != null )
		{
			rwBtn.Show();
		}

		rwBtn = MgrWnd.Find( ID_BTN_DELPATCH );
		if( rwBtn != null )
		{
			rwBtn.Show();
		}
	}

    /// <summary>
    /// お知らせ
    /// </summary>
	protected bool FUNC_BTN_NEWS(int _type, object _param)
	{
		if( _type == 0 )
		{
			// まず検索
			GVWndNews rwWindow = MgrWnd.Find(ID_WND_NEWS) as GVWndNews;
			// The window is created on the first open and reused afterwards, because FUNC_WND_NEWS
			// only hides it.
			if( rwWindow == null )
			{
				InfoWnd rwInfo = new InfoWnd( ID_WND_NEWS, 0, 0, GVWndNews.CalcWidth(), GVWndNews.CalcHeight(), this );
				MgrWnd.CreateWindow<GVWndNews>(rwInfo);
			}
			else
			{
				rwWindow.Show();
			}

			// 情報ボタン類を非表示
			HideInfoButton();

			// 時刻保存
			int nLastTime = Util.DateToSecond(MgrGVPlayer.SYSTEM.SERVER_TIME);
			m_nLastLookInformationDateTime = nLastTime;
			MgrGVPlayer.SYSTEM.SaveLastLookInformationDateFromPrefs( nLastTime );

			return true;
		}
		return false;
	}

    /// <summary>
    /// お知らせが閉じられた
    /// </summary>
	protected bool FUNC_WND_NEWS(int _type, object _param)
	{
		if( _type == 0 )
		{
			// まず検索
			GVWndNews rwWindow = MgrWnd.Find(ID_WND_NEWS) as GVWndNews;
			// The info buttons come back only if the news window was actually found and hidden.
			if( rwWindow != null )
			{
				rwWindow.Hide();

				// 情報ボタン類を再表示
				ShowInfoButton();
			}

			return true;
		}
		return false;
	}

    /// <summary>
    /// システム音設定
    /// </summary>
	protected bool FUNC_SOUND_BTN(int _type, object _param)
	{
		if( _type == 0 )
		{
			// Opens the volume control as a modal window with the expand animation. Its sub-UI
			// parameter covers the same size, placed at 0,0.
			InfoWnd rwInfo = new InfoWnd( 32, 0, 0, 
											GVWndVolumeControl.CalcWidth(), GVWndVolumeControl.CalcHeight(),
											this );
			rwInfo.ANIME_TYPE	= InfoWnd.E_OPEN_ANIME.EXPAND;
			WndParamSubUIC rwParam = new WndParamSubUIC(
				0,0,
				GVWndVolumeControl.CalcWidth(), GVWndVolumeControl.CalcHeight(),
				null	);
			rwInfo.PARAM_SUBUI  = rwParam;
			MgrWnd.CreateModal<GVWndVolumeControl>(rwInfo, null, true);

			return true;
		}
		return false;
	}
	// ********** ここから配信した差分を消してもらう処理 **********

	/// <summary>
	/// 作成
	/// </summary>
	private void CreateButtonForDelPatch()
	{
		// Under maintenance neither this button nor its command exists.
		if(MgrGVProtcol.Inst.IS_MAINTENANCE)
		{
			return;
		}
		IWBtnBtn rwBtn = new IWBtnBtn( ID_BTN_DELPATCH, 37, BTN_PATCH_X, BTN_PATCH_Y, this );
		MgrWnd.CreateBtn(rwBtn);


		RegCommand( ID_BTN_DELPATCH, new CmdTable(FUNC_BTN_DELPATCH) );
	}

	protected bool FUNC_BTN_DELPATCH(int _type, object rParam)
	{
		if( _type == 0 )
		{
			string strMes = MgrGVFix.GetMes(E_SYS_MES.Others_MSG_OTHERS_LINKNOTICE_4);

	    	WndParamYesNo WndParam = new WndParamYesNo( WndParamYesNo.E_TYPE.YN_MES, strMes, DefsCol.UI );
			// FUNC_DELPATCH_YES is handed to the dialog as its callback, so deletion happens only
			// through that callback, never in this handler.
			GVWndYesNo.Create(WndParam, FUNC_DELPATCH_YES, null, false, true);

			return true;
		}
		return false;
	}

	/// <summary>
	/// Deletes the downloaded patch data, then restarts the asset check. This is the same restart
	/// CB_CHECK_ASSET uses when the patch is not current.
	/// </summary>
	protected void FUNC_DELPATCH_YES( System.Object _param )
	{
		// ファイル削除
		MgrGVBundle.DeletePatch();

		// アップデート再開
 		ErrorHandle.RestartCheckAsset();
	}
}
