/*
 * Base MonoBehaviour for UI windows that form a parent/child tree, drive their own pose, tweens,
 * open and close animation, blinking and drag state each frame, and pass input events up the tree
 * as numbered commands. ApplyCreateInfo must run first: it stores the creation info, links the
 * window to its parent and derives the relative translation, and OnCreate (called from the first
 * Update) reads that info to pick an ID and start the open animation. Pose changes write m_vTrans,
 * m_vRot or m_vScale, rebuild m_matC2W with CalcC2W, then call UpdatePos, which multiplies in the
 * ancestors' matrices and pushes the result to the transform, sprites and every child. Input
 * messages run the optional callbacks and then OnCommand, which looks up a handler by ID in
 * m_htCommand and forwards to the parent whenever no handler exists or the handler returns false.
 */
using System.Collections.Generic;
using UnityEngine;

public class WndBase : MonoBehaviour
{
	/* ==========
	 * define 
	 */

	// 定数
	private const float DEG2RAD = Mathf.PI / 180.0f;	// ラジアン <--> 角度
	private const float RAD2DEG = 180.0f / Mathf.PI;	// ラジアン <--> 角度

	//	比率
	public const float SLIDE_STD_TIME = 0.5f;//	窓がでてくるのにかかる時間
	/// <summary>
	/// Span of the zero-distance translation tween that DestroyWithAnime starts for DELAY windows,
	/// with EndDestroy passed as its end callback, so the window lingers this long before that
	/// callback.
	/// </summary>
	public const float DELAY_STD_TIME = 0.1f;//	死ぬ時間

	/* ==========
	 * delegate 
	 */

	protected delegate bool CmdTable ( int _type , object _param );

	//	マウスカーソル情報へのコールバック
	public delegate void CmdUI ();

	/// <summary>
	/// Over and over-out send their commands (types 1 and 2) only when the matching callback is
	/// set; press and release send types 3 and 4 whether or not a callback exists.
	/// </summary>
	public CmdUI m_rFuncOver;
	public CmdUI m_rFuncPress;
	public CmdUI m_rFuncOverOut;
	public CmdUI m_rFuncRelease;


	/* =========
	 * enum class 
	 */
	protected enum E_BLINK : int
	{
		ON	,
		OFF ,
	}
	//アニメーション状態
	protected enum E_ANIME_STATE : int
	{
		/// <summary>
		/// Zero value, so any window whose anime type is not EXPAND stays here; UpdateAnime moves
		/// EXPAND → FINISH → OPEN while opening and CLOSE_EXPAND → CLOSE_FINISH while closing, and
		/// CLOSE_FINISH destroys the window.
		/// </summary>
		NONE = 0			,
		EXPAND				,	// 拡大
		FINISH				,	// 表示完了
		OPEN				,	// いつもは表示
		CLOSE_EXPAND		,	// 縮小
		CLOSE_FINISH		,	// 非表示
	}

	/// <summary>
	/// OPAQUE is the first member and therefore the default, so SetColOpaque on a new window
	/// returns early without touching the collider.
	/// </summary>
	protected enum E_COLLIDER_STATE : int
	{
		OPAQUE		,	//	不透明当たり判定
		TRANSPARENT	,
	}

	/* ==========
	 * member
	 */
	public static int MX = 24;
	public static int MY = 24;
	/// <summary>
	/// Computed once during static initialization (24 / 2 = 12); changing MX or MY later does not
	/// change these.
	/// </summary>
	public static int MHX = MX / 2;
	public static int MHY = MY / 2;
	public static int MCX = 4;
	public static int MCY = 4;
	public static int PX = 2;
	public static int PY = 2;
	public static int SCR_W = 18;

	/// <summary>
	/// Copied from the info in ApplyCreateInfo, then replaced in OnCreate by a fresh manager ID
	/// when the info ID is 0.
	/// </summary>
	protected int m_nID;

	//生成情報
	protected InfoWnd m_infoInit;

	//UIのサイズが変更されたらフレームの最後にUI作り直したい
	protected bool m_bInvalidate;

	//UIがどのカメラに写されているか
	protected Camera m_rUICam;

	//OnCreateが呼ばれたか
	protected bool m_bCallOnCreate;
	
	/// <summary>
	/// Set by OnPreDestroy on this window and all its descendants; nothing in this class clears it
	/// again.
	/// </summary>
	protected bool m_bPreDestroy;

	//ドラッグしているか
	protected bool m_bCaptured;

	/// <summary>
	/// Reset to 0 by BeginCapture and grown by the frame delta in Update while captured, flick
	/// frames included.
	/// </summary>
	protected float m_fCaptureTime;

	//アニメーション
	protected E_ANIME_STATE m_eAnimeState;
	/// <summary>
	/// Lifetime value at which the closing shrink ends: lifetime when DestroyWithAnime ran plus
	/// m_fExpandTime, e.g. 5.0 + 0.3 = 5.3.
	/// </summary>
	protected float m_fExpandFinal;//いつまでだよ
	/// <summary>
	/// Lifetime before this frame's increment; UpdateAnime compares it with m_fExpandTime and
	/// m_fExpandFinal to catch the frame a threshold is crossed.
	/// </summary>
	protected float m_fLifeTimePrev;//前フレームの経過時間
	protected float m_fLifeTimeNow;

	//点滅
	protected bool m_bBlinkNow;
	/// <summary>
	/// NORMAL flips between main and sub colors each half period, SIN blends them smoothly,
	/// ALPHA_SIN drives alpha instead of color.
	/// </summary>
	protected E_BLINK_TYPE m_eBlinkType;
	protected float m_fBlinkTimeNow;
	/// <summary>
	/// Position inside the current period; BlinkExecute adds the delta and subtracts
	/// m_fBlinkTimeFreq when it passes it.
	/// </summary>
	protected float m_fBlinkTimePart;//点滅の周期
	/// <summary>
	/// Full period length in seconds, despite the name; BlinkSwitch splits it in half,
	/// GetSinWaveColor maps it to 360 degrees.
	/// </summary>
	protected float m_fBlinkTimeFreq;//色の遷移
	/// <summary>
	/// Total blink duration, compared against m_fBlinkTimeNow; once exceeded BlinkEnd restores
	/// white.
	/// </summary>
	protected float m_fBlinkTimeEnd;//いつまで？

	//操作可能か
	protected E_COLLIDER_STATE m_eColState;

	//親
	protected WndBase m_scpParent;

	protected WndSizer m_Sizer;

	/* UIに反映させたい変数
	 * 
	 */
	//UIに座標を反映
	protected bool m_bCtrlActive = true;

	//位置や回転の情報
	protected Vector3 m_vTrans = Vector3.zero;
	protected Vector3 m_vRot = Vector3.zero;
	protected Vector3 m_vScale = Vector3.one;
	/// <summary>
	/// Local translation, rotation and scale packed by CalcC2W; GetParentMatrix reads each
	/// ancestor's copy through C2W.
	/// </summary>
	protected Matrix4x4 m_matC2W = Matrix4x4.identity;
	/// <summary>
	/// Extra rotation multiplied after the world matrix in UpdatePos; identity until SetViewRot.
	/// </summary>
	protected Matrix4x4 m_matW2V = Matrix4x4.identity;

	//ドラッグ情報
	protected Vector2 m_posCaptureBegin = Vector2.zero;
	/// <summary>
	/// Refreshed each non-flick frame while captured; the difference from the previous value is
	/// stored in m_posCaptureDiff.
	/// </summary>
	protected Vector2 m_posCaptureNow = Vector2.zero;
	protected Vector2 m_posCaptureDiff = Vector2.zero;
	protected Vector2 m_posCaptureEnd = Vector2.zero;

	//値渡し用
	protected object m_objParam = 0;

	/// <summary>
	/// Duration of both the EXPAND open and the close shrink; CalcAnimeRatio divides by it, so it
	/// must not be zero.
	/// </summary>
	protected float m_fExpandTime = 0.3f;//開くまでの時間
	/// <summary>
	/// Phase flag for NORMAL blinking and the value IsBlink reports; BlinkWindow sets it ON,
	/// BlinkEnd sets it OFF.
	/// </summary>
	protected E_BLINK m_eBlink = E_BLINK.OFF;
	protected Color m_colBlkMain = Color.white;
	protected Color m_colBlkSub = Color.white;

	//子供たち
	protected List<WndBase> m_arChild = new List<WndBase>();

	//alphaの最小値最大値
	protected Vector2 m_vMinMaxAlpha = new Vector2( 0.0f , 1.0f );


	//トゥイーン情報
	protected S_INFO_TWEEN_TRANS m_rTweenTrans = null;
	/// <summary>
	/// Each slot holds at most one tween; the SetTween methods ignore requests while their slot is
	/// filled, so a running tween must be cleared before it can be replaced.
	/// </summary>
	protected S_INFO_TWEEN_ROT m_rTweenRot = null;
	protected S_INFO_TWEEN_SCALE m_rTweenScale = null;
	protected S_INFO_TWEEN_ALPHA m_rTweenAlpha = null;
	protected S_INFO_TWEEN_COLOR m_rTweenColor = null;


	/// <summary>
	/// Maps a command ID to its handler; filled through RegCommand and consulted by OnCommand,
	/// DirectPost and OnForgeryCommand.
	/// </summary>
	protected Dictionary<int, CmdTable> m_htCommand = new Dictionary<int, CmdTable>();	//コマンドテーブル


	//親UIのサブを表示させるSUBUI
	protected GameObject m_objSlaveSubUI = null;



	//生成用
    public static WndBase CreateFunc ( InfoWnd _info )
	{
		//オーバーロードが効かないので、各々で定義していただきたく存じます。

		return MgrWnd.CreateWindow<WndBase>( _info );
	}



	/// <summary>
	/// Static, so it cannot be overridden; window types declare their own method of the same name,
	/// and this base version only logs and yields 0.
	/// </summary>
	public static int CalcWidth ()
	{
		Debug.LogError( "No Defined Width." );

		return 0;
	}

