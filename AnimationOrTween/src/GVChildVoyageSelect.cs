using UnityEngine;

/// <summary>
/// 航海生活 限定イベント用　ボタン選択子ウィンドウ
/// </summary>
public class GVChildVoyageSelect : ChildBase
{
	public const float TIME_LIMIT = 10;		//制限時間
	
	//ボタン一つのサイズ
	const int BTN_SIZE_X = 324;
	const int BTN_SIZE_Y = 51;
	
	//答え合わせ結果用
	public enum E_ANSWER
	{
		NONE =0,
		TRUE,	//正解
		FALSE,	//不正解
	}
	
	//ボタンがクリックされた時に通知を受け取るデリゲート型
	public delegate void OnButtonCallback( bool state );
	
	private OnButtonCallback m_onButtonCallback = null;
	   
	int[] m_arWndIDList;
	int[] m_arSelectID;
	int m_nSelectNum = 0;
	
	bool m_bCalled;
	
	//制限時間
	private int	ID_SPR_LIMIT_TIME = MgrWnd.GetNewWindowID();
	private float m_nTimeLimit = TIME_LIMIT;
	
	//答え合わせスプライト用
	private int ID_SPR_ANSWER = MgrWnd.GetNewWindowID();
	private E_ANSWER m_eAnswer = E_ANSWER.NONE;
	private int m_nAnsX;
	private int m_nAnsY;
	
	static int DEF_BTN_SPAN_Y = 36;
	
	/// <summary>
	/// Raises the start event.
	/// </summary>
	void Start( )
	{
		base.Start();
	}
	
	/// <summary>
	/// Raises the update event.
	/// </summary>
	void Update ()
	{
		base.Update();
		
		int nOldTime = (int)m_nTimeLimit;
		
		//タイムを減らしていく
		m_nTimeLimit = m_nTimeLimit - UnityEngine.Time.deltaTime;
		// deltaTime is subtracted every frame, so the remaining time is clamped to zero here;
		// without the clamp the countdown sprite switch would see negative values.
		if( m_nTimeLimit < 0 )
		{
			m_nTimeLimit =0;
			
			//少しの時間が経っていてもcalledはtrue判定なので抜けてしまう
			if( !m_bCalled )
			{
				//不正解したら、XYを補正する
				m_eAnswer = E_ANSWER.FALSE;
				// The cross is shifted 25 down from the first button's centre on timeout;
				// SetAnswerLocation adds to this rather than overwriting it, so the offset must be
				// applied before that call.
				m_nAnsY += 25;
				m_bCalled = true;
				// Button 0 is used as the anchor on timeout because no button was chosen.
				SetAnswerLocation( 0 );
				
				//コールバック
				if( null != m_onButtonCallback ) m_onButtonCallback( false ); 
			}
		}
		
		//１秒毎に更新を行うために処理を行っている。
		if( nOldTime != (int)m_nTimeLimit )
		{
			int nSprID = 0;
			
			// Remaining seconds map to sprite IDs 36 to 44 for one to nine and 45 for zero; the
			// starting value of ten and anything else fall to the zero sprite.
			switch( (int)m_nTimeLimit )
			{
			case 0:		nSprID = 45;	break;
			case 1:		nSprID = 36;	break;
			case 2:		nSprID = 37;	break;
			case 3:		nSprID = 38;	break;
			case 4:		nSprID = 39;	break;
			case 5:		nSprID = 40;	break;
			case 6:		nSprID = 41;	break;
			case 7:		nSprID = 42;	break;
			case 8:		nSprID = 43;	break;
			case 9:		nSprID = 44;	break;
			default:	nSprID = 45;	break;	//０を入れとく
			}
			
			// The old digit is destroyed first because the new sprite reuses the same window ID.
			MgrWnd.FindDestroy( ID_SPR_LIMIT_TIME );
			
			//表示する
			int nX = 470;
			int nY = 54;
			
			IWIconSpr cDrawSpr = new IWIconSpr( ID_SPR_LIMIT_TIME, nSprID, nX, nY, this );
			MgrWnd.CreateSpr( cDrawSpr ); 
		}
		
		//正解が出た
		if( m_eAnswer == E_ANSWER.TRUE )
		{	
			IWIconSpr cDrawSpr = new IWIconSpr( ID_SPR_ANSWER, 244, m_nAnsX, m_nAnsY, this );
			cDrawSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE; 
			MgrWnd.CreateSpr( cDrawSpr );
			
			m_eAnswer = E_ANSWER.NONE;
		}
		
		//バツの出力
		if( m_eAnswer == E_ANSWER.FALSE )
		{
			IWIconSpr cDrawSpr = new IWIconSpr( ID_SPR_ANSWER, 245, m_nAnsX, m_nAnsY, this );
			cDrawSpr.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE; 
			MgrWnd.CreateSpr( cDrawSpr );
			
			m_eAnswer = E_ANSWER.NONE;
		}
	}
	
