/// 古代遺跡用 選択アイテム
public class GVSelItemRuin : SelItemBase
{
	/// <summary>
	/// Seconds for each step of the gold-rush blink.
	/// </summary>
	private const float FADE_TIME	= 1.0f ;	/// フェード時間
	/// <summary>
	/// One window id per row for the gold-rush text sprite made by MakeRuinList or MakeRuinArchive.
	/// </summary>
	int ID_SPR_GOLD_RASH		= MgrWnd.GetNewWindowID() ;

	/// 初期化
	public GVSelItemRuin()
	{
	}

	// Use this for initialization
	public void Start()
	{
	}

	/// 更新
	public void Update()
	{
		base.Update();
	}

	/// 横幅
	public static int CalcWidth( int nFlag )
	{
		// Bits 0x0001, 0x0002, 0x0004 and 0x0008 select the row type; all four give width 375, and
		// a flag with none of them gives 100.
		if ( ( nFlag & 0x0001 ) > 0 )	{ return 375 ; }
		if ( ( nFlag & 0x0002 ) > 0 || ( nFlag & 0x0008 ) > 0 )	{ return 375 ; }
		if ( ( nFlag & 0x0004 ) > 0 )	{ return 375 ; }
		return 100 ;
	}

	/// 高さ
	public static int CalcHeight( int nFlag )
	{
		// Heights use the same bits, tested in this order: 0x0001 gives 91, 0x0002 or 0x0008 gives
		// 60, and 0x0004 gives 91, else 100. With flag 0x0003 the first test wins, giving 91.
		if ( ( nFlag & 0x0001 ) > 0 )	{ return 91 ; }
		if ( ( nFlag & 0x0002 ) > 0 || ( nFlag & 0x0008 ) > 0 )	{ return 60 ; }
		if ( ( nFlag & 0x0004 ) > 0 )	{ return 91 ; }
		return 100 ;
	}

	/// 中身
	protected override void MakeContents()
	{
		GVSPItemRuin rParam = GetParam<GVSPItemRuin>() ;
		
		SetParam( rParam.ID );
		
		// Only the first type bit found, testing 0x0001, 0x0002, 0x0004 then 0x0008, builds
		// content. A flag with none of them builds no content but can still get the button.
		if ( ( rParam.FLAG & 0x0001 ) > 0 )			{ MakeRuinList() ; }		// 遺跡リスト
		else if ( ( rParam.FLAG & 0x0002 ) > 0 )	{ MakeLevelList() ; }		// 冒険度リスト
		else if ( ( rParam.FLAG & 0x0004 ) > 0 )	{ MakeRuinArchive() ; }		// アーカイブ
		else if ( ( rParam.FLAG & 0x0008 ) > 0 )	{ MakeCateLevelList() ; }	// 冒険度リスト(イベント遺跡)

		// 選択不可でなければ決定ボタンを生成する
		if ( ( rParam.FLAG & 0x10000000 ) == 0 )
		{
			// Bit 0x10000000 marks the row unselectable. Only when it is clear is the decision
			// button built, through the base version, because this class's own override is empty.
			base.MakeLayerButton() ;
		}
	}

	/// 遺跡名一覧 生成
	protected void MakeRuinList()
	{
		// Image at (10,10), 64 by 64. Name, sub-title and message stack at x 89. The bar sits at
		// (150,64) and the percent is right-aligned at x 358. The complete icon goes at (163,44)
		// and the gold-rush text at (92,24).
		int RX = 10 ;		int RY = 10 ;
		int RW = 64 ;		int RH = 64 ;
		int NX = 80+9 ;		int NY = 11 ;
		int SX = 80+9 ;		int SY = 36 ;
		int PX = 80+9 ;		int PY = 61 ;
		int BX = 150 ;		int BY = 64 ;	int BW = 146 ;	int BH = 19 ;
		int VX = 358 ;		int VY = 61 ;
		int ICX = 163 ;		int ICY = 44 ;
		int GRX = 92 ;		int GRY = 24 ;
		
		GVSPItemRuin rParam = GetParam<GVSPItemRuin>() ;
		// An ID of 0 leaves the row empty.
		if ( rParam.ID == 0 )	{ return ; }

		// 画像
		GVWndFStill.CreateFunc( new IWDiscoverySpr( rParam.IMAGE_ID, RX, RY, RW, RH, this ){
			PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 )
		} ) ;