	public static int CalcHeight ()
	{
		Debug.LogError( "No Defined Height." );

		return 0;
	}





	//セッター ゲッター
	public int ID { get { return m_nID; } }

	public InfoWnd INIT_INFO { get { return m_infoInit; } }

	public Camera UI_CAM { get { return m_rUICam; } set { m_rUICam = value; } }

	public int INIT_X { get { return m_infoInit.X; } }

	public int INIT_Y { get { return m_infoInit.Y; } }

	public Vector2 INIT_SIZE { get { return m_infoInit.SIZE; } }

	public Matrix4x4 C2W { get { return m_matC2W; } }

	public bool PRE_DESTROY { get { return m_bPreDestroy; } }

	/// <summary>
	/// Mirrors m_bCtrlActive, which SetEnable changes; while false the press, over, release, drag
	/// and command messages return early.
	/// </summary>
	public bool isEnabled { get { return m_bCtrlActive; } }

	public bool isCaptured { get { return m_bCaptured; } }	//ドラッグ中か

	public Vector2 CAPTURE_BEGIN { get { return m_posCaptureBegin; } }	//ドラッグ開始地点

	public Vector2 CAPTURE_NOW { get { return m_posCaptureNow; } }	//ドラッグ中の座標

	/// <summary>
	/// Movement since the previous non-flick frame while dragging; it keeps its last value after
	/// the drag ends.
	/// </summary>
	public Vector2 CAPTURE_DIFF { get { return m_posCaptureDiff; } }//前フレームからのドラッグベクトル

	public Vector2 CAPTURE_END { get { return m_posCaptureEnd; } }//ドラッグ終了地点

	public float CAPTURE_TIME { get { return m_fCaptureTime; } }//ドラッグの継続時間

	public object PARAM { get { return m_objParam; } }

	public WndBase PARENT { get { return m_scpParent; } }

	public List<WndBase> CHILD { get { return m_arChild; } }

	public GameObject SLAVE_SUBUI { get { return m_objSlaveSubUI; }set { m_objSlaveSubUI = value; } }





	/* ==========
	 * UnityFunction
	 */
	public virtual void Start ()
	{
	}

	/// <summary>
	/// Order matters: OnCreate runs before any tween steps so the open animation's initial pose and
	/// tweens exist on the first frame, and the lifetime is advanced after UpdateAnime, so the
	/// animation sees the value from the end of the previous frame (0 on the first frame).
	/// </summary>
	public virtual void Update ()
	{
		//初回起動リクエスト
		if ( !m_bCallOnCreate )
		{
			// OnCreate sets m_bCallOnCreate itself; an override that skips the base call never
			// sets it and so reruns every frame.
			OnCreate();
		}

		//UIのサイズ変更通知
		if ( m_bInvalidate )
		{
			// The base Rebuild clears m_bInvalidate; overrides have to clear it too or the rebuild
			// repeats every frame.
			Rebuild();
		}

		//トゥイーン
		
		//	直線
		if( m_rTweenTrans !=null )
		{
			// A slot is stepped only while it holds a tween; clearing it stops further steps and
			// leaves the pose reached so far.
			m_rTweenTrans.Update();
		}

		//	回転
		if( m_rTweenRot !=null )
		{
			m_rTweenRot.Update();
		}

		//スケール
		if ( m_rTweenScale != null )
		{
			m_rTweenScale.Update();
		}

		//	アルファ	
		if( m_rTweenAlpha !=null )
		{
			m_rTweenAlpha.Update();
		}
		
		//カラー		
		if ( m_rTweenColor != null )
		{
			m_rTweenColor.Update();
		}
	

		//アニメーション
		UpdateAnime();


		//点滅
		BlinkExecute();



		//ライフタイムを更新
		m_fLifeTimePrev = m_fLifeTimeNow;
		// Prev keeps the old value before the add, e.g. 0.29 becomes prev while now goes to 0.306
		// with a 0.016 delta.
		m_fLifeTimeNow += MgrSystem.DeltaTime();

		//フリック時間を加算	//フリックすると押しっぱなしの判定にも加算されてしまうのでそれを阻止する場合には引数で渡すようにする。
		if( isCaptured )
		{
			// Added before the flick test below, so a flick still lengthens the reported hold
			// time.
			m_fCaptureTime += MgrSystem.DeltaTime();
		}

		//掴んでいたら座標を更新
		if ( isCaptured
		&&	!MgrInput.Inst.IsFlick( this )
		){
			// During a flick the drag positions freeze and OnDragMessage is not sent.
			Vector2 pos = ( Vector2 )MgrInput.Inst.GetMousePos();

			// Diff is measured from the last stored position, e.g. now (100,50) and mouse (104,48)
			// give (4,-2).
			m_posCaptureDiff = pos - m_posCaptureNow;
			m_posCaptureNow = pos;

			OnDragMessage();
		}
	}


	/* ==========
	 * public function
	 */
	
	//初回起動関数
	public virtual void OnCreate ()
	{
		//UIのIDを新規取得しておく　ID=0とはInfo側でユニークなIDの指定を拒否したかったから
		m_nID = ( m_infoInit.ID == 0 ) ? MgrWnd.GetNewWindowID() : m_infoInit.ID;

		// IsActive reports this flag, so the window counts as created from here on even if the
		// open animation is still running.
		m_bCallOnCreate = true;

		//アニメ処理
		switch ( m_infoInit.ANIME_TYPE )
		{
			//アニメ無しタイプ
			case InfoWnd.E_OPEN_ANIME.STATIC:

				// STATIC and DELAY windows appear at once with no pose change.
				break;

			//遅れて子供できるタイプ
			case InfoWnd.E_OPEN_ANIME.DELAY:
				break;


			//大きくなるタイプ
			case InfoWnd.E_OPEN_ANIME.EXPAND:

				//子を隠す
				HideChildren();

				// Children stay hidden until UpdateAnime reaches FINISH and calls ShowChildren;
				// the zero scale is replaced by GetMinRatio on the first UpdateAnime.
				m_eAnimeState = E_ANIME_STATE.EXPAND;
				SetScale( 0.0f );
				break;

			//右からスッと来て右から出ていくタイプアルファ付き
			case InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA:

				// The slide sound starts only if MgrGVSE does not report it as already playing.
				if( !MgrGVSE.IsPlay( E_SE.WINDOW_SLIDE ) )
				{
					MgrGVSE.Play( E_SE.WINDOW_SLIDE, 1f );
				}
				

				int LEN1 = 960;
				// Jumps 960 units right, then the translation tween is asked to move it back by
				// -960 over 0.5 s while alpha tweens from 0 to 1 over the same span.
				MoveTo( new Vector2( LEN1, 0 ) );

				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( -LEN1, 0 ), 0.5f );

				SetAlpha( 0.0f );
				SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 1.0f, 0.5f );
				break;

			//左からスッと来て左から出ていくタイプアルファ付き
			case InfoWnd.E_OPEN_ANIME.SLIDE_L_ALPHA:

				if ( !MgrGVSE.IsPlay( E_SE.WINDOW_SLIDE ) )
				{
					MgrGVSE.Play( E_SE.WINDOW_SLIDE, 1f );
				}

