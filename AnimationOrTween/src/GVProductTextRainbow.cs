/*
 * Plays a product-introduction effect in which a text graphic grows in over a tinted backdrop. The
 * backdrop has two layers: one fades its alpha in and out, and the other cycles through a colour
 * table. Emit creates the sub-window and stores the text graphic ID. OnCreate then starts the
 * CoFunc coroutine, which places every sprite, times them with WaitForSeconds and finally sets the
 * state to PRODUCT_END. LoopAlphaFunc and LoopColorFunc are tween-completion callbacks: each one
 * starts the next tween and passes itself as the callback again, so the loops keep going after
 * CoFunc has finished.
 */
using UnityEngine;
using System.Collections;

// 商品紹介(テキスト虹色)
public class GVProductTextRainbow : GVProductBase
{
	// コンストラクタ
	public GVProductTextRainbow () {}
	/// <summary>
	/// Tint for the fading backdrop layer. Byte-style channel values are divided by MAX to get
	/// Unity's 0–1 range, so 0x99 becomes 153/255 ≈ 0.6. MAX is static, so it is already set when
	/// this instance initializer runs.
	/// </summary>
	private Color colBase = new Color(unchecked((float)0xFF / MAX), unchecked((float)0xFF / MAX), unchecked((float)0x99 / MAX));

	//=============================================
	// メンバ定数
	//+++++++++++++++++++++++++++++++++++++++++++++
	// 最大値
	private static float MAX = 255f;

	// 色配列
    private static Color[] arColTbl = new Color[]{
           new Color( unchecked((float)0xFF / MAX), unchecked((float)0xFF / MAX), unchecked((float)0x66 / MAX) ), // 金
           new Color( unchecked((float)0xFF / MAX), unchecked((float)0xCC / MAX), unchecked((float)0x33 / MAX) ),
           new Color( unchecked((float)0xFF / MAX), unchecked((float)0xFF / MAX), unchecked((float)0x66 / MAX) ), // 金
    };
	//=============================================
	
	public void Start()	{ base.Start() ; }
	/// <summary>
	/// Both Start and Update only forward to the base class.
	/// </summary>
	public void Update() { base.Update() ; }

	//==========================================
	// 関数
	//******************************************
	public override void	OnCreate()
	{
		// 商品紹介のIDを指定
		m_eProduct = E_PRODUCT.TEXT_RAINBOW;
		// キャンセル処理を指定
		m_eCancel = E_CANCEL.DISABLE;

		// The effect window is created one step below the highest Z, so the coroutine's sprites,
		// created at that Z plus 1 and plus 2, draw above it.
		m_eSE = E_SE.CITY_LV_UP;

		InfoWnd infoAttackLine = new InfoWndC(MgrWnd.GetNewWindowID(), 0, 0, 0, 0, this);
		infoAttackLine.PARAM = new GVWP2DEffect(GVWP2DEffect.E_KIND.EVENT, E_EFFECT.FONT2, 0, 0);
		infoAttackLine.CHILD_TYPE = InfoWnd.E_CHILD_TYPE.MANUAL;
		infoAttackLine.Z = GetHighestZ() - 1;
		MgrWnd.CreateWindow<GVWnd2DEffect>(infoAttackLine);
		
		// The coroutine is started by name so that StopProductCoroutine can stop it with the same
		// string.
		StartCoroutine( "CoFunc");
		
		base.OnCreate();
	}
	
	// 横幅算出 
	public static int CalcWidth()
	{
		return 960;
	}
	
	// 高さ算出 
	public static int CalcHeight()
	{
		return 600;
	}

	// サブUI作成 
	public static GVProductTextRainbow Emit(int nWndID, WndBase wndParent, int nTextCGID)
	{
		int nW = CalcWidth();
		int nH = CalcHeight();

		InfoWnd info = new InfoWnd(nWndID, 0, 0, nW, nH, wndParent);
		info.PARAM_SUBUI = new WndParamSubUIC(0, 0, nW, nH);
		info.PARAM = nTextCGID;
		// The text graphic ID goes into PARAM, and CoFunc reads it back as an int through
		// INIT_INFO.PARAM.
		return MgrWnd.CreateSubUI<GVProductTextRainbow>(info, 75);
	}

