/*
 * Shows an item image from an atlas and sprite path, with a count of up to three digits over it
 * and a coloured frame around it, in a window enlarged by a 14-pixel border. OnCreate allocates
 * the digit window IDs and builds the image, digits and frame. Replace swaps the image, destroys
 * and redraws the digits and recolours the frame. MakeCount splits the count into digits and
 * PrintNum places each one, sharing m_nCountX as the running x position. Collision is always made
 * transparent and no button is created.
 */
using UnityEngine;

//! 静物ウィンドウ
//________________________________________________________________________________
public class GVWndFStill : WndBase
{
	//インスタンスメソッド
	//________________________________________
	// 初期化
	public GVWndFStill()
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
		GVWPFStill rParam = GetParam<GVWPFStill>();
		
		//パラメータがnullだった場合
		if( null == rParam )
		{
			// Without a parameter no children are made and the digit IDs are left unallocated.
			UnityEngine.Debug.LogError( "Set GVWPFStill PARAM" );
			base.OnCreate();
			return;
		}
		
		//Width, Heightの仮変数
		int nW = INIT_INFO.WIDTH;
		int nH = INIT_INFO.HEIGHT;
		
		//  ウィンドウ作成時に、画像サイズ全体で作成
		Resize( new UnityEngine.Vector2((INIT_INFO.WIDTH + W_FRAME), INIT_INFO.HEIGHT + H_FRAME ), E_RESIZE_MODE.TOPLEFT );
		
		//InfoWndSpriteをつくる
		InfoWndSprite infoStill = new InfoWndSprite( 
					ID_WND_STILL, 
					m_infoInit.ATLAS, 
					m_infoInit.SPRITE, 
					X_SPRITE, 
					Y_SPRITE,
					nW,
					nH,
					this );
		//数字ID別枠
		for( int i = 0; i < 3; ++i ) ID_WND_NUM[i] = MgrWnd.GetNewWindowID();
		
		//ベースウィンドウ作成
		WndBase rWndStill = MgrWnd.CreateSpr( infoStill );
		
		// 個数のせる
		MakeCount( rParam.COUNT, rWndStill );
		
		//枠部
		InfoWnd infoFrame = new InfoWnd( 
					ID_WND_FRAME, 
					MgrWnd.Inst.ATLAS, 
					MgrWnd.PATH_STILL_F, 
					0, 
					0, 
					INIT_INFO.WIDTH, 
					INIT_INFO.HEIGHT,
					this );
		// Unlike the ship window, the frame is a child of this window at (0, 0) rather than of the
		// image, and its visibility follows VISIBLE instead of the image ID.
		infoFrame.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.SLAVE;
		
		//枠のカラー
		WndBase rWndFrame = MgrWnd.CreateWindow<WndBase>( infoFrame );
		
		//rParam.FRAME をswich
		switch( rParam.FRAME )
		{
		//なし、商船
		case GVWPFStill.E_FRAME.NONE:
		// NONE and TRADE share the trade colour; a value not listed here keeps the frame's colour
		// as created.
		case GVWPFStill.E_FRAME.TRADE:
			rWndFrame.SetColor( DefsCol.F_TRD, true );
			break;
			
		//艦船・味方
		case GVWPFStill.E_FRAME.SHIP_ALLY:
			rWndFrame.SetColor( DefsCol.F_SHIP_A, true );
			break;
			
		//艦船・敵
		case GVWPFStill.E_FRAME.SHIP_ENEMY:
			rWndFrame.SetColor( DefsCol.F_SHIP_E, true );
			break;
		}
		rWndFrame.SetVisible( rParam.VISIBLE );
		
		//コリジョンを透過にする
		SetColTransparent( true );
						
