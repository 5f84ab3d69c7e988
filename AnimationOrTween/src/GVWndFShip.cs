/*
 * Shows a ship image inside a coloured frame, in a window sized to its init size plus a 14-pixel
 * border. OnCreate builds the image as a child of this window and the frame as a child of the
 * image. Replace and ScaleAnime later find both children through this instance's window IDs:
 * Replace changes the sprite, the frame colour and the frame's visibility in place, and ScaleAnime
 * tweens their scale. The parameter must be set before OnCreate, or no child windows are built.
 */
using UnityEngine;

//! マス目ウィンドウ
//________________________________________________________________________________
public class GVWndFShip : WndBase
{
	//インスタンスメソッド
	//________________________________________
	// 初期化
	public GVWndFShip()
	{
	}
	
	public void Start()
	{
		//! スーパークラスを使う
		base.Start();
	}
	
	public void Update()
	{
		//! スーパークラスを使う
		base.Update();
	}
	
	// 小ウィンドウ作成
	public override void OnCreate()
	{
		//パラメータ取得
		GVWPFShip rParam = GetParam<GVWPFShip>();
		
		//パラメータがnullだった場合
		if( null == rParam )
		{
			// Without a parameter only the base setup runs, and no image, frame or button is made.
			UnityEngine.Debug.LogError( "Set GVWPFShip PARAM" );
			base.OnCreate();
			return;
		}
		
		//Width, Heightの仮変数
		int nW = INIT_INFO.WIDTH;
		int nH = INIT_INFO.HEIGHT;
		
		//  ウィンドウ作成時に、画像サイズ全体で作成
		Resize( new UnityEngine.Vector2((INIT_INFO.WIDTH + W_FRAME), INIT_INFO.HEIGHT + H_FRAME ), E_RESIZE_MODE.TOPLEFT );


		// The image sits 3 pixels in from the top left, inside the frame.
		IWShipSpr infoStill = new IWShipSpr( 
					ID_WND_STILL, 
					rParam.STILL_ID, 
					X_SPRITE, 
					Y_SPRITE,
					nW,
					nH,
					this );
		WndBase rWndStill = MgrWnd.CreateSpr( infoStill );
		rWndStill.SetVisible( rParam.STILL_ID != 0 ); 
		
		
		//フレーム部
		InfoWnd infoFrame = new InfoWnd( 
					ID_WND_FRAME, 
					MgrWnd.Inst.ATLAS, 
					MgrWnd.PATH_STILL_F, 
					-X_SPRITE, 
					-Y_SPRITE, 
					INIT_INFO.WIDTH, 
					INIT_INFO.HEIGHT,
					rWndStill );
		// The frame is parented to the image and offset by (-3, -3), which cancels the image's
		// inset so the frame's top left matches the window's.
		infoFrame.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		
		//枠のカラー
		WndBase rWndFrame = MgrWnd.CreateWindow<WndBase>( infoFrame );
		
		//rParam.FRAME をswich
		switch( rParam.FRAME )
		{
		//なし、商船
		case GVWPFShip.E_FRAME.NONE:
		// NONE and TRADE share the trade colour; a FRAME value not listed here leaves the frame's
		// colour as created.
		case GVWPFShip.E_FRAME.TRADE:
			rWndFrame.SetColor( DefsCol.F_TRD, true );
			break;
			
		//艦船・味方
		case GVWPFShip.E_FRAME.SHIP_ALLY:
			rWndFrame.SetColor( DefsCol.F_SHIP_A, true );
			break;
			
		//艦船・敵
		case GVWPFShip.E_FRAME.SHIP_ENEMY:
			rWndFrame.SetColor( DefsCol.F_SHIP_E, true );
			break;
			
		}
		rWndFrame.SetVisible( rParam.STILL_ID != 0 );
		
		
		//レイヤー構造かどうか
		if( rParam.LAYER )
		{
			//ボタンの場合
			InfoWnd infoControll = new InfoWndC( ID_BTN_LAYER, MgrWnd.Inst.ATLAS, MgrWnd.Inst.PATH_FRAME_NULL, 0, 0, m_infoInit.WIDTH, m_infoInit.HEIGHT, this );
			// The button covers the window's whole init size, and its presses go to FUNC_BTN_LAYER
			// through the command registered below.
			infoControll.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
			MgrWnd.CreateBtn( infoControll );
			
			RegCommand( ID_BTN_LAYER, FUNC_BTN_LAYER );
		}
		else
		{
			//レイヤー構造でない場合はコリジョンを透過にする。
			SetColTransparent( true );
		}

		base.OnCreate();
	}
	
