/*
 * Draws a horizontal divider from three sprites: a center piece at its natural icon width and left
 * and right pieces that split the remaining width equally, all at the window's height.
 */
using UnityEngine;

//! エリア分割用ライン
//________________________________________________________________________________
public class GVWndHLine : WndBase
{
	//インスタンスメソッド
	//________________________________________
	// 初期化
	public GVWndHLine()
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
		int nH	 = m_infoInit.HEIGHT;
		int nWC	 = MgrGVAtlas.WidthIcon( 136 );
		
		// 自ウィンドウを作成
		IWIconSprC infoLineC	= new IWIconSprC( ID_SPR_CENTER, 136, 0, 0, nWC,	   nH, this );
		
		// 自ウィンドウのＬ
		int nWidth = ( m_infoInit.WIDTH - nWC ) / 2;
		// With WIDTH 200 and a center 20 wide, each side is (200 - 20) / 2 = 90; an odd remainder
		// drops one pixel.
		IWIconSpr infoLineL	= new IWIconSpr( ID_SPR_LEFT, 135, 0, 0, nWidth, nH, this );
		
		// 自ウィンドウのＲ
		int nRightWidth = nWidth;
		// The right piece is anchored to the right edge, so the two sides meet the center from
		// opposite ends.
		IWIconSprR infoLineR = new IWIconSprR( ID_SPR_RIGHT, 137, 0, 0, nRightWidth, nH, this );
		
		// それぞれを作成する
		MgrWnd.CreateSpr( infoLineL );
		MgrWnd.CreateSpr( infoLineC );
		MgrWnd.CreateSpr( infoLineR );
		
		base.OnCreate();
	}

	// メニューにして作成
	public static WndBase CreateFunc( InfoWnd rInfo )
	{
		return MgrWnd.CreateWindow<GVWndHLine>( rInfo );
	}

	
	//　スプライトのＩＤ
	private int ID_SPR_LEFT		= MgrWnd.GetNewWindowID();
	private int ID_SPR_CENTER	= MgrWnd.GetNewWindowID();
	private int ID_SPR_RIGHT	= MgrWnd.GetNewWindowID();
	
	/// <summary>
	/// Public height constant that callers can use when laying out a line.
	/// </summary>
	public const int HEIGHT = 10;
}
