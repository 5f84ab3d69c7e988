// 履歴
using UnityEngine;


public class GVSelItemPVPHistory : SelItemBase
{
	// 結果
	private const int RATE_X	= 16;
	/// <summary>
	/// Column start and width pairs used to centre each label within its column.
	/// </summary>
	private const int RATE_W	= 32;
	
	// 名前
	private int NAME_X			= 80;
	/// <summary>
	/// All labels share this y.
	/// </summary>
	private const int NAME_Y	= 27;
	private const int NAME_W	= 180;
	
	// 提督Lv
	private const int LV_X		= 288;
	/// <summary>
	/// In ladder mode this width is also used to centre the world column at x=256 and the level
	/// column at x=320.
	/// </summary>
	private const int LV_W		= 36;
	
	// 日付
	private const int DATE_X	= 380;
	private const int DATE_W	= 144;

	// 結果
	private const int RES_X		= 564;
	private const int RES_W		= 64;
	
	/// <summary>
	/// Reserved per instance so that MakeButton can destroy and recreate the profile button by ID.
	/// </summary>
	private int ID_BTN_PROFILE	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public GVSelItemPVPHistory()
	{
	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	public void Start()
	{
	}

    /// <summary>
	/// Update this instance.
	/// </summary>
	public void Update()
	{
		base.Update();
	}

	// 横幅取得
	public static int	CalcWidth	()				{ return 800; }

	// 縦幅取得
	public static int	CalcHeight()				{ return 34+22+14; }

	/// <summary>
	/// 生成時に呼びだされます
	/// </summary>
	protected override void		MakeContents()
	{
		GVSPItemPVPHistory param = this.GetParam<GVSPItemPVPHistory>();

		// 情報がある場合
		if ( param.MATCH_HISTORY != null && param.MATCH_HISTORY.TARGET_ID > 0 ) {
			// 文字色
			Color col = DefsCol.UI;
			// An ATTACK value of 1 colours the whole row red.
			if ( param.MATCH_HISTORY.ATTACK == 1 ) {
				col = DefsCol.UI_RED;
			}

			// レート
			InfoWndLbl labelz2		= new InfoWndLbl( param.MATCH_HISTORY.TARGET_RATE.ToString(),	col, (RATE_X), NAME_Y, MgrSystem.FS_W16, this );

			// 名前
			InfoWndLbl label		= new InfoWndLbl( param.MATCH_HISTORY.TARGET_NAME,	col, NAME_X, NAME_Y, MgrSystem.FS_W16, this );
			InfoWndLbl label2		= null;
			
			InfoWndLbl label6		= null;
			// Ladder mode adds a world column at 256 ("-" when the world ID is 0) and moves the
			// level to 320; other modes put the level at LV_X.
			if(param.TYPE == GVCPPVPHistoryList.E_PVP_TYPE.LADDER)
			{
				label6			= new InfoWndLbl( param.MATCH_HISTORY.TARGET_WORLD_ID == 0 ? "-" : param.MATCH_HISTORY.TARGET_WORLD_ID.ToString(), col, 256, NAME_Y, MgrSystem.FS_W16, this );
				label2			= new InfoWndLbl( param.MATCH_HISTORY.TARGET_LV.ToString(),	col, 320, NAME_Y, MgrSystem.FS_W16, this );
			}
			else
			{
				label2			= new InfoWndLbl( param.MATCH_HISTORY.TARGET_LV.ToString(),	col, LV_X, NAME_Y, MgrSystem.FS_W16, this );
			}

			// 日付
			System.DateTime date	= System.Convert.ToDateTime( param.MATCH_HISTORY.MATCH_DATE );
			// Convert.ToDateTime throws if MATCH_DATE cannot be parsed; the label shows month/day
			// and a 24-hour time.
			InfoWndLbl label3		= new InfoWndLbl( date.ToString("MM/dd HH:mm"),				col, DATE_X, NAME_Y, MgrSystem.FS_W16, this );

			// 結果
			string sResult			= MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RESULT_WIN);
			// LOSE_INFERIORITY and LOSE_COMPLETE show the lose text, DRAW shows the draw text, and every other
			// result shows win.
			if ( param.MATCH_HISTORY.MATCH_RESULT == (int)E_BATTLE_RESULT.LOSE_INFERIORITY || param.MATCH_HISTORY.MATCH_RESULT == (int)E_BATTLE_RESULT.LOSE_COMPLETE ) {
				sResult				= MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RESULT_LOSE);
			} else if ( param.MATCH_HISTORY.MATCH_RESULT == (int)E_BATTLE_RESULT.DRAW ) {
				sResult				= MgrGVFix.GetMes(E_SYS_MES.Kr_Msg_MSG_PVP_RESULT_EVEN);
			}
			InfoWndLbl label4		= new InfoWndLbl( sResult,									col, RES_X, NAME_Y, MgrSystem.FS_W16, this );
			
			// 各コンポーネントの自動センター寄せ
			labelz2.X				= RATE_X + ((RATE_W - (int)(labelz2.SIZE.x))/2);
			// X = column start + (column width - label width)/2 with integer division, e.g. a
			// 100-wide name gives 80+(180-100)/2 = 120; a label wider than its column starts left
			// of the column start.
			label.X					= NAME_X + ((NAME_W - (int)(label.SIZE.x))/2);
			label2.X				= LV_X + ((LV_W - (int)(label2.SIZE.x))/2);
			label3.X				= DATE_X + ((DATE_W - (int)(label3.SIZE.x))/2);
			label4.X				= RES_X + ((RES_W - (int)(label4.SIZE.x))/2);
			if(label6 != null)
			{
				// Overrides the level position set above, because ladder mode uses different
				// columns.
				label6.X			= 256 + ((LV_W - (int)(label6.SIZE.x))/2);
				label2.X			= 320 + ((LV_W - (int)(label2.SIZE.x))/2);
			}

			// コンポーネントの作成
			WndLbl.CreateFunc( labelz2 );
			// The name window is kept so that the overlord icon can be attached to it.
			WndBase wndLabel = WndLbl.CreateFunc( label );
			if ( MgrGVPlayer.GUILD_BOSS.IsInOverLordList( param.MATCH_HISTORY.TARGET_ID ) ) {
				MgrGVPlayer.GUILD_BOSS.SetOverLordIcon( wndLabel );
			}
			WndLbl.CreateFunc( label2 );
			WndLbl.CreateFunc( label3 );
			WndLbl.CreateFunc( label4 );
			if(label6 != null)
			{
				WndLbl.CreateFunc( label6 );
			}

			// プロフィールボタンを生成
			MakeButton( this );
		}
		