	/// <summary>
	/// Determines whether this instance is enable the specified kind.
	/// </summary>
	/// <returns>
	/// <c>true</c> if this instance is enable the specified kind; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='kind'>
	/// If set to <c>true</c> kind.
	/// </param>
	public static bool IsEnable( S_INFO_EVENT_FIELD.E_EVENT_KIND kind )
	{
		//イベントが、該当しない場合は　false
		return ( kind == S_INFO_EVENT_FIELD.E_EVENT_KIND.TROUBLE )	//トラブル発生時
			|| (kind == S_INFO_EVENT_FIELD.E_EVENT_KIND.STORM )		//嵐に遭遇した時
		;
	}
	
	/// <summary>
	/// Raises the create event.
	/// </summary>
	public override void OnCreate()
	{
		S_INFO_EVENT_FIELD param = GetParam<S_INFO_EVENT_FIELD>();
		if( !IsEnable( param.KIND ) )
		{
			Destroy();	//無効な場合は画面を閉じる
			return;
		}
		
		//出現する問題の数
		m_nSelectNum = Mathf.Min( 6, 3 + MgrGVPlayer.STATUS.LEVEL / 10 );
		
		//戦闘関連イベントの場合は強制的に２問まで
		if( param.LOG.TYPE == E_LOGBOOK_KIND.BATTLE_CHALLENGE
		|| param.LOG.TYPE == E_LOGBOOK_KIND.BATTLE_ENCOUNTER
		|| param.LOG.TYPE == E_LOGBOOK_KIND.BATTLE_ENCOUNTER_INEVITABLE )
		{
			m_nSelectNum = 2;
		}
		
		//リボン表示するもの
		string strRbnMes = string.Empty;
		
		switch( param.LOG.TYPE )
		{
		case E_LOGBOOK_KIND.BATTLE_CHALLENGE:		strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_ACCIDENTAL_COMBAT_ATTACK );	break;
		case E_LOGBOOK_KIND.BATTLE_ENCOUNTER:		strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_ACCIDENTAL_COMBAT_DEFENCE );	break;
		case E_LOGBOOK_KIND.SEAWEED_CHOICE:			strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_ALGAE );	break;	
		case E_LOGBOOK_KIND.MOUSE_CHOICE:			strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_MOUSE );	break;
		case E_LOGBOOK_KIND.STORM_CHOICE:			strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_STORM );	break;
		case E_LOGBOOK_KIND.SCURVY_CHOICE:	//lower through	
		case E_LOGBOOK_KIND.SCURVY_POW_CHOICE:		strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SCURVY );	break;
		case E_LOGBOOK_KIND.STRANDED_CHOICE:		strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_STRANDING );	break;
		case E_LOGBOOK_KIND.FIRE_CHOICE:			strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_SHIPBOARD_FIRE );	break;
		case E_LOGBOOK_KIND.CARGO_OVER_CHOICE:		strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_OVERLOAD );	break;
		case E_LOGBOOK_KIND.QUARREL_CHOICE:			strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_CREW_QUARREL );	break;
		case E_LOGBOOK_KIND.CYCLONE_CHOICE:			strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_TROPICAL_STORM );	break;
		default:									strRbnMes = MgrGVFix.GetMes( E_SYS_MES.Others_MSG_OTHERS_UNDIFINED_EVENT );	break;	//"不明なイベント"
		}
		
		//説明文ウィンドウ作成
		int nRbnX = 341;
		int nRbnY = 85;
		int nRbnF = MgrSystem.FS_W20;
		int nRbnW = 300;
		int nRbnH = 66;
		
		InfoWnd cInfoWnd = new InfoWnd( MgrWnd.GetNewWindowID(), MgrWnd.Inst.ATLAS, MgrWnd.PATH_RIBBON, nRbnX, nRbnY, nRbnW, nRbnH, this, null, null );
		WndBase cRibbon = MgrWnd.CreateWindow<WndBase>( cInfoWnd );
		cRibbon.SetColor( DefsCol.RBN_EV, true ); 		
		
		//説明の表示
		InfoWndLblC cInfoLblC = new InfoWndLblC( strRbnMes, DefsCol.Get(E_COL.RED), 0, 8, nRbnF, cRibbon);
		MgrWnd.CreateLbl( cInfoLblC ); 
				
		//選択IDの配列を作る（被り禁止で）
		m_arWndIDList = new int[m_nSelectNum];
		// The choice IDs are picked at random with no repeats. The table may hold fewer choices
		// than asked for, so the count shown is the count returned.
		m_arSelectID = MgrGVFix.GetArrayLogBookChoice().GetRandomSelection( m_nSelectNum, (ushort)param.LOG.TYPE );
		m_nSelectNum = m_arSelectID.Length;
		
		for( int i=0; i<m_nSelectNum; i++ )
		{
			//IDの取得
			S_FIX_LOGBOOK_CHOICE cChoiceOne = MgrGVFix.FindDataLogBookChoice( m_arSelectID[i] );
			// A choice with no fixed data is skipped, which leaves its window ID slot at zero.
			if( null == cChoiceOne ) continue;
		
			//ボタンのID作成
			int nX = 323;
			// nY is assigned again each iteration, so the DEF_BTN_SPAN_Y step at the end of the
			// loop has no effect; the spacing comes from 56 * i.
			int nY = 152 + 56 * i;	int nBtnNo = i;
			int nBtnWndID = MgrWnd.GetNewWindowID(); m_arWndIDList[nBtnNo] = nBtnWndID;
			
			//ボタンの作成
			InfoWnd cWnd = new InfoWnd( m_arWndIDList[nBtnNo], nX, nY, 0, 0, this );
			
			//list
			GVWPComBtn cParam = new GVWPComBtn( E_SYS_BTN.GENERIC_LIST_COM, cChoiceOne.NAME );
			cParam.SetSize( BTN_SIZE_X, BTN_SIZE_Y );
			cParam.SetFontColor( Color.black );
			cWnd.PARAM = cParam;
			
			WndBase wnd = GVWndComBtn.CreateFunc( cWnd );
			// Each button carries its own index and whether it is the correct answer, and these
			// come back as _param when it is clicked.
			wnd.SetParam( new GVChildVoyageSelectParam( nBtnNo, cChoiceOne.IsCorrect( (ushort)param.LOG.TYPE ) ));
			
			//コールバックの登録
			RegCommand( m_arWndIDList[nBtnNo], new CmdTable( FUNC_BTN_SELECT ) );
			
			//次の座標へ
			nY += DEF_BTN_SPAN_Y;
		}
		
		base.OnCreate();	
	}
	
	/// <summary>
	/// Calcs the width.
	/// </summary>
	/// <returns>
	/// The width.
	/// </returns>
	public static int CalcWidth()
	{
		return 960;
	}
	/// <summary>
	/// Calcs the height.
	/// </summary>
	/// <returns>
	/// The height.
	/// </returns>
	public static int CalcHeight()
	{
		return 600;
	}
	
	/// <summary>
	/// Sets the button proc.
	/// </summary>
	/// <param name='_onButtonCallback'>
	/// _on button callback.
	/// </param>
	public void SetButtonProc( OnButtonCallback _onButtonCallback )
	{
		m_onButtonCallback = _onButtonCallback;	
	}
	
	/// <summary>
	/// Funcs the button select.
	/// </summary>
	/// <returns>
	/// The button select.
	/// </returns>
	/// <param name='_type'>
	/// _type.
	/// </param>
	/// <param name='_param'>
	/// _param.
	/// </param>
	protected bool FUNC_BTN_SELECT( int _type, object _param )
	{
		switch( _type )
		{
		// Only the first left-button release counts; later clicks and the timeout are ignored once
		// m_bCalled is set.
		case (int)E_COMMAND_TYPE.COMMAND:
			if( !m_bCalled )
			{
				m_bCalled = true;
				
				// Assumes _param is the GVChildVoyageSelectParam set on the button; any other type
				// would give null here.
				GVChildVoyageSelectParam param = _param as GVChildVoyageSelectParam;
				
				//アンサーの初期位置取得
				SetAnswerLocation( param.ID );
				
				//正解したら
				if( param.SELECT )
				{
					//丸の表示 
					m_eAnswer = E_ANSWER.TRUE;
				}
				else//不正解なら
				{
					//バツの表示
					m_eAnswer = E_ANSWER.FALSE;
				}				
				
				//通知コールバック
				if( null != m_onButtonCallback ) m_onButtonCallback( param.SELECT ); 
				return true;
			}
			break;
		}
		
		return	false;	//このクラスでは処理しない
	}
	
	/// <summary>
	/// 押されたボタン以外、暗くする.
	/// </summary>
	/// <param name='_decide'>
	/// _decide.
	/// </param>
	private void SetButtonDicide( int _decide )
	{
		for( int i=0; i<m_nSelectNum; i++ )
		{
			WndBase cBtnBase = MgrWnd.Find( m_arWndIDList[i] );
			if( null != cBtnBase )
			{
				//使えなくする
				cBtnBase.SetEnable( false, true );
				
				Color col = ( i==_decide ) ? DefsCol.Get( E_COL.GREEN ): DefsCol.Get( E_COL.BROWN ); 
				cBtnBase.SetColor( col, false );
			}
		}
	}
	
	/// <summary>
	/// 初期位置を設定する.
	/// </summary>
	/// <param name='_decide'>
	/// _decide.
	/// </param>
	private void SetAnswerLocation( int _decide )
	{
		//選択された物
		WndBase cBtnBase = MgrWnd.Find( m_arWndIDList[_decide] );
		if( null == cBtnBase ) return;
		
		//座標を取得 
		m_nAnsX += cBtnBase.INIT_X + (int)cBtnBase.INIT_SIZE.x / 2 - (int)GetIconSize().x / 2;
		// Centres the answer icon on the button; the result is added to m_nAnsX and m_nAnsY, so it
		// accumulates with any earlier offset.
		m_nAnsY += cBtnBase.INIT_Y + (int)cBtnBase.INIT_SIZE.y / 2 - (int)GetIconSize().y / 2;
	} 
	
	/// <summary>
	/// Gets the size of the icon.
	/// </summary>
	/// <returns>
	/// The icon size.
	/// </returns>
	private Vector2 GetIconSize()
	{
		// The answer icon's size is read from sprite 244, the circle, and is used to centre both
		// the circle and the cross.
		IWIconSpr cIconSpr = new IWIconSpr( 244, null );
		return new Vector2( cIconSpr.SIZE.x, cIconSpr.SIZE.y );
	}
}

/// <summary>
/// G.V child voyage select parameter.
/// 航海生活・限定イベント
/// </summary>
public class GVChildVoyageSelectParam
{
	/// <summary>
	/// This holds the button index, used to find the pressed button's window.
	/// </summary>
	int m_nID;		//問題文
	bool m_bSelect;	//正解かどうか
	
	/// <summary>
	/// Initializes a new instance of the <see cref="GVChildVoyageSelectParam"/> class.
	/// </summary>
	/// <param name='_nID'>
	/// _n I.
	/// </param>
	/// <param name='_bSel'>
	/// If set to <c>true</c> _b sel.
	/// </param>
	public GVChildVoyageSelectParam( int _nID, bool _bSel )
	{
		m_nID = _nID;
		m_bSelect = _bSel;
	}
	
	public int		ID		{ get{ return m_nID; } }
	public bool		SELECT	{ get{ return m_bSelect; } }	
}