	// 自身の置き換え
	public void Replace( GVWPFShip rParam )
	{
		// Replace updates only the existing image and frame; the layer button and collision
		// setting made in OnCreate stay as they were.
		m_infoInit.PARAM = rParam;
		
		WndSprite rWndStill = MgrWnd.Find( ID_WND_STILL ) as WndSprite;

		if( null != rWndStill )
		{
			//表示の切り替え
			rWndStill.SetVisible( rParam.STILL_ID != 0 );
			
			//パラメータの値から取得
			rWndStill.ChangeSprite( 
				MgrGVAtlas.AtlasStillShip( rParam.STILL_ID ), 
				MgrGVAtlas.PathStillShip( rParam.STILL_ID ) );
		}
		
		
		WndBase rWndFrame = MgrWnd.Find( ID_WND_FRAME );
		if( null != rWndFrame )
		{
			switch( rParam.FRAME )
			{
			case GVWPFShip.E_FRAME.NONE:
			case GVWPFShip.E_FRAME.TRADE:
				rWndFrame.SetColor( DefsCol.F_TRD, true );
				break;
			case GVWPFShip.E_FRAME.SHIP_ALLY:
				rWndFrame.SetColor( DefsCol.F_SHIP_A, true );
				break;
			case GVWPFShip.E_FRAME.SHIP_ENEMY:
				rWndFrame.SetColor( DefsCol.F_SHIP_E, true );
				break;
			}
		}
		
		if( null != rWndFrame )
		{
			// Here the frame follows VISIBLE, while OnCreate hides it only when STILL_ID is 0.
			rWndFrame.SetVisible( rParam.VISIBLE );
		}
	}



	/// <summary>
	/// 倍率変化アニメーション
	/// </summary>
	/// <param name="fRatio">最終倍率</param>
	/// <param name="fTime">かかる時間(FPSベース)</param>
	public void ScaleAnime( float fRatio, float fTime )
	{
		Vector2 beginScale = new Vector2( fRatio, fRatio );
		// The image tweens to 1.1 times the frame's scale, so a ratio of 2 gives 2 for the frame
		// and 2.2 for the image.
		Vector2 shipScale = new Vector2( fRatio*1.1f, fRatio*1.1f  );

		WndBase wndFrame = MgrWnd.Find( ID_WND_FRAME );
		if( null != wndFrame )
		{
			wndFrame.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN , beginScale, fTime );			
		}
		
		WndBase wndStill = MgrWnd.Find( ID_WND_STILL );
		if( null != wndStill )
		{
			wndStill.SetTweenScale( S_INFO_TWEEN_BASE.E_TWEEN.SIN_RETURN, shipScale, fTime );
		}
	}	
	
	
	//メソッド
	//________________________________________
	// メニューにして作成
	public static WndBase CreateFunc( InfoWnd rInfo )
	{
		return MgrWnd.CreateWindow<GVWndFShip>( rInfo );
	}
	
	// コマンド（枠の強調ボタン）
	protected bool FUNC_BTN_LAYER( int _type, object _param )
	{
		// Posts this window's own ID and m_objParam rather than the button's, passing the button's
		// command type through.
		PostCommand( ID, _type, m_objParam );
		return true;
	}

	//フィールド
	//________________________________________
	
	//! ウィンドウ
	private int ID_WND_STILL	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Each ID is drawn when the instance is constructed, so several ship windows can coexist and
	/// Find reaches only this one's children.
	/// </summary>
	private int ID_WND_FRAME	= MgrWnd.GetNewWindowID();
	private int ID_BTN_LAYER	= MgrWnd.GetNewWindowID();

	/// <summary>
	/// Inset of the image inside the window; the frame uses the negated values to return to the
	/// origin.
	/// </summary>
	private const int X_SPRITE	= 3;
	private const int Y_SPRITE	= 3;
	
	/// <summary>
	/// Added to the init size by the Resize in OnCreate, so a 100 by 60 init size gives a 114 by 74
	/// window.
	/// </summary>
	public const int W_FRAME = 14;
	public const int H_FRAME = 14;
}