		// Runs for empty rows too, so the background still alternates.
		ChangeBack();
		
		// コールバック登録
		MgrGVProtcol.RegCallBack( E_PROTO.OTHER_PROFILE_READY, this.CB_PROFILE_READY_S, null );
	}

	// ボタンを生成する際に呼びだされます
	protected void MakeButton(WndBase wndParent)
	{
		GVSPItemPVPHistory param	= this.GetParam<GVSPItemPVPHistory>();
		// Targets with ID 10000 or lower get no profile button; callers must already have checked
		// that MATCH_HISTORY is not null.
		if ( param.MATCH_HISTORY.TARGET_ID <= 10000 ) {
			return;
		}

		// MakeContents and MakeLayerButton both call this, so destroying first leaves one button,
		// parented to whichever caller ran last.
		MgrWnd.FindDestroy( ID_BTN_PROFILE );
		RegCommand( ID_BTN_PROFILE, new CmdTable( this.FUNC_BTN_PROFILE ) );
		
		const int		X = 691;
		const int		Y = 9;
		const int		W = 94;
		const int		H = 56;
		
		IWBtnBtn pBtn		= new IWBtnBtn( ID_BTN_PROFILE, 1, X, Y, W, H, wndParent );
		pBtn.TITLE			= MgrGVFix.GetMes( E_SYS_MES.General_MSG_FRIEND_SEE_PROFILE );
		WndBase wnd			= GVWndIconLblBtn.CreateFunc( pBtn );
		// The target ID becomes the button param and reaches FUNC_BTN_PROFILE as _param.
		wnd.SetParam( param.MATCH_HISTORY.TARGET_ID );
	}
	
	/// <summary>
	/// ボタンを生成する際に呼びだされます
	/// </summary>
	protected override void MakeLayerButton()
	{
		GVSPItemPVPHistory param = this.GetParam<GVSPItemPVPHistory>();

		// 情報がある場合
		if ( param.MATCH_HISTORY != null && param.MATCH_HISTORY.TARGET_ID > 0 ) {
			// A transparent SLAVE button of full row size, made only for rows with history; the
			// profile button is then rebuilt under it.
			InfoWnd pInfo = new InfoWnd( ID_LAYER_BUTTON, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this );
			pInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;

			WndBtn wnd = MgrWnd.CreateBtn( pInfo );
			wnd.EnableOffset( false );
			wnd.SetParam( m_objParam );

			MakeButton( wnd );
		}
	}

	// プロフィールボタン
	protected bool FUNC_BTN_PROFILE( int _type, object _param )
	{
		switch( _type ) {
		case (int)E_COMMAND_TYPE.COMMAND:
			S_SEND_OTHER_PROFILE_READY_DATA cSend	= new S_SEND_OTHER_PROFILE_READY_DATA();
			// The cast needs the boxed int set by MakeButton.
			cSend.TARGET_ID					= (int)_param;
			MgrGVProtcol.Send( E_PROTO.OTHER_PROFILE_READY, cSend );
			break;
		}
		// Every command type is reported as handled.
		return true;
	}

	// 相手のプロフィールデータを取得する
	protected bool CB_PROFILE_READY_S( E_PROTO _proto, object _param )
	{
		// The response may be null if the payload is another type; it is passed on as is.
		S_RECV_OTHER_PROFILE_READY_DATA rData	= _param as S_RECV_OTHER_PROFILE_READY_DATA;

		GVWndViewBase pView = MgrGVApp.GetView();
		if ( pView == null ) {
			return true;
		}
		
		// Only the PVP and ladder views show the profile; any other view ignores the response.
		if ( pView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.PVP ) {
			GVWndPVPView pWndView = pView as GVWndPVPView;
			pWndView.ShowProfileWnd( rData );
		}
		else if ( pView.VIEW_TYPE == GVWndViewBase.E_VIEW_TYPE.LADDER ) {
			GVWndLadderPVPView pWndView = pView as GVWndLadderPVPView;
			pWndView.ShowProfileWnd( rData );
		}
		return true;
	}
}