		base.OnCreate();
	}
	
	// 自身の置き換え
	public void Replace( UIAtlas rAtlas, string strPath, GVWPFStill rParam, bool bEnable )
	{
		// 画像
		WndSprite rWndStill	= MgrWnd.Find( ID_WND_STILL ) as WndSprite;
		
		// ウィンドウが見つかった場合
		if( null != rWndStill )
		{
			// If the image window is missing, the count is made with a null parent.
			rWndStill.ChangeSprite( rAtlas, strPath );	// スプライトを変更
		}
		
		//数字消去
		MgrWnd.FindDestroy( ID_WND_NUM[ 0 ] );
		// All three slots are cleared because the new count may have fewer digits than the old
		// one.
		MgrWnd.FindDestroy( ID_WND_NUM[ 1 ] );
		MgrWnd.FindDestroy( ID_WND_NUM[ 2 ] );
		
		//個数のせる
		MakeCount( rParam.COUNT, rWndStill );

		// Stored so the init info matches the image now shown.
		m_infoInit.ATLAS = rAtlas;
		m_infoInit.SPRITE = strPath;

		//-----
		//枠
		WndBase rWndFrame = MgrWnd.Find( ID_WND_FRAME );
		if( null != rWndFrame )
		{
			switch( rParam.FRAME )
			{
			case GVWPFStill.E_FRAME.NONE:
			case GVWPFStill.E_FRAME.TRADE:
				rWndFrame.SetColor( DefsCol.F_TRD, true );
				break;
			case GVWPFStill.E_FRAME.SHIP_ALLY:
				rWndFrame.SetColor( DefsCol.F_SHIP_A, true );
				break;
			case GVWPFStill.E_FRAME.SHIP_ENEMY:
				rWndFrame.SetColor( DefsCol.F_SHIP_E, true );
				break;
			}
		}
		
		//-----
		if( null != rWndFrame )
		{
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
		return MgrWnd.CreateWindow<GVWndFStill>( rInfo );
	}
	
	/// <summary>
	/// Draws the count's digits from left to right on wndParent, and a count of 0 draws nothing.
	/// The count is capped at 10 to the power of the number of digit IDs, minus one, which is 999.
	/// Its digit count is floor(log10) plus one, so 345 gives 3 digits and 1234 is drawn as 999.
	/// </summary>
	private void MakeCount( int nCount, WndBase wndParent )
	{
		//0個ならスルー
		if( nCount == 0 ) return;
		
		//左の座標
		m_nCountX = 0;
		
		//表示できる桁数までに収める
		nCount = Mathf.Min( nCount, (int)Mathf.Pow( 10, ID_WND_NUM.Length ) - 1 );
		
		//桁数
		int nCol = (int)(Mathf.Log10( nCount )) + 1;
		
		//配列確保
		int[] anNum = new int[nCol];
		
		//各桁の数値を配列に入れる
		for( int i = 0; i < nCol; ++i )
		{
			// Digits are stored lowest first, so 345 is kept as 5, 4, 3 and printed from the top
			// index down.
			anNum[i] = nCount % 10;
			nCount /= 10;
			
			// Stops once the higher digits run out; within the capped range this happens on the
			// same pass that nCol ends.
			if( nCount == 0 ) break;
		}
		
		//大きいほうから表示
		for( int i = nCol - 1; i >= 0; --i ) PrintNum( ID_WND_NUM[i], anNum[i], wndParent );
	}
	
	/// <summary>
	/// Places one digit at m_nCountX and then advances it by that icon's width. For 3, 4, 5 the
	/// digits land at x 0, then at the width of 3, then at that width plus the width of 4.
	/// </summary>
	private void PrintNum( int nWindowID, int nValue, WndBase wndParent )
	{
		int nIconNo = 0;
		// Same mapping as the face's skill point: 0 uses icon 16 and 1 to 9 use icons 7 to 15.
		if( nValue == 0 ) nIconNo = 16;
		else 			  nIconNo = 7 + nValue - 1;	//-1は要素数から始まっているため
		
		// 幅を持つ
		int nWidthNum = MgrGVAtlas.WidthIcon( nIconNo );
		
		IWIconSpr_SP infoNum = new IWIconSpr_SP( nWindowID, nIconNo, m_nCountX, 0, wndParent );
		
		//表示
		MgrWnd.CreateSpr( infoNum );
		
		//左に足す
		m_nCountX += nWidthNum;
	}
	
	//フィールド
	//________________________________________
	
	//! ウィンドウ
	private int ID_WND_STILL	= MgrWnd.GetNewWindowID();
	private int ID_WND_FRAME	= MgrWnd.GetNewWindowID();
	/// <summary>
	/// Three slots set the largest count shown, 999, through their Length; the IDs are filled in
	/// OnCreate, not at construction.
	/// </summary>
	private int[] ID_WND_NUM	= new int[3];
	
	// カウントの現在位置
	private int	m_nCountX 		= 0;

	/// <summary>
	/// Inset of the image inside the enlarged window.
	/// </summary>
	private const int X_SPRITE	= 3;
	private const int Y_SPRITE	= 3;
	
	/// <summary>
	/// Border added to the init size by the Resize in OnCreate.
	/// </summary>
	public const int W_FRAME = 14;
	public const int H_FRAME = 14;
}