				int LEN2 = 960;
				// Mirror of the right slide: starts 960 units left and tweens +960 back.
				MoveTo( new Vector2( -LEN2, 0 ) );

				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN, new Vector2( LEN2, 0 ), 0.5f );

				SetAlpha( 0.0f );
				SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.INV_COS, 1.0f, 0.5f );
				break;

			default:
				
				// Unknown anime types log an error and open with no effect.
				Debug.LogError("add case");
				break;
		}
	}

	//カーソル情報をクリックしてきたときの挙動
	public virtual void OnPressMessage ()
	{
		// IsClickLeft always returns true, so this gate never stops a press.
		if ( !IsClickLeft() )
		{
			return;
		}

		// A disabled window ignores the press completely: no callback, no capture, no command.
		if( !m_bCtrlActive)
		{
			return;
		}

		// The callback runs first, then capture begins at the current mouse position, then command
		// type 3 is sent with m_objParam.
		if ( m_rFuncPress != null )
		{
			m_rFuncPress();
		}


		//^^/ドラッグ開始
		BeginCapture();

		//明示的なコマンド実行
		OnCommand( m_nID , 3 , m_objParam );
	}

	//カーソル情報を乗せたときの挙動
	public virtual void OnOverMessage ()
	{
		// Over and over-out do nothing on disabled windows.
		if( !m_bCtrlActive)
		{
			return;
		}

		if ( m_rFuncOver != null )
		{
			m_rFuncOver();

			//明示的なコマンド実行
			OnCommand( m_nID , 1 , m_objParam );
		}

	}

	//カーソル情報を乗せたのをやめたときの挙動
	public virtual void OnOverOutMessage ()
	{
		if (!m_bCtrlActive)
		{
			return;
		}

		if ( m_rFuncOverOut != null )
		{
			m_rFuncOverOut();

			//明示的なコマンド実行
			OnCommand( m_nID , 2 , m_objParam );
		}
	}

	//カーソル情報をクリックしてきてリリースしたときの挙動
	public virtual void OnReleaseMessage ()
	{
		if(!m_bCtrlActive)
		{
			return;
		}


		if ( m_rFuncRelease != null )
		{
			m_rFuncRelease();
		}


		// Capture ends before command 4 so handlers already see isCaptured false and CAPTURE_END
		// set; EndCapture also runs when no capture was active.
		EndCapture();

		//明示的なコマンド実行
		OnCommand( m_nID , 4 , m_objParam );

		// Checked after the release command, so type 7 always follows type 4 for a flick.
		if ( MgrInput.Inst.IsFlick( this ) )
		{
			OnFlickMessage();
		}
	}

	public virtual void OnDragMessage ()
	{
		if ( !m_bCtrlActive )
		{
			return;
		}

		// Type 5 carries the window ID as its parameter rather than m_objParam.
		OnCommand( m_nID , 5 , m_nID );
	}

	public virtual void OnFlickMessage ()
	{
		// No m_bCtrlActive check here, unlike the other input messages.
		S_INFO_FLICK info = MgrInput.Inst.GetFlickInfo( this );

		OnCommand( m_nID , 7 , info.PARAM );
	}

	public virtual void OnCommandMessage ()
	{
		if ( !IsClickLeft() )
		{
			return;
		}

		//操作不可なら何もしない
		if ( !m_bCtrlActive )
		{
			return;
		}

		//コマンドができないのならやらない
		if ( !MgrWnd.IsEnableCommand() )
		{
			return;
		}

		//コマンド実行直後は操作不可にする
		MgrWnd.LockCommand( 0.2f );

		// Command input is locked for 0.2 s just before this, so further command clicks fail the
		// IsEnableCommand check above until MgrWnd allows commands again; then the sound hook runs
		// and type 0 is sent.
		MgrGVSE.OnCommand();
		OnCommand( ID , 0 , m_objParam );

	}

	//こいつだけ引数がないので扱いにくいのです すみません ごめんなさい 好きな人だけください。
	public virtual void OnSubmit ()
	{

	}

	public virtual void OnReceive ()
	{
		// Type 12 is sent with m_objParam and goes through the normal bubbling of OnCommand.
		OnCommand( ID , 12 , m_objParam );
	}

	public virtual void OnDragRelease()
	{
		OnCommand( ID , 20 , m_objParam );
	}

	//ホイール
	public virtual void OnWheelScroll( float fDelta )
	{
		// The base only logs the window name, so windows that react to the wheel must override
		// this.
		Debug.LogError( "OVERRIDE this virtual. "+name );
	}
	
	//左クリックの判定
    protected bool IsClickLeft()
	{
        //今は制限なし

		return true;
	}


	/// <summary>
	/// Changes only the first UISlicedSprite found on this object or its descendants; nothing
	/// happens when none exists.
	/// </summary>
	public virtual void ChangeSprite( UIAtlas _atlas, string _sp_name )
	{
		var ss = GetComponentInChildren<UISlicedSprite>();

		if ( ss != null )
		{
			ss.atlas = _atlas;
			ss.spriteName = _sp_name;
		}
	}

	//直接コマンドの実行：ID直打ち　Windowを跨ぐ時とかに
	public virtual void DirectPost( int _id , int _type, object _param )
	{
		// Unlike OnCommand, the parent is always notified as well, whatever the local handler
		// returned.
		if( m_htCommand.ContainsKey( _id ) )
		{
			m_htCommand[_id]( _type , _param );
		}

		if( PARENT != null )
		{
			PARENT.OnCommand( _id , _type , _param );
		}
	}


	/*
	 * リシーバーフラグチェック
	 */
	public virtual bool IsReceiver ()
	{
		return false;
	}


	/*
	 * ウィンドウの属性チェック　ビットフラグ
	 */
	public virtual bool IsAttr( int nAttr )
	{
		// True when any bit overlaps, e.g. ATTR 0b0110 with nAttr 0b0011 gives 0b0010 > 0.
		if( ( INIT_INFO.ATTR & nAttr  ) > 0 )
		{
			return true;
		}
		return false;
	}




	/*
	 * Window外
	 */
#region 窓外部機能
	//generater専用
	public bool IsInRect ( Vector2 vPos )
	{
		// Uses the global top-left and the current size; Unity's Rect.Contains includes the
		// minimum edge and excludes the maximum, e.g. top-left (100,50) and size 200x100 accept x
		// from 100 up to but not including 300.
		Vector2 vTopL = ( Vector2 )GetTopLeftGlobal();
		Vector2 vSize = GetSize();

		Rect rect = new Rect( vTopL.x , vTopL.y , vSize.x , vSize.y );

		if ( rect.Contains( vPos ) )
		{
			return true;
		}

		return false;
	}


	//カメラに映る範囲内にウィンドウがあるかどうか
	public bool IsInCam ()
	{
		// With no camera, or no UIAnchor under it, the window is treated as on screen.
		if ( m_rUICam == null )
		{
			return true;
		}
		
		UIAnchor anchor = m_rUICam.GetComponentInChildren<UIAnchor>();
		if ( anchor == null )
		{
			return true;
		}

		//ウィンドウの中心座標
		Vector2 vCenter = ( Vector2 )GetCenter();

		// add rect offset.
		//カメラの情報
		float CAM_X = ( m_rUICam.rect.x - MgrSystem.GetRealOffsetXRatio() ) / MgrSystem.GetRealRatioW();
		// Each camera rect value is shifted by MgrSystem's real offset ratio and divided by its
		// real size ratio before being scaled by 960 or 600.
		float CAM_Y = ( m_rUICam.rect.y - MgrSystem.GetRealOffsetYRatio() ) / MgrSystem.GetRealRatioH();
		float CAM_W = m_rUICam.rect.width / MgrSystem.GetRealRatioW();
		float CAM_H = m_rUICam.rect.height / MgrSystem.GetRealRatioH();

		//カメラの左上　
		int LEFT    = ( int )( 960 * ( CAM_X ) );
		int RIGHT   = ( int )( 960 * ( CAM_X + CAM_W ) );
		int TOP     = ( int )( 600 * ( CAM_Y ) );
		int BOTTOM  = ( int )( 600 * ( CAM_Y + CAM_H ) );

		// offsetをアンカーの位置によって変更
		int OffsetX = ( int )( CAM_W * anchor.relativeOffset.x * 960.0f );
		int OffsetY = ( int )( CAM_H * anchor.relativeOffset.y * 600.0f );

		// The rectangle's origin is the anchor offset; LEFT, RIGHT, TOP and BOTTOM only give its
		// width and height, e.g. CAM_W = 1 makes it 960 wide.
		Rect rect = new Rect( OffsetX , OffsetY , ( RIGHT - LEFT ) , ( BOTTOM - TOP ) );
		if( rect.Contains( vCenter ) )
		{
			return true;
		}

		return false;
	}
#endregion



	/* ==========
	 * public function
	 */
	
	public virtual void Rebuild ()
	{
		// Clears the invalidate flag so one request triggers one rebuild.
		m_bInvalidate = false;
		Debug.Log( "Rebuild Window at : " + this.name );
	}



	/// <summary>
	/// Requires a transform already placed in its layer: the stored translation is derived so that
	/// the parent matrix applied to it reproduces the current localPosition.
	/// </summary>
	public void ApplyCreateInfo( InfoWnd _info )
	{
		//生成情報をコピー
		m_nID = _info.ID;
		m_infoInit = _info;

		if ( _info.PARENT != null )
		{
			m_rUICam = _info.PARENT.m_rUICam;
		}

		//親子関係をセット
		if( _info.PARENT != null )
		{
			// AddChild skips duplicates, so applying info twice does not list the child twice.
			_info.PARENT.AddChild( this );
			this.m_scpParent = _info.PARENT;
		}


		//親座標の初期化 相対座標を出す
		Vector4 p = new Vector4(0,0,0,1);
		// Includes every same-layer ancestor plus the fixed offset, e.g. with no parent it is a
		// translation by (480,-300), so a localPosition of (500,-320) yields m_vTrans (20,-20).
		Matrix4x4 mat = GetParentMatrix();

		p = mat * p;

		// Only x and y are derived; z keeps its previous value.
		m_vTrans.x = (transform.localPosition).x - p.x;
		// After this, CalcC2W and UpdatePos rebuild the pose from the derived values, and the
		// collider is sized to the info width and height centered on the origin.
		m_vTrans.y = (transform.localPosition).y - p.y;




		//変換行列の初期化
		CalcC2W();

		//TRSで姿勢制御をかます
		UpdatePos();

		//当たり判定の設定//デフォルト固定
		SetColInfo( Vector3.zero , ( new Vector3( ( float )_info.WIDTH , ( float )_info.HEIGHT , 0 ) ) );
	}



#region 操作系
	//当たり判定位置とサイズを変更する
	public virtual void SetColInfo( Vector3 vCenter , Vector3 vSize )
	{
		// Without a BoxCollider nothing changes.
		BoxCollider bc = GetComponent<BoxCollider>();

		if ( bc != null )
		{
			bc.center = vCenter;
			bc.size = vSize;
		}
	}

	public virtual void ExpandColSize( float fWidthRatio , float fHeightRatio )
	{
		BoxCollider bc = GetComponent<BoxCollider>();
		if ( bc != null )
		{
			Vector3 v = bc.size;

			// Multiplies the current size, so calls compound: 2 and then 2 again gives four times
			// the width.
			v.x *= fWidthRatio;
			v.y *= fHeightRatio;

			bc.size = v;
		}
	}