		// 名称
		InfoWndLbl rLabel = new InfoWndLbl( rParam.NAME, DefsCol.UI, NX, NY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rLabel ) ;

		// 進行率が100%未満の時
		if ( rParam.PROGRESS != 100 )
		{
			// サブ名称
			InfoWndLbl rSubLabel = new InfoWndLbl( rParam.SUB_TITLE, DefsCol.UI, SX, SY, MgrSystem.FS_W16, this ) ;
			MgrWnd.CreateLbl( rSubLabel ) ;

			// 読み物
			string strMes2 = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_DIG_RUIN_OPEN ) ;
			InfoWndLbl rInfo2 = new InfoWndLbl( strMes2, DefsCol.UI, PX, PY, MgrSystem.FS_W16, this ) ;
			MgrWnd.CreateLbl( rInfo2 ) ;
			
			// Any progress other than exactly 100 shows a bar filled on a 0 to 100 scale, under a
			// fresh window id, plus the percentage. Exactly 100 shows icon 62 in the else branch
			// instead.
			InfoWndBar rBar = new InfoWndBar( MgrWnd.GetNewWindowID(), BX, BY, BW, BH, 0, rParam.PROGRESS, 100, this ) ;
			GVWndBarLarge.CreateFunc( rBar ) ;
				
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PERCENT, rParam.PROGRESS.ToString() ) ;
			InfoWndLbl rInfo = new InfoWndLbl( strMes, DefsCol.UI, VX, VY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT ) ;
			MgrWnd.CreateLbl( rInfo ) ;
		}
		// 進行率が100%以上の時
		else
		{
			IWIconSpr_SP spr = new IWIconSpr_SP( 62, ICX, ICY, this ) ;
			MgrWnd.CreateSpr( spr ) ;
		}

		// 金鉱脈チェック
		if ( MgrGVPlayer.STATUS.IsGoldRashRuinBase( (int)(rParam.ID) ) == true )
		{
			// Gold-rush ruins get a text sprite as a SLAVE child. Its parameter starts at 0 before
			// the blink loop is started.
			IWTextCGSpr rInfo = new IWTextCGSpr( ID_SPR_GOLD_RASH, 102, GRX, GRY, this ) ;
			rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE ;
			WndBase cWnd = MgrWnd.CreateSpr( rInfo ) ;

			cWnd.SetParam( 0 ) ;
			BlinkGoldRashStr( cWnd, (float)0.0f ) ;
		}
	}
	
	/// 遺跡アーカイブ 生成
	protected void MakeRuinArchive()
	{
		int RX = 10 ;		int RY = 10 ;
		int RW = 64 ;		int RH = 64 ;
		int NX = 80+9 ;		int NY = 11 ;
		int SX = 80+9 ;		int SY = 36 ;
		int PX = 80+9 ;		int PY = 61 ;
		int BX = 150 ;		int BY = 64 ;	int BW = 146 ;	int BH = 19 ;
		int VX = 358 ;		int VY = 61 ;
		int ICX = 163 ;		int ICY = 44 ;
		int GRX = 92 ;		int GRY = 24 ;
		
		GVSPItemRuin rParam = GetParam<GVSPItemRuin>() ;
		if ( rParam.ID == 0 )	{ return ; }

		// 画像
		GVWndFStill.CreateFunc( new IWDiscoverySpr( rParam.IMAGE_ID, RX, RY, RW, RH, this ){
			PARAM = new GVWPFStill( GVWPFStill.E_FRAME.NONE, true, 0 )
		} ) ;

		// 名称
		InfoWndLbl rLabel = new InfoWndLbl( rParam.NAME, DefsCol.UI, NX, NY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rLabel ) ;

		// 進行率が100%未満の時
		if ( rParam.PROGRESS != 100 )
		{
			// サブ名称
			InfoWndLbl rSubLabel = new InfoWndLbl( rParam.SUB_TITLE, DefsCol.UI, SX, SY, MgrSystem.FS_W16, this ) ;
			MgrWnd.CreateLbl( rSubLabel ) ;

			// 読み物
			string strMes2 = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_DIG_RUIN_COMPLETE ) ;
			// Apart from this message key, the layout matches MakeRuinList.
			InfoWndLbl rInfo2 = new InfoWndLbl( strMes2, DefsCol.UI, PX, PY, MgrSystem.FS_W16, this ) ;
			MgrWnd.CreateLbl( rInfo2 ) ;
			
			InfoWndBar rBar = new InfoWndBar( MgrWnd.GetNewWindowID(), BX, BY, BW, BH, 0, rParam.PROGRESS, 100, this ) ;
			GVWndBarLarge.CreateFunc( rBar ) ;
				
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PERCENT, rParam.PROGRESS.ToString() ) ;
			InfoWndLbl rInfo = new InfoWndLbl( strMes, DefsCol.UI, VX, VY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT ) ;
			MgrWnd.CreateLbl( rInfo ) ;
		}
		// 進行率が100%以上の時
		else
		{
			IWIconSpr_SP spr = new IWIconSpr_SP( 62, ICX, ICY, this ) ;
			MgrWnd.CreateSpr( spr ) ;
		}
	
		// 金鉱脈チェック
		if ( MgrGVPlayer.STATUS.IsGoldRashRuinBase( (int)(rParam.ID) ) == true )
		{
			IWTextCGSpr rInfo = new IWTextCGSpr( ID_SPR_GOLD_RASH, 102, GRX, GRY, this ) ;
			rInfo.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE ;
			WndBase cWnd = MgrWnd.CreateSpr( rInfo ) ;

			cWnd.SetParam( 0 ) ;
			BlinkGoldRashStr( cWnd, (float)0.0f ) ;
		}
	}
	
	/// 冒険度一覧 生成
	protected void MakeLevelList()
	{
		// Name and message at x 26, bar at (88,36), percent right-aligned at x 295, complete icon
		// at (266,29).
		int NX = 2*13 ;	int NY = 6 ;
		int DX = 2*13 ;	int DY = 31 ;
		int BX = 176-2*44 ;	int BY = 36 ;	int BW = 146 ;	int BH = 19 ;
		int VX = 295 ;	int VY = 31 ;
		int ICX = 266 ;	int ICY = 29 ;
		
		GVSPItemRuin rParam = GetParam<GVSPItemRuin>() ;
		if ( rParam.ID == 0 )	{ return ; }
		
		// 名前
		InfoWndLbl rLabel = new InfoWndLbl( rParam.NAME, DefsCol.UI, NX, NY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rLabel ) ;
		
		// 進行率が100%未満の時
		if ( rParam.PROGRESS != 100 )
		{
			// 読み物
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_DIG_RUIN_OPEN ) ;
			InfoWndLbl rInfo = new InfoWndLbl( strMes, DefsCol.UI, DX, DY, MgrSystem.FS_W16, this ) ;
			MgrWnd.CreateLbl( rInfo ) ;
			
			InfoWndBar rBar = new InfoWndBar( MgrWnd.GetNewWindowID(), BX, BY, BW, BH, 0, rParam.PROGRESS, 100, this ) ;
			GVWndBarLarge.CreateFunc( rBar ) ;
				
			string strMes2 = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_PERCENT, rParam.PROGRESS.ToString() ) ;
			InfoWndLbl rInfo2 = new InfoWndLbl( strMes2, DefsCol.UI, VX, VY, MgrSystem.FS_W16, this, MgrWnd.E_INNER_PIVOT.RIGHT ) ;
			MgrWnd.CreateLbl( rInfo2 ) ;
		}
		// 進行率が100%以上の時
		else
		{
			IWIconSpr_SP spr = new IWIconSpr_SP( 62, ICX, ICY, this ) ;
			MgrWnd.CreateSpr( spr ) ;
		}
		
		// APボタン生成
		if ( rParam.NEED_AP > 0 )
		{
			int nWndRxId = MgrWnd.GetNewWindowID() ;
			// When NEED_AP is above 0, an empty-framed button covering the whole row is added. Its
			// size comes from CalcWidth and CalcHeight of the same flag.
			InfoWndLblBtn rInfoBtn = new InfoWndLblBtn( nWndRxId, string.Empty, DefsCol.UI, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, CalcWidth( rParam.FLAG ), CalcHeight( rParam.FLAG ), this, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL ) ;
			rInfoBtn.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE ;
			WndBtn rWnd = MgrWnd.CreateBtn( rInfoBtn ) ;

			// The button carries NEED_AP as its parameter. FUNC_BTN_NO_SELECT, the only command
			// registered for it, formats its command parameter into the warning.
			rWnd.SetParam( rParam.NEED_AP ) ;
			RegCommand(nWndRxId, new WndBase.CmdTable(FUNC_BTN_NO_SELECT));

			// ゲージ
			IWBtnSpr cBar = new IWBtnSpr( MgrWnd.GetNewWindowID(), 115, 0, 0, rWnd ) ;
			// Gauge sprite 115 is cut to the rectangle (127,0), 121 by 60, on the button. The
			// required value is printed on it, for example 12345 as "12,345".
			cBar.SetRect( 127, 0, 121, 60) ;
			WndSprite cSBar = MgrWnd.CreateSpr( cBar ) ;
			
			string strMes = string.Format("{0:#,0}", rParam.NEED_AP );
			InfoWndLblR rInfo = new InfoWndLblR( strMes, DefsCol.UI, 10, 19, MgrSystem.FS_W16, cSBar ) ;
			WndLbl.CreateFunc( rInfo ) ;

			// The row is disabled after the overlay button is in place.
			SetEnable( false, true ) ;
		}
	}

	/// 冒険度一覧 イベント遺跡用に生成
	protected void MakeCateLevelList()
	{
		int NX = 8 ;	int NY = 15 ;
		int ICXR = 266 ;	int ICY = 12 ;
		
		GVSPItemRuin rParam = GetParam<GVSPItemRuin>() ;
		if ( rParam.ID == 0 )	{ return ; }
		
		// イベント遺跡名
		InfoWndLbl rLabel = new InfoWndLbl( rParam.NAME, DefsCol.UI, NX, NY, MgrSystem.FS_W16, this ) ;
		MgrWnd.CreateLbl( rLabel ) ;

		// 選択不可なら
		if ( ( rParam.FLAG & 0x10000000 ) > 0 )
		{
			// Unselectable rows are disabled and never get the New marker, even when NEW is true.
			SetEnable( false, true ) ;
		}
		// 新規ならNew表示を出す
		else if ( rParam.NEW == true  )
		{
			IWIconSpr_SP spr = new IWIconSpr_SP( 65, ICXR, ICY, this ) ;
			WndBase cWnd = MgrWnd.CreateSpr( spr ) ;
			// The marker's alpha loops with SIN_RETURN_LOOP and has no completion callback.
			cWnd.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN_LOOP, DELAY_STD_TIME, 2.0f, null ) ;
		}
	}

	// ボタン個別設定は無し
	protected override void MakeLayerButton()
	{
	}

	/// 選択不可の決定動作
	protected bool FUNC_BTN_NO_SELECT( int _type, object _param )
	{
		// 冒険度の制約で選択不可
		if ( _type == (int)E_COMMAND_TYPE.COMMAND )
		{
			// Handles only COMMAND events, returning true. The dialog callback CB_IDLE does
			// nothing.
			string strMes = MgrGVFix.GetMes( E_SYS_MES.Adventure_MSG_ADV_CANNOT_UNDER_ADV_POINT, ((int)_param).ToString() ) ;
			GVWndYesNo.Create( new WndParamYesNo( WndParamYesNo.E_TYPE.CONFIRM_MES, strMes, DefsCol.UI ), CB_IDLE ) ;
			return true ;
		}

		return false ;
	}
	
	/// OK
	protected void CB_IDLE( object _param )
	{
	}

	/// 金鉱脈金塊文字点滅処理
	protected void BlinkGoldRashStr( WndBase wndTarget, float fParam )
	{
		// Toggles the window parameter between 0 and 1 and starts an alpha tween using the
		// previous value, passing itself as the completion callback. Starting from 0, the first
		// pass stores 1 and tweens with 0; the next stores 0 and tweens with 1. Each step lasts
		// FADE_TIME, and the loop repeats as tweens complete.
		byte nParam = byte.Parse( wndTarget.PARAM.ToString() ) ;
		wndTarget.SetParam( (int)( nParam+1 ) % 2 ) ;
		wndTarget.SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, (float)( nParam ), FADE_TIME, BlinkGoldRashStr ) ;
	}
}