	protected override void StopProductCoroutine() { StopCoroutine("CoFunc");	}



	//------------------------------------------
	// コルーチン
	//------------------------------------------
	private IEnumerator CoFunc()
	{
		m_eState = GVProductBase.E_STATE.PRODUCT;
		const float COL_TIME = 12f;
		const int SEQ_TO_GLOW = 2;
		const int OVER_EMIT   = 30;
		
		int nTextID = (int)INIT_INFO.PARAM;
		// The backdrop is scaled by the ratio between this text graphic's size and graphic 79's
		// size. For example, a text twice as wide as graphic 79 gives fScaleW = 2.
		float fScaleW = MgrGVAtlas.WidthTextCG(79);
		float fScaleH = MgrGVAtlas.HeightTextCG(79);
		fScaleW = MgrGVAtlas.WidthTextCG(nTextID) / fScaleW;
		fScaleH = MgrGVAtlas.HeightTextCG(nTextID) / fScaleH;

		int nZ = GetHighestZ();

		IWTextCGSprC infoStr = new IWTextCGSprC(nTextID, 0, 0, this);
		infoStr.CHILD_TYPE =InfoWnd.E_CHILD_TYPE.MANUAL;
		infoStr.Z =nZ + 2;
		WndBase wndStr =	MgrWnd.CreateSpr( infoStr);
		// The text starts nearly invisible and tiny, then grows and fades in over 7 × FPS seconds.
		// The wait that follows lets it finish before the rings and backdrop appear.
		wndStr.SetScale( 0.01f);
		wndStr.SetAlpha( 0 );
		wndStr.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 100 , 100 ), 7f * FPS, null, 0f );
		wndStr.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, 7f * FPS, null, 0f );
		yield return new WaitForSeconds( 7f * FPS);
		
		IWProductCGC infoProduct = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
		infoProduct.CHILD_TYPE =InfoWnd.E_CHILD_TYPE.MANUAL;
		infoProduct.Z =nZ + 1;
		WndBase wndRing1 =	MgrWnd.CreateSpr( infoProduct);
		wndRing1.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 7 , 7 ), 11f * FPS, null, 0f );
		// EndDestroy removes the ring once it has faded out, so the coroutine never needs to clean
		// it up.
		wndRing1.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 11f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0f );

		infoProduct = new IWProductCGC(E_SYS_PRODCUTCG.SKILL_BACK01, 0, 0, this);
		infoProduct.CHILD_TYPE =InfoWnd.E_CHILD_TYPE.MANUAL;
		infoProduct.Z =nZ + 1;
		WndBase wndEff1 =	MgrWnd.CreateSpr( infoProduct);
		wndEff1.SetScale( fScaleW, fScaleH);
		wndEff1.SetColor( colBase, true);
		wndEff1.SetAlpha( 0 );
		wndEff1.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, COL_TIME * FPS, LoopAlphaFunc, 0f );
		// Phase 1 tells LoopAlphaFunc that this layer has just faded in, so its first callback
		// fades the layer back out.
		wndEff1.SetParam( 1);

		infoProduct = new IWProductCGC(E_SYS_PRODCUTCG.SKILL_BACK02, 0, 0, this);
		infoProduct.CHILD_TYPE =InfoWnd.E_CHILD_TYPE.MANUAL;
		infoProduct.Z =nZ + 1;
		WndBase wndEff2 =	MgrWnd.CreateSpr( infoProduct);
		wndEff2.SetScale( fScaleW, fScaleH);
		wndEff2.SetColor( arColTbl[0], true);
		wndEff2.SetParam( SEQ_TO_GLOW);
		// This layer does not use an alpha tween. Calling LoopColorFunc with index 0 starts the
		// colour cycle from the first table entry.
		LoopColorFunc(wndEff2, 0 );

		
		yield return new WaitForSeconds( 2f * FPS);
		// The scale steps briefly to 1.05 and back to 1, which gives the text a single pulse.
		wndStr.SetScale( 1.05f);
		yield return new WaitForSeconds( 2f * FPS);
		wndStr.SetScale( 1);
		yield return new WaitForSeconds( 3f * FPS);
		
		infoProduct = new IWProductCGC(E_SYS_PRODCUTCG.RING, 0, 0, this);
		infoProduct.CHILD_TYPE =InfoWnd.E_CHILD_TYPE.MANUAL;
		infoProduct.Z =nZ + 1;
		WndBase wndRing2 =	MgrWnd.CreateSpr( infoProduct);
		wndRing2.SetTweenScale(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, new Vector2( 7 , 7 ), 11f * FPS, null, 0f );
		wndRing2.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0, 11f * FPS, S_INFO_TWEEN_BASE.EndDestroy, 0f );
		
		// The wait covers the second ring's 11 × FPS tween. PRODUCT_END is set only after it.
		yield return new WaitForSeconds( OVER_EMIT * FPS);
		
		m_eState = GVProductBase.E_STATE.PRODUCT_END;
		yield return null;
	}


	//------------------------------------------
	// 点滅
	//------------------------------------------
	public static void LoopAlphaFunc(WndBase wndTarget, float fParam)
	{
		const int SEQ_SHOW = 1;
		const int SEQ_SHOW_GLOW = 2;
		const int SEQ_HIDE = 3;
		const int SEQ_HIDE_GLOW = 4;
		const float COL_TIME = 12f;
		// The phase is stored in the window's PARAM. Phases 1 and 3 alternate using 12 × FPS
		// fades. Phases 2 and 4 form a glow pair that fades in over 8 × FPS and out over 16 × FPS.
		// Any other value clears the tween without starting a new one, which ends the loop.
		int nPhase = (int)wndTarget.PARAM;
		wndTarget.ClearTweenAlpha();

		switch( nPhase)
		{
		case SEQ_SHOW:	wndTarget.SetParam( SEQ_HIDE);
			wndTarget.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, COL_TIME * FPS, LoopAlphaFunc, 0f );
			break;
		case SEQ_SHOW_GLOW:	wndTarget.SetParam( SEQ_HIDE_GLOW);
			wndTarget.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, 8f * FPS, LoopAlphaFunc, 0f );
			break;
		case SEQ_HIDE:	wndTarget.SetParam( SEQ_SHOW);
			wndTarget.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 1f, COL_TIME * FPS, LoopAlphaFunc, 0f );
			break;
		case SEQ_HIDE_GLOW:	wndTarget.SetParam( SEQ_SHOW_GLOW);
			wndTarget.SetTweenAlpha(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, 0f, 16f * FPS, LoopAlphaFunc, 0f );
			break;
		}
	}

	//------------------------------------------
	// 色を変更
	//------------------------------------------
	public static void LoopColorFunc(WndBase wndTarget, float fParam)
	{
		// fParam must be a valid index into arColTbl. With three entries, the chain runs 0→1, 1→2,
		// 2→0, and the wrap keeps it cycling.
		int nNum = (int)fParam;
		int nNext = nNum + 1;
		if( arColTbl.Length <= nNext)
		{
			nNext = 0;
		}
        const float COL_TIME = 12f;
		wndTarget.ClearTweenColor();
		// Each tween passes nNext as the callback parameter, so the next call starts from the
		// colour this tween ends on.
		wndTarget.SetTweenColor(S_INFO_TWEEN_BASE.E_TWEEN.LINEAR, arColTbl[nNum], arColTbl[nNext], COL_TIME * FPS, LoopColorFunc, (float)nNext );
	}
}