#endregion




	//ワールド座標系でのTopL
	public Vector3 GetTopLeftGlobal ()
	{
		// Starts from the local top-left and, when an anchor with a camera on its parent exists,
		// shifts by that camera's rect position and the anchor offset scaled into 960 by 600
		// units.
		Vector3 n = GetTopLeft();

		if ( INIT_INFO.ANCHOR == null )
		{
			return n;
		}

		var cam = INIT_INFO.ANCHOR.gameObject.transform.parent.GetComponent<Camera>();

		if ( cam != null )
		{
			var anchor = cam.GetComponentInChildren<UIAnchor>();

			float rem_x = cam.rect.x - MgrSystem.GetRealOffsetXRatio();
			float ratioW = MgrSystem.GetRealRatioW();
			n.x += 960 * rem_x / ratioW;

			// Measured from the top: 1 - y - height, e.g. a rect at y 0 with height 1 and no
			// offset adds nothing.
			float rem_y = 1.0f - cam.rect.y - cam.rect.height - MgrSystem.GetRealOffsetYRatio();
			float ratioH = MgrSystem.GetRealRatioH();
			n.y += 600 * rem_y / ratioH;

			n.x -= anchor.relativeOffset.x * cam.rect.width / MgrSystem.GetRealRatioW() * 960;
			n.y -= anchor.relativeOffset.y * cam.rect.height / MgrSystem.GetRealRatioH() * 600;
		}

		return n;
	}

	//ローカル座標系でのTopL
	public Vector3 GetTopLeft ()
	{
		//ウィンドウの中心位置から左上の座標を予想する
		Vector3 v = new Vector3( 0 , 0 , 0 );

		// Y is flipped so it grows downward; center pivots subtract half the size with integer
		// division, e.g. CENTER at (200,-100) with 100x60 gives (150,70), and a width of 101
		// subtracts 50.
		switch ( INIT_INFO.PIVOT )
		{
			case MgrWnd.E_INNER_PIVOT.CENTER:

				v.x = transform.localPosition.x - m_infoInit.WIDTH / 2;
				v.y = -transform.localPosition.y - m_infoInit.HEIGHT / 2;
				v.z = transform.localPosition.z;
				break;
			case MgrWnd.E_INNER_PIVOT.CENTER_LR_LBL:

				v.x = transform.localPosition.x - m_infoInit.WIDTH / 2;
				v.y = -transform.localPosition.y - m_infoInit.HEIGHT / 2;
				v.z = transform.localPosition.z;
				break;

			case MgrWnd.E_INNER_PIVOT.TOPLEFT:

				v.x = transform.localPosition.x;
				v.y = -transform.localPosition.y;
				v.z = transform.localPosition.z;
				break;
				
			case MgrWnd.E_INNER_PIVOT.LEFT:

				v.x = transform.localPosition.x;
				v.y = -transform.localPosition.y - m_infoInit.HEIGHT / 2;
				v.z = transform.localPosition.z;
				break;

			// SUB_CENTER leaves the zero vector.
			case MgrWnd.E_INNER_PIVOT.SUB_CENTER:
				break;

			default:
				Debug.LogError( "Add to case." );
				break;
		}

		return v;
	}

	/// <summary>
	/// Works from m_vTrans rather than the transform and inverts SetPos, e.g. parent 400x300, child
	/// 100x50 and m_vTrans (-150,125) give (0,0), the same point SetPos((0,0)) starts from.
	/// </summary>
	public Vector3 GetTopLeftLocal ()
	{
		//親座標サイズを取得
		Vector2 pSize = PARENT != null ? PARENT.GetSize() : MgrSystem.Inst.IMAGE_SIZE;

		float nX = m_vTrans.x + pSize.x / 2f - m_infoInit.WIDTH / 2;

		float nY = m_vTrans.y - pSize.y / 2f + m_infoInit.HEIGHT / 2;

		return new Vector3( nX , -nY , 0 );
	}

	/// <summary>
	/// Adds half the size for left and top-left pivots and flips y; other pivots log and return the
	/// zero vector.
	/// </summary>
	public Vector3 GetCenter ()
	{
		Vector3 v = new Vector3( 0 , 0 , 0 );

		switch ( m_infoInit.PIVOT )
		{
			case MgrWnd.E_INNER_PIVOT.CENTER:
				v.x = transform.localPosition.x;
				v.y = -transform.localPosition.y;
				v.z = transform.localPosition.z;
				break;

			case MgrWnd.E_INNER_PIVOT.TOPLEFT:
				v.x = transform.localPosition.x + m_infoInit.WIDTH/2;
				v.y = -transform.localPosition.y + m_infoInit.HEIGHT/2;
				v.z = transform.localPosition.z;
				break;

			case MgrWnd.E_INNER_PIVOT.LEFT:
				v.x = transform.localPosition.x + m_infoInit.WIDTH/2;
				v.y = -transform.localPosition.y;
				v.z = transform.localPosition.z;
				break;

			default:
				Debug.LogError( "Add to case." );
				break;
		}

		return v;
	}

	//ローカル座標系での回転値取得
	public Vector3 GetRot ()
	{
		return m_vRot;
	}

	//ローカル座標系でのスケール値取得
	public Vector3 GetScale ()
	{
		return m_vScale;
	}

	//ローカル座標系でのscale値取得
	public virtual Vector2 GetSize ()
	{
		// Reads the info, which Resize overwrites, so it reports the current size rather than the
		// creation size.
		return new Vector2( INIT_INFO.WIDTH , INIT_INFO.HEIGHT );
	}


	//深度ゲット
	public int GetZ ()
	{
		return INIT_INFO.Z;
	}

	/// <summary>
	/// Maximum depth over the whole subtree, e.g. self 3, child 4 and grandchild 7 give 7.
	/// </summary>
	public int GetHighestZ ()
	{
		int nHigh = INIT_INFO.Z;

		foreach ( WndBase sc in m_arChild )
		{
			int nZ = sc.GetHighestZ();

			if ( nZ > nHigh )
			{
				nHigh = nZ;
			}
		}

		return nHigh;
	}



	//深度反映
	public void SetZ ( int _z )
	{
		//場所が変わるなら
		if ( GetZ() != _z )
		{
			//zレイヤーの親に変更
			transform.parent = MgrWnd.Inst.GetZLayer( INIT_INFO.ANCHOR , _z );

			//zレイヤー情報更新
			m_infoInit.Z = _z;

			// z is zeroed after the move into the new layer so depth comes only from that layer.
			transform.localPosition = new Vector3( transform.localPosition.x , transform.localPosition.y , 0 );


#region uiwidgetのprivateなpanelフィールドに親が格納されることを失念して　一日潰されたのです　恨めしい...

			// Each widget re-resolves its panel after the reparent; without this they keep drawing
			// through the old layer's panel.
			foreach ( UIWidget widget in GetComponentsInChildren<UIWidget>() )
			{
				//uiwidgetの親になっているpanelを更新する
				widget.CheckParent();
			}
#endregion

		}

		//子供たちの深度も更新
		foreach ( WndBase s in m_arChild )
		{
			// Runs even when this window's Z did not change, so descendants become +1 per level,
			// e.g. SetZ(5) gives children 6 and grandchildren 7.
			s.SetZ( _z + 1 );
		}
	}


	/// <summary>
	/// _pos is measured from the parent's top-left with y pointing down, e.g. parent 400x300, child
	/// 100x50 and _pos (0,0) give m_vTrans (-150,125).
	/// </summary>
	public void SetPos( Vector2 _pos )
	{
		//左寄せ基準に合わせる 中央
		Vector4 p = new Vector4( 0 , 0 , 0 , 1 );
		p = GetParentMatrix() * p;

		
		m_vTrans = Vector3.zero;


		//親座標サイズを取得	親の左上を原点にしたい
		Vector2 pSize = PARENT != null ? PARENT.GetSize() : MgrSystem.Inst.IMAGE_SIZE;

		//自身の半分引いて　親の中心座標を生成
		m_vTrans.x += -pSize.x / 2 + m_infoInit.WIDTH / 2;
		m_vTrans.y += ( pSize.y / 2 ) - m_infoInit.HEIGHT / 2;

		//位置情報を合成
		m_vTrans.x += _pos.x;
		m_vTrans.y -= _pos.y;

		CalcC2W();
		UpdatePos();
	}

	/// <summary>
	/// With a center-pivot window, growing shifts the top-left, so TOPLEFT moves by half the
	/// growth: width 100→140 and height 60→80 give MoveTo(20,10); BOTTOMRIGHT moves by the negated
	/// amounts.
	/// </summary>
	public void Resize( Vector2 _size , E_RESIZE_MODE _mode )
	{
		//親座標を起点にサイズ変更する場合と自身の中心点を起点にする場合が・・・その場合に　トップレフトの固定の仕方が異なる。
		//左上固定モード
		int xxx = 0;
		int yyy = 0;

		//基準点が自身の中心である場合左上が変位する。その固定分離れるからその分戻そう　　大きくなった分を負で戻す
		if ( _mode == E_RESIZE_MODE.TOPLEFT )
		{
			xxx = ( int )( ( int )_size.x - INIT_INFO.WIDTH ) / 2;
			yyy = ( int )( ( int )_size.y - INIT_INFO.HEIGHT ) / 2;
		}
		else if ( _mode == E_RESIZE_MODE.CENTER )
		{
			xxx = -xxx  /2;
			yyy = -yyy  /2;
		}
		else if ( _mode == E_RESIZE_MODE.BOTTOMRIGHT )
		{
			xxx = -( ( int )_size.x - INIT_INFO.WIDTH ) / 2;
			yyy = -( ( int )_size.y - INIT_INFO.HEIGHT ) / 2;
		}


		// Stored back into the info so GetSize, GetTopLeft and SetPos use the new size afterwards.
		m_infoInit.WIDTH = ( int )_size.x;
		m_infoInit.HEIGHT = ( int )_size.y;
		
		//Scale_TypeがRootの時と子供の時
		switch ( m_infoInit.SCALE_TYPE )
		{
			case InfoWnd.E_SCALE_TYPE.ROOT:
				// ROOT scales this object itself to the pixel size; CHILD scales every descendant
				// Transform, not just direct children.
				transform.localScale = new Vector3( m_infoInit.WIDTH , m_infoInit.HEIGHT , 0 );
				break;
			case InfoWnd.E_SCALE_TYPE.CHILD:
				foreach ( var t in gameObject.GetComponentsInChildren<Transform>() )
				{
					if ( t != gameObject.transform )
					{
						t.localScale = new Vector3( m_infoInit.WIDTH , m_infoInit.HEIGHT , 0 );
					}
				}
				break;
		}

		MoveTo( new Vector2( xxx , yyy ) );
	}

	//ちなみにデフォルト機能です　状態は変えませんのでアップデートに書かないで！
	public void MoveTo( Vector2 _v )
	{
		// Relative move with y pointing down, e.g. (0,10) lowers m_vTrans.y by 10; then the whole
		// subtree is repositioned.
		m_vTrans.x += _v.x;
		m_vTrans.y -= _v.y;
		CalcC2W();
		UpdatePos();
	}

	public void SetViewRot( float _x , float _y , float _z )
	{
		// Only stores the matrix; it takes effect on the next UpdatePos.
		m_matW2V = MathMatrix.RotZYX( _x , _y , _z );
	}

	/// <summary>
	/// Absolute Euler angles in degrees, as Quaternion.Euler expects in CalcC2W.
	/// </summary>
	public void SetRotLocal( float _x , float _y , float _z )
	{
		m_vRot.x = _x;
		m_vRot.y = _y;
		m_vRot.z = _z;
		CalcC2W();
		UpdatePos();
	}

	public void RotateLocal( float _x , float _y , float _z )
	{
		m_vRot.x += ( _x );
		m_vRot.y += ( _y );
		m_vRot.z += ( _z );
		CalcC2W();
		UpdatePos();
	}

	public void RotateReset()
	{
		m_vRot = Vector3.zero;
		CalcC2W();
		UpdatePos();
	}

	public virtual void SetScale ( float _ratio )
	{
		// Uniform shortcut; z scale is never changed by either overload.
		SetScale( _ratio , _ratio );
	}

	public virtual void SetScale ( float fX , float fY )
	{
		m_vScale.x = fX;
		m_vScale.y = fY;
		CalcC2W();
		UpdatePos();
	}



	//トゥイーンとかカラートゥイーンとかはなあｗｗｗ
	public void SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN eTween , Vector2 vMove , float fSpan , S_INFO_TWEEN_BASE.END_FUNCTON rFunc = null , float fParam = 0 )
	{
		//アクティブ中はやんねえよ

		if ( m_rTweenTrans == null )
		{
			// Ignored while a translation tween exists; OnPreDestroy clears this slot so closing
			// slides can replace an unfinished opening slide.
			m_rTweenTrans = new S_INFO_TWEEN_TRANS( eTween , vMove , fSpan , this, rFunc , fParam );
		}
	}

	public void SetTweenRot( S_INFO_TWEEN_BASE.E_TWEEN eTween , Vector3 vRot , float fSpan , S_INFO_TWEEN_BASE.END_FUNCTON rFunc = null , float fParam = 0 )
	{
		if ( m_rTweenRot == null )
		{
			m_rTweenRot = new S_INFO_TWEEN_ROT( eTween , vRot , fSpan , this , rFunc , fParam );
		}
	}

	public void SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN eTween , Vector2 vScale , float fSpan = 1.0f , S_INFO_TWEEN_BASE.END_FUNCTON rFunc = null , float fParam = 0 )
	{
		if ( m_rTweenScale == null )
		{
			m_rTweenScale = new S_INFO_TWEEN_SCALE( eTween , vScale , fSpan , this , rFunc , fParam );
		}
	}

	public void SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN eTween , float fAlpha , float fSpan , S_INFO_TWEEN_BASE.END_FUNCTON rFunc = null , float fParam = 0 )
	{
		if ( m_rTweenAlpha == null )
		{
			m_rTweenAlpha = new S_INFO_TWEEN_ALPHA( eTween , fAlpha , fSpan , this , rFunc , fParam );
		}
	}

	public void SetTweenColor( S_INFO_TWEEN_BASE.E_TWEEN eTween , Color rSt , Color rEd , float fSpan , S_INFO_TWEEN_BASE.END_FUNCTON rFunc = null , float fParam = 0 )
	{
		if ( m_rTweenColor == null )
		{
			m_rTweenColor = new S_INFO_TWEEN_COLOR( eTween , rSt , rEd , fSpan , this , rFunc , fParam );
		}
	}

	/// <summary>
	/// Dropping the reference only stops Update from stepping it; the pose reached so far stays.
	/// </summary>
	public void ClearTweenTrans()
    {
        if (m_rTweenTrans != null)
        {
		    m_rTweenTrans = null;
        }
    }
	public void ClearTweenRot()
    {
        if (m_rTweenRot != null)
        {
		    m_rTweenRot = null;
        }
    }
	public void ClearTweenScale()
    {
        if (m_rTweenScale != null)
        {
		    m_rTweenScale = null;
        }
    }
	public void ClearTweenAlpha()
    {
        if (m_rTweenAlpha != null)
        {
		    m_rTweenAlpha = null;
        }
    }
	public void ClearTweenColor()
    {
        if (m_rTweenColor != null)
        {
		    m_rTweenColor = null;
        }
    }

	/// <summary>
	/// Counts occupied slots, so a tween paused through SetTweenActive(false) still counts as
	/// active.
	/// </summary>
	public bool IsActiveTween ()
	{
		if ( IsActiveTweenTrans() || IsActiveTweenRot() || IsActiveTweenScale() || IsActiveTweenAlpha() || IsActiveTweenColor() )
		{
			return true;
		}

		return false;
	}
	public bool IsActiveTweenTrans ()
	{
		return ( m_rTweenTrans != null );
	}
	public bool IsActiveTweenRot ()
	{
		return ( m_rTweenRot != null );
	}
	public bool IsActiveTweenScale ()
	{
		return ( m_rTweenScale != null );
	}
	public bool IsActiveTweenAlpha ()
	{
		return ( m_rTweenAlpha != null );
	}
	public bool IsActiveTweenColor ()
	{
		return ( m_rTweenColor != null );
	}

	/// <summary>
	/// Changes only existing tweens; one created afterwards does not inherit this flag.
	/// </summary>
	public void SetTweenActive ( bool bActive )
	{
		if ( m_rTweenTrans != null ) { m_rTweenTrans.ACTIVE = bActive; }
		if ( m_rTweenRot != null ) { m_rTweenRot.ACTIVE = bActive; }
		if ( m_rTweenScale != null ) { m_rTweenScale.ACTIVE = bActive; }
		if ( m_rTweenAlpha != null ) { m_rTweenAlpha.ACTIVE = bActive; }
		if ( m_rTweenColor != null ) { m_rTweenColor.ACTIVE = bActive; }
	}
	
	//操作できるかできないか
	public virtual void SetEnable( bool bEnable , bool bChangeColor = true )
	{
		// SetColor without recursion still reaches every sprite, button and label under this
		// GameObject, but child windows keep their own m_bCtrlActive.
		if ( bChangeColor )
		{
			Color col = bEnable ? Color.white : Color.gray;
			SetColor( col , false );
		}

		m_bCtrlActive = bEnable;
	}
	
	/// <summary>
	/// Returns the first match in order sliced sprite, sprite, label, and 1 when none exists.
	/// </summary>
	public float GetAlpha ()
	{
		//ちょっと面倒くさい処理で申し訳ない
		//どのspriteを持っているか分からないので、順番に取得できたら返す

		//UISpriteSliced
		foreach ( UISlicedSprite sprs in gameObject.GetComponentsInChildren<UISlicedSprite>() )
		{
			return sprs.alpha;
		}

		//UISprite
		foreach ( UISprite sprs in gameObject.GetComponentsInChildren<UISprite>() )
		{
			return sprs.alpha;
		}

		//UILabel
		foreach ( UILabel label in gameObject.GetComponentsInChildren<UILabel>() )
		{
			return label.alpha;
		}

		//なんやてぇぇぇええええ
		return 1.0f;
	}

	public void SetMinMaxAlpha( float fMin , float fMax )
	{
		m_vMinMaxAlpha.x = fMin;
		m_vMinMaxAlpha.y = fMax;
	}

	public void SetAlpha ( float _alpha )
	{
		// Own widgets get the clamped value but child windows receive the raw value and clamp to
		// their own range, e.g. min 0.3 and SetAlpha(0) gives 0.3 here and 0 to a child with the
		// default range.
		float fAlpha = Mathf.Clamp( _alpha , m_vMinMaxAlpha.x , m_vMinMaxAlpha.y );

		foreach ( UISlicedSprite sprs in gameObject.GetComponentsInChildren<UISlicedSprite>() )
		{
			sprs.alpha = fAlpha;
		}

		foreach ( UISprite sprs in gameObject.GetComponentsInChildren<UISprite>() )
		{
			sprs.alpha = fAlpha;
		}

		foreach ( UILabel label in gameObject.GetComponentsInChildren<UILabel>() )
		{
			label.alpha = fAlpha;
		}

		foreach ( WndBase child in m_arChild )
		{
			child.SetAlpha( _alpha );
		}
	}

	/// <summary>
	/// Same first-match order as GetAlpha, with button default color checked before labels; white
	/// when nothing matches.
	/// </summary>
	public virtual Color GetColor()
	{
		foreach ( UISlicedSprite sprs in gameObject.GetComponentsInChildren<UISlicedSprite>() )
		{
			return sprs.color;
		}

		foreach ( UISprite sprs in gameObject.GetComponentsInChildren<UISprite>() )
		{
			return sprs.color;
		}

		foreach ( UIButton button in gameObject.GetComponentsInChildren<UIButton>() )
		{
			return button.defaultColor;
		}

		foreach ( UILabel label in gameObject.GetComponentsInChildren<UILabel>() )
		{
			return label.color;
		}

		return Color.white;
	}

	/// <summary>
	/// Child windows recurse with the default true, so one call colors the whole subtree.
	/// </summary>
	public virtual void SetColor ( Color _col , bool bRecursive = true )
	{
		//スプライトの数色を変えてみましょう
		foreach ( UISlicedSprite sprs in gameObject.GetComponentsInChildren<UISlicedSprite>() )
		{
			sprs.color = _col;
		}

		foreach ( UISprite sprs in gameObject.GetComponentsInChildren<UISprite>() )
		{
			sprs.color = _col;
		}

		foreach ( UIButton button in gameObject.GetComponentsInChildren<UIButton>() )
		{
			button.defaultColor = _col;
		}

		foreach ( UILabel label in gameObject.GetComponentsInChildren<UILabel>() )
		{
			label.color = _col;
		}


		//おひとり様用
		if ( bRecursive )
		{
			foreach ( WndBase child in m_arChild )
			{
				child.SetColor( _col );
			}
		}
	}



