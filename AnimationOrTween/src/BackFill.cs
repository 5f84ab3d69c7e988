/*
 * Tiles a texture over the screen rectangle of a camera's viewport, drawn from OnGUI. Init scales
 * the texture against a 960x600 reference using MgrSystem's real size, sets the repeat counts from
 * the vertical or horizontal gap around that real area, and only then stores the texture and
 * camera; until that happens, OnGUI and UpdateArea do nothing.
 */
using UnityEngine;

//----------------------------------------------------
// 名称：BACKFILL
// 概要：アスペクト比に応じたBackGroundのFillTextureターゲットカメラの
//　　　背景に挿入.OnGUIは外部じゃないと描きにくいです
//		  それぞれのシーンのControlerで呼んでください
// @param : none.
//----------------------------------------------------

public class BackFill : MonoBehaviour
{
	//----------------------------------------------------
	// メンバー変数
	//----------------------------------------------------
	/// <summary>
	/// 背景Texture
	/// </summary>
	private Texture m_rFillTexture;

	/// <summary>
	/// 入れ込み先カメラ
	/// </summary>
	private Camera m_rCamera;

	/// <summary>
	/// 入力するテクスチャーの大きさ
	/// </summary>
	private Vector2 m_vTexImageSize = Vector2.zero;

	/// <summary>
	/// 描画領域
	/// </summary>
	private Rect m_rcMain = Rect.MinMaxRect( 0, 0, 0, 0 );

	/// <summary>
	/// UV rectangle passed to DrawTextureWithTexCoords, whose width and height act as repeat
	/// counts; it is set only in Init, so a later change of screen size needs Init again.
	/// </summary>
	private Rect m_rcRepeart = Rect.MinMaxRect( 0, 0, 0, 0 );
    //----------------------------------------------------
    // メンバー関数
    //----------------------------------------------------
	//---------------------------------------------
	// @return void
	// 
	// @brief OnGUIで呼ぶ関数
	//---------------------------------------------
	public void OnGUI()
	{
		if( m_rFillTexture == null
		 || m_rCamera == null ){
			return;
		}

		UpdateArea();
		GUI.DrawTextureWithTexCoords( m_rcMain, m_rFillTexture, m_rcRepeart );
	}

	//---------------------------------------------
	// @return void
	// @param  Texture
	// @param  Camera
	// @brief  呼んだら初期化します（１回だけでいいです）
	//---------------------------------------------
	public void Init( Texture rTexture, Camera rCam )
	{
		if( rTexture == null
		 || rCam == null ){
			return;
		}

		// Example: a 128-pixel-wide texture with a real width of 1920 becomes 128*1920/960 = 256
		// pixels.
		m_vTexImageSize.x = ((float)rTexture.width  * MgrSystem.GetRealWidth ()/960f);
		m_vTexImageSize.y = ((float)rTexture.height * MgrSystem.GetRealHeight()/600f);

		if (MgrSystem.IsLongHeight ()) {
			float fu = (float)(Screen.width / m_vTexImageSize.x);
			// The repeat count covers one band, half the leftover height: screen height 1200, real
			// height 1000 and scaled height 50 give 0.5*200/50 = 2.
			float fv = ((0.5f * (Screen.height - MgrSystem.GetRealHeight ())) / m_vTexImageSize.y);
			m_rcRepeart = new Rect (0, 0, fu, fv);
		} else {
			float fu = (0.5f * (Screen.width - MgrSystem.GetRealWidth ())) / m_vTexImageSize.x;
			float fv = (float)(Screen.height / m_vTexImageSize.y);
			m_rcRepeart = new Rect (0, 0, fu, fv);
		}

		m_rFillTexture = rTexture;
		m_rCamera  	  = rCam;
	}

	//---------------------------------------------
	// @return void
	// @brief  エリアの更新
	//---------------------------------------------
	public void UpdateArea()
	{
		if( m_rFillTexture == null
		 || m_rCamera == null ){
			return;
		}

		// The viewport rect is normalised; the origin is floored and the size ceiled so the pixel
		// rectangle never falls short, e.g. 0.1*1366 = 136.6 becomes 136.
		m_rcMain
		   = new Rect( Mathf.Floor( m_rCamera.rect.x     * Screen.width  )
					   , Mathf.Floor( m_rCamera.rect.y * Screen.height )
					   , Mathf.Ceil ( m_rCamera.rect.width  * Screen.width  )
					   , Mathf.Ceil ( m_rCamera.rect.height * Screen.height )
					   );
	}
}