#region 点滅命令
	public bool IsBlink ()
	{
		return m_eBlink == E_BLINK.ON;
	}


	/// <summary>
	/// The sub color defaults to white.
	/// </summary>
	public void BlinkWindow( E_BLINK_TYPE _type , float _fleq , float _endTime , Color _colMain )
	{
		BlinkWindow( _type , _fleq , _endTime , _colMain , Color.white );
	}

	/// <summary>
	/// The elapsed and in-period counters are not reset here, so restarting an unfinished blink
	/// continues from the old counters; BlinkEnd is what zeroes them.
	/// </summary>
	public void BlinkWindow ( E_BLINK_TYPE _type , float _fleq , float _endTime ,Color _colMain , Color _colSub )
	{
		m_eBlink = E_BLINK.ON;

		m_eBlinkType = _type;
		m_fBlinkTimeFreq = _fleq;
		m_fBlinkTimeEnd = _endTime;

		m_colBlkMain = _colMain;
		m_colBlkSub = _colSub;

		m_bBlinkNow = true;
	}

	public void BlinkEnd ()
	{
		m_fBlinkTimeNow = 0f;
		m_fBlinkTimePart = 0f;
		m_fBlinkTimeEnd = 0f;
		m_fBlinkTimeFreq = 0f;
		m_eBlink = E_BLINK.OFF;
		m_colBlkMain = Color.white;
		m_colBlkSub = Color.white;

		m_bBlinkNow = false;
		// Resets the whole subtree to white, overwriting any color set before the blink.
		SetColor( Color.white );
	}
#endregion

#region clUpd
	/// <summary>
	/// Children are handled before the early return, so recursion still reaches them when this
	/// window is already opaque; without a collider the state is left unchanged.
	/// </summary>
	public virtual void SetColOpaque ( bool bRecursive = false )
	{
		if ( bRecursive )
		{
			foreach ( WndBase child in m_arChild )
			{
				child.SetColOpaque( bRecursive );
			}
		}


		if( m_eColState == E_COLLIDER_STATE.OPAQUE )
		{
			return;
		}

		BoxCollider box = GetComponent<BoxCollider>();

		if ( box != null )
		{
			box.enabled = true;
			m_eColState = E_COLLIDER_STATE.OPAQUE;
		}
	}
	
	public virtual void SetColTransparent( bool bRecursive = false )
	{
		if ( bRecursive )
		{
			foreach ( WndBase child in m_arChild )
			{
				child.SetColTransparent( bRecursive );
			}
		}


		if ( m_eColState == E_COLLIDER_STATE.TRANSPARENT )
		{
			return;
		}

		BoxCollider box = GetComponent<BoxCollider>();

		if ( box != null )
		{
			box.enabled = false;
			m_eColState = E_COLLIDER_STATE.TRANSPARENT;
		}
	}
	
#endregion

	public void SetParam ( object _param )
	{
		m_objParam = _param;
	}

	//表示と非表示
	public virtual void SetVisible ( bool bVisible )
	{
		// Iterates a copy so a child that changes this list during the call does not break the
		// loop.
		gameObject.SetActive( bVisible );
		foreach ( WndBase sc in m_arChild.ToArray() )
		{
			sc.SetVisible( bVisible );
		}
	}

	public virtual void Show ()
	{
		//自身と全ての子供に表示命令を送る

		gameObject.SetActive( true );
		foreach ( WndBase sc in m_arChild.ToArray() )
		{
			sc.Show();
		}
	}

	public void ShowChildren ()
	{
		//子供だけに表示命令を送る
		foreach ( WndBase sc in m_arChild.ToArray() )
		{
			sc.Show();
		}
	}

	public virtual void Hide ()
	{
		//自身と全ての子供を非表示にする
		gameObject.SetActive( false );
		foreach ( WndBase sc in m_arChild.ToArray() )
		{
			sc.Hide();
		}
	}

	public void HideChildren()
	{
		foreach( WndBase sc in m_arChild.ToArray())
		{
			sc.Hide();
		}
	}

	/// <summary>
	/// Only direct children are called; DestroySelect is empty in this class.
	/// </summary>
	public void DestroySelectFromChild ()
	{
		foreach ( WndBase sc in m_arChild.ToArray() )
		{
			sc.DestroySelect();
		}
	}

	public virtual void DestroySelect ()
	{
	}

	//子供情報
	public void AddChild ( WndBase _child )
	{
		// Duplicate adds are ignored.
		if ( !m_arChild.Contains( _child ) )
		{
			m_arChild.Add( _child );
		}
	}

	public void RemoveChild ( WndBase _child )
	{
		// Removing a missing child just logs.
		if ( !m_arChild.Remove( _child ) )
		{
			Debug.Log( "CHILD MISSING?" );
		}
	}


	//遅れて閉じる
	public void DestroyWithAnime ()
	{
		//アニメのタイプ、リストの順に確認して最初に適用される処理にする
		switch ( m_infoInit.ANIME_TYPE )
		{
			case InfoWnd.E_OPEN_ANIME.EXPAND:

				// Shrinks over m_fExpandTime from now, e.g. lifetime 5.0 gives final 5.3; children
				// are only hidden here and are destroyed with the window at CLOSE_FINISH.
				OnPreDestroy();

				m_fExpandFinal = m_fLifeTimeNow + m_fExpandTime;
				m_eAnimeState = E_ANIME_STATE.CLOSE_EXPAND;

				HideChildren();
				break;
			case InfoWnd.E_OPEN_ANIME.SLIDE_R_ALPHA:

				int LEN1 = 960;
				OnPreDestroy();

				// Children go at once; the window slides 960 units right and fades out over 0.5 s,
				// with EndDestroy passed as the end callback.
				DestroyChildren();

				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN , new Vector2( LEN1, 0 ) , 0.5f , new S_INFO_TWEEN_BASE.END_FUNCTON( S_INFO_TWEEN_BASE.EndDestroy ) );
				SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN , 0.0f , 0.5f );
				break;
			case InfoWnd.E_OPEN_ANIME.SLIDE_L_ALPHA:

				int LEN2 = 960;
				OnPreDestroy();

				DestroyChildren();

				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN , new Vector2( -LEN2, 0 ) , 0.5f , new S_INFO_TWEEN_BASE.END_FUNCTON( S_INFO_TWEEN_BASE.EndDestroy ) );
				SetTweenAlpha( S_INFO_TWEEN_BASE.E_TWEEN.SIN , 0.0f , 0.5f );
				break;

			//アニメ無し
			case InfoWnd.E_OPEN_ANIME.STATIC:

				// STATIC windows and unknown types are destroyed immediately with no animation.
				Destroy();
				break;

			//とりあえず現状アロービームのためのアニメーション
			case InfoWnd.E_OPEN_ANIME.DELAY:
				
				OnPreDestroy();

				DestroyChildren();

				// A zero-distance translation tween used as a DELAY_STD_TIME timer whose end
				// callback is EndDestroy.
				SetTweenTrans( S_INFO_TWEEN_BASE.E_TWEEN.SIN , new Vector2( 0 , 0 ) , DELAY_STD_TIME , new S_INFO_TWEEN_BASE.END_FUNCTON( S_INFO_TWEEN_BASE.EndDestroy ) );

				break;

			default:
				Destroy();
				break;
		}
	}


	/// <summary>
	/// Only the translation and alpha tweens are cleared; rotation, scale and color tweens keep
	/// running.
	/// </summary>
	protected virtual void OnPreDestroy ()
	{
		m_bPreDestroy = true;

		if ( IsActiveTween() )
		{
			ClearTweenTrans();
			ClearTweenAlpha();
		}

		foreach ( WndBase child in m_arChild )
		{
			child.OnPreDestroy();
		}
	}

	//ちなみにデフォルト機能です
	public virtual void Destroy ()
	{
		// Unregisters and despawns itself before its children.
		DestroyItself();
		DestroyChildren();
	}

	public void DestroyChildren ()
	{
		//子供を先に消す - 参照数の多い親から消してはいけないよ
		for ( int i = m_arChild.Count - 1; i >= 0; i-- )
		{
			// Walking from the end keeps the remaining indices valid while each child's
			// DestroyItself removes it from this list through RemoveChild, e.g. three children go
			// at 2, 1, 0; Clear drops anything left.
			m_arChild[i].Destroy();
		}
		m_arChild.Clear();
	}

	//新規ウィンドウ生成と違い、子供と分ける意味がないためしない、参照型に消してもらう
	public void DestroyItself ()
	{
		//消滅命令
		if ( INIT_INFO.CAMERA_TYPE == InfoWnd.E_CAMERA_TYPE.SUB )
		{
			// Windows on the sub camera ask the manager to refresh the sub UI before removal.
			MgrWnd.Inst.NotifyRefreshSubUI();
		}

		MgrWnd.Inst.RemoveAt( this.ID );

		// Any exception from the despawn is swallowed so the parent still unlinks this window
		// below.
		try
		{
			MgrGVPrefab.Inst.Despawn( this.gameObject , this.GetType() );
		}
		catch
		{
		}

		if ( PARENT != null )
		{
			PARENT.RemoveChild( this );
		}
	}

	//生成が完了しているか
	public bool IsActive ()
	{
		// Means OnCreate has run, not that the GameObject is active.
		return m_bCallOnCreate;
	}

	//返すUI表示しているか
	public bool IsShow()
	{
		// activeSelf ignores ancestors, so this can be true while a parent GameObject is hidden.
		return gameObject.activeSelf;
	}

	//親に生存情報を聞く
	public bool IsKeepBetweenScene()
	{
		// True if this window or any ancestor is flagged to survive the scene change.
		if ( INIT_INFO.isKEEP_BETWEEN_SCENE )
		{
			return true;
		}

		//自身はキープじゃないよ
		for ( WndBase parent = PARENT ; parent != null ; parent = parent.PARENT )
		{
			if ( parent.INIT_INFO.isKEEP_BETWEEN_SCENE )
			{
				return true;
			}
		}

		return false;
	}


	//親を選びなおす
	public void ResetParent( WndBase _parent )
	{
		//親情報
		m_scpParent = _parent;
	}



	/// <summary>
	/// Only the translation tween is considered, and only while it exists, is active and reports
	/// busy.
	/// </summary>
	public bool IsTweenBusy()
	{
		if( m_rTweenTrans == null )
		{
			return false;
		}

		if( !m_rTweenTrans.ACTIVE )
		{
			return false;
		}

		if( !m_rTweenTrans.IsBusy() )
		{
			return false;
		}
		return true;
	}


	/* ==========
	 * ここから継承クラス用メソッド
	 */

	//アニメーションの処理
	protected virtual void UpdateAnime()
	{
		//生成情報がないと始まらない処理です
		if (m_infoInit == null)
		{
			// Nothing runs before ApplyCreateInfo has stored the info.
			return;
		}

		//アニメ種別が拡大のとき
		if ( m_infoInit.ANIME_TYPE == InfoWnd.E_OPEN_ANIME.EXPAND )
		{
			// Only EXPAND windows animate here; other types change pose only through tweens.
			switch ( m_eAnimeState )
			{
				//拡大処理中
				case E_ANIME_STATE.EXPAND:
					//振り切っていたら終了
					if ( !m_infoInit.ENABLE_ANIME )
					{
						// With animation disabled, both directions jump straight to their finish
						// state.
						m_eAnimeState = E_ANIME_STATE.FINISH;
					}
					else if ( m_fLifeTimeNow > m_fExpandTime )
					{
						// Lifetime counts from the first Update, so the expand finishes
						// m_fExpandTime after the window's first frame.
						m_eAnimeState = E_ANIME_STATE.FINISH;
					}
					break;

				//完了しています
				case E_ANIME_STATE.FINISH:

					//一度処理を終えたら処理を終了する フレーム最後に状態を更新しているからそれまでは描画処理を続ける
					if ( m_fLifeTimePrev > m_fExpandTime )
					{
						//状態を変更しなければ毎フレームの変更になってしまう
						m_eAnimeState = E_ANIME_STATE.OPEN;
					}
					break;

				//拡大処理(縮小)中
				case E_ANIME_STATE.CLOSE_EXPAND:
					//振り切っていたら終了
					if ( !m_infoInit.ENABLE_ANIME )
					{
						m_eAnimeState = E_ANIME_STATE.CLOSE_FINISH;
					}
					else if ( m_fLifeTimeNow > m_fExpandFinal && m_fLifeTimePrev < m_fExpandFinal )
					{
						// Fires only on the frame lifetime crosses the final time, prev below and
						// now above it.
						m_eAnimeState = E_ANIME_STATE.CLOSE_FINISH;
					}
					break;
			}

			switch ( m_eAnimeState )
			{
				case E_ANIME_STATE.EXPAND:
				case E_ANIME_STATE.CLOSE_EXPAND:
					// Alpha follows the ratio and scale runs from the minimum up to 1, e.g.
					// 400x200 gives minimum 0.5, so at ratio 0.5 the scale is 0.75.
					SetAlpha( CalcAnimeRatio() );
					float fMin = GetMinRatio();
					SetScale( ( ( 1.0f - fMin ) * CalcAnimeRatio() + fMin ) );

					break;

				// The FINISH test above reads the previous lifetime, so this block runs once: with
				// 0.3 s, the frame seeing 0.306 sets FINISH and applies ratio 1, and the next
				// frame sees prev 0.306 and switches to OPEN.
				case E_ANIME_STATE.FINISH:
					//倍率を変える
					SetAlpha( CalcAnimeRatio() );
					float fMin1 = GetMinRatio();
					SetScale( ( ( 1.0f - fMin1 ) * CalcAnimeRatio() + fMin1 ) );

					//子供に表示命令
					ShowChildren();
					break;

				//完全に閉じた直後に一回しか通らない状態
				case E_ANIME_STATE.CLOSE_FINISH:
					// Reached once, right after the shrink ends, and destroys the window and its
					// children.
					Destroy();
					break;
			}
		}
	}

	/// <summary>
	/// Picks the larger of 96/width and 96/height with a floor of 0.5, e.g. 150x300 gives
	/// max(0.64,0.32) = 0.64.
	/// </summary>
	public float GetMinRatio ()
	{
		int X = m_infoInit.WIDTH;
		int Y = m_infoInit.HEIGHT;

		int MIN = 96;

		float RX = ( float )MIN / ( float )X;
		float RY = ( float )MIN / ( float )Y;

		float R = RX > RY ? RX : RY;

		return R > 0.5f ? R : 0.5f;
	}

	//ウィンドウを点滅させる　フレーム共有にしよう
	protected virtual void BlinkExecute ()
	{
		// Color or alpha is applied from the current position first, then time advances, so the
		// first frame uses position 0.
		if ( m_bBlinkNow )
		{
			//点滅形態によって処理を分ける
			switch ( m_eBlinkType )
			{
				//間２色
				case E_BLINK_TYPE.NORMAL:
					BlinkSwitch();

					if ( m_eBlink == E_BLINK.ON )
					{
						SetColor( m_colBlkMain );
					} else if( m_eBlink == E_BLINK.OFF )
					{
						SetColor( m_colBlkSub );
					}
					break;

				//正弦波でなめらか２色
				case E_BLINK_TYPE.SIN:
					// Maps the period onto 360 degrees, e.g. freq 2 with position 0.5 gives 90
					// degrees, pure main color.
					SetColor( GetSinWaveColor( ( m_fBlinkTimePart * 360 ) / m_fBlinkTimeFreq ) );
					break;

				case E_BLINK_TYPE.ALPHA_SIN:
					// Alpha ramps with the position in the period, e.g. freq 1 rises from 0 to 1
					// each second, then SetAlpha clamps it.
					SetAlpha( m_fBlinkTimePart % m_fBlinkTimeFreq );
					break;

				default:
					break;
			}


			m_fBlinkTimeNow += MgrSystem.DeltaTime();
			m_fBlinkTimePart += MgrSystem.DeltaTime();

			//周期長
			if ( m_fBlinkTimePart > m_fBlinkTimeFreq )
			{
				// Keeps the remainder, e.g. freq 1 and position 1.02 become 0.02.
				m_fBlinkTimePart -= m_fBlinkTimeFreq;
			}

			//終了
			if ( m_fBlinkTimeNow > m_fBlinkTimeEnd )
			{
				BlinkEnd();
				return;
			}
		}
	}

	//点滅用関数
	protected Color GetSinWaveColor ( float _dgr )
	{
		Color rCol = Color.white;
		// The two weights (1+sin)/2 and (1-sin)/2 always sum to 1: 90 degrees gives main, 270
		// gives sub, 0 gives their average.
		rCol = ( ( 1.0f + Mathf.Sin( _dgr * DEG2RAD ) ) * m_colBlkMain + ( 1.0f - Mathf.Sin( _dgr * DEG2RAD ) ) * m_colBlkSub ) / 2;

		return rCol;
	}

	//点滅の切り替え
	protected void BlinkSwitch ()
	{
		// ON in the first half of the period, OFF in the second, e.g. freq 1: position 0.3 is ON,
		// 0.7 is OFF.
		if ( m_eBlink == E_BLINK.OFF && m_fBlinkTimePart < m_fBlinkTimeFreq / 2 )//標準色へ変更する
		{
			m_eBlink = E_BLINK.ON;
		}
		else if ( m_eBlink == E_BLINK.ON && m_fBlinkTimePart > m_fBlinkTimeFreq / 2 )//点滅色へ変更する
		{
			m_eBlink = E_BLINK.OFF;
		}
	}

	//登録処理を行わないとイベントは受け取らないよ
	//コマンドを登録
	protected void RegCommand ( int _id , CmdTable _cmd )
	{
		// Releasing first keeps Dictionary.Add from throwing on a repeated ID, so registering
		// again replaces the handler.
		ReleaseCommand( _id );
		m_htCommand.Add( _id , _cmd );
	}

	//デリゲートでコールバック命令を登録出来る
	//コマンドを削除
	protected void ReleaseCommand ( int _id )
	{
		if( m_htCommand.ContainsKey( _id ) )
		{
			m_htCommand.Remove( _id );
		}
	}


	//登録したコマンド対応にコール通知を送る
	protected virtual bool OnCommand ( int _id , int _type , object _param )
	{
		//親に強制送信しない処理です。
		if ( m_htCommand.ContainsKey( _id ) )
		{
			// A false result or a missing handler forwards the same ID to the parent, up to the
			// root; false means no window consumed it.
			if ( m_htCommand[_id]( _type, _param ) )	//死亡以外はコマンド登録する
			{
				return true;
			}
		}

		//親に連絡
		if( PARENT != null )
		{
			return PARENT.OnCommand( _id , _type , _param );
		}

		return false;
	}
	/// <summary>
	/// Unlike OnCommand, the parent receives this window's ID rather than _id, and nothing is
	/// returned.
	/// </summary>
	protected virtual void OnForgeryCommand( int _id , int _type , object _param )
	{
		//親に強制送信しない処理です。
		if ( m_htCommand.ContainsKey( _id ) )
		{
			if ( m_htCommand[_id]( _type, _param ) )	//死亡以外はコマンド登録する
			{
				return;
			}
		}

		//親に連絡
		if ( PARENT != null )
		{
			Debug.LogError(name);
			PARENT.OnForgeryCommand( ID , _type , _param );
		}
	}


	/// <summary>
	/// Skips this window's own table and starts at the parent.
	/// </summary>
	protected virtual bool PostCommand ( int _id , int _type , object _param = null )
	{
		//親に連絡
		if( PARENT != null )
		{
			return PARENT.OnCommand( _id , _type , _param );
		}
		return false;
	}
	protected virtual void PostForgeryCommand( int _id , int _type , object _param )
	{
		//親に連絡
		if ( PARENT != null )
		{
			PARENT.OnForgeryCommand( _id , _type , _param );
		}
	}


	/*
	 * 親子の行列を合成して、情報行列に小細工をして反映する
	 */
	protected void UpdatePos ( float subUIMoveX = 0, float subUIMoveY = 0 )
	{
		//親の行列を取得
		Matrix4x4 parent = GetParentMatrix();

		//親の行列に自身の相対座標情報を合成して自身のワールド座標を生成
		Matrix4x4 WorldMatrix = parent * m_matC2W;

		//チルトビュー情報が必要
		WorldMatrix = WorldMatrix * m_matW2V;

		//初めのvector定義を変ええていたらここも変えないとだめだよ

		//小細工設置
		Vector3 v = MathMatrix.PositionFromMatrix( WorldMatrix );

		//結合機能
		if ( m_objSlaveSubUI != null
		){
			// The slave sub UI moves by the change between the new world position and the current
			// localPosition unless nonzero values were passed down from the parent.
			Vector4 p = ( Vector4 )( transform.localPosition );
			float MoveX = v.x - p.x;
			float MoveY = v.y - p.y;

			if( subUIMoveX != 0 )
			{
				// Zero means "not given", so a parent's real zero move cannot override the
				// computed one.
				MoveX = subUIMoveX;
			}

			if( subUIMoveY != 0 )
			{
				MoveY = subUIMoveY;
			}

			MgrWnd.MoveToSubUI( m_objSlaveSubUI , new Vector2( MoveX , MoveY ) );

			//左のアンカーが隠れたら横方向はoffsetを調整
			Camera cam = m_objSlaveSubUI.GetComponentInChildren<Camera>();
			if( cam != null )
			{
				//rectの矩形は常に (0,0)-(1,1)	だけどrectのwidthは変更できるぜ　よって、
				//rect.xがマイナスの時はアンカーのoffsetを変更するのです
				UIAnchor anchor = m_objSlaveSubUI.GetComponentInChildren<UIAnchor>();
				// With the camera rect at x ≤ 0 the offset follows a cubic in a = -x/width, e.g. x
				// -0.2 and width 0.8 give a = 0.25 and b ≈ -0.263.
				if( cam.rect.x > 0 )
				{
					anchor.relativeOffset.x = 0;
				}
				else
				{
					float a = -cam.rect.x / cam.rect.width;
					float b = -5.78f * Mathf.Pow( a , 3 ) + 0.23f * Mathf.Pow( a , 2 ) - 0.75f * a;
					anchor.relativeOffset.x = b;
				}
			}

			//子供に渡すためにここで設定しなおす
			subUIMoveX = MoveX;
			// Children receive this move; without a slave sub UI they get the values this call was
			// given.
			subUIMoveY = MoveY;
		}

		// z is always zeroed; depth comes from the Z layer parent chosen by SetZ.
		transform.localPosition = new Vector3( v.x , v.y , 0 );

		//回転情報
		ApplyRotate( WorldMatrix );

		//スケール情報
		ApplyScale( WorldMatrix );

		//重要な変更が加えられた影響をシーン上のマネージャに伝える
		if ( !MgrWnd.CHANGED.ContainsKey( transform.GetHashCode() ) )
		{
			// Each transform is recorded once per hash code in the manager's changed table.
			MgrWnd.CHANGED.Add( transform.GetHashCode() , transform );
		}

		//子供に	親の位置変更が伝わったことを子供に通達
		foreach ( WndBase child in m_arChild )
		{
			// Children rebuild their world pose because it depends on this window's matrix.
			child.UpdatePos(subUIMoveX,subUIMoveY);
		}
	}

	//回転情報適用
	protected void ApplyRotate ( Matrix4x4 rMat )
	{
		// Only the first sliced sprite, else first sprite in children, else a label on this object
		// gets the rotation.
		Quaternion rot = MathMatrix.QuaternionFromMatrix( rMat );

		//スプライト
		var ss = GetComponentInChildren<UISlicedSprite>();
		if ( ss != null )
		{
			ss.transform.localRotation = rot;
			return;
		}

		//スプライト
		var s = GetComponentInChildren<UISprite>();
		if ( s != null )
		{
			s.transform.localRotation = rot;
			return;
		}

		//ラベル
		var l = GetComponent<UILabel>();
		if ( l != null )
		{
			l.transform.localRotation = rot;
			return;
		}
	}

	//スケール情報適用
	protected void ApplyScale ( Matrix4x4 rMat )
	{
		// Negative scales from the matrix are made positive, e.g. a flip to -0.5 becomes 0.5, so a
		// 200x100 sprite becomes 100x50.
		Vector2 scl = MathMatrix.ScaleFromMatrix( rMat );

		//マイナス考慮消去
		scl.x = Mathf.Abs( scl.x );
		scl.y = Mathf.Abs( scl.y );


		//スプライト
		var ss = GetComponentInChildren<UISlicedSprite>();
		if ( ss != null )
		{
			ss.transform.localScale = new Vector3( INIT_SIZE.x * scl.x , INIT_SIZE.y * scl.y , 1 );
			return;
		}

		//スプライト
		var s = GetComponentInChildren<UISprite>();
		if ( s != null )
		{
			s.transform.localScale = new Vector3( INIT_SIZE.x * scl.x , INIT_SIZE.y * scl.y , 1 );
			return;
		}

		//ラベル
		var l = GetComponent<UILabel>();
		if ( l != null )
		{
			// Labels use the info's SX and SY instead of the window size.
			l.transform.localScale = new Vector3( ( m_infoInit.SX * scl.x ), ( m_infoInit.SY * scl.y ), 1 );
			return;
		}
	}


	//親の行列を取得
	protected Matrix4x4 GetParentMatrix ()
	{
		// Ancestors are multiplied outward, giving grandparent × parent, and the walk stops at the
		// first ancestor on another layer.
		Matrix4x4 parent = Matrix4x4.identity;

		for ( WndBase up = PARENT ; up != null ; up = up.PARENT )
		{
			// 別レイヤーなら処理を中断
			if ( up.gameObject.layer != this.gameObject.layer )
			{
				break;
			}

			Matrix4x4 mtx = up.C2W;
			
			//OpenGLの行列の積の順番は、後ろの行列から順番に適用されるので逆順に積を取る
			parent = mtx * parent;
		}

		//元の原点の位置をずらさないといけないのです
		//現在ではANCHORによって指定された親の座標に依存する形になっているコンポーネント類を通常座標系に変換する必要があります
		Matrix4x4 mtxBack = Matrix4x4.identity;
		Vector3 hoge = new Vector3( 480f , -300f , 0 );
		mtxBack.SetTRS( hoge , Quaternion.identity , Vector3.one );
		// A fixed translation by (480,-300,0) is applied outermost to every chain.
		parent = mtxBack * parent;

		return parent;
	}

	//自分自身の座標行列の生成
	protected void CalcC2W ()
	{
		//S*R*T
		m_matC2W.SetTRS( m_vTrans , Quaternion.Euler( m_vRot ) , m_vScale );
	}


	//アニメーターの状態を見て時間割合
	protected float CalcAnimeRatio ()
	{
		// EXPAND gives lifetime / expand time, rising from 0 to 1; CLOSE_EXPAND gives (final −
		// lifetime) / expand time, e.g. final 5.3 and lifetime 5.15 give 0.5; any other case gives
		// 1.
		switch ( m_infoInit.ANIME_TYPE )
		{
			case InfoWnd.E_OPEN_ANIME.EXPAND:
				switch ( m_eAnimeState )
				{
					case E_ANIME_STATE.EXPAND:
						return m_fLifeTimeNow / m_fExpandTime;

					case E_ANIME_STATE.CLOSE_EXPAND:
						return ( m_fExpandFinal - m_fLifeTimeNow ) / m_fExpandTime;
				}
				break;
		}

		return 1.0f;
	}

	//パラメーターを指定の型に変換する
	protected T GetParam<T>() where T : class
	{
		// `as` yields null for a missing or wrongly typed parameter; the error is logged and null
		// returned.
		T rParam = m_infoInit.PARAM as T;

		if( rParam == null )
		{
			Debug.LogError( "This Window require Param. ["+typeof(T).ToString()+"]" );
		}

		return rParam;
	}


	//ドラッグ開始
	protected void BeginCapture ()
	{
		// Capture time is reset and both begin and now take the current mouse position, so the
		// first diff is measured from the press point.
		m_bCaptured = true;
		m_fCaptureTime = 0.0f;


		//マウス位置を情報に格納したい
		m_posCaptureBegin = ( Vector2 )MgrInput.Inst.GetMousePos();
		m_posCaptureNow = m_posCaptureBegin;
	}

	//ドラッグ終了
	protected void EndCapture ()
	{
		m_bCaptured = false;
		m_posCaptureEnd = ( Vector2 )MgrInput.Inst.GetMousePos();
	}

	//デバッグ用
	public void DebugPringHierarchy ( int _indent)
	{
		// Prints only the descendants, each prefixed with "==>" repeated by depth, not this window
		// itself.
		string sSpc = string.Empty;
		for ( int i = 0 ; i < _indent ; ++i )
		{
			sSpc += "==>";
		}

		foreach ( WndBase child in m_arChild )
		{
			Debug.Log( sSpc + child.name );
			child.DebugPringHierarchy( _indent + 1 );
		}
	}

	//デバッグ専用
	[System.Diagnostics.Conditional( "DEBUG_CAMERA_SEA" )]
	public static void Assert( bool condition , string message = "failed!!" )
	{
		// Calls to this method are compiled only when the DEBUG_CAMERA_SEA symbol is defined.
		try
		{
			if ( !condition )
			{
				throw new System.Exception( message );
			}
		}
		catch
		{

		}
	}
}
